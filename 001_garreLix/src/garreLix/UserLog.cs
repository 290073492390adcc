/*
 * Holds one login session row as a SQLTable keyed by trackid, with UniqueID left empty. Login and
 * logout times are stored as strings. Users.SaveUsersLogoutTime opens a row by trackid and writes
 * its logout time and duration.
 */
namespace garreLix
{
	using System;
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UserLog : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public UserLog()
			: base()
		{
			KeyID = "trackid";
			UniqueID = string.Empty;
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string logintime { get; set; }
		public string logouttime { get; set; }
		public int userid { get; set; }
		public int empid { get; set; }
		public int yearid { get; set; }
		public int compid { get; set; }
		public DateTime todate { get; set; }
		public double totalhours { get; set; }
		public double totalminutes { get; set; }
		public string computername { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
