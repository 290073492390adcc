/*
 * Holds a company record as typed properties, including a logo image, and shows a popup that lists
 * companies and returns the rows the user picks. The popup is created, shown, read and released
 * inside one static call, so no form outlives it.
 */
using System.Data;
using System.Drawing;

namespace garreLix
{
    public class Company : SQLTable
    {
        public Company()
        {
            this.KeyID = "compid";
            this.UniqueID = "compcode";
        }
       public string compcode { get; set; }
       public string compname { get; set; }
       public string address { get; set; }
       public string city { get; set; }
       public string state { get; set; }
       public string zip { get; set; }
       public string country { get; set; }
       public string phoneno { get; set; }
       public string federaltaxid { get; set; }
       public string statetaxid { get; set; }
       public string faxno { get; set; }
       public string empno { get; set; }
       public string notes { get; set; }
       public System.Drawing.Image complogo { get; set; }
       public int cgid { get; set; }
       public string address1 { get; set; }
       public string cgname { get; set; }
       public int isdefault { get; set; }
       public string email { get; set; }
       public int isdeleted { get; set; }
       public int ddocuid { get; set; }
       public int issamplecomp { get; set; }


        /// <summary>
        /// Titles here are separated by semicolons with no widths, while most lists in this code
        /// use comma-separated title,width pairs; each title matches a Columns entry in the same
        /// position.
        /// </summary>
        public static DataRow[] Showlist(System.Windows.Forms.Control x)
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "#;Comp Code;Comp Name;Mobile;Email;Tax ID;State No;Fax";
            dg.Columns = "slno,compcode,compname,phoneno,email,federaltaxid,statetaxid,faxno";
            // The filter is not limited to UserProfile.compid, so every company with a non-empty
            // name appears; in SQL a NULL compname also fails the <> test. The picked rows come
            // back only when Show returns true, otherwise null.
            if (dg.Show("Comp list in popup", "compname <> ''", "Company", x))
            {
                popdr = dg.selrows;
            }
            // selrows is copied before Close and Dispose, so the returned array is taken while the
            // form is still live.
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }
    }
}
