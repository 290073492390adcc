// Stand-in for the commercial report engine FastReport: the preview control, which shows the
// prepared pages as plain text (title and parameter values) above a table of the page's data.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
	[Flags]
	public enum PreviewButtons { Print = 1, Open = 2, Save = 4, Email = 8, Zoom = 16, PageSetup = 32, Watermark = 64, Navigator = 128 }

	public class PreviewControl : UserControl
	{
		public PreviewControl()
		{
			AutoScroll = true;
		}

		/// <summary>Kept; this preview has no toolbar.</summary>
		public PreviewButtons Buttons { get; set; }
		public UIStyle UIStyle { get; set; }

		internal void ShowPages(List<PreparedPage> pages)
		{
			SuspendLayout();
			Controls.Clear();
			// Dock Top stacks from the last added upwards, so the pages go in back to front.
			for (int i = pages.Count - 1; i >= 0; i--)
			{
				DataGridView grid = new DataGridView { Dock = DockStyle.Top, ReadOnly = true, AllowUserToAddRows = false, DataSource = pages[i].Table };
				grid.Height = grid.ColumnHeadersHeight + (pages[i].Table.Rows.Count + 1) * grid.RowTemplate.Height;
				Label head = new Label { Dock = DockStyle.Top, AutoSize = true, Text = pages[i].Title + Environment.NewLine + string.Join(Environment.NewLine, pages[i].Lines) };
				Controls.Add(grid);
				Controls.Add(head);
			}
			ResumeLayout();
		}
	}
}
