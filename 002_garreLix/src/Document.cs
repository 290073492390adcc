/*
 * Looks up the numbering rules for a named document in the docformat table and turns them into the
 * next document number, the next revision string for an existing number, or a yes/no on whether
 * numbering is automatic. NewID reads the format row for the session company, and for the session
 * year when the document table's isyear allows it. It expands date tokens in the prefix and
 * suffix, finds the highest counter already stored in the table and column that row names, then
 * adds one and pads it. DoNotUseNewRevNo applies the same idea to the revision text at the end of
 * a number, and IsAuto only reads the autogen flag. These three lookups build SQL by
 * concatenation, quote the document name through SqlText and read company, year and SQL dialect
 * from the static UserProfile.
 */
using System.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
      public class Document : SQLTable
        {    public Document()
            {
                KeyID = "docuid";
            }

            //==================================================================
            //Properties
            //==================================================================

            public string docuname { get; set; }
            public string tablename { get; set; }
            public string field { get; set; }
            


            /// <summary>
            /// Opens a PopupForm over the document table with one column, docuname, titled Name and
            /// 150 wide, and no where filter. Returns the selected rows when f.Show returns true
            /// and null otherwise; x and p go straight to Show.
            /// </summary>
            public static DataRow[] ShowList(Control x, Point? p = null)
            {
                DataRow[] dtrows = null;
                PopupForm f = new PopupForm();

                f.Titles = "Name,150";
                f.Columns = "docuname";

                if (f.Show("document",         //query  
                                    string.Empty,        // sql where 
                                    "docuname", //fill up field
                                    x, p, string.Empty, string.Empty))
                {

                    dtrows = f.selrows;
                }
                return dtrows;

            }

            /// <summary>
            /// Doubles each single quote so the value can sit inside a quoted SQL literal, so
            /// O'Neil becomes O''Neil. A null value is returned as null, which concatenates as an
            /// empty string.
            /// </summary>
            private static string SqlText(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// Returns AutogenNo
            /// </summary>
            public static string NewID( string documentname, ref int ddocuid, string datefieldname = "", bool usecompid = true)
            {
                 // ddocuid receives the format row's docuid only when a number is actually built.
                 // On the early "0" return, a missing format row or a caught error, it keeps the
                 // caller's value. The return value is the finished number, "0" for a DAILY or
                 // MONTHLY format without datefieldname, or an empty string.
                 string sSQL = string.Empty;
                 string autogenno = string.Empty;
                 string autogennodone = string.Empty;


                 // Only FormatException and ArgumentOutOfRangeException are caught; each is logged
                 // and shown and gives an empty string. Any other exception, such as a database
                 // error, reaches the caller.
                 try
                 {
                     //1. Get document format strings
                     SQLQuery qry = new SQLQuery("select isyear from document where docuname = '" + SqlText(documentname) + "'", false);

                     
                     // The USER document always reads the format row of company 0, and every other
                     // document reads the row of the session company.
                     sSQL = "select * from docformat where docuname = '";

                     sSQL += SqlText(documentname) + "' and compid=";
                    
                     if(documentname == "USER")
                     {
                         sSQL += "0";
                     }else
                     {
                         sSQL += UserProfile.compid;
                     }

                      // The year filter is added only when isyear is 0, so a document with isyear
                      // 1 uses one format row across all years.
                      if(qry.GetInt32("isyear")==0)
                      {
                          sSQL += " and yearid=" + UserProfile.yearid;
                      }

                     SQLQuery q = new SQLQuery(sSQL, false);

                     if (q.Count > 0)
                     {
                          string prefix = q.GetString("prefix");
                          string suffix = q.GetString("suffix");
                          string docuname = q.GetString("docuname");
                          int docuid = q.GetInt32("docuid");

                          //Check if date prefix if so replace with Appropriate Values
                          bool isdateusedfrefix = false;
                          // Keeping the unexpanded prefix lets the comparison below tell whether
                          // any date token was present.
                          string oldprefix = prefix;
                          DateTime today = DateTime.Today;

                          // "yyyy" and "YYYY" are replaced before "yy" and "YY"; in the other
                          // order, a four-letter token would become the two-digit year written
                          // twice. Tokens are matched as plain text anywhere in the prefix, and
                          // "mm" yields the month, not minutes.
                          prefix = prefix.Replace("yyyy", today.ToString("yyyy"));
                          prefix = prefix.Replace("MM", today.ToString("MM"));
                          prefix = prefix.Replace("YYYY", today.ToString("yyyy"));
                          prefix = prefix.Replace("mm", today.ToString("MM"));
                          prefix = prefix.Replace("yy", today.ToString("yy"));
                          prefix = prefix.Replace("dd", today.ToString("dd"));
                          prefix = prefix.Replace("YY", today.ToString("yy"));
                          prefix = prefix.Replace("DD", today.ToString("dd"));
                          
                          // When the prefix held a date token, only stored numbers that start with
                          // today's expanded prefix are counted later. With a prefix "INV/yyMM/",
                          // a new month gives a prefix that no stored number starts with, so
                          // counting starts again from startno.
                          if (oldprefix != prefix)
                          {
                              isdateusedfrefix = true;
                          }

                          // The suffix gets the same expansion but does not set isdateusedfrefix,
                          // so it has no effect on which rows are counted.
                          suffix = suffix.Replace("yyyy", today.ToString("yyyy"));
                          suffix = suffix.Replace("MM", today.ToString("MM"));
                          suffix = suffix.Replace("YYYY", today.ToString("yyyy"));
                          suffix = suffix.Replace("mm", today.ToString("MM"));
                          suffix = suffix.Replace("yy", today.ToString("yy"));
                          suffix = suffix.Replace("dd", today.ToString("dd"));
                          suffix = suffix.Replace("YY", today.ToString("yy"));
                          suffix = suffix.Replace("DD", today.ToString("dd"));

                          int startno = q.GetInt32("startno");
                          int padding = 0;
                          padding = q.GetInt32("padding");

                          if (startno == 0)
                              startno = 1;

                          string nextnum = string.Empty;

                          // nextnum is extra filter text appended to the counter query. DAILY
                          // limits it to rows whose datefieldname is today, MONTHLY to today's
                          // month and year, and YEARLY to the session yearid. CONTINUOUS or any
                          // other value adds nothing, so the counter never resets.
                          string autogen=q.GetString("autogen");

                          if(autogen == "DAILY")
                          {
                              if(datefieldname == string.Empty)
                              {
                                  // Daily reset needs a date column to filter on, so "0" is
                                  // returned instead of a number.
                                  return "0";
                              }
                              // datefieldname is inserted as a raw column name and today is
                              // written as yyyy-MM-dd text, so it must name a column of the table
                              // given in the format row.
                              nextnum = " and " + datefieldname + " = '" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
                          }
                          else if(autogen == "MONTHLY")
                          {
                              if(datefieldname == string.Empty)
                              {
                                  return "0";
                              }
                              nextnum = " and month(" + datefieldname + ") = " + DateTime.Today.Month;
                              nextnum += " and year(" + datefieldname + ") = " + DateTime.Today.Year;
                          }
                          else if(autogen == "YEARLY")
                          {
                              nextnum = " and yearid=" + UserProfile.yearid.ToString();
                          }
                          else if(autogen == "CONTINUOUS")
                          {
                              nextnum = string.Empty;
                          }

                          // docno and tablename in the format row are the names of the column and
                          // table where issued numbers are stored, not numbers. With no prefix, a
                          // slice of padding + 1 characters is read from the start of each stored
                          // number and cast to an integer in the active dialect.
                          if (prefix == string.Empty)
                          {
                              if (UserProfile.sqlcastfunc == "CAST")
                              {
                                  sSQL = "select " + UserProfile.sqlcastfunc + "(" + UserProfile.substrkey + "(" +
                                     q.GetString("docno") + "," + prefix.Length + "," + (padding + 1) + ") as int) as docno from ";
                                  sSQL += q.GetString("tablename");
                              }
                              else if (UserProfile.sqlcastfunc == "CONVERT")
                              {
                                  sSQL = "select " + UserProfile.sqlcastfunc + "(" + UserProfile.substrkey + "(" +
                                     q.GetString("docno") + "," + prefix.Length + "," + (padding + 1) + "), signed) as docno from ";
                                  sSQL += q.GetString("tablename");
                              }
                              
                              // Without usecompid, no where clause is opened here and nextnum is
                              // not applied, so the docuid step below starts the where clause
                              // itself.
                              if (usecompid)
                              {
                                  sSQL += " where compid = " + UserProfile.compid.ToString();
                                  sSQL += nextnum;
                              }

                          }
                          else
                          {
                              // The slices below start at prefix.Length + 1 because SQL substring
                              // positions count from 1, so with prefix "INV/" they begin at the
                              // fifth character.
                              string docsub = q.GetString("docno");
                              if (UserProfile.sqlcastfunc == "CAST")
                              {

                                  // A padding of 0 or 1 means variable width, so the whole rest
                                  // after the prefix is read. Larger values read exactly padding
                                  // characters: with prefix "INV/" and padding 5, "INV/00042"
                                  // yields "00042".
                                  if (padding > 1)
                                  {
                                      sSQL = "select SUBSTRING(" +
                                      docsub + "," + (prefix.Length + 1) + "," + (padding) + ") as docno ";
                                  }
                                  else
                                  {
                                      sSQL = "select SUBSTRING(" +
                                       docsub + "," + (prefix.Length + 1) + ",LEN(" +
                                       docsub + ")-" + prefix.Length.ToString() + ") as docno ";
                                  }

                              }
                              else if (UserProfile.sqlcastfunc == "CONVERT")
                              {
                                  if (padding > 1)
                                  {
                                      // The CONVERT dialect casts the digits to a signed integer,
                                      // while the CAST branch above leaves SUBSTRING's result as
                                      // text.
                                      sSQL = "select " + UserProfile.sqlcastfunc + "(" + UserProfile.substrkey + "(" +
                                      docsub + "," + (prefix.Length + 1) + "," + (padding) + "), signed) as docno ";
                                  }
                                  else
                                  {
                                      sSQL = "select " + UserProfile.sqlcastfunc + "(" + UserProfile.substrkey + "(" +
                                       docsub + "," + (prefix.Length + 1) + ",LEN(" +
                                       docsub + ")-" + prefix.Length.ToString() + "), signed) as docno ";
                                  }
                              }

                              sSQL = sSQL + " from " + q.GetString("tablename");

                              if (usecompid)
                              {

                                  sSQL += " where compid = " + UserProfile.compid;
                                  sSQL += nextnum;


                              }
                              else
                              {
                                  // "where 1 = 1" opens the clause so that nextnum, which begins
                                  // with " and", can be appended unchanged.
                                  sSQL += " where 1 = 1" + nextnum;
                              }
                              if (isdateusedfrefix)
                              {
                                  // Compares the first prefix.Length characters of each stored
                                  // number with today's expanded prefix, so only numbers issued
                                  // under the current date prefix count toward the maximum.
                                  sSQL = sSQL + " and " + UserProfile.substrkey + "(" + docsub + ",1," + prefix.Length + ") = '" + SqlText(prefix) + "'";
                              }

                          }
                       
                          // A where clause is already open when usecompid is on or a prefix is
                          // used, so this joins with "and" or starts with "where".
                          if (usecompid || prefix != string.Empty)
                          {
                              sSQL += " and docuid = " + q.GetInt32("docuid");
                          }
                          else
                          {
                              sSQL += " where docuid = " + q.GetInt32("docuid");
                          }

                          // Only the highest counter is wanted, so the rows are ordered to put it first.
                          if (UserProfile.sqlcastfunc == "CAST")
                          {
                              // CAST-dialect docno values are text, so sorting by length first
                              // puts "100" above "99"; at equal length, text order matches numeric
                              // order for digit strings. TOP 1 is the SQL Server form and LIMIT 1
                              // the MySQL form of taking the first row.
                              sSQL = "select top 1 docno from (" + sSQL + ") t order by LEN(docno) desc, docno desc";
                          }
                          else if (UserProfile.sqlcastfunc == "CONVERT")
                          {
                              sSQL = "select docno from (" + sSQL + ") t order by docno desc limit 1";
                          }

                          SQLQuery lastdoc = new SQLQuery(false);
                          lastdoc.Execute(sSQL, null);
                          if(lastdoc.Count > 0)
                          {

                              // An empty docno in the top row also falls back to startno.
                              // Otherwise the stored digits are parsed and incremented, so "00042"
                              // becomes 43. Non-digit text throws FormatException, which is caught
                              // below and gives an empty result.
                              if (lastdoc.GetString("docno") == string.Empty)
                              {
                                  autogennodone = startno.ToString();
                              }
                              else
                              {
                                  autogennodone = lastdoc.GetString("docno");
                                  autogennodone = ((Convert.ToInt32(autogennodone) + 1)).ToString();
                              }
                              

                          
                          }
                          else
                          {
                              autogennodone = startno.ToString();
                          }

                          // Zeros are added up to padding digits, and nothing is ever cut off.
                          // With prefix "INV/" and padding 5, counter 43 gives "INV/00043", and
                          // counter 123456 gives "INV/123456". With padding 0 the number is
                          // appended as it is.
                          if (padding > 0)
                          {
                              string filler = string.Empty;
                              autogenno = prefix;

                              for (int i = 1; i <= (padding - autogennodone.ToString().Length); i++)
                              {
                                  filler += "0";
                              }

                              autogenno = autogenno + filler + autogennodone.ToString();

                          }
                          else
                          {
                              autogenno = prefix + autogennodone.ToString();
                          }

                         
                          if (suffix != string.Empty)
                          {
                              autogenno = autogenno + suffix;
                          }

                          ddocuid = q.GetInt32("docuid");



                     }


                 }
                 catch (FormatException ex1)
                 {
                     Msg.WriteLog("Incorrect Rev No value " + ex1.Message.ToString() + "\r\n" + ex1.StackTrace.ToString());
                     Msg.Error(ex1.Message.ToString() + "\r\n " + ex1.StackTrace.ToString() + "\r\n " + ex1.TargetSite.ToString());
                     return string.Empty;
                 }
                 catch (ArgumentOutOfRangeException ex1)
                 {
                     Msg.WriteLog("Incorrect Rev No value " + ex1.Message.ToString() + "\r\n" + ex1.StackTrace.ToString());
                     Msg.Error(ex1.Message.ToString() + "\r\n " + ex1.StackTrace.ToString() + "\r\n " + ex1.TargetSite.ToString());
                     Msg.Warning("Please check Document Format");
                     return string.Empty;
                 }

                 // The warning also shows when no format row was found; the early "0" return skips
                 // it.
                 if (autogenno == string.Empty)
                 {
                     Msg.Warning("No Auto generated value");
                 }
                 return autogenno;
            }

            /// <summary>
            /// Builds a revision string for the existing number docno, always reading the format
            /// row of the session year and company. Here the format row's docuid is used as the
            /// digit width of the revision and suffix as the text that opens the revision part.
            /// When inc is true the found revision is raised by one; otherwise it is reused.
            /// Returns an empty string after a caught error.
            /// </summary>
            public static string DoNotUseNewRevNo(string documentname, string docno, bool inc)
            {
                string sSQL = string.Empty;
                string newrev = string.Empty;
                int padding = 0;
                string padchar = string.Empty;
                string prefix = string.Empty;

                try
                {
                    sSQL = "select prefix, suffix, tablename, padding, docuid, docno ";
                    sSQL += "from docformat where docuname = '" + SqlText(documentname);
                    sSQL += "' and yearid=" + UserProfile.yearid;
                    sSQL += " and compid = " + UserProfile.compid;
                    SQLQuery q = new SQLQuery(sSQL, false);

                    if (q.Count > 0)
                    {
                        prefix = q.GetString("prefix");
                        string suffix = q.GetString("suffix");
                        int docuid = 0;
                        docuid = q.GetInt32("docuid");
                        padding = q.GetInt32("padding");
                        string docfield = q.GetString("docno");

                        // With no suffix, the revision is read as everything after the prefix and
                        // padding in the row whose number equals docno exactly.
                        if (suffix == string.Empty)
                        {
                            sSQL = "select SUBSTRING(" + docfield + "," + (prefix.Length + padding + 1) +
                                ",LEN(" + docfield + ")-" + prefix.Length + ") as docno ";
                            sSQL = sSQL + " from " + q.GetString("tablename") + " where compid = " + UserProfile.compid.ToString();
                            sSQL += " and yearid=" + UserProfile.yearid +
                                " and " + docfield + " = '" + SqlText(docno) + "'";
                        }
                        else
                        {
                            // With a suffix, the trailing suffix.Length + docuid characters, which
                            // hold the old revision, are cut off whenever docno is long enough to
                            // contain one.
                            newrev = docno;

                            if (newrev.Length >=
                              prefix.Length + padding + suffix.Length + docuid)
                            {
                                newrev = newrev.Substring(0,
                                    docno.Length - (suffix.Length + docuid));
                            }
                            SQLQuery lastdoc = new SQLQuery(false);

                            string getdocno = string.Empty;

                            // A docno too short to hold prefix and number is used whole as the
                            // LIKE pattern; otherwise the trimmed base is used. Sorting descending
                            // puts the latest revision of that base first.
                            if (newrev.Length < (prefix.Length + padding))
                            {
                                getdocno = "select " + docfield + " from " + q.GetString("tablename") +
                                    " where " + docfield + " like '" + SqlText(docno) + "%' order by " + docfield + " desc";
                            }
                            else if (newrev.Length == prefix.Length + padding)
                            {
                                getdocno = "select " + docfield + " from " + q.GetString("tablename") +
                                    " where " + docfield + " like '" + SqlText(newrev) + "%' order by " + docfield + " desc";
                            }
                            else if (newrev.Length > (prefix.Length + padding))
                            {
                                getdocno = "select " + docfield + " from " + q.GetString("tablename") +
                                    " where " + docfield + " like '" + SqlText(newrev) + "%' order by " + docfield + " desc";
                            }



                            lastdoc.Execute(getdocno, null);

                            // docno is replaced here by the highest matching stored number, and
                            // the rest of the method uses this value, including the final assembly
                            // after the try.
                            docno = lastdoc.GetString(docfield);

                            // Reads padding + docuid characters starting just after the prefix,
                            // number and suffix. Example: prefix "INV", padding 3, suffix "R",
                            // docuid 2 and docno "INV001R01". The length 9 equals 3+3+1+2, so the
                            // base is "INV001", the LIKE search finds "INV001R01", and the
                            // substring from position 8 yields "01".
                            sSQL = "select SUBSTRING(" + docfield + "," + (prefix.Length + suffix.Length + padding + 1) +
                                "," + (padding + docuid) + ") as docno ";
                            sSQL = sSQL + " from " + q.GetString("tablename") + " where compid = " + UserProfile.compid;
                            sSQL += " and yearid=" + UserProfile.yearid +
                                " and " + docfield + " = '" + SqlText(docno) + "'";
                        }
                        sSQL += " and docuid = " + q.GetInt32("docuid");
                        SQLQuery qry2 = new SQLQuery(false);
                        qry2.Execute(sSQL, null);
                        if (qry2.GetInt32("docno").ToString() == string.Empty)
                        {
                            padchar = "1";
                        }
                        else
                        {
                            // The revision is parsed as an integer, so "01" becomes 1, and inc
                            // raises it to 2 in the example.
                            padchar = qry2.GetInt32("docno").ToString();

                            if (inc)
                            {
                                padchar = (Convert.ToInt32(padchar) + 1).ToString();
                            }
                        }

                        // Rebuilds the revision as the suffix plus zeros filled to docuid digits
                        // plus the number, so suffix "R", docuid 2 and 2 give "R02". No zeros are
                        // added when the number already has docuid digits or more.
                        if (docuid > 0)
                        {
                            string filler = string.Empty;
                            newrev = suffix;

                            for (int i = 1; i <= (docuid - padchar.ToString().Length); i++)
                            {
                                filler += "0";
                            }

                            newrev = newrev + filler + padchar.ToString();

                        }
                        else if (suffix != string.Empty)
                        {
                            newrev = suffix + padchar.ToString();
                        }
                        else
                        {
                            newrev = padchar.ToString();
                        }
                    }

                }
                catch (FormatException ex1)
                {
                    Msg.WriteLog("Incorrect Rev No value " + ex1.Message.ToString() + "\r\n" + ex1.StackTrace.ToString());
                    Msg.Error(ex1.Message.ToString() + "\r\n " + ex1.StackTrace.ToString() + "\r\n " + ex1.TargetSite.ToString());
                    return string.Empty;
                }
                catch (ArgumentOutOfRangeException ex1)
                {
                    Msg.WriteLog("Incorrect Rev No value " + ex1.Message.ToString() + "\r\n" + ex1.StackTrace.ToString());
                    Msg.Error(ex1.Message.ToString() + "\r\n " + ex1.StackTrace.ToString() + "\r\n " + ex1.TargetSite.ToString());
                    Msg.Warning("Please check Document Format");
                    return string.Empty;
                }
                // From here on, docno may be the stored value found above rather than the
                // argument.
                if (newrev == string.Empty)
                {
                    Msg.Warning("No Auto generated value");
                }
                string temprev = docno;
                // A bare revision "1", produced when there is neither a suffix nor a docuid width,
                // is simply appended to docno.
                if(newrev == "1")
                {
                    newrev = docno + newrev;
                }
                else
                {
                    // When docno is exactly revision + prefix + padding characters long, its old
                    // revision is dropped before the new one is added. In the example, "INV001R01"
                    // has 9 = 3 + 3 + 3 characters, so "INV001" plus "R02" gives "INV001R02". A
                    // base shorter than padding falls back to appending to the whole docno.
                    if(docno.Length==newrev.Length+prefix.Length+padding)
                    {
                        temprev = temprev.Substring(0, docno.Length - newrev.Length);
                    }

                    if(temprev.Length < padding)
                    {
                        newrev = docno + newrev;
                    }
                    else
                    {
                        newrev = temprev + newrev;
                    }
                }

                return newrev;
            }

        /// <summary>
        /// Returns true only when the first format row found has autogen equal to "Y", and false
        /// when no row comes back. Unlike NewID, the year filter is skipped only when isyear is
        /// exactly 1; any other value filters by the session year.
        /// </summary>
        public static bool IsAuto(string documentname)
        {
            bool auto = false;
            string sSQL = "select isyear from document where docuname = '" + SqlText(documentname) + "'";
            SQLQuery qry = new SQLQuery(sSQL, false);

            sSQL = "select autogen, autogenno, prefix, suffix, padding, docuid from docformat where docuname = '" +
                SqlText(documentname) + "' and compid=";

            // Both branches give the USER document company 0.
            if(qry.GetInt32("isyear")==1)
            {
                if (documentname == "USER")
                {
                    sSQL += "0";
                }
                else
                {
                    sSQL += UserProfile.compid;
                }
            }else
            {
                sSQL += documentname == "USER" ? "0" : UserProfile.compid.ToString();
                sSQL += " and yearid=" + UserProfile.yearid;
            }

            sSQL += " ";

            SQLQuery q = new SQLQuery(true);
            q.Execute(sSQL, null);

                if (q.Read())
                {
                    if (q.GetString("autogen") == "Y")
                    {
                        auto = true;
                    }
                }

            return auto;
        }


    }
}
