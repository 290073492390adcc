/*
 * Holds one labor cost line as a SQLTable keyed by tmlabcostid. It carries the category, rate,
 * hours and total cost, plus the invoice, contract item and labor ids it refers to.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class TMLabCost : SQLTable
	{
		#region " Public Variables " 
		#endregion
		#region Constructor
		public TMLabCost()
			: base()
		{
			KeyID = "tmlabcostid";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string category { get; set; }
		public double regrate { get; set; }
		public double tothours { get; set; }
		public double totalcost { get; set; }
		public int laborrateid { get; set; }
		public int tminvid { get; set; }
		public int tmconitemid { get; set; }
		public int contractitemid { get; set; }
		public int laborid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
