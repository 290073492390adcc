using teldeVex;

partial class BudgetCodeForm
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabControl;
        private Elegant.Ui.TabPage tabItemlist;
        private Elegant.Ui.TabPage tabProps;
        private garreLix.VALRARIXListView listView1;
        private TALRIDEXView LView1;
        private TALRIDEXView LView2;
        private Elegant.Ui.Label label1;
        private Elegant.Ui.Label label2;
        private VALRARIXTextBox fTxtCode;
        private VALRARIXTextBox fTxtName;
        private Elegant.Ui.TabPage tabpageacc;
        private VALRARIXTextBox fTxtRemark;
        private Elegant.Ui.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new Elegant.Ui.TabControl();
                        this.tabProps = new Elegant.Ui.TabPage();
                        this.label3 = new Elegant.Ui.Label();
                        this.label1 = new Elegant.Ui.Label();
                        this.fTxtCode = new teldeVex.VALRARIXTextBox();
            this.fTxtName = new teldeVex.VALRARIXTextBox();
            this.tabItemlist = new Elegant.Ui.TabPage();
            this.listView1 = new garreLix.VALRARIXListView();
            this.LView1 = new teldeVex.TALRIDEXView(this.components);
            this.LView2 = new teldeVex.TALRIDEXView(this.components);
            this.tabpageacc = new Elegant.Ui.TabPage();
            this.fTxtRemark = new VALRARIXTextBox();
            this.label2 = new Elegant.Ui.Label();
            this.tabProps.SuspendLayout();
            this.tabItemlist.SuspendLayout();
            this.listView1.SuspendLayout();
            this.tabpageacc.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(578, 33);

            // 
            // tabControl1
            // 
            this.tabControl.Location = new System.Drawing.Point(6, 39);
            this.tabControl.Name = "tabControl1";
            this.tabControl.SelectedTabPage = this.tabProps;
            this.tabControl.Size = new System.Drawing.Size(560, 205);
            this.tabControl.TabIndex = 16;
            this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabItemlist,
            this.tabProps,
            this.tabpageacc});
            this.tabControl.Text = "tabControl1";

                        // 
                        // tabProps
                        // 
                        this.tabProps.ActiveControl = null;
                        this.tabProps.Controls.Add(this.label3);
                        this.tabProps.Controls.Add(this.label1);
                        this.tabProps.Controls.Add(this.fTxtCode);
                        this.tabProps.Controls.Add(this.fTxtName);
                        this.tabProps.KeyTip = null;
                        this.tabProps.Name = "tabProps";
                        this.tabProps.Size = new System.Drawing.Size(558, 183);
                        this.tabProps.TabIndex = 1;
                        this.tabProps.Text = "tabProps";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "LblPhNo";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = "代    号：";
            this.label3.UseVisualThemeForForeground = false;
            // 
                        // label1
                        // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "名    称：";
            this.label1.UseVisualThemeForForeground = false;
            // 
                        // fTxtCode
                        // 
            this.fTxtCode.BackColor = System.Drawing.Color.White;
            this.fTxtCode.DataType = teldeVex.FieldDataType.Text;
            this.fTxtCode.FormatString = "";
            this.fTxtCode.Label = "名    称：";
            this.fTxtCode.Location = new System.Drawing.Point(81, 35);
            this.fTxtCode.Mandatory = true;
            this.fTxtCode.MaxLength = 50;
            this.fTxtCode.Name = "fTxtName";
            this.fTxtCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fTxtCode.Size = new System.Drawing.Size(158, 20);
            this.fTxtCode.TabIndex = 1;
                        // 
                        // fTxtName
                        // 
            this.fTxtName.BackColor = System.Drawing.Color.White;
            this.fTxtName.DataType = teldeVex.FieldDataType.Text;
            this.fTxtName.FormatString = "";
            this.fTxtName.Label = "代    号：";
            this.fTxtName.Location = new System.Drawing.Point(81, 8);
            this.fTxtName.Mandatory = true;
            this.fTxtName.MaxLength = 15;
            this.fTxtName.Name = "fTxtCode";
            this.fTxtName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fTxtName.Size = new System.Drawing.Size(96, 20);
            this.fTxtName.TabIndex = 0;
                        // 
                        // tabItemlist
                        // 
                        this.tabItemlist.ActiveControl = null;
                        this.tabItemlist.Controls.Add(this.listView1);
                        this.tabItemlist.KeyTip = null;
                        this.tabItemlist.Name = "tabItemlist";
                        this.tabItemlist.Size = new System.Drawing.Size(558, 183);
                        this.tabItemlist.TabIndex = 0;
                        this.tabItemlist.Text = "tabItemlist";
                        // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.Transparent;
            this.listView1.ColTypes = null;
            this.listView1.Columns = null;
            this.listView1.Controls.Add(this.LView1);
            this.listView1.Controls.Add(this.LView2);
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.LocTitles = null;
            this.listView1.Name = "listView1";
            this.listView1.ShowContextMenu = false;
            this.listView1.Size = new System.Drawing.Size(558, 183);
            this.listView1.TabIndex = 2;
            this.listView1.Titles = null;
            // 
            // LView1
            // 
            this.LView1.BackColor = System.Drawing.Color.GhostWhite;
            this.LView1.FullRowSelect = true;
            this.LView1.GridLines = true;
            this.LView1.HideSelection = false;
            this.LView1.Location = new System.Drawing.Point(0, 51);
            this.LView1.Name = "LView1";
            this.LView1.Size = new System.Drawing.Size(554, 220);
            this.LView1.TabIndex = 1;
            this.LView1.Tag = "8888";
            this.LView1.UseCompatibleStateImageBehavior = false;
            this.LView1.View = System.Windows.Forms.View.Details;
            this.LView1.VirtualMode = true;
            // 
            // LView2
            // 
            this.LView2.BackColor = System.Drawing.Color.GhostWhite;
            this.LView2.FullRowSelect = true;
            this.LView2.GridLines = true;
            this.LView2.HideSelection = false;
            this.LView2.Location = new System.Drawing.Point(0, 51);
            this.LView2.Name = "LView2";
            this.LView2.Size = new System.Drawing.Size(554, 220);
            this.LView2.TabIndex = 1;
            this.LView2.Tag = "8888";
            this.LView2.UseCompatibleStateImageBehavior = false;
            this.LView2.View = System.Windows.Forms.View.Details;
            this.LView2.VirtualMode = true;

            // 
            // tabpageacc
            // 
            this.tabpageacc.ActiveControl = null;
            this.tabpageacc.Controls.Add(this.fTxtRemark);
            this.tabpageacc.KeyTip = null;
            this.tabpageacc.Name = "tabpageacc";
            this.tabpageacc.Size = new System.Drawing.Size(558, 183);
            this.tabpageacc.TabIndex = 2;
            this.tabpageacc.Text = "备注";
            // 
            // fTxtRemark
            // 
            this.fTxtRemark.BackColor = System.Drawing.Color.White;
            this.fTxtRemark.DataType = teldeVex.FieldDataType.Text;
            this.fTxtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTxtRemark.FormatString = "";
            this.fTxtRemark.Label = "备注";
            this.fTxtRemark.Location = new System.Drawing.Point(0, 0);
            this.fTxtRemark.Mandatory = false;
            this.fTxtRemark.MaxLength = 500;
            this.fTxtRemark.Multiline = true;
            this.fTxtRemark.Name = "fTxtRemark";
            this.fTxtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fTxtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fTxtRemark.Size = new System.Drawing.Size(558, 183);
            this.fTxtRemark.TabIndex = 3;
            // 
            // lblRemark
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.label2.Name = "lblRemark";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "代    号：";
            // 
            // BudgetCodeForm
            // 
            this.ClientSize = new System.Drawing.Size(578, 278);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BudgetCodeForm";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "预算代码";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabProps.ResumeLayout(false);
            this.tabProps.PerformLayout();
            this.tabItemlist.ResumeLayout(false);
            this.listView1.ResumeLayout(false);
            this.tabpageacc.ResumeLayout(false);
            this.tabpageacc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
