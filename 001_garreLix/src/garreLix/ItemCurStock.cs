/*
 * A SQLTable-derived record of a quantity per item, location and company; the constructor sets
 * KeyID and explicitly sets UniqueID to an empty string.
 */
namespace garreLix
{
	public class ItemCurStock : SQLTable
	{
		public ItemCurStock()
		{
			this.KeyID = StringTable.elf(1330984025);
			this.UniqueID = string.Empty;
		}

		public int itemid { get; set; }

		public int locid { get; set; }

		public double quantity { get; set; }

		public int compid { get; set; }
	}
}
