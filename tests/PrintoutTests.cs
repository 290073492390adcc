using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The screens' document printouts: the screen opens from MainForm's dispatch, its list shows the
	// saved record, the test selects it and presses the screen's Print button (BaseForm's handler
	// runs the screen's own Print), and the printout reaches PreviewForm or stops.
	public class PrintoutTests
	{
		static MainForm main;
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// The preview Print opened (null if none), the record `rec` selected in the screen's list.
		static PreviewForm Print(int menuId, string list, int rec)
		{
			if (main == null || main.IsDisposed) main = Harness.OpenMainForm();
			Form form = Harness.Open(main, "OpenForm", menuId);
			try
			{
				var lv = Harness.Field<VALRARIXListView>(form, list);
				for (int i = 0; i < lv.List.VirtualListSize && lv.GetSelItemId() != rec; i++)
				{
					lv.List.SelectedIndices.Clear();
					lv.List.SelectedIndices.Add(i);
				}
				var before = Application.OpenForms.OfType<PreviewForm>().ToList();
				Harness.Messages.Clear();
				typeof(BaseForm).GetMethod("btnPrint_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
				Application.DoEvents();
				return Application.OpenForms.OfType<PreviewForm>().FirstOrDefault(f => !before.Contains(f));
			}
			finally { form.Close(); }
		}

		static int Rows(PreviewForm p) { return ((DataGridView)p.Preview.Controls[0]).RowCount; }
		static string Parameters(PreviewForm p) { return p.Preview.Controls[1].Text; }

		// DP05 (79): the header row takes the invoice's first item and that item's first labour line; every
		// further labour line and each equipment and material line gets a row of its own.
		[Test]
		public void TmInvoicePrintoutReachesThePreviewWithALinePerCostRow()
		{
			Harness.Sql("delete from tminvoice where tminvid = 9001; delete from tmconitem where tminvid = 9001; delete from tmlabcost where tminvid = 9001; delete from tmequipcost where tminvid = 9001");
			Harness.Sql("insert into tminvoice (tminvid, tminvno, tminvdate, compid, yearid, custname) values (9001, 'TM-9001', '2024-01-05', 1, 1, 'Acme')");
			Harness.Sql("insert into tmconitem (id, itemcode, totalcost, tminvid) values (9001, 'CI1', 100, 9001)");
			Harness.Sql("insert into tmlabcost (tmlabcostid, category, regrate, tothours, totalcost, tminvid, tmconitemid) values (9001, 'Mason', 10, 4, 40, 9001, 9001), (9002, 'Helper', 5, 4, 20, 9001, 9001)");
			Harness.Sql("insert into tmequipcost (id, itemcode, rate, quantity, totalcost, tminvid, tmconitemid) values (9001, 'EQ1', 10, 4, 40, 9001, 9001)");
			PreviewForm p = Print(79, "invoiceListView", 9001);
			Assert.IsNotNull(p, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("invdocno", p.Text);
			Assert.AreEqual(3, Rows(p));
			StringAssert.Contains("prtmerrpt.rpt: " + UserProfile.compname, Parameters(p));
			p.Close();
			// An invoice whose first item has no lines: the second item gets a row of its own, and its labour line another.
			Harness.Sql("delete from tminvoice where tminvid = 10100; delete from tmconitem where tminvid = 10100; delete from tmlabcost where tminvid = 10100");
			Harness.Sql("insert into tminvoice (tminvid, tminvno, tminvdate, compid, yearid, custname) values (10100, 'TM-10100', '2024-01-06', 1, 1, 'Acme')");
			Harness.Sql("insert into tmconitem (id, itemcode, totalcost, tminvid) values (10100, 'CI-A', 100, 10100), (10101, 'CI-B', 50, 10100)");
			Harness.Sql("insert into tmlabcost (tmlabcostid, category, regrate, tothours, totalcost, tminvid, tmconitemid) values (10100, 'Mason', 10, 5, 50, 10100, 10101)");
			p = Print(79, "invoiceListView", 10100);
			Assert.IsNotNull(p, string.Join(" / ", Harness.Messages));
			var table = (System.Data.DataTable)((DataGridView)p.Preview.Controls[0]).DataSource;
			Assert.AreEqual("CI-A |CI-B | Mason", string.Join("|", table.Select().Select(r => r["itemcode"] + " " + r["invlabourcode"])));
			p.Close();
		}

		// DP16 (102): the order selected in the list prints its material lines, each with its item's code.
		[Test]
		public void ProductionOrderPrintoutReachesThePreviewWithALinePerMaterial()
		{
			Harness.Sql("insert into tcq_prodorderh (tid, docno, docdate, itemid, qty, bomid, companyid, yearid) values (9001, 'PO-9001', '2024-01-05', 9001, 4, 9001, 1, 1)");
			Harness.Sql("insert into tcq_bomh values (9001, 'BOM-1', '2024-01-01')", "insert into itemmast values (9001, 'T1', 'Table'), (9002, 'W1', 'Wood'), (9003, 'N1', 'Nail')");
			Harness.Sql("insert into tcq_prodorderd (tid, dtid, mtid, qty, rate) values (9001, 9001, 9002, 8, 2.5), (9002, 9001, 9003, 40, 0.1)");
			PreviewForm p = Print(102, "valrarixListView1", 9001);
			Assert.IsNotNull(p, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("Production Order", p.Text);
			Assert.AreEqual(2, Rows(p));
			p.Close();
		}

		// DP06 (90): the retention invoice picked in the list is read with its detail lines and handed to
		// the template, whose parameter is named by a hidden string (StringTable.elf(1331040629)): no
		// template has it, so PreviewReportFile stops with its own error box and no preview.
		[Test]
		public void RetentionInvoicePrintoutStopsAtItsHiddenParameterName()
		{
			Harness.Sql("insert into retaininvheader (retinvid, retinvno, retinvdate, compid, yearid, custname) values (9001, 'RI-9001', '2024-01-05', 1, 1, 'Acme')",
				"insert into retaininvdetail (retinvdetid, retinvid, itemcode, retainamt) values (9001, 9001, 'CI1', 50), (9002, 9001, 'CI2', 30)");
			try
			{
				Assert.IsNull(Print(90, "LV", 9001));
				Assert.AreEqual(1, Harness.Messages.Count);
				StringAssert.StartsWith("Void PreviewReportFile(", Harness.Messages[0]);
			}
			finally { Harness.Sql("delete from retaininvdetail where retinvid = 9001", "delete from retaininvheader where retinvid = 9001"); }
		}

		// DP18 (78): the document picked in the payment voucher's list (tmpFingerPrint) is printed from
		// its rfq record.
		[Test]
		public void PaymentVoucherPrintoutReachesThePreview()
		{
			Harness.Sql("insert into tmpfingerprint (docid, docno, docdate, compid, yearid) values (9001, 'AP-9001', '2024-01-05', 1, 1)",
				"insert into rfq (docid, reqno, notes, compid) values (9001, 9001, 'Cement', 1)");
			try
			{
				PreviewForm p = Print(78, "lstAPP", 9001);
				Assert.IsNotNull(p, string.Join(" / ", Harness.Messages));
				Assert.AreEqual("Approval", p.Text);
				Assert.AreEqual(1, Rows(p));
				p.Close();
			}
			finally { Harness.Sql("delete from tmpfingerprint", "delete from rfq"); }
		}

		// The progress bill printout (75): a row per line of the bill, its company as the parameter.
		[Test]
		public void ProgressBillPrintoutReachesThePreviewWithARowPerLine()
		{
			Harness.Sql("delete from progbillheader where progbillid = 9001; delete from progbilldetail where progbillid = 9001");
			Harness.Sql("insert into progbillheader (progbillid, billno, compid, yearid, custname, billamt) values (9001, 'PB-9001', 1, 1, 'Acme', 4280)");
			Harness.Sql("insert into progbilldetail (progbilldetailid, progbillid, itemcode, curamt) values (9001, 9001, 'C1', 4000), (9002, 9001, 'C2', 0)");
			PreviewForm p = Print(75, "iList", 9001);
			Assert.IsNotNull(p, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("Progress Billing", p.Text);
			Assert.AreEqual(2, Rows(p));
			StringAssert.Contains("compname: " + UserProfile.compname, Parameters(p));
			p.Close();
		}

		// Where Print stops on the other screens whose printout SQL is literal: their lists can show no
		// saved record, so Print asks for one. 59 (DP15): no entry is saved; 104 (DP07): the list's
		// condition is a hidden string (its printout's template name is hidden too).
		[TestCase(59, "lstList")]
		[TestCase(104, "pgcapprovals")]
		public void PrintoutStopsAtAnEmptyList(int menuId, string list)
		{
			Assert.IsNull(Print(menuId, list, 9001));
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
		}
	}
}
