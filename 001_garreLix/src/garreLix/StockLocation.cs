/*
 * StockLocation is a SQLTable record for a named location with an isdefault flag. Its ShowList
 * opens a PopupForm limited to UserProfile.compid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;


namespace garreLix
{
    public class StockLocation : SQLTable
    {
        public StockLocation()
        {
            KeyID = StringTable.elf(1331099576);
            UniqueID = StringTable.elf(1330976594);
        }


        public string locname { get; set; }
        public int compid { get; set; }
        public string notes { get; set; }
        public int isdefault { get; set; }

        /// <summary>
        /// Lists the current company's stock locations.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "ID,100,LOCATION,100";
            f.Columns = "id,locname";
            // Titles pair each header with a number, as in "ID,100,LOCATION,100". The form is
            // closed and disposed whether or not a row was picked, and s is null when Show returns
            // false.
            if (f.Show("stocklocation",
                "compid=" + UserProfile.compid, StringTable.elf(1331099596), x, p))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }
    }
}
