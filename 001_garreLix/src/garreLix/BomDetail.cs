/*
 * Bill-of-material line record on SQLTable keyed by bomdid. bomid ties each line to a BomHeader,
 * and each line names an item with its unit, unit type, qty and per value.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace garreLix
{
    public class BomDetail : SQLTable
    {
        public BomDetail()
        {
            KeyID = "bomdid";
            
        }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public int itemid { get; set; }
        public string unit { get; set; }
        public double qty { get; set; }
        public double per { get; set; }
        public int bomid { get; set; }
        public string unittype { get; set; }


    }
}
