/*
 * A Windows Forms screen for keeping employee records, built on BaseForm. The constructor sets the
 * screen id, the Employee record object and the delete strings. Load sets up the list grid, fills
 * the position list from a query, calls New and shows the list tab. Department and designation
 * lookups copy values from the chosen row into text boxes and hidden labels. AfterNew resets the
 * form and assigns a number when numbering is automatic, and AfterValidata checks the position,
 * renumbers new records and checks the permit date before it returns true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

public sealed class EmployeeForm : BaseForm 
{
    public EmployeeForm()
    {
        InitializeComponent();
        // curtab is the record object that AfterNew and AfterValidata write the document number
        // into through SetValue.
        this.screenid      = 6;
        this.curtab        = new Employee();
        // These three strings are handed to the base form's delete settings as they are; the table
        // string is also the first argument of grdList.Init in Load.
        this.DeleteTables  = StringTable.elf(1331036717); 
        this.DeleteDepends = StringTable.elf(1331091534);
        this.DeleteTitles  = StringTable.elf(1331091542);
    }
    #region " Windows Form Designer generated code "

    /// <summary>
    /// Disposes the designer container, and with it the components it tracks, before the base form
    /// disposes itself.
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tbcContainer = new Elegant.Ui.TabControl();
        this.tpgDetails = new Elegant.Ui.TabPage();
        this.valraRixLabel3 = new teldeVex.VALRARIXLabel();
        this.valraRixLabel2 = new teldeVex.VALRARIXLabel();
        this.valraRixLabel1 = new teldeVex.VALRARIXLabel();
        this.lkupPMode = new teldeVex.VALRARIXComboBox();
        this.grpIDDetails = new Elegant.Ui.GroupBox();
        this.lkupObjType = new teldeVex.VALRARIXComboBox();
        this.lkupPosition = new teldeVex.VALRARIXComboBox();
        this.txtPosCode = new teldeVex.VALRARIXTextBox();
        this.the_custcmb1 = new teldeVex.VALRARIXCustComboBox();
        this.iLabel2 = new Elegant.Ui.Label();
        this.iLabel10 = new Elegant.Ui.Label();
        this.iLabel1 = new Elegant.Ui.Label();
        this.lkupDeptName = new teldeVex.VALRARIXCustComboBox();
        this.txtJoinDate = new teldeVex.VALRARIXDateTimePicker();
        this.iLabel14 = new Elegant.Ui.Label();
        this.iLabel11 = new Elegant.Ui.Label();
        this.iLabel8 = new Elegant.Ui.Label();
        this.txtMobile = new teldeVex.VALRARIXTextBox();
        this.iLabel9 = new Elegant.Ui.Label();
        this.iLabel12 = new Elegant.Ui.Label();
        this.txtFax = new teldeVex.VALRARIXTextBox();
        this.grpDetails = new Elegant.Ui.GroupBox();
        this.btnContractMemo = new Elegant.Ui.Button();
        this.btnAdd = new Elegant.Ui.Button();
        this.txtDateofPermit = new teldeVex.VALRARIXDateTimePicker();
        this.iLabel22 = new Elegant.Ui.Label();
        this.lkupMaritalStatus = new teldeVex.VALRARIXComboBox();
        this.iLabel23 = new Elegant.Ui.Label();
        this.iLabel15 = new Elegant.Ui.Label();
        this.AddPictureBox = new System.Windows.Forms.PictureBox();
        this.txtEmail = new teldeVex.VALRARIXTextBox();
        this.txtHomeTel = new teldeVex.VALRARIXTextBox();
        this.iLabel3 = new Elegant.Ui.Label();
        this.txtContractMemo = new teldeVex.VALRARIXTextBox();
        this.iLabel16 = new Elegant.Ui.Label();
        this.iLabel6 = new Elegant.Ui.Label();
        this.iLabel21 = new Elegant.Ui.Label();
        this.txtAddress = new teldeVex.VALRARIXTextBox();
        this.txtLandTel = new teldeVex.VALRARIXTextBox();
        this.iLabel7 = new Elegant.Ui.Label();
        this.iLabel17 = new Elegant.Ui.Label();
        this.txtEmpName = new teldeVex.VALRARIXTextBox();
        this.txtEmpNo = new teldeVex.VALRARIXTextBox();
        this.tbpList = new Elegant.Ui.TabPage();
        this.grdList = new garreLix.VALRARIXListView();
        this.TALRIDEXView1 = new teldeVex.TALRIDEXView(this.components);
        this.tbpImage = new Elegant.Ui.TabPage();
        this.txtImageFile = new teldeVex.VALRARIXTextBox();
        this.iLabel0 = new Elegant.Ui.Label();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.tpgDetails.SuspendLayout();
        this.grpIDDetails.SuspendLayout();
        this.grpDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.AddPictureBox)).BeginInit();
        this.tbpList.SuspendLayout();
        this.grdList.SuspendLayout();
        this.tbpImage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(855, 33);
        // 
        // tbcContainer
        // 
        this.tbcContainer.Location = new System.Drawing.Point(7, 39);
        this.tbcContainer.Name = StringTable.elf(1331062357);
        this.tbcContainer.SelectedTabPage = this.tpgDetails;
        this.tbcContainer.Size = new System.Drawing.Size(841, 323);
        this.tbcContainer.TabIndex = 16;
        this.tbcContainer.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tbpList,
        this.tpgDetails,
        this.tbpImage});
        this.tbcContainer.Text = StringTable.elf(1331038982);
        // 
        // tpgDetails
        // 
        this.tpgDetails.ActiveControl = null;
        this.tpgDetails.Controls.Add(this.valraRixLabel3);
        this.tpgDetails.Controls.Add(this.valraRixLabel2);
        this.tpgDetails.Controls.Add(this.valraRixLabel1);
        this.tpgDetails.Controls.Add(this.lkupPMode);
        this.tpgDetails.Controls.Add(this.grpIDDetails);
        this.tpgDetails.Controls.Add(this.grpDetails);
        this.tpgDetails.Controls.Add(this.iLabel7);
        this.tpgDetails.Controls.Add(this.iLabel17);
        this.tpgDetails.Controls.Add(this.txtEmpName);
        this.tpgDetails.Controls.Add(this.txtEmpNo);
        this.tpgDetails.KeyTip = null;
        this.tpgDetails.Name = StringTable.elf(1331062376);
        this.tpgDetails.Size = new System.Drawing.Size(839, 301);
        this.tpgDetails.TabIndex = 1;
        this.tpgDetails.Text = StringTable.elf(1331062376);
        // 
        // valraRixLabel3
        // 
        this.valraRixLabel3.AutoSize = true;
        this.valraRixLabel3.Location = new System.Drawing.Point(301, 145);
        this.valraRixLabel3.Name = StringTable.elf(1331091577);
        this.valraRixLabel3.Size = new System.Drawing.Size(53, 14);
        this.valraRixLabel3.TabIndex = 22;
        this.valraRixLabel3.Text = StringTable.elf(1331059045);
        this.valraRixLabel3.Visible = false;
        // 
        // valraRixLabel2
        // 
        this.valraRixLabel2.AutoSize = true;
        this.valraRixLabel2.Location = new System.Drawing.Point(301, 107);
        this.valraRixLabel2.Name = StringTable.elf(1331091592);
        this.valraRixLabel2.Size = new System.Drawing.Size(53, 14);
        this.valraRixLabel2.TabIndex = 21;
        this.valraRixLabel2.Text = StringTable.elf(1331059045);
        this.valraRixLabel2.Visible = false;
        // 
        // valraRixLabel1
        // 
        this.valraRixLabel1.AutoSize = true;
        this.valraRixLabel1.Location = new System.Drawing.Point(306, 243);
        this.valraRixLabel1.Name = StringTable.elf(1331091608);
        this.valraRixLabel1.Size = new System.Drawing.Size(28, 14);
        this.valraRixLabel1.TabIndex = 17;
        this.valraRixLabel1.Text = StringTable.elf(1331084041);
        this.valraRixLabel1.Visible = false;
        // 
        // lkupPMode
        // 
        this.lkupPMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.lkupPMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.lkupPMode.BackColor = System.Drawing.Color.White;
        this.lkupPMode.DataType = teldeVex.FieldDataType.String;
        this.lkupPMode.FormattingEnabled = true;
        this.lkupPMode.Items.AddRange(new object[] {
        StringTable.elf(1331091627),
        StringTable.elf(1331091645),
        StringTable.elf(1331091638)});
        this.lkupPMode.Label = null;
        this.lkupPMode.Location = new System.Drawing.Point(93, 34);
        this.lkupPMode.Mandatory = false;
        this.lkupPMode.Name = StringTable.elf(1331091656);
        this.lkupPMode.ReadOnly = false;
        this.lkupPMode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.lkupPMode.Size = new System.Drawing.Size(45, 22);
        this.lkupPMode.TabIndex = 1;
        this.lkupPMode.SelectedIndexChanged += new System.EventHandler(this.lkupPosition_SelectedIndexChanged);
        // 
        // grpIDDetails
        // 
        this.grpIDDetails.Controls.Add(this.lkupObjType);
        this.grpIDDetails.Controls.Add(this.lkupPosition);
        this.grpIDDetails.Controls.Add(this.txtPosCode);
        this.grpIDDetails.Controls.Add(this.the_custcmb1);
        this.grpIDDetails.Controls.Add(this.iLabel2);
        this.grpIDDetails.Controls.Add(this.iLabel10);
        this.grpIDDetails.Controls.Add(this.iLabel1);
        this.grpIDDetails.Controls.Add(this.lkupDeptName);
        this.grpIDDetails.Controls.Add(this.txtJoinDate);
        this.grpIDDetails.Controls.Add(this.iLabel14);
        this.grpIDDetails.Controls.Add(this.iLabel11);
        this.grpIDDetails.Controls.Add(this.iLabel8);
        this.grpIDDetails.Controls.Add(this.txtMobile);
        this.grpIDDetails.Controls.Add(this.iLabel9);
        this.grpIDDetails.Controls.Add(this.iLabel12);
        this.grpIDDetails.Controls.Add(this.txtFax);
        this.grpIDDetails.Id = StringTable.elf(1331091674);
        this.grpIDDetails.Location = new System.Drawing.Point(8, 69);
        this.grpIDDetails.Name = StringTable.elf(1331050609);
        this.grpIDDetails.Size = new System.Drawing.Size(285, 224);
        this.grpIDDetails.TabIndex = 3;
        this.grpIDDetails.Text = StringTable.elf(1331092239);
        this.grpIDDetails.UseVisualThemeForForeground = false;
        // 
        // lkupObjType
        // 
        this.lkupObjType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.lkupObjType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.lkupObjType.BackColor = System.Drawing.Color.White;
        this.lkupObjType.DataType = teldeVex.FieldDataType.String;
        this.lkupObjType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.lkupObjType.FormattingEnabled = true;
        this.lkupObjType.Items.AddRange(new object[] {
        StringTable.elf(1331092268),
        StringTable.elf(1331092256)});
        this.lkupObjType.Label = StringTable.elf(1331092279);
        this.lkupObjType.Location = new System.Drawing.Point(100, 166);
        this.lkupObjType.Mandatory = true;
        this.lkupObjType.Name = StringTable.elf(1331092291);
        this.lkupObjType.ReadOnly = true;
        this.lkupObjType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.lkupObjType.Size = new System.Drawing.Size(145, 22);
        this.lkupObjType.TabIndex = 10;
        this.lkupObjType.SelectedIndexChanged += new System.EventHandler(this.lkupObjType_SelectedIndexChanged);
        // 
        // lkupPosition
        // 
        this.lkupPosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.lkupPosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.lkupPosition.BackColor = System.Drawing.Color.White;
        this.lkupPosition.DataType = teldeVex.FieldDataType.String;
        this.lkupPosition.FormattingEnabled = true;
        this.lkupPosition.Label = null;
        this.lkupPosition.Location = new System.Drawing.Point(100, 192);
        this.lkupPosition.Mandatory = false;
        this.lkupPosition.Name = StringTable.elf(1331092306);
        this.lkupPosition.ReadOnly = true;
        this.lkupPosition.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.lkupPosition.Size = new System.Drawing.Size(144, 22);
        this.lkupPosition.TabIndex = 11;
        this.lkupPosition.SelectedIndexChanged += new System.EventHandler(this.lkupPosition_SelectedIndexChanged);
        // 
        // txtPosCode
        // 
        this.txtPosCode.BackColor = System.Drawing.Color.White;
        this.txtPosCode.DataType = teldeVex.FieldDataType.String;
        this.txtPosCode.FormatString = string.Empty;
        this.txtPosCode.Label = null;
        this.txtPosCode.Location = new System.Drawing.Point(100, 70);
        this.txtPosCode.Mandatory = false;
        this.txtPosCode.Name = StringTable.elf(1331095843);
        this.txtPosCode.ReadOnly = true;
        this.txtPosCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPosCode.Size = new System.Drawing.Size(100, 20);
        this.txtPosCode.TabIndex = 6;
        this.txtPosCode.TabStop = false;
        // 
        // the_custcmb1
        // 
        this.the_custcmb1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.the_custcmb1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.the_custcmb1.BackColor = System.Drawing.Color.White;
        this.the_custcmb1.DataType = teldeVex.FieldDataType.String;
        this.the_custcmb1.FormattingEnabled = true;
        this.the_custcmb1.Label = StringTable.elf(1331095604);
        this.the_custcmb1.Location = new System.Drawing.Point(100, 18);
        this.the_custcmb1.Mandatory = true;
        this.the_custcmb1.MaxLength = 40;
        this.the_custcmb1.Name = StringTable.elf(1331092344);
        this.the_custcmb1.ReadOnly = true;
        this.the_custcmb1.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.the_custcmb1.Size = new System.Drawing.Size(144, 22);
        this.the_custcmb1.TabIndex = 4;
        this.the_custcmb1.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.the_custcmb1_CustomDropDown);
        // 
        // iLabel2
        // 
        this.iLabel2.Location = new System.Drawing.Point(10, 169);
        this.iLabel2.Name = StringTable.elf(1331081085);
        this.iLabel2.Size = new System.Drawing.Size(87, 14);
        this.iLabel2.TabIndex = 20;
        this.iLabel2.Text = StringTable.elf(1331092279);
        this.iLabel2.UseVisualThemeForForeground = false;
        // 
        // iLabel10
        // 
        this.iLabel10.Location = new System.Drawing.Point(9, 21);
        this.iLabel10.Name = StringTable.elf(1331048086);
        this.iLabel10.Size = new System.Drawing.Size(87, 14);
        this.iLabel10.TabIndex = 20;
        this.iLabel10.Text = StringTable.elf(1331095604);
        this.iLabel10.UseVisualThemeForForeground = false;
        // 
        // iLabel1
        // 
        this.iLabel1.Location = new System.Drawing.Point(9, 196);
        this.iLabel1.Name = StringTable.elf(1331065261);
        this.iLabel1.Size = new System.Drawing.Size(85, 14);
        this.iLabel1.TabIndex = 20;
        this.iLabel1.Text = StringTable.elf(1331092359);
        this.iLabel1.UseVisualThemeForForeground = false;
        // 
        // lkupDeptName
        // 
        this.lkupDeptName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.lkupDeptName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.lkupDeptName.BackColor = System.Drawing.Color.White;
        this.lkupDeptName.DataType = teldeVex.FieldDataType.String;
        this.lkupDeptName.FormattingEnabled = true;
        this.lkupDeptName.Label = StringTable.elf(1331092370);
        this.lkupDeptName.Location = new System.Drawing.Point(100, 44);
        this.lkupDeptName.Mandatory = true;
        this.lkupDeptName.MaxLength = 20;
        this.lkupDeptName.Name = StringTable.elf(1331092413);
        this.lkupDeptName.ReadOnly = false;
        this.lkupDeptName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.lkupDeptName.Size = new System.Drawing.Size(146, 22);
        this.lkupDeptName.TabIndex = 5;
        this.lkupDeptName.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.lkupDeptName_SelectByEnter);
        this.lkupDeptName.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.lkupDeptName_CustomDropDown);
        // 
        // txtJoinDate
        // 
        this.txtJoinDate.BackColor = System.Drawing.Color.White;
        this.txtJoinDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.txtJoinDate.Label = StringTable.elf(1331092425);
        this.txtJoinDate.Location = new System.Drawing.Point(100, 94);
        this.txtJoinDate.Mandatory = false;
        this.txtJoinDate.Name = StringTable.elf(1331092439);
        this.txtJoinDate.ReadOnly = false;
        this.txtJoinDate.Size = new System.Drawing.Size(104, 20);
        this.txtJoinDate.TabIndex = 7;
        // 
        // iLabel14
        // 
        this.iLabel14.Location = new System.Drawing.Point(9, 73);
        this.iLabel14.Name = StringTable.elf(1331043179);
        this.iLabel14.Size = new System.Drawing.Size(87, 14);
        this.iLabel14.TabIndex = 20;
        this.iLabel14.Text = StringTable.elf(1331098797);
        this.iLabel14.UseVisualThemeForForeground = false;
        // 
        // iLabel11
        // 
        this.iLabel11.Location = new System.Drawing.Point(9, 47);
        this.iLabel11.Name = StringTable.elf(1331043958);
        this.iLabel11.Size = new System.Drawing.Size(87, 14);
        this.iLabel11.TabIndex = 20;
        this.iLabel11.Text = StringTable.elf(1331092370);
        this.iLabel11.UseVisualThemeForForeground = false;
        // 
        // iLabel8
        // 
        this.iLabel8.Location = new System.Drawing.Point(9, 98);
        this.iLabel8.Name = StringTable.elf(1331044065);
        this.iLabel8.Size = new System.Drawing.Size(87, 14);
        this.iLabel8.TabIndex = 20;
        this.iLabel8.Text = StringTable.elf(1331092449);
        this.iLabel8.UseVisualThemeForForeground = false;
        // 
        // txtMobile
        // 
        this.txtMobile.BackColor = System.Drawing.Color.White;
        this.txtMobile.DataType = teldeVex.FieldDataType.String;
        this.txtMobile.FormatString = string.Empty;
        this.txtMobile.Label = StringTable.elf(1331091983);
        this.txtMobile.Location = new System.Drawing.Point(100, 118);
        this.txtMobile.Mandatory = false;
        this.txtMobile.MaxLength = 80;
        this.txtMobile.Name = StringTable.elf(1331091989);
        this.txtMobile.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtMobile.Size = new System.Drawing.Size(174, 20);
        this.txtMobile.TabIndex = 8;
        // 
        // iLabel9
        // 
        this.iLabel9.Location = new System.Drawing.Point(9, 122);
        this.iLabel9.Name = StringTable.elf(1331044045);
        this.iLabel9.Size = new System.Drawing.Size(85, 14);
        this.iLabel9.TabIndex = 20;
        this.iLabel9.Text = StringTable.elf(1331091983);
        this.iLabel9.UseVisualThemeForForeground = false;
        // 
        // iLabel12
        // 
        this.iLabel12.Location = new System.Drawing.Point(9, 145);
        this.iLabel12.Name = StringTable.elf(1331066373);
        this.iLabel12.Size = new System.Drawing.Size(78, 14);
        this.iLabel12.TabIndex = 20;
        this.iLabel12.Text = StringTable.elf(1331092006);
        this.iLabel12.UseVisualThemeForForeground = false;
        // 
        // txtFax
        // 
        this.txtFax.BackColor = System.Drawing.Color.White;
        this.txtFax.DataType = teldeVex.FieldDataType.String;
        this.txtFax.FormatString = string.Empty;
        this.txtFax.Label = StringTable.elf(1331092006);
        this.txtFax.Location = new System.Drawing.Point(100, 142);
        this.txtFax.Mandatory = false;
        this.txtFax.MaxLength = 20;
        this.txtFax.Name = StringTable.elf(1331093508);
        this.txtFax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtFax.Size = new System.Drawing.Size(174, 20);
        this.txtFax.TabIndex = 9;
        // 
        // grpDetails
        // 
        this.grpDetails.Controls.Add(this.btnContractMemo);
        this.grpDetails.Controls.Add(this.btnAdd);
        this.grpDetails.Controls.Add(this.txtDateofPermit);
        this.grpDetails.Controls.Add(this.iLabel22);
        this.grpDetails.Controls.Add(this.lkupMaritalStatus);
        this.grpDetails.Controls.Add(this.iLabel23);
        this.grpDetails.Controls.Add(this.iLabel15);
        this.grpDetails.Controls.Add(this.AddPictureBox);
        this.grpDetails.Controls.Add(this.txtEmail);
        this.grpDetails.Controls.Add(this.txtHomeTel);
        this.grpDetails.Controls.Add(this.iLabel3);
        this.grpDetails.Controls.Add(this.txtContractMemo);
        this.grpDetails.Controls.Add(this.iLabel16);
        this.grpDetails.Controls.Add(this.iLabel6);
        this.grpDetails.Controls.Add(this.iLabel21);
        this.grpDetails.Controls.Add(this.txtAddress);
        this.grpDetails.Controls.Add(this.txtLandTel);
        this.grpDetails.Id = StringTable.elf(1331092024);
        this.grpDetails.Location = new System.Drawing.Point(365, 5);
        this.grpDetails.Name = StringTable.elf(1331045496);
        this.grpDetails.Size = new System.Drawing.Size(465, 288);
        this.grpDetails.TabIndex = 12;
        this.grpDetails.Text = StringTable.elf(1331092077);
        this.grpDetails.UseVisualThemeForForeground = false;
        // 
        // btnContractMemo
        // 
        this.btnContractMemo.Id = StringTable.elf(1331092086);
        this.btnContractMemo.Location = new System.Drawing.Point(414, 127);
        this.btnContractMemo.Name = StringTable.elf(1331051090);
        this.btnContractMemo.Size = new System.Drawing.Size(40, 23);
        this.btnContractMemo.TabIndex = 20;
        this.btnContractMemo.Text = StringTable.elf(1331051121);
        this.btnContractMemo.Click += new System.EventHandler(this.btnContractMemo_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Id = StringTable.elf(1331092139);
        this.btnAdd.Location = new System.Drawing.Point(338, 127);
        this.btnAdd.Name = StringTable.elf(1331080831);
        this.btnAdd.Size = new System.Drawing.Size(72, 23);
        this.btnAdd.TabIndex = 20;
        this.btnAdd.Text = StringTable.elf(1331092188);
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // txtDateofPermit
        // 
        this.txtDateofPermit.BackColor = System.Drawing.Color.White;
        this.txtDateofPermit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.txtDateofPermit.Label = StringTable.elf(1331092200);
        this.txtDateofPermit.Location = new System.Drawing.Point(97, 16);
        this.txtDateofPermit.Mandatory = false;
        this.txtDateofPermit.Name = StringTable.elf(1331092212);
        this.txtDateofPermit.ReadOnly = false;
        this.txtDateofPermit.Size = new System.Drawing.Size(104, 20);
        this.txtDateofPermit.TabIndex = 13;
        // 
        // iLabel22
        // 
        this.iLabel22.Location = new System.Drawing.Point(10, 19);
        this.iLabel22.Name = StringTable.elf(1331044050);
        this.iLabel22.Size = new System.Drawing.Size(84, 14);
        this.iLabel22.TabIndex = 20;
        this.iLabel22.Text = StringTable.elf(1331086593);
        this.iLabel22.UseVisualThemeForForeground = false;
        // 
        // lkupMaritalStatus
        // 
        this.lkupMaritalStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.lkupMaritalStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.lkupMaritalStatus.BackColor = System.Drawing.Color.White;
        this.lkupMaritalStatus.DataType = teldeVex.FieldDataType.String;
        this.lkupMaritalStatus.FormattingEnabled = true;
        this.lkupMaritalStatus.Items.AddRange(new object[] {
        StringTable.elf(1331086636),
        StringTable.elf(1331086624),
        StringTable.elf(1331086644),
        StringTable.elf(1331086667),
        StringTable.elf(1331086686),
        StringTable.elf(1331086674),
        StringTable.elf(1331086694),
        StringTable.elf(1331086714),
        string.Empty});
        this.lkupMaritalStatus.Label = StringTable.elf(1331086734);
        this.lkupMaritalStatus.Location = new System.Drawing.Point(97, 42);
        this.lkupMaritalStatus.Mandatory = false;
        this.lkupMaritalStatus.Name = StringTable.elf(1331086744);
        this.lkupMaritalStatus.ReadOnly = true;
        this.lkupMaritalStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.lkupMaritalStatus.Size = new System.Drawing.Size(85, 22);
        this.lkupMaritalStatus.TabIndex = 14;
        // 
        // iLabel23
        // 
        this.iLabel23.Location = new System.Drawing.Point(10, 45);
        this.iLabel23.Name = StringTable.elf(1331065992);
        this.iLabel23.Size = new System.Drawing.Size(79, 14);
        this.iLabel23.TabIndex = 20;
        this.iLabel23.Text = StringTable.elf(1331086734);
        this.iLabel23.UseVisualThemeForForeground = false;
        // 
        // iLabel15
        // 
        this.iLabel15.Location = new System.Drawing.Point(10, 98);
        this.iLabel15.Name = StringTable.elf(1331048005);
        this.iLabel15.Size = new System.Drawing.Size(72, 14);
        this.iLabel15.TabIndex = 20;
        this.iLabel15.Text = StringTable.elf(1331086756);
        this.iLabel15.UseVisualThemeForForeground = false;
        // 
        // AddPictureBox
        // 
        this.AddPictureBox.BackColor = System.Drawing.Color.White;
        this.AddPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.AddPictureBox.Location = new System.Drawing.Point(338, 16);
        this.AddPictureBox.Name = StringTable.elf(1331086773);
        this.AddPictureBox.Size = new System.Drawing.Size(116, 105);
        this.AddPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.AddPictureBox.TabIndex = 53;
        this.AddPictureBox.TabStop = false;
        // 
        // txtEmail
        // 
        this.txtEmail.BackColor = System.Drawing.Color.White;
        this.txtEmail.DataType = teldeVex.FieldDataType.String;
        this.txtEmail.FormatString = string.Empty;
        this.txtEmail.Label = StringTable.elf(1331086788);
        this.txtEmail.Location = new System.Drawing.Point(97, 96);
        this.txtEmail.Mandatory = false;
        this.txtEmail.MaxLength = 60;
        this.txtEmail.Name = StringTable.elf(1331086811);
        this.txtEmail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtEmail.Size = new System.Drawing.Size(163, 20);
        this.txtEmail.TabIndex = 16;
        // 
        // txtHomeTel
        // 
        this.txtHomeTel.BackColor = System.Drawing.Color.White;
        this.txtHomeTel.DataType = teldeVex.FieldDataType.String;
        this.txtHomeTel.FormatString = string.Empty;
        this.txtHomeTel.Label = StringTable.elf(1331093684);
        this.txtHomeTel.Location = new System.Drawing.Point(97, 122);
        this.txtHomeTel.Mandatory = false;
        this.txtHomeTel.MaxLength = 60;
        this.txtHomeTel.Name = StringTable.elf(1331086827);
        this.txtHomeTel.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtHomeTel.Size = new System.Drawing.Size(163, 20);
        this.txtHomeTel.TabIndex = 17;
        // 
        // iLabel3
        // 
        this.iLabel3.AutoSize = false;
        this.iLabel3.Location = new System.Drawing.Point(10, 214);
        this.iLabel3.Name = StringTable.elf(1331048033);
        this.iLabel3.Size = new System.Drawing.Size(82, 26);
        this.iLabel3.TabIndex = 20;
        this.iLabel3.Text = StringTable.elf(1331086840);
        this.iLabel3.UseVisualThemeForForeground = false;
        // 
        // txtContractMemo
        // 
        this.txtContractMemo.BackColor = System.Drawing.Color.White;
        this.txtContractMemo.DataType = teldeVex.FieldDataType.String;
        this.txtContractMemo.FormatString = string.Empty;
        this.txtContractMemo.Label = StringTable.elf(1331080252);
        this.txtContractMemo.Location = new System.Drawing.Point(97, 70);
        this.txtContractMemo.Mandatory = false;
        this.txtContractMemo.MaxLength = 80;
        this.txtContractMemo.Name = StringTable.elf(1331080966);
        this.txtContractMemo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtContractMemo.Size = new System.Drawing.Size(163, 20);
        this.txtContractMemo.TabIndex = 15;
        // 
        // iLabel16
        // 
        this.iLabel16.Location = new System.Drawing.Point(10, 125);
        this.iLabel16.Name = StringTable.elf(1331066361);
        this.iLabel16.Size = new System.Drawing.Size(82, 14);
        this.iLabel16.TabIndex = 20;
        this.iLabel16.Text = StringTable.elf(1331086367);
        this.iLabel16.UseVisualThemeForForeground = false;
        // 
        // iLabel6
        // 
        this.iLabel6.AutoSize = false;
        this.iLabel6.Location = new System.Drawing.Point(10, 152);
        this.iLabel6.Name = StringTable.elf(1331051163);
        this.iLabel6.Size = new System.Drawing.Size(82, 26);
        this.iLabel6.TabIndex = 20;
        this.iLabel6.Text = StringTable.elf(1331086380);
        this.iLabel6.UseVisualThemeForForeground = false;
        // 
        // iLabel21
        // 
        this.iLabel21.Location = new System.Drawing.Point(10, 72);
        this.iLabel21.Name = StringTable.elf(1331046780);
        this.iLabel21.Size = new System.Drawing.Size(83, 14);
        this.iLabel21.TabIndex = 20;
        this.iLabel21.Text = StringTable.elf(1331080252);
        this.iLabel21.UseVisualThemeForForeground = false;
        // 
        // txtAddress
        // 
        this.txtAddress.BackColor = System.Drawing.Color.White;
        this.txtAddress.DataType = teldeVex.FieldDataType.String;
        this.txtAddress.FormatString = string.Empty;
        this.txtAddress.Label = StringTable.elf(1331086840);
        this.txtAddress.Location = new System.Drawing.Point(97, 210);
        this.txtAddress.Mandatory = false;
        this.txtAddress.MaxLength = 250;
        this.txtAddress.Multiline = true;
        this.txtAddress.Name = StringTable.elf(1331086390);
        this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtAddress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtAddress.Size = new System.Drawing.Size(230, 56);
        this.txtAddress.TabIndex = 19;
        // 
        // txtLandTel
        // 
        this.txtLandTel.BackColor = System.Drawing.Color.White;
        this.txtLandTel.DataType = teldeVex.FieldDataType.String;
        this.txtLandTel.FormatString = string.Empty;
        this.txtLandTel.Label = StringTable.elf(1331086401);
        this.txtLandTel.Location = new System.Drawing.Point(97, 148);
        this.txtLandTel.Mandatory = false;
        this.txtLandTel.MaxLength = 250;
        this.txtLandTel.Multiline = true;
        this.txtLandTel.Name = StringTable.elf(1331086441);
        this.txtLandTel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtLandTel.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtLandTel.Size = new System.Drawing.Size(230, 56);
        this.txtLandTel.TabIndex = 18;
        // 
        // iLabel7
        // 
        this.iLabel7.Location = new System.Drawing.Point(8, 11);
        this.iLabel7.Name = StringTable.elf(1331043984);
        this.iLabel7.Size = new System.Drawing.Size(79, 14);
        this.iLabel7.TabIndex = 20;
        this.iLabel7.Text = StringTable.elf(1331099052);
        this.iLabel7.UseVisualThemeForForeground = false;
        // 
        // iLabel17
        // 
        this.iLabel17.Location = new System.Drawing.Point(8, 38);
        this.iLabel17.Name = StringTable.elf(1331046184);
        this.iLabel17.Size = new System.Drawing.Size(81, 14);
        this.iLabel17.TabIndex = 20;
        this.iLabel17.Text = StringTable.elf(1331099008);
        this.iLabel17.UseVisualThemeForForeground = false;
        // 
        // txtEmpName
        // 
        this.txtEmpName.BackColor = System.Drawing.Color.White;
        this.txtEmpName.DataType = teldeVex.FieldDataType.String;
        this.txtEmpName.FormatString = string.Empty;
        this.txtEmpName.Label = StringTable.elf(1331099008);
        this.txtEmpName.Location = new System.Drawing.Point(143, 35);
        this.txtEmpName.Mandatory = true;
        this.txtEmpName.MaxLength = 50;
        this.txtEmpName.Name = StringTable.elf(1331086456);
        this.txtEmpName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtEmpName.Size = new System.Drawing.Size(213, 20);
        this.txtEmpName.TabIndex = 2;
        // 
        // txtEmpNo
        // 
        this.txtEmpNo.BackColor = System.Drawing.Color.White;
        this.txtEmpNo.DataType = teldeVex.FieldDataType.String;
        this.txtEmpNo.FormatString = string.Empty;
        this.txtEmpNo.Label = StringTable.elf(1331099052);
        this.txtEmpNo.Location = new System.Drawing.Point(93, 9);
        this.txtEmpNo.Mandatory = true;
        this.txtEmpNo.MaxLength = 15;
        this.txtEmpNo.Name = StringTable.elf(1331086475);
        this.txtEmpNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtEmpNo.Size = new System.Drawing.Size(110, 20);
        this.txtEmpNo.TabIndex = 0;
        // 
        // tbpList
        // 
        this.tbpList.ActiveControl = null;
        this.tbpList.Controls.Add(this.grdList);
        this.tbpList.KeyTip = null;
        this.tbpList.Name = StringTable.elf(1331060803);
        this.tbpList.Size = new System.Drawing.Size(839, 301);
        this.tbpList.TabIndex = 0;
        this.tbpList.Text = StringTable.elf(1331060803);
        // 
        // grdList
        // 
        this.grdList.BackColor = System.Drawing.Color.Transparent;
        this.grdList.ColTypes = null;
        this.grdList.Columns = null;
        this.grdList.Controls.Add(this.TALRIDEXView1);
        this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdList.Location = new System.Drawing.Point(0, 0);
        this.grdList.LocTitles = null;
        this.grdList.Name = StringTable.elf(1331060816);
        this.grdList.ShowContextMenu = false;
        this.grdList.Size = new System.Drawing.Size(839, 301);
        this.grdList.TabIndex = 18;
        this.grdList.Titles = null;
        // 
        // TALRIDEXView1
        // 
        this.TALRIDEXView1.BackColor = System.Drawing.Color.GhostWhite;
        this.TALRIDEXView1.FullRowSelect = true;
        this.TALRIDEXView1.GridLines = true;
        this.TALRIDEXView1.HideSelection = false;
        this.TALRIDEXView1.Location = new System.Drawing.Point(0, 51);
        this.TALRIDEXView1.Name = StringTable.elf(1331054158);
        this.TALRIDEXView1.Size = new System.Drawing.Size(551, 158);
        this.TALRIDEXView1.TabIndex = 1;
        this.TALRIDEXView1.Tag = StringTable.elf(1331054147);
        this.TALRIDEXView1.UseCompatibleStateImageBehavior = false;
        this.TALRIDEXView1.View = System.Windows.Forms.View.Details;
        this.TALRIDEXView1.VirtualMode = true;
        // 
        // tbpImage
        // 
        this.tbpImage.ActiveControl = null;
        this.tbpImage.Controls.Add(this.txtImageFile);
        this.tbpImage.KeyTip = null;
        this.tbpImage.Name = StringTable.elf(1331060838);
        this.tbpImage.Size = new System.Drawing.Size(839, 301);
        this.tbpImage.TabIndex = 2;
        this.tbpImage.Text = StringTable.elf(1331060855);
        // 
        // txtImageFile
        // 
        this.txtImageFile.BackColor = System.Drawing.Color.White;
        this.txtImageFile.DataType = teldeVex.FieldDataType.String;
        this.txtImageFile.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtImageFile.FormatString = string.Empty;
        this.txtImageFile.Label = null;
        this.txtImageFile.Location = new System.Drawing.Point(0, 0);
        this.txtImageFile.Mandatory = false;
        this.txtImageFile.MaxLength = 500;
        this.txtImageFile.Multiline = true;
        this.txtImageFile.Name = StringTable.elf(1331060875);
        this.txtImageFile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtImageFile.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtImageFile.Size = new System.Drawing.Size(839, 301);
        this.txtImageFile.TabIndex = 5;
        // 
        // iLabel0
        // 
        this.iLabel0.Location = new System.Drawing.Point(130, 10);
        this.iLabel0.Name = StringTable.elf(1331051140);
        this.iLabel0.Size = new System.Drawing.Size(77, 13);
        this.iLabel0.TabIndex = 20;
        this.iLabel0.Text = StringTable.elf(1331099052);
        this.iLabel0.UseVisualThemeForForeground = false;
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.FileName = StringTable.elf(1331051492);
        // 
        // EmployeeForm
        // 
        this.ClientSize = new System.Drawing.Size(855, 393);
        this.Controls.Add(this.tbcContainer);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331086490);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331086500);
        this.Load += new System.EventHandler(this.frmEmployee_Load);
        this.Controls.SetChildIndex(this.tbcContainer, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tpgDetails.ResumeLayout(false);
        this.tpgDetails.PerformLayout();
        this.grpIDDetails.ResumeLayout(false);
        this.grpIDDetails.PerformLayout();
        this.grpDetails.ResumeLayout(false);
        this.grpDetails.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.AddPictureBox)).EndInit();
        this.tbpList.ResumeLayout(false);
        this.grdList.ResumeLayout(false);
        this.tbpImage.ResumeLayout(false);
        this.tbpImage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private void frmEmployee_Load(object sender, EventArgs e)
    {
        // Titles, Columns and ColSeq are assigned before Init. The second Init argument has the
        // current company id appended to it.
        this.grdList.Titles = StringTable.elf(1331086516);
        this.grdList.Columns = StringTable.elf(1331087123);
        this.grdList.ColSeq = StringTable.elf(1331087188);
        this.grdList.Init(StringTable.elf(1331036717), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331037039));
        this.focusctrl = this.txtEmpNo;
        // FillPositions appends items and never clears the list, so it must run only once per
        // form.
        this.FillPositions();
        this.New();
        this.tbcContainer.SelectedTabPage = this.tbpList;
    }

    /// <summary>
    /// Any failure, from the dialog or from loading the file, is logged with its message and stack
    /// trace, and the user sees a warning.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.AddPictureBox.Load(this.openFileDialog1.FileName);
            }
        }
        catch (Exception ex)
        {
            Msg.WriteLog(ex.Message + StringTable.elf(1331051569) + ex.StackTrace);
            Msg.Warning(StringTable.elf(1331087202));
        }
    }

    private void lkupDeptName_CustomDropDown(object sender)
    {
        // ShowList returns the chosen rows or null. Only the first row is read: the name goes to
        // the combo, a code goes to txtPosCode and another value goes to the hidden
        // valraRixLabel2.
        DataRow[] rows = Department.ShowList(this.lkupDeptName, null);
        if (rows != null)
        {
            this.lkupDeptName.Text = rows[0][StringTable.elf(1331072216)].ToString();
            this.txtPosCode.Text = rows[0][StringTable.elf(1331098253)].ToString();
            this.valraRixLabel2.Text = rows[0][StringTable.elf(1331072197)].ToString();
        }
    }

    private void the_custcmb1_CustomDropDown(object sender)
    {
        // Same pattern as the department lookup: the first row fills the combo text and the hidden
        // valraRixLabel3.
        DataRow[] rows = Designation.ShowList(this.the_custcmb1);
        if (rows != null)
        {
            this.the_custcmb1.Text = rows[0][StringTable.elf(1331095573)].ToString();
            this.valraRixLabel3.Text = rows[0][StringTable.elf(1331087275)].ToString();
        }
    }

    /// <summary>
    /// Pressing Enter looks up the typed department for the current company. Empty text does
    /// nothing, and text that matches no row shows a warning and clears the combo.
    /// </summary>
    private void lkupDeptName_SelectByEnter()
    {
        if (this.lkupDeptName.Text != string.Empty)
        {
            // Single quotes are doubled so that the typed text stays inside its quoted literal in
            // the query.
            DataRow row = SQLQuery.GetRow(StringTable.elf(1331087289) + this.lkupDeptName.Text.Replace("'", "''") + StringTable.elf(1331037742) + UserProfile.compid, null);
            if (row != null)
            {
                this.lkupDeptName.Text = row[StringTable.elf(1331072216)].ToString();
                this.txtPosCode.Text = row[StringTable.elf(1331098253)].ToString();
                return;
            }
            Msg.Warning(StringTable.elf(1331087353));
            this.lkupDeptName.Text = string.Empty;
        }
    }

    /// <summary>
    /// The index is -1 when AfterNew clears the selection. Each item is an ObjStruct added by
    /// FillPositions, and its objid goes to the hidden valraRixLabel1, which AfterValidata checks.
    /// </summary>
    private void lkupPosition_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.lkupPosition.SelectedIndex == -1)
        {
            return;
        }
        ObjStruct item = (ObjStruct)this.lkupPosition.Items[this.lkupPosition.SelectedIndex];
        this.lkupPosition.Text = item.objname;
        this.valraRixLabel1.Text = item.objid.ToString();
    }

    /// <summary>
    /// Choosing the first object type clears both the position text and its stored id.
    /// </summary>
    private void lkupObjType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.lkupObjType.Text == StringTable.elf(1331092268))
        {
            this.lkupPosition.Text = string.Empty;
            this.valraRixLabel1.Text = string.Empty;
        }
    }

    public void AfterNew()
    {
        int docNo = 0;
        // With automatic numbering, NewID returns the display number and sets docNo through ref.
        // That number goes into curtab and the field is locked. Otherwise the field is editable
        // and 0 is stored.
        if (Document.IsAuto(StringTable.elf(1331086500)))
        {
            this.txtEmpNo.Text = Document.NewID(StringTable.elf(1331086500), ref docNo, string.Empty, true);
            this.curtab.SetValue(StringTable.elf(1331063847), docNo);
            this.txtEmpNo.ReadOnly = true;
        }
        else
        {
            this.txtEmpNo.ReadOnly = false;
            this.curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        this.AddPictureBox.Image = null;
        this.lkupMaritalStatus.Text = string.Empty;
        this.lkupPosition.SelectedIndex = -1;
    }

    public void Print()
    {
        ReportPrinter.PrintEmployeeReport();
    }

    public bool AfterValidata()
    {
        // For this object type, both the position text and its id in valraRixLabel1 are needed. The
        // field turns pink and validation fails without a message.
        if (this.lkupObjType.Text == StringTable.elf(1331092256))
        {
            if (this.lkupPosition.Text == string.Empty || this.valraRixLabel1.Text == string.Empty)
            {
                this.lkupPosition.BackColor = Color.Pink;
                return false;
            }
        }
        // For iMode 0 the number is drawn again here. The text box is overwritten when it differs,
        // so the number saved is the one from this call, not the one from AfterNew.
        if (this.iMode == 0)
        {
            int docNo = 0;
            if (Document.IsAuto(StringTable.elf(1331086500)))
            {
                string newId = Document.NewID(StringTable.elf(1331086500), ref docNo, string.Empty, true);
                this.curtab.SetValue(StringTable.elf(1331063847), docNo);
                if (this.txtEmpNo.Text != newId)
                {
                    this.txtEmpNo.Text = newId;
                }
            }
        }
        // The permit date must be at least 15 years before today. For example, a date 14 years
        // back is later than today minus 15 years, so a warning is shown and validation fails.
        if (DateTime.Today.AddYears(-15) < this.txtDateofPermit.Value)
        {
            Msg.Warning(StringTable.elf(1331086870));
            return false;
        }
        return true;
    }

    private void FillPositions()
    {
        // Each row becomes an ObjStruct holding an integer id and a name, which the position
        // handler reads back.
        SQLQuery query = new SQLQuery(true);
        query.Execute(StringTable.elf(1331086925), null);
        while (query.Read())
        {
            ObjStruct item = new ObjStruct();
            item.objid = query.GetInt32(StringTable.elf(1331086987));
            item.objname = query.GetString(StringTable.elf(1331087001));
            this.lkupPosition.Items.Add(item);
        }
    }

    /// <summary>
    /// Clears the picture box image if one is shown.
    /// </summary>
    private void btnContractMemo_Click(object sender, EventArgs e)
    {
        if (this.AddPictureBox.Image != null)
        {
            this.AddPictureBox.Image = null;
        }
    }

    #region Declaration

    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tbcContainer;
    private Elegant.Ui.TabPage tbpList;
    private Elegant.Ui.TabPage tpgDetails;
    private Elegant.Ui.Label iLabel0;
    private teldeVex.VALRARIXTextBox txtEmpNo;
    private Elegant.Ui.Label iLabel1;
    private Elegant.Ui.Label iLabel2;
    private teldeVex.VALRARIXTextBox txtEmpName;
    private Elegant.Ui.Label iLabel3;
    private teldeVex.VALRARIXTextBox txtMobile;
    private teldeVex.VALRARIXTextBox txtEmail;
    private Elegant.Ui.Label iLabel6;
    private Elegant.Ui.Label iLabel7;
    private Elegant.Ui.Label iLabel8;
    private teldeVex.VALRARIXTextBox txtLandTel;
    private Elegant.Ui.Label iLabel9;
    private teldeVex.VALRARIXTextBox txtHomeTel;
    private Elegant.Ui.Label iLabel10;
    private teldeVex.VALRARIXTextBox txtPosCode;
    private Elegant.Ui.Label iLabel11;
    private teldeVex.VALRARIXTextBox txtFax;
    private Elegant.Ui.Label iLabel12;
    private teldeVex.VALRARIXComboBox lkupPosition;
    private teldeVex.VALRARIXDateTimePicker txtJoinDate;
    private Elegant.Ui.Label iLabel14;
    private Elegant.Ui.Label iLabel15;
    private teldeVex.VALRARIXCustComboBox lkupDeptName;
    private Elegant.Ui.Label iLabel16;
    /// <summary>
    /// The image loaded through btnAdd and cleared by AfterNew and btnContractMemo.
    /// </summary>
    private System.Windows.Forms.PictureBox AddPictureBox;
    private teldeVex.VALRARIXComboBox lkupPMode;
    private Elegant.Ui.Label iLabel17;
    private Elegant.Ui.GroupBox grpIDDetails;
    private Elegant.Ui.GroupBox grpDetails;
    private VALRARIXListView grdList;
    private teldeVex.TALRIDEXView TALRIDEXView1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private Elegant.Ui.TabPage tbpImage;
    private teldeVex.VALRARIXTextBox txtImageFile;
    /// <summary>
    /// Hidden label that receives a value from the chosen designation row.
    /// </summary>
    private teldeVex.VALRARIXLabel valraRixLabel3;
    private Elegant.Ui.Label iLabel21;
    private teldeVex.VALRARIXTextBox txtAddress;
    private Elegant.Ui.Label iLabel22;
    private teldeVex.VALRARIXComboBox lkupMaritalStatus;
    private Elegant.Ui.Label iLabel23;
    private teldeVex.VALRARIXDateTimePicker txtDateofPermit;
    /// <summary>
    /// Hidden label that receives a value from the chosen department row.
    /// </summary>
    private teldeVex.VALRARIXLabel valraRixLabel2;
    private Elegant.Ui.Button btnAdd;
    private Elegant.Ui.Button btnContractMemo;
    private teldeVex.VALRARIXTextBox txtContractMemo;
    /// <summary>
    /// Hidden label holding the selected position's objid as text. An empty value fails validation
    /// for the object type that requires a position.
    /// </summary>
    private teldeVex.VALRARIXLabel valraRixLabel1;
    private teldeVex.VALRARIXCustComboBox the_custcmb1;
    private teldeVex.VALRARIXComboBox lkupObjType;

    #endregion
}
