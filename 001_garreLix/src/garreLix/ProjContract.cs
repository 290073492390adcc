/*
 * Models a contract between a customer and a project, with payment term, tax, retention group,
 * dates, billing type and totals. Two ShowList overloads list contracts from vw_ProjContract in a
 * PopupForm. The filtered one restricts to the current company and UserProfile.userid and
 * optionally to one project; the plain one restricts only by company.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace garreLix
{
    public class ProjContract : SQLTable
    {
        public ProjContract() {
            KeyID = "projcontractid";
            // UniqueID is contractdesc here, not contractno.
            UniqueID = "contractdesc";
        }

        public string contractno { get; set; }
        public string contractdesc { get; set; }
        public string rgname { get; set; }
        public string paytermcode { get; set; }
        public string paytermdesc { get; set; }
        public int paytermid { get; set; }
        public string status { get; set; }
        public DateTime startdate { get; set; }
        public DateTime enddate { get; set; }
        public DateTime actualenddate { get; set; }
        public string taxcode { get; set; }
        public string taxname { get; set; }
        public int taxid { get; set; }
        public string billingtype { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int projectid { get; set; }
        public string projcode { get; set; }
        public int custid { get; set; }
        public string custname { get; set; }
        public string projname { get; set; }
        public DateTime contractdate { get; set; }
        public int ddocuid { get; set; }
        public string rgcode { get; set; }
        public int rgid { get; set; }

        public double totalcost { get; set; }
        public double totaltax { get; set; }
        public double totalretainage { get; set; }
        public double totalmarkup { get; set; }
        public double netamt { get; set; }

        #region Popup

        /// <summary>
        /// Every parameter but x is optional, yet a call with x alone binds to the single-parameter
        /// overload below, because C# prefers a candidate that needs no default arguments; this
        /// overload runs only when projectid or status is passed.
        /// </summary>
        public static DataRow[] ShowList(Control x, int projectid=0, string status="")
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            // The sixteen titles match the sixteen columns by position; the last six have the
            // number 0 where the first ten have 100.
            f.Titles = "CNTRNO,100,CUSTOMER,100,PROJECT,100,RETGRP,100,TERMS,100,TAX,100,STARTDT,100,ENDDATE,100,ACTENDDT,100,STATUS,100,"
                + "Description,0,Date,0,Term,0,Term ID,0,ID,0,Customer ID,0";
            f.Columns = "contractno,custname,projname,rgname,paytermdesc,taxname,startdate,enddate,actualenddate,status,"
                + "contractdesc,contractdate,paytermcode,paytermid,projcontractid,custid";
            string strwhrclause = string.Empty;
            // status matters only with a nonzero projectid: "AMENDMENT" then excludes contracts
            // whose own status is AMENDMENT, and any other value adds no condition.
            if (projectid != 0)
            {
                strwhrclause = " AND projectid=" + projectid;
                if (status == "AMENDMENT")
                        strwhrclause += " AND status<>'AMENDMENT'";
            }

            // Both UserProfile.compid and UserProfile.userid are applied, so only contracts with
            // the current userid are listed; cRows stays null when Show returns false.
            if (f.Show("vw_ProjContract", "compid="+ UserProfile.compid +" AND userid="+UserProfile.userid+" "+ strwhrclause, "projcontractid", x, null))
            {
                cRows = f.selrows;
            }

            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }

        /// <summary>
        /// Lists by company only, with no userid condition and no project filter, and shows seven
        /// columns.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            f.Titles = "CNTRNO,100,CUSTOMER,100,PROJECT,100,RETGRP,100,TERMS,100,TAX,100,ID,0";
            f.Columns = "contractno,custname,projname,rgname,paytermdesc,taxname,projcontractid";

            if (f.Show("vw_ProjContract", "compid=" + UserProfile.compid, "projcontractid", x, null))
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
