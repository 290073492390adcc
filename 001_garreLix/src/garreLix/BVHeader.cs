/*
 * Header record on SQLTable keyed by jrid with jrno as UniqueID. It holds the entry's number,
 * date, type, reference, account and amount, with company, year and the recid, ddocuid and
 * checkinfoid links.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class BVHeader : SQLTable
    {
        public BVHeader()
        {
            KeyID = "jrid";
            UniqueID = "jrno";
        }
        public string jrno { get; set; }
        public DateTime jrdate { get; set; }
        public string jrtype { get; set; }
        public string refno { get; set; }
        public DateTime refdate { get; set; }
        public int accid { get; set; }
        public string accname { get; set; }
        public double jramount { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public string acccode { get; set; }
        public int recid { get; set; }

        public int ddocuid { get; set; }

        public int checkinfoid { get; set; }

    }
}
