/*
 * Holds one settings row as a SQLTable keyed by usersetid, storing navistate for a given user,
 * company and year.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UserSettings : SQLTable
	{
		#region " Public Variables " 

		#endregion
		#region Constructor
		public UserSettings()
			: base()
		{
			KeyID = "usersetid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public int navistate { get; set; }
		public int compid { get; set; }
		public int yearid { get; set; }
		public int userid { get; set; }
		#endregion
		#endregion

	} // End of Class

}
