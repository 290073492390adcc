using System;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
	/// <summary>
	/// Item screen (menu 7): the current company's stock and purchase items and the entry page
	/// of one Item record. BaseForm's New, Save, Edit and Delete work on the controls named
	/// "fld" + column; the category is picked from the item categories.
	/// </summary>
	public sealed class ItemForm : BaseForm
	{
		public ItemForm() : base()
		{
			InitializeComponent();
			screenid = 7;
			curtab = new Item();
			DeleteTables = "Item";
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
			this.tabGen.Size = new System.Drawing.Size(700, 240);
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
			EntityFields.Add(this.tabDetail, "itemcode|Code|*;itemname|Name|*;itemtext|Description;iccode|Category|>;icname|Category Name|-;icid||=;unitcode|Unit", 10, 10);
			EntityFields.Add(this.tabDetail, "unitprice|Sale Price|#;unitrate|Purchase Rate|#;mslqty|Min. Stock|#;reoqty|Reorder Qty|#;taxable|Taxable|?;stocked|Stocked|?", 350, 10);
			((VALRARIXCustComboBox)this.tabDetail.Controls["fldiccode"]).CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.fldiccode_CustomDropDown);
			this.tabDetail.Name = "tabDetail";
			this.tabDetail.Text = "Item";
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
			// ItemForm
			// 
			this.ClientSize = new System.Drawing.Size(712, 310);
			this.Controls.Add(this.tabGen);
			this.Name = "ItemForm";
			this.ShowPrintBtn = false;
			this.Text = "Item";
			this.Load += new System.EventHandler(this.ItemForm_Load);
			this.Controls.SetChildIndex(this.tabGen, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			this.ResumeLayout(false);
		}

		private void ItemForm_Load(object sender, EventArgs e)
		{
			// Titles pairs each caption with its width; the last column is the key BaseForm reads.
			lvBrowse.Titles = "Code,100,Name,250,Category,120,Unit,60,ID,0";
			lvBrowse.Columns = "itemcode,itemname,iccode,unitcode,itemid";
			lvBrowse.Init(DeleteTables, "compid = " + UserProfile.compid, "itemcode");
			focusctrl = tabDetail.Controls["flditemcode"];
			New();
			tabGen.SelectedTabPage = tabList;
		}

		/// <summary>
		/// Called by BaseForm.Save before the fields are copied: the record belongs to the
		/// current company, and the number boxes go into their columns.
		/// </summary>
		public bool Save_UI()
		{
			curtab.SetValue("compid", UserProfile.compid);
			EntityFields.SaveNumbers(tabDetail, curtab);
			return true;
		}

		/// <summary>Called by BaseForm.Edit after the record is read into the fld controls.</summary>
		public void Edit_Sub()
		{
			EntityFields.ShowNumbers(tabDetail, curtab);
		}

		// F4 or a click on the category box lists the item categories; the pick fills code,
		// name and id.
		private void fldiccode_CustomDropDown(object sender)
		{
			System.Data.DataRow[] dr = ItemCategory.ShowList((Control)sender);
			if (dr != null)
			{
				tabDetail.Controls["fldiccode"].Text = dr[0]["iccode"].ToString();
				tabDetail.Controls["fldicname"].Text = dr[0]["icname"].ToString();
				tabDetail.Controls["fldicid"].Text = dr[0]["icid"].ToString();
			}
		}
	}
}
