/*
 * Holds a contract item with its rate group, tax, unit and unit cost, and shows a popup that lists
 * the current company's contract items for picking.
 */
using System.Data;
namespace garreLix
{
    public class ContractItemMaster : SQLTable
    {
        public ContractItemMaster()
        {
            this.KeyID = "cimid";
            this.UniqueID = "cimcode";            
        }
       public string cimcode { get; set; }
       public string cimdesc { get; set; }
       public string rgname { get; set; }
       public string taxcode { get; set; }
       public int taxid { get; set; }
       public string unit { get; set; }
       public double unitcost { get; set; }
       public string billingtype { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
       public int rgid { get; set; }
       public int unitid { get; set; }
       public string rgcode { get; set; }
       public int ddocuid { get; set; }
       public string itemtype { get; set; }

        /// <summary>
        /// The optional point p is passed to Show. Returns selrows when Show returns true,
        /// otherwise null, and closes and disposes the form either way.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point? p = null)
        {
            PopupForm dg = new PopupForm();

            DataRow[] popdr = null;
            // Headings pair with widths and follow Columns by position, so Selling Rate shows the
            // unitcost column.
            dg.Titles = "...,40,Item Code,100,Item Description,200,Group,100,Selling Rate,80";
            dg.Columns = "cimid,cimcode,cimdesc,rgname,unitcost";
            if (dg.Show("contractitemmaster", "compid=" + UserProfile.compid, "cimid", x, p))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }
    }
}
