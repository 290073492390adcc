using System;
using System.Windows.Forms;
using System.Drawing;

using FlexCell;
using garreLix;
using teldeVex;
using System.Collections.Generic;

public sealed partial class EquipUsageForm : BaseForm
{
    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabDetail = new Elegant.Ui.TabPage();
        this.cboEquip = new DropDownComboBox(this.components);
        this.lblDeptID = new teldeVex.VALRARIXLabel();
        this.lblContractID = new teldeVex.VALRARIXLabel();
        this.lblRefID = new teldeVex.VALRARIXLabel();
        this.btnInsert = new Elegant.Ui.Button();
        this.grdDetail = new garreLix.RSFlexGrid();
        this.lblDept = new Elegant.Ui.Label();
        this.lblContract = new Elegant.Ui.Label();
        this.txtContractName = new teldeVex.VALRARIXTextBox();
        this.txtDeptName = new teldeVex.VALRARIXTextBox();
        this.txtExportNo = new teldeVex.VALRARIXTextBox();
        this.cboDept = new teldeVex.VALRARIXCustComboBox();
        this.cboContract = new teldeVex.VALRARIXCustComboBox();
        this.lblExportNo = new Elegant.Ui.Label();
        this.lblEquipID = new Elegant.Ui.Label();
        this.dtpUsageDate = new teldeVex.VALRARIXDateTimePicker();
        this.lblUsageDate = new Elegant.Ui.Label();
        this.txtDocNo = new teldeVex.VALRARIXTextBox();
        this.lblDocNo = new Elegant.Ui.Label();
        this.tabList = new Elegant.Ui.TabPage();
        this.lvList = new garreLix.VALRARIXListView();
        this.tabNote = new Elegant.Ui.TabPage();
        this.txtNote = new teldeVex.VALRARIXTextBox();
        this.tabDetail.SuspendLayout();
        this.tabList.SuspendLayout();
        this.tabNote.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(733, 33);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(5, 43);
        this.tabMain.Name = "tabMain";
        this.tabMain.SelectedTabPage = this.tabDetail;
        this.tabMain.Size = new System.Drawing.Size(719, 402);
        this.tabMain.TabIndex = 16;
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabList,
        this.tabDetail,
        this.tabNote});
        this.tabMain.Text = "tabControl1";
        // 
        // tabDetail
        // 
        this.tabDetail.ActiveControl = null;
        this.tabDetail.Controls.Add(this.cboEquip);
        this.tabDetail.Controls.Add(this.lblDeptID);
        this.tabDetail.Controls.Add(this.lblContractID);
        this.tabDetail.Controls.Add(this.lblRefID);
        this.tabDetail.Controls.Add(this.btnInsert);
        this.tabDetail.Controls.Add(this.grdDetail);
        this.tabDetail.Controls.Add(this.lblDept);
        this.tabDetail.Controls.Add(this.lblContract);
        this.tabDetail.Controls.Add(this.txtContractName);
        this.tabDetail.Controls.Add(this.txtDeptName);
        this.tabDetail.Controls.Add(this.txtExportNo);
        this.tabDetail.Controls.Add(this.cboDept);
        this.tabDetail.Controls.Add(this.cboContract);
        this.tabDetail.Controls.Add(this.lblExportNo);
        this.tabDetail.Controls.Add(this.lblEquipID);
        this.tabDetail.Controls.Add(this.dtpUsageDate);
        this.tabDetail.Controls.Add(this.lblUsageDate);
        this.tabDetail.Controls.Add(this.txtDocNo);
        this.tabDetail.Controls.Add(this.lblDocNo);
        this.tabDetail.KeyTip = null;
        this.tabDetail.Name = "tabPage2";
        this.tabDetail.Size = new System.Drawing.Size(717, 380);
        this.tabDetail.TabIndex = 1;
        this.tabDetail.Text = "tabPage2";
        // 
        // cboEquip
        // 
        this.cboEquip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboEquip.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboEquip.BackColor = System.Drawing.Color.White;
        this.cboEquip.DataType = teldeVex.FieldDataType.String;
        this.cboEquip.FormattingEnabled = true;
        this.cboEquip.Label = "Mã thiết bị";
        this.cboEquip.Location = new System.Drawing.Point(80, 60);
        this.cboEquip.Mandatory = true;
        this.cboEquip.Name = "valrarixCustomCombobox1";
        this.cboEquip.ReadOnly = false;
        this.cboEquip.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboEquip.Size = new System.Drawing.Size(94, 22);
        this.cboEquip.TabIndex = 2;
        this.cboEquip.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboEquip_CustomDropDown);
        // 
        // lblDeptID
        // 
        this.lblDeptID.AutoSize = true;
        this.lblDeptID.Location = new System.Drawing.Point(485, 87);
        this.lblDeptID.Name = "Label17";
        this.lblDeptID.Size = new System.Drawing.Size(53, 14);
        this.lblDeptID.TabIndex = 34;
        this.lblDeptID.Text = "AccountID";
        this.lblDeptID.Visible = false;
        // 
        // lblContractID
        // 
        this.lblContractID.AutoSize = true;
        this.lblContractID.Location = new System.Drawing.Point(386, 87);
        this.lblContractID.Name = "Label16";
        this.lblContractID.Size = new System.Drawing.Size(53, 14);
        this.lblContractID.TabIndex = 34;
        this.lblContractID.Text = "AccountID";
        this.lblContractID.Visible = false;
        // 
        // lblRefID
        // 
        this.lblRefID.AutoSize = true;
        this.lblRefID.Location = new System.Drawing.Point(282, 87);
        this.lblRefID.Name = "Label15";
        this.lblRefID.Size = new System.Drawing.Size(53, 14);
        this.lblRefID.TabIndex = 34;
        this.lblRefID.Text = "AccountID";
        this.lblRefID.Visible = false;
        // 
        // btnInsert
        // 
        this.btnInsert.Id = "40";
        this.btnInsert.Location = new System.Drawing.Point(7, 348);
        this.btnInsert.Name = "btnInsert";
        this.btnInsert.Size = new System.Drawing.Size(75, 27);
        this.btnInsert.TabIndex = 9;
        this.btnInsert.Text = "Chèn thêm";
        this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
        // 
        // grdDetail
        // 
        this.grdDetail.AutoAddCheckCols = "";
        this.grdDetail.AutoAddRow = true;
        this.grdDetail.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdDetail.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdDetail.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdDetail.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdDetail.Cols = 3;
        this.grdDetail.EditDataSource = string.Empty;
        this.grdDetail.FixedCols = 1;
        this.grdDetail.FixedRows = 1;
        this.grdDetail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdDetail.ForeignKey = string.Empty;
        this.grdDetail.KeyIndex = 0;
        this.grdDetail.Location = new System.Drawing.Point(7, 126);
        this.grdDetail.MultiSelect = false;
        this.grdDetail.Name = "croGrid1";
        this.grdDetail.Rows = 3;
        this.grdDetail.Size = new System.Drawing.Size(697, 215);
        this.grdDetail.TabIndex = 8;
        this.grdDetail.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grdDetail_KeyDown);
        this.grdDetail.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdDetail_ButtonClick);
        // 
        // lblDept
        // 
        this.lblDept.Location = new System.Drawing.Point(336, 40);
        this.lblDept.Name = "Label10";
        this.lblDept.Size = new System.Drawing.Size(69, 14);
        this.lblDept.TabIndex = 31;
        this.lblDept.Text = "Bộ phận";
        this.lblDept.UseVisualThemeForForeground = false;
        // 
        // lblContract
        // 
        this.lblContract.Location = new System.Drawing.Point(336, 12);
        this.lblContract.Name = "Label11";
        this.lblContract.Size = new System.Drawing.Size(69, 14);
        this.lblContract.TabIndex = 31;
        this.lblContract.Text = "Hợp đồng";
        this.lblContract.UseVisualThemeForForeground = false;
        // 
        // txtContractName
        // 
        this.txtContractName.BackColor = System.Drawing.Color.White;
        this.txtContractName.DataType = teldeVex.FieldDataType.String;
        this.txtContractName.FormatString = "";
        this.txtContractName.Label = null;
        this.txtContractName.Location = new System.Drawing.Point(511, 9);
        this.txtContractName.Mandatory = false;
        this.txtContractName.Name = "Txt11";
        this.txtContractName.ReadOnly = true;
        this.txtContractName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtContractName.Size = new System.Drawing.Size(181, 20);
        this.txtContractName.TabIndex = 5;
        this.txtContractName.TabStop = false;
        // 
        // txtDeptName
        // 
        this.txtDeptName.BackColor = System.Drawing.Color.White;
        this.txtDeptName.DataType = teldeVex.FieldDataType.String;
        this.txtDeptName.FormatString = "";
        this.txtDeptName.Label = null;
        this.txtDeptName.Location = new System.Drawing.Point(511, 37);
        this.txtDeptName.Mandatory = false;
        this.txtDeptName.Name = "Txt12";
        this.txtDeptName.ReadOnly = true;
        this.txtDeptName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDeptName.Size = new System.Drawing.Size(181, 20);
        this.txtDeptName.TabIndex = 7;
        this.txtDeptName.TabStop = false;
        // 
        // txtExportNo
        // 
        this.txtExportNo.BackColor = System.Drawing.Color.White;
        this.txtExportNo.DataType = teldeVex.FieldDataType.String;
        this.txtExportNo.FormatString = "";
        this.txtExportNo.Label = null;
        this.txtExportNo.Location = new System.Drawing.Point(80, 87);
        this.txtExportNo.Mandatory = false;
        this.txtExportNo.Name = "Txt13";
        this.txtExportNo.ReadOnly = true;
        this.txtExportNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtExportNo.Size = new System.Drawing.Size(181, 20);
        this.txtExportNo.TabIndex = 3;
        this.txtExportNo.TabStop = false;
        // 
        // cboDept
        // 
        this.cboDept.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboDept.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboDept.BackColor = System.Drawing.Color.White;
        this.cboDept.DataType = teldeVex.FieldDataType.String;
        this.cboDept.FormattingEnabled = true;
        this.cboDept.Label = "Bộ phận";
        this.cboDept.Location = new System.Drawing.Point(412, 36);
        this.cboDept.Mandatory = false;
        this.cboDept.Name = "Cbo13";
        this.cboDept.ReadOnly = true;
        this.cboDept.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboDept.Size = new System.Drawing.Size(93, 22);
        this.cboDept.TabIndex = 6;
        this.cboDept.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboDept_CustomDropDown);
        // 
        // cboContract
        // 
        this.cboContract.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboContract.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboContract.BackColor = System.Drawing.Color.White;
        this.cboContract.DataType = teldeVex.FieldDataType.String;
        this.cboContract.FormattingEnabled = true;
        this.cboContract.Label = "Hợp đồng";
        this.cboContract.Location = new System.Drawing.Point(412, 8);
        this.cboContract.Mandatory = true;
        this.cboContract.Name = "Cbo12";
        this.cboContract.ReadOnly = true;
        this.cboContract.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboContract.Size = new System.Drawing.Size(93, 22);
        this.cboContract.TabIndex = 4;
        this.cboContract.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboContract_CustomDropDown);
        // 
        // lblExportNo
        // 
        this.lblExportNo.Location = new System.Drawing.Point(7, 90);
        this.lblExportNo.Name = "Label14";
        this.lblExportNo.Size = new System.Drawing.Size(66, 14);
        this.lblExportNo.TabIndex = 30;
        this.lblExportNo.Text = "Phiếu XK";
        this.lblExportNo.UseVisualThemeForForeground = false;
        // 
        // lblEquipID
        // 
        this.lblEquipID.Location = new System.Drawing.Point(7, 63);
        this.lblEquipID.Name = "Label13";
        this.lblEquipID.Size = new System.Drawing.Size(66, 14);
        this.lblEquipID.TabIndex = 30;
        this.lblEquipID.Text = "Mã thiết bị";
        this.lblEquipID.UseVisualThemeForForeground = false;
        // 
        // dtpUsageDate
        // 
        this.dtpUsageDate.BackColor = System.Drawing.Color.White;
        this.dtpUsageDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpUsageDate.Label = null;
        this.dtpUsageDate.Location = new System.Drawing.Point(80, 35);
        this.dtpUsageDate.Mandatory = false;
        this.dtpUsageDate.Name = "Dtp12";
        this.dtpUsageDate.ReadOnly = false;
        this.dtpUsageDate.Size = new System.Drawing.Size(76, 20);
        this.dtpUsageDate.TabIndex = 1;
        // 
        // lblUsageDate
        // 
        this.lblUsageDate.Location = new System.Drawing.Point(7, 38);
        this.lblUsageDate.Name = "Label12";
        this.lblUsageDate.Size = new System.Drawing.Size(66, 14);
        this.lblUsageDate.TabIndex = 21;
        this.lblUsageDate.Text = "Ngày SD";
        this.lblUsageDate.UseVisualThemeForForeground = false;
        // 
        // txtDocNo
        // 
        this.txtDocNo.BackColor = System.Drawing.Color.White;
        this.txtDocNo.DataType = teldeVex.FieldDataType.String;
        this.txtDocNo.FormatString = "";
        this.txtDocNo.Label = "Số phiếu";
        this.txtDocNo.Location = new System.Drawing.Point(80, 10);
        this.txtDocNo.Mandatory = true;
        this.txtDocNo.MaxLength = 15;
        this.txtDocNo.Name = "Txt12";
        this.txtDocNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDocNo.Size = new System.Drawing.Size(121, 20);
        this.txtDocNo.TabIndex = 0;
        // 
        // lblDocNo
        // 
        this.lblDocNo.Location = new System.Drawing.Point(7, 12);
        this.lblDocNo.Name = "Label11";
        this.lblDocNo.Size = new System.Drawing.Size(66, 14);
        this.lblDocNo.TabIndex = 20;
        this.lblDocNo.Text = "Số phiếu";
        this.lblDocNo.UseVisualThemeForForeground = false;
        // 
        // tabList
        // 
        this.tabList.ActiveControl = null;
        this.tabList.Controls.Add(this.lvList);
        this.tabList.KeyTip = null;
        this.tabList.Name = "tabPage1";
        this.tabList.Size = new System.Drawing.Size(717, 380);
        this.tabList.TabIndex = 0;
        this.tabList.Text = "tabPage1";
        // 
        // lvList
        // 
        this.lvList.BackColor = System.Drawing.Color.Transparent;
        this.lvList.ColTypes = null;
        this.lvList.Columns = null;
        this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvList.Location = new System.Drawing.Point(0, 0);
        this.lvList.LocTitles = null;
        this.lvList.Name = "valrarixListView1";
        this.lvList.ShowContextMenu = false;
        this.lvList.Size = new System.Drawing.Size(717, 380);
        this.lvList.TabIndex = 3;
        this.lvList.Titles = null;
        // 
        // tabNote
        // 
        this.tabNote.ActiveControl = null;
        this.tabNote.Controls.Add(this.txtNote);
        this.tabNote.KeyTip = null;
        this.tabNote.Name = "tabNote";
        this.tabNote.Size = new System.Drawing.Size(717, 380);
        this.tabNote.TabIndex = 2;
        this.tabNote.Text = "Thêm vào STNB";
        // 
        // txtNote
        // 
        this.txtNote.BackColor = System.Drawing.Color.White;
        this.txtNote.DataType = teldeVex.FieldDataType.String;
        this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtNote.FormatString = "";
        this.txtNote.Label = null;
        this.txtNote.Location = new System.Drawing.Point(0, 0);
        this.txtNote.Mandatory = false;
        this.txtNote.MaxLength = 500;
        this.txtNote.Multiline = true;
        this.txtNote.Name = "Txt13";
        this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtNote.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtNote.Size = new System.Drawing.Size(717, 380);
        this.txtNote.TabIndex = 8;
        // 
        // EquipUsageForm
        // 
        this.ClientSize = new System.Drawing.Size(733, 474);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "GdsUsage";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "01 - Phiếu sử dụng thiết bị";
        this.Load += new System.EventHandler(this.EquipUsageForm_Load);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabDetail.ResumeLayout(false);
        this.tabDetail.PerformLayout();
        this.tabList.ResumeLayout(false);
        this.tabNote.ResumeLayout(false);
        this.tabNote.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabNote;
    private Elegant.Ui.TabPage tabList;
    private Elegant.Ui.TabPage tabDetail;
    private garreLix.VALRARIXListView lvList;
    private teldeVex.VALRARIXTextBox txtNote;
    private teldeVex.VALRARIXDateTimePicker dtpUsageDate;
    private Elegant.Ui.Label lblUsageDate;
    private teldeVex.VALRARIXTextBox txtDocNo;
    private Elegant.Ui.Label lblDocNo;
    private teldeVex.VALRARIXTextBox txtExportNo;
    private Elegant.Ui.Label lblExportNo;
    private Elegant.Ui.Label lblEquipID;
    private Elegant.Ui.Label lblDept;
    private Elegant.Ui.Label lblContract;
    private teldeVex.VALRARIXTextBox txtDeptName;
    private teldeVex.VALRARIXCustComboBox cboDept;
    private teldeVex.VALRARIXCustComboBox cboContract;
    private garreLix.RSFlexGrid grdDetail;
    private Elegant.Ui.Button btnInsert;
    private teldeVex.VALRARIXLabel lblDeptID;
    private teldeVex.VALRARIXLabel lblContractID;
    private teldeVex.VALRARIXLabel lblRefID;
    private DropDownComboBox cboEquip;
    private teldeVex.VALRARIXTextBox txtContractName;
}
