using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Complaint group record, keyed on complgroupid with groupcode unique.
    /// </summary>
    public class ComplGroups : SQLTable
    {
        public ComplGroups()
        {
            this.KeyID = "complgroupid";
            this.UniqueID = "groupcode";
        }
       public string groupcode { get; set; }
       public string groupname { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the current company's complaint groups and returns the selected rows, or null.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "Group Name,150,Group Code,80,Id,0";
            dg.Columns = "groupname,groupcode,complgroupid";
            if (dg.Show("ComplGroups", "compid=" + UserProfile.compid, "groupname", x))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
