// Stand-in for the commercial library Elegant.Ui: the tab control and its pages. The pages in
// TabPages are mirrored into the WinForms TabControl, so they are its children (Controls.Find
// reaches into them); a page whose Visible is set to false loses its tab until it is shown again.
using System;
using System.Linq;
using SWF = System.Windows.Forms;

namespace Elegant.Ui
{
	public class TabPage : SWF.TabPage, Control
	{
		bool shown = true;
		internal TabControl Owner;

		public string Id { get; set; }
		public ScreenTip ScreenTip { get; } = new ScreenTip();
		public string KeyTip { get; set; }
		public ControlImageCollection SmallImages { get; } = new ControlImageCollection();
		public bool UseVisualThemeForForeground { get; set; }
		public bool UseVisualThemeForBackground { get; set; }
		public SWF.Control ActiveControl { get; set; }

		/// <summary>Whether the page has a tab in its tab control.</summary>
		public new bool Visible
		{
			get { return shown; }
			set {
				shown = value;
				if (Owner != null)
					Owner.SyncPages();
			}
		}
	}

	public class TabPageChangedEventArgs : EventArgs { }

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabControl : SWF.TabControl
	{
		bool syncing;

		public TabControl()
		{
			TabPages.ItemsChanged += (s, e) => SyncPages();
		}

		public new ListWithEvents<TabPage> TabPages { get; } = new ListWithEvents<TabPage>();
		public bool UseVisualThemeForForeground { get; set; }

		public event TabPageChangedEventHandler SelectedTabPageChanged;

		public TabPage SelectedTabPage
		{
			get { return SelectedTab as TabPage; }
			set { SelectedTab = value; }
		}

		public void SelectFirstTab()
		{
			if (base.TabPages.Count > 0)
				SelectedIndex = 0;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!syncing)
				SelectedTabPageChanged?.Invoke(this, new TabPageChangedEventArgs());
		}

		// Puts the shown pages of TabPages, in order, into the WinForms tab control, keeping the
		// selected page when it is still shown.
		internal void SyncPages()
		{
			TabPage[] shown = TabPages.Where(p => p.Visible).ToArray();
			if (base.TabPages.Cast<SWF.TabPage>().SequenceEqual(shown))
				return;
			TabPage selected = SelectedTabPage;
			syncing = true;
			try {
				base.TabPages.Clear();
				foreach (TabPage page in TabPages)
					page.Owner = this;
				base.TabPages.AddRange(shown);
				if (selected != null && shown.Contains(selected))
					SelectedTab = selected;
			} finally {
				syncing = false;
			}
			if (SelectedTabPage != selected)
				SelectedTabPageChanged?.Invoke(this, new TabPageChangedEventArgs());
		}
	}
}
