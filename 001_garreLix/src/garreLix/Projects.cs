/*
 * Represents a project record keyed by projectid, with projcode named as UniqueID, and gives a
 * picker over the LogisticsProject view. Most links appear twice, as an id and as display text
 * (customer, manager, estimate, payment term, tax code, location). Both sides are plain settable
 * properties, so the class never keeps a pair in step and callers must set each one. The money
 * fields are likewise stored as given, with no arithmetic between them here.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace garreLix
{
    public class Projects : SQLTable
    {
        public Projects()
            : base()
        {
            KeyID = "projectid";
            UniqueID = "projcode";
        }

        public string projcode
        {
            get;
            set;
        }

        public string projname
        {
            get;
            set;
        }

        public string projstatus
        {
            get;
            set;
        }

        public string projmanager
        {
            get;
            set;
        }

        public int projmanid
        {
            get;
            set;
        }

        public string estimateno
        {
            get;
            set;
        }

        public int estimateid
        {
            get;
            set;
        }

        public string custname
        {
            get;
            set;
        }

        public int custid
        {
            get;
            set;
        }

        public string addr
        {
            get;
            set;
        }

        public string city
        {
            get;
            set;
        }

        public string state
        {
            get;
            set;
        }

        public string country
        {
            get;
            set;
        }

        public string zipcode
        {
            get;
            set;
        }

        /// <summary>
        /// startdate and closingdate are non-nullable DateTime values, so a date that is never set
        /// reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime startdate
        {
            get;
            set;
        }

        public DateTime closingdate
        {
            get;
            set;
        }

        public string payterm
        {
            get;
            set;
        }

        /// <summary>
        /// paytermid has two text partners, payterm and paytermcode; neither is filled from the id
        /// or from each other.
        /// </summary>
        public int paytermid
        {
            get;
            set;
        }

        public double totalcost
        {
            get;
            set;
        }

        public string taxcode
        {
            get;
            set;
        }

        public int taxid
        {
            get;
            set;
        }

        public double retainage
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }

        public int yearid
        {
            get;
            set;
        }

        public double actualcost
        {
            get;
            set;
        }

        public string paytermcode
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        public string plocname
        {
            get;
            set;
        }

        public int plocid
        {
            get;
            set;
        }

        /// <summary>
        /// taxrate, taxamt, retainedamt and netamt are independent properties; changing taxrate
        /// does not recompute taxamt or netamt.
        /// </summary>
        public double taxrate
        {
            get;
            set;
        }

        public double taxamt
        {
            get;

            set;
        }

        public double retainedamt
        {
            get;

            set;
        }

        public double netamt
        {
            get;

            set;
        }

        public string type
        {
            get;
            set;
        }

        /// <summary>
        /// fromprojectid is a plain int that reads 0 when never set; nothing in this class looks it
        /// up.
        /// </summary>
        public int fromprojectid
        {
            get;
            set;
        }

        /// <summary>
        /// Lists the current company's projects from LogisticsProject and returns the picked rows,
        /// or null when nothing is chosen.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            DataRow[] rows = null;

            PopupForm popform = new PopupForm();

            popform.Titles = "Pro. Code,100,Name,200,ID,0";
            popform.Columns = "projcode,projname,projectid";

            // Only the company condition is applied, so every project of UserProfile.compid is
            // offered whatever its projstatus.
            if (popform.Show("LogisticsProject t1", "t1.compid=" + UserProfile.compid, "projectid", x, p, string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }

            // selrows was copied into rows above, so closing and disposing the form keeps the
            // result.
            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }

    }
}
