using System;
using System.Data;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// Purchasing and Inventory & Production jobs.
	public class PurchJobsTests
	{
		static MainForm main;
		static Exception stop;
		static readonly System.Threading.ThreadExceptionEventHandler keep = (o, e) => stop = e.Exception;

		[OneTimeSetUp] public void Start() { Application.ThreadException += keep; main = Harness.OpenMainForm(); }
		[OneTimeTearDown] public void End() { Application.ThreadException -= keep; main.Close(); }

		// Opens the job through MainForm's own dispatch.
		static Form OpenJob(int id)
		{
			stop = null;
			return Harness.Open(main, "OpenForm", id);
		}

		// Each job's window comes from the dispatch; a job whose list SQL stops while it loads stops
		// on the failure named: a hidden string (a number; 51's list is named by one,
		// StringTable.elf(1331060816), so BaseForm.New finds no lvBrowse).
		[TestCase(32, typeof(SupplierForm), "1330953817")]
		[TestCase(53, typeof(CostReportForm), null)]
		[TestCase(51, typeof(RequisitionForm), "Index was outside")]
		[TestCase(95, typeof(RfqEntryForm), "1330908991")]
		[TestCase(50, typeof(ComparisonForm), null)]
		[TestCase(52, typeof(PurchaseOrderForm), "1330929640")]
		[TestCase(85, typeof(PurchaseJournalForm), "1330921436")]
		[TestCase(96, typeof(PurchaseEntryForm), null)]
		[TestCase(16, typeof(ItemEditorForm), "1330945158")]
		[TestCase(58, typeof(UnitConversionForm), null)]
		[TestCase(47, typeof(StockLocationForm), "1331127217")]
		[TestCase(56, typeof(StockTransForm), "1330922970")]
		[TestCase(60, typeof(StockTransactionForm), "1331104251")]
		[TestCase(57, typeof(BomEntryForm), "1331047812")]
		[TestCase(54, typeof(ItemSummaryForm), null)]
		public void OpensFromDispatch(int id, Type type, string stopsOn)
		{
			Form f = OpenJob(id);
			Assert.IsInstanceOf(type, f);
			Assert.IsTrue(f.Visible);
			if (stopsOn == null)
				Assert.IsNull(stop, stop?.ToString());
			else
				StringAssert.Contains(stopsOn, stop?.Message);
			f.Close();
		}

		// A unit picked from a line's unit combo keeps the line's quantity (the unit list carries no
		// quantity): requisitions (51, its grid set up before the load stops), stock
		// transactions (60, whose load stops before InitGrid, so the test runs it; the unit column
		// is 1331053999, the quantity 1331072446) and project progress entries (72, the same for
		// INITFG2COLS; the cost grid's total units are 1331152411).
		[TestCase(51, null, "Cell1", "unitcode", "poqty", "ItemAction")]
		[TestCase(60, "InitGrid", "Grid", "1331053999", "1331072446", "Grid_ComboClick")]
		[TestCase(72, "INITFG2COLS", "fg", "1331053999", "1331152411", "fg_ComboClick")]
		public void UnitPickKeepsTheLineQuantity(int id, string init, string name, string unit, string qty, string pick)
		{
			Form f = OpenJob(id);
			if (init != null)
				Harness.Call(f, init);
			var grid = Harness.Field<RSFlexGrid>(f, name);
			grid.Rows = 2;
			grid.Cell(1, qty).Text = "12";
			grid.ComboBox(unit).Items.Add(new ObjStructUnits { unitid = 9101, unitcode = "m2" });
			grid.Cell(1, unit).SetFocus();
			grid.ComboBox(unit).SelectedIndex = grid.ComboBox(unit).Items.Count - 1;
			Harness.Call(f, pick, grid, new FlexCell.Grid.ComboClickEventArgs());
			Assert.AreEqual("m2 12", grid.Cell(1, unit).Text + " " + grid.Cell(1, qty).Text);
			f.Close();
		}

		// Production entry (59): an entry of product 951, picked through the grid's item lookup, at
		// location 951 (typed: F4 on the location cell opens the location lookup, which stops at its
		// hidden order column with the lookup's warning) is saved, listed and
		// opened again with its line, and its save recomputes the product's stock there through
		// SP_UPDATE_PROD and SP_UPDATE_TYPE (a STOCKS row each).
		[Test]
		public void ProductEntrySavesListsOpensAndUpdatesStock()
		{
			Harness.Sql("insert into locations values (951, 1)", "insert into units (id, unitcode, compid) values (951, 'PC', 1)", "insert into itemcategory (icid, iccode, compid) values (951, 'F', 1)",
				"insert into item (itemid, itemcode, itemname, unitcode, icid, compid) values (951, 'B1', 'Bolt', 'PC', 951, 1)");
			Form f = OpenJob(59);
			Assert.IsNull(stop, stop?.ToString());
			var grid = Harness.Field<RSFlexGrid>(f, "flexGrid");
			Harness.Picks.Enqueue("Bolt");
			Harness.Call(grid, "RaiseButtonClick", 1, grid.IndexOf("PROD_NAME"));
			Assert.AreEqual("F B1 PC 951", grid.Cell(1, "PROD_CATCODE").Text + " " + grid.Cell(1, "PROD_CODE").Text + " " + grid.Cell(1, "STUNIT_CODE").Text + " " + grid.Cell(1, "PROD_ID").Text);
			Harness.Messages.Clear();
			grid.Cell(1, "LOCATION_NAME").SetFocus();
			Harness.Call(grid, "OnGridKeyDown", new KeyEventArgs(Keys.F4));
			Application.DoEvents();
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			string[] cells = { "ENT_QTY", "3", "LOCATION_NAME", "Main", "LOCATION_ID", "951" };
			for (int i = 0; i < cells.Length; i += 2)
				grid.Cell(1, cells[i]).Text = cells[i + 1];
			f.Controls.Find("fldorderdate", true)[0].Text = "2024-01-05";
			ProjectJobsTests.SaveListOpen((BaseForm)f, "fldorderno", "fldnotes");
			Assert.AreEqual("Bolt 3 951", grid.Cell(1, "PROD_NAME").Text + " " + grid.Cell(1, "ENT_QTY").Text + " " + grid.Cell(1, "LOCATION_ID").Text);
			Assert.AreEqual("951  0|951 Main 0|", Dump(SQLQuery.GetTable("select locid, itemtype, curr_stk from stocks where itemid = 951 order by itemtype nulls first", null)));
			f.Close();
		}

		// Production orders (102): an order of item 9101 by BOM 9101, both picked through the screen's
		// lookups, with a material line in stock is saved, listed (with its BOM and item) and opened
		// again with its line; saved again, the line is updated, not added twice.
		[Test]
		public void ProductionOrderSavesListsAndOpens()
		{
			Harness.Sql("insert into tcq_bomh values (9101, 'BOM-2', '2024-01-01')", "insert into itemmast values (9101, 'C1', 'Chair')", "insert into tcq_stock values (9102, 1, 'BOM', 100)",
				"insert into units (id, unitcode, compid) values (9101, 'EA', 1)", "insert into itemcategory (icid, iccode, compid) values (9101, 'FG', 1)",
				"insert into item (itemid, itemcode, itemname, unitcode, unitqty, icid, compid) values (9101, 'C1', 'Chair', 'EA', 1, 9101, 1)",
				"insert into bomheader (bomid, bomno, itemid, itemname, compid) values (9101, 'BOM-2', 9101, 'Chair', 1)");
			Form f = OpenJob(102);
			Assert.IsNull(stop, stop?.ToString());
			f.Controls.Find("fldproddate", true)[0].Text = "2024-01-05";
			Harness.Picks.Enqueue("C1");
			Harness.Call(f, "idtMarketName_CustomDropDown", f.Controls.Find("flditemcode", true)[0]);
			Harness.Picks.Enqueue("BOM-2");
			Harness.Call(f, "idtBomno_CustomDropDown", f.Controls.Find("fldbomno", true)[0]);
			string[] fields = { "flditemcode", "flditemname", "flditemid", "fldbomno", "fldbomid" };
			Assert.AreEqual("C1 Chair 9101 BOM-2 9101", string.Join(" ", Array.ConvertAll(fields, n => f.Controls.Find(n, true)[0].Text)));
			var grid = Harness.Field<RSFlexGrid>(f, "grdDetail");
			string[] cells = { "MTID", "9102", "MATERIAL", "W2", "ITEMNAME", "Wood", "MTYPE", "BOM", "QTY", "2", "FREEQTY", "1", "RATE", "2.5", "LOCATION", "1" };
			for (int i = 0; i < cells.Length; i += 2)
				grid.Cell(1, cells[i]).Text = cells[i + 1];
			ProjectJobsTests.SaveListOpen((BaseForm)f, "fldprodno", "fldnotes");
			Assert.AreEqual("W2 2 1", grid.Cell(1, "MATERIAL").Text + " " + grid.Cell(1, "QTY").Text + " " + grid.Cell(1, "FREEQTY").Text);
			Assert.IsTrue(((BaseForm)f).Save(), string.Join("|", Harness.Messages));
			Assert.AreEqual(1, SQLQuery.GetTable("select * from prodorddetail where ditemid = 9102", null).Rows.Count);
			f.Close();
		}

		// Ship addresses (49): the city picked from the city lookup (or typed and entered) fills the
		// city fields; a new address is refused while its mandatory address is empty; filled, it
		// saves, shows in the company's list (not another company's) and opens again.
		[Test]
		public void ShipAddressRefusedEmptyThenSavedListedAndOpened()
		{
			Harness.Sql("delete from shipaddr", "insert into shipaddr values (902, 'Other', 'x', 2)");
			Harness.Sql("insert into city (cityid, cityname, zipcode, statename, compid) values (7406, 'Portville', '5150', 'Coast', 1)");
			var f = (ShipAddrForm)OpenJob(49);
			Assert.IsNull(stop, stop?.ToString());
			Func<string> city = () => string.Join(" ", Array.ConvertAll(new[] { "txtCity", "txtAddr3", "txtCptyNm", "txtOddress", "txtPostCd" }, n => f.Controls.Find(n, true)[0].Text));
			Harness.Picks.Enqueue("Portville");
			Harness.Call(f, "txtCity_CustomDropDown", f);
			Assert.AreEqual("Portville Coast 5150 7406 Coast", city(), string.Join("|", Harness.Messages));
			f.Controls.Find("txtOddress", true)[0].Text = "";
			Harness.Call(f, "txtCity_SelectByEnter");
			Assert.AreEqual("Portville Coast 5150 7406 Coast", city());
			f.Controls.Find("fldshiploc", true)[0].Text = "Yard";
			Harness.Messages.Clear();
			Assert.IsFalse(f.Save());
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			f.Controls.Find("fldshipaddress", true)[0].Text = "2 Dock Lane";
			Assert.IsTrue(f.Save(), string.Join("|", Harness.Messages));
			Assert.AreEqual("", f.Controls.Find("fldshiploc", true)[0].Text);
			var list = (VALRARIXListView)f.Controls.Find("lvBrowse", true)[0];
			Assert.AreEqual(1, list.List.VirtualListSize);
			list.List.SelectedIndices.Add(0);
			Assert.IsTrue(f.Edit());
			Assert.AreEqual("Yard", f.Controls.Find("fldshiploc", true)[0].Text);
			Assert.AreEqual("2 Dock Lane", f.Controls.Find("fldshipaddress", true)[0].Text);
			f.Close();
		}

		// Stock after a receipt of 10 at location 901, a transfer of 4 to 902 and an issue
		// (purchase return) of 1 at 901, rebuilt by the program's C# fallback (POSTGRES is no
		// ACCESS database, so Invent does not call the stored procedures); the transfer, entered
		// after the receipt's rebuild, rebuilds both its locations.
		[Test]
		public void StockAfterReceiptTransferAndIssue()
		{
			Harness.Sql("insert into locations values (901, 1), (902, 1)");
			Harness.Sql("insert into purchase (psid, locid, transdate, compid, yearid) values (901, 901, '2024-01-02', 1, 1)");
			Harness.Sql("insert into purchasetrans values (901, 77, 10, 'M')");
			Harness.Sql("insert into purchasereturn values (901, 901, '2024-01-04', 1, 1)");
			Harness.Sql("insert into prtrans values (901, 77, 1, 'M')");
			var rows = new DataTable();
			foreach (string c in new[] { "itemid", "locatid", "loccatid", "voutype" })
				rows.Columns.Add(c);
			rows.Rows.Add("77", "901", "0", "M");
			Invent.UpdateStock(rows, new DateTime(2024, 1, 5));
			Harness.Sql("insert into transferitem values (901, 901, 902, '2024-01-03', 1, 1)");
			Harness.Sql("insert into transferitemtrans values (901, 77, 4, 'M')");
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
		// closing quantities sum above zero, and then Buy opens the auto-reorder. That lists only
		// the item below its minimum stock, at the rate and discount of its supplier's last PO
		// line, and Create All POs makes a PO of the reorder quantity: a line of 10 at 4 less 25 %
		// = 30, a header of 30 (net 30: the discount 10 is in it already). The supplier is
		// not opened (Supplier's key column is a hidden string), so the PO has no supplier.
		[Test]
		public void StockOnHandListAndReorderBelowMinimum()
		{
			Form f = OpenJob(106);
			Harness.Messages.Clear();
			Harness.Call(f, "oBuy_Click", null, EventArgs.Empty);
			StringAssert.StartsWith("Warning", string.Join("|", Harness.Messages));
			f.Close();
			Harness.Sql("insert into partheader values ('P1', 'Bolt', 'Bolt', 1), ('P2', 'Nut', 'Nut', 1), ('P3', 'Pin', 'Pin', 1)");
			Harness.Sql("insert into stockclosingparts values ('P1', 3), ('P1', 2), ('P2', 0)");
			f = OpenJob(106);
			Assert.AreEqual(1, ((ListView)f.Controls.Find("ListView", true)[0]).VirtualListSize);
			Harness.Sql("insert into supplier (id, suppname, compid) values (901, 'Acme', 1)");
			Harness.Sql("insert into item (itemid, itemcode, itemname, unitcode, curstock, mslqty, reoqty, suppid, suppname, compid) values (901, 'B1', 'Bolt', 'PC', 2, 5, 10, 901, 'Acme', 1), (902, 'N1', 'Nut', 'PC', 9, 5, 10, 901, 'Acme', 1)");
			Harness.Sql("insert into poheader (poid, suppid, compid) values (900, 901, 1)");
			Harness.Sql("insert into podetail (podetailid, poid, itemid, unitcost, ratedisc) values (900, 900, 901, 4, 25)");
			Harness.Sql("insert into docformat (docuid, docuname, compid, yearid, prefix, suffix, padding, autogen, autogenno) values (901, 'Material Requisition', 1, 1, 'PO', '', 3, 'Y', 0)");
			stop = null;
			Harness.Call(f, "oBuy_Click", null, EventArgs.Empty);
			Application.DoEvents();
			Form reorder = Array.Find(main.MdiChildren, c => c is ReorderForm);
			var grid = Harness.Field<RSFlexGrid>(reorder, "gridReorder");
			Assert.IsNull(stop, stop?.ToString());
			Assert.AreEqual(2, grid.Rows);
			Assert.AreEqual("B1 4 25", grid.Cell(1, "itemcode").Text + " " + grid.Cell(1, "unitrate").Text + " " + grid.Cell(1, "ratedisc").Text);
			grid.Cell(1, "shiploc").Text = "Main";
			grid.Cell(1, "shipaddrid").Text = "1";
			Harness.Messages.Clear();
			Harness.Call(reorder, "btnPO_Click", null, EventArgs.Empty);
			Assert.IsNull(stop, stop?.ToString());
			Assert.AreEqual("10 30 30 10 30", Dump(SQLQuery.GetTable("select d.unitqty, d.totalcost, h.totalcost, h.totaldisc, h.netamt from podetail d join poheader h on h.poid = d.poid where h.poid <> 900", null)).TrimEnd('|'), string.Join("|", Harness.Messages));
			reorder.Close();
			f.Close();
		}
	}
}
