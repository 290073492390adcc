/*
 * A user control that lists the cost lines of one usage record and totals them. LoadEstimate reads
 * the lines for a usage id and company, prices each from part_master or, failing that, equipment,
 * and writes each line both into the grid and into reportTable. The View button reloads with
 * projectId, and the report button hands reportTable to ReportExporter for a preview. The grid
 * columns and the table columns are both created in the Load handler, so LoadEstimate relies on
 * Load having run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using garreLix;
using teldeVex;


public sealed class EquipmentUsagePanel : UserControl
{
	/// <summary>
	/// Mirrors the grid rows and adds manuf and category. It is the only data the report preview
	/// receives, and both branches of LoadEstimate clear it, so it reflects only the last load.
	/// </summary>
	private DataTable reportTable;

	public int projectId;

	private IContainer components;

	private RSFlexGrid usageGrid;

	private Elegant.Ui.Button reportButton;

	private Elegant.Ui.Button viewButton;

	private Elegant.Ui.Label totalLabel;

	private VALRARIXTextBox totalTextBox;

	public EquipmentUsagePanel()
	{
		InitializeComponent();
		reportTable = new DataTable();
	}

	private void EquipmentUsagePanel_Load(object sender, EventArgs e)
	{
		if (!DesignMode)
		{
			SetupReportTable();
			SetupGrid();
		}
	}

	private void SetupGrid()
	{
		usageGrid.AddColumn("part_no", "Part #", RSGColType.CHAR, 90, 15, false, true);
		usageGrid.AddColumn("item_desc", "Part Description", RSGColType.CHAR, 190, 50, false, true);
		usageGrid.AddColumn("uom", "UOM", RSGColType.CHAR, 65, 15, false, true);
		usageGrid.AddColumn("qty", "Qty", RSGColType.INTEGER, 65, 15, false, true);
		usageGrid.AddColumn("ext_price", "Ext Price", RSGColType.DOUBLE, 100, 15, false, true);
		usageGrid.InitGrid(new EquipUsage(), string.Empty);
	}

	/// <summary>
	/// Columns are only added and never removed, so this must run once per control; a second call
	/// would add names that already exist, and DataTable throws DuplicateNameException for that.
	/// </summary>
	private void SetupReportTable()
	{
		reportTable.Columns.Add("part_no", typeof(string));
		reportTable.Columns.Add("item_desc", typeof(string));
		reportTable.Columns.Add("uom", typeof(string));
		reportTable.Columns.Add("qty", typeof(double));
		reportTable.Columns.Add("ext_price", typeof(double));
		reportTable.Columns.Add("manuf", typeof(string));
		reportTable.Columns.Add("category", typeof(string));
	}

	public void LoadEstimate(int usageId)
	{
		SQLQuery usageQuery = new SQLQuery(false);
		usageQuery.Execute("SELECT * FROM veq_usage_cost WHERE (usage_id = " + usageId + ") AND comp_id = " + UserProfile.compid);
		if (usageQuery.Count > 0)
		{
			// Row 0 is the fixed header row, so n result rows need n + 1 grid rows, and line i is
			// written to grid row i + 1.
			usageGrid.Rows = usageQuery.Count + 1;
			double qty = 0.0;
			double listPrice = 0.0;
			double extPrice = 0.0;
			SQLQuery qtyQuery = new SQLQuery(false);
			reportTable.Rows.Clear();
			for (int i = 0; i < usageQuery.Count; i++)
			{
				usageGrid.Cell(i + 1, "part_no").Text = usageQuery.GetString("part_no");
				usageGrid.Cell(i + 1, "item_desc").Text = usageQuery.GetString("item_desc");
				usageGrid.Cell(i + 1, "uom").Text = usageQuery.GetString("uom");
				DataRow dataRow = reportTable.NewRow();
				dataRow["part_no"] = usageQuery.GetString("part_no");
				dataRow["item_desc"] = usageQuery.GetString("item_desc");
				dataRow["uom"] = usageQuery.GetString("uom");
				dataRow["manuf"] = usageQuery.GetString("manuf");
				dataRow["category"] = usageQuery.GetString("category");
				SQLQuery partQuery = new SQLQuery(false);
				partQuery.Execute("SELECT * FROM part_master WHERE (part_id = '" + EscapeSql(usageQuery.GetString("part_no")) + "') AND (part_desc = '" + EscapeSql(usageQuery.GetString("item_desc")) + "') AND comp_id = " + UserProfile.compid);
				SQLQuery equipmentQuery = new SQLQuery(false);
				equipmentQuery.Execute("SELECT * FROM equipment WHERE (part_id = '" + EscapeSql(usageQuery.GetString("part_no")) + "') AND comp_id = " + UserProfile.compid);
				qtyQuery.Execute("SELECT qty FROM veq_timecard_usage WHERE (part_id = '" + EscapeSql(usageQuery.GetString("part_no")) + "') AND (manuf = '" + EscapeSql(usageQuery.GetString("manuf")) + "') AND (job_usageid = " + usageId + ") AND comp_id = " + UserProfile.compid);
				qty = qtyQuery.GetDouble("qty");
				dataRow["qty"] = qtyQuery.GetDouble("qty");
				usageGrid.Cell(i + 1, "qty").Text = qty.ToString();
				// The price is reset for every line, so a line with no match in either table gets
				// price 0 instead of the previous line's price. Part_master wins when both tables
				// match. Example: list_price 12.5 and qty 4 give an ext price of 50.
				listPrice = 0.0;
				if (partQuery.Count > 0)
				{
					listPrice = partQuery.GetDouble("list_price");
				}
				else if (equipmentQuery.Count > 0)
				{
					listPrice = equipmentQuery.GetDouble("list_price");
				}
				extPrice = listPrice * qty;
				usageGrid.Cell(i + 1, "ext_price").Text = extPrice.ToString();
				dataRow["ext_price"] = extPrice.ToString();
				reportTable.Rows.Add(dataRow);
				usageQuery.Next();
			}
			// The total is the sum of the grid's ext_price column, formatted with the user's
			// currency format.
			totalTextBox.Text = usageGrid.GetTotal("ext_price").ToString(UserProfile.formatcur);
			return;
		}
		// When there are no lines, the grid is reset, a zero total is shown and the table is
		// emptied, so the report button warns instead of previewing old rows.
		usageGrid.New();
		double emptyTotal = 0.0;
		totalTextBox.Text = emptyTotal.ToString(UserProfile.formatcur);
		reportTable.Rows.Clear();
	}

	/// <summary>
	/// Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
	/// it''s. Null stays null.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}

	private void ReportButton_Click(object sender, EventArgs e)
	{
		if (reportTable.Rows.Count > 0)
		{
			ReportExporter.PreviewReportFile(reportTable, "rptWorkersSuppCost.frx", "ReportData", new string[1] { "ptitle='Materials Cost'" }, new string[1] { UserProfile.compname }, "Materials Cost");
		}
		else
		{
			Msg.Warning("No data to generate.");
		}
	}

	private void ViewButton_Click(object sender, EventArgs e)
	{
		LoadEstimate(projectId);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The grid spans the top, and the buttons, label and read-only total box sit in a strip below
	/// it. The Load handler that builds the columns is attached here.
	/// </summary>
	private void InitializeComponent()
	{
		reportButton = new Elegant.Ui.Button();
		viewButton = new Elegant.Ui.Button();
		usageGrid = new RSFlexGrid();
		totalLabel = new Elegant.Ui.Label();
		totalTextBox = new VALRARIXTextBox();
		SuspendLayout();
		reportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		reportButton.Id = "btnClose";
		reportButton.Location = new System.Drawing.Point(2, 435);
		reportButton.Name = "cmdClose";
		reportButton.Size = new System.Drawing.Size(56, 29);
		reportButton.TabIndex = 1;
		reportButton.Text = "Close";
		reportButton.Click += new System.EventHandler(ReportButton_Click);
		viewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		viewButton.Id = "btnView";
		viewButton.Location = new System.Drawing.Point(62, 435);
		viewButton.Name = "btnView";
		viewButton.Size = new System.Drawing.Size(68, 29);
		viewButton.TabIndex = 2;
		viewButton.Text = "View";
		viewButton.Click += new System.EventHandler(ViewButton_Click);
		usageGrid.AutoAddCheckCols = string.Empty;
		usageGrid.AutoAddRow = false;
		usageGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		usageGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		usageGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		usageGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		usageGrid.Cols = 3;
		usageGrid.EditDataSource = string.Empty;
		usageGrid.FixedCols = 1;
		usageGrid.FixedRows = 1;
		usageGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		usageGrid.ForeignKey = string.Empty;
		usageGrid.KeyIndex = 0;
		usageGrid.Location = new System.Drawing.Point(2, 0);
		usageGrid.MultiSelect = false;
		usageGrid.Name = "grdMatSC";
		usageGrid.Rows = 3;
		usageGrid.Size = new System.Drawing.Size(793, 431);
		usageGrid.TabIndex = 0;
		totalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		totalLabel.Location = new System.Drawing.Point(368, 440);
		totalLabel.Name = "ltlTot";
		totalLabel.Size = new System.Drawing.Size(55, 14);
		totalLabel.TabIndex = 2;
		totalLabel.Text = "Total Cost";
		totalLabel.UseVisualThemeForForeground = false;
		totalTextBox.BackColor = System.Drawing.Color.White;
		totalTextBox.DataType = FieldDataType.SINGLE_DECIMAL;
		totalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		totalTextBox.FormatString = string.Empty;
		totalTextBox.Label = null;
		totalTextBox.Location = new System.Drawing.Point(432, 437);
		totalTextBox.Mandatory = false;
		totalTextBox.Name = "txtTotalCost";
		totalTextBox.ReadOnly = true;
		totalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		totalTextBox.Size = new System.Drawing.Size(100, 20);
		totalTextBox.TabIndex = 3;
		totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(totalTextBox);
		base.Controls.Add(totalLabel);
		base.Controls.Add(viewButton);
		base.Controls.Add(reportButton);
		base.Controls.Add(usageGrid);
		Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		Name = "cqComMaterials1";
		Size = new System.Drawing.Size(796, 468);
		base.Load += new System.EventHandler(EquipmentUsagePanel_Load);
		ResumeLayout(false);
		PerformLayout();
	}
}
