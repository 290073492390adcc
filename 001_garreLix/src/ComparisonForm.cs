using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// RFQ rate comparison (menu 50, and RfqEntryForm's compare action): the rates every supplier
/// quoted for the items of one RFQ, item by item from the lowest rate up.
/// </summary>
public sealed class ComparisonForm : Form
{
	private teldeVex.TALRIDEXView lvRates;

	public ComparisonForm()
	{
		this.lvRates = new teldeVex.TALRIDEXView();
		this.lvRates.Dock = DockStyle.Fill;
		this.lvRates.FullRowSelect = true;
		this.lvRates.GridLines = true;
		this.lvRates.View = View.Details;
		this.lvRates.Columns.Add("Item Code", 100);
		this.lvRates.Columns.Add("Item Name", 220);
		this.lvRates.Columns.Add("Supplier", 200);
		this.lvRates.Columns.Add("Rate", 90, HorizontalAlignment.Right);
		this.lvRates.Columns.Add("Discount", 90, HorizontalAlignment.Right);
		this.ClientSize = new Size(720, 400);
		this.Controls.Add(this.lvRates);
		this.Name = "ComparisonForm";
		this.Text = "RFQ Rate Comparison";
	}

	/// <summary>
	/// Fills the comparison for RFQ rfqid. The rows of supplier suppid, the one the caller
	/// compares, are shown in bold.
	/// </summary>
	public void fcr(int rfqid, int suppid)
	{
		lvRates.Items.Clear();
		SQLQuery q = new SQLQuery(false);
		q.Execute("select r.itemcode, r.itemname, s.suppname, r.rate, r.discount, r.suppid from RFQIRate r inner join RFQSupplier s on r.rfqsuppid = s." + new RFQSupplier().KeyID + " where s.rfqid = ? order by r.itemcode, r.rate", new OleDbParameter[] { new OleDbParameter("rfqid", rfqid) });
		for (int i = 0; i < q.Count; i++)
		{
			ListViewItem row = lvRates.Items.Add(q.GetString("itemcode"));
			row.SubItems.Add(q.GetString("itemname"));
			row.SubItems.Add(q.GetString("suppname"));
			row.SubItems.Add(q.GetDouble("rate").ToString("0.00"));
			row.SubItems.Add(q.GetDouble("discount").ToString("0.00"));
			if (q.GetInt32("suppid") == suppid)
				row.Font = new Font(lvRates.Font, FontStyle.Bold);
			q.Next();
		}
	}
}
