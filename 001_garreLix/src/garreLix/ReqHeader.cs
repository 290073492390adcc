/*
 * Represents a requisition header with number, date, description, requester, status and net
 * amount. It also provides a picker over PURREQHT scoped to the signed-in company, year and one
 * supplier.
 */
using System;
using System.Data.OleDb;
using System.Data;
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
using Model;
using ad;

namespace garreLix
{
    public class ReqHeader:SQLTable
    {
        #region Constructor

        public ReqHeader()
        {
            KeyID = "REQID";
            // REQID is the KeyID and REQNO the UniqueID; the picker below also passes REQNO as its
            // third argument.
            UniqueID = "REQNO";
        }

        #endregion Constructor


        #region Properties

        public string reqno
        {
            get;
            set;
        }

        public DateTime reqdate
        {
            get;
            set;
        }

        public string reqdesc
        {
            get;
            set;
        }
        public int reqbyid
        {
            get;
            set;
        }

        public string reqbyname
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

        public string status
        {
            get;
            set;
        }

        public int ddocuid
        {
            get;
            set;
        }

        public double netamount
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// The filter always includes suppid, so the default 0 lists only requisitions stored with
        /// suppid 0, not every supplier. Selected rows are returned only when Show reports true,
        /// otherwise null, and the popup is closed and disposed in both cases.
        /// </summary>
        public static DataRow[] ShowList(Control x,int suppid=0)
        {
            PopupForm popup = new PopupForm();
            DataRow[] selrow = null;
            popup.Titles = "Req. No,Name";
            popup.Columns = "REQNO,REQDESC";
            if (popup.Show("SELECT REQID,REQNO,REQDESC FROM PURREQHT",
				"compid = "+UserProfile.compid+" and suppid = " + suppid + " and yearid = "+UserProfile.yearid,
                "REQNO",x))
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
