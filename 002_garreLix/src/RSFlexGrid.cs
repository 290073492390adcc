using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using FlexCell;

namespace garreLix
{
    /// <summary>
    /// The program's data-bound grid. Columns are added by name (row 0 holds the captions, and each
    /// header cell's Tag the column name), and the rows are the detail records of an SQLTable
    /// entity: Edit loads them by the header id, Fill stamps the header id into the link column,
    /// Update writes each filled row through the entity's own Save/Update, and deleted rows are
    /// removed from the table by DeleteSaveGridRecord.
    /// </summary>
    public class RSFlexGrid : Grid
    {
        public class GridColumn
        {
            public string Name, Caption;
            public bool Mandatory;
        }

        SQLTable table;
        int deleteuser;
        bool loading;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        /// <summary>Table or view Edit reads from (the part before ';'); the entity's table when empty.</summary>
        public string EditDataSource { get; set; }
        /// <summary>The column that links the rows to their header record.</summary>
        public string ForeignKey { get; set; } = string.Empty;
        /// <summary>Column holding the record id; 0 means the column named by the entity's KeyID.</summary>
        public int KeyIndex { get; set; }
        /// <summary>Appends a blank row once the user fills the last row (checking its mandatory cells when AutoAddCheckCols is set).</summary>
        public bool AutoAddRow { get; set; } = true;
        public string AutoAddCheckCols { get; set; } = string.Empty;
        /// <summary>The saved rows as they stood at load time; GetAuditData compares with them.</summary>
        public DataTable edittable { get; set; }
        /// <summary>Comma-separated ids of deleted rows still to be deleted from the table.</summary>
        public string deletekeyid { get; set; } = string.Empty;
        /// <summary>Whether F4 opens the lookup of a button column.</summary>
        public bool showpopup { get; set; } = true;
        public DateTime stockdate { get; set; }
        /// <summary>When set, the key column whose id DeleteRow records.</summary>
        public string stockkeyidname { get; set; } = string.Empty;

        public RSFlexGrid()
        {
            CellChange += (s, e) =>
            {
                if (AutoAddRow && !loading && ContainsFocus && e.Row > 0 && e.Row == Rows - 1 && IsValidRow(e.Row, AutoAddCheckCols != string.Empty, false))
                    Rows++;
            };
        }

        public void AddColumn(string caption, string name, RSGColType type, int width, int maxlen, bool mandatory = false, bool locked = false)
        {
            CellTypeEnum kind = type == RSGColType.Button ? CellTypeEnum.Button : type == RSGColType.ComboBox ? CellTypeEnum.ComboBox
                : type == RSGColType.Boolean ? CellTypeEnum.CheckBox : type == RSGColType.Label ? CellTypeEnum.Label : CellTypeEnum.Text;
            AddColumn(caption, name, width, maxlen, mandatory, kind, MaskEnum.None, 2, AlignmentEnum.General, string.Empty, locked);
        }

        public void AddColumn(string caption, string name, RSGColType type, int width, bool mandatory, CellTypeEnum celltype, MaskEnum mask, int decimals, AlignmentEnum align, string format, bool locked)
        {
            AddColumn(caption, name, type, width, 0, mandatory, locked);
        }

        public void AddColumn(string caption, string name, int width, int maxlen, bool mandatory, CellTypeEnum celltype = CellTypeEnum.Text, MaskEnum mask = MaskEnum.None,
            int decimals = 2, AlignmentEnum align = AlignmentEnum.General, string format = "", bool locked = false)
        {
            Columns.Add(new GridColumn { Name = name, Caption = caption, Mandatory = mandatory });
            Cols = Columns.Count + 1;
            int col = Cols - 1;
            Column(col).Width = width;
            Column(col).CellType = celltype;
            Column(col).Locked = locked || celltype == CellTypeEnum.Label;
            Cell(0, col).Text = caption;
            Cell(0, col).Tag = name;
        }

        public void InitGrid(SQLTable entity, string foreignkey)
        {
            table = entity;
            ForeignKey = foreignkey;
        }

        /// <summary>The grid column of a name (or, failing that, of a caption); 0, the fixed column, when there is none.</summary>
        public int IndexOf(string name)
        {
            int i = Columns.FindIndex(c => c.Name == name);
            if (i < 0)
                i = Columns.FindIndex(c => c.Caption == name);
            return i + 1;
        }

        public Cell Cell(int row, string col) => Cell(row, IndexOf(col));
        public Column Column(string col) => Column(IndexOf(col));
        public GridComboBox ComboBox(string col) => ComboBox(IndexOf(col));

        int KeyCol => KeyIndex > 0 ? KeyIndex : IndexOf(table.KeyID);

        /// <summary>Empties the grid to the header and one blank row.</summary>
        public void New()
        {
            Rows = 1;
            Rows = 2;
            deletekeyid = string.Empty;
            edittable = null;
        }

        /// <summary>Loads the saved rows whose link column (keycol, else ForeignKey) equals id, plus a blank row when addrow.</summary>
        public void Edit(int id = 0, string keycol = "", string condition = "", bool addrow = true)
        {
            try
            {
                string source = string.IsNullOrEmpty(EditDataSource) ? table.TableName : EditDataSource.Split(';')[0];
                string sql = "select * from " + source + " where " + (keycol != string.Empty ? keycol : ForeignKey) + "=?";
                if (condition != string.Empty)
                    sql += " and " + condition;
                table.OpenCon();
                OleDbCommand cmd = new OleDbCommand(sql + " order by " + table.KeyID, SQLUtils.con);
                if (SQLUtils.trans != null)
                    cmd.Transaction = SQLUtils.trans;
                cmd.Parameters.Add(new OleDbParameter("id", id));
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                loading = true;
                AutoRedraw = false;
                Rows = 1;
                Rows = dt.Rows.Count + (addrow ? 2 : 1);
                for (int r = 0; r < dt.Rows.Count; r++)
                    for (int i = 1; i < Cols; i++)
                    {
                        string name = Columns[i - 1].Name;
                        if (!dt.Columns.Contains(name))
                            continue;
                        object v = dt.Rows[r][name];
                        Cell(r + 1, i).Text = v is DateTime ? ((DateTime)v).ToString(UserProfile.datefmt) : v.ToString();
                    }
                edittable = dt;
                deletekeyid = string.Empty;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString());
            }
            finally
            {
                loading = false;
                AutoRedraw = true;
            }
        }

        /// <summary>Writes value into column col of every filled row (or only of row, when it is not 0).</summary>
        public void Fill(string col, object value, int row = 0)
        {
            int c = IndexOf(col);
            for (int r = 1; r < Rows; r++)
                if ((row == 0 || r == row) && IsValidRow(r))
                    Cell(r, c).Text = value.ToString();
        }

        /// <summary>Saves every filled row: rows without an id are inserted (and get their new id), the others updated.</summary>
        public bool Update(int userid)
        {
            bool ok = true;
            int k = KeyCol;
            for (int r = 1; r < Rows; r++)
            {
                if (!IsValidRow(r))
                    continue;
                int id = k > 0 ? Cell(r, k).IntegerValue : 0;
                if (id == 0)
                {
                    table.Clear();
                    table.AssignValues(this, r);
                    ok &= table.New() && table.Save(userid);
                    if (k > 0)
                        Cell(r, k).Text = table.ID.ToString();
                }
                else
                {
                    table.Open(id);
                    table.AssignValues(this, r);
                    table.ID = id;
                    ok &= table.Update(userid);
                }
            }
            return ok;
        }

        /// <summary>Removes a row, remembering its id for DeleteSaveGridRecord; a blank row stays when the last one goes.</summary>
        public void DeleteRow(int row, int userid = 0)
        {
            int k = stockkeyidname != string.Empty ? IndexOf(stockkeyidname) : KeyCol;
            if (k > 0 && Cell(row, k).IntegerValue != 0)
                deletekeyid += (deletekeyid == string.Empty ? string.Empty : ",") + Cell(row, k).IntegerValue;
            deleteuser = userid;
            RemoveRow(row);
            if (Rows == 1)
                Rows = 2;
        }

        public void DeleteSaveGridRecord()
        {
            foreach (string id in deletekeyid.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                table.Delete(Convert.ToInt32(id), deleteuser);
            deletekeyid = string.Empty;
        }

        /// <summary>
        /// Whether another row than row holds all the values: cols lists column indexes and vals the
        /// values, each joined by ';'.
        /// </summary>
        public bool Exists(string cols, string vals, int row)
        {
            string[] c = cols.Split(';'), v = vals.Split(';');
            for (int r = 1; r < Rows; r++)
            {
                if (r == row)
                    continue;
                int i = 0;
                while (i < c.Length && Cell(r, Convert.ToInt32(c[i])).Text == v[i])
                    i++;
                if (i == c.Length)
                    return true;
            }
            return false;
        }

        /// <summary>A row is valid when it is not blank and, when mandatory is asked, has every mandatory cell filled.</summary>
        public bool IsValidRow(int row, bool mandatory = false, bool showmsg = false)
        {
            bool blank = true;
            for (int i = 1; i < Cols && blank; i++)
                blank = Cell(row, i).Text == string.Empty;
            if (blank)
                return false;
            for (int i = 1; mandatory && i <= Columns.Count; i++)
            {
                if (Columns[i - 1].Mandatory && Cell(row, i).Text.Trim() == string.Empty)
                {
                    if (showmsg)
                    {
                        Msg.Warning(Columns[i - 1].Caption + ": a value is required.");
                        Cell(row, i).SetFocus();
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>Checks the mandatory cells of every filled row.</summary>
        public bool Validata(bool showmsg = true)
        {
            for (int r = 1; r < Rows; r++)
                if (IsValidRow(r) && !IsValidRow(r, true, showmsg))
                    return false;
            return true;
        }

        public double GetTotal(string col)
        {
            double total = 0;
            int c = IndexOf(col);
            for (int r = 1; r < Rows; r++)
                total += Cell(r, c).DoubleValue;
            return total;
        }

        public void SetActiveVal(string col, string val)
        {
            Cell(ActiveCell.Row, col).Text = val;
        }

        /// <summary>Numbers the filled rows 1, 2, 3 ... in column col.</summary>
        public void UpdateSrNo(int col)
        {
            int n = 1;
            for (int r = 1; r < Rows; r++)
                if (IsValidRow(r))
                    Cell(r, col).Text = (n++).ToString();
        }

        public void UpdateSrNo(string col)
        {
            UpdateSrNo(IndexOf(col));
        }

        /// <summary>
        /// The changed columns of a saved row, as Auditfields keyed by column name: new values from dr
        /// (or from the grid row), old ones from edittable. Null when the row is not in edittable.
        /// </summary>
        public Hashtable GetAuditData(int row, DataRow dr)
        {
            if (edittable == null)
                return null;
            object id = dr != null ? dr[table.KeyID] : Cell(row, KeyCol).IntegerValue;
            DataRow[] old = edittable.Select(table.KeyID + "=" + id);
            if (old.Length == 0)
                return null;
            Hashtable ht = new Hashtable();
            for (int i = 1; i <= Columns.Count; i++)
            {
                string name = Columns[i - 1].Name;
                if (!edittable.Columns.Contains(name) || ht.ContainsKey(name))
                    continue;
                string oldvalue = old[0][name].ToString();
                string newvalue = dr != null && dr.Table.Columns.Contains(name) ? dr[name].ToString() : Cell(row, i).Text;
                double o, n;
                if (oldvalue == newvalue || (double.TryParse(oldvalue, out o) && double.TryParse(newvalue, out n) && o == n))
                    continue;
                ht.Add(name, new Auditfield { fieldname = name, fieldtype = edittable.Columns[name].DataType.Name, oldvalue = oldvalue, newvalue = newvalue });
            }
            return ht;
        }

        /// <summary>F4 opens the lookup of a button cell, unless a KeyDown handler turned showpopup off.</summary>
        protected override void OnGridKeyDown(KeyEventArgs e)
        {
            base.OnGridKeyDown(e);
            if (e.KeyCode == Keys.F4 && showpopup && ActiveCell.Row > 0 && Column(ActiveCell.Col).CellType == CellTypeEnum.Button)
                RaiseButtonClick(ActiveCell.Row, ActiveCell.Col);
        }
    }

    public class RSListView : teldeVex.TALRIDEXView
    {
    }
}
