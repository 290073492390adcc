/*
 * Decides whether the program may run under a time-limited license kept as one encrypted,
 * comma-separated line of seven fields in License.txt under the local application data folder.
 * CheckLicense looks for the file and hands it to ValidateLicense, which decrypts it with
 * UserProfile.SaltKeyLicMode and starts the period on first use. On later runs it works out the
 * days left, shows AboutForm as a warning or expiry notice, and has UpdateLicenseFile re-read,
 * patch and re-encrypt the same file. The path is built separately in CheckLicense and
 * UpdateLicenseFile, so both must name the same file.
 */
using System;
using System.Data.SqlClient;
using iDelPiBiz;
using System.Security.Cryptography;

namespace garreLix
{
    public static class LicenseManager
    {
        #region License Mode

        public static Boolean CheckLicense()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\iDelPi";

            string pathL = path + "\\License.txt";
            // A missing file fails the check without calling ValidateLicense.
            if (System.IO.File.Exists(pathL))
            {
                if (ValidateLicense(pathL))
                    return true;
                else
                    return false;
            }
            else
            {
                Msg.Warning("No Key License! Please active");
                return false;
            }
        }

        /// <summary>
        /// Field 1 holds the start date, 2 the warning threshold in days, 4 the expiry date, 5 the
        /// date of the last check, and 6 the stored days left. Any read, decrypt, split or parse
        /// failure lands in the catch and returns false.
        /// </summary>
        public static Boolean ValidateLicense(string pathL)
        {
            RSSEncrypt2 rse = new RSSEncrypt2();
            try
            {
                System.IO.StreamReader objReader;
                objReader = new System.IO.StreamReader(pathL);
                String licenseXLine = objReader.ReadToEnd();

                String licenseLine = rse.Decrypt(licenseXLine, UserProfile.SaltKeyLicMode);

                string[] license = licenseLine.Split(',');
                string newData = string.Empty;

                objReader.Close();
                AboutForm wr = new AboutForm();
                // Empty start, expiry and last-check fields mark a license never run: the start
                // and last-check dates become today, expiry becomes today plus 30 days, the file
                // is rewritten, and the method falls through to return true.
                if (license[1] == string.Empty && license[4] == string.Empty && license[5] == string.Empty)
                {
                    license[1] = DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    license[4] = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    license[5] = DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    newData = license[0] + "," + license[1] + "," + license[2] + "," + license[3] + "," + license[4] + "," + license[5] + "," + license[6];
                    objReader.Close();

                    System.IO.StreamWriter objWriter2 = new System.IO.StreamWriter(pathL);
                    objWriter2.Write(rse.Encrypt(newData, UserProfile.SaltKeyLicMode));
                    objWriter2.Close();
                    wr.CloseButton.Visible = false; 
                    wr.OkButton.Visible = true; 

                    wr.WarningLabel.Text = "This program will expire in " + license[2] + " day(s)!";
                    wr.ShowDialog();
                }
                else
                {
                    DateTime dateMax = Convert.ToDateTime(license[1], System.Globalization.CultureInfo.InvariantCulture);
                    DateTime dateReal = Convert.ToDateTime(license[4], System.Globalization.CultureInfo.InvariantCulture);
                    int day = Convert.ToInt32(license[6]);
                    int norm = Convert.ToInt32(license[2]);
                    string lastDot = string.Empty;
                    // With any field count other than seven, lastDot stays empty, parsing it on
                    // the next line throws, and the catch returns false.
                    if (license.Length == 7)
                        lastDot = license[5];
                    Convert.ToDateTime(lastDot, System.Globalization.CultureInfo.InvariantCulture);
                    // For example, an expiry ten days ahead with 25 stored days and a threshold of
                    // 14 gives day = 10, which shows the warning, stores 10 and returns true. A
                    // stored value of zero or less is left as it is.
                    int selisihDate = dateReal.Subtract(DateTime.Today).Days;
                    if (selisihDate < 0 && day > 0)
                        day = 0;
                    else
                        if (day > 0)
                            day = selisihDate;

                    if (day <= norm && day > 0)
                    {
                        wr.CloseButton.Visible = false;
                        wr.OkButton.Visible = true;

                        wr.WarningLabel.Text = "This program will expire in " + day + " day(s)!";
                        wr.ShowDialog();
                        UpdateLicenseFile(day, true);
                        return true;
                    }
                    else
                    {
                        // Expired means today is exactly 30 days after the start date, no days
                        // remain, or the last-check date is later than today. A day count above
                        // the threshold that meets none of these skips both branches and returns
                        // true without updating the file.
                        if (dateMax.AddDays(30) == DateTime.Today || day <= 0 || Convert.ToDateTime(lastDot) > Convert.ToDateTime(DateTime.Today.ToString("yyyy-MM-dd")))
                        {
                            wr.CloseButton.Visible = true; wr.OkButton.Visible = false; 
                            wr.WarningLabel.Text = "The validity of program has expired! please active";
                            wr.ShowDialog();
                            UpdateLicenseFile(day, false);
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                Msg.Warning("Failed opening PaymentDate.txt");
                return false;
            }
            return true;
        }

        /// <summary>
        /// isWarning is not read. The file is decrypted again rather than passed in, so it must
        /// still hold a valid license line.
        /// </summary>
        public static void UpdateLicenseFile(int day, Boolean isWarning)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\iDelPi\\License.txt";
            System.IO.StreamReader objReader = new System.IO.StreamReader(path);
            RSSEncrypt2 rse = new RSSEncrypt2();

            String licenseX = objReader.ReadToEnd();
            String licenseLine = rse.Decrypt(licenseX, UserProfile.SaltKeyLicMode);

            string[] license = licenseLine.Split(',');

            string s = string.Empty;
            string dt = DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            string data = string.Empty;
            objReader.Close();

            System.IO.StreamWriter objWriter = new System.IO.StreamWriter(path);
            // With no last-check date, today's date is appended directly to the decrypted text.
            // Otherwise the day count and today's date replace fields 6 and 5, and the fields are
            // rejoined with commas in their original order.
            if (license[5] == string.Empty)
            {
                data = licenseLine + dt;
            }
            else
            {
                license[6] = day.ToString();
                license[5] = dt;
                for (int i = 0; i < license.Length; i++)
                {
                    s += license[i];
                    if (i != license.Length - 1)
                        s += ",";
                }
                data = s;
            }
            objWriter.Write(rse.Encrypt(data, UserProfile.SaltKeyLicMode));
            objWriter.Close();
        }
        #endregion
    }
}
