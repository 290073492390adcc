/*
 * Screens is a SQLTable record for screen entries. Two ShowList overloads open a PopupForm over
 * the screens table and return the picked rows or null. Both filter on compid=1 and differ only in
 * how they build the extra condition.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;


namespace garreLix
{
    public class Screens : SQLTable
    {
        public Screens()
        {
            KeyID = StringTable.elf(1331063194);
            UniqueID = StringTable.elf(1331062867);
        }


        public string screenname { get; set; }
        public string modulename { get; set; }
        public int odd { get; set; }
        public string reskey { get; set; }
        public string groupname { get; set; }
        public int ordersrno { get; set; }
        public string objecttype { get; set; }

        /// <summary>
        /// Only whether donotshowhidden is non-empty matters. Any value, for example "yes", is
        /// replaced by the condition odd &lt;&gt; 1, so the caller's own text never reaches the
        /// query.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, string donotshowhidden = "")
        {
            DataRow[] s = null;
            PopupForm pf = new PopupForm();
            pf.Titles = "MODULE,100,GROUP NAME,100,SCREEN NAME,150";
            pf.Columns = "modulename,groupname,screenname";
            if (donotshowhidden != string.Empty) { donotshowhidden = " and odd <> 1"; }
            if (pf.Show("screens", "compid=1" + donotshowhidden, StringTable.elf(1331062867), x, p))
                s = pf.selrows;
            return s;
        }

        /// <summary>
        /// With the defaults, the list is limited to six named task and milestone screens. Passing
        /// showspecificscreens false and getwebaccess false leaves cond empty and lists every
        /// compid=1 screen.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, bool showspecificscreens = true, bool getwebaccess = false)
        {
            DataRow[] s = null;
            string cond = string.Empty;
            PopupForm pf = new PopupForm();
            pf.Titles = "MODULE,100,GROUP NAME,100,SCREEN NAME,150";
            pf.Columns = "modulename,groupname,screenname";
            if (showspecificscreens) { cond = " and screenname in('Add Task','Modify Task','Update Progress','Create Milestone','Edit Milestone','Delete Milestone')"; }
            // When both flags are true, this replaces the screen-name filter rather than adding to
            // it.
            if (getwebaccess) { cond = " and odd=1 and objecttype='Form'"; }
            if (pf.Show("screens", "compid=1" + cond, StringTable.elf(1331062867), x, p))
                s = pf.selrows;
            return s;
        }
    }
}
