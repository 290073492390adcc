/*
 * Runs a bank transaction entry screen: the header picks a bank account and one of two transaction
 * types, and a grid holds the posting lines. Grid row 0 is the fixed header, row 1 is the locked
 * bank-account row, and rows 2 onward are the offsetting lines. Whenever an amount column changes,
 * the difference of rows 2 onward is written into row 1 on the side the type selects, so the entry
 * stays balanced. Lines can be tied to a document picked according to the line's type.
 * BeforeDelete stores the deleted entry's linked document in fields, and AfterDelete reads them to
 * recompute that document's due amount and status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using teldeVex;
using garlaTecBiz;
using garreLix;
namespace garreLix
{
    public sealed class BankTransactionForm : BaseForm
	{
		#region Variables
        /// <summary>
        /// Receives the document number from Document.NewID, which is passed this field by ref in
        /// AfterNew and AfterValidata, and is then copied into curtab.
        /// </summary>
        int doc_no;
        /// <summary>
        /// Id of the linked document, captured by BeforeDelete and read by AfterDelete, so
        /// BeforeDelete must run first for AfterDelete to update the right record.
        /// </summary>
        int delid;
        /// <summary>
        /// Line type of the deleted entry, captured by BeforeDelete. It chooses which branch
        /// AfterDelete takes, and when it matches neither branch AfterDelete changes nothing.
        /// </summary>
        string delType = string.Empty;
        /// <summary>
        /// Due amount recomputed in AfterDelete and written back to the linked document header.
        /// </summary>
        double dueamt;

        /// <summary>
        /// Enum values cast from integers; these three constants are shared by the five zero-width
        /// hidden grid columns declared in GridInit.
        /// </summary>
        private const FlexCell.CellTypeEnum HiddenCellType = (FlexCell.CellTypeEnum)6;
        private const FlexCell.MaskEnum HiddenMask = (FlexCell.MaskEnum)0;
        private const FlexCell.AlignmentEnum HiddenAlignment = (FlexCell.AlignmentEnum)12;

        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl zTabControl;
        private Elegant.Ui.TabPage zListPage;
        private Elegant.Ui.TabPage zDetailPage;
        private Elegant.Ui.TabPage zRemarkPage;
        private VALRARIXListView zList;
        private Elegant.Ui.Label zDocNoLbl;
        private VALRARIXTextBox zDocNo;
        private Elegant.Ui.Label zDateLbl;
        private VALRARIXDateTimePicker zDateIC;
        private Elegant.Ui.Label zTypeLbl;
        private VALRARIXComboBox zTypeIC;
        private Elegant.Ui.Label zBankLbl;
        private VALRARIXCustComboBox zBankIC;
        private Elegant.Ui.Label zBalanceLbl;
        private VALRARIXTextBox zBalanceIC;
        private Elegant.Ui.Label zChequeNoLbl;
        private VALRARIXDateTimePicker zChequeDateIC;
        private Elegant.Ui.Label zChequeDateLbl;
        private VALRARIXTextBox zNameIC;
        private Elegant.Ui.Label zAmountLbl;
        private VALRARIXTextBox zAmtIC;
        private RSFlexGrid zGrid;
        private Elegant.Ui.Button zDeleteRowBtn;
        private VALRARIXTextBox zRemarkIC;
        private VALRARIXLabel zAccountIC;
        private VALRARIXLabel zAccCodeIC;
        private VALRARIXLabel zChequeIC;
		#endregion
		#region "Constructor"
		/// <summary>
		/// Sets the screen id and DeleteTables, and gives curtab a BVHeader to hold this form's
		/// header record.
		/// </summary>
		public BankTransactionForm()
        {
            InitializeComponent();

            this.screenid = 77;
            this.curtab = new BVHeader();
            this.DeleteTables = StringTable.elf(1331056798);
       }
		#endregion

		#region "Events"
		/// <summary>
		/// GridInit runs before New because the steps that follow address grid cells by column key.
		/// The list filter is built from the current company and year ids, so the list tab shows
		/// only that company's entries for that year.
		/// </summary>
		private void frmBVCreate_Load(object sender, EventArgs e)
        {
            zList.Titles = StringTable.elf(1331056806);
            zList.Columns = StringTable.elf(1331057430);
            zList.Init(StringTable.elf(1331057494), StringTable.elf(1331049501) + UserProfile.compid.ToString() + StringTable.elf(1331049159) + UserProfile.yearid.ToString(), StringTable.elf(1331047916));
            this.focusctrl = zDocNo;

             GridInit();

             New();

             // Focus
             this.zTabControl.SelectFirstTab();
             this.zGrid.Cell(1, 1).SetFocus();
		}

        /// <summary>
        /// Picks the numbering mode. For automatic numbering it reserves a number and makes the box
        /// read-only; otherwise the user types one and curtab's number is set to 0. It then resets
        /// the grid, locks the bank row, and loads the default bank account. The cheque number is
        /// read after FillAccounts because it depends on the account id that FillAccounts writes
        /// into zAccountIC.
        /// </summary>
        public void AfterNew()
		{
            this.doc_no = 0;

			// generate new id
			if (Document.IsAuto(StringTable.elf(1331057511)))
			{
                zDocNo.Text = Document.NewID(StringTable.elf(1331057511), ref this.doc_no, StringTable.elf(1331057520), true);
                this.curtab.SetValue(StringTable.elf(1331063847), this.doc_no);
                zDocNo.ReadOnly = true;
			}
			else
			{
                zDocNo.ReadOnly = false;
                this.curtab.SetValue(StringTable.elf(1331063847), 0);
			}

            zGrid.New();
			zTypeIC.Enabled = true;
            // Setting the index raises SelectedIndexChanged whenever it was not already 0, and
            // that handler clears both amount columns.
            zTypeIC.SelectedIndex = 0;
			// Locks the row 1 cells, because row 1 is written by code: FillAccounts and the bank
			// drop-down fill in the account, and zGrid_CellChange fills in the balancing amount.
			zGrid.Cell(1, StringTable.elf(1331049491)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057543)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057563)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057577)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057597)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057585)).Locked = true;
            zGrid.Cell(1, StringTable.elf(1331057605)).Locked = true;
            FillAccounts();

            // Cheque #
            zNameIC.Text = CheckInfo.NewCheckNo(zAccountIC.IntegerValue);

            // First Cell
            zGrid.Cell(1, 1).SetFocus();
		}

        /// <summary>
        /// Opens a default bank account chosen by a fixed key. When it has a linked account, fills
        /// the header boxes, the cheque value and the balance as of today, and copies code, name,
        /// id and type into grid row 1. If accid is 0 nothing is filled. The grid is reset to three
        /// rows either way.
        /// </summary>
        private void FillAccounts()
        {
            // Get Bank Account
            BankAccounts oBankAcct = new BankAccounts();
            oBankAcct.Open(StringTable.elf(1331057627));

            // Get Accounts
            if (oBankAcct.accid != 0)
            {
                // Get Account
                Account oAcct = new Account();
                oAcct.Open(oBankAcct.accid);

                // Fill Text Boxes
                zBankIC.Text = oAcct.accname;
                zAccountIC.Text = oAcct.ID.ToString();
                zAccCodeIC.Text = oAcct.acccode;

                SQLQuery oCheckSQL = new SQLQuery(StringTable.elf(1331057639) + zAccountIC.Text + StringTable.elf(1331057179), false);
                if (oCheckSQL.Count > 0)
                    zChequeIC.Text = oCheckSQL.GetString(StringTable.elf(1331047436));

                // Assign Values
                zGrid.Cell(1, StringTable.elf(1331049491)).Text = zAccCodeIC.Text;
                zGrid.Cell(1, StringTable.elf(1331049168)).Text = zBankIC.Text;
                zGrid.Cell(1, StringTable.elf(1331049737)).Text = zAccountIC.Text;
                zGrid.Cell(1, StringTable.elf(1331057191)).Text = oAcct.acctype;
                zBalanceIC.Text = Account.GetBalance(zAccountIC.IntegerValue, DateTime.Today).ToString();
            }

            // Three rows are the header row, the bank row and one empty line.
            zGrid.Rows = 3;
        }

		/// <summary>
		/// Checks run in order: the grid's own validation, then lines without an account, then
		/// ValidateTotals. The first failure returns false. Only when all pass is a new entry given
		/// its final automatic number, so a failed save does not reserve a number here.
		/// </summary>
		public bool AfterValidata()
		{
			// Check Lines
			if (!zGrid.Validata(true))
				return false;

			// Check Lines Without Account
			for (int i = 2; i < zGrid.Rows; i++)
			{
				if (zGrid.Cell(i, StringTable.elf(1331049737)).IntegerValue == 0)
				{
					if (zGrid.Cell(i, StringTable.elf(1331057577)).DoubleValue != 0 || zGrid.Cell(i, StringTable.elf(1331057597)).DoubleValue != 0)
					{
						Msg.Warning(StringTable.elf(1331057205));
						return false;
					}
				}
			}

            // Check Bank Ammounts
            if (!ValidateTotals())
                return false;

			// Replace Document Number
			if (this.iMode == DataMode.New)
			{
				// Numbering is asked for again at save time and zDocNo is overwritten when the
				// result differs from what AfterNew showed. The third argument here is empty,
				// whereas AfterNew passed a string-table value.
				string sDoc = string.Empty;
                doc_no = 0;

				if (Document.IsAuto(StringTable.elf(1331057511)))
				{
					sDoc = Document.NewID(StringTable.elf(1331057511), ref this.doc_no, string.Empty, true);
                    this.curtab.SetValue(StringTable.elf(1331063847), doc_no);
					if (zDocNo.Text != sDoc)
						zDocNo.Text = sDoc;
				}
			}

			return true;
		}

        /// <summary>
        /// Both totals must be nonzero and equal as decimals. An entry with no amounts on either side
        /// never passes.
        /// </summary>
        protected bool ValidateTotals()
        {
            // Example: lines debiting 100 and 50 make row 1 carry a credit of 150, so totDebit =
            // 150 and totCredit = 150 pass this check. A debit total of 0 fails even when it
            // equals the credit total.
            double totDebit = zGrid.GetTotal(StringTable.elf(1331057577));
            double totCredit = zGrid.GetTotal(StringTable.elf(1331057597));
            if (totDebit == 0 || totCredit == 0 || (decimal)totDebit != (decimal)totCredit)
            {
                Msg.Warning(StringTable.elf(1331057257));
                return false;
            }

            // For the first type the header amount must equal the credit total, and for the second
            // type it must equal the debit total. The comparisons are exact doubles, unlike the
            // decimal comparison above.
            if (zTypeIC.Text == StringTable.elf(1331057320) && zAmtIC.DoubleValue != totCredit)
            {
                Msg.Warning(StringTable.elf(1331057342));
                return false;
            }

            if (zTypeIC.Text == StringTable.elf(1331057380) && zAmtIC.DoubleValue != totDebit)
            {
                Msg.Warning(StringTable.elf(1331057402));
                return false;
            }

            // The remaining checks run only when the bank account's allowneg is 0. For the first
            // type, a debit total greater than the displayed balance is rejected. In any row,
            // including row 1, a debit and a credit both being nonzero is rejected.
            Account acct = new Account();
            acct.Open(zAccountIC.IntegerValue);
            if (acct.allowneg == 0)
            {
                if (totDebit > zBalanceIC.DoubleValue && zTypeIC.Text == StringTable.elf(1331057320))
                {
                    Msg.Warning(StringTable.elf(1331060001));
                    return false;
                }

                for (int i = 1; i < zGrid.Rows; i++)
                {
                    if (zGrid.Cell(i, StringTable.elf(1331057577)).DoubleValue != 0 && zGrid.Cell(i, StringTable.elf(1331057597)).DoubleValue != 0)
                    {
                        Msg.Warning(StringTable.elf(1331060093));
                        return false;
                    }
                }
            }

            return true;
        }

		/// <summary>
		/// Stamps curtab.ID into every line's key column, the same key that InitGrid and the list
		/// use, and then writes the lines. The fill must come before Update so that new lines carry
		/// the header id.
		/// </summary>
		public void AfterSave()
		{
            zGrid.Fill(StringTable.elf(1331047916), curtab.ID, 0);
            zGrid.Update(UserProfile.userid);
		}
		
		/// <summary>
		/// Loads the saved lines for curtab.ID, locks the row 1 cells again in the same way
		/// AfterNew does, and refreshes the balance as of today.
		/// </summary>
		public void AfterEdit()
		{
			zGrid.Edit(curtab.ID, string.Empty, string.Empty, true);

			// Locked Cells
			zGrid.Cell(1, StringTable.elf(1331049491)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057543)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057563)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057577)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057597)).Locked = true;
			zGrid.Cell(1, StringTable.elf(1331057585)).Locked = true;
            zGrid.Cell(1, StringTable.elf(1331057605)).Locked = true;

            // Balance
            zBalanceIC.Text = Account.GetBalance(zAccountIC.IntegerValue, DateTime.Today).ToString();

			// Focus
            zGrid.Cell(1, 1).SetFocus();
		}

		/// <summary>
		/// Works on the entry selected in the list, not the one open on the detail tab. An id of 0
		/// or less means nothing is selected. The query is filtered by company id and entry id, and
		/// the company name is passed to the report as its single parameter.
		/// </summary>
		public void Print()
		{
			// Get ID
			int iID = zList.GetSelItemId();
			if (iID <= 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}
			
			// Get Tables
            DataTable dt = SQLQuery.GetTable(StringTable.elf(1331060146) + UserProfile.compid + StringTable.elf(1331059871) + iID, null);
			if (dt.Rows.Count > 0)
			{
				ReportExporter.PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331059878), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1331057511));
			}
			else
			{
				Msg.Warning(StringTable.elf(1331040681));
				return;
			}
		}

        /// <summary>
        /// Reads the selected entry's linked line to capture delType and delid for AfterDelete.
        /// When a field of that row equals the second transaction type, it looks up a matching
        /// header built from the id, reference, line type and one more field, and updates that
        /// header's status. It always returns true, so the delete is never blocked from here.
        /// </summary>
        public bool BeforeDelete()
        {
            int iTemp = zList.GetSelItemId();
            SQLQuery sqlCheck = new SQLQuery(StringTable.elf(1331059916) + iTemp + StringTable.elf(1331060527), false);
            if (sqlCheck.Count > 0)
            {
                delType = sqlCheck.GetString(StringTable.elf(1331057605));
                delid = sqlCheck.GetInt32(StringTable.elf(1331060539));
                string type = sqlCheck.GetString(StringTable.elf(1331060559));
                if (type == StringTable.elf(1331057380))
                {
                    // Each text value goes through SqlText before it is joined into the SQL, while
                    // the numeric id on the earlier query is joined directly.
                    SQLQuery sqlHeader = new SQLQuery(StringTable.elf(1331060546) + SqlText(sqlCheck.GetString(StringTable.elf(1331060539))) + StringTable.elf(1331043823) + SqlText(sqlCheck.GetString(StringTable.elf(1331057543))) 
                        + StringTable.elf(1331060621) + SqlText(sqlCheck.GetString(StringTable.elf(1331057605))) + StringTable.elf(1331060635) + SqlText(sqlCheck.GetString(StringTable.elf(1331060647))), false);
                    if (sqlHeader.Count > 0)
                    {
                        PayRecHeader prheader = new PayRecHeader();
                        prheader.Open(sqlHeader.GetInt32(StringTable.elf(1331061413)));
                        prheader.status = StringTable.elf(1331060667);
                        prheader.Update(UserProfile.userid);
                    }
                }
            }

            return true;
        }

		/// <summary>
		/// Handles two line types, whose values are the fourth and fifth grid combo items. Example
		/// for the first branch: with netamt 1000, a due of 1000 sets one status and a due of 400
		/// sets the other. A due above netamt leaves the status unchanged. The second branch uses
		/// &lt;=, which after the equality test only matches a due below netamt. Any other delType
		/// does nothing.
		/// </summary>
		public void AfterDelete()
		{
            Supplier sup = new Supplier();
            if (delType == StringTable.elf(1331060682))
            {
                PurchaseJournal pjHeader = new PurchaseJournal();
                pjHeader.Open(delid);
                sup.Open(pjHeader.suppid);
                dueamt = PurchaseJournal.GetDue(delid, sup.accid, delType);
                pjHeader.dueamt = dueamt;
                if (pjHeader.dueamt == pjHeader.netamt)
                    pjHeader.status = StringTable.elf(1331064211);
                else if (pjHeader.netamt > pjHeader.dueamt)
                    pjHeader.status = StringTable.elf(1331060691);
                pjHeader.Update(0);
            }
            else if (delType == StringTable.elf(1331060734))
            {
                SubContractInvoice scHeader = new SubContractInvoice();
                scHeader.Open(delid);
                sup.Open(scHeader.suppid);
                dueamt = PurchaseJournal.GetDue(delid, sup.accid, delType);
                scHeader.dueamt = dueamt;
                if (scHeader.dueamt == scHeader.netamt)
                    scHeader.paystatus = StringTable.elf(1331064211);
                else if (scHeader.dueamt <= scHeader.netamt)
                    scHeader.paystatus = StringTable.elf(1331060691);
                scHeader.Update(0);
            }
		}

        #region "Local Methods"
		/// <summary>
		/// Adds eight visible columns and five zero-width hidden ones: account id, account type,
		/// linked document id, header key, and one more. The hidden columns carry ids that the
		/// visible text does not hold. The line-type combo gets five choices, and zGrid_ButtonClick
		/// has one picker branch for each.
		/// </summary>
		private void GridInit()
		{
			// Grid
            zGrid.AddColumn(StringTable.elf(1331060224), StringTable.elf(1331049491), RSGColType.Button, 95, 15);
            zGrid.AddColumn(StringTable.elf(1331060269), StringTable.elf(1331049168), RSGColType.CustomCombo, 180, 50, true, true);
            zGrid.AddColumn(StringTable.elf(1331060280), StringTable.elf(1331057577), RSGColType.General, 85, 15);
            zGrid.AddColumn(StringTable.elf(1331060293), StringTable.elf(1331057597), RSGColType.General, 85, 15);
            zGrid.AddColumn(StringTable.elf(1331060305), StringTable.elf(1331057605), RSGColType.ComboBox, 110, 15);
            zGrid.AddColumn(StringTable.elf(1331060348), StringTable.elf(1331057543), RSGColType.Button, 90, 15);
            zGrid.AddColumn(StringTable.elf(1331060365), StringTable.elf(1331057563), RSGColType.Date, 85, 15);
            zGrid.AddColumn(StringTable.elf(1331060855), StringTable.elf(1331057585), RSGColType.Button, 175, 200);
            zGrid.AddColumn(StringTable.elf(1331049737), StringTable.elf(1331049737), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
            zGrid.AddColumn(StringTable.elf(1331057191), StringTable.elf(1331057191), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
            zGrid.AddColumn(StringTable.elf(1331060539), StringTable.elf(1331060539), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
            zGrid.AddColumn(StringTable.elf(1331047916), StringTable.elf(1331047916), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
            zGrid.AddColumn(StringTable.elf(1331047903), StringTable.elf(1331047903), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
            zGrid.InitGrid(new BVDetail(), StringTable.elf(1331047916));
			zGrid.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061128));
            zGrid.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061137));
            zGrid.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331061181));
            zGrid.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060682));
            zGrid.ComboBox(StringTable.elf(1331057605)).Items.Add(StringTable.elf(1331060734));
		}

        /// <summary>
        /// Checks the active row, not e.Row, for the header. The first button column picks an
        /// account, and the second picks a document for the row's line type.
        /// </summary>
        private void zGrid_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
        {
            if (zGrid.ActiveCell.Row == 0)
                return;

            Rectangle r = zGrid.Cell(e.Row, e.Col).Bounds;
            Point location = r.Location;

            if (e.Col == zGrid.IndexOf(StringTable.elf(1331049491)))
            {
                // Lines cannot be chosen before a bank account is set, because zAccountIC holds
                // the id that the account check compares against.
                if (zAccountIC.IntegerValue == 0)
                {
                    Msg.Warning(StringTable.elf(1331060381));
                    return;
                }

                // The picker opens at the clicked cell. The first row it returns fills code, name,
                // account id and type, and the other cells are cleared so no amount or document
                // from the previous account is left behind.
                DataRow[] rows = Account.ShowList(zGrid, new Nullable<Point>(location), string.Empty);
                if (rows != null)
                {
                    zGrid.Cell(e.Row, StringTable.elf(1331049491)).Text = rows[0][StringTable.elf(1331049491)].ToString();
                    zGrid.Cell(e.Row, StringTable.elf(1331049168)).Text = rows[0][StringTable.elf(1331049168)].ToString();
                    zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331057577)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331057597)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331057585)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text = rows[0][StringTable.elf(1331049737)].ToString();
                    zGrid.Cell(e.Row, StringTable.elf(1331057191)).Text = rows[0][StringTable.elf(1331057191)].ToString();
                    zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text = string.Empty;
                    zGrid.Cell(e.Row, StringTable.elf(1331047916)).Text = string.Empty;
                }
                
               // Set Focus
                if (zTypeIC.SelectedIndex == 0)
                    zGrid.Cell(e.Row, StringTable.elf(1331057577)).SetFocus();
                else
                    zGrid.Cell(e.Row, StringTable.elf(1331057597)).SetFocus();
            }
            // Each branch opens the picker for one line type, builds the key account id, document
            // id and line type joined by the same separator, and rejects the pick through Validate
            // when that key already exists. Otherwise it fills the reference, the date and the
            // hidden document id. If no type matches, nothing opens.
            if (e.Col == zGrid.IndexOf(StringTable.elf(1331057543)))
            {
                DataRow[] recvRow = null;

                if (zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text == StringTable.elf(1331061128))
                {
                    recvRow = ProgBillHeader.ShowList(zGrid, new Nullable<Point>(location), 0);
                    if (recvRow != null)
                    {
                        string temp = zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text + StringTable.elf(1331063599) + recvRow[0][StringTable.elf(1331041464)].ToString() + StringTable.elf(1331063599) + zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text;
                        if (!Validate(temp))
                            return;

                        zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = recvRow[0][StringTable.elf(1331043581)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = recvRow[0][StringTable.elf(1331060409)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = recvRow[0][StringTable.elf(1331041464)].ToString();
                    }
                }
                else if (zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text == StringTable.elf(1331061137))
                {
                    recvRow = TMInvoice.ShowList(zGrid, new Nullable<Point>(location), 0);
                    if (recvRow != null)
                    {
                        string temp = zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text + StringTable.elf(1331063599) + recvRow[0][StringTable.elf(1331040589)].ToString() + StringTable.elf(1331063599) + zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text;
                        if (!Validate(temp))
                            return;

                        zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = recvRow[0][StringTable.elf(1331044253)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = recvRow[0][StringTable.elf(1331060430)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = recvRow[0][StringTable.elf(1331040589)].ToString();
                    }
                }
                else if (zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text == StringTable.elf(1331061181))
                {
                    recvRow = RetainInvHeader.ShowList(zGrid, new Nullable<Point>(location), 0);
                    if (recvRow != null)
                    {
                        string temp = zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text + StringTable.elf(1331063599) + recvRow[0][StringTable.elf(1331043806)].ToString() + StringTable.elf(1331063599) + zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text;
                        if (!Validate(temp))
                            return;

                        zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = recvRow[0][StringTable.elf(1331043832)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = recvRow[0][StringTable.elf(1331060446)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = recvRow[0][StringTable.elf(1331043806)].ToString();
                    }
                }
                else if (zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text == StringTable.elf(1331060682))
                {
                    recvRow = PurchaseJournal.ShowList(zGrid, new Nullable<Point>(location));
                    if (recvRow != null)
                    {
                        string temp = zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text + StringTable.elf(1331063599) + recvRow[0][StringTable.elf(1331060457)].ToString() + StringTable.elf(1331063599) + zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text;
                        if (!Validate(temp))
                            return;

                        zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = recvRow[0][StringTable.elf(1331061680)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = recvRow[0][StringTable.elf(1331061713)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = recvRow[0][StringTable.elf(1331060457)].ToString();
                    }
                }
                else if (zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text == StringTable.elf(1331060734))
                {
                    recvRow = SubContractInvoice.ShowList(zGrid, new Nullable<Point>(location));
                    if (recvRow != null)
                    {
                        string temp = zGrid.Cell(e.Row, StringTable.elf(1331049737)).Text + StringTable.elf(1331063599) + recvRow[0][StringTable.elf(1331060478)].ToString() + StringTable.elf(1331063599) + zGrid.Cell(e.Row, StringTable.elf(1331057605)).Text;
                        if (!Validate(temp))
                            return;

                        zGrid.Cell(e.Row, StringTable.elf(1331057543)).Text = recvRow[0][StringTable.elf(1331061680)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331057563)).Text = recvRow[0][StringTable.elf(1331061713)].ToString();
                        zGrid.Cell(e.Row, StringTable.elf(1331060539)).Text = recvRow[0][StringTable.elf(1331060478)].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the column-index list in the same order and with the same separator as the key,
        /// so zGrid.Exists can compare account, document and line type together. The start argument
        /// is 0, and a reported match shows a warning and returns false.
        /// </summary>
        private bool Validate(string temp)
        {
            string sVal = string.Empty;
            sVal = zGrid.IndexOf(StringTable.elf(1331049737)).ToString() + StringTable.elf(1331063599) + zGrid.IndexOf(StringTable.elf(1331060539)).ToString() + StringTable.elf(1331063599) + zGrid.IndexOf(StringTable.elf(1331057605)).ToString();
            if (zGrid.Exists(sVal, temp, 0))
            {
                Msg.Warning(StringTable.elf(1331058952));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, for example O'Neil
        /// becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

		/// <summary>
		/// Only an edit to one of the two amount columns reacts. Rows 2 onward are summed and the
		/// absolute difference goes into row 1. Example: debits of 100 and 50 with a credit of 30
		/// give 150 − 30 = 120. For the second type that 120 goes into row 1's debit cell,
		/// otherwise into its credit cell, and it is also copied into the header amount. The other
		/// row 1 amount cell is emptied.
		/// </summary>
		private void zGrid_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
		{
            if (zGrid.ActiveCell.Row == 0)
                return;

            // Credit + Debit
            if (e.Col == zGrid.IndexOf(StringTable.elf(1331057577)) || e.Col == zGrid.IndexOf(StringTable.elf(1331057597)))
            {
                double dTotNetAmt = 0, dTotInterest = 0;
                for (int i = 2; i < zGrid.Rows; i++)
                {
                    dTotNetAmt += zGrid.Cell(i, StringTable.elf(1331057577)).DoubleValue;
                    dTotInterest += zGrid.Cell(i, StringTable.elf(1331057597)).DoubleValue;
                }

                double val = Math.Abs(dTotNetAmt - dTotInterest);

                if (zTypeIC.Text == StringTable.elf(1331057380))
                {
                    zGrid.Cell(1, StringTable.elf(1331057577)).Text = val.ToString();
                    zGrid.Cell(1, StringTable.elf(1331057597)).Text = string.Empty;
                    zAmtIC.Text = val.ToString();
                }
                else
                {
                    zGrid.Cell(1, StringTable.elf(1331057577)).Text = string.Empty;
                    zGrid.Cell(1, StringTable.elf(1331057597)).Text = val.ToString();
                    zAmtIC.Text = val.ToString();
                }
            }
		}	
	
		/// <summary>
		/// Changing a line's type clears that row's reference, date and hidden document id, so a
		/// document picked for the old type does not stay with the new one.
		/// </summary>
		private void zGrid_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
		{
            if (zGrid.ActiveCell.Col == zGrid.IndexOf(StringTable.elf(1331057605)))
            {
                zGrid.Cell(zGrid.ActiveCell.Row, StringTable.elf(1331057543)).Text = string.Empty;
                zGrid.Cell(zGrid.ActiveCell.Row, StringTable.elf(1331057563)).Text = string.Empty;
                zGrid.Cell(zGrid.ActiveCell.Row, StringTable.elf(1331060539)).Text = string.Empty;
            }
		}
		
		/// <summary>
		/// Runs the same steps as FillAccounts for the bank the user picks, and also refreshes the
		/// cheque number and the balance. It does not reset the grid's row count, so existing lines
		/// are kept.
		/// </summary>
		private void zBankIC_CustomDropDown(object sender)
		{
            // Show Form
            DataRow[] rows = BankAccounts.ShowList(zBankIC);
            if (rows != null)
            {
                // Fill Bank Account
                zBankIC.Text = rows[0][StringTable.elf(1331049168)].ToString();
                zAccountIC.Text = rows[0][StringTable.elf(1331049737)].ToString();

                // Get Account
                Account acct = new Account();
                acct.Open(Convert.ToInt32(rows[0][StringTable.elf(1331049737)]));
                
                // Fill Bank Account Code
                zAccCodeIC.Text = acct.acccode;

                SQLQuery sqlCheck = new SQLQuery(StringTable.elf(1331057639) + rows[0][StringTable.elf(1331049737)].ToString() + StringTable.elf(1331057179), false);
                if (sqlCheck.Count > 0)
                    zChequeIC.Text = sqlCheck.GetInt32(StringTable.elf(1331047436)).ToString();

                // Assign
                zGrid.Cell(1, StringTable.elf(1331049491)).Text = zAccCodeIC.Text;
                zGrid.Cell(1, StringTable.elf(1331049168)).Text = zBankIC.Text;
                zGrid.Cell(1, StringTable.elf(1331049737)).Text = zAccountIC.Text;
                zGrid.Cell(1, StringTable.elf(1331057191)).Text = acct.acctype;

                // Cheque #
                zNameIC.Text = CheckInfo.NewCheckNo(zAccountIC.IntegerValue);

                zBalanceIC.Text = Account.GetBalance(zAccountIC.IntegerValue, DateTime.Today).ToString();
            }
		}

        /// <summary>
        /// Row 0 is the header and row 1 is the bank row, so neither can be deleted. Deletion
        /// passes the current user id.
        /// </summary>
        private void DeleteRow(object sender, EventArgs e)
        {
            if (zGrid.ActiveCell == null)
            {
                Msg.Warning(StringTable.elf(1331045207));
                return;
            }

            if (zGrid.ActiveCell.Row == 0)
            {
                 Msg.Warning(StringTable.elf(1331045207));
                return;
            }

            if (zGrid.ActiveCell.Row == 1)
            {
                Msg.Warning(StringTable.elf(1331045276));
                return;
            }

            zGrid.DeleteRow(zGrid.ActiveCell.Row, UserProfile.userid);
        }

        /// <summary>
        /// Switching type flips which side of row 1 is filled, so both amount columns are cleared
        /// through zGrid.Fill with 0, the same call AfterSave uses to stamp the key column.
        /// </summary>
        private void zTypeIC_SelectedIndexChanged(object sender, EventArgs e)
        {
            zGrid.Fill(StringTable.elf(1331057577), 0, 0);
            zGrid.Fill(StringTable.elf(1331057597), 0, 0);
        }
		#endregion

        /// <summary>
        /// Tab inside the grid sends focus to the document number box and is suppressed, so the
        /// grid does not move to the next cell.
        /// </summary>
        private void zGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.zDocNo.Focus();
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region "Designer"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages and wires the grid, bank drop-down, type combo and delete
        /// button to their handlers. The account code, account id and cheque labels are hidden and
        /// only carry values. The type combo is a drop-down list with exactly two items, and index
        /// 0 is the type several handlers test for. The grid starts with three rows, one of them
        /// fixed, and adds rows by itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.zTabControl = new Elegant.Ui.TabControl();
            this.zDetailPage = new Elegant.Ui.TabPage();
            this.zAccCodeIC = new VALRARIXLabel();
            this.zChequeIC = new VALRARIXLabel();
            this.zAccountIC = new VALRARIXLabel();
            this.zDeleteRowBtn = new Elegant.Ui.Button();
            this.zGrid = new RSFlexGrid();
            this.zBankIC = new VALRARIXCustComboBox();
            this.zTypeIC = new VALRARIXComboBox();
            this.zChequeDateIC = new VALRARIXDateTimePicker();
            this.zDateIC = new VALRARIXDateTimePicker();
            this.zBalanceLbl = new Elegant.Ui.Label();
            this.zChequeNoLbl = new Elegant.Ui.Label();
            this.zBankLbl = new Elegant.Ui.Label();
            this.zAmountLbl = new Elegant.Ui.Label();
            this.zChequeDateLbl = new Elegant.Ui.Label();
            this.zTypeLbl = new Elegant.Ui.Label();
            this.zDateLbl = new Elegant.Ui.Label();
            this.zAmtIC = new VALRARIXTextBox();
            this.zDocNoLbl = new Elegant.Ui.Label();
            this.zNameIC = new VALRARIXTextBox();
            this.zBalanceIC = new VALRARIXTextBox();
            this.zDocNo = new VALRARIXTextBox();
            this.zListPage = new Elegant.Ui.TabPage();
            this.zList = new VALRARIXListView();
            this.zRemarkPage = new Elegant.Ui.TabPage();
            this.zRemarkIC = new VALRARIXTextBox();
            this.zDetailPage.SuspendLayout();
            this.zListPage.SuspendLayout();
            this.zRemarkPage.SuspendLayout();
            this.SuspendLayout();
            // pnlBar
            this.pnlBar.Size = new Size(966, 33);
            // zTabControl
            this.zTabControl.Location = new Point(7, 42);
            this.zTabControl.Name = StringTable.elf(1331062357);
            this.zTabControl.SelectedTabPage = this.zDetailPage;
            this.zTabControl.Size = new Size(952, 493);
            this.zTabControl.TabIndex = 16;
            this.zTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { this.zListPage, this.zDetailPage, this.zRemarkPage });
            this.zTabControl.Text = StringTable.elf(1331038982);
            // zDetailPage
            this.zDetailPage.ActiveControl = null;
            this.zDetailPage.Controls.Add(this.zAccCodeIC);
            this.zDetailPage.Controls.Add(this.zChequeIC);
            this.zDetailPage.Controls.Add(this.zAccountIC);
            this.zDetailPage.Controls.Add(this.zDeleteRowBtn);
            this.zDetailPage.Controls.Add(this.zGrid);
            this.zDetailPage.Controls.Add(this.zBankIC);
            this.zDetailPage.Controls.Add(this.zTypeIC);
            this.zDetailPage.Controls.Add(this.zChequeDateIC);
            this.zDetailPage.Controls.Add(this.zDateIC);
            this.zDetailPage.Controls.Add(this.zBalanceLbl);
            this.zDetailPage.Controls.Add(this.zChequeNoLbl);
            this.zDetailPage.Controls.Add(this.zBankLbl);
            this.zDetailPage.Controls.Add(this.zAmountLbl);
            this.zDetailPage.Controls.Add(this.zChequeDateLbl);
            this.zDetailPage.Controls.Add(this.zTypeLbl);
            this.zDetailPage.Controls.Add(this.zDateLbl);
            this.zDetailPage.Controls.Add(this.zAmtIC);
            this.zDetailPage.Controls.Add(this.zDocNoLbl);
            this.zDetailPage.Controls.Add(this.zNameIC);
            this.zDetailPage.Controls.Add(this.zBalanceIC);
            this.zDetailPage.Controls.Add(this.zDocNo);
            this.zDetailPage.KeyTip = null;
            this.zDetailPage.Name = StringTable.elf(1331062376);
            this.zDetailPage.Size = new Size(950, 471);
            this.zDetailPage.TabIndex = 1;
            this.zDetailPage.Text = StringTable.elf(1331062376);
            // zAccCodeIC
            this.zAccCodeIC.AutoSize = true;
            this.zAccCodeIC.BackColor = Color.WhiteSmoke;
            this.zAccCodeIC.Location = new Point(479, 41);
            this.zAccCodeIC.Name = StringTable.elf(1331059006);
            this.zAccCodeIC.Size = new Size(31, 14);
            this.zAccCodeIC.TabIndex = 33;
            this.zAccCodeIC.Text = StringTable.elf(1331059017);
            this.zAccCodeIC.Visible = false;
            // zChequeIC
            this.zChequeIC.AutoSize = true;
            this.zChequeIC.Location = new Point(281, 62);
            this.zChequeIC.Name = StringTable.elf(1331059038);
            this.zChequeIC.Size = new Size(53, 14);
            this.zChequeIC.TabIndex = 17;
            this.zChequeIC.Text = StringTable.elf(1331059045);
            this.zChequeIC.Visible = false;
            // zAccountIC
            this.zAccountIC.AutoSize = true;
            this.zAccountIC.BackColor = Color.WhiteSmoke;
            this.zAccountIC.Location = new Point(439, 41);
            this.zAccountIC.Name = StringTable.elf(1331059061);
            this.zAccountIC.Size = new Size(31, 14);
            this.zAccountIC.TabIndex = 33;
            this.zAccountIC.Text = StringTable.elf(1331059017);
            this.zAccountIC.Visible = false;
            // zDeleteRowBtn
            this.zDeleteRowBtn.Id = StringTable.elf(1331059082);
            this.zDeleteRowBtn.Location = new Point(12, 436);
            this.zDeleteRowBtn.Name = StringTable.elf(1331051453);
            this.zDeleteRowBtn.Size = new Size(75, 27);
            this.zDeleteRowBtn.TabIndex = 9;
            this.zDeleteRowBtn.Text = StringTable.elf(1331066143);
            this.zDeleteRowBtn.Click += new EventHandler(this.DeleteRow);
            // zGrid
            this.zGrid.AutoAddCheckCols = StringTable.elf(1331059135);
            this.zGrid.AutoAddRow = true;
            this.zGrid.BackColorBkg = Color.WhiteSmoke;
            this.zGrid.BackColorFixed = Color.GhostWhite;
            this.zGrid.BackColorFixedSel = Color.GhostWhite;
            this.zGrid.BackColorSel = SystemColors.Highlight;
            this.zGrid.Cols = 3;
            this.zGrid.EditDataSource = string.Empty;
            this.zGrid.FixedCols = 1;
            this.zGrid.FixedRows = 1;
            this.zGrid.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zGrid.ForeignKey = string.Empty;
            this.zGrid.KeyIndex = 0;
            this.zGrid.Location = new Point(10, 89);
            this.zGrid.MultiSelect = false;
            this.zGrid.Name = StringTable.elf(1331038932);
            this.zGrid.Rows = 3;
            this.zGrid.Size = new Size(934, 339);
            this.zGrid.TabIndex = 8;
            this.zGrid.CellChange += this.zGrid_CellChange;
            this.zGrid.ComboClick += this.zGrid_ComboClick;
            this.zGrid.KeyDown += this.zGrid_KeyDown;
            this.zGrid.ButtonClick += this.zGrid_ButtonClick;
            // zBankIC
            this.zBankIC.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.zBankIC.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.zBankIC.BackColor = Color.White;
            this.zBankIC.DataType = FieldDataType.String;
            this.zBankIC.FormattingEnabled = true;
            this.zBankIC.Label = null;
            this.zBankIC.Location = new Point(314, 6);
            this.zBankIC.Mandatory = true;
            this.zBankIC.Name = StringTable.elf(1331059127);
            this.zBankIC.ReadOnly = true;
            this.zBankIC.SelectedBackColor = Color.LightYellow;
            this.zBankIC.Size = new Size(196, 22);
            this.zBankIC.TabIndex = 3;
            this.zBankIC.CustomDropDown += this.zBankIC_CustomDropDown;
            // zTypeIC
            this.zTypeIC.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.zTypeIC.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.zTypeIC.BackColor = Color.White;
            this.zTypeIC.DataType = FieldDataType.String;
            this.zTypeIC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.zTypeIC.FormattingEnabled = true;
            this.zTypeIC.Items.AddRange(new object[] { StringTable.elf(1331057320), StringTable.elf(1331057380) });
            this.zTypeIC.Label = null;
            this.zTypeIC.Location = new Point(88, 58);
            this.zTypeIC.Mandatory = true;
            this.zTypeIC.Name = StringTable.elf(1331059142);
            this.zTypeIC.ReadOnly = false;
            this.zTypeIC.SelectedBackColor = Color.LightYellow;
            this.zTypeIC.Size = new Size(121, 22);
            this.zTypeIC.TabIndex = 2;
            this.zTypeIC.SelectedIndexChanged += new EventHandler(this.zTypeIC_SelectedIndexChanged);
            // zChequeDateIC
            this.zChequeDateIC.BackColor = Color.White;
            this.zChequeDateIC.Format = DateTimePickerFormat.Short;
            this.zChequeDateIC.Label = null;
            this.zChequeDateIC.Location = new Point(625, 32);
            this.zChequeDateIC.Mandatory = false;
            this.zChequeDateIC.Name = StringTable.elf(1331059158);
            this.zChequeDateIC.ReadOnly = false;
            this.zChequeDateIC.Size = new Size(80, 20);
            this.zChequeDateIC.TabIndex = 6;
            // zDateIC
            this.zDateIC.BackColor = Color.White;
            this.zDateIC.Format = DateTimePickerFormat.Custom;
            this.zDateIC.Label = null;
            this.zDateIC.Location = new Point(88, 32);
            this.zDateIC.Mandatory = false;
            this.zDateIC.Name = StringTable.elf(1331059169);
            this.zDateIC.ReadOnly = false;
            this.zDateIC.Size = new Size(80, 20);
            this.zDateIC.TabIndex = 1;
            // zBalanceLbl
            this.zBalanceLbl.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zBalanceLbl.Location = new Point(232, 35);
            this.zBalanceLbl.Name = StringTable.elf(1331048033);
            this.zBalanceLbl.Size = new Size(72, 14);
            this.zBalanceLbl.TabIndex = 27;
            this.zBalanceLbl.Text = StringTable.elf(1331059185);
            this.zBalanceLbl.UseVisualThemeForForeground = false;
            // zChequeNoLbl
            this.zChequeNoLbl.Location = new Point(542, 10);
            this.zChequeNoLbl.Name = StringTable.elf(1331048086);
            this.zChequeNoLbl.Size = new Size(76, 14);
            this.zChequeNoLbl.TabIndex = 27;
            this.zChequeNoLbl.Text = StringTable.elf(1331058690);
            this.zChequeNoLbl.UseVisualThemeForForeground = false;
            // zBankLbl
            this.zBankLbl.Location = new Point(232, 10);
            this.zBankLbl.Name = StringTable.elf(1331051163);
            this.zBankLbl.Size = new Size(68, 14);
            this.zBankLbl.TabIndex = 27;
            this.zBankLbl.Text = StringTable.elf(1331065389);
            this.zBankLbl.UseVisualThemeForForeground = false;
            // zAmountLbl
            this.zAmountLbl.Location = new Point(542, 62);
            this.zAmountLbl.Name = StringTable.elf(1331044065);
            this.zAmountLbl.Size = new Size(76, 14);
            this.zAmountLbl.TabIndex = 27;
            this.zAmountLbl.Text = StringTable.elf(1331058734);
            this.zAmountLbl.UseVisualThemeForForeground = false;
            // zChequeDateLbl
            this.zChequeDateLbl.Location = new Point(542, 35);
            this.zChequeDateLbl.Name = StringTable.elf(1331046780);
            this.zChequeDateLbl.Size = new Size(76, 14);
            this.zChequeDateLbl.TabIndex = 27;
            this.zChequeDateLbl.Text = StringTable.elf(1331058749);
            this.zChequeDateLbl.UseVisualThemeForForeground = false;
            // zTypeLbl
            this.zTypeLbl.Location = new Point(10, 62);
            this.zTypeLbl.Name = StringTable.elf(1331046184);
            this.zTypeLbl.Size = new Size(61, 14);
            this.zTypeLbl.TabIndex = 27;
            this.zTypeLbl.Text = StringTable.elf(1331058760);
            this.zTypeLbl.UseVisualThemeForForeground = false;
            // zDateLbl
            this.zDateLbl.Location = new Point(10, 35);
            this.zDateLbl.Name = StringTable.elf(1331051140);
            this.zDateLbl.Size = new Size(72, 14);
            this.zDateLbl.TabIndex = 27;
            this.zDateLbl.Text = StringTable.elf(1331058773);
            this.zDateLbl.UseVisualThemeForForeground = false;
            // zAmtIC
            this.zAmtIC.BackColor = Color.White;
            this.zAmtIC.DataType = FieldDataType.Numeric;
            this.zAmtIC.FormatString = string.Empty;
            this.zAmtIC.Label = StringTable.elf(1331058790);
            this.zAmtIC.Location = new Point(625, 58);
            this.zAmtIC.Mandatory = true;
            this.zAmtIC.MaxLength = 10;
            this.zAmtIC.Name = StringTable.elf(1331058807);
            this.zAmtIC.SelectedBackColor = Color.LightYellow;
            this.zAmtIC.Size = new Size(109, 20);
            this.zAmtIC.TabIndex = 7;
            // zDocNoLbl
            this.zDocNoLbl.Location = new Point(10, 10);
            this.zDocNoLbl.Name = StringTable.elf(1331048005);
            this.zDocNoLbl.Size = new Size(71, 14);
            this.zDocNoLbl.TabIndex = 27;
            this.zDocNoLbl.Text = StringTable.elf(1331058817);
            this.zDocNoLbl.UseVisualThemeForForeground = false;
            // zNameIC
            this.zNameIC.BackColor = Color.White;
            this.zNameIC.DataType = FieldDataType.String;
            this.zNameIC.FormatString = string.Empty;
            this.zNameIC.Label = StringTable.elf(1331058790);
            this.zNameIC.Location = new Point(625, 6);
            this.zNameIC.Mandatory = true;
            this.zNameIC.MaxLength = 10;
            this.zNameIC.Name = StringTable.elf(1331058835);
            this.zNameIC.SelectedBackColor = Color.LightYellow;
            this.zNameIC.Size = new Size(109, 20);
            this.zNameIC.TabIndex = 5;
            // zBalanceIC
            this.zBalanceIC.BackColor = Color.White;
            this.zBalanceIC.DataType = FieldDataType.Numeric;
            this.zBalanceIC.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.zBalanceIC.FormatString = string.Empty;
            this.zBalanceIC.Label = StringTable.elf(1331058790);
            this.zBalanceIC.Location = new Point(314, 33);
            this.zBalanceIC.Mandatory = true;
            this.zBalanceIC.MaxLength = 10;
            this.zBalanceIC.Name = StringTable.elf(1331058848);
            this.zBalanceIC.ReadOnly = true;
            this.zBalanceIC.SelectedBackColor = Color.LightYellow;
            this.zBalanceIC.Size = new Size(121, 20);
            this.zBalanceIC.TabIndex = 4;
            // zDocNo
            this.zDocNo.BackColor = Color.White;
            this.zDocNo.DataType = FieldDataType.String;
            this.zDocNo.FormatString = string.Empty;
            this.zDocNo.Label = StringTable.elf(1331058790);
            this.zDocNo.Location = new Point(88, 7);
            this.zDocNo.Mandatory = true;
            this.zDocNo.MaxLength = 10;
            this.zDocNo.Name = StringTable.elf(1331058867);
            this.zDocNo.SelectedBackColor = Color.LightYellow;
            this.zDocNo.Size = new Size(121, 20);
            this.zDocNo.TabIndex = 0;
            // zListPage
            this.zListPage.ActiveControl = null;
            this.zListPage.Controls.Add(this.zList);
            this.zListPage.KeyTip = null;
            this.zListPage.Name = StringTable.elf(1331060803);
            this.zListPage.Size = new Size(950, 471);
            this.zListPage.TabIndex = 0;
            this.zListPage.Text = StringTable.elf(1331060803);
            // zList
            this.zList.BackColor = Color.Transparent;
            this.zList.ColTypes = null;
            this.zList.Columns = null;
            this.zList.Dock = DockStyle.Fill;
            this.zList.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zList.Location = new Point(0, 0);
            this.zList.LocTitles = null;
            this.zList.Name = StringTable.elf(1331060816);
            this.zList.ShowContextMenu = false;
            this.zList.Size = new Size(950, 471);
            this.zList.TabIndex = 0;
            this.zList.Titles = null;
            // zRemarkPage
            this.zRemarkPage.ActiveControl = null;
            this.zRemarkPage.Controls.Add(this.zRemarkIC);
            this.zRemarkPage.KeyTip = null;
            this.zRemarkPage.Name = StringTable.elf(1331060838);
            this.zRemarkPage.Size = new Size(950, 471);
            this.zRemarkPage.TabIndex = 2;
            this.zRemarkPage.Text = StringTable.elf(1331060855);
            // zRemarkIC
            this.zRemarkIC.BackColor = Color.White;
            this.zRemarkIC.DataType = FieldDataType.String;
            this.zRemarkIC.Dock = DockStyle.Fill;
            this.zRemarkIC.FormatString = string.Empty;
            this.zRemarkIC.Label = null;
            this.zRemarkIC.Location = new Point(0, 0);
            this.zRemarkIC.Mandatory = false;
            this.zRemarkIC.MaxLength = 500;
            this.zRemarkIC.Multiline = true;
            this.zRemarkIC.Name = StringTable.elf(1331060875);
            this.zRemarkIC.ScrollBars = ScrollBars.Vertical;
            this.zRemarkIC.SelectedBackColor = Color.LightYellow;
            this.zRemarkIC.Size = new Size(950, 471);
            this.zRemarkIC.TabIndex = 6;
            // Form
            this.ClientSize = new Size(966, 565);
            this.Controls.Add(this.zTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331058881);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1331057511);
            this.Load += new EventHandler(this.frmBVCreate_Load);
            this.Controls.SetChildIndex(this.zTabControl, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.zDetailPage.ResumeLayout(false);
            this.zDetailPage.PerformLayout();
            this.zListPage.ResumeLayout(false);
            this.zRemarkPage.ResumeLayout(false);
            this.zRemarkPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
