using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The reports run from MainForm's own dispatch (OpenReport). Most open the filter dialog
	// DateRangeFilterForm modally first: a timer here enters what the test gives and presses OK once,
	// before the harness's closer would cancel the dialog.
	public class ReportJobsTests
	{
		static MainForm main;
		static Action<DateRangeFilterForm> entry;
		static readonly List<Form> answered = new List<Form>();

		// The harness's closer waits while a report starts; the filter dialog is answered first (the
		// test's entry, then "1" in every mandatory field still empty, then OK), any other dialog
		// starts the closer again.
		static Timer closer { get { return Harness.Closer; } }

		static Form Report(int id, Action<DateRangeFilterForm> enter)
		{
			if (main == null)
			{
				main = Harness.OpenMainForm();
				var answer = new Timer { Interval = 10 };
				answer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f is DateRangeFilterForm && f.Modal && !answered.Contains(f))
						{
							answered.Add(f);
							if (entry != null)
								entry((DateRangeFilterForm)f);
							FillMandatory(f);
							Harness.Call(f, "OkButton_Click", null, null);
							closer.Start();
							return;
						}
						else if (f.Modal && !(f is DateRangeFilterForm))
							closer.Start();
				};
				answer.Start();
			}
			entry = enter;
			Harness.Messages.Clear();
			closer.Stop();
			try { return Harness.Open(main, "OpenReport", id); }
			finally { closer.Start(); }
		}

		static void FillMandatory(Control c)
		{
			foreach (Control x in c.Controls)
			{
				var combo = x as teldeVex.VALRARIXCustComboBox;
				if (combo != null && combo.Mandatory && combo.Text.Trim() == "")
					combo.Text = "1";
				FillMandatory(x);
			}
		}

		static void Order(DateRangeFilterForm f, int orderNo)
		{
			f.ProjectCombo.Text = "order " + orderNo;
			f.ProjectIdLabel.Text = orderNo.ToString();
		}

		[Test]
		public void SalesOrderSlipReachesThePreviewWithTheCompanyName()
		{
			Harness.Sql("delete from ar_order_mast where or_no = 9001; delete from ar_order_dtl where or_no = 9001");
			Harness.Sql("insert into ar_order_mast (or_no, or_activestatus, or_postbyid, prod_code, prod_qty, cust_code, cust_name, sdate, edate, unit_price, gross, amount) values (9001, 1, 1, '7', 3, 'C1', 'Acme', '2024-01-02', '2024-01-31', 10, 30, 30)");
			Harness.Sql("insert into ar_order_dtl (or_no, prod_code, item_no, sln_code, amount1) values (9001, '7', 1, 'S1', 5), (9001, '7', 2, 'S2', 6)");
			Form preview = Report(95, f => Order(f, 9001));
			Assert.IsInstanceOf<PreviewForm>(preview, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("Report.SalesOrderSlip.rpt", preview.Text);
			DataGridView grid = (DataGridView)((PreviewForm)preview).Preview.Controls[0];
			Assert.AreEqual(2, grid.RowCount); // a row per detail line of the order
			StringAssert.Contains("CompanyName: " + UserProfile.compname, ((PreviewForm)preview).Preview.Controls[1].Text);
			preview.Close();
		}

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
			var fields = Harness.Field<Control>(f, "fieldsFlowPanel");
			Harness.Messages.Clear();
			Assert.IsFalse(f.ValidateMandatoryFields(fields));
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			f.ProjectCombo.Text = "P-1";
			Assert.IsTrue(f.ValidateMandatoryFields(fields));
			f.Close();
		}

		// Where each report of OpenReport stops, its filter dialog answered. "hidden": its SQL, column
		// types or template sit in hidden strings; "near ..": Access-only SQL (#date#, alias DO) that
		// the stand-in does not rewrite; a relation or column: one the code reads without naming what it
		// holds; "Warning": no rows on the test database (100: Supplier's key column is hidden, so no
		// invoice of v_emp gets its supplier's name and every row drops out).
		static readonly string[] Stops =
		{
			"hidden|3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 24 25 26 27 28 29 31 32 33 34 35 36 37 38 39 40 50 51 52 56 60 68 69 70 71 74 90 91 93 99 101 103 106 107 108 110 111 116",
			"near \"DO\"|41 46 49 72",
			"near \"AND\"|73 98 102 109",
			"near \"and\"|42 43 58 59 117",
			"a.narration|53", "\"tblaccounts\"|55", "\"v_ap_out\"|57", "\"v_supp_dd\"|61", "\"tb\"|62",
			"\"v_supp\"|63 64", "\"cb\"|65 66", "\"arb\"|67", "\"qry_dailystatus\"|75", "\"qrypurch\"|92",
			"\"v_supp_his\"|94", "\"ap_order_mast\"|96", "\"acct_details\"|104 105", "\"stock\"|112", "\"qry_stockitems\"|115",
			"Warning|54 100 113 114",
		};

		static IEnumerable<TestCaseData> StopCases()
		{
			foreach (string s in Stops)
				foreach (string id in s.Split('|')[1].Split(' '))
					yield return new TestCaseData(int.Parse(id), s.Split('|')[0]);
		}

		[TestCaseSource("StopCases")]
		public void ReportStopsWhereItsSqlStops(int id, string stop)
		{
			string outcome;
			try
			{
				Form w = Report(id, null);
				outcome = (w == null ? "" : w.GetType().Name) + " " + string.Join(" / ", Harness.Messages);
				if (w != null)
					w.Close();
			}
			catch (TargetInvocationException e)
			{
				outcome = e.InnerException.Message;
			}
			if (stop == "hidden")
				StringAssert.IsMatch("at or near \"\\d{10}|'dataType'", outcome);
			else
				StringAssert.Contains(stop, outcome);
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
			Harness.Sql("delete from projects where projectid = 9001");
			Harness.Sql("insert into projects (projectid, projectno, projname, companyid) values (9001, 'P-9001', 'Slip test', " + UserProfile.compid + ")");
			var f = new DateRangeFilterForm();
			f.ProjectCombo.Text = "P-9001";
			Harness.Call(f, "LoadProjectByNumber");
			Assert.AreEqual(new[] { "Slip test", "P-9001", "9001" }, new[] { f.ProjectCombo.Text, f.ProjectNameTextBox.Text, f.ProjectIdLabel.Text });
			f.Dispose();
		}
	}
}
