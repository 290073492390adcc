/*
 * Holds a financial year for a company: the date range, a name, a status, and integer isdefault,
 * inuse and isdeleted flags, keyed by yearid.
 */
using System;

namespace garreLix
{
    public class FinYear : SQLTable
    {
        public FinYear()
        {
            this.KeyID = "yearid";
        }
       public DateTime fromdate { get; set; }
       public DateTime todate { get; set; }
       public string periodname { get; set; }
       public int compid { get; set; }
       public int isdefault { get; set; }
       public string status { get; set; }
       public int inuse { get; set; }
       public int isdeleted { get; set; }

    }
}
