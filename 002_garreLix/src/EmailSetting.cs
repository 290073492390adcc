namespace garreLix
{
    /// <summary>
    /// Holds one SMTP account: its host, port, SSL flag, login user and encrypted password.
    /// </summary>
    public class EmailSetting : SQLTable
    {
        public EmailSetting()
        {
            KeyID = "esid";
            UniqueID = string.Empty; // the key "esid" is unique by itself and no property carries it for CheckSaveDup
        }

        public string emailhost { get; set; }
        public string emailuser { get; set; }
        public string emailuserid { get; set; }
        public string emailpass { get; set; }
        public string emailfullname { get; set; }
        /// <summary>
        /// Non-zero turns on SSL; the value is converted to bool when sending.
        /// </summary>
        public int enablessl { get; set; }
        public int isdefault { get; set; }
        public int emailport { get; set; }
        public string emailserv { get; set; }
        public int compid { get; set; }

    }
}
