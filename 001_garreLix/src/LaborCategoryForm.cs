/*
 * A tabbed entry form, built on BaseForm, for one LaborCategory record with a mandatory category
 * text box, a note box and a preview list. The constructor binds the record object, the screen
 * number and three delete strings. The Load handler sets up the preview list, picks the control to
 * focus on save or refresh, and starts a new record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Elegant.Ui;

using System.Data.Common;

using garreLix;
using teldeVex;
using iDelPiBiz;

public sealed class LaborCategoryForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tabControl;
	private Elegant.Ui.TabPage dataEntryPage;
	private Elegant.Ui.Label categoryLabel;
	private VALRARIXTextBox categoryTextBox;
	private Elegant.Ui.TabPage previewPage;
	private Elegant.Ui.TabPage notePage;
	private VALRARIXTextBox noteTextBox;
	private garreLix.VALRARIXListView previewListView;

	public LaborCategoryForm()
	{
		// 
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		this.curtab = new LaborCategory();
		this.screenid = 39;
		this.DeleteTables = StringTable.Get(1331133558);
		this.DeleteDepends= StringTable.Get(1331133570);
		this.DeleteTitles = StringTable.Get(1331133630);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.tabControl = new Elegant.Ui.TabControl();
        this.dataEntryPage = new Elegant.Ui.TabPage();
        this.categoryLabel = new Elegant.Ui.Label();
        this.categoryTextBox = new teldeVex.VALRARIXTextBox();
        this.previewPage = new Elegant.Ui.TabPage();
        this.previewListView = new garreLix.VALRARIXListView();
        this.notePage = new Elegant.Ui.TabPage();
        this.noteTextBox = new teldeVex.VALRARIXTextBox();
        this.dataEntryPage.SuspendLayout();
        this.previewPage.SuspendLayout();
        this.notePage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(588, 33);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(8, 44);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.dataEntryPage;
        this.tabControl.Size = new System.Drawing.Size(568, 218);
        this.tabControl.TabIndex = 2;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.previewPage,
        this.dataEntryPage,
        this.notePage});
        this.tabControl.Text = "tabControl1";
        // 
        // dataEntryPage
        // 
        this.dataEntryPage.ActiveControl = null;
        this.dataEntryPage.Controls.Add(this.categoryLabel);
        this.dataEntryPage.Controls.Add(this.categoryTextBox);
        this.dataEntryPage.KeyTip = null;
        this.dataEntryPage.Name = "dataEntryPage";
        this.dataEntryPage.Size = new System.Drawing.Size(566, 196);
        this.dataEntryPage.TabIndex = 1;
        this.dataEntryPage.Text = "DATA ENTRY";
        // 
        // categoryLabel
        // 
        this.categoryLabel.Location = new System.Drawing.Point(10, 10);
        this.categoryLabel.Name = "categoryLabel";
        this.categoryLabel.Size = new System.Drawing.Size(75, 14);
        this.categoryLabel.TabIndex = 18;
        this.categoryLabel.Text = "Category";
        this.categoryLabel.UseVisualThemeForForeground = false;
        // 
        // categoryTextBox
        // 
        this.categoryTextBox.BackColor = System.Drawing.Color.White;
        this.categoryTextBox.DataType = teldeVex.FieldDataType.AlphaNumeric;
        this.categoryTextBox.FormatString = "";
        this.categoryTextBox.Label = null;
        this.categoryTextBox.Location = new System.Drawing.Point(107, 8);
        this.categoryTextBox.Mandatory = true;
        this.categoryTextBox.Name = "categoryTextBox";
        this.categoryTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.categoryTextBox.Size = new System.Drawing.Size(151, 20);
        this.categoryTextBox.TabIndex = 19;
        // 
        // previewPage
        // 
        this.previewPage.ActiveControl = null;
        this.previewPage.Controls.Add(this.previewListView);
        this.previewPage.KeyTip = null;
        this.previewPage.Name = "previewPage";
        this.previewPage.Size = new System.Drawing.Size(566, 196);
        this.previewPage.TabIndex = 0;
        this.previewPage.Text = "PREVIEW";
        // 
        // previewListView
        // 
        this.previewListView.BackColor = System.Drawing.Color.Transparent;
        this.previewListView.ColTypes = null;
        this.previewListView.Columns = null;
        this.previewListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.previewListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.previewListView.Location = new System.Drawing.Point(0, 0);
        this.previewListView.LocTitles = null;
        this.previewListView.Name = "previewListView";
        this.previewListView.ShowContextMenu = false;
        this.previewListView.Size = new System.Drawing.Size(566, 196);
        this.previewListView.TabIndex = 1;
        this.previewListView.Titles = null;
        // 
        // notePage
        // 
        this.notePage.ActiveControl = null;
        this.notePage.Controls.Add(this.noteTextBox);
        this.notePage.KeyTip = null;
        this.notePage.Name = "notePage";
        this.notePage.Size = new System.Drawing.Size(566, 196);
        this.notePage.TabIndex = 2;
        this.notePage.Text = "NOTE";
        // 
        // noteTextBox
        // 
        this.noteTextBox.BackColor = System.Drawing.Color.White;
        this.noteTextBox.DataType = teldeVex.FieldDataType.AlphaNumeric;
        this.noteTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.noteTextBox.FormatString = "";
        this.noteTextBox.Label = null;
        this.noteTextBox.Location = new System.Drawing.Point(0, 0);
        this.noteTextBox.Mandatory = false;
        this.noteTextBox.MaxLength = 500;
        this.noteTextBox.Multiline = true;
        this.noteTextBox.Name = "noteTextBox";
        this.noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.noteTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.noteTextBox.Size = new System.Drawing.Size(566, 196);
        this.noteTextBox.TabIndex = 7;
        // 
        // LaborCategoryForm
        // 
        this.ClientSize = new System.Drawing.Size(588, 296);
        this.Controls.Add(this.tabControl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LaborCategoryForm";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Category";
        this.Load += new System.EventHandler(this.LaborCategoryForm_Load);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.dataEntryPage.ResumeLayout(false);
        this.dataEntryPage.PerformLayout();
        this.previewPage.ResumeLayout(false);
        this.notePage.ResumeLayout(false);
        this.notePage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

	}
	
	#endregion

	#region Events
	private void LaborCategoryForm_Load(object sender, System.EventArgs e)
	{
        previewListView.Titles = StringTable.Get(1331134210);
        previewListView.Columns = StringTable.Get(1331134240);
        // Titles and Columns are set before Init is called. The second Init argument is empty
        // here, while the liability form passes a string that includes the company id.
        previewListView.Init(StringTable.Get(1331133558), string.Empty, StringTable.Get(1331087001));

		// Set Save/Refresh target control for saving
		this.focusctrl = this.categoryTextBox;
		// Both inherited settings are in place before New() runs. The tab list puts previewPage
		// first.
		this.lvItemIndex = 1;
		New();
        tabControl.SelectFirstTab();
	}
	#endregion

	#region Print Implementation
	/// <summary>
	/// Printing hands off to ReportPrinter.PrintDefaultReport and passes nothing from the form's
	/// fields.
	/// </summary>
	public void Print()
	{
		ReportPrinter.PrintDefaultReport();
	}
	#endregion
}
