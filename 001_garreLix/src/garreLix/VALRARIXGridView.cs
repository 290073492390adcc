/*
 * A UserControl that shows a query result in a FlexCell grid. The rows are kept in a DataTable,
 * the grid is told only how many rows exist, and each cell's text is supplied on demand through
 * GetCellText. LoadTable runs after the column names and layout are set: it queries, builds
 * headers, fills the search-column selector and sizes the grid. Search-box edits filter the table
 * with DataTable.Select into gridrows and set issearch, which picks the row source for cell text
 * and selection. Double-click and the first menu item call registered handlers, then a method
 * found by reflection on the host form.
 */
using System;
using System.Windows.Forms;
using FlexCell;
using System.Data;

using System.ComponentModel;
using System.Reflection;

namespace garreLix
{
	public sealed class VALRARIXGridView : UserControl
	{
		public delegate void GridOpenHandler(object p0, EventArgs p1);

		/// <summary>
		/// Text of the last query built by Grid_SQL; it is rebuilt on every call from basequery,
		/// wherecond and orderbycond.
		/// </summary>
		private string query;

		/// <summary>
		/// Every row of the current result. When no search is active, grid row r (r ≥ 1) shows
		/// table row r − 1.
		/// </summary>
		private DataTable dtDataTable;

		/// <summary>
		/// Rows matched by the last Filter; used in place of dtDataTable only while issearch is
		/// true.
		/// </summary>
		private DataRow[] gridrows;

		private string basequery;

		private string wherecond;

		private string orderbycond;

		/// <summary>
		/// Picks the row source for cell text and GetSelectedDataRow. Only Filter sets it; every
		/// path that resets the row count to the full table clears it.
		/// </summary>
		private bool issearch;

		private bool cmenu;

		/// <summary>
		/// Zero-based column indexes, each followed by a string-table suffix. Double values in
		/// these columns are shown with plain ToString instead of UserProfile.formatcur. Matching
		/// uses IndexOf, so it is a substring test.
		/// </summary>
		public string unformattedColumns = string.Empty;

		/// <summary>
		/// Comma-separated column names that are searched together when the all-columns entry is
		/// chosen; when this is non-empty, Grid_FillCombo adds that entry first.
		/// </summary>
		public string searchColumnList = string.Empty;

		private VALRARIXGridView.GridOpenHandler _doubleclicked;

		private EventHandler _textChanged;

		private string _columns;

		private string _columntypes;

		private string _columnlabels;

		private string _gridmetasql;

		private IContainer components;

		private ContextMenuStrip cmenuStrip;

		private ToolStripMenuItem cmenuItemNew;

		public TextBox searchBox;

		public ComboBox columnSelector;

		private Elegant.Ui.Panel topPanel;

		private Elegant.Ui.Label lblSearch;

		private FlexCell.Grid fgrdBrowse;

		private ToolStripMenuItem cmenuItemOther;

		public VALRARIXGridView()
		{
			this.InitializeComponent();
			this.DoubleBuffered = true;
		}

		// Get
		public string GetColumnNames()
		{
			return this._columns;
		}

		// Set
		public void SetColumnNames(string p)
		{
			this._columns = p;
		}

		// Get
		public string GetColumnTypes()
		{
			return this._columntypes;
		}

		// Set
		public void SetColumnTypes(string p)
		{
			this._columntypes = p;
		}

		// Get
		public string GetColumnLabels()
		{
			return this._columnlabels;
		}

		// Set
		public void SetColumnLabels(string p)
		{
			this._columnlabels = p;
		}

		// Get
		public string GetColumnLayout()
		{
			// The layout is a comma-separated list of alternating title and width, e.g.
			// "Code,80,Name,200". It drives header text, column widths and which columns are
			// searchable.
			return this._gridmetasql;
		}

		// Set
		public void SetColumnLayout(string p)
		{
			this._gridmetasql = p;
		}

		// Get
		public bool IsContextMenuEnabled()
		{
			return this.cmenu;
		}

		// Set
		public void SetContextMenuEnabled(bool p)
		{
			// Attaching or detaching cmenuStrip on the inner grid is what actually enables the
			// menu; cmenu only records the choice for IsContextMenuEnabled.
			if (!p)
			{
				this.fgrdBrowse.ContextMenuStrip = null;
			}
			else
			{
				this.fgrdBrowse.ContextMenuStrip = this.cmenuStrip;
			}
			this.cmenu = p;
		}

		public void AddOpenHandler(VALRARIXGridView.GridOpenHandler p)
		{
			// Lock-free add: Delegate.Combine builds a new invocation list, and CompareExchange
			// installs it only if _doubleclicked still holds the value that was read. If another
			// thread changed it in between, the loop retries with the fresh value. The three
			// methods below use the same pattern.
			VALRARIXGridView.GridOpenHandler current = this._doubleclicked;
			VALRARIXGridView.GridOpenHandler original;
			do
			{
				original = current;
				VALRARIXGridView.GridOpenHandler value = (VALRARIXGridView.GridOpenHandler)Delegate.Combine(original, p);
				current = System.Threading.Interlocked.CompareExchange<VALRARIXGridView.GridOpenHandler>(ref this._doubleclicked, value, original);
			}
			while (current != original);
		}

		public void RemoveOpenHandler(VALRARIXGridView.GridOpenHandler p)
		{
			VALRARIXGridView.GridOpenHandler current = this._doubleclicked;
			VALRARIXGridView.GridOpenHandler original;
			do
			{
				original = current;
				VALRARIXGridView.GridOpenHandler value = (VALRARIXGridView.GridOpenHandler)Delegate.Remove(original, p);
				current = System.Threading.Interlocked.CompareExchange<VALRARIXGridView.GridOpenHandler>(ref this._doubleclicked, value, original);
			}
			while (current != original);
		}

		public void AddSelectionChangedHandler(EventHandler p)
		{
			EventHandler current = this._textChanged;
			EventHandler original;
			do
			{
				original = current;
				EventHandler value = (EventHandler)Delegate.Combine(original, p);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._textChanged, value, original);
			}
			while (current != original);
		}

		public void RemoveSelectionChangedHandler(EventHandler p)
		{
			EventHandler current = this._textChanged;
			EventHandler original;
			do
			{
				original = current;
				EventHandler value = (EventHandler)Delegate.Remove(original, p);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._textChanged, value, original);
			}
			while (current != original);
		}

		private bool Grid_SQL()
		{
			// The query is a string-table prefix, the configured column names, a second fixed
			// piece and basequery. The where and order-by texts are appended only when they differ
			// from string.Empty.
			this.query = StringTable.elf(1331057993) + this.GetColumnNames() + StringTable.elf(1331058239) + this.basequery;
			if (this.wherecond != string.Empty)
			{
				this.query = this.query + StringTable.elf(1331058021) + this.wherecond;
			}
			if (this.orderbycond != string.Empty)
			{
				this.query = this.query + StringTable.elf(1330962094) + this.orderbycond;
			}
			// GetTable is called statically; the SQLQuery instance is only opened and closed
			// around it. The method returns true on every path that completes.
			SQLQuery sqlQuery = new SQLQuery(true);
			this.dtDataTable = SQLQuery.GetTable(this.query, null);
			sqlQuery.CloseCon();
			return true;
		}

		private bool Grid_InitHeaders()
		{
			if (this.GetColumnLayout() == null)
			{
				Msg.Warning(StringTable.elf(1330962105));
				return false;
			}
			string layout = this.GetColumnLayout();
			char[] separator = new char[]
			{
				','
			};
			string[] parts = layout.Split(separator);
			if (parts.Length == 0)
			{
				Msg.Warning(StringTable.elf(1330962105));
				return false;
			}
			// Column 0 holds row numbers, so data columns start at 1. For "Code,80,Name,200" there
			// are 4 parts and Cols = 4/2 + 1 = 3: column 1 gets Code and width 80, column 2 gets
			// Name and width 200. An odd trailing part gets no column.
			this.fgrdBrowse.Cols = parts.Length / 2 + 1;
			for (int i = 0; i < parts.Length - 1; i += 2)
			{
				int width;
				this.fgrdBrowse.Cell(0, i / 2 + 1).Text = parts[i];
				// A width that fails to parse becomes 0, giving that column zero width.
				int.TryParse(parts[i + 1], out width);
				this.fgrdBrowse.Column(i / 2 + 1).Width = (short)width;
			}
			return true;
		}

		private void Grid_FillCombo()
		{
			string layout = this.GetColumnLayout();
			char[] separator = new char[]
			{
				','
			};
			// Column names are matched to layout pairs by position: column i uses titles[2i] as
			// its label and titles[2i+1] as its width. Only columns with a non-zero width are
			// offered for search. Items are added without clearing the selector, so each call
			// appends another set.
			string[] titles = layout.Split(separator);//title
			string names = this.GetColumnNames();
			char[] separator2 = new char[]
			{
				','
			};
			string[] columns = names.Split(separator2);
			string[] types = null;
			if (this.GetColumnTypes() != null)
			{
				string typelist = this.GetColumnTypes();
				char[] separator3 = new char[]
				{
					','
				};
				types = typelist.Split(separator3);
			}
			if (this.searchColumnList != string.Empty)
			{
				ColumnField allField = default(ColumnField);
				allField.column = StringTable.elf(1330962139);
				allField.title = StringTable.elf(1330962157);
				this.columnSelector.Items.Add(allField);
			}
			int titleIndex = 0;
			for (int i = 0; i < columns.Length; i++)
			{
				if (System.Convert.ToInt32(titles[titleIndex + 1]) != 0)
				{
					ColumnField field = default(ColumnField);
					field.column = columns[i];
					field.title = titles[titleIndex];
					if (types != null)
					{
						field.coltype = types[i];
					}
					else
					{
						// With no column types configured, every entry gets the same string-table
						// type.
						field.coltype = StringTable.elf(1330962175);
					}
					this.columnSelector.Items.Add(field);
				}
				titleIndex += 2;
			}
			// Index 0 is the all-columns entry when searchColumnList is set, and otherwise the
			// first column with a non-zero width. The selector is created hidden, so this default
			// is what Filter uses unless code changes it.
			this.columnSelector.SelectedIndex = 0;//default selected index
		}

		/// <summary>
		/// The query must fill dtDataTable before the row count is set, and the headers need the
		/// layout. The row count is the number of data rows plus one for the header row. Returns
		/// false only when the layout is null.
		/// </summary>
		public bool LoadTable(string _dataquery, string _defaultwherecond, string _orderbycond)
		{
			this.basequery = _dataquery;
			this.orderbycond = _orderbycond;
			this.wherecond = _defaultwherecond;
			if (!this.Grid_SQL())
			{
				return false;
			}
			if (!this.Grid_InitHeaders())
			{
				return false;
			}
			this.Grid_FillCombo();
			// AutoRedraw is switched off while Rows changes and back on afterwards; the same
			// pattern is used wherever the row count is reset.
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
			this.issearch = false;
			return true;
		}

		private void Grid_Search(string p)
		{
			// p is a DataTable.Select filter expression built by Filter; the matching rows become
			// the search row source.
			this.gridrows = this.dtDataTable.Select(p);
		}

		public void SetDataSource(DataTable p)
		{
			// Replaces the rows without running a query. Headers, widths and the selector keep
			// their earlier setup, so the new table's columns must line up with the configured
			// layout.
			this.dtDataTable = p;
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
			this.issearch = false;
		}

		public void Reload()
		{
			// Reruns the stored basequery with its conditions, leaves headers and selector
			// untouched, and drops any active search.
			this.Grid_SQL();
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
			this.issearch = false;
		}

		private void VALRARIXGridView_Resize(object sender, EventArgs e)
		{
			this.topPanel.Width = base.Width;
			this.fgrdBrowse.Width = base.Width - 1;
			// The grid's height leaves 40 pixels of the control for the search panel area.
			this.fgrdBrowse.Height = base.Height - 40;
		}

		private bool Filter()
		{
			if (this.GetColumnLayout() == null)
			{
				return false;
			}
			if (this.GetColumnNames() == null)
			{
				return false;
			}
			string filter = string.Empty;
			// The selected item is unboxed as ColumnField, so the selector must already hold an
			// item from Grid_FillCombo. The search text has one string-table token removed and two
			// others substituted before it goes into the expression.
			ColumnField field = (ColumnField)this.columnSelector.SelectedItem;
			string searchText = this.searchBox.Text;
			searchText = searchText.Replace(StringTable.elf(1331049907), string.Empty);
			searchText = searchText.Replace(StringTable.elf(1331044766), StringTable.elf(1330925975));
			searchText = searchText.Replace(StringTable.elf(1331083157), StringTable.elf(1330925981));
			// All-columns search gives each listed name the same clause, with a string-table
			// connector between entries. Names a,b produce clause(a) + connector + clause(b), with
			// no connector after the last.
			if (field.column == StringTable.elf(1330962139) && this.searchColumnList != string.Empty)
			{
				string columnList = this.searchColumnList;
				char[] separator = new char[]
				{
					','
				};
				string[] names = columnList.Split(separator);
				for (int i = 0; i < names.Length; i++)
				{
					string previous = filter;
					filter = string.Concat(new string[]
					{
						previous,
						names[i],
						StringTable.elf(1330962162),
						searchText,
						StringTable.elf(1330960643)
					});
					if (i != names.Length - 1)
					{
						filter += StringTable.elf(1330960666);
					}
				}
			}
			else
			{
				// Single-column search uses the selected entry's column name with the same clause
				// pieces.
				filter = field.column + StringTable.elf(1330962162) + searchText + StringTable.elf(1330960643);
			}
			if (filter != string.Empty)
			{
				this.Grid_Search(filter);
				this.issearch = true;
				this.fgrdBrowse.AutoRedraw = false;
				// The grid now shows only the matches: one row per gridrows entry, plus the header
				// row.
				this.fgrdBrowse.Rows = this.gridrows.Length + 1;
				this.fgrdBrowse.AutoRedraw = true;
				this.fgrdBrowse.Refresh();
			}
			return true;
		}

		private void tbSearch_TextChanged(object sender, EventArgs e)
		{
			this.issearch = false;
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
		}

		public int GetSelectedRowId()
		{
			if (this.fgrdBrowse.Rows > 1)
			{
				int row = this.fgrdBrowse.ActiveCell.Row;
				// Reads the integer in the last grid column of the active row, so the layout is
				// expected to end with an id column. Returns -1 when only the header row exists.
				return this.fgrdBrowse.Cell(row, this.fgrdBrowse.Cols - 1).IntegerValue;
			}
			return -1;
		}

		public int GetActiveCellInt(int p)
		{
			// Unlike GetSelectedRowId, this also returns -1 when the header row is active. p is a
			// grid column index, where 1 is the first data column.
			if (this.fgrdBrowse.Rows > 0 && this.fgrdBrowse.ActiveCell.Row > 0)
			{
				return this.fgrdBrowse.Cell(this.fgrdBrowse.ActiveCell.Row, p).IntegerValue;
			}
			return -1;
		}

		public DataRow GetSelectedDataRow()//select single row based on ActiveCell value
		{
			if (this.fgrdBrowse.Rows > 1)
			{
				DataRow result;
				if (this.issearch)
				{
					// During a search, grid row r maps to index r − 1 of gridrows; otherwise it
					// maps to r − 1 of the full table.
					result = this.gridrows[this.fgrdBrowse.ActiveCell.Row - 1];
				}
				else
				{
					result = this.dtDataTable.Rows[this.fgrdBrowse.ActiveCell.Row - 1];
				}
				return result;
			}
			return null;
		}

		private void List_DoubleClick(object sender, EventArgs e)
		{
			// Registered open handlers run first, wherever the click landed; the form-level action
			// below runs only for a data row.
			if (this._doubleclicked != null)
			{
				this._doubleclicked(sender, e);
			}
			if (this.fgrdBrowse.Rows == 0 || this.fgrdBrowse.ActiveCell.Row == 0)
			{
				return;
			}
			// Looks up a control by a string-table name anywhere on the host form and, if found,
			// reads one of its properties through reflection as a bool. When that value is false,
			// the double-click does nothing more.
			Control[] found = this.FindForm().Controls.Find(StringTable.elf(1330960687), true);
			if (found.Length == 0)
			{
				return;
			}
			object obj = found[0];//the button
			if (obj != null)
			{
				Elegant.Ui.Button button = (Elegant.Ui.Button)obj;
				bool enabled = System.Convert.ToBoolean(button.GetType().GetProperty(StringTable.elf(1330969637)).GetValue(button, null));
				if (!enabled)
				{
					return;
				}
			}
			// Last, calls a public parameterless method with a string-table name on the host form,
			// if its type has one; the result is ignored.
			MethodInfo method = this.FindForm().GetType().GetMethod(StringTable.elf(1330960703));
			if (method != null)
			{
				method.Invoke(this.FindForm(), null);
			}
		}

		private void cmenuItemNew_Click(object sender, EventArgs e)
		{
			// The first context menu item reuses the whole double-click path, including the
			// handlers and the form method.
			this.List_DoubleClick(sender, e);
		}

		private void cmenuItemRefresh_Click(object sender, EventArgs e)
		{
			// Wired to the search box's TextChanged, so each edit either filters again or, when
			// the box is empty, restores the full table and clears the search state.
			if (this.searchBox.Text != string.Empty)
			{
				this.Filter();
				return;
			}
			this.issearch = false;
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
			this.fgrdBrowse.Refresh();
		}

		private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A change of search column reapplies the current text against the new column.
			if (this.searchBox.Text != string.Empty)
			{
				this.Filter();
				return;
			}
			this.issearch = false;
			this.fgrdBrowse.AutoRedraw = false;
			this.fgrdBrowse.Rows = this.dtDataTable.Rows.Count + 1;
			this.fgrdBrowse.AutoRedraw = true;
			this.fgrdBrowse.Refresh();
		}

		private void fgrdBrowse_Resize(object sender, EventArgs e)
		{
			this.searchBox.Width = this.topPanel.Width - 100;
		}

		private void VALRARIXGridView_Load(object sender, EventArgs e)
		{
		}

		private void VALRARIXGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// A plain Down arrow in the search box moves focus to the grid, but only when the grid
			// has at least one row.
			if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Down && this.fgrdBrowse.Rows > 0)
			{
				this.fgrdBrowse.Focus();
			}
		}

		private void VALRARIXGridView_TextChanged(object sender, EventArgs e)
		{
			// Raised from the grid's SelChange with the grid as sender; it forwards to handlers
			// added through AddSelectionChangedHandler.
			if (this._textChanged != null)
			{
				this._textChanged(sender, e);
			}
		}

		private void VALRARIXGridView_Opening(object sender, CancelEventArgs e)
		{
		}

		private void cmenuItemPrint_Click(object sender, EventArgs e)
		{
			if (this.fgrdBrowse.Rows == 0)
			{
				return;
			}
			// Runs a public parameterless method with a string-table name on the host form, and
			// shows a warning when the form's type has no such method.
			MethodInfo method = this.FindForm().GetType().GetMethod(StringTable.elf(1330960688));
			if (method != null)
			{
				method.Invoke(this.FindForm(), null);
				return;
			}
			Msg.Warning(StringTable.elf(1330960707));
		}

		private void fgrdBrowse_GetCellText(object sender, Grid.GetCellTextEventArgs e)
		{
			if (e.Row == 0 && e.Col > 0)
			{
				if (this.GetColumnLayout() == null)
				{
					e.Changed = true;
				}
				else
				{
					string layout = this.GetColumnLayout();
					char[] separator = new char[]
					{
					','
					};
					string[] parts = layout.Split(separator);
					// Header titles sit at even indexes of the layout: column 1 uses parts[0],
					// column 2 uses parts[2], column 3 uses parts[4]. Both branches amount to (Col
					// − 1) × 2.
					int index = (e.Col > 1) ? ((e.Col - 1) * 2) : (e.Col - 1);
					e.Text = parts[index];
					e.Changed = true;
				}
			}
			else if (e.Col == 0)
			{
				e.Changed = true;
			}
			else
			{
				if (this.GetColumnNames() == null)
				{
					return;
				}
				DataRow dataRow;
				// Data cells read column Col − 1 of the DataRow for grid row Row − 1, so grid
				// column order follows the query's column order.
				if (this.issearch)
				{
					dataRow = this.gridrows[e.Row - 1];
				}
				else
				{
					dataRow = this.dtDataTable.Rows[e.Row - 1];
				}
				string cellText = string.Empty;
				// The value's runtime type name is compared with two string-table names. One match
				// converts to DateTime and formats with UserProfile.datefmt; the other converts to
				// double and formats with UserProfile.formatcur. Anything else uses ToString.
				if (dataRow[e.Col - 1].GetType().ToString() == StringTable.elf(1331056653))
				{
					cellText = System.Convert.ToDateTime(dataRow[e.Col - 1]).ToString(UserProfile.datefmt);
				}
				else if (dataRow[e.Col - 1].GetType().ToString() == StringTable.elf(1331046531))
				{
					double value = System.Convert.ToDouble(dataRow[e.Col - 1]);
					if (this.unformattedColumns != string.Empty)
					{
						// For example, when index 2 is listed in unformattedColumns, grid column 3
						// shows the raw double instead of the currency format.
						if (this.unformattedColumns.IndexOf(e.Col - 1 + StringTable.elf(1331052494)) != -1)
						{
							cellText = value.ToString();
						}
						else
						{
							cellText = value.ToString(UserProfile.formatcur);
						}
					}
					else
					{
						cellText = value.ToString(UserProfile.formatcur);
					}
				}
				else
				{
					cellText = dataRow[e.Col - 1].ToString();
				}
				e.Text = cellText;
				e.Changed = true;
			}
		}

		private void fgrdBrowse_SetCellText(object sender, Grid.SetCellTextEventArgs e)
		{  
			if (e.Row > 0 && e.Col > 0)
			{
				// Cancelling every edit to a data cell keeps the grid read-only; its text always
				// comes from the data source.
				e.Cancel = true;
			}
		}

		private void fgrdBrowse_DoubleClick(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (this.gridrows != null)
			{
				this.gridrows = null;
			}
			// The table is cleared and released only when it has rows; an empty table stays
			// referenced. A full garbage collection is then forced on every dispose, before
			// components and the base control are released.
			if (this.dtDataTable != null && this.dtDataTable.Rows.Count > 0)
			{
				this.dtDataTable.Clear();
				this.dtDataTable = null;
			}
			GC.Collect();
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the child controls and wires their events. The search box's TextChanged goes to
		/// cmenuItemRefresh_Click, and the column selector starts hidden. The grid's GetCellText
		/// and SetCellText supply cell text and block edits, SelChange forwards to the
		/// selection-changed handlers, and DoubleClick goes to List_DoubleClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VALRARIXGridView));
			this.cmenuStrip = new ContextMenuStrip(this.components);
			this.cmenuItemNew = new ToolStripMenuItem();
			this.cmenuItemOther = new ToolStripMenuItem();
			this.searchBox = new TextBox();
			this.columnSelector = new ComboBox();
			this.topPanel = new Elegant.Ui.Panel();
			this.lblSearch = new Elegant.Ui.Label();
			this.fgrdBrowse = new FlexCell.Grid();
			this.cmenuStrip.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmenuStrip
			// 
			this.cmenuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.cmenuItemNew,
				this.cmenuItemOther
			});
			this.cmenuStrip.Name = StringTable.elf(1331079599);
			this.cmenuStrip.Size = new System.Drawing.Size(162, 48);
			this.cmenuStrip.Opening += new CancelEventHandler(this.VALRARIXGridView_Opening);
			// 
			// cmenuItemNew
			// 
			this.cmenuItemNew.Name = StringTable.elf(1331079615);
			this.cmenuItemNew.Size = new System.Drawing.Size(111, 22);
			this.cmenuItemNew.Text = StringTable.elf(1330960760);
			this.cmenuItemNew.Click += new EventHandler(this.cmenuItemNew_Click);
			// 
			// cmenuItemOther
			// 
			this.cmenuItemOther.Name = StringTable.elf(1330960780);
			this.cmenuItemOther.Size = new System.Drawing.Size(161, 22);
			this.cmenuItemOther.Text = StringTable.elf(1330960786);
			this.cmenuItemOther.Click += new EventHandler(this.fgrdBrowse_DoubleClick);
			// 
			// searchBox
			// 
			this.searchBox.Location = new System.Drawing.Point(52, 7);
			this.searchBox.Name = StringTable.elf(1330960827);
			this.searchBox.Size = new System.Drawing.Size(245, 20);
			this.searchBox.TabIndex = 3;
			this.searchBox.TextChanged += new EventHandler(this.cmenuItemRefresh_Click);
			this.searchBox.KeyDown += new KeyEventHandler(this.VALRARIXGridView_KeyDown);
			// 
			// columnSelector
			// 
			this.columnSelector.Location = new System.Drawing.Point(4, 33);
			this.columnSelector.Name = StringTable.elf(1330960843);
			this.columnSelector.Size = new System.Drawing.Size(39, 22);
			this.columnSelector.TabIndex = 1;
			this.columnSelector.Visible = false;
			this.columnSelector.SelectedIndexChanged += new EventHandler(this.comboBoxFilter_SelectedIndexChanged);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.topPanel.Controls.Add(this.lblSearch);
			this.topPanel.Controls.Add(this.searchBox);
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = StringTable.elf(1330960856);
			this.topPanel.Size = new System.Drawing.Size(408, 36);
			this.topPanel.TabIndex = 4;
			this.topPanel.Text = StringTable.elf(1331083455);
			this.topPanel.UseVisualThemeForBackground = false;
			this.topPanel.Click += new EventHandler(this.fgrdBrowse_Resize);
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new System.Drawing.Point(8, 10);
			this.lblSearch.Name = StringTable.elf(1331051140);
			this.lblSearch.Size = new System.Drawing.Size(40, 14);
			this.lblSearch.TabIndex = 4;
			this.lblSearch.Text = StringTable.elf(1330960873);
			// 
			// fgrdBrowse
			// 
			this.fgrdBrowse.AllowUserSort = true;
			this.fgrdBrowse.BackColorBkg = System.Drawing.Color.WhiteSmoke;
			this.fgrdBrowse.BackColorFixed = System.Drawing.Color.GhostWhite;
			this.fgrdBrowse.BackColorFixedSel = System.Drawing.Color.GhostWhite;
			this.fgrdBrowse.BorderColor = System.Drawing.Color.LightGray;
			this.fgrdBrowse.BorderStyle = BorderStyleEnum.Light3D;
			this.fgrdBrowse.CellBorderColor = System.Drawing.Color.LightGray;
			this.fgrdBrowse.CellBorderColorFixed = System.Drawing.Color.LightGray;
			this.fgrdBrowse.CheckedImage = (System.Drawing.Bitmap)resources.GetObject(StringTable.elf(1330960892));
			this.fgrdBrowse.Cols = 3;
			this.fgrdBrowse.Cursor = Cursors.Hand;
			this.fgrdBrowse.DefaultFont = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f);
			this.fgrdBrowse.DefaultRowHeight = 17;
			this.fgrdBrowse.DisplayFocusRect = false;
			this.fgrdBrowse.DisplayRowArrow = true;
			this.fgrdBrowse.DisplayRowNumber = true;
			this.fgrdBrowse.Dock = DockStyle.Fill;
			this.fgrdBrowse.FixedRowColStyle = FixedRowColStyleEnum.XP;
			this.fgrdBrowse.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fgrdBrowse.Location = new System.Drawing.Point(0, 36);
			this.fgrdBrowse.Name = StringTable.elf(1330960385);
			this.fgrdBrowse.Rows = 3;
			this.fgrdBrowse.SelectionBorderColor = System.Drawing.Color.DarkGray;
			this.fgrdBrowse.Size = new System.Drawing.Size(408, 209);
			this.fgrdBrowse.TabIndex = 5;
			this.fgrdBrowse.UncheckedImage = (System.Drawing.Bitmap)resources.GetObject(StringTable.elf(1330960407));
			this.fgrdBrowse.GetCellText += new Grid.GetCellTextEventHandler(this.fgrdBrowse_GetCellText);
			this.fgrdBrowse.SetCellText += new Grid.SetCellTextEventHandler(this.fgrdBrowse_SetCellText);
			this.fgrdBrowse.SelChange += delegate { this.VALRARIXGridView_TextChanged(this.fgrdBrowse, EventArgs.Empty); };
			this.fgrdBrowse.DoubleClick += new EventHandler(this.List_DoubleClick);
			// 
			// VALRARIXGridView
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.fgrdBrowse);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.columnSelector);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = StringTable.elf(1330960442);
			this.Size = new System.Drawing.Size(408, 245);
			this.Load += new EventHandler(this.VALRARIXGridView_Load);
			this.Resize += new EventHandler(this.VALRARIXGridView_Resize);
			this.cmenuStrip.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
