using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using garlaTecBiz;
using teldeVex;

public sealed partial class AdvanceSettingForm : BaseForm
{
	public AdvanceSettingForm()
	{
		InitializeComponent();
		curtab = new AdvSetHeader();
		this.screenid = 104;
		DeleteTables = StringTable.Get(1331062325);
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.tabControl1 = new Elegant.Ui.TabControl();
		this.tpdetail = new Elegant.Ui.TabPage();
		this.flexGrid1 = new garreLix.RSFlexGrid();
		this.lblpending = new Elegant.Ui.Label();
		this.lblchqamt = new Elegant.Ui.Label();
		this.lblreceipt = new Elegant.Ui.Label();
		this.lblbankdate = new Elegant.Ui.Label();
		this.lblexchrate = new Elegant.Ui.Label();
		this.lblpayamt = new Elegant.Ui.Label();
		this.lblcurrency = new Elegant.Ui.Label();
		this.lbldate = new Elegant.Ui.Label();
		this.lbllc = new Elegant.Ui.Label();
		this.lblvendorno = new VALRARIXLabel();
		this.lblvendord = new VALRARIXLabel();
		this.cboreceive = new VALRARIXComboBox();
		this.txtcustomername = new VALRARIXCustComboBox();
		this.cbovendors = new VALRARIXCustComboBox();
		this.dtprecdate = new VALRARIXDateTimePicker();
		this.dtpbankdate = new VALRARIXDateTimePicker();
		this.txttotpending = new VALRARIXTextBox();
		this.txtchqamt = new VALRARIXTextBox();
		this.txttotreceive = new VALRARIXTextBox();
		this.txtlocalcurr = new VALRARIXTextBox();
		this.tpdetails = new Elegant.Ui.TabPage();
		this.pgcapprovals = new garreLix.VALRARIXListView();
		this.tpnotes = new Elegant.Ui.TabPage();
		this.txtnotes = new VALRARIXTextBox();
		this.tpdetail.SuspendLayout();
		this.tpdetails.SuspendLayout();
		this.tpnotes.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(631, 33);
		// 
		// tabControl1
		// 
		this.tabControl1.Location = new System.Drawing.Point(5, 41);
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedTabPage = this.tpdetail;
		this.tabControl1.Size = new System.Drawing.Size(619, 406);
		this.tabControl1.TabIndex = 16;
		this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tpdetails,
            this.tpdetail,
            this.tpnotes});
		this.tabControl1.Text = "tabControl1";
		// 
		// tpdetail
		// 
		this.tpdetail.ActiveControl = null;
		this.tpdetail.Controls.Add(this.flexGrid1);
		this.tpdetail.Controls.Add(this.lblpending);
		this.tpdetail.Controls.Add(this.lblchqamt);
		this.tpdetail.Controls.Add(this.lblreceipt);
		this.tpdetail.Controls.Add(this.lblbankdate);
		this.tpdetail.Controls.Add(this.lblexchrate);
		this.tpdetail.Controls.Add(this.lblpayamt);
		this.tpdetail.Controls.Add(this.lblcurrency);
		this.tpdetail.Controls.Add(this.lbldate);
		this.tpdetail.Controls.Add(this.lbllc);
		this.tpdetail.Controls.Add(this.lblvendorno);
		this.tpdetail.Controls.Add(this.lblvendord);
		this.tpdetail.Controls.Add(this.cboreceive);
		this.tpdetail.Controls.Add(this.txtcustomername);
		this.tpdetail.Controls.Add(this.cbovendors);
		this.tpdetail.Controls.Add(this.dtprecdate);
		this.tpdetail.Controls.Add(this.dtpbankdate);
		this.tpdetail.Controls.Add(this.txttotpending);
		this.tpdetail.Controls.Add(this.txtchqamt);
		this.tpdetail.Controls.Add(this.txttotreceive);
		this.tpdetail.Controls.Add(this.txtlocalcurr);
		this.tpdetail.KeyTip = null;
		this.tpdetail.Name = "tpdetail";
		this.tpdetail.Size = new System.Drawing.Size(617, 384);
		this.tpdetail.TabIndex = 1;
		this.tpdetail.Text = "Detail";
		// 
		// flexGrid1
		// 
		this.flexGrid1.AutoAddCheckCols = "";
		this.flexGrid1.AutoAddRow = false;
		this.flexGrid1.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.flexGrid1.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.flexGrid1.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.flexGrid1.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.flexGrid1.Cols = 3;
		this.flexGrid1.EditDataSource = "";
		this.flexGrid1.FixedCols = 1;
		this.flexGrid1.FixedRows = 1;
		this.flexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.flexGrid1.ForeignKey = "";
		this.flexGrid1.KeyIndex = 0;
		this.flexGrid1.Location = new System.Drawing.Point(10, 130);
		this.flexGrid1.MultiSelect = false;
		this.flexGrid1.Name = "flexGrid1";
		this.flexGrid1.Rows = 3;
		this.flexGrid1.Size = new System.Drawing.Size(599, 217);
		this.flexGrid1.TabIndex = 8;
		this.flexGrid1.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.rsflexpc1_CellChange);
		this.flexGrid1.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnKeyDownEvent);
		// 
		// lblpending
		// 
		this.lblpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblpending.Location = new System.Drawing.Point(426, 359);
		this.lblpending.Name = "lblpending";
		this.lblpending.Size = new System.Drawing.Size(80, 14);
		this.lblpending.TabIndex = 22;
		this.lblpending.Text = "Total Pending";
		this.lblpending.UseVisualThemeForForeground = false;
		// 
		// lblchqamt
		// 
		this.lblchqamt.Location = new System.Drawing.Point(379, 92);
		this.lblchqamt.Name = "lblchqamt";
		this.lblchqamt.Size = new System.Drawing.Size(103, 14);
		this.lblchqamt.TabIndex = 22;
		this.lblchqamt.Text = "Cheque Amount";
		this.lblchqamt.UseVisualThemeForForeground = false;
		// 
		// lblreceipt
		// 
		this.lblreceipt.Location = new System.Drawing.Point(379, 64);
		this.lblreceipt.Name = "lblreceipt";
		this.lblreceipt.Size = new System.Drawing.Size(103, 14);
		this.lblreceipt.TabIndex = 22;
		this.lblreceipt.Text = "Amount Received";
		this.lblreceipt.UseVisualThemeForForeground = false;
		// 
		// lblbankdate
		// 
		this.lblbankdate.Location = new System.Drawing.Point(379, 37);
		this.lblbankdate.Name = "lblbankdate";
		this.lblbankdate.Size = new System.Drawing.Size(103, 14);
		this.lblbankdate.TabIndex = 22;
		this.lblbankdate.Text = "Realised Date";
		this.lblbankdate.UseVisualThemeForForeground = false;
		// 
		// lblexchrate
		// 
		this.lblexchrate.Location = new System.Drawing.Point(379, 10);
		this.lblexchrate.Name = "lblexchrate";
		this.lblexchrate.Size = new System.Drawing.Size(103, 14);
		this.lblexchrate.TabIndex = 22;
		this.lblexchrate.Text = "Exchange Rate";
		this.lblexchrate.UseVisualThemeForForeground = false;
		// 
		// lblpayamt
		// 
		this.lblpayamt.Location = new System.Drawing.Point(10, 92);
		this.lblpayamt.Name = "lblpayamt";
		this.lblpayamt.Size = new System.Drawing.Size(84, 14);
		this.lblpayamt.TabIndex = 22;
		this.lblpayamt.Text = "Payment Method";
		this.lblpayamt.UseVisualThemeForForeground = false;
		// 
		// lblcurrency
		// 
		this.lblcurrency.Location = new System.Drawing.Point(10, 64);
		this.lblcurrency.Name = "lblcurrency";
		this.lblcurrency.Size = new System.Drawing.Size(84, 14);
		this.lblcurrency.TabIndex = 22;
		this.lblcurrency.Text = "Transaction Date";
		this.lblcurrency.UseVisualThemeForForeground = false;
		// 
		// lbldate
		// 
		this.lbldate.Location = new System.Drawing.Point(10, 37);
		this.lbldate.Name = "lbldate";
		this.lbldate.Size = new System.Drawing.Size(84, 14);
		this.lbldate.TabIndex = 22;
		this.lbldate.Text = "Receipt Date";
		this.lbldate.UseVisualThemeForForeground = false;
		// 
		// lbllc
		// 
		this.lbllc.Location = new System.Drawing.Point(10, 10);
		this.lbllc.Name = "lbllc";
		this.lbllc.Size = new System.Drawing.Size(84, 14);
		this.lbllc.TabIndex = 22;
		this.lbllc.Text = "Receipt No.";
		this.lbllc.UseVisualThemeForForeground = false;
		// 
		// lblvendorno
		// 
		this.lblvendorno.AutoSize = true;
		this.lblvendorno.Location = new System.Drawing.Point(308, 92);
		this.lblvendorno.Name = "lblvendorno";
		this.lblvendorno.Size = new System.Drawing.Size(40, 14);
		this.lblvendorno.TabIndex = 21;
		this.lblvendorno.Text = "id_cust";
		this.lblvendorno.Visible = false;
		// 
		// lblvendord
		// 
		this.lblvendord.AutoSize = true;
		this.lblvendord.Location = new System.Drawing.Point(249, 92);
		this.lblvendord.Name = "lblvendord";
		this.lblvendord.Size = new System.Drawing.Size(34, 14);
		this.lblvendord.TabIndex = 21;
		this.lblvendord.Text = "idpay";
		this.lblvendord.Visible = false;
		// 
		// cboreceive
		// 
		this.cboreceive.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboreceive.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboreceive.BackColor = System.Drawing.Color.White;
		this.cboreceive.DataType = teldeVex.FieldDataType.CText;
		this.cboreceive.FormattingEnabled = true;
		this.cboreceive.Items.AddRange(new object[] {
            "Cheque",
            "Cash",
            "Credit Card"});
		this.cboreceive.Label = null;
		this.cboreceive.Location = new System.Drawing.Point(97, 88);
		this.cboreceive.Mandatory = true;
		this.cboreceive.Name = "cboreceive";
		this.cboreceive.ReadOnly = true;
		this.cboreceive.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboreceive.Size = new System.Drawing.Size(121, 22);
		this.cboreceive.TabIndex = 3;
		this.cboreceive.SelectedIndexChanged += new System.EventHandler(this.cboreceive_SelectedIndexChanged);
		// 
		// txtcustomername
		// 
		this.txtcustomername.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.txtcustomername.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.txtcustomername.BackColor = System.Drawing.Color.White;
		this.txtcustomername.DataType = teldeVex.FieldDataType.CText;
		this.txtcustomername.FormattingEnabled = true;
		this.txtcustomername.Label = null;
		this.txtcustomername.Location = new System.Drawing.Point(488, 6);
		this.txtcustomername.Mandatory = true;
		this.txtcustomername.Name = "txtcustomername";
		this.txtcustomername.ReadOnly = true;
		this.txtcustomername.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtcustomername.Size = new System.Drawing.Size(121, 22);
		this.txtcustomername.TabIndex = 4;
		this.txtcustomername.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtexchrate_CustomDropDown);
		// 
		// cbovendors
		// 
		this.cbovendors.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cbovendors.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbovendors.BackColor = System.Drawing.Color.White;
		this.cbovendors.DataType = teldeVex.FieldDataType.CText;
		this.cbovendors.FormattingEnabled = true;
		this.cbovendors.Label = null;
		this.cbovendors.Location = new System.Drawing.Point(97, 60);
		this.cbovendors.Mandatory = false;
		this.cbovendors.Name = "cbovendors";
		this.cbovendors.ReadOnly = true;
		this.cbovendors.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cbovendors.Size = new System.Drawing.Size(253, 22);
		this.cbovendors.TabIndex = 2;
		this.cbovendors.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.comboBox4_CustomDropDown);
		// 
		// dtprecdate
		// 
		this.dtprecdate.BackColor = System.Drawing.Color.White;
		this.dtprecdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtprecdate.Label = null;
		this.dtprecdate.Location = new System.Drawing.Point(488, 34);
		this.dtprecdate.Mandatory = true;
		this.dtprecdate.Name = "dtprecdate";
		this.dtprecdate.ReadOnly = false;
		this.dtprecdate.Size = new System.Drawing.Size(80, 20);
		this.dtprecdate.TabIndex = 5;
		// 
		// dtpbankdate
		// 
		this.dtpbankdate.BackColor = System.Drawing.Color.White;
		this.dtpbankdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpbankdate.Label = null;
		this.dtpbankdate.Location = new System.Drawing.Point(97, 34);
		this.dtpbankdate.Mandatory = true;
		this.dtpbankdate.Name = "dtpbankdate";
		this.dtpbankdate.ReadOnly = false;
		this.dtpbankdate.Size = new System.Drawing.Size(80, 20);
		this.dtpbankdate.TabIndex = 1;
		// 
		// txttotpending
		// 
		this.txttotpending.BackColor = System.Drawing.Color.White;
		this.txttotpending.DataType = teldeVex.FieldDataType.CNumber;
		this.txttotpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txttotpending.FormatString = "";
		this.txttotpending.Label = null;
		this.txttotpending.Location = new System.Drawing.Point(509, 356);
		this.txttotpending.Mandatory = true;
		this.txttotpending.Name = "txttotpending";
		this.txttotpending.ReadOnly = true;
		this.txttotpending.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txttotpending.Size = new System.Drawing.Size(100, 20);
		this.txttotpending.TabIndex = 9;
		// 
		// txtchqamt
		// 
		this.txtchqamt.BackColor = System.Drawing.Color.White;
		this.txtchqamt.DataType = teldeVex.FieldDataType.CNumber;
		this.txtchqamt.FormatString = "";
		this.txtchqamt.Label = null;
		this.txtchqamt.Location = new System.Drawing.Point(488, 89);
		this.txtchqamt.Mandatory = false;
		this.txtchqamt.Name = "txtchqamt";
		this.txtchqamt.ReadOnly = true;
		this.txtchqamt.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtchqamt.Size = new System.Drawing.Size(100, 20);
		this.txtchqamt.TabIndex = 7;
		this.txtchqamt.TabStop = false;
		// 
		// txttotreceive
		// 
		this.txttotreceive.BackColor = System.Drawing.Color.White;
		this.txttotreceive.DataType = teldeVex.FieldDataType.CNumber;
		this.txttotreceive.FormatString = "";
		this.txttotreceive.Label = null;
		this.txttotreceive.Location = new System.Drawing.Point(488, 61);
		this.txttotreceive.Mandatory = true;
		this.txttotreceive.Name = "txttotreceive";
		this.txttotreceive.ReadOnly = true;
		this.txttotreceive.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txttotreceive.Size = new System.Drawing.Size(100, 20);
		this.txttotreceive.TabIndex = 6;
		this.txttotreceive.TabStop = false;
		// 
		// txtlocalcurr
		// 
		this.txtlocalcurr.BackColor = System.Drawing.Color.White;
		this.txtlocalcurr.DataType = teldeVex.FieldDataType.CText;
		this.txtlocalcurr.FormatString = "";
		this.txtlocalcurr.Label = null;
		this.txtlocalcurr.Location = new System.Drawing.Point(97, 7);
		this.txtlocalcurr.Mandatory = true;
		this.txtlocalcurr.Name = "txtlocalcurr";
		this.txtlocalcurr.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtlocalcurr.Size = new System.Drawing.Size(100, 20);
		this.txtlocalcurr.TabIndex = 0;
		// 
		// tpdetails
		// 
		this.tpdetails.ActiveControl = null;
		this.tpdetails.Controls.Add(this.pgcapprovals);
		this.tpdetails.KeyTip = null;
		this.tpdetails.Name = "tpdetails";
		this.tpdetails.Size = new System.Drawing.Size(617, 384);
		this.tpdetails.TabIndex = 0;
		this.tpdetails.Text = "tpdetails";
		// 
		// pgcapprovals
		// 
		this.pgcapprovals.BackColor = System.Drawing.Color.Transparent;
		this.pgcapprovals.ColTypes = null;
		this.pgcapprovals.Columns = null;
		this.pgcapprovals.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pgcapprovals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.pgcapprovals.Location = new System.Drawing.Point(0, 0);
		this.pgcapprovals.LocTitles = null;
		this.pgcapprovals.Name = "pgcapprovals";
		this.pgcapprovals.ShowContextMenu = false;
		this.pgcapprovals.Size = new System.Drawing.Size(617, 384);
		this.pgcapprovals.TabIndex = 17;
		this.pgcapprovals.Titles = null;
		// 
		// tpnotes
		// 
		this.tpnotes.ActiveControl = null;
		this.tpnotes.Controls.Add(this.txtnotes);
		this.tpnotes.KeyTip = null;
		this.tpnotes.Name = "tpnotes";
		this.tpnotes.Size = new System.Drawing.Size(617, 384);
		this.tpnotes.TabIndex = 2;
		this.tpnotes.Text = "Notes";
		// 
		// txtnotes
		// 
		this.txtnotes.BackColor = System.Drawing.Color.White;
		this.txtnotes.DataType = teldeVex.FieldDataType.CText;
		this.txtnotes.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtnotes.FormatString = "";
		this.txtnotes.Label = null;
		this.txtnotes.Location = new System.Drawing.Point(0, 0);
		this.txtnotes.Mandatory = false;
		this.txtnotes.Multiline = true;
		this.txtnotes.Name = "txtnotes";
		this.txtnotes.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtnotes.Size = new System.Drawing.Size(617, 384);
		this.txtnotes.TabIndex = 0;
		// 
		// AdvanceSettingForm
		// 
		this.ClientSize = new System.Drawing.Size(631, 477);
		this.Controls.Add(this.tabControl1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AdvanceSettingForm";
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = "Receipt Voucher";
		this.Load += new System.EventHandler(this.AdvanceSettingForm_Load);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.Controls.SetChildIndex(this.tabControl1, 0);
		this.tpdetail.ResumeLayout(false);
		this.tpdetail.PerformLayout();
		this.tpdetails.ResumeLayout(false);
		this.tpnotes.ResumeLayout(false);
		this.tpnotes.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	private IContainer components;
	private Elegant.Ui.TabControl tabControl1;
	private Elegant.Ui.TabPage tpdetail;
	private garreLix.RSFlexGrid flexGrid1;
	private Elegant.Ui.TabPage tpnotes;
	private VALRARIXTextBox txtnotes;
	private Elegant.Ui.Label lbldate;
	private Elegant.Ui.Label lbllc;
	private Elegant.Ui.Label lblpending;
	private Elegant.Ui.Label lblchqamt;
	private Elegant.Ui.Label lblreceipt;
	private Elegant.Ui.Label lblbankdate;
	private Elegant.Ui.Label lblexchrate;
	private Elegant.Ui.Label lblpayamt;
	private Elegant.Ui.Label lblcurrency;
	private VALRARIXLabel lblvendorno;
	private VALRARIXLabel lblvendord;
	private VALRARIXComboBox cboreceive;
	private VALRARIXCustComboBox txtcustomername;
	private VALRARIXCustComboBox cbovendors;
	private VALRARIXDateTimePicker dtprecdate;
	private VALRARIXDateTimePicker dtpbankdate;
	private VALRARIXTextBox txttotpending;
	private VALRARIXTextBox txtchqamt;
	private VALRARIXTextBox txttotreceive;
	private VALRARIXTextBox txtlocalcurr;
	private Elegant.Ui.TabPage tpdetails;
	private garreLix.VALRARIXListView pgcapprovals;
}
