/*
 * Links a cost type to a revenue group and to two ledgers, one labelled closed and one open, each
 * held both as an id and as a text value. The cost type code and description are read-only values
 * backed by public fields that nothing in this class assigns.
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
using ad;

namespace garreLix
{
    public class RevCosttypes : SQLTable
    {
        #region Constructor

        public RevCosttypes()
        {
            // KeyID is RGCTID, and UniqueID is explicitly set to an empty string.
            KeyID = "RGCTID";
            UniqueID = string.Empty;
        }

        #endregion Constructor

        #region Declarations

        public string _ctcode = string.Empty;
        public string _ctdesc = string.Empty;

        #endregion Declarations

        #region Properties

        /// <summary>
        /// ctid is the settable id; ctcode and ctdesc below only return _ctcode and _ctdesc.
        /// </summary>
        public int ctid
        {
            get;
            set;
        }

        /// <summary>
        /// Cost type Code
        /// </summary>
        public string ctcode
        {
            get
            {
                return _ctcode;
            }            
        }

        /// <summary>
        /// Cost type Description
        /// </summary>
        public string ctdesc
        {
            get
            {
                return _ctdesc;
            }
        }

        /// <summary>
        /// Revenue Legers closed
        /// </summary>
        public string projlegclosed
        {
            get;
            set;
        }

        /// <summary>
        /// Revenue Legers open
        /// </summary>
        public string projlegopen
        {
            get;
            set;
        }

        /// <summary>
        /// Rev Group ID
        /// </summary>
        public int rgid
        {
            get;
            set;
        }

        /// <summary>
        /// Revenue Legers closed ID
        /// </summary>
        public int legclosedid
        {
            // legclosedid pairs with projlegclosed and legopenid with projlegopen; nothing here
            // keeps each id and its text in step.
            get;
            set;
        }

        /// <summary>
        /// Revenue Legers Open ID
        /// </summary>
        public int legopenid
        {
            get;
            set;
        }

        #endregion Properties
    }
}
