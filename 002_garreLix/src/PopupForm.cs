/*
 * Runs a modal pick list. A query or a caller's DataTable is shown in a virtual-mode list,
 * narrowed by a Like filter as the user types, and the confirmed rows are handed back in selrows.
 * Callers set Columns and Titles, and optionally DataCtrls, ColSeq and ShowAddNew, then call a
 * Show overload or DONOTShow. That call fills mDataTab, builds the headers and the search-column
 * entries, places the form next to the calling control and blocks in ShowDialog. The list reads
 * rows from mDataTab or, while mFilter is set, from filrows, and SelectItems looks up selected
 * indices through the same flag. With ShowAddNew, a second tab gets one entry box per visible
 * column; Create validates them by table name, saves a new record through the matching business
 * class and appends it to mDataTab.
 */
using System;
using System.Windows.Forms;
using teldeVex;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace garreLix
{
    /// <summary>
    /// The Show overloads and DONOTShow return true only when SelectItems ran while the dialog was
    /// open; the chosen rows are then in selrows.
    /// </summary>
    public class PopupForm :Form
    {
        /// <summary>
        /// The SQL text that GetRecords builds and passes to SQLQuery.GetTable.
        /// </summary>
        private string mC;
        /// <summary>
        /// The rows the list shows. It is filled by the query, by a caller's table or by
        /// UpdateList, and List_ColumnClick replaces it with a sorted copy; Create appends new rows
        /// to it.
        /// </summary>
        private DataTable mDataTab;
        /// <summary>
        /// Table expression, order column and where clause from the last query-based Show call.
        /// GetRecords appends the last two only when they differ from string.Empty.
        /// </summary>
        private string mTables, mOrderCol, mCondition;
        /// <summary>
        /// Columns and Titles are parallel comma lists. Columns holds one field name per entry, and
        /// Titles holds a title and a width for each field, e.g. "ID,Company" with
        /// "ID,0,Company,150". DataCtrls uses the same pair layout with a type name and a maximum
        /// length.
        /// </summary>
        private string mColumns, mTitles, mLocTitles, mDataCtrls;
        /// <summary>
        /// True while the list is backed by filrows instead of mDataTab. RetrieveVirtualItem and
        /// SelectItems both branch on it, so it has to change together with VirtualListSize.
        /// </summary>
        private bool mFilter;
        /// <summary>
        /// When true, SetTitles builds the entry fields on the Add New tab; when false, it hides
        /// that tab page.
        /// </summary>
        public bool ShowAddNew;
        /// <summary>
        /// Sum of the widths in Titles, computed by SetTitles. PopupForm_Load uses it to size the
        /// tab control, the list and the form.
        /// </summary>
        private int mWidth;
        /// <summary>
        /// Result of the last filter run by GetFilteredRecords; it is an empty array after a bad
        /// filter expression.
        /// </summary>
        private DataRow[] filrows;
        /// <summary>
        /// Rows the user confirmed, filled by SelectItems in the order of the list's selected
        /// indices and read by the caller after Show returns true.
        /// </summary>
        public DataRow[] selrows;
        /// <summary>
        /// Optional comma list of columns searched together. When it is not empty, SetDispColumns
        /// adds a "Sequence" entry whose filter ORs a Like test over each listed column.
        /// </summary>
        public string ColSeq = string.Empty;
        /// <summary>
        /// Set to true only by SelectItems and to false by Cancel. The Show overloads return it
        /// after ShowDialog, and WndProc checks it before closing the form on deactivation.
        /// </summary>
        private bool selected;
        /// <summary>
        /// Copied from the tables argument of the query-based Show overloads. ValidateData and
        /// btncreate_Click switch on it to choose which entity to check and save.
        /// </summary>
        private string frmname = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private Elegant.Ui.Button cmdexit;
        private Elegant.Ui.Button cmdok;
        private System.Windows.Forms.Label lblsearch;
        private System.Windows.Forms.Label lblcolumns;
        public System.Windows.Forms.Label lblcreate;
        public System.Windows.Forms.Label lblnorec;
        /// <summary>
        /// Virtual-mode list that holds no items of its own; List_RetrieveVirtualItem builds each
        /// row on demand up to VirtualListSize.
        /// </summary>
        public teldeVex.TALRIDEXView List;
        private System.Windows.Forms.TextBox txtsearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Elegant.Ui.TabControl tabControl1;
        private Elegant.Ui.TabPage tabPage1;
        private Elegant.Ui.TabPage tabPage2;
        private Elegant.Ui.Button btncreate;
        private Elegant.Ui.Label lblmsg;
        /// <summary>
        /// Hidden list of ColumnField entries; its selected item decides which column the search
        /// text filters on.
        /// </summary>
        private System.Windows.Forms.ComboBox cboColumns;

        /// <summary>
        /// constructor, constructs objects
        /// </summary>
        public PopupForm()
        {
            // InitializeComponent wires every event handler; no data is loaded until a Show
            // overload runs.
            InitializeComponent();
            
        }

        //column names
        public string Columns
        {
            // Used as the select list in GetRecords and split again in several handlers, so every
            // name must be a column of mDataTab. Entry i matches header i and pair i in Titles.
            get { return mColumns; }
            set { mColumns = value; }
        }

        //titles side by side column names
        public string Titles
        {
            // Read as title,width pairs. A width of 0 still adds a zero-wide header, but
            // SetFieldCtrls and SetDispColumns skip that field.
            get { return mTitles; }
            set { mTitles = value; }
        }

        public string LocTitles
        {
            get { return mLocTitles; }
            set { mLocTitles = value; }
        }

        public string DataCtrls
        {
            // Holds pairs of a type name (integer, decimal, varchar or datetime) and a maximum
            // length, indexed in step with Titles; SetFieldCtrls applies them to the entry boxes.
            get { return mDataCtrls; }
            set { mDataCtrls = value; }
        }

        public bool MultiSelected
        {
            // Passes straight through to the list's MultiSelect. When it is true, SelectItems
            // returns every selected row.
            get { return List.MultiSelect; }
            set { List.MultiSelect = value; }
        }

        /// <summary>
        /// retrieve data from the database based on the sql select statement
        /// </summary>
        /// <returns>boolean</returns>
        /// 
        private bool GetRecords()
        {
            // Builds "select distinct <Columns> from <tables>" and then appends the where and
            // order by clauses. For example, Columns "ID,Name", tables "city", condition "" and
            // order "Name" give "select distinct ID,Name from city order by Name". Only
            // OleDbException is caught, logged and turned into false; any other exception reaches
            // the caller.
            try
            {
                mC = "select distinct " + Columns + " from " + mTables;
                if (mCondition != string.Empty)
                {
                    mC += " where " + mCondition;
                }
                if (mOrderCol != string.Empty)
                {
                    mC += " order by " + mOrderCol;
                }
                mDataTab = new DataTable();
                mDataTab = SQLQuery.GetTable(mC);
                return true;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                Msg.WriteLog(e.ToString());
                Msg.Warning("Some Error occurred..");
                return false;
            }
        }

        /// <summary>
        /// sets titles
        /// </summary>
        /// <returns>boolean</returns>
        /// 
        private bool SetTitles()
        {
            // mWidth is reset so that it sums only the current Titles. Each pair adds one header:
            // "ID,0,Company,150,Address,200" adds three headers of width 0, 150 and 200 and leaves
            // mWidth at 350. A width that does not parse becomes 0.
            mWidth = 0;
            if (Titles == null)
            {
                Msg.Warning("Titles are empty.");
                return false;
            }
            string txt = Titles;
            int len;
            string[] title = txt.Split(',');
            if (title.Length == 0)
            {
                Msg.Warning("Titles are empty.");
                return false;
            }
            for (int i = 0; i < title.Length; i += 2)
            {
                ColumnHeader ch = new ColumnHeader();
                ch.Text = title[i];
                int.TryParse(title[i + 1], out len);
                ch.Width = len;
                mWidth += len;
                List.Columns.Add(ch);
            }
            title = null;
            if (ShowAddNew)
            {
                SetFieldCtrls();
            }
            else
            {
                this.tabPage2.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// set field controls to add new record if no record present
        /// </summary>
        private void SetFieldCtrls()
        {
            // Builds a label and a text box inside a panel for each column whose Titles width is
            // not zero, and adds the panel to flowLayoutPanel1. i walks Columns while j walks the
            // pair arrays two entries at a time, so column i uses title[j], title[j+1],
            // DataCtrl[j] and DataCtrl[j+1]. Each box is named "tbx" plus the column name, which
            // is how ValidateData finds it.
            string cols = Columns;
            string[] col = cols.Split(',');
            string[] title = Titles.Split(',');
            string[] DataCtrl = null;
            if (DataCtrls != null)
            {
                string txt = DataCtrls;
                DataCtrl = txt.Split(',');
            }
            if (col.Length == 0)
            {
                return;
            }
            if (title.Length == 0)
            {
                return;
            }
            int j = 0;
            // The flow panel is sized to the tab page so that field panels wrap inside it.
            flowLayoutPanel1.Width = tabPage2.Width - 5;
            for (int i = 0; i < col.Length; i++)
            {
                int len = Convert.ToInt32(title[j + 1]);
                if (len != 0)
                {
                    Panel pnl = new Panel();
                    // With four columns or fewer, each panel spans the tab page and the fields
                    // stack one per row. Otherwise each panel takes its column's width and the
                    // fields flow side by side.
                    if (col.Length <= 4)
                    {
                        pnl.Width = tabPage2.Width - 5;
                    }
                    else
                    {
                        pnl.Width = len;
                    }
                    pnl.Height = 20;
                    Label lbl = new Label();
                    VALRARIXTextBox tb = new VALRARIXTextBox();
                    lbl.Text = title[j] + " :";
                    lbl.AutoSize = true;
                    tb.Left = 0;
                    lbl.Top += 3;
                    tb.Name = "tbx" + col[i];
                    // The box is 20 pixels narrower than the column width and sits just below the
                    // label, so the panel height is label plus box plus 1.
                    tb.Width = len - 20;
                    tb.Top = lbl.Top + lbl.Height;
                    pnl.Height = lbl.Height + tb.Height + 1;
                    // Any column whose name contains "Remarks" (case-sensitive match) gets a
                    // two-line box and a taller panel.
                    if (col[i].IndexOf("Remarks") != -1)
                    {
                        tb.Multiline = true;
                        tb.Height = tb.Height * 2;
                        pnl.Height = tb.Height + 5;
                    }
                    // Narrow panels shrink to label plus box plus 5. For example, a 60-pixel label
                    // and a 130-pixel box give a 195-pixel panel.
                    if (pnl.Width <= 250)
                    {
                        pnl.Width = lbl.Width + tb.Width + 5;
                    }
                    // Keeps the box inside the tab page when the label and box together are wider
                    // than the page.
                    if ((lbl.Left+lbl.Width + tb.Width) > tabPage2.Width)
                    {
                        tb.Width = tabPage2.Width - lbl.Width - 20;
                    }
                    pnl.Controls.Add(lbl);
                    pnl.Controls.Add(tb);
                    // Type names are compared in lower case. An unknown name leaves the box's
                    // DataType as it was, but MaxLength is still read from the next entry.
                    if (DataCtrl != null && DataCtrl.Length != 0)
                    {
                        if (DataCtrl[j].ToLower() == "integer")
                        {
                            tb.DataType = FieldDataType.Numeric;
                        }
                        else if (DataCtrl[j].ToLower() == "decimal")
                        {
                            tb.DataType = FieldDataType.Decimal;
                        }
                        else if (DataCtrl[j].ToLower() == "varchar")
                        {
                            tb.DataType = FieldDataType.AlphaNumeric;
                        }
                        else if (DataCtrl[j].ToLower() == "datetime")
                        {
                            tb.DataType = FieldDataType.DateTime;
                        }
                        tb.MaxLength = Convert.ToInt32(DataCtrl[j + 1]);
                    }
                    // Only the first column's box is marked Mandatory.
                    if (i == 0)
                    {
                        tb.Mandatory = true;
                    }
                    flowLayoutPanel1.Controls.Add(pnl);
                }
                // j advances for skipped zero-width columns too, so the pair arrays stay aligned
                // with Columns.
                j += 2;
            }
        }
        /// <summary>
        /// set display columns
        /// </summary>
        /// <returns>boolean</returns>
        /// 
        private bool SetDispColumns()
        {
            // Fills cboColumns with the columns that can be searched. It returns false when Titles
            // or Columns is null or empty, and that makes Show fail. The Sequence entry comes
            // first when ColSeq is set, followed by one ColumnField for each non-zero-width
            // column, matched to its title by the same i/j stepping used in SetFieldCtrls.
            if (Titles == null)
            {
                return false;
            }
            if (Titles == string.Empty)
            {
                return false;
            }
            if (Columns == null)
            {
                return false;
            }
            if (Columns == string.Empty)
            {
                return false;
            }
            string txt = Titles;
            string[] title = txt.Split(',');
            string cols = Columns;
            string[] col = cols.Split(',');
            if(ColSeq != string.Empty)
            {
                ColumnField cf1 = new ColumnField();
                cf1.column = "[Col SEQ]";
                cf1.title = "Sequence";
                cboColumns.Items.Add(cf1);
            }
            int j = 0;
            for (int i = 0; i < col.Length; i++)
            {
                if (Convert.ToInt32(title[j + 1]) != 0)
                {
                    ColumnField cf = new ColumnField();
                    cf.column = col[i];
                    cf.title = title[j];
                    cboColumns.Items.Add(cf);
                }
                j += 2;
            }
            // At least one entry must exist at this point (a non-zero width or a non-empty
            // ColSeq), because txtsearch_TextChanged uses the selected item without checking for
            // null.
            cboColumns.SelectedIndex = 0;
            title = null;
            col = null;
            return true;
        }

        /// <summary>
        /// Shows popup window
        /// </summary>
        /// <param name="_tables">table to be queried</param>
        /// <param name="_condition">condition like empid '1' etc.</param>
        /// <param name="_orderby">column name to be ordered by</param>
        /// <returns>boolean</returns>
        /// 
        private bool Show(string _tables, string _condition, string _orderby)
        {
            // The steps run in a fixed order. The query fills mDataTab, SetTitles builds the
            // headers and mWidth, SetDispColumns fills the search columns, and only then is
            // VirtualListSize set, so the list never asks for rows before the data and Columns are
            // ready. Any false result stops the chain and the form is not shown.
            mTables = _tables;
            mCondition = _condition;
            mOrderCol = _orderby;
            if (!GetRecords())
            {
                return false;
            }
            if (!SetTitles())
            {
                return false;
            }
            if (!SetDispColumns())
            {
                return false;
            }
            List.VirtualListSize = mDataTab.Rows.Count;
            return true;
        }

        /// <summary>
        /// Runs the query and places the form under x, moving it above x when it would pass
        /// UserProfile.scrheight. For example, with x at screen Y 600, x 20 pixels high, a
        /// 331-pixel form and a 768 limit: 620 + 331 exceeds 768, so Y becomes 620 - (331 + 20 - 2)
        /// = 271. Unlike the optional-argument Show, it opens the dialog even when there are no
        /// rows.
        /// </summary>
        public bool DONOTShow(string _tables, string _condition, string _orderby, Control x)
        {
            frmname = _tables;
            bool result = Show(_tables, _condition, _orderby);
            if (!result)
                return result;
            // x.Location is relative to x.Parent, so the parent converts it to screen coordinates.
            Point p = x.Parent.PointToScreen(x.Location);
            p.Y += x.Height;
            if (p.Y+this.Height > UserProfile.scrheight)
            {
                p.Y -= this.Height + x.Height - 2;
            }
            this.Location = p;
            if (mDataTab.Rows.Count == 0)
            {
                lblcreate.Visible = true;
                lblnorec.Visible = true;
            }
            else
            {
                lblcreate.Visible = false;
                lblnorec.Visible = false;
            }
            // ShowDialog blocks until SelectItems, Cancel or WndProc sets DialogResult. The return
            // value comes from selected, not from the dialog result.
            ShowDialog();
            if (selected)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Shows popup window
        /// </summary>
        /// <param name="_tables">table to be queried</param>
        /// <param name="_condition">condition of the query</param>
        /// <param name="_orderby">column name to be ordered by</param>
        /// <param name="x">the calling control</param>
        /// <param name="p">x-coordinate, y-coordinate relative to the calling control</param>
        /// <param name="_msg">message shown when there are no records</param>
        /// <param name="formname">name of the calling form</param>
        /// <returns>boolean</returns>
        /// 

        public bool Show(string _tables, string _condition, string _orderby, Control x, Point? p = null, string _msg = "", string formname="")
        {
            // Uses the same query path as DONOTShow. An empty result never opens the dialog here:
            // the method shows a warning and returns false.
            frmname = _tables;
            bool result = Show(_tables, _condition, _orderby);
            if (!result)
                return result;
            Point pt;
            // Without p, placement follows the same below-x rule as DONOTShow.
            if (!p.HasValue)
            {
                pt = x.Parent.PointToScreen(x.Location);
                pt.Y += x.Height;
                if (pt.Y + this.Height > UserProfile.scrheight)
                {
                    pt.Y -= this.Height + x.Height-2 ;
                }
            }
            else
            {
                // p is taken relative to x itself, not to x.Parent. When the form would pass the
                // screen limit, it moves up by p.Y plus the list height minus 2.
                pt = x.PointToScreen(p.Value);
                Rectangle rt=Screen.GetWorkingArea(p.Value);
                if (pt.Y + this.Height > UserProfile.scrheight)
                {
                    pt.Y -= (p.Value.Y + List.Height) - 2;
                }
            }
            if (mDataTab.Rows.Count == 0)
            {
                lblcreate.Visible = true;
                lblnorec.Visible = true;
                // With no rows, the caller's _msg is used when one is given. Otherwise the text is
                // chosen by formname: "of this Country" for PopupCity, and a cities text for any
                // other value.
                if (_msg != string.Empty)
                {
                    Msg.Warning(_msg);
                    return false;
                }
                else
                {
                    if (formname == "PopupCity")
                    {
                        _msg = "of this Country";
                    }
                    else
                    {
                        _msg = "as it does not have Cities";
                    }
                    Msg.Warning(_msg);
                    return false;
                }
            }
            else
            {
                lblcreate.Visible = false;
                lblnorec.Visible = false;
            }
            // Location is assigned only after the empty-result check, which returns early.
            this.Location = pt;
            ShowDialog();
            if (selected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Show(DataTable source, Control x, Point p)
        {
            // Shows a table supplied by the caller instead of running a query. frmname is not
            // touched, so it keeps any earlier value (empty on a new form), and the Create and
            // validation switches match only if it was set before.
            mDataTab = source;
            if (!SetTitles())
            {
                return false;
            }
            if (!SetDispColumns())
            {
                return false;
            }
            List.VirtualListSize = mDataTab.Rows.Count;
            // The form is placed at p, relative to x, without the flip-above check.
            Point pt = x.PointToScreen(p);
            Rectangle rt = Screen.GetWorkingArea(p);
            this.Location = pt;
            if (mDataTab.Rows.Count == 0)
            {
                lblcreate.Visible = true;
                lblnorec.Visible = true;
            }
            else
            {
                lblcreate.Visible = false;
                lblnorec.Visible = false;
            }
            ShowDialog();
            if (selected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Works like the overload above but places the form under x, using the same flip-above
        /// rule as DONOTShow.
        /// </summary>
        public bool Show(DataTable source, Control x)
        {
            mDataTab = source;
            if (!SetTitles())
            {
                return false;
            }
            if (!SetDispColumns())
            {
                return false;
            }
            List.VirtualListSize = mDataTab.Rows.Count;
            Point pt = x.Parent.PointToScreen(x.Location);
            pt.Y += x.Height;
            if (pt.Y + this.Height > UserProfile.scrheight)
            {
                pt.Y -= this.Height + x.Height - 2;
            }
            this.Location = pt;
            if (mDataTab.Rows.Count == 0)
            {
                lblcreate.Visible = true;
                lblnorec.Visible = true;
            }
            else
            {
                lblcreate.Visible = false;
                lblnorec.Visible = false;
            }
            ShowDialog();
            if (selected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// On a bad filter expression the warning is shown and filrows is left empty.
        /// </summary>
        private void GetFilteredRecords(string e)
        {
            // e is a DataTable.Select filter expression such as "Name Like 'ab%' "; the resulting
            // array drives the list while mFilter is true.
            try
            {
                filrows = mDataTab.Select(e);
            }
            catch (Exception ex)
            {
                filrows = new DataRow[0];
                Msg.WriteLog(ex.Message.ToString() + " Stack Trace: " + ex.StackTrace.ToString());
                Msg.Warning("Filter condition is not valid.");
            }
        }

        /// <summary>
        /// Swaps in a new table and clears mFilter, so the list shows all of dt even if the search
        /// box still holds text. The filter is applied again only on the next text change.
        /// </summary>
        public void UpdateList(DataTable dt)
        {
            mDataTab = dt;
            List.VirtualListSize = mDataTab.Rows.Count;
            mFilter = false;
        }

        /// <summary>
        /// get selected item id based on the colid
        /// </summary>
        /// <param name="colid"></param>
        /// <returns>selected id</returns>
        /// 
        public int GetSelItemId(int colid)
        {
            // Reads subitem colid of the first selected item (an index into Columns, where 0 is
            // the item text) and parses it as an int. It returns -1 when nothing is selected and 0
            // when the text is not an integer. In virtual mode, List.Items[index] makes the list
            // call List_RetrieveVirtualItem to build that item.
            if (List.SelectedIndices.Count > 0)
            {
                int index = List.SelectedIndices[0];
                int result;
                int.TryParse(List.Items[index].SubItems[colid].Text, out result);
                return result;
            }
            else
            {
                return -1;
            }
        }
       
        /// <summary>
        /// Selected indices are positions in whatever the list currently shows, so they are mapped
        /// through filrows when mFilter is set and through mDataTab otherwise. With no selection it
        /// only shows a message and the dialog stays open.
        /// </summary>
        public void SelectItems()
        {
            if (List.SelectedIndices.Count > 0)
            {
                // selrows is replaced on every confirmation and sized to the number of selected
                // rows.
                selrows = new DataRow[List.SelectedIndices.Count];
                if (!mFilter)
                {
                    for (int i = 0; i < List.SelectedIndices.Count; i++)
                    {
                        selrows[i] = mDataTab.Rows[List.SelectedIndices[i]];
                    }
                }
                else
                {
                    for (int i = 0; i < List.SelectedIndices.Count; i++)
                    {
                        selrows[i] = filrows[List.SelectedIndices[i]];
                    }
                }
                // selected must be true before the dialog closes, because the Show overloads
                // return it once ShowDialog ends.
                selected = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Info("Please select a row");
            }
        }

        private void PopupForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the row for e.ItemIndex on demand. The first column becomes the item text and the
        /// rest become subitems, in Columns order. Zero-width columns are included, so subitem
        /// indices line up with Columns. DateTime values are formatted with UserProfile.datefmt;
        /// other values use ToString, so DBNull shows as an empty string.
        /// </summary>
        private void List_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            string cols = Columns;
            string[] col = cols.Split(',');
            ListViewItem lvi = new ListViewItem();
            int k = 0;
            DataRow dr;
            // Both sources are indexed directly by e.ItemIndex. That index stays in range only
            // while VirtualListSize was taken from the same source that mFilter selects.
            if (mFilter)
            {
                dr = filrows[e.ItemIndex];
            }
            else
            {
                dr = mDataTab.Rows[e.ItemIndex];
            }
            string val = string.Empty;
            foreach (string c in col)
            {
                if (dr[c].GetType().ToString() == "System.DateTime")
                {
                    DateTime dt1 = Convert.ToDateTime(dr[c]);
                    val = dt1.ToString(UserProfile.datefmt);
                }
                else
                {
                    val = dr[c].ToString();
                }
                if (k == 0)
                {
                    lvi.Text = val;
                }
                else
                {
                    lvi.SubItems.Add(val);
                }
                k++;
            }
            e.Item = lvi;
            col = null;
        }

        /// <summary>
        /// List.Sorting only records the direction here. Each click switches between Asc and Desc
        /// on the column at e.Column, which relies on the headers being in Columns order.
        /// </summary>
        private void List_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            string cols = Columns;
            string[] col = cols.Split(',');
            DataView dv = mDataTab.DefaultView;
            if (List.Sorting == System.Windows.Forms.SortOrder.Ascending)
            {
                dv.Sort = col[e.Column] + " Desc";
                List.Sorting = System.Windows.Forms.SortOrder.Descending;
            }
            else
            {
                dv.Sort = col[e.Column] + " Asc";
                List.Sorting = System.Windows.Forms.SortOrder.Ascending;
            }
            // ToTable copies the view's rows in sorted order, so later selections and rows added
            // by Create refer to this copy. mFilter is cleared below, so the whole sorted table
            // shows even if the search box holds text.
            mDataTab = dv.ToTable();
            List.BeginUpdate();
            List.VirtualListSize = mDataTab.Rows.Count;
            List.EndUpdate();
            mFilter = false;
            col = null;

        }

        /// <summary>
        /// Sizes everything from mWidth, so SetTitles must run before ShowDialog loads the form.
        /// With mWidth 350, the tab control is 360 wide, the list 345 and the form 375. The height
        /// adds both label heights and the tab control height, plus 20.
        /// </summary>
        private void PopupForm_Load(object sender, EventArgs e)
        {
            this.tabControl1.Width = mWidth + 10;
            this.List.Width = tabControl1.Width - 15;
            this.Width = tabControl1.Width + 15;
            cboColumns.Width = mWidth - lblcolumns.Width;
            txtsearch.Width = mWidth - lblsearch.Width;
            this.Height = lblsearch.Height + lblcolumns.Height + tabControl1.Height + 20;
            this.BackColor = UserProfile.backcolor;
        }

        /// <summary>
        /// Rebuilds a DataTable.Select filter from the search box. Single quotes are removed, and
        /// brackets and '*' are bracketed so they match literally.
        /// </summary>
        private void txtsearch_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text becomes a Like pattern. When no % or * is left, % is appended to
            // make a starts-with match, so "ab" becomes 'ab%'. An empty box clears the filter and
            // shows mDataTab again.
            string input = txtsearch.Text.Trim();
            // Quotes are removed because the pattern is placed between single quotes in the filter
            // string.
            if (input.IndexOf("'") != -1)
                input = input.Replace("'", string.Empty);
            // Each [ or ] becomes [[] or []].
            input = System.Text.RegularExpressions.Regex.Replace(input, @"[\[\]]", "[$0]");
            // This step runs after the bracket step, so the brackets it adds around * are not
            // bracketed again.
            input = input.Replace("*", "[*]");
            input = input.Replace("[%]", "[%][%]");
            string filtersql = string.Empty;
            if (input != string.Empty)
            {
                string w = input;
                if (w.IndexOf("%") == -1 && w.IndexOf("*") == -1)
                {
                    w += "%";
                }
                // cboColumns is hidden, so the user cannot pick an entry. The search uses index 0
                // from SetDispColumns: Sequence when ColSeq is set, otherwise the first
                // non-zero-width column.
                ColumnField cf = (ColumnField)cboColumns.SelectedItem;
                if (cf.column == "[Col SEQ]" && ColSeq != string.Empty)
                {
                    // Sequence ORs together one Like test per ColSeq column. With ColSeq
                    // "Name,Code" and the text "ab", the filter is "Name Like 'ab%'  or Code Like
                    // 'ab%' ".
                    string[] collist = ColSeq.Split(',');
                    for (int i = 0; i < collist.Length; i++)
                    {
                        filtersql += collist[i] + " Like '" + w + "' ";
                        if (i != collist.Length - 1)
                        {
                            filtersql += " or ";
                        }
                    }
                }
                else
                {
                    filtersql = cf.column + " Like '" + w + "' ";
                }                
            }
            // mFilter and VirtualListSize switch to filrows together. A bad expression leaves an
            // empty list.
            if (filtersql != string.Empty)
            {
                GetFilteredRecords(filtersql);
                mFilter = true;
                List.VirtualListSize = filrows.Length;
            }
            else
            {
                mFilter = false;
                List.VirtualListSize = mDataTab.Rows.Count;
            }
            // Selecting the first visible row lets the Enter key (through AcceptButton) confirm it
            // at once.
            if (List.Items.Count > 0)
            {
                List.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// The OK button and a double-click both go through SelectItems, which closes the form only
        /// when a row is selected.
        /// </summary>
        private void cmdok_Click(object sender, EventArgs e)
        {
            SelectItems();
        }

        /// <summary>
        /// The Down arrow in the search box moves focus into the list, selecting the first row when
        /// none is selected, so the user can continue with the keyboard.
        /// </summary>
        private void txtsearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (List.SelectedIndices.Count == 0 && List.Items.Count>0)
                {
                    List.SelectedIndices.Add(0);
                }
                List.Focus();
            }
        }

        private void List_DoubleClick(object sender, EventArgs e)
        {
            SelectItems();
        }

        /// <summary>
        /// Clears selected so that the Show overloads return false; the designer also gives this
        /// button DialogResult.Cancel.
        /// </summary>
        private void cmdexit_Click(object sender, EventArgs e)
        {
            selected = false;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A wParam of 0 means the frame is being drawn inactive, that is, focus has moved to
        /// another window. The popup then closes with DialogResult OK, but selected is still false,
        /// so the Show overloads return false and clicking away acts as a dismissal.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0086)   //WM_NCACTIVATE
            {
                if (m.WParam.ToInt32() == 0x00)   //our window gets inactive
                {
                    if (!selected)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            base.WndProc(ref m);                 //send mesg back to Framework
        }

        /// <summary>
        /// Checks the required entry boxes for the entity named by frmname, finding each box by its
        /// "tbx" plus column name anywhere on the form. The first box that is empty after Trim puts
        /// a message in lblmsg, takes focus and makes the result false. A box that does not exist
        /// is skipped, and a frmname without a case passes.
        /// </summary>
        private bool ValidateData()
        {
            Control[] ctrId = null;
            switch (frmname)
            {
                case "Customer":
                    ctrId = this.Controls.Find("tbxcustname",true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Customer Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId=this.Controls.Find("tbxaddress",true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Address cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                // Case labels are compared exactly, so they must match the tables string passed to
                // Show, including letter case.
                case "city":
                    ctrId = this.Controls.Find("tbxcityname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "City Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxstatename", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "State Name cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "complgroup":
                    ctrId = this.Controls.Find("tbxgroupname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxgroupcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Code cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "itemgroup":
                    ctrId = this.Controls.Find("tbxiggroupname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxiggroupcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Code cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "unit":
                    ctrId = this.Controls.Find("tbxunitcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Unit Code cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxunitname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Unit Name cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "state":
                    ctrId = this.Controls.Find("tbxstatename", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "State Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxstatecode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "State Code cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "companygroup":
                    ctrId = this.Controls.Find("tbxgroupname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxgroupcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Group Code cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "equipcategory":
                    ctrId = this.Controls.Find("tbxequipcatcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Equip Category Code cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxequipcatdesc", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Equip Category Code cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "ShippingAddress":
                    ctrId = this.Controls.Find("tbxshiploc", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Shipping Location cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxshipaddr", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Shipping Address cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "Suppliers":
                    ctrId = this.Controls.Find("tbxsuppname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Supplier Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    break;
                case "ItemCategory":
                    ctrId = this.Controls.Find("tbxiccode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Itemcategory Code cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxicname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Itemcategory Name cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "Department":
                    ctrId = this.Controls.Find("tbxdeptcode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Department Code cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxdeptname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Department Name cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
                case "Designation":
                    ctrId = this.Controls.Find("tbxdesignation", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Designation Name cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    break;
                case "Country":
                    ctrId = this.Controls.Find("tbxcountrycode", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx1 = (VALRARIXTextBox)ctrId[0];
                        if (tbx1.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Country Code cannot be empty!";
                            tbx1.Focus();
                            return false;
                        }
                    }
                    ctrId = this.Controls.Find("tbxcountryname", true);
                    if (ctrId.Length > 0)
                    {
                        VALRARIXTextBox tbx2 = (VALRARIXTextBox)ctrId[0];
                        if (tbx2.Text.Trim() == string.Empty)
                        {
                            lblmsg.Text = "Country Name cannot be empty!";
                            tbx2.Focus();
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// After validation, each case creates a new business object, lets AssignValues read it
        /// from this form, saves it with UserProfile.userid and adds a matching row to mDataTab.
        /// The row's column names must exist in the table loaded for that entity. Any exception is
        /// logged, passed to Msg.Error, and the rest of the method is skipped.
        /// </summary>
        private void btncreate_Click(object sender, EventArgs e)
        {
            try
            {
                //Validations
                if (!ValidateData())
                {
                    return;
                }
                switch (frmname)
                {
                    case "Customer":
                        Customer cust = new Customer();
                        cust.New(string.Empty);
                        cust.AssignValues(this);
                        cust.compid = UserProfile.compid;
                        cust.Save(UserProfile.userid);
                        // Save runs before the row is built, so an error while filling the row
                        // leaves the record saved but not listed.
                        DataRow dr = mDataTab.NewRow();
                        dr["ID"] = cust.ID;
                        dr["Company"] = cust.custname;
                        dr["Address"] = cust.offaddr;
                        dr["City"] = cust.offcity;
                        mDataTab.Rows.Add(dr);
                        break;

                    case "city":
                        City city = new City();
                        city.New(string.Empty);
                        city.AssignValues(this);
                        city.compid = UserProfile.compid;
                        city.Save(UserProfile.userid);

                        // The state is looked up by name, or created from city.statename if it
                        // does not exist. The saved city is then linked to that state's ID and
                        // updated. Single quotes in the name are doubled so the condition stays a
                        // valid string literal.
                        States s = new States();
                        if (s.Exists("statename='" + (city.statename ?? string.Empty).Replace("'", "''") + "'"))
                        {
                            s.Open("statename='" + (city.statename ?? string.Empty).Replace("'", "''") + "'");
                        }
                        else
                        {
                            s.New(string.Empty);
                            s.statename = city.statename;
                            s.Save(UserProfile.userid);
                        }
                        city.stateid = s.ID;
                        city.statename = s.statename;
                        city.Update(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["cityid"] = city.ID;
                        dr["cityname"] = city.cityname;
                        dr["zipcode"] = city.zipcode;
                        dr["statename"] = city.statename;
                        mDataTab.Rows.Add(dr);
                        break;

                    case "complgroup":
                        ComplGroups cgs = new ComplGroups();
                        cgs.New(string.Empty);
                        cgs.AssignValues(this);
                        cgs.compid = UserProfile.compid;
                        cgs.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Group Name"] = cgs.groupname;
                        dr["Group Code"] = cgs.groupcode;
                        dr["Complaint ID"] = cgs.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "itemgroup":
                        ItemGroup itemgroups = new ItemGroup();
                        itemgroups.New(string.Empty);
                        itemgroups.AssignValues(this);
                        itemgroups.compid = UserProfile.compid;
                        itemgroups.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Item Group"] = itemgroups.igname;
                        dr["Code"] = itemgroups.igcode;
                        dr["ID"] = itemgroups.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "unit":
                        Units unit = new Units();
                        unit.New(string.Empty);
                        unit.AssignValues(this);
                        unit.compid = UserProfile.compid;
                        unit.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Unit Code"] = unit.unitcode;
                        dr["Unit"] = unit.unitdesc;
                        dr["ID"] = unit.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "state":
                        States state = new States();
                        state.New(string.Empty);
                        state.AssignValues(this);
                        state.compid = UserProfile.compid;
                        state.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["State"] = state.statename;
                        dr["Code"] = state.statecode;
                        dr["ID"] = state.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "companygroup":
                        CompanyGroups cgroup = new CompanyGroups();
                        cgroup.New(string.Empty);
                        cgroup.AssignValues(this);
                        cgroup.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Company Group"] = cgroup.cgname;
                        dr["Code"] = cgroup.cgcode;
                        dr["ID"] = cgroup.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "equipcategory":
                        EquipCategory equipcategory = new EquipCategory();
                        equipcategory.New(string.Empty);
                        equipcategory.AssignValues(this);
                        equipcategory.compid = UserProfile.compid;
                        equipcategory.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Category Code"] = equipcategory.equipcatcode;
                        dr["Description"] = equipcategory.equipcatdesc;
                        dr["ID"] = equipcategory.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "ShippingAddress":
                        ShipAddr shipaddr = new ShipAddr();
                        shipaddr.New(string.Empty);
                        shipaddr.AssignValues(this);
                        shipaddr.compid = UserProfile.compid;
                        shipaddr.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Location"] = shipaddr.shiploc;
                        dr["Address"] = shipaddr.shipaddress;
                        dr["ID"] = shipaddr.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "Suppliers": 
                        Supplier supp = new Supplier();
                        supp.New(string.Empty);
                        supp.AssignValues(this);
                        supp.compid = UserProfile.compid;
                        supp.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Supplier"] = supp.suppname;
                        dr["Display Name"] = supp.displayname;
                        dr["Address"] = supp.offaddr;
                        dr["ID"] = supp.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "ItemCategory":
                        ItemCategory itemCategory = new ItemCategory();
                        itemCategory.New(string.Empty);
                        itemCategory.AssignValues(this);
                        itemCategory.compid = UserProfile.compid;
                        itemCategory.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Item Code"] = itemCategory.iccode;
                        dr["Item Name"] = itemCategory.icname;
                        dr["ID"] = itemCategory.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "Department":
                        Department department = new Department();
                        department.New(string.Empty);
                        department.AssignValues(this);
                        department.compid = UserProfile.compid;
                        department.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Department Code"] = department.deptcode;
                        dr["Department Name"] = department.deptname;
                        dr["ID"] = department.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "Designation":
                        Designation designation = new Designation();
                        designation.New(string.Empty);
                        designation.AssignValues(this);
                        designation.compid = UserProfile.compid;
                        designation.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Designation Name"] = designation.designame;
                        dr["ID"] = designation.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                    case "Country":
                        Country country = new Country();
                        country.New(string.Empty);
                        country.AssignValues(this);
                        country.Save(UserProfile.userid);
                        dr = mDataTab.NewRow();
                        dr["Country Code"] = country.countrycode;
                        dr["Country"] = country.countryname;
                        dr["ID"] = country.ID;
                        mDataTab.Rows.Add(dr);
                        break;
                }                
                // Reapplying the current search text makes the new row appear in the filtered view
                // too. After that, the Select tab is shown and the message is cleared.
                txtsearch_TextChanged(sender, e);
                tabControl1.SelectedTabPage = tabPage1;
                lblmsg.Text = string.Empty;
                // lblnorec is hidden once a row exists; lblcreate is left as it is.
                if (mDataTab.Rows.Count > 0)
                {
                    lblnorec.Visible = false;
                }

            }
            catch (Exception ex)
            {
                Msg.WriteLog("Error in Popup Form Create click Event! /n" + ex.Message.ToString() + "/n" + ex.StackTrace.ToString());
                Msg.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1 and List, then lets Form
        /// release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. List runs in virtual mode with RetrieveVirtualItem, ColumnClick and
        /// DoubleClick wired, and the form's KeyDown handling goes to txtsearch. OK is the
        /// AcceptButton and Cancel the CancelButton. StartPosition is Manual, so the Location set
        /// by the Show overloads is used. lblcolumns and cboColumns are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdexit = new Elegant.Ui.Button();
            this.cmdok = new Elegant.Ui.Button();
            this.lblsearch = new System.Windows.Forms.Label();
            this.lblcolumns = new System.Windows.Forms.Label();
            this.lblcreate = new System.Windows.Forms.Label();
            this.lblnorec = new System.Windows.Forms.Label();
            this.List = new teldeVex.TALRIDEXView(this.components);
            this.txtsearch = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControl1 = new Elegant.Ui.TabControl();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.lblmsg = new Elegant.Ui.Label();
            this.btncreate = new Elegant.Ui.Button();
            this.cboColumns = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem1.Text = "Select";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem2.Text = "Cancel";
            // 
            // cmdexit
            // 
            this.cmdexit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdexit.Id = "cmdexit";
            this.cmdexit.Location = new System.Drawing.Point(70, 230);
            this.cmdexit.Name = "cmdexit";
            this.cmdexit.Size = new System.Drawing.Size(56, 28);
            this.cmdexit.TabIndex = 6;
            this.cmdexit.Tag = "Cancel";
            this.cmdexit.Text = "Cancel";
            this.cmdexit.Click += new System.EventHandler(this.cmdexit_Click);
            // 
            // cmdok
            // 
            this.cmdok.Id = "cmdok";
            this.cmdok.Location = new System.Drawing.Point(7, 230);
            this.cmdok.Name = "cmdok";
            this.cmdok.Size = new System.Drawing.Size(58, 28);
            this.cmdok.TabIndex = 5;
            this.cmdok.Tag = "OK";
            this.cmdok.Text = "OK";
            this.cmdok.Click += new System.EventHandler(this.cmdok_Click);
            // 
            // lblsearch
            // 
            this.lblsearch.AutoSize = true;
            this.lblsearch.BackColor = System.Drawing.Color.Transparent;
            this.lblsearch.Location = new System.Drawing.Point(5, 11);
            this.lblsearch.Name = "lblsearch";
            this.lblsearch.Size = new System.Drawing.Size(91, 13);
            this.lblsearch.TabIndex = 0;
            this.lblsearch.Tag = "Search";
            this.lblsearch.Text = "Search :";
            // 
            // lblcolumns
            // 
            this.lblcolumns.AutoSize = true;
            this.lblcolumns.BackColor = System.Drawing.Color.Transparent;
            this.lblcolumns.Location = new System.Drawing.Point(213, 299);
            this.lblcolumns.Name = "lblcolumns";
            this.lblcolumns.Size = new System.Drawing.Size(91, 13);
            this.lblcolumns.TabIndex = 2;
            this.lblcolumns.Tag = "Columns";
            this.lblcolumns.Text = "Columns :";
            this.lblcolumns.Visible = false;
            // 
            // lblcreate
            // 
            this.lblcreate.AutoSize = true;
            this.lblcreate.BackColor = System.Drawing.Color.Transparent;
            this.lblcreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblcreate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblcreate.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcreate.ForeColor = System.Drawing.Color.Black;
            this.lblcreate.Location = new System.Drawing.Point(12, 267);
            this.lblcreate.Name = "lblcreate";
            this.lblcreate.Size = new System.Drawing.Size(145, 16);
            this.lblcreate.TabIndex = 22;
            this.lblcreate.Tag = "Create";
            this.lblcreate.Text = "Create New Record";
            this.lblcreate.Visible = false;
            // 
            // lblnorec
            // 
            this.lblnorec.AutoSize = true;
            this.lblnorec.BackColor = System.Drawing.Color.Transparent;
            this.lblnorec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblnorec.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnorec.ForeColor = System.Drawing.Color.Red;
            this.lblnorec.Location = new System.Drawing.Point(24, 34);
            this.lblnorec.Name = "lblnorec";
            this.lblnorec.Size = new System.Drawing.Size(97, 14);
            this.lblnorec.TabIndex = 22;
            this.lblnorec.Tag = "NoRecords";
            this.lblnorec.Text = "No records found";
            this.lblnorec.Visible = false;
            // 
            // List
            // 
            this.List.FullRowSelect = true;
            this.List.GridLines = true;
            this.List.HideSelection = false;
            this.List.Location = new System.Drawing.Point(6, 5);
            this.List.Name = "List";
            this.List.Size = new System.Drawing.Size(386, 220);
            this.List.TabIndex = 4;
            this.List.UseCompatibleStateImageBehavior = false;
            this.List.View = System.Windows.Forms.View.Details;
            this.List.VirtualMode = true;
            this.List.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.List_ColumnClick);
            this.List.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.List_RetrieveVirtualItem);
            this.List.DoubleClick += new System.EventHandler(this.List_DoubleClick);
            // 
            // txtsearch
            // 
            this.txtsearch.Location = new System.Drawing.Point(102, 8);
            this.txtsearch.Name = "txtsearch";
            this.txtsearch.Size = new System.Drawing.Size(305, 21);
            this.txtsearch.TabIndex = 0;
            this.txtsearch.TextChanged += new System.EventHandler(this.txtsearch_TextChanged);
            this.txtsearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtsearch_KeyDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(384, 215);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(6, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.Size = new System.Drawing.Size(401, 286);
            this.tabControl1.TabIndex = 24;
            this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.tabControl1.Text = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.lblnorec);
            this.tabPage1.Controls.Add(this.List);
            this.tabPage1.Controls.Add(this.cmdexit);
            this.tabPage1.Controls.Add(this.cmdok);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(399, 265);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Select";
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.lblmsg);
            this.tabPage2.Controls.Add(this.btncreate);
            this.tabPage2.Controls.Add(this.flowLayoutPanel1);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(399, 265);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Add New";
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = false;
            this.lblmsg.BackColor = System.Drawing.Color.Transparent;
            this.lblmsg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmsg.ForeColor = System.Drawing.Color.Red;
            this.lblmsg.Location = new System.Drawing.Point(120, 234);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(272, 16);
            this.lblmsg.TabIndex = 25;
            this.lblmsg.UseVisualThemeForBackground = false;
            this.lblmsg.UseVisualThemeForForeground = false;
            // 
            // btncreate
            // 
            this.btncreate.Id = "btncreate";
            this.btncreate.Location = new System.Drawing.Point(9, 228);
            this.btncreate.Name = "btncreate";
            this.btncreate.Size = new System.Drawing.Size(103, 28);
            this.btncreate.TabIndex = 6;
            this.btncreate.Tag = "OK";
            this.btncreate.Text = "Create";
            this.btncreate.Click += new System.EventHandler(this.btncreate_Click);
            // 
            // cboColumns
            // 
            this.cboColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumns.FormattingEnabled = true;
            this.cboColumns.Location = new System.Drawing.Point(405, 175);
            this.cboColumns.Name = "cboColumns";
            this.cboColumns.Size = new System.Drawing.Size(161, 21);
            this.cboColumns.TabIndex = 1;
            this.cboColumns.Visible = false;
            // 
            // PopupForm
            // 
            this.AcceptButton = this.cmdok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.cmdexit;
            this.ClientSize = new System.Drawing.Size(410, 331);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtsearch);
            this.Controls.Add(this.lblcreate);
            this.Controls.Add(this.cboColumns);
            this.Controls.Add(this.lblsearch);
            this.Controls.Add(this.lblcolumns);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.PopupForm_Load);
            this.Resize += new System.EventHandler(this.PopupForm_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
