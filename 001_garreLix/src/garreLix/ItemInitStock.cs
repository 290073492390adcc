/*
 * A SQLTable-derived opening-quantity record per item, location, company and year, carrying the
 * unit code and the item's code, name and type; the constructor sets KeyID and blanks UniqueID.
 */
namespace garreLix
{
	public class ItemInitStock : SQLTable
	{
		public ItemInitStock()
		{
			this.KeyID = StringTable.elf(1331131246);
			this.UniqueID = string.Empty;
		}

		public int itemid { get; set; }

		public int locid { get; set; }

		public double quantity { get; set; }

		public string unitcode { get; set; }

		public int compid { get; set; }

		public int yearid { get; set; }

		public string itemcode { get; set; }

		public string itemname { get; set; }

		public string itemtype { get; set; }
	}
}
