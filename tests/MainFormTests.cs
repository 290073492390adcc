using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NUnit.Framework;
using garreLix;

namespace tests
{
	[TestFixture]
	public class MainFormTests
	{
		// Each pane's tree holds a leaf for every T00009 row of its group, and a left click on the
		// leaf of the id given opens that job through MainForm's own handler; so do a toolbar
		// button and a menu-bar item.
		[Test]
		public void MainFormFillsItsPanesFromTheMenuRowsAndOpensAJobFromEach()
		{
			MainForm main = Harness.OpenMainForm();
			DataTable menuRows = SQLQuery.GetTable("SELECT GroupID, Type FROM T00009");
			var panes = new[] {
				new object[] { "tabsTree", "TabGroup", 34, "ContractItemForm" },
				new object[] { "tabGroupTree", "TabSysUtil", 13, "MenuForm13" },
				new object[] { "settingsTree", "TabSettings", 103, "RecordForm" },
				new object[] { "sysUtilTree", "TabSecurity", 99, "ReportDesignerForm2" },
				new object[] { "suppliesTree", "TabSup", 8, "ItemCategoryForm" },
				new object[] { "importExportTree", "TabImportExport", 42, "SupplierImportForm" },
				new object[] { "reportsTree", "TabReports", 50, null } };
			foreach (object[] p in panes)
			{
				var tree = Harness.Field<TreeView>(main, (string)p[0]);
				var leaves = new List<TreeNode>();
				foreach (TreeNode root in tree.Nodes)
					foreach (TreeNode n in root.Nodes)
						if (n.Name == (p[3] == null ? "Items" : "Tabs"))
							leaves.Add(n);
				Assert.AreEqual(menuRows.Select("GroupID = '" + p[1] + (p[3] == null ? "' AND Type = 1" : "'")).Length, leaves.Count, (string)p[0]);
				TreeNode leaf = leaves.Find(n => (int)n.Tag == (int)p[2]);
				Harness.Messages.Clear();
				Form job = Harness.NewWindow(() => Harness.Call(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(leaf, MouseButtons.Left, 1, 0, 0)));
				if (p[3] != null)
					Assert.AreEqual(p[3], job.GetType().Name, (string)p[0]);
				else // OpenReport(50) asks for its period and account in a dialog first.
					Assert.That(Harness.Messages, Has.Some.StartsWith("Statement Of Account"));
			}
			Assert.AreEqual("RecordForm", Harness.NewWindow(Harness.Field<Button>(main, "accountButton").PerformClick).GetType().Name);
			Assert.AreEqual("ReportDesignerForm", Harness.NewWindow(Harness.Field<ToolStripMenuItem>(main, "reportDesignerMenuItem").PerformClick).GetType().Name);
			main.Close();
		}

		// With no licence stored (Creden row 1 is empty) Main falls back to LicenseManager, which
		// finds no licence file, warns and stops the start.
		[Test]
		public void WithoutALicenceTheStartStopsAtTheLicenceWarning()
		{
			Harness.Messages.Clear();
			Assert.IsFalse(AppStartup.HasValidLicense());
			Assert.IsFalse(LicenseManager.CheckLicense());
			Assert.That(Harness.Messages, Has.Some.StartsWith("Warning"));
		}
	}
}
