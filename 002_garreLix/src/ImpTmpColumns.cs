/*
 * A table-mapped record for one column of an import template, keyed by the "templatecolid" column.
 */
using Elegant.Ui;

namespace garreLix
{
    public class ImpTmpColumns : SQLTable
    {
        public int templateid { get; set; }
        public string columnname { get; set; }
        public string fieldname { get; set; }
        public int mandatory { get; set; }

        public ImpTmpColumns()
        {
            KeyID = "templatecolid";
        }
    }
}
