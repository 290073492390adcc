/*
 * A SQLTable record with only KeyID set, holding an item's rate, quantity, unit and total cost
 * under tminvid, tied to a tmconitemid, contractitemid and equiprateid. totalcost is stored, not
 * derived from rate and quantity.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class TMEquipCost : SQLTable
    {
        public TMEquipCost()
        {
            KeyID = StringTable.elf(1330946838);
        }

        
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public double rate { get; set; }
        public double quantity { get; set; }
        public string unitcode { get; set; }
        public double totalcost { get; set; }
        public int equiprateid { get; set; }
        public int tminvid { get; set; }
        public int tmconitemid { get; set; }
        public int contractitemid { get; set; }
        public int itemid { get; set; }
    }
}
