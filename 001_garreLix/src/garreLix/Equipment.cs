/*
 * Holds an equipment record with category, department, location, unit and rates, each given as
 * both an id and its text, and keyed by equipid.
 */
using System;

namespace garreLix
{
    public class Equipment : SQLTable
    {
        public Equipment()
        {
            this.KeyID = "equipid";
            // UniqueID is set to the empty string, so this class names no unique column besides
            // the key.
            this.UniqueID = string.Empty;
        }
       public string equipcode { get; set; }
       public string equipdesc { get; set; }
       public string companymodel { get; set; }
       public DateTime manufdate { get; set; }
       public int equipcatid { get; set; }
       public string equipcatcode { get; set; }
       public string equipcatdesc { get; set; }
       public int deptid { get; set; }
       public string deptname { get; set; }
       public int locationid { get; set; }
       public string location { get; set; }
       public int unitid { get; set; }
       public string unitcode { get; set; }
       public double unitrate { get; set; }
       public double purchrate { get; set; }
       public string equipstatus { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
       public int itemid { get; set; }
    }
}
