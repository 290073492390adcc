/*
 * Account record on SQLTable plus the ledger operations built on it: a filtered account picker,
 * balance queries, a year-end carry-forward and an amount-in-words helper. GetBalance adds debits
 * and credits from the opening row, sales and purchase invoices, credit note lines and bvdetail
 * lines, then signs the result by the account's nature. CarryforwardBalance calls it for each
 * postable account at the old year's end date and writes AccountOpening rows for the new year.
 * CarryForwardBal is the dialog-driven entry that picks the years and calls CarryforwardBalance.
 * Every query is scoped by company id or account id.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace garreLix
{
    public class Account :  SQLTable
    {

        public Account()
        {
       
     
            KeyID = "accid";
            UniqueID = "accname";
        
      
        }

       
        public string accname {get;set;}
        public string nature {get;set;}
        public int compid { get; set; }
        public string acccode {get;set;}
        public int groupid {get;set;}
        public int sgroupid { get; set; }
        public string acctype { get; set; }
        public int allowneg { get; set; }

        /// <summary>
        /// Returns the rows picked in a PopupForm over the current company's accounts, or null when
        /// Show returns false, and closes and disposes the form either way. grouptype holds one
        /// value or two comma-separated ones. Only the first two are used, so "A,B,C" filters on A
        /// or B.
        /// </summary>
        public static DataRow[] ShowList(Control x,Point? p=null,string grouptype="")
        {
            DataRow[] retrow = null;
            PopupForm frm =new PopupForm ();
            // Titles pairs each caption with a width, one pair per name in Columns, and the three
            // id columns get width 0.
            frm.Titles="Code,80,Name,200,Actype,80,AccId,0,AccId,0,AccountId,0";
            frm.Columns="acccode,accname,acctype,accid,acc_id,accountid";
            frm.ColSeq="accname,acccode,acctype";
            string whstr=String.Empty ;   
            string gt=grouptype;
            // An empty grouptype still splits into one empty element, which the check below
            // ignores; a null grouptype throws here.
            string[] arrg = gt.Split(',');

            if (grouptype!=String.Empty )
            {
                // Doubling single quotes keeps a quote in the value from ending the SQL literal.
                if (arrg.Length ==1)
                   whstr=" and grouptype='" + grouptype.Replace("'", "''") + "'"; 
                else
                    whstr = " and (grouptype='" + arrg[0].Replace("'", "''") + "' or grouptype='" + arrg[1].Replace("'", "''") + "')";
            }
            
             if (frm.Show("accounts", "compid=" + UserProfile .compid .ToString ()
                 + whstr, "accname",x,p)==true )
                retrow = frm.selrows ;
             frm.Close(); frm. Dispose(); frm = null;
             return retrow;
        }
    
        
        /// <summary>
        /// Computes an account's balance as of dtime from five sources: the opening row, sales
        /// invoices on custid as debits, credit note lines, purchase invoices on suppid as credits,
        /// and bvdetail lines, with each dated source cut off at dtime's date inclusive. A
        /// DEBIT-nature account returns credit minus debit and any other nature returns debit minus
        /// credit, so debits 500 and credits 200 give -300 or 300. The account must exist in
        /// accounts, because its nature is read from that row without a null check.
        /// </summary>
        public static double GetBalance(int accid,DateTime dtime)
        {
           if (accid == 0) 
              return 0;
          double deb = 0;
          double cre = 0;

          // The sums below run from the first entry, so the opening is the account's first year's;
          // a later year's opening is a carried-forward balance that already holds those entries.
          DataRow op = SQLQuery.GetRow("select dbamt,cramt from accountopening where accid=" + accid.ToString() + " order by yearid" ,null);

          //sales invoice
          DataRow slh=SQLQuery .GetRow ("select sum(netamount) as dbamt,0 as cramt from invoiceheader where custid=" + accid.ToString() 
               + " and convert(date,invdate)<=convert(date,'"+dtime.ToString ("dd-MMM-yyyy")
               +"')" ,null);
          
          //credit note
          DataRow slr = SQLQuery.GetRow("select sum(c.dbamt) as dbamt,sum(c.cramt) as cramt from crnotedetail c join crnoteheader ch on ch.cnoteid=c.cnoteid where accid=" + accid.ToString()
              + " and convert(date,cnotedate)<=convert(date,'" + dtime.ToString("dd-MMM-yyyy")
              + "')", null);

                //purchase invoice
          DataRow pri = SQLQuery.GetRow("select 0 as dbamt,sum(netamount) as cramt from recinvoiceheader where suppid=" + accid.ToString()
               + " and convert(date,invdate)<=convert(date,'" + dtime.ToString("dd-MMM-yyyy")
               + "')", null);

                // convert(date, ...) on both sides drops the time, so entries at any hour of
                // dtime's own day are included, as in the invoice and credit note queries above.
                DataRow db = SQLQuery.GetRow("select sum(dbamt) as dbamt,sum(cramt) as cramt from bvdetail where accid=" + accid.ToString()
                    + " and convert(date,refdate)<=convert(date,'" + dtime.ToString("dd-MMM-yyyy")
                    + "')  ", null);
                DataRow acc = SQLQuery.GetRow("select * from accounts where accid=" + accid.ToString(), null);
            double damt = 0;
            double camt = 0;

            cre = 0;
            deb = 0;
            if (op != null)
            {
                // A SUM over no rows comes back as DBNull, whose ToString is empty, so TryParse
                // fails and yields 0; a source with no entries adds nothing.
                double.TryParse(op["dbamt"].ToString(), out deb);
                double.TryParse(op["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (slh != null)
            {
                double.TryParse(slh["dbamt"].ToString(), out deb);
                double.TryParse(slh["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (slr != null)
            {
                double.TryParse(slr["dbamt"].ToString(), out deb);
                double.TryParse(slr["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (pri != null)
            {
                double.TryParse(pri["dbamt"].ToString(), out deb);
                double.TryParse(pri["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (db != null)
            {
                double.TryParse(db["dbamt"].ToString(), out deb);
                double.TryParse(db["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            
        
          // Only the exact, case-sensitive text "DEBIT" takes this branch; every other nature is
          // debit minus credit.
          if (acc["nature"].ToString() =="DEBIT")
                return  camt-damt;
          else 
                return   damt-camt;
        }
        /// <summary>
        /// Uses the same sources and sign rule as the other overload, but limits the dated sums to
        /// dfrm through dto inclusive. The opening row is looked up by accid alone and added
        /// whatever the range. The signed amt is returned, and debit and credit split it into a
        /// non-negative pair: DEBIT with 300 gives debit 300, DEBIT with -300 gives credit 300, and
        /// any other nature puts |amt| in credit. With accid 0 all three are 0.
        /// </summary>
        public static double GetBalance(int accid, DateTime dfrm,DateTime dto,out double debit, out double credit)
        {
            if (accid == 0)
            {
                debit = 0;
                credit = 0;
                return 0;
            }
           
            double deb = 0;
           
            double cre = 0;
           
            double amt = 0;
          
            DataRow op = SQLQuery.GetRow("select dbamt,cramt from accountopening where accid=" + accid.ToString(), null);
          
            //sales invoice
            DataRow slh = SQLQuery.GetRow("select sum(netamount) as dbamt,0 as cramt from invoiceheader where custid=" + accid.ToString()
                 + " and convert(date,invdate)>=convert(date,'" + dfrm.ToString("dd-MMM-yyyy")
                 + "') and convert(date,invdate) <=convert(date,'"
                 +dto.ToString("dd-MMM-yyyy")+"')", null);

            //credit note
            DataRow slr = SQLQuery.GetRow("select sum(c.dbamt) as dbamt,sum(c.cramt) as cramt from crnotedetail c join crnoteheader ch on ch.cnoteid=c.cnoteid where accid=" + accid.ToString()
                 + " and convert(date,cnotedate)>=convert(date,'" + dfrm.ToString("dd-MMM-yyyy")
                 + "') and convert(date,cnotedate) <=convert(date,'"
                 + dto.ToString("dd-MMM-yyyy") + "')", null);

            //purchase invoice
            DataRow pri = SQLQuery.GetRow("select 0 as dbamt,sum(netamount) as cramt from recinvoiceheader where suppid=" + accid.ToString()
                 + " and convert(date,invdate)>=convert(date,'" + dfrm.ToString("dd-MMM-yyyy")
                 + "') and convert(date,invdate) <=convert(date,'"
                 + dto.ToString("dd-MMM-yyyy") + "')", null);

            DataRow db = SQLQuery.GetRow("select sum(dbamt) as dbamt,sum(cramt) as cramt from bvdetail where accid=" + accid.ToString()
          + " and convert(date,refdate)>=convert(date,'" + dfrm.ToString("dd-MMM-yyyy")
          + "') and convert(date,refdate) <=convert(date,'"
          + dto.ToString("dd-MMM-yyyy") + "')", null);
            
                DataRow acc = SQLQuery.GetRow("select * from accounts where accid=" + accid.ToString(), null);
            double damt = 0;
            double camt = 0;

            cre = 0;
            deb = 0;
            if (op != null)
            {
                double.TryParse(op["dbamt"].ToString(), out deb);
                double.TryParse(op["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (slh != null)
            {
                double.TryParse(slh["dbamt"].ToString(), out deb);
                double.TryParse(slh["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (slr != null)
            {
                double.TryParse(slr["dbamt"].ToString(), out deb);
                double.TryParse(slr["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (pri != null)
            {
                double.TryParse(pri["dbamt"].ToString(), out deb);
                double.TryParse(pri["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            cre = 0;
            deb = 0;
            if (db != null)
            {
                double.TryParse(db["dbamt"].ToString(), out deb);
                double.TryParse(db["cramt"].ToString(), out cre);
                camt += cre;
                damt += deb;
            }
            
          if (acc["nature"].ToString()  =="DEBIT")
              amt = camt - damt;
          else
              amt = damt - camt;

          if (acc["nature"].ToString() == "DEBIT")
          {
              debit = amt;
              credit = 0;
          }
          else
          {
              debit = 0;
              credit = Math.Abs(amt);
          }
          // Overrides the DEBIT branch only for a negative amt, so neither out value is ever
          // negative.
          if (acc["nature"].ToString() == "DEBIT" && amt < 0)
          {
              debit = 0;
              credit = Math.Abs(amt);
          }
          return amt;
        }
        
        /// <summary>
        /// Writes the new year's opening rows for the company's postable accounts in groups 1 and
        /// 2, from each account's balance at the old year's todate. DEBIT accounts add their
        /// absolute balance to crtamt and CREDIT or PROVISION accounts add theirs to dbtamt; these
        /// get no row of their own. Every other account gets a row holding a positive balance as
        /// dbamt and anything else as cramt. The net crtamt - dbtamt, plus the profit account's own
        /// balance, then becomes that account's opening when AccountSettings names one.
        /// </summary>
        public static void CarryforwardBalance(int compid, int oldyearid, int newyearid)
        {
            AccountOpening ao = new AccountOpening();
            SQLQuery q = new SQLQuery(false);
            q.Execute("select * from account where groupid in (1,2) and compid=" + compid.ToString() + "   and allowpost=1", null);
            q.First();
            if (q.Count > 0)
            {
                double crtamt = 0;
                double dbtamt = 0;
                FinYear fyr = new FinYear();
                // The old year's todate is the cut-off for every balance read below, including the
                // profit account's.
                fyr.Open(oldyearid);

                for (int i = 0; i < q.Count; i++)
                {
                    int accid = q.GetInt32("accid");
                    string nature = q.GetString("nature");

                    double bal = 0;
                    bal = GetBalance(accid, fyr.todate);

                    // Only absolute values are summed: DEBIT balances of 50 and -50 both add 50 to
                    // crtamt.
                    if (nature == "DEBIT") //assets
                        crtamt += Math.Abs(bal);
                    else if (nature == "CREDIT" || nature == "PROVISION") // CREDIT LIABILITY OR PROVISION
                        dbtamt += Math.Abs(bal);
                    else
                    {
                        // One AccountOpening object is reused for every account. Open loads the
                        // row already stored for this account and new year, otherwise New starts
                        // one, and ok picks Update or Save to match.
                        string fields = "accid=" + accid.ToString() + " and compid=" + compid.ToString() + " and yearid=" + newyearid.ToString();
                        bool ok = false;
                        if (!ao.Open(fields))
                            ao.New();
                        else
                            ok = true;
                        ao.accid = accid;
                        ao.accname = q.GetString("accname");
                        ao.compid = compid;
                        if (bal > 0)
                        {
                            ao.cramt = 0;
                            ao.dbamt = bal;
                        }
                        else
                        {
                            ao.dbamt = 0;
                            ao.cramt = Math.Abs(bal);
                        }
                        ao.yearid = newyearid;
                        if (ok)
                            ao.Update();
                        else
                            ao.Save();
                    }

                    // The index only counts rows; q.Next() is what moves the GetInt32 and
                    // GetString reads on to the following account.
                    q.Next();
                }
                // When both totals are 0, the profit account's opening is left as it is, even if
                // that account has a balance of its own.
                if (crtamt > 0 || dbtamt > 0)
                {
                    double othamt = crtamt - dbtamt;
                    AccountSettings acs = new AccountSettings();
                    acs.Open("compid=" + compid.ToString());
                    // A profitac of 0 skips writing the net amount entirely.
                    if (acs.profitac > 0)
                    {
                        Account acc = new Account();
                        acc.Open(acs.profitac);


                        string fields = "accid=" + acs.profitac.ToString() + " and compid=" + compid.ToString() + " and yearid=" + newyearid.ToString();
                        bool ok = false;
                        if (!ao.Open(fields))
                            ao.New();
                        else
                            ok = true;
                        ao.accid = acs.profitac;
                        ao.accname = acc.accname;
                        ao.compid = compid;
                        double profitBalance = 0;
                        profitBalance = Account.GetBalance(acs.profitac, fyr.todate);
                        // Example: crtamt 1000, dbtamt 600 and a profit balance of -100 give
                        // othamt 300, which is stored as cramt 300; a negative result is stored as
                        // dbamt instead.
                        othamt += profitBalance;
                        if (othamt > 0)
                        {
                            ao.dbamt = 0;
                            ao.cramt = Math.Abs(othamt);
                        }
                        else
                        {
                            ao.dbamt = Math.Abs(othamt);
                            ao.cramt = 0;
                        }
                        ao.yearid = newyearid;
                        if (ok)
                            ao.Update();
                        else
                            ao.Save();

                    }
                }

            }




        }

          /// <summary>
          /// Dialog entry for the carry-forward. It loads the finyear row for UserProfile's year
          /// and company and shows UserProfile.periodname and that row's yearname. On OK it carries
          /// balances from UserProfile.yearid into the year id held in the row's periodid. This
          /// method never reads the boxes back, so what is typed there does not change the years
          /// used. Any exception is reported and logged, not thrown.
          /// </summary>
          public static void   CarryForwardBal()
          {
              ValueRangeDialog fyrselect = new ValueRangeDialog();

              fyrselect.firstValueBox.Text = UserProfile.periodname;
              DataRow dr1 = SQLQuery.GetRow("select * from finyear where yearid=" +
                UserProfile.yearid + "  and compid=" + UserProfile.compid+ "",null);
              
                   if(dr1!=null)
                    fyrselect.secondValueBox.Text =dr1["yearname"].ToString();
                   else
                     {
                         // Without the current year's row there is no next-year id, so the dialog
                         // is never shown.
                         Msg.Warning("Next Year Not Defined");
                         return ;
                   }
              if (fyrselect.ShowDialog() == DialogResult.OK)
              {

                  try
                  {
                      if (dr1!=null)
                         if (dr1["periodid"] != DBNull.Value)
                          {   int per = Convert.ToInt32(dr1["periodid"]);
                              Account.CarryforwardBalance(UserProfile.compid, UserProfile.yearid, per);

                              Msg.Info("Balance Carried successfully");
                          }
                          else
                              Msg.Warning("Next Year Not Defined");
                   else
                         Msg.Warning("Next Year Not Defined");

                  }
                  catch (Exception ex)
                  {
                      Msg.Error("Problem in Carrying Forword");
                      Msg.WriteLog(ex.Message.ToString() + " => " + ex.StackTrace.ToString());
                  }

              }

          }
          public static void GetAmtInWords(ref System.Data.DataTable dtsrc)
          {

              NumConvert ncv = new NumConvert();
              dtsrc.Columns.Add("amtwords", Type.GetType("System.String"));

              for (int i = 0; i < dtsrc.Rows.Count; i++)
              {
                  double amt = 0;

                  amt = Convert.ToDouble(dtsrc.Rows[i]["amount"]);
                  dtsrc.Rows[i]["amtwords"] = "Rs." + ncv.ConvertToWords(amt);


              }


          }
        
    }
}
