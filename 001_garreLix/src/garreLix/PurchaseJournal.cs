/*
 * Represents a purchase journal keyed by journalid, with journalno named as UniqueID, and adds a
 * due-amount calculation and three pickers. The project code and name, supplier name, PO number
 * and PO date are read-only properties backed by public fields, so they are filled by assigning
 * those fields. GetDue opens the invoice record matching the given type, sums the
 * debit-minus-credit totals posted against it in purchaccount and recurraccount, excluding the
 * creditor account, and subtracts that sum from the invoice amount. The ShowList overloads and
 * ShowListSupp each open a PopupForm, read its selection, then close and dispose it.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace garreLix
{
    public class PurchaseJournal : SQLTable
    {
        public PurchaseJournal()
            : base()
        {
            KeyID = "journalid";
            UniqueID = "journalno";
        }

        public string journalno
        {
            get;
            set;
        }

        public DateTime journaldate
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }

        public int suppid
        {
            get;
            set;
        }

        public int poid
        {
            get;
            set;
        }

        public string invno
        {
            get;
            set;
        }

        public DateTime invdate
        {
            get;
            set;
        }

        public double totalcost
        {
            get;
            set;
        }

        public double taxamt
        {
            get;
            set;
        }

        public double netamt
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }

        public int yearid
        {
            get;
            set;
        }

        public string status
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

        public string jrstatus
        {
            get;
            set;
        }

        public double dueamt
        {
            get;
            set;
        }

        public string _projcode = string.Empty;
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }

        public string _projname = string.Empty;
        public string projname
        {
            get
            {
                return _projname;
            }
        }

        public string _suppname = string.Empty;
        public string suppname
        {
            get
            {
                return _suppname;
            }
        }

        public string _pono = string.Empty;
        public string pono
        {
            get
            {
                return _pono;
            }
        }

        /// <summary>
        /// Unlike the string fields, which start empty, _podate starts as the date on which the
        /// object is built.
        /// </summary>
        public DateTime _podate = DateTime.Today;
        public DateTime podate
        {
            get
            {
                return _podate;
            }
        }

        public double payableamt
        {
            get;
            set;
        }

        /// <summary>
        /// The type picks the base amount: "sq" reads netamt from a PurchaseJournal, while "sc" and
        /// "ri" read payableamt from a SubContractInvoice or RecurrInv. For netamt 1000 with 300
        /// allocated in purchaccount and 50 in recurraccount, the result is 650. Any other type,
        /// including null, opens no record, so the result is minus the allocated sum.
        /// </summary>
        public static double GetDue(int entryid, int creditorac, string type = "")
        {
            double due = 0, allocated = 0;
            double invamt = 0, payableamt = 0;

            if (type == "sq")
            {
                PurchaseJournal invj = new PurchaseJournal();
                invj.Open(entryid);
                invamt = invj.netamt;
                payableamt = invj.payableamt;
            }
            else if (type == "sc")
            {
                SubContractInvoice invj = new SubContractInvoice();
                invj.Open(entryid);
                payableamt = invj.payableamt;
            }
            else if (type == "ri")
            {
                RecurrInv invj = new RecurrInv();
                invj.Open(entryid);
                payableamt = invj.payableamt;
            }

            // A null type becomes an empty string, and each single quote is doubled so the value
            // sits inside the quoted entrytype literal.
            string safeType = (type ?? string.Empty).Replace("'", "''");

            // Both queries leave out rows for creditorac, so only amounts posted to other accounts
            // count as allocated.
            SQLQuery q1 = new SQLQuery("Select sum(dbamt-cramt) from purchaccount where entryid=" + entryid + " and entrytype='" + safeType + "' and accid!=" + creditorac, false);
            SQLQuery q2 = new SQLQuery("Select sum(dbamt-cramt) from recurraccount where entryid=" + entryid + " and entrytype='" + safeType + "' and accid!=" + creditorac, false);

            // A DBNull first value, which SQL SUM gives when no rows match, is skipped, so
            // allocated stays unchanged.
            if (q1 != null && q1[0] != DBNull.Value)
            {
                allocated = allocated + Convert.ToDouble(q1[0]);
            }

            if(q2 != null && q2[0] != DBNull.Value)
            {
                allocated = allocated + Convert.ToDouble(q2[0]);
            }

            // For "sc" and "ri" invamt is never set, so payableamt is the base; "sq" and any other
            // type fall through to invamt.
            if (type == "sc" || type == "ri")
            {
                due = payableamt - allocated;
            }
            else
            {
                due = invamt - allocated;
            }
            
            return due;
        }

        /// <summary>
        /// A call with only x, or with x and p, binds to this overload, since C# prefers the
        /// candidate that needs no default arguments filled in. Journals whose type is 'primary'
        /// are left out, and the list is newest first.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            DataRow[] rows = null;
            PopupForm popform = new PopupForm();

            popform.Titles = "Reference,100,Date,100,Supplier,100";
            popform.Columns = "journalno,journaldate,suppname";

            if (popform.Show("PurchJournalsView t1", "t1.compid=" + UserProfile.compid + " and type!='primary' order by journaldate desc", string.Empty, x, p, string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }

            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }

        public static DataRow[] ShowList(Control x, Point? p = null, int accid = 0, string frmname = "")
        {
            DataRow[] rows = null;

            PopupForm popform = new PopupForm();

            popform.Titles = "Seq,100,Journal No,100,Date,100,Exp Code,100";
            popform.Columns = "serial,journalno,journaldate,expcode";

            // accid is matched against t1.projectid, and the order by clause sits at the end of
            // the filter text, after the type test.
            string where = " and t1.projectid = " + accid + " and t1.type!='primary' order by journaldate desc";

            // frmname is forwarded as the last Show argument; the other overload passes an empty
            // string there.
            if (popform.Show("ExpLedgerView t1", "t1.compid=" + UserProfile.compid + where, string.Empty, x, p, string.Empty , frmname))
            {
                rows = popform.selrows;
            }

            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }

        /// <summary>
        /// Lists SupplierView with no filter; its titles and columns are separated by semicolons
        /// and carry no widths, unlike the comma lists above.
        /// </summary>
        public static DataRow[] ShowListSupp(Control x)
        {
            DataRow[] rows = null;
            PopupForm popform = new PopupForm();

            popform.Titles = "Supplier Code;Name";
            popform.Columns = "suppcode;suppname";

            if (popform.Show("SupplierView", string.Empty, "supplier", x, default(Point?), string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }

            popform.Close();
            popform.Dispose();
            popform = null;

            return rows;
        }
    }
}
