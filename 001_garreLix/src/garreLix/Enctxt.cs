/*
 * Holds a single text value, encinfo, keyed by encid.
 */
namespace garreLix
{
    public class Enctxt : SQLTable
    {
        public Enctxt()
        {
            this.KeyID = "encid";
        }
       public string encinfo { get; set; }
    }
}
