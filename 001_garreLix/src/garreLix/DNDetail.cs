/*
 * Holds one line of a DN entry as typed properties keyed by slno. Its noteid field has the same
 * name as DNHeader's key column, and the line carries an account and its two amounts.
 */
using System;

namespace garreLix
{
    public class DNDetail : SQLTable
    {
        public DNDetail()
        {
            this.KeyID = "slno";
        }
       public int noteid { get; set; }
       public int accid { get; set; }
       public string acccode { get; set; }
       public double dbamt { get; set; }
       public double cramt { get; set; }
       public string notes { get; set; }
       public string accname { get; set; }
       public string acctype { get; set; }
       public string refno { get; set; }
       public DateTime refdate { get; set; }
       public string reftype { get; set; }
       public int refid { get; set; }
    }
}
