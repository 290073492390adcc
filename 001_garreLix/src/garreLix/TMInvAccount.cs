/*
 * A SQLTable record with only KeyID set, holding one account line of an invid by accid, acccode
 * and accname, with separate dbamt and cramt values.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class TMInvAccount : SQLTable
    {
        public TMInvAccount()
        {
            KeyID = StringTable.elf(1330985611);
        }

        
        public int accid { get; set; }
        public string accname { get; set; }
        public double dbamt { get; set; }
        public double cramt { get; set; }
        public int invid { get; set; }
        public string acccode { get; set; }
    }
}
