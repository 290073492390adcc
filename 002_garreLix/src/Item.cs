/*
 * Item maps item records keyed by itemid, with itemname as its unique column, and offers a
 * pick-list popup over the current company's items. ShowList joins tblitem with its unit and
 * category lookups. It then adds optional filters by category id, by category code prefix and by a
 * list of item ids to leave out. It returns the rows the user picked, or null when the popup's
 * Show returns false.
 */
using System; 
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;

using teldeVex;

namespace garreLix
{
    public class Item : SQLTable
    {
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public string itemtext { get; set; }
        public string igcode { get; set; }
        public string igname { get; set; }
        public int igid { get; set; }
        public string unitcode { get; set; }
        public double unitqty { get; set; }
        public double unitprice { get; set; }
        public double unitrate { get; set; }
        public string status { get; set; }
        public int taxable { get; set; }
        public int stocked { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public string unitdesc { get; set; }
        public string iccode { get; set; }
        public string icname { get; set; }
        public int icid { get; set; }
        public double pricedisc { get; set; }
        public double ratedisc { get; set; }
        public double curstock { get; set; }
        public int taxid { get; set; }
        /// <summary>
        /// _taxcode and _taxname are public fields behind read-only properties, so they can be set
        /// only through the fields.
        /// </summary>
        public string _taxcode = string.Empty; 
        public string taxcode { get { return _taxcode;} }
        public string _taxname = string.Empty;
        public string taxname { get { return _taxname;} }
        public int ddocuid { get; set; }
        public string suppname { get; set; }
        public int suppid { get; set; }
        public double mslqty { get; set; }
        public double reoqty { get; set; } 

        public Item()
        {
            // Gives SQLTable the key column and the unique column for this table.
            this.KeyID = "itemid"; 
            this.UniqueID = "itemname";
        }

        public static System.Data.DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point? p = null, int icid = 0, string iccode = "", string DonotshowItem = "")
        {
            PopupForm pForm = new PopupForm();
            System.Data.DataRow[] drs = null;
            // Each title is paired with a width, and titles match Columns by position; the four
            // width-0 titles Id, Qty, Category and Description go with itemid, unitqty, iccode and
            // itemtext.
            pForm.Titles = "Item Code,200,Item Name,700,Unit,150,Currrent Stock,200,Reorder Qty,200,Id,0,Qty,0,Category,0,Description,0";
            pForm.Columns = "itemcode,itemname,unitcode,curstock,reoqty,itemid,unitqty,iccode,itemtext";
            pForm.ColSeq = "itemcode,itemname";
            string strClause = string.Empty ;
            string strClause1 = string.Empty ;
            string strClause2 = string.Empty;
            if (icid != 0)
            {
                // icid is an int, so it is appended as plain digits with no quotes.
                strClause1 = " and a.icid = " + icid.ToString(); 
            }
            if (iccode != string.Empty)
            {
                // Single quotes are doubled so the code stays inside the SQL string literal; for
                // example, iccode O'B gives like 'O''B%', matching codes that start with O'B.
                strClause = " and c.iccode like '" + iccode.Replace("'", "''") + "%'"; 
            }
            if (DonotshowItem != string.Empty)
            {
                // DonotshowItem is inserted as given, so it must already be a comma-separated list
                // of itemids such as 3,7,12.
                strClause2 = " and a.itemid not in (" + DonotshowItem + ")";
            }
            // The filters follow the company condition in the order icid, category code, excluded
            // items, and each starts with " and ", so any mix of them joins correctly; rows are
            // sorted by a.itemname.
            if (pForm.Show("tblitem a " +
                            " inner join lkpunitmeasure b on a.unitid = b.unitid" +
                            " inner join lkpitemcategory c on a.icid = c.icid",
               "a.compid = " + UserProfile.compid +
               strClause1 +
               strClause +
               strClause2, "a.itemname", x, p, string.Empty, string.Empty))
            {
                drs = pForm.selrows;
            }
            // selrows has already been read, so the form is closed and disposed whether or not
            // anything was picked.
            pForm.Close();
            pForm.Dispose();
            pForm = null;
            return drs;
        }
    }
}
