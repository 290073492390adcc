namespace garreLix
{
    /// <summary>
    /// A file attached to a record of a screen, keyed on attachid, with the file's bytes.
    /// </summary>
    public class Attachment : SQLTable
    {
        public Attachment()
        {
            this.KeyID = "attachid";
        }
       public int recid { get; set; }
       public int screenid { get; set; }
       public string tablename { get; set; }
       public int compid { get; set; }
       public string attachname { get; set; }
       public string notes { get; set; }
       public byte[] attachdata { get; set; }
       public string filename { get; set; }
    }
}
