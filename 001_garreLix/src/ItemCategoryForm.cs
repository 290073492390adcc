using System;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
	/// <summary>
	/// Item category screen (menu 8): the current company's item categories and the entry page
	/// of one ItemCategory record. BaseForm's New, Save, Edit and Delete work on the controls
	/// named "fld" + column.
	/// </summary>
	public sealed class ItemCategoryForm : BaseForm
	{
		public ItemCategoryForm() : base()
		{
			InitializeComponent();
			screenid = 8;
			curtab = new ItemCategory();
			DeleteTables = "ItemCategory";
		}

		protected override void Dispose(bool p)
		{
			if (p && components != null)
			{
				components.Dispose();
			}
			base.Dispose(p);
		}

		private System.ComponentModel.IContainer components;
		internal Elegant.Ui.TabControl tabGen;
		internal Elegant.Ui.TabPage tabList;
		internal Elegant.Ui.TabPage tabDetail;
		internal Elegant.Ui.TabPage tabNotes;
		internal VALRARIXListView lvBrowse;
		internal VALRARIXTextBox fldnotes;

		private void InitializeComponent()
		{
			this.tabGen = new Elegant.Ui.TabControl();
			this.tabList = new Elegant.Ui.TabPage();
			this.tabDetail = new Elegant.Ui.TabPage();
			this.tabNotes = new Elegant.Ui.TabPage();
			this.lvBrowse = new garreLix.VALRARIXListView();
			this.fldnotes = new teldeVex.VALRARIXTextBox();
			this.SuspendLayout();
			// 
			// tabGen
			// 
			this.tabGen.Location = new System.Drawing.Point(6, 39);
			this.tabGen.Name = "tabGen";
			this.tabGen.Size = new System.Drawing.Size(500, 200);
			this.tabGen.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tabList,
			this.tabDetail,
			this.tabNotes});
			// 
			// tabList
			// 
			this.tabList.Controls.Add(this.lvBrowse);
			this.tabList.Name = "tabList";
			this.tabList.Text = "List";
			// 
			// lvBrowse
			// 
			this.lvBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvBrowse.Name = "lvBrowse";
			// 
			// tabDetail
			// 
			EntityFields.Add(this.tabDetail, "iccode|Code|*;icname|Name|*", 10, 10);
			this.tabDetail.Name = "tabDetail";
			this.tabDetail.Text = "Item Category";
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.fldnotes);
			this.tabNotes.Name = "tabNotes";
			this.tabNotes.Text = "Notes";
			// 
			// fldnotes
			// 
			this.fldnotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldnotes.Multiline = true;
			this.fldnotes.Name = "fldnotes";
			// 
			// ItemCategoryForm
			// 
			this.ClientSize = new System.Drawing.Size(512, 270);
			this.Controls.Add(this.tabGen);
			this.Name = "ItemCategoryForm";
			this.ShowPrintBtn = false;
			this.Text = "Item Category";
			this.Load += new System.EventHandler(this.ItemCategoryForm_Load);
			this.Controls.SetChildIndex(this.tabGen, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			this.ResumeLayout(false);
		}

		private void ItemCategoryForm_Load(object sender, EventArgs e)
		{
			// Titles pairs each caption with its width; the last column is the key BaseForm reads.
			lvBrowse.Titles = "Code,100,Name,300,ID,0";
			lvBrowse.Columns = "iccode,icname,icid";
			lvBrowse.Init(DeleteTables, "compid = " + UserProfile.compid, "iccode");
			focusctrl = tabDetail.Controls["fldiccode"];
			New();
			tabGen.SelectedTabPage = tabList;
		}

		/// <summary>
		/// Called by BaseForm.Save before the fields are copied: the record belongs to the
		/// current company.
		/// </summary>
		public bool Save_UI()
		{
			curtab.SetValue("compid", UserProfile.compid);
			return true;
		}
	}
}
