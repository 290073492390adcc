using System;
using System.Reflection;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The setup, import/export and system-utility jobs (jobs.md §2 A, X, Y), opened from MainForm's
	// own dispatch on the test database that the lead's fixture logged into.
	public class SetupJobsTests
	{
		static MainForm main;
		static Exception stop;
		static readonly System.Threading.ThreadExceptionEventHandler keep = (o, e) => stop = e.Exception;

		[OneTimeSetUp] public void Start() { Application.ThreadException += keep; main = Harness.OpenMainForm(); }
		[OneTimeTearDown] public void End() { Application.ThreadException -= keep; main.Close(); Harness.LogIn(); }

		// Each job's window comes from the dispatch. A job whose list or lookup SQL sits in hidden
		// strings (or whose literal list SQL names nothing the code saves) stops while it loads, on
		// the database error the code leaves unhandled; the others load cleanly.
		[TestCase(1, typeof(CityEntryForm), true)] [TestCase(2, typeof(RecordForm2), true)] [TestCase(3, typeof(CountryForm), true)]
		[TestCase(4, typeof(CompanyForm), false)] [TestCase(5, typeof(MaintenanceForm), true)] [TestCase(6, typeof(EmployeeForm), true)]
		[TestCase(10, typeof(DocumentForm), true)] [TestCase(40, typeof(DesignationForm), true)] [TestCase(19, typeof(TextNotesForm), true)]
		[TestCase(22, typeof(DeleteTablesForm), true)] [TestCase(23, typeof(ComplaintCodeForm), true)] [TestCase(70, typeof(RecordForm), false)]
		[TestCase(103, typeof(RecordForm), false)] [TestCase(17, typeof(UserRolesForm), true)] [TestCase(25, typeof(UserManagementForm), true)]
		[TestCase(24, typeof(ReportDesignerForm), true)] [TestCase(99, typeof(ReportDesignerForm2), true)] [TestCase(42, typeof(SupplierImportForm), false)]
		[TestCase(43, typeof(ItemImportForm), false)] [TestCase(44, typeof(CustomerImportForm), false)] [TestCase(45, typeof(frmImportParameters), false)]
		[TestCase(87, typeof(DataCopyForm), false)] [TestCase(105, typeof(DatabaseSetupForm), false)] [TestCase(88, typeof(AuditLogDeleteForm), true)]
		[TestCase(21, typeof(SettingsForm), false, Ignore = "InitializeComponent reads its ImageList stream under a hidden resource name")]
		public void OpensFromTheDispatch(int id, Type job, bool stopsOnDatabase)
		{
			stop = null;
			Form form = Harness.Open(main, "OpenForm", id);
			Assert.IsInstanceOf(job, form);
			if (stopsOnDatabase)
				Assert.AreEqual("OleDbException", stop == null ? null : stop.GetType().Name);
			else
				Assert.IsNull(stop);
			form.Close();
		}

		// Active sessions (41) read their table's column types under hidden names.
		[Test]
		public void SessionsStopAtHiddenColumnTypes()
		{
			stop = null;
			Form form = Harness.Open(main, "OpenForm", 41);
			Assert.IsInstanceOf<UserLogForm>(form);
			Assert.IsNotNull(stop);
			form.Close();
		}
	}
}
