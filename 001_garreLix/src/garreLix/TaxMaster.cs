/*
 * TaxMaster is a SQLTable record for a tax code with its rate, application date and two account
 * ids, dbaccid and craccid. Its ShowList opens a PopupForm over taxmaster limited to
 * UserProfile.compid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;

namespace garreLix
{
    public class TaxMaster: SQLTable
    {
        public TaxMaster()
        {
            KeyID = StringTable.elf(1331070063);
            UniqueID = StringTable.elf(1330989619);
        }
        

        public string taxcode { get; set; }
        public string taxname { get; set; }
        public double taxrate { get; set; }
        public DateTime appdate { get; set; }
        public int dbaccid { get; set; }
        public int craccid { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }

        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "TAXCODE,100,TAXNAME,150";
            f.Columns = "taxcode,taxname";
            // Like StockLocation, Show gets a table name and a bare condition with no "where",
            // while the joined lists pass a full select and a where-prefixed string. s stays null
            // unless Show returns true.
            if (f.Show("taxmaster", "compid=" + UserProfile.compid, StringTable.elf(1331101122), x, p))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }
    }
}
