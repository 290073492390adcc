/*
 * Edits stock transaction documents. Each document has a header (document number, date, user,
 * project, contract and contract item), a grid of lines and a remarks page, and a list page shows
 * existing documents. A line can be edited in the grid or on the line-detail tab. That tab's
 * controls copy the active row in when the tab opens, and their TextChanged handlers write each
 * change back to that row. Changing a line recomputes amount as quantity times rate, the footer
 * total, and an available balance queried per transaction type, item id and location id. The
 * public After…, BeforeDelete and Print methods handle validation, numbering, stock recalculation
 * after save and delete, and report preview, sharing curtab, iMode and Grid.
 */
using garreLix;
using System;
using System.Windows.Forms;

/// <summary>
/// Form built on BaseForm. Its grid and line-detail controls are two views of the same rows, so any
/// new line field needs both a grid column and a TextChanged handler that writes it back with
/// Grid.SetActiveVal.
/// </summary>
public sealed class StockTransactionForm : BaseForm
{
    /// <summary>
    /// Designer container. Dispose releases it, and eproject is constructed with it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabList;
    private Elegant.Ui.TabPage tabDesc;
    /// <summary>
    /// Document date. btnDeleteRow_Click hands it to the grid, AfterSave passes it to the stock
    /// recalculation, and a list row's date is captured separately for deletes.
    /// </summary>
    private teldeVex.VALRARIXDateTimePicker edate;
    private Elegant.Ui.Label lbldate;
    private Elegant.Ui.Label lbldocno;
    private teldeVex.VALRARIXTextBox edocno;
    private Elegant.Ui.TabPage tabRemarks;
    private Elegant.Ui.Label lbluser;
    private Elegant.Ui.TabControl tabLines;
    private Elegant.Ui.TabPage tabGrid;
    private Elegant.Ui.TabPage tabLineDetail;
    private teldeVex.VALRARIXTextBox eprojname;
    /// <summary>
    /// Hidden combo. AfterNew sets it to its first item for every new document.
    /// </summary>
    private teldeVex.VALRARIXComboBox estatus;
    /// <summary>
    /// Read-only user picker whose dropdown sets the user name here and the user id in luserid.
    /// </summary>
    private teldeVex.VALRARIXCustComboBox euser;
    private Elegant.Ui.Label lblprojname;
    private Elegant.Ui.Label lblproject;
    private Elegant.Ui.Label lblstatus;
    /// <summary>
    /// Public line grid. Each row holds visible fields plus the zero-width id and key columns added
    /// in InitGrid.
    /// </summary>
    public RSFlexGrid Grid;
    /// <summary>
    /// List of saved documents. BeforeDelete and Print read the selected row or id from it.
    /// </summary>
    private VALRARIXListView TransList;
    private teldeVex.VALRARIXTextBox eremarks;
    private teldeVex.VALRARIXCustComboBox eunit;
    private teldeVex.VALRARIXCustComboBox eitemcode;
    private teldeVex.VALRARIXTextBox eamount;
    private teldeVex.VALRARIXTextBox eitemdesc;
    private teldeVex.VALRARIXTextBox erate;
    private teldeVex.VALRARIXTextBox eqty;
    private Elegant.Ui.Label lblitemdesc;
    private Elegant.Ui.Label lblamount;
    private Elegant.Ui.Label lblitemcode;
    private Elegant.Ui.Label lblrate;
    private Elegant.Ui.Label lblunit;
    private Elegant.Ui.Label lblqty;
    private teldeVex.VALRARIXCustComboBox elineproject;
    private teldeVex.VALRARIXCustComboBox elocation;
    private Elegant.Ui.Label lbllineproject;
    private Elegant.Ui.Label lbllocation;
    private Elegant.Ui.Button btnDeleteRow;
    private teldeVex.VALRARIXTextBox elineprojname;
    private Elegant.Ui.Label lbllineprojname;
    private teldeVex.VALRARIXCustComboBox ecosttype;
    private teldeVex.VALRARIXCustComboBox ephase;
    private teldeVex.VALRARIXTextBox ecosttypename;
    private teldeVex.VALRARIXTextBox ephasename;
    private Elegant.Ui.Label lblcosttypename;
    private Elegant.Ui.Label lblphasename;
    private Elegant.Ui.Label lblcosttype;
    private Elegant.Ui.Label lblphase;
    /// <summary>
    /// Hidden label holding the chosen user id as text. AfterNew and euser_CustomDropDown set it.
    /// </summary>
    private teldeVex.VALRARIXLabel luserid;
    /// <summary>
    /// Hidden label whose IntegerValue is read as the header project id. When it is 0, the contract
    /// and contract-item pickers refuse to open.
    /// </summary>
    private teldeVex.VALRARIXLabel lprojectid;
    /// <summary>
    /// Read-only footer total. UpdateTotal rewrites it from the sum of the grid's amount column.
    /// </summary>
    private teldeVex.VALRARIXTextBox etotal;
    private Elegant.Ui.Label lbltotal;
    private DropDownComboBox eproject;
    /// <summary>
    /// Hidden label holding the chosen contract id. econtractitem_CustomDropDown requires it to be
    /// nonzero.
    /// </summary>
    private teldeVex.VALRARIXLabel lcontractid;
    private Elegant.Ui.Label lblcontract;
    private teldeVex.VALRARIXCustComboBox econtract;
    private Elegant.Ui.Label lblcontractitem;
    private teldeVex.VALRARIXCustComboBox econtractitem;
    private teldeVex.VALRARIXTextBox econtractitemdesc;
    /// <summary>
    /// Hidden label holding the chosen contract item's id, filled from the contract-item list.
    /// </summary>
    private teldeVex.VALRARIXLabel lcontractitemid;
    private Elegant.Ui.Label lbltranstype;
    private teldeVex.VALRARIXComboBox etranstype;
    /// <summary>
    /// Read-only copy of the active row's balance cell. The handlers that call UpdateBalance
    /// refresh it.
    /// </summary>
    private teldeVex.VALRARIXTextBox ebalance;
    private Elegant.Ui.Label lblbalance;
    private teldeVex.VALRARIXTextBox econtractname;

    /// <summary>
    /// Date of the document selected for deletion. BeforeDelete sets it and AfterDelete passes it
    /// on.
    /// </summary>
    private DateTime deletedDate;
    /// <summary>
    /// Line rows of the document being deleted. They are read in BeforeDelete while they still
    /// exist, so AfterDelete can recalculate stock after they are gone.
    /// </summary>
    private System.Data.DataTable deletedItems = new System.Data.DataTable();

    /// <summary>
    /// Sets the inherited screen id, header record object, edit data source and delete tables right
    /// after the designer code runs.
    /// </summary>
    public StockTransactionForm()
    {
        InitializeComponent();

        screenid = 60;
        // curtab supplies the document ID after saving and editing, and stores the auto-number
        // sequence.
        curtab = new ItemConHeader();
        EditDataSource = StringTable.elf(1331104251);

        DeleteTables = StringTable.elf(1331103748);
    }

    /// <summary>
    /// Disposes the designer container when disposing is true, then lets BaseForm release its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It builds the list, description and remarks tabs, nests the grid and
    /// line-detail tabs inside the description tab, and wires the event handlers used below.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabDesc = new Elegant.Ui.TabPage();
        this.econtractname = new teldeVex.VALRARIXTextBox();
        this.lcontractitemid = new teldeVex.VALRARIXLabel();
        this.lcontractid = new teldeVex.VALRARIXLabel();
        this.lblcontractitem = new Elegant.Ui.Label();
        this.lblcontract = new Elegant.Ui.Label();
        this.econtractitem = new teldeVex.VALRARIXCustComboBox();
        this.econtract = new teldeVex.VALRARIXCustComboBox();
        this.eproject = new DropDownComboBox(this.components);
        this.etotal = new teldeVex.VALRARIXTextBox();
        this.lbltotal = new Elegant.Ui.Label();
        this.lprojectid = new teldeVex.VALRARIXLabel();
        this.luserid = new teldeVex.VALRARIXLabel();
        this.tabLines = new Elegant.Ui.TabControl();
        this.tabGrid = new Elegant.Ui.TabPage();
        this.Grid = new RSFlexGrid();
        this.btnDeleteRow = new Elegant.Ui.Button();
        this.tabLineDetail = new Elegant.Ui.TabPage();
        this.etranstype = new teldeVex.VALRARIXComboBox();
        this.ecosttype = new teldeVex.VALRARIXCustComboBox();
        this.ephase = new teldeVex.VALRARIXCustComboBox();
        this.ecosttypename = new teldeVex.VALRARIXTextBox();
        this.ephasename = new teldeVex.VALRARIXTextBox();
        this.lblcosttypename = new Elegant.Ui.Label();
        this.lblphasename = new Elegant.Ui.Label();
        this.lblcosttype = new Elegant.Ui.Label();
        this.lblphase = new Elegant.Ui.Label();
        this.elineprojname = new teldeVex.VALRARIXTextBox();
        this.lbllineprojname = new Elegant.Ui.Label();
        this.eunit = new teldeVex.VALRARIXCustComboBox();
        this.elineproject = new teldeVex.VALRARIXCustComboBox();
        this.elocation = new teldeVex.VALRARIXCustComboBox();
        this.eitemcode = new teldeVex.VALRARIXCustComboBox();
        this.ebalance = new teldeVex.VALRARIXTextBox();
        this.eamount = new teldeVex.VALRARIXTextBox();
        this.eitemdesc = new teldeVex.VALRARIXTextBox();
        this.erate = new teldeVex.VALRARIXTextBox();
        this.eqty = new teldeVex.VALRARIXTextBox();
        this.lblbalance = new Elegant.Ui.Label();
        this.lblitemdesc = new Elegant.Ui.Label();
        this.lblamount = new Elegant.Ui.Label();
        this.lbllineproject = new Elegant.Ui.Label();
        this.lbltranstype = new Elegant.Ui.Label();
        this.lbllocation = new Elegant.Ui.Label();
        this.lblitemcode = new Elegant.Ui.Label();
        this.lblrate = new Elegant.Ui.Label();
        this.lblunit = new Elegant.Ui.Label();
        this.lblqty = new Elegant.Ui.Label();
        this.econtractitemdesc = new teldeVex.VALRARIXTextBox();
        this.eprojname = new teldeVex.VALRARIXTextBox();
        this.estatus = new teldeVex.VALRARIXComboBox();
        this.euser = new teldeVex.VALRARIXCustComboBox();
        this.edate = new teldeVex.VALRARIXDateTimePicker();
        this.lblprojname = new Elegant.Ui.Label();
        this.lblproject = new Elegant.Ui.Label();
        this.lblstatus = new Elegant.Ui.Label();
        this.lbluser = new Elegant.Ui.Label();
        this.lbldate = new Elegant.Ui.Label();
        this.lbldocno = new Elegant.Ui.Label();
        this.edocno = new teldeVex.VALRARIXTextBox();
        this.tabList = new Elegant.Ui.TabPage();
        this.TransList = new VALRARIXListView();
        this.tabRemarks = new Elegant.Ui.TabPage();
        this.eremarks = new teldeVex.VALRARIXTextBox();
        this.tabDesc.SuspendLayout();
        this.tabGrid.SuspendLayout();
        this.tabLineDetail.SuspendLayout();
        this.tabList.SuspendLayout();
        this.tabRemarks.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(880, 33);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(7, 42);
        this.tabMain.Name = StringTable.elf(1331062357);
        this.tabMain.SelectedTabPage = this.tabDesc;
        this.tabMain.Size = new System.Drawing.Size(866, 481);
        this.tabMain.TabIndex = 16;
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabList,
        this.tabDesc,
        this.tabRemarks});
        this.tabMain.Text = StringTable.elf(1331038982);
        // 
        // tabDesc
        // 
        this.tabDesc.ActiveControl = null;
        this.tabDesc.Controls.Add(this.econtractname);
        this.tabDesc.Controls.Add(this.lcontractitemid);
        this.tabDesc.Controls.Add(this.lcontractid);
        this.tabDesc.Controls.Add(this.lblcontractitem);
        this.tabDesc.Controls.Add(this.lblcontract);
        this.tabDesc.Controls.Add(this.econtractitem);
        this.tabDesc.Controls.Add(this.econtract);
        this.tabDesc.Controls.Add(this.eproject);
        this.tabDesc.Controls.Add(this.etotal);
        this.tabDesc.Controls.Add(this.lbltotal);
        this.tabDesc.Controls.Add(this.lprojectid);
        this.tabDesc.Controls.Add(this.luserid);
        this.tabDesc.Controls.Add(this.tabLines);
        this.tabDesc.Controls.Add(this.econtractitemdesc);
        this.tabDesc.Controls.Add(this.eprojname);
        this.tabDesc.Controls.Add(this.estatus);
        this.tabDesc.Controls.Add(this.euser);
        this.tabDesc.Controls.Add(this.edate);
        this.tabDesc.Controls.Add(this.lblprojname);
        this.tabDesc.Controls.Add(this.lblproject);
        this.tabDesc.Controls.Add(this.lblstatus);
        this.tabDesc.Controls.Add(this.lbluser);
        this.tabDesc.Controls.Add(this.lbldate);
        this.tabDesc.Controls.Add(this.lbldocno);
        this.tabDesc.Controls.Add(this.edocno);
        this.tabDesc.KeyTip = null;
        this.tabDesc.Name = StringTable.elf(1331062376);
        this.tabDesc.Size = new System.Drawing.Size(864, 459);
        this.tabDesc.TabIndex = 1;
        this.tabDesc.Text = StringTable.elf(1331062376);
        // 
        // econtractname
        // 
        this.econtractname.BackColor = System.Drawing.Color.White;
        this.econtractname.DataType = teldeVex.FieldDataType.Text;
        this.econtractname.FormatString = string.Empty;
        this.econtractname.Label = string.Empty;
        this.econtractname.Location = new System.Drawing.Point(505, 58);
        this.econtractname.Mandatory = false;
        this.econtractname.Name = StringTable.elf(1331088398);
        this.econtractname.ReadOnly = true;
        this.econtractname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.econtractname.Size = new System.Drawing.Size(166, 20);
        this.econtractname.TabIndex = 6;
        this.econtractname.TabStop = false;
        // 
        // lcontractitemid
        // 
        this.lcontractitemid.AutoSize = true;
        this.lcontractitemid.Location = new System.Drawing.Point(726, 65);
        this.lcontractitemid.Name = StringTable.elf(1331088748);
        this.lcontractitemid.Size = new System.Drawing.Size(22, 14);
        this.lcontractitemid.TabIndex = 56;
        this.lcontractitemid.Text = StringTable.elf(1331059678);
        this.lcontractitemid.Visible = false;
        // 
        // lcontractid
        // 
        this.lcontractid.AutoSize = true;
        this.lcontractid.Location = new System.Drawing.Point(737, 37);
        this.lcontractid.Name = StringTable.elf(1331088756);
        this.lcontractid.Size = new System.Drawing.Size(22, 14);
        this.lcontractid.TabIndex = 56;
        this.lcontractid.Text = StringTable.elf(1331059678);
        this.lcontractid.Visible = false;
        // 
        // lblcontractitem
        // 
        this.lblcontractitem.Location = new System.Drawing.Point(304, 88);
        this.lblcontractitem.Name = StringTable.elf(1331043984);
        this.lblcontractitem.Size = new System.Drawing.Size(91, 14);
        this.lblcontractitem.TabIndex = 55;
        this.lblcontractitem.Text = StringTable.elf(1331047207);
        this.lblcontractitem.UseVisualThemeForForeground = false;
        // 
        // lblcontract
        // 
        this.lblcontract.Location = new System.Drawing.Point(304, 61);
        this.lblcontract.Name = StringTable.elf(1331044045);
        this.lblcontract.Size = new System.Drawing.Size(57, 14);
        this.lblcontract.TabIndex = 55;
        this.lblcontract.Text = StringTable.elf(1331048132);
        this.lblcontract.UseVisualThemeForForeground = false;
        // 
        // econtractitem
        // 
        this.econtractitem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.econtractitem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.econtractitem.BackColor = System.Drawing.Color.White;
        this.econtractitem.DataType = teldeVex.FieldDataType.Text;
        this.econtractitem.FormattingEnabled = true;
        this.econtractitem.Label = StringTable.elf(1331048132);
        this.econtractitem.Location = new System.Drawing.Point(402, 84);
        this.econtractitem.Mandatory = false;
        this.econtractitem.Name = StringTable.elf(1331103782);
        this.econtractitem.ReadOnly = true;
        this.econtractitem.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.econtractitem.Size = new System.Drawing.Size(94, 22);
        this.econtractitem.TabIndex = 7;
        this.econtractitem.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.econtractitem_CustomDropDown);
        // 
        // econtract
        // 
        this.econtract.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.econtract.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.econtract.BackColor = System.Drawing.Color.White;
        this.econtract.DataType = teldeVex.FieldDataType.Text;
        this.econtract.FormattingEnabled = true;
        this.econtract.Label = StringTable.elf(1331048132);
        this.econtract.Location = new System.Drawing.Point(402, 57);
        this.econtract.Mandatory = false;
        this.econtract.Name = StringTable.elf(1331088422);
        this.econtract.ReadOnly = true;
        this.econtract.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.econtract.Size = new System.Drawing.Size(94, 22);
        this.econtract.TabIndex = 5;
        this.econtract.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.econtract_CustomDropDown);
        // 
        // eproject
        // 
        this.eproject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.eproject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.eproject.BackColor = System.Drawing.Color.White;
        this.eproject.DataType = teldeVex.FieldDataType.Text;
        this.eproject.FormattingEnabled = true;
        this.eproject.Label = null;
        this.eproject.Location = new System.Drawing.Point(402, 6);
        this.eproject.Mandatory = false;
        this.eproject.Name = StringTable.elf(1331037898);
        this.eproject.ReadOnly = false;
        this.eproject.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eproject.Size = new System.Drawing.Size(94, 22);
        this.eproject.TabIndex = 3;
        this.eproject.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.eproject_CustomDropDown);
        // 
        // etotal
        // 
        this.etotal.BackColor = System.Drawing.Color.White;
        this.etotal.DataType = teldeVex.FieldDataType.Currency;
        this.etotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.etotal.FormatString = string.Empty;
        this.etotal.Label = null;
        this.etotal.Location = new System.Drawing.Point(756, 430);
        this.etotal.Mandatory = false;
        this.etotal.Name = StringTable.elf(1331103821);
        this.etotal.ReadOnly = true;
        this.etotal.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.etotal.Size = new System.Drawing.Size(100, 21);
        this.etotal.TabIndex = 11;
        // 
        // lbltotal
        // 
        this.lbltotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lbltotal.Location = new System.Drawing.Point(692, 434);
        this.lbltotal.Name = StringTable.elf(1331044050);
        this.lbltotal.Size = new System.Drawing.Size(56, 15);
        this.lbltotal.TabIndex = 10;
        this.lbltotal.Text = StringTable.elf(1331113421);
        this.lbltotal.UseVisualThemeForForeground = false;
        // 
        // lprojectid
        // 
        this.lprojectid.AutoSize = true;
        this.lprojectid.Location = new System.Drawing.Point(607, 7);
        this.lprojectid.Name = StringTable.elf(1331037764);
        this.lprojectid.Size = new System.Drawing.Size(28, 14);
        this.lprojectid.TabIndex = 9;
        this.lprojectid.Text = StringTable.elf(1331084041);
        this.lprojectid.Visible = false;
        // 
        // luserid
        // 
        this.luserid.AutoSize = true;
        this.luserid.Location = new System.Drawing.Point(582, 10);
        this.luserid.Name = StringTable.elf(1331103838);
        this.luserid.Size = new System.Drawing.Size(19, 14);
        this.luserid.TabIndex = 8;
        this.luserid.Text = StringTable.elf(1331103849);
        this.luserid.Visible = false;
        // 
        // tabLines
        // 
        this.tabLines.Location = new System.Drawing.Point(8, 113);
        this.tabLines.Name = StringTable.elf(1331103842);
        this.tabLines.SelectedTabPage = this.tabGrid;
        this.tabLines.Size = new System.Drawing.Size(849, 311);
        this.tabLines.TabIndex = 10;
        this.tabLines.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabGrid,
        this.tabLineDetail});
        this.tabLines.Text = StringTable.elf(1331103885);
        this.tabLines.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(this.tabLines_SelectedTabPageChanged);
        // 
        // tabGrid
        // 
        this.tabGrid.ActiveControl = null;
        this.tabGrid.Controls.Add(this.Grid);
        this.tabGrid.Controls.Add(this.btnDeleteRow);
        this.tabGrid.KeyTip = null;
        this.tabGrid.Name = StringTable.elf(1331080891);
        this.tabGrid.Size = new System.Drawing.Size(847, 289);
        this.tabGrid.TabIndex = 0;
        this.tabGrid.Text = StringTable.elf(1331103903);
        // 
        // Grid
        // 
        this.Grid.AutoAddCheckCols = StringTable.elf(1331047561);
        this.Grid.AutoAddRow = true;
        this.Grid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.Grid.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.Grid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.Grid.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.Grid.Cols = 3;
        this.Grid.EditDataSource = null;
        this.Grid.FixedCols = 1;
        this.Grid.FixedRows = 1;
        this.Grid.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.Grid.ForeignKey = string.Empty;
        this.Grid.KeyIndex = 0;
        this.Grid.Location = new System.Drawing.Point(8, 9);
        this.Grid.MultiSelect = false;
        this.Grid.Name = StringTable.elf(1331103891);
        this.Grid.Rows = 3;
        this.Grid.Size = new System.Drawing.Size(831, 237);
        this.Grid.TabIndex = 0;
        this.Grid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.Grid_CellChange);
        this.Grid.Click += new FlexCell.Grid.ClickEventHandler(this.Grid_Click);
        this.Grid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.Grid_ComboClick);
        this.Grid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.Grid_KeyDown);
        this.Grid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.Grid_ButtonClick);
        // 
        // btnDeleteRow
        // 
        this.btnDeleteRow.Id = StringTable.elf(1331103933);
        this.btnDeleteRow.Location = new System.Drawing.Point(8, 253);
        this.btnDeleteRow.Name = StringTable.elf(1331051453);
        this.btnDeleteRow.Size = new System.Drawing.Size(75, 27);
        this.btnDeleteRow.TabIndex = 1;
        this.btnDeleteRow.Text = StringTable.elf(1331066143);
        this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
        // 
        // tabLineDetail
        // 
        this.tabLineDetail.ActiveControl = null;
        this.tabLineDetail.Controls.Add(this.etranstype);
        this.tabLineDetail.Controls.Add(this.ecosttype);
        this.tabLineDetail.Controls.Add(this.ephase);
        this.tabLineDetail.Controls.Add(this.ecosttypename);
        this.tabLineDetail.Controls.Add(this.ephasename);
        this.tabLineDetail.Controls.Add(this.lblcosttypename);
        this.tabLineDetail.Controls.Add(this.lblphasename);
        this.tabLineDetail.Controls.Add(this.lblcosttype);
        this.tabLineDetail.Controls.Add(this.lblphase);
        this.tabLineDetail.Controls.Add(this.elineprojname);
        this.tabLineDetail.Controls.Add(this.lbllineprojname);
        this.tabLineDetail.Controls.Add(this.eunit);
        this.tabLineDetail.Controls.Add(this.elineproject);
        this.tabLineDetail.Controls.Add(this.elocation);
        this.tabLineDetail.Controls.Add(this.eitemcode);
        this.tabLineDetail.Controls.Add(this.ebalance);
        this.tabLineDetail.Controls.Add(this.eamount);
        this.tabLineDetail.Controls.Add(this.eitemdesc);
        this.tabLineDetail.Controls.Add(this.erate);
        this.tabLineDetail.Controls.Add(this.eqty);
        this.tabLineDetail.Controls.Add(this.lblbalance);
        this.tabLineDetail.Controls.Add(this.lblitemdesc);
        this.tabLineDetail.Controls.Add(this.lblamount);
        this.tabLineDetail.Controls.Add(this.lbllineproject);
        this.tabLineDetail.Controls.Add(this.lbltranstype);
        this.tabLineDetail.Controls.Add(this.lbllocation);
        this.tabLineDetail.Controls.Add(this.lblitemcode);
        this.tabLineDetail.Controls.Add(this.lblrate);
        this.tabLineDetail.Controls.Add(this.lblunit);
        this.tabLineDetail.Controls.Add(this.lblqty);
        this.tabLineDetail.KeyTip = null;
        this.tabLineDetail.Name = StringTable.elf(1331103958);
        this.tabLineDetail.Size = new System.Drawing.Size(847, 289);
        this.tabLineDetail.TabIndex = 1;
        this.tabLineDetail.Text = StringTable.elf(1331062393);
        // 
        // etranstype
        // 
        this.etranstype.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.etranstype.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.etranstype.BackColor = System.Drawing.Color.White;
        this.etranstype.DataType = teldeVex.FieldDataType.Text;
        this.etranstype.FormattingEnabled = true;
        this.etranstype.Label = null;
        this.etranstype.Location = new System.Drawing.Point(84, 7);
        this.etranstype.Mandatory = false;
        this.etranstype.Name = StringTable.elf(1331103975);
        this.etranstype.ReadOnly = false;
        this.etranstype.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.etranstype.Size = new System.Drawing.Size(91, 22);
        this.etranstype.TabIndex = 0;
        this.etranstype.SelectedIndexChanged += new System.EventHandler(this.etranstype_SelectedIndexChanged);
        this.etranstype.TextChanged += new System.EventHandler(this.etranstype_TextChanged);
        // 
        // ecosttype
        // 
        this.ecosttype.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.ecosttype.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.ecosttype.BackColor = System.Drawing.Color.White;
        this.ecosttype.DataType = teldeVex.FieldDataType.Text;
        this.ecosttype.FormattingEnabled = true;
        this.ecosttype.Label = null;
        this.ecosttype.Location = new System.Drawing.Point(450, 136);
        this.ecosttype.Mandatory = false;
        this.ecosttype.Name = StringTable.elf(1331103990);
        this.ecosttype.ReadOnly = false;
        this.ecosttype.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ecosttype.Size = new System.Drawing.Size(93, 22);
        this.ecosttype.TabIndex = 13;
        this.ecosttype.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ecosttype_CustomDropDown);
        this.ecosttype.TextChanged += new System.EventHandler(this.ecosttype_TextChanged);
        // 
        // ephase
        // 
        this.ephase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.ephase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.ephase.BackColor = System.Drawing.Color.White;
        this.ephase.DataType = teldeVex.FieldDataType.Text;
        this.ephase.FormattingEnabled = true;
        this.ephase.Label = null;
        this.ephase.Location = new System.Drawing.Point(450, 84);
        this.ephase.Mandatory = false;
        this.ephase.Name = StringTable.elf(1331104519);
        this.ephase.ReadOnly = false;
        this.ephase.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ephase.Size = new System.Drawing.Size(93, 22);
        this.ephase.TabIndex = 11;
        this.ephase.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ephase_CustomDropDown);
        this.ephase.TextChanged += new System.EventHandler(this.ephase_TextChanged);
        // 
        // ecosttypename
        // 
        this.ecosttypename.BackColor = System.Drawing.Color.White;
        this.ecosttypename.DataType = teldeVex.FieldDataType.Text;
        this.ecosttypename.FormatString = string.Empty;
        this.ecosttypename.Label = null;
        this.ecosttypename.Location = new System.Drawing.Point(450, 163);
        this.ecosttypename.Mandatory = false;
        this.ecosttypename.Name = StringTable.elf(1331104529);
        this.ecosttypename.ReadOnly = true;
        this.ecosttypename.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ecosttypename.Size = new System.Drawing.Size(241, 20);
        this.ecosttypename.TabIndex = 14;
        this.ecosttypename.TextChanged += new System.EventHandler(this.ecosttypename_TextChanged);
        // 
        // ephasename
        // 
        this.ephasename.BackColor = System.Drawing.Color.White;
        this.ephasename.DataType = teldeVex.FieldDataType.Text;
        this.ephasename.FormatString = string.Empty;
        this.ephasename.Label = null;
        this.ephasename.Location = new System.Drawing.Point(450, 111);
        this.ephasename.Mandatory = false;
        this.ephasename.Name = StringTable.elf(1331104545);
        this.ephasename.ReadOnly = true;
        this.ephasename.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ephasename.Size = new System.Drawing.Size(241, 20);
        this.ephasename.TabIndex = 12;
        this.ephasename.TextChanged += new System.EventHandler(this.ephasename_TextChanged);
        // 
        // lblcosttypename
        // 
        this.lblcosttypename.Location = new System.Drawing.Point(332, 166);
        this.lblcosttypename.Name = StringTable.elf(1331039104);
        this.lblcosttypename.Size = new System.Drawing.Size(105, 14);
        this.lblcosttypename.TabIndex = 38;
        this.lblcosttypename.Text = StringTable.elf(1331104562);
        this.lblcosttypename.UseVisualThemeForForeground = false;
        // 
        // lblphasename
        // 
        this.lblphasename.Location = new System.Drawing.Point(332, 114);
        this.lblphasename.Name = StringTable.elf(1331038783);
        this.lblphasename.Size = new System.Drawing.Size(105, 14);
        this.lblphasename.TabIndex = 39;
        this.lblphasename.Text = StringTable.elf(1331110485);
        this.lblphasename.UseVisualThemeForForeground = false;
        // 
        // lblcosttype
        // 
        this.lblcosttype.Location = new System.Drawing.Point(332, 140);
        this.lblcosttype.Name = StringTable.elf(1331038730);
        this.lblcosttype.Size = new System.Drawing.Size(105, 14);
        this.lblcosttype.TabIndex = 36;
        this.lblcosttype.Text = StringTable.elf(1331100317);
        this.lblcosttype.UseVisualThemeForForeground = false;
        // 
        // lblphase
        // 
        this.lblphase.Location = new System.Drawing.Point(332, 88);
        this.lblphase.Name = StringTable.elf(1331066484);
        this.lblphase.Size = new System.Drawing.Size(105, 14);
        this.lblphase.TabIndex = 37;
        this.lblphase.Text = StringTable.elf(1331098067);
        this.lblphase.UseVisualThemeForForeground = false;
        // 
        // elineprojname
        // 
        this.elineprojname.BackColor = System.Drawing.Color.White;
        this.elineprojname.DataType = teldeVex.FieldDataType.Text;
        this.elineprojname.FormatString = string.Empty;
        this.elineprojname.Label = null;
        this.elineprojname.Location = new System.Drawing.Point(450, 59);
        this.elineprojname.Mandatory = false;
        this.elineprojname.Name = StringTable.elf(1331104598);
        this.elineprojname.ReadOnly = true;
        this.elineprojname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.elineprojname.Size = new System.Drawing.Size(241, 20);
        this.elineprojname.TabIndex = 10;
        this.elineprojname.TextChanged += new System.EventHandler(this.elineprojname_TextChanged);
        // 
        // lbllineprojname
        // 
        this.lbllineprojname.Location = new System.Drawing.Point(332, 62);
        this.lbllineprojname.Name = StringTable.elf(1331066470);
        this.lbllineprojname.Size = new System.Drawing.Size(105, 14);
        this.lbllineprojname.TabIndex = 31;
        this.lbllineprojname.Text = StringTable.elf(1331088434);
        this.lbllineprojname.UseVisualThemeForForeground = false;
        // 
        // eunit
        // 
        this.eunit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.eunit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.eunit.BackColor = System.Drawing.Color.White;
        this.eunit.DataType = teldeVex.FieldDataType.Text;
        this.eunit.FormattingEnabled = true;
        this.eunit.Label = null;
        this.eunit.Location = new System.Drawing.Point(84, 86);
        this.eunit.Mandatory = false;
        this.eunit.Name = StringTable.elf(1331104608);
        this.eunit.ReadOnly = false;
        this.eunit.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eunit.Size = new System.Drawing.Size(75, 22);
        this.eunit.TabIndex = 3;
        this.eunit.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.eunit_CustomDropDown);
        this.eunit.TextChanged += new System.EventHandler(this.eunit_TextChanged);
        // 
        // elineproject
        // 
        this.elineproject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.elineproject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.elineproject.BackColor = System.Drawing.Color.White;
        this.elineproject.DataType = teldeVex.FieldDataType.Text;
        this.elineproject.FormattingEnabled = true;
        this.elineproject.Label = null;
        this.elineproject.Location = new System.Drawing.Point(450, 32);
        this.elineproject.Mandatory = false;
        this.elineproject.Name = StringTable.elf(1331104631);
        this.elineproject.ReadOnly = false;
        this.elineproject.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.elineproject.Size = new System.Drawing.Size(93, 22);
        this.elineproject.TabIndex = 9;
        this.elineproject.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.elineproject_CustomDropDown);
        this.elineproject.TextChanged += new System.EventHandler(this.elineproject_TextChanged);
        // 
        // elocation
        // 
        this.elocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.elocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.elocation.BackColor = System.Drawing.Color.White;
        this.elocation.DataType = teldeVex.FieldDataType.Text;
        this.elocation.FormattingEnabled = true;
        this.elocation.Label = null;
        this.elocation.Location = new System.Drawing.Point(84, 163);
        this.elocation.Mandatory = false;
        this.elocation.Name = StringTable.elf(1331104646);
        this.elocation.ReadOnly = false;
        this.elocation.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.elocation.Size = new System.Drawing.Size(148, 22);
        this.elocation.TabIndex = 6;
        this.elocation.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.elocation_CustomDropDown);
        this.elocation.TextChanged += new System.EventHandler(this.elocation_TextChanged);
        // 
        // eitemcode
        // 
        this.eitemcode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.eitemcode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.eitemcode.BackColor = System.Drawing.Color.White;
        this.eitemcode.DataType = teldeVex.FieldDataType.Text;
        this.eitemcode.FormattingEnabled = true;
        this.eitemcode.Label = null;
        this.eitemcode.Location = new System.Drawing.Point(84, 34);
        this.eitemcode.Mandatory = false;
        this.eitemcode.Name = StringTable.elf(1331104662);
        this.eitemcode.ReadOnly = false;
        this.eitemcode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eitemcode.Size = new System.Drawing.Size(93, 22);
        this.eitemcode.TabIndex = 1;
        this.eitemcode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.eitemcode_CustomDropDown);
        this.eitemcode.TextChanged += new System.EventHandler(this.eitemcode_TextChanged);
        // 
        // ebalance
        // 
        this.ebalance.BackColor = System.Drawing.Color.White;
        this.ebalance.DataType = teldeVex.FieldDataType.Number;
        this.ebalance.FormatString = string.Empty;
        this.ebalance.Label = null;
        this.ebalance.Location = new System.Drawing.Point(84, 190);
        this.ebalance.Mandatory = false;
        this.ebalance.Name = StringTable.elf(1331104673);
        this.ebalance.ReadOnly = true;
        this.ebalance.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ebalance.Size = new System.Drawing.Size(93, 20);
        this.ebalance.TabIndex = 7;
        this.ebalance.TextChanged += new System.EventHandler(this.eamount_TextChanged);
        // 
        // eamount
        // 
        this.eamount.BackColor = System.Drawing.Color.White;
        this.eamount.DataType = teldeVex.FieldDataType.Currency;
        this.eamount.FormatString = string.Empty;
        this.eamount.Label = null;
        this.eamount.Location = new System.Drawing.Point(450, 7);
        this.eamount.Mandatory = false;
        this.eamount.Name = StringTable.elf(1331104691);
        this.eamount.ReadOnly = true;
        this.eamount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eamount.Size = new System.Drawing.Size(93, 20);
        this.eamount.TabIndex = 8;
        this.eamount.TextChanged += new System.EventHandler(this.eamount_TextChanged);
        // 
        // eitemdesc
        // 
        this.eitemdesc.BackColor = System.Drawing.Color.White;
        this.eitemdesc.DataType = teldeVex.FieldDataType.Text;
        this.eitemdesc.FormatString = string.Empty;
        this.eitemdesc.Label = null;
        this.eitemdesc.Location = new System.Drawing.Point(84, 61);
        this.eitemdesc.Mandatory = false;
        this.eitemdesc.Name = StringTable.elf(1331104732);
        this.eitemdesc.ReadOnly = true;
        this.eitemdesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eitemdesc.Size = new System.Drawing.Size(225, 20);
        this.eitemdesc.TabIndex = 2;
        this.eitemdesc.TextChanged += new System.EventHandler(this.eitemdesc_TextChanged);
        // 
        // erate
        // 
        this.erate.BackColor = System.Drawing.Color.White;
        this.erate.DataType = teldeVex.FieldDataType.Rate;
        this.erate.FormatString = string.Empty;
        this.erate.Label = null;
        this.erate.Location = new System.Drawing.Point(84, 138);
        this.erate.Mandatory = false;
        this.erate.Name = StringTable.elf(1331104750);
        this.erate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.erate.Size = new System.Drawing.Size(65, 20);
        this.erate.TabIndex = 5;
        this.erate.TextChanged += new System.EventHandler(this.erate_TextChanged);
        // 
        // eqty
        // 
        this.eqty.BackColor = System.Drawing.Color.White;
        this.eqty.DataType = teldeVex.FieldDataType.Text;
        this.eqty.FormatString = string.Empty;
        this.eqty.Label = null;
        this.eqty.Location = new System.Drawing.Point(84, 113);
        this.eqty.Mandatory = false;
        this.eqty.Name = StringTable.elf(1331104760);
        this.eqty.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eqty.Size = new System.Drawing.Size(65, 20);
        this.eqty.TabIndex = 4;
        this.eqty.TextChanged += new System.EventHandler(this.eqty_TextChanged);
        // 
        // lblbalance
        // 
        this.lblbalance.Location = new System.Drawing.Point(11, 193);
        this.lblbalance.Name = StringTable.elf(1331043179);
        this.lblbalance.Size = new System.Drawing.Size(66, 14);
        this.lblbalance.TabIndex = 28;
        this.lblbalance.Text = StringTable.elf(1331104267);
        this.lblbalance.UseVisualThemeForForeground = false;
        // 
        // lblitemdesc
        // 
        this.lblitemdesc.Location = new System.Drawing.Point(11, 65);
        this.lblitemdesc.Name = StringTable.elf(1331081085);
        this.lblitemdesc.Size = new System.Drawing.Size(66, 14);
        this.lblitemdesc.TabIndex = 27;
        this.lblitemdesc.Text = StringTable.elf(1331099427);
        this.lblitemdesc.UseVisualThemeForForeground = false;
        // 
        // lblamount
        // 
        this.lblamount.Location = new System.Drawing.Point(332, 10);
        this.lblamount.Name = StringTable.elf(1331065929);
        this.lblamount.Size = new System.Drawing.Size(105, 14);
        this.lblamount.TabIndex = 28;
        this.lblamount.Text = StringTable.elf(1331113421);
        this.lblamount.UseVisualThemeForForeground = false;
        // 
        // lbllineproject
        // 
        this.lbllineproject.Location = new System.Drawing.Point(332, 36);
        this.lbllineproject.Name = StringTable.elf(1331044065);
        this.lbllineproject.Size = new System.Drawing.Size(105, 14);
        this.lbllineproject.TabIndex = 29;
        this.lbllineproject.Text = StringTable.elf(1331088707);
        this.lbllineproject.UseVisualThemeForForeground = false;
        // 
        // lbltranstype
        // 
        this.lbltranstype.Location = new System.Drawing.Point(11, 11);
        this.lbltranstype.Name = StringTable.elf(1331043958);
        this.lbltranstype.Size = new System.Drawing.Size(66, 14);
        this.lbltranstype.TabIndex = 29;
        this.lbltranstype.Text = StringTable.elf(1331070279);
        this.lbltranstype.UseVisualThemeForForeground = false;
        // 
        // lbllocation
        // 
        this.lbllocation.Location = new System.Drawing.Point(11, 166);
        this.lbllocation.Name = StringTable.elf(1331046780);
        this.lbllocation.Size = new System.Drawing.Size(66, 14);
        this.lbllocation.TabIndex = 29;
        this.lbllocation.Text = StringTable.elf(1331104279);
        this.lbllocation.UseVisualThemeForForeground = false;
        // 
        // lblitemcode
        // 
        this.lblitemcode.Location = new System.Drawing.Point(11, 38);
        this.lblitemcode.Name = StringTable.elf(1331065261);
        this.lblitemcode.Size = new System.Drawing.Size(66, 14);
        this.lblitemcode.TabIndex = 29;
        this.lblitemcode.Text = StringTable.elf(1331099411);
        this.lblitemcode.UseVisualThemeForForeground = false;
        // 
        // lblrate
        // 
        this.lblrate.Location = new System.Drawing.Point(11, 141);
        this.lblrate.Name = StringTable.elf(1331065883);
        this.lblrate.Size = new System.Drawing.Size(66, 14);
        this.lblrate.TabIndex = 24;
        this.lblrate.Text = StringTable.elf(1331104294);
        this.lblrate.UseVisualThemeForForeground = false;
        // 
        // lblunit
        // 
        this.lblunit.Location = new System.Drawing.Point(11, 90);
        this.lblunit.Name = StringTable.elf(1331104315);
        this.lblunit.Size = new System.Drawing.Size(66, 14);
        this.lblunit.TabIndex = 25;
        this.lblunit.Text = StringTable.elf(1331059535);
        this.lblunit.UseVisualThemeForForeground = false;
        // 
        // lblqty
        // 
        this.lblqty.Location = new System.Drawing.Point(11, 116);
        this.lblqty.Name = StringTable.elf(1331066361);
        this.lblqty.Size = new System.Drawing.Size(66, 14);
        this.lblqty.TabIndex = 26;
        this.lblqty.Text = StringTable.elf(1331053857);
        this.lblqty.UseVisualThemeForForeground = false;
        // 
        // econtractitemdesc
        // 
        this.econtractitemdesc.BackColor = System.Drawing.Color.White;
        this.econtractitemdesc.DataType = teldeVex.FieldDataType.Text;
        this.econtractitemdesc.FormatString = string.Empty;
        this.econtractitemdesc.Label = null;
        this.econtractitemdesc.Location = new System.Drawing.Point(505, 85);
        this.econtractitemdesc.Mandatory = false;
        this.econtractitemdesc.Name = StringTable.elf(1331104329);
        this.econtractitemdesc.ReadOnly = true;
        this.econtractitemdesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.econtractitemdesc.Size = new System.Drawing.Size(166, 20);
        this.econtractitemdesc.TabIndex = 8;
        this.econtractitemdesc.TabStop = false;
        // 
        // eprojname
        // 
        this.eprojname.BackColor = System.Drawing.Color.White;
        this.eprojname.DataType = teldeVex.FieldDataType.Text;
        this.eprojname.FormatString = string.Empty;
        this.eprojname.Label = null;
        this.eprojname.Location = new System.Drawing.Point(402, 33);
        this.eprojname.Mandatory = false;
        this.eprojname.Name = StringTable.elf(1331037754);
        this.eprojname.ReadOnly = true;
        this.eprojname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eprojname.Size = new System.Drawing.Size(269, 20);
        this.eprojname.TabIndex = 4;
        this.eprojname.TabStop = false;
        // 
        // estatus
        // 
        this.estatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.estatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.estatus.BackColor = System.Drawing.Color.White;
        this.estatus.DataType = teldeVex.FieldDataType.Text;
        this.estatus.FormattingEnabled = true;
        this.estatus.Items.AddRange(new object[] {
        StringTable.elf(1331074593),
        StringTable.elf(1331104340)});
        this.estatus.Label = null;
        this.estatus.Location = new System.Drawing.Point(93, 84);
        this.estatus.Mandatory = false;
        this.estatus.Name = StringTable.elf(1331093900);
        this.estatus.ReadOnly = true;
        this.estatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.estatus.Size = new System.Drawing.Size(95, 22);
        this.estatus.TabIndex = 3;
        this.estatus.Visible = false;
        // 
        // euser
        // 
        this.euser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.euser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.euser.BackColor = System.Drawing.Color.White;
        this.euser.DataType = teldeVex.FieldDataType.Text;
        this.euser.FormattingEnabled = true;
        this.euser.Label = null;
        this.euser.Location = new System.Drawing.Point(93, 57);
        this.euser.Mandatory = true;
        this.euser.Name = StringTable.elf(1331104363);
        this.euser.ReadOnly = true;
        this.euser.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.euser.Size = new System.Drawing.Size(159, 22);
        this.euser.TabIndex = 2;
        this.euser.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.euser_CustomDropDown);
        // 
        // edate
        // 
        this.edate.BackColor = System.Drawing.Color.White;
        this.edate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.edate.Label = null;
        this.edate.Location = new System.Drawing.Point(92, 32);
        this.edate.Mandatory = true;
        this.edate.Name = StringTable.elf(1331088479);
        this.edate.ReadOnly = false;
        this.edate.Size = new System.Drawing.Size(80, 20);
        this.edate.TabIndex = 1;
        // 
        // lblprojname
        // 
        this.lblprojname.Location = new System.Drawing.Point(304, 36);
        this.lblprojname.Name = StringTable.elf(1331048086);
        this.lblprojname.Size = new System.Drawing.Size(72, 14);
        this.lblprojname.TabIndex = 1;
        this.lblprojname.Text = StringTable.elf(1331088434);
        this.lblprojname.UseVisualThemeForForeground = false;
        // 
        // lblproject
        // 
        this.lblproject.Location = new System.Drawing.Point(304, 10);
        this.lblproject.Name = StringTable.elf(1331048033);
        this.lblproject.Size = new System.Drawing.Size(71, 14);
        this.lblproject.TabIndex = 1;
        this.lblproject.Text = StringTable.elf(1331088707);
        this.lblproject.UseVisualThemeForForeground = false;
        // 
        // lblstatus
        // 
        this.lblstatus.Location = new System.Drawing.Point(10, 88);
        this.lblstatus.Name = StringTable.elf(1331048005);
        this.lblstatus.Size = new System.Drawing.Size(61, 14);
        this.lblstatus.TabIndex = 1;
        this.lblstatus.Text = StringTable.elf(1331048113);
        this.lblstatus.UseVisualThemeForForeground = false;
        this.lblstatus.Visible = false;
        // 
        // lbluser
        // 
        this.lbluser.Location = new System.Drawing.Point(10, 61);
        this.lbluser.Name = StringTable.elf(1331051163);
        this.lbluser.Size = new System.Drawing.Size(82, 14);
        this.lbluser.TabIndex = 1;
        this.lbluser.Text = StringTable.elf(1331104376);
        this.lbluser.UseVisualThemeForForeground = false;
        // 
        // lbldate
        // 
        this.lbldate.Location = new System.Drawing.Point(10, 35);
        this.lbldate.Name = StringTable.elf(1331046184);
        this.lbldate.Size = new System.Drawing.Size(76, 14);
        this.lbldate.TabIndex = 1;
        this.lbldate.Text = StringTable.elf(1331061033);
        this.lbldate.UseVisualThemeForForeground = false;
        // 
        // lbldocno
        // 
        this.lbldocno.Location = new System.Drawing.Point(10, 10);
        this.lbldocno.Name = StringTable.elf(1331051140);
        this.lbldocno.Size = new System.Drawing.Size(82, 14);
        this.lbldocno.TabIndex = 1;
        this.lbldocno.Text = StringTable.elf(1331061048);
        this.lbldocno.UseVisualThemeForForeground = false;
        // 
        // edocno
        // 
        this.edocno.BackColor = System.Drawing.Color.White;
        this.edocno.DataType = teldeVex.FieldDataType.Text;
        this.edocno.FormatString = string.Empty;
        this.edocno.Label = null;
        this.edocno.Location = new System.Drawing.Point(92, 7);
        this.edocno.Mandatory = false;
        this.edocno.Name = StringTable.elf(1331088488);
        this.edocno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.edocno.Size = new System.Drawing.Size(100, 20);
        this.edocno.TabIndex = 0;
        // 
        // tabList
        // 
        this.tabList.ActiveControl = null;
        this.tabList.Controls.Add(this.TransList);
        this.tabList.KeyTip = null;
        this.tabList.Name = StringTable.elf(1331060803);
        this.tabList.Size = new System.Drawing.Size(864, 459);
        this.tabList.TabIndex = 0;
        this.tabList.Text = StringTable.elf(1331060803);
        // 
        // TransList
        // 
        this.TransList.BackColor = System.Drawing.Color.Transparent;
        this.TransList.ColTypes = null;
        this.TransList.Columns = null;
        this.TransList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TransList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.TransList.Location = new System.Drawing.Point(0, 0);
        this.TransList.LocTitles = null;
        this.TransList.Name = StringTable.elf(1331060816);
        this.TransList.ShowContextMenu = false;
        this.TransList.Size = new System.Drawing.Size(864, 459);
        this.TransList.TabIndex = 2;
        this.TransList.Titles = null;
        // 
        // tabRemarks
        // 
        this.tabRemarks.ActiveControl = null;
        this.tabRemarks.Controls.Add(this.eremarks);
        this.tabRemarks.KeyTip = null;
        this.tabRemarks.Name = StringTable.elf(1331060838);
        this.tabRemarks.Size = new System.Drawing.Size(864, 459);
        this.tabRemarks.TabIndex = 2;
        this.tabRemarks.Text = StringTable.elf(1331060855);
        // 
        // eremarks
        // 
        this.eremarks.BackColor = System.Drawing.Color.White;
        this.eremarks.DataType = teldeVex.FieldDataType.Text;
        this.eremarks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.eremarks.FormatString = string.Empty;
        this.eremarks.Label = null;
        this.eremarks.Location = new System.Drawing.Point(0, 0);
        this.eremarks.Mandatory = false;
        this.eremarks.MaxLength = 500;
        this.eremarks.Multiline = true;
        this.eremarks.Name = StringTable.elf(1331060875);
        this.eremarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.eremarks.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.eremarks.Size = new System.Drawing.Size(864, 459);
        this.eremarks.TabIndex = 7;
        // 
        // StockTransactionForm
        // 
        this.ClientSize = new System.Drawing.Size(880, 554);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331104389);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331104428);
        this.Load += new System.EventHandler(this.StockTransactionForm_Load);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabDesc.ResumeLayout(false);
        this.tabDesc.PerformLayout();
        this.tabGrid.ResumeLayout(false);
        this.tabLineDetail.ResumeLayout(false);
        this.tabLineDetail.PerformLayout();
        this.tabList.ResumeLayout(false);
        this.tabRemarks.ResumeLayout(false);
        this.tabRemarks.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Runs once when the form loads. It configures and fills the document list, starts a new
    /// document, selects the first tabs, builds the grid columns and unit lists, then focuses the
    /// first cell.
    /// </summary>
    private void StockTransactionForm_Load(object sender, EventArgs e)
    {
        TransList.Titles = StringTable.elf(1331104435);
        TransList.Columns = StringTable.elf(1331131674);
        TransList.ColSeq = StringTable.elf(1331131740);

        // The list filter is the concatenation of fixed text with the current company id and year
        // id, so only documents for the logged-in company and year are listed.
        TransList.Init(StringTable.elf(1331104251), StringTable.elf(1331049501) + UserProfile.compid
            + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1331131752));

        New();

        tabMain.SelectFirstTab();
        tabLines.SelectFirstTab();

        focusctrl = edocno;
        // InitGrid must come before LoadUnits, because LoadUnits adds items to the grid combo
        // column that InitGrid creates.
        InitGrid();
        LoadUnits();
        Grid.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Adds fifteen visible columns, then eight zero-width columns. The zero-width columns hold the
    /// serial number, item id, location id, project id, phase id, cost type id, header key and line
    /// key that the handlers read and write. It then binds the grid to its detail record and key
    /// name and loads the transaction types.
    /// </summary>
    private void InitGrid()
    {
        Grid.AddColumn(StringTable.elf(1331070279), StringTable.elf(1331131768), RSGColType.ComboBox, 80, 15, true, false);
        Grid.AddColumn(StringTable.elf(1331099411), StringTable.elf(1331046509), RSGColType.Button, 100, 15, true, false);
        Grid.AddColumn(StringTable.elf(1331099427), StringTable.elf(1331053855), RSGColType.Text, 180, 50, true, true);
        Grid.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), RSGColType.ComboBox, 60, 15, true, false);
        Grid.AddColumn(StringTable.elf(1331104279), StringTable.elf(1331099596), RSGColType.Button, 90, 50, true, false);
        Grid.AddColumn(StringTable.elf(1331104267), StringTable.elf(1331131785), RSGColType.Number, 100, 15, false, true);
        Grid.AddColumn(StringTable.elf(1331131803), StringTable.elf(1331072446), RSGColType.Number, 60, 10, true, false);
        Grid.AddColumn(StringTable.elf(1331104294), StringTable.elf(1331072476), RSGColType.Currency, 50, 10, false, false);
        Grid.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Currency, 70, 10, false, false);
        Grid.AddColumn(StringTable.elf(1331088707), StringTable.elf(1331047169), RSGColType.Button, 100, 15, false, false);
        Grid.AddColumn(StringTable.elf(1331088434), StringTable.elf(1331047190), RSGColType.Text, 150, 50, false, true);
        Grid.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), RSGColType.Button, 100, 15, false, false);
        Grid.AddColumn(StringTable.elf(1331110485), StringTable.elf(1331071324), RSGColType.Text, 100, 50, false, true);
        Grid.AddColumn(StringTable.elf(1331100317), StringTable.elf(1331071436), RSGColType.Button, 100, 15, false, false);
        Grid.AddColumn(StringTable.elf(1331104562), StringTable.elf(1331071470), RSGColType.Text, 130, 50, false, true);

        // The columns from here on have width 0, so they carry values the user cannot see or edit.
        // The handlers above fill the id columns from the picked list rows.
        Grid.AddColumn(StringTable.elf(1331071001), StringTable.elf(1331071001), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331099576), StringTable.elf(1331099576), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331046918), StringTable.elf(1331046918), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331131752), StringTable.elf(1331131752), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        Grid.AddColumn(StringTable.elf(1331131821), StringTable.elf(1331131821), 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);

        Grid.EditDataSource = StringTable.elf(1331131836);
        // The grid is bound with an ItemConDetail record and the header-key column name. AfterSave
        // later fills that column with curtab.ID.
        Grid.InitGrid(new ItemConDetail(), StringTable.elf(1331131752));
        // Locks the combo of grid column 1.
        Grid.ComboBox(1).Locked = true;

        // Called last, because it adds items to the transaction-type grid combo created above.
        LoadTransTypes();
    }

    /// <summary>
    /// Copies every unit row matching the filter from the shared global query into both the grid's
    /// unit combo and eunit. Each entry is an ObjStructUnits holding the id and code.
    /// </summary>
    private void LoadUnits()
    {
        // Moves the shared query to its first record before filtering. Other code may have moved
        // it.
        QueryCache.GlobalQuery.First();
        System.Data.DataRow[] rows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
        for (int i = 0; i < rows.Length; i++)
        {
            ObjStructUnits unit = default(ObjStructUnits);
            unit.unitid = Convert.ToInt32(rows[i][StringTable.elf(1331053976)]);
            unit.unitcode = rows[i][StringTable.elf(1331053999)].ToString();
            Grid.ComboBox(StringTable.elf(1331053999)).Items.Add(unit);
            eunit.Items.Add(unit);
        }
    }

    /// <summary>
    /// Walks the shared config query from its first record, Count times. Each record becomes an
    /// ObjStruct with a name and id, added to both the grid's transaction-type combo and
    /// etranstype.
    /// </summary>
    private void LoadTransTypes()
    {
        QueryCache.ConfigQuery.First();
        for (int i = 0; i < QueryCache.ConfigQuery.Count; i++)
        {
            ObjStruct transType = default(ObjStruct);
            transType.objname = QueryCache.ConfigQuery.GetString(StringTable.elf(1331131768));
            transType.objid = QueryCache.ConfigQuery.GetInt32(StringTable.elf(1331131849));
            // Next is called after both fields are read. The struct already holds the current
            // record's values, so advancing before the two Add calls does not change what is
            // added.
            QueryCache.ConfigQuery.Next();
            Grid.ComboBox(StringTable.elf(1331131768)).Items.Add(transType);
            etranstype.Items.Add(transType);
        }
    }

    /// <summary>
    /// Handles a pick in a grid combo. For the unit column it writes the picked unit code into the
    /// cell. For the transaction-type column it applies the type's locking rules, then clears the
    /// type again if the row would duplicate another.
    /// </summary>
    private void Grid_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        if (Grid.ActiveCell.Col == Grid.IndexOf(StringTable.elf(1331053999)))
        {
            // SelectedIndex of -1 means nothing was picked, so the cell keeps its text.
            if (Grid.ComboBox(StringTable.elf(1331053999)).SelectedIndex == -1)
            {
                return;
            }
            ObjStructUnits unit = (ObjStructUnits)Grid.ComboBox(StringTable.elf(1331053999)).Items[Grid.ComboBox(StringTable.elf(1331053999)).SelectedIndex];
            int row = Grid.ActiveCell.Row;
            Grid.Cell(row, StringTable.elf(1331053999)).Text = unit.unitcode;
        }
        if (Grid.ActiveCell.Col == Grid.IndexOf(StringTable.elf(1331131768)))
        {
            ApplyTransType();
            int row = Grid.ActiveCell.Row;
            // The duplicate key is the triple of transaction type, item id and location id. For
            // example, two rows with the same type, item 42 and location 7 collide, and this row's
            // type is blanked.
            if (IsDuplicate(Grid.Cell(row, StringTable.elf(1331131768)).Text, Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue, Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue))
            {
                Grid.Cell(row, StringTable.elf(1331131768)).Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Handles the button cells. Each branch opens a picker at the cell's screen position and, when
    /// a row comes back, copies its fields into the row. The item and location branches first
    /// reject a triple that already exists. Picking a project blanks phase and cost type, and
    /// picking a phase blanks cost type, because each list depends on the level above it.
    /// </summary>
    private void Grid_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        if (e.Col == Grid.IndexOf(StringTable.elf(1331046509)))
        {
            System.Drawing.Point location = Grid.Cell(e.Row, e.Col).Bounds.Location;
            System.Data.DataRow[] items = Item.ShowList(Grid, location, 0, string.Empty, StringTable.elf(1331105668));
            if (items != null)
            {
                // Checks the picked item's id together with the row's current type and location
                // before anything is written, so a duplicate leaves the row unchanged.
                if (IsDuplicate(Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131768)).Text, Convert.ToInt32(items[0][StringTable.elf(1331053922)]), Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue))
                {
                    return;
                }
                Grid.Cell(e.Row, StringTable.elf(1331046509)).Text = items[0][StringTable.elf(1331046509)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331053855)).Text = items[0][StringTable.elf(1331053855)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331053922)).Text = items[0][StringTable.elf(1331053922)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331053999)).Text = items[0][StringTable.elf(1331053999)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331072476)).Text = items[0][StringTable.elf(1331072476)].ToString();
            }
            // The balance is only recomputed once a location id is set. Without one, the stock
            // query has no location to match.
            if (Grid.Cell(e.Row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(e.Row);
            }
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331047169)))
        {
            System.Drawing.Point location = Grid.Cell(e.Row, e.Col).Bounds.Location;
            System.Data.DataRow[] projects = Projects.ShowList(Grid, location);
            if (projects != null)
            {
                Grid.Cell(e.Row, StringTable.elf(1331047169)).Text = projects[0][StringTable.elf(1331047169)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331047190)).Text = projects[0][StringTable.elf(1331047190)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331046918)).Text = projects[0][StringTable.elf(1331046918)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331071268)).Text = string.Empty;
                Grid.Cell(e.Row, StringTable.elf(1331071324)).Text = string.Empty;
                Grid.Cell(e.Row, StringTable.elf(1331071436)).Text = string.Empty;
                Grid.Cell(e.Row, StringTable.elf(1331071470)).Text = string.Empty;
            }
        }
        // A phase list needs a project, so the project cell must be filled first. The phases
        // offered are filtered by the hidden project id of this row.
        if (e.Col == Grid.IndexOf(StringTable.elf(1331071268)))
        {
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331047169)).Text == string.Empty)
            {
                Msg.Warning(StringTable.elf(1331131864));
                return;
            }
            System.Drawing.Point location = Grid.Cell(e.Row, e.Col).Bounds.Location;
            int projectId = Grid.Cell(e.Row, StringTable.elf(1331046918)).IntegerValue;
            System.Data.DataRow[] phases = ProjPhases.ShowList(Grid, location, projectId);
            if (phases != null)
            {
                Grid.Cell(e.Row, StringTable.elf(1331071268)).Text = phases[0][StringTable.elf(1331071268)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331071324)).Text = phases[0][StringTable.elf(1331071324)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331071401)).Text = phases[0][StringTable.elf(1331071401)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331071436)).Text = string.Empty;
                Grid.Cell(e.Row, StringTable.elf(1331071470)).Text = string.Empty;
            }
        }
        // A cost type list is filtered by both the hidden phase id and project id, so project and
        // phase must both be set. Each missing one gives its own warning.
        if (e.Col == Grid.IndexOf(StringTable.elf(1331071436)))
        {
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331047169)).Text == string.Empty)
            {
                Msg.Warning(StringTable.elf(1331131864));
                return;
            }
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331071268)).Text == string.Empty)
            {
                Msg.Warning(StringTable.elf(1331131437));
                return;
            }
            System.Drawing.Point location = Grid.Cell(e.Row, e.Col).Bounds.Location;
            int phaseId = Grid.Cell(e.Row, StringTable.elf(1331071401)).IntegerValue;
            int projectId = Grid.Cell(e.Row, StringTable.elf(1331046918)).IntegerValue;
            System.Data.DataRow[] costTypes = ProjCostTypes.ShowList(Grid, location, phaseId, projectId);
            if (costTypes != null)
            {
                Grid.Cell(e.Row, StringTable.elf(1331071436)).Text = costTypes[0][StringTable.elf(1331071436)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331071470)).Text = costTypes[0][StringTable.elf(1331071470)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331037908)).Text = costTypes[0][StringTable.elf(1331037908)].ToString();
            }
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331099596)))
        {
            System.Drawing.Point location = Grid.Cell(e.Row, e.Col).Bounds.Location;
            System.Data.DataRow[] locations = StockLocation.ShowList(Grid, location);
            if (locations != null)
            {
                if (IsDuplicate(Grid.Cell(e.Row, StringTable.elf(1331131768)).Text, Grid.Cell(e.Row, StringTable.elf(1331053922)).IntegerValue, Convert.ToInt32(locations[0][StringTable.elf(1331099576)])))
                {
                    return;
                }
                Grid.Cell(e.Row, StringTable.elf(1331099596)).Text = locations[0][StringTable.elf(1331099596)].ToString();
                Grid.Cell(e.Row, StringTable.elf(1331099576)).Text = locations[0][StringTable.elf(1331099576)].ToString();
            }
            // Unlike the item branch, the location branch recomputes the balance even when the
            // picker is cancelled.
            UpdateBalance(e.Row);
        }
    }

    /// <summary>
    /// Deletes the active grid row and refreshes the footer total. In edit mode (iMode 1) it first
    /// gives the grid the document date and the name of the line-key column, which it can use for
    /// the stored line being removed.
    /// </summary>
    private void btnDeleteRow_Click(object sender, EventArgs e)
    {
        if (iMode == 1)
        {
            Grid.stockdate = edate.Value;
            Grid.stockkeyidname = StringTable.elf(1331131821);
        }
        Grid.DeleteRow(Grid.ActiveCell.Row, 0);
        UpdateTotal();
    }

    /// <summary>
    /// On any click in the grid, fills defaults into the active row. When a header project is set,
    /// the row has no project, and its type is one of the pair that AfterValidata requires a
    /// project for, the header project code, name and id are copied in. A row without a positive
    /// location id gets the user's default location.
    /// </summary>
    private void Grid_Click(object sender, EventArgs e)
    {
        if (eproject.Text != string.Empty && lprojectid.Text != string.Empty)
        {
            int row = Grid.ActiveCell.Row;
            if (Grid.Cell(row, StringTable.elf(1331047169)).Text == string.Empty)
            {
                if (Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331096248) || Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131440))
                {
                    Grid.Cell(row, StringTable.elf(1331047169)).Text = eproject.Text;
                    Grid.Cell(row, StringTable.elf(1331047190)).Text = eprojname.Text;
                    Grid.Cell(row, StringTable.elf(1331046918)).Text = lprojectid.Text;
                }
            }
        }
        if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue <= 0)
        {
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099596)).Text = UserProfile.locname;
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).Text = UserProfile.locid.ToString();
        }
    }

    /// <summary>
    /// Item picker on the detail tab. It fills code, description, unit, quantity and rate from the
    /// item row, applies the unit's read-only rules, pushes the values and the item id to the
    /// active grid row, then refreshes the balance and shows it in ebalance.
    /// </summary>
    private void eitemcode_CustomDropDown(object sender)
    {
        System.Data.DataRow[] items = Item.ShowList(eitemcode, null, 0, string.Empty, StringTable.elf(1331105668));
        if (items != null)
        {
            eitemcode.Text = items[0][StringTable.elf(1331046509)].ToString();
            eitemdesc.Text = items[0][StringTable.elf(1331053855)].ToString();
            eunit.Text = items[0][StringTable.elf(1331053999)].ToString();
            eqty.Text = items[0][StringTable.elf(1331072446)].ToString();
            erate.Text = items[0][StringTable.elf(1331072476)].ToString();
            // SetUnitMode runs before quantity and rate are copied to the grid, so any values it
            // forces for the special unit are the ones written.
            SetUnitMode();
            Grid.SetActiveVal(StringTable.elf(1331046509), eitemcode.Text);
            Grid.SetActiveVal(StringTable.elf(1331053855), eitemdesc.Text);
            Grid.SetActiveVal(StringTable.elf(1331053999), eunit.Text);
            Grid.SetActiveVal(StringTable.elf(1331072446), eqty.DoubleValue.ToString());
            Grid.SetActiveVal(StringTable.elf(1331072476), erate.DoubleValue.ToString());
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331053922)).Text = items[0][StringTable.elf(1331053922)].ToString();
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(Grid.ActiveCell.Row);
            }
            ebalance.Text = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131785)).Text;
        }
    }

    /// <summary>
    /// Unit picker on the detail tab. It sets the unit and the quantity from the unit row, then
    /// applies SetUnitMode before copying quantity and rate into the grid.
    /// </summary>
    private void eunit_CustomDropDown(object sender)
    {
        System.Data.DataRow[] units = Units.ShowList(eunit, null, StringTable.elf(1331131458));
        if (units != null)
        {
            eunit.Text = units[0][StringTable.elf(1331053999)].ToString();
            eqty.Text = units[0][StringTable.elf(1331072446)].ToString();
            Grid.SetActiveVal(StringTable.elf(1331053999), eunit.Text);
            SetUnitMode();
            Grid.SetActiveVal(StringTable.elf(1331072446), eqty.DoubleValue.ToString());
            Grid.SetActiveVal(StringTable.elf(1331072476), erate.DoubleValue.ToString());
        }
    }

    /// <summary>
    /// Location picker on the detail tab. It writes the location name and id to the active row and
    /// refreshes the balance when the id is nonzero.
    /// </summary>
    private void elocation_CustomDropDown(object sender)
    {
        System.Data.DataRow[] locations = StockLocation.ShowList(elocation, null);
        if (locations != null)
        {
            elocation.Text = locations[0][StringTable.elf(1331099596)].ToString();
            Grid.SetActiveVal(StringTable.elf(1331099596), elocation.Text);
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).Text = locations[0][StringTable.elf(1331099576)].ToString();
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(Grid.ActiveCell.Row);
            }
            ebalance.Text = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131785)).Text;
        }
    }

    /// <summary>
    /// Line-project picker on the detail tab. It writes the project code, name and id to the active
    /// row, then blanks phase and cost type. Their TextChanged handlers also blank the matching
    /// grid cells.
    /// </summary>
    private void elineproject_CustomDropDown(object sender)
    {
        System.Data.DataRow[] projects = Projects.ShowList(elineproject, null);
        if (projects != null)
        {
            elineproject.Text = projects[0][StringTable.elf(1331047169)].ToString();
            elineprojname.Text = projects[0][StringTable.elf(1331047190)].ToString();
            Grid.SetActiveVal(StringTable.elf(1331047190), elineprojname.Text);
            Grid.SetActiveVal(StringTable.elf(1331047169), elineproject.Text);
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331046918)).Text = projects[0][StringTable.elf(1331046918)].ToString();
            ephase.Text = string.Empty;
            ephasename.Text = string.Empty;
            ecosttype.Text = string.Empty;
            ecosttypename.Text = string.Empty;
        }
    }

    /// <summary>
    /// Phase picker on the detail tab. It needs a line project and filters phases by the active
    /// row's hidden project id. Picking a phase blanks the cost type fields.
    /// </summary>
    private void ephase_CustomDropDown(object sender)
    {
        if (elineproject.Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1331131864));
            return;
        }
        int projectId = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331046918)).IntegerValue;
        System.Data.DataRow[] phases = ProjPhases.ShowList(ephase, null, projectId);
        if (phases != null)
        {
            ephase.Text = phases[0][StringTable.elf(1331071268)].ToString();
            ephasename.Text = phases[0][StringTable.elf(1331071324)].ToString();
            Grid.SetActiveVal(StringTable.elf(1331071268), ephase.Text);
            Grid.SetActiveVal(StringTable.elf(1331071324), ephasename.Text);
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331071401)).Text = phases[0][StringTable.elf(1331071401)].ToString();
            ecosttype.Text = string.Empty;
            ecosttypename.Text = string.Empty;
        }
    }

    /// <summary>
    /// Cost-type picker on the detail tab. It needs both project and phase, filters by the row's
    /// hidden phase and project ids, and stores the picked cost type id in the hidden column.
    /// </summary>
    private void ecosttype_CustomDropDown(object sender)
    {
        if (elineproject.Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1331131864));
            return;
        }
        if (ephase.Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1331131437));
            return;
        }
        int projectId = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331046918)).IntegerValue;
        int phaseId = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        System.Data.DataRow[] costTypes = ProjCostTypes.ShowList(ecosttype, null, phaseId, projectId);
        if (costTypes != null)
        {
            ecosttype.Text = costTypes[0][StringTable.elf(1331071436)].ToString();
            ecosttypename.Text = costTypes[0][StringTable.elf(1331071470)].ToString();
            Grid.SetActiveVal(StringTable.elf(1331071436), ecosttype.Text);
            Grid.SetActiveVal(StringTable.elf(1331071470), ecosttypename.Text);
            Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331037908)).Text = costTypes[0][StringTable.elf(1331037908)].ToString();
        }
    }

    /// <summary>
    /// Switches which detail fields the user may type into. For one particular unit value, quantity
    /// and rate are made read-only and set to a fixed text, and amount becomes editable. For any
    /// other unit, amount is derived and quantity and rate are editable. Grid_CellChange applies
    /// the same rule to the grid cells.
    /// </summary>
    private void SetUnitMode()
    {
        if (eunit.Text == StringTable.elf(1331070020))
        {
            eqty.ReadOnly = true;
            erate.ReadOnly = true;
            eqty.Text = StringTable.elf(1331048286);
            erate.Text = StringTable.elf(1331048286);
            eamount.ReadOnly = false;
            return;
        }
        eqty.ReadOnly = false;
        erate.ReadOnly = false;
        eamount.ReadOnly = true;
    }

    /// <summary>
    /// When the line-detail tab is shown, copies every field of the active grid row into the detail
    /// controls. Because those controls' TextChanged handlers write to the active row, these
    /// assignments also flow back into it. eamount is assigned last from the row's amount cell.
    /// </summary>
    private void tabLines_SelectedTabPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e)
    {
        int row = Grid.ActiveCell.Row;
        if (tabLines.SelectedTabPage == tabLineDetail)
        {
            etranstype.Text = Grid.Cell(row, StringTable.elf(1331131768)).Text;
            eitemcode.Text = Grid.Cell(row, StringTable.elf(1331046509)).Text;
            eunit.Text = Grid.Cell(row, StringTable.elf(1331053999)).Text;
            eqty.Text = Grid.Cell(row, StringTable.elf(1331072446)).DoubleValue.ToString();
            erate.Text = Grid.Cell(row, StringTable.elf(1331072476)).DoubleValue.ToString();
            eitemdesc.Text = Grid.Cell(row, StringTable.elf(1331053855)).Text;
            elineproject.Text = Grid.Cell(row, StringTable.elf(1331047169)).Text;
            elineprojname.Text = Grid.Cell(row, StringTable.elf(1331047190)).Text;
            ephase.Text = Grid.Cell(row, StringTable.elf(1331071268)).Text;
            ephasename.Text = Grid.Cell(row, StringTable.elf(1331071324)).Text;
            ecosttype.Text = Grid.Cell(row, StringTable.elf(1331071436)).Text;
            ecosttypename.Text = Grid.Cell(row, StringTable.elf(1331071470)).Text;
            elocation.Text = Grid.Cell(row, StringTable.elf(1331099596)).Text;
            eamount.Text = Grid.Cell(row, StringTable.elf(1331046515)).DoubleValue.ToString();
            ebalance.Text = Grid.Cell(row, StringTable.elf(1331131785)).DoubleValue.ToString();
        }
    }

    /// <summary>
    /// The TextChanged handlers from here down keep the active grid row in step with each detail
    /// control, one column per control.
    /// </summary>
    private void etranstype_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331131768), etranstype.Text);
    }

    private void eitemcode_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331046509), eitemcode.Text);
    }

    private void eitemdesc_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331053855), eitemdesc.Text);
    }

    private void eunit_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331053999), eunit.Text);
    }

    /// <summary>
    /// Quantity and rate changes both rewrite eamount as their product. For example, quantity 4 and
    /// rate 2.5 give 10, and eamount's own handler then stores it in the grid.
    /// </summary>
    private void eqty_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331072446), eqty.DoubleValue.ToString());
        eamount.Text = (eqty.DoubleValue * erate.DoubleValue).ToString();
    }

    private void erate_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331072476), erate.DoubleValue.ToString());
        eamount.Text = (eqty.DoubleValue * erate.DoubleValue).ToString();
    }

    private void eamount_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331046515), eamount.DoubleValue.ToString());
    }

    private void elocation_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331099596), elocation.Text);
    }

    private void elineproject_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331047169), elineproject.Text);
    }

    private void elineprojname_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331047190), elineprojname.Text);
    }

    private void ephase_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331071268), ephase.Text);
    }

    private void ephasename_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331071324), ephasename.Text);
    }

    private void ecosttype_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331071436), ecosttype.Text);
    }

    private void ecosttypename_TextChanged(object sender, EventArgs e)
    {
        Grid.SetActiveVal(StringTable.elf(1331071470), ecosttypename.Text);
    }

    /// <summary>
    /// When the selected type is one of a particular pair, the line's project, phase and cost type
    /// are blanked and their pickers disabled. Any other type re-enables them. Both paths recompute
    /// the balance when a location id is set and copy it into ebalance, since the balance query
    /// depends on the type.
    /// </summary>
    private void etranstype_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (etranstype.Text == StringTable.elf(1331131479) || etranstype.Text == StringTable.elf(1331131489))
        {
            elineproject.Text = string.Empty;
            elineprojname.Text = string.Empty;
            ephase.Text = string.Empty;
            ephasename.Text = string.Empty;
            ecosttype.Text = string.Empty;
            ecosttypename.Text = string.Empty;
            elineproject.Enabled = false;
            ephase.Enabled = false;
            ecosttype.Enabled = false;
            if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(Grid.ActiveCell.Row);
            }
            ebalance.Text = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131785)).Text;
            return;
        }
        elineproject.Enabled = true;
        ephase.Enabled = true;
        ecosttype.Enabled = true;
        if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331099576)).IntegerValue != 0)
        {
            UpdateBalance(Grid.ActiveCell.Row);
        }
        ebalance.Text = Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131785)).Text;
    }

    /// <summary>
    /// Pre-save check; false stops the save. It runs the grid's own validation, assigns the
    /// document number in new mode, then checks each line. Lines whose type is one of a particular
    /// pair must have project, phase and cost type; missing cells turn pink. Every line's balance
    /// must cover its quantity. Only the first failing line is reported.
    /// </summary>
    public bool AfterValidata()
    {
        if (!Grid.Validata(true))
        {
            return false;
        }
        // In new mode (iMode 0) with automatic numbering, a fresh number and sequence are drawn
        // here at save time. The shown number is replaced only if the two differ.
        if (iMode == 0)
        {
            string docNo = edocno.Text;
            int docSeq = 0;
            if (Document.IsAuto(StringTable.elf(1331131509)))
            {
                docNo = Document.NewID(StringTable.elf(1331131509), ref docSeq, StringTable.elf(1331102842), true);
                curtab.SetValue(StringTable.elf(1331063847), docSeq);
            }
            if (edocno.Text != docNo)
            {
                edocno.Text = docNo;
            }
        }
        // Row 0 is the fixed header row (FixedRows is 1), so data rows start at 1.
        for (int row = 1; row < Grid.Rows; row++)
        {
            if (Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331096248) || Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131440))
            {
                // With no project, phase and cost type are also marked when empty, so all missing
                // fields on the row show at once before the single warning.
                if (Grid.Cell(row, StringTable.elf(1331047169)).Text == string.Empty)
                {
                    Grid.Cell(row, StringTable.elf(1331047169)).BackColor = System.Drawing.Color.Pink;
                    if (Grid.Cell(row, StringTable.elf(1331071268)).Text == string.Empty)
                    {
                        Grid.Cell(row, StringTable.elf(1331071268)).BackColor = System.Drawing.Color.Pink;
                        Grid.Cell(row, StringTable.elf(1331071324)).BackColor = System.Drawing.Color.Pink;
                    }
                    if (Grid.Cell(row, StringTable.elf(1331071436)).Text == string.Empty)
                    {
                        Grid.Cell(row, StringTable.elf(1331071436)).BackColor = System.Drawing.Color.Pink;
                        Grid.Cell(row, StringTable.elf(1331071470)).BackColor = System.Drawing.Color.Pink;
                    }
                    Msg.Warning(StringTable.elf(1331131522));
                    return false;
                }
                if (Grid.Cell(row, StringTable.elf(1331071268)).Text == string.Empty)
                {
                    Grid.Cell(row, StringTable.elf(1331071268)).BackColor = System.Drawing.Color.Pink;
                    Grid.Cell(row, StringTable.elf(1331071324)).BackColor = System.Drawing.Color.Pink;
                    if (Grid.Cell(row, StringTable.elf(1331071436)).Text == string.Empty)
                    {
                        Grid.Cell(row, StringTable.elf(1331071436)).BackColor = System.Drawing.Color.Pink;
                        Grid.Cell(row, StringTable.elf(1331071470)).BackColor = System.Drawing.Color.Pink;
                    }
                    Msg.Warning(StringTable.elf(1331131522));
                    return false;
                }
                if (Grid.Cell(row, StringTable.elf(1331071436)).Text == string.Empty)
                {
                    Grid.Cell(row, StringTable.elf(1331071436)).BackColor = System.Drawing.Color.Pink;
                    Grid.Cell(row, StringTable.elf(1331071470)).BackColor = System.Drawing.Color.Pink;
                    Msg.Warning(StringTable.elf(1331131522));
                    return false;
                }
            }
            // Fails when the available balance is below the line quantity. For example, balance 5
            // and quantity 8 fails, while balance 8 and quantity 8 passes.
            if (Grid.Cell(row, StringTable.elf(1331131785)).DoubleValue < Grid.Cell(row, StringTable.elf(1331072446)).DoubleValue)
            {
                Grid.Cell(row, StringTable.elf(1331131785)).BackColor = System.Drawing.Color.Pink;
                Msg.Warning(StringTable.elf(1331131587));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Post-save step. It renumbers the serial column, stamps every row's header-key column with
    /// the saved curtab.ID, and writes the lines under the current user id. It then recalculates
    /// stock for each line that has an item id, for the item, location, company, year and document
    /// date.
    /// </summary>
    public void AfterSave()
    {
        Grid.UpdateSrNo(Grid.IndexOf(StringTable.elf(1331071001)));
        Grid.Fill(StringTable.elf(1331131752), curtab.ID, 0);
        Grid.Update(UserProfile.userid);
        tabLines.SelectFirstTab();
        // Lines with item id 0 are skipped, so empty rows trigger no stock recalculation.
        for (int row = 1; row < Grid.Rows; row++)
        {
            System.Data.OleDb.OleDbParameter itemParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331053922), Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue);
            System.Data.OleDb.OleDbParameter locParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331099576), Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue);
            System.Data.OleDb.OleDbParameter compParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331043289), UserProfile.compid);
            System.Data.OleDb.OleDbParameter yearParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331051979), UserProfile.yearid);
            System.Data.OleDb.OleDbParameter dateParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331132170), edate.Value);
            System.Data.OleDb.OleDbParameter typeParam = new System.Data.OleDb.OleDbParameter(StringTable.elf(1331131768), Grid.Cell(row, StringTable.elf(1331131768)).Text);
            if (Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue != 0)
            {
                // For two database types the recalculation runs as two stored procedures. The
                // second also takes the transaction type. Other types use the equivalent SQLUtils
                // calls with the item id, location id, date and type.
                if (ConnectionInfo.dbtype == StringTable.elf(1331132187) || ConnectionInfo.dbtype == StringTable.elf(1331132202))
                {
                    SQLUtils.ExecuteProc(StringTable.elf(1331132218), new System.Data.OleDb.OleDbParameter[] { itemParam, locParam, compParam, yearParam, dateParam });
                    SQLUtils.ExecuteProc(StringTable.elf(1331132228), new System.Data.OleDb.OleDbParameter[] { itemParam, locParam, compParam, yearParam, typeParam, dateParam });
                }
                else
                {
                    SQLUtils.UpdateStock(Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue, Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue, edate.Value);
                    SQLUtils.UpdateTypeStock(Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue, Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue, edate.Value, Grid.Cell(row, StringTable.elf(1331131768)).Text);
                }
            }
        }
    }

    /// <summary>
    /// Loads the lines of the document being edited by curtab.ID, then focuses the first cell.
    /// </summary>
    public void AfterEdit()
    {
        Grid.Edit(curtab.ID, string.Empty, string.Empty, true);
        Grid.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Prepares a new document. With automatic numbering it shows the next number read-only and
    /// stores its sequence. Otherwise the number is typed and the sequence is 0. Status, user and
    /// an empty grid are then reset.
    /// </summary>
    public void AfterNew()
    {
        int docSeq = 0;
        if (Document.IsAuto(StringTable.elf(1331131509)))
        {
            edocno.Text = Document.NewID(StringTable.elf(1331131509), ref docSeq, StringTable.elf(1331102842), true);
            curtab.SetValue(StringTable.elf(1331063847), docSeq);
            edocno.ReadOnly = true;
        }
        else
        {
            edocno.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        estatus.SelectedIndex = 0;
        euser.Text = UserProfile.username;
        luserid.Text = UserProfile.userid.ToString();
        Grid.New();
        Grid.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Captures the selected document's date and its line rows before deletion, while they can
    /// still be read. It always returns true, so deletion proceeds.
    /// </summary>
    public bool BeforeDelete()
    {
        System.Data.DataRow selected = TransList.GetSelRow();
        deletedDate = Convert.ToDateTime(selected[StringTable.elf(1331102842)]);
        deletedItems = SQLQuery.GetTable(StringTable.elf(1331132242) + TransList.GetSelItemId(), null);
        return true;
    }

    /// <summary>
    /// Recalculates stock for the lines captured in BeforeDelete, using the captured date.
    /// </summary>
    public bool AfterDelete()
    {
        Invent.UpdateStock(deletedItems, deletedDate);
        return true;
    }

    /// <summary>
    /// Previews the report for the document selected in the list, filtered by its id and the
    /// company id, passing the company name as the report parameter. An id of 0 or less warns and
    /// stops. A query with no rows shows nothing.
    /// </summary>
    public void Print()
    {
        int id = TransList.GetSelItemId();
        if (id <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        System.Data.DataTable report = SQLQuery.GetTable(StringTable.elf(1331132319) + id + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1331132356), null);
        if (report.Rows.Count > 0)
        {
            string[] paramNames = new string[] { StringTable.elf(1331040629) };
            string[] paramValues = new string[] { UserProfile.compname };
            ReportExporter.PreviewReportFile(report, StringTable.elf(1331040579), StringTable.elf(1331132398), paramNames, paramValues, StringTable.elf(1331104428));
        }
    }

    /// <summary>
    /// User picker. It shows the user name and keeps the id in the hidden luserid.
    /// </summary>
    private void euser_CustomDropDown(object sender)
    {
        System.Data.DataRow[] users = Users.ShowList(euser, null);
        if (users != null)
        {
            euser.Text = users[0][StringTable.elf(1331038678)].ToString();
            luserid.Text = users[0][StringTable.elf(1331067200)].ToString();
        }
    }

    /// <summary>
    /// Contract picker. It needs a nonzero header project id and lists that project's contracts.
    /// The contract code, name and hidden id are filled from the picked row.
    /// </summary>
    private void econtract_CustomDropDown(object sender)
    {
        if (lprojectid.IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331088986));
            return;
        }
        System.Data.DataRow[] contracts = ProjContract.ShowList(econtract, lprojectid.IntegerValue, string.Empty);
        if (contracts != null)
        {
            econtract.Text = contracts[0][StringTable.elf(1331047048)].ToString();
            econtractname.Text = contracts[0][StringTable.elf(1331089042)].ToString();
            lcontractid.Text = contracts[0][StringTable.elf(1331047419)].ToString();
        }
    }

    /// <summary>
    /// Contract-item picker. It needs both the header project id and a contract id, and lists items
    /// of that contract only.
    /// </summary>
    private void econtractitem_CustomDropDown(object sender)
    {
        if (lprojectid.IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331132407));
            return;
        }
        if (lcontractid.IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331089087));
            return;
        }
        System.Data.DataRow[] contractItems = ProjContractItem.ShowList(econtractitem, null, lcontractid.IntegerValue, StringTable.elf(1331041483));
        if (contractItems != null)
        {
            lcontractitemid.Text = contractItems[0][StringTable.elf(1331046934)].ToString();
            econtractitem.Text = contractItems[0][StringTable.elf(1331046509)].ToString();
            econtractitemdesc.Text = contractItems[0][StringTable.elf(1331046498)].ToString();
        }
    }

    /// <summary>
    /// Runs when the header project dropdown opens. It blanks every contract and contract-item
    /// field, then queries contracts for the current project id, company and year. If any exist,
    /// the first record is put into the contract fields. If none exist, the fields stay blank.
    /// </summary>
    private void eproject_CustomDropDown(object sender)
    {
        econtractname.Text = string.Empty;
        econtract.Text = string.Empty;
        lcontractid.Text = string.Empty;
        lcontractitemid.Text = string.Empty;
        econtractitemdesc.Text = string.Empty;
        econtractitem.Text = string.Empty;
        SQLQuery contractQuery = new SQLQuery(StringTable.elf(1331089143) + lprojectid.IntegerValue + StringTable.elf(1331087649) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, false);
        if (contractQuery.Count > 0)
        {
            econtract.Text = contractQuery.GetString(StringTable.elf(1331047048));
            econtractname.Text = contractQuery.GetString(StringTable.elf(1331089042));
            lcontractid.Text = contractQuery.GetString(StringTable.elf(1331047419));
        }
    }

    /// <summary>
    /// Reacts to grid edits column by column. Row 0 is the fixed header row and is ignored. A unit
    /// change switches which of amount, quantity and rate are locked. A quantity or rate change
    /// recomputes amount and the total. A type change reapplies locking. A change to the line-key
    /// column recomputes the balance.
    /// </summary>
    private void Grid_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (e.Row == 0)
        {
            return;
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331053999)))
        {
            // Same rule as SetUnitMode. For the special unit, amount is typed and quantity and
            // rate are locked and blanked. Otherwise amount is locked and reset to a fixed text
            // until quantity and rate recompute it.
            if (Grid.Cell(e.Row, StringTable.elf(1331053999)).Text == StringTable.elf(1331070020))
            {
                Grid.Cell(e.Row, StringTable.elf(1331046515)).Locked = false;
                Grid.Cell(e.Row, StringTable.elf(1331072446)).Locked = true;
                Grid.Cell(e.Row, StringTable.elf(1331072476)).Locked = true;
                Grid.Cell(e.Row, StringTable.elf(1331072446)).Text = string.Empty;
                Grid.Cell(e.Row, StringTable.elf(1331072476)).Text = string.Empty;
            }
            else
            {
                Grid.Cell(e.Row, StringTable.elf(1331046515)).Locked = true;
                Grid.Cell(e.Row, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
                Grid.Cell(e.Row, StringTable.elf(1331072446)).Locked = false;
                Grid.Cell(e.Row, StringTable.elf(1331072476)).Locked = false;
            }
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331072446)) || e.Col == Grid.IndexOf(StringTable.elf(1331072476)))
        {
            // Amount is quantity times rate, where an empty cell counts as its DoubleValue. For
            // example, 3 × 12.5 gives 37.5.
            double amount = Grid.Cell(e.Row, StringTable.elf(1331072446)).DoubleValue * Grid.Cell(e.Row, StringTable.elf(1331072476)).DoubleValue;
            Grid.Cell(e.Row, StringTable.elf(1331046515)).Text = amount.ToString();
            UpdateTotal();
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331131768)))
        {
            ApplyTransType();
        }
        if (e.Col == Grid.IndexOf(StringTable.elf(1331131821)))
        {
            UpdateBalance(e.Row);
        }
    }

    /// <summary>
    /// Rewrites the footer total as the grid's sum of the amount column. Nothing changes while the
    /// active row is the header row.
    /// </summary>
    private void UpdateTotal()
    {
        if (Grid.ActiveCell.Row == 0)
        {
            return;
        }
        etotal.Text = Grid.GetTotal(StringTable.elf(1331046515)).ToString();
    }

    /// <summary>
    /// Doubles every apostrophe so the text can sit inside a quoted SQL literal; null becomes an
    /// empty string. For example, O'Brien becomes O''Brien.
    /// </summary>
    private static string QuoteSafe(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    /// <summary>
    /// Computes the available balance for one line and writes it into the balance cell. The first
    /// query gets the stock for the row's type, item id and location id. In edit mode (iMode 1) a
    /// second query adds the quantity recorded under this document ID and line key. A negative sum
    /// is clamped to 0. For example, stock 7 plus a saved 3 gives 10, and stock -5 plus 2 gives 0.
    /// </summary>
    private void UpdateBalance(int row)
    {
        if (row == 0)
        {
            return;
        }
        double stock = 0d;
        double current = 0d;
        double balance = 0d;
        // The type text is the only string spliced into the SQL, so it is quoted first. The item
        // and location ids are integers.
        string transType = QuoteSafe(Grid.Cell(row, StringTable.elf(1331131768)).Text);
        SQLQuery stockQuery = new SQLQuery(false);
        stockQuery.Execute(StringTable.elf(1331131976) + transType
            + StringTable.elf(1331072855) + Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue
            + StringTable.elf(1331132047) + Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue, null);
        if (stockQuery.Count > 0)
        {
            stock = stockQuery.GetDouble(StringTable.elf(1331132057));
        }
        if (iMode == 1)
        {
            SQLQuery currentQuery = new SQLQuery(false);
            currentQuery.Execute(StringTable.elf(1331132078) + transType
                + StringTable.elf(1331072855) + Grid.Cell(row, StringTable.elf(1331053922)).IntegerValue
                + StringTable.elf(1331132047) + Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue
                + StringTable.elf(1331132113) + curtab.ID
                + StringTable.elf(1331132159) + Grid.Cell(row, StringTable.elf(1331131821)).IntegerValue, null);
            if (currentQuery.Count > 0)
            {
                current = currentQuery.GetDouble(StringTable.elf(1331072446));
            }
        }
        balance = current + stock;
        if (balance < 0d)
        {
            balance = 0d;
        }
        Grid.Cell(row, StringTable.elf(1331131785)).Text = balance.ToString();
    }

    /// <summary>
    /// Applies the transaction type of the active row. For one particular pair of types, the
    /// project, phase and cost type cells and their hidden ids are blanked and locked. Any other
    /// type unlocks those three cells. Either way the balance is recomputed when the row has a
    /// location id.
    /// </summary>
    private void ApplyTransType()
    {
        int row = Grid.ActiveCell.Row;
        if (row == 0)
        {
            return;
        }
        if (Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131489) || Grid.Cell(Grid.ActiveCell.Row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131479))
        {
            Grid.Cell(row, StringTable.elf(1331046918)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331047169)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331047190)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331071268)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331071324)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331071401)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331037908)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331071436)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331071470)).Text = string.Empty;
            Grid.Cell(row, StringTable.elf(1331047169)).Locked = true;
            Grid.Cell(row, StringTable.elf(1331071268)).Locked = true;
            Grid.Cell(row, StringTable.elf(1331071436)).Locked = true;
            if (Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(row);
            }
        }
        else
        {
            Grid.Cell(row, StringTable.elf(1331047169)).Locked = false;
            Grid.Cell(row, StringTable.elf(1331071268)).Locked = false;
            Grid.Cell(row, StringTable.elf(1331071436)).Locked = false;
            if (Grid.Cell(row, StringTable.elf(1331099576)).IntegerValue != 0)
            {
                UpdateBalance(row);
            }
        }
    }

    /// <summary>
    /// Reports whether another row already has the same transaction type, item id and location id,
    /// warning when it does. The three column indexes and the three values are each joined with the
    /// same separator, and the active row is passed to the grid check with them.
    /// </summary>
    private bool IsDuplicate(string transType, int itemId, int locId)
    {
        string columns = Grid.IndexOf(StringTable.elf(1331131768)).ToString() + StringTable.elf(1331063599)
            + Grid.IndexOf(StringTable.elf(1331053922)).ToString() + StringTable.elf(1331063599)
            + Grid.IndexOf(StringTable.elf(1331099576)).ToString();
        string values = transType + StringTable.elf(1331063599) + itemId.ToString() + StringTable.elf(1331063599) + locId.ToString();
        if (Grid.Exists(columns, values, Grid.ActiveCell.Row))
        {
            Msg.Warning(StringTable.elf(1331053687));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Tab in the grid moves focus back to the document number instead of moving between cells. F4
    /// decides whether the grid shows its popup.
    /// </summary>
    private void Grid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            edocno.Focus();
            e.SuppressKeyPress = true;
        }
        if (e.KeyCode == Keys.F4)
        {
            int row = Grid.ActiveCell.Row;
            int col = Grid.ActiveCell.Col;
            // In the item-code and location columns F4 always allows the popup. Elsewhere, a row
            // whose type is in the locking pair suppresses it once project, phase and cost type
            // are all locked. Any other type allows it. A locking-pair row with any of those three
            // unlocked leaves showpopup as it was.
            if (col != Grid.IndexOf(StringTable.elf(1331046509)) && col != Grid.IndexOf(StringTable.elf(1331099596)))
            {
                if (Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131479) || Grid.Cell(row, StringTable.elf(1331131768)).Text == StringTable.elf(1331131489))
                {
                    if (Grid.Cell(row, StringTable.elf(1331047169)).Locked && Grid.Cell(row, StringTable.elf(1331071268)).Locked && Grid.Cell(row, StringTable.elf(1331071436)).Locked)
                    {
                        Grid.showpopup = false;
                        return;
                    }
                }
                else
                {
                    Grid.showpopup = true;
                    return;
                }
            }
            else
            {
                Grid.showpopup = true;
            }
        }
    }
}
