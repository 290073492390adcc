/*
 * A SQLTable record that sets only KeyID and holds one supplier's code, name and status against an
 * rfqid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class RFQSupplier:SQLTable
    {
        public RFQSupplier()
        {
            KeyID = StringTable.elf(1331141497);
        }


        public string suppcode { get; set; }
        public string suppname { get; set; }
        public string status { get; set; }
        public int rfqid { get; set; }
        public int suppid { get; set; }
    }
}
