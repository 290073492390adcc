/*
 * Models one item of a project contract, tied to it by projcontractid, with quantity, cost, tax,
 * retainage, markup and billing type. ShowList lists one contract's items from vw_ProjContractItem
 * in a PopupForm, optionally filtered by billing type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace garreLix {
    public class ProjContractItem : SQLTable {
        public ProjContractItem() {
            KeyID = "contractitemid";
            // Only contractitemid is named, as KeyID; UniqueID is the empty string.
            UniqueID = string.Empty;
        }

        public string itemcode { get; set; }
        public string itemdesc { get; set; }
        public string rgname { get; set; }
        public string taxcode { get; set; }
        public string taxname { get; set; }
        public double taxrate { get; set; }
        public double taxamt { get; set; }
        public string unit { get; set; }
        public double unitqty { get; set; }
        public double unitcost { get; set; }
        public double totalcost { get; set; }
        public DateTime startdate { get; set; }
        public double retainage { get; set; }
        public string billingtype { get; set; }
        public double markup { get; set; }
        public int projcontractid { get; set; }
        public int cimid { get; set; }
        public int taxid { get; set; }
        public string rgcode { get; set; }
        public int rgid { get; set; }
        public double retainamt {get; set;}
        public double markupamt { get; set; }

        #region Popup

        public static DataRow[] ShowList(Control x, Point? p = null, int projcontractid = 0, string billtype="")
        {
            PopupForm f = new PopupForm();
            DataRow[] cRows = null;
            // The twelve titles match the twelve columns by position; voamt comes from the view
            // and has no matching property on this class.
            f.Titles = "ID,100,ITEMCODE,100,DESCRIPTION,200,UNIT,100,QTY,100,RATE,100,"
                + "Amount,0,Retained,0,Retainage,0,Item,0,Tax,0,Variation,0";
            f.Columns = "contractitemid,itemcode,itemdesc,unit,unitqty,unitcost,"
                + "totalcost,retainamt,retainage,cimid,taxid,voamt";
            string strwhrclause = string.Empty;
            // A billtype of "AMOUNT" is replaced by a RATE filter; any other nonempty value
            // filters on itself with single quotes doubled, so FIXED gives billingtype='FIXED'.
            if (billtype != string.Empty) {
                strwhrclause = " AND billingtype='" + (billtype ?? string.Empty).Replace("'", "''") + "' ";
                if (billtype == "AMOUNT")
                    strwhrclause = " AND billingtype='RATE'";
            }
                                        

            // The contract filter is always applied, so with the default projcontractid of 0 only
            // items whose projcontractid is 0 match; cRows stays null when Show returns false.
            if (f.Show("vw_ProjContractItem", "projcontractid=" + projcontractid + strwhrclause, "contractitemid", x, p))
            {
                cRows = f.selrows;
            }

            f.Close();
            f.Dispose();
            f = null;
            return cRows;
        }

        #endregion
    }
}
