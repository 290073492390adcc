/*
 * Maps a row keyed by journalid onto SQLTable, with plain auto-properties for number, date, notes,
 * company, year, amount and ddocuid.
 */
using System;

namespace garreLix
{
    public class OJHeader : SQLTable
    {
        #region Constructors (1)

        public OJHeader()
        {
            KeyID = "journalid";
            // UniqueID names jrno, which is also a property of this class, whereas PayRecDetail
            // sets its UniqueID to empty.
            UniqueID = "jrno";
        }

        #endregion Constructors

        #region Properties (7)

        public string jrno
        {
            get;
            set;
        }

        public DateTime jrdate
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

        public double jramount
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

        #endregion Properties
    }
}
