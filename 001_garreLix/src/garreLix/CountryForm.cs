namespace garreLix
{
	using teldeVex;
	using System;
	using System.Windows.Forms;

	public sealed partial class CountryForm : BaseForm
	{
		#region Custom Methods

		#region Internal Methods
   
        private void Country_Load(object sender, EventArgs e)
        {
            spdxCountryList.Titles = "国家列表";
            spdxCountryList.Columns = "国家序号,国家代码,国家名称,国家首选,备注";
            spdxCountryList.ColSeq = "0123";

            // Same table the constructor deletes from; highest country numbers are listed first.
            spdxCountryList.Init("Spdx_Personal_Loca", string.Empty, "Order By Ploca_CountryNo Desc");
            focusctrl = txtCountryID;

            this.lvItemIndex = 2;
            this.New();

            // The list tab is added first, so the form opens on the list.
            this.mvDetailArea.SelectFirstTab();
            this.tpList.Text = "国家列表";
        }

		#endregion Internal Methods
		#endregion Custom Methods
	}
}
