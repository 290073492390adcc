/*
 * A SQLTable record with only KeyID set, holding one contractitemid line of a tminvid with its tax
 * code, name, rate and amount, total cost and retainamt. No amounts are computed here.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class TMConItem :SQLTable
    {
        public TMConItem()
        {
            KeyID = StringTable.elf(1330946249);
        }


        public string itemcode { get; set; }
        public string itemdesc { get; set; }
        public int contractitemid { get; set; }
        public string taxcode { get; set; }
        public string taxname { get; set; }
        public double taxrate { get; set; }
        public double taxamt { get; set; }
        public int taxid { get; set; }
        public double totalcost { get; set; }
        public int tminvid { get; set; }
        public double retainamt { get; set; }
    }
}
