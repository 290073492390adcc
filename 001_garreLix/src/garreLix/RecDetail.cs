/*
 * Represents one received item line, keyed by recdetailid and tied to a receipt through recid and
 * to a purchase order through poid. Item identity, unit, ordered and received quantities, location
 * and project are settable, while pono, podate and locname are read-only properties backed by
 * public fields.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace garreLix
{
    public class RecDetail : SQLTable
    {
        public RecDetail()
            : base()
        {
            KeyID = "recdetailid";
        }

        /// <summary>
        /// recid matches the key column of RecHeader.
        /// </summary>
        public int recid
        {
            get;
            set;
        }

        public int poid
        {
            get;
            set;
        }

        public string _pono = string.Empty;
        public string pono
        {
            get
            {
                return _pono;
            }
        }

        /// <summary>
        /// _podate starts as the date the object is built, so a line whose PO date is never filled
        /// reports that date rather than DateTime.MinValue.
        /// </summary>
        public DateTime _podate = DateTime.Today;
        public DateTime podate
        {
            get
            {
                return _podate;
            }
        }

        public int itemid
        {
            get;
            set;
        }

        public string itemtype
        {
            get;
            set;
        }

        public string itemcode
        {
            get;
            set;
        }

        public string itemname
        {
            get;
            set;
        }

        public string unitcode
        {
            get;
            set;
        }

        /// <summary>
        /// ordqty and recqty are separate doubles stored as given; this class does not compare
        /// them.
        /// </summary>
        public double ordqty
        {
            get;
            set;
        }

        public double recqty
        {
            get;
            set;
        }

        public int locid
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }

        public string _locname = string.Empty;
        public string locname
        {
            get
            {
                return _locname;
            }
        }

    }
}
