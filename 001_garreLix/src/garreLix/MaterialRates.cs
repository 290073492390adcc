/*
 * Maps an item-rate record keyed by rateid onto SQLTable, with item, unit, rate and project-link
 * properties. A static picker lists the current company's rates for one project and project
 * contract in a PopupForm and returns the rows the user selects.
 */
using garlaTecBiz;

namespace garreLix
{
    public class MaterialRates : SQLTable
    {
        #region Constructors (1)

        public MaterialRates()
        {
            KeyID = "rateid";
        }

        #endregion Constructors

        #region Fields (1)

        /// <summary>
        /// Backing value for the read-only citemcode. It is separate from the itemcode
        /// auto-property, so setting itemcode does not change citemcode.
        /// </summary>
        public string _itemcode = string.Empty;

        #endregion Fields

        #region Properties (8)
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public double rate { get; set; }
        public string unitcode { get; set; }
        public int itemid { get; set; }
        public int labtempid { get; set; }

        public string citemcode
        {
            get { return _itemcode; }
        }

        public int contractitemid { get; set; }
        #endregion




        /// <summary>
        /// Returns null when pf.Show reports no selection. With the default zero ids the filter
        /// reads projectid = 0 and projcontractid = 0, so only rows stored with zero ids are
        /// listed, not every rate.
        /// </summary>
        public static System.Data.DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point ? p = null, int projectid = 0,int projcontractid = 0)
        {
            PopupForm pf = new PopupForm();
            System.Data.DataRow[] d = null;
            pf.Titles = " Item Code ;30~Item Name ;100~Unit ;40~Rate ;50";
            pf.Columns = "itemcode~itemname~unitcode~rate";
            string wstr = string.Empty;
            wstr = " and it.projectid = " + projectid + " and it.projcontractid = " + projcontractid;


            if (pf.Show("it.itemcode,it.itemname,un.unitcode,it.rate", "mast_itemrates it inner join mast_units un on un.unitid=it.unitid" + " where it.compid=" + UserProfile.compid + wstr + "", "rateid", x, p))
                d = pf.selrows;

            pf.Close();
            pf.Dispose();
            pf = null;
            return d;
        }

    }
}
