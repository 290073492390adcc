/*
 * Holds a cost type with its category name and description, and shows a popup of the current
 * company's cost types for picking.
 */
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public class CostType : SQLTable
    {
        public CostType()
        {
            this.KeyID = "ctid";
            this.UniqueID = "ctcode";
        }
       public string ctcode { get; set; }
       public string ctcatname { get; set; }
       public string ctdesc { get; set; }
       public string notes { get; set; }
       public int compid { get; set; }
       public int ddocuid { get; set; }

        /// <summary>
        /// Lists costtype rows for UserProfile.compid, optionally shown at p. Returns the picked
        /// rows or null, then closes and disposes the form.
        /// </summary>
        public static DataRow[] ShowList(Control x, System.Drawing.Point? p = null)
        {
            DataRow[] popdr = null;

            PopupForm dg = new PopupForm();
            dg.Titles = "SlNo,40,Code,100,Name,150,Description,150,Notes,100";
            dg.Columns = "ctid,ctcode,ctcatname,ctdesc,notes";
            if (dg.Show("costtype", "compid=" + UserProfile.compid, "ctid", x, p))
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
