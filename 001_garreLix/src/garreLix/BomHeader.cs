/*
 * Bill-of-material header record on SQLTable keyed by bomid with bomno as UniqueID. It names an
 * item, location and unit for a company and year, and adds a popup picker over the company's
 * headers.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;

namespace garreLix
{
    public class BomHeader : SQLTable
    {
        public BomHeader()
        {
            KeyID = "bomid";
            UniqueID = "bomno";
        }
        public string bomno { get; set; }
        public DateTime bomdate { get; set; }
        public int itemid { get; set; }
        public string itemcode { get; set; }
        public string itemname { get; set; }
        public int locid { get; set; }
        public string locname { get; set; }
        public string unitcode { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }

        public int ddocuid { get; set; }
        public string notes { get; set; }
        public string unittype { get; set; }

        /// <summary>
        /// Shows billofmaterialheader rows for UserProfile.compid in a PopupForm and returns the
        /// picked rows, or null if Show returns false. An itemid of 0 lists headers for every item;
        /// any other value appends an itemid filter so only that item's headers appear. The form is
        /// disposed before returning.
        /// </summary>
        public static DataRow[] ShowList(Control x,int itemid=0)
        {
            DataRow[] retrow = null;
            PopupForm frm = new PopupForm();
            frm.Titles = "Code,100,Name,100,Id,0";
            frm.Columns = "bomno,itemname,bomid";
            frm.ColSeq = "itemname";
            string str=String.Empty ;
            if (itemid!=0)
               str=" and itemid=" + itemid.ToString ();
         
            if (frm.Show("billofmaterialheader", "compid=" + UserProfile.compid.ToString ()+str
            ,"itemname", x)==true)
                retrow = frm.selrows ;
            frm.Close();
            frm.Dispose(); frm = null;
            return retrow;
        }
    }
}
