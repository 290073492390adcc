/*
 * Drives RSFlexGrid over ProdEntDetail rows on the test database. A grid is built with four
 * columns bound to ProdEntDetail fields and keyed by prodentid, then loaded for one header, edited
 * and saved, and its check of mandatory columns is tried on a new row.
 */
using System.Data;
using NUnit.Framework;
using garreLix;

namespace tests
{
	[TestFixture]
	public class FlexGridTests
	{
		static RSFlexGrid DetailGrid()
		{
			var grid = new RSFlexGrid();
			// Only the item column passes true as its sixth argument, and Validata below refuses a
			// row left empty there.
			grid.AddColumn("Item", "itemcode", RSGColType.Text, 80, 15, true, false);
			grid.AddColumn("Qty", "quantity", RSGColType.Numeric, 60, 15, false, false);
			grid.AddColumn("Id", "prodentdetailid", RSGColType.Integer, 0, 15, false, false);
			grid.AddColumn("Header", "prodentid", RSGColType.Integer, 0, 15, false, false);
			grid.InitGrid(new ProdEntDetail(), "prodentid");
			return grid;
		}

		[Test]
		public void GridLoadsEditsAddsAndSavesDetailRows()
		{
			var saved = new ProdEntDetail();
			// Clears header 900's detail rows left by earlier runs, so the counts below start from
			// the one row saved here.
			saved.Delete("prodentid=900");
			saved.New();
			saved.itemcode = "A";
			saved.quantity = 1;
			saved.prodentid = 900;
			Assert.IsTrue(saved.Save());

			var grid = DetailGrid();
			grid.Edit(900, string.Empty, string.Empty, true);
			// With one saved detail the grid has 3 rows: row 1 shows it and row 2 is empty for the
			// test to type into.
			Assert.AreEqual(3, grid.Rows);
			Assert.AreEqual("A", grid.Cell(1, "itemcode").Text);
			grid.Cell(1, "quantity").Text = "5";
			grid.Cell(2, "itemcode").Text = "B";
			grid.Cell(2, "quantity").Text = "2";
			// Writes 900 into the prodentid column before Update, so the new row B belongs to
			// header 900.
			grid.Fill("prodentid", 900, 0);
			Assert.IsTrue(grid.Update(0));

			DataTable rows = new ProdEntDetail().GetTable("prodentdetailid", "prodentid=900");
			Assert.AreEqual(2, rows.Rows.Count);
			// Row A keeps its id, so Update changed it in place and inserted only B.
			Assert.AreEqual(saved.ID, System.Convert.ToInt32(rows.Rows[0]["prodentdetailid"]));
			Assert.AreEqual(5.0, System.Convert.ToDouble(rows.Rows[0]["quantity"]));
			Assert.AreEqual("B", rows.Rows[1]["itemcode"].ToString());
			Assert.AreEqual(2.0, System.Convert.ToDouble(rows.Rows[1]["quantity"]));
		}

		[Test]
		public void ValidataRefusesARowWhoseMandatoryColumnIsEmpty()
		{
			var grid = DetailGrid();
			grid.New();
			grid.Cell(1, "quantity").Text = "3";
			// Row 1 has a quantity but no itemcode, so it is refused.
			Assert.IsFalse(grid.Validata(false));
			grid.Cell(1, "itemcode").Text = "A";
			Assert.IsTrue(grid.Validata(false));
		}
	}
}
