/*
 * Detail-line record on SQLTable keyed by advdid. Its advid matches AdvSetHeader's key, and each
 * line carries one invoice's number, date and id with its invoice, received and balance amounts.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class AdvSetDetail : SQLTable
    {

        public AdvSetDetail()
        {


            KeyID = "advdid";

        }
        public int advid { get; set; }
        public string invno { get; set; }
        public DateTime invdate { get; set; }
        public double invamount { get; set; }
        public double recamount { get; set; }
        public double balamount { get; set; }
        public int invid { get; set; }
    }
    
}
