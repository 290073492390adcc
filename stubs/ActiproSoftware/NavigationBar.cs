// Stand-in for the commercial ActiproSoftware navigation bar (Outlook-style bar of panes). The
// bar shows the selected pane's caption on top, the pane itself in the middle and one button per
// pane at the bottom; a button selects its pane. The renderer's fills are kept, not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.NavigationBar
{
	public class NavigationPane : Panel
	{
		Image largeImage;

		public string Key { get; set; }

		/// <summary>The image on the pane's bar button.</summary>
		public Image LargeImage
		{
			get { return largeImage; }
			set
			{
				largeImage = value;
				NavigationBar bar = Parent as NavigationBar;
				if (bar != null) bar.UpdateButtons();
			}
		}
	}

	public class NavigationBar : Panel, ISupportInitialize
	{
		readonly Label header = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
		readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
		readonly List<NavigationPane> panes = new List<NavigationPane>();
		NavigationPane selected;
		int maximumBarButtonCount = int.MaxValue;

		public NavigationBar()
		{
			Controls.Add(header);
			Controls.Add(buttons);
		}

		public Office2007NavigationBarRenderer Renderer { get; set; }

		/// <summary>How many panes get a button; the rest are not offered.</summary>
		public int MaximumBarButtonCount
		{
			set { maximumBarButtonCount = value; UpdateButtons(); }
		}

		public NavigationPane SelectedPane
		{
			set
			{
				selected = value;
				foreach (NavigationPane p in panes) p.Visible = p == value;
				UpdateButtons();
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			NavigationPane pane = e.Control as NavigationPane;
			if (pane == null) return;
			panes.Add(pane);
			pane.Dock = DockStyle.Fill;
			pane.BringToFront();
			pane.TextChanged += (s, a) => UpdateButtons();
			if (selected == null) SelectedPane = pane;
			else pane.Visible = false;
		}

		internal void UpdateButtons()
		{
			header.Text = selected == null ? string.Empty : selected.Text;
			buttons.SuspendLayout();
			buttons.Controls.Clear();
			for (int i = 0; i < panes.Count && i < maximumBarButtonCount; i++)
			{
				NavigationPane pane = panes[i];
				Button b = new Button { Text = pane.Text, Image = pane.LargeImage, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Width = Width - 6, Height = 28, Margin = new Padding(1), Font = pane == selected ? header.Font : Font };
				b.Click += (s, a) => SelectedPane = pane;
				buttons.Controls.Add(b);
			}
			buttons.ResumeLayout();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			foreach (Control b in buttons.Controls) b.Width = Width - 6;
		}

		public void BeginInit() { }
		/// <summary>Docks the panes again (the designer's Anchor settings undo Dock) and lays out the buttons.</summary>
		public void EndInit()
		{
			foreach (NavigationPane p in panes) p.Dock = DockStyle.Fill;
			UpdateButtons();
		}
	}

	/// <summary>The Office 2007 look; its fills are kept for the record.</summary>
	public class Office2007NavigationBarRenderer
	{
		public Office2007NavigationBarRenderer(WindowsColorSchemeType colorScheme) { }

		public MultiColorLinearGradient NavigationBarSubHeaderBackgroundFill { get; set; }
		public MultiColorLinearGradient NavigationPaneDefaultButtonBackgroundFill { get; set; }
		public MultiColorLinearGradient NavigationPaneDefaultButtonHotBackgroundFill { get; set; }
		public MultiColorLinearGradient NavigationPaneDefaultButtonHotPressedBackgroundFill { get; set; }
		public MultiColorLinearGradient NavigationPaneDefaultButtonPressedBackgroundFill { get; set; }
	}
}

namespace ActiproSoftware.Drawing
{
	public enum WindowsColorSchemeType { Office2007Blue }

	public class MultiColorLinearGradient
	{
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }
		public float Angle { get; set; }
		public LinearGradientColorPosition[] IntermediateColors { get; set; }
	}

	public class LinearGradientColorPosition
	{
		public LinearGradientColorPosition(Color color, float position) { }
	}
}

namespace ActiproSoftware.Navigation
{
	/// <summary>The code only imports this namespace.</summary>
	public sealed class Placeholder { }
}

namespace ActiproSoftware.Navigation.WinForms
{
	/// <summary>The code only imports this namespace.</summary>
	public sealed class Placeholder { }
}
