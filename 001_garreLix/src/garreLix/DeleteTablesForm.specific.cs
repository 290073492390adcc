/*
 * Supplies the load, new-record, validation and print steps of the form. Load sets up the list
 * view, adding the user's company id to its second init argument. It then focuses txtCompany and
 * calls New(). With automatic numbering, AfterNew and AfterValidata take an id from Document.NewID
 * and store its sequence in curtab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using garlaTecBiz;
using teldeVex;
using Elegant.Ui;
namespace garreLix {
	public partial class DeleteTablesForm {
		private void complgrps_Load(object sender, EventArgs e) {
			listView.Titles = StringTable.elf(1331074372);
			listView.Columns = StringTable.elf(1331074431);
			listView.ColSeq = StringTable.elf(1331074457);
			listView.Init(StringTable.elf(1331074467), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331051659));
			focusctrl = txtCompany;
			lvItemIndex = 2;
			New();
			tabControl.SelectFirstTab();
		}
		public void AfterNew() {
			int seq = 0;
			if (Document.IsAuto(StringTable.elf(1331074325))) {
				txtCompany.Text = Document.NewID(StringTable.elf(1331074325), ref seq);
				curtab.SetValue(StringTable.elf(1331063847), seq);
				txtCompany.ReadOnly = true;
			} else {
				txtCompany.ReadOnly = false;
				curtab.SetValue(StringTable.elf(1331063847), 0);
			}
		}
		public bool AfterValidata() {
			// Only when iMode is 0 is the id drawn again at validation. This leaves the box and
			// curtab holding the sequence that was issued last.
			if(iMode == 0) {
				int seq = 0;
				string s = string.Empty;
				if(Document.IsAuto(StringTable.elf(1331074325))) {
					s = Document.NewID(StringTable.elf(1331074325), ref seq);
					curtab.SetValue(StringTable.elf(1331063847), seq);
					if (txtCompany.Text != s) {
						txtCompany.Text = s;
					}
				}
			}
			return true;
		}
		public void Print() {
			ReportPrinter.PrintCompanyAccountReport();
		} // end of Print
	}
}
