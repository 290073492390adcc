/*
 * Account subgroup record on SQLTable tied to a company and a parent groupid, keyed by sgroupid
 * with sgroupname as UniqueID.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class AccountSubGroup : SQLTable 
    {

          public AccountSubGroup()
        {
       
     
              KeyID = "sgroupid";
              UniqueID = "sgroupname";
        
      
        }
        public string sgroupname { get; set; }
        public int compid { get; set; }
        public int groupid { get; set; }
        
    }
}
