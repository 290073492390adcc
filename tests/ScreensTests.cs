using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The entity screens save a new record through BaseForm.Save and open it again through
	// BaseForm.Edit from the list, as a user does. The lead's fixture has set up the test
	// database connection and UserProfile as a login does.
	public class ScreensTests
	{
		static Control F(Form form, string name) { return form.Controls.Find(name, true)[0]; }

		static void SaveAndOpen(BaseForm form, string key, string name, string extra, string extraValue)
		{
			form.Show();
			string code = "T" + System.DateTime.Now.Ticks % 100000000;
			F(form, key).Text = code;
			F(form, name).Text = "Test " + code;
			F(form, extra).Text = extraValue;
			Assert.IsTrue(form.Save());
			VALRARIXListView list = (VALRARIXListView)form.Controls.Find("lvBrowse", true)[0];
			int row = list.GetTable().Rows.IndexOf(list.GetTable().Select(key.Substring(3) + " = '" + code + "'")[0]);
			Assert.AreEqual(code, list.List.Items[row].Text);
			list.List.SelectedIndices.Add(row);
			Assert.IsTrue(form.Edit());
			Assert.AreEqual("Test " + code, F(form, name).Text);
			Assert.AreEqual(extraValue, F(form, extra).Text);
			form.Close();
		}

		[Test] public void CompanyFormSavesAndOpens() { SaveAndOpen(new CompanyForm(), "fldcompcode", "fldcompname", "fldcity", "Springfield"); }
		[Test] public void ItemFormSavesAndOpens() { SaveAndOpen(new ItemForm(), "flditemcode", "flditemname", "txtunitprice", "12.5"); }
		[Test] public void ItemCategoryFormSavesAndOpens() { SaveAndOpen(new ItemCategoryForm(), "fldiccode", "fldicname", "fldnotes", "bulk"); }
		[Test] public void ContractItemFormSavesAndOpens() { SaveAndOpen(new ContractItemForm(), "fldcimcode", "fldcimdesc", "txtunitcost", "40"); }
	}
}
