/*
 * Holds one role as a SQLTable keyed by roleid. rolename is set as UniqueID, and the row also
 * stores a description, notes and the company id.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UserRoles : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public UserRoles()
			: base()
		{
			KeyID = "roleid";
			UniqueID = "rolename";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string rolename { get; set; }
		public string roledesc { get; set; }
		public string notes { get; set; }
		public int compid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
