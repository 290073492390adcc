/*
 * Holds a daily log entry with its number, date and company and year ids, keyed by logid and with
 * no unique column set.
 */
using System;

namespace garreLix
{
    public class DailyLogEntry : SQLTable
    {
        public DailyLogEntry()
        {
            this.KeyID = "logid";
        }
       public string logno { get; set; }
       public DateTime logdate { get; set; }
       public int compid { get; set; }
       public int yearid { get; set; }
       public int ddocuid { get; set; }

    }
}
