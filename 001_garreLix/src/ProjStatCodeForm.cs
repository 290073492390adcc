/*
 * Edits project status codes stored in ProjStats. The constructor sets the record object and
 * delete targets. The load handler binds the list to the user's company and starts a new record.
 * AfterValidata and BeforeDelete both route through IsEditable to refuse changing or deleting
 * system-created codes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using garreLix;


public sealed class ProjStatCodeForm : BaseForm
{
private System.ComponentModel.IContainer components;
private Elegant.Ui.TabControl tabControl;
private Elegant.Ui.TabPage tabDetail;
private Elegant.Ui.TabPage tabSummary;
private Elegant.Ui.Label lblStatName;
private Elegant.Ui.Label lblCategory;
private teldeVex.VALRARIXTextBox txtStatName;
private teldeVex.VALRARIXTextBox txtStatCode;
private VALRARIXListView lvStats;
private teldeVex.TALRIDEXView lvView1;
private teldeVex.TALRIDEXView lvView2;
private Elegant.Ui.TabPage tabDescription;
private teldeVex.VALRARIXTextBox txtDescription;
private Elegant.Ui.Label lblStatCode;

public ProjStatCodeForm() {
			InitializeComponent();
			screenid = 14;
			curtab=new ProjStatCode();			
			DeleteTables ="ProjStats";
			DeleteDepends ="ProStatus";
			DeleteTitles="状态类目；";
		}

private void OnFormLoad(object sender,EventArgs e){
				lvStats.Titles="状态编码,100,状态说明,200,系统状态,60,ID,0";
				// Columns pairs by position with Titles, and the ID column has width 0, so
				// statcodeid is loaded but hidden.
				lvStats.Columns="statcode,description,issystem,statcodeid";
				lvStats.ColSeq ="description,statcode";			 
				lvStats.Init("ProjStats","compid="+UserProfile.compid,"statcode");

				focusctrl=txtStatCode;
				lvItemIndex = 3;
				New();
				tabControl.SelectFirstTab();
			}

public void Print()
{
	ReportPrinter.PrintProjStatCodeReport();
}

private bool IsEditable(int id,string action){
	ProjStatCode b=new ProjStatCode();
	// Returns false only when the record opens and has issystem equal to 1, so a record that fails
	// to open counts as editable.
	if(b.Open(id)&&b.issystem==1){
	if(action=="Update") Msg.Warning("这是由系统创建并使用的固定代码，禁止修改！");
	else if(action=="Delete") Msg.Warning("这是由系统创建并使用的固定代码，禁止删除！");
		return false;
	}
	return true;
}

public bool AfterValidata(){
	// The system-code check runs only when iMode is 1; in any other mode validation passes here.
	if(iMode==1&&!IsEditable(curtab.ID,"Update")) return false;
	return true;}

public bool BeforeDelete(){
	if(!IsEditable(lvStats.GetSelItemId(),"Delete")) return false;
	return true;
}


protected override void Dispose (bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose (disposing);
		}


private void InitializeComponent() {
components = new System.ComponentModel.Container();
tabControl = new Elegant.Ui.TabControl();
tabDetail = new Elegant.Ui.TabPage();
lblStatCode = new Elegant.Ui.Label();
lblStatName = new Elegant.Ui.Label();
txtStatName = new teldeVex.VALRARIXTextBox();
txtStatCode = new teldeVex.VALRARIXTextBox();
tabSummary = new Elegant.Ui.TabPage();
lvStats = new VALRARIXListView();
lvView1 = new teldeVex.TALRIDEXView(components);
lvView2 = new teldeVex.TALRIDEXView(components);
tabDescription = new Elegant.Ui.TabPage();
txtDescription = new teldeVex.VALRARIXTextBox();
lblCategory = new Elegant.Ui.Label();
this.tabDetail.SuspendLayout();
this.tabSummary.SuspendLayout();
this.lvStats.SuspendLayout();
this.tabDescription.SuspendLayout();
this.SuspendLayout();
// 
// pnlBar
// 
this.pnlBar.Size = new System.Drawing.Size(491, 33);
// 
// tabControl
//
this.tabControl.Location = new System.Drawing.Point(9, 39);
this.tabControl.Name = "tabGen";
this.tabControl.SelectedTabPage = this.tabDetail;
this.tabControl.Size = new System.Drawing.Size(475, 205);
this.tabControl.TabIndex = 16;
this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
this.tabSummary,
this.tabDetail,
this.tabDescription});
this.tabControl.Text = "tabControl1";
// 
// tabDetail
// 
this.tabDetail.ActiveControl = null;
this.tabDetail.Controls.Add(this.lblStatCode);
this.tabDetail.Controls.Add(this.lblStatName);
this.tabDetail.Controls.Add(this.txtStatName);
this.tabDetail.Controls.Add(this.txtStatCode);
this.tabDetail.KeyTip = null;
this.tabDetail.Name = "tabDetail";
this.tabDetail.Size = new System.Drawing.Size(473, 183);
this.tabDetail.TabIndex = 1;
this.tabDetail.Text = "状态明细";
// 
// lblStatCode
// 
this.lblStatCode.Location = new System.Drawing.Point(10, 10);
this.lblStatCode.Name = "lblStatCode";
this.lblStatCode.Size = new System.Drawing.Size(95, 14);
this.lblStatCode.TabIndex = 1;
this.lblStatCode.Text = "状态编码";
this.lblStatCode.UseVisualThemeForForeground = false;
// 
// lblStatName
// 
this.lblStatName.Location = new System.Drawing.Point(10, 37);
this.lblStatName.Name = "lblStatName";
this.lblStatName.Size = new System.Drawing.Size(54, 14);
this.lblStatName.TabIndex = 1;
this.lblStatName.Text = "状态名称";
this.lblStatName.UseVisualThemeForForeground = false;
this.lblStatName.Visible = false;
// 
// txtStatName
//
this.txtStatName.BackColor = System.Drawing.Color.White;
this.txtStatName.DataType = teldeVex.FieldDataType.Char;
this.txtStatName.FormatString = "";
this.txtStatName.Label = "状态名称";
this.txtStatName.Location = new System.Drawing.Point(111, 35);
this.txtStatName.Mandatory = false;
this.txtStatName.MaxLength = 50;
this.txtStatName.Name = "txtStatName";
this.txtStatName.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtStatName.Size = new System.Drawing.Size(309, 20);
this.txtStatName.TabIndex = 1;
this.txtStatName.Visible = false;
// 
// txtStatCode
// 
this.txtStatCode.BackColor = System.Drawing.Color.White;
this.txtStatCode.DataType = teldeVex.FieldDataType.Char;
this.txtStatCode.FormatString = "";
this.txtStatCode.Label = "状态编码";
this.txtStatCode.Location = new System.Drawing.Point(111, 8);
this.txtStatCode.Mandatory = true;
this.txtStatCode.MaxLength = 15;
this.txtStatCode.Name = "fldstatcode";
this.txtStatCode.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtStatCode.Size = new System.Drawing.Size(138, 20);
this.txtStatCode.TabIndex = 0;
// 
// tabSummary
//
this.tabSummary.ActiveControl = null;
this.tabSummary.Controls.Add(this.lvStats);
this.tabSummary.KeyTip = null;
this.tabSummary.Name = "tabSummary";
this.tabSummary.Size = new System.Drawing.Size(473, 183);
this.tabSummary.TabIndex = 0;
this.tabSummary.Text = "状态汇总";
// 
// lvStats
// 
this.lvStats.BackColor = System.Drawing.Color.Transparent;
this.lvStats.ColTypes = null;
this.lvStats.Columns = null;
this.lvStats.Controls.Add(this.lvView1);
this.lvStats.Controls.Add(this.lvView2);
this.lvStats.Dock = System.Windows.Forms.DockStyle.Fill;
this.lvStats.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lvStats.Location = new System.Drawing.Point(0, 0);
this.lvStats.LocTitles = null;
this.lvStats.Name = "lvBrowse";
this.lvStats.ShowContextMenu = false;
this.lvStats.Size = new System.Drawing.Size(473, 183);
this.lvStats.TabIndex = 2;
this.lvStats.Titles = null;
//
// lvView1
//
this.lvView1.BackColor = System.Drawing.Color.GhostWhite;
this.lvView1.FullRowSelect = true;
this.lvView1.GridLines = true;
this.lvView1.HideSelection = false;
this.lvView1.Location = new System.Drawing.Point(0, 51);
this.lvView1.Name = "lvView1";
this.lvView1.Size = new System.Drawing.Size(553, 280);
this.lvView1.TabIndex = 1;
this.lvView1.Tag = "ShowContextMenu";
this.lvView1.UseCompatibleStateImageBehavior = false;
this.lvView1.View = System.Windows.Forms.View.Details;
this.lvView1.VirtualMode = true;
// 
// lvView2
// 
this.lvView2.BackColor = System.Drawing.Color.GhostWhite;
this.lvView2.FullRowSelect = true;
this.lvView2.GridLines = true;
this.lvView2.HideSelection = false;
this.lvView2.Location = new System.Drawing.Point(0, 51);
this.lvView2.Name = "lvView2";
this.lvView2.Size = new System.Drawing.Size(732, 278);
this.lvView2.TabIndex = 1;
this.lvView2.Tag = "ShowContextMenu";
this.lvView2.UseCompatibleStateImageBehavior = false;
this.lvView2.View = System.Windows.Forms.View.Details;
this.lvView2.VirtualMode = true;
// 
// tabDescription
//
this.tabDescription.ActiveControl = null;
this.tabDescription.Controls.Add(this.txtDescription);
this.tabDescription.KeyTip = null;
this.tabDescription.Name = "tabDescription";
this.tabDescription.Size = new System.Drawing.Size(473, 183);
this.tabDescription.TabIndex = 2;
this.tabDescription.Text = "状态说明";
// 
// txtDescription
// 
this.txtDescription.BackColor = System.Drawing.Color.White;
this.txtDescription.DataType = teldeVex.FieldDataType.Char;
this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
this.txtDescription.FormatString = "";
this.txtDescription.Label = null;
this.txtDescription.Location = new System.Drawing.Point(0, 0);
this.txtDescription.Mandatory = false;
this.txtDescription.MaxLength = 500;
this.txtDescription.Multiline = true;
this.txtDescription.Name = "flddescription";
this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
this.txtDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
this.txtDescription.Size = new System.Drawing.Size(473, 183);
this.txtDescription.TabIndex = 3;
// 
// lblCategory
// 
this.lblCategory.Location = new System.Drawing.Point(10, 11);
this.lblCategory.Name = "lblCategory";
this.lblCategory.Size = new System.Drawing.Size(96, 13);
this.lblCategory.TabIndex = 1;
this.lblCategory.Text = "状态类目";
// 
// ProjStatCodeForm
// 
this.ClientSize = new System.Drawing.Size(491, 278);
this.Controls.Add(this.tabControl);
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "ProjStatCodeForm";
this.ShowActionButton = true;
this.ShowAttachBtn = true;
this.ShowPrintBtn = true;
this.Text = "项目状态";
this.Load += new System.EventHandler(this.OnFormLoad);
this.Controls.SetChildIndex(this.tabControl, 0);
this.Controls.SetChildIndex(this.pnlBar, 0);
this.tabDetail.ResumeLayout(false);
this.tabDetail.PerformLayout();
this.tabSummary.ResumeLayout(false);
this.lvStats.ResumeLayout(false);
this.tabDescription.ResumeLayout(false);
this.tabDescription.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();

}
}
