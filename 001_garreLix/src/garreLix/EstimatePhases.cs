/*
 * Holds one phase of an estimate, with its code, description and total cost, keyed by epid and
 * naming no unique column.
 */
namespace garreLix
{
    public class EstimatePhases : SQLTable
    {
        public EstimatePhases()
        {
            this.KeyID = "epid";
            this.UniqueID = string.Empty;
        }
        public int estimateid { get; set; }
        public int phaseid { get; set; }
        public string phasecode { get; set; }
        public string phasedesc { get; set; }
        public double totalcost { get; set; }
        public int compid { get; set; }

    }
}
