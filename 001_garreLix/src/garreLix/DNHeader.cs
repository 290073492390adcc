/*
 * Holds a DN header with its number, date, amount and company and year ids, keyed by noteid and
 * made unique by jrno.
 */
using System;

namespace garreLix
{
    public class DNHeader : SQLTable
    {
        public DNHeader()
        {
            this.KeyID = "noteid";
            this.UniqueID = "jrno";
        }
       public string jrno { get; set; }
       public DateTime jrdate { get; set; }
       public double jramt { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
       public int yearid { get; set; }
       public int ddocuid { get; set; }
    }
}
