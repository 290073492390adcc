/*
 * Record on SQLTable holding a table name per company, keyed by auditid with tablename as
 * UniqueID.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace garreLix
{
    public class AuditMaster : SQLTable
    {

        public AuditMaster()
        {

            KeyID = "auditid";
            UniqueID = "tablename";
        }
        public string tablename { get; set; }
        public int compid { get; set; }
    }
}
