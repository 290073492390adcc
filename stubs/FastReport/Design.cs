// Stand-in for the commercial report engine FastReport: the embedded report designer. It shows
// the template of the report it is given as its .frx text, keeps the report's object model (which
// the code edits) and saves the template back to its file.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Design
{
	/// <summary>A designer command the code can run.</summary>
	public class DesignerCommand
	{
		readonly Action action;

		internal DesignerCommand(Action action) { this.action = action; }

		public void Invoke() { action(); }
	}

	public class Designer : UserControl, ISupportInitialize
	{
		readonly TextBox view = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
		Report report;
		bool modified;

		public Designer()
		{
			Controls.Add(view);
			cmdSave = new DesignerCommand(Save);
		}

		/// <summary>Saves the report to the file it was loaded from.</summary>
		public DesignerCommand cmdSave { get; private set; }

		public bool AskSave { get; set; }
		public bool ShowMainMenu { get; set; }
		public string LayoutState { get; set; }
		public UIStyle UIStyle { get; set; }

		public Report Report
		{
			get { return report; }
			set { report = value; modified = false; }
		}

		/// <summary>Shows the report's template as it is now.</summary>
		public void RefreshLayout()
		{
			view.Text = report == null ? string.Empty : report.X.ToString();
		}

		public void SetModified()
		{
			modified = true;
			RefreshLayout();
		}

		/// <summary>Closes the report, asking first to save unsaved changes when AskSave is on.</summary>
		public void CloseAll()
		{
			if (modified && AskSave && MessageBox.Show("Save changes to " + report.FileName + "?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Save();
			}
			Report = null;
		}

		void Save()
		{
			report.Save(report.FileName);
			modified = false;
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace FastReport.Design.StandardDesigner
{
	public class DesignerControl : Designer { }
}
