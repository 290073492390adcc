/*
 * Holds one user account as a SQLTable keyed by userid, with username as UniqueID. ShowList opens
 * a PopupForm over the whole users table, with no filter, and returns the picked rows or null.
 * SaveUsersLogoutTime finishes a UserLog session by measuring its length from the stored login
 * time.
 */
namespace garreLix
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	
	public class Users : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public Users()
			: base()
		{
			KeyID = "userid";
			UniqueID = "username";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string username { get; set; }
		public string fullname { get; set; }
		public string userpass { get; set; }
		public int compid { get; set; }
		public string compname { get; set; }
		public string lastlogin { get; set; }
		public int groupid { get; set; }
		public int empid { get; set; }
		public int yearid { get; set; }
		#endregion
		#endregion

		public static DataRow[] ShowList(Control x,Point? p = null)
		{
			PopupForm fm = new PopupForm();
			DataRow[] selrows = null;
			fm.Titles = "User Name,100,Full Name,150,Id,0";
			fm.Columns = "username,fullname,userid";
			if (fm.Show("users",
				string.Empty,
				"userid", x, p, string.Empty, string.Empty) == true)
				selrows = fm.selrows;

			fm.Close();
			fm.Dispose();
			fm = null;
			return selrows;
		}

		#region Methods

		public static void SaveUsersLogoutTime(int trackid, int userid)
		{
			UserLog updtrack = new UserLog();
			SQLQuery dtrow = new SQLQuery(true);
			dtrow.Execute("select logintime from userlog where trackid = " + trackid, null);
			// When no userlog row has this trackid, nothing is written.
			if (dtrow.Read())
			{
				DateTime lintime = dtrow.GetDateTime("logintime");
				DateTime logtime = DateTime.Now;
				updtrack.Open(trackid);
				// Minutes are rounded to a whole number and made non-negative. For example, a
				// 09:00 login and a 10:45 logout give ftime 105, and totalhours becomes 1.75.
				var ftime = Math.Abs(Convert.ToInt32((logtime - lintime).TotalMinutes));
				updtrack.totalminutes = ftime;
				updtrack.logouttime = logtime.ToString("dd-MMM-yyyy HH:mm:ss");
				updtrack.totalhours = ftime / 60d;
				updtrack.Update(userid);
				updtrack = null;
			}
		}
		#endregion
	
	} // End of Class

}
