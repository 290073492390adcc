// Stand-in for the commercial library Elegant.Ui: group box, panel and the status bar with its
// areas and panes, as WinForms containers with the extra members stored.
using SWF = System.Windows.Forms;

namespace Elegant.Ui
{
	public class GroupBox : SWF.GroupBox
	{
		public string Id { get; set; }
		public bool UseVisualThemeForForeground { get; set; }
	}

	public class Panel : SWF.Panel
	{
		public bool UseVisualThemeForForeground { get; set; }
		public bool UseVisualThemeForBackground { get; set; }
	}

	/// <summary>A bar (docked by the designer) holding a notifications area and a controls area.</summary>
	public class StatusBar : SWF.Panel
	{
		public StatusBarNotificationsArea NotificationsArea { get; set; }
		public StatusBarControlsArea ControlsArea { get; set; }
		public bool IntegrateWithForm { get; set; }
	}

	/// <summary>Lays its panes out from left to right in the order they are added.</summary>
	public class StatusBarNotificationsArea : SWF.FlowLayoutPanel
	{
		public StatusBarNotificationsArea() { WrapContents = false; }
	}

	public class StatusBarControlsArea : SWF.FlowLayoutPanel
	{
		public StatusBarControlsArea() { WrapContents = false; }
	}

	/// <summary>A pane that grows to show what it holds (a label whose text is set at run time).</summary>
	public class StatusBarPane : SWF.Panel
	{
		public StatusBarPane() { AutoSize = true; }
	}
}
