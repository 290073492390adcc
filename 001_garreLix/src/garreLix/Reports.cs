/*
 * Describes stored report definitions (name, key, module, file, parameter, data source and flags)
 * and provides a picker over the reports table that can hide one report key.
 */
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
using ad;

namespace garreLix
{
     public class Reports : SQLTable

    {

        #region Constructor
         /// <summary>
         /// Both inherited identifiers are set: UniqueID to REPORTID and KeyID to REPORTKEY, the
         /// same column name the picker passes as its third argument.
         /// </summary>
         public Reports()
        {
            UniqueID = "REPORTID";
            KeyID = "REPORTKEY";
        }
        #endregion

        #region Properties

        public string reportname
        {
            get;
            set;
        }

        public string reportkey
        {
            get;
            set;
        }

        public string modulename
        {
            get;
            set;
        }

         public string filename
        {
            get;
            set;
        }

        public int isdefault
        {
            get;
            set;
        }

        public int issystem
        {
            get;
            set;
        }

        public int createdby
        {
            get;
            set;
        }

        public int compid
        {
            get;
            set;
        }


        public string parameter
        {
            get;
            set;
        }


        public string datasourcename
        {
            get;
            set;
        }

        public string datasourcetype
        {
            get;
            set;
        }

        public int hastemp
        {
            get;
            set;
        }

        #endregion properties


        # region Methods

        /// <summary>
        /// Picker over the reports that returns the chosen rows, or null when nothing is chosen.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null, string donotshowhidden = "")
        {
            DataRow[] selrow = null;
            PopupForm popup = new PopupForm();
            popup.Titles = "Report Key,100,Report Name,200";
            popup.Columns = "Reportkey,ReportName";

            // Only whether donotshowhidden is empty matters. Any non-empty value is replaced by
            // the fixed filter excluding ARREPORT, while the empty default leaves the list
            // unfiltered.
            if (donotshowhidden != string.Empty)
            {
                donotshowhidden = "reportkey <> 'ARREPORT'";
            }

            // The first argument here is a bare table name rather than a SELECT, and the optional
            // screen point p is forwarded to the popup.
            if (popup.Show("reports",
                donotshowhidden,
                "reportkey",x,p))
            {
                selrow = popup.selrows;
            };

            return selrow;

        }


        #endregion
    }
}
