/*
 * Line record on SQLTable keyed by cnotedid; cnoteid ties each line to a CNHeader, and each line
 * holds one account's dbamt and cramt with a reference. Account.GetBalance sums these amounts per
 * accid from crnotedetail rows joined to their header on cnoteid.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class CNDetail : SQLTable
    {
        public CNDetail()
        {
            KeyID = "cnotedid";
        }
        public int accid { get; set; }
        public string accname { get; set; }
        public string acctype { get; set; }
        public double dbamt { get; set; }
        public double cramt { get; set; }
        public string notes { get; set; }
        public int cnoteid { get; set; }
        public string acccode { get; set; }
        public string refno { get; set; }
        public DateTime refdate { get; set; }
        public string reftype { get; set; }
        public int refid { get; set; }

    }
}
