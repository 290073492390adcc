/*
 * A SQLTable-derived record of regular and overtime rates for a category, tied to labor, template
 * and contract item ids. It also provides a static popup picker filtered by company, project and
 * project contract.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
	public class LaborRates : SQLTable
	{
		public LaborRates()
		{
			this.KeyID = StringTable.elf(1331134400);
		}

		public string category { get; set; }

		public double regrate { get; set; }

		public string overtime { get; set; }

		public double overtimerate { get; set; }

		public int laborid { get; set; }

		public int labtempid { get; set; }

		public string _itemcode = string.Empty;
		/// <summary>
		/// citemcode has no setter; its value comes only from the public _itemcode field, which is
		/// empty until assigned.
		/// </summary>
		public String citemcode
		{
			get
			{
				return this._itemcode;
			}
		}

		public int contractitemid { get; set; }

		public static DataRow[] ShowList(Control par, Point? p = null, int projectid = 0, int projcontractid = 0)
		{
			PopupForm popupForm = new PopupForm();
			DataRow[] result = null;
			popupForm.Titles = StringTable.elf(1330984147);
			popupForm.Columns = StringTable.elf(1330984714);
			string projectcond = string.Empty;
			// Both ids are always embedded as numbers. With the defaults the condition becomes
			// prefix, 0, joining text, 0, so a caller that passes no ids filters on zero instead
			// of leaving the condition out.
			projectcond = StringTable.elf(1331039557) + projectid + StringTable.elf(1331041394) + projcontractid;
			PopupForm form = popupForm;
			string cond = StringTable.elf(1330984743);
			// The filter is the company prefix, then UserProfile.compid, then the project
			// condition, then closing text, joined by string.Concat. p is passed to Show
			// unchanged, and null is returned when nothing is selected.
			object[] parts = new object[4];
			parts[0] = StringTable.elf(1331049501);
			parts[1] = UserProfile.compid;
			parts[2] = projectcond;
			parts[3] = StringTable.elf(1331039608);
			if (form.Show(cond, string.Concat(parts), StringTable.elf(1331134400), par, p, string.Empty, string.Empty))
			{
				result = popupForm.selrows;
			}
			popupForm.Close();
			popupForm.Dispose();
			popupForm = null;
			return result;
		}
	}
}
