/*
 * Models one production-entry line, linked to its header by prodentid and keyed by
 * prodentdetailid, holding an item, its quantity and unit, and a location given both as locid and
 * locname.
 */
namespace garreLix
{
    public class ProdEntDetail: SQLTable 
    {
        public ProdEntDetail() {
            KeyID = "prodentdetailid";
        }

        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string unitcode { get; set; }
        public double quantity { get; set; }
        public string locname { get; set; }
        public int itemid { get; set; }
        public int locid { get; set; }
        public int prodentid { get; set; }

        public string itemtype { get; set; }
        
    }
}
