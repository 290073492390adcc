/*
 * Holds one account line tied to an invoice through invid, with the account's id, code and name
 * and its debit and credit amounts.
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
using Model.DataEntities.Operations.ProjCost;
using Model.DataEntities.Operations.Setup;
using Model.Communication;
using Model;
using Model.DataEntities.Operations.FinAcc;
using Model.DataEntities.Operations.Inventory;

namespace garreLix
{
    public class RetInvAccount:SQLTable
    {

        #region Constructor
        public RetInvAccount()
        {
            // Only KeyID is set; UniqueID is left as SQLTable provides it.
            KeyID = "RETINVACCID";
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Account ID
        /// </summary>
        public int accid
        {
            get;
            set;
        }

        /// <summary>
        /// Account Name
        /// </summary>
        public string accname
        {
            get;
            set;
        }

        /// <summary>
        /// Debit Amount 
        /// </summary>
        public double dbamt
        {
            // dbamt and cramt are independent doubles; nothing here keeps one of them zero or
            // balances them against each other.
            get;
            set;
        }

        /// <summary>
        /// Credit Amount 
        /// </summary>
        public double cramt
        {
            get;
            set;
        }
        /// <summary>
        /// RetInv ID
        /// </summary>
        public int invid
        {
            // invid is the only link to a parent record; the class carries no company or year
            // field.
            get;
            set;
        }
        /// <summary>
        /// Acc Code
        /// </summary>
        public string acccode
        {
            get;
            set;
        }
        #endregion Properties
    }
}
