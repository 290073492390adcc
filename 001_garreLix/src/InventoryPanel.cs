/*
 * A WinForms user control that shows the inventory lines of one record in an upper grid, with
 * three column totals, and a lower grid of per-warehouse figures for the item in the active upper
 * row. On Load both grids get their columns, except in design mode. A caller then calls
 * LoadRecord, which fills inventoryData from a stored procedure or from
 * SQLUtils.PrepareInventData, depending on the connection type. It copies that table into
 * gridItems, sums three columns and calls LoadWarehouseStock. Clicking the item grid reruns only
 * the warehouse lookup, Refresh reruns LoadRecord with the stored recordId, and Print previews a
 * report from the same inventoryData.
 */
using System;

public sealed class InventoryPanel : System.Windows.Forms.UserControl {
	private System.ComponentModel.IContainer components;

	private garreLix.RSFlexGrid gridItems;

	private garreLix.RSFlexGrid gridWarehouses;

	private teldeVex.VALRARIXTextBox txtValueInTotal;

	private teldeVex.VALRARIXTextBox txtValueOutTotal;

	private teldeVex.VALRARIXTextBox txtProfitTotal;

	private Elegant.Ui.Label lblTotal;

	private Elegant.Ui.Button btnPrint;

	private Elegant.Ui.Button btnRefresh;

	/// <summary>
	/// Set by LoadRecord and read by the click, Refresh, warehouse and Print paths. It stays 0
	/// until LoadRecord runs, and gridItems_Click does nothing while it is not positive.
	/// </summary>
	private int recordId;

	/// <summary>
	/// Starts as an empty table, so a Print before any LoadRecord reaches a warning rather than a
	/// preview.
	/// </summary>
	private System.Data.DataTable inventoryData = new System.Data.DataTable();

	public InventoryPanel() {
		InitializeComponent();
	}

	/// <summary>
	/// Disposes the components container only on an explicit dispose; the base call handles the
	/// child controls.
	/// </summary>
	protected override void Dispose(bool p) {
		if (p && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(p);
	}

	/// <summary>
	/// Creates and places every control, wires the click and Load handlers, and gives each grid
	/// only a 3 by 3 placeholder shape; the real columns are added later by the Setup methods.
	/// </summary>
	private void InitializeComponent() {
this.gridItems = new garreLix.RSFlexGrid();
this.gridWarehouses = new garreLix.RSFlexGrid();
this.txtValueInTotal = new teldeVex.VALRARIXTextBox();
this.txtValueOutTotal = new teldeVex.VALRARIXTextBox();
this.txtProfitTotal = new teldeVex.VALRARIXTextBox();
this.lblTotal = new Elegant.Ui.Label();
this.btnPrint = new Elegant.Ui.Button();
this.btnRefresh = new Elegant.Ui.Button();
this.SuspendLayout();
// gridItems
this.gridItems.AutoAddCheckCols = System.String.Empty;
this.gridItems.AutoAddRow = false;
this.gridItems.AutoScroll = true;
this.gridItems.BackColorBkg = System.Drawing.Color.WhiteSmoke;
this.gridItems.BackColorFixed = System.Drawing.Color.GhostWhite;
this.gridItems.BackColorFixedSel = System.Drawing.Color.GhostWhite;
this.gridItems.BackColorSel = System.Drawing.SystemColors.Highlight;
this.gridItems.Cols = 3;
this.gridItems.EditDataSource = System.String.Empty;
this.gridItems.FixedCols = 1;
this.gridItems.FixedRows = 1;
this.gridItems.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridItems.ForeignKey = System.String.Empty;
this.gridItems.KeyIndex = 0;
this.gridItems.Location = new System.Drawing.Point(2, 0);
this.gridItems.MultiSelect = false;
this.gridItems.Name = StringTable.elf(1330960452);
this.gridItems.Rows = 3;
this.gridItems.Size = new System.Drawing.Size(793, 236);
this.gridItems.TabIndex = 5;
this.gridItems.Click += new FlexCell.Grid.ClickEventHandler(this.gridItems_Click);
// gridWarehouses
this.gridWarehouses.AutoAddCheckCols = System.String.Empty;
this.gridWarehouses.AutoAddRow = false;
this.gridWarehouses.BackColorBkg = System.Drawing.Color.WhiteSmoke;
this.gridWarehouses.BackColorFixed = System.Drawing.Color.GhostWhite;
this.gridWarehouses.BackColorFixedSel = System.Drawing.Color.GhostWhite;
this.gridWarehouses.BackColorSel = System.Drawing.SystemColors.Highlight;
this.gridWarehouses.Cols = 3;
this.gridWarehouses.EditDataSource = System.String.Empty;
this.gridWarehouses.FixedCols = 1;
this.gridWarehouses.FixedRows = 1;
this.gridWarehouses.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridWarehouses.ForeignKey = System.String.Empty;
this.gridWarehouses.KeyIndex = 0;
this.gridWarehouses.Location = new System.Drawing.Point(2, 277);
this.gridWarehouses.MultiSelect = false;
this.gridWarehouses.Name = StringTable.elf(1330960474);
this.gridWarehouses.Rows = 3;
this.gridWarehouses.Size = new System.Drawing.Size(546, 154);
this.gridWarehouses.TabIndex = 6;
// txtValueInTotal
this.txtValueInTotal.BackColor = System.Drawing.Color.White;
this.txtValueInTotal.DataType = teldeVex.FieldDataType.Number;
this.txtValueInTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtValueInTotal.FormatString = System.String.Empty;
this.txtValueInTotal.Label = null;
this.txtValueInTotal.Location = new System.Drawing.Point(441, 242);
this.txtValueInTotal.Mandatory = false;
this.txtValueInTotal.Name = StringTable.elf(1330960487);
this.txtValueInTotal.ReadOnly = true;
this.txtValueInTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtValueInTotal.Size = new System.Drawing.Size(79, 20);
this.txtValueInTotal.TabIndex = 7;
this.txtValueInTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// txtValueOutTotal
this.txtValueOutTotal.BackColor = System.Drawing.Color.White;
this.txtValueOutTotal.DataType = teldeVex.FieldDataType.Number;
this.txtValueOutTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtValueOutTotal.FormatString = System.String.Empty;
this.txtValueOutTotal.Label = null;
this.txtValueOutTotal.Location = new System.Drawing.Point(571, 242);
this.txtValueOutTotal.Mandatory = false;
this.txtValueOutTotal.Name = StringTable.elf(1330960502);
this.txtValueOutTotal.ReadOnly = true;
this.txtValueOutTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtValueOutTotal.Size = new System.Drawing.Size(79, 20);
this.txtValueOutTotal.TabIndex = 7;
this.txtValueOutTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// txtProfitTotal
this.txtProfitTotal.BackColor = System.Drawing.Color.White;
this.txtProfitTotal.DataType = teldeVex.FieldDataType.Number;
this.txtProfitTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtProfitTotal.FormatString = System.String.Empty;
this.txtProfitTotal.Label = null;
this.txtProfitTotal.Location = new System.Drawing.Point(713, 242);
this.txtProfitTotal.Mandatory = false;
this.txtProfitTotal.Name = StringTable.elf(1330960513);
this.txtProfitTotal.ReadOnly = true;
this.txtProfitTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtProfitTotal.Size = new System.Drawing.Size(73, 20);
this.txtProfitTotal.TabIndex = 7;
this.txtProfitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// lblTotal
this.lblTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblTotal.Location = new System.Drawing.Point(401, 245);
this.lblTotal.Name = StringTable.elf(1331051140);
this.lblTotal.Size = new System.Drawing.Size(37, 15);
this.lblTotal.TabIndex = 8;
this.lblTotal.Text = StringTable.elf(1331152680);
this.lblTotal.UseVisualThemeForForeground = false;
// btnPrint
this.btnPrint.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnPrint.Id = StringTable.elf(1330960528);
this.btnPrint.Location = new System.Drawing.Point(4, 242);
this.btnPrint.Name = StringTable.elf(1330960581);
this.btnPrint.Size = new System.Drawing.Size(58, 27);
this.btnPrint.TabIndex = 9;
this.btnPrint.Text = StringTable.elf(1331046677);
this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
// btnRefresh
this.btnRefresh.Id = StringTable.elf(1330960599);
this.btnRefresh.Location = new System.Drawing.Point(66, 242);
this.btnRefresh.Name = StringTable.elf(1330961160);
this.btnRefresh.Size = new System.Drawing.Size(75, 27);
this.btnRefresh.TabIndex = 9;
this.btnRefresh.Text = StringTable.elf(1331046766);
this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
// InventoryPanel
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.btnRefresh);
this.Controls.Add(this.btnPrint);
this.Controls.Add(this.lblTotal);
this.Controls.Add(this.txtProfitTotal);
this.Controls.Add(this.txtValueOutTotal);
this.Controls.Add(this.txtValueInTotal);
this.Controls.Add(this.gridWarehouses);
this.Controls.Add(this.gridItems);
this.Name = StringTable.elf(1330961172);
this.Size = new System.Drawing.Size(796, 443);
this.Load += new System.EventHandler(this.InventoryPanel_Load);
this.ResumeLayout(false);
this.PerformLayout();

	}

	/// <summary>
	/// The DesignMode check keeps column setup from running on the designer surface.
	/// </summary>
	private void InventoryPanel_Load(object p, System.EventArgs x) {
		this.BackColor = garreLix.UserProfile.backcolor;
		if (!this.DesignMode) {
			SetupItemGrid();
			SetupWarehouseGrid();
		}
	}

	/// <summary>
	/// Adds 13 columns. The second argument of each AddColumn is the key that Cell(row, key) uses
	/// in LoadRecord and LoadWarehouseStock.
	/// </summary>
	private void SetupItemGrid() {
		this.gridItems.AddColumn(StringTable.elf(1331099411), StringTable.elf(1331046509), (garreLix.RSGColType)4, 70, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1331099427), StringTable.elf(1331053855), (garreLix.RSGColType)4, 180, 50, false, true);
		this.gridItems.AddColumn(StringTable.elf(1331070279), StringTable.elf(1331131768), (garreLix.RSGColType)4, 62, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), (garreLix.RSGColType)4, 50, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961185), StringTable.elf(1331142714), (garreLix.RSGColType)0, 55, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961230), StringTable.elf(1330961243), (garreLix.RSGColType)1, 75, 15, false, true);
		// Width 0, as with the last two columns, so these take no visible space but still hold
		// values that the code reads back.
		this.gridItems.AddColumn(StringTable.elf(1331076422), StringTable.elf(1331099596), (garreLix.RSGColType)4, 0, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961257), StringTable.elf(1331144674), (garreLix.RSGColType)0, 55, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961265), StringTable.elf(1330961309), (garreLix.RSGColType)1, 75, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961299), StringTable.elf(1331072446), (garreLix.RSGColType)0, 65, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1330961339), StringTable.elf(1331046515), (garreLix.RSGColType)1, 75, 15, false, true);
		this.gridItems.AddColumn(StringTable.elf(1331060647), StringTable.elf(1331060647), (garreLix.RSGColType)0, 0, 15, false, true);
		// This hidden column holds the integer that LoadWarehouseStock reads through IntegerValue
		// to build its queries.
		this.gridItems.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), (garreLix.RSGColType)0, 0, 15, false, true);
		this.gridItems.InitGrid(new garreLix.RecDetail(), StringTable.elf(1331060647));
		// Header row 0 wraps six column captions, and the 30-pixel height set below leaves room
		// for the wrapped text.
		this.gridItems.Cell(0, StringTable.elf(1331142714)).WrapText = true;
		this.gridItems.Cell(0, StringTable.elf(1330961243)).WrapText = true;
		this.gridItems.Cell(0, StringTable.elf(1331144674)).WrapText = true;
		this.gridItems.Cell(0, StringTable.elf(1330961309)).WrapText = true;
		this.gridItems.Cell(0, StringTable.elf(1331072446)).WrapText = true;
		this.gridItems.Cell(0, StringTable.elf(1331046515)).WrapText = true;
		this.gridItems.Row(0).Height = 30;
	}

	/// <summary>
	/// Replaces inventoryData, the grid contents, the totals and the warehouse grid in one call; p
	/// becomes the id used by every later query.
	/// </summary>
	public void LoadRecord(int p) {
		System.Data.OleDb.OleDbParameter x = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331046918), p);
		// For the two connection types tested here the data comes from a stored procedure with p
		// as its only parameter; every other type builds it through PrepareInventData.
		if (garreLix.ConnectionInfo.dbtype == StringTable.elf(1331132187) || garreLix.ConnectionInfo.dbtype == StringTable.elf(1331132202)) {
			this.inventoryData = garreLix.SQLUtils.ExecuteProc(StringTable.elf(1330961351), new System.Data.OleDb.OleDbParameter[]{
				x
			});
		} else {
			this.inventoryData = garreLix.SQLUtils.PrepareInventData(p);
		}
		this.recordId = p;
		// Row 0 is the fixed header, so the grid gets one row per data row plus one: 4 data rows
		// give 5 grid rows, filled at rows 1 to 4.
		if (this.inventoryData.Rows.Count > 0) {
			this.gridItems.Rows = this.inventoryData.Rows.Count + 1;
			// Focuses the first data row before LoadWarehouseStock runs, since that method reads
			// gridItems.ActiveCell.Row.
			this.gridItems.Cell(1, 0).SetFocus();
			for (int i = 0; i < this.inventoryData.Rows.Count; i++) {
				this.gridItems.Cell(i + 1, StringTable.elf(1331131768)).Text = this.inventoryData.Rows[i][StringTable.elf(1331131768)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331046509)).Text = this.inventoryData.Rows[i][StringTable.elf(1331046509)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331053855)).Text = this.inventoryData.Rows[i][StringTable.elf(1331053855)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331053999)).Text = this.inventoryData.Rows[i][StringTable.elf(1331053999)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331142714)).Text = this.inventoryData.Rows[i][StringTable.elf(1331142714)].ToString();
				// The grid key and the data column name differ here and on the second such line
				// below, so renaming either side breaks the copy.
				this.gridItems.Cell(i + 1, StringTable.elf(1330961243)).Text = this.inventoryData.Rows[i][StringTable.elf(1330961391)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331099596)).Text = this.inventoryData.Rows[i][StringTable.elf(1331099596)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331144674)).Text = this.inventoryData.Rows[i][StringTable.elf(1331144674)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1330961309)).Text = this.inventoryData.Rows[i][StringTable.elf(1330961400)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331072446)).Text = this.inventoryData.Rows[i][StringTable.elf(1331072446)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331046515)).Text = this.inventoryData.Rows[i][StringTable.elf(1331046515)].ToString();
				this.gridItems.Cell(i + 1, StringTable.elf(1331053922)).Text = this.inventoryData.Rows[i][StringTable.elf(1331053922)].ToString();
			}
			// The totals are summed from the grid cells, not from inventoryData, and are formatted
			// with the user's currency format.
			this.txtValueInTotal.Text = this.gridItems.GetTotal(StringTable.elf(1330961243)).ToString(garreLix.UserProfile.formatcur);
			this.txtValueOutTotal.Text = this.gridItems.GetTotal(StringTable.elf(1330961309)).ToString(garreLix.UserProfile.formatcur);
			this.txtProfitTotal.Text = this.gridItems.GetTotal(StringTable.elf(1331046515)).ToString(garreLix.UserProfile.formatcur);
			this.LoadWarehouseStock();
		} else {
			// With no rows the grid is cleared and the three totals show zero in the same format.
			// The warehouse grid is still refreshed against the emptied item grid.
			this.gridItems.New();
			double zero = 0;
			this.txtValueInTotal.Text = zero.ToString(garreLix.UserProfile.formatcur);
			this.txtValueOutTotal.Text = zero.ToString(garreLix.UserProfile.formatcur);
			this.txtProfitTotal.Text = zero.ToString(garreLix.UserProfile.formatcur);
			this.LoadWarehouseStock();
		}
	}

	/// <summary>
	/// Reloads only the warehouse figures, and only once a record is loaded and the first data row,
	/// column 1, holds text.
	/// </summary>
	private void gridItems_Click(object p, System.EventArgs x) {
		if (this.recordId > 0 && this.gridItems.Cell(1, 1).Text != string.Empty) {
			this.LoadWarehouseStock();
		}
	}

	/// <summary>
	/// If no record was ever loaded this passes 0.
	/// </summary>
	private void btnRefresh_Click(object p, System.EventArgs x) {
		this.LoadRecord(this.recordId);
	}

	/// <summary>
	/// Adds six columns. The last one uses another overload with an integer cell type and width 0,
	/// and its key is the one passed to InitGrid.
	/// </summary>
	private void SetupWarehouseGrid() {
		this.gridWarehouses.AddColumn(StringTable.elf(1331076422), StringTable.elf(1331099596), (garreLix.RSGColType)4, 100, 15, false, true);
		this.gridWarehouses.AddColumn(StringTable.elf(1330961257), StringTable.elf(1331144674), (garreLix.RSGColType)3, 70, 15, false, true);
		this.gridWarehouses.AddColumn(StringTable.elf(1330961265), StringTable.elf(1330961309), (garreLix.RSGColType)1, 90, 15, false, true);
		this.gridWarehouses.AddColumn(StringTable.elf(1330961299), StringTable.elf(1331072446), (garreLix.RSGColType)3, 70, 15, false, true);
		this.gridWarehouses.AddColumn(StringTable.elf(1330961339), StringTable.elf(1331046515), (garreLix.RSGColType)1, 90, 15, false, true);
		this.gridWarehouses.AddColumn(StringTable.elf(1331099576), StringTable.elf(1331099576), 0, 15, false, FlexCell.CellTypeEnum.Integer, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.GeneralAlignment, string.Empty, false);
		this.gridWarehouses.InitGrid(new garreLix.StockLocation(), StringTable.elf(1331099576));
		this.gridWarehouses.Cell(0, StringTable.elf(1331144674)).WrapText = true;
		this.gridWarehouses.Cell(0, StringTable.elf(1331072446)).WrapText = true;
		this.gridWarehouses.Cell(0, StringTable.elf(1330961309)).WrapText = true;
		this.gridWarehouses.Cell(0, StringTable.elf(1331046515)).WrapText = true;
		this.gridWarehouses.Row(0).Height = 30;
	}

	/// <summary>
	/// Doubles each single quote so the text can sit inside a quoted SQL literal, so O'Neil becomes
	/// O''Neil; null becomes an empty string.
	/// </summary>
	private static string QuoteSql(string value) {
		return value == null ? string.Empty : value.Replace("'", "''");
	}

	/// <summary>
	/// Lists the warehouses for the current company. For each one it runs three queries keyed by
	/// recordId and by the active item row's hidden integer and quoted text columns, then fills
	/// stock, value at price, and two further figures.
	/// </summary>
	private void LoadWarehouseStock() {
		garreLix.SQLQuery warehouses = new garreLix.SQLQuery(false);
		warehouses.Execute(StringTable.elf(1330960901) + garreLix.UserProfile.compid, null);
		// The grid is resized even when no warehouse is found, leaving only the header row.
		this.gridWarehouses.Rows = warehouses.Count + 1;
		double price = 0;
		if (warehouses.Count > 0) {
			// warehouses works as a cursor: each GetString and GetInt32 in a pass reads its
			// current row, so Next must stay the last step of the loop.
			for (int i = 0; i < warehouses.Count; i++) {
				this.gridWarehouses.Cell(i + 1, StringTable.elf(1331099596)).Text = warehouses.GetString(StringTable.elf(1331099596));
				this.gridWarehouses.Cell(i + 1, StringTable.elf(1331099576)).Text = warehouses.GetString(StringTable.elf(1331099576));
				garreLix.SQLQuery stockQuery = new garreLix.SQLQuery(false);
				stockQuery.Execute(StringTable.elf(1330960949) + this.recordId + StringTable.elf(1331047803) + this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue + StringTable.elf(1331140638) + QuoteSql(this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331131768)).Text) + StringTable.elf(1330961014) + warehouses.GetInt32(StringTable.elf(1331099576)), null);
				// A missing row and an empty stock value both show the same fallback text.
				if (stockQuery.Count > 0) {
					if (stockQuery.GetString(StringTable.elf(1331144674)) != string.Empty) {
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331144674)).Text = stockQuery.GetString(StringTable.elf(1331144674));
					} else {
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331144674)).Text = StringTable.elf(1331048286);
					}
				} else {
					this.gridWarehouses.Cell(i + 1, StringTable.elf(1331144674)).Text = StringTable.elf(1331048286);
				}
				// Unlike the stock and value queries, this query string carries no warehouse id,
				// so it is the same query on every pass.
				garreLix.SQLQuery priceQuery = new garreLix.SQLQuery(false);
				priceQuery.Execute(StringTable.elf(1330961027) + this.recordId + StringTable.elf(1331047803) + this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue + StringTable.elf(1331140638) + QuoteSql(this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331131768)).Text) + StringTable.elf(1331049907), null);
				// price is reset in every branch, so a previous warehouse's price never carries
				// over.
				if (priceQuery.Count > 0) {
					if (priceQuery.GetString(StringTable.elf(1331070984)) != string.Empty) {
						price = priceQuery.GetDouble(StringTable.elf(1331070984));
					} else {
						price = 0;
					}
				} else {
					price = 0;
				}
				// Stock cell times price, written with the default ToString: stock 12 at price 2.5
				// gives "30".
				this.gridWarehouses.Cell(i + 1, StringTable.elf(1330961309)).Text = (this.gridWarehouses.Cell(i + 1, StringTable.elf(1331144674)).DoubleValue * price).ToString();
				garreLix.SQLQuery valueQuery = new garreLix.SQLQuery(false);
				// This query also filters on the warehouse id and on the quoted text of one more
				// item column.
				valueQuery.Execute(StringTable.elf(1330961102) + this.recordId + StringTable.elf(1331047803) + this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue + StringTable.elf(1331140638) + QuoteSql(this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331131768)).Text) + StringTable.elf(1330961014) + warehouses.GetInt32(StringTable.elf(1331099576)) + StringTable.elf(1330955557) + QuoteSql(this.gridItems.Cell(this.gridItems.ActiveCell.Row, StringTable.elf(1331053999)).Text) + StringTable.elf(1331049907), null);
				if (valueQuery.Count > 0) {
					// Both figures must be non-empty; otherwise both cells get the fallback text
					// together.
					if (valueQuery.GetString(StringTable.elf(1331072446)) != string.Empty && valueQuery.GetString(StringTable.elf(1331046515)) != string.Empty) {
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331072446)).Text = valueQuery.GetString(StringTable.elf(1331072446));
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331046515)).Text = valueQuery.GetString(StringTable.elf(1331046515));
					} else {
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331072446)).Text = StringTable.elf(1331048286);
						this.gridWarehouses.Cell(i + 1, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
					}
				} else {
					this.gridWarehouses.Cell(i + 1, StringTable.elf(1331072446)).Text = StringTable.elf(1331048286);
					this.gridWarehouses.Cell(i + 1, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
				}
				warehouses.Next();
			}
		}
	}

	/// <summary>
	/// Previews a report only when the company query returns a row and inventoryData holds at least
	/// one row; both failures show the same warning.
	/// </summary>
	private void btnPrint_Click(object p, System.EventArgs x) {
		garreLix.SQLQuery company = new garreLix.SQLQuery(false);
		company.Execute(StringTable.elf(1330955571) + this.recordId + StringTable.elf(1331049146) + garreLix.UserProfile.compid, null);
		if (company.Count > 0) {
			if (this.inventoryData.Rows.Count > 0) {
				// The name array and the value array are paired by position: the first value comes
				// from the user profile and the other two from the company query, so their order
				// must stay aligned.
				ReportExporter.PreviewReportFile(this.inventoryData, StringTable.elf(1331040579), StringTable.elf(1330955633), new[]{
					StringTable.elf(1331040629),
					StringTable.elf(1331047169),
					StringTable.elf(1331047190)
				}, new[]{
					garreLix.UserProfile.compname,
					company.GetString(StringTable.elf(1331047169)),
					company.GetString(StringTable.elf(1331047190))
				}, StringTable.elf(1330955675));
			} else {
				garreLix.Msg.Warning(StringTable.elf(1331040681));
			}
		} else {
			garreLix.Msg.Warning(StringTable.elf(1331040681));
		}
	}
}
