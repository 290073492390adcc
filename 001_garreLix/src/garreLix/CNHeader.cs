/*
 * Header record on SQLTable keyed by cnoteid with jrno as UniqueID, carrying the number, date,
 * partytype, company, year, notes, total amount and ddocuid for its CNDetail lines.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class CNHeader : SQLTable
    {
        public CNHeader()
        {
            KeyID = "cnoteid";
            UniqueID = "jrno";
        }
        public string jrno { get; set; }
        public DateTime jrdate { get; set; }
        public int partytype { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }

        public string notes { get; set; }
        public double jramount { get; set; }

        public int ddocuid { get; set; }

    }
}
