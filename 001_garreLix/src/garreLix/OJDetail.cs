/*
 * Maps one row keyed by journalentryid onto SQLTable. The constructor only names that key column.
 * The twelve auto-properties hold account, amount, note and reference values and keep their
 * language defaults (0, null) until set.
 */
using System;

namespace garreLix
{
    public class OJDetail : SQLTable
    {
        #region Constructors (1)

        public OJDetail()
        {
            KeyID = "journalentryid";
        }

        #endregion Constructors

        #region Properties (12)

        public int entryid
        {
            get;
            set;
        }

        public int accid
        {
            get;
            set;
        }

        public string accname
        {
            get;
            set;
        }

        public double dbamt
        {
            get;
            set;
        }

        public double cramt
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        public int refid
        {
            get;
            set;
        }

        public string refno
        {
            get;
            set;
        }

        /// <summary>
        /// refdate is a non-nullable DateTime, so an unset date is DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime refdate
        {
            get;
            set;
        }

        public string reftype
        {
            get;
            set;
        }

        public string acccode
        {
            get;
            set;
        }

        public string acctype
        {
            get;
            set;
        }

        #endregion Properties
    }
}
