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

		internal Elegant.Ui.TabPage tabDetail;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tabDetail = EntityFields.Tabs(this, "Item", 712, 310, "Code,100,Name,250,Category,120,Unit,60,ID,0", "itemcode,itemname,iccode,unitcode,itemid", true);
			EntityFields.Add(this.tabDetail, "itemcode|Code|*;itemname|Name|*;itemtext|Description;iccode|Category|>;icname|Category Name|-;icid||=;unitcode|Unit", 10, 10);
			EntityFields.Add(this.tabDetail, "unitprice|Sale Price|#;unitrate|Purchase Rate|#;mslqty|Min. Stock|#;reoqty|Reorder Qty|#;taxable|Taxable|?;stocked|Stocked|?", 350, 10);
			EntityFields.Picker(this.tabDetail, "iccode,icname,icid", x => ItemCategory.ShowList(x));
			this.Name = "ItemForm";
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
