/*
 * A tabbed entry form, built on BaseForm, for one Liability record: a mandatory code of up to 15
 * characters, a mandatory liability text of up to 50, and a note. On load the preview list is set
 * up and a new record is started. AfterNew and AfterValidata handle numbering: when Document
 * reports the series as automatic, the code comes from Document.NewID and its number is stored on
 * curtab.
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

public sealed class LiabilityForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tabControl;
	private Elegant.Ui.TabPage previewPage;
	private Elegant.Ui.TabPage dataEntryPage;
	private VALRARIXTextBox codeTextBox;
	private Elegant.Ui.Label codeCaptionLabel;
	private Elegant.Ui.Label liabilityLabel;
	private VALRARIXTextBox liabilityTextBox;
	private garreLix.VALRARIXListView previewListView;
	private TALRIDEXView previewGrid1;
	private TALRIDEXView previewGrid2;
	private TALRIDEXView previewGrid3;
	private Elegant.Ui.TabPage notePage;
	private VALRARIXTextBox noteTextBox;
	private Elegant.Ui.Label codeLabel;

	public LiabilityForm()
	{
		// 
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		this.screenid = 12;
		this.curtab = new Liability();
		this.DeleteTables = StringTable.Get(1331126355);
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
        this.components = new System.ComponentModel.Container();
        this.tabControl = new Elegant.Ui.TabControl();
        this.dataEntryPage = new Elegant.Ui.TabPage();
        this.codeTextBox = new teldeVex.VALRARIXTextBox();
        this.codeLabel = new Elegant.Ui.Label();
        this.liabilityLabel = new Elegant.Ui.Label();
        this.liabilityTextBox = new teldeVex.VALRARIXTextBox();
        this.previewPage = new Elegant.Ui.TabPage();
        this.previewListView = new garreLix.VALRARIXListView();
        this.previewGrid1 = new teldeVex.TALRIDEXView(this.components);
        this.previewGrid2 = new teldeVex.TALRIDEXView(this.components);
        this.previewGrid3 = new teldeVex.TALRIDEXView(this.components);
        this.notePage = new Elegant.Ui.TabPage();
        this.noteTextBox = new teldeVex.VALRARIXTextBox();
        this.codeCaptionLabel = new Elegant.Ui.Label();
        this.dataEntryPage.SuspendLayout();
        this.previewPage.SuspendLayout();
        this.previewListView.SuspendLayout();
        this.notePage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(578, 33);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(10, 40);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.dataEntryPage;
        this.tabControl.Size = new System.Drawing.Size(560, 205);
        this.tabControl.TabIndex = 16;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.previewPage,
        this.dataEntryPage,
        this.notePage});
        this.tabControl.Text = "tabControl1";
        // 
        // dataEntryPage
        // 
        this.dataEntryPage.ActiveControl = null;
        this.dataEntryPage.Controls.Add(this.codeTextBox);
        this.dataEntryPage.Controls.Add(this.codeLabel);
        this.dataEntryPage.Controls.Add(this.liabilityLabel);
        this.dataEntryPage.Controls.Add(this.liabilityTextBox);
        this.dataEntryPage.KeyTip = null;
        this.dataEntryPage.Name = "dataEntryPage";
        this.dataEntryPage.Size = new System.Drawing.Size(558, 183);
        this.dataEntryPage.TabIndex = 1;
        this.dataEntryPage.Text = "DATA ENTRY";
        // 
        // codeTextBox
        // 
        this.codeTextBox.BackColor = System.Drawing.Color.White;
        this.codeTextBox.DataType = teldeVex.FieldDataType.AlphaNumeric;
        this.codeTextBox.FormatString = "";
        this.codeTextBox.Label = "Code";
        this.codeTextBox.Location = new System.Drawing.Point(80, 8);
        this.codeTextBox.Mandatory = true;
        this.codeTextBox.MaxLength = 15;
        this.codeTextBox.Name = "codeTextBox";
        this.codeTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.codeTextBox.Size = new System.Drawing.Size(96, 20);
        this.codeTextBox.TabIndex = 1;
        // 
        // codeLabel
        // 
        this.codeLabel.Location = new System.Drawing.Point(10, 10);
        this.codeLabel.Name = "codeLabel";
        this.codeLabel.Size = new System.Drawing.Size(64, 14);
        this.codeLabel.TabIndex = 21;
        this.codeLabel.Text = "Code";
        this.codeLabel.UseVisualThemeForForeground = false;
        // 
        // liabilityLabel
        // 
        this.liabilityLabel.Location = new System.Drawing.Point(10, 38);
        this.liabilityLabel.Name = "liabilityLabel";
        this.liabilityLabel.Size = new System.Drawing.Size(64, 14);
        this.liabilityLabel.TabIndex = 21;
        this.liabilityLabel.Text = "Liability";
        this.liabilityLabel.UseVisualThemeForForeground = false;
        // 
        // liabilityTextBox
        // 
        this.liabilityTextBox.BackColor = System.Drawing.Color.White;
        this.liabilityTextBox.DataType = teldeVex.FieldDataType.AlphaNumeric;
        this.liabilityTextBox.FormatString = "";
        this.liabilityTextBox.Label = "Liability";
        this.liabilityTextBox.Location = new System.Drawing.Point(80, 35);
        this.liabilityTextBox.Mandatory = true;
        this.liabilityTextBox.MaxLength = 50;
        this.liabilityTextBox.Name = "liabilityTextBox";
        this.liabilityTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.liabilityTextBox.Size = new System.Drawing.Size(166, 20);
        this.liabilityTextBox.TabIndex = 2;
        // 
        // previewPage
        // 
        this.previewPage.ActiveControl = null;
        this.previewPage.Controls.Add(this.previewListView);
        this.previewPage.KeyTip = null;
        this.previewPage.Name = "previewPage";
        this.previewPage.Size = new System.Drawing.Size(558, 183);
        this.previewPage.TabIndex = 0;
        this.previewPage.Text = "PREVIEW";
        // 
        // previewListView
        // 
        this.previewListView.BackColor = System.Drawing.Color.Transparent;
        this.previewListView.ColTypes = null;
        this.previewListView.Columns = null;
        this.previewListView.Controls.Add(this.previewGrid1);
        this.previewListView.Controls.Add(this.previewGrid2);
        this.previewListView.Controls.Add(this.previewGrid3);
        this.previewListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.previewListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.previewListView.Location = new System.Drawing.Point(0, 0);
        this.previewListView.LocTitles = null;
        this.previewListView.Name = "previewListView";
        this.previewListView.ShowContextMenu = false;
        this.previewListView.Size = new System.Drawing.Size(558, 183);
        this.previewListView.TabIndex = 3;
        this.previewListView.Titles = null;
        // 
        // previewGrid1
        // 
        this.previewGrid1.BackColor = System.Drawing.Color.GhostWhite;
        this.previewGrid1.FullRowSelect = true;
        this.previewGrid1.GridLines = true;
        this.previewGrid1.HideSelection = false;
        this.previewGrid1.Location = new System.Drawing.Point(0, 51);
        this.previewGrid1.Name = "previewGrid1";
        this.previewGrid1.Size = new System.Drawing.Size(553, 300);
        this.previewGrid1.TabIndex = 1;
        this.previewGrid1.Tag = "White";
        this.previewGrid1.UseCompatibleStateImageBehavior = false;
        this.previewGrid1.View = System.Windows.Forms.View.Details;
        this.previewGrid1.VirtualMode = true;
        // 
        // previewGrid2
        // 
        this.previewGrid2.BackColor = System.Drawing.Color.GhostWhite;
        this.previewGrid2.FullRowSelect = true;
        this.previewGrid2.GridLines = true;
        this.previewGrid2.HideSelection = false;
        this.previewGrid2.Location = new System.Drawing.Point(0, 51);
        this.previewGrid2.Name = "previewGrid2";
        this.previewGrid2.Size = new System.Drawing.Size(553, 283);
        this.previewGrid2.TabIndex = 1;
        this.previewGrid2.Tag = "White";
        this.previewGrid2.UseCompatibleStateImageBehavior = false;
        this.previewGrid2.View = System.Windows.Forms.View.Details;
        this.previewGrid2.VirtualMode = true;
        // 
        // previewGrid3
        // 
        this.previewGrid3.BackColor = System.Drawing.Color.GhostWhite;
        this.previewGrid3.FullRowSelect = true;
        this.previewGrid3.GridLines = true;
        this.previewGrid3.HideSelection = false;
        this.previewGrid3.Location = new System.Drawing.Point(0, 51);
        this.previewGrid3.Name = "previewGrid3";
        this.previewGrid3.Size = new System.Drawing.Size(732, 278);
        this.previewGrid3.TabIndex = 1;
        this.previewGrid3.Tag = "White";
        this.previewGrid3.UseCompatibleStateImageBehavior = false;
        this.previewGrid3.View = System.Windows.Forms.View.Details;
        this.previewGrid3.VirtualMode = true;
        // 
        // notePage
        // 
        this.notePage.ActiveControl = null;
        this.notePage.Controls.Add(this.noteTextBox);
        this.notePage.KeyTip = null;
        this.notePage.Name = "notePage";
        this.notePage.Size = new System.Drawing.Size(558, 183);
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
        this.noteTextBox.Size = new System.Drawing.Size(558, 183);
        this.noteTextBox.TabIndex = 4;
        // 
        // codeCaptionLabel
        // 
        this.codeCaptionLabel.Location = new System.Drawing.Point(10, 10);
        this.codeCaptionLabel.Name = "codeCaptionLabel";
        this.codeCaptionLabel.Size = new System.Drawing.Size(63, 13);
        this.codeCaptionLabel.TabIndex = 23;
        this.codeCaptionLabel.Text = "Code";
        // 
        // LiabilityForm
        // 
        this.ClientSize = new System.Drawing.Size(578, 278);
        this.Controls.Add(this.tabControl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LiabilityForm";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Liability";
        this.Load += new System.EventHandler(this.LiabilityForm_Load);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.dataEntryPage.ResumeLayout(false);
        this.dataEntryPage.PerformLayout();
        this.previewPage.ResumeLayout(false);
        this.previewListView.ResumeLayout(false);
        this.notePage.ResumeLayout(false);
        this.notePage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

	}
	
	#endregion

	private void LiabilityForm_Load(object sender, System.EventArgs e)
	{
        previewListView.Titles = StringTable.Get(1331126458);
        previewListView.Columns = StringTable.Get(1331126504);
        previewListView.ColSeq = StringTable.Get(1331099403);
        // The second Init argument joins a table string with UserProfile.compid, so the current
        // company id goes into what the list receives.
        previewListView.Init(StringTable.Get(1331126355), StringTable.Get(1331049501) + UserProfile.compid, StringTable.Get(1331098868));

		// Set Save/Refresh target control for saving
		this.focusctrl = this.codeTextBox; 
		this.lvItemIndex = 2;
		New();
        tabControl.SelectFirstTab();
	}

	/// <summary>
	/// When numbering is automatic, the generated code is shown read-only. Its number n, which
	/// NewID writes through the ref parameter, is stored in curtab. Otherwise the user types the
	/// code and the stored number is reset to 0.
	/// </summary>
	public void AfterNew()
	{
		int n = 0;
		if(Document.IsAuto(StringTable.Get(1331126431)))
		{
			this.codeTextBox.Text = Document.NewID(StringTable.Get(1331126431), ref n, string.Empty);
			this.curtab.SetValue(StringTable.Get(1331063847), n);
			this.codeTextBox.ReadOnly = true;
		}
		else
		{
			this.codeTextBox.ReadOnly = false;
			this.curtab.SetValue(StringTable.Get(1331063847), 0);				
		}
	}
	public bool AfterValidata()
	{
		// The code is drawn again only when iMode is 0, and the shown code is replaced if NewID
		// now returns a different one. The method returns true in every case.
		if(this.iMode == 0)
		{
			int n = 0;
			string s = string.Empty;
			if(Document.IsAuto(StringTable.Get(1331126431)))
			{			
				s = Document.NewID(StringTable.Get(1331126431), ref n, string.Empty);
				this.curtab.SetValue(StringTable.Get(1331063847), n);
				if((string)this.codeTextBox.Text != s)
				{
					this.codeTextBox.Text = s;
				}
			}
		}

		return true;
	}
	public void Print()
	{
		ReportPrinter.PrintLiabilityReport();
	}
}
