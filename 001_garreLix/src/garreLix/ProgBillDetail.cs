/*
 * Models one progress-bill line, tied to its bill by progbillid and to a contract item by
 * contractitemid, carrying quantity, cost, completion, current amount, tax and retained amount.
 */
using System.Windows.Forms;


namespace garreLix
{
    public class ProgBillDetail : SQLTable
    {
        /// <summary>
        /// Backs the read-only retainage property, which has no setter; it starts at 0 and callers
        /// set it through this field.
        /// </summary>
        public double _retainage = 0;

        public ProgBillDetail() {
            KeyID = "progbilldetailid";
            // Only the key progbilldetailid is named; UniqueID is the empty string.
            UniqueID= string.Empty;
        }

        public string itemcode { get; set; }
        public string itemdesc { get; set; }
        public string unitcode { get; set; }
        public double unitqty { get; set; }
        public double totalcost { get; set; }
        public double unitcost { get; set; }
        public double percomplete { get; set; }
        public double curamt { get; set; }
        public double totcomplete { get; set; }
        public string taxcode { get; set; }
        public double taxrate { get; set; }
        public double taxamt { get; set; }
        public int progbillid { get; set; }
        public int contractitemid { get; set; }
        public string taxname { get; set; }
        public int taxid { get; set; }
        public double retainamt { get; set; }
        public int cimid { get; set; }

        public double retainage{
            get { return _retainage; }
        }

    }
}
