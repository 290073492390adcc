/*
 * Per-company settings record on SQLTable keyed by setid, whose int fields are named for posting
 * roles. Account.CarryforwardBalance opens it by compid to find the profit account.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class AccountSettings : SQLTable
    {
        public AccountSettings()
        {
            KeyID = "setid";
          
        }
        public int cashac { get; set; }
        public int salesac { get; set; }
        public int purchac { get; set; }
        public int creditorac { get; set; }
        public int debtorac { get; set; }
        public int taxpay1ac { get; set; }
        public int taxpay2ac { get; set; }
        public int shipac { get; set; }
        public int inschargeac { get; set; }
        public int pfac { get; set; }
        public int exciseac { get; set; }
        public int exciseecac { get; set; }
        public int exciseshecac { get; set; }
        public int  compid { get; set; }
        public int salediscac { get; set; }
        public int advcustac { get; set; }
        public int advsupac { get; set; }
        public int purchdiscac { get; set; }
        public int serviceac { get; set; }
        public int taxpur1ac { get; set; }
        public int taxpur2ac { get; set; }
        public int shippurac { get; set; }
        public int pfpurac { get; set; }
        public int excisepurac { get; set; }
        public int inschargepurac { get; set; }
        public int deposupac { get; set; }
        public int depocustac { get; set; }
        /// <summary>
        /// Read by Account.CarryforwardBalance as an accid. When it is greater than 0, that account
        /// receives the net carried amount as its new-year opening; a value of 0 skips that step.
        /// </summary>
        public int profitac { get; set; }
        public int subconcreditorac { get; set; }
        public int subconac { get; set; }
        public int subconretainac { get; set; }
        public int subcontaxac { get; set; }
        public int recurrac { get; set; }
        public int recurrexpac { get; set; }
        public int recurrtaxac { get; set; }

    }
} 
