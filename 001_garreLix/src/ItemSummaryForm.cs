/*
 * Fills a read-only list once, when the form loads, with one row per item of the current company
 * sorted by item code. Quantities and prices are shown with two decimals. Closing and reopening
 * the form is the only way to refresh it.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// Item summary (menu 54): the current company's items with their stock, reorder level and
/// prices. Items at or below their reorder quantity are shown in red.
/// </summary>
public sealed class ItemSummaryForm : Form
{
	private teldeVex.TALRIDEXView lvItems;

	public ItemSummaryForm()
	{
		this.lvItems = new teldeVex.TALRIDEXView();
		this.lvItems.Dock = DockStyle.Fill;
		this.lvItems.FullRowSelect = true;
		this.lvItems.GridLines = true;
		this.lvItems.View = View.Details;
		this.lvItems.Columns.Add("Item Code", 100);
		this.lvItems.Columns.Add("Item Name", 220);
		this.lvItems.Columns.Add("Category", 120);
		this.lvItems.Columns.Add("Unit", 60);
		this.lvItems.Columns.Add("Stock", 80, HorizontalAlignment.Right);
		this.lvItems.Columns.Add("Reorder Qty", 80, HorizontalAlignment.Right);
		this.lvItems.Columns.Add("Sale Price", 90, HorizontalAlignment.Right);
		this.ClientSize = new Size(770, 420);
		this.Controls.Add(this.lvItems);
		this.Name = "ItemSummaryForm";
		this.Text = "Item Summary";
		this.Load += new EventHandler(this.ItemSummaryForm_Load);
	}

	private void ItemSummaryForm_Load(object sender, EventArgs e)
	{
		SQLQuery q = new SQLQuery(false);
		q.Execute("select itemcode, itemname, iccode, unitcode, curstock, reoqty, unitprice from Item where compid = ? order by itemcode", new OleDbParameter[] { new OleDbParameter("compid", UserProfile.compid) });
		for (int i = 0; i < q.Count; i++)
		{
			ListViewItem row = lvItems.Items.Add(q.GetString("itemcode"));
			row.SubItems.Add(q.GetString("itemname"));
			row.SubItems.Add(q.GetString("iccode"));
			row.SubItems.Add(q.GetString("unitcode"));
			row.SubItems.Add(q.GetDouble("curstock").ToString("0.00"));
			row.SubItems.Add(q.GetDouble("reoqty").ToString("0.00"));
			row.SubItems.Add(q.GetDouble("unitprice").ToString("0.00"));
			// Only a positive reorder quantity can mark a row. For example, stock 5 with reorder 5
			// is red, while stock 0 with reorder 0 stays black.
			if (q.GetDouble("reoqty") > 0 && q.GetDouble("curstock") <= q.GetDouble("reoqty"))
				row.ForeColor = Color.Red;
			// The GetX calls read the current row by column name, so Next must come last in the
			// loop.
			q.Next();
		}
	}
}
