/*
 * Holds one line of a CV entry as typed properties on an SQLTable subclass. Its entryid field has
 * the same name as CVHeader's key column, and the line carries an account and its two amounts.
 */
using System;

namespace garreLix
{
    public class CVDetail : SQLTable
    {
        public CVDetail()
        {
            // Only the key column is named here, as slno; no UniqueID is set, unlike the header
            // class.
            this.KeyID = "slno";
        }
       public int entryid { get; set; }
       public int accid { get; set; }
       public string accname { get; set; }
       public string acctype { get; set; }
       public double dbamt { get; set; }
       public double cramt { get; set; }
       public int refid { get; set; }
       public string refno { get; set; }
       public DateTime refdate { get; set; }
       public string reftype { get; set; }
       public string notes { get; set; }
       public string acccode { get; set; }

    }
}
