/*
 * SubcontractProgEntry is a SQLTable record for a progress entry against a subcontractid, with
 * total, completed and retained costs. Its constructor uses the same UniqueID StringTable entry as
 * StkTransHeader. Contract number, project code and project name are read-only getters over public
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class SubcontractProgEntry : SQLTable
    {
        /// <summary>
        /// The three backing fields start empty and change only when assigned directly.
        /// </summary>
        public string _contractno = string.Empty;
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public SubcontractProgEntry()
        {
            KeyID = StringTable.elf(1330951831);
            UniqueID = StringTable.elf(1331039656);
        }


        public string contractno
        {
            get
            {
                return _contractno;
            }
        }
        public string projname
        {
            get
            {
                return _projname;
            }
        }
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }

        public int projectid { get; set; }
        public string entryno { get; set; }
        public DateTime entrydate { get; set; }
        public int subcontractid { get; set; }
        public DateTime startdate { get; set; }
        public DateTime enddate { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public int ddocuid { get; set; }
        public double totalcost { get; set; }
        public double completedcost { get; set; }
        public double retainedcost { get; set; }
        public string notes { get; set; }
    }
}
