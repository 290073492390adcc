namespace garreLix
{
    /// <summary>
    /// Company group record, keyed on objid with cgname unique.
    /// </summary>
    public class CompanyGroups : SQLTable
    {
        public CompanyGroups()
        {
            this.KeyID = "objid";
            this.UniqueID = "cgname";
        }
       public string cgcode { get; set; }
       public string cgname { get; set; }
    }
}
