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

		internal Elegant.Ui.TabPage tabDetail;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tabDetail = EntityFields.Tabs(this, "Item Category", 512, 270, "Code,100,Name,300,ID,0", "iccode,icname,icid", true);
			EntityFields.Add(this.tabDetail, "iccode|Code|*;icname|Name|*", 10, 10);
			this.Name = "ItemCategoryForm";
			this.ResumeLayout(false);
		}

		/// <summary>Called by BaseForm.Save before the fields are copied.</summary>
		public bool AfterValidata()
		{
			return EntityFields.Save(tabDetail, curtab);
		}
	}
}
