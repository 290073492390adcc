/*
 * A SQLTable record with only KeyID set, linking a compliance code and name to a subcontractid
 * with an integer status. complid is held as a string.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace garreLix
{
    public class SubcontractCompliance : SQLTable
    {
        public SubcontractCompliance()
        {
            KeyID = StringTable.elf(1330924772);
        }


        public string complcode { get; set; }
        public string complname { get; set; }
        public string complid { get; set; }
        public int status { get; set; }
        public int subcontractid { get; set; }
    }
}
