/*
 * A SQLTable record with only KeyID set, holding one line per transid: the item, the flocid and
 * tlocid locations with their names, quantity, unit price, total cost and loccurstock. totalcost
 * is stored as given; nothing here derives it from quantity and unitprice.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class StkTransDetail : SQLTable
    {
        public StkTransDetail()
        {
            KeyID = StringTable.elf(1330922598);
        }

        public int transid { get; set; }
        public int itemid { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string flocname { get; set; }
        public string tlocname { get; set; }
        public int flocid { get; set; }
        public int tlocid { get; set; }
        public double quantity { get; set; }
        public double unitprice { get; set; }
        public string unitcode { get; set; }
        public double totalcost { get; set; }
        public string itemtype { get; set; }
        public double loccurstock { get; set; }
    }
}
