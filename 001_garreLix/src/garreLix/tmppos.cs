/*
 * Holds one item row keyed by tmppoitemid, with item, supplier, rate, discount, reoqty and
 * shipping details. The class is internal, so it is visible only inside its own assembly.
 */
namespace garreLix
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	internal class tmppos : SQLTable
	{
		public tmppos()
			: base()
		{
			KeyID = "tmppoitemid";
		}
		#region Public Properties
		public int itemid { get; set; }
		public string itemname { get; set; }
		public string itemcode { get; set; }
		public double reoqty { get; set; }
		public double unitrate { get; set; }
		public double ratedisc { get; set; }
		public string suppname { get; set; }
		public int suppid { get; set; }
		public string unitcode { get; set; }
		public string shiploc { get; set; }
		public string shipaddress { get; set; }
		public int shipaddrid { get; set; }
		#endregion
	} // End of Class
 }
