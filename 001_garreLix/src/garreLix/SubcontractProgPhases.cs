/*
 * A SQLTable record with only KeyID set, holding one phase of a subcontractprogid with total cost,
 * completed units, percent complete, and the last and current completed cost, all stored without
 * calculation.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class SubcontractProgPhases : SQLTable
    {
        public SubcontractProgPhases()
        {
            KeyID = StringTable.elf(1330951871);
        }


        public string phasecode { get; set; }
        public string phasedesc { get; set; }
        public double totalcost { get; set; }
        public double completeunits { get; set; }
        public double percomplete { get; set; }
        public int phaseid { get; set; }
        public int subcontractprogid { get; set; }
        public double lastcompletecost { get; set; }
        public double currcompletecost { get; set; }
    }
}
