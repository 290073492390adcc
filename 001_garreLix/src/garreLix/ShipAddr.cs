using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Shipping address record, keyed on shipaddrid with shiploc unique.
    /// </summary>
    public class ShipAddr : SQLTable
    {
        public ShipAddr()
        {
            this.KeyID = "shipaddrid";
            this.UniqueID = "shiploc";
        }
       public string shiploc { get; set; }
       public string shipaddress { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the current company's shipping addresses and returns the selected rows, or null;
        /// p places the list inside x, e.g. under a grid cell.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "Location,120,Address,200,Id,0";
            dg.Columns = "shiploc,shipaddress,shipaddrid";
            if (dg.Show("ShipAddr", "compid=" + UserProfile.compid, "shiploc", x, p))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
