/*
 * Holds one user group as a SQLTable keyed by usergroupid. groupname is set as UniqueID, and the
 * row also stores the owning company id.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UserGroups : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public UserGroups()
			: base()
		{
			KeyID = "usergroupid";
			UniqueID = "groupname";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string groupname { get; set; }
		public int compid { get; set; }
		#endregion
		#endregion
	} // End of Class

}
