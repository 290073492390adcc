/*
 * Holds one contact on a transmittal as a SQLTable keyed by transmcontactid. It stores the
 * contact's name, email, phone and fax, and links the contact group and transmittal ids.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class TransmittalContact : SQLTable
	{
		#region " Public Variables " 
		#endregion

		#region Constructor
		public TransmittalContact()
			: base()
		{
			KeyID = "transmcontactid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public int contactid { get; set; }
		public string contactname { get; set; }
		public string emailid { get; set; }
		public string phoneno { get; set; }
		public string faxno { get; set; }
		public int cgid { get; set; }
		public int transmid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
