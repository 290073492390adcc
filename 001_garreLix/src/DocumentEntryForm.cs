/*
 * Lets a user enter one document made of a header record, kept in curtab, and detail rows, kept in
 * the fgMaster grid bound to DNDetail. On load, the form sets up the list view on the first tab,
 * builds the grid columns and starts a new record. Button cells open pick lists that copy values
 * into hidden columns, and the type combo decides which list the reference button opens. The
 * public After methods reset, load, check and store the grid around the header, and Print previews
 * a report for the record selected in the list view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using teldeVex;
using garreLix;

/// <summary>
/// screenid, DeleteTables, curtab, iMode and focusctrl are assigned here without being declared, so
/// they come from BaseForm.
/// </summary>
public sealed class DocumentEntryForm : BaseForm
{
    private System.ComponentModel.IContainer components = null;
    private Elegant.Ui.Button fbtnDelete;
    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabPageMaint;
    private Elegant.Ui.TabPage tabPageDetail;
    private Elegant.Ui.TabPage tabPageVoid;
    private RSFlexGrid fgMaster;
    private Elegant.Ui.Label valraRixLabel2;
    /// <summary>
    /// Holds the document number; AfterNew and AfterValidata write into it when numbering is
    /// automatic, and AfterNew then makes it read-only.
    /// </summary>
    private VALRARIXTextBox tbx_1;
    private Elegant.Ui.Label valraRixLabel4;
    private VALRARIXDateTimePicker dtp_1;
    /// <summary>
    /// Numeric box with Visible set to false; fgMaster_CellChange writes a grid total into it.
    /// </summary>
    private VALRARIXTextBox tbx_2;
    private VALRARIXListView valrarixListDetail;
    /// <summary>
    /// Multiline box of up to 500 characters that fills the third tab page.
    /// </summary>
    private VALRARIXTextBox tbx_3;

    public DocumentEntryForm()
    {
        // Must run first so every control field exists before curtab and the settings below are
        // set.
        InitializeComponent();
        curtab = new DNHeader();
        screenid = 91;
        //设置删除时删除子表数据
        DeleteTables = StringTable.elf(1331097366);
    }

    private void DocumentEntryForm_Load(object sender, EventArgs e)
    {
        valrarixListDetail.Titles = StringTable.elf(1331097406);
        valrarixListDetail.Columns = StringTable.elf(1331097469);
        valrarixListDetail.ColSeq = StringTable.elf(1331084653);
        // The second argument joins table strings with UserProfile.compid and UserProfile.yearid;
        // the third is the same column string that InitGrid and AfterSave use as the grid key.
        valrarixListDetail.Init(StringTable.elf(1331097474), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1331036928));
        focusctrl = tbx_1;
        // The grid columns are built before New() is called, so the grid has its columns before a
        // new record is started.
        InitGrid();
        New();
        tabMain.SelectFirstTab();
        fgMaster.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Adds eight columns with explicit types (Button, String, two Currency, ComboBox, Button,
    /// Date, Button), then five more through the longer overload, using one string for both names.
    /// The ButtonClick handler fills those five with picked values.
    /// </summary>
    private void InitGrid()
    {
        fgMaster.AddColumn(StringTable.elf(1331060224), StringTable.elf(1331049491), RSGColType.Button, 95, 15, true, false);
        fgMaster.AddColumn(StringTable.elf(1331095408), StringTable.elf(1331049168), RSGColType.String, 150, 50, true, true);
        fgMaster.AddColumn(StringTable.elf(1331060280), StringTable.elf(1331057577), RSGColType.Currency, 85, 15, false, false);
        fgMaster.AddColumn(StringTable.elf(1331060293), StringTable.elf(1331057597), RSGColType.Currency, 85, 15, false, false);
        fgMaster.AddColumn(StringTable.elf(1331060305), StringTable.elf(1331057605), RSGColType.ComboBox, 110, 15, false, false);
        fgMaster.AddColumn(StringTable.elf(1331060348), StringTable.elf(1331057543), RSGColType.Button, 90, 15, false, false);
        fgMaster.AddColumn(StringTable.elf(1331060365), StringTable.elf(1331057563), RSGColType.Date, 85, 15, false, false);
        fgMaster.AddColumn(StringTable.elf(1331060855), StringTable.elf(1331057585), RSGColType.Button, 150, 200, false, false);
        fgMaster.AddColumn(StringTable.elf(1331057191), StringTable.elf(1331057191), 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);
        fgMaster.AddColumn(StringTable.elf(1331049737), StringTable.elf(1331049737), 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);
        fgMaster.AddColumn(StringTable.elf(1331060539), StringTable.elf(1331060539), 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);
        fgMaster.AddColumn(StringTable.elf(1331036928), StringTable.elf(1331036928), 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);
        fgMaster.AddColumn(StringTable.elf(1331036402), StringTable.elf(1331036402), 0, 15, false, (CellTypeEnum)6, (MaskEnum)0, 2, (AlignmentEnum)12, string.Empty, false);

        // Binds the grid to DNDetail with the column given in the last AddColumn-but-one call as
        // its key.
        fgMaster.InitGrid(new DNDetail(), StringTable.elf(1331036928));
        // These five items are the exact strings that fgMaster_ButtonClick compares to choose a
        // pick list, so renaming one here needs the matching branch changed too.
        fgMaster.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061128));
        fgMaster.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061137));
        fgMaster.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061181));
        fgMaster.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060682));
        fgMaster.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060734));
    }

    /// <summary>
    /// Reacts to either amount column, but the total it copies into tbx_2 comes from the first
    /// amount column alone.
    /// </summary>
    private void fgMaster_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (e.Col == fgMaster.IndexOf(StringTable.elf(1331057577)) || e.Col == fgMaster.IndexOf(StringTable.elf(1331057597)))
        {
            double totalF = fgMaster.GetTotal(StringTable.elf(1331057577));
            tbx_2.Text = totalF.ToString();
        }
    }

    private void fgMaster_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        // The pick lists open at the top-left corner of the clicked cell.
        Rectangle rect = fgMaster.Cell(e.Row, e.Col).Bounds;
        Point point = rect.Location;

        if (e.Col == fgMaster.IndexOf(StringTable.elf(1331049491)))
        {
            // A null result means nothing was chosen, and the row is left unchanged. Otherwise,
            // the first returned row supplies the values.
            DataRow[] accountRow = Account.ShowList(fgMaster, point, string.Empty);
            if (accountRow != null)
            {
                fgMaster.Cell(e.Row, StringTable.elf(1331049491)).Text = accountRow[0][StringTable.elf(1331049491)].ToString();
                fgMaster.Cell(e.Row, StringTable.elf(1331049168)).Text = accountRow[0][StringTable.elf(1331049168)].ToString();
                // Picking an account blanks the amounts, type, reference, date and key columns, so
                // no value tied to the row's earlier account remains.
                fgMaster.Cell(e.Row, StringTable.elf(1331057577)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331057597)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331057585)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331049737)).Text = accountRow[0][StringTable.elf(1331049737)].ToString();
                fgMaster.Cell(e.Row, StringTable.elf(1331057191)).Text = accountRow[0][StringTable.elf(1331057191)].ToString();
                fgMaster.Cell(e.Row, StringTable.elf(1331057543)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331057563)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331060539)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331057605)).Text = string.Empty;
                fgMaster.Cell(e.Row, StringTable.elf(1331036928)).Text = string.Empty;
            }
        }

        if (e.Col == fgMaster.IndexOf(StringTable.elf(1331057543)))
        {
            DataRow[] dataRow = null;
            string idField = string.Empty;
            string noField = string.Empty;
            string extraField = string.Empty;
            // The type already chosen in the combo column decides which list opens and which three
            // field names are read from its result. A type matching none of the five leaves
            // dataRow null, and nothing happens.
            string docType = fgMaster.Cell(e.Row, StringTable.elf(1331057605)).Text;

            if (docType == StringTable.elf(1331061128))
            {
                dataRow = ProgBillHeader.ShowList(fgMaster, point, 0);
                idField = StringTable.elf(1331041464);
                noField = StringTable.elf(1331043581);
                extraField = StringTable.elf(1331060409);
            }
            else if (docType == StringTable.elf(1331061137))
            {
                dataRow = TMInvoice.ShowList(fgMaster, point, 0);
                idField = StringTable.elf(1331040589);
                noField = StringTable.elf(1331044253);
                extraField = StringTable.elf(1331060430);
            }
            else if (docType == StringTable.elf(1331061181))
            {
                dataRow = RetainInvHeader.ShowList(fgMaster, point, 0);
                idField = StringTable.elf(1331043806);
                noField = StringTable.elf(1331043832);
                extraField = StringTable.elf(1331060446);
            }
            else if (docType == StringTable.elf(1331060682))
            {
                dataRow = PurchaseJournal.ShowList(fgMaster, point);
                idField = StringTable.elf(1331060457);
                noField = StringTable.elf(1331061680);
                extraField = StringTable.elf(1331061713);
            }
            else if (docType == StringTable.elf(1331060734))
            {
                dataRow = SubContractInvoice.ShowList(fgMaster, point);
                idField = StringTable.elf(1331060478);
                noField = StringTable.elf(1331061680);
                extraField = StringTable.elf(1331061713);
            }

            if (dataRow != null)
            {
                // The key joins the hidden account value, the picked id and the type with one
                // separator, in the same column order CheckNotDuplicated uses. For example, A, 7
                // and T give A, separator, 7, separator, T.
                string key = fgMaster.Cell(e.Row, StringTable.elf(1331049737)).Text
                    + StringTable.elf(1331063599) + dataRow[0][idField].ToString()
                    + StringTable.elf(1331063599) + fgMaster.Cell(e.Row, StringTable.elf(1331057605)).Text;
                if (!CheckNotDuplicated(key))
                {
                    // On a duplicate, the row keeps whatever reference it had before.
                    return;
                }

                fgMaster.Cell(e.Row, StringTable.elf(1331057543)).Text = dataRow[0][noField].ToString();
                fgMaster.Cell(e.Row, StringTable.elf(1331057563)).Text = dataRow[0][extraField].ToString();
                fgMaster.Cell(e.Row, StringTable.elf(1331060539)).Text = dataRow[0][idField].ToString();
            }
        }
    }

    /// <summary>
    /// Builds a separator-joined list of the three column indexes, in the same order as the key
    /// pieces. If fgMaster.Exists reports a match, it warns and returns false; otherwise it returns
    /// true.
    /// </summary>
    private bool CheckNotDuplicated(string key)
    {
        string cols = fgMaster.IndexOf(StringTable.elf(1331049737)).ToString()
            + StringTable.elf(1331063599) + fgMaster.IndexOf(StringTable.elf(1331060539)).ToString()
            + StringTable.elf(1331063599) + fgMaster.IndexOf(StringTable.elf(1331057605)).ToString();
        if (fgMaster.Exists(cols, key, 0))
        {
            Msg.Warning(StringTable.elf(1331058952));
            return false;
        }
        return true;
    }

    private void fbtnDelete_Click(object sender, EventArgs e)
    {
        // Removes only the row that holds the active cell.
        fgMaster.DeleteRow(fgMaster.ActiveCell.Row, 0);
    }

    private void fgMaster_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        // Changing the type clears the reference number, date and id, because they were picked
        // from the previous type's list.
        if (fgMaster.ActiveCell.Col == fgMaster.IndexOf(StringTable.elf(1331057605)))
        {
            fgMaster.Cell(fgMaster.ActiveCell.Row, StringTable.elf(1331057543)).Text = string.Empty;
            fgMaster.Cell(fgMaster.ActiveCell.Row, StringTable.elf(1331057563)).Text = string.Empty;
            fgMaster.Cell(fgMaster.ActiveCell.Row, StringTable.elf(1331060539)).Text = string.Empty;
        }
    }

    public bool AfterValidata()
    {
        // Grid-level validation runs first, and any failure there stops the checks below.
        if (fgMaster.Validata(true) == false)
        {
            return false;
        }

        // The two amount totals must both be non-zero and equal as decimal values. For example, 100 against
        // 100 passes, while 100 against 0 or 0 against 0 is refused.
        double totalL = 0, totalF = 0;
        totalL = fgMaster.GetTotal(StringTable.elf(1331057577));
        totalF = fgMaster.GetTotal(StringTable.elf(1331057597));
        if (totalL == 0 || totalF == 0 || Convert.ToDecimal(totalL) != Convert.ToDecimal(totalF))
        {
            Msg.Warning(StringTable.elf(1331057257));
            return false;
        }
        // Starts at 1 because row 0 is the one fixed header row (FixedRows = 1).
        for (int i = 1; i < fgMaster.Rows; i++)
        {
            // A row may carry an amount in one column only. For example, 50 and 0 passes, but 50
            // and 20 is refused.
            if ((double)fgMaster.Cell(i, StringTable.elf(1331057577)).DoubleValue != 0 && (double)fgMaster.Cell(i, StringTable.elf(1331057597)).DoubleValue != 0)
            {
                Msg.Warning(StringTable.elf(1331060093));
                return false;
            }

            // A row whose hidden account column reads 0 must have no amount at all. This happens
            // when no account was picked, since the account button fills that column.
            if (fgMaster.Cell(i, StringTable.elf(1331049737)).IntegerValue == 0)
            {
                if ((double)fgMaster.Cell(i, StringTable.elf(1331057577)).DoubleValue != 0 || (double)fgMaster.Cell(i, StringTable.elf(1331057597)).DoubleValue != 0)
                {
                    Msg.Warning(StringTable.elf(1331057205));
                    return false;
                }
            }
        }

        // In new mode with automatic numbering, a number is drawn again just before saving. Its
        // sequence is stored in curtab, and the box is only rewritten if the text differs.
        if (iMode == 0)
        {
            string value = String.Empty;
            int num = 0;
            if (Document.IsAuto(StringTable.elf(1331097491)))
            {
                value = Document.NewID(StringTable.elf(1331097491), ref num, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), num);
                if (this.tbx_1.Text != value)
                {
                    this.tbx_1.Text = value;
                }
            }

        }
        return true;
    }

    public void AfterEdit()
    {
        // Reloads the detail rows that belong to the header's ID.
        fgMaster.Edit(((BaseTable)curtab).ID, string.Empty, string.Empty, true);
        fgMaster.Cell(1, 1).SetFocus();
    }

    public void AfterSave()
    {
        // The header must already have its ID here. Fill receives the grid's key column together
        // with that ID, then Update is called with UserProfile.userid.
        fgMaster.Fill(StringTable.elf(1331036928), ((BaseTable)curtab).ID, 0);
        fgMaster.Update(UserProfile.userid);
    }

    public void AfterNew()
    {
        // Clears the grid before the number is set, so a new record never shows rows from the
        // previous one.
        fgMaster.New();
        int num = 0;
        if (Document.IsAuto(StringTable.elf(1331097491)))
        {
            // With automatic numbering, the drawn number is shown and locked, and its sequence
            // goes into curtab. Otherwise the user types the number and the stored sequence is 0.
            tbx_1.Text = Document.NewID(StringTable.elf(1331097491), ref num, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), num);
            tbx_1.ReadOnly = true;
        }
        else
        {
            tbx_1.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        fgMaster.Cell(1, 1).SetFocus();
    }

    public void Print()
    {
        int id = valrarixListDetail.GetSelItemId();
        // Zero or a negative id means nothing usable is selected, so it warns and prints nothing.
        if (id <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        // The query text is the table string with the id appended. An empty result ends the method
        // quietly, without a warning.
        DataTable dataTable = SQLQuery.GetTable(StringTable.elf(1331097506) + id, null);
        if (dataTable.Rows.Count > 0)
        {
            DataTable inputTable = dataTable;
            string dbName = StringTable.elf(1331040579);
            string reportFile = StringTable.elf(1331097557);
            string[] includeVar = new string[]
                {
                    StringTable.elf(1331040629)
                };
            string[] tableconst = new string[]
                {
                    UserProfile.compname
                };
            ReportExporter.PreviewReportFile(inputTable, dbName, reportFile, includeVar, tableconst, StringTable.elf(1331097491));
        }
    }

    private void fgMaster_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Tab leaves the grid for the number box, and SuppressKeyPress keeps the grid from also
        // acting on the key.
        if (e.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            tbx_1.Focus();
            e.SuppressKeyPress = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is released here; base.Dispose handles the rest.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.fbtnDelete = new Elegant.Ui.Button();
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabPageDetail = new Elegant.Ui.TabPage();
        this.fgMaster = new RSFlexGrid();
        this.valraRixLabel2 = new Elegant.Ui.Label();
        this.tbx_1 = new VALRARIXTextBox();
        this.valraRixLabel4 = new Elegant.Ui.Label();
        this.dtp_1 = new VALRARIXDateTimePicker();
        this.tbx_2 = new VALRARIXTextBox();
        this.tabPageMaint = new Elegant.Ui.TabPage();
        this.valrarixListDetail = new VALRARIXListView();
        this.tabPageVoid = new Elegant.Ui.TabPage();
        this.tbx_3 = new VALRARIXTextBox();
        this.tabPageDetail.SuspendLayout();
        this.tabPageMaint.SuspendLayout();
        this.tabPageVoid.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(911, 33);
        // 
        // fbtnDelete
        // 
        this.fbtnDelete.Id = StringTable.elf(1331097569);
        this.fbtnDelete.Location = new System.Drawing.Point(10, 372);
        this.fbtnDelete.Name = StringTable.elf(1331051453);
        this.fbtnDelete.Size = new System.Drawing.Size(75, 27);
        this.fbtnDelete.TabIndex = 3;
        this.fbtnDelete.TabStop = false;
        this.fbtnDelete.Text = StringTable.elf(1331066143);
        this.fbtnDelete.Click += new System.EventHandler(this.fbtnDelete_Click);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(7, 40);
        this.tabMain.Name = StringTable.elf(1331062357);
        this.tabMain.SelectedTabPage = this.tabPageDetail;
        this.tabMain.Size = new System.Drawing.Size(896, 427);
        this.tabMain.TabIndex = 46;
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPageMaint,
        this.tabPageDetail,
        this.tabPageVoid});
        this.tabMain.Text = StringTable.elf(1331038982);
        // 
        // tabPageDetail
        // 
        this.tabPageDetail.ActiveControl = null;
        this.tabPageDetail.Controls.Add(this.fgMaster);
        this.tabPageDetail.Controls.Add(this.valraRixLabel2);
        this.tabPageDetail.Controls.Add(this.tbx_1);
        this.tabPageDetail.Controls.Add(this.fbtnDelete);
        this.tabPageDetail.Controls.Add(this.valraRixLabel4);
        this.tabPageDetail.Controls.Add(this.dtp_1);
        this.tabPageDetail.Controls.Add(this.tbx_2);
        this.tabPageDetail.KeyTip = null;
        this.tabPageDetail.Name = StringTable.elf(1331062376);
        this.tabPageDetail.Size = new System.Drawing.Size(894, 405);
        this.tabPageDetail.TabIndex = 1;
        this.tabPageDetail.Text = StringTable.elf(1331062393);
        // 
        // fgMaster
        // 
        this.fgMaster.AutoAddCheckCols = StringTable.elf(1331059135);
        this.fgMaster.AutoAddRow = true;
        this.fgMaster.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.fgMaster.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.fgMaster.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.fgMaster.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.fgMaster.Cols = 3;
        this.fgMaster.EditDataSource = "";
        this.fgMaster.FixedCols = 1;
        this.fgMaster.FixedRows = 1;
        this.fgMaster.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fgMaster.ForeignKey = "";
        this.fgMaster.KeyIndex = 0;
        this.fgMaster.Location = new System.Drawing.Point(10, 60);
        this.fgMaster.MultiSelect = false;
        this.fgMaster.Name = StringTable.elf(1331053250);
        this.fgMaster.Rows = 3;
        this.fgMaster.Size = new System.Drawing.Size(876, 305);
        this.fgMaster.TabIndex = 2;
        this.fgMaster.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.fgMaster_CellChange);
        this.fgMaster.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.fgMaster_ComboClick);
        this.fgMaster.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.fgMaster_KeyDown);
        this.fgMaster.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.fgMaster_ButtonClick);
        // 
        // valraRixLabel2
        // 
        this.valraRixLabel2.Location = new System.Drawing.Point(10, 10);
        this.valraRixLabel2.Name = StringTable.elf(1331048005);
        this.valraRixLabel2.Size = new System.Drawing.Size(70, 14);
        this.valraRixLabel2.TabIndex = 54;
        this.valraRixLabel2.Text = StringTable.elf(1331058817);
        this.valraRixLabel2.UseVisualThemeForForeground = false;
        // 
        // tbx_1
        // 
        this.tbx_1.BackColor = System.Drawing.Color.White;
        this.tbx_1.DataType = teldeVex.FieldDataType.Text;
        this.tbx_1.FormatString = "";
        this.tbx_1.Label = StringTable.elf(1331058790);
        this.tbx_1.Location = new System.Drawing.Point(87, 7);
        this.tbx_1.Mandatory = true;
        this.tbx_1.MaxLength = 10;
        this.tbx_1.Name = StringTable.elf(1331058867);
        this.tbx_1.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbx_1.Size = new System.Drawing.Size(121, 20);
        this.tbx_1.TabIndex = 0;
        // 
        // valraRixLabel4
        // 
        this.valraRixLabel4.Location = new System.Drawing.Point(10, 36);
        this.valraRixLabel4.Name = StringTable.elf(1331051140);
        this.valraRixLabel4.Size = new System.Drawing.Size(70, 14);
        this.valraRixLabel4.TabIndex = 55;
        this.valraRixLabel4.Text = StringTable.elf(1331058773);
        this.valraRixLabel4.UseVisualThemeForForeground = false;
        // 
        // dtp_1
        // 
        this.dtp_1.BackColor = System.Drawing.Color.White;
        this.dtp_1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtp_1.Label = null;
        this.dtp_1.Location = new System.Drawing.Point(87, 33);
        this.dtp_1.Mandatory = false;
        this.dtp_1.Name = StringTable.elf(1331059169);
        this.dtp_1.ReadOnly = false;
        this.dtp_1.Size = new System.Drawing.Size(80, 20);
        this.dtp_1.TabIndex = 1;
        // 
        // tbx_2
        // 
        this.tbx_2.BackColor = System.Drawing.Color.White;
        this.tbx_2.DataType = teldeVex.FieldDataType.Numeric;
        this.tbx_2.FormatString = "";
        this.tbx_2.Label = null;
        this.tbx_2.Location = new System.Drawing.Point(334, 11);
        this.tbx_2.Mandatory = false;
        this.tbx_2.Name = StringTable.elf(1331097114);
        this.tbx_2.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbx_2.Size = new System.Drawing.Size(121, 20);
        this.tbx_2.TabIndex = 53;
        this.tbx_2.TabStop = false;
        this.tbx_2.Visible = false;
        // 
        // tabPageMaint
        // 
        this.tabPageMaint.ActiveControl = null;
        this.tabPageMaint.Controls.Add(this.valrarixListDetail);
        this.tabPageMaint.KeyTip = null;
        this.tabPageMaint.Name = StringTable.elf(1331060803);
        this.tabPageMaint.Size = new System.Drawing.Size(894, 405);
        this.tabPageMaint.TabIndex = 0;
        this.tabPageMaint.Text = StringTable.elf(1331060803);
        // 
        // valrarixListDetail
        // 
        this.valrarixListDetail.BackColor = System.Drawing.Color.Transparent;
        this.valrarixListDetail.ColTypes = null;
        this.valrarixListDetail.Columns = null;
        this.valrarixListDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valrarixListDetail.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.valrarixListDetail.Location = new System.Drawing.Point(0, 0);
        this.valrarixListDetail.LocTitles = null;
        this.valrarixListDetail.Name = StringTable.elf(1331060816);
        this.valrarixListDetail.ShowContextMenu = false;
        this.valrarixListDetail.Size = new System.Drawing.Size(894, 405);
        this.valrarixListDetail.TabIndex = 2;
        this.valrarixListDetail.Titles = null;
        // 
        // tabPageVoid
        // 
        this.tabPageVoid.ActiveControl = null;
        this.tabPageVoid.Controls.Add(this.tbx_3);
        this.tabPageVoid.KeyTip = null;
        this.tabPageVoid.Name = StringTable.elf(1331060838);
        this.tabPageVoid.Size = new System.Drawing.Size(894, 405);
        this.tabPageVoid.TabIndex = 2;
        this.tabPageVoid.Text = StringTable.elf(1331060855);
        // 
        // tbx_3
        // 
        this.tbx_3.BackColor = System.Drawing.Color.White;
        this.tbx_3.DataType = teldeVex.FieldDataType.Text;
        this.tbx_3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbx_3.FormatString = "";
        this.tbx_3.Label = null;
        this.tbx_3.Location = new System.Drawing.Point(0, 0);
        this.tbx_3.Mandatory = false;
        this.tbx_3.MaxLength = 500;
        this.tbx_3.Multiline = true;
        this.tbx_3.Name = StringTable.elf(1331060875);
        this.tbx_3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbx_3.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbx_3.Size = new System.Drawing.Size(894, 405);
        this.tbx_3.TabIndex = 8;
        // 
        // DocumentEntryForm
        // 
        this.ClientSize = new System.Drawing.Size(911, 495);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331097131);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331097491);
        this.Load += new System.EventHandler(this.DocumentEntryForm_Load);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPageDetail.ResumeLayout(false);
        this.tabPageDetail.PerformLayout();
        this.tabPageMaint.ResumeLayout(false);
        this.tabPageVoid.ResumeLayout(false);
        this.tabPageVoid.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
