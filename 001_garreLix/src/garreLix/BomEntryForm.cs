/*
 * A Windows Forms entry screen for a header record with a grid of detail rows, where each row
 * holds an item, a unit, a quantity and a standard quantity capped at 100. The header takes an ID,
 * a date, an item chosen from a picker or typed and confirmed with Enter, and a unit whose type
 * decides whether standard quantities apply. Grid handlers fill rows from an item picker or the
 * unit combo, and grd_CellChange converts between quantity and standard quantity using a factor
 * read from a query. The shared units field is reopened by several handlers, and each copies
 * unittype out right away. AfterNew, AfterEdit, AfterValidata and AfterSave keep the grid in step
 * with the header object curtab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
    public sealed class BomEntryForm : BaseForm
    {
        #region 開發人員自行宣告區域

        private System.ComponentModel.IContainer components = null;
        private teldeVex.VALRARIXTextBox txtid;
        private Elegant.Ui.Label label1;
        private teldeVex.VALRARIXDateTimePicker txtdate;
        private Elegant.Ui.Label label3;
        private Elegant.Ui.Label label4;
        private teldeVex.VALRARIXCustComboBox txtitemcode;
        private teldeVex.VALRARIXTextBox txtitemname;
        private Elegant.Ui.Label label6;
        private RSFlexGrid grd;
        private Elegant.Ui.TabControl tabControl1;
        private Elegant.Ui.TabPage tabPage1;
        private Elegant.Ui.TabPage tabPage2;
        private Elegant.Ui.TabPage tabPage3;
        private Elegant.Ui.Button btnaddrow;
        private VALRARIXListView valrarixListView1;
        private teldeVex.VALRARIXTextBox txtremark;
        private teldeVex.VALRARIXLabel lbl_serial;
        private teldeVex.VALRARIXLabel lbl_bat;
        private teldeVex.VALRARIXComboBox cboUnitId;
        /// <summary>
        /// Hidden label holding the unit type of the header unit; cboUnitId_SelectedIndexChanged
        /// and AfterValidata compare its text against a fixed StringTable value.
        /// </summary>
        private teldeVex.VALRARIXLabel valrarixLabel3;
        /// <summary>
        /// One Units instance reused by every handler; unittype reflects only the most recent Open
        /// call, so it is read immediately after each Open.
        /// </summary>
        private garreLix.Units units = new garreLix.Units();
        #endregion

        #region 基本設定區域及函式
        /// <summary>
        /// 建構函式
        /// </summary>
        public BomEntryForm()
            : base()
        {
            InitializeComponent();
            screenid = 57;
            // curtab is the header record: AfterNew and AfterValidata write the serial into it,
            // and AfterEdit and AfterSave read its ID to load and store grid rows.
            curtab = new BomHeader();
            DeleteTables = StringTable.elf(1331058899);
        }
        /// <summary>
        /// 釋放資源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check keeps Dispose
            // from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 基本設定區域及函式

        #region 開發人員自行撰寫區域
        /// <summary>
        /// Layout only: tabPage2 (list view) comes first in page order, tabPage1 holds the header
        /// fields and grid, tabPage3 a multiline remark of up to 1000 characters; grid columns are
        /// added later in BuildGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtid = new teldeVex.VALRARIXTextBox();
            this.label1 = new Elegant.Ui.Label();
            this.txtdate = new teldeVex.VALRARIXDateTimePicker();
            this.label3 = new Elegant.Ui.Label();
            this.label4 = new Elegant.Ui.Label();
            this.txtitemcode = new teldeVex.VALRARIXCustComboBox();
            this.txtitemname = new teldeVex.VALRARIXTextBox();
            this.label6 = new Elegant.Ui.Label();
            this.grd = new garreLix.RSFlexGrid();
            this.tabControl1 = new Elegant.Ui.TabControl();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.valrarixLabel3 = new teldeVex.VALRARIXLabel();
            this.cboUnitId = new teldeVex.VALRARIXComboBox();
            this.lbl_bat = new teldeVex.VALRARIXLabel();
            this.lbl_serial = new teldeVex.VALRARIXLabel();
            this.btnaddrow = new Elegant.Ui.Button();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.valrarixListView1 = new garreLix.VALRARIXListView();
            this.tabPage3 = new Elegant.Ui.TabPage();
            this.txtremark = new teldeVex.VALRARIXTextBox();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(601, 33);
            // 
            // txtid
            // 
            this.txtid.BackColor = System.Drawing.Color.White;
            this.txtid.DataType = teldeVex.FieldDataType.FD_STRING;
            this.txtid.FormatString = string.Empty;
            this.txtid.Label = StringTable.elf(1331058933);
            this.txtid.Location = new System.Drawing.Point(65, 9);
            this.txtid.Mandatory = true;
            this.txtid.Name = StringTable.elf(1331059464);
            this.txtid.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtid.Size = new System.Drawing.Size(100, 20);
            this.txtid.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = StringTable.elf(1331051140);
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = StringTable.elf(1331059481);
            this.label1.UseVisualThemeForForeground = false;
            // 
            // txtdate
            // 
            this.txtdate.BackColor = System.Drawing.Color.White;
            this.txtdate.Format = DateTimePickerFormat.Short;
            this.txtdate.Label = null;
            this.txtdate.Location = new System.Drawing.Point(65, 36);
            this.txtdate.Mandatory = false;
            this.txtdate.Name = StringTable.elf(1331059503);
            this.txtdate.ReadOnly = false;
            this.txtdate.Size = new System.Drawing.Size(80, 20);
            this.txtdate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 39);
            this.label3.Name = StringTable.elf(1331046184);
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = StringTable.elf(1331059518);
            this.label3.UseVisualThemeForForeground = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(210, 39);
            this.label4.Name = StringTable.elf(1331051163);
            this.label4.Size = new System.Drawing.Size(145, 14);
            this.label4.TabIndex = 17;
            this.label4.Text = StringTable.elf(1331059535);
            this.label4.UseVisualThemeForForeground = false;
            // 
            // txtitemcode
            // 
            this.txtitemcode.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtitemcode.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.txtitemcode.BackColor = System.Drawing.Color.White;
            this.txtitemcode.DataType = teldeVex.FieldDataType.FD_STRING;
            this.txtitemcode.FormattingEnabled = true;
            this.txtitemcode.Label = StringTable.elf(1331059520);
            this.txtitemcode.Location = new System.Drawing.Point(358, 9);
            this.txtitemcode.Mandatory = true;
            this.txtitemcode.Name = StringTable.elf(1331059555);
            this.txtitemcode.ReadOnly = false;
            this.txtitemcode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtitemcode.Size = new System.Drawing.Size(89, 22);
            this.txtitemcode.TabIndex = 2;
            this.txtitemcode.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.txtitemcode_SelectByEnter);
            this.txtitemcode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtitemcode_CustomDropDown);
            // 
            // txtitemname
            // 
            this.txtitemname.BackColor = System.Drawing.Color.White;
            this.txtitemname.DataType = teldeVex.FieldDataType.FD_STRING;
            this.txtitemname.FormatString = string.Empty;
            this.txtitemname.Label = null;
            this.txtitemname.Location = new System.Drawing.Point(453, 9);
            this.txtitemname.Mandatory = false;
            this.txtitemname.Name = StringTable.elf(1331059597);
            this.txtitemname.ReadOnly = true;
            this.txtitemname.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtitemname.Size = new System.Drawing.Size(120, 20);
            this.txtitemname.TabIndex = 3;
            this.txtitemname.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(210, 12);
            this.label6.Name = StringTable.elf(1331048033);
            this.label6.Size = new System.Drawing.Size(145, 14);
            this.label6.TabIndex = 17;
            this.label6.Text = StringTable.elf(1331059520);
            this.label6.UseVisualThemeForForeground = false;
            // 
            // grd
            // 
            this.grd.AutoAddCheckCols = StringTable.elf(1331047561);
            this.grd.AutoAddRow = true;
            this.grd.BackColorBkg = Color.WhiteSmoke;
            this.grd.BackColorFixed = Color.GhostWhite;
            this.grd.BackColorFixedSel = Color.GhostWhite;
            this.grd.BackColorSel = System.Drawing.SystemColors.Highlight;
            this.grd.Cols = 3;
            this.grd.EditDataSource = string.Empty;
            this.grd.FixedCols = 1;
            this.grd.FixedRows = 1;
            this.grd.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grd.ForeignKey = string.Empty;
            this.grd.KeyIndex = 0;
            this.grd.Location = new System.Drawing.Point(8, 70);
            this.grd.MultiSelect = false;
            this.grd.Name = StringTable.elf(1331059615);
            this.grd.Rows = 3;
            this.grd.Size = new System.Drawing.Size(565, 260);
            this.grd.TabIndex = 6;
            this.grd.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grd_CellChange);
            this.grd.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.grd_ComboClick);
            this.grd.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grd_KeyDown);
            this.grd.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grd_ButtonClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(9, 43);
            this.tabControl1.Name = StringTable.elf(1331062357);
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.Size = new System.Drawing.Size(584, 393);
            this.tabControl1.TabIndex = 21;
            this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage2,
            this.tabPage1,
            this.tabPage3});
            this.tabControl1.Text = StringTable.elf(1331038982);
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.valrarixLabel3);
            this.tabPage1.Controls.Add(this.cboUnitId);
            this.tabPage1.Controls.Add(this.lbl_bat);
            this.tabPage1.Controls.Add(this.lbl_serial);
            this.tabPage1.Controls.Add(this.btnaddrow);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.grd);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtdate);
            this.tabPage1.Controls.Add(this.txtid);
            this.tabPage1.Controls.Add(this.txtitemcode);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtitemname);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = StringTable.elf(1331062376);
            this.tabPage1.Size = new System.Drawing.Size(582, 371);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = StringTable.elf(1331062376);
            // 
            // valrarixLabel3
            // 
            this.valrarixLabel3.AutoSize = true;
            this.valrarixLabel3.Location = new System.Drawing.Point(465, 36);
            this.valrarixLabel3.Name = StringTable.elf(1331059629);
            this.valrarixLabel3.Size = new System.Drawing.Size(53, 14);
            this.valrarixLabel3.TabIndex = 19;
            this.valrarixLabel3.Text = StringTable.elf(1331059045);
            this.valrarixLabel3.Visible = false;
            // 
            // cboUnitId
            // 
            this.cboUnitId.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cboUnitId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboUnitId.BackColor = System.Drawing.Color.White;
            this.cboUnitId.DataType = teldeVex.FieldDataType.FD_STRING;
            this.cboUnitId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUnitId.FormattingEnabled = true;
            this.cboUnitId.Label = null;
            this.cboUnitId.Location = new System.Drawing.Point(358, 36);
            this.cboUnitId.Mandatory = true;
            this.cboUnitId.Name = StringTable.elf(1331059647);
            this.cboUnitId.ReadOnly = false;
            this.cboUnitId.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboUnitId.Size = new System.Drawing.Size(88, 22);
            this.cboUnitId.TabIndex = 4;
            this.cboUnitId.SelectedIndexChanged += new EventHandler(this.cboUnitId_SelectedIndexChanged);
            // 
            // lbl_bat
            // 
            this.lbl_bat.AutoSize = true;
            this.lbl_bat.Location = new System.Drawing.Point(174, 36);
            this.lbl_bat.Name = StringTable.elf(1331059666);
            this.lbl_bat.Size = new System.Drawing.Size(16, 14);
            this.lbl_bat.TabIndex = 18;
            this.lbl_bat.Text = StringTable.elf(1331059682);
            this.lbl_bat.Visible = false;
            // 
            // lbl_serial
            // 
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Location = new System.Drawing.Point(174, 9);
            this.lbl_serial.Name = StringTable.elf(1331059657);
            this.lbl_serial.Size = new System.Drawing.Size(22, 14);
            this.lbl_serial.TabIndex = 18;
            this.lbl_serial.Text = StringTable.elf(1331059678);
            this.lbl_serial.Visible = false;
            // 
            // btnaddrow
            // 
            this.btnaddrow.Id = StringTable.elf(1331059700);
            this.btnaddrow.Location = new System.Drawing.Point(8, 338);
            this.btnaddrow.Name = StringTable.elf(1331051453);
            this.btnaddrow.Size = new System.Drawing.Size(75, 27);
            this.btnaddrow.TabIndex = 7;
            this.btnaddrow.Text = StringTable.elf(1331066143);
            this.btnaddrow.Click += new EventHandler(this.btnaddrow_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.valrarixListView1);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = StringTable.elf(1331060803);
            this.tabPage2.Size = new System.Drawing.Size(582, 371);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = StringTable.elf(1331060803);
            // 
            // valrarixListView1
            // 
            this.valrarixListView1.BackColor = System.Drawing.Color.Transparent;
            this.valrarixListView1.ColTypes = null;
            this.valrarixListView1.Columns = null;
            this.valrarixListView1.Dock = DockStyle.Fill;
            this.valrarixListView1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixListView1.Location = new System.Drawing.Point(0, 0);
            this.valrarixListView1.LocTitles = null;
            this.valrarixListView1.Name = StringTable.elf(1331060816);
            this.valrarixListView1.ShowContextMenu = false;
            this.valrarixListView1.Size = new System.Drawing.Size(582, 371);
            this.valrarixListView1.TabIndex = 18;
            this.valrarixListView1.Titles = null;
            // 
            // tabPage3
            // 
            this.tabPage3.ActiveControl = null;
            this.tabPage3.Controls.Add(this.txtremark);
            this.tabPage3.KeyTip = null;
            this.tabPage3.Name = StringTable.elf(1331060838);
            this.tabPage3.Size = new System.Drawing.Size(582, 371);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = StringTable.elf(1331060855);
            // 
            // txtremark
            // 
            this.txtremark.BackColor = System.Drawing.Color.White;
            this.txtremark.DataType = teldeVex.FieldDataType.FD_STRING;
            this.txtremark.Dock = DockStyle.Fill;
            this.txtremark.FormatString = string.Empty;
            this.txtremark.Label = null;
            this.txtremark.Location = new System.Drawing.Point(0, 0);
            this.txtremark.Mandatory = false;
            this.txtremark.MaxLength = 1000;
            this.txtremark.Multiline = true;
            this.txtremark.Name = StringTable.elf(1331060875);
            this.txtremark.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtremark.Size = new System.Drawing.Size(582, 371);
            this.txtremark.TabIndex = 13;
            // 
            // BomEntryForm
            // 
            this.ClientSize = new System.Drawing.Size(601, 466);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331059241);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1331059260);
            this.Load += new EventHandler(this.BomEntryForm_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
       private void BomEntryForm_Load(object sender, EventArgs e)
        {
            // ListView欄名
            valrarixListView1.Titles = StringTable.elf(1331059269);
            valrarixListView1.Columns = StringTable.elf(1331059344);
            valrarixListView1.ColSeq = StringTable.elf(1331059396);
            // The second argument appends UserProfile.compid and UserProfile.yearid to fixed text,
            // so the listing depends on the signed-in company and year.
            valrarixListView1.Init(StringTable.elf(1331047812), StringTable.elf(1331059434) + garreLix.UserProfile.compid + StringTable.elf(1331049159) + garreLix.UserProfile.yearid, StringTable.elf(1331047726));

            focusctrl = txtid;

            New();
            tabControl1.SelectFirstTab();
            BuildGrid();
            BuildCombo();

            // The designer turns ShowActionButton on; it is switched off once loading finishes.
            base.ShowActionButton = false;

            // Row 1, column 1 is the first editable cell because the grid has one fixed row and
            // one fixed column.
            grd.Cell(1, 1).SetFocus();
        }
        /// <summary>
        /// Adds five visible columns, then four hidden ones of width 0; the third visible column is
        /// the unit combobox, which sits at index 3 after the fixed column, the index
        /// grd_ComboClick uses.
        /// </summary>
        private void BuildGrid()
        {
            grd.AddColumn(StringTable.elf(1331059451), StringTable.elf(1331046509), garreLix.RSGColType.button, 90, 15, true, false);
            grd.AddColumn(StringTable.elf(1331053833), StringTable.elf(1331053855), garreLix.RSGColType.string_center, 230, 50, true, true);
            grd.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053868), garreLix.RSGColType.combobox, 50, 50, true, false);
            grd.AddColumn(StringTable.elf(1331053857), StringTable.elf(1331053878), garreLix.RSGColType.number, 60, 10, true, false);
            grd.AddColumn(StringTable.elf(1331053896), StringTable.elf(1331053915), garreLix.RSGColType.number, 80, 10, false, false);

            grd.AddColumn(StringTable.elf(1331053933), StringTable.elf(1331053933), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
            // Hidden column holding the item value that grd.Exists checks in grd_ButtonClick to
            // block duplicates.
            grd.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
            grd.AddColumn(StringTable.elf(1331047726), StringTable.elf(1331047726), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
            grd.AddColumn(StringTable.elf(1331047707), StringTable.elf(1331047707), 0, 10, false, FlexCell.CellTypeEnum.Text, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
            // Binds the grid to BomDetail rows, keyed by the same column later passed to grd.Fill
            // in AfterSave.
            grd.InitGrid(new BomDetail(), StringTable.elf(1331047726));
        }
        /// <summary>
        /// Fills both unit lists from the same cached rows, so the grid combobox and cboUnitId list
        /// the same ObjStructUnits objects in the same order; with no matching rows both stay
        /// empty.
        /// </summary>
        private void BuildCombo()
        {
            QueryCache.GlobalQuery.First();
            DataRow[] r = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
            for (int n = 0; n < r.Length; n++)
            {
                ObjStructUnits o = new ObjStructUnits();
                o.unitid = Convert.ToInt32(r[n][StringTable.elf(1331053976)]);
                o.unitcode = r[n][StringTable.elf(1331053999)].ToString();
                grd.ComboBox(StringTable.elf(1331053868)).Items.Add(o);
                cboUnitId.Items.Add(o);
            }
        }

        private void txtitemcode_CustomDropDown(object sender)
        {
            // Only the first returned row is used; a null result leaves every field unchanged.
            DataRow[] list = Item.ShowList(txtitemcode, null, 0, StringTable.elf(1331054012), string.Empty);
            if (list != null)
            {
                txtitemcode.Text = list[0][StringTable.elf(1331046509)].ToString();
                txtitemname.Text = list[0][StringTable.elf(1331053855)].ToString();
                lbl_bat.Text = list[0][StringTable.elf(1331053922)].ToString();
                cboUnitId.Text = list[0][StringTable.elf(1331053999)].ToString();
                // Single quotes in the unit code are doubled so the value stays inside the quoted
                // SQL literal built around it.
                units.Open(StringTable.elf(1331054007) + list[0][StringTable.elf(1331053999)].ToString().Replace("'", "''") + StringTable.elf(1331049907));
                valrarixLabel3.Text = units.unittype;
            }
        }

        /// <summary>
        /// Enter on the item code looks up one row; empty text does nothing, a match fills name and
        /// lbl_bat but leaves the unit as is, and no match warns and clears the code.
        /// </summary>
        private void txtitemcode_SelectByEnter()
        {
            if (txtitemcode.Text != string.Empty)
            {
                DataRow m = SQLQuery.GetRow(StringTable.elf(1331054022) + txtitemcode.Text.Replace("'", "''") + StringTable.elf(1331053569));
                if (m != null)
                {
                    txtitemcode.Text = m[StringTable.elf(1331046509)].ToString();
                    txtitemname.Text = m[StringTable.elf(1331053855)].ToString();
                    lbl_bat.Text = m[StringTable.elf(1331053922)].ToString();
                }
                else
                {
                    Msg.Warning(StringTable.elf(1331053625));
                    txtitemcode.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Index -1 means nothing is selected and is skipped. The standard-quantity column is
        /// editable only when the chosen unit's type equals the fixed StringTable value and is
        /// locked for every other type.
        /// </summary>
        private void cboUnitId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboUnitId.SelectedIndex != -1)
            {
                ObjStructUnits obj = (ObjStructUnits)cboUnitId.Items[cboUnitId.SelectedIndex];
                units.Open(obj.unitid);
                valrarixLabel3.Text = units.unittype;
                if (valrarixLabel3.Text != StringTable.elf(1331053675))
                {
                    grd.Column(StringTable.elf(1331053915)).Locked = true;
                }
                else
                {
                    grd.Column(StringTable.elf(1331053915)).Locked = false;
                }
            }
        }
        /// <summary>
        /// Reacts only to the button column; the picker opens at the clicked cell's bounds.
        /// </summary>
        private void grd_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
        {
            if (e.Col == grd.IndexOf(StringTable.elf(1331046509)))
            {
                Point pt = new Point();
                Rectangle r = grd.Cell(e.Row, e.Col).Bounds;
                pt = r.Location;
                string sql = StringTable.elf(1331053692);
                DataRow[] list = Item.ShowList(grd, pt, 0, sql, string.Empty);
                if (list != null)
                {
                    int itemid = Convert.ToInt32(list[0][StringTable.elf(1331053922)]);
                    // If the picked item is already in the hidden item column of any row, the user
                    // is warned and the row is left unchanged.
                    if (grd.Exists(grd.IndexOf(StringTable.elf(1331053922)).ToString(), itemid.ToString(), 0))
                    {
                        Msg.Warning(StringTable.elf(1331053687));
                        return;
                    }
                    else
                    {
                        grd.Cell(e.Row, StringTable.elf(1331046509)).Text = list[0][StringTable.elf(1331046509)].ToString();
                        grd.Cell(e.Row, StringTable.elf(1331053855)).Text = list[0][StringTable.elf(1331053855)].ToString();
                        grd.Cell(e.Row, StringTable.elf(1331053868)).Text = list[0][StringTable.elf(1331053999)].ToString();
                        grd.Cell(e.Row, StringTable.elf(1331053922)).Text = list[0][StringTable.elf(1331053922)].ToString();

                        // The row's unit type goes to a hidden column that grd_CellChange reads to
                        // decide whether to write a standard quantity.
                        units.Open(StringTable.elf(1331054007) + list[0][StringTable.elf(1331053999)].ToString().Replace("'", "''") + StringTable.elf(1331049907));
                        grd.Cell(e.Row, StringTable.elf(1331053933)).Text = units.unittype;
                        // Both quantity cells are reset so amounts entered for a previous item do
                        // not carry over.
                        grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053878)).Text = StringTable.elf(1331048286);
                        grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).Text = StringTable.elf(1331048286);
                    }
                }
            }
        }
        /// <summary>
        /// Returns early when no unit is selected; otherwise writes the unit code, resets both
        /// quantities and stores the unit type for the active row.
        /// </summary>
        private void grd_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
        {
            if (grd.ActiveCell.Col == grd.IndexOf(StringTable.elf(1331053868)))
            {
                if (grd.ComboBox(3).SelectedIndex == -1)
                {
                    return;
                }
                ObjStructUnits o = (ObjStructUnits)grd.ComboBox(StringTable.elf(1331053868)).Items[grd.ComboBox(StringTable.elf(1331053868)).SelectedIndex];
                grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053868)).Text = o.unitcode;

                grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053878)).Text = StringTable.elf(1331048286);
                grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).Text = StringTable.elf(1331048286);

                units.Open(o.unitid);
                grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053933)).Text = units.unittype;
            }
        }

        /// <summary>
        /// Removes the grid row holding the active cell.
        /// </summary>
        private void btnaddrow_Click(object sender, EventArgs e)
        {
            grd.DeleteRow(grd.ActiveCell.Row, 0);
        }
        #endregion

        #region 作業功能選單用之函式  

        public void AfterEdit()
        {
            // Loads the detail rows that belong to the header with curtab.ID.
            grd.Edit(curtab.ID, string.Empty, string.Empty, true);
            grd.Cell(1, 1).SetFocus();
        }
        /// <summary>
        /// 資料存檔前要作之檢查或儲存額外欄位的動作
        /// </summary>
        public void AfterSave()
        {
            // Fill runs with the key column and curtab.ID before Update, so the header must
            // already have its ID when AfterSave runs.
            grd.Fill(StringTable.elf(1331047726), curtab.ID, 0);
            grd.Update(garreLix.UserProfile.userid);
        }
        /// <summary>
        /// 資料定位到初始新增之記錄資料位置時，設定其他欄位所應填初值
        /// </summary>
        public void AfterNew()
        {
            // With automatic numbering, NewID returns the text ID and sets SN through ref; SN is
            // stored on curtab and the ID box is locked. Manual numbering leaves the box editable
            // and stores 0.
            Int32 SN = 0;
            if (Document.IsAuto(StringTable.elf(1331053736)))
            {
                txtid.Text = Document.NewID(StringTable.elf(1331053736), ref SN, StringTable.elf(1331053745));
                curtab[StringTable.elf(1331063847)] = SN;
                txtid.ReadOnly = true;
            }
            else
            {
                txtid.ReadOnly = false;
                curtab[StringTable.elf(1331063847)] = 0;
            }
            // Clears the header unit and resets the grid so a new record starts with no rows.
            cboUnitId.SelectedIndex = -1;
            grd.New();
            grd.Cell(1, 1).SetFocus();
        }
        /// <summary>
        /// 儲存資料前的其他資料檢查
        /// </summary>
        public bool AfterValidata()
        {
            // Grid validation runs first; a failure stops the save before any ID is generated.
            if (!grd.Validata(true))
            {
                return false;
            }
            if (iMode == SaveMode.add)
            {
                string IdentityCode = string.Empty;
                Int32 SN = 0;
                // In add mode the ID is generated again at save time, and the text box is
                // overwritten when it differs from the one shown since AfterNew.
                if (Document.IsAuto(StringTable.elf(1331053736)))
                {
                    IdentityCode = Document.NewID(StringTable.elf(1331053736), ref SN, StringTable.elf(1331053745));
                    curtab[StringTable.elf(1331063847)] = SN;
                    if (txtid.Text != IdentityCode)
                    {
                        txtid.Text = IdentityCode;
                    }
                }
            }
            UnitConversion t = new UnitConversion();
            // Row 0 is the fixed header row, so data rows start at 1; rows with neither item nor
            // unit text are skipped.
            for (int n = 1; n < grd.Rows; n++)
            {
                if (grd.Cell(n, StringTable.elf(1331046509)).Text != string.Empty || grd.Cell(n, StringTable.elf(1331053868)).Text != string.Empty)
                {
                    // The conversion check applies only when the header unit type equals the fixed
                    // value; it stops at the first row whose unit has no conversion from the
                    // header unit, marking that cell pink, clearing its quantities and returning
                    // false.
                    if (valrarixLabel3.Text == StringTable.elf(1331053675))
                    {
                        if (!t.Exists(StringTable.elf(1331053767) + cboUnitId.Text.Replace("'", "''") + StringTable.elf(1331053777) + grd.Cell(n, StringTable.elf(1331053868)).Text.Replace("'", "''") + StringTable.elf(1331049907)))
                        {
                            grd.Cell(n, StringTable.elf(1331053868)).BackColor = Color.Pink;
                            grd.Cell(n, StringTable.elf(1331053878)).Text = StringTable.elf(1331048286);
                            grd.Cell(n, StringTable.elf(1331053915)).Text = StringTable.elf(1331048286);
                            Msg.Warning(StringTable.elf(1331053817) + cboUnitId.Text + StringTable.elf(1331054342) + grd.Cell(n, StringTable.elf(1331053868)).Text + StringTable.elf(1331054363));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 資料鍵值及相關欄位資料列印前之檢查
        /// </summary>
        public void Print()
        {
            // Needs a record selected in the list view (id above 0); the preview opens only when
            // the query for that company and key returns rows, otherwise nothing happens.
            int Key = valrarixListView1.GetSelItemId();
            if (Key <= 0)
            {
                Msg.Warning(StringTable.elf(1331064029));
                return;
            }
            DataTable dt;
            dt = SQLQuery.GetTable(StringTable.elf(1331054371) + UserProfile.compid.ToString() + StringTable.elf(1331054421) + Key, null);
            if (dt.Rows.Count > 0)
            {
                ReportExporter.PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331054439), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1331059260));
            }
        }
        #endregion




        /// <summary>
        /// The conversion query runs on every cell change, pairing the header unit with the active
        /// row's unit; conv.Count is 0 when no factor exists, and then no quantity is computed.
        /// </summary>
        private void grd_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
        {
            SQLQuery conv = new SQLQuery(false);
            conv.Execute(StringTable.elf(1331054453) + cboUnitId.Text.Replace("'", "''") + StringTable.elf(1331053777) + grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053868)).Text.Replace("'", "''") + StringTable.elf(1331049907));

            if (grd.ActiveCell.Col == grd.IndexOf(StringTable.elf(1331053868)) || grd.ActiveCell.Col == grd.IndexOf(StringTable.elf(1331053915)))
            {
                // A standard quantity above 100 is rejected and cleared; otherwise quantity =
                // factor × standard / 100, e.g. factor 4 and standard 25 give 1.
                if (grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).DoubleValue > 100)
                {
                    Msg.Warning(StringTable.elf(1331054496));
                    grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).Text = string.Empty;
                    return;
                }
                else if (conv.Count > 0)
                {
                    double result = 0;
                    double fctqty = conv.GetDouble(StringTable.elf(1331054554));
                    double newstdqty = grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).DoubleValue;

                    result = fctqty * (newstdqty / 100);
                    grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053878)).Text = result.ToString();
                }
            }
            // Editing the unit column runs both blocks, so a quantity derived from the standard
            // value is at once converted back.
            if (grd.ActiveCell.Col == grd.IndexOf(StringTable.elf(1331053868)) || grd.ActiveCell.Col == grd.IndexOf(StringTable.elf(1331053878)))
            {
                if (conv.Count > 0)
                {
                    double newstdqty = 0;
                    double fctqty = conv.GetDouble(StringTable.elf(1331054554));
                    double Qty = grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053878)).DoubleValue;
                    // Reverse of the first block: standard = quantity / factor × 100, e.g.
                    // quantity 2 and factor 4 give 50; a result above 100 clears the quantity
                    // without a warning.
                    newstdqty = Qty / fctqty * 100;

                    if (newstdqty > 100)
                    {
                        grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053878)).Text = string.Empty;
                        return;
                    }
                    else
                    {
                        // The standard quantity is written only when the row's hidden unit-type
                        // column equals the fixed StringTable value.
                        if (grd.Cell(e.Row, StringTable.elf(1331053933)).Text == StringTable.elf(1331053675))
                        {
                            grd.Cell(grd.ActiveCell.Row, StringTable.elf(1331053915)).Text = newstdqty.ToString();
                        }
                    }
                }
            }
        }

        private void grd_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab inside the grid sends focus back to the ID box; suppressing the key stops the
            // grid from also moving to the next cell.
            if (e.KeyCode == Keys.Tab)
            {
                txtid.Focus();
                e.SuppressKeyPress = true;
            }
        }


    }
}
