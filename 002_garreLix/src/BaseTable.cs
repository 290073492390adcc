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
        // Fields, not properties: SQLTable takes every public property of the record as a column.
        public int ID;
        public string KeyID;
        public string UniqueID;
        public string TableName;
        public DataTable datatable;
        public string LastError;
        public bool UseReader;
        // 1-based position of the current row in datatable, 0 when none is loaded.
        public int currentrow;
        // Texts the first commit lacks, as their one caller (ProductEntryForm's list) needs them.
        public static readonly string SQL_Select_Header = "ProdEntHeader A", SQL_OrderBy = "A.orderno";

        protected BaseTable()
        {
            KeyID = string.Empty;
            UniqueID = string.Empty;
            LastError = string.Empty;
        }

        // Shown when a save or update would repeat a UniqueID column value.
        internal string UniqueMsg
        {
            get { return TableName + ": " + UniqueID.Replace("|", ", ") + " already exists."; }
        }

        // A column of the current record: its property, or else the loaded row's column. Internal,
        // so that it is not one of the record's public properties.
        internal object this[string column]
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
