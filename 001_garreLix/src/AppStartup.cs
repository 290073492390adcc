/*
 * Drives application start-up from Main: it sets the UI theme and licensing, stores the salt keys,
 * reads connection.xml into ConnectionInfo, proves the connection by opening it, and checks the
 * stored license before any login. After the login and period dialogs, it loads company group,
 * location and settings into UserProfile and runs the queries kept in QueryCache. The steps share
 * state only through static classes, so their order matters. Salt keys must be set before
 * readConfig or any license decryption. LoadCompanyGroup must run before LoadCompanySettings,
 * because LoadGlobalQueries filters on UserProfile.compgroupid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data.OleDb;
using garreLix;

static class AppStartup
{
    /// <summary>
    /// Holds the MainForm instance that Main passes to Application.Run.
    /// </summary>
    public static Form ActiveForm;
    /// <summary>
    /// Used only by Main's fallback path, which retries with SqlClient after the OleDb test fails.
    /// </summary>
    private static System.Data.SqlClient.SqlConnection con;

    /// <summary>
    /// Sets the default Elegant UI skin; Main calls it inside the guarded block, before any form is
    /// created.
    /// </summary>
    private static void page_count()
    {
        Elegant.Ui.SkinManager.DefaultTheme = Elegant.Ui.EmbeddedTheme.ElegantBlue;
    }

    /// <summary>
    /// Must run before the first Elegant UI control is built, since it supplies the library's
    /// license key and marks the process DPI aware.
    /// </summary>
    private static void activation_mode()
    {
        Elegant.Ui.RibbonLicenser.LicenseKey = "<ELEGANT_UI_LICENSE_KEY>";
        Elegant.Ui.ProcessDpiAwareSettings.IsProcessDpiAware = true;
    }

    /// <summary>
    /// Enforces the licensed user count. It reads the license XML in Creden row 1, decrypts it with
    /// the license salt, and takes the usercount element. It then counts the entries in the
    /// decrypted text of Enctxt row 1. Any exception, such as a failed decrypt or a non-numeric
    /// count, is logged and reported, and the method returns false so Main stops.
    /// </summary>
    private static bool check_usercount()
    {
        string encstr = string.Empty;
        Creden c = new Creden();
        c.Open(1);

        try
        {
            // Mode "L" skips the whole check, so the method returns true without reading either
            // record.
            if (c.mode != "L")
            {
                encstr = c.licinfo;
                RSSEncrypt2 rS = new RSSEncrypt2();
                encstr = rS.Decrypt(encstr, UserProfile.SaltKeyLicPwd);

                int usercount = 0;

                byte[] arr = new byte[encstr.Length];
                // Encoding.ASCII writes '?' for any non-ASCII character, so the decrypted XML is
                // expected to be plain ASCII.
                arr = System.Text.Encoding.ASCII.GetBytes(encstr);

                MemoryStream ms = new MemoryStream(arr);
                XmlTextReader reader = new XmlTextReader(ms);
                reader.XmlResolver = null;

                string elementname = string.Empty;

                // The element name is tested before it is updated. The value is therefore taken
                // from the node that follows the usercount start tag, which must be its text. An
                // empty element or whitespace there makes Convert.ToInt32 throw, and the catch
                // handles it.
                while (reader.Read())
                {
                    if (elementname == "usercount")
                    {
                        usercount = Convert.ToInt32(reader.Value);
                        break;
                    }

                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        elementname = reader.Name;
                    }
                }

                reader.Close();

                Enctxt et = new Enctxt();
                et.Open(1);
                string dec = string.Empty;
                string[] strarr = null;

                dec = rS.Decrypt(et.encinfo, UserProfile.SaltKeyLicPwd);
                strarr = dec.Split('\n');

                // Splitting on '\n' gives one more part than there are line breaks, hence the
                // minus one. For example, "a\nb\nc\n" splits into 4 parts, which gives 3 sessions.
                // With usercount 3 that passes, but four line breaks against a limit of 3 is
                // refused.
                if (strarr.Length - 1 > usercount)
                {

                    Msg.Warning("User logins exceeded the authorization limit!\nContact your administrator");
                    return false;

                }
            }
        }
        catch (Exception x)
        {
            Msg.WriteLog(x.Message.ToString() + " ---" + x.StackTrace.ToString());
            Msg.Warning("User login limit could not be verified!\nContact your administrator");
            return false;
        }

        return true;
    }



    /// <summary>
    /// Fills the four salt keys in UserProfile. readConfig uses SaltKeyLogInPwd to decrypt the
    /// database password, and the license checks use SaltKeyLicPwd.
    /// </summary>
    private static void setSaltkeys()
    {
        UserProfile.SaltKeyLogInPwd = "<LOGIN_LICENSE_SALT_KEY>";
        UserProfile.SaltKeyLicPwd = "<LOGIN_LICENSE_SALT_KEY>";
        UserProfile.SaltKeyEmailPwd = "<EMAIL_SALT_KEY>";
        UserProfile.SaltKeyLicMode = "<LICENSE_MODE_SALT_KEY>";

    }

    /// <summary>
    /// Records the primary screen height, then shows the login dialog modally. Cancel ends the
    /// process with exit code 1; any other result continues startup.
    /// </summary>
    public static void ShowStartupDialog()
    {
        UserProfile.scrheight = Screen.PrimaryScreen.Bounds.Height;

        LoginForm login = new LoginForm();
        login.ShowDialog();

        if (login.DialogResult == System.Windows.Forms.DialogResult.Cancel)
        {
            Environment.Exit(1);
        }

        login.Close();
    }


    /// <summary>
    /// Reuses the year saved in the user's settings unless none is stored (yearid &lt;= 0) or it
    /// belongs to another company; in that case the user picks one. A status text other than "Open"
    /// or "Closed" leaves finyearclosed at its earlier value.
    /// </summary>
    public static void SelectFinancialYear()
    {
        UserSettings us = new UserSettings();
        us.Open("userid=" + UserProfile.userid);

        if (us.yearid <= 0 || us.compid != UserProfile.compid)
        {
            PeriodSelectForm pchoose = new PeriodSelectForm();
            pchoose.ShowDialog();

            if (pchoose.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Reads the first selected row; sub-item 3 holds the year id and sub-item 4 the
                // Open/Closed text.
                UserProfile.periodname = pchoose.periodList.SelectedItems[0].Text;
                UserProfile.yearid = Convert.ToInt32(pchoose.periodList.SelectedItems[0].SubItems[3].Text);
                string closedstatus = pchoose.periodList.SelectedItems[0].SubItems[4].Text;

                if (closedstatus == "Open")
                {
                    UserProfile.finyearclosed = 0;
                }
                else if (closedstatus == "Closed")
                {
                    UserProfile.finyearclosed = 1;
                }

            }
            else if (pchoose.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                Environment.Exit(1);

            }
        }
        else
        {
            FinYear fy = new FinYear();
            fy.Open(us.yearid);

            UserProfile.yearid = us.yearid;
            UserProfile.periodname = fy.periodname;

            if (fy.status == "Open")
            {
                UserProfile.finyearclosed = 0;
            }
            else if (fy.status == "Closed")
            {
                UserProfile.finyearclosed = 1;
            }

            MainForm ex = new MainForm();
            ex.periodLabel.Text = UserProfile.periodname;
        }

    }

    /// <summary>
    /// Copies company settings into UserProfile and builds the number formats. For example,
    /// currency symbol "$" with 2 decimal places gives formatcur "$0.##" and formatcur2 "0.##";
    /// with 0 places they end as "$0." and "0.". It then fills QueryCache, which depends on
    /// compgroupid already being loaded. It returns true in every case.
    /// </summary>
    public static bool LoadCompanySettings()
    {
        #region "settings table"
        Settings s = new Settings();
        s.Open("compid=" + UserProfile.compid);

        UserProfile.cursym = s.cursymbol;
        UserProfile.formatcur = UserProfile.cursym + "0.";
        UserProfile.formatcur2 = "0.";
        UserProfile.datefmt = s.dateformat;

        string date_sep = "/";

        // The culture is cloned because CurrentCulture can be read-only, and setting its date
        // format would then throw.
        System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
        ci.DateTimeFormat.ShortDatePattern = UserProfile.datefmt;

        // The separator follows the stored pattern. "dd-MM-yyyy" contains '-' and gives "-"; any
        // pattern without a dash keeps "/".
        if (UserProfile.datefmt.IndexOf('-') >= 0)
            date_sep = "-";

        ci.DateTimeFormat.DateSeparator = date_sep;

        // Applies the date pattern to the UI thread, so later parsing and display of dates follow
        // the company format.
        System.Windows.Forms.Application.CurrentCulture = ci;


        UserProfile.timefmt = s.timeformat;
        UserProfile.defaultcgid = s.cgid;
        UserProfile.defcgname = s.cgname;
        UserProfile.deciplace = s.deciplace;


        // An empty report path in settings falls back to the Reports folder under the startup
        // directory. That default ends with a backslash.
        if (s.reportpath == string.Empty)
        {
            UserProfile.reportpath = Application.StartupPath + @"\Reports\";
        }
        else
        {
            UserProfile.reportpath = s.reportpath;
        }

        UserProfile.documentpath = s.docupath;
        UserProfile.dodirtycheck = s.dodirtycheck;


        // Appends one optional digit per decimal place to both formats.
        for (int i = 0; i < UserProfile.deciplace; i++)
        {
            UserProfile.formatcur += "#";
            UserProfile.formatcur2 += "#";
        }

        UserProfile.logobackcolor = s.logobackcolor;
        UserProfile.logoonreport = s.logoonreport;
        UserProfile.logopos = s.logopos;

        LoadGlobalQueries();

        #endregion

        return true;

    }

    /// <summary>
    /// Runs each configuration query once and keeps the result in QueryCache. Queries with "top 1
    /// ... order by id desc" keep only the newest matching row. CompanyQuery has no top 1, so it
    /// keeps every ERPSETTING row for the company, newest first.
    /// </summary>
    public static void LoadGlobalQueries()
    {
        QueryCache.CurrentAccountSettings = new AccountSettings();
        QueryCache.CurrentAccountSettings.Open("compid=" + UserProfile.compid.ToString());

        QueryCache.GroupQuery = new SQLQuery(false);
        QueryCache.GroupQuery.Execute("select top 1 * from erpconfig_detail where cgid=" + UserProfile.compgroupid + " and dsetname='ERPAccountMain'", null);

        QueryCache.GlobalQuery = new SQLQuery(false);
        QueryCache.GlobalQuery.Execute("select top 1 * from erpconfig_detail where dsetname='ERPVoucherConfigMain'", null);

        QueryCache.CompanyQuery = new SQLQuery(false);
        QueryCache.CompanyQuery.Execute("select * from erpconfig_detail where compid=" + UserProfile.compid + " and dsetname='ERPSETTING' order by id desc", null);

        QueryCache.CompanyGroupQuery = new SQLQuery(false);
        QueryCache.CompanyGroupQuery.Execute("select top 1 * from erpconfig_detail where compid=" + UserProfile.compid + " and dsetname='ERPAccSetting' order by id desc", null);

        QueryCache.CompanyLocationQuery = new SQLQuery(false);
        QueryCache.CompanyLocationQuery.Execute("select top 1 * from erpconfig_detail where compid=" + UserProfile.compid + " and dsetname='ERPSET02' order by id desc", null);

        QueryCache.ConfigQuery = new SQLQuery(false);
        QueryCache.ConfigQuery.Execute("select top 1 * from erpconfig_detail where dsetname='ERPPurchaseOrder' order by id desc", null);

        QueryCache.LookupQuery = new SQLQuery(false);
        QueryCache.LookupQuery.Execute("select top 1 * from erpconfig_detail where dsetname='ERPPurchaseRequisition' order by id desc", null);

        QueryCache.ListQuery = new SQLQuery(false);
        QueryCache.ListQuery.Execute("select top 1 * from erpconfig_detail where dsetname='ERPSET12' order by id desc", null);

    }

    /// <summary>
    /// Sets compgroupid and compgroupname from the logged-in company's record.
    /// </summary>
    public static void LoadCompanyGroup()
    {
        Company c = new Company();
        c.Open(UserProfile.compid);

        UserProfile.compgroupid = c.cgid;
        UserProfile.compgroupname = c.cgname;
    }

    /// <summary>
    /// Takes location name and id from the query result. The outer join allows a location with no
    /// matching krmaster row. With no rows at all, locname and locid keep their earlier values.
    /// </summary>
    public static void LoadLocation()
    {
        SQLQuery sq = new SQLQuery(false);
        sq.Execute("select k.name,l.id from location l left outer join krmaster k on k.id=l.krid where l.compid=" + UserProfile.compid, null);

        if (sq.Count > 0)
        {
            UserProfile.locname = sq.GetString("name");
            UserProfile.locid = sq.GetInt32("id");
        }
    }

    /// <summary>
    /// Returns false after warning the user, and Main then ends quietly.
    /// </summary>
    public static bool CheckDataFileExists()
    {
        // Takes the root of the startup path, e.g. "C:\" from "C:\App\bin" ("/" on Linux), so
        // connection.xml is expected at the drive root.
        string rootfolder = Path.GetPathRoot(Application.StartupPath);

        if (!File.Exists(Path.Combine(rootfolder, "connection.xml")))
        {
            Msg.Warning("Configuration file is not available, contact your administrator");
            return false;
        }

        return true;
    }

    private static bool CheckForInternetConnection(string p)
    {

        return true;
    }

    /// <summary>
    /// Walks every node and remembers the last element name. Each text node is stored in the field
    /// for that name. The password text is decrypted with the login salt as it is read. A missing
    /// element leaves its value empty, and a repeated one keeps the last text read.
    /// </summary>
    private static void readConfig()
    {
        string database = string.Empty;
        string server = string.Empty;
        string enpwd = string.Empty;
        string username = string.Empty;
        string dpath = string.Empty;
        string dbtype = string.Empty;

        string rootfolder = Path.GetPathRoot(Application.StartupPath);

        XmlTextReader reader = new XmlTextReader(Path.Combine(rootfolder, "connection.xml"));
        reader.XmlResolver = null;
        string elementname = string.Empty;

        RSSEncrypt2 rS = new RSSEncrypt2();

        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Text)
            {
                if (elementname == "dbtype")
                {
                    dbtype = reader.Value;
                }
                else if (elementname == "database")
                {
                    database = reader.Value;
                }
                else if (elementname == "username")
                {
                    username = reader.Value;
                }
                else if (elementname == "password")
                {
                    enpwd = reader.Value;
                    enpwd = rS.Decrypt(enpwd, UserProfile.SaltKeyLogInPwd);
                }
                else if (elementname == "server")
                {
                    server = reader.Value;
                }
                else if (elementname == "dbpath")
                {
                    dpath = reader.Value;
                }
            }

            if (reader.NodeType == XmlNodeType.Element)
            {
                elementname = reader.Name;
            }
        }

        reader.Close();

        ConnectionInfo.Username = username;
        ConnectionInfo.Password = enpwd;
        ConnectionInfo.DatabaseName = database;
        ConnectionInfo.ServerName = server;
        ConnectionInfo.dbpath = dpath;
        ConnectionInfo.dbtype = dbtype;
    }


    /// <summary>
    /// Builds the provider-specific connection string and opens then closes one connection to prove
    /// it works. OleDb and argument errors are shown and return false; other exception types
    /// propagate to the caller.
    /// </summary>
    public static bool TestDatabaseConnection()
    {
        OleDbConnection con = new OleDbConnection();

        try
        {
            con = new OleDbConnection();

            // A configured database path opens the settings dialog before connecting; cancelling
            // it fails the test.
            if (ConnectionInfo.dbpath != string.Empty)
            {
                if (!PromptConnectionSettings())
                    return false;
            }

            // The SQL fragments stored in UserProfile are later placed into query text, so they
            // must match the provider. Access needs the quoted 'd' interval and substr; the other
            // branch uses SQL Server syntax (dates quoted with ') with a 5 second timeout.
            if (ConnectionInfo.dbtype.ToUpper() == "MSACCESS")
            {
                string cnpwd = "";
                RSSEncrypt2 r = new RSSEncrypt2();

                // An empty stored password leaves the Jet password part of the string empty.
                if(ConnectionInfo.Password != string.Empty)
                {
                    cnpwd = ConnectionInfo.Password;
                }

                ConnectionInfo.constring = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + ConnectionInfo.dbpath + @"; Initial Catalog = " + ConnectionInfo.DatabaseName + "; Jet OLEDB:Database Password=" + cnpwd + @"";
                UserProfile.dateinc = "DATEADD('d',?,?)";
                UserProfile.substrkey = "substr";
                UserProfile.sqlcastfunc = "cast (@c as datetime)";

            }
            else
            {
                ConnectionInfo.constring = @"SERVER = " + ConnectionInfo.ServerName + @"; DATABASE = " + ConnectionInfo.DatabaseName + @"; UID = " + ConnectionInfo.Username + @"; PWD = " + ConnectionInfo.Password + @"; Connect Timeout=5";
                UserProfile.dateinc = "'";
                UserProfile.substrkey = "substring";
                UserProfile.sqlcastfunc = "cast(@c as datetime)";
            }

            con.ConnectionString = ConnectionInfo.constring;
            con.Open();
            con.Close();

        }
        catch (OleDbException olx)
        {
            Msg.Warning(olx.Message.ToString());
            return false;
        }
        catch (ArgumentException ax)
        {
            Msg.Warning(ax.Message.ToString());
            return false;
        }

        return true;
    }

    /// <summary>
    /// Shows the connection dialog, passing dbpath into its userId. The register button is shown
    /// and the check button hidden. Only OK copies server, database, user and password into
    /// ConnectionInfo; otherwise ConnectionInfo is untouched and false is returned.
    /// </summary>
    public static bool PromptConnectionSettings()
    {
        bool b = false;

        DatabaseSetupForm cs = new DatabaseSetupForm();

        cs.userId = ConnectionInfo.dbpath;

        cs.registerButton.Visible = true;
        cs.checkButton.Visible = false;

        if (cs.ShowDialog() == DialogResult.OK)
        {
            b = true;

            ConnectionInfo.ServerName = cs.serverBox.Text;
            ConnectionInfo.DatabaseName = cs.databaseBox.Text;
            ConnectionInfo.Username = cs.userNameBox.Text;
            ConnectionInfo.Password = cs.passwordBox.Text;
            b = true;     

        }

        cs.Close();

        return b;
    }

    /// <summary>
    /// Decrypts the Creden row 1 license XML and returns false when it is blank or mode is "L". It
    /// also returns false when compid or expiryyear has no text. Otherwise it returns true, and
    /// Main then runs the user-count check.
    /// </summary>
    public static bool HasValidLicense()
    {

        Creden r = new Creden();
        r.Open(1);
        string rxmlstr = r.licinfo;

        if (rxmlstr.Trim() == string.Empty)
        {
            return false;
        }

        RSSEncrypt2 enc = new RSSEncrypt2();
        rxmlstr = enc.Decrypt(rxmlstr, UserProfile.SaltKeyLicPwd);

        byte[] arr = new byte[rxmlstr.Length];
        arr = System.Text.Encoding.ASCII.GetBytes(rxmlstr);

        MemoryStream ms = new MemoryStream(arr);
        XmlTextReader reader = new XmlTextReader(ms);
        reader.XmlResolver = null;

        string elementname = string.Empty;
        string xmode = string.Empty;
        string xyear = string.Empty;
        string xcompid = string.Empty;

        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Text)
            {
                if (elementname == "mode")
                {
                    xmode = reader.Value;
                }
                else if (elementname == "expiryyear")
                {
                    xyear = reader.Value;
                }
                else if (elementname == "compid")
                {
                    xcompid = reader.Value;
                }
            }

            if (reader.NodeType == XmlNodeType.Element)
            {
                elementname = reader.Name;
            }
        }

        if (xmode == "L")
        {
            return false;
        }

        if (xcompid == string.Empty)
        {
            return false;
        }

        if (xyear == string.Empty)
        {
            return false;
        }

        return true;

    }

    /// <summary>
    /// Startup order: handlers and theme, then salt keys, config, connection and license. Then
    /// comes the optional quick help, followed by login, period, company group, location and
    /// settings, and finally the main window. Any step returning false ends Main, which closes the
    /// application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        try
        {
            // Registered first so that failures in later steps are logged and shown instead of
            // ending silently.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnAppHandleException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnAppHandlethreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            page_count();
            activation_mode();
        }
        catch (Exception x)
        {
            Msg.WriteLog(x.Message.ToString() + " ---" + x.StackTrace.ToString());

            Msg.Error("An unexpected error has occured !");
        }

        setSaltkeys();



        if (!CheckDataFileExists())
            return;

        readConfig();

        // If the OleDb test fails, the user may enter settings again and a SqlClient connection is
        // opened with them. An exception from this Open is not caught in Main.
        if (!TestDatabaseConnection())
        {

            if (!PromptConnectionSettings())
                return;

            con = new System.Data.SqlClient.SqlConnection();
            ConnectionInfo.constring = @"SERVER = " + ConnectionInfo.ServerName + @"; DATABASE = " + ConnectionInfo.DatabaseName + @"; UID = " + ConnectionInfo.Username + @"; PWD = " + ConnectionInfo.Password + @"; Connect Timeout=5";
            con.ConnectionString = ConnectionInfo.constring;

            con.Open();
            con.Close();
        }

       

        // A license record that passes HasValidLicense goes to the user-count limit; otherwise
        // LicenseManager.CheckLicense decides, and false ends startup.
        if (HasValidLicense())
        {
            if (!check_usercount())
            {
                return;
            }
        }
        else
        {
            if (!LicenseManager.CheckLicense())
            {
                return;
            }
        }


        Settings st = new Settings();
        st.Open(1);
        // When settings row 1 has showquickhelp set to 1, the help dialog is shown first;
        // cancelling it exits with code 1.
        if (st.showquickhelp == 1)
        {
            QuickHelpDialog hlp = new QuickHelpDialog();
            hlp.ShowDialog();

            if (hlp.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                Environment.Exit(1);
            }

            hlp.Close();
        }

        ShowStartupDialog();
        SelectFinancialYear();
        LoadCompanyGroup();
        LoadLocation();

        if (!LoadCompanySettings())
            return;

        MainForm e = new MainForm();
        ActiveForm = e;

        // The main window runs only when login set a user name; otherwise Main returns and the
        // process ends.
        if (UserProfile.username != string.Empty)
        {
            Application.Run(e);
        }

        return;

    }

    /// <summary>
    /// Logs and reports exceptions that reach the AppDomain, such as those from non-UI threads or
    /// from Main itself.
    /// </summary>
    private static void OnAppHandleException(object sender, UnhandledExceptionEventArgs args)
    {

        Exception e = (Exception)args.ExceptionObject;

        Msg.WriteLog(e.Message.ToString() + " ---" + e.StackTrace.ToString());

        Msg.Error("An unexpected error has occured !");

    }

    /// <summary>
    /// Handles exceptions thrown on the UI thread while forms run. It logs and reports them, so the
    /// message loop continues.
    /// </summary>
    private static void OnAppHandlethreadException(object sender, System.Threading.ThreadExceptionEventArgs args)
    {
        Exception e = args.Exception;

        Msg.WriteLog(e.Message.ToString() + " ---" + e.StackTrace.ToString());

        Msg.Error("An unexpected error has occured !");
    }
}

/// <summary>
/// Static holder for configuration query results, filled by LoadGlobalQueries so that each query
/// runs once per startup.
/// </summary>
public static class QueryCache
{
    public static AccountSettings CurrentAccountSettings;
    public static SQLQuery CompanyQuery;
    public static SQLQuery GlobalQuery;
    public static SQLQuery CompanyGroupQuery;
    public static SQLQuery CompanyLocationQuery;
    public static SQLQuery PendingQuery;
    public static SQLQuery GroupQuery;
    public static SQLQuery SecondaryQuery;
    public static SQLQuery ConfigQuery;
    public static SQLQuery ExtraQuery;
    public static SQLQuery LookupQuery;
    public static SQLQuery ListQuery;
}
