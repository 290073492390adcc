/*
 * Models a progress-bill header for a project contract, with the customer's billing address,
 * payment term, amounts, retention and amount due. ShowList lists the current company's bills that
 * still have an amount due. The project, payment-term and contract details are read-only
 * properties filled through public backing fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace garreLix
{
    public class ProgBillHeader : SQLTable
    {
        /// <summary>
        /// These public fields back the read-only project, payment-term and contract properties;
        /// _contractdate has no initializer, so contractdate reads as the default DateTime until it
        /// is set.
        /// </summary>
        public DateTime _contractdate;
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _paytermcode = string.Empty;
        public string _paytermdesc = string.Empty;
        public string _contractno = string.Empty;
        public string _contractdesc = string.Empty;

        public ProgBillHeader() {
            KeyID = "progbillid";
            UniqueID = "billno";
        }

        public string billno { get; set; }
        public DateTime billdate { get; set; }
        public int projectid { get; set; }
        public int custid { get; set; }
        public int projcontractid { get; set; }
        public int paytermid { get; set; }
        public DateTime duedate { get; set; }
        public double totalamt { get; set; }
        public double totaltax { get; set; }
        public double billamt { get; set; }
        public double retainamt { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public string prognotes { get; set; }
        public double retainper { get; set; }
        public string status { get; set; }
        public double dueamt { get; set; }
        public string projcode
        {
            get { return _projcode; }
        }
        public string projname
        {
            get { return _projname; }
        }
        public string custname { get; set; }
        public string billaddr { get; set; }
        public string billcity { get; set; }
        public string billzipcode { get; set; }
        public string billstate { get; set; }
        public string billcountry { get; set; }
        public string paytermcode
        {
            get { return _paytermcode; }
        }
        public string paytermdesc
        {
            get { return _paytermdesc; }
        }
        public string contractno
        {
            get { return _contractno; }
        }
        public string contractdesc
        {
            get { return _contractdesc; }
        }
        public DateTime contractdate
        {
            get { return _contractdate; }
        }
      
        #region methods

        /// <summary>
        /// Always keeps only rows with dueamt greater than 0, so fully paid bills never appear; a
        /// nonzero custid narrows the list to that customer, and 0 lists every customer's bills.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, int custid=0)
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            // The eight titles match the eight columns by position, so keep both lists in step
            // when editing either.
            f.Titles = "BILLNO,100,DATE,100,PROJECT,100,CUSTOMER,100,BILLAMT,100,DUEAMT,100,STATUS,100,ID,0";
            f.Columns = "billno,billdate,projcode,custname,billamt,dueamt,status,progbillid";
            string strwhrclause = string.Empty;

            if (custid != 0) {
                strwhrclause = " AND custid=" + custid;
            }

            // The custid clause sits between the company filter and the dueamt condition; cRows
            // stays null when Show returns false.
            if (f.Show("vw_ProgBillHeader", "compid=" + UserProfile.compid + strwhrclause+ " AND dueamt>0", "progbillid", x, p))
            {
                cRows = f.selrows;
            }
            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }
#endregion
    }
}
