// Stand-in for the commercial WinForms grid library FlexCell (namespace FlexCell), written from its
// callers only: a plainly drawn cell grid that holds rows, columns, cell text, locks, combo lists
// and the active cell, edits cells with a text box or a drop-down list, and raises the events the
// callers handle (CellChange, ButtonClick, ComboClick, KeyDown, Click, LeaveCell, SelChange, and the
// virtual-mode GetCellText/SetCellText).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FlexCell
{
	// The callers use several spellings for each kind; the values are free (callers cast 6 for a
	// hidden column). ComboBox, Button and CheckBox mark the interactive column kinds.
	public enum CellTypeEnum { Text, TextCell, Edit, EditBox, HyperLink, Integer, Label = 7, Masked, Numeric, RowNumCell, TextBoxRegEx, ComboBox, Button, CheckBox }
	public enum MaskEnum { None, NoMask, mNone, DefaultMask, Normal, InputAll, Any_Character, Numeric, Regular, Upper }
	public enum AlignmentEnum { General, GeneralAlign, GeneralAlignment, Default, TopLeft, CenterTop, LeftCenter, MiddleLeft, MiddleRight, RightCenter, Right }
	public enum BorderStyleEnum { Light3D }
	public enum FixedRowColStyleEnum { XP }

	public sealed class Cell
	{
		private readonly Grid grid;
		internal Cell(Grid grid, int row, int col) { this.grid = grid; Row = row; Col = col; }
		private Grid.CellData Data => grid.rows[Row].cells[Col];
		public int Row { get; }
		public int Col { get; }
		public string Text { get => grid.GetText(Row, Col); set => grid.SetText(Row, Col, value); }
		/// <summary>Integer part of the text; 0 when it is empty or not a number.</summary>
		public int IntegerValue => (int)DoubleValue;
		public double DoubleValue => double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) ? d : 0;
		public bool Locked { get => Data.Locked; set => Data.Locked = value; }
		public bool WrapText { set { Data.WrapText = value; grid.Redraw(); } }
		public Color BackColor { set { Data.BackColor = value; grid.Redraw(); } }
		public object Tag { get => Data.Tag; set => Data.Tag = value; }
		/// <summary>The cell's rectangle in the grid's client coordinates.</summary>
		public Rectangle Bounds => grid.CellRect(Row, Col);
		public void SetFocus() { grid.SelectCell(Row, Col); grid.Focus(); }
	}

	public sealed class Column
	{
		private readonly Grid grid;
		private int width = 60;
		internal Column(Grid grid) { this.grid = grid; }
		internal GridComboBox combo;
		public bool Locked { get; set; }
		public int Width { get => width; set { width = value; grid.Relayout(); } }
		/// <summary>ComboBox, Button and CheckBox make the column's cells a list, a button or a check box.</summary>
		public CellTypeEnum CellType { get; set; }
	}

	public sealed class Row
	{
		private readonly Grid grid;
		private int height;
		internal readonly List<Grid.CellData> cells = new List<Grid.CellData>();
		internal Row(Grid grid) { this.grid = grid; height = grid.DefaultRowHeight; }
		public bool Locked { get; set; }
		public int Height { get => height; set { height = value; grid.Relayout(); } }
	}

	/// <summary>The drop-down list of a combo column: items are any objects, shown by ToString.</summary>
	public sealed class GridComboBox
	{
		public ArrayList Items { get; } = new ArrayList();
		public int SelectedIndex { get; set; } = -1;
		public bool Locked { get; set; }
	}

	public class Grid : UserControl
	{
		public class CellChangeEventArgs : EventArgs { public int Row { get; internal set; } public int Col { get; internal set; } }
		public class ButtonClickEventArgs : EventArgs { public int Row { get; internal set; } public int Col { get; internal set; } }
		public class ComboClickEventArgs : EventArgs { public int Index { get; internal set; } }
		public class LeaveCellEventArgs : EventArgs { }
		public class GetCellTextEventArgs : EventArgs { public int Row { get; internal set; } public int Col { get; internal set; } public string Text { get; set; } public bool Changed { get; set; } }
		public class SetCellTextEventArgs : EventArgs { public int Row { get; internal set; } public int Col { get; internal set; } public bool Cancel { get; set; } }
		public delegate void CellChangeEventHandler(object sender, CellChangeEventArgs e);
		public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
		public delegate void ComboClickEventHandler(object sender, ComboClickEventArgs e);
		public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
		public delegate void GetCellTextEventHandler(object sender, GetCellTextEventArgs e);
		public delegate void SetCellTextEventHandler(object sender, SetCellTextEventArgs e);
		public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);
		public delegate void ClickEventHandler(object sender, EventArgs e);
		public event CellChangeEventHandler CellChange;
		public event ButtonClickEventHandler ButtonClick;
		public event ComboClickEventHandler ComboClick;
		public event LeaveCellEventHandler LeaveCell;
		public event GetCellTextEventHandler GetCellText;
		public event SetCellTextEventHandler SetCellText;
		public new event KeyDownEventHandler KeyDown;
		public new event ClickEventHandler Click;
		public event EventHandler SelChange;

		internal sealed class CellData { public string Text = ""; public bool Locked, WrapText; public Color BackColor = Color.Empty; public object Tag; }

		internal readonly List<Row> rows = new List<Row>();
		private readonly List<Column> cols = new List<Column>();
		private int activeRow, activeCol;
		private bool autoRedraw = true;
		private readonly HashSet<long> inCellChange = new HashSet<long>();
		private const int ButtonWidth = 16;
		private readonly TextBox editor = new TextBox { Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
		private readonly System.Windows.Forms.ComboBox list = new System.Windows.Forms.ComboBox { Visible = false, DropDownStyle = ComboBoxStyle.DropDownList };
		private int editRow, editCol;

		public Grid()
		{
			DoubleBuffered = true;
			AutoScroll = true;
			SetStyle(ControlStyles.Selectable, true);
			editor.KeyDown += (s, e) => { OnGridKeyDown(e); if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; EndEdit(true); } else if (e.KeyCode == Keys.Escape) EndEdit(false); };
			editor.Leave += (s, e) => EndEdit(true);
			list.SelectionChangeCommitted += (s, e) => PickItem();
			list.Leave += (s, e) => list.Visible = false;
			Controls.Add(editor);
			Controls.Add(list);
			Rows = 1;
			Cols = 1;
		}

		public int Rows
		{
			get => rows.Count;
			set
			{
				while (rows.Count < value) { Row r = new Row(this); foreach (Column c in cols) r.cells.Add(new CellData()); rows.Add(r); }
				if (rows.Count > value) rows.RemoveRange(value, rows.Count - value);
				ClampActive();
			}
		}

		public int Cols
		{
			get => cols.Count;
			set
			{
				while (cols.Count < value) { cols.Add(new Column(this)); foreach (Row r in rows) r.cells.Add(new CellData()); }
				if (cols.Count > value) { cols.RemoveRange(value, cols.Count - value); foreach (Row r in rows) r.cells.RemoveRange(value, r.cells.Count - value); }
				ClampActive();
			}
		}

		public int FixedRows { get; set; } = 1;
		public int FixedCols { get; set; } = 1;
		public bool MultiSelect { get; set; }
		public bool AllowUserSort { get; set; }
		public int DefaultRowHeight { get; set; } = 18;
		public new Font DefaultFont { set => Font = value; }
		public Color BackColorBkg { get; set; } = SystemColors.AppWorkspace;
		public Color BackColorFixed { get; set; } = SystemColors.Control;
		public Color BackColorFixedSel { get; set; } = SystemColors.ControlDark;
		public Color BackColorSel { get; set; } = SystemColors.Highlight;
		public Color SelectionBorderColor { get; set; } = Color.Black;
		public Color CellBorderColor { get; set; } = Color.LightGray;
		public Color CellBorderColorFixed { get; set; } = Color.Gray;
		public Color BorderColor { get; set; } = Color.Gray;
		public Image CheckedImage { get; set; }
		public Image UncheckedImage { get; set; }
		public FixedRowColStyleEnum FixedRowColStyle { get; set; }
		public new BorderStyleEnum BorderStyle { get; set; }
		public bool DisplayRowNumber { get; set; }
		public bool DisplayRowArrow { get; set; }
		public bool DisplayFocusRect { get; set; } = true;

		/// <summary>While false, changes are not drawn; setting it back to true draws again.</summary>
		public bool AutoRedraw { set { autoRedraw = value; if (value) Relayout(); } }

		public Cell Cell(int row, int col) => new Cell(this, row, col);
		public Cell ActiveCell => new Cell(this, activeRow, activeCol);
		public Column Column(int col) => cols[col];
		public Row Row(int row) => rows[row];
		public GridComboBox ComboBox(int col) => cols[col].combo ?? (cols[col].combo = new GridComboBox());

		/// <summary>Puts count empty rows in at row; the rows from there move down.</summary>
		public void InsertRow(int row, int count)
		{
			for (int i = 0; i < count; i++) { Row r = new Row(this); foreach (Column c in cols) r.cells.Add(new CellData()); rows.Insert(row, r); }
			Relayout();
		}

		/// <summary>Removes a row and the cells in it; the rows below move up.</summary>
		protected void RemoveRow(int row)
		{
			rows.RemoveAt(row);
			ClampActive();
		}

		internal string GetText(int row, int col)
		{
			string text = rows[row].cells[col].Text;
			if (GetCellText == null) return text;
			GetCellTextEventArgs e = new GetCellTextEventArgs { Row = row, Col = col, Text = text };
			GetCellText(this, e);
			return e.Changed ? e.Text ?? "" : text;
		}

		/// <summary>Stores the text and raises CellChange when it differs, but not for a cell whose own CellChange is being handled.</summary>
		internal void SetText(int row, int col, string value)
		{
			CellData d = rows[row].cells[col];
			value = value ?? "";
			if (d.Text == value) return;
			d.Text = value;
			Redraw();
			long cell = (long)row << 32 | (uint)col;
			if (CellChange == null || !inCellChange.Add(cell)) return;
			try { CellChange(this, new CellChangeEventArgs { Row = row, Col = col }); }
			finally { inCellChange.Remove(cell); }
		}

		internal void SelectCell(int row, int col)
		{
			if (row == activeRow && col == activeCol) return;
			LeaveCell?.Invoke(this, new LeaveCellEventArgs());
			activeRow = row;
			activeCol = col;
			Redraw();
			SelChange?.Invoke(this, EventArgs.Empty);
		}

		private void ClampActive()
		{
			if (activeRow >= rows.Count) activeRow = Math.Max(0, rows.Count - 1);
			if (activeCol >= cols.Count) activeCol = Math.Max(0, cols.Count - 1);
			Relayout();
		}

		internal void Redraw() { if (autoRedraw) Invalidate(); }

		internal void Relayout()
		{
			if (!autoRedraw) return;
			int w = 0, h = 0;
			foreach (Column c in cols) w += c.Width;
			foreach (Row r in rows) h += r.Height;
			AutoScrollMinSize = new Size(w, h);
			Invalidate();
		}

		internal Rectangle CellRect(int row, int col)
		{
			int x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
			for (int i = 0; i < col; i++) x += cols[i].Width;
			for (int i = 0; i < row; i++) y += rows[i].Height;
			return new Rectangle(x, y, cols[col].Width, rows[row].Height);
		}

		private bool IsLocked(int row, int col) => row < FixedRows || col < FixedCols || rows[row].cells[col].Locked || cols[col].Locked || rows[row].Locked;

		private bool HitTest(Point p, out int row, out int col)
		{
			row = col = -1;
			int y = AutoScrollPosition.Y, x = AutoScrollPosition.X;
			for (int i = 0; i < rows.Count && row < 0; i++) { if (p.Y >= y && p.Y < y + rows[i].Height) row = i; y += rows[i].Height; }
			for (int i = 0; i < cols.Count && col < 0; i++) { if (p.X >= x && p.X < x + cols[i].Width) col = i; x += cols[i].Width; }
			return row >= 0 && col >= 0;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColorBkg);
			int y = AutoScrollPosition.Y;
			for (int r = 0; r < rows.Count; y += rows[r].Height, r++)
			{
				if (y > ClientSize.Height) break;
				if (y + rows[r].Height < 0 || rows[r].Height <= 0) continue;
				int x = AutoScrollPosition.X;
				for (int c = 0; c < cols.Count; x += cols[c].Width, c++)
				{
					if (cols[c].Width <= 0) continue;
					Rectangle rc = new Rectangle(x, y, cols[c].Width, rows[r].Height);
					if (!e.ClipRectangle.IntersectsWith(rc)) continue;
					bool fixedCell = r < FixedRows || c < FixedCols;
					CellData d = rows[r].cells[c];
					Color back = fixedCell ? BackColorFixed : d.BackColor.IsEmpty ? BackColor : d.BackColor;
					using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
					string text = GetText(r, c);
					if (text.Length == 0 && c == 0 && r >= FixedRows && DisplayRowNumber) text = r.ToString();
					Rectangle tr = rc;
					if (r >= FixedRows && cols[c].CellType == CellTypeEnum.Button) { tr.Width -= ButtonWidth; ControlPaint.DrawButton(g, new Rectangle(rc.Right - ButtonWidth, rc.Y, ButtonWidth, rc.Height), ButtonState.Normal); }
					if (r >= FixedRows && cols[c].CellType == CellTypeEnum.CheckBox)
						ControlPaint.DrawCheckBox(g, new Rectangle(rc.X + 2, rc.Y + 2, 13, 13), text == "1" ? ButtonState.Checked : ButtonState.Normal);
					else
						TextRenderer.DrawText(g, text, Font, tr, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (d.WrapText ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine));
					using (Pen p = new Pen(fixedCell ? CellBorderColorFixed : CellBorderColor)) g.DrawRectangle(p, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
					if (r == activeRow && c == activeCol && r >= FixedRows)
						using (Pen p = new Pen(SelectionBorderColor, 2)) g.DrawRectangle(p, rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
				}
			}
		}

		protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); EndEdit(true); list.Visible = false; Invalidate(); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (!HitTest(e.Location, out int row, out int col) || row < FixedRows || col < FixedCols) return;
			SelectCell(row, col);
			Rectangle rc = CellRect(row, col);
			CellTypeEnum type = cols[col].CellType;
			if (type == CellTypeEnum.Button && e.X >= rc.Right - ButtonWidth)
				RaiseButtonClick(row, col);
			else if (type == CellTypeEnum.CheckBox && !IsLocked(row, col))
				SetText(row, col, GetText(row, col) == "1" ? "0" : "1");
			else if (type == CellTypeEnum.ComboBox && !IsLocked(row, col) && !(cols[col].combo?.Locked ?? false))
				ShowList(row, col);
			else if (e.Clicks > 1)
				BeginEdit(null);
		}

		protected override void OnClick(EventArgs e) { base.OnClick(e); Click?.Invoke(this, e); }

		protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Enter || base.IsInputKey(keyData);

		/// <summary>Raises KeyDown, for keys pressed on the grid or in its text box.</summary>
		protected virtual void OnGridKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

		protected void RaiseButtonClick(int row, int col) => ButtonClick?.Invoke(this, new ButtonClickEventArgs { Row = row, Col = col });

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			OnGridKeyDown(e);
			if (e.Handled || e.SuppressKeyPress || rows.Count <= FixedRows || cols.Count <= FixedCols) return;
			int r = Math.Max(activeRow, FixedRows), c = Math.Max(activeCol, FixedCols);
			switch (e.KeyCode)
			{
				case Keys.Up: r = Math.Max(FixedRows, r - 1); break;
				case Keys.Down: case Keys.Enter: r = Math.Min(rows.Count - 1, r + 1); break;
				case Keys.Left: c = Math.Max(FixedCols, c - 1); break;
				case Keys.Right: c = Math.Min(cols.Count - 1, c + 1); break;
				case Keys.F2: BeginEdit(null); return;
				default: return;
			}
			SelectCell(r, c);
			e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && !char.IsControl(e.KeyChar)) BeginEdit(e.KeyChar.ToString());
		}

		/// <summary>Opens the text box on the active cell, starting from the typed text or the cell's own.</summary>
		private void BeginEdit(string typed)
		{
			if (activeRow < FixedRows || activeCol < FixedCols || IsLocked(activeRow, activeCol)) return;
			if (cols[activeCol].CellType is CellTypeEnum.ComboBox or CellTypeEnum.CheckBox) return;
			editRow = activeRow;
			editCol = activeCol;
			Rectangle rc = CellRect(editRow, editCol);
			if (cols[editCol].CellType == CellTypeEnum.Button) rc.Width -= ButtonWidth;
			editor.Bounds = Rectangle.Inflate(rc, -1, -1);
			editor.Text = typed ?? GetText(editRow, editCol);
			editor.Visible = true;
			editor.Focus();
			editor.SelectionStart = editor.Text.Length;
		}

		private void EndEdit(bool keep)
		{
			if (!editor.Visible) return;
			editor.Visible = false;
			if (keep && editor.Text != GetText(editRow, editCol))
			{
				SetCellTextEventArgs e = new SetCellTextEventArgs { Row = editRow, Col = editCol };
				SetCellText?.Invoke(this, e);
				if (!e.Cancel) SetText(editRow, editCol, editor.Text);
			}
			Focus();
		}

		private void ShowList(int row, int col)
		{
			GridComboBox combo = ComboBox(col);
			list.Items.Clear();
			foreach (object item in combo.Items) list.Items.Add(item);
			list.Bounds = CellRect(row, col);
			list.Visible = true;
			list.Focus();
			list.DroppedDown = true;
		}

		/// <summary>Puts the picked item into the active cell, then raises ComboClick with its index.</summary>
		private void PickItem()
		{
			int index = list.SelectedIndex;
			list.Visible = false;
			if (index < 0) return;
			ComboBox(activeCol).SelectedIndex = index;
			SetText(activeRow, activeCol, list.Items[index].ToString());
			ComboClick?.Invoke(this, new ComboClickEventArgs { Index = index });
			Focus();
		}
	}
}
