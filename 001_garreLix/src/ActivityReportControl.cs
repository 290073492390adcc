/*
 * Fills two read-only grids for one detail id given by the caller: LoadFirstGrid fills the
 * activity grid and LoadSecondGrid fills the labor grid, each pricing its rows from several
 * follow-up queries. Each row written to a grid is also copied into a matching DataTable, and the
 * export handlers pass that table to ReportExporter. OnControlLoad must run before either load,
 * because it creates both the table columns and the grid columns that the loads write to by name.
 * The refresh buttons reload using selectedId, and each load ends by summing its grid's
 * labTotalCost column into a read-only total box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;

using garreLix;
using iDelPiBiz;
using teldeVex;

public sealed partial class ActivityReportControl : UserControl
{
    /// <summary>
    /// Set by the caller; both refresh handlers reload with this id, so it must hold the current
    /// detail id before a refresh is clicked.
    /// </summary>
    public int selectedId;
    /// <summary>
    /// Holds the most recent activity row cost and is overwritten each time a row is priced.
    /// </summary>
    double totalCost;
    /// <summary>
    /// Mirrors the activity grid rows and adds Class and Activity_Code columns that the grid does
    /// not show; btnActivityExcel_Click exports this table, not the grid.
    /// </summary>
    DataTable activityTable;
    DataTable laborTable;

    public ActivityReportControl()
    {
        InitializeComponent();

        activityTable = new DataTable();
        laborTable = new DataTable();
    }

    void OnControlLoad(object sender, EventArgs e)
    {
        this.BackColor = UserProfile.backcolor;
        // Skipping setup in the designer keeps the data tables and grids empty there; at run time
        // the columns exist before any load writes to them by name.
        if (!this.DesignMode)
        {
            CreateActivityColumns();
            CreateLaborColumns();
            InitActivityGrid();
            InitLaborGrid();
        }
    }

    void InitActivityGrid()
    {
        dgtActivity.AddColumn("Time", "ACTIVITY_DURATION", RSGColType.TEXT, 150, 50, false, true);
        dgtActivity.AddColumn("Description", "ACTIVITY_DESCRIPTION", RSGColType.TEXT, 100, 50, false, true);
        dgtActivity.AddColumn("Quantity", "PERCENT_COMPLETE", RSGColType.NUMERIC3, 70, 15, false, true);
        dgtActivity.AddColumn("Total Cost", "labTotalCost", RSGColType.NUMERIC1, 70, 15, false, true);
        // Width 0 keeps the id column out of view while its cells still hold the row key.
        dgtActivity.AddColumn("ACT_ID", "ACT_ID", RSGColType.MASKED, 0, 15, false, true);
        dgtActivity.InitGrid(new WorkActivity(), "ACT_ID");
    }

    void InitLaborGrid()
    {
        dgtLabor.AddColumn("Description", "ACTIVITY_DESCRIPTION", RSGColType.TEXT, 100, 50, false, true);
        dgtLabor.AddColumn("Quantity", "PERCENT_COMPLETE", RSGColType.NUMERIC3, 70, 15, false, true);
        dgtLabor.AddColumn("Total Cost", "labTotalCost", RSGColType.NUMERIC1, 70, 15, false, true);
        dgtLabor.AddColumn("LABOR_CODE_ID", "LABOR_CODE_ID", RSGColType.MASKED, 0, 15, false, true);
        dgtLabor.InitGrid(new WorkActivity(), "ACT_ID");
    }

    private void CreateActivityColumns()
    {
        // These names must match the keys written in LoadFirstGrid, since the DataRow indexer
        // throws ArgumentException on an unknown column name.
        activityTable.Columns.Add("Class", Type.GetType("System.String"));
        activityTable.Columns.Add("Activity_Code", Type.GetType("System.String"));
        activityTable.Columns.Add("ACTIVITY_DURATION", Type.GetType("System.String"));
        activityTable.Columns.Add("ACTIVITY_DESCRIPTION", Type.GetType("System.String"));
        activityTable.Columns.Add("PERCENT_COMPLETE", Type.GetType("System.Double"));
        activityTable.Columns.Add("ACT_ID", Type.GetType("System.Int32"));
        activityTable.Columns.Add("labTotalCost", Type.GetType("System.Double"));
    }

    private void CreateLaborColumns()
    {
        laborTable.Columns.Add("Class", Type.GetType("System.String"));
        laborTable.Columns.Add("Activity_Code", Type.GetType("System.String"));
        laborTable.Columns.Add("ACTIVITY_DESCRIPTION", Type.GetType("System.String"));
        laborTable.Columns.Add("LABOR_CODE_ID", Type.GetType("System.Int32"));
        laborTable.Columns.Add("PERCENT_COMPLETE", Type.GetType("System.Double"));
        laborTable.Columns.Add("labTotalCost", Type.GetType("System.Double"));
    }

    /// <summary>
    /// Lists the WORK_ACTIVITY rows for this company and detail id, ordered by ACT_LINK_ID, and
    /// prices each row as quantity times a unit price.
    /// </summary>
    public void LoadFirstGrid(int id)
    {
        string sql = "SELECT  ACTIVITY_DESCRIPTION, ACTIVITY_DURATION, ACT_LINK_ID, ACT_ID, PERCENT_COMPLETE, ACT_WIP_DTL_ID FROM WORK_ACTIVITY "
          + "WHERE ACT_COMP = " + UserProfile.compid.ToString()
          + " AND ACT_WIP_DTL_ID = " + id + " ORDER BY ACT_LINK_ID ";

        SQLQuery query = new SQLQuery(sql, false);
        if (query.Count > 0)
        {
            // Row 0 is the fixed header row, so three results need four grid rows and are written
            // to rows 1 to 3.
            dgtActivity.Rows = query.Count + 1;
            activityTable.Clear();

            // The query reads as a cursor: the Get calls read the current record, and Next at the
            // end of the loop moves to the following one.
            for (int i = 0; i < query.Count; i++)
            {
                dgtActivity.Cell(i + 1, "ACTIVITY_DESCRIPTION").Text = query.GetString("ACTIVITY_DESCRIPTION");
                dgtActivity.Cell(i + 1, "ACTIVITY_DURATION").Text = query.GetString("ACTIVITY_DURATION");
                dgtActivity.Cell(i + 1, "PERCENT_COMPLETE").Text = query.GetString("PERCENT_COMPLETE");

                // Starts at "0" so that a row with no price found still adds nothing to the grid
                // total.
                dgtActivity.Cell(i + 1, "labTotalCost").Text = "0";
                dgtActivity.Cell(i + 1, "ACT_ID").Text = query.GetString("ACT_ID");

                DataRow row = activityTable.NewRow();
                SQLQuery classQuery = new SQLQuery(false);
                // Keyed on the method's id rather than on the current row, so every row of one
                // load gets the same Class and Activity_Code.
                classQuery.Execute("SELECT CLASS, ACTIVITY_CODE FROM RS_ACTIVITY_CODE WHERE ACTIVITY_CODE_ID =" + id, null);
                if (classQuery.Count > 0)
                {
                    row["Class"] = classQuery.GetString("Class");
                    row["Activity_Code"] = classQuery.GetString("Activity_Code");
                }

                row["ACTIVITY_DESCRIPTION"] = query.GetString("ACTIVITY_DESCRIPTION");
                row["ACTIVITY_DURATION"] = query.GetString("ACTIVITY_DURATION");
                row["ACT_ID"] = query.GetString("ACT_ID");
                row["PERCENT_COMPLETE"] = query.GetString("PERCENT_COMPLETE");

                SQLQuery wipQuery = new SQLQuery(false);
                // Follows the row's detail record to its standard id, which both price lookups
                // below need.
                wipQuery.Execute("SELECT WIP_TO_RS_STD_ID FROM WIP_DTL WHERE WIP_DTL_ID =" + query.GetInt32("ACT_WIP_DTL_ID"), null);
                if (wipQuery.Count > 0)
                {
                    SQLQuery priceQuery = new SQLQuery(false);
                    priceQuery.Execute("SELECT ACT_CODE_UNIT_PRICE_ID, ACTIVITY_UNIT_PRICE_ID FROM ACTIVITY_UNIT_PRICE WHERE ACT_UNIT_PROJ_ID = "
                        + id + " AND ACT_CODE_UNIT_PRICE_ID = " + query.GetInt32("ACT_LINK_ID")
                        + " AND ACT_UNIT_ACT_ID = " + query.GetInt32("ACT_ID")
                        + " AND ACT_UNIT_STD_ID = " + wipQuery.GetInt32("WIP_TO_RS_STD_ID"), null);
                    // A matching ACTIVITY_UNIT_PRICE entry is used first, and the RS_ACTIVITY_CODE
                    // labor price only when none matches; for example, quantity 2.5 with price 40
                    // gives 100.
                    if (priceQuery.Count > 0)
                    {
                        totalCost = query.GetDouble("PERCENT_COMPLETE") * priceQuery.GetDouble("ACTIVITY_UNIT_PRICE_ID");
                        dgtActivity.Cell(i + 1, "labTotalCost").Text = totalCost.ToString();
                        row["labTotalCost"] = totalCost.ToString();
                    }
                    else
                    {
                        SQLQuery codeQuery = new SQLQuery(false);
                        codeQuery.Execute("SELECT LABOR_UNIT_PRICE_ID FROM RS_ACTIVITY_CODE WHERE ACTIVITY_CODE_ID = " + wipQuery.GetInt32("WIP_TO_RS_STD_ID") + " ORDER BY ACTIVITY_CODE", null);
                        if (codeQuery.Count > 0)
                        {
                            totalCost = query.GetDouble("PERCENT_COMPLETE") * codeQuery.GetDouble("LABOR_UNIT_PRICE_ID");
                            dgtActivity.Cell(i + 1, "labTotalCost").Text = totalCost.ToString();
                            row["labTotalCost"] = totalCost.ToString();
                        }
                    }
                }
                activityTable.Rows.Add(row);
                query.Next();
            }
        }
        else
        {
            // With no results the grid is reset and the table emptied, so an export that follows
            // shows the "No Data!" warning.
            dgtActivity.New();

            double zero = 0;
            txtLabTotal.Text = zero.ToString(UserProfile.formatcur);

            activityTable.Rows.Clear();
        }
        // Runs in both branches, so the total box always reflects the grid as it now stands.
        UpdateActivityTotal();
    }

    /// <summary>
    /// Lists the LABOR_CODE rows for this company and detail id and prices each one by summing
    /// across its ACTIVITY_LINK records.
    /// </summary>
    public void LoadSecondGrid(int id)
    {
        string sql = "SELECT ACTIVITY_DESCRIPTION, LABOR_CODE_ID FROM LABOR_CODE "
          + "WHERE LAB_COMP = " + UserProfile.compid.ToString()
          + " AND ACT_WIP_DTL_ID = " + id + " ORDER BY ACTIVITY_DESCRIPTION";

        SQLQuery query = new SQLQuery(sql, false);
        if (query.Count > 0)
        {
            dgtLabor.Rows = query.Count + 1;
            laborTable.Clear();

            for (int i = 0; i < query.Count; i++)
            {
                dgtLabor.Cell(i + 1, "ACTIVITY_DESCRIPTION").Text = query.GetString("ACTIVITY_DESCRIPTION");
                dgtLabor.Cell(i + 1, "LABOR_CODE_ID").Text = query.GetString("LABOR_CODE_ID");

                DataRow row = laborTable.NewRow();
                SQLQuery classQuery = new SQLQuery(false);
                classQuery.Execute("SELECT CLASS, ACTIVITY_CODE FROM RS_ACTIVITY_CODE WHERE ACTIVITY_CODE_ID =" + id, null);
                if (classQuery.Count > 0)
                {
                    row["Class"] = classQuery.GetString("Class");
                    row["Activity_Code"] = classQuery.GetString("Activity_Code");
                }
                row["ACTIVITY_DESCRIPTION"] = query.GetString("ACTIVITY_DESCRIPTION");
                row["LABOR_CODE_ID"] = query.GetString("LABOR_CODE_ID");

                SQLQuery linkQuery = new SQLQuery(false);
                linkQuery.Execute("SELECT ACT_LINK_ID, ACT_ID, ACT_WIP_DTL_ID, PERCENT_COMPLETE FROM ACTIVITY_LINK WHERE ACT_LINK_ACT_ID = " + query.GetInt32("LABOR_CODE_ID") + " AND ACT_WIP_DTL_ID = " + id, null);
                // Reset for each labor row; for example, two links priced 1 × 30 and 2 × 15 give
                // 30 and then 60.
                double total = 0;
                if (linkQuery.Count > 0)
                {
                    for (int j = 0; j < linkQuery.Count; j++)
                    {
                        SQLQuery wipQuery = new SQLQuery(false);
                        wipQuery.Execute("SELECT WIP_TO_RS_STD_ID FROM WIP_DTL WHERE WIP_DTL_ID =" + linkQuery.GetInt32("ACT_WIP_DTL_ID"), null);
                        if (wipQuery.Count > 0)
                        {
                            SQLQuery priceQuery = new SQLQuery(false);
                            priceQuery.Execute("SELECT ACT_CODE_UNIT_PRICE_ID, ACTIVITY_UNIT_PRICE_ID FROM ACTIVITY_UNIT_PRICE WHERE ACT_UNIT_PROJ_ID = "
                                + id + " AND ACT_CODE_UNIT_PRICE_ID = " + linkQuery.GetInt32("ACT_LINK_ID")
                                + " AND ACT_UNIT_ACT_ID = " + linkQuery.GetInt32("ACT_ID")
                                + " AND ACT_UNIT_STD_ID = " + wipQuery.GetInt32("WIP_TO_RS_STD_ID"), null);
                            if (priceQuery.Count > 0)
                            {
                                total += linkQuery.GetDouble("PERCENT_COMPLETE") * priceQuery.GetDouble("ACTIVITY_UNIT_PRICE_ID");
                                // The running sum is rewritten after each priced link, so the cell
                                // ends up holding the full sum; a row with no priced link is left
                                // without a cost.
                                dgtLabor.Cell(i + 1, "labTotalCost").Text = total.ToString();
                                row["labTotalCost"] = total.ToString();
                            }
                            else
                            {
                                SQLQuery codeQuery = new SQLQuery(false);
                                codeQuery.Execute("SELECT LABOR_UNIT_PRICE_ID FROM RS_ACTIVITY_CODE WHERE ACTIVITY_CODE_ID = " + wipQuery.GetInt32("WIP_TO_RS_STD_ID") + " ORDER BY ACTIVITY_CODE", null);
                                if (codeQuery.Count > 0)
                                {
                                    total += linkQuery.GetDouble("PERCENT_COMPLETE") * codeQuery.GetDouble("LABOR_UNIT_PRICE_ID");
                                    dgtLabor.Cell(i + 1, "labTotalCost").Text = total.ToString();
                                    row["labTotalCost"] = total.ToString();
                                }
                            }
                        }
                        linkQuery.Next();
                    }
                }
                SQLQuery qtyQuery = new SQLQuery(false);
                // Only the first matching link's quantity is shown, and this query also filters by
                // company, unlike the pricing query above.
                qtyQuery.Execute("SELECT PERCENT_COMPLETE FROM ACTIVITY_LINK WHERE ACT_LINK_ACT_ID = " + query.GetInt32("LABOR_CODE_ID")
                    + " AND ACT_LINK_COMP = " + UserProfile.compid.ToString() + " AND ACT_WIP_DTL_ID = " + id, null);
                if (qtyQuery.Count > 0)
                {
                    dgtLabor.Cell(i + 1, "PERCENT_COMPLETE").Text = qtyQuery.GetString("PERCENT_COMPLETE");
                    row["PERCENT_COMPLETE"] = qtyQuery.GetString("PERCENT_COMPLETE");
                }
                laborTable.Rows.Add(row);
                query.Next();
            }
        }
        else
        {
            dgtLabor.New();

            double zero = 0;
            txtLabTotalCost.Text = zero.ToString(UserProfile.formatcur);

            laborTable.Rows.Clear();
        }
        UpdateLaborTotal();
    }

    private void UpdateActivityTotal()
    {
        // Sums the grid's labTotalCost cells and formats the result with the user's currency
        // format.
        txtLabTotal.Text = dgtActivity.GetTotal("labTotalCost").ToString(UserProfile.formatcur);
    }

    private void UpdateLaborTotal()
    {
        txtLabTotalCost.Text = dgtLabor.GetTotal("labTotalCost").ToString(UserProfile.formatcur);
    }

    private void btnActivityExcel_Click(object sender, EventArgs e)
    {
        // The export runs only when the mirror table has rows; otherwise the user gets a warning.
        if(activityTable.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(activityTable, "Cost", "Equipment Account per Selected Item", new string[] { "Class" },  
                new string[] { UserProfile.compname }, "Equipment");
        }
        else
            Msg.Warning("No Data!");
    }

    private void btnActivityRefresh_Click(object sender, EventArgs e)
    {
        LoadFirstGrid(selectedId);
    }

    private void btnLaborExcel_Click(object sender, EventArgs e)
    {
        if (laborTable.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(laborTable, "Cost", "Labor Account per Selected Item", new string[] { "Class" }, 
                new string[] { UserProfile.compname }, "Labor");
        }
        else
            Msg.Warning("No Data!");
    }

    private void btnLaborRefresh_Click(object sender, EventArgs e)
    {
        // Uses the same selectedId as the activity refresh, so both grids reload for the same
        // detail.
        LoadSecondGrid(selectedId);
    }
}
