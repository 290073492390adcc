/*
 * Holds a contact with its group, type and phone details, and shows a popup of contacts for the
 * current company filtered by one contact type.
 */
using System;
using System.Data;
namespace garreLix
{
    public class Contacts : SQLTable
    {
        public Contacts()
        {
            this.KeyID = "contactid";
            this.UniqueID = "contactname";
        }
       public int cgid { get; set; }
       public string emailid { get; set; }
       public string contacttype { get; set; }
       public string contactname { get; set; }
       public string phoneno { get; set; }
       public string faxno { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// contacttype defaults to the empty string, so a call without it lists only contacts whose
        /// contacttype is ''.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x,System.Drawing.Point? p=null, string contacttype = "")
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "...,40,Name,150,Phone,100,Group,60,Email,150,Notes,100";
            dg.Columns = "contactid,contactname,phoneno,cgid,emailid,contacttype";
            dg.ColSeq = "contactname,phoneno,emailid,contacttype";
            // contacttype is always part of the filter. A null becomes '' through ??, and each
            // quote is doubled, so O'Neil becomes O''Neil and the SQL literal stays closed.
            if (dg.Show("contacts", "compid=" + UserProfile.compid + " and contacttype='" + (contacttype ?? string.Empty).Replace("'", "''") + "'", "contactname", x, p))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }
    }
}
