using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using garreLix;

namespace tests
{
	// Starts the program as Main does up to the licence check, on the test database that
	// tests/run.sh made with db/setup.sh (it wrote connection.xml), then sets what a login sets.
	[SetUpFixture]
	public class Harness
	{
		public static readonly List<string> Messages = new List<string>();
		// What the next lookups (PopupForm) pick, in turn: the text of a cell of the row to pick.
		public static readonly Queue<string> Picks = new Queue<string>();
		public static Timer Closer;

		[OneTimeSetUp]
		public void Start()
		{
			CloseDialogs();
			Call("setSaltkeys");
			Assert.IsTrue(AppStartup.CheckDataFileExists(), "connection.xml");
			Call("readConfig");
			Assert.IsTrue(AppStartup.TestDatabaseConnection(), "database connection");
			LogIn();
		}

		// What LoginForm sets for the seeded admin of company 1, and what follows it in Main.
		public static void LogIn()
		{
			UserProfile.compid = 1;
			UserProfile.compname = "Company 1";
			UserProfile.userid = 1;
			UserProfile.username = "admin";
			UserProfile.IsAdmin = 1;
			UserProfile.yearid = 1;
			UserProfile.finyearclosed = 0;
			AppStartup.LoadCompanyGroup();
			AppStartup.LoadLocation();
			AppStartup.LoadCompanySettings();
		}

		// The real main window, loaded as Application.Run(e) would show it.
		public static MainForm OpenMainForm()
		{
			var main = new MainForm();
			main.Show();
			Application.DoEvents();
			return main;
		}

		// Runs MainForm's own dispatch (OpenForm or OpenReport) for a menu id and gives the window
		// it opened (null when it opened none; modal dialogs are closed and kept in Messages).
		public static Form Open(MainForm main, string dispatch, int menuId)
		{
			return NewWindow(() => Call(main, dispatch, menuId));
		}

		// The window that run() opened (null when none).
		public static Form NewWindow(Action run)
		{
			var before = new List<Form>(OpenForms());
			run();
			Application.DoEvents();
			foreach (Form f in OpenForms())
				if (!before.Contains(f))
					return f;
			return null;
		}

		// Calls o's non-public instance method, declared on its type or a base type.
		public static object Call(object o, string name, params object[] args)
		{
			Type t = o.GetType();
			while (t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
				t = t.BaseType;
			return t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(o, args);
		}

		// The value of o's instance field, declared on its type or a base type.
		public static T Field<T>(object o, string name)
		{
			Type t = o.GetType();
			while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
				t = t.BaseType;
			return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(o);
		}

		public static void Sql(params string[] sql)
		{
			foreach (string s in sql)
				new SQLQuery().ExecuteNonQuery(s);
		}

		static void Call(string name)
		{
			typeof(AppStartup).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}

		// Closes the modal dialogs (message boxes, error dialogs) that the code opens, keeping
		// their text in Messages, so a test that reaches one goes on.
		public static void CloseDialogs()
		{
			if (Closer != null)
				return;
			Closer = new Timer { Interval = 200 };
			Closer.Tick += delegate
			{
				foreach (Form f in new List<Form>(OpenForms()))
				{
					if (!f.Modal)
						continue;
					if (f is PopupForm && Picks.Count > 0)
					{
						Pick((PopupForm)f, Picks.Dequeue());
						continue;
					}
					Messages.Add(f.Text + ": " + Texts(f));
					Console.WriteLine("(closed dialog) " + Messages[Messages.Count - 1]);
					f.DialogResult = DialogResult.Cancel;
					f.Close();
				}
			};
			Closer.Start();
		}

		// Picks the first row of the lookup that shows the text in a cell, and clicks OK, as a user
		// would; a lookup without such a row is cancelled and its rows kept in Messages.
		static void Pick(PopupForm f, string text)
		{
			string rows = "";
			for (int i = 0; i < f.List.VirtualListSize; i++)
				foreach (ListViewItem.ListViewSubItem cell in f.List.Items[i].SubItems)
				{
					rows += cell.Text + "|";
					if (cell.Text != text)
						continue;
					f.List.SelectedIndices.Add(i);
					Field<Button>(f, "cmdok").PerformClick();
					return;
				}
			Messages.Add("lookup without " + text + ": " + rows);
			Console.WriteLine("(lookup cancelled) " + Messages[Messages.Count - 1]);
			f.DialogResult = DialogResult.Cancel;
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form f in Application.OpenForms)
				yield return f;
		}

		static string Texts(Control c)
		{
			string s = "";
			foreach (Control child in c.Controls)
				s += child.Text + " " + Texts(child);
			return s;
		}
	}
}
