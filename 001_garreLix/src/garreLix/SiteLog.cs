namespace garreLix
{
    /// <summary>
    /// Site work record, keyed on sitelogid, tied to a daily log by logid.
    /// </summary>
    public class SiteLog : SQLTable
    {
        public SiteLog()
        {
            this.KeyID = "sitelogid";
        }
       public int logid { get; set; }
    }
}
