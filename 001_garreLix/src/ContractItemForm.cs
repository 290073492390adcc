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

		internal Elegant.Ui.TabPage tabDetail;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tabDetail = EntityFields.Tabs(this, "Contract Item", 712, 310, "Item Code,100,Description,250,Group,120,Selling Rate,90,ID,0", "cimcode,cimdesc,rgname,unitcost,cimid", true);
			EntityFields.Add(this.tabDetail, "cimcode|Item Code|*;cimdesc|Description|*;rgcode|Group|>;rgname|Group Name|-;rgid||=;itemtype|Item Type;billingtype|Billing Type", 10, 10);
			EntityFields.Add(this.tabDetail, "unit|Unit;unitcost|Selling Rate|#;taxcode|Tax|>;taxid||=", 350, 10);
			EntityFields.Picker(this.tabDetail, "rgcode,rgname,rgid", x => RevGroups.ShowList(x));
			EntityFields.Picker(this.tabDetail, "taxcode,taxid", x => TaxMaster.ShowList(x));
			this.Name = "ContractItemForm";
			this.ResumeLayout(false);
		}

		/// <summary>Called by BaseForm.Save before the fields are copied.</summary>
		public bool AfterValidata()
		{
			return EntityFields.Save(tabDetail, curtab);
		}

		/// <summary>Called by BaseForm.Edit after the record is read into the fld controls.</summary>
		public void AfterEdit()
		{
			EntityFields.ShowNumbers(tabDetail, curtab);
		}
	}
}
