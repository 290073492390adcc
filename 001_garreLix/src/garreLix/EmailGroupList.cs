/*
 * Holds one member of an email group, keyed by egrpid with contactname as its unique column. Its
 * cgid and contactid share names with the ContactGroup and Contacts key columns.
 */
namespace garreLix
{
    public class EmailGroupList : SQLTable
    {
        public EmailGroupList()
        {
            this.KeyID = "egrpid";
            this.UniqueID = "contactname";
        }
       public int cgid { get; set; }
       public int emailid { get; set; }
       public string contacttype { get; set; }
       public int contactid { get; set; }
       public string contactname { get; set; }
       public string phoneno { get; set; }
       public string mobno { get; set; }
    }
}
