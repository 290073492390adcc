/*
 * Represents a revenue group with code, name, notes, company and document id, and offers a picker
 * over the revgroups table for the current company.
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
using Model;
using ad;

namespace garreLix
{
    public class RevGroups : SQLTable
    {
        #region Constructor

        public RevGroups()
        {
            KeyID = "RGID";
            UniqueID = "RGCODE";
        }


        #endregion Constructor


        #region Properties

        public string rgcode
        {
            get;
            set;
        }

        public string rgname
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

        public int ddocuid
        {
            get;
            set;
        }


        #endregion Properties


        #region Methods

        /// <summary>
        /// Lists groups filtered by UserProfile.compid, passing RGID as the third argument and
        /// forwarding the optional point p. Selected rows are returned only when Show reports true,
        /// otherwise null, and the popup is closed and disposed in both cases.
        /// </summary>
        public static DataRow[] ShowList(Control x, Point? p = null)
        {
            DataRow[] selrow = null;
            PopupForm popup = new PopupForm();
            popup.Titles = "RG.Code,80,RG Name,150,Id,0";
            popup.Columns = "RGCODE,RGNAME,RGID";

            if (popup.Show("revgroups",
               "COMPID = " + UserProfile.compid,
                "RGID", x,p))
            {
                selrow = popup.selrows;
            };
            popup.Close();
            popup.Dispose();
            popup = null;
            return selrow;
        }

        #endregion
    }
}
