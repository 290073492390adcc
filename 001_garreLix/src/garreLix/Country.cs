using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Country record, keyed on countryid with countrycode unique.
    /// </summary>
    public class Country : SQLTable
    {
        public Country()
        {
            this.KeyID = "countryid";
            this.UniqueID = "countrycode";
        }
       public string countrycode { get; set; }
       public string countryname { get; set; }
       public int compid { get; set; }

        /// <summary>
        /// Lists the countries and returns the selected rows, or null.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            DataRow[] popdr = null;
            PopupForm dg = new PopupForm();
            dg.Titles = "Country Code,80,Country,150,Id,0";
            dg.Columns = "countrycode,countryname,countryid";
            dg.ShowAddNew = true;
            if (dg.Show("Country", string.Empty, "countrycode", x))
            {
                popdr = dg.selrows;
            }
            return popdr;
        }
    }

    /// <summary>
    /// Ends a country lookup by code: closes the quoted code and keeps the current company's rows.
    /// </summary>
    public static class Countries
    {
        public static string CompanyFilter()
        {
            return "' and compid=" + UserProfile.compid;
        }
    }

    /// <summary>
    /// Start of the country lookup by code; the code and Countries.CompanyFilter() follow.
    /// </summary>
    public static class SQLString
    {
        public const string GetCountryByCode = "select countrycode as code, countryname as description, countryname as country from Country where countrycode='";
    }
}
