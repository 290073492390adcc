using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using garreLix;

	sealed partial class EquipmentForm {
      private System.ComponentModel.IContainer components;
      private Elegant.Ui.TabControl tcEquip;
      private Elegant.Ui.TabPage tabList;
      private Elegant.Ui.TabPage tabGeneral;
      private Elegant.Ui.TabPage tabProperty;
      private teldeVex.VALRARIXTextBox itemTitle;
      private VALRARIXListView dgvEqup;
      private teldeVex.VALRARIXTextBox Remarks;
      private Elegant.Ui.Label equiplabel;
      private Elegant.Ui.Label gennolabel;
      private Elegant.Ui.Label deptlabel;
      private Elegant.Ui.Label catlabel;
      private Elegant.Ui.Label curbalqtylabel;
      private Elegant.Ui.Label curbalqtytitle;
      private Elegant.Ui.Label localize;
      private Elegant.Ui.Label clbatnolabel;
      private Elegant.Ui.Label equiprate;
      private Elegant.Ui.Label qtytitle;
      private Elegant.Ui.Label dirisub;
      private Elegant.Ui.Label dirisubcd;
      private teldeVex.VALRARIXDateTimePicker dtpKnockOff;
      private teldeVex.VALRARIXComboBox cboAuthorized;
      private teldeVex.VALRARIXCustComboBox cboUnits;
      private teldeVex.VALRARIXCustComboBox cboLocationName;
      private teldeVex.VALRARIXCustComboBox cboDepartment;
      private teldeVex.VALRARIXCustComboBox cboCategory;
      private teldeVex.VALRARIXTextBox txtItemType;
      private teldeVex.VALRARIXTextBox txtMaintenanceInterval;
      private teldeVex.VALRARIXTextBox clbatno;
      private teldeVex.VALRARIXTextBox txtSerialNo;
      private teldeVex.VALRARIXTextBox txtRate;
      private teldeVex.VALRARIXLabel lblUOM;
      private teldeVex.VALRARIXLabel lblLocationName;
      private teldeVex.VALRARIXLabel lblDepartment;
      private teldeVex.VALRARIXLabel lblCategory;
      private teldeVex.VALRARIXLabel lblManufacturer;
      private teldeVex.VALRARIXTextBox txtManufacturer;
      private teldeVex.VALRARIXCustComboBox cboManufacturer;
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
            this.tcEquip = new Elegant.Ui.TabControl();
            this.tabGeneral = new Elegant.Ui.TabPage();
            this.cboManufacturer = new teldeVex.VALRARIXCustComboBox();
            this.txtManufacturer = new teldeVex.VALRARIXTextBox();
            this.lblManufacturer = new teldeVex.VALRARIXLabel();
            this.lblUOM = new teldeVex.VALRARIXLabel();
            this.lblLocationName = new teldeVex.VALRARIXLabel();
            this.lblDepartment = new teldeVex.VALRARIXLabel();
            this.lblCategory = new teldeVex.VALRARIXLabel();
            this.equiplabel = new Elegant.Ui.Label();
            this.gennolabel = new Elegant.Ui.Label();
            this.deptlabel = new Elegant.Ui.Label();
            this.catlabel = new Elegant.Ui.Label();
            this.curbalqtylabel = new Elegant.Ui.Label();
            this.curbalqtytitle = new Elegant.Ui.Label();
            this.localize = new Elegant.Ui.Label();
            this.clbatnolabel = new Elegant.Ui.Label();
            this.equiprate = new Elegant.Ui.Label();
            this.qtytitle = new Elegant.Ui.Label();
            this.dirisub = new Elegant.Ui.Label();
            this.dirisubcd = new Elegant.Ui.Label();
            this.itemTitle = new teldeVex.VALRARIXTextBox();
            this.dtpKnockOff = new teldeVex.VALRARIXDateTimePicker();
            this.cboAuthorized = new teldeVex.VALRARIXComboBox();
            this.cboUnits = new teldeVex.VALRARIXCustComboBox();
            this.cboLocationName = new teldeVex.VALRARIXCustComboBox();
            this.cboDepartment = new teldeVex.VALRARIXCustComboBox();
            this.cboCategory = new teldeVex.VALRARIXCustComboBox();
            this.txtItemType = new teldeVex.VALRARIXTextBox();
            this.txtMaintenanceInterval = new teldeVex.VALRARIXTextBox();
            this.clbatno = new teldeVex.VALRARIXTextBox();
            this.txtSerialNo = new teldeVex.VALRARIXTextBox();
            this.txtRate = new teldeVex.VALRARIXTextBox();
            this.tabList = new Elegant.Ui.TabPage();
            this.dgvEqup = new VALRARIXListView();
            this.tabProperty = new Elegant.Ui.TabPage();
            this.Remarks = new teldeVex.VALRARIXTextBox();
            this.tabGeneral.SuspendLayout();
            this.tabList.SuspendLayout();
            this.tabProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(618, 33);
            // 
            // tcEquip
            // 
            this.tcEquip.Location = new System.Drawing.Point(5, 41);
            this.tcEquip.Name = "tcEquip";
            this.tcEquip.SelectedTabPage = this.tabGeneral;
            this.tcEquip.Size = new System.Drawing.Size(605, 391);
            this.tcEquip.TabIndex = 16;
            this.tcEquip.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabList,
            this.tabGeneral,
            this.tabProperty});
            this.tcEquip.Text = "tabControl1";
            // 
            // tabGeneral
            // 
            this.tabGeneral.ActiveControl = null;
            this.tabGeneral.Controls.Add(this.txtManufacturer);
            this.tabGeneral.Controls.Add(this.cboManufacturer);
            this.tabGeneral.Controls.Add(this.lblManufacturer);
            this.tabGeneral.Controls.Add(this.lblUOM);
            this.tabGeneral.Controls.Add(this.lblLocationName);
            this.tabGeneral.Controls.Add(this.lblDepartment);
            this.tabGeneral.Controls.Add(this.lblCategory);
            this.tabGeneral.Controls.Add(this.localize);
            this.tabGeneral.Controls.Add(this.clbatnolabel);
            this.tabGeneral.Controls.Add(this.dirisubcd);
            this.tabGeneral.Controls.Add(this.dirisub);
            this.tabGeneral.Controls.Add(this.qtytitle);
            this.tabGeneral.Controls.Add(this.equiprate);
            this.tabGeneral.Controls.Add(this.equiplabel);
            this.tabGeneral.Controls.Add(this.gennolabel);
            this.tabGeneral.Controls.Add(this.deptlabel);
            this.tabGeneral.Controls.Add(this.catlabel);
            this.tabGeneral.Controls.Add(this.curbalqtylabel);
            this.tabGeneral.Controls.Add(this.curbalqtytitle);
            this.tabGeneral.Controls.Add(this.dtpKnockOff);
            this.tabGeneral.Controls.Add(this.cboAuthorized);
            this.tabGeneral.Controls.Add(this.cboUnits);
            this.tabGeneral.Controls.Add(this.cboLocationName);
            this.tabGeneral.Controls.Add(this.cboDepartment);
            this.tabGeneral.Controls.Add(this.cboCategory);
            this.tabGeneral.Controls.Add(this.txtRate);
            this.tabGeneral.Controls.Add(this.itemTitle);
            this.tabGeneral.Controls.Add(this.txtMaintenanceInterval);
            this.tabGeneral.Controls.Add(this.clbatno);
            this.tabGeneral.Controls.Add(this.txtItemType);
            this.tabGeneral.Controls.Add(this.txtSerialNo);
            this.tabGeneral.KeyTip = null;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(603, 369);
            this.tabGeneral.TabIndex = 1;
            this.tabGeneral.Text = "General";
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboManufacturer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboManufacturer.BackColor = System.Drawing.Color.White;
            this.cboManufacturer.DataType = teldeVex.FieldDataType.String;
            this.cboManufacturer.FormattingEnabled = true;
            this.cboManufacturer.Label = null;
            this.cboManufacturer.Location = new System.Drawing.Point(144, 139);
            this.cboManufacturer.Mandatory = false;
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.ReadOnly = false;
            this.cboManufacturer.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboManufacturer.Size = new System.Drawing.Size(100, 22);
            this.cboManufacturer.TabIndex = 23;
            this.cboManufacturer.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboManufacturer_SelectByEnter);
            this.cboManufacturer.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboManufacturer_CustomDropDown);
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.BackColor = System.Drawing.Color.White;
            this.txtManufacturer.DataType = teldeVex.FieldDataType.String;
            this.txtManufacturer.FormatString = "";
            this.txtManufacturer.Label = null;
            this.txtManufacturer.Location = new System.Drawing.Point(250, 139);
            this.txtManufacturer.Mandatory = false;
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtManufacturer.Size = new System.Drawing.Size(168, 20);
            this.txtManufacturer.TabIndex = 24;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(508, 268);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(34, 14);
            this.lblManufacturer.TabIndex = 22;
            this.lblManufacturer.Text = "XXXX";
            this.lblManufacturer.Visible = false;
            // 
            // lblUOM
            // 
            this.lblUOM.AutoSize = true;
            this.lblUOM.Location = new System.Drawing.Point(519, 230);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(32, 14);
            this.lblUOM.TabIndex = 22;
            this.lblUOM.Text = "PICs";
            this.lblUOM.Visible = false;
            // 
            // lblLocationName
            // 
            this.lblLocationName.AutoSize = true;
            this.lblLocationName.Location = new System.Drawing.Point(519, 206);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Size = new System.Drawing.Size(52, 14);
            this.lblLocationName.TabIndex = 22;
            this.lblLocationName.Text = "XXXXXX";
            this.lblLocationName.Visible = false;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(519, 174);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(36, 14);
            this.lblDepartment.TabIndex = 22;
            this.lblDepartment.Text = "Code";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(519, 129);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(56, 14);
            this.lblCategory.TabIndex = 22;
            this.lblCategory.Text = "Category";
            this.lblCategory.Visible = false;
            // 
            // equiplabel
            // 
            this.equiplabel.Location = new System.Drawing.Point(11, 142);
            this.equiplabel.Name = "equiplabel";
            this.equiplabel.Size = new System.Drawing.Size(125, 14);
            this.equiplabel.TabIndex = 21;
            this.equiplabel.Text = "Equipment Category";
            // 
            // gennolabel
            // 
            this.gennolabel.Location = new System.Drawing.Point(11, 114);
            this.gennolabel.Name = "gennolabel";
            this.gennolabel.Size = new System.Drawing.Size(125, 14);
            this.gennolabel.TabIndex = 21;
            this.gennolabel.Text = "Equipment Code";
            // 
            // deptlabel
            // 
            this.deptlabel.Location = new System.Drawing.Point(11, 88);
            this.deptlabel.Name = "deptlabel";
            this.deptlabel.Size = new System.Drawing.Size(132, 14);
            this.deptlabel.TabIndex = 21;
            this.deptlabel.Text = "Date";
            // 
            // catlabel
            // 
            this.catlabel.Location = new System.Drawing.Point(11, 62);
            this.catlabel.Name = "catlabel";
            this.catlabel.Size = new System.Drawing.Size(132, 14);
            this.catlabel.TabIndex = 21;
            this.catlabel.Text = "Remarks";
            // 
            // curbalqtylabel
            // 
            this.curbalqtylabel.Location = new System.Drawing.Point(11, 36);
            this.curbalqtylabel.Name = "curbalqtylabel";
            this.curbalqtylabel.Size = new System.Drawing.Size(132, 14);
            this.curbalqtylabel.TabIndex = 21;
            this.curbalqtylabel.Text = "Equipment Name";
            // 
            // curbalqtytitle
            // 
            this.curbalqtytitle.Location = new System.Drawing.Point(11, 9);
            this.curbalqtytitle.Name = "curbalqtytitle";
            this.curbalqtytitle.Size = new System.Drawing.Size(133, 14);
            this.curbalqtytitle.TabIndex = 21;
            this.curbalqtytitle.Text = "Item Code";
            // 
            // locationlabel
            // 
            this.localize.Location = new System.Drawing.Point(11, 307);
            this.localize.Name = "locationlabel";
            this.localize.Size = new System.Drawing.Size(132, 14);
            this.localize.TabIndex = 21;
            this.localize.Text = "Location";
            // 
            // clbatnolabel
            // 
            this.clbatnolabel.Location = new System.Drawing.Point(11, 281);
            this.clbatnolabel.Name = "clbatnolabel";
            this.clbatnolabel.Size = new System.Drawing.Size(132, 14);
            this.clbatnolabel.TabIndex = 21;
            this.clbatnolabel.Text = "Serial No.";
            // 
            // expdatelabel
            // 
            this.equiprate.Location = new System.Drawing.Point(11, 171);
            this.equiprate.Name = "expdatelabel";
            this.equiprate.Size = new System.Drawing.Size(132, 14);
            this.equiprate.TabIndex = 21;
            this.equiprate.Text = "Rate (Hourly)";
            // 
            // qtytitle
            // 
            this.qtytitle.Location = new System.Drawing.Point(11, 199);
            this.qtytitle.Name = "qtytitle";
            this.qtytitle.Size = new System.Drawing.Size(132, 14);
            this.qtytitle.TabIndex = 21;
            this.qtytitle.Text = "Maintenance Interval";
            // 
            // dirisub
            // 
            this.dirisub.Location = new System.Drawing.Point(11, 228);
            this.dirisub.Name = "dirisub";
            this.dirisub.Size = new System.Drawing.Size(132, 14);
            this.dirisub.TabIndex = 21;
            this.dirisub.Text = "Purchase Date";
            // 
            // dirisubcd
            // 
            this.dirisubcd.Location = new System.Drawing.Point(11, 254);
            this.dirisubcd.Name = "dirisubcd";
            this.dirisubcd.Size = new System.Drawing.Size(132, 14);
            this.dirisubcd.TabIndex = 21;
            this.dirisubcd.Text = "Item Type";
            // 
            // itemTitle
            // 
            this.itemTitle.BackColor = System.Drawing.Color.White;
            this.itemTitle.DataType = teldeVex.FieldDataType.Numeric;
            this.itemTitle.FormatString = "";
            this.itemTitle.Label = null;
            this.itemTitle.Location = new System.Drawing.Point(144, 277);
            this.itemTitle.Mandatory = false;
            this.itemTitle.Name = "itemTitle";
            this.itemTitle.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.itemTitle.Size = new System.Drawing.Size(100, 20);
            this.itemTitle.TabIndex = 10;
            // 
            // expdateTitle
            // 
            this.dtpKnockOff.BackColor = System.Drawing.Color.White;
            this.dtpKnockOff.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKnockOff.Label = null;
            this.dtpKnockOff.Location = new System.Drawing.Point(144, 85);
            this.dtpKnockOff.Mandatory = false;
            this.dtpKnockOff.Name = "expdateTitle";
            this.dtpKnockOff.ReadOnly = false;
            this.dtpKnockOff.Size = new System.Drawing.Size(100, 20);
            this.dtpKnockOff.TabIndex = 3;
            // 
            // cboAuthorized
            // 
            this.cboAuthorized.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboAuthorized.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAuthorized.BackColor = System.Drawing.Color.White;
            this.cboAuthorized.DataType = teldeVex.FieldDataType.String;
            this.cboAuthorized.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuthorized.FormattingEnabled = true;
            this.cboAuthorized.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cboAuthorized.Label = null;
            this.cboAuthorized.Location = new System.Drawing.Point(144, 303);
            this.cboAuthorized.Mandatory = false;
            this.cboAuthorized.Name = "cboAuthorized";
            this.cboAuthorized.ReadOnly = false;
            this.cboAuthorized.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboAuthorized.Size = new System.Drawing.Size(100, 22);
            this.cboAuthorized.TabIndex = 11;
            // 
            // cboUnits
            // 
            this.cboUnits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboUnits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnits.BackColor = System.Drawing.Color.White;
            this.cboUnits.DataType = teldeVex.FieldDataType.String;
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Label = null;
            this.cboUnits.Location = new System.Drawing.Point(144, 223);
            this.cboUnits.Mandatory = false;
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.ReadOnly = true;
            this.cboUnits.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboUnits.Size = new System.Drawing.Size(100, 22);
            this.cboUnits.TabIndex = 8;
            this.cboUnits.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboUnits_CustomDropDown);
            // 
            // cboLocationName
            // 
            this.cboLocationName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboLocationName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLocationName.BackColor = System.Drawing.Color.White;
            this.cboLocationName.DataType = teldeVex.FieldDataType.String;
            this.cboLocationName.FormattingEnabled = true;
            this.cboLocationName.Label = null;
            this.cboLocationName.Location = new System.Drawing.Point(144, 195);
            this.cboLocationName.Mandatory = false;
            this.cboLocationName.Name = "cboLocationName";
            this.cboLocationName.ReadOnly = true;
            this.cboLocationName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboLocationName.Size = new System.Drawing.Size(192, 22);
            this.cboLocationName.TabIndex = 7;
            this.cboLocationName.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboLocationName_CustomDropDown);
            // 
            // cboDepartment
            // 
            this.cboDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDepartment.BackColor = System.Drawing.Color.White;
            this.cboDepartment.DataType = teldeVex.FieldDataType.String;
            this.cboDepartment.FormattingEnabled = true;
            this.cboDepartment.Label = null;
            this.cboDepartment.Location = new System.Drawing.Point(144, 167);
            this.cboDepartment.Mandatory = false;
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.ReadOnly = true;
            this.cboDepartment.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboDepartment.Size = new System.Drawing.Size(190, 22);
            this.cboDepartment.TabIndex = 6;
            this.cboDepartment.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboDepartment_CustomDropDown);
            // 
            // cboCategory
            // 
            this.cboCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCategory.BackColor = System.Drawing.Color.White;
            this.cboCategory.DataType = teldeVex.FieldDataType.String;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Label = "XXXX";
            this.cboCategory.Location = new System.Drawing.Point(144, 111);
            this.cboCategory.Mandatory = true;
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.ReadOnly = false;
            this.cboCategory.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboCategory.Size = new System.Drawing.Size(100, 22);
            this.cboCategory.TabIndex = 4;
            this.cboCategory.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboCategory_SelectByEnter);
            this.cboCategory.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboCategory_CustomDropDown);
            // 
            // itemName
            // 
            this.txtItemType.BackColor = System.Drawing.Color.White;
            this.txtItemType.DataType = teldeVex.FieldDataType.String;
            this.txtItemType.FormatString = "";
            this.txtItemType.Label = "Item Name";
            this.txtItemType.Location = new System.Drawing.Point(144, 33);
            this.txtItemType.Mandatory = true;
            this.txtItemType.Name = "itemName";
            this.txtItemType.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtItemType.Size = new System.Drawing.Size(274, 20);
            this.txtItemType.TabIndex = 1;
            // 
            // txtMaintenanceInterval
            // 
            this.txtMaintenanceInterval.BackColor = System.Drawing.Color.White;
            this.txtMaintenanceInterval.DataType = teldeVex.FieldDataType.Numeric;
            this.txtMaintenanceInterval.FormatString = "";
            this.txtMaintenanceInterval.Label = null;
            this.txtMaintenanceInterval.Location = new System.Drawing.Point(144, 251);
            this.txtMaintenanceInterval.Mandatory = false;
            this.txtMaintenanceInterval.Name = "txtMaintenanceInterval";
            this.txtMaintenanceInterval.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtMaintenanceInterval.Size = new System.Drawing.Size(100, 20);
            this.txtMaintenanceInterval.TabIndex = 9;
            // 
            // clbatno
            // 
            this.clbatno.BackColor = System.Drawing.Color.White;
            this.clbatno.DataType = teldeVex.FieldDataType.String;
            this.clbatno.FormatString = "";
            this.clbatno.Label = "";
            this.clbatno.Location = new System.Drawing.Point(144, 59);
            this.clbatno.Mandatory = false;
            this.clbatno.Name = "clbatno";
            this.clbatno.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.clbatno.Size = new System.Drawing.Size(190, 20);
            this.clbatno.TabIndex = 2;
            // 
            // txteqpno
            // 
            this.txtSerialNo.BackColor = System.Drawing.Color.White;
            this.txtSerialNo.DataType = teldeVex.FieldDataType.String;
            this.txtSerialNo.FormatString = "";
            this.txtSerialNo.Label = "Code";
            this.txtSerialNo.Location = new System.Drawing.Point(144, 7);
            this.txtSerialNo.Mandatory = true;
            this.txtSerialNo.MaxLength = 15;
            this.txtSerialNo.Name = "txteqpno";
            this.txtSerialNo.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtSerialNo.Size = new System.Drawing.Size(100, 20);
            this.txtSerialNo.TabIndex = 0;
            // 
            // rate
            // 
            this.txtRate.BackColor = System.Drawing.Color.White;
            this.txtRate.DataType = teldeVex.FieldDataType.String;
            this.txtRate.FormatString = "";
            this.txtRate.Label = "Category";
            this.txtRate.Location = new System.Drawing.Point(250, 111);
            this.txtRate.Mandatory = true;
            this.txtRate.Name = "rate";
            this.txtRate.ReadOnly = true;
            this.txtRate.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtRate.Size = new System.Drawing.Size(168, 20);
            this.txtRate.TabIndex = 5;
            // 
            // tabList
            // 
            this.tabList.ActiveControl = null;
            this.tabList.Controls.Add(this.dgvEqup);
            this.tabList.KeyTip = null;
            this.tabList.Name = "tabList";
            this.tabList.Size = new System.Drawing.Size(603, 369);
            this.tabList.TabIndex = 0;
            this.tabList.Text = "List";
            // 
            // dgvEqup
            // 
            this.dgvEqup.BackColor = System.Drawing.Color.Transparent;
            this.dgvEqup.ColTypes = null;
            this.dgvEqup.Columns = null;
            this.dgvEqup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEqup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvEqup.Location = new System.Drawing.Point(0, 0);
            this.dgvEqup.LocTitles = null;
            this.dgvEqup.Name = "dgvEqup";
            this.dgvEqup.ShowContextMenu = false;
            this.dgvEqup.Size = new System.Drawing.Size(603, 369);
            this.dgvEqup.TabIndex = 17;
            this.dgvEqup.Titles = null;
            // 
            // tabProperty
            // 
            this.tabProperty.ActiveControl = null;
            this.tabProperty.Controls.Add(this.Remarks);
            this.tabProperty.KeyTip = null;
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Size = new System.Drawing.Size(603, 369);
            this.tabProperty.TabIndex = 2;
            this.tabProperty.Text = "Property";
            // 
            // Remarks
            // 
            this.Remarks.BackColor = System.Drawing.Color.White;
            this.Remarks.DataType = teldeVex.FieldDataType.String;
            this.Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Remarks.FormatString = "";
            this.Remarks.Label = null;
            this.Remarks.Location = new System.Drawing.Point(0, 0);
            this.Remarks.Mandatory = false;
            this.Remarks.MaxLength = 1000;
            this.Remarks.Multiline = true;
            this.Remarks.Name = "Remarks";
            this.Remarks.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.Remarks.Size = new System.Drawing.Size(603, 369);
            this.Remarks.TabIndex = 12;
            // 
            // Equipment
            // 
            this.ClientSize = new System.Drawing.Size(618, 462);
            this.Controls.Add(this.tcEquip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Equipment";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "Equipment";
            this.Load += new System.EventHandler(this.Init);
            this.Controls.SetChildIndex(this.tcEquip, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabList.ResumeLayout(false);
            this.tabProperty.ResumeLayout(false);
            this.tabProperty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
