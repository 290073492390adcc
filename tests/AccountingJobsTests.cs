using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The Accounting (F) and Documents & Communication (D) jobs, opened through MainForm's own
	// dispatch behind the licence check, and the rules they rest on.
	public class AccountingJobsTests
	{
		static MainForm main;
		static Exception stop;
		static readonly System.Threading.ThreadExceptionEventHandler keep = (o, e) => stop = e.Exception;

		[OneTimeSetUp] public void Start() { Application.ThreadException += keep; main = Harness.OpenMainForm(); }
		[OneTimeTearDown] public void End() { Application.ThreadException -= keep; main.Close(); }

		static Form Job(int id) { stop = null; return Harness.Open(main, "OpenForm", id); }

		// Each job's window comes from MainForm's dispatch; where its load stops on an exception
		// the code leaves unhandled, its type is named. Most stop at list or lookup SQL in hidden
		// strings (or Msg's named pieces).
		[TestCase(71, typeof(AccountOpeningForm), null)]
		[TestCase(18, typeof(MenuForm18), "OleDbException")]
		[TestCase(12, typeof(LiabilityForm), "OleDbException")]
		[TestCase(77, typeof(BankTransactionForm), "OleDbException")]
		[TestCase(91, typeof(DocumentEntryForm), "OleDbException")]
		[TestCase(92, typeof(JournalEntryForm), "OleDbException")]
		[TestCase(100, typeof(ReportDialog), null)]
		[TestCase(65, typeof(MenuForm65), "OleDbException")]
		[TestCase(66, typeof(WorkActivityForm3), "OleDbException")]
		[TestCase(67, typeof(SubmittalForm), null)]
		[TestCase(68, typeof(ParticipantForm), "OleDbException")]
		[TestCase(101, typeof(TransmittalForm), "OleDbException")]
		[TestCase(27, typeof(EmailTemplateForm), null)]
		public void OpensFromDispatch(int id, Type form, string stopsOn)
		{
			// The submittal screen (67) lists the company's quotes of the year, whatever their ids.
			if (id == 67)
				Harness.Sql("insert into pur_submittal (pur_submittalid, compid, sy_yearid, otherexpensesid, fieldexp) values (8600, 1, 1, 1, 'Q-8600'), (8601, 1, 1, 2, 'Q-8601'), (8602, 2, 1, 3, 'Q-8602')");
			Form f = Job(id);
			Assert.IsInstanceOf(form, f);
			Assert.AreEqual(stopsOn, stop == null ? null : stop.GetType().Name);
			if (id == 67)
			{
				Harness.Sql("delete from pur_submittal where pur_submittalid between 8600 and 8602");
				Assert.AreEqual("Q-8600 Q-8601", string.Join(" ", Harness.Field<VALRARIXListView>(f, "lvTest").GetTable().Select().Select(r => r["fieldexp"])));
			}
			f.Close();
		}

		// Default accounts (81): the cash and sales accounts picked through their lookups, each listing
		// the accounts of its group (the cash account's lists no sales account), are not saved while
		// the bank grid has no default bank row (its warning); with a bank account picked as the
		// default, they are saved as the company's settings and shown when it opens again.
		[Test]
		public void DefaultAccountsPickedAndSaved()
		{
			Harness.Sql("insert into accountgroup (groupid, groupname, compid, nature, grouptype) values (7300, 'Cash and bank', 1, 'DEBIT', 'type=DC'), (7301, 'Income', 1, 'CREDIT', 'type=JH'), (7850, 'Banks', 1, 'DEBIT', 'type=BK')",
				"insert into account (accid, accname, acccode, nature, compid, groupid, allowpost) values (7300, 'Cash 7300', 'A7300', 'DEBIT', 1, 7300, 1), (7301, 'Sales 7301', 'A7301', 'CREDIT', 1, 7301, 1), (7850, 'Bank 7850', 'A7850', 'DEBIT', 1, 7850, 1)");
			Form f = Job(81);
			Assert.IsNull(stop, stop?.ToString());
			Action<string, string> pick = (box, text) => { Harness.Picks.Enqueue(text); Harness.Call(Harness.Field<Control>(f, box), "OnKeyDown", new KeyEventArgs(Keys.F4)); };
			Harness.Messages.Clear();
			pick("cashAccountCombo", "Sales 7301");
			pick("cashAccountCombo", "Cash 7300");
			pick("salesCombo", "Sales 7301");
			Assert.AreEqual("Cash 7300", Harness.Field<Control>(f, "cashAccountCombo").Text);
			Assert.AreEqual("Sales 7301", Harness.Field<Control>(f, "salesCombo").Text);
			CollectionAssert.AreEqual(new[] { "lookup without Sales 7301: A7300|Cash 7300||7300|7300|7300|" }, Harness.Messages);
			Harness.Messages.Clear();
			Harness.Call(f, "saveButton_Click", null, EventArgs.Empty);
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			Assert.AreNotEqual(7300, SQLQuery.GetRow("select cashac from accountsettings where compid = 1")[0]);
			var banks = Harness.Field<RSFlexGrid>(f, "bankGrid");
			Harness.Picks.Enqueue("Bank 7850");
			Harness.Call(banks, "RaiseButtonClick", 1, banks.IndexOf("accname"));
			banks.Cell(1, "order").Text = "1";
			Harness.Call(f, "saveButton_Click", null, EventArgs.Empty);
			f.Close();
			DataRow saved = SQLQuery.GetRow("select cashac, salesac from accountsettings where compid = 1");
			Assert.AreEqual(new object[] { 7300, 7301 }, saved.ItemArray);
			f = Job(81);
			Harness.Sql("update accountsettings set cashac = 0, salesac = 0 where compid = 1", "delete from bankaccounts where accid = 7850");
			Assert.AreEqual("Cash 7300", Harness.Field<Control>(f, "cashAccountCombo").Text);
			f.Close();
		}

		// A recurring invoice (97) is saved from its screen for the user's company and year, with its
		// account lines: the amount and the tax on the recurring accounts. Their sum's line, on the
		// supplier's account, stops at the supplier's hidden key column (_app.sa(12)): none is opened.
		[Test]
		public void RecurringInvoiceSaved()
		{
			Harness.Sql("insert into supplier (id, suppcode, suppname, accid, compid) values (9001, 'S1', 'Acme', 9003, 1)");
			AccountSettings settings = QueryCache.CurrentAccountSettings;
			int sales = settings.recurrac, tax = settings.recurrtaxac;
			settings.recurrac = 9001;
			settings.recurrtaxac = 9002;
			try
			{
				Form f = Job(97);
				Assert.IsNull(stop, stop?.ToString());
				Harness.Field<Control>(f, "recurrDaysBox").Text = "1";
				Harness.Field<Control>(f, "supplierIdLabel").Text = "9001";
				Harness.Field<Control>(f, "AmountBox").Text = "100";
				Harness.Field<Control>(f, "TaxAmountBox").Text = "6";
				Harness.Call(f, "btnSave_Click", null, EventArgs.Empty);
				f.Close();
				DataTable t = SQLQuery.GetTable("select r.compid, r.yearid, a.accid, a.dbamt, a.cramt from recurrinv r join recurraccount a on a.entryid = r.recurinvid order by a.accid", null);
				Assert.AreEqual(new object[] { 1, 1, 9001, 100.0, 0.0, 1, 1, 9002, 6.0, 0.0 }, t.AsEnumerable().SelectMany(r => r.ItemArray).ToArray());
			}
			finally
			{
				settings.recurrac = sales;
				settings.recurrtaxac = tax;
				Harness.Sql("delete from recurraccount", "delete from recurrinv", "delete from supplier where id = 9001");
			}
		}

		// A payment voucher (78) is saved from its screen under the number typed, with its lines: the
		// line typed against an account and the cash line, which balances it. The cash account's load
		// stops at its hidden condition (StringTable.elf(1331049127)): the cash line gets no account
		// name, which the grid requires, and no balance, which only a "Type Selected" voucher (cash on
		// the debit side) does without. Until the line is named by hand the save is refused.
		[Test]
		public void PaymentVoucherSaved()
		{
			int cash = QueryCache.CurrentAccountSettings.cashac;
			QueryCache.CurrentAccountSettings.cashac = 9201;
			try
			{
				Form f = Job(78);
				Assert.IsNull(stop, stop?.ToString());
				Harness.Field<Control>(f, "txtDocNo").Text = "PV-9001";
				Harness.Field<ComboBox>(f, "cmbType").SelectedIndex = 1;
				var grid = Harness.Field<RSFlexGrid>(f, "gridDetail");
				grid.Cell(2, "id").Text = "9202";
				grid.Cell(2, "Doc No").Text = "Rent";
				grid.Cell(2, "Description").Text = "100";
				Harness.Call(f, "UpdateTotals");
				Harness.Messages.Clear();
				Harness.Call(f, "btnSave_Click", null, EventArgs.Empty);
				CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
				Assert.AreEqual(0, SQLQuery.GetTable("select * from cvheader", null).Rows.Count);
				grid.Cell(1, "Doc No").Text = "Cash";
				Harness.Call(f, "btnSave_Click", null, EventArgs.Empty);
				f.Close();
				DataTable t = SQLQuery.GetTable("select h.jrno, d.accid, d.accname, d.dbamt, d.cramt from cvheader h join cvdetail d on d.entryid = h.entryid order by d.accid", null);
				Assert.AreEqual(new object[] { "PV-9001", 0, "Cash", 100.0, 0.0, "PV-9001", 9202, "Rent", 0.0, 100.0 }, t.AsEnumerable().SelectMany(r => r.ItemArray).ToArray());
			}
			finally { QueryCache.CurrentAccountSettings.cashac = cash; Harness.Sql("delete from cvdetail", "delete from cvheader"); }
		}

		// Year-end carry-forward: the balances at the old year's end (opening + vouchers up to its
		// todate) open the new year; assets and liabilities net into the profit account.
		[Test]
		public void CarryForwardOpensNewYearFromOldBalances()
		{
			Harness.Sql("insert into account (accid, accname, nature, compid, groupid, allowpost) values (9001, 'Cash', 'DEBIT', 1, 1, 1), (9002, 'Loan', 'CREDIT', 1, 2, 1), (9003, 'Stock', 'STOCK', 1, 1, 1), (9004, 'Profit', 'CREDIT', 1, 3, 1)",
				"insert into accountopening (accopid, accid, dbamt, cramt, compid, yearid) values (9001, 9001, 500, 0, 1, 1), (9002, 9002, 0, 100, 1, 1), (9003, 9003, 70, 0, 1, 1)",
				"insert into bvdetail (bvid, accid, dbamt, cramt, refdate) values (9001, 9001, 0, 200, '2024-06-01'), (9002, 9003, 30, 0, '2025-02-01')",
				"update accountsettings set profitac = 9004 where compid = 1");
			Account.CarryforwardBalance(1, 1, 2);
			DataTable t = SQLQuery.GetTable("select accid, dbamt, cramt from accountopening where yearid = 2 order by accid");
			Assert.AreEqual(2, t.Rows.Count);
			Assert.AreEqual(new object[] { 9003, 70.0, 0.0 }, t.Rows[0].ItemArray);
			Assert.AreEqual(new object[] { 9004, 0.0, 200.0 }, t.Rows[1].ItemArray);
			// The stock's old-year opening corrected to 80 and carried again: the new year's row
			// follows it (its own carried 70 is not read as the old year's opening).
			Harness.Sql("update accountopening set dbamt = 80 where accopid = 9003");
			Account.CarryforwardBalance(1, 1, 2);
			Assert.AreEqual(80.0, SQLQuery.GetTable("select dbamt from accountopening where accid = 9003 and yearid = 2").Rows[0][0]);
		}

		// A journal voucher is refused unless its debits and credits are equal and non-zero, and a
		// line may not carry both a debit and a credit (the grid's column keys are the code's own);
		// balanced amounts in cents pass.
		[Test]
		public void JournalVoucherRefusesUnbalancedLines()
		{
			var f = (JournalVoucherForm)Job(80);
			var grid = Harness.Field<RSFlexGrid>(f, "dsgCentre");
			// Its Load stops at the list's hidden table before it adds the grid's columns: add them.
			Harness.Call(f, "InitGridColumns");
			grid.Rows = 3;
			for (int r = 1; r < 3; r++)
			{
				grid.Cell(r, StringTable.elf(1331049737)).Text = "1";
				grid.Cell(r, StringTable.elf(1331049168)).Text = "Cash";
			}
			grid.Cell(1, StringTable.elf(1331057577)).Text = "150";
			grid.Cell(2, StringTable.elf(1331057597)).Text = "100";
			Harness.Messages.Clear();
			Assert.IsFalse(f.AfterValidata());
			CollectionAssert.Contains(Harness.Messages, "Warning: OK ");
			grid.Cell(2, StringTable.elf(1331057597)).Text = "250";
			grid.Cell(2, StringTable.elf(1331057577)).Text = "100";
			Harness.Messages.Clear();
			Assert.IsFalse(f.AfterValidata());
			CollectionAssert.Contains(Harness.Messages, "Warning: OK ");
			// Debits of 0.10 and 0.20 against a credit of 0.30 balance, though their double sum is
			// not exactly 0.30.
			grid.Rows = 4;
			grid.Cell(3, StringTable.elf(1331049737)).Text = "1";
			grid.Cell(3, StringTable.elf(1331049168)).Text = "Cash";
			grid.Cell(1, StringTable.elf(1331057577)).Text = "0.1";
			grid.Cell(2, StringTable.elf(1331057577)).Text = "0.2";
			grid.Cell(2, StringTable.elf(1331057597)).Text = "";
			grid.Cell(3, StringTable.elf(1331057597)).Text = "0.3";
			Harness.Messages.Clear();
			Assert.IsTrue(f.AfterValidata(), string.Join("|", Harness.Messages));
			f.Close();
		}

		// The next date of a recurring invoice by its frequency (the code's own frequency codes):
		// months clamp to the month's end, and an unknown frequency gives no next date.
		[Test]
		public void RecurringInvoiceNextDate()
		{
			var next = typeof(RecurrInv).GetMethod("NextDate", BindingFlags.NonPublic | BindingFlags.Static);
			DateTime jan31 = new DateTime(2024, 1, 31);
			Assert.AreEqual(new DateTime(2024, 2, 29), next.Invoke(null, new object[] { jan31, StringTable.elf(1331090710) }));
			Assert.AreEqual(new DateTime(2024, 2, 7), next.Invoke(null, new object[] { jan31, StringTable.elf(1330913458) }));
			Assert.AreEqual(new DateTime(2024, 4, 30), next.Invoke(null, new object[] { jan31, StringTable.elf(1330913473) }));
			Assert.IsNull(next.Invoke(null, new object[] { jan31, "Fortnightly" }));
		}

		// Closing a period (55): the active period and the last one are refused, a period followed
		// by an open one closes in the grid and in fin_year, and a closed one is refused again; a
		// period renamed in the grid keeps its new name unless another period has it; a close that
		// would leave two periods open besides the current one is refused.
		[Test]
		public void FiscalYearClosesOnlyAPeriodFollowedByAnOpenOne()
		{
			Harness.Sql("insert into finyear (yearid, fromdate, todate, periodname, compid, status, inuse) values (8, '2025-01-01', '2025-12-31', '2025', 1, 'No', 0), (9, '2026-01-01', '2026-12-31', '2026', 1, 'No', 0)");
			try
			{
				var f = (FiscalYearForm)Job(55);
				var grid = Harness.Field<RSFlexGrid>(f, "grid");
				Assert.AreEqual(4, grid.Rows);
				int messages = Harness.Messages.Count;
				foreach (int row in new[] { 1, 3, 2, 2 })
				{
					grid.Cell(row, 1).SetFocus();
					Harness.Call(f, "btnClosePeriod_Click", null, EventArgs.Empty);
					Application.DoEvents();
				}
				Assert.AreEqual(new object[] { "Open", "Closed", "No" }, SQLQuery.GetTable("select status from finyear where compid = 1 order by yearid", null).AsEnumerable().Select(r => r[0]).ToArray());
				Assert.AreEqual("Closed", grid.Cell(2, "status").Text);
				Assert.AreEqual(messages + 3, Harness.Messages.Count);
				// The open period's name typed anew in the grid is saved; the name of another period
				// is refused with a warning.
				messages = Harness.Messages.Count;
				grid.Cell(3, "periodname").Text = "2026a";
				grid.Cell(3, "periodname").Text = "2024";
				Assert.AreEqual("2026a", SQLQuery.GetTable("select periodname from finyear where yearid = 9", null).Rows[0][0]);
				Assert.AreEqual(messages + 1, Harness.Messages.Count);
				f.Close();
			}
			finally { Harness.Sql("delete from finyear where yearid in (8, 9)"); }
			// With two more periods open besides the current one and the one closed, the close is
			// refused: only one may be left open.
			Harness.Sql("insert into finyear (yearid, fromdate, todate, periodname, compid, status, inuse) values (8300, '2025-01-01', '2025-12-31', '2025', 1, 'No', 0), (8301, '2026-01-01', '2026-12-31', '2026', 1, 'No', 0), (8302, '2027-01-01', '2027-12-31', '2027', 1, 'No', 0)");
			try
			{
				var f = (FiscalYearForm)Job(55);
				var grid = Harness.Field<RSFlexGrid>(f, "grid");
				Assert.AreEqual("2025", grid.Cell(2, "periodname").Text);
				int messages = Harness.Messages.Count;
				grid.Cell(2, 1).SetFocus();
				Harness.Call(f, "btnClosePeriod_Click", null, EventArgs.Empty);
				Application.DoEvents();
				Assert.AreEqual("No", SQLQuery.GetTable("select status from finyear where yearid = 8300", null).Rows[0][0]);
				Assert.AreEqual(messages + 1, Harness.Messages.Count);
				f.Close();
			}
			finally { Harness.Sql("delete from finyear where yearid in (8300, 8301, 8302)"); }
		}

		// A new period (55's New Period button): the dialog refuses dates other than the company
		// period's (valrarix_company) start and end a year on, as its from and to, and an empty name;
		// answered right, the period is saved through the grid and listed again, and the new
		// period's document numbers (InsertDocSerial) stop at hidden SQL.
		[Test]
		public void NewPeriodFromTheDateRangeDialog()
		{
			Harness.Sql("insert into valrarix_company (id, comp_parent, comp_fpstart, comp_fpend, comp_del_mk) values (1, 0, '2024-01-01', '2024-12-31', 0)");
			DateTime jan = new DateTime(2025, 1, 1), dec = new DateTime(2025, 12, 31);
			var answers = new System.Collections.Generic.Queue<object[]>(new[] { new object[] { "2025", dec, jan }, new object[] { "", jan, dec }, new object[] { "2025", jan, dec } });
			var seen = new System.Collections.Generic.List<string>();
			var f = (FiscalYearForm)Job(55);
			bool busy = false;
			var hand = new Timer { Interval = 20 };
			hand.Tick += delegate
			{
				foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
					if (d.Modal && !(d is DateRangeDialog))
					{
						seen.Add(answers.Count + " " + d.Text);
						d.Close();
						return;
					}
				var dialog = Application.OpenForms.OfType<DateRangeDialog>().FirstOrDefault(d => d.Visible);
				if (dialog == null || busy)
					return;
				if (answers.Count == 0)
				{
					dialog.Close();
					return;
				}
				object[] a = answers.Dequeue();
				dialog.txtCode.Text = (string)a[0];
				dialog.dtpFromDate.Value = (DateTime)a[1];
				dialog.dtpToDate.Value = (DateTime)a[2];
				busy = true;
				dialog.BeginInvoke((Action)(() => { Harness.Call(dialog, "btnok_Click", null, EventArgs.Empty); busy = false; }));
			};
			Harness.Closer.Stop();
			hand.Start();
			try { Harness.Call(f, "btnNewPeriod_Click", null, EventArgs.Empty); }
			finally { hand.Stop(); Harness.Closer.Start(); }
			DataTable t = SQLQuery.GetTable("select periodname, fromdate, todate, status, compid from finyear where yearid = 2", null);
			Harness.Sql("delete from valrarix_company", "delete from finyear where yearid = 2");
			Assert.AreEqual(new object[] { "2025", jan, dec, "No", 1 }, t.Rows[0].ItemArray);
			Assert.AreEqual("2025", Harness.Field<RSFlexGrid>(f, "grid").Cell(2, "periodname").Text);
			Assert.AreEqual(new[] { "2 Warning", "1 Warning", "0 Error Report" }, seen);
			f.Close();
		}

		// Recurring invoices' generation, as MainForm's timer runs it with the company's setting
		// on: a due template without an end date is picked by the literal SQL, and each step stops at
		// hidden SQL (the last invoice, the catch-up's invoices): none is saved. Its next date, a month
		// after the last invoice (not read), is not today, so SaveRecurInv is not reached.
		[Test]
		public void RecurringGenerationStopsAtHiddenSql()
		{
			Harness.Sql("insert into finrecurinvht (recurinvid, invno, prefix, firstno, counterlen, frequency, startdate, noenddate, sortid, hasddt, compid, yearid) values (9001, 'RI', 'RI', 0, 5, '" + StringTable.elf(1331090710) + "', current_date - 31, 1, 1, 0, 1, 1)");
			int setting = UserProfile.autogenrecurinv, messages = Harness.Messages.Count;
			UserProfile.autogenrecurinv = 1;
			try { Harness.Call(main, "recurringTimer_Tick", null, EventArgs.Empty); }
			finally { UserProfile.autogenrecurinv = setting; Harness.Sql("delete from finrecurinvht"); }
			Assert.AreEqual(0, SQLQuery.GetTable("select * from recurrinv", null).Rows.Count);
			Assert.AreEqual(2, Harness.Messages.Count - messages);
			StringAssert.DoesNotContain("1330981027", Harness.Messages[messages + 1]);
		}

		// Sending an e-mail (28): the account saved as the program's e-mail settings (103) points at
		// an SMTP server on this machine; the template picked fills the message, which arrives there
		// for the template's To address with the CC address as a copy; a CC without its @ is warned of.
		[Test]
		public void SendEmailFromTemplateReachesTheMailServer()
		{
			var smtp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("timeout", "60 python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			var output = new System.Text.StringBuilder();
			smtp.OutputDataReceived += (o, e) => { lock (output) output.AppendLine(e.Data); };
			smtp.BeginOutputReadLine();
			try
			{
				var settings = (RecordForm)Job(103);
				Control.ControlCollection page = settings.MainTabs.TabPages[settings.MainTabs.TabPages.Count - 1].Controls;
				page["emailhost"].Text = "127.0.0.1";
				page["emailport"].Text = "2525";
				page["emailuserid"].Text = "erp@localhost";
				((CheckBox)page["enablessl"]).Checked = false;
				Harness.Call(settings, "btnSave_Click", null, EventArgs.Empty);
				settings.Close();
				Harness.Sql("insert into emailtemplates (emailtid, templatename, subject, msgbody, compid, emailuser, esid) select 9001, 'Site notice', 'Pour on Monday', 'Slab 3 is poured on Monday.', 1, 'site@localhost', esid from emailsetting where compid = 1");
				for (int i = 0; i < 50; i++)
					try { if (new System.Net.Sockets.TcpClient().ConnectAsync("127.0.0.1", 2525).Wait(100)) break; }
					catch (AggregateException) { System.Threading.Thread.Sleep(100); }
				var f = (SendEmailForm)Job(28);
				var templates = Harness.Field<ComboBox>(f, "tbtemplatename");
				templates.SelectedIndex = templates.Items.Count - 1;
				Harness.Field<Control>(f, "tbemailcc").Text = "office.localhost";
				Harness.Messages.Clear();
				Harness.Call(f, "sendbtn_Click", null, EventArgs.Empty);
				StringAssert.StartsWith("Warning", Harness.Messages.Single());
				Harness.Field<Control>(f, "tbemailcc").Text = "office@localhost";
				Harness.Call(f, "sendbtn_Click", null, EventArgs.Empty);
				for (int i = 0; i < 50 && !output.ToString().Contains("Slab 3"); i++)
					smtp.WaitForExit(100);
				StringAssert.Contains("Subject: Pour on Monday", output.ToString());
				StringAssert.Contains("To: site@localhost", output.ToString());
				StringAssert.Contains("Cc: office@localhost", output.ToString());
				f.Close();
				// The SALES template's placeholder of a date column is filled with the date in the
				// company's date format.
				Harness.Sql("insert into emailtemplates (emailtid, templatename, msgbody, compid) values (9400, 'SALES', 'Invoice of %INVDATE.', 1)", "insert into docparams (docheader, dprintcol) values ('%INVDATE', 'invdate')");
				var invoice = new System.Data.DataTable();
				invoice.Columns.Add("invdate", typeof(DateTime));
				invoice.Rows.Add(new DateTime(2024, 3, 5));
				Harness.Messages.Clear();
				Assert.AreEqual("Invoice of 03/05/2024.", EmailSender.PreProcessData(invoice), string.Join("|", Harness.Messages));
			}
			finally { System.Diagnostics.Process.Start("kill", smtp.Id.ToString()).WaitForExit(); smtp.WaitForExit(5000); Harness.Sql("delete from emailtemplates where emailtid in (9001, 9400)", "delete from docparams"); }
		}

		// Attachments from a screen's attachment button (the company screen, 4, on its
		// record): a file is stored in the database, a scanned image (frmScanImg, from the dialog's
		// Scan button) too and one in the document folder, and the dialog opened again lists them
		// for the record. A file attached to a new company is stored with it when it is saved.
		[Test]
		public void AttachmentsOfAFileAndAScanFromAScreen()
		{
			var screen = (BaseForm)Job(4);
			Harness.Field<VALRARIXListView>(screen, "lvBrowse").List.SelectedIndices.Add(0);
			var tabs = Harness.Field<Elegant.Ui.TabControl>(screen, "tabGen");
			tabs.SelectedTabPage = tabs.TabPages[1];
			string file = System.IO.Path.GetTempFileName(), step = "file", docs = UserProfile.documentpath;
			UserProfile.documentpath = System.IO.Directory.CreateDirectory(file + ".d").FullName;
			System.IO.File.WriteAllText(file, "minutes");
			int listed = -1, ticks = 0;
			var harness = Harness.Closer;
			var hand = new Timer { Interval = 20 };
			hand.Tick += delegate
			{
				// Bounded: past 10 s the harness closes whatever is left, and the test fails.
				if (++ticks > 500)
					harness.Start();
				var scan = Application.OpenForms.OfType<frmScanImg>().FirstOrDefault(d => d.Visible);
				if (scan != null)
				{
					scan.picSel.Image = new System.Drawing.Bitmap(4, 4);
					Harness.Call(scan, "btnOK_Click", null, EventArgs.Empty);
					return;
				}
				foreach (Form d in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
				{
					var a = d as frmAttachment;
					if (d.Modal && a == null && !(d is frmScanImg))
					{
						Harness.Messages.Add(d.Text);
						d.DialogResult = DialogResult.Cancel;
						d.Close();
						return;
					}
					if (a == null || !a.Visible)
						continue;
					if (step == "list")
					{
						listed = Harness.Field<ListView>(a, "lstAttachments").Items.Count;
						a.DialogResult = DialogResult.Cancel;
						return;
					}
					if ((step == "scan" || step == "folder") && a.imgScan == null)
					{
						if (a.fldattachname.Text == "")
							a.BeginInvoke((Action)(() => Harness.Call(a, "btnScan_Click", null, EventArgs.Empty)));
						a.fldattachname.Text = step == "scan" ? "Site photo" : "Site plan";
						return;
					}
					if (step == "file")
					{
						a.fldattachname.Text = screen.iMode == 0 ? "Charter" : "Minutes";
						a.fldfilename.Text = file;
					}
					a.rbsavedata.Checked = step != "folder";
					a.rbsavefolder.Checked = step == "folder";
					Harness.Call(a, "btnAttach_Click", null, EventArgs.Empty);
					return;
				}
			};
			harness.Stop();
			hand.Start();
			try
			{
				foreach (string s in new[] { "file", "scan", "folder", "list", "new", "file" })
				{
					step = s;
					if (s == "new")
						Harness.Call(screen, "btnNew_Click", null, EventArgs.Empty);
					else
						Harness.Call(screen, "btnActLoadAtt_Click", null, EventArgs.Empty);
				}
				Assert.AreEqual(0, SQLQuery.GetTable("select 1 from attachment where attachname = 'Charter'", null).Rows.Count);
				screen.Controls.Find("fldcompcode", true)[0].Text = "C9650";
				screen.Controls.Find("fldcompname", true)[0].Text = "Charter company";
				Assert.IsTrue(screen.Save());
			}
			finally { hand.Stop(); harness.Start(); UserProfile.documentpath = docs; }
			DataTable t = SQLQuery.GetTable("select attachname, length(attachdata) > 0 from attachment where recid = 1 and compid = 1 order by attachid", null);
			Assert.AreEqual(new object[] { "Minutes", true, "Site photo", true, "Site plan", DBNull.Value }, t.AsEnumerable().SelectMany(r => r.ItemArray).ToArray());
			Assert.AreEqual(3, listed);
			Assert.AreEqual(1, SQLQuery.GetTable("select 1 from attachment a join company c on c.compid = a.recid where a.attachname = 'Charter' and c.compcode = 'C9650'", null).Rows.Count);
			screen.Close();
		}
	}
}
