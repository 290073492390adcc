using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;
using teldeVex;

namespace tests
{
	// The Projects & Estimates, Contracts & Billing and Subcontracts jobs, opened through MainForm's
	// own dispatch on the test database. A job whose load stops (its list's SQL in hidden strings, or
	// broken in the code itself) stops there as the code handles it: the exception goes to
	// Application.ThreadException, as under the program's own handler.
	public class ProjectJobsTests
	{
		static MainForm main;

		// The job's window, opened by OpenForm(id), and the failure its load ended with (null if none).
		static Form Open(int id, Type job, out Exception failure)
		{
			Exception caught = null;
			ThreadExceptionEventHandler h = (o, e) => caught = e.Exception;
			Application.ThreadException += h;
			if (main == null || main.IsDisposed) main = Harness.OpenMainForm();
			try
			{
				Form form = Harness.Open(main, "OpenForm", id);
				Assert.IsInstanceOf(job, form);
				failure = caught;
				return form;
			}
			finally { Application.ThreadException -= h; }
		}

		// stop: "" when the job loads whole, else a piece of the failure where its load stops.
		[TestCase(30, typeof(EstimateForm), "1331039483")]
		[TestCase(31, typeof(ProjectEntryForm), "1331160737")]
		[TestCase(72, typeof(ProjectEntryForm2), "1331152146")]
		[TestCase(11, typeof(BudgetCodeForm), "1331054571")]
		[TestCase(39, typeof(LaborCategoryForm), "1331133558")]
		[TestCase(61, typeof(WorkActMasterForm), "1330964056")]
		[TestCase(62, typeof(ProjectForemanForm), "syntax error")]
		[TestCase(63, typeof(WorkActivityForm2), "1330969338")]
		[TestCase(64, typeof(WorkActivityForm), "1330933039")]
		[TestCase(82, typeof(PunLiEntryForm), "1330920651")]
		[TestCase(83, typeof(EquipUsageForm), "1331088666")]
		[TestCase(33, typeof(CustomerEntryForm), "1331095101")]
		[TestCase(35, typeof(ProjectContractForm), "1331164092")]
		// 104: the list's condition is a hidden string (StringTable.Get(1331049501)).
		[TestCase(104, typeof(AdvanceSettingForm), "argument of WHERE must be type boolean")]
		[TestCase(73, typeof(SubcontractForm), "1330922019")]
		[TestCase(98, typeof(SubcontractInvoiceForm), "syntax error at or near \"ORDER\"")]
		public void OpensFromTheDispatch(int id, Type job, string stop)
		{
			Exception failure;
			Form form = Open(id, job, out failure);
			if (stop == "")
				Assert.IsNull(failure, failure?.ToString());
			else
				StringAssert.Contains(stop, failure?.Message);
			form.Close();
		}

		// A record entered on the screen's detail page and saved (with the company the list is of)
		// shows in its list; selected there, it opens again. Project status codes (14), cost types (29),
		// delivery terms (93), item groups (9).
		[TestCase(14, typeof(ProjStatCodeForm), "fldstatcode", "flddescription")]
		[TestCase(29, typeof(CostTypeEntryForm), "fldctcode", "fldctdesc")]
		[TestCase(93, typeof(DeliveryTermsForm), "flddeltermcode", "flddelterms")]
		[TestCase(9, typeof(ItemEditorForm2), "fldigcode", "fldigname")]
		public void SavesListsAndOpensARecord(int id, Type job, string code, string name)
		{
			Exception failure;
			Form form = Open(id, job, out failure);
			Assert.IsNull(failure, failure?.ToString());
			SaveListOpen((BaseForm)form, code, name);
			form.Close();
		}

		// Estimate import: a row (of a saved customer, phase and cost type) whose Bid Amount is blank
		// is refused with a warning and nothing is imported.
		[Test]
		public void EstimateImportRefusesABlankBidAmount()
		{
			if (main == null || main.IsDisposed) main = Harness.OpenMainForm();
			Harness.Sql("insert into customer (custid, custname, compid) values (9850, 'Acme 9850', 1)", "insert into phases (phaseid, phasecode, phasedesc, compid) values (9850, 'P9850', 'Walls', 1)",
				"insert into costtype (ct_id, ctcode, ctdesc, ctcatname, compid) values (9850, 'C9850', 'Concrete', 'M', 1)", "insert into phasecosttypes (phasecosttypeid, phaseid, ct_id, compid) values (9850, 9850, 9850, 1)");
			var form = new EstimateImportForm();
			form.Show();
			var grid = Harness.Field<RSFlexGrid>(form, "dataGrid");
			string[] head = { "Est #", "Job Dsc", "Customer", "Open Date", "Close Date", "Address", "Est Name", "Est Code", "Ph Code", "Ph Desc", "Cos Type Code", "Bid Amount" };
			string[] row = { "E9850", "Job 9850", "Acme 9850", "1/5/2024", "2/5/2024", "Street 1", "Walls", "P9850", "C9850", "Concrete", "M", "" };
			grid.Cols = head.Length + 1;
			grid.Rows = 4;
			for (int j = 0; j < head.Length; j++)
			{
				grid.Cell(1, j + 1).Text = head[j];
				grid.Cell(2, j + 1).Text = row[j];
			}
			Harness.Messages.Clear();
			Harness.Call(form, "ImportButton_Click", null, EventArgs.Empty);
			Assert.IsFalse(new Estimates().Open("jobdesc = 'Job 9850'"));
			StringAssert.StartsWith("Warning", string.Join("|", Harness.Messages));
			form.Close();
		}

		// Saves a record of code and name from the screen, selects it in the list and opens it.
		internal static void SaveListOpen(BaseForm form, string code, string name)
		{
			string c = "R" + DateTime.Now.Ticks % 1000000;
			form.Controls.Find(code, true)[0].Text = c;
			form.Controls.Find(name, true)[0].Text = "Name " + c;
			Assert.IsTrue(form.Save(), string.Join("|", Harness.Messages));
			Assert.AreEqual("", form.Controls.Find(code, true)[0].Text);
			var list = (VALRARIXListView)form.Controls.Find("lvBrowse", true)[0];
			int row = list.GetTable().Rows.IndexOf(list.GetTable().Select(list.Columns.Split(',')[0] + " = '" + c + "'")[0]);
			list.List.SelectedIndices.Add(row);
			Assert.IsTrue(form.Edit());
			Assert.AreEqual(c, form.Controls.Find(code, true)[0].Text);
			Assert.AreEqual("Name " + c, form.Controls.Find(name, true)[0].Text);
		}

		// Subcontract progress (84): the list shows the company's entries; a save stops at the entry's
		// unique column, a hidden string (SubcontractProgEntry's UniqueID, StringTable.elf(1331039656)),
		// which names no property of the entry. Opening the entry reads it by its hidden key
		// (StringTable.elf(1330951831)), so nothing, and the phase grid's rows by theirs
		// (SubcontractProgPhases' KeyID, StringTable.elf(1330951871)), where its query stops. With no
		// saved cost rows, a current quantity then typed on a cost line still shows its to-date quantity.
		// A new entry, its numbering not automatic (no SUBPROG format), takes a typed number.
		[Test]
		public void SubcontractProgressListsAndStopsAtItsHiddenUniqueAndKeyColumns()
		{
			Harness.Sql("insert into subcontractprogentry (id, subcontractprogid, entryno, compid) values (9001, 9001, 'SP-9001', 1)");
			Exception failure;
			var form = (BaseForm)Open(84, typeof(SubcontractProgressForm), out failure);
			Assert.IsNull(failure, failure?.ToString());
			var list = (VALRARIXListView)form.Controls.Find("lvBrowse", true)[0];
			list.List.SelectedIndices.Add(0);
			Assert.AreEqual(9001, list.GetSelItemId());
			var stop = Assert.Throws<NullReferenceException>(() => form.Save());
			StringAssert.Contains("CheckUniqueID", stop.StackTrace);
			Harness.Messages.Clear();
			Assert.IsTrue(form.Edit());
			Application.DoEvents();
			Assert.That(Harness.Messages, Is.Not.Empty.And.All.Contains("ORDER BY position 1330951871"));
			var grid = Harness.Field<RSFlexGrid>(form, "costTypeGrid");
			grid.Cell(1, "unitqty").Text = "12";
			Assert.AreEqual("7", TypedToDate(grid));
			form.New();
			Assert.IsFalse(Harness.Field<VALRARIXTextBox>(form, "numberTextBox").ReadOnly);
			form.Close();
		}

		// Subcontract progress (84): a unit picked for a cost line keeps the line's Total Qty (the
		// unit list carries no quantity); a current quantity typed on the line shows its to-date
		// quantity (last plus current) in the To date column.
		[Test]
		public void SubcontractProgressUnitPickKeepsTheTotalQty()
		{
			Exception failure;
			var form = (BaseForm)Open(84, typeof(SubcontractProgressForm), out failure);
			Assert.IsNull(failure, failure?.ToString());
			var grid = Harness.Field<RSFlexGrid>(form, "costTypeGrid");
			grid.Rows = 2;
			grid.Cell(1, "unitqty").Text = "12";
			grid.ComboBox("unitname").Items.Add(new ObjStructUnits { unitid = 8000, unitcode = "m3" });
			grid.Cell(1, "unitname").SetFocus();
			grid.ComboBox("unitname").SelectedIndex = grid.ComboBox("unitname").Items.Count - 1;
			Harness.Call(form, "OnCostTypeComboClick", grid, new FlexCell.Grid.ComboClickEventArgs());
			Assert.AreEqual("m3 12", grid.Cell(1, "unitname").Text + " " + grid.Cell(1, "unitqty").Text);
			Assert.AreEqual("7", TypedToDate(grid));
			form.Close();
		}

		// Cost line 1 of a Total Qty already set: last quantity 3, current 4 typed; its To date text.
		static string TypedToDate(RSFlexGrid grid)
		{
			grid.Cell(1, "ctid").Text = "8500";
			grid.Cell(1, "lastcompleteunits").Text = "3";
			grid.Cell(1, "currcompletecost").SetFocus();
			grid.Cell(1, "currcompletecost").Text = "4";
			return grid.Cell(1, grid.IndexOf("To date ")).Text;
		}

		// Project contracts (35): the load stops at the list's hidden SQL, before the item grid is
		// set up, so the test sets it up as the load would (its columns are named by hidden strings:
		// the unit 1331053868, the quantity 1331072446). A unit picked for an item line keeps the
		// line's quantity (the unit list carries no quantity).
		[Test]
		public void ProjectContractUnitPickKeepsTheQuantity()
		{
			Exception failure;
			var form = (BaseForm)Open(35, typeof(ProjectContractForm), out failure);
			StringAssert.Contains("1331164092", failure?.Message);
			var grid = Harness.Field<RSFlexGrid>(form, "grdItems");
			Harness.Call(form, "InitGridColumns");
			grid.Rows = 2;
			grid.Cell(1, "1331072446").Text = "12";
			grid.ComboBox("1331053868").Items.Add(new ObjStructUnits { unitid = 8500, unitcode = "m" });
			grid.ComboBox("1331053868").Items.Add(new ObjStructUnits { unitid = 8501, unitcode = "m2" });
			grid.Cell(1, "1331053868").SetFocus();
			grid.ComboBox("1331053868").SelectedIndex = 1;
			var pick = new FlexCell.Grid.ComboClickEventArgs();
			typeof(FlexCell.Grid.ComboClickEventArgs).GetProperty("Index").SetValue(pick, 1);
			Harness.Call(form, "grdItems_ComboClick", grid, pick);
			Assert.AreEqual("m2 12", grid.Cell(1, "1331053868").Text + " " + grid.Cell(1, "1331072446").Text);
			form.Close();
		}

		// Progress billing (75): a bill of a project's contract is entered on the screen, its project,
		// contract (with its customer) and lines (an item's amount, retention and VAT rates) picked from
		// their lookups. Each line's percentage complete gives its amount, retention and VAT, and the
		// footer totals (amount, retention, VAT, balance) follow the lines. Saved, the bill keeps its
		// project, contract, customer, totals and lines, and posts its ledger lines (sales and VAT
		// credited, the customer's account debited; the form's AfterSave), and opened again from the
		// list it shows them.
		[Test]
		public void ProgressBillTotalsFollowItsLinesItSavesAndOpens()
		{
			Harness.Sql("delete from progbilldetail where progbillid in (select progbillid from progbillheader where billno = 'PB-9002')",
				"delete from progbillheader where billno = 'PB-9002'", "delete from projects where projectid = 9002",
				"delete from projcontract where projcontractid = 9002", "delete from projcontractitem where projcontractid = 9002",
				"insert into projects (projectid, projcode, projname, compid) values (9002, 'P-9002', 'Tower', 1)",
				"insert into projcontract (projcontractid, contractno, contractdate, projectid, custid, compid) values (9002, 'C-9002', '2024-01-01', 9002, 9002, 1)",
				"insert into projcontractitem (contractitemid, itemcode, itemdesc, totalcost, retainage, retainamt, taxrate, billingtype, projcontractid) values "
				+ "(7310, 'C1', 'Works 1', 10000, 5, 0, 7, 'Amount', 9002), (7311, 'C2', 'Works 2', 5000, 10, 0, 0, 'Amount', 9002)",
				"delete from customer where custid = 9002", "insert into customer (custid, custname, accid, compid) values (9002, 'Acme', 9103, 1)",
				"delete from account where accid > 9100", "insert into account (accid, accname, compid) values (9101, 'Sales', 1), (9102, 'VAT', 1), (9103, 'Acme', 1)");
			var settings = QueryCache.CurrentAccountSettings;
			settings.salesac = 9101;
			settings.taxpay1ac = 9102;
			Exception failure;
			var form = (ProgressBillingForm)Open(75, typeof(ProgressBillingForm), out failure);
			Assert.IsNull(failure, failure?.ToString());
			form.Controls.Find("fldbillno", true)[0].Text = "PB-9002";
			Harness.Picks.Enqueue("P-9002");
			Harness.Call(form, "cbPayterm_CustomDropDown", (object)null);
			Harness.Picks.Enqueue("C-9002");
			Harness.Call(form, "CustomerDropDown", (object)null);
			var gd = Harness.Field<RSFlexGrid>(form, "gd");
			gd.Rows = 3;
			string[] percent = { "40", "100" };
			for (int r = 1; r <= 2; r++)
			{
				Harness.Picks.Enqueue("C" + r);
				gd.Cell(r, "itemcode").SetFocus();
				Harness.Call(gd, "RaiseButtonClick", r, gd.IndexOf("itemcode"));
				gd.Cell(r, "percomplete").Text = percent[r - 1];
			}
			string[] totals = { "totalamt:9000", "retainamt:700", "totaltax:280", "billamt:9280" };
			foreach (string t in totals)
				Assert.AreEqual(t.Split(':')[1], form.Controls.Find("fld" + t.Split(':')[0], true)[0].Text, t);
			try { Assert.IsTrue(form.Save(), string.Join(" / ", Harness.Messages)); }
			finally { settings.salesac = settings.taxpay1ac = 0; }
			DataRow bill = SQLQuery.GetRow("select * from progbillheader where billno = 'PB-9002'", null);
			foreach (string t in totals)
				Assert.AreEqual(double.Parse(t.Split(':')[1]), (double)bill[t.Split(':')[0]], t);
			Assert.AreEqual("9002 9002 9002", bill["projectid"] + " " + bill["projcontractid"] + " " + bill["custid"]);
			Assert.AreEqual("9101 0 9000|9102 0 280|9103 9280 0|", string.Concat(SQLQuery.GetTable("select accid, dbamt, cramt from proginvaccount where invid = "
				+ bill["progbillid"] + " order by accid", null).Select().Select(a => a[0] + " " + a[1] + " " + a[2] + "|")));
			var list = Harness.Field<VALRARIXListView>(form, "iList");
			list.List.SelectedIndices.Add(list.GetTable().Rows.IndexOf(list.GetTable().Select("billno = 'PB-9002'")[0]));
			Assert.IsTrue(form.Edit());
			Assert.AreEqual("P-9002", form.Controls.Find("fldprojcode", true)[0].Text);
			Assert.AreEqual("Works 1", gd.Cell(1, "itemdesc").Text);
			Assert.AreEqual("4000", gd.Cell(1, "curamt").Text);
			Assert.AreEqual("5000", gd.Cell(2, "curamt").Text);
			Assert.AreEqual("9280", form.Controls.Find("fldbillamt", true)[0].Text);
			form.Close();
		}

		// A progress bill's balance is its amount less its receipts, posted (a payment row with post = 1)
		// and pending alike: 1000 - 600 - 150; its received amount counts the posted one only.
		[Test]
		public void ProgressBillBalanceIsLessItsPostedAndPendingReceipts()
		{
			Harness.Sql("insert into progbillheader (progbillid, billno, billamt, compid) values (7400, 'PB-7400', 1000, 1)",
				"insert into payrecheader (precid, precno, invtype, compid) values (7401, 'RC-7401', 'PG', 1), (7402, 'RC-7402', 'PG', 1)",
				"insert into payrecdetail (preid, invid, recamt, precid) values (7401, 7400, 600, 7401), (7402, 7400, 150, 7402)",
				"insert into payment (pmtid, compid, paymentid, post) values (7401, 1, 7401, 1)");
			Assert.AreEqual(250, Payments.GetProgInvBal(7400));
			Assert.AreEqual(600, Payments.GetProgRecAmt(7400));
		}

		// A cost type keyed on ctid, a system column name in PostgreSQL: the entity's own save, open
		// and delete, and the literal SQL, reach the column the schema names ct_id.
		[Test]
		public void CostTypeKeyedOnCtidSavesOpensAndDeletes()
		{
			var ct = new CostType();
			Assert.IsTrue(ct.New());
			int id = ct.ID;
			ct.ctcode = "CT" + id;
			ct.ctdesc = "Labour";
			ct.compid = 1;
			Assert.IsTrue(ct.Save());
			var back = new CostType();
			Assert.IsTrue(back.Open(id));
			Assert.AreEqual("Labour", back.ctdesc);
			Assert.AreEqual(id, SQLQuery.GetRow("select ctid from costtype where ctcode = 'CT" + id + "'")["ctid"]);
			Assert.IsTrue(back.Delete(id));
			Assert.IsFalse(new CostType().Exists("ctid=" + id));
		}

		// A retention invoice (90): its project is picked (bringing its contract and customer), then
		// its contract, then the contract's item (filling the line); the line's recovery percentage
		// gives its amount (10% of the 5000 the item retains). It is saved with its project, contract,
		// customer, total and line, and opens again with them (the line's release cells are cleared on
		// the way in by the check against its column named by a hidden string, so the line is removed
		// and its item picked again). Saved again, it keeps one line and one account line (the
		// customer's); deleted from its list with auditing on, the header goes and the delete log
		// holds its line and account line.
		[Test]
		public void RetentionInvoiceSaved()
		{
			Harness.Sql("insert into projects (projectid, projcode, compid) values (7700, 'P-7700', 1)",
				"insert into customer (custid, custname, accid, compid) values (7700, 'Acme 7700', 7700, 1)", "insert into account (accid, accname, acccode, compid) values (7700, 'Acme 7700', 'AR-7700', 1)",
				"insert into projcontract (projcontractid, contractno, contractdate, projectid, custid, compid, yearid) values (7700, 'C-7700', '2024-01-01', 7700, 7700, 1, 1)",
				"insert into projcontractitem (contractitemid, itemcode, itemdesc, unit, unitqty, unitcost, retainamt, billingtype, projcontractid) values (7700, 'A1', 'Slab', 'm3', 10, 600, 5000, 'Retention Invoice', 7700)");
			Exception failure;
			Form form = Open(90, typeof(RetainInvoiceForm), out failure);
			Assert.IsNull(failure, failure?.ToString());
			Func<string> header = () => string.Join(" ", new[] { "projectCombo", "contractCombo", "referenceBox" }.Select(c => Harness.Field<Control>(form, c).Text));
			Harness.Field<Control>(form, "numberBox").Text = "RI-7700";
			Harness.Picks.Enqueue("P-7700");
			Harness.Call(form, "BtnProj_Click", (object)null);
			Assert.AreEqual("P-7700 C-7700 Acme 7700", header());
			Harness.Picks.Enqueue("C-7700");
			Harness.Call(form, "TxtCCCode_CustomDropDown", (object)null);
			var grid = Harness.Field<RSFlexGrid>(form, "detailGrid");
			Harness.Picks.Enqueue("A1");
			Harness.Call(grid, "RaiseButtonClick", 1, grid.IndexOf("itemcode"));
			grid.Cell(1, "releaseper").Text = "10";
			Harness.Messages.Clear();
			Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
			try
			{
				DataRow h = SQLQuery.GetRow("select * from retaininvheader where retinvno = 'RI-7700'", null);
				Assert.IsNotNull(h, string.Join(" / ", Harness.Messages));
				Assert.AreEqual("7700 7700 7700 Acme 7700 500", string.Join(" ", new[] { "projectid", "projcontractid", "custid", "custname", "totreleaseamt" }.Select(c => h[c])));
				DataRow d = SQLQuery.GetRow("select * from retaininvdetail where retinvid = " + h["retinvid"], null);
				Assert.AreEqual("7700 7700 A1 Slab m3 10 600 5000 10 500", string.Join(" ", new[] { "contractitemid", "projcontractid", "itemcode", "itemdesc", "unitcode", "unitqty", "unitcost", "retainamt", "releaseper", "releaseamt" }.Select(c => d[c])));
				var list = Harness.Field<VALRARIXListView>(form, "LV");
				list.List.SelectedIndices.Add(list.GetTable().Rows.IndexOf(list.GetTable().Select("retinvno = 'RI-7700'")[0]));
				Assert.IsTrue(((RetainInvoiceForm)form).Edit());
				Assert.AreEqual("P-7700 C-7700 Acme 7700 A1 Slab 5000", header() + " " + string.Join(" ", new[] { "itemcode", "itemdesc", "retainamt" }.Select(c => grid.Cell(1, c).Text)));
				grid.Cell(1, 1).SetFocus();
				Harness.Call(form, "Grid_KeyDown", null, EventArgs.Empty);
				Harness.Picks.Enqueue("A1");
				Harness.Call(grid, "RaiseButtonClick", 1, grid.IndexOf("itemcode"));
				grid.Cell(1, "releaseper").Text = "10";
				Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
				Func<string> rows = () => string.Join(" ", new[] { "count(*) from retaininvheader where retinvid", "count(*) from retaininvdetail where retinvid", "count(*) from retinvaccount where invid", "count(distinct tablename) from auditlogdelete where hrecordid" }.Select(t => SQLQuery.GetRow("select " + t + " = " + h["retinvid"], null)[0]));
				Assert.AreEqual("1 1 1 0", rows(), string.Join(" / ", Harness.Messages));
				Assert.That(Harness.Messages, Has.None.Contains("payments"));
				list.List.SelectedIndices.Clear();
				list.List.SelectedIndices.Add(list.GetTable().Rows.IndexOf(list.GetTable().Select("retinvno = 'RI-7700'")[0]));
				UserProfile.isauditable = 1;
				Harness.Call(form, "btnDelete_Click", null, EventArgs.Empty);
				Assert.AreEqual("0 1 1 2", rows(), string.Join(" / ", Harness.Messages));
			}
			finally
			{
				UserProfile.isauditable = 0;
				form.Close();
				Harness.Sql("delete from retaininvdetail where projcontractid = 7700", "delete from retaininvheader where retinvno = 'RI-7700'", "delete from retinvaccount where accid = 7700");
			}
		}

		// T&M invoice: tax and net cover labour + equipment + material at the active item's tax rate
		// (1000 + 200 + 300 at 6% gives tax 90, net 1590); a save with no cost line is refused.
		[Test]
		public void TmInvoiceTotalsTaxAtTheItemRateAndRefusesASaveWithoutCostLines()
		{
			Exception failure;
			var form = (TmInvoiceForm)Open(79, typeof(TmInvoiceForm), out failure);
			var items = Harness.Field<RSFlexGrid>(form, "itemGrid");
			items.Cell(1, "taxrate").Text = "6";
			items.Cell(1, 1).SetFocus();
			Harness.Field<VALRARIXTextBox>(form, "laborTotalTextBox").Text = "1000";
			Harness.Field<VALRARIXTextBox>(form, "equipTotalTextBox").Text = "200";
			Harness.Field<VALRARIXTextBox>(form, "matTotalTextBox").Text = "300";
			Assert.AreEqual(90, Harness.Field<VALRARIXTextBox>(form, "taxTotalTextBox").DoubleValue, 1e-9);
			Assert.AreEqual(1590, Harness.Field<VALRARIXTextBox>(form, "netTotalTextBox").DoubleValue, 1e-9);
			items.Cell(1, "itemcode").Text = "CI1";
			items.Cell(1, "itemdesc").Text = "Site works";
			Assert.IsTrue(items.Validata(true));
			Assert.IsFalse(form.AfterValidata());
			form.Close();
		}

		// T&M invoice (79) made from its screen: an item is picked only once a project is (a warning).
		// The project picked fills its contract, the contract's term and customer; the contract picked
		// fills the same; its item picked fills its row (code, description, id, amount: its total plus
		// retainage less the retained amount, the retained amount, tax at its rate), with no error, and the
		// item's material and labour lines from the contract, whose quantity and hours typed give their
		// amounts. Saved, the invoice keeps project, contract, customer, the term (its due date 30 days
		// on), totals (retention: the item's) and both lines. Opened again from its list, its header and totals come back and
		// the material line with its key, the labour line with its key and category; saved again with a posted receipt of 50 recorded against it, it
		// shows no error, its balance is net less received (424 - 50) and it keeps its material and labour lines.
		// On a new invoice for the same item, its labour line given another category is replaced, and deleted
		// leaves the labour table and total. A category, equipment or material picked takes its contract line's rate,
		// else its own rate.
		[Test]
		public void TmInvoiceMadeByPickingProjectContractAndItemIsSaved()
		{
			Harness.Sql("insert into projects (projectid, projcode, projname, compid) values (7600, 'P-7600', 'Depot', 1)",
				"insert into customer (custid, custname, billaddr, billcity, compid) values (7600, 'Acme', '1 Quay', 'Oslo', 1)",
				"insert into payterm (paytermid, paytermcode, paytermdesc, dueperiod, dueperiodtype, compid) values (7601, 'N30', 'Net 30', 30, 'DAY', 1)",
				"insert into projcontract (projcontractid, contractno, contractdesc, contractdate, projectid, custid, paytermid, paytermcode, compid, yearid) values (7600, 'C-7600', 'Depot works', '2024-01-01', 7600, 7600, 7601, 'N30', 1, 1)",
				"insert into taxmaster (id, taxcode, taxname, taxrate, compid) values (7600, 'V6', 'VAT 6', 6, 1)",
				"insert into projcontractitem (contractitemid, itemcode, itemdesc, totalcost, retainage, retainamt, taxid, projcontractid) values (7600, 'TI1', 'Site works', 1000, 5, 100, 7600, 7600)",
				"insert into prcjobprojmcon (compid, contractid, contractitemid, itemcode, itemname, itemid, matrateid, regrate, unitcode) values (1, 7600, 7600, 'M1', 'Cement', 7600, 7600, 20, 'Bag')",
				"insert into materialrates (rateid, itemcode, itemname, rate, unitcode, itemid, contractitemid) values (7600, 'M1', 'Cement', 20, 'Bag', 7600, 7600)",
				"insert into prcjobprojlcon (compid, contractid, contractitemid, category, labid, laborrateid, regrate) values (1, 7600, 7600, 'Mason', 7600, 7600, 40)",
				"insert into laborrates (id, category, regrate, laborid, contractitemid) values (7600, 'Mason', 40, 7600, 7600)",
				"insert into laborcategory (id, laborcatname) values (8600, 'Helper')");
			Exception failure;
			var form = (TmInvoiceForm)Open(79, typeof(TmInvoiceForm), out failure);
			var items = Harness.Field<RSFlexGrid>(form, "itemGrid");
			Harness.Field<Control>(form, "invoiceNoTextBox").Text = "TM-7600";
			Harness.Messages.Clear();
			Harness.Call(items, "RaiseButtonClick", 1, items.IndexOf("itemcode"));
			CollectionAssert.AreEqual(new[] { "Warning: OK " }, Harness.Messages);
			foreach (string pick in new[] { "Project_CustomDropDown:P-7600", "Contract_CustomDropDown:C-7600" })
			{
				Harness.Picks.Enqueue(pick.Split(':')[1]);
				Harness.Call(form, pick.Split(':')[0], (object)null);
				Assert.AreEqual("Depot C-7600 Depot works Acme 1 Quay Oslo", string.Join(" ", new[] { "projectDescTextBox", "contractComboBox",
					"contractDescTextBox", "customerNameTextBox", "addressTextBox", "cityTextBox" }.Select(c => Harness.Field<Control>(form, c).Text)));
			}
			Harness.Messages.Clear();
			Harness.Picks.Enqueue("TI1");
			Harness.Call(items, "RaiseButtonClick", 1, items.IndexOf("itemcode"));
			Assert.AreEqual("TI1 Site works 7600 905 100 V6 6 54.3", string.Join(" ", new[] { "itemcode", "itemdesc", "contractitemid", "totalcost",
				"retainamt", "taxcode", "taxrate", "taxamt" }.Select(c => items.Cell(1, c).Text)));
			CollectionAssert.IsEmpty(Harness.Messages);
			// The contract's lines; the material's quantity is its contract rate (matrate), the labour's hours the contract view's
			// totalhours (none here, 0).
			var mat = Harness.Field<RSFlexGrid>(form, "matGrid");
			Assert.AreEqual("M1 Cement 20 20 Bag", string.Join(" ", new[] { "itemcode", "itemname", "rate", "quantity", "unitcode" }.Select(c => mat.Cell(1, c).Text)));
			var lab = Harness.Field<RSFlexGrid>(form, "laborGrid");
			Assert.AreEqual("Mason 40 0 0 7600 7600", string.Join(" ", new[] { "category", "regrate", "tothours", "totalcost", "labid", "laborrateid" }.Select(c => lab.Cell(1, c).Text)));
			mat.Cell(1, "quantity").Text = "10";
			lab.Cell(1, "tothours").Text = "5";
			Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
			DataRow inv = SQLQuery.GetRow("select * from tminvoice where tminvno = 'TM-7600'", null);
			Assert.IsNotNull(inv, string.Join(" / ", Harness.Messages));
			Assert.AreEqual("7600 7600 7600 Acme 1 Quay 200 200 24 424 100 7601", string.Join(" ", new[] { "projectid", "projcontractid", "custid", "custname",
				"billaddr", "totlabcost", "totmatcost", "taxamt", "billamt", "retainamt", "paytermid" }.Select(c => inv[c])));
			Assert.AreEqual(30, ((DateTime)inv["duedate"] - (DateTime)inv["tminvdate"]).Days);
			DataRow line = SQLQuery.GetRow("select * from tmmatcost where tminvid = " + inv["tminvid"], null);
			Assert.AreEqual("M1 20 10 200 7600 7600", string.Join(" ", new[] { "itemcode", "rate", "quantity", "totalcost", "contractitemid", "itemid" }.Select(c => line[c])));
			DataRow labline = SQLQuery.GetRow("select * from tmlabcost where tminvid = " + inv["tminvid"], null);
			Assert.AreEqual("Mason 40 5 200 7600 7600 7600", string.Join(" ", new[] { "category", "regrate", "tothours", "totalcost", "laborid", "laborrateid", "contractitemid" }.Select(c => labline[c])));
			// The item's line stops at its key column, a hidden string (TMConItem's KeyID, StringTable.elf(1330946249)).
			Assert.That(Harness.Messages, Has.Some.Contains("syntax error at or near \"1330946249\""));
			var list = Harness.Field<VALRARIXListView>(form, "invoiceListView");
			list.List.SelectedIndices.Add(list.GetTable().Rows.IndexOf(list.GetTable().Select("invno = 'TM-7600'")[0]));
			Assert.IsTrue(form.Edit());
			Assert.AreEqual("TM-7600 P-7600 C-7600 Acme 200 24 424 100", string.Join(" ", new[] { "invoiceNoTextBox", "projectComboBox", "contractComboBox",
				"customerNameTextBox", "matTotalTextBox", "taxTotalTextBox", "netTotalTextBox", "retainTotalTextBox" }.Select(c => Harness.Field<Control>(form, c).Text)));
			// The item's row does not come back (its grid orders by TMConItem's hidden KeyID), so the line is held, not shown.
			DataRow back = Harness.Field<DataTable>(form, "matTable").Rows[0];
			Assert.AreEqual("M1 10 200 " + line["tmmatcostid"], string.Join(" ", new[] { "itemcode", "quantity", "totalcost", "invmat_keyno" }.Select(c => back[c])));
			DataRow labBack = Harness.Field<DataTable>(form, "laborTable").Rows[0];
			Assert.AreEqual("Mason 5 200 7600 " + labline["tmlabcostid"], string.Join(" ", new[] { "category", "tothours", "totalcost", "labid", "invlab_keyno" }.Select(c => labBack[c])));
			// A receipt of 50 against the invoice, posted (its payment row's post = 1).
			Harness.Sql("insert into payrecheader (precid, precno, precdate, custid, invtype, refno, compid, yearid) values (7400, 'RC-7400', '2024-02-01', 7600, 'TM', 'CHQ-7400', 1, 1)",
				"insert into payrecdetail (preid, invno, invid, invamt, recamt, precid) values (7400, 'TM-7600', " + inv["tminvid"] + ", 424, 50, 7400)",
				"insert into payment (pmtid, transdate, compid, yearid, paymentid, post) values (7400, '2024-02-01', 1, 1, 7400, 1)");
			Harness.Messages.Clear();
			Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
			// No error: the item's row (its key TMConItem's hidden KeyID) is not back, so not saved again.
			CollectionAssert.IsEmpty(Harness.Messages);
			Assert.AreEqual(374.0, SQLQuery.GetRow("select dueamt from tminvoice where tminvid = " + inv["tminvid"], null)["dueamt"]);
			Assert.AreEqual("M1 10 200|Mason 5 200|", string.Concat(SQLQuery.GetTable("select itemcode, quantity, totalcost from tmmatcost where tminvid = " + inv["tminvid"]
				+ " union all select category, tothours, totalcost from tmlabcost where tminvid = " + inv["tminvid"], null).Select().Select(m => m[0] + " " + m[1] + " " + m[2] + "|")));
			// A new invoice for the same item, its labour line's hours typed.
			Harness.Call(form, "btnNew_Click", null, EventArgs.Empty);
			foreach (string pick in new[] { "Project_CustomDropDown:P-7600", "Contract_CustomDropDown:C-7600" })
			{
				Harness.Picks.Enqueue(pick.Split(':')[1]);
				Harness.Call(form, pick.Split(':')[0], (object)null);
			}
			Harness.Picks.Enqueue("TI1");
			Harness.Call(items, "RaiseButtonClick", 1, items.IndexOf("itemcode"));
			lab.Cell(1, "tothours").Text = "5";
			lab.Cell(1, 1).SetFocus();
			Assert.AreEqual(1, Harness.Field<DataTable>(form, "laborTable").Rows.Count);
			// Another category chosen for the line replaces it in the labour table, and the old line's delete from the
			// database names no missing column; with no contract line for it, its rate is its resource's (35).
			Harness.Sql("insert into laborrates (id, category, regrate, laborid) values (9800, 'Helper', 35, 8600)");
			Harness.Messages.Clear();
			lab.Cell(1, "category").SetFocus();
			lab.ComboBox("category").SelectedIndex = lab.ComboBox("category").Items.Count - 1;
			Harness.Call(form, "LaborGrid_ComboClick", lab, new FlexCell.Grid.ComboClickEventArgs());
			Assert.AreEqual("Helper 8600", string.Join(" ", Harness.Field<DataTable>(form, "laborTable").Select().Select(r => r["category"] + " " + r["labid"])));
			Assert.AreEqual("35", lab.Cell(1, "regrate").Text);
			CollectionAssert.IsEmpty(Harness.Messages);
			// The line deleted.
			Harness.Call(form, "DeleteLabor_Click", null, EventArgs.Empty);
			Assert.AreEqual("0 0", Harness.Field<DataTable>(form, "laborTable").Rows.Count + " " + Harness.Field<Control>(form, "laborTotalTextBox").Text);
			// Chosen again, now with a contract line for the item, it takes the contract's rate (55); equipment and material
			// picked take their contract line's rate (70, 15), or without one their item's rate (33, 12).
			Harness.Sql("insert into prcjobprojlcon (compid, contractid, contractitemid, category, labid, regrate) values (1, 7600, 7600, 'Helper', 8600, 55)",
				"insert into units (id, unitcode, compid) values (9800, 'U98', 1)", "insert into itemcategory (icid, iccode, compid) values (9800, 'C98', 1)",
				"insert into item (itemid, itemcode, itemname, unitcode, icid, compid) values (9800, 'E9800', 'Mixer', 'U98', 9800, 1), (9801, 'E9801', 'Drill', 'U98', 9800, 1), "
				+ "(9802, 'M9802', 'Sand', 'U98', 9800, 1), (9803, 'M9803', 'Gravel', 'U98', 9800, 1)",
				"insert into prcjobprojecon (compid, contractid, contractitemid, itemid, regrate) values (1, 7600, 7600, 9800, 70)",
				"insert into prcjobprojmcon (compid, contractid, contractitemid, itemid, regrate) values (1, 7600, 7600, 9802, 15)",
				"insert into equiprates (rateid, rate, itemid, unitcode) values (9801, 33, 9801, 'Week')", "insert into materialrates (rateid, rate, itemid) values (9803, 12, 9803)");
			lab.Cell(1, "category").SetFocus();
			lab.ComboBox("category").SelectedIndex = lab.ComboBox("category").Items.Count - 1;
			Harness.Call(form, "LaborGrid_ComboClick", lab, new FlexCell.Grid.ComboClickEventArgs());
			var equip = Harness.Field<RSFlexGrid>(form, "equipGrid");
			string rates = lab.Cell(1, "regrate").Text;
			foreach (string pick in new[] { "E9800", "E9801", "M9802", "M9803" })
			{
				var grid = pick[0] == 'E' ? equip : mat;
				Harness.Picks.Enqueue(pick);
				Harness.Call(grid, "RaiseButtonClick", 1, grid.IndexOf("itemcode"));
				rates += " " + grid.Cell(1, "rate").Text;
			}
			Assert.AreEqual("55 70 33 15 12", rates);
			Assert.AreEqual("Week", equip.Cell(1, "unitcode").Text);
			CollectionAssert.IsEmpty(Harness.Messages);
			// Another item of the contract picked for the row: its labour line's hours (8) and its material's rate (2.5) come
			// in, and a category chosen on a new labour row takes the same hours.
			Harness.Sql("insert into projcontractitem (contractitemid, itemcode, itemdesc, totalcost, retainage, retainamt, taxid, projcontractid) values (10100, 'TI2', 'Fit out', 100, 0, 0, 7600, 7600)",
				"insert into laborrates (id, category, regrate, laborid, contractitemid) values (10100, 'Joiner', 30, 10100, 10100)",
				"insert into prcjobprojlcon (compid, contractid, contractitemid, category, labid, regrate, tothours) values (1, 7600, 10100, 'Joiner', 10100, 30, 8)",
				"insert into prcjobprojmcon (compid, contractid, contractitemid, itemcode, itemname, itemid, regrate, unitcode) values (1, 7600, 10100, 'M10100', 'Lime', 10100, 2.5, 'Bag')");
			Harness.Picks.Enqueue("TI2");
			Harness.Call(items, "RaiseButtonClick", 1, items.IndexOf("itemcode"));
			lab.Cell(2, "category").SetFocus();
			lab.ComboBox("category").SelectedIndex = lab.ComboBox("category").Items.Count - 1;
			Harness.Call(form, "LaborGrid_ComboClick", lab, new FlexCell.Grid.ComboClickEventArgs());
			Assert.AreEqual("Joiner 8 240 Helper 8 M10100 2.5", string.Join(" ", lab.Cell(1, "category").Text, lab.Cell(1, "tothours").Text, lab.Cell(1, "totalcost").Text,
				lab.Cell(2, "category").Text, lab.Cell(2, "tothours").Text, mat.Cell(1, "itemcode").Text, mat.Cell(1, "rate").Text));
			CollectionAssert.IsEmpty(Harness.Messages);
			form.Close();
			Harness.Sql("delete from prcjobprojlcon where labid in (8600, 10100)", "delete from prcjobprojecon where itemid = 9800", "delete from prcjobprojmcon where itemid in (9802, 10100)");
		}
	}
}
