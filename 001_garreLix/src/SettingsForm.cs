/*
 * Settings dialog for the company in UserProfile.compid: it loads the stored settings and SMTP
 * email accounts into tabbed controls, lets the user edit them, and writes them back.
 * SettingsForm_Load fills the navigation tree, the email account list, the company groups and the
 * server combo, then loads settings and picks the starting tab; NavTree_NodeMouseClick switches
 * pages by node key. Email accounts are staged in emailList, whose ten sub-items are read by fixed
 * index (0 server to 9 ID). SaveSettings writes the Settings record, mirrors values into the
 * static UserProfile, and updates or inserts one EmailSetting per staged row. The emailTested flag
 * must be set by a test send or by selecting an existing row before AddButton_Click accepts an
 * account.
 */
using garreLix;
using iDelPiBiz;
using System;
using System.Data;
using FS = System.IO.File;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using Sql1 = garreLix.SQLQuery;
using SHA512 = System.Security.Cryptography.SHA512Managed;
using Convert = System.Convert;
using DataColumn = System.Data.DataColumn;
using System.Net;
using System.Net.Mail;
using System.Linq;
using System.Resources;

public sealed class SettingsForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabPage generalTab;
	private Elegant.Ui.TabPage taxTab;
	private Elegant.Ui.TabPage currencyTab;
	private Elegant.Ui.TabPage formatTab;
	private System.Windows.Forms.ImageList navImages;
	private Elegant.Ui.Button saveButton;
	private Elegant.Ui.Button closeButton;
	private Elegant.Ui.GroupBox taxGroup;
	private Elegant.Ui.Label taxCodeLabel;
	private Elegant.Ui.Label taxPercentLabel;
	private teldeVex.VALRARIXTextBox taxPercentBox;
	private Elegant.Ui.GroupBox emailAccountGroup;
	private teldeVex.VALRARIXComboBox emailServerCombo;
	private Elegant.Ui.Label emailServerLabel;
	private teldeVex.VALRARIXTextBox emailAddressBox;
	private Elegant.Ui.Label emailAddressLabel;
	private teldeVex.VALRARIXTextBox passwordBox;
	private Elegant.Ui.Label passwordLabel;
	private teldeVex.VALRARIXTextBox fullNameBox;
	private Elegant.Ui.Label fullNameLabel;
	private Elegant.Ui.CheckBox sslCheck;
	private Elegant.Ui.CheckBox defaultCheck;
	private teldeVex.VALRARIXTextBox portBox;
	private Elegant.Ui.Label portLabel;
	private Elegant.Ui.GroupBox currencyGroup;
	private Elegant.Ui.Label currencyCodeLabel;
	private teldeVex.VALRARIXTextBox currencySymbolBox;
	private Elegant.Ui.Label currencySymbolLabel;
	private teldeVex.VALRARIXTextBox currencyInfoBox;
	private Elegant.Ui.Label currencyInfoLabel;
	private Elegant.Ui.GroupBox formatGroup;
	private teldeVex.VALRARIXComboBox timeFormatCombo;
	private Elegant.Ui.Label timeFormatLabel;
	private teldeVex.VALRARIXComboBox dateFormatCombo;
	private Elegant.Ui.Label dateFormatLabel;
	private teldeVex.VALRARIXTextBox decimalPlacesBox;
	private Elegant.Ui.Label decimalPlacesLabel;
	/// <summary>
	/// Account grid; sub-items hold server, host, user, address, encrypted password, full name,
	/// port, SSL 0/1, default 0/1 and database ID in that order, matching the column order.
	/// </summary>
	private teldeVex.TALRIDEXView emailList;
	private ColumnHeader colServer;
	private ColumnHeader colHost;
	private ColumnHeader colAddress;
	private ColumnHeader colPassword;
	private Elegant.Ui.Button deleteButton;
	private Elegant.Ui.Button addButton;
	private ColumnHeader colFullName;
	private ColumnHeader colPort;
	private ColumnHeader colSsl;
	/// <summary>
	/// Hidden label whose text carries the selected tax record's ID; SaveSettings reads it through
	/// IntegerValue.
	/// </summary>
	private teldeVex.VALRARIXLabel taxIdLabel;
	/// <summary>
	/// Hidden label carrying the chosen currency's objid, set by CurrencyCodeCombo_CustomDropDown
	/// and LoadSettings.
	/// </summary>
	private teldeVex.VALRARIXLabel currencyIdLabel;
	private ColumnHeader colDefault;
	private Elegant.Ui.Label hostLabel;
	private teldeVex.VALRARIXTextBox hostBox;
	private ColumnHeader colId;
	/// <summary>
	/// Hidden label holding the ID of the account being edited; "0" marks a new account not yet in
	/// the database.
	/// </summary>
	private teldeVex.VALRARIXLabel emailIdLabel;
	private Elegant.Ui.GroupBox pathsGroup;
	/// <summary>
	/// Hidden label carrying the selected company group's objid, saved as cgid and as
	/// UserProfile.defaultcgid.
	/// </summary>
	private teldeVex.VALRARIXLabel companyGroupIdLabel;
	private teldeVex.VALRARIXComboBox companyGroupCombo;
	private teldeVex.VALRARIXCustComboBox taxCodeCombo;
	private teldeVex.VALRARIXTextBox taxNameBox;
	private Elegant.Ui.Label taxNameLabel;
	private Elegant.Ui.Button browseDocumentButton;
	private teldeVex.VALRARIXTextBox documentPathBox;
	private Elegant.Ui.Label documentPathLabel;
	private Elegant.Ui.Button browseReportButton;
	private teldeVex.VALRARIXTextBox reportPathBox;
	private Elegant.Ui.Label companyGroupLabel;
	private FolderBrowserDialog folderBrowser;
	private Elegant.Ui.Label userLabel;
	private teldeVex.VALRARIXTextBox userBox;
	private ColumnHeader colUser;
	private Elegant.Ui.Label reportPathLabel;
	private Elegant.Ui.Button clearButton;
	private Elegant.Ui.Label timePreviewLabel;
	private Elegant.Ui.Label timeSampleCaption;
	private Elegant.Ui.Label dateSampleCaption;
	private Elegant.Ui.Label datePreviewLabel;
	private Elegant.Ui.TabPage reportsTab;
	private Elegant.Ui.CheckBox showReportMenuCheck;
	private Elegant.Ui.GroupBox reportMenuGroup;
    private Elegant.Ui.GroupBox logoGroup;
    private Elegant.Ui.CheckBox logoOnReportCheck;
    private Elegant.Ui.RadioButton logoRightRadio;
    private Elegant.Ui.RadioButton logoLeftRadio;
	private Elegant.Ui.Label logoPositionLabel;
	private Elegant.Ui.Label logoBackColorLabel;
	private Elegant.Ui.CheckBox logoOptionCheck;
	private teldeVex.VALRARIXComboBox logoBackColorCombo;
	private Elegant.Ui.GroupBox recurringGroup;
	private Elegant.Ui.CheckBox autoRecurringCheck;
	private Elegant.Ui.GroupBox auditGroup;
	private Elegant.Ui.CheckBox auditCheck;
	private Elegant.Ui.Button testEmailButton;
	public Elegant.Ui.TabControl MainTabs;
	public Elegant.Ui.TabPage EmailTab;
	public System.Windows.Forms.TreeView NavTree;
    private Elegant.Ui.CheckBox currencyOptionCheck1;
	private Elegant.Ui.CheckBox currencyOptionCheck2;
	private teldeVex.VALRARIXCustComboBox currencyCodeCombo;
	private Elegant.Ui.GroupBox workHoursGroup;
	private teldeVex.VALRARIXTextBox workHoursBox;
    /// <summary>
    /// Shared encryptor used by AddButton_Click to encrypt passwords before they enter the list; it
    /// uses the same salt key that EmailList_ItemSelectionChanged uses to decrypt.
    /// </summary>
    private RSSEncrypt2 encryptor = new RSSEncrypt2();

	/// <summary>
	/// Set by a successful test send or by selecting a listed row, and cleared by ClearEmailFields;
	/// AddButton_Click refuses to stage an account while it is false.
	/// </summary>
	private bool emailTested;
	/// <summary>
	/// Callers can set this to false before showing the form so it opens on the Email Configuration
	/// node (tree index 2) instead of General Settings.
	/// </summary>
	public bool StartOnGeneralTab = true;

	public SettingsForm()
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds every control and wires the event handlers. All tab pages start with Visible false,
	/// and the navigation handlers show one page at a time. The password, port, SSL, default and ID
	/// columns have width 0, so they are hidden but still hold the data that the code reads by
	/// sub-item index. Tab captions do not match field names, for example taxTab is captioned
	/// "Email".
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
		this.NavTree = new System.Windows.Forms.TreeView();
		this.navImages = new System.Windows.Forms.ImageList(this.components);
		this.MainTabs = new Elegant.Ui.TabControl();
		this.EmailTab = new Elegant.Ui.TabPage();
		this.testEmailButton = new Elegant.Ui.Button();
		this.deleteButton = new Elegant.Ui.Button();
		this.emailList = new teldeVex.TALRIDEXView(this.components);
		this.colServer = new ColumnHeader();
		this.colHost = new ColumnHeader();
		this.colUser = new ColumnHeader();
		this.colAddress = new ColumnHeader();
		this.colPassword = new ColumnHeader();
		this.colFullName = new ColumnHeader();
		this.colPort = new ColumnHeader();
		this.colSsl = new ColumnHeader();
		this.colDefault = new ColumnHeader();
		this.colId = new ColumnHeader();
		this.clearButton = new Elegant.Ui.Button();
		this.addButton = new Elegant.Ui.Button();
		this.emailAccountGroup = new Elegant.Ui.GroupBox();
		this.emailIdLabel = new teldeVex.VALRARIXLabel();
		this.defaultCheck = new Elegant.Ui.CheckBox();
		this.passwordBox = new teldeVex.VALRARIXTextBox();
		this.sslCheck = new Elegant.Ui.CheckBox();
		this.emailServerLabel = new Elegant.Ui.Label();
		this.portBox = new teldeVex.VALRARIXTextBox();
		this.hostLabel = new Elegant.Ui.Label();
		this.userLabel = new Elegant.Ui.Label();
		this.emailAddressLabel = new Elegant.Ui.Label();
		this.fullNameBox = new teldeVex.VALRARIXTextBox();
		this.emailServerCombo = new teldeVex.VALRARIXComboBox();
		this.portLabel = new Elegant.Ui.Label();
		this.hostBox = new teldeVex.VALRARIXTextBox();
		this.userBox = new teldeVex.VALRARIXTextBox();
		this.passwordLabel = new Elegant.Ui.Label();
		this.emailAddressBox = new teldeVex.VALRARIXTextBox();
		this.fullNameLabel = new Elegant.Ui.Label();
		this.generalTab = new Elegant.Ui.TabPage();
		this.workHoursGroup = new Elegant.Ui.GroupBox();
		this.workHoursBox = new teldeVex.VALRARIXTextBox();
		this.auditGroup = new Elegant.Ui.GroupBox();
		this.auditCheck = new Elegant.Ui.CheckBox();
		this.recurringGroup = new Elegant.Ui.GroupBox();
		this.autoRecurringCheck = new Elegant.Ui.CheckBox();
		this.logoGroup = new Elegant.Ui.GroupBox();
		this.logoBackColorCombo = new teldeVex.VALRARIXComboBox();
		this.logoOnReportCheck = new Elegant.Ui.CheckBox();
		this.logoRightRadio = new Elegant.Ui.RadioButton();
		this.logoLeftRadio = new Elegant.Ui.RadioButton();
		this.logoPositionLabel = new Elegant.Ui.Label();
		this.logoBackColorLabel = new Elegant.Ui.Label();
		this.logoOptionCheck = new Elegant.Ui.CheckBox();
		this.pathsGroup = new Elegant.Ui.GroupBox();
		this.browseReportButton = new Elegant.Ui.Button();
		this.browseDocumentButton = new Elegant.Ui.Button();
		this.companyGroupIdLabel = new teldeVex.VALRARIXLabel();
		this.reportPathBox = new teldeVex.VALRARIXTextBox();
		this.companyGroupCombo = new teldeVex.VALRARIXComboBox();
		this.companyGroupLabel = new Elegant.Ui.Label();
		this.documentPathBox = new teldeVex.VALRARIXTextBox();
		this.reportPathLabel = new Elegant.Ui.Label();
		this.documentPathLabel = new Elegant.Ui.Label();
		this.taxTab = new Elegant.Ui.TabPage();
		this.taxGroup = new Elegant.Ui.GroupBox();
		this.taxCodeCombo = new teldeVex.VALRARIXCustComboBox();
		this.taxIdLabel = new teldeVex.VALRARIXLabel();
		this.taxNameBox = new teldeVex.VALRARIXTextBox();
		this.taxPercentBox = new teldeVex.VALRARIXTextBox();
		this.taxPercentLabel = new Elegant.Ui.Label();
		this.taxNameLabel = new Elegant.Ui.Label();
		this.taxCodeLabel = new Elegant.Ui.Label();
		this.currencyTab = new Elegant.Ui.TabPage();
		this.currencyOptionCheck2 = new Elegant.Ui.CheckBox();
		this.currencyOptionCheck1 = new Elegant.Ui.CheckBox();
		this.currencyGroup = new Elegant.Ui.GroupBox();
		this.currencyCodeCombo = new teldeVex.VALRARIXCustComboBox();
		this.currencyIdLabel = new teldeVex.VALRARIXLabel();
		this.decimalPlacesBox = new teldeVex.VALRARIXTextBox();
		this.currencyInfoBox = new teldeVex.VALRARIXTextBox();
		this.currencySymbolBox = new teldeVex.VALRARIXTextBox();
		this.decimalPlacesLabel = new Elegant.Ui.Label();
		this.currencyInfoLabel = new Elegant.Ui.Label();
		this.currencyCodeLabel = new Elegant.Ui.Label();
		this.currencySymbolLabel = new Elegant.Ui.Label();
		this.formatTab = new Elegant.Ui.TabPage();
		this.formatGroup = new Elegant.Ui.GroupBox();
		this.timeFormatCombo = new teldeVex.VALRARIXComboBox();
		this.dateSampleCaption = new Elegant.Ui.Label();
		this.timeSampleCaption = new Elegant.Ui.Label();
		this.datePreviewLabel = new Elegant.Ui.Label();
		this.timePreviewLabel = new Elegant.Ui.Label();
		this.timeFormatLabel = new Elegant.Ui.Label();
		this.dateFormatLabel = new Elegant.Ui.Label();
		this.dateFormatCombo = new teldeVex.VALRARIXComboBox();
		this.reportsTab = new Elegant.Ui.TabPage();
		this.reportMenuGroup = new Elegant.Ui.GroupBox();
		this.showReportMenuCheck = new Elegant.Ui.CheckBox();
		this.saveButton = new Elegant.Ui.Button();
		this.closeButton = new Elegant.Ui.Button();
		this.folderBrowser = new FolderBrowserDialog();
		this.EmailTab.SuspendLayout();
		this.emailAccountGroup.SuspendLayout();
		this.generalTab.SuspendLayout();
		this.workHoursGroup.SuspendLayout();
		this.auditGroup.SuspendLayout();
		this.recurringGroup.SuspendLayout();
		this.logoGroup.SuspendLayout();
		this.pathsGroup.SuspendLayout();
		this.taxTab.SuspendLayout();
		this.taxGroup.SuspendLayout();
		this.currencyTab.SuspendLayout();
		this.currencyGroup.SuspendLayout();
		this.formatTab.SuspendLayout();
		this.formatGroup.SuspendLayout();
		this.reportsTab.SuspendLayout();
		this.reportMenuGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// NavTree
		// 
		this.NavTree.HideSelection = false;
		this.NavTree.ImageIndex = 0;
		this.NavTree.ImageList = this.navImages;
		this.NavTree.Indent = 5;
		this.NavTree.Location = new Point(6, 5);
		this.NavTree.Name = StringTable.elf(1330933816);
		this.NavTree.SelectedImageIndex = 0;
		this.NavTree.ShowNodeToolTips = true;
		this.NavTree.ShowPlusMinus = false;
		this.NavTree.ShowRootLines = false;
		this.NavTree.Size = new Size(182, 411);
		this.NavTree.TabIndex = 0;
		this.NavTree.TabStop = false;
		this.NavTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.NavTree_NodeMouseClick);
		// 
		// navImages
		// 
		this.navImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.elf(1330933832));
		this.navImages.TransparentColor = Color.Transparent;
		this.navImages.Images.SetKeyName(0, StringTable.elf(1330933866));
		this.navImages.Images.SetKeyName(1, StringTable.elf(1330933874));
		this.navImages.Images.SetKeyName(2, StringTable.elf(1330933888));
		this.navImages.Images.SetKeyName(3, StringTable.elf(1330933929));
		this.navImages.Images.SetKeyName(4, StringTable.elf(1330933967));
		this.navImages.Images.SetKeyName(5, StringTable.elf(1330933969));
		// 
		// MainTabs
		// 
		this.MainTabs.Location = new Point(196, 6);
		this.MainTabs.Name = StringTable.elf(1331062357);
		this.MainTabs.SelectedTabPage = this.generalTab;
		this.MainTabs.Size = new Size(601, 410);
		this.MainTabs.TabIndex = 1;
		this.MainTabs.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.generalTab,
			this.taxTab,
			this.EmailTab,
			this.currencyTab,
			this.formatTab,
			this.reportsTab});
		this.MainTabs.TabStop = false;
		// 
		// EmailTab
		// 
		this.EmailTab.ActiveControl = null;
		this.EmailTab.Controls.Add(this.testEmailButton);
		this.EmailTab.Controls.Add(this.deleteButton);
		this.EmailTab.Controls.Add(this.emailList);
		this.EmailTab.Controls.Add(this.clearButton);
		this.EmailTab.Controls.Add(this.addButton);
		this.EmailTab.Controls.Add(this.emailAccountGroup);
		this.EmailTab.KeyTip = null;
		this.EmailTab.Name = StringTable.elf(1330933985);
		this.EmailTab.Size = new Size(599, 388);
		this.EmailTab.TabIndex = 0;
		this.EmailTab.TabStop = false;
		this.EmailTab.Text = "Email Configuration";
		this.EmailTab.Visible = false;
		// 
		// testEmailButton
		// 
		this.testEmailButton.Id = StringTable.elf(1330934540);
		this.testEmailButton.Location = new Point(7, 144);
		this.testEmailButton.Name = StringTable.elf(1331078899);
		this.testEmailButton.Size = new Size(100, 27);
		this.testEmailButton.TabIndex = 1;
		this.testEmailButton.Text = StringTable.elf(1331077378);
		this.testEmailButton.Click += new EventHandler(this.TestEmailButton_Click);
		// 
		// deleteButton
		// 
		this.deleteButton.Id = StringTable.elf(1330934561);
		this.deleteButton.Location = new Point(538, 144);
		this.deleteButton.Name = StringTable.elf(1330934618);
		this.deleteButton.Size = new Size(53, 27);
		this.deleteButton.TabIndex = 4;
		this.deleteButton.Text = StringTable.elf(1331064451);
		this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
		// 
		// emailList
		// 
		this.emailList.Columns.AddRange(new ColumnHeader[] {
			this.colServer,
			this.colHost,
			this.colUser,
			this.colAddress,
			this.colPassword,
			this.colFullName,
			this.colPort,
			this.colSsl,
			this.colDefault,
			this.colId});
		this.emailList.FullRowSelect = true;
		this.emailList.GridLines = true;
		this.emailList.HideSelection = false;
		this.emailList.Location = new Point(7, 177);
		this.emailList.Name = StringTable.elf(1330934649);
		this.emailList.Size = new Size(585, 203);
		this.emailList.TabIndex = 5;
		this.emailList.UseCompatibleStateImageBehavior = false;
		this.emailList.View = View.Details;
		this.emailList.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.EmailList_ItemSelectionChanged);
		// 
		// colServer
		// 
		this.colServer.Text = StringTable.elf(1330934660);
		this.colServer.Width = 100;
		// 
		// colHost
		// 
		this.colHost.Text = StringTable.elf(1331115669);
		this.colHost.Width = 120;
		// 
		// colUser
		// 
		this.colUser.Text = StringTable.elf(1331067827);
		this.colUser.Width = 115;
		// 
		// colAddress
		// 
		this.colAddress.Text = StringTable.elf(1331092624);
		this.colAddress.Width = 135;
		// 
		// colPassword
		// 
		this.colPassword.Text = StringTable.elf(1331077433);
		this.colPassword.Width = 0;
		// 
		// colFullName
		// 
		this.colFullName.Text = StringTable.elf(1331148510);
		this.colFullName.Width = 100;
		// 
		// colPort
		// 
		this.colPort.Text = StringTable.elf(1330934675);
		this.colPort.Width = 0;
		// 
		// colSsl
		// 
		this.colSsl.Text = "enablessl";
		this.colSsl.Width = 0;
		// 
		// colDefault
		// 
		this.colDefault.Text = StringTable.elf(1330934708);
		this.colDefault.Width = 0;
		// 
		// colId
		// 
		this.colId.Text = "ID";
		this.colId.Width = 0;
		// 
		// clearButton
		// 
		this.clearButton.Id = StringTable.elf(1330934730);
		this.clearButton.Location = new Point(427, 144);
		this.clearButton.Name = StringTable.elf(1331075131);
		this.clearButton.Size = new Size(44, 27);
		this.clearButton.TabIndex = 2;
		this.clearButton.Text = StringTable.elf(1331076834);
		this.clearButton.Click += new EventHandler(this.ClearButton_Click);
		// 
		// addButton
		// 
		this.addButton.Id = StringTable.elf(1330934783);
		this.addButton.Location = new Point(478, 144);
		this.addButton.Name = StringTable.elf(1330934288);
		this.addButton.Size = new Size(53, 27);
		this.addButton.TabIndex = 3;
		this.addButton.Text = StringTable.elf(1331078853);
		this.addButton.Click += new EventHandler(this.AddButton_Click);
		// 
		// emailAccountGroup
		// 
		this.emailAccountGroup.Controls.Add(this.emailIdLabel);
		this.emailAccountGroup.Controls.Add(this.defaultCheck);
		this.emailAccountGroup.Controls.Add(this.passwordBox);
		this.emailAccountGroup.Controls.Add(this.sslCheck);
		this.emailAccountGroup.Controls.Add(this.emailServerLabel);
		this.emailAccountGroup.Controls.Add(this.portBox);
		this.emailAccountGroup.Controls.Add(this.hostLabel);
		this.emailAccountGroup.Controls.Add(this.userLabel);
		this.emailAccountGroup.Controls.Add(this.emailAddressLabel);
		this.emailAccountGroup.Controls.Add(this.fullNameBox);
		this.emailAccountGroup.Controls.Add(this.emailServerCombo);
		this.emailAccountGroup.Controls.Add(this.portLabel);
		this.emailAccountGroup.Controls.Add(this.hostBox);
		this.emailAccountGroup.Controls.Add(this.userBox);
		this.emailAccountGroup.Controls.Add(this.passwordLabel);
		this.emailAccountGroup.Controls.Add(this.emailAddressBox);
		this.emailAccountGroup.Controls.Add(this.fullNameLabel);
		this.emailAccountGroup.Id = StringTable.elf(1330934330);
		this.emailAccountGroup.Location = new Point(6, 4);
		this.emailAccountGroup.Name = StringTable.elf(1331050609);
		this.emailAccountGroup.Size = new Size(585, 133);
		this.emailAccountGroup.TabIndex = 0;
		// 
		// emailIdLabel
		// 
		this.emailIdLabel.AutoSize = true;
		this.emailIdLabel.BackColor = Color.LightGray;
		this.emailIdLabel.Location = new Point(232, 101);
		this.emailIdLabel.Name = StringTable.elf(1330934383);
		this.emailIdLabel.Size = new Size(13, 14);
		this.emailIdLabel.TabIndex = 3;
		this.emailIdLabel.Text = "0";
		this.emailIdLabel.Visible = false;
		// 
		// defaultCheck
		// 
		this.defaultCheck.BackColor = Color.Transparent;
		this.defaultCheck.Id = StringTable.elf(1330934397);
		this.defaultCheck.Location = new Point(100, 104);
		this.defaultCheck.Name = StringTable.elf(1330934422);
		this.defaultCheck.Size = new Size(81, 17);
		this.defaultCheck.TabIndex = 9;
		this.defaultCheck.Tag = StringTable.elf(1330934438);
		this.defaultCheck.Text = StringTable.elf(1330934452);
		this.defaultCheck.UseVisualThemeForForeground = false;
		// 
		// passwordBox
		// 
		this.passwordBox.BackColor = Color.White;
		this.passwordBox.DataType = teldeVex.FieldDataType.String;
		this.passwordBox.FormatString = string.Empty;
		this.passwordBox.Label = null;
		this.passwordBox.Location = new Point(355, 92);
		this.passwordBox.Mandatory = true;
		this.passwordBox.MaxLength = 30;
		this.passwordBox.Name = StringTable.elf(1331115522);
		this.passwordBox.PasswordChar = '*';
		this.passwordBox.SelectedBackColor = Color.LightYellow;
		this.passwordBox.Size = new Size(151, 20);
		this.passwordBox.TabIndex = 7;
		// 
		// sslCheck
		// 
		this.sslCheck.BackColor = Color.Transparent;
		this.sslCheck.Id = StringTable.elf(1330934474);
		this.sslCheck.Location = new Point(7, 104);
		this.sslCheck.Name = StringTable.elf(1331115750);
		this.sslCheck.Size = new Size(81, 17);
		this.sslCheck.TabIndex = 8;
		this.sslCheck.Tag = StringTable.elf(1330934438);
		this.sslCheck.Text = StringTable.elf(1331115760);
		this.sslCheck.UseVisualThemeForForeground = false;
		// 
		// emailServerLabel
		// 
		this.emailServerLabel.Location = new Point(10, 20);
		this.emailServerLabel.Name = StringTable.elf(1331051163);
		this.emailServerLabel.Size = new Size(67, 16);
		this.emailServerLabel.TabIndex = 4;
		this.emailServerLabel.Text = StringTable.elf(1330934660);
		this.emailServerLabel.UseVisualThemeForForeground = false;
		// 
		// portBox
		// 
		this.portBox.BackColor = Color.White;
		this.portBox.DataType = teldeVex.FieldDataType.Integer;
		this.portBox.FormatString = string.Empty;
		this.portBox.Label = null;
		this.portBox.Location = new Point(84, 69);
		this.portBox.Mandatory = false;
		this.portBox.MaxLength = 100;
		this.portBox.Name = StringTable.elf(1331116008);
		this.portBox.SelectedBackColor = Color.LightYellow;
		this.portBox.Size = new Size(127, 20);
		this.portBox.TabIndex = 3;
		// 
		// hostLabel
		// 
		this.hostLabel.Location = new Point(10, 46);
		this.hostLabel.Name = StringTable.elf(1331066373);
		this.hostLabel.Size = new Size(68, 16);
		this.hostLabel.TabIndex = 4;
		this.hostLabel.Text = StringTable.elf(1331115669);
		this.hostLabel.UseVisualThemeForForeground = false;
		// 
		// userLabel
		// 
		this.userLabel.Location = new Point(282, 44);
		this.userLabel.Name = StringTable.elf(1331065883);
		this.userLabel.Size = new Size(68, 16);
		this.userLabel.TabIndex = 4;
		this.userLabel.Text = StringTable.elf(1330934527);
		this.userLabel.UseVisualThemeForForeground = false;
		// 
		// emailAddressLabel
		// 
		this.emailAddressLabel.Location = new Point(282, 69);
		this.emailAddressLabel.Name = StringTable.elf(1331048033);
		this.emailAddressLabel.Size = new Size(68, 16);
		this.emailAddressLabel.TabIndex = 4;
		this.emailAddressLabel.Text = StringTable.elf(1330937100);
		this.emailAddressLabel.UseVisualThemeForForeground = false;
		// 
		// fullNameBox
		// 
		this.fullNameBox.BackColor = Color.White;
		this.fullNameBox.DataType = teldeVex.FieldDataType.String;
		this.fullNameBox.FormatString = string.Empty;
		this.fullNameBox.Label = null;
		this.fullNameBox.Location = new Point(354, 17);
		this.fullNameBox.Mandatory = true;
		this.fullNameBox.MaxLength = 80;
		this.fullNameBox.Name = StringTable.elf(1331116021);
		this.fullNameBox.SelectedBackColor = Color.LightYellow;
		this.fullNameBox.Size = new Size(183, 20);
		this.fullNameBox.TabIndex = 4;
		// 
		// emailServerCombo
		// 
		this.emailServerCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.emailServerCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.emailServerCombo.BackColor = Color.White;
		this.emailServerCombo.DataType = teldeVex.FieldDataType.String;
		this.emailServerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.emailServerCombo.Label = null;
		this.emailServerCombo.Location = new Point(84, 17);
		this.emailServerCombo.Mandatory = false;
		this.emailServerCombo.Name = StringTable.elf(1331115999);
		this.emailServerCombo.ReadOnly = false;
		this.emailServerCombo.SelectedBackColor = Color.LightYellow;
		this.emailServerCombo.Size = new Size(161, 22);
		this.emailServerCombo.TabIndex = 1;
		this.emailServerCombo.SelectedIndexChanged += new EventHandler(this.EmailServerCombo_SelectedIndexChanged);
		// 
		// portLabel
		// 
		this.portLabel.Location = new Point(10, 72);
		this.portLabel.Name = StringTable.elf(1331046780);
		this.portLabel.Size = new Size(68, 16);
		this.portLabel.TabIndex = 4;
		this.portLabel.Text = StringTable.elf(1330937116);
		this.portLabel.UseVisualThemeForForeground = false;
		// 
		// hostBox
		// 
		this.hostBox.BackColor = Color.White;
		this.hostBox.DataType = teldeVex.FieldDataType.String;
		this.hostBox.FormatString = string.Empty;
		this.hostBox.Label = null;
		this.hostBox.Location = new Point(84, 44);
		this.hostBox.Mandatory = false;
		this.hostBox.MaxLength = 80;
		this.hostBox.Name = StringTable.elf(1331115591);
		this.hostBox.SelectedBackColor = Color.LightYellow;
		this.hostBox.Size = new Size(164, 20);
		this.hostBox.TabIndex = 2;
		// 
		// userBox
		// 
		this.userBox.BackColor = Color.White;
		this.userBox.DataType = teldeVex.FieldDataType.String;
		this.userBox.FormatString = string.Empty;
		this.userBox.Label = null;
		this.userBox.Location = new Point(355, 42);
		this.userBox.Mandatory = true;
		this.userBox.MaxLength = 80;
		this.userBox.Name = StringTable.elf(1331115567);
		this.userBox.SelectedBackColor = Color.LightYellow;
		this.userBox.Size = new Size(182, 20);
		this.userBox.TabIndex = 5;
		// 
		// passwordLabel
		// 
		this.passwordLabel.Location = new Point(282, 95);
		this.passwordLabel.Name = StringTable.elf(1331048005);
		this.passwordLabel.Size = new Size(68, 16);
		this.passwordLabel.TabIndex = 4;
		this.passwordLabel.Text = StringTable.elf(1331077433);
		this.passwordLabel.UseVisualThemeForForeground = false;
		// 
		// emailAddressBox
		// 
		this.emailAddressBox.BackColor = Color.White;
		this.emailAddressBox.DataType = teldeVex.FieldDataType.String;
		this.emailAddressBox.FormatString = string.Empty;
		this.emailAddressBox.Label = null;
		this.emailAddressBox.Location = new Point(355, 67);
		this.emailAddressBox.Mandatory = true;
		this.emailAddressBox.MaxLength = 80;
		this.emailAddressBox.Name = StringTable.elf(1331115576);
		this.emailAddressBox.SelectedBackColor = Color.LightYellow;
		this.emailAddressBox.Size = new Size(207, 20);
		this.emailAddressBox.TabIndex = 6;
		// 
		// fullNameLabel
		// 
		this.fullNameLabel.Location = new Point(282, 20);
		this.fullNameLabel.Name = StringTable.elf(1331048086);
		this.fullNameLabel.Size = new Size(68, 16);
		this.fullNameLabel.TabIndex = 4;
		this.fullNameLabel.Text = StringTable.elf(1331148510);
		this.fullNameLabel.UseVisualThemeForForeground = false;
		// 
		// generalTab
		// 
		this.generalTab.ActiveControl = null;
		this.generalTab.Controls.Add(this.workHoursGroup);
		this.generalTab.Controls.Add(this.auditGroup);
		this.generalTab.Controls.Add(this.recurringGroup);
		this.generalTab.Controls.Add(this.logoGroup);
		this.generalTab.Controls.Add(this.pathsGroup);
		this.generalTab.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.generalTab.KeyTip = null;
		this.generalTab.Name = StringTable.elf(1330937105);
		this.generalTab.Size = new Size(599, 388);
		this.generalTab.TabIndex = 0;
		this.generalTab.Text = "General Settings";
		this.generalTab.Visible = false;
		// 
		// workHoursGroup
		// 
		this.workHoursGroup.Controls.Add(this.workHoursBox);
		this.workHoursGroup.Id = StringTable.elf(1330937163);
		this.workHoursGroup.Location = new Point(7, 306);
		this.workHoursGroup.Name = StringTable.elf(1330937212);
		this.workHoursGroup.Size = new Size(583, 55);
		this.workHoursGroup.TabIndex = 5;
		this.workHoursGroup.Text = StringTable.elf(1330937231);
		this.workHoursGroup.UseVisualThemeForForeground = false;
		// 
		// workHoursBox
		// 
		this.workHoursBox.BackColor = Color.White;
		this.workHoursBox.DataType = teldeVex.FieldDataType.Double;
		this.workHoursBox.FormatString = string.Empty;
		this.workHoursBox.Label = null;
		this.workHoursBox.Location = new Point(10, 22);
		this.workHoursBox.Mandatory = false;
		this.workHoursBox.MaxLength = 5;
		this.workHoursBox.Name = StringTable.elf(1330937243);
		this.workHoursBox.SelectedBackColor = Color.LightYellow;
		this.workHoursBox.Size = new Size(52, 20);
		this.workHoursBox.TabIndex = 6;
		// 
		// auditGroup
		// 
		this.auditGroup.Controls.Add(this.auditCheck);
		this.auditGroup.Id = StringTable.elf(1330937258);
		this.auditGroup.Location = new Point(7, 243);
		this.auditGroup.Name = StringTable.elf(1330937311);
		this.auditGroup.Size = new Size(583, 52);
		this.auditGroup.TabIndex = 4;
		this.auditGroup.Text = StringTable.elf(1330937327);
		this.auditGroup.UseVisualThemeForForeground = false;
		// 
		// auditCheck
		// 
		this.auditCheck.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.auditCheck.Id = StringTable.elf(1330937335);
		this.auditCheck.Location = new Point(10, 22);
		this.auditCheck.Name = StringTable.elf(1330936872);
		this.auditCheck.Size = new Size(187, 14);
		this.auditCheck.TabIndex = 1;
		this.auditCheck.Tag = StringTable.elf(1330936884);
		this.auditCheck.Text = StringTable.elf(1330936906);
		this.auditCheck.UseVisualThemeForForeground = false;
		// 
		// recurringGroup
		// 
		this.recurringGroup.Controls.Add(this.autoRecurringCheck);
		this.recurringGroup.Id = StringTable.elf(1330936912);
		this.recurringGroup.Location = new Point(7, 182);
		this.recurringGroup.Name = StringTable.elf(1330936965);
		this.recurringGroup.Size = new Size(583, 52);
		this.recurringGroup.TabIndex = 3;
		this.recurringGroup.Text = StringTable.elf(1330936981);
		this.recurringGroup.UseVisualThemeForForeground = false;
		// 
		// autoRecurringCheck
		// 
		this.autoRecurringCheck.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.autoRecurringCheck.Id = StringTable.elf(1330936994);
		this.autoRecurringCheck.Location = new Point(10, 22);
		this.autoRecurringCheck.Name = StringTable.elf(1330937047);
		this.autoRecurringCheck.Size = new Size(187, 14);
		this.autoRecurringCheck.TabIndex = 1;
		this.autoRecurringCheck.Tag = StringTable.elf(1330936884);
		this.autoRecurringCheck.Text = StringTable.elf(1330937087);
		this.autoRecurringCheck.UseVisualThemeForForeground = false;
		// 
		// logoGroup
		// 
		this.logoGroup.Controls.Add(this.logoBackColorCombo);
		this.logoGroup.Controls.Add(this.logoOnReportCheck);
		this.logoGroup.Controls.Add(this.logoRightRadio);
		this.logoGroup.Controls.Add(this.logoLeftRadio);
		this.logoGroup.Controls.Add(this.logoPositionLabel);
		this.logoGroup.Controls.Add(this.logoBackColorLabel);
		this.logoGroup.Controls.Add(this.logoOptionCheck);
		this.logoGroup.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.logoGroup.Id = StringTable.elf(1330937621);
		this.logoGroup.Location = new Point(7, 128);
		this.logoGroup.Name = StringTable.elf(1330937678);
		this.logoGroup.Size = new Size(584, 45);
		this.logoGroup.TabIndex = 2;
		this.logoGroup.Tag = StringTable.elf(1330937694);
		this.logoGroup.Text = StringTable.elf(1330937708);
		this.logoGroup.UseVisualThemeForForeground = false;
		// 
		// logoBackColorCombo
		// 
		this.logoBackColorCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.logoBackColorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.logoBackColorCombo.BackColor = Color.White;
		this.logoBackColorCombo.DataType = teldeVex.FieldDataType.String;
		this.logoBackColorCombo.FormattingEnabled = true;
		this.logoBackColorCombo.Items.AddRange(new object[] {
			StringTable.elf(1330934452),
			StringTable.elf(1330937741)});
		this.logoBackColorCombo.Label = null;
		this.logoBackColorCombo.Location = new Point(515, 16);
		this.logoBackColorCombo.Mandatory = false;
		this.logoBackColorCombo.Name = StringTable.elf(1330937729);
		this.logoBackColorCombo.ReadOnly = true;
		this.logoBackColorCombo.SelectedBackColor = Color.LightYellow;
		this.logoBackColorCombo.Size = new Size(99, 22);
		this.logoBackColorCombo.TabIndex = 3;
		this.logoBackColorCombo.Visible = false;
		// 
		// logoOnReportCheck
		// 
		this.logoOnReportCheck.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoOnReportCheck.Id = StringTable.elf(1330937774);
		this.logoOnReportCheck.Location = new Point(9, 20);
		this.logoOnReportCheck.Name = StringTable.elf(1330937795);
		this.logoOnReportCheck.Size = new Size(135, 14);
		this.logoOnReportCheck.TabIndex = 0;
		this.logoOnReportCheck.Tag = StringTable.elf(1330937838);
		this.logoOnReportCheck.Text = StringTable.elf(1331087581);
		this.logoOnReportCheck.UseVisualThemeForForeground = false;
		// 
		// logoRightRadio
		// 
		this.logoRightRadio.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoRightRadio.Id = StringTable.elf(1330937852);
		this.logoRightRadio.Location = new Point(441, 46);
		this.logoRightRadio.Name = StringTable.elf(1330937361);
		this.logoRightRadio.RadioGroupName = StringTable.elf(1330937376);
		this.logoRightRadio.Size = new Size(118, 14);
		this.logoRightRadio.TabIndex = 4;
		this.logoRightRadio.Tag = StringTable.elf(1330937403);
		this.logoRightRadio.Text = StringTable.elf(1330937417);
		this.logoRightRadio.UseVisualThemeForForeground = false;
		this.logoRightRadio.Visible = false;
		// 
		// logoLeftRadio
		// 
		this.logoLeftRadio.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoLeftRadio.Id = StringTable.elf(1330937427);
		this.logoLeftRadio.Location = new Point(384, 46);
		this.logoLeftRadio.Name = StringTable.elf(1330937476);
		this.logoLeftRadio.RadioGroupName = StringTable.elf(1330937376);
		this.logoLeftRadio.Size = new Size(55, 14);
		this.logoLeftRadio.TabIndex = 3;
		this.logoLeftRadio.Tag = StringTable.elf(1330937495);
		this.logoLeftRadio.Text = StringTable.elf(1330937509);
		this.logoLeftRadio.UseVisualThemeForForeground = false;
		this.logoLeftRadio.Visible = false;
		// 
		// logoPositionLabel
		// 
		this.logoPositionLabel.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoPositionLabel.Location = new Point(255, 47);
		this.logoPositionLabel.Name = StringTable.elf(1331093989);
		this.logoPositionLabel.Size = new Size(117, 14);
		this.logoPositionLabel.TabIndex = 5;
		this.logoPositionLabel.Tag = StringTable.elf(1330937528);
		this.logoPositionLabel.Text = StringTable.elf(1330937550);
		this.logoPositionLabel.UseVisualThemeForForeground = false;
		this.logoPositionLabel.Visible = false;
		// 
		// logoBackColorLabel
		// 
		this.logoBackColorLabel.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoBackColorLabel.Location = new Point(390, 20);
		this.logoBackColorLabel.Name = StringTable.elf(1331066484);
		this.logoBackColorLabel.Size = new Size(118, 14);
		this.logoBackColorLabel.TabIndex = 5;
		this.logoBackColorLabel.Tag = StringTable.elf(1330937580);
		this.logoBackColorLabel.Text = StringTable.elf(1330937570);
		this.logoBackColorLabel.UseVisualThemeForForeground = false;
		this.logoBackColorLabel.Visible = false;
		// 
		// logoOptionCheck
		// 
		this.logoOptionCheck.Font = new Font(StringTable.elf(1331052196), 8.25F);
		this.logoOptionCheck.Id = StringTable.elf(1330936065);
		this.logoOptionCheck.Location = new Point(255, 20);
		this.logoOptionCheck.Name = StringTable.elf(1330936122);
		this.logoOptionCheck.Size = new Size(135, 14);
		this.logoOptionCheck.TabIndex = 1;
		this.logoOptionCheck.Tag = StringTable.elf(1330936884);
		this.logoOptionCheck.Text = StringTable.elf(1330936135);
		this.logoOptionCheck.UseVisualThemeForForeground = false;
		this.logoOptionCheck.Visible = false;
		// 
		// pathsGroup
		// 
		this.pathsGroup.Controls.Add(this.browseReportButton);
		this.pathsGroup.Controls.Add(this.browseDocumentButton);
		this.pathsGroup.Controls.Add(this.companyGroupIdLabel);
		this.pathsGroup.Controls.Add(this.reportPathBox);
		this.pathsGroup.Controls.Add(this.companyGroupCombo);
		this.pathsGroup.Controls.Add(this.companyGroupLabel);
		this.pathsGroup.Controls.Add(this.documentPathBox);
		this.pathsGroup.Controls.Add(this.reportPathLabel);
		this.pathsGroup.Controls.Add(this.documentPathLabel);
		this.pathsGroup.Id = StringTable.elf(1330936169);
		this.pathsGroup.Location = new Point(7, 4);
		this.pathsGroup.Name = StringTable.elf(1330936194);
		this.pathsGroup.Size = new Size(583, 115);
		this.pathsGroup.TabIndex = 1;
		// 
		// browseReportButton
		// 
		this.browseReportButton.Id = StringTable.elf(1330936210);
		this.browseReportButton.Location = new Point(388, 77);
		this.browseReportButton.Name = StringTable.elf(1330936263);
		this.browseReportButton.Size = new Size(66, 27);
		this.browseReportButton.TabIndex = 4;
		this.browseReportButton.Text = StringTable.elf(1331080847);
		this.browseReportButton.Click += new EventHandler(this.BrowseReportButton_Click);
		// 
		// browseDocumentButton
		// 
		this.browseDocumentButton.Id = StringTable.elf(1330936272);
		this.browseDocumentButton.Location = new Point(388, 47);
		this.browseDocumentButton.Name = StringTable.elf(1330935813);
		this.browseDocumentButton.Size = new Size(66, 27);
		this.browseDocumentButton.TabIndex = 2;
		this.browseDocumentButton.Text = StringTable.elf(1331080847);
		this.browseDocumentButton.Click += new EventHandler(this.BrowseDocumentButton_Click);
		// 
		// companyGroupIdLabel
		// 
		this.companyGroupIdLabel.AutoSize = true;
		this.companyGroupIdLabel.Location = new Point(312, 24);
		this.companyGroupIdLabel.Name = StringTable.elf(1331080637);
		this.companyGroupIdLabel.Size = new Size(49, 14);
		this.companyGroupIdLabel.TabIndex = 8;
		this.companyGroupIdLabel.Text = StringTable.elf(1331080516);
		this.companyGroupIdLabel.Visible = false;
		// 
		// reportPathBox
		// 
		this.reportPathBox.BackColor = Color.White;
		this.reportPathBox.DataType = teldeVex.FieldDataType.String;
		this.reportPathBox.FormatString = string.Empty;
		this.reportPathBox.Label = StringTable.elf(1330935830);
		this.reportPathBox.Location = new Point(133, 80);
		this.reportPathBox.Mandatory = false;
		this.reportPathBox.Name = StringTable.elf(1330935871);
		this.reportPathBox.SelectedBackColor = Color.LightYellow;
		this.reportPathBox.Size = new Size(244, 20);
		this.reportPathBox.TabIndex = 3;
		// 
		// companyGroupCombo
		// 
		this.companyGroupCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.companyGroupCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.companyGroupCombo.BackColor = Color.White;
		this.companyGroupCombo.DataType = teldeVex.FieldDataType.String;
		this.companyGroupCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.companyGroupCombo.FormattingEnabled = true;
		this.companyGroupCombo.Label = null;
		this.companyGroupCombo.Location = new Point(133, 18);
		this.companyGroupCombo.Mandatory = false;
		this.companyGroupCombo.Name = StringTable.elf(1331080621);
		this.companyGroupCombo.ReadOnly = false;
		this.companyGroupCombo.SelectedBackColor = Color.LightYellow;
		this.companyGroupCombo.Size = new Size(166, 22);
		this.companyGroupCombo.TabIndex = 0;
		this.companyGroupCombo.SelectedIndexChanged += new EventHandler(this.CompanyGroupCombo_SelectedIndexChanged);
		// 
		// companyGroupLabel
		// 
		this.companyGroupLabel.Location = new Point(10, 22);
		this.companyGroupLabel.Name = StringTable.elf(1331066361);
		this.companyGroupLabel.Size = new Size(119, 14);
		this.companyGroupLabel.TabIndex = 1;
		this.companyGroupLabel.Text = StringTable.elf(1330935883);
		this.companyGroupLabel.UseVisualThemeForForeground = false;
		// 
		// documentPathBox
		// 
		this.documentPathBox.BackColor = Color.White;
		this.documentPathBox.DataType = teldeVex.FieldDataType.String;
		this.documentPathBox.FormatString = string.Empty;
		this.documentPathBox.Label = StringTable.elf(1330935919);
		this.documentPathBox.Location = new Point(133, 50);
		this.documentPathBox.Mandatory = false;
		this.documentPathBox.Name = StringTable.elf(1330935928);
		this.documentPathBox.SelectedBackColor = Color.LightYellow;
		this.documentPathBox.Size = new Size(245, 20);
		this.documentPathBox.TabIndex = 1;
		// 
		// reportPathLabel
		// 
		this.reportPathLabel.Location = new Point(10, 82);
		this.reportPathLabel.Name = StringTable.elf(1331065929);
		this.reportPathLabel.Size = new Size(117, 14);
		this.reportPathLabel.TabIndex = 1;
		this.reportPathLabel.Text = StringTable.elf(1330935946);
		this.reportPathLabel.UseVisualThemeForForeground = false;
		// 
		// documentPathLabel
		// 
		this.documentPathLabel.Location = new Point(10, 52);
		this.documentPathLabel.Name = StringTable.elf(1331065992);
		this.documentPathLabel.Size = new Size(120, 14);
		this.documentPathLabel.TabIndex = 1;
		this.documentPathLabel.Text = StringTable.elf(1330935956);
		this.documentPathLabel.UseVisualThemeForForeground = false;
		// 
		// taxTab
		// 
		this.taxTab.ActiveControl = null;
		this.taxTab.Controls.Add(this.taxGroup);
		this.taxTab.KeyTip = null;
		this.taxTab.Name = StringTable.elf(1330935968);
		this.taxTab.Size = new Size(599, 388);
		this.taxTab.TabIndex = 1;
		this.taxTab.Text = "Email";
		this.taxTab.Visible = false;
		// 
		// taxGroup
		// 
		this.taxGroup.Controls.Add(this.taxCodeCombo);
		this.taxGroup.Controls.Add(this.taxIdLabel);
		this.taxGroup.Controls.Add(this.taxNameBox);
		this.taxGroup.Controls.Add(this.taxPercentBox);
		this.taxGroup.Controls.Add(this.taxPercentLabel);
		this.taxGroup.Controls.Add(this.taxNameLabel);
		this.taxGroup.Controls.Add(this.taxCodeLabel);
		this.taxGroup.Id = StringTable.elf(1330936025);
		this.taxGroup.Location = new Point(6, 4);
		this.taxGroup.Name = StringTable.elf(1331045496);
		this.taxGroup.Size = new Size(587, 107);
		this.taxGroup.TabIndex = 0;
		// 
		// taxCodeCombo
		// 
		this.taxCodeCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.taxCodeCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.taxCodeCombo.BackColor = Color.White;
		this.taxCodeCombo.DataType = teldeVex.FieldDataType.String;
		this.taxCodeCombo.FormattingEnabled = true;
		this.taxCodeCombo.Label = null;
		this.taxCodeCombo.Location = new Point(119, 16);
		this.taxCodeCombo.Mandatory = false;
		this.taxCodeCombo.Name = StringTable.elf(1330936050);
		this.taxCodeCombo.ReadOnly = false;
		this.taxCodeCombo.SelectedBackColor = Color.LightYellow;
		this.taxCodeCombo.Size = new Size(96, 22);
		this.taxCodeCombo.TabIndex = 0;
		this.taxCodeCombo.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.TaxCodeCombo_SelectByEnter);
		this.taxCodeCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.TaxCodeCombo_CustomDropDown);
		// 
		// taxIdLabel
		// 
		this.taxIdLabel.AutoSize = true;
		this.taxIdLabel.Location = new Point(269, 51);
		this.taxIdLabel.Name = StringTable.elf(1331075618);
		this.taxIdLabel.Size = new Size(30, 14);
		this.taxIdLabel.TabIndex = 1;
		this.taxIdLabel.Text = "objid";
		this.taxIdLabel.Visible = false;
		// 
		// taxNameBox
		// 
		this.taxNameBox.BackColor = Color.White;
		this.taxNameBox.DataType = teldeVex.FieldDataType.String;
		this.taxNameBox.FormatString = string.Empty;
		this.taxNameBox.Label = null;
		this.taxNameBox.Location = new Point(119, 46);
		this.taxNameBox.Mandatory = false;
		this.taxNameBox.Name = StringTable.elf(1331115462);
		this.taxNameBox.ReadOnly = true;
		this.taxNameBox.SelectedBackColor = Color.LightYellow;
		this.taxNameBox.Size = new Size(146, 20);
		this.taxNameBox.TabIndex = 1;
		// 
		// taxPercentBox
		// 
		this.taxPercentBox.BackColor = Color.White;
		this.taxPercentBox.DataType = teldeVex.FieldDataType.String;
		this.taxPercentBox.FormatString = string.Empty;
		this.taxPercentBox.Label = null;
		this.taxPercentBox.Location = new Point(119, 74);
		this.taxPercentBox.Mandatory = false;
		this.taxPercentBox.Name = StringTable.elf(1331115473);
		this.taxPercentBox.ReadOnly = true;
		this.taxPercentBox.SelectedBackColor = Color.LightYellow;
		this.taxPercentBox.Size = new Size(67, 20);
		this.taxPercentBox.TabIndex = 2;
		// 
		// taxPercentLabel
		// 
		this.taxPercentLabel.Location = new Point(10, 77);
		this.taxPercentLabel.Name = StringTable.elf(1331046184);
		this.taxPercentLabel.Size = new Size(103, 14);
		this.taxPercentLabel.TabIndex = 3;
		this.taxPercentLabel.Text = StringTable.elf(1330936578);
		this.taxPercentLabel.UseVisualThemeForForeground = false;
		// 
		// taxNameLabel
		// 
		this.taxNameLabel.Location = new Point(10, 49);
		this.taxNameLabel.Name = StringTable.elf(1331081085);
		this.taxNameLabel.Size = new Size(103, 14);
		this.taxNameLabel.TabIndex = 3;
		this.taxNameLabel.Text = StringTable.elf(1330936612);
		this.taxNameLabel.UseVisualThemeForForeground = false;
		// 
		// taxCodeLabel
		// 
		this.taxCodeLabel.Location = new Point(10, 20);
		this.taxCodeLabel.Name = StringTable.elf(1331051140);
		this.taxCodeLabel.Size = new Size(103, 14);
		this.taxCodeLabel.TabIndex = 3;
		this.taxCodeLabel.Text = StringTable.elf(1330936653);
		this.taxCodeLabel.UseVisualThemeForForeground = false;
		// 
		// currencyTab
		// 
		this.currencyTab.ActiveControl = null;
		this.currencyTab.Controls.Add(this.currencyOptionCheck2);
		this.currencyTab.Controls.Add(this.currencyOptionCheck1);
		this.currencyTab.Controls.Add(this.currencyGroup);
		this.currencyTab.KeyTip = null;
		this.currencyTab.Name = StringTable.elf(1330936666);
		this.currencyTab.Size = new Size(599, 388);
		this.currencyTab.TabIndex = 3;
		this.currencyTab.Text = "Address Book";
		this.currencyTab.Visible = false;
		// 
		// currencyOptionCheck2
		// 
		this.currencyOptionCheck2.Id = StringTable.elf(1330936708);
		this.currencyOptionCheck2.Location = new Point(224, 258);
		this.currencyOptionCheck2.Name = StringTable.elf(1331115872);
		this.currencyOptionCheck2.Size = new Size(151, 21);
		this.currencyOptionCheck2.TabIndex = 68;
		this.currencyOptionCheck2.Text = StringTable.elf(1331115889);
		this.currencyOptionCheck2.UseVisualThemeForForeground = false;
		this.currencyOptionCheck2.Visible = false;
		// 
		// currencyOptionCheck1
		// 
		this.currencyOptionCheck1.Id = StringTable.elf(1330936761);
		this.currencyOptionCheck1.Location = new Point(224, 184);
		this.currencyOptionCheck1.Name = StringTable.elf(1331115804);
		this.currencyOptionCheck1.Size = new Size(151, 21);
		this.currencyOptionCheck1.TabIndex = 67;
		this.currencyOptionCheck1.Text = StringTable.elf(1331115816);
		this.currencyOptionCheck1.UseVisualThemeForForeground = false;
		this.currencyOptionCheck1.Visible = false;
		// 
		// currencyGroup
		// 
		this.currencyGroup.Controls.Add(this.currencyCodeCombo);
		this.currencyGroup.Controls.Add(this.currencyIdLabel);
		this.currencyGroup.Controls.Add(this.decimalPlacesBox);
		this.currencyGroup.Controls.Add(this.currencyInfoBox);
		this.currencyGroup.Controls.Add(this.currencySymbolBox);
		this.currencyGroup.Controls.Add(this.decimalPlacesLabel);
		this.currencyGroup.Controls.Add(this.currencyInfoLabel);
		this.currencyGroup.Controls.Add(this.currencyCodeLabel);
		this.currencyGroup.Controls.Add(this.currencySymbolLabel);
		this.currencyGroup.Id = StringTable.elf(1330936786);
		this.currencyGroup.Location = new Point(6, 4);
		this.currencyGroup.Name = StringTable.elf(1331073697);
		this.currencyGroup.Size = new Size(586, 130);
		this.currencyGroup.TabIndex = 0;
		// 
		// currencyCodeCombo
		// 
		this.currencyCodeCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.currencyCodeCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.currencyCodeCombo.BackColor = Color.White;
		this.currencyCodeCombo.DataType = teldeVex.FieldDataType.String;
		this.currencyCodeCombo.FormattingEnabled = true;
		this.currencyCodeCombo.Label = null;
		this.currencyCodeCombo.Location = new Point(100, 14);
		this.currencyCodeCombo.Mandatory = false;
		this.currencyCodeCombo.Name = StringTable.elf(1331115099);
		this.currencyCodeCombo.ReadOnly = true;
		this.currencyCodeCombo.SelectedBackColor = Color.LightYellow;
		this.currencyCodeCombo.Size = new Size(121, 22);
		this.currencyCodeCombo.TabIndex = 69;
		this.currencyCodeCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CurrencyCodeCombo_CustomDropDown);
		// 
		// currencyIdLabel
		// 
		this.currencyIdLabel.AutoSize = true;
		this.currencyIdLabel.Location = new Point(288, 72);
		this.currencyIdLabel.Name = StringTable.elf(1330936327);
		this.currencyIdLabel.Size = new Size(31, 14);
		this.currencyIdLabel.TabIndex = 2;
		this.currencyIdLabel.Text = "objid";
		this.currencyIdLabel.Visible = false;
		// 
		// decimalPlacesBox
		// 
		this.decimalPlacesBox.BackColor = Color.White;
		this.decimalPlacesBox.DataType = teldeVex.FieldDataType.Integer;
		this.decimalPlacesBox.FormatString = string.Empty;
		this.decimalPlacesBox.Label = null;
		this.decimalPlacesBox.Location = new Point(103, 97);
		this.decimalPlacesBox.Mandatory = false;
		this.decimalPlacesBox.MaxLength = 2;
		this.decimalPlacesBox.Name = StringTable.elf(1331115069);
		this.decimalPlacesBox.SelectedBackColor = Color.LightYellow;
		this.decimalPlacesBox.Size = new Size(69, 20);
		this.decimalPlacesBox.TabIndex = 3;
		// 
		// currencyInfoBox
		// 
		this.currencyInfoBox.BackColor = Color.White;
		this.currencyInfoBox.DataType = teldeVex.FieldDataType.String;
		this.currencyInfoBox.Enabled = false;
		this.currencyInfoBox.FormatString = string.Empty;
		this.currencyInfoBox.Label = null;
		this.currencyInfoBox.Location = new Point(103, 71);
		this.currencyInfoBox.Mandatory = false;
		this.currencyInfoBox.Name = StringTable.elf(1330936340);
		this.currencyInfoBox.SelectedBackColor = Color.LightYellow;
		this.currencyInfoBox.Size = new Size(70, 20);
		this.currencyInfoBox.TabIndex = 2;
		// 
		// currencySymbolBox
		// 
		this.currencySymbolBox.BackColor = Color.White;
		this.currencySymbolBox.DataType = teldeVex.FieldDataType.String;
		this.currencySymbolBox.Enabled = false;
		this.currencySymbolBox.FormatString = string.Empty;
		this.currencySymbolBox.Label = null;
		this.currencySymbolBox.Location = new Point(103, 45);
		this.currencySymbolBox.Mandatory = false;
		this.currencySymbolBox.Name = StringTable.elf(1331115086);
		this.currencySymbolBox.SelectedBackColor = Color.LightYellow;
		this.currencySymbolBox.Size = new Size(57, 20);
		this.currencySymbolBox.TabIndex = 1;
		// 
		// decimalPlacesLabel
		// 
		this.decimalPlacesLabel.Location = new Point(10, 98);
		this.decimalPlacesLabel.Name = StringTable.elf(1331044050);
		this.decimalPlacesLabel.Size = new Size(91, 16);
		this.decimalPlacesLabel.TabIndex = 6;
		this.decimalPlacesLabel.Text = StringTable.elf(1331115115);
		this.decimalPlacesLabel.UseVisualThemeForForeground = false;
		// 
		// currencyInfoLabel
		// 
		this.currencyInfoLabel.Location = new Point(10, 73);
		this.currencyInfoLabel.Name = StringTable.elf(1331043984);
		this.currencyInfoLabel.Size = new Size(91, 16);
		this.currencyInfoLabel.TabIndex = 6;
		this.currencyInfoLabel.Text = StringTable.elf(1330936356);
		this.currencyInfoLabel.UseVisualThemeForForeground = false;
		// 
		// currencyCodeLabel
		// 
		this.currencyCodeLabel.Location = new Point(10, 20);
		this.currencyCodeLabel.Name = StringTable.elf(1331044065);
		this.currencyCodeLabel.Size = new Size(91, 16);
		this.currencyCodeLabel.TabIndex = 6;
		this.currencyCodeLabel.Text = StringTable.elf(1330936368);
		this.currencyCodeLabel.UseVisualThemeForForeground = false;
		// 
		// currencySymbolLabel
		// 
		this.currencySymbolLabel.Location = new Point(10, 47);
		this.currencySymbolLabel.Name = StringTable.elf(1331044045);
		this.currencySymbolLabel.Size = new Size(91, 16);
		this.currencySymbolLabel.TabIndex = 6;
		this.currencySymbolLabel.Text = StringTable.elf(1331073574);
		this.currencySymbolLabel.UseVisualThemeForForeground = false;
		// 
		// formatTab
		// 
		this.formatTab.ActiveControl = null;
		this.formatTab.Controls.Add(this.formatGroup);
		this.formatTab.KeyTip = null;
		this.formatTab.Name = StringTable.elf(1330936412);
		this.formatTab.Size = new Size(599, 388);
		this.formatTab.TabIndex = 4;
		this.formatTab.Text = StringTable.elf(1330936420);
		this.formatTab.Visible = false;
		// 
		// formatGroup
		// 
		this.formatGroup.Controls.Add(this.timeFormatCombo);
		this.formatGroup.Controls.Add(this.dateSampleCaption);
		this.formatGroup.Controls.Add(this.timeSampleCaption);
		this.formatGroup.Controls.Add(this.datePreviewLabel);
		this.formatGroup.Controls.Add(this.timePreviewLabel);
		this.formatGroup.Controls.Add(this.timeFormatLabel);
		this.formatGroup.Controls.Add(this.dateFormatLabel);
		this.formatGroup.Controls.Add(this.dateFormatCombo);
		this.formatGroup.Id = StringTable.elf(1330936463);
		this.formatGroup.Location = new Point(6, 4);
		this.formatGroup.Name = StringTable.elf(1331046268);
		this.formatGroup.Size = new Size(586, 81);
		this.formatGroup.TabIndex = 0;
		// 
		// timeFormatCombo
		// 
		this.timeFormatCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.timeFormatCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.timeFormatCombo.BackColor = Color.White;
		this.timeFormatCombo.DataType = teldeVex.FieldDataType.String;
		this.timeFormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.timeFormatCombo.FormattingEnabled = true;
		this.timeFormatCombo.Items.AddRange(new object[] {
			StringTable.elf(1331067768),
			StringTable.elf(1331073871)});
		this.timeFormatCombo.Label = null;
		this.timeFormatCombo.Location = new Point(89, 45);
		this.timeFormatCombo.Mandatory = false;
		this.timeFormatCombo.Name = StringTable.elf(1331073884);
		this.timeFormatCombo.ReadOnly = false;
		this.timeFormatCombo.SelectedBackColor = Color.LightYellow;
		this.timeFormatCombo.Size = new Size(124, 22);
		this.timeFormatCombo.TabIndex = 1;
		this.timeFormatCombo.SelectedIndexChanged += new EventHandler(this.TimeFormatCombo_SelectedIndexChanged);
		// 
		// dateSampleCaption
		// 
		this.dateSampleCaption.Location = new Point(228, 20);
		this.dateSampleCaption.Name = StringTable.elf(1331066470);
		this.dateSampleCaption.Size = new Size(25, 16);
		this.dateSampleCaption.TabIndex = 8;
		this.dateSampleCaption.Text = StringTable.elf(1330936480);
		this.dateSampleCaption.UseVisualThemeForForeground = false;
		// 
		// timeSampleCaption
		// 
		this.timeSampleCaption.Location = new Point(228, 48);
		this.timeSampleCaption.Name = StringTable.elf(1331065261);
		this.timeSampleCaption.Size = new Size(25, 16);
		this.timeSampleCaption.TabIndex = 8;
		this.timeSampleCaption.Text = StringTable.elf(1330936480);
		this.timeSampleCaption.UseVisualThemeForForeground = false;
		// 
		// datePreviewLabel
		// 
		this.datePreviewLabel.Location = new Point(257, 22);
		this.datePreviewLabel.Name = StringTable.elf(1330936503);
		this.datePreviewLabel.Size = new Size(75, 14);
		this.datePreviewLabel.TabIndex = 8;
		this.datePreviewLabel.UseVisualThemeForForeground = false;
		// 
		// timePreviewLabel
		// 
		this.timePreviewLabel.Location = new Point(257, 49);
		this.timePreviewLabel.Name = StringTable.elf(1330936518);
		this.timePreviewLabel.Size = new Size(75, 14);
		this.timePreviewLabel.TabIndex = 8;
		this.timePreviewLabel.UseVisualThemeForForeground = false;
		// 
		// timeFormatLabel
		// 
		this.timeFormatLabel.Location = new Point(10, 48);
		this.timeFormatLabel.Name = StringTable.elf(1331043179);
		this.timeFormatLabel.Size = new Size(75, 16);
		this.timeFormatLabel.TabIndex = 8;
		this.timeFormatLabel.Text = StringTable.elf(1331074047);
		this.timeFormatLabel.UseVisualThemeForForeground = false;
		// 
		// dateFormatLabel
		// 
		this.dateFormatLabel.Location = new Point(10, 20);
		this.dateFormatLabel.Name = StringTable.elf(1331043958);
		this.dateFormatLabel.Size = new Size(75, 16);
		this.dateFormatLabel.TabIndex = 8;
		this.dateFormatLabel.Text = StringTable.elf(1331073545);
		this.dateFormatLabel.UseVisualThemeForForeground = false;
		// 
		// dateFormatCombo
		// 
		this.dateFormatCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.dateFormatCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.dateFormatCombo.BackColor = Color.White;
		this.dateFormatCombo.DataType = teldeVex.FieldDataType.String;
		this.dateFormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.dateFormatCombo.FormattingEnabled = true;
		this.dateFormatCombo.Items.AddRange(new object[] {
			StringTable.elf(1331073897),
			StringTable.elf(1331050240),
			StringTable.elf(1331073912),
			StringTable.elf(1331073931),
			StringTable.elf(1331073946)});
		this.dateFormatCombo.Label = null;
		this.dateFormatCombo.Location = new Point(89, 17);
		this.dateFormatCombo.Mandatory = false;
		this.dateFormatCombo.Name = StringTable.elf(1331073957);
		this.dateFormatCombo.ReadOnly = false;
		this.dateFormatCombo.SelectedBackColor = Color.LightYellow;
		this.dateFormatCombo.Size = new Size(124, 22);
		this.dateFormatCombo.TabIndex = 0;
		this.dateFormatCombo.SelectedIndexChanged += new EventHandler(this.DateFormatCombo_SelectedIndexChanged);
		// 
		// reportsTab
		// 
		this.reportsTab.ActiveControl = null;
		this.reportsTab.Controls.Add(this.reportMenuGroup);
		this.reportsTab.KeyTip = null;
		this.reportsTab.Name = StringTable.elf(1330936529);
		this.reportsTab.Size = new Size(599, 388);
		this.reportsTab.TabIndex = 5;
		this.reportsTab.Text = "Custom Reports";
		this.reportsTab.Visible = false;
		// 
		// reportMenuGroup
		// 
		this.reportMenuGroup.Controls.Add(this.showReportMenuCheck);
		this.reportMenuGroup.Id = StringTable.elf(1330930955);
		this.reportMenuGroup.Location = new Point(6, 4);
		this.reportMenuGroup.Name = StringTable.elf(1331039078);
		this.reportMenuGroup.Size = new Size(588, 55);
		this.reportMenuGroup.TabIndex = 10;
		this.reportMenuGroup.Text = StringTable.elf(1330931004);
		this.reportMenuGroup.UseVisualThemeForForeground = false;
		// 
		// showReportMenuCheck
		// 
		this.showReportMenuCheck.BackColor = Color.Transparent;
		this.showReportMenuCheck.Id = StringTable.elf(1330931036);
		this.showReportMenuCheck.Location = new Point(11, 22);
		this.showReportMenuCheck.Name = StringTable.elf(1330931057);
		this.showReportMenuCheck.Size = new Size(174, 17);
		this.showReportMenuCheck.TabIndex = 0;
		this.showReportMenuCheck.Tag = StringTable.elf(1330934438);
		this.showReportMenuCheck.Text = StringTable.elf(1330931101);
		this.showReportMenuCheck.UseVisualThemeForForeground = false;
		// 
		// saveButton
		// 
		this.saveButton.Id = StringTable.elf(1330931105);
		this.saveButton.Location = new Point(645, 421);
		this.saveButton.Name = StringTable.elf(1330931162);
		this.saveButton.Size = new Size(94, 27);
		this.saveButton.TabIndex = 11;
		this.saveButton.TabStop = false;
		this.saveButton.Text = StringTable.elf(1331064883);
		this.saveButton.Click += new EventHandler(this.SaveButton_Click);
		// 
		// closeButton
		// 
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Id = StringTable.elf(1330931168);
		this.closeButton.Location = new Point(746, 421);
		this.closeButton.Name = StringTable.elf(1331064944);
		this.closeButton.Size = new Size(51, 27);
		this.closeButton.TabIndex = 12;
		this.closeButton.TabStop = false;
		this.closeButton.Text = StringTable.elf(1331064961);
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		// 
		// SettingsForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 14F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.closeButton;
		this.ClientSize = new Size(802, 452);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.saveButton);
		this.Controls.Add(this.MainTabs);
		this.Controls.Add(this.NavTree);
		this.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1331129332);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.elf(1331120092);
		this.Load += new EventHandler(this.SettingsForm_Load);
		this.EmailTab.ResumeLayout(false);
		this.emailAccountGroup.ResumeLayout(false);
		this.emailAccountGroup.PerformLayout();
		this.generalTab.ResumeLayout(false);
		this.workHoursGroup.ResumeLayout(false);
		this.workHoursGroup.PerformLayout();
		this.auditGroup.ResumeLayout(false);
		this.recurringGroup.ResumeLayout(false);
		this.logoGroup.ResumeLayout(false);
		this.logoGroup.PerformLayout();
		this.pathsGroup.ResumeLayout(false);
		this.pathsGroup.PerformLayout();
		this.taxTab.ResumeLayout(false);
		this.taxGroup.ResumeLayout(false);
		this.taxGroup.PerformLayout();
		this.currencyTab.ResumeLayout(false);
		this.currencyGroup.ResumeLayout(false);
		this.currencyGroup.PerformLayout();
		this.formatTab.ResumeLayout(false);
		this.formatGroup.ResumeLayout(false);
		this.formatGroup.PerformLayout();
		this.reportsTab.ResumeLayout(false);
		this.reportMenuGroup.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Order matters: FillNavTree must run before LoadSettings and the tab choice, because both
	/// index NavTree.Nodes, and the server combo is filled before any account row is selected.
	/// </summary>
	private void SettingsForm_Load(object p, EventArgs x)
	{
		this.BackColor = UserProfile.backcolor;
		Point p2 = UserProfile.AlignForm((Form)this, false);
		this.Location = p2;
		this.FillNavTree();
		this.LoadEmailSettings();
		this.FillCompanyGroups();
		SQLUtils.FillUp(".ParentKey = '60'",  this.emailServerCombo, ".objid", "", "");
		this.LoadSettings();
		// Index 0 is the "General" node and index 2 is "EmailConfig", which shows EmailTab.
		if (this.StartOnGeneralTab)
		{
			this.NavTree.SelectedNode = this.NavTree.Nodes[0];
			this.MainTabs.SelectedTabPage = this.generalTab;
			this.generalTab.Visible = true;
			return;
		}
		this.NavTree.SelectedNode = this.NavTree.Nodes[2];
		this.MainTabs.SelectedTabPage = this.EmailTab;
		this.EmailTab.Visible = true;
	}
	/// <summary>
	/// Node keys are the strings NavTree_NodeMouseClick matches, and the image indexes 0 to 5 line
	/// up with the navImages entries. The Custom Reports node is added only when UserProfile.userid
	/// is 1, so Nodes[5] exists only for that user.
	/// </summary>
	private void FillNavTree()
	{
		this.NavTree.Nodes.Add("General", "General Settings", 0, 0);
		this.NavTree.Nodes.Add("Email", "Email", 1, 1);
		this.NavTree.Nodes.Add("EmailConfig", "Email Configuration", 2, 2);
		this.NavTree.Nodes.Add("AddEditAddress", "Address Book", 3, 3);
		this.NavTree.Nodes.Add("ReminderSetting", "Reminder and System-Start up", 4, 4);
		if (UserProfile.userid == 1)
		{
            this.NavTree.Nodes.Add("CustomReport", "Custom Reports", 5, 5);
		}
	}
	/// <summary>
	/// Maps node keys to pages: General to generalTab, Email to taxTab, EmailConfig to EmailTab,
	/// AddEditAddress to currencyTab, ReminderSetting to formatTab, and CustomReport to reportsTab.
	/// </summary>
	private void NavTree_NodeMouseClick(object p, TreeNodeMouseClickEventArgs x)
	{
		if (x.Node == null)
		{
			return;
		}
		// Every page is hidden first so that only the chosen one ends up visible. An unrecognised
		// key therefore leaves all pages hidden.
		for (int i = 0; i < this.MainTabs.TabPages.Count; i++)
		{
			this.MainTabs.TabPages[i].Visible = false;
		}
		string name;
		if ((name = x.Node.Name) != null)
		{
			if (!(name == "General"))
			{
				if (!(name == "Email"))
				{
					if (name == "EmailConfig")
					{
						this.EmailTab.Visible = true;
						this.MainTabs.SelectedTabPage = this.EmailTab;
						return;
					}
					if (name == "AddEditAddress")
					{
						this.currencyTab.Visible = true;
						this.MainTabs.SelectedTabPage = this.currencyTab;
						return;
					}
					if (name == "ReminderSetting")
					{
						this.formatTab.Visible = true;
						this.MainTabs.SelectedTabPage = this.formatTab;
						return;
					}
					if (name == "CustomReport")
					{
                        this.reportsTab.Visible = true;
                        this.MainTabs.SelectedTabPage = this.reportsTab;
                        return;
					}
					return;
				}
				else
				{
					this.taxTab.Visible = true;
					this.MainTabs.SelectedTabPage = this.taxTab;
					return;
				}
			}
			this.generalTab.Visible = true;
			this.MainTabs.SelectedTabPage = this.generalTab;
		}
	}
	private void SaveButton_Click(object p, EventArgs x)
	{
		this.SaveSettings();
	}
	/// <summary>
	/// Tests a directory by opening a probe file in it, writing zero bytes and deleting the file.
	/// Any exception, such as a missing directory or access denied, is logged and gives false. An
	/// empty p makes Path.Combine return just the file name, so the probe then runs in the current
	/// directory.
	/// </summary>
	private bool CanWriteTo(string p)
	{
		bool result;
		try
		{
			byte[] array = null;
			array = Encoding.ASCII.GetBytes(string.Empty);
			// FileMode.Append creates the file when it does not exist and never truncates an
			// existing one.
			FileStream fileStream = new FileStream(Path.Combine(p, "ThisFileShouldNotExist.txt"), FileMode.Append);
			fileStream.Write(array, 0, array.Length);
			fileStream.Close();
		}
		catch (Exception ex)
		{
			Msg.WriteLog(ex.Message.ToString() + " StackTrace:" + ex.StackTrace.ToString());
			result = false;
			return result;
		}
		// The probe file is removed so the check leaves nothing behind. A file with this name that
		// existed beforehand is deleted as well.
		if (System.IO.File.Exists(Path.Combine(p, "ThisFileShouldNotExist.txt")))
		{
			System.IO.File.Delete(Path.Combine(p, "ThisFileShouldNotExist.txt"));
		}
		result = true;
		return result;
	}
	/// <summary>
	/// Used by the validation failures in SaveSettings to bring the user back to the path and
	/// work-hour fields that were marked pink.
	/// </summary>
	private void ShowGeneralTab()
	{
		for (int i = 0; i < this.MainTabs.TabPages.Count; i++)
		{
			this.MainTabs.TabPages[i].Visible = false;
		}
		this.generalTab.Visible = true;
		this.MainTabs.SelectedTabPage = this.generalTab;
		this.NavTree.SelectedNode = this.NavTree.Nodes[0];
	}
	/// <summary>
	/// Validates in a fixed order and stops at the first failure: both paths empty, then each path,
	/// then work hours, then write access to each path, then identical paths. Only after that are
	/// the Settings record, UserProfile and the staged email rows written.
	/// </summary>
	private void SaveSettings()
	{
		// When both paths are empty, both boxes are marked pink at once rather than only the
		// first.
		if (this.documentPathBox.Text == string.Empty && this.reportPathBox.Text == string.Empty)
		{
			this.documentPathBox.BackColor = Color.Pink;
			this.reportPathBox.BackColor = Color.Pink;
			this.ShowGeneralTab();
			return;
		}
		if (this.documentPathBox.Text == string.Empty)
		{
			this.documentPathBox.BackColor = Color.Pink;
			this.generalTab.Focus();
			this.ShowGeneralTab();
			return;
		}
		if (this.reportPathBox.Text == string.Empty)
		{
			this.reportPathBox.BackColor = Color.Pink;
			this.generalTab.Focus();
			this.ShowGeneralTab();
			return;
		}
		// Rejects an empty value or one of zero or less. For example, "0" fails and "7.5" passes.
		if (this.workHoursBox.Text == string.Empty || (double)this.workHoursBox.DoubleValue <= 0.0)
		{
			this.workHoursBox.BackColor = Color.Pink;
			this.generalTab.Focus();
			this.ShowGeneralTab();
			return;
		}
		// Both paths are non-empty by this point, so only the CanWriteTo result decides.
		if (!this.CanWriteTo(this.documentPathBox.Text) && this.documentPathBox.Text != string.Empty)
		{
			Msg.Warning("Directory access denied, this application does not have permissions to access the specified document path.");
			return;
		}
		if (!this.CanWriteTo(this.reportPathBox.Text) && this.reportPathBox.Text != string.Empty)
		{
			Msg.Warning("Directory access denied, this application does not have permissions to access the specified report path.");
			return;
		}
		// Uses plain string equality, so the two paths must match character for character to be
		// rejected.
		if (this.reportPathBox.Text != string.Empty && this.documentPathBox.Text != string.Empty && this.reportPathBox.Text == this.documentPathBox.Text)
		{
			MessageBox.Show("Report Path and Document Path should not be same");
			return;
		}
		// Loads the existing row for this company; the fields are then overwritten and written
		// back by Update below.
		Settings set = new Settings();
		set.Open(" compid = " + UserProfile.compid);
		set.taxname = this.taxNameBox.Text;
		set.taxper = this.taxPercentBox.DoubleValue;
		set.taxid = this.taxIdLabel.IntegerValue;
        set.curcode = this.currencyCodeCombo.Text;
        set.cursymbol = this.currencySymbolBox.Text;
        set.curid = this.currencyIdLabel.IntegerValue;
        set.deciplace = this.decimalPlacesBox.IntegerValue;
		set.dateformat = this.dateFormatCombo.Text;
		set.timeformat = this.timeFormatCombo.Text;
		set.cgname = this.companyGroupCombo.Text;
		set.cgid = this.companyGroupIdLabel.IntegerValue;
		set.docupath = this.documentPathBox.Text;
		set.reportpath = this.reportPathBox.Text;
		set.showrepmenu = (this.showReportMenuCheck.Checked ? 1 : 0);
        // Mirrors the new values into the static profile so the rest of the program uses them
        // without reloading.
        UserProfile.defaultcgid = this.companyGroupIdLabel.IntegerValue;
        UserProfile.defcgname = this.companyGroupCombo.Text;
        UserProfile.cursym = this.currencySymbolBox.Text;
		UserProfile.datefmt = set.dateformat;
		UserProfile.timefmt = set.timeformat;
		UserProfile.deciplace = set.deciplace;
		UserProfile.reportpath = set.reportpath;
		UserProfile.documentpath = set.docupath;
		// Builds numeric format strings from the decimal places. With symbol "$" and 2 places,
		// formatcur becomes "$.00" and formatcur2 becomes ".00"; with 0 places they stay "$." and
		// ".".
		UserProfile.formatcur = UserProfile.cursym + ".";
		UserProfile.formatcur2 = ".";
        for (int i = 0; i < UserProfile.deciplace; i++)
        {
            UserProfile.formatcur += "0";
            UserProfile.formatcur2 += "0";
        }
        // Stores the combo index, which is -1 when nothing is selected; LoadSettings assigns it
        // straight back to SelectedIndex.
        set.logobackcolor = this.logoBackColorCombo.SelectedIndex;
		set.logoonreport = (this.logoOnReportCheck.Checked ? 1 : 0);
		// Position 0 means left; any other state, including neither radio checked, saves 1.
		if (this.logoLeftRadio.Checked)
		{
			set.logopos = 0;
		}
		else
		{
			set.logopos = 1;
		}
		UserProfile.logobackcolor = set.logobackcolor;
		UserProfile.logoonreport = set.logoonreport;
		set.autogenrecurinv = (this.autoRecurringCheck.Checked ? 1 : 0);
		UserProfile.autogenrecurinv = set.autogenrecurinv;
		set.isauditable = (this.auditCheck.Checked ? 1 : 0);
		UserProfile.isauditable = set.isauditable;
		set.compid = UserProfile.compid;
		// Validation above already rejected empty work hours, so this assignment always runs.
		if (this.workHoursBox.Text != string.Empty)
		{
			set.workhrs = (double)this.workHoursBox.DoubleValue;
		}
		set.Update(UserProfile.userid);
        // A single EmailSetting object is reused for every row; each pass calls Open or New on it
        // before setting its fields.
        EmailSetting setting = new EmailSetting();
		for (int i = 0; i < this.emailList.Items.Count; i++)
		{
			// Sub-item 9 holds the database ID. A value above 0 updates that record, and 0 (rows
			// added in this session) inserts a new one. A non-numeric value makes Convert.ToInt32
			// throw.
			int num = Convert.ToInt32(this.emailList.Items[i].SubItems[9].Text);
			if (num > 0)
			{
				setting.Open(num);
                setting.emailserv = this.emailList.Items[i].SubItems[0].Text;
                setting.emailhost = this.emailList.Items[i].SubItems[1].Text;
                setting.emailuser = this.emailList.Items[i].SubItems[2].Text;
                setting.emailuserid = this.emailList.Items[i].SubItems[3].Text;
                setting.emailpass = this.emailList.Items[i].SubItems[4].Text;
                setting.emailfullname = this.emailList.Items[i].SubItems[5].Text;
                setting.emailport = Convert.ToInt32(this.emailList.Items[i].SubItems[6].Text);
                setting.enablessl = Convert.ToInt32(this.emailList.Items[i].SubItems[7].Text);
                setting.isdefault = Convert.ToInt32(this.emailList.Items[i].SubItems[8].Text);
				setting.compid = UserProfile.compid;
				setting.ID = num;
                setting.Update(UserProfile.userid);
			}
			else
			{
				setting.New(string.Empty);
                setting.emailserv = this.emailList.Items[i].SubItems[0].Text;
                setting.emailhost = this.emailList.Items[i].SubItems[1].Text;
                setting.emailuser = this.emailList.Items[i].SubItems[2].Text;
                setting.emailuserid = this.emailList.Items[i].SubItems[3].Text;
                setting.emailpass = this.emailList.Items[i].SubItems[4].Text;
                setting.emailfullname = this.emailList.Items[i].SubItems[5].Text;
                setting.emailport = Convert.ToInt32(this.emailList.Items[i].SubItems[6].Text);
                setting.enablessl = Convert.ToInt32(this.emailList.Items[i].SubItems[7].Text);
                setting.isdefault = Convert.ToInt32(this.emailList.Items[i].SubItems[8].Text);
				setting.compid = UserProfile.compid;
                setting.Save(UserProfile.userid);
			}
		}
		// Reloading replaces the staged rows with database rows, so newly inserted accounts show
		// their real IDs instead of 0.
		this.LoadEmailSettings();
		Msg.Info("Setting Saved.");
	}
	/// <summary>
	/// Fills the controls from the company's Settings row. The tax code text comes from a TaxMaster
	/// lookup on the stored taxid and the company ID, because Settings supplies only the tax name,
	/// percent and ID.
	/// </summary>
	private void LoadSettings()
	{
		Settings set = new Settings();
		TaxMaster taxMaster = new TaxMaster();
		set.Open(" compid = " + UserProfile.compid);
		this.documentPathBox.Text = set.docupath.ToString();
		this.reportPathBox.Text = set.reportpath.ToString();
		this.taxNameBox.Text = set.taxname;
		taxMaster.Open(" taxid = " + set.taxid + " and taxcodeid=" + UserProfile.compid);
		this.taxCodeCombo.Text = taxMaster.taxcode;
		this.taxPercentBox.Text = set.taxper.ToString();
        this.taxIdLabel.Text = set.taxid.ToString();
        this.currencyCodeCombo.Text = set.curcode;
        this.currencySymbolBox.Text = set.cursymbol;
        this.currencyIdLabel.Text = set.curid.ToString();
        this.decimalPlacesBox.Text = set.deciplace.ToString();
		this.dateFormatCombo.Text = set.dateformat;
		this.timeFormatCombo.Text = set.timeformat;
		this.companyGroupCombo.Text = set.cgname;
		this.companyGroupIdLabel.Text = set.cgid.ToString();
		// Convert.ToBoolean on an int treats any non-zero value as true.
		this.showReportMenuCheck.Checked = Convert.ToBoolean(set.showrepmenu);
		this.workHoursBox.Text = set.workhrs.ToString();
        this.logoOnReportCheck.Checked = Convert.ToBoolean(set.logoonreport);
		// The combo has two items, so a stored value outside -1 to 1 makes this assignment throw.
		this.logoBackColorCombo.SelectedIndex = set.logobackcolor;
		if (set.logopos == 0)
		{
			this.logoLeftRadio.Checked = true;
		}
		else
		{
			this.logoRightRadio.Checked = true;
		}
		this.autoRecurringCheck.Checked = Convert.ToBoolean(set.autogenrecurinv);
		this.auditCheck.Checked = Convert.ToBoolean(set.isauditable);
		// Leaves the tree pointing at General Settings; SettingsForm_Load may then move it to the
		// email node.
		this.NavTree.SelectedNode = this.NavTree.Nodes[0];
	}
	private void CloseButton_Click(object p, EventArgs x)
	{
		base.Close();
	}
	/// <summary>
	/// Reads the ObjStruct at the selected index, opens the matching CompanyGroups record to show
	/// its cgname, and stores the objid in the hidden label that SaveSettings saves as cgid.
	/// </summary>
	private void CompanyGroupCombo_SelectedIndexChanged(object p, EventArgs x)
	{
		CompanyGroups cG = new CompanyGroups();
		ObjStruct os = (ObjStruct)this.companyGroupCombo.Items[this.companyGroupCombo.SelectedIndex];
		cG.Open(os.objid);
		this.companyGroupCombo.Text = cG.cgname;
		this.companyGroupIdLabel.Text = os.objid.ToString();
	}
	/// <summary>
	/// Adds one combo item per company group whose parentkey is not '0', in query order.
	/// </summary>
	private void FillCompanyGroups()
	{
		SQLQuery sql = new SQLQuery(false);
		ObjStruct os;
		// default(ObjStruct) is usable here only because ObjStruct is a struct, so each Items.Add
		// below boxes a separate copy of the reused variable.
		os = default(ObjStruct);
		sql.Execute("SELECT * FROM CompanyGroups where parentkey<>'0'", null);
        for (int i = 0; i < sql.Count; i++)
        {
            os.objid = sql.GetInt32("objid");
            os.objname = sql.GetString("cgname");
            this.companyGroupCombo.Items.Add(os);
            // Next moves the query cursor to the following row; the loop runs exactly Count times.
            sql.Next();
        }
    }
	/// <summary>
	/// The folder dialog is shared with the document button. Cancel leaves the path box unchanged.
	/// </summary>
	private void BrowseReportButton_Click(object p, EventArgs x)
	{
		if (this.folderBrowser.ShowDialog() == DialogResult.OK)
		{
			this.reportPathBox.Text = this.folderBrowser.SelectedPath;
		}
	}
	private void BrowseDocumentButton_Click(object p, EventArgs x)
	{
		if (this.folderBrowser.ShowDialog() == DialogResult.OK)
		{
			this.documentPathBox.Text = this.folderBrowser.SelectedPath;
		}
	}
	/// <summary>
	/// ShowList returns the picked rows or null. Only the first row is used, filling the code,
	/// name, percent and hidden ID together so they stay consistent.
	/// </summary>
	private void TaxCodeCombo_CustomDropDown(object p)
	{
        DataRow[] rowGenericValue = TaxMaster.ShowList(this.taxCodeCombo, null);
		if (rowGenericValue != null)
		{
            this.taxCodeCombo.Text = rowGenericValue[0]["taxcode"].ToString();
            this.taxNameBox.Text = rowGenericValue[0]["taxname"].ToString();
            this.taxPercentBox.Text = rowGenericValue[0]["taxper"].ToString();
            this.taxIdLabel.Text = rowGenericValue[0]["objid"].ToString();
		}
	}
	/// <summary>
	/// Looks up the typed tax code exactly, limited to the current company, with single quotes
	/// doubled. If no row is found it warns and clears only the code, leaving the name, percent and
	/// ID from the previous choice. Empty text does nothing.
	/// </summary>
	private void TaxCodeCombo_SelectByEnter()
	{
		if (this.taxCodeCombo.Text != string.Empty)
		{
			DataRow generalDBQuery = SQLQuery.GetRow("SELECT * FROM TAXMASTER WHERE TAXCODE = '" + this.taxCodeCombo.Text.Replace("'", "''") + "' AND TAXCODEID = " + UserProfile.compid, null);
            if (generalDBQuery != null)
            {
                this.taxCodeCombo.Text = generalDBQuery["taxcode"].ToString();
                this.taxNameBox.Text = generalDBQuery["taxname"].ToString();
                this.taxPercentBox.Text = generalDBQuery["taxper"].ToString();
                this.taxIdLabel.Text = generalDBQuery["objid"].ToString();
                return;
            }
			else
			{
				Msg.Warning("Data not found for Taxcode specified.");
				this.taxCodeCombo.Text = string.Empty;
			}
		}
	}
	/// <summary>
	/// Rebuilds the grid from the EmailSetting rows for the company, ordered by ID. The sub-items
	/// must be added in column order because every other method reads them by index. Passwords stay
	/// in their stored encrypted form until a row is selected.
	/// </summary>
	private void LoadEmailSettings()
	{
		SQLQuery sQLQuery = new SQLQuery(false);
		this.emailList.Items.Clear();
		sQLQuery.Execute("SELECT * FROM EmailSetting where compid=" + UserProfile.compid + " ORDER BY ID", null);
        for (int i = 0; i < sQLQuery.Count; i++)
        {
            ListViewItem listViewItem = new ListViewItem(sQLQuery.GetString("emailserv"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailhost"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailuser"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailuserid"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailpass"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailfullname"));
            listViewItem.SubItems.Add(sQLQuery.GetString("emailport"));
            listViewItem.SubItems.Add(sQLQuery.GetString("enablessl"));
            listViewItem.SubItems.Add(sQLQuery.GetString("isdefault"));
            listViewItem.SubItems.Add(sQLQuery.GetString("ID"));
            this.emailList.Items.Add(listViewItem);
            sQLQuery.Next();
        }
    }
	/// <summary>
	/// Puts the editor back into new-account state: ID "0", all fields blank, and emailTested false
	/// so the next Add needs a fresh test.
	/// </summary>
	private void ClearEmailFields()
	{
		this.emailServerCombo.SelectedIndex = -1;
		this.emailIdLabel.Text = "0";
		this.hostBox.Text = string.Empty;
		this.userBox.Text = string.Empty;
		this.emailAddressBox.Text = string.Empty;
		this.passwordBox.Text = string.Empty;
		this.fullNameBox.Text = string.Empty;
		this.portBox.Text = string.Empty;
		this.sslCheck.Checked = false;
		this.defaultCheck.Checked = false;
		this.emailTested = false;
	}
	/// <summary>
	/// Fills host, SSL and port defaults from the EmailServ record whose epcompany equals the combo
	/// text, with quotes doubled. SSL is checked when sslreq is above 0. The handler also runs when
	/// ClearEmailFields moves the index to -1, and then looks up an empty name.
	/// </summary>
	private void EmailServerCombo_SelectedIndexChanged(object p, EventArgs x)
	{
        EmailServ emailServ = new EmailServ();
        emailServ.Open("epcompany='" + this.emailServerCombo.Text.Replace("'", "''") + "'");
        this.hostBox.Text = emailServ.epserver;
        this.sslCheck.Checked = (emailServ.sslreq > 0);
        this.portBox.Text = emailServ.emailport.ToString();
    }
	/// <summary>
	/// Stages an account in the grid; nothing reaches the database until SaveSettings or
	/// DeleteButton_Click runs. If a required field is missing it warns and focuses the first empty
	/// one among server, full name, user, address and password. Host and port are checked but never
	/// focused.
	/// </summary>
	private void AddButton_Click(object p, EventArgs x)
	{
		int num = 0;
		int num2 = 0;
		if (this.emailServerCombo.Text == string.Empty || this.hostBox.Text == string.Empty || this.portBox.Text == string.Empty || this.fullNameBox.Text == string.Empty || this.userBox.Text == string.Empty || this.emailAddressBox.Text == string.Empty || this.passwordBox.Text == string.Empty)
		{
			Msg.Warning("Please Specify the values for all the mandatory fields.");
			if (this.emailServerCombo.Text == string.Empty)
			{
				this.emailServerCombo.Focus();
				return;
			}
			if (this.fullNameBox.Text == string.Empty)
			{
				this.fullNameBox.Focus();
				return;
			}
			if (this.userBox.Text == string.Empty)
			{
				this.userBox.Focus();
				return;
			}
			if (this.emailAddressBox.Text == string.Empty)
			{
				this.emailAddressBox.Focus();
				return;
			}
			if (this.passwordBox.Text == string.Empty)
			{
				this.passwordBox.Focus();
				return;
			}
		}
		else
		{
			if (!this.emailTested)
			{
				Msg.Warning("Please test email before adding to the address list.");
			}
			else
			{
				// The default-account count is done only when a row is selected. When adding with
				// no selection, num2 stays 0 and the default check is skipped.
				if (this.emailList.SelectedItems.Count > 0)
				{
					// The selected row's database ID, used to leave that row out of the count of
					// other default accounts.
					int num3 = Convert.ToInt32(this.emailList.SelectedItems[0].SubItems[9].Text);
					if (this.defaultCheck.Checked)
					{
						for (int i = 0; i < this.emailList.Items.Count; i++)
						{
							if (num3 != Convert.ToInt32(this.emailList.Items[i].SubItems[9].Text))
							{
								num = Convert.ToInt32(this.emailList.Items[i].SubItems[8].Text);
								if (num.ToString() == "1")
								{
									num2++;
								}
							}
						}
						// Adds this account itself. For example, if one other row already has
						// isdefault 1, num2 becomes 2 and the warning below blocks the change.
						num2++;
					}
					else
					{
						if (!this.defaultCheck.Checked && this.emailList.Items.Count == 0)
						{
							Msg.Warning("SMTP Setting for one email address account need to be default.");
							return;
						}
					}
				}
				if (num2 > 1)
				{
					Msg.Warning("You have already set this email address as default, please uncheck this address and check the address which need to be default account.");
				}
				else
				{
					int num4 = 0;
					// "0" means a new row; otherwise the ID comes from the row that was loaded for
					// editing.
					if (this.emailIdLabel.Text == "0")
					{
						num4 = 0;
					}
					else
					{
						num4 = Convert.ToInt32(this.emailIdLabel.Text);
					}
					if (this.emailList.SelectedIndices.Count == 0)
					{
						// New rows are rejected when any listed row already has the same address
						// in sub-item 3.
						for (int i = 0; i < this.emailList.Items.Count; i++)
						{
							string text = string.Empty;
							string text2 = string.Empty;
							text = this.emailList.Items[i].SubItems[3].Text;
							text2 = this.emailAddressBox.Text;
							if (text == text2)
							{
								Msg.Warning("Email Address already available in address list.");
								return;
							}
						}
                        ListViewItem listViewItem = new ListViewItem(this.emailServerCombo.Text);
                        listViewItem.SubItems.Add(this.hostBox.Text);
                        listViewItem.SubItems.Add(this.userBox.Text);
                        listViewItem.SubItems.Add(this.emailAddressBox.Text);
                        // The password is encrypted before it goes into the grid, and SaveSettings
                        // writes this text to the database unchanged.
                        listViewItem.SubItems.Add(encryptor.Encrypt(this.passwordBox.Text,UserProfile.SaltKeyEmailPwd));
                        listViewItem.SubItems.Add(this.fullNameBox.Text);
                        listViewItem.SubItems.Add(this.portBox.Text);
                        listViewItem.SubItems.Add(Convert.ToString(this.sslCheck.Checked ? 1 : 0));
                        listViewItem.SubItems.Add(Convert.ToString(this.defaultCheck.Checked ? 1 : 0));
                        listViewItem.SubItems.Add(num4.ToString());
                        this.emailList.Items.Add(listViewItem);
                    }
					else
					{
						for (int i = 0; i < this.emailList.Items.Count; i++)
						{
							string text = string.Empty;
							string text2 = string.Empty;
							text = this.emailList.Items[i].SubItems[3].Text;
							text2 = this.emailAddressBox.Text;
							// The selected row is skipped, so re-saving an account with its own
							// address is allowed.
							int selectedIndex = this.emailList.SelectedIndices[0];
							if (selectedIndex != i && text == text2)
							{
								Msg.Warning("Email Address already available in address list.");
								return;
							}
						}
						int selectedIndex2 = this.emailList.SelectedIndices[0];
						this.emailList.Items[selectedIndex2].SubItems[0].Text = this.emailServerCombo.Text;
						this.emailList.Items[selectedIndex2].SubItems[1].Text = this.hostBox.Text;
						this.emailList.Items[selectedIndex2].SubItems[2].Text = this.userBox.Text;
						this.emailList.Items[selectedIndex2].SubItems[3].Text = this.emailAddressBox.Text;
						this.emailList.Items[selectedIndex2].SubItems[4].Text = encryptor.Encrypt(this.passwordBox.Text,UserProfile.SaltKeyEmailPwd).ToString();
						this.emailList.Items[selectedIndex2].SubItems[5].Text = this.fullNameBox.Text;
						this.emailList.Items[selectedIndex2].SubItems[6].Text = this.portBox.Text;
						this.emailList.Items[selectedIndex2].SubItems[7].Text = Convert.ToString(this.sslCheck.Checked ? 1 : 0);
						this.emailList.Items[selectedIndex2].SubItems[8].Text = Convert.ToString(this.defaultCheck.Checked ? 1 : 0);
						this.emailList.Items[selectedIndex2].SubItems[9].Text = num4.ToString();
					}
					// Clearing also resets emailIdLabel to "0" and emailTested to false, so the
					// next Add needs a new test send.
					this.ClearEmailFields();
					if (this.emailIdLabel.Text != "0")
					{
						this.emailList.SelectedItems[0].Remove();
					}
				}
			}
		}
	}
	/// <summary>
	/// Deletes the selected account from the database right away, not at Save time. Saved rows (ID
	/// above 0) are refused when a mailmanager address contains the text in the address box, which
	/// the selection handler filled from this row. An unsaved row still goes through
	/// emailSetting.Delete with ID 0 before it is removed from the grid.
	/// </summary>
	private void DeleteButton_Click(object p, EventArgs x)
	{
		if (this.emailList.Items.Count == 0)
		{
			Msg.Warning("There is no Address to Delete.");
			return;
		}
		if (this.emailList.SelectedItems.Count == 0)
		{
			Msg.Warning("Please select the Address to Delete.");
			return;
		}
		int num = Convert.ToInt32(this.emailList.SelectedItems[0].SubItems[9].Text);
		if (num > 0)
		{
			SQLQuery sQLQuery = new SQLQuery("select * from mailmanager where address like '%" + this.emailAddressBox.Text.Replace("'", "''") + "%'", false);
			if (sQLQuery.Count > 0)
			{
				Msg.Warning("Address is being used by Email album, you cannot delete it.");
				return;
			}
		}
		EmailSetting emailSetting = new EmailSetting();
		if (MessageBox.Show("Are you sure you want to delete Email Address", "Delete Email Address", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			emailSetting.Delete(num, UserProfile.userid);
			this.emailList.SelectedItems[0].Remove();
		}
	}
	/// <summary>
	/// Fires on both selection and deselection. With nothing selected it clears the editor;
	/// otherwise it loads the row into the fields.
	/// </summary>
	private void EmailList_ItemSelectionChanged(object p, ListViewItemSelectionChangedEventArgs x)
	{
		if (this.emailList.Items.Count == 0)
		{
			return;
		}
		if (this.emailList.SelectedItems.Count == 0)
		{
			this.ClearEmailFields();
			return;
		}
		// A fresh RSSEncrypt2 with the same salt key reverses the encryption applied in
		// AddButton_Click, so passwordBox holds plain text while editing.
		RSSEncrypt2 r = new RSSEncrypt2();
		// The server combo is set before host, port and SSL. If its handler fills defaults, the
		// row's own values assigned afterwards replace them.
		this.emailServerCombo.Text = x.Item.SubItems[0].Text;
		this.hostBox.Text = x.Item.SubItems[1].Text;
		this.userBox.Text = x.Item.SubItems[2].Text;
		this.emailAddressBox.Text = x.Item.SubItems[3].Text;
        this.passwordBox.Text = r.Decrypt(x.Item.SubItems[4].Text,UserProfile.SaltKeyEmailPwd);
        this.fullNameBox.Text = x.Item.SubItems[5].Text;
		this.portBox.Text = x.Item.SubItems[6].Text;
		int i = Convert.ToInt32(x.Item.SubItems[7].Text);
		int j = Convert.ToInt32(x.Item.SubItems[8].Text);
		this.sslCheck.Checked = Convert.ToBoolean(i);
		this.defaultCheck.Checked = Convert.ToBoolean(j);
		this.emailIdLabel.Text = x.Item.SubItems[9].Text;
		// A stored account counts as tested, so it can be edited and re-added without another test
		// send.
		this.emailTested = true;
	}
	private void ClearButton_Click(object p, EventArgs x)
	{
		this.ClearEmailFields();
	}
	/// <summary>
	/// Requires every field, then sends a test message from the entered address to itself through
	/// the given host, port and SSL setting, using the user and password boxes as credentials.
	/// Success sets emailTested. SmtpException is logged and shown, FormatException is only shown,
	/// and other exceptions are not caught here.
	/// </summary>
	private void TestEmailButton_Click(object p, EventArgs x)
	{
        if (this.emailServerCombo.Text == string.Empty || this.hostBox.Text == string.Empty || this.portBox.Text == string.Empty || this.fullNameBox.Text == string.Empty || this.userBox.Text == string.Empty || this.emailAddressBox.Text == string.Empty || this.passwordBox.Text == string.Empty)
        {
            Msg.Warning("Please Specify the values for all the mandatory fields.");
            return;
        }
        System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
        try
        {
            smtpClient.EnableSsl = Convert.ToBoolean(this.sslCheck.Checked ? 1 : 0);
            smtpClient.Host = this.hostBox.Text;
            // IntegerValue gives the port as an int; the test above already required the box to be
            // non-empty.
            smtpClient.Port = this.portBox.IntegerValue;
            smtpClient.UseDefaultCredentials = false;
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            RSSEncrypt2 _object = new RSSEncrypt2();
            // passwordBox holds the decrypted password at this point, so it is passed directly
            // without going through RSSEncrypt2.
            smtpClient.Credentials = new NetworkCredential(this.userBox.Text, this.passwordBox.Text);
            MailMessage mailMessage = new MailMessage();
            // Only a missing "@" is caught here. A FormatException from MailAddress is caught
            // below.
            if (this.emailAddressBox.Text.Contains("@"))
            {
                mailMessage.From = new MailAddress(this.emailAddressBox.Text);
            }
            else
            {
                Msg.Warning("Please specify valid email address.");
                return;
            }
            mailMessage.Subject = "This is an email";
            mailMessage.Body = "This is a test e-mail message sent by an application.";
            mailMessage.To.Add(new MailAddress(this.emailAddressBox.Text));
            smtpClient.Send(mailMessage);
            Msg.Info("Email Sent Successfully");
            this.emailTested = true;
        }
        catch (SmtpException ex)
        {
            Msg.WriteLog("error" + ex.Message.ToString() + " StackTrace:" + ex.StackTrace.ToString());   
            Msg.Warning(ex.Message.ToString());
        }   
        catch (FormatException ex)
        {
            Msg.Warning(ex.Message.ToString());
        }
    }
	/// <summary>
	/// Fills symbol, code and hidden ID from the first row picked in the currency list. A DBNull
	/// symbol becomes an empty string instead of throwing.
	/// </summary>
	private void CurrencyCodeCombo_CustomDropDown(object p)
	{
		System.Data.DataRow[] rowGenericValue = Currencies.ShowList(this.currencyCodeCombo);
		if (rowGenericValue != null)
		{
			string text = string.Empty;
            if (rowGenericValue[0]["cursymbol"] != System.DBNull.Value)
			{
                text = rowGenericValue[0]["cursymbol"].ToString();
			}
			this.currencySymbolBox.Text = text;
            this.currencyCodeCombo.Text = rowGenericValue[0]["curcode"].ToString();
            this.currencyIdLabel.Text = rowGenericValue[0]["objid"].ToString();
		}
	}
	private void TimeFormatCombo_SelectedIndexChanged(object p, EventArgs x)
	{
		// Previews the chosen format string on the current time.
		this.timePreviewLabel.Text = DateTime.Now.ToString(this.timeFormatCombo.Text);
	}
	private void DateFormatCombo_SelectedIndexChanged(object p, EventArgs x)
	{
		// Today is the date at midnight, so only the date parts of the format show meaningful
		// values.
		this.datePreviewLabel.Text = System.DateTime.Today.ToString(this.dateFormatCombo.Text);
	}
}
