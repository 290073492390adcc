/*
 * Models a compliance entry of a purchase order, linked to the order through poid and keyed by
 * pocomplid; status is held as an int here.
 */
namespace garreLix
{
    public class PoCompliance : SQLTable
    {
        public PoCompliance()
        {
            KeyID = "pocomplid";
        }
        public int poid { get; set; }
        public string pocomplcode { get; set; }
        public string pocomplname { get; set; }
        public string complid { get; set; }
        public int status { get; set; }
    }
}
