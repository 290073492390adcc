using System.Data;
namespace garreLix
{
    /// <summary>
    /// Currency record; the list shows exrate under the title ExRate/US$.
    /// </summary>
    public class Currencies : SQLTable
    {
        public Currencies()
        {
            this.KeyID = "curid";
            this.UniqueID = "curcode";
        }
       public string curcode { get; set; }
       public string description { get; set; }
       public string country { get; set; }
       public double exrate { get; set; }
       public string cursymbol { get; set; }
       public string munitsing { get; set; }
       public string munitmul { get; set; }
       public int compid { get; set; }


        public static DataRow[] ShowList(System.Windows.Forms.Control x)
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "#,40,Currency,100,Code,60,ExRate/US$,80,Symbol,60,Unit,80,Unit,80";
            dg.Columns = "curid,Country,curCode,exrate,cursymbol,munitSing,munitMul";
            // Both the filter and the order are passed empty, so the list is not limited to the
            // current company. Returns the selected rows, or null.
            if (dg.Show("currencies", string.Empty, string.Empty, x))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            return popdr;
        }

    }
}
