#pragma warning disable 1591

namespace garreLix
{
	using teldeVex;
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class CountryForm
	{
        private System.ComponentModel.IContainer components = null;

        private Elegant.Ui.TabControl mvDetailArea;
        private Elegant.Ui.TabPage tpList;
        private VALRARIXListView spdxCountryList;

        private Elegant.Ui.TabPage tabPage1;
        private VALRARIXTextBox txtCountryID;
        private VALRARIXTextBox txtCountryName;
        private Elegant.Ui.Label lblCountryNo;
        private Elegant.Ui.Label lblText1;
        private Elegant.Ui.Label lblCountry;

        private Elegant.Ui.TabPage tpRemark;
        private VALRARIXTextBox txt_Remark;
        private VALRARIXComboBox cmbCountryCode;
        private Elegant.Ui.Label lbl_phone;

  
        #region Constructor and Destructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CountryForm()
		{
			this.InitializeComponent();
			
			this.screenid = 3;
			this.curtab = new Country();

            this.DeleteTables = "Country";

            this.DeleteDepends = "Spdx_Personal_State";

			this.DeleteTitles = "国家表";
		}

		/// <summary>
		/// Dispose should free any resource this object owns
		/// </summary>
		protected override void Dispose(bool p)
		{
			if(p)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(p);
		}

		#endregion
        #region Newly Added

        private void InitializeComponent()
        {
            this.mvDetailArea = new Elegant.Ui.TabControl();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.txtCountryID = new teldeVex.VALRARIXTextBox();
            this.txtCountryName = new teldeVex.VALRARIXTextBox();
            this.lblCountryNo = new Elegant.Ui.Label();
            this.lblText1 = new Elegant.Ui.Label();
            this.lblCountry = new Elegant.Ui.Label();
            this.tpList = new Elegant.Ui.TabPage();
            this.spdxCountryList = new garreLix.VALRARIXListView();
            this.tpRemark = new Elegant.Ui.TabPage();
            this.txt_Remark = new teldeVex.VALRARIXTextBox();
            this.cmbCountryCode = new teldeVex.VALRARIXComboBox();
            this.lbl_phone = new Elegant.Ui.Label();
            this.tabPage1.SuspendLayout();
            this.tpList.SuspendLayout();
            this.tpRemark.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(578, 33);
            // 
            // mvDetailArea
            // 
            this.mvDetailArea.BackColor = System.Drawing.Color.Transparent;
            this.mvDetailArea.Location = new System.Drawing.Point(8, 45);
            this.mvDetailArea.Name = "tabGen";
            this.mvDetailArea.SelectedTabPage = this.tabPage1;
            this.mvDetailArea.Size = new System.Drawing.Size(560, 205);
            this.mvDetailArea.TabIndex = 16;
            this.mvDetailArea.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tpList,
            this.tabPage1,
            this.tpRemark});
            this.mvDetailArea.Text = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.cmbCountryCode);
            this.tabPage1.Controls.Add(this.txtCountryName);
            this.tabPage1.Controls.Add(this.txtCountryID);
            this.tabPage1.Controls.Add(this.lblCountryNo);
            this.tabPage1.Controls.Add(this.lblText1);
            this.tabPage1.Controls.Add(this.lblCountry);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(558, 183);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "tabPage1";
            // 
            // txtCountryID
            // 
            this.txtCountryID.BackColor = System.Drawing.Color.White;
            this.txtCountryID.DataType = teldeVex.FieldDataType.String;
            this.txtCountryID.FormatString = string.Empty;
            this.txtCountryID.Label = "国家序号";
            this.txtCountryID.Location = new System.Drawing.Point(86, 8);
            this.txtCountryID.Mandatory = true;
            this.txtCountryID.MaxLength = 15;
            this.txtCountryID.Name = "fldcountrycode";
            this.txtCountryID.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtCountryID.Size = new System.Drawing.Size(89, 20);
            this.txtCountryID.TabIndex = 0;
            // 
            // txtCountryName
            // 
            this.txtCountryName.BackColor = System.Drawing.Color.White;
            this.txtCountryName.DataType = teldeVex.FieldDataType.String;
            this.txtCountryName.FormatString = string.Empty;
            this.txtCountryName.Label = "国家名称";
            this.txtCountryName.Location = new System.Drawing.Point(86, 35);
            this.txtCountryName.Mandatory = true;
            this.txtCountryName.MaxLength = 40;
            this.txtCountryName.Name = "fldcountryname";
            this.txtCountryName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtCountryName.Size = new System.Drawing.Size(181, 20);
            this.txtCountryName.TabIndex = 1;
            // 
            // lblCountryNo
            // 
            this.lblCountryNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCountryNo.Location = new System.Drawing.Point(10, 69);
            this.lblCountryNo.Name = "lbl_CountryNo";
            this.lblCountryNo.Size = new System.Drawing.Size(69, 14);
            this.lblCountryNo.TabIndex = 0;
            this.lblCountryNo.Text = "国家代码";
            this.lblCountryNo.UseVisualThemeForForeground = false;
            this.lblCountryNo.Visible = false;
            // 
            // lblText1
            // 
            this.lblText1.BackColor = System.Drawing.Color.Transparent;
            this.lblText1.Location = new System.Drawing.Point(10, 10);
            this.lblText1.Name = "lbl_CountryID";
            this.lblText1.Size = new System.Drawing.Size(69, 14);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "国家序号";
            this.lblText1.UseVisualThemeForForeground = false;
            // 
            // lblCountry
            // 
            this.lblCountry.BackColor = System.Drawing.Color.Transparent;
            this.lblCountry.Location = new System.Drawing.Point(10, 38);
            this.lblCountry.Name = "lbl_Country";
            this.lblCountry.Size = new System.Drawing.Size(69, 14);
            this.lblCountry.TabIndex = 0;
            this.lblCountry.Text = "国家名称";
            this.lblCountry.UseVisualThemeForForeground = false;
            // 
            // tpList
            // 
            this.tpList.ActiveControl = null;
            this.tpList.Controls.Add(this.spdxCountryList);
            this.tpList.KeyTip = null;
            this.tpList.Name = "tpList";
            this.tpList.Size = new System.Drawing.Size(558, 183);
            this.tpList.TabIndex = 0;
            this.tpList.Text = "tpList";
            // 
            // spdxCountryList
            // 
            this.spdxCountryList.BackColor = System.Drawing.Color.Transparent;
            this.spdxCountryList.ColTypes = null;
            this.spdxCountryList.Columns = null;
            this.spdxCountryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spdxCountryList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spdxCountryList.Location = new System.Drawing.Point(0, 0);
            this.spdxCountryList.LocTitles = null;
            this.spdxCountryList.Name = "lvBrowse";
            this.spdxCountryList.ShowContextMenu = false;
            this.spdxCountryList.Size = new System.Drawing.Size(558, 183);
            this.spdxCountryList.TabIndex = 17;
            this.spdxCountryList.Titles = null;
            // 
            // tpRemark
            // 
            this.tpRemark.ActiveControl = null;
            this.tpRemark.Controls.Add(this.txt_Remark);
            this.tpRemark.KeyTip = null;
            this.tpRemark.Name = "tpRemark";
            this.tpRemark.Size = new System.Drawing.Size(558, 183);
            this.tpRemark.TabIndex = 2;
            this.tpRemark.Text = "备注";
            // 
            // txt_Remark
            // 
            this.txt_Remark.BackColor = System.Drawing.Color.White;
            this.txt_Remark.DataType = teldeVex.FieldDataType.String;
            this.txt_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Remark.FormatString = string.Empty;
            this.txt_Remark.Label = "备注";
            this.txt_Remark.Location = new System.Drawing.Point(0, 0);
            this.txt_Remark.Mandatory = false;
            this.txt_Remark.MaxLength = 500;
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Remark.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txt_Remark.Size = new System.Drawing.Size(558, 183);
            this.txt_Remark.TabIndex = 4;
            // 
            // cmbCountryCode
            // 
            this.cmbCountryCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCountryCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCountryCode.BackColor = System.Drawing.Color.White;
            this.cmbCountryCode.DataType = teldeVex.FieldDataType.String;
            this.cmbCountryCode.FormattingEnabled = true;
            this.cmbCountryCode.Items.AddRange(new object[] {
            "U.S.A",
            "Brunei",
            "Canada",
            "China",
            "Hong Kong",
            "Germany",
            "England",
            "Russia",
            "Taiwan",
            "Thailand"});
            this.cmbCountryCode.Label = null;
            this.cmbCountryCode.Location = new System.Drawing.Point(86, 65);
            this.cmbCountryCode.Mandatory = false;
            this.cmbCountryCode.Name = "txt_CountryCode";
            this.cmbCountryCode.ReadOnly = false;
            this.cmbCountryCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cmbCountryCode.Size = new System.Drawing.Size(247, 22);
            this.cmbCountryCode.TabIndex = 2;
            this.cmbCountryCode.Visible = false;
            //
            // lbl_phone
            // 
            this.lbl_phone.BackColor = System.Drawing.Color.Transparent;
            this.lbl_phone.Location = new System.Drawing.Point(10, 11);
            this.lbl_phone.Name = "lbl_Phone";
            this.lbl_phone.Size = new System.Drawing.Size(67, 13);
            this.lbl_phone.TabIndex = 0;
            this.lbl_phone.Text = "国家序号";
            // 
            // CountryForm
            // 
            this.ClientSize = new System.Drawing.Size(578, 278);
            this.Controls.Add(this.mvDetailArea);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Country";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "国家管理";
            this.Load += new System.EventHandler(this.Country_Load);
            this.Controls.SetChildIndex(this.mvDetailArea, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tpList.ResumeLayout(false);
            this.tpRemark.ResumeLayout(false);
            this.tpRemark.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region Custom Methods


        #region Override methods

        public void Print()
        {
            ReportPrinter.PrintAnalysisReport();
        }
		#endregion Override methods
		#endregion Custom Methods	

    }
}
