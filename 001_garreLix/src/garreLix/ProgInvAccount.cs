/*
 * Models an account line of a progress invoice, linked by invid and keyed by proginvactid, holding
 * the account's id, code and name with dbamt and cramt amounts.
 */
using System.Windows.Forms;

namespace garreLix {
    public class ProgInvAccount : SQLTable {
        public ProgInvAccount() {
            KeyID = "proginvactid";
        }
        public int accid { get; set; }
        public string accname { get; set; }
        public double dbamt { get; set; }
        public double cramt { get; set; }
        public int invid { get; set; }
        public string acccode {get; set;}
    }
}
