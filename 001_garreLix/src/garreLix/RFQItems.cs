/*
 * A SQLTable record that sets only KeyID, holding one item line with its item and icid
 * identifiers, quantity, unit and expdeldate, tied to a parent through rfqid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class RFQItems:SQLTable
    {
        public RFQItems()
        {
            KeyID = StringTable.elf(1330908894);
        }


        public string icname { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string unitcode { get; set; }
        public double quantity { get; set; }
        public DateTime expdeldate { get; set; }
        public int itemid { get; set; }
        public int icid { get; set; }
        public int rfqid { get; set; }
    }
}
