/*
 * Cheque register record on SQLTable keyed by checklistid, holding a cheque's number, date and
 * amount per bank and checkinfoid. CheckInfo.NewCheckNo treats chequelist rows with a non-empty
 * jrno as used.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class CheckList : SQLTable
    {
        public CheckList()
        {
            KeyID = "checklistid";
        }
        public int bankid { get; set; }
        public string checkno { get; set; }
        public DateTime checkdate { get; set; }
        public double checkamt { get; set; }
        public string jrno { get; set; }
        public int memotext { get; set; }
        public int checkinfoid { get; set; }
    }
}
