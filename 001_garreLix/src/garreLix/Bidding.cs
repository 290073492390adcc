/*
 * Bid record on SQLTable keyed by bidid, with UniqueID set to bidno. It holds the customer and
 * address, site address and work location, job description, contact, base bid amount, status,
 * notes, bidperid and bidpername, and the entry, bid and close dates.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class Bidding : SQLTable
    {
        public Bidding()
        {
            KeyID = "bidid";
            UniqueID = "bidno";
        }
        public DateTime entrydate { get; set; }
        public DateTime biddate { get; set; }
        public DateTime closedate { get; set; }
        public string custname { get; set; }
        public int custid { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string country { get; set; }
        public string zip { get; set; }
        public string workloc { get; set; }
        public string jobdesc { get; set; }
        public string contactper { get; set; }
        public string siteaddr { get; set; }
        public double basebidamt { get; set; }
        public string notes { get; set; }
        public string bidstatus { get; set; }
        public int bidperid { get; set; }
        public string bidpername { get; set; }

    }
}
