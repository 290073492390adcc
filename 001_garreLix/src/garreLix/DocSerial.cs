/*
 * Holds one document-numbering row for a document (docuid), company (compid) and year (yearid).
 * Each public property is a column that SQLTable reads and writes, keyed on serialid through
 * KeyID.
 */
namespace garreLix
{
    /// <summary>
    /// Document numbering of a company and year, keyed on serialid; copied from _DocumentUids.
    /// </summary>
    public class DocSerial : SQLTable
    {
        public DocSerial()
        {
            // Opens and updates by row id match against this column.
            this.KeyID = "serialid";
        }
       public string prefix { get; set; }
       public string suffix { get; set; }
       public int firstnum { get; set; }
       public int yearid { get; set; }
       public int compid { get; set; }
       public int docuid { get; set; }
       public string docuname { get; set; }
       public int counterlen { get; set; }
       public string resetperiod { get; set; }
       public string gentype { get; set; }
       public int active { get; set; }
       public string revprefix { get; set; }
       public int revcounterlen { get; set; }
       public int userev { get; set; }
    }
}
