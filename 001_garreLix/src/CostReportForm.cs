/*
 * Lists the current company's purchase journals, either for every supplier or for one, and adds a
 * final row with the total of their net amounts. Picking in SupplierBox's custom drop-down puts
 * the supplier's name in the box, puts its key in the hidden SupplierIdLabel and clears
 * SupplierCheck. btnShow_Click later reads the id back from that label's text. Because the label
 * and the check box are public, a caller can preset both before the form is shown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// Supplier cost report (menu 53, and SupplierForm's action for the selected supplier): the
/// current company's purchase journals of one supplier, or of all suppliers when SupplierCheck
/// is checked, with their cost, tax and net totals.
/// </summary>
public sealed class CostReportForm : Form
{
	/// <summary>Holds the id of the supplier the report is for.</summary>
	public Elegant.Ui.Label SupplierIdLabel;
	public teldeVex.VALRARIXCustComboBox SupplierBox;
	/// <summary>Checked: all suppliers; cleared: only the supplier in SupplierBox.</summary>
	public System.Windows.Forms.CheckBox SupplierCheck;
	private Elegant.Ui.Button btnShow;
	private teldeVex.TALRIDEXView lvCost;

	public CostReportForm()
	{
		this.SupplierIdLabel = new Elegant.Ui.Label();
		this.SupplierBox = new teldeVex.VALRARIXCustComboBox();
		this.SupplierCheck = new System.Windows.Forms.CheckBox();
		this.btnShow = new Elegant.Ui.Button();
		this.lvCost = new teldeVex.TALRIDEXView();
		this.SupplierIdLabel.Visible = false;
		this.SupplierBox.Location = new Point(10, 10);
		this.SupplierBox.Size = new Size(250, 22);
		this.SupplierBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.SupplierBox_CustomDropDown);
		this.SupplierCheck.Location = new Point(270, 10);
		this.SupplierCheck.Size = new Size(110, 22);
		this.SupplierCheck.Text = "All suppliers";
		this.SupplierCheck.Checked = true;
		this.btnShow.Location = new Point(390, 9);
		this.btnShow.Size = new Size(80, 24);
		this.btnShow.Text = "Show";
		this.btnShow.Click += new EventHandler(this.btnShow_Click);
		this.lvCost.Location = new Point(10, 40);
		this.lvCost.Size = new Size(700, 350);
		this.lvCost.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.lvCost.FullRowSelect = true;
		this.lvCost.GridLines = true;
		this.lvCost.View = View.Details;
		this.lvCost.Columns.Add("Journal No", 100);
		this.lvCost.Columns.Add("Date", 90);
		this.lvCost.Columns.Add("Supplier", 180);
		this.lvCost.Columns.Add("Invoice No", 100);
		this.lvCost.Columns.Add("Cost", 75, HorizontalAlignment.Right);
		this.lvCost.Columns.Add("Tax", 70, HorizontalAlignment.Right);
		this.lvCost.Columns.Add("Net", 75, HorizontalAlignment.Right);
		this.ClientSize = new Size(720, 400);
		this.Controls.AddRange(new Control[] { this.SupplierIdLabel, this.SupplierBox, this.SupplierCheck, this.btnShow, this.lvCost });
		this.Name = "CostReportForm";
		this.Text = "Supplier Cost Report";
	}

	private void SupplierBox_CustomDropDown(object sender)
	{
		// A null result leaves the box, the id and the check unchanged; only the first returned
		// row is used.
		DataRow[] dr = Supplier.ShowList(SupplierBox);
		if (dr != null)
		{
			SupplierBox.Text = dr[0]["suppname"].ToString();
			SupplierIdLabel.Text = dr[0][new Supplier().KeyID].ToString();
			SupplierCheck.Checked = false;
		}
	}

	private void btnShow_Click(object sender, EventArgs e)
	{
		int suppid;
		// An empty or non-numeric label leaves suppid at 0, which stands for no supplier chosen.
		int.TryParse(SupplierIdLabel.Text, out suppid);
		if (!SupplierCheck.Checked && suppid == 0)
		{
			Msg.Warning("Please select a supplier");
			return;
		}
		// Rows are cleared first, so pressing Show again replaces the report instead of appending
		// to it.
		lvCost.Items.Clear();
		SQLQuery q = new SQLQuery(false);
		// OleDb binds the ? markers by position, so the parameter order must match. With all = 1,
		// the supplier test is ignored and a suppid of 0 does no harm; with all = 0, only journals
		// with j.suppid equal to suppid are returned.
		q.Execute("select j.journalno, j.journaldate, s.suppname, j.invno, j.totalcost, j.taxamt, j.netamt from PurchaseJournal j inner join Supplier s on j.suppid = s." + new Supplier().KeyID + " where j.compid = ? and (? = 1 or j.suppid = ?) order by j.journaldate, j.journalno",
			new OleDbParameter[] { new OleDbParameter("compid", UserProfile.compid), new OleDbParameter("all", SupplierCheck.Checked ? 1 : 0), new OleDbParameter("suppid", suppid) });
		// Only netamt is summed, so the Cost and Tax columns get no totals.
		double total = 0;
		for (int i = 0; i < q.Count; i++)
		{
			ListViewItem row = lvCost.Items.Add(q.GetString("journalno"));
			row.SubItems.Add(q.GetDateTime("journaldate").ToString(UserProfile.datefmt));
			row.SubItems.Add(q.GetString("suppname"));
			row.SubItems.Add(q.GetString("invno"));
			row.SubItems.Add(q.GetDouble("totalcost").ToString("0.00"));
			row.SubItems.Add(q.GetDouble("taxamt").ToString("0.00"));
			row.SubItems.Add(q.GetDouble("netamt").ToString("0.00"));
			total += q.GetDouble("netamt");
			q.Next();
		}
		// The Total row is added even when no journals match, and then shows 0.00. Five blanks
		// fill Date through Tax, which puts the sum under Net, the seventh column.
		ListViewItem sum = lvCost.Items.Add("Total");
		sum.SubItems.AddRange(new string[] { "", "", "", "", "", total.ToString("0.00") });
	}
}
