using System;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The entity screens open from MainForm's dispatch, save a new record through BaseForm.Save
	// and open it again from the browse list through BaseForm.Edit, as a user does. The Harness
	// fixture has set up the test database connection and UserProfile as a login does.
	public class ScreensTests
	{
		static MainForm main;

		static Control F(Form form, string name) { return form.Controls.Find(name, true)[0]; }

		[TestCase(4, typeof(CompanyForm), "fldcompcode", "fldcompname", "fldcity", "Springfield")]
		[TestCase(7, typeof(ItemForm), "flditemcode", "flditemname", "txtunitprice", "12.5")]
		[TestCase(8, typeof(ItemCategoryForm), "fldiccode", "fldicname", "fldnotes", "bulk")]
		[TestCase(34, typeof(ContractItemForm), "fldcimcode", "fldcimdesc", "txtunitcost", "40")]
		public void SavesAndOpens(int menuId, Type screen, string key, string name, string extra, string extraValue)
		{
			main = main ?? Harness.OpenMainForm();
			BaseForm form = (BaseForm)Harness.Open(main, "OpenForm", menuId);
			Assert.IsInstanceOf(screen, form);
			string code = "T" + DateTime.Now.Ticks % 100000000;
			F(form, key).Text = code;
			F(form, name).Text = "Test " + code + " M8*40 [zinc]";
			F(form, extra).Text = extraValue;
			Assert.IsTrue(form.Save());
			VALRARIXListView list = (VALRARIXListView)F(form, "lvBrowse");
			int row = list.GetTable().Rows.IndexOf(list.GetTable().Select(key.Substring(3) + " = '" + code + "'")[0]);
			Assert.AreEqual(code, list.List.Items[row].Text);
			list.List.SelectedIndices.Add(row);
			Assert.IsTrue(form.Edit());
			Assert.AreEqual("Test " + code + " M8*40 [zinc]", F(form, name).Text);
			// Ctrl+P on a screen without a Print method, and the currency format set over text
			// boxes without a Tag, leave the record shown.
			Harness.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.P));
			form.SetFormatStr(form, UserProfile.cursym);
			Assert.AreEqual(extraValue, F(form, extra).Text);
			// The list searched by the name's column for text with a wildcard and brackets, and by
			// the extra field's column where it has one (the contract item's unit cost, a number),
			// shows the record.
			foreach (ColumnField c in list.cbFields.Items)
				if (c.column == extra.Substring(3) || c.column == name.Substring(3))
				{
					list.cbFields.SelectedItem = c;
					list.txtSearch.Text = c.column == name.Substring(3) ? "M8*40 [zinc]" : extraValue;
					Assert.IsTrue(System.Linq.Enumerable.Any(System.Linq.Enumerable.Range(0, list.List.VirtualListSize), i => list.List.Items[i].Text == code));
				}
			form.Close();
		}
	}
}
