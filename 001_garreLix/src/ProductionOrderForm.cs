/*
 * Production orders are entered and cancelled on this Windows Forms screen. Picking a finished
 * item and then one of its BOMs fills the detail grid with the BOM's lines, one stock location and
 * stock cost prices, and the header quantity scales each line's QTY from its BASICQTY. AfterNew,
 * AfterEdit, AfterValidata and AfterSave set up, load, check and save the record: curtab holds the
 * header, and grdDetail saves lines tied to its ID. The Cancel Production action first checks
 * stock. It then writes one consumption document per stock location and one production entry
 * through direct SQL, marks the order cancelled and recomputes stock for each line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using garreLix;
using garlaTecBiz;
using System.Drawing;
using teldeVex;
using System.Data.OleDb;
using System.Globalization;

public sealed class ProductionOrderForm : BaseForm
{
    private IContainer components = null;
    private Elegant.Ui.TabControl tabControl1;
    private Elegant.Ui.TabPage tabPgGrid;
    private Elegant.Ui.TabPage tabPgHeader;
    private VALRARIXListView valrarixListView1;
    private Elegant.Ui.Label label1;
    private RSFlexGrid grdDetail;
    private Elegant.Ui.Label label11;
    private Elegant.Ui.Label label10;
    private Elegant.Ui.Label label9;
    private Elegant.Ui.Label label8;
    private Elegant.Ui.Label label7;
    private Elegant.Ui.Label label6;
    private Elegant.Ui.Label label5;
    private Elegant.Ui.Label label4;
    /// <summary>
    /// Read-only; filled only from the BOM list opened by idtBomno_CustomDropDown, and cleared
    /// whenever another item is picked.
    /// </summary>
    private VALRARIXCustComboBox idtBomno;
    private VALRARIXTextBox idtDocNo;
    private VALRARIXDateTimePicker idtDocDate;
    private VALRARIXDateTimePicker idtDueDate;
    /// <summary>
    /// Read-only. AfterNew puts "ADI" here, while AfterEdit, AfterValidata and grdDetail_CellChange
    /// treat the text "True" as a cancelled order, so a new order never counts as cancelled.
    /// </summary>
    private VALRARIXTextBox idtTranType;
    /// <summary>
    /// Read-only decimal box that receives the picked item's unitqty; its TextChanged runs the same
    /// line recalculation as idtQty, though its own value takes no part in it.
    /// </summary>
    private VALRARIXTextBox idtBasicAmt;
    private VALRARIXCustComboBox idtItemCode;
    private DropDownComboBox cmbItem;
    private VALRARIXTextBox idtItemName;
    private VALRARIXTextBox idtItemDesc;
    /// <summary>
    /// Header quantity, 1 for a new order; every change multiplies into each line's QTY.
    /// </summary>
    private VALRARIXTextBox idtQty;
    private Elegant.Ui.Label label14;
    private Elegant.Ui.Label label12;
    /// <summary>
    /// Hidden; holds the picked item's ID. While empty, the BOM drop-down refuses to open.
    /// </summary>
    private VALRARIXLabel valrarixLblWono;
    private VALRARIXLabel valrarixLblGRNtid;
    /// <summary>
    /// Hidden; holds the chosen BOM's ID, which selects the TCQ_BOM lines loaded into the grid.
    /// </summary>
    private VALRARIXLabel valrarixLblMtno;
    private Elegant.Ui.TabPage tabDocument;
    private VALRARIXTextBox idtRmk;
    /// <summary>
    /// Running total of line amounts for the consumption document being written; PostConsumption
    /// resets it per location and stores it as TOTALAMT.
    /// </summary>
    private double costsum;
    /// <summary>
    /// Set by PostConsumption to the order's document number and read by PostProductionEntry as
    /// REFDOCNO, so within a cancellation PostConsumption has to run first.
    /// </summary>
    private string mtType = string.Empty;

    public ProductionOrderForm()
    {
        InitializeComponent();

        screenid = 102;
        // curtab is the header record: AfterNew and AfterValidata give it a DOCID, and AfterEdit
        // and AfterSave use its ID to load and link the grid lines.
        curtab = new ProdOrdHeader();
        DeleteDepends = string.Empty;
        DeleteTables = "TCQ_PRODORDERH";
        DeleteTitles = "UFDI-GWT5-8KO0-OPQP";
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
    /// Lays out three tabs (list, header with grid, narration) and wires idtQty/idtBasicAmt
    /// TextChanged, the grid's CellChange and Load. The grid has one fixed row, so data rows start
    /// at 1, which is why every loop below starts at 1.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.tabPgHeader = new Elegant.Ui.TabPage();
        this.idtItemDesc = new teldeVex.VALRARIXTextBox();
        this.label14 = new Elegant.Ui.Label();
        this.label12 = new Elegant.Ui.Label();
        this.valrarixLblGRNtid = new teldeVex.VALRARIXLabel();
        this.valrarixLblMtno = new teldeVex.VALRARIXLabel();
        this.valrarixLblWono = new teldeVex.VALRARIXLabel();
        this.idtDueDate = new teldeVex.VALRARIXDateTimePicker();
        this.idtDocDate = new teldeVex.VALRARIXDateTimePicker();
        this.idtTranType = new teldeVex.VALRARIXTextBox();
        this.idtBasicAmt = new teldeVex.VALRARIXTextBox();
        this.idtQty = new teldeVex.VALRARIXTextBox();
        this.idtItemName = new teldeVex.VALRARIXTextBox();
        this.idtDocNo = new teldeVex.VALRARIXTextBox();
        this.idtItemCode = new teldeVex.VALRARIXCustComboBox();
        this.idtBomno = new teldeVex.VALRARIXCustComboBox();
        this.grdDetail = new garreLix.RSFlexGrid();
        this.label1 = new Elegant.Ui.Label();
        this.label4 = new Elegant.Ui.Label();
        this.label8 = new Elegant.Ui.Label();
        this.label10 = new Elegant.Ui.Label();
        this.label9 = new Elegant.Ui.Label();
        this.label5 = new Elegant.Ui.Label();
        this.label6 = new Elegant.Ui.Label();
        this.label7 = new Elegant.Ui.Label();
        this.label11 = new Elegant.Ui.Label();
        this.tabPgGrid = new Elegant.Ui.TabPage();
        this.valrarixListView1 = new garreLix.VALRARIXListView();
        this.tabDocument = new Elegant.Ui.TabPage();
        this.idtRmk = new teldeVex.VALRARIXTextBox();
        this.cmbItem = new DropDownComboBox(this.components);
        this.tabPgHeader.SuspendLayout();
        this.tabPgGrid.SuspendLayout();
        this.tabDocument.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(821, 33);
        // 
        // tabControl1
        // 
        this.tabControl1.Location = new System.Drawing.Point(6, 40);
        this.tabControl1.Name = "tabGen";
        this.tabControl1.SelectedTabPage = this.tabPgHeader;
        this.tabControl1.Size = new System.Drawing.Size(808, 433);
        this.tabControl1.TabIndex = 16;
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPgGrid,
        this.tabPgHeader,
        this.tabDocument});
        this.tabControl1.Text = "tabControl1";
        // 
        // tabPgHeader
        // 
        this.tabPgHeader.ActiveControl = null;
        this.tabPgHeader.Controls.Add(this.cmbItem);
        this.tabPgHeader.Controls.Add(this.idtItemDesc);
        this.tabPgHeader.Controls.Add(this.label14);
        this.tabPgHeader.Controls.Add(this.label12);
        this.tabPgHeader.Controls.Add(this.valrarixLblGRNtid);
        this.tabPgHeader.Controls.Add(this.valrarixLblMtno);
        this.tabPgHeader.Controls.Add(this.valrarixLblWono);
        this.tabPgHeader.Controls.Add(this.idtDueDate);
        this.tabPgHeader.Controls.Add(this.idtDocDate);
        this.tabPgHeader.Controls.Add(this.idtTranType);
        this.tabPgHeader.Controls.Add(this.idtBasicAmt);
        this.tabPgHeader.Controls.Add(this.idtQty);
        this.tabPgHeader.Controls.Add(this.idtItemName);
        this.tabPgHeader.Controls.Add(this.idtDocNo);
        this.tabPgHeader.Controls.Add(this.idtItemCode);
        this.tabPgHeader.Controls.Add(this.idtBomno);
        this.tabPgHeader.Controls.Add(this.grdDetail);
        this.tabPgHeader.Controls.Add(this.label1);
        this.tabPgHeader.Controls.Add(this.label4);
        this.tabPgHeader.Controls.Add(this.label8);
        this.tabPgHeader.Controls.Add(this.label10);
        this.tabPgHeader.Controls.Add(this.label9);
        this.tabPgHeader.Controls.Add(this.label5);
        this.tabPgHeader.Controls.Add(this.label6);
        this.tabPgHeader.Controls.Add(this.label7);
        this.tabPgHeader.Controls.Add(this.label11);
        this.tabPgHeader.KeyTip = null;
        this.tabPgHeader.Name = "Header";
        this.tabPgHeader.Size = new System.Drawing.Size(806, 411);
        this.tabPgHeader.TabIndex = 1;
        this.tabPgHeader.Text = "Header";
        // 
        // idtItemDesc
        // 
        this.idtItemDesc.BackColor = System.Drawing.Color.White;
        this.idtItemDesc.DataType = teldeVex.FieldDataType.VarChar;
        this.idtItemDesc.FormatString = "";
        this.idtItemDesc.Label = null;
        this.idtItemDesc.Location = new System.Drawing.Point(364, 84);
        this.idtItemDesc.Mandatory = false;
        this.idtItemDesc.Name = "idtItemDesc";
        this.idtItemDesc.ReadOnly = true;
        this.idtItemDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtItemDesc.Size = new System.Drawing.Size(223, 20);
        this.idtItemDesc.TabIndex = 8;
        this.idtItemDesc.TabStop = false;
        // 
        // label14
        // 
        this.label14.Location = new System.Drawing.Point(295, 87);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(64, 14);
        this.label14.TabIndex = 10;
        this.label14.Text = "Item Name";
        this.label14.UseVisualThemeForForeground = false;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(295, 61);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(63, 14);
        this.label12.TabIndex = 11;
        this.label12.Text = "Item Code";
        this.label12.UseVisualThemeForForeground = false;
        // 
        // valrarixLblGRNtid
        // 
        this.valrarixLblGRNtid.AutoSize = true;
        this.valrarixLblGRNtid.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.valrarixLblGRNtid.Location = new System.Drawing.Point(662, 65);
        this.valrarixLblGRNtid.Name = "valrarixLblGRNtid";
        this.valrarixLblGRNtid.Size = new System.Drawing.Size(19, 14);
        this.valrarixLblGRNtid.TabIndex = 6;
        this.valrarixLblGRNtid.Text = "tid";
        this.valrarixLblGRNtid.Visible = false;
        // 
        // valrarixLblMtno
        // 
        this.valrarixLblMtno.AutoSize = true;
        this.valrarixLblMtno.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.valrarixLblMtno.Location = new System.Drawing.Point(695, 85);
        this.valrarixLblMtno.Name = "fldbomid";
        this.valrarixLblMtno.Size = new System.Drawing.Size(19, 14);
        this.valrarixLblMtno.TabIndex = 6;
        this.valrarixLblMtno.Text = "tid";
        this.valrarixLblMtno.Visible = false;
        // 
        // valrarixLblWono
        // 
        this.valrarixLblWono.AutoSize = true;
        this.valrarixLblWono.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.valrarixLblWono.Location = new System.Drawing.Point(720, 84);
        this.valrarixLblWono.Name = "flditemid";
        this.valrarixLblWono.Size = new System.Drawing.Size(19, 14);
        this.valrarixLblWono.TabIndex = 6;
        this.valrarixLblWono.Text = "tid";
        this.valrarixLblWono.Visible = false;
        // 
        // idtDueDate
        // 
        this.idtDueDate.BackColor = System.Drawing.Color.White;
        this.idtDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.idtDueDate.Label = null;
        this.idtDueDate.Location = new System.Drawing.Point(686, 34);
        this.idtDueDate.Mandatory = false;
        this.idtDueDate.Name = "fldschdate";
        this.idtDueDate.ReadOnly = false;
        this.idtDueDate.Size = new System.Drawing.Size(80, 20);
        this.idtDueDate.TabIndex = 10;
        // 
        // idtDocDate
        // 
        this.idtDocDate.BackColor = System.Drawing.Color.White;
        this.idtDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.idtDocDate.Label = null;
        this.idtDocDate.Location = new System.Drawing.Point(87, 32);
        this.idtDocDate.Mandatory = false;
        this.idtDocDate.Name = "fldproddate";
        this.idtDocDate.ReadOnly = false;
        this.idtDocDate.Size = new System.Drawing.Size(80, 20);
        this.idtDocDate.TabIndex = 1;
        // 
        // idtTranType
        // 
        this.idtTranType.BackColor = System.Drawing.Color.White;
        this.idtTranType.DataType = teldeVex.FieldDataType.VarChar;
        this.idtTranType.FormatString = "";
        this.idtTranType.Label = null;
        this.idtTranType.Location = new System.Drawing.Point(686, 7);
        this.idtTranType.Mandatory = false;
        this.idtTranType.Name = "idtTranType";
        this.idtTranType.ReadOnly = true;
        this.idtTranType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtTranType.Size = new System.Drawing.Size(63, 20);
        this.idtTranType.TabIndex = 9;
        // 
        // idtBasicAmt
        // 
        this.idtBasicAmt.BackColor = System.Drawing.Color.White;
        this.idtBasicAmt.DataType = teldeVex.FieldDataType.Decimal;
        this.idtBasicAmt.FormatString = "";
        this.idtBasicAmt.Label = null;
        this.idtBasicAmt.Location = new System.Drawing.Point(469, 34);
        this.idtBasicAmt.Mandatory = false;
        this.idtBasicAmt.Name = "idtBasicAmt";
        this.idtBasicAmt.ReadOnly = true;
        this.idtBasicAmt.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtBasicAmt.Size = new System.Drawing.Size(63, 20);
        this.idtBasicAmt.TabIndex = 6;
        this.idtBasicAmt.TextChanged += new System.EventHandler(this.ProductionOrderForm_TextChanged);
        // 
        // idtQty
        // 
        this.idtQty.BackColor = System.Drawing.Color.White;
        this.idtQty.DataType = teldeVex.FieldDataType.Decimal;
        this.idtQty.FormatString = "";
        this.idtQty.Label = null;
        this.idtQty.Location = new System.Drawing.Point(364, 34);
        this.idtQty.Mandatory = false;
        this.idtQty.Name = "idtQty";
        this.idtQty.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtQty.Size = new System.Drawing.Size(63, 20);
        this.idtQty.TabIndex = 5;
        this.idtQty.TextChanged += new System.EventHandler(this.ProductionOrderForm_TextChanged);
        // 
        // idtItemName
        // 
        this.idtItemName.BackColor = System.Drawing.Color.White;
        this.idtItemName.DataType = teldeVex.FieldDataType.VarChar;
        this.idtItemName.FormatString = "";
        this.idtItemName.Label = null;
        this.idtItemName.Location = new System.Drawing.Point(87, 84);
        this.idtItemName.Mandatory = false;
        this.idtItemName.Name = "flditemname";
        this.idtItemName.ReadOnly = true;
        this.idtItemName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtItemName.Size = new System.Drawing.Size(190, 20);
        this.idtItemName.TabIndex = 3;
        // 
        // idtDocNo
        // 
        this.idtDocNo.BackColor = System.Drawing.Color.White;
        this.idtDocNo.DataType = teldeVex.FieldDataType.VarChar;
        this.idtDocNo.FormatString = "";
        this.idtDocNo.Label = null;
        this.idtDocNo.Location = new System.Drawing.Point(87, 7);
        this.idtDocNo.Mandatory = false;
        this.idtDocNo.Name = "fldprodno";
        this.idtDocNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtDocNo.Size = new System.Drawing.Size(100, 20);
        this.idtDocNo.TabIndex = 0;
        // 
        // idtItemCode
        // 
        this.idtItemCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.idtItemCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.idtItemCode.BackColor = System.Drawing.Color.White;
        this.idtItemCode.DataType = teldeVex.FieldDataType.VarChar;
        this.idtItemCode.FormattingEnabled = true;
        this.idtItemCode.Label = null;
        this.idtItemCode.Location = new System.Drawing.Point(87, 57);
        this.idtItemCode.Mandatory = true;
        this.idtItemCode.Name = "flditemcode";
        this.idtItemCode.ReadOnly = true;
        this.idtItemCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtItemCode.Size = new System.Drawing.Size(100, 22);
        this.idtItemCode.TabIndex = 2;
        this.idtItemCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.idtMarketName_CustomDropDown);
        // 
        // idtBomno
        // 
        this.idtBomno.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.idtBomno.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.idtBomno.BackColor = System.Drawing.Color.White;
        this.idtBomno.DataType = teldeVex.FieldDataType.VarChar;
        this.idtBomno.FormattingEnabled = true;
        this.idtBomno.Label = null;
        this.idtBomno.Location = new System.Drawing.Point(364, 7);
        this.idtBomno.Mandatory = true;
        this.idtBomno.Name = "fldbomno";
        this.idtBomno.ReadOnly = true;
        this.idtBomno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtBomno.Size = new System.Drawing.Size(121, 22);
        this.idtBomno.TabIndex = 4;
        this.idtBomno.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.idtBomno_CustomDropDown);
        // 
        // grdDetail
        // 
        this.grdDetail.AutoAddCheckCols = "";
        this.grdDetail.AutoAddRow = false;
        this.grdDetail.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdDetail.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdDetail.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdDetail.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdDetail.Cols = 3;
        this.grdDetail.EditDataSource = "";
        this.grdDetail.FixedCols = 1;
        this.grdDetail.FixedRows = 1;
        this.grdDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdDetail.ForeignKey = "";
        this.grdDetail.KeyIndex = 0;
        this.grdDetail.Location = new System.Drawing.Point(8, 120);
        this.grdDetail.MultiSelect = false;
        this.grdDetail.Name = "grdDetail";
        this.grdDetail.Rows = 3;
        this.grdDetail.Size = new System.Drawing.Size(788, 285);
        this.grdDetail.TabIndex = 9;
        this.grdDetail.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grdDetail_CellChange);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(10, 10);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(69, 14);
        this.label1.TabIndex = 0;
        this.label1.Text = "Doc. No.";
        this.label1.UseVisualThemeForForeground = false;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(295, 36);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(61, 14);
        this.label4.TabIndex = 0;
        this.label4.Text = "Qty";
        this.label4.UseVisualThemeForForeground = false;
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(295, 10);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(61, 14);
        this.label8.TabIndex = 0;
        this.label8.Text = "Warehouse";
        this.label8.UseVisualThemeForForeground = false;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(441, 36);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(25, 14);
        this.label10.TabIndex = 0;
        this.label10.Text = "Rate";
        this.label10.UseVisualThemeForForeground = false;
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(604, 36);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(77, 14);
        this.label9.TabIndex = 0;
        this.label9.Text = "Due Date";
        this.label9.UseVisualThemeForForeground = false;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(604, 10);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(69, 14);
        this.label5.TabIndex = 0;
        this.label5.Text = "Source No.";
        this.label5.UseVisualThemeForForeground = false;
        // 
        // label6
        // 
        this.label6.Location = new System.Drawing.Point(10, 87);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(69, 14);
        this.label6.TabIndex = 0;
        this.label6.Text = "BoM No.";
        this.label6.UseVisualThemeForForeground = false;
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(10, 60);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(69, 14);
        this.label7.TabIndex = 0;
        this.label7.Text = "Finish Item";
        this.label7.UseVisualThemeForForeground = false;
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(10, 34);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(69, 14);
        this.label11.TabIndex = 0;
        this.label11.Text = "Doc. Date";
        this.label11.UseVisualThemeForForeground = false;
        // 
        // tabPgGrid
        // 
        this.tabPgGrid.ActiveControl = null;
        this.tabPgGrid.Controls.Add(this.valrarixListView1);
        this.tabPgGrid.KeyTip = null;
        this.tabPgGrid.Name = "Grid";
        this.tabPgGrid.Size = new System.Drawing.Size(806, 411);
        this.tabPgGrid.TabIndex = 0;
        this.tabPgGrid.Text = "Grid";
        // 
        // valrarixListView1
        // 
        this.valrarixListView1.BackColor = System.Drawing.Color.Transparent;
        this.valrarixListView1.ColTypes = null;
        this.valrarixListView1.Columns = null;
        this.valrarixListView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valrarixListView1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.valrarixListView1.Location = new System.Drawing.Point(0, 0);
        this.valrarixListView1.LocTitles = null;
        this.valrarixListView1.Name = "lvBrowse";
        this.valrarixListView1.ShowContextMenu = false;
        this.valrarixListView1.Size = new System.Drawing.Size(806, 411);
        this.valrarixListView1.TabIndex = 0;
        this.valrarixListView1.Titles = null;
        // 
        // tabDocument
        // 
        this.tabDocument.ActiveControl = null;
        this.tabDocument.Controls.Add(this.idtRmk);
        this.tabDocument.KeyTip = null;
        this.tabDocument.Name = "tabDocument";
        this.tabDocument.Size = new System.Drawing.Size(806, 411);
        this.tabDocument.TabIndex = 2;
        this.tabDocument.Text = "Narration";
        // 
        // idtRmk
        // 
        this.idtRmk.BackColor = System.Drawing.Color.White;
        this.idtRmk.DataType = teldeVex.FieldDataType.VarChar;
        this.idtRmk.Dock = System.Windows.Forms.DockStyle.Fill;
        this.idtRmk.FormatString = "";
        this.idtRmk.Label = null;
        this.idtRmk.Location = new System.Drawing.Point(0, 0);
        this.idtRmk.Mandatory = false;
        this.idtRmk.MaxLength = 500;
        this.idtRmk.Multiline = true;
        this.idtRmk.Name = "fldnotes";
        this.idtRmk.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.idtRmk.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.idtRmk.Size = new System.Drawing.Size(806, 411);
        this.idtRmk.TabIndex = 5;
        // 
        // cmbItem
        // 
        this.cmbItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbItem.BackColor = System.Drawing.Color.White;
        this.cmbItem.DataType = teldeVex.FieldDataType.VarChar;
        this.cmbItem.FormattingEnabled = true;
        this.cmbItem.Label = null;
        this.cmbItem.Location = new System.Drawing.Point(364, 57);
        this.cmbItem.Mandatory = true;
        this.cmbItem.Name = "cmbItem";
        this.cmbItem.ReadOnly = false;
        this.cmbItem.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbItem.Size = new System.Drawing.Size(94, 22);
        this.cmbItem.TabIndex = 7;
        // 
        // ProductionOrderForm
        // 
        this.ClientSize = new System.Drawing.Size(821, 506);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TranProdOrd";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Production Order";
        this.Load += new System.EventHandler(this.ProdOrder_Load);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPgHeader.ResumeLayout(false);
        this.tabPgHeader.PerformLayout();
        this.tabPgGrid.ResumeLayout(false);
        this.tabDocument.ResumeLayout(false);
        this.tabDocument.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void ProdOrder_Load(object sender, EventArgs e)
    {
        // Each caption is paired with a width, ten pairs in the same order as the ten names in
        // Columns.
        valrarixListView1.Titles = "Doc No,110,Doc Date,70,Due Date,78,Item,180,Qty,80,BOM No,100,BOM Date,70,Item Code,100,Cancelled,40,ID,10";
        // The list reads each row by these names, so they are the select's own column names,
        // and the order's TID comes last, where GetSelItemId reads it (the BOM's and the item's
        // TID are renamed in the join).
        valrarixListView1.Columns = "DOCNO,DOCDATE,DUEDATE,ITEMNAME,QTY,BOMNO,BOMDATE,ITEMCODE,CANCELLED,TID";
        valrarixListView1.ColSeq = "DOCNO,ITEMNAME";
        // Only orders of the current company and year are listed, newest TID first.
        valrarixListView1.Init("TCQ_PRODORDERH INNER JOIN TCQ_BOMH TCQ_BOMH(BTID) ON TCQ_PRODORDERH.BOMID=TCQ_BOMH.BTID INNER JOIN ITEMMAST IM(ITID) ON TCQ_PRODORDERH.ITEMID=IM.ITID", "COMPANYID=" + UserProfile.compid.ToString() + " AND TCQ_PRODORDERH.YEARID=" + UserProfile.yearid.ToString(), "TCQ_PRODORDERH.TID DESC");

        // focusctrl is the control the form puts focus on, here the document number.
        focusctrl = idtDocNo;
        New();
        tabControl1.SelectFirstTab();
        InitGrid();
        CreateActions();
    }

    private void InitGrid()
    {
        // Visible columns come first. Width-0 columns are hidden: MTID holds the material item ID,
        // LOCATION the stock location ID, FREEITEMID links rows to the header and TID holds the
        // line's own ID, so a saved line is updated, not added again. Each column is named by the
        // ProdOrdDetail property (or key) it saves (BASICQTY by no property) and found by its
        // caption, the name the code reads it by.
        grdDetail.AddColumn("MATERIAL", "ditemcode", RSGColType.Integer, 100, 30, false, true);
        grdDetail.AddColumn("ITEMNAME", "ditemname", RSGColType.Varchar, 250, 50, false, true);
        grdDetail.AddColumn("MTYPE", "itemtype", RSGColType.Varchar, 80, 15, false, true);
        grdDetail.AddColumn("AMOUNT", "amount", RSGColType.Numeric, 90, 15, false, true);
        grdDetail.AddColumn("QTY", "dqty", RSGColType.Numeric, 60, 15, false, true);
        grdDetail.AddColumn("BASICQTY", "BASICQTY", RSGColType.Numeric, 0, 15, false, false);
        grdDetail.AddColumn("FREEQTY", "issqty", RSGColType.Numeric, 100, 10, true, false);
        grdDetail.AddColumn("RATE", "rate", RSGColType.Decimal, 60, 15, false, true);
        grdDetail.AddColumn("MTID", "ditemid", 0, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.Numeric, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
        grdDetail.AddColumn("BASICAMT", "srno", 0, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.Numeric, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
        grdDetail.AddColumn("LOCATION", "dlocid", 0, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.Numeric, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
        grdDetail.AddColumn("FREEITEMID", "prodid", 0, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.Numeric, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
        grdDetail.AddColumn("TID", "prodorddetailid", 0, 15, false, FlexCell.CellTypeEnum.EditBox, FlexCell.MaskEnum.Numeric, 2, FlexCell.AlignmentEnum.GeneralAlign, "", false);
        // FREEITEMID is the link column; AfterSave fills it with the header's ID before Update
        // writes the lines.
        grdDetail.InitGrid(new ProdOrdDetail(), "FREEITEMID");
        grdDetail.EditDataSource = "TCQ_PRODORDERD;TCQ_STOCK";
    }

    private void idtMarketName_CustomDropDown(object sender)
    {
        // Lists items of type "F"; null means nothing was picked, and then the form stays as it
        // was.
        DataRow[] dr = Item.ShowList(idtItemCode, null, 0, "F", "");
        if (dr != null)
        {
            // A BOM belongs to one item, so picking a new item drops the old BOM's ID, its number
            // and all grid lines.
            valrarixLblMtno.Text = "";
            idtBomno.Text = "";
            grdDetail.New();
            idtItemCode.Text = dr[0]["ITEMCODE"].ToString();
            valrarixLblWono.Text = dr[0]["itemid"].ToString();
            idtItemName.Text = dr[0]["ITEMNAME"].ToString();
            // Setting this text fires ProductionOrderForm_TextChanged, which rescales QTY over
            // whatever grid rows there are.
            idtBasicAmt.Text = dr[0]["unitqty"].ToString();
        }
    }

    private void idtBomno_CustomDropDown(object sender)
    {
        // valrarixLblWono holds the selected item's ID, and the BOM list is filtered by it.
        if (valrarixLblWono.Text == string.Empty)
        {
            Msg.Warning("Please select Item");
            return;
        }

        // Only BOMs of the item held in valrarixLblWono are offered.
        DataRow[] dr = BomHeader.ShowList(idtBomno, valrarixLblWono.IntegerValue);
        if (dr != null)
        {
            idtBomno.Text = dr[0]["BOMNO"].ToString();
            valrarixLblMtno.Text = dr[0]["bomid"].ToString();
            // TCQ_BOM's ID column is what goes into each line's MTID below.
            SQLQuery sqlq = new SQLQuery("SELECT ID,COSTPRICE,QTY,ITEMCODE,ITEMNAME FROM TCQ_BOM WHERE BOMID = " + valrarixLblMtno.IntegerValue, false);

            if (sqlq.Count > 0)
            {
                double costamt = 0;
                // Opens the first stock location the company filter matches, and its ID goes on
                // every line, so all lines of an order built here share one location.
                StockLocation sl = new StockLocation();
                sl.Open("COMPANYID=" + UserProfile.compid.ToString());
                int slid = sl.ID;
                // One extra row for the fixed header row: a BOM with 4 lines gives 5 grid rows.
                grdDetail.Rows = sqlq.Count + 1;
                for (int r = 0; r < sqlq.Count; r++)
                {
                    costamt = 0;
                    grdDetail.Cell(r + 1, "MTID").Text = sqlq.GetString("ID");
                    grdDetail.Cell(r + 1, "MATERIAL").Text = sqlq.GetString("ITEMCODE");
                    grdDetail.Cell(r + 1, "ITEMNAME").Text = sqlq.GetString("ITEMNAME");
                    // QTY and BASICQTY both start at the BOM quantity; QTY is multiplied by the
                    // header quantity only on the next change of idtQty or idtBasicAmt.
                    grdDetail.Cell(r + 1, "QTY").Text = sqlq.GetString("QTY");
                    grdDetail.Cell(r + 1, "BASICQTY").Text = sqlq.GetString("QTY");
                    grdDetail.Cell(r + 1, "FREEQTY").Text = "";
                    grdDetail.Cell(r + 1, "MTYPE").Text = "BOM";
                    // RATE is the BOM's own cost price, while AMOUNT below comes from TCQ_STOCK
                    // for this item, location and type "BOM", and is 0 when no stock row exists.
                    grdDetail.Cell(r + 1, "RATE").Text = sqlq.GetString("COSTPRICE");
                    grdDetail.Cell(r + 1, "LOCATION").Text = slid.ToString();
                    costamt = GetCostPrice(grdDetail.Cell(r + 1, "MTID").IntegerValue, slid, grdDetail.Cell(r + 1, "MTYPE").Text);
                    grdDetail.Cell(r + 1, "AMOUNT").Text = costamt.ToString();
                    sqlq.Next();
                }
            }

        }
    }

    public void AfterNew()
    {
        int docid = 0;
        // With automatic numbering the number is drawn now and the box is locked; otherwise the
        // user types it and DOCID stays 0.
        if (Document.IsAuto("Production Order") == true)
        {
            idtDocNo.Text = Document.NewID("Production Order", ref docid, string.Empty, true);
            curtab.SetValue("DOCID", docid);
            idtDocNo.ReadOnly = true;
        }
        else
        {
            idtDocNo.ReadOnly = false;
            curtab.SetValue("DOCID", 0);
        }

        // "ADI" rather than "True" keeps the cancelled-order checks off for a new order.
        idtTranType.Text = "ADI";
        idtQty.Text = "1";
        grdDetail.New();
        idtDocDate.ReadOnly = false;
        cmbItem.ReadOnly = false;
        idtQty.ReadOnly = false;
        idtDueDate.ReadOnly = false;

    }

    /// <summary>
    /// Recomputes every line as header quantity × BASICQTY: header 3 and BASICQTY 2.5 give QTY 7.5.
    /// Lines without BASICQTY get 0.
    /// </summary>
    private void ProductionOrderForm_TextChanged(object sender, System.EventArgs e)
    {
        double amt = 0;
        for (int i = 1; i < grdDetail.Rows; i++)
        {
            amt = idtQty.DoubleValue * grdDetail.Cell(i, "BASICQTY").DoubleValue;
            grdDetail.Cell(i, "QTY").Text = amt.ToString();
        }
    }

    public void AfterEdit()
    {
        // Reloads the lines stored under the header's ID before the user can change them.
        grdDetail.Edit(curtab.ID, string.Empty, string.Empty, false);
        grdDetail.Cell(1, 1).SetFocus();
        // A cancelled order is shown with its fields and FREEQTY cells locked.
        if (idtTranType.Text == "True")
        {
            LockCancelledDocument();
        }
    }

    /// <summary>
    /// Runs after the header is saved, so curtab.ID exists: it is copied onto each line as the
    /// link, rows are numbered into the BASICAMT column (field srno), and then the lines are
    /// written.
    /// </summary>
    public void AfterSave()
    {
        grdDetail.Fill("FREEITEMID", curtab.ID, 0);
        grdDetail.UpdateSrNo("BASICAMT");
        grdDetail.Update(UserProfile.userid);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure: cancelled order in edit mode, grid
    /// validation, then the quantity and stock checks in istLastRow.
    /// </summary>
    public bool AfterValidata()
    {
        if (iMode == 1 && idtTranType.Text == "True")
        {
            Msg.Warning("Cancelled production order can not be modified");
            return false;
        }

        if (grdDetail.Validata(true) == false) return false;

        if (istLastRow() == false) return false;

        // For iMode 0 with automatic numbering, a number is drawn again at save time and
        // overwrites the one AfterNew showed if they differ, so the saved number is the one drawn
        // here.
        if (iMode == 0)
        {
            string docno = string.Empty;
            int docid = 0;
            if (Document.IsAuto("Production Order") == true)
            {
                docno = Document.NewID("Production Order", ref docid, string.Empty, true);
                curtab.SetValue("DOCID", docid);

                if (idtDocNo.Text != docno)
                {
                    idtDocNo.Text = docno;
                }
            }
        }
        return true;
    }

    public void Print()
    {
        // GetSelItemId returns the selected order's TID, the last list column; zero or less means
        // no row is selected.
        int id = valrarixListView1.GetSelItemId();
        if (id <= 0)
        {
            Msg.Warning("Please select any item");
            return;
        }

        DataTable dt = SQLQuery.GetTable("SELECT ITEMCODE MATERIAL,PD.MTID,PD.QTY PQTY,PD.RATE PRATE FROM TX002912 PH,TCQ_PRODORDERD PD INNER JOIN ITEMMAST ITEM ON PD.MTID = ITEM.TID WHERE PH.TID=PD.DTID AND PH.TID=" + id, null);
        // With no lines found, nothing is shown and no message is given.
        if (dt.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(dt, "TCQ_PRODORDERD;TCQ_STOCK", "forms/TCS00771.rpt", new string[] { "truefalse" }, new string[] { UserProfile.compname }, "Production Order");
        }
    }

    #region Create Actions
    /// <summary>
    /// Adds the Cancel Production action for admins, or for users whose group for this screen has
    /// the MENU_COMPLETEDOC permission equal to 1; a group ID of 0 means no permission.
    /// </summary>
    private void CreateActions()
    {
        bool showActionMenu = false;

        if (UserProfile.IsAdmin == 1) showActionMenu = true;
        else
        {
            int usergroupid = 0;
            usergroupid = UserPermission.GetUserGroupid(screenid);

            if (usergroupid == 0) showActionMenu = false;
            else
            {
                int actid = UserPermission.GetUserGroupPermission(screenid, "MENU_COMPLETEDOC", usergroupid);

                if (actid == 1) showActionMenu = true;
                else showActionMenu = false;
            }
        }

        if (showActionMenu == true)
        {
            ShowActionButton = true;
            Elegant.Ui.Button actbtn = AddActionMenu("Cancel Production");
            actbtn.Click += new EventHandler(btnOnActionClick_Event);
        }
    }

    private void btnOnActionClick_Event(object sender, EventArgs e)
    {
        // Cancellation uses the order selected in the list, not the one open in the header tab.
        int slno = valrarixListView1.GetSelItemId();
        if (slno <= 0)
        {
            Msg.Warning("Please select any item");
            return;
        }

        // The list's CANCELLED column reads "True" for an order already cancelled.
        string stsdesc = valrarixListView1.GetRowValue("CANCELLED").ToString();
        if (stsdesc == "True")
        {
            Msg.Warning("Production already cancelled !");
            return;
        }

        // CheckStockItem shows its own warning when a line is short; for an order without lines it
        // returns false with no message.
        if (CheckStockItem(slno) == false) return;

        SQLQuery sqlq1 = new SQLQuery(true);
        // Both postings are called before either result is checked, and PostConsumption must come
        // first because it sets mtType, which PostProductionEntry writes as REFDOCNO.
        bool isConsumed = PostConsumption(slno);
        bool isProduced = PostProductionEntry(slno);
        if (isConsumed == true)
        {
            if (isProduced == true)
            {
                // The order is only flagged cancelled when both postings report success.
                string sqlqury = "UPDATE TCQ_PRODORDERH SET CANCELLED=1 WHERE TID=" + slno.ToString();
                sqlq1.ExecuteNonQuery(sqlqury);
                valrarixListView1.UpdateList();
                valrarixListView1.Update();

                SQLQuery sqlq = new SQLQuery("SELECT * FROM TCQ_PRODORDERD WHERE DTID=" + slno.ToString() + " ORDER BY TID", false);
                for (int r = 0; r < sqlq.Count; r++)
                {
                    // Both arrays list the parameters by position; UPDATE_TYPE_STOCK takes the
                    // type before the date. The date passed is whatever idtDocDate currently
                    // shows.
                    OleDbParameter prmItem = new OleDbParameter("ID", sqlq.GetInt32("MTID"));
                    OleDbParameter prmLocation = new OleDbParameter("ITEMID", sqlq.GetInt32("LOCATION"));
                    OleDbParameter prmCompany = new OleDbParameter("COMPANYID", UserProfile.compid);
                    OleDbParameter prmYear = new OleDbParameter("YEARID", UserProfile.yearid);
                    OleDbParameter prmDate = new OleDbParameter("TRANDATE", idtDocDate.Value);
                    OleDbParameter prmType = new OleDbParameter("MTYPE", sqlq.GetString("MTYPE"));
                    // Lines with MTID 0 are skipped, so no stock is recomputed for them.
                    if (sqlq.GetInt32("MTID") != 0)
                    {
                        // SQL Server runs the stored procedures; other database types use the
                        // SQLUtils methods with the same item, location, date and type.
                        if (ConnectionInfo.dbtype == "MSSQL" || ConnectionInfo.dbtype == "SQLSERVER")
                        {
                            SQLUtils.ExecuteProc("UPDATE_STOCK", new OleDbParameter[] { prmItem, prmLocation, prmCompany, prmYear, prmDate });
                            SQLUtils.ExecuteProc("UPDATE_TYPE_STOCK", new OleDbParameter[] { prmItem, prmLocation, prmCompany, prmYear, prmType, prmDate });
                        }
                        else
                        {
                            SQLUtils.UpdateStock(sqlq.GetInt32("MTID"), sqlq.GetInt32("LOCATION"), idtDocDate.Value);
                            SQLUtils.UpdateTypeStock(sqlq.GetInt32("MTID"), sqlq.GetInt32("LOCATION"), idtDocDate.Value, sqlq.GetString("MTYPE"));
                        }
                    }
                    sqlq.Next();
                }

                Msg.Info("Selected Production order cancelled sucessfully ");
            }
        }
    }

    /// <summary>
    /// Writes one TCQ_ITEMCONH header per distinct stock location of the order, each with its lines
    /// in TCQ_ITEMCOND, and returns false when the order has no lines. Only OleDbException is
    /// caught and turned into false after a log entry and warning; anything else propagates, and
    /// rows already inserted stay.
    /// </summary>
    private bool PostConsumption(int slNo)
    {
        bool isPosted = true;
        try
        {
            SQLQuery sqllocs = new SQLQuery("SELECT DISTINCT PD.LOCATION, PH.DOCNO FROM TCQ_PRODORDERD PD INNER JOIN TCQ_PRODORDERH PH ON PD.DTID = PH.TID WHERE PD.DTID=" + slNo.ToString(), false);
            if (sqllocs.Count == 0)
            {
                return false;
            }

            ItemConHeader conHeader = new ItemConHeader();
            ItemConDetail conDetail = new ItemConDetail();
            Item item = new Item();
            int docid = 0;
            double amount = 0;
            SQLQuery sqlexec = new SQLQuery(true);
            // All rows share one order, so the first row's DOCNO serves for every location.
            mtType = sqllocs.GetString("DOCNO");
            for (int l = 0; l < sqllocs.Count; l++)
            {
                SQLQuery sqlrows = new SQLQuery("SELECT PD.*, I.TID AS ID, I.ITEMCODE FROM TCQ_PRODORDERD PD INNER JOIN ITEMMAST I ON PD.MTID = I.TID WHERE PD.DTID=" + slNo.ToString() + " AND LOCATION=" + sqllocs.GetInt32("LOCATION"), false);
                if (sqlrows.Count > 0)
                {
                    costsum = 0;
                    conHeader.New(string.Empty);
                    // C# evaluates the concatenation left to right, so Document.NewID has set
                    // docid by the time docid is appended further on. TOTALAMT goes in as 0 here
                    // and is set once the lines are summed.
                    string sqlstr = "INSERT INTO TCQ_ITEMCONH (TID,DOCNO,DOCDATE,ENTERBY,USERID,DOCID,PRODDTID,COMPANYID,YEARID,TOTALAMT,POSTED,CANCELLED) VALUES ("
                        + conHeader.ID.ToString()
                        + ",'" + SqlText(Document.NewID("ITEMCONSUMPTION", ref docid, string.Empty, true))
                        + "','" + DateTime.Now.ToString(UserProfile.datefmt)
                        + "','" + SqlText(UserProfile.username)
                        + "'," + UserProfile.userid
                        + "," + docid
                        + "," + sqlrows.GetInt32("DTID")
                        + "," + UserProfile.compid.ToString()
                        + "," + UserProfile.yearid.ToString()
                        + "," + costsum
                        + ",0,0)";
                    sqlexec.ExecuteNonQuery(sqlstr);

                    int headerid = conHeader.ID;
                    int srno = 1;
                    for (int r = 0; r < sqlrows.Count; r++)
                    {
                        item.Open(sqlrows.GetInt32("MTID"));
                        // Amount is the item's unit rate times the order QTY: rate 10 and QTY 3
                        // give 30.
                        amount = item.unitrate * sqlrows.GetDouble("QTY");
                        conDetail.New(string.Empty);
                        // The detail's QTY takes FREEQTY with any comma turned into a point (2,5
                        // becomes 2.5), and BASICQTY takes the order QTY as quoted text.
                        sqlstr = "INSERT INTO TCQ_ITEMCOND (TID,DTID,MTYPE,ITEMID,ITEMCODE,ITEMNAME,QTY,BASICQTY,RATE,AMOUNT,REFDOCNO,LOCATION,SRNO,PRODDTID) VALUES ("
                            + conDetail.ID.ToString()
                            + "," + headerid.ToString()
                            + ",'" + SqlText(sqlrows.GetString("MTYPE"))
                            + "'," + sqlrows.GetInt32("ID")
                            + ",'" + SqlText(sqlrows.GetString("ITEMCODE"))
                            + "','" + SqlText(sqlrows.GetString("ITEMNAME"))
                            + "'," + sqlrows.GetDouble("FREEQTY").ToString().Replace(',', '.')
                            + ",'" + SqlText(sqlrows.GetString("QTY"))
                            + "'," + item.unitrate.ToString(CultureInfo.InvariantCulture)
                            + "," + amount.ToString(CultureInfo.InvariantCulture)
                            + ",'" + SqlText(sqllocs.GetString("DOCNO"))
                            + "'," + sqlrows.GetInt32("LOCATION")
                            + "," + srno.ToString()
                            + "," + sqlrows.GetInt32("DTID")
                            + ")";
                        costsum += amount;
                        sqlexec.ExecuteNonQuery(sqlstr);
                        srno++;
                        sqlrows.Next();
                    }
                    // For two lines of 30 and 20 the header's TOTALAMT becomes 50.
                    sqlexec.Execute("UPDATE TCQ_ITEMCONH SET TOTALAMT=? WHERE TID=?", new OleDbParameter("TOTALAMT", costsum), new OleDbParameter("TID", headerid));
                }
                sqllocs.Next();
            }
        }
        catch (System.Data.OleDb.OleDbException ex)
        {
            Msg.WriteLog("Error: " + ex.Message.ToString() + " Stack Trace : ");
            Msg.Warning("Something is wrong !");
            return false;
        }
        return isPosted;
    }

    /// <summary>
    /// Writes one TCQ_PRODENTH header and one TCQ_PRODENTD row per order detail line. The row's QTY
    /// is FREEQTY.
    /// </summary>
    private bool PostProductionEntry(int slNo)
    {
        // The header is written even when the order has no lines.
        bool isPosted = true;
        try
        {
            ProdEntHeader entHeader = new ProdEntHeader();
            entHeader.New(string.Empty);
            int docid = 0;
            SQLQuery sqlexec = new SQLQuery(true);
            string sqlstr = "INSERT INTO TCQ_PRODENTH (TID,DOCNO,DOCDATE,COMPANYID,YEARID,DOCID) VALUES ("
                + entHeader.ID.ToString()
                + ",'" + SqlText(Document.NewID("PRODENTRY", ref docid, string.Empty, true))
                + "','" + DateTime.Now.ToString(UserProfile.datefmt)
                + "'," + UserProfile.compid.ToString()
                + "," + UserProfile.yearid.ToString()
                + "," + docid
                + ")";
            sqlexec.ExecuteNonQuery(sqlstr);

            int headerid = entHeader.ID;
            ProdEntDetail entDetail = new ProdEntDetail();
            SQLQuery sqlrows = new SQLQuery("SELECT * FROM TCQ_PRODORDERD WHERE DTID=" + slNo.ToString(), false);
            for (int r = 0; r < sqlrows.Count; r++)
            {
                entDetail.New(string.Empty);
                // RATE goes in as quoted text as read, and DTID links each row to the header
                // written above.
                sqlstr = "INSERT INTO TCQ_PRODENTD (TID,ITEMCODE,ITEMNAME,RATE,QTY,REFDOCNO,ITEMID,LOCATION,DTID) VALUES ("
                    + entDetail.ID.ToString()
                    + ",'" + SqlText(sqlrows.GetString("MATERIAL"))
                    + "','" + SqlText(sqlrows.GetString("ITEMNAME"))
                    + "','" + SqlText(sqlrows.GetString("RATE"))
                    + "'," + sqlrows.GetDouble("FREEQTY").ToString(CultureInfo.InvariantCulture)
                    + ",'" + SqlText(mtType)
                    + "'," + sqlrows.GetInt32("MTID")
                    + "," + sqlrows.GetInt32("LOCATION")
                    + "," + headerid.ToString()
                    + ")";
                sqlexec.ExecuteNonQuery(sqlstr);
                sqlrows.Next();
            }
            isPosted = true;
        }
        catch (System.Data.OleDb.OleDbException ex)
        {
            Msg.WriteLog("Error: " + ex.Message.ToString() + " Stack Trace : ");
            Msg.Warning("Something is wrong !");
            isPosted = false;
        }
        return isPosted;
    }

    /// <summary>
    /// Returns true only when every line's FREEQTY is at most the TCQ_STOCK value GetCostPrice
    /// returns for its item, location and type. A short line ends the check with a warning at the
    /// end of its location: FREEQTY 5 against 3 fails.
    /// </summary>
    private bool CheckStockItem(int slno)
    {
        SQLQuery sqlq1 = new SQLQuery("SELECT DISTINCT LOCATION FROM TCQ_PRODORDERD WHERE DTID=" + slno.ToString(), false);
        if (sqlq1.Count == 0)
        {
            return false;
        }

        bool isShort = false;
        for (int l = 0; l < sqlq1.Count; l++)
        {
            SQLQuery sqlq = new SQLQuery("SELECT * FROM TCQ_PRODORDERD WHERE DTID=" + slno.ToString() + " AND LOCATION=" + sqlq1.GetInt32("LOCATION").ToString(), false);
            if (sqlq.Count > 0)
            {
                for (int r = 0; r < sqlq.Count; r++)
                {
                    double stockqty = GetCostPrice(sqlq.GetInt32("MTID"), sqlq.GetInt32("LOCATION"), sqlq.GetString("MTYPE"));
                    double issueqty = sqlq.GetDouble("FREEQTY");
                    if (issueqty > stockqty)
                    {
                        isShort = true;
                    }
                    sqlq.Next();
                }

                if (isShort)
                {
                    Msg.Warning("Item is reserved!");
                    return false;
                }
            }
            sqlq1.Next();
        }
        return true;
    }
    #endregion Create Actions

    private void grdDetail_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        // Row 0 is the fixed header row.
        if (e.Row == 0) return;

        if (e.Col == grdDetail.IndexOf("QTY"))
        {
            double costamt = 0;
            // AMOUNT is always read with type "BOM", whatever the row's MTYPE says, and does not
            // depend on the new quantity.
            costamt = GetCostPrice(grdDetail.Cell(e.Row, "MTID").IntegerValue, grdDetail.Cell(e.Row, "LOCATION").IntegerValue, "BOM");
            // For a cancelled order in edit mode, the line's FREEQTY is added to that value.
            if (iMode == 1 && idtTranType.Text == "True")
            {
                costamt += grdDetail.Cell(e.Row, "FREEQTY").DoubleValue;
            }
            grdDetail.Cell(e.Row, "AMOUNT").Text = costamt.ToString();
        }
    }

    /// <summary>
    /// Rejects the first row whose QTY minus FREEQTY, read as integers, is below zero (QTY 4,
    /// FREEQTY 5 gives −1) and focuses its FREEQTY cell. Rows whose stock value is 0 or below, or
    /// less than QTY, only set a flag that later asks the user whether to save anyway.
    /// </summary>
    private bool istLastRow()
    {
        bool blStok = false;
        bool blValidate = true;
        if (grdDetail.Rows > 1)
        {
            double costprice;
            for (int lcnt = 1; lcnt < grdDetail.Rows; lcnt++)
            {
                if (grdDetail.Cell(lcnt, "QTY").IntegerValue - grdDetail.Cell(lcnt, "FREEQTY").IntegerValue < 0)
                {
                    Msg.Warning("Issue qty can not be Zero");
                    grdDetail.Cell(lcnt, "FREEQTY").SetFocus();
                    return false;
                }

                costprice = GetCostPrice(grdDetail.Cell(lcnt, "MTID").IntegerValue, grdDetail.Cell(lcnt, "LOCATION").IntegerValue, grdDetail.Cell(lcnt, "MTYPE").Text);
                if (costprice > 0)
                {
                    if (grdDetail.Cell(lcnt, "QTY").DoubleValue > costprice)
                    {
                        blStok = true;
                    }

                }
                else
                {
                    blStok = true;
                }
            }

        }

        if (blStok == true)
        {
            // Answering Yes lets the save go on despite the flagged rows; No stops it.
            if (MessageBox.Show("Stock is not available in stock!\n\nWant to save ?", "InfoTrackERP", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                blValidate = true;
            }
            else
            {
                blValidate = false;
            }
        }
        return blValidate;
    }

    private void LockCancelledDocument()
    {
        // Header fields become read-only and every data row's FREEQTY cell is locked.
        idtBomno.ReadOnly = true;
        idtItemCode.ReadOnly = true;
        idtDocDate.ReadOnly = true;
        cmbItem.ReadOnly = true;
        idtQty.ReadOnly = true;
        idtDueDate.ReadOnly = true;
        for (int i = 1; i < grdDetail.Rows; i++)
        {
            grdDetail.Cell(i, "FREEQTY").Locked = true;
        }
    }

    /// <summary>
    /// Returns TCQ_STOCK.COSTPRICE of the first row matching item, location and type, or 0 when
    /// none matches. CheckStockItem and istLastRow compare this same value with line quantities.
    /// </summary>
    private double GetCostPrice(int mtid, int slid, string mttype)
    {
        double costprice = 0;
        SQLQuery sqlq = new SQLQuery(false);
        sqlq.Execute("SELECT COSTPRICE FROM TCQ_STOCK WHERE ITEMID=" + mtid + " AND LOCATIONID=" + slid + " AND MTYPE='" + SqlText(mttype) + "'", null);
        if (sqlq.Count > 0)
        {
            costprice = sqlq.GetDouble("COSTPRICE");
        }
        return costprice;
    }

    /// <summary>
    /// Doubles each single quote for a SQL string literal ("it's" becomes "it''s"), and turns null
    /// into an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

}
