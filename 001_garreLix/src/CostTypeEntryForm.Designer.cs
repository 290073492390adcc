using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using garreLix;
using teldeVex;

public sealed class CostTypeEntryForm : BaseForm
{
	// Instance fields
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tabControl1;
	private Elegant.Ui.TabPage tabCostType;
	private VALRARIXTextBox txtRemark;
	private VALRARIXTextBox txtName;
	private VALRARIXTextBox txtTypeid;
	private Elegant.Ui.Label label3;
	private Elegant.Ui.Label label4;
	private Elegant.Ui.TabPage tabCost;
	private VALRARIXListView lvDocuments;
	private Elegant.Ui.TabPage tabLog;
	private VALRARIXComboBox cmbInout;
	private Elegant.Ui.Label label1;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.tabLog = new Elegant.Ui.TabPage();
        this.txtRemark = new teldeVex.VALRARIXTextBox();
        this.tabCostType = new Elegant.Ui.TabPage();
        this.lvDocuments = new garreLix.VALRARIXListView();
        this.tabCost = new Elegant.Ui.TabPage();
        this.cmbInout = new teldeVex.VALRARIXComboBox();
        this.label1 = new Elegant.Ui.Label();
        this.label3 = new Elegant.Ui.Label();
        this.label4 = new Elegant.Ui.Label();
        this.txtName = new teldeVex.VALRARIXTextBox();
        this.txtTypeid = new teldeVex.VALRARIXTextBox();
        this.tabLog.SuspendLayout();
        this.tabCostType.SuspendLayout();
        this.tabCost.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(578, 33);
        // 
        // tabControl1
        // 
        this.tabControl1.Location = new System.Drawing.Point(4, 40);
        this.tabControl1.Name = "tabGen";
        this.tabControl1.SelectedTabPage = this.tabCostType;
        this.tabControl1.Size = new System.Drawing.Size(568, 209);
        this.tabControl1.TabIndex = 16;
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabCostType,
        this.tabCost,
        this.tabLog});
        // 
        // tabLog
        // 
        this.tabLog.ActiveControl = null;
        this.tabLog.Controls.Add(this.txtRemark);
        this.tabLog.KeyTip = null;
        this.tabLog.Name = "tabLog";
        this.tabLog.Size = new System.Drawing.Size(566, 187);
        this.tabLog.TabIndex = 2;
        this.tabLog.Text = "Remark";
        // 
        // txtRemark
        // 
        this.txtRemark.BackColor = System.Drawing.Color.White;
        this.txtRemark.DataType = teldeVex.FieldDataType.STRING;
        this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtRemark.FormatString = "";
        this.txtRemark.Label = null;
        this.txtRemark.Location = new System.Drawing.Point(0, 0);
        this.txtRemark.Mandatory = false;
        this.txtRemark.MaxLength = 500;
        this.txtRemark.Multiline = true;
        this.txtRemark.Name = "fldnotes";
        this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemark.Size = new System.Drawing.Size(566, 187);
        this.txtRemark.TabIndex = 3;
        // 
        // tabCostType
        // 
        this.tabCostType.ActiveControl = null;
        this.tabCostType.Controls.Add(this.lvDocuments);
        this.tabCostType.KeyTip = null;
        this.tabCostType.Name = "tabCostType";
        this.tabCostType.Size = new System.Drawing.Size(566, 187);
        this.tabCostType.TabIndex = 0;
        this.tabCostType.Text = "Stage Definition";
        // 
        // lvDocuments
        // 
        this.lvDocuments.BackColor = System.Drawing.Color.Transparent;
        this.lvDocuments.ColTypes = null;
        this.lvDocuments.Columns = null;
        this.lvDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvDocuments.Location = new System.Drawing.Point(0, 0);
        this.lvDocuments.LocTitles = null;
        this.lvDocuments.Name = "lvBrowse";
        this.lvDocuments.ShowContextMenu = false;
        this.lvDocuments.Size = new System.Drawing.Size(566, 187);
        this.lvDocuments.TabIndex = 17;
        this.lvDocuments.Titles = null;
        // 
        // tabCost
        // 
        this.tabCost.ActiveControl = null;
        this.tabCost.Controls.Add(this.cmbInout);
        this.tabCost.Controls.Add(this.label1);
        this.tabCost.Controls.Add(this.label3);
        this.tabCost.Controls.Add(this.label4);
        this.tabCost.Controls.Add(this.txtName);
        this.tabCost.Controls.Add(this.txtTypeid);
        this.tabCost.KeyTip = null;
        this.tabCost.Name = "tabCost";
        this.tabCost.Size = new System.Drawing.Size(566, 187);
        this.tabCost.TabIndex = 1;
        this.tabCost.Text = "Stage";
        // 
        // cmbInout
        // 
        this.cmbInout.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cmbInout.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cmbInout.BackColor = System.Drawing.Color.White;
        this.cmbInout.DataType = teldeVex.FieldDataType.STRING;
        this.cmbInout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbInout.FormattingEnabled = true;
        this.cmbInout.Items.AddRange(new object[] {
        "Yes",
        "True",
        "T",
        "False",
        "No",
        "F"});
        this.cmbInout.Label = "Inbound";
        this.cmbInout.Location = new System.Drawing.Point(98, 60);
        this.cmbInout.Mandatory = true;
        this.cmbInout.MaxLength = 20;
        this.cmbInout.Name = "cmbInout";
        this.cmbInout.ReadOnly = false;
        this.cmbInout.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cmbInout.Size = new System.Drawing.Size(106, 22);
        this.cmbInout.TabIndex = 2;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 64);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(83, 14);
        this.label1.TabIndex = 18;
        this.label1.Text = "Inbound";
        this.label1.UseVisualThemeForForeground = false;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(12, 37);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(83, 14);
        this.label3.TabIndex = 18;
        this.label3.Text = "Name";
        this.label3.UseVisualThemeForForeground = false;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(12, 11);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(83, 14);
        this.label4.TabIndex = 17;
        this.label4.Text = "Cost Type";
        this.label4.UseVisualThemeForForeground = false;
        // 
        // txtName
        // 
        this.txtName.BackColor = System.Drawing.Color.White;
        this.txtName.DataType = teldeVex.FieldDataType.STRING;
        this.txtName.FormatString = "";
        this.txtName.Label = "Name";
        this.txtName.Location = new System.Drawing.Point(98, 34);
        this.txtName.Mandatory = true;
        this.txtName.MaxLength = 50;
        this.txtName.Name = "fldctdesc";
        this.txtName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtName.Size = new System.Drawing.Size(257, 20);
        this.txtName.TabIndex = 1;
        // 
        // txtTypeid
        // 
        this.txtTypeid.BackColor = System.Drawing.Color.White;
        this.txtTypeid.DataType = teldeVex.FieldDataType.STRING;
        this.txtTypeid.FormatString = "";
        this.txtTypeid.Label = "Stage";
        this.txtTypeid.Location = new System.Drawing.Point(98, 8);
        this.txtTypeid.Mandatory = true;
        this.txtTypeid.MaxLength = 15;
        this.txtTypeid.Name = "fldctcode";
        this.txtTypeid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTypeid.Size = new System.Drawing.Size(97, 20);
        this.txtTypeid.TabIndex = 0;
        // 
        // CostType
        // 
        this.ClientSize = new System.Drawing.Size(578, 278);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CostType";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Stage Definition";
        this.Load += new System.EventHandler(this.CostType_Load);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabLog.ResumeLayout(false);
        this.tabLog.PerformLayout();
        this.tabCostType.ResumeLayout(false);
        this.tabCost.ResumeLayout(false);
        this.tabCost.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

	}//InitializeComponent


	// Construction
	public CostTypeEntryForm()
	{
		InitializeComponent();

		//List of table(s) to delete (in sequence)
		DeleteDepends = "CostTypeGLRef";
		DeleteTitles = "CostType";
		DeleteTitles += "CostTypeGLRef";
		DeleteTables = "CostType";
		curtab = new CostType();

	}//Constructor

	// Form load
	private void CostType_Load(object sender, EventArgs e)
	{
		// Init VALRARIXListView
		lvDocuments.Titles = "Stage,100,Type,200,ID,0";
		lvDocuments.Columns = "ctcode,ctdesc,ctid";
		lvDocuments.ColSeq = "ctcode,ctdesc";
		lvDocuments.Init("CostType", "(CompID='" + UserProfile.compid + "')", "ctcode");
		this.focusctrl = this.txtTypeid;
		this.lvItemIndex = 2;
		this.New();
		this.tabControl1.SelectFirstTab();

	}//CostType_Load 				

	// New form 
	public void AfterNew()
	{
		int seqno = 0;
		if (Document.IsAuto("CostType"))
		{
			this.txtTypeid.Text = Document.NewID("CostType", ref seqno, "", true);
			this.curtab.SetValue("seqno", seqno);
			this.txtTypeid.ReadOnly = true;
		}
		else
		{
			this.txtTypeid.ReadOnly = false;
			this.curtab.SetValue("seqno", 0);
		}
		this.cmbInout.SelectedIndex = 0;	

	}//AfterNew 

	// After validation
	public bool AfterValidata()
	{
		if (this.iMode == BaseForm.Mode.Insert)
		{
			int seqno = 0;
			string docid = "";
			if (Document.IsAuto("CostType"))
			{
				docid = Document.NewID("CostType", ref seqno, "", true); 
				this.curtab.SetValue("seqno", seqno);
				if (this.txtTypeid.Text != docid)
				{
					this.txtTypeid.Text = docid;
				}
			}
		}
		return true;
	}//AfterValidata  

	// print form
	public void Print()
	{
		ReportPrinter.PrintCompanyOrderReport();
	}

}//CostTypeEntryForm
