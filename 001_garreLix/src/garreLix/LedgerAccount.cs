/*
 * A SQLTable-derived record of account code and name per company, with a static popup picker; the
 * constructor sets KeyID and UniqueID.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
	public class LedgerAccount : SQLTable
	{
		public LedgerAccount()
		{
			this.KeyID = StringTable.elf(1331049737);
			this.UniqueID = StringTable.elf(1330984752);
		}

		public string acccode { get; set; }

		public string accname { get; set; }

		public int compid {	get; 	set; }

		public static DataRow[] ShowList(Control par)
		{
			PopupForm popupForm = new PopupForm();
			DataRow[] result = null;
			popupForm.Titles = StringTable.elf(1330984791);
			popupForm.Columns = StringTable.elf(1330984842);
			// Unlike the other pickers here, this one turns on PopupForm.ShowAddNew and supplies
			// DataCtrls before calling Show. The filter is a prefix plus UserProfile.compid. Null
			// is returned when Show reports no selection, after the form has been closed and
			// disposed.
			popupForm.ShowAddNew = true;
			popupForm.DataCtrls = StringTable.elf(1330984878);
			bool selected = popupForm.Show(StringTable.elf(1330984910), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331049491), par, default(Point?), string.Empty, string.Empty);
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
