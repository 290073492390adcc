/*
 * Holds an email server profile, keyed by epid and unique by epname, with host, port and an
 * integer sslreq flag.
 */
namespace garreLix
{
    public class EmailServ : SQLTable
    {
        public EmailServ()
        {
            this.KeyID = "epid";
            this.UniqueID = "epname";
        }
       public string epname { get; set; }
       public string epserver { get; set; }
       public int sslreq { get; set; }
       public int emailport { get; set; }
    }
}
