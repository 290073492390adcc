/*
 * Represents a project location keyed by plocid, with plocname named as UniqueID, holding the
 * supervisor id and name, company, year and notes as plain properties. Its ShowList opens a
 * PopupForm over the projlocation table with name, supervisor and id columns and passes back the
 * selected rows.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace garreLix
{
    public class ProjLocation : SQLTable
    {
        public ProjLocation()
            : base()
        {
            KeyID = "plocid";
            // plocname is also the column ShowList passes to PopupForm.Show as its third argument.
            UniqueID = "plocname";
        }

        public string plocname
        {
            get;
            set;
        }

        public int supid
        {
            get;
            set;
        }
        public string supname
        {
            get;
            set;
        }
        
        public int compid
        {
            get;
            set;
        }
        
        public int yearid
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        /// <summary>
        /// Passes an empty filter, unlike the other lists here that add t1.compid. It lists every
        /// row of projlocation and returns null when nothing is chosen.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] rows = null;

            PopupForm popform = new PopupForm();

            // The id column is given width 0, while plocname and supname get 100 and 150.
            popform.Titles = "Code Name,100,Name,150,Id,0";
            popform.Columns = "plocname,supname,plocid";

            if (popform.Show("projlocation", string.Empty, "plocname", x, default(Point?), string.Empty, string.Empty))
            {
                rows = popform.selrows;
            }
            return rows;
        }
    }
}
