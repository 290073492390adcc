/*
 * Represents an invoice header for a project contract and customer, with release total, due
 * amount, due date, payment term and billing address. Project, contract and payment term codes and
 * descriptions are exposed read-only through public underscore fields, while customer name and
 * billing address are settable properties. ShowList offers a picker over open headers of the
 * current company, optionally for one customer.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using teldeVex;
using Elegant.Ui;
using garlaTecBiz;
using FastReport;
using FastReport.Export;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Data;
using FastReport.Dialog;
using System.Data.SqlClient;
using Model.DataEntities;
using Model.DataEntities.Operations.ProjCost;
using Model.DataEntities.Operations.Setup;
using Model.Communication;
using Model;
using Model.DataEntities.Operations.FinAcc;
using Model.DataEntities.Operations.Inventory;
using ad;

namespace garreLix
{
   public class RetainInvHeader : SQLTable
    {
        #region Constructor

        public RetainInvHeader()
        {
            KeyID = "RETINVID";
            // KeyID is RETINVID, and UniqueID is given in lower case as retinvno, unlike the
            // upper-case names in the other classes here.
            UniqueID = "retinvno";
        }

        #endregion Constructor

        #region Declarations

        /// <summary>
        /// These public fields back the read-only projcode, projname, contractno, contractdesc,
        /// contractdate, paytermcode and paytermdesc properties. Nothing in this class assigns
        /// them.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _contractno = string.Empty;
        public string _contractdesc = string.Empty;
        /// <summary>
        /// _contractdate starts as the moment the object was built. contractdate therefore reports
        /// that time, not an empty date, until something overwrites the field.
        /// </summary>
        public DateTime _contractdate = System.DateTime.Now;
        public string _paytermcode = string.Empty;
        public string _paytermdesc = string.Empty;

        #endregion Declarations

        #region Properties

        public string retinvno
        {
            get;
            set;
        }

        public DateTime retinvdate
        {
            get;
            set;
        }

        public int projectid
        {
            get;
            set;
        }
       
        public int projcontractid
        {
            get;
            set;
        }


        public int custid
        {
            get;
            set;
        }

        /// <summary>
        /// totreleaseamt and dueamt are stored values; no code here sums them from detail lines.
        /// </summary>
        public double totreleaseamt
        {
            get;
            set;
        }

        public string status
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

        public int ddocuid
        {
            get;
            set;
        }

        public double dueamt
        {
            get;
            set;
        }

        public DateTime duedate
        {
            get;
            set;
        }

        public int paytermid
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

        public string contractno
        {
            get
            {
                return _contractno;
            }
        }

        public string contractdesc
        {
            get
            {
                return _contractdesc;
            }
        }

        public string custname
        {
            get;
            set;
        }

        public string billaddr
        {
            get;
            set;
        }

        public string billcity
        {
            get;
            set;
        }

        public string billzipcode
        {
            get;
            set;
        }

        public string billstate
        {
            get;
            set;
        }

        public string billcountry
        {
            get;
            set;
        }

        public DateTime contractdate
        {
            get
            {
                return _contractdate;
            }
           
        }

        public string paytermcode
        {
            get
            {
                return _paytermcode;
            }
        }

        public string paytermdesc
        {
            get
            {
                return _paytermdesc;
            }
        }

        #endregion Properties

        # region Methods

        /// <summary>
        /// A custid of 0 applies no customer filter; any other value adds an HT.CUSTID condition.
        /// Only rows with STATUS 'O' in the current company are listed, with no year filter.
        /// Selected rows are returned only when Show reports true, otherwise null.
        /// </summary>
        public static DataRow[] ShowList(Control x , Point? p = null, int custid = 0)
        {
            PopupForm popup = new PopupForm();
            DataRow[] selrow = null;
            popup.Titles = "Invoice No,100,ID,0";
            popup.Columns = "RETINVNO,RETINVID";
            string _custcond = string.Empty;

            if (custid != 0)
            {
                _custcond = " AND HT.CUSTID = "+custid;
            }

            // The table is aliased HT in the first argument, which the HT-prefixed filter columns
            // rely on.
            if (popup.Show("RETAININVHEADER HT ",
                "HT.COMPID = " + UserProfile.compid + _custcond + " AND HT.STATUS = 'O' ",
                "RETINVID",x,p))
            {
                selrow = popup.selrows;
            };
            popup.Close();
            popup.Dispose();
            popup = null;
            return selrow;
        }

        #endregion methods

    }
}
