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
            dg.Titles = "#;Currency;Code;ExRate/US$;Symbol;Unit;Unit";
            dg.Columns = "slno,Country,curCode,exrate,cursymbol,munitSing,munitMul";
            // Both the filter and the key are passed as null, so the list is not limited to the
            // current company. Returns the selected rows, or null.
            if (dg.Show("Sales/Project/Currencies", null, null, x))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            return popdr;
        }

    }
}
