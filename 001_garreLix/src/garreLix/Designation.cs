using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Designation record, keyed on desigid with designame unique.
    /// </summary>
    public class Designation : SQLTable
    {
        public Designation()
        {
            this.KeyID = "desigid";
            this.UniqueID = "designame";
        }
       public string designame { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the current company's designations and returns the selected rows, or null.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "Designation Name,150,Id,0";
            dg.Columns = "designame,desigid";
            dg.ShowAddNew = true;
            if (dg.Show("Designation", "compid=" + UserProfile.compid, "designame", x))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
