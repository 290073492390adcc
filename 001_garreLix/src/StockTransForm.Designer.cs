#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data.OleDb;
using System.Data;

using garreLix;
using teldeVex;
using garlaTecBiz;

using FlexCell;
using Elegant.Ui;

using ActiproSoftware.Navigation.WinForms;
using ProgressBar = System.Windows.Forms.ProgressBar;

#endregion

public sealed class StockTransForm : BaseForm
{
    #region Components Designer
    private System.ComponentModel.IContainer components;

    private Elegant.Ui.TabControl tabPrimary;
    private Elegant.Ui.TabPage tabPage1;
    private Elegant.Ui.TabPage tabPage0;
    private VALRARIXListView lvList;
    private Elegant.Ui.Label lblEntCode;
    private VALRARIXTextBox txtEntCode;
    private Elegant.Ui.Label lblDate;
    private VALRARIXDateTimePicker dtpDate;
    private Elegant.Ui.Label lblEntry;
    private VALRARIXCustComboBox cboEnt;
    private RSFlexGrid fgDetail;
    private Elegant.Ui.Button btnDel;
    private Elegant.Ui.TabPage tabPage2;
    private VALRARIXTextBox txtheader;
    private VALRARIXLabel lblppid;
    private VALRARIXTextBox txtQty;
    private Elegant.Ui.Label label7;

    #endregion

    #region protected
    protected override void Dispose( bool disposing )
    {
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }
    #endregion


    #region Constructor
    public StockTransForm()
    {
        InitializeComponent();
        curtab = new StkTransHeader();
        DeleteTables = StringTable.elf(1330922763 );
    }
    #endregion

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.tabPrimary = new Elegant.Ui.TabControl();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.txtQty = new teldeVex.VALRARIXTextBox();
        this.lblppid = new teldeVex.VALRARIXLabel();
        this.label7 = new Elegant.Ui.Label();
        this.btnDel = new Elegant.Ui.Button();
        this.fgDetail = new garreLix.RSFlexGrid();
        this.cboEnt = new teldeVex.VALRARIXCustComboBox();
        this.dtpDate = new teldeVex.VALRARIXDateTimePicker();
        this.lblDate = new Elegant.Ui.Label();
        this.lblEntry = new Elegant.Ui.Label();
        this.lblEntCode = new Elegant.Ui.Label();
        this.txtEntCode = new teldeVex.VALRARIXTextBox();
        this.tabPage0 = new Elegant.Ui.TabPage();
        this.lvList = new garreLix.VALRARIXListView();
        this.tabPage2 = new Elegant.Ui.TabPage();
        this.txtheader = new teldeVex.VALRARIXTextBox();
        this.tabPage1.SuspendLayout();
        this.tabPage0.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(955, 33);
        // 
        // tabPrimary
        // 
        this.tabPrimary.Location = new System.Drawing.Point(5, 40);
        this.tabPrimary.Name = "tabPrimary";
        this.tabPrimary.SelectedTabPage = this.tabPage1;
        this.tabPrimary.Size = new System.Drawing.Size(941, 433);
        this.tabPrimary.TabIndex = 16;
        this.tabPrimary.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPage0,
        this.tabPage1,
        this.tabPage2});
        this.tabPrimary.Text = "tabControl1";
        // 
        // tabPage1
        // 
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.txtQty);
        this.tabPage1.Controls.Add(this.lblppid);
        this.tabPage1.Controls.Add(this.label7);
        this.tabPage1.Controls.Add(this.btnDel);
        this.tabPage1.Controls.Add(this.fgDetail);
        this.tabPage1.Controls.Add(this.cboEnt);
        this.tabPage1.Controls.Add(this.dtpDate);
        this.tabPage1.Controls.Add(this.lblDate);
        this.tabPage1.Controls.Add(this.lblEntry);
        this.tabPage1.Controls.Add(this.lblEntCode);
        this.tabPage1.Controls.Add(this.txtEntCode);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(939, 411);
        this.tabPage1.TabIndex = 1;
        this.tabPage1.Text = "tabPage1";

        // 
        // txtQty
        // 
        this.txtQty.BackColor = System.Drawing.Color.White;
        this.txtQty.DataType = FieldDataType.Currency;
        this.txtQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtQty.FormatString = string.Empty;
        this.txtQty.Label = null;
        this.txtQty.Location = new System.Drawing.Point(824, 378);
        this.txtQty.Mandatory = false;
        this.txtQty.Name = "txtQty";
        this.txtQty.ReadOnly = true;
        this.txtQty.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtQty.Size = new System.Drawing.Size(108, 20);
        this.txtQty.TabIndex = 4;
        this.txtQty.TabStop = false;
        // 
        // lblppid
        // 
        this.lblppid.AutoSize = true;
        this.lblppid.Location = new System.Drawing.Point(234, 34);
        this.lblppid.Name = "lblppid";
        this.lblppid.Size = new System.Drawing.Size(19, 14);
        this.lblppid.TabIndex = 28;
        this.lblppid.Text = "NM";
        this.lblppid.Visible = false;
        // 
        // label7
        // 
        this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(755, 381);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(65, 16);
        this.label7.TabIndex = 25;
        this.label7.Text = "Total Qty";
        this.label7.UseVisualThemeForForeground = false;
        // 
        // btnDel
        // 
        this.btnDel.Id = "SDELETE";
        this.btnDel.Location = new System.Drawing.Point( 10, 378 );
        this.btnDel.Name = "btnDel";
        this.btnDel.Size = new System.Drawing.Size(75, 27);
        this.btnDel.TabIndex = 3;
        this.btnDel.Text = "Delete";
        this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
        // 
        // fgDetail
        // 
        this.fgDetail.AutoAddCheckCols = "";
        this.fgDetail.AutoAddRow = true;
        this.fgDetail.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.fgDetail.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.fgDetail.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.fgDetail.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.fgDetail.Cols = 3;
        this.fgDetail.EditDataSource = null;
        this.fgDetail.FixedCols = 1;
        this.fgDetail.FixedRows = 1;
        this.fgDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fgDetail.ForeignKey = String.Empty;
        this.fgDetail.KeyIndex = 0;
        this.fgDetail.Location = new System.Drawing.Point(10, 70);
        this.fgDetail.MultiSelect = false;
        this.fgDetail.Name = "fgDetail";
        this.fgDetail.Rows = 5;
        this.fgDetail.Size = new System.Drawing.Size(922, 301);
        this.fgDetail.TabIndex = 2;
        this.fgDetail.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.fgDetail_ButtonClick);
        this.fgDetail.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.fgDetail_ComboClick);
        this.fgDetail.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grid_CellChange);
        this.fgDetail.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grid_KeyDown);
        this.fgDetail.Click += new FlexCell.Grid.ClickEventHandler(this.grid_Click);
        // 
        // cboEnt
        // 
        this.cboEnt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboEnt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboEnt.BackColor = System.Drawing.Color.White;
        this.cboEnt.DataType = FieldDataType.String;
        this.cboEnt.FormattingEnabled = true;
        this.cboEnt.Label = "Entry";
        this.cboEnt.Location = new System.Drawing.Point(292, 7);
        this.cboEnt.Mandatory = false;
        this.cboEnt.Name = "cboEnt";
        this.cboEnt.ReadOnly = false;
        this.cboEnt.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboEnt.Size = new System.Drawing.Size(121, 22);
        this.cboEnt.TabIndex = 2;
        this.cboEnt.Visible = false;
        // 
        // dtpDate
        // 
        this.dtpDate.BackColor = System.Drawing.Color.White;
        this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpDate.Label = null;
        this.dtpDate.Location = new System.Drawing.Point(75, 34);
        this.dtpDate.Mandatory = true;
        this.dtpDate.Name = "dtpDate";
        this.dtpDate.ReadOnly = false;
        this.dtpDate.Size = new System.Drawing.Size(80, 20);
        this.dtpDate.TabIndex = 1;
        // 
        // lblDate
        // 
        this.lblDate.Location = new System.Drawing.Point( 10, 36 );
        this.lblDate.Name = "lblDate";
        this.lblDate.Size = new System.Drawing.Size(62, 14);
        this.lblDate.TabIndex = 23;
        this.lblDate.Text = "Date";
        this.lblDate.UseVisualThemeForForeground = false;
        // 
        // lblEntry
        // 
        this.lblEntry.Location = new System.Drawing.Point(225, 10);
        this.lblEntry.Name = "lblEntry";
        this.lblEntry.Size = new System.Drawing.Size(64, 14);
        this.lblEntry.TabIndex = 23;
        this.lblEntry.Text = "Entry";
        this.lblEntry.UseVisualThemeForForeground = false;
        this.lblEntry.Visible = false;
        // 
        // lblEntCode
        // 
        this.lblEntCode.Location = new System.Drawing.Point(10, 10);
        this.lblEntCode.Name = "lblEntCode";
        this.lblEntCode.Size = new System.Drawing.Size(62, 14);
        this.lblEntCode.TabIndex = 23;
        this.lblEntCode.Text = "Entry No";
        this.lblEntCode.UseVisualThemeForForeground = false;
        // 
        // txtEntCode
        // 
        this.txtEntCode.BackColor = System.Drawing.Color.White;
        this.txtEntCode.DataType = FieldDataType.String;
        this.txtEntCode.FormatString = string.Empty;
        this.txtEntCode.Label = "Entry No";
        this.txtEntCode.Location = new System.Drawing.Point(75, 8);
        this.txtEntCode.Mandatory = true;
        this.txtEntCode.Name = "txtEntCode";
        this.txtEntCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtEntCode.Size = new System.Drawing.Size(114, 20);
        this.txtEntCode.TabIndex = 0;
        // 
        // tabPage0
        // 
        this.tabPage0.ActiveControl = null;
        this.tabPage0.Controls.Add(this.lvList);
        this.tabPage0.KeyTip = null;
        this.tabPage0.Name = "tabPage0";
        this.tabPage0.Size = new System.Drawing.Size(939, 411);
        this.tabPage0.TabIndex = 0;
        this.tabPage0.Text = "tabPage0";
        // 
        // lvList
        // 
        this.lvList.BackColor = System.Drawing.Color.Transparent;
        this.lvList.ColTypes = null;
        this.lvList.Columns = null;
        this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvList.Location = new System.Drawing.Point( 0, 0 );
        this.lvList.LocTitles = null;
        this.lvList.Name = "lvList";
        this.lvList.ShowContextMenu = false;
        this.lvList.Size = new System.Drawing.Size(939, 411);
        this.lvList.TabIndex = 18;
        this.lvList.Titles = null;
        // 
        // tabPage2
        // 
        this.tabPage2.ActiveControl = null;
        this.tabPage2.Controls.Add(this.txtheader);
        this.tabPage2.KeyTip = null;
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Size = new System.Drawing.Size(939, 411);
        this.tabPage2.TabIndex = 2;
        this.tabPage2.Text = "temp";
        // 
        // txtheader
        // 
        this.txtheader.BackColor = System.Drawing.Color.White;
        this.txtheader.DataType = FieldDataType.String;
        this.txtheader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtheader.FormatString = string.Empty;
        this.txtheader.Label = null;
        this.txtheader.Location = new System.Drawing.Point(0, 0);
        this.txtheader.Mandatory = false;
        this.txtheader.Multiline = true;
        this.txtheader.Name = "txtheader";
        this.txtheader.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtheader.Size = new System.Drawing.Size(939, 411);
        this.txtheader.TabIndex = 18;
        // 
        // StockTransForm
        // 
        this.ClientSize = new System.Drawing.Size(955, 501);
        this.Controls.Add(this.tabPrimary);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmStockTrans";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Stock Adjustment";
        this.Load += new System.EventHandler(this.Frm_Load);
        this.Controls.SetChildIndex(this.tabPrimary, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.tabPage0.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();


    }
    #endregion

    #region Events

    #region "Form"
    private void Frm_Load( object sender , EventArgs e )
    {
        lvList.Titles  = StringTable.elf(1330922909 );
        lvList.Columns = StringTable.elf(1330922938 );
        lvList.ColSeq  = StringTable.elf(1331102858 );
        lvList.Init(StringTable.elf(1330922970 ) , StringTable.elf(1331049501 ) + UserProfile.compid + StringTable.elf(1331049159 ) + UserProfile.yearid, StringTable.elf(1330922977 ));

        New();
        tabPrimary.SelectFirstTab();
        focusctrl = txtEntCode;
        Fill_Spread();
        fgDetail.Cell(1, 1).SetFocus();
    }

    private void Fill_Spread()
    {
        fgDetail.AddColumn(StringTable.elf(1331070279 ), StringTable.elf(1331131768 ), RSGColType.TypeCombo, 80, 15, true , false);
        fgDetail.AddColumn(StringTable.elf(1331099411 ), StringTable.elf(1331046509 ), RSGColType.TypeLookup, 80, 15, true , false);
        fgDetail.AddColumn(StringTable.elf(1331099427 ), StringTable.elf(1331053855 ), RSGColType.TypeStr, 180, 50, true , true);
        fgDetail.AddColumn(StringTable.elf(1331059535 ), StringTable.elf(1331053999 ), RSGColType.TypeCombo, 50, 10, false, false);
        fgDetail.AddColumn(StringTable.elf(1331099287 ), StringTable.elf(1331072460 ), RSGColType.TypeNumber, 65, 15, false, false);
        fgDetail.AddColumn(StringTable.elf(1330922999 ), StringTable.elf(1330922499 ), RSGColType.TypeLookup, 100, 50, true, false);
        fgDetail.AddColumn(StringTable.elf(1331104267 ), StringTable.elf(1331131785 ), RSGColType.TypeQty, 80, 15, false, true );
        fgDetail.AddColumn(StringTable.elf(1330922512 ), StringTable.elf(1330922530 ), RSGColType.TypeLookup, 100, 50, true, false);
        fgDetail.AddColumn(StringTable.elf(1330922547 ), StringTable.elf(1331132057 ), RSGColType.TypeQty, 80, 15, true , false);
        fgDetail.AddColumn(StringTable.elf(1331113421 ), StringTable.elf(1331046515 ), RSGColType.TypeNumber, 70, 15, true , true );
        fgDetail.AddColumn(StringTable.elf(1331053922 ), StringTable.elf(1331053922 ), RSGColType.TypeInt , 0, 15, false, false);
        fgDetail.AddColumn(StringTable.elf(1330922588 ), StringTable.elf(1330922588 ), RSGColType.TypeInt , 0, 15, false, false);
        fgDetail.AddColumn(StringTable.elf(1330922579 ), StringTable.elf(1330922579 ), RSGColType.TypeInt , 0, 15, false, false);
        fgDetail.AddColumn(StringTable.elf(1330922977 ), StringTable.elf(1330922977 ), RSGColType.TypeInt , 0, 15, false, false);
        fgDetail.AddColumn(StringTable.elf(1330922598 ), StringTable.elf(1330922598 ), RSGColType.TypeInt , 0, 15, false, false);


        fgDetail.InitGrid(new StkTransDetail(), StringTable.elf(1330922977 ));
        SetStkColumnCombo();
        SetStructCombo();
    }

    private void SetStkColumnCombo()
    {
        QueryCache.GlobalQuery.First();
        DataRow[] drs = QueryCache.GlobalQuery.Select( StringTable.elf(1331053937 ) );
        for( int i = 0; i < drs.Length; i++ )
        {
            ObjStructUnits ounit = new ObjStructUnits();
            ounit.unitid = Convert.ToInt32(drs[i][StringTable.elf(1331053976 ) ]);
            ounit.unitcode = drs[i][StringTable.elf(1331053999 ) ].ToString();
            fgDetail.ComboBox(StringTable.elf(1331053999 )).Items.Add(ounit);
        }
    }

    private void SetStructCombo()
    {
        SQLQuery dq = new SQLQuery(true);
        dq.Execute( string.Concat( StringTable.elf(1331130976 ) ) );
        while (dq.Read())
        {
            ObjStruct oStruct = new ObjStruct();
            oStruct.objid = dq.GetInt32(StringTable.elf(1331131849 ) );
            oStruct.objname = dq.GetString(StringTable.elf(1331131768 ) );
            fgDetail.ComboBox(StringTable.elf(1331131768 ) ).Items.Add(oStruct);
        }
    }

    #region "SpreadEvent"
    private void fgDetail_ButtonClick( object sender , FlexCell.Grid.ButtonClickEventArgs e )
    {
        if( e.Col == fgDetail.IndexOf(StringTable.elf(1331046509 )))
        {
            Rectangle r = fgDetail.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point pt = r.Location;

            DataRow[] drs = Item.ShowList(fgDetail, pt, 0, String.Empty , String.Empty );
            if (drs != null)
            {
                int locid = fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).IntegerValue;
                if (AlreadyExists(fgDetail.Cell(e.Row, StringTable.elf(1331131768 )).Text, Convert.ToInt32(drs[0][StringTable.elf(1331053922 )]), locid))
                {
                    return;
                }
                fgDetail.Cell(e.Row, StringTable.elf(1331053922 )).Text   = drs[0][StringTable.elf(1331053922 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1331046509 )).Text   = drs[0][StringTable.elf(1331046509 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1331053855 )).Text   = drs[0][StringTable.elf(1331053855 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1331053999 )).Text   = drs[0][StringTable.elf(1331053999 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1331072460 )).Text   = drs[0][StringTable.elf(1331072476 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1330922499 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1331131785 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1330922579 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1330922530 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1331132057 )).Text   = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1331046515 )).Text   = String.Empty;
           }
        }
        if (e.Col == fgDetail.IndexOf(StringTable.elf(1330922499 )))
        {
            Rectangle r = fgDetail.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point pt = r.Location;

            DataRow[] drs = StockLocation.ShowList(fgDetail, pt);
            if (drs != null)
            {
                int itmid = fgDetail.Cell(e.Row, StringTable.elf(1331053922 )).IntegerValue;
                if (AlreadyExists(fgDetail.Cell(e.Row, StringTable.elf(1331131768 )).Text, itmid, Convert.ToInt32(drs[0][StringTable.elf(1331099576 )])))
                {
                    return;
                }
                fgDetail.Cell(e.Row, StringTable.elf(1330922499 )).Text = drs[0][StringTable.elf(1331099596 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).Text = drs[0][StringTable.elf(1331099576 )].ToString();
            }
        }
        if (e.Col == fgDetail.IndexOf(StringTable.elf(1330922530 )))
        {
            Rectangle r = fgDetail.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point pt = r.Location;

            DataRow[] drs = StockLocation.ShowList(fgDetail, pt);
            if (drs != null)
            {
                fgDetail.Cell(e.Row, StringTable.elf(1330922530 )).Text = drs[0][StringTable.elf(1331099596 )].ToString();
                fgDetail.Cell(e.Row, StringTable.elf(1330922579 )).Text = drs[0][StringTable.elf(1331099576 )].ToString();
            }
        }
    }

    private void fgDetail_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
    {
        if (e.Index == 0)
        {
            return;
        }
        int crow = fgDetail.ActiveCell.Row;
        if (fgDetail.ActiveCell.Col == fgDetail.IndexOf(StringTable.elf(1331053999 )))
        {
            if (fgDetail.ComboBox(StringTable.elf(1331053999 )).SelectedIndex == -1)
            {
                return;
            }
            ObjStructUnits ounit = (ObjStructUnits)fgDetail.ComboBox(StringTable.elf(1331053999 )).Items[fgDetail.ComboBox(StringTable.elf(1331053999 )).SelectedIndex];
            fgDetail.Cell(crow, StringTable.elf(1331053999 )).Text = ounit.unitcode;
        }
        if (fgDetail.ActiveCell.Col == fgDetail.IndexOf(StringTable.elf(1331131768 )))
        {
            if (fgDetail.ComboBox(StringTable.elf(1331131768 )).SelectedIndex == -1)
            {
                return;
            }
            ObjStruct oStruct = (ObjStruct)fgDetail.ComboBox(StringTable.elf(1331131768 )).Items[fgDetail.ComboBox(StringTable.elf(1331131768 )).SelectedIndex];
            fgDetail.Cell(crow, StringTable.elf(1331131768 )).Text = oStruct.objname;
            int itmid = fgDetail.Cell(crow, StringTable.elf(1331053922 )).IntegerValue;
            int locid = fgDetail.Cell(crow, StringTable.elf(1330922588 )).IntegerValue;
            if (AlreadyExists(fgDetail.Cell(crow, StringTable.elf(1331131768)).Text, itmid, locid ))
            {
                fgDetail.Cell(crow, StringTable.elf(1331131768)).Text = String.Empty;
                return;
            }
        }
    }

    private void grid_CellChange(object sender , FlexCell.Grid.CellChangeEventArgs e )
    {
        if (e.Row == 0)
            return;

        if ((e.Col == fgDetail.IndexOf(StringTable.elf(1331072460 ))) || (e.Col == fgDetail.IndexOf(StringTable.elf(1331132057 ))))
        {
            double amt = 0;
            amt = (fgDetail.Cell(e.Row, StringTable.elf(1331072460 )).DoubleValue) * (fgDetail.Cell(e.Row, StringTable.elf(1331132057 )).DoubleValue);
            fgDetail.Cell(e.Row, StringTable.elf(1331046515 )).Text = amt.ToString();
            DisplayTotals();
        }
        
        if ((e.Col == fgDetail.IndexOf(StringTable.elf(1330922588 ))) || (e.Col == fgDetail.IndexOf(StringTable.elf(1330922598 ))) || (e.Col == fgDetail.IndexOf(StringTable.elf(1331131768 ))))
        {
            double oqty = 0;
            double iqty = 0;
            double tqty = 0;
            string objname = (fgDetail.Cell(e.Row, StringTable.elf(1331131768 )).Text ?? String.Empty).Replace("'", "''");
            
            SQLQuery qryIss = new SQLQuery(false);
            qryIss.Execute(StringTable.elf(1331131976 ) + objname + StringTable.elf(1331072855) + fgDetail.Cell(e.Row, StringTable.elf(1331053922 )).IntegerValue + StringTable.elf(1331132047) + fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).IntegerValue);

            if (qryIss.Count > 0)
                oqty = qryIss.GetDouble(StringTable.elf(1331132057 ));

            SQLQuery qryRec = new SQLQuery(false);

            qryRec.Execute(StringTable.elf(1330922615) + objname + StringTable.elf(1331072855) + fgDetail.Cell(e.Row, StringTable.elf(1331053922 )).IntegerValue + StringTable.elf(1330922677) + fgDetail.Cell(e.Row, StringTable.elf(1330922588)).IntegerValue + StringTable.elf(1330922694 ) + curtab.ID + StringTable.elf(1330922706) + fgDetail.Cell(e.Row, StringTable.elf(1330922598 )).IntegerValue);
            if (qryRec.Count > 0)
                iqty = qryRec.GetDouble(StringTable.elf(1331131785 ));

            tqty = iqty - oqty;
            if (tqty < 0)
                tqty = 0;

            fgDetail.Cell(e.Row, StringTable.elf(1331131785 ) ).Text = ( oqty + tqty ).ToString();

            if ((fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).IntegerValue > 0) && (fgDetail.Cell(e.Row, StringTable.elf(1330922588 )).IntegerValue == fgDetail.Cell(e.Row, StringTable.elf(1330922579 )).IntegerValue))
            {
                Msg.Warning(StringTable.elf(1330922745) );
                fgDetail.Cell(e.Row, StringTable.elf(1330922579 )).Text = String.Empty;
                fgDetail.Cell(e.Row, StringTable.elf(1330922530 )).Text = String.Empty;
                return;
            }

        }
        if ((e.Col == fgDetail.IndexOf(StringTable.elf(1330922579))) )
        {
            if (fgDetail.Cell(e.Row, StringTable.elf(1330922579)).IntegerValue > 0)
            {
                if (fgDetail.Cell(e.Row, StringTable.elf(1330922588)).IntegerValue == fgDetail.Cell(e.Row, StringTable.elf(1330922579)).IntegerValue)
                {
                    Msg.Warning(StringTable.elf(1330922745));
                    fgDetail.Cell(e.Row, StringTable.elf(1330922579)).Text = String.Empty;
                    fgDetail.Cell(e.Row, StringTable.elf(1330922530)).Text = String.Empty;
                }
            }
        }
    }

    private void btnDel_Click( object sender , EventArgs e )
    {
        if (fgDetail.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317 ) );
            return;
        }

        if (iMode == 1)
        {
            fgDetail.stockdate = DateTime.Today;
            fgDetail.stockkeyidname = StringTable.elf(1330922598 );
        } 

        fgDetail.DeleteRow(fgDetail.ActiveCell.Row, 0);
        DisplayTotals();
    }

    private bool AlreadyExists( String objname, int itmid, int locid )
    {
        string keycols = string.Concat(fgDetail.IndexOf(StringTable.elf(1331131768 )).ToString(), StringTable.elf(1331063599), fgDetail.IndexOf(StringTable.elf(1331053922 )).ToString(), StringTable.elf(1331063599), fgDetail.IndexOf(StringTable.elf(1330922588 )).ToString());
        string keyvalues = string.Concat(objname, StringTable.elf(1331063599), itmid.ToString(), StringTable.elf(1331063599), locid.ToString());
        if (fgDetail.Exists(keycols, keyvalues, fgDetail.ActiveCell.Row))
        {
            Msg.Warning(StringTable.elf(1331053687) );
            return true;
        }

        return false;
    }

    private void grid_Click( object sender , EventArgs e )
    {
        if( fgDetail.Cell( fgDetail.ActiveCell.Row , StringTable.elf(1330922588 )).IntegerValue <= 0 )
        {
            fgDetail.Cell( fgDetail.ActiveCell.Row , StringTable.elf(1330922499 )).Text = UserProfile.locname;
            fgDetail.Cell( fgDetail.ActiveCell.Row , StringTable.elf(1330922588 )).Text = UserProfile.locid.ToString();
        }
    }
    #endregion

    #endregion

    #region "Validation"
    public bool AfterValidata()
    {
        if (!fgDetail.Validata(true))
        {
            return false;
        }

        if (fgDetail.Rows >= 1)
        {
            for (int i = 1; i < fgDetail.Rows  - 1; i++)
            {
                if (fgDetail.Cell(i, StringTable.elf(1330922588)).IntegerValue == fgDetail.Cell(i, StringTable.elf(1330922579)).IntegerValue)
                {
                    Msg.Warning(StringTable.elf(1330922745));
                    return false;
                }
            }
        }

        if (!ValidQty())
            return false;

        if (iMode == 0)
        {
            string s_txt = string.Empty;
            int iNextNo = 0;
            if (Document.IsAuto(StringTable.elf(1330922872 )))
            {
                s_txt = Document.NewID(StringTable.elf(1330922872 ), ref iNextNo, String.Empty, true );
                curtab.SetValue(StringTable.elf(1331063847 ), iNextNo);
                if (txtEntCode.Text != s_txt)
                {
                    txtEntCode.Text = s_txt;
                }
            }
        }

        for (int i = 0; i < fgDetail.Rows; i++)
        {
            if (fgDetail.Cell(i, StringTable.elf(1331131785)).DoubleValue < fgDetail.Cell(i, StringTable.elf(1331132057)).DoubleValue)
            {
                fgDetail.Cell(i, StringTable.elf(1331131785)).BackColor = Color.Pink;
                Msg.Warning(StringTable.elf(1330923325));
                return false;
            }
        }
        return true;
    }

    #endregion

    #region "Entry Procedures"
    public void AfterNew()
    {
        int iNextNo = 0;
        if( Document.IsAuto( StringTable.elf(1330922872 ) ) )
        {
            txtEntCode.Text = Document.NewID( StringTable.elf(1330922872 ) , ref iNextNo, String.Empty , true );
            curtab.SetValue( StringTable.elf(1331063847 ) , iNextNo );
            txtEntCode.ReadOnly = true;
        }
        else
        {
            txtEntCode.ReadOnly = false;
            curtab.SetValue( StringTable.elf(1331063847 ) , 0 );
        }
        fgDetail.New();
        fgDetail.Cell(1,1).SetFocus();
    }

    public void AfterSave()
    {
        fgDetail.Fill(StringTable.elf(1330922977 ), curtab.ID , 0);
        fgDetail.Update(UserProfile.userid);
        for (int j = 1; j < fgDetail.Rows; j++)
        {
            OleDbParameter oparm = new OleDbParameter(StringTable.elf(1331053922 ), fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue );
            OleDbParameter oparm1 = new OleDbParameter(StringTable.elf(1331099576 ), fgDetail.Cell(j, StringTable.elf(1330922588 )).IntegerValue );
            OleDbParameter cparm = new OleDbParameter(StringTable.elf(1331043289 ), UserProfile.compid  );
            OleDbParameter cparm1 = new OleDbParameter(StringTable.elf(1331051979 ), UserProfile.yearid  );
            OleDbParameter odateParam = new OleDbParameter(  StringTable.elf(1331132170), DateTime.Today);
            OleDbParameter odateParam1 = new OleDbParameter( StringTable.elf(1331099576), fgDetail.Cell(j, StringTable.elf(1330922579 )).IntegerValue );
            OleDbParameter kparm = new OleDbParameter(StringTable.elf(1331131768 ), fgDetail.Cell(j, StringTable.elf(1331131768)).Text);

            if (fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue != 0)
            {
                if ((ConnectionInfo.dbtype == StringTable.elf(1331132187 )) || (ConnectionInfo.dbtype == StringTable.elf(1331132202 )))
                {
                    SQLUtils.ExecuteProc(StringTable.elf(1331132218 ), oparm, oparm1, cparm, cparm1, odateParam);
                    SQLUtils.ExecuteProc(StringTable.elf(1331132218 ), oparm, odateParam1, cparm, cparm1, odateParam);
                    SQLUtils.ExecuteProc(StringTable.elf(1331132228 ), oparm, oparm1, cparm, cparm1, kparm, odateParam);
                    SQLUtils.ExecuteProc(StringTable.elf(1331132228 ), oparm, odateParam1, cparm, cparm1, kparm, odateParam);
                }
                else
                {
                    SQLUtils.UpdateStock(fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue, fgDetail.Cell(j, StringTable.elf(1330922588)).IntegerValue, DateTime.Today );
                    SQLUtils.UpdateTypeStock(fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue, fgDetail.Cell(j, StringTable.elf(1330922588)).IntegerValue, DateTime.Today , fgDetail.Cell(j, StringTable.elf(1331131768)).Text);
                    SQLUtils.UpdateStock(fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue, fgDetail.Cell(j, StringTable.elf(1330922579)).IntegerValue, DateTime.Today );
                    SQLUtils.UpdateTypeStock(fgDetail.Cell(j, StringTable.elf(1331053922)).IntegerValue, fgDetail.Cell(j, StringTable.elf(1330922579)).IntegerValue, DateTime.Today, fgDetail.Cell(j, StringTable.elf(1331131768)).Text);
                }
            }
        }
    }

    public void AfterEdit()
    {
        fgDetail.Edit(curtab.ID, string.Empty, string.Empty, true);
        fgDetail.Cell(1, 1 ).SetFocus();
    }

    DateTime _minimumdate;
    DataTable olditems = new DataTable();

    public bool BeforeDelete()
    {
        _minimumdate = DateTime.Today;
        olditems = SQLQuery.GetTable(StringTable.elf(1330923363 ) + lvList.GetSelItemId(),null);
        return true;
    }

    public bool AfterDelete()
    {
        Invent.UpdateStockTrans(olditems, _minimumdate);
        return true;
    }

    private bool ValidQty()
    {
        if (fgDetail.Rows >= 1)
        {
            for( int i = 1 ; i < fgDetail.Rows - 1 ; i++ )
            {
                SQLQuery qry = new SQLQuery(false);
                qry.Execute(StringTable.elf(1330923436 ) + fgDetail.Cell(i, StringTable.elf(1331053922)).IntegerValue + StringTable.elf(1331132047) + fgDetail.Cell(i, StringTable.elf(1330922588 )).IntegerValue);
                if (qry.Count > 0)
                {
                    if (qry.GetDouble(StringTable.elf(1331132057 )) == 0)
                    {
                        fgDetail.Cell(i, StringTable.elf(1331131785 )).BackColor = Color.Pink;
                        Msg.Warning(StringTable.elf(1330923325 ));
                        return false;
                    }
                    if (fgDetail.Cell(i, StringTable.elf(1331132057 )).DoubleValue > qry.GetDouble(StringTable.elf(1331132057 )))
                    {
                        Msg.Warning(StringTable.elf(1330923482 ));
                        return false;
                    }
                }
                else
                {
                    Msg.Warning(StringTable.elf(1330923325 ));
                    return false;
                }   
            }
        }
        return true;
    }
    #endregion

    #region Print

    public void Print()
    {
        int myId = lvList.GetSelItemId();
        if (myId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029 ));
            return;
        }
        DataTable dtbl = SQLQuery.GetTable(StringTable.elf(1330923053 ) + myId + StringTable.elf(1331049146 ) + UserProfile.compid  + StringTable.elf(1330923096 ), null);
        if (dtbl.Rows.Count > 0)
            ReportExporter.PreviewReportFile(dtbl, StringTable.elf(1331040579 ), StringTable.elf(1330923104 ), new String[] { StringTable.elf(1331040629 ) }, new String[] { UserProfile.compname }, StringTable.elf(1330922872 ));
    }

    #endregion

    #region Display Totals
    void DisplayTotals()
    {
        if (fgDetail.ActiveCell.Row == 0)
            return;
        txtQty.Text = fgDetail.GetTotal(StringTable.elf(1331046515 )).ToString();
    }
    #endregion

    #region Key Event
    private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            txtEntCode.Focus();
            e.SuppressKeyPress = true;
        }
    }
    #endregion
    #endregion
}
