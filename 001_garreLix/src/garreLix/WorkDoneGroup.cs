/*
 * Holds one work-done group name per company as a SQLTable keyed by wdgroupid, with no UniqueID
 * set.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	
	public class WorkDoneGroup : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public WorkDoneGroup()
			: base()
		{
			KeyID = "wdgroupid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string wdgroupname { get; set; }
		public int compid { get; set; }
		#endregion
		#endregion

        /// <summary>
        /// Lists group names only, with no company filter, and passes wdgroupname where the other
        /// lists pass an id column. It returns the chosen rows, or null when nothing is chosen.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] selrows = null;
            PopupForm fm = new PopupForm();
            fm.Titles = "Group Name";
            fm.Columns = "wdgroupname";
            if (fm.Show("Work Done Group", string.Empty, "wdgroupname", x, null, string.Empty, string.Empty) == true)
                selrows = fm.selrows;
            return selrows;
        }
	} // End of Class

}
