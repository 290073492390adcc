using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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

		// Two products of one order, two detail lines each: each line keeps its own product.
		[Test]
		public void SalesOrderSlipKeepsEveryProductOfTheOrder()
		{
			Harness.Sql("delete from ar_order_mast where or_no = 7950; delete from ar_order_dtl where or_no = 7950",
				"insert into ar_order_mast (or_no, or_activestatus, or_postbyid, prod_code, prod_qty, cust_code, cust_name, sdate, edate, unit_price, gross, amount) values (7950, 1, 1, '7', 3, 'C1', 'Acme', '2024-01-02', '2024-01-31', 10, 30, 30),"
				+ " (7950, 1, 1, '8', 2, 'C1', 'Acme', '2024-01-02', '2024-01-31', 5, 10, 10)",
				"insert into ar_order_dtl (or_no, prod_code, item_no, sln_code, amount1) values (7950, '7', 1, 'S1', 5), (7950, '7', 2, 'S2', 6), (7950, '8', 1, 'T1', 7), (7950, '8', 2, 'T2', 8)");
			Form preview = Report(95, f => Order(f, 7950));
			Assert.IsInstanceOf<PreviewForm>(preview, string.Join(" / ", Harness.Messages));
			DataTable t = (DataTable)((DataGridView)((PreviewForm)preview).Preview.Controls[0]).DataSource;
			preview.Close();
			Assert.AreEqual(new[] { "7 S1", "7 S2", "8 T1", "8 T2" }, t.Rows.Cast<DataRow>().Select(r => r["prod_code"] + " " + r["sln_code"]).ToArray());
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

		// What the payables reports read: supplier 2501's purchase journal entry of 1000 (March 2029,
		// project 2501) paid 400 by a cash voucher and 100 by a bank voucher, each crediting account 2502
		// and debiting the supplier's account 2501; a due-date row, the tb/cb/ARB bills and a purchase
		// order of two lines.
		static void EnterPayables()
		{
			Harness.Sql("delete from purchasejournal where journalid = 2501; delete from cvheader where entryid = 2501; delete from cvdetail where slno in (2501, 2502)",
				"delete from bvheader where jrid = 2501; delete from bvdetail where bvid in (2501, 2502); delete from suppliers; delete from v_supp_dd; delete from tb; delete from cb; delete from arb",
				"delete from ap_order_mast; delete from ap_order_dtl where order_no = 2501");
			Harness.Sql("insert into purchasejournal (journalid, journalno, journaldate, suppid, invno, invdate, payableamt, compid, projectid) values (2501, 'PJ-2501', '2029-03-05', 2501, 'INV-2501', '2029-03-05', 1000, 1, 2501)",
				"insert into cvheader (entryid, jrno, jrdate, jramount, compid) values (2501, 'CV-2501', '2029-03-10', 400, 1)",
				"insert into cvdetail (slno, entryid, accid, dbamt, cramt, refid, refno) values (2501, 2501, 2502, 0, 400, null, null), (2502, 2501, 2501, 400, 0, 2501, 'INV-2501')",
				"insert into bvheader (jrid, jrno, jrdate, jramount, compid) values (2501, 'BV-2501', '2029-03-20', 100, 1)",
				"insert into bvdetail (bvid, entryid, accid, dbamt, cramt, refid, refno) values (2501, 2501, 2502, 0, 100, null, null), (2502, 2501, 2501, 100, 0, 2501, 'INV-2501')",
				"insert into suppliers (suppid, code) values (2501, 'S-2501')",
				"insert into v_supp_dd (compid, glduedate, invamt, payamt) values (1, '2029-04-04', 1000, 500)",
				"insert into tb (companyid, objid, serno, billno, billdate, billamt, payamt, totamt) values (1, 2501, 1, 'B-1', '2029-03-05', 1000, 400, 400)",
				"insert into cb (companyid, objid, cbno, cbdate, billdate, planamt, totamt) values (1, 2501, 'CB-1', '2029-03-06', '2029-03-06', 900, 300)",
				"insert into arb (companyid, objid, billdate, billamt, totamt) values (1, 2501, '2029-03-07', 800, 200)",
				"insert into ap_order_mast (order_no, activestatus, order_postbyid, prod_code, prod_qty2, order_date, unit_price, gross, amount) values (2501, 1, 1, '7', 3, '2029-03-01', 10, 30, 30)",
				"insert into ap_order_dtl (order_no, prod_code, item_no, sln_code, amount1) values (2501, '7', 1, 'S1', 5), (2501, '7', 2, 'S2', 6)");
		}

		// The filter dialog answered for March 2029 (April for the due dates), supplier, account,
		// project, customer and order 2501 (the account 2502 for credits), amounts from 0 to 1000. The
		// ids go in the labels the pick lists fill (the lists' SQL and the labels' own text are hidden).
		static Action<DateRangeFilterForm> Payables(int id)
		{
			return f =>
			{
				f.PeriodCombo.SelectedIndex = 6;
				f.StartDatePicker.Value = new DateTime(2029, id == 61 ? 4 : 3, 1);
				f.EndDatePicker.Value = new DateTime(2029, id == 61 ? 4 : 3, 28);
				f.SupplierNameLabel.Text = id == 105 ? "2502" : "2501";
				f.ProjectIdLabel.Text = f.CustomerNameLabel.Text = f.SubcontractCodeLabel.Text = "2501";
				f.StatusCombo.Text = "0";
				f.TypeCombo.Text = "1000";
			};
		}

		// Each report's rows in its preview and the sum of the column it computes or shows: what is
		// owed (57), owed by due date (61), bill less paid (62, 66), by journal date (63) and supplier
		// (64), receipt less paid (65), the three kinds together (67), the payments (94), the supplier
		// account's debits (104) and the cash account's credits (105), the order's lines (96).
		[TestCase(57, "invamt", 1, 500)]
		[TestCase(61, "totamount", 1, 500)]
		[TestCase(62, "DIFF", 1, 600)]
		[TestCase(63, "totamount", 1, 500)]
		[TestCase(64, "totamount", 1, 500)]
		[TestCase(65, "DIFF", 1, 600)]
		[TestCase(66, "DIFF", 1, 600)]
		[TestCase(67, "DIFF", 3, 1800)]
		[TestCase(94, "totpayamt", 2, 500)]
		[TestCase(104, "tprice", 2, 500)]
		[TestCase(105, "tprice", 2, 500)]
		[TestCase(96, "amount1", 2, 11)]
		public void PayablesReportShowsTheEnteredEntries(int id, string column, int rows, double sum)
		{
			EnterPayables();
			Form preview = Report(id, Payables(id));
			Assert.IsInstanceOf<PreviewForm>(preview, string.Join(" / ", Harness.Messages));
			DataTable table = (DataTable)((DataGridView)((PreviewForm)preview).Preview.Controls[0]).DataSource;
			preview.Close();
			Assert.AreEqual(rows, table.Rows.Count);
			Assert.AreEqual(sum, Convert.ToDouble(table.Compute("sum(" + column + ")", "")));
			// 104, 105: the journal date is looked up by columns BVDetail and CVDetail lack
			if (id >= 104)
				StringAssert.Contains("\"dockey\" does not exist", string.Join(" / ", Harness.Messages));
			// 67, the three kinds together: the payable bill's paid 400 as settled, the cross-month
			// receipt's planned 900 as its bill amount (with ARB's 800 and tb's 1000).
			if (id == 67)
			{
				Assert.AreEqual(400, Convert.ToDouble(table.Compute("sum([沖帳金額])", "")));
				Assert.AreEqual(2700, Convert.ToDouble(table.Compute("sum(BILLAMT)", "")));
			}
		}

		// With neither amount limit given ("" or NIL), the high/low statement lists what is owed
		// without an amount condition, for the supplier (2501) and for all suppliers ("").
		[TestCase("2501", ""), TestCase("", "NIL")]
		public void PayablesStatementWithoutLimitsListsWhatIsOwed(string supplier, string limit)
		{
			EnterPayables();
			Form preview = Report(57, f => { Payables(57)(f); f.SupplierNameLabel.Text = supplier; f.StatusCombo.Text = f.TypeCombo.Text = limit; });
			Assert.IsInstanceOf<PreviewForm>(preview, string.Join(" / ", Harness.Messages));
			DataTable table = (DataTable)((DataGridView)((PreviewForm)preview).Preview.Controls[0]).DataSource;
			preview.Close();
			Assert.AreEqual(500, Convert.ToDouble(table.Compute("sum(invamt)", "")));
		}

		// The reports in the code's Access SQL (#date# literals, the alias DO), on March 2024: rows of
		// that month in, others out; April 2023 has none.
		static void Month(DateRangeFilterForm f, int year, int month)
		{
			f.PeriodCombo.SelectedIndex = 6;
			f.StartDatePicker.Value = new DateTime(year, month, 1);
			f.EndDatePicker.Value = new DateTime(year, month, DateTime.DaysInMonth(year, month));
		}

		static DataTable Previewed(int id, string title, Action<DateRangeFilterForm> enter)
		{
			Form w = Report(id, f => { Month(f, 2024, 3); enter(f); });
			Assert.IsInstanceOf<PreviewForm>(w, string.Join(" / ", Harness.Messages));
			Assert.AreEqual(title, w.Text);
			var t = (DataTable)((DataGridView)((PreviewForm)w).Preview.Controls[0]).DataSource;
			w.Close();
			Assert.IsNull(Report(id, f => { Month(f, 2023, 4); enter(f); }));
			StringAssert.StartsWith("Warning: ", string.Join(" / ", Harness.Messages));
			return t;
		}

		static void DeliveryOrders()
		{
			Harness.Sql("delete from customer where custid in (9001, 9002); delete from deliveryorder where doid between 9001 and 9003; delete from deliveryorderd where doid = 9001; delete from nota where notaid = 9001",
				"delete from deliveryreturorder where doid = 9001; delete from transferorder where doid = 9001; delete from transferorderd where transferid = 9001; delete from adjustmentorder where doid = 9001",
				"insert into customer (custid, custcode, custname, custaddress, custabbr, catid, compid) values (9001, 'C9001', 'Acme', 'Street 1', 'AC', 7, 1), (9002, 'C9002', 'Near', 'Street 2', 'NR', 8, 1)",
				"insert into deliveryorder (doid, dono, dodate, custid, dekati, kedana, compid, sjno, nopol, shipname, bargename, qtylt) values (9001, 'DO-1', '2024-03-05', 9001, 9002, 1, 1, 'SJ1', 'B 1', 'Ship A', 'Barge A', 100),"
				+ " (9002, 'DO-2', '2024-04-01', 9001, 9002, 1, 1, 'SJ2', 'B 2', 'Ship B', 'Barge B', 50), (9003, 'DO-3', '2024-03-06', 9002, 9002, 1, 1, 'SJ3', 'B 3', 'Ship C', 'Barge C', 70)",
				"insert into nota (notaid, notano) values (9001, 'N-1'); insert into deliveryorderd (doid, notaid, sjdpcuno) values (9001, 9001, 'P1'), (9001, 9001, 'P2')",
				"insert into deliveryreturorder (doid, dono, dodate, shipname, bargename, qtylt, compid) values (9001, 'RT-1', '2024-03-07', 'Ship A', 'Barge A', 10, 1)",
				"insert into transferorder (transferid, doid, dono, dodate, bargename, qtylt, compid) values (9001, 9001, 'TR-1', '2024-03-08', 'Barge A', 20, 1); insert into transferorderd values (9001, 'S1'), (9001, 'S2')",
				"insert into adjustmentorder (doid, dono, dodate, shipname, bargename, qtylt, compid) values (9001, 'AD-1', '2024-03-09', 'Ship A', 'Barge A', 5, 1)");
		}

		// 41, 46, 72 filter the customer (picked from its lookup), 49 the customer's category.
		[TestCase(41, "rptdo_02"), TestCase(46, "rptdo_03"), TestCase(49, "rptdo_04"), TestCase(72, "rptdo_05")]
		public void DeliveryOrdersOfTheCustomerInThePeriod(int id, string title)
		{
			DeliveryOrders();
			DataTable t = Previewed(id, title, f => { Pick(f, "ShowCustomerList", f.CustomerCombo, "C9001"); f.ItemFilterNameLabel.Text = "7"; });
			Assert.AreEqual(new[] { "DO-1 Acme Street 1 NR" }, t.Rows.Cast<DataRow>().Select(r => r["dono"] + " " + r["custname"] + " " + r["custaddress"] + " " + r["custabbr"]).ToArray());
		}

		[Test]
		public void DeliverReturnStatementJoinsTheOrdersDetailLines()
		{
			DeliveryOrders();
			DataTable t = Previewed(73, "rptdpuch_06", f => Pick(f, "ShowCustomerList", f.CustomerCombo, "C9001"));
			Assert.AreEqual(new[] { "DO-1 N-1 SJ1 B 1" }, t.Rows.Cast<DataRow>().Select(r => r["dono"] + " " + r["nonota"] + " " + r["sjno"] + " " + r["nopol"]).ToArray());
			CollectionAssert.AreEquivalent(new[] { "P1", "P2" }, t.Rows[0]["sjdpcuno"].ToString().Split('\n'));
		}

		[Test]
		public void ReturnPerLoadingListsDeliveryReturnTransferAndAdjustment()
		{
			DeliveryOrders();
			// The customer picked from the lookup: its orders' rows, not the other customer's DO-3.
			DataTable t = Previewed(102, "rptdo_07", f => Pick(f, "ShowCustomerList", f.CustomerCombo, "C9001"));
			Assert.AreEqual(new[] { "DO-1 Delivery Ship A 100 SJ1", "RT-1 Retur Ship A 10 SJ1", "TR-1 Transfer S1\nS2 20 SJ1", "AD-1 Adjustment Ship A 5 SJ1" },
				t.Rows.Cast<DataRow>().Select(r => r["dono"] + " " + r["transtype"] + " " + r["ship_name"] + " " + r["qtylt"] + " " + r["sjno"]).ToArray());
			// An order with two adjustments in the period lists both.
			Harness.Sql("delete from customer where custid = 9201; delete from deliveryorder where doid = 9202; delete from adjustmentorder where doid = 9202",
				"insert into customer (custid, custcode, custname, compid) values (9201, 'C9201', 'Cust 9201', 1)",
				"insert into deliveryorder (doid, dono, dodate, custid, compid) values (9202, 'DO-9202', '2024-02-01', 9201, 1)",
				"insert into adjustmentorder (doid, dono, dodate, shipname, bargename, qtylt, compid) values (9202, 'AD-9201', '2024-03-09', 'Ship A', 'Barge A', 5, 1), (9202, 'AD-9202', '2024-03-12', 'Ship B', 'Barge B', 7, 1)");
			t = Previewed(102, "rptdo_07", f => Pick(f, "ShowCustomerList", f.CustomerCombo, "C9201"));
			CollectionAssert.AreEquivalent(new[] { "AD-9201 Adjustment Ship A 5", "AD-9202 Adjustment Ship B 7" },
				t.Rows.Cast<DataRow>().Select(r => r["dono"] + " " + r["transtype"] + " " + r["ship_name"] + " " + r["qtylt"]).ToArray());
		}

		[Test]
		public void ReprintListOfLoadingByPrintDate()
		{
			Harness.Sql("delete from dataprintuldo where doid in (9001, 9002)",
				"insert into dataprintuldo (doid, dodate, sjno, nopol, printdate, compid, yearid) values (9001, '2024-02-01', 'SJ1', 'B 1', '2024-03-05', 1, 1), (9002, '2024-03-01', 'SJ2', 'B 2', '2024-04-05', 1, 1)");
			DataTable t = Previewed(109, "rptdo_08", f => { });
			Assert.AreEqual(new[] { "SJ1 B 1" }, t.Rows.Cast<DataRow>().Select(r => r["sjno"] + " " + r["nopol"]).ToArray());
		}

		static void TimeKeeping()
		{
			Harness.Sql("delete from tktransactions where labornum = 9001; delete from tsassignment where labornum = 9001; delete from employee where empid = 9001; delete from repository where code in ('W1', 'W2')",
				"insert into tktransactions (labornum, laborrateid, moddate, amount, workgrp, compid) values (9001, 5, '2024-03-05', 10, 'W1', 1), (9001, 5, '2024-03-06', 6, 'W2', 1), (9001, 5, '2024-04-02', 9, 'W1', 1)",
				"insert into tsassignment (ind, labornum, assigndate, laborrateid, compid) values (1, 9001, '2024-03-05', 5, 1), (2, 9001, '2024-04-02', 5, 1)",
				"insert into employee (empid, labornum, fulln, position, compid) values (9001, 9001, 'Ann Lee', 'Foreman', 1)",
				"insert into repository (code, reposit) values ('W1', 'Project X'), ('W2', 'Overhead')");
		}

		// 43 and 58 list the month's transactions, 59 those whose work group is a project's.
		[TestCase(43, "attsummary", "10 6"), TestCase(58, "attdaily", "10 6"), TestCase(59, "prosummary", "10")]
		public void AttendanceReportsListTheTransactionsOfThePeriod(int id, string title, string amounts)
		{
			TimeKeeping();
			DataTable t = Previewed(id, title, f => f.ProjectIdLabel.Text = "5");
			Assert.AreEqual(amounts, string.Join(" ", t.Rows.Cast<DataRow>().Select(r => r["amount"])));
		}

		[Test]
		public void ShiftAnalysisNamesTheEmployee()
		{
			TimeKeeping();
			DataTable t = Previewed(42, "shiftanalysis", f => f.ProjectIdLabel.Text = "5");
			Assert.AreEqual(new[] { "1 Ann Lee Foreman" }, t.Rows.Cast<DataRow>().Select(r => r["ind"] + " " + r["FullN"] + " " + r["Position"]).ToArray());
		}

		// Settings' 8 work hours a day: 10 hours give 2 over, 6 are under. Rate 9850: Bo's labor rate
		// has overtime "2x", which doubles his hours over; Cy's, after it, has none.
		[TestCase("5", "2 8 80 Ann Lee|Under Hours 6 36 Ann Lee")]
		[TestCase("9850", "2 8 120 Bo Ray|2 8 80 Cy Day")]
		public void WeeklyTimesheetSplitsTheHoursAtTheWorkDay(string rate, string rows)
		{
			TimeKeeping();
			Harness.Sql("delete from tktransactions where labornum in (9850, 9851); delete from employee where empid in (9850, 9851); delete from laborrates where id in (9850, 9851)",
				"insert into tktransactions (labornum, laborrateid, moddate, amount, workgrp, compid) values (9850, 9850, '2024-03-05', 10, 'W1', 1), (9851, 9850, '2024-03-06', 10, 'W1', 1)",
				"insert into employee (empid, labornum, fulln, laborcatname, compid) values (9850, 9850, 'Bo Ray', 'Welder', 1), (9851, 9851, 'Cy Day', 'Helper', 1)",
				"insert into laborrates (id, laborrate_id, laborcatname, overtime) values (9850, 0, 'Welder', '2x'), (9851, 0, 'Helper', null)");
			DataTable t = Previewed(117, "weeklyts", f => { f.ProjectCombo.Text = rate; f.ProjectIdLabel.Text = rate; });
			Assert.AreEqual(rows, string.Join("|", t.Rows.Cast<DataRow>().Select(r => r["Total"] + " " + r["BenefitAmt"] + " " + r["BenefitAmtOver"] + " " + r["FullN"])));
		}

		[Test]
		public void CustomerEnquiryListsTheEnquiriesOfTheCustomerAndRefCode()
		{
			Harness.Sql("delete from sal_mast where sal_no between 9001 and 9003; delete from sal_transdtl where sal_no between 9001 and 9003",
				"insert into sal_mast (sal_no, comp_id, cust_code, cust_name, prod_code, prod_qty, sal_dt, purchase_or_enquiry_flag, ref_code) values (9001, 1, 9001, 'Acme', 'P', 2, '2024-03-05', 1, 7),"
				+ " (9002, 1, 9001, 'Acme', 'P', 3, '2024-03-06', 0, 7), (9003, 1, 9001, 'Acme', 'P', 4, '2024-03-07', 1, 8)",
				"insert into sal_transdtl (sal_no, prod_desc, unt_name) values (9001, 'Pipe', 'pcs'), (9002, 'Pipe', 'pcs'), (9003, 'Pipe', 'pcs')");
			DataTable t = Previewed(98, "Report.CustomerEnquiry.rpt", f => { f.ProjectIdLabel.Text = "9001"; f.SupplierNameLabel.Text = "7"; });
			Assert.AreEqual(new[] { "9001 Pipe pcs" }, t.Rows.Cast<DataRow>().Select(r => r["sal_no"] + " " + r["prod_desc"] + " " + r["unt_name"]).ToArray());
		}

		// Where each report of OpenReport stops, its filter dialog answered. "hidden": its SQL, column
		// types or template sit in hidden strings; a relation or column: one the code reads without naming what it
		// holds; "Warning": no rows on the test database (100: Supplier's key column is hidden, so no
		// invoice of v_emp gets its supplier's name and every row drops out).
		static readonly string[] Stops =
		{
			"hidden|3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 24 25 26 27 28 29 31 32 33 34 35 36 37 38 39 40 50 51 52 56 60 68 69 70 71 74 90 91 93 99 101 103 106 107 108 110 111 116",
			"a.narration|53", "\"tblaccounts\"|55", "\"qry_dailystatus\"|75", "\"qrypurch\"|92",
			"\"stock\"|112", "\"qry_stockitems\"|115",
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

		// A filter dialog's field picked from its lookup through the dialog's own handler; the closer,
		// started to answer the lookup, also cancels the filter dialog under it, which OK answers again.
		static void Pick(DateRangeFilterForm f, string handler, Control combo, string text)
		{
			Harness.Picks.Enqueue(text);
			closer.Start();
			Harness.Call(f, handler, combo);
			closer.Stop();
			Harness.Messages.RemoveAll(m => m.StartsWith(f.Text + ": "));
		}

		// The timesheet's dialog (114) takes project and employee from their lookups, then the report
		// stops at its period (it asks for Monthly or Weekly, periods the dialog lacks); the unpaid
		// bills (62) list the picked project's bills only.
		[Test]
		public void FilterDialogFieldsArePickedFromTheLookups()
		{
			Harness.Sql("delete from projects where projectid = 7800; delete from employee where empid = 7800; delete from tb where objid in (7800, 7801)",
				"insert into projects (projectid, projcode, projname, compid) values (7800, 'P-7800', 'Pick test', 1)",
				"insert into employee (empid, empcode, empname, compid) values (7800, 'E-7800', 'Ann Pick', 1)",
				"insert into tb (companyid, objid, serno, billno, billdate, billamt, totamt) values (1, 7800, 1, 'B-7800', '2024-03-05', 50, 20), (1, 7801, 1, 'B-7801', '2024-03-05', 70, 0)");
			string filled = null;
			Assert.IsNull(Report(114, f =>
			{
				Pick(f, "ShowProjectList", f.ProjectCombo, "P-7800");
				Pick(f, "ShowEmployeeList", f.EmployeeCombo, "E-7800");
				filled = string.Join(" ", f.ProjectCombo.Text, f.ProjectNameTextBox.Text, f.ProjectIdLabel.Text, f.EmployeeCombo.Text, f.EmployeeNameLabel.Text);
			}));
			Assert.AreEqual("Pick test P-7800 7800 Ann Pick 7800", filled, string.Join(" / ", Harness.Messages));
			DataTable t = Previewed(62, "SP10302", f => Pick(f, "ShowProjectList", f.ProjectCombo, "P-7800"));
			Assert.AreEqual(new[] { "B-7800" }, t.Rows.Cast<DataRow>().Select(r => r["billno"]).ToArray());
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
