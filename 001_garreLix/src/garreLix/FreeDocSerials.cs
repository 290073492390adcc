/*
 * Holds a document serial number with the document's id, number and name for a company, keyed by
 * serialid and made unique by doccode.
 */
namespace garreLix
{
    public class FreeDocSerials : SQLTable
    {
        public FreeDocSerials()
        {
            this.KeyID = "serialid";
            this.UniqueID = "doccode";
        }
       public int docuid { get; set; }
       public string docuno { get; set; }
       public string docuname { get; set; }
       public int compid { get; set; }
    }
}
