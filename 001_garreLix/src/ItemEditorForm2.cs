/*
 * Edits records of the ChgTypes table for the user's company, with a list tab for browsing and a
 * detail tab for the code and name fields. The constructor sets up the record object and the
 * delete settings. The Load handler sets up the list, starts a new record and shows the list tab.
 * When the 應收計劃類型 numbering is automatic, AfterNew and AfterValidata draw the code from Document
 * and store its run number on the record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;
 
using Elegant.Ui;

/// <summary>
/// 表單類別	
/// </summary>
public sealed class ItemEditorForm2 : BaseForm
{
	private IContainer components;
	private Elegant.Ui.TabControl tabControl;

	private Elegant.Ui.TabPage tabPageList;
	private Elegant.Ui.TabPage tabPageDetail;
	private VALRARIXListView listView;
	private TALRIDEXView lView;
	private Elegant.Ui.Label lblStatus;
	private Elegant.Ui.Label lblName;
	private VALRARIXTextBox txtMemo;
	private VALRARIXTextBox txtCode;
	private Elegant.Ui.TabPage tabPage1;
	private VALRARIXTextBox txtName;
	private Elegant.Ui.Label lblMemo;
	/// <summary>   
	/// 表單建構式
	///	</summary>
	public ItemEditorForm2()
	{
		InitializeComponent();
		screenid = 9;	
		curtab = new ItemGroup();
		DeleteTables = "ChgTypes,Orders";
		DeleteDepends =	"Item";
		DeleteTitles =	"應收計劃類型";
	}
	/// <summary>
	/// 清理所有正在使用的資源。
	/// </summary>
	protected override void Dispose(bool p)
	{
		if (p && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(p);
	}

	/// <summary>
	/// 設計工具支援所需的方法，請勿使用程式碼編輯器修改這個方法的內容。
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        this.tabControl = new Elegant.Ui.TabControl();
        this.tabPage1 = new Elegant.Ui.TabPage();
        this.txtName = new teldeVex.VALRARIXTextBox();
        this.tabPageList = new Elegant.Ui.TabPage();
        this.listView = new garreLix.VALRARIXListView();
        this.lView = new teldeVex.TALRIDEXView(this.components);
        this.tabPageDetail = new Elegant.Ui.TabPage();
        this.lblStatus = new Elegant.Ui.Label();
        this.lblName = new Elegant.Ui.Label();
        this.txtMemo = new teldeVex.VALRARIXTextBox();
        this.txtCode = new teldeVex.VALRARIXTextBox();
        this.lblMemo = new Elegant.Ui.Label();
        this.tabPage1.SuspendLayout();
        this.tabPageList.SuspendLayout();
        this.listView.SuspendLayout();
        this.tabPageDetail.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(578, 33);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(9, 41);
        this.tabControl.Name = "tabGen";
        this.tabControl.SelectedTabPage = this.tabPageDetail;
        this.tabControl.Size = new System.Drawing.Size(560, 205);
        this.tabControl.TabIndex = 16;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabPageList,
        this.tabPageDetail,
        this.tabPage1});
        this.tabControl.Text = "tabControl_Base";
        // 
        // tabPage1
        // 
        this.tabPage1.ActiveControl = null;
        this.tabPage1.Controls.Add(this.txtName);
        this.tabPage1.KeyTip = null;
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(558, 183);
        this.tabPage1.TabIndex = 2;
        this.tabPage1.Text = "tabPage4";
        // 
        // txtName
        // 
        this.txtName.BackColor = System.Drawing.Color.White;
        this.txtName.DataType = teldeVex.FieldDataType.char50;
        this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtName.FormatString = string.Empty;
        this.txtName.Label = "tabPage4";
        this.txtName.Location = new System.Drawing.Point(0, 0);
        this.txtName.Mandatory = false;
        this.txtName.MaxLength = 500;
        this.txtName.Multiline = true;
        this.txtName.Name = "fldnotes";
        this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtName.Size = new System.Drawing.Size(558, 183);
        this.txtName.TabIndex = 3;
        // 
        // tabPageList
        // 
        this.tabPageList.ActiveControl = null;
        this.tabPageList.Controls.Add(this.listView);
        this.tabPageList.KeyTip = null;
        this.tabPageList.Name = "tabPage_Details";
        this.tabPageList.Size = new System.Drawing.Size(558, 183);
        this.tabPageList.TabIndex = 0;
        this.tabPageList.Text = "tabPage_Details";
        // 
        // listView
        // 
        this.listView.BackColor = System.Drawing.Color.Transparent;
        this.listView.ColTypes = null;
        this.listView.Columns = null;
        this.listView.Controls.Add(this.lView);
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listView.Location = new System.Drawing.Point(0, 0);
        this.listView.LocTitles = null;
        this.listView.Name = "lvBrowse";
        this.listView.ShowContextMenu = false;
        this.listView.Size = new System.Drawing.Size(558, 183);
        this.listView.TabIndex = 1;
        this.listView.Titles = null;
        // 
        // lView
        // 
        this.lView.BackColor = System.Drawing.Color.GhostWhite;
        this.lView.FullRowSelect = true;
        this.lView.GridLines = true;
        this.lView.HideSelection = false;
        this.lView.Location = new System.Drawing.Point(0, 51);
        this.lView.Name = "newP5";
        this.lView.Size = new System.Drawing.Size(554, 304);
        this.lView.TabIndex = 1;
        this.lView.Tag = "search|tabPage_Details";
        this.lView.UseCompatibleStateImageBehavior = false;
        this.lView.View = System.Windows.Forms.View.Details;
        this.lView.VirtualMode = true;
        // 
        // tabPageDetail
        // 
        this.tabPageDetail.ActiveControl = null;
        this.tabPageDetail.Controls.Add(this.lblStatus);
        this.tabPageDetail.Controls.Add(this.lblName);
        this.tabPageDetail.Controls.Add(this.txtMemo);
        this.tabPageDetail.Controls.Add(this.txtCode);
        this.tabPageDetail.KeyTip = null;
        this.tabPageDetail.Name = "tabPage_Options";
        this.tabPageDetail.Size = new System.Drawing.Size(558, 183);
        this.tabPageDetail.TabIndex = 1;
        this.tabPageDetail.Text = "tabPage_Options";
        // 
        // lblStatus
        // 
        this.lblStatus.BackColor = System.Drawing.Color.Transparent;
        this.lblStatus.Location = new System.Drawing.Point(10, 10);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(84, 16);
        this.lblStatus.TabIndex = 21;
        this.lblStatus.Text = "label_Code";
        this.lblStatus.UseVisualThemeForForeground = false;
        // 
        // lblName
        // 
        this.lblName.BackColor = System.Drawing.Color.Transparent;
        this.lblName.Location = new System.Drawing.Point(10, 37);
        this.lblName.Name = "lbl3";
        this.lblName.Size = new System.Drawing.Size(84, 16);
        this.lblName.TabIndex = 21;
        this.lblName.Text = "label_Name";
        this.lblName.UseVisualThemeForForeground = false;
        // 
        // txtMemo
        // 
        this.txtMemo.BackColor = System.Drawing.Color.White;
        this.txtMemo.DataType = teldeVex.FieldDataType.char50;
        this.txtMemo.FormatString = string.Empty;
        this.txtMemo.Label = "label_Name";
        this.txtMemo.Location = new System.Drawing.Point(101, 35);
        this.txtMemo.Mandatory = true;
        this.txtMemo.MaxLength = 50;
        this.txtMemo.Name = "fldigname";
        this.txtMemo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtMemo.Size = new System.Drawing.Size(223, 20);
        this.txtMemo.TabIndex = 1;
        this.txtMemo.Text = StringTable.elf(1331105517);
        // 
        // txtCode
        // 
        this.txtCode.BackColor = System.Drawing.Color.White;
        this.txtCode.DataType = teldeVex.FieldDataType.char50;
        this.txtCode.FormatString = string.Empty;
        this.txtCode.Label = "label_Code";
        this.txtCode.Location = new System.Drawing.Point(101, 8);
        this.txtCode.Mandatory = true;
        this.txtCode.MaxLength = 15;
        this.txtCode.Name = "fldigcode";
        this.txtCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCode.Size = new System.Drawing.Size(165, 20);
        this.txtCode.TabIndex = 0;
        this.txtCode.Text = StringTable.elf(1331105522);
        // 
        // lblMemo
        // 
        this.lblMemo.BackColor = System.Drawing.Color.Transparent;
        this.lblMemo.Location = new System.Drawing.Point(10, 10);
        this.lblMemo.Name = "lblMemo";
        this.lblMemo.Size = new System.Drawing.Size(82, 16);
        this.lblMemo.TabIndex = 23;
        this.lblMemo.Text = "label_Code";
        // 
        // ItemEditorForm2
        // 
        this.ClientSize = new System.Drawing.Size(578, 278);
        this.Controls.Add(this.tabControl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BillingPlanType";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "應收計劃類型";
        this.Load += new System.EventHandler(this.ItemEditorForm2_Load);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.tabPageList.ResumeLayout(false);
        this.listView.ResumeLayout(false);
        this.tabPageDetail.ResumeLayout(false);
        this.tabPageDetail.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

	}

	#region 表單事件

	private void ItemEditorForm2_Load(object sender,EventArgs e)
	{
		// Titles gives a title and a width for each of Columns, the last of which is the id.
		listView.Titles = "servicetype_type,100,type_desc,250,ID,0";
		listView.Columns = "igcode,igname,igid";
		listView.ColSeq = "igcode,igname";			
		listView.Init("ChgTypes","compid=" + UserProfile.compid,"igcode");
		
		focusctrl = txtCode;
		// 2 is the position of igid in Columns, counting from 0.
		lvItemIndex = 2;
		New();
		tabControl.SelectedTabPage=tabPageList;
		tabPageList.Text = "應收計劃類型";
	}
	#endregion

	#region 虛擬方法實現

	#region 儲存前後的動作

	/// <summary>
	/// 自動編碼單號產生
	/// </summary>
	public void AfterNew()
	{
		int i=0;
		if(Document.IsAuto("應收計劃類型"))
		{
			txtCode.Text = Document.NewID("應收計劃類型",ref i,string.Empty,true);
			curtab.SetValue("RunNO",i);
			// A generated code is locked so the user cannot overwrite it.
			txtCode.ReadOnly=true;
		}
		else
		{
			txtCode.ReadOnly=false;
			curtab.SetValue("RunNO",0);
		}
	}

	/// <summary>
	/// 資料驗證
	/// 自動編碼屬性存取
	/// </summary>
	public bool AfterValidata()
	{
		if(iMode == actNew)
		{
			int i=0;string s="";
			if(Document.IsAuto("應收計劃類型"))
			{
				// A fresh number is drawn again at validation, and the box is updated only if it
				// differs, so the saved code matches the latest draw.
				s = Document.NewID("應收計劃類型",ref i,string.Empty,true);
				curtab.SetValue("RunNo",i);
				if(txtCode.Text!=s)
				{
					txtCode.Text = s;
				}
			}	
		}
		// Always returns true, so this step never blocks a save.
		return true;
	}
	#endregion
	#endregion

	/// <summary>
	/// 列印
	/// </summary>
	public void Print()
	{
		ReportPrinter.PrintCompanyReceiptReport();
	}
}
