using System;

partial class SubmittalForm
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabctl = new Elegant.Ui.TabControl();
        this.tabInfo = new Elegant.Ui.TabPage();
        this.cmbSaler = new teldeVex.VALRARIXCustComboBox();
        this.listView1 = new teldeVex.TALRIDEXView(this.components);
        this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.ucLabel6 = new Elegant.Ui.Label();
        this.txtCustName = new DropDownComboBox(this.components);
        this.txtOwnPsnId = new teldeVex.VALRARIXLabel();
        this.txtUserId = new teldeVex.VALRARIXLabel();
        this.cmbStatus = new teldeVex.VALRARIXComboBox();
        this.dtpValidDate = new teldeVex.VALRARIXDateTimePicker();
        this.dtpPriDate = new teldeVex.VALRARIXDateTimePicker();
        this.txtRemark2 = new teldeVex.VALRARIXTextBox();
        this.txtUserName = new teldeVex.VALRARIXTextBox();
        this.txtTel = new teldeVex.VALRARIXTextBox();
        this.txtAddress = new teldeVex.VALRARIXTextBox();
        this.txtDocId = new teldeVex.VALRARIXTextBox();
        this.label11 = new Elegant.Ui.Label();
        this.label8 = new Elegant.Ui.Label();
        this.ucLabel14 = new Elegant.Ui.Label();
        this.ucLabel5 = new Elegant.Ui.Label();
        this.ucLabel9 = new Elegant.Ui.Label();
        this.label7 = new Elegant.Ui.Label();
        this.ucLabel7 = new Elegant.Ui.Label();
        this.labelCreateState = new Elegant.Ui.Label();
        this.label10 = new Elegant.Ui.Label();
        this.tabpageEntry = new Elegant.Ui.TabPage();
        this.lvTest = new garreLix.VALRARIXListView();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.txtRemark = new teldeVex.VALRARIXTextBox();
        this.tabInfo.SuspendLayout();
        this.tabpageEntry.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(858, 33);
        // 
        // tabctl
        // 
        this.tabctl.Location = new System.Drawing.Point(5, 40);
        this.tabctl.Name = "tabGen";
        this.tabctl.SelectedTabPage = this.tabPage1;
        this.tabctl.Size = new System.Drawing.Size(849, 380);
        this.tabctl.TabIndex = 16;
        this.tabctl.Text = "tabControl1";
        this.tabctl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabpageEntry,
        this.tabInfo,
        this.tabPage1});
        // 
        // tabInfo
        // 
        this.tabInfo.ActiveControl = null;
        this.tabInfo.Controls.Add(this.cmbSaler);
        this.tabInfo.Controls.Add(this.listView1);
        this.tabInfo.Controls.Add(this.ucLabel6);
        this.tabInfo.Controls.Add(this.txtCustName);
        this.tabInfo.Controls.Add(this.txtOwnPsnId);
        this.tabInfo.Controls.Add(this.txtUserId);
        this.tabInfo.Controls.Add(this.cmbStatus);
        this.tabInfo.Controls.Add(this.dtpValidDate);
        this.tabInfo.Controls.Add(this.dtpPriDate);
        this.tabInfo.Controls.Add(this.txtRemark2);
        this.tabInfo.Controls.Add(this.txtUserName);
        this.tabInfo.Controls.Add(this.txtTel);
        this.tabInfo.Controls.Add(this.txtAddress);
        this.tabInfo.Controls.Add(this.txtDocId);
        this.tabInfo.Controls.Add(this.label11);
        this.tabInfo.Controls.Add(this.label8);
        this.tabInfo.Controls.Add(this.ucLabel14);
        this.tabInfo.Controls.Add(this.ucLabel5);
        this.tabInfo.Controls.Add(this.ucLabel9);
        this.tabInfo.Controls.Add(this.label7);
        this.tabInfo.Controls.Add(this.ucLabel7);
        this.tabInfo.Controls.Add(this.labelCreateState);
        this.tabInfo.Controls.Add(this.label10);
        this.tabInfo.KeyTip = null;
        this.tabInfo.Name = "tabInfo";
        this.tabInfo.Size = new System.Drawing.Size(847, 358);
        this.tabInfo.TabIndex = 1;
        this.tabInfo.Text = "基本信息";
        // 
        // cmbSaler
        // 
        this.cmbSaler.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbSaler.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbSaler.BackColor = System.Drawing.Color.White;
        this.cmbSaler.DataType = teldeVex.FieldDataType.String;
        this.cmbSaler.FormattingEnabled = true;
        this.cmbSaler.Label = null;
        this.cmbSaler.Location = new System.Drawing.Point(108, 295);
        this.cmbSaler.Mandatory = false;
        this.cmbSaler.Name = "cmbSaler";
        this.cmbSaler.ReadOnly = false;
        this.cmbSaler.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbSaler.Size = new System.Drawing.Size(145, 22);
        this.cmbSaler.TabIndex = 8;
        this.cmbSaler.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.QueryEmployee);
        // 
        // listView1
        // 
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3});
        this.listView1.Cursor = System.Windows.Forms.Cursors.Default;
        this.listView1.FullRowSelect = true;
        this.listView1.GridLines = true;
        this.listView1.Location = new System.Drawing.Point(530, 7);
        this.listView1.Name = "listView1";
        this.listView1.Size = new System.Drawing.Size(308, 263);
        this.listView1.TabIndex = 10;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "FilePath";
        this.columnHeader1.Width = 150;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "FileName";
        this.columnHeader2.Width = 150;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "";
        this.columnHeader3.Width = 0;
        // 
        // ucLabel6
        // 
        this.ucLabel6.Location = new System.Drawing.Point(461, 10);
        this.ucLabel6.Name = "ucLabel6";
        this.ucLabel6.Size = new System.Drawing.Size(61, 14);
        this.ucLabel6.TabIndex = 11;
        this.ucLabel6.Text = "附件";
        this.ucLabel6.UseVisualThemeForForeground = false;
        // 
        // txtCustName
        // 
        this.txtCustName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtCustName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtCustName.BackColor = System.Drawing.Color.White;
        this.txtCustName.DataType = teldeVex.FieldDataType.String;
        this.txtCustName.FormattingEnabled = true;
        this.txtCustName.Label = null;
        this.txtCustName.Location = new System.Drawing.Point(108, 84);
        this.txtCustName.Mandatory = false;
        this.txtCustName.Name = "txtCustName";
        this.txtCustName.ReadOnly = false;
        this.txtCustName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCustName.Size = new System.Drawing.Size(94, 22);
        this.txtCustName.TabIndex = 3;
        this.txtCustName.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowCustInfo);
        // 
        // txtOwnPsnId
        // 
        this.txtOwnPsnId.AutoSize = true;
        this.txtOwnPsnId.Location = new System.Drawing.Point(377, 59);
        this.txtOwnPsnId.Name = "txtOwnPsnId";
        this.txtOwnPsnId.Size = new System.Drawing.Size(58, 14);
        this.txtOwnPsnId.TabIndex = 10;
        this.txtOwnPsnId.Text = StringTable.elf(1330954064);
        this.txtOwnPsnId.Visible = false;
        // 
        // txtUserId
        // 
        this.txtUserId.AutoSize = true;
        this.txtUserId.Location = new System.Drawing.Point(408, 280);
        this.txtUserId.Name = "txtUserId";
        this.txtUserId.Size = new System.Drawing.Size(40, 14);
        this.txtUserId.TabIndex = 10;
        this.txtUserId.Text = StringTable.elf(1331061086);
        this.txtUserId.Visible = false;
        // 
        // cmbStatus
        // 
        this.cmbStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbStatus.BackColor = System.Drawing.Color.White;
        this.cmbStatus.DataType = teldeVex.FieldDataType.String;
        this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStatus.FormattingEnabled = true;
        this.cmbStatus.Items.AddRange(new object[] {
        "编辑中",
        "待审批",
        "审批完毕"});
        this.cmbStatus.Label = "状态";
        this.cmbStatus.Location = new System.Drawing.Point(108, 57);
        this.cmbStatus.Mandatory = true;
        this.cmbStatus.Name = "cmbStatus";
        this.cmbStatus.ReadOnly = false;
        this.cmbStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbStatus.Size = new System.Drawing.Size(121, 22);
        this.cmbStatus.TabIndex = 2;
        // 
        // dtpValidDate
        // 
        this.dtpValidDate.BackColor = System.Drawing.Color.White;
        this.dtpValidDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpValidDate.Label = "有效日期";
        this.dtpValidDate.Location = new System.Drawing.Point(108, 322);
        this.dtpValidDate.Mandatory = false;
        this.dtpValidDate.Name = "dtpValidDate";
        this.dtpValidDate.ReadOnly = false;
        this.dtpValidDate.Size = new System.Drawing.Size(100, 20);
        this.dtpValidDate.TabIndex = 9;
        // 
        // dtpPriDate
        // 
        this.dtpPriDate.BackColor = System.Drawing.Color.White;
        this.dtpPriDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpPriDate.Label = "报价日期";
        this.dtpPriDate.Location = new System.Drawing.Point(108, 32);
        this.dtpPriDate.Mandatory = true;
        this.dtpPriDate.Name = "dtpPriDate";
        this.dtpPriDate.ReadOnly = false;
        this.dtpPriDate.Size = new System.Drawing.Size(100, 20);
        this.dtpPriDate.TabIndex = 1;
        // 
        // txtRemark2
        // 
        this.txtRemark2.BackColor = System.Drawing.Color.White;
        this.txtRemark2.DataType = teldeVex.FieldDataType.String;
        this.txtRemark2.FormatString = "";
        this.txtRemark2.Label = "备注";
        this.txtRemark2.Location = new System.Drawing.Point(108, 136);
        this.txtRemark2.Mandatory = true;
        this.txtRemark2.Multiline = true;
        this.txtRemark2.Name = "txtRemark2";
        this.txtRemark2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRemark2.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemark2.Size = new System.Drawing.Size(364, 129);
        this.txtRemark2.TabIndex = 6;
        // 
        // txtUserName
        // 
        this.txtUserName.BackColor = System.Drawing.Color.White;
        this.txtUserName.DataType = teldeVex.FieldDataType.String;
        this.txtUserName.FormatString = "";
        this.txtUserName.Label = "起草人";
        this.txtUserName.Location = new System.Drawing.Point(108, 270);
        this.txtUserName.Mandatory = false;
        this.txtUserName.Name = "txtUserName";
        this.txtUserName.ReadOnly = true;
        this.txtUserName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtUserName.Size = new System.Drawing.Size(203, 20);
        this.txtUserName.TabIndex = 7;
        // 
        // txtTel
        // 
        this.txtTel.BackColor = System.Drawing.Color.White;
        this.txtTel.DataType = teldeVex.FieldDataType.String;
        this.txtTel.FormatString = "";
        this.txtTel.Label = "电话";
        this.txtTel.Location = new System.Drawing.Point(108, 111);
        this.txtTel.Mandatory = true;
        this.txtTel.Name = "txtTel";
        this.txtTel.ReadOnly = true;
        this.txtTel.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTel.Size = new System.Drawing.Size(203, 20);
        this.txtTel.TabIndex = 5;
        this.txtTel.TabStop = false;
        // 
        // txtAddress
        // 
        this.txtAddress.BackColor = System.Drawing.Color.White;
        this.txtAddress.DataType = teldeVex.FieldDataType.String;
        this.txtAddress.FormatString = "";
        this.txtAddress.Label = "客户地址";
        this.txtAddress.Location = new System.Drawing.Point(209, 85);
        this.txtAddress.Mandatory = true;
        this.txtAddress.Name = "txtAddress";
        this.txtAddress.ReadOnly = true;
        this.txtAddress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtAddress.Size = new System.Drawing.Size(203, 20);
        this.txtAddress.TabIndex = 4;
        this.txtAddress.TabStop = false;
        // 
        // txtDocId
        // 
        this.txtDocId.BackColor = System.Drawing.Color.White;
        this.txtDocId.DataType = teldeVex.FieldDataType.String;
        this.txtDocId.FormatString = "";
        this.txtDocId.Label = "文档编号";
        this.txtDocId.Location = new System.Drawing.Point(108, 7);
        this.txtDocId.Mandatory = true;
        this.txtDocId.Name = "txtDocId";
        this.txtDocId.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDocId.Size = new System.Drawing.Size(100, 20);
        this.txtDocId.TabIndex = 0;
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(10, 36);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(94, 14);
        this.label11.TabIndex = 0;
        this.label11.Text = "报价日期";
        this.label11.UseVisualThemeForForeground = false;
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(10, 326);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(94, 14);
        this.label8.TabIndex = 0;
        this.label8.Text = "有效日期";
        this.label8.UseVisualThemeForForeground = false;
        // 
        // ucLabel14
        // 
        this.ucLabel14.Location = new System.Drawing.Point(10, 300);
        this.ucLabel14.Name = "ucLabel14";
        this.ucLabel14.Size = new System.Drawing.Size(94, 14);
        this.ucLabel14.TabIndex = 0;
        this.ucLabel14.Text = "报价负责人";
        this.ucLabel14.UseVisualThemeForForeground = false;
        // 
        // ucLabel5
        // 
        this.ucLabel5.Location = new System.Drawing.Point(10, 274);
        this.ucLabel5.Name = "ucLabel5";
        this.ucLabel5.Size = new System.Drawing.Size(94, 14);
        this.ucLabel5.TabIndex = 0;
        this.ucLabel5.Text = "起草人";
        this.ucLabel5.UseVisualThemeForForeground = false;
        // 
        // ucLabel9
        // 
        this.ucLabel9.Location = new System.Drawing.Point(10, 140);
        this.ucLabel9.Name = "ucLabel9";
        this.ucLabel9.Size = new System.Drawing.Size(94, 14);
        this.ucLabel9.TabIndex = 0;
        this.ucLabel9.Text = "备注";
        this.ucLabel9.UseVisualThemeForForeground = false;
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(10, 115);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(94, 14);
        this.label7.TabIndex = 0;
        this.label7.Text = "电话";
        this.label7.UseVisualThemeForForeground = false;
        // 
        // ucLabel7
        // 
        this.ucLabel7.Location = new System.Drawing.Point(10, 88);
        this.ucLabel7.Name = "ucLabel7";
        this.ucLabel7.Size = new System.Drawing.Size(94, 14);
        this.ucLabel7.TabIndex = 0;
        this.ucLabel7.Text = "客户地址";
        this.ucLabel7.UseVisualThemeForForeground = false;
        // 
        // labelCreateState
        // 
        this.labelCreateState.Location = new System.Drawing.Point(10, 60);
        this.labelCreateState.Name = "labelCreateState";
        this.labelCreateState.Size = new System.Drawing.Size(94, 14);
        this.labelCreateState.TabIndex = 0;
        this.labelCreateState.Text = "状态";
        this.labelCreateState.UseVisualThemeForForeground = false;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(10, 10);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(94, 14);
        this.label10.TabIndex = 0;
        this.label10.Text = "文档编号";
        this.label10.UseVisualThemeForForeground = false;
        // 
        // tabpageEntry
        // 
        this.tabpageEntry.ActiveControl = null;
        this.tabpageEntry.Controls.Add(this.lvTest);
        this.tabpageEntry.KeyTip = null;
        this.tabpageEntry.Name = "tabpageEntry";
        this.tabpageEntry.Size = new System.Drawing.Size(847, 358);
        this.tabpageEntry.TabIndex = 0;
        this.tabpageEntry.Text = "外贸报价表";
        // 
        // lvTest
        // 
        this.lvTest.BackColor = System.Drawing.Color.Transparent;
        this.lvTest.ColTypes = null;
        this.lvTest.Columns = null;
        this.lvTest.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvTest.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvTest.Location = new System.Drawing.Point(0, 0);
        this.lvTest.LocTitles = null;
        this.lvTest.Name = "lvBrowse";
        this.lvTest.ShowContextMenu = false;
        this.lvTest.Size = new System.Drawing.Size(847, 358);
        this.lvTest.TabIndex = 19;
        this.lvTest.Titles = null;
        // 
        // tabPage1
        // 
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.txtRemark);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(847, 358);
        this.tabPage1.TabIndex = 2;
        this.tabPage1.Text = "隐藏";
        // 
        // txtRemark
        // 
        this.txtRemark.BackColor = System.Drawing.Color.White;
        this.txtRemark.DataType = teldeVex.FieldDataType.String;
        this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtRemark.FormatString = "";
        this.txtRemark.Label = null;
        this.txtRemark.Location = new System.Drawing.Point(0, 0);
        this.txtRemark.Mandatory = false;
        this.txtRemark.Multiline = true;
        this.txtRemark.Name = "txtRemark";
        this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemark.Size = new System.Drawing.Size(847, 358);
        this.txtRemark.TabIndex = 0;
        // 
        // SubmittalForm
        // 
        this.ClientSize = new System.Drawing.Size(858, 447);
        this.Controls.Add(this.tabctl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "IDPBEXL";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "外贸报价";
        this.Load += new System.EventHandler(this.IDPBEXL_Load);
        this.Controls.SetChildIndex(this.tabctl, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabInfo.ResumeLayout(false);
        this.tabInfo.PerformLayout();
        this.tabpageEntry.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private Elegant.Ui.TabControl tabctl;
    private Elegant.Ui.TabPage tabpageEntry;
    private Elegant.Ui.TabPage tabInfo;
    private Elegant.Ui.TabPage tabPage1;
    private garreLix.VALRARIXListView lvTest;
    private Elegant.Ui.Label label10;
    private teldeVex.VALRARIXTextBox txtDocId;
    private Elegant.Ui.Label label11;
    private teldeVex.VALRARIXComboBox cmbStatus;
    private teldeVex.VALRARIXDateTimePicker dtpPriDate;
    private Elegant.Ui.Label ucLabel7;
    private Elegant.Ui.Label labelCreateState;
    private teldeVex.VALRARIXDateTimePicker dtpValidDate;
    private teldeVex.VALRARIXTextBox txtRemark2;
    private teldeVex.VALRARIXTextBox txtUserName;
    private teldeVex.VALRARIXTextBox txtAddress;
    private Elegant.Ui.Label label8;
    private Elegant.Ui.Label ucLabel14;
    private Elegant.Ui.Label ucLabel5;
    private Elegant.Ui.Label ucLabel9;
    private Elegant.Ui.Label label7;
    private teldeVex.VALRARIXTextBox txtRemark;
    private teldeVex.VALRARIXLabel txtUserId;
    private teldeVex.VALRARIXLabel txtOwnPsnId;
    private teldeVex.VALRARIXTextBox txtTel;
    private DropDownComboBox txtCustName;
    private teldeVex.TALRIDEXView listView1;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private Elegant.Ui.Label ucLabel6;
    private teldeVex.VALRARIXCustComboBox cmbSaler;
}
