/*
 * Holds an equipment rate row and shows a popup of Equipment_Rates for one project and contract of
 * the current company, limited to codes that appear in equiprates.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data;
using garreLix;
using iDelPiBiz;
using teldeVex;

namespace garreLix
{
    public class EquipRates : SQLTable
    {
        /// <summary>
        /// Backing store for the read-only citemcode property; it starts empty, so citemcode is not
        /// null unless this field is set to null.
        /// </summary>
        public string _itemcode = string.Empty;
        public EquipRates()
        {
            this.KeyID = "rateid";
        }
       public string itemcode { get; set; }
       public string itemname { get; set; }
       public double rate { get; set; }
       /// <summary>
       /// Has no setter. The value changes only when _itemcode is assigned.
       /// </summary>
       public string citemcode { get { return _itemcode; } }
       public string unitcode { get; set; }
       public int itemid { get; set; }
       public int labtempid { get; set; }
       public int contractitemid { get; set; }

        /// <summary>
        /// projectid and projcontractid default to 0, and they are always added to the filter, so
        /// leaving them out matches only rows whose ids are 0.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point? p = null, int projectid = 0, int projcontractid = 0)
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "...;Item Code;Description;Rate";
            dg.Columns = "slno,eqcode,eqdesc,rate";

            string qry1 = string.Empty;
            object[] qry2 = new object[4];
            qry2[0] = " and projectid=";
            qry2[1] = projectid;
            qry2[2] = " and projcontractid=";
            qry2[3] = projcontractid;
            // string.Concat turns each boxed int into text. For example, projectid 5 and
            // projcontractid 2 give " and projectid=5 and projcontractid=2".
            qry1 = string.Concat(qry2);
            // The subquery keeps only rows whose eqcode appears as a cimcode in equiprates.
            // Returns the picked rows, or null when Show returns false.
            if (dg.Show("Equipment_Rates", "compid=" + UserProfile.compid + qry1 + "and (eqcode in (select cimcode from equiprates)) ", "rateid", x, p))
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
