/*
 * A table-mapped record for an inspection log entry, keyed by "entryid" with "entryno" as its
 * unique field, plus a static picker that lets the user choose entries. The project code and name
 * are exposed read-only, so they are filled through the public backing fields rather than through
 * the properties.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public class InspLogEntry : SQLTable
    {
        /// <summary>
        /// Public backing fields for the read-only projcode and projname properties; other code has
        /// to assign these directly because the properties have no setters.
        /// </summary>
        public string _projcode = String.Empty;
        public string _projname = String.Empty;

        public InspLogEntry()
        {
            KeyID = "entryid";
            UniqueID = "entryno";
        }

        public string entryno { get; set; }
        public DateTime entrydate { get; set; }
        public string inspectortype { get; set; }
        public string inspector { get; set; }
        public int inspectorid { get; set; }
        public string insptype { get; set; }
        public string inspdetails { get; set; }
        public string notes { get; set; }

        public int projectid { get; set; }
        public string projcode { get { return _projcode; } }
        public string projname { get { return _projname; } }

        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int yearid { get; set; }

        public String starttime { get; set; }
        public String endtime { get; set; }
        public double totaltime { get; set; }

        public string tmpentryno { get; set; }
        public DateTime tmpentrydate { get; set; }

        public Int32 ismodified { get; set; }
        public int isdelete { get; set; }
        public int tmpentryid { get; set; }

        /// <summary>
        /// Returns the rows the user picks, or null if Show does not return true; the popup is
        /// always closed and disposed before returning.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            PopupForm plist = new PopupForm();
            DataRow[] ds = null;

            // Titles are name,width pairs in the same order as Columns; the Id column has width 0,
            // so it is loaded but not visible.
            plist.Titles = "Entry No,200,Entry Date,100,Id,0";
            plist.Columns = "entryno,entrydate,entryid";

            // The filter limits rows to the current user's compid and yearid, e.g. "compid=3 and
            // yearid=7", and "entryid" is passed as the key column.
            if (plist.Show("insplogentry",
                           "compid=" + UserProfile.compid +
                           " and yearid=" + UserProfile.yearid,
                           "entryid",
                           x) == true)
                ds = plist.selrows;

            plist.Close();
            plist.Dispose();
            plist = null;

            return ds;
        }
    }
}
