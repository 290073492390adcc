namespace garreLix
{
    partial class ComplaintCodeForm
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabMain;
        private Elegant.Ui.TabPage tabPage1;
        private Elegant.Ui.TabPage tabPage2;
        private Elegant.Ui.Label lblBranchID;
        private Elegant.Ui.Label lblBranch;
        private Elegant.Ui.Label lblComname;
        private teldeVex.VALRARIXTextBox txtBranchID;
        private teldeVex.VALRARIXTextBox txtBranch;
        private teldeVex.VALRARIXTextBox txtComname;
        private garreLix.VALRARIXListView listView1;
        private teldeVex.TALRIDEXView listViewEmpty;
        private teldeVex.TALRIDEXView listViewOne;
        private teldeVex.TALRIDEXView listViewDup;
        private teldeVex.VALRARIXLabel labBranchType;
        private teldeVex.VALRARIXCustComboBox comBranchType;
        private Elegant.Ui.TabPage tabPage3;
        private teldeVex.VALRARIXTextBox txtLoc;
        private Elegant.Ui.Label lblLoc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabMain = new Elegant.Ui.TabControl();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.lblLoc = new Elegant.Ui.Label();
            this.comBranchType = new teldeVex.VALRARIXCustComboBox();
            this.labBranchType = new teldeVex.VALRARIXLabel();
            this.lblBranchID = new Elegant.Ui.Label();
            this.lblBranch = new Elegant.Ui.Label();
            this.txtBranchID = new teldeVex.VALRARIXTextBox();
            this.txtBranch = new teldeVex.VALRARIXTextBox();
            this.txtComname = new teldeVex.VALRARIXTextBox();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.listView1 = new garreLix.VALRARIXListView();
            this.listViewEmpty = new teldeVex.TALRIDEXView(this.components);
            this.listViewOne = new teldeVex.TALRIDEXView(this.components);
            this.listViewDup = new teldeVex.TALRIDEXView(this.components);
            this.tabPage3 = new Elegant.Ui.TabPage();
            this.txtLoc = new teldeVex.VALRARIXTextBox();
            this.lblComname = new Elegant.Ui.Label();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.listView1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(459, 33);
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(6, 42);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.tabPage2;
            this.tabMain.Size = new System.Drawing.Size(453, 197);
            this.tabMain.TabIndex = 16;
            this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3});
            this.tabMain.Text = "tab1";
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.lblLoc);
            this.tabPage2.Controls.Add(this.comBranchType);
            this.tabPage2.Controls.Add(this.labBranchType);
            this.tabPage2.Controls.Add(this.lblBranchID);
            this.tabPage2.Controls.Add(this.lblBranch);
            this.tabPage2.Controls.Add(this.txtBranchID);
            this.tabPage2.Controls.Add(this.txtBranch);
            this.tabPage2.Controls.Add(this.txtComname);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(451, 175);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "cdbbase";
            // 
            // lblLoc
            // 
            this.lblLoc.Location = new System.Drawing.Point(10, 11);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(108, 14);
            this.lblLoc.TabIndex = 7;
            this.lblLoc.Text = "label1";
            this.lblLoc.UseVisualThemeForForeground = false;
            // 
            // comBranchType
            // 
            this.comBranchType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comBranchType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comBranchType.BackColor = System.Drawing.Color.White;
            this.comBranchType.DataType = teldeVex.FieldDataType.Text;
            this.comBranchType.FormattingEnabled = true;
            this.comBranchType.Label = "branchtype";
            this.comBranchType.Location = new System.Drawing.Point(121, 60);
            this.comBranchType.Mandatory = true;
            this.comBranchType.Name = "comBranchType";
            this.comBranchType.ReadOnly = false;
            this.comBranchType.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.comBranchType.Size = new System.Drawing.Size(97, 22);
            this.comBranchType.TabIndex = 3;
            this.comBranchType.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.comBranchType_Selected);
            this.comBranchType.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.comBranchType_CustomDropDown);
            // 
            // labBranchType
            // 
            this.labBranchType.AutoSize = true;
            this.labBranchType.Location = new System.Drawing.Point(290, 103);
            this.labBranchType.Name = "labBranchType";
            this.labBranchType.Size = new System.Drawing.Size(45, 14);
            this.labBranchType.TabIndex = 6;
            this.labBranchType.Text = "labname";
            this.labBranchType.Visible = false;
            // 
            // lblBranchID
            // 
            this.lblBranchID.Location = new System.Drawing.Point(10, 63);
            this.lblBranchID.Name = "lblBranchID";
            this.lblBranchID.Size = new System.Drawing.Size(108, 14);
            this.lblBranchID.TabIndex = 1;
            this.lblBranchID.Text = "branchtype";
            this.lblBranchID.UseVisualThemeForForeground = false;
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(10, 37);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(108, 14);
            this.lblBranch.TabIndex = 1;
            this.lblBranch.Text = "Report ID";
            this.lblBranch.UseVisualThemeForForeground = false;
            // 
            // lblComname
            // 
            this.lblComname.Location = new System.Drawing.Point(10, 10);
            this.lblComname.Name = "lblComname";
            this.lblComname.Size = new System.Drawing.Size(83, 13);
            this.lblComname.TabIndex = 1;
            this.lblComname.Text = "label1";
            // 
            // txtBranchID
            // 
            this.txtBranchID.BackColor = System.Drawing.Color.White;
            this.txtBranchID.DataType = teldeVex.FieldDataType.Text;
            this.txtBranchID.FormatString = string.Empty;
            this.txtBranchID.Label = "name";
            this.txtBranchID.Location = new System.Drawing.Point(221, 60);
            this.txtBranchID.Mandatory = true;
            this.txtBranchID.MaxLength = 15;
            this.txtBranchID.Name = "txtBranchID";
            this.txtBranchID.ReadOnly = true;
            this.txtBranchID.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtBranchID.Size = new System.Drawing.Size(205, 20);
            this.txtBranchID.TabIndex = 4;
            this.txtBranchID.TabStop = false;
            // 
            // txtBranch
            // 
            this.txtBranch.BackColor = System.Drawing.Color.White;
            this.txtBranch.DataType = teldeVex.FieldDataType.Text;
            this.txtBranch.FormatString = string.Empty;
            this.txtBranch.Label = "Report ID";
            this.txtBranch.Location = new System.Drawing.Point(121, 34);
            this.txtBranch.Mandatory = true;
            this.txtBranch.MaxLength = 50;
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtBranch.Size = new System.Drawing.Size(265, 20);
            this.txtBranch.TabIndex = 2;
            // 
            // txtComname
            // 
            this.txtComname.BackColor = System.Drawing.Color.White;
            this.txtComname.DataType = teldeVex.FieldDataType.Text;
            this.txtComname.FormatString = string.Empty;
            this.txtComname.Label = "label1";
            this.txtComname.Location = new System.Drawing.Point(121, 8);
            this.txtComname.Mandatory = true;
            this.txtComname.MaxLength = 15;
            this.txtComname.Name = "txtComname";
            this.txtComname.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtComname.Size = new System.Drawing.Size(97, 20);
            this.txtComname.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(451, 175);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "cdblistview";
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.Transparent;
            this.listView1.ColTypes = null;
            this.listView1.Columns = null;
            this.listView1.Controls.Add(this.listViewEmpty);
            this.listView1.Controls.Add(this.listViewOne);
            this.listView1.Controls.Add(this.listViewDup);
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.LocTitles = null;
            this.listView1.Name = "listView1";
            this.listView1.ShowContextMenu = false;
            this.listView1.Size = new System.Drawing.Size(451, 175);
            this.listView1.TabIndex = 3;
            this.listView1.Titles = null;
            // 
            // listViewEmpty
            // 
            this.listViewEmpty.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewEmpty.FullRowSelect = true;
            this.listViewEmpty.GridLines = true;
            this.listViewEmpty.HideSelection = false;
            this.listViewEmpty.Location = new System.Drawing.Point(0, 51);
            this.listViewEmpty.Name = "listViewEmpty";
            this.listViewEmpty.Size = new System.Drawing.Size(553, 300);
            this.listViewEmpty.TabIndex = 1;
            this.listViewEmpty.Tag = "white";
            this.listViewEmpty.UseCompatibleStateImageBehavior = false;
            this.listViewEmpty.View = System.Windows.Forms.View.Details;
            this.listViewEmpty.VirtualMode = true;
            // 
            // listViewOne
            // 
            this.listViewOne.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewOne.FullRowSelect = true;
            this.listViewOne.GridLines = true;
            this.listViewOne.HideSelection = false;
            this.listViewOne.Location = new System.Drawing.Point(0, 51);
            this.listViewOne.Name = "listViewOne";
            this.listViewOne.Size = new System.Drawing.Size(553, 283);
            this.listViewOne.TabIndex = 1;
            this.listViewOne.Tag = "white";
            this.listViewOne.UseCompatibleStateImageBehavior = false;
            this.listViewOne.View = System.Windows.Forms.View.Details;
            this.listViewOne.VirtualMode = true;
            // 
            // listViewDup
            // 
            this.listViewDup.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewDup.FullRowSelect = true;
            this.listViewDup.GridLines = true;
            this.listViewDup.HideSelection = false;
            this.listViewDup.Location = new System.Drawing.Point(0, 51);
            this.listViewDup.Name = "listViewDup";
            this.listViewDup.Size = new System.Drawing.Size(732, 278);
            this.listViewDup.TabIndex = 1;
            this.listViewDup.Tag = "white";
            this.listViewDup.UseCompatibleStateImageBehavior = false;
            this.listViewDup.View = System.Windows.Forms.View.Details;
            this.listViewDup.VirtualMode = true;
            // 
            // tabPage3
            // 
            this.tabPage3.ActiveControl = null;
            this.tabPage3.Controls.Add(this.txtLoc);
            this.tabPage3.KeyTip = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(451, 175);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "cdbloc";
            // 
            // txtLoc
            // 
            this.txtLoc.BackColor = System.Drawing.Color.White;
            this.txtLoc.DataType = teldeVex.FieldDataType.Text;
            this.txtLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLoc.FormatString = string.Empty;
            this.txtLoc.Label = "cdbloc";
            this.txtLoc.Location = new System.Drawing.Point(0, 0);
            this.txtLoc.Mandatory = false;
            this.txtLoc.MaxLength = 500;
            this.txtLoc.Multiline = true;
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLoc.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtLoc.Size = new System.Drawing.Size(451, 175);
            this.txtLoc.TabIndex = 6;
            // 
            // ComplaintCodeForm
            // 
            this.ClientSize = new System.Drawing.Size(459, 269);
            this.Controls.Add(this.tabMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComplaintCodeForm";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "cdblistview";
            this.Load += new System.EventHandler(this.ComplaintCodeForm_Load);
            this.Controls.SetChildIndex(this.tabMain, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.listView1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
