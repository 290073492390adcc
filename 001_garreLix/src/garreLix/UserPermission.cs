/*
 * Holds permission rows that link a screen object, a permission type and a user group.
 * GetUserGroupid finds a group id for the signed-in user on a screen. GetUserGroupPermission takes
 * such a group id and returns 1 or 0.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	
	public class UserPermission : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public UserPermission()
			: base()
		{
			KeyID = "userpermid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string objectname { get; set; }
		public int objectid { get; set; }
		public string objecttype { get; set; }
		public string pername { get; set; }
		public int perid { get; set; }
		public int compid { get; set; }
		public string permcode { get; set; }
		public int usergroupid { get; set; }
		#endregion
		public static int GetUserGroupid(int screenid)
		{
			int usergroupid = 0;
			// Only positive group ids are read, so a user with no group row for the screen gets 0.
			string strusergrp = "select usergroupid from usergroupdetails  where screenid = " + screenid.ToString() + " and userid = " + UserProfile.userid + " and usergroupid>0" ;
			SQLQuery dtrow;
			dtrow = new SQLQuery(strusergrp, false);
			if (dtrow.Count > 0)
			{
				// When there are several rows, the loop steps through each one and returns the
				// last row's group id.
				if (dtrow.Count == 1)
					usergroupid = dtrow.GetInt32("usergroupid");
				else
				{
					for (int i = 0 ; i < dtrow.Count ;i++)
					{
						usergroupid = dtrow.GetInt32("usergroupid");
						dtrow.Next();
					}
				}
			}
			return usergroupid;
		}

		public static int GetUserGroupPermission(int ScreenId, string AccessType, int UserGroupId)
		{
			int PermAccess = 0;
			// Admins get 1 before any query runs, whatever the screen or access type.
			if (UserProfile.IsAdmin == 1)
				return 1;
			int accessid;
			// A non-numeric AccessType leaves accessid at 0, so the query then looks for perid 0.
			int.TryParse(AccessType, out accessid);
			string strsql = "select permcode from userpermission where objectid = " + ScreenId;
			strsql += " and perid = " + accessid + " and usergroupid = " + UserGroupId;
			SQLQuery dtrow = new SQLQuery(false);
			dtrow.Execute(strsql,null);
			// Only the existence of a matching row counts; the permcode value itself is never
			// checked.
			if (dtrow.Count > 0)
				PermAccess = 1;
			return PermAccess;			
		}
		#endregion
	
	} // End of Class

}
