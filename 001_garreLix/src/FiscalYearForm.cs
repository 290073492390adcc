/*
 * A dialog lists the financial periods of the company in UserProfile.compid in a grid, and lets
 * the user add, delete, rename, close and activate or deactivate periods. On load, SetupGrid
 * defines the grid columns, LoadPeriods fills the rows from vw_findates, and ApplyUserRights
 * disables buttons the user's group may not use. Each action reads its target row from
 * grid.ActiveCell and checks the "status" ("No" or "Closed") and "inuse" cells across the grid. It
 * then writes through a FinYear record opened by yearid, a direct SQLQuery delete, or grid.Update.
 * Adding and deleting a period reload the grid, while closing and toggling edit the grid cells in
 * place.
 */
using System;
using System.ComponentModel;
using Elegant.Ui;
using FlexCell;
using static FlexCell.Grid;
using garreLix;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;

public sealed class FiscalYearForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private RSFlexGrid grid;
    private Elegant.Ui.Button btnDelete;
    private Elegant.Ui.Button btnClosePeriod;
    private Elegant.Ui.Button btnNewPeriod;
    private Elegant.Ui.Button btnClose;
    private Elegant.Ui.Button btnMakeActive;
    /// <summary>
    /// Filled by ApplyUserRights; a value of 0 disables the buttons gated by that right.
    /// </summary>
    private int canView;
    private int canUpdate;
    private int canDelete;
    /// <summary>
    /// Key under which UserRight looks up this screen's group and rights.
    /// </summary>
    private int formId = 55;

    public FiscalYearForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. CancelButton is bound to btnClose, so Esc closes the dialog as well as the
    /// button.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnDelete = new Elegant.Ui.Button();
        this.btnClosePeriod = new Elegant.Ui.Button();
        this.btnNewPeriod = new Elegant.Ui.Button();
        this.btnClose = new Elegant.Ui.Button();
        this.grid = new RSFlexGrid();
        this.btnMakeActive = new Elegant.Ui.Button();
        this.SuspendLayout();
        // 
        // btnDelete
        // 
        this.btnDelete.Id = "";
        this.btnDelete.Location = new System.Drawing.Point(100, 280);
        this.btnDelete.Name = "ee";
        this.btnDelete.Size = new System.Drawing.Size(75, 28);
        this.btnDelete.TabIndex = 1;
        this.btnDelete.Text = "Edit";
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnClosePeriod
        // 
        this.btnClosePeriod.Id = "";
        this.btnClosePeriod.Location = new System.Drawing.Point(181, 280);
        this.btnClosePeriod.Name = "ef";
        this.btnClosePeriod.Size = new System.Drawing.Size(64, 28);
        this.btnClosePeriod.TabIndex = 3;
        this.btnClosePeriod.Text = "New";
        this.btnClosePeriod.Click += new System.EventHandler(this.btnClosePeriod_Click);
        // 
        // btnNewPeriod
        // 
        this.btnNewPeriod.Id = "";
        this.btnNewPeriod.Location = new System.Drawing.Point(8, 280);
        this.btnNewPeriod.Name = "ed";
        this.btnNewPeriod.Size = new System.Drawing.Size(86, 28);
        this.btnNewPeriod.TabIndex = 2;
        this.btnNewPeriod.Text = "New Period";
        this.btnNewPeriod.Click += new System.EventHandler(this.btnNewPeriod_Click);
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Id = "";
        this.btnClose.Location = new System.Drawing.Point(510, 280);
        this.btnClose.Name = "close";
        this.btnClose.Size = new System.Drawing.Size(64, 28);
        this.btnClose.TabIndex = 5;
        this.btnClose.Text = "Close";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // grid
        // 
        this.grid.AutoAddCheckCols = "";
        this.grid.AutoAddRow = false;
        this.grid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grid.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grid.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grid.Cols = 3;
        this.grid.EditDataSource = "";
        this.grid.FixedCols = 1;
        this.grid.FixedRows = 1;
        this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grid.ForeignKey = "";
        this.grid.KeyIndex = 0;
        this.grid.Location = new System.Drawing.Point(8, 8);
        this.grid.MultiSelect = false;
        this.grid.Name = "g";
        this.grid.Rows = 3;
        this.grid.Size = new System.Drawing.Size(566, 264);
        this.grid.TabIndex = 0;
        this.grid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grid_CellChange);
        // 
        // btnMakeActive
        // 
        this.btnMakeActive.Id = "";
        this.btnMakeActive.Location = new System.Drawing.Point(251, 280);
        this.btnMakeActive.Name = "swap";
        this.btnMakeActive.Size = new System.Drawing.Size(82, 28);
        this.btnMakeActive.TabIndex = 4;
        this.btnMakeActive.Text = "Make Active";
        this.btnMakeActive.Click += new System.EventHandler(this.btnMakeActive_Click);
        // 
        // FiscalYearForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(583, 314);
        this.Controls.Add(this.btnNewPeriod);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnMakeActive);
        this.Controls.Add(this.btnClosePeriod);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.grid);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "fin_periods";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Financial Periods";
        this.Load += new System.EventHandler(this.FiscalYearForm_Load);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// SetupGrid must run before LoadPeriods, because LoadPeriods addresses cells by the column
    /// keys that SetupGrid adds.
    /// </summary>
    private void FiscalYearForm_Load(object sender, System.EventArgs e)
    {
        this.BackColor = UserProfile.backcolor;
        Point location = UserProfile.AlignForm(this);
        this.Location = location;
        this.SetupGrid();
        this.LoadPeriods();
        this.ApplyUserRights();
    }

    private void ApplyUserRights()
    {
        int groupId = UserRight.GetUserGroupId(formId, UserProfile.userid.ToString());
        canView = UserRight.GetUserGroupAccessRight(formId, "View", groupId, UserProfile.userid.ToString());
        canUpdate = UserRight.GetUserGroupAccessRight(formId, "Update", groupId, UserProfile.userid.ToString());
        canDelete = UserRight.GetUserGroupAccessRight(formId, "Delete", groupId, UserProfile.userid.ToString());
        // The Delete right gates btnDelete, the View right gates btnNewPeriod, and the Update
        // right gates both closing and activating.
        if (canDelete == 0)
            btnDelete.Enabled = false;
        if (canView == 0)
            btnNewPeriod.Enabled = false;
        if (canUpdate == 0)
        {
            btnClosePeriod.Enabled = false;
            btnMakeActive.Enabled = false;
        }
    }

    private void SetupGrid()
    {
        // The keys of the period's name and dates are FinYear's properties, by which grid.Update saves.
        this.grid.AddColumn("SrNo", "periodname", RSGColType.TextBox, 200, 50, true, false);
        this.grid.AddColumn("From Date", "fromdate", RSGColType.TextBoxDate, 100, 12, true, true);
        this.grid.AddColumn("To Date", "todate", RSGColType.TextBoxDate, 100, 12, true, true);
        this.grid.AddColumn("Status", "status", RSGColType.ComboBox, 80, 15, false, true);
        this.grid.AddColumn("Active", "inuse", RSGColType.CheckBox, 60, 2, false, true);
        this.grid.AddColumn("", "msg", 0, 15, false, CellTypeEnum.TextCell, MaskEnum.mNone, 2, AlignmentEnum.Default, "", false);
        // The zero-width compid and yearid columns carry the record keys that every handler uses
        // to reopen a row's fin_year record.
        this.grid.AddColumn("compid", "compid", RSGColType.NoEdit, 0, 15, false, false);
        this.grid.AddColumn("yearid", "yearid", RSGColType.NoEdit, 0, 15, false, false);
        grid.InitGrid(new FinYear(), "");
        // The combo offers only "No" (open) and "Closed", and the close, delete and activate
        // checks compare against these exact strings.
        this.grid.ComboBox("status").Items.Add("No");
        this.grid.ComboBox("status").Items.Add("Closed");
    }

    private void LoadPeriods()
    {
        SQLQuery query = new SQLQuery("select * from vw_findates where compid=" + UserProfile.compid.ToString() + "");
        // Row 0 is the header, so data occupies rows 1 to Count, with one row per query record,
        // advanced by query.Next.
        grid.Rows = query.Count + 1;
        for (int row = 1; row <= query.Count; row++)
        {
            grid.Cell(row, "periodname").Text = query.GetString("sno");
            System.DateTime fromDate = query.GetDateTime("fd");
            grid.Cell(row, "fromdate").Text = fromDate.Date.ToString(UserProfile.datefmt);
            System.DateTime toDate = query.GetDateTime("td");
            grid.Cell(row, "todate").Text = toDate.Date.ToString(UserProfile.datefmt);
            grid.Cell(row, "status").Text = query.GetString("status");
            grid.Cell(row, "inuse").Text = query.GetString("inuse");
            grid.Cell(row, "compid").Text = query.GetString("compid");
            grid.Cell(row, "yearid").Text = query.GetString("yearid");
            grid.Cell(row, "msg").Text = query.GetString("msg");
            query.Next();
        }
    }

    /// <summary>
    /// Only edits to the period name are saved here. Other columns change through the buttons or
    /// through grid.Update when a period is added.
    /// </summary>
    private void grid_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (e.Row == 0)
            return;
        int yearId = grid.Cell(e.Row, "yearid").IntegerValue;
        FinYear period = new FinYear();
        if (e.Col == grid.IndexOf("periodname"))
        {
            // The rename is dropped silently if no fin_year record has this row's yearid.
            if (period.Open("select * from fin_year where yearid=" + yearId))
            {
                // Single quotes are doubled for the SQL literal, so a name such as Q1 '24 is
                // searched as 'Q1 ''24'. The yearid<> clause lets a row keep its own name.
                if (!period.Exists("periodname='" + grid.Cell(e.Row, "periodname").Text.Replace("'", "''")
                    + "' and yearid<>" + yearId))
                {
                    period.periodname = grid.Cell(e.Row, "periodname").Text;
                    period.Update(UserProfile.userid);
                }
                else
                    Msg.Warning("Period name exists.");
            }
        }
    }

    private void btnDelete_Click(object sender, System.EventArgs e)
    {
        FinYear period = new FinYear();
        int row = grid.ActiveCell.Row;
        int yearId = grid.Cell(row, "yearid").IntegerValue;
        SQLQuery command = new SQLQuery(true);
        // The period held in UserProfile.yearid is refused before any record is read.
        if (yearId == UserProfile.yearid)
        {
            Msg.Warning("Current Period cannot be deleted.");
            return;
        }
        // An open period that is in use, or a closed one that is not, is refused. Any other found
        // record is logged and deleted.
        if (period.Open("select * from fin_year where yearid=" + yearId))
        {
            if (period.status == "No" && period.inuse == 1)
            {
                Msg.Warning("Current Period cannot be deleted.");
                return;
            }
            if (period.status == "Closed" && period.inuse == 0)
            {
                Msg.Warning("This period cannot be made active as it is closed.");
                return;
            }
            // Logging must precede the delete, because LogDeletion reads the row's column values
            // from fin_year.
            this.LogDeletion(yearId);
            command.ExecuteNonQuery(@"delete from fin_year where yearid=" + yearId + " and compid=" + UserProfile.compid);
        }
        else
        {
            // With no matching record, the log and delete still run, but LogDeletion finds no row,
            // so only the Del summary entry is written.
            this.LogDeletion(yearId);
            command.ExecuteNonQuery(@"delete from fin_year where yearid=" + yearId + " and compid=" + UserProfile.compid);
        }
        this.LoadPeriods();
    }

    /// <summary>
    /// Writes one AuditLogDelete entry per column of each matching fin_year row, then one
    /// AuditLogAddDel "Del" entry. For example, a row with 8 columns yields 8 column entries plus 1
    /// summary.
    /// </summary>
    private void LogDeletion(int yearId)
    {
        AuditLogDelete logDelete = new AuditLogDelete();
        DataTable table = SQLQuery.GetTable("select * from fin_year where yearid=" + yearId + " and compid=" + UserProfile.compid);
        foreach (DataRow dataRow in table.Rows)
        {
            foreach (DataColumn column in table.Columns)
            {
                logDelete.New("");
                logDelete.recordid = yearId;
                logDelete.userid = UserProfile.userid;
                logDelete.tablename = "fin_year";
                logDelete.columnname = column.ToString();
                logDelete.value = dataRow[column];
                logDelete.logdate = DateTime.Now;
                logDelete.Save();
            }
        }
        AuditLogAddDel logAddDel = new AuditLogAddDel();
        logAddDel.New("");
        logAddDel.recordid = yearId;
        logAddDel.tablename = "fin_year";
        logAddDel.operation = "Del";
        logAddDel.userid = UserProfile.userid;
        logAddDel.logdate = DateTime.Now;
        logAddDel.Save();
    }

    private void btnNewPeriod_Click(object sender, System.EventArgs e)
    {
        DateRangeDialog dialog = new DateRangeDialog();
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The last grid row is reused when its name is empty; otherwise a row is appended.
            if (grid.Cell(grid.Rows - 1, "periodname").Text != string.Empty)
            {
                grid.Rows = grid.Rows + 1;
            }
            // Focusing column 1 of the last row makes grid.ActiveCell.Row point at it, and every
            // following cell write depends on that.
            grid.Cell(grid.Rows - 1, 1).SetFocus();
            grid.Cell(grid.ActiveCell.Row, "periodname").Text = dialog.txtCode.Text;
            System.DateTime fromDate = dialog.dtpFromDate.Value;
            grid.Cell(grid.ActiveCell.Row, "fromdate").Text = fromDate.Date.ToString(UserProfile.datefmt);
            System.DateTime toDate = dialog.dtpToDate.Value;
            grid.Cell(grid.ActiveCell.Row, "todate").Text = toDate.Date.ToString(UserProfile.datefmt);
            grid.Cell(grid.ActiveCell.Row, "status").Text = "No";
            grid.Cell(grid.ActiveCell.Row, "inuse").Text = "True";
            grid.Cell(grid.ActiveCell.Row, "msg").Text = "False";
            // Fill sets compid on the grid before Update saves the rows as FinYear records.
            grid.Fill("compid", UserProfile.compid);
            grid.Update(UserProfile.userid);
            grid.New();
            this.LoadPeriods();
            // Run after the save, this passes the company's largest yearid to InsertDocSerial.
            SQLQuery query = new SQLQuery(false);
            query.Execute(@"select isnull(max(yearid),0) as yearid from fin_year where compid=" + UserProfile.compid + @"
                group by compid");
            UserProfile.InsertDocSerial(UserProfile.compid, query.GetInt32("yearid"));
        }
    }


    /// <summary>
    /// Closing needs an open ("No") period in the next grid row, and at most one other open,
    /// not-in-use period outside the selected one.
    /// </summary>
    private void btnClosePeriod_Click(object sender, System.EventArgs e)
    {
        if (grid.ActiveCell.Row != 0)
        {
            if (grid.Cell(grid.ActiveCell.Row, "status").Text == "Closed")
            {
                Msg.Warning("Period is already closed.");
                return;
            }
            if (grid.Cell(grid.ActiveCell.Row, "inuse").IntegerValue == 1)
            {
                Msg.Warning("Current period cannot be closed.");
                return;
            }
            int yearId = grid.Cell(grid.ActiveCell.Row, "yearid").IntegerValue;
            // When the selected row is the last one (Rows equals Row + 1), there is no next
            // period, so closing is refused.
            if (grid.Rows != grid.ActiveCell.Row + 1)
            {
                if (grid.Cell(grid.ActiveCell.Row + 1, "status").Text != "No")
                {
                    Msg.Warning("No Open Financial Date available.");
                    return;
                }
            }
            else
            {
                Msg.Warning("No Open Financial Date available.");
                return;
            }
            // Counts the periods that stay open besides the current one and the one being closed.
            int i, openCount = 0;
            // Each pass inspects row i+1. Example with Rows = 6: row 2 is current, row 3 is
            // selected, and rows 4 and 5 are open. Row 4 makes openCount 1, row 5 makes it 2, and
            // the close is refused.
            for (i = 1; i < grid.Rows; i++)
            {
                if (i + 1 != grid.Rows && i + 1 != grid.ActiveCell.Row)
                {
                    if (grid.Cell(i + 1, "status").Text == "No" && grid.Cell(i + 1, "inuse").IntegerValue != 1)
                        openCount++;
                }
                if (openCount > 1)
                {
                    Msg.Warning("Only 1 Financial date can be left open other than the current financial date.");
                    return;
                }
            }
            // The grid cells are updated first, then the same change is saved to the fin_year
            // record.
            grid.Cell(grid.ActiveCell.Row, "inuse").Text = string.Empty;
            grid.Cell(grid.ActiveCell.Row, "status").Text = "Closed";
            FinYear period = new FinYear();
            period.Open(@"select * from fin_year where yearid=" + grid.Cell(grid.ActiveCell.Row, "yearid").IntegerValue);
            period.status = "Closed";
            period.inuse = 0;
            period.Update(UserProfile.userid);
        }
        else
        {
            Msg.Warning("The grid row is empty.");
        }
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void btnMakeActive_Click(object sender, System.EventArgs e)
    {
        int row = grid.ActiveCell.Row;
        if (row == 0)
        {
            Msg.Warning("The grid row is empty.");
            return;
        }
        int activeCount = 0;
        FinYear period = new FinYear();
        int yearId = grid.Cell(row, "yearid").IntegerValue;
        int i, j;
        // Selecting an active row offers to deactivate it; selecting an inactive row tries to
        // activate it.
        if (grid.Cell(row, "inuse").IntegerValue == 1)
        {
            if (MessageBox.Show("An Active is needed. Do you want to make current period inactive?", "Financial Periods",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                for (i = 1; i < grid.Rows; i++)
                {
                    if (grid.Cell(i, "inuse").IntegerValue == 1)
                    {
                        activeCount++;
                    }
                }
                // Deactivation needs at least two active rows, so that one remains active
                // afterwards.
                if (activeCount <= 1)
                {
                    Msg.Warning("Atleast one financial Date should be Active at a time.");
                    return;
                }
                // The record opens only if it is still open (status 'No') and its inuse matches
                // the grid cell, so a stale grid row changes nothing.
                if (period.Open("select * from fin_year where yearid=" + yearId + " and (status='No') and inuse="
                    + grid.Cell(row, "inuse").IntegerValue))
                {
                    period.inuse = 0;
                    grid.Cell(row, "inuse").Text = "False";
                    period.Update(UserProfile.userid);
                    return;
                }
            }
        }
        else
        {
            // The loop stops at the second active row. With one active period, activation
            // proceeds, so up to two can be active at once.
            for (j = 1; j < grid.Rows; j++)
            {
                if (grid.Cell(j, "inuse").IntegerValue == 1)
                    activeCount++;
                if (activeCount == 2)
                {
                    Msg.Warning("There are two active financial periods. Please ensure that only 1 is active.");
                    return;
                }
            }
            // The status='No' filter makes activating a closed period do nothing, because the open
            // fails.
            if (period.Open("select * from fin_year where yearid=" + yearId + " and (status='No') and inuse="
                + grid.Cell(row, "inuse").IntegerValue))
            {
                period.inuse = 1;
                grid.Cell(row, "inuse").Text = "True";
                period.Update(UserProfile.userid);
            }
        }
    }
}
