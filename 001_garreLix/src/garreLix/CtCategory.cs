/*
 * Holds a cost-type category name, keyed by ctid like CostType, with the name as its unique
 * column.
 */
namespace garreLix
{
    public class CtCategory : SQLTable
    {
        public CtCategory()
        {
            this.KeyID = "ctid";
            this.UniqueID = "ctcatname";
        }
       public string ctcatname { get; set; }
    }
}
