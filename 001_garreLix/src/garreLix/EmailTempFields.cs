/*
 * Holds one template field as a name and a display title, keyed by templatefieldid.
 */
namespace garreLix
{
    public class EmailTempFields : SQLTable
    {
        public EmailTempFields()
        {
            this.KeyID = "templatefieldid";
        }
       public string fieldname { get; set; }
       public string fieldtitle { get; set; }

    }
}
