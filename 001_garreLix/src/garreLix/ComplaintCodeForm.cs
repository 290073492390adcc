/*
 * Edits complaint code records: the constructor binds the form to a ComplCodes table and its
 * delete tables, and Load sets up the list view and starts a new record. The branch type combo is
 * filled either from a pick list or by typing a code and pressing Enter, which looks it up in the
 * database. Both paths copy the same three columns into the combo, the read-only ID box and a
 * hidden label. AfterNew and AfterValidata draw an automatic number when "branchtype" numbering is
 * automatic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using teldeVex;
using garlaTecBiz;
using Elegant.Ui;

namespace garreLix
{
    public sealed partial class ComplaintCodeForm : BaseForm
    {
        #region Constructor

        public ComplaintCodeForm()
        {
            InitializeComponent();
            this.screenid = 23;
            this.curtab = new ComplCodes();
            this.DeleteTables = DB.cdb;
            this.DeleteDepends = DB.codecop;
            this.DeleteTitles = DB.cdbtitle;
        }

        #endregion

        #region New, Edit

        private void ComplaintCodeForm_Load(object sender, EventArgs e)
        {
            this.listView1.Titles = Msg.Msgcode(908);
            this.listView1.Columns = DB.cdbview;
            this.listView1.ColSeq = DB.cdbviews;
            // The filter string limits the listed rows to the current user's company id.
            this.listView1.Init(DB.cdb, " compid = " + UserProfile.compid, "cdblistview");
            focusctrl = txtComname;
            this.lvItemIndex = 3;
            this.New();
            this.tabMain.SelectFirstTab();
        }


        private void comBranchType_CustomDropDown(object sender)
        {
            DataRow[] foundrow = ComplGroups.ShowList(this.comBranchType);

            // A null result leaves the fields unchanged; otherwise only the first returned row is
            // used.
            if (foundrow != null)
            {
                // compal goes to the combo, cdbcodegroup to the read-only ID box and upddate to
                // the hidden label.
                comBranchType.Text = foundrow[0][DB.compal].ToString();
                txtBranchID.Text = foundrow[0][DB.cdbcodegroup].ToString();
                labBranchType.Text = foundrow[0][DB.upddate].ToString();
                
                //Reset Highlight
                txtBranchID.ResetColor();
                comBranchType.ResetColor();
            }
        }

        private void comBranchType_Selected()
        {
            // An empty combo skips the lookup, so clearing it raises no warning; single quotes in
            // the typed text are doubled to keep the SQL literal intact.
            if (comBranchType.Text != String.Empty)
            {
                // Check if code is in database                    
                DataRow foundrow = SQLQuery.GetRow("SELECT * FROM " + DB.cdb +
                    " WHERE " + DB.compal + " = '" + comBranchType.Text.Replace("'", "''") + "' AND " +
                    DB.compid + " = " + UserProfile.compid, null);
                //If not exist, warn and cancel
                if (foundrow != null)
                {
                    comBranchType.Text = foundrow[DB.compal].ToString();
                    txtBranchID.Text = foundrow[DB.cdbcodegroup].ToString();
                    labBranchType.Text = foundrow[DB.upddate].ToString();

                    //Reset Highlight
                    txtBranchID.ResetColor();
                    comBranchType.ResetColor();
                }
                else
                {
                    Msg.Warning(Msg.Msgcode(972));
                    // Clearing and refocusing makes the user re-enter a code that exists.
                    comBranchType.Text = String.Empty;
                    comBranchType.Focus();
                }
            }
        }

        public void AfterNew()
        {

            int cur = 0;
            // With automatic numbering, NewID fills the name box and sets cur, which is stored in
            // recno and the box is locked; otherwise recno is 0 and the user types the name.
            if (Document.IsAuto("branchtype"))
            {
                txtComname.Text = Document.NewID("branchtype", ref cur, String.Empty, true);
                curtab.SetValue(DB.recno, cur);
                txtComname.ReadOnly = true;
            }
            else
            {
                txtComname.ReadOnly = false;
                curtab.SetValue(DB.recno, 0);         
            }
        }

        #endregion

        #region Validate
        public bool AfterValidata()
        {
            // When iMode is 0 the id is drawn again and replaces the shown text if it differs.
            if (iMode == 0)
            {
                int cur = 0;
                String nwid = String.Empty;
                if (Document.IsAuto("branchtype"))
                {
                    nwid = Document.NewID("branchtype", ref cur, String.Empty, true);
                    curtab.SetValue(DB.recno, cur);
                    if (txtComname.Text != nwid)
                    {
                        txtComname.Text = nwid;
                    }
                }
            }
            // Always true, so nothing here stops validation.
            return true;
        }
        #endregion

        #region Print
        public void Print()
        {
            ReportPrinter.PrintComplianceCodeReport();
        } 
        #endregion
    }
}
