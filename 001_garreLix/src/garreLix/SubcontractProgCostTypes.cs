/*
 * A SQLTable record with only KeyID set, holding progress for one cost type under
 * contractprogphaseid: total and completed units, percent complete, unit cost, completed costs and
 * lastcompleteunits. Every figure is stored as given; nothing here computes percomplete or
 * completedcost from the units.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class SubcontractProgCostTypes : SQLTable
    {
        public SubcontractProgCostTypes()
        {
            KeyID = StringTable.elf(1330950415);
        }


        public string ctcode { get; set; }
        public string ctdesc { get; set; }
        public string ctcatname { get; set; }
        public double totalunits { get; set; }
        public string unitcode { get; set; }
        public double completeunits { get; set; }
        public double percomplete { get; set; }
        public int ctid { get; set; }
        public int phaseid { get; set; }
        public double lastcompleteunits { get; set; }
        public int contractprogphaseid { get; set; }
        public double unitcost { get; set; }
        public double completedcost { get; set; }
        public double currcompletedcost { get; set; }
        public double totalcost { get; set; }
    }
}
