/*
 * Edits product entry documents: a header with a document code and date, plus a grid of product
 * lines that are each tied to a stock location, with a list tab for browsing saved documents of
 * the user's company and year. The public hooks AfterNew, AfterValidata, AfterSave, AfterEdit and
 * Print share the header record in curtab and the lines in flexGrid. Hidden grid columns carry the
 * product, location and header keys. Picking a product or a location fills a row, but a product
 * and location pair already in the grid is refused. After the lines are saved, stock is recomputed
 * for each line's product and location.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using teldeVex;
using garreLix;
using static FlexCell.Grid;

public sealed class ProductEntryForm : BaseForm
{

	private System.ComponentModel.IContainer components;

	private Elegant.Ui.TabControl tabDocument;

	private Elegant.Ui.TabPage tpList;
	private Elegant.Ui.TabPage tabDet;
	private Elegant.Ui.Label lblDocCode;

	private VALRARIXTextBox txDocCode;
	private VALRARIXDateTimePicker dtTransDate;
	private Elegant.Ui.Label lblDocDate;
	private RSFlexGrid flexGrid;
	private VALRARIXListView lstList;
	private Elegant.Ui.Button btnDelRows;
	private Elegant.Ui.TabPage tabTab2;
    private VALRARIXTextBox txRemark;
	
	/// <summary>
	/// curtab must exist before Form_Load calls New, because AfterNew and AfterValidata write
	/// PRODENT_HDRID into it.
	/// </summary>
	public ProductEntryForm() {
		InitializeComponent();
		curtab = new ProdEntHeader();
		DeleteTables = "TB_PRODENTDTL";
	}

	

	/// <summary>
	/// ConfigureGridColumns has to run before LoadUnits, since LoadUnits fills the combo of the
	/// STUNIT_CODE column, which exists only once the columns are added.
	/// </summary>
	private void Form_Load(object sender, EventArgs e) {
		this.ShowActionButton = false;
		lstList.Titles = DocTypes.ProdEntryTitles;
		lstList.Columns = DocTypes.ProdEntryColumns;
		lstList.ColSeq = DocTypes.ProdEntryColumnSeq;
		lstList.Init(BaseTable.SQL_Select_Header,"A.COMPID='" + UserProfile.compid + "' and A.YEARID='" + UserProfile.yearid + "'",BaseTable.SQL_OrderBy);
		ConfigureGridColumns();
		focusctrl = txDocCode;
		New();
		tabDocument.SelectFirstTab();
		LoadUnits();
        flexGrid.Cell(1,1).SetFocus();
	}
	
	public void ConfigureGridColumns() {
		// Each column is named by the ProdEntDetail property it saves and found by its caption, the
		// name the code reads it by.
		flexGrid.AddColumn("PROD_CATCODE","itemtype",RSGColType.STRING,80,15,true,false);
		flexGrid.AddColumn("PROD_CODE","itemcode",RSGColType.NUMBER,90,15,true,false);
		flexGrid.AddColumn("PROD_NAME","itemname",RSGColType.BUTTON,150,15,true,true);
		flexGrid.AddColumn("STUNIT_CODE","unitcode",RSGColType.STRING,60,15,true,false);
		flexGrid.AddColumn("ENT_QTY","quantity",RSGColType.INTEGER,60,15,true,false);
		flexGrid.AddColumn("LOCATION_NAME","locname",RSGColType.BUTTON,150,15,true,false);
		// These four zero-width, non-editable columns hold the keys that ExistsStockByte,
		// AfterValidata and AfterSave read and write.
		flexGrid.AddColumn("PRODENT_DTLID","prodentdetailid",RSGColType.NONE,0,15,false,false);
		flexGrid.AddColumn("PRODENT_HDRID","prodentid",RSGColType.NONE,0,15,false,false);
		flexGrid.AddColumn("PROD_ID","itemid",RSGColType.NONE,0,15,false,false);
		flexGrid.AddColumn("LOCATION_ID","locid",RSGColType.NONE,0,15,false,false);
		
		flexGrid.InitGrid(new ProdEntDetail(),"prodentid");
        // Runs after InitGrid because it fills the combo of the LOCATION_NAME column.
        LoadLocations();
    }

    /// <summary>
    /// Walks the ConfigQuery cursor from its first row, reading each row before Next moves on, so
    /// each of its Count rows is added once as a name and id pair.
    /// </summary>
    private void LoadLocations()
    {
        QueryCache.ConfigQuery.First();
        for (int I = 0; I < QueryCache.ConfigQuery.Count;I++ )
        {
            ObjStruct item;
            item = new ObjStruct();
            item.objname = QueryCache.ConfigQuery.GetString("LOCATION_NAME");
            item.objid = QueryCache.ConfigQuery.GetInt32("LOCATION_ID");
            QueryCache.ConfigQuery.Next();
            flexGrid.ComboBox("LOCATION_NAME").Items.Add(item);
        }
    }
	
	/// <summary>
	/// Only rows with UNIT_ID above zero are offered, so a row with id 0 never appears as a unit
	/// choice.
	/// </summary>
	private void LoadUnits() {
		QueryCache.GlobalQuery.First();
		DataRow[] rows = QueryCache.GlobalQuery.Select("UNIT_ID>0");
		for (int i=0;i<rows.Length;i++) {
			ObjStructUnits item;
			item = new ObjStructUnits();
			item.unitid = Convert.ToInt32(rows[i]["UNIT_ID"]);
			item.unitcode = rows[i]["STUNIT_CODE"].ToString();
			flexGrid.ComboBox("STUNIT_CODE").Items.Add(item);
		}
	}
	
	/// <summary>
	/// Opens a picker under the clicked cell and copies the chosen row's values into the grid row;
	/// if ExistsStockByte reports a duplicate, the row is left as it was.
	/// </summary>
	private void cmdGrid_ButtonClick(object sender, ButtonClickEventArgs e) {
		int txprodid = 0;
        int loc = 0;
        
        if (e.Col == flexGrid.IndexOf("PROD_NAME"))
        {
            Rectangle r = flexGrid.Cell(e.Row, e.Col).Bounds;
            Point p = r.Location;
            DataRow[] row = Item.ShowList(flexGrid, p, 0, string.Empty, string.Empty);
            if (row != null)
            {
                txprodid = Convert.ToInt32(row[0]["itemid"]);
                // The check pairs the new product with the row's current location, which
                // cmdGrid_Click may already have set to the user's default.
                if (ExistsStockByte(txprodid, flexGrid.Cell(e.Row, "LOCATION_ID").IntegerValue))
                    return;

                flexGrid.Cell(e.Row, "PROD_NAME").Text = row[0]["itemname"].ToString();
                flexGrid.Cell(e.Row, "PROD_CODE").Text = row[0]["itemcode"].ToString();
                flexGrid.Cell(e.Row, "STUNIT_CODE").Text = row[0]["unitcode"].ToString();
                flexGrid.Cell(e.Row, "PROD_CATCODE").Text = row[0]["iccode"].ToString();
                flexGrid.Cell(e.Row, "PROD_ID").Text = txprodid.ToString();
            }
        }

        if (e.Col == flexGrid.IndexOf("LOCATION_NAME"))
        {
            Rectangle r = flexGrid.Cell(e.Row, e.Col).Bounds;
            Point p = r.Location;
            DataRow[] row = StockLocation.ShowList(flexGrid, p);
            if (row != null)
            {
                loc = Convert.ToInt32(row[0]["LOCATION_ID"].ToString());
                // Pairs the new location with the row's PROD_ID, which is 0 until a product has
                // been picked.
                if (ExistsStockByte(flexGrid.Cell(e.Row, "PROD_ID").IntegerValue, loc))
                    return;

                flexGrid.Cell(e.Row, "LOCATION_NAME").Text = row[0]["LOCATION_NAME"].ToString();
                flexGrid.Cell(e.Row, "LOCATION_ID").Text = loc.ToString();
            }
        }
	}
	
	/// <summary>
	/// A click on a row that has no location yet fills in the user's own location, so each touched
	/// row starts with one.
	/// </summary>
	private void cmdGrid_Click(object sender, EventArgs e) {
		if (flexGrid.Cell(flexGrid.ActiveCell.Row,"LOCATION_ID").IntegerValue <= 0) {
			flexGrid.Cell(flexGrid.ActiveCell.Row,"LOCATION_NAME").Text = UserProfile.locname;
			flexGrid.Cell(flexGrid.ActiveCell.Row,"LOCATION_ID").Text = UserProfile.locid.ToString();
		}
	}

	/// <summary>
	/// Asks the grid whether any row holds both values in the PROD_ID and LOCATION_ID columns,
	/// passed as paired semicolon lists; for product 42 at location 3 the values string is "42;3".
	/// Warns and returns true on a match.
	/// </summary>
	private bool ExistsStockByte(int txprodid, int txloc) {
		string strcol;
		string strinfo;
        int idx1 = flexGrid.IndexOf("PROD_ID");
        strcol = idx1.ToString() + ";" + flexGrid.IndexOf("LOCATION_ID").ToString();
		strinfo =	txprodid.ToString() + ";"+ txloc.ToString();
		if (flexGrid.Exists(strcol,strinfo,0)) {
			Msg.Warning(Language.E_STOCKLOCATIONEXISTSHEAD);
			return true;
		}
		return false;
	}
	
	//* delete rows
	private void btnDelRows_Click(object sender, EventArgs e) {
		// Row 0 is the fixed header row, so it cannot be deleted.
		if (flexGrid.ActiveCell.Row == 0) {
			Msg.Warning(Language.E_HEADERLINEINSTRUCTION);
			return;
		}
		flexGrid.DeleteRow(flexGrid.ActiveCell.Row ,UserProfile.userid);
	}
	
	/// <summary>
	/// Returns false at the first failure, so nothing is numbered or saved until every line passes.
	/// </summary>
	public bool AfterValidata() {

		if (!this.flexGrid.Validata(true)) {
			return false;
		}

		// A line counts as filled when it has a product name or a product id; a filled line with
		// no location stops validation and focuses that row.
		for (int i = 1; i < flexGrid.Rows; i++) {
			if (flexGrid.Cell(i,"PROD_NAME").Text != string.Empty ||
				flexGrid.Cell(i,"PROD_ID").IntegerValue != 0) {
				if (flexGrid.Cell(i,"LOCATION_ID").IntegerValue == 0) {
					Msg.Warning(Language.E_DETHASIBLANKVALUES);
					flexGrid.Cell(i,0).SetFocus();
					return false;
				}
			}

		}
		// For a new document under automatic numbering, the code and id are taken again at save
		// time and replace the ones AfterNew put in curtab and txDocCode.
		if (iMode == 0) {
			string docno = string.Empty;
			int docid = 0;
			if (Document.IsAuto(document)) {
				docno = Document.NewID(document,ref docid,"PRODENT_DATE",true);
				curtab.SetValue("PRODENT_HDRID",docid);
				if (txDocCode.Text != docno)
					txDocCode.Text = docno;
			}
		}

	    return true;
	}

	/// <summary>
	/// With automatic numbering the code is issued at once and locked; otherwise the user types it
	/// and the header id stays 0.
	/// </summary>
	public void AfterNew() {
		int docid = 0;
		if (Document.IsAuto(document)) {
			txDocCode.Text = Document.NewID(document,ref docid,"PRODENT_DATE",true);
			curtab.SetValue("PRODENT_HDRID",docid);
			this.txDocCode.ReadOnly = true;
		} else {
			this.txDocCode.ReadOnly = false;
			curtab.SetValue("PRODENT_HDRID",0);
		}
		
		flexGrid.New();
        flexGrid.Cell(1,1).SetFocus();
	}

	/// <summary>
	/// The header id is written into every line before Update, so the saved lines point at the
	/// saved header. Stock is recomputed only after that.
	/// </summary>
	public void AfterSave() {
		flexGrid.Fill("PRODENT_HDRID",curtab.ID,0);
        flexGrid.Update(UserProfile.userid);
        for (int i = 1; i < flexGrid.Rows;i++ ) {
            OleDbParameter txLocationName = new OleDbParameter("LOCATION_NAME", flexGrid.Cell(i,"LOCATION_NAME").Text);
            OleDbParameter txProdId = new OleDbParameter("PROD_ID", flexGrid.Cell(i,"PROD_ID").IntegerValue);
            OleDbParameter txLocId = new OleDbParameter("LOC_ID",flexGrid.Cell(i,"LOCATION_ID").IntegerValue);
            OleDbParameter txCompId = new OleDbParameter("COMPID",UserProfile.compid);
            OleDbParameter txYearId = new OleDbParameter("YEARID",UserProfile.yearid);
            OleDbParameter txTransDate = new OleDbParameter("TRANS_DATE", dtTransDate.Value);
            // Lines with no product are skipped.
            if (flexGrid.Cell(i,"PROD_ID").IntegerValue!=0) {
            	if (ConnectionInfo.dbtype == "SQLSERVER" || ConnectionInfo.dbtype == "POSTGRES") {
					string procprod = "SP_UPDATE_PROD";
					// The parameters are put in a fixed order and passed by position; the second
					// procedure also gets the location name.
					OleDbParameter[] param = new OleDbParameter[5];
					param[0] = txProdId;
					param[1] = txLocId;
					param[2] = txCompId;
					param[3] = txYearId;
					param[4] = txTransDate;
					SQLUtils.ExecuteProc(procprod,param);
						
					string proctype = "SP_UPDATE_TYPE";
					OleDbParameter[] paramtype = new OleDbParameter[6];
					paramtype[0] = txProdId;
					paramtype[1] = txLocId;
					paramtype[2] = txCompId;
					paramtype[3] = txYearId;
					paramtype[4] = txLocationName;
					paramtype[5] = txTransDate;
					SQLUtils.ExecuteProc(proctype,paramtype);
            	} else {
					// Any other database type uses the helper calls with the same product,
					// location and date.
					SQLUtils.UpdateStock(flexGrid.Cell(i, "PROD_ID").IntegerValue, flexGrid.Cell(i, "LOCATION_ID").IntegerValue, dtTransDate.Value); 
					SQLUtils.UpdateTypeStock(flexGrid.Cell(i, "PROD_ID").IntegerValue, flexGrid.Cell(i, "LOCATION_ID").IntegerValue, dtTransDate.Value,flexGrid.Cell(i,"LOCATION_NAME").Text);
            	}
            }
        }
	}

	/// <summary>
	/// Reloads the grid with the lines of the header in curtab.ID and focuses the first cell.
	/// </summary>
	public void AfterEdit() {
		flexGrid.Edit(curtab.ID,string.Empty,string.Empty,true);
        flexGrid.Cell(1,1).SetFocus();
       
	}
	
	/// <summary>
	/// Prints the document selected in the list, not the one open on the detail tab; it warns when
	/// nothing is selected and shows a preview only if the query returns rows.
	/// </summary>
	public void Print() {
		int docid = lstList.GetSelItemId();
		if (docid <= 0) {
			Msg.Warning(Language.E_ANYDOCUMENTNOTSELECTED);
			return;
		}
		
		DataTable custom;
		// NOMOR restarts at 1 for each header, so a document's lines are numbered 1, 2, 3 in the
		// report.
		string sql = "select * from XPRODENTHEAD, (SELECT ROW_NUMBER() OVER (PARTITION BY PRODENT_HDRID ORDER BY PRODENT_HDRID ASC) AS NOMOR,* FROM XPRODENTDET) B"
					+ " WHERE XPRODENTHEAD.PRODENT_HDRID = B.PRODENT_HDRID AND XPRODENTHEAD.COMPID = " + UserProfile.compid.ToString() + " AND XPRODENTHEAD.PRODENT_HDRID = " + docid
					;
		custom = SQLQuery.GetTable(sql,null);
		if (custom.Rows.Count>0) ReportExporter.PreviewReportFile(custom,"RFREPORTPRODENT.frx", Language.REP_PRODENT, new string[]{"TB_COMP"}, new string[] {UserProfile.compname}, document);	
	}

	/// <summary>
	/// Bound to the grid's KeyDown: Tab leaves the grid for the document code instead of moving
	/// between cells.
	/// </summary>
	private void lstListOnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Tab) {
			txDocCode.Focus();
			e.SuppressKeyPress = true;
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds three tab pages: the browse list, the detail page with code, date, grid and delete
	/// button, and a page with a multiline remark box. It also wires the grid's Click, KeyDown and
	/// ButtonClick handlers and the form's Load handler.
	/// </summary>
	private void InitializeComponent() {
		this.tabDocument = new Elegant.Ui.TabControl();
		this.tabTab2 = new Elegant.Ui.TabPage();
		this.txRemark = new VALRARIXTextBox();
		this.tpList = new Elegant.Ui.TabPage();
		this.lstList = new VALRARIXListView();
		this.tabDet = new Elegant.Ui.TabPage();
		this.btnDelRows = new Elegant.Ui.Button();
		this.flexGrid = new RSFlexGrid();
		this.dtTransDate = new VALRARIXDateTimePicker();
		this.lblDocDate = new Elegant.Ui.Label();
		this.txDocCode = new VALRARIXTextBox();
		this.lblDocCode = new Elegant.Ui.Label();
		this.tabTab2.SuspendLayout();
		this.tpList.SuspendLayout();
		this.tabDet.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(599, 33);
		// 
		// tabDocument
		// 
		this.tabDocument.Location = new System.Drawing.Point(8, 39);
		this.tabDocument.Name = "tabGen";
		this.tabDocument.SelectedTabPage = this.tpList;
		this.tabDocument.Size = new System.Drawing.Size(586, 338);
		this.tabDocument.TabIndex = 16;
		this.tabDocument.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tpList,
			this.tabDet,
			this.tabTab2});
		this.tabDocument.Text = "";
		// 
		// tabTab2
		// 
		this.tabTab2.ActiveControl = null;
		this.tabTab2.Controls.Add(this.txRemark);
		this.tabTab2.KeyTip = null;
		this.tabTab2.Name = "tabTab2";
		this.tabTab2.Size = new System.Drawing.Size(584, 316);
		this.tabTab2.TabIndex = 2;
		this.tabTab2.Text = "";
		// 
		// txRemark
		// 
		this.txRemark.BackColor = System.Drawing.Color.White;
		this.txRemark.DataType = FieldDataType.STRING;
		this.txRemark.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txRemark.FormatString = string.Empty;
		this.txRemark.Label = null;
		this.txRemark.Location = new System.Drawing.Point(0, 0);
		this.txRemark.Mandatory = false;
		this.txRemark.Multiline = true;
		this.txRemark.Name = "fldnotes";
		this.txRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txRemark.Size = new System.Drawing.Size(584, 316);
		this.txRemark.TabIndex = 0;
		// 
		// tpList
		// 
		this.tpList.ActiveControl = null;
		this.tpList.Controls.Add(this.lstList);
		this.tpList.KeyTip = null;
		this.tpList.Name = "tpList";
		this.tpList.Size = new System.Drawing.Size(584, 316);
		this.tpList.TabIndex = 0;
		this.tpList.Text = "";
		// 
		// lstList
		// 
		this.lstList.BackColor = System.Drawing.Color.Transparent;
		this.lstList.ColTypes = null;
		this.lstList.Columns = null;
		this.lstList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lstList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lstList.Location = new System.Drawing.Point(0, 0);
		this.lstList.LocTitles = null;
		this.lstList.Name = "lvBrowse";
		this.lstList.ShowContextMenu = false;
		this.lstList.Size = new System.Drawing.Size(584, 316);
		this.lstList.TabIndex = 18;
		this.lstList.Titles = null;
		// 
		// tabDet
		// 
		this.tabDet.ActiveControl = null;
		this.tabDet.Controls.Add(this.btnDelRows);
		this.tabDet.Controls.Add(this.flexGrid);
		this.tabDet.Controls.Add(this.dtTransDate);
		this.tabDet.Controls.Add(this.lblDocDate);
		this.tabDet.Controls.Add(this.txDocCode);
		this.tabDet.Controls.Add(this.lblDocCode);
		this.tabDet.KeyTip = null;
		this.tabDet.Name = "tabDet";
		this.tabDet.Size = new System.Drawing.Size(584, 316);
		this.tabDet.TabIndex = 1;
		this.tabDet.Text = "";
		// 
		// btnDelRows
		// 
		this.btnDelRows.Id = "";
		this.btnDelRows.Location = new System.Drawing.Point(10, 282);
		this.btnDelRows.Name = "btnDelRows";
		this.btnDelRows.Size = new System.Drawing.Size(84, 27);
		this.btnDelRows.TabIndex = 4;
		this.btnDelRows.Text = "";
		this.btnDelRows.Click += new System.EventHandler(this.btnDelRows_Click);
		// 
		// flexGrid
		// 
		this.flexGrid.AutoAddCheckCols = "";
		this.flexGrid.AutoAddRow = true;
		this.flexGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.flexGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.flexGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.flexGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.flexGrid.Cols = 3;
		this.flexGrid.EditDataSource = null;
		this.flexGrid.FixedCols = 1;
		this.flexGrid.FixedRows = 1;
		this.flexGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.flexGrid.ForeignKey = string.Empty;
		this.flexGrid.KeyIndex = 0;
		this.flexGrid.Location = new System.Drawing.Point(10, 56);
		this.flexGrid.MultiSelect = false;
		this.flexGrid.Name = "flexGrid";
		this.flexGrid.Rows = 5;
		this.flexGrid.Size = new System.Drawing.Size(565, 219);
		this.flexGrid.TabIndex = 3;
		this.flexGrid.Click += new FlexCell.Grid.ClickEventHandler(this.cmdGrid_Click);
		this.flexGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.lstListOnKeyDown);
		this.flexGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.cmdGrid_ButtonClick);
		// 
		// dtTransDate
		// 
		this.dtTransDate.BackColor = System.Drawing.Color.White;
		this.dtTransDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtTransDate.Label = "";
		this.dtTransDate.Location = new System.Drawing.Point(83, 31);
		this.dtTransDate.Mandatory = true;
		this.dtTransDate.Name = "fldorderdate";
		this.dtTransDate.ReadOnly = false;
		this.dtTransDate.Size = new System.Drawing.Size(100, 20);
		this.dtTransDate.TabIndex = 1;
		// 
		// lblDocDate
		// 
		this.lblDocDate.Location = new System.Drawing.Point(10, 33);
		this.lblDocDate.Name = "lblDocDate";
		this.lblDocDate.Size = new System.Drawing.Size(70, 17);
		this.lblDocDate.TabIndex = 2;
		this.lblDocDate.Text = "";
		this.lblDocDate.UseVisualThemeForForeground = false;
		// 
		// txDocCode
		// 
		this.txDocCode.BackColor = System.Drawing.Color.White;
		this.txDocCode.DataType = FieldDataType.STRING;
		this.txDocCode.FormatString = string.Empty;
		this.txDocCode.Label = "";
		this.txDocCode.Location = new System.Drawing.Point(83, 7);
		this.txDocCode.Mandatory = true;
		this.txDocCode.Name = "fldorderno";
		this.txDocCode.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txDocCode.Size = new System.Drawing.Size(100, 20);
		this.txDocCode.TabIndex = 0;
		// 
		// lblDocCode
		// 
		this.lblDocCode.Location = new System.Drawing.Point(10, 10);
		this.lblDocCode.Name = "lblDocCode";
		this.lblDocCode.Size = new System.Drawing.Size(70, 16);
		this.lblDocCode.TabIndex = 0;
		this.lblDocCode.Text = "";
		this.lblDocCode.UseVisualThemeForForeground = false;
		// 
		// ProductEntryForm
		// 
		this.ClientSize = new System.Drawing.Size(599, 408);
		this.Controls.Add(this.tabDocument);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ProductEntryForm";
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = "";
		this.Load += new System.EventHandler(this.Form_Load);
		this.Controls.SetChildIndex(this.tabDocument, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tabTab2.ResumeLayout(false);
		this.tabTab2.PerformLayout();
		this.tpList.ResumeLayout(false);
		this.tabDet.ResumeLayout(false);
		this.tabDet.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
