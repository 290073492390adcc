/*
 * A SQLTable record with only KeyID set, holding a phase code, description and totalcost for one
 * subcontractid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class SubcontractPhases : SQLTable
    {
        public SubcontractPhases()
        {
            KeyID = StringTable.elf(1330924749);
        }


        public string phasecode { get; set; }
        public string phasedesc { get; set; }
        public double totalcost { get; set; }
        public int subcontractid { get; set; }
        public int phaseid { get; set; }
    }
}
