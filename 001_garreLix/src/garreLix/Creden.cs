namespace garreLix
{
    /// <summary>
    /// Licence record, keyed on credid; row 1 holds the licence mode and the encrypted licence text.
    /// </summary>
    public class Creden : SQLTable
    {
        public Creden()
        {
            this.KeyID = "credid";
        }
       public string mode { get; set; }
       public string licinfo { get; set; }
    }
}
