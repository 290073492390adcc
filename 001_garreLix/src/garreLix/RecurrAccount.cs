/*
 * Represents an account line keyed by recurraccid, with account id, code and name, debit and
 * credit amounts and the entryid of its entry.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace garreLix
{
    public class RecurrAccount : SQLTable
    {
        public RecurrAccount()
            : base()
        {
            KeyID = "recurraccid";
        }

        public int accid
        {
            get;
            set;
        }

        public string accname
        {
            get;
            set;
        }

        /// <summary>
        /// PurchaseJournal.GetDue sums dbamt minus cramt from the recurraccount table by entryid
        /// and adds it to the purchaccount sum.
        /// </summary>
        public double dbamt
        {
            get;
            set;
        }

        public double cramt
        {
            get;
            set;
        }

        public int entryid
        {
            get;
            set;
        }

        public string acccode
        {
            get;
            set;
        }
    }
}
