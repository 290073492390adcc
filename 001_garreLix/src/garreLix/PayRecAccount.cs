/*
 * Maps a row keyed by payaccid onto SQLTable without setting UniqueID. Its six auto-properties
 * hold the account id, name and code, the entryid, and the dbamt and cramt amounts.
 */
namespace garreLix
{
    public class PayRecAccount : SQLTable
    {
        #region Constructors (1)

        public PayRecAccount()
        {
            KeyID = "payaccid";
        }

        #endregion Constructors

        #region Properties (6)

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

        #endregion Properties
    }
}
