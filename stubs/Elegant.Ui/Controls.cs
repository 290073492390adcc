// Stand-in for the commercial library Elegant.Ui: label, check box and radio button. They are the
// WinForms controls with the extra members stored; radio buttons also group by RadioGroupName.
using System;
using System.Drawing;
using SWF = System.Windows.Forms;

namespace Elegant.Ui
{
	public class Label : SWF.Label, Control
	{
		// The designers write AutoSize only when it is false, so it is on by default.
		public Label() { AutoSize = true; }

		public string Id { get; set; }
		public ScreenTip ScreenTip { get; } = new ScreenTip();
		public string KeyTip { get; set; }
		public ControlImageCollection SmallImages { get; } = new ControlImageCollection();
		public bool UseVisualThemeForForeground { get; set; }
		public bool UseVisualThemeForBackground { get; set; }

		public ContentAlignment TextAlignment
		{
			set { TextAlign = value; }
		}
	}

	public class CheckBox : SWF.CheckBox
	{
		public string Id { get; set; }
		public bool UseVisualThemeForForeground { get; set; }
	}

	public class RadioButton : SWF.RadioButton
	{
		public string Id { get; set; }
		public bool UseVisualThemeForForeground { get; set; }
		/// <summary>Checking a button unchecks the others of the same group name on its form.</summary>
		public string RadioGroupName { get; set; }

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (Checked && RadioGroupName != null)
				UncheckGroup(TopLevelControl ?? Parent);
		}

		void UncheckGroup(SWF.Control parent)
		{
			if (parent == null)
				return;
			foreach (SWF.Control child in parent.Controls) {
				RadioButton other = child as RadioButton;
				if (other != null && other != this && other.RadioGroupName == RadioGroupName)
					other.Checked = false;
				UncheckGroup(child);
			}
		}
	}
}
