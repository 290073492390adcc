/*
 * Holds one cost-type line of an estimate phase, with unit quantity, unit cost and total cost. Its
 * epid field has the same name as EstimatePhases' key column.
 */
namespace garreLix
{
    public class EstimateCostTypes : SQLTable
    {
        public EstimateCostTypes()
        {
            this.KeyID = "eci";
            // No unique column is named; lines are told apart only by the eci key.
            this.UniqueID = string.Empty;
        }
       public int ctid { get; set; }
       public string ctcode { get; set; }
       public string ctcatname { get; set; }
       public string ctdesc { get; set; }
       public string unitcode { get; set; }
       public int unitid { get; set; }
       public double unitqty { get; set; }
       public double unitcost { get; set; }
       public double totalcost { get; set; }
       public int compid { get; set; }
       public int epid { get; set; }
       public int phaseid { get; set; }
    }
}
