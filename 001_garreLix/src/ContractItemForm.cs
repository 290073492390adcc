using System;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
	/// <summary>
	/// Contract item screen (menu 34): the current company's contract (billing) items and the
	/// entry page of one ContractItemMaster record. BaseForm's New, Save, Edit and Delete work on
	/// the controls named "fld" + column; group and tax are picked from their lists.
	/// </summary>
	public sealed class ContractItemForm : BaseForm
	{
		public ContractItemForm() : base()
		{
			InitializeComponent();
			screenid = 34;
			curtab = new ContractItemMaster();
			DeleteTables = "ContractItemMaster";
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
			EntityFields.Add(this.tabDetail, "cimcode|Item Code|*;cimdesc|Description|*;rgcode|Group|>;rgname|Group Name|-;rgid||=;itemtype|Item Type;billingtype|Billing Type", 10, 10);
			EntityFields.Add(this.tabDetail, "unit|Unit;unitcost|Selling Rate|#;taxcode|Tax|>;taxid||=", 350, 10);
			((VALRARIXCustComboBox)this.tabDetail.Controls["fldrgcode"]).CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.fldrgcode_CustomDropDown);
			((VALRARIXCustComboBox)this.tabDetail.Controls["fldtaxcode"]).CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.fldtaxcode_CustomDropDown);
			this.tabDetail.Name = "tabDetail";
			this.tabDetail.Text = "Contract Item";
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
			// ContractItemForm
			// 
			this.ClientSize = new System.Drawing.Size(712, 310);
			this.Controls.Add(this.tabGen);
			this.Name = "ContractItemForm";
			this.ShowPrintBtn = false;
			this.Text = "Contract Item";
			this.Load += new System.EventHandler(this.ContractItemForm_Load);
			this.Controls.SetChildIndex(this.tabGen, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			this.ResumeLayout(false);
		}

		private void ContractItemForm_Load(object sender, EventArgs e)
		{
			// Titles pairs each caption with its width; the last column is the key BaseForm reads.
			lvBrowse.Titles = "Item Code,100,Description,250,Group,120,Selling Rate,90,ID,0";
			lvBrowse.Columns = "cimcode,cimdesc,rgname,unitcost,cimid";
			lvBrowse.Init(DeleteTables, "compid = " + UserProfile.compid, "cimcode");
			focusctrl = tabDetail.Controls["fldcimcode"];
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

		// F4 or a click on the group box lists the revenue groups; the pick fills code, name and id.
		private void fldrgcode_CustomDropDown(object sender)
		{
			System.Data.DataRow[] dr = RevGroups.ShowList((Control)sender);
			if (dr != null)
			{
				tabDetail.Controls["fldrgcode"].Text = dr[0]["rgcode"].ToString();
				tabDetail.Controls["fldrgname"].Text = dr[0]["rgname"].ToString();
				tabDetail.Controls["fldrgid"].Text = dr[0]["rgid"].ToString();
			}
		}

		// F4 or a click on the tax box lists the tax codes; the pick fills code and id.
		private void fldtaxcode_CustomDropDown(object sender)
		{
			System.Data.DataRow[] dr = TaxMaster.ShowList((Control)sender);
			if (dr != null)
			{
				tabDetail.Controls["fldtaxcode"].Text = dr[0]["taxcode"].ToString();
				tabDetail.Controls["fldtaxid"].Text = dr[0]["taxid"].ToString();
			}
		}
	}
}
