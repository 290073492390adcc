/*
 * Holds a bid estimate: dates, customer and site details, status, tax and amounts. It also shows a
 * popup of the current company's estimates, which can be narrowed to a single status.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public class Estimates : SQLTable
    {
        public Estimates()
        {
            // The key column is named estid, and estid also exists below as a writable property.
            this.KeyID = "estid";
            this.UniqueID = "estimateno";
        }
       public string estimateno { get; set; }
       public DateTime estimatedate { get; set; }
       public DateTime bidopendate { get; set; }
       public DateTime bidclosedate { get; set; }
       public string workloc { get; set; }
       public string jobdesc { get; set; }
       public string jobtitle { get; set; }
       public double bidamt { get; set; }
       public string custname { get; set; }
       public int custid { get; set; }
       public string address { get; set; }
       public string city { get; set; }
       public string state { get; set; }
       public string country { get; set; }
       public string zip { get; set; }
       public string contactper { get; set; }
       public string siteaddr { get; set; }
       public string eststatus { get; set; }
       public string estimator { get; set; }
       public string notes { get; set; }
       public int estid { get; set; }
       public int compid { get; set; }
       public int yearid { get; set; }
       public int ddocuid { get; set; }
       public string taxcode { get; set; }
       public int taxid { get; set; }
       public double taxrate { get; set; }
       public double taxamt { get; set; }
       public double totbidamt { get; set; }
       public string alternate { get; set; }
       public string sections { get; set; }
       public string exclusions { get; set; }

        /// <summary>
        /// eststatus defaults to the empty string, which lists estimates of every status. Any other
        /// value adds an exact-match status condition.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x, string eststatus="")
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "#,50,EstNo,100,EstDate,100,BidAmt,100,Cust,150,BidOpenDate,100,BidClose,100,Status,80,Estimator,100,Notes,150";
            dg.Columns = "slno,estimateno,estimatedate,bidamt,custname,bidopendate,bidclosedate,eststatus,estimator,notes";
            string addqry = string.Empty;
            // A null eststatus passes this test, and ?? turns it into '', so only rows with an
            // empty status are listed.
            if (eststatus != string.Empty)
            {
                // Quotes are doubled so the value stays one SQL literal; a status of Won't Bid
                // becomes 'Won''t Bid'.
                addqry = " and eststatus='" + (eststatus ?? string.Empty).Replace("'", "''") + "'";
            }
            // Example: status "Open" gives "compid=<id> and eststatus='Open'". Returns the picked
            // rows when Show returns true, otherwise null, and the form is then closed and
            // disposed.
            if (dg.Show("estimate", "compid=" + UserProfile.compid.ToString() + addqry, "slno", x))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }
    }
}
