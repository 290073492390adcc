/*
 * SubContractInvoice is a SQLTable record over subcjr_x, with stored auto-properties and five
 * read-only display values over public fields. Two ShowList overloads open a PopupForm over
 * subcjr_x for the current company, joined to supplier, project and document. The second overload
 * also joins a due ledger for one account to show balances.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;


namespace garreLix
{
    public class SubContractInvoice : SQLTable
    {
        public SubContractInvoice()
        {
            KeyID = StringTable.elf(1331060478);
            UniqueID = StringTable.elf(1331047906);
        }

        /// <summary>
        /// The string fields default to empty, and _contractdate defaults to DateTime.Today at
        /// construction time. So contractdate returns the creation day until the field is assigned,
        /// and none of these display properties have setters.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _suppname = string.Empty;
        public string _contractno = string.Empty;
        public DateTime _contractdate = DateTime.Today;
        public string jrno { get; set; }
        public DateTime jrdate { get; set; }
        public int projectid { get; set; }
        public int suppid { get; set; }
        public string invno { get; set; }
        public DateTime invdate { get; set; }
        public double totcost { get; set; }
        public double taxamt { get; set; }
        public double netamt { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public string paystatus { get; set; }
        public string notes { get; set; }
        public int ddocuid { get; set; }
        public string jrstatus { get; set; }
        public double dueamt { get; set; }
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }
        public string projname
        {
            get
            {
                return _projname;
            }
        }
        public string suppname
        {
            get
            {
                return _suppname;
            }
        }
        public string contractno
        {
            get
            {
                return _contractno;
            }
        }
        public DateTime contractdate
        {
            get
            {
                return _contractdate;
            }
        }

        /// <summary>
        /// retainage, retamt and payableamt are stored as set; nothing here derives one from
        /// another or from totcost.
        /// </summary>
        public int subcontractid { get; set; }
        public double retainage { get; set; }
        public double retamt { get; set; }
        public double payableamt { get; set; }

        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "JR-NO/REF-NO/DATE/PROJCODE/PROJNAME/CONTRACTOR/TOT-AMT/STATUS";
            f.Columns = "jrno,ddocuno,jrdate,projcode,projname,suppname,totcost,jrstatus";
            // Only compid filters the rows and there is no yearid condition, so entries from every
            // year of the company are listed.
            if (f.Show("select  subcjr_x.*,suppname,projcode,projname" +
                " from subcjr_x" +
                " left join subcontractsups on subcontractsups.suppid=subcjr_x.suppid" +
                " left join pmprojmast on pmprojmast.projectid=subcjr_x.projectid" +
                " left join finddocum on finddocum.ddocuid=subcjr_x.ddocuid",
                " where compid=" + UserProfile.compid, StringTable.elf(1331060478), x, p))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }

        public static DataRow[] ShowList(Control x, Point? p = null, int accid = 0,string frmname = "")
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "JR-NO/DATE/REF-NO/PROJCODE/PROJNAME/CONTRACTOR/TOT-AMT/DUE-AMT";
            f.Columns = "jrno,jrdate,ddocuno,projcode,projname,suppname,totcost,dueamt";
            // The ledger join carries accid and accbalamt <> 0 in its ON clause, so invoices
            // without a non-zero balance on that account still appear with a null dueamt instead
            // of being filtered out. An invoice with two matching ledger rows appears twice. accid
            // defaults to 0.
            string conds = " left join suubcdueledger on suubcdueledger.accid=" + accid + " and suubcdueledger.subinvid=" + "subcjr_x.subinvid " + " and suubcdueledger.accbalamt <> 0";
            // accbalamt is aliased dueamt to fill the DUE-AMT column, and frmname is forwarded to
            // Show as formname.
            if (f.Show("select subcjr_x.*,suppname,projcode,projname,accbalamt as dueamt" +
               " from subcjr_x" +
               " left join subcontractsups on subcontractsups.suppid=subcjr_x.suppid" +
               " left join pmprojmast on pmprojmast.projectid=subcjr_x.projectid" +
               " left join finddocum on finddocum.ddocuid=subcjr_x.ddocuid" + conds,
               " where compid=" + UserProfile.compid, StringTable.elf(1331060478), x, p, formname: frmname))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }
    }
}
