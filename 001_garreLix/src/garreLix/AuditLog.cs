namespace garreLix
{
    /// <summary>
    /// Audit of deleted rows: one row per column of a deleted record, keyed on logid.
    /// </summary>
    public class AuditLogDelete : SQLTable
    {
        public AuditLogDelete()
        {
            this.KeyID = "logid";
        }
       public int hrecordid { get; set; }
       public int recordid { get; set; }
       public string tablename { get; set; }
       public string columnname { get; set; }
       public object value { get; set; }
       public int userid { get; set; }
       public System.DateTime logdate { get; set; }
    }

    /// <summary>
    /// Audit of added and deleted records, keyed on logid.
    /// </summary>
    public class AuditLogAddDel : SQLTable
    {
        public AuditLogAddDel()
        {
            this.KeyID = "logid";
        }
       public int hrecordid { get; set; }
       public int recordid { get; set; }
       public string tablename { get; set; }
       public string operation { get; set; }
       public int userid { get; set; }
       public System.DateTime logdate { get; set; }
    }

    /// <summary>
    /// Audit of changed columns, keyed on logid.
    /// </summary>
    public class AuditLogUpdate : SQLTable
    {
        public AuditLogUpdate()
        {
            this.KeyID = "logid";
        }
       public int hrecordid { get; set; }
       public int recordid { get; set; }
       public string tablename { get; set; }
       public string columnname { get; set; }
       public object oldvalue { get; set; }
       public object newvalue { get; set; }
       public int userid { get; set; }
       public System.DateTime logdate { get; set; }
    }

    /// <summary>
    /// One changed field, kept by field name in the table handed to SQLTable.SaveAuditLog.
    /// </summary>
    public class Auditfield
    {
       public string fieldname { get; set; }
       public string fieldtype { get; set; }
       public object oldvalue { get; set; }
       public object newvalue { get; set; }
    }
}
