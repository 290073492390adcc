/*
 * RFIEntry is a SQLTable record whose constructor sets KeyID and UniqueID from StringTable
 * entries. Its stored values are plain auto-properties, and its project code and name are
 * read-only properties backed by public fields. The static ShowList opens a PopupForm over the
 * current company's and year's RFIs and returns the rows the user picks, or null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;


namespace garreLix
{
    public class RFIEntry : SQLTable
    {
        /// <summary>
        /// Both backing fields start empty, so projcode and projname return an empty string until
        /// something assigns the fields directly. The properties have no setters.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public RFIEntry()
        {
            KeyID = StringTable.elf(1330908649);
            UniqueID = StringTable.elf(1330975808);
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
        public DateTime rfidate { get; set; }
        public string rfino { get; set; }
        public int projectid { get; set; }
        public string custname { get; set; }
        public int custid { get; set; }
        public string reqtitle { get; set; }
        public string reqtext { get; set; }
        public string reqbyname { get; set; }
        public string reqbyphone { get; set; }
        public string reqbyfax { get; set; }
        public DateTime requireddate { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int yearid { get; set; }

        public static DataRow[] ShowList(Control x)
        {
            PopupForm p = new PopupForm();
            DataRow[] s = null;
            p.Titles = "RFI-NO/REF-NO/DATE/CUSTOMER/STATUS";
            p.Columns = "rfino,ddocuno,rfidate,custname,status";
            // The staff name joined through reqby is aliased reqbyName. The same StringTable entry
            // used as KeyID is spliced into the select list and also passed as Show's key
            // argument. s stays null unless Show returns true, and the form is closed and disposed
            // either way.
            if (p.Show("Select rfitm.*,ddocuno,projcode,projname,custname,staffname as reqbyName," + StringTable.elf(1330908649) + " from rfientry rfitm " +
                "left join pmprojmast on pmprojmast.projectid=rfitm.projectid " +
                "left join finddocum on finddocum.ddocuid=rfitm.ddocuid " +
                "left join customers on customers.custid=rfitm.custid " +
                "left join pmprojstaff on pmprojstaff.staffid=rfitm.reqby",
                " where compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid, StringTable.elf(1330908649), x))
                s = p.selrows;
            p.Close();
            p.Dispose();
            p = null;
            return s;
        }
    }
}
