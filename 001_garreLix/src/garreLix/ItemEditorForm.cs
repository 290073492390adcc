/*
 * Edit screen for Units records, with a list tab, a detail tab (code, name, numeric value, type
 * combo, status label) and a remarks tab. On load the list is set up from string table entries,
 * focus goes to the code box, New is called and the first tab is selected. The public hook methods
 * check and refresh around edits. IsEditable stops edits and deletes of records whose issystem
 * flag is 1. After a save or a delete, the shared QueryCache.GlobalQuery is replaced and run
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
	public sealed class ItemEditorForm : BaseForm
	{
		private IContainer components;

		private Elegant.Ui.TabControl tabMain;

		private Elegant.Ui.TabPage tabList;

		private Elegant.Ui.TabPage tabDetail;

		private VALRARIXListView lvList;

		private TALRIDEXView lvView1;

		private TALRIDEXView lvView2;

		private TALRIDEXView lvView3;

		private VALRARIXTextBox txtValue;

		private VALRARIXTextBox txtName;

		private VALRARIXTextBox txtCode;

		private Elegant.Ui.Label lblValue;

		private Elegant.Ui.Label lblName;

		private Elegant.Ui.Label lblCodeExtra;

		private Elegant.Ui.TabPage tabRemarks;

		private VALRARIXTextBox txtRemarks;

		private Elegant.Ui.Label lblCode;

		private VALRARIXLabel lblStatus;

		private Elegant.Ui.Label lblType;

		private VALRARIXComboBox cboType;

		public ItemEditorForm()
		{
			this.InitializeComponent();
			this.screenid = 16;
			this.curtab = new Units();
			this.DeleteTables = StringTable.elf(1330945158);
		}

		private void ItemEditorForm_Load(object sender, EventArgs e)
		{
			this.lvList.Titles = StringTable.elf(1330940166);
			this.lvList.Columns = StringTable.elf(1330940237);
			this.lvList.ColSeq = StringTable.elf(1330940261);
			// The first Init argument is the same string table entry used for DeleteTables in the
			// constructor, so the list and the delete step use the same source.
			this.lvList.Init(StringTable.elf(1330945158), string.Empty, StringTable.elf(1331053976));
			this.focusctrl = this.txtCode;
			this.New();
			this.tabMain.SelectFirstTab();
		}

		public void Print()
		{
			ReportPrinter.PrintSalesReport();
		}

		public void AfterNew()
		{
			this.lblStatus.Text = StringTable.elf(1331048286);
			// Resets the type combo to its first of four entries, so a new record never starts
			// with no type.
			this.cboType.SelectedIndex = 0;
		}

		public bool AfterValidata()
		{
			// The system-record check runs only when iMode is 1. In any other mode validation
			// passes here. For example, with iMode 1 and curtab open on a record with issystem 1,
			// this returns false.
			if (this.iMode == 1 && !this.IsEditable(this.curtab.ID, StringTable.elf(1331064331)))
			{
				return false;
			}
			return true;
		}

		public bool BeforeDelete()
		{
			// Checks the id of the item selected in the list, not curtab, so a delete is judged on
			// what the user picked.
			if (!this.IsEditable(this.lvList.GetSelItemId(), StringTable.elf(1331064451)))
			{
				return false;
			}
			return true;
		}

		public void AfterSave()
		{
			// A new SQLQuery is assigned before Execute, so anything reading
			// QueryCache.GlobalQuery later sees the refreshed query.
			QueryCache.GlobalQuery = new SQLQuery(false);
			QueryCache.GlobalQuery.Execute(StringTable.elf(1330940301), null);
		}

		public void AfterDelete()
		{
			QueryCache.GlobalQuery = new SQLQuery(false);
			QueryCache.GlobalQuery.Execute(StringTable.elf(1330940301), null);
		}

		private bool IsEditable(int id, string action)
		{
			Units units = new Units();
			// If Open fails, the record counts as editable. An action string that matches neither
			// branch still returns false, but shows no warning.
			if (units.Open(id) && units.issystem == 1)
			{
				if (action == StringTable.elf(1331064331))
				{
					Msg.Warning(StringTable.elf(1330940327));
				}
				else if (action == StringTable.elf(1331064451))
				{
					Msg.Warning(StringTable.elf(1330940373));
				}
				return false;
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.tabMain = new Elegant.Ui.TabControl();
			this.tabDetail = new Elegant.Ui.TabPage();
			this.lblStatus = new VALRARIXLabel();
			this.lblType = new Elegant.Ui.Label();
			this.lblCode = new Elegant.Ui.Label();
			this.lblValue = new Elegant.Ui.Label();
			this.lblName = new Elegant.Ui.Label();
			this.txtValue = new VALRARIXTextBox();
			this.txtName = new VALRARIXTextBox();
			this.txtCode = new VALRARIXTextBox();
			this.tabList = new Elegant.Ui.TabPage();
			this.lvList = new VALRARIXListView();
			this.lvView1 = new TALRIDEXView(this.components);
			this.lvView2 = new TALRIDEXView(this.components);
			this.lvView3 = new TALRIDEXView(this.components);
			this.tabRemarks = new Elegant.Ui.TabPage();
			this.txtRemarks = new VALRARIXTextBox();
			this.lblCodeExtra = new Elegant.Ui.Label();
			this.cboType = new VALRARIXComboBox();
			this.tabDetail.SuspendLayout();
			this.tabList.SuspendLayout();
			this.lvList.SuspendLayout();
			this.tabRemarks.SuspendLayout();
			base.SuspendLayout();
			this.pnlBar.Size = new Size(578, 33);
			this.tabMain.Location = new Point(8, 42);
			this.tabMain.Name = StringTable.elf(1331062357);
			this.tabMain.SelectedTabPage = this.tabDetail;
			this.tabMain.Size = new Size(560, 205);
			this.tabMain.TabIndex = 16;
			this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[]
			{
				this.tabList,
				this.tabDetail,
				this.tabRemarks
			});
			this.tabMain.Text = StringTable.elf(1331038982);
			this.tabDetail.ActiveControl = null;
			this.tabDetail.Controls.Add(this.cboType);
			this.tabDetail.Controls.Add(this.lblStatus);
			this.tabDetail.Controls.Add(this.lblType);
			this.tabDetail.Controls.Add(this.lblCode);
			this.tabDetail.Controls.Add(this.lblValue);
			this.tabDetail.Controls.Add(this.lblName);
			this.tabDetail.Controls.Add(this.txtValue);
			this.tabDetail.Controls.Add(this.txtName);
			this.tabDetail.Controls.Add(this.txtCode);
			this.tabDetail.KeyTip = null;
			this.tabDetail.Name = StringTable.elf(1331062376);
			this.tabDetail.Size = new Size(558, 183);
			this.tabDetail.TabIndex = 1;
			this.tabDetail.Text = StringTable.elf(1331062393);
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new Point(253, 84);
			this.lblStatus.Name = StringTable.elf(1331105475);
			this.lblStatus.Size = new Size(53, 14);
			this.lblStatus.TabIndex = 29;
			this.lblStatus.Text = StringTable.elf(1331059045);
			this.lblStatus.Visible = false;
			this.lblType.Location = new Point(10, 89);
			this.lblType.Name = StringTable.elf(1331048005);
			this.lblType.Size = new Size(67, 14);
			this.lblType.TabIndex = 19;
			this.lblType.Text = StringTable.elf(1330939915);
			this.lblType.UseVisualThemeForForeground = false;
			this.lblCode.Location = new Point(10, 11);
			this.lblCode.Name = StringTable.elf(1331048033);
			this.lblCode.Size = new Size(67, 14);
			this.lblCode.TabIndex = 19;
			this.lblCode.Text = StringTable.elf(1331099474);
			this.lblCode.UseVisualThemeForForeground = false;
			this.lblValue.Location = new Point(10, 63);
			this.lblValue.Name = StringTable.elf(1331051163);
			this.lblValue.Size = new Size(64, 14);
			this.lblValue.TabIndex = 18;
			this.lblValue.Text = StringTable.elf(1331106842);
			this.lblValue.UseVisualThemeForForeground = false;
			this.lblName.Location = new Point(10, 37);
			this.lblName.Name = StringTable.elf(1331046184);
			this.lblName.Size = new Size(67, 14);
			this.lblName.TabIndex = 18;
			this.lblName.Text = StringTable.elf(1330939931);
			this.lblName.UseVisualThemeForForeground = false;
			this.txtValue.BackColor = Color.White;
			this.txtValue.DataType = FieldDataType.n;
			this.txtValue.FormatString = string.Empty;
			this.txtValue.Label = null;
			this.txtValue.Location = new Point(80, 60);
			this.txtValue.Mandatory = false;
			this.txtValue.Name = StringTable.elf(1331101931);
			this.txtValue.SelectedBackColor = Color.LightYellow;
			this.txtValue.Size = new Size(68, 20);
			this.txtValue.TabIndex = 2;
			this.txtName.BackColor = Color.White;
			this.txtName.DataType = FieldDataType.t;
			this.txtName.FormatString = string.Empty;
			this.txtName.Label = StringTable.elf(1330939931);
			this.txtName.Location = new Point(80, 34);
			this.txtName.Mandatory = true;
			this.txtName.MaxLength = 50;
			this.txtName.Name = StringTable.elf(1331102474);
			this.txtName.SelectedBackColor = Color.LightYellow;
			this.txtName.Size = new Size(97, 20);
			this.txtName.TabIndex = 1;
			this.txtCode.BackColor = Color.White;
			this.txtCode.DataType = FieldDataType.t;
			this.txtCode.FormatString = string.Empty;
			this.txtCode.Label = StringTable.elf(1331099474);
			this.txtCode.Location = new Point(80, 8);
			this.txtCode.Mandatory = true;
			this.txtCode.MaxLength = 15;
			this.txtCode.Name = StringTable.elf(1331059647);
			this.txtCode.SelectedBackColor = Color.LightYellow;
			this.txtCode.Size = new Size(68, 20);
			this.txtCode.TabIndex = 0;
			this.tabList.ActiveControl = null;
			this.tabList.Controls.Add(this.lvList);
			this.tabList.KeyTip = null;
			this.tabList.Name = StringTable.elf(1331060803);
			this.tabList.Size = new Size(558, 183);
			this.tabList.TabIndex = 0;
			this.tabList.Text = StringTable.elf(1331089298);
			this.lvList.BackColor = Color.Transparent;
			this.lvList.ColTypes = null;
			this.lvList.Columns = null;
			this.lvList.Controls.Add(this.lvView1);
			this.lvList.Controls.Add(this.lvView2);
			this.lvList.Controls.Add(this.lvView3);
			this.lvList.Dock = DockStyle.Fill;
			this.lvList.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lvList.Location = new Point(0, 0);
			this.lvList.LocTitles = null;
			this.lvList.Name = StringTable.elf(1331060816);
			this.lvList.ShowContextMenu = false;
			this.lvList.Size = new Size(558, 183);
			this.lvList.TabIndex = 3;
			this.lvList.Titles = null;
			this.lvView1.BackColor = Color.GhostWhite;
			this.lvView1.FullRowSelect = true;
			this.lvView1.GridLines = true;
			this.lvView1.HideSelection = false;
			this.lvView1.Location = new Point(0, 51);
			this.lvView1.Name = StringTable.elf(1331054158);
			this.lvView1.Size = new Size(553, 300);
			this.lvView1.TabIndex = 1;
			this.lvView1.Tag = StringTable.elf(1331054147);
			this.lvView1.UseCompatibleStateImageBehavior = false;
			this.lvView1.View = View.Details;
			this.lvView1.VirtualMode = true;
			this.lvView2.BackColor = Color.GhostWhite;
			this.lvView2.FullRowSelect = true;
			this.lvView2.GridLines = true;
			this.lvView2.HideSelection = false;
			this.lvView2.Location = new Point(0, 51);
			this.lvView2.Name = StringTable.elf(1331054161);
			this.lvView2.Size = new Size(553, 283);
			this.lvView2.TabIndex = 1;
			this.lvView2.Tag = StringTable.elf(1331054147);
			this.lvView2.UseCompatibleStateImageBehavior = false;
			this.lvView2.View = View.Details;
			this.lvView2.VirtualMode = true;
			this.lvView3.BackColor = Color.GhostWhite;
			this.lvView3.FullRowSelect = true;
			this.lvView3.GridLines = true;
			this.lvView3.HideSelection = false;
			this.lvView3.Location = new Point(0, 51);
			this.lvView3.Name = StringTable.elf(1331080135);
			this.lvView3.Size = new Size(732, 278);
			this.lvView3.TabIndex = 1;
			this.lvView3.Tag = StringTable.elf(1331054147);
			this.lvView3.UseCompatibleStateImageBehavior = false;
			this.lvView3.View = View.Details;
			this.lvView3.VirtualMode = true;
			this.tabRemarks.ActiveControl = null;
			this.tabRemarks.Controls.Add(this.txtRemarks);
			this.tabRemarks.KeyTip = null;
			this.tabRemarks.Name = StringTable.elf(1331060838);
			this.tabRemarks.Size = new Size(558, 183);
			this.tabRemarks.TabIndex = 2;
			this.tabRemarks.Text = StringTable.elf(1331060855);
			this.txtRemarks.BackColor = Color.White;
			this.txtRemarks.DataType = FieldDataType.t;
			this.txtRemarks.Dock = DockStyle.Fill;
			this.txtRemarks.FormatString = string.Empty;
			this.txtRemarks.Label = null;
			this.txtRemarks.Location = new Point(0, 0);
			this.txtRemarks.Mandatory = false;
			this.txtRemarks.MaxLength = 500;
			this.txtRemarks.Multiline = true;
			this.txtRemarks.Name = StringTable.elf(1331060875);
			this.txtRemarks.ScrollBars = ScrollBars.Vertical;
			this.txtRemarks.SelectedBackColor = Color.LightYellow;
			this.txtRemarks.Size = new Size(558, 183);
			this.txtRemarks.TabIndex = 5;
			this.lblCodeExtra.Location = new Point(10, 10);
			this.lblCodeExtra.Name = StringTable.elf(1331051140);
			this.lblCodeExtra.Size = new Size(47, 13);
			this.lblCodeExtra.TabIndex = 18;
			this.lblCodeExtra.Text = StringTable.elf(1331099474);
			this.cboType.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.cboType.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboType.BackColor = Color.White;
			this.cboType.DataType = FieldDataType.t;
			this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboType.FormattingEnabled = true;
			this.cboType.Items.AddRange(new object[]
			{
				StringTable.elf(1330939947),
				StringTable.elf(1331053675),
				StringTable.elf(1330939964),
				StringTable.elf(1331131458)
			});
			this.cboType.Label = null;
			this.cboType.Location = new Point(80, 85);
			this.cboType.Mandatory = false;
			this.cboType.Name = StringTable.elf(1331059629);
			this.cboType.ReadOnly = false;
			this.cboType.SelectedBackColor = Color.LightYellow;
			this.cboType.Size = new Size(97, 22);
			this.cboType.TabIndex = 3;
			base.ClientSize = new Size(578, 278);
			base.Controls.Add(this.tabMain);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.elf(1331130094);
			base.ShowActionButton = true;
			base.ShowAttachBtn = true;
			base.ShowPrintBtn = true;
			this.Text = StringTable.elf(1330939954);
			this.Load += this.ItemEditorForm_Load;
			base.Controls.SetChildIndex(this.tabMain, 0);
			base.Controls.SetChildIndex(this.pnlBar, 0);
			this.tabDetail.ResumeLayout(false);
			this.tabDetail.PerformLayout();
			this.tabList.ResumeLayout(false);
			this.lvList.ResumeLayout(false);
			this.tabRemarks.ResumeLayout(false);
			this.tabRemarks.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
