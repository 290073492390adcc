/*
 * Models a production-entry header keyed by prodentid with orderno as UniqueID, scoped to a
 * company and year through compid and yearid.
 */
using System;

namespace garreLix
{
    public class ProdEntHeader: SQLTable
    {
        public ProdEntHeader() {
            KeyID = "prodentid";
            UniqueID =  "orderno";
        }
        public string orderno { get; set; }
        public DateTime orderdate { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public string notes { get; set; }
    }
}
