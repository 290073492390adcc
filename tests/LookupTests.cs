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
