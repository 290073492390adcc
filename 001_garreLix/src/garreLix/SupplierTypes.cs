/*
 * SupplierTypes is a SQLTable record with one supptype value, and its ShowList opens a PopupForm
 * over suppliertypes. The condition argument is empty, so no company filter applies and every type
 * is listed.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace garreLix
{
    public class SupplierTypes:SQLTable
    {
        public SupplierTypes()
        {
            KeyID = StringTable.elf(1330975272);
        }

        public string supptype { get; set; }

        public static DataRow[] ShowList(Control x)
        {
            DataRow[] s = null;
            PopupForm p = new PopupForm();
            p.Titles = "SUPPLIER TYPE,150";
            p.Columns = "supptype";
            if (p.Show("suppliertypes"
                , string.Empty, StringTable.elf(1331071941), x))
                s = p.selrows;
            p.Close();
            p.Dispose();
            p = null;
            return s;
        }
    }
}
