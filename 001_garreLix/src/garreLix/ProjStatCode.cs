/*
 * Represents a project status code keyed by statcodeid, with statcode named as UniqueID, plus
 * description, notes, company and an issystem flag.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;


namespace garreLix
{
    public class ProjStatCode : SQLTable
    {
        public ProjStatCode()
            : base()
        {
            KeyID = "statcodeid";
            UniqueID = "statcode";
        }

        public string statcode
        {
            get;
            set;
        }
        public string description
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }

        /// <summary>
        /// issystem is held as an int rather than a bool, so any integer value can be stored.
        /// </summary>
        public int issystem
        {
            get;
            set;
        }

    }
}
