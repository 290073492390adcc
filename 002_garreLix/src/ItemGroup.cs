/*
 * ItemGroup maps group records keyed by igid, with igname as its unique column. ShowList lists the
 * current company's groups in a popup sorted by igname, with an add-new option, and returns the
 * picked rows or null.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using teldeVex;

namespace garreLix
{
    public class ItemGroup : SQLTable
    {
        public string igcode { get; set; }
        public string igname { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }

        public ItemGroup()
        {
            this.KeyID = "igid";
            this.UniqueID = "igname";
        }

        public static System.Data.DataRow[] ShowList(System.Windows.Forms.Control x)
        {
            System.Data.DataRow[] drs = null;
            PopupForm pForm = new PopupForm();
            pForm.Titles = "Code,150,Description ,300,Id,0";
            pForm.Columns = "igcode,igname,igid";
            pForm.ColSeq = "igcode,igname";
            pForm.ShowAddNew = true; 
            pForm.DataCtrls = "TEXTBOX,100,TEXTBOX,100";
            // The position argument is always null here, and no filter beyond compid is added.
            if (pForm.Show("lkpitemgroup", "compid = " + UserProfile.compid, "igname", x, null, string.Empty, string.Empty))
            {
                drs = pForm.selrows;
            }
            // Close and Dispose run before the return, so the form is released whether or not a
            // row was picked.
            pForm.Close();
            pForm.Dispose();
            pForm = null;
            return drs;
        }
    }
}
