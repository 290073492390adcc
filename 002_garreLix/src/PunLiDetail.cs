/*
 * Carries one detail row as settable properties on top of SQLTable; the constructor assigns the
 * inherited KeyID from a fixed argument, so every new instance starts with the same key value.
 */
using System;
using System.Data.SqlClient;

namespace garreLix
{
    public class PunLiDetail : SQLTable
    {
        public PunLiDetail() { KeyID = ai.dv(1728563189); }
        #region Getters/Setters
        public int srno { get; set; }
        public string tskname { get; set; }
        public string subcontractor { get; set; }
        /// <summary>
        /// If never set, this non-nullable DateTime holds DateTime.MinValue.
        /// </summary>
        public DateTime duedate { get; set; }
        public string location { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public int punlid { get; set; }
        public int subcontractorid { get; set; }
        public int ismodified { get; set; }
        public int isdelete { get; set; }
        #endregion
    }
}
