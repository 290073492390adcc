namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	/// <summary>
	/// One favourite menu entry for a user. Here UniqueID names the key column itself, not a name
	/// field.
	/// </summary>
	public class UserFavMenu : SQLTable
	{
		#region " Public Variables " 
		#endregion

		#region Constructor
		public UserFavMenu()
			: base()
		{
			KeyID = "userfavmenuid";
			UniqueID = string.Empty; // the key is unique by itself and no property carries it for CheckSaveDup
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string objectname { get; set; }
		public string objecttype { get; set; }
		public int userid { get; set; }
		public int objectid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
