/*
 * Tests the lookups the screens open, on rows each test inserts into the test database. Each
 * lookup runs with the shared text box as its screen control. ListsAndReturnsThePickedRow queues a
 * text, and Harness's dialog closer picks the first row showing that text and clicks OK; the row
 * the lookup returns is then checked. The two other tests must act on the open lookup before
 * anything is picked. They go through OnceShown, which holds back Harness's closer until the
 * lookup is visible, lets the test type into it, and then restarts the closer.
 */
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
		/// <summary>
		/// Shared by every test: box is the control each lookup gets as its screen control, and
		/// host is the form that holds it.
		/// </summary>
		static Form host;
		static TextBox box;

		/// <summary>
		/// Runs once, before any test here, so every lookup gets a box that sits on a shown form.
		/// </summary>
		[OneTimeSetUp]
		public void Start()
		{
			host = new Form();
			box = new TextBox();
			host.Controls.Add(box);
			host.Show();
		}

		/// <summary>
		/// Closes the host form once all tests are done, which takes the shared box with it.
		/// </summary>
		[OneTimeTearDown] public void End() { host.Close(); }

		// A lookup's case: the lookup as a screen's control runs it, the text of the row picked, a
		// column of the picked row and the value it holds, and the SQL that puts the row in place.
		static TestCaseData Case(string name, Func<Control, DataRow[]> lookup, string pick, string column, object value, params string[] sql)
		{
			// The SQL array goes in as one argument, so it binds to the test's string[] sql.
			// SetName gives the case the label shown in the test list, such as "City".
			return new TestCaseData(lookup, pick, column, value, sql).SetName(name);
		}

		/// <summary>
		/// Read by NUnit through TestCaseSource(nameof(Cases)). Each entry's SQL seeds only the
		/// rows its own lookup must list.
		/// </summary>
		static readonly TestCaseData[] Cases =
		{
			Case("City", City.ShowList, "Lookupville", "cityid", 901, "insert into city (cityid, cityname, zipcode, statename, compid) values (901, 'Lookupville', '9010', 'North', 1)"),

			// Master data
			Case("BankAccounts", BankAccounts.ShowList, "7100", "AccName", "Lookup Bank", "insert into bankaccounts (bankid, accid, accname, compid) values (7100, 7100, 'Lookup Bank', 1)"),
			Case("ComplCodes", x => ComplCodes.ShowList(x), "CC71", "complid", 7101, "insert into complcodes (complid, complcode, complname, compid) values (7101, 'CC71', 'Lookup Compliance', 1)"),
			Case("ContactGroup", ContactGroup.ShowList, "Lookup Group", "cgid", 7102, "insert into contactgroup (cgid, cgname, compid) values (7102, 'Lookup Group', 1)"),
			Case("Contacts", x => Contacts.ShowList(x, null, "Client"), "Lookup Contact", "contactid", 7103, "insert into contacts (contactid, cgid, contactname, contacttype, compid) values (7103, 7102, 'Lookup Contact', 'Client', 1)"),
			Case("ContractItemMaster", x => ContractItemMaster.ShowList(x), "CIM71", "cimid", 7104, "insert into contractitemmaster (cimid, cimcode, cimdesc, unitcost, compid) values (7104, 'CIM71', 'Lookup Works', 12.5, 1)"),
			Case("CostType", x => CostType.ShowList(x), "CT71", "ctid", 7105, "insert into costtype (ct_id, ctcode, ctdesc, compid) values (7105, 'CT71', 'Lookup Cost', 1)"),
			Case("Currencies", Currencies.ShowList, "Lookupland", "curcode", "LKC", "insert into currencies (curid, curcode, country, cursymbol, compid) values (7106, 'LKC', 'Lookupland', 'L$', 1)"),
			Case("DelTerms", DelTerms.ShowList, "DT71", "dtid", 7107, "insert into delterms (dtid, deltermcode, delterms, compid) values (7107, 'DT71', 'Lookup Delivery', 1)"),
			Case("Employee, by designation", x => Employee.ShowList(x, null, "Foreman"), "E71", "empid", 7108, "insert into employee (empid, empcode, empname, designation, compid) values (7108, 'E71', 'Lookup Foreman', 'Foreman', 1)"),
			Case("Employee", Employee.ShowList, "E72", "empid", 7109, "insert into employee (empid, empcode, empname, compid) values (7109, 'E72', 'Lookup Worker', 1)"),
			Case("Payterm", Payterm.ShowList, "PT71", "dueperiod", 30, "insert into payterm (paytermid, paytermcode, paytermdesc, dueperiod, compid) values (7110, 'PT71', 'Net 30', 30, 1)"),
			Case("Phases", x => Phases.ShowList(x), "PH71", "phaseid", 7111, "insert into phases (phaseid, phasecode, phasedesc, compid) values (7111, 'PH71', 'Lookup Phase', 1)"),
			Case("Reports", x => Reports.ShowList(x), "Lookup Report", "reportkey", 7112, "insert into reports (reportkey, reportname, compid) values (7112, 'Lookup Report', 1)"),
			Case("Users", x => Users.ShowList(x), "lookupuser", "userid", 7113, "insert into users (userid, username, fullname, compid) values (7113, 'lookupuser', 'Lookup User', 1)"),
			Case("WorkActMaster", WorkActMaster.ShowList, "Lookup Work", "workactid", 7114, "insert into workactmaster (workactid, workactname, workactdetails, compid) values (7114, 'Lookup Work', 'Digging', 1)"),
			Case("Document", x => Document.ShowList(x), "LOOKUPDOC", "docuname", "LOOKUPDOC", "insert into document (docuid, docuname) values (7115, 'LOOKUPDOC')"),
			Case("Account, by group", x => Account.ShowList(x, null, "type=EE"), "A7310", "acc_id", 7310, "insert into accountgroup (groupid, groupname, compid, grouptype) values (7310, 'Lookup Expenses', 1, 'type=EE')",
				"insert into account (accid, accname, acccode, compid, groupid) values (7310, 'Lookup Expense', 'A7310', 1, 7310)"),
			Case("EquipCategory", EquipCategory.ShowList, "EC71", "equipcatid", 7116, "insert into equipcategory (equipcatid, equipcatcode, equipcatdesc, compid) values (7116, 'EC71', 'Lookup Category', 1)"),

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
			Case("Projects", x => Projects.ShowList(x), "P-7300", "projectid", 7300, "insert into projects (projectid, projcode, projname, compid) values (7300, 'P-7300', 'Lookup tower', 1)"),
			Case("ProjContract of a project", x => ProjContract.ShowList(x, 7301, ""), "C-7301", "projcontractid", 7301, "insert into projcontract (projcontractid, contractno, projectid, compid) values (7301, 'C-7301', 7301, 1)"),
			Case("ProjContract", ProjContract.ShowList, "C-7302", "projcontractid", 7302, "insert into projcontract (projcontractid, contractno, projectid, compid) values (7302, 'C-7302', 7300, 1)"),
			Case("ProjContractItem", x => ProjContractItem.ShowList(x, null, 7303), "CI-7303", "contractitemid", 7303, "insert into projcontractitem (contractitemid, itemcode, projcontractid) values (7303, 'CI-7303', 7303)"),
			Case("ProgBillHeader", x => ProgBillHeader.ShowList(x), "PB-7304", "progbillid", 7304, "insert into progbillheader (progbillid, billno, dueamt, compid) values (7304, 'PB-7304', 100, 1)"),
			Case("RetainInvHeader", x => RetainInvHeader.ShowList(x), "RI-7305", "retinvid", 7305, "insert into retaininvheader (retinvid, retinvno, status, compid) values (7305, 'RI-7305', 'O', 1)"),
			Case("TMInvoice", x => TMInvoice.ShowList(x), "TM-7306", "tminvid", 7306, "insert into tminvoice (tminvid, tminvno, custname, compid) values (7306, 'TM-7306', 'Acme', 1)"),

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

		/// <summary>
		/// Runs once for each entry in Cases, with that entry's lookup, pick text, column, expected
		/// value and SQL.
		/// </summary>
		[TestCaseSource(nameof(Cases))]
		public void ListsAndReturnsThePickedRow(Func<Control, DataRow[]> lookup, string pick, string column, object value, string[] sql)
		{
			// Clears messages and picks left by earlier tests, so a leftover queued pick can't
			// answer this lookup.
			Harness.Messages.Clear();
			Harness.Picks.Clear();
			Harness.Sql(sql);
			// Queued before the lookup opens. The modal lookup blocks the next line, and Harness's
			// 200 ms timer picks the first row that has a cell with this text.
			Harness.Picks.Enqueue(pick);
			DataRow[] rows = lookup(box);
			// When no row shows the pick, Harness cancels the lookup and records the rows it saw
			// in Messages, which becomes the failure text here.
			Assert.IsNotNull(rows, string.Join(" / ", Harness.Messages));
			// Compared as strings, so an expected int such as 901 matches the column whatever
			// numeric type it holds. For PayRecHeader the expected 380 is the seeded netamt 500
			// less recamt 120.
			Assert.AreEqual(value.ToString(), rows[0][column].ToString());
		}

		// A lookup searched by text the filter can't take (a '%' inside it) warns and lists no row;
		// searched by text with a bracket, it lists the row holding it, which is picked.
		[Test]
		public void SearchesTextWithABracket()
		{
			Harness.Sql("insert into itemcategory (icid, iccode, icname, compid) values (9700, 'C9700', 'Pipes [PVC]', 1)");
			// Starts at -1, so if act never ran, the assertion shows -1s rather than counts.
			int[] shown = { -1, -1 };
			try
			{
				// The searches must be typed while the lookup is open and before anything is
				// picked, which is what OnceShown allows.
				DataRow[] rows = OnceShown(c => ItemCategory.ShowList(c), d =>
				{
					// Each count is read right after its text is set, so the test expects the list
					// to refilter as soon as the text changes.
					d.Controls.Find("txtsearch", true)[0].Text = "Pipes%PVC";
					shown[0] = d.List.VirtualListSize;
					d.Controls.Find("txtsearch", true)[0].Text = "Pipes [P";
					shown[1] = d.List.VirtualListSize;
					// Queued only after both searches. Harness's closer restarts once act returns
					// and picks from the list that "Pipes [P" left.
					Harness.Picks.Enqueue("Pipes [PVC]");
				});
				// The '%' search must list 0 rows and the bracket search exactly 1, the inserted
				// category.
				Assert.AreEqual(new[] { 0, 1 }, shown, string.Join(" / ", Harness.Messages));
				// OnceShown's timer records a dialog by its title alone. The one dialog expected
				// is the warning titled "Warning" from the '%' search.
				Assert.AreEqual(new[] { "Warning" }, Harness.Messages);
				Assert.AreEqual(9700, rows[0]["icid"]);
			}
			finally { Harness.Sql("delete from itemcategory where icid = 9700"); }
		}

		// The city lookup's Add New page (the lookup opens once a city is listed): a city typed with
		// a state already stored is saved under the company, listed in the lookup, and picked from
		// it (the state's id is not read here: States names its key column in a hidden string, so
		// opening the state shows an error).
		[Test]
		public void AddsACityOfAStoredStateAndPicksIt()
		{
			// The state row supplies the 'Statia' the new city is typed with. Oldtown is a city of
			// the same company for the lookup to list.
			Harness.Sql("insert into states (id, statename, compid) values (9400, 'Statia', 1)", "insert into city (cityid, cityname, compid) values (9400, 'Oldtown', 1)");
			try
			{
				DataRow[] rows = OnceShown(c => City.ShowList(c), d =>
				{
					d.Controls.Find("tbxcityname", true)[0].Text = "Newtown";
					d.Controls.Find("tbxzipcode", true)[0].Text = "9400";
					d.Controls.Find("tbxstatename", true)[0].Text = "Statia";
					// Invokes the lookup's non-public create handler as a button click would, with
					// a null sender. Harness.Call looks for it on the form's type and then on each
					// base type.
					Harness.Call(d, "btncreate_Click", null, EventArgs.Empty);
					// Queued after the create, so the pick is taken from the list as refreshed
					// with Newtown.
					Harness.Picks.Enqueue("Newtown");
				});
				Assert.IsNotNull(rows, string.Join(" / ", Harness.Messages));
				// The new city is found by name because its key is set by the create code, not by
				// this test.
				DataRow saved = SQLQuery.GetRow("select * from city where cityname = 'Newtown'");
				// The refreshed list keeps its first row selected too, so the pick returns both.
				Assert.AreEqual(saved["cityid"].ToString(), Array.Find(rows, r => r["cityname"].ToString() == "Newtown")["cityid"].ToString());
				// Company 1 is the compid that Harness.LogIn sets on UserProfile.
				Assert.AreEqual(1, saved["compid"]);
			}
			finally { Harness.Sql("delete from city where cityid = 9400 or cityname = 'Newtown'", "delete from states where id = 9400"); }
		}

		// Runs a lookup with the harness's closer held back until the lookup shows: then act does on
		// it what a user does, and the closer takes over, picking what act queued. Other dialogs are
		// closed meanwhile, their titles kept in Messages. Bounded: past 10 s the closer takes over
		// anyway, and the test fails.
		static DataRow[] OnceShown(Func<Control, DataRow[]> lookup, Action<PopupForm> act)
		{
			// Held in a local so both the hand timer and the finally block can restart it.
			var harness = Harness.Closer;
			int ticks = 0;
			bool acted = false;
			// Ticks every 20 ms, so the lookup is seen well before the harness's 200 ms closer
			// would act.
			var hand = new Timer { Interval = 20 };
			hand.Tick += delegate
			{
				// 500 ticks of 20 ms is the 10 s bound. From then on every tick restarts the
				// harness closer, and if act has not run, the closer cancels the lookup.
				if (++ticks > 500)
					harness.Start();
				// Takes a copy first, because closing a dialog changes Application.OpenForms
				// during the loop.
				foreach (Form d in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
				{
					// Closes any modal dialog that is not a lookup, including one that act itself
					// raises. The harness stays stopped until act returns, so that dialog is
					// recorded by this timer.
					if (d.Modal && !(d is PopupForm))
					{
						Harness.Messages.Add(d.Text);
						d.DialogResult = DialogResult.Cancel;
						d.Close();
					}
					else if (d is PopupForm && d.Visible && !acted)
					{
						// Set before posting, so a later tick can't post act a second time before
						// the first one runs.
						acted = true;
						// Posted to the lookup's message loop to run after this tick. The harness
						// closer restarts only when act has finished, so it then picks what act
						// queued.
						d.BeginInvoke((Action)(() => { act((PopupForm)d); harness.Start(); }));
					}
				}
			};
			// Cleared here so the caller's assertions see only the dialogs raised during this
			// lookup.
			Harness.Messages.Clear();
			// Stopped before the lookup opens, so the closer can't pick or cancel it before act
			// runs.
			harness.Stop();
			hand.Start();
			// Blocks in the lookup's modal loop, where both timers keep ticking. The finally
			// disposes the hand timer and restarts the harness closer even if the lookup throws.
			try { return lookup(box); }
			finally { hand.Dispose(); harness.Start(); }
		}
	}
}
