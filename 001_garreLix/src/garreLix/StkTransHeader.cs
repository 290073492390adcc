/*
 * A SQLTable record with KeyID and UniqueID set from StringTable, holding an entry number, date,
 * company, year, document id, notes and totalcost, with no logic.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class StkTransHeader : SQLTable
    {
        public StkTransHeader()
        {
            KeyID = StringTable.elf(1330922977);
            UniqueID = StringTable.elf(1331039656);
        }

        public string entryno { get; set; }
        public DateTime entrydate { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public string notes { get; set; }
        public int ddocuid { get; set; }
        public double totalcost { get; set; }
    }
}
