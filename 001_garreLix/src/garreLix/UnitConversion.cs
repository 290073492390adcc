/*
 * Holds one unit conversion row keyed by unitconid, pairing funitqty of funitcode with tunitqty of
 * tunitcode. No conversion arithmetic happens in this class.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class UnitConversion : SQLTable
	{
		#region " Public Variables " 
		#endregion

		#region Constructor
		public UnitConversion()
			: base()
		{
			KeyID = "unitconid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public double funitqty { get; set; }
		public double tunitqty { get; set; }
		public string funitcode { get; set; }
		public string tunitcode { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
