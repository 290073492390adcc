/*
 * Represents a phase of a project keyed by projphaseid, with serial number, code, description and
 * total cost, and supplies a picker. ShowList filters the wProjPhases view to the current company
 * and, when a project id is given, to that project, then returns the picked rows or null.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace garreLix
{
    public class ProjPhases : SQLTable
    {
        public ProjPhases()
            : base()
        {
            KeyID = "projphaseid";
            UniqueID = string.Empty;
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

        public int phaseid
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }

        public int srno
        {
            get;
            set;
        }

        /// <summary>
        /// projectid 0 lists every phase of the company; projectid 7 with company 3 gives the
        /// filter "t1.compid=3 and projid=7".
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, int projectid = 0)
        {
            DataRow[] rows = null;

            PopupForm popform = new PopupForm();

            popform.Titles = "Phase Code,100,Phase Desc,200,Id,0";
            popform.Columns = "phasecode,phasedesc,projphaseid";

            string where = string.Empty;

            if (projectid != 0)
            {
                where = " and projid=" + projectid.ToString();
            }

            if (popform.Show("wProjPhases t1", "t1.compid=" + UserProfile.compid + where, "projphaseid", x, p, string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }

            // rows already holds the selected array, so the form is closed and disposed only after
            // the selection has been taken.
            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }

    }
}
