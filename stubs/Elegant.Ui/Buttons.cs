// Stand-in for the commercial library Elegant.Ui: the buttons, the drop-down button and its popup
// menu. They are WinForms buttons (IButtonControl, DialogResult, Click) with the extra members stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SWF = System.Windows.Forms;

namespace Elegant.Ui
{
	public class ButtonBase : SWF.Button, Control
	{
		public ButtonBase()
		{
			// The first small image is the button's icon.
			SmallImages.Images.ItemsChanged += (s, e) => {
				if (SmallImages.Images.Count > 0)
					Image = SmallImages.Images[0].Image;
			};
		}

		public string Id { get; set; }
		public ScreenTip ScreenTip { get; } = new ScreenTip();
		public string KeyTip { get; set; }
		public ControlImageCollection SmallImages { get; } = new ControlImageCollection();
		public bool UseVisualThemeForForeground { get; set; }
		public bool WordWrap { get; set; }
		public int ImageToTextSpace { get; set; }

		public Image DefaultSmallImage
		{
			set { Image = value; }
		}

		public new FlatStyle FlatStyle
		{
			set { base.FlatStyle = SWF.FlatStyle.Flat; }
		}

		internal void RaiseClick() { OnClick(EventArgs.Empty); }
	}

	public class Button : ButtonBase { }

	/// <summary>A button that opens its popup menu below itself when clicked.</summary>
	public class DropDown : ButtonBase
	{
		public PopupMenu Popup { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Popup != null)
				Popup.Show(this);
		}
	}

	/// <summary>A line between the items of a popup menu.</summary>
	public class Separator : SWF.Label { }

	/// <summary>A menu of controls (buttons, separators); clicking an item raises that button's Click.</summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		SWF.ContextMenuStrip strip;

		public List<SWF.Control> Items { get; } = new List<SWF.Control>();
		public Size Size { get; set; }
		public PopupPlacementMode PlacementMode { get; set; }
		public bool KeepPopupsWithOffsetPlacementWithinPlacementArea { get; set; }

		public void BeginInit() { }
		public void EndInit() { }

		internal void Show(SWF.Control owner)
		{
			if (strip == null)
				strip = new SWF.ContextMenuStrip();
			strip.Items.Clear();
			foreach (SWF.Control item in Items) {
				if (item is Separator) {
					strip.Items.Add(new SWF.ToolStripSeparator());
					continue;
				}
				ButtonBase button = item as ButtonBase;
				SWF.ToolStripMenuItem menuItem = new SWF.ToolStripMenuItem(item.Text, button?.Image);
				menuItem.Enabled = item.Enabled;
				if (button != null)
					menuItem.Click += (s, e) => button.RaiseClick();
				strip.Items.Add(menuItem);
			}
			// PlacementMode.BottomLeft: the menu opens under the owner's bottom-left corner.
			strip.Show(owner, new Point(0, owner.Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && strip != null)
				strip.Dispose();
			base.Dispose(disposing);
		}
	}
}
