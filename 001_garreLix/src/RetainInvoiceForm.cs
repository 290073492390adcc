/*
 * Edits retention invoices: a header that names a project, contract, payment term and customer,
 * and a grid of contract items with the share of retained money released on each. Picking a
 * project or contract fills the header from the proj, contract and debtor rows. The hidden id
 * labels hold the keys that later queries, the item list and the save step read. A chosen payment
 * term fixes the due date from the invoice date and locks the picker. Grid edits move between
 * release percentage and amount and keep TotalCost as the sum of amounts. AfterSave stamps each
 * grid row with the header id and then writes one debit row for the customer's account.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Data;
using teldeVex;
using garreLix;

public sealed class RetainInvoiceForm : BaseForm
{
    /// <summary>
    /// Designer container; Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Elegant.Ui.TabPage TabPage1;
    private VALRARIXListView LV;
    private Elegant.Ui.TabPage TabPage2;
    private VALRARIXTextBox Memo;
    private Elegant.Ui.Label Label2;
    private Elegant.Ui.Button BtnProj;
    private VALRARIXTextBox TotalCost;
    private Elegant.Ui.Label Label18;
    private Elegant.Ui.Label Label16;
    private Elegant.Ui.Label Label13;
    private Elegant.Ui.Label Label14;
    private Elegant.Ui.Label Label11;
    private Elegant.Ui.Label Label12;
    private Elegant.Ui.Label Label10;
    private Elegant.Ui.Label Label8;
    private Elegant.Ui.Label Label7;
    private Elegant.Ui.Label Label6;
    private Elegant.Ui.Label Label5;
    private Elegant.Ui.Label Label3;
    public Elegant.Ui.TabPage mainTab;
    public VALRARIXDateTimePicker invoiceDatePicker;
    public VALRARIXCustComboBox projectCombo;
    public VALRARIXTextBox numberBox;
    public VALRARIXCustComboBox contractCombo;
    public VALRARIXTextBox contractNameBox;
    public VALRARIXTextBox projectNameBox;
    public VALRARIXDateTimePicker startDatePicker;
    public VALRARIXTextBox amountBox;
    public VALRARIXTextBox taxAmountBox;
    public VALRARIXTextBox netAmountBox;
    public VALRARIXTextBox discountBox;
    public VALRARIXTextBox remarksBox;
    public VALRARIXTextBox referenceBox;
    public VALRARIXTextBox statusBox;
    /// <summary>
    /// Hidden; holds the projid of the chosen project, used in the proj query, the item balance
    /// queries and the check that a project was picked before a contract.
    /// </summary>
    public VALRARIXLabel projectIdLabel;
    /// <summary>
    /// Hidden; holds the customer key read from debid or custid. The debtor lookups use it, and
    /// SaveDocAccounts opens the customer by it.
    /// </summary>
    public VALRARIXLabel contractIdLabel;
    /// <summary>
    /// Hidden; holds projconitemline or projcontractid. It filters the contract item list, goes
    /// into the balance queries and is written into every grid row by AfterSave.
    /// </summary>
    public VALRARIXLabel itemIdLabel;
    public RSFlexGrid detailGrid;
    public Elegant.Ui.TabControl mainTabControl;
    /// <summary>
    /// Hidden; holds either the grid total or, in AfterValidata mode 1, the total minus the amount
    /// Payments reports for this invoice.
    /// </summary>
    private VALRARIXLabel LabuseRate;
    private Elegant.Ui.Label Label1;
    private Elegant.Ui.Label Label4;
    public VALRARIXCustComboBox paytermCombo;
    public VALRARIXTextBox paytermDescriptionBox;
    /// <summary>
    /// Hidden; a non-zero id means the due date is computed from the term and the picker is
    /// disabled.
    /// </summary>
    public VALRARIXLabel paytermIdLabel;
    public VALRARIXDateTimePicker dueDatePicker;
    /// <summary>
    /// Set to the invoice date just before each due date calculation, and used only as the base
    /// passed to Payterm.CalcDuePeriod.
    /// </summary>
    private DateTime PreviousDate = DateTime.Today;

    public RetainInvoiceForm()
        {
        InitializeComponent();
        // The header record whose ID keys the grid lines, the account rows and the balance query
        // in Grid_CellChange.
        curtab = new RetainInvHeader();
        EditDataSource = "retaininvhead";
        // The rows these three hold of an invoice go to the delete log (with auditing on) when it
        // is deleted; the delete itself removes the header row.
        DeleteTables = "retaininvhead,retaininvdetail, retaininvaccount";
        screenid = 90;
        }

    /// <summary>
    /// The components container is disposed only on an explicit dispose, not during finalisation.
    /// </summary>
    protected override void Dispose(bool p)
    {
        if (p && components!= null)
        {
            components.Dispose() ;
        }
        base.Dispose(p);
    }

    /// <summary>
    /// Builds three tabs: the browse list, the general page with header fields and grid, and a
    /// notes page. Event wiring is crossed with the names: BtnProj's Click runs Grid_KeyDown, which
    /// deletes the active grid row. projectCombo's drop-down runs BtnProj_Click, and paytermCombo's
    /// two events go to the two TxtAgentID_SelectByEnter overloads.
    /// </summary>
    private void InitializeComponent()
    {
        mainTabControl = new Elegant.Ui.TabControl();
        mainTab = new Elegant.Ui.TabPage();
        paytermIdLabel = new VALRARIXLabel();
        Label1 = new Elegant.Ui.Label();
        LabuseRate = new VALRARIXLabel();
        Label4 = new Elegant.Ui.Label();
        paytermCombo = new VALRARIXCustComboBox();
        contractIdLabel = new VALRARIXLabel();
        dueDatePicker = new VALRARIXDateTimePicker();
        itemIdLabel = new VALRARIXLabel();
        paytermDescriptionBox = new VALRARIXTextBox();
        projectIdLabel = new VALRARIXLabel();
        Label18 = new Elegant.Ui.Label();
        Label16 = new Elegant.Ui.Label();
        Label13 = new Elegant.Ui.Label();
        Label14 = new Elegant.Ui.Label();
        Label11 = new Elegant.Ui.Label();
        Label12 = new Elegant.Ui.Label();
        Label10 = new Elegant.Ui.Label();
        Label8 = new Elegant.Ui.Label();
        Label7 = new Elegant.Ui.Label();
        Label6 = new Elegant.Ui.Label();
        Label5 = new Elegant.Ui.Label();
        Label3 = new Elegant.Ui.Label();
        Label2 = new Elegant.Ui.Label();
        BtnProj = new Elegant.Ui.Button();
        detailGrid = new RSFlexGrid();
        startDatePicker = new VALRARIXDateTimePicker();
        invoiceDatePicker = new VALRARIXDateTimePicker();
        contractCombo = new VALRARIXCustComboBox();
        projectCombo = new VALRARIXCustComboBox();
        TotalCost = new VALRARIXTextBox();
        statusBox = new VALRARIXTextBox();
        amountBox = new VALRARIXTextBox();
        taxAmountBox = new VALRARIXTextBox();
        netAmountBox = new VALRARIXTextBox();
        discountBox = new VALRARIXTextBox();
        remarksBox = new VALRARIXTextBox();
        referenceBox = new VALRARIXTextBox();
        contractNameBox = new VALRARIXTextBox();
        projectNameBox = new VALRARIXTextBox();
        numberBox = new VALRARIXTextBox();
        TabPage1 = new Elegant.Ui.TabPage();
        LV = new VALRARIXListView();
        TabPage2 = new Elegant.Ui.TabPage();
        Memo = new VALRARIXTextBox();
        ((System.Windows.Forms.Control)mainTab).SuspendLayout();
        ((System.Windows.Forms.Control)TabPage1).SuspendLayout();
        ((System.Windows.Forms.Control)TabPage2).SuspendLayout();
        SuspendLayout();
        ((System.Windows.Forms.Control)pnlBar).Size = new System.Drawing.Size(973, 33);
        ((System.Windows.Forms.Control)mainTabControl).Location = new System.Drawing.Point(8, 42);
        ((System.Windows.Forms.Control)mainTabControl).Name = "tabGen";
        mainTabControl.SelectedTabPage = mainTab;
        ((System.Windows.Forms.Control)mainTabControl).Size = new System.Drawing.Size(956, 495);
        ((System.Windows.Forms.Control)mainTabControl).TabIndex = 16;
        mainTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[]
        {
            TabPage1,
            mainTab,
            TabPage2
        });
        ((System.Windows.Forms.Control)mainTabControl).Text = "LV";
        mainTab.ActiveControl = (System.Windows.Forms.Control)null;
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)paytermIdLabel);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label1);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)LabuseRate);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label4);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)paytermCombo);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)contractIdLabel);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)dueDatePicker);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)itemIdLabel);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)paytermDescriptionBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)projectIdLabel);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label18);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label16);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label13);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label14);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label11);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label12);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label10);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label8);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label7);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label6);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label5);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label3);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)Label2);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)BtnProj);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)detailGrid);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)startDatePicker);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)invoiceDatePicker);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)contractCombo);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)projectCombo);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)TotalCost);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)statusBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)amountBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)taxAmountBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)netAmountBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)discountBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)remarksBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)referenceBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)contractNameBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)projectNameBox);
        ((System.Windows.Forms.Control)mainTab).Controls.Add((System.Windows.Forms.Control)numberBox);
        ((Elegant.Ui.Control)mainTab).KeyTip = (string)null;
        ((System.Windows.Forms.Control)mainTab).Name = "TabPage3";
        ((System.Windows.Forms.Control)mainTab).Size = new System.Drawing.Size(954, 473);
        ((System.Windows.Forms.Control)mainTab).TabIndex = 2;
        ((System.Windows.Forms.Control)mainTab).Text = "general";
        mainTab.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)paytermIdLabel).AutoSize = true;
        ((System.Windows.Forms.Control)paytermIdLabel).Location = new System.Drawing.Point(387, 124);
        ((System.Windows.Forms.Control)paytermIdLabel).Name = "fldpaytermid";
        ((System.Windows.Forms.Control)paytermIdLabel).Size = new System.Drawing.Size(19, 14);
        ((System.Windows.Forms.Control)paytermIdLabel).TabIndex = 22;
        ((System.Windows.Forms.Control)paytermIdLabel).Text = "0";
        ((System.Windows.Forms.Control)paytermIdLabel).Visible = false;
        ((System.Windows.Forms.Control)Label1).Location = new System.Drawing.Point(210, 145);
        ((System.Windows.Forms.Control)Label1).Name = "Label1";
        ((System.Windows.Forms.Control)Label1).Size = new System.Drawing.Size(46, 14);
        ((System.Windows.Forms.Control)Label1).TabIndex = 17;
        ((System.Windows.Forms.Control)Label1).Text = "Currency";
        Label1.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)LabuseRate).AutoSize = true;
        ((System.Windows.Forms.Control)LabuseRate).Location = new System.Drawing.Point(704, 452);
        ((System.Windows.Forms.Control)LabuseRate).Name = "flddueamt";
        ((System.Windows.Forms.Control)LabuseRate).Size = new System.Drawing.Size(25, 14);
        ((System.Windows.Forms.Control)LabuseRate).TabIndex = 17;
        ((System.Windows.Forms.Control)LabuseRate).Text = "rate";
        ((System.Windows.Forms.Control)LabuseRate).Visible = false;
        ((System.Windows.Forms.Control)Label4).Location = new System.Drawing.Point(8, 118);
        ((System.Windows.Forms.Control)Label4).Name = "Label4";
        ((System.Windows.Forms.Control)Label4).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label4).TabIndex = 18;
        ((System.Windows.Forms.Control)Label4).Text = "Agent";
        Label4.UseVisualThemeForForeground = false;
        paytermCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        paytermCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        ((System.Windows.Forms.Control)paytermCombo).BackColor = System.Drawing.Color.White;
        paytermCombo.DataType = FieldDataType.String;
        ((System.Windows.Forms.ListControl)paytermCombo).FormattingEnabled = true;
        paytermCombo.Label = (string)null;
        ((System.Windows.Forms.Control)paytermCombo).Location = new System.Drawing.Point(114, 114);
        paytermCombo.Mandatory = false;
        ((System.Windows.Forms.Control)paytermCombo).Name = "fldpaytermcode";
        paytermCombo.ReadOnly = false;
        paytermCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)paytermCombo).Size = new System.Drawing.Size(100, 22);
        ((System.Windows.Forms.Control)paytermCombo).TabIndex = 6;
        paytermCombo.SelectByEnter += new VALRARIXCustComboBox.selectenter(TxtAgentID_SelectByEnter);
        paytermCombo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(TxtAgentID_SelectByEnter);
        ((System.Windows.Forms.Control)contractIdLabel).AutoSize = true;
        ((System.Windows.Forms.Control)contractIdLabel).Location = new System.Drawing.Point(886, 10);
        ((System.Windows.Forms.Control)contractIdLabel).Name = "fldcustid";
        ((System.Windows.Forms.Control)contractIdLabel).Size = new System.Drawing.Size(22, 14);
        ((System.Windows.Forms.Control)contractIdLabel).TabIndex = 6;
        ((System.Windows.Forms.Control)contractIdLabel).Text = "BAL";
        ((System.Windows.Forms.Control)contractIdLabel).Visible = false;
        ((System.Windows.Forms.Control)dueDatePicker).BackColor = System.Drawing.Color.White;
        ((System.Windows.Forms.DateTimePicker)dueDatePicker).Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dueDatePicker.Label = (string)null;
        ((System.Windows.Forms.Control)dueDatePicker).Location = new System.Drawing.Point(263, 142);
        dueDatePicker.Mandatory = false;
        ((System.Windows.Forms.Control)dueDatePicker).Name = "fldduedate";
        dueDatePicker.ReadOnly = false;
        ((System.Windows.Forms.Control)dueDatePicker).Size = new System.Drawing.Size(80, 20);
        ((System.Windows.Forms.Control)dueDatePicker).TabIndex = 9;
        ((System.Windows.Forms.Control)itemIdLabel).AutoSize = true;
        ((System.Windows.Forms.Control)itemIdLabel).Location = new System.Drawing.Point(442, 91);
        ((System.Windows.Forms.Control)itemIdLabel).Name = "fldprojcontractid";
        ((System.Windows.Forms.Control)itemIdLabel).Size = new System.Drawing.Size(28, 14);
        ((System.Windows.Forms.Control)itemIdLabel).TabIndex = 6;
        ((System.Windows.Forms.Control)itemIdLabel).Text = "Fax";
        ((System.Windows.Forms.Control)itemIdLabel).Visible = false;
        ((System.Windows.Forms.Control)paytermDescriptionBox).BackColor = System.Drawing.Color.White;
        paytermDescriptionBox.DataType = FieldDataType.String;
        paytermDescriptionBox.FormatString = string.Empty;
        paytermDescriptionBox.Label = (string)null;
        ((System.Windows.Forms.Control)paytermDescriptionBox).Location = new System.Drawing.Point(220, 114);
        paytermDescriptionBox.Mandatory = false;
        ((System.Windows.Forms.Control)paytermDescriptionBox).Name = "fldpaytermdesc";
        ((System.Windows.Forms.TextBoxBase)paytermDescriptionBox).ReadOnly = true;
        paytermDescriptionBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)paytermDescriptionBox).Size = new System.Drawing.Size(147, 20);
        ((System.Windows.Forms.Control)paytermDescriptionBox).TabIndex = 7;
        ((System.Windows.Forms.Control)paytermDescriptionBox).TabStop = false;
        ((System.Windows.Forms.Control)projectIdLabel).AutoSize = true;
        ((System.Windows.Forms.Control)projectIdLabel).Location = new System.Drawing.Point(442, 62);
        ((System.Windows.Forms.Control)projectIdLabel).Name = "fldprojectid";
        ((System.Windows.Forms.Control)projectIdLabel).Size = new System.Drawing.Size(34, 14);
        ((System.Windows.Forms.Control)projectIdLabel).TabIndex = 6;
        ((System.Windows.Forms.Control)projectIdLabel).Text = "Rent";
        ((System.Windows.Forms.Control)projectIdLabel).Visible = false;
        ((System.Windows.Forms.Control)Label18).Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
        ((System.Windows.Forms.Control)Label18).Location = new System.Drawing.Point(766, 443);
        ((System.Windows.Forms.Control)Label18).Name = "Label18";
        ((System.Windows.Forms.Control)Label18).Size = new System.Drawing.Size(74, 15);
        ((System.Windows.Forms.Control)Label18).TabIndex = 5;
        ((System.Windows.Forms.Control)Label18).Text = "TOTAL";
        Label18.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label16).Location = new System.Drawing.Point(546, 151);
        ((System.Windows.Forms.Control)Label16).Name = "Label16";
        ((System.Windows.Forms.Control)Label16).Size = new System.Drawing.Size(77, 14);
        ((System.Windows.Forms.Control)Label16).TabIndex = 5;
        ((System.Windows.Forms.Control)Label16).Text = "Due Date";
        Label16.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label13).Location = new System.Drawing.Point(766, 126);
        ((System.Windows.Forms.Control)Label13).Name = "Label13";
        ((System.Windows.Forms.Control)Label13).Size = new System.Drawing.Size(46, 14);
        ((System.Windows.Forms.Control)Label13).TabIndex = 5;
        ((System.Windows.Forms.Control)Label13).Text = "Owner";
        Label13.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label14).Location = new System.Drawing.Point(546, 126);
        ((System.Windows.Forms.Control)Label14).Name = "Label14";
        ((System.Windows.Forms.Control)Label14).Size = new System.Drawing.Size(77, 14);
        ((System.Windows.Forms.Control)Label14).TabIndex = 5;
        ((System.Windows.Forms.Control)Label14).Text = "Project Address";
        Label14.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label11).Location = new System.Drawing.Point(766, 100);
        ((System.Windows.Forms.Control)Label11).Name = "Label11";
        ((System.Windows.Forms.Control)Label11).Size = new System.Drawing.Size(46, 14);
        ((System.Windows.Forms.Control)Label11).TabIndex = 5;
        ((System.Windows.Forms.Control)Label11).Text = "Contact";
        Label11.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label12).Location = new System.Drawing.Point(546, 100);
        ((System.Windows.Forms.Control)Label12).Name = "Label12";
        ((System.Windows.Forms.Control)Label12).Size = new System.Drawing.Size(77, 14);
        ((System.Windows.Forms.Control)Label12).TabIndex = 5;
        ((System.Windows.Forms.Control)Label12).Text = "Project Contact";
        Label12.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label10).Location = new System.Drawing.Point(546, 36);
        ((System.Windows.Forms.Control)Label10).Name = "Label10";
        ((System.Windows.Forms.Control)Label10).Size = new System.Drawing.Size(77, 14);
        ((System.Windows.Forms.Control)Label10).TabIndex = 5;
        ((System.Windows.Forms.Control)Label10).Text = "Project Address";
        Label10.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label8).Location = new System.Drawing.Point(546, 10);
        ((System.Windows.Forms.Control)Label8).Name = "Label8";
        ((System.Windows.Forms.Control)Label8).Size = new System.Drawing.Size(78, 14);
        ((System.Windows.Forms.Control)Label8).TabIndex = 5;
        ((System.Windows.Forms.Control)Label8).Text = "Project Name";
        Label8.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label7).Location = new System.Drawing.Point(8, 145);
        ((System.Windows.Forms.Control)Label7).Name = "Label7";
        ((System.Windows.Forms.Control)Label7).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label7).TabIndex = 5;
        ((System.Windows.Forms.Control)Label7).Text = "Issue Date";
        Label7.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label6).Location = new System.Drawing.Point(8, 91);
        ((System.Windows.Forms.Control)Label6).Name = "Label6";
        ((System.Windows.Forms.Control)Label6).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label6).TabIndex = 5;
        ((System.Windows.Forms.Control)Label6).Text = "Customer";
        Label6.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label5).Location = new System.Drawing.Point(8, 63);
        ((System.Windows.Forms.Control)Label5).Name = "Label5";
        ((System.Windows.Forms.Control)Label5).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label5).TabIndex = 5;
        ((System.Windows.Forms.Control)Label5).Text = "Payment Terms";
        Label5.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label3).Location = new System.Drawing.Point(8, 36);
        ((System.Windows.Forms.Control)Label3).Name = "Label3";
        ((System.Windows.Forms.Control)Label3).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label3).TabIndex = 5;
        ((System.Windows.Forms.Control)Label3).Text = "Project";
        Label3.UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)Label2).Location = new System.Drawing.Point(8, 10);
        ((System.Windows.Forms.Control)Label2).Name = "Label2";
        ((System.Windows.Forms.Control)Label2).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)Label2).TabIndex = 5;
        ((System.Windows.Forms.Control)Label2).Text = "Return No";
        Label2.UseVisualThemeForForeground = false;
        BtnProj.Id = "BProj";
        ((System.Windows.Forms.Control)BtnProj).Location = new System.Drawing.Point(8, 440);
        ((System.Windows.Forms.Control)BtnProj).Name = "BtnAgent";
        ((System.Windows.Forms.Control)BtnProj).Size = new System.Drawing.Size(75, 27);
        ((System.Windows.Forms.Control)BtnProj).TabIndex = 4;
        ((System.Windows.Forms.Control)BtnProj).TabStop = false;
        ((System.Windows.Forms.Control)BtnProj).Text = "Delete";
        ((System.Windows.Forms.Control)BtnProj).Click += new System.EventHandler(Grid_KeyDown);
        detailGrid.AutoAddCheckCols = StringTable.elf(1331149070);
        detailGrid.AutoAddRow = true;
        detailGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        detailGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
        detailGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        detailGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
        detailGrid.Cols = 3;
        detailGrid.EditDataSource = string.Empty;
        detailGrid.FixedCols = 1;
        detailGrid.FixedRows = 1;
        ((System.Windows.Forms.Control)detailGrid).Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        detailGrid.ForeignKey = string.Empty;
        detailGrid.KeyIndex = 0;
        ((System.Windows.Forms.Control)detailGrid).Location = new System.Drawing.Point(8, 178);
        detailGrid.MultiSelect = false;
        ((System.Windows.Forms.Control)detailGrid).Name = "Grid";
        detailGrid.Rows = 3;
        ((System.Windows.Forms.Control)detailGrid).Size = new System.Drawing.Size(936, 254);
        ((System.Windows.Forms.Control)detailGrid).TabIndex = 17;
        detailGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(Grid_CellChange);
        detailGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(Grid_KeyEnter);
        detailGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(Grid_ButtonClick);
        ((System.Windows.Forms.Control)startDatePicker).BackColor = System.Drawing.Color.White;
        ((System.Windows.Forms.Control)startDatePicker).Enabled = false;
        ((System.Windows.Forms.DateTimePicker)startDatePicker).Format = System.Windows.Forms.DateTimePickerFormat.Short;
        startDatePicker.Label = (string)null;
        ((System.Windows.Forms.Control)startDatePicker).Location = new System.Drawing.Point(114, 142);
        startDatePicker.Mandatory = false;
        ((System.Windows.Forms.Control)startDatePicker).Name = "fldcontractdate";
        startDatePicker.ReadOnly = false;
        ((System.Windows.Forms.Control)startDatePicker).Size = new System.Drawing.Size(80, 20);
        ((System.Windows.Forms.Control)startDatePicker).TabIndex = 8;
        ((System.Windows.Forms.Control)invoiceDatePicker).BackColor = System.Drawing.Color.White;
        ((System.Windows.Forms.DateTimePicker)invoiceDatePicker).Format = System.Windows.Forms.DateTimePickerFormat.Short;
        invoiceDatePicker.Label = (string)null;
        ((System.Windows.Forms.Control)invoiceDatePicker).Location = new System.Drawing.Point(114, 33);
        invoiceDatePicker.Mandatory = false;
        ((System.Windows.Forms.Control)invoiceDatePicker).Name = "fldretinvdate";
        invoiceDatePicker.ReadOnly = false;
        ((System.Windows.Forms.Control)invoiceDatePicker).Size = new System.Drawing.Size(80, 20);
        ((System.Windows.Forms.Control)invoiceDatePicker).TabIndex = 1;
        contractCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        contractCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        ((System.Windows.Forms.Control)contractCombo).BackColor = System.Drawing.Color.White;
        contractCombo.DataType = FieldDataType.String;
        ((System.Windows.Forms.ListControl)contractCombo).FormattingEnabled = true;
        contractCombo.Label = (string)null;
        ((System.Windows.Forms.Control)contractCombo).Location = new System.Drawing.Point(114, 87);
        contractCombo.Mandatory = true;
        ((System.Windows.Forms.Control)contractCombo).Name = "fldcontractno";
        contractCombo.ReadOnly = true;
        contractCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)contractCombo).Size = new System.Drawing.Size(100, 22);
        ((System.Windows.Forms.Control)contractCombo).TabIndex = 4;
        contractCombo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(TxtCCCode_CustomDropDown);
        projectCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        projectCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        ((System.Windows.Forms.Control)projectCombo).BackColor = System.Drawing.Color.White;
        projectCombo.DataType = FieldDataType.String;
        ((System.Windows.Forms.ListControl)projectCombo).FormattingEnabled = true;
        projectCombo.Label = (string)null;
        ((System.Windows.Forms.Control)projectCombo).Location = new System.Drawing.Point(114, 59);
        projectCombo.Mandatory = true;
        ((System.Windows.Forms.Control)projectCombo).Name = "fldprojcode";
        projectCombo.ReadOnly = true;
        projectCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)projectCombo).Size = new System.Drawing.Size(100, 22);
        ((System.Windows.Forms.Control)projectCombo).TabIndex = 2;
        projectCombo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(BtnProj_Click);
        ((System.Windows.Forms.Control)TotalCost).BackColor = System.Drawing.Color.White;
        TotalCost.DataType = FieldDataType.Money;
        ((System.Windows.Forms.Control)TotalCost).Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
        TotalCost.FormatString = string.Empty;
        TotalCost.Label = (string)null;
        ((System.Windows.Forms.Control)TotalCost).Location = new System.Drawing.Point(844, 440);
        TotalCost.Mandatory = false;
        ((System.Windows.Forms.Control)TotalCost).Name = "fldtotreleaseamt";
        ((System.Windows.Forms.TextBoxBase)TotalCost).ReadOnly = true;
        TotalCost.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)TotalCost).Size = new System.Drawing.Size(100, 21);
        ((System.Windows.Forms.Control)TotalCost).TabIndex = 15;
        ((System.Windows.Forms.Control)TotalCost).TabStop = false;
        ((System.Windows.Forms.Control)statusBox).BackColor = System.Drawing.Color.White;
        statusBox.DataType = FieldDataType.String;
        statusBox.FormatString = string.Empty;
        statusBox.Label = (string)null;
        ((System.Windows.Forms.Control)statusBox).Location = new System.Drawing.Point(626, 148);
        statusBox.Mandatory = false;
        ((System.Windows.Forms.Control)statusBox).Name = "fldstatus";
        ((System.Windows.Forms.TextBoxBase)statusBox).ReadOnly = true;
        statusBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)statusBox).Size = new System.Drawing.Size(100, 20);
        ((System.Windows.Forms.Control)statusBox).TabIndex = 16;
        ((System.Windows.Forms.Control)amountBox).BackColor = System.Drawing.Color.White;
        amountBox.DataType = FieldDataType.String;
        amountBox.FormatString = string.Empty;
        amountBox.Label = (string)null;
        ((System.Windows.Forms.Control)amountBox).Location = new System.Drawing.Point(817, 122);
        amountBox.Mandatory = false;
        ((System.Windows.Forms.Control)amountBox).Name = "ProjOwnerFax";
        ((System.Windows.Forms.TextBoxBase)amountBox).ReadOnly = true;
        amountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)amountBox).Size = new System.Drawing.Size(102, 20);
        ((System.Windows.Forms.Control)amountBox).TabIndex = 15;
        ((System.Windows.Forms.Control)taxAmountBox).BackColor = System.Drawing.Color.White;
        taxAmountBox.DataType = FieldDataType.String;
        taxAmountBox.FormatString = string.Empty;
        taxAmountBox.Label = (string)null;
        ((System.Windows.Forms.Control)taxAmountBox).Location = new System.Drawing.Point(626, 122);
        taxAmountBox.Mandatory = false;
        ((System.Windows.Forms.Control)taxAmountBox).Name = "ECustFax";
        ((System.Windows.Forms.TextBoxBase)taxAmountBox).ReadOnly = true;
        taxAmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)taxAmountBox).Size = new System.Drawing.Size(129, 20);
        ((System.Windows.Forms.Control)taxAmountBox).TabIndex = 14;
        ((System.Windows.Forms.Control)netAmountBox).BackColor = System.Drawing.Color.White;
        netAmountBox.DataType = FieldDataType.String;
        netAmountBox.FormatString = string.Empty;
        netAmountBox.Label = (string)null;
        ((System.Windows.Forms.Control)netAmountBox).Location = new System.Drawing.Point(817, 96);
        netAmountBox.Mandatory = false;
        ((System.Windows.Forms.Control)netAmountBox).Name = "LabelSubmitDate";
        ((System.Windows.Forms.TextBoxBase)netAmountBox).ReadOnly = true;
        netAmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)netAmountBox).Size = new System.Drawing.Size(102, 20);
        ((System.Windows.Forms.Control)netAmountBox).TabIndex = 13;
        ((System.Windows.Forms.Control)discountBox).BackColor = System.Drawing.Color.White;
        discountBox.DataType = FieldDataType.String;
        discountBox.FormatString = string.Empty;
        discountBox.Label = (string)null;
        ((System.Windows.Forms.Control)discountBox).Location = new System.Drawing.Point(626, 96);
        discountBox.Mandatory = false;
        ((System.Windows.Forms.Control)discountBox).Name = StringTable.elf(1331094045);
        ((System.Windows.Forms.TextBoxBase)discountBox).ReadOnly = true;
        discountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)discountBox).Size = new System.Drawing.Size(129, 20);
        ((System.Windows.Forms.Control)discountBox).TabIndex = 12;
        ((System.Windows.Forms.Control)remarksBox).BackColor = System.Drawing.Color.White;
        remarksBox.DataType = FieldDataType.String;
        remarksBox.FormatString = string.Empty;
        remarksBox.Label = (string)null;
        ((System.Windows.Forms.Control)remarksBox).Location = new System.Drawing.Point(626, 33);
        remarksBox.Mandatory = false;
        ((System.Windows.Forms.TextBoxBase)remarksBox).Multiline = true;
        ((System.Windows.Forms.Control)remarksBox).Name = StringTable.elf(1331094171);
        ((System.Windows.Forms.TextBoxBase)remarksBox).ReadOnly = true;
        ((System.Windows.Forms.TextBox)remarksBox).ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        remarksBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)remarksBox).Size = new System.Drawing.Size(293, 57);
        ((System.Windows.Forms.Control)remarksBox).TabIndex = 11;
        ((System.Windows.Forms.Control)referenceBox).BackColor = System.Drawing.Color.White;
        referenceBox.DataType = FieldDataType.String;
        referenceBox.FormatString = string.Empty;
        referenceBox.Label = (string)null;
        ((System.Windows.Forms.Control)referenceBox).Location = new System.Drawing.Point(626, 7);
        referenceBox.Mandatory = false;
        ((System.Windows.Forms.Control)referenceBox).Name = "fldcustname";
        ((System.Windows.Forms.TextBoxBase)referenceBox).ReadOnly = true;
        referenceBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)referenceBox).Size = new System.Drawing.Size(254, 20);
        ((System.Windows.Forms.Control)referenceBox).TabIndex = 10;
        ((System.Windows.Forms.Control)contractNameBox).BackColor = System.Drawing.Color.White;
        contractNameBox.DataType = FieldDataType.String;
        contractNameBox.FormatString = string.Empty;
        contractNameBox.Label = (string)null;
        ((System.Windows.Forms.Control)contractNameBox).Location = new System.Drawing.Point(220, 87);
        contractNameBox.Mandatory = false;
        ((System.Windows.Forms.Control)contractNameBox).Name = "fldcontractdesc";
        ((System.Windows.Forms.TextBoxBase)contractNameBox).ReadOnly = true;
        contractNameBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)contractNameBox).Size = new System.Drawing.Size(212, 20);
        ((System.Windows.Forms.Control)contractNameBox).TabIndex = 5;
        ((System.Windows.Forms.Control)contractNameBox).TabStop = false;
        ((System.Windows.Forms.Control)projectNameBox).BackColor = System.Drawing.Color.White;
        projectNameBox.DataType = FieldDataType.String;
        projectNameBox.FormatString = string.Empty;
        projectNameBox.Label = (string)null;
        ((System.Windows.Forms.Control)projectNameBox).Location = new System.Drawing.Point(220, 59);
        projectNameBox.Mandatory = false;
        ((System.Windows.Forms.Control)projectNameBox).Name = "fldprojname";
        ((System.Windows.Forms.TextBoxBase)projectNameBox).ReadOnly = true;
        projectNameBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)projectNameBox).Size = new System.Drawing.Size(212, 20);
        ((System.Windows.Forms.Control)projectNameBox).TabIndex = 3;
        ((System.Windows.Forms.Control)projectNameBox).TabStop = false;
        ((System.Windows.Forms.Control)numberBox).BackColor = System.Drawing.Color.White;
        numberBox.DataType = FieldDataType.String;
        numberBox.FormatString = string.Empty;
        numberBox.Label = (string)null;
        ((System.Windows.Forms.Control)numberBox).Location = new System.Drawing.Point(114, 7);
        numberBox.Mandatory = true;
        ((System.Windows.Forms.Control)numberBox).Name = "fldretinvno";
        numberBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)numberBox).Size = new System.Drawing.Size(100, 20);
        ((System.Windows.Forms.Control)numberBox).TabIndex = 0;
        TabPage1.ActiveControl = (System.Windows.Forms.Control)null;
        ((System.Windows.Forms.Control)TabPage1).Controls.Add((System.Windows.Forms.Control)LV);
        ((Elegant.Ui.Control)TabPage1).KeyTip = (string)null;
        ((System.Windows.Forms.Control)TabPage1).Name = "TabPage1";
        ((System.Windows.Forms.Control)TabPage1).Size = new System.Drawing.Size(954, 473);
        ((System.Windows.Forms.Control)TabPage1).TabIndex = 1;
        ((System.Windows.Forms.Control)TabPage1).Text = "TabPage1";
        ((System.Windows.Forms.Control)LV).BackColor = System.Drawing.Color.Transparent;
        LV.ColTypes = (string)null;
        LV.Columns = (string)null;
        ((System.Windows.Forms.Control)LV).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)LV).Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        ((System.Windows.Forms.Control)LV).Location = new System.Drawing.Point(0, 0);
        LV.LocTitles = (string)null;
        ((System.Windows.Forms.Control)LV).Name = "lvBrowse";
        LV.ShowContextMenu = false;
        ((System.Windows.Forms.Control)LV).Size = new System.Drawing.Size(954, 473);
        ((System.Windows.Forms.Control)LV).TabIndex = 0;
        LV.Titles = (string)null;
        TabPage2.ActiveControl = (System.Windows.Forms.Control)null;
        ((System.Windows.Forms.Control)TabPage2).Controls.Add((System.Windows.Forms.Control)Memo);
        ((Elegant.Ui.Control)TabPage2).KeyTip = (string)null;
        ((System.Windows.Forms.Control)TabPage2).Name = "TabPage2";
        ((System.Windows.Forms.Control)TabPage2).Size = new System.Drawing.Size(954, 473);
        ((System.Windows.Forms.Control)TabPage2).TabIndex = 3;
        ((System.Windows.Forms.Control)TabPage2).Text = "TabPage2";
        ((System.Windows.Forms.Control)Memo).BackColor = System.Drawing.Color.White;
        Memo.DataType = FieldDataType.String;
        ((System.Windows.Forms.Control)Memo).Dock = System.Windows.Forms.DockStyle.Fill;
        Memo.FormatString = string.Empty;
        Memo.Label = (string)null;
        ((System.Windows.Forms.Control)Memo).Location = new System.Drawing.Point(0, 0);
        Memo.Mandatory = false;
        ((System.Windows.Forms.TextBoxBase)Memo).Multiline = true;
        ((System.Windows.Forms.Control)Memo).Name = "fldnotes";
        Memo.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)Memo).Size = new System.Drawing.Size(954, 473);
        ((System.Windows.Forms.Control)Memo).TabIndex = 0;
        base.ClientSize = new System.Drawing.Size(973, 568);
        base.Controls.Add((System.Windows.Forms.Control)mainTabControl);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "RetainInv";
        base.ShowActionButton = true;
        base.ShowAttachBtn = true;
        base.ShowPrintBtn = true;
        this.Text = "Retention Invoice";
        Load += new System.EventHandler(RetainInv_Load);
        base.Controls.SetChildIndex((System.Windows.Forms.Control)mainTabControl, 0);
        base.Controls.SetChildIndex((System.Windows.Forms.Control)pnlBar, 0);
        ((System.Windows.Forms.Control)mainTab).ResumeLayout(false);
        ((System.Windows.Forms.Control)mainTab).PerformLayout();
        ((System.Windows.Forms.Control)TabPage1).ResumeLayout(false);
        ((System.Windows.Forms.Control)TabPage2).ResumeLayout(false);
        ((System.Windows.Forms.Control)TabPage2).PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    // Event handlers

    private void RetainInv_Load(object sender, System.EventArgs e)
    {
        // Titles come in title,width pairs. The trailing ID column has width 0, so the key stays
        // in the list without showing.
        LV.Titles = "Return No,200,Owner,100,Contract No,110,Project,181,Return Date,90,Amount,90,ID,0";
        // Columns line up by position with the titles above, so the two lists must keep the same
        // count and order.
        LV.Columns = "retinvno,custname,contractno,projname,retinvdate,totreleaseamt,retinvid";
        LV.ColSeq = "retinvno,custname,contractno,projname";
        // The browse list is limited to the current company's rows and keyed by retinvid, which
        // Print reads back through GetSelItemId.
        LV.Init("retaininvhead", 
            "retaininvhead.compid=" + UserProfile.compid, 
            "retinvid");
        focusctrl = numberBox;
        // Grid columns are created before New and before cell (1,1) is focused, since both act on
        // the grid.
        InitGrid();
        New();
        mainTabControl.SelectFirstTab();
        // Row 0 and column 0 are the fixed header cells (FixedRows and FixedCols are 1), so (1,1)
        // is the first editable cell.
        detailGrid.Cell(1, 1).SetFocus();
  }

    /// <summary>
    /// Defines the grid columns. Later code finds cells by the second argument, the data field name
    /// (for example Cell(row, "releaseamt")), not by the title.
    /// </summary>
    private void InitGrid()
    {
        detailGrid.AddColumn("line", "itemcode", RSGColType.COL_LINE, 80, 15, true, false);
        detailGrid.AddColumn("activity", "itemdesc", RSGColType.COL_STRING, 150, 50, true, true);
        detailGrid.AddColumn("unit", "unitcode", RSGColType.COL_STRING, 60, 15, false, true);
        detailGrid.AddColumn("qty", "unitqty", RSGColType.COL_INTEGER, 60, 15, false, true);
        detailGrid.AddColumn("prate", "unitcost", RSGColType.COL_DOUBLE, 80, 15, false, true);
        detailGrid.AddColumn("wad", "woavgmaterialdia", RSGColType.COL_DOUBLE, 80, 15, false, true);
        detailGrid.AddColumn("wa", "retainamt", RSGColType.COL_DOUBLE, 80, 15, false, true);
        detailGrid.AddColumn("rbal", StringTable.elf(1331154790), RSGColType.COL_MONEY, 80, 15, false, true);
        detailGrid.AddColumn("rbad", "retrecbaldia", RSGColType.COL_DOUBLE, 80, 15, false, true);
        // Release percentage column; Grid_CellChange validates it and fills releaseamt from it.
        detailGrid.AddColumn("rrad", "releaseper", RSGColType.COL_INTEGER, 80, 15, true, false);
        detailGrid.AddColumn("rra", "releaseamt", RSGColType.COL_DOUBLE, 80, 15, true, true);
        // Width 0 hides totcomplete, which Grid_CellChange fills as recovered balance plus this
        // release.
        detailGrid.AddColumn("rab", "totcomplete", RSGColType.COL_DOUBLE, 0, 15, true, true);
        // The hidden zero-width columns carry item and header keys so they are saved with each
        // row, and the line's own key, by which a saved line is updated and not inserted again.
        detailGrid.AddColumn("projconitemid", "contractitemid", 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, "", false);
        detailGrid.AddColumn("projconitemline", "projcontractid", 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, "", false);
        detailGrid.AddColumn("retinvid", "retinvid", 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, "", false);
        detailGrid.AddColumn("projconitemrecnum", "projconitemrecnum", 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, "", false);
        detailGrid.AddColumn("retinvdetid", "RETINVDETID", 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, "", false);
        // Binds the grid to RetainInvDetail rows linked to the header by retinvid, which AfterSave
        // fills before updating.
        detailGrid.InitGrid(new RetainInvDetail(), "retinvid");
        detailGrid.Cell(0, "itemcode").WrapText = true;
        detailGrid.Cell(0, "retainamt").WrapText = true;
        detailGrid.Cell(0, "releaseamt").WrapText = true;
        // A taller header row gives room for the three wrapped titles set above.
        detailGrid.Row(0).Height = 30;

    }


    /// <summary>
    /// Handler for projectCombo's drop-down; nothing changes if the list is closed without a
    /// choice.
    /// </summary>
    private void BtnProj_Click(object p)
    {
        DataRow[] r = Projects.ShowList(projectCombo, new Point?());
        if (r != null)
        {
            // The first selected row supplies the project id, code and name.
            projectIdLabel.Text = r[0]["projectid"].ToString();
            projectCombo.Text = r[0]["projcode"].ToString();
            projectNameBox.Text = r[0]["projname"].ToString();
            // Every contract, customer and term field is cleared first, so nothing from the
            // previous project is left if the proj query below finds no row.
            contractCombo.Text = String.Empty;
            contractNameBox.Text = String.Empty;
            startDatePicker.Value = System.DateTime.Now;
            contractIdLabel.Text = String.Empty;
            referenceBox.Text = String.Empty;
            remarksBox.Text = String.Empty;
            discountBox.Text = String.Empty;
            netAmountBox.Text = String.Empty;
            taxAmountBox.Text = String.Empty;
            amountBox.Text = String.Empty;
            itemIdLabel.Text = String.Empty;
            contractIdLabel.Text = String.Empty;
            paytermCombo.Text = String.Empty;
            paytermDescriptionBox.Text = String.Empty;
            paytermIdLabel.Text = String.Empty;

            // Reads the project row for this company and year; its fields seed the contract, term
            // and customer values.
            SQLQuery rs = new SQLQuery("select * from proj where projid=" + projectIdLabel.IntegerValue + " and compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid, false);
            if (rs.Count > 0)
            {
                contractCombo.Text = rs.GetString("agentid");
                contractNameBox.Text = rs.GetString("projcname");
                // The start date picker takes the project's completion date.
                startDatePicker.Text = rs.GetString("projcompletedate");
                paytermCombo.Text = rs.GetString("paytermcode");
                paytermDescriptionBox.Text = rs.GetString("paytermdesc");
                paytermIdLabel.Text = rs.GetString("paytermid");
                itemIdLabel.Text = rs.GetString("projconitemline");
                // The customer key comes from the project's debid, and the debtor query below uses
                // it.
                contractIdLabel.Text = rs.GetString("debid");
                contractCombo.ResetColor();
                // The due date is counted from the invoice date as it stands now.
                PreviousDate = invoiceDatePicker.Value;
                if (paytermIdLabel.IntegerValue != 0)
                {
                    dueDatePicker.Value = Payterm.CalcDuePeriod(PreviousDate, paytermIdLabel.IntegerValue);
                    dueDatePicker.Enabled = false;
                }

                // get Customer Info
                SQLQuery rs2 = new SQLQuery(false);
                // The customer's name, address, contact, phone, fax and email fill the read-only
                // boxes on the right.
                rs2.Execute("select * from debtor where debid=" + contractIdLabel.IntegerValue, null);
                if (rs2.Count > 0)
                {
                    referenceBox.Text = rs2.GetString("debname");
                    remarksBox.Text = rs2.GetString("debaddress");
                    discountBox.Text = rs2.GetString("debcontactname");
                    netAmountBox.Text = rs2.GetString("debtel");
                    taxAmountBox.Text = rs2.GetString("debfax");
                    amountBox.Text = rs2.GetString("debemail");

                }
            }
            projectNameBox.ResetColor();
            if (paytermIdLabel.IntegerValue == 0)
            {
                dueDatePicker.Enabled = true;
            }
            // Any lines already in the grid are dropped when the project changes.
            detailGrid.New();
        }
    }

    //CONTRACTOR
    private void TxtCCCode_CustomDropDown(object p)
    {
        // The contract list is filtered by project, so a project must be picked first.
        if (projectIdLabel.IntegerValue == 0)
        {
            Msg.Warning("Please Select Project First.");
            return;
        }
        // A chosen contract overrides the contract, term and customer values set from the project.
        DataRow[] r = ProjContract.ShowList(contractCombo, projectIdLabel.IntegerValue, "Retention Invoice");
        if (r != null)
        {
            contractCombo.Text = r[0]["contractno"].ToString();
            contractNameBox.Text = r[0]["contractdesc"].ToString();
            startDatePicker.Text = r[0]["contractdate"].ToString();
            paytermCombo.Text = r[0]["paytermcode"].ToString();
            paytermDescriptionBox.Text = r[0]["paytermdesc"].ToString();
            paytermIdLabel.Text = r[0]["paytermid"].ToString();
            // projcontractid here replaces the projconitemline value taken from the project.
            // Grid_ButtonClick and AfterSave use whichever was set last.
            itemIdLabel.Text = r[0]["projcontractid"].ToString();
            contractIdLabel.Text = r[0]["custid"].ToString();
            PreviousDate = invoiceDatePicker.Value;
            // Unlike BtnProj_Click, a contract with no term does not re-enable the due date
            // picker; it keeps its current state.
            if (paytermIdLabel.IntegerValue != 0)
            {
                dueDatePicker.Value = Payterm.CalcDuePeriod(PreviousDate, paytermIdLabel.IntegerValue);
                dueDatePicker.Enabled = false;
            }

            SQLQuery rs2 = new SQLQuery(false);
            // Same debtor lookup as in BtnProj_Click, now keyed by the contract's custid.
            rs2.Execute("select * from debtor where debid=" + contractIdLabel.IntegerValue, null);
            if (rs2.Count > 0)
            {
                referenceBox.Text =  rs2.GetString("debname");
                remarksBox.Text = rs2.GetString("debaddress");
                discountBox.Text = rs2.GetString("debcontactname");
                netAmountBox.Text = rs2.GetString("debtel");
                taxAmountBox.Text = rs2.GetString("debfax");
                amountBox.Text = rs2.GetString("debemail");

            }
        }
    }

    /// <summary>
    /// List pick of a payment term. CustomDropDownHandler takes one object argument, as
    /// BtnProj_Click shows, so the drop-down binds to this overload.
    /// </summary>
    private void TxtAgentID_SelectByEnter(object p)
    {
        DataRow[] r = Payterm.ShowList(paytermCombo);
        // PreviousDate is updated even when the list is closed without a choice.
        PreviousDate = invoiceDatePicker.Value;
        if (r != null)
        {
            paytermIdLabel.Text = r[0]["paytermid"].ToString();
            paytermCombo.Text = r[0]["paytermcode"].ToString();
            paytermDescriptionBox.Text = r[0]["paytermdesc"].ToString();
            if (paytermIdLabel.IntegerValue != 0)
            {
                dueDatePicker.Value = Payterm.CalcDuePeriod(PreviousDate, paytermIdLabel.IntegerValue);
                dueDatePicker.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Resolves a term code typed into paytermCombo. An empty box does nothing.
    /// </summary>
    private void TxtAgentID_SelectByEnter()
    {
        PreviousDate = invoiceDatePicker.Value;
        if (paytermCombo.Text != string.Empty)
        {
            // Single quotes in the typed code are doubled before it goes into the SQL text.
            DataRow r1 = SQLQuery.GetRow("select * from term where paytermcode='" + paytermCombo.Text.Replace("'", "''") + "'", null);
            if (r1 != null)
            {
                paytermIdLabel.Text = r1["paytermid"].ToString();
                paytermCombo.Text = r1["paytermcode"].ToString();
                paytermDescriptionBox.Text = r1["paytermdesc"].ToString();
                // A found term with id 0 fills the code and description but leaves the due date
                // and picker as they were.
                if (paytermIdLabel.IntegerValue != 0)
                {
                    dueDatePicker.Value = Payterm.CalcDuePeriod(PreviousDate, paytermIdLabel.IntegerValue);
                    dueDatePicker.Enabled = false;
                    return;
                }
            }
            else
            {
                // An unknown code warns and clears the box; the hidden id and description keep
                // their earlier values.
                Msg.Warning("Agent Type Not found.");
                paytermCombo.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Only the button on the itemcode column opens the item list; buttons on other columns do
    /// nothing here.
    /// </summary>
    private void Grid_ButtonClick(object p, FlexCell.Grid.ButtonClickEventArgs e)
    {
        if (e.Col == detailGrid.IndexOf("itemcode"))
        {
            // The list opens at the clicked cell's position.
            Point location = detailGrid.Cell(e.Row, e.Col).Bounds.Location;
            // Items are limited to those under the value in itemIdLabel.
            DataRow[] r = ProjContractItem.ShowList(detailGrid, new Point?(location), itemIdLabel.IntegerValue, "Retention Invoice");
            if (r != null)
            {
                // check for duplicates
                if (detailGrid.Exists(detailGrid.IndexOf("contractitemid").ToString(), r[0]["contractitemid"].ToString(),0))
                {
                    Msg.Warning("Contract Item already exist.");
                    return ;
                }

                detailGrid.Cell(e.Row, "itemcode").Text = r[0]["itemcode"].ToString();
                detailGrid.Cell(e.Row, "itemdesc").Text = r[0]["itemdesc"].ToString();
                detailGrid.Cell(e.Row, "unitcode").Text = r[0]["unit"].ToString();
                detailGrid.Cell(e.Row, "unitqty").Text = r[0]["unitqty"].ToString();
                detailGrid.Cell(e.Row, "unitcost").Text = r[0]["unitcost"].ToString();
                // woavgmaterialdia is set to the retained amount, so release percentages are
                // measured against the full retained amount.
                detailGrid.Cell(e.Row, "woavgmaterialdia").Text = r[0]["retainamt"].ToString();
                // The rbal column starts at the item's full retained amount.
                detailGrid.Cell(e.Row, StringTable.elf(1331154790)).Text = r[0]["retainamt"].ToString();
                detailGrid.Cell(e.Row, "retainamt").Text = r[0]["retainamt"].ToString();
                // contractitemid is the key the duplicate check above compares against.
                detailGrid.Cell(e.Row, "contractitemid").Text = r[0]["contractitemid"].ToString();

                SQLQuery rs = new SQLQuery(false);
                // The query text comes from StringTable pieces joined with the item, itemIdLabel
                // and project ids. Only its retrecbalamt field is read.
                rs.Execute(StringTable.elf(1331153529) + r[0]["contractitemid"] + StringTable.elf(1330918685) + itemIdLabel.IntegerValue +
                           StringTable.elf(1330918690) + projectIdLabel.IntegerValue, null);
                // The earlier recovered balance is copied in only when a row came back, the field
                // is not empty and the item id is positive; otherwise the balance starts at 0.00.
                if (rs.Count > 0 && rs.GetString("retrecbalamt") != string.Empty && detailGrid.Cell(e.Row, "contractitemid").IntegerValue > 0)
                {
                    detailGrid.Cell(e.Row, "retrecbalamt").Text = rs.GetString("retrecbalamt");
                    return;
                }
                detailGrid.Cell(e.Row, "retrecbalamt").Text = "0.00";

            }
        }
    }

    /// <summary>
    /// Reacts per column: percentage, amount, recovered balance or item key. Each branch rewrites
    /// other cells of the same row.
    /// </summary>
    private void Grid_CellChange(object p, FlexCell.Grid.CellChangeEventArgs e)
    {
        // Row 0 holds the column titles.
        if (e.Row == 0) return;

        if (e.Col == detailGrid.IndexOf("releaseper"))
        {
            double SheetBalance;

            // Check Entry and Validate Entry
            if (detailGrid.Cell(e.Row, "releaseper").DoubleValue > 0 &&
                detailGrid.Cell(e.Row, "releaseper").DoubleValue <= detailGrid.Cell(e.Row, StringTable.elf(1331154790)).DoubleValue)
            {
                SheetBalance = 0;
                // SheetBalance is what is still unrecovered. For example, retainamt 5000 less
                // retrecbalamt 4000 leaves 1000; a result of 0 clears the row's entries and warns.
                SheetBalance = detailGrid.Cell(e.Row, "retainamt").DoubleValue - detailGrid.Cell(e.Row, "retrecbalamt").DoubleValue;
                if (SheetBalance == 0)
                {
                    detailGrid.Cell(e.Row, "releaseper").Text = String.Empty;
                    detailGrid.Cell(e.Row, "releaseamt").Text = String.Empty;
                    detailGrid.Cell(e.Row, "totcomplete").Text = String.Empty;
                    Msg.Warning("No balance Value");
                    return;
                }
                // The typed value is a percentage of woavgmaterialdia. For example, 10 on a base
                // of 5000 gives 10 * 5000 / 100 = 500 in releaseamt.
                detailGrid.Cell(e.Row, "releaseamt").Text =
                        ((detailGrid.Cell(e.Row, "releaseper").DoubleValue * detailGrid.Cell(e.Row, "woavgmaterialdia").DoubleValue) / 100).ToString();

            }
            else if (detailGrid.Cell(e.Row, "releaseper").DoubleValue > detailGrid.Cell(e.Row, StringTable.elf(1331154790)).DoubleValue)
            {
                Msg.Warning("You are exceeding the Assessment amount for current visit.");
                detailGrid.Cell(e.Row, "releaseper").Text = String.Empty;
                detailGrid.Cell(e.Row, "releaseamt").Text = String.Empty;
                return;
            }
        }
        if (e.Col == detailGrid.IndexOf("releaseamt"))
        {
            double SheetBalance;
            SheetBalance = 0;
            // Same unrecovered balance as above. An amount is valid when it is above 0 and at most
            // this balance.
            SheetBalance = detailGrid.Cell(e.Row, "retainamt").DoubleValue - detailGrid.Cell(e.Row, "retrecbalamt").DoubleValue;

            // Check Entry and Validate Entry
            if (detailGrid.Cell(e.Row, "releaseamt").DoubleValue <= SheetBalance &&
                detailGrid.Cell(e.Row, "releaseamt").DoubleValue > 0) // Normal Weightage
            {
                // The percentage is worked back from the amount. For example, 500 on a base of
                // 5000 gives 500 / 5000 * 100 = 10.
                detailGrid.Cell(e.Row, "releaseper").Text = ((detailGrid.Cell(e.Row, "releaseamt").DoubleValue / detailGrid.Cell(e.Row, "woavgmaterialdia").DoubleValue) * 100).ToString();
                // totcomplete is the running recovered total: the earlier balance plus this entry. For
                // example, 4000 + 500 = 4500.
                detailGrid.Cell(e.Row, "totcomplete").Text = (detailGrid.Cell(e.Row, "retrecbalamt").DoubleValue + detailGrid.Cell(e.Row, "releaseamt").DoubleValue).ToString();
            }
            else // Special weightage
            {
                // OpenDiaNo is the largest percentage the balance allows. For example, a balance
                // of 1000 on a base of 5000 gives 20.
                double OpenDiaNo = 0;
                if (SheetBalance != 0)
                {
                    OpenDiaNo = (SheetBalance / detailGrid.Cell(e.Row, "woavgmaterialdia").DoubleValue) * 100;
                }
                // An out-of-range amount is always cleared; the warning appears only when a
                // balance remains and the current percentage exceeds OpenDiaNo.
                if (SheetBalance != 0 && detailGrid.Cell(e.Row, "releaseper").DoubleValue > OpenDiaNo)
                {
                    Msg.Warning("You are exceeding the Assessement for more than opening prodection." + OpenDiaNo + " Percentage is allowed");
                    detailGrid.Cell(e.Row, "releaseper").Text = String.Empty;
                    detailGrid.Cell(e.Row, "releaseamt").Text = String.Empty;
                    detailGrid.Cell(e.Row, "totcomplete").Text = String.Empty;
                    return;
                }
                else
                {
                    detailGrid.Cell(e.Row, "releaseper").Text = String.Empty;
                    detailGrid.Cell(e.Row, "releaseamt").Text = String.Empty;
                    detailGrid.Cell(e.Row, "totcomplete").Text = String.Empty;
                }
            }

            // The invoice total is recomputed only when an amount is entered. A percentage entry
            // fills releaseamt, which is expected to raise this event again.
            TotalCost.Text = detailGrid.GetTotal("releaseamt").ToString();
            // A zero or negative total leaves LabuseRate at its earlier value.
            if (TotalCost.DoubleValue > 0)
            {
                LabuseRate.Text =TotalCost.DoubleValue.ToString();
            }
        }
        if (e.Col == detailGrid.IndexOf("retrecbalamt"))
        {
            // When the retained amount is fully recovered, the row is removed. A row is then added
            // so the grid keeps its row count.
            if ((detailGrid.Cell(e.Row, "retainamt").DoubleValue - detailGrid.Cell(e.Row, "retrecbalamt").DoubleValue) == 0 &&
                detailGrid.Cell(e.Row, "retainamt").DoubleValue > 0)
            {
                detailGrid.DeleteRow(e.Row, 0);
                detailGrid.Rows = detailGrid.Rows + 1;
                Msg.Warning("No balance Value");
                return;
            }

            // Keeps the hidden running total in step when the balance changes. For example, 4000 +
            // 500 = 4500.
            detailGrid.Cell(e.Row, "totcomplete").Text = (detailGrid.Cell(e.Row, "retrecbalamt").DoubleValue + detailGrid.Cell(e.Row, "releaseamt").DoubleValue).ToString();
        }
        if (e.Col == detailGrid.IndexOf("contractitemid"))
        {
            SQLQuery rs1 = new SQLQuery(false);
            // Like the lookup in Grid_ButtonClick, this query is built from StringTable pieces
            // with the ids, the company and the item. It is also limited to lines of this invoice
            // (curtab.ID).
            rs1.Execute(StringTable.elf(1330918769) + itemIdLabel.IntegerValue +
                StringTable.elf(1330918426) + projectIdLabel.IntegerValue +
                StringTable.elf(1330918460) + UserProfile.compid +
                StringTable.elf(1330918469) + detailGrid.Cell(e.Row, "contractitemid").IntegerValue +
                " and retaininvdetail.retinvid=" + curtab.ID, null);
            if (rs1.Count > 0 && rs1.GetString("retrecbalamt") != string.Empty)
            {
                detailGrid.Cell(e.Row, "retrecbalamt").Text = rs1.GetString("retrecbalamt");
                return;
            }
            // No matching row, or an empty field, sets the balance to 0.00.
            detailGrid.Cell(e.Row, "retrecbalamt").Text = "0.00";

        }
    }

    /// <summary>
    /// Runs on the Delete button's Click, not on a key press; it removes the row holding the active
    /// cell.
    /// </summary>
    private void Grid_KeyDown(object p, System.EventArgs e)
    {
        detailGrid.DeleteRow(detailGrid.ActiveCell.Row, 0);
    }




    // other functions

    public void AfterNew()
    {
        // A new record starts with the due date editable and an empty grid.
        dueDatePicker.Enabled = true;
        detailGrid.New();
        int newnumber = 0;
        if (Document.IsAuto("Retention Invoice"))
        {
            // With automatic numbering the number box is locked. Without it, ddocuid is stored as
            // 0 and the user types the number.
            numberBox.Text = Document.NewID("Retention Invoice", ref newnumber, String.Empty, true);
            curtab.SetValue("ddocuid", newnumber);
            numberBox.ReadOnly = true;
        }
        else
        {
            numberBox.ReadOnly = false;
            curtab.SetValue("ddocuid", 0);

        }

        detailGrid.Cell(1, 1).SetFocus();
        // Every new record starts with status Current.
        statusBox.Text = "Current";

    }

    public void AfterSave()
    {
        // Every grid row gets the header's ID and the contract value from itemIdLabel before
        // Update writes the lines, so both must be set when this runs.
        detailGrid.Fill("retinvid", curtab.ID, 0);
        detailGrid.Fill("projcontractid", itemIdLabel.IntegerValue, 0);
        detailGrid.Update(0);
        // The account row is written after the lines and uses the TotalCost shown at this point.
        SaveDocAccounts();
    }

    public void AfterEdit()
    {
        // The picker state follows the same rule as the pickers: a stored term locks the due date.
        if (paytermIdLabel.IntegerValue > 0)
        {
            dueDatePicker.Enabled = false;
        }
        else
        {
            dueDatePicker.Enabled = true;
        }
        // Loads the lines of the open invoice into the grid by its ID.
        detailGrid.Edit(curtab.ID, string.Empty, string.Empty, true);
    }

    public bool AfterValidata()
    {
        // A failed grid check stops before any numbering or status changes.
        if (!detailGrid.Validata(true))
        {
            return false;
        }
        // In mode 0 with automatic numbering, a number is drawn again, and the box is overwritten
        // only if it differs from the one shown since AfterNew.
        if (iMode == 0)
        {
            string newID = string.Empty;
            int newnumber = 0;
            if (Document.IsAuto("Retention Invoice"))
            {
                newID = Document.NewID("Retention Invoice", ref newnumber, String.Empty, true);
                curtab.SetValue("ddocuid", newnumber);
                if (numberBox.Text != newID)
                {
                    numberBox.Text = newID;
                }
            }
        }
        // In mode 1, LabuseRate becomes the total less what Payments reports for this invoice. For
        // example, 1500 - 500 = 1000.
        if (iMode == 1)
        {
            double retRecAmount = 0;
            retRecAmount = Payments.GetRetRecAmt(curtab.ID);
            LabuseRate.Text = (TotalCost.DoubleValue - retRecAmount).ToString();
            statusBox.Text = "Current";
        }
        return true;
    }

    public void Print()
    {
        // Prints the invoice selected in the browse list, which need not be the one open on the
        // general tab.
        int iType = LV.GetSelItemId();
        if (iType <= 0)
        {
            Msg.Warning("No Item selected");
            return;
        }

        DataTable table = new DataTable();
        string strSQL = string.Empty;
        // The inner join yields rows only for invoices with at least one detail line, so an
        // invoice without lines shows no preview.
        strSQL = "select retaininvhead.*, retaininvdetail.* from retaininvhead, retaininvdetail " +
                "where retaininvhead.retinvid= retaininvdetail.retinvid and retaininvhead.retinvid=" + iType;

        table = SQLQuery.GetTable(strSQL, null);

        if (table.Rows.Count > 0)
        {
            // The report gets one parameter, named by a StringTable entry, whose value is the
            // company name.
            ReportExporter.PreviewReportFile(table, "Retention Invoice.frx", "retaininvhead", new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, "Retention Invoice");

        }

    }


    /// <summary>
    /// Writes the debit and credit for one account of the current invoice. Rows are keyed by invid
    /// plus accid, so there is at most one row per account.
    /// </summary>
    private void SaveAccounts(int accid,double dbamt,double cramt)
    {
        // Account 0 means the customer has no account, so nothing is written.
        if (accid == 0) return;

        RetInvAccount rinvacc = new RetInvAccount();
        Account acc = new Account();

        // Set when no row existed, so the new row goes through Save; an existing row is opened and
        // then rewritten with Update.
        bool bExist = false;

        if (!rinvacc.Exists("invid=" + curtab.ID + " and accid=" + accid)) 
        {
            rinvacc.New(string.Empty);
            bExist = true;
        }
        else 
        {
            rinvacc.Open("invid=" + curtab.ID + " and accid=" + accid);
        }
        
        // The account's name and code are copied onto the invoice row.
        acc.Open(accid);
        rinvacc.invid = curtab.ID;
        rinvacc.accid = accid;
        rinvacc.accname = acc.accname;
        rinvacc.acccode = acc.acccode;
        rinvacc.dbamt = dbamt;
        rinvacc.cramt = cramt;

        if (bExist) 
        {
            rinvacc.Save(0);
        }
        else 
        {
            rinvacc.Update(0);
        }            
    }

    private void DeleteAccounts(int accid)
    {
        // Skipped in mode 0 and for account 0; otherwise every row of this invoice for the account
        // is deleted.
        if (iMode == 0) return;
        if (accid == 0) return;

        RetInvAccount rinvacc = new RetInvAccount();
        rinvacc.Delete("invid=" + curtab.ID + " and accid=" + accid);
    }


    /// <summary>
    /// Posts the invoice total as a debit on the customer's account. For example, a total of 1500
    /// writes dbamt 1500 and cramt 0; a total of 0 or less deletes the row.
    /// </summary>
    private void SaveDocAccounts()
    {
        Customer deb = new Customer();
        deb.Open(contractIdLabel.IntegerValue);

        if (TotalCost.DoubleValue > 0) 
        {
            SaveAccounts(deb.accid, TotalCost.DoubleValue,0);
        }
        else 
        {
            DeleteAccounts(deb.accid);
        }
    }


    private void Grid_KeyEnter(object p, System.Windows.Forms.KeyEventArgs x)
    {
        // Tab inside the grid moves focus to the number box instead of the next cell;
        // SuppressKeyPress keeps the grid from also handling the key.
        if (x.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            numberBox.Focus();
            x.SuppressKeyPress = true;
        }
    }

}
