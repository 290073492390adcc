/*
 * A journal voucher entry form with a list tab of existing vouchers, a detail tab holding the
 * document number, date and a grid of account lines, and a remark tab. The Load handler sets up
 * the list and grid columns, then calls New. The public After* methods work on the shared curtab
 * header and the dsgCentre grid. AfterValidata requires the debit and credit totals to balance, no
 * line to carry both amounts, and an account id on any line with an amount. Grid button clicks
 * open popup lists for accounts or reference documents and copy the chosen values into the row,
 * rejecting a repeated account, reference and type combination.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using garreLix;

public sealed class JournalVoucherForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabCentre;
    private Elegant.Ui.TabPage tabPageDetail;
    private teldeVex.VALRARIXTextBox txtAmount;
    private teldeVex.VALRARIXTextBox edDocNo;
    private Elegant.Ui.Label lblDocNo;
    private Elegant.Ui.TabPage tabPageList;
    private VALRARIXListView lvItemList;
    private Elegant.Ui.Button btnDeleteRow;
    private RSFlexGrid dsgCentre;
    private teldeVex.VALRARIXDateTimePicker dtDocDate;
    private Elegant.Ui.Label lblDocDate;
    private Elegant.Ui.TabPage tabPageRemark;
    private teldeVex.VALRARIXTextBox edRemark;
    /// <summary>
    /// Sequence number filled through the ref argument of Document.NewID and stored into curtab; it
    /// is reset to 0 before each request.
    /// </summary>
    private int runningNo;

    /// <summary>
    /// Sets the screen id and a fresh OJHeader as curtab, the header record the After* methods read
    /// and write.
    /// </summary>
    public JournalVoucherForm()
    {
        InitializeComponent();
        screenid = 80;
        curtab = new OJHeader();
        DeleteTables = StringTable.elf(1331146809);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The tab pages are added as list, detail, remark. The detail page is set as selected here,
    /// but Load calls SelectFirstTab afterwards. txtAmount is hidden but still receives the debit
    /// total.
    /// </summary>
    private void InitializeComponent()
    {
        this.tabCentre = new Elegant.Ui.TabControl();
        this.tabPageDetail = new Elegant.Ui.TabPage();
        this.btnDeleteRow = new Elegant.Ui.Button();
        this.dsgCentre = new garreLix.RSFlexGrid();
        this.dtDocDate = new teldeVex.VALRARIXDateTimePicker();
        this.txtAmount = new teldeVex.VALRARIXTextBox();
        this.edDocNo = new teldeVex.VALRARIXTextBox();
        this.lblDocDate = new Elegant.Ui.Label();
        this.lblDocNo = new Elegant.Ui.Label();
        this.tabPageList = new Elegant.Ui.TabPage();
        this.lvItemList = new garreLix.VALRARIXListView();
        this.tabPageRemark = new Elegant.Ui.TabPage();
        this.edRemark = new teldeVex.VALRARIXTextBox();
        this.tabPageDetail.SuspendLayout();
        this.tabPageList.SuspendLayout();
        this.tabPageRemark.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(935, 33);
        // 
        // tabCentre
        // 
        this.tabCentre.Location = new System.Drawing.Point(7, 40);
        this.tabCentre.Name = StringTable.elf(1331062357);
        this.tabCentre.SelectedTabPage = this.tabPageDetail;
        this.tabCentre.Size = new System.Drawing.Size(921, 479);
        this.tabCentre.TabIndex = 16;
        this.tabCentre.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPageList,
            this.tabPageDetail,
            this.tabPageRemark});
        this.tabCentre.Text = StringTable.elf(1331038982);
        // 
        // tabPageDetail
        // 
        this.tabPageDetail.ActiveControl = null;
        this.tabPageDetail.Controls.Add(this.btnDeleteRow);
        this.tabPageDetail.Controls.Add(this.dsgCentre);
        this.tabPageDetail.Controls.Add(this.dtDocDate);
        this.tabPageDetail.Controls.Add(this.txtAmount);
        this.tabPageDetail.Controls.Add(this.edDocNo);
        this.tabPageDetail.Controls.Add(this.lblDocDate);
        this.tabPageDetail.Controls.Add(this.lblDocNo);
        this.tabPageDetail.KeyTip = null;
        this.tabPageDetail.Name = StringTable.elf(1331062376);
        this.tabPageDetail.Size = new System.Drawing.Size(919, 457);
        this.tabPageDetail.TabIndex = 1;
        this.tabPageDetail.Text = StringTable.elf(1331062393);
        // 
        // btnDeleteRow
        // 
        this.btnDeleteRow.Id = StringTable.elf(1331146817);
        this.btnDeleteRow.Location = new System.Drawing.Point(10, 423);
        this.btnDeleteRow.Name = StringTable.elf(1331146874);
        this.btnDeleteRow.Size = new System.Drawing.Size(75, 27);
        this.btnDeleteRow.TabIndex = 3;
        this.btnDeleteRow.Text = StringTable.elf(1331066143);
        this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
        // 
        // dsgCentre
        // 
        this.dsgCentre.AutoAddCheckCols = StringTable.elf(1331059135);
        this.dsgCentre.AutoAddRow = true;
        this.dsgCentre.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.dsgCentre.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.dsgCentre.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.dsgCentre.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.dsgCentre.Cols = 3;
        this.dsgCentre.EditDataSource = string.Empty;
        this.dsgCentre.FixedCols = 1;
        this.dsgCentre.FixedRows = 1;
        this.dsgCentre.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dsgCentre.ForeignKey = string.Empty;
        this.dsgCentre.KeyIndex = 0;
        this.dsgCentre.Location = new System.Drawing.Point(10, 60);
        this.dsgCentre.MultiSelect = false;
        this.dsgCentre.Name = StringTable.elf(1331146889);
        this.dsgCentre.Rows = 3;
        this.dsgCentre.Size = new System.Drawing.Size(903, 355);
        this.dsgCentre.TabIndex = 2;
        this.dsgCentre.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.dsgCentre_CellChange);
        this.dsgCentre.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.dsgCentre_ComboClick);
        this.dsgCentre.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.dsgCentre_KeyDown);
        this.dsgCentre.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.dsgCentre_ButtonClick);
        // 
        // dtDocDate
        // 
        this.dtDocDate.BackColor = System.Drawing.Color.White;
        this.dtDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtDocDate.Label = null;
        this.dtDocDate.Location = new System.Drawing.Point(82, 33);
        this.dtDocDate.Mandatory = false;
        this.dtDocDate.Name = StringTable.elf(1331059169);
        this.dtDocDate.ReadOnly = false;
        this.dtDocDate.Size = new System.Drawing.Size(80, 20);
        this.dtDocDate.TabIndex = 1;
        // 
        // txtAmount
        // 
        this.txtAmount.BackColor = System.Drawing.Color.White;
        this.txtAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtAmount.FormatString = string.Empty;
        this.txtAmount.Label = StringTable.elf(1331058817);
        this.txtAmount.Location = new System.Drawing.Point(211, 7);
        this.txtAmount.Mandatory = false;
        this.txtAmount.Name = StringTable.elf(1331058807);
        this.txtAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtAmount.Size = new System.Drawing.Size(100, 20);
        this.txtAmount.TabIndex = 11;
        this.txtAmount.Visible = false;
        // 
        // edDocNo
        // 
        this.edDocNo.BackColor = System.Drawing.Color.White;
        this.edDocNo.DataType = teldeVex.FieldDataType.String;
        this.edDocNo.FormatString = string.Empty;
        this.edDocNo.Label = StringTable.elf(1331058817);
        this.edDocNo.Location = new System.Drawing.Point(82, 7);
        this.edDocNo.Mandatory = true;
        this.edDocNo.Name = StringTable.elf(1331058867);
        this.edDocNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.edDocNo.Size = new System.Drawing.Size(100, 20);
        this.edDocNo.TabIndex = 0;
        // 
        // lblDocDate
        // 
        this.lblDocDate.Location = new System.Drawing.Point(10, 36);
        this.lblDocDate.Name = StringTable.elf(1331046184);
        this.lblDocDate.Size = new System.Drawing.Size(60, 14);
        this.lblDocDate.TabIndex = 0;
        this.lblDocDate.Text = StringTable.elf(1331058773);
        this.lblDocDate.UseVisualThemeForForeground = false;
        // 
        // lblDocNo
        // 
        this.lblDocNo.Location = new System.Drawing.Point(10, 10);
        this.lblDocNo.Name = StringTable.elf(1331051140);
        this.lblDocNo.Size = new System.Drawing.Size(54, 14);
        this.lblDocNo.TabIndex = 0;
        this.lblDocNo.Text = StringTable.elf(1331058817);
        this.lblDocNo.UseVisualThemeForForeground = false;
        // 
        // tabPageList
        // 
        this.tabPageList.ActiveControl = null;
        this.tabPageList.Controls.Add(this.lvItemList);
        this.tabPageList.KeyTip = null;
        this.tabPageList.Name = StringTable.elf(1331060803);
        this.tabPageList.Size = new System.Drawing.Size(919, 457);
        this.tabPageList.TabIndex = 0;
        this.tabPageList.Text = StringTable.elf(1331146907);
        // 
        // lvItemList
        // 
        this.lvItemList.BackColor = System.Drawing.Color.Transparent;
        this.lvItemList.ColTypes = null;
        this.lvItemList.Columns = null;
        this.lvItemList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvItemList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvItemList.Location = new System.Drawing.Point(0, 0);
        this.lvItemList.LocTitles = null;
        this.lvItemList.Name = StringTable.elf(1331060816);
        this.lvItemList.ShowContextMenu = false;
        this.lvItemList.Size = new System.Drawing.Size(919, 457);
        this.lvItemList.TabIndex = 0;
        this.lvItemList.Titles = null;
        // 
        // tabPageRemark
        // 
        this.tabPageRemark.ActiveControl = null;
        this.tabPageRemark.Controls.Add(this.edRemark);
        this.tabPageRemark.KeyTip = null;
        this.tabPageRemark.Name = StringTable.elf(1331060838);
        this.tabPageRemark.Size = new System.Drawing.Size(919, 457);
        this.tabPageRemark.TabIndex = 2;
        this.tabPageRemark.Text = StringTable.elf(1331060855);
        // 
        // edRemark
        // 
        this.edRemark.BackColor = System.Drawing.Color.White;
        this.edRemark.DataType = teldeVex.FieldDataType.String;
        this.edRemark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edRemark.FormatString = string.Empty;
        this.edRemark.Label = string.Empty;
        this.edRemark.Location = new System.Drawing.Point(0, 0);
        this.edRemark.Mandatory = false;
        this.edRemark.Multiline = true;
        this.edRemark.Name = StringTable.elf(1331060875);
        this.edRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.edRemark.Size = new System.Drawing.Size(919, 457);
        this.edRemark.TabIndex = 5;
        // 
        // JournalVoucherForm
        // 
        this.ClientSize = new System.Drawing.Size(935, 551);
        this.Controls.Add(this.tabCentre);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128722);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331146921);
        this.Load += new System.EventHandler(this.JournalVoucherForm_Load);
        this.Controls.SetChildIndex(this.tabCentre, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPageDetail.ResumeLayout(false);
        this.tabPageDetail.PerformLayout();
        this.tabPageList.ResumeLayout(false);
        this.tabPageRemark.ResumeLayout(false);
        this.tabPageRemark.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Titles and Columns each list four semicolon-separated entries, one title per column. The
    /// list query is built from the company and year ids.
    /// </summary>
    private void JournalVoucherForm_Load(object sender, EventArgs e)
    {
        lvItemList.Titles = "NO. JURNAL;PENERANGAN;TARIKH;CATATAN";
        lvItemList.Columns = "docno;descript;docdate;remark";
        lvItemList.Init(StringTable.elf(1331147546),
            StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid,
            StringTable.elf(1331047916));

        focusctrl = edDocNo;
        // Grid columns are added before New and before focusing cell (1,1), which needs those
        // columns.
        InitGridColumns();

        New();
        tabCentre.SelectFirstTab();
        dsgCentre.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Adds eight visible columns, then five zero-width hidden columns, then binds the grid to
    /// OJDetail with a key column. The five combo items use the same string ids that
    /// dsgCentre_ButtonClick compares against, so each item has one lookup branch.
    /// </summary>
    private void InitGridColumns()
    {
        dsgCentre.AddColumn(StringTable.elf(1331060224), StringTable.elf(1331049491), RSGColType.Button, 95, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331095408), StringTable.elf(1331049168), RSGColType.String, 180, 15, true, false);
        dsgCentre.AddColumn(StringTable.elf(1331060280), StringTable.elf(1331057577), RSGColType.Double, 85, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331060293), StringTable.elf(1331057597), RSGColType.Double, 85, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331060305), StringTable.elf(1331057605), RSGColType.ComboBox, 110, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331060348), StringTable.elf(1331057543), RSGColType.Button, 90, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331060365), StringTable.elf(1331057563), RSGColType.Date, 85, 15, false, false);
        dsgCentre.AddColumn(StringTable.elf(1331060855), StringTable.elf(1331057585), RSGColType.Button, 150, 15, false, false);

        string[] hiddenCols = new string[] {
            StringTable.elf(1331049737),
            StringTable.elf(1331057191),
            StringTable.elf(1331060539),
            StringTable.elf(1331047916),
            StringTable.elf(1331047903) };
        foreach (string col in hiddenCols)
        {
            dsgCentre.AddColumn(col, col, 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);
        }

        dsgCentre.InitGrid(new OJDetail(), StringTable.elf(1331047916));

        string[] refTypes = new string[] {
            StringTable.elf(1331061128),
            StringTable.elf(1331061137),
            StringTable.elf(1331061181),
            StringTable.elf(1331060682),
            StringTable.elf(1331060734) };
        foreach (string refType in refTypes)
        {
            dsgCentre.ComboBox(StringTable.elf(1331057605)).Items.Add(refType);
        }
    }

    #region method

    /// <summary>
    /// When numbering is automatic, the new document number is fetched and edDocNo is locked.
    /// Otherwise the user types it and the stored sequence is 0. The grid is then cleared.
    /// </summary>
    public void AfterNew()
    {
        runningNo = 0;
        if (Document.IsAuto(StringTable.elf(1331064275)))
        {
            edDocNo.Text = Document.NewID(StringTable.elf(1331064275), ref runningNo, StringTable.elf(1331057520), true);
            curtab.SetValue(StringTable.elf(1331063847), runningNo);
            edDocNo.ReadOnly = true;
        }
        else
        {
            edDocNo.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        dsgCentre.New();
        dsgCentre.Cell(1, 1).SetFocus();
    }

    public bool AfterValidata()
    {
        string colDebit = StringTable.elf(1331057577);
        string colCredit = StringTable.elf(1331057597);

        // Totals are read before grid validation, so the balance check uses the amounts as they
        // stand.
        double totDebit = dsgCentre.GetTotal(colDebit);
        double totCredit = dsgCentre.GetTotal(colCredit);

        if (!dsgCentre.Validata(true))
        {
            return false;
        }

        // A voucher must balance: both totals must be non-zero and equal as decimals. For example,
        // debits 150.00 against credits 100.00 + 50.00 pass, but 0 against 0 is rejected.
        if (totDebit == 0 || totCredit == 0 || (decimal)totDebit != (decimal)totCredit)
        {
            Msg.Warning(StringTable.elf(1331057257));
            return false;
        }

        // Starts at row 1 because row 0 is the fixed header row. For example, a row with debit 50,
        // credit 0 and hidden id 0 fails the second check.
        for (int i = 1; i < dsgCentre.Rows; i++)
        {
            double debit = dsgCentre.Cell(i, colDebit).DoubleValue;
            double credit = dsgCentre.Cell(i, colCredit).DoubleValue;

            if (debit != 0 && credit != 0)
            {
                Msg.Warning(StringTable.elf(1331060093));
                return false;
            }

            if (dsgCentre.Cell(i, StringTable.elf(1331049737)).IntegerValue == 0 && (debit != 0 || credit != 0))
            {
                Msg.Warning(StringTable.elf(1331057205));
                return false;
            }
        }

        // When iMode is 0 and numbering is automatic, the number is fetched again just before
        // saving, and the shown number is replaced if it has changed since AfterNew.
        if (iMode == 0)
        {
            runningNo = 0;
            if (Document.IsAuto(StringTable.elf(1331064275)))
            {
                string docno = Document.NewID(StringTable.elf(1331064275), ref runningNo, StringTable.elf(1331057520), true);
                curtab.SetValue(StringTable.elf(1331063847), runningNo);
                if (edDocNo.Text != docno)
                {
                    edDocNo.Text = docno;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Fill receives the key column and the saved header's ID before Update writes the grid rows
    /// under the current user id.
    /// </summary>
    public void AfterSave()
    {
        dsgCentre.Fill(StringTable.elf(1331047916), curtab.ID, 0);
        dsgCentre.Update(UserProfile.userid);
    }

    public void AfterEdit()
    {
        dsgCentre.Edit(curtab.ID, string.Empty, string.Empty, true);
        dsgCentre.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Needs a voucher selected on the list tab; an id of 0 or less only shows a warning. The query
    /// joins the company id and the selected id. A report preview opens only when rows come back,
    /// with the company name passed as its one parameter.
    /// </summary>
    public void Print()
    {
        int id = lvItemList.GetSelItemId();

        if (id <= 0) { Msg.Warning("Sila Pilih Rekod Untuk Cetakan !"); return; }

        string sql;
        sql = StringTable.elf(1331147563) + UserProfile.compid + StringTable.elf(1331147278) + id;
        DataTable dt = SQLQuery.GetTable(sql, null);
        if (dt.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331147281),
                new string[] { StringTable.elf(1331040629) },
                new string[] { UserProfile.compname },
                StringTable.elf(1331146921));
        }
        else
        {
            Msg.Warning("Tiada Info Untuk Dicetak");
        }
        dsgCentre.Cell(1, 1).SetFocus();
    }

    #endregion

    #region "grid"

    private void dsgCentre_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        // The popup list opens at the top-left corner of the clicked cell.
        System.Drawing.Rectangle rec = dsgCentre.Cell(e.Row, e.Col).Bounds;
        Point pt = rec.Location;

        DataRow[] dr;

        if (e.Col == dsgCentre.IndexOf(StringTable.elf(1331049491)))
        {
            dr = Account.ShowList(dsgCentre, pt, string.Empty);
            if (dr != null)
            {
                // Copies four fields from the first selected account row. The clear step then
                // blanks eight columns, including amounts and reference fields, so nothing from
                // the previous account stays on the row.
                string[] copyCols = new string[] {
                    StringTable.elf(1331049491),
                    StringTable.elf(1331049168),
                    StringTable.elf(1331057191),
                    StringTable.elf(1331049737) };
                foreach (string col in copyCols)
                {
                    dsgCentre.Cell(e.Row, col).Text = dr[0][col].ToString();
                }

                string[] clearCols = new string[] {
                    StringTable.elf(1331057543),
                    StringTable.elf(1331057563),
                    StringTable.elf(1331057577),
                    StringTable.elf(1331057597),
                    StringTable.elf(1331057585),
                    StringTable.elf(1331060539),
                    StringTable.elf(1331057605),
                    StringTable.elf(1331047916) };
                foreach (string col in clearCols)
                {
                    dsgCentre.Cell(e.Row, col).Text = string.Empty;
                }
            }
        }

        if (e.Col == dsgCentre.IndexOf(StringTable.elf(1331057543)))
        {
            // The lookup depends on the reference type chosen in the combo column. An empty or
            // unmatched type opens nothing.
            string refType = dsgCentre.Cell(e.Row, StringTable.elf(1331057605)).Text;

            if (refType == StringTable.elf(1331061128))
            {
                SetReference(e.Row, ProgBillHeader.ShowList(dsgCentre, pt, 0),
                    StringTable.elf(1331041464), StringTable.elf(1331043581), StringTable.elf(1331060409));
            }
            else if (refType == StringTable.elf(1331061137))
            {
                SetReference(e.Row, TMInvoice.ShowList(dsgCentre, pt, 0),
                    StringTable.elf(1331040589), StringTable.elf(1331044253), StringTable.elf(1331060430));
            }
            else if (refType == StringTable.elf(1331061181))
            {
                SetReference(e.Row, RetainInvHeader.ShowList(dsgCentre, pt, 0),
                    StringTable.elf(1331043806), StringTable.elf(1331043832), StringTable.elf(1331060446));
            }
            else if (refType == StringTable.elf(1331060682))
            {
                SetReference(e.Row, PurchaseJournal.ShowList(dsgCentre, pt),
                    StringTable.elf(1331060457), StringTable.elf(1331061680), StringTable.elf(1331061713));
            }
            else if (refType == StringTable.elf(1331060734))
            {
                SetReference(e.Row, SubContractInvoice.ShowList(dsgCentre, pt),
                    StringTable.elf(1331060478), StringTable.elf(1331061680), StringTable.elf(1331061713));
            }
        }
    }

    /// <summary>
    /// A null selection leaves the row unchanged. The key joins account id, chosen document id and
    /// reference type in the same order CheckDuplicate joins the column indices. The row's document
    /// number, date and id are written only when that combination is not already in the grid.
    /// </summary>
    private void SetReference(int row, DataRow[] dr, string idField, string docNoField, string dateField)
    {
        if (dr == null)
        {
            return;
        }

        string separator = StringTable.elf(1331063599);
        string key = dsgCentre.Cell(row, StringTable.elf(1331049737)).Text + separator +
                     dr[0][idField].ToString() + separator +
                     dsgCentre.Cell(row, StringTable.elf(1331057605)).Text;
        if (!CheckDuplicate(key))
        {
            return;
        }

        dsgCentre.Cell(row, StringTable.elf(1331057543)).Text = dr[0][docNoField].ToString();
        dsgCentre.Cell(row, StringTable.elf(1331057563)).Text = dr[0][dateField].ToString();
        dsgCentre.Cell(row, StringTable.elf(1331060539)).Text = dr[0][idField].ToString();
    }

    /// <summary>
    /// Builds the separated list of column indices that matches the key layout in SetReference. It
    /// warns and returns false when Exists reports a match.
    /// </summary>
    private bool CheckDuplicate(string key)
    {
        string separator = StringTable.elf(1331063599);
        string cols = dsgCentre.IndexOf(StringTable.elf(1331049737)).ToString() + separator +
                      dsgCentre.IndexOf(StringTable.elf(1331060539)).ToString() + separator +
                      dsgCentre.IndexOf(StringTable.elf(1331057605)).ToString();

        if (dsgCentre.Exists(cols, key, 0))
        {
            Msg.Warning(StringTable.elf(1331058952));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only a debit or credit edit refreshes txtAmount, and it always shows the debit total.
    /// </summary>
    private void dsgCentre_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (e.Col == dsgCentre.IndexOf(StringTable.elf(1331057577)) || e.Col == dsgCentre.IndexOf(StringTable.elf(1331057597)))
        {
            txtAmount.Text = dsgCentre.GetTotal(StringTable.elf(1331057577)).ToString();
        }
    }

    /// <summary>
    /// Changing the reference type blanks the row's reference number, date and id, so a document
    /// picked under the old type is not kept.
    /// </summary>
    private void dsgCentre_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        if (dsgCentre.ActiveCell.Col == dsgCentre.IndexOf(StringTable.elf(1331057605)))
        {
            int row = dsgCentre.ActiveCell.Row;
            dsgCentre.Cell(row, StringTable.elf(1331057543)).Text = string.Empty;
            dsgCentre.Cell(row, StringTable.elf(1331057563)).Text = string.Empty;
            dsgCentre.Cell(row, StringTable.elf(1331060539)).Text = string.Empty;
        }
    }

    private void btnDeleteRow_Click(object sender, EventArgs e)
    {
        // Row 0 is the fixed header row and cannot be deleted.
        if (dsgCentre.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317));
            return;
        }
        dsgCentre.DeleteRow(dsgCentre.ActiveCell.Row, UserProfile.userid);
        // Recomputes the debit total after the deletion, just as a cell change does.
        txtAmount.Text = dsgCentre.GetTotal(StringTable.elf(1331057577)).ToString();
    }

    private void dsgCentre_KeyDown(object sender, KeyEventArgs e)
    {
        // Tab inside the grid jumps back to edDocNo, and the key press is suppressed so the grid
        // does not also handle it.
        if (e.KeyCode == Keys.Tab)
        {
            edDocNo.Focus();
            e.SuppressKeyPress = true;
        }
    }

    #endregion
}
