/*
 * Sets up the country list when the form loads, then starts the form on a new record with focus on
 * the country code box.
 */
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
            // Titles pairs each heading with a width; the id column gets width 0, so it is loaded
            // but not shown.
            spdxCountryList.Titles = "国家序号,100,国家名称,200,Id,0";
            spdxCountryList.Columns = "countrycode,countryname,countryid";
            spdxCountryList.ColSeq = "countrycode,countryname";

            // The list is sorted by country code in descending order.
            spdxCountryList.Init("Country", string.Empty, "countrycode Desc");
            focusctrl = txtCountryID;

            this.lvItemIndex = 2;
            this.New();

            this.mvDetailArea.SelectFirstTab();
            this.tpList.Text = "国家列表";
        }

		#endregion Internal Methods
		#endregion Custom Methods
	}
}
