using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Department record, keyed on deptid with deptcode unique.
    /// </summary>
    public class Department : SQLTable
    {
        public Department()
        {
            this.KeyID = "deptid";
            this.UniqueID = "deptcode";
        }
       public string deptcode { get; set; }
       public string deptname { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the current company's departments and returns the selected rows, or null.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "Department Code,100,Department Name,150,Id,0";
            dg.Columns = "deptcode,deptname,deptid";
            dg.ShowAddNew = true;
            if (dg.Show("Department", "compid=" + UserProfile.compid, "deptcode", x, p))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
