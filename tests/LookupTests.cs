using System;
using System.Data;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The lookups (PopupForm) the screens open: each lists the row put in its relation, and the
	// row picked from it, as a user picks it, is what the lookup returns.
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

		static DataRow[] Pick(string text, Func<Control, DataRow[]> lookup)
		{
			Harness.Picks.Enqueue(text);
			return lookup(box);
		}

		[Test]
		public void CityListsAndReturnsThePickedRow()
		{
			Harness.Sql("insert into city (cityid, cityname, zipcode, statename, compid) values (901, 'Lookupville', '9010', 'North', 1)");
			DataRow[] rows = Pick("Lookupville", City.ShowList);
			Assert.AreEqual(901, Convert.ToInt32(rows[0]["cityid"]));
		}
	}
}
