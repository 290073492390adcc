/*
 * Runs a project entry screen with three tabs: a project list, the project form, and notes. The
 * phase grid holds one row per phase. The cost-type lines of every phase are kept in the in-memory
 * table dtCostTypes. The cost-type grid shows only the lines of the phase on the active phase row:
 * ShowPhaseCostTypes copies them in, and gridCostTypes_CellChange writes each edit back. Totals
 * flow upward: cost-type totals sum into their phase row, phase rows sum into total cost and net
 * amount, tax is added onto net, and retainage is taken from that net. AfterNew, AfterEdit,
 * AfterValidata, AfterSave and BeforeDelete hold this screen's share of the new, edit, validate,
 * save and delete steps, and AfterSave writes each phase before its cost types.
 */
#region NameSpaces
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;
#endregion

/// <summary>
/// Sealed entry form built on BaseForm. The constructor sets screenid to 31, which AddActionIcon
/// later passes to every permission lookup. It also sets curtab to a Projects record, which
/// supplies the project id used by the save, edit and delete queries.
/// </summary>
public sealed class ProjectEntryForm : BaseForm
{
    #region CONSTANTS
    /// <summary>
    /// Cell type, mask and alignment passed to every hidden column that InitPhaseGrid and
    /// InitCostTypeGrid add, so all hidden columns share one setup.
    /// </summary>
    private const FlexCell.CellTypeEnum HiddenCellType = (FlexCell.CellTypeEnum)6;
    private const FlexCell.MaskEnum HiddenCellMask = 0;
    private const FlexCell.AlignmentEnum HiddenCellAlign = (FlexCell.AlignmentEnum)12;
    #endregion
    #region CUST_OBJECTS
    /// <summary>
    /// Holds the cost-type lines of every phase on the form, one DataRow per line, tagged with the
    /// id of the phase it belongs to. CreateCostTypeTable creates its thirteen columns once, in
    /// Load. The rows are filled by LoadEstimatePhases, LoadCostTypes and gridCostTypes_CellChange,
    /// removed by the delete and button-click handlers, and read by AfterSave to persist cost
    /// types.
    /// </summary>
    private DataTable dtCostTypes;
    /// <summary>
    /// Set true while code fills gridCostTypes, so gridCostTypes_CellChange skips its recalculation
    /// and its write-back into dtCostTypes. The unit lock/unlock branch in that handler still runs
    /// while this flag is set.
    /// </summary>
    private bool bLoading;
    /// <summary>
    /// Customer id returned by customerForm after the new-customer dialog closes; zero means no
    /// customer was created and nothing is filled in.
    /// </summary>
    private int newCustomerId;
    /// <summary>
    /// A single dialog instance shared by btnNewCustomer_Click and btnNewLocation_Click. Each
    /// caller sets Mode, rebuilds its fields from a layout and sets its own title and width before
    /// showing it.
    /// </summary>
    private CustomerEntryForm2 customerForm = new CustomerEntryForm2();
    #endregion
    #region U_I_FORM_CONTROLS
    /// <summary>
    /// Designer component container, released in Dispose.
    /// </summary>
    private IContainer components;
    private Elegant.Ui.TabControl tbControl;
    private Elegant.Ui.TabPage tpList;
    private Elegant.Ui.TabPage tpTransaction;
    private Elegant.Ui.TabPage tpNotes;
    private VALRARIXListView lvList;
    private VALRARIXTextBox tbNotes;
    private Elegant.Ui.Label lblStatus;
    private Elegant.Ui.Label lblProjName;
    private VALRARIXTextBox tbProjName;
    private Elegant.Ui.Label lblProjCode;
    private VALRARIXTextBox tbProjCode;
    private VALRARIXCustComboBox cbProjManager;
    private Elegant.Ui.Label lblEstimate;
    private Elegant.Ui.Label lblProjManager;
    private VALRARIXTextBox tbAddress;
    private Elegant.Ui.Label lblAddress;
    private Elegant.Ui.Label lblCustomer;
    private VALRARIXCustComboBox cbCustomer;
    private VALRARIXTextBox tbZipCode;
    private VALRARIXTextBox tbState;
    private VALRARIXTextBox tbCountry;
    private VALRARIXTextBox tbCity;
    private Elegant.Ui.Label lblZipCode;
    private Elegant.Ui.Label lblState;
    private Elegant.Ui.Label lblCountry;
    private Elegant.Ui.Label lblCity;
    private Elegant.Ui.Label lblPhases;
    /// <summary>
    /// Cost-type grid. Its visible rows mirror the dtCostTypes rows of the active phase, and its
    /// thirteen column keys match the thirteen dtCostTypes column names, so values move between the
    /// two by name.
    /// </summary>
    private RSFlexGrid gridCostTypes;
    /// <summary>
    /// Phase grid. Each row carries a phase id in a hidden column, and that id is the filter key
    /// into dtCostTypes.
    /// </summary>
    private RSFlexGrid gridPhases;
    private Elegant.Ui.Label lblCostTypes;
    private VALRARIXCustComboBox cbTaxCode;
    private VALRARIXCustComboBox cbPayTerm;
    private Elegant.Ui.Label lblTaxCode;
    private Elegant.Ui.Label lblPayTerm;
    private VALRARIXTextBox tbRetainage;
    private VALRARIXTextBox tbNetAmt;
    private Elegant.Ui.Label lblRetainage;
    private Elegant.Ui.Label lblNetAmt;
    private VALRARIXDateTimePicker dtClosingDate;
    private VALRARIXDateTimePicker dtStartDate;
    private Elegant.Ui.Label lblClosingDate;
    private Elegant.Ui.Label lblStartDate;
    /// <summary>
    /// Hidden id labels (Visible is false in InitializeComponent). They carry the database ids
    /// behind the text shown in the customer, manager, estimate, payment term and tax combos. Their
    /// Text or IntegerValue is read back when queries are built, for example lblCustId in
    /// cbEstimate_CustomDropDown and LoadEstimatePhases.
    /// </summary>
    private VALRARIXLabel lblCustId;
    private VALRARIXLabel lblProjManId;
    private VALRARIXLabel lblEstimateId;
    private VALRARIXLabel lblPayTermId;
    private VALRARIXLabel lblTaxId;
    private Elegant.Ui.Button btnDelCostType;
    private Elegant.Ui.Button btnDelPhase;
    private VALRARIXLabel lblPayTermDesc;
    private VALRARIXCustComboBox cbEstimate;
    private VALRARIXTextBox tbRefNotes;
    private VALRARIXTextBox tbRefNo;
    private Elegant.Ui.Label lblRefNotes;
    private Elegant.Ui.Label lblRefNo;
    private VALRARIXTextBox tbPayTermDesc;
    private VALRARIXLabel lblLocationId;
    private VALRARIXCustComboBox cbLocation;
    private Elegant.Ui.Label lblLocation;
    private VALRARIXTextBox tbTaxRate;
    private VALRARIXTextBox tbTaxAmt;
    private Elegant.Ui.Label lblTaxAmt;
    private VALRARIXTextBox tbRetainedAmt;
    private Elegant.Ui.Label lblRetainedAmt;
    private VALRARIXTextBox tbStatus;
    private VALRARIXTextBox tbTotalCost;
    private Elegant.Ui.Label lblTotalCost;
    private VALRARIXTextBox tbType;
    private Elegant.Ui.Label lblType;
    private VALRARIXLabel lblFromProjId;
    private Elegant.Ui.Button btnNewCustomer;
    private Elegant.Ui.Button btnNewLocation;
    #endregion
    #region Constructor
    /// <summary>
    /// InitializeComponent runs first so that every control field exists before anything else
    /// touches them. dtCostTypes starts with no columns; CreateCostTypeTable adds them in Load.
    /// </summary>
    public ProjectEntryForm() : base()
    {
        InitializeComponent();
        dtCostTypes = new DataTable();
        screenid = 31;
        curtab = new Projects();
        // DeleteDepends is assembled from two string-table pieces and DeleteTitles from three, by
        // appending.
        DeleteDepends = StringTable.elf(1331165784);
        DeleteDepends += StringTable.elf(1331165928);
        DeleteTitles = StringTable.elf(1331160483);
        DeleteTitles += StringTable.elf(1331160205);
        DeleteTitles += StringTable.elf(1331160863);
    }

    /// <summary>
    /// The order here matters. The list must be configured before Init. The cost table and both
    /// grids must exist before New clears them. LoadUnits fills the unit combo column, which exists
    /// only after InitCostTypeGrid has run.
    /// </summary>
    private void ProjectEntryForm_Load(object sender, EventArgs e)
    {
        lvList.List.Columns.Clear();
        lvList.Titles = StringTable.elf(1331160970);
        lvList.Columns = StringTable.elf(1331160600);
        lvList.ColSeq = StringTable.elf(1331160700);
        // The list query filter is built from the logged-in company id and year id, so only that
        // company's projects for that year are listed.
        lvList.Init(StringTable.elf(1331160737), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331160758) + UserProfile.yearid, StringTable.elf(1331046918));
        CreateCostTypeTable();
        InitPhaseGrid();
        InitCostTypeGrid();
        focusctrl = tbProjCode;
        New();
        AddActionIcon();
        tbControl.SelectFirstTab();
        LoadUnits();
        // After New, the status box is reset to the string-table value that AfterNew also writes.
        tbStatus.Text = StringTable.elf(1331074593);
        gridPhases.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Decides which action-menu items this user gets. Admins (IsAdmin equal to 1) get all three.
    /// Other users first need a group for screenid: group 0 gets none. Otherwise two separate
    /// permission flags, each of which must equal exactly 1, grant revise and close. Example: a
    /// non-admin whose revise flag is 1 and close flag is 0 gets only the revise and cancel items.
    /// </summary>
    private void AddActionIcon()
    {
        bool canRevise = false;
        bool canClose = false;
        if (UserProfile.IsAdmin == 1)
        {
            canRevise = true;
            canClose = true;
        }
        else
        {
            int groupid = 0;
            int canReviseFlag = 0;
            int canCloseFlag = 0;
            groupid = UserPermission.GetUserGroupid(screenid);
            if (groupid == 0)
            {
                canClose = false;
                canRevise = false;
            }
            else
            {
                canReviseFlag = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331140287), groupid);
                if (canReviseFlag == 1)
                {
                    canRevise = true;
                }
                else
                {
                    canRevise = false;
                }
                canCloseFlag = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331164105), groupid);
                if (canCloseFlag == 1)
                {
                    canClose = true;
                }
                else
                {
                    canClose = false;
                }
            }
        }
        // The revise permission adds two items, wiring ReviseProject and CancelProject, so
        // cancelling needs the same right as revising.
        if (canRevise)
        {
            ShowActionButton = true;
            Elegant.Ui.Button actbtn = AddActionMenu(StringTable.elf(1331138572));
            actbtn.Click += new EventHandler(ReviseProject);
            Elegant.Ui.Button btn1 = AddActionMenu(StringTable.elf(1331160770));
            btn1.Click += new EventHandler(CancelProject);
        }
        if (canClose)
        {
            // ShowActionButton is set here only when the revise branch did not already set it.
            if (!canRevise)
            {
                ShowActionButton = true;
            }
            Elegant.Ui.Button btn2 = AddActionMenu(StringTable.elf(1331164125));
            btn2.Click += new EventHandler(CloseProject);
        }
    }
    #endregion
    #region GridSetup
    /// <summary>
    /// Adds the thirteen dtCostTypes columns. Each column type is resolved by Type.GetType from one
    /// of three string-table type names. Calling this a second time on the same table would throw,
    /// because DataColumnCollection rejects duplicate column names; Load is the only caller.
    /// </summary>
    private void CreateCostTypeTable()
    {
        dtCostTypes.Columns.Add(StringTable.elf(1331071436), Type.GetType(StringTable.elf(1331051611)));
        dtCostTypes.Columns.Add(StringTable.elf(1331071470), Type.GetType(StringTable.elf(1331051611)));
        dtCostTypes.Columns.Add(StringTable.elf(1331036553), Type.GetType(StringTable.elf(1331051611)));
        dtCostTypes.Columns.Add(StringTable.elf(1331053868), Type.GetType(StringTable.elf(1331051611)));
        dtCostTypes.Columns.Add(StringTable.elf(1331072446), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331070984), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331046515), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331053976), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331037908), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331043289), Type.GetType(StringTable.elf(1331043841)));
        dtCostTypes.Columns.Add(StringTable.elf(1331160804), Type.GetType(StringTable.elf(1331043841)));
        dtCostTypes.Columns.Add(StringTable.elf(1331160823), Type.GetType(StringTable.elf(1331046531)));
        dtCostTypes.Columns.Add(StringTable.elf(1331071401), Type.GetType(StringTable.elf(1331046531)));
    }

    /// <summary>
    /// Defines three visible phase columns (Button, Text, Amount) followed by five columns built
    /// with the hidden-cell constants. These five hold the serial number, project id, phase id,
    /// company id and project-phase id that AfterSave reads. InitGrid binds the grid to a
    /// ProjPhases record with the given key column.
    /// </summary>
    private void InitPhaseGrid()
    {
        gridPhases.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), RSGColType.Button, 100, 15, true, false);
        gridPhases.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071324), RSGColType.Text, 130, 50, true, true);
        gridPhases.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Amount, 100, 10, false, true);
        gridPhases.AddColumn(StringTable.elf(1331071001), StringTable.elf(1331071001), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridPhases.AddColumn(StringTable.elf(1331046918), StringTable.elf(1331046918), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridPhases.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridPhases.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridPhases.AddColumn(StringTable.elf(1331160823), StringTable.elf(1331160823), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridPhases.InitGrid(new ProjPhases(), StringTable.elf(1331046918));
    }

    /// <summary>
    /// Defines seven visible cost-type columns (Button, Text, Text, ComboBox, Quantity, Amount,
    /// Amount) and six hidden ones. Together they give the same thirteen keys as dtCostTypes, so
    /// ShowPhaseCostTypes and gridCostTypes_CellChange can copy every field by name. The hidden
    /// keys include unit id, cost type id, company id, project-phase id, phase id and project cost
    /// type id.
    /// </summary>
    private void InitCostTypeGrid()
    {
        gridCostTypes.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331071436), RSGColType.Button, 80, 15, true, false);
        gridCostTypes.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071470), RSGColType.Text, 100, 50, false, true);
        gridCostTypes.AddColumn(StringTable.elf(1331145629), StringTable.elf(1331036553), RSGColType.Text, 90, 50, false, true);
        gridCostTypes.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053868), RSGColType.ComboBox, 50, 50, true, false);
        gridCostTypes.AddColumn(StringTable.elf(1331089298), StringTable.elf(1331072446), RSGColType.Quantity, 50, 10, false, false);
        gridCostTypes.AddColumn(StringTable.elf(1331144712), StringTable.elf(1331070984), RSGColType.Amount, 80, 50, false, false);
        gridCostTypes.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Amount, 100, 50, true, false);
        gridCostTypes.AddColumn(StringTable.elf(1331053976), StringTable.elf(1331053976), 0, 15, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.AddColumn(StringTable.elf(1331160823), StringTable.elf(1331160823), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.AddColumn(StringTable.elf(1331160804), StringTable.elf(1331160804), 0, 10, false, HiddenCellType, HiddenCellMask, 2, HiddenCellAlign, string.Empty, false);
        gridCostTypes.InitGrid(new ProjCostTypes(), StringTable.elf(1331160823));
    }

    /// <summary>
    /// Rewinds the cached global query and selects its unit rows. Each row becomes an
    /// ObjStructUnits with id and code, added to the unit combo column. gridCostTypes_ComboClick
    /// casts the selected combo item back to ObjStructUnits. Nothing clears the combo first, so a
    /// second call would add every unit again.
    /// </summary>
    private void LoadUnits()
    {
        QueryCache.GlobalQuery.First();
        DataRow[] rows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
        for (int i = 0; i < rows.Length; i++)
        {
            ObjStructUnits unit = new ObjStructUnits();
            unit.unitid = Convert.ToInt32(rows[i][StringTable.elf(1331053976)]);
            unit.unitcode = rows[i][StringTable.elf(1331053999)].ToString();
            gridCostTypes.ComboBox(StringTable.elf(1331053868)).Items.Add(unit);
        }
    }
    #endregion
    #region DataControlsManipations
    /// <summary>
    /// ShowList returns null when nothing is picked. Otherwise only the first returned row fills
    /// the manager name and the hidden manager id.
    /// </summary>
    private void cbProjManager_CustomDropDown(object sender)
    {
        DataRow[] rows = Employee.ShowList(cbProjManager);
        if (rows != null)
        {
            cbProjManager.Text = rows[0][StringTable.elf(1331076647)].ToString();
            lblProjManId.Text = rows[0][StringTable.elf(1331037039)].ToString();
        }
    }

    /// <summary>
    /// Applies a chosen estimate. If any project already references that estimate number, a warning
    /// is shown. When iMode is 0, the estimate, both grids and dtCostTypes are also cleared; in any
    /// other mode the form is left as it was. Otherwise the estimate's customer and address are
    /// copied in, the payment term comes from the customer, the old cost lines are dropped, and
    /// LoadEstimatePhases rebuilds the phases and cost types.
    /// </summary>
    private void cbEstimate_CustomDropDown(object sender)
    {
        DataRow[] rows = Estimates.ShowList(cbEstimate, StringTable.elf(1331159297));
        if (rows != null)
        {
            Projects project = new Projects();
            // The existence filter is built from the chosen row's estimate number column, not from
            // its id.
            if (project.Exists(StringTable.elf(1331159323) + rows[0][StringTable.elf(1331040011)].ToString() + StringTable.elf(1331049907)))
            {
                Msg.Warning(StringTable.elf(1331159332));
                if (iMode == 0)
                {
                    cbEstimate.Text = string.Empty;
                    lblEstimateId.Text = StringTable.elf(1331048286);
                    gridPhases.New();
                    gridCostTypes.New();
                    dtCostTypes.Rows.Clear();
                }
                return;
            }
            cbEstimate.Text = rows[0][StringTable.elf(1331040011)].ToString();
            lblEstimateId.Text = rows[0][StringTable.elf(1331039696)].ToString();
            cbCustomer.Text = rows[0][StringTable.elf(1331037826)].ToString();
            tbAddress.Text = rows[0][StringTable.elf(1331159378)].ToString();
            tbState.Text = rows[0][StringTable.elf(1331101320)].ToString();
            tbCity.Text = rows[0][StringTable.elf(1331084129)].ToString();
            tbCountry.Text = rows[0][StringTable.elf(1331101314)].ToString();
            tbZipCode.Text = rows[0][StringTable.elf(1331077686)].ToString();
            lblCustId.Text = rows[0][StringTable.elf(1331044124)].ToString();
            // The payment term lookup runs only for a positive customer id. With an empty or zero
            // label it is skipped, and the payment term fields keep their previous values.
            if (lblCustId.IntegerValue > 0)
            {
                SQLQuery custQuery = new SQLQuery(StringTable.elf(1331159392) + lblCustId.IntegerValue, false);
                if (custQuery.Count > 0)
                {
                    cbPayTerm.Text = custQuery.GetString(StringTable.elf(1331071988));
                    tbPayTermDesc.Text = custQuery.GetString(StringTable.elf(1331071927));
                    lblPayTermId.Text = custQuery.GetString(StringTable.elf(1331071962));
                }
            }
            // The cost-type grid and table are emptied before loading, because LoadEstimatePhases
            // only appends rows to dtCostTypes.
            gridCostTypes.New();
            dtCostTypes.Rows.Clear();
            LoadEstimatePhases();
        }
    }

    /// <summary>
    /// Copies an estimate's phases into gridPhases, and their cost lines into dtCostTypes, using a
    /// query keyed on the hidden customer and estimate ids. The tax code, tax id and rate are read
    /// once, from the first phase row, before the loop. For each phase, a second query fetches its
    /// cost types, and each becomes a new dtCostTypes row tagged with that phase's id.
    /// </summary>
    private void LoadEstimatePhases()
    {
        string sql = StringTable.elf(1331159481) + lblCustId.Text + StringTable.elf(1331159100) + lblEstimateId.Text + StringTable.elf(1331049907);
        SQLQuery phases = new SQLQuery(sql, false);
        if (phases.Count > 0)
        {
            // Row 0 is the header row, so three phases give Rows = 4, with data in rows 1 to 3.
            // The focus move to row 1 sets the active phase that ShowPhaseCostTypes shows at the
            // end.
            gridPhases.Rows = phases.Count + 1;
            gridPhases.Cell(1, 0).SetFocus();
            cbTaxCode.Text = phases.GetString(StringTable.elf(1331070041));
            lblTaxId.Text = phases.GetString(StringTable.elf(1331070063));
            tbTaxRate.Text = phases.GetString(StringTable.elf(1331101136));
            // The SQLQuery is read as a cursor. GetString reads the current record, and Next at
            // the bottom of each pass moves to the following phase.
            for (int row = 1; row <= phases.Count; row++)
            {
                gridPhases.Cell(row, StringTable.elf(1331071268)).Text = phases.GetString(StringTable.elf(1331071268));
                gridPhases.Cell(row, StringTable.elf(1331071324)).Text = phases.GetString(StringTable.elf(1331071324));
                gridPhases.Cell(row, StringTable.elf(1331046515)).Text = phases.GetString(StringTable.elf(1331159111));
                gridPhases.Cell(row, StringTable.elf(1331071401)).Text = phases.GetString(StringTable.elf(1331071401));
                gridPhases.Cell(row, StringTable.elf(1331043289)).Text = phases.GetString(StringTable.elf(1331043289));
                string costSql = StringTable.elf(1331159123) + lblCustId.Text + StringTable.elf(1331159169) + lblEstimateId.Text + StringTable.elf(1331159215) + phases.GetString(StringTable.elf(1331071401));
                SQLQuery costTypes = new SQLQuery(costSql, false);
                int ctid = Convert.ToInt32(costTypes.GetString(StringTable.elf(1331037908)));
                for (int ct = 1; ct <= costTypes.Count; ct++)
                {
                    if (gridCostTypes.Exists(gridCostTypes.IndexOf(StringTable.elf(1331037908)).ToString(), ctid.ToString(), 0))
                    {
                        return;
                    }
                    DataRow newRow = dtCostTypes.NewRow();
                    newRow[StringTable.elf(1331071436)] = costTypes.GetString(StringTable.elf(1331071436));
                    newRow[StringTable.elf(1331071470)] = costTypes.GetString(StringTable.elf(1331071470));
                    newRow[StringTable.elf(1331036553)] = costTypes.GetString(StringTable.elf(1331036553));
                    // The grid's unit column takes the query's unit-code field, while the unit id
                    // goes into its own column below.
                    newRow[StringTable.elf(1331053868)] = costTypes.GetString(StringTable.elf(1331053999));
                    newRow[StringTable.elf(1331053976)] = costTypes.GetString(StringTable.elf(1331053976));
                    newRow[StringTable.elf(1331072446)] = costTypes.GetString(StringTable.elf(1331072446));
                    newRow[StringTable.elf(1331070984)] = costTypes.GetString(StringTable.elf(1331070984));
                    newRow[StringTable.elf(1331046515)] = costTypes.GetString(StringTable.elf(1331159224));
                    newRow[StringTable.elf(1331037908)] = costTypes.GetString(StringTable.elf(1331037908));
                    newRow[StringTable.elf(1331043289)] = costTypes.GetString(StringTable.elf(1331043289));
                    newRow[StringTable.elf(1331071401)] = phases.GetString(StringTable.elf(1331071401));
                    // A project cost type id of 0 marks the line as not yet stored. AfterSave uses
                    // that 0 to call Save rather than Update.
                    newRow[StringTable.elf(1331160804)] = 0;
                    dtCostTypes.Rows.Add(newRow);
                    costTypes.Next();
                }
                phases.Next();
            }
            // The grid is filled only when at least one cost line was loaded. Otherwise it keeps
            // the empty state set by gridCostTypes.New in the caller.
            if (dtCostTypes.Rows.Count > 0)
            {
                ShowPhaseCostTypes();
            }
        }
    }

    /// <summary>
    /// Fills customer, address and payment term fields from the first picked row. The column keys
    /// differ from the estimate path because the row comes from Customer.ShowList. ResetColor is
    /// called on the mandatory address box after it is refilled.
    /// </summary>
    private void cbCustomer_CustomDropDown(object sender)
    {
        DataRow[] rows = Customer.ShowList(cbCustomer, StringTable.elf(1331159237));
        if (rows != null)
        {
            cbCustomer.Text = rows[0][StringTable.elf(1331037826)].ToString();
            lblCustId.Text = rows[0][StringTable.elf(1331044124)].ToString();
            tbAddress.Text = rows[0][StringTable.elf(1331071126)].ToString();
            tbZipCode.Text = rows[0][StringTable.elf(1331071760)].ToString();
            tbCity.Text = rows[0][StringTable.elf(1331071204)].ToString();
            tbCountry.Text = rows[0][StringTable.elf(1331071747)].ToString();
            tbState.Text = rows[0][StringTable.elf(1331071183)].ToString();
            cbPayTerm.Text = rows[0][StringTable.elf(1331071988)].ToString();
            tbPayTermDesc.Text = rows[0][StringTable.elf(1331071927)].ToString();
            lblPayTermId.Text = rows[0][StringTable.elf(1331071962)].ToString();
            tbAddress.ResetColor();
        }
    }

    /// <summary>
    /// The payment term description is read from a different column key than in
    /// cbCustomer_CustomDropDown, matching the row shape that Payterm.ShowList returns.
    /// </summary>
    private void cbPayTerm_CustomDropDown(object sender)
    {
        DataRow[] rows = Payterm.ShowList(cbPayTerm);
        if (rows != null)
        {
            cbPayTerm.Text = rows[0][StringTable.elf(1331071988)].ToString();
            lblPayTermId.Text = rows[0][StringTable.elf(1331071962)].ToString();
            tbPayTermDesc.Text = rows[0][StringTable.elf(1331100829)].ToString();
        }
    }

    /// <summary>
    /// Applies a picked tax code and rate, then recalculates. CalcNetAmount (which also runs
    /// CalcTax) must run before CalcRetainage, because retainage is taken from the net amount that
    /// CalcNetAmount writes.
    /// </summary>
    private void cbTaxCode_CustomDropDown(object sender)
    {
        DataRow[] rows = TaxMaster.ShowList(cbTaxCode, null);
        if (rows != null)
        {
            cbTaxCode.Text = rows[0][StringTable.elf(1331070041)].ToString();
            tbTaxRate.Text = rows[0][StringTable.elf(1331101136)].ToString();
            lblTaxId.Text = rows[0][StringTable.elf(1331070063)].ToString();
            CalcNetAmount();
            CalcRetainage();
        }
    }

    /// <summary>
    /// Reacts only when the tax code is emptied. The rate and id are reset to the string-table
    /// value this form uses for cleared fields, and net and retainage are recomputed without tax.
    /// </summary>
    private void cbTaxCode_TextChanged(object sender, EventArgs e)
    {
        if (cbTaxCode.Text == string.Empty)
        {
            tbTaxRate.Text = StringTable.elf(1331048286);
            lblTaxId.Text = StringTable.elf(1331048286);
            CalcNetAmount();
            CalcRetainage();
        }
    }

    /// <summary>
    /// Takes location name and id from the first picked row; nothing changes when the list returns
    /// null.
    /// </summary>
    private void cbLocation_CustomDropDown(object sender)
    {
        DataRow[] rows = ProjLocation.ShowList(cbLocation);
        if (rows != null)
        {
            cbLocation.Text = rows[0][StringTable.elf(1331037795)].ToString();
            lblLocationId.Text = rows[0][StringTable.elf(1331165966)].ToString();
        }
    }

    /// <summary>
    /// Refuses a unit pick unless the phase grid has a data row active whose hidden phase id is
    /// non-zero; otherwise the unit cell is emptied. For the unit column with a selection
    /// (SelectedIndex not -1), the chosen ObjStructUnits writes its code, id and unit quantity into
    /// the active cost row.
    /// </summary>
    private void gridCostTypes_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        if (gridPhases.ActiveCell.Row == 0 || gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331131437));
            gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331053868)).Text = string.Empty;
            return;
        }
        if (gridCostTypes.ActiveCell.Col == gridCostTypes.IndexOf(StringTable.elf(1331053868)))
        {
            if (gridCostTypes.ComboBox(StringTable.elf(1331053868)).SelectedIndex == -1)
            {
                return;
            }
            ObjStructUnits unit = (ObjStructUnits)gridCostTypes.ComboBox(StringTable.elf(1331053868)).Items[gridCostTypes.ComboBox(StringTable.elf(1331053868)).SelectedIndex];
            int row = gridCostTypes.ActiveCell.Row;
            gridCostTypes.Cell(row, StringTable.elf(1331053868)).Text = unit.unitcode;
            gridCostTypes.Cell(row, StringTable.elf(1331053976)).Text = unit.unitid.ToString();
            gridCostTypes.Cell(row, StringTable.elf(1331072446)).Text = unit.unitqty.ToString();
        }
    }

    /// <summary>
    /// Rebuilds gridCostTypes from the dtCostTypes rows whose phase id matches the active phase
    /// row. bLoading stays true throughout so gridCostTypes_CellChange does not copy the values
    /// straight back. Example: two rows for the phase give Rows = 3, with rows[0] in grid row 1 and
    /// rows[1] in row 2. With no matching rows the grid is reset by New.
    /// </summary>
    private void ShowPhaseCostTypes()
    {
        int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        bLoading = true;
        DataRow[] rows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId.ToString());
        gridCostTypes.Rows = rows.Length + 1;
        if (rows.Length == 0)
        {
            gridCostTypes.New();
        }
        for (int i = 1; i <= rows.Length; i++)
        {
            gridCostTypes.Cell(i, StringTable.elf(1331071436)).Text = rows[i - 1][StringTable.elf(1331071436)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331071470)).Text = rows[i - 1][StringTable.elf(1331071470)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331036553)).Text = rows[i - 1][StringTable.elf(1331036553)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331053868)).Text = rows[i - 1][StringTable.elf(1331053868)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331072446)).Text = rows[i - 1][StringTable.elf(1331072446)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331070984)).Text = rows[i - 1][StringTable.elf(1331070984)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331046515)).Text = rows[i - 1][StringTable.elf(1331046515)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331053976)).Text = rows[i - 1][StringTable.elf(1331053976)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331037908)).Text = rows[i - 1][StringTable.elf(1331037908)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331043289)).Text = rows[i - 1][StringTable.elf(1331043289)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331160804)).Text = rows[i - 1][StringTable.elf(1331160804)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331160823)).Text = rows[i - 1][StringTable.elf(1331160823)].ToString();
            gridCostTypes.Cell(i, StringTable.elf(1331071401)).Text = rows[i - 1][StringTable.elf(1331071401)].ToString();
        }
        bLoading = false;
    }

    /// <summary>
    /// Clicking another phase row switches the cost grid to that phase's lines. Earlier edits are
    /// not lost, because gridCostTypes_CellChange has already written them into dtCostTypes.
    /// </summary>
    private void gridPhases_Click(object sender, EventArgs e)
    {
        ShowPhaseCostTypes();
    }

    /// <summary>
    /// Handles every cost-cell edit in three stages. First, the unit rule: when the unit equals one
    /// special string-table value, the total is typed directly while quantity and unit cost are
    /// locked and blanked; any other unit locks the total and reopens the other two. Second,
    /// quantity times unit cost fills the total, e.g. 4 × 12.5 gives 50. Third, the whole row is
    /// written into dtCostTypes, matched by active phase id and cost type id.
    /// </summary>
    private void gridCostTypes_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        // Row 0 is the header row, so it has no data to process.
        if (e.Row == 0)
        {
            return;
        }
        if (e.Col == gridCostTypes.IndexOf(StringTable.elf(1331053868)))
        {
            if (gridCostTypes.Cell(e.Row, StringTable.elf(1331053868)).Text == StringTable.elf(1331070020))
            {
                gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Locked = false;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Locked = true;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Locked = true;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Text = string.Empty;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Text = string.Empty;
            }
            else
            {
                gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Locked = true;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
                gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Locked = false;
                gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Locked = false;
            }
        }
        // The unit rule above still applies during programmatic fills; only the arithmetic and the
        // write-back are skipped.
        if (bLoading)
        {
            return;
        }
        double total, unitCost, qty;
        if (e.Col == gridCostTypes.IndexOf(StringTable.elf(1331072446)) || e.Col == gridCostTypes.IndexOf(StringTable.elf(1331070984)))
        {
            qty = gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).DoubleValue;
            unitCost = gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).DoubleValue;
            total = qty * unitCost;
            gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Text = total.ToString();
            // Retainage is refreshed from the current tbNetAmt here. The phase total itself is
            // refreshed later by UpdatePhaseTotal.
            CalcRetainage();
        }
        // The phase id comes from the active phase row, not from the cost row's own phase cell, so
        // the edit is filed under whichever phase is selected.
        int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        int row = e.Row;
        int ctid = gridCostTypes.Cell(row, StringTable.elf(1331037908)).IntegerValue;
        DataRow[] rows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331159263) + ctid.ToString());
        DataRow costRow = null;
        // When no stored line matches, a new DataRow is filled and added after all thirteen fields
        // are set. When one matches, that row is updated in place and nothing is added.
        if (rows.Length == 0)
        {
            costRow = dtCostTypes.NewRow();
        }
        else
        {
            costRow = rows[0];
        }
        costRow[StringTable.elf(1331071436)] = gridCostTypes.Cell(row, StringTable.elf(1331071436)).Text;
        costRow[StringTable.elf(1331071470)] = gridCostTypes.Cell(row, StringTable.elf(1331071470)).Text;
        costRow[StringTable.elf(1331036553)] = gridCostTypes.Cell(row, StringTable.elf(1331036553)).Text;
        costRow[StringTable.elf(1331053868)] = gridCostTypes.Cell(row, StringTable.elf(1331053868)).Text;
        costRow[StringTable.elf(1331072446)] = gridCostTypes.Cell(row, StringTable.elf(1331072446)).DoubleValue;
        costRow[StringTable.elf(1331070984)] = gridCostTypes.Cell(row, StringTable.elf(1331070984)).DoubleValue;
        costRow[StringTable.elf(1331046515)] = gridCostTypes.Cell(row, StringTable.elf(1331046515)).DoubleValue;
        costRow[StringTable.elf(1331053976)] = gridCostTypes.Cell(row, StringTable.elf(1331053976)).IntegerValue;
        costRow[StringTable.elf(1331037908)] = ctid;
        costRow[StringTable.elf(1331043289)] = gridCostTypes.Cell(row, StringTable.elf(1331043289)).IntegerValue;
        costRow[StringTable.elf(1331160804)] = gridCostTypes.Cell(row, StringTable.elf(1331160804)).IntegerValue;
        costRow[StringTable.elf(1331160823)] = gridCostTypes.Cell(row, StringTable.elf(1331160823)).IntegerValue;
        costRow[StringTable.elf(1331071401)] = phaseId;
        if (rows.Length == 0)
        {
            dtCostTypes.Rows.Add(costRow);
        }
        // Re-sums the active phase's total from dtCostTypes after every accepted edit.
        UpdatePhaseTotal();
    }

    /// <summary>
    /// Any phase-grid edit recomputes total cost, then net amount (which also adds tax).
    /// </summary>
    private void gridPhases_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        CalcTotalCost();
        CalcNetAmount();
    }

    /// <summary>
    /// Checks every stored cost line, across all phases, and stops at the first bad one with a
    /// warning. A line is flagged when its code, description or unit is empty, or its total equals
    /// the string-table reset value. A flagged line is still allowed through when its unit is
    /// filled, is not the special unit, and its quantity differs from the reset value. An empty
    /// table passes.
    /// </summary>
    private bool ValidateCostTypes()
    {
        foreach (DataRow row in dtCostTypes.Rows)
        {
            if (row[StringTable.elf(1331071436)].ToString() == string.Empty
                || row[StringTable.elf(1331071470)].ToString() == string.Empty
                || row[StringTable.elf(1331046515)].ToString() == StringTable.elf(1331048286)
                || row[StringTable.elf(1331053868)].ToString() == string.Empty)
            {
                if (row[StringTable.elf(1331053868)].ToString() != StringTable.elf(1331070020)
                    && row[StringTable.elf(1331053868)].ToString() != string.Empty
                    && row[StringTable.elf(1331072446)].ToString() != StringTable.elf(1331048286))
                {
                    continue;
                }
                Msg.Warning(StringTable.elf(1331159278));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs the checks in order and stops at the first failure. The closing date must be strictly
    /// after the start date, so equal dates fail. Both grids must pass their own validation. The
    /// cost lines must pass. When iMode is 1, one status value is refused. A new document number is
    /// drawn only after all of these pass, and only when iMode is 0.
    /// </summary>
    public bool AfterValidata()
    {
        if (dtClosingDate.Value <= dtStartDate.Value)
        {
            Msg.Warning(StringTable.elf(1331159919));
            return false;
        }
        if (!gridPhases.Validata(true))
        {
            return false;
        }
        if (!gridCostTypes.Validata(true))
        {
            return false;
        }
        if (!ValidateCostTypes())
        {
            return false;
        }
        if (iMode == 1 && tbStatus.Text == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1331159981));
            return false;
        }
        if (iMode == 0)
        {
            string voucherno = string.Empty;
            if (Document.IsAuto(StringTable.elf(1331096248)))
            {
                int docuid = 0;
                // When automatic numbering is on for this document key, the number is drawn here,
                // at validation time. Its document id is stored on curtab, and the project code
                // box is overwritten when it differs from the code shown since AfterNew.
                voucherno = Document.NewID(StringTable.elf(1331096248), ref docuid, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), docuid);
                if (tbProjCode.Text != voucherno)
                {
                    tbProjCode.Text = voucherno;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Persists phases and then their cost lines. It reads curtab.ID as the parent project id, so
    /// it relies on curtab already holding the saved project's id. The serial-number column is
    /// renumbered first, so each saved srno matches the current row order. Rows that fail
    /// IsValidRow are skipped. One ProjPhases and one ProjCostTypes instance are reused, and each
    /// pass begins with Open or New.
    /// </summary>
    public void AfterSave()
    {
        gridPhases.UpdateSrNo(gridPhases.IndexOf(StringTable.elf(1331071001)));
        ProjPhases phase = new ProjPhases();
        ProjCostTypes costType = new ProjCostTypes();
        for (int row = 1; row < gridPhases.Rows; row++)
        {
            if (gridPhases.IsValidRow(row, false, false))
            {
                int projPhaseId = gridPhases.Cell(row, StringTable.elf(1331160823)).IntegerValue;
                if (phase.Exists(StringTable.elf(1331160005) + projPhaseId))
                {
                    phase.Open(projPhaseId);
                }
                else
                {
                    phase.New(string.Empty);
                }
                phase.phasecode = gridPhases.Cell(row, StringTable.elf(1331071268)).Text;
                phase.phasedesc = gridPhases.Cell(row, StringTable.elf(1331071324)).Text;
                phase.totalcost = gridPhases.Cell(row, StringTable.elf(1331046515)).DoubleValue;
                phase.srno = gridPhases.Cell(row, StringTable.elf(1331071001)).IntegerValue;
                phase.phaseid = gridPhases.Cell(row, StringTable.elf(1331071401)).IntegerValue;
                phase.projectid = curtab.ID;
                phase.compid = UserProfile.compid;
                Hashtable auditData;
                // A non-zero project-phase id means the row came from the database, so it is
                // updated and, when auditing is on, logged with the grid's audit data. Zero means
                // a new row: it is saved, and its audit entry has no data.
                if (projPhaseId != 0)
                {
                    phase.Update(UserProfile.userid);
                    if (UserProfile.isauditable == 1)
                    {
                        auditData = gridPhases.GetAuditData(row, null);
                        if (auditData != null)
                        {
                            phase.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, auditData, phase.ID, curtab.ID);
                        }
                    }
                }
                else
                {
                    phase.Save(UserProfile.userid);
                    if (UserProfile.isauditable == 1)
                    {
                        phase.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, phase.ID, 0);
                    }
                }
                // Captures the id assigned by Save, so that the cost lines written next point at
                // the new project phase.
                projPhaseId = phase.ID;
                // The cost lines are found by catalog phase id, the same key the grids and
                // dtCostTypes use, not by project-phase id.
                DataRow[] costRows = dtCostTypes.Select(StringTable.elf(1331112449) + phase.phaseid);
                for (int i = 1; i <= costRows.Length; i++)
                {
                    int projCostTypeId = Convert.ToInt32(costRows[i - 1][StringTable.elf(1331160804)]);
                    if (costType.Exists(StringTable.elf(1331160022) + projCostTypeId))
                    {
                        costType.Open(projCostTypeId);
                    }
                    else
                    {
                        costType.New(string.Empty);
                    }
                    costType.ctcode = costRows[i - 1][StringTable.elf(1331071436)].ToString();
                    costType.ctdesc = costRows[i - 1][StringTable.elf(1331071470)].ToString();
                    costType.ctcatname = costRows[i - 1][StringTable.elf(1331036553)].ToString();
                    costType.unit = costRows[i - 1][StringTable.elf(1331053868)].ToString();
                    costType.unitqty = Convert.ToDouble(costRows[i - 1][StringTable.elf(1331072446)]);
                    costType.unitcost = Convert.ToDouble(costRows[i - 1][StringTable.elf(1331070984)]);
                    costType.totalcost = Convert.ToDouble(costRows[i - 1][StringTable.elf(1331046515)]);
                    costType.unitid = Convert.ToInt32(costRows[i - 1][StringTable.elf(1331053976)]);
                    costType.ctid = Convert.ToInt32(costRows[i - 1][StringTable.elf(1331037908)]);
                    costType.projphaseid = projPhaseId;
                    costType.phaseid = Convert.ToInt32(costRows[i - 1][StringTable.elf(1331071401)]);
                    // As with phases, a non-zero project cost type id updates the row, and 0 (set
                    // by LoadEstimatePhases) inserts it. Audit entries for updates are written
                    // only when the returned table has at least one entry.
                    if (projCostTypeId != 0)
                    {
                        costType.Update(UserProfile.userid);
                        if (UserProfile.isauditable == 1)
                        {
                            Hashtable costAuditData = gridCostTypes.GetAuditData(i, costRows[i - 1]);
                            if (costAuditData != null && costAuditData.Count > 0)
                            {
                                costType.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, costAuditData, costType.ID, curtab.ID);
                            }
                        }
                    }
                    else
                    {
                        costType.Save(UserProfile.userid);
                        if (UserProfile.isauditable == 1)
                        {
                            costType.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, costType.ID, 0);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads an existing project for editing. The estimate combo is locked, the phases come from
    /// gridPhases.Edit keyed on curtab.ID, and LoadCostTypes refills dtCostTypes. A follow-up query
    /// on curtab.ID decides editability. A returned record whose id column equals curtab.ID makes
    /// the form read-only; no record makes it editable. Records with a different id leave the
    /// current editable state untouched.
    /// </summary>
    public void AfterEdit()
    {
        cbEstimate.Enabled = false;
        gridPhases.Edit(curtab.ID, string.Empty, string.Empty, true);
        LoadCostTypes();
        gridPhases.Cell(1, 1).SetFocus();
        SQLQuery revised = new SQLQuery(StringTable.elf(1331160032) + curtab.ID, false);
        if (revised.Count > 0)
        {
            if (revised.GetInt32(StringTable.elf(1331046918)) == curtab.ID)
            {
                SetEditable(false);
                return;
            }
        }
        else
        {
            SetEditable(true);
        }
    }

    /// <summary>
    /// Resets the form for a new project: everything is editable, both grids and dtCostTypes are
    /// emptied, and bLoading is cleared. With automatic numbering, the code and document id are
    /// drawn now. Otherwise the code box is opened for typing and the document id is set to 0. The
    /// type box is set to the same string-table key used as the numbering document key.
    /// </summary>
    public void AfterNew()
    {
        cbEstimate.Enabled = true;
        SetEditable(true);
        gridPhases.New();
        gridPhases.Cell(1, 1).SetFocus();
        gridCostTypes.New();
        bLoading = false;
        dtCostTypes.Rows.Clear();
        if (Document.IsAuto(StringTable.elf(1331096248)))
        {
            int docuid = 0;
            tbProjCode.Text = Document.NewID(StringTable.elf(1331096248), ref docuid, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), docuid);
        }
        else
        {
            tbProjCode.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        tbStatus.Text = StringTable.elf(1331074593);
        tbType.Text = StringTable.elf(1331096248);
        lblFromProjId.Text = StringTable.elf(1331048286);
    }

    /// <summary>
    /// Refills dtCostTypes from the database for curtab.ID. Nothing happens when the phase grid has
    /// only its header row. The same query text runs twice: once as a cursor that fills dtCostTypes
    /// row by row, and once as a DataTable handed to gridCostTypes.edittable. Focus moves to phase
    /// row 1 so that ShowPhaseCostTypes shows the first phase's lines.
    /// </summary>
    private void LoadCostTypes()
    {
        if (gridPhases.Rows == 1)
        {
            return;
        }
        gridPhases.Cell(1, 0).SetFocus();
        bLoading = true;
        string sql = StringTable.elf(1331159591) + curtab.ID + StringTable.elf(1331159699);
        SQLQuery query = new SQLQuery(sql, false);
        DataTable editTable = SQLQuery.GetTable(sql, null);
        gridCostTypes.edittable = editTable;
        // Clear removes every row but keeps the columns, so the table shape from
        // CreateCostTypeTable survives.
        dtCostTypes.Clear();
        for (int i = 1; i <= query.Count; i++)
        {
            DataRow newRow = dtCostTypes.NewRow();
            newRow[StringTable.elf(1331071436)] = query.GetString(StringTable.elf(1331071436));
            newRow[StringTable.elf(1331071470)] = query.GetString(StringTable.elf(1331071470));
            newRow[StringTable.elf(1331036553)] = query.GetString(StringTable.elf(1331036553));
            newRow[StringTable.elf(1331053868)] = query.GetString(StringTable.elf(1331053868));
            newRow[StringTable.elf(1331072446)] = query.GetString(StringTable.elf(1331072446));
            newRow[StringTable.elf(1331070984)] = query.GetString(StringTable.elf(1331070984));
            newRow[StringTable.elf(1331046515)] = query.GetString(StringTable.elf(1331046515));
            newRow[StringTable.elf(1331053976)] = query.GetString(StringTable.elf(1331053976));
            newRow[StringTable.elf(1331037908)] = query.GetString(StringTable.elf(1331037908));
            newRow[StringTable.elf(1331043289)] = query.GetString(StringTable.elf(1331043289));
            newRow[StringTable.elf(1331160804)] = query.GetString(StringTable.elf(1331160804));
            newRow[StringTable.elf(1331160823)] = query.GetString(StringTable.elf(1331160823));
            newRow[StringTable.elf(1331071401)] = query.GetString(StringTable.elf(1331071401));
            dtCostTypes.Rows.Add(newRow);
            query.Next();
        }
        if (dtCostTypes.Rows.Count > 0)
        {
            ShowPhaseCostTypes();
        }
    }

    /// <summary>
    /// Blocks deletion when a query on the selected list id and company id returns any row, and
    /// shows a warning in that case.
    /// </summary>
    public bool BeforeDelete()
    {
        int projectId = lvList.GetSelItemId();
        SQLQuery query = new SQLQuery(StringTable.elf(1331159729) + projectId + StringTable.elf(1331049146) + UserProfile.compid, false);
        if (query.Count > 0)
        {
            Msg.Warning(StringTable.elf(1331142389));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Locks or unlocks the editable parts of the form. When locking, every phase row and every
    /// cost column from index 1 upward is locked. When unlocking, cost columns 2 and 3 are skipped,
    /// so they keep whatever lock they already have. The project code, closing date, payment term,
    /// tax code and retainage boxes are not changed here in either direction.
    /// </summary>
    private void SetEditable(bool editable)
    {
        if (!editable)
        {
            tbProjName.ReadOnly = true;
            dtStartDate.Enabled = false;
            cbProjManager.Enabled = false;
            cbCustomer.Enabled = false;
            cbLocation.Enabled = false;
            btnDelCostType.Enabled = false;
            btnDelPhase.Enabled = false;
            for (int row = 1; row < gridPhases.Rows; row++)
            {
                gridPhases.Row(row).Locked = true;
            }
            for (int col = 1; col < gridCostTypes.Columns.Count; col++)
            {
                gridCostTypes.Column(col).Locked = true;
            }
            return;
        }
        tbProjName.ReadOnly = false;
        dtStartDate.Enabled = true;
        cbProjManager.Enabled = true;
        cbCustomer.Enabled = true;
        cbLocation.Enabled = true;
        btnDelCostType.Enabled = true;
        btnDelPhase.Enabled = true;
        for (int row = 1; row < gridPhases.Rows; row++)
        {
            gridPhases.Row(row).Locked = false;
        }
        for (int col = 1; col < gridCostTypes.Columns.Count; col++)
        {
            if (col < 2 || col > 3)
            {
                gridCostTypes.Column(col).Locked = false;
            }
        }
    }

    /// <summary>
    /// A phase may be deleted only if a query built from phase id, project id, company id and year
    /// id returns no rows. Otherwise a warning is shown and false is returned.
    /// </summary>
    private bool CanDeletePhase(int phaseId)
    {
        string sql = StringTable.elf(1331162371);
        sql = sql + StringTable.elf(1331162482) + phaseId + StringTable.elf(1331162527) + curtab.ID + StringTable.elf(1331162529) + UserProfile.compid + StringTable.elf(1331162574) + UserProfile.yearid;
        SQLQuery query = new SQLQuery(sql, false);
        if (query.Count > 0)
        {
            Msg.Warning(StringTable.elf(1331162583));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule as CanDeletePhase, with the cost type id added to the query.
    /// </summary>
    private bool CanDeleteCostType(int ctid, int phaseId)
    {
        string sql = StringTable.elf(1331162164);
        sql = sql + StringTable.elf(1331162300) + ctid + StringTable.elf(1331162884) + phaseId + StringTable.elf(1331162527) + curtab.ID;
        sql = sql + StringTable.elf(1331162529) + UserProfile.compid + StringTable.elf(1331162574) + UserProfile.yearid;
        SQLQuery query = new SQLQuery(sql, false);
        if (query.Count > 0)
        {
            Msg.Warning(StringTable.elf(1331162924));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sums the total column of every dtCostTypes row for the active phase and writes the sum into
    /// that phase row. Example: lines of 50 and 120.5 give 170.5. Nothing happens while the header
    /// row is active.
    /// </summary>
    private void UpdatePhaseTotal()
    {
        if (gridPhases.ActiveCell.Row == 0)
        {
            return;
        }
        int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        double total = 0d;
        DataRow[] rows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId);
        foreach (DataRow row in rows)
        {
            total += Convert.ToDouble(row[StringTable.elf(1331046515)]);
        }
        gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331046515)).Text = total.ToString();
    }

    /// <summary>
    /// Writes the sum of the phase total column into tbNetAmt, then CalcTax adds tax onto that same
    /// box. Example: phases 1000 and 500 with a 10 rate give 1500, then tax 150, then net 1650.
    /// </summary>
    private void CalcNetAmount()
    {
        double total = 0d;
        for (int row = 0; row < gridPhases.Rows; row++)
        {
            total += gridPhases.Cell(row, StringTable.elf(1331046515)).DoubleValue;
        }
        tbNetAmt.Text = total.ToString();
        CalcTax();
    }

    /// <summary>
    /// Same sum as CalcNetAmount, written to tbTotalCost without tax.
    /// </summary>
    private void CalcTotalCost()
    {
        double total = 0d;
        for (int row = 0; row < gridPhases.Rows; row++)
        {
            total += gridPhases.Cell(row, StringTable.elf(1331046515)).DoubleValue;
        }
        tbTotalCost.Text = total.ToString();
    }

    /// <summary>
    /// Reads tbNetAmt, computes tax as rate ÷ 100 × net, and writes net plus tax back to tbNetAmt.
    /// Because it reads its own output, it must only run straight after CalcNetAmount resets the
    /// raw sum. A second call would tax 1650 again, giving 1815.
    /// </summary>
    private void CalcTax()
    {
        double taxAmt = tbTaxRate.DoubleValue / 100d * tbNetAmt.DoubleValue;
        tbTaxAmt.Text = taxAmt.ToString();
        double netAmt = taxAmt + tbNetAmt.DoubleValue;
        tbNetAmt.Text = netAmt.ToString();
    }

    /// <summary>
    /// Retainage is accepted only up to 30. Within that limit the retained amount is net ×
    /// retainage ÷ 100, e.g. 10 on 1650 gives 165. Above 30 the retainage box is cleared and the
    /// amount is 0. The net used already includes tax.
    /// </summary>
    private void CalcRetainage()
    {
        double retainage = tbRetainage.DoubleValue;
        double netAmt = tbNetAmt.DoubleValue;
        double retainedAmt = 0d;
        if (retainage <= 30d)
        {
            retainedAmt = netAmt * retainage / 100d;
        }
        else
        {
            tbRetainage.Text = string.Empty;
        }
        tbRetainedAmt.Text = retainedAmt.ToString();
    }

    /// <summary>
    /// Looks up a typed payment term. Single quotes are doubled before the text is placed in the
    /// query, so O'Neil becomes O''Neil. On a match the code, id and description are filled;
    /// otherwise a warning is shown and the text is cleared.
    /// </summary>
    private void cbPayTerm_SelectByEnter()
    {
        if (cbPayTerm.Text != string.Empty)
        {
            SQLQuery query = new SQLQuery(StringTable.elf(1331163022) + cbPayTerm.Text.Replace("'", "''") + StringTable.elf(1331049907), true);
            if (query.Read())
            {
                cbPayTerm.Text = query.GetString(StringTable.elf(1331071988));
                lblPayTermId.Text = query.GetString(StringTable.elf(1331071962));
                tbPayTermDesc.Text = query.GetString(StringTable.elf(1331100829));
                return;
            }
            Msg.Warning(StringTable.elf(1331096763));
            cbPayTerm.Text = string.Empty;
        }
    }

    /// <summary>
    /// Same lookup for tax codes, limited to the user's company. Unlike the drop-down path, a match
    /// here does not call CalcNetAmount or CalcRetainage. A miss clears the text, which triggers
    /// cbTaxCode_TextChanged and its recalculation.
    /// </summary>
    private void cbTaxCode_SelectByEnter()
    {
        if (cbTaxCode.Text != string.Empty)
        {
            DataRow row = SQLQuery.GetRow(StringTable.elf(1331163102) + cbTaxCode.Text.Replace("'", "''") + StringTable.elf(1331037742) + UserProfile.compid, null);
            if (row != null)
            {
                cbTaxCode.Text = row[StringTable.elf(1331070041)].ToString();
                tbTaxRate.Text = row[StringTable.elf(1331101136)].ToString();
                lblTaxId.Text = row[StringTable.elf(1331070063)].ToString();
                return;
            }
            Msg.Warning(StringTable.elf(1331163805));
            cbTaxCode.Text = string.Empty;
        }
    }

    /// <summary>
    /// Prints the project selected in the list; ids of 0 or below only show a warning. The fetched
    /// table is passed by ref to GetAmtInWords before preview, and the company name is sent as the
    /// single report parameter.
    /// </summary>
    public void Print()
    {
        int projectId = lvList.GetSelItemId();
        if (projectId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        DataTable table = new DataTable();
        string sql = StringTable.elf(1331161323) + projectId;
        table = SQLQuery.GetTable(sql, null);
        Account.GetAmtInWords(ref table);
        string[] paramNames = new string[] { StringTable.elf(1331040629) };
        string[] paramValues = new string[] { UserProfile.compname };
        ReportExporter.PreviewReportFile(table, StringTable.elf(1331040579), StringTable.elf(1331161882), paramNames, paramValues, StringTable.elf(1331096248));
    }

    /// <summary>
    /// Writes delete-audit records for every selected list item, and does nothing when auditing is
    /// off. The incoming hrecid and tbls are overwritten per item: the id comes from the item's
    /// last subitem, and the table list from the string table. Each column of each fetched row
    /// becomes one AuditLogDelete record. Example: 3 rows of 5 columns give 15 records.
    /// </summary>
    public override void SaveDeleteLog(int hrecid, string tbls)
    {
        if (UserProfile.isauditable == 0)
        {
            return;
        }
        int indexCount = lvList.List.SelectedIndices.Count;
        for (int i = 0; i < indexCount; i++)
        {
            int index = lvList.List.SelectedIndices[i];
            // The last list column holds the record id; ReviseProject uses the same convention to
            // find the new project.
            hrecid = Convert.ToInt32(lvList.List.Items[index].SubItems[lvList.List.Columns.Count - 1].Text);
            tbls = StringTable.elf(1331161892);
            string[] tbl = tbls.Split(',');
            string recid = curtab.KeyID;
            int fieldunchkid = 0;
            int ks = 0;
            string lstrec = string.Empty;

            foreach (string td in tbl)
            {
                ks++;
                // curtab.KeyID and hrecid are spliced into the per-table query, so each table is
                // read for this item's record only.
                DataTable dTable = SQLQuery.GetTable(StringTable.elf(1331161934) + td + StringTable.elf(1331058021) + recid + StringTable.elf(1331058226) + hrecid, null);
                foreach (DataRow dRow in dTable.Rows)
                {
                    foreach (DataColumn dCol in dTable.Columns)
                    {
                        AuditLogDelete doc = new AuditLogDelete();
                        doc.New(string.Empty);
                        // The first column's value is taken as the record id for every column
                        // logged from that row.
                        if (dTable.Columns.IndexOf(dCol) == 0)
                        {
                            fieldunchkid = Convert.ToInt32(dRow[dCol]);
                        }
                        // ks counts tables from 1. Only the second table's row ids are collected
                        // into lstrec for the follow-up queries, and hrecordid is set only for
                        // tables after the first.
                        if (dTable.Columns.IndexOf(dCol) == 0 && ks == 2)
                        {
                            lstrec = lstrec + fieldunchkid.ToString() + StringTable.elf(1331063599);
                        }
                        if (ks > 1)
                        {
                            doc.hrecordid = hrecid;
                        }
                        doc.recordid = fieldunchkid;
                        doc.tablename = td;
                        doc.columnname = dCol.ToString();
                        doc.value = dRow[dCol];
                        doc.userid = UserProfile.userid;
                        doc.logdate = DateTime.Now;
                        doc.Save(0);
                    }
                }
                dTable.Clear(); dTable.Columns.Clear();
            }

            string[] rdTable = new string[0];
            string astrq = string.Empty;
            if (lstrec.Length > 0)
            {
                // The last character, the separator appended after each id, is dropped before the
                // list is split on commas.
                astrq = lstrec.Substring(0, lstrec.Length - 1);
                rdTable = astrq.Split(',');
            }
            // Each collected id drives one more query, whose rows are logged under a fixed
            // string-table name with hrecid as the header id.
            foreach (string dr in rdTable)
            {
                DataTable sTable = SQLQuery.GetTable(StringTable.elf(1331161941) + Convert.ToInt32(dr), null);
                foreach (DataRow qRow in sTable.Rows)
                {
                    foreach (DataColumn drCol in sTable.Columns)
                    {
                        AuditLogDelete rce = new AuditLogDelete();
                        rce.New(string.Empty);
                        if (sTable.Columns.IndexOf(drCol) == 0)
                        {
                            fieldunchkid = Convert.ToInt32(qRow[drCol]);
                        }
                        rce.hrecordid = hrecid;
                        rce.recordid = fieldunchkid;
                        rce.tablename = StringTable.elf(1331161984);
                        rce.columnname = drCol.ToString();
                        rce.value = qRow[drCol];
                        rce.userid = UserProfile.userid;
                        rce.logdate = DateTime.Now;
                        rce.Save(0);
                    }
                }
            }
        }
    }
    #endregion
    #region EVENTS
    /// <summary>
    /// Deletes the active phase, provided CanDeletePhase allows it. Its lines are removed from
    /// dtCostTypes by iterating the array returned by Select, not the live row collection. The cost
    /// grid is cleared with bLoading set, so any CellChange raised meanwhile skips the write-back.
    /// Totals are then recomputed, and the grid is refilled for whichever phase row becomes active.
    /// </summary>
    private void btnDelPhase_Click(object sender, EventArgs e)
    {
        if (gridPhases.ActiveCell.Row == 0)
        {
            return;
        }
        int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        if (!CanDeletePhase(phaseId))
        {
            return;
        }
        DataRow[] rows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId.ToString());
        if (rows.Length > 0)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                dtCostTypes.Rows.Remove(rows[i]);
            }
            bLoading = true;
            gridCostTypes.New();
            bLoading = false;
        }
        gridPhases.DeleteRow(gridPhases.ActiveCell.Row, UserProfile.userid);
        CalcTotalCost();
        CalcNetAmount();
        ShowPhaseCostTypes();
    }

    /// <summary>
    /// Deletes the active cost row. Unlike gridCostTypes_CellChange, the phase id is read from the
    /// cost row's own hidden phase cell. The matching dtCostTypes rows are removed before the grid
    /// row, and the phase total is re-summed after it.
    /// </summary>
    private void btnDelCostType_Click(object sender, EventArgs e)
    {
        if (gridCostTypes.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317));
            return;
        }
        int phaseId = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        int ctid = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331037908)).IntegerValue;
        if (!CanDeleteCostType(ctid, phaseId))
        {
            return;
        }
        DataRow[] rows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331112470) + ctid);
        if (rows.Length > 0)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                dtCostTypes.Rows.Remove(rows[i]);
            }
        }
        gridCostTypes.DeleteRow(gridCostTypes.ActiveCell.Row, UserProfile.userid);
        UpdatePhaseTotal();
    }

    /// <summary>
    /// Every change to the retainage text recomputes the retained amount.
    /// </summary>
    private void tbRetainage_TextChanged(object sender, EventArgs e)
    {
        CalcRetainage();
    }

    /// <summary>
    /// Replaces the phase on the active row with one picked from the phase list, placed at the
    /// button cell. A phase id already in the grid is refused with a warning. The old phase's cost
    /// lines are deleted from the database and from dtCostTypes. The cost grid is then prefilled
    /// from the new phase's catalog cost types, with quantity and ids blank and the total reset;
    /// these rows are not added to dtCostTypes here.
    /// </summary>
    private void gridPhases_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        if (gridPhases.ActiveCell.Col == gridPhases.IndexOf(StringTable.elf(1331071268)))
        {
            Rectangle bounds = gridPhases.Cell(e.Row, e.Col).Bounds;
            Point pt = bounds.Location;
            DataRow[] rows = Phases.ShowList(gridPhases, pt);
            int row = gridPhases.ActiveCell.Row;
            if (rows != null)
            {
                int phaseId = Convert.ToInt32(rows[0][StringTable.elf(1331071401)].ToString());
                if (gridPhases.Exists(gridPhases.IndexOf(StringTable.elf(1331071401)).ToString(), phaseId.ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1331162648));
                    return;
                }
                gridCostTypes.New();
                int oldPhaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
                DataRow[] oldRows = dtCostTypes.Select(StringTable.elf(1331112449) + oldPhaseId);
                if (oldRows.Length > 0)
                {
                    for (int i = 0; i < oldRows.Length; i++)
                    {
                        int projCostTypeId = Convert.ToInt32(oldRows[i][StringTable.elf(1331160804)].ToString());
                        ProjCostTypes costType = new ProjCostTypes();
                        // The database delete uses a filter of the stored project cost type id
                        // plus the old phase id.
                        costType.Delete(StringTable.elf(1331160022) + projCostTypeId + StringTable.elf(1331072742) + oldPhaseId);
                        dtCostTypes.Rows.Remove(oldRows[i]);
                    }
                }
                gridPhases.Cell(row, StringTable.elf(1331071401)).Text = rows[0][StringTable.elf(1331071401)].ToString();
                gridPhases.Cell(row, StringTable.elf(1331071268)).Text = rows[0][StringTable.elf(1331071268)].ToString();
                gridPhases.Cell(row, StringTable.elf(1331071324)).Text = rows[0][StringTable.elf(1331071324)].ToString();
                SQLQuery query = new SQLQuery(false);
                // The query text wraps the new phase id between two string-table pieces.
                query.Execute(StringTable.elf(1331162700) + gridPhases.Cell(row, StringTable.elf(1331071401)).IntegerValue + StringTable.elf(1331162750), null);
                if (query.Count != 0)
                {
                    gridCostTypes.New();
                    gridCostTypes.Rows = query.Count + 1;
                    for (int ct = 1; ct <= query.Count; ct++)
                    {
                        gridCostTypes.Cell(ct, StringTable.elf(1331037908)).Text = query.GetString(StringTable.elf(1331037908));
                        gridCostTypes.Cell(ct, StringTable.elf(1331071436)).Text = query.GetString(StringTable.elf(1331071436));
                        gridCostTypes.Cell(ct, StringTable.elf(1331071470)).Text = query.GetString(StringTable.elf(1331071470));
                        gridCostTypes.Cell(ct, StringTable.elf(1331036553)).Text = query.GetString(StringTable.elf(1331036553));
                        gridCostTypes.Cell(ct, StringTable.elf(1331053868)).Text = query.GetString(StringTable.elf(1331053999));
                        gridCostTypes.Cell(ct, StringTable.elf(1331070984)).Text = query.GetString(StringTable.elf(1331070984));
                        gridCostTypes.Cell(ct, StringTable.elf(1331072446)).Text = string.Empty;
                        gridCostTypes.Cell(ct, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
                        gridCostTypes.Cell(ct, StringTable.elf(1331053976)).Text = string.Empty;
                        gridCostTypes.Cell(ct, StringTable.elf(1331043289)).Text = string.Empty;
                        gridCostTypes.Cell(ct, StringTable.elf(1331160823)).Text = string.Empty;
                        gridCostTypes.Cell(ct, StringTable.elf(1331071401)).Text = gridPhases.Cell(row, StringTable.elf(1331071401)).Text;
                        gridCostTypes.Cell(ct, StringTable.elf(1331160804)).Text = string.Empty;
                        query.Next();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces the cost type on the active cost row with one picked from the list. It needs a
    /// phase row with a non-zero phase id, and acts only for the code column. A cost type id
    /// already in the grid is refused with a warning, and in that case the old dtCostTypes entry is
    /// kept.
    /// </summary>
    private void gridCostTypes_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        if (gridPhases.ActiveCell.Row == 0 || gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331131437));
            return;
        }
        if (gridCostTypes.ActiveCell.Col == gridCostTypes.IndexOf(StringTable.elf(1331071436)))
        {
            // Phase and cost type ids are read before the list opens, because the row's cells are
            // overwritten once a new cost type is chosen.
            int phaseId = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
            int ctid = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331037908)).IntegerValue;
            // The row's old entry is removed from dtCostTypes once a new cost type is accepted.
            DataRow[] oldRows = dtCostTypes.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331112470) + ctid);
            Rectangle bounds = gridCostTypes.Cell(e.Row, e.Col).Bounds;
            Point pt = bounds.Location;
            DataRow[] rows = CostType.ShowList(gridCostTypes, pt);
            int row = gridCostTypes.ActiveCell.Row;
            if (rows != null)
            {
                int newCtid = Convert.ToInt32(rows[0][StringTable.elf(1331037908)].ToString());
                if (gridCostTypes.Exists(gridCostTypes.IndexOf(StringTable.elf(1331037908)).ToString(), newCtid.ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1331144756));
                    return;
                }
                if (oldRows.Length > 0)
                {
                    for (int i = 0; i < oldRows.Length; i++)
                    {
                        dtCostTypes.Rows.Remove(oldRows[i]);
                    }
                }
                // Only id, code, description and category are written here. Unit, quantity and
                // costs stay as they were until edited, and those edits reach dtCostTypes through
                // gridCostTypes_CellChange.
                gridCostTypes.Cell(row, StringTable.elf(1331037908)).Text = rows[0][StringTable.elf(1331037908)].ToString();
                gridCostTypes.Cell(row, StringTable.elf(1331071436)).Text = rows[0][StringTable.elf(1331071436)].ToString();
                gridCostTypes.Cell(row, StringTable.elf(1331071470)).Text = rows[0][StringTable.elf(1331071470)].ToString();
                gridCostTypes.Cell(row, StringTable.elf(1331036553)).Text = rows[0][StringTable.elf(1331036553)].ToString();
            }
        }
    }

    /// <summary>
    /// Creates a revision of the selected project. Rows whose type column already equals the revise
    /// marker are refused. The revision number comes from a separate document key and requires
    /// automatic numbering. If it differs from the selected code, every header field is copied into
    /// a new project, with the revise type and fromprojectid set to the source id. Each phase and
    /// its cost lines are then copied and relinked to the new ids. Finally the form resets, the
    /// list reloads, and the new project is selected and opened for edit.
    /// </summary>
    private void ReviseProject(object sender, EventArgs e)
    {
        int projectId = lvList.GetSelItemId();
        DataRow selRow = lvList.GetSelRow();
        if (projectId <= 0)
        {
            Msg.Warning(StringTable.elf(1331162756));
            return;
        }
        if (selRow[StringTable.elf(1331091178)].ToString() == StringTable.elf(1331138572))
        {
            Msg.Warning(StringTable.elf(1331138585));
            return;
        }
        string newCode = string.Empty;
        int docuid = 0;
        if (Document.IsAuto(StringTable.elf(1331162811)))
        {
            newCode = Document.NewID(StringTable.elf(1331162811), ref docuid, string.Empty, true);
        }
        else
        {
            Msg.Warning(StringTable.elf(1331138640));
            return;
        }
        Projects newProject = new Projects();
        if (newCode != selRow[StringTable.elf(1331047169)].ToString())
        {
            Projects oldProject = new Projects();
            oldProject.Open(StringTable.elf(1331164136) + projectId);
            newProject.New(string.Empty);
            newProject.projcode = newCode;
            newProject.projname = oldProject.projname;
            newProject.projstatus = oldProject.projstatus;
            newProject.projmanager = oldProject.projmanager;
            newProject.projmanid = oldProject.projmanid;
            newProject.estimateno = oldProject.estimateno;
            newProject.estimateid = oldProject.estimateid;
            newProject.custname = oldProject.custname;
            newProject.custid = oldProject.custid;
            newProject.addr = oldProject.addr;
            newProject.city = oldProject.city;
            newProject.state = oldProject.state;
            newProject.country = oldProject.country;
            newProject.zipcode = oldProject.zipcode;
            newProject.startdate = oldProject.startdate;
            newProject.closingdate = oldProject.closingdate;
            newProject.payterm = oldProject.payterm;
            newProject.paytermid = oldProject.paytermid;
            newProject.totalcost = oldProject.totalcost;
            newProject.taxcode = oldProject.taxcode;
            newProject.taxid = oldProject.taxid;
            newProject.taxrate = oldProject.taxrate;
            newProject.taxamt = oldProject.taxamt;
            newProject.netamt = oldProject.netamt;
            newProject.retainage = oldProject.retainage;
            newProject.retainedamt = oldProject.retainedamt;
            newProject.compid = oldProject.compid;
            newProject.yearid = oldProject.yearid;
            newProject.actualcost = oldProject.actualcost;
            newProject.ddocuid = docuid;
            newProject.paytermcode = oldProject.paytermcode;
            newProject.notes = oldProject.notes;
            newProject.plocid = oldProject.plocid;
            newProject.plocname = oldProject.plocname;
            newProject.type = StringTable.elf(1331138572);
            // fromprojectid links the new record back to its source.
            newProject.fromprojectid = projectId;
            newProject.Save(UserProfile.userid);
            SQLQuery phases = new SQLQuery(false);
            phases.Execute(StringTable.elf(1331162844) + projectId, null);
            ProjPhases phase = new ProjPhases();
            if (phases.Count > 0)
            {
                for (int i = 0; i < phases.Count; i++)
                {
                    phase.New(string.Empty);
                    phase.phasecode = phases.GetString(StringTable.elf(1331071268));
                    phase.phasedesc = phases.GetString(StringTable.elf(1331071324));
                    phase.totalcost = phases.GetDouble(StringTable.elf(1331046515));
                    phase.compid = phases.GetInt32(StringTable.elf(1331043289));
                    phase.phaseid = phases.GetInt32(StringTable.elf(1331071401));
                    phase.srno = phases.GetInt32(StringTable.elf(1331071001));
                    phase.projectid = newProject.ID;
                    phase.Save(UserProfile.userid);
                    SQLQuery costTypes = new SQLQuery(false);
                    // The source cost lines are fetched by the source row's project-phase id. Each
                    // copy gets the new phase's ID as its projphaseid.
                    costTypes.Execute(StringTable.elf(1331161359) + phases.GetInt32(StringTable.elf(1331160823)), null);
                    ProjCostTypes costType = new ProjCostTypes();
                    if (costTypes.Count > 0)
                    {
                        for (int ct = 0; ct < costTypes.Count; ct++)
                        {
                            costType.New(string.Empty);
                            costType.ctid = costTypes.GetInt32(StringTable.elf(1331037908));
                            costType.ctcode = costTypes.GetString(StringTable.elf(1331071436));
                            costType.ctdesc = costTypes.GetString(StringTable.elf(1331071470));
                            costType.ctcatname = costTypes.GetString(StringTable.elf(1331036553));
                            costType.unit = costTypes.GetString(StringTable.elf(1331053868));
                            costType.unitid = costTypes.GetInt32(StringTable.elf(1331053976));
                            costType.unitqty = costTypes.GetDouble(StringTable.elf(1331072446));
                            costType.totalcost = costTypes.GetDouble(StringTable.elf(1331046515));
                            costType.unitcost = costTypes.GetDouble(StringTable.elf(1331070984));
                            costType.phaseid = costTypes.GetInt32(StringTable.elf(1331071401));
                            costType.projphaseid = phase.ID;
                            costType.compid = costTypes.GetInt32(StringTable.elf(1331043289));
                            costType.Save(UserProfile.userid);
                            costTypes.Next();
                        }
                    }
                    phases.Next();
                }
            }
        }
        New();
        gridPhases.New();
        gridCostTypes.New();
        lvList.UpdateList();
        int selIndex = 0;
        // The new project is found by comparing the last list column with newProject.ID. If no
        // item matches, selIndex stays 0 and the first item is selected.
        for (int i = 0; i < lvList.List.Items.Count; i++)
        {
            if (lvList.List.Items[i].SubItems[lvList.List.Columns.Count - 1].Text == newProject.ID.ToString())
            {
                selIndex = i;
            }
        }
        lvList.List.Items[selIndex].Selected = true;
        Edit();
    }

    /// <summary>
    /// Closes the selected project after a Yes/No confirmation. Negative ids warn. A project whose
    /// status already equals the string-table value that AfterValidata refuses in iMode 1 is
    /// rejected. The status change runs as a single statement keyed on the project id, followed by
    /// a list reload.
    /// </summary>
    private void CloseProject(object sender, EventArgs e)
    {
        int projectId = lvList.GetSelItemId();
        if (projectId < 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        string status = lvList.GetRowValue(StringTable.elf(1331161396)).ToString();
        if (status == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1331161415));
            return;
        }
        if (MessageBox.Show(StringTable.elf(1331161469), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SQLQuery sq = new SQLQuery(true);
            sq.ExecuteNonQuery(StringTable.elf(1331161519) + projectId);
            lvList.UpdateList();
            lvList.Refresh();
        }
    }

    /// <summary>
    /// Cancels the selected project after confirmation. Two status values are refused, each with
    /// its own warning; the first is the same value CloseProject refuses.
    /// </summary>
    private void CancelProject(object sender, EventArgs e)
    {
        int projectId = lvList.GetSelItemId();
        if (projectId < 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        string status = lvList.GetRowValue(StringTable.elf(1331161396)).ToString();
        if (status == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1331161580));
            return;
        }
        if (status == StringTable.elf(1331161119))
        {
            Msg.Warning(StringTable.elf(1331161129));
            return;
        }
        if (MessageBox.Show(StringTable.elf(1331161172), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SQLQuery sq = new SQLQuery(true);
            sq.ExecuteNonQuery(StringTable.elf(1331161263) + projectId);
            lvList.UpdateList();
            lvList.Refresh();
        }
    }

    /// <summary>
    /// Tab in the phase grid jumps to the first cost cell. The key is suppressed so the grid does
    /// not also handle it.
    /// </summary>
    private void gridPhases_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            gridCostTypes.Cell(1, 1).SetFocus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Tab in the cost grid jumps to the payment term combo, skipping the grid's own Tab handling.
    /// </summary>
    private void gridCostTypes_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            cbPayTerm.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Opens the shared dialog in customer mode, 720 wide, but only when a layout is found. A
    /// non-zero CustomerId afterwards triggers a lookup limited to the user's company, which fills
    /// the customer name, id and address. Payment terms are not filled on this path, unlike
    /// cbCustomer_CustomDropDown.
    /// </summary>
    private void btnNewCustomer_Click(object sender, EventArgs e)
    {
        string[,] layout = ReportLayouts.GetReportLayout(StringTable.elf(1331095101));
        if (layout != null)
        {
            customerForm.Mode = StringTable.elf(1331095101);
            customerForm.BuildFields(layout);
            customerForm.Text = StringTable.elf(1331162028);
            customerForm.Width = 720;
            customerForm.ShowDialog();
            newCustomerId = customerForm.CustomerId;
            if (newCustomerId != 0)
            {
                SQLQuery query = new SQLQuery(false);
                string sql = StringTable.elf(1331162041);
                sql = sql + StringTable.elf(1331161614) + newCustomerId + StringTable.elf(1331161648) + UserProfile.compid + StringTable.elf(1331101189);
                query.Execute(sql, null);
                if (query.Count > 0)
                {
                    cbCustomer.Text = query.GetString(StringTable.elf(1331037826));
                    lblCustId.Text = newCustomerId.ToString();
                    tbAddress.Text = query.GetString(StringTable.elf(1331071126));
                    tbCity.Text = query.GetString(StringTable.elf(1331071204));
                    tbState.Text = query.GetString(StringTable.elf(1331071183));
                    tbCountry.Text = query.GetString(StringTable.elf(1331071747));
                    tbZipCode.Text = query.GetString(StringTable.elf(1331071760));
                }
            }
        }
    }

    /// <summary>
    /// Opens the same shared dialog in location mode, 650 wide. Nothing is read back afterwards and
    /// cbLocation is not changed.
    /// </summary>
    private void btnNewLocation_Click(object sender, EventArgs e)
    {
        string[,] layout = ReportLayouts.GetReportLayout(StringTable.elf(1331165437));
        if (layout != null)
        {
            customerForm.Mode = StringTable.elf(1331165437);
            customerForm.BuildFields(layout);
            customerForm.Text = StringTable.elf(1331161666);
            customerForm.Width = 650;
            customerForm.ShowDialog();
        }
    }
    #endregion

    #region InitializeComponents
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only when disposing is true, then lets BaseForm release
        // its own resources.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the three tab pages, places every control on the transaction page, and wires the
    /// handlers this form relies on. These are CustomDropDown for each lookup combo, SelectByEnter
    /// for payment term and tax code, TextChanged for tax code and retainage, and CellChange,
    /// Click, ComboClick, ButtonClick and KeyDown for the two grids. The new-customer and
    /// new-location buttons, the reference fields and the id labels start hidden. Load is hooked
    /// here, so ProjectEntryForm_Load runs only after this layout exists.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectEntryForm));
        tbControl = new Elegant.Ui.TabControl();
        tpTransaction = new Elegant.Ui.TabPage();
        btnNewLocation = new Elegant.Ui.Button();
        btnNewCustomer = new Elegant.Ui.Button();
        lblFromProjId = new teldeVex.VALRARIXLabel();
        tbType = new teldeVex.VALRARIXTextBox();
        tbTaxRate = new teldeVex.VALRARIXTextBox();
        tbTotalCost = new teldeVex.VALRARIXTextBox();
        tbTaxAmt = new teldeVex.VALRARIXTextBox();
        lblLocationId = new teldeVex.VALRARIXLabel();
        cbLocation = new teldeVex.VALRARIXCustComboBox();
        lblType = new Elegant.Ui.Label();
        lblLocation = new Elegant.Ui.Label();
        tbRefNotes = new teldeVex.VALRARIXTextBox();
        tbRefNo = new teldeVex.VALRARIXTextBox();
        lblRefNotes = new Elegant.Ui.Label();
        lblRefNo = new Elegant.Ui.Label();
        cbEstimate = new teldeVex.VALRARIXCustComboBox();
        lblPayTermDesc = new teldeVex.VALRARIXLabel();
        btnDelCostType = new Elegant.Ui.Button();
        btnDelPhase = new Elegant.Ui.Button();
        lblCustId = new teldeVex.VALRARIXLabel();
        lblTaxId = new teldeVex.VALRARIXLabel();
        lblPayTermId = new teldeVex.VALRARIXLabel();
        lblProjManId = new teldeVex.VALRARIXLabel();
        lblEstimateId = new teldeVex.VALRARIXLabel();
        dtClosingDate = new teldeVex.VALRARIXDateTimePicker();
        dtStartDate = new teldeVex.VALRARIXDateTimePicker();
        lblClosingDate = new Elegant.Ui.Label();
        lblStartDate = new Elegant.Ui.Label();
        tbPayTermDesc = new teldeVex.VALRARIXTextBox();
        tbRetainedAmt = new teldeVex.VALRARIXTextBox();
        tbRetainage = new teldeVex.VALRARIXTextBox();
        tbNetAmt = new teldeVex.VALRARIXTextBox();
        cbTaxCode = new teldeVex.VALRARIXCustComboBox();
        lblRetainedAmt = new Elegant.Ui.Label();
        cbPayTerm = new teldeVex.VALRARIXCustComboBox();
        lblRetainage = new Elegant.Ui.Label();
        lblTotalCost = new Elegant.Ui.Label();
        lblTaxAmt = new Elegant.Ui.Label();
        lblNetAmt = new Elegant.Ui.Label();
        lblTaxCode = new Elegant.Ui.Label();
        lblPayTerm = new Elegant.Ui.Label();
        gridCostTypes = new garreLix.RSFlexGrid();
        gridPhases = new garreLix.RSFlexGrid();
        lblCostTypes = new Elegant.Ui.Label();
        lblPhases = new Elegant.Ui.Label();
        tbZipCode = new teldeVex.VALRARIXTextBox();
        tbState = new teldeVex.VALRARIXTextBox();
        tbCountry = new teldeVex.VALRARIXTextBox();
        tbCity = new teldeVex.VALRARIXTextBox();
        tbAddress = new teldeVex.VALRARIXTextBox();
        lblZipCode = new Elegant.Ui.Label();
        lblState = new Elegant.Ui.Label();
        lblCountry = new Elegant.Ui.Label();
        lblCity = new Elegant.Ui.Label();
        lblAddress = new Elegant.Ui.Label();
        lblCustomer = new Elegant.Ui.Label();
        cbCustomer = new teldeVex.VALRARIXCustComboBox();
        cbProjManager = new teldeVex.VALRARIXCustComboBox();
        lblEstimate = new Elegant.Ui.Label();
        lblProjManager = new Elegant.Ui.Label();
        lblStatus = new Elegant.Ui.Label();
        lblProjName = new Elegant.Ui.Label();
        tbProjName = new teldeVex.VALRARIXTextBox();
        lblProjCode = new Elegant.Ui.Label();
        tbStatus = new teldeVex.VALRARIXTextBox();
        tbProjCode = new teldeVex.VALRARIXTextBox();
        tpList = new Elegant.Ui.TabPage();
        lvList = new garreLix.VALRARIXListView();
        tpNotes = new Elegant.Ui.TabPage();
        tbNotes = new teldeVex.VALRARIXTextBox();
        tpTransaction.SuspendLayout();
        tpList.SuspendLayout();
        tpNotes.SuspendLayout();
        SuspendLayout();
        // 
        // pnlBar
        // 
        pnlBar.Size = new System.Drawing.Size(1000, 33);
        // 
        // tbControl
        // 
        tbControl.Location = new System.Drawing.Point(7, 43);
        tbControl.Name = StringTable.elf(1331062357);
        tbControl.SelectedTabPage = tpTransaction;
        tbControl.Size = new System.Drawing.Size(985, 510);
        tbControl.TabIndex = 16;
        tbControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { tpList, tpTransaction, tpNotes });
        tbControl.UseVisualThemeForForeground = false;
        // 
        // tpTransaction
        // 
        tpTransaction.ActiveControl = null;
        tpTransaction.Controls.Add(btnNewLocation);
        tpTransaction.Controls.Add(btnNewCustomer);
        tpTransaction.Controls.Add(lblFromProjId);
        tpTransaction.Controls.Add(tbType);
        tpTransaction.Controls.Add(tbTaxRate);
        tpTransaction.Controls.Add(tbTotalCost);
        tpTransaction.Controls.Add(tbTaxAmt);
        tpTransaction.Controls.Add(lblLocationId);
        tpTransaction.Controls.Add(cbLocation);
        tpTransaction.Controls.Add(lblType);
        tpTransaction.Controls.Add(lblLocation);
        tpTransaction.Controls.Add(tbRefNotes);
        tpTransaction.Controls.Add(tbRefNo);
        tpTransaction.Controls.Add(lblRefNotes);
        tpTransaction.Controls.Add(lblRefNo);
        tpTransaction.Controls.Add(cbEstimate);
        tpTransaction.Controls.Add(lblPayTermDesc);
        tpTransaction.Controls.Add(btnDelCostType);
        tpTransaction.Controls.Add(btnDelPhase);
        tpTransaction.Controls.Add(lblCustId);
        tpTransaction.Controls.Add(lblTaxId);
        tpTransaction.Controls.Add(lblPayTermId);
        tpTransaction.Controls.Add(lblProjManId);
        tpTransaction.Controls.Add(lblEstimateId);
        tpTransaction.Controls.Add(dtClosingDate);
        tpTransaction.Controls.Add(dtStartDate);
        tpTransaction.Controls.Add(lblClosingDate);
        tpTransaction.Controls.Add(lblStartDate);
        tpTransaction.Controls.Add(tbPayTermDesc);
        tpTransaction.Controls.Add(tbRetainedAmt);
        tpTransaction.Controls.Add(tbRetainage);
        tpTransaction.Controls.Add(tbNetAmt);
        tpTransaction.Controls.Add(cbTaxCode);
        tpTransaction.Controls.Add(lblRetainedAmt);
        tpTransaction.Controls.Add(cbPayTerm);
        tpTransaction.Controls.Add(lblRetainage);
        tpTransaction.Controls.Add(lblTotalCost);
        tpTransaction.Controls.Add(lblTaxAmt);
        tpTransaction.Controls.Add(lblNetAmt);
        tpTransaction.Controls.Add(lblTaxCode);
        tpTransaction.Controls.Add(lblPayTerm);
        tpTransaction.Controls.Add(gridCostTypes);
        tpTransaction.Controls.Add(gridPhases);
        tpTransaction.Controls.Add(lblCostTypes);
        tpTransaction.Controls.Add(lblPhases);
        tpTransaction.Controls.Add(tbZipCode);
        tpTransaction.Controls.Add(tbState);
        tpTransaction.Controls.Add(tbCountry);
        tpTransaction.Controls.Add(tbCity);
        tpTransaction.Controls.Add(tbAddress);
        tpTransaction.Controls.Add(lblZipCode);
        tpTransaction.Controls.Add(lblState);
        tpTransaction.Controls.Add(lblCountry);
        tpTransaction.Controls.Add(lblCity);
        tpTransaction.Controls.Add(lblAddress);
        tpTransaction.Controls.Add(lblCustomer);
        tpTransaction.Controls.Add(cbCustomer);
        tpTransaction.Controls.Add(cbProjManager);
        tpTransaction.Controls.Add(lblEstimate);
        tpTransaction.Controls.Add(lblProjManager);
        tpTransaction.Controls.Add(lblStatus);
        tpTransaction.Controls.Add(lblProjName);
        tpTransaction.Controls.Add(tbProjName);
        tpTransaction.Controls.Add(lblProjCode);
        tpTransaction.Controls.Add(tbStatus);
        tpTransaction.Controls.Add(tbProjCode);
        tpTransaction.KeyTip = null;
        tpTransaction.Name = StringTable.elf(1331062376);
        tpTransaction.Size = new System.Drawing.Size(983, 488);
        tpTransaction.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringTable.elf(1331161703), (System.Drawing.Image)resources.GetObject(StringTable.elf(1331161716))) });
        tpTransaction.TabIndex = 1;
        tpTransaction.Text = StringTable.elf(1331095589);
        tpTransaction.UseVisualThemeForForeground = false;
        // 
        // btnNewLocation
        // 
        btnNewLocation.Id = StringTable.elf(1331161750);
        btnNewLocation.Location = new System.Drawing.Point(684, 140);
        btnNewLocation.Name = StringTable.elf(1331161803);
        btnNewLocation.Size = new System.Drawing.Size(26, 22);
        btnNewLocation.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringTable.elf(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.elf(1331161815))) });
        btnNewLocation.TabIndex = 32;
        btnNewLocation.Visible = false;
        btnNewLocation.Click += new System.EventHandler(btnNewLocation_Click);
        // 
        // btnNewCustomer
        // 
        btnNewCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        btnNewCustomer.Id = StringTable.elf(1331156236);
        btnNewCustomer.Location = new System.Drawing.Point(803, 8);
        btnNewCustomer.Name = StringTable.elf(1331156257);
        btnNewCustomer.Size = new System.Drawing.Size(26, 22);
        btnNewCustomer.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringTable.elf(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.elf(1331156272))) });
        btnNewCustomer.TabIndex = 31;
        btnNewCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnNewCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        btnNewCustomer.Visible = false;
        btnNewCustomer.Click += new System.EventHandler(btnNewCustomer_Click);
        // 
        // lblFromProjId
        // 
        lblFromProjId.AutoSize = true;
        lblFromProjId.Location = new System.Drawing.Point(233, 162);
        lblFromProjId.Name = StringTable.elf(1331156332);
        lblFromProjId.Size = new System.Drawing.Size(40, 14);
        lblFromProjId.TabIndex = 30;
        lblFromProjId.Text = StringTable.elf(1331061086);
        lblFromProjId.Visible = false;
        // 
        // tbType
        // 
        tbType.BackColor = System.Drawing.Color.White;
        tbType.DataType = teldeVex.FieldDataType.Character;
        tbType.FormatString = "";
        tbType.Label = null;
        tbType.Location = new System.Drawing.Point(483, 166);
        tbType.Mandatory = false;
        tbType.Name = StringTable.elf(1331145593);
        tbType.ReadOnly = true;
        tbType.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbType.Size = new System.Drawing.Size(93, 20);
        tbType.TabIndex = 14;
        tbType.TabStop = false;
        // 
        // tbTaxRate
        // 
        tbTaxRate.BackColor = System.Drawing.Color.White;
        tbTaxRate.DataType = teldeVex.FieldDataType.Percent;
        tbTaxRate.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbTaxRate.FormatString = "";
        tbTaxRate.Label = StringTable.elf(1331099586);
        tbTaxRate.Location = new System.Drawing.Point(196, 460);
        tbTaxRate.Mandatory = false;
        tbTaxRate.Name = StringTable.elf(1331156341);
        tbTaxRate.ReadOnly = true;
        tbTaxRate.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbTaxRate.Size = new System.Drawing.Size(63, 20);
        tbTaxRate.TabIndex = 20;
        tbTaxRate.TabStop = false;
        // 
        // tbTotalCost
        // 
        tbTotalCost.BackColor = System.Drawing.Color.White;
        tbTotalCost.DataType = teldeVex.FieldDataType.Numeric;
        tbTotalCost.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbTotalCost.FormatString = "";
        tbTotalCost.Label = StringTable.elf(1331156356);
        tbTotalCost.Location = new System.Drawing.Point(611, 403);
        tbTotalCost.Mandatory = false;
        tbTotalCost.Name = StringTable.elf(1331103821);
        tbTotalCost.ReadOnly = true;
        tbTotalCost.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbTotalCost.Size = new System.Drawing.Size(104, 22);
        tbTotalCost.TabIndex = 21;
        tbTotalCost.TabStop = false;
        // 
        // tbTaxAmt
        // 
        tbTaxAmt.BackColor = System.Drawing.Color.White;
        tbTaxAmt.DataType = teldeVex.FieldDataType.Numeric;
        tbTaxAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbTaxAmt.FormatString = "";
        tbTaxAmt.Label = StringTable.elf(1331156356);
        tbTaxAmt.Location = new System.Drawing.Point(611, 429);
        tbTaxAmt.Mandatory = false;
        tbTaxAmt.Name = StringTable.elf(1331156374);
        tbTaxAmt.ReadOnly = true;
        tbTaxAmt.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbTaxAmt.Size = new System.Drawing.Size(104, 22);
        tbTaxAmt.TabIndex = 22;
        tbTaxAmt.TabStop = false;
        // 
        // lblLocationId
        // 
        lblLocationId.AutoSize = true;
        lblLocationId.Location = new System.Drawing.Point(716, 173);
        lblLocationId.Name = StringTable.elf(1331156390);
        lblLocationId.Size = new System.Drawing.Size(35, 14);
        lblLocationId.TabIndex = 29;
        lblLocationId.Text = StringTable.elf(1331165966);
        lblLocationId.Visible = false;
        // 
        // cbLocation
        // 
        cbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbLocation.BackColor = System.Drawing.Color.White;
        cbLocation.DataType = teldeVex.FieldDataType.Character;
        cbLocation.FormattingEnabled = true;
        cbLocation.Label = StringTable.elf(1331156406);
        cbLocation.Location = new System.Drawing.Point(483, 140);
        cbLocation.Mandatory = true;
        cbLocation.Name = StringTable.elf(1331037777);
        cbLocation.ReadOnly = true;
        cbLocation.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbLocation.Size = new System.Drawing.Size(191, 22);
        cbLocation.TabIndex = 13;
        cbLocation.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbLocation_CustomDropDown);
        // 
        // lblType
        // 
        lblType.Location = new System.Drawing.Point(398, 169);
        lblType.Name = StringTable.elf(1331066484);
        lblType.Size = new System.Drawing.Size(81, 14);
        lblType.TabIndex = 27;
        lblType.Text = StringTable.elf(1331145629);
        lblType.UseVisualThemeForForeground = false;
        // 
        // lblLocation
        // 
        lblLocation.Location = new System.Drawing.Point(398, 144);
        lblLocation.Name = StringTable.elf(1331066470);
        lblLocation.Size = new System.Drawing.Size(81, 14);
        lblLocation.TabIndex = 27;
        lblLocation.Text = StringTable.elf(1331156406);
        lblLocation.UseVisualThemeForForeground = false;
        // 
        // tbRefNotes
        // 
        tbRefNotes.BackColor = System.Drawing.Color.White;
        tbRefNotes.DataType = teldeVex.FieldDataType.Character;
        tbRefNotes.FormatString = "";
        tbRefNotes.Label = StringTable.elf(1331165214);
        tbRefNotes.Location = new System.Drawing.Point(886, 142);
        tbRefNotes.Mandatory = false;
        tbRefNotes.MaxLength = 50;
        tbRefNotes.Multiline = true;
        tbRefNotes.Name = StringTable.elf(1331088398);
        tbRefNotes.ReadOnly = true;
        tbRefNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbRefNotes.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbRefNotes.Size = new System.Drawing.Size(234, 50);
        tbRefNotes.TabIndex = 6;
        tbRefNotes.Visible = false;
        // 
        // tbRefNo
        // 
        tbRefNo.BackColor = System.Drawing.Color.White;
        tbRefNo.DataType = teldeVex.FieldDataType.Character;
        tbRefNo.FormatString = "";
        tbRefNo.Label = StringTable.elf(1331048132);
        tbRefNo.Location = new System.Drawing.Point(886, 123);
        tbRefNo.Mandatory = false;
        tbRefNo.MaxLength = 15;
        tbRefNo.Name = StringTable.elf(1331088422);
        tbRefNo.ReadOnly = true;
        tbRefNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbRefNo.Size = new System.Drawing.Size(180, 20);
        tbRefNo.TabIndex = 5;
        tbRefNo.Visible = false;
        // 
        // lblRefNotes
        // 
        lblRefNotes.Location = new System.Drawing.Point(798, 152);
        lblRefNotes.Name = StringTable.elf(1331051140);
        lblRefNotes.Size = new System.Drawing.Size(77, 28);
        lblRefNotes.TabIndex = 25;
        lblRefNotes.Text = StringTable.elf(1331156447);
        lblRefNotes.UseVisualThemeForForeground = false;
        lblRefNotes.Visible = false;
        // 
        // lblRefNo
        // 
        lblRefNo.Location = new System.Drawing.Point(798, 126);
        lblRefNo.Name = StringTable.elf(1331093989);
        lblRefNo.Size = new System.Drawing.Size(81, 14);
        lblRefNo.TabIndex = 26;
        lblRefNo.Text = StringTable.elf(1331088893);
        lblRefNo.UseVisualThemeForForeground = false;
        lblRefNo.Visible = false;
        // 
        // cbEstimate
        // 
        cbEstimate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbEstimate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbEstimate.BackColor = System.Drawing.Color.White;
        cbEstimate.DataType = teldeVex.FieldDataType.Character;
        cbEstimate.FormattingEnabled = true;
        cbEstimate.Label = null;
        cbEstimate.Location = new System.Drawing.Point(98, 110);
        cbEstimate.Mandatory = false;
        cbEstimate.Name = StringTable.elf(1331156450);
        cbEstimate.ReadOnly = true;
        cbEstimate.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbEstimate.Size = new System.Drawing.Size(121, 22);
        cbEstimate.TabIndex = 4;
        cbEstimate.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbEstimate_CustomDropDown);
        // 
        // lblPayTermDesc
        // 
        lblPayTermDesc.AutoSize = true;
        lblPayTermDesc.Location = new System.Drawing.Point(193, 418);
        lblPayTermDesc.Name = StringTable.elf(1331155982);
        lblPayTermDesc.Size = new System.Drawing.Size(55, 14);
        lblPayTermDesc.TabIndex = 21;
        lblPayTermDesc.Text = StringTable.elf(1331155997);
        // 
        // btnDelCostType
        // 
        btnDelCostType.Id = StringTable.elf(1331156010);
        btnDelCostType.Location = new System.Drawing.Point(398, 398);
        btnDelCostType.Name = StringTable.elf(1331156063);
        btnDelCostType.Size = new System.Drawing.Size(75, 27);
        btnDelCostType.TabIndex = 17;
        btnDelCostType.Text = StringTable.elf(1331102397);
        btnDelCostType.Click += new System.EventHandler(btnDelCostType_Click);
        // 
        // btnDelPhase
        // 
        btnDelPhase.Id = StringTable.elf(1331156070);
        btnDelPhase.Location = new System.Drawing.Point(10, 398);
        btnDelPhase.Name = StringTable.elf(1331156123);
        btnDelPhase.Size = new System.Drawing.Size(75, 27);
        btnDelPhase.TabIndex = 16;
        btnDelPhase.Text = StringTable.elf(1331066143);
        btnDelPhase.Click += new System.EventHandler(btnDelPhase_Click);
        // 
        // lblCustId
        // 
        lblCustId.AutoSize = true;
        lblCustId.Location = new System.Drawing.Point(843, 13);
        lblCustId.Name = StringTable.elf(1331061096);
        lblCustId.Size = new System.Drawing.Size(36, 14);
        lblCustId.TabIndex = 14;
        lblCustId.Text = StringTable.elf(1331044124);
        lblCustId.Visible = false;
        // 
        // lblTaxId
        // 
        lblTaxId.AutoSize = true;
        lblTaxId.Location = new System.Drawing.Point(256, 406);
        lblTaxId.Name = StringTable.elf(1331075618);
        lblTaxId.Size = new System.Drawing.Size(30, 14);
        lblTaxId.TabIndex = 14;
        lblTaxId.Text = StringTable.elf(1331070063);
        lblTaxId.Visible = false;
        // 
        // lblPayTermId
        // 
        lblPayTermId.AutoSize = true;
        lblPayTermId.Location = new System.Drawing.Point(294, 406);
        lblPayTermId.Name = StringTable.elf(1331093916);
        lblPayTermId.Size = new System.Drawing.Size(54, 14);
        lblPayTermId.TabIndex = 14;
        lblPayTermId.Text = StringTable.elf(1331071962);
        lblPayTermId.Visible = false;
        // 
        // lblProjManId
        // 
        lblProjManId.AutoSize = true;
        lblProjManId.Location = new System.Drawing.Point(248, 67);
        lblProjManId.Name = StringTable.elf(1331156129);
        lblProjManId.Size = new System.Drawing.Size(53, 14);
        lblProjManId.TabIndex = 14;
        lblProjManId.Text = StringTable.elf(1331156146);
        lblProjManId.Visible = false;
        // 
        // lblEstimateId
        // 
        lblEstimateId.AutoSize = true;
        lblEstimateId.Location = new System.Drawing.Point(231, 114);
        lblEstimateId.Name = StringTable.elf(1331156162);
        lblEstimateId.Size = new System.Drawing.Size(55, 14);
        lblEstimateId.TabIndex = 14;
        lblEstimateId.Text = StringTable.elf(1331039696);
        lblEstimateId.Visible = false;
        // 
        // dtClosingDate
        // 
        dtClosingDate.BackColor = System.Drawing.Color.White;
        dtClosingDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dtClosingDate.Label = null;
        dtClosingDate.Location = new System.Drawing.Point(98, 162);
        dtClosingDate.Mandatory = false;
        dtClosingDate.Name = StringTable.elf(1331156206);
        dtClosingDate.ReadOnly = false;
        dtClosingDate.Size = new System.Drawing.Size(88, 20);
        dtClosingDate.TabIndex = 6;
        // 
        // dtStartDate
        // 
        dtStartDate.BackColor = System.Drawing.Color.White;
        dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dtStartDate.Label = null;
        dtStartDate.Location = new System.Drawing.Point(98, 137);
        dtStartDate.Mandatory = false;
        dtStartDate.Name = StringTable.elf(1331165629);
        dtStartDate.ReadOnly = false;
        dtStartDate.Size = new System.Drawing.Size(86, 20);
        dtStartDate.TabIndex = 5;
        // 
        // lblClosingDate
        // 
        lblClosingDate.Location = new System.Drawing.Point(11, 165);
        lblClosingDate.Name = StringTable.elf(1331065929);
        lblClosingDate.Size = new System.Drawing.Size(84, 14);
        lblClosingDate.TabIndex = 12;
        lblClosingDate.Text = StringTable.elf(1331156213);
        lblClosingDate.UseVisualThemeForForeground = false;
        // 
        // lblStartDate
        // 
        lblStartDate.Location = new System.Drawing.Point(11, 141);
        lblStartDate.Name = StringTable.elf(1331065883);
        lblStartDate.Size = new System.Drawing.Size(84, 14);
        lblStartDate.TabIndex = 12;
        lblStartDate.Text = StringTable.elf(1331166474);
        lblStartDate.UseVisualThemeForForeground = false;
        // 
        // tbPayTermDesc
        // 
        tbPayTermDesc.BackColor = System.Drawing.Color.White;
        tbPayTermDesc.DataType = teldeVex.FieldDataType.Integer;
        tbPayTermDesc.FormatString = "";
        tbPayTermDesc.Label = StringTable.elf(1331047314);
        tbPayTermDesc.Location = new System.Drawing.Point(196, 434);
        tbPayTermDesc.Mandatory = false;
        tbPayTermDesc.MaxLength = 10;
        tbPayTermDesc.Name = StringTable.elf(1331093525);
        tbPayTermDesc.ReadOnly = true;
        tbPayTermDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbPayTermDesc.Size = new System.Drawing.Size(180, 20);
        tbPayTermDesc.TabIndex = 18;
        tbPayTermDesc.TabStop = false;
        // 
        // tbRetainedAmt
        // 
        tbRetainedAmt.BackColor = System.Drawing.Color.White;
        tbRetainedAmt.DataType = teldeVex.FieldDataType.Numeric;
        tbRetainedAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbRetainedAmt.FormatString = "";
        tbRetainedAmt.Label = StringTable.elf(1331047314);
        tbRetainedAmt.Location = new System.Drawing.Point(845, 454);
        tbRetainedAmt.Mandatory = false;
        tbRetainedAmt.MaxLength = 10;
        tbRetainedAmt.Name = StringTable.elf(1331156742);
        tbRetainedAmt.ReadOnly = true;
        tbRetainedAmt.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbRetainedAmt.Size = new System.Drawing.Size(76, 21);
        tbRetainedAmt.TabIndex = 25;
        tbRetainedAmt.TabStop = false;
        // 
        // tbRetainage
        // 
        tbRetainage.BackColor = System.Drawing.Color.White;
        tbRetainage.DataType = teldeVex.FieldDataType.Percent;
        tbRetainage.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbRetainage.FormatString = "";
        tbRetainage.Label = StringTable.elf(1331047314);
        tbRetainage.Location = new System.Drawing.Point(845, 429);
        tbRetainage.Mandatory = false;
        tbRetainage.MaxLength = 10;
        tbRetainage.Name = StringTable.elf(1331156781);
        tbRetainage.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbRetainage.Size = new System.Drawing.Size(76, 21);
        tbRetainage.TabIndex = 24;
        tbRetainage.TextChanged += new System.EventHandler(tbRetainage_TextChanged);
        // 
        // tbNetAmt
        // 
        tbNetAmt.BackColor = System.Drawing.Color.White;
        tbNetAmt.DataType = teldeVex.FieldDataType.Numeric;
        tbNetAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        tbNetAmt.FormatString = "";
        tbNetAmt.Label = StringTable.elf(1331156798);
        tbNetAmt.Location = new System.Drawing.Point(845, 403);
        tbNetAmt.Mandatory = false;
        tbNetAmt.MaxLength = 10;
        tbNetAmt.Name = StringTable.elf(1331145264);
        tbNetAmt.ReadOnly = true;
        tbNetAmt.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbNetAmt.Size = new System.Drawing.Size(129, 21);
        tbNetAmt.TabIndex = 23;
        tbNetAmt.TabStop = false;
        // 
        // cbTaxCode
        // 
        cbTaxCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbTaxCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbTaxCode.BackColor = System.Drawing.Color.White;
        cbTaxCode.DataType = teldeVex.FieldDataType.Character;
        cbTaxCode.FormattingEnabled = true;
        cbTaxCode.Label = null;
        cbTaxCode.Location = new System.Drawing.Point(93, 460);
        cbTaxCode.Mandatory = false;
        cbTaxCode.MaxLength = 15;
        cbTaxCode.Name = StringTable.elf(1331075791);
        cbTaxCode.ReadOnly = false;
        cbTaxCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbTaxCode.Size = new System.Drawing.Size(97, 22);
        cbTaxCode.TabIndex = 19;
        cbTaxCode.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(cbTaxCode_SelectByEnter);
        cbTaxCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbTaxCode_CustomDropDown);
        cbTaxCode.TextChanged += new System.EventHandler(cbTaxCode_TextChanged);
        // 
        // lblRetainedAmt
        // 
        lblRetainedAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblRetainedAmt.Location = new System.Drawing.Point(737, 457);
        lblRetainedAmt.Name = StringTable.elf(1331038730);
        lblRetainedAmt.Size = new System.Drawing.Size(104, 15);
        lblRetainedAmt.TabIndex = 9;
        lblRetainedAmt.Text = StringTable.elf(1331166502);
        lblRetainedAmt.UseVisualThemeForForeground = false;
        // 
        // cbPayTerm
        // 
        cbPayTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbPayTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbPayTerm.BackColor = System.Drawing.Color.White;
        cbPayTerm.DataType = teldeVex.FieldDataType.Character;
        cbPayTerm.FormattingEnabled = true;
        cbPayTerm.Label = null;
        cbPayTerm.Location = new System.Drawing.Point(93, 433);
        cbPayTerm.Mandatory = false;
        cbPayTerm.MaxLength = 15;
        cbPayTerm.Name = StringTable.elf(1331093963);
        cbPayTerm.ReadOnly = false;
        cbPayTerm.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbPayTerm.Size = new System.Drawing.Size(97, 22);
        cbPayTerm.TabIndex = 17;
        cbPayTerm.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(cbPayTerm_SelectByEnter);
        cbPayTerm.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbPayTerm_CustomDropDown);
        // 
        // lblRetainage
        // 
        lblRetainage.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblRetainage.Location = new System.Drawing.Point(737, 432);
        lblRetainage.Name = StringTable.elf(1331066361);
        lblRetainage.Size = new System.Drawing.Size(104, 15);
        lblRetainage.TabIndex = 9;
        lblRetainage.Text = StringTable.elf(1331166485);
        lblRetainage.UseVisualThemeForForeground = false;
        // 
        // lblTotalCost
        // 
        lblTotalCost.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTotalCost.Location = new System.Drawing.Point(538, 407);
        lblTotalCost.Name = StringTable.elf(1331039104);
        lblTotalCost.Size = new System.Drawing.Size(70, 15);
        lblTotalCost.TabIndex = 9;
        lblTotalCost.Text = StringTable.elf(1331113421);
        lblTotalCost.UseVisualThemeForForeground = false;
        // 
        // lblTaxAmt
        // 
        lblTaxAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTaxAmt.Location = new System.Drawing.Point(538, 432);
        lblTaxAmt.Name = StringTable.elf(1331038783);
        lblTaxAmt.Size = new System.Drawing.Size(70, 15);
        lblTaxAmt.TabIndex = 9;
        lblTaxAmt.Text = StringTable.elf(1331156356);
        lblTaxAmt.UseVisualThemeForForeground = false;
        // 
        // lblNetAmt
        // 
        lblNetAmt.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblNetAmt.Location = new System.Drawing.Point(737, 407);
        lblNetAmt.Name = StringTable.elf(1331065992);
        lblNetAmt.Size = new System.Drawing.Size(104, 15);
        lblNetAmt.TabIndex = 9;
        lblNetAmt.Text = StringTable.elf(1331145406);
        lblNetAmt.UseVisualThemeForForeground = false;
        // 
        // lblTaxCode
        // 
        lblTaxCode.ForeColor = System.Drawing.Color.Black;
        lblTaxCode.Location = new System.Drawing.Point(12, 464);
        lblTaxCode.Name = StringTable.elf(1331081085);
        lblTaxCode.Size = new System.Drawing.Size(78, 15);
        lblTaxCode.TabIndex = 9;
        lblTaxCode.Text = StringTable.elf(1331073174);
        lblTaxCode.UseVisualThemeForForeground = false;
        // 
        // lblPayTerm
        // 
        lblPayTerm.Location = new System.Drawing.Point(12, 437);
        lblPayTerm.Name = StringTable.elf(1331065261);
        lblPayTerm.Size = new System.Drawing.Size(79, 14);
        lblPayTerm.TabIndex = 9;
        lblPayTerm.Text = StringTable.elf(1331110686);
        lblPayTerm.UseVisualThemeForForeground = false;
        // 
        // gridCostTypes
        // 
        gridCostTypes.AutoAddCheckCols = StringTable.elf(1331149070);
        gridCostTypes.AutoAddRow = true;
        gridCostTypes.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        gridCostTypes.BackColorFixed = System.Drawing.Color.GhostWhite;
        gridCostTypes.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        gridCostTypes.BackColorSel = System.Drawing.SystemColors.Highlight;
        gridCostTypes.Cols = 3;
        gridCostTypes.EditDataSource = "";
        gridCostTypes.FixedCols = 1;
        gridCostTypes.FixedRows = 1;
        gridCostTypes.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        gridCostTypes.ForeignKey = "";
        gridCostTypes.KeyIndex = 0;
        gridCostTypes.Location = new System.Drawing.Point(398, 214);
        gridCostTypes.MultiSelect = false;
        gridCostTypes.Name = StringTable.elf(1331156801);
        gridCostTypes.Rows = 3;
        gridCostTypes.Size = new System.Drawing.Size(578, 178);
        gridCostTypes.TabIndex = 16;
        gridCostTypes.CellChange += new FlexCell.Grid.CellChangeEventHandler(gridCostTypes_CellChange);
        gridCostTypes.ComboClick += new FlexCell.Grid.ComboClickEventHandler(gridCostTypes_ComboClick);
        gridCostTypes.KeyDown += new FlexCell.Grid.KeyDownEventHandler(gridCostTypes_KeyDown);
        gridCostTypes.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(gridCostTypes_ButtonClick);
        // 
        // gridPhases
        // 
        gridPhases.AutoAddCheckCols = StringTable.elf(1331149070);
        gridPhases.AutoAddRow = true;
        gridPhases.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        gridPhases.BackColorFixed = System.Drawing.Color.GhostWhite;
        gridPhases.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        gridPhases.BackColorSel = System.Drawing.SystemColors.Highlight;
        gridPhases.Cols = 3;
        gridPhases.EditDataSource = "";
        gridPhases.FixedCols = 1;
        gridPhases.FixedRows = 1;
        gridPhases.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        gridPhases.ForeignKey = "";
        gridPhases.KeyIndex = 0;
        gridPhases.Location = new System.Drawing.Point(10, 214);
        gridPhases.MultiSelect = false;
        gridPhases.Name = StringTable.elf(1331156845);
        gridPhases.Rows = 3;
        gridPhases.Size = new System.Drawing.Size(366, 178);
        gridPhases.TabIndex = 15;
        gridPhases.CellChange += new FlexCell.Grid.CellChangeEventHandler(gridPhases_CellChange);
        gridPhases.Click += new FlexCell.Grid.ClickEventHandler(gridPhases_Click);
        gridPhases.KeyDown += new FlexCell.Grid.KeyDownEventHandler(gridPhases_KeyDown);
        gridPhases.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(gridPhases_ButtonClick);
        // 
        // lblCostTypes
        // 
        lblCostTypes.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblCostTypes.Location = new System.Drawing.Point(398, 194);
        lblCostTypes.Name = StringTable.elf(1331066373);
        lblCostTypes.Size = new System.Drawing.Size(65, 15);
        lblCostTypes.TabIndex = 7;
        lblCostTypes.Text = StringTable.elf(1331156860);
        lblCostTypes.UseVisualThemeForForeground = false;
        // 
        // lblPhases
        // 
        lblPhases.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblPhases.Location = new System.Drawing.Point(10, 194);
        lblPhases.Name = StringTable.elf(1331043179);
        lblPhases.Size = new System.Drawing.Size(46, 15);
        lblPhases.TabIndex = 7;
        lblPhases.Text = StringTable.elf(1331156878);
        lblPhases.UseVisualThemeForForeground = false;
        // 
        // tbZipCode
        // 
        tbZipCode.BackColor = System.Drawing.Color.White;
        tbZipCode.DataType = teldeVex.FieldDataType.Character;
        tbZipCode.FormatString = "";
        tbZipCode.Label = null;
        tbZipCode.Location = new System.Drawing.Point(680, 115);
        tbZipCode.Mandatory = false;
        tbZipCode.MaxLength = 40;
        tbZipCode.Name = StringTable.elf(1331081015);
        tbZipCode.ReadOnly = true;
        tbZipCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbZipCode.Size = new System.Drawing.Size(113, 20);
        tbZipCode.TabIndex = 12;
        tbZipCode.TabStop = false;
        // 
        // tbState
        // 
        tbState.BackColor = System.Drawing.Color.White;
        tbState.DataType = teldeVex.FieldDataType.Character;
        tbState.FormatString = "";
        tbState.Label = null;
        tbState.Location = new System.Drawing.Point(680, 90);
        tbState.Mandatory = false;
        tbState.MaxLength = 10;
        tbState.Name = StringTable.elf(1331083810);
        tbState.ReadOnly = true;
        tbState.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbState.Size = new System.Drawing.Size(88, 20);
        tbState.TabIndex = 10;
        tbState.TabStop = false;
        // 
        // tbCountry
        // 
        tbCountry.BackColor = System.Drawing.Color.White;
        tbCountry.DataType = teldeVex.FieldDataType.Character;
        tbCountry.FormatString = "";
        tbCountry.Label = null;
        tbCountry.Location = new System.Drawing.Point(483, 115);
        tbCountry.Mandatory = false;
        tbCountry.MaxLength = 40;
        tbCountry.Name = StringTable.elf(1331080983);
        tbCountry.ReadOnly = true;
        tbCountry.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbCountry.Size = new System.Drawing.Size(107, 20);
        tbCountry.TabIndex = 11;
        tbCountry.TabStop = false;
        // 
        // tbCity
        // 
        tbCity.BackColor = System.Drawing.Color.White;
        tbCity.DataType = teldeVex.FieldDataType.Character;
        tbCity.FormatString = "";
        tbCity.Label = null;
        tbCity.Location = new System.Drawing.Point(483, 90);
        tbCity.Mandatory = false;
        tbCity.MaxLength = 40;
        tbCity.Name = StringTable.elf(1331080550);
        tbCity.ReadOnly = true;
        tbCity.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbCity.Size = new System.Drawing.Size(107, 20);
        tbCity.TabIndex = 9;
        tbCity.TabStop = false;
        // 
        // tbAddress
        // 
        tbAddress.BackColor = System.Drawing.Color.White;
        tbAddress.DataType = teldeVex.FieldDataType.Character;
        tbAddress.FormatString = "";
        tbAddress.Label = StringTable.elf(1331080295);
        tbAddress.Location = new System.Drawing.Point(483, 35);
        tbAddress.Mandatory = true;
        tbAddress.MaxLength = 150;
        tbAddress.Multiline = true;
        tbAddress.Name = StringTable.elf(1331156892);
        tbAddress.ReadOnly = true;
        tbAddress.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbAddress.Size = new System.Drawing.Size(310, 50);
        tbAddress.TabIndex = 8;
        tbAddress.TabStop = false;
        // 
        // lblZipCode
        // 
        lblZipCode.Location = new System.Drawing.Point(611, 117);
        lblZipCode.Name = StringTable.elf(1331043958);
        lblZipCode.Size = new System.Drawing.Size(66, 14);
        lblZipCode.TabIndex = 4;
        lblZipCode.Text = StringTable.elf(1331080285);
        lblZipCode.UseVisualThemeForForeground = false;
        // 
        // lblState
        // 
        lblState.Location = new System.Drawing.Point(611, 92);
        lblState.Name = StringTable.elf(1331043984);
        lblState.Size = new System.Drawing.Size(66, 14);
        lblState.TabIndex = 4;
        lblState.Text = StringTable.elf(1331058790);
        lblState.UseVisualThemeForForeground = false;
        // 
        // lblCountry
        // 
        lblCountry.Location = new System.Drawing.Point(398, 117);
        lblCountry.Name = StringTable.elf(1331044045);
        lblCountry.Size = new System.Drawing.Size(81, 14);
        lblCountry.TabIndex = 4;
        lblCountry.Text = StringTable.elf(1331080275);
        lblCountry.UseVisualThemeForForeground = false;
        // 
        // lblCity
        // 
        lblCity.Location = new System.Drawing.Point(398, 93);
        lblCity.Name = StringTable.elf(1331044050);
        lblCity.Size = new System.Drawing.Size(81, 14);
        lblCity.TabIndex = 4;
        lblCity.Text = StringTable.elf(1331083843);
        lblCity.UseVisualThemeForForeground = false;
        // 
        // lblAddress
        // 
        lblAddress.Location = new System.Drawing.Point(398, 39);
        lblAddress.Name = StringTable.elf(1331044065);
        lblAddress.Size = new System.Drawing.Size(81, 14);
        lblAddress.TabIndex = 4;
        lblAddress.Text = StringTable.elf(1331080295);
        lblAddress.UseVisualThemeForForeground = false;
        // 
        // lblCustomer
        // 
        lblCustomer.Location = new System.Drawing.Point(398, 11);
        lblCustomer.Name = StringTable.elf(1331046780);
        lblCustomer.Size = new System.Drawing.Size(81, 14);
        lblCustomer.TabIndex = 4;
        lblCustomer.Text = StringTable.elf(1331061021);
        lblCustomer.UseVisualThemeForForeground = false;
        // 
        // cbCustomer
        // 
        cbCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbCustomer.BackColor = System.Drawing.Color.White;
        cbCustomer.DataType = teldeVex.FieldDataType.Character;
        cbCustomer.FormattingEnabled = true;
        cbCustomer.Label = StringTable.elf(1331061021);
        cbCustomer.Location = new System.Drawing.Point(483, 8);
        cbCustomer.Mandatory = true;
        cbCustomer.MaxLength = 50;
        cbCustomer.Name = StringTable.elf(1331037808);
        cbCustomer.ReadOnly = true;
        cbCustomer.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbCustomer.Size = new System.Drawing.Size(310, 22);
        cbCustomer.TabIndex = 7;
        cbCustomer.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbCustomer_CustomDropDown);
        // 
        // cbProjManager
        // 
        cbProjManager.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        cbProjManager.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cbProjManager.BackColor = System.Drawing.Color.White;
        cbProjManager.DataType = teldeVex.FieldDataType.Character;
        cbProjManager.FormattingEnabled = true;
        cbProjManager.Label = StringTable.elf(1331156882);
        cbProjManager.Location = new System.Drawing.Point(98, 83);
        cbProjManager.Mandatory = true;
        cbProjManager.MaxLength = 50;
        cbProjManager.Name = StringTable.elf(1331156920);
        cbProjManager.ReadOnly = true;
        cbProjManager.SelectedBackColor = System.Drawing.Color.LightYellow;
        cbProjManager.Size = new System.Drawing.Size(216, 22);
        cbProjManager.TabIndex = 3;
        cbProjManager.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(cbProjManager_CustomDropDown);
        // 
        // lblEstimate
        // 
        lblEstimate.Location = new System.Drawing.Point(11, 114);
        lblEstimate.Name = StringTable.elf(1331048086);
        lblEstimate.Size = new System.Drawing.Size(84, 14);
        lblEstimate.TabIndex = 1;
        lblEstimate.Text = StringTable.elf(1331156935);
        lblEstimate.UseVisualThemeForForeground = false;
        // 
        // lblProjManager
        // 
        lblProjManager.Location = new System.Drawing.Point(11, 86);
        lblProjManager.Name = StringTable.elf(1331048005);
        lblProjManager.Size = new System.Drawing.Size(84, 14);
        lblProjManager.TabIndex = 1;
        lblProjManager.Text = StringTable.elf(1331156882);
        lblProjManager.UseVisualThemeForForeground = false;
        // 
        // lblStatus
        // 
        lblStatus.Location = new System.Drawing.Point(11, 62);
        lblStatus.Name = StringTable.elf(1331048033);
        lblStatus.Size = new System.Drawing.Size(84, 14);
        lblStatus.TabIndex = 1;
        lblStatus.Text = StringTable.elf(1331128507);
        lblStatus.UseVisualThemeForForeground = false;
        // 
        // lblProjName
        // 
        lblProjName.Location = new System.Drawing.Point(11, 36);
        lblProjName.Name = StringTable.elf(1331051163);
        lblProjName.Size = new System.Drawing.Size(84, 14);
        lblProjName.TabIndex = 1;
        lblProjName.Text = StringTable.elf(1331088434);
        lblProjName.UseVisualThemeForForeground = false;
        // 
        // tbProjName
        // 
        tbProjName.BackColor = System.Drawing.Color.White;
        tbProjName.DataType = teldeVex.FieldDataType.Character;
        tbProjName.FormatString = "";
        tbProjName.Label = StringTable.elf(1331088434);
        tbProjName.Location = new System.Drawing.Point(98, 33);
        tbProjName.Mandatory = true;
        tbProjName.MaxLength = 150;
        tbProjName.Name = StringTable.elf(1331037754);
        tbProjName.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbProjName.Size = new System.Drawing.Size(217, 20);
        tbProjName.TabIndex = 1;
        // 
        // lblProjCode
        // 
        lblProjCode.Location = new System.Drawing.Point(11, 10);
        lblProjCode.Name = StringTable.elf(1331046184);
        lblProjCode.Size = new System.Drawing.Size(84, 14);
        lblProjCode.TabIndex = 1;
        lblProjCode.Text = StringTable.elf(1331088707);
        lblProjCode.UseVisualThemeForForeground = false;
        // 
        // tbStatus
        // 
        tbStatus.BackColor = System.Drawing.Color.White;
        tbStatus.DataType = teldeVex.FieldDataType.Character;
        tbStatus.FormatString = "";
        tbStatus.Label = StringTable.elf(1331088707);
        tbStatus.Location = new System.Drawing.Point(98, 58);
        tbStatus.Mandatory = true;
        tbStatus.MaxLength = 15;
        tbStatus.Name = StringTable.elf(1331156944);
        tbStatus.ReadOnly = true;
        tbStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbStatus.Size = new System.Drawing.Size(88, 20);
        tbStatus.TabIndex = 2;
        tbStatus.TabStop = false;
        tbStatus.Text = StringTable.elf(1331074593);
        // 
        // tbProjCode
        // 
        tbProjCode.BackColor = System.Drawing.Color.White;
        tbProjCode.DataType = teldeVex.FieldDataType.Character;
        tbProjCode.FormatString = "";
        tbProjCode.Label = StringTable.elf(1331088707);
        tbProjCode.Location = new System.Drawing.Point(98, 8);
        tbProjCode.Mandatory = true;
        tbProjCode.MaxLength = 15;
        tbProjCode.Name = StringTable.elf(1331037898);
        tbProjCode.ReadOnly = true;
        tbProjCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbProjCode.Size = new System.Drawing.Size(100, 20);
        tbProjCode.TabIndex = 0;
        // 
        // tpList
        // 
        tpList.ActiveControl = null;
        tpList.Controls.Add(lvList);
        tpList.KeyTip = null;
        tpList.Name = StringTable.elf(1331060803);
        tpList.Size = new System.Drawing.Size(983, 488);
        tpList.TabIndex = 0;
        tpList.Text = StringTable.elf(1331156988);
        // 
        // lvList
        // 
        lvList.BackColor = System.Drawing.Color.Transparent;
        lvList.ColTypes = null;
        lvList.Columns = null;
        lvList.Dock = System.Windows.Forms.DockStyle.Fill;
        lvList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lvList.Location = new System.Drawing.Point(0, 0);
        lvList.LocTitles = null;
        lvList.Name = StringTable.elf(1331060816);
        lvList.ShowContextMenu = false;
        lvList.Size = new System.Drawing.Size(983, 488);
        lvList.TabIndex = 1;
        lvList.Titles = null;
        // 
        // tpNotes
        // 
        tpNotes.ActiveControl = null;
        tpNotes.Controls.Add(tbNotes);
        tpNotes.KeyTip = null;
        tpNotes.Name = StringTable.elf(1331060838);
        tpNotes.Size = new System.Drawing.Size(983, 488);
        tpNotes.TabIndex = 2;
        tpNotes.Text = StringTable.elf(1331060855);
        // 
        // tbNotes
        // 
        tbNotes.BackColor = System.Drawing.Color.White;
        tbNotes.DataType = teldeVex.FieldDataType.Character;
        tbNotes.Dock = System.Windows.Forms.DockStyle.Fill;
        tbNotes.FormatString = "";
        tbNotes.Label = null;
        tbNotes.Location = new System.Drawing.Point(0, 0);
        tbNotes.Mandatory = false;
        tbNotes.MaxLength = 500;
        tbNotes.Multiline = true;
        tbNotes.Name = StringTable.elf(1331060875);
        tbNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbNotes.SelectedBackColor = System.Drawing.Color.LightYellow;
        tbNotes.Size = new System.Drawing.Size(983, 488);
        tbNotes.TabIndex = 6;
        // 
        // ProjectEntryForm
        // 
        ClientSize = new System.Drawing.Size(1000, 583);
        Controls.Add(tbControl);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.elf(1331128779);
        ShowActionButton = true;
        ShowAttachBtn = true;
        ShowPrintBtn = true;
        Text = StringTable.elf(1331156988);
        Load += new System.EventHandler(ProjectEntryForm_Load);
        Controls.SetChildIndex(tbControl, 0);
        Controls.SetChildIndex(pnlBar, 0);
        tpTransaction.ResumeLayout(false);
        tpTransaction.PerformLayout();
        tpList.ResumeLayout(false);
        tpNotes.ResumeLayout(false);
        tpNotes.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
