/*
 * A Windows Forms dialog that gathers an account, a journal type and either a journal-number range
 * or a date range, then builds a query, loads a FastReport template and shows it in a preview
 * window. On load it fills the account from a company-scoped query and picks the journal type from
 * IsSubContract. That flag is read only in the load handler, so it must be set before the form is
 * shown. The two radio buttons swap which of two panels is visible. OK runs PrintVoucher, which
 * validates the range, fills dtReport, registers it with the report and closes the dialog once the
 * preview opens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FastReport;
using garreLix;
using teldeVex;

/// <summary>
/// Description of ReportDialog.
/// </summary>
public sealed class ReportDialog : Form
{
	/// <summary>
	/// Replaced by the query result in PrintVoucher, then given one extra column before it is
	/// registered with the report.
	/// </summary>
	System.Data.DataTable dtReport;
	public bool IsSubContract;
	
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Label lblAccount;
	private Elegant.Ui.Label lblPrintBy;
	private Elegant.Ui.RadioButton rdJournalNo;
	private Elegant.Ui.RadioButton rdBetweenDate;
	private Elegant.Ui.Label lblJournalNo;
	private Elegant.Ui.Label lblFrom;
	private Elegant.Ui.Label lblTo;
	private Elegant.Ui.Button btnOk;
	private Elegant.Ui.Button btnCancel;
	private Elegant.Ui.Panel pnlDate;
	private Elegant.Ui.Panel pnlJournal;
	private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
	/// <summary>
	/// Hidden label that holds the chosen account id. An IntegerValue of 0 means no account is set,
	/// and that blocks both journal pickers.
	/// </summary>
	private VALRARIXLabel lblAccountId;
	public VALRARIXCustComboBox cboAccount;
	public VALRARIXDateTimePicker dtpFrom;
	public VALRARIXDateTimePicker dtpTo;
	private VALRARIXCustComboBox cboJournalFrom;
	private VALRARIXLabel lblJournalFromId;
	private VALRARIXCustComboBox cboJournalTo;
	private Elegant.Ui.Label lblJournalTo;
	private VALRARIXLabel lblJournalToId;
	public VALRARIXComboBox cboJournalType;
	private Elegant.Ui.Label lblJournalType;
	
	public ReportDialog()
	{
		dtReport = new System.Data.DataTable();
		InitializeComponent();
	}
	
	/// <summary>
	/// Syncs the panels with whichever radio is checked at design time. rdJournalNo starts checked,
	/// so the journal panel shows first.
	/// </summary>
	void FrmLoad(object sender, EventArgs e)
	{
		this.BackColor = UserProfile.backcolor;
		if (rdJournalNo.Checked) {
			pnlJournal.Visible = true;
			pnlDate.Visible = false;
		}
		else if (rdBetweenDate.Checked) {
			pnlJournal.Visible = false;
			pnlDate.Visible = true;
		}
		
		// The query is scoped by company id. Only the current row's fields are read, and only when
		// at least one row exists; otherwise the account combo keeps its designer text.
		SQLQuery sql = new SQLQuery(false);
		
		sql.Execute(StringTable.elf(1331081960) + UserProfile.compid);
		if (sql.Count > 0)
		{
			cboAccount.Text = sql.GetString(StringTable.elf(1331049168));
			lblAccountId.Text = sql.GetString(StringTable.elf(1331049737));
		}
		
		// Indexes 1 and 0 match the two items that InitializeComponent adds to cboJournalType, in
		// that order.
		if (IsSubContract) {
			cboJournalType.SelectedIndex = 1;
		} else {
			cboJournalType.SelectedIndex = 0;
		}
	}
	
	/// <summary>
	/// The button being unchecked also raises CheckedChanged, and its guard skips it, so only the
	/// newly checked button changes the panels.
	/// </summary>
	void RdJournalNoCheckedChanged(object sender, EventArgs e)
	{
		if (rdJournalNo.Checked) {
			pnlJournal.Visible = true;
			pnlDate.Visible = false;
		}
	}
	
	void RdBetweenDateCheckedChanged(object sender, EventArgs e)
	{
		if (rdBetweenDate.Checked) {
			pnlJournal.Visible = false;
			pnlDate.Visible = true;
		}
	}
	
	/// <summary>
	/// ShowList returns null when nothing is picked; otherwise only the first returned row is used.
	/// </summary>
	void CboAccountCustomDropDown(object sender)
	{
		System.Data.DataRow[] dr = BankAccounts.ShowList(cboAccount);
		if (dr != null) {
			cboAccount.Text = dr[0][StringTable.elf(1331049168)].ToString();
			lblAccountId.Text = dr[0][StringTable.elf(1331049737)].ToString();
		}
	}
	
	/// <summary>
	/// Same logic as CboJournalFromCustomDropDown, differing only in the combo and id label it
	/// fills. No list opens while the date radio is checked.
	/// </summary>
	void CboJournalToCustomDropDown(object sender)
	{
		if (lblAccountId.IntegerValue == 0) {
			Msg.Warning(StringTable.elf(1331060381));
			return;
		}
		
		if (cboJournalType.Text == StringTable.elf(1331060682)) {
			if (rdJournalNo.Checked) {
				System.Data.DataRow[] dr = PurchaseJournal.ShowList(cboJournalTo, null, lblAccountId.IntegerValue, StringTable.elf(1331084585));
				if (dr != null) {
					cboJournalTo.Text = dr[0][StringTable.elf(1331084603)].ToString();
					lblJournalToId.Text = dr[0][StringTable.elf(1331060457)].ToString();
				}
			}
		} else if (cboJournalType.Text == StringTable.elf(1331084619) && rdJournalNo.Checked) {
			System.Data.DataRow[] dr = SubContractInvoice.ShowList(cboJournalTo, null, lblAccountId.IntegerValue, StringTable.elf(1331084585));
			if (dr != null) {
				cboJournalTo.Text = dr[0][StringTable.elf(1331084653)].ToString();
				lblJournalToId.Text = dr[0][StringTable.elf(1331060478)].ToString();
			}
		}
	}
	
	void CboJournalFromCustomDropDown(object sender)
	{
		if (lblAccountId.IntegerValue == 0) {
			Msg.Warning(StringTable.elf(1331060381));
			return;
		}
		
		if (cboJournalType.Text == StringTable.elf(1331060682)) {
			if (rdJournalNo.Checked) {
				System.Data.DataRow[] dr = PurchaseJournal.ShowList(cboJournalFrom, null, lblAccountId.IntegerValue, StringTable.elf(1331084585));
				if (dr != null) {
					cboJournalFrom.Text = dr[0][StringTable.elf(1331084603)].ToString();
					lblJournalFromId.Text = dr[0][StringTable.elf(1331060457)].ToString();
				}
			}
		} else if (cboJournalType.Text == StringTable.elf(1331084619) && rdJournalNo.Checked) {
			System.Data.DataRow[] dr = SubContractInvoice.ShowList(cboJournalFrom, null, lblAccountId.IntegerValue, StringTable.elf(1331084585));
			if (dr != null) {
				cboJournalFrom.Text = dr[0][StringTable.elf(1331084653)].ToString();
				lblJournalFromId.Text = dr[0][StringTable.elf(1331060478)].ToString();
			}
		}
	}
	
	void BtnCancelClick(object sender, EventArgs e)
	{
		Close();
	}
	
	void BtnOkClick(object sender, EventArgs e)
	{
		PrintVoucher();
	}
	
	/// <summary>
	/// Validation stops at the first failure. When both journal ends are empty, the combined
	/// warning shows before either single one.
	/// </summary>
	void PrintVoucher()
	{
		if (rdJournalNo.Checked) {
			if (cboJournalFrom.Text == string.Empty && cboJournalTo.Text == string.Empty) {
				Msg.Warning(StringTable.elf(1331084646));
				return;
			}
			if (cboJournalFrom.Text == string.Empty) {
				Msg.Warning(StringTable.elf(1331084720));
				return;
			}
			if (cboJournalTo.Text == string.Empty) {
				Msg.Warning(StringTable.elf(1331084788));
				return;
			}
		} else if (rdBetweenDate.Checked) {
			// Check the date range
			DateTime fromdate = dtpFrom.Value;
			DateTime todate = dtpTo.Value;
			
			// Only the date parts are compared. For example, From at 10:00 and To at 08:00 on the
			// same day passes.
			if (fromdate.Date > todate.Date) {
				Msg.Warning(StringTable.elf(1331084350));
				return;
			}
		}
		
		// Get the Report Path
		string reportpath = UserProfile.reportpath;

		FastReport.Report report = new FastReport.Report();
		
		// Define file name
		string filename = StringTable.elf(1331082467) + lblAccountId.Text + StringTable.elf(1331082482) + UserProfile.compid + StringTable.elf(1331083018);
		
		// The template name combines the account id and the company id, so each account and
		// company pair needs its own file in the report folder. If the file is missing, the
		// warning branch runs and the dialog stays open.
		if (File.Exists(reportpath + StringTable.elf(1331052302) + filename)) {
			
			string purchaseSQL = StringTable.elf(1331084397);
			string subconSQL = StringTable.elf(1331084507);
			
			// Only the base query that matches the journal type gets a range filter. The limits
			// are pasted in as text: journal numbers from the combo Text, and dates through
			// DateTime's default string form.
			if (rdJournalNo.Checked) {
				if (cboJournalType.Text == StringTable.elf(1331060682)) {
					purchaseSQL = purchaseSQL + StringTable.elf(1331085122) + cboJournalFrom.Text + StringTable.elf(1331067336) + cboJournalTo.Text + StringTable.elf(1331049907);
				} else if (cboJournalType.Text == StringTable.elf(1331084619)) {
					subconSQL = subconSQL + StringTable.elf(1331085181) + cboJournalFrom.Text + StringTable.elf(1331067336) + cboJournalTo.Text + StringTable.elf(1331049907);
				}
			} else if (rdBetweenDate.Checked) {
				if (cboJournalType.Text == StringTable.elf(1331060682)) {
					purchaseSQL = purchaseSQL + StringTable.elf(1331085185) + dtpFrom.Value + StringTable.elf(1331067336) + dtpTo.Value + StringTable.elf(1331049907);
				} else if (cboJournalType.Text == StringTable.elf(1331084619)) {
					subconSQL = subconSQL + StringTable.elf(1331085218) + dtpFrom.Value + StringTable.elf(1331067336) + dtpTo.Value + StringTable.elf(1331049907);
				}
			}
			
			// Each base query gets its own closing fragment before it runs. If the type text
			// matches neither entry, dtReport keeps its earlier contents.
			if (cboJournalType.Text == StringTable.elf(1331060682)) {
				dtReport = SQLQuery.GetTable(purchaseSQL + StringTable.elf(1331085248));
			} else if (cboJournalType.Text == StringTable.elf(1331084619)) {
				dtReport = SQLQuery.GetTable(subconSQL + StringTable.elf(1331085291));
			}
			
			// The account-id query runs once. The loop copies that one value into the new column
			// of every row, so all rows carry the same value.
			SQLQuery sql = new SQLQuery(StringTable.elf(1331084815) + lblAccountId.IntegerValue, false);
			dtReport.Columns.Add(StringTable.elf(1331065826), Type.GetType(StringTable.elf(1331051611)));
			for (int i = 0; i < dtReport.Rows.Count; i++) {
				dtReport.Rows[i][StringTable.elf(1331065826)] = sql.GetString(StringTable.elf(1331065826));
			}
			// Passed by ref, so the call may replace dtReport. It runs after the column is added
			// and before RegisterData, so the registered table includes its changes.
			Account.GetAmtInWords(ref dtReport);
			
			report.Load(reportpath + StringTable.elf(1331052302) + filename);
			report.RegisterData(dtReport, StringTable.elf(1331040579));
			
			// The text overrides and the Preview assignment both happen before Refresh and Show,
			// so the report renders into this MDI preview form with the replaced labels.
			PreviewForm preview = new PreviewForm();
			preview.MdiParent = AppStartup.ActiveForm;
			OverrideFRXTextFields(report);
			report.Preview = preview.Preview;
			report.Refresh();
			report.Show();
			preview.Text = StringTable.elf(1331084855);
			preview.Show();
			Close();
			
		} else {
			Msg.Warning(StringTable.elf(1331084864));
		}
	}
	
	/// <summary>
	/// Replaces the text of any TextObject whose whole text equals one of eight fixed entries. The
	/// first match in the chain wins, and partial matches and other object kinds are left
	/// unchanged.
	/// </summary>
	void OverrideFRXTextFields(FastReport.Report report) {
		foreach (object item in report.AllObjects) {
			if (item is FastReport.TextObject) {
				FastReport.TextObject txtFRX = item as FastReport.TextObject;
				string text = txtFRX.Text;
				if (text == StringTable.elf(1331081630)) {
					txtFRX.Text = StringTable.elf(1331084966);
				} else if (text == StringTable.elf(1331081643)) {
					txtFRX.Text = StringTable.elf(1331085001);
				} else if (text == StringTable.elf(1331081664)) {
					txtFRX.Text = StringTable.elf(1331085010);
				} else if (text == StringTable.elf(1331081682)) {
					txtFRX.Text = StringTable.elf(1331085049);
				} else if (text == StringTable.elf(1331081724)) {
					txtFRX.Text = StringTable.elf(1331083526);
				} else if (text == StringTable.elf(1331081225)) {
					txtFRX.Text = StringTable.elf(1331083561);
				} else if (text == StringTable.elf(1331081233)) {
					txtFRX.Text = StringTable.elf(1331083570);
				} else if (text == StringTable.elf(1331081654)) {
					txtFRX.Text = StringTable.elf(1331083608);
				}
			}
		}
	}
	
	/// <summary>
	/// Releases the designer component container when one exists, then lets the base Form dispose
	/// its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.lblAccount = new Elegant.Ui.Label();
		this.lblPrintBy = new Elegant.Ui.Label();
		this.cboAccount = new VALRARIXCustComboBox();
		this.rdJournalNo = new Elegant.Ui.RadioButton();
		this.rdBetweenDate = new Elegant.Ui.RadioButton();
		this.lblJournalNo = new Elegant.Ui.Label();
		this.lblFrom = new Elegant.Ui.Label();
		this.lblTo = new Elegant.Ui.Label();
		this.dtpFrom = new VALRARIXDateTimePicker();
		this.dtpTo = new VALRARIXDateTimePicker();
		this.btnOk = new Elegant.Ui.Button();
		this.btnCancel = new Elegant.Ui.Button();
		this.pnlDate = new Elegant.Ui.Panel();
		this.pnlJournal = new Elegant.Ui.Panel();
		this.cboJournalTo = new VALRARIXCustComboBox();
		this.cboJournalFrom = new VALRARIXCustComboBox();
		this.lblJournalTo = new Elegant.Ui.Label();
		this.lblJournalFromId = new VALRARIXLabel();
		this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.lblAccountId = new VALRARIXLabel();
		this.lblJournalToId = new VALRARIXLabel();
		this.cboJournalType = new VALRARIXComboBox();
		this.lblJournalType = new Elegant.Ui.Label();
		this.pnlDate.SuspendLayout();
		this.pnlJournal.SuspendLayout();
		this.flowLayoutPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// lblAccount
		// 
		this.lblAccount.Location = new System.Drawing.Point(7, 40);
		this.lblAccount.Name = StringTable.elf(1331051140);
		this.lblAccount.Size = new System.Drawing.Size(67, 14);
		this.lblAccount.TabIndex = 0;
		this.lblAccount.Text = StringTable.elf(1331065389);
		this.lblAccount.UseVisualThemeForForeground = false;
		// 
		// lblPrintBy
		// 
		this.lblPrintBy.Location = new System.Drawing.Point(7, 65);
		this.lblPrintBy.Name = StringTable.elf(1331046184);
		this.lblPrintBy.Size = new System.Drawing.Size(67, 14);
		this.lblPrintBy.TabIndex = 0;
		this.lblPrintBy.Text = StringTable.elf(1331083616);
		this.lblPrintBy.UseVisualThemeForForeground = false;
		// 
		// cboAccount
		// 
		this.cboAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboAccount.BackColor = System.Drawing.Color.White;
		this.cboAccount.DataType = FieldDataType.String;
		this.cboAccount.FormattingEnabled = true;
		this.cboAccount.Label = null;
		this.cboAccount.Location = new System.Drawing.Point(80, 36);
		this.cboAccount.Mandatory = false;
		this.cboAccount.Name = StringTable.elf(1331083632);
		this.cboAccount.ReadOnly = true;
		this.cboAccount.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboAccount.Size = new System.Drawing.Size(200, 22);
		this.cboAccount.TabIndex = 1;
		this.cboAccount.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.CboAccountCustomDropDown);
		// 
		// rdJournalNo
		// 
		this.rdJournalNo.Checked = true;
		this.rdJournalNo.Id = StringTable.elf(1331083655);
		this.rdJournalNo.Location = new System.Drawing.Point(80, 65);
		this.rdJournalNo.Name = StringTable.elf(1331083704);
		this.rdJournalNo.RadioGroupName = StringTable.elf(1331083725);
		this.rdJournalNo.Size = new System.Drawing.Size(100, 14);
		this.rdJournalNo.TabIndex = 2;
		this.rdJournalNo.Text = StringTable.elf(1331083715);
		this.rdJournalNo.UseVisualThemeForForeground = false;
		this.rdJournalNo.CheckedChanged += new System.EventHandler(this.RdJournalNoCheckedChanged);
		// 
		// rdBetweenDate
		// 
		this.rdBetweenDate.Id = StringTable.elf(1331083758);
		this.rdBetweenDate.Location = new System.Drawing.Point(185, 65);
		this.rdBetweenDate.Name = StringTable.elf(1331083267);
		this.rdBetweenDate.RadioGroupName = StringTable.elf(1331083725);
		this.rdBetweenDate.Size = new System.Drawing.Size(95, 14);
		this.rdBetweenDate.TabIndex = 3;
		this.rdBetweenDate.Text = StringTable.elf(1331058773);
		this.rdBetweenDate.UseVisualThemeForForeground = false;
		this.rdBetweenDate.CheckedChanged += new System.EventHandler(this.RdBetweenDateCheckedChanged);
		// 
		// lblJournalNo
		// 
		this.lblJournalNo.Location = new System.Drawing.Point(7, 8);
		this.lblJournalNo.Name = StringTable.elf(1331051163);
		this.lblJournalNo.Size = new System.Drawing.Size(81, 14);
		this.lblJournalNo.TabIndex = 0;
		this.lblJournalNo.Text = StringTable.elf(1331083286);
		this.lblJournalNo.UseMnemonic = false;
		this.lblJournalNo.UseVisualThemeForForeground = false;
		// 
		// lblFrom
		// 
		this.lblFrom.Location = new System.Drawing.Point(7, 6);
		this.lblFrom.Name = StringTable.elf(1331048033);
		this.lblFrom.Size = new System.Drawing.Size(54, 14);
		this.lblFrom.TabIndex = 0;
		this.lblFrom.Text = StringTable.elf(1331062782);
		this.lblFrom.UseMnemonic = false;
		this.lblFrom.UseVisualThemeForForeground = false;
		// 
		// lblTo
		// 
		this.lblTo.Location = new System.Drawing.Point(160, 6);
		this.lblTo.Name = StringTable.elf(1331048005);
		this.lblTo.Size = new System.Drawing.Size(41, 14);
		this.lblTo.TabIndex = 0;
		this.lblTo.Text = StringTable.elf(1331062286);
		this.lblTo.UseMnemonic = false;
		this.lblTo.UseVisualThemeForForeground = false;
		// 
		// dtpFrom
		// 
		this.dtpFrom.BackColor = System.Drawing.Color.White;
		this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpFrom.Label = null;
		this.dtpFrom.Location = new System.Drawing.Point(71, 3);
		this.dtpFrom.Mandatory = false;
		this.dtpFrom.Name = StringTable.elf(1331083327);
		this.dtpFrom.ReadOnly = false;
		this.dtpFrom.Size = new System.Drawing.Size(80, 20);
		this.dtpFrom.TabIndex = 0;
		// 
		// dtpTo
		// 
		this.dtpTo.BackColor = System.Drawing.Color.White;
		this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpTo.Label = null;
		this.dtpTo.Location = new System.Drawing.Point(205, 3);
		this.dtpTo.Mandatory = false;
		this.dtpTo.Name = StringTable.elf(1331083343);
		this.dtpTo.ReadOnly = false;
		this.dtpTo.Size = new System.Drawing.Size(80, 20);
		this.dtpTo.TabIndex = 1;
		// 
		// btnOk
		// 
		this.btnOk.Id = StringTable.elf(1331083356);
		this.btnOk.Location = new System.Drawing.Point(278, 125);
		this.btnOk.Name = StringTable.elf(1331043257);
		this.btnOk.Size = new System.Drawing.Size(55, 27);
		this.btnOk.TabIndex = 5;
		this.btnOk.Text = StringTable.elf(1331046677);
		this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Id = StringTable.elf(1331083377);
		this.btnCancel.Location = new System.Drawing.Point(339, 125);
		this.btnCancel.Name = StringTable.elf(1331062747);
		this.btnCancel.Size = new System.Drawing.Size(55, 27);
		this.btnCancel.TabIndex = 6;
		this.btnCancel.Text = StringTable.elf(1331062763);
		this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
		// 
		// pnlDate
		// 
		this.pnlDate.Controls.Add(this.lblFrom);
		this.pnlDate.Controls.Add(this.dtpTo);
		this.pnlDate.Controls.Add(this.dtpFrom);
		this.pnlDate.Controls.Add(this.lblTo);
		this.pnlDate.Location = new System.Drawing.Point(0, 31);
		this.pnlDate.Name = StringTable.elf(1331083434);
		this.pnlDate.Size = new System.Drawing.Size(315, 27);
		this.pnlDate.TabIndex = 1;
		this.pnlDate.Text = StringTable.elf(1331083455);
		// 
		// pnlJournal
		// 
		this.pnlJournal.Controls.Add(this.cboJournalTo);
		this.pnlJournal.Controls.Add(this.cboJournalFrom);
		this.pnlJournal.Controls.Add(this.lblJournalTo);
		this.pnlJournal.Controls.Add(this.lblJournalNo);
		this.pnlJournal.Location = new System.Drawing.Point(0, 0);
		this.pnlJournal.Name = StringTable.elf(1331083442);
		this.pnlJournal.Size = new System.Drawing.Size(315, 31);
		this.pnlJournal.TabIndex = 0;
		this.pnlJournal.Text = StringTable.elf(1331083455);
		// 
		// cboJournalTo
		// 
		this.cboJournalTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboJournalTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboJournalTo.BackColor = System.Drawing.Color.White;
		this.cboJournalTo.DataType = FieldDataType.String;
		this.cboJournalTo.FormattingEnabled = true;
		this.cboJournalTo.Label = null;
		this.cboJournalTo.Location = new System.Drawing.Point(219, 5);
		this.cboJournalTo.Mandatory = false;
		this.cboJournalTo.Name = StringTable.elf(1331083463);
		this.cboJournalTo.ReadOnly = true;
		this.cboJournalTo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboJournalTo.Size = new System.Drawing.Size(93, 22);
		this.cboJournalTo.TabIndex = 1;
		this.cboJournalTo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.CboJournalToCustomDropDown);
		// 
		// cboJournalFrom
		// 
		this.cboJournalFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboJournalFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboJournalFrom.BackColor = System.Drawing.Color.White;
		this.cboJournalFrom.DataType = FieldDataType.String;
		this.cboJournalFrom.FormattingEnabled = true;
		this.cboJournalFrom.Label = null;
		this.cboJournalFrom.Location = new System.Drawing.Point(96, 5);
		this.cboJournalFrom.Mandatory = false;
		this.cboJournalFrom.Name = StringTable.elf(1331083476);
		this.cboJournalFrom.ReadOnly = true;
		this.cboJournalFrom.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboJournalFrom.Size = new System.Drawing.Size(97, 22);
		this.cboJournalFrom.TabIndex = 0;
		this.cboJournalFrom.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.CboJournalFromCustomDropDown);
		// 
		// lblJournalTo
		// 
		this.lblJournalTo.Location = new System.Drawing.Point(198, 8);
		this.lblJournalTo.Name = StringTable.elf(1331048086);
		this.lblJournalTo.Size = new System.Drawing.Size(17, 14);
		this.lblJournalTo.TabIndex = 0;
		this.lblJournalTo.Text = StringTable.elf(1331083492);
		this.lblJournalTo.UseMnemonic = false;
		this.lblJournalTo.UseVisualThemeForForeground = false;
		// 
		// lblJournalFromId
		// 
		this.lblJournalFromId.AutoSize = true;
		this.lblJournalFromId.BackColor = System.Drawing.Color.LightGray;
		this.lblJournalFromId.Location = new System.Drawing.Point(370, 38);
		this.lblJournalFromId.Name = StringTable.elf(1331083518);
		this.lblJournalFromId.Size = new System.Drawing.Size(28, 14);
		this.lblJournalFromId.TabIndex = 12;
		this.lblJournalFromId.Text = StringTable.elf(1331084041);
		this.lblJournalFromId.Visible = false;
		// 
		// flowLayoutPanel
		// 
		this.flowLayoutPanel.Controls.Add(this.pnlJournal);
		this.flowLayoutPanel.Controls.Add(this.pnlDate);
		this.flowLayoutPanel.Location = new System.Drawing.Point(80, 88);
		this.flowLayoutPanel.Name = StringTable.elf(1331084063);
		this.flowLayoutPanel.Size = new System.Drawing.Size(318, 31);
		this.flowLayoutPanel.TabIndex = 4;
		// 
		// lblAccountId
		// 
		this.lblAccountId.AutoSize = true;
		this.lblAccountId.BackColor = System.Drawing.Color.LightGray;
		this.lblAccountId.Location = new System.Drawing.Point(370, 17);
		this.lblAccountId.Name = StringTable.elf(1331084068);
		this.lblAccountId.Size = new System.Drawing.Size(28, 14);
		this.lblAccountId.TabIndex = 11;
		this.lblAccountId.Text = StringTable.elf(1331084041);
		this.lblAccountId.Visible = false;
		// 
		// lblJournalToId
		// 
		this.lblJournalToId.AutoSize = true;
		this.lblJournalToId.BackColor = System.Drawing.Color.LightGray;
		this.lblJournalToId.Location = new System.Drawing.Point(370, 64);
		this.lblJournalToId.Name = StringTable.elf(1331084085);
		this.lblJournalToId.Size = new System.Drawing.Size(28, 14);
		this.lblJournalToId.TabIndex = 13;
		this.lblJournalToId.Text = StringTable.elf(1331084041);
		this.lblJournalToId.Visible = false;
		// 
		// cboJournalType
		// 
		this.cboJournalType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboJournalType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboJournalType.BackColor = System.Drawing.Color.White;
		this.cboJournalType.DataType = FieldDataType.String;
		this.cboJournalType.FormattingEnabled = true;
		this.cboJournalType.Items.AddRange(new object[] {
			StringTable.elf(1331060682),
			StringTable.elf(1331084619)});
		this.cboJournalType.Label = null;
		this.cboJournalType.Location = new System.Drawing.Point(80, 6);
		this.cboJournalType.Mandatory = false;
		this.cboJournalType.Name = StringTable.elf(1331084101);
		this.cboJournalType.ReadOnly = true;
		this.cboJournalType.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboJournalType.Size = new System.Drawing.Size(121, 22);
		this.cboJournalType.TabIndex = 0;
		// 
		// lblJournalType
		// 
		this.lblJournalType.Location = new System.Drawing.Point(7, 10);
		this.lblJournalType.Name = StringTable.elf(1331046780);
		this.lblJournalType.Size = new System.Drawing.Size(67, 14);
		this.lblJournalType.TabIndex = 0;
		this.lblJournalType.Text = StringTable.elf(1331062512);
		this.lblJournalType.UseVisualThemeForForeground = false;
		// 
		// ReportDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(401, 159);
		this.Controls.Add(this.cboJournalType);
		this.Controls.Add(this.lblJournalToId);
		this.Controls.Add(this.lblJournalFromId);
		this.Controls.Add(this.lblAccountId);
		this.Controls.Add(this.flowLayoutPanel);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.rdBetweenDate);
		this.Controls.Add(this.rdJournalNo);
		this.Controls.Add(this.cboAccount);
		this.Controls.Add(this.lblPrintBy);
		this.Controls.Add(this.lblJournalType);
		this.Controls.Add(this.lblAccount);
		this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1331084117);
		this.ShowIcon = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.elf(1331084855);
		this.Load += new System.EventHandler(this.FrmLoad);
		this.pnlDate.ResumeLayout(false);
		this.pnlDate.PerformLayout();
		this.pnlJournal.ResumeLayout(false);
		this.pnlJournal.PerformLayout();
		this.flowLayoutPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
