/*
 * A SQLTable record holding a supplier's rate and ratedisc for an item within a company. Its
 * constructor sets KeyID from StringTable and sets UniqueID explicitly to an empty string.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class SuppRates:SQLTable
    {
        public SuppRates()
        {
            KeyID = StringTable.elf(1330947556);
            UniqueID = string.Empty;
        }
        

        public int suppid { get; set; }
        public string suppname { get; set; }
        public double rate { get; set; }
        public double ratedisc { get; set; }
        public int compid { get; set; }
        public int itemid { get; set; }
        public string itemname { get; set; }
        public string itemcode { get; set; }
    }
}
