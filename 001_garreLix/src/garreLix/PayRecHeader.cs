/*
 * Models a payment-receipt header and provides two static helpers. ShowListAdv shows a customer's
 * sale invoices for the current company in a PopupForm and returns the rows picked. It computes
 * each invoice's balance in memory after the query, drops invoices whose balance is zero, and
 * passes the form a fresh table. GetSettleAmt totals the settlements recorded against one receipt
 * id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace garreLix
{
    public class PayRecHeader: SQLTable
    {
        /// <summary>
        /// These public fields back the read-only custname and accname properties, which have no
        /// setters, so callers set the names by writing these fields directly.
        /// </summary>
        public string _custname = string.Empty;
        public string _accname = string.Empty;

        /// <summary>
        /// Sets the inherited KeyID to precid and UniqueID to precno.
        /// </summary>
        public PayRecHeader() {
            KeyID = "precid";
            UniqueID = "precno";
        }

        public string precno { get; set; }
        public DateTime precdate { get; set; }
        public int custid { get; set; }
        public string paytype { get; set; }
        public string invtype { get; set; }
        public string paymode { get; set; }
        public string refno { get; set; }
        public DateTime refdate { get; set; }
        public int accid { get; set; }
        public double totreceived { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public string notes { get; set; }
        public string status { get; set; }


        public string custname { 
            get {
                return _custname;
            }
        }
        public string accname
        {
            get {
                return _accname;
            }
        }

        public static DataRow[] ShowListAdv(Control x, int custid)
        {

            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            f.Titles = "INVOICE NO,100,DATE,100,AMOUNT,100,RECEIVED,100";
            f.Columns = "invno,invdate,netamt,recamt";

            // The query returns balance as a literal placeholder column so the loop below has a
            // column to write into; the balance is not filtered in SQL.
            string strsql = "SELECT  tblsaleinvoiceheader.invid, tblsaleinvoiceheader.invno, " +
                                        "tblsaleinvoiceheader.invdate, tblsaleinvoiceheader.netamt, tblsaleinvoiceheader.recamt, " +
                                        "tblsaleinvoiceheader.discamt, SettledAmt, " +
                                        "0.00 as balance" +
                            " FROM tblsaleinvoiceheader " +
                            " WHERE (tblsaleinvoiceheader.custid = " + custid.ToString() + " AND tblsaleinvoiceheader.compid = " + UserProfile.compid.ToString() + ")";
            DataTable dt = SQLQuery.GetTable(strsql);
            DataTable newtbl = new DataTable();
            foreach (DataRow r in dt.Rows)
            {
                // An invoice with no recorded receipt gets recamt 0 and its whole netamt as
                // balance; otherwise balance is netamt minus recamt, so 500 and 200 give 300.
                if (r["recamt"] == System.DBNull.Value)
                {
                    r["recamt"] = 0;
                    r["balance"] = r["netamt"];
                }
                else
                {
                    r["balance"] = Convert.ToDouble(r["netamt"]) - Convert.ToDouble(r["recamt"]);
                }
            }
            // Keeps only rows whose balance is not zero, so fully received invoices drop out while
            // a negative balance, where more was received than billed, stays.
            DataRow[] sorted = dt.Select(" balance <> 0 ");
            // Copies only each column's name and type into an empty table and imports the filtered
            // rows, so the form gets a table holding just the outstanding invoices.
            DataColumn[] dcols = new DataColumn[dt.Columns.Count];
            dt.Columns.CopyTo(dcols, 0);
            DataTable dtt = new DataTable("tbltemp");
            foreach (DataColumn dc in dcols)
            {
                DataColumn tempcol = new DataColumn();
                tempcol.ColumnName = dc.ColumnName;
                tempcol.DataType = dc.DataType;
                dtt.Columns.Add(tempcol);
            }
            foreach (DataRow dr in sorted)
                dtt.ImportRow(dr);
            newtbl = dtt;
            // cRows stays null when Show returns false; the form is closed on both paths.
            if (f.Show(newtbl, x))
            {
                cRows = f.selrows;
            }
            f.Close();
            return cRows;
        }

        //to get sum of settled amount
        public static double GetSettleAmt(int recid)
        {
            // SUM over no matching rows gives NULL, and a missing row gives null; either way the
            // method returns 0.
            DataRow dr = SQLQuery.GetRow("SELECT SUM(settleamt) AS SettledAmt"
                           + " FROM tblsettlement "
                           + " WHERE compid=" + UserProfile.compid + " AND recid = " + recid);
            double settleamt = 0;
            if ((dr != null) && (dr["SettledAmt"] != System.DBNull.Value))
                settleamt = Convert.ToDouble(dr["SettledAmt"]);
            return settleamt;
        }
    }
   
}
