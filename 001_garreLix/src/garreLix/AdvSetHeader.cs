/*
 * Header record on SQLTable keyed by advid with advno as UniqueID, and the parent of AdvSetDetail
 * lines through advid. It ties receipt fields (recid, recno, recdate, recamt) to a customer and
 * carries year, company, notes, total, invtype and ddocuid.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class AdvSetHeader : SQLTable 
    {

        public AdvSetHeader()
        {


            KeyID = "advid";
            UniqueID = "advno";


        }
        public string advno { get; set; }
        public DateTime advdate { get; set; }
        public int recid { get; set; }
        public string recno { get; set; }
        public DateTime recdate { get; set; }
        public int custid { get; set; }
        public string custname { get; set; }
        public double recamt { get; set; }
        public int yearid{ get; set; }
        public int compid { get; set; }
        public string notes { get; set; }
        public double totalamt { get; set; }
        public string invtype { get; set; }
        public int ddocuid { get; set; }
    }
}
