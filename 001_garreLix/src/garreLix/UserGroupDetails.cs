/*
 * Links one userid to one usergroupid as a SQLTable row keyed by usergrpdetailsid.
 * UserPermission.GetUserGroupid reads group ids from this usergroupdetails table.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UserGroupDetails : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public UserGroupDetails()
			: base()
		{
			KeyID = "usergrpdetailsid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public int userid { get; set; }
		public int usergroupid { get; set; }
		#endregion
		#endregion
	} // End of Class

}
