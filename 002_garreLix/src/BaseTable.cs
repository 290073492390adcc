using System;
using System.Data;
using System.Reflection;

namespace garreLix
{
    /// <summary>
    /// Base of SQLTable: the record's key and table names, the loaded rows and the position in them.
    /// SQLTable does the data access; the record's columns are the properties of the derived table
    /// class, filled from the current row.
    /// </summary>
    public abstract class BaseTable
    {
        public int ID { get; set; }
        public string KeyID { get; set; }
        public string UniqueID { get; set; }
        public string TableName { get; set; }
        public DataTable datatable { get; set; }
        public string LastError { get; set; }
        public bool UseReader { get; set; }
        // 1-based position of the current row in datatable, 0 when none is loaded.
        public int currentrow { get; set; }
        // Texts the first commit lacks; like the hidden strings, each holds its own name.
        public static readonly string SQL_Select_Header = "SQL_Select_Header", SQL_OrderBy = "SQL_OrderBy";

        protected BaseTable()
        {
            KeyID = string.Empty;
            UniqueID = string.Empty;
            LastError = string.Empty;
        }

        // Shown when a save or update would repeat a UniqueID column value.
        public string UniqueMsg
        {
            get { return TableName + ": " + UniqueID.Replace("|", ", ") + " already exists."; }
        }

        // A column of the current record: its property, or else the loaded row's column.
        public object this[string column]
        {
            get
            {
                PropertyInfo prop = GetType().GetProperty(column);
                if (prop != null)
                    return prop.GetValue(this, null);
                if (datatable == null || currentrow < 1 || currentrow > datatable.Rows.Count || !datatable.Columns.Contains(column))
                    return null;
                return datatable.Rows[currentrow - 1][column];
            }
            set
            {
                PropertyInfo prop = GetType().GetProperty(column);
                if (prop != null && prop.CanWrite)
                    prop.SetValue(this, value, null);
            }
        }

        public abstract bool New(string condition = "");
        public abstract void Clear();
        public abstract void Refresh();
        public abstract void First();
        public abstract void Last();
        public abstract void Next();
        public abstract void Prev();
        public abstract bool Save(int userid = 0);
        public abstract bool Update(int userid = 0);
        public abstract bool Open(string Datasource, int RowId);
        public abstract bool Open(int RowId);
        public abstract bool Open(string condition);
        public abstract bool Open();
        public abstract bool Delete(int ID, int userid = 0);
        public abstract bool Delete(string condition);
        public abstract bool Exists(string condition);
        public abstract void Select(string condition, string orderby = "");
        public abstract void Sum(string sql);
    }
}
