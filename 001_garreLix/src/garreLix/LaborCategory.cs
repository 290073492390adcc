/*
 * A SQLTable-derived record holding a category name and notes; the constructor sets KeyID and
 * UniqueID.
 */
namespace garreLix
{
	public class LaborCategory : SQLTable
	{
		public LaborCategory()
		{
			this.KeyID = StringTable.elf(1331086987);
			this.UniqueID = StringTable.elf(1331087001);
		}

		public string laborcatname {get;set;}

		public string notes	{get;set;}
	}
}
