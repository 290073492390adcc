/*
 * A SQLTable-derived record holding only a type name; the constructor sets only KeyID.
 */
namespace garreLix
{
	public class ItemType : SQLTable
	{
		public ItemType()
		{
			this.KeyID = StringTable.elf(1331131849);
		}

		public string itemtypename { get; set; }
	}
}
