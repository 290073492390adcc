/*
 * Line record on SQLTable keyed by bvid, holding one account's dbamt and cramt with its reference
 * fields. Account.GetBalance sums these amounts per accid from the bvdetail table, bounded by
 * refdate.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class BVDetail : SQLTable
    {
        public BVDetail()
        {
            KeyID = "bvid";
        }
        public int entryid { get; set; }
        public int accid { get; set; }
        public string accname { get; set; }
        public string acctype { get; set; }
        public double dbamt { get; set; }
        public double cramt { get; set; }
        public int refid { get; set; }
        public string refno { get; set; }
        public DateTime refdate { get; set; }
        public string reftype { get; set; }
        public string notes { get; set; }
        public string acccode {  get; set; }

    }
}
