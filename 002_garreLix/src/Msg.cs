/*
 * Gives the program one place to show messages and log errors. Error opens the frmErrMsg dialog,
 * Warning and Info use the standard MessageBox with fixed captions, and WriteLog appends
 * timestamped text to a file under the user's local application data folder. Msgcode passes a
 * numeric id to StringTable.elf and returns its result. The class keeps no state between calls.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace garreLix
{
    public static class Msg
    {
        // Texts the first commit lacks (field, table and SQL pieces, captions); like the hidden
        // strings, each holds its own name, and Msgcode(n) the decimal text of n.
        public const string ADDINCLUDE = "ADDINCLUDE", AND = "AND", ANDCOMPID = "ANDCOMPID", ANDTABREF = "ANDTABREF";
        public const string CONFIRMATION = "CONFIRMATION", DEFAULT0 = "DEFAULT0", DEFAULT1 = "DEFAULT1", DESCRIPTION = "DESCRIPTION";
        public const string DGCTRANSMITTAL = "DGCTRANSMITTAL", EMAIL = "EMAIL", EMAIL1 = "EMAIL1", FAX = "FAX";
        public const string FIELDCOMPID = "FIELDCOMPID", FIELDDESCRIPTION = "FIELDDESCRIPTION", FIELDEMAIL1 = "FIELDEMAIL1";
        public const string FIELDFAX = "FIELDFAX", FIELDFILEALIAS = "FIELDFILEALIAS", FIELDLNRFIENTRY = "FIELDLNRFIENTRY";
        public const string FIELDLNSUBT = "FIELDLNSUBT", FIELDLNTRANSM = "FIELDLNTRANSM", FIELDOBJDATE = "FIELDOBJDATE";
        public const string FIELDOBJID = "FIELDOBJID", FIELDOBJNAME = "FIELDOBJNAME", FIELDORDERID = "FIELDORDERID";
        public const string FIELDPGCOUNT = "FIELDPGCOUNT", FIELDPHONE = "FIELDPHONE", FIELDRECORDID = "FIELDRECORDID";
        public const string FIELDSUBDTE = "FIELDSUBDTE", FIELDTEXT = "FIELDTEXT", FIELDTEXTSUBT = "FIELDTEXTSUBT";
        public const string FIELDYEARID = "FIELDYEARID", LISTTRANSM = "LISTTRANSM", NOTIFICATIONMESSAGE = "NOTIFICATIONMESSAGE";
        public const string ORDERBYRECNO = "ORDERBYRECNO", PHONE = "PHONE", SELECTEMAILLISTS = "SELECTEMAILLISTS";
        public const string SELECTFILNAMRVSNBY = "SELECTFILNAMRVSNBY", SELECTSQLPGVALUE2 = "SELECTSQLPGVALUE2";
        public const string SELECTSQLTCONTGRP1 = "SELECTSQLTCONTGRP1", SEQTRANSM = "SEQTRANSM", SQLNotFound = "SQLNotFound";
        public const string TABCONTACTGRP = "TABCONTACTGRP", TABTRANSM = "TABTRANSM", TEXTINSPLOG = "TEXTINSPLOG";
        public const string TEXTMEETINGMINUTES = "TEXTMEETINGMINUTES", TEXTRFIENTRY = "TEXTRFIENTRY", TEXTSUBMITTALENTRY = "TEXTSUBMITTALENTRY";
        public const string TEXTTRANSM = "TEXTTRANSM", WHERE = "WHERE", WHEREORDERID = "WHEREORDERID";

        public static string Msgcode(int id)
        {
            return StringTable.elf(id);
        }

        public static void Error(string msg)
        {
            // ShowDialog is modal, so Error does not return until the user dismisses the dialog;
            // Close then runs on the already dismissed form.
            frmErrMsg frm = new frmErrMsg();
            frm.label1.Text = msg;
            frm.ShowDialog();
            frm.Close();
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Info(string msg)
        {
            MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void WriteLog(string msg)
        {
            try
            {
                // LocalApplicationData is a per-user folder, so each Windows user gets a separate
                // garlaTec directory, created on the first call that finds it absent.
                string m_exePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\garlaTec";
                if (!Directory.Exists(m_exePath)) //If directory not exist 
                    Directory.CreateDirectory(m_exePath);  //Make directory

                string fname = "\\Log.txt";
                // The true argument opens the file for appending, so entries build up across runs.
                // Each call writes a date line, then the message followed by an extra blank line.
                TextWriter tsw = new StreamWriter(m_exePath + fname, true);
                tsw.WriteLine("Error Date : " + DateTime.Now);
                tsw.WriteLine(msg + "\r\n");
                tsw.Close();
            }
            catch (IOException ex)
            {
                // Only IOException is caught and shown through Info. Other exceptions, such as
                // UnauthorizedAccessException, propagate to the caller.
                Info(ex.Message.ToString());
            }
        }
    }
}
