/*
 * Models one component line of a production order, linked to its header by prodid, with quantity,
 * rate, amount, issued quantity and current stock.
 */
namespace garreLix
{
    public class ProdOrdDetail : SQLTable
    {
        /// <summary>
        /// Backs the read-only actualqty property, which has no setter; it starts at 0 and callers
        /// give it a value by writing this field.
        /// </summary>
        public double _actualqty = 0;
        public ProdOrdDetail()
        {
            KeyID = "prodorddetailid";
        }

        public int prodid { get; set; }
        public int ditemid { get; set; }
        public string ditemcode { get; set; }
        public string ditemname { get; set; }
        public double dqty { get; set; }
        public string dunitcode { get; set; }
        public double rate { get; set; }
        public double amount { get; set; }
        public int srno { get; set; }
        public int dlocid { get; set; }
        public double issqty { get; set; }
        public string itemtype { get; set; }

        public double curstock { get; set; }
        //readonly
        public double actualqty
        {
            get { return _actualqty; }
        }
    }
}
