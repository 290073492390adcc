/*
 * Holds one material cost line as a SQLTable keyed by tmmatcostid. It carries the item code and
 * name, rate, quantity, unit and total cost, plus the invoice, contract item and item ids. Nothing
 * here derives totalcost from rate and quantity.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class TMMatCost : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public TMMatCost()
			: base()
		{
			KeyID = "tmmatcostid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string itemcode { get; set; }
		public string itemname { get; set; }
		public double rate { get; set; }
		public double quantity { get; set; }
		public string unitcode { get; set; }
		public double totalcost { get; set; }
		public int matrateid { get; set; }
		public int tminvid { get; set; }
		public int tmconitemid { get; set; }
		public int contractitemid { get; set; }
		public int itemid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
