/*
 * A SQLTable record with only KeyID set in its constructor, carrying an item's rate and discount
 * for one supplier through suppid and rfqsuppid, with no logic of its own.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class RFQIRate : SQLTable
    {
        public RFQIRate()
        {
            KeyID = StringTable.elf(1330907396);
        }


        public string itemcode { get; set; }
        public string itemname { get; set; }
        public double rate { get; set; }
        public double discount { get; set; }
        public int suppid { get; set; }
        public int rfqsuppid { get; set; }
        public int itemid { get; set; }
    }
}
