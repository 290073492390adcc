/*
 * Holds one phase line of a project entry, keyed by projentryphaseid, with code, description, cost
 * and completion figures as plain properties.
 */
using System.Data.SqlClient;
using System.Data.OleDb;


namespace garreLix
{
    public class ProjEntryPhases : SQLTable
    {
        public ProjEntryPhases()
            : base()
        {
            KeyID = "projentryphaseid";
        }

        public string phasecode
        {
            get;
            set;
        }
        public string phasedesc
        {
            get;
            set;
        }
        public double totalcost
        {
            get;
            set;
        }

        // complete units
        public double completeunits
        {
            get;
            set;
        }

        public double lastcompletecost
        {
            get;
            set;
        }

        public double currcompletecost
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
        /// projentryid ties the phase to its entry and phaseid to a phase; both are plain ints with
        /// no checks here.
        /// </summary>
        public int projentryid
        {
            get;
            set;
        }

        public int phaseid
        {
            get;
            set;
        }

    }
}
