/*
 * Represents the header of a project entry, keyed by projectentryid with entryno named as
 * UniqueID. Settable properties hold dates, ids and cost totals. The project code and name,
 * customer name, location name and type are read-only properties backed by public underscore
 * fields that start as empty strings.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace garreLix
{
    public class ProjEntryHeader : SQLTable
    {
        public ProjEntryHeader()
            : base()
        {
            KeyID = "projectentryid";
            UniqueID = "entryno";
        }

        public string entryno
        {
            get;
            set;
        }

        public DateTime entrydate
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }

        public DateTime startdate
        {
            get;
            set;
        }

        public DateTime enddate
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

        public int ddocuid
        {
            get;
            set;
        }

        /// <summary>
        /// totalprojcost, completecost and retainedcost are separate stored values; no code in this
        /// class derives one from another.
        /// </summary>
        public double totalprojcost
        {
            get;
            set;
        }

        public double completecost
        {
            get;
            set;
        }

        public double retainedcost
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        /// <summary>
        /// The property below has no setter, so projcode can only be filled by assigning this
        /// public field directly; the same holds for the four field-and-property pairs that follow.
        /// </summary>
        public string _projcode = string.Empty;
         
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }

        public string _projname = string.Empty;
        public string projname
        {
            get
            {
                return _projname;
            }
        }

        public string _custname = string.Empty;
        public string custname
        {
            get
            {
                return _custname;
            }
        }

        public string _plocname = string.Empty;
        public string plocname
        {
            get
            {
                return _plocname;
            }
        }

        public string _type = string.Empty;
        public string type
        {
            get
            {
                return _type;
            }
        }

       
    }
}
