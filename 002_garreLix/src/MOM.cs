/*
 * Maps meeting-minutes records onto SQLTable. MomEntry holds an entry's header fields, and
 * MomParticipant holds one participant row that points back to an entry through momid. Each
 * constructor sets KeyID, and MomEntry also sets UniqueID. MomEntry.ShowList lets the user pick
 * existing entries from a popup list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using teldeVex;
using Elegant.Ui;
using FlexCell;

namespace garreLix
{
    public class MomEntry : SQLTable
    {
        /// <summary>
        /// Project code, project name and customer name are public fields behind getter-only
        /// properties, so they can change only by assigning these fields directly. They start as
        /// empty strings, not null.
        /// </summary>
        public string  _projcode = string.Empty;
        public string  _projname = string.Empty;
        public string  _custname = string.Empty;
        
        public MomEntry()
        {
            KeyID = "momid";
            UniqueID = "entryno";
        }

        #region Properties
        public string entryno { get; set;}
        public DateTime entrydate { get; set; }
        public int projectid { get; set; }
        public string starttime { get; set; }
        public string endtime { get; set; }
        public string title { get; set; }
        public string  minutes { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int yearid { get; set; }
        public double totaltime { get; set; }

        public string projcode
        {
            get { return _projcode; }            
        }
        public string  projname
        {
            get { return _projname; }            
        }
        public string  custname
        {
            get { return _custname; }
        }
               
		//Properties for temp table
        public string tmpentryno { get; set; }
        public DateTime tmpentrydate { get; set; }
        public int ismodified { get; set; }
        public int isdelete { get; set; }
        public int tmpentryid { get; set; }
        #endregion
        
        /// <summary>
        /// Returns the popup's selected rows when Show reports a selection and null otherwise. The
        /// form is closed and disposed on both paths.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {            
            PopupForm pf = new PopupForm();
            DataRow[] selrows = null;
            // Titles and Columns are '|'-separated and pair up by position, so the heading 'MOM
            // No.' sits over entryno.
            pf.Titles = "MOM No.|Project Code|Project Name|Customer Name";
            pf.Columns = "entryno|projcode|projname|custname";

            // The WHERE text limits rows to the current UserProfile company and year, tested on
            // milestonetracking (alias b) rather than on mommain.
            if (pf.Show("SELECT a.entryno,c.projcode,c.projname,d.custname FROM mommain as a INNER JOIN milestonetracking as b ON a.projectid=b.projectid INNER JOIN projectmaster as c ON b.projectid=c.projectid INNER JOIN customermaster as d ON b.customerid=d.customerid", " WHERE b.compid=" + UserProfile.compid + " AND b.yearid=" + UserProfile.yearid, "momid", x))
            {
                selrows = pf.selrows;
            }
            pf.Close();
            pf.Dispose();
            pf = null;

            return selrows;
        }

    }

    public class MomParticipant : SQLTable
    {
        public MomParticipant()
        {
            KeyID = "momparticipantid";
        }

        #region Properties
        public string type { get; set; }
        public int typeid { get; set; }
        public string  name { get; set; }
        public int momid { get; set; }
               
        //Properties for temp table
        public int ismodified { get; set; }
        public int isdelete { get; set; }                       
        #endregion
    }
}
