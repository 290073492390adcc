/*
 * A SQLTable record with only KeyID set, holding one account line by accid, acccode and accname,
 * with separate dbamt and cramt values tied to entryid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class SubConAccount : SQLTable
    {
        public SubConAccount()
        {
            KeyID = StringTable.elf(1330976685);
        }

        
        public int accid { get; set; }
        public string accname { get; set; }
        public double dbamt { get; set; }
        public double cramt { get; set; }
        public int entryid { get; set; }
        public string acccode { get; set; }
    }
}
