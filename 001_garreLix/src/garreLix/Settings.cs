/*
 * Maps one row of company settings. Each public property is a column that SQLTable fills from and
 * saves to, keyed on settingid through KeyID.
 */
namespace garreLix
{
    /// <summary>
    /// Company settings, keyed on settingid; row 1 also holds the quick help flag read at start.
    /// Not garreLix.Properties.Settings.
    /// </summary>
    public class Settings : SQLTable
    {
        public Settings()
        {
            // Opening by an int row id, such as row 1, matches it against this column.
            this.KeyID = "settingid";
        }
       public string cursymbol { get; set; }
       public string curcode { get; set; }
       public int curid { get; set; }
       public string dateformat { get; set; }
       public string timeformat { get; set; }
       public int deciplace { get; set; }
       public int cgid { get; set; }
       public string cgname { get; set; }
       public string reportpath { get; set; }
       public string docupath { get; set; }
       public int dodirtycheck { get; set; }
       public int logobackcolor { get; set; }
       public int logoonreport { get; set; }
       public int logopos { get; set; }
       public int showquickhelp { get; set; }
       public int autogenrecurinv { get; set; }
       public int isauditable { get; set; }
       public int showrepmenu { get; set; }
       public int taxid { get; set; }
       public string taxname { get; set; }
       /// <summary>
       /// taxper and workhrs are the only double columns; the others are int or string.
       /// </summary>
       public double taxper { get; set; }
       public double workhrs { get; set; }
       public int compid { get; set; }
    }
}
