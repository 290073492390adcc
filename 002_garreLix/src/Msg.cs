using System;
using System.Windows.Forms;
using System.IO;

namespace garreLix
{
    public static class Msg
    {
        /// <summary>
        /// Shows the message modally in frmErrMsg. Close runs only after the user dismisses the
        /// dialog.
        /// </summary>
        public static void Error(string msg)
        {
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

        /// <summary>
        /// Appends a timestamped entry to Log.txt under the local application data folder, creating
        /// the folder on first use.
        /// </summary>
        public static void WriteLog(string msg)
        {
            try
            {
                string m_exePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\garlaTec";
                if (!Directory.Exists(m_exePath)) //If directory not exist 
                    Directory.CreateDirectory(m_exePath);  //Make directory

                string fname = "\\Log.txt";
                // The true argument appends, so earlier entries are kept across runs.
                TextWriter tsw = new StreamWriter(m_exePath + fname, true);
                tsw.WriteLine("Error Date : " + DateTime.Now);
                tsw.WriteLine(msg + "\r\n");
                tsw.Close();
            }
            catch (IOException ex)
            {
                Info(ex.Message.ToString());
            }
        }
    }
}
