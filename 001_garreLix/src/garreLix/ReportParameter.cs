/*
 * Holds report parameter records with a name and a report key, and offers a picker that lists them
 * from FIN_S_REPORTPARAMETERS.
 */
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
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
    public class ReportParameter:SQLTable
    {
        #region Constructor
        public ReportParameter()
        {
            KeyID = "PARAMETERID";
        }
        #endregion


        #region properties

        public string parametername
        {
            get;
            set;
        }

        public string repkey
        {
            get;
            set;
        }

        #endregion properties

         #region Methods

        /// <summary>
        /// Opens an unfiltered picker on PARAMETERID, PARAMETERNAME and REPKEY, anchored to the
        /// calling control. It returns popup.selrows only when Show reports true, and null
        /// otherwise. The popup is closed and disposed before returning either way.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            PopupForm popup = new PopupForm();
            DataRow[] selrow = null;
            popup.Titles = "Report Parameter Name";
            popup.Columns = "PARAMETERNAME";
            if (popup.Show("SELECT PARAMETERID,PARAMETERNAME,REPKEY FROM FIN_S_REPORTPARAMETERS",
                string.Empty,
                "FIN_S_REPORTPARAMETERS",
                x))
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
