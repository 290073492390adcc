// Stand-in for the commercial library Elegant.Ui (ribbon-style WinForms controls): the shared
// types (Elegant.Ui.Control, images, screen tips, the list with events, enums, and the
// application-wide settings that only keep what they are given).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using SWF = System.Windows.Forms;

namespace Elegant.Ui
{
	/// <summary>What the Elegant controls add to a WinForms control; callers cast Labels, Buttons and TabPages to it.</summary>
	public interface Control
	{
		string Id { get; set; }
		ScreenTip ScreenTip { get; }
		string KeyTip { get; set; }
		ControlImageCollection SmallImages { get; }
		bool UseVisualThemeForForeground { get; set; }
		SWF.Padding Padding { get; set; }
	}

	public class ScreenTip
	{
		public string Caption { get; set; }
		public string Text { get; set; }
	}

	public class ControlImage
	{
		public ControlImage(string key, Image image) { Image = image; }
		public Image Image { get; }
	}

	public class ControlImageCollection
	{
		public ListWithEvents<ControlImage> Images { get; } = new ListWithEvents<ControlImage>();
	}

	/// <summary>A list that tells its owner when its items change.</summary>
	public class ListWithEvents<T> : Collection<T>
	{
		public event EventHandler ItemsChanged;

		public void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
		protected override void ClearItems() { base.ClearItems(); Changed(); }
		void Changed() { ItemsChanged?.Invoke(this, EventArgs.Empty); }
	}

	public enum PopupPlacementMode { BottomLeft }
	public enum FlatStyle { Flat }
	public enum EmbeddedTheme { ElegantBlue }

	public static class SkinManager
	{
		public static EmbeddedTheme DefaultTheme { get; set; }
	}

	/// <summary>Only keeps the key it is given; it checks nothing.</summary>
	public static class RibbonLicenser
	{
		public static string LicenseKey { get; set; }
	}

	public static class ProcessDpiAwareSettings
	{
		public static bool IsProcessDpiAware { get; set; }
	}
}

namespace Elegant.Ui.Common
{
	// The namespace is imported (BaseForm.cs) but none of its types is used; declaring any
	// usable name here would clash with that file's unqualified WinForms names.
	public static class NamespaceAnchor { }
}
