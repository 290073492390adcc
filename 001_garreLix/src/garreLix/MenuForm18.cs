/*
 * Tax master editing form. On load it configures the list view from string-table entries, sets the
 * initial focus and starts a new record. AfterEdit fills the debit and credit account pickers for
 * the record identified by curtab.ID. Each picker's dropdown handler writes the chosen account's
 * name into the combo and its id into a hidden label, so the visible name and the stored id stay
 * paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
    public sealed class MenuForm18 : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabBook;
        private Elegant.Ui.TabPage tabbkData;
        private teldeVex.VALRARIXTextBox txtbkNarrate;
        private teldeVex.VALRARIXTextBox txtbkRate;
        private teldeVex.VALRARIXTextBox txtbkCode;
        private Elegant.Ui.Label lblbkNarr;
        private Elegant.Ui.Label lblbkRate;
        private Elegant.Ui.Label lblbkCode;
        private Elegant.Ui.TabPage tabbkList;
        private VALRARIXListView lvbkList;
        private Elegant.Ui.TabPage tabbkRemark;
        private teldeVex.VALRARIXDateTimePicker dtpbkEffect;
        private Elegant.Ui.Label lblbkEffect;
        private Elegant.Ui.GroupBox grpBank;
        private teldeVex.VALRARIXCustComboBox cboCrAcc;
        private teldeVex.VALRARIXCustComboBox cboDbAcc;
        private Elegant.Ui.Label lblCr;
        private Elegant.Ui.Label lblDr;
        private teldeVex.VALRARIXTextBox txtbkRemark;
        private teldeVex.VALRARIXLabel lblCraccID;
        private teldeVex.VALRARIXLabel lblDbaccID;
        private Elegant.Ui.Label label10;
        /// <summary>
        /// Controls must exist before anything else runs, so InitializeComponent comes first. The
        /// remaining fields are inherited. curtab starts as an empty TaxMaster whose ID later
        /// drives AfterEdit.
        /// </summary>
        public MenuForm18()
        {
            InitializeComponent();
            this.screenid = 18;
            curtab = new TaxMaster();
            DeleteTables = StringTable.elf(1330947128);
            DeleteDepends = StringTable.elf(1330947144);
            DeleteTitles = StringTable.elf(1330947289);
        }
        private void frmbk_Load(object sender, EventArgs e)
        {
            lvbkList.Titles = StringTable.elf(1330947993);
            lvbkList.Columns = StringTable.elf(1330948041);
            lvbkList.ColSeq = StringTable.elf(1331099603);
            lvbkList.NoFormats = StringTable.elf(1330948069);
            // The third argument joins a string-table fragment with the company id, so the list
            // holds only the current company's rows.
            lvbkList.Init(StringTable.elf(1330947128), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331070041));
            focusctrl = txtbkCode;
            lvItemIndex = 3;
            New();
            tabBook.SelectFirstTab();
        }

        /// <summary>
        /// Reads the record's debit and credit account ids and opens each account to get its name.
        /// It then puts the id in the hidden label and the name in the combo. The same Account
        /// instance is reused for both lookups.
        /// </summary>
        public void AfterEdit()
        {
            TaxMaster obj = new TaxMaster();
            Account account = new Account();
            obj.Open(curtab.ID);
            int ccid = obj.dbaccid;
            account.Open(ccid);
            lblDbaccID.Text = ccid.ToString();
            cboDbAcc.Text = account.accname;

            obj.Open(curtab.ID);
            int pcid = obj.craccid;
            account.Open(pcid);
            lblCraccID.Text = pcid.ToString();
            cboCrAcc.Text = account.accname;
        }

        public void Print()
        {
            ReportPrinter.PrintTaxMasterReport();
        }

        private void cboDbAcc_CustomDropDown(object sender)
        {
            // A null result means no selection, so both controls keep their values. When rows are
            // returned, only the first one is used.
            DataRow[] r = Account.ShowList(cboDbAcc);
            if (r != null)
            {
                cboDbAcc.Text = r[0]["accname"].ToString();
                lblDbaccID.Text = r[0]["accid"].ToString();
            }
        }

        private void cboCrAcc_CustomDropDown(object sender)
        {
            DataRow[] r = Account.ShowList(cboCrAcc);
            if (r != null)
            {
                cboCrAcc.Text = r[0]["accname"].ToString();
                lblCraccID.Text = r[0]["accid"].ToString();
            }
        }
        #region Designer generated code
        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base form clean
        /// up.
        /// </summary>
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
            this.tabBook = new Elegant.Ui.TabControl();
            this.tabbkData = new Elegant.Ui.TabPage();
            this.lblCraccID = new teldeVex.VALRARIXLabel();
            this.lblDbaccID = new teldeVex.VALRARIXLabel();
            this.grpBank = new Elegant.Ui.GroupBox();
            this.cboCrAcc = new teldeVex.VALRARIXCustComboBox();
            this.cboDbAcc = new teldeVex.VALRARIXCustComboBox();
            this.lblCr = new Elegant.Ui.Label();
            this.lblDr = new Elegant.Ui.Label();
            this.dtpbkEffect = new teldeVex.VALRARIXDateTimePicker();
            this.txtbkRate = new teldeVex.VALRARIXTextBox();
            this.txtbkNarrate = new teldeVex.VALRARIXTextBox();
            this.txtbkCode = new teldeVex.VALRARIXTextBox();
            this.lblbkEffect = new Elegant.Ui.Label();
            this.lblbkNarr = new Elegant.Ui.Label();
            this.label10 = new Elegant.Ui.Label();
            this.lblbkCode = new Elegant.Ui.Label();
            this.tabbkList = new Elegant.Ui.TabPage();
            this.lvbkList = new garreLix.VALRARIXListView();
            this.tabbkRemark = new Elegant.Ui.TabPage();
            this.txtbkRemark = new teldeVex.VALRARIXTextBox();
            this.lblbkRate = new Elegant.Ui.Label();
            this.tabbkData.SuspendLayout();
            this.grpBank.SuspendLayout();
            this.tabbkList.SuspendLayout();
            this.tabbkRemark.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(583, 33);
            // 
            // tabBook
            // 
            this.tabBook.Location = new System.Drawing.Point(9, 40);
            this.tabBook.Name = "tabBook";
            this.tabBook.SelectedTabPage = this.tabbkData;
            this.tabBook.Size = new System.Drawing.Size(568, 230);
            this.tabBook.TabIndex = 16;
            this.tabBook.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabbkList,
            this.tabbkData,
            this.tabbkRemark});
            this.tabBook.Text = "tabControl1";
            // 
            // tabbkData
            // 
            this.tabbkData.ActiveControl = null;
            this.tabbkData.Controls.Add(this.lblCraccID);
            this.tabbkData.Controls.Add(this.lblDbaccID);
            this.tabbkData.Controls.Add(this.grpBank);
            this.tabbkData.Controls.Add(this.dtpbkEffect);
            this.tabbkData.Controls.Add(this.txtbkRate);
            this.tabbkData.Controls.Add(this.txtbkNarrate);
            this.tabbkData.Controls.Add(this.txtbkCode);
            this.tabbkData.Controls.Add(this.lblbkEffect);
            this.tabbkData.Controls.Add(this.lblbkNarr);
            this.tabbkData.Controls.Add(this.label10);
            this.tabbkData.Controls.Add(this.lblbkCode);
            this.tabbkData.KeyTip = null;
            this.tabbkData.Name = "tabbkData";
            this.tabbkData.Size = new System.Drawing.Size(566, 208);
            this.tabbkData.TabIndex = 1;
            this.tabbkData.Text = "Tax Master";
            // 
            // lblCraccID
            // 
            this.lblCraccID.AutoSize = true;
            this.lblCraccID.Location = new System.Drawing.Point(396, 138);
            this.lblCraccID.Name = "lblCraccID";
            this.lblCraccID.Size = new System.Drawing.Size(53, 14);
            this.lblCraccID.TabIndex = 5;
            this.lblCraccID.Text = "valrarixLabel2";
            this.lblCraccID.Visible = false;
            // 
            // lblDbaccID
            // 
            this.lblDbaccID.AutoSize = true;
            this.lblDbaccID.Location = new System.Drawing.Point(396, 108);
            this.lblDbaccID.Name = "lblDbaccID";
            this.lblDbaccID.Size = new System.Drawing.Size(53, 14);
            this.lblDbaccID.TabIndex = 4;
            this.lblDbaccID.Text = "valrarixLabel1";
            this.lblDbaccID.Visible = false;
            // 
            // grpBank
            // 
            this.grpBank.Controls.Add(this.cboCrAcc);
            this.grpBank.Controls.Add(this.cboDbAcc);
            this.grpBank.Controls.Add(this.lblCr);
            this.grpBank.Controls.Add(this.lblDr);
            this.grpBank.Id = "0d932720-b8dc-4414-8820-8560c8063f24";
            this.grpBank.Location = new System.Drawing.Point(10, 127);
            this.grpBank.Name = "grpBank";
            this.grpBank.Size = new System.Drawing.Size(283, 74);
            this.grpBank.TabIndex = 4;
            this.grpBank.Text = "groupBox1";
            this.grpBank.UseVisualThemeForForeground = false;
            this.grpBank.Visible = false;
            // 
            // cboCrAcc
            // 
            this.cboCrAcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboCrAcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCrAcc.BackColor = System.Drawing.Color.White;
            this.cboCrAcc.DataType = teldeVex.FieldDataType.VALRARIXString;
            this.cboCrAcc.FormattingEnabled = true;
            this.cboCrAcc.Label = null;
            this.cboCrAcc.Location = new System.Drawing.Point(88, 45);
            this.cboCrAcc.Mandatory = false;
            this.cboCrAcc.Name = "cboCrAcc";
            this.cboCrAcc.ReadOnly = false;
            this.cboCrAcc.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboCrAcc.Size = new System.Drawing.Size(179, 22);
            this.cboCrAcc.TabIndex = 6;
            this.cboCrAcc.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboCrAcc_CustomDropDown);
            // 
            // cboDbAcc
            // 
            this.cboDbAcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboDbAcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDbAcc.BackColor = System.Drawing.Color.White;
            this.cboDbAcc.DataType = teldeVex.FieldDataType.VALRARIXString;
            this.cboDbAcc.FormattingEnabled = true;
            this.cboDbAcc.Label = null;
            this.cboDbAcc.Location = new System.Drawing.Point(88, 16);
            this.cboDbAcc.Mandatory = false;
            this.cboDbAcc.Name = "cboDbAcc";
            this.cboDbAcc.ReadOnly = false;
            this.cboDbAcc.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboDbAcc.Size = new System.Drawing.Size(179, 22);
            this.cboDbAcc.TabIndex = 5;
            this.cboDbAcc.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboDbAcc_CustomDropDown);
            // 
            // lblCr
            // 
            this.lblCr.BackColor = System.Drawing.Color.Transparent;
            this.lblCr.Location = new System.Drawing.Point(9, 49);
            this.lblCr.Name = "lblCr";
            this.lblCr.Size = new System.Drawing.Size(71, 14);
            this.lblCr.TabIndex = 4;
            this.lblCr.Text = "lblCr";
            this.lblCr.UseVisualThemeForForeground = false;
            // 
            // lblDr
            // 
            this.lblDr.BackColor = System.Drawing.Color.Transparent;
            this.lblDr.Location = new System.Drawing.Point(9, 20);
            this.lblDr.Name = "lblDr";
            this.lblDr.Size = new System.Drawing.Size(68, 14);
            this.lblDr.TabIndex = 4;
            this.lblDr.Text = "Debit Account";
            this.lblDr.UseVisualThemeForForeground = false;
            // 
            // dtpbkEffect
            // 
            this.dtpbkEffect.BackColor = System.Drawing.Color.White;
            this.dtpbkEffect.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpbkEffect.Label = null;
            this.dtpbkEffect.Location = new System.Drawing.Point(92, 89);
            this.dtpbkEffect.Mandatory = false;
            this.dtpbkEffect.Name = "dtpbkEffect";
            this.dtpbkEffect.ReadOnly = false;
            this.dtpbkEffect.Size = new System.Drawing.Size(93, 20);
            this.dtpbkEffect.TabIndex = 3;
            // 
            // txtbkRate
            // 
            this.txtbkRate.BackColor = System.Drawing.Color.White;
            this.txtbkRate.DataType = teldeVex.FieldDataType.VALRARIXInt;
            this.txtbkRate.FormatString = "";
            this.txtbkRate.Label = "Rate";
            this.txtbkRate.Location = new System.Drawing.Point(92, 62);
            this.txtbkRate.Mandatory = true;
            this.txtbkRate.Name = "txtbkRate";
            this.txtbkRate.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtbkRate.Size = new System.Drawing.Size(47, 20);
            this.txtbkRate.TabIndex = 2;
            // 
            // txtbkNarrate
            // 
            this.txtbkNarrate.BackColor = System.Drawing.Color.White;
            this.txtbkNarrate.DataType = teldeVex.FieldDataType.VALRARIXString;
            this.txtbkNarrate.FormatString = "";
            this.txtbkNarrate.Label = "Narration";
            this.txtbkNarrate.Location = new System.Drawing.Point(92, 35);
            this.txtbkNarrate.Mandatory = true;
            this.txtbkNarrate.MaxLength = 50;
            this.txtbkNarrate.Name = "txtbkNarrate";
            this.txtbkNarrate.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtbkNarrate.Size = new System.Drawing.Size(201, 20);
            this.txtbkNarrate.TabIndex = 1;
            // 
            // txtbkCode
            // 
            this.txtbkCode.BackColor = System.Drawing.Color.White;
            this.txtbkCode.DataType = teldeVex.FieldDataType.VALRARIXString;
            this.txtbkCode.FormatString = "";
            this.txtbkCode.Label = "Narration";
            this.txtbkCode.Location = new System.Drawing.Point(92, 8);
            this.txtbkCode.Mandatory = true;
            this.txtbkCode.MaxLength = 15;
            this.txtbkCode.Name = "txtbkCode";
            this.txtbkCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtbkCode.Size = new System.Drawing.Size(76, 20);
            this.txtbkCode.TabIndex = 0;
            // 
            // lblbkEffect
            // 
            this.lblbkEffect.BackColor = System.Drawing.Color.Transparent;
            this.lblbkEffect.Location = new System.Drawing.Point(10, 93);
            this.lblbkEffect.Name = "lblbkEffect";
            this.lblbkEffect.Size = new System.Drawing.Size(77, 14);
            this.lblbkEffect.TabIndex = 0;
            this.lblbkEffect.Text = "Effect Date";
            this.lblbkEffect.UseVisualThemeForForeground = false;
            // 
            // lblbkNarr
            // 
            this.lblbkNarr.BackColor = System.Drawing.Color.Transparent;
            this.lblbkNarr.Location = new System.Drawing.Point(10, 67);
            this.lblbkNarr.Name = "lblbkNarr";
            this.lblbkNarr.Size = new System.Drawing.Size(44, 14);
            this.lblbkNarr.TabIndex = 0;
            this.lblbkNarr.Text = "Rate";
            this.lblbkNarr.UseVisualThemeForForeground = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(10, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "Narration";
            this.label10.UseVisualThemeForForeground = false;
            // 
            // lblbkCode
            // 
            this.lblbkCode.BackColor = System.Drawing.Color.Transparent;
            this.lblbkCode.Location = new System.Drawing.Point(10, 39);
            this.lblbkCode.Name = "lblbkCode";
            this.lblbkCode.Size = new System.Drawing.Size(49, 14);
            this.lblbkCode.TabIndex = 0;
            this.lblbkCode.Text = "Narration";
            this.lblbkCode.UseVisualThemeForForeground = false;
            // 
            // tabbkList
            // 
            this.tabbkList.ActiveControl = null;
            this.tabbkList.Controls.Add(this.lvbkList);
            this.tabbkList.KeyTip = null;
            this.tabbkList.Name = "tabbkList";
            this.tabbkList.Size = new System.Drawing.Size(566, 208);
            this.tabbkList.TabIndex = 0;
            this.tabbkList.Text = "<u>L</u>ist";
            // 
            // lvbkList
            // 
            this.lvbkList.BackColor = System.Drawing.Color.Transparent;
            this.lvbkList.ColTypes = null;
            this.lvbkList.Columns = null;
            this.lvbkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvbkList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lvbkList.Location = new System.Drawing.Point(0, 0);
            this.lvbkList.LocTitles = null;
            this.lvbkList.Name = "lvbkList";
            this.lvbkList.ShowContextMenu = false;
            this.lvbkList.Size = new System.Drawing.Size(566, 208);
            this.lvbkList.TabIndex = 0;
            this.lvbkList.Titles = null;
            // 
            // tabbkRemark
            // 
            this.tabbkRemark.ActiveControl = null;
            this.tabbkRemark.Controls.Add(this.txtbkRemark);
            this.tabbkRemark.KeyTip = null;
            this.tabbkRemark.Name = "tabbkRemark";
            this.tabbkRemark.Size = new System.Drawing.Size(566, 208);
            this.tabbkRemark.TabIndex = 2;
            this.tabbkRemark.Text = "<u>R</u>emark";
            // 
            // txtbkRemark
            // 
            this.txtbkRemark.BackColor = System.Drawing.Color.White;
            this.txtbkRemark.DataType = teldeVex.FieldDataType.VALRARIXString;
            this.txtbkRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbkRemark.FormatString = "";
            this.txtbkRemark.Label = null;
            this.txtbkRemark.Location = new System.Drawing.Point(0, 0);
            this.txtbkRemark.Mandatory = false;
            this.txtbkRemark.MaxLength = 500;
            this.txtbkRemark.Multiline = true;
            this.txtbkRemark.Name = "txtbkRemark";
            this.txtbkRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbkRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtbkRemark.Size = new System.Drawing.Size(566, 208);
            this.txtbkRemark.TabIndex = 0;
            // 
            // lblbkRate
            // 
            this.lblbkRate.BackColor = System.Drawing.Color.Transparent;
            this.lblbkRate.Location = new System.Drawing.Point(10, 10);
            this.lblbkRate.Name = "lblbkRate";
            this.lblbkRate.Size = new System.Drawing.Size(46, 13);
            this.lblbkRate.TabIndex = 0;
            this.lblbkRate.Text = "Narration";
            // 
            // MenuForm18
            // 
            this.ClientSize = new System.Drawing.Size(583, 300);
            this.Controls.Add(this.tabBook);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "bookform";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "TaxMaster";
            this.Load += new System.EventHandler(this.frmbk_Load);
            this.Controls.SetChildIndex(this.tabBook, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabbkData.ResumeLayout(false);
            this.tabbkData.PerformLayout();
            this.grpBank.ResumeLayout(false);
            this.grpBank.PerformLayout();
            this.tabbkList.ResumeLayout(false);
            this.tabbkRemark.ResumeLayout(false);
            this.tabbkRemark.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
