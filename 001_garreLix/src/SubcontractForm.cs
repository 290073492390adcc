/*
 * Runs a WinForms entry screen for subcontract documents. The screen has a header with supplier,
 * project, payment term and dates, a compliance checklist, a phase grid and a cost-type grid, plus
 * list and notes tabs. Cost-type lines for every phase are kept in the in-memory DataTable
 * profitboard. The cost-type grid only shows the lines of the active phase row: ShowCostTypes
 * refills it, gridchange writes edits back cell by cell, and the checkstate flag stops that
 * write-back during a refill. Line totals roll up into the phase grid, phase totals into
 * totalcost, and totalcost plus taxtotal into grandtotal. AfterSave stores each phase row and its
 * profitboard lines, and the approve, cancel and reopen actions change the selected list record's
 * status directly in the database.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;

/// <summary>
/// Derives from BaseForm, whose curtab, screenid, iMode, focusctrl, EditDataSource, pnlBar, New and
/// AddActionMenu members are used here without being declared here.
/// </summary>
public sealed class SubcontractForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tb;
    private Elegant.Ui.TabPage tabDetail;
    private Elegant.Ui.TabPage tabList;
    private Elegant.Ui.TabPage tabNotes;
    /// <summary>
    /// Set read-only in InitializeComponent, so its text arrives through the SuppSel list rather
    /// than by typing.
    /// </summary>
    private VALRARIXCustComboBox suppcode;
    private Elegant.Ui.Label lblsupplier;
    private DropDownComboBox projcode;
    private VALRARIXTextBox docno;
    private VALRARIXDateTimePicker docdate;
    private VALRARIXTextBox projdetail;
    private Elegant.Ui.Label lbldate;
    private Elegant.Ui.Label lblprojdetail;
    private VALRARIXTextBox projname;
    private Elegant.Ui.Label lbldocno;
    private Elegant.Ui.Label lblproject;
    private VALRARIXTextBox suppremarks;
    private VALRARIXTextBox suppname;
    private Elegant.Ui.Label lblsuppname;
    private VALRARIXDateTimePicker confirmdate;
    private Elegant.Ui.Label lblconfirmdate;
    private Elegant.Ui.Button btnremphase;
    private Elegant.Ui.Button btnremcosttype;
    /// <summary>
    /// Shows only the lines of the active phase row; the lines of all phases are held in
    /// profitboard.
    /// </summary>
    private RSFlexGrid costtypegrid;
    private RSFlexGrid phasegrid;
    /// <summary>
    /// Read-only; UpdateTotalCost writes it, and its TextChanged handler recomputes grandtotal.
    /// </summary>
    private VALRARIXTextBox totalcost;
    /// <summary>
    /// The one editable figure in the totals block; UpdatePercentage accepts values up to 30 and
    /// derives percentamount from it.
    /// </summary>
    private VALRARIXTextBox percentage;
    private VALRARIXTextBox percentamount;
    private Elegant.Ui.Label lbltotalcost;
    private Elegant.Ui.Label lblpercentage;
    private Elegant.Ui.Label lblpercentamount;
    private VALRARIXTextBox paytermdesc;
    private VALRARIXCustComboBox paytermcode;
    private VALRARIXListView lst;
    private VALRARIXTextBox notes;
    private RSFlexGrid compgrid;
    /// <summary>
    /// Hidden label (Visible is false) holding the supplier id chosen in SuppSel; its text is
    /// appended to the compliance query.
    /// </summary>
    private VALRARIXLabel suppid;
    /// <summary>
    /// Hidden label holding the project id; the phase lookup refuses to open while it is empty and
    /// passes its IntegerValue to both lookups.
    /// </summary>
    private VALRARIXLabel projid;
    private Elegant.Ui.Label lblprojname;
    private Elegant.Ui.Label lblpayterm;
    private Elegant.Ui.Label lblcompliance;
    /// <summary>
    /// Hidden label holding the payment term id, set by PaytermSel and paytermcode_SelectByEnter.
    /// </summary>
    private VALRARIXLabel paytermid;
    /// <summary>
    /// Read-only sum of tax amounts over all profitboard lines, written by UpdateTaxTotal; its
    /// TextChanged also recomputes grandtotal.
    /// </summary>
    private VALRARIXTextBox taxtotal;
    private Elegant.Ui.Label lbltaxtotal;
    private VALRARIXTextBox grandtotal;
    private Elegant.Ui.Label lblgrandtotal;
    /// <summary>
    /// Read-only status; AfterNew writes the starting status, and AfterValidata refuses to save
    /// while it holds one particular status value.
    /// </summary>
    private VALRARIXTextBox substatus;
    private Elegant.Ui.Label lblstatus;
    private VALRARIXDateTimePicker contractdate;
    private Elegant.Ui.Label lblcontractdate;
    /// <summary>
    /// Read-only text box, not a date picker, filled by AfterEdit from the selected list row.
    /// </summary>
    private VALRARIXTextBox approveddate;
    private Elegant.Ui.Label lblapproveddate;

    /// <summary>
    /// Holds one DataRow per pair of phase id and cost-type id, using the same column keys as
    /// costtypegrid. AfterSave stores cost lines from this table, not from the grid, so a line
    /// reaches the database only if gridchange copied it here.
    /// </summary>
    private DataTable profitboard;
    /// <summary>
    /// When false, gridchange still adjusts the UoM locks but then returns without touching
    /// profitboard or totals. ShowCostTypes, RemRow1 and LoadCostTypes set it false around bulk
    /// grid changes and true again afterwards.
    /// </summary>
    bool checkstate = true;

    /// <summary>
    /// screenid 73 is the key SetSaveMode passes to the permission lookups. curtab is the record
    /// object whose ID and KeyID the edit, save and delete-log code read.
    /// </summary>
    public SubcontractForm()
    {
        InitializeComponent();

        profitboard = new DataTable();
        curtab = new SubcontractEntry();
        screenid = 73;
        EditDataSource = StringTable.elf(1330922019);
    }

    /// <summary>
    /// Disposes the designer container only on an explicit dispose (p true), then lets BaseForm
    /// release its own resources.
    /// </summary>
    protected override void Dispose(bool p)
    {
        if (p && components != null)
        {
            components.Dispose();
        }
        base.Dispose(p);
    }

    /// <summary>
    /// Designer layout. The tabs are ordered list, detail, notes, with the detail tab selected
    /// first. The id labels suppid, projid and paytermid are created hidden. totalcost, taxtotal,
    /// grandtotal and percentamount are read-only, while percentage is editable. The phase and cost
    /// grids are given AutoAddRow, and the compliance grid is not. All grid, combo and text-change
    /// handlers of this class are wired here, as is Load_Form.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tb = new Elegant.Ui.TabControl();
        this.tabDetail = new Elegant.Ui.TabPage();
        this.paytermid = new VALRARIXLabel();
        this.lblcompliance = new Elegant.Ui.Label();
        this.projid = new VALRARIXLabel();
        this.suppid = new VALRARIXLabel();
        this.compgrid = new RSFlexGrid();
        this.approveddate = new VALRARIXTextBox();
        this.substatus = new VALRARIXTextBox();
        this.paytermdesc = new VALRARIXTextBox();
        this.lblstatus = new Elegant.Ui.Label();
        this.paytermcode = new VALRARIXCustComboBox();
        this.lblpayterm = new Elegant.Ui.Label();
        this.btnremphase = new Elegant.Ui.Button();
        this.btnremcosttype = new Elegant.Ui.Button();
        this.costtypegrid = new RSFlexGrid();
        this.phasegrid = new RSFlexGrid();
        this.taxtotal = new VALRARIXTextBox();
        this.grandtotal = new VALRARIXTextBox();
        this.totalcost = new VALRARIXTextBox();
        this.percentage = new VALRARIXTextBox();
        this.percentamount = new VALRARIXTextBox();
        this.lblgrandtotal = new Elegant.Ui.Label();
        this.lbltaxtotal = new Elegant.Ui.Label();
        this.lbltotalcost = new Elegant.Ui.Label();
        this.lblpercentage = new Elegant.Ui.Label();
        this.lblpercentamount = new Elegant.Ui.Label();
        this.contractdate = new VALRARIXDateTimePicker();
        this.confirmdate = new VALRARIXDateTimePicker();
        this.lblapproveddate = new Elegant.Ui.Label();
        this.lblcontractdate = new Elegant.Ui.Label();
        this.lblconfirmdate = new Elegant.Ui.Label();
        this.suppremarks = new VALRARIXTextBox();
        this.suppname = new VALRARIXTextBox();
        this.suppcode = new VALRARIXCustComboBox();
        this.lblsuppname = new Elegant.Ui.Label();
        this.lblsupplier = new Elegant.Ui.Label();
        this.projcode = new DropDownComboBox(this.components);
        this.docno = new VALRARIXTextBox();
        this.docdate = new VALRARIXDateTimePicker();
        this.projdetail = new VALRARIXTextBox();
        this.lbldate = new Elegant.Ui.Label();
        this.lblprojdetail = new Elegant.Ui.Label();
        this.projname = new VALRARIXTextBox();
        this.lbldocno = new Elegant.Ui.Label();
        this.lblprojname = new Elegant.Ui.Label();
        this.lblproject = new Elegant.Ui.Label();
        this.tabList = new Elegant.Ui.TabPage();
        this.lst = new VALRARIXListView();
        this.tabNotes = new Elegant.Ui.TabPage();
        this.notes = new VALRARIXTextBox();
        this.tabDetail.SuspendLayout();
        this.tabList.SuspendLayout();
        this.tabNotes.SuspendLayout();
        this.SuspendLayout();
        //
        // pnlBar
        //
        this.pnlBar.Size = new Size(1032, 33);
        //
        // tb
        //
        this.tb.Location = new Point(9, 44);
        this.tb.Name = StringTable.elf(1331062357);
        this.tb.SelectedTabPage = this.tabDetail;
        this.tb.Size = new Size(1016, 528);
        this.tb.TabIndex = 16;
        this.tb.TabPages.AddRange(new Elegant.Ui.TabPage[] { this.tabList, this.tabDetail, this.tabNotes });
        this.tb.Text = StringTable.elf(1331105517);
        //
        // tabDetail
        //
        this.tabDetail.ActiveControl = null;
        this.tabDetail.Controls.Add(this.paytermid);
        this.tabDetail.Controls.Add(this.lblcompliance);
        this.tabDetail.Controls.Add(this.projid);
        this.tabDetail.Controls.Add(this.suppid);
        this.tabDetail.Controls.Add(this.compgrid);
        this.tabDetail.Controls.Add(this.approveddate);
        this.tabDetail.Controls.Add(this.substatus);
        this.tabDetail.Controls.Add(this.paytermdesc);
        this.tabDetail.Controls.Add(this.lblstatus);
        this.tabDetail.Controls.Add(this.paytermcode);
        this.tabDetail.Controls.Add(this.lblpayterm);
        this.tabDetail.Controls.Add(this.btnremphase);
        this.tabDetail.Controls.Add(this.btnremcosttype);
        this.tabDetail.Controls.Add(this.costtypegrid);
        this.tabDetail.Controls.Add(this.phasegrid);
        this.tabDetail.Controls.Add(this.taxtotal);
        this.tabDetail.Controls.Add(this.grandtotal);
        this.tabDetail.Controls.Add(this.totalcost);
        this.tabDetail.Controls.Add(this.percentage);
        this.tabDetail.Controls.Add(this.percentamount);
        this.tabDetail.Controls.Add(this.lblgrandtotal);
        this.tabDetail.Controls.Add(this.lbltaxtotal);
        this.tabDetail.Controls.Add(this.lbltotalcost);
        this.tabDetail.Controls.Add(this.lblpercentage);
        this.tabDetail.Controls.Add(this.lblpercentamount);
        this.tabDetail.Controls.Add(this.contractdate);
        this.tabDetail.Controls.Add(this.confirmdate);
        this.tabDetail.Controls.Add(this.lblapproveddate);
        this.tabDetail.Controls.Add(this.lblcontractdate);
        this.tabDetail.Controls.Add(this.lblconfirmdate);
        this.tabDetail.Controls.Add(this.suppremarks);
        this.tabDetail.Controls.Add(this.suppname);
        this.tabDetail.Controls.Add(this.suppcode);
        this.tabDetail.Controls.Add(this.lblsuppname);
        this.tabDetail.Controls.Add(this.lblsupplier);
        this.tabDetail.Controls.Add(this.projcode);
        this.tabDetail.Controls.Add(this.docno);
        this.tabDetail.Controls.Add(this.docdate);
        this.tabDetail.Controls.Add(this.projdetail);
        this.tabDetail.Controls.Add(this.lbldate);
        this.tabDetail.Controls.Add(this.lblprojdetail);
        this.tabDetail.Controls.Add(this.projname);
        this.tabDetail.Controls.Add(this.lbldocno);
        this.tabDetail.Controls.Add(this.lblprojname);
        this.tabDetail.Controls.Add(this.lblproject);
        this.tabDetail.KeyTip = null;
        this.tabDetail.Name = StringTable.elf(1331062376);
        this.tabDetail.Size = new Size(1014, 506);
        this.tabDetail.TabIndex = 1;
        this.tabDetail.Text = StringTable.elf(1331062376);
        //
        // paytermid
        //
        this.paytermid.AutoSize = true;
        this.paytermid.Location = new Point(638, 119);
        this.paytermid.Name = StringTable.elf(1331093916);
        this.paytermid.Size = new Size(53, 14);
        this.paytermid.TabIndex = 71;
        this.paytermid.Text = StringTable.elf(1331059045);
        this.paytermid.Visible = false;
        //
        // lblcompliance
        //
        this.lblcompliance.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblcompliance.Location = new Point(720, 11);
        this.lblcompliance.Name = StringTable.elf(1331066373);
        this.lblcompliance.Size = new Size(78, 14);
        this.lblcompliance.TabIndex = 70;
        this.lblcompliance.Text = StringTable.elf(1330922048);
        this.lblcompliance.UseVisualThemeForForeground = false;
        //
        // projid
        //
        this.projid.AutoSize = true;
        this.projid.Location = new Point(247, 63);
        this.projid.Name = StringTable.elf(1331037764);
        this.projid.Size = new Size(53, 14);
        this.projid.TabIndex = 69;
        this.projid.Text = StringTable.elf(1331059045);
        this.projid.Visible = false;
        //
        // suppid
        //
        this.suppid.AutoSize = true;
        this.suppid.Location = new Point(570, 119);
        this.suppid.Name = StringTable.elf(1331103480);
        this.suppid.Size = new Size(53, 14);
        this.suppid.TabIndex = 68;
        this.suppid.Text = StringTable.elf(1331059045);
        this.suppid.Visible = false;
        //
        // compgrid
        //
        this.compgrid.AutoAddCheckCols = string.Empty;
        this.compgrid.AutoAddRow = false;
        this.compgrid.BackColorBkg = Color.WhiteSmoke;
        this.compgrid.BackColorFixed = Color.GhostWhite;
        this.compgrid.BackColorFixedSel = Color.GhostWhite;
        this.compgrid.BackColorSel = SystemColors.Highlight;
        this.compgrid.Cols = 3;
        this.compgrid.EditDataSource = string.Empty;
        this.compgrid.FixedCols = 1;
        this.compgrid.FixedRows = 1;
        this.compgrid.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.compgrid.ForeignKey = string.Empty;
        this.compgrid.KeyIndex = 0;
        this.compgrid.Location = new Point(716, 29);
        this.compgrid.MultiSelect = false;
        this.compgrid.Name = StringTable.elf(1330922092);
        this.compgrid.Rows = 3;
        this.compgrid.Size = new Size(286, 129);
        this.compgrid.TabIndex = 12;
        this.compgrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.compgrid_KeyDown);
        //
        // approveddate
        //
        this.approveddate.BackColor = Color.White;
        this.approveddate.DataType = FieldDataType.String;
        this.approveddate.FormatString = string.Empty;
        this.approveddate.Label = null;
        this.approveddate.Location = new Point(628, 140);
        this.approveddate.Mandatory = false;
        this.approveddate.Name = StringTable.elf(1330922106);
        this.approveddate.ReadOnly = true;
        this.approveddate.SelectedBackColor = Color.LightYellow;
        this.approveddate.Size = new Size(74, 20);
        this.approveddate.TabIndex = 10;
        this.approveddate.TabStop = false;
        //
        // substatus
        //
        this.substatus.BackColor = Color.White;
        this.substatus.DataType = FieldDataType.String;
        this.substatus.FormatString = string.Empty;
        this.substatus.Label = null;
        this.substatus.Location = new Point(451, 114);
        this.substatus.Mandatory = false;
        this.substatus.Name = StringTable.elf(1331093900);
        this.substatus.ReadOnly = true;
        this.substatus.SelectedBackColor = Color.LightYellow;
        this.substatus.Size = new Size(98, 20);
        this.substatus.TabIndex = 10;
        //
        // paytermdesc
        //
        this.paytermdesc.BackColor = Color.White;
        this.paytermdesc.DataType = FieldDataType.String;
        this.paytermdesc.FormatString = string.Empty;
        this.paytermdesc.Label = null;
        this.paytermdesc.Location = new Point(556, 86);
        this.paytermdesc.Mandatory = false;
        this.paytermdesc.Name = StringTable.elf(1331149476);
        this.paytermdesc.ReadOnly = true;
        this.paytermdesc.SelectedBackColor = Color.LightYellow;
        this.paytermdesc.Size = new Size(148, 20);
        this.paytermdesc.TabIndex = 10;
        this.paytermdesc.TabStop = false;
        //
        // lblstatus
        //
        this.lblstatus.Location = new Point(347, 117);
        this.lblstatus.Name = StringTable.elf(1331081085);
        this.lblstatus.Size = new Size(99, 14);
        this.lblstatus.TabIndex = 67;
        this.lblstatus.Text = StringTable.elf(1331048113);
        this.lblstatus.UseVisualThemeForForeground = false;
        //
        // paytermcode
        //
        this.paytermcode.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.paytermcode.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.paytermcode.BackColor = Color.White;
        this.paytermcode.DataType = FieldDataType.String;
        this.paytermcode.FormattingEnabled = true;
        this.paytermcode.Label = null;
        this.paytermcode.Location = new Point(451, 86);
        this.paytermcode.Mandatory = false;
        this.paytermcode.MaxLength = 15;
        this.paytermcode.Name = StringTable.elf(1331093963);
        this.paytermcode.ReadOnly = false;
        this.paytermcode.SelectedBackColor = Color.LightYellow;
        this.paytermcode.Size = new Size(98, 22);
        this.paytermcode.TabIndex = 9;
        this.paytermcode.SelectByEnter += new VALRARIXCustComboBox.selectenter(this.paytermcode_SelectByEnter);
        this.paytermcode.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.PaytermSel);
        //
        // lblpayterm
        //
        this.lblpayterm.Location = new Point(347, 90);
        this.lblpayterm.Name = StringTable.elf(1331043179);
        this.lblpayterm.Size = new Size(99, 14);
        this.lblpayterm.TabIndex = 67;
        this.lblpayterm.Text = StringTable.elf(1331099169);
        this.lblpayterm.UseVisualThemeForForeground = false;
        //
        // btnremphase
        //
        this.btnremphase.Id = StringTable.elf(1330922118);
        this.btnremphase.Location = new Point(10, 427);
        this.btnremphase.Name = StringTable.elf(1331152211);
        this.btnremphase.Size = new Size(75, 27);
        this.btnremphase.TabIndex = 14;
        this.btnremphase.Text = StringTable.elf(1331066143);
        this.btnremphase.Click += new EventHandler(this.RemRow1);
        //
        // btnremcosttype
        //
        this.btnremcosttype.Id = StringTable.elf(1330922171);
        this.btnremcosttype.Location = new Point(361, 427);
        this.btnremcosttype.Name = StringTable.elf(1331152273);
        this.btnremcosttype.Size = new Size(75, 27);
        this.btnremcosttype.TabIndex = 15;
        this.btnremcosttype.Text = StringTable.elf(1331102397);
        this.btnremcosttype.Click += new EventHandler(this.RemRow2);
        //
        // costtypegrid
        //
        this.costtypegrid.AutoAddCheckCols = StringTable.elf(1331047561);
        this.costtypegrid.AutoAddRow = true;
        this.costtypegrid.BackColorBkg = Color.WhiteSmoke;
        this.costtypegrid.BackColorFixed = Color.GhostWhite;
        this.costtypegrid.BackColorFixedSel = Color.GhostWhite;
        this.costtypegrid.BackColorSel = SystemColors.Highlight;
        this.costtypegrid.Cols = 3;
        this.costtypegrid.EditDataSource = string.Empty;
        this.costtypegrid.FixedCols = 1;
        this.costtypegrid.FixedRows = 1;
        this.costtypegrid.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.costtypegrid.ForeignKey = string.Empty;
        this.costtypegrid.KeyIndex = 0;
        this.costtypegrid.Location = new Point(361, 182);
        this.costtypegrid.MultiSelect = false;
        this.costtypegrid.Name = StringTable.elf(1331156801);
        this.costtypegrid.Rows = 3;
        this.costtypegrid.Size = new Size(641, 238);
        this.costtypegrid.TabIndex = 14;
        this.costtypegrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.gridchange);
        this.costtypegrid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.CheckColCat);
        this.costtypegrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.costtypegrid_KeyDown);
        this.costtypegrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.CosttypeNameLookup);
        //
        // phasegrid
        //
        this.phasegrid.AutoAddCheckCols = StringTable.elf(1331047561);
        this.phasegrid.AutoAddRow = true;
        this.phasegrid.BackColorBkg = Color.WhiteSmoke;
        this.phasegrid.BackColorFixed = Color.GhostWhite;
        this.phasegrid.BackColorFixedSel = Color.GhostWhite;
        this.phasegrid.BackColorSel = SystemColors.Highlight;
        this.phasegrid.Cols = 3;
        this.phasegrid.EditDataSource = string.Empty;
        this.phasegrid.FixedCols = 1;
        this.phasegrid.FixedRows = 1;
        this.phasegrid.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.phasegrid.ForeignKey = string.Empty;
        this.phasegrid.KeyIndex = 0;
        this.phasegrid.Location = new Point(10, 182);
        this.phasegrid.MultiSelect = false;
        this.phasegrid.Name = StringTable.elf(1331156845);
        this.phasegrid.Rows = 3;
        this.phasegrid.Size = new Size(341, 238);
        this.phasegrid.TabIndex = 13;
        this.phasegrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.phasegrid_CellChange);
        this.phasegrid.Click += new FlexCell.Grid.ClickEventHandler(this.phasegrid_Click);
        this.phasegrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.phasegrid_KeyDown);
        this.phasegrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.PhasecodeAndDescriptionLookup);
        //
        // taxtotal
        //
        this.taxtotal.BackColor = Color.White;
        this.taxtotal.DataType = FieldDataType.Currency;
        this.taxtotal.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.taxtotal.FormatString = string.Empty;
        this.taxtotal.Label = null;
        this.taxtotal.Location = new Point(912, 453);
        this.taxtotal.Mandatory = false;
        this.taxtotal.Name = StringTable.elf(1331145341);
        this.taxtotal.ReadOnly = true;
        this.taxtotal.SelectedBackColor = Color.LightYellow;
        this.taxtotal.Size = new Size(90, 21);
        this.taxtotal.TabIndex = 19;
        this.taxtotal.TabStop = false;
        this.taxtotal.TextChanged += new EventHandler(this.taxtotal_TextChanged);
        //
        // grandtotal
        //
        this.grandtotal.BackColor = Color.White;
        this.grandtotal.DataType = FieldDataType.Currency;
        this.grandtotal.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.grandtotal.FormatString = string.Empty;
        this.grandtotal.Label = null;
        this.grandtotal.Location = new Point(912, 477);
        this.grandtotal.Mandatory = false;
        this.grandtotal.Name = StringTable.elf(1330916653);
        this.grandtotal.ReadOnly = true;
        this.grandtotal.SelectedBackColor = Color.LightYellow;
        this.grandtotal.Size = new Size(90, 21);
        this.grandtotal.TabIndex = 20;
        this.grandtotal.TabStop = false;
        //
        // totalcost
        //
        this.totalcost.BackColor = Color.White;
        this.totalcost.DataType = FieldDataType.Currency;
        this.totalcost.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.totalcost.FormatString = string.Empty;
        this.totalcost.Label = null;
        this.totalcost.Location = new Point(912, 429);
        this.totalcost.Mandatory = false;
        this.totalcost.Name = StringTable.elf(1331103821);
        this.totalcost.ReadOnly = true;
        this.totalcost.SelectedBackColor = Color.LightYellow;
        this.totalcost.Size = new Size(90, 21);
        this.totalcost.TabIndex = 18;
        this.totalcost.TabStop = false;
        this.totalcost.TextChanged += new EventHandler(this.totalcost_TextChanged);
        //
        // percentage
        //
        this.percentage.BackColor = Color.White;
        this.percentage.DataType = FieldDataType.Percent;
        this.percentage.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.percentage.FormatString = string.Empty;
        this.percentage.Label = null;
        this.percentage.Location = new Point(710, 429);
        this.percentage.Mandatory = false;
        this.percentage.Name = StringTable.elf(1331156781);
        this.percentage.SelectedBackColor = Color.LightYellow;
        this.percentage.Size = new Size(90, 21);
        this.percentage.TabIndex = 16;
        this.percentage.TextChanged += new EventHandler(this.percentage_TextChanged);
        //
        // percentamount
        //
        this.percentamount.BackColor = Color.White;
        this.percentamount.DataType = FieldDataType.Currency;
        this.percentamount.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.percentamount.FormatString = string.Empty;
        this.percentamount.Label = null;
        this.percentamount.Location = new Point(710, 453);
        this.percentamount.Mandatory = false;
        this.percentamount.Name = StringTable.elf(1331156742);
        this.percentamount.ReadOnly = true;
        this.percentamount.SelectedBackColor = Color.LightYellow;
        this.percentamount.Size = new Size(90, 21);
        this.percentamount.TabIndex = 17;
        this.percentamount.TabStop = false;
        //
        // lblgrandtotal
        //
        this.lblgrandtotal.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblgrandtotal.ForeColor = SystemColors.ControlText;
        this.lblgrandtotal.Location = new Point(828, 480);
        this.lblgrandtotal.Name = StringTable.elf(1331065261);
        this.lblgrandtotal.Size = new Size(80, 15);
        this.lblgrandtotal.TabIndex = 63;
        this.lblgrandtotal.Text = StringTable.elf(1331145406);
        this.lblgrandtotal.UseVisualThemeForForeground = false;
        //
        // lbltaxtotal
        //
        this.lbltaxtotal.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lbltaxtotal.ForeColor = SystemColors.ControlText;
        this.lbltaxtotal.Location = new Point(828, 456);
        this.lbltaxtotal.Name = StringTable.elf(1331043984);
        this.lbltaxtotal.Size = new Size(80, 15);
        this.lbltaxtotal.TabIndex = 63;
        this.lbltaxtotal.Text = StringTable.elf(1331140070);
        this.lbltaxtotal.UseVisualThemeForForeground = false;
        //
        // lbltotalcost
        //
        this.lbltotalcost.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lbltotalcost.ForeColor = SystemColors.ControlText;
        this.lbltotalcost.Location = new Point(828, 432);
        this.lbltotalcost.Name = StringTable.elf(1331044065);
        this.lbltotalcost.Size = new Size(80, 15);
        this.lbltotalcost.TabIndex = 63;
        this.lbltotalcost.Text = StringTable.elf(1331113421);
        this.lbltotalcost.UseVisualThemeForForeground = false;
        //
        // lblpercentage
        //
        this.lblpercentage.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblpercentage.ForeColor = SystemColors.ControlText;
        this.lblpercentage.Location = new Point(607, 432);
        this.lblpercentage.Name = StringTable.elf(1331044050);
        this.lblpercentage.Size = new Size(97, 15);
        this.lblpercentage.TabIndex = 62;
        this.lblpercentage.Text = StringTable.elf(1330922220);
        this.lblpercentage.UseVisualThemeForForeground = false;
        //
        // lblpercentamount
        //
        this.lblpercentamount.Font = new Font(StringTable.elf(1331052196), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblpercentamount.ForeColor = SystemColors.ControlText;
        this.lblpercentamount.Location = new Point(607, 456);
        this.lblpercentamount.Name = StringTable.elf(1331044045);
        this.lblpercentamount.Size = new Size(97, 15);
        this.lblpercentamount.TabIndex = 64;
        this.lblpercentamount.Text = StringTable.elf(1331042579);
        this.lblpercentamount.UseVisualThemeForForeground = false;
        //
        // contractdate
        //
        this.contractdate.BackColor = Color.White;
        this.contractdate.Format = DateTimePickerFormat.Short;
        this.contractdate.Label = null;
        this.contractdate.Location = new Point(451, 140);
        this.contractdate.Mandatory = false;
        this.contractdate.Name = StringTable.elf(1330922238);
        this.contractdate.ReadOnly = false;
        this.contractdate.Size = new Size(80, 20);
        this.contractdate.TabIndex = 11;
        //
        // confirmdate
        //
        this.confirmdate.BackColor = Color.White;
        this.confirmdate.Format = DateTimePickerFormat.Short;
        this.confirmdate.Label = null;
        this.confirmdate.Location = new Point(451, 61);
        this.confirmdate.Mandatory = false;
        this.confirmdate.Name = StringTable.elf(1331165629);
        this.confirmdate.ReadOnly = false;
        this.confirmdate.Size = new Size(80, 20);
        this.confirmdate.TabIndex = 8;
        //
        // lblapproveddate
        //
        this.lblapproveddate.Location = new Point(544, 142);
        this.lblapproveddate.Name = StringTable.elf(1331066361);
        this.lblapproveddate.Size = new Size(80, 17);
        this.lblapproveddate.TabIndex = 54;
        this.lblapproveddate.Text = StringTable.elf(1331165646);
        this.lblapproveddate.UseVisualThemeForForeground = false;
        //
        // lblcontractdate
        //
        this.lblcontractdate.Location = new Point(347, 142);
        this.lblcontractdate.Name = StringTable.elf(1331065992);
        this.lblcontractdate.Size = new Size(93, 17);
        this.lblcontractdate.TabIndex = 54;
        this.lblcontractdate.Text = StringTable.elf(1330924810);
        this.lblcontractdate.UseVisualThemeForForeground = false;
        //
        // lblconfirmdate
        //
        this.lblconfirmdate.Location = new Point(347, 64);
        this.lblconfirmdate.Name = StringTable.elf(1331046780);
        this.lblconfirmdate.Size = new Size(99, 14);
        this.lblconfirmdate.TabIndex = 54;
        this.lblconfirmdate.Text = StringTable.elf(1331166474);
        this.lblconfirmdate.UseVisualThemeForForeground = false;
        //
        // suppremarks
        //
        this.suppremarks.BackColor = Color.White;
        this.suppremarks.DataType = FieldDataType.String;
        this.suppremarks.FormatString = string.Empty;
        this.suppremarks.Label = null;
        this.suppremarks.Location = new Point(576, 35);
        this.suppremarks.Mandatory = false;
        this.suppremarks.Name = StringTable.elf(1331093643);
        this.suppremarks.ReadOnly = true;
        this.suppremarks.SelectedBackColor = Color.LightYellow;
        this.suppremarks.Size = new Size(87, 20);
        this.suppremarks.TabIndex = 7;
        this.suppremarks.TabStop = false;
        //
        // suppname
        //
        this.suppname.BackColor = Color.White;
        this.suppname.DataType = FieldDataType.String;
        this.suppname.FormatString = string.Empty;
        this.suppname.Label = null;
        this.suppname.Location = new Point(451, 35);
        this.suppname.Mandatory = false;
        this.suppname.Name = StringTable.elf(1331094334);
        this.suppname.ReadOnly = true;
        this.suppname.SelectedBackColor = Color.LightYellow;
        this.suppname.Size = new Size(118, 20);
        this.suppname.TabIndex = 6;
        this.suppname.TabStop = false;
        //
        // suppcode
        //
        this.suppcode.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.suppcode.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.suppcode.BackColor = Color.White;
        this.suppcode.DataType = FieldDataType.String;
        this.suppcode.FormattingEnabled = true;
        this.suppcode.Label = StringTable.elf(1330923151);
        this.suppcode.Location = new Point(451, 7);
        this.suppcode.Mandatory = true;
        this.suppcode.Name = StringTable.elf(1331101960);
        this.suppcode.ReadOnly = true;
        this.suppcode.SelectedBackColor = Color.LightYellow;
        this.suppcode.Size = new Size(240, 22);
        this.suppcode.TabIndex = 5;
        this.suppcode.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.SuppSel);
        //
        // lblsuppname
        //
        this.lblsuppname.Location = new Point(347, 38);
        this.lblsuppname.Name = StringTable.elf(1331048086);
        this.lblsuppname.Size = new Size(99, 14);
        this.lblsuppname.TabIndex = 50;
        this.lblsuppname.Text = StringTable.elf(1330924818);
        this.lblsuppname.UseVisualThemeForForeground = false;
        //
        // lblsupplier
        //
        this.lblsupplier.Location = new Point(347, 11);
        this.lblsupplier.Name = StringTable.elf(1331048005);
        this.lblsupplier.Size = new Size(99, 14);
        this.lblsupplier.TabIndex = 50;
        this.lblsupplier.Text = StringTable.elf(1330923151);
        this.lblsupplier.UseVisualThemeForForeground = false;
        //
        // projcode
        //
        this.projcode.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.projcode.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.projcode.BackColor = Color.White;
        this.projcode.DataType = FieldDataType.String;
        this.projcode.FormattingEnabled = true;
        this.projcode.Label = StringTable.elf(1331088707);
        this.projcode.Location = new Point(101, 59);
        this.projcode.Mandatory = true;
        this.projcode.Name = StringTable.elf(1331037898);
        this.projcode.ReadOnly = false;
        this.projcode.SelectedBackColor = Color.LightYellow;
        this.projcode.Size = new Size(96, 22);
        this.projcode.TabIndex = 2;
        //
        // docno
        //
        this.docno.BackColor = Color.White;
        this.docno.DataType = FieldDataType.String;
        this.docno.FormatString = string.Empty;
        this.docno.Label = null;
        this.docno.Location = new Point(101, 8);
        this.docno.Mandatory = true;
        this.docno.Name = StringTable.elf(1331088422);
        this.docno.ReadOnly = true;
        this.docno.SelectedBackColor = Color.LightYellow;
        this.docno.Size = new Size(100, 20);
        this.docno.TabIndex = 0;
        //
        // docdate
        //
        this.docdate.BackColor = Color.White;
        this.docdate.Format = DateTimePickerFormat.Short;
        this.docdate.Label = null;
        this.docdate.Location = new Point(101, 34);
        this.docdate.Mandatory = false;
        this.docdate.Name = StringTable.elf(1331136664);
        this.docdate.ReadOnly = false;
        this.docdate.Size = new Size(80, 20);
        this.docdate.TabIndex = 1;
        //
        // projdetail
        //
        this.projdetail.BackColor = Color.White;
        this.projdetail.DataType = FieldDataType.String;
        this.projdetail.FormatString = string.Empty;
        this.projdetail.Label = null;
        this.projdetail.Location = new Point(101, 114);
        this.projdetail.Mandatory = true;
        this.projdetail.Name = StringTable.elf(1331037808);
        this.projdetail.ReadOnly = true;
        this.projdetail.SelectedBackColor = Color.LightYellow;
        this.projdetail.Size = new Size(209, 20);
        this.projdetail.TabIndex = 4;
        this.projdetail.TabStop = false;
        //
        // lbldate
        //
        this.lbldate.Location = new Point(10, 37);
        this.lbldate.Name = StringTable.elf(1331046184);
        this.lbldate.Size = new Size(84, 14);
        this.lbldate.TabIndex = 48;
        this.lbldate.Text = StringTable.elf(1331048101);
        this.lbldate.UseVisualThemeForForeground = false;
        //
        // lblprojdetail
        //
        this.lblprojdetail.Location = new Point(10, 116);
        this.lblprojdetail.Name = StringTable.elf(1331051163);
        this.lblprojdetail.Size = new Size(83, 14);
        this.lblprojdetail.TabIndex = 47;
        this.lblprojdetail.Text = StringTable.elf(1331061021);
        this.lblprojdetail.UseVisualThemeForForeground = false;
        //
        // projname
        //
        this.projname.BackColor = Color.White;
        this.projname.DataType = FieldDataType.String;
        this.projname.FormatString = string.Empty;
        this.projname.Label = null;
        this.projname.Location = new Point(101, 87);
        this.projname.Mandatory = true;
        this.projname.Name = StringTable.elf(1331037754);
        this.projname.ReadOnly = true;
        this.projname.SelectedBackColor = Color.LightYellow;
        this.projname.Size = new Size(209, 20);
        this.projname.TabIndex = 3;
        this.projname.TabStop = false;
        //
        // lbldocno
        //
        this.lbldocno.Location = new Point(10, 11);
        this.lbldocno.Name = StringTable.elf(1331051140);
        this.lbldocno.Size = new Size(83, 14);
        this.lbldocno.TabIndex = 46;
        this.lbldocno.Text = StringTable.elf(1331048132);
        this.lbldocno.UseVisualThemeForForeground = false;
        //
        // lblprojname
        //
        this.lblprojname.Location = new Point(10, 91);
        this.lblprojname.Name = StringTable.elf(1331043958);
        this.lblprojname.Size = new Size(83, 14);
        this.lblprojname.TabIndex = 49;
        this.lblprojname.Text = StringTable.elf(1331088434);
        this.lblprojname.UseVisualThemeForForeground = false;
        //
        // lblproject
        //
        this.lblproject.Location = new Point(10, 63);
        this.lblproject.Name = StringTable.elf(1331048033);
        this.lblproject.Size = new Size(83, 14);
        this.lblproject.TabIndex = 49;
        this.lblproject.Text = StringTable.elf(1331088707);
        this.lblproject.UseVisualThemeForForeground = false;
        //
        // tabList
        //
        this.tabList.ActiveControl = null;
        this.tabList.Controls.Add(this.lst);
        this.tabList.KeyTip = null;
        this.tabList.Name = StringTable.elf(1331060803);
        this.tabList.Size = new Size(1014, 506);
        this.tabList.TabIndex = 0;
        this.tabList.Text = StringTable.elf(1331060803);
        //
        // lst
        //
        this.lst.BackColor = Color.Transparent;
        this.lst.ColTypes = null;
        this.lst.Columns = null;
        this.lst.Dock = DockStyle.Fill;
        this.lst.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lst.Location = new Point(0, 0);
        this.lst.LocTitles = null;
        this.lst.Name = StringTable.elf(1331060816);
        this.lst.ShowContextMenu = false;
        this.lst.Size = new Size(1014, 506);
        this.lst.TabIndex = 21;
        this.lst.Titles = null;
        //
        // tabNotes
        //
        this.tabNotes.ActiveControl = null;
        this.tabNotes.Controls.Add(this.notes);
        this.tabNotes.KeyTip = null;
        this.tabNotes.Name = StringTable.elf(1331060838);
        this.tabNotes.Size = new Size(1014, 506);
        this.tabNotes.TabIndex = 2;
        this.tabNotes.Text = StringTable.elf(1331060855);
        //
        // notes
        //
        this.notes.BackColor = Color.White;
        this.notes.DataType = FieldDataType.String;
        this.notes.Dock = DockStyle.Fill;
        this.notes.FormatString = string.Empty;
        this.notes.Label = null;
        this.notes.Location = new Point(0, 0);
        this.notes.Mandatory = false;
        this.notes.MaxLength = 500;
        this.notes.Multiline = true;
        this.notes.Name = StringTable.elf(1331060875);
        this.notes.ScrollBars = ScrollBars.Vertical;
        this.notes.SelectedBackColor = Color.LightYellow;
        this.notes.Size = new Size(1014, 506);
        this.notes.TabIndex = 10;
        //
        // SubcontractForm
        //
        this.ClientSize = new Size(1032, 601);
        this.Controls.Add(this.tb);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128978);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1330924856);
        this.Load += new EventHandler(this.Load_Form);
        this.Controls.SetChildIndex(this.tb, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabDetail.ResumeLayout(false);
        this.tabDetail.PerformLayout();
        this.tabList.ResumeLayout(false);
        this.tabNotes.ResumeLayout(false);
        this.tabNotes.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Order matters here. profitboard's columns exist before the grids are set up and before any
    /// cell change reaches gridchange, and the unit and tax combos are filled only after
    /// InitCostTypesGrid has created those combo columns. Action menus come last, from the user's
    /// permissions.
    /// </summary>
    void Load_Form(object p, EventArgs x)
    {
        this.lst.Titles = StringTable.elf(1330924869);
        this.lst.Columns = StringTable.elf(1330924559);
        this.lst.ColSeq = StringTable.elf(1330924684);
        // The current company id is appended to the second argument of Init.
        this.lst.Init(StringTable.elf(1330922019), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331047048));
        this.focusctrl = docno;
        New();
        tb.SelectFirstTab();
        InitCostTypeTable();
        InitPhaseGrid();
        InitCostTypesGrid();
        InitComplianceGrid();
        DrawUnitCode();
        DrawTax();

        compgrid.Cell(1, 1).SetFocus();
        SetSaveMode();
    }

    /// <summary>
    /// Builds the action menu from two flags, viewable and editable. An admin (IsAdmin equal to 1)
    /// gets both without any lookup.
    /// </summary>
    void SetSaveMode()
    {
        ShowActionButton = true;

        bool isviewable = false;
        bool iseditable = false;
        if (UserProfile.IsAdmin == 1)
        {
            isviewable = true;
            iseditable = true;
        }
        else
        {
            // A group id of 0 means the user has no group for this screen, so both flags stay
            // false.
            int usergroup = UserPermission.GetUserGroupid(screenid);
            if (usergroup != 0)
            {
                // A permission counts as granted only when the lookup returns exactly 1; any other
                // value denies it.
                int rad = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1330919460), usergroup);
                if (rad == 1)
                    isviewable = true;
                else isviewable = false;

                int eadd = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331164105), usergroup);
                if (eadd == 1)
                    iseditable = true;
                else iseditable = false;
            }
            else
            {
                isviewable = false;
                iseditable = false;
            }
        }

        // Viewable users get two entries, wired to Reopen_Click and Cancel_Click, and editable
        // users get one, wired to Approve_Click. The menu order is reopen, approve, cancel.
        if (isviewable)
        {
            Elegant.Ui.Button actionBtn = AddActionMenu(StringTable.elf(1330924704));
            actionBtn.Click += new EventHandler(Reopen_Click);
        }
        if (iseditable)
        {
            Elegant.Ui.Button actionBtn = AddActionMenu(StringTable.elf(1331164125));
            actionBtn.Click += new EventHandler(Approve_Click);
        }
        if (isviewable)
        {
            Elegant.Ui.Button actionBtn = AddActionMenu(StringTable.elf(1330919537));
            actionBtn.Click += new EventHandler(Cancel_Click);
        }
    }

    /// <summary>
    /// Visible columns are phase code, description and total. The three zero-width columns hold, in
    /// order, the phase id that profitboard lines are keyed on, the key column InitGrid is given,
    /// and the stored phase record id that AfterSave uses to choose between update and insert.
    /// </summary>
    void InitPhaseGrid()
    {
        this.phasegrid.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), RSGColType.colString, 84, 15, true, false);
        this.phasegrid.AddColumn(StringTable.elf(1331110485), StringTable.elf(1331071324), 145, 50, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", true);
        this.phasegrid.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.colCurrency, 90, 10, false, true);
        this.phasegrid.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.phasegrid.AddColumn(StringTable.elf(1330911022), StringTable.elf(1330911022), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.phasegrid.AddColumn(StringTable.elf(1330924749), StringTable.elf(1330924749), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);

        this.phasegrid.InitGrid(new SubcontractPhases(), StringTable.elf(1330911022));
    }

    /// <summary>
    /// The column keys match the profitboard columns one for one. Each zero-width column holds an
    /// id: tax id, cost-type id, phase id, and two stored record ids, the last of which AfterSave
    /// reads as the cost line's record id.
    /// </summary>
    void InitCostTypesGrid()
    {
        this.costtypegrid.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331071436), RSGColType.colString, 84, 15, true, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071470), RSGColType.colText, 130, 50, false, true);
        this.costtypegrid.AddColumn(StringTable.elf(1331097881), StringTable.elf(1331036553), RSGColType.colText, 90, 50, false, true);
        this.costtypegrid.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), RSGColType.colComboBox, 50, 10, true, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331089298), StringTable.elf(1331072446), RSGColType.colDouble, 50, 10, false, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331144712), StringTable.elf(1331070984), RSGColType.colCurrency, 70, 10, false, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.colCurrency, 90, 10, true, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331073174), StringTable.elf(1331070041), RSGColType.colComboBox, 70, 15, false, false);
        this.costtypegrid.AddColumn(StringTable.elf(1331099586), StringTable.elf(1331101136), RSGColType.colPercent, 70, 15, false, true);
        this.costtypegrid.AddColumn(StringTable.elf(1331140070), StringTable.elf(1331040574), RSGColType.colCurrency, 90, 15, false, true);
        this.costtypegrid.AddColumn(StringTable.elf(1331070063), StringTable.elf(1331070063), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.costtypegrid.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.costtypegrid.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.costtypegrid.AddColumn(StringTable.elf(1330924749), StringTable.elf(1330924749), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.costtypegrid.AddColumn(StringTable.elf(1330924763), StringTable.elf(1330924763), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);

        this.costtypegrid.InitGrid(new SubcontractCosttypes(), StringTable.elf(1330924749));
    }

    /// <summary>
    /// The three zero-width columns are: one filled in SuppSel from an integer column of the
    /// compliance query, the key column that AfterSave fills with curtab.ID, and one more.
    /// </summary>
    void InitComplianceGrid()
    {
        this.compgrid.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331071606), RSGColType.colString, 80, 15, true, true); //Code
        this.compgrid.AddColumn(StringTable.elf(1331075257), StringTable.elf(1331071622), RSGColType.colText, 130, 50, true, true); //Compliance
        this.compgrid.AddColumn(StringTable.elf(1331048113), StringTable.elf(1331047114), RSGColType.colBoolean, 50, 10, false, false); //Ok
        this.compgrid.AddColumn(StringTable.elf(1331042927), StringTable.elf(1331042927), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.compgrid.AddColumn(StringTable.elf(1330911022), StringTable.elf(1330911022), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);
        this.compgrid.AddColumn(StringTable.elf(1330924772), StringTable.elf(1330924772), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.General, "", false);

        this.compgrid.InitGrid(new SubcontractCompliance(), StringTable.elf(1330911022));
    }

    /// <summary>
    /// Each column name equals a costtypegrid column key, so ShowCostTypes and gridchange copy
    /// values using one key for both sides. This must run exactly once before profitboard is used,
    /// because DataTable rejects a second column with the same name.
    /// </summary>
    void InitCostTypeTable()
    {
        profitboard.Columns.Add(StringTable.elf(1331071436), Type.GetType(StringTable.elf(1331051611)));
        profitboard.Columns.Add(StringTable.elf(1331071470), Type.GetType(StringTable.elf(1331051611)));
        profitboard.Columns.Add(StringTable.elf(1331036553), Type.GetType(StringTable.elf(1331051611)));
        profitboard.Columns.Add(StringTable.elf(1331053999), Type.GetType(StringTable.elf(1331051611)));
        profitboard.Columns.Add(StringTable.elf(1331072446), Type.GetType(StringTable.elf(1331046531)));
        profitboard.Columns.Add(StringTable.elf(1331070984), Type.GetType(StringTable.elf(1331046531)));
        profitboard.Columns.Add(StringTable.elf(1331046515), Type.GetType(StringTable.elf(1331046531)));
        profitboard.Columns.Add(StringTable.elf(1331070041), Type.GetType(StringTable.elf(1331051611)));
        profitboard.Columns.Add(StringTable.elf(1331101136), Type.GetType(StringTable.elf(1331046531)));
        profitboard.Columns.Add(StringTable.elf(1331040574), Type.GetType(StringTable.elf(1331046531)));
        profitboard.Columns.Add(StringTable.elf(1331070063), Type.GetType(StringTable.elf(1331043841)));
        profitboard.Columns.Add(StringTable.elf(1331037908), Type.GetType(StringTable.elf(1331043841)));
        profitboard.Columns.Add(StringTable.elf(1331071401), Type.GetType(StringTable.elf(1331043841)));
        profitboard.Columns.Add(StringTable.elf(1330924749), Type.GetType(StringTable.elf(1331043841)));
        profitboard.Columns.Add(StringTable.elf(1330924763), Type.GetType(StringTable.elf(1331043841)));
    }

    /// <summary>
    /// Adds one ObjStructUnits per row that the shared GlobalQuery returns for the filter.
    /// CheckColCat casts the UoM combo items back to that type, so nothing else may be added to
    /// this combo.
    /// </summary>
    void DrawUnitCode()
    {
        QueryCache.GlobalQuery.First();
        DataRow[] rows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
        for (int i = 0; i < rows.Length; i++)
        {
            ObjStructUnits x = new ObjStructUnits();
            x.unitid = Convert.ToInt32(rows[i][StringTable.elf(1331053976)]);
            x.unitcode = rows[i][StringTable.elf(1331053999)].ToString();
            this.costtypegrid.ComboBox(StringTable.elf(1331053999)).Items.Add(x);
        }
    }

    /// <summary>
    /// Walks the shared CompanyGroupQuery from its first row Count times, calling Next after each
    /// read. Each row becomes an ObjStructTax with id, code and rate, which CheckColCat copies into
    /// a line when that tax is picked.
    /// </summary>
    void DrawTax()
    {
        var rq2 = QueryCache.CompanyGroupQuery;
        rq2.First();
        for (int i = 0; i < rq2.Count; i++)
        {
            ObjStructTax obj = new ObjStructTax();
            obj.taxid = rq2.GetInt32(StringTable.elf(1331070063));
            obj.taxcode = rq2.GetString(StringTable.elf(1331070041));
            obj.taxrate = rq2.GetDouble(StringTable.elf(1331101136));
            this.costtypegrid.ComboBox(StringTable.elf(1331070041)).Items.Add(obj);
            rq2.Next();
        }
    }

    /// <summary>
    /// A null result (nothing picked) leaves every supplier field and the checklist as they were.
    /// Otherwise only the first picked row is used.
    /// </summary>
    void SuppSel(object p)
    {
        DataRow[] list = Supplier.ShowList(suppcode, StringTable.elf(1331077056), null);

        if (list != null)
        {
            suppcode.Text = list[0][StringTable.elf(1331077100)].ToString();
            suppname.Text = list[0][StringTable.elf(1331071204)].ToString();
            suppremarks.Text = list[0][StringTable.elf(1331071183)].ToString();
            suppid.Text = list[0][StringTable.elf(1331071587)].ToString();

            SQLQuery rq2 = new SQLQuery(false);
            // The checklist comes from a query keyed by the supplier id just stored in the hidden
            // suppid label.
            rq2.Execute(StringTable.elf(1331071536) + suppid.Text, null);
            if (rq2.Count > 0)
            {
                // Rows is set to the result count plus the header row, and rows are filled in
                // result order. For example, 4 results give Rows 5 with data rows 1 to 4. With no
                // results the grid is reset with New instead.
                compgrid.Rows = rq2.Count + 1;
                for (int i = 1; i < compgrid.Rows; i++)
                {
                    compgrid.Cell(i, StringTable.elf(1331071606)).Text = rq2.GetString(StringTable.elf(1331071606));
                    compgrid.Cell(i, StringTable.elf(1331071622)).Text = rq2.GetString(StringTable.elf(1331071622));
                    compgrid.Cell(i, StringTable.elf(1331042927)).Text = rq2.GetInt32(StringTable.elf(1331042927)).ToString();
                    rq2.Next();
                }
            }
            else
            {
                compgrid.New();
            }
        }
    }

    /// <summary>
    /// Only the first picked row is used. A null result leaves code, description and id unchanged.
    /// </summary>
    void PaytermSel(object p)
    {
        DataRow[] list = Payterm.ShowList(paytermcode);
        if (list != null)
        {
            paytermcode.Text = list[0][StringTable.elf(1331071988)].ToString();
            paytermdesc.Text = list[0][StringTable.elf(1331100829)].ToString();
            paytermid.Text = list[0][StringTable.elf(1331071962)].ToString();
        }
    }

    /// <summary>
    /// Runs only for button clicks in the phase-code column. It fills the active phase row from the
    /// picked phase, then replaces the cost-type grid with the cost types defined for that phase in
    /// the project.
    /// </summary>
    void PhasecodeAndDescriptionLookup(object p, FlexCell.Grid.ButtonClickEventArgs args)
    {
        if (phasegrid.ActiveCell.Col == phasegrid.IndexOf(StringTable.elf(1331071268)))
        {
            // Phases are listed per project, so no list opens until a project id is present.
            if (projid.Text == string.Empty)
            {
                Msg.Warning(StringTable.elf(1331131864));
                return;
            }

            var pLoc = phasegrid.Cell(args.Row, args.Col).Bounds.Location;
            var scid = projid.IntegerValue;
            var rows = ProjPhases.ShowList(phasegrid, pLoc, scid);

            var rowindex = phasegrid.ActiveCell.Row;

            if (rows != null)
            {
                var idval = Convert.ToInt32(rows[0][StringTable.elf(1331071401)]);

                // Exists searches the phase-id column (passed by its index as text) for the picked
                // id, so a phase cannot appear on two rows. On a duplicate the current row is left
                // unchanged.
                if (phasegrid.Exists(phasegrid.IndexOf(StringTable.elf(1331071401)).ToString(), idval.ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1331162648));
                    return;
                }

                phasegrid.Cell(rowindex, StringTable.elf(1331071401)).Text = rows[0][StringTable.elf(1331071401)].ToString();
                phasegrid.Cell(rowindex, StringTable.elf(1331071268)).Text = rows[0][StringTable.elf(1331071268)].ToString();
                phasegrid.Cell(rowindex, StringTable.elf(1331071324)).Text = rows[0][StringTable.elf(1331071324)].ToString();
                phasegrid.Cell(rowindex, StringTable.elf(1331046515)).Text = rows[0][StringTable.elf(1331046515)].ToString();
            }

            // A cancelled lookup stops here, before the cost-type grid is touched.
            if (rows == null) return;

            costtypegrid.New();

            // This reads the phase id just written into the row. The profitboard lines removed
            // below, and the stored cost-line records deleted by record id and phase id, therefore
            // belong to the newly picked phase.
            int dippid = phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
            DataRow[] crows = profitboard.Select(StringTable.elf(1331112449) + dippid);
            if (crows.Length > 0)
            {
                for (int i = 0; i < crows.Length; i++)
                {
                    int dctid = Convert.ToInt32(crows[i][StringTable.elf(1330924763)].ToString());
                    SubcontractCosttypes x = new SubcontractCosttypes();
                    x.Delete(StringTable.elf(1330924786) + dctid + StringTable.elf(1331072742) + dippid);
                    profitboard.Rows.Remove(crows[i]);
                }
            }

            var phid = phasegrid.Cell(rowindex, StringTable.elf(1331071401)).IntegerValue;
            SQLQuery rqst = new SQLQuery(false);
            // The query is keyed by phase id and project id. Tax code, rate, amount and tax id are
            // left blank, so a tax is chosen per line. Each row carries the phase id, which
            // RemRow2 reads back from the row.
            rqst.Execute(StringTable.elf(1330925342) + phid + StringTable.elf(1331151153) + scid, null);
            if (rqst.Count > 0)
            {
                costtypegrid.New();
                costtypegrid.Rows = rqst.Count + 1;
                for (int i = 1; i <= rqst.Count; i++)
                {
                    costtypegrid.Cell(i, StringTable.elf(1331071436)).Text = rqst.GetString(StringTable.elf(1331071436));
                    costtypegrid.Cell(i, StringTable.elf(1331071470)).Text = rqst.GetString(StringTable.elf(1331071470));
                    costtypegrid.Cell(i, StringTable.elf(1331036553)).Text = rqst.GetString(StringTable.elf(1331036553));
                    costtypegrid.Cell(i, StringTable.elf(1331053999)).Text = rqst.GetString(StringTable.elf(1331053868));
                    costtypegrid.Cell(i, StringTable.elf(1331072446)).Text = rqst.GetString(StringTable.elf(1331072446));
                    costtypegrid.Cell(i, StringTable.elf(1331070984)).Text = rqst.GetString(StringTable.elf(1331070984));
                    costtypegrid.Cell(i, StringTable.elf(1331046515)).Text = rqst.GetString(StringTable.elf(1331046515));
                    costtypegrid.Cell(i, StringTable.elf(1331070041)).Text = string.Empty;
                    costtypegrid.Cell(i, StringTable.elf(1331101136)).Text = string.Empty;
                    costtypegrid.Cell(i, StringTable.elf(1331040574)).Text = string.Empty;
                    costtypegrid.Cell(i, StringTable.elf(1331070063)).Text = string.Empty;
                    costtypegrid.Cell(i, StringTable.elf(1331037908)).Text = rqst.GetString(StringTable.elf(1331037908));
                    costtypegrid.Cell(i, StringTable.elf(1331071401)).Text = phid.ToString();
                    rqst.Next();
                }
            }
        }
    }

    /// <summary>
    /// Any click in the phase grid reloads the cost-type grid for whatever phase row is now active.
    /// </summary>
    void phasegrid_Click(object p, EventArgs args)
    {
        ShowCostTypes();
    }

    /// <summary>
    /// Refills costtypegrid with the profitboard lines of the active phase row, copying all fifteen
    /// columns under the same keys.
    /// </summary>
    void ShowCostTypes()
    {
        int dippid = phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        // Kept off for the whole refill, so cell changes raised while filling cannot copy rows
        // back into profitboard; it is restored only at the end.
        checkstate = false;

        DataRow[] rows = profitboard.Select(StringTable.elf(1331112449) + dippid.ToString());
        // Rows is sized to the matching lines plus the header. For example, a phase with 3 lines
        // gives Rows 4, filled from rows[0] to rows[2]. With no lines Rows becomes 1 and New
        // resets the grid.
        costtypegrid.Rows = rows.Length + 1;
        if (rows.Length == 0)
        {
            costtypegrid.New();
        }

        for (int i = 1; i <= rows.Length; i++)
        {
            DataRow dr = rows[i - 1];
            costtypegrid.Cell(i, StringTable.elf(1331071436)).Text = dr[StringTable.elf(1331071436)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331071470)).Text = dr[StringTable.elf(1331071470)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331036553)).Text = dr[StringTable.elf(1331036553)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331053999)).Text = dr[StringTable.elf(1331053999)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331072446)).Text = dr[StringTable.elf(1331072446)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331070984)).Text = dr[StringTable.elf(1331070984)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331046515)).Text = dr[StringTable.elf(1331046515)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331070041)).Text = dr[StringTable.elf(1331070041)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331101136)).Text = dr[StringTable.elf(1331101136)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331040574)).Text = dr[StringTable.elf(1331040574)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331070063)).Text = dr[StringTable.elf(1331070063)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331037908)).Text = dr[StringTable.elf(1331037908)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1331071401)).Text = dr[StringTable.elf(1331071401)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1330924749)).Text = dr[StringTable.elf(1330924749)].ToString();
            costtypegrid.Cell(i, StringTable.elf(1330924763)).Text = dr[StringTable.elf(1330924763)].ToString();
        }

        checkstate = true;
    }

    /// <summary>
    /// Removes the active phase row together with all its profitboard lines. It then recomputes
    /// totalcost and percentamount and shows the lines of whichever phase row becomes active.
    /// </summary>
    void RemRow1(object p, EventArgs args)
    {
        // Row 0 is the header, so nothing is removed when no data row is active.
        if (phasegrid.ActiveCell.Row == 0)
        {
            return;
        }

        int dippid = phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        DataRow[] rows = profitboard.Select(StringTable.elf(1331112449) + dippid.ToString());
        if (rows.Length > 0)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                profitboard.Rows.Remove(rows[i]);
            }
            // checkstate is off while the cost grid is cleared, so the clear cannot write lines
            // back into profitboard.
            checkstate = false;
            costtypegrid.New();
            checkstate = true;
        }

        phasegrid.DeleteRow(phasegrid.ActiveCell.Row, 0);
        UpdateTotalCost();
        UpdatePercentage();
        ShowCostTypes();
    }

    /// <summary>
    /// Any change in the phase grid recomputes totalcost from the phase totals, then the percentage
    /// amount from that.
    /// </summary>
    void phasegrid_CellChange(object p, FlexCell.Grid.CellChangeEventArgs args)
    {
        UpdateTotalCost();
        UpdatePercentage();
    }

    /// <summary>
    /// Fills the cost-type columns of the active cost row from a lookup. It writes nothing to
    /// profitboard directly; that happens through gridchange once the row has a non-zero cost-type
    /// id.
    /// </summary>
    void CosttypeNameLookup(object p, FlexCell.Grid.ButtonClickEventArgs x)
    {
        // Cost lines belong to a phase, so the lookup needs an active phase row with a phase id
        // set. Row 0 or a phase id of 0 gives a warning.
        if (phasegrid.ActiveCell.Row == 0 || phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331131437));
            return;
        }

        if (costtypegrid.ActiveCell.Col == costtypegrid.IndexOf(StringTable.elf(1331071436)))
        {
            int rowindex = costtypegrid.ActiveCell.Row;
            int dippid = phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
            int scid = projid.IntegerValue;

            var pLoc = costtypegrid.Cell(x.Row, x.Col).Bounds.Location;
            // The list is narrowed by the active phase id and the project id.
            var rows = ProjCostTypes.ShowList(costtypegrid, pLoc, dippid, scid);

            if (rows != null)
            {
                var ctid2 = Convert.ToInt32(rows[0][StringTable.elf(1331037908)]);

                // A cost type already in the grid is refused with a warning. Because the grid
                // holds only the active phase's lines, this check is per phase.
                if (costtypegrid.Exists(costtypegrid.IndexOf(StringTable.elf(1331037908)).ToString(), ctid2.ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1331144756));
                    return;
                }
                costtypegrid.Cell(rowindex, StringTable.elf(1331071436)).Text = rows[0][StringTable.elf(1331071436)].ToString();
                costtypegrid.Cell(rowindex, StringTable.elf(1331071470)).Text = rows[0][StringTable.elf(1331071470)].ToString();
                costtypegrid.Cell(rowindex, StringTable.elf(1331036553)).Text = rows[0][StringTable.elf(1331036553)].ToString();
                costtypegrid.Cell(rowindex, StringTable.elf(1331037908)).Text = rows[0][StringTable.elf(1331037908)].ToString();
            }
        }
    }

    /// <summary>
    /// Copies the chosen combo item into the row: for a unit, its code; for a tax, its
    /// id, code and rate. SelectedIndex -1 means nothing was chosen and the row is left as it is.
    /// </summary>
    void CheckColCat(object p, FlexCell.Grid.ComboClickEventArgs args)
    {
        if (costtypegrid.ActiveCell.Col == costtypegrid.IndexOf(StringTable.elf(1331053999))) //UoM
        {
            if (costtypegrid.ComboBox(StringTable.elf(1331053999)).SelectedIndex == -1)
            {
                return;
            }

            // The items were added by DrawUnitCode as ObjStructUnits, which is what makes this
            // cast hold.
            var obj = (ObjStructUnits)costtypegrid.ComboBox(StringTable.elf(1331053999)).Items[costtypegrid.ComboBox(StringTable.elf(1331053999)).SelectedIndex];
            var rowidx = costtypegrid.ActiveCell.Row;
            costtypegrid.Cell(rowidx, StringTable.elf(1331053999)).Text = obj.unitcode;
        }

        if (costtypegrid.ActiveCell.Col == costtypegrid.IndexOf(StringTable.elf(1331070041)))
        {
            if (costtypegrid.ComboBox(StringTable.elf(1331070041)).SelectedIndex == -1)
            {
                return;
            }

            // Items come from DrawTax. Picking one writes the tax id, code and rate, while the tax
            // amount is recomputed only when gridchange sees the rate or total column change.
            var obj = (ObjStructTax)costtypegrid.ComboBox(StringTable.elf(1331070041)).Items[costtypegrid.ComboBox(StringTable.elf(1331070041)).SelectedIndex];
            var rowidx = costtypegrid.ActiveCell.Row;

            costtypegrid.Cell(rowidx, StringTable.elf(1331070063)).Text = obj.taxid.ToString();
            costtypegrid.Cell(rowidx, StringTable.elf(1331070041)).Text = obj.taxcode;
            costtypegrid.Cell(rowidx, StringTable.elf(1331101136)).Text = obj.taxrate.ToString();
        }
    }

    /// <summary>
    /// Handles every cost-grid cell change. It sets cell locks by unit, mirrors the row into
    /// profitboard, and rebuilds whichever totals the changed column feeds.
    /// </summary>
    void gridchange(object p, FlexCell.Grid.CellChangeEventArgs args)
    {
        // Header row changes are ignored.
        if (args.Row == 0) return;

        if (args.Col == costtypegrid.IndexOf(StringTable.elf(1331053999))) //UoM
        {
            // For the one unit value tested here, the total is typed by hand: the total cell is
            // unlocked while quantity and unit cost are locked and set to a fixed value. For any
            // other unit the reverse holds: the total is locked and reset, to be rebuilt by
            // CalcLineTotal from quantity times unit cost.
            if (costtypegrid.Cell(args.Row, StringTable.elf(1331053999)).Text == StringTable.elf(1331070020))
            {
                costtypegrid.Cell(args.Row, StringTable.elf(1331046515)).Locked = false;
                costtypegrid.Cell(args.Row, StringTable.elf(1331070984)).Locked = true;
                costtypegrid.Cell(args.Row, StringTable.elf(1331072446)).Locked = true;
                costtypegrid.Cell(args.Row, StringTable.elf(1331070984)).Text = StringTable.elf(1331048286);
                costtypegrid.Cell(args.Row, StringTable.elf(1331072446)).Text = StringTable.elf(1331048286);
            }
            else
            {
                costtypegrid.Cell(args.Row, StringTable.elf(1331046515)).Locked = true;
                costtypegrid.Cell(args.Row, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
                costtypegrid.Cell(args.Row, StringTable.elf(1331070984)).Locked = false;
                costtypegrid.Cell(args.Row, StringTable.elf(1331072446)).Locked = false;
            }
        }

        // The lock handling above runs even during a bulk refill; everything below, which writes
        // profitboard and totals, does not.
        if (!checkstate)
        {
            return;
        }

        int rowind = args.Row;
        // The phase id comes from the active phase row, not from the cost row, so the line is
        // filed under whichever phase is selected.
        int dippid = phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        int ctid = costtypegrid.Cell(rowind, StringTable.elf(1331037908)).IntegerValue;

        // Clearing the tax code resets the rate to a fixed value and recomputes the line tax and
        // taxtotal. This runs before the cost-type check below, so it also applies to rows without
        // a cost type.
        if (args.Col == costtypegrid.IndexOf(StringTable.elf(1331070041)) &&
            costtypegrid.Cell(costtypegrid.ActiveCell.Row, StringTable.elf(1331070041)).Text == string.Empty)
        {
            costtypegrid.Cell(costtypegrid.ActiveCell.Row, StringTable.elf(1331101136)).Text = StringTable.elf(1331048286);
            CalcLineTax();
            UpdateTaxTotal();
        }

        // Rows with no cost type chosen (id 0) are not mirrored into profitboard.
        if (ctid == 0)
        {
            return;
        }

        // Phase id and cost-type id together identify a line. An existing match is updated in
        // place; otherwise a new row is built and only added after every column has been set.
        DataRow[] rows = profitboard.Select(StringTable.elf(1331112449) + dippid + StringTable.elf(1331159263) + ctid);

        DataRow dr = null;

        if (rows.Length == 0)
        {
            dr = profitboard.NewRow();
        }
        else dr = rows[0];

        dr[StringTable.elf(1331071436)] = costtypegrid.Cell(rowind, StringTable.elf(1331071436)).Text;
        dr[StringTable.elf(1331071470)] = costtypegrid.Cell(rowind, StringTable.elf(1331071470)).Text;
        dr[StringTable.elf(1331036553)] = costtypegrid.Cell(rowind, StringTable.elf(1331036553)).Text;
        dr[StringTable.elf(1331053999)] = costtypegrid.Cell(rowind, StringTable.elf(1331053999)).Text;
        dr[StringTable.elf(1331072446)] = costtypegrid.Cell(rowind, StringTable.elf(1331072446)).DoubleValue;
        dr[StringTable.elf(1331070984)] = costtypegrid.Cell(rowind, StringTable.elf(1331070984)).DoubleValue;
        dr[StringTable.elf(1331046515)] = costtypegrid.Cell(rowind, StringTable.elf(1331046515)).DoubleValue;
        dr[StringTable.elf(1331070063)] = costtypegrid.Cell(rowind, StringTable.elf(1331070063)).IntegerValue;
        dr[StringTable.elf(1331070041)] = costtypegrid.Cell(rowind, StringTable.elf(1331070041)).Text;
        dr[StringTable.elf(1331101136)] = costtypegrid.Cell(rowind, StringTable.elf(1331101136)).DoubleValue;
        dr[StringTable.elf(1331040574)] = costtypegrid.Cell(rowind, StringTable.elf(1331040574)).DoubleValue;

        dr[StringTable.elf(1331071401)] = dippid;
        dr[StringTable.elf(1331037908)] = ctid;
        dr[StringTable.elf(1330924749)] = costtypegrid.Cell(rowind, StringTable.elf(1330924749)).IntegerValue;
        dr[StringTable.elf(1330924763)] = costtypegrid.Cell(rowind, StringTable.elf(1330924763)).IntegerValue;

        if (rows.Length == 0)
        {
            profitboard.Rows.Add(dr);
        }

        // A change to quantity or unit cost rebuilds the line total and the active phase row's
        // total. For example, quantity 4 at unit cost 25 gives 100.
        if (args.Col == costtypegrid.IndexOf(StringTable.elf(1331072446)) || args.Col == costtypegrid.IndexOf(StringTable.elf(1331070984)))
        {
            CalcLineTotal();
            UpdatePhaseTotal();
        }

        // A change to the rate or the total rebuilds the line tax and taxtotal.
        if (args.Col == costtypegrid.IndexOf(StringTable.elf(1331101136)) || args.Col == costtypegrid.IndexOf(StringTable.elf(1331046515)))
        {
            CalcLineTax();
            UpdateTaxTotal();
        }
    }

    /// <summary>
    /// Removes a line in memory only: the matching profitboard rows and the grid row. It then
    /// recomputes the active phase total and taxtotal.
    /// </summary>
    void RemRow2(object p, EventArgs args)
    {
        // Row 0 is the header, so a warning is shown instead of deleting it.
        if (costtypegrid.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317));
            return;
        }

        int rowidx = costtypegrid.ActiveCell.Row;
        // Unlike gridchange, the phase id here is read from the cost row's own zero-width column.
        int dippid = costtypegrid.Cell(rowidx, StringTable.elf(1331071401)).IntegerValue;
        int ctid = costtypegrid.Cell(rowidx, StringTable.elf(1331037908)).IntegerValue;

        DataRow[] rows = profitboard.Select(StringTable.elf(1331112449) + dippid + StringTable.elf(1331159263) + ctid);
        if (rows.Length > 0)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                profitboard.Rows.Remove(rows[i]);
            }
        }

        costtypegrid.DeleteRow(rowidx, 0);
        UpdatePhaseTotal();
        UpdateTaxTotal();
    }

    /// <summary>
    /// Rebuilds profitboard from the stored cost lines of the record being edited, then shows the
    /// lines of the first phase row.
    /// </summary>
    void LoadCostTypes()
    {
        // With only the header row there is no phase whose lines could be shown.
        if (phasegrid.Rows == 1)
        {
            return;
        }

        // Focusing row 1 makes it the active phase row, which ShowCostTypes reads at the end.
        phasegrid.Cell(1, 0).SetFocus();
        this.checkstate = false;

        // The same SQL, built around curtab.ID, is read twice: once as an SQLQuery cursor walked
        // below, and once as a DataTable handed to costtypegrid.edittable.
        string sql = StringTable.elf(1330925391) + curtab.ID + StringTable.elf(1330925506);
        SQLQuery rqry = new SQLQuery(sql, false);
        DataTable Ct1 = SQLQuery.GetTable(sql, null);
        costtypegrid.edittable = Ct1;

        // Cleared first, so lines left over from the previously shown record cannot be saved under
        // this one.
        profitboard.Clear();

        for (int i = 1; i <= rqry.Count; i++)
        {
            DataRow cr = profitboard.NewRow();

            cr[StringTable.elf(1331071436)] = rqry.GetString(StringTable.elf(1331071436));
            cr[StringTable.elf(1331071470)] = rqry.GetString(StringTable.elf(1331071470));
            cr[StringTable.elf(1331036553)] = rqry.GetString(StringTable.elf(1331036553));
            cr[StringTable.elf(1331053999)] = rqry.GetString(StringTable.elf(1331053999));
            cr[StringTable.elf(1331072446)] = rqry.GetDouble(StringTable.elf(1331072446));
            cr[StringTable.elf(1331070984)] = rqry.GetDouble(StringTable.elf(1331070984));
            cr[StringTable.elf(1331046515)] = rqry.GetDouble(StringTable.elf(1331046515));
            cr[StringTable.elf(1331070041)] = rqry.GetString(StringTable.elf(1331070041));
            cr[StringTable.elf(1331101136)] = rqry.GetDouble(StringTable.elf(1331101136));
            cr[StringTable.elf(1331040574)] = rqry.GetDouble(StringTable.elf(1331040574));
            cr[StringTable.elf(1331070063)] = rqry.GetInt32(StringTable.elf(1331070063));

            cr[StringTable.elf(1331037908)] = rqry.GetString(StringTable.elf(1331037908));
            cr[StringTable.elf(1331071401)] = rqry.GetString(StringTable.elf(1331071401));
            cr[StringTable.elf(1330924749)] = rqry.GetString(StringTable.elf(1330924749));
            cr[StringTable.elf(1330924763)] = rqry.GetString(StringTable.elf(1330924763));

            profitboard.Rows.Add(cr);
            rqry.Next();
        }

        // ShowCostTypes runs only when at least one line was loaded; checkstate is restored either
        // way.
        if (profitboard.Rows.Count > 0) ShowCostTypes();
        this.checkstate = true;
    }

    /// <summary>
    /// Loads an existing record into the detail tab: approval date, phase and compliance grids, and
    /// cost lines. It then decides whether the record may still be changed.
    /// </summary>
    public void AfterEdit()
    {
        // A null approval date leaves approveddate empty. Otherwise only the date part is shown,
        // in the same string-table format Approve_Click writes with.
        if (lst.GetRowValue(StringTable.elf(1330925538)) != DBNull.Value)
        {
            DateTime approved = Convert.ToDateTime(lst.GetRowValue(StringTable.elf(1330925538)));
            approveddate.Text = approved.Date.ToString(StringTable.elf(1331050240));
        }
        else
        {
            approveddate.Text = string.Empty;
        }

        // The phase grid is loaded before LoadCostTypes, which needs its rows in order to make row
        // 1 the active phase.
        phasegrid.Edit(curtab.ID, string.Empty, string.Empty, true);
        compgrid.Edit(curtab.ID, string.Empty, string.Empty, false);
        LoadCostTypes();
        phasegrid.Cell(1, 1).SetFocus();
        compgrid.Cell(1, 1).SetFocus();

        // A query keyed by curtab.ID decides editability. A row whose key column equals curtab.ID
        // makes the form read-only, and no row makes it editable. A row with a different key
        // leaves the current state unchanged.
        SQLQuery rq = new SQLQuery(StringTable.elf(1330925069) + curtab.ID, false);
        if (rq.Count > 0)
        {
            if (rq.GetInt32(StringTable.elf(1330911022)) == curtab.ID)
            {
                SetEditable(false);
            }
        }
        else
        {
            SetEditable(true);
        }
    }

    /// <summary>
    /// Prepares a blank record: everything editable, all three grids reset, no cost lines in
    /// profitboard, and checkstate on.
    /// </summary>
    public void AfterNew()
    {
        SetEditable(true);
        phasegrid.New();
        costtypegrid.New();
        compgrid.New();
        compgrid.Cell(1, 1).SetFocus();
        // A new record starts with this status, the same one Reopen_Click treats as already open.
        substatus.Text = StringTable.elf(1331074593);
        approveddate.Text = string.Empty;
        checkstate = true;
        profitboard.Rows.Clear();

        // With automatic numbering, the number is generated now, docno stays read-only and the
        // nowTime value returned by NewID is kept in curtab. Otherwise docno is opened for typing
        // and that value is set to 0.
        if (Document.IsAuto(StringTable.elf(1330924856)))
        {
            int nowTime = 0;
            docno.Text = Document.NewID(StringTable.elf(1330924856), ref nowTime, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), nowTime);
            return;
        }

        docno.ReadOnly = false;
        curtab.SetValue(StringTable.elf(1331063847), 0);
    }

    /// <summary>
    /// The checks run in this order, and the first failure warns and returns false. A confirmation
    /// date of day 4 against a document date of day 5 fails, while equal dates pass. The document
    /// number is taken again only after every check passes, and only when iMode is 0.
    /// </summary>
    public bool AfterValidata()
    {
        if (!ComplianceChecked())
            return false;

        if (confirmdate.Value < docdate.Value)
        {
            Msg.Warning(StringTable.elf(1330925127));
            return false;
        }

        if (substatus.Text == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1330925199));
            return false;
        }

        if (contractdate.Value < confirmdate.Value)
        {
            Msg.Warning(StringTable.elf(1331166603));
            return false;
        }

        if (!this.phasegrid.Validata(true))
            return false;

        if (!this.costtypegrid.Validata(true))
            return false;

        if (!ConfirmPanel())
            return false;

        if (iMode == 0)
        {
            string no = string.Empty;
            if (Document.IsAuto(StringTable.elf(1330924856)))
            {
                int nowTime = 0;

                no = Document.NewID(StringTable.elf(1330924856), ref nowTime, string.Empty, true);

                curtab.SetValue(StringTable.elf(1331063847), nowTime);

                // The number generated in AfterNew may differ from this one, so docno is
                // overwritten with the number just generated.
                if (docno.Text != no) docno.Text = no;
            }
        }

        return true;
    }

    /// <summary>
    /// Stores the compliance rows, then each valid phase row, then every profitboard line of that
    /// phase. Update or insert is chosen by whether the hidden record id names an existing record.
    /// With auditing on, updates log a grid change set and inserts log without one.
    /// </summary>
    public void AfterSave()
    {
        // Fill writes curtab.ID into the compliance rows' key column so Update stores them against
        // the saved record.
        compgrid.Fill(StringTable.elf(1330911022), curtab.ID, 0);
        compgrid.Update(UserProfile.userid);

        SubcontractPhases proj2ct = new SubcontractPhases();
        SubcontractCosttypes prow2 = new SubcontractCosttypes();

        for (int i = 1; i < phasegrid.Rows; i++)
        {
            if (phasegrid.IsValidRow(i, false, false))
            {
                // A zero or unknown record id makes a fresh object, which takes the Save branch
                // below; a known id is opened and takes the Update branch.
                int dippid = phasegrid.Cell(i, StringTable.elf(1330924749)).IntegerValue;
                if (proj2ct.Exists(StringTable.elf(1330925244) + dippid))
                {
                    proj2ct.Open(dippid);
                }
                else proj2ct.New(string.Empty);

                proj2ct.phasecode = phasegrid.Cell(i, StringTable.elf(1331071268)).Text;
                proj2ct.phasedesc = phasegrid.Cell(i, StringTable.elf(1331071324)).Text;
                proj2ct.totalcost = phasegrid.Cell(i, StringTable.elf(1331046515)).DoubleValue;
                proj2ct.phaseid = phasegrid.Cell(i, StringTable.elf(1331071401)).IntegerValue;
                proj2ct.subcontractid = curtab.ID;

                if (dippid != 0)
                {
                    proj2ct.Update(UserProfile.userid);

                    if (UserProfile.isauditable == 1)
                    {
                        Hashtable ht_proj = phasegrid.GetAuditData(i, null);
                        if (ht_proj != null)
                            proj2ct.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, ht_proj, proj2ct.ID, curtab.ID);
                    }
                }
                else
                {
                    proj2ct.Save(UserProfile.userid);

                    if (UserProfile.isauditable == 1)
                        proj2ct.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, proj2ct.ID, 0);
                }

                // After Update or Save, proj2ct.ID is the stored phase record's id. It becomes
                // contractphaseid on every cost line of this phase.
                dippid = proj2ct.ID;

                // Lines are picked from profitboard by phase id, so the lines of every phase are
                // stored, not only those now shown in costtypegrid.
                DataRow[] rows = profitboard.Select(StringTable.elf(1331112449) + proj2ct.phaseid);

                for (int j = 1; j <= rows.Length; j++)
                {
                    DataRow row = rows[j - 1];

                    int dtctid = 0;
                    // TryParse leaves 0 for an empty or non-numeric id, which sends the line down
                    // the insert branch.
                    int.TryParse(row[StringTable.elf(1330924763)].ToString(), out dtctid);
                    if (prow2.Exists(StringTable.elf(1330924786) + dtctid))
                    {
                        prow2.Open(dtctid);
                    }
                    else prow2.New(string.Empty);

                    prow2.ctcode = row[StringTable.elf(1331071436)].ToString();
                    prow2.ctdesc = row[StringTable.elf(1331071470)].ToString();
                    prow2.ctcatname = row[StringTable.elf(1331036553)].ToString();
                    prow2.unitcode = row[StringTable.elf(1331053999)].ToString();
                    prow2.unitqty = Convert.ToDouble(row[StringTable.elf(1331072446)]);
                    prow2.unitcost = Convert.ToDouble(row[StringTable.elf(1331070984)]);
                    prow2.totalcost = Convert.ToDouble(row[StringTable.elf(1331046515)]);

                    prow2.taxcode = row[StringTable.elf(1331070041)].ToString();
                    prow2.taxid = Convert.ToInt32(row[StringTable.elf(1331070063)]);
                    double number7 = 0;
                    // Rate and tax amount go through TryParse, so a missing value is stored as 0
                    // rather than failing the save.
                    double.TryParse(row[StringTable.elf(1331101136)].ToString(), out number7);
                    prow2.taxrate = number7;
                    double numberX9 = 0;
                    double.TryParse(row[StringTable.elf(1331040574)].ToString(), out numberX9);
                    prow2.taxamt = numberX9;

                    prow2.ctid = Convert.ToInt32(row[StringTable.elf(1331037908)]);
                    prow2.phaseid = Convert.ToInt32(row[StringTable.elf(1331071401)]);
                    prow2.contractphaseid = dippid;

                    if (dtctid != 0)
                    {
                        prow2.Update(UserProfile.userid);

                        if (UserProfile.isauditable == 1)
                        {
                            // GetAuditData receives j, the 1-based position among this phase's
                            // lines, together with the profitboard row.
                            Hashtable ht_prow2 = costtypegrid.GetAuditData(j, row);
                            if (ht_prow2 != null)
                                prow2.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, ht_prow2, prow2.ID, curtab.ID);
                        }
                    }
                    else
                    {
                        prow2.Save(UserProfile.userid);

                        if (UserProfile.isauditable == 1)
                            prow2.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, prow2.ID, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A line fails only when both conditions hold: one of code, description, unit or total is
    /// empty, and either the unit is the value tested in gridchange or the quantity or unit cost
    /// equals the fixed reset value. A line with an empty field that meets neither second condition
    /// passes.
    /// </summary>
    bool ConfirmPanel()
    {
        foreach (DataRow dr in profitboard.Rows)
        {
            if (dr[StringTable.elf(1331071436)].ToString() == string.Empty ||
                dr[StringTable.elf(1331071470)].ToString() == string.Empty ||
                dr[StringTable.elf(1331053999)].ToString() == string.Empty ||
                dr[StringTable.elf(1331046515)].ToString() == string.Empty)
            {
                if ((dr[StringTable.elf(1331053999)].ToString() == StringTable.elf(1331070020)) ||
                    ((dr[StringTable.elf(1331072446)].ToString() == StringTable.elf(1331048286)) ||
                    (dr[StringTable.elf(1331070984)].ToString() == StringTable.elf(1331048286))))
                {
                    Msg.Warning(StringTable.elf(1331159278));
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Requires every checklist row to be ticked. Ticked means the status cell equals the
    /// string-table value the grids also use for AutoAddCheckCols.
    /// </summary>
    bool ComplianceChecked()
    {
        int checkedrows = 0;
        for (int i = 1; i < compgrid.Rows; i++)
        {
            // The first row with an empty code ends the check at once with success, so rows after
            // it and the count below are not considered.
            if (compgrid.Cell(i, StringTable.elf(1331071606)).Text == string.Empty)
            {
                return true;
            }

            if (compgrid.Cell(i, StringTable.elf(1331047114)).Text == StringTable.elf(1331047561))
            {
                checkedrows++;
            }
        }

        // For example, 3 data rows (Rows 4) with 2 ticked gives 2 against 3, a warning and false.
        // A grid with only the header passes, since 0 equals 0.
        if (checkedrows != compgrid.Rows - 1)
        {
            Msg.Warning(StringTable.elf(1331142183));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Locks or unlocks header fields, the rows of the compliance and phase grids, the cost-grid
    /// columns, and both remove buttons.
    /// </summary>
    void SetEditable(bool editable)
    {
        projcode.Enabled = editable;
        confirmdate.Enabled = editable;
        suppcode.Enabled = editable;

        for (int i = 1; i < compgrid.Rows; i++)
        {
            compgrid.Row(i).Locked = !editable;
        }

        for (int i = 1; i < phasegrid.Rows; i++)
        {
            phasegrid.Row(i).Locked = !editable;
        }

        // Column 0 is skipped. When editable is true, columns 2, 3, 9 and 10 are not unlocked and
        // keep whatever lock they already have.
        for (int i = 1; i < costtypegrid.Columns.Count; i++)
        {
            if (!editable)
            {
                costtypegrid.Column(i).Locked = true;
            }
            else if ((i < 9 || i > 10) && (i < 2 || i > 3))
            {
                costtypegrid.Column(i).Locked = false;
            }
        }

        btnremphase.Enabled = editable;
        btnremcosttype.Enabled = editable;
    }

    /// <summary>
    /// Works on the active cost row, not on the row passed to gridchange. For example, 2.5 times 40
    /// gives 100.
    /// </summary>
    void CalcLineTotal()
    {
        int row = costtypegrid.ActiveCell.Row;
        double qty = costtypegrid.Cell(row, StringTable.elf(1331072446)).DoubleValue;
        double unitcost = costtypegrid.Cell(row, StringTable.elf(1331070984)).DoubleValue;
        costtypegrid.Cell(row, StringTable.elf(1331046515)).Text = (qty * unitcost).ToString();
    }

    /// <summary>
    /// Writes the sum of the cost grid's total column into the active phase row; since the grid
    /// holds only that phase's lines, this is the phase total. Skipped while the cost grid's header
    /// row is active.
    /// </summary>
    void UpdatePhaseTotal()
    {
        if (costtypegrid.ActiveCell.Row == 0)
        {
            return;
        }

        phasegrid.Cell(phasegrid.ActiveCell.Row, StringTable.elf(1331046515)).Text = costtypegrid.GetTotal(StringTable.elf(1331046515)).ToString();
    }

    void UpdateTotalCost()
    {
        // Sums the phase grid's total column; for example, phases of 100 and 250 give 350.
        totalcost.Text = phasegrid.GetTotal(StringTable.elf(1331046515)).ToString();
    }

    /// <summary>
    /// Percentages at or below 30 set percentamount to total times pct over 100; for example, 5 on
    /// 10000 gives 500. Anything above 30, such as 35, clears both fields.
    /// </summary>
    void UpdatePercentage()
    {
        double pct = percentage.DoubleValue;
        double total = totalcost.DoubleValue;
        if (pct <= 30)
        {
            percentamount.Text = (total * pct / 100).ToString();
            return;
        }

        percentage.Text = string.Empty;
        percentamount.Text = string.Empty;
    }

    void percentage_TextChanged(object p, EventArgs args)
    {
        UpdatePercentage();
    }

    /// <summary>
    /// The rate is a percentage of the line total on the active row; for example, a total of 100 at
    /// rate 7 gives 7.
    /// </summary>
    void CalcLineTax()
    {
        int row = costtypegrid.ActiveCell.Row;
        double tax = costtypegrid.Cell(row, StringTable.elf(1331046515)).DoubleValue * (costtypegrid.Cell(row, StringTable.elf(1331101136)).DoubleValue / 100);
        costtypegrid.Cell(row, StringTable.elf(1331040574)).Text = tax.ToString();
    }

    /// <summary>
    /// Sums the tax amount of every profitboard line across all phases, not just the lines shown.
    /// Skipped while the cost grid's header row is active.
    /// </summary>
    void UpdateTaxTotal()
    {
        if (costtypegrid.ActiveCell.Row == 0)
        {
            return;
        }

        double sum = 0;
        for (int i = 0; i < profitboard.Rows.Count; i++)
        {
            sum += Convert.ToDouble(profitboard.Rows[i][StringTable.elf(1331040574)]);
        }
        taxtotal.Text = sum.ToString();
    }

    void paytermcode_SelectByEnter()
    {
        if (paytermcode.Text != string.Empty)
        {
            // Single quotes are doubled so the typed code stays inside one quoted SQL literal.
            // When no row matches, a warning is shown and the code is cleared.
            DataRow row = SQLQuery.GetRow(StringTable.elf(1331163834) + paytermcode.Text.Replace("'", "''") + StringTable.elf(1331049907), null);

            if (row != null)
            {
                paytermcode.Text = row[StringTable.elf(1331071988)].ToString();
                paytermdesc.Text = row[StringTable.elf(1331100829)].ToString();
                paytermid.Text = row[StringTable.elf(1331071962)].ToString();
                return;
            }

            Msg.Warning(StringTable.elf(1331096763));
            paytermcode.Text = string.Empty;
        }
    }

    void totalcost_TextChanged(object p, EventArgs args)
    {
        // For example, 350 plus 24.5 of tax gives 374.5.
        grandtotal.Text = (totalcost.DoubleValue + taxtotal.DoubleValue).ToString();
    }

    void taxtotal_TextChanged(object p, EventArgs args)
    {
        // Same sum as totalcost_TextChanged, so a change to either total keeps grandtotal current.
        grandtotal.Text = (totalcost.DoubleValue + taxtotal.DoubleValue).ToString();
    }

    /// <summary>
    /// Previews a report for the record selected in the list, passing the company name as the one
    /// report parameter.
    /// </summary>
    public void Print()
    {
        int id = lst.GetSelItemId();
        // No positive selection means nothing to print.
        if (id <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        DataTable data = SQLQuery.GetTable(StringTable.elf(1330925253) + id, null);
        string[] paramnames = new string[] { StringTable.elf(1331040629) };
        string[] paramvalues = new string[] { UserProfile.compname };
        ReportExporter.PreviewReportFile(data, StringTable.elf(1331040579), StringTable.elf(1330923786), paramnames, paramvalues, StringTable.elf(1331131440));
    }

    void compgrid_KeyDown(object p, KeyEventArgs args)
    {
        // Tab moves from the compliance grid to the phase grid's first data cell. SuppressKeyPress
        // keeps the grid from handling Tab itself.
        if (args.KeyCode == Keys.Tab)
        {
            phasegrid.Cell(1, 1).SetFocus();
            args.SuppressKeyPress = true;
        }
    }

    void phasegrid_KeyDown(object p, KeyEventArgs args)
    {
        // Tab continues to the cost grid's first data cell.
        if (args.KeyCode == Keys.Tab)
        {
            costtypegrid.Cell(1, 1).SetFocus();
            args.SuppressKeyPress = true;
        }
    }

    void costtypegrid_KeyDown(object p, KeyEventArgs args)
    {
        // Tab leaves the grids for the percentage field, the last stop in this chain.
        if (args.KeyCode == Keys.Tab)
        {
            percentage.Focus();
            args.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Writes one delete-log entry per column of every row the delete will remove, for each record
    /// selected in the list. Nothing is written unless isauditable is non-zero.
    /// </summary>
    public override void SaveDeleteLog(int id, string tables)
    {
        if (UserProfile.isauditable == 0)
        {
            return;
        }

        ListView list = lst.List;
        int selected = list.SelectedIndices.Count;
        for (int s = 0; s < selected; s++)
        {
            int index = list.SelectedIndices[s];
            // The record id is taken from the last list column, and the table list from the string
            // table, replacing both parameters.
            id = Convert.ToInt32(list.Items[index].SubItems[list.Columns.Count - 1].Text);
            tables = StringTable.elf(1330923792);

            string[] tablenames = tables.Split(',');
            string keyid = curtab.KeyID;
            int recordid = 0;
            int level = 0;
            string childids = string.Empty;

            foreach (string tablename in tablenames)
            {
                // level counts tables in list order. Entries for the second and later tables carry
                // the header id in hrecordid, and the ids of rows from the second table are
                // collected as children.
                level++;
                DataTable data = SQLQuery.GetTable(StringTable.elf(1331161934) + tablename + StringTable.elf(1331058021) + keyid + StringTable.elf(1331058226) + id, null);
                foreach (DataRow row in data.Rows)
                {
                    foreach (DataColumn column in data.Columns)
                    {
                        AuditLogDelete log = new AuditLogDelete();
                        log.New(string.Empty);

                        if (data.Columns.IndexOf(column) == 0)
                        {
                            // Column 0 is taken as the record id, and it is reused for the
                            // remaining columns of the same row.
                            recordid = Convert.ToInt32(row[column]);
                        }
                        if (data.Columns.IndexOf(column) == 0 && level == 2)
                        {
                            childids = childids + recordid.ToString() + StringTable.elf(1331063599);
                        }
                        if (level > 1)
                        {
                            log.hrecordid = id;
                        }

                        log.recordid = recordid;
                        log.tablename = tablename;
                        log.columnname = column.ToString();
                        log.value = row[column];
                        log.userid = UserProfile.userid;
                        log.logdate = DateTime.Now;
                        log.Save(0);
                    }
                }

                data.Clear();
                data.Columns.Clear();
            }

            string[] childlist = new string[0];
            if (childids.Length > 0)
            {
                // The last character is cut off before splitting on commas, so the separator
                // appended to childids must be that single character.
                childlist = childids.Substring(0, childids.Length - 1).Split(',');
            }

            foreach (string child in childlist)
            {
                // Each collected child id is read again and logged under one fixed table name,
                // with hrecordid set to the header id.
                DataTable data = SQLQuery.GetTable(StringTable.elf(1330923851) + Convert.ToInt32(child), null);
                foreach (DataRow row in data.Rows)
                {
                    foreach (DataColumn column in data.Columns)
                    {
                        AuditLogDelete log = new AuditLogDelete();
                        log.New(string.Empty);

                        if (data.Columns.IndexOf(column) == 0)
                        {
                            recordid = Convert.ToInt32(row[column]);
                        }

                        log.hrecordid = id;
                        log.recordid = recordid;
                        log.tablename = StringTable.elf(1330923915);
                        log.columnname = column.ToString();
                        log.value = row[column];
                        log.userid = UserProfile.userid;
                        log.logdate = DateTime.Now;
                        log.Save(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks the selected list record approved with today's date, after a confirmation question.
    /// </summary>
    void Approve_Click(object p, EventArgs args)
    {
        int iSCID = lst.GetSelItemId();
        if (iSCID < 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        // One status value returns silently, and another warns and refuses instead of approving.
        string state = lst.GetRowValue(StringTable.elf(1331047114)).ToString();
        if (state == StringTable.elf(1331074618))
        {
            return;
        }
        if (state == StringTable.elf(1330920024))
        {
            Msg.Warning(StringTable.elf(1330923948));
            return;
        }

        string question = StringTable.elf(1330923737);
        SQLQuery rq = new SQLQuery(StringTable.elf(1330923971) + iSCID, false);
        // A different question is asked when the query returns a non-zero total that is below the
        // total shown in the list row.
        if (rq.Count > 0 && rq.GetDouble(StringTable.elf(1331046515)) != 0 &&
            rq.GetDouble(StringTable.elf(1331046515)) < Convert.ToDouble(lst.GetRowValue(StringTable.elf(1331046515))))
        {
            question = StringTable.elf(1330923559);
        }

        if (MessageBox.Show(question, StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SQLQuery cmd = new SQLQuery(true);
            // The date is written in the same string-table format AfterEdit uses to show
            // approveddate.
            cmd.ExecuteNonQuery(StringTable.elf(1330923642) + DateTime.Today.Date.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330923706) + iSCID);
            lst.UpdateList();
            lst.Refresh();
        }
    }

    /// <summary>
    /// Cancels the selected list record after confirmation, then refreshes the list. One status
    /// value warns and refuses, and another returns silently.
    /// </summary>
    void Cancel_Click(object p, EventArgs args)
    {
        int iSCID = lst.GetSelItemId();
        if (iSCID < 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        string state = lst.GetRowValue(StringTable.elf(1331047114)).ToString();
        if (state == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1330924297));
            return;
        }
        if (state == StringTable.elf(1330920024))
        {
            return;
        }

        if (MessageBox.Show(StringTable.elf(1330924348), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SQLQuery cmd = new SQLQuery(true);
            cmd.ExecuteNonQuery(StringTable.elf(1330924398) + iSCID);
            lst.UpdateList();
            lst.Refresh();
        }
    }

    /// <summary>
    /// Reopens the selected record after confirmation. A record already in the status new records
    /// start with is left alone without a message.
    /// </summary>
    void Reopen_Click(object p, EventArgs args)
    {
        int iSCID = lst.GetSelItemId();
        if (iSCID < 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        string state = lst.GetRowValue(StringTable.elf(1331047114)).ToString();
        if (state == StringTable.elf(1331074593))
        {
            return;
        }

        if (MessageBox.Show(StringTable.elf(1330924449), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SQLQuery cmd = new SQLQuery(true);
            cmd.ExecuteNonQuery(StringTable.elf(1330924503) + iSCID);
            lst.UpdateList();
            lst.Refresh();
        }
    }
}
