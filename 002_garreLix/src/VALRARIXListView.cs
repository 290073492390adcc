/*
 * A searchable list control that loads a query result into a DataTable and shows it in a
 * virtual-mode list, building each visible row on demand in MasterList_RetrieveVirtualItem. Init
 * must run first: it stores the table, condition and order, runs the query, creates the headers
 * from Titles and fills the search-field combo. Typing in the search box filters the table locally
 * with DataTable.Select into Results, and the Searching flag then switches every row lookup
 * (display, selection, navigation, GetTable) from dTable.Rows to Results. VirtualListSize must
 * always match whichever of the two sources is active. Selection, double-click and record-count
 * changes are reported through custom events whose handlers are added with lock-free
 * compare-and-swap loops.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;

using teldeVex;

namespace garreLix
{
    /// <summary>
    /// Callers set Columns, Titles and optionally ColTypes, ColSeq and NoFormats before calling
    /// Init, because Init reads all of them.
    /// </summary>
    public class VALRARIXListView : UserControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip ctxMenu;
        /// <summary>
        /// Runs in virtual mode, so it holds no items of its own; every displayed row is produced
        /// by MasterList_RetrieveVirtualItem.
        /// </summary>
        public teldeVex.TALRIDEXView List;
        private ToolStripMenuItem ctxOpen;
        public TextBox txtSearch;
        public ComboBox cbFields;
        private ToolStripMenuItem ctxMemoryClear;
        private Elegant.Ui.Panel pnlSearch;
        private Elegant.Ui.Label lblSearch;
        private System.Windows.Forms.Panel pnlList;

        #endregion

        #region Member Variables

        /// <summary>
        /// The last SELECT text built by Query.
        /// </summary>
        private string            Q;
        private DataTable         dTable;
        /// <summary>
        /// The rows matching the current search; only meaningful while Searching is true.
        /// </summary>
        private DataRow[]         Results;

        /// <summary>
        /// Saved by Init so that UpdateList() can rerun the same query later.
        /// </summary>
        private string            Tables;
        private string            Condition;
        private string            Orderby;

        /// <summary>
        /// When true, list indices refer to Results; when false, they refer to dTable.Rows.
        /// </summary>
        private bool              Searching = false;
        private bool              ShowCtxMenu = false;
        private RecordEventHandler RecChanged;

        /// <summary>
        /// ColTypes split by comma, indexed by column position; null when no ColTypes is set, in
        /// which case formatting falls back to the value's runtime type.
        /// </summary>
        private string[]          Types;

        private DClick            DoubleClick;

        private EventHandler      SelectChanged;
        private EventHandler      CheckAttach;

        private string            TypesStr;
        private string            ColumnsStr;
        private string            TitlesStr;
        private string            LocTitlesStr;

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Column positions that skip currency formatting, each followed by a comma, e.g. "2,5,"
        /// leaves columns 2 and 5 as plain numbers.
        /// </summary>
        public string NoFormats = String.Empty;
        /// <summary>
        /// Comma-separated column names searched together when "All Columns" is chosen; when this
        /// is empty, that combo entry is not offered.
        /// </summary>
        public string ColSeq = String.Empty;

        #endregion

        #region Constructor and Destructor

        public VALRARIXListView()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Drops the result rows and clears the loaded table before the usual component disposal;
        /// dTable is only cleared when it has rows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Results != null) Results = null;

            if (dTable != null && dTable.Rows.Count > 0) {
                dTable.Clear();
                dTable = null;
            }

            System.GC.Collect();
            
            if (disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. The list uses VirtualMode with the context menu attached, the
        /// search box's KeyDown is routed to MasterList_KeyDown, the field combo and the "Clear
        /// Memory" item start hidden, and clicking the search panel resizes the search box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxMenu = new ContextMenuStrip(this.components);
            this.ctxOpen = new ToolStripMenuItem();
            this.ctxMemoryClear = new ToolStripMenuItem();
            this.txtSearch = new TextBox();
            this.cbFields = new ComboBox();
            this.pnlSearch = new Elegant.Ui.Panel();
            this.lblSearch = new Elegant.Ui.Label();
            this.List = new teldeVex.TALRIDEXView(this.components);
            this.pnlList = new System.Windows.Forms.Panel();
            this.ctxMenu.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new ToolStripItem[] {
                this.ctxOpen,
                this.ctxMemoryClear});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new Size(200, 70);
            // 
            // ctxOpen
            // 
            this.ctxOpen.Name = "ctxOpen";
            this.ctxOpen.Size = new Size(199, 22);
            this.ctxOpen.Text = "Open";
            this.ctxOpen.Click += new EventHandler(this.menuItem1_Click);
            // 
            // ctxMemoryClear
            // 
            this.ctxMemoryClear.Name = "ctxMemoryClear";
            this.ctxMemoryClear.Size = new Size(199, 22);
            this.ctxMemoryClear.Text = "Clear Memory";
            this.ctxMemoryClear.Visible = false;
            this.ctxMemoryClear.Click += new EventHandler(this.ctxMemoryClear_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(52, 6);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(335, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new KeyEventHandler(this.MasterList_KeyDown);
            // 
            // cbFields
            // 
            this.cbFields.Location = new Point(4, 33);
            this.cbFields.Name = "cbFields";
            this.cbFields.Size = new Size(39, 22);
            this.cbFields.TabIndex = 1;
            this.cbFields.Visible = false;
            this.cbFields.SelectedIndexChanged += new EventHandler(this.guiSearchFields_SelectedIndexChanged);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Location = new Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(408, 32);
            this.pnlSearch.TabIndex = 4;
            this.pnlSearch.Text = "pnlList";
            this.pnlSearch.Click += new EventHandler(this.txtSearch_Resize);
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new Point(8, 8);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(40, 14);
            this.lblSearch.TabIndex = 4;
            this.lblSearch.Text = "Search";
            // 
            // List
            // 
            this.List.BackColor = Color.GhostWhite;
            this.List.BorderStyle = BorderStyle.None;
            this.List.ContextMenuStrip = this.ctxMenu;
            this.List.Dock = DockStyle.Fill;
            this.List.FullRowSelect = true;
            this.List.GridLines = true;
            this.List.HideSelection = false;
            this.List.Location = new Point(0, 0);
            this.List.Name = "List";
            this.List.Size = new Size(408, 213);
            this.List.TabIndex = 1;
            this.List.Tag = "MasterList";
            this.List.UseCompatibleStateImageBehavior = false;
            this.List.View = View.Details;
            this.List.VirtualMode = true;
            this.List.ColumnClick += new ColumnClickEventHandler(this.MasterList_ColumnClick);
            this.List.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.MasterList_RetrieveVirtualItem);
            this.List.SelectedIndexChanged += new EventHandler(this.MasterList_SelectedIndexChanged);
            this.List.DoubleClick += new EventHandler(this.List_DoubleClick);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.List);
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.Location = new Point(0, 32);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new Size(408, 213);
            this.pnlList.TabIndex = 5;
            // 
            // VALRARIXListView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.cbFields);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VALRARIXListView";
            this.Size = new Size(408, 245);
            this.Resize += new EventHandler(this.MasterList_Resize);
            this.ctxMenu.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Event Handlers

        /// <summary>
        /// Raised after the visible row set changes (Init, a search, clearing the search), so
        /// listeners can refresh counts. Add and remove read the current delegate, build the
        /// combined one, and swap it in only if no other thread has changed the field meanwhile,
        /// retrying otherwise.
        /// </summary>
        public event RecordEventHandler RecordsChanged
        {
            add {
                RecordEventHandler rc;
                RecordEventHandler rc2;
                do {
                    rc = RecChanged;
                    rc2 = (RecordEventHandler) System.Delegate.Combine (rc, value);
                } while (System.Threading.Interlocked.CompareExchange<RecordEventHandler>(ref RecChanged, rc2, rc) != rc);
            }
            remove {
                RecordEventHandler rc;
                RecordEventHandler rc2;
                do {
                    rc = RecChanged;
                    rc2 = (RecordEventHandler) System.Delegate.Remove (rc, value);
                } while (System.Threading.Interlocked.CompareExchange<RecordEventHandler>(ref RecChanged, rc2, rc) != rc);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Comma-separated type names ("datetime", "currency", "double" or anything else for plain
        /// text), in the same order as Columns.
        /// </summary>
        public string ColTypes
        {
            set { TypesStr = value; }
            get { return TypesStr; }
        }

        /// <summary>
        /// Comma-separated column names, used both as the SELECT list and to read each row for
        /// display and sorting, so their order must match the Titles pairs.
        /// </summary>
        public string Columns
        {
            set { ColumnsStr = value; }
            get { return ColumnsStr; }
        }

        /// <summary>
        /// Comma-separated name,width pairs, one pair per entry in Columns, e.g.
        /// "Code,100,Name,200,Id,0".
        /// </summary>
        public string Titles
        {
            set { TitlesStr = value; }
            get { return TitlesStr; }
        }

        public string LocTitles
        {
            set { LocTitlesStr = value; }
            get { return LocTitlesStr; }
        }

        /// <summary>
        /// Detaching the strip from the list disables the right-click menu; setting true reattaches
        /// the same ctxMenu.
        /// </summary>
        public bool ShowContextMenu
        {
            get { return ShowCtxMenu; }
            set { 
                if (value == false) List.ContextMenuStrip = null;
                else List.ContextMenuStrip = ctxMenu;
                ShowCtxMenu = value;
            }
        }

        /// <summary>
        /// Raised on a double-click (or the "Open" menu item) before the control tries to launch
        /// the form's edit action.
        /// </summary>
        public event DClick ListDoubleClick
        {
            add {
                DClick dc;
                DClick dc2;
                do {
                    dc = DoubleClick;
                    dc2 = (DClick) Delegate.Combine (dc, value);
                } while (System.Threading.Interlocked.CompareExchange<DClick>(ref DoubleClick, dc2, dc) != dc);
            }
            remove {
                DClick dc;
                DClick dc2;
                do {
                    dc = DoubleClick;
                    dc2 = (DClick) Delegate.Remove (dc, value);
                } while (System.Threading.Interlocked.CompareExchange<DClick>(ref DoubleClick, dc2, dc) != dc);
            }
        }

        public event EventHandler SelectedIndexChanged
        {
            add {
                EventHandler he;
                EventHandler he2;
                do {
                    he = SelectChanged;
                    he2 = (EventHandler) Delegate.Combine (he, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref SelectChanged, he2, he) != he);
            }
            remove {
                EventHandler he;
                EventHandler he2;
                do {
                    he = SelectChanged;
                    he2 = (EventHandler) Delegate.Remove (he, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref SelectChanged, he2, he) != he);
            }
        }

        /// <summary>
        /// Raised on each selection change, right after SelectedIndexChanged.
        /// </summary>
        public event EventHandler CheckAttachment
        {
            add {
                EventHandler he;
                EventHandler he2;
                do {
                    he = CheckAttach;
                    he2 = (EventHandler) Delegate.Combine (he, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref CheckAttach, he2, he) != he);
            }
            remove {
                EventHandler he;
                EventHandler he2;
                do {
                    he = CheckAttach;
                    he2 = (EventHandler) Delegate.Remove (he, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref CheckAttach, he2, he) != he);
            }
        }
        
        #endregion
    
        #region Private Functions

        /// <summary>
        /// Builds the SELECT text from the saved pieces, leaving out any empty clause: Columns
        /// "code,name,id", Tables "items", Condition "" and Orderby "code" give "select
        /// code,name,id from items order by code". It returns true regardless of the result.
        /// </summary>
        private bool Query()
        {
            Q = "select " + Columns + " from " + Tables;    
            if (Condition != String.Empty) Q += " where " + Condition;
            if (Orderby != String.Empty) Q += " order by " + Orderby;

            dTable = SQLQuery.GetTable(Q, null);
            return true;
        }

        /// <summary>
        /// Adds one header per title/width pair by stepping through the split array two at a time;
        /// a width that does not parse becomes 0. For example, "Code,100,Id,0" gives headers Code
        /// (100) and Id (0).
        /// </summary>
        private bool AddColumns()
        {
            if (Titles == null) {
                Msg.Warning("List Columns are not defined.");
                return false;
            }

            string[] arrTitles;
            int w;

            arrTitles = Titles.Split(',');
            if (arrTitles.Length == 0) {
                Msg.Warning("List Columns are not defined.");
                return false;
            }

            for (int i = 0; i < arrTitles.Length; i += 2) {
                ColumnHeader c = new ColumnHeader();
                c.Text = arrTitles[i];

                int.TryParse(arrTitles[i+1], out w);
                c.Width = w;                
                List.Columns.Add(c);
            }
            return true;
        }

        /// <summary>
        /// Fills the search-field combo with one entry per column that has a non-zero width, led by
        /// "All Columns" when ColSeq is set, and selects the first entry.
        /// </summary>
        private void SetColumnCombo()
        {
            string[] titles;
            string[] columns;
            ColumnField cfield;

            titles = Titles.Split(',');
            columns = Columns.Split(',');

            if (ColTypes != null)
                Types = ColTypes.Split(',');

            if (ColSeq != String.Empty) {
                cfield = new ColumnField();
                cfield.column = "allcol";
                cfield.title = "All Columns";
                cbFields.Items.Add(cfield);
            }
            
            int t_index = 0;
            
            for (int i = 0; i < columns.Length; i++) {
                // Column i's width is at position 2i+1 of the titles array, so t_index advances by
                // two per column; with "Code,100,Id,0", Code is offered and the zero-width Id is
                // not.
                int col = Convert.ToInt32(titles[t_index+1]);

                if (col != 0) {
                    cfield = new ColumnField();
                    cfield.column = columns[i];
                    cfield.title = titles[t_index];
                
                    // Types is indexed by column position, not by combo position, so hidden
                    // columns still use up a type slot.
                    if (Types != null)
                        cfield.coltype = Types[i];
                    else
                        cfield.coltype = "string";
                
                    cbFields.Items.Add(cfield);
                }
            
                t_index += 2;
            }

           // Setting the index raises SelectedIndexChanged, which resets the list to the full
           // table while the search box is empty.
           cbFields.SelectedIndex = 0;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Must run before anything else: it loads the data, builds the headers and combo, sizes
        /// the virtual list to all rows and raises RecordsChanged. Its results are added to the
        /// existing headers and combo items, not put in their place.
        /// </summary>
        public bool Init(string _tables, string _condition, string _orderby)
        {
            Tables    = _tables;
            Orderby   = _orderby;
            Condition = _condition;
            
            if (Query() == false) return false;
            if (AddColumns() == false) return false;
            
            SetColumnCombo();
            
            List.VirtualListSize = dTable.Rows.Count;
            Searching = false;
            
            if (RecChanged != null) RecChanged();
            return true;
        }

        /// <summary>
        /// The filter is a DataTable expression evaluated in memory against the loaded table; it
        /// does not query the database again.
        /// </summary>
        private void SearchData(string e)
        {
            Results = dTable.Select(e);
        }

        /// <summary>
        /// Swaps in a table supplied by the caller and shows all its rows; unlike Init, it does not
        /// raise RecordsChanged.
        /// </summary>
        public void UpdateList(DataTable dt)
        {
            dTable               = dt;
            List.VirtualListSize = dTable.Rows.Count;
            Searching            = false;
        }

        /// <summary>
        /// Reruns the saved query and shows every row; any search filter is dropped.
        /// </summary>
        public void UpdateList()
        {
            Query();
            List.VirtualListSize = dTable.Rows.Count;
            Searching            = false;
        }

        /// <summary>
        /// Rebuilds the filter on each keystroke. Apostrophes are removed so they cannot close the
        /// quoted pattern, and brackets, the wildcards '*' and '%' and parentheses are wrapped in
        /// brackets for the LIKE expression, e.g. "a(b" becomes "like '%a[(]b%'".
        /// </summary>
        private bool SearchList()
        {
            // With "All Columns" and ColSeq "code,name", a search for "ab" becomes "code like
            // '%ab%' or name like '%ab%'". A single field is wrapped in Convert(...,
            // 'System.String') so that LIKE also works on numeric and date columns.
            if (Titles == null) return false;
            if (Columns == null) return false;

            string q = String.Empty;
            ColumnField colf = (ColumnField) cbFields.SelectedItem;
            String search = txtSearch.Text;

            //Validate those apostrophes and other special characters
            search = search.Replace("'", String.Empty);
            search = System.Text.RegularExpressions.Regex.Replace(search, @"[\[\]*%]", "[$0]");
            search = search.Replace("(", "[(]");
            search = search.Replace(")", "[)]");

            if (colf.column == "allcol" &&
                ColSeq != String.Empty) {

                string[] cols = ColSeq.Split(',');
                for (int i = 0; i < cols.Length; i++) {
                    q = q + cols[i] + " like '%" + search + "%'";
                    
                    if (i != cols.Length - 1)
                        q = q + " or ";
                }
            }
            else
                q = "Convert(" + colf.column + ", 'System.String') like '%" + search + "%'";

            // After filtering, the virtual size is set to Results.Length so indices line up with
            // the filtered rows.
            if (q != String.Empty) {
                SearchData(q);
                Searching = true;
                
                List.VirtualListSize = Results.Length;
                if (RecChanged != null) RecChanged();
            }

            return true;
        }

        /// <summary>
        /// Reads the text of the last column of the selected row (by convention the hidden id
        /// column) and parses it. Returns -1 with no selection and 0 when the text is not an
        /// integer; in virtual mode, reading Items[i] builds the row through RetrieveVirtualItem.
        /// </summary>
        public int GetSelItemId()
        {   
            if (List.SelectedIndices.Count > 0) {
                
                int i = List.SelectedIndices[0];
                int c = List.Columns.Count - 1;
                string n = List.Items[i].SubItems[c].Text;

                int ct;
                
                int.TryParse(n, out ct);
                return ct;
            }
            return -1;
        }

        /// <summary>
        /// Same as GetSelItemId() but reads the sub-item at position colid, where 0 is the first
        /// column.
        /// </summary>
        public int GetSelItemId(int colid)
        {
            if (List.SelectedIndices.Count > 0) {
                
                int i = List.SelectedIndices[0];
                int n;
                int.TryParse(List.Items[i].SubItems[(colid)].Text, out n);
                return n;
            }
            return -1;
        }

        /// <summary>
        /// Returns the underlying DataRow of the first selected item, taken from Results while
        /// searching and from dTable otherwise, or null if nothing is selected.
        /// </summary>
        public DataRow GetSelRow()
        {
            if (List.SelectedIndices.Count > 0) {
                DataRow dr;

                if (Searching == true) 
                  dr = Results[List.SelectedIndices[0]];
                else
                    dr = dTable.Rows[List.SelectedIndices[0]];

                return dr;
            }
            return null;
        }

        /// <summary>
        /// Returns the named column's raw value from the selected row (not the formatted display
        /// text), or null with no selection.
        /// </summary>
        public object GetRowValue(string col)
        {
            if (List.SelectedIndices.Count > 0) {
                object obj = null;
                DataRow dr;

                if (Searching == true) 
                    dr = Results[List.SelectedIndices[0]];
                else
                    dr = dTable.Rows[List.SelectedIndices[0]];

                obj = dr[col];

                return obj;
            }
            return null;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Restores the full table view and notifies RecordsChanged listeners.
        /// </summary>
        private void ClearSearch_Click(object sender, EventArgs ev)
        {
            Searching = false;
            List.VirtualListSize = dTable.Rows.Count;

            if (RecChanged != null) RecChanged();
        }

        /// <summary>
        /// List.Sorting holds the direction the next click will apply: when it is Ascending the
        /// column is sorted ascending and the flag flips to Descending, otherwise the column is
        /// sorted descending. The sorted view is copied back into dTable so row indices follow the
        /// new order.
        /// </summary>
        private void MasterList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            string[] cols = Columns.Split(',');

            DataView dv = dTable.DefaultView;

            if (List.Sorting == SortOrder.Ascending) {
                dv.Sort = cols[e.Column] + " asc";
                List.Sorting = SortOrder.Descending;
            }
            else {
                dv.Sort = cols[e.Column] + " desc";
                List.Sorting = SortOrder.Ascending;
            }

            dTable = dv.ToTable();

            List.BeginUpdate();
            List.VirtualListSize = dTable.Rows.Count;
            List.EndUpdate();

            // Cleared so the virtual list reads from the newly sorted dTable rather than from
            // Results.
            Searching = false;
        }

        /// <summary>
        /// Raises ListDoubleClick, then, if a row is selected and the form has a control named
        /// "btnEdit" that is enabled, calls the form's public parameterless LaunchForm method by
        /// reflection; without such a method nothing more happens.
        /// </summary>
        private void List_DoubleClick(object sender, EventArgs ev)
        {
            if (DoubleClick != null)
                DoubleClick(sender, ev);

            if (List.SelectedIndices.Count == 0) return;
            Control[] c = this.FindForm().Controls.Find("btnEdit" ,true);
            if (c.Length == 0) return;

            object o = c[0];
            if (o != null) {
                Elegant.Ui.Button b = (Elegant.Ui.Button) o;
                // Enabled is read through reflection on the button's runtime type.
                bool e = Convert.ToBoolean(b.GetType().GetProperty("Enabled").GetValue(b, null));
                if (e == false) return;
            }

            MethodInfo mi = this.FindForm().GetType().GetMethod("LaunchForm");
            if (mi != null)
                mi.Invoke(this.FindForm(), null);
        }

        /// <summary>
        /// Re-filters on each change; an empty box restores every row and raises RecordsChanged.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs ev)
        {
            if (txtSearch.Text != String.Empty)
                SearchList();
            else {
                Searching = false;
                List.VirtualListSize = dTable.Rows.Count;

                if (RecChanged != null) RecChanged();
            }
        }

        /// <summary>
        /// Changing the field re-runs the search with the current text; with no text it shows all
        /// rows but, unlike the text handler, does not raise RecordsChanged.
        /// </summary>
        private void guiSearchFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtSearch.Text != String.Empty)
                SearchList();
            else {
                Searching = false;
                List.VirtualListSize = dTable.Rows.Count;
            }
        }

        /// <summary>
        /// Keeps a 100-pixel margin beside the search box; it runs on a panel click, not on resize.
        /// </summary>
        private void txtSearch_Resize(object sender, EventArgs e)
        {
            txtSearch.Width = pnlSearch.Width - 100;
        }

        /// <summary>
        /// Attached to the search box: a plain Down arrow (no Ctrl, Alt or Shift) moves focus into
        /// the list and selects the first row if nothing is selected yet.
        /// </summary>
        private void MasterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == false && e.Alt == false && e.Shift == false) {
                if (e.KeyCode == Keys.Down) {
                    if (List.Items.Count > 0 &&
                        List.SelectedIndices.Count == 0)
                        List.Items[0].Selected = true;

                    List.Focus();
                }
            }
        }

        private void MasterList_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the row for e.ItemIndex from Results or dTable, formatting each column in Columns
        /// order; the first value becomes the item text and the rest become sub-items.
        /// </summary>
        private void MasterList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            string[] cols = Columns.Split(',');

            ListViewItem lvi = new ListViewItem();
            int Idx = 0;

            DataRow dr;

            if (Searching == true)
                dr = Results[e.ItemIndex];
            else
                dr = dTable.Rows[e.ItemIndex];

            foreach (string col in cols) {

                string Str = String.Empty;

                // With ColTypes set, the declared type decides the format: "datetime" uses
                // UserProfile.datefmt, "currency" uses UserProfile.formatcur unless its position
                // is listed in NoFormats, "double" uses the default number format, and anything
                // else uses ToString.
                if (Types != null) {
                    if (Types[Idx] == "datetime") {
                        DateTime d = Convert.ToDateTime(dr[col]);
                        Str = d.ToString(UserProfile.datefmt);
                    }
                    else if (Types[Idx] == "currency") {
                        Double dc = Convert.ToDouble(dr[col]);
                        
                        if (NoFormats != String.Empty) {
                            // Matches the position followed by a comma, e.g. Idx 2 is matched by
                            // NoFormats "2,".
                            if (NoFormats.IndexOf(Idx.ToString() + ",") != -1)
                                Str = dc.ToString();
                            else
                                Str = dc.ToString(UserProfile.formatcur);
                        }
                        else
                            Str = dc.ToString(UserProfile.formatcur);
                    }
                    else if (Types[Idx] == "double") {
                        Double dc = Convert.ToDouble(dr[col]);
                        Str = dc.ToString();
                    }
                    else Str = dr[col].ToString();
                }
                else {
                    // Without ColTypes, the value's runtime type decides: DateTime values get the
                    // date format and Decimal values get the currency rules above.
                    if (dr[col].GetType().ToString() == "System.DateTime")
                        Str = Convert.ToDateTime(dr[col]).ToString(UserProfile.datefmt);
                    else if (dr[col].GetType().ToString() == "System.Decimal") {
                        Double dc = Convert.ToDouble(dr[col]);
                        
                        if (NoFormats != String.Empty) {
                            if (NoFormats.IndexOf(Idx.ToString() + ",") != -1)
                                Str = dc.ToString();
                            else
                                Str = dc.ToString(UserProfile.formatcur);
                        }
                        else
                            Str = dc.ToString(UserProfile.formatcur);
                    }
                    else
                        Str = dr[col].ToString();
                }

                if (Idx == 0)
                    lvi.Text = Str;
                else
                    lvi.SubItems.Add(Str);
                
                Idx++;
            }

            e.Item = lvi;
        }

        /// <summary>
        /// The "Open" menu item behaves exactly like a double-click.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs ev)
        {
            List_DoubleClick(sender, ev);
        }

        /// <summary>
        /// Forwards the list's selection change to SelectedIndexChanged listeners first and then to
        /// CheckAttachment listeners.
        /// </summary>
        private void MasterList_SelectedIndexChanged(object sender, EventArgs e)
        {   
            if (SelectChanged != null)
                SelectChanged(sender, e);

            if (CheckAttach != null)
                CheckAttach(sender, e);
        }

        private void ctxMemoryClear_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Manipulate the List

        /// <summary>
        /// Selects the row above the current one, staying on row 0 at the top or with no selection;
        /// does nothing on an empty list.
        /// </summary>
        public void MovePrev()
        {
            int i = 0;

            if (List.SelectedIndices.Count > 0)
                i = List.SelectedIndices[0];

            if (List.Items.Count == 0) return;

            List.SelectedIndices.Clear();

            i--;
            if (i == -1) i = 0;

            List.SelectedIndices.Add(i);
            List.EnsureVisible(i);
        }

        /// <summary>
        /// With no selection it selects row 0 instead of advancing; on the last row of the active
        /// source (Results or dTable) it returns and keeps the current selection.
        /// </summary>
        public void MoveNext()
        {
            int i = 0;
            bool Skip = false;

            if (List.SelectedIndices.Count > 0)
                i = List.SelectedIndices[0];
            else
                Skip = true;

            if (Searching == true) {
                if (i == Results.Length-1) return;
            }
            else {
                if (i == dTable.Rows.Count-1) return;
            }

            List.SelectedIndices.Clear();

            if (Skip == false)
                i++;

            if (List.Items.Count == 0) return;
            
            List.SelectedIndices.Add(i);
            List.EnsureVisible(i);
        }

        /// <summary>
        /// The last index comes from the active source, so while searching it is the last matching
        /// row.
        /// </summary>
        public void MoveLast()
        {
            int i = 0;

            if (Searching == true)
                i = Results.Length-1;
            else
                i = dTable.Rows.Count-1;

            List.SelectedIndices.Clear();

            if (List.Items.Count == 0) return;
            
            List.SelectedIndices.Add(i);
            List.EnsureVisible(i);
        }

        public void MoveFirst()
        {
            int i = 0;

            List.SelectedIndices.Clear();

            if (List.Items.Count == 0) return;
            
            List.SelectedIndices.Add(i);
            List.EnsureVisible(i);
        }

        #endregion

        #region Record Functions

        /// <summary>
        /// While searching, returns a new table built from the matching rows with the loaded
        /// table's columns and name; otherwise it returns the loaded table itself.
        /// </summary>
        public DataTable GetTable()
        {
            if (Searching == true) {
                DataColumn[] cols = new DataColumn[dTable.Columns.Count];
                dTable.Columns.CopyTo(cols, 0);            
                return SQLUtils.ToDataTable(Results, cols, dTable.TableName);
            }
            else
                return dTable;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Signature for ListDoubleClick handlers.
        /// </summary>
        public delegate void DClick(object Sender, EventArgs e);
        /// <summary>
        /// Parameterless signature for RecordsChanged handlers.
        /// </summary>
        public delegate void RecordEventHandler();

        #endregion
    }
}
