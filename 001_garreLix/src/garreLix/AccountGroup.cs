/*
 * Account group record on SQLTable holding name, company, nature and group type, with groupid as
 * KeyID and groupname as UniqueID.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class AccountGroup : SQLTable 
    {

         public AccountGroup()
        {
       
     
             KeyID = "groupid";
             UniqueID = "groupname";
             
        
      
        }
        public string groupname { get; set; }
        public int compid { get; set; }
        public string nature { get; set; }
        public string grouptype { get; set; }
        

  
    }
}
