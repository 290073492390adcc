/*
 * Holds a compl code with its group and company, and shows a popup of the current company's codes
 * for the user to pick from.
 */
using System.Data;
using iDelPiBiz;
using garreLix;
using teldeVex;
using System.Windows.Forms;

namespace garreLix
{
     public class ComplCodes : SQLTable
    {
         public ComplCodes()
        {
            this.KeyID = "complid";
            this.UniqueID = "complcode";

        }
       public string complcode { get; set; }
       public string complname { get; set; }
       public int groupid { get; set; }
       public string notes { get; set; }
       public string groupname { get; set; }
       public string groupcode { get; set; }
       public int compid { get; set; }
       public int ddocuid { get; set; }

        /// <summary>
        /// Returns the picked rows when Show returns true and null otherwise. The optional point p
        /// is passed through to Show, and the form is closed and disposed on both paths.
        /// </summary>
        public static DataRow[] ShowList(Control x, System.Drawing.Point? p = null)
        {
            DataRow[] popdr = null;

            PopupForm dg = new PopupForm();
            // Each heading is followed by its width, and headings line up with Columns by
            // position, so "..." sits over complid.
            dg.Titles = "...,40,DeptCode,100,Dept Name,150,Notes,150";
            dg.Columns = "complid,complcode,complname,notes";

            if (dg.Show("complcodes", "compid=" + UserProfile.compid, "complid", x, p))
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
