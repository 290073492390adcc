/*
 * Holds a delivery-terms record with its code, text and notes, and shows a popup of the current
 * company's terms for picking.
 */
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public class DelTerms : SQLTable
    {
        public DelTerms()
        {
            this.KeyID = "dtid";
            this.UniqueID = "deltermcode";
        }
       public string deltermcode { get; set; }
       public string delterms { get; set; }
       public int compid { get; set; }
       public int ddocuid { get; set; }
       public string notes { get; set; }

        /// <summary>
        /// Filters delterms on compid equal to UserProfile.compid. Returns the picked rows when
        /// Show returns true, otherwise null, and closes and disposes the form in both cases.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] popdr = null;

            PopupForm dg = new PopupForm();
            dg.Titles = "#,40,Code,100,Name,150,Notes,150";
            dg.Columns = "dtid,deltermcode,delterms,notes";
            if (dg.Show("delterms", "compid=" + UserProfile.compid, "dtid",x))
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
