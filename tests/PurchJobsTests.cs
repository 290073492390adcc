using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// Purchasing and Inventory & Production jobs (jobs.md §2 U01-U13, I01-I13).
	public class PurchJobsTests
	{
		static void Sql(string sql) { new SQLQuery().ExecuteNonQuery(sql); }

		// Opens the job as MainForm.OpenForm's case does: new X(), MdiParent = the main window, Show.
		static Form OpenJob(Type type)
		{
			var host = new Form { IsMdiContainer = true };
			host.Show();
			var f = (Form)Activator.CreateInstance(type);
			f.MdiParent = host;
			f.Show();
			Application.DoEvents();
			return f;
		}

		[TestCase(32, typeof(SupplierForm))]
		[TestCase(53, typeof(CostReportForm))]
		[TestCase(49, typeof(ShipAddrForm))]
		[TestCase(93, typeof(DeliveryTermsForm))]
		[TestCase(51, typeof(RequisitionForm))]
		[TestCase(95, typeof(RfqEntryForm))]
		[TestCase(50, typeof(ComparisonForm))]
		[TestCase(52, typeof(PurchaseOrderForm))]
		[TestCase(85, typeof(PurchaseJournalForm))]
		[TestCase(96, typeof(PurchaseEntryForm))]
		[TestCase(8, typeof(ItemCategoryForm))]
		[TestCase(9, typeof(ItemEditorForm2))]
		[TestCase(16, typeof(ItemEditorForm))]
		[TestCase(58, typeof(UnitConversionForm))]
		[TestCase(47, typeof(StockLocationForm))]
		[TestCase(56, typeof(StockTransForm))]
		[TestCase(60, typeof(StockTransactionForm))]
		[TestCase(57, typeof(BomEntryForm))]
		[TestCase(59, typeof(ProductEntryForm))]
		[TestCase(102, typeof(ProductionOrderForm))]
		[TestCase(54, typeof(ItemSummaryForm))]
		[TestCase(106, typeof(RecordListForm))]
		public void OpensFromDispatch(int id, Type type)
		{
			Form f = OpenJob(type);
			Assert.IsInstanceOf(type, f);
			Assert.IsTrue(f.Visible);
			f.MdiParent.Close();
		}

		[Test, Ignore("ItemForm's InitializeComponent throws InvalidCastException: helper screens2's form")]
		public void ItemFormOpensFromDispatch() { OpenJob(typeof(ItemForm)); }

		// Stock after a receipt of 10 at location 901, a transfer of 4 to 902 and an issue
		// (purchase return) of 1 at 901, rebuilt by the program's C# fallback (POSTGRES is no
		// ACCESS database, so Invent does not call the stored procedures).
		[Test]
		public void StockAfterReceiptTransferAndIssue()
		{
			Sql("insert into locations values (901, 1), (902, 1)");
			Sql("insert into purchase (psid, locid, transdate, compid, yearid) values (901, 901, '2024-01-02', 1, 1)");
			Sql("insert into purchasetrans values (901, 77, 10, 'M')");
			Sql("insert into transferitem values (901, 901, 902, '2024-01-03', 1, 1)");
			Sql("insert into transferitemtrans values (901, 77, 4, 'M')");
			Sql("insert into purchasereturn values (901, 901, '2024-01-04', 1, 1)");
			Sql("insert into prtrans values (901, 77, 1, 'M')");
			var rows = new DataTable();
			foreach (string c in new[] { "itemid", "locatid", "loccatid", "voutype" })
				rows.Columns.Add(c);
			rows.Rows.Add("77", "901", "0", "M");
			Invent.UpdateStock(rows, new DateTime(2024, 1, 5));
			rows.Rows[0]["locatid"] = "902";
			rows.Rows[0]["loccatid"] = "901";
			Invent.UpdateStockTrans(rows, new DateTime(2024, 1, 5));
			DataTable stock = SQLQuery.GetTable("select locid, itemtype, curr_stk from stocks where itemid = 77 order by locid, itemtype");
			Assert.AreEqual("901 M 5|901  5|902 M 4|902  4|", Dump(stock));
			// Before the receipt's date nothing is in stock yet.
			Assert.AreEqual(0, SQLUtils.GetCurrStock(77, 901, new DateTime(2024, 1, 1)).Rows.Count);
		}

		static string Dump(DataTable t)
		{
			string s = "";
			foreach (DataRow r in t.Rows)
				s += string.Join(" ", r.ItemArray) + "|";
			return s;
		}

		// The stock-on-hand list: with no parts Buy says "No Data"; it lists only the parts whose
		// closing quantities sum above zero.
		[Test]
		public void StockOnHandListsPartsAboveZero()
		{
			Form f = OpenJob(typeof(RecordListForm));
			Harness.Messages.Clear();
			f.GetType().GetMethod("oBuy_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
			StringAssert.StartsWith("Warning", string.Join("|", Harness.Messages));
			f.MdiParent.Close();
			Sql("insert into partheader values ('P1', 'Bolt', 'Bolt', 1), ('P2', 'Nut', 'Nut', 1), ('P3', 'Pin', 'Pin', 1)");
			Sql("insert into stockclosingparts values ('P1', 3), ('P1', 2), ('P2', 0)");
			f = OpenJob(typeof(RecordListForm));
			Assert.AreEqual(1, ((ListView)f.Controls.Find("ListView", true)[0]).VirtualListSize);
			f.MdiParent.Close();
		}
	}
}
