using System;
using System.Collections.Generic;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The program's recordset (SQLQuery), SQLTable's loading and navigation, its New's next key and
	// the popup's quick-add AssignValues(Form), on the test database.
	[TestFixture]
	public class CoreTests
	{
		[TearDown]
		public void CleanUp()
		{
			new SQLQuery(false).ExecuteNonQuery("delete from holdcodes where compid = 77; delete from tminvoice where tminvid in (9600, 9601); delete from projcontract where projcontractid = 9600");
		}

		[Test]
		public void SqlQueryWalksTheRowsByCountAndNextOrByRead()
		{
			var q = new SQLQuery(false);
			q.ExecuteNonQuery("insert into holdcodes (holdid, holdcode, compid) values (9001, 'A', 77), (9002, 'B', 77)");
			string sql = "select holdid, holdcode from holdcodes where compid = 77 order by holdid";
			q.Execute(sql, null);
			Assert.AreEqual(2, q.Count);
			Assert.AreEqual("A", q.GetString("holdcode"));
			q.Next();
			q.Next();
			Assert.AreEqual(9002, q.GetInt32("holdid"));

			var reader = new SQLQuery(sql, true);
			var codes = new List<string>();
			while (reader.Read())
				codes.Add(reader.GetString("holdcode"));
			CollectionAssert.AreEqual(new[] { "A", "B" }, codes);
		}

		[Test]
		public void SqlQueryOverAnEmptyResultReadsNothingAndGivesEmptyValues()
		{
			var q = new SQLQuery("select holdid, holdcode, notes from holdcodes where compid = 77", true);
			Assert.AreEqual(0, q.Count);
			Assert.IsFalse(q.Read());
			Assert.AreEqual(string.Empty, q.GetString("holdcode"));
			Assert.AreEqual(0, q.GetInt32("holdid"));
			Assert.IsNull(SQLQuery.GetRow("select * from holdcodes where compid = 77"));
		}

		[Test]
		public void NewGivesTheNextKeyOfTheRowsItsConditionSelects()
		{
			var table = new HoldCodes();
			Assert.IsTrue(table.New("compid = 77"));
			Assert.AreEqual(1, table.ID);
			new SQLQuery(false).ExecuteNonQuery("insert into holdcodes (holdid, holdcode, compid) values (9005, 'C', 77)");
			table.New("compid = 77");
			Assert.AreEqual(9006, table.ID);

			// Another user saves a record under the key that New gave before this one is saved: the
			// database refuses the insert, and Save says so.
			new SQLQuery(false).ExecuteNonQuery("insert into holdcodes (holdid, holdcode, compid) values (8300, 'D', 77)");
			table.New("compid = 77 and holdid < 8400");
			new SQLQuery(false).ExecuteNonQuery("insert into holdcodes (holdid, holdcode, compid) values (8301, 'E', 77)");
			table.holdcode = "F";
			table.compid = 77;
			Assert.AreEqual(8301, table.ID);
			Assert.IsFalse(table.Save());

			// A new record whose unique code was never set saves it empty.
			Assert.IsTrue(new HoldCodes { ID = 10002, compid = 77 }.Save());
		}

		// A record opened from its view takes the view's read-only date, and Prev walks back to the
		// first row.
		[Test]
		public void OpenTakesTheViewsReadOnlyDateAndPrevReturnsToTheFirstRow()
		{
			new SQLQuery(false).ExecuteNonQuery("insert into projcontract (projcontractid, contractno, contractdate, compid) values (9600, 'C-9600', '2023-05-02', 1); insert into tminvoice (tminvid, tminvno, projcontractid, compid) values (9600, 'T-9600', 9600, 1), (9601, 'T-9601', 9600, 1)");
			var invoice = new TMInvoice();
			Assert.IsTrue(invoice.Open("select * from vw_tminvoice where tminvid in (9600, 9601) order by tminvid"));
			Assert.AreEqual(new DateTime(2023, 5, 2), invoice.contractdate);
			invoice.Next();
			Assert.AreEqual(9601, invoice.ID);
			invoice.Prev();
			Assert.AreEqual(9600, invoice.ID);

			// Read forward, a record takes the columns its select gives and leaves the others.
			new SQLQuery(false).ExecuteNonQuery("insert into holdcodes (holdid, holdcode, compid) values (10000, 'R1', 77), (10001, 'R2', 77)");
			var hold = new HoldCodes { UseReader = true };
			Assert.IsTrue(hold.Open("select holdid, holdcode from holdcodes where compid = 77 order by holdid"));
			Assert.AreEqual("R1", hold.holdcode);
			hold.Next();
			Assert.AreEqual("R2", hold.holdcode);
		}

		[Test]
		public void AssignValuesTakesThePopupsTbxFields()
		{
			var form = new Form();
			form.Controls.Add(new TextBox { Name = "tbxholdcode", Text = "H1" });
			var table = new HoldCodes();
			table.compid = 77;
			table.AssignValues(form);
			Assert.AreEqual("H1", table.holdcode);
			Assert.AreEqual(77, table.compid);

			// ReadValues fills the same fields back.
			table.holdcode = "H2";
			table.ReadValues(form, "tbx");
			Assert.AreEqual("H2", form.Controls["tbxholdcode"].Text);
		}
	}
}
