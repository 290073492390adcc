/*
 * Maintains company group records in a BaseForm screen that has three tabs: one for code and name,
 * one with a browse list and one for a description. The constructor binds the form to a
 * CompanyGroups table object and its delete settings. Load sets up the browse list, starts a new
 * record and shows the list tab. When p_compgroups is auto-numbered, AfterNew and AfterValidata
 * take the group code from Document numbering and store the number in chd_id.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

using Elegant.Ui;
using FastReport;
using ActiproSoftware.Navigation;
using garreLix;

public sealed class MaintenanceForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl maintabs;
	private Elegant.Ui.TabPage tabmain;
	private Elegant.Ui.TabPage taboth;
	private teldeVex.VALRARIXTextBox valrarixGroupCode;
	private teldeVex.VALRARIXTextBox valrarixGroupName;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem m_del;
	private System.Windows.Forms.ToolStripMenuItem m_new;
	private garreLix.VALRARIXListView listView1;

	private Elegant.Ui.Label idplabel1;
	private Elegant.Ui.Label idplabel2;
	private Elegant.Ui.TabPage idptab2;
	private teldeVex.VALRARIXTextBox idptext;
	private Elegant.Ui.Label idplabel4;


	public MaintenanceForm()
	{
		InitializeComponent();

		screenid = 5;
		curtab = new CompanyGroups();
		DeleteTables = "CompanyGroups";
		DeleteDepends = "";
		DeleteTitles = "m_del2";

	}


	private void MaintenanceForm_Load(object sender, System.EventArgs e)
	{
		// The titles and columns each hold three entries, the hidden id last. Change them together.
		listView1.Titles = "Group Code,100,Group Name,200,Id,0";
		listView1.Columns = "cgcode,cgname,objid";
		listView1.ColSeq = "cgcode,cgname";
		listView1.Init("CompanyGroups",string.Empty,"cgcode");

		focusctrl = valrarixGroupCode;
		// 2 is the zero-based position of objid in the Columns list set above.
		lvItemIndex = 2;
		New();
		maintabs.SelectedTabPage = taboth;
	}


	public void AfterNew()
	{
		int iend=0;
		// With auto-numbering the code is generated and locked; otherwise the user types it and
		// chd_id is set to 0.
		if(Document.IsAuto("p_compgroups"))
		{
			valrarixGroupCode.Text = Document.NewID("p_compgroups",ref iend,string.Empty,false);
			curtab.SetValue("chd_id",iend);

			valrarixGroupCode.ReadOnly = true;
		}
		else
		{
			valrarixGroupCode.ReadOnly = false;
			curtab.SetValue("chd_id",0);
		}		
	}
	
	public bool AfterValidata()
	{
		// Only inserts draw a number here, again, replacing the code shown if it differs from the
		// one AfterNew put in. The method returns true in every case.
		if(iMode==BaseForm.INSERT)
		{
			int iend=0;
			string scode=string.Empty;
			if(Document.IsAuto("p_compgroups"))
			{
				scode = Document.NewID("p_compgroups",ref iend,string.Empty,false);
				curtab.SetValue("chd_id",iend);

				if(valrarixGroupCode.Text!=scode)
					valrarixGroupCode.Text = scode;
			}
		}

		return true;
	}

	public void Print()
	{
		ReportPrinter.PrintBalanceReport();
	}

	#region Windows Form Designer generated code
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.maintabs = new Elegant.Ui.TabControl();
		this.tabmain = new Elegant.Ui.TabPage();
		this.idplabel2 = new Elegant.Ui.Label();
		this.idplabel1 = new Elegant.Ui.Label();
		this.valrarixGroupName = new teldeVex.VALRARIXTextBox();
		this.valrarixGroupCode = new teldeVex.VALRARIXTextBox();
		this.taboth = new Elegant.Ui.TabPage();
		this.listView1 = new garreLix.VALRARIXListView();
		this.idptab2 = new Elegant.Ui.TabPage();
		this.idptext = new teldeVex.VALRARIXTextBox();
		this.idplabel4 = new Elegant.Ui.Label();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.m_new = new System.Windows.Forms.ToolStripMenuItem();
		this.m_del = new System.Windows.Forms.ToolStripMenuItem();
		this.tabmain.SuspendLayout();
		this.taboth.SuspendLayout();
		this.idptab2.SuspendLayout();
		this.contextMenuStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(586, 33);
		// 
		// maintabs
		// 
		this.maintabs.Location = new System.Drawing.Point(6, 40);
		this.maintabs.Name = "tabGen";
		this.maintabs.SelectedTabPage = this.tabmain;
		this.maintabs.Size = new System.Drawing.Size(574, 205);
		this.maintabs.TabIndex = 16;
		this.maintabs.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.taboth,
        this.tabmain,
        this.idptab2});
		this.maintabs.Text = "idptabctrl1";
		// 
		// tabmain
		// 
		this.tabmain.ActiveControl = null;
		this.tabmain.BackColor = System.Drawing.Color.Transparent;
		this.tabmain.Controls.Add(this.idplabel1);
		this.tabmain.Controls.Add(this.idplabel2);
		this.tabmain.Controls.Add(this.valrarixGroupName);
		this.tabmain.Controls.Add(this.valrarixGroupCode);
		this.tabmain.KeyTip = null;
		this.tabmain.Name = "idptabprop1";
		this.tabmain.Size = new System.Drawing.Size(572, 183);
		this.tabmain.TabIndex = 0;
		this.tabmain.Text = "idptabprop1";
		// 
		// idplabel2
		// 
		this.idplabel2.BackColor = System.Drawing.Color.Transparent;
		this.idplabel2.Location = new System.Drawing.Point(10, 36);
		this.idplabel2.Name = "idplabel1";
		this.idplabel2.Size = new System.Drawing.Size(60, 16);
		this.idplabel2.TabIndex = 17;
		this.idplabel2.Text = "idplabel1";
		this.idplabel2.UseVisualThemeForForeground = false;
		// 
		// idplabel1
		// 
		this.idplabel1.BackColor = System.Drawing.Color.Transparent;
		this.idplabel1.Location = new System.Drawing.Point(10, 10);
		this.idplabel1.Name = "idplabel2";
		this.idplabel1.Size = new System.Drawing.Size(60, 16);
		this.idplabel1.TabIndex = 17;
		this.idplabel1.Text = "idplabel2";
		this.idplabel1.UseVisualThemeForForeground = false;
		// 
		// valrarixGroupName
		// 
		this.valrarixGroupName.BackColor = System.Drawing.Color.White;
		this.valrarixGroupName.DataType = teldeVex.FieldDataType.String;
		this.valrarixGroupName.FormatString = "";
		this.valrarixGroupName.Label = "idplabel1";
		this.valrarixGroupName.Location = new System.Drawing.Point(77, 35);
		this.valrarixGroupName.Mandatory = true;
		this.valrarixGroupName.MaxLength = 50;
		this.valrarixGroupName.Name = "fldcgname";
		this.valrarixGroupName.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.valrarixGroupName.Size = new System.Drawing.Size(242, 20);
		this.valrarixGroupName.TabIndex = 1;
		// 
		// valrarixGroupCode
		// 
		this.valrarixGroupCode.BackColor = System.Drawing.Color.White;
		this.valrarixGroupCode.DataType = teldeVex.FieldDataType.String;
		this.valrarixGroupCode.FormatString = "";
		this.valrarixGroupCode.Label = "idplabel2";
		this.valrarixGroupCode.Location = new System.Drawing.Point(77, 8);
		this.valrarixGroupCode.Mandatory = true;
		this.valrarixGroupCode.MaxLength = 15;
		this.valrarixGroupCode.Name = "fldcgcode";
		this.valrarixGroupCode.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.valrarixGroupCode.Size = new System.Drawing.Size(122, 20);
		this.valrarixGroupCode.TabIndex = 0;
		// 
		// taboth
		// 
		this.taboth.ActiveControl = null;
		this.taboth.Controls.Add(this.listView1);
		this.taboth.KeyTip = null;
		this.taboth.Name = "idptabprop2";
		this.taboth.Size = new System.Drawing.Size(572, 183);
		this.taboth.TabIndex = 0;
		this.taboth.Text = "idptabprop2";
		// 
		// listView1
		// 
		this.listView1.BackColor = System.Drawing.Color.Transparent;
		this.listView1.ColTypes = null;
		this.listView1.Columns = null;
		this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.listView1.Location = new System.Drawing.Point(0, 0);
		this.listView1.LocTitles = null;
		this.listView1.Name = "lvBrowse";
		this.listView1.ShowContextMenu = false;
		this.listView1.Size = new System.Drawing.Size(572, 183);
		this.listView1.TabIndex = 0;
		this.listView1.Titles = null;
		// 
		// idptab2
		// 
		this.idptab2.ActiveControl = null;
		this.idptab2.Controls.Add(this.idptext);
		this.idptab2.KeyTip = null;
		this.idptab2.Name = "idptabprop3";
		this.idptab2.Size = new System.Drawing.Size(572, 183);
		this.idptab2.TabIndex = 1;
		this.idptab2.Text = "lbldesription";
		// 
		// idptext
		// 
		this.idptext.BackColor = System.Drawing.Color.White;
		this.idptext.DataType = teldeVex.FieldDataType.String;
		this.idptext.Dock = System.Windows.Forms.DockStyle.Fill;
		this.idptext.FormatString = "";
		this.idptext.Label = "lbldesription";
		this.idptext.Location = new System.Drawing.Point(0, 0);
		this.idptext.Mandatory = false;
		this.idptext.MaxLength = 500;
		this.idptext.Multiline = true;
		this.idptext.Name = "idpdesofcp";
		this.idptext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.idptext.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.idptext.Size = new System.Drawing.Size(572, 183);
		this.idptext.TabIndex = 3;
		// 
		// idplabel4
		// 
		this.idplabel4.BackColor = System.Drawing.Color.Transparent;
		this.idplabel4.Location = new System.Drawing.Point(10, 10);
		this.idplabel4.Name = "idplabel4";
		this.idplabel4.Size = new System.Drawing.Size(57, 16);
		this.idplabel4.TabIndex = 17;
		this.idplabel4.Text = "idplabel2";
		// 
		// contextMenuStrip1
		// 
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_new,
        this.m_del});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		this.contextMenuStrip1.Size = new System.Drawing.Size(200, 48);
		// 
		// m_new
		// 
		this.m_new.Name = "m_new";
		this.m_new.Size = new System.Drawing.Size(199, 22);
		this.m_new.Text = "ctrmenu_new";
		// 
		// m_del
		// 
		this.m_del.Name = "m_del";
		this.m_del.Size = new System.Drawing.Size(199, 22);
		this.m_del.Text = "m_del";
		// 
		// MaintenanceForm
		// 
		this.ClientSize = new System.Drawing.Size(586, 278);
		this.Controls.Add(this.maintabs);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "visipg_compgroups";
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = "p_compgroups";
		this.Load += new System.EventHandler(this.MaintenanceForm_Load);
		this.Controls.SetChildIndex(this.maintabs, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tabmain.ResumeLayout(false);
		this.tabmain.PerformLayout();
		this.taboth.ResumeLayout(false);
		this.idptab2.ResumeLayout(false);
		this.idptab2.PerformLayout();
		this.contextMenuStrip1.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion
}
