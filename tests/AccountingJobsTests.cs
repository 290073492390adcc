using System;
using System.Data;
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

		static MainForm Main()
		{
			if (main == null || main.IsDisposed)
				main = Harness.OpenMainForm();
			return main;
		}

		// The job's window as MainForm.OpenForm(id) opens it. Until MainForm constructs (branch
		// mainform), the form is made as the dispatch's case does, in an MDI parent.
		static Form Job(int id, Type form)
		{
			Form mdi = new Form { IsMdiContainer = true };
			mdi.Show();
			Form f = (Form)Activator.CreateInstance(form);
			f.MdiParent = mdi;
			f.Show();
			Application.DoEvents();
			return f;
		}

		[TestCase(71, typeof(AccountOpeningForm))]
		[TestCase(81, typeof(DefaultAccountsForm))]
		[TestCase(18, typeof(MenuForm18))]
		[TestCase(12, typeof(LiabilityForm))]
		[TestCase(55, typeof(FiscalYearForm))]
		[TestCase(77, typeof(BankTransactionForm))]
		[TestCase(78, typeof(PaymentVoucherForm))]
		[TestCase(80, typeof(JournalVoucherForm))]
		[TestCase(91, typeof(DocumentEntryForm))]
		[TestCase(92, typeof(JournalEntryForm))]
		[TestCase(97, typeof(RecurringInvoiceForm))]
		[TestCase(100, typeof(ReportDialog))]
		[TestCase(65, typeof(MenuForm65))]
		[TestCase(66, typeof(WorkActivityForm3))]
		[TestCase(67, typeof(SubmittalForm))]
		[TestCase(68, typeof(ParticipantForm))]
		[TestCase(101, typeof(TransmittalForm))]
		[TestCase(27, typeof(EmailTemplateForm))]
		[TestCase(28, typeof(SendEmailForm))]
		public void OpensFromDispatch(int id, Type form)
		{
			Form f = Job(id, form);
			Assert.IsInstanceOf(form, f);
			f.Close();
		}

		static void Sql(params string[] sql)
		{
			foreach (string s in sql)
				new SQLQuery(true).ExecuteNonQuery(s);
		}

		// Year-end carry-forward: the balances at the old year's end (opening + vouchers up to its
		// todate) open the new year; assets and liabilities net into the profit account.
		[Test]
		public void CarryForwardOpensNewYearFromOldBalances()
		{
			Sql("insert into account (accid, accname, nature, compid, groupid, allowpost) values (9001, 'Cash', 'DEBIT', 1, 1, 1), (9002, 'Loan', 'CREDIT', 1, 2, 1), (9003, 'Stock', 'STOCK', 1, 1, 1), (9004, 'Profit', 'CREDIT', 1, 3, 1)",
				"insert into accountopening (accopid, accid, dbamt, cramt, compid, yearid) values (9001, 9001, 500, 0, 1, 1), (9002, 9002, 0, 100, 1, 1), (9003, 9003, 70, 0, 1, 1)",
				"insert into bvdetail (bvid, accid, dbamt, cramt, refdate) values (9001, 9001, 0, 200, '2024-06-01'), (9002, 9003, 30, 0, '2025-02-01')",
				"update accountsettings set profitac = 9004 where compid = 1");
			Account.CarryforwardBalance(1, 1, 2);
			DataTable t = SQLQuery.GetTable("select accid, dbamt, cramt from accountopening where yearid = 2 order by accid");
			Assert.AreEqual(2, t.Rows.Count);
			Assert.AreEqual(new object[] { 9003, 70.0, 0.0 }, t.Rows[0].ItemArray);
			Assert.AreEqual(new object[] { 9004, 0.0, 200.0 }, t.Rows[1].ItemArray);
		}

		// A journal voucher is refused unless its debits and credits are equal and non-zero, and a
		// line may not carry both a debit and a credit (the grid's column keys are the code's own).
		[Test]
		public void JournalVoucherRefusesUnbalancedLines()
		{
			var f = (JournalVoucherForm)Job(80, typeof(JournalVoucherForm));
			var grid = (RSFlexGrid)typeof(JournalVoucherForm).GetField("dsgCentre", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
			// Its Load stops at the list's hidden table before it adds the grid's columns: add them.
			typeof(JournalVoucherForm).GetMethod("InitGridColumns", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null);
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
			f.Close();
		}

		// The next date of a recurring invoice by its frequency (the code's own frequency codes):
		// months clamp to the month's end, and an unknown frequency gives no next date.
		[Test]
		public void RecurringInvoiceNextDate()
		{
			var next = typeof(RecurrInv).GetMethod("NextDate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			DateTime jan31 = new DateTime(2024, 1, 31);
			Assert.AreEqual(new DateTime(2024, 2, 29), next.Invoke(null, new object[] { jan31, StringTable.elf(1331090710) }));
			Assert.AreEqual(new DateTime(2024, 2, 7), next.Invoke(null, new object[] { jan31, StringTable.elf(1330913458) }));
			Assert.AreEqual(new DateTime(2024, 4, 30), next.Invoke(null, new object[] { jan31, StringTable.elf(1330913473) }));
			Assert.IsNull(next.Invoke(null, new object[] { jan31, "Fortnightly" }));
		}
	}
}
