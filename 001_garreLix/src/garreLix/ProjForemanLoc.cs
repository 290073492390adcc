/*
 * Links a foreman, stored by name and a string foremanid, to a project location through plocid,
 * with projlocforeid as the key column.
 */
using System.Data.SqlClient;
using System.Data.OleDb;


namespace garreLix
{
    public class ProjForemanLoc : SQLTable
    {
        public ProjForemanLoc()
            : base()
        {
            KeyID = "projlocforeid";
        }

        public string foremanname
        {
            get;
            set;
        }

        public string foremanid
        {
            get;
            set;
        }

        /// <summary>
        /// plocid matches the key column of ProjLocation.
        /// </summary>
        public int plocid
        {
            get;
            set;
        }
    }
}
