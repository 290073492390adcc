/*
 * Maps a row keyed by preid onto SQLTable, with invoice number, date and amount fields, recamt,
 * and the precid and invid ids.
 */
using System;

namespace garreLix
{
    public class PayRecDetail : SQLTable
    {
        #region Constructors (1)

        public PayRecDetail()
        {
            KeyID = "preid";
            // UniqueID is set explicitly to empty here, rather than naming a column as OJHeader
            // does with jrno.
            UniqueID = string.Empty;
        }

        #endregion Constructors

        #region Properties (7)

        public string invno
        {
            get;
            set;
        }

        public DateTime invdate
        {
            get;
            set;
        }

        public double invamt
        {
            get;
            set;
        }

        public double invdueamt
        {
            get;
            set;
        }

        public int precid
        {
            get;
            set;
        }

        public int invid
        {
            get;
            set;
        }

        public double recamt
        {
            get;
            set;
        }

        #endregion Properties
    }
}
