/*
 * Maps a cost-type record onto typed properties for the SQLTable base and offers a static picker.
 * The constructor names ctid as the key column and leaves UniqueID empty. ShowList builds a filter
 * for the current company, optionally narrowed by phase and project, shows the wProjCostType view
 * in a PopupForm, and returns the chosen rows or null.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace garreLix
{
    public class ProjCostTypes : SQLTable
    {
        public ProjCostTypes()
            : base()
        {
            KeyID = "ctid";
            // UniqueID is set to an empty string, so unlike ProjLocation or Projects no second
            // column is named beside the key.
            UniqueID = string.Empty;
        }

        public int ctid
        {
            get;
            set;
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

        public string unit
        {
            get;
            set;
        }

        public int unitid
        {
            get;
            set;
        }

        public double unitqty
        {
            get;
            set;
        }

        public double totalcost
        {
            get;
            set;
        }

        public double unitcost
        {
            get;
            set;
        }


        public int projphaseid
        {
            get;
            set;
        }

        public int phaseid
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }

        /// <summary>
        /// A zero phaseid or projectid leaves that condition out. With company 2, phaseid 4 and
        /// projectid 9 the filter reads "t1.compid=2 and phaseid=4 and projid = 9"; with both zero
        /// it is just "t1.compid=2".
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, int phaseid = 0, int projectid = 0)
        {
            DataRow[] rows = null;

            PopupForm popform = new PopupForm();

            popform.Titles = "Cost Code,100,Cost Desc,200,Project,0";
            popform.Columns = "ctcode,ctdesc,projectid";

            string where = string.Empty;

            if (phaseid != 0)
            {
                where = " and phaseid=" + phaseid.ToString();
            }

            if (projectid != 0)
            {
                where += " and projid = " + projectid;
            }

            if (popform.Show("wProjCostType t1", "t1.compid=" + UserProfile.compid + where, "projectid", x, p, string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }

            // selrows was already copied into rows, so the form can be closed and disposed before
            // returning without losing the result.
            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }

    }
}
