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
			Case("ProjPhases", x => ProjPhases.ShowList(x, null, 7400), "PH7400", "projphaseid", 7400, "insert into projphases (projphaseid, phasecode, phasedesc, phaseid, projectid, compid) values (7400, 'PH7400', 'Footings', 7400, 7400, 1)"),
			Case("ProjCostTypes", x => ProjCostTypes.ShowList(x, null, 7401, 7401), "CT7401", "ctdesc", "Concrete",
				"insert into projphases (projphaseid, phasecode, phaseid, projectid, compid) values (7401, 'PH7401', 7401, 7401, 1)",
				"insert into projcosttypes (ct_id, ctcode, ctdesc, projphaseid, phaseid, compid) values (7401, 'CT7401', 'Concrete', 7401, 7401, 1)"),
			Case("ProjLocation", ProjLocation.ShowList, "LOC7402", "plocid", 7402, "insert into projlocation (plocid, plocname, supname, compid) values (7402, 'LOC7402', 'Yard', 1)"),
			Case("Estimates", x => Estimates.ShowList(x), "EST7403", "slno", 7403, "insert into estimates (estid, estimateno, estimatedate, compid) values (7403, 'EST7403', '2024-02-01', 1)"),
			Case("PayRecHeader.ShowListAdv", x => PayRecHeader.ShowListAdv(x, 7404), "INV7404", "balance", 380,
				"insert into tblsaleinvoiceheader (invid, invno, invdate, netamt, recamt, custid, compid) values (7404, 'INV7404', '2024-02-01', 500, 120, 7404, 1)"),
			Case("InspLogEntry", InspLogEntry.ShowList, "INSP7405", "entryid", 7405, "insert into insplogentry (entryid, entryno, entrydate, compid, yearid) values (7405, 'INSP7405', '2024-02-01', 1, 1)"),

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
