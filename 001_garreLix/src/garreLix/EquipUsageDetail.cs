/*
 * Holds one usage line for an item: quantity, unit, operator and date. Its equipuseid field has
 * the same name as EquipUsage's key column, which links the line to its entry.
 */
using System;

namespace garreLix
{
    public class EquipUsageDetail : SQLTable
    {
        public EquipUsageDetail()
        {
            this.KeyID = "detailid";
        }
       public string code { get; set; }
       public string name { get; set; }
       public int itemid { get; set; }
       public double qty { get; set; }
       public string unitcode { get; set; }
       public string operatedby { get; set; }
       public int operatedbyid { get; set; }
       public DateTime usagedate { get; set; }
       public string notes { get; set; }
       public int equipuseid { get; set; }
    }
}
