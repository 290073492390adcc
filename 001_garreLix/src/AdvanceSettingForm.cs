/*
 * Runs a receipt-voucher screen: the user picks a customer in cbovendors, a receipt in
 * txtcustomername and a payment method in cboreceive, and InitGrid fills flexGrid1 with that
 * customer's documents that still have a positive balance for that method. The customer id is kept
 * in lblvendord and the receipt header ID in lblvendorno, and most methods read those two values.
 * Amounts typed in the receive column are totalled on every change and checked against each row's
 * balance and the receipt's unsettled amount. After a save, the grid rows are stored under the
 * header ID, each referenced invoice gets a new status and balance, and journal entries are
 * created or rewritten per row. BeforeDelete captures the detail rows and invoice type that
 * AfterDelete later uses to recompute invoice statuses, so the two must run in that order on the
 * same instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using garreLix;
using garlaTecBiz;

public sealed partial class AdvanceSettingForm : BaseForm
{
	/// <summary>
	/// Row selected in pgcapprovals when BeforeDelete runs.
	/// </summary>
	DataRow selectedRow;
	/// <summary>
	/// Set by BeforeDelete from the voucher header and read by AfterDelete to choose the invoice
	/// table and balance lookup; it is empty until a delete starts.
	/// </summary>
	string invoiceType = string.Empty;

	#region Events

	void AdvanceSettingForm_Load(object sender, EventArgs e)
	{
		// Captions and widths come in pairs: seven captions match the seven column expressions on
		// the next line, and ColSeq lists five of those columns.
		pgcapprovals.Titles =  "Id,40, Attachment ID,80, File,150, Type,40, Created,80, Modified,80,Filepath,150";
		pgcapprovals.Columns = "a.id, idattach, filename, iif(iissalesorder = 1, 'SI', 'PO') as iissalesorder, a.createdon, a.modifiedon,a.filepath";
		pgcapprovals.ColSeq = "id,idattach,filename,iissalesorder,modifiedon";

		// Lists rows of the table aliased as a, filtered to the current company, with id as the
		// key column.
		pgcapprovals.Init("idSALES a", StringTable.Get(1331049501) + UserProfile.compid, "id");

		focusctrl = txtlocalcurr;
		this.New();
		tabControl1.SelectFirstTab();
		InitFlex();
		this.flexGrid1.Cell(1, 1).SetFocus();
		this.ShowPrintBtn = true;

	}

	#endregion

	#region private Methods

	/// <summary>
	/// Adds five visible columns, then three zero-width ones (docID, id, jobid) whose values other
	/// methods read by name; "id" is the key passed to InitGrid.
	/// </summary>
	private void InitFlex() {
		flexGrid1.AddColumn("Doc. No.", "docno", RSGColType.Label, 70, 15, true, true);
		flexGrid1.AddColumn("Doc. Date", "docdate", RSGColType.Label, 80, 15, true, true);
		flexGrid1.AddColumn("Currency", "localcurr", RSGColType.SingleLine, 100, 15, true, true);
		flexGrid1.AddColumn("Balance", "balance", RSGColType.SingleLine, 100, 15, true, true);
		flexGrid1.AddColumn(enWord.ReceivedAmt.ToString(), "receive", RSGColType.SingleLine, 120, 15, true, false);

		flexGrid1.AddColumn("docID", "docID", 0, 15, false, FlexCell.CellTypeEnum.Label);
		flexGrid1.AddColumn("id", "id", 0, 15, false, FlexCell.CellTypeEnum.Label);
		flexGrid1.AddColumn("jobid", "jobid", 0, 15, false, FlexCell.CellTypeEnum.Label);

		flexGrid1.InitGrid(new AdvSetDetail(), "id");
		
	}

	/// <summary>
	/// Builds a journal-line filter from the document id, number and invoice type. PostJournal and
	/// BeforeDelete both use it, so they match the same lines.
	/// </summary>
	private static string DetailFilter(int docid, string docno, string invtype) {
		return StringTable.Get(1331064229) + docid + StringTable.Get(1331064248) + docno
			+ StringTable.Get(1331064261) + invtype + StringTable.Get(1331049907);
	}

	/// <summary>
	/// Maps the payment method text to an invoice table. Any other text, including the empty text
	/// set when the customer changes, gives null.
	/// </summary>
	private static SQLTable CreateInvoice(string invtype) {
		if (invtype == "Cheque") return new ProgBillHeader();
		if (invtype == "Cash") return new TMInvoice();
		if (invtype == "Credit Card") return new RetainInvHeader();
		return null;
	}

	/// <summary>
	/// Opens the invoice, gets its balance for the method, and writes status and balance through
	/// reflection on the properties named by the string table. For example, a balance of 0 or less
	/// gets the first status and 150 gets the second; an unmatched method leaves the balance at 0.
	/// </summary>
	private static void SetInvoiceStatus(SQLTable invoice, string invtype, int docid) {
		((BaseTable)invoice).Open(docid);
		double balance = 0;
		if (invtype == "Cheque") balance = Payments.GetProgInvBal(docid);
		else if (invtype == "Cash") balance = Payments.GetTMInvBal(docid);
		else if (invtype == "Credit Card") balance = Payments.GetRetainInvBal(docid);

		string status = balance <= 0 ? StringTable.Get(1331064222) : StringTable.Get(1331064211);
		invoice.GetType().GetProperty(StringTable.Get(1331047114)).SetValue(invoice, status, null);
		invoice.GetType().GetProperty(StringTable.Get(1331044300)).SetValue(invoice, balance, null);
		((BaseTable)invoice).Update(0);
	}

	/// <summary>
	/// One invoice object is reused, and SetInvoiceStatus reopens it for each row. The loop stops
	/// at the first row with an empty docno, so rows after a blank row are never processed.
	/// </summary>
	void UpdateInvoiceStatus() {
		SQLTable invoice = CreateInvoice(cboreceive.Text);
		for (int i = 1; i < flexGrid1.Rows; i++) {
			if (flexGrid1.Cell(i, "docno").Text == String.Empty) return;
			int docid = flexGrid1.Cell(i, "docID").IntegerValue;
			if (docid > 0) SetInvoiceStatus(invoice, cboreceive.Text, docid);
		}
	}

	/// <summary>
	/// Debit line on the deposit account from the company settings, for the row's received amount.
	/// </summary>
	void FillDepositLine(OJDetail detail, Account account, AccountSettings settings, int entryid, int row) {
		detail.entryid = entryid;
		detail.accid = settings.depocustac;
		account.Open(settings.depocustac);
		detail.accname = account.accname;
		detail.dbamt = flexGrid1.Cell(row, "receive").DoubleValue;
		detail.cramt = 0;
		detail.reftype = string.Empty;
		detail.acctype = StringTable.Get(1331064319);
		detail.acccode = string.Empty;
	}

	/// <summary>
	/// Credit line on the customer's account that refers back to the grid document. The caller sets
	/// entryid first, and the date is parsed back from the text InitGrid wrote in
	/// UserProfile.datefmt.
	/// </summary>
	void FillCustomerLine(OJDetail detail, Account account, Customer customer, int row) {
		detail.accid = customer.accid;
		account.Open(customer.accid);
		detail.accname = account.accname;
		detail.dbamt = 0;
		detail.cramt = flexGrid1.Cell(row, "receive").DoubleValue;
		detail.refid = flexGrid1.Cell(row, "docID").IntegerValue;
		detail.refno = flexGrid1.Cell(row, "docno").Text;
		detail.refdate = Convert.ToDateTime(flexGrid1.Cell(row, "docdate").Text);
		detail.reftype = cboreceive.Text;
		detail.acctype = StringTable.Get(1331046387);
		detail.acccode = account.acccode;
	}

	void PostJournal() {
		OJHeader header = new OJHeader();
		OJDetail detail = new OJDetail();
		Account account = new Account();
		AccountSettings settings = new AccountSettings();
		// Settings are loaded for the current company only.
		settings.Open(StringTable.Get(1331049501) + UserProfile.compid.ToString());

		// Rows without a document id are skipped. Each remaining row is looked up by its invoice;
		// if no line matches and the row receives an amount, a new header with a deposit line and
		// a customer line is created, otherwise those lines are rewritten.
		for (int i = 1; i < flexGrid1.Rows; i++) {
			int docid = flexGrid1.Cell(i, "docID").IntegerValue;
			if (docid <= 0) continue;
			string filter = DetailFilter(docid, flexGrid1.Cell(i, "docno").Text, cboreceive.Text);
			Customer customer = new Customer();

			if (!detail.Open(filter)) {
				// A row with no journal line yet and nothing received produces no entry.
				if (flexGrid1.Cell(i, "receive").DoubleValue <= 0) continue;
				int docuid = 0;
				header.New(string.Empty);
				// NewID returns the journal number and sets docuid by reference; docuid is stored
				// as ddocuid.
				header.jrno = Document.NewID(StringTable.Get(1331064275), ref docuid, string.Empty, true);
				header.jrdate = DateTime.Today;
				// The header amount and the deposit debit are both this row's amount received.
				header.jramount = flexGrid1.Cell(i, "receive").DoubleValue;
				header.compid = UserProfile.compid;
				header.yearid = UserProfile.yearid;
				header.ddocuid = docuid;
				header.Save(0);

				detail.New(string.Empty);
				FillDepositLine(detail, account, settings, header.ID, i);
				detail.Save(0);

				customer.Open(lblvendord.IntegerValue);
				detail.New(string.Empty);
				detail.entryid = header.ID;
				FillCustomerLine(detail, account, customer, i);
				detail.Save(0);
			} else {
				// The existing header is found through the matched customer line's entryid. This
				// branch also runs when receive is now 0, so the lines are rewritten with zero
				// amounts.
				header.Open(detail.entryid);
				header.jrno = header.jrno;
				header.jrdate = DateTime.Today;
				header.jramount = flexGrid1.Cell(i, "receive").DoubleValue;
				header.compid = UserProfile.compid;
				header.yearid = UserProfile.yearid;
				header.ddocuid = header.ddocuid;
				header.Update(0);

				// Repositions detail on a line of this header, chosen by a filter around
				// header.ID, and overwrites it as the deposit line.
				detail.Open(StringTable.Get(1331064306) + header.ID + StringTable.Get(1331063811));
				FillDepositLine(detail, account, settings, header.ID, i);
				detail.Update(0);

				customer.Open(lblvendord.IntegerValue);
				// Reopens the customer line by the original filter, because detail was moved to
				// the deposit line above.
				detail.Open(filter);
				detail.entryid = detail.entryid;
				FillCustomerLine(detail, account, customer, i);
				detail.Update(0);
			}
		}
	}
	#endregion

	#region Overrides

	/// <summary>
	/// Sums receive over rows with docID above 0 whenever the receive or docID column changes. For
	/// example, rows of 100 and 50 plus a 30 on a row with docID 0 give 150.
	/// </summary>
	void rsflexpc1_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e) {
		if (e.Col == flexGrid1.IndexOf("receive") || e.Col == flexGrid1.IndexOf("docID")) {
			double totreceive = 0;
			for(int i = 1; i < this.flexGrid1.Rows; i++) {
				if (this.flexGrid1.Cell(i, "docID").IntegerValue > 0)
					totreceive += this.flexGrid1.Cell(i, "receive").DoubleValue;
			}
			txttotpending.Text = totreceive.ToString();
		}
	}
	/// <summary>
	/// Refused while iMode is 1. A new customer clears the receipt fields, the method and the grid,
	/// so documents from the previous customer do not remain.
	/// </summary>
	private void comboBox4_CustomDropDown(object sender) {
		if (iMode == 1) {
			Msg.Warning("Can not change Vendor after vendor charge is done...!");
			return;
		}
		DataRow[] rows = Customer.ShowList(cbovendors);
		if (rows != null) {
			this.cbovendors.Text = rows[0]["custname"].ToString();
			this.lblvendord.Text = rows[0]["custid"].ToString();
			this.txtchqamt.Text = "";
			this.txtcustomername.Text = "";
			this.dtprecdate.Value = DateTime.Now;
			this.txttotreceive.Text = "";
			this.lblvendorno.Text = "";
			this.cboreceive.Text = "";
			flexGrid1.New();
		}
	}

	/// <summary>
	/// Needs a customer first. The available amount is the total received minus what is already
	/// settled: 1000 received with 400 settled shows 600.
	/// </summary>
	private void txtexchrate_CustomDropDown(object sender) {
		if (lblvendord.IntegerValue <= 0) {
			Msg.Warning("Select Vendor First...");
			return;
		}
		DataRow[] _rows = PayRecHeader.ShowListAdv(txtcustomername, this.lblvendord.IntegerValue);
		if (_rows != null) {
			PayRecHeader header = new PayRecHeader();
			int _idrecp = Convert.ToInt32(_rows[0][StringTable.Get(1331061413)]);
			header.Open(_idrecp);
			double _totreceive = PayRecHeader.GetSettleAmt(_idrecp);

			this.txtchqamt.Text = (header.totreceived - _totreceive).ToString();
			this.txtcustomername.Text = header.precno;
			this.dtprecdate.Text = header.precdate.ToString(UserProfile.datefmt);
			this.txttotreceive.Text = header.totreceived.ToString();
			this.lblvendorno.Text = header.ID.ToString();
			InitGrid();
		}
	}

	/// <summary>
	/// Needs both a customer and a receipt. An unmatched method leaves dt null and the grid
	/// untouched.
	/// </summary>
	void InitGrid() {
		if (this.lblvendord.IntegerValue == 0) return;
		if (this.lblvendorno.IntegerValue == 0) return;
		DataTable dt = null;
		if (cboreceive.Text == "Cheque") dt = Payments.GetProgInvPendPay(this.lblvendord.IntegerValue);
		else if (cboreceive.Text == "Cash") dt = Payments.GetTMInvPendPay(this.lblvendord.IntegerValue);
		else if (cboreceive.Text == "Credit Card") dt = Payments.GetRetInvPendPay(this.lblvendord.IntegerValue);
		if (dt != null) {
			// isnull makes a null balcost count as 0, so such rows are excluded.
			DataRow[] rows = dt.Select("isnull(balcost,0)>0");
			this.flexGrid1.New();
			// The fixed header takes row 0. An empty result still keeps one blank data row (Rows =
			// 2).
			if (rows.Length != 0) this.flexGrid1.Rows = rows.Length + 1;
			else this.flexGrid1.Rows = 2;
			for (int i = 1; i <= rows.Length; i++) {
				DateTime _dt = (DateTime)rows[i-1]["docdate"];
				double bal = 0;
				double due = 0;
				double.TryParse(rows[i - 1][StringTable.Get(1331061451)].ToString(), out bal);
				double.TryParse(rows[i - 1][StringTable.Get(1331043361)].ToString(), out due);
				this.flexGrid1.Cell(i, "docno").Text = rows[i - 1]["docno"].ToString();
				flexGrid1.Cell(i, "docdate").Text = _dt.ToString(UserProfile.datefmt);
				flexGrid1.Cell(i, "localcurr").Text = rows[i - 1][StringTable.Get(1331061451)].ToString();
				this.flexGrid1.Cell(i, "receive").Text = String.Empty;
				// The balance shown is bal minus due; for example, 500 minus 120 shows 380.
				this.flexGrid1.Cell(i, "balance").Text = (bal - due).ToString(UserProfile.formatcur2);
				this.flexGrid1.Cell(i, "docID").Text = rows[i - 1]["docID"].ToString();
				this.flexGrid1.Cell(i, "id").Text = String.Empty;
				this.flexGrid1.Cell(i, "jobid").Text = String.Empty;
			}
		}
		 
	}

	/// <summary>
	/// Runs three checks in order, and the first failure returns false. A grid with no data rows
	/// passes. A total receive of 700 against a cheque amount of 600 is rejected.
	/// </summary>
	bool Validata() {
		bool retVal = true;
		if (flexGrid1.Rows > 1) {
			int count = 0;
			for (int i = 1; i < flexGrid1.Rows; i++) {
				if (flexGrid1.Cell(i, "docID").IntegerValue > 0 && flexGrid1.Cell(i, "receive").DoubleValue > 0)
					count += 1;
			}
			if (count == 0) {
				Msg.Warning("Record can not be saved blank...");
				return false;
			}
			for (int i = 1; i < flexGrid1.Rows; i++) {
				// Only rows whose column-1 cell has text are compared with their balance.
				if (flexGrid1.Cell(i, 1).Text != String.Empty) {
					if (flexGrid1.Cell(i, "receive").DoubleValue > flexGrid1.Cell(i, "balance").DoubleValue) {
						Msg.Warning("Receive value can not exceed the balance amount of any document"); 
						retVal = false; return retVal;
					}
				}
			}
			if (flexGrid1.GetTotal("receive") > txtchqamt.DoubleValue) {
				Msg.Warning("Receives amount can not exceed the cheque amount...");
				retVal = false;
			}
		}
		return retVal;
	}
	#endregion

	#region Public Methods

	/// <summary>
	/// With automatic numbering, a number and ID are reserved at once and the field is locked;
	/// otherwise the user types the number and the ID stays 0. Setting SelectedIndex to 0 can
	/// trigger InitGrid, which returns early until a customer and receipt are chosen.
	/// </summary>
	public void AfterNew()
	{
		int id = 0;
		if (Document.IsAuto("Receipt Voucher")) {
			txtlocalcurr.Text = Document.NewID("Receipt Voucher", ref id, string.Empty, true);
			curtab.SetValue("ID", id);
			this.txtlocalcurr.ReadOnly = true;
		} else {
			txtlocalcurr.ReadOnly = false;
			curtab.SetValue("ID", 0);
		}

		flexGrid1.New();
		dtpbankdate.Value = DateTime.Today;
		cboreceive.Enabled = true; cboreceive.Visible = true; cboreceive.SelectedIndex = 0;
		txtcustomername.Enabled = true;
		this.flexGrid1.Cell(1, 1).SetFocus();
	}
	/// <summary>
	/// Loads this voucher's rows and locks the receipt and method. The available amount adds the
	/// current grid total back: 1000 − 700 + 200 = 500.
	/// </summary>
	public void AfterEdit()
	{
		flexGrid1.Edit(curtab.ID, "", "", true);
		txtcustomername.Enabled = false; cboreceive.Enabled = false;
		double pending = PayRecHeader.GetSettleAmt(this.lblvendorno.IntegerValue);
		double _balance = this.txttotreceive.DoubleValue - pending + this.flexGrid1.GetTotal("receive");
		txtchqamt.Text = _balance.ToString();
		this.flexGrid1.Cell(1, 1).SetFocus();
	}
	/// <summary>
	/// Fill stamps every row's id with curtab.ID before Update, so rows are stored under the saved
	/// header. Invoice statuses are updated before the journals are posted.
	/// </summary>
	public void AfterSave() {
		flexGrid1.Fill("id", curtab.ID, 0);
		flexGrid1.Update(UserProfile.userid);
		UpdateInvoiceStatus();
		PostJournal();
	}

	/// <summary>
	/// Prints the voucher selected in the list, and opens a preview only when the view returns
	/// rows.
	/// </summary>
	public void Print() {
		int idprecp = pgcapprovals.GetSelItemId();
		if (idprecp <= 0) {
			Msg.Warning("No records in Grid...!");
			return;
		}
		DataTable dt = new DataTable();
		string str = "Select * from VW_RECEIPTS_REPORT where id_precp = " + idprecp + " and compid=" + UserProfile.compid+"";
		dt = SQLQuery.GetTable(str, null);
		if (dt.Rows.Count > 0) {
			ReportExporter.PreviewReportFile(dt, StringTable.Get(1331040579), StringTable.Get(1331064627),
				new string[] { StringTable.Get(1331040629) }, new string[] { UserProfile.compname }, "Receipt Voucher");
		}
	}
	/// <summary>
	/// Runs grid validation, then the form rules. For a new record with automatic numbering,
	/// another number is reserved at save time and replaces the field text if it differs.
	/// </summary>
	public bool AfterValidata()
	{
		if (!flexGrid1.Validata(true)) return false;
		if (!Validata()) return false;

		if (iMode == 0) {//New record only
			int id = 0;
			string prefno = string.Empty;
			if (Document.IsAuto("Receipt Voucher")) {
				prefno = Document.NewID("Receipt Voucher", ref id, string.Empty, true);
				curtab.SetValue("ID", id);
				if (this.txtlocalcurr.Text != prefno) this.txtlocalcurr.Text = prefno;
			} 
		}
		return true;
	}

	/// <summary>
	/// Snapshot of the voucher's detail rows. BeforeDelete fills it, and AfterDelete reads it.
	/// </summary>
	DataTable dtReceivables;
	/// <summary>
	/// Refuses the delete when nothing is selected or when any detail row already has a journal
	/// line matching DetailFilter. The list row's type column feeds the filter.
	/// </summary>
	public bool BeforeDelete() {
		selectedRow = this.pgcapprovals.GetSelRow();
		if (selectedRow == null) return false;

		int id = Convert.ToInt32(selectedRow["id"].ToString());
		dtReceivables = SQLQuery.GetTable(StringTable.Get(1331063861) + id, null);
		AdvSetHeader header = new AdvSetHeader();
		header.Open(id);
		invoiceType = header.invtype;

		OJDetail detail = new OJDetail();
		SQLQuery oQry = new SQLQuery(StringTable.Get(1331063861) + id, false);
		if (oQry.Count > 0) {
			for (int i = 0; i < oQry.Count; i++) {
				string filter = DetailFilter(oQry.GetInt32("docID"), oQry.GetString("docno"), selectedRow[StringTable.Get(1331063915)].ToString());
				if (detail.Exists(filter)) {
					Msg.Warning(StringTable.Get(1331063929));
					return false;
				}
				oQry.Next();
			}
		}
		return true;
	}

	/// <summary>
	/// Recomputes the status of every document the deleted voucher referenced and skips null or
	/// non-positive docIDs.
	/// </summary>
	public void AfterDelete() {
		for (int i = 0; i < dtReceivables.Rows.Count; i++) {
			if (dtReceivables.Rows[i]["docID"] != DBNull.Value) {
				int docid = Convert.ToInt32(dtReceivables.Rows[i]["docID"].ToString());
				SQLTable invoice = CreateInvoice(invoiceType);
				if (docid > 0) SetInvoiceStatus(invoice, invoiceType, docid);
			}
		}
	}
	#endregion

	private void cboreceive_SelectedIndexChanged(object sender, EventArgs e) {
		InitGrid();
	}

	/// <summary>
	/// Tab in the grid is suppressed and focus moves to the voucher number field.
	/// </summary>
	private void OnKeyDownEvent(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Tab) {
			e.SuppressKeyPress = true;
			txtlocalcurr.Focus();
		}
	}
}
