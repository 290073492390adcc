/*
 * Category record form on BaseForm, with a list tab, a details tab holding mandatory ID and name
 * boxes, and a free-text remarks tab. The constructor sets the record object, screen number and
 * delete strings. On load, the list columns are set and the list is bound with the current company
 * ID, then New is called and the first tab is shown.
 */
using teldeVex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
    public sealed class EquipCategoryForm : BaseForm
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabControl;
        private Elegant.Ui.TabPage tabList;
        private VALRARIXListView lvCategories;
        private Elegant.Ui.TabPage tabDetails;
        private Elegant.Ui.TabPage tabRemarks;
        private VALRARIXTextBox txtRemarks;
        private Elegant.Ui.Label lblCatName;
        private Elegant.Ui.Label lblCatId;
        private VALRARIXTextBox txtCatName;
        private VALRARIXTextBox txtCatId;

        #endregion

        #region Constructor
        public EquipCategoryForm()
        {
            this.InitializeComponent();
            this.curtab = new EquipCategory();
            this.screenid = 36;
            this.DeleteDepends = StringTable.elf(1331087018);
            this.DeleteTitles = StringTable.elf(1331070315);
            this.DeleteTables = StringTable.elf(1331087018);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no component container was ever created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.tabControl = new Elegant.Ui.TabControl();
            this.tabDetails = new Elegant.Ui.TabPage();
            this.lblCatName = new Elegant.Ui.Label();
            this.lblCatId = new Elegant.Ui.Label();
            this.txtCatName = new VALRARIXTextBox();
            this.txtCatId = new VALRARIXTextBox();
            this.tabList = new Elegant.Ui.TabPage();
            this.lvCategories = new VALRARIXListView();
            this.tabRemarks = new Elegant.Ui.TabPage();
            this.txtRemarks = new VALRARIXTextBox();
            this.tabDetails.SuspendLayout();
            this.tabList.SuspendLayout();
            this.tabRemarks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new Size(581, 33);
            // 
            // tabControl
            // 
            this.tabControl.Location = new Point(4, 41);
            this.tabControl.Name = StringTable.elf(1331062357);
            this.tabControl.SelectedTabPage = this.tabDetails;
            this.tabControl.Size = new Size(572, 214);
            this.tabControl.TabIndex = 16;
            this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
                this.tabList,
                this.tabDetails,
                this.tabRemarks});
            // 
            // tabDetails
            // 
            this.tabDetails.ActiveControl = null;
            this.tabDetails.Controls.Add(this.lblCatName);
            this.tabDetails.Controls.Add(this.lblCatId);
            this.tabDetails.Controls.Add(this.txtCatName);
            this.tabDetails.Controls.Add(this.txtCatId);
            this.tabDetails.KeyTip = null;
            this.tabDetails.Name = StringTable.elf(1331062376);
            this.tabDetails.Size = new Size(570, 192);
            this.tabDetails.TabIndex = 1;
            this.tabDetails.Text = StringTable.elf(1331075601);
            // 
            // lblCatName
            // 
            this.lblCatName.Location = new Point(11, 35);
            this.lblCatName.Name = StringTable.elf(1331046184);
            this.lblCatName.Size = new Size(54, 14);
            this.lblCatName.TabIndex = 19;
            this.lblCatName.Text = StringTable.elf(1331075773);
            // 
            // lblCatId
            // 
            this.lblCatId.Location = new Point(11, 10);
            this.lblCatId.Name = StringTable.elf(1331051140);
            this.lblCatId.Size = new Size(124, 14);
            this.lblCatId.TabIndex = 19;
            this.lblCatId.Text = StringTable.elf(1331087034);
            // 
            // txtCatName
            // 
            this.txtCatName.BackColor = Color.White;
            this.txtCatName.DataType = FieldDataType.String;
            this.txtCatName.FormatString = string.Empty;
            this.txtCatName.Label = StringTable.elf(1331075773);
            this.txtCatName.Location = new Point(140, 32);
            this.txtCatName.Mandatory = true;
            this.txtCatName.MaxLength = 50;
            this.txtCatName.Name = StringTable.elf(1331087064);
            this.txtCatName.SelectedBackColor = Color.LightYellow;
            this.txtCatName.Size = new Size(298, 20);
            this.txtCatName.TabIndex = 1;
            // 
            // txtCatId
            // 
            this.txtCatId.BackColor = Color.White;
            this.txtCatId.DataType = FieldDataType.String;
            this.txtCatId.FormatString = string.Empty;
            this.txtCatId.Label = StringTable.elf(1331087034);
            this.txtCatId.Location = new Point(140, 7);
            this.txtCatId.Mandatory = true;
            this.txtCatId.MaxLength = 15;
            this.txtCatId.Name = StringTable.elf(1331087078);
            this.txtCatId.SelectedBackColor = Color.LightYellow;
            this.txtCatId.Size = new Size(100, 20);
            this.txtCatId.TabIndex = 0;
            // 
            // tabList
            // 
            this.tabList.ActiveControl = null;
            this.tabList.Controls.Add(this.lvCategories);
            this.tabList.KeyTip = null;
            this.tabList.Name = StringTable.elf(1331060803);
            this.tabList.Size = new Size(570, 192);
            this.tabList.TabIndex = 0;
            this.tabList.Text = StringTable.elf(1331085580);
            // 
            // lvCategories
            // 
            this.lvCategories.BackColor = Color.Transparent;
            this.lvCategories.ColTypes = null;
            this.lvCategories.Columns = null;
            this.lvCategories.Dock = DockStyle.Fill;
            this.lvCategories.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lvCategories.Location = new Point(0, 0);
            this.lvCategories.LocTitles = null;
            this.lvCategories.Name = StringTable.elf(1331060816);
            this.lvCategories.ShowContextMenu = false;
            this.lvCategories.Size = new Size(570, 192);
            this.lvCategories.TabIndex = 17;
            this.lvCategories.Titles = null;
            // 
            // tabRemarks
            // 
            this.tabRemarks.ActiveControl = null;
            this.tabRemarks.Controls.Add(this.txtRemarks);
            this.tabRemarks.KeyTip = null;
            this.tabRemarks.Name = StringTable.elf(1331060838);
            this.tabRemarks.Size = new Size(570, 192);
            this.tabRemarks.TabIndex = 2;
            this.tabRemarks.Text = StringTable.elf(1331060855);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = Color.White;
            this.txtRemarks.DataType = FieldDataType.String;
            this.txtRemarks.Dock = DockStyle.Fill;
            this.txtRemarks.FormatString = string.Empty;
            this.txtRemarks.Label = null;
            this.txtRemarks.Location = new Point(0, 0);
            this.txtRemarks.Mandatory = false;
            this.txtRemarks.MaxLength = 500;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = StringTable.elf(1331060875);
            this.txtRemarks.SelectedBackColor = Color.LightYellow;
            this.txtRemarks.Size = new Size(570, 192);
            this.txtRemarks.TabIndex = 0;
            // 
            // EquipCategoryForm
            // 
            this.ClientSize = new Size(581, 282);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331085591);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1331085580);
            this.Load += new EventHandler(this.EquipCategoryForm_Load);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabDetails.ResumeLayout(false);
            this.tabDetails.PerformLayout();
            this.tabList.ResumeLayout(false);
            this.tabRemarks.ResumeLayout(false);
            this.tabRemarks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event Handlers
        private void EquipCategoryForm_Load(object sender, EventArgs e)
        {
            this.lvCategories.Titles = StringTable.elf(1331085628);
            this.lvCategories.Columns = StringTable.elf(1331085669);
            this.lvCategories.ColSeq = StringTable.elf(1331085726);
            // The second argument appends UserProfile.compid, so the listed rows depend on the
            // active company.
            this.lvCategories.Init(StringTable.elf(1331085758),
                StringTable.elf(1331049501) + UserProfile.compid,
                StringTable.elf(1331085770));
            // These fields are set before New is called, so they already hold their values when
            // New runs.
            this.focusctrl = this.txtCatId;
            this.lvItemIndex = 2;
            this.New();
            this.tabControl.SelectFirstTab();
        }
        #endregion

        #region Public Methods
        public void Print()
        {
        }
        #endregion
    }
}
