/*
 * A SQLTable record with only KeyID set, holding one cost type line: unit quantity and cost, total
 * cost, and tax code, rate and amount. None of these figures are computed here, so totalcost need
 * not equal unitqty times unitcost.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class SubcontractCosttypes : SQLTable
    {
        public SubcontractCosttypes()
        {
            KeyID = StringTable.elf(1330924763);
        }


        public string ctcode { get; set; }
        public string ctdesc { get; set; }
        public string ctcatname { get; set; }
        public string unitcode { get; set; }
        public double unitqty { get; set; }
        public double unitcost { get; set; }
        public double totalcost { get; set; }
        public string taxcode { get; set; }
        public double taxrate { get; set; }
        public double taxamt { get; set; }
        public int taxid { get; set; }
        public int ctid { get; set; }
        public int phaseid { get; set; }
        public int contractphaseid { get; set; }
    }
}
