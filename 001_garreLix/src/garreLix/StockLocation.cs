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
        /// Lists the current company's stock locations. rowno comes from a MySQL user variable that
        /// the joined subquery resets to 0. It restarts at 1 on every query, so it is a display
        /// number, not a stored id.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "ID/LOCATION";
            f.Columns = "rowno,locname";
            if (f.Show("Select stocklocation.*, (@rowindex:=@rowindex + 1) as rowno from stocklocation" +
                " left join (SELECT @rowindex := 0) b ON true",
                " where compid=" + UserProfile.compid, StringTable.elf(1331099596), x, p))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }
    }
}
