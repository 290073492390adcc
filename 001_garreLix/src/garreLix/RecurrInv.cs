/*
 * Creates recurring invoice records for the signed-in company and year from template rows in
 * FINRECURINVHT. GenerateRecurInv is the normal run: for each template it works out one next date
 * and saves an invoice only when that date is today. GenerateSkippedInvoices catches up by listing
 * every scheduled date up to the end date and saving those not after today and not already found.
 * Both pass the template's id, sort id and numbering settings to SaveRecurInv, which re-reads the
 * template, numbers the invoice through Document.NewID and GenerateInvoiceNo, and calls the
 * inherited Save. NextDate and GetDueDates turn a frequency string into dates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using teldeVex;
using Elegant.Ui;
using garlaTecBiz;
using FastReport;
using FastReport.Export;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Data;
using FastReport.Dialog;
using System.Data.SqlClient;
using Model.DataEntities;
using ad;


namespace garreLix
{
    public class RecurrInv : SQLTable
    {

        #region declarations

        /// <summary>
        /// These back the read-only projcode, projname and suppname properties. Nothing in this
        /// class assigns them, so they read as empty unless other code sets these public fields.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _suppname = string.Empty;

        #endregion

        public RecurrInv()
        {
            KeyID = "RECURINVID";
        }

        #region properties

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

        public string refno
        {
            get;
            set;
        }

        public DateTime refdate
        {
            get;
            set;
        }

        public double totamt
        {
            get;
            set;
        }

        public double taxamt
        {
            get;
            set;
        }

        public double payableamt
        {
            get;
            set;
        }

        public string recurnotes
        {
            get;
            set;
        }

        public string frequency
        {
            get;
            set;
        }

        public DateTime startdate
        {
            get;
            set;
        }

        public DateTime enddate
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

        public string notes
        {
            get;
            set;
        }

        public double frequencycount
        {
            get;
            set;
        }

        /// <summary>
        /// On generated invoices SaveRecurInv stores the template's RECURINVID here, and
        /// GenerateInvoiceNo filters on RINVID to find that template's highest number.
        /// </summary>
        public int rinvid
        {
            get;
            set;
        }

        public string jrno
        {
            get;
            set;
        }

        public DateTime jrdate
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

        /// <summary>
        /// Only the value 1 is tested: in GenerateRecurInv it still lets an invoice be made when
        /// the next date is already past enddate.
        /// </summary>
        public int noenddate
        {
            get;
            set;
        }

        public string recurrinvtype
        {
            get;
            set;
        }

        public int sortid
        {
            get;
            set;
        }

        public string status
        {
            get;
            set;
        }

        public double dueamt
        {
            get;
            set;
        }

        /// <summary>
        /// prefix, firstno and counterlen drive GenerateInvoiceNo. The prefix is prepended, firstno
        /// seeds the counter when no number is stored yet, and a counterlen above 0 left-pads the
        /// counter with zeros to that width.
        /// </summary>
        public string prefix
        {
            get;
            set;
        }

        public int firstno
        {
            get;
            set;
        }

        public int counterlen
        {
            get;
            set;
        }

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


        #endregion

        #region methods


        /// <summary>
        /// Saves at most one invoice per template per call. The candidate date is one frequency
        /// step after a base date, and an invoice is saved only when that step lands exactly on
        /// today, so a missed cycle is not caught up here.
        /// </summary>
        public static void GenerateRecurInv()
        {

            SQLQuery r = new SQLQuery();
            // Templates qualify when their STARTDATE is not in the future and HASDDT is 0, limited
            // to UserProfile's company and year.
            r.Execute("SELECT * FROM FINRECURINVHT WHERE STARTDATE " +
                "<= CURRENT_TIMESTAMP AND HASDDT = 0 AND COMPID = "+
                UserProfile.compid + " AND YEARID = "+UserProfile.yearid.ToString());

            int _rid;
            string _prefix;
            int _firstno;
            string _invno;
            string _frequency;
            DateTime _lastinvdate;
            DateTime _enddate;
            DateTime _invdate;
            int _noenddate;
            int _counterlen;
            int _sortid;

            if(r.Count > 0)
            {

                SQLQuery s = new SQLQuery();
                for(int i=0; i<r.Count; i++)
                {
                    // The second query is keyed on the current template's RECURINVID plus company
                    // and year. Its first row, if any, supplies the base date below.
                    s.Execute(StringTable.elf(1330981345) + r.GetInt32("RECURINVID") +
                        StringTable.elf(1330980883) + UserProfile.compid + " AND YEARID = " + UserProfile.yearid.ToString() +
                        StringTable.elf(1330980931));

                    _rid = r.GetInt32("RECURINVID");
                    _sortid = r.GetInt32("SORTID");
                    _enddate = r.GetDateTime("ENDDATE");
                    _noenddate = r.GetInt32("NOENDDATE");
                    _frequency = r.GetString("FREQUENCY");
                    _invno = r.GetString("INVNO");
                    _counterlen = r.GetInt32("COUNTERLEN");
                    _firstno = r.GetInt32("FIRSTNO");
                    _prefix = r.GetString("PREFIX");

                    // The base date comes from the second query when it returned a row, and
                    // otherwise from the same-named column on the template row.
                    if (s.Count > 0)
                    {
                        _lastinvdate = s.GetDateTime(StringTable.elf(1331061713));
                    }
                    else
                    {
                        _lastinvdate = r.GetDateTime(StringTable.elf(1331061713));
                    }

                    // A base date of today from the second query skips the template, so a second
                    // call on the same day saves nothing for it.
                    if (s.Count == 0 || _lastinvdate != DateTime.Today)
                    {
                        // NextDate returns null for an unknown frequency, and the fallback then
                        // makes the candidate today, so it passes the equality test below. A
                        // monthly step from the 31st lands on the last day of a shorter month
                        // because AddMonths clamps the day.
                        _invdate = NextDate(_lastinvdate, _frequency) ?? DateTime.Today;

                        // Within the end date the candidate must equal today exactly. An earlier
                        // or later candidate saves nothing.
                        if (_invdate <= _enddate)
                        {
                            if (_invdate == DateTime.Today)
                            {
                                SaveRecurInv(_rid, _sortid, _invno, _prefix, _firstno, _counterlen);
                            }
                        }
                        else if (_noenddate == 1 && _invdate == DateTime.Today)
                        {
                            // Past the end date, only templates with noenddate = 1 still generate,
                            // and again only when the candidate is today.
                            SaveRecurInv(_rid, _sortid, _invno, _prefix, _firstno, _counterlen);
                        }
                    }

                    // r.Next moves the cursor that every r.Get call reads; s is re-executed for
                    // the new template on the next pass.
                    r.Next();
                }


            }


        }

        /// <summary>
        /// Creates and saves one invoice from template recurinvid. With invdate null the invoice is
        /// dated today and the template's start date is copied. With a value, that date is used for
        /// the invoice, journal and start date alike, which is how GenerateSkippedInvoices
        /// back-dates. If the template lookup returns no row, nothing is created.
        /// </summary>
        public static void SaveRecurInv(int recurinvid, int sortid, string invno,
            string prefix, int firstno, int counterlen,
            DateTime? invdate = null)
        {


            #region generate doucment ID

            SQLQuery r = new SQLQuery();
            r.Execute(StringTable.elf(1330981027) + recurinvid + " AND COMPID = " +
                UserProfile.compid + " AND YEARID = " + UserProfile.yearid.ToString());

            RecurrInv x = new RecurrInv();

            if (r.Count > 0)
            {
                x.New(string.Empty);

                int _ddocuid;
                // _ddocuid is read from the template and passed by ref to Document.NewID. Whatever
                // value NewID leaves in it is the one stored on the invoice through x.ddocuid.
                _ddocuid = r.GetInt32(StringTable.elf(1331063847));
                x.jrno = Document.NewID(StringTable.elf(1330913542), ref _ddocuid, string.Empty, true);

                if (invdate.HasValue)
                {
                    x.invdate = invdate.Value;
                    x.jrdate = invdate.Value;
                    x.startdate = invdate.Value;
                }
                else
                {
                    x.invdate = DateTime.Today;
                    x.jrdate = DateTime.Today;
                    x.startdate = r.GetDateTime(StringTable.elf(1331047076));
                }

                // The invoice number is derived by GenerateInvoiceNo from the numbers already
                // stored for this template.
                x.invno = GenerateInvoiceNo(invno, prefix, firstno, counterlen, recurinvid);
                x.enddate = r.GetDateTime("ENDDATE");
                x.projectid = r.GetInt32("PROJECTID");
                x.suppid = r.GetInt32("SUPPID");
                x.refno = r.GetString("REFNO");
                x.refdate = r.GetDateTime("REFDATE");
                x.totamt = r.GetDouble(StringTable.elf(1330951532));
                x.taxamt = r.GetDouble(StringTable.elf(1331040574));
                x.payableamt = r.GetDouble(StringTable.elf(1330921669));
                x.recurnotes = r.GetString("NOTES");
                x.recurrinvtype = StringTable.elf(1330913683);
                x.frequency = r.GetString("FREQUENCY");
                x.status = StringTable.elf(1331064211);
                x.rinvid = recurinvid;
                x.compid = UserProfile.compid;
                x.yearid = UserProfile.yearid;
                x.ddocuid = _ddocuid;
                x.sortid = sortid;
                x.firstno = firstno;
                x.prefix = prefix;
                x.counterlen = counterlen;
                x.Save();
            }

            #endregion


        }


        /// <summary>
        /// Runs a catch-up pass over the same templates as GenerateRecurInv. It lists every
        /// scheduled date between the start and end dates and saves an invoice for each one not
        /// after today. Unlike GenerateRecurInv it does not read noenddate, so no date past enddate
        /// is produced.
        /// </summary>
        public static void GenerateSkippedInvoices()
        {
            SQLQuery r = new SQLQuery();
            r.Execute("SELECT * FROM FINRECURINVHT WHERE STARTDATE " +
                "<= CURRENT_TIMESTAMP AND HASDDT = 0 AND COMPID = " +
                UserProfile.compid + " AND YEARID = " + UserProfile.yearid.ToString());

            SQLQuery s = new SQLQuery();
            RecurrInv x = new RecurrInv();

            if (r.Count > 0)
            {
                for (int i = 0; i < r.Count; i++)
                {
                    DateTime _startdate = r.GetDateTime(StringTable.elf(1331047076));
                    DateTime _enddate = r.GetDateTime("ENDDATE");
                    string _frequency = r.GetString("FREQUENCY");
                    int _rid = r.GetInt32("RECURINVID");
                    int _sortid = r.GetInt32("SORTID");
                    string _invno = r.GetString("INVNO");
                    int _counterlen = r.GetInt32("COUNTERLEN");
                    int _firstno = r.GetInt32("FIRSTNO");
                    string _prefix = r.GetString("PREFIX");

                    // Unlike GenerateRecurInv, this second query is keyed on the template's
                    // SORTID, not RECURINVID.
                    s.Execute(StringTable.elf(1330981090) + _sortid + " AND COMPID = " +
                        UserProfile.compid + " AND YEARID = " + UserProfile.yearid.ToString() +
                        StringTable.elf(1330981685));

                    // The list holds dates one step, two steps and so on after the start date,
                    // never the start date itself. For example, monthly from the 10th with an end
                    // date three months later yields the 10th of each of the following three
                    // months.
                    List<DateTime> _duedates = GetDueDates(_startdate, _enddate, _frequency);

                    // Each due date is checked once per row of the second query. A date equal to
                    // the current row's date is skipped only for that row, so the Exists test is
                    // what keeps a date from being saved twice.
                    if (s.Count > 0)
                    {
                        for (int j = 0; j < s.Count; j++)
                        {
                            DateTime _lastinvdate = s.GetDateTime(StringTable.elf(1331061713));

                            foreach (DateTime _duedate in _duedates)
                            {
                                if (_duedate != _lastinvdate && _duedate <= DateTime.Today)
                                {
                                    // The Exists condition combines the due date, formatted with a
                                    // StringTable pattern and wrapped in UserProfile.dateinc, with
                                    // the template's company id and sort id. The invoice is saved
                                    // only when no match is found.
                                    if (!x.Exists(StringTable.elf(1330981725) + UserProfile.dateinc +
                                        _duedate.ToString(StringTable.elf(1331050240)) + UserProfile.dateinc +
                                        " AND COMPID = " + r.GetInt32(StringTable.elf(1331043289)) +
                                        StringTable.elf(1330981714) + _sortid))
                                    {
                                        SaveRecurInv(_rid, _sortid, _invno, _prefix, _firstno, _counterlen, _duedate);
                                    }
                                }
                            }

                            s.Next();
                        }
                    }
                    else
                    {
                        // With no rows in the second query, every due date up to today is saved
                        // without an Exists check.
                        foreach (DateTime _duedate in _duedates)
                        {
                            if (_duedate <= DateTime.Today)
                            {
                                SaveRecurInv(_rid, _sortid, _invno, _prefix, _firstno, _counterlen, _duedate);
                            }
                        }
                    }

                    r.Next();
                }
            }
        }

        /// <summary>
        /// Returns the date one step later for five recognised frequency strings: one day, seven
        /// days, one month, three months or one year. Matching is exact ordinal string equality.
        /// Anything else returns null so callers can tell the frequency was not understood.
        /// </summary>
        private static DateTime? NextDate(DateTime date, string frequency)
        {
            if (frequency == StringTable.elf(1331096280))
            {
                return date.AddDays(1);
            }
            if (frequency == StringTable.elf(1330913458))
            {
                return date.AddDays(7);
            }
            if (frequency == StringTable.elf(1331090710))
            {
                return date.AddMonths(1);
            }
            if (frequency == StringTable.elf(1330913473))
            {
                return date.AddMonths(3);
            }
            if (frequency == StringTable.elf(1331090546))
            {
                return date.AddYears(1);
            }
            return null;
        }

        /// <summary>
        /// Each date is computed from the previous result, not from startdate, so month steps can
        /// drift. Starting monthly on the 31st, the next date clamps to a shorter month's last day
        /// and later steps keep that lower day.
        /// </summary>
        private static List<DateTime> GetDueDates(DateTime startdate, DateTime enddate, string frequency)
        {
            List<DateTime> dates = new List<DateTime>();
            DateTime? next = NextDate(startdate, frequency);

            // The loop ends once a step passes enddate. An unknown frequency, or a start date
            // whose first step already passes enddate, gives an empty list.
            while (next.HasValue && next.Value <= enddate)
            {
                dates.Add(next.Value);
                next = NextDate(next.Value, frequency);
            }

            return dates;
        }


        /// <summary>
        /// Builds the next invoice number for a template. It reads the highest INVNO stored for
        /// that template in the current company and year, adds one, and joins the result to the
        /// prefix.
        /// </summary>
        public static string GenerateInvoiceNo(string invno,string prefix, int firstno,int counterlen,int recurinvid)
        {
            string _invno = string.Empty;
            string _docno = string.Empty;

            SQLQuery r = new SQLQuery();

            // Both queries filter on a CAST of the INVOICENO substring starting just after the
            // prefix (a 3-character prefix gives start position 4). With counterlen set, the
            // substring length is counterlen; otherwise it is built from a StringTable fragment
            // and the prefix length.
            if (counterlen != 0)
            {
                r.Execute("SELECT MAX(INVNO) INVNO FROM FINRECURINVSUBT WHERE " +
                           "CAST(SUBSTRING(INVOICENO," + 
                           (prefix.Length + 1) +
                           "," +
                           counterlen +
                           ") AS INT) IS NOT NULL AND RINVID = " +
                           recurinvid + " AND COMPID = "+
                           UserProfile.compid + " AND YEARID = "+UserProfile.yearid.ToString());
            }
            else
            {
                r.Execute("SELECT MAX(INVNO) INVNO FROM FINRECURINVSUBT WHERE " +
                           "CAST(SUBSTRING(INVOICENO," + 
                           (prefix.Length + 1) +
                           StringTable.elf(1330981853) +
                           prefix.Length +
                           ") AS INT) IS NOT NULL AND RINVID = " +
                           recurinvid + " AND COMPID = " +
                           UserProfile.compid + " AND YEARID = " + 
                           UserProfile.yearid.ToString());
            }

            // When no row comes back, _invno stays empty, so the result is the prefix alone, or
            // the prefix plus counterlen zeros when padding applies.
            if (r.Count>0)
            {
               
                    // A maximum read as 0 starts at firstno + 1, so firstno 100 gives 101.
                    // Otherwise the stored maximum is incremented, so 41 gives 42.
                    if (r.GetInt32("INVNO") == 0)
                    {
                        _invno = (firstno+1).ToString();
                    }
                    else
                    {
                        _invno = r.GetString("INVNO");
                        _invno = (Convert.ToInt32(_invno) + 1).ToString();
                    }
            }

            // Padding adds counterlen minus the digit count in zeros: prefix INV, counterlen 5 and
            // number 42 give INV00042. A number as long as counterlen or longer gets no zeros and
            // is not cut.
            if (counterlen > 0)
            {
                string count = string.Empty;
                _docno = prefix;

                for (int i = 1; i <= (counterlen - _invno.Length); i++)
                {
                    count = count + "0";
                }

                _docno = _docno + count + _invno;
            }
            else
            {
                // A counterlen of 0 or below joins prefix and number directly, so INV and 42 give
                // INV42.
                _docno = prefix + _invno;
            }


            return _docno;

        }



        #endregion Methods 

    }

}
