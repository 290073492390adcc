/*
 * Sends one email through the SMTP account stored in an EmailSetting row, and fills a stored
 * template with values from a data table. SendEmail loads the setting by esid and decrypts the
 * stored password. It attaches files that are either stored as bytes in the attachment table,
 * written out to the temp folder first, or found under the document path. It then sends the same
 * message once per recipient. PreProcessData reads the SALES template, maps each word that starts
 * with "%" through docparams to a column of the table, and substitutes that column's value from
 * the first row.
 */
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;
using System.Data;

namespace garreLix
{
    public class EmailSender :  SQLTable
    {
        public EmailSender()
        {
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal; a null value is returned
        /// as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// attachment holds file names rather than paths, and scrnid and recid pick which stored
        /// attachments belong to the record. Only SmtpException is caught, so a malformed address
        /// (FormatException from MailAddress), a failed file write or a database error reaches the
        /// caller.
        /// </summary>
        public void SendEmail (int esid, string from, string[] to, string subject
           , string body, string[] attachment = null, int scrnid = 0, int recid=0)
        {
            string filename = string.Empty;
            string password = string.Empty;
            
            EmailSetting es = new EmailSetting();
            es.Open(esid);
      

            System.Net.Mail.Attachment att;
            SmtpClient smtpClient = new SmtpClient();

            try
            {
                // enablessl is stored as an int, so any nonzero value turns SSL on.
                smtpClient.EnableSsl = System.Convert.ToBoolean(es.enablessl);
                smtpClient.Host = es.emailhost;
                smtpClient.Port = es.emailport;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                RSSEncrypt2 set2 = new RSSEncrypt2();
                password = set2.Decrypt(es.emailpass, UserProfile.SaltKeyEmailPwd);   //password of user for smtp login
                smtpClient.Credentials = new NetworkCredential(es.emailuser , password);

                var message = new MailMessage();
                message.From = new MailAddress(from);
                message.Subject = subject;
                message.Body = body;

                if (attachment != null)
                {
                    for (int x = 0; x < attachment.Length; x++)
                    {
                        string saveFileName = string.Empty;
                        string filepath = string.Empty;
                        
                        
                        filepath = attachment[x];
                        filename = UserProfile.documentpath + "\\" + filepath;


                        SQLQuery qry = new SQLQuery(false);

                        // The row is matched on file name, screen, record and company, and only
                        // its first result is read.
                        qry.Execute("select filename,dataattached from attachment where filename = '" + SqlText(filepath) + "'" +
                            " and screenid = " + scrnid + " and recordid = " + recid + " and compid = " + UserProfile.compid, null);
                        byte[] myfile = null;

                        if (qry.Count > 0)
                        {
                            myfile = qry.GetBytes("dataattached");
                        }


                        if (myfile != null)
                        {

                            // The bytes go to a temp file of the same name. Any existing file is
                            // deleted first because FileMode.CreateNew throws IOException when the
                            // file already exists.
                            saveFileName = System.IO.Path.GetTempPath() + filepath;


                            if (System.IO.File.Exists(saveFileName) == true)
                            {
                                System.IO.File.Delete(saveFileName);
                            }


                            System.IO.FileStream fs = new System.IO.FileStream(saveFileName, System.IO.FileMode.CreateNew);
                            fs.Write(myfile, 0, myfile.Length);
                            fs.Close();

                        }


                        // A file is attached only when a database row exists. Stored bytes take
                        // priority; otherwise the file of that name under documentpath is used if
                        // present. A name with no row is skipped without notice.
                        if (qry.Count > 0)
                        {


                            if (qry.GetBytes("dataattached") != null)
                            {
                                att = new(saveFileName);
                                message.Attachments.Add(att);
                            }
                            else if (System.IO.File.Exists(filename))
                            {
                                att = new(filename);
                                message.Attachments.Add(att);
                            }
                        }

                    }
                }

                // Each recipient gets a separate send with only their own address in To, so no
                // recipient sees the others. A failure partway stops the remaining sends, while
                // earlier ones have already gone out.
                for (int x = 0; x < to.Length; x++)
                {
                    string emailaddress = string.Empty;
                    emailaddress = to[x];
                    message.To.Add(new MailAddress(emailaddress));
                    smtpClient.Send(message);
                    message.To.Clear();
                }

                // The success message appears once, after the last send.
                Msg.Info("Email Sent");

                message.Attachments.Clear();



            }
            catch (SmtpException ex)
            {
                Msg.WriteLog("" +
               ex.Message.ToString() + "\r\n" + ex.StackTrace.ToString());
                Msg.Warning(ex.Message.ToString());

            }

        }

        /// <summary>
        /// Reads only dtsrc.Rows[0], so the table needs at least one row whenever a placeholder
        /// matches one of its columns. Returns an empty string when no SALES template opens.
        /// </summary>
        public static string PreProcessData(DataTable dtsrc)
        {
            EmailTemplates templ = new EmailTemplates();
            SQLQuery qry = new SQLQuery(false);
            if(templ.Open("templatename = 'SALES'"))
            {
                string body = templ.msgbody;
                string[] bodywords;
                char[] delimiters = new char[] { ' ', ',', '.', ';', ':' };
                // Splitting on spaces and punctuation turns "%TOTAMT." in the body into the
                // separate word "%TOTAMT".
                bodywords = body.Split(delimiters);
                string n = templ.msgbody;
                for (int x = 0; x < bodywords.Length; x++)
                {
                    if (bodywords[x].StartsWith("%"))
                    {
                        string strippedbody;
                        strippedbody = bodywords[x].TrimEnd(new char[] { ',', '.', ';', ':' });
                        // docparams maps a placeholder to a column name in dprintcol. Rows with an
                        // empty dprintcol are ignored, and the first matching row is used.
                        qry.Execute("select * from docparams where docheader = '" + SqlText(strippedbody) + "' and dprintcol <> ''", null);
                        if (qry.Count > 0)
                        {
                            for (int y = 0; y < dtsrc.Columns.Count; y++)
                            {
                                string col = dtsrc.Columns[y].ToString();
                                string datatype = dtsrc.Columns[col].DataType.ToString();
                                if (col == qry.GetString("dprintcol"))
                                {
                                    // Example: the body "Total: %TOTAMT." with dprintcol naming a
                                    // decimal column holding 150.00 and cursym "$" becomes "Total:
                                    // $150.00.". Only %TOTAMT gets the currency symbol; other
                                    // decimals print plain.
                                    if (datatype == "System.Decimal" && strippedbody == "%TOTAMT")
                                    {
                                        n = n.Replace(bodywords[x], UserProfile.cursym + dtsrc.Rows[0][col].ToString());
                                    }
                                    else if (datatype == "System.DateTime")
                                    {
                                        // Dates are formatted with the session datefmt inserted
                                        // into a composite format string.
                                        n = n.Replace(bodywords[x], string.Format("{0:" + UserProfile.datefmt + "}", dtsrc.Rows[0][col]));
                                    }
                                    else
                                    {


                                        // string.Replace changes every occurrence of the word in
                                        // the body, not only the one found.
                                        n = n.Replace(bodywords[x], dtsrc.Rows[0][col].ToString());
                                    }
                                }


                            }
                        }
                    }
                }
                return n;
            }
            return string.Empty;
        }
    }
}
