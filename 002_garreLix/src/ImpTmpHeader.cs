/*
 * A table-mapped import template header, keyed by "templateid" and kept unique by its template
 * name.
 */
using Elegant.Ui;

namespace garreLix
{
    public class ImpTmpHeader : SQLTable
    {
        public string templatename { get; set; }
        public string importfiletype { get; set; }
        public string delimeter { get; set; }

        public ImpTmpHeader()
        {
            KeyID = "templateid";    
            UniqueID = "templatename";
        }
    }
}
