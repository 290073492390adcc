public sealed partial class WorkActivityForm3
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.tabDetails = new Elegant.Ui.TabControl();
		this.tabInfo = new Elegant.Ui.TabPage();
		this.txtWorkTime = new teldeVex.VALRARIXTextBox();
		this.label22 = new Elegant.Ui.Label();
		this.dtpConfirmTime = new teldeVex.VALRARIXTimePicker();
		this.dtpWorkTime = new teldeVex.VALRARIXTimePicker();
		this.label14 = new Elegant.Ui.Label();
		this.label6 = new Elegant.Ui.Label();
		this.lblDevsId = new teldeVex.VALRARIXLabel();
		this.lblEmpNameTx = new teldeVex.VALRARIXLabel();
		this.txtContent = new teldeVex.VALRARIXTextBox();
		this.cboWorkItem = new teldeVex.VALRARIXComboBox();
		this.cboProcess = new teldeVex.VALRARIXComboBox();
		this.cboDevs = new teldeVex.VALRARIXCustComboBox();
		this.txtOperateEmp = new teldeVex.VALRARIXTextBox();
		this.label16 = new Elegant.Ui.Label();
		this.dtpLogDate = new teldeVex.VALRARIXDateTimePicker();
		this.txtDocid = new teldeVex.VALRARIXTextBox();
		this.label21 = new Elegant.Ui.Label();
		this.label20 = new Elegant.Ui.Label();
		this.label5 = new Elegant.Ui.Label();
		this.label7 = new Elegant.Ui.Label();
		this.label8 = new Elegant.Ui.Label();
		this.label19 = new Elegant.Ui.Label();
		this.tabList = new Elegant.Ui.TabPage();
		this.listWorkLog = new garreLix.VALRARIXListView();
		this.tabRemark = new Elegant.Ui.TabPage();
		this.txtRemark = new teldeVex.VALRARIXTextBox();
		this.cboOperator = new DropDownComboBox(this.components);
		this.tabInfo.SuspendLayout();
		this.tabList.SuspendLayout();
		this.tabRemark.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(773, 33);
		// 
		// tabDetails
		// 
		this.tabDetails.Location = new System.Drawing.Point(6, 39);
		this.tabDetails.Name = StringTable.Get(1331062357);

		this.tabDetails.SelectedTabPage = this.tabInfo;
		this.tabDetails.Size = new System.Drawing.Size(760, 277);
		this.tabDetails.TabIndex = 16;
		this.tabDetails.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabList,
        this.tabInfo,
        this.tabRemark});
		this.tabDetails.Text = StringTable.Get(1331038982);

		// 
		// tabInfo
		// 
		this.tabInfo.ActiveControl = null;

		this.tabInfo.Controls.Add(this.txtWorkTime);
		this.tabInfo.Controls.Add(this.label22);
		this.tabInfo.Controls.Add(this.dtpConfirmTime);
		this.tabInfo.Controls.Add(this.dtpWorkTime);
		this.tabInfo.Controls.Add(this.label14);
		this.tabInfo.Controls.Add(this.label6);
		this.tabInfo.Controls.Add(this.cboOperator);
		this.tabInfo.Controls.Add(this.lblDevsId);
		this.tabInfo.Controls.Add(this.lblEmpNameTx);
		this.tabInfo.Controls.Add(this.txtContent);
		this.tabInfo.Controls.Add(this.cboWorkItem);
		this.tabInfo.Controls.Add(this.cboProcess);
		this.tabInfo.Controls.Add(this.cboDevs);
		this.tabInfo.Controls.Add(this.txtOperateEmp);
		this.tabInfo.Controls.Add(this.label16);
		this.tabInfo.Controls.Add(this.dtpLogDate);
		this.tabInfo.Controls.Add(this.txtDocid);
		this.tabInfo.Controls.Add(this.label21);
		this.tabInfo.Controls.Add(this.label20);
		this.tabInfo.Controls.Add(this.label5);
		this.tabInfo.Controls.Add(this.label7);
		this.tabInfo.Controls.Add(this.label8);
		this.tabInfo.Controls.Add(this.label19);
		this.tabInfo.KeyTip = null;
		this.tabInfo.Name = StringTable.Get(1331062376);
		this.tabInfo.Size = new System.Drawing.Size(758, 255);
		this.tabInfo.TabIndex = 1;
		this.tabInfo.Text = StringTable.Get(1331062376);

		// 
		// txtWorkTime
		// 
		this.txtWorkTime.BackColor = System.Drawing.Color.White;
		this.txtWorkTime.DataType = teldeVex.FieldDataType.Time;
		this.txtWorkTime.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txtWorkTime.FormatString = "";
		this.txtWorkTime.Label = null;
		this.txtWorkTime.Location = new System.Drawing.Point(462, 142);
		this.txtWorkTime.Mandatory = false;
		this.txtWorkTime.Name = StringTable.Get(1331108056);
		this.txtWorkTime.ReadOnly = true;
		this.txtWorkTime.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtWorkTime.Size = new System.Drawing.Size(48, 21);
		this.txtWorkTime.TabIndex = 33;

		// 
		// label22
		// 
		this.label22.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label22.Location = new System.Drawing.Point(361, 145);
		this.label22.Name = StringTable.Get(1331043958);
		this.label22.Size = new System.Drawing.Size(98, 15);
		this.label22.TabIndex = 32;
		this.label22.Text = StringTable.Get(1331108069);
		this.label22.UseVisualThemeForForeground = false;

		// 
		// dtpConfirmTime
		// 
		this.dtpConfirmTime.BackColor = System.Drawing.Color.White;
		this.dtpConfirmTime.CustomFormat = "HH:mm";
		this.dtpConfirmTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.dtpConfirmTime.Label = null;
		this.dtpConfirmTime.Location = new System.Drawing.Point(462, 116);
		this.dtpConfirmTime.Mandatory = false;
		this.dtpConfirmTime.Name = StringTable.Get(1331108611);
		this.dtpConfirmTime.ShowUpDown = true;
		this.dtpConfirmTime.Size = new System.Drawing.Size(72, 20);
		this.dtpConfirmTime.TabIndex = 29;
		this.dtpConfirmTime.ValueChanged += new System.EventHandler(this.dtpConfirmTime_ValueChanged);

		// 
		// dtpWorkTime
		// 
		this.dtpWorkTime.BackColor = System.Drawing.Color.White;
		this.dtpWorkTime.CustomFormat = "HH:mm";
		this.dtpWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.dtpWorkTime.Label = null;
		this.dtpWorkTime.Location = new System.Drawing.Point(462, 88);
		this.dtpWorkTime.Mandatory = false;
		this.dtpWorkTime.Name = StringTable.Get(1331108626);
		this.dtpWorkTime.ShowUpDown = true;
		this.dtpWorkTime.Size = new System.Drawing.Size(72, 20);
		this.dtpWorkTime.TabIndex = 28;
		this.dtpWorkTime.ValueChanged += new System.EventHandler(this.dtpWorkTime_ValueChanged);

		// 
		// label14
		// 
		this.label14.Location = new System.Drawing.Point(361, 119);
		this.label14.Name = StringTable.Get(1331044065);
		this.label14.Size = new System.Drawing.Size(54, 14);
		this.label14.TabIndex = 30;
		this.label14.Text = StringTable.Get(1331108671);
		this.label14.UseVisualThemeForForeground = false;

		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(361, 91);
		this.label6.Name = StringTable.Get(1331044050);
		this.label6.Size = new System.Drawing.Size(54, 14);
		this.label6.TabIndex = 31;
		this.label6.Text = StringTable.Get(1331108684);
		this.label6.UseVisualThemeForForeground = false;

		// 
		// lblDevsId
		// 
		this.lblDevsId.AutoSize = true;
		this.lblDevsId.Location = new System.Drawing.Point(266, 140);
		this.lblDevsId.Name = StringTable.Get(1331108703);
		this.lblDevsId.Size = new System.Drawing.Size(53, 14);
		this.lblDevsId.TabIndex = 12;
		this.lblDevsId.Text = StringTable.Get(1331059045);
		this.lblDevsId.Visible = false;

		// 
		// lblEmpNameTx
		// 
		this.lblEmpNameTx.AutoSize = true;
		this.lblEmpNameTx.Location = new System.Drawing.Point(394, 65);
		this.lblEmpNameTx.Name = StringTable.Get(1331037764);
		this.lblEmpNameTx.Size = new System.Drawing.Size(48, 14);
		this.lblEmpNameTx.TabIndex = 11;
		this.lblEmpNameTx.Text = StringTable.Get(1331046918);
		this.lblEmpNameTx.Visible = false;

		// 
		// txtContent
		// 
		this.txtContent.BackColor = System.Drawing.Color.White;
		this.txtContent.DataType = teldeVex.FieldDataType.Text;
		this.txtContent.FormatString = "";
		this.txtContent.Label = null;
		this.txtContent.Location = new System.Drawing.Point(101, 169);
		this.txtContent.Mandatory = true;
		this.txtContent.Multiline = true;
		this.txtContent.Name = StringTable.Get(1331108714);
		this.txtContent.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtContent.Size = new System.Drawing.Size(436, 81);
		this.txtContent.TabIndex = 7;
		// 
		// cboWorkItem
		// 
		this.cboWorkItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboWorkItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboWorkItem.BackColor = System.Drawing.Color.White;
		this.cboWorkItem.DataType = teldeVex.FieldDataType.Text;
		this.cboWorkItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboWorkItem.FormattingEnabled = true;
		this.cboWorkItem.Label = null;
		this.cboWorkItem.Location = new System.Drawing.Point(101, 142);
		this.cboWorkItem.Mandatory = false;
		this.cboWorkItem.Name = StringTable.Get(1331108721);
		this.cboWorkItem.ReadOnly = false;
		this.cboWorkItem.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboWorkItem.Size = new System.Drawing.Size(83, 22);
		this.cboWorkItem.TabIndex = 6;
		// 
		// cboProcess
		// 
		this.cboProcess.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboProcess.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboProcess.BackColor = System.Drawing.Color.White;
		this.cboProcess.DataType = teldeVex.FieldDataType.Text;
		this.cboProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboProcess.FormattingEnabled = true;
		this.cboProcess.Items.AddRange(new object[] {
        StringTable.Get(1331077056),
        StringTable.Get(1331076630)});
		this.cboProcess.Label = null;
		this.cboProcess.Location = new System.Drawing.Point(101, 88);
		this.cboProcess.Mandatory = false;
		this.cboProcess.Name = StringTable.Get(1331108739);
		this.cboProcess.ReadOnly = false;
		this.cboProcess.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboProcess.Size = new System.Drawing.Size(97, 22);
		this.cboProcess.TabIndex = 4;
		this.cboProcess.SelectedIndexChanged += new System.EventHandler(this.cboProcess_SelectedIndexChanged);
		// 
		// cboDevs
		// 
		this.cboDevs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboDevs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboDevs.BackColor = System.Drawing.Color.White;
		this.cboDevs.DataType = teldeVex.FieldDataType.Text;
		this.cboDevs.FormattingEnabled = true;
		this.cboDevs.Label = null;
		this.cboDevs.Location = new System.Drawing.Point(101, 115);
		this.cboDevs.Mandatory = true;
		this.cboDevs.Name = StringTable.Get(1331108776);
		this.cboDevs.ReadOnly = true;
		this.cboDevs.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboDevs.Size = new System.Drawing.Size(218, 22);
		this.cboDevs.TabIndex = 5;
		this.cboDevs.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboDevs_CustomDropDown);
		// 
		// txtOperateEmp
		// 
		this.txtOperateEmp.BackColor = System.Drawing.Color.White;
		this.txtOperateEmp.DataType = teldeVex.FieldDataType.Text;
		this.txtOperateEmp.FormatString = "";
		this.txtOperateEmp.Label = null;
		this.txtOperateEmp.Location = new System.Drawing.Point(205, 62);
		this.txtOperateEmp.Mandatory = false;
		this.txtOperateEmp.Name = StringTable.Get(1331037754);
		this.txtOperateEmp.ReadOnly = true;
		this.txtOperateEmp.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtOperateEmp.Size = new System.Drawing.Size(184, 20);
		this.txtOperateEmp.TabIndex = 3;
		this.txtOperateEmp.TabStop = false;
		// 
		// label16
		// 
		this.label16.Location = new System.Drawing.Point(8, 65);
		this.label16.Name = StringTable.Get(1331048033);
		this.label16.Size = new System.Drawing.Size(87, 14);
		this.label16.TabIndex = 4;
		this.label16.Text = StringTable.Get(1331096248);
		this.label16.UseVisualThemeForForeground = false;
		// 
		// dtpLogDate
		// 
		this.dtpLogDate.BackColor = System.Drawing.Color.White;
		this.dtpLogDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpLogDate.Label = null;
		this.dtpLogDate.Location = new System.Drawing.Point(101, 36);
		this.dtpLogDate.Mandatory = false;
		this.dtpLogDate.Name = StringTable.Get(1331088479);
		this.dtpLogDate.ReadOnly = false;
		this.dtpLogDate.Size = new System.Drawing.Size(80, 20);
		this.dtpLogDate.TabIndex = 1;
		// 
		// txtDocid
		// 
		this.txtDocid.BackColor = System.Drawing.Color.White;
		this.txtDocid.DataType = teldeVex.FieldDataType.Text;
		this.txtDocid.FormatString = "";
		this.txtDocid.Label = null;
		this.txtDocid.Location = new System.Drawing.Point(101, 11);
		this.txtDocid.Mandatory = false;
		this.txtDocid.Name = StringTable.Get(1331088488);
		this.txtDocid.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtDocid.Size = new System.Drawing.Size(100, 20);
		this.txtDocid.TabIndex = 0;
		// 
		// label21
		// 
		this.label21.Location = new System.Drawing.Point(8, 39);
		this.label21.Name = StringTable.Get(1331048005);
		this.label21.Size = new System.Drawing.Size(87, 14);
		this.label21.TabIndex = 0;
		this.label21.Text = StringTable.Get(1331061033);
		this.label21.UseVisualThemeForForeground = false;
		// 
		// label20
		// 
		this.label20.Location = new System.Drawing.Point(8, 172);
		this.label20.Name = StringTable.Get(1331046780);
		this.label20.Size = new System.Drawing.Size(87, 14);
		this.label20.TabIndex = 0;
		this.label20.Text = StringTable.Get(1331108789);
		this.label20.UseVisualThemeForForeground = false;
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(8, 145);
		this.label5.Name = StringTable.Get(1331048086);
		this.label5.Size = new System.Drawing.Size(87, 14);
		this.label5.TabIndex = 0;
		this.label5.Text = StringTable.Get(1331108828);
		this.label5.UseVisualThemeForForeground = false;
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(8, 91);
		this.label7.Name = StringTable.Get(1331051163);
		this.label7.Size = new System.Drawing.Size(87, 14);
		this.label7.TabIndex = 0;
		this.label7.Text = StringTable.Get(1331108842);
		this.label7.UseVisualThemeForForeground = false;
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(8, 119);
		this.label8.Name = StringTable.Get(1331046184);
		this.label8.Size = new System.Drawing.Size(87, 14);
		this.label8.TabIndex = 0;
		this.label8.Text = StringTable.Get(1331108849);
		this.label8.UseVisualThemeForForeground = false;
		// 
		// label19
		// 
		this.label19.Location = new System.Drawing.Point(8, 14);
		this.label19.Name = StringTable.Get(1331051140);
		this.label19.Size = new System.Drawing.Size(87, 14);
		this.label19.TabIndex = 0;
		this.label19.Text = StringTable.Get(1331061048);
		this.label19.UseVisualThemeForForeground = false;
		// 
		// tabList
		// 
		this.tabList.ActiveControl = null;
		this.tabList.Controls.Add(this.listWorkLog);
		this.tabList.KeyTip = null;

		this.tabList.Name = StringTable.Get(1331060803);
		this.tabList.Size = new System.Drawing.Size(758, 255);
		this.tabList.TabIndex = 0;
		this.tabList.Text = StringTable.Get(1331060803);
		// 
		// listWorkLog
		// 
		this.listWorkLog.BackColor = System.Drawing.Color.Transparent;
		this.listWorkLog.ColTypes = null;
		this.listWorkLog.Columns = null;
		this.listWorkLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listWorkLog.Font = new System.Drawing.Font("細明體", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.listWorkLog.Location = new System.Drawing.Point(0, 0);
		this.listWorkLog.LocTitles = null;
		this.listWorkLog.Name = StringTable.Get(1331060816);
		this.listWorkLog.ShowContextMenu = false;
		this.listWorkLog.Size = new System.Drawing.Size(758, 255);
		this.listWorkLog.TabIndex = 19;
		this.listWorkLog.Titles = null;
		// 
		// tabRemark
		// 
		this.tabRemark.ActiveControl = null;
		this.tabRemark.Controls.Add(this.txtRemark);
		this.tabRemark.KeyTip = null;

		this.tabRemark.Name = StringTable.Get(1331060838);
		this.tabRemark.Size = new System.Drawing.Size(758, 255);
		this.tabRemark.TabIndex = 2;
		this.tabRemark.Text = StringTable.Get(1331060855);
		// 
		// txtRemark
		// 
		this.txtRemark.BackColor = System.Drawing.Color.White;
		this.txtRemark.DataType = teldeVex.FieldDataType.Text;
		this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtRemark.FormatString = "";
		this.txtRemark.Label = null;
		this.txtRemark.Location = new System.Drawing.Point(0, 0);
		this.txtRemark.Mandatory = false;
		this.txtRemark.MaxLength = 500;
		this.txtRemark.Multiline = true;
		this.txtRemark.Name = StringTable.Get(1331060875);
		this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtRemark.Size = new System.Drawing.Size(758, 255);
		this.txtRemark.TabIndex = 8;
		// 
		// cboOperator
		// 
		this.cboOperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboOperator.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboOperator.BackColor = System.Drawing.Color.White;
		this.cboOperator.DataType = teldeVex.FieldDataType.Text;
		this.cboOperator.FormattingEnabled = true;
		this.cboOperator.Label = StringTable.Get(1331088707);
		this.cboOperator.Location = new System.Drawing.Point(101, 62);
		this.cboOperator.Mandatory = true;
		this.cboOperator.Name = StringTable.Get(1331037898);
		this.cboOperator.ReadOnly = false;
		this.cboOperator.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboOperator.Size = new System.Drawing.Size(97, 22);
		this.cboOperator.TabIndex = 2;
		// 
		// WorkActivityForm3
		// 
		this.ClientSize = new System.Drawing.Size(773, 345);
		this.Controls.Add(this.tabDetails);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(1331108353);
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = StringTable.Get(1331108389);
		this.Load += new System.EventHandler(this.WorkActivityForm3_Load);
		this.Controls.SetChildIndex(this.tabDetails, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tabInfo.ResumeLayout(false);
		this.tabInfo.PerformLayout();
		this.tabList.ResumeLayout(false);
		this.tabRemark.ResumeLayout(false);
		this.tabRemark.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private Elegant.Ui.TabControl tabDetails;
	private Elegant.Ui.TabPage tabList;
	private Elegant.Ui.TabPage tabRemark;
	private Elegant.Ui.TabPage tabInfo;
	private teldeVex.VALRARIXTextBox txtRemark;
	private garreLix.VALRARIXListView listWorkLog;
	private teldeVex.VALRARIXDateTimePicker dtpLogDate;
	private teldeVex.VALRARIXTextBox txtDocid;
	private Elegant.Ui.Label label8;
	private Elegant.Ui.Label label19;
	private teldeVex.VALRARIXTextBox txtOperateEmp;
	private Elegant.Ui.Label label16;
	private teldeVex.VALRARIXTextBox txtContent;
	private teldeVex.VALRARIXComboBox cboWorkItem;
	private teldeVex.VALRARIXComboBox cboProcess;
	private teldeVex.VALRARIXCustComboBox cboDevs;
	private Elegant.Ui.Label label21;
	private Elegant.Ui.Label label20;
	private Elegant.Ui.Label label5;
	private Elegant.Ui.Label label7;
	private teldeVex.VALRARIXLabel lblEmpNameTx;
	private teldeVex.VALRARIXLabel lblDevsId;
	private DropDownComboBox cboOperator;
    private teldeVex.VALRARIXTextBox txtWorkTime;
    private Elegant.Ui.Label label22;
    private teldeVex.VALRARIXTimePicker dtpConfirmTime;
    private teldeVex.VALRARIXTimePicker dtpWorkTime;
    private Elegant.Ui.Label label14;
    private Elegant.Ui.Label label6;
}
