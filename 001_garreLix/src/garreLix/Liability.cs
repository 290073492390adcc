/*
 * A SQLTable-derived record with code, description, notes, company and document id; the
 * constructor sets KeyID and UniqueID from string-table entries.
 */
using System;

namespace garreLix
{
    public class Liability : SQLTable
    {
        public Liability()
        {
            this.KeyID = StringTable.elf(1331098868);
            this.UniqueID = StringTable.elf(1330984922);
        }

        public String liabcode { get; set; }
        public String liabdesc { get; set; }
        public int compid { get; set; }
        public String notes { get; set; }
        public int ddocuid { get; set; }
    }
}
