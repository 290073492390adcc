/*
 * Holds one contract item line tied to a parent through retinvid. It carries quantity, cost,
 * retention and release percentages and amounts, and a completion figure.
 */
using System.Data.OleDb;
using System.Windows.Forms;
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

namespace garreLix
{
    public class RetainInvDetail : SQLTable
    {

        #region Constructor

        public RetainInvDetail()
        {
            KeyID = "RETINVDETID";
        }

        #endregion Constructor

        #region Properties

        public int retinvid
        {
            get;
            set;
        }

        public int contractitemid
        {
            get;
            set;
        }

        public int projcontractid
        {
            get;
            set;
        }

        public string itemcode
        {
            get;
            set;
        }

        public string itemdesc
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
        /// unitqty is a string while unitcost and totalcost are doubles, so any arithmetic with the
        /// quantity has to parse it first.
        /// </summary>
        public string unitqty
        {
            get;
            set;
        }

        public double unitcost
        {
            get;
            set;
        }

        public double totalcost
        {
            get;
            set;
        }

        /// <summary>
        /// Percentages and amounts are stored side by side. Nothing in this class derives retainamt
        /// from retainper or releaseamt from releaseper, so they are only as consistent as whatever
        /// sets them.
        /// </summary>
        public double retainper
        {
            get;
            set;
        }

        public double retainamt
        {
            get;
            set;
        }

        public double releaseper
        {
            get;
            set;
        }

        public double releaseamt
        {
            get;
            set;
        }

        public double totcomplete
        {
            get;
            set;
        }

        #endregion properties

    }
}
