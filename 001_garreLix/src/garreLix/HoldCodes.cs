/*
 * Holds a hold code with its description and notes for a company, keyed by holdid and made unique
 * by holdcode.
 */
namespace garreLix
{
    public class HoldCodes : SQLTable
    {
        public HoldCodes()
        {
            this.KeyID = "holdid";
            this.UniqueID = "holdcode";
        }
       public string holdcode { get; set; }
       public string holddesc { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
    }
}
