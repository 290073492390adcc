/*
 * Edits StockLocation records on a BaseForm that has list, detail and memo tabs. The constructor
 * sets the security screen id, the record object and the delete and edit table strings. Load uses
 * the edit source to set up the list view. AfterValidata can block a save when the sales-location
 * box is checked.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using garreLix;

public sealed class StockLocationForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tabControl;
	private Elegant.Ui.TabPage tpList;
	private Elegant.Ui.TabPage tpDetail;
	private Elegant.Ui.Label label2;
	private teldeVex.VALRARIXTextBox edtStockLocname;
	private VALRARIXListView lvList;
	private Elegant.Ui.TabPage tpMemo;
	private teldeVex.VALRARIXTextBox edtStockLocmemo;
	private Elegant.Ui.CheckBox ckbSalesLoc;

	public StockLocationForm()
	{
		InitializeComponent();
		screenid = 47;							// <-- Set ScreenID, for Security purpose
		// curtab is the record the base form edits; AfterValidata casts it back to StockLocation
		// to read its ID.
		curtab = new StockLocation();
		DeleteTables = StringTable.elf(1331131202);
		DeleteDepends = StringTable.elf(1331127049);
		DeleteTitles = StringTable.elf(1331127135);
		EditDataSource = StringTable.elf(1331127217);
	}

	private void StockLocationForm_Load(object sender, EventArgs e)
	{
		lvList.Titles = StringTable.elf(1331127234);  			//<-- Titles of ListView (Use Separator)
		lvList.Columns = StringTable.elf(1331126794);   	//<-- Column names
		lvList.ColSeq = StringTable.elf(1331099596);		//<-- Column display seq
		// The filter ends with UserProfile.compid, so the list depends on the company chosen at
		// login.
		lvList.Init(EditDataSource,StringTable.elf(1331049501)+UserProfile.compid,StringTable.elf(1331099576));		//<-- Initialize control
		focusctrl = edtStockLocname;	//<-- Set initial focus control
		New(); 							//<-- Automatically new data entry
		tabControl.SelectFirstTab();
	}

	/// <summary>
	/// Print(): Print function
	/// </summary>
	public void Print()
	{
		ReportPrinter.PrintCompanyReport();
	}

	/// <summary>
	/// AfterValidata(): optional - Overwrite data validation for special requirements
	/// </summary>
	public bool AfterValidata()
	{
		//FOR CHECKING DATABASE
		SQLQuery slocnameckqry = new SQLQuery(StringTable.elf(1331126825)+((StockLocation)curtab).ID+StringTable.elf(1331049146)+UserProfile.compid+StringTable.elf(1331126865),false);
		// An unchecked box always passes. A checked box fails if the query, built from this
		// record's ID and the company id, returns any row.
		if (this.ckbSalesLoc.Checked == true && slocnameckqry.Count > 0)
		{
			Msg.Warning(StringTable.elf(1331126910));
			return false;
		}

		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.tabControl = new Elegant.Ui.TabControl();
		this.tpDetail = new Elegant.Ui.TabPage();
		this.ckbSalesLoc = new Elegant.Ui.CheckBox();
		this.label2 = new Elegant.Ui.Label();
		this.edtStockLocname = new teldeVex.VALRARIXTextBox();
		this.tpList = new Elegant.Ui.TabPage();
		this.lvList = new garreLix.VALRARIXListView();
		this.tpMemo = new Elegant.Ui.TabPage();
		this.edtStockLocmemo = new teldeVex.VALRARIXTextBox();
		this.tpDetail.SuspendLayout();
		this.tpList.SuspendLayout();
		this.tpMemo.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(476, 33);
		// 
		// tabControl
		// 
		this.tabControl.Location = new System.Drawing.Point(5, 37);
		this.tabControl.Name = StringTable.elf(1331062357);
		this.tabControl.SelectedTabPage = this.tpList;
		this.tabControl.Size = new System.Drawing.Size(466, 178);
		this.tabControl.TabIndex = 16;
		this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tpList,
        this.tpDetail,
        this.tpMemo});
		this.tabControl.Text = StringTable.elf(1331038982);
		// 
		// tpDetail
		// 
		this.tpDetail.ActiveControl = null;
		this.tpDetail.Controls.Add(this.ckbSalesLoc);
		this.tpDetail.Controls.Add(this.label2);
		this.tpDetail.Controls.Add(this.edtStockLocname);
		this.tpDetail.KeyTip = null;
		this.tpDetail.Name = StringTable.elf(1331062376);
		this.tpDetail.Size = new System.Drawing.Size(464, 156);
		this.tpDetail.TabIndex = 1;
		this.tpDetail.Text = StringTable.elf(1331075601);
		// 
		// ckbSalesLoc
		// 
		this.ckbSalesLoc.Id = StringTable.elf(1331126990);
		this.ckbSalesLoc.Location = new System.Drawing.Point(356, 13);
		this.ckbSalesLoc.Name = StringTable.elf(1331127011);
		this.ckbSalesLoc.Size = new System.Drawing.Size(106, 18);
		this.ckbSalesLoc.TabIndex = 18;
		this.ckbSalesLoc.Text = StringTable.elf(1331104804);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 14);
		this.label2.Name = StringTable.elf(1331051140);
		this.label2.Size = new System.Drawing.Size(103, 14);
		this.label2.TabIndex = 0;
		this.label2.Text = StringTable.elf(1331099542);
		this.label2.UseVisualThemeForForeground = false;
		// 
		// edtStockLocname
		// 
		this.edtStockLocname.BackColor = System.Drawing.Color.White;
		this.edtStockLocname.DataType = teldeVex.FieldDataType.String;
		this.edtStockLocname.FormatString = string.Empty;
		this.edtStockLocname.Label = StringTable.elf(1331129612);
		this.edtStockLocname.Location = new System.Drawing.Point(118, 11);
		this.edtStockLocname.Mandatory = true;
		this.edtStockLocname.Name = StringTable.elf(1331129624);
		this.edtStockLocname.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.edtStockLocname.Size = new System.Drawing.Size(231, 20);
		this.edtStockLocname.TabIndex = 0;
		// 
		// tpList
		// 
		this.tpList.ActiveControl = null;
		this.tpList.Controls.Add(this.lvList);
		this.tpList.KeyTip = null;
		this.tpList.Name = StringTable.elf(1331060803);
		this.tpList.Size = new System.Drawing.Size(464, 156);
		this.tpList.TabIndex = 0;
		this.tpList.Text = StringTable.elf(1331129643);
		// 
		// lvList
		// 
		this.lvList.BackColor = System.Drawing.Color.Transparent;
		this.lvList.ColTypes = null;
		this.lvList.Columns = null;
		this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lvList.Location = new System.Drawing.Point(0, 0);
		this.lvList.LocTitles = null;
		this.lvList.Name = StringTable.elf(1331060816);
		this.lvList.ShowContextMenu = false;
		this.lvList.Size = new System.Drawing.Size(464, 156);
		this.lvList.TabIndex = 18;
		this.lvList.Titles = null;
		// 
		// tpMemo
		// 
		this.tpMemo.ActiveControl = null;
		this.tpMemo.Controls.Add(this.edtStockLocmemo);
		this.tpMemo.KeyTip = null;
		this.tpMemo.Name = StringTable.elf(1331060838);
		this.tpMemo.Size = new System.Drawing.Size(464, 156);
		this.tpMemo.TabIndex = 2;
		this.tpMemo.Text = StringTable.elf(1331060855);
		// 
		// edtStockLocmemo
		// 
		this.edtStockLocmemo.BackColor = System.Drawing.Color.White;
		this.edtStockLocmemo.DataType = teldeVex.FieldDataType.String;
		this.edtStockLocmemo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.edtStockLocmemo.FormatString = string.Empty;
		this.edtStockLocmemo.Label = null;
		this.edtStockLocmemo.Location = new System.Drawing.Point(0, 0);
		this.edtStockLocmemo.Mandatory = false;
		this.edtStockLocmemo.MaxLength = 500;
		this.edtStockLocmemo.Multiline = true;
		this.edtStockLocmemo.Name = StringTable.elf(1331060875);
		this.edtStockLocmemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.edtStockLocmemo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.edtStockLocmemo.Size = new System.Drawing.Size(464, 156);
		this.edtStockLocmemo.TabIndex = 5;
		// 
		// StockLocationForm
		// 
		this.ClientSize = new System.Drawing.Size(476, 241);
		this.Controls.Add(this.tabControl);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1331129659);
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = StringTable.elf(1331102281);
		this.Load += new System.EventHandler(StockLocationForm_Load);
		this.Controls.SetChildIndex(this.tabControl, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tpDetail.ResumeLayout(false);
		this.tpDetail.PerformLayout();
		this.tpList.ResumeLayout(false);
		this.tpMemo.ResumeLayout(false);
		this.tpMemo.PerformLayout();
		this.ResumeLayout(false);
        this.PerformLayout();

	}
}
