/*
 * A SQLTable record with only KeyID set, linking a supplier id to a compliance id with its code
 * and name.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class SuppCompliance : SQLTable
    {
        public SuppCompliance()
        {
            KeyID = StringTable.elf(1330953056);
        }

        public int suppid { get; set; }
        public int complid { get; set; }
        public string complcode { get; set; }
        public string complname { get; set; }
    }
}
