/*
 * Runs an approval entry screen built on BaseForm, with a header record in curtab and a grid of
 * lines bound to CVDetail. Row 1 of the grid is a locked line for the company's default cash
 * account. Rows 2 onward are user lines that pick an account and then a linked document of one of
 * five types. Editing either amount column reruns UpdateTotals, which rewrites row 1 as the
 * balancing amount; ValidateBalances checks that balance before AfterSave stamps every line with
 * the header ID. BeforeDelete stores the linked document's type and ID in sTran and iDociD, and
 * AfterDelete reads them to recompute that document's due amount, so the two must run in that
 * order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using garreLix;
using FlexCell;

/// <summary>
/// Payment voucher entry
/// </summary>
public sealed class PaymentVoucherForm : BaseForm
{    
    #region Declaration and Constructor
    #region Declaration
    /// <summary>
    /// Receives the numeric document ID from Document.NewID through its ref argument and is copied
    /// into the header's docid field.
    /// </summary>
    private int iApp;

    /// <summary>
    /// Document type text taken by BeforeDelete from the linked record's "Amount" column;
    /// AfterDelete compares it with "Compensation Leave" and "Change Shift Roster" and does nothing
    /// for any other value, the empty string included.
    /// </summary>
    private string sTran = string.Empty;
    /// <summary>
    /// ID of the linked document, set by BeforeDelete and opened by AfterDelete.
    /// </summary>
    private int iDociD;
    /// <summary>
    /// Due amount recomputed by AfterDelete for the linked document.
    /// </summary>
    private double dAmt;

    private Elegant.Ui.TabControl tabControl1;
    private Elegant.Ui.TabPage tpDetail;
    private teldeVex.VALRARIXComboBox cmbType;
    private teldeVex.VALRARIXDateTimePicker dtTranDate;
    private Elegant.Ui.Label lblTranDate;
    private Elegant.Ui.Label lblType;
    private Elegant.Ui.Label lblDocNo;
    private teldeVex.VALRARIXTextBox txtDocNo;
    private Elegant.Ui.TabPage tpTax;
    private Elegant.Ui.TabPage tpList;
    /// <summary>
    /// Shows the default account's balance as of today; ValidateBalances compares the debit total
    /// against it.
    /// </summary>
    private teldeVex.VALRARIXTextBox tbxAppBy;
    /// <summary>
    /// Mirrors the difference computed by UpdateTotals whichever type is selected.
    /// </summary>
    private teldeVex.VALRARIXTextBox tbxNotAppBy;
    private Elegant.Ui.Label lblAppBy;
    /// <summary>
    /// Row 0 is the fixed header row, row 1 is the locked default-account line and rows 2 onward
    /// are user lines; several handlers depend on this layout.
    /// </summary>
    private RSFlexGrid gridDetail;
    private Elegant.Ui.Button btnReset;
    private teldeVex.VALRARIXTextBox tbxDescription;
    private VALRARIXListView lstAPP;
    /// <summary>
    /// Holds the ID of the default cash account, set by LoadAccountInfo and read by
    /// ValidateBalances and AfterEdit.
    /// </summary>
    private teldeVex.VALRARIXLabel lblEmpID;
    //
    //
    //
    private System.ComponentModel.IContainer components;
    #endregion Declaration

    //
    // Constructor
    //
    public PaymentVoucherForm()
    {
        // Must come first, since every later statement uses controls that this call creates.
        InitializeComponent();

        this.screenid = 78;

        // Header record; AfterNew and AfterValidata write its docid, while AfterSave and AfterEdit
        // read its ID.
        this.curtab = new CVHeader();
        
        this.DeleteTables = StringTable.elf(1331052550);
    }
    #endregion Declaration and Constructor

    #region Event Handler
    //
    // Form Load Event Handler
    //
    private void OnFormLoad(object sender, EventArgs ex)
    {
        // Titles come in name,width pairs, twelve of them, one for each of the twelve fields in
        // Columns below.
        this.lstAPP.Titles = "Doc ID,60,Doc No,80,Date,80,Doc Type,90,Description,150,Emp Name,120,Status,80,Reject Reason,120,Employee,60,App By,80,Reject By,80,ID,0";
        // status is tmpFingerPrint's APPROVED or REJECTED by rejreason; the doc id follows, hidden, last,
        // where GetSelItemId reads it.
        this.lstAPP.Columns = "docid,docno,docdate,doctype,description,empname,status,rejreason,empid,appby,rejby,docid";
        // Lists rows of the joined tables, filtered to the current company and year by
        // concatenating the two integer IDs into the condition.
        this.lstAPP.Init("tmpFingerPrint a left join employee b using(empid)", "a.compid = " + UserProfile.compid.ToString() + " and a.yearid = " + UserProfile.yearid.ToString(), "EmpID");
        
        this.focusctrl = txtDocNo;
        // The columns have to exist before cell (1,1) is focused below.
        InitGrid();
        New();
        this.tabControl1.SelectFirstTab();
        this.gridDetail.Cell(1,1).SetFocus();
    }

    //
    // Init gridDetail
    //
    private void InitGrid()
    {
        // Cells are mostly addressed by the first argument, the caption; the second is the bound
        // CVDetail field. For example, the "Date" column holds dbamt as a decimal and
        // "Description" holds cramt, and these two are the debit and credit amounts used by
        // UpdateTotals and ValidateBalances.
        this.gridDetail.AddColumn("Doc Type", "acccode", RSGColType.STRING, 95, 15, false);
        this.gridDetail.AddColumn("Doc No", "accname", RSGColType.TEXT, 180, 50, true, true);
        this.gridDetail.AddColumn("Date", "dbamt", RSGColType.DECIMAL, 85, 15, false);
        this.gridDetail.AddColumn("Description", "cramt", RSGColType.DECIMAL, 85, 15, false);
        this.gridDetail.AddColumn("Amount", "reftype", RSGColType.COMBOBOX, 110, 15, false);
        this.gridDetail.AddColumn("Employee", "refno", RSGColType.STRING, 90, 15, false);
        this.gridDetail.AddColumn("Name", "EmpName", RSGColType.DATE, 85, 15, false);
        this.gridDetail.AddColumn("Status", "Status", RSGColType.STRING, 175, 200, false);
        // These five columns carry numeric IDs: the account ID, the account type, the linked
        // document ID, the key filled on save, and a further ID.
        this.gridDetail.AddColumn("id", "accid", 0, 15, false, CellTypeEnum.RowNumCell, MaskEnum.Numeric, 2, AlignmentEnum.LeftCenter, string.Empty, false);
        this.gridDetail.AddColumn("DocID", "acctype", 0, 15, false, CellTypeEnum.RowNumCell, MaskEnum.Numeric, 2, AlignmentEnum.LeftCenter, string.Empty, false);
        this.gridDetail.AddColumn("ApType", "refid", 0, 15, false, CellTypeEnum.RowNumCell, MaskEnum.Numeric, 2, AlignmentEnum.LeftCenter, string.Empty, false);
        this.gridDetail.AddColumn("EmpID", "entryid", 0, 15, false, CellTypeEnum.RowNumCell, MaskEnum.Numeric, 2, AlignmentEnum.LeftCenter, string.Empty, false);
        this.gridDetail.AddColumn("ReportTo", "ReportTo", 0, 15, false, CellTypeEnum.RowNumCell, MaskEnum.Numeric, 2, AlignmentEnum.LeftCenter, string.Empty, false);
        // "entryid", the field behind the EmpID column, is the key column; AfterSave fills it with
        // the header ID.
        this.gridDetail.InitGrid(new CVDetail(), "entryid");
        // The handler for the Employee column branches on these exact strings, and AfterDelete
        // tests two of them, so a renamed item must be renamed there too.
        this.gridDetail.ComboBox("Amount").Items.Add("Calendar");
        this.gridDetail.ComboBox("Amount").Items.Add("Expense Claim");
        this.gridDetail.ComboBox("Amount").Items.Add("Leave");
        this.gridDetail.ComboBox("Amount").Items.Add("Compensation Leave");
        this.gridDetail.ComboBox("Amount").Items.Add("Change Shift Roster");
    }

    //
    // Load the default cash account into the grid and show its balance
    //
    public void LoadAccountInfo()
    {
        // A zero cashac means no default account is set; the method warns and leaves row 1,
        // lblEmpID and the balance unchanged.
        if (QueryCache.CurrentAccountSettings.cashac == 0)
        {
            Msg.Warning(StringTable.elf(1331052713));
            return;
        }

        Account account = new Account();
        ((BaseTable)account).Open(StringTable.elf(1331049127) + QueryCache.CurrentAccountSettings.cashac);
        // Kept so later balance lookups and ValidateBalances can reopen the same account by ID.
        lblEmpID.Text = ((BaseTable)account).ID.ToString();

        // row stays 1 on either branch, so the account is always written into row 1.
        int row = 1;
        if (this.gridDetail.Cell(this.gridDetail.ActiveCell.Row, "Doc Type").Text != string.Empty)
            row = 1;

        this.gridDetail.Cell(row, "Doc No").Text = account.accname;
        this.gridDetail.Cell(row, "Doc Type").Text = account.acccode;
        this.gridDetail.Cell(row, "DocID").Text = account.acctype;
        this.gridDetail.Cell(row, "id").Text = ((BaseTable)account).ID.ToString();
        // Balance as of today for the account just stored in lblEmpID.
        tbxAppBy.Text = Account.GetBalance(lblEmpID.IntegerValue, DateTime.Today).ToString();
        // With one fixed row this leaves the header, the account row and one empty user line.
        this.gridDetail.Rows = 3;
    }

    //
    // On Grid ButtonClick
    //
    private void OnButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs ex)
    {
        // Row 0 is the fixed header row and carries no buttons to act on.
        if (gridDetail.ActiveCell.Row == 0)
            return;

        if (ex.Col == this.gridDetail.IndexOf("Doc Type"))
        {
            Point location = this.gridDetail.Cell(ex.Row, ex.Col).Bounds.Location;
            DataRow[] accounts = Account.ShowList(this.gridDetail, new Point?(location), string.Empty);
            // A null result means the picker was closed without a choice. On a choice, the row's
            // document and amount cells are cleared because they belonged to the previous account.
            if (accounts != null)
            {
                this.gridDetail.Cell(ex.Row, "Doc Type").Text = accounts[0]["Doc Type"].ToString();
                this.gridDetail.Cell(ex.Row, "Doc No").Text = accounts[0]["Doc No"].ToString();
                this.gridDetail.Cell(ex.Row, "id").Text = accounts[0]["id"].ToString();
                this.gridDetail.Cell(ex.Row, "DocID").Text = accounts[0]["DocID"].ToString();
                this.gridDetail.Cell(ex.Row, "Employee").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "EmpName").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "Date").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "Description").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "Status").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "ApType").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "Amount").Text = string.Empty;
                this.gridDetail.Cell(ex.Row, "EmpID").Text = string.Empty;
            }

            // Focus moves even when the picker was cancelled: to the debit column when index 0
            // ("All") is selected, otherwise to the credit column.
            if (this.cmbType.SelectedIndex == 0)
                this.gridDetail.Cell(ex.Row, "Date").SetFocus();
            else
                this.gridDetail.Cell(ex.Row, "Description").SetFocus();
        }

        if (ex.Col == this.gridDetail.IndexOf("Employee"))
        {
            // A document can be picked only after the row has an account ("Doc No") and a document
            // type ("Amount").
            if (this.gridDetail.Cell(ex.Row, "Doc No").Text == string.Empty)
            {
                Msg.Warning("Please enter Employee ID");
                return;
            }
            if (this.gridDetail.Cell(ex.Row, "Amount").Text == string.Empty)
            {
                Msg.Warning("Invalid Employee ID");
                return;
            }

            Point location = this.gridDetail.Cell(ex.Row, ex.Col).Bounds.Location;
            string docType = this.gridDetail.Cell(ex.Row, "Amount").Text;

            // Each branch opens the picker for one type and passes SetDocument the names of the
            // returned row's ID, number and date fields, in that order. A type matching none of
            // the five does nothing.
            if (docType == "Calendar")
            {
                SetDocument(ex.Row, ProgBillHeader.ShowList(this.gridDetail, new Point?(location), 0),
                    StringTable.elf(1331041464), StringTable.elf(1331043581), StringTable.elf(1331060409));
            }
            else if (docType == "Expense Claim")
            {
                SetDocument(ex.Row, TMInvoice.ShowList(this.gridDetail, new Point?(location), 0),
                    StringTable.elf(1331040589), StringTable.elf(1331044253), StringTable.elf(1331060430));
            }
            else if (docType == "Leave")
            {
                SetDocument(ex.Row, RetainInvHeader.ShowList(this.gridDetail, new Point?(location), 0),
                    StringTable.elf(1331043806), StringTable.elf(1331043832), StringTable.elf(1331060446));
            }
            else if (docType == "Compensation Leave")
            {
                SetDocument(ex.Row, PurchaseJournal.ShowList(this.gridDetail, new Point?(location)),
                    StringTable.elf(1331060457), StringTable.elf(1331061680), StringTable.elf(1331061713));
            }
            else if (docType == "Change Shift Roster")
            {
                SetDocument(ex.Row, SubContractInvoice.ShowList(this.gridDetail, new Point?(location)),
                    StringTable.elf(1331060478), StringTable.elf(1331061680), StringTable.elf(1331061713));
            }
        }
    }

    //
    // Put the selected document into the grid row unless it is already listed
    //
    private void SetDocument(int row, DataRow[] docs, string idField, string noField, string dateField)
    {
        // Null means the picker was cancelled, and the row is left as it was.
        if (docs == null)
            return;

        // Key is account ID, document ID and type joined by one separator, in the same order as
        // the column list in IsNewDocument. Example: account 12, document 345, "Leave" gives 12,
        // 345 and Leave joined by that separator.
        string key = this.gridDetail.Cell(row, "id").Text + StringTable.elf(1331063599) + docs[0][idField].ToString() + StringTable.elf(1331063599) + this.gridDetail.Cell(row, "Amount").Text;
        if (!IsNewDocument(key))
            return;

        this.gridDetail.Cell(row, "Employee").Text = docs[0][noField].ToString();
        this.gridDetail.Cell(row, "EmpName").Text = docs[0][dateField].ToString();
        // Stores the document ID in the ApType column, which IsNewDocument searches, so later
        // picks of the same document are caught.
        this.gridDetail.Cell(row, "ApType").Text = docs[0][idField].ToString();
    }

    //
    // Check the account / document / type combination is not yet in the grid
    //
    private bool IsNewDocument(string key)
    {
        // Column indexes are joined with the same separator and in the same order as the key built
        // in SetDocument, so each part of the key is matched against its own column.
        string columns = this.gridDetail.IndexOf("id").ToString() + StringTable.elf(1331063599) + this.gridDetail.IndexOf("ApType").ToString() + StringTable.elf(1331063599) + this.gridDetail.IndexOf("Amount").ToString();
        if (this.gridDetail.Exists(columns, key, 0))
        {
            Msg.Warning(StringTable.elf(1331058952));
            // A duplicate leaves the row untouched after the warning.
            return false;
        }
        return true;
    }

    //
    // Grid cell validation event handler
    //
    void OnCellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (gridDetail.ActiveCell.Row == 0)
            return;

        // Only the two amount columns affect the balance, so other edits skip the recalculation.
        if (e.Col == this.gridDetail.IndexOf("Date") || e.Col == this.gridDetail.IndexOf("Description"))
        {
            UpdateTotals();
        }
    }

    //
    // Balance the first row against the other rows
    //
    private void UpdateTotals()
    {
        // Sums only rows 2 onward, because row 1 is the balancing line this method rewrites.
        // Example with "All": row 2 debit 100 and row 3 credit 30 give diff 70, written to row 1's
        // credit, so both columns total 100.
        double credit = 0;
        double debit = 0;
        for (int i = 2; i < this.gridDetail.Rows; i++)
        {
            debit += this.gridDetail.Cell(i, "Date").DoubleValue;
            credit += this.gridDetail.Cell(i, "Description").DoubleValue;
        }

        double diff = Math.Abs(debit - credit);
        // With "Type Selected" the difference goes to row 1's debit side instead of its credit
        // side.
        if (this.cmbType.Text == "Type Selected")
        {
            this.gridDetail.Cell(1, "Date").Text = diff.ToString();
            this.gridDetail.Cell(1, "Description").Text = string.Empty;
            this.tbxNotAppBy.Text = diff.ToString();
            return;
        }

        this.gridDetail.Cell(1, "Date").Text = string.Empty;
        this.gridDetail.Cell(1, "Description").Text = diff.ToString();
        this.tbxNotAppBy.Text = diff.ToString();
    }

    //
    // Delete Row
    //
    void OnDelRow(object sender, EventArgs e)
    {
        // Row 0 means no line is active, and row 1 holds the default account, so neither is
        // deleted.
        if (gridDetail.ActiveCell.Row == 0)
        {
            Msg.Warning("Please select gird to delete");
            return;
        }
        if (gridDetail.ActiveCell.Row == 1)
        {
            Msg.Warning("Row 1 cannot be deleted");
            return;
        }
        this.gridDetail.DeleteRow(gridDetail.ActiveCell.Row, UserProfile.userid);
        // Rebalances row 1 after a line is removed.
        UpdateTotals();
    }

    //
    // Type changed: clear the amounts
    //
    private void OnTypeChanged(object sender, EventArgs e)
    {
        // Row 1's side depends on the type (see UpdateTotals), so both amount columns are cleared
        // on a change.
        this.gridDetail.Fill("Date", 0, 0);
        this.gridDetail.Fill("Description", 0, 0);
    }
    #endregion Event Handler

    #region Private Functions
    //
    // AfterNew Event: new document number and default account
    //
    public void AfterNew()
    {
        iApp = 0;
        // With automatic numbering, the number is generated and the field is made read-only;
        // otherwise the user types it and docid stays 0 until saved.
        if (Document.IsAuto("Approval"))
        {
            txtDocNo.Text = Document.NewID("Approval", ref iApp, StringTable.elf(1331057520), true);
            this.curtab.SetValue("docid", iApp);
            this.txtDocNo.ReadOnly = true;
        }
        else
        {
            this.txtDocNo.ReadOnly = false;
            this.curtab.SetValue("docid", 0);
        }

        gridDetail.New();
        this.cmbType.Enabled = true;
        // Index 0 is "All"; if the index changes, OnTypeChanged also clears the amounts.
        this.cmbType.SelectedIndex = 0;
        // Row 1 is filled by LoadAccountInfo and UpdateTotals, so its cells are locked against
        // typing.
        this.gridDetail.Cell(1, "Doc Type").Locked = true;
        this.gridDetail.Cell(1, "Employee").Locked = true;
        this.gridDetail.Cell(1, "EmpName").Locked = true;
        this.gridDetail.Cell(1, "Date").Locked = true;
        this.gridDetail.Cell(1, "Description").Locked = true;
        this.gridDetail.Cell(1, "Status").Locked = true;
        this.gridDetail.Cell(1, "Amount").Locked = true;
        // Runs after gridDetail.New so the cleared grid does not wipe the account row.
        LoadAccountInfo();

        this.gridDetail.Cell(1, 1).SetFocus();
    }

    //
    // AfterValidata
    //
    public bool AfterValidata()
    {
        if (!this.gridDetail.Validata(true))
            return false;

        // A user line with an amount but no account ID (0) is rejected; empty lines without
        // amounts pass.
        for (int i = 2; i < this.gridDetail.Rows; i++)
        {
            if (this.gridDetail.Cell(i, "id").IntegerValue == 0)
            {
                if (this.gridDetail.Cell(i, "Date").DoubleValue != 0 || this.gridDetail.Cell(i, "Description").DoubleValue != 0)
                {
                    Msg.Warning("Please enter Employee ID");
                    return false;
                }
            }
        }

        if (!ValidateBalances())
            return false;

        // When iMode is 0 the number is drawn again, replacing the one shown by AfterNew if it
        // differs, and docid is updated to match.
        if (iMode == 0)
        {
            iApp = 0;
            if (Document.IsAuto("Approval"))
            {
                string sNewID = Document.NewID("Approval", ref iApp, string.Empty, true);
                this.curtab.SetValue("docid", iApp);
                if (this.txtDocNo.Text != sNewID)
                    this.txtDocNo.Text = sNewID;
            }
        }
        return true;
    }

    //
    // Debit and credit must balance; without negative balance allowed the account must cover the payment
    //
    protected bool ValidateBalances()
    {
        // Totals are compared as decimal, which rounds each double to 15 significant digits. For
        // example, 0.1 + 0.2 (0.30000000000000004 as a double) equals 0.3 after the cast. A zero
        // total on either side is also rejected.
        double debit = this.gridDetail.GetTotal("Date");
        double credit = this.gridDetail.GetTotal("Description");
        if (debit == 0 || credit == 0 || (decimal)debit != (decimal)credit)
        {
            Msg.Warning(StringTable.elf(1331057257));
            return false;
        }

        Account account = new Account();
        ((BaseTable)account).Open(lblEmpID.IntegerValue);
        // Without allowneg, two extra rules apply: with "All", the debit total may not exceed the
        // shown balance, and no row, row 1 included, may carry both a debit and a credit.
        if (account.allowneg == 0)
        {
            if (debit > tbxAppBy.DoubleValue && this.cmbType.Text == "All")
            {
                Msg.Warning(StringTable.elf(1331060001));
                return false;
            }

            for (int i = 1; i < this.gridDetail.Rows; i++)
            {
                if (this.gridDetail.Cell(i, "Date").DoubleValue != 0 && this.gridDetail.Cell(i, "Description").DoubleValue != 0)
                {
                    Msg.Warning(StringTable.elf(1331060093));
                    return false;
                }
            }
        }
        return true;
    }

    //
    // AfterSave Event: Save the grid lines
    //
    public void AfterSave()
    {
        // EmpID (entryid) is the key column passed to InitGrid, so every line is stamped with the
        // header ID before the lines are written. This relies on the header already having its ID.
        this.gridDetail.Fill("EmpID", ((BaseTable)curtab).ID, 0);
        // Writes the lines under the current user's ID once they carry the header ID.
        this.gridDetail.Update(UserProfile.userid);
    }
    //
    // AfterEdit: Load the grid lines and the account balance
    //
    public void AfterEdit()
    {
        // Loads the lines stored under the header's ID, then locks row 1 as AfterNew does.
        this.gridDetail.Edit(((BaseTable)curtab).ID, string.Empty, string.Empty, true);

        this.gridDetail.Cell(1, "Doc Type").Locked = true;
        this.gridDetail.Cell(1, "Employee").Locked = true;
        this.gridDetail.Cell(1, "EmpName").Locked = true;
        this.gridDetail.Cell(1, "Date").Locked = true;
        this.gridDetail.Cell(1, "Description").Locked = true;
        this.gridDetail.Cell(1, "Status").Locked = true;
        this.gridDetail.Cell(1, "Amount").Locked = true;
        // lblEmpID is not reloaded here, so the balance is for the account set by the last
        // LoadAccountInfo call.
        tbxAppBy.Text = Account.GetBalance(lblEmpID.IntegerValue, DateTime.Today).ToString();
        
        this.gridDetail.Cell(1, 1).SetFocus();
    }

    //
    // OnPrint: 
    //
    public void Print()
    {
        // Reads the selected row's document ID from the hidden last list column; 0 or less means
        // nothing usable is selected.
        int itemid = this.lstAPP.GetSelItemId();
        if (itemid <= 0)
        {
            Msg.Warning("Invalid Document - Please Select Requisition to Print !");
            return;
        }

        // Fetches the selected record with its company and related rows, filtered by company and
        // document ID; an empty result only warns.
        DataTable dt = SQLQuery.GetTable("SELECT a.*,b.*,c.code as typecode,c.description as Typedesc, d.compname,description,fname as suppliername,addline1,addline2,addline3,addline4,addline5,addline6,addcountry,fcuyc,fcutc,fcutm,a.notes FROM rfq a inner join company d on a.compid = d.compid left join purchreq_det b on a.reqno = b.reqno left join purchacereq c on c.docid = b.reqno left join account_book e on a.suppid = e.accountid WHERE a.compid = " + UserProfile.compid + " AND a.docid =" + itemid);
        if (dt.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(dt, "Rfq.frx", "Request For Quotation,Purchase Request", new string[] {"Purchase Requisition No"}, new string[] {UserProfile.compname}, "Approval");
        }
        else
        {
            Msg.Warning("Unable to Print selected Record");
        }
    }

    //
    // BeforeDelete: 
    //        
    public bool BeforeDelete()
    {
        // The record to delete is the one selected on the list tab.
        int iDocId = this.lstAPP.GetSelItemId();

        SQLQuery pc = new SQLQuery("select * from application where approval_id = " + iDocId + StringTable.elf(1331060527), false);
        // When a linked record is found, its document type and ID are kept for AfterDelete. If
        // none is found, sTran and iDociD keep what an earlier call left.
        if (pc.Count > 0)
        {
            sTran = pc.GetString("Amount");
            this.iDociD = pc.GetInt32("ApType");

            // For "Type Selected", a further record is looked up from several of the linked
            // record's fields, and its header's status is changed and saved.
            if (pc.GetString(StringTable.elf(1331060559)) == "Type Selected")
            {
                SQLQuery app = new SQLQuery(StringTable.elf(1331060546) + pc.GetString("ApType") + StringTable.elf(1331043823) + pc.GetString("Employee") + StringTable.elf(1331060621) + pc.GetString("Amount") + StringTable.elf(1331060635) + pc.GetString(StringTable.elf(1331060647)), false);
                if (app.Count > 0)
                {
                    PayRecHeader header = new PayRecHeader();
                    ((BaseTable)header).Open(app.GetInt32(StringTable.elf(1331061413)));
                    header.status = StringTable.elf(1331060667);
                    ((BaseTable)header).Update(UserProfile.userid);
                }
            }
        }
        // Returns true on every path, so this method never blocks the delete.
        return true;
    }

    //
    // AfterDelete: Recalculate the due amount of the linked document
    //
    public void AfterDelete()
    {
        // The supplier is opened only to get the account ID that PurchaseJournal.GetDue needs.
        Supplier supplier = new Supplier();
        if (sTran == "Compensation Leave")
        {
            PurchaseJournal journal = new PurchaseJournal();
            ((BaseTable)journal).Open(iDociD);
            ((BaseTable)supplier).Open(journal.suppid);
            // The due amount is recomputed from the document ID, supplier account and type; status
            // is then set by whether due equals the net amount. The journal is saved with user ID
            // 0.
            dAmt = PurchaseJournal.GetDue(iDociD, supplier.accid, sTran);
            journal.dueamt = dAmt;
            if (journal.dueamt == journal.netamt)
                journal.status = StringTable.elf(1331064211);
            else
                journal.status = StringTable.elf(1331060691);
            ((BaseTable)journal).Update(0);
            return;
        }

        if (sTran == "Change Shift Roster")
        {
            SubContractInvoice invoice = new SubContractInvoice();
            ((BaseTable)invoice).Open(iDociD);
            ((BaseTable)supplier).Open(invoice.suppid);
            // Same recalculation for this type, also through PurchaseJournal.GetDue, with the
            // result written to dueamt and paystatus.
            dAmt = PurchaseJournal.GetDue(iDociD, supplier.accid, sTran);
            invoice.dueamt = dAmt;
            if (invoice.dueamt == invoice.netamt)
                invoice.paystatus = StringTable.elf(1331064211);
            else
                invoice.paystatus = StringTable.elf(1331060691);
            ((BaseTable)invoice).Update(0);
        }
    }
    #endregion Private Function

    #region Private Fields
    //
    // OnEnter
    //
    private void OnEnter(object sender, KeyEventArgs e)
    {
        // Tab in the grid jumps back to the document number, and suppressing the key stops the
        // grid from also handling it.
        if (e.KeyCode == Keys.Tab)
        {
            txtDocNo.Focus();
            e.SuppressKeyPress = true;
        }
    }
    #endregion Private Fields

    #region Windows Fields
    //
    // Clean Up any Resources being Used
    //
    protected override void Dispose( bool disposing )
    {
        // Releases the designer component container only on explicit disposal, before the base
        // form releases its own resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion Windows Fields

    #region Windows Form Designer Generated Code
    //
    // Method: Initialize Component
    //
    private void InitializeComponent()
    {
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.tpDetail = new Elegant.Ui.TabPage();
        this.lblEmpID = new teldeVex.VALRARIXLabel();
        this.btnReset = new Elegant.Ui.Button();
        this.tbxNotAppBy = new teldeVex.VALRARIXTextBox();
        this.tbxAppBy = new teldeVex.VALRARIXTextBox();
        this.lblAppBy = new Elegant.Ui.Label();
        this.gridDetail = new RSFlexGrid();
        this.cmbType = new teldeVex.VALRARIXComboBox();
        this.dtTranDate = new teldeVex.VALRARIXDateTimePicker();
        this.lblTranDate = new Elegant.Ui.Label();
        this.lblType = new Elegant.Ui.Label();
        this.lblDocNo = new Elegant.Ui.Label();
        this.txtDocNo = new teldeVex.VALRARIXTextBox();
        this.tpTax = new Elegant.Ui.TabPage();
        this.tpList = new Elegant.Ui.TabPage();
        this.tbxDescription = new teldeVex.VALRARIXTextBox();
        this.lstAPP = new VALRARIXListView();
        this.tpDetail.SuspendLayout();
        this.tpList.SuspendLayout();
        this.tpTax.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(963, 33);
        // 
        // tabControl1
        // 
        this.tabControl1.Location = new System.Drawing.Point(8, 42);
        this.tabControl1.Name = "tabGen";
        this.tabControl1.SelectedTabPage = this.tpDetail;
        this.tabControl1.Size = new System.Drawing.Size(951, 493);
        this.tabControl1.TabIndex = 16;
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tpList,
        this.tpDetail,
        this.tpTax});
        this.tabControl1.Text = "tabControl1";
        // 
        // tpDetail
        // 
        this.tpDetail.ActiveControl = null;
        this.tpDetail.Controls.Add(this.lblEmpID);
        this.tpDetail.Controls.Add(this.btnReset);
        this.tpDetail.Controls.Add(this.tbxNotAppBy);
        this.tpDetail.Controls.Add(this.tbxAppBy);
        this.tpDetail.Controls.Add(this.lblAppBy);
        this.tpDetail.Controls.Add(this.gridDetail);
        this.tpDetail.Controls.Add(this.cmbType);
        this.tpDetail.Controls.Add(this.dtTranDate);
        this.tpDetail.Controls.Add(this.lblType);
        this.tpDetail.Controls.Add(this.lblTranDate);
        this.tpDetail.Controls.Add(this.lblDocNo);
        this.tpDetail.Controls.Add(this.txtDocNo);
        this.tpDetail.KeyTip = null;
        this.tpDetail.Name = "Detail";
        this.tpDetail.Size = new System.Drawing.Size(949, 471);
        this.tpDetail.TabIndex = 1;
        this.tpDetail.Text = "Detail";
        // 
        // lblEmpID
        // 
        this.lblEmpID.AutoSize = true;
        this.lblEmpID.BackColor = System.Drawing.Color.Silver;
        this.lblEmpID.Location = new System.Drawing.Point(480, 45);
        this.lblEmpID.Name = "lblEmpID";
        this.lblEmpID.Size = new System.Drawing.Size(31, 14);
        this.lblEmpID.TabIndex = 38;
        this.lblEmpID.Text = "label3";
        this.lblEmpID.Visible = false;
        // 
        // btnReset
        // 
        this.btnReset.Id = "BtnSetting";
        this.btnReset.Location = new System.Drawing.Point(8, 436);
        this.btnReset.Name = "btnReset";
        this.btnReset.Size = new System.Drawing.Size(75, 27);
        this.btnReset.TabIndex = 5;
        this.btnReset.Text = "Reset";
        this.btnReset.Click += new System.EventHandler(this.OnDelRow);
        // 
        // tbxNotAppBy
        // 
        this.tbxNotAppBy.BackColor = System.Drawing.Color.White;
        this.tbxNotAppBy.DataType = teldeVex.FieldDataType.STRING;
        this.tbxNotAppBy.FormatString = "";
        this.tbxNotAppBy.Label = null;
        this.tbxNotAppBy.Location = new System.Drawing.Point(469, 16);
        this.tbxNotAppBy.Mandatory = false;
        this.tbxNotAppBy.Name = "tbxNotAppBy";
        this.tbxNotAppBy.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbxNotAppBy.Size = new System.Drawing.Size(121, 20);
        this.tbxNotAppBy.TabIndex = 36;
        this.tbxNotAppBy.Visible = false;
        // 
        // tbxAppBy
        // 
        this.tbxAppBy.BackColor = System.Drawing.Color.White;
        this.tbxAppBy.DataType = teldeVex.FieldDataType.INTEGER;
        this.tbxAppBy.FormatString = "";
        this.tbxAppBy.Label = null;
        this.tbxAppBy.Location = new System.Drawing.Point(304, 34);
        this.tbxAppBy.Mandatory = false;
        this.tbxAppBy.Name = "tbxAppBy";
        this.tbxAppBy.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbxAppBy.Size = new System.Drawing.Size(121, 20);
        this.tbxAppBy.TabIndex = 3;
        // 
        // lblAppBy
        // 
        this.lblAppBy.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAppBy.Location = new System.Drawing.Point(226, 37);
        this.lblAppBy.Name = "lblAppBy";
        this.lblAppBy.Size = new System.Drawing.Size(73, 14);
        this.lblAppBy.TabIndex = 35;
        this.lblAppBy.Text = "Employee";
        this.lblAppBy.UseVisualThemeForForeground = false;
        // 
        // gridDetail
        // 
        this.gridDetail.AutoAddCheckCols = StringTable.elf(1331059135);
        this.gridDetail.AutoAddRow = true;
        this.gridDetail.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.gridDetail.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.gridDetail.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.gridDetail.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.gridDetail.Cols = 3;
        this.gridDetail.EditDataSource = "";
        this.gridDetail.FixedCols = 1;
        this.gridDetail.FixedRows = 1;
        this.gridDetail.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gridDetail.ForeignKey = "";
        this.gridDetail.KeyIndex = 0;
        this.gridDetail.Location = new System.Drawing.Point(8, 73);
        this.gridDetail.MultiSelect = false;
        this.gridDetail.Name = "gridDetail";
        this.gridDetail.Rows = 3;
        this.gridDetail.Size = new System.Drawing.Size(934, 355);
        this.gridDetail.TabIndex = 4;
        this.gridDetail.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.OnCellChange);
        this.gridDetail.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnEnter);
        this.gridDetail.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.OnButtonClick);
        // 
        // cmbType
        // 
        this.cmbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbType.BackColor = System.Drawing.Color.White;
        this.cmbType.DataType = teldeVex.FieldDataType.STRING;
        this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbType.FormattingEnabled = true;
        this.cmbType.Items.AddRange(new object[] {
        "All",
        "Type Selected"});
        this.cmbType.Label = null;
        this.cmbType.Location = new System.Drawing.Point(304, 7);
        this.cmbType.Mandatory = true;
        this.cmbType.Name = "cmbType";
        this.cmbType.ReadOnly = false;
        this.cmbType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbType.Size = new System.Drawing.Size(121, 22);
        this.cmbType.TabIndex = 2;
        this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
        // 
        // dtTranDate
        // 
        this.dtTranDate.BackColor = System.Drawing.Color.White;
        this.dtTranDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtTranDate.Label = null;
        this.dtTranDate.Location = new System.Drawing.Point(84, 34);
        this.dtTranDate.Mandatory = false;
        this.dtTranDate.Name = "dtTranDate";
        this.dtTranDate.ReadOnly = false;
        this.dtTranDate.Size = new System.Drawing.Size(80, 20);
        this.dtTranDate.TabIndex = 1;
        // 
        // lblTranDate
        // 
        this.lblTranDate.Location = new System.Drawing.Point(10, 37);
        this.lblTranDate.Name = "lblTranDate";
        this.lblTranDate.Size = new System.Drawing.Size(71, 14);
        this.lblTranDate.TabIndex = 33;
        this.lblTranDate.Text = "Document Date";
        this.lblTranDate.UseVisualThemeForForeground = false;
        // 
        // lblType
        // 
        this.lblType.Location = new System.Drawing.Point(226, 10);
        this.lblType.Name = "lblType";
        this.lblType.Size = new System.Drawing.Size(61, 14);
        this.lblType.TabIndex = 31;
        this.lblType.Text = "Type";
        this.lblType.UseVisualThemeForForeground = false;
        // 
        // lblDocNo
        // 
        this.lblDocNo.Location = new System.Drawing.Point(10, 10);
        this.lblDocNo.Name = "lblDocNo";
        this.lblDocNo.Size = new System.Drawing.Size(71, 14);
        this.lblDocNo.TabIndex = 32;
        this.lblDocNo.Text = "Document No";
        this.lblDocNo.UseVisualThemeForForeground = false;
        // 
        // txtDocNo
        // 
        this.txtDocNo.BackColor = System.Drawing.Color.White;
        this.txtDocNo.DataType = teldeVex.FieldDataType.STRING;
        this.txtDocNo.FormatString = "";
        this.txtDocNo.Label = "Document No";
        this.txtDocNo.Location = new System.Drawing.Point(84, 7);
        this.txtDocNo.Mandatory = true;
        this.txtDocNo.MaxLength = 10;
        this.txtDocNo.Name = "fldjrno";
        this.txtDocNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDocNo.Size = new System.Drawing.Size(121, 20);
        this.txtDocNo.TabIndex = 0;
        // 
        // tpTax
        // 
        this.tpTax.ActiveControl = null;
        this.tpTax.Controls.Add(this.tbxDescription);
        this.tpTax.KeyTip = null;
        this.tpTax.Name = "tpTax";
        this.tpTax.Size = new System.Drawing.Size(949, 471);
        this.tpTax.TabIndex = 2;
        this.tpTax.Text = "Status";
        // 
        // tpList
        // 
        this.tpList.ActiveControl = null;
        this.tpList.Controls.Add(this.lstAPP);
        this.tpList.KeyTip = null;
        this.tpList.Name = "List";
        this.tpList.Size = new System.Drawing.Size(949, 471);
        this.tpList.TabIndex = 0;
        this.tpList.Text = "List";
        // 
        // tbxDescription
        // 
        this.tbxDescription.BackColor = System.Drawing.Color.White;
        this.tbxDescription.DataType = teldeVex.FieldDataType.STRING;
        this.tbxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbxDescription.FormatString = "";
        this.tbxDescription.Label = null;
        this.tbxDescription.Location = new System.Drawing.Point(0, 0);
        this.tbxDescription.Mandatory = false;
        this.tbxDescription.MaxLength = 500;
        this.tbxDescription.Multiline = true;
        this.tbxDescription.Name = "tbxDescription";
        this.tbxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbxDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbxDescription.Size = new System.Drawing.Size(949, 471);
        this.tbxDescription.TabIndex = 7;
        // 
        // lstAPP
        // 
        this.lstAPP.BackColor = System.Drawing.Color.Transparent;
        this.lstAPP.ColTypes = null;
        this.lstAPP.Columns = null;
        this.lstAPP.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstAPP.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lstAPP.Location = new System.Drawing.Point(0, 0);
        this.lstAPP.LocTitles = null;
        this.lstAPP.Name = "lvBrowse";
        this.lstAPP.ShowContextMenu = false;
        this.lstAPP.Size = new System.Drawing.Size(949, 471);
        this.lstAPP.TabIndex = 1;
        this.lstAPP.Titles = null;
        // 
        // PaymentVoucherForm
        // 
        this.ClientSize = new System.Drawing.Size(963, 565);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PaymentVoucherForm";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Approval";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tpDetail.ResumeLayout(false);
        this.tpDetail.PerformLayout();
        this.tpList.ResumeLayout(false);
        this.tpTax.ResumeLayout(false);
        this.tpTax.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion Windows Form Designer Generated Code
}
