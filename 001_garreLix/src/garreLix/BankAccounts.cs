/*
 * Bank account record on SQLTable keyed by bankid and pointing to an account through accid, plus a
 * popup picker over the current company's bank accounts.
 */
using Elegant.Ui;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;

namespace garreLix
{
    public class BankAccounts : SQLTable
    {

        public BankAccounts()
        {



            KeyID = "bankid";


        }
        public int accid { get; set; }
        public string accname { get; set; }
        public int compid { get; set; }
        public int isdefault { get; set; }
        public string bankaddress { get; set; }
        public string bankaccno { get; set; }


        /// <summary>
        /// Returns the rows picked in a PopupForm over bankaccounts for UserProfile.compid, or null
        /// when Show returns false. The AccId column has width 0.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] retrow = null;
            PopupForm frm = new PopupForm();
            frm.Titles = "Bank AccId,80,Bank Name,150,AccId,0";
            frm.Columns = "bankid,accname,accid";
          

            if (frm.Show("bankaccounts", "compid=" + UserProfile.compid.ToString()
                , "accname", x) == true)
                retrow = frm.selrows;
            frm.Close();
            return retrow;
        }
    }
}
