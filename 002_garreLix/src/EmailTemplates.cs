/*
 * Holds one email template row: subject and body, the sending account and recipients, and a report
 * reference.
 */
namespace garreLix
{
    public class EmailTemplates : SQLTable
    {
        public EmailTemplates()
        {
            KeyID = "emailtid";
            // PreProcessData opens templates by this name, as with 'SALES'.
            UniqueID = "templatename";

        }

        public string templatename { get; set; }
        public string subject { get; set; }
        public string msgbody { get; set; }

        public int compid { get; set; }
        public string emailuser { get; set; }
        public int esid { get; set; }

        public int cgid { get; set; }
        public string cgname { get; set; }
        public string sendtoid { get; set; }
        public int sendtype { get; set; }
        public string reportname { get; set; }
        public int reportid { get; set; }
    }
}
