/*
 * Cheque settings record on SQLTable keyed by checkinfoid. It has a helper that issues the next
 * cheque number from the numbers already used in chequelist, the first and last numbers allowed,
 * and a zero-padding length.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;

namespace garreLix
{
    public class CheckInfo : SQLTable
    {
        public CheckInfo()
        {
            KeyID = "checkinfoid";
        }
        public int bankid { get; set; }
        public int counterlen { get; set; }
        public string lastcheckno { get; set; }
        public int active { get; set; }
        public string firstcheckno { get; set; }
        public int compid { get; set; }
        /// <summary>
        /// Returns the next cheque number for bankid in the current company. It returns an empty
        /// string when no checkinfo row matches, or, after a warning, when the number would pass
        /// lastcheckno. An empty firstcheckno starts the series at 1001. All numbers go through
        /// Convert.ToInt32, so a non-numeric or empty lastcheckno throws.
        /// </summary>
        public static string NewCheckNo(int bankid)
        {
            string  flds ="select * from checkinfo where bankid=" + bankid + " and compid=" + UserProfile.compid;
          

            string ncheckno = string.Empty;
            string chno = string.Empty;
            SQLQuery q = new SQLQuery(flds, false);
            if (q.Count > 0)
            {
                string tchno = q.GetString("firstcheckno");
                string lastno = q.GetString("lastcheckno");
                int clen = 0;
                clen = q.GetInt32("counterlen");
                if (tchno == string.Empty)
                    tchno = "1001";
                string qry;

                // Only cheques with a non-empty jrno count as used. Sorting by length first keeps
                // 1000 above 999, which a plain text sort would not.
                qry = "select top 1 checkno from chequelist where jrno<>'' and bankid=" + bankid
                    + " and checkinfoid=" + q.GetInt32("checkinfoid")
                    + " order by len(checkno) desc, checkno desc";
                
                SQLQuery dr = new SQLQuery(qry, false);
                if (dr.Count > 0)
                {
                    if (dr.GetString("checkno") == string.Empty)
                        ncheckno = tchno;
                    else
                    {
                        ncheckno = dr.GetString("checkno");
                        ncheckno = (Convert.ToInt32(ncheckno) + 1).ToString();
                    }
                }
                else
                    ncheckno = tchno;

                if (Convert.ToInt32(ncheckno) > Convert.ToInt32(lastno))
                {
                    Msg.Warning("Range of Cheques are Validated");
                    return string.Empty;
                }

                if (clen > 0)
                {
                    string txt=string.Empty ;
                    // Example: counterlen 6 and 1235 give 001235; a number with 6 or more digits
                    // gets no zeros.
                    for (int k = 1; k <= clen - ncheckno.ToString().Length; k++) txt += "0";
                    chno = chno + txt + ncheckno;
                }
                else
                    chno = ncheckno;

            }
            return chno;
        }
    }
}
