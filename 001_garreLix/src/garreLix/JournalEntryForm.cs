/*
 * Runs a journal entry form with a header (serial number, date, remarks), a detail grid of amount
 * rows, and a list tab of saved entries that can be previewed as a report. On load it sets up the
 * list view and grid columns. Buttons in the grid fill a row from an account list or from one of
 * five document lists, chosen by the row's combo value. The public AfterNew, AfterEdit,
 * AfterValidata and AfterSave methods handle the grid and the serial number around the header
 * record in curtab. AfterValidata rejects unbalanced rows and totals, and AfterSave gives the grid
 * rows the header ID before writing them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
    public sealed class JournalEntryForm : BaseForm
    {
        /// <summary>
        /// Cell type, mask and alignment shared by the five hidden zero-width columns that
        /// SetupGrid adds after the visible ones.
        /// </summary>
        private const FlexCell.CellTypeEnum HiddenCellType = (FlexCell.CellTypeEnum)6;
        private const FlexCell.MaskEnum NoMask = 0;
        private const FlexCell.AlignmentEnum HiddenCellAlignment = (FlexCell.AlignmentEnum)12;

        private IContainer components;
        private Elegant.Ui.TabControl tabControl;
        private Elegant.Ui.TabPage tabList;
        private Elegant.Ui.TabPage tabRemarks;
        private Elegant.Ui.TabPage tabEntry;
        private Elegant.Ui.Label lblSerialNo;
        private Elegant.Ui.Label lblDate;
        private VALRARIXDateTimePicker dtpDate;
        private VALRARIXTextBox txtTotal;
        private VALRARIXTextBox txtSerialNo;
        private VALRARIXListView lvList;
        private Elegant.Ui.Button btnDel;
        private RSFlexGrid grdDetail;
        private VALRARIXTextBox txtRemarks;

        public JournalEntryForm()
        {
            this.InitializeComponent();
            // curtab holds the header record; its ID and running-number value are read and set by
            // the After* methods below.
            this.curtab = new CNHeader();
            this.screenid = 92;
            this.DeleteTables = StringTable.elf(1331094777);
        }

        private void JournalEntryForm_Load(object sender, EventArgs e)
        {
            this.lvList.Titles = StringTable.elf(1331095297);
            this.lvList.Columns = StringTable.elf(1331095366);
            this.lvList.ColSeq = StringTable.elf(1331084653);
            // The last argument is the same column name that InitGrid uses as its key and that
            // AfterSave fills, linking the list to the grid rows. The filter adds the current
            // company and year ids.
            this.lvList.Init(StringTable.elf(1331095395), StringTable.elf(1331049501) + UserProfile.compid.ToString() + StringTable.elf(1331049159) + UserProfile.yearid.ToString(), StringTable.elf(1331048305));
            this.focusctrl = this.txtSerialNo;
            // New runs before SetupGrid, so the grid has no custom columns yet at that point.
            this.New();
            this.SetupGrid();
            this.tabControl.SelectFirstTab();
            this.grdDetail.Cell(1, 1).SetFocus();
        }

        private void SetupGrid()
        {
            // The eight visible columns come first, then five hidden ones. IndexOf and Cell
            // lookups by name depend on these names, so renaming one breaks the handlers below.
            this.grdDetail.AddColumn(StringTable.elf(1331060224), StringTable.elf(1331049491), RSGColType.Button, 90, 15, true, false);
            this.grdDetail.AddColumn(StringTable.elf(1331095408), StringTable.elf(1331049168), RSGColType.Text, 150, 50, true, true);
            this.grdDetail.AddColumn(StringTable.elf(1331060280), StringTable.elf(1331057577), RSGColType.Currency, 85, 15, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060293), StringTable.elf(1331057597), RSGColType.Currency, 85, 15, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060305), StringTable.elf(1331057605), RSGColType.Combo, 110, 15, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060348), StringTable.elf(1331057543), RSGColType.Button, 90, 15, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060365), StringTable.elf(1331057563), RSGColType.Date, 85, 15, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060855), StringTable.elf(1331057585), RSGColType.Button, 150, 200, false, false);
            this.grdDetail.AddColumn(StringTable.elf(1331057191), StringTable.elf(1331057191), 0, 15, false, HiddenCellType, NoMask, 2, HiddenCellAlignment, string.Empty, false);
            this.grdDetail.AddColumn(StringTable.elf(1331049737), StringTable.elf(1331049737), 0, 15, false, HiddenCellType, NoMask, 2, HiddenCellAlignment, string.Empty, false);
            this.grdDetail.AddColumn(StringTable.elf(1331060539), StringTable.elf(1331060539), 0, 15, false, HiddenCellType, NoMask, 2, HiddenCellAlignment, string.Empty, false);
            this.grdDetail.AddColumn(StringTable.elf(1331048305), StringTable.elf(1331048305), 0, 15, false, HiddenCellType, NoMask, 2, HiddenCellAlignment, string.Empty, false);
            this.grdDetail.AddColumn(StringTable.elf(1331048288), StringTable.elf(1331048288), 0, 15, false, HiddenCellType, NoMask, 2, HiddenCellAlignment, string.Empty, false);
            this.grdDetail.InitGrid(new CNDetail(), StringTable.elf(1331048305));
            // These five items must match, in text, the five branches in grdDetail_ButtonClick. An
            // item with no matching branch makes its picker button do nothing.
            this.grdDetail.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061128));
            this.grdDetail.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061137));
            this.grdDetail.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061181));
            this.grdDetail.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060682));
            this.grdDetail.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060734));
        }

        private void grdDetail_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
        {
            // Both currency columns trigger a refresh, but only the first one is summed into the
            // hidden txtTotal box.
            if (e.Col == this.grdDetail.IndexOf(StringTable.elf(1331057577)) || e.Col == this.grdDetail.IndexOf(StringTable.elf(1331057597)))
            {
                double total = this.grdDetail.GetTotal(StringTable.elf(1331057577));
                this.txtTotal.Text = total.ToString();
            }
        }

        private void grdDetail_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
        {
            // The clicked cell's top-left corner places the popup list next to the row.
            Point location = this.grdDetail.Cell(e.Row, e.Col).Bounds.Location;

            if (e.Col == this.grdDetail.IndexOf(StringTable.elf(1331049491)))
            {
                DataRow[] accounts = Account.ShowList(this.grdDetail, location, string.Empty);
                if (accounts != null)
                {
                    // Only the first selected account is used. Every other column except the two
                    // copied hidden values is cleared, so amounts and document links never carry
                    // over from the previous account.
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331049491)).Text = accounts[0][StringTable.elf(1331049491)].ToString();
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331049168)).Text = accounts[0][StringTable.elf(1331049168)].ToString();
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057577)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057597)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057585)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331049737)).Text = accounts[0][StringTable.elf(1331049737)].ToString();
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057191)).Text = accounts[0][StringTable.elf(1331057191)].ToString();
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057543)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057563)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331060539)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331057605)).Text = string.Empty;
                    this.grdDetail.Cell(e.Row, StringTable.elf(1331048305)).Text = string.Empty;
                }
            }

            if (e.Col == this.grdDetail.IndexOf(StringTable.elf(1331057543)))
            {
                // The row's combo text picks which document list to open. The last two branches
                // share the same number and date field names.
                string documentType = this.grdDetail.Cell(e.Row, StringTable.elf(1331057605)).Text;
                if (documentType == StringTable.elf(1331061128))
                {
                    this.SetDocument(e.Row, ProgBillHeader.ShowList(this.grdDetail, location, 0), StringTable.elf(1331041464), StringTable.elf(1331043581), StringTable.elf(1331060409));
                }
                else if (documentType == StringTable.elf(1331061137))
                {
                    this.SetDocument(e.Row, TMInvoice.ShowList(this.grdDetail, location, 0), StringTable.elf(1331040589), StringTable.elf(1331044253), StringTable.elf(1331060430));
                }
                else if (documentType == StringTable.elf(1331061181))
                {
                    this.SetDocument(e.Row, RetainInvHeader.ShowList(this.grdDetail, location, 0), StringTable.elf(1331043806), StringTable.elf(1331043832), StringTable.elf(1331060446));
                }
                else if (documentType == StringTable.elf(1331060682))
                {
                    this.SetDocument(e.Row, PurchaseJournal.ShowList(this.grdDetail, location), StringTable.elf(1331060457), StringTable.elf(1331061680), StringTable.elf(1331061713));
                }
                else if (documentType == StringTable.elf(1331060734))
                {
                    this.SetDocument(e.Row, SubContractInvoice.ShowList(this.grdDetail, location), StringTable.elf(1331060478), StringTable.elf(1331061680), StringTable.elf(1331061713));
                }
            }
        }

        /// <summary>
        /// Gets its result only by writing into the row. A null selection (list cancelled) or a
        /// duplicate leaves the row unchanged.
        /// </summary>
        private void SetDocument(int row, DataRow[] documents, string idField, string numberField, string dateField)
        {
            if (documents == null)
            {
                return;
            }

            // The key joins three values with one separator: the hidden column filled from the
            // account, the chosen document's id, and the combo type. For example, values 7, 15 and
            // a type text give "7", "15" and that text joined by the separator.
            string key = this.grdDetail.Cell(row, StringTable.elf(1331049737)).Text
                + StringTable.elf(1331063599) + documents[0][idField].ToString()
                + StringTable.elf(1331063599) + this.grdDetail.Cell(row, StringTable.elf(1331057605)).Text;
            // The check runs before any cell is written, so a rejected pick leaves the row's
            // earlier document in place.
            if (!this.IsDocumentUnique(key))
            {
                return;
            }

            this.grdDetail.Cell(row, StringTable.elf(1331057543)).Text = documents[0][numberField].ToString();
            this.grdDetail.Cell(row, StringTable.elf(1331057563)).Text = documents[0][dateField].ToString();
            this.grdDetail.Cell(row, StringTable.elf(1331060539)).Text = documents[0][idField].ToString();
        }

        private bool IsDocumentUnique(string key)
        {
            // The column indexes are joined with the same separator and in the same order as the
            // key parts in SetDocument. Exists compares each part against the column in the same
            // position.
            string keyColumns = this.grdDetail.IndexOf(StringTable.elf(1331049737)).ToString()
                + StringTable.elf(1331063599) + this.grdDetail.IndexOf(StringTable.elf(1331060539)).ToString()
                + StringTable.elf(1331063599) + this.grdDetail.IndexOf(StringTable.elf(1331057605)).ToString();
            if (this.grdDetail.Exists(keyColumns, key, 0))
            {
                Msg.Warning(StringTable.elf(1331058952));
                return false;
            }
            return true;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Deletes whichever row holds the active cell, with no confirmation.
            this.grdDetail.DeleteRow(this.grdDetail.ActiveCell.Row, 0);
        }

        private void grdDetail_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
        {
            // Changing the document type clears the number, date and id, so a row never keeps a
            // document picked under another type.
            if (this.grdDetail.ActiveCell.Col == this.grdDetail.IndexOf(StringTable.elf(1331057605)))
            {
                this.grdDetail.Cell(this.grdDetail.ActiveCell.Row, StringTable.elf(1331057543)).Text = string.Empty;
                this.grdDetail.Cell(this.grdDetail.ActiveCell.Row, StringTable.elf(1331057563)).Text = string.Empty;
                this.grdDetail.Cell(this.grdDetail.ActiveCell.Row, StringTable.elf(1331060539)).Text = string.Empty;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each with its own warning: grid
        /// validation, then the totals, then each row, and last the serial number in new mode.
        /// </summary>
        public bool AfterValidata()
        {
            if (!this.grdDetail.Validata(true))
            {
                return false;
            }

            double totalDebit = this.grdDetail.GetTotal(StringTable.elf(1331057577));
            double totalCredit = this.grdDetail.GetTotal(StringTable.elf(1331057597));
            // Both totals must be non-zero and equal. A grid with no amounts fails, and so does
            // 100 debit against 0 credit. 100 against 100 passes. The two currency columns are
            // compared as decimal values.
            if (totalDebit == 0d || totalCredit == 0d || (decimal)totalDebit != (decimal)totalCredit)
            {
                Msg.Warning(StringTable.elf(1331057257));
                return false;
            }

            // Starts at row 1 because row 0 is the fixed header row (FixedRows = 1).
            for (int row = 1; row < this.grdDetail.Rows; row++)
            {
                // A row can't carry both amounts. For example, 50 and 0 passes, but 50 and 20
                // fails even when the totals balance.
                if (this.grdDetail.Cell(row, StringTable.elf(1331057577)).DoubleValue != 0d && this.grdDetail.Cell(row, StringTable.elf(1331057597)).DoubleValue != 0d)
                {
                    Msg.Warning(StringTable.elf(1331060093));
                    return false;
                }
                // An integer value of 0 in the hidden column filled by the account picker means no
                // account was picked. Such rows may stay empty but must not hold an amount.
                if (this.grdDetail.Cell(row, StringTable.elf(1331049737)).IntegerValue == 0)
                {
                    if (this.grdDetail.Cell(row, StringTable.elf(1331057577)).DoubleValue != 0d || this.grdDetail.Cell(row, StringTable.elf(1331057597)).DoubleValue != 0d)
                    {
                        Msg.Warning(StringTable.elf(1331057205));
                        return false;
                    }
                }
            }

            // In new mode with automatic numbering, a number is fetched again at validation. The
            // running number and the displayed serial are replaced if they differ from the ones
            // AfterNew set.
            if (this.iMode == 0)
            {
                int runningNo = 0;
                if (Document.IsAuto(StringTable.elf(1331095453)))
                {
                    string documentNo = Document.NewID(StringTable.elf(1331095453), ref runningNo, string.Empty, true);
                    this.curtab.SetValue(StringTable.elf(1331063847), runningNo);
                    if (this.txtSerialNo.Text != documentNo)
                    {
                        this.txtSerialNo.Text = documentNo;
                    }
                }
            }
            return true;
        }

        public void AfterEdit()
        {
            // Loads the saved detail rows for the header ID into the grid.
            this.grdDetail.Edit(this.curtab.ID, string.Empty, string.Empty, true);
            this.grdDetail.Cell(1, 1).SetFocus();
        }

        public void AfterSave()
        {
            // The key column is filled with the header ID before Update. curtab.ID has to be set
            // by the time this runs, or the rows get the wrong parent.
            this.grdDetail.Fill(StringTable.elf(1331048305), this.curtab.ID, 0);
            this.grdDetail.Update(UserProfile.userid);
        }

        public void AfterNew()
        {
            this.grdDetail.New();
            int runningNo = 0;
            // With automatic numbering the serial is generated and locked, and its running number
            // is kept in the header. Otherwise the user types it, and the running number is stored
            // as 0.
            if (Document.IsAuto(StringTable.elf(1331095453)))
            {
                this.txtSerialNo.Text = Document.NewID(StringTable.elf(1331095453), ref runningNo, string.Empty, true);
                this.curtab.SetValue(StringTable.elf(1331063847), runningNo);
                this.txtSerialNo.ReadOnly = true;
            }
            else
            {
                this.txtSerialNo.ReadOnly = false;
                this.curtab.SetValue(StringTable.elf(1331063847), 0);
            }
            this.grdDetail.Cell(1, 1).SetFocus();
        }

        public void Print()
        {
            // Prints the entry selected on the list tab, not the one open in the entry tab. A
            // value of 0 or less means nothing is selected.
            int itemId = this.lvList.GetSelItemId();
            if (itemId <= 0)
            {
                Msg.Warning(StringTable.elf(1331064029));
                return;
            }

            DataTable table = SQLQuery.GetTable(StringTable.elf(1331095471) + itemId, null);
            // An empty result gives no preview and no message.
            if (table.Rows.Count > 0)
            {
                ReportExporter.PreviewReportFile(
                    table,
                    StringTable.elf(1331040579),
                    StringTable.elf(1331095489),
                    new string[] { StringTable.elf(1331040629) },
                    new string[] { UserProfile.compname },
                    StringTable.elf(1331095453));
            }
        }

        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab in the grid is consumed and sends focus to the serial number box instead of
            // being handled by the grid.
            if (e.KeyCode == Keys.Tab)
            {
                this.txtSerialNo.Focus();
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and disposal is explicit. Base disposal
            // always runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tabs are ordered list, entry, remarks. The grid starts with 3
        /// rows and 3 columns and adds rows by itself. txtTotal is hidden. The two SetChildIndex
        /// calls leave tabControl at index 0 and the base pnlBar at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new Elegant.Ui.TabControl();
            this.tabEntry = new Elegant.Ui.TabPage();
            this.btnDel = new Elegant.Ui.Button();
            this.grdDetail = new RSFlexGrid();
            this.lblSerialNo = new Elegant.Ui.Label();
            this.lblDate = new Elegant.Ui.Label();
            this.dtpDate = new VALRARIXDateTimePicker();
            this.txtTotal = new VALRARIXTextBox();
            this.txtSerialNo = new VALRARIXTextBox();
            this.tabList = new Elegant.Ui.TabPage();
            this.lvList = new VALRARIXListView();
            this.tabRemarks = new Elegant.Ui.TabPage();
            this.txtRemarks = new VALRARIXTextBox();
            this.tabEntry.SuspendLayout();
            this.tabList.SuspendLayout();
            this.tabRemarks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new Size(910, 33);
            // 
            // tabControl
            // 
            this.tabControl.Location = new Point(6, 40);
            this.tabControl.Name = StringTable.elf(1331062357);
            this.tabControl.SelectedTabPage = this.tabEntry;
            this.tabControl.Size = new Size(896, 427);
            this.tabControl.TabIndex = 16;
            this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { this.tabList, this.tabEntry, this.tabRemarks });
            this.tabControl.Text = StringTable.elf(1331038982);
            // 
            // tabEntry
            // 
            this.tabEntry.ActiveControl = null;
            this.tabEntry.Controls.Add(this.btnDel);
            this.tabEntry.Controls.Add(this.grdDetail);
            this.tabEntry.Controls.Add(this.lblSerialNo);
            this.tabEntry.Controls.Add(this.lblDate);
            this.tabEntry.Controls.Add(this.dtpDate);
            this.tabEntry.Controls.Add(this.txtTotal);
            this.tabEntry.Controls.Add(this.txtSerialNo);
            this.tabEntry.KeyTip = null;
            this.tabEntry.Name = StringTable.elf(1331062376);
            this.tabEntry.Size = new Size(894, 405);
            this.tabEntry.TabIndex = 1;
            this.tabEntry.Text = StringTable.elf(1331062393);
            // 
            // btnDel
            // 
            this.btnDel.Id = StringTable.elf(1331095532);
            this.btnDel.Location = new Point(10, 371);
            this.btnDel.Name = StringTable.elf(1331051453);
            this.btnDel.Size = new Size(75, 27);
            this.btnDel.TabIndex = 4;
            this.btnDel.TabStop = false;
            this.btnDel.Text = StringTable.elf(1331066143);
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // grdDetail
            // 
            this.grdDetail.AutoAddCheckCols = StringTable.elf(1331059135);
            this.grdDetail.AutoAddRow = true;
            this.grdDetail.BackColorBkg = Color.WhiteSmoke;
            this.grdDetail.BackColorFixed = Color.GhostWhite;
            this.grdDetail.BackColorFixedSel = Color.GhostWhite;
            this.grdDetail.BackColorSel = SystemColors.Highlight;
            this.grdDetail.Cols = 3;
            this.grdDetail.EditDataSource = string.Empty;
            this.grdDetail.FixedCols = 1;
            this.grdDetail.FixedRows = 1;
            this.grdDetail.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grdDetail.ForeignKey = string.Empty;
            this.grdDetail.KeyIndex = 0;
            this.grdDetail.Location = new Point(10, 59);
            this.grdDetail.MultiSelect = false;
            this.grdDetail.Name = StringTable.elf(1331095041);
            this.grdDetail.Rows = 3;
            this.grdDetail.Size = new Size(876, 305);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grdDetail_CellChange);
            this.grdDetail.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.grdDetail_ComboClick);
            this.grdDetail.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grdDetail_KeyDown);
            this.grdDetail.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdDetail_ButtonClick);
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Location = new Point(10, 10);
            this.lblSerialNo.Name = StringTable.elf(1331046184);
            this.lblSerialNo.Size = new Size(54, 14);
            this.lblSerialNo.TabIndex = 2;
            this.lblSerialNo.Text = StringTable.elf(1331058817);
            this.lblSerialNo.UseVisualThemeForForeground = false;
            // 
            // lblDate
            // 
            this.lblDate.Location = new Point(10, 36);
            this.lblDate.Name = StringTable.elf(1331051140);
            this.lblDate.Size = new Size(60, 14);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = StringTable.elf(1331058773);
            this.lblDate.UseVisualThemeForForeground = false;
            // 
            // dtpDate
            // 
            this.dtpDate.BackColor = Color.White;
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Label = null;
            this.dtpDate.Location = new Point(80, 33);
            this.dtpDate.Mandatory = false;
            this.dtpDate.Name = StringTable.elf(1331059169);
            this.dtpDate.ReadOnly = false;
            this.dtpDate.Size = new Size(80, 20);
            this.dtpDate.TabIndex = 1;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = Color.White;
            this.txtTotal.DataType = FieldDataType.Numeric;
            this.txtTotal.FormatString = string.Empty;
            this.txtTotal.Label = null;
            this.txtTotal.Location = new Point(404, 7);
            this.txtTotal.Mandatory = false;
            this.txtTotal.Name = StringTable.elf(1331058807);
            this.txtTotal.SelectedBackColor = Color.LightYellow;
            this.txtTotal.Size = new Size(100, 20);
            this.txtTotal.TabIndex = 0;
            this.txtTotal.TabStop = false;
            this.txtTotal.Visible = false;
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.BackColor = Color.White;
            this.txtSerialNo.DataType = FieldDataType.Text;
            this.txtSerialNo.FormatString = string.Empty;
            this.txtSerialNo.Label = null;
            this.txtSerialNo.Location = new Point(80, 7);
            this.txtSerialNo.Mandatory = true;
            this.txtSerialNo.Name = StringTable.elf(1331058867);
            this.txtSerialNo.SelectedBackColor = Color.LightYellow;
            this.txtSerialNo.Size = new Size(100, 20);
            this.txtSerialNo.TabIndex = 0;
            // 
            // tabList
            // 
            this.tabList.ActiveControl = null;
            this.tabList.Controls.Add(this.lvList);
            this.tabList.KeyTip = null;
            this.tabList.Name = StringTable.elf(1331060803);
            this.tabList.Size = new Size(894, 405);
            this.tabList.TabIndex = 0;
            this.tabList.Text = StringTable.elf(1331060803);
            // 
            // lvList
            // 
            this.lvList.BackColor = Color.Transparent;
            this.lvList.ColTypes = null;
            this.lvList.Columns = null;
            this.lvList.Dock = DockStyle.Fill;
            this.lvList.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lvList.Location = new Point(0, 0);
            this.lvList.LocTitles = null;
            this.lvList.Name = StringTable.elf(1331060816);
            this.lvList.ShowContextMenu = false;
            this.lvList.Size = new Size(894, 405);
            this.lvList.TabIndex = 0;
            this.lvList.Titles = null;
            // 
            // tabRemarks
            // 
            this.tabRemarks.ActiveControl = null;
            this.tabRemarks.Controls.Add(this.txtRemarks);
            this.tabRemarks.KeyTip = null;
            this.tabRemarks.Name = StringTable.elf(1331060838);
            this.tabRemarks.Size = new Size(894, 405);
            this.tabRemarks.TabIndex = 2;
            this.tabRemarks.Text = StringTable.elf(1331060855);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = Color.White;
            this.txtRemarks.DataType = FieldDataType.Text;
            this.txtRemarks.Dock = DockStyle.Fill;
            this.txtRemarks.FormatString = string.Empty;
            this.txtRemarks.Label = null;
            this.txtRemarks.Location = new Point(0, 0);
            this.txtRemarks.Mandatory = false;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = StringTable.elf(1331060875);
            this.txtRemarks.SelectedBackColor = Color.LightYellow;
            this.txtRemarks.Size = new Size(894, 405);
            this.txtRemarks.TabIndex = 17;
            // 
            // JournalEntryForm
            // 
            this.ClientSize = new Size(910, 495);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331095057);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1331095453);
            this.Load += new EventHandler(this.JournalEntryForm_Load);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabEntry.ResumeLayout(false);
            this.tabEntry.PerformLayout();
            this.tabList.ResumeLayout(false);
            this.tabRemarks.ResumeLayout(false);
            this.tabRemarks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
