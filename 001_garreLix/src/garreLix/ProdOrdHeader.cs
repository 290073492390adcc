/*
 * Models a production-order header keyed by prodid with no UniqueID set. It names the item to
 * produce and the bill of materials through bomid and bomno, with quantity, price, amount, status
 * and scheduled date. An optional project link is held as projectid, with the project's code and
 * name stored alongside.
 */
using System;

namespace garreLix
{
    public class ProdOrdHeader : SQLTable
    {
        public ProdOrdHeader()
        {
            KeyID = "prodid";
        }
        public string prodno { get; set; }
        public DateTime proddate { get; set; }
        public int itemid { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public int bomid { get; set; }
        public string bomno { get; set; }
        public double qty { get; set; }
        public string unitcode { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
        public string prodstatus { get; set; }
        public DateTime schdate { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public int projectid { get; set; }
        public string projcode { get; set; }
        public string projname { get; set; }
        public string notes { get; set; }
    }
}
