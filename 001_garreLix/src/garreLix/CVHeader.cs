/*
 * Holds the header of a CV entry as a typed SQLTable row, keyed by entryid and made unique by
 * jrno; compid and yearid share names with the Company and FinYear key columns.
 */
using System;

namespace garreLix
{
    public class CVHeader : SQLTable
    {
        public CVHeader()
        {
            this.KeyID = "entryid";
            // The unique column is the jrno text, apart from the numeric entryid key.
            this.UniqueID = "jrno";
        }
       public string jrno { get; set; }
       public DateTime jrdate { get; set; }
       public double jramount { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
       public int yearid { get; set; }
       public string acccode { get; set; }
       public string jrtype { get; set; }
       public int recid { get; set; }
       public int ddocuid { get; set; }
       public int accid { get; set; }

    }
}
