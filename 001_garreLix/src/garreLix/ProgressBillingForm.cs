using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using garlaTecBiz.Data;
using garlaTecBiz.Functions;
using teldeVex;

namespace garreLix
{
    #region Class ProgressBillingForm
    /// <summary>
    /// The form is sealed and derives from BaseForm, which supplies curtab, iMode, pnlBar,
    /// focusctrl and New(), all used below.
    /// </summary>
    public sealed class ProgressBillingForm : BaseForm
    {
	    #region Controls Declaration

	    private System.ComponentModel.IContainer components;
	    private Elegant.Ui.TabControl tc;
	    private Elegant.Ui.TabPage tbPage;

	    private Elegant.Ui.Label lbLabel1;
	    private Elegant.Ui.Label lbLabel2;
	    private Elegant.Ui.Label lbLabel3;
	    private Elegant.Ui.Label lbLabel4;
	    private Elegant.Ui.Label lbLabel5;
	    private Elegant.Ui.Label lbLabel6;
	    private Elegant.Ui.Label lbLabel7;
	    private Elegant.Ui.Label lbLabel8;
	    private Elegant.Ui.Label lbLabel9;
	    private Elegant.Ui.Label lbLabel10;
	    private Elegant.Ui.Label lbLabel11;
	    private Elegant.Ui.Label lbLabel12;

	    /// <summary>
	    /// Detail grid. New1 adds its columns, and its CellChange, KeyDown and ButtonClick events
	    /// drive the row and total calculations.
	    /// </summary>
	    private RSFlexGrid gd;
	    private teldeVex.VALRARIXCustComboBox cbDescr;
	    private teldeVex.VALRARIXCustComboBox cbCustomer;
	    private teldeVex.VALRARIXDateTimePicker dtDate;
	    private teldeVex.VALRARIXDateTimePicker dtDueDate;
	    private teldeVex.VALRARIXDateTimePicker dtContDate;
	    private teldeVex.VALRARIXTextBox tbContName;
	    private teldeVex.VALRARIXTextBox tbiDelPiID;
	    private teldeVex.VALRARIXTextBox tbCustName;
	    private teldeVex.VALRARIXTextBox tbAddress;
	    private teldeVex.VALRARIXTextBox tbCustTelno;
	    private teldeVex.VALRARIXTextBox tbCustFax;
	    private teldeVex.VALRARIXTextBox tbCustContact;
	    private teldeVex.VALRARIXTextBox tbFax2;

	    private teldeVex.VALRARIXTextBox tbSubTotal;
	    private teldeVex.VALRARIXTextBox tbTotalVat;
	    private VALRARIXListView iList;
	    
	    private Elegant.Ui.TabPage tpListPage;
	    private Elegant.Ui.TabPage tpRemPage;
	    private teldeVex.VALRARIXTextBox tbRem;

	    private Elegant.Ui.Label lbCustomID;
	    private Elegant.Ui.Label lbContID;
	    private Elegant.Ui.Label lbCustCode;
	    /// <summary>
	    /// These four labels are hidden and serve as value holders for the lookups. lbcharges keeps
	    /// the contract ID, lborigbalance the due period, lbInvNo the customer ID and lbProjectID
	    /// the project ID. Their IntegerValue is read back in the guards and in the queries.
	    /// </summary>
	    private teldeVex.VALRARIXLabel lbcharges;
	    private teldeVex.VALRARIXLabel lborigbalance;
	    private teldeVex.VALRARIXLabel lbInvNo;
	    private teldeVex.VALRARIXLabel lbProjectID;
	    private teldeVex.VALRARIXCustComboBox cbPayterm;
	    private Elegant.Ui.Button btDueDate;
	    private Elegant.Ui.Label lbDueDate;
	    /// <summary>
	    /// Hidden box. duedate_changed reads its DoubleValue as a percentage of the grid's amount
	    /// total.
	    /// </summary>
	    private teldeVex.VALRARIXTextBox tbrecduedate;
	    private teldeVex.VALRARIXTextBox tbrecaccid;
	    private teldeVex.VALRARIXTextBox tblabel;
	    private Elegant.Ui.Label lbDueDate1;
	    /// <summary>
	    /// Hidden, read-only box. It receives either the percentage result from duedate_changed or
	    /// the total of the ColPaidAmt column.
	    /// </summary>
	    private teldeVex.VALRARIXTextBox tbrecamt;
	    /// <summary>
	    /// Read-only footer box that holds the total of the ColBalance column. updatedocacc posts
	    /// it as the sales credit.
	    /// </summary>
	    private teldeVex.VALRARIXTextBox tbreccramt;
	    /// <summary>
	    /// Read-only footer box that holds the total of the ColVATAmt column. updatedocacc posts it
	    /// as the tax credit.
	    /// </summary>
	    private teldeVex.VALRARIXTextBox tbreccharact;
	    /// <summary>
	    /// Read-only footer box that holds the balance total plus the VAT total. updatedocacc posts
	    /// it as the customer debit.
	    /// </summary>
	    private teldeVex.VALRARIXTextBox tbrecbalance;
	    private Elegant.Ui.Label lbPaid;
	    private Elegant.Ui.Label lbRetAmt;
	    private Elegant.Ui.Label lbRetAmt1;
	    /// <summary>
	    /// Hidden label. calctotamt copies nonzero grand totals into it, and AfterValidata in
	    /// TKEDIT mode sets it to the grand total minus the amount already received.
	    /// </summary>
	    private teldeVex.VALRARIXLabel tbchargaralertlbl;
	    /// <summary>
	    /// Base date for due-date calculations. Each lookup refreshes it from dtContDate before
	    /// calling Payterm.CalcDuePeriod, so the Today default is only a starting value.
	    /// </summary>
	    private DateTime docdate = DateTime.Today;
        private Payterm pp = new Payterm();
	    #endregion

	    /// <summary>
	    /// Binds the form to a fresh ProgBillHeader record and sets the header data source, screen
	    /// id 75 and the detail table to delete, all held in inherited fields.
	    /// </summary>
	    public ProgressBillingForm()
	    {
	        InitializeComponent();

	        curtab = new ProgBillHeader();
	        EditDataSource = Constants.DSProgBillHeader;
	        screenid = 75;
	        DeleteTables = Constants.DSProgBillDetail;
	    }

	    /// <summary>
	    /// Disposes the designer container only when called for disposing and the container exists,
	    /// then lets BaseForm release the rest.
	    /// </summary>
	    protected override void Dispose(bool p)
	    {
	        if (p && components != null)
            {
                components.Dispose();
            }
	        base.Dispose(p);
	    }

	    #region InitializeComponent

		/// <summary>
		/// Builds three tabs: the browse list, the main page and the remarks page. Several controls
		/// on the main page are hidden value holders. The wiring here matters: btDueDate's Click
		/// runs customizeduedatebtn_Click, which deletes the active grid row; the TextChanged of
		/// tbrecduedate recomputes a percentage amount; and the grid's three events carry all row
		/// arithmetic.
		/// </summary>
		private void InitializeComponent()
		{
			tc = new Elegant.Ui.TabControl();
			tbPage = new Elegant.Ui.TabPage();
            tbchargaralertlbl = new teldeVex.VALRARIXLabel();
			tblabel = new teldeVex.VALRARIXTextBox();
			btDueDate = new Elegant.Ui.Button();
            lbcharges = new teldeVex.VALRARIXLabel();
            lborigbalance = new teldeVex.VALRARIXLabel();
            lbInvNo = new teldeVex.VALRARIXLabel();
            lbProjectID = new teldeVex.VALRARIXLabel();
            lbRetAmt = new Elegant.Ui.Label();
            lbPaid = new Elegant.Ui.Label();
            lbRetAmt1 = new Elegant.Ui.Label();
			lbDueDate1 = new Elegant.Ui.Label();
			lbDueDate = new Elegant.Ui.Label();
			lbLabel1 = new Elegant.Ui.Label();
			lbCustomID = new Elegant.Ui.Label();
			lbLabel2 = new Elegant.Ui.Label();
			lbLabel3 = new Elegant.Ui.Label();
			lbLabel4 = new Elegant.Ui.Label();
			lbLabel5 = new Elegant.Ui.Label();
			lbLabel6 = new Elegant.Ui.Label();
			lbLabel7 = new Elegant.Ui.Label();
			lbLabel8 = new Elegant.Ui.Label();
			lbLabel9 = new Elegant.Ui.Label();
			lbContID = new Elegant.Ui.Label();
			lbLabel10 = new Elegant.Ui.Label();
			lbLabel11 = new Elegant.Ui.Label();
			lbLabel12 = new Elegant.Ui.Label();
			lbCustCode = new Elegant.Ui.Label();
			gd = new RSFlexGrid();
			cbDescr = new teldeVex.VALRARIXCustComboBox();
			cbPayterm = new teldeVex.VALRARIXCustComboBox();
			cbCustomer = new teldeVex.VALRARIXCustComboBox();
			dtDate = new teldeVex.VALRARIXDateTimePicker();
			dtDueDate = new teldeVex.VALRARIXDateTimePicker();
			dtContDate = new teldeVex.VALRARIXDateTimePicker();
			tbrecamt = new teldeVex.VALRARIXTextBox();
			tbrecduedate = new teldeVex.VALRARIXTextBox();
			tbrecbalance = new teldeVex.VALRARIXTextBox();
			tbreccharact = new teldeVex.VALRARIXTextBox();
			tbreccramt = new teldeVex.VALRARIXTextBox();
			tbrecaccid = new teldeVex.VALRARIXTextBox();
			tbFax2 = new teldeVex.VALRARIXTextBox();
			tbContName = new teldeVex.VALRARIXTextBox();
			tbiDelPiID = new teldeVex.VALRARIXTextBox();
			tbCustName = new teldeVex.VALRARIXTextBox();
			tbAddress = new teldeVex.VALRARIXTextBox();
			tbCustTelno = new teldeVex.VALRARIXTextBox();
			tbCustFax = new teldeVex.VALRARIXTextBox();
			tbCustContact = new teldeVex.VALRARIXTextBox();
			tbSubTotal = new teldeVex.VALRARIXTextBox();
			tbTotalVat = new teldeVex.VALRARIXTextBox();
			tpListPage = new Elegant.Ui.TabPage();
			iList = new VALRARIXListView();
			tpRemPage = new Elegant.Ui.TabPage();
			tbRem = new teldeVex.VALRARIXTextBox();
			tbPage.SuspendLayout();
			tpListPage.SuspendLayout();
			tpRemPage.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBar
			// 
			pnlBar.Size = new Size(903, 33);
			// 
			// tc
			// 
			tc.Location = new Point(10, 43);
			tc.Name = "tabGen";
			tc.SelectedTabPage = tbPage;
			tc.Size = new Size(887, 522);
			tc.TabIndex = 16;
			tc.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            tpListPage,
            tbPage,
            tpRemPage});
			tc.Text = "tabControl1";
			// 
			// tbPage
			// 
			tbPage.ActiveControl = null;
            tbPage.Controls.Add(tbchargaralertlbl);
            tbPage.Controls.Add(tblabel);
			tbPage.Controls.Add(btDueDate);
			tbPage.Controls.Add(lbcharges);
            tbPage.Controls.Add(lborigbalance);
			tbPage.Controls.Add(lbInvNo);
			tbPage.Controls.Add(lbProjectID);
			tbPage.Controls.Add(lbRetAmt);
			tbPage.Controls.Add(lbPaid);
			tbPage.Controls.Add(lbRetAmt1);
			tbPage.Controls.Add(lbDueDate1);
			tbPage.Controls.Add(lbDueDate);
			tbPage.Controls.Add(lbLabel1);
			tbPage.Controls.Add(lbCustomID);
			tbPage.Controls.Add(lbLabel2);
			tbPage.Controls.Add(lbLabel3);
			tbPage.Controls.Add(lbLabel4);
			tbPage.Controls.Add(lbLabel5);
			tbPage.Controls.Add(lbLabel6);
			tbPage.Controls.Add(lbLabel7);
			tbPage.Controls.Add(lbLabel8);
			tbPage.Controls.Add(lbLabel9);
			tbPage.Controls.Add(lbContID);
			tbPage.Controls.Add(lbLabel10);
			tbPage.Controls.Add(lbLabel11);
			tbPage.Controls.Add(lbLabel12);
			tbPage.Controls.Add(lbCustCode);
			tbPage.Controls.Add(gd);
			tbPage.Controls.Add(cbDescr);
			tbPage.Controls.Add(cbPayterm);
			tbPage.Controls.Add(cbCustomer);
			tbPage.Controls.Add(dtDate);
			tbPage.Controls.Add(dtDueDate);
			tbPage.Controls.Add(dtContDate);
			tbPage.Controls.Add(tbrecamt);
			tbPage.Controls.Add(tbrecduedate);
			tbPage.Controls.Add(tbrecbalance);
			tbPage.Controls.Add(tbreccharact);
			tbPage.Controls.Add(tbreccramt);
			tbPage.Controls.Add(tbrecaccid);
			tbPage.Controls.Add(tbFax2);
			tbPage.Controls.Add(tbContName);
			tbPage.Controls.Add(tbiDelPiID);
			tbPage.Controls.Add(tbCustName);
			tbPage.Controls.Add(tbAddress);
			tbPage.Controls.Add(tbCustTelno);
			tbPage.Controls.Add(tbCustFax);
			tbPage.Controls.Add(tbCustContact);
			tbPage.Controls.Add(tbSubTotal);
			tbPage.Controls.Add(tbTotalVat);
			tbPage.KeyTip = null;
			tbPage.Name = "tbPage";
			tbPage.Size = new Size(885, 500);
			tbPage.TabIndex = 1;
			tbPage.Text = "Main";
			tbPage.UseVisualThemeForForeground = false;
            // 
            // tbchargaralertlbl
            // 
            tbchargaralertlbl.AutoSize = true;
            tbchargaralertlbl.Location = new Point(776, 477);
            tbchargaralertlbl.Name = "flddueamt";
            tbchargaralertlbl.Size = new System.Drawing.Size(25, 14);
            tbchargaralertlbl.TabIndex = 17;
            tbchargaralertlbl.Text = "Text";
            tbchargaralertlbl.Visible = false;
			// 
			// tblabel
			// 
			tblabel.BackColor = Color.White;
			tblabel.DataType = teldeVex.FieldDataType.Char;
			tblabel.FormatString = "";
			tblabel.Label = "";
			tblabel.Location = new Point(216, 85);
			tblabel.Mandatory = false;
			tblabel.Name = "fldcontractdesc";
			tblabel.ReadOnly = true;
			tblabel.SelectedBackColor = Color.LightYellow;
			tblabel.Size = new Size(166, 20);
			tblabel.TabIndex = 5;
			tblabel.TabStop = false;
			// 
			// btDueDate
			// 
			btDueDate.Id = "Lookup";
			btDueDate.Location = new Point(10, 393);
            btDueDate.Name = "customizeduedatebtn";
			btDueDate.Size = new Size(75, 27);
			btDueDate.TabIndex = 18;
            btDueDate.Text = "Customize";
			btDueDate.Click += new EventHandler(customizeduedatebtn_Click);
            // 
            // lbcharges
            // 
            lbcharges.AutoSize = true;
            lbcharges.Location = new Point(388, 88);
            lbcharges.Name = "fldprojcontractid";
            lbcharges.Size = new Size(22, 14);
            lbcharges.TabIndex = 21;
            lbcharges.Text = "0.00";
            lbcharges.Visible = false;
            // 
            // lborigbalance
            // 
            lborigbalance.AutoSize = true;
            lborigbalance.Location = new Point(368, 118);
            lborigbalance.Name = "lborigbalance";
            lborigbalance.Size = new Size(19, 14);
            lborigbalance.TabIndex = 21;
            lborigbalance.Text = "0.00";
            lborigbalance.Visible = false;
            // 
            // lbInvNo
            // 
            lbInvNo.AutoSize = true;
            lbInvNo.Location = new Point(785, 10);
            lbInvNo.Name = "fldcustid";
            lbInvNo.Size = new Size(16, 14);
            lbInvNo.TabIndex = 21;
            lbInvNo.Text = "00";
            lbInvNo.Visible = false;
            // 
            // lbProjectID
            // 
            lbProjectID.AutoSize = true;
            lbProjectID.Location = new Point(440, 64);
            lbProjectID.Name = "fldprojectid";
            lbProjectID.Size = new Size(16, 14);
            lbProjectID.TabIndex = 21;
            lbProjectID.Text = "00";
            lbProjectID.Visible = false;
            // 
            // lbRetAmt
            // 
            lbRetAmt.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbRetAmt.Location = new Point(442, 477);
            lbRetAmt.Name = "lbRetAmt";
            lbRetAmt.Size = new Size(101, 15);
            lbRetAmt.TabIndex = 4;
            lbRetAmt.Text = "Retention Return";
            lbRetAmt.UseVisualThemeForForeground = false;
            lbRetAmt.Visible = false;
            // 
            // lbPaid
            // 
            lbPaid.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbPaid.Location = new Point(442, 451);
            lbPaid.Name = "lbPaid";
            lbPaid.Size = new Size(101, 15);
            lbPaid.TabIndex = 4;
            lbPaid.Text = "Retention Payment";
            lbPaid.UseVisualThemeForForeground = false;
            lbPaid.Visible = false;
            // 
            // lbRetAmt1
            // 
            lbRetAmt1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbRetAmt1.Location = new Point(698, 453);
            lbRetAmt1.Name = "lbRetAmt1";
            lbRetAmt1.Size = new Size(78, 15);
            lbRetAmt1.TabIndex = 4;
            lbRetAmt1.Text = "Deduct Received";
            lbRetAmt1.UseVisualThemeForForeground = false;
            // 
            // lbDueDate1
            // 
            lbDueDate1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbDueDate1.Location = new Point(698, 426);
            lbDueDate1.Name = "lbDueDate1";
            lbDueDate1.Size = new Size(78, 15);
            lbDueDate1.TabIndex = 4;
            lbDueDate1.Text = "Bal c/f/AR";
            lbDueDate1.UseVisualThemeForForeground = false;
			// 
			// lbDueDate
			// 
			lbDueDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lbDueDate.Location = new Point(698, 401);
			lbDueDate.Name = "lbDueDate";
			lbDueDate.Size = new Size(78, 15);
			lbDueDate.TabIndex = 4;
			lbDueDate.Text = "Balance due";
			lbDueDate.UseVisualThemeForForeground = false;
			// 
			// lbLabel1
			// 
			lbLabel1.Location = new Point(10, 435);
			lbLabel1.Name = "lbLabel1";
			lbLabel1.Size = new Size(37, 14);
			lbLabel1.TabIndex = 4;
			lbLabel1.Text = "Remarks";
			lbLabel1.UseVisualThemeForForeground = false;
			// 
			// lbCustomID
			// 
			lbCustomID.Location = new Point(216, 142);
			lbCustomID.Name = "lbCustomID";
			lbCustomID.Size = new Size(46, 14);
			lbCustomID.TabIndex = 4;
			lbCustomID.Text = "Add/No";
			lbCustomID.UseVisualThemeForForeground = false;
			// 
			// lbLabel2
			// 
			lbLabel2.Location = new Point(10, 88);
			lbLabel2.Name = "lbLabel2";
			lbLabel2.Size = new Size(57, 14);
			lbLabel2.TabIndex = 4;
			lbLabel2.Text = "Cust Code";
			lbLabel2.UseVisualThemeForForeground = false;
			// 
			// lbLabel3
			// 
			lbLabel3.Location = new Point(10, 142);
			lbLabel3.Name = "lbLabel3";
			lbLabel3.Size = new Size(66, 14);
			lbLabel3.TabIndex = 4;
			lbLabel3.Text = "Codice Fiscal";
			lbLabel3.UseVisualThemeForForeground = false;
			// 
			// lbLabel4
			// 
			lbLabel4.Location = new Point(10, 115);
			lbLabel4.Name = "lbLabel4";
			lbLabel4.Size = new Size(73, 14);
			lbLabel4.TabIndex = 4;
			lbLabel4.Text = "Cust A/C Code";
			lbLabel4.UseVisualThemeForForeground = false;
			// 
			// lbLabel5
			// 
			lbLabel5.Location = new Point(657, 117);
			lbLabel5.Name = "lbLabel5";
			lbLabel5.Size = new Size(38, 14);
			lbLabel5.TabIndex = 4;
			lbLabel5.Text = "Cust F";
			lbLabel5.UseVisualThemeForForeground = false;
			// 
			// lbLabel6
			// 
			lbLabel6.Location = new Point(458, 142);
			lbLabel6.Name = "lbLabel6";
			lbLabel6.Size = new Size(31, 14);
			lbLabel6.TabIndex = 4;
			lbLabel6.Text = "Code";
			lbLabel6.UseVisualThemeForForeground = false;
			// 
			// lbLabel7
			// 
			lbLabel7.Location = new Point(458, 117);
			lbLabel7.Name = "lbLabel7";
			lbLabel7.Size = new Size(28, 14);
			lbLabel7.TabIndex = 4;
			lbLabel7.Text = "Cust T";
			lbLabel7.UseVisualThemeForForeground = false;
			// 
			// lbLabel8
			// 
			lbLabel8.Location = new Point(657, 92);
			lbLabel8.Name = "lbLabel8";
			lbLabel8.Size = new Size(55, 14);
			lbLabel8.TabIndex = 4;
			lbLabel8.Text = "Cust Desc";
			lbLabel8.UseVisualThemeForForeground = false;
			// 
			// lbLabel9
			// 
			lbLabel9.Location = new Point(458, 92);
			lbLabel9.Name = "lbLabel9";
			lbLabel9.Size = new Size(70, 14);
			lbLabel9.TabIndex = 4;
			lbLabel9.Text = "Cust Name";
			lbLabel9.UseVisualThemeForForeground = false;
			// 
			// lbContID
			// 
			lbContID.Location = new Point(458, 35);
			lbContID.Name = "lbContID";
			lbContID.Size = new Size(42, 14);
			lbContID.TabIndex = 4;
			lbContID.Text = "Contact";
			lbContID.UseVisualThemeForForeground = false;
			// 
			// lbLabel10
			// 
			lbLabel10.Location = new Point(458, 10);
			lbLabel10.Name = "lbLabel10";
			lbLabel10.Size = new Size(76, 14);
			lbLabel10.TabIndex = 4;
			lbLabel10.Text = "Cont Desc No";
			lbLabel10.UseVisualThemeForForeground = false;
			// 
			// lbLabel11
			// 
			lbLabel11.Location = new Point(10, 62);
			lbLabel11.Name = "lbLabel11";
			lbLabel11.Size = new Size(100, 14);
			lbLabel11.TabIndex = 4;
			lbLabel11.Text = "Customer Name";
			lbLabel11.UseVisualThemeForForeground = false;
			// 
			// lbLabel12
			// 
			lbLabel12.Location = new Point(10, 35);
			lbLabel12.Name = "lbLabel12";
			lbLabel12.Size = new Size(61, 14);
			lbLabel12.TabIndex = 4;
			lbLabel12.Text = "Con Desc";
			lbLabel12.UseVisualThemeForForeground = false;
			// 
			// lbCustCode
			// 
			lbCustCode.Location = new Point(10, 10);
			lbCustCode.Name = "lbCustCode";
			lbCustCode.Size = new Size(52, 14);
			lbCustCode.TabIndex = 4;
			lbCustCode.Text = "Merchant";
			lbCustCode.UseVisualThemeForForeground = false;
			// 
			// gd
			// 
			gd.AutoAddCheckCols = "dt";
			gd.AutoAddRow = true;
			gd.BackColorBkg = Color.WhiteSmoke;
			gd.BackColorFixed = Color.GhostWhite;
			gd.BackColorFixedSel = Color.GhostWhite;
			gd.BackColorSel = SystemColors.Highlight;
			gd.Cols = 3;
			gd.EditDataSource = "";
			gd.FixedCols = 1;
			gd.FixedRows = 1;
			gd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			gd.ForeignKey = "";
			gd.KeyIndex = 0;
			gd.Location = new Point(10, 171);
			gd.MultiSelect = false;
			gd.Name = "gd";
			gd.Rows = 3;
			gd.Size = new Size(869, 215);
			gd.TabIndex = 17;
			gd.CellChange += new Grid.CellChangeEventHandler(gd_CellChange);
			gd.KeyDown += new Grid.KeyDownEventHandler(gd_KeyDown);
			gd.ButtonClick += new Grid.ButtonClickEventHandler(gd_ButtonClick);
			// 
			// cbDescr
			// 
			cbDescr.AutoCompleteMode = AutoCompleteMode.Suggest;
			cbDescr.AutoCompleteSource = AutoCompleteSource.ListItems;
			cbDescr.BackColor = Color.White;
			cbDescr.DataType = teldeVex.FieldDataType.Char;
			cbDescr.FormattingEnabled = true;
			cbDescr.Label = null;
			cbDescr.Location = new Point(119, 111);
			cbDescr.Mandatory = false;
			cbDescr.Name = "fldpaytermcode";
			cbDescr.ReadOnly = false;
			cbDescr.SelectedBackColor = Color.LightYellow;
			cbDescr.Size = new Size(90, 22);
			cbDescr.TabIndex = 6;
			cbDescr.SelectByEnter += new VALRARIXCustComboBox.selectenter(cbDescr_SelectByEnter);
			cbDescr.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(cbDescr_CustomDropDown);
			// 
			// cbPayterm
			// 
			cbPayterm.AutoCompleteMode = AutoCompleteMode.Suggest;
			cbPayterm.AutoCompleteSource = AutoCompleteSource.ListItems;
			cbPayterm.BackColor = Color.White;
			cbPayterm.DataType = teldeVex.FieldDataType.Char;
			cbPayterm.FormattingEnabled = true;
			cbPayterm.Label = null;
			cbPayterm.Location = new Point(119, 57);
			cbPayterm.Mandatory = true;
			cbPayterm.Name = "fldprojcode";
			cbPayterm.ReadOnly = false;
			cbPayterm.SelectedBackColor = Color.LightYellow;
			cbPayterm.Size = new Size(90, 22);
			cbPayterm.TabIndex = 2;
			cbPayterm.SelectByEnter += new VALRARIXCustComboBox.selectenter(cbPayterm_SelectByEnter);
			cbPayterm.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(cbPayterm_CustomDropDown);
			// 
			// cbCustomer
			// 
			cbCustomer.AutoCompleteMode = AutoCompleteMode.Suggest;
			cbCustomer.AutoCompleteSource = AutoCompleteSource.ListItems;
			cbCustomer.BackColor = Color.White;
			cbCustomer.DataType = teldeVex.FieldDataType.Char;
			cbCustomer.FormattingEnabled = true;
			cbCustomer.Label = null;
			cbCustomer.Location = new Point(119, 84);
			cbCustomer.Mandatory = true;
			cbCustomer.Name = "fldcontractno";
			cbCustomer.ReadOnly = true;
			cbCustomer.SelectedBackColor = Color.LightYellow;
			cbCustomer.Size = new Size(90, 22);
			cbCustomer.TabIndex = 4;
			cbCustomer.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(CustomerDropDown);
			// 
			// dtDate
			// 
			dtDate.BackColor = Color.White;
			dtDate.Format = DateTimePickerFormat.Short;
			dtDate.Label = null;
			dtDate.Location = new Point(269, 139);
			dtDate.Mandatory = false;
			dtDate.Name = "fldduedate";
			dtDate.ReadOnly = false;
			dtDate.Size = new Size(80, 20);
			dtDate.TabIndex = 9;
			// 
			// dtDueDate
			// 
			dtDueDate.BackColor = Color.White;
			dtDueDate.Enabled = false;
			dtDueDate.Format = DateTimePickerFormat.Short;
			dtDueDate.Label = null;
			dtDueDate.Location = new Point(119, 139);
			dtDueDate.Mandatory = false;
			dtDueDate.Name = "fldcontractdate";
			dtDueDate.ReadOnly = false;
			dtDueDate.Size = new Size(80, 20);
			dtDueDate.TabIndex = 8;
			// 
			// dtContDate
			// 
            dtContDate.BackColor = Color.White;
			dtContDate.Format = DateTimePickerFormat.Short;
			dtContDate.Label = null;
			dtContDate.Location = new Point(119, 32);
			dtContDate.Mandatory = false;
			dtContDate.Name = "fldbilldate";
			dtContDate.ReadOnly = false;
			dtContDate.Size = new Size(80, 20);
			dtContDate.TabIndex = 1;
			// 
			// tbrecamt
			// 
			tbrecamt.BackColor = Color.White;
			tbrecamt.DataType = teldeVex.FieldDataType.Numeric;
			tbrecamt.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			tbrecamt.FormatString = "";
			tbrecamt.Label = null;
			tbrecamt.Location = new Point(546, 474);
			tbrecamt.Mandatory = false;
			tbrecamt.Name = "fldretainamt";
			tbrecamt.ReadOnly = true;
			tbrecamt.SelectedBackColor = Color.LightYellow;
			tbrecamt.Size = new Size(100, 21);
			tbrecamt.TabIndex = 24;
			tbrecamt.Visible = false;
			// 
			// tbrecduedate
			// 
			tbrecduedate.BackColor = Color.White;
			tbrecduedate.DataType = teldeVex.FieldDataType.Date;
			tbrecduedate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			tbrecduedate.FormatString = "";
			tbrecduedate.Label = null;
			tbrecduedate.Location = new Point(546, 448);
			tbrecduedate.Mandatory = false;
			tbrecduedate.Name = "fldretainper";
			tbrecduedate.SelectedBackColor = Color.LightYellow;
			tbrecduedate.Size = new Size(100, 21);
			tbrecduedate.TabIndex = 23;
			tbrecduedate.Visible = false;
			tbrecduedate.TextChanged += new EventHandler(duedate_changed);
			// 
			// tbrecbalance
			// 
			tbrecbalance.BackColor = Color.White;
			tbrecbalance.DataType = teldeVex.FieldDataType.Numeric;
			tbrecbalance.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			tbrecbalance.FormatString = "";
			tbrecbalance.Label = null;
			tbrecbalance.Location = new Point(779, 450);
			tbrecbalance.Mandatory = false;
			tbrecbalance.Name = "fldbillamt";
			tbrecbalance.ReadOnly = true;
			tbrecbalance.SelectedBackColor = Color.LightYellow;
			tbrecbalance.Size = new Size(100, 21);
			tbrecbalance.TabIndex = 22;
			tbrecbalance.TabStop = false;
			// 
			// tbreccharact
			// 
			tbreccharact.BackColor = Color.White;
			tbreccharact.DataType = teldeVex.FieldDataType.Numeric;
			tbreccharact.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			tbreccharact.FormatString = "";
			tbreccharact.Label = null;
			tbreccharact.Location = new Point(779, 424);
			tbreccharact.Mandatory = false;
			tbreccharact.Name = "fldtotaltax";
			tbreccharact.ReadOnly = true;
			tbreccharact.SelectedBackColor = Color.LightYellow;
			tbreccharact.Size = new Size(100, 21);
			tbreccharact.TabIndex = 21;
			tbreccharact.TabStop = false;
			// 
			// tbreccramt
			// 
			tbreccramt.BackColor = Color.White;
			tbreccramt.DataType = teldeVex.FieldDataType.Numeric;
			tbreccramt.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			tbreccramt.FormatString = "";
			tbreccramt.Label = null;
			tbreccramt.Location = new Point(779, 398);
			tbreccramt.Mandatory = false;
			tbreccramt.Name = "fldtotalamt";
			tbreccramt.ReadOnly = true;
			tbreccramt.SelectedBackColor = Color.LightYellow;
			tbreccramt.Size = new Size(100, 21);
			tbreccramt.TabIndex = 20;
			tbreccramt.TabStop = false;
			// 
			// tbrecaccid
			// 
			tbrecaccid.BackColor = Color.White;
			tbrecaccid.DataType = teldeVex.FieldDataType.Char;
			tbrecaccid.FormatString = "";
			tbrecaccid.Label = null;
			tbrecaccid.Location = new Point(53, 432);
			tbrecaccid.Mandatory = false;
			tbrecaccid.Multiline = true;
			tbrecaccid.Name = "fldnotes";
			tbrecaccid.ScrollBars = ScrollBars.Vertical;
			tbrecaccid.SelectedBackColor = Color.LightYellow;
			tbrecaccid.Size = new Size(329, 60);
			tbrecaccid.TabIndex = 19;
			// 
			// tbFax2
			// 
			tbFax2.BackColor = Color.White;
			tbFax2.DataType = teldeVex.FieldDataType.Char;
			tbFax2.FormatString = "";
			tbFax2.Label = null;
			tbFax2.Location = new Point(718, 114);
			tbFax2.Mandatory = false;
			tbFax2.Name = "fldbillcountry";
			tbFax2.ReadOnly = true;
			tbFax2.SelectedBackColor = Color.LightYellow;
			tbFax2.Size = new Size(100, 20);
			tbFax2.TabIndex = 15;
			// 
			// tbContName
			// 
			tbContName.BackColor = Color.White;
			tbContName.DataType = teldeVex.FieldDataType.Char;
			tbContName.FormatString = "";
			tbContName.Label = null;
			tbContName.Location = new Point(544, 139);
			tbContName.Mandatory = false;
			tbContName.Name = "fldstatus";
			tbContName.ReadOnly = true;
			tbContName.SelectedBackColor = Color.LightYellow;
			tbContName.Size = new Size(91, 20);
			tbContName.TabIndex = 16;
			// 
			// tbiDelPiID
			// 
			tbiDelPiID.BackColor = Color.White;
			tbiDelPiID.DataType = teldeVex.FieldDataType.Char;
			tbiDelPiID.FormatString = "";
			tbiDelPiID.Label = null;
			tbiDelPiID.Location = new Point(544, 114);
			tbiDelPiID.Mandatory = false;
			tbiDelPiID.Name = "fldbillstate";
			tbiDelPiID.ReadOnly = true;
			tbiDelPiID.SelectedBackColor = Color.LightYellow;
			tbiDelPiID.Size = new Size(100, 20);
			tbiDelPiID.TabIndex = 14;
			// 
			// tbCustName
			// 
			tbCustName.BackColor = Color.White;
			tbCustName.DataType = teldeVex.FieldDataType.Char;
			tbCustName.FormatString = "";
			tbCustName.Label = null;
			tbCustName.Location = new Point(718, 89);
			tbCustName.Mandatory = false;
			tbCustName.Name = "fldbillzipcode";
			tbCustName.ReadOnly = true;
			tbCustName.SelectedBackColor = Color.LightYellow;
			tbCustName.Size = new Size(100, 20);
			tbCustName.TabIndex = 13;
			// 
			// tbAddress
			// 
			tbAddress.BackColor = Color.White;
			tbAddress.DataType = teldeVex.FieldDataType.Char;
			tbAddress.FormatString = "";
			tbAddress.Label = null;
			tbAddress.Location = new Point(544, 89);
			tbAddress.Mandatory = false;
			tbAddress.Name = "fldbillcity";
			tbAddress.ReadOnly = true;
			tbAddress.SelectedBackColor = Color.LightYellow;
			tbAddress.Size = new Size(100, 20);
			tbAddress.TabIndex = 12;
			// 
			// tbCustTelno
			// 
			tbCustTelno.BackColor = Color.White;
			tbCustTelno.DataType = teldeVex.FieldDataType.Char;
			tbCustTelno.FormatString = "";
			tbCustTelno.Label = null;
			tbCustTelno.Location = new Point(544, 32);
			tbCustTelno.Mandatory = false;
			tbCustTelno.Multiline = true;
			tbCustTelno.Name = "fldbilladdr";
			tbCustTelno.ReadOnly = true;
			tbCustTelno.ScrollBars = ScrollBars.Vertical;
			tbCustTelno.SelectedBackColor = Color.LightYellow;
			tbCustTelno.Size = new Size(274, 50);
			tbCustTelno.TabIndex = 11;
			// 
			// tbCustFax
			// 
			tbCustFax.BackColor = Color.White;
			tbCustFax.DataType = teldeVex.FieldDataType.Char;
			tbCustFax.FormatString = "";
			tbCustFax.Label = null;
			tbCustFax.Location = new Point(216, 112);
			tbCustFax.Mandatory = false;
			tbCustFax.Name = "fldpaytermdesc";
			tbCustFax.ReadOnly = true;
			tbCustFax.SelectedBackColor = Color.LightYellow;
			tbCustFax.Size = new Size(147, 20);
			tbCustFax.TabIndex = 7;
			tbCustFax.TabStop = false;
			// 
			// tbCustContact
			// 
			tbCustContact.BackColor = Color.White;
			tbCustContact.DataType = teldeVex.FieldDataType.Char;
			tbCustContact.FormatString = "";
			tbCustContact.Label = null;
			tbCustContact.Location = new Point(216, 58);
			tbCustContact.Mandatory = true;
			tbCustContact.Name = "fldprojname";
			tbCustContact.ReadOnly = true;
			tbCustContact.SelectedBackColor = Color.LightYellow;
			tbCustContact.Size = new Size(218, 20);
			tbCustContact.TabIndex = 3;
			tbCustContact.TabStop = false;
			// 
			// tbSubTotal
			// 
			tbSubTotal.BackColor = Color.White;
			tbSubTotal.DataType = teldeVex.FieldDataType.Char;
			tbSubTotal.FormatString = "";
			tbSubTotal.Label = null;
			tbSubTotal.Location = new Point(544, 7);
			tbSubTotal.Mandatory = false;
			tbSubTotal.Name = "fldcustname";
			tbSubTotal.ReadOnly = true;
			tbSubTotal.SelectedBackColor = Color.LightYellow;
			tbSubTotal.Size = new Size(235, 20);
			tbSubTotal.TabIndex = 10;
			// 
			// tbTotalVat
			// 
			tbTotalVat.BackColor = Color.White;
			tbTotalVat.DataType = teldeVex.FieldDataType.Char;
			tbTotalVat.FormatString = "";
			tbTotalVat.Label = null;
			tbTotalVat.Location = new Point(119, 7);
			tbTotalVat.Mandatory = true;
			tbTotalVat.Name = "fldbillno";
			tbTotalVat.SelectedBackColor = Color.LightYellow;
			tbTotalVat.Size = new Size(100, 20);
			tbTotalVat.TabIndex = 0;
			// 
			// tpListPage
			// 
			tpListPage.ActiveControl = null;
			tpListPage.Controls.Add(iList);
			tpListPage.KeyTip = null;
			tpListPage.Name = "tpListPage";
			tpListPage.Size = new Size(885, 500);
			tpListPage.TabIndex = 0;
			tpListPage.Text = "tpListPage";
			// 
			// iList
			// 
			iList.BackColor = Color.Transparent;
			iList.ColTypes = null;
			iList.Columns = null;
			iList.Dock = DockStyle.Fill;
			iList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			iList.Location = new Point(0, 0);
			iList.LocTitles = null;
			iList.Name = "lvBrowse";
			iList.ShowContextMenu = false;
			iList.Size = new Size(885, 500);
			iList.TabIndex = 17;
			iList.Titles = null;
			// 
			// tpRemPage
			// 
			tpRemPage.ActiveControl = null;
			tpRemPage.Controls.Add(tbRem);
			tpRemPage.KeyTip = null;
			tpRemPage.Name = "tpRemPage";
			tpRemPage.Size = new Size(885, 500);
			tpRemPage.TabIndex = 2;
			tpRemPage.Text = "Remarks";
			// 
			// tbRem
			// 
			tbRem.BackColor = Color.White;
			tbRem.DataType = teldeVex.FieldDataType.Char;
			tbRem.Dock = DockStyle.Fill;
			tbRem.FormatString = "";
			tbRem.Label = null;
			tbRem.Location = new Point(0, 0);
			tbRem.Mandatory = false;
			tbRem.Multiline = true;
			tbRem.Name = "fldprognotes";
			tbRem.SelectedBackColor = Color.LightYellow;
			tbRem.Size = new Size(885, 500);
			tbRem.TabIndex = 0;
			// 
			// ProgressBillingForm
			// 
			ClientSize = new Size(903, 596);
			Controls.Add(tc);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ProgressBillingForm";
			ShowActionButton = true;
			ShowAttachBtn = true;
			ShowPrintBtn = true;
			Text = Constants.ColPROGBILL1;
			Load += new EventHandler(ProgressBillingForm_Load);
			Controls.SetChildIndex(tc, 0);
			Controls.SetChildIndex(pnlBar, 0);
			tbPage.ResumeLayout(false);
			tbPage.PerformLayout();
			tpListPage.ResumeLayout(false);
			tpRemPage.ResumeLayout(false);
			tpRemPage.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
			
        }

        #endregion

        #region Event Handler - Form Load
        /// <summary>
        /// Sets up the browse list filtered to the user's company and year and keyed on ColDocID.
        /// It then starts a new document, switches to the first tab and only then builds the grid
        /// columns before focusing the first data cell.
        /// </summary>
        private void ProgressBillingForm_Load(object p, EventArgs x)
        {
            iList.Titles = Constants.ListHeading137;
            iList.Columns = Constants.ListCol137;
            iList.ColSeq = Constants.ListSeq137;
            iList.Init(Constants.DSProgBillHeader, Constants.SQLCompID + UserProfile.compid + Constants.SQLYearID + UserProfile.yearid, Constants.ColDocID);
			
			focusctrl = tbTotalVat;
			
            New();
            tc.SelectFirstTab();
            New1();
            gd.Cell(1, 1).SetFocus();
        }
        #endregion
		
		#region Event Handler - Dropdown
        /// <summary>
        /// Defines every grid column, then binds the grid to ProgBillDetail keyed on ColDocID.
        /// Columns given width 0 are hidden carriers for IDs and percentages that the handlers read
        /// and write by name.
        /// </summary>
        private void New1()
        {
			bool pro = true;
			
            // pro is always true here, so this flag is fixed for the code column.
            gd.AddColumn(Constants.lbDescrID, Constants.ColDescrID, RSGColType.Button, 100, 15, pro, false);

			gd.AddColumn(Constants.lbUnitDescr, Constants.ColDescr, RSGColType.Text, 150, 50, true, true);

			gd.AddColumn(Constants.lbQty, Constants.ColQty, RSGColType.Text, 60, 15,
                         false, true);

            gd.AddColumn(Constants.lbUnit, Constants.ColUnit, RSGColType.IntegerNumber, 60, 15,
                         false, true);

            gd.AddColumn(Constants.lbUnitPrice, Constants.ColUnitPrice,
                         RSGColType.DecimalNumber, 80, 15, false, true);

            gd.AddColumn(Constants.lbAmount, Constants.ColAmount, RSGColType.DecimalNumber, 100,
                         15, false, true);

            gd.AddColumn(Constants.lbItemID, Constants.ColQuoteInvID, RSGColType.DecimalNumber, 90, 15,
                         false, true);

            gd.AddColumn(Constants.lbAdvPercent, Constants.ColAdvPercent, RSGColType.IntegerNumber, 80,
                         15, true, false);

            gd.AddColumn(Constants.lbBalance, Constants.ColBalance, RSGColType.DecimalNumber, 80, 15,
                         false, true);

            gd.AddColumn("Balance due", Constants.ColDueAmount, RSGColType.DecimalNumber, 80, 15,
                         false, true);

            gd.AddColumn(Constants.lbRetention, Constants.ColRetention, RSGColType.Text, 80, 15,
                         false, true);

            gd.AddColumn(Constants.lbretenamt, Constants.ColAccessPrice, RSGColType.Text, 80, 15,
                         false, true);

            gd.AddColumn(Constants.lbVATPerc, Constants.ColVATPerc, RSGColType.IntegerNumber, 60, 15, false, true);

			gd.AddColumn("Bal c/f/AR", Constants.ColVATAmt, RSGColType.DecimalNumber, 80, 15,
						 false, true);

            gd.AddColumn(Constants.ColRetPerc, Constants.ColRetPerc, 0, 15, false,
                          CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

            gd.AddColumn(Constants.lbPaidAmt, Constants.ColPaidAmt, RSGColType.DecimalNumber, 0, 15,
                         false, false);

			gd.AddColumn(Constants.ColItemID, Constants.ColItemID, 0, 15, false,
                         CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

            gd.AddColumn(Constants.ColInvSeq, Constants.ColInvSeq, 0, 10, false,
                         CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

            // The descid column repeats the item's ColInvSeq. gd_ButtonClick searches it to reject
            // duplicate items, and gd_CellChange reloads the previous balance when it changes.
            gd.AddColumn("descid", "descid", 0, 10, false,
                         CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

			gd.AddColumn(Constants.ColDocID, Constants.ColDocID, 0, 10, false,
						 CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

			gd.AddColumn(Constants.tbCompId, Constants.tbCompId, 0, 10, false,
						 CellTypeEnum.HyperLink, MaskEnum.DefaultMask, 2, AlignmentEnum.RightCenter, "", false);

			// InitGrid runs after all AddColumn calls, so the record layout sees the full column
			// set.
			gd.InitGrid(new ProgBillDetail(),
                        Constants.ColDocID);
            gd.EditDataSource = Constants.DSProgBillDetailItem;

            // Long headers wrap in the 30-pixel header row instead of being cut off.
            gd.Cell(0, Constants.ColAdvPercent).WrapText = true;
            gd.Cell(0, Constants.ColBalance).WrapText = true;
            gd.Cell(0, Constants.ColDueAmount).WrapText = true;
            gd.Row(0).Height = 30;
        }
		
		#endregion

		#region Cust Combobox Events
		/// <summary>
		/// Contract lookup for the chosen project. It warns and stops when no project is set,
		/// because the list is filtered by lbProjectID. It fills contract, pay-term and due-period
		/// fields from the first selected row, then loads the customer details with a second query.
		/// </summary>
		private void CustomerDropDown(object p)
        {
			if (lbProjectID.IntegerValue == 0)
            {
                Msg.Warning(Constants.MsgSelectCont);
				return;
			}
			
			DataRow[] Rows = null;
			Rows = ProjContract.ShowList(cbCustomer, lbProjectID.IntegerValue, "");
			// docdate is taken before the null check, so it is refreshed even when the user
			// cancels the list.
			docdate = dtContDate.Value;

            if (Rows != null)
            {   cbCustomer.Text = Rows[0][Constants.ColCustCode].ToString();
				tblabel.Text = Rows[0][Constants.ColCustAccCode].ToString();	
				dtDueDate.Text = Rows[0][Constants.ColContDate].ToString();
				cbDescr.Text = Rows[0][Constants.ColPaytermCode].ToString();
				tbCustFax.Text = Rows[0][Constants.ColPaytermDescr].ToString();
				lborigbalance.Text = Rows[0][Constants.ColDuePeriod].ToString();

                // A nonzero due period derives the due date from the bill date and locks the
                // picker. A zero period leaves the picker as it was; this method does not
                // re-enable it.
                if (lborigbalance.IntegerValue != 0)
                {
                   dtDate.Value = Payterm.CalcDuePeriod(docdate, lborigbalance.IntegerValue);
                    dtDate.Enabled = false;
                }
				
				lbcharges.Text = Rows[0][Constants.ColContID].ToString();
                lbInvNo.Text = Rows[0][Constants.ColCustID].ToString();

                //Additional Cust Info
                SQLQuery s = new SQLQuery(false);
                // The customer ID is read from lbInvNo, which was just set from the contract row,
                // so this query must stay after that assignment.
                s.Execute(Constants.SQLCust + lbInvNo.IntegerValue, null);
                if (s.Count > 0)
				{
					tbSubTotal.Text = s.GetString(Constants.ColCustDescr);
					tbCustTelno.Text = s.GetString(Constants.ColCaddr1);
					tbAddress.Text = s.GetString(Constants.ColTelno1);
					tbCustName.Text = s.GetString(Constants.ColTelno2);
					tbiDelPiID.Text = s.GetString(Constants.ColFax1);
					tbFax2.Text = s.GetString(Constants.ColFax2);
				}
            }
        }

        /// <summary>
        /// Project lookup. It stores the project ID, code and name, and wipes every contract and
        /// customer field so values from an earlier project cannot survive. It then loads that
        /// project's contract for the user's company and year, if one exists.
        /// </summary>
        private void cbPayterm_CustomDropDown(object p)
        {
            DataRow[] Rows = null;
            Rows = Projects.ShowList(cbPayterm, null);

            if (Rows != null)
            {
				lbProjectID.Text = Rows[0][Constants.ColProjID].ToString();
                cbPayterm.Text = Rows[0][Constants.ColProjCode].ToString();
                tbCustContact.Text = Rows[0][Constants.ColProjName].ToString();

				// The clearing has to come before the contract query, so a project with no
				// contract ends up with blank fields rather than stale ones.
				lborigbalance.Text = "";
				cbDescr.Text = "";
				tbCustFax.Text = "";
				// The due date is reset to now here. It is recalculated below only if the contract
				// has a nonzero due period.
				dtDate.Value = DateTime.Now;
				cbCustomer.Text = "";
				tblabel.Text = "";
				tbSubTotal.Text = "";
				tbCustTelno.Text = "";
				tbAddress.Text = "";
				tbCustName.Text = "";
				tbiDelPiID.Text = "";
				tbFax2.Text = "";
				lbcharges.Text = "";
				lbInvNo.Text = "";
				
                SQLQuery q = new SQLQuery(Constants.SQLProjContract1 + lbProjectID.IntegerValue
					+ Constants.SQLProjContract2 + UserProfile.compid + Constants.SQLYearID
					+ UserProfile.yearid, false);
                if (q.Count > 0)
                {
                    cbCustomer.Text = q.GetString(Constants.ColCustCode);
					tblabel.Text = q.GetString(Constants.ColCustAccCode);
                    dtDueDate.Text = q.GetString(Constants.ColContDate);
                    cbDescr.Text = q.GetString(Constants.ColPaytermCode);
					tbCustFax.Text = q.GetString(Constants.ColPaytermDescr);
					lborigbalance.Text = q.GetString(Constants.ColDuePeriod);
					cbCustomer.ResetColor();

					if (lborigbalance.IntegerValue != 0)
					{
                        // This uses the current contract date, as the other lookups do.
                        docdate = dtContDate.Value;
                        dtDate.Value = Payterm.CalcDuePeriod(docdate, lborigbalance.IntegerValue);
						dtDate.Enabled = false;
					}

					lbcharges.Text = q.GetString(Constants.ColContID);
                    lbInvNo.Text = q.GetString(Constants.ColCustID);

                    //Additional Cust Info
                    SQLQuery s = new SQLQuery(false);
                    s.Execute(Constants.SQLCust + lbInvNo.IntegerValue, null);
                    if (s.Count > 0)
					{
						tbSubTotal.Text = s.GetString(Constants.ColCustDescr);
						tbCustTelno.Text = s.GetString(Constants.ColCaddr1);
						tbAddress.Text = s.GetString(Constants.ColTelno1);
						tbCustName.Text = s.GetString(Constants.ColTelno2);
						tbiDelPiID.Text = s.GetString(Constants.ColFax1);
						tbFax2.Text = s.GetString(Constants.ColFax2);
					}
                }
                tbCustContact.ResetColor();
                // This is where the date picker is unlocked again when the new contract has no due
                // period, or when no contract was found at all.
                if (lborigbalance.IntegerValue == 0)
                {
                    dtDate.Enabled = true;
                }
                // Grid rows belong to the previous contract, so they are cleared once a project is
                // picked.
                gd.New();

            }
        }

		private void cbPayterm_SelectByEnter()
		{
		}

		/// <summary>
		/// Pay-term picker. It copies the due period, code and description and, for a nonzero
		/// period, recomputes and locks the due date from the bill date.
		/// </summary>
		private void cbDescr_CustomDropDown(object p)
		{
			DataRow[] Rows = Payterm.ShowList(cbDescr);
			docdate = dtContDate.Value;

			if (Rows != null)
			{
				lborigbalance.Text = Rows[0][Constants.ColDuePeriod].ToString();
				cbDescr.Text = Rows[0][Constants.ColPaytermCode].ToString();
				tbCustFax.Text = Rows[0][Constants.ColPaytermDescr].ToString();
				if (lborigbalance.IntegerValue != 0)
				{
					dtDate.Value = Payterm.CalcDuePeriod(docdate, lborigbalance.IntegerValue);
					dtDate.Enabled = false;
				}
			}
		}
		
		/// <summary>
		/// Validates a pay-term code typed into the box and Enter pressed. An empty box does
		/// nothing. An unknown code warns and clears the box. A known code fills the same fields
		/// the dropdown does.
		/// </summary>
		private void cbDescr_SelectByEnter()
		{
			docdate = dtContDate.Value;
			
			//Fill in the text boxes
			if (cbDescr.Text != "")
			{
				// Single quotes are doubled so they stay inside the SQL literal; for example O'X
				// becomes O''X.
				DataRow r = SQLQuery.GetRow(Constants.SQLPayterm1 + cbDescr.Text.Replace("'", "''") + Constants.SQLPayterm2, null);
                if (r != null)
                {
                    lborigbalance.Text = r[Constants.ColDuePeriod].ToString();
                    cbDescr.Text = r[Constants.ColPaytermCode].ToString();
                    tbCustFax.Text = r[Constants.ColPaytermDescr].ToString();
                    if (lborigbalance.IntegerValue != 0)
                    {
                        dtDate.Value = Payterm.CalcDuePeriod(docdate, lborigbalance.IntegerValue);
                        dtDate.Enabled = false;
                    }
                }
                else
                {
                    Msg.Warning(Constants.MsgInvalidPayterm);
                    cbDescr.Text = "";
                }
			}
		}

		/// <summary>
		/// Computes the box's value as a percentage of the grid's ColAmount total. For example, 10
		/// with a total of 5000 gives 500, which is written to tbrecamt.
		/// </summary>
		private void duedate_changed(object p, EventArgs x)
		{
			double amt = 0;
			amt = tbrecduedate.DoubleValue / 100 * gd.GetTotal(Constants.ColAmount);
			tbrecamt.Text = amt.ToString();
		}
		#endregion

		#region Event Handler - Grid ( From Project Items)
		
		/// <summary>
		/// Handles only the code column's button. A project and a contract must both be chosen
		/// first. The item list appears at the cell's position; an item whose sequence is already
		/// in the descid column is refused; otherwise the row is filled and its previous balance is
		/// looked up.
		/// </summary>
		private void gd_ButtonClick(object p, Grid.ButtonClickEventArgs x)
        {
            if (x.Col == gd.IndexOf(Constants.ColDescrID))
            {
                if (lbProjectID.IntegerValue == 0)
                {
                    Msg.Warning(Constants.InvBilling);
                    return;
                }
                if (lbcharges.IntegerValue == 0)
                {
                    Msg.Warning(Constants.MsgLookupCust);
                    return;
                }
							
				Rectangle r = gd.Cell(x.Row, x.Col).Bounds;
                Point loc = r.Location;
                DataRow[] Rows = ProjContractItem.ShowList(gd, loc,
                                        lbcharges.IntegerValue, "Amount");
                if (Rows != null)
                {
					int pdescid = Convert.ToInt32(Rows[0][Constants.ColInvSeq]);
                    
                    // The duplicate check searches the descid column for the picked sequence
                    // number, so the same contract item cannot appear on two rows.
                    if (gd.Exists(gd.IndexOf("descid").ToString(), pdescid.ToString(), 0))
                    {
                        Msg.Warning(Constants.MsgExistItemAlready);
                        return;
                    }
					
					double Total = 0;
                    double paid = 0;
                    double voamt = 0;

                    gd.Cell(x.Row, Constants.ColDescrID).Text = Rows[0][Constants.ColDescrID].ToString();
                    gd.Cell(x.Row, Constants.ColDescr).Text = Rows[0][Constants.ColDescr].ToString();
                    gd.Cell(x.Row, Constants.ColQty).Text = Rows[0][Constants.ColContQty].ToString();
                    gd.Cell(x.Row, Constants.ColUnit).Text = Rows[0]["unit"].ToString();
                    gd.Cell(x.Row, Constants.ColUnitPrice).Text = Rows[0][Constants.ColUnitPrice].ToString();
                    Total = Convert.ToDouble(Rows[0][Constants.ColAmount]);
                    paid = Convert.ToDouble(Rows[0][Constants.ColPaidAmt]);
                    voamt = Convert.ToDouble(Rows[0][Constants.ColVoAmt]);
                    // The row amount is what remains to bill. For example, 1000 contract plus 200
                    // variation minus 300 already paid gives 900.
                    Total = Total + voamt - paid;

					gd.Cell(x.Row, Constants.ColAmount).Text = Total.ToString();
					gd.Cell(x.Row, Constants.ColRetPerc).Text = Rows[0][Constants.ColRetPerc].ToString();
					gd.Cell(x.Row, Constants.ColItemID).Text = Rows[0][Constants.ColItemID].ToString();
					gd.Cell(x.Row, Constants.ColInvSeq).Text = Rows[0][Constants.ColInvSeq].ToString();
					gd.Cell(x.Row, "descid").Text = Rows[0][Constants.ColInvSeq].ToString();
						
					SQLQuery q = new SQLQuery(false);
					// Retention, retention amount and VAT percentage come from a separate item
					// query. If it returns no rows, those cells stay unchanged.
					q.Execute(Constants.SQLInvItem1 + Rows[0][Constants.ColInvSeq], null);
					if (q.Count > 0)
					{
						gd.Cell(x.Row, Constants.ColRetention).Text = q.GetString(Constants.ColRetention);
						gd.Cell(x.Row, Constants.ColAccessPrice).Text = q.GetString(Constants.ColAccessPrice);
						gd.Cell(x.Row, Constants.ColVATPerc).Text = q.GetDouble(Constants.ColVATPerc).ToString();
					}
                    
                    SQLQuery v = new SQLQuery(false);
                    // The previous-balance query here does not append the current document ID,
                    // unlike the one in gd_CellChange.
                    v.Execute(Constants.SQLCustCompany1
                              + gd.Cell(x.Row, "descid").IntegerValue
                              + Constants.SQLCustCompany2 + lbProjectID.IntegerValue
							  + Constants.SQLCustCompany3 + lbcharges.IntegerValue
							  + Constants.SQLCustCompany4 + gd.Cell(x.Row, Constants.ColItemID).IntegerValue, null);

                    // A missing row or an empty balance both fall back to ".00", so ColPrevAmt
                    // always gets a value.
                    if (v.Count > 0 && v.GetString(Constants.ColBalance) != "")
                    {
                        gd.Cell(x.Row, Constants.ColPrevAmt).Text =
                            v.GetDouble(Constants.ColBalance).ToString();
                    }
                    else
                    {
                        gd.Cell(x.Row, Constants.ColPrevAmt).Text = ".00";
                    }
                }
            }
        }

		//gd value changes
		private void gd_CellChange(object p, Grid.CellChangeEventArgs x)
		{
			// Recalculates from the edited column and ignores header-row changes. Each branch
			// tests the column separately, so several recalculations follow one another only
			// through further cell edits.
			double totamt = 0;
			if (x.Row == 0)
			{
				return;
			}
			
			// Advance percent sets the row balance and its retention. For example, 40 on an amount
			// of 2000 gives 800, and a retention of 5 then gives 40 in ColPaidAmt.
			if (x.Col == gd.IndexOf(Constants.ColAdvPercent))
			{
				gd.Cell(x.Row, Constants.ColBalance).Text =
					((gd.Cell(x.Row, Constants.ColAdvPercent).DoubleValue / 100)
					*gd.Cell(x.Row, Constants.ColAmount).DoubleValue).ToString();

                gd.Cell(x.Row, Constants.ColPaidAmt).Text =
                    ((gd.Cell(x.Row, Constants.ColBalance).DoubleValue) * ((gd.Cell(x.Row, Constants.ColRetPerc).DoubleValue) / 100)).ToString();
			}
			
			// A balance edit sets due = previous + balance, for example 500 + 800 = 1300. It
			// refreshes the balance total and sets the row VAT to VATPerc/100 × balance, for
			// example 7% of 800 = 56. It then refreshes the footers.
			if (x.Col == gd.IndexOf(Constants.ColBalance))
			{
				gd.Cell(x.Row, Constants.ColDueAmount).Text =
					(gd.Cell(x.Row, Constants.ColPrevAmt).DoubleValue +
					 gd.Cell(x.Row, Constants.ColBalance).DoubleValue).ToString();
				
				//Total Balance
				tbreccramt.Text = gd.GetTotal(Constants.ColBalance).ToString();
				
				//VAT AMT
				totamt = gd.Cell(x.Row, Constants.ColVATPerc).DoubleValue / 100 *
							gd.Cell(x.Row, Constants.ColBalance).DoubleValue;
				
				gd.Cell(x.Row, Constants.ColVATAmt).Text = totamt.ToString();
				
				calctotamt();
				calcregamt();
			}
			
			// A VAT-percent or amount edit only refreshes the footer totals. The row's VAT amount
			// is recomputed only from a balance edit.
			if (x.Col == gd.IndexOf(Constants.ColVATPerc) || x.Col == gd.IndexOf(Constants.ColAmount))
			{
				calcregamt();
				calctotamt();
			}
			
			if (x.Col == gd.IndexOf(Constants.ColPaidAmt))
			{
				tbrecamt.Text = gd.GetTotal(Constants.ColPaidAmt).ToString();
			}
            
            // Changing descid re-reads the previous balance. This query adds the current header
            // ID, unlike the button lookup.
            if (x.Col == gd.IndexOf("descid"))
            {
                SQLQuery v = new SQLQuery(false);
                v.Execute(Constants.SQLCustCompany1
                          + gd.Cell(x.Row, "descid").IntegerValue
                          + Constants.SQLCustCompany2 + lbProjectID.IntegerValue
                          + Constants.SQLCustCompany3 + lbcharges.IntegerValue
                          + Constants.SQLCustCompany4 + gd.Cell(x.Row, Constants.ColItemID).IntegerValue
                          + Constants.SQLCustCompany5 + curtab.ID, null);

                if (v.Count > 0 && v.GetString(Constants.ColBalance) != "")
                {
                    gd.Cell(x.Row, Constants.ColPrevAmt).Text =
                        v.GetDouble(Constants.ColBalance).ToString();
                }
                else
                {
                    gd.Cell(x.Row, Constants.ColPrevAmt).Text = ".00";
                }
            }
		}
		
		/// <summary>
		/// This button deletes the active grid row, then recomputes every footer total so they
		/// match the remaining rows. It refuses when the header row is active.
		/// </summary>
		private void customizeduedatebtn_Click(object p, EventArgs x)
		{
			if (gd.ActiveCell.Row == 0)
			{
				Msg.Warning(Constants.MsgAddGridIt);
				return;
				
			}
			gd.DeleteRow(gd.ActiveCell.Row, 0);
			calcregamt();
			calctotamt();
			tbrecamt.Text = gd.GetTotal(Constants.ColPaidAmt).ToString();
			tbreccramt.Text = gd.GetTotal(Constants.ColBalance).ToString();
		}
		#endregion
		
		#region calc subtot and totvat
		
		/// <summary>
		/// Copies the VAT-amount column total into tbreccharact. It skips this when the header row
		/// is active.
		/// </summary>
		void calcregamt()
		{
			if (gd.ActiveCell.Row == 0)
			{
                return;
				
			}
			tbreccharact.Text = gd.GetTotal(Constants.ColVATAmt).ToString();
			
		}
		
		//calc amt
		void calctotamt()
		{
			// Grand total = balance total + VAT total, for example 800 + 56 = 856. The alert label
			// only changes for nonzero totals, so a total of zero leaves its earlier value.
			if (gd.ActiveCell.Row == 0)
			{
				return;
			}
			//amt text
			tbrecbalance.Text = (gd.GetTotal(Constants.ColBalance) + gd.GetTotal(Constants.ColVATAmt)).ToString();
			if (tbrecbalance.DoubleValue != 0)
			{
                tbchargaralertlbl.Text = tbrecbalance.DoubleValue.ToString();
			}
		}
		#endregion

		#region iList Event

		/// <summary>
		/// Prepares a new document. It unlocks the due date and clears the grid. When numbering is
		/// automatic it draws the next number, records its sequence in ColDocSeq and locks the
		/// number box. Otherwise the number stays editable and the sequence is 0. The status is set
		/// to New.
		/// </summary>
		public void AfterNew()
        {
			dtDate.Enabled = true;
            gd.New();
			int n=0;
			if (Document.IsAuto(Constants.ColInvoiceNo))
			{
				tbTotalVat.Text = Document.NewID(
					Constants.ColInvoiceNo, ref n, Constants.DocPROGBILL, true);

				curtab.SetValue(Constants.ColDocSeq, n);
			
				tbTotalVat.ReadOnly = true;
			}
			else
			{
			    tbTotalVat.ReadOnly = false;
				curtab.SetValue(Constants.ColDocSeq, 0);
			}
			gd.Cell(1, 1).SetFocus();
			tbContName.Text = Constants.StatusNew;
        }

        /// <summary>
        /// Stores the saved header ID in the grid's ColDocID column, writes the detail rows for the
        /// current user, then posts the account rows from the footer totals.
        /// </summary>
        public void AfterSave()
        {
            gd.Fill(Constants.ColDocID, curtab.ID, 0);
            gd.Update(UserProfile.userid);

            updatedocacc();
        }

		
		/// <summary>
		/// Locks the due date when the loaded contract has a positive due period. It then loads
		/// this header's detail rows into the grid.
		/// </summary>
		public void AfterEdit()
		{
			if (lborigbalance.IntegerValue > 0)
			{
				dtDate.Enabled = false;
			}
			else
			{
				dtDate.Enabled = true;
			}
			
			gd.Edit(curtab.ID, "", "", true);
			gd.Cell(1, 1).SetFocus();
		}

		/// <summary>
		/// Returns false at the first failed check. The checks run in this order: in TKEDIT mode, a
		/// query on header ID and number; due date not before bill date; grid validation; each
		/// filled row's advance percent and due amount. For a new document with automatic
		/// numbering, the number is drawn again at save time.
		/// </summary>
		public bool AfterValidata()
        {
			if(iMode == AccessMode.TKEDIT)
			{
				SQLQuery Rows1 = new SQLQuery(Constants.SQLInvoiceHeader1
						+ curtab.ID + Constants.SQLInvoiceHeader2
						+ tbTotalVat.Text.Replace("'", "''") + Constants.SQLInvoiceHeader3, false);
		        if(Rows1.Count > 0)
				{
		            Msg.Warning(Constants.ErrorInvoiceID);
		            return false;
				}
			}
			
			if(dtDate.Value < dtContDate.Value)
			{
				Msg.Warning(Constants.MsgendgtDate);
				return false;
			}
			
			if(!gd.Validata(true))
			{
                return false;
			}
			
			// Row 0 is the header, so the loop starts at 1. Rows missing either a code or a
			// description are skipped.
			for(int i = 1 ; i < gd.Rows ; i++)
			{
				if(gd.Cell(i, Constants.ColDescrID).Text != "" && gd.Cell(i, Constants.ColDescr).Text != "")
				{
					double qvalue;
					qvalue = gd.Cell(i, Constants.ColAdvPercent).DoubleValue;
					
					// The advance percent must lie in (0, 100]. For example, 120 is refused and
					// its cells cleared, 0 is refused, and 100 passes.
					if (qvalue > 100)
					{
						Msg.Warning(Constants.MsgRetenHigher100);
						gd.Cell(i, Constants.ColAdvPercent).Text = "";
                        gd.Cell(i, Constants.ColDueAmount).Text = "";
						return false;
					}
					else if (qvalue <= 0)
					{
						Msg.Warning(Constants.MsgRetenLess100);
						return false;
					}
					// Any row whose due amount exceeds its billable amount blocks the save with a
					// warning.
					if (gd.Cell(i, Constants.ColDueAmount).DoubleValue > gd.Cell(i, Constants.ColAmount).DoubleValue)
					{
						if (gd.Cell(i, Constants.ColDueAmount).DoubleValue == gd.Cell(i, Constants.ColAmount).DoubleValue)
						{
							Msg.Warning(Constants.MsgCurBalMore);
							return false;
						}
						else
						{
							Msg.Warning(Constants.MsgCurBalGT);
							return false;
						}
					}
				}
			}
			
			//Auto Gen ID
			if(iMode == AccessMode.NEW)
			{
				string docno = "";
				int seqno = 0;
			    if (Document.IsAuto(Constants.ColInvoiceNo))
				{
				    docno = Document.NewID(Constants.ColInvoiceNo, ref seqno, Constants.DocPROGBILL, true);
					curtab.SetValue(Constants.ColDocSeq, seqno);
					
					// If the newly drawn number differs from the one shown, the displayed number
					// is replaced so the saved header matches.
					if (tbTotalVat.Text != docno)
					{
						tbTotalVat.Text = docno;
					}
				}
			}
            if (iMode == AccessMode.TKEDIT)
            {
                double amt = 0;
                amt = Payments.GetProgRecAmt(curtab.ID);

                // In TKEDIT mode the alert label becomes the grand total minus the receipts
                // already recorded against this header.
                tbchargaralertlbl.Text = (tbrecbalance.DoubleValue - amt).ToString();
                tbContName.Text = Constants.StatusNew;
            }
			return true;
        }
		
		/// <summary>
		/// Uses the row selected in the browse list and runs four queries for linked records. Each
		/// hit adds to a counter and appends a fragment to one message, and any hit blocks deletion
		/// with the combined warning.
		/// </summary>
		public bool BeforeDelete()
        {
            string sqlMsg = "";
            int c = 0;

            DataRow r = null;
            r = iList.GetSelRow();

            SQLQuery q, q1, q2,q3;

			q = new SQLQuery(Constants.SQLInvoiceHeader1
                                + r[Constants.ColDocID]
								+ Constants.SQLInvoiceHeader2 + r[Constants.ColDocNo].ToString().Replace("'", "''") + Constants.SQLInvoiceHeader3, false);
            if (q.Count > 0)
            {
                c++;
                sqlMsg = Constants.MsgAccountJournal;
            }

			q1 = new SQLQuery(Constants.SQLJOURNAL1
							  + r[Constants.ColDocID]
							  + Constants.SQLInvoiceHeader2 + r[Constants.ColDocNo].ToString().Replace("'", "''") + Constants.SQLInvoiceHeader3, false);
            if (q1.Count > 0)
            {
                c++;
                sqlMsg = sqlMsg + Constants.MsgARReceipt;
            }

			q2 = new SQLQuery(Constants.SQLPAYMENT1
							  + r[Constants.ColDocID]
							  + Constants.SQLPAYMENT2 + r[Constants.ColDocNo].ToString().Replace("'", "''") + Constants.SQLPAYMENT3, false);
            if (q2.Count > 0)
            {
                c++;
                sqlMsg = sqlMsg + "Sub Contractor Payment";
            }

			q3 = new SQLQuery(Constants.SQLGROUP1
							  + r[Constants.ColDocID]
							  + Constants.SQLPAYMENT2 + r[Constants.ColDocNo].ToString().Replace("'", "''") + Constants.SQLPAYMENT3, false);
            if (q3.Count > 0)
            {
                c++;
                sqlMsg = sqlMsg + "Sub Contractor Grouping";
            }
			
            if (c > 0)
            {
                Msg.Warning(Constants.MsgCannotDelete + sqlMsg);
                return false;
            }
			return true;
		}
		
		/// <summary>
		/// Prints the document selected in the browse list. With no selection it warns. The preview
		/// opens only when the print query returns rows.
		/// </summary>
		public void Print()
		{
			
			int RecID = iList.GetSelItemId();
            if (RecID <= 0)
            {
                Msg.Warning(Constants.MsgPlzSelectRecord);
				return;
			}
			
			DataTable dt = new DataTable();
			string cmdstr = "";
			
			SQLQuery q = new SQLQuery(false);
            cmdstr = Constants.InvoicePrint1 + RecID;

            dt = SQLQuery.GetTable(cmdstr, null);
			
			if (dt.Rows.Count > 0)
			{
				ReportExporter.PreviewReportFile(dt, Constants.RptHeader, Constants.RptProgBill,
					new string[] { Constants.ColTypeAmt }, new string[] { UserProfile.compname },
					Constants.ColPROGBILL1);
			}
		}
		#endregion

		#region Event Handler - Remarks
		
		/// <summary>
		/// Tab moves focus out of the grid to the notes box. The key press is suppressed so the
		/// grid does not also handle it.
		/// </summary>
		private void gd_KeyDown(object p, System.Windows.Forms.KeyEventArgs x)
		{
			if(x.KeyCode == Keys.Tab)
			{
				tbrecaccid.Focus();
				x.SuppressKeyPress = true;
			}
		}
		
		#endregion

		#region Event Handler - (Other Txn ) Bill Issuance
        /// <summary>
        /// Adds or updates the single ProgInvAccount row for this header and account with the given
        /// debit and credit, copying the account's name and code. An account ID of 0 does nothing.
        /// </summary>
        private void JournalCR(int custacccode, double dbamtnum, double cramtnum)
        {
            if (custacccode == 0)
            {
                return;
            }

			ProgInvAccount	rec1 = new ProgInvAccount();
            Account cust = new Account();
			bool addOrUpdate = false;
			
			// The row is matched by header ID plus account ID, so each account appears at most
			// once per document. New rows go through Save and existing rows through Update.
			if (! rec1.Exists(Constants.WhereInvID
				+ curtab.ID + Constants.AndAccID + custacccode))
			{
                rec1.New("");
				addOrUpdate = true;
			}
			else
			{	//If already exist in the table, that means it is an Update
				rec1.Open(Constants.WhereInvID
				+ curtab.ID + Constants.AndAccID + custacccode);
			}
			
            cust.Open(custacccode);
            rec1.invid = curtab.ID;
            rec1.accid = custacccode;
            rec1.accname = cust.accname;
            rec1.acccode = cust.acccode;
            rec1.dbamt = dbamtnum;
            rec1.cramt = cramtnum;
			
			if(addOrUpdate)
			{	//Add - Save() Fn
				rec1.Save(0);
			}else
			{	//Update - Update() FN
				rec1.Update(0);
			}
        }
        //Delete Account
        private void JournalCR(int custacccode)
        {
			// Removes this header's row for the account. In NEW mode there is nothing saved yet,
			// and an account ID of 0 is skipped.
			if(iMode == AccessMode.NEW)
			{
				return;
			}
			
            if (custacccode == 0)
            {
                return;
            }

			ProgInvAccount rec1 = new ProgInvAccount();
			rec1.Delete(Constants.WhereInvID
				+ curtab.ID + Constants.AndAccID + custacccode);
        }
        /// <summary>
        /// Posts the totals as a balanced entry. Sales is credited with the balance total, tax is
        /// credited with the VAT total, and the customer account is debited with the grand total;
        /// for example 800 + 56 = 856. Any total that is zero or negative deletes that account's
        /// row instead.
        /// </summary>
        private void updatedocacc()
        {
            Customer cust = new Customer();
            cust.Open(lbInvNo.IntegerValue);
			
			if (tbreccramt.DoubleValue > 0)
			{
				JournalCR(QueryCache.CurrentAccountSettings.salesac, 0, tbreccramt.DoubleValue);
			}else
			{
				JournalCR(QueryCache.CurrentAccountSettings.salesac);
			}
			
			if (tbreccharact.DoubleValue > 0)
			{
				JournalCR(QueryCache.CurrentAccountSettings.taxpay1ac, 0, tbreccharact.DoubleValue);
			}else
			{
				JournalCR(QueryCache.CurrentAccountSettings.taxpay1ac);
			}
			
			if (tbrecbalance.DoubleValue > 0)
			{
			JournalCR(cust.accid, tbrecbalance.DoubleValue, 0);
			}else
			{
				JournalCR(cust.accid);
			}
        }
        #endregion
	}
	#endregion
}
