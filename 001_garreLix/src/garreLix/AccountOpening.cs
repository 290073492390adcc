using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    /// <summary>
    /// Opening balance per account, company and year. CarryforwardBalance keeps one row per accid,
    /// compid and yearid, with at most one of dbamt and cramt nonzero.
    /// </summary>
    public class AccountOpening : SQLTable
    {
        public AccountOpening()
        {
            KeyID = "accopid";
            UniqueID = ""; // was "jrid", a name of no property here; callers look up the accid/compid/yearid row first
        }
        public int accid { get; set; }
        public string accname{ get; set;}
        public double dbamt{ get; set;}
        public double cramt{ get; set;}
        public int compid{ get; set;}
        public int yearid { get; set; }
     
       
    }
}
