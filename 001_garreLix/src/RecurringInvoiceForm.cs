/*
 * Maintains recurring invoice records in a tabbed Windows Forms screen: a listing of
 * dt_RecurrInvHeader rows for the user's company and year, an info page with amounts, schedule and
 * accounts, and a remark page. Text and value events keep derived fields current: the due amount
 * is amount plus tax, the next recurrence date comes from the start date, period and day count,
 * and in add mode an account code is built from the three account boxes. Action menu entries,
 * added according to the user's rights, post a two-line journal against the selected record or
 * e-mail its history. After a save, one account row per amount is written or removed for the
 * current record so debits and credits stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Data.OleDb;
using teldeVex;
using garreLix;
using Elegant.Ui;

public sealed class RecurringInvoiceForm : BaseForm
{
    /// <summary>
    /// Filled by reference from Document.NewID and then stored as the record's recurrednum, so it
    /// only holds a meaningful value while a document number is being drawn.
    /// </summary>
    private int newDocId;
    private IContainer components;
    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabListing;
    private Elegant.Ui.TabPage tabInfo;
    private Elegant.Ui.TabPage tabRemark;
    private VALRARIXListView listView;
    private VALRARIXTextBox remarkBox;
    private Elegant.Ui.Label taxLabel;
    private Elegant.Ui.Label subTotalLabel;
    private Elegant.Ui.Label contactNoLabel;
    private Elegant.Ui.Label faxNoLabel;
    public VALRARIXTextBox TaxAmountBox;
    public VALRARIXTextBox AmountBox;
    /// <summary>
    /// Read-only; in add mode it receives the code that _mth_computeitemno builds from the three
    /// account boxes.
    /// </summary>
    private VALRARIXTextBox accountCodeBox;
    private VALRARIXDateTimePicker invoiceDatePicker;
    private Elegant.Ui.Label supplierLabel;
    public VALRARIXCustComboBox SupplierBox;
    private Elegant.Ui.Label supplierTypeLabel;
    private Elegant.Ui.Label salespersonLabel;
    public DropDownComboBox AccountCombo;
    public VALRARIXTextBox AccountNameBox;
    private VALRARIXTextBox recurrCountBox;
    private Elegant.Ui.Label recurrCountLabel;
    private Elegant.Ui.Label invoiceTypeLabel;
    private VALRARIXDateTimePicker invoiceTypeDatePicker;
    private Elegant.Ui.Label invoiceAmountLabel;
    public VALRARIXTextBox DueAmountBox;
    private Elegant.Ui.Label notesLabel;
    public VALRARIXTextBox NotesBox;
    private Elegant.Ui.GroupBox recurrGroup;
    private Elegant.Ui.Label periodLabel;
    private VALRARIXComboBox periodCombo;
    private Elegant.Ui.Label nextDateLabel;
    private VALRARIXDateTimePicker nextDatePicker;
    private Elegant.Ui.Label startLabel;
    private VALRARIXDateTimePicker startDatePicker;
    private Elegant.Ui.CheckBox sundayChk;
    private VALRARIXLabel amtAutoLabel;
    /// <summary>
    /// Hidden label holding the toaccid of the customer picked in SupplierBox; _mth_PreOrderMainAC
    /// opens the Supplier from this value.
    /// </summary>
    private VALRARIXLabel supplierIdLabel;
    private VALRARIXTextBox recurrDaysBox;
    private Elegant.Ui.Label recurrDaysLabel;
    private Elegant.Ui.Label invoiceNoLabel;
    private Elegant.Ui.Label docNoLabel;
    private VALRARIXTextBox docNoBox;
    private VALRARIXDateTimePicker docDatePicker;
    private VALRARIXLabel runCountLabel;
    private VALRARIXLabel statusAutoLabel;
    /// <summary>
    /// Hidden label showing the next recurrnum, which AfterNew computes as the table maximum plus
    /// one.
    /// </summary>
    private VALRARIXLabel seqLabel;
    private Elegant.Ui.Label contactPersonLabel;
    private VALRARIXTextBox statusBox;
    private VALRARIXLabel accIdAutoLabel;
    private Elegant.Ui.GroupBox accountsGroup;
    private Elegant.Ui.Label taxAccountLabel;
    private Elegant.Ui.Label salesAccountLabel;
    private Elegant.Ui.Label debtorsAccountLabel;
    private VALRARIXTextBox taxAccountBox;
    private VALRARIXTextBox salesAccountBox;
    private VALRARIXTextBox debtorsAccountBox;
    /// <summary>
    /// screenid is the key passed to the UserPermission lookups in SetRightPermission; DeleteTables
    /// lists the header and detail tables separated by a pipe.
    /// </summary>
    public RecurringInvoiceForm()
    {
        InitializeComponent();
        screenid = 97;
        curtab = new RecurrInv();
        EditDataSource = "dt_RecurrInvHeader";
        DeleteTables = "dt_RecurrInvHeader|dt_RecurrInvDetail";
    }
    void RecurringInvoiceForm_Load(object sender, EventArgs e)
    {
        // Titles (a title and a width each) and Columns are comma lists matched by position; the id
        // follows, hidden, last, where GetSelItemId reads it.
        listView.Titles = "Doc No,80,Doc Date,90,Customer Name,150,Amount,90,Status,70,Last RunDate,90,ID,0";
        listView.Columns = "recurrednum,recurrstart,custname,recurramt,status,lastruncal,recurinvid";
        // The filter is plain concatenation, so compid 3 and yearid 2 give "compid=3 and
        // yearid=2".
        listView.Init("dt_RecurrInvHeader", "compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid.ToString(), "recurrednum");
        New();
        SetRightPermission();
        focusctrl = docNoBox;
        tabMain.SelectFirstTab();
        // Overrides the true value set in InitializeComponent, so this screen shows no print
        // button after loading.
        ShowPrintBtn = false;
    }
    /// <summary>
    /// Admins (IsAdmin == 1) get both rights; other users need a group for this screen, and a group
    /// id of 0 denies both. A group permission counts as granted only when it equals 1.
    /// </summary>
    void SetRightPermission()
    {
        bool userAdd = false;
        bool userEdit = false;
        if (UserProfile.IsAdmin == 1)
        {
            userAdd = true;
            userEdit = true;
        }
        else
        {
            int user_groupid = 0;
            int allowAdd = 0;
            int allowEdit = 0;
            user_groupid = UserPermission.GetUserGroupid(screenid);
            if (user_groupid == 0)
            {
                userAdd = false;
                userEdit = false;
            }
            else
            {
                allowAdd = UserPermission.GetUserGroupPermission(screenid, "ALLOWADD", user_groupid);
                if (allowAdd == 1)
                    userAdd = true;
                else
                    userAdd = false;

                allowEdit = UserPermission.GetUserGroupPermission(screenid, "ALLOWEDIT", user_groupid);
                if (allowEdit == 1)
                    userEdit = true;
                else
                    userEdit = false;
            }
        }
        // The add right gives the Generate Invoice entry and the edit right gives Show History;
        // the action button is turned on when either right is held.
        if (userAdd == true)
        {
            this.ShowActionButton = true;
            Elegant.Ui.Button btnAdd = AddActionMenu("Generate Invoice");
            btnAdd.Click += new EventHandler(btnInvGen_Click);
        }
        if (userEdit == true)
        {
            if (userAdd != true) this.ShowActionButton = true;
            Elegant.Ui.Button btnEdit = AddActionMenu("Show History");
            btnEdit.Click += new EventHandler(btnHistory_Click);
        }
    }
    /// <summary>
    /// ShowList returns null when nothing is picked, and then the box is left unchanged; otherwise
    /// only the first returned row is used.
    /// </summary>
    void SupplierBox_CustomDropDown(object sender)
    {
        DataRow[] drrow;
        drrow = Supplier.ShowList(SupplierBox, null, String.Empty, 0);
        if (drrow != null)
        {
            SupplierBox.Text = drrow[0]["custno"].ToString();
            supplierIdLabel.Text = drrow[0]["toaccid"].ToString();
        }
    }
    /// <summary>
    /// Wired to periodCombo's SelectedValueChanged, so changing the period recomputes the next
    /// recurrence date.
    /// </summary>
    private void recurrdtJr1_ValueChanged(object sender, EventArgs e)
    {
        _mth_recurrnedDt();
    }
    /// <summary>
    /// The start date picker is disabled and follows the invoice date; it must be copied before the
    /// recompute, or the next date would be worked out from the old start.
    /// </summary>
    private void recurrd2Jr1_ValueChanged(object sender, EventArgs e)
    {
        startDatePicker.Value = invoiceDatePicker.Value;
        _mth_recurrnedDt();
    }
    /// <summary>
    /// Setting the day count to "0" raises recurrDaysBox_TextChanged, so with Daily the next date
    /// becomes the start date itself; unchecking leaves the count as it is.
    /// </summary>
    private void sundayChk_CheckedChanged(object sender, EventArgs e)
    {
        if (sundayChk.Checked == true)
            recurrDaysBox.Text = "0";
    }
    /// <summary>
    /// With automatic numbering the number is drawn now and the box is locked; with manual
    /// numbering recurrednum is stored as 0 and the user types the number.
    /// </summary>
    public void AfterNew()
    {
        if (Document.IsAuto("Recurrence Invoice") == true)
        {
            docNoBox.Text = Document.NewID("Recurrence Invoice", ref newDocId, String.Empty, true);
            curtab.SetValue("recurrednum", newDocId);
            docNoBox.ReadOnly = true;
        }
        else
        {
            docNoBox.ReadOnly = false;
            curtab.SetValue("recurrednum", 0);
        }
        statusBox.Text = "ACTIVE";

        // Index 0 is "Daily". Setting it raises the period handler, which computes a next date
        // from the day box, but the next line then overwrites it with start plus one day.
        periodCombo.SelectedIndex = 0;
        nextDatePicker.Value = startDatePicker.Value.AddDays(1);
        statusAutoLabel.Text = "ACTIVE";
        runCountLabel.Text = "0";

        periodCombo.Enabled = true;
        recurrDaysBox.Enabled = true;
        debtorsAccountBox.Enabled = true;
        salesAccountBox.Enabled = true;
        taxAccountBox.Enabled = true;

        // The next sequence is the table maximum plus one, so a maximum of 41 shows 42; when the
        // query yields no row the label falls back to 1.
        SQLQuery qry = new SQLQuery() ;
        qry.Execute("Select max(recurrnum) as recurrnum From dt_RecurrInvHeader ");
        int seq = 0;
        if (qry.Count > 0)
        {
            seq = qry.GetInt32("recurrnum") + 1;
            seqLabel.Text = seq.ToString();
        }
        else
            seqLabel.Text = "1";

    }
    /// <summary>
    /// The status comes from the selected list row, not from the form. INACTIVE locks the schedule
    /// and account fields and ACTIVE unlocks them; any other text leaves them as they were.
    /// </summary>
    public void AfterEdit()
    {
        string status;
        status = listView.GetRowValue("status").ToString();
        if (status == "INACTIVE")
        {
            periodCombo.Enabled = false;
            recurrDaysBox.Enabled = false;
            sundayChk.Enabled = false;
            debtorsAccountBox.Enabled = false;
            salesAccountBox.Enabled = false;
            taxAccountBox.Enabled = false;
        }
        else if (status == "ACTIVE" )
        {
            periodCombo.Enabled = true;
            recurrDaysBox.Enabled = true;
            sundayChk.Enabled = true;
            debtorsAccountBox.Enabled = true;
            salesAccountBox.Enabled = true;
            taxAccountBox.Enabled = true;
        }
    }
    /// <summary>
    /// All account-row bookkeeping happens in the parameterless _mth_PreOrderMainAC.
    /// </summary>
    public void AfterSave()
    {
        _mth_PreOrderMainAC();
    }
    /// <summary>
    /// In add mode a document number is drawn again at validation time and replaces the displayed
    /// one if they differ, so the saved number is the one drawn here rather than the one AfterNew
    /// showed.
    /// </summary>
    public bool AfterValidata()
    {
        string docNo;
        if (iMode == EditMode.emAdd)
        {
            docNo = String.Empty;
            newDocId = 0;
            if (Document.IsAuto("Recurrence Invoice") == true)
            {
                docNo = Document.NewID("Recurrence Invoice", ref newDocId, String.Empty, true);
                curtab.SetValue("recurrednum", newDocId);

                if (docNoBox.Text != docNo)
                    docNoBox.Text = docNo;
            }
        }
        // An empty day count is accepted only when the Sunday box is checked, since that path sets
        // the count to 0 itself.
        if (recurrDaysBox.Text == String.Empty && sundayChk.Checked == false )
        {
            Msg.Warning("Please enter the number of recurrence day(s).");
            return false;
        }
        return true;
    }
    /// <summary>
    /// Deletion is refused when any dt_SalesHeader row points at the selected record through
    /// recurrsalesid, or when its listed status is INACTIVE; both cases show the same warning.
    /// </summary>
    public bool BeforeDelete()
    {
        int recurrId;
        string status;
        recurrId = listView.GetSelItemId();
        status = listView.GetRowValue("status").ToString();
        SQLQuery qry = new SQLQuery();
        qry.Execute("Select * From dt_SalesHeader where recurrsalesid  = " + recurrId.ToString() + " ");
        if (qry.Count > 0)
        {
            Msg.Warning("Invoice has already been generated, you are not allow to delete.");
            return false;
        }
        if (status == "INACTIVE")
        {
            Msg.Warning("Invoice has already been generated, you are not allow to delete.");
            return false;
        }
        return true;  
    }
    void AmountBox_TextChanged(object sender, EventArgs e)
    {
        _mth_computedueamt();
    }
    void TaxAmountBox_TextChanged(object sender, EventArgs e)
    {
        _mth_computedueamt();
    }
    /// <summary>
    /// For example, amount 100 and tax 7.5 give "107.5". The sum uses plain ToString with no
    /// currency format, and this is the only code that fills the read-only due box.
    /// </summary>
    void _mth_computedueamt()
    {
        double dueamt = 0;
        dueamt = AmountBox.DoubleValue + TaxAmountBox.DoubleValue;
        DueAmountBox.Text = dueamt.ToString();
    }
    void recurrDaysBox_TextChanged(object sender, EventArgs e)
    {
        _mth_recurrnedDt();
    }
    /// <summary>
    /// The day box counts units of the chosen period: Daily adds n days, Weekly 7n days, Monthly n
    /// months, Quarterly 3n months and Yearly n years, always counted from the start date. For
    /// example, Quarterly with 2 from 15 Jan gives 15 Jul. AddMonths clamps to month end, so 31 Jan
    /// plus one month lands on the last day of February. Any other period text leaves the next date
    /// unchanged.
    /// </summary>
    void _mth_recurrnedDt()
    {
        int tmpday;
        tmpday = 0;
        if (recurrDaysBox.Text != String.Empty)
        {
            tmpday = recurrDaysBox.IntegerValue;
        }
        if (periodCombo.Text == "Daily")
        {
            nextDatePicker.Value = startDatePicker.Value.AddDays(tmpday);
        }
        else if (periodCombo.Text == "Weekly")
        {
            nextDatePicker.Value = startDatePicker.Value.AddDays(7 * tmpday);
        }
        else if (periodCombo.Text == "Quarterly")
        {
            nextDatePicker.Value = startDatePicker.Value.AddMonths(3 * tmpday);
        }
        else if (periodCombo.Text == "Monthly")
        {
            nextDatePicker.Value = startDatePicker.Value.AddMonths(tmpday);
        }
        else if (periodCombo.Text == "Yearly")
        {
            nextDatePicker.Value = startDatePicker.Value.AddYears(tmpday);
        }
    }
    /// <summary>
    /// GetSelItemId returns the hidden id column, and a value of 0 or less is treated as no
    /// selection.
    /// </summary>
    void btnInvGen_Click(object sender, EventArgs e)
    {
        int recurrId;
        recurrId = listView.GetSelItemId();
        if (recurrId <= 0)
        {
            Msg.Warning("Please select the invoice first.");
            return;
        }
        _mth_GenInvoice(recurrId);
    }
    /// <summary>
    /// The selected record and its customer are loaded, the outstanding amount from
    /// PurchaseJournal.GetDue is shown in the dialog, and on OK two detail lines for the dialog
    /// amount are posted under a new header: a credit line and a debit line to the customer's
    /// account. The due amount is then read again to set the record's status. The dialog is closed
    /// whether or not OK was pressed.
    /// </summary>
    void _mth_GenInvoice(int recurrsalesid)
    {
        RecurrInv recurr = new RecurrInv();
        recurr.Open("recurrednum=" + recurrsalesid);
        Supplier supp = new Supplier();
        supp.Open(recurr.suppid);

        string tableName = "Recurrence Invoice";
        double n;
        n = PurchaseJournal.GetDue(recurrsalesid, supp.accid, tableName);
        CheckEntryForm frmGenInv = new CheckEntryForm();
        frmGenInv.AvailableBox.Text = n.ToString(UserProfile.formatcur);
        if (frmGenInv.ShowDialog() == DialogResult.OK)
        {
            Account acc = new Account();
            // The text "Cash In" selects the CVHeader/CVDetail journal; any other account type
            // uses BVHeader/BVDetail.
            if (frmGenInv.AccountTypeBox.Text == "Cash In")
            {
                CVHeader cv = new CVHeader();
                CVDetail cvd = new CVDetail();
                int ddocuid= 0;
                cv.New(String.Empty);
                // The journal number is drawn from the "dt_CRHeader" series, and the numeric id
                // returned by reference is stored on the header as ddocuid.
                cv.jrno = Document.NewID("dt_CRHeader", ref ddocuid, String.Empty, true);
                cv.jrdate = DateTime.Today;
                cv.jramount = frmGenInv.AmountBox.DoubleValue;
                cv.jrtype = JournalType.jtNormal;
                cv.accid = frmGenInv.AccountIdLabel.IntegerValue;
                cv.compid = UserProfile.compid;
                cv.yearid = UserProfile.yearid;
                cv.ddocuid = ddocuid;
                // The header is saved before any detail line so that cv.ID exists for the detail
                // entryid.
                cv.Save(UserProfile.userid);

                // First line: credits the cash account taken from the current account settings.
                cvd.New(String.Empty);
                cvd.entryid = cv.ID;
                cvd.accid = QueryCache.CurrentAccountSettings.cashac;

                acc.Open(QueryCache.CurrentAccountSettings.cashac);
                cvd.accname = acc.accname;

                cvd.cramt = frmGenInv.AmountBox.DoubleValue;
                cvd.dbamt = 0;
                cvd.reftype = String.Empty;
                cvd.acctype = String.Empty;
                cvd.acccode = acc.acccode;
                cvd.Save(UserProfile.userid);

                // The same detail object is reset with New for the second line, which debits the
                // customer's account. refid, refno and refdate tie it back to the recurrence
                // record, and reftype "Recurrence Invoice" matches the tableName that is passed to
                // GetDue.
                cvd.New(String.Empty);
                cvd.entryid = cv.ID;
                cvd.refid = recurrsalesid;
                cvd.refno = recurr.invno;
                cvd.refdate = recurr.invdate;
                Supplier supr = new Supplier();
                supr.Open(recurr.suppid);
                cvd.accid = supr.accid;

                acc.Open(supr.accid);
                cvd.accname = acc.accname;

                cvd.dbamt = frmGenInv.AmountBox.DoubleValue;
                cvd.cramt = 0;
                cvd.reftype = "Recurrence Invoice";
                cvd.acctype = String.Empty;
                cvd.acccode = acc.acccode;
                cvd.Save(UserProfile.userid);
            }
            else
            {
                // The header takes its account, payee name, reference number and reference date
                // from the dialog's account, payee, check number and check date.
                BVHeader invh = new BVHeader();
                BVDetail invd = new BVDetail();
                int ddocuid= 0;
                invh.New(String.Empty);
                invh.jrno = Document.NewID("dt_InvoiceHeader", ref ddocuid, String.Empty, true);
                invh.accid = frmGenInv.AccountIdLabel.IntegerValue;
                invh.jrdate = DateTime.Today;
                invh.accname = frmGenInv.PayeeBox.Text;
                invh.refno = frmGenInv.CheckNoBox.Text;
                invh.refdate = frmGenInv.CheckDate.Value;
                invh.jramount = frmGenInv.AmountBox.DoubleValue;
                invh.jrtype = JournalType.jtNormal;
                invh.compid = UserProfile.compid;
                invh.yearid = UserProfile.yearid;
                invh.ddocuid = ddocuid;
                invh.Save(UserProfile.userid);

                // First line credits the account chosen in the dialog; the second, below, debits
                // the customer's account with the same amount.
                invd.New(String.Empty);
                invd.entryid = invh.ID;

                acc.Open(frmGenInv.AccountIdLabel.IntegerValue);
                invd.accid = frmGenInv.AccountIdLabel.IntegerValue;
                invd.accname = frmGenInv.PayeeBox.Text;
                invd.cramt = frmGenInv.AmountBox.DoubleValue;
                invd.dbamt = 0;
                invd.reftype = String.Empty;
                invd.acctype = String.Empty;
                invd.acccode = acc.acccode;
                invd.Save(UserProfile.userid);

                invd.New(String.Empty);
                invd.entryid = invh.ID;
                invd.refid = recurrsalesid;
                invd.refno = recurr.invno;
                invd.refdate = recurr.invdate;
                Supplier supr = new Supplier();
                supr.Open(recurr.suppid);
                invd.accid = supr.accid;

                acc.Open(supr.accid);
                invd.accname = acc.accname;

                invd.dbamt = frmGenInv.AmountBox.DoubleValue;
                invd.cramt = 0;
                invd.reftype = "Recurrence Invoice";
                invd.acctype = String.Empty;
                invd.acccode = acc.acccode;
                invd.Save(UserProfile.userid);
            }
            // A due of 0 marks the record INACTIVE and clears dueamt; a positive due keeps it
            // ACTIVE and stores the remainder. A negative result leaves the status as it was, but
            // the record is still updated.
            n = PurchaseJournal.GetDue(recurrsalesid, supp.accid, tableName);
            if (n == 0)
            {
                recurr.status = "INACTIVE";
                recurr.dueamt = 0;
            }
            else if (n > 0)
            {
                recurr.status = "ACTIVE";
                recurr.dueamt = n;
            }
            recurr.Update(UserProfile.userid);

            listView.UpdateList();
            listView.Refresh();
            Msg.Info("The invoice has been generated");
        }
        frmGenInv.Close();
    }
    /// <summary>
    /// Upserts one account row keyed by the current record's ID and the account id: _mflag records
    /// whether the row was new, so Save or Update is chosen. The account name and code are copied
    /// from Account on every call. An account id of 0 is skipped.
    /// </summary>
    void _mth_PreOrderMainAC(int accountId,double dbamt,double cramt)
    {
        RecurrAccount ord = new RecurrAccount();
        Account acc = new Account();
        bool _mflag = false;
        if (accountId == 0)
        {
            return;
        }
        if (ord.Exists("entryid=" + curtab.ID + " and accid=" + accountId) == false)
        {
            ord.New(String.Empty);
            _mflag = true;
        }
        else
            ord.Open("entryid=" + curtab.ID + " and accid=" + accountId);

        acc.Open(accountId);
        ord.entryid = curtab.ID;
        ord.accid = accountId;
        ord.accname = acc.accname;
        ord.acccode = acc.acccode;
        ord.dbamt = dbamt;
        ord.cramt = cramt;

        if (_mflag == true)
            ord.Save(UserProfile.userid);
        else
            ord.Update(UserProfile.userid);
    }
    /// <summary>
    /// Removes the account row once its amount is no longer positive. This is skipped in add mode
    /// and for account id 0.
    /// </summary>
    void _mth_PreOrderMainAC(int accountId)
    {
        if (iMode == EditMode.emAdd)
            return;
        if (accountId == 0)
            return;
        RecurrAccount ord = new RecurrAccount();
        ord.Delete("entryid=" + curtab.ID + " and accid=" + accountId);
    }
    /// <summary>
    /// Writes three rows: the recurrac account is debited with the amount, the recurrtaxac account
    /// with the tax, and the customer's account is credited with the due amount. For example, 100
    /// plus 7 of tax gives debits of 100 and 7 and a credit of 107. Any amount that is not positive
    /// deletes its row instead.
    /// </summary>
    void _mth_PreOrderMainAC()
    {
        Supplier supp = new Supplier();
        
        supp.Open(supplierIdLabel.IntegerValue);

        if (AmountBox.DoubleValue > 0)
            _mth_PreOrderMainAC(QueryCache.CurrentAccountSettings.recurrac, AmountBox.DoubleValue, 0);
        else
            _mth_PreOrderMainAC(QueryCache.CurrentAccountSettings.recurrac);
        if (TaxAmountBox.DoubleValue > 0)
            _mth_PreOrderMainAC(QueryCache.CurrentAccountSettings.recurrtaxac, TaxAmountBox.DoubleValue, 0);
        else
            _mth_PreOrderMainAC(QueryCache.CurrentAccountSettings.recurrtaxac);
        if (DueAmountBox.DoubleValue > 0)
            _mth_PreOrderMainAC(supp.accid, 0, DueAmountBox.DoubleValue);
        else
            _mth_PreOrderMainAC(supp.accid);
    }
    /// <summary>
    /// History is only sent for a selected record whose listed status is not ACTIVE.
    /// </summary>
    void btnHistory_Click(object sender, EventArgs e)
    {

        int recurrId;
        recurrId = listView.GetSelItemId();
        if (recurrId <= 0)
        {
            Msg.Warning("Please select the invoice first.");
            return;
        }
        string status = listView.GetRowValue("status").ToString();
        if (status == "ACTIVE")
        {
            Msg.Warning("The recurrence invoice has been completed, no recurrence history avaliable.");
            return;
        }
        BVHeader jrHeader = new BVHeader();
        BVDetail jrDetail = new BVDetail();
        int jrdid = 0;
        string jrnum = String.Empty;
        // The detail row whose refid is this record and whose reftype is 'dt_SalesHeader' gives
        // the entry id; that header's refno becomes the transaction number in the mail.
        jrDetail.Open("dt_CashBookDetail.refid=" + recurrId
            + " AND dt_CashBookDetail.reftype='dt_SalesHeader'");
        jrdid = jrDetail.entryid;
        jrHeader.Open(jrdid);  
        jrnum = jrHeader.refno;
        DataTable invTable = new DataTable();
        // Only the first POSTED sales invoice for this record, ordered by salesno, is used; with
        // none found the user is warned and nothing is sent.
        invTable = SQLQuery.GetTable("select top 1 * from dt_SalesHeader where recurrsalesid = " + recurrId
            + " and statuscode = 'POSTED' order by salesno", null);
        if (invTable.Rows.Count == 0)
        {
            Msg.Warning("No recurrence history avaliable.");
            return;
        }
        //Invoice Amount
        invTable.Columns.Add("inv_amt", Type.GetType("System.String"));
        //Debit Account
        invTable.Columns.Add("db_acc", Type.GetType("System.String"));
        // Both added string columns are filled on that single row, as a label and its transaction
        // number, before the table is turned into the mail body.
        invTable.Rows[0]["db_acc"] = "Transaction No.";
        invTable.Rows[0]["inv_amt"] = jrnum;

        string emailBody = EmailSender.PreProcessData(invTable);

        SQLQuery emailQry = new SQLQuery();
        // The recipient comes from dt_ModuleSetup, matched on companyno against the invoice's
        // toaccid.
        emailQry.Execute("select newemailaddress from dt_ModuleSetup where companyno = " + Convert.ToInt32(invTable.Rows[0]["toaccid"].ToString()));

        EmailTemplates template = new EmailTemplates();
        EmailSender sender2 = new EmailSender();

        // Nothing is sent if the template does not open or the setup query returns no row; an
        // empty address produces a warning instead.
        if (template.Open(StringTable.elf(1330914781)) == true)
        {
            int esid = template.esid;
            string emailuser = template.emailuser;
            string[] recipients = null;
            string subject = template.subject;
            string emailaddr = emailQry.GetString("newemailaddress");

            if (emailQry.Count > 0)
            {
                recipients = new string[] { emailaddr };                    
                if (emailaddr != String.Empty)
                {
                    sender2.SendEmail(esid, emailuser, recipients, subject, emailBody, null, 0, 0);
                }
                else
                    Msg.Warning("Customer's email setup not found. ");
            }
        }
    }
    /// <summary>
    /// taxAccountBox holds a width: the sales part is left-padded with zeros to that width and
    /// placed after the debtors text. For example, debtors "AR", sales "15" and width 5 give
    /// "AR00015". A sales text already at or over the width gets no zeros, and an empty width box
    /// gives a plain join.
    /// </summary>
    string _mth_computeitemno()
    {
        string itemno = String.Empty;
        int startdgt = taxAccountBox.IntegerValue;

        if (taxAccountBox.Text != String.Empty)
        {
            string zeros = String.Empty;
            itemno = debtorsAccountBox.Text;
            for (int i = 1; i <= (startdgt - salesAccountBox.Text.Length); i++)
            {
                zeros = zeros + "0";
            }
            itemno = itemno + zeros + salesAccountBox.Text;
        }
        else
        {
            itemno = debtorsAccountBox.Text + salesAccountBox.Text;
        }
        return itemno;
    }
    /// <summary>
    /// The composed code is only refreshed in add mode, so editing these boxes on an existing
    /// record leaves accountCodeBox as loaded.
    /// </summary>
    private void debtorsAccountBox_TextChanged(object sender, EventArgs e)
    {
        if (iMode == EditMode.emAdd)
            this.accountCodeBox.Text = _mth_computeitemno();
    }
    private void salesAccountBox_TextChanged(object sender, EventArgs e)
    {
        if (iMode == EditMode.emAdd)
            this.accountCodeBox.Text = _mth_computeitemno();
    }
    private void taxAccountBox_TextChanged(object sender, EventArgs e)
    {
        if (iMode == EditMode.emAdd)
            this.accountCodeBox.Text = _mth_computeitemno();
    }
    /// <summary>
    /// Disposes the designer container, which owns AccountCombo, before the base form disposes its
    /// own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout and event wiring: the period combo, day box and invoice date drive the
    /// next-date recompute, the amount and tax boxes drive the due amount, the three account boxes
    /// drive the account code, and Load runs RecurringInvoiceForm_Load. The start and next date
    /// pickers are disabled and the due box is read-only, so only code changes them.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabInfo = new Elegant.Ui.TabPage();
        this.accountsGroup = new Elegant.Ui.GroupBox();
        this.taxAccountBox = new teldeVex.VALRARIXTextBox();
        this.salesAccountBox = new teldeVex.VALRARIXTextBox();
        this.debtorsAccountBox = new teldeVex.VALRARIXTextBox();
        this.taxAccountLabel = new Elegant.Ui.Label();
        this.salesAccountLabel = new Elegant.Ui.Label();
        this.debtorsAccountLabel = new Elegant.Ui.Label();
        this.accIdAutoLabel = new teldeVex.VALRARIXLabel();
        this.seqLabel = new teldeVex.VALRARIXLabel();
        this.statusAutoLabel = new teldeVex.VALRARIXLabel();
        this.runCountLabel = new teldeVex.VALRARIXLabel();
        this.amtAutoLabel = new teldeVex.VALRARIXLabel();
        this.supplierIdLabel = new teldeVex.VALRARIXLabel();
        this.recurrGroup = new Elegant.Ui.GroupBox();
        this.recurrDaysBox = new teldeVex.VALRARIXTextBox();
        this.sundayChk = new Elegant.Ui.CheckBox();
        this.periodCombo = new teldeVex.VALRARIXComboBox();
        this.recurrDaysLabel = new Elegant.Ui.Label();
        this.periodLabel = new Elegant.Ui.Label();
        this.nextDateLabel = new Elegant.Ui.Label();
        this.nextDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.startLabel = new Elegant.Ui.Label();
        this.startDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.recurrCountBox = new teldeVex.VALRARIXTextBox();
        this.invoiceTypeLabel = new Elegant.Ui.Label();
        this.recurrCountLabel = new Elegant.Ui.Label();
        this.supplierTypeLabel = new Elegant.Ui.Label();
        this.salespersonLabel = new Elegant.Ui.Label();
        this.AccountCombo = new DropDownComboBox(this.components);
        this.AccountNameBox = new teldeVex.VALRARIXTextBox();
        this.supplierLabel = new Elegant.Ui.Label();
        this.SupplierBox = new teldeVex.VALRARIXCustComboBox();
        this.notesLabel = new Elegant.Ui.Label();
        this.invoiceAmountLabel = new Elegant.Ui.Label();
        this.taxLabel = new Elegant.Ui.Label();
        this.subTotalLabel = new Elegant.Ui.Label();
        this.invoiceNoLabel = new Elegant.Ui.Label();
        this.contactNoLabel = new Elegant.Ui.Label();
        this.NotesBox = new teldeVex.VALRARIXTextBox();
        this.DueAmountBox = new teldeVex.VALRARIXTextBox();
        this.docNoLabel = new Elegant.Ui.Label();
        this.contactPersonLabel = new Elegant.Ui.Label();
        this.faxNoLabel = new Elegant.Ui.Label();
        this.TaxAmountBox = new teldeVex.VALRARIXTextBox();
        this.docNoBox = new teldeVex.VALRARIXTextBox();
        this.statusBox = new teldeVex.VALRARIXTextBox();
        this.AmountBox = new teldeVex.VALRARIXTextBox();
        this.accountCodeBox = new teldeVex.VALRARIXTextBox();
        this.docDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.invoiceTypeDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.invoiceDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.tabListing = new Elegant.Ui.TabPage();
        this.listView = new garreLix.VALRARIXListView();
        this.tabRemark = new Elegant.Ui.TabPage();
        this.remarkBox = new teldeVex.VALRARIXTextBox();
        this.tabInfo.SuspendLayout();
        this.accountsGroup.SuspendLayout();
        this.recurrGroup.SuspendLayout();
        this.tabListing.SuspendLayout();
        this.tabRemark.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(911, 33);
        // 
        // tab1
        // 
        this.tabMain.Location = new System.Drawing.Point(8, 42);
        this.tabMain.Name = "tabGen";
        this.tabMain.SelectedTabPage = this.tabInfo;
        this.tabMain.Size = new System.Drawing.Size(894, 442);
        this.tabMain.TabIndex = 16;
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabListing,
        this.tabInfo,
        this.tabRemark});
        this.tabMain.Text = "INFO";
        // 
        // tabInfo
        // 
        this.tabInfo.ActiveControl = null;
        this.tabInfo.Controls.Add(this.accountsGroup);
        this.tabInfo.Controls.Add(this.accIdAutoLabel);
        this.tabInfo.Controls.Add(this.seqLabel);
        this.tabInfo.Controls.Add(this.statusAutoLabel);
        this.tabInfo.Controls.Add(this.runCountLabel);
        this.tabInfo.Controls.Add(this.amtAutoLabel);
        this.tabInfo.Controls.Add(this.supplierIdLabel);
        this.tabInfo.Controls.Add(this.recurrGroup);
        this.tabInfo.Controls.Add(this.recurrCountBox);
        this.tabInfo.Controls.Add(this.invoiceTypeLabel);
        this.tabInfo.Controls.Add(this.recurrCountLabel);
        this.tabInfo.Controls.Add(this.supplierTypeLabel);
        this.tabInfo.Controls.Add(this.salespersonLabel);
        this.tabInfo.Controls.Add(this.AccountCombo);
        this.tabInfo.Controls.Add(this.AccountNameBox);
        this.tabInfo.Controls.Add(this.supplierLabel);
        this.tabInfo.Controls.Add(this.SupplierBox);
        this.tabInfo.Controls.Add(this.notesLabel);
        this.tabInfo.Controls.Add(this.invoiceAmountLabel);
        this.tabInfo.Controls.Add(this.taxLabel);
        this.tabInfo.Controls.Add(this.subTotalLabel);
        this.tabInfo.Controls.Add(this.invoiceNoLabel);
        this.tabInfo.Controls.Add(this.contactNoLabel);
        this.tabInfo.Controls.Add(this.NotesBox);
        this.tabInfo.Controls.Add(this.DueAmountBox);
        this.tabInfo.Controls.Add(this.docNoLabel);
        this.tabInfo.Controls.Add(this.contactPersonLabel);
        this.tabInfo.Controls.Add(this.faxNoLabel);
        this.tabInfo.Controls.Add(this.TaxAmountBox);
        this.tabInfo.Controls.Add(this.docNoBox);
        this.tabInfo.Controls.Add(this.statusBox);
        this.tabInfo.Controls.Add(this.AmountBox);
        this.tabInfo.Controls.Add(this.accountCodeBox);
        this.tabInfo.Controls.Add(this.docDatePicker);
        this.tabInfo.Controls.Add(this.invoiceTypeDatePicker);
        this.tabInfo.Controls.Add(this.invoiceDatePicker);
        this.tabInfo.KeyTip = null;
        this.tabInfo.Name = "Transaction Info";
        this.tabInfo.Size = new System.Drawing.Size(892, 420);
        this.tabInfo.TabIndex = 1;
        this.tabInfo.Text = "Transaction Info";
        // 
        // groupBox3
        // 
        this.accountsGroup.Controls.Add(this.taxAccountBox);
        this.accountsGroup.Controls.Add(this.salesAccountBox);
        this.accountsGroup.Controls.Add(this.debtorsAccountBox);
        this.accountsGroup.Controls.Add(this.taxAccountLabel);
        this.accountsGroup.Controls.Add(this.salesAccountLabel);
        this.accountsGroup.Controls.Add(this.debtorsAccountLabel);
        this.accountsGroup.Id = "@7CE394A2283A4A01A54CE3C159CEFF33@UNIQUEPROPERTIES[GROUPBOX.INHERITSETTINGS]";
        this.accountsGroup.Location = new System.Drawing.Point(512, 176);
        this.accountsGroup.Name = "groupBox3";
        this.accountsGroup.Size = new System.Drawing.Size(278, 103);
        this.accountsGroup.TabIndex = 15;
        this.accountsGroup.Text = "Accounts";
        this.accountsGroup.UseVisualThemeForForeground = false;
        // 
        // comAccountId
        // 
        this.taxAccountBox.BackColor = System.Drawing.Color.White;
        this.taxAccountBox.DataType = teldeVex.FieldDataType.emString;
        this.taxAccountBox.FormatString = "";
        this.taxAccountBox.Label = "Tax Account";
        this.taxAccountBox.Location = new System.Drawing.Point(94, 73);
        this.taxAccountBox.Mandatory = false;
        this.taxAccountBox.Name = "comAccountId";
        this.taxAccountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.taxAccountBox.Size = new System.Drawing.Size(100, 20);
        this.taxAccountBox.TabIndex = 2;
        this.taxAccountBox.TextChanged += new System.EventHandler(this.taxAccountBox_TextChanged);
        // 
        // comPurTaxMainCA
        // 
        this.salesAccountBox.BackColor = System.Drawing.Color.White;
        this.salesAccountBox.DataType = teldeVex.FieldDataType.emString;
        this.salesAccountBox.FormatString = "";
        this.salesAccountBox.Label = "Sales Account";
        this.salesAccountBox.Location = new System.Drawing.Point(94, 48);
        this.salesAccountBox.Mandatory = true;
        this.salesAccountBox.Name = "comPurTaxMainCA";
        this.salesAccountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.salesAccountBox.Size = new System.Drawing.Size(100, 20);
        this.salesAccountBox.TabIndex = 1;
        this.salesAccountBox.TextChanged += new System.EventHandler(this.salesAccountBox_TextChanged);
        // 
        // comPurSubMainCA
        // 
        this.debtorsAccountBox.BackColor = System.Drawing.Color.White;
        this.debtorsAccountBox.DataType = teldeVex.FieldDataType.emString;
        this.debtorsAccountBox.FormatString = "";
        this.debtorsAccountBox.Label = "Debtors Account";
        this.debtorsAccountBox.Location = new System.Drawing.Point(94, 23);
        this.debtorsAccountBox.Mandatory = true;
        this.debtorsAccountBox.Name = "comPurSubMainCA";
        this.debtorsAccountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.debtorsAccountBox.Size = new System.Drawing.Size(100, 20);
        this.debtorsAccountBox.TabIndex = 0;
        this.debtorsAccountBox.TextChanged += new System.EventHandler(this.debtorsAccountBox_TextChanged);
        // 
        // label16
        // 
        this.taxAccountLabel.Location = new System.Drawing.Point(10, 76);
        this.taxAccountLabel.Name = "label16";
        this.taxAccountLabel.Size = new System.Drawing.Size(81, 14);
        this.taxAccountLabel.TabIndex = 42;
        this.taxAccountLabel.Text = "Tax Account";
        this.taxAccountLabel.UseVisualThemeForForeground = false;
        // 
        // label15
        // 
        this.salesAccountLabel.Location = new System.Drawing.Point(10, 51);
        this.salesAccountLabel.Name = "label15";
        this.salesAccountLabel.Size = new System.Drawing.Size(81, 14);
        this.salesAccountLabel.TabIndex = 42;
        this.salesAccountLabel.Text = "Sales Account";
        this.salesAccountLabel.UseVisualThemeForForeground = false;
        // 
        // label14
        // 
        this.debtorsAccountLabel.Location = new System.Drawing.Point(10, 26);
        this.debtorsAccountLabel.Name = "label14";
        this.debtorsAccountLabel.Size = new System.Drawing.Size(81, 14);
        this.debtorsAccountLabel.TabIndex = 42;
        this.debtorsAccountLabel.Text = "Debtors Account";
        this.debtorsAccountLabel.UseVisualThemeForForeground = false;
        // 
        // jrAcIdAuto2
        // 
        this.accIdAutoLabel.AutoSize = true;
        this.accIdAutoLabel.Location = new System.Drawing.Point(399, 158);
        this.accIdAutoLabel.Name = "jrAcIdAuto2";
        this.accIdAutoLabel.Size = new System.Drawing.Size(53, 14);
        this.accIdAutoLabel.TabIndex = 40;
        this.accIdAutoLabel.Text = "jrAcIdAuto";
        this.accIdAutoLabel.Visible = false;
        // 
        // jrAcIdAuto1
        // 
        this.seqLabel.AutoSize = true;
        this.seqLabel.Location = new System.Drawing.Point(399, 123);
        this.seqLabel.Name = "jrAcIdAuto1";
        this.seqLabel.Size = new System.Drawing.Size(53, 14);
        this.seqLabel.TabIndex = 40;
        this.seqLabel.Text = "jrAcIdAuto";
        this.seqLabel.Visible = false;
        // 
        // label6
        // 
        this.statusAutoLabel.AutoSize = true;
        this.statusAutoLabel.Location = new System.Drawing.Point(400, 87);
        this.statusAutoLabel.Name = "label6";
        this.statusAutoLabel.Size = new System.Drawing.Size(53, 14);
        this.statusAutoLabel.TabIndex = 39;
        this.statusAutoLabel.Text = "jrAcIdAuto";
        this.statusAutoLabel.Visible = false;
        // 
        // label5
        // 
        this.runCountLabel.AutoSize = true;
        this.runCountLabel.Location = new System.Drawing.Point(400, 59);
        this.runCountLabel.Name = "label5";
        this.runCountLabel.Size = new System.Drawing.Size(53, 14);
        this.runCountLabel.TabIndex = 39;
        this.runCountLabel.Text = "jrAcIdAuto";
        this.runCountLabel.Visible = false;
        // 
        // jrAmtAuto2
        // 
        this.amtAutoLabel.AutoSize = true;
        this.amtAutoLabel.Location = new System.Drawing.Point(400, 34);
        this.amtAutoLabel.Name = "jrAmtAuto2";
        this.amtAutoLabel.Size = new System.Drawing.Size(53, 14);
        this.amtAutoLabel.TabIndex = 37;
        this.amtAutoLabel.Text = "jrAcIdAuto";
        this.amtAutoLabel.Visible = false;
        // 
        // jrAmtAuto1
        // 
        this.supplierIdLabel.AutoSize = true;
        this.supplierIdLabel.Location = new System.Drawing.Point(400, 9);
        this.supplierIdLabel.Name = "jrAmtAuto1";
        this.supplierIdLabel.Size = new System.Drawing.Size(53, 14);
        this.supplierIdLabel.TabIndex = 37;
        this.supplierIdLabel.Text = "jrAcIdAuto";
        this.supplierIdLabel.Visible = false;
        // 
        // fcRecurr
        // 
        this.recurrGroup.Controls.Add(this.recurrDaysBox);
        this.recurrGroup.Controls.Add(this.sundayChk);
        this.recurrGroup.Controls.Add(this.periodCombo);
        this.recurrGroup.Controls.Add(this.recurrDaysLabel);
        this.recurrGroup.Controls.Add(this.periodLabel);
        this.recurrGroup.Controls.Add(this.nextDateLabel);
        this.recurrGroup.Controls.Add(this.nextDatePicker);
        this.recurrGroup.Controls.Add(this.startLabel);
        this.recurrGroup.Controls.Add(this.startDatePicker);
        this.recurrGroup.Id = "@265903E01AA8440BAEBFB5935727F6F0@UNIQUEPROPERTIES[GROUPBOX.INHERITSETTINGS]";
        this.recurrGroup.Location = new System.Drawing.Point(512, 9);
        this.recurrGroup.Name = "fcRecurr";
        this.recurrGroup.Size = new System.Drawing.Size(278, 149);
        this.recurrGroup.TabIndex = 14;
        this.recurrGroup.Text = "Recurring";
        this.recurrGroup.UseVisualThemeForForeground = false;
        // 
        // recurrnumJr1
        // 
        this.recurrDaysBox.BackColor = System.Drawing.Color.White;
        this.recurrDaysBox.DataType = teldeVex.FieldDataType.emInt32;
        this.recurrDaysBox.FormatString = "";
        this.recurrDaysBox.Label = "Recurr. Day(s)";
        this.recurrDaysBox.Location = new System.Drawing.Point(104, 69);
        this.recurrDaysBox.Mandatory = false;
        this.recurrDaysBox.Name = "recurrnumJr1";
        this.recurrDaysBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.recurrDaysBox.Size = new System.Drawing.Size(80, 20);
        this.recurrDaysBox.TabIndex = 2;
        this.recurrDaysBox.TextChanged += new System.EventHandler(this.recurrDaysBox_TextChanged);
        // 
        // sundayChk
        // 
        this.sundayChk.Id = "@B773AA937A004512A4063ED38171F5B3@UNIQUEPROPERTIES[CHECKBOX.INHERITSETTINGS]";
        this.sundayChk.Location = new System.Drawing.Point(10, 120);
        this.sundayChk.Name = "sundayChk";
        this.sundayChk.Size = new System.Drawing.Size(117, 23);
        this.sundayChk.TabIndex = 4;
        this.sundayChk.Text = "Ignore Holiday && Sunday";
        this.sundayChk.UseVisualThemeForForeground = false;
        this.sundayChk.CheckedChanged += new System.EventHandler(this.sundayChk_CheckedChanged);
        // 
        // recurrredJr1
        // 
        this.periodCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.periodCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.periodCombo.BackColor = System.Drawing.Color.White;
        this.periodCombo.DataType = teldeVex.FieldDataType.emString;
        this.periodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.periodCombo.FormattingEnabled = true;
        this.periodCombo.Items.AddRange(new object[] {
        "Daily",
        "Weekly",
        "Monthly",
        "Quarterly",
        "Yearly"});
        this.periodCombo.Label = null;
        this.periodCombo.Location = new System.Drawing.Point(104, 43);
        this.periodCombo.Mandatory = false;
        this.periodCombo.Name = "recurrredJr1";
        this.periodCombo.ReadOnly = false;
        this.periodCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.periodCombo.Size = new System.Drawing.Size(80, 22);
        this.periodCombo.TabIndex = 1;
        this.periodCombo.SelectedValueChanged += new System.EventHandler(this.recurrdtJr1_ValueChanged);
        // 
        // label11
        // 
        this.recurrDaysLabel.Location = new System.Drawing.Point(10, 72);
        this.recurrDaysLabel.Name = "label11";
        this.recurrDaysLabel.Size = new System.Drawing.Size(91, 14);
        this.recurrDaysLabel.TabIndex = 26;
        this.recurrDaysLabel.Text = "Recurr. Day(s)";
        this.recurrDaysLabel.UseVisualThemeForForeground = false;
        // 
        // label7
        // 
        this.periodLabel.Location = new System.Drawing.Point(10, 47);
        this.periodLabel.Name = "label7";
        this.periodLabel.Size = new System.Drawing.Size(91, 14);
        this.periodLabel.TabIndex = 26;
        this.periodLabel.Text = "Recurr. Period";
        this.periodLabel.UseVisualThemeForForeground = false;
        // 
        // label4
        // 
        this.nextDateLabel.Location = new System.Drawing.Point(10, 96);
        this.nextDateLabel.Name = "label4";
        this.nextDateLabel.Size = new System.Drawing.Size(91, 14);
        this.nextDateLabel.TabIndex = 28;
        this.nextDateLabel.Text = "Next Recurr. Date";
        this.nextDateLabel.UseVisualThemeForForeground = false;
        // 
        // recurrstartdJr1
        // 
        this.nextDatePicker.BackColor = System.Drawing.Color.White;
        this.nextDatePicker.Enabled = false;
        this.nextDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.nextDatePicker.Label = null;
        this.nextDatePicker.Location = new System.Drawing.Point(104, 93);
        this.nextDatePicker.Mandatory = true;
        this.nextDatePicker.Name = "recurrstartdJr1";
        this.nextDatePicker.ReadOnly = false;
        this.nextDatePicker.Size = new System.Drawing.Size(80, 20);
        this.nextDatePicker.TabIndex = 3;
        // 
        // label3
        // 
        this.startLabel.Location = new System.Drawing.Point(10, 22);
        this.startLabel.Name = "label3";
        this.startLabel.Size = new System.Drawing.Size(91, 14);
        this.startLabel.TabIndex = 28;
        this.startLabel.Text = "Recurr. Start";
        this.startLabel.UseVisualThemeForForeground = false;
        // 
        // recurrnendJr1
        // 
        this.startDatePicker.BackColor = System.Drawing.Color.White;
        this.startDatePicker.Enabled = false;
        this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.startDatePicker.Label = null;
        this.startDatePicker.Location = new System.Drawing.Point(104, 19);
        this.startDatePicker.Mandatory = true;
        this.startDatePicker.Name = "recurrnendJr1";
        this.startDatePicker.ReadOnly = false;
        this.startDatePicker.Size = new System.Drawing.Size(80, 20);
        this.startDatePicker.TabIndex = 0;
        // 
        // jrnumJr21
        // 
        this.recurrCountBox.BackColor = System.Drawing.Color.White;
        this.recurrCountBox.DataType = teldeVex.FieldDataType.emString;
        this.recurrCountBox.FormatString = "";
        this.recurrCountBox.Label = "Recurr. Count";
        this.recurrCountBox.Location = new System.Drawing.Point(100, 209);
        this.recurrCountBox.Mandatory = true;
        this.recurrCountBox.Name = "jrnumJr21";
        this.recurrCountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.recurrCountBox.Size = new System.Drawing.Size(100, 20);
        this.recurrCountBox.TabIndex = 8;
        // 
        // label10
        // 
        this.invoiceTypeLabel.Location = new System.Drawing.Point(11, 238);
        this.invoiceTypeLabel.Name = "label10";
        this.invoiceTypeLabel.Size = new System.Drawing.Size(86, 14);
        this.invoiceTypeLabel.TabIndex = 36;
        this.invoiceTypeLabel.Text = "Invoice Type";
        this.invoiceTypeLabel.UseVisualThemeForForeground = false;
        // 
        // label9
        // 
        this.recurrCountLabel.Location = new System.Drawing.Point(11, 212);
        this.recurrCountLabel.Name = "label9";
        this.recurrCountLabel.Size = new System.Drawing.Size(86, 14);
        this.recurrCountLabel.TabIndex = 36;
        this.recurrCountLabel.Text = "Recurr. Count";
        this.recurrCountLabel.UseVisualThemeForForeground = false;
        // 
        // recurrtypeJr2
        // 
        this.supplierTypeLabel.Location = new System.Drawing.Point(11, 160);
        this.supplierTypeLabel.Name = "recurrtypeJr2";
        this.supplierTypeLabel.Size = new System.Drawing.Size(86, 14);
        this.supplierTypeLabel.TabIndex = 34;
        this.supplierTypeLabel.Text = "Supplier Type";
        this.supplierTypeLabel.UseVisualThemeForForeground = false;
        // 
        // label12
        // 
        this.salespersonLabel.Location = new System.Drawing.Point(11, 134);
        this.salespersonLabel.Name = "label12";
        this.salespersonLabel.Size = new System.Drawing.Size(86, 14);
        this.salespersonLabel.TabIndex = 35;
        this.salespersonLabel.Text = "Salesperson";
        this.salespersonLabel.UseVisualThemeForForeground = false;
        // 
        // comAccountId
        // 
        this.AccountCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.AccountCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.AccountCombo.BackColor = System.Drawing.Color.White;
        this.AccountCombo.DataType = teldeVex.FieldDataType.emString;
        this.AccountCombo.FormattingEnabled = true;
        this.AccountCombo.Label = "Salesperson";
        this.AccountCombo.Location = new System.Drawing.Point(100, 130);
        this.AccountCombo.Mandatory = false;
        this.AccountCombo.Name = "comAccountId";
        this.AccountCombo.ReadOnly = false;
        this.AccountCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.AccountCombo.Size = new System.Drawing.Size(121, 22);
        this.AccountCombo.TabIndex = 5;
        // 
        // cboSupplierId
        // 
        this.AccountNameBox.BackColor = System.Drawing.Color.White;
        this.AccountNameBox.DataType = teldeVex.FieldDataType.emString;
        this.AccountNameBox.FormatString = "";
        this.AccountNameBox.Label = null;
        this.AccountNameBox.Location = new System.Drawing.Point(100, 157);
        this.AccountNameBox.Mandatory = false;
        this.AccountNameBox.Name = "cboSupplierId";
        this.AccountNameBox.ReadOnly = true;
        this.AccountNameBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.AccountNameBox.Size = new System.Drawing.Size(236, 20);
        this.AccountNameBox.TabIndex = 6;
        this.AccountNameBox.TabStop = false;
        // 
        // label2
        // 
        this.supplierLabel.Location = new System.Drawing.Point(11, 186);
        this.supplierLabel.Name = "label2";
        this.supplierLabel.Size = new System.Drawing.Size(86, 14);
        this.supplierLabel.TabIndex = 31;
        this.supplierLabel.Text = "Customer";
        this.supplierLabel.UseVisualThemeForForeground = false;
        // 
        // cboSupId
        // 
        this.SupplierBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.SupplierBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.SupplierBox.BackColor = System.Drawing.Color.White;
        this.SupplierBox.DataType = teldeVex.FieldDataType.emString;
        this.SupplierBox.FormattingEnabled = true;
        this.SupplierBox.Label = "Customer";
        this.SupplierBox.Location = new System.Drawing.Point(100, 182);
        this.SupplierBox.Mandatory = true;
        this.SupplierBox.Name = "cboSupId";
        this.SupplierBox.ReadOnly = true;
        this.SupplierBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.SupplierBox.Size = new System.Drawing.Size(218, 22);
        this.SupplierBox.TabIndex = 7;
        this.SupplierBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.SupplierBox_CustomDropDown);
        // 
        // label20
        // 
        this.notesLabel.Location = new System.Drawing.Point(11, 338);
        this.notesLabel.Name = "label20";
        this.notesLabel.Size = new System.Drawing.Size(86, 14);
        this.notesLabel.TabIndex = 26;
        this.notesLabel.Text = "Remark";
        this.notesLabel.UseVisualThemeForForeground = false;
        // 
        // label19
        // 
        this.invoiceAmountLabel.Location = new System.Drawing.Point(11, 312);
        this.invoiceAmountLabel.Name = "label19";
        this.invoiceAmountLabel.Size = new System.Drawing.Size(86, 14);
        this.invoiceAmountLabel.TabIndex = 26;
        this.invoiceAmountLabel.Text = "Invoice Amount";
        this.invoiceAmountLabel.UseVisualThemeForForeground = false;
        // 
        // label12
        // 
        this.taxLabel.Location = new System.Drawing.Point(11, 287);
        this.taxLabel.Name = "label12";
        this.taxLabel.Size = new System.Drawing.Size(86, 14);
        this.taxLabel.TabIndex = 26;
        this.taxLabel.Text = "Tax";
        this.taxLabel.UseVisualThemeForForeground = false;
        // 
        // label11
        // 
        this.subTotalLabel.Location = new System.Drawing.Point(11, 263);
        this.subTotalLabel.Name = "label11";
        this.subTotalLabel.Size = new System.Drawing.Size(86, 14);
        this.subTotalLabel.TabIndex = 27;
        this.subTotalLabel.Text = "Sub Total";
        this.subTotalLabel.UseVisualThemeForForeground = false;
        // 
        // textBox2
        // 
        this.invoiceNoLabel.Location = new System.Drawing.Point(11, 35);
        this.invoiceNoLabel.Name = "textBox2";
        this.invoiceNoLabel.Size = new System.Drawing.Size(86, 14);
        this.invoiceNoLabel.TabIndex = 28;
        this.invoiceNoLabel.Text = "Invoice No";
        this.invoiceNoLabel.UseVisualThemeForForeground = false;
        // 
        // label17
        // 
        this.contactNoLabel.Location = new System.Drawing.Point(11, 83);
        this.contactNoLabel.Name = "label17";
        this.contactNoLabel.Size = new System.Drawing.Size(86, 14);
        this.contactNoLabel.TabIndex = 28;
        this.contactNoLabel.Text = "Contact No.";
        this.contactNoLabel.UseVisualThemeForForeground = false;
        // 
        // jrAmtJr21
        // 
        this.NotesBox.BackColor = System.Drawing.Color.White;
        this.NotesBox.DataType = teldeVex.FieldDataType.emString;
        this.NotesBox.FormatString = "";
        this.NotesBox.Label = null;
        this.NotesBox.Location = new System.Drawing.Point(100, 334);
        this.NotesBox.Mandatory = false;
        this.NotesBox.Multiline = true;
        this.NotesBox.Name = "jrAmtJr21";
        this.NotesBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.NotesBox.Size = new System.Drawing.Size(334, 75);
        this.NotesBox.TabIndex = 13;
        // 
        // postageTxt1
        // 
        this.DueAmountBox.BackColor = System.Drawing.Color.White;
        this.DueAmountBox.DataType = teldeVex.FieldDataType.emCurrency;
        this.DueAmountBox.FormatString = "";
        this.DueAmountBox.Label = "Invoice Amount";
        this.DueAmountBox.Location = new System.Drawing.Point(100, 309);
        this.DueAmountBox.Mandatory = true;
        this.DueAmountBox.Name = "postageTxt1";
        this.DueAmountBox.ReadOnly = true;
        this.DueAmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.DueAmountBox.Size = new System.Drawing.Size(100, 20);
        this.DueAmountBox.TabIndex = 12;
        this.DueAmountBox.TabStop = false;
        // 
        // label0
        // 
        this.docNoLabel.Location = new System.Drawing.Point(11, 9);
        this.docNoLabel.Name = "label0";
        this.docNoLabel.Size = new System.Drawing.Size(86, 14);
        this.docNoLabel.TabIndex = 29;
        this.docNoLabel.Text = "Recurrence No";
        this.docNoLabel.UseVisualThemeForForeground = false;
        // 
        // label1
        // 
        this.contactPersonLabel.Location = new System.Drawing.Point(11, 108);
        this.contactPersonLabel.Name = "label1";
        this.contactPersonLabel.Size = new System.Drawing.Size(86, 14);
        this.contactPersonLabel.TabIndex = 29;
        this.contactPersonLabel.Text = "Contact Person";
        this.contactPersonLabel.UseVisualThemeForForeground = false;
        // 
        // label18
        // 
        this.faxNoLabel.Location = new System.Drawing.Point(11, 58);
        this.faxNoLabel.Name = "label18";
        this.faxNoLabel.Size = new System.Drawing.Size(86, 14);
        this.faxNoLabel.TabIndex = 29;
        this.faxNoLabel.Text = "Fax No.";
        this.faxNoLabel.UseVisualThemeForForeground = false;
        // 
        // taxTxt1
        // 
        this.TaxAmountBox.BackColor = System.Drawing.Color.White;
        this.TaxAmountBox.DataType = teldeVex.FieldDataType.emCurrency;
        this.TaxAmountBox.FormatString = "";
        this.TaxAmountBox.Label = "Tax";
        this.TaxAmountBox.Location = new System.Drawing.Point(100, 284);
        this.TaxAmountBox.Mandatory = false;
        this.TaxAmountBox.Name = "taxTxt1";
        this.TaxAmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.TaxAmountBox.Size = new System.Drawing.Size(100, 20);
        this.TaxAmountBox.TabIndex = 11;
        this.TaxAmountBox.TextChanged += new System.EventHandler(this.TaxAmountBox_TextChanged);
        // 
        // remarkTxt1
        // 
        this.docNoBox.BackColor = System.Drawing.Color.White;
        this.docNoBox.DataType = teldeVex.FieldDataType.emString;
        this.docNoBox.FormatString = "";
        this.docNoBox.Label = "Recurrence No";
        this.docNoBox.Location = new System.Drawing.Point(100, 6);
        this.docNoBox.Mandatory = true;
        this.docNoBox.Name = "remarkTxt1";
        this.docNoBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.docNoBox.Size = new System.Drawing.Size(100, 20);
        this.docNoBox.TabIndex = 0;
        // 
        // textBox1
        // 
        this.statusBox.BackColor = System.Drawing.Color.White;
        this.statusBox.DataType = teldeVex.FieldDataType.emString;
        this.statusBox.FormatString = "";
        this.statusBox.Label = "Fax No.";
        this.statusBox.Location = new System.Drawing.Point(100, 105);
        this.statusBox.Mandatory = false;
        this.statusBox.Name = "textBox1";
        this.statusBox.ReadOnly = true;
        this.statusBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.statusBox.Size = new System.Drawing.Size(80, 20);
        this.statusBox.TabIndex = 4;
        this.statusBox.TabStop = false;
        // 
        // jrNumAuto2
        // 
        this.AmountBox.BackColor = System.Drawing.Color.White;
        this.AmountBox.DataType = teldeVex.FieldDataType.emCurrency;
        this.AmountBox.FormatString = "";
        this.AmountBox.Label = "Sub Total";
        this.AmountBox.Location = new System.Drawing.Point(100, 259);
        this.AmountBox.Mandatory = true;
        this.AmountBox.Name = "jrNumAuto2";
        this.AmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.AmountBox.Size = new System.Drawing.Size(100, 20);
        this.AmountBox.TabIndex = 10;
        this.AmountBox.TextChanged += new System.EventHandler(this.AmountBox_TextChanged);
        // 
        // refStatusTxt1
        // 
        this.accountCodeBox.BackColor = System.Drawing.Color.White;
        this.accountCodeBox.DataType = teldeVex.FieldDataType.emString;
        this.accountCodeBox.FormatString = "";
        this.accountCodeBox.Label = "Fax No.";
        this.accountCodeBox.Location = new System.Drawing.Point(100, 55);
        this.accountCodeBox.Mandatory = false;
        this.accountCodeBox.Name = "refStatusTxt1";
        this.accountCodeBox.ReadOnly = true;
        this.accountCodeBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.accountCodeBox.Size = new System.Drawing.Size(100, 20);
        this.accountCodeBox.TabIndex = 2;
        this.accountCodeBox.TabStop = false;
        // 
        // jrDateJr21
        // 
        this.docDatePicker.BackColor = System.Drawing.Color.White;
        this.docDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.docDatePicker.Label = null;
        this.docDatePicker.Location = new System.Drawing.Point(100, 31);
        this.docDatePicker.Mandatory = true;
        this.docDatePicker.Name = "jrDateJr21";
        this.docDatePicker.ReadOnly = false;
        this.docDatePicker.Size = new System.Drawing.Size(80, 20);
        this.docDatePicker.TabIndex = 1;
        // 
        // jrDateJr31
        // 
        this.invoiceTypeDatePicker.BackColor = System.Drawing.Color.White;
        this.invoiceTypeDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.invoiceTypeDatePicker.Label = null;
        this.invoiceTypeDatePicker.Location = new System.Drawing.Point(100, 234);
        this.invoiceTypeDatePicker.Mandatory = true;
        this.invoiceTypeDatePicker.Name = "jrDateJr31";
        this.invoiceTypeDatePicker.ReadOnly = false;
        this.invoiceTypeDatePicker.Size = new System.Drawing.Size(80, 20);
        this.invoiceTypeDatePicker.TabIndex = 9;
        // 
        // jrDateJr11
        // 
        this.invoiceDatePicker.BackColor = System.Drawing.Color.White;
        this.invoiceDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.invoiceDatePicker.Label = null;
        this.invoiceDatePicker.Location = new System.Drawing.Point(100, 80);
        this.invoiceDatePicker.Mandatory = true;
        this.invoiceDatePicker.Name = "jrDateJr11";
        this.invoiceDatePicker.ReadOnly = false;
        this.invoiceDatePicker.Size = new System.Drawing.Size(80, 20);
        this.invoiceDatePicker.TabIndex = 3;
        this.invoiceDatePicker.ValueChanged += new System.EventHandler(this.recurrd2Jr1_ValueChanged);
        // 
        // tabListing
        // 
        this.tabListing.ActiveControl = null;
        this.tabListing.Controls.Add(this.listView);
        this.tabListing.KeyTip = null;
        this.tabListing.Name = "LISTING";
        this.tabListing.Size = new System.Drawing.Size(892, 420);
        this.tabListing.TabIndex = 0;
        this.tabListing.Text = "LISTING";
        // 
        // iDGListRecurrInv
        // 
        this.listView.BackColor = System.Drawing.Color.Transparent;
        this.listView.ColTypes = null;
        this.listView.Columns = null;
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listView.Location = new System.Drawing.Point(0, 0);
        this.listView.LocTitles = null;
        this.listView.Name = "lvBrowse";
        this.listView.ShowContextMenu = false;
        this.listView.Size = new System.Drawing.Size(892, 420);
        this.listView.TabIndex = 1;
        this.listView.Titles = null;
        // 
        // tabPage3
        // 
        this.tabRemark.ActiveControl = null;
        this.tabRemark.Controls.Add(this.remarkBox);
        this.tabRemark.KeyTip = null;
        this.tabRemark.Name = "tabPage3";
        this.tabRemark.Size = new System.Drawing.Size(892, 420);
        this.tabRemark.TabIndex = 2;
        this.tabRemark.Text = "Remark";
        // 
        // refNumAuto1
        // 
        this.remarkBox.BackColor = System.Drawing.Color.White;
        this.remarkBox.DataType = teldeVex.FieldDataType.emString;
        this.remarkBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.remarkBox.FormatString = "";
        this.remarkBox.Label = null;
        this.remarkBox.Location = new System.Drawing.Point(0, 0);
        this.remarkBox.Mandatory = false;
        this.remarkBox.Multiline = true;
        this.remarkBox.Name = "refNumAuto1";
        this.remarkBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.remarkBox.Size = new System.Drawing.Size(892, 420);
        this.remarkBox.TabIndex = 1;
        // 
        // RecurrInvNew
        // 
        this.ClientSize = new System.Drawing.Size(911, 514);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RecurrInvNew";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Recurrence Invoice";
        this.Load += new System.EventHandler(this.RecurringInvoiceForm_Load);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabInfo.ResumeLayout(false);
        this.tabInfo.PerformLayout();
        this.accountsGroup.ResumeLayout(false);
        this.accountsGroup.PerformLayout();
        this.recurrGroup.ResumeLayout(false);
        this.recurrGroup.PerformLayout();
        this.tabListing.ResumeLayout(false);
        this.tabRemark.ResumeLayout(false);
        this.tabRemark.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
