/*
 * Runs a two-grid data-entry form: picking an entry key fills the upper grid fg1 from one query
 * and the in-memory table dt from another. The grid fg shows only the dt rows that belong to the
 * phase in fg1's active row. Every edit in fg is copied back into dt before derived cells are
 * recomputed, so dt, not fg, holds the child rows of all phases at once. Programmatic grid fills
 * are fenced by the isgridchange and isgridchange2 flags so the CellChange handlers do not treat
 * them as user edits. The public AfterNew, AfterEdit, AfterValidata, AfterSave and BeforeDelete
 * hooks reset, reload, check and persist that state, with AfterSave writing each fg1 row and then
 * its dt rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// Form built on BaseForm; it uses the inherited curtab, screenid, EditDataSource, focusctrl, iMode
/// and pnlBar members, and its own handlers are wired in InitializeComponent.
/// </summary>
public sealed class ProjectEntryForm2 : BaseForm
{
    /// <summary>
    /// Holds designer-created components such as the cmbprojid combo; Dispose releases it only when
    /// disposing is requested.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabControl1;
    private Elegant.Ui.TabPage tabPage2;
    private teldeVex.VALRARIXTextBox txtid;
    private teldeVex.VALRARIXDateTimePicker dtDate;
    private teldeVex.VALRARIXTextBox txtprojno;
    private teldeVex.VALRARIXDateTimePicker dtStartd;
    private teldeVex.VALRARIXDateTimePicker dtCompdate;
    private teldeVex.VALRARIXTextBox txtarea;
    private Elegant.Ui.Label lblid;
    private Elegant.Ui.Label lblestid;
    private teldeVex.VALRARIXTextBox txtest;
    private Elegant.Ui.Label lblblank2;
    private Elegant.Ui.Label label19;
    private Elegant.Ui.Label label21;
    private Elegant.Ui.Label label22;
    private Elegant.Ui.Label lblamount;
    private teldeVex.VALRARIXTextBox txtcustomerid;
    private teldeVex.VALRARIXTextBox txtcustomer;
    private Elegant.Ui.Label lblcustomerid;
    private Elegant.Ui.Label lblcustomer;
    private Elegant.Ui.TabPage tabPage1;
    private Elegant.Ui.TabPage tabPage5;
    /// <summary>
    /// Child grid: it only displays and edits the dt rows of one phase, and it is refilled by
    /// SHOWGRIDCOST whenever the fg1 row in focus changes or dt is rebuilt.
    /// </summary>
    private RSFlexGrid fg;
    /// <summary>
    /// Phase grid: its hidden phase-id cell in the active row decides which dt rows fg shows, and
    /// UPDATECURRCOMPLETEUNITS writes dt sums back into that row.
    /// </summary>
    private RSFlexGrid fg1;
    private VALRARIXListView list;
    private teldeVex.VALRARIXTextBox EditRemarks;
    private Elegant.Ui.Button Button1;
    private Elegant.Ui.Button Button2;
    private DropDownComboBox cmbprojid;
    /// <summary>
    /// Its IntegerValue is the entry key passed to PRCGETDATA, PRCGETDATA2 and the last-value
    /// queries in AfterSave, AfterValidata and SETGRIDTOTDATA.
    /// </summary>
    public teldeVex.VALRARIXLabel lblEntryId;
    private teldeVex.VALRARIXTextBox txtaccpro;
    private teldeVex.VALRARIXTextBox txtprojname;
    private Elegant.Ui.Label lblstart;
    private Elegant.Ui.Label lblprojid;
    /// <summary>
    /// Shared store of child rows for every phase, selected by a filter built from a phase id (and
    /// an item id when one row is needed); it has no columns until INITCOLALTERNATE runs on Load.
    /// </summary>
    private DataTable dt;
    /// <summary>
    /// While false, fg_CellChange stops after its lock step and does not copy the row into dt;
    /// SHOWGRIDCOST and DeleteRow_Click clear it around their own writes into fg.
    /// </summary>
    private bool isgridchange = true;
    /// <summary>
    /// While true, fg1_CellChange returns at once. It starts true and only PRCGETDATA sets it
    /// false, so fg1 edits recompute nothing until that method has run once.
    /// </summary>
    private bool isgridchange2 = true;

    /// <summary>
    /// Builds the controls, creates the empty dt and sets the inherited header record, screen
    /// number and data source for the base form.
    /// </summary>
    public ProjectEntryForm2()
    {
        InitializeComponent();

        // Only the DataTable object is created here; its typed columns are added later by
        // INITCOLALTERNATE, so no row may be added to dt before Load.
        dt = new DataTable();

        // curtab is the header record whose ID AfterSave stamps on every saved phase and uses as
        // the parent id in audit logs.
        curtab = new ProjEntryHeader();
        screenid = 72;
        EditDataSource = StringTable.elf(1331152146);
    }

    /// <summary>
    /// Disposes the designer container before the base form so components created with it are
    /// released with the form.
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
    /// Designer layout: three tab pages (list, entry and remarks), the two grids side by side on
    /// the entry page, and the event wiring for grids, buttons, the combo and Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.tabPage2 = new Elegant.Ui.TabPage();
        this.cmbprojid = new DropDownComboBox(this.components);
        this.Button1 = new Elegant.Ui.Button();
        this.Button2 = new Elegant.Ui.Button();
        this.fg = new garreLix.RSFlexGrid();
        this.fg1 = new garreLix.RSFlexGrid();
        this.txtprojno = new teldeVex.VALRARIXTextBox();
        this.txtid = new teldeVex.VALRARIXTextBox();
        this.dtDate = new teldeVex.VALRARIXDateTimePicker();
        this.txtcustomerid = new teldeVex.VALRARIXTextBox();
        this.dtStartd = new teldeVex.VALRARIXDateTimePicker();
        this.dtCompdate = new teldeVex.VALRARIXDateTimePicker();
        this.txtarea = new teldeVex.VALRARIXTextBox();
        this.lblid = new Elegant.Ui.Label();
        this.lblestid = new Elegant.Ui.Label();
        this.txtest = new teldeVex.VALRARIXTextBox();
        this.lblblank2 = new Elegant.Ui.Label();
        this.lblamount = new Elegant.Ui.Label();
        this.lblstart = new Elegant.Ui.Label();
        this.lblprojid = new Elegant.Ui.Label();
        this.label19 = new Elegant.Ui.Label();
        this.label21 = new Elegant.Ui.Label();
        this.label22 = new Elegant.Ui.Label();
        this.txtcustomer = new teldeVex.VALRARIXTextBox();
        this.lblcustomerid = new Elegant.Ui.Label();
        this.lblcustomer = new Elegant.Ui.Label();
        this.lblEntryId = new teldeVex.VALRARIXLabel();
        this.txtaccpro = new teldeVex.VALRARIXTextBox();
        this.txtprojname = new teldeVex.VALRARIXTextBox();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.list = new garreLix.VALRARIXListView();
        this.tabPage5 = new Elegant.Ui.TabPage();
        this.EditRemarks = new teldeVex.VALRARIXTextBox();
        this.tabPage2.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage5.SuspendLayout();
        this.SuspendLayout();
        //
        // pnlBar
        //
        this.pnlBar.Size = new System.Drawing.Size(1063, 33);
        //
        // tabControl1
        //
        this.tabControl1.Location = new System.Drawing.Point(9, 45);
        this.tabControl1.Name = StringTable.elf(1331062357);
        this.tabControl1.SelectedTabPage = this.tabPage2;
        this.tabControl1.Size = new System.Drawing.Size(1045, 481);
        this.tabControl1.TabIndex = 26;
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPage1,
        this.tabPage2,
        this.tabPage5});
        this.tabControl1.Text = StringTable.elf(1331038982);
        //
        // tabPage2
        //
        this.tabPage2.ActiveControl = null;
        this.tabPage2.Controls.Add(this.cmbprojid);
        this.tabPage2.Controls.Add(this.Button1);
        this.tabPage2.Controls.Add(this.Button2);
        this.tabPage2.Controls.Add(this.fg);
        this.tabPage2.Controls.Add(this.fg1);
        this.tabPage2.Controls.Add(this.txtprojno);
        this.tabPage2.Controls.Add(this.txtid);
        this.tabPage2.Controls.Add(this.dtDate);
        this.tabPage2.Controls.Add(this.txtcustomerid);
        this.tabPage2.Controls.Add(this.dtStartd);
        this.tabPage2.Controls.Add(this.dtCompdate);
        this.tabPage2.Controls.Add(this.txtarea);
        this.tabPage2.Controls.Add(this.lblid);
        this.tabPage2.Controls.Add(this.lblestid);
        this.tabPage2.Controls.Add(this.txtest);
        this.tabPage2.Controls.Add(this.lblblank2);
        this.tabPage2.Controls.Add(this.txtcustomer);
        this.tabPage2.Controls.Add(this.lblcustomerid);
        this.tabPage2.Controls.Add(this.lblamount);
        this.tabPage2.Controls.Add(this.label19);
        this.tabPage2.Controls.Add(this.label21);
        this.tabPage2.Controls.Add(this.label22);
        this.tabPage2.Controls.Add(this.lblcustomer);
        this.tabPage2.Controls.Add(this.txtaccpro);
        this.tabPage2.Controls.Add(this.txtprojname);
        this.tabPage2.Controls.Add(this.lblEntryId);
        this.tabPage2.Controls.Add(this.lblstart);
        this.tabPage2.Controls.Add(this.lblprojid);
        this.tabPage2.KeyTip = null;
        this.tabPage2.Name = StringTable.elf(1331062376);
        this.tabPage2.Size = new System.Drawing.Size(1043, 459);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = StringTable.elf(1331062376);
        //
        // cmbprojid
        //
        this.cmbprojid.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbprojid.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbprojid.BackColor = System.Drawing.Color.White;
        this.cmbprojid.DataType = teldeVex.FieldDataType.text;
        this.cmbprojid.FormattingEnabled = true;
        this.cmbprojid.Label = StringTable.elf(1331088707);
        this.cmbprojid.Location = new System.Drawing.Point(93, 63);
        this.cmbprojid.Mandatory = true;
        this.cmbprojid.Name = StringTable.elf(1331037898);
        this.cmbprojid.ReadOnly = false;
        this.cmbprojid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbprojid.Size = new System.Drawing.Size(96, 22);
        this.cmbprojid.TabIndex = 2;
        this.cmbprojid.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cmbprojid_SelectByEnter);
        this.cmbprojid.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.DataEntry01Header_OnCustomDropDown);
        //
        // Button1
        //
        this.Button1.Id = StringTable.elf(1331152190);
        this.Button1.Location = new System.Drawing.Point(8, 402);
        this.Button1.Name = StringTable.elf(1331152211);
        this.Button1.Size = new System.Drawing.Size(75, 27);
        this.Button1.TabIndex = 10;
        this.Button1.Text = StringTable.elf(1331066143);
        this.Button1.Click += new System.EventHandler(this.DeleteRow_Click);
        //
        // Button2
        //
        this.Button2.Id = StringTable.elf(1331152252);
        this.Button2.Location = new System.Drawing.Point(460, 402);
        this.Button2.Name = StringTable.elf(1331152273);
        this.Button2.Size = new System.Drawing.Size(75, 27);
        this.Button2.TabIndex = 11;
        this.Button2.Text = StringTable.elf(1331102397);
        this.Button2.Click += new System.EventHandler(this.DeleteRow2_Click);
        //
        // fg
        //
        this.fg.AutoAddCheckCols = StringTable.elf(1331047561);
        this.fg.AutoAddRow = false;
        this.fg.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.fg.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.fg.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.fg.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.fg.Cols = 3;
        this.fg.EditDataSource = "";
        this.fg.FixedCols = 1;
        this.fg.FixedRows = 1;
        this.fg.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fg.ForeignKey = "";
        this.fg.KeyIndex = 0;
        this.fg.Location = new System.Drawing.Point(460, 126);
        this.fg.MultiSelect = false;
        this.fg.Name = StringTable.elf(1331156801);
        this.fg.Rows = 3;
        this.fg.Size = new System.Drawing.Size(577, 267);
        this.fg.TabIndex = 9;
        this.fg.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.fg_CellChange);
        this.fg.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.fg_ComboClick);
        this.fg.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.fg_KeyDown);
        //
        // fg1
        //
        this.fg1.AutoAddCheckCols = StringTable.elf(1331047561);
        this.fg1.AutoAddRow = false;
        this.fg1.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.fg1.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.fg1.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.fg1.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.fg1.Cols = 3;
        this.fg1.EditDataSource = "";
        this.fg1.FixedCols = 1;
        this.fg1.FixedRows = 1;
        this.fg1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fg1.ForeignKey = "";
        this.fg1.KeyIndex = 0;
        this.fg1.Location = new System.Drawing.Point(8, 126);
        this.fg1.MultiSelect = false;
        this.fg1.Name = StringTable.elf(1331156845);
        this.fg1.Rows = 3;
        this.fg1.Size = new System.Drawing.Size(444, 267);
        this.fg1.TabIndex = 8;
        this.fg1.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.fg1_CellChange);
        this.fg1.Click += new FlexCell.Grid.ClickEventHandler(this.fg1_Click);
        this.fg1.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.fg1_KeyDown);
        //
        // txtprojno
        //
        this.txtprojno.BackColor = System.Drawing.Color.White;
        this.txtprojno.DataType = teldeVex.FieldDataType.text;
        this.txtprojno.FormatString = "";
        this.txtprojno.Label = null;
        this.txtprojno.Location = new System.Drawing.Point(544, 89);
        this.txtprojno.Mandatory = true;
        this.txtprojno.Name = StringTable.elf(1331145593);
        this.txtprojno.ReadOnly = true;
        this.txtprojno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtprojno.Size = new System.Drawing.Size(100, 20);
        this.txtprojno.TabIndex = 0;
        this.txtprojno.TabStop = false;
        //
        // txtid
        //
        this.txtid.BackColor = System.Drawing.Color.White;
        this.txtid.DataType = teldeVex.FieldDataType.text;
        this.txtid.FormatString = "";
        this.txtid.Label = null;
        this.txtid.Location = new System.Drawing.Point(93, 11);
        this.txtid.Mandatory = true;
        this.txtid.Name = StringTable.elf(1331088488);
        this.txtid.ReadOnly = true;
        this.txtid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtid.Size = new System.Drawing.Size(100, 20);
        this.txtid.TabIndex = 0;
        //
        // dtDate
        //
        this.dtDate.BackColor = System.Drawing.Color.White;
        this.dtDate.Enabled = false;
        this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtDate.Label = null;
        this.dtDate.Location = new System.Drawing.Point(544, 37);
        this.dtDate.Mandatory = false;
        this.dtDate.Name = StringTable.elf(1331165629);
        this.dtDate.ReadOnly = false;
        this.dtDate.Size = new System.Drawing.Size(80, 20);
        this.dtDate.TabIndex = 6;
        //
        // txtcustomerid
        //
        this.txtcustomerid.BackColor = System.Drawing.Color.White;
        this.txtcustomerid.DataType = teldeVex.FieldDataType.numeric;
        this.txtcustomerid.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtcustomerid.FormatString = "";
        this.txtcustomerid.Label = null;
        this.txtcustomerid.Location = new System.Drawing.Point(947, 404);
        this.txtcustomerid.Mandatory = false;
        this.txtcustomerid.Name = StringTable.elf(1331152319);
        this.txtcustomerid.ReadOnly = true;
        this.txtcustomerid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtcustomerid.Size = new System.Drawing.Size(90, 21);
        this.txtcustomerid.TabIndex = 12;
        this.txtcustomerid.TabStop = false;
        //
        // dtStartd
        //
        this.dtStartd.BackColor = System.Drawing.Color.White;
        this.dtStartd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtStartd.Label = null;
        this.dtStartd.Location = new System.Drawing.Point(93, 37);
        this.dtStartd.Mandatory = true;
        this.dtStartd.Name = StringTable.elf(1331088479);
        this.dtStartd.ReadOnly = false;
        this.dtStartd.Size = new System.Drawing.Size(80, 20);
        this.dtStartd.TabIndex = 1;
        // 
        // dtCompdate
        //
        this.dtCompdate.BackColor = System.Drawing.Color.White;
        this.dtCompdate.Enabled = false;
        this.dtCompdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtCompdate.Label = null;
        this.dtCompdate.Location = new System.Drawing.Point(544, 63);
        this.dtCompdate.Mandatory = false;
        this.dtCompdate.Name = StringTable.elf(1331165586);
        this.dtCompdate.ReadOnly = false;
        this.dtCompdate.Size = new System.Drawing.Size(80, 20);
        this.dtCompdate.TabIndex = 7;
        //
        // txtarea
        //
        this.txtarea.BackColor = System.Drawing.Color.White;
        this.txtarea.DataType = teldeVex.FieldDataType.numeric;
        this.txtarea.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtarea.FormatString = "";
        this.txtarea.Label = null;
        this.txtarea.Location = new System.Drawing.Point(947, 431);
        this.txtarea.Mandatory = false;
        this.txtarea.Name = StringTable.elf(1331152324);
        this.txtarea.ReadOnly = true;
        this.txtarea.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtarea.Size = new System.Drawing.Size(90, 21);
        this.txtarea.TabIndex = 13;
        this.txtarea.TabStop = false;
        //
        // lblid
        //
        this.lblid.Location = new System.Drawing.Point(460, 92);
        this.lblid.Name = StringTable.elf(1331043984);
        this.lblid.Size = new System.Drawing.Size(77, 14);
        this.lblid.TabIndex = 26;
        this.lblid.Text = StringTable.elf(1331152338);
        this.lblid.UseVisualThemeForForeground = false;
        //
        // lblestid
        //
        this.lblestid.Location = new System.Drawing.Point(460, 66);
        this.lblestid.Name = StringTable.elf(1331046780);
        this.lblestid.Size = new System.Drawing.Size(77, 14);
        this.lblestid.TabIndex = 26;
        this.lblestid.Text = StringTable.elf(1331156213);
        this.lblestid.UseVisualThemeForForeground = false;
        //
        // txtest
        //
        this.txtest.BackColor = System.Drawing.Color.White;
        this.txtest.DataType = teldeVex.FieldDataType.numeric;
        this.txtest.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtest.FormatString = "";
        this.txtest.Label = null;
        this.txtest.Location = new System.Drawing.Point(720, 404);
        this.txtest.Mandatory = false;
        this.txtest.Name = StringTable.elf(1331152383);
        this.txtest.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtest.Size = new System.Drawing.Size(90, 21);
        this.txtest.TabIndex = 122;
        this.txtest.Visible = false;
        //
        // lblblank2
        //
        this.lblblank2.Location = new System.Drawing.Point(460, 40);
        this.lblblank2.Name = StringTable.elf(1331048086);
        this.lblblank2.Size = new System.Drawing.Size(77, 14);
        this.lblblank2.TabIndex = 28;
        this.lblblank2.Text = StringTable.elf(1331166474);
        this.lblblank2.UseVisualThemeForForeground = false;
        //
        // txtcustomer
        //
        this.txtcustomer.BackColor = System.Drawing.Color.White;
        this.txtcustomer.DataType = teldeVex.FieldDataType.text;
        this.txtcustomer.FormatString = "";
        this.txtcustomer.Label = null;
        this.txtcustomer.Location = new System.Drawing.Point(93, 91);
        this.txtcustomer.Mandatory = true;
        this.txtcustomer.Name = StringTable.elf(1331037808);
        this.txtcustomer.ReadOnly = true;
        this.txtcustomer.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtcustomer.Size = new System.Drawing.Size(209, 20);
        this.txtcustomer.TabIndex = 4;
        this.txtcustomer.TabStop = false;
        //
        // lblcustomerid
        //
        this.lblcustomerid.Location = new System.Drawing.Point(8, 40);
        this.lblcustomerid.Name = StringTable.elf(1331046184);
        this.lblcustomerid.Size = new System.Drawing.Size(83, 14);
        this.lblcustomerid.TabIndex = 31;
        this.lblcustomerid.Text = StringTable.elf(1331061033);
        this.lblcustomerid.UseVisualThemeForForeground = false;
        //
        // lblamount
        //
        this.lblamount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblamount.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblamount.Location = new System.Drawing.Point(839, 407);
        this.lblamount.Name = StringTable.elf(1331044065);
        this.lblamount.Size = new System.Drawing.Size(103, 15);
        this.lblamount.TabIndex = 29;
        this.lblamount.Text = StringTable.elf(1331156798);
        this.lblamount.UseVisualThemeForForeground = false;
        //
        // label19
        //
        this.label19.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
        this.label19.Location = new System.Drawing.Point(839, 434);
        this.label19.Name = StringTable.elf(1331044050);
        this.label19.Size = new System.Drawing.Size(103, 15);
        this.label19.TabIndex = 27;
        this.label19.Text = StringTable.elf(1331151877);
        this.label19.UseVisualThemeForForeground = false;
        //
        // label21
        //
        this.label21.Location = new System.Drawing.Point(460, 14);
        this.label21.Name = StringTable.elf(1331048005);
        this.label21.Size = new System.Drawing.Size(77, 14);
        this.label21.TabIndex = 32;
        this.label21.Text = StringTable.elf(1331156406);
        this.label21.UseVisualThemeForForeground = false;
        //
        // label22
        //
        this.label22.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
        this.label22.Location = new System.Drawing.Point(632, 407);
        this.label22.Name = StringTable.elf(1331044045);
        this.label22.Size = new System.Drawing.Size(86, 15);
        this.label22.TabIndex = 33;
        this.label22.Text = StringTable.elf(1331151888);
        this.label22.UseVisualThemeForForeground = false;
        this.label22.Visible = false;
        //
        // lblcustomer
        //
        this.lblcustomer.Location = new System.Drawing.Point(8, 93);
        this.lblcustomer.Name = StringTable.elf(1331051163);
        this.lblcustomer.Size = new System.Drawing.Size(83, 14);
        this.lblcustomer.TabIndex = 30;
        this.lblcustomer.Text = StringTable.elf(1331061021);
        this.lblcustomer.UseVisualThemeForForeground = false;
        //
        // txtaccpro
        //
        this.txtaccpro.BackColor = System.Drawing.Color.White;
        this.txtaccpro.DataType = teldeVex.FieldDataType.text;
        this.txtaccpro.FormatString = "";
        this.txtaccpro.Label = null;
        this.txtaccpro.Location = new System.Drawing.Point(544, 11);
        this.txtaccpro.Mandatory = true;
        this.txtaccpro.Name = StringTable.elf(1331037777);
        this.txtaccpro.ReadOnly = true;
        this.txtaccpro.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtaccpro.Size = new System.Drawing.Size(209, 20);
        this.txtaccpro.TabIndex = 5;
        this.txtaccpro.TabStop = false;
        //
        // txtprojname
        //
        this.txtprojname.BackColor = System.Drawing.Color.White;
        this.txtprojname.DataType = teldeVex.FieldDataType.text;
        this.txtprojname.FormatString = "";
        this.txtprojname.Label = null;
        this.txtprojname.Location = new System.Drawing.Point(196, 64);
        this.txtprojname.Mandatory = true;
        this.txtprojname.Name = StringTable.elf(1331037754);
        this.txtprojname.ReadOnly = true;
        this.txtprojname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtprojname.Size = new System.Drawing.Size(184, 20);
        this.txtprojname.TabIndex = 3;
        this.txtprojname.TabStop = false;
        //
        // lblEntryId
        //
        this.lblEntryId.AutoSize = true;
        this.lblEntryId.Location = new System.Drawing.Point(349, 45);
        this.lblEntryId.Name = StringTable.elf(1331037764);
        this.lblEntryId.Size = new System.Drawing.Size(48, 14);
        this.lblEntryId.TabIndex = 41;
        this.lblEntryId.Text = StringTable.elf(1331046918);
        this.lblEntryId.Visible = false;
        //
        // lblstart
        //
        this.lblstart.Location = new System.Drawing.Point(8, 14);
        this.lblstart.Name = StringTable.elf(1331051140);
        this.lblstart.Size = new System.Drawing.Size(83, 14);
        this.lblstart.TabIndex = 25;
        this.lblstart.Text = StringTable.elf(1331061048);
        this.lblstart.UseVisualThemeForForeground = false;
        //
        // lblprojid
        //
        this.lblprojid.Location = new System.Drawing.Point(8, 66);
        this.lblprojid.Name = StringTable.elf(1331048033);
        this.lblprojid.Size = new System.Drawing.Size(83, 14);
        this.lblprojid.TabIndex = 40;
        this.lblprojid.Text = StringTable.elf(1331088707);
        this.lblprojid.UseVisualThemeForForeground = false;
        //
        // tabPage1
        //
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.list);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = StringTable.elf(1331060803);
        this.tabPage1.Size = new System.Drawing.Size(1043, 459);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringTable.elf(1331060803);
        //
        // list
        //
        this.list.BackColor = System.Drawing.Color.Transparent;
        this.list.ColTypes = null;
        this.list.Columns = null;
        this.list.Dock = System.Windows.Forms.DockStyle.Fill;
        this.list.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.list.Location = new System.Drawing.Point(0, 0);
        this.list.LocTitles = null;
        this.list.Name = StringTable.elf(1331060816);
        this.list.ShowContextMenu = false;
        this.list.Size = new System.Drawing.Size(1043, 459);
        this.list.TabIndex = 20;
        this.list.Titles = null;
        //
        // tabPage5
        //
        this.tabPage5.ActiveControl = null;
        this.tabPage5.Controls.Add(this.EditRemarks);
        this.tabPage5.KeyTip = null;
        this.tabPage5.Name = StringTable.elf(1331060838);
        this.tabPage5.Size = new System.Drawing.Size(1043, 459);
        this.tabPage5.TabIndex = 2;
        this.tabPage5.Text = StringTable.elf(1331060855);
        //
        // EditRemarks
        //
        this.EditRemarks.BackColor = System.Drawing.Color.White;
        this.EditRemarks.DataType = teldeVex.FieldDataType.text;
        this.EditRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.EditRemarks.FormatString = "";
        this.EditRemarks.Label = null;
        this.EditRemarks.Location = new System.Drawing.Point(0, 0);
        this.EditRemarks.Mandatory = false;
        this.EditRemarks.MaxLength = 500;
        this.EditRemarks.Multiline = true;
        this.EditRemarks.Name = StringTable.elf(1331060875);
        this.EditRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.EditRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.EditRemarks.Size = new System.Drawing.Size(1043, 459);
        this.EditRemarks.TabIndex = 9;
        //
        // ProjectEntryForm2
        //
        this.ClientSize = new System.Drawing.Size(1063, 558);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128969);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331151932);
        this.Load += new System.EventHandler(this.ProjectEntryForm2_Load);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.tabPage5.ResumeLayout(false);
        this.tabPage5.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Order matters here: the list is configured and initialised first, New() resets the entry,
    /// and only then are dt columns and grid columns created, since later fills copy values by
    /// column name into both.
    /// </summary>
    private void ProjectEntryForm2_Load(object sender, EventArgs e)
    {
        this.list.Titles = StringTable.elf(1331151939);
        this.list.Columns = StringTable.elf(1331152071);
        this.list.ColSeq = StringTable.elf(1331148754);
        // The list is bound to the same data source the constructor gives EditDataSource, filtered
        // with the current company id from UserProfile.
        this.list.Init(StringTable.elf(1331152146), StringTable.elf(1331049501) + garreLix.UserProfile.compid, StringTable.elf(1331102858));
        focusctrl = txtid;
        New();
        this.tabControl1.SelectFirstTab();
        // The print button is hidden here even though InitializeComponent turned it on.
        this.ShowPrintBtn = false;

        // Must precede any method that adds rows to dt, because dt has no columns until this runs.
        INITCOLALTERNATE();
        INITFG1COLS();
        INITFG2COLS();
        // Loads the unit choices into fg's combo column, so it must run after INITFG2COLS has
        // created that column.
        INITGRIDCOMBO();

        fg1.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Defines fg1's columns: two text columns, five numeric ones (one typed as percent) and three
    /// zero-width columns that carry ids, then binds the grid to a ProjEntryPhases record.
    /// </summary>
    private void INITFG1COLS()
    {
        fg1.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), 80, 15, true, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", true);
        fg1.AddColumn(StringTable.elf(1331110485), StringTable.elf(1331071324), 130, 50, true, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", true);

        fg1.AddColumn(StringTable.elf(1331152680), StringTable.elf(1331046515), RSGColType.Numeric, 70, 10, false, true);
        fg1.AddColumn(StringTable.elf(1331152700), StringTable.elf(1331152710), RSGColType.Numeric, 70, 10, false, true);
        fg1.AddColumn(StringTable.elf(1331152751), StringTable.elf(1331152760), RSGColType.Numeric, 70, 10, true, true);
        fg1.AddColumn(StringTable.elf(1331152772), StringTable.elf(1331152809), RSGColType.Numeric, 70, 10, false, true);
        fg1.AddColumn(StringTable.elf(1331152822), StringTable.elf(1331137123), RSGColType.Percent, 70, 10, false, true);

        // Zero-width columns are invisible but still read by code: the phase id used to filter dt,
        // and the id AfterSave uses to decide between Update and Save.
        fg1.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);
        fg1.AddColumn(StringTable.elf(1331152854), StringTable.elf(1331152854), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);
        fg1.AddColumn(StringTable.elf(1331152864), StringTable.elf(1331152864), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);

        // The second argument is one of the hidden columns added just above; it must exist before
        // InitGrid is called.
        fg1.InitGrid(new ProjEntryPhases(), StringTable.elf(1331152854));

        // Header cells of the long-titled numeric columns wrap; the taller row 0 set below gives
        // them room for several lines.
        fg1.Cell(0, StringTable.elf(1331152760)).WrapText = true;
        fg1.Cell(0, StringTable.elf(1331152710)).WrapText = true;
        fg1.Cell(0, StringTable.elf(1331152809)).WrapText = true;
        fg1.Cell(0, StringTable.elf(1331137123)).WrapText = true;

        fg1.Row(0).Height = 45;
    }

    /// <summary>
    /// Defines fg's columns with the same names used in dt, since SHOWGRIDCOST and fg_CellChange
    /// copy values between them column by column.
    /// </summary>
    private void INITFG2COLS()
    {
        fg.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331071436), 80, 15, true, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", true);
        fg.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071470), RSGColType.General, 130, 50, true, true);
        fg.AddColumn(StringTable.elf(1331097881), StringTable.elf(1331036553), RSGColType.General, 90, 50, false, true);
        // The combo column is filled by INITGRIDCOMBO and handled in fg_ComboClick; its text also
        // drives the cell locking in fg_CellChange.
        fg.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), RSGColType.Combo, 50, 10, false, true);

        fg.AddColumn(StringTable.elf(1331152393), StringTable.elf(1331152411), RSGColType.Double, 60, 10, false, true);
        fg.AddColumn(StringTable.elf(1331144712), StringTable.elf(1331070984), RSGColType.Numeric, 60, 10, false, true);
        fg.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Numeric, 60, 10, false, true);

        fg.AddColumn(StringTable.elf(1331152426), StringTable.elf(1331152463), RSGColType.Double, 70, 10, false, true);
        fg.AddColumn(StringTable.elf(1331152471), StringTable.elf(1331152760), RSGColType.Double, 70, 10, false, false);
        fg.AddColumn(StringTable.elf(1331152509), StringTable.elf(1331152515), RSGColType.Double, 70, 10, false, true);
        fg.AddColumn(StringTable.elf(1331152554), StringTable.elf(1331137123), RSGColType.Percent, 70, 10, false, true);
        fg.AddColumn(StringTable.elf(1331151877), StringTable.elf(1331152590), RSGColType.Numeric, 70, 10, true, false);

        // Four hidden id columns: the item id and phase id used to find the dt row, plus two ids
        // that AfterSave reads as saved record keys.
        fg.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);
        fg.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);
        fg.AddColumn(StringTable.elf(1331152864), StringTable.elf(1331152864), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);
        fg.AddColumn(StringTable.elf(1331152602), StringTable.elf(1331152602), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.NoMask, 2, FlexCell.AlignmentEnum.CenterTop, "", false);

        // Binds fg to a ProjEntryCostTypes record, keyed on one of the hidden id columns added
        // above.
        fg.InitGrid(new ProjEntryCostTypes(), StringTable.elf(1331152864));

        fg.Cell(0, StringTable.elf(1331152760)).WrapText = true;
        fg.Cell(0, StringTable.elf(1331152463)).WrapText = true;
        fg.Cell(0, StringTable.elf(1331152515)).WrapText = true;
        fg.Cell(0, StringTable.elf(1331152590)).WrapText = true;
        fg.Cell(0, StringTable.elf(1331137123)).WrapText = true;

        fg.Row(0).Height = 45;

    }

    /// <summary>
    /// Creates dt's sixteen columns with types resolved by Type.GetType; their names must match
    /// fg's so rows can be copied by name, and calling this a second time would throw a
    /// DuplicateNameException.
    /// </summary>
    void INITCOLALTERNATE()
    {

        dt.Columns.Add(StringTable.elf(1331071436), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331071470), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331036553), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331152411), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331070984), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331046515), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331053999), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331152760), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331152463), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331152515), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331137123), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331152590), System.Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331037908), System.Type.GetType(StringTable.elf(1331043841)));
        dt.Columns.Add(StringTable.elf(1331071401), System.Type.GetType(StringTable.elf(1331043841)));
        dt.Columns.Add(StringTable.elf(1331152864), System.Type.GetType(StringTable.elf(1331043841)));
        dt.Columns.Add(StringTable.elf(1331152602), System.Type.GetType(StringTable.elf(1331043841)));
    }

    /// <summary>
    /// Reads unit rows from the cached global query and adds one ObjStructUnits object per row to
    /// fg's combo; fg_ComboClick later casts the selected item back to that type.
    /// </summary>
    private void INITGRIDCOMBO()
    {
        QueryCache.GlobalQuery.First();
        DataRow[] unitrows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));

        for (int i = 0; i < unitrows.Length; i++)
        {
            ObjStructUnits p = new ObjStructUnits();
            // Convert.ToInt32 needs a numeric id in each selected row; a DBNull value would throw
            // here.
            p.unitid = Convert.ToInt32(unitrows[i][StringTable.elf(1331053976)]);
            p.unitcode = unitrows[i][StringTable.elf(1331053999)].ToString();
            fg.ComboBox(StringTable.elf(1331053999)).Items.Add(p);
        }
    }

    /// <summary>
    /// Fills fg1 with one row per phase returned for the given entry key, resets three derived
    /// cells per row and looks up one stored value per phase with a second query.
    /// </summary>
    private void PRCGETDATA(int projentryid)
    {
        // Raised before any cell is written so fg1_CellChange ignores the fill; it is lowered
        // again at the end.
        isgridchange2 = true;
        fg1.Cell(1, 0).SetFocus();

        string sql4 = StringTable.elf(1331152614) + UserProfile.compid + StringTable.elf(1331151153) + projentryid + StringTable.elf(1331072754);
        SQLQuery rsdbPhase = new SQLQuery(sql4);

        if (rsdbPhase.Count > 0)
        {
            // One extra row for the header: 4 returned phases give fg1.Rows = 5, with data in rows
            // 1 to 4.
            fg1.Rows = rsdbPhase.Count + 1;
            // Each GetString reads the query's current row, so rsdbPhase.Next at the end of the
            // body must run once per loop pass to stay in step with i.
            for (int i = 1; i <= rsdbPhase.Count; i++)
            {
                fg1.Cell(i, StringTable.elf(1331071268)).Text = rsdbPhase.GetString(StringTable.elf(1331071268));
                fg1.Cell(i, StringTable.elf(1331071324)).Text = rsdbPhase.GetString(StringTable.elf(1331071324));
                fg1.Cell(i, StringTable.elf(1331046515)).Text = rsdbPhase.GetString(StringTable.elf(1331046515));
                fg1.Cell(i, StringTable.elf(1331071401)).Text = rsdbPhase.GetString(StringTable.elf(1331071401));
                // These three cells start at the reset text; the completed-cost cell is later
                // overwritten by UPDATECURRCOMPLETEUNITS for the active row.
                fg1.Cell(i, StringTable.elf(1331152760)).Text = StringTable.elf(1331048286);
                fg1.Cell(i, StringTable.elf(1331152809)).Text = StringTable.elf(1331048286);
                fg1.Cell(i, StringTable.elf(1331137123)).Text = StringTable.elf(1331048286);

                SQLQuery test = new SQLQuery(false);
                test.Execute(StringTable.elf(1331151199) + projentryid + StringTable.elf(1331072742) + rsdbPhase.GetString(StringTable.elf(1331071401)));
                if (test.Count > 0)
                {
                    // Every returned row overwrites the same cell, so only the last one counts:
                    // with three rows, the third row's value is what stays.
                    for (int x = 1; x <= test.Count; x++)
                    {
                        fg1.Cell(i, StringTable.elf(1331152710)).Text = test.GetString(StringTable.elf(1331152710));
                        test.Next();
                    }
                }
                else
                { fg1.Cell(i, StringTable.elf(1331152710)).Text = StringTable.elf(1331048286); }
                // Advances the phase query to match the next grid row.
                rsdbPhase.Next();
            }
        }

        // When the query returns no phases, fg1 keeps its previous rows and size, but edits are
        // enabled from here on either way.
        isgridchange2 = false;
    }

    /// <summary>
    /// Rebuilds dt for one key: clears it, adds one row per returned record with derived cells at
    /// the reset text, and then shows the active phase's rows in fg.
    /// </summary>
    private void PRCGETDATA2(int phaseid)
    {
        SQLQuery rsdbCT = new SQLQuery(false);
        rsdbCT.Execute(StringTable.elf(1331161323) + phaseid + StringTable.elf(1331151264));
        // Clears every row of every phase, so dt holds only what this query returns afterwards.
        dt.Clear();

        for (int i = 1; i <= rsdbCT.Count; i++)
        {
            DataRow newRow = dt.NewRow();

            newRow[StringTable.elf(1331071436)] = rsdbCT.GetString(StringTable.elf(1331071436));
            newRow[StringTable.elf(1331071470)] = rsdbCT.GetString(StringTable.elf(1331071470));
            newRow[StringTable.elf(1331036553)] = rsdbCT.GetString(StringTable.elf(1331036553));

            // The unit code and total-units values come from source columns whose names differ
            // from the dt columns they fill.
            newRow[StringTable.elf(1331053999)] = rsdbCT.GetString(StringTable.elf(1331053868));
            newRow[StringTable.elf(1331152411)] = rsdbCT.GetDouble(StringTable.elf(1331072446));
            newRow[StringTable.elf(1331070984)] = rsdbCT.GetDouble(StringTable.elf(1331070984));
            newRow[StringTable.elf(1331046515)] = rsdbCT.GetDouble(StringTable.elf(1331046515));

            newRow[StringTable.elf(1331152760)] = StringTable.elf(1331048286);
            newRow[StringTable.elf(1331152515)] = StringTable.elf(1331048286);
            newRow[StringTable.elf(1331137123)] = StringTable.elf(1331048286);
            newRow[StringTable.elf(1331152590)] = StringTable.elf(1331048286);

            newRow[StringTable.elf(1331071401)] = rsdbCT.GetString(StringTable.elf(1331071401));
            // The two remaining hidden id columns are not set here, so they stay DBNull; AfterSave
            // then parses them to 0 and creates new records rather than updating.
            newRow[StringTable.elf(1331037908)] = rsdbCT.GetString(StringTable.elf(1331037908));

            SQLQuery ctqty = new SQLQuery(false);
            ctqty.Execute(StringTable.elf(1331151306) + phaseid + StringTable.elf(1331072742) + rsdbCT.GetString(StringTable.elf(1331071401)) + StringTable.elf(1331159263) + rsdbCT.GetString(StringTable.elf(1331037908)));
            if (ctqty.Count > 0)
            {
                // As in PRCGETDATA, the last returned row's value stays; with no rows the reset
                // text is stored instead.
                for (int x = 1; x <= ctqty.Count; x++)
                {
                    newRow[StringTable.elf(1331152463)] = ctqty.GetDouble(StringTable.elf(1331152463));
                    ctqty.Next();
                }
            }
            else
            { newRow[StringTable.elf(1331152463)] = StringTable.elf(1331048286); }

            // Rows are added only after all fields are set, and the query advances once per row to
            // stay aligned with i.
            dt.Rows.Add(newRow);
            rsdbCT.Next();
        }

        // With no rows, fg is left as it was rather than cleared.
        if (dt.Rows.Count > 0)
        { SHOWGRIDCOST(); }
    }

    /// <summary>
    /// When the click is in the unit column, copies the chosen ObjStructUnits item's unitcode into
    /// that row's cell; with nothing selected (index -1) the cell is left alone.
    /// </summary>
    private void fg_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331053999)))
        {
            if (fg.ComboBox(StringTable.elf(1331053999)).SelectedIndex == -1)
            { return; }
            ObjStructUnits p = (ObjStructUnits)fg.ComboBox(StringTable.elf(1331053999)).Items[fg.ComboBox(StringTable.elf(1331053999)).SelectedIndex];
            int row = fg.ActiveCell.Row;

            fg.Cell(row, StringTable.elf(1331053999)).Text = p.unitcode;
        }
    }

    /// <summary>
    /// Deletes the active fg1 phase together with all its dt rows, then refreshes the totals, the
    /// fg view and the completed-cost cell for whichever row becomes active.
    /// </summary>
    private void DeleteRow_Click(object sender, EventArgs e)
    {
        // Row 0 is the header, so a click with the header active does nothing.
        if (fg1.ActiveCell.Row == 0)
            return;
        int phaseid = fg1.Cell(fg1.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        DataRow[] delRows = dt.Select(StringTable.elf(1331112449) + phaseid.ToString());
        if (delRows.Length > 0)
        {
            for (int i = 0; i < delRows.Length; i++)
            {
                dt.Rows.Remove(delRows[i]);
            }
            // The flag is lowered around fg.New so that any CellChange raised by clearing fg
            // cannot write the deleted rows back into dt.
            isgridchange = false;
            fg.New();
            isgridchange = true;
        }

        fg1.DeleteRow(fg1.ActiveCell.Row, 0);
        // The totals, fg and the completed-cost cell are refreshed after the grid row is gone, so
        // they reflect the remaining rows only.
        UPDATEPROJTOTPHASE();
        UPDATEPROJTOTCT();
        SHOWGRIDCOST();
        UPDATECURRCOMPLETEUNITS();
    }

    /// <summary>
    /// Deletes the active fg row and the matching dt row, found by the phase and item ids stored in
    /// that fg row's own hidden cells.
    /// </summary>
    private void DeleteRow2_Click(object sender, EventArgs e)
    {
        if (fg.ActiveCell.Row == 0)
        {
            // The header row cannot be deleted; the user gets a warning and nothing changes.
            Msg.Warning(StringTable.elf(1331053317)); return;
        }
        int row = fg.ActiveCell.Row;
        int phaseid = fg.Cell(row, StringTable.elf(1331071401)).IntegerValue;
        int itemid = fg.Cell(row, StringTable.elf(1331037908)).IntegerValue;
        // With duplicate rows for the same phase and item, all of them are removed.
        DataRow[] delRows = dt.Select(StringTable.elf(1331112449) + phaseid + StringTable.elf(1331159263) + itemid);
        if (delRows.Length > 0)
        {
            for (int i = 0; i < delRows.Length; i++)
            {
                dt.Rows.Remove(delRows[i]);
            }
        }
        fg.DeleteRow(row, 0);
    }

    /// <summary>
    /// Handles edits in fg in three stages: toggles cell locks when the unit code changes, copies
    /// the row into dt, then recomputes the dependent cells of the same row.
    /// </summary>
    private void fg_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        // Header row edits are ignored.
        if (e.Row == 0) return;
        // This lock step runs before the isgridchange check, so it applies even while code is
        // filling fg.
        if (e.Col == fg.IndexOf(StringTable.elf(1331053999)))
        {
            if (fg.Cell(e.Row, StringTable.elf(1331053999)).Text == StringTable.elf(1331070020))
            {
                // Rows with the special unit code unlock total units and completed cost while
                // locking unit cost (which is cleared) and completed units; other codes get the
                // opposite locks.
                fg.Cell(e.Row, StringTable.elf(1331152411)).Locked = false;
                fg.Cell(e.Row, StringTable.elf(1331070984)).Locked = true; fg.Cell(e.Row, StringTable.elf(1331070984)).Text = StringTable.elf(1331048286);
                fg.Cell(e.Row, StringTable.elf(1331152760)).Locked = true;
                fg.Cell(e.Row, StringTable.elf(1331152590)).Locked = false;
            }
            else
            {
                fg.Cell(e.Row, StringTable.elf(1331152411)).Locked = true;
                fg.Cell(e.Row, StringTable.elf(1331070984)).Locked = false; fg.Cell(e.Row, StringTable.elf(1331070984)).Text = StringTable.elf(1331048286);
                fg.Cell(e.Row, StringTable.elf(1331152760)).Locked = false;
                fg.Cell(e.Row, StringTable.elf(1331152590)).Locked = true;
            }
        }
        // Stops here while SHOWGRIDCOST or DeleteRow_Click is writing into fg, so those writes are
        // not copied back into dt.
        if (!isgridchange) return;

        int row = e.Row;
        // The phase comes from fg1's active row, not from fg's hidden phase cell, so it relies on
        // fg showing that phase's rows.
        int phaseid = fg1.Cell(fg1.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        int itemid = fg.Cell(row, StringTable.elf(1331037908)).IntegerValue;

        // A row without an item id is never stored in dt.
        if (isgridchange && itemid == 0) { return; }

        // Looks up an existing row for this phase and item; if none is found a new one is built
        // and added after all fields are set.
        DataRow[] existRows = dt.Select(StringTable.elf(1331112449) + phaseid + StringTable.elf(1331159263) + itemid);

        DataRow curRow = null;
        if (existRows.Length == 0)
        { curRow = dt.NewRow(); }
        else
        { curRow = existRows[0]; }

        // dt receives the row as it stands now, before the derived cells below are rewritten in
        // this call.
        curRow[StringTable.elf(1331071436)] = fg.Cell(row, StringTable.elf(1331071436)).Text;
        curRow[StringTable.elf(1331071470)] = fg.Cell(row, StringTable.elf(1331071470)).Text;
        curRow[StringTable.elf(1331036553)] = fg.Cell(row, StringTable.elf(1331036553)).Text;
        curRow[StringTable.elf(1331053999)] = fg.Cell(row, StringTable.elf(1331053999)).Text;
        curRow[StringTable.elf(1331152411)] = fg.Cell(row, StringTable.elf(1331152411)).DoubleValue;
        curRow[StringTable.elf(1331070984)] = fg.Cell(row, StringTable.elf(1331070984)).DoubleValue;
        curRow[StringTable.elf(1331152760)] = fg.Cell(row, StringTable.elf(1331152760)).DoubleValue;
        curRow[StringTable.elf(1331137123)] = fg.Cell(row, StringTable.elf(1331137123)).DoubleValue;
        curRow[StringTable.elf(1331152590)] = fg.Cell(row, StringTable.elf(1331152590)).DoubleValue;
        curRow[StringTable.elf(1331152463)] = fg.Cell(row, StringTable.elf(1331152463)).DoubleValue;
        curRow[StringTable.elf(1331152515)] = fg.Cell(row, StringTable.elf(1331152515)).DoubleValue;
        curRow[StringTable.elf(1331071401)] = phaseid;
        curRow[StringTable.elf(1331037908)] = itemid;
        curRow[StringTable.elf(1331152864)] = fg.Cell(row, StringTable.elf(1331152864)).IntegerValue;
        curRow[StringTable.elf(1331152602)] = fg.Cell(row, StringTable.elf(1331152602)).IntegerValue;

        if (existRows.Length == 0) { dt.Rows.Add(curRow); }

        // Same row as row, read under e.Row; these four values feed every calculation below.
        double lastcmpunit = fg.Cell(e.Row, StringTable.elf(1331152463)).DoubleValue;
        double unit = fg.Cell(row, StringTable.elf(1331152411)).DoubleValue;
        double currcmpunit = fg.Cell(row, StringTable.elf(1331152760)).DoubleValue;
        double perCmp = fg.Cell(row, StringTable.elf(1331137123)).DoubleValue;
        // These branches test the active cell's column, not e.Col. Example: 40 earlier units plus
        // 70 entered against 100 total units is 110, so the warning shows and the entry is reset.
        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152760)) && (currcmpunit + lastcmpunit) > unit)
        {
            Msg.Warning(StringTable.elf(1331150890)); fg.Cell(fg.ActiveCell.Row, StringTable.elf(1331152760)).Text = StringTable.elf(1331048286); return;
        }

        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152411)) || fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152760)))
        {
            // Percent = (earlier + current) * 100 / total units, e.g. (20 + 30) * 100 / 100 = 50;
            // a zero current value still recalculates.
            if (currcmpunit >= 0)
            {
                double i = lastcmpunit + currcmpunit;
                double h = i * 100 / unit;
                fg.Cell(row, StringTable.elf(1331137123)).Text = h.ToString();
            }
        }

        // Percentages above 100 are refused and reset; exactly 100 passes.
        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331137123)) && perCmp > 100)
        {
            Msg.Warning(StringTable.elf(1331054496)); fg.Cell(fg.ActiveCell.Row, StringTable.elf(1331137123)).Text = StringTable.elf(1331048286); return;
        }

        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152411)) || fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331137123)))
        {
            // Reverse direction, only for a positive percent: current units = percent * total /
            // 100 - earlier, e.g. 60 * 200 / 100 - 50 = 70.
            if (perCmp > 0)
            {
                double j = (perCmp * unit) / 100 - lastcmpunit;
                fg.Cell(row, StringTable.elf(1331152760)).Text = j.ToString();
            }
        }

        // Completed cost = unit cost * current units, e.g. 12.5 * 8 = 100.
        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331070984)) || fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152760)))
        {
            double unitcost = fg.Cell(row, StringTable.elf(1331070984)).DoubleValue;
            double ctcomu = fg.Cell(row, StringTable.elf(1331152760)).DoubleValue;
            double lastcost = 0;
            lastcost = unitcost * ctcomu;
            fg.Cell(row, StringTable.elf(1331152590)).Text = lastcost.ToString();
        }

        // Without braces this condition governs only the next statement: the cumulative cell
        // becomes current plus earlier units, e.g. 30 + 20 = 50.
        if (fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152760)) || fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331152463)) || fg.ActiveCell.Col == fg.IndexOf(StringTable.elf(1331137123)))

            fg.Cell(row, StringTable.elf(1331152515)).Text =
                (fg.Cell(row, StringTable.elf(1331152760)).DoubleValue +
                fg.Cell(row, StringTable.elf(1331152463)).DoubleValue).ToString();

        // Here e.Col is tested; for rows with the special unit code, the percent becomes completed
        // cost / total cost * 100, e.g. 300 / 1200 * 100 = 25, and a cost above the total is
        // refused and reset.
        if (e.Col == fg.IndexOf(StringTable.elf(1331152590)))
        {
            // Both values are read through IntegerValue and then stored as doubles before the
            // division.
            double ctcost = fg.Cell(fg.ActiveCell.Row, StringTable.elf(1331152590)).IntegerValue;
            double totctcost = fg.Cell(fg.ActiveCell.Row, StringTable.elf(1331046515)).IntegerValue;

            if (fg.Cell(e.Row, StringTable.elf(1331053999)).Text == StringTable.elf(1331070020))
            {
                if (ctcost > totctcost) { Msg.Warning(StringTable.elf(1331150956)); fg.Cell(fg.ActiveCell.Row, StringTable.elf(1331152590)).Text = StringTable.elf(1331048286); return; }
                double costPercent = 0;
                costPercent = (ctcost / totctcost) * 100;
                fg.Cell(row, StringTable.elf(1331137123)).Text = costPercent.ToString();
            }
        }

        // Refreshes fg1's completed-cost cell for the active phase from dt, which at this point
        // holds the values copied earlier in this call.
        UPDATECURRCOMPLETEUNITS();
    }

    /// <summary>
    /// Handles edits in fg1 by keeping the phase's cumulative cost and percent consistent, then
    /// refreshing the two total boxes and the active row's completed-cost cell.
    /// </summary>
    private void fg1_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
    {
        if (fg1.ActiveCell.Row == 0) return;
        // Ignored while PRCGETDATA fills the grid, and also until PRCGETDATA has run once.
        if (isgridchange2) return;

        int row = fg1.ActiveCell.Row;
        double totcost = fg1.Cell(row, StringTable.elf(1331046515)).DoubleValue;

        if (e.Col == fg1.IndexOf(StringTable.elf(1331152760)) || e.Col == fg1.IndexOf(StringTable.elf(1331152710)))
        {
            // Cumulative cost is the current plus the earlier value, e.g. 300 + 200 = 500.
            fg1.Cell(row, StringTable.elf(1331152809)).Text = (fg1.Cell(row, StringTable.elf(1331152760)).DoubleValue + fg1.Cell(row, StringTable.elf(1331152710)).DoubleValue).ToString();
        }

        if (e.Col == fg1.IndexOf(StringTable.elf(1331152760)))
        {
            double completecost = fg1.Cell(row, StringTable.elf(1331152760)).DoubleValue;
            double currcost = fg1.Cell(row, StringTable.elf(1331152809)).DoubleValue;
            // A cost above the phase total shows a warning and returns, leaving the entered value
            // in the cell and skipping the total refreshes.
            if (completecost > totcost) { Msg.Warning(StringTable.elf(1331150956)); return; }
            // Percent uses the cumulative cost: 500 / 1000 * 100 = 50.
            double completepct = (currcost / totcost) * 100;
            fg1.Cell(row, StringTable.elf(1331137123)).Text = completepct.ToString();
        }

        if (e.Col == fg1.IndexOf(StringTable.elf(1331137123)))
        {
            double completepct = fg1.Cell(row, StringTable.elf(1331137123)).DoubleValue;
            if (completepct > 100) { Msg.Warning(StringTable.elf(1331054496)); return; }

            // Typing a percent sets the cost instead: 40 * 1000 / 100 = 400.
            double completecost = (completepct * totcost) / 100;
            fg1.Cell(row, StringTable.elf(1331152760)).Text = completecost.ToString();

        }

        UPDATEPROJTOTPHASE();
        UPDATEPROJTOTCT();
        // This runs last and replaces the active row's completed-cost cell with the sum from dt,
        // so a value typed into that cell does not survive this call.
        UPDATECURRCOMPLETEUNITS();
    }

    /// <summary>
    /// Clicking a phase row switches fg to that phase's rows in dt.
    /// </summary>
    private void fg1_Click(object sender, EventArgs e)
    {
        SHOWGRIDCOST();
    }

    /// <summary>
    /// Loads everything for the key held in lblEntryId: fg1 phases, dt rows, then the header fields
    /// from one more query; the fields and colours change only when that query returns a row.
    /// </summary>
    private void DataEntry01Header_OnCustomDropDown(object sender)
    {
        int keyid = this.lblEntryId.IntegerValue;
        PRCGETDATA(keyid);
        // PRCGETDATA2 receives the entry key here, the same value that PRCGETDATA uses.
        PRCGETDATA2(keyid);
        SQLQuery fid = new SQLQuery(StringTable.elf(1331150996) + keyid);
        if (fid.Count > 0)
        {
            this.txtprojno.Text = fid.GetString(StringTable.elf(1331091178));
            this.dtDate.Value = fid.GetDateTime(StringTable.elf(1331047076));
            this.dtCompdate.Value = fid.GetDateTime(StringTable.elf(1331151085));
            this.txtprojname.ResetColor();
            this.txtcustomer.ResetColor();
            this.txtaccpro.ResetColor();
            this.txtprojno.ResetColor();
        }
    }

    /// <summary>
    /// Same loading sequence as the custom drop-down handler, triggered when the user confirms the
    /// combo with Enter.
    /// </summary>
    private void cmbprojid_SelectByEnter()
    {
        int keyid = this.lblEntryId.IntegerValue;
        PRCGETDATA(keyid);
        PRCGETDATA2(keyid);
        SQLQuery fid = new SQLQuery(StringTable.elf(1331150996) + keyid);
        if (fid.Count > 0)
        {
            this.txtprojno.Text = fid.GetString(StringTable.elf(1331091178));
            this.dtDate.Value = fid.GetDateTime(StringTable.elf(1331047076));
            this.dtCompdate.Value = fid.GetDateTime(StringTable.elf(1331151085));
            this.txtprojname.ResetColor();
            this.txtcustomer.ResetColor();
            this.txtaccpro.ResetColor();
            this.txtprojno.ResetColor();
        }
    }

    /// <summary>
    /// Saves each valid fg1 row as a ProjEntryPhases record, then each dt row of that phase as a
    /// ProjEntryCostTypes record linked to it; the same two objects are reused and reopened or
    /// reset on every pass.
    /// </summary>
    public void AfterSave()
    {
        ProjEntryPhases objPhase = new ProjEntryPhases();
        ProjEntryCostTypes objCT = new ProjEntryCostTypes();

        for (int i = 1; i < fg1.Rows; i++)
        {
            if (fg1.IsValidRow(i))
            {
                // This hidden id decides between Update (non-zero) and Save (zero) further down.
                int projentryphall = fg1.Cell(i, StringTable.elf(1331152864)).IntegerValue;

                if (objPhase.Exists(StringTable.elf(1331151103) + projentryphall))
                    objPhase.Open(projentryphall);
                else
                    objPhase.New(String.Empty);

                objPhase.phasecode = fg1.Cell(i, StringTable.elf(1331071268)).Text;
                objPhase.phasedesc = fg1.Cell(i, StringTable.elf(1331071324)).Text;
                objPhase.phaseid = fg1.Cell(i, StringTable.elf(1331071401)).IntegerValue;
                objPhase.totalcost = fg1.Cell(i, StringTable.elf(1331046515)).DoubleValue;

                objPhase.completeunits = fg1.Cell(i, StringTable.elf(1331152760)).DoubleValue;

                SQLQuery qhasequery = new SQLQuery(false);
                // The stored earlier cost comes from this query; if several rows return, the last
                // one wins, and none gives 0.
                qhasequery.Execute(StringTable.elf(1331151199) + this.lblEntryId.IntegerValue + StringTable.elf(1331072742) + fg1.Cell(i, StringTable.elf(1331071401)).IntegerValue + StringTable.elf(1331151623) + projentryphall);
                if (qhasequery.Count > 0)
                {
                    for (int a = 1; a <= qhasequery.Count; a++)
                    {
                        objPhase.lastcompletecost = qhasequery.GetDouble(StringTable.elf(1331152710));
                        qhasequery.Next();
                    }
                }
                else
                {
                    objPhase.lastcompletecost = 0;
                }

                objPhase.currcompletecost = fg1.Cell(i, StringTable.elf(1331152809)).DoubleValue;
                objPhase.percomplete = fg1.Cell(i, StringTable.elf(1331137123)).DoubleValue;
                // Every phase is stamped with the header's ID, so the header must already hold its
                // saved ID when this runs.
                objPhase.projentryid = this.curtab.ID;

                if (projentryphall != 0)
                {
                    objPhase.Update(UserProfile.userid);

                    // Audit entries are written only when auditing is enabled; updates log the
                    // changed grid data, new records log without it.
                    if (UserProfile.isauditable == 1)
                    {
                        Hashtable h = fg1.GetAuditData(i, null);
                        if (h != null)
                            objPhase.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, h, objPhase.ID, curtab.ID);
                    }

                }
                else
                {
                    objPhase.Save(UserProfile.userid);

                    if (UserProfile.isauditable == 1)
                        objPhase.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, objPhase.ID);
                }
                // From here projentryphall is the saved phase's ID, which every child row below is
                // linked to.
                projentryphall = objPhase.ID;

                // Child rows are taken from dt by phase id, so dt rows of phases that have no
                // valid fg1 row are never saved.
                DataRow[] useRow = dt.Select(StringTable.elf(1331112449) + objPhase.phaseid);

                for (int j = 1; j <= useRow.Length; j++)
                {
                    int itemid = 0;
                    // A DBNull or non-numeric id parses to 0, which sends the row down the Save
                    // branch as a new record.
                    int.TryParse(useRow[j - 1][StringTable.elf(1331152602)].ToString(), out itemid);

                    if (objCT.Exists(StringTable.elf(1331151658) + itemid))
                        objCT.Open(itemid);
                    else
                        objCT.New(String.Empty);

                    objCT.ctcode = useRow[j - 1][StringTable.elf(1331071436)].ToString();
                    objCT.ctdesc = useRow[j - 1][StringTable.elf(1331071470)].ToString();
                    objCT.ctcatname = useRow[j - 1][StringTable.elf(1331036553)].ToString();
                    objCT.unitcode = useRow[j - 1][StringTable.elf(1331053999)].ToString();
                    objCT.totalunits = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331152411)]);
                    objCT.unitcost = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331070984)]);
                    objCT.totalcost = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331046515)]);

                    double completeunits = 0;
                    // TryParse lets a cell holding the reset text or another non-number save as 0.
                    double.TryParse(useRow[j - 1][StringTable.elf(1331152760)].ToString(), out completeunits);
                    objCT.completeunits = completeunits;

                    SQLQuery ctqty = new SQLQuery(false);
                    ctqty.Execute(StringTable.elf(1331151306) + this.lblEntryId.IntegerValue + StringTable.elf(1331072742) + Convert.ToInt32(useRow[j - 1][StringTable.elf(1331071401)]) + StringTable.elf(1331159263) + Convert.ToInt32(useRow[j - 1][StringTable.elf(1331037908)]) + StringTable.elf(1331151665) + itemid);
                    if (ctqty.Count > 0)
                    {
                        for (int x = 1; x <= ctqty.Count; x++)
                        {
                            // The earlier completed units come from this query; the last returned
                            // row wins and no row gives 0.
                            objCT.lastcompleteunits = ctqty.GetDouble(StringTable.elf(1331152463));
                            ctqty.Next();
                        }
                    }
                    else
                    {
                        objCT.lastcompleteunits = 0;
                    }

                    double percomplete = 0;
                    double.TryParse(useRow[j - 1][StringTable.elf(1331137123)].ToString(), out percomplete);

                    double completedcost = 0;
                    double.TryParse(useRow[j - 1][StringTable.elf(1331152590)].ToString(), out completedcost);

                    objCT.currcompletedunits = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331152515)].ToString());
                    objCT.percomplete = percomplete;
                    objCT.completedcost = completedcost;

                    objCT.ctid = Convert.ToInt32(useRow[j - 1][StringTable.elf(1331037908)]);
                    objCT.phaseid = Convert.ToInt32(useRow[j - 1][StringTable.elf(1331071401)]);
                    // Links the child to the phase record saved in this same pass.
                    objCT.projentryphaseid = projentryphall;

                    if (itemid != 0)
                    {
                        objCT.Update(UserProfile.userid);

                        if (UserProfile.isauditable == 1)
                        {
                            // The audit data is taken for position j within this phase's rows
                            // together with the dt row itself.
                            Hashtable h = fg.GetAuditData(j, useRow[j - 1]);
                            if (h != null && h.Count > 0)
                                objCT.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, h, objCT.ID, curtab.ID);
                        }
                    }
                    else
                    {
                        objCT.Save(UserProfile.userid);

                        if (UserProfile.isauditable == 1)
                            objCT.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, objCT.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reloads fg1 for the current header ID, rebuilds dt from the database and returns focus to
    /// the first phase cell.
    /// </summary>
    public void AfterEdit()
    {
        fg1.Edit(this.curtab.ID);
        SETGRIDTOTDATA();
        fg1.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Clears both grids and all dt rows, then fills the number box either from automatic numbering
    /// or by making it editable.
    /// </summary>
    public void AfterNew()
    {
        fg1.New();
        fg.New();
        isgridchange = true;
        dt.Rows.Clear();

        // With automatic numbering the next number is shown and its serial stored on curtab;
        // otherwise the user types the number and the serial is 0.
        if (Document.IsAuto(this.Text))
        {
            int serialno = 0;
            txtid.Text = Document.NewID(this.Text, ref serialno);
            curtab.SetValue(StringTable.elf(1331063847), serialno);
        }
        else
        { txtid.ReadOnly = false; curtab.SetValue(StringTable.elf(1331063847), 0); }

        fg1.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Runs the save checks in order and returns false with a warning at the first failure: dates,
    /// both grids, dt row contents, per-phase limits, then renumbering in new mode.
    /// </summary>
    public bool AfterValidata()
    {
        // The date from dtCompdate may not be earlier than the one in dtDate.
        if (this.dtCompdate.Value < this.dtDate.Value)
        {
            Msg.Warning(StringTable.elf(1331112825)); return false;
        }
        if (!fg1.Validata()) { return false; }
        if (!fg.Validata()) { return false; }

        if (!VALIDTPERCENT()) { return false; }

        for (int i = 1; i < fg1.Rows; i++)
        {
            // The phase's completed value may not exceed its total minus the earlier value: 1000
            // total with 600 earlier allows at most 400, so 500 fails.
            if (fg1.Cell(i, StringTable.elf(1331152760)).DoubleValue > fg1.Cell(i, StringTable.elf(1331046515)).DoubleValue - fg1.Cell(i, StringTable.elf(1331152710)).DoubleValue)
            {
                Msg.Warning(StringTable.elf(1331151707)); return false;
            }

            // Checks every dt row of this phase: total units must cover earlier plus current
            // units, e.g. 100 total with 60 earlier and 50 current gives 110 and fails.
            DataRow[] useRow = dt.Select(StringTable.elf(1331112449) + fg1.Cell(i, StringTable.elf(1331071401)).IntegerValue);

            for (int j = 1; j <= useRow.Length; j++)
            {
                double lastQty = 0; double curQty = 0; double toalQty = 0;

                SQLQuery ctqty = new SQLQuery(StringTable.elf(1331151306) + this.lblEntryId.IntegerValue + StringTable.elf(1331072742) + Convert.ToInt32(useRow[j - 1][StringTable.elf(1331071401)]) + StringTable.elf(1331159263) + Convert.ToInt32(useRow[j - 1][StringTable.elf(1331037908)]) + StringTable.elf(1331151773) + Convert.ToInt32(useRow[j - 1][StringTable.elf(1331152602)]));
                if (ctqty.Count > 0)
                {
                    lastQty = ctqty.GetDouble(StringTable.elf(1331152463));
                }
                toalQty = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331152411)]);
                curQty = Convert.ToDouble(useRow[j - 1][StringTable.elf(1331152760)]);

                if (toalQty < (lastQty + curQty))
                { Msg.Warning(StringTable.elf(1331150890)); return false; }
            }
        }

        // In mode 0 a fresh number is taken again at validation time and replaces the shown one if
        // it changed meanwhile.
        if (this.iMode == 0)
        {
            string txt = String.Empty;
            if (Document.IsAuto(this.Text))
            {
                int serialno = 0;
                txt = Document.NewID(this.Text, ref serialno);
                curtab.SetValue(StringTable.elf(1331063847), serialno);
                if (txtid.Text != txt)
                {
                    txtid.Text = txt;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Rebuilds dt from the database for the current header, computing cumulative units and percent
    /// for each row, and gives fg the same query result as its edit table.
    /// </summary>
    void SETGRIDTOTDATA()
    {
        // With only the header row in fg1 there is nothing to attach, and dt is left unchanged.
        if (fg1.Rows == 1)
            return;
        fg1.Cell(1, 0).SetFocus();

        // Lowered before the fill; only SHOWGRIDCOST raises it again, so if the query returns no
        // rows it stays false and fg edits are not copied into dt.
        isgridchange = false;

        SQLQuery rsdbcostType = new SQLQuery(false);
        // The same query text is run twice: once to read rows here and once as the table assigned
        // to fg.edittable.
        rsdbcostType.Execute(StringTable.elf(1331151782) + curtab.ID + StringTable.elf(1331151850));

        DataTable lookuptable = SQLQuery.GetTable(StringTable.elf(1331151782) + curtab.ID + StringTable.elf(1331151850), null);
        fg.edittable = lookuptable;

        dt.Clear();

        for (int i = 1; i <= rsdbcostType.Count; i++)
        {
            DataRow newRow = dt.NewRow();

            newRow[StringTable.elf(1331071436)] = rsdbcostType.GetString(StringTable.elf(1331071436));
            newRow[StringTable.elf(1331071470)] = rsdbcostType.GetString(StringTable.elf(1331071470));
            newRow[StringTable.elf(1331036553)] = rsdbcostType.GetString(StringTable.elf(1331036553));

            newRow[StringTable.elf(1331053999)] = rsdbcostType.GetString(StringTable.elf(1331053999));
            newRow[StringTable.elf(1331152411)] = rsdbcostType.GetDouble(StringTable.elf(1331152411));
            newRow[StringTable.elf(1331070984)] = rsdbcostType.GetDouble(StringTable.elf(1331070984));
            newRow[StringTable.elf(1331046515)] = rsdbcostType.GetDouble(StringTable.elf(1331151368));
            newRow[StringTable.elf(1331152760)] = rsdbcostType.GetDouble(StringTable.elf(1331152760));

            SQLQuery lastctcomq = new SQLQuery(StringTable.elf(1331151306) + this.lblEntryId.IntegerValue + StringTable.elf(1331072742) + rsdbcostType.GetString(StringTable.elf(1331071401)) + StringTable.elf(1331159263) + rsdbcostType.GetString(StringTable.elf(1331037908)) + StringTable.elf(1331151665) + rsdbcostType.GetString(StringTable.elf(1331152602)));
            newRow[StringTable.elf(1331152463)] = lastctcomq.GetDouble(StringTable.elf(1331152463));

            // Cumulative units are the current units plus the earlier ones from the query above,
            // e.g. 30 + 20 = 50.
            newRow[StringTable.elf(1331152515)] = rsdbcostType.GetDouble(StringTable.elf(1331152760)) + lastctcomq.GetDouble(StringTable.elf(1331152463));

            // Rows with the special unit code keep a stored percent; others compute it: (30 + 20)
            // / 200 * 100 = 25.
            if (rsdbcostType.GetString(StringTable.elf(1331053999)) == StringTable.elf(1331070020)) { newRow[StringTable.elf(1331137123)] = rsdbcostType.GetDouble(StringTable.elf(1331151386)); }
            else { newRow[StringTable.elf(1331137123)] = (rsdbcostType.GetDouble(StringTable.elf(1331152760)) + lastctcomq.GetDouble(StringTable.elf(1331152463))) / rsdbcostType.GetDouble(StringTable.elf(1331152411)) * 100; }

            newRow[StringTable.elf(1331152590)] = rsdbcostType.GetDouble(StringTable.elf(1331152590));
            newRow[StringTable.elf(1331037908)] = rsdbcostType.GetString(StringTable.elf(1331037908));
            newRow[StringTable.elf(1331071401)] = rsdbcostType.GetString(StringTable.elf(1331071401));
            newRow[StringTable.elf(1331152864)] = rsdbcostType.GetString(StringTable.elf(1331152864));
            newRow[StringTable.elf(1331152602)] = rsdbcostType.GetString(StringTable.elf(1331152602));
            dt.Rows.Add(newRow);
            rsdbcostType.Next();
        }

        if (dt.Rows.Count > 0)
        { SHOWGRIDCOST(); }

    }

    /// <summary>
    /// Shows in fg the dt rows of the phase in fg1's active row, copying every column by name with
    /// isgridchange lowered so fg_CellChange only runs its lock step if it is raised.
    /// </summary>
    private void SHOWGRIDCOST()
    {
        int phaseid = fg1.Cell(fg1.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
        isgridchange = false;
        DataRow[] rsdbphase2 = dt.Select(StringTable.elf(1331112449) + phaseid.ToString());
        // One row per match plus the header: 3 matches give 4 rows; no match gives 1 row, and
        // fg.New then resets the grid.
        fg.Rows = rsdbphase2.Length + 1;

        if (rsdbphase2.Length == 0) { fg.New(); }

        for (int i = 1; i <= rsdbphase2.Length; i++)
        {
            fg.Cell(i, StringTable.elf(1331071436)).Text = rsdbphase2[i - 1][StringTable.elf(1331071436)].ToString();
            fg.Cell(i, StringTable.elf(1331071470)).Text = rsdbphase2[i - 1][StringTable.elf(1331071470)].ToString();
            fg.Cell(i, StringTable.elf(1331036553)).Text = rsdbphase2[i - 1][StringTable.elf(1331036553)].ToString();
            fg.Cell(i, StringTable.elf(1331053999)).Text = rsdbphase2[i - 1][StringTable.elf(1331053999)].ToString();
            fg.Cell(i, StringTable.elf(1331152411)).Text = rsdbphase2[i - 1][StringTable.elf(1331152411)].ToString();
            fg.Cell(i, StringTable.elf(1331070984)).Text = rsdbphase2[i - 1][StringTable.elf(1331070984)].ToString();
            fg.Cell(i, StringTable.elf(1331046515)).Text = rsdbphase2[i - 1][StringTable.elf(1331046515)].ToString();
            fg.Cell(i, StringTable.elf(1331152760)).Text = rsdbphase2[i - 1][StringTable.elf(1331152760)].ToString();
            fg.Cell(i, StringTable.elf(1331152463)).Text = rsdbphase2[i - 1][StringTable.elf(1331152463)].ToString();
            fg.Cell(i, StringTable.elf(1331152515)).Text = rsdbphase2[i - 1][StringTable.elf(1331152515)].ToString();
            fg.Cell(i, StringTable.elf(1331137123)).Text = rsdbphase2[i - 1][StringTable.elf(1331137123)].ToString();
            fg.Cell(i, StringTable.elf(1331152590)).Text = rsdbphase2[i - 1][StringTable.elf(1331152590)].ToString();
            fg.Cell(i, StringTable.elf(1331037908)).Text = rsdbphase2[i - 1][StringTable.elf(1331037908)].ToString();
            fg.Cell(i, StringTable.elf(1331071401)).Text = rsdbphase2[i - 1][StringTable.elf(1331071401)].ToString();
            fg.Cell(i, StringTable.elf(1331152864)).Text = rsdbphase2[i - 1][StringTable.elf(1331152864)].ToString();
            fg.Cell(i, StringTable.elf(1331152602)).Text = rsdbphase2[i - 1][StringTable.elf(1331152602)].ToString();
        }
        isgridchange = true;
    }

    /// <summary>
    /// Scans dt in row order. A row with the special unit code and a cleared cost fails. A row with
    /// cleared completed units fails unless it has that unit code, in which case the scan moves on
    /// to the next row.
    /// </summary>
    private bool VALIDTPERCENT()
    {
        foreach (DataRow dr in dt.Rows)
        {
            if (dr[StringTable.elf(1331053999)].ToString() == StringTable.elf(1331070020) && dr[StringTable.elf(1331152590)].ToString() == StringTable.elf(1331048286)) { Msg.Warning(StringTable.elf(1331151398)); return false; }

            if (dr[StringTable.elf(1331152760)].ToString() == StringTable.elf(1331048286))
            {
                if (dr[StringTable.elf(1331053999)].ToString() == StringTable.elf(1331070020))
                { continue; }
                else
                { Msg.Warning(StringTable.elf(1331151485)); return false; }
            }
        }
        // With no rows in dt the loop does not run and the check passes.
        return true;
    }

    /// <summary>
    /// Blocks deletion when the selected list row's status from the query equals one particular
    /// value; with no selection, or no status row, deletion is allowed.
    /// </summary>
    public bool BeforeDelete()
    {
        DataRow r = list.GetSelRow();
        if (r != null)
        {
            SQLQuery status0 = new SQLQuery(StringTable.elf(1331151548) + r[StringTable.elf(1331046918)].ToString());
            if (status0.Count > 0)
            {
                if (status0.GetString(StringTable.elf(1331161396)) == StringTable.elf(1331074618))
                { Msg.Warning(StringTable.elf(1331151589)); return false; }
            }
        }
        return true;
    }

    /// <summary>
    /// Puts the column total of fg1's cost column into txtcustomerid; nothing happens while the
    /// header row is active.
    /// </summary>
    void UPDATEPROJTOTPHASE()
    {
        if (fg1.ActiveCell.Row == 0)
            return;
        txtcustomerid.Text = fg1.GetTotal(StringTable.elf(1331046515)).ToString();
    }

    /// <summary>
    /// Puts the column total of fg1's completed column into txtarea, with the same header-row
    /// guard.
    /// </summary>
    void UPDATEPROJTOTCT()
    {
        if (fg1.ActiveCell.Row == 0)
            return;
        txtarea.Text = fg1.GetTotal(StringTable.elf(1331152760)).ToString();
    }

    /// <summary>
    /// Sums the completed-cost column of all dt rows for the active phase and writes it into that
    /// fg1 row: rows of 100 and 250 give 350.
    /// </summary>
    void UPDATECURRCOMPLETEUNITS()
    {
        if (fg1.ActiveCell.Row == 0)
            return;
        int phall = fg1.Cell(fg1.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;

        double currcp = 0;
        DataRow[] oldrows = dt.Select(StringTable.elf(1331112449) + phall);
        foreach (DataRow dr in oldrows)
        {
            currcp = currcp + Convert.ToDouble(dr[StringTable.elf(1331152590)]);
        }

        fg1.Cell(fg1.ActiveCell.Row, StringTable.elf(1331152760)).Text = currcp.ToString();
    }

    /// <summary>
    /// Tab in fg moves focus to txtcustomerid and is suppressed, so the grid does not handle it
    /// itself.
    /// </summary>
    private void fg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            this.txtcustomerid.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Tab in fg1 jumps into fg's first data cell instead of moving within fg1.
    /// </summary>
    private void fg1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            this.fg.Cell(1, 1).SetFocus();
            this.fg.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Writes one delete-log record per column value for each selected list row, first for every
    /// table in a fixed list, then for the rows whose ids were collected from the second of those
    /// tables.
    /// </summary>
    public override void SaveDeleteLog(int pinKey, string pstrDeleteRID)
    {
        if (UserProfile.isauditable == 0)
            return;
        int s = list.List.SelectedIndices.Count;
        for (int i = 0; i < s; i++)
        {
            int row = list.List.SelectedIndices[i];
            // Both parameters are replaced here: the key comes from the last column of the
            // selected list item, the table list from a fixed StringTable text.
            pinKey = Convert.ToInt32(list.List.Items[row].SubItems[list.List.Columns.Count - 1].Text);
            pstrDeleteRID = StringTable.elf(1331154213);

            String[] arrDelTable = pstrDeleteRID.Split(',');
            string keyColumn = curtab.KeyID; int ohKeyID = 0;
            int pinRecordID = 0; String strDeletedRID = String.Empty;

            foreach (String tbName in arrDelTable)
            {
                // Counts tables from 1, so 2 means the second name in the list.
                ohKeyID++;

                DataTable dtAuditLog = SQLQuery.GetTable(StringTable.elf(1331161934) + tbName + StringTable.elf(1331058021) + keyColumn + StringTable.elf(1331058226) + pinKey, null);
                foreach (DataRow drRow in dtAuditLog.Rows)
                {
                    foreach (DataColumn dc in dtAuditLog.Columns)
                    {
                        AuditLogDelete objLogDelete = new AuditLogDelete();
                        objLogDelete.New(String.Empty);

                        // Column 0 is taken as the record id; because it is visited first, every
                        // later column of the same row is logged under it.
                        if (dtAuditLog.Columns.IndexOf(dc) == 0)
                        {
                            pinRecordID = Convert.ToInt32(drRow[dc]);
                        }

                        // Only ids from the second table are collected, each followed by a
                        // separator string.
                        if (dtAuditLog.Columns.IndexOf(dc) == 0 && ohKeyID == 2)
                            strDeletedRID = strDeletedRID + pinRecordID.ToString() + StringTable.elf(1331063599);

                        // Only tables after the first get the parent key in hrecordid.
                        if (ohKeyID > 1)
                            objLogDelete.hrecordid = pinKey;
                        objLogDelete.recordid = pinRecordID;
                        objLogDelete.tablename = tbName;
                        objLogDelete.columnname = dc.ToString();
                        objLogDelete.value = drRow[dc];

                        objLogDelete.userid = UserProfile.userid;
                        objLogDelete.logdate = DateTime.Now;
                        objLogDelete.Save();
                    }
                }
                // Rows and columns are cleared before the next table's query.
                dtAuditLog.Clear();
                dtAuditLog.Columns.Clear();
            }

            string dRID = String.Empty;
            string[] arrDelRID = new String[0];
            if (strDeletedRID.Length > 0)
            {
                // Drops the last character of the collected text, then splits on commas to get the
                // ids.
                dRID = strDeletedRID.Substring(0, strDeletedRID.Length - 1);
                arrDelRID = dRID.Split(',');
            }
            // For each collected id, the rows of one more query are logged column by column.
            foreach (string o in arrDelRID)
            {
                DataTable dtAuditLog = SQLQuery.GetTable(StringTable.elf(1331154243) + Convert.ToInt32(o), null);
                foreach (DataRow drRow in dtAuditLog.Rows)
                {
                    foreach (DataColumn dc in dtAuditLog.Columns)
                    {
                        AuditLogDelete objLogDelete = new AuditLogDelete();
                        objLogDelete.New(String.Empty);

                        if (dtAuditLog.Columns.IndexOf(dc) == 0)
                        {
                            pinRecordID = Convert.ToInt32(drRow[dc]);
                        }
                        objLogDelete.hrecordid = pinKey;
                        objLogDelete.recordid = pinRecordID;
                        // All entries in this second pass go under one fixed table name, with the
                        // parent key and the first column's value as ids.
                        objLogDelete.tablename = StringTable.elf(1331154304);
                        objLogDelete.columnname = dc.ToString();
                        objLogDelete.value = drRow[dc];

                        objLogDelete.userid = UserProfile.userid;
                        objLogDelete.logdate = DateTime.Now;
                        objLogDelete.Save();
                    }
                }
            }
        }
    }
}
