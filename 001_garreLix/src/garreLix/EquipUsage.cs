/*
 * Holds an equipment usage entry that links a project, a contract and a contract item, keyed by
 * equipuseid and unique by entryno. Codes and descriptions for display come from public fields
 * rather than from setters.
 */
using System;
using System.Windows.Forms;
using iDelPiBiz;
using teldeVex;

namespace garreLix
{
    public class EquipUsage : SQLTable
    {
        /// <summary>
        /// These six fields back the read-only display properties below. They start as empty
        /// strings and can be filled only by assigning the fields directly.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _contractno = string.Empty;
        public string _contractdesc = string.Empty;
        public string _itemcode = string.Empty;
        public string _itemdesc = string.Empty;
        public EquipUsage()
        {
            this.KeyID = "equipuseid";
            this.UniqueID = "entryno";
        }
       public string entryno { get; set; }
       public DateTime entrydate { get; set; }
       public int projectid { get; set; }
       /// <summary>
       /// The display properties have no setter and simply return their field, so each one reads as
       /// "" until its field is set.
       /// </summary>
       public string projcode { get { return _projcode; } }
       public string projname { get { return _projname; } }
       public int projcontractid { get; set; }
       public string contractno { get { return _contractno; } }
       public string contractdesc { get { return _contractdesc; } }
       public int contractitemid { get; set; }
       public string itemcode { get { return _itemcode; } }
       public string itemdesc { get { return _itemdesc; } }
       public string notes { get; set; }

       public int compid { get; set; }
       public int ddocuid { get; set; }
       public int yearid { get; set; }

    }
}
