/*
 * Models a phase cost type keyed by phasecosttypeid with ctcode as UniqueID, carrying its own
 * ctid, a unit and unit cost, and links to a phase through phaseid and to a company through
 * compid.
 */
namespace garreLix {
    public class PhaseCostTypes : SQLTable {
        public PhaseCostTypes() {
            KeyID = "phasecosttypeid";
            UniqueID = "ctcode";
        }

        public int ctid { get; set; }
        public string ctcode { get; set; }
        public string ctdesc { get; set; }
        public string ctcatname { get; set; }
        public string unitcode { get; set; }
        public int unitid { get; set; }
        public double unitcost { get; set; }
        public int phaseid { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int srno { get; set; }
    
    }
}
