// Stand-in for the OLE DB data provider (System.Data.OleDb) and the SQL Server behind it, which can't
// be had here: Mono's own System.Data.OleDb throws "OleDb is not implemented". It keeps the names and
// the members the program uses and hands the work on to Npgsql 4.1 and PostgreSQL 15. It is compiled
// into the program from source, so the compiler prefers it to the framework's (CS0436 is silenced).
//
// Connection string: SERVER (or Data Source; "host,port" gives the port), DATABASE (Initial Catalog),
// UID (User ID), PWD (Password) and Connect Timeout become Npgsql's; Provider and other keys are dropped.
//
// SQL rewriting: only the SQL Server syntax of the code's literal SQL,
// and outside string literals:
//   convert(date,x[,n])                 -> CAST(x AS date)
//   convert(n?varchar[(n)],x,101|106)   -> to_char(x,'MM/DD/YYYY'|'DD Mon YYYY')
//   SELECT [DISTINCT] TOP n ...         -> SELECT [DISTINCT] ... LIMIT n
//   EXEC name a,b                       -> SELECT * FROM name(a,b); a StoredProcedure command likewise,
//                                          with its input parameters in order
//   [Name]                              -> "name" (the lower case PostgreSQL folds unquoted names to)
//   (nolock), dbo.                      -> dropped;  SYS..SYSCOLUMNS -> the column names of information_schema
//   ?                                   -> @p1, @p2 ... bound to the parameters in order
//   ctid                                -> ct_id (not after @): PostgreSQL refuses a column named ctid, its own
//                                          system column, so the schema names it ct_id; results name it ctid again
// and the Access syntax of the code's literal SQL (the MSACCESS connection's), also outside string literals:
//   #MM-dd-yyyy#, #MM/dd/yyyy#, #yyyy-MM-dd# -> 'yyyy-MM-dd'
//   the alias DO (AS DO, DO.)           -> "do" (DO is a reserved word in PostgreSQL)
// ISNULL, GETDATE, LEN, YEAR and MONTH are functions in the database's schema (db/schema.sql). Not rewritten:
// "+" string concatenation, Convert(nvarchar,x), CREATE DATABASE ... ON(...), other Access SQL.
// A function that returns void gives an empty result (its one row of type void can't go in a DataTable).
// Parameters named in the text (@Prop) bind by name. Database errors are thrown as OleDbException.
// Readers are read whole at once, so one left open never blocks the shared connection.
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal NpgsqlConnection c;
        public string ConnectionString { get; set; }
        public ConnectionState State => c == null ? ConnectionState.Closed : c.State;

        public void Open()
        {
            c?.Dispose();
            c = new NpgsqlConnection(ToNpgsql(ConnectionString));
            OleDbCommand.Run(() => { c.Open(); return 0; });
        }

        public void Close() => c?.Close();

        public OleDbTransaction BeginTransaction() => OleDbCommand.Run(() => new OleDbTransaction { t = c.BeginTransaction() });

        // Only OleDbSchemaGuid.Columns is asked for, restricted by table name (restrictions[2]).
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var cmd = new OleDbCommand("SELECT column_name AS \"COLUMN_NAME\", data_type AS \"DATA_TYPE\", character_maximum_length AS \"CHARACTER_MAXIMUM_LENGTH\" FROM information_schema.columns WHERE table_name = lower(?) ORDER BY ordinal_position", this);
            cmd.Parameters.Add(new OleDbParameter("table", restrictions[2]));
            var t = new DataTable();
            new OleDbDataAdapter(cmd).Fill(t);
            return t;
        }

        static string ToNpgsql(string s)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = s };
            var n = new NpgsqlConnectionStringBuilder();
            foreach (string k in b.Keys)
            {
                string v = b[k].ToString().Trim();
                switch (k.ToLowerInvariant())
                {
                    case "server": case "data source":
                        string[] hp = v.Split(',');
                        n.Host = hp[0].Trim();
                        if (hp.Length > 1) n.Port = int.Parse(hp[1]);
                        break;
                    case "database": case "initial catalog": n.Database = v; break;
                    case "uid": case "user id": n.Username = v; break;
                    case "pwd": case "password": n.Password = v; break;
                    case "connect timeout": n.Timeout = int.Parse(v); break;
                }
            }
            return n.ConnectionString;
        }
    }

    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider { set { this["Provider"] = value; } }
    }

    public class OleDbTransaction
    {
        internal NpgsqlTransaction t;
        public void Commit() => OleDbCommand.Run(() => { t.Commit(); return 0; });
        public void Rollback() => OleDbCommand.Run(() => { t.Rollback(); return 0; });
    }

    public sealed class OleDbException : DbException
    {
        internal OleDbException(Exception e) : base(e.Message, e) { }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public enum OleDbType { VarBinary = 204 }

    public class OleDbParameter
    {
        internal OleDbType? type;
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType dbType, int size) { ParameterName = name; type = dbType; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public class OleDbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string text, OleDbConnection con, OleDbTransaction trans = null) { CommandText = text; Connection = con; Transaction = trans; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery() => Run(() => { using (var c = ToNpgsql()) return c.ExecuteNonQuery(); });

        public OleDbDataReader ExecuteReader()
        {
            var t = new DataTable();
            Fill(t);
            return new OleDbDataReader(t.CreateDataReader());
        }

        internal int Fill(DataTable t) => Run(() =>
        {
            Rename(t, "ctid", "ct_id");
            using (var c = ToNpgsql())
            {
                var a = new NpgsqlDataAdapter(c);
                a.FillError += (s, e) => e.Continue = e.DataTable.Columns.Cast<DataColumn>().Any(col => col.DataType == typeof(DBNull));
                int n = a.Fill(t);
                Rename(t, "ct_id", "ctid");
                return n;
            }
        });

        static void Rename(DataTable t, string from, string to)
        {
            if (t.Columns.Contains(from) && !t.Columns.Contains(to)) t.Columns[from].ColumnName = to;
        }

        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (NpgsqlException e) { throw new OleDbException(e); }
        }

        NpgsqlCommand ToNpgsql()
        {
            var ins = Parameters.Where(p => p.Direction != ParameterDirection.Output).ToList();
            string sql = CommandType == CommandType.StoredProcedure
                ? "SELECT * FROM " + CommandText + "(" + string.Join(",", ins.Select(p => "?")) + ")" : CommandText;
            var c = new NpgsqlCommand(ToPostgres(sql, out int n), Connection?.c, Transaction?.t);
            for (int i = 0; i < ins.Count && (n == 0 || i < n); i++)
            {
                var p = new NpgsqlParameter(n > 0 ? "p" + (i + 1) : ins[i].ParameterName.TrimStart('@', ':'), ins[i].Value ?? DBNull.Value);
                if (ins[i].type == OleDbType.VarBinary) p.NpgsqlDbType = NpgsqlDbType.Bytea;
                c.Parameters.Add(p);
            }
            return c;
        }

        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex Tsql = new Regex(@"'(?:[^']|'')*'|\[([^\]]*)\]|\(\s*nolock\s*\)|\bdbo\.|\bSYS\.\.SYSCOLUMNS\b|(?<!@)\bctid\b|\?|#(\d{1,4})[-/](\d\d?)[-/](\d{1,4})#|(?<=\bAS\s+)(?-i:DO)\b|(?-i:\bDO)(?=\.)", I);

        // Rewrites the SQL Server and Access syntax (see the top of the file); n counts the ? placeholders.
        internal static string ToPostgres(string sql, out int n)
        {
            sql = Regex.Replace(sql, @"\bconvert\s*\(\s*date\s*,\s*('[^']*'|[^,()]+?)\s*(?:,\s*\d+\s*)?\)", "CAST($1 AS date)", I);
            sql = Regex.Replace(sql, @"\bconvert\s*\(\s*n?varchar(?:\(\d+\))?\s*,\s*([^,()]+?)\s*,\s*(101|106)\s*\)",
                m => "to_char(" + m.Groups[1].Value + (m.Groups[2].Value == "101" ? ",'MM/DD/YYYY')" : ",'DD Mon YYYY')"), I);
            sql = Regex.Replace(sql, @"^\s*exec(?:ute)?\s+([\w.]+)\s*(.*?)\s*;?\s*$", "SELECT * FROM $1($2)", I);
            var top = Regex.Match(sql, @"^(\s*select(?:\s+distinct)?)\s+top\s+(\d+)\b", I);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            int k = 0;
            sql = Tsql.Replace(sql, m =>
            {
                string v = m.Value.ToLowerInvariant();
                if (v[0] == '\'') return m.Value;
                if (v[0] == '[') return "\"" + (v == "[ctid]" ? "ct_id" : m.Groups[1].Value.ToLowerInvariant()) + "\"";
                if (v == "?") return "@p" + ++k;
                if (v == "ctid") return "ct_id";
                if (v == "do") return "\"do\"";
                if (v[0] == '#')
                    return m.Groups[2].Length == 4 ? "'" + m.Groups[2] + "-" + m.Groups[3] + "-" + m.Groups[4] + "'"
                        : "'" + m.Groups[4] + "-" + m.Groups[2] + "-" + m.Groups[3] + "'";
                return v.StartsWith("sys") ? "(SELECT column_name AS name FROM information_schema.columns) syscolumns" : "";
            });
            n = k;
            return sql;
        }
    }

    public class OleDbDataReader
    {
        readonly DataTableReader r;
        internal OleDbDataReader(DataTableReader reader) { r = reader; }
        public bool HasRows => r.HasRows;
        public bool Read() => r.Read();
        public void Close() => r.Close();
        public object this[int i] => r[i];
        public object this[string name]
        {
            get
            {
                // as a provider's reader: a name the result lacks is an IndexOutOfRangeException
                try { return r[name]; }
                catch (ArgumentException) { throw new IndexOutOfRangeException(name); }
            }
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbCommand SelectCommand { get; set; }
        public int Fill(DataTable table) => SelectCommand.Fill(table);
    }
}
