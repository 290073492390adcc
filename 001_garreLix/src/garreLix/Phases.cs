/*
 * Models a project phase of a company and lists the current company's phases in a PopupForm,
 * returning the rows picked.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace garreLix {
    public class Phases : SQLTable {
        public Phases() {
            KeyID = "phaseid";
            UniqueID = "phasecode";
        }
        public string phasecode {get; set;}
        public string phasedesc {get; set;}
        public string notes { get; set; }
        public int compid {get; set;}
        public double minprojper {get; set;}
        public int ddocuid { get; set; }

        #region methods
        /// <summary>
        /// p goes straight to PopupForm.Show and is null when omitted; cRows stays null when Show
        /// returns false, and the form is closed, disposed and released on both paths before
        /// returning.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p=null)
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            f.Titles = "ID,40,CODE,80,DESCRIPTION,200";
            f.Columns = "phaseid,phasecode,phasedesc";
            if (f.Show("phases", "compid=" + UserProfile.compid, "phasecode", x, p))
            {
                cRows = f.selrows;
            }
            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }
        #endregion
    }
}
