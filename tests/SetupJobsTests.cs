using System;
using System.Reflection;
using System.Windows.Forms;
using FlexCell;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The setup, import/export and system-utility jobs, opened from MainForm's own dispatch on
	// the test database that the Harness fixture logged into.
	public class SetupJobsTests
	{
		static MainForm main;
		static Exception stop;
		static readonly System.Threading.ThreadExceptionEventHandler keep = (o, e) => stop = e.Exception;

		[OneTimeSetUp] public void Start() { Application.ThreadException += keep; main = Harness.OpenMainForm(); }
		[OneTimeTearDown] public void End() { Application.ThreadException -= keep; main.Close(); Harness.LogIn(); }

		// Each job's window comes from the dispatch. A job whose list or lookup SQL sits in hidden
		// strings (or whose literal list SQL names nothing the code saves) stops while it loads, on
		// the database error the code leaves unhandled (active sessions, 41, on the column types it
		// names in hidden strings); where the failing SQL runs through SQLQuery.Execute, its error
		// dialog shows and the load goes on (24, 99, 88; 25 then stops on its empty user list).
		// User roles (17) list their rows, then BaseForm.New finds no "lvBrowse": the list's
		// name is a hidden string.
		[TestCase(2, typeof(RecordForm2), "OleDbException")] [TestCase(6, typeof(EmployeeForm), "OleDbException")] [TestCase(19, typeof(TextNotesForm), "OleDbException")]
		[TestCase(22, typeof(DeleteTablesForm), "OleDbException")] [TestCase(23, typeof(ComplaintCodeForm), "OleDbException")] [TestCase(70, typeof(RecordForm), null)]
		[TestCase(17, typeof(UserRolesForm), "IndexOutOfRangeException")] [TestCase(25, typeof(UserManagementForm), "ArgumentOutOfRangeException")]
		[TestCase(24, typeof(ReportDesignerForm), null)] [TestCase(99, typeof(ReportDesignerForm2), null)] [TestCase(42, typeof(SupplierImportForm), null)]
		[TestCase(44, typeof(CustomerImportForm), null)] [TestCase(45, typeof(frmImportParameters), null)]
		[TestCase(87, typeof(DataCopyForm), null)] [TestCase(105, typeof(DatabaseSetupForm), null)] [TestCase(88, typeof(AuditLogDeleteForm), null)] [TestCase(41, typeof(UserLogForm), "ArgumentNullException")]
		[TestCase(21, typeof(SettingsForm), null, Ignore = "InitializeComponent reads its ImageList stream under a hidden resource name")]
		public void OpensFromTheDispatch(int id, Type job, string stopsOn)
		{
			stop = null;
			Form form = Harness.Open(main, "OpenForm", id);
			Assert.IsInstanceOf(job, form);
			Assert.AreEqual(stopsOn, stop == null ? null : stop.GetType().Name);
			form.Close();
		}

		// Database setup (105): its Test button says it could not connect only when the settings
		// typed fail to connect (the test database's own connect).
		[Test]
		public void DatabaseSetupTestWarnsOnlyWhenTheConnectionFails()
		{
			var form = (DatabaseSetupForm)Harness.Open(main, "OpenForm", 105);
			form.serverBox.Text = ConnectionInfo.ServerName;
			form.userNameBox.Text = ConnectionInfo.Username;
			form.passwordBox.Text = ConnectionInfo.Password == string.Empty ? "x" : ConnectionInfo.Password;
			foreach (string db in new[] { ConnectionInfo.DatabaseName, "nodb7850" })
			{
				form.databaseBox.Text = db;
				Harness.Messages.Clear();
				Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
				Assert.AreEqual(db == ConnectionInfo.DatabaseName ? 0 : 1, Harness.Messages.Count, db + ": " + string.Join("|", Harness.Messages));
			}
			// Its Save writes the settings file where none is yet, and the setup opened again
			// shows the settings saved.
			string dir = System.IO.Path.GetPathRoot(Application.StartupPath) + "Program Files", file = dir + "/IDel-Pi/garlaTecDbCon.idpcon";
			bool made = !System.IO.Directory.Exists(dir);
			System.IO.File.Delete(file);
			try
			{
				form.databaseBox.Text = ConnectionInfo.DatabaseName;
				string saved = form.serverBox.Text + "|" + form.userNameBox.Text + "|" + form.databaseBox.Text + "|" + form.passwordBox.Text;
				Harness.Call(form, "btnCancel_Click", null, EventArgs.Empty);
				Assert.IsTrue(System.IO.File.Exists(file), string.Join("|", Harness.Messages));
				form.Close();
				form = (DatabaseSetupForm)Harness.Open(main, "OpenForm", 105);
				Assert.AreEqual(saved, form.serverBox.Text + "|" + form.userNameBox.Text + "|" + form.databaseBox.Text + "|" + form.passwordBox.Text);
			}
			finally { form.Close(); System.IO.File.Delete(file); if (made && System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true); }
		}

		static int Count(string sql) { return SQLQuery.GetTable(sql, null).Rows.Count; }

		// The setup lists (cities, countries, company groups, departments, designations): two
		// records typed on the detail page are saved and listed, and one opens again from the list.
		[TestCase(1, "fldcityname", "fldstatename")] [TestCase(3, "fldcountrycode", "fldcountryname")] [TestCase(5, "fldcgcode", "fldcgname")]
		[TestCase(10, "flddeptcode", "flddeptname")] [TestCase(40, "flddesigname")]
		public void SavesListsAndOpensAgain(int id, params string[] fields)
		{
			stop = null;
			var form = (BaseForm)Harness.Open(main, "OpenForm", id);
			var list = (VALRARIXListView)form.Controls.Find("lvBrowse", true)[0];
			int listed = list.List.VirtualListSize;
			foreach (string rec in new[] { "B", "A" })
			{
				for (int i = 0; i < fields.Length; i++)
					form.Controls.Find(fields[i], true)[0].Text = rec + i;
				Assert.IsTrue(form.Save());
			}
			Assert.AreEqual(listed + 2, list.List.VirtualListSize);
			int a = 0;
			while (list.GetTable().Rows[a][0].ToString() != "A0")
				a++;
			list.List.SelectedIndices.Add(a);
			Assert.IsTrue(form.Edit());
			for (int i = 0; i < fields.Length; i++)
				Assert.AreEqual("A" + i, form.Controls.Find(fields[i], true)[0].Text);
			// A user other than the administrator, whose group gives no modify right, changes the
			// record through the Ctrl+E and Ctrl+S shortcuts: it is refused and stays as it was.
			UserProfile.IsAdmin = 0;
			UserProfile.userid = 8300;
			try
			{
				Harness.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.E));
				form.Controls.Find(fields[0], true)[0].Text = "C0";
				Harness.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));
			}
			finally { Harness.LogIn(); }
			list.UpdateList();
			Assert.AreEqual(listed + 2, list.List.VirtualListSize);
			foreach (System.Data.DataRow r in list.GetTable().Rows)
				Assert.AreNotEqual("C0", r[0].ToString());
			Assert.IsNull(stop);
			form.Close();
			// A user whose group may add records on the screen but not change them finds New
			// enabled and Edit not (the group found for the user is 0: that lookup's SQL is hidden).
			Harness.Sql("insert into usergroupright (groupid, screenid, addaccess, modify, deleteaccess, printaccess, attachaccess) values (0, " + form.screenid + ", 1, 0, 1, 1, 1)");
			UserProfile.IsAdmin = 0;
			UserProfile.userid = 9400;
			try
			{
				form = (BaseForm)Harness.Open(main, "OpenForm", id);
				Assert.IsTrue(Harness.Field<Control>(form, "btnNew").Enabled);
				Assert.IsFalse(Harness.Field<Control>(form, "btnEdit").Enabled);
				form.Close();
			}
			finally { Harness.LogIn(); Harness.Sql("delete from usergroupright"); }
		}

		// Delete from the departments' list (10), as the Delete button does: a department that
		// equipment names is refused with the screen's warning (BaseForm.CheckDepend looks in
		// Employee and Equipment), a free one is deleted.
		[Test]
		public void DepartmentDeleteRefusesAUsedOne()
		{
			Harness.Sql("insert into department values (7500, 'D7500', 'Used', 1), (7501, 'D7501', 'Free', 1)", "insert into equipment (equipid, deptid, compid) values (7500, 7500, 1)");
			var form = Harness.Open(main, "OpenForm", 10);
			var list = (VALRARIXListView)form.Controls.Find("lvBrowse", true)[0];
			foreach (int id in new[] { 7500, 7501 })
			{
				list.List.SelectedIndices.Clear();
				list.List.SelectedIndices.Add(list.GetTable().Rows.IndexOf(list.GetTable().Select("deptid = " + id)[0]));
				Harness.Messages.Clear();
				Harness.Call(form, "btnDelete_Click", null, EventArgs.Empty);
				Assert.AreEqual(id == 7500 ? "Warning: OK " : null, Harness.Messages.Count > 1 ? Harness.Messages[1] : null);
				Assert.AreEqual(id == 7500 ? 1 : 0, Count("select * from department where deptid = " + id));
			}
			form.Close();
		}

		// The Help menu and the toolbar open their windows through MainForm's own handlers.
		[TestCase("aboutMenuItem_Click", typeof(AboutForm2))] [TestCase("customerButton_Click", typeof(AboutForm2))] [TestCase("userGuideMenuItem_Click", typeof(ExportForm))]
		public void OpensFromTheMenu(string handler, Type job)
		{
			stop = null;
			Form opened = Harness.NewWindow(() => Harness.Call(main, handler, null, EventArgs.Empty));
			Assert.IsInstanceOf(job, opened);
			Assert.IsNull(stop);
			opened.Close();
		}

		// Item import (43): row 1 of the sheet maps the columns; each later row becomes an item
		// unless CheckSaveDup finds its name already saved; a sheet that lacks a required column
		// imports nothing.
		[Test]
		public void ItemImportSkipsDuplicatesAndRefusesAMissingColumn()
		{
			Form form = Harness.Open(main, "OpenForm", 43);
			var grid = Harness.Field<Grid>(form, "dataGrid");
			string[] head = { "A-Item Code", "B-Item Name", "Item Group Code", "Item Group Name", "Item Category Code", "Item Category Name", "Unit Code", "Unit Desc", "Qty", "Price" };
			string[] row = { "B1", "Bolt " + DateTime.Now.Ticks, "G1", "Fixings", "C1", "Hardware", "EA", "Each", "1", "2.5" };
			for (int missing = -1; missing <= 1; missing += 2)
			{
				grid.Cols = head.Length + 1;
				grid.Rows = 5;
				for (int j = 0; j < head.Length; j++)
				{
					grid.Cell(1, j + 1).Text = j == missing ? "Name" : head[j];
					grid.Cell(2, j + 1).Text = grid.Cell(3, j + 1).Text = row[j];
				}
				grid.Cell(3, 1).Text = "B2";
				Harness.Messages.Clear();
				Harness.Call(form, "btnUpload_Click", null, EventArgs.Empty);
				Assert.AreEqual(missing < 0, new Item().Open("itemname = '" + row[1] + "'"));
				row[1] += "x";
			}
			StringAssert.StartsWith("Warning", Harness.Messages[0]);
			Assert.IsFalse(new Item().Open("itemcode = 'B2'"));
			form.Close();
		}

		// Company/period switch: the dialog MainForm shows lists the companies and their periods;
		// Select applies the chosen period to UserProfile, and without a period only warns.
		[Test]
		public void CompanyPeriodSwitchAppliesTheChosenPeriod()
		{
			var form = new CompanyPeriodForm();
			form.Show();
			Application.DoEvents();
			foreach (ListViewItem item in form.CompanyList.Items)
				item.Selected = item.SubItems[1].Text == "1";
			Harness.Call(form, "lvwCompany_Click", null, EventArgs.Empty);
			UserProfile.yearid = 0;
			Harness.Messages.Clear();
			Harness.Call(form, "cmdSelectYear_Click", null, EventArgs.Empty);
			Assert.AreEqual(0, UserProfile.yearid);
			StringAssert.StartsWith("Warning", Harness.Messages[0]);
			form.PeriodList.Items[0].Selected = true;
			Harness.Call(form, "cmdSelectYear_Click", null, EventArgs.Empty);
			Assert.AreEqual(1, UserProfile.yearid);
			Assert.AreEqual("2024", UserProfile.periodname);
			Assert.AreEqual(1, Count("select userid from users where userid = 1 and yearid = 1"));
			form.Close();
			Harness.LogIn();
		}

		// E-mail settings (103): the account saved on the last page comes back when the record
		// opens again, its password stored encrypted and shown decrypted.
		[Test]
		public void EmailSettingsSaveAndOpenAgain()
		{
			var form = (RecordForm)Harness.Open(main, "OpenForm", 103);
			Control.ControlCollection page = form.MainTabs.TabPages[form.MainTabs.TabPages.Count - 1].Controls;
			page["emailhost"].Text = "smtp.example.org";
			page["emailpass"].Text = "s3cret";
			Harness.Call(form, "btnSave_Click", null, EventArgs.Empty);
			form.Close();
			var again = new EmailSetting();
			Assert.IsTrue(again.Open("compid = 1"));
			Assert.AreNotEqual("s3cret", again.emailpass);
			form = (RecordForm)Harness.Open(main, "OpenForm", 103);
			page = form.MainTabs.TabPages[form.MainTabs.TabPages.Count - 1].Controls;
			Assert.AreEqual("smtp.example.org", page["emailhost"].Text);
			Assert.AreEqual("s3cret", page["emailpass"].Text);
			form.Close();
		}

		// Answers the modal dialog of type T that run() opens (the harness closer stands aside meanwhile).
		static void Answer<T>(Action<T> act, Action run) where T : Form
		{
			var closer = Harness.Closer;
			EventHandler idle = null;
			idle = delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible) { Application.Idle -= idle; closer.Start(); act((T)f); return; }
			};
			closer.Stop();
			Application.Idle += idle;
			try { run(); } finally { Application.Idle -= idle; closer.Start(); }
		}

		// Login: the company list's SQL sits in hidden strings, so the load shows the database
		// error in the error dialog and leaves the list empty; OK without a user name only
		// warns, and with one the password check (hidden SQL as well) refuses the login.
		[Test]
		public void LoginStopsAtItsHiddenCompanyList()
		{
			Harness.Messages.Clear();
			var login = new LoginForm();
			login.Show();
			Application.DoEvents();
			Assert.AreEqual(0, login.CompanyComboBox.Items.Count);
			StringAssert.Contains("1331129438", string.Join("|", Harness.Messages));
			foreach (string name in new[] { "", "admin" })
			{
				login.UserNameTextBox.Text = name;
				Harness.Messages.Clear();
				Harness.Call(login, "okButton_Click", null, EventArgs.Empty);
				Assert.AreEqual(DialogResult.None, login.DialogResult);
				Assert.AreEqual(name == "" ? 1 : 2, Harness.Messages.Count);
			}
			login.Close();
			Harness.LogIn();
		}

		// Period selection at start-up: without a saved year the dialog lists the company's
		// years and OK takes the selected one; with a saved year of this company no dialog shows.
		[Test]
		public void StartupPeriodComesFromTheDialogOrTheSavedYear()
		{
			Harness.Sql("update usersettings set yearid = 0 where userid = 1");
			UserProfile.yearid = 0;
			Answer<PeriodSelectForm>(f => Harness.Call(f, "btnOk_Click", null, EventArgs.Empty), AppStartup.SelectFinancialYear);
			Assert.AreEqual(1, UserProfile.yearid);
			Assert.AreEqual("2024", UserProfile.periodname);
			Harness.Sql("update usersettings set yearid = 1 where userid = 1");
			UserProfile.yearid = 0;
			AppStartup.SelectFinancialYear();
			Assert.AreEqual(1, UserProfile.yearid);
			Harness.LogIn();
		}

		// Favourites: Add saves the right-clicked leaf even though its duplicate check and the
		// pane's reload stop at hidden SQL; Remove deletes the clicked favourite's S00008 row.
		// Forced log-off: the poll kills the garlaTecBiz processes only once a 'Force Log Off'
		// row names this user.
		[Test]
		public void FavouritesAndForcedLogOff()
		{
			Action<string, object> set = (n, v) => typeof(MainForm).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, v);
			set("selectedNodeName", "Tabs"); set("selectedNodeText", "Company"); set("selectedNodeId", 4);
			Harness.Call(main, "addFavoriteMenuItem_Click", null, EventArgs.Empty);
			Assert.AreEqual(1, Count("select * from userfavmenu where userid = 1 and objecttype = 'Tabs' and objectid = 4"));
			Harness.Sql("insert into s00008 values (4, 'Company', 'Tabs', 1)");
			set("favoriteTag", "4,Tabs");
			Harness.Call(main, "removeFavoriteMenuItem_Click", null, EventArgs.Empty);
			Assert.AreEqual(0, Count("select * from s00008 where ugname = 'Tabs'"));
			System.IO.File.Copy("/bin/sleep", "/tmp/garlaTecBiz", true);
			var biz = System.Diagnostics.Process.Start("/tmp/garlaTecBiz", "60");
			Harness.Call(main, "forceLogoffTimer_Tick", null, EventArgs.Empty);
			Assert.IsFalse(biz.WaitForExit(300));
			Harness.Sql("insert into s00008 values (0, '', 'Force Log Off', 1)");
			Harness.Call(main, "forceLogoffTimer_Tick", null, EventArgs.Empty);
			Harness.Sql("delete from s00008");
			Assert.IsTrue(biz.WaitForExit(3000));
		}

		// Exit: closing the main window stamps the session's logout time and its length, and
		// saves the panel layout; dropping the session from the encrypted list fails on an empty
		// Enctxt and is reported, without stopping the close.
		[Test]
		public void ExitStampsTheLogoutAndSavesTheLayout()
		{
			Harness.Sql("insert into userlog (trackid, logintime, userid) values (900, '" + DateTime.Now.AddMinutes(-90).ToString("yyyy-MM-dd HH:mm:ss") + "', 1)");
			Harness.Sql("update usersettings set navistate = 9 where usersetid = 1");
			UserProfile.trackid = 900;
			UserProfile.usersettid = 1;
			MainForm other = Harness.OpenMainForm();
			Harness.Messages.Clear();
			Harness.Call(other, "exitMenuItem_Click", null, EventArgs.Empty);
			Assert.IsTrue(other.IsDisposed);
			Assert.AreEqual(1, Count("select * from userlog where trackid = 900 and totalminutes = 90 and logouttime is not null"));
			Assert.AreEqual(0, Count("select * from usersettings where navistate = 9"));
			StringAssert.Contains("Error Saving Tracked List", Harness.Messages[0]);
			UserProfile.trackid = 0;
		}

		// A company code already saved is refused by CheckSaveDup; a mandatory field left empty
		// is refused before saving.
		[Test]
		public void CompanySaveRefusesADuplicateCodeAndAnEmptyName()
		{
			var form = (BaseForm)Harness.Open(main, "OpenForm", 4);
			foreach (string[] v in new[] { new[] { "C1", "Another" }, new[] { "C9", "" } })
			{
				form.Controls.Find("fldcompcode", true)[0].Text = v[0];
				form.Controls.Find("fldcompname", true)[0].Text = v[1];
				Harness.Messages.Clear();
				Assert.IsFalse(form.Save());
				StringAssert.StartsWith(v[1] == "" ? "Warning" : "Information", Harness.Messages[0]);
			}
			Assert.AreEqual(1, Count("select * from company where compcode in ('C1', 'C9')"));
			form.Close();
		}
	}
}
