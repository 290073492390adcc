/*
 * Edits department records: the List tab browses the current company's departments ordered by
 * code, the Detail tab holds code and name, and a third tab, renamed Comments on load, holds free
 * text. On load the list is set up, focus is set to the code box and New() is called. When
 * Department numbering is automatic, AfterNew fills the code from garreLix.Document.NewID and
 * locks the box. AfterValidata fetches a number again in mode 0, so the code and trackno come from
 * that later call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Elegant.Ui;

using garreLix;
using garlaTecBiz;
using teldeVex;

public sealed class DocumentForm : garreLix.BaseForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tcDept;
	private Elegant.Ui.TabPage tabPage1;
	private Elegant.Ui.TabPage tabPage2;
	private Elegant.Ui.Label label1;
	private Elegant.Ui.Label label2;
	/// <summary>
	/// Despite its name, this box holds the department name: control name flddeptname, label
	/// Department Name, placed on the second row.
	/// </summary>
	private teldeVex.VALRARIXTextBox tbDeptCode;
	/// <summary>
	/// This box holds the department code: control name flddeptcode, 15-character limit, top row
	/// beside the Department Code label, and both numbering methods write to it.
	/// </summary>
	private teldeVex.VALRARIXTextBox tbDeptName;
	private garreLix.VALRARIXListView lvFlowList;
	private teldeVex.TALRIDEXView lvDeptList;
	private Elegant.Ui.TabPage tabPage3;
	private teldeVex.VALRARIXTextBox tbComments;
	private Elegant.Ui.Label label3;

	public DocumentForm()
	{
		InitializeComponent();
		screenid = 10;
		curtab = new garreLix.Department();

		//  deleting parameters
		DeleteTables = "Department";
		DeleteDepends = "Employee,Equipment";
		DeleteTitles = "Employee,Equipment";
	}
	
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
		
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            this.tcDept = new Elegant.Ui.TabControl();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.label3 = new Elegant.Ui.Label();
            this.label1 = new Elegant.Ui.Label();
            this.tbDeptCode = new teldeVex.VALRARIXTextBox();
            this.tbDeptName = new teldeVex.VALRARIXTextBox();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.lvFlowList = new garreLix.VALRARIXListView();
            this.lvDeptList = new teldeVex.TALRIDEXView(this.components);
            this.tabPage3 = new Elegant.Ui.TabPage();
            this.tbComments = new teldeVex.VALRARIXTextBox();
            this.label2 = new Elegant.Ui.Label();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lvFlowList.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(587, 33);
            // 
            // tcDept
            // 
            this.tcDept.Location = new System.Drawing.Point(9, 42);
            this.tcDept.Name = "tabGen";
            this.tcDept.SelectedTabPage = this.tabPage1;
            this.tcDept.Size = new System.Drawing.Size(569, 205);
            this.tcDept.TabIndex = 16;
            this.tcDept.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3});
            this.tcDept.Text = "tcDept";
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.tbDeptCode);
            this.tabPage2.Controls.Add(this.tbDeptName);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = "Detail";
            this.tabPage2.Size = new System.Drawing.Size(567, 183);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Detail";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = "Department Code";
            this.label3.UseVisualThemeForForeground = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Department Name";
            this.label1.UseVisualThemeForForeground = false;
            // 
            // tbDeptCode
            // 
            this.tbDeptCode.BackColor = System.Drawing.Color.White;
            this.tbDeptCode.DataType = teldeVex.FieldDataType.Text;
            this.tbDeptCode.FormatString = "";
            this.tbDeptCode.Label = "Department Name";
            this.tbDeptCode.Location = new System.Drawing.Point(104, 35);
            this.tbDeptCode.Mandatory = true;
            this.tbDeptCode.MaxLength = 50;
            this.tbDeptCode.Name = "flddeptname";
            this.tbDeptCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbDeptCode.Size = new System.Drawing.Size(174, 20);
            this.tbDeptCode.TabIndex = 1;
            // 
            // tbDeptName
            // 
            this.tbDeptName.BackColor = System.Drawing.Color.White;
            this.tbDeptName.DataType = teldeVex.FieldDataType.Text;
            this.tbDeptName.FormatString = "";
            this.tbDeptName.Label = "Department Code";
            this.tbDeptName.Location = new System.Drawing.Point(104, 8);
            this.tbDeptName.Mandatory = true;
            this.tbDeptName.MaxLength = 15;
            this.tbDeptName.Name = "flddeptcode";
            this.tbDeptName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbDeptName.Size = new System.Drawing.Size(122, 20);
            this.tbDeptName.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.lvFlowList);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = "List";
            this.tabPage1.Size = new System.Drawing.Size(567, 183);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "List";
            // 
            // lvFlowList
            // 
            this.lvFlowList.BackColor = System.Drawing.Color.Transparent;
            this.lvFlowList.ColTypes = null;
            this.lvFlowList.Columns = null;
            this.lvFlowList.Controls.Add(this.lvDeptList);
            this.lvFlowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFlowList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvFlowList.Location = new System.Drawing.Point(0, 0);
            this.lvFlowList.LocTitles = null;
            this.lvFlowList.Name = "lvBrowse";
            this.lvFlowList.ShowContextMenu = false;
            this.lvFlowList.Size = new System.Drawing.Size(567, 183);
            this.lvFlowList.TabIndex = 1;
            this.lvFlowList.Titles = null;
            // 
            // lvDeptList
            // 
            this.lvDeptList.BackColor = System.Drawing.Color.GhostWhite;
            this.lvDeptList.FullRowSelect = true;
            this.lvDeptList.GridLines = true;
            this.lvDeptList.HideSelection = false;
            this.lvDeptList.Location = new System.Drawing.Point(0, 51);
            this.lvDeptList.Name = "lvDeptList";
            this.lvDeptList.Size = new System.Drawing.Size(554, 220);
            this.lvDeptList.TabIndex = 1;
            this.lvDeptList.Tag = "Default";
            this.lvDeptList.UseCompatibleStateImageBehavior = false;
            this.lvDeptList.View = System.Windows.Forms.View.Details;
            this.lvDeptList.VirtualMode = true;
            // 
            // tabPage3
            // 
            this.tabPage3.ActiveControl = null;
            this.tabPage3.Controls.Add(this.tbComments);
            this.tabPage3.KeyTip = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(567, 183);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // tbComments
            // 
            this.tbComments.BackColor = System.Drawing.Color.White;
            this.tbComments.DataType = teldeVex.FieldDataType.Text;
            this.tbComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbComments.FormatString = "";
            this.tbComments.Label = "Comments";
            this.tbComments.Location = new System.Drawing.Point(0, 0);
            this.tbComments.Mandatory = false;
            this.tbComments.MaxLength = 500;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbComments.Size = new System.Drawing.Size(567, 183);
            this.tbComments.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Department Code";
            // 
            // DocumentForm
            // 
            this.ClientSize = new System.Drawing.Size(587, 278);
            this.Controls.Add(this.tcDept);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentForm";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "Department";
            this.Load += new System.EventHandler(this.DocumentForm_Load);
            this.Controls.SetChildIndex(this.tcDept, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.lvFlowList.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

	private void DocumentForm_Load(object p, EventArgs x)
	{
        lvFlowList.Titles = "Dept Code,100,Dept Name,200,Id,0";
        lvFlowList.Columns = "deptcode,deptname,deptid";
        lvFlowList.ColSeq = "deptcode,deptname";

        // Only rows whose compid equals the logged-in user's company are listed.
        lvFlowList.Init("Department", "compid = " + garreLix.UserProfile.compid, "deptcode asc");
				
		focusctrl = tbDeptName; 
		New();
		tcDept.SelectedTabPage = tabPage1;
		tabPage3.Text = "Comments";
	}

	public void AfterNew()
	{
		int newid = 0;
		
        if (garreLix.Document.IsAuto("Department"))
		{
            tbDeptName.Text = garreLix.Document.NewID("Department", ref newid, string.Empty, true);
			curtab.SetValue("trackno",newid);			
			tbDeptName.ReadOnly = true;
		}
		else
		{
			tbDeptName.ReadOnly = false;
			curtab.SetValue("trackno",0);
		}

	}

	public bool AfterValidata()
	{
        if (iMode == 0)
        {
            int newid = 0;
            string newAutoId = string.Empty;

            if (garreLix.Document.IsAuto("Department"))
            {
                newAutoId = garreLix.Document.NewID("Department", ref newid, string.Empty, true);
                curtab.SetValue("trackno",newid);
                
                if (tbDeptName.Text != newAutoId)
                {
                    tbDeptName.Text = newAutoId; 
                }
            }
        }

		return true;
	}

	public void Print()
	{
		ReportPrinter.PrintDepartmentReport();
	}
}
