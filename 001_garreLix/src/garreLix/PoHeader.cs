/*
 * Models a purchase-order header and provides three PopupForm lists of the current company's
 * purchase orders. The first ShowList reads orders with frompoid 0 from tblpoheader. The second
 * chooses its columns and filter from the project, supplier and status it receives. ShowListPend
 * lists a supplier's open orders that no other order of that supplier references. Each returns the
 * rows picked, or null when the form's Show returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace garreLix
{
    public class PoHeader : SQLTable
    {
        /// <summary>
        /// These public fields back the read-only projcode, projname, reqno and reqdate properties;
        /// _reqdate is set to today's date when the object is created.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _reqno = string.Empty;
        public DateTime _reqdate = System.DateTime.Today;

        public PoHeader() {
            KeyID = "poid";
            UniqueID = "pono";
        }
        public string  projcode {
            get { return _projcode; }
        }
        public string projname {
            get { return _projname; }
        }
        public string reqno {
            get { return _reqno; }
        }
        public DateTime reqdate
        {
            get { return _reqdate; }
        }
        public string pono { get; set; }
        public DateTime podate { get; set; }
        public int suppid { get; set; }
        public string displayname { get; set; }
        public string suppname { get; set; }
        public string suppaddress { get; set; }
        public DateTime delivdate { get; set; }
        public string status { get; set; }
        public int projectid { get; set; }
        public int shipaddrid { get; set; }
        public string shipdesc { get; set; }
        public string shipaddress { get; set; }
        public string payterm { get; set; }
        public int compid { get; set; }
        public string notes { get; set; }
        public string orderedby { get; set; }
        public int orderedbyid { get; set; }
        public int yearid { get; set; }
        public double totaltax { get; set; }
        public double totalcost { get; set; }
        public int reqid { get; set; }
        public int ddocuid { get; set; }
        public string paytermcode { get; set; }
        public double netamt { get; set; }
        public string type { get; set; }
        public double totaldisc { get; set; }

        public int frompoid { get; set; }
        public int deltermid { get; set; }
        public string deltermcode { get; set; }

        public string delterms { get; set; }
           
        /// <summary>
        /// A call passing x and p binds to this overload, because C# prefers a candidate that needs
        /// no default arguments. Its titles and columns are separated by "|" with no numbers, and
        /// the third argument to Show is a caption text rather than a column name.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            f.Titles = "PO NO|DATE|SUPPLIER|DELIV DATE|STATUS";
            f.Columns = "pono|podate|displayname|delivdate|status";
            if (f.Show("tblpoheader", "compid=" + UserProfile.compid+" AND frompoid=0", "LOCAL PURCHASE ORDER LIST", x, p))
            {
                cRows = f.selrows;
            }
            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }
        public static DataRow[] ShowList(Control x, Point? p = null, int projectid = 0, int suppid=0, string status="", string msg = "")
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            // With a nonzero suppid the list shows delivdate in the place where it otherwise shows
            // the supplier's displayname.
            if (suppid != 0)
            {
                f.Titles = "PO NO,100,DATE,100,PROJECT,100,DELIV DATE,100,TOTAL,100,TAX,100,STATUS,100";
                f.Columns = "pono,podate,projcode,delivdate,totalcost,totaltax,status";
            }
            else
            {
                f.Titles = "PO NO,100,DATE,100,PROJECT,100,SUPPLIER,100,TOTAL,100,TAX,100,STATUS,100";
                f.Columns = "pono,podate,projcode,displayname,totalcost,totaltax,status";
            }
            string strwhrclause = string.Empty;
            // With a project and status CLOSED, strwhrclause is still empty here, so every order
            // of the current company is listed.
            if (projectid != 0 && status == "CLOSED")
            {
                if (f.Show("vw_PoHeader", "compid=" + UserProfile.compid + strwhrclause, "pono", x, p, msg))
                {
                    cRows = f.selrows;
                }
            }
            else
            {
                // A nonzero projectid takes precedence over suppid and lists that project's orders
                // whose deliverstatus is not COMPLIANCE CLOSED. Otherwise a suppid with CLOSED
                // lists that supplier's orders with one of the four statuses, and a suppid alone
                // excludes COMPLIANCE CLOSED by deliverstatus. With neither, only the company
                // filter applies.
                if (projectid != 0)
                {
                    strwhrclause = " AND projectid=" + projectid + " AND deliverstatus!='COMPLIANCE CLOSED' ";
                }
                else if (suppid != 0 && status == "CLOSED")
                {
                    strwhrclause = " AND suppid=" + suppid + " AND status IN ('ORDERED','COMPLETED','COMPLIANCE CLOSED','PART.DISP') ";
                }
                else if (suppid != 0)
                {
                    strwhrclause = " AND suppid=" + suppid + " AND deliverstatus!='COMPLIANCE CLOSED' ";
                }
                // msg is passed to Show as its last argument; cRows stays null when Show returns
                // false.
                if (f.Show("vw_PoHeader", "compid=" + UserProfile.compid + strwhrclause, "pono", x, p, msg))
                {
                    cRows = f.selrows;
                }
            }
            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }

        public static DataRow[] ShowListPend(Control x, int suppid, string status = "")
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            
            // Titles and Columns match position by position; the last pair links the Id caption,
            // which has the number 0, to poid.
            f.Titles = "PO NO,100,DATE,100,PROJECT,100,DELIV DATE,100,TOTAL,100,TAX,100,STATUS,100,Id,0";
            f.Columns = "pono,podate,projcode,delivdate,totalcost,totaltax,status,poid";

            // Excludes every order whose pono appears as PoRef on any order of the same supplier,
            // and keeps orders with deliverstatus PART.DISPATCHED or status ORDERED; the
            // parentheses keep that OR inside the supplier and company conditions.
            string strwhrclause = "pono not in (select PoRef from tblPoheader where suppid=" + suppid.ToString() + ") and suppid=" + suppid.ToString() + " AND compid=" + UserProfile.compid + " And (deliverstatus='PART.DISPATCHED' or status='ORDERED')";
            // Appended with AND, so a row must also have one of these four status values; a
            // PART.DISPATCHED row with any other status is dropped.
            string strstatus = " AND status IN ('ORDERED','COMPLETED','COMPLIANCE CLOSED','PART.DISP') ";
            
            if (f.Show("vw_PoHeader", strwhrclause + strstatus, "poid", x, null))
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
