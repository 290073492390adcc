/*
 * A SQLTable-derived record linking an item to a location for a company, with an integer isdefault
 * flag, plus a static picker that lists entries in a popup.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
	public class ItemLocation : SQLTable
	{
		public ItemLocation()
		{
			this.KeyID = StringTable.elf(1331085554);
			this.UniqueID = StringTable.elf(1330984040);
		}

		public string location { get; set; }

		public int itemid { get; set; }

		public int locationid { get; set; }

		public int isdefault { get; set; }

		public int compid { get; set; }

		/// <summary>
		/// Opens a PopupForm whose filter argument is a string-table prefix followed by the current
		/// UserProfile.compid. It returns selrows when Show reports a selection and null otherwise,
		/// and it closes and disposes the form before returning either way.
		/// </summary>
		public static DataRow[] ShowList(Control par)
		{
			PopupForm popupForm = new PopupForm();
			DataRow[] result = null;
			popupForm.Titles = StringTable.elf(1330984079);
			popupForm.Columns = StringTable.elf(1330984087);
			bool selected = popupForm.Show(StringTable.elf(1330984099), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331085554), par, default(Point?), string.Empty, string.Empty);
			if (selected)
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
