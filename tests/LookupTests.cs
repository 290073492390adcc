using System;
using System.Data;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The lookups (PopupForm) the screens open: each lists the rows put in its relation, and the
	// row a user picks from it is the row the lookup returns to the screen.
	public class LookupTests
	{
		static Form host;
		static TextBox box;

		[OneTimeSetUp]
		public void Start()
		{
			host = new Form();
			box = new TextBox();
			host.Controls.Add(box);
			host.Show();
		}

		[OneTimeTearDown] public void End() { host.Close(); }

		// A lookup's case: the lookup as a screen's control runs it, the text of the row picked, a
		// column of the picked row and the value it holds, and the SQL that puts the row in place.
		static TestCaseData Case(string name, Func<Control, DataRow[]> lookup, string pick, string column, object value, params string[] sql)
		{
			return new TestCaseData(lookup, pick, column, value, sql).SetName(name);
		}

		static readonly TestCaseData[] Cases =
		{
			Case("City", City.ShowList, "Lookupville", "cityid", 901, "insert into city (cityid, cityname, zipcode, statename, compid) values (901, 'Lookupville', '9010', 'North', 1)"),

			// Master data

			// Stock, items and purchasing
			Case("Item", x => Item.ShowList(x), "Item72", "itemid", 7200, "insert into units (id, unitcode, compid) values (7200, 'U72', 1)",
				"insert into itemcategory (icid, iccode, compid) values (7200, 'C72', 1)", "insert into item (itemid, itemcode, itemname, unitcode, icid, compid) values (7200, 'I72', 'Item72', 'U72', 7200, 1)"),
			Case("ItemCategory", x => ItemCategory.ShowList(x), "Cat72", "icid", 7201, "insert into itemcategory (icid, iccode, icname, compid) values (7201, 'C721', 'Cat72', 1)"),
			Case("ItemGroup", ItemGroup.ShowList, "Group72", "igid", 7202, "insert into itemgroup (igid, igcode, igname, compid) values (7202, 'G72', 'Group72', 1)"),
			Case("BomHeader", x => BomHeader.ShowList(x), "BOM72", "bomid", 7203, "insert into bomheader (bomid, bomno, itemname, compid) values (7203, 'BOM72', 'Item72', 1)"),
			Case("PoHeader", x => PoHeader.ShowList(x, null, 0, 7204), "PO72", "pono", "PO72", "insert into poheader (poid, pono, suppid, status, compid) values (7204, 'PO72', 7204, 'ORDERED', 1)"),
			Case("PoHeader pending", x => PoHeader.ShowListPend(x, 7205), "PO72P", "poid", 7205, "insert into poheader (poid, pono, suppid, status, compid) values (7205, 'PO72P', 7205, 'ORDERED', 1)"),
			Case("PoDetail", x => PoDetail.ShowList(x, null, 7290), "Part72", "podetailid", 7206, "insert into podetail (podetailid, poid, itemname) values (7206, 7290, 'Part72')"),
			Case("PurchaseJournal", x => PurchaseJournal.ShowList(x, null), "PJ72", "journalno", "PJ72", "insert into supplier (id, suppname) values (7207, 'Sup72')",
				"insert into purchasejournal (journalid, journalno, journaldate, suppid, compid) values (7207, 'PJ72', '2024-01-03', 7207, 1)"),

			// Projects, contracts and bills

			// Cost types, phases, subcontracts and documents

		};

		[TestCaseSource(nameof(Cases))]
		public void ListsAndReturnsThePickedRow(Func<Control, DataRow[]> lookup, string pick, string column, object value, string[] sql)
		{
			Harness.Messages.Clear();
			Harness.Sql(sql);
			Harness.Picks.Enqueue(pick);
			DataRow[] rows = lookup(box);
			Assert.IsNotNull(rows, string.Join(" / ", Harness.Messages));
			Assert.AreEqual(value.ToString(), rows[0][column].ToString());
		}
	}
}
