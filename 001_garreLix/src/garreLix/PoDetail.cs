/*
 * Models one purchase-order line: the item, its quantity and cost, tax, discount, ship-to details,
 * and links to a project, phase and cost type. ShowList lists lines from vw_PoDetail in a
 * PopupForm. The codes and descriptions of the linked project, phase and cost type are read-only
 * properties, set only through their public backing fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace garreLix
{
    public class PoDetail : SQLTable
    {
        /// <summary>
        /// These six public fields back the read-only projcode, projname, phasecode, phasedesc,
        /// ctcode and ctdesc properties, which have no setters, so callers fill them by writing the
        /// fields.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _phasecode = string.Empty;
        public string _phasedesc = string.Empty;
        public string _ctcode = string.Empty;
        public string _ctdesc = string.Empty;
        public PoDetail() {
            KeyID = "podetailid";
            // UniqueID is the empty string, so only podetailid is named, as KeyID.
            UniqueID = string.Empty;
        }

        public int poid { get; set; }
        public string itemtype { get; set; }
        public int itemid { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string unitcode { get; set; }
        public double unitqty { get; set; }
        public double unitcost { get; set; }
        public double totalcost { get; set; }
        public int projectid { get; set; }
        public string projcode {
            get { return _projcode; }
        }
        public string projname {
            get { return _projname; }
        }
        public int phaseid { get; set; }
        
        public string phasecode{
            get { return _phasecode; }
        }
        public string phasedesc {
            get { return _phasedesc; }
        }
        public int ctid { get; set; }
        public string ctcode {
            get { return _ctcode; }
        }
        public string ctdesc
        {
            get { return _ctdesc; }
        }
        public int shipaddrid { get; set; }
        public string shipaddress { get; set; }
        public string shipdesc { get; set; }
        public int taxid { get; set; }
        public string taxcode { get; set; }
        public string taxname { get; set; }
        public double taxrate { get; set; }
        public double taxamt { get; set; }
        public double ratedisc { get; set; }
        public double discamt { get; set; }
        public int srno { get; set; }

        public static DataRow[] ShowList(Control x, Point? p = null,int poid=0, string itemtype="")
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            f.Titles = "ID,100,NO,100,TYPE,100,CODE,100,DESCRIPTION,100,UNIT,100,QTY,100,PRICE,100,AMOUNT,100";
            f.Columns = "podetailid,srno,itemtype,itemcode,itemname,unitcode,unitqty,unitcost,totalcost";
            // Both clauses begin with AND so they can follow the constant 1=1 passed below; with
            // poid 0 and an empty itemtype the filter is just 1=1, which matches every row of the
            // view.
            string strwhrclause = string.Empty;
            string strwhrclause1 = string.Empty;

            // A null itemtype also passes this test and becomes itemtype=''; single quotes are
            // doubled, so a'b becomes a''b inside the SQL literal.
            if (itemtype != string.Empty)
            {
                strwhrclause = " AND itemtype='" + (itemtype ?? string.Empty).Replace("'", "''") + "' ";
            }
            // Only a positive poid adds a filter; 0 or a negative id lists lines of every order.
            if (poid > 0)
            {
                strwhrclause1 = " AND poid=" + poid;
            }
            // The poid clause comes before the itemtype clause; cRows stays null when Show returns
            // false.
            if (f.Show("vw_PoDetail","1=1"+strwhrclause1+ strwhrclause, "srno", x, p))
            {
                cRows = f.selrows;
            }
            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }

        
    }
}
