using System;
using System.Data;
using System.Data.OleDb;

namespace garreLix
{
    /// <summary>
    /// A recordset over SQLUtils.con, as SQLTable reads its rows. Execute loads the result and stands
    /// on its first row: callers either walk it with Count and Next, or read it forward with Read,
    /// the first Read staying on the first row. The Get methods read the current row and give
    /// empty, 0 or null for a null value or when there is no row.
    /// </summary>
    public class SQLQuery
    {
        DataTable table = new DataTable();
        int row;
        bool started;

        // useReader: the caller reads forward with Read; the rows are loaded either way, so one
        // recordset never keeps the shared connection busy.
        public SQLQuery(bool useReader = false)
        {
        }

        public SQLQuery(string sql, bool useReader = false)
        {
            Execute(sql);
        }

        static OleDbCommand Command(string sql, OleDbTransaction trans)
        {
            if (SQLUtils.con == null)
                SQLUtils.con = new OleDbConnection();
            if (SQLUtils.con.State != ConnectionState.Open)
            {
                SQLUtils.con.ConnectionString = ConnectionInfo.constring;
                SQLUtils.con.Open();
            }
            return new OleDbCommand(sql, SQLUtils.con, trans ?? SQLUtils.trans);
        }

        public static DataTable GetTable(string sql, OleDbTransaction trans = null)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(Command(sql, trans)).Fill(dt);
            return dt;
        }

        // The first row of the result, or null when there is none.
        public static DataRow GetRow(string sql, OleDbTransaction trans = null)
        {
            DataTable dt = GetTable(sql, trans);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public void Execute(string sql, OleDbTransaction trans = null)
        {
            table = GetTable(sql, trans);
            row = 0;
            started = false;
        }

        public void ExecuteNonQuery(string sql)
        {
            Command(sql, null).ExecuteNonQuery();
        }

        public int Count
        {
            get { return table.Rows.Count; }
        }

        public void First()
        {
            row = 0;
            started = false;
        }

        // Moves on, but not past the last row.
        public void Next()
        {
            if (row < Count - 1)
                row++;
            started = true;
        }

        public bool Read()
        {
            if (started)
                row++;
            started = true;
            return row < Count;
        }

        public DataRow[] Select(string filter)
        {
            return table.Select(filter);
        }

        public object this[string column]
        {
            get { return row < Count ? table.Rows[row][column] : null; }
        }

        object Value(string column)
        {
            object v = this[column];
            return v == DBNull.Value ? null : v;
        }

        public string GetString(string column)
        {
            object v = Value(column);
            return v == null ? string.Empty : v.ToString();
        }

        public int GetInt32(string column)
        {
            object v = Value(column);
            return v == null ? 0 : Convert.ToInt32(v);
        }

        public double GetDouble(string column)
        {
            object v = Value(column);
            return v == null ? 0 : Convert.ToDouble(v);
        }

        public DateTime GetDateTime(string column)
        {
            object v = Value(column);
            return v == null ? DateTime.MinValue : Convert.ToDateTime(v);
        }

        public byte[] GetBytes(string column)
        {
            return Value(column) as byte[];
        }

        public void CloseCon()
        {
            if (SQLUtils.con != null)
                SQLUtils.con.Close();
        }
    }
}
