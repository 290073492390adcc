/*
 * Represents one account line of a purchase entry, keyed by accid, with debit and credit amounts
 * and the entryid of the entry it belongs to.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace garreLix
{
    public class PurchAccount : SQLTable
    {
        public PurchAccount()
            : base()
        {
            KeyID = "accid";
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
        /// PurchaseJournal.GetDue sums dbamt minus cramt over rows of the purchaccount table for an
        /// entry, leaving out the creditor account.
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
