/*
 * Drives a data-entry form with three tabs: a record list (pnlListView), a detail page and a
 * free-text remark page. The Load handler configures the list, prepares a blank record through
 * New() and adds an action-menu button for linked attachments. The public hooks AfterNew,
 * AfterValidata, BeforeDelete and AfterEdit prepare numbering, check dates, block deletes that are
 * still referenced elsewhere, and reload the image list. The form-level curtab record carries the
 * record ID and number field between these steps. lvImg keeps each image's attachid in a hidden
 * third column, which the double-click handler reads back to fetch and open that image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class MenuForm65 : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabControl1;
    private Elegant.Ui.TabPage tabPage1;
    private Elegant.Ui.TabPage tabPage2;
    private teldeVex.VALRARIXTextBox txtremark;
    private teldeVex.VALRARIXDateTimePicker dptusedate;
    private teldeVex.VALRARIXTextBox txtname;
    private teldeVex.VALRARIXTextBox txt_styleno;
    private Elegant.Ui.Label elegantLabel2;
    private Elegant.Ui.Label elegantLabel8;
    private Elegant.Ui.Label elegantLabel7;
    private Elegant.Ui.Label elegantLabel10;
    private Elegant.Ui.Label elegantLabel11;
    private Elegant.Ui.TabPage tabPage3;
    private teldeVex.VALRARIXComboBox cmbstyle;
    private Elegant.Ui.GroupBox elegantGroupBox1;
    private Elegant.Ui.Label elegantLabel25;
    private teldeVex.VALRARIXTextBox txt_design3;
    private Elegant.Ui.Label elegantLabel24;
    private teldeVex.VALRARIXTextBox txt_design2;
    private Elegant.Ui.Label elegantLabel9;
    private teldeVex.VALRARIXTextBox txt_design1;
    private teldeVex.VALRARIXTextBox txt_qtycri;
    private teldeVex.VALRARIXDateTimePicker dptready;
    private Elegant.Ui.Label elegantLabel3;
    private Elegant.Ui.Label elegantLabel14;
    private Elegant.Ui.Label elegantLabel1;
    private Elegant.Ui.Label elegantLabel4;
    private garreLix.VALRARIXListView pnlListView;
    private teldeVex.VALRARIXTextBox txtRemark;
    private teldeVex.VALRARIXLabel lbldesc;
    private teldeVex.VALRARIXLabel lblstaffname;
    private teldeVex.VALRARIXTextBox txtcode;
    private DropDownComboBox cmbcustomer;
    /// <summary>
    /// Lists the current record's images as name, type and attachid; the attachid column is given
    /// width 0 below, so it is hidden but still readable.
    /// </summary>
    private teldeVex.TALRIDEXView lvImg;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private Elegant.Ui.Label elegantLabel19;

    public MenuForm65()
    {
        InitializeComponent();
        // screenid is passed on to TransmittalForm in OptionClick, and curtab supplies the ID used
        // when the image list is loaded.
        screenid = 65;
        curtab = new RFIEntry();
        EditDataSource = StringTable.elf(1330905918);
        DeleteTables = StringTable.elf(1330905928);
    }

    /// <summary>
    /// Disposes the designer container only during explicit disposal, then always lets the base
    /// form release its own resources.
    /// </summary>
    protected override void Dispose(bool p)
    {
        if (p)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(p);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.tabPage2 = new Elegant.Ui.TabPage();
        this.lvImg = new teldeVex.TALRIDEXView(this.components);
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.elegantLabel19 = new Elegant.Ui.Label();
        this.cmbcustomer = new DropDownComboBox(this.components);
        this.txtcode = new teldeVex.VALRARIXTextBox();
        this.lbldesc = new teldeVex.VALRARIXLabel();
        this.lblstaffname = new teldeVex.VALRARIXLabel();
        this.cmbstyle = new teldeVex.VALRARIXComboBox();
        this.elegantGroupBox1 = new Elegant.Ui.GroupBox();
        this.elegantLabel25 = new Elegant.Ui.Label();
        this.txt_design3 = new teldeVex.VALRARIXTextBox();
        this.elegantLabel24 = new Elegant.Ui.Label();
        this.txt_design2 = new teldeVex.VALRARIXTextBox();
        this.elegantLabel9 = new Elegant.Ui.Label();
        this.txt_design1 = new teldeVex.VALRARIXTextBox();
        this.txt_qtycri = new teldeVex.VALRARIXTextBox();
        this.txtremark = new teldeVex.VALRARIXTextBox();
        this.dptready = new teldeVex.VALRARIXDateTimePicker();
        this.dptusedate = new teldeVex.VALRARIXDateTimePicker();
        this.txtname = new teldeVex.VALRARIXTextBox();
        this.txt_styleno = new teldeVex.VALRARIXTextBox();
        this.elegantLabel2 = new Elegant.Ui.Label();
        this.elegantLabel3 = new Elegant.Ui.Label();
        this.elegantLabel14 = new Elegant.Ui.Label();
        this.elegantLabel8 = new Elegant.Ui.Label();
        this.elegantLabel7 = new Elegant.Ui.Label();
        this.elegantLabel1 = new Elegant.Ui.Label();
        this.elegantLabel4 = new Elegant.Ui.Label();
        this.elegantLabel10 = new Elegant.Ui.Label();
        this.elegantLabel11 = new Elegant.Ui.Label();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.pnlListView = new garreLix.VALRARIXListView();
        this.tabPage3 = new Elegant.Ui.TabPage();
        this.txtRemark = new teldeVex.VALRARIXTextBox();
        this.tabPage2.SuspendLayout();
        this.elegantGroupBox1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage3.SuspendLayout();
        this.SuspendLayout();
        //
        // pnlBar
        //
        this.pnlBar.Size = new System.Drawing.Size(779, 33);
        //
        // tabControl1
        //
        this.tabControl1.Location = new System.Drawing.Point(7, 42);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedTabPage = this.tabPage2;
        this.tabControl1.Size = new System.Drawing.Size(764, 381);
        this.tabControl1.TabIndex = 16;
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPage1,
        this.tabPage2,
        this.tabPage3});
        this.tabControl1.Text = StringTable.elf(1331038982);
        //
        // tabPage2
        //
        this.tabPage2.ActiveControl = null;
        this.tabPage2.Controls.Add(this.lvImg);
        this.tabPage2.Controls.Add(this.elegantLabel19);
        this.tabPage2.Controls.Add(this.cmbcustomer);
        this.tabPage2.Controls.Add(this.txtcode);
        this.tabPage2.Controls.Add(this.lbldesc);
        this.tabPage2.Controls.Add(this.lblstaffname);
        this.tabPage2.Controls.Add(this.cmbstyle);
        this.tabPage2.Controls.Add(this.elegantGroupBox1);
        this.tabPage2.Controls.Add(this.txt_qtycri);
        this.tabPage2.Controls.Add(this.txtremark);
        this.tabPage2.Controls.Add(this.dptready);
        this.tabPage2.Controls.Add(this.dptusedate);
        this.tabPage2.Controls.Add(this.txtname);
        this.tabPage2.Controls.Add(this.txt_styleno);
        this.tabPage2.Controls.Add(this.elegantLabel2);
        this.tabPage2.Controls.Add(this.elegantLabel3);
        this.tabPage2.Controls.Add(this.elegantLabel14);
        this.tabPage2.Controls.Add(this.elegantLabel8);
        this.tabPage2.Controls.Add(this.elegantLabel7);
        this.tabPage2.Controls.Add(this.elegantLabel1);
        this.tabPage2.Controls.Add(this.elegantLabel4);
        this.tabPage2.Controls.Add(this.elegantLabel10);
        this.tabPage2.Controls.Add(this.elegantLabel11);
        this.tabPage2.KeyTip = null;
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Size = new System.Drawing.Size(762, 359);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "tabPage2";
        //
        // lvImg
        //
        this.lvImg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3});
        this.lvImg.Cursor = System.Windows.Forms.Cursors.Default;
        this.lvImg.FullRowSelect = true;
        this.lvImg.GridLines = true;
        this.lvImg.Location = new System.Drawing.Point(446, 11);
        this.lvImg.Name = "lvImg";
        this.lvImg.Size = new System.Drawing.Size(308, 185);
        this.lvImg.TabIndex = 14;
        this.lvImg.UseCompatibleStateImageBehavior = false;
        this.lvImg.View = System.Windows.Forms.View.Details;
        this.lvImg.DoubleClick += new EventHandler(this.lvImg_DoubleClick);
        //
        // columnHeader1
        //
        this.columnHeader1.Text = "图像名称";
        this.columnHeader1.Width = 150;
        //
        // columnHeader2
        //
        this.columnHeader2.Text = "类型";
        this.columnHeader2.Width = 150;
        //
        // columnHeader3
        //
        this.columnHeader3.Text = "序号";
        this.columnHeader3.Width = 0;
        //
        // elegantLabel19
        //
        this.elegantLabel19.Location = new System.Drawing.Point(377, 14);
        this.elegantLabel19.Name = "elegantLabel19";
        this.elegantLabel19.Size = new System.Drawing.Size(61, 14);
        this.elegantLabel19.TabIndex = 13;
        this.elegantLabel19.Text = StringTable.elf(1330905984);
        this.elegantLabel19.UseVisualThemeForForeground = false;
        //
        // cmbcustomer
        //
        this.cmbcustomer.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cmbcustomer.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cmbcustomer.BackColor = System.Drawing.Color.White;
        this.cmbcustomer.DataType = FieldDataType.String;
        this.cmbcustomer.FormattingEnabled = true;
        this.cmbcustomer.Label = StringTable.elf(1331096248);
        this.cmbcustomer.Location = new System.Drawing.Point(88, 63);
        this.cmbcustomer.Mandatory = true;
        this.cmbcustomer.Name = "cmbcustomer";
        this.cmbcustomer.ReadOnly = false;
        this.cmbcustomer.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbcustomer.Size = new System.Drawing.Size(94, 22);
        this.cmbcustomer.TabIndex = 2;
        this.cmbcustomer.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cmbcustomer_CustomDropDown);
        //
        // txtcode
        //
        this.txtcode.BackColor = System.Drawing.Color.White;
        this.txtcode.DataType = FieldDataType.String;
        this.txtcode.FormatString = "";
        this.txtcode.Label = null;
        this.txtcode.Location = new System.Drawing.Point(88, 91);
        this.txtcode.Mandatory = false;
        this.txtcode.Name = "txtcode";
        this.txtcode.ReadOnly = true;
        this.txtcode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtcode.Size = new System.Drawing.Size(182, 20);
        this.txtcode.TabIndex = 4;
        this.txtcode.TabStop = false;
        //
        // lbldesc
        //
        this.lbldesc.AutoSize = true;
        this.lbldesc.Location = new System.Drawing.Point(293, 93);
        this.lbldesc.Name = "lbldesc";
        this.lbldesc.Size = new System.Drawing.Size(37, 14);
        this.lbldesc.TabIndex = 7;
        this.lbldesc.Text = "名称";
        this.lbldesc.Visible = false;
        //
        // lblstaffname
        //
        this.lblstaffname.AutoSize = true;
        this.lblstaffname.Location = new System.Drawing.Point(331, 117);
        this.lblstaffname.Name = "lblstaffname";
        this.lblstaffname.Size = new System.Drawing.Size(40, 14);
        this.lblstaffname.TabIndex = 7;
        this.lblstaffname.Text = "业务员";
        this.lblstaffname.Visible = false;
        //
        // cmbstyle
        //
        this.cmbstyle.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cmbstyle.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cmbstyle.BackColor = System.Drawing.Color.White;
        this.cmbstyle.DataType = FieldDataType.String;
        this.cmbstyle.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbstyle.FormattingEnabled = true;
        this.cmbstyle.Items.AddRange(new object[] {
        "样办审核",
        "正式审核",
        "价格审核"});
        this.cmbstyle.Label = null;
        this.cmbstyle.Location = new System.Drawing.Point(88, 326);
        this.cmbstyle.Mandatory = false;
        this.cmbstyle.Name = "cmbstyle";
        this.cmbstyle.ReadOnly = false;
        this.cmbstyle.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbstyle.Size = new System.Drawing.Size(84, 22);
        this.cmbstyle.TabIndex = 9;
        //
        // elegantGroupBox1
        //
        this.elegantGroupBox1.Controls.Add(this.elegantLabel25);
        this.elegantGroupBox1.Controls.Add(this.txt_design3);
        this.elegantGroupBox1.Controls.Add(this.elegantLabel24);
        this.elegantGroupBox1.Controls.Add(this.txt_design2);
        this.elegantGroupBox1.Controls.Add(this.elegantLabel9);
        this.elegantGroupBox1.Controls.Add(this.txt_design1);
        this.elegantGroupBox1.Id = StringTable.elf(1330906055);
        this.elegantGroupBox1.Location = new System.Drawing.Point(88, 199);
        this.elegantGroupBox1.Name = "elegantGroupBox1";
        this.elegantGroupBox1.Size = new System.Drawing.Size(261, 93);
        this.elegantGroupBox1.TabIndex = 7;
        this.elegantGroupBox1.UseVisualThemeForForeground = false;
        //
        // elegantLabel25
        //
        this.elegantLabel25.Location = new System.Drawing.Point(9, 68);
        this.elegantLabel25.Name = "elegantLabel25";
        this.elegantLabel25.Size = new System.Drawing.Size(28, 14);
        this.elegantLabel25.TabIndex = 6;
        this.elegantLabel25.Text = "花宽";
        this.elegantLabel25.UseVisualThemeForForeground = false;
        //
        // txt_design3
        //
        this.txt_design3.BackColor = System.Drawing.Color.White;
        this.txt_design3.DataType = FieldDataType.String;
        this.txt_design3.FormatString = "";
        this.txt_design3.Label = null;
        this.txt_design3.Location = new System.Drawing.Point(44, 66);
        this.txt_design3.Mandatory = true;
        this.txt_design3.Name = "txt_design3";
        this.txt_design3.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txt_design3.Size = new System.Drawing.Size(136, 20);
        this.txt_design3.TabIndex = 2;
        //
        // elegantLabel24
        //
        this.elegantLabel24.Location = new System.Drawing.Point(9, 44);
        this.elegantLabel24.Name = "elegantLabel24";
        this.elegantLabel24.Size = new System.Drawing.Size(31, 14);
        this.elegantLabel24.TabIndex = 6;
        this.elegantLabel24.Text = "花长";
        this.elegantLabel24.UseVisualThemeForForeground = false;
        //
        // txt_design2
        //
        this.txt_design2.BackColor = System.Drawing.Color.White;
        this.txt_design2.DataType = FieldDataType.String;
        this.txt_design2.FormatString = "";
        this.txt_design2.Label = null;
        this.txt_design2.Location = new System.Drawing.Point(44, 41);
        this.txt_design2.Mandatory = true;
        this.txt_design2.Name = "txt_design2";
        this.txt_design2.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txt_design2.Size = new System.Drawing.Size(136, 20);
        this.txt_design2.TabIndex = 1;
        //
        // elegantLabel9
        //
        this.elegantLabel9.Location = new System.Drawing.Point(9, 19);
        this.elegantLabel9.Name = "elegantLabel9";
        this.elegantLabel9.Size = new System.Drawing.Size(28, 14);
        this.elegantLabel9.TabIndex = 6;
        this.elegantLabel9.Text = "花名";
        this.elegantLabel9.UseVisualThemeForForeground = false;
        //
        // txt_design1
        //
        this.txt_design1.BackColor = System.Drawing.Color.White;
        this.txt_design1.DataType = FieldDataType.String;
        this.txt_design1.FormatString = "";
        this.txt_design1.Label = null;
        this.txt_design1.Location = new System.Drawing.Point(44, 16);
        this.txt_design1.Mandatory = true;
        this.txt_design1.Name = "txt_design1";
        this.txt_design1.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txt_design1.Size = new System.Drawing.Size(196, 20);
        this.txt_design1.TabIndex = 0;
        //
        // txt_qtycri
        //
        this.txt_qtycri.BackColor = System.Drawing.Color.White;
        this.txt_qtycri.DataType = FieldDataType.String;
        this.txt_qtycri.FormatString = "";
        this.txt_qtycri.Label = null;
        this.txt_qtycri.Location = new System.Drawing.Point(88, 143);
        this.txt_qtycri.Mandatory = true;
        this.txt_qtycri.Multiline = true;
        this.txt_qtycri.Name = "txt_qtycri";
        this.txt_qtycri.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txt_qtycri.Size = new System.Drawing.Size(261, 53);
        this.txt_qtycri.TabIndex = 6;
        //
        // txtremark
        //
        this.txtremark.BackColor = System.Drawing.Color.White;
        this.txtremark.DataType = FieldDataType.String;
        this.txtremark.FormatString = "";
        this.txtremark.Label = null;
        this.txtremark.Location = new System.Drawing.Point(88, 117);
        this.txtremark.Mandatory = true;
        this.txtremark.Name = "txtremark";
        this.txtremark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtremark.Size = new System.Drawing.Size(231, 20);
        this.txtremark.TabIndex = 5;
        //
        // dptready
        //
        this.dptready.BackColor = System.Drawing.Color.White;
        this.dptready.Format = DateTimePickerFormat.Short;
        this.dptready.Label = null;
        this.dptready.Location = new System.Drawing.Point(88, 299);
        this.dptready.Mandatory = false;
        this.dptready.Name = "dptready";
        this.dptready.ReadOnly = false;
        this.dptready.Size = new System.Drawing.Size(80, 20);
        this.dptready.TabIndex = 8;
        //
        // dptusedate
        //
        this.dptusedate.BackColor = System.Drawing.Color.White;
        this.dptusedate.Format = DateTimePickerFormat.Short;
        this.dptusedate.Label = null;
        this.dptusedate.Location = new System.Drawing.Point(88, 37);
        this.dptusedate.Mandatory = false;
        this.dptusedate.Name = "dptusedate";
        this.dptusedate.ReadOnly = false;
        this.dptusedate.Size = new System.Drawing.Size(80, 20);
        this.dptusedate.TabIndex = 1;
        //
        // txtname
        //
        this.txtname.BackColor = System.Drawing.Color.White;
        this.txtname.DataType = FieldDataType.String;
        this.txtname.FormatString = "";
        this.txtname.Label = StringTable.elf(1331096248);
        this.txtname.Location = new System.Drawing.Point(185, 64);
        this.txtname.Mandatory = true;
        this.txtname.Name = "txtname";
        this.txtname.ReadOnly = true;
        this.txtname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtname.Size = new System.Drawing.Size(184, 20);
        this.txtname.TabIndex = 3;
        this.txtname.TabStop = false;
        //
        // txt_styleno
        //
        this.txt_styleno.BackColor = System.Drawing.Color.White;
        this.txt_styleno.DataType = FieldDataType.String;
        this.txt_styleno.FormatString = "";
        this.txt_styleno.Label = null;
        this.txt_styleno.Location = new System.Drawing.Point(88, 11);
        this.txt_styleno.Mandatory = true;
        this.txt_styleno.Name = "txt_styleno";
        this.txt_styleno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txt_styleno.Size = new System.Drawing.Size(100, 20);
        this.txt_styleno.TabIndex = 0;
        //
        // elegantLabel2
        //
        this.elegantLabel2.Location = new System.Drawing.Point(8, 66);
        this.elegantLabel2.Name = "elegantLabel2";
        this.elegantLabel2.Size = new System.Drawing.Size(72, 14);
        this.elegantLabel2.TabIndex = 0;
        this.elegantLabel2.Text = StringTable.elf(1331096248);
        this.elegantLabel2.UseVisualThemeForForeground = false;
        //
        // elegantLabel3
        //
        this.elegantLabel3.Location = new System.Drawing.Point(8, 210);
        this.elegantLabel3.Name = "elegantLabel3";
        this.elegantLabel3.Size = new System.Drawing.Size(68, 14);
        this.elegantLabel3.TabIndex = 0;
        this.elegantLabel3.Text = StringTable.elf(1331104376);
        this.elegantLabel3.UseVisualThemeForForeground = false;
        //
        // elegantLabel14
        //
        this.elegantLabel14.Location = new System.Drawing.Point(8, 147);
        this.elegantLabel14.Name = "elegantLabel14";
        this.elegantLabel14.Size = new System.Drawing.Size(72, 14);
        this.elegantLabel14.TabIndex = 0;
        this.elegantLabel14.Text = StringTable.elf(1330905721);
        this.elegantLabel14.UseVisualThemeForForeground = false;
        //
        // elegantLabel8
        //
        this.elegantLabel8.Location = new System.Drawing.Point(8, 120);
        this.elegantLabel8.Name = "elegantLabel8";
        this.elegantLabel8.Size = new System.Drawing.Size(74, 14);
        this.elegantLabel8.TabIndex = 0;
        this.elegantLabel8.Text = StringTable.elf(1330905738);
        this.elegantLabel8.UseVisualThemeForForeground = false;
        //
        // elegantLabel7
        //
        this.elegantLabel7.Location = new System.Drawing.Point(8, 94);
        this.elegantLabel7.Name = "elegantLabel7";
        this.elegantLabel7.Size = new System.Drawing.Size(74, 14);
        this.elegantLabel7.TabIndex = 0;
        this.elegantLabel7.Text = StringTable.elf(1331046387);
        this.elegantLabel7.UseVisualThemeForForeground = false;
        //
        // elegantLabel1
        //
        this.elegantLabel1.Location = new System.Drawing.Point(8, 329);
        this.elegantLabel1.Name = "elegantLabel1";
        this.elegantLabel1.Size = new System.Drawing.Size(68, 14);
        this.elegantLabel1.TabIndex = 0;
        this.elegantLabel1.Text = "审核类别";
        this.elegantLabel1.UseVisualThemeForForeground = false;
        //
        // elegantLabel4
        //
        this.elegantLabel4.Location = new System.Drawing.Point(8, 301);
        this.elegantLabel4.Name = "elegantLabel4";
        this.elegantLabel4.Size = new System.Drawing.Size(69, 14);
        this.elegantLabel4.TabIndex = 0;
        this.elegantLabel4.Text = StringTable.elf(1330905750);
        this.elegantLabel4.UseVisualThemeForForeground = false;
        //
        // elegantLabel10
        //
        this.elegantLabel10.Location = new System.Drawing.Point(8, 40);
        this.elegantLabel10.Name = "elegantLabel10";
        this.elegantLabel10.Size = new System.Drawing.Size(74, 14);
        this.elegantLabel10.TabIndex = 0;
        this.elegantLabel10.Text = "下单日期";
        this.elegantLabel10.UseVisualThemeForForeground = false;
        //
        // elegantLabel11
        //
        this.elegantLabel11.Location = new System.Drawing.Point(8, 14);
        this.elegantLabel11.Name = "elegantLabel11";
        this.elegantLabel11.Size = new System.Drawing.Size(72, 14);
        this.elegantLabel11.TabIndex = 0;
        this.elegantLabel11.Text = "版单编号";
        this.elegantLabel11.UseVisualThemeForForeground = false;
        //
        // tabPage1
        //
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.pnlListView);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(762, 359);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "tabPage1";
        //
        // pnlListView
        //
        this.pnlListView.BackColor = System.Drawing.Color.Transparent;
        this.pnlListView.ColTypes = null;
        this.pnlListView.Columns = null;
        this.pnlListView.Dock = DockStyle.Fill;
        this.pnlListView.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnlListView.Location = new System.Drawing.Point(0, 0);
        this.pnlListView.LocTitles = null;
        this.pnlListView.Name = "pnlListView";
        this.pnlListView.ShowContextMenu = false;
        this.pnlListView.Size = new System.Drawing.Size(762, 359);
        this.pnlListView.TabIndex = 18;
        this.pnlListView.Titles = null;
        //
        // tabPage3
        //
        this.tabPage3.ActiveControl = null;
        this.tabPage3.Controls.Add(this.txtRemark);
        this.tabPage3.KeyTip = null;
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Size = new System.Drawing.Size(762, 359);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = "Remark";
        //
        // txtRemark
        //
        this.txtRemark.BackColor = System.Drawing.Color.White;
        this.txtRemark.DataType = FieldDataType.String;
        this.txtRemark.Dock = DockStyle.Fill;
        this.txtRemark.FormatString = "";
        this.txtRemark.Label = null;
        this.txtRemark.Location = new System.Drawing.Point(0, 0);
        this.txtRemark.Mandatory = false;
        this.txtRemark.MaxLength = 500;
        this.txtRemark.Multiline = true;
        this.txtRemark.Name = "txtRemark";
        this.txtRemark.ScrollBars = ScrollBars.Vertical;
        this.txtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemark.Size = new System.Drawing.Size(762, 359);
        this.txtRemark.TabIndex = 7;
        //
        // MenuForm65
        //
        this.ClientSize = new System.Drawing.Size(779, 453);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128422);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "版单资料输入";
        this.Load += new EventHandler(this.MenuForm65_Load);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.elegantGroupBox1.ResumeLayout(false);
        this.elegantGroupBox1.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void MenuForm65_Load(object p, EventArgs x)
    {
        // Titles, Columns and ColSeq are comma-separated lists matched by position, ten entries
        // each; a change to one list must keep all three aligned.
        pnlListView.Titles = "单号,客户,下单日,业务员,上机,发货,产量,样办交办,生产条件,次数";
        pnlListView.Columns = "Code,customer,usedate,staffname,uselatest,qty_delivery,mkqty,mdesc,cols2,remark";
        pnlListView.ColSeq = "4,8,8,8,8,8,8,8,8,10";
        // The list filter is built by concatenating the current company and year from UserProfile,
        // so the list shows only rows for that company and year.
        pnlListView.Init(StringTable.elf(1330905918), string.Concat(StringTable.elf(1331049501), UserProfile.compid, StringTable.elf(1331049159), UserProfile.yearid), StringTable.elf(1330908649));
        // focusctrl is set before New() runs, so the blank record starts with the number field as
        // its focus target.
        focusctrl = txt_styleno;
        New();
        tabControl1.SelectFirstTab();
        ShowPrintBtn = false;
        ShowActionButton = true;
        // The button created here opens OptionClick, which works on whichever row is selected in
        // pnlListView.
        Elegant.Ui.Button optionButton = AddActionMenu("查看其他公司");
        ((Control)optionButton).Click += new EventHandler(this.OptionClick);
    }

    /// <summary>
    /// Both lookup labels are hidden. When the customer text is not empty, txtname's colour is
    /// reset. The code from the first row of a lookup keyed by lblstaffname's integer value is then
    /// copied into lbldesc, and lbldesc is left unchanged if the lookup returns no rows.
    /// </summary>
    private void cmbcustomer_CustomDropDown(object p)
    {
        if (cmbcustomer.Text != string.Empty)
        {
            txtname.ResetColor();
        }

        SQLQuery lookupQuery = new SQLQuery(StringTable.elf(1330908669) + lblstaffname.IntegerValue, false);
        if (lookupQuery.Count > 0)
        {
            lbldesc.Text = lookupQuery.GetString("code");
        }
    }

    /// <summary>
    /// With automatic numbering, the next number is shown and locked, and its numeric ID is stored
    /// in curtab. Otherwise the user types the number and the stored ID is 0. Either way, the audit
    /// type resets to its first entry and old images are cleared.
    /// </summary>
    public void AfterNew()
    {
        int newId = 0;
        if (garreLix.Document.IsAuto("版单资料输入"))
        {
            txt_styleno.Text = garreLix.Document.NewID("版单资料输入", ref newId, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), newId);
            txt_styleno.ReadOnly = true;
        }
        else {
            txt_styleno.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }

        cmbstyle.SelectedIndex = 0;
        lvImg.Items.Clear();
    }

    public bool AfterValidata()
    {
        // Only a strictly earlier ready date fails: ready 3rd and use date 5th is rejected, while
        // equal dates pass.
        if (dptready.Value < dptusedate.Value)
        {
            Msg.Warning("交期不可以在收货日期之前。");
            return false;
        }

        if (iMode == AppMode.AddNew)
        {
            string newNumber = "";
            int id = 0;
            // A number is drawn again at save time and overwrites the displayed one if they
            // differ, so the stored number comes from this call, not from AfterNew.
            if (garreLix.Document.IsAuto("版单资料输入"))
            {
                newNumber = garreLix.Document.NewID("版单资料输入", ref id, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), id);

                if (txt_styleno.Text != newNumber)
                {
                    txt_styleno.Text = newNumber;
                }
            }
        }

        return true;
    }

    public bool BeforeDelete()
    {
        int selectedId = pnlListView.GetSelItemId();
        string dsname = this.Text;
        DataTable processRows = new DataTable();
        // Matches process rows by the selected ID and by this form's Text, with single quotes
        // doubled inside the literal. Any matching row blocks the delete.
        processRows = SQLQuery.GetTable(StringTable.elf(1331103213) + selectedId + " and sm_ver = '" + (dsname ?? string.Empty).Replace("'", "''") + "'", (OleDbTransaction)null);
        if (processRows.Rows.Count > 0)
        {
            Msg.Warning("该版单程序已经维护到工序资料\n请先到工序资料删除后再来删除此记录。");
            return false;
        }
        return true;
    }

    public void AfterEdit()
    {
        ShowLViewImg();
    }

    #region Document Attach
    private void OptionClick(object p, EventArgs e)
    {
        // The record ID and the customer and usedate values of the selected row are handed to
        // TransmittalForm, which is opened as a child of the form two parents up.
        DataRow selectedRow = pnlListView.GetSelRow();
        int id = pnlListView.GetSelItemId();
        int attachid = Convert.ToInt32(pnlListView.GetRowValue("attachid"));
        if (id <= 0)
        {
            Msg.Warning("请选择字段。");
            return;
        }

        string tableName = this.Text;
        string attachCode = selectedRow["customer"].ToString();
        DateTime bususedate = Convert.ToDateTime(selectedRow["usedate"]);
        TransmittalForm f = new TransmittalForm();
        f.MdiParent = (Form)this.Parent.Parent;
        f.IsNewRecord = false;
        f.ShowLinkedItem(id, tableName, attachCode, bususedate, screenid, attachid);
        f.Show();
    }
    #endregion

    #region Picture
    private void ShowLViewImg()
    {
        SQLQuery imageQuery = new SQLQuery(false);
        // Rows are limited to the current company and ordered by attachid, so the list keeps a
        // stable order; the loop moves through them with Count and Next().
        imageQuery.Execute(StringTable.elf(1330908208) + curtab.ID + " AND unit_id = '" + UserProfile.compid + "' ORDER BY attachid", (OleDbTransaction)null);
        lvImg.Items.Clear();

        for (int i = 0; i < imageQuery.Count; i++)
        {
            System.Windows.Forms.ListViewItem imageItem = new System.Windows.Forms.ListViewItem();
            imageItem.Text = imageQuery.GetString("imgname");
            imageItem.SubItems.Add(imageQuery.GetString("imgon"));
            imageItem.SubItems.Add(imageQuery.GetInt32("attachid").ToString());
            lvImg.Items.Add(imageItem);
            imageQuery.Next();
        }
    }

    private void lvImg_DoubleClick(object p, EventArgs e)
    {
        int attachId = 0;
        // Reads the hidden attachid column of the first selected item to fetch that image row.
        attachId = Convert.ToInt32(lvImg.SelectedItems[0].SubItems[2].Text);
        SQLQuery imageQuery = new SQLQuery(true);
        imageQuery.Execute(StringTable.elf(1330908397) + attachId, (OleDbTransaction)null);
        imageQuery.Read();
        byte[] imageBytes = imageQuery.GetBytes("img");
        string imageFileName = imageQuery.GetString("imgon");
        if (imageBytes != null)
        {
            // Only the file-name part of imgon is used, so any folder stored in it is dropped and
            // the file lands in the temp folder.
            string picPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(imageFileName));
            if (File.Exists(picPath))
                File.Delete(picPath);

            // FileMode.CreateNew throws if the file exists, which is why any earlier copy is
            // deleted first; the bytes are then written and opened with the shell's default
            // program.
            FileStream fileStream = new FileStream(picPath, System.IO.FileMode.CreateNew);
            fileStream.Write(imageBytes, 0, imageBytes.Length);
            fileStream.Close();
            System.Diagnostics.Process.Start(picPath);
            return;
        }

        // When the row has no image bytes, the file named by imgon is opened from the user's
        // document path instead.
        System.Diagnostics.Process.Start(UserProfile.documentpath + "\\" + imageFileName);
    }
    #endregion
}
