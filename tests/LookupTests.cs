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
			Case("Projects", x => Projects.ShowList(x), "P-7300", "projectid", 7300, "insert into projects (projectid, projcode, projname, compid) values (7300, 'P-7300', 'Lookup tower', 1)"),
			Case("ProjContract of a project", x => ProjContract.ShowList(x, 7301, ""), "C-7301", "projcontractid", 7301, "insert into projcontract (projcontractid, contractno, projectid, compid) values (7301, 'C-7301', 7301, 1)"),
			Case("ProjContract", ProjContract.ShowList, "C-7302", "projcontractid", 7302, "insert into projcontract (projcontractid, contractno, projectid, compid) values (7302, 'C-7302', 7300, 1)"),
			Case("ProjContractItem", x => ProjContractItem.ShowList(x, null, 7303), "CI-7303", "contractitemid", 7303, "insert into projcontractitem (contractitemid, itemcode, projcontractid) values (7303, 'CI-7303', 7303)"),
			Case("ProgBillHeader", x => ProgBillHeader.ShowList(x), "PB-7304", "progbillid", 7304, "insert into progbillheader (progbillid, billno, dueamt, compid) values (7304, 'PB-7304', 100, 1)"),
			Case("RetainInvHeader", x => RetainInvHeader.ShowList(x), "RI-7305", "retinvid", 7305, "insert into retaininvheader (retinvid, retinvno, status, compid) values (7305, 'RI-7305', 'O', 1)"),
			Case("TMInvoice", x => TMInvoice.ShowList(x), "TM-7306", "tminvid", 7306, "insert into tminvoice (tminvid, tminvno, custname, compid) values (7306, 'TM-7306', 'Acme', 1)"),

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
