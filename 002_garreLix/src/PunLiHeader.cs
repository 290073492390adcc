/*
 * Carries one header row as settable properties on top of SQLTable; the constructor assigns both
 * the inherited KeyID and UniqueID, each from a fixed argument, so every new instance starts with
 * the same two values.
 */
using System;
using System.Data.SqlClient;

namespace garreLix
{
    public class PunLiHeader : SQLTable //--- Master
    {
        public PunLiHeader() { KeyID = ai.dv(1728563171); UniqueID = ai.dv(1728558157); }
        #region Getters/Setters
        public string entryno { get; set; }
        public DateTime entrydate { get; set; }
        public string projcode { get; set; }
        public string projname { get; set; }
        public string workloc { get; set; }
        public string prepby { get; set; }
        public int projectid { get; set; }
        public int compid { get; set; }
        public int yearid { get; set; }
        public string notes { get; set; }
        public int empid { get; set; }
        public int ddocuid { get; set; }
        public int worklocid { get; set; }
        public string tmpentryno { get; set; }
        public DateTime tmpentrydate { get; set; }
        /// <summary>
        /// ismodified and isdelete are plain ints that start at 0 on a new object, and nothing here
        /// limits them to 0 or 1.
        /// </summary>
        public int ismodified { get; set; }
        public int isdelete { get; set; }
        public int tmpentryid { get; set; }
        #endregion
    }
}
