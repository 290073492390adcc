/*
 * SubmittalEntry is an internal SQLTable record, since the class has no access modifier. Its
 * ShowList lists the current company's and year's entries in a PopupForm. Project, customer and
 * user names are read-only getters over public fields declared after the properties.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace garreLix
{
    class SubmittalEntry:SQLTable
    {
        public SubmittalEntry()
        {
            KeyID = StringTable.elf(1330953437);
        }


        public string entryno { get; set; }
        public DateTime entrydate { get; set; }
        public string subtype { get; set; }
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
        public string custname
        {
            get
            {
                return _custname;
            }
        }
        public string txtnotes { get; set; }
        public string username
        {
            get
            {
                return _username;
            }
        }
        public string approvedby { get; set; }
        public DateTime appdate { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public int createdbyid { get; set; }
        public int projectid { get; set; }
        /// <summary>
        /// These fields start empty. Placing them after the properties makes no difference, because
        /// field initializers run before the constructor body.
        /// </summary>
        public string _projname = string.Empty;
        public string _projcode = string.Empty;
        public string _username = string.Empty;
        public string _custname = string.Empty;

        public static DataRow[] ShowList(Control x)
        {
            PopupForm p = new PopupForm();
            DataRow[] s = null;
            p.Titles = "ENTRY-NO/DATE/CUST/PROJ-NAME/TYPE";
            p.Columns = "entryno,ddocuno,entrydate,empname,projname,subtype";
            // custname is aliased empname, the name used in Columns. The same StringTable entry
            // used as KeyID is added to the select list and passed as Show's key. The joins reach
            // the project, document, customer and the creating user through createdbyid.
            if (p.Show("Select sub.*,projcode,projname,username,custname as empname," + StringTable.elf(1330953437) + " from submittalentry sub " +
                "left join pmprojmast on pmprojmast.projectid=sub.projectid " +
                "left join finddocum on finddocum.ddocuid=sub.ddocuid " +
                "left join customers on customers.custid=sub.custid " +
                "left join users on users.userid=sub.createdbyid",
                " where compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid, StringTable.elf(1330953437), x))
                s = p.selrows;
            p.Close();
            p.Dispose();
            p = null;
            return s;
        }
    }
}
