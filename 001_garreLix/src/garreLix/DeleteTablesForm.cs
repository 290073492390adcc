/*
 * Holds the designer half of a form derived from BaseForm: its tab control, tab pages, list view,
 * splitter views, labels and text boxes. The constructor builds the controls first. It then sets
 * the screen id, a new ComplGroups record and three strings taken from StringTable.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Elegant.Ui;
using teldeVex;
using garreLix;
using garlaTecBiz;
using System.Data.SqlClient;
namespace garreLix {
	public sealed partial class DeleteTablesForm : garreLix.BaseForm {
		private System.ComponentModel.IContainer components;
		private Elegant.Ui.TabControl tabControl;
		private Elegant.Ui.TabPage pTP1;
		private Elegant.Ui.TabPage pTP3;
		private garreLix.VALRARIXListView listView;
		private teldeVex.TALRIDEXView splLeft;
		private teldeVex.TALRIDEXView splRight;
		private Elegant.Ui.Label lbParent;
		private Elegant.Ui.Label lbRemarks;
		private teldeVex.VALRARIXTextBox txtUserId;
		private teldeVex.VALRARIXTextBox txtCompany;
		private Elegant.Ui.TabPage Page3;
		private teldeVex.VALRARIXTextBox txtRemarks;
		private Elegant.Ui.Label lbLoginName;
		public DeleteTablesForm() {
			InitializeComponent();
			screenid = 22;
			curtab = new garreLix.ComplGroups();
			DeleteTables = StringTable.elf(1331079926);
			DeleteDepends = StringTable.elf(1331079218);
			DeleteTitles = StringTable.elf(1331080126);
		}
		/// <summary>
		/// The component container is disposed only on an explicit dispose, and only if it exists.
		/// The base form then releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
