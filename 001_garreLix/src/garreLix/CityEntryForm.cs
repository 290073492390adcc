/*
 * Provides a Windows Forms screen for entering city records, built on BaseForm with a list tab, an
 * entry tab and a remarks tab. The constructor names the City record and table. The Load handler
 * passes that table name to the list view, sets its columns and starts a new entry. The country
 * combo box fills its code, description and hidden country label from a row picked in a list, or,
 * when Enter is pressed, from a query by the typed code. Print passes straight to the general
 * report printer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using garlaTecBiz;
using garlaTecBiz.Sys;
using garlaTecBiz.Sale;

using teldeVex;
using garreLix.Utility;

namespace garreLix
{
	public sealed class CityEntryForm : BaseForm
	{
		#region " Windows Form Designer generated code "

		public CityEntryForm() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add any constructor code after InitializeComponent call
			screenid = 1;
			curtab = new City();
			// The same table name is passed to lstvw.Init on load, so the list and this setting
			// stay tied together.
			DeleteTables = "City";
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool p)
		{
			if (p) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(p);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		internal Elegant.Ui.TabControl tabCtrl;
        internal Elegant.Ui.TabPage tab1; //Listview
        internal VALRARIXListView lstvw;
        internal Elegant.Ui.TabPage tab2;
        internal Elegant.Ui.Label lblCode;
        internal VALRARIXTextBox txtCode;
        internal Elegant.Ui.Label lblCountry;
        internal Elegant.Ui.Label lblState;
        internal VALRARIXTextBox txtLandTax;
        internal Elegant.Ui.Label lblCity;
        internal VALRARIXTextBox txtCity;
        internal VALRARIXCustComboBox cbCountry;
        internal VALRARIXLabel lblCountryName;
        internal Elegant.Ui.TabPage tab3;
        internal VALRARIXTextBox txtRemarks;
        internal Elegant.Ui.Label lblName;
        internal VALRARIXTextBox txtCountryDesc;
		//Required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		
		#region "	Form "
		
		private void InitializeComponent()
		{
            this.tabCtrl = new Elegant.Ui.TabControl();
            this.tab2 = new Elegant.Ui.TabPage();
            this.txtCountryDesc = new teldeVex.VALRARIXTextBox();
            this.lblName = new Elegant.Ui.Label();
            this.lblCountryName = new teldeVex.VALRARIXLabel();
            this.cbCountry = new teldeVex.VALRARIXCustComboBox();
            this.lblCountry = new Elegant.Ui.Label();
            this.lblState = new Elegant.Ui.Label();
            this.lblCity = new Elegant.Ui.Label();
            this.txtLandTax = new teldeVex.VALRARIXTextBox();
            this.txtCity = new teldeVex.VALRARIXTextBox();
            this.txtCode = new teldeVex.VALRARIXTextBox();
            this.tab1 = new Elegant.Ui.TabPage();
            this.lstvw = new garreLix.VALRARIXListView();
            this.tab3 = new Elegant.Ui.TabPage();
            this.txtRemarks = new teldeVex.VALRARIXTextBox();
            this.lblCode = new Elegant.Ui.Label();
            this.tab2.SuspendLayout();
            this.tab1.SuspendLayout();
            this.tab3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(585, 33);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Location = new System.Drawing.Point(7, 41);
            this.tabCtrl.Name = "tabGen";
            this.tabCtrl.SelectedTabPage = this.tab2;
            this.tabCtrl.Size = new System.Drawing.Size(571, 320);
            this.tabCtrl.TabIndex = 16;
            this.tabCtrl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tab1,
            this.tab2,
            this.tab3});
            this.tabCtrl.Text = "tabCtrl";
            // 
            // tab2
            // 
            this.tab2.ActiveControl = null;
            this.tab2.Controls.Add(this.txtCountryDesc);
            this.tab2.Controls.Add(this.lblName);
            this.tab2.Controls.Add(this.lblCountryName);
            this.tab2.Controls.Add(this.cbCountry);
            this.tab2.Controls.Add(this.lblCountry);
            this.tab2.Controls.Add(this.lblState);
            this.tab2.Controls.Add(this.lblCity);
            this.tab2.Controls.Add(this.txtLandTax);
            this.tab2.Controls.Add(this.txtCity);
            this.tab2.Controls.Add(this.txtCode);
            this.tab2.KeyTip = null;
            this.tab2.Name = "tab2";
            this.tab2.Size = new System.Drawing.Size(569, 298);
            this.tab2.TabIndex = 1;
            this.tab2.Text = "tab2";
            // 
            // txtCountryDesc
            // 
            this.txtCountryDesc.BackColor = System.Drawing.Color.White;
            this.txtCountryDesc.DataType = teldeVex.FieldDataType.Text;
            this.txtCountryDesc.FormatString = "";
            this.txtCountryDesc.Label = "Description";
            this.txtCountryDesc.Location = new System.Drawing.Point(179, 62);
            this.txtCountryDesc.Mandatory = false;
            this.txtCountryDesc.MaxLength = 0;
            this.txtCountryDesc.Name = "txtCountryDesc";
            this.txtCountryDesc.ReadOnly = true;
            this.txtCountryDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtCountryDesc.Size = new System.Drawing.Size(183, 20);
            this.txtCountryDesc.TabIndex = 3;
            this.txtCountryDesc.TabStop = false;
            this.txtCountryDesc.Text = "valrarixTextBox1";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(9, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 14);
            this.lblName.TabIndex = 25;
            this.lblName.Text = "Code";
            this.lblName.UseVisualThemeForForeground = false;
            // 
            // lblCountryName
            // 
            this.lblCountryName.AutoSize = true;
            this.lblCountryName.Location = new System.Drawing.Point(397, 147);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(39, 14);
            this.lblCountryName.TabIndex = 24;
            this.lblCountryName.Text = "country";
            this.lblCountryName.Visible = false;
            // 
            // cbCountry
            // 
            this.cbCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCountry.BackColor = System.Drawing.Color.White;
            this.cbCountry.DataType = teldeVex.FieldDataType.Text;
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Label = "Country";
            this.cbCountry.Location = new System.Drawing.Point(102, 61);
            this.cbCountry.Mandatory = true;
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.ReadOnly = false;
            this.cbCountry.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cbCountry.Size = new System.Drawing.Size(72, 22);
            this.cbCountry.TabIndex = 2;
            this.cbCountry.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cbCountry_SelectByEnter);
            this.cbCountry.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cbCountry_Enter);
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(9, 64);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(86, 14);
            this.lblCountry.TabIndex = 20;
            this.lblCountry.Text = "Country";
            this.lblCountry.UseVisualThemeForForeground = false;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(9, 37);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(57, 14);
            this.lblState.TabIndex = 20;
            this.lblState.Text = "Territory";
            this.lblState.UseVisualThemeForForeground = false;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(9, 92);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(57, 14);
            this.lblCity.TabIndex = 20;
            this.lblCity.Text = "Description";
            this.lblCity.UseVisualThemeForForeground = false;
            this.lblCity.Visible = false;
            // 
            // txtLandTax
            // 
            this.txtLandTax.BackColor = System.Drawing.Color.White;
            this.txtLandTax.DataType = teldeVex.FieldDataType.Text;
            this.txtLandTax.FormatString = "";
            this.txtLandTax.Label = "Territory";
            this.txtLandTax.Location = new System.Drawing.Point(102, 34);
            this.txtLandTax.Mandatory = true;
            this.txtLandTax.MaxLength = 0;
            this.txtLandTax.Name = "fldstatename";
            this.txtLandTax.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtLandTax.Size = new System.Drawing.Size(138, 20);
            this.txtLandTax.TabIndex = 1;
            // 
            // txtCity
            // 
            this.txtCity.BackColor = System.Drawing.Color.White;
            this.txtCity.DataType = teldeVex.FieldDataType.Text;
            this.txtCity.FormatString = "";
            this.txtCity.Label = "Description";
            this.txtCity.Location = new System.Drawing.Point(102, 89);
            this.txtCity.Mandatory = false;
            this.txtCity.MaxLength = 0;
            this.txtCity.Name = "txtCity";
            this.txtCity.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtCity.Size = new System.Drawing.Size(102, 20);
            this.txtCity.TabIndex = 2;
            this.txtCity.Visible = false;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.DataType = teldeVex.FieldDataType.Text;
            this.txtCode.FormatString = "";
            this.txtCode.Label = "Code";
            this.txtCode.Location = new System.Drawing.Point(102, 8);
            this.txtCode.Mandatory = true;
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "fldcityname";
            this.txtCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtCode.Size = new System.Drawing.Size(72, 20);
            this.txtCode.TabIndex = 0;
            // 
            // tab1
            // 
            this.tab1.ActiveControl = null;
            this.tab1.Controls.Add(this.lstvw);
            this.tab1.KeyTip = null;
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(569, 298);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "tab1";
            // 
            // lstvw
            // 
            this.lstvw.BackColor = System.Drawing.Color.Transparent;
            this.lstvw.ColTypes = null;
            this.lstvw.Columns = null;
            this.lstvw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstvw.Location = new System.Drawing.Point(0, 0);
            this.lstvw.LocTitles = null;
            this.lstvw.Name = "lvBrowse";
            this.lstvw.ShowContextMenu = false;
            this.lstvw.Size = new System.Drawing.Size(569, 298);
            this.lstvw.TabIndex = 0;
            this.lstvw.Titles = null;
            // 
            // tab3
            // 
            this.tab3.ActiveControl = null;
            this.tab3.Controls.Add(this.txtRemarks);
            this.tab3.KeyTip = null;
            this.tab3.Name = "tab3";
            this.tab3.Size = new System.Drawing.Size(569, 298);
            this.tab3.TabIndex = 2;
            this.tab3.Text = "REMARKS";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.DataType = teldeVex.FieldDataType.Text;
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.FormatString = "";
            this.txtRemarks.Label = null;
            this.txtRemarks.Location = new System.Drawing.Point(0, 0);
            this.txtRemarks.Mandatory = false;
            this.txtRemarks.MaxLength = 500;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtRemarks.Size = new System.Drawing.Size(569, 298);
            this.txtRemarks.TabIndex = 5;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(57, 13);
            this.lblCode.TabIndex = 20;
            this.lblCode.Text = "Code";
            this.lblCode.UseVisualThemeForForeground = false;
            // 
            // CityEntryForm
            // 
            this.ClientSize = new System.Drawing.Size(585, 389);
            this.Controls.Add(this.tabCtrl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CityEntryForm";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "City";
            this.Load += new System.EventHandler(this.CityEntryForm_Load);
            this.Controls.SetChildIndex(this.tabCtrl, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.tab1.ResumeLayout(false);
            this.tab3.ResumeLayout(false);
            this.tab3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		#endregion

        #endregion

        #region "	Methods	"

        private void CityEntryForm_Load(object sender, System.EventArgs e)
        {
            // Each caption is followed by its column width, matched by position to the names in
            // Columns.
            lstvw.Titles = "Code,100,Territory,150,Id,0";
            // Titles and ColSeq list the same visible columns in the same order; the hidden id
            // comes last.
            lstvw.Columns = "cityname,statename,cityid";

            lstvw.ColSeq = "cityname,statename";

            lstvw.Init(DeleteTables, "", AccessRight);

            focusctrl = txtCode;
            New();

            tabCtrl.SelectFirstTab();

            tab1.Text = "List";
        }

		private void cbCountry_Enter(object sender)
		{
			DataRow[] DR = States.ShowList(cbCountry);
			
			// A null result means no row was picked; when rows come back, only the first one is
			// used.
			if (null != DR)
			{
				cbCountry.Text = DR[0]["Code"].ToString();
				txtCountryDesc.Text = DR[0]["Description"].ToString();
                lblCountryName.Text = DR[0]["country"].ToString();
			}
		}

        private void cbCountry_SelectByEnter()
        {
            if (cbCountry.Text != string.Empty)
            {
                DataRow CRow = null;
                // Single quotes in the typed code are doubled so they stay inside the SQL string
                // literal, and the company filter is appended after the code.
                CRow = SQLQuery.GetRow(SQLString.GetCountryByCode + cbCountry.Text.Replace("'", "''") + Countries.CompanyFilter(), null);

                if (null != CRow)
                {
                    cbCountry.Text = CRow["Code"].ToString();
                    txtCountryDesc.Text = CRow["Description"].ToString();
                    lblCountryName.Text = CRow["country"].ToString();
                }
                else
                {
                    // With no match the user is warned and the combo is emptied, so an unknown
                    // code is not left in this mandatory field.
                    Msg.Warning("Data Not Available");
                    cbCountry.Focus();
                    cbCountry.Text = string.Empty;
                }
            }
        }

        public new void Print()
        {
            ReportPrinter.PrintGeneralReport();
        }

        #endregion
    }
}
