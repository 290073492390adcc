/*
 * Represents a receipt header keyed by recid, with recno named as UniqueID, holding supplier,
 * reference, location, company, year and notes as settable properties. Lines in RecDetail point
 * back to it through their recid.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace garreLix
{
    public class RecHeader : SQLTable
    {
        public RecHeader()
            : base()
        {
            KeyID = "recid";
            UniqueID = "recno";
        }

        public string recno
        {
            get;
            set;
        }

        /// <summary>
        /// recdate and refdate are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime recdate
        {
            get;
            set;
        }

        /// <summary>
        /// suppid and suppname are both settable, and nothing here keeps the name matched to the
        /// id.
        /// </summary>
        public int suppid
        {
            get;
            set;
        }

        public string suppname
        {
            get;
            set;
        }

        public string refno
        {
            get;
            set;
        }

        public DateTime refdate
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

        public int yearid
        {
            get;
            set;
        }

        public string locname
        {
            get;
            set;
        }

        public int locid
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

       
    }
}
