/*
 * Holds a contact group name tied to a company, and offers a popup that lists the current
 * company's groups.
 */
using System.Data;

namespace garreLix
{
    public class ContactGroup : SQLTable
    {
        public ContactGroup()
        {
            this.KeyID = "cgid";
            this.UniqueID = "cgname";
        }
       public string cgname { get; set; }
       public int compid { get; set; }




        public static DataRow[] ShowList(System.Windows.Forms.Control x)
        {
            DataRow[] popdr = null;

            PopupForm dg = new PopupForm();
            dg.Titles = "#,40,Group Name,150";
            dg.Columns = "cgid,cgname";
            // Only rows whose compid equals UserProfile.compid are listed. The picked rows come
            // back when Show returns true, otherwise null.
            if (dg.Show("contactgroup", "compid=" + UserProfile.compid, "cgid", x))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
