/*
 * A SQLTable-derived record of a unit per item and company with its unitqty value; the constructor
 * sets KeyID and UniqueID.
 */
namespace garreLix
{
	public class ItemUnits : SQLTable
	{
		public ItemUnits()
		{
			this.KeyID = StringTable.elf(1331104776);
			this.UniqueID = StringTable.elf(1330984140);
		}

		public string unitcode { get; set; }

		public int itemid { get; set; }

		public int unitid { get; set; }

		public double unitqty { get; set; }

		public int compid { get; set; }
	}
}
