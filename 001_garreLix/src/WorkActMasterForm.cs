/*
 * Builds a tabbed form with list, details and remarks pages, where the name and description fields
 * are mandatory. The constructor sets curtab, screenid and the three Delete settings. Load
 * configures and binds the list view, then calls New and selects the first tab. Print only
 * forwards to ReportPrinter.PrintWorkActivityReport.
 */
using System;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class WorkActMasterForm : BaseForm
{
	private System.ComponentModel.IContainer _Container;
	private Elegant.Ui.TabControl tabVALRARIX;
	private Elegant.Ui.TabPage tabList;
	private garreLix.VALRARIXListView Lv1;
	private Elegant.Ui.TabPage tabDetails;
	private VALRARIXTextBox txtDescription;
	private Elegant.Ui.Label lblDescription;
	private Elegant.Ui.Label lblName;
	private VALRARIXTextBox txtName;
	private Elegant.Ui.TabPage tabRemarks;
	private VALRARIXTextBox txtRemarks;

	public WorkActMasterForm() : base()
	{
		InitializeComponent();
		curtab = new WorkActMaster();
		screenid = 61;
		// DeleteTables gets the same table string that Load later passes as the first argument of
		// Lv1.Init.
		DeleteTables = StringTable.elf(1330964056);
		DeleteDepends = StringTable.elf(1330969338);
		DeleteTitles = StringTable.elf(1330963508);
	}

	protected override void Dispose(bool p)
	{
		if (p && _Container is object) {
			_Container.Dispose();
		}
		base.Dispose(p);
	}

	private void InitializeComponent()
	{
		tabVALRARIX = new Elegant.Ui.TabControl();
		tabRemarks = new Elegant.Ui.TabPage();
		txtRemarks = new VALRARIXTextBox();
		tabList = new Elegant.Ui.TabPage();
		Lv1 = new garreLix.VALRARIXListView();
		tabDetails = new Elegant.Ui.TabPage();
		txtDescription = new VALRARIXTextBox();
		lblDescription = new Elegant.Ui.Label();
		lblName = new Elegant.Ui.Label();
		txtName = new VALRARIXTextBox();
		tabRemarks.SuspendLayout();
		tabList.SuspendLayout();
		tabDetails.SuspendLayout();
		SuspendLayout();
		//
		// pnlBar
		//
		pnlBar.Size = new System.Drawing.Size(577, 33);
		//
		// tabVALRARIX
		//
		tabVALRARIX.Location = new System.Drawing.Point(4, 40);
		tabVALRARIX.Name = StringTable.elf(1331062357);
		tabVALRARIX.SelectedTabPage = tabList;
		tabVALRARIX.Size = new System.Drawing.Size(573, 292);
		tabVALRARIX.TabIndex = 16;
		tabVALRARIX.TabPages.AddRange(new Elegant.Ui.TabPage[] { tabList, tabDetails, tabRemarks });
		tabVALRARIX.Text = StringTable.elf(1331038982);
		//
		// tabRemarks
		//
		tabRemarks.ActiveControl = null;
		tabRemarks.Controls.Add(txtRemarks);
		tabRemarks.KeyTip = null;
		tabRemarks.Name = StringTable.elf(1331060838);
		tabRemarks.Size = new System.Drawing.Size(571, 270);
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
		txtRemarks.Multiline = true;
		txtRemarks.Name = StringTable.elf(1331060875);
		txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtRemarks.Size = new System.Drawing.Size(571, 270);
		txtRemarks.TabIndex = 0;
		//
		// tabList
		//
		tabList.ActiveControl = null;
		tabList.Controls.Add(Lv1);
		tabList.KeyTip = null;
		tabList.Name = StringTable.elf(1331060803);
		tabList.Size = new System.Drawing.Size(571, 270);
		tabList.TabIndex = 0;
		tabList.Text = StringTable.elf(1330964041);
		//
		// Lv1
		//
		Lv1.BackColor = System.Drawing.Color.Transparent;
		Lv1.ColTypes = null;
		Lv1.Columns = null;
		Lv1.Dock = DockStyle.Fill;
		Lv1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		Lv1.Location = new System.Drawing.Point(0, 0);
		Lv1.LocTitles = null;
		Lv1.Name = StringTable.elf(1331060816);
		Lv1.ShowContextMenu = false;
		Lv1.Size = new System.Drawing.Size(571, 270);
		Lv1.TabIndex = 0;
		Lv1.Titles = null;
		//
		// tabDetails
		//
		tabDetails.ActiveControl = null;
		tabDetails.Controls.Add(txtDescription);
		tabDetails.Controls.Add(lblDescription);
		tabDetails.Controls.Add(lblName);
		tabDetails.Controls.Add(txtName);
		tabDetails.KeyTip = null;
		tabDetails.Name = StringTable.elf(1331062376);
		tabDetails.Size = new System.Drawing.Size(571, 270);
		tabDetails.TabIndex = 1;
		tabDetails.Text = StringTable.elf(1331062393);
		//
		// txtDescription
		//
		txtDescription.BackColor = System.Drawing.Color.White;
		txtDescription.DataType = FieldDataType.Text;
		txtDescription.FormatString = string.Empty;
		txtDescription.Label = StringTable.elf(1331097696);
		txtDescription.Location = new System.Drawing.Point(95, 39);
		txtDescription.Mandatory = true;
		txtDescription.Multiline = true;
		txtDescription.Name = StringTable.elf(1330964337);
		txtDescription.ScrollBars = ScrollBars.Vertical;
		txtDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtDescription.Size = new System.Drawing.Size(362, 124);
		txtDescription.TabIndex = 1;
		//
		// lblDescription
		//
		lblDescription.Location = new System.Drawing.Point(10, 42);
		lblDescription.Name = StringTable.elf(1331046184);
		lblDescription.Size = new System.Drawing.Size(84, 16);
		lblDescription.TabIndex = 24;
		lblDescription.Text = StringTable.elf(1331097696);
		lblDescription.UseVisualThemeForForeground = false;
		//
		// lblName
		//
		lblName.Location = new System.Drawing.Point(10, 12);
		lblName.Name = StringTable.elf(1331051140);
		lblName.Size = new System.Drawing.Size(84, 16);
		lblName.TabIndex = 23;
		lblName.Text = StringTable.elf(1331097684);
		lblName.UseVisualThemeForForeground = false;
		//
		// txtName
		//
		txtName.BackColor = System.Drawing.Color.White;
		txtName.DataType = FieldDataType.Text;
		txtName.FormatString = string.Empty;
		txtName.Label = StringTable.elf(1331097684);
		txtName.Location = new System.Drawing.Point(95, 10);
		txtName.Mandatory = true;
		txtName.Name = StringTable.elf(1330964417);
		txtName.ScrollBars = ScrollBars.Vertical;
		txtName.SelectedBackColor = System.Drawing.Color.LightYellow;
		txtName.Size = new System.Drawing.Size(236, 20);
		txtName.TabIndex = 0;
		//
		// WorkActMasterForm
		//
		ClientSize = new System.Drawing.Size(577, 359);
		Controls.Add(tabVALRARIX);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.elf(1331128321);
		ShowActionButton = true;
		ShowAttachBtn = true;
		ShowPrintBtn = true;
		Text = StringTable.elf(1330964068);
		Load += new System.EventHandler(WorkActMasterForm_Load);
		Controls.SetChildIndex(tabVALRARIX, 0);
		Controls.SetChildIndex(pnlBar, 0);
		tabRemarks.ResumeLayout(false);
		tabRemarks.PerformLayout();
		tabList.ResumeLayout(false);
		tabDetails.ResumeLayout(false);
		tabDetails.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	private void WorkActMasterForm_Load(object p, System.EventArgs x)
	{
		Lv1.Titles = StringTable.elf(1330964082);
		Lv1.Columns = StringTable.elf(1330964156);
		Lv1.ColSeq = StringTable.elf(1331099968);
		// The filter argument is built by appending UserProfile.compid to a fixed string, so the
		// rows listed depend on the current profile.
		Lv1.Init(StringTable.elf(1330964056), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331097737));
		focusctrl = txtName;
		// New runs after the list is bound and focusctrl is set, and before the first tab is
		// selected.
		New();
		tabVALRARIX.SelectFirstTab();
	}

	public void Print()
	{
		ReportPrinter.PrintWorkActivityReport();
	}
}
