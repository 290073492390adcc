/*
 * Shows the phases of one project in an upper grid and the cost types of the selected phase in a
 * lower grid, each with read-only boxes for the cost total and the invoiced total. On load,
 * outside the designer, it adds columns to the cost-type table and to both grids. LoadPhase fills
 * the phase grid from zPhase, with sums from mCostBill, and LoadCostGrid caches every cost type of
 * the project in dtPhaseCostType. Clicking a phase row filters that cache into the lower grid. The
 * "+" button builds a report table from zPhase, and "Detalle" reloads both grids using
 * selectedPhaseId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FlexCell;
using Elegant.Ui;
using teldeVex;
using garreLix;

public sealed class PhaseCostControl : System.Windows.Forms.UserControl
{
	private System.ComponentModel.IContainer components;
	
	/// <summary>
	/// The cost-type table starts with no columns and gets them only in the Load handler, so
	/// LoadCostGrid fails if it is called before the control has loaded.
	/// </summary>
	public PhaseCostControl()
	{
		InitializeComponent();
		
		this.dtPhaseCostType = new System.Data.DataTable();
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	

	/// <summary>
	/// flxPhase is the upper grid with one row per phase. flxPhaseCostType is the lower grid, which
	/// shows the cached cost types of the active phase row.
	/// </summary>
	private RSFlexGrid flxPhase;
	private RSFlexGrid flxPhaseCostType;
	private Elegant.Ui.Button btnAddPhase;
	private Elegant.Ui.Button btnAddPhaseCostType;
	private Elegant.Ui.Label labelt3;
	private VALRARIXTextBox txtPhaseCostTypeTotalCosto;
	private VALRARIXTextBox txtPhaseCostTypeTotalBill;
	private Elegant.Ui.Label labelt7;
	private VALRARIXTextBox txtPhaseTotalCosto;
	private VALRARIXTextBox txtPhaseTotalBill;
	
	/// <summary>
	/// Holds the cost types of every phase of the project last passed to LoadCostGrid. The lower
	/// grid shows only the rows whose iPhase matches the active phase row.
	/// </summary>
	private System.Data.DataTable dtPhaseCostType;
	/// <summary>
	/// Public, and only read in this class: iDetail passes it as the project id to both loaders,
	/// and iPhaseCostType matches it against iProj.
	/// </summary>
	public int selectedPhaseId;
	
	
	/// <summary>
	/// The grids start as 3x3 placeholders and get their real columns in InitPhaseGrid and
	/// InitCostTypeGrid. The lower grid gets no event handler here, so flxPhaseCostType_Click is
	/// called directly from code.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnAddPhase = new Elegant.Ui.Button();
		this.btnAddPhaseCostType = new Elegant.Ui.Button();
		this.flxPhaseCostType = new garreLix.RSFlexGrid();
		this.flxPhase = new garreLix.RSFlexGrid();
		this.labelt3 = new Elegant.Ui.Label();
		this.txtPhaseCostTypeTotalCosto = new teldeVex.VALRARIXTextBox();
		this.txtPhaseCostTypeTotalBill = new teldeVex.VALRARIXTextBox();
		this.labelt7 = new Elegant.Ui.Label();
		this.txtPhaseTotalCosto = new teldeVex.VALRARIXTextBox();
		this.txtPhaseTotalBill = new teldeVex.VALRARIXTextBox();
		this.SuspendLayout();
		// 
		// btnAddPhase
		// 
		this.btnAddPhase.Id = "dfddc71b-3771-49ea-88d8-1506a4798252";
		this.btnAddPhase.Location = new System.Drawing.Point(0, 434);
		this.btnAddPhase.Name = "btnAddPhase";
		this.btnAddPhase.Size = new System.Drawing.Size(55, 27);
		this.btnAddPhase.TabIndex = 1;
		this.btnAddPhase.Text = "+";
		this.btnAddPhase.Click += new System.EventHandler(this.iPhase);
		// 
		// btnAddPhaseCostType
		// 
		this.btnAddPhaseCostType.Id = "52303513-6d78-4088-8360-07de7dd01fa2";
		this.btnAddPhaseCostType.Location = new System.Drawing.Point(61, 434);
		this.btnAddPhaseCostType.Name = "btnAddPhaseCostType";
		this.btnAddPhaseCostType.Size = new System.Drawing.Size(75, 27);
		this.btnAddPhaseCostType.TabIndex = 1;
		this.btnAddPhaseCostType.Text = "Detalle";
		this.btnAddPhaseCostType.Click += new System.EventHandler(this.iDetail);
		// 
		// flxPhaseCostType
		// 
		this.flxPhaseCostType.AutoAddCheckCols = "";
		this.flxPhaseCostType.AutoAddRow = false;
		this.flxPhaseCostType.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.flxPhaseCostType.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.flxPhaseCostType.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.flxPhaseCostType.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.flxPhaseCostType.Cols = 3;
		this.flxPhaseCostType.EditDataSource = "";
		this.flxPhaseCostType.FixedCols = 1;
		this.flxPhaseCostType.FixedRows = 1;
		this.flxPhaseCostType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.flxPhaseCostType.ForeignKey = "";
		this.flxPhaseCostType.KeyIndex = 0;
		this.flxPhaseCostType.Location = new System.Drawing.Point(0, 222);
		this.flxPhaseCostType.MultiSelect = false;
		this.flxPhaseCostType.Name = "flxPhaseCostType";
		this.flxPhaseCostType.Rows = 3;
		this.flxPhaseCostType.Size = new System.Drawing.Size(791, 191);
		this.flxPhaseCostType.TabIndex = 0;

		// 
		// flxPhase
		// 
		this.flxPhase.AutoAddCheckCols = "";
		this.flxPhase.AutoAddRow = false;
		this.flxPhase.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.flxPhase.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.flxPhase.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.flxPhase.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.flxPhase.Cols = 3;
		this.flxPhase.EditDataSource = "";
		this.flxPhase.FixedCols = 1;
		this.flxPhase.FixedRows = 1;
		this.flxPhase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.flxPhase.ForeignKey = "";
		this.flxPhase.KeyIndex = 0;
		this.flxPhase.Location = new System.Drawing.Point(0, 0);
		this.flxPhase.MultiSelect = false;
		this.flxPhase.Name = "flxPhase";
		this.flxPhase.Rows = 3;
		this.flxPhase.Size = new System.Drawing.Size(791, 191);
		this.flxPhase.TabIndex = 0;
		this.flxPhase.Click += new FlexCell.Grid.ClickEventHandler(this.flxPhase_Click);
		
		// 
		// labelt3
		// 
		this.labelt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.labelt3.Location = new System.Drawing.Point(397, 421);
		this.labelt3.Name = "labelt3";
		this.labelt3.Size = new System.Drawing.Size(37, 14);
		this.labelt3.TabIndex = 2;
		this.labelt3.Text = "Total:";
		this.labelt3.UseVisualThemeForForeground = false;
		// 
		// txtPhaseCostTypeTotalCosto
		// 
		this.txtPhaseCostTypeTotalCosto.BackColor = System.Drawing.Color.White;
		this.txtPhaseCostTypeTotalCosto.DataType = teldeVex.FieldDataType.Decimal;
		this.txtPhaseCostTypeTotalCosto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.txtPhaseCostTypeTotalCosto.FormatString = "";
		this.txtPhaseCostTypeTotalCosto.Label = null;
		this.txtPhaseCostTypeTotalCosto.Location = new System.Drawing.Point(435, 418);
		this.txtPhaseCostTypeTotalCosto.Mandatory = false;
		this.txtPhaseCostTypeTotalCosto.Name = "txtPhaseCostTypeTotalCosto";
		this.txtPhaseCostTypeTotalCosto.ReadOnly = true;
		this.txtPhaseCostTypeTotalCosto.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtPhaseCostTypeTotalCosto.Size = new System.Drawing.Size(100, 20);
		this.txtPhaseCostTypeTotalCosto.TabIndex = 3;
		this.txtPhaseCostTypeTotalCosto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// txtPhaseCostTypeTotalBill
		// 
		this.txtPhaseCostTypeTotalBill.BackColor = System.Drawing.Color.White;
		this.txtPhaseCostTypeTotalBill.DataType = teldeVex.FieldDataType.Decimal;
		this.txtPhaseCostTypeTotalBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.txtPhaseCostTypeTotalBill.FormatString = "";
		this.txtPhaseCostTypeTotalBill.Label = null;
		this.txtPhaseCostTypeTotalBill.Location = new System.Drawing.Point(540, 418);
		this.txtPhaseCostTypeTotalBill.Mandatory = false;
		this.txtPhaseCostTypeTotalBill.Name = "txtPhaseCostTypeTotalBill";
		this.txtPhaseCostTypeTotalBill.ReadOnly = true;
		this.txtPhaseCostTypeTotalBill.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtPhaseCostTypeTotalBill.Size = new System.Drawing.Size(100, 20);
		this.txtPhaseCostTypeTotalBill.TabIndex = 3;
		this.txtPhaseCostTypeTotalBill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// labelt7
		// 
		this.labelt7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.labelt7.Location = new System.Drawing.Point(150, 199);
		this.labelt7.Name = "labelt7";
		this.labelt7.Size = new System.Drawing.Size(37, 14);
		this.labelt7.TabIndex = 2;
		this.labelt7.Text = "Total:";
		this.labelt7.UseVisualThemeForForeground = false;
		// 
		// txtPhaseTotalCosto
		// 
		this.txtPhaseTotalCosto.BackColor = System.Drawing.Color.White;
		this.txtPhaseTotalCosto.DataType = teldeVex.FieldDataType.Decimal;
		this.txtPhaseTotalCosto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.txtPhaseTotalCosto.FormatString = "";
		this.txtPhaseTotalCosto.Label = null;
		this.txtPhaseTotalCosto.Location = new System.Drawing.Point(188, 196);
		this.txtPhaseTotalCosto.Mandatory = false;
		this.txtPhaseTotalCosto.Name = "txtPhaseTotalCosto";
		this.txtPhaseTotalCosto.ReadOnly = true;
		this.txtPhaseTotalCosto.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtPhaseTotalCosto.Size = new System.Drawing.Size(100, 20);
		this.txtPhaseTotalCosto.TabIndex = 3;
		this.txtPhaseTotalCosto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// txtPhaseTotalBill
		// 
		this.txtPhaseTotalBill.BackColor = System.Drawing.Color.White;
		this.txtPhaseTotalBill.DataType = teldeVex.FieldDataType.Decimal;
		this.txtPhaseTotalBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
		this.txtPhaseTotalBill.FormatString = "";
		this.txtPhaseTotalBill.Label = null;
		this.txtPhaseTotalBill.Location = new System.Drawing.Point(293, 196);
		this.txtPhaseTotalBill.Mandatory = false;
		this.txtPhaseTotalBill.Name = "txtPhaseTotalBill";
		this.txtPhaseTotalBill.ReadOnly = true;
		this.txtPhaseTotalBill.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtPhaseTotalBill.Size = new System.Drawing.Size(100, 20);
		this.txtPhaseTotalBill.TabIndex = 3;
		this.txtPhaseTotalBill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// c3
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.txtPhaseTotalBill);
		this.Controls.Add(this.txtPhaseCostTypeTotalBill);
		this.Controls.Add(this.txtPhaseTotalCosto);
		this.Controls.Add(this.txtPhaseCostTypeTotalCosto);
		this.Controls.Add(this.labelt7);
		this.Controls.Add(this.labelt3);
		this.Controls.Add(this.btnAddPhaseCostType);
		this.Controls.Add(this.btnAddPhase);
		this.Controls.Add(this.flxPhaseCostType);
		this.Controls.Add(this.flxPhase);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.Name = "c3";
		this.Size = new System.Drawing.Size(801, 470);
		this.Load += new System.EventHandler(this.PhaseCostControl_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	private void PhaseCostControl_Load(object sender, EventArgs e)
	{
		this.BackColor = garreLix.UserProfile.backcolor;
		
		// In the designer the grids keep their placeholder layout. The table is built first, but
		// nothing here needs it yet.
		if (!this.DesignMode)
		{
			InitCostTypeTable();
			InitPhaseGrid();
			InitCostTypeGrid();
		}
	}
	
	/// <summary>
	/// Cells are later read and written by these column names (LoadPhase, flxPhaseCostType_Click
	/// and the total methods), so renaming a column here breaks those lookups.
	/// </summary>
	private void InitPhaseGrid()
	{
		garreLix.RSFlexGrid pphase = flxPhase;
		bool pflagsort = true;
		pphase.AddColumn("Descripcion", "Descripcion", 80, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", pflagsort);
		
		garreLix.RSFlexGrid xphase = flxPhase;
		bool xflagsort = true;
		xphase.AddColumn("Observaciones", "Observaciones", 100, 50, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", xflagsort);
		
		garreLix.RSFlexGrid asphase = flxPhase; bool asflagsort = true;
		asphase.AddColumn("Costo", "Costo", RSGColType.AmountCurrency, 90, 10, false, asflagsort);
		
		garreLix.RSFlexGrid isphase = flxPhase;
		bool isflagsort = true;
		isphase.AddColumn("Facturado", "Facturado", RSGColType.AmountCurrency, 80, 10, false, isflagsort);
		
		garreLix.RSFlexGrid onphase = flxPhase;
		bool onflagsort = true;
		onphase.AddColumn("Porcentaje", "Porcentaje", RSGColType.Percentage, 130, 10, false, onflagsort);

		// Hidden, width 0, column that holds the phase key. flxPhaseCostType_Click reads it from
		// the active row to filter the cost types.
		flxPhase.AddColumn("iPhase", "iPhase", 0, 10, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
		flxPhase.InitGrid(new Phases(), "");
	}
	
	/// <summary>
	/// Adds eight visible columns plus the hidden keys iPhase and iTipo. The names match the ones
	/// flxPhaseCostType_Click writes.
	/// </summary>
	private void InitCostTypeGrid()
	{
		RSFlexGrid dpcTips = flxPhaseCostType;
		bool dpcTipssort = true;
		dpcTips.AddColumn("Tipo", "Tipo", 100, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", dpcTipssort);
		
		RSFlexGrid dpcDets = flxPhaseCostType;
		bool dpcDetssort = true;
		dpcDets.AddColumn("Detalle", "Detalle", 130, 50, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", dpcDetssort);
		
		RSFlexGrid dpcUnids = flxPhaseCostType;
		bool dpcUnidssort = true;
		dpcUnids.AddColumn("Gastos", "Gastos", 90, 50, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", dpcUnidssort);
		
		RSFlexGrid dpcCants = flxPhaseCostType;
		bool dpcCantssort = true;
		dpcCants.AddColumn("Cantidad", "Cantidad", 50, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", dpcCantssort);
		
		RSFlexGrid dpcPrecs = flxPhaseCostType;
		bool dpcPrecssort = true;
		dpcPrecs.AddColumn("Precio", "Precio", 50, 10, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", dpcPrecssort);

		RSFlexGrid dpcCosts = flxPhaseCostType;
		bool dpcCostssort = true;
		dpcCosts.AddColumn("Costo", "Costo", RSGColType.AmountCurrency, 90, 10, false, dpcCostssort);
		
		RSFlexGrid dpcBills = flxPhaseCostType;
		bool dpcBillssort = true;
		dpcBills.AddColumn("Facturado", "Facturado", RSGColType.AmountCurrency, 80, 10, false, dpcBillssort);

		RSFlexGrid dpcBPs = flxPhaseCostType;
		bool dpcBPssort = true;
		dpcBPs.AddColumn("Porcentaje", "Porcentaje", RSGColType.Percentage, 130, 10, false, dpcBPssort);

		flxPhaseCostType.AddColumn("iPhase", "iPhase", 0, 10, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
		flxPhaseCostType.AddColumn("iTipo", "iTipo", 0, 10, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
		flxPhaseCostType.InitGrid(new PhaseCostTypes(), "iPhase");
	}
	
	/// <summary>
	/// The column types match the readers in LoadCostGrid: Cantidad and Gastos come from GetString,
	/// and Precio, Costo, Facturado and Porcentaje are doubles.
	/// </summary>
	private void InitCostTypeTable()
	{
		dtPhaseCostType.Columns.Add("Despues", System.Type.GetType("System.Double"));
		dtPhaseCostType.Columns.Add("Tipo", System.Type.GetType("System.String"));
		dtPhaseCostType.Columns.Add("Detalle", System.Type.GetType("System.String"));
		dtPhaseCostType.Columns.Add("Cantidad", System.Type.GetType("System.String"));
		dtPhaseCostType.Columns.Add("Precio", System.Type.GetType("System.Double"));
		dtPhaseCostType.Columns.Add("Gastos", System.Type.GetType("System.String"));
		dtPhaseCostType.Columns.Add("Costo", System.Type.GetType("System.Double"));
		dtPhaseCostType.Columns.Add("Facturado", System.Type.GetType("System.Double"));
		dtPhaseCostType.Columns.Add("Porcentaje", System.Type.GetType("System.Double"));
		dtPhaseCostType.Columns.Add("iPhase", System.Type.GetType("System.Int32"));
		dtPhaseCostType.Columns.Add("iTipo", System.Type.GetType("System.Int32"));
	}

	/// <summary>
	/// Issues one zPhase query, then two mCostBill sums for each phase, restricted to the profile's
	/// company and year. Row 0 is the fixed header, so 3 phases give Rows = 4, filled from row 1 to
	/// row 3.
	/// </summary>
	public void LoadPhase(int pxiproj)
	{
		flxPhase.Cell(1, 0).SetFocus();

		string sqltxt = "SELECT * FROM zPhase WHERE (iComp = " + garreLix.UserProfile.compid 
					+ " AND (iProj = " + pxiproj + ")) ORDER BY iPhase";
		garreLix.SQLQuery lphase = new garreLix.SQLQuery(sqltxt, false);
		if (lphase.Count > 0)
		{
			// Setting Rows outright drops any rows left over from a project loaded earlier.
			flxPhase.Rows = lphase.Count + 1;
			for (int i=1; i <= lphase.Count; i++)
			{
				flxPhase.Cell(i, "Descripcion").Text = lphase.GetString("Descripcion");
				flxPhase.Cell(i, "Observaciones").Text = lphase.GetString("ZObservaciones");
				flxPhase.Cell(i, "Costo").Text = lphase.GetDouble("Costo").ToString();
				flxPhase.Cell(i, "iPhase").Text = lphase.GetInt32("iPhase").ToString();
				garreLix.SQLQuery mcfas = new garreLix.SQLQuery(false);
				mcfas.Execute("SELECT SUM(mInvoice) AS ToTot FROM mCostBill WHERE (iComp=" + garreLix.UserProfile.compid 
					+ ") AND (iPhase=" + lphase.GetInt32("iPhase") + ") AND (iProj=" + pxiproj + ") AND (iYear="
					+ garreLix.UserProfile.yearid + ")");
				// Facturado counts invoices of every status for the phase. A query that returns no
				// row shows 0.
				if (mcfas.Count > 0) {
					flxPhase.Cell(i, "Facturado").Text = mcfas.GetDouble("ToTot").ToString();
				} else {
					flxPhase.Cell(i, "Facturado").Text ="0";
				}
				garreLix.SQLQuery mcpfas = new garreLix.SQLQuery(false);
				// Only iStatus = 0 rows enter the percentage, while Facturado above counts every
				// status, so the two columns can cover different rows. Example: 250 invoiced on
				// 1000 cost gives 25. A zero cost sum shows 0.
				mcpfas.Execute("SELECT SUM(mCosto) AS ToCosto, SUM(mInvoice) AS ToInvoice FROM mCostBill WHERE (iComp=" 
					+ garreLix.UserProfile.compid 
					+ ") AND (iPhase=" + lphase.GetInt32("iPhase") + ") AND (iProj=" + pxiproj + ") AND (iYear="
					+ garreLix.UserProfile.yearid + ") AND (iStatus = 0)");
				if (mcpfas.Count > 0 && mcpfas.GetDouble("ToCosto") != 0) {
					flxPhase.Cell(i, "Porcentaje").Text = ((mcpfas.GetDouble("ToInvoice")/mcpfas.GetDouble("ToCosto"))*100).ToString();
				} else {
					flxPhase.Cell(i, "Porcentaje").Text ="0";
				}
				// Moves the cursor to the next phase record. It stays last in the loop so that
				// every read in one pass comes from the same record.
				lphase.Next();
			}
		}
		else
		{
			// With no phases the grid is reset and all four totals are set to zero, including the
			// totals of the lower grid.
			flxPhase.New();
			double rr = 0.00;
			txtPhaseTotalBill.Text = rr.ToString(garreLix.UserProfile.formatcur);
			txtPhaseTotalCosto.Text = rr.ToString(garreLix.UserProfile.formatcur);
			txtPhaseCostTypeTotalBill.Text = rr.ToString(garreLix.UserProfile.formatcur);
			txtPhaseCostTypeTotalCosto.Text = rr.ToString(garreLix.UserProfile.formatcur);
		}
		
		// The totals are summed from the grid columns just written, so they match what is shown.
		iPhaseTotalCosto();
		iPhaseTotalBill();
	}
	
	/// <summary>
	/// Reads the hidden iPhase of the active phase row and filters the cache with a DataTable
	/// expression such as "iPhase = 5". If phase 5 has 2 cost types, Rows becomes 3. With no match,
	/// only the header row is left.
	/// </summary>
	private void flxPhaseCostType_Click()
	{
		int i = flxPhase.Cell(flxPhase.ActiveCell.Row, "iPhase").IntegerValue;
		DataRow[] dpcrows = dtPhaseCostType.Select("iPhase = " + i);
		flxPhaseCostType.Rows = dpcrows.Length + 1;
		for (int j=1; j <= dpcrows.Length; j++)
		{
			flxPhaseCostType.Cell(j, "Tipo").Text = dpcrows[j-1]["Tipo"].ToString();
			flxPhaseCostType.Cell(j, "Detalle").Text = dpcrows[j-1]["Detalle"].ToString();
			flxPhaseCostType.Cell(j, "Gastos").Text = dpcrows[j-1]["Gastos"].ToString();
			flxPhaseCostType.Cell(j, "Cantidad").Text = dpcrows[j-1]["Cantidad"].ToString();
			flxPhaseCostType.Cell(j, "Precio").Text = dpcrows[j-1]["Precio"].ToString();
			flxPhaseCostType.Cell(j, "iPhase").Text = dpcrows[j-1]["iPhase"].ToString();
			flxPhaseCostType.Cell(j, "Costo").Text = dpcrows[j-1]["Costo"].ToString();
			flxPhaseCostType.Cell(j, "Facturado").Text = dpcrows[j-1]["Facturado"].ToString();
			flxPhaseCostType.Cell(j, "Porcentaje").Text = dpcrows[j-1]["Porcentaje"].ToString();
			flxPhaseCostType.Cell(j, "iTipo").Text = dpcrows[j-1]["iTipo"].ToString();
		}
	}

	
	/// <summary>
	/// Replaces the cache with every cost type of the project, across all phases. Each row gets two
	/// mCostBill sums that also filter by iType, one for Facturado and one for Porcentaje.
	/// </summary>
	public void LoadCostGrid(int pxiproj)
	{
		garreLix.SQLQuery dSQ = new garreLix.SQLQuery(false);
		dSQ.Execute("SELECT * FROM zPhaseCostTypes WHERE iComp=" + garreLix.UserProfile.compid + " AND iProj=" + pxiproj);
		// Clear removes the rows but keeps the columns, so a reload for another project does not
		// mix in old rows.
		dtPhaseCostType.Clear();
		
		for (int i = 1; i <= dSQ.Count; i++)
		{
			DataRow dr = dtPhaseCostType.NewRow();
			dr["Tipo"] = dSQ.GetString("Tipo");
			dr["Detalle"] = dSQ.GetString("Detalle");
			dr["Gastos"] = dSQ.GetString("mGastos");
			dr["Cantidad"] = dSQ.GetString("mCantidad");
			dr["Precio"] = dSQ.GetDouble("mPrecio");
			dr["iPhase"] = dSQ.GetInt32("iPhase");
			dr["iTipo"] = dSQ.GetInt32("iTipo");
			// The grid's Costo column is filled from the mMonto field of zPhaseCostTypes.
			dr["Costo"] = dSQ.GetDouble("mMonto");
			
			garreLix.SQLQuery dcf = new garreLix.SQLQuery(false);
			dcf.Execute("SELECT SUM(mInvoice) AS ToTot FROM mCostBill WHERE (iComp=" + garreLix.UserProfile.compid 
				+ ") AND (iPhase=" + dSQ.GetInt32("iPhase") + ") AND (iProj=" + pxiproj + ") AND (iYear="
				+ garreLix.UserProfile.yearid + ") AND (iType = " + dSQ.GetInt32("iTipo") + ")");
			if (dcf.Count > 0) {
				dr["Facturado"] = dcf.GetDouble("ToTot");
			} else {
				dr["Facturado"] =0;
			}
			
			garreLix.SQLQuery dcpf = new garreLix.SQLQuery(false);
			string sqltxt = "";
            // The exact, case-sensitive text "Materiales" picks money sums (mCosto, mInvoice). Any
            // other type picks quantity sums (mQty, mInvoiceQty).
            if (dSQ.GetString("Tipo") == "Materiales"){
              sqltxt = "SELECT SUM(mCosto) AS ToCosto,SUM(mInvoice) AS ToInvoice FROM mCostBill" 
					+ " WHERE (iComp=" + garreLix.UserProfile.compid 
					+ ") AND (iPhase=" + dSQ.GetInt32("iPhase") + ") AND (iProj=" + pxiproj + ") AND (iYear="
					+ garreLix.UserProfile.yearid + ") AND (iType = " + dSQ.GetInt32("iTipo") + ")";
			} else {
			  sqltxt = "SELECT SUM(mQty) AS ToCosto,SUM(mInvoiceQty) AS ToInvoice FROM mCostBill"
			  		+ " WHERE (iComp=" + garreLix.UserProfile.compid
			  		+ ") AND (iPhase=" + dSQ.GetInt32("iPhase") + ") AND (iProj=" + pxiproj + ") AND (iYear="
					+ garreLix.UserProfile.yearid + ") AND (iType = " + dSQ.GetInt32("iTipo") + ")";
			}
			dcpf.Execute(sqltxt);
			// The chosen query has already set the units, so the ratio is in money or in quantity.
			// Example: mQty 40 and mInvoiceQty 10 give 25. A zero or missing denominator stores 0.
			if (dcpf.Count > 0 && dcpf.GetDouble("ToCosto") != 0) {
				if (dSQ.GetString("Tipo") == "Materiales"){
					dr["Porcentaje"] = dcpf.GetDouble("ToInvoice")/dcpf.GetDouble("ToCosto")*100;
				}else{
				  dr["Porcentaje"] = dcpf.GetDouble("ToInvoice")/dcpf.GetDouble("ToCosto")*100;
				}
			} else {
				dr["Porcentaje"] = 0;
			}
			dtPhaseCostType.Rows.Add(dr);
			dSQ.Next();
		}

		// The lower grid is filled only with the rows of the phase active in the upper grid, so
		// LoadPhase has to run first.
		if (dtPhaseCostType.Rows.Count > 0){
			flxPhaseCostType_Click();
		} else {
			flxPhaseCostType.New();
		}
		iPhasePhaseCostTypeTotalCosto();
		iPhasePhaseCostTypeTotalBill();
	}

	/// <summary>
	/// The grid is refilled before the totals because the totals are summed from its cells.
	/// </summary>
	private void flxPhase_Click(object sender, System.EventArgs e)
	{
		flxPhaseCostType_Click();
		iPhasePhaseCostTypeTotalCosto();
		iPhasePhaseCostTypeTotalBill();
	}

	private void iPhase(object sender, System.EventArgs e)
	{
		iPhaseCostType();
	}
	
	/// <summary>
	/// Builds the report table from the zPhase rows whose iProj equals selectedPhaseId. It adds six
	/// double columns and runs up to four mCostBill sums for each row, always with the profile's
	/// company and year.
	/// </summary>
	private void iPhaseCostType()
	{
		string sqltxt;
		sqltxt = "SELECT * FROM zPhase WHERE (iComp=" 
			+ garreLix.UserProfile.compid 
			+ ") AND (iProj = " + selectedPhaseId + ")";

		System.Data.DataTable dt = garreLix.SQLQuery.GetTable(sqltxt);
		
		// The string values written to mFacturado and Despues below are converted by the DataTable
		// to these Double columns.
		dt.Columns.Add("mTotal", System.Type.GetType("System.Double"));
		dt.Columns.Add("mFacturado", System.Type.GetType("System.Double"));
		dt.Columns.Add("Despues", System.Type.GetType("System.Double"));
		dt.Columns.Add("EnProceso", System.Type.GetType("System.Double"));
		dt.Columns.Add("mPorcenta", System.Type.GetType("System.Double"));
		dt.Columns.Add("Presupuesto", System.Type.GetType("System.Double"));

		for (int i = 0; i < dt.Rows.Count; i++)
		{
			garreLix.SQLQuery mcf = new garreLix.SQLQuery(false);
			mcf.Execute("SELECT SUM(mInvoice) AS ToTot FROM mCostBill WHERE (iComp=" 
				+ garreLix.UserProfile.compid 
				+ ") AND (iPhase=" + dt.Rows[i]["iPhase"] + ") AND (iProj=" + selectedPhaseId + ") AND (iYear="
				+ garreLix.UserProfile.yearid + ")");
			dt.Rows[i]["mTotal"] = dt.Rows[i]["Costo"];
			
			double iPrecio = System.Convert.ToDouble(dt.Rows[i]["mPrecio"].ToString());
			double iCantidad = System.Convert.ToDouble(dt.Rows[i]["mCantidad"].ToString());
			double iTotalCT = System.Convert.ToDouble(dt.Rows[i]["mMonto"].ToString());

			// EnProceso is price times quantity when both are positive, for example 12.5 * 4 = 50.
			// Otherwise it falls back to mMonto.
			if (iCantidad > 0 && iPrecio > 0)
			{
				dt.Rows[i]["EnProceso"] = iPrecio * iCantidad;
			}
			else
			{
				dt.Rows[i]["EnProceso"] = iTotalCT;
			}

			if (mcf.Count > 0)
			{
				dt.Rows[i]["mFacturado"] = mcf.GetDouble("ToTot").ToString();
			}
			else
			{
				dt.Rows[i]["mFacturado"] = "0";
			}

			garreLix.SQLQuery mcfs = new garreLix.SQLQuery(false);
			mcfs.Execute("SELECT SUM(mInvoice) AS ToInvoice FROM mCostBill WHERE (iComp = " 
				+ garreLix.UserProfile.compid 
				+ ") AND (iPhase = " + dt.Rows[i]["iPhase"] + ") AND (iProj = " + selectedPhaseId
				+ ") AND (iYear=" + garreLix.UserProfile.yearid + ")");
			
			if (mcfs.Count > 0)
			{
				dt.Rows[i]["Despues"] = mcfs.GetDouble("ToInvoice").ToString();
			}
			else
			{
				dt.Rows[i]["Despues"] = "0";
			}

			// mPorcenta receives an invoiced sum for the phase and type, not a ratio. For
			// Materiales it is turned into a percentage below.
			garreLix.SQLQuery mcft = new garreLix.SQLQuery(false);
			mcft.Execute("SELECT SUM(mInvoice) AS ToTot FROM mCostBill WHERE (iComp=" 
				+ garreLix.UserProfile.compid 
				+ ") AND (iPhase=" + dt.Rows[i]["iPhase"] + ") AND (iProj=" + selectedPhaseId + ") AND (iYear="
				+ garreLix.UserProfile.yearid + ") AND (iType = " + dt.Rows[i]["iTipo"] + ")");
			if (mcft.Count > 0)
			{
				dt.Rows[i]["mPorcenta"] = mcft.GetDouble("ToTot");
			}
			else
			{
				dt.Rows[i]["mPorcenta"] = 0;
			}
			
			garreLix.SQLQuery mcfspf = new garreLix.SQLQuery(false);
			// For types other than Materiales, Presupuesto is the invoiced quantity. For
			// Materiales it is mPorcenta / EnProceso * 100: 150 invoiced on 600 gives 25. An
			// EnProceso of 0 gives Infinity, or NaN when mPorcenta is also 0.
			if (dt.Rows[i]["Tipo"].ToString() != "Materiales")
			{
			  mcfspf.Execute("SELECT SUM(mInvoiceQty) AS ToInvoice FROM mCostBill WHERE (iComp=" 
			  		+ garreLix.UserProfile.compid 
			  		+ ") AND (iPhase=" + dt.Rows[i]["iPhase"] + ") AND (iProj=" + selectedPhaseId + ") AND (iYear="
			  		+ garreLix.UserProfile.yearid + ") AND (iType = " + dt.Rows[i]["iTipo"] + ")");
				if (mcfspf.Count > 0)
				{
					dt.Rows[i]["Presupuesto"] = mcfspf.GetDouble("ToInvoice");
				}
				else
				{
					dt.Rows[i]["Presupuesto"] = 0;
				}
			} 
			else
			{
				dt.Rows[i]["Presupuesto"] = System.Convert.ToDouble(dt.Rows[i]["mPorcenta"]) / System.Convert.ToDouble(dt.Rows[i]["EnProceso"]) * 100;
			}
		}

		// An empty table opens no preview and only shows a warning.
		if (dt.Rows.Count > 0)
		{
			ReportExporter.PreviewReportFile(dt, "Systems/Projects/PhaseCostTypeReport", "Costos por Fase",
				new string[] { "CompanyName" }, new string[] { garreLix.UserProfile.compname }, "PhaseCostType");
			return;
		}
		garreLix.Msg.Warning("No Hay Elementos Para Reportear");
	}
	
	private void iDetail(object sender, System.EventArgs e)
	{
		// The phase grid is loaded first because LoadCostGrid ends by filtering on its active row.
		LoadPhase(selectedPhaseId);
		LoadCostGrid(selectedPhaseId);
	}
	
	// '----------------------------------------------------------
	// '----------------------------------------------------------
	// ' S U B   T O T A L E S
	private void iPhaseTotalCosto()
	{
		// GetTotal sums the named column of the grid. The result is formatted with the profile's
		// currency format string.
		txtPhaseTotalCosto.Text = flxPhase.GetTotal("Costo").ToString(garreLix.UserProfile.formatcur);
	}
	
	private void iPhaseTotalBill()
	{
		// Sums the phase invoice column into the upper total box.
		txtPhaseTotalBill.Text = flxPhase.GetTotal("Facturado").ToString(garreLix.UserProfile.formatcur);
	}
	
	private void iPhasePhaseCostTypeTotalCosto()
	{
		// Sums only the cost types now in the lower grid, which are those of the active phase, not
		// the whole cache.
		txtPhaseCostTypeTotalCosto.Text = flxPhaseCostType.GetTotal("Costo").ToString(garreLix.UserProfile.formatcur);
	}
	
	private void iPhasePhaseCostTypeTotalBill()
	{
		// Invoiced total of the lower grid, so it changes with each phase click.
		txtPhaseCostTypeTotalBill.Text = flxPhaseCostType.GetTotal("Facturado").ToString(garreLix.UserProfile.formatcur);
	}
}
