/*
 * Edits equipment records. The constructor stores the record object, screen number and table
 * names, read from StringTable, in inherited fields. Init runs on Load: it sets up the list view
 * and then starts a new record. Each CustomDropDown handler opens a lookup list and copies fields
 * from the first returned row into the combo and its companion text box or label. The
 * SelectByEnter handlers fill the same fields from a single-row query built from the typed text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

	public sealed partial class EquipmentForm : BaseForm {
		public EquipmentForm() {
			InitializeComponent();
			curtab = new garreLix.Equipment();
			screenid = 37;
			EditDataSource = StringTable.elf(1331085781);
			DeleteTables = StringTable.elf(1331087018);
		}

		/// <summary>
		/// Titles, Columns and ColSeq are set before dgvEqup.Init is called. Its second argument
		/// has the user's company id appended. New() runs before the first tab is selected.
		/// </summary>
		private void Init(object sender, EventArgs e) {
			dgvEqup.Titles = StringTable.elf(1331085793);
			dgvEqup.Columns = StringTable.elf(1331085372);
			dgvEqup.ColSeq = StringTable.elf(1331085421);
			dgvEqup.Init(StringTable.elf(1331087018), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331036850));
			focusctrl = txtSerialNo;
			lvItemIndex = 3;
			New();
			tcEquip.SelectFirstTab();
		}

		public void AfterNew() {
			// Index 0 is "No", the first item in the designer's list.
			cboAuthorized.SelectedIndex = 0;
		}

		public void Print() {
			DataTable table = dgvEqup.GetTable();
			// Nothing is printed when the list table has no rows.
			if (table.Rows.Count > 0) {
				ReportPrinter.PrintFormattedReport(table, StringTable.elf(1331085450), StringTable.elf(1331085500), StringTable.elf(1331085514), string.Empty, string.Empty, null, null);
			}
		}

		private void cboDepartment_CustomDropDown(object sender) {
			DataRow[] rows = Department.ShowList(cboDepartment, (Point?)null);
			// A null result leaves every field unchanged. Only the first row is read, even if
			// several come back.
			if (rows != null) {
				cboDepartment.Text = rows[0][StringTable.elf(1331072216)].ToString();
				lblDepartment.Text = rows[0][StringTable.elf(1331072197)].ToString();
			}
		}

		private void cboUnits_CustomDropDown(object sender) {
			DataRow[] rows = Units.ShowList(cboUnits, (Point?)null, string.Empty);
			if (rows != null) {
				cboUnits.Text = rows[0][StringTable.elf(1331053999)].ToString();
				lblUOM.Text = rows[0][StringTable.elf(1331053976)].ToString();
			}
		}

		private void cboCategory_CustomDropDown(object sender) {
			DataRow[] rows = EquipCategory.ShowList(cboCategory);
			if (rows != null) {
				cboCategory.Text = rows[0][StringTable.elf(1331085524)].ToString();
				txtRate.Text = rows[0][StringTable.elf(1331085537)].ToString();
				lblCategory.Text = rows[0][StringTable.elf(1331085770)].ToString();
			}
		}

		private void cboLocationName_CustomDropDown(object sender) {
			DataRow[] rows = ItemLocation.ShowList(cboLocationName);
			if (rows != null) {
				cboLocationName.Text = rows[0][StringTable.elf(1331072838)].ToString();
				lblLocationName.Text = rows[0][StringTable.elf(1331085554)].ToString();
			}
		}

		private void cboManufacturer_CustomDropDown(object sender) {
			DataRow[] rows = Item.ShowList(cboManufacturer, (Point?)null, 0, string.Empty, string.Empty);
			if (rows != null) {
				cboManufacturer.Text = rows[0][StringTable.elf(1331046509)].ToString();
				txtManufacturer.Text = rows[0][StringTable.elf(1331053855)].ToString();
				lblManufacturer.Text = rows[0][StringTable.elf(1331053922)].ToString();
			}
		}

		private void cboCategory_SelectByEnter() {
			// The typed text, with its quotes doubled, is placed between two query fragments,
			// followed by the company id. If no row comes back, the fields stay as they were.
			DataRow row = SQLQuery.GetRow(StringTable.elf(1331086087) + EscapeSql(cboCategory.Text) + StringTable.elf(1331037742) + UserProfile.compid, null);
			if (row != null) {
				cboCategory.Text = row[StringTable.elf(1331085524)].ToString();
				txtRate.Text = row[StringTable.elf(1331085537)].ToString();
				lblCategory.Text = row[StringTable.elf(1331085770)].ToString();
			}
		}

		private void cboManufacturer_SelectByEnter() {
			// Unlike the category lookup, this query has no company id appended.
			DataRow row = SQLQuery.GetRow(StringTable.elf(1331086185) + EscapeSql(cboManufacturer.Text) + StringTable.elf(1331049907), null);
			if (row != null) {
				txtManufacturer.Text = row[StringTable.elf(1331053855)].ToString();
				lblManufacturer.Text = row[StringTable.elf(1331053922)].ToString();
			}
		}

		/// <summary>
		/// Each single quote is doubled, so it's becomes it''s. A null value is returned as null.
		/// </summary>
		private static string EscapeSql(string value) {
			return value == null ? value : value.Replace("'", "''");
		}
	}
