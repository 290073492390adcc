/*
 * Shows the current company's parts that have stock above zero in a virtual list view. From there
 * the user can open a reorder form or preview the rows as a report. On load, the parts table is
 * queried and each row gets its quantity from a separate sum query plus a fixed "Active" status.
 * The rows are then filtered into WorkingData, which backs the list, the buy check and the export.
 */
using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

public sealed class RecordListForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Parts of the current company, with the Qty and Status columns replaced or added in
    /// LoadParts.
    /// </summary>
    private System.Data.DataTable Working;
    /// <summary>
    /// Rows of Working whose Qty is above zero. It stays null until LoadParts finds at least one
    /// part, and the buy and export handlers test for that.
    /// </summary>
    private System.Data.DataRow[] WorkingData;
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Button bBuy;
    private RSListView ListView;
    private System.Windows.Forms.ColumnHeader No;
    private System.Windows.Forms.ColumnHeader Part_Name;
    private System.Windows.Forms.ColumnHeader Qty;
    private System.Windows.Forms.ColumnHeader Status;
    private Elegant.Ui.Button oExcel;
    private Elegant.Ui.Button oExit;
    private Elegant.Ui.Label Title;

    public RecordListForm()
    {
        this.InitializeComponent();
        this.WorkingData = null;
    }

    private void RecordListForm_Load(object sender, EventArgs e)
    {
        this.BackColor = garreLix.UserProfile.backcolor;
        this.LoadParts();
    }

    private void LoadParts()
    {
        // The size is cleared first so the list stops asking for items from the previous array
        // while the data reloads.
        this.ListView.VirtualListSize = 0;
        this.Working = SQLQuery.GetTable("select PartId [No],PartRepName [Part_Name],null [Qty] from PartHeader where PartRepModel=" + UserProfile.compid + " order by PartName", null);
        // The query's untyped null Qty column is swapped for a double column, so that the sums can
        // be stored and the Qty>0 filter compares numbers.
        this.Working.Columns.Remove("Qty");
        this.Working.Columns.Add("Qty", typeof(double));
        this.Working.Columns.Add("Status", typeof(string));
        if (this.Working.Rows.Count > 0)
        {
            foreach (DataRow row in this.Working.Rows)
            {
                SQLQuery query = new SQLQuery("select sum([Quantity]) [Quantity] from StockClosingParts where PartId='" + Convert.ToString(row["No"]).Replace("'", "''") + "'", false);
                // A row whose Qty is never set stays DBNull, and the Qty>0 filter drops it.
                if (query.Count > 0)
                {
                    row["Qty"] = query.GetDouble("Quantity");
                }
                row["Status"] = "Active";
            }
            // For example, parts with sums 5, 0 and none leave one row here, so the list shows one
            // item.
            this.WorkingData = this.Working.Select("Qty>0");
            this.ListView.VirtualListSize = this.WorkingData.Length;
        }
    }

    private void ListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
        if (this.WorkingData.Length != 0)
        {
            // The subitems are added in the order No, Part_Name, Status, Qty, which matches the
            // column header order set in InitializeComponent.
            DataRow row = this.WorkingData[e.ItemIndex];
            ListViewItem item = new ListViewItem();
            item.Text = row["No"].ToString();
            item.SubItems.Add(row["Part_Name"].ToString());
            item.SubItems.Add(row["Status"].ToString());
            item.SubItems.Add(row["Qty"].ToString());
            e.Item = item;
        }
    }

    private void oBuy_Click(object sender, EventArgs e)
    {
        if (this.WorkingData != null)
        {
            ReorderForm reorderForm = new ReorderForm();
            // The reorder form joins the MDI container found two levels up this form's parent
            // chain.
            reorderForm.MdiParent = (System.Windows.Forms.Form) this.Parent.Parent;
            reorderForm.Show();
        }
        else
        {
            Msg.Warning("No Data");
        }
    }

    private void oExcel_Click(object sender, EventArgs e)
    {
        System.Data.DataTable dataTable = new System.Data.DataTable();
        if (this.WorkingData != null)
        {
            if (this.WorkingData.Length > 0)
            {
                // The filtered rows are copied into a standalone table for the exporter, along
                // with the report title and one Company parameter holding the company name.
                dataTable = System.Data.DataTableExtensions.CopyToDataTable<System.Data.DataRow>(this.WorkingData);
                ReportExporter.PreviewReportFile(dataTable, "QUASALIO STOCK REPORT", "Company", new string[]
                {
                    "Company"
                }, new string[]
                {
                    UserProfile.compname
                }, "QUASALIO STOCK REPORT");
            }
            else
            {
                Msg.Warning("No Data");
            }
        }
        else
        {
            Msg.Warning("No Data");
        }
    }

    private void oExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.bBuy = new Elegant.Ui.Button();
        this.ListView = new garreLix.RSListView();
        this.No = new System.Windows.Forms.ColumnHeader();
        this.Part_Name = new System.Windows.Forms.ColumnHeader();
        this.Status = new System.Windows.Forms.ColumnHeader();
        this.Qty = new System.Windows.Forms.ColumnHeader();
        this.oExcel = new Elegant.Ui.Button();
        this.oExit = new Elegant.Ui.Button();
        this.Title = new Elegant.Ui.Label();
        base.SuspendLayout();
        this.bBuy.Id = "105651";
        this.bBuy.Location = new System.Drawing.Point(413, 462);
        this.bBuy.Name = "bBuy";
        this.bBuy.Size = new System.Drawing.Size(105, 27);
        this.bBuy.TabIndex = 1;
        this.bBuy.Text = "OK";
        this.bBuy.Click += new System.EventHandler(this.oBuy_Click);
        this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
        {
            this.No,
            this.Part_Name,
            this.Status,
            this.Qty
        });
        this.ListView.FullRowSelect = true;
        this.ListView.GridLines = true;
        this.ListView.Location = new System.Drawing.Point(6, 26);
        this.ListView.Name = "ListView";
        this.ListView.Size = new System.Drawing.Size(679, 430);
        this.ListView.TabIndex = 0;
        this.ListView.UseCompatibleStateImageBehavior = false;
        this.ListView.View = System.Windows.Forms.View.Details;
        this.ListView.VirtualMode = true;
        this.ListView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.ListView_RetrieveVirtualItem);
        this.No.Text = "No";
        this.No.Width = 106;
        this.Part_Name.Text = "Part Name";
        this.Part_Name.Width = 315;
        this.Status.Text = "Status";
        this.Status.Width = 131;
        this.Qty.Text = "Qty";
        this.Qty.Width = 122;
        this.oExcel.Id = "112111";
        this.oExcel.Location = new System.Drawing.Point(527, 462);
        this.oExcel.Name = "oExcel";
        this.oExcel.Size = new System.Drawing.Size(75, 27);
        this.oExcel.TabIndex = 2;
        this.oExcel.Text = "Export To Excel";
        this.oExcel.Click += new System.EventHandler(this.oExcel_Click);
        this.oExit.Id = "112137";
        this.oExit.Location = new System.Drawing.Point(609, 462);
        this.oExit.Name = "oExit";
        this.oExit.Size = new System.Drawing.Size(75, 27);
        this.oExit.TabIndex = 3;
        this.oExit.Text = "Exit";
        this.oExit.Click += new System.EventHandler(this.oExit_Click);
        this.Title.Location = new System.Drawing.Point(8, 6);
        this.Title.Name = "Title";
        this.Title.Size = new System.Drawing.Size(250, 14);
        this.Title.TabIndex = 12;
        this.Title.Text = "QUASALIO STOCK REPORT";
        this.Title.UseVisualThemeForForeground = false;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(690, 494);
        base.Controls.Add(this.Title);
        base.Controls.Add(this.oExit);
        base.Controls.Add(this.oExcel);
        base.Controls.Add(this.ListView);
        base.Controls.Add(this.bBuy);
        base.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "QuasaLioStockReportForm";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "QUASALIO STOCK REPORT";
        base.Load += new System.EventHandler(this.RecordListForm_Load);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
