/*
 * Holds one work activity as a SQLTable keyed by workactid, with workactname as UniqueID. ShowList
 * lists the current company's activities by name and description, with the id column at width 0.
 * It returns the picked rows, or null when nothing is picked.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	
	public class WorkActMaster : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public WorkActMaster()
			: base()
		{
			KeyID = "workactid";
			UniqueID = "workactname";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string workactname { get; set; }
		public string workactdetails { get; set; }
		public int compid { get; set; }
		public string notes { get; set; }
		#endregion
		#endregion

		public static DataRow[] ShowList(Control x)
		{
			DataRow[] selrows = null;
			PopupForm fm = new PopupForm();
			fm.Titles = "Work Activity Name,150,Description,200,Id,0";
			fm.Columns = "workactname,workactdetails,workactid";
			if (fm.Show("workactmaster", "compid=" + UserProfile.compid,
				"workactid", x, null, string.Empty, string.Empty) == true)
				selrows = fm.selrows;
			return selrows;
		}
	
	} // End of Class

}
