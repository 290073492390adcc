/*
 * Runs an administration dialog for login users, user groups and the rights each group holds on
 * screens, screen parts and other objects. The user tab lists users, edits the selected one
 * through the fields above the list, and keeps the groups each user belongs to. The group tab
 * lists groups, their members and three permission grids for the selected group. Selecting a row
 * in either list loads that record into the fields or grids, and the buttons write changes back
 * through the Users, UserGroups, UserGroupDetails and UserPermission records. Hidden zero-width
 * list columns carry record ids, so SubItems[3] of a user row and SubItems[1] of a group row are
 * read everywhere as keys.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using garreLix;
using teldeVex;

/// <summary>
/// Fields are created and laid out in InitializeComponent. Several controls and handlers do not
/// match their names, so a control's role here is given by the handler it is wired to, not by its
/// name or caption. For example, btnChPwd runs btnDeleteUser_Click, btnEditGroup runs
/// btnSaveUser_Click, and btnClose runs btnClose_Click, which saves the grids.
/// </summary>
public sealed class UserManagementForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Container for the components that take it in their constructor (the context menu and the
    /// list views); Dispose releases it.
    /// </summary>
    private IContainer components = null;
	private Elegant.Ui.Button btnChPwd;
    private Elegant.Ui.Button btnClose;
	private RSFlexGrid grdUserPermissionLevel1;
	private RSFlexGrid grdUserPermissionLevel2;
	private Elegant.Ui.Label lblGP;
	private Elegant.Ui.Label lblScreens;
	private Elegant.Ui.Button btnAdd;
	private Elegant.Ui.Button btnRemove;
	private System.Windows.Forms.ContextMenuStrip ctxGroup;
    private System.Windows.Forms.ToolStripMenuItem mnuChangeGroupName;
	private RSFlexGrid grdUserPermissionLevel3;
	private Elegant.Ui.Label lblScreensPart;
	private Elegant.Ui.TabControl tabControl;
	private Elegant.Ui.TabPage tabPage1;
	private Elegant.Ui.TabPage tabPage2;
	public teldeVex.TALRIDEXView UsersListView;
	private System.Windows.Forms.ColumnHeader colUserName;
	private System.Windows.Forms.ColumnHeader colFullName;
	private System.Windows.Forms.ColumnHeader colUserID;
	private Elegant.Ui.Button btnDeleteScreen;
	private Elegant.Ui.Button btnCancelGroup;
	private Elegant.Ui.Button btnSaveGroup;
	private Elegant.Ui.Button btnEditGroup;
	private Elegant.Ui.Label lblGroupName;
	private teldeVex.TALRIDEXView lstGroups;
	private System.Windows.Forms.ColumnHeader colGroupListName;
	private System.Windows.Forms.ColumnHeader colGroupListID;
	private Elegant.Ui.Button btnAddGroup;
	private Elegant.Ui.Button btnDeleteGroup;
	public teldeVex.TALRIDEXView GroupMembersListView;
	private System.Windows.Forms.ColumnHeader colMemberName;
	private System.Windows.Forms.ColumnHeader colMemberGroupID;
	private System.Windows.Forms.ColumnHeader colMemberUserID;
	private teldeVex.VALRARIXTextBox txtUsername;
	private Elegant.Ui.Label label3;
	private Elegant.Ui.Label label1;
	private teldeVex.TALRIDEXView lstUserGroups;
	private System.Windows.Forms.ColumnHeader colGroupName;
	private System.Windows.Forms.ColumnHeader colGroupID;
	private Elegant.Ui.Label label4;
	private Elegant.Ui.Label label2;
	private Elegant.Ui.Button btnAddUserGroup;
	private Elegant.Ui.Button btnRemoveUserGroup;
	/// <summary>
	/// Holds the user's password in plain text while editing. btnSaveUser_Click encrypts it on
	/// save, and UsersListView_SelectedIndexChanged fills it by decrypting the stored value.
	/// </summary>
	public teldeVex.VALRARIXTextBox PasswordTextBox;
	public teldeVex.VALRARIXTextBox FullNameTextBox;
	private Elegant.Ui.Label lblUGID;
	/// <summary>
	/// Holds the linked employee id as text. btnSaveUser_Click reads its IntegerValue into
	/// user.empid, so it must be kept in step with cboEmployee.
	/// </summary>
	public teldeVex.VALRARIXLabel EmployeeIdLabel;
	/// <summary>
	/// Empty text means the fields describe a new user. Otherwise it holds the id of the user being
	/// edited, and btnSaveUser_Click uses it to choose between insert and update.
	/// </summary>
	public teldeVex.VALRARIXLabel UserIdLabel;
	private ColumnHeader colEmpName;
	private VALRARIXCustComboBox cboEmployee;
    private Elegant.Ui.Label lblGroups;
    public int PendingUserId;
	/// <summary>
	/// Id of the group most recently inserted by SaveGroup. SaveGrid reads it right after calling
	/// SaveGroup for a group that had not been stored yet.
	/// </summary>
	private int mNewGroupId;
	/// <summary>
	/// Passed to LoadGroupMembers during form load; nothing in the form assigns it again.
	/// </summary>
	private int mUID =-1;
	public UserManagementForm()
	{
		InitializeComponent();
	}
	/// <summary>
	/// Standard WinForms dispose pattern. Managed components are released only when disposing is
	/// true, not when called from a finalizer.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ctxGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuChangeGroupName = new System.Windows.Forms.ToolStripMenuItem();
        this.btnChPwd = new Elegant.Ui.Button();
        this.btnClose = new Elegant.Ui.Button();
        this.lblGP = new Elegant.Ui.Label();
        this.lblScreensPart = new Elegant.Ui.Label();
        this.lblScreens = new Elegant.Ui.Label();
        this.UsersListView = new teldeVex.TALRIDEXView(this.components);
        this.colUserName = new System.Windows.Forms.ColumnHeader();
        this.colFullName = new System.Windows.Forms.ColumnHeader();
        this.colEmpName = new System.Windows.Forms.ColumnHeader();
        this.colUserID = new System.Windows.Forms.ColumnHeader();
        this.btnAdd = new Elegant.Ui.Button();
        this.btnRemove = new Elegant.Ui.Button();
        this.tabControl = new Elegant.Ui.TabControl();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.lblGroups = new Elegant.Ui.Label();
        this.GroupMembersListView = new teldeVex.TALRIDEXView(this.components);
        this.colMemberName = new System.Windows.Forms.ColumnHeader();
        this.colMemberGroupID = new System.Windows.Forms.ColumnHeader();
        this.colMemberUserID = new System.Windows.Forms.ColumnHeader();
        this.lblGroupName = new Elegant.Ui.Label();
        this.lstGroups = new teldeVex.TALRIDEXView(this.components);
        this.colGroupListName = new System.Windows.Forms.ColumnHeader();
        this.colGroupListID = new System.Windows.Forms.ColumnHeader();
        this.btnAddGroup = new Elegant.Ui.Button();
        this.btnDeleteGroup = new Elegant.Ui.Button();
        this.btnSaveGroup = new Elegant.Ui.Button();
        this.btnCancelGroup = new Elegant.Ui.Button();
        this.btnDeleteScreen = new Elegant.Ui.Button();
        this.grdUserPermissionLevel1 = new garreLix.RSFlexGrid();
        this.grdUserPermissionLevel3 = new garreLix.RSFlexGrid();
        this.grdUserPermissionLevel2 = new garreLix.RSFlexGrid();
        this.tabPage2 = new Elegant.Ui.TabPage();
        this.cboEmployee = new teldeVex.VALRARIXCustComboBox();
        this.UserIdLabel = new teldeVex.VALRARIXLabel();
        this.EmployeeIdLabel = new teldeVex.VALRARIXLabel();
        this.FullNameTextBox = new teldeVex.VALRARIXTextBox();
        this.lblUGID = new Elegant.Ui.Label();
        this.PasswordTextBox = new teldeVex.VALRARIXTextBox();
        this.label2 = new Elegant.Ui.Label();
        this.lstUserGroups = new teldeVex.TALRIDEXView(this.components);
        this.colGroupName = new System.Windows.Forms.ColumnHeader();
        this.colGroupID = new System.Windows.Forms.ColumnHeader();
        this.txtUsername = new teldeVex.VALRARIXTextBox();
        this.label3 = new Elegant.Ui.Label();
        this.label4 = new Elegant.Ui.Label();
        this.label1 = new Elegant.Ui.Label();
        this.btnAddUserGroup = new Elegant.Ui.Button();
        this.btnRemoveUserGroup = new Elegant.Ui.Button();
        this.btnEditGroup = new Elegant.Ui.Button();
        this.ctxGroup.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.SuspendLayout();
        // 
        // ctxGroup
        // 
        this.ctxGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuChangeGroupName});
        this.ctxGroup.Name = "contextMenuStrip2";
        this.ctxGroup.Size = new System.Drawing.Size(175, 26);
        // 
        // mnuChangeGroupName
        // 
        this.mnuChangeGroupName.Name = "fdlgmdiplums";
        this.mnuChangeGroupName.Size = new System.Drawing.Size(174, 22);
        this.mnuChangeGroupName.Text = "Change Group Name";
        this.mnuChangeGroupName.Click += new System.EventHandler(this.mnuChangeGroupName_Click);
        // 
        // btnChPwd
        // 
        this.btnChPwd.Id = "05011";
        this.btnChPwd.Location = new System.Drawing.Point(170, 70);
        this.btnChPwd.Name = "btnChPwd";
        this.btnChPwd.Size = new System.Drawing.Size(72, 27);
        this.btnChPwd.TabIndex = 6;
        this.btnChPwd.Tag = "Security_change";
        this.btnChPwd.Text = "Edit";
        this.btnChPwd.Click += new System.EventHandler(this.btnDeleteUser_Click);
        // 
        // btnClose
        // 
        this.btnClose.Id = "05012";
        this.btnClose.Location = new System.Drawing.Point(781, 503);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(71, 27);
        this.btnClose.TabIndex = 12;
        this.btnClose.Tag = "Global_button";
        this.btnClose.Text = "Save";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lblGP
        // 
        this.lblGP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblGP.Location = new System.Drawing.Point(685, 7);
        this.lblGP.Name = "lblGP";
        this.lblGP.Size = new System.Drawing.Size(52, 17);
        this.lblGP.TabIndex = 11;
        this.lblGP.Tag = "Form_label";
        this.lblGP.Text = "Levels";
        this.lblGP.UseVisualThemeForForeground = false;
        // 
        // lblScreensPart
        // 
        this.lblScreensPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblScreensPart.Location = new System.Drawing.Point(224, 300);
        this.lblScreensPart.Name = "lblScreensPart";
        this.lblScreensPart.Size = new System.Drawing.Size(128, 14);
        this.lblScreensPart.TabIndex = 10;
        this.lblScreensPart.Tag = "Form_label";
        this.lblScreensPart.Text = "Screen Part";
        this.lblScreensPart.UseVisualThemeForForeground = false;
        // 
        // lblScreens
        // 
        this.lblScreens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblScreens.Location = new System.Drawing.Point(224, 7);
        this.lblScreens.Name = "lblScreens";
        this.lblScreens.Size = new System.Drawing.Size(52, 15);
        this.lblScreens.TabIndex = 10;
        this.lblScreens.Tag = "Form_label";
        this.lblScreens.Text = "Screens";
        this.lblScreens.UseVisualThemeForForeground = false;
        // 
        // UsersListView
        // 
        this.UsersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colUserName,
        this.colFullName,
        this.colEmpName,
        this.colUserID});
        this.UsersListView.FullRowSelect = true;
        this.UsersListView.GridLines = true;
        this.UsersListView.HideSelection = false;
        this.UsersListView.Location = new System.Drawing.Point(8, 106);
        this.UsersListView.Name = "lstUser";
        this.UsersListView.Size = new System.Drawing.Size(651, 420);
        this.UsersListView.TabIndex = 9;
        this.UsersListView.TabStop = false;
        this.UsersListView.UseCompatibleStateImageBehavior = false;
        this.UsersListView.View = System.Windows.Forms.View.Details;
        this.UsersListView.SelectedIndexChanged += new System.EventHandler(this.UsersListView_SelectedIndexChanged);
        // 
        // colUserName
        // 
        this.colUserName.Text = "Username";
        this.colUserName.Width = 150;
        // 
        // colFullName
        // 
        this.colFullName.Text = "Group Name";
        this.colFullName.Width = 230;
        // 
        // colEmpName
        // 
        this.colEmpName.Text = "Employee Names";
        this.colEmpName.Width = 150;
        // 
        // colUserID
        // 
        this.colUserID.Text = "User ID";
        this.colUserID.Width = 0;
        // 
        // btnAdd
        // 
        this.btnAdd.Id = "002129";
        this.btnAdd.Location = new System.Drawing.Point(8, 70);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(72, 27);
        this.btnAdd.TabIndex = 4;
        this.btnAdd.Tag = "Screens_new";
        this.btnAdd.Text = "Add";
        this.btnAdd.Click += new System.EventHandler(this.btnNewUser_Click);
        // 
        // btnRemove
        // 
        this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnRemove.Id = "0501115";
        this.btnRemove.Location = new System.Drawing.Point(858, 503);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new System.Drawing.Size(71, 27);
        this.btnRemove.TabIndex = 13;
        this.btnRemove.Tag = "Form_closeX";
        this.btnRemove.Text = "Cancel";
        this.btnRemove.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(6, 8);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.tabPage2;
        this.tabControl.Size = new System.Drawing.Size(939, 558);
        this.tabControl.TabIndex = 2;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPage2,
        this.tabPage1});
        this.tabControl.Text = "Groups";
        // 
        // tabPage1
        // 
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.lblGroups);
        this.tabPage1.Controls.Add(this.GroupMembersListView);
        this.tabPage1.Controls.Add(this.lblGroupName);
        this.tabPage1.Controls.Add(this.lstGroups);
        this.tabPage1.Controls.Add(this.btnAddGroup);
        this.tabPage1.Controls.Add(this.btnDeleteGroup);
        this.tabPage1.Controls.Add(this.btnSaveGroup);
        this.tabPage1.Controls.Add(this.btnCancelGroup);
        this.tabPage1.Controls.Add(this.btnDeleteScreen);
        this.tabPage1.Controls.Add(this.btnClose);
        this.tabPage1.Controls.Add(this.btnRemove);
        this.tabPage1.Controls.Add(this.lblGP);
        this.tabPage1.Controls.Add(this.grdUserPermissionLevel1);
        this.tabPage1.Controls.Add(this.grdUserPermissionLevel3);
        this.tabPage1.Controls.Add(this.lblScreens);
        this.tabPage1.Controls.Add(this.lblScreensPart);
        this.tabPage1.Controls.Add(this.grdUserPermissionLevel2);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(937, 536);
        this.tabPage1.TabIndex = 1;
        this.tabPage1.Text = "Group Users";
        // 
        // lblGroups
        // 
        this.lblGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblGroups.Location = new System.Drawing.Point(7, 300);
        this.lblGroups.Name = StringTable.Get(1331044045);
        this.lblGroups.Size = new System.Drawing.Size(128, 14);
        this.lblGroups.TabIndex = 28;
        this.lblGroups.Tag = "Form_label";
        this.lblGroups.Text = StringTable.Get(1330967904);
        this.lblGroups.UseVisualThemeForForeground = false;
        // 
        // GroupMembersListView
        // 
        this.GroupMembersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colMemberName,
        this.colMemberGroupID,
        this.colMemberUserID});
        this.GroupMembersListView.FullRowSelect = true;
        this.GroupMembersListView.GridLines = true;
        this.GroupMembersListView.HideSelection = false;
        this.GroupMembersListView.Location = new System.Drawing.Point(6, 318);
        this.GroupMembersListView.Name = StringTable.Get(1330967948);
        this.GroupMembersListView.Size = new System.Drawing.Size(208, 213);
        this.GroupMembersListView.TabIndex = 27;
        this.GroupMembersListView.UseCompatibleStateImageBehavior = false;
        this.GroupMembersListView.View = System.Windows.Forms.View.Details;
        // 
        // colMemberName
        // 
        this.colMemberName.Text = StringTable.Get(1330967959);
        this.colMemberName.Width = 190;
        // 
        // colMemberGroupID
        // 
        this.colMemberGroupID.Text = StringTable.Get(1331051659);
        this.colMemberGroupID.Width = 0;
        // 
        // colMemberUserID
        // 
        this.colMemberUserID.Text = "User ID";
        this.colMemberUserID.Width = 0;
        // 
        // lblGroupName
        // 
        this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblGroupName.Location = new System.Drawing.Point(10, 7);
        this.lblGroupName.Name = "lblChcetP";
        this.lblGroupName.Size = new System.Drawing.Size(76, 14);
        this.lblGroupName.TabIndex = 26;
        this.lblGroupName.Text = "Group Name";
        this.lblGroupName.UseVisualThemeForForeground = false;
        // 
        // lstGroups
        // 
        this.lstGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colGroupListName,
        this.colGroupListID});
        this.lstGroups.ContextMenuStrip = this.ctxGroup;
        this.lstGroups.FullRowSelect = true;
        this.lstGroups.GridLines = true;
        this.lstGroups.HideSelection = false;
        this.lstGroups.Location = new System.Drawing.Point(7, 25);
        this.lstGroups.Name = StringTable.Get(1330968013);
        this.lstGroups.Size = new System.Drawing.Size(207, 228);
        this.lstGroups.TabIndex = 23;
        this.lstGroups.UseCompatibleStateImageBehavior = false;
        this.lstGroups.View = System.Windows.Forms.View.Details;
        this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.lstGroups_SelectedIndexChanged);
        // 
        // colGroupListName
        // 
        this.colGroupListName.Text = StringTable.Get(1330940708);
        this.colGroupListName.Width = 190;
        // 
        // colGroupListID
        // 
        this.colGroupListID.Text = "Group ID";
        this.colGroupListID.Width = 0;
        // 
        // btnAddGroup
        // 
        this.btnAddGroup.Id = "002129";
        this.btnAddGroup.Location = new System.Drawing.Point(8, 258);
        this.btnAddGroup.Name = "btnAddGroup";
        this.btnAddGroup.Size = new System.Drawing.Size(72, 27);
        this.btnAddGroup.TabIndex = 10;
        this.btnAddGroup.Tag = "Screens_new";
        this.btnAddGroup.Text = "Add";
        this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
        // 
        // btnDeleteGroup
        // 
        this.btnDeleteGroup.Id = StringTable.Get(1330967552);
        this.btnDeleteGroup.Location = new System.Drawing.Point(87, 258);
        this.btnDeleteGroup.Name = StringTable.Get(1330967605);
        this.btnDeleteGroup.Size = new System.Drawing.Size(72, 27);
        this.btnDeleteGroup.TabIndex = 11;
        this.btnDeleteGroup.Tag = StringTable.Get(1330940472);
        this.btnDeleteGroup.Text = StringTable.Get(1330967616);
        this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
        // 
        // btnSaveGroup
        // 
        this.btnSaveGroup.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnSaveGroup.Id = "001421";
        this.btnSaveGroup.Location = new System.Drawing.Point(222, 503);
        this.btnSaveGroup.Name = "btnSaveGroup";
        this.btnSaveGroup.Size = new System.Drawing.Size(78, 27);
        this.btnSaveGroup.TabIndex = 22;
        this.btnSaveGroup.TabStop = false;
        this.btnSaveGroup.Tag = "Global_save";
        this.btnSaveGroup.Text = "Delete";
        this.btnSaveGroup.Click += new System.EventHandler(this.btnDeleteObject_Click);
        // 
        // btnCancelGroup
        // 
        this.btnCancelGroup.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancelGroup.Id = "0010121";
        this.btnCancelGroup.Location = new System.Drawing.Point(685, 260);
        this.btnCancelGroup.Name = "btnCancelGroup";
        this.btnCancelGroup.Size = new System.Drawing.Size(79, 27);
        this.btnCancelGroup.TabIndex = 21;
        this.btnCancelGroup.TabStop = false;
        this.btnCancelGroup.Tag = "Global_cancel";
        this.btnCancelGroup.Text = "Delete";
        this.btnCancelGroup.Click += new System.EventHandler(this.btnDeleteScreenPart_Click);
        // 
        // btnDeleteScreen
        // 
        this.btnDeleteScreen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnDeleteScreen.Id = StringTable.Get(1330967791);
        this.btnDeleteScreen.Location = new System.Drawing.Point(222, 260);
        this.btnDeleteScreen.Name = StringTable.Get(1330968320);
        this.btnDeleteScreen.Size = new System.Drawing.Size(79, 27);
        this.btnDeleteScreen.TabIndex = 20;
        this.btnDeleteScreen.TabStop = false;
        this.btnDeleteScreen.Tag = StringTable.Get(1331051469);
        this.btnDeleteScreen.Text = StringTable.Get(1330916429);
        this.btnDeleteScreen.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // grdUserPermissionLevel1
        // 
        this.grdUserPermissionLevel1.AutoAddCheckCols = "Y";
        this.grdUserPermissionLevel1.AutoAddRow = true;
        this.grdUserPermissionLevel1.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdUserPermissionLevel1.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel1.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel1.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdUserPermissionLevel1.Cols = 3;
        this.grdUserPermissionLevel1.EditDataSource = "";
        this.grdUserPermissionLevel1.FixedCols = 1;
        this.grdUserPermissionLevel1.FixedRows = 1;
        this.grdUserPermissionLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdUserPermissionLevel1.ForeignKey = "";
        this.grdUserPermissionLevel1.KeyIndex = 0;
        this.grdUserPermissionLevel1.Location = new System.Drawing.Point(222, 318);
        this.grdUserPermissionLevel1.MultiSelect = false;
        this.grdUserPermissionLevel1.Name = "grdUserPermissionLevel1";
        this.grdUserPermissionLevel1.Rows = 3;
        this.grdUserPermissionLevel1.Size = new System.Drawing.Size(708, 178);
        this.grdUserPermissionLevel1.TabIndex = 4;
        this.grdUserPermissionLevel1.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.grdLevel1_ComboClick);
        this.grdUserPermissionLevel1.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdLevel1_ButtonClick);
        // 
        // grdUserPermissionLevel3
        // 
        this.grdUserPermissionLevel3.AutoAddCheckCols = "Y";
        this.grdUserPermissionLevel3.AutoAddRow = true;
        this.grdUserPermissionLevel3.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdUserPermissionLevel3.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel3.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel3.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdUserPermissionLevel3.Cols = 3;
        this.grdUserPermissionLevel3.EditDataSource = "";
        this.grdUserPermissionLevel3.FixedCols = 1;
        this.grdUserPermissionLevel3.FixedRows = 1;
        this.grdUserPermissionLevel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdUserPermissionLevel3.ForeignKey = "";
        this.grdUserPermissionLevel3.KeyIndex = 0;
        this.grdUserPermissionLevel3.Location = new System.Drawing.Point(222, 25);
        this.grdUserPermissionLevel3.MultiSelect = false;
        this.grdUserPermissionLevel3.Name = "grdUserPermissionLevel3";
        this.grdUserPermissionLevel3.Rows = 3;
        this.grdUserPermissionLevel3.Size = new System.Drawing.Size(456, 228);
        this.grdUserPermissionLevel3.TabIndex = 4;
        this.grdUserPermissionLevel3.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdLevel3_ButtonClick);
        // 
        // grdUserPermissionLevel2
        // 
        this.grdUserPermissionLevel2.AutoAddCheckCols = "Y";
        this.grdUserPermissionLevel2.AutoAddRow = true;
        this.grdUserPermissionLevel2.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdUserPermissionLevel2.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel2.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdUserPermissionLevel2.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdUserPermissionLevel2.Cols = 3;
        this.grdUserPermissionLevel2.EditDataSource = "";
        this.grdUserPermissionLevel2.FixedCols = 1;
        this.grdUserPermissionLevel2.FixedRows = 1;
        this.grdUserPermissionLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdUserPermissionLevel2.ForeignKey = "";
        this.grdUserPermissionLevel2.KeyIndex = 0;
        this.grdUserPermissionLevel2.Location = new System.Drawing.Point(685, 25);
        this.grdUserPermissionLevel2.MultiSelect = false;
        this.grdUserPermissionLevel2.Name = "grdUserPermissionLevel2";
        this.grdUserPermissionLevel2.Rows = 3;
        this.grdUserPermissionLevel2.Size = new System.Drawing.Size(245, 228);
        this.grdUserPermissionLevel2.TabIndex = 4;
        this.grdUserPermissionLevel2.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdLevel2_ButtonClick);
        // 
        // tabPage2
        // 
        this.tabPage2.ActiveControl = null;
        this.tabPage2.Controls.Add(this.cboEmployee);
        this.tabPage2.Controls.Add(this.UserIdLabel);
        this.tabPage2.Controls.Add(this.EmployeeIdLabel);
        this.tabPage2.Controls.Add(this.FullNameTextBox);
        this.tabPage2.Controls.Add(this.lblUGID);
        this.tabPage2.Controls.Add(this.PasswordTextBox);
        this.tabPage2.Controls.Add(this.label2);
        this.tabPage2.Controls.Add(this.lstUserGroups);
        this.tabPage2.Controls.Add(this.txtUsername);
        this.tabPage2.Controls.Add(this.label3);
        this.tabPage2.Controls.Add(this.label4);
        this.tabPage2.Controls.Add(this.label1);
        this.tabPage2.Controls.Add(this.UsersListView);
        this.tabPage2.Controls.Add(this.btnAddUserGroup);
        this.tabPage2.Controls.Add(this.btnAdd);
        this.tabPage2.Controls.Add(this.btnRemoveUserGroup);
        this.tabPage2.Controls.Add(this.btnEditGroup);
        this.tabPage2.Controls.Add(this.btnChPwd);
        this.tabPage2.KeyTip = null;
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Size = new System.Drawing.Size(937, 536);
        this.tabPage2.TabIndex = 0;
        this.tabPage2.Text = "Groups";
        // 
        // cboEmployee
        // 
        this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboEmployee.BackColor = System.Drawing.Color.White;
        this.cboEmployee.DataType = teldeVex.FieldDataType.Char;
        this.cboEmployee.FormattingEnabled = true;
        this.cboEmployee.Label = "Employee Names";
        this.cboEmployee.Location = new System.Drawing.Point(350, 35);
        this.cboEmployee.Mandatory = false;
        this.cboEmployee.Name = "cboEmployee";
        this.cboEmployee.ReadOnly = true;
        this.cboEmployee.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboEmployee.Size = new System.Drawing.Size(210, 22);
        this.cboEmployee.TabIndex = 3;
        this.cboEmployee.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboEmployee_CustomDropDown);
        // 
        // UserIdLabel
        // 
        this.UserIdLabel.AutoSize = true;
        this.UserIdLabel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.UserIdLabel.Location = new System.Drawing.Point(314, 70);
        this.UserIdLabel.Name = "lblEmpID";
        this.UserIdLabel.Size = new System.Drawing.Size(19, 14);
        this.UserIdLabel.TabIndex = 61;
        this.UserIdLabel.Text = "IID";
        this.UserIdLabel.Visible = false;
        // 
        // EmployeeIdLabel
        // 
        this.EmployeeIdLabel.AutoSize = true;
        this.EmployeeIdLabel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.EmployeeIdLabel.Location = new System.Drawing.Point(263, 70);
        this.EmployeeIdLabel.Name = "lblID";
        this.EmployeeIdLabel.Size = new System.Drawing.Size(19, 14);
        this.EmployeeIdLabel.TabIndex = 61;
        this.EmployeeIdLabel.Text = "IID";
        this.EmployeeIdLabel.Visible = false;
        // 
        // FullNameTextBox
        // 
        this.FullNameTextBox.BackColor = System.Drawing.Color.White;
        this.FullNameTextBox.DataType = teldeVex.FieldDataType.Char;
        this.FullNameTextBox.FormatString = "";
        this.FullNameTextBox.Label = "Group Name";
        this.FullNameTextBox.Location = new System.Drawing.Point(350, 7);
        this.FullNameTextBox.Mandatory = true;
        this.FullNameTextBox.MaxLength = 40;
        this.FullNameTextBox.Name = "txtFullName";
        this.FullNameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.FullNameTextBox.Size = new System.Drawing.Size(210, 20);
        this.FullNameTextBox.TabIndex = 2;
        // 
        // lblUGID
        // 
        this.lblUGID.Location = new System.Drawing.Point(267, 10);
        this.lblUGID.Name = "lblUGID";
        this.lblUGID.Size = new System.Drawing.Size(77, 14);
        this.lblUGID.TabIndex = 60;
        this.lblUGID.Tag = "Initials_label";
        this.lblUGID.Text = "Group Name";
        this.lblUGID.UseVisualThemeForForeground = false;
        // 
        // PasswordTextBox
        // 
        this.PasswordTextBox.BackColor = System.Drawing.Color.White;
        this.PasswordTextBox.DataType = teldeVex.FieldDataType.Char;
        this.PasswordTextBox.FormatString = "";
        this.PasswordTextBox.Label = "Username";
        this.PasswordTextBox.Location = new System.Drawing.Point(78, 35);
        this.PasswordTextBox.Mandatory = true;
        this.PasswordTextBox.MaxLength = 10;
        this.PasswordTextBox.Name = "txtUID";
        this.PasswordTextBox.PasswordChar = '*';
        this.PasswordTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.PasswordTextBox.Size = new System.Drawing.Size(179, 20);
        this.PasswordTextBox.TabIndex = 1;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(267, 38);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(77, 16);
        this.label2.TabIndex = 56;
        this.label2.Tag = "Initials_label";
        this.label2.Text = "Employee Name";
        this.label2.UseVisualThemeForForeground = false;
        // 
        // lstUserGroups
        // 
        this.lstUserGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colGroupName,
        this.colGroupID});
        this.lstUserGroups.FullRowSelect = true;
        this.lstUserGroups.GridLines = true;
        this.lstUserGroups.HideSelection = false;
        this.lstUserGroups.Location = new System.Drawing.Point(666, 106);
        this.lstUserGroups.Name = "lstGroups";
        this.lstUserGroups.Size = new System.Drawing.Size(264, 385);
        this.lstUserGroups.TabIndex = 24;
        this.lstUserGroups.TabStop = false;
        this.lstUserGroups.UseCompatibleStateImageBehavior = false;
        this.lstUserGroups.View = System.Windows.Forms.View.Details;
        // 
        // colGroupName
        // 
        this.colGroupName.Text = "Group Name";
        this.colGroupName.Width = 210;
        // 
        // colGroupID
        // 
        this.colGroupID.Text = "Group ID";
        this.colGroupID.Width = 0;
        // 
        // txtUsername
        // 
        this.txtUsername.BackColor = System.Drawing.Color.White;
        this.txtUsername.DataType = teldeVex.FieldDataType.Char;
        this.txtUsername.FormatString = "";
        this.txtUsername.Label = null;
        this.txtUsername.Location = new System.Drawing.Point(78, 7);
        this.txtUsername.Mandatory = false;
        this.txtUsername.Name = "txtUsername";
        this.txtUsername.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtUsername.Size = new System.Drawing.Size(179, 20);
        this.txtUsername.TabIndex = 0;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(10, 38);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(62, 14);
        this.label3.TabIndex = 14;
        this.label3.Tag = "Form_label";
        this.label3.Text = "Username";
        this.label3.UseVisualThemeForForeground = false;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(669, 88);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(100, 14);
        this.label4.TabIndex = 13;
        this.label4.Tag = "Form_label";
        this.label4.Text = "Users";
        this.label4.UseVisualThemeForForeground = false;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(10, 10);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(62, 14);
        this.label1.TabIndex = 13;
        this.label1.Tag = "Form_label";
        this.label1.Text = "Full Name";
        this.label1.UseVisualThemeForForeground = false;
        // 
        // btnAddUserGroup
        // 
        this.btnAddUserGroup.Id = "0112";
        this.btnAddUserGroup.Location = new System.Drawing.Point(666, 497);
        this.btnAddUserGroup.Name = "lblUserDetails";
        this.btnAddUserGroup.Size = new System.Drawing.Size(111, 28);
        this.btnAddUserGroup.TabIndex = 7;
        this.btnAddUserGroup.Tag = "Security_details";
        this.btnAddUserGroup.Text = "Updated User Details:";
        this.btnAddUserGroup.WordWrap = true;
        this.btnAddUserGroup.Click += new System.EventHandler(this.btnAddUserGroup_Click);
        // 
        // btnRemoveUserGroup
        // 
        this.btnRemoveUserGroup.Id = StringTable.Get(1330968544);
        this.btnRemoveUserGroup.Location = new System.Drawing.Point(783, 497);
        this.btnRemoveUserGroup.Name = StringTable.Get(1330968085);
        this.btnRemoveUserGroup.Size = new System.Drawing.Size(145, 28);
        this.btnRemoveUserGroup.TabIndex = 8;
        this.btnRemoveUserGroup.Tag = StringTable.Get(1330940472);
        this.btnRemoveUserGroup.Text = StringTable.Get(1330968124);
        this.btnRemoveUserGroup.WordWrap = true;
        this.btnRemoveUserGroup.Click += new System.EventHandler(this.btnRemoveUserGroup_Click);
        // 
        // btnEditGroup
        // 
        this.btnEditGroup.Id = "003121";
        this.btnEditGroup.Location = new System.Drawing.Point(87, 70);
        this.btnEditGroup.Name = "btnEditGroup";
        this.btnEditGroup.Size = new System.Drawing.Size(72, 27);
        this.btnEditGroup.TabIndex = 5;
        this.btnEditGroup.Tag = "Form_save";
        this.btnEditGroup.Text = "Edit";
        this.btnEditGroup.Click += new System.EventHandler(this.btnSaveUser_Click);
        // 
        // frmAdminUsers
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnRemove;
        this.ClientSize = new System.Drawing.Size(953, 574);
        this.Controls.Add(this.tabControl);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmAdminUsers";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Groups";
        this.Load += new System.EventHandler(this.frmAdminUsers_Load);
        this.ctxGroup.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.ResumeLayout(false);
    }
	/// <summary>
	/// Order matters here. InitPermissionGrids must define the grid columns before LoadGroupList
	/// runs, because selecting a group raises lstGroups_SelectedIndexChanged, which fills those
	/// grids by column key. LoadObjectTypes adds items to a combo that exists only after
	/// InitPermissionGrids.
	/// </summary>
	private void frmAdminUsers_Load(object sender, EventArgs e)
	{
        this.BackColor = UserProfile.backcolor;
        
		LoadUsers();
		InitPermissionGrids();
		LoadGroupList();
		// If no group is selected after loading, the first group is selected. This needs at least
		// one row in lstGroups, and it raises lstGroups_SelectedIndexChanged so the members list
		// and grids show that group.
		if (lstGroups.SelectedItems.Count==0) 
		{
			lstGroups.SelectedItems.Clear();
			lstGroups.Items[0].Selected = true;
		}
		LoadGroupMembers(mUID);
		LoadObjectTypes();
		tabControl.SelectFirstTab();
		ClearUserFields();
	}
	/// <summary>
	/// Rebuilds the user list from a query. Each row holds the user name, a second text column, the
	/// employee name and the user id at SubItems[3]. The other handlers read that index as the key,
	/// so the order of the SubItems.Add calls must not change.
	/// </summary>
	private void LoadUsers()
	{
		SQLQuery qr = new SQLQuery(StringTable.Get(1330968252), true);
		UsersListView.Items.Clear();
		while(qr.Read()) 
		{
			ListViewItem lst = new ListViewItem(qr.GetString(StringTable.Get(1331038678)));	
			lst.SubItems.Add(qr.GetString(StringTable.Get(1331099795)));
			int EmpID = qr.GetInt32(StringTable.Get(1331037039));
			// An employee id of zero means no employee is linked. The column still gets an empty
			// sub-item so the id stays at index 3. Otherwise one Employee record is opened per
			// user row to get the name.
			if (EmpID != 0)
			{
				Employee emp = new Employee();
				emp.Open(EmpID);
				lst.SubItems.Add(emp.empname);
			}
			else
			{
				lst.SubItems.Add(string.Empty);
			}
			lst.SubItems.Add(qr.GetString(StringTable.Get(1331067200)));
			UsersListView.Items.Add(lst);
		}
	}
	/// <summary>
	/// Puts the user fields back into new-user state. An empty UserIdLabel is what makes
	/// btnSaveUser_Click insert instead of update.
	/// </summary>
	private void ClearUserFields()
	{
        PasswordTextBox.Text = string.Empty;
        FullNameTextBox.Text = string.Empty;
        UserIdLabel.Text = string.Empty;
        txtUsername.Text = string.Empty;
        cboEmployee.Text = string.Empty;
        cboEmployee.SelectedIndex = -1;
        EmployeeIdLabel.Text = StringTable.Get(1331048286);
      
        // Clearing the selection raises UsersListView_SelectedIndexChanged. That handler returns
        // at once because no item is selected, so the fields just cleared stay empty.
        if (UsersListView.Items.Count > 0 && UsersListView.SelectedItems.Count != 0)
            UsersListView.SelectedItems[0].Selected = false;
	}
	private void btnNewUser_Click(object sender, EventArgs e)
	{
		ClearUserFields();
	}
	/// <summary>
	/// Wired to btnChPwd. Deletes the selected user after several checks. It also requires a group
	/// to be selected in lstGroups on the other tab; without one it does nothing and shows no
	/// warning.
	/// </summary>
	private void btnDeleteUser_Click(object sender, EventArgs e)
	{
		if (UsersListView.SelectedItems.Count == 0)
		{
			Msg.Warning(StringTable.Get(1331063739));
			return;
		}
		if (UsersListView.SelectedItems.Count > 0 && lstGroups.SelectedItems.Count > 0)
		{
			int UID = 0;
			UID = Convert.ToInt32(UsersListView.SelectedItems[0].SubItems[3].Text);
			// User id 1 can never be deleted, and neither can the user who is logged in
			// (UserProfile.userid).
			if (UID == 1)
			{
				Msg.Warning(StringTable.Get(1330968273));
				return;
			}
			if (UID == UserProfile.userid)
			{
				Msg.Warning(StringTable.Get(1330966793));
				return;
			}
			if (MessageBox.Show(StringTable.Get(1330966841), StringTable.Get(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Three queries check whether other data still refers to this user id. Each runs
				// only if the one before found no rows. If any query returns rows, the delete
				// stops with a warning and nothing is removed.
				bool inUse = false;
				SQLQuery qry = new SQLQuery(string.Concat(StringTable.Get(1330966880), UID), false);
				if (qry.Count > 0)
					inUse = true;
				if (!inUse)
				{
					qry = new SQLQuery(string.Concat(StringTable.Get(1330966952), UID), false);
					if (qry.Count > 0)
						inUse = true;
				}
				if (!inUse)
				{
					qry = new SQLQuery(string.Concat(StringTable.Get(1330966995), UID), false);
					if (qry.Count > 0)
						inUse = true;
				}
				if (inUse)
				{
					Msg.Warning(StringTable.Get(1330966549));
					return;
				}
				// Deletes the user record and then the user's group links, filtered by the same
				// user-id clause used when opening a user. The lists and fields are then
				// refreshed.
				Users user = new Users();
				UserGroupDetails groupdetails = new UserGroupDetails();
				user.Delete(UID, UserProfile.userid);
				groupdetails.Delete(string.Concat(StringTable.Get(1331129353), UID));
				LoadUsers();
				LoadUserGroups(UID);
				ClearUserFields();
			}
		}
	}
	/// <summary>
	/// Wired to btnEditGroup. Inserts or updates the user described by the fields. All three text
	/// fields are trimmed before each test.
	/// </summary>
	private void btnSaveUser_Click(object sender, EventArgs e)
	{
		// The first four checks cover the cases where two or three of the username, password and
		// name fields are blank, each with its own message. The next three catch a single blank
		// field. For example, a name alone with the other two blank hits the second check.
		if (txtUsername.Text.Trim() == string.Empty && PasswordTextBox.Text.Trim() == string.Empty && FullNameTextBox.Text.Trim() == string.Empty)
		{
			Msg.Warning(StringTable.Get(1330966594));
			return;
		}
		if (txtUsername.Text.Trim() == string.Empty && PasswordTextBox.Text.Trim() == string.Empty && FullNameTextBox.Text.Trim() != string.Empty)
		{
			Msg.Warning(StringTable.Get(1330966670));
			return;
		}
		if (txtUsername.Text.Trim() == string.Empty && FullNameTextBox.Text.Trim() == string.Empty && PasswordTextBox.Text.Trim() != string.Empty)
		{
			Msg.Warning(StringTable.Get(1330966691));
			return;
		}
		if (FullNameTextBox.Text.Trim() == string.Empty && PasswordTextBox.Text.Trim() == string.Empty && txtUsername.Text.Trim() != string.Empty)
		{
			Msg.Warning(StringTable.Get(1330966740));
			return;
		}
		if (txtUsername.Text.Trim() == string.Empty )
		{
			Msg.Warning(StringTable.Get(1331129669));
			return;
		}
		if (PasswordTextBox.Text.Trim() == string.Empty )
		{
			Msg.Warning(StringTable.Get(1331117548));
			return;
		}
		if (FullNameTextBox.Text.Trim() == string.Empty)
		{
			Msg.Warning(StringTable.Get(1330967305));
			return;
		}
		// The username may not contain one particular substring.
		if (txtUsername.Text.Trim().Contains(StringTable.Get(1331084183)))
		{
			Msg.Warning(StringTable.Get(1330967337));
			return;
		}
		Users user = new Users();
		bool renamed = true;
		// The duplicate-name check is skipped when an existing user keeps the same name. Names are
		// compared trimmed and ignoring case, so renaming "Admin" to "admin " counts as unchanged.
		// New users always get the check. Single quotes are doubled because the name is placed
		// inside the SQL filter text.
		if (UserIdLabel.Text != string.Empty)
		{
			Users current = new Users();
			current.Open(UserIdLabel.IntegerValue);
			renamed = !string.Equals((current.username ?? string.Empty).Trim(), txtUsername.Text.Trim(), StringComparison.OrdinalIgnoreCase);
		}
		if (renamed && user.Exists(StringTable.Get(1331129707)+txtUsername.Text.Trim().Replace("'", "''")+StringTable.Get(1331049907)))
		{
			Msg.Warning(StringTable.Get(1330967363));
			return;
		}
		int Mode = 0;
		// An empty UserIdLabel means insert (Mode 0); otherwise the record with that id is opened
		// and updated (Mode 1).
		if (UserIdLabel.Text == string.Empty && UserIdLabel.IntegerValue == 0)
		{
			user.New(string.Empty);
			Mode = 0;
		}
		else
		{
			user.Open(UserIdLabel.IntegerValue);
			Mode =1;
		}
		user.username = txtUsername.Text.Trim();
		RSSEncrypt2 encrypt = new RSSEncrypt2();
		// The password is encrypted with the salt key held in UserProfile.
		// UsersListView_SelectedIndexChanged reverses this with the same key, so both calls must
		// use the same key.
		user.userpass = encrypt.Encrypt(PasswordTextBox.Text.Trim(),UserProfile.SaltKeyLogInPwd);
		user.fullname = FullNameTextBox.Text.Trim();
		user.compid = UserProfile.compid;
		user.compname = Environment.MachineName;
		user.empid = EmployeeIdLabel.IntegerValue;
		if(Mode==0)
			user.Save(UserProfile.userid);
		else
			user.Update(UserProfile.userid);
		// Each new user is linked to group 2 at once. btnDeleteGroup_Click refuses to delete that
		// group.
		if(Mode==0)
		{
			UserGroupDetails usgroups = new UserGroupDetails();
			usgroups.New(string.Empty);
			usgroups.userid = user.ID;
			usgroups.usergroupid = 2;
			usgroups.Save(0);
		}
		ClearUserFields();
		LoadUsers();
	}
	/// <summary>
	/// Loads the selected user into the fields. The name fields come from the list row, and the
	/// password and employee link come from a fresh read of the user record.
	/// </summary>
	private void UsersListView_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (UsersListView.Items.Count == 0)
			return;
		if (UsersListView.SelectedItems.Count == 0)
			return;
		
		Users user = new Users();
		RSSEncrypt2 encrypt = new RSSEncrypt2();
		
		txtUsername.Text	=	UsersListView.SelectedItems[0].SubItems[0].Text;
		FullNameTextBox.Text	=	UsersListView.SelectedItems[0].SubItems[1].Text;
        int UID		=	Convert.ToInt32(UsersListView.SelectedItems[0].SubItems[3].Text); 
		user.Open(string.Concat(StringTable.Get(1331129353), UID));
		PasswordTextBox.Text			= encrypt.Decrypt(user.userpass,UserProfile.SaltKeyLogInPwd);
		// The employee combo and id label are first set and then cleared a few lines below. What
		// remains is the employee name only when empid is non-zero, so a user without an employee
		// shows an empty combo.
		cboEmployee.Text		=	user.fullname;
		EmployeeIdLabel.Text			=	user.empid.ToString();
		cboEmployee.SelectedIndex=-1;
		cboEmployee.Text=string.Empty;
		EmployeeIdLabel.Text=string.Empty;
		if (user.empid !=0)
		{
			Employee emp = new Employee();
			emp.Open(user.empid);
			cboEmployee.Text = emp.empname;
			
			EmployeeIdLabel.Text = user.empid.ToString();
		}
		
		// Setting UserIdLabel last puts the fields in edit mode for this user, so the next save
		// updates this record.
		UserIdLabel.Text		=	UID.ToString();
		LoadUserGroups(UID);
	}
	/// <summary>
	/// Lists the groups the user belongs to, with the group id at SubItems[1], which
	/// btnRemoveUserGroup_Click reads. The query is walked by Count and Next rather than Read.
	/// </summary>
	private void LoadUserGroups(int UID)
	{
		SQLQuery qry=new SQLQuery(string.Concat(StringTable.Get(1330967436),UID,StringTable.Get(1330967548)), false);
		lstUserGroups.Items.Clear();
		
		for(int i = 0;i<qry.Count;i++)
		{
			ListViewItem lst = new ListViewItem(qry.GetString(StringTable.Get(1331055098)));
			lst.SubItems.Add(qry.GetString(StringTable.Get(1331129855)));
			lstUserGroups.Items.Add(lst);
			qry.Next();
		}
	}
	/// <summary>
	/// Links the selected user to one more group, picked from a dialog.
	/// </summary>
	private void btnAddUserGroup_Click(object sender, EventArgs e)
	{
		if (UsersListView.SelectedItems.Count == 0)
		{
            Msg.Warning(StringTable.Get(1331063739));
			return;
		}
		int UID = Convert.ToInt32(UsersListView.SelectedItems[0].SubItems[3].Text);
		// User 1's group links cannot be changed from here.
		if (UID == 1)
		{
			Msg.Warning(StringTable.Get(1330967070));
			return;
		}
		// Gets the groups offered for this user. If it returns no rows, there is nothing to add
		// and the dialog is not shown.
		SQLQuery qry = new SQLQuery(string.Concat(StringTable.Get(1330967131),UID,StringTable.Get(1330967247)), false);
		if (qry.Count==0)
		{
			Msg.Warning(StringTable.Get(1330967248));
			return;
		}
		ItemPickerDialog2 grpLG = new ItemPickerDialog2();
		ObjStruct group = default(ObjStruct);
		// Each group is added to the picker as an ObjStruct holding the name and id. The selected
		// item is later cast back to ObjStruct to read objid.
		for (int i = 0; i < qry.Count; i++)
		{
			group.objname = qry.GetString(StringTable.Get(1331055098));
			group.objid = qry.GetInt32(StringTable.Get(1331051659));
			grpLG.ItemCombo.Items.Add(group);
			qry.Next();
		}
		
        grpLG.ShowDialog();
        if (grpLG.DialogResult == DialogResult.OK)
        {
            UserGroupDetails usgrps = new UserGroupDetails();
            // Pressing OK with nothing picked in the combo adds nothing.
            if (grpLG.ItemCombo.SelectedIndex == -1)
                return;

            ObjStruct groupname = (ObjStruct)grpLG.ItemCombo.Items[grpLG.ItemCombo.SelectedIndex];
            usgrps.New(string.Empty);
            usgrps.usergroupid = groupname.objid;
            usgrps.userid = UID;
            usgrps.Save(0);
            LoadUserGroups(UID);
        }
        else
        {
            grpLG.Close();
        }
	}
	/// <summary>
	/// Removes the selected group links from the selected user after confirmation.
	/// </summary>
	private void btnRemoveUserGroup_Click(object sender, EventArgs e)
	{
		if (UsersListView.SelectedItems.Count == 0)
		{
            Msg.Warning(StringTable.Get(1331063739));
			return;
		}
		if (lstUserGroups.SelectedItems.Count == 0)
		{
            Msg.Warning(StringTable.Get(1330969863));
			return;
		}
		int UID = Convert.ToInt32(UsersListView.SelectedItems[0].SubItems[3].Text);
		int GP = Convert.ToInt32(lstUserGroups.SelectedItems[0].SubItems[1].Text);
        // User 1 may not leave group 1. Other groups of user 1, and group 1 for other users, pass
        // this check.
        if (UID == 1 && GP==1)
		{
			Msg.Warning(StringTable.Get(1330969889));
			return;
		}
		// A user must keep at least one group. The query count for the user's links blocks removal
		// when exactly one exists. The second test blocks selecting every listed group. For
		// example, a user in three groups who selects all three is refused, while selecting two
		// deletes those two.
		SQLQuery qry = new SQLQuery(string.Concat(StringTable.Get(1331129748), UID), false);
		if (qry.Count == 1)
		{
			Msg.Warning(StringTable.Get(1330969963));
			return;
		}
		if (lstUserGroups.SelectedItems.Count == lstUserGroups.Items.Count)
		{
			Msg.Warning(StringTable.Get(1330969963));
			return;
		}
		
		if(MessageBox.Show(StringTable.Get(1330970041), StringTable.Get(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			UserGroupDetails groupdetails = new UserGroupDetails();
			// One delete per selected group, each filtered by user id and group id, then the list
			// is reloaded.
			for (int i = 0 ; i < lstUserGroups.SelectedItems.Count;i++)
			{
				GP = Convert.ToInt32(lstUserGroups.SelectedItems[i].SubItems[1].Text);
				groupdetails.Delete(StringTable.Get(1330970105)+UID+StringTable.Get(1330969614)+GP);
			}
			LoadUserGroups(UID);
		}
	}

	/// <summary>
	/// Runs the employee picker. A null result means the picker was cancelled and the fields stay
	/// as they were. Otherwise the first returned row sets the displayed name and the id that save
	/// reads.
	/// </summary>
	private void cboEmployee_CustomDropDown(object sender)
	{
        DataRow[] Rows = Employee.ShowList(cboEmployee);
        if (Rows != null)
        {
            cboEmployee.Text = Rows[0]["empname"].ToString();
            EmployeeIdLabel.Text = Rows[0]["empid"].ToString();
        }
	}
	/// <summary>
	/// Defines the columns of the three permission grids and binds each grid to its record type.
	/// Later code reads and writes cells by the second argument of AddColumn, so those keys must
	/// match the keys used in Cell calls elsewhere.
	/// </summary>
	private void InitPermissionGrids()
	{	
		// The level-3 grid has a button column that opens a picker, six check-box columns, and
		// hidden edit columns for the id, type, company and group values.
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969622), StringTable.Get(1331123380), RSGColType.Button, 180, 50, true, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969637), StringTable.Get(1331119533), RSGColType.Boolean, 50, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331064391), StringTable.Get(1331054915), RSGColType.Boolean, 30, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331064331), StringTable.Get(1331068319), RSGColType.Boolean, 40, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331064451), StringTable.Get(1331054931), RSGColType.Boolean, 40, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331046677), StringTable.Get(1331157317), RSGColType.Boolean, 35, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969659), StringTable.Get(1330969678), RSGColType.Boolean, 40, 15, false, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969693), StringTable.Get(1331122981), 0, 30, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969709), StringTable.Get(1331123367), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331043289), StringTable.Get(1331043289), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1331129855), StringTable.Get(1331129855), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel3.AddColumn(StringTable.Get(1330969725), StringTable.Get(1330969725), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		// InitGrid binds the grid to a UserRight record, keyed by the same column that SaveGrid
		// later fills with the group id.
		grdUserPermissionLevel3.InitGrid(new UserRight(), StringTable.Get(1331129855));
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1330969743), StringTable.Get(1331123380), RSGColType.Button, 150, 50, true, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1330969637), StringTable.Get(1331119533), RSGColType.Boolean, 50, 15, false, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1330969730), StringTable.Get(1331122981), 0, 30, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1331090263), StringTable.Get(1331123367), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1331043289), StringTable.Get(1331043289), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1331129855), StringTable.Get(1331129855), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel2.AddColumn(StringTable.Get(1330969725), StringTable.Get(1330969725), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel2.InitGrid(new UserRight(), StringTable.Get(1331129855));
		// The level-1 grid starts with a combo of object types (filled by LoadObjectTypes) and a
		// combo of kinds that gets exactly one item below. grdLevel1_ButtonClick reads that second
		// combo's SelectedIndex to choose a picker.
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330969746), StringTable.Get(1330969784), RSGColType.ComboBox, 250, 50, true, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330969806), StringTable.Get(1330969806), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330969823), StringTable.Get(1331122981), RSGColType.ComboBox, 80, 15, true, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330969833), StringTable.Get(1331123380), RSGColType.Button, 220, 50, true, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1331123367), StringTable.Get(1331123367), 0, 15, true, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330969851), StringTable.Get(1330969851), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1331043289), StringTable.Get(1331043289), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1331129855), StringTable.Get(1331129855), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.AddColumn(StringTable.Get(1330970383), StringTable.Get(1330970383), 0, 15, false, FlexCell.CellTypeEnum.Edit, FlexCell.MaskEnum.Upper, 2, FlexCell.AlignmentEnum.MiddleLeft, string.Empty, false);
		grdUserPermissionLevel1.InitGrid(new UserPermission(), StringTable.Get(1331129855));
		// Both combos are locked right after they are defined.
		grdUserPermissionLevel1.ComboBox(StringTable.Get(1331122981)).Items.Add(StringTable.Get(1330969622));
		grdUserPermissionLevel1.ComboBox(StringTable.Get(1330969784)).Locked = true;
		grdUserPermissionLevel1.ComboBox(StringTable.Get(1331122981)).Locked = true;
	}
	/// <summary>
	/// Adds a group row to the list only. SaveGroup asks for a name, and the row is stored when
	/// SaveGrid later finds the group id is 0.
	/// </summary>
	private void btnAddGroup_Click(object sender, EventArgs e)
	{
		SaveGroup(0, false, true, false);
	}
	/// <summary>
	/// Renames the selected group, from the list's context menu.
	/// </summary>
	private void mnuChangeGroupName_Click(object sender, EventArgs e)
	{
		if (lstGroups.Items.Count == 0)
			return;
		if (lstGroups.SelectedItems.Count == 0)
		{
            Msg.Warning(StringTable.Get(1330970399));
			return;
		}
		int groupId = Convert.ToInt32(lstGroups.SelectedItems[0].SubItems[1].Text);
		// Group 1 cannot be renamed. A group with id 0 exists only in the list, so its row is
		// replaced without a database write. A stored group is updated in the database.
		if (groupId == 1)
		{
			Msg.Warning(StringTable.Get(1330970417));
			return;
		}
		if (groupId == 0)
		{
			SaveGroup(groupId, false, true, true);
			return;
		}
		SaveGroup(groupId, true, true, true);
	}
	/// <summary>
	/// Creates or renames a group. saveToDb chooses between writing a record and only changing
	/// lstGroups, askName shows the name dialog, and editSelected starts the dialog from the
	/// selected row and renames that row. Returns false when the dialog is cancelled or the name
	/// already appears in the list.
	/// </summary>
	private bool SaveGroup(int groupId, bool saveToDb, bool askName, bool editSelected)
	{
		int mode = 0;
		UserGroups group = new UserGroups();
		TextInputDialog dialog = new TextInputDialog();
		if (askName)
		{
			if (editSelected)
				dialog.InputTextBox.Text = lstGroups.SelectedItems[0].SubItems[0].Text;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (groupId == 0 && saveToDb)
				{
					group.New(string.Empty);
					mode = 0;
				}
				else if (groupId != 0 && saveToDb)
				{
					group.Open(groupId);
					mode = 1;
				}
			}
			else
			{
				dialog.Close();
				return false;
			}
		}
		else
		{
			group.New(string.Empty);
			saveToDb = true;
			mode = 0;
		}
		if (saveToDb)
		{
			string groupName = string.Empty;
			// On update the name comes from the dialog. On insert it comes from the selected row,
			// which already holds the name entered when the row was added.
			if (mode == 1)
				groupName = dialog.InputTextBox.Text;
			else
				groupName = lstGroups.SelectedItems[0].SubItems[0].Text;
			group.groupname = groupName;
			group.compid = UserProfile.compid;
			if (mode == 0)
			{
				// After insert, the new id is written into the row's hidden id column and kept in
				// mNewGroupId, so later reads of SubItems[1] see the stored id instead of 0.
				group.Save(UserProfile.userid);
				mNewGroupId = group.ID;
				lstGroups.SelectedItems[0].SubItems[1].Text = mNewGroupId.ToString();
			}
			else
			{
				group.Update(UserProfile.userid);
			}
			if (editSelected && lstGroups.SelectedItems[0].SubItems[0].Text != string.Empty)
				lstGroups.SelectedItems[0].SubItems[0].Text = groupName;
		}
		else
		{
			// In the list-only path, any row whose text exactly equals the entered name, compared
			// case-sensitively, blocks the add or rename.
			string name = string.Empty;
			for (int i = 0; i < lstGroups.Items.Count; i++)
			{
				name = lstGroups.Items[i].SubItems[0].Text;
				if (name == dialog.InputTextBox.Text)
				{
					Msg.Warning(StringTable.Get(1330970472));
					return false;
				}
			}
			name = dialog.InputTextBox.Text;
			// A rename removes the old row and appends a new one, so the renamed group moves to
			// the end of the list.
			if (editSelected && lstGroups.SelectedItems[0].SubItems[0].Text != string.Empty)
				lstGroups.SelectedItems[0].Remove();
			ListViewItem item = new ListViewItem(name);
			item.SubItems.Add(StringTable.Get(1331048286));
			lstGroups.Items.Add(item);
			// When groupId is 0, every row is deselected and the new last row is selected. This
			// raises lstGroups_SelectedIndexChanged for the new row.
			if (groupId == 0)
			{
				for (int i = 0; i < lstGroups.Items.Count; i++)
					lstGroups.Items[i].Selected = false;
				lstGroups.Items[lstGroups.Items.Count - 1].Selected = true;
			}
		}
		return true;
	}
	/// <summary>
	/// Deletes the selected group. Id -1 is ignored without a message. Groups 1 and 2 are
	/// protected, and group 2 is the group every new user joins.
	/// </summary>
	private void btnDeleteGroup_Click(object sender, EventArgs e)
	{
		if (lstGroups.SelectedItems.Count == 0)
		{
			Msg.Warning(StringTable.Get(1330969863));
			return;
		}
		if (lstGroups.SelectedItems.Count > 0)
		{
			int groupId = 0;
			groupId = Convert.ToInt32(lstGroups.SelectedItems[0].SubItems[1].Text);
			if (groupId == -1)
				return;
			if (groupId == 1)
			{
				Msg.Warning(StringTable.Get(1330970504));
				return;
			}
			if (groupId == 2)
			{
				Msg.Warning(StringTable.Get(1330970535));
				return;
			}
			// A group that exists only in the list (id 0) is just removed. A stored group is
			// refused while any user is still linked to it.
			if (groupId != 0)
			{
				UserGroupDetails groupdetails = new UserGroupDetails();
				if (groupdetails.Exists(string.Concat(StringTable.Get(1330970587), groupId)))
				{
					Msg.Warning(StringTable.Get(1330970596));
					return;
				}
				if (MessageBox.Show(StringTable.Get(1330970170), StringTable.Get(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Deletes the group record, runs a further delete keyed by the group id,
					// removes the row, deletes the group's permission records and then empties all
					// three grids.
					UserGroups group = new UserGroups();
					group.Delete(groupId, UserProfile.userid);
					SQLQuery qry = new SQLQuery(true);
					qry.ExecuteNonQuery(string.Concat(StringTable.Get(1330970212), groupId));
					lstGroups.SelectedItems[0].Remove();
					UserPermission permission = new UserPermission();
					permission.Delete(string.Concat(StringTable.Get(1330970270), groupId));
					grdUserPermissionLevel3.New();
					grdUserPermissionLevel2.New();
					grdUserPermissionLevel1.New();
				}
			}
			else
			{
				lstGroups.SelectedItems[0].Remove();
			}
		}
	}
	/// <summary>
	/// Each grid's id starts at 1. A grid's row-1 id is read only when it has exactly one row below
	/// the header (Rows == 2). It returns false only when all three grids have that single row and
	/// every one of those ids is 0. For example, a level-3 grid with two data rows keeps p_grpid at
	/// 1, so it returns true.
	/// </summary>
	private bool IsGridFilled()
	{
        int p_grpid = 1;
        int groupid2 = 1;
        int groupid3 = 1;
        if (grdUserPermissionLevel3.Rows == 2)
            p_grpid = grdUserPermissionLevel3.Cell(1, StringTable.Get(1331123367)).IntegerValue;
        if (grdUserPermissionLevel2.Rows == 2)
            groupid2 = grdUserPermissionLevel2.Cell(1, StringTable.Get(1331123367)).IntegerValue;
        if (grdUserPermissionLevel1.Rows == 2)
            groupid3 = grdUserPermissionLevel1.Cell(1, StringTable.Get(1331123367)).IntegerValue;
        if ((p_grpid == 0 && groupid2 == 0 && groupid3 == 0))
        {
            return false;
        }
        return true;
	}
    /// <summary>
    /// Wired to btnClose. Saves the permission grids for the selected group and shows a
    /// confirmation only when SaveGrid succeeds.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        if (SaveGrid())
        {
            Msg.Info(StringTable.Get(1330970282));
        }
    }
    /// <summary>
    /// Writes all three grids for the selected group and returns false on any check that stops the
    /// save.
    /// </summary>
    private bool SaveGrid()
    {
        if (!IsGridFilled())
        {
            Msg.Warning(StringTable.Get(1330970332));
            return false;
        }
        if (lstGroups.SelectedItems.Count == 0)
        {
            Msg.Warning(StringTable.Get(1330969863));
            return false;
        }
        int p_grpsel = Convert.ToInt32(lstGroups.SelectedItems[0].SubItems[1].Text);

        // Group 1's grids are filled read-only by lstGroups_SelectedIndexChanged, so they cannot
        // be saved from here.
        if (p_grpsel == 1)
        {
            Msg.Warning(StringTable.Get(1330968838));
            return false;
        }
        // A group still marked 0 is inserted first. Its new id from mNewGroupId is then used for
        // every permission row.
        if (p_grpsel == 0)
        {
            if (!SaveGroup(p_grpsel, true, false, false))
                return false;
            p_grpsel = mNewGroupId;
        }
        // For the level-3 and level-2 grids, DeleteSaveGridRecord runs first. Fill then puts the
        // group id into the group column of each row, and Update writes the grid.
        grdUserPermissionLevel3.DeleteSaveGridRecord();
        grdUserPermissionLevel3.Fill(StringTable.Get(1331129855), p_grpsel, 0);
        grdUserPermissionLevel3.Update(UserProfile.userid);
        grdUserPermissionLevel2.DeleteSaveGridRecord();
        grdUserPermissionLevel2.Fill(StringTable.Get(1331129855), p_grpsel, 0);
        grdUserPermissionLevel2.Update(UserProfile.userid);
        // Level-1 rows are saved one at a time. A row is skipped when its permission id or object
        // id is 0, for example an empty row the grid added.
        grdUserPermissionLevel1.DeleteSaveGridRecord();
        UserPermission ud = new UserPermission();
        int status=0;
        int objid = 0;
        int permid = 0;
        string objtype = string.Empty;
        for(int p_row = 1; p_row < grdUserPermissionLevel1.Rows ;p_row++)
        {
            permid = grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1330969851)).IntegerValue;
            objid = grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1331123367)).IntegerValue;
            objtype = grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1331122981)).Text;
            if (permid !=0 && objid !=0)
            {
                // Looks for an existing permission with the same group, permission, object, object
                // type and company, with quotes in the type doubled for SQL. status 0 means the
                // found record is updated; status 1 means a new record is created and saved.
                if (ud.Open(StringTable.Get(1330970587) + p_grpsel + StringTable.Get(1330968887) + permid + StringTable.Get(1330968897) + objid + StringTable.Get(1331124948) + objtype.Replace("'", "''") + StringTable.Get(1331037742) + UserProfile.compid))
                {
                    status=0;
                }
                else
                {
                    ud.New(string.Empty); status=1;
                }
                ud.objectname = grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1331123380)).Text;
                ud.objectid = objid;
                ud.objecttype =objtype;
                ud.pername=grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1330969784)).Text;
                ud.permcode = grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1330969806)).Text;
                ud.compid = UserProfile.compid;
                ud.usergroupid = p_grpsel;
                ud.perid = permid;
                if (status == 0)
                {
                    ud.Update(UserProfile.userid);
                }
                else
                {
                    ud.Save(UserProfile.userid);
                }
            }
        }
        // After a save all three grids are emptied. The group has to be selected again to see the
        // stored rights.
        grdUserPermissionLevel2.New();
        grdUserPermissionLevel3.New();
        grdUserPermissionLevel1.New();
        return true;
    }
	/// <summary>
	/// Wired to btnRemove, which is also the form's CancelButton, so Escape closes the form the
	/// same way.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}
	/// <summary>
	/// Lists the members of group gUID for the current company. The user id goes into the hidden
	/// second column.
	/// </summary>
	private void LoadGroupMembers(int gUID)
	{
        SQLQuery qr = new SQLQuery(true);
       
        qr.Execute(StringTable.Get(1330968940) + gUID + StringTable.Get(1331049146) + UserProfile.compid.ToString() + StringTable.Get(1330969058), null);
		GroupMembersListView.Items.Clear();
		while(qr.Read()) 
		{
            ListViewItem lst = new ListViewItem(qr.GetString(StringTable.Get(1331038678)));
			lst.SubItems.Add(qr.GetString(StringTable.Get(1331067200)));
			GroupMembersListView.Items.Add(lst);
		}
	}
	/// <summary>
	/// Fills lstGroups with the group name and the id at SubItems[1]. That id column is read as the
	/// group key by every group handler and by SaveGrid.
	/// </summary>
	private void LoadGroupList()
	{
		SQLQuery qr  = new SQLQuery(false);
        qr.Execute(StringTable.Get(1330968577), null);
		lstGroups.Items.Clear();
		for(int i = 0;i < qr.Count;i++)
		{
            ListViewItem lst = new ListViewItem(qr.GetString(StringTable.Get(1331055098)));
            lst.SubItems.Add(qr.GetString(StringTable.Get(1331051659)));
			lstGroups.Items.Add(lst);
			qr.Next();
		}
	}
	/// <summary>
	/// Adds each object type as an ObjStruct to the level-1 object-type combo. grdLevel1_ComboClick
	/// casts the selected item back to ObjStruct, so only ObjStruct items may be added here.
	/// </summary>
	private void LoadObjectTypes()
	{
		SQLQuery qr  = new SQLQuery(false);
		qr.Execute(StringTable.Get(1330968625), null);

        for (int i = 0; i < qr.Count; i++)
        {
            ObjStruct obj;
            obj = default(ObjStruct);
			obj.objid = qr.GetInt32(StringTable.Get(1330968693));
			obj.objname = qr.GetString(StringTable.Get(1330968710));
            grdUserPermissionLevel1.ComboBox(StringTable.Get(1330969784)).Items.Add(obj);
            qr.Next();
        }
	}
	/// <summary>
	/// Shows the selected group's members and permission grids.
	/// </summary>
	private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lstGroups.SelectedItems.Count == 0)
			return;
		int gUID  = Convert.ToInt32(lstGroups.SelectedItems[0].SubItems[1].Text);
		LoadGroupMembers(gUID);
		if (lstGroups.SelectedItems.Count > 0)
		{
			int p = 0;
			p =Convert.ToInt32(lstGroups.SelectedItems[0].SubItems[1].Text);
            // For group 1, the level-3 and level-2 grids are filled from full listings instead of
            // the group's records. Rows is set to Count + 1 to allow for the header row. Every
            // check-box cell gets the same fixed value, and the cells are locked. The level-1 grid
            // is emptied. SaveGrid refuses this group.
            if (p == 1)
			{
				SQLQuery qr = new SQLQuery(StringTable.Get(1330968749), false);
				grdUserPermissionLevel3.Rows = qr.Count + 1;
				for(int p_row = 1; p_row <= qr.Count ; p_row++)
				{
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331123380)).Text		= qr.GetString(StringTable.Get(1331062867));
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331123367)).Text		= qr.GetString(StringTable.Get(1331063194));
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331119533)).Text	= StringTable.Get(1331047561);
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331054915)).Text	= StringTable.Get(1331047561);
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331068319)).Text	= StringTable.Get(1331047561);
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331054931)).Text		= StringTable.Get(1331047561);
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331157317)).Text		= StringTable.Get(1331047561);
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1330969678)).Text		= StringTable.Get(1331047561);
                    qr.Next();
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331123380)).Locked	= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331119533)).Locked		= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331054915)).Locked	= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331068319)).Locked	= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331054931)).Locked	= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331157317)).Locked		= true;
					grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1330969678)).Locked		= true;
				}
				qr = new SQLQuery(StringTable.Get(1330968831), false);
				grdUserPermissionLevel2.Rows = qr.Count + 1;
				for(int p_row = 1; p_row <= qr.Count ; p_row++)
				{
					grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331123380)).Text		= qr.GetString(StringTable.Get(1331090244));
					grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331123367)).Text		= qr.GetString(StringTable.Get(1331090263));
					grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331119533)).Text		= StringTable.Get(1331047561);
					qr.Next();

					grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331119533)).Locked	= true;
					grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331123380)).Locked		= true;
				}
				grdUserPermissionLevel1.New();
				return;
			}

			// Any other group, including an unsaved one with id 0, loads its stored rows into each
			// grid through Edit, keyed by the group id.
			grdUserPermissionLevel3.Edit(p, StringTable.Get(1331123367), StringTable.Get(1330969422), true);
			grdUserPermissionLevel2.Edit(p, StringTable.Get(1331123367), StringTable.Get(1330969424), true);
			grdUserPermissionLevel1.Edit(p, StringTable.Get(1331123367), string.Empty, true);
		}
	}
	/// <summary>
	/// Wired to btnDeleteScreen. Row 0 is the fixed header, so it is never deleted. The same guard
	/// is used in the two handlers below.
	/// </summary>
	private void btnDelete_Click(object sender, EventArgs e)
	{
		if(grdUserPermissionLevel3.ActiveCell.Row == 0)
			return;
		grdUserPermissionLevel3.DeleteRow(grdUserPermissionLevel3.ActiveCell.Row, UserProfile.userid);
	}
	/// <summary>
	/// Wired to btnCancelGroup; deletes the active row of the level-2 grid.
	/// </summary>
	private void btnDeleteScreenPart_Click(object sender, EventArgs e)
	{
		if(grdUserPermissionLevel2.ActiveCell.Row == 0)
			return;
		grdUserPermissionLevel2.DeleteRow(grdUserPermissionLevel2.ActiveCell.Row, UserProfile.userid);
	}
	/// <summary>
	/// Wired to btnSaveGroup; deletes the active row of the level-1 grid.
	/// </summary>
	private void btnDeleteObject_Click(object sender, EventArgs e)
	{
		if(grdUserPermissionLevel1.ActiveCell.Row == 0)
			return;
		grdUserPermissionLevel1.DeleteRow(grdUserPermissionLevel1.ActiveCell.Row, UserProfile.userid);
	}
	/// <summary>
	/// Only the picker column reacts. The picker opens at the clicked cell's position, and a null
	/// result means it was cancelled.
	/// </summary>
	private void grdLevel3_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
	{
		if(e.Col  == grdUserPermissionLevel3.IndexOf(StringTable.Get(1331123380)))
		{
			Point p = new Point();
			Rectangle rect = grdUserPermissionLevel3.Cell(e.Row, e.Col).Bounds;
			p = rect.Location;
			DataRow[] row = Screens.ShowList(grdUserPermissionLevel3, p, StringTable.Get(1331048286));
			if (row == null) return;
			// The duplicate check covers every data row, including the clicked one. Choosing the
			// screen already on that row again is refused in the same way as choosing a screen
			// held by another row.
			for(int p_row=1;p_row< grdUserPermissionLevel3.Rows ;p_row ++)
			{
				if(grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331123367)).Text != null &&grdUserPermissionLevel3.Cell(p_row, StringTable.Get(1331123367)).Text == row[0][StringTable.Get(1331063194)].ToString() )
				{
                    Msg.Warning(StringTable.Get(1330969466));
					return;
				}
			}
			// Fills the row from the picked screen. All check-box columns get the same default
			// value, and the type and company columns are set so that SaveGrid writes a complete
			// record.
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331123380)).Text	=	row[0][StringTable.Get(1331062867)].ToString();
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331123367)).Text		=	row[0][StringTable.Get(1331063194)].ToString();
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331119533)).Text	=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331054915)).Text	=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331068319)).Text		=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331054931)).Text		=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331157317)).Text		=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1330969678)).Text		=	StringTable.Get(1331047561);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331122981)).Text		=	StringTable.Get(1331056758);
			grdUserPermissionLevel3.Cell(e.Row, StringTable.Get(1331043289)).Text	=	UserProfile.compid.ToString();
		}
	}
	/// <summary>
	/// Matches the picker column by the literal index 1, not by looking up its key. Apart from that
	/// it follows the level-3 handler: duplicate check over all rows, then the name, id, type, one
	/// flag and company.
	/// </summary>
	private void grdLevel2_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
	{
		if(e.Col  == 1)
		{
			Point p = new Point();
			Rectangle rect = grdUserPermissionLevel2.Cell(e.Row, e.Col).Bounds;
			p = rect.Location;
			DataRow[] row = Reports.ShowList(grdUserPermissionLevel2, p, StringTable.Get(1331048286));
			if (row == null) return;
			for(int p_row=1;p_row< grdUserPermissionLevel2.Rows ;p_row ++)
			{
				if(grdUserPermissionLevel2.Cell(p_row,StringTable.Get(1331123367)).Text != null && grdUserPermissionLevel2.Cell(p_row, StringTable.Get(1331123367)).Text == row[0][StringTable.Get(1331090263)].ToString() )
				{
                    Msg.Warning(StringTable.Get(1330969513));
					return;
				}
			}
			grdUserPermissionLevel2.Cell(e.Row, StringTable.Get(1331123380)).Text		=	row[0][StringTable.Get(1331090244)].ToString();
			grdUserPermissionLevel2.Cell(e.Row, StringTable.Get(1331123367)).Text		=	row[0][StringTable.Get(1331090263)].ToString();
			grdUserPermissionLevel2.Cell(e.Row, StringTable.Get(1331122981)).Text	=	StringTable.Get(1331123051);
			grdUserPermissionLevel2.Cell(e.Row, StringTable.Get(1331119533)).Text		=	StringTable.Get(1331047561);
			grdUserPermissionLevel2.Cell(e.Row, StringTable.Get(1331043289)).Text	=	UserProfile.compid.ToString();
		}
	}
	/// <summary>
	/// Runs only on the picker column and only when the row's kind cell is not empty.
	/// </summary>
	private void grdLevel1_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
	{
		if(e.Col  == grdUserPermissionLevel1.IndexOf(StringTable.Get(1331123380)) && grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331122981)).Text != string.Empty)
		{
			int objtype = 0;
			// The picker is chosen by the kind combo's current SelectedIndex: 0 opens the screen
			// picker and 1 the document picker. Any other index does nothing.
			objtype = grdUserPermissionLevel1.ComboBox(StringTable.Get(1331122981)).SelectedIndex;
			
			Point p = new Point();
			Rectangle rect = grdUserPermissionLevel1.Cell(e.Row, e.Col).Bounds;
			p = rect.Location;
			DataRow[] row = null;
			switch(objtype)
			{
				case 0:
					// The row's permission code decides which pair of flags the screen picker
					// gets.
					if (grdUserPermissionLevel1.Cell(grdUserPermissionLevel1.ActiveCell.Row, StringTable.Get(1330969806)).Text != StringTable.Get(1330969564))
					{
						row = Screens.ShowList(grdUserPermissionLevel1, p, true, false);
					}
					else
					{
						row = Screens.ShowList(grdUserPermissionLevel1, p, false, true);
					}
					if(row != null)
					{
						// Builds a composite key from the indexes of the code, kind and id
						// columns, joined by a separator, and a matching value from this row's
						// cells plus the picked screen id. Exists then rejects a second row with
						// the same permission, kind and screen.
						string key = grdUserPermissionLevel1.IndexOf(StringTable.Get(1330969806))+StringTable.Get(1331063599)+grdUserPermissionLevel1.IndexOf(StringTable.Get(1331122981))+StringTable.Get(1331063599)+grdUserPermissionLevel1.IndexOf(StringTable.Get(1331123367));
						string val = grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1330969806)).Text+StringTable.Get(1331063599)+grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331122981)).Text+StringTable.Get(1331063599)+row[0][StringTable.Get(1331063194)].ToString();

                        if (grdUserPermissionLevel1.Exists(key, val, 0))
						{
							Msg.Warning(StringTable.Get(1330969583));
							return;
						}
						grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331123367)).Text	=	row[0][StringTable.Get(1331063194)].ToString();
                        grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331123380)).Text	=	row[0][StringTable.Get(1331062867)].ToString();
					}
					break;

				// The document branch fills the id and name without a duplicate check.
				case 1:
					row = Document.ShowList(grdUserPermissionLevel1, p);
					if(row != null)
					{
						grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331123367)).Text	=	row[0][StringTable.Get(1331090782)].ToString();
                        grdUserPermissionLevel1.Cell(e.Row, StringTable.Get(1331123380)).Text	=	row[0][StringTable.Get(1331090797)].ToString();
					}
					break;

				default:
					break;
			}
		}
	}
	/// <summary>
	/// When an object type is picked in the level-1 combo column, its id is stored in the hidden
	/// permission-id column and its code is read from its PermissionTypes record. SaveGrid reads
	/// both cells, and grdLevel1_ButtonClick reads the code.
	/// </summary>
	private void grdLevel1_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
	{
		ObjStruct os = new ObjStruct();
		int p_row = grdUserPermissionLevel1.ActiveCell.Row;
		
		if(grdUserPermissionLevel1.ActiveCell.Col == grdUserPermissionLevel1.IndexOf(StringTable.Get(1330969784)))
		{
			// SelectedIndex -1 means nothing was picked, so the row is left unchanged.
			if(grdUserPermissionLevel1.ComboBox(StringTable.Get(1330969784)).SelectedIndex == -1)
				return;
			os = (ObjStruct)grdUserPermissionLevel1.ComboBox(StringTable.Get(1330969784)).Items[grdUserPermissionLevel1.ComboBox(StringTable.Get(1330969784)).SelectedIndex];
			
			grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1330969851)).Text	=	os.objid.ToString();
			PermissionTypes objType = new PermissionTypes();
			objType.Open(os.objid);
			grdUserPermissionLevel1.Cell(p_row, StringTable.Get(1330969806)).Text	=	objType.permcode;
		}
	}
}
