/*
 * Represents one requisition line: item, project, phase, cost type, supplier, shipping details,
 * quantity and cost. Numeric ids are settable properties, while the matching codes and names come
 * from public underscore fields through read-only getters.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using teldeVex;
using Elegant.Ui;
using garlaTecBiz;
using FastReport;
using ad;
using FastReport.Export;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Data;
using FastReport.Dialog;
using System.Data.SqlClient;
using Model.DataEntities;
using Model;

namespace garreLix
{
    public class ReqDetail : SQLTable
    {

        #region Constructor

        public ReqDetail()
        {
            KeyID = "REQDETID";
            // UniqueID is explicitly set to an empty string rather than left as inherited; KeyID
            // is REQDETID.
            UniqueID = string.Empty;
        }

        #endregion Constructor

        #region Declarations 

        /// <summary>
        /// Nothing in this class assigns these fields. Each read-only property such as projcode or
        /// itemname returns one of them, so they stay empty until other code fills them.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _ctcode = string.Empty;
        public string _ctdesc = string.Empty;
        public string _phasecode = string.Empty;
        public string _phasedesc = string.Empty;
        public string _itemname = string.Empty;
        public string _itemcode = string.Empty;
        #endregion Declarations

        #region Properties

        /// <summary>
        /// Carries the same name as ReqHeader's key column REQID.
        /// </summary>
        public int reqid
        {
            get;
            set;
        }

        public string itemtype
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }

        public int phaseid
        {
            get;
            set;
        }

        public int ctid
        {
            get;
            set;
        }

        public int suppid
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike projname or itemname, suppname is a settable property with no backing field.
        /// </summary>
        public string suppname
        {
            get;
            set;
        }

        public DateTime requestdate
        {
            get;
            set;
        }

        public int shipaddrid
        {
            get;
            set;
        }

        public string shiploc
        {
            get;
            set;
        }

        public string shipaddress
        {
            get;
            set;
        }

        public string unitcode
        {
            get;
            set;
        }

        public double unitqty
        {
            get;
            set;
        }

        public double unitcost
        {
            get;
            set;
        }

        /// <summary>
        /// totalcost is stored as given; no code here derives it from unitqty and unitcost.
        /// </summary>
        public double totalcost
        {
            get;
            set;
        }

        public string dstatus
        {
            get;
            set;
        }

        public int srno
        {
            get;
            set;
        }

        public string projcode
        {
            get
            {
                return _projcode;
            }
        }

        public string projname
        {
            get
            {
                return _projname;
            }
        }

        public string phasecode
        {
            get
            {
                return _phasecode;
            }
        }

        public string phasedesc
        {
            get
            {
                return _phasedesc;
            }
        }

        public string ctcode
        {
            get
            {
                return _ctcode;
            }
        }

        public string ctdesc
        {
            get
            {
                return _ctdesc;
            }
        }

        /// <summary>
        /// itemid is settable, while itemname and itemcode beside it only return _itemname and
        /// _itemcode.
        /// </summary>
        public int itemid
        {
            get;
            set;
        }

        public string itemname
        {
            get
            {
                return _itemname;
            }
        }

        public string itemcode
        {
            get
            {
                return _itemcode;
            }
        }

        #endregion Properties

    }
}
