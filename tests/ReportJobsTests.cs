using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The reports run from MainForm's own dispatch (OpenReport). Most open the filter dialog
	// DateRangeFilterForm modally first: an idle handler here enters what the test gives and presses OK
	// once, before the harness's closer would cancel the dialog.
	public class ReportJobsTests
	{
		// Blocker outside this branch: after the merge of branch mainform, MainForm disposes itself
		// while Harness.OpenMainForm shows it (ObjectDisposedException), so no dispatch can run yet.
		const string NoMainForm = "MainForm disposes itself when shown (branch mainform)";
		static MainForm main;
		static bool answering;
		static Action<DateRangeFilterForm> entry;
		static readonly List<Form> answered = new List<Form>();

		static Form Report(int id, Action<DateRangeFilterForm> enter)
		{
			if (main == null)
				main = Harness.OpenMainForm();
			if (!answering)
			{
				answering = true;
				Application.Idle += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f is DateRangeFilterForm && f.Modal && !answered.Contains(f))
						{
							answered.Add(f);
							if (entry != null)
								entry((DateRangeFilterForm)f);
							Invoke(f, "OkButton_Click", null, null);
							return;
						}
				};
			}
			entry = enter;
			Harness.Messages.Clear();
			return Harness.Open(main, "OpenReport", id);
		}

		static object Invoke(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		static void Sql(string sql) { new SQLQuery().ExecuteNonQuery(sql); }

		static void Order(DateRangeFilterForm f, int orderNo)
		{
			f.ProjectCombo.Text = "order " + orderNo;
			f.ProjectIdLabel.Text = orderNo.ToString();
		}

		[Ignore(NoMainForm)]
		[Test]
		public void SalesOrderSlipReachesThePreviewWithTheCompanyName()
		{
			Sql("delete from ar_order_mast where or_no = 9001; delete from ar_order_dtl where or_no = 9001");
			Sql("insert into ar_order_mast (or_no, or_activestatus, or_postbyid, prod_code, prod_qty, cust_code, cust_name, sdate, edate, unit_price, gross, amount) values (9001, 1, 1, '7', 3, 'C1', 'Acme', '2024-01-02', '2024-01-31', 10, 30, 30)");
			Sql("insert into ar_order_dtl (or_no, prod_code, item_no, sln_code, amount1) values (9001, '7', 1, 'S1', 5), (9001, '7', 2, 'S2', 6)");
			Form preview = Report(95, f => Order(f, 9001));
			Assert.IsInstanceOf<PreviewForm>(preview, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("Report.SalesOrderSlip.rpt", preview.Text);
			DataGridView grid = (DataGridView)((PreviewForm)preview).Preview.Controls[0];
			Assert.AreEqual(2, grid.RowCount); // a row per detail line of the order
			StringAssert.Contains("CompanyName: " + UserProfile.compname, ((PreviewForm)preview).Preview.Controls[1].Text);
			preview.Close();
		}

		[Ignore(NoMainForm)]
		[Test]
		public void SalesOrderSlipOfAnOrderWithoutRowsSaysNoTransactions()
		{
			Assert.IsNull(Report(95, f => Order(f, 9099)));
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
		}

		[Test]
		public void FilterDialogRefusesAnEmptyMandatoryField()
		{
			var f = new DateRangeFilterForm();
			f.ProjectPanel.Visible = true;
			f.ProjectCombo.Mandatory = true;
			f.Show();
			var fields = (Control)typeof(DateRangeFilterForm).GetField("fieldsFlowPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
			Harness.Messages.Clear();
			Assert.IsFalse(f.ValidateMandatoryFields(fields));
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			f.ProjectCombo.Text = "P-1";
			Assert.IsTrue(f.ValidateMandatoryFields(fields));
			f.Close();
		}

		// A listing (ReportPrinter) and a filtered report (ReportExporter) whose SQL sits in hidden
		// strings: the query fails and nothing in the code catches it.
		[Ignore(NoMainForm)]
		[TestCase(3)]
		[TestCase(34)]
		public void ReportStopsAtItsHiddenSql(int id)
		{
			var e = Assert.Throws<TargetInvocationException>(() => Report(id, null));
			Assert.AreEqual("OleDbException", e.InnerException.GetType().Name);
			StringAssert.Contains("syntax error", e.InnerException.Message);
		}

		[Test]
		public void PeriodDatesOfTheFilterDialog()
		{
			var f = new DateRangeFilterForm();
			DateTime today = DateTime.Today, first = new DateTime(today.Year, today.Month, 1);
			f.SetPeriodDates(2, ref f.StartDatePicker, ref f.EndDatePicker);
			Assert.AreEqual(new[] { today.AddDays(-6), today }, new[] { (DateTime)f.StartDatePicker.Value, (DateTime)f.EndDatePicker.Value });
			f.SetPeriodDates(4, ref f.StartDatePicker, ref f.EndDatePicker);
			Assert.AreEqual(new[] { first.AddMonths(-1), first.AddDays(-1) }, new[] { (DateTime)f.StartDatePicker.Value, (DateTime)f.EndDatePicker.Value });
			Assert.IsFalse(f.StartDatePicker.Enabled);
			f.Dispose();
		}

		[Test]
		public void ProjectNumberEnteredInTheFilterDialogFillsTheProject()
		{
			Sql("delete from projects where projectid = 9001");
			Sql("insert into projects (projectid, projectno, projname, companyid) values (9001, 'P-9001', 'Slip test', " + UserProfile.compid + ")");
			var f = new DateRangeFilterForm();
			f.ProjectCombo.Text = "P-9001";
			Invoke(f, "LoadProjectByNumber");
			Assert.AreEqual(new[] { "Slip test", "P-9001", "9001" }, new[] { f.ProjectCombo.Text, f.ProjectNameTextBox.Text, f.ProjectIdLabel.Text });
			f.Dispose();
		}
	}
}
