/*
 * Holds one cost-type line of a project entry as plain settable properties keyed by projentryctid.
 * It carries unit, cost and completion figures side by side, and none of them is computed from
 * another here, so callers must fill each one.
 */
using System.Data.SqlClient;
using System.Data.OleDb;


namespace garreLix
{
    public class ProjEntryCostTypes : SQLTable
    {
        public ProjEntryCostTypes()
            : base()
        {
            KeyID = "projentryctid";
        }

        public string ctcode
        {
            get;
            set;
        }
        public string ctdesc
        {
            get;
            set;
        }
        public string ctcatname
        {
            get;
            set;
        }

        public double totalunits
        {
            get;
            set;
        }

        public double unitcost
        {
            get;
            set;
        }

        public double completedcost
        {
            get;
            set;
        }

        // current complete units

        public double currcompletedunits
        {
            get;
            set;
        }

        public string unitcode
        {
            get;
            set;
        }

        public double completeunits
        {
            get;
            set;
        }

        public double lastcompleteunits
        {
            get;
            set;
        }

        public double percomplete
        {
            get;
            set;
        }

        /// <summary>
        /// ctid ties the line to a cost type and projentryphaseid to a ProjEntryPhases row, whose
        /// key column has that name; both are plain ints that nothing here checks.
        /// </summary>
        public int ctid
        {
            get;
            set;
        }

        public int phaseid
        {
            get;
            set;
        }

        public int projentryphaseid
        {
            get;
            set;
        }

        public double totalcost
        {
            get;
            set;
        }
    }
}
