/*
 * ItemCategory maps category records keyed by icid, with icname as its unique column. ShowList
 * opens a popup of the current company's categories, sorted by icname, which also offers adding a
 * new entry through two text boxes. It returns the picked rows or null.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;

using teldeVex;

namespace garreLix
{
    public class ItemCategory : SQLTable
    {
        public string iccode { get; set; }
        public string icname { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int issystem { get; set; }

        public ItemCategory()
        {
            this.KeyID = "icid";
            this.UniqueID = "icname";
        }

        public static System.Data.DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point? p = null, string fp = "")
        {
            PopupForm pForm = new PopupForm();
            System.Data.DataRow[] drs = null;
            pForm.Titles = "Code,100,Description,300,Id,0";
            pForm.Columns = "iccode,icname,icid";
            pForm.ColSeq = "iccode,icname";
            pForm.ShowAddNew = true;
            pForm.DataCtrls = "TEXTBOX,100,TEXTBOX,100";

            string strClause = string.Empty;
            // fp is compared case-sensitively: MINUS lists only issystem 0 and PLUS lists 0 and 1.
            // Any other value, including the default empty string, adds no issystem filter.
            if (fp == "MINUS")
            {
                strClause = " and issystem in (0) "; 
            }
            if (fp == "PLUS")
            { 
                strClause = " and issystem in (0,1) ";
            }

            // Show gets the table, the company condition plus any issystem clause, and icname as
            // the sort column.
            if (pForm.Show("lkpitemcategory", "compid = " + UserProfile.compid + strClause , "icname", x, p, string.Empty, string.Empty))
            {
                drs = pForm.selrows;
            }

            pForm.Close();
            pForm.Dispose();
            pForm = null;
            return drs;
        }
    }
}
