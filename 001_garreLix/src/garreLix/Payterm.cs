/*
 * Models a payment term of the current company, lists the terms in a PopupForm for picking, and
 * turns a start date plus a term's due period into a due date. CalcDuePeriod loads the term by id
 * on every call and reads its dueperiod and dueperiodtype.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public class Payterm :SQLTable {
        public Payterm() {
            KeyID = "paytermid";
            UniqueID = "paytermcode";
        }
        public string paytermcode { get; set; }
        public string paytermdesc {get; set;}
        public int discperiod {get; set;}
        public int dueperiod { get; set; }
        public double discpercent { get; set; }
        public string notes { get; set; }
        public int compid {get; set;}
        public string discperiodtype {get; set;}
        public string dueperiodtype {get; set;}
        public int ddocuid { get; set; }

        #region methods

        public static DataRow[] ShowList(Control x)
        {
            DataRow[] cRows = null;
            PopupForm f = new PopupForm();
            f.Titles = "ID,40,CODE,80,DESCRIPTION,150,DISC PERIOD,80,DUE PERIOD,80,DISC%,60";
            f.Columns = "paytermid,paytermcode,paytermdesc,discperiod,dueperiod,discpercent";
            // Restricts the list to terms of UserProfile.compid; cRows stays null when Show
            // returns false, and the form is closed and disposed either way.
            if (f.Show("payterm", "compid=" + UserProfile.compid, "paytermcode", x, null))
            {
                cRows = f.selrows;
            }

            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }

        /// <summary>
        /// Adds dueperiod days when dueperiodtype is exactly "DAY" and months when it is exactly
        /// "MONTH", so a period of 30 with "DAY" returns dt plus 30 days. Any other type, including
        /// a lowercase spelling, returns the default DateTime rather than dt.
        /// </summary>
        public static DateTime CalcDuePeriod(DateTime dt, int paytermid)
        {
            Payterm term = new Payterm();
            term.Open(paytermid);
            int duperiod = term.dueperiod;
            string dueperiodtype = term.dueperiodtype;

            DateTime retdt = new DateTime();

            if (dueperiodtype == "DAY")
            {
                retdt = dt.AddDays(duperiod);
            }
            else if (dueperiodtype == "MONTH")
            {
                // AddMonths keeps the day of month and clamps it to the last day when the target
                // month is shorter.
                retdt = dt.AddMonths(duperiod);
            }
            return retdt;

        }
        #endregion 
        
    }
}
