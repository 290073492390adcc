/*
 * Builds a tabbed form with a list page, a details page holding two mandatory text fields and a
 * remarks page, then on Load sets up the list view over UserRoles rows filtered by
 * UserProfile.compid and starts a new entry. The constructor sets screenid and curtab before the
 * form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class UserRolesForm : BaseForm
{
	private System.ComponentModel.IContainer _Container;
	private Elegant.Ui.TabControl tabVALRARIX;
	private Elegant.Ui.TabPage tabList;
	private Elegant.Ui.TabPage tabDetails;
	private VALRARIXTextBox txtRoleName;
	private VALRARIXTextBox txtAppName;
	private Elegant.Ui.Label label3;
	private Elegant.Ui.Label lblAppName;
	private garreLix.VALRARIXListView Lv1;
	private TALRIDEXView lvList1;
	private TALRIDEXView lvList2;
	private Elegant.Ui.TabPage tabRemarks;
	private VALRARIXTextBox txtRemarks;
	private Elegant.Ui.Label lblRoleName;

	public UserRolesForm() : base()
	{
		InitializeComponent();
		screenid = 17;
		curtab = new UserRoles();
	}

	protected override void Dispose(bool p)
	{
		// lvList1 and lvList2 were created with _Container, so disposing it here also releases
		// those two views.
		if (p && _Container is object) {
			_Container.Dispose();
		}
		base.Dispose(p);
	}

	private void InitializeComponent()
	{
		_Container = new System.ComponentModel.Container();
		tabVALRARIX = new Elegant.Ui.TabControl();
		tabDetails = new Elegant.Ui.TabPage();
		txtRoleName = new VALRARIXTextBox();
		txtAppName = new VALRARIXTextBox();
		lblRoleName = new Elegant.Ui.Label();
		lblAppName = new Elegant.Ui.Label();
		tabList = new Elegant.Ui.TabPage();
		Lv1 = new garreLix.VALRARIXListView();
		lvList1 = new TALRIDEXView(_Container);
		lvList2 = new TALRIDEXView(_Container);
		tabRemarks = new Elegant.Ui.TabPage();
		txtRemarks = new VALRARIXTextBox();
		label3 = new Elegant.Ui.Label();
		tabDetails.SuspendLayout();
		tabList.SuspendLayout();
		Lv1.SuspendLayout();
		tabRemarks.SuspendLayout();
		SuspendLayout();
		//
		// pnlBar
		//
		pnlBar.Size = new System.Drawing.Size(578, 33);
		//
		// tabVALRARIX
		//
		tabVALRARIX.Location = new System.Drawing.Point(7, 41);
		tabVALRARIX.Name = StringTable.elf(1331062357);
		tabVALRARIX.SelectedTabPage = tabDetails;
		tabVALRARIX.Size = new System.Drawing.Size(560, 205);
		tabVALRARIX.TabIndex = 16;
		tabVALRARIX.TabPages.AddRange(new Elegant.Ui.TabPage[] { tabList, tabDetails, tabRemarks });
		tabVALRARIX.Text = StringTable.elf(1331062393);
		//
		// tabDetails
		//
		tabDetails.ActiveControl = null;
		tabDetails.Controls.Add(txtRoleName);
		tabDetails.Controls.Add(txtAppName);
		tabDetails.Controls.Add(lblRoleName);
		tabDetails.Controls.Add(lblAppName);
		tabDetails.KeyTip = null;
		tabDetails.Name = StringTable.elf(1331062376);
		tabDetails.Size = new System.Drawing.Size(558, 183);
		tabDetails.TabIndex = 1;
		tabDetails.Text = StringTable.elf(1331062393);
		//
		// txtRoleName
		//
		txtRoleName.BackColor = System.Drawing.Color.White;
		txtRoleName.DataType = FieldDataType.Text;
		txtRoleName.FormatString = string.Empty;
		txtRoleName.Label = StringTable.elf(1330969107);
		txtRoleName.Location = new System.Drawing.Point(71, 8);
		txtRoleName.Mandatory = true;
		txtRoleName.MaxLength = 50;
		txtRoleName.Name = StringTable.elf(1330969123);
		txtRoleName.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtRoleName.Size = new System.Drawing.Size(307, 20);
		txtRoleName.TabIndex = 1;
		//
		// txtAppName
		//
		txtAppName.BackColor = System.Drawing.Color.White;
		txtAppName.DataType = FieldDataType.Text;
		txtAppName.FormatString = string.Empty;
		txtAppName.Label = StringTable.elf(1331075773);
		txtAppName.Location = new System.Drawing.Point(71, 36);
		txtAppName.Mandatory = true;
		txtAppName.MaxLength = 100;
		txtAppName.Name = StringTable.elf(1330969165);
		txtAppName.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtAppName.Size = new System.Drawing.Size(369, 20);
		txtAppName.TabIndex = 2;
		//
		// lblRoleName
		//
		lblRoleName.Location = new System.Drawing.Point(10, 10);
		lblRoleName.Name = StringTable.elf(1331046184);
		lblRoleName.Size = new System.Drawing.Size(54, 14);
		lblRoleName.TabIndex = 22;
		lblRoleName.Text = StringTable.elf(1330969107);
		lblRoleName.UseVisualThemeForForeground = false;
		//
		// lblAppName
		//
		lblAppName.Location = new System.Drawing.Point(10, 38);
		lblAppName.Name = StringTable.elf(1331051163);
		lblAppName.Size = new System.Drawing.Size(54, 14);
		lblAppName.TabIndex = 22;
		lblAppName.Text = StringTable.elf(1331075773);
		lblAppName.UseVisualThemeForForeground = false;
		//
		// tabList
		//
		tabList.ActiveControl = null;
		tabList.Controls.Add(Lv1);
		tabList.KeyTip = null;
		tabList.Name = StringTable.elf(1331060803);
		tabList.Size = new System.Drawing.Size(558, 183);
		tabList.TabIndex = 0;
		tabList.Text = StringTable.elf(1330969183);
		//
		// Lv1
		//
		Lv1.BackColor = System.Drawing.Color.Transparent;
		Lv1.ColTypes = null;
		Lv1.Columns = null;
		Lv1.Controls.Add(lvList1);
		Lv1.Controls.Add(lvList2);
		Lv1.Dock = DockStyle.Fill;
		Lv1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Lv1.Location = new System.Drawing.Point(0, 0);
		Lv1.LocTitles = null;
		Lv1.Name = StringTable.elf(1331060816);
		Lv1.ShowContextMenu = false;
		Lv1.Size = new System.Drawing.Size(558, 183);
		Lv1.TabIndex = 2;
		Lv1.Titles = null;
		//
		// lvList1
		//
		lvList1.BackColor = System.Drawing.Color.GhostWhite;
		lvList1.FullRowSelect = true;
		lvList1.GridLines = true;
		lvList1.HideSelection = false;
		lvList1.Location = new System.Drawing.Point(0, 51);
		lvList1.Name = StringTable.elf(1331054158);
		lvList1.Size = new System.Drawing.Size(553, 280);
		lvList1.TabIndex = 1;
		lvList1.Tag = StringTable.elf(1331054147);
		lvList1.UseCompatibleStateImageBehavior = false;
		lvList1.View = View.Details;
		lvList1.VirtualMode = true;
		//
		// lvList2
		//
		lvList2.BackColor = System.Drawing.Color.GhostWhite;
		lvList2.FullRowSelect = true;
		lvList2.GridLines = true;
		lvList2.HideSelection = false;
		lvList2.Location = new System.Drawing.Point(0, 51);
		lvList2.Name = StringTable.elf(1331054161);
		lvList2.Size = new System.Drawing.Size(732, 278);
		lvList2.TabIndex = 1;
		lvList2.Tag = StringTable.elf(1331054147);
		lvList2.UseCompatibleStateImageBehavior = false;
		lvList2.View = View.Details;
		lvList2.VirtualMode = true;
		//
		// tabRemarks
		//
		tabRemarks.ActiveControl = null;
		tabRemarks.Controls.Add(txtRemarks);
		tabRemarks.KeyTip = null;
		tabRemarks.Name = StringTable.elf(1331060838);
		tabRemarks.Size = new System.Drawing.Size(558, 183);
		tabRemarks.TabIndex = 2;
		tabRemarks.Text = StringTable.elf(1331060855);
		//
		// txtRemarks
		//
		txtRemarks.BackColor = System.Drawing.Color.White;
		txtRemarks.DataType = FieldDataType.Text;
		txtRemarks.Dock = DockStyle.Fill;
		txtRemarks.FormatString = string.Empty;
		txtRemarks.Label = null;
		txtRemarks.Location = new System.Drawing.Point(0, 0);
		txtRemarks.Mandatory = false;
		txtRemarks.MaxLength = 500;
		txtRemarks.Multiline = true;
		txtRemarks.Name = StringTable.elf(1331060875);
		txtRemarks.ScrollBars = ScrollBars.Vertical;
		txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtRemarks.Size = new System.Drawing.Size(558, 183);
		txtRemarks.TabIndex = 4;
		//
		// label3
		//
		label3.Location = new System.Drawing.Point(10, 10);
		label3.Name = StringTable.elf(1331051140);
		label3.Size = new System.Drawing.Size(53, 13);
		label3.TabIndex = 23;
		label3.Text = StringTable.elf(1330969107);
		//
		// UserRolesForm
		//
		ClientSize = new System.Drawing.Size(578, 278);
		Controls.Add(tabVALRARIX);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.elf(1331129323);
		ShowActionButton = true;
		ShowAttachBtn = true;
		ShowPrintBtn = true;
		Text = StringTable.elf(1330969183);
		Load += new System.EventHandler(UserRolesForm_Load);
		Controls.SetChildIndex(tabVALRARIX, 0);
		Controls.SetChildIndex(pnlBar, 0);
		tabDetails.ResumeLayout(false);
		tabDetails.PerformLayout();
		tabList.ResumeLayout(false);
		Lv1.ResumeLayout(false);
		tabRemarks.ResumeLayout(false);
		tabRemarks.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	private void UserRolesForm_Load(object p, System.EventArgs x)
	{
		// Each title is paired with a number, and the three titles match the three Columns
		// entries; roleid's number is 0.
		Lv1.Titles = "Title,150,Description,200,Id,0";
		Lv1.Columns = "RoleName,roledesc,roleid";
		Lv1.ColSeq = "RoleName,roledesc";
		Lv1.Init("UserRoles", "CompID=" + UserProfile.compid, "roledesc");
		focusctrl = txtRoleName;
		// 2 is the zero-based position of roleid in the Columns string set above.
		lvItemIndex = 2;
		New();
		tabVALRARIX.SelectFirstTab();
	}
}
