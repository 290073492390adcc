using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// City record, keyed on cityid with cityname unique.
    /// </summary>
    public class City : SQLTable
    {
        public City()
        {
            this.KeyID = "cityid";
            this.UniqueID = "cityname";
        }
       public string cityname { get; set; }
       public int stateid { get; set; }
       public string statename { get; set; }
       public string zipcode { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the current company's cities and returns the selected rows, or null.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "City,150,Zip Code,80,State,120,Id,0";
            dg.Columns = "cityname,zipcode,statename,cityid";
            dg.ShowAddNew = true;
            if (dg.Show("city", "compid=" + UserProfile.compid, "cityname", x))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }
}
