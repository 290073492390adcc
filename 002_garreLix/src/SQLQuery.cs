using System;
using System.Data;
using System.Data.OleDb;

namespace garreLix
{
    /// <summary>
    /// A recordset over SQLUtils.con, as SQLTable reads its rows. Execute loads the result and stands
    /// on its first row: callers either walk it with Count and Next, or read it forward with Read,
    /// the first Read staying on the first row. The Get methods read the current row and give
    /// empty, 0 or null for a null value, when there is no row or no such column.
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

        // args: an OleDbTransaction to run in (else SQLUtils.trans) and the values of the SQL's
        // "?" placeholders as OleDbParameters, loose or in an array.
        static OleDbCommand Command(string sql, object[] args)
        {
            if (SQLUtils.con == null)
                SQLUtils.con = new OleDbConnection();
            if (SQLUtils.con.State != ConnectionState.Open)
            {
                SQLUtils.con.ConnectionString = ConnectionInfo.constring;
                SQLUtils.con.Open();
            }
            OleDbCommand cmd = new OleDbCommand(sql, SQLUtils.con, SQLUtils.trans);
            foreach (object arg in args ?? new object[0])
            {
                if (arg is OleDbTransaction)
                    cmd.Transaction = (OleDbTransaction)arg;
                else if (arg is OleDbParameter)
                    cmd.Parameters.Add((OleDbParameter)arg);
            }
            return cmd;
        }

        public static DataTable GetTable(string sql, OleDbTransaction trans = null)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(Command(sql, new object[] { trans })).Fill(dt);
            return dt;
        }

        // The first row of the result, or null when there is none.
        public static DataRow GetRow(string sql, OleDbTransaction trans = null)
        {
            DataTable dt = GetTable(sql, trans);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public void Execute(string sql, params object[] args)
        {
            table = new DataTable();
            row = 0;
            started = false;
            // A failing query shows its error, as SQLTable.Execute does, and leaves no rows.
            try
            {
                new OleDbDataAdapter(Command(sql, args)).Fill(table);
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message);
            }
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
            get { return row < Count && table.Columns.Contains(column) ? table.Rows[row][column] : null; }
        }

        public object this[int column]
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
