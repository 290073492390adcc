/*
 * Maps database tables to record classes built on SQLTable, gives most of them a static ShowList
 * picker, and holds the per-process session state in UserProfile. Each record class sets its key
 * and unique column names in its constructor. The column names and SQL fragments mostly come from
 * _app.sa lookups rather than literals. The ShowList methods configure a PopupForm, pass it a
 * source, a filter built from UserProfile.compid and optional arguments, and return the selected
 * DataRows, or null when Show returns false. UserRight and the document-serial helper read the
 * same UserProfile values, so those must be populated before any lookup runs. RSSEncrypt2 derives
 * a key from a salt string and uses it to encrypt text to Base64 and decrypt it back.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace garreLix
    {
    /// <summary>
    /// Record class whose key and unique column names are looked up through _app.sa when an
    /// instance is built; the properties mirror the table's columns.
    /// </summary>
    public class States : SQLTable
        {
        public States()
            {
            KeyID = _app.sa(6); //"id";
            UniqueID = _app.sa(7); //"statename";
            }
        public string statecode { get; set; }
        public string statename { get; set; }
        public string country { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public string countrycode { get; set; }

        ///Display  popup help listing
        ///
        public static DataRow[] ShowList(Control x)
            {
            // sel starts as null and is replaced only when the popup reports success, so callers
            // must check for null rather than an empty array.
            DataRow[] sel = null;
            PopupForm frm = new PopupForm();
            frm.Titles = _app.sa(8); //"Code Name Notes";
            frm.Columns = _app.sa(9); //"statecode,statename,country";
            // The filter argument is empty here, so no company or other restriction is passed to
            // the popup, unlike the other pickers.
            if (frm.Show(_app.sa(10), string.Empty, _app.sa(11), x))
                {
                sel = frm.selrows;
                }
            return sel;
            }
        }

    /// <summary>
    /// Record class for a table with many office and billing columns; the constructor fixes its key
    /// and unique column names through _app.sa.
    /// </summary>
    public class Supplier : SQLTable
        {
        public Supplier()
            {
            KeyID = _app.sa(12); //"id";
            UniqueID = _app.sa(13); //"suppname";
            }
        public string suppcode { get; set; }
        public string suppname { get; set; }
        public string displayname { get; set; }
        public string offaddr { get; set; }
        public string offcity { get; set; }
        public string offzipcode { get; set; }
        public string offstate { get; set; }
        public string offcountry { get; set; }
        public string offphone { get; set; }
        public string offfax { get; set; }
        public string offemail { get; set; }
        public string billaddr { get; set; }
        public string billcity { get; set; }
        public string billzipcode { get; set; }
        public string billstate { get; set; }
        public string billcountry { get; set; }
        public string billphone { get; set; }
        public string billfax { get; set; }
        public string billemail { get; set; }
        public string taxno { get; set; }
        public string payterm { get; set; }
        public int accid { get; set; }
        public string accname { get; set; }
        public int compid { get; set; }
        public string status { get; set; }
        public string supptype { get; set; }
        public string notes { get; set; }
        public int paytermid { get; set; }
        public string paytermcode { get; set; }
        public string offcontact { get; set; }
        public string billcontact { get; set; }
        public int ddocuid { get; set; }

        ///Display  popup help listing
        /// x - control,p- position
        ///
        public static DataRow[] ShowList(Control x, Point? p = null, string supptype = "", int projectid = 0)
            {
            // Builds the popup, then assembles the filter from three parts: the company term, a
            // type fragment (jsql) and an optional project fragment (wsql).
            PopupForm frm = new PopupForm();
            DataRow[] sel = null;
            frm.Titles = _app.sa(14); //"Suppcode Name Project Address";
            frm.Columns = _app.sa(15); //"suppcode,suppname,dispname,offcity";
            string jsql =string.Empty;
            string wsql=string.Empty;
            // Only whether supptype is set, and whether it differs from the _app.sa(16) marker,
            // matters here. The supptype text itself is never placed in the SQL; any specific
            // value selects the same _app.sa(17) fragment, and empty or the marker selects
            // _app.sa(18).
            if (supptype != string.Empty && supptype != _app.sa(16)) //"ALL")
                {
                jsql = _app.sa(17);
                }
            else
                {
                jsql = _app.sa(18); //" and (s.supptype='CONSULTANT' or s.supptype='CONTRACTOR')";
                }
            // A project filter is added only for a positive id; for example, projectid 42 yields
            // _app.sa(19) + "42" + _app.sa(20), while 0 or a negative id leaves wsql empty.
            if (projectid > 0)
                {
                wsql = _app.sa(19) + projectid + _app.sa(20);
                }
            // The full filter is _app.sa(22) + compid + _app.sa(23) + jsql + wsql, so the company
            // id always comes first and the optional fragments are appended in that order.
            if (frm.Show(_app.sa(21), //"Supplier JJ searchdonly:Y multisel:Y orderby:sa.suppname,p.projname;",
                _app.sa(22) + UserProfile.compid + _app.sa(23) + jsql + wsql, _app.sa(24), x, p))
                {
                sel = frm.selrows;
                }
            // selrows is captured in sel before the form is closed and disposed, so the returned
            // array does not depend on the form remaining alive.
            frm.Close();
            frm.Dispose();
            frm = null;
            return sel;
            }

        ///Display  popup help listing
        /// x - control,p- position
        ///
        public static DataRow[] ShowList(Control x, string supptype, Point? p = null)
            {
            // Narrower picker with two display columns. It reuses the same source, title and
            // company prefix as the other overload and always appends the _app.sa(17) fragment,
            // with no project term.
            PopupForm frm = new PopupForm();
            DataRow[] sel = null;
            frm.Titles = _app.sa(25); //"Suppcode Name";
            frm.Columns = _app.sa(26); //"suppcode,suppname";
            if (frm.Show(_app.sa(21), //"Supplier JJ searchdonly:Y multisel:Y orderby:sa.suppname;",
                _app.sa(22) + UserProfile.compid + _app.sa(17), _app.sa(24), x, p))
                {
                sel = frm.selrows;
                }
            frm.Close();
            frm.Dispose();
            frm = null;
            return sel;
            }
        }

    /// <summary>
    /// Unlike its sibling classes, the key and unique column names are literal strings here rather
    /// than _app.sa lookups.
    /// </summary>
    public class Customer : SQLTable
        {
        public Customer()
            {
            KeyID = "custid";
            UniqueID = "custname";
            }
        public string custcode { get; set; }
        public string custname { get; set; }
        public string displayname { get; set; }
        public string offaddr { get; set; }
        public string offcity { get; set; }
        public string offzipcode { get; set; }
        public string offstate { get; set; }
        public string offcountry { get; set; }
        public string offphone { get; set; }
        public string offfax { get; set; }
        public string offemail { get; set; }
        public string billaddr { get; set; }
        public string billcity { get; set; }
        public string billzipcode { get; set; }
        public string billstate { get; set; }
        public string billcountry { get; set; }
        public string billphone { get; set; }
        public string billfax { get; set; }
        public string billemail { get; set; }
        public string taxno { get; set; }
        public string payterm { get; set; }
        public int paytermid { get; set; }
        public int accid { get; set; }
        public string accname { get; set; }
        public string acccode { get; set; }
        public int compid { get; set; }
        public string status { get; set; }
        public string notes { get; set; }

        ///Display  popup help listing
        /// x - control, custtype - kept for the callers' shape, as in Supplier.ShowList
        ///
        public static DataRow[] ShowList(Control x, string custtype = "", Point? p = null)
            {
            PopupForm frm = new PopupForm();
            DataRow[] sel = null;
            // Titles alternates a caption with a number, one pair per entry in Columns. There are
            // six captions for the six listed columns, and the order must match.
            frm.Titles = "Code,80,Name,150,Address,150,City,100,Zip Code,0,Id,0";
            frm.Columns = "custcode,custname,offaddr,offcity,offzipcode,custid";
            frm.ShowAddNew = true;
            // The filter is a plain equality on the current company; with compid 3 it becomes
            // "compid=3".
            if (frm.Show("Customer", "compid=" + UserProfile.compid, "custname", x, p))
                {
                sel = frm.selrows;
                }
            frm.Close();
            frm.Dispose();
            frm = null;
            return sel;
            }
        }

    /// <summary>
    /// Record class for stored notes with a name, type and text per company; the key and unique
    /// names come from _app.sa.
    /// </summary>
    public class TextNotes : SQLTable
        {
        public TextNotes()
            {
            KeyID = _app.sa(31); //"id";
            UniqueID = _app.sa(32); //"notename";
            }
        public string notename { get; set; }
        public string notetype { get; set; }
        public string notetext { get; set; }
        public int compid { get; set; }

        ///Display  popup help listing
        /// x - control,p- position
        ///
        public static DataRow[] ShowList(Control x, Point? p = null)
            {
            PopupForm frm = new PopupForm();
            DataRow[] sel = null;
            frm.Titles = _app.sa(33); //"Notename Type";
            frm.Columns = _app.sa(34); //"notename,notetype";
            // The filter is only the shared company prefix followed by compid, with no suffix,
            // unlike the Supplier picker, which adds _app.sa(23).
            if (frm.Show(_app.sa(35), //"TextNotes JJ searchdonly:Y multisel:Y;",
                _app.sa(22) + UserProfile.compid, _app.sa(37), //"User Notes Library", 
                x, p))
                {
                sel = frm.selrows;
                }
            frm.Close();
            frm.Dispose();
            frm = null;
            return sel;
            }
        }

    /// <summary>
    /// Record class for units with a numeric quantity and a system flag; it supplies its own picker
    /// with an add-new option and extra data controls.
    /// </summary>
    public class Units : SQLTable
        {
        public Units()
            {
            KeyID = _app.sa(38); //"id";
            UniqueID = _app.sa(39); //"unitcode";
            }
        public string unitcode { get; set; }
        public string unitdesc { get; set; }
        public double unitqty { get; set; }
        public string notes { get; set; }
        public int issystem { get; set; }
        public int compid { get; set; }
        public string unittype { get; set; }

        ///Display  popup help listing
        /// x - control,p- position
        ///
        public static DataRow[] ShowList(Control x, Point? p = null, string unittype = "")
            {
            DataRow[] sel = null;
            PopupForm frm = new PopupForm();
            frm.Titles = _app.sa(40); //"Unit Name";
            frm.Columns = _app.sa(41); //"unitcode,unitdesc";
            frm.ShowAddNew = true;
            // DataCtrls is a single configuration string from _app.sa handed to the popup as is;
            // its format is interpreted by PopupForm.
            frm.DataCtrls = _app.sa(42); //";unittype:cb:DataCtrl;New:btn:DataCtrl";
            string wsql = string.Empty;
            // A unittype filter is added only when a value is given. Single quotes are doubled
            // before embedding, so a value such as O'Neil becomes O''Neil inside the quoted
            // literal.
            if (unittype != string.Empty)
                {
                wsql = wsql + _app.sa(43) + (unittype ?? string.Empty).Replace("'", "''") + _app.sa(44); //" and (unittype = '" + unittype + "')";
                }
            // When unittype is empty, wsql stays empty. No compid term is added here, so the popup
            // gets an empty filter.
            if (frm.Show(_app.sa(45), wsql, _app.sa(46), x, p))
                {
                sel = frm.selrows;
                }
            frm.Close();
            frm.Dispose();
            frm = null;
            return sel;
            }
        }

    /// <summary>
    /// Sealed holder of process-wide session settings. Every member is static, so the values are
    /// shared by all code in the process and the instance constructor does nothing. Most properties
    /// are plain wrappers around a private static field with no validation.
    /// </summary>
    public sealed class UserProfile
        {
        public UserProfile()
            {
            }
        public static Image complogo; //company logo

        /// <summary>
        /// A list of screen names initialised from _app.sa when the class is first touched.
        /// </summary>
        public static string transscreens = _app.sa(47); //"fExpenses,fInvoice,fDeposit";
        public static string dateinc = string.Empty;
        public static string substrkey = string.Empty;
        public static string sqlcastfunc = string.Empty;

        /// <summary>
        /// A fixed RGB colour rather than a stored setting; each read builds a new Color from 223,
        /// 233, 245.
        /// </summary>
        public static Color backcolor
            {
            get { return Color.FromArgb(223, 233, 245); }
            }

        private static int _userid;
        public static int userid { get { return _userid; } set { _userid = value; } }

        private static string _username;
        public static string username { get { return _username; } set { _username = value; } }

        private static string _empname;
        public static string empname { get { return _empname; } set { _empname = value; } }

        private static int _empid;
        public static int empid { get { return _empid; } set { _empid = value; } }

        private static int _compid;
        public static int compid { get { return _compid; } set { _compid = value; } }

        private static string _compname;
        public static string compname { get { return _compname; } set { _compname = value; } }

        private static string _periodname;
        public static string periodname { get { return _periodname; } set { _periodname = value; } }

        private static int _yearid;
        public static int yearid { get { return _yearid; } set { _yearid = value; } }

        private static string _cursym;
        public static string cursym { get { return _cursym; } set { _cursym = value; } }

        private static string _formatcur;
        public static string formatcur { get { return _formatcur; } set { _formatcur = value; } }

        private static string _formatcur2;
        public static string formatcur2 { get { return _formatcur2; } set { _formatcur2 = value; } }

        /// <summary>
        /// A public field rather than a property, unlike its neighbours; it holds an int count of
        /// decimal places.
        /// </summary>
        public static int deciplace;

        private static string _datefmt;
        public static string datefmt { get { return _datefmt; } set { _datefmt = value; } }

        private static string _timefmt;
        public static string timefmt { get { return _timefmt; } set { _timefmt = value; } }

        private static int _scrheight;
        public static int scrheight { get { return _scrheight; } set { _scrheight = value; } }

        private static int _scrwidth;
        public static int scrwidth { get { return _scrwidth; } set { _scrwidth = value; } }

        private static int _defaultcgid;
        public static int defaultcgid { get { return _defaultcgid; } set { _defaultcgid = value; } }

        private static string _defcgname;
        public static string defcgname { get { return _defcgname; } set { _defcgname = value; } }

        private static int _trackid;
        public static int trackid { get { return _trackid; } set { _trackid = value; } }

        private static string _documentpath;
        public static string documentpath { get { return _documentpath; } set { _documentpath = value; } }

        private static string _reportpath;
        public static string reportpath { get { return _reportpath; } set { _reportpath = value; } }
        // The item category the product pickers leave out.
        public static int catidbaranghabis;

        private static int _compgroupid;
        public static int compgroupid { get { return _compgroupid; } set { _compgroupid = value; } }

        private static string _compgroupname;
        public static string compgroupname { get { return _compgroupname; } set { _compgroupname = value; } }

        private static int _finyearclosed;
        public static int finyearclosed { get { return _finyearclosed; } set { _finyearclosed = value; } }

        private static int _dodirtycheck;
        public static int dodirtycheck { get { return _dodirtycheck; } set { _dodirtycheck = value; } }

        private static int _isadmin;
        public static int IsAdmin { get { return _isadmin; } set { _isadmin = value; } }

        private static int _logoonform;
        public static int logoonform { get { return _logoonform; } set { _logoonform = value; } }

        private static int _logopos;
        public static int logopos { get { return _logopos; } set { _logopos = value; } }

        private static int _logoonreport;
        public static int logoonreport { get { return _logoonreport; } set { _logoonreport = value; } }

        private static int _logobackcolor;
        public static int logobackcolor { get { return _logobackcolor; } set { _logobackcolor = value; } }

        private static int _autogenrecurinv;
        public static int autogenrecurinv { get { return _autogenrecurinv; } set { _autogenrecurinv = value; } }

        private static int _navistate;
        public static int navistate { get { return _navistate; } set { _navistate = value; } }

        private static int _usersettid;
        public static int usersettid { get { return _usersettid; } set { _usersettid = value; } }

        //company info
        private static string _curcode;
        public static string curcode { get { return _curcode; } set { _curcode = value; } }

        private static string _locname;
        public static string locname { get { return _locname; } set { _locname = value; } }

        private static int _locid;
        public static int locid { get { return _locid; } set { _locid = value; } }

        private static int _isauditable;
        public static int isauditable { get { return _isauditable; } set { _isauditable = value; } }

        /// <summary>
        /// The four salt key strings are held here as plain settable statics alongside the other
        /// session values.
        /// </summary>
        private static string _saltkeyemailpwd;
        public static string SaltKeyEmailPwd { get { return _saltkeyemailpwd; } set { _saltkeyemailpwd = value; } }

        private static string _saltkeyloginpwd;
        public static string SaltKeyLogInPwd { get { return _saltkeyloginpwd; } set { _saltkeyloginpwd = value; } }

        private static string _saltkeylicpwd;
        public static string SaltKeyLicPwd { get { return _saltkeylicpwd; } set { _saltkeylicpwd = value; } }

        private static string _saltkeylicmode;
        public static string SaltKeyLicMode { get { return _saltkeylicmode; } set { _saltkeylicmode = value; } }

        //align forms
        public static Point AlignForm(Form form, bool resize = false)
            {
            // Returns a location that centres the form in its parent's client area; form.Parent
            // must be set, or the Parent dereference throws NullReferenceException.
            int X = 0;
            int Y = 0;

            // With resize, the form is first made 10 pixels narrower and shorter than the parent's
            // outer size, and is centred afterwards at that new size.
            if (resize)
                {
                form.Width = form.Parent.Width - 10;
                form.Height = form.Parent.Height - 10;
                }
            // Example: for a parent client area of 1000x700 and a form of 600x400, X =
            // (1000-600)/2 = 200 and Y = (700-400)/2 = 150, so the result is (200,150). Integer
            // division drops odd pixels.
            Size ClientSize = form.Parent.ClientSize;
            X = (ClientSize.Width - form.Width) / 2;
            Y = (form.Parent.ClientSize.Height - form.Height) / 2;
            return new Point(X, Y);
            }

        //insert a Document serial
        //
        public static void InsertDocSerial(int compid, int yearid)
            {
            // Copies every template row from a query into new DocSerial records for the given
            // company and year; the year and company come from the arguments, not from the row.
            SQLQuery q = new SQLQuery(false);
            q.Execute(_app.sa(51), null); //"select * from _DocumentUids",null);
            DocSerial ds = new DocSerial();
            // The loop counts from 1 to q.Count and calls Next after each row, so it relies on the
            // query starting positioned on its first row.
            for (int i = 1; i <= q.Count; i++)
                {
                // Rows whose _app.sa(52) column equals the _app.sa(53) value are skipped, but Next
                // is still called for them, so the cursor stays in step.
                if (q.GetString(_app.sa(52)) != _app.sa(53)) //"JE")
                    {
                    // One DocSerial object is reused for every row; New is called before filling
                    // it so that each Save writes a record built from that row alone.
                    ds.New();
                    ds.prefix = q.GetString(_app.sa(54));
                    ds.suffix = q.GetString(_app.sa(55));
                    ds.firstnum = q.GetInt32(_app.sa(56));
                    // yearid and compid are overwritten from the parameters, so every copied
                    // serial belongs to the requested year and company regardless of the template.
                    ds.yearid = yearid;
                    ds.compid = compid;
                    ds.docuid = q.GetInt32(_app.sa(57));
                    ds.docuname = q.GetString(_app.sa(58));
                    ds.counterlen = q.GetInt32(_app.sa(59));
                    ds.resetperiod = q.GetString(_app.sa(60));
                    ds.gentype = q.GetString(_app.sa(61));
                    ds.active = q.GetInt32(_app.sa(62));
                    ds.revprefix = q.GetString(_app.sa(63));
                    ds.revcounterlen = q.GetInt32(_app.sa(64));
                    ds.userev = q.GetInt32(_app.sa(65));
                    ds.Save();
                    }
                q.Next();
                }
            }

        //set date format for the controls that have datetimepicker
        //
        public static void SetDateFormat(Control ctrl)
            {
            // Walks the control tree recursively and sets a custom date or time format on the
            // picker types found, using datefmt and timefmt, which must already be set.
            Type type;
            foreach (Control ctl in ctrl.Controls)
                {
                type = ctl.GetType();
                // Matching is by the exact runtime type Name, so a differently named subclass is
                // not matched. GetProperty returns null when the property is missing, and the
                // following SetValue call would then throw.
                if (type.Name == _app.sa(66)) //"MyDatePicker")
                    {
                    type.GetProperty(_app.sa(67)).SetValue(ctl, DateTimePickerFormat.Custom, null); //"Format"
                    type.GetProperty(_app.sa(68)).SetValue(ctl, datefmt, null); //"CustomFormat"
                    }
                else if (type.Name == _app.sa(69)) //"MyTimePicker")
                    {
                    type.GetProperty(_app.sa(67)).SetValue(ctl, DateTimePickerFormat.Custom, null); //"Format"
                    type.GetProperty(_app.sa(68)).SetValue(ctl, timefmt, null); //"CustomFormat"
                    }
                else if (ctl.HasChildren)
                    {
                    // Recursion happens only in the else branch, so the children of a matched
                    // picker are not visited; any other control with children is searched.
                    SetDateFormat(ctl);
                    }
                }
            }
        }

    /// <summary>
    /// Record class for one access-rights row, with integer flags per action, scoped by object,
    /// company and user group.
    /// </summary>
    public class UserRight : SQLTable
        {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRight" /> class.
        /// </summary>
        public UserRight()
            {
            KeyID = _app.sa(72); //"id";
            }

        public int objectid { get; set; }

        public string objectname { get; set; }

        public string objecttype { get; set; }

        public int viewaccess { get; set; }

        public int addaccess { get; set; }

        public int modify { get; set; }

        public int deleteaccess { get; set; }

        public int printaccess { get; set; }

        public int attach { get; set; }

        public int compid { get; set; }

        public int usergroupid { get; set; }

        /// <summary>
        /// Gets the user group access right.
        /// </summary>
        /// <param name="ScreenId">The screen id.</param>
        /// <param name="AccessType">Type of the access.</param>
        /// <param name="UserGroupid">The user groupid.</param>
        /// <param name="Objecttype">The Objecttype.</param>
        /// <returns>
        /// the access value of the right.
        /// </returns>
        public static int GetUserGroupAccessRight(int ScreenId, string AccessType, int UserGroupid, string Objecttype)
            {
            // Administrators short-circuit to 1 without any query, whatever screen or access type
            // is asked for.
            if (UserProfile.IsAdmin == 1)
                {
                return 1;
                }

            int editAccess = 0;
            if (UserProfile.IsAdmin == 1)
                {
                return editAccess;
                }

            // AccessType is concatenated unquoted into the SQL and is later read back as a column
            // name, so it must be a valid column name of the rights table. Objecttype has its
            // single quotes doubled, and the two ids are ints.
            string sqlStr = _app.sa(73) + AccessType + _app.sa(74)
                + UserGroupid + _app.sa(75) + (Objecttype ?? string.Empty).Replace("'", "''") + _app.sa(76)
                + ScreenId;

            //Use the readonly connectin and create a simple query object

            SQLQuery q1 = new SQLQuery(sqlStr, false);

            // Only the current, first row is read; when no row matches, the result stays 0.
            if (q1.Count > 0)
                {
                editAccess = q1.GetInt32(AccessType);
                }

            return editAccess;
            }

        /// <summary>
        /// Looks up the current user's group for a screen or report id. Administrators get 1
        /// without querying; otherwise the SQL is built from _app.sa fragments, screenid and
        /// UserProfile.userid.
        /// </summary>
        public static int GetUserGroupId(int screenid, string ObjectType)
            {
            if (UserProfile.IsAdmin == 1)
                {
                return 1;
                }
            int gid = 0;
            string sql1 = _app.sa(78); //" select usergroupid from users";
            // An _app.sa suffix is appended only for the two recognised object types; any other
            // ObjectType gets no suffix before the screen and user terms.
            if (ObjectType == _app.sa(79)) //"SCREEN")
                {
                sql1 = sql1 + _app.sa(80); //" u";
                }
            else if (ObjectType == _app.sa(81)) //"REPORT")
                {
                sql1 = sql1 + _app.sa(82); //" r";
                }
            sql1 = sql1 + _app.sa(84) + screenid.ToString() +
                _app.sa(85) + UserProfile.userid + _app.sa(86);
            SQLQuery q = new SQLQuery(sql1, false);
            // With one row the group id is read directly. With several rows the loop reads each in
            // turn and leaves gid at the last row's value, so the query's row order decides the
            // result.
            if (q.Count > 0)
                {
                if (q.Count == 1)
                    {
                    gid = q.GetInt32(_app.sa(87)); //"usergroupid");
                    }
                else
                    {
                    for (int i = 0; i < q.Count; i++)
                        {
                        gid = q.GetInt32(_app.sa(87)); //"usergroupid");
                        q.Next();
                        }
                    }
                }
            // Returns 0 when the query finds no rows.
            return gid;
            }
        }

    /***USER RELATED CLASSES***/

    public class UserUtils
        {
        /// <summary>
        /// Empty class with only a no-op constructor.
        /// </summary>
        public UserUtils()
            {
            }
        }

    //Daily Work Activity Entry Table

    public class WorkActivity : SQLTable
        {
        /// <summary>
        /// Record class for work activity entries, keyed by _app.sa(95) and unique on _app.sa(96).
        /// Several lookup values are exposed as read-only properties over public fields.
        /// </summary>
        public WorkActivity()
            {
            KeyID = _app.sa(95); //"workactid";
            UniqueID = _app.sa(96); //"entryno";
            }

        public string entryno { get; set; }

        public DateTime entrydate { get; set; }
        
        public string wdgroupname { get; set; }

        public int wdgroupid { get; set; }

        public int workerid { get; set; }

        public string workactname { get; set; }
        
        public string workactdetails { get; set; }

        public string starttime { get; set; }

        public string endtime { get; set; }

        /// <summary>
        /// The underscored public fields are the only way to set these read-only properties; each
        /// starts as an empty string rather than null.
        /// </summary>
        public string _plocname = string.Empty;
        public string plocname { get { return _plocname; } }

        public int projectid { get; set; }

        public int compid { get; set; }

        public double rates { get; set; }

        public int ddocuid { get; set; }

        public string notes { get; set; }

        public string workername { get; set; }

        public int workactid { get; set; }

        public int logid { get; set; }

        public string _logno = string.Empty;
        public string logno { get { return _logno; } }

        public string _projcode = string.Empty;
        public string projcode { get { return _projcode; } }

        public string _projname = string.Empty;
        public string projname { get { return _projname; } }

        public double totaltime { get; set; }

        public string _contractno = string.Empty;
        public string contractno { get { return _contractno; } }

        public string _contractdesc = string.Empty;
        public string contractdesc { get { return _contractdesc; } }

        public string _concode = string.Empty;
        public string concode { get { return _concode; } }

        public int contractitemid { get; set; }

        public int projcontractid { get; set; }

        public string _conitemdesc = string.Empty;
        public string conitemdesc { get { return _conitemdesc; } }

        public int yearid { get; set; }

        public string tmpentryno { get; set; }

        public DateTime tmpentrydate { get; set; }

        public int ismodified { get; set; }

        public int isdelete { get; set; }

        public int tmpentryid { get; set; }


        /// <summary>
        /// Calculates timespan between start time and end time
        /// </summary>
        public static string CalTotalTime(DateTime starttime, DateTime endtime)
            {
            // Returns the hours and minutes between two times as text. If starttime is after
            // endtime, the zero TimeSpan is formatted instead.
            TimeSpan tsptime = new TimeSpan();
            // The ordering check compares full DateTime values, but the difference below uses only
            // the Hour and Minute parts, so the dates and seconds do not affect the amount.
            if (starttime <= endtime)
                {
                // Example: 09:45 to 11:15 gives hrs = 2 and min = -30. TimeSpan(2,-30,0)
                // normalises the negative minutes to 1:30, which is then formatted.
                int hrs = endtime.Hour - starttime.Hour;
                int min = endtime.Minute - starttime.Minute;
                tsptime = new TimeSpan(hrs, min, 0);
                }
            // Formatting uses the custom TimeSpan pattern returned by _app.sa(97).
            return tsptime.ToString(_app.sa(97)); //"hh\\:mm");
            }
        }
    }

/// <summary>
/// Symmetric text encryption in two steps: a Triple DES sized key is derived from a salt string,
/// and its Base64 text becomes the Rijndael key used by Encrypt and Decrypt.
/// </summary>
public class RSSEncrypt2
    {
    public RSSEncrypt2()
        {
        }

    private string GenKey(string yourkey)
        {
        //salt
        byte[] salt = Encoding.UTF8.GetBytes(yourkey);
        // The same string serves as both the password and, as UTF-8 bytes, the salt. Two
        // iterations and the hash name from _app.sa(100) are used.
        PasswordDeriveBytes pdb = new PasswordDeriveBytes(yourkey, salt, _app.sa(100), 2);
        // This provider is created only so that its IV can be passed to CryptDeriveKey.
        TripleDESCryptoServiceProvider tdesProvider = new TripleDESCryptoServiceProvider();
        //PasswordDeriveBytes generates password bytes based on the salt.           
        byte[] deskey = pdb.CryptDeriveKey(_app.sa(101), //"TripleDES", 
            _app.sa(102), //"MD5", 
            192, tdesProvider.IV);
        // CryptDeriveKey is asked for 192 bits, which is 24 bytes; their Base64 form is 32
        // characters.
        string key = Convert.ToBase64String(deskey);
        return key;
        }

    public string Encrypt(string text, string saltkey)
        {
        // The key is derived afresh on each call from saltkey; Decrypt must be given the same
        // saltkey to reverse the result.
        string skey = GenKey(saltkey);
        string plainText = text;

        //Creating the Rijndael Managed Crypto Object
        RijndaelManaged crypto = new RijndaelManaged();

        //Making the key length to 256
        crypto.KeySize = 256;

        //BlockSize is making 128
        crypto.BlockSize = 128;
        // ECB mode uses no IV, so the ciphertext carries no extra data and Decrypt needs only the
        // key to reverse it.
        crypto.Mode = CipherMode.ECB;

        // Creating the Algorithm and Converting in Byte
        byte[] keydata = Encoding.UTF8.GetBytes(skey);
        // The key is the UTF-8 bytes of the 32-character Base64 string, which is 32 bytes and
        // matches the 256-bit KeySize set above; a key of any other length would be rejected by
        // the setter.
        crypto.Key = keydata;

        byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);

        ICryptoTransform encrypto = crypto.CreateEncryptor();
        // With Rijndael's default PKCS7 padding, output is padded up to whole 16-byte blocks. For
        // example, a 5-byte plaintext becomes 16 bytes, and 24 Base64 characters after encoding.
        byte[] encryptedBytes = encrypto.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
        return Convert.ToBase64String(encryptedBytes);
        }

    public string Decrypt(string enctext, string saltkey)
        {
        //Creating the Rijndael Managed Crypto Object
        RijndaelManaged crypto = new RijndaelManaged();

        //Making the key length to 256
        crypto.KeySize = 256;

        //BlockSize is making 128
        crypto.BlockSize = 128;
        // The mode, sizes and derived key must match Encrypt's exactly for the blocks to decrypt
        // and the padding to be removed.
        crypto.Mode = CipherMode.ECB;

        //generate key from 
        string skey = GenKey(saltkey);

        // Creating the Algorithm and Converting in Byte
        byte[] keydata = Encoding.UTF8.GetBytes(skey);
        crypto.Key = keydata;
        ICryptoTransform decrypto = crypto.CreateDecryptor();
        // Convert.FromBase64String throws FormatException if enctext is not valid Base64, before
        // any decryption is attempted.
        byte[] encryptedBytes = Convert.FromBase64String(enctext);
        // TransformFinalBlock also removes the padding; a wrong saltkey usually produces invalid
        // padding and a CryptographicException rather than wrong text.
        byte[] plainBytes = decrypto.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
        // The bytes are read back as UTF-8, mirroring the encoding used in Encrypt.
        return Encoding.UTF8.GetString(plainBytes);
        }
    }
