/*
 * Edits purchase requisitions: a header held in curtab as a ReqHeader, detail lines in the grid
 * Cell1 stored as ReqDetail rows, and a list tab of existing documents for the current company and
 * year. AfterNew, AfterEdit, AfterValidata and AfterSave are public and are not called from inside
 * this class; AfterSave keys every grid row by curtab.ID, so the header must already have its ID
 * when it runs. Detail values enter through grid cells and popup pickers, or through the controls
 * on tabItemDetail. Those controls mirror the active grid row: TabDetailsPageChanged copies the
 * row into them, and their handlers write back with SetActiveVal. Approve and Cancel act on the
 * row selected in the list, not on the open document, and change only the header status; they
 * appear as action menu items only for users whose permissions allow them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using garreLix;

public sealed class RequisitionForm : BaseForm
{
	/// <summary>
	/// Holds components for Dispose; InitializeComponent never assigns it, so it stays null unless
	/// set elsewhere.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl tabc;
	private Elegant.Ui.TabPage tabEntry;
	private Elegant.Ui.Label lblRequestedBy;
	private Elegant.Ui.Label lblNotation;
	private Elegant.Ui.Label lblReqDate;
	private Elegant.Ui.Label lblReqNo;
	private teldeVex.VALRARIXLabel lblrequser;
	private teldeVex.VALRARIXCustComboBox txtuser;
	private teldeVex.VALRARIXDateTimePicker dtreqdate;
	private teldeVex.VALRARIXTextBox txtreqnotation;
	private teldeVex.VALRARIXTextBox txtreqno;
	private Elegant.Ui.TabPage tabList;
	private VALRARIXListView listview;
	private Elegant.Ui.TabPage tabNotes;
	private teldeVex.VALRARIXTextBox txtnotes;
	/// <summary>
	/// Detail-line grid. Row 0 is the fixed header row, so handlers here treat row 0 as "no row
	/// selected". AutoAddRow is set in InitializeComponent, so the last row is normally the blank
	/// entry row.
	/// </summary>
	private RSFlexGrid Cell1;
	private Elegant.Ui.Button btnDeleteRow;
	private Elegant.Ui.TabControl tabDetails;
	private Elegant.Ui.TabPage tabItems;
	private Elegant.Ui.TabPage tabItemDetail;
	private teldeVex.VALRARIXDateTimePicker dtdeldate;
	private teldeVex.VALRARIXTextBox txtamount;
	private teldeVex.VALRARIXTextBox txtrate;
	private teldeVex.VALRARIXTextBox txtqty;
	private teldeVex.VALRARIXTextBox txtcosttypename;
	private teldeVex.VALRARIXTextBox txtphasename;
	private teldeVex.VALRARIXTextBox txtprojectname;
	private Elegant.Ui.Label lblItemStatus;
	private Elegant.Ui.Label lblAmount;
	private Elegant.Ui.Label lblRate;
	private Elegant.Ui.Label lblQty;
	private Elegant.Ui.Label lblUnit;
	private Elegant.Ui.Label lblShipAddress;
	private Elegant.Ui.Label lblDelDate;
	private Elegant.Ui.Label lblSupplier;
	private Elegant.Ui.Label lblCostTypeName;
	private Elegant.Ui.Label lblCostType;
	private Elegant.Ui.Label lblPhaseName;
	private Elegant.Ui.Label lblPhase;
	private Elegant.Ui.Label lblProjectName;
	private Elegant.Ui.Label lblProject;
	private Elegant.Ui.Label lblItemcode;
	private teldeVex.VALRARIXCustComboBox cboshipaddr;
	private teldeVex.VALRARIXCustComboBox cbosupplier;
	private teldeVex.VALRARIXCustComboBox cbocosttype;
	private teldeVex.VALRARIXCustComboBox cbophase;
	private teldeVex.VALRARIXCustComboBox cboproject;
	/// <summary>
	/// Status selector on tabItemDetail. Its three items match the items InitGrid adds to the
	/// grid's status combo column, and AfterNew resets it to index 0.
	/// </summary>
	private teldeVex.VALRARIXComboBox cboamend;
	private teldeVex.VALRARIXComboBox cboitemcode;
	private Elegant.Ui.Label lblStatus;
	private teldeVex.VALRARIXCustComboBox cboitem;
	private Elegant.Ui.Label lblItemName;
	private Elegant.Ui.Label lblItem;
	private teldeVex.VALRARIXTextBox txtitemname;
	private teldeVex.VALRARIXCustComboBox cbounit;
	private Elegant.Ui.Label lblShipTo;
	private teldeVex.VALRARIXTextBox txtshipaddress;
	/// <summary>
	/// Read-only header status. AfterNew sets it to "Initialized", and Approve and Cancel overwrite
	/// it. ItemClick and AfterNew copy it into the status column of a blank last grid row.
	/// </summary>
	private teldeVex.VALRARIXTextBox txtstatus;
	/// <summary>
	/// Read-only sum of the grid's amount column, recomputed by CalcTotal.
	/// </summary>
	private teldeVex.VALRARIXTextBox txttotal;
	private Elegant.Ui.Label lblTotal;

	public RequisitionForm()
	{
		InitializeComponent();
		// curtab is the header record the base form loads and saves; AfterSave and AfterEdit read
		// its ID to bind grid rows to it.
		curtab = new garreLix.ReqHeader();
		// Screen number passed to UserPermission in AddButtons to look up this user's group and
		// rights.
		screenid = 51;

		// Detail lines live in ReqDetail and hang off the header by rhid. This is the same column
		// the grid is keyed on in InitGrid and filled with in AfterSave. A purchase order made from
		// the requisition (PoHeader's reqid) keeps it from being deleted.
		DeleteTables = "ReqDetail";
		DeleteDepends = "PoHeader";
		DeleteTitles = "Doc No";
	}

	void ReqHeaderLoad(object sender, EventArgs e)
	{
		// Titles, Columns and ColSeq line up one entry per list column, 16 each, so adding a
		// column means extending all three in the same position.
		listview.Titles = "Doc No,60,Doc Date,80,PO No,80,PO Date,80,Status,80,Del Date,80,Amended,60,Created By,80,Created On,80,Modified By,80,Modified On,80,User,60,Approved By,80,Approved On,80,Check By,80,Check On,80";
		// The list shows the dates in the user's date format itself.
		listview.Columns = "rhid,rhdate,pono,podate,status,deldate,amended,createdby,createdon,modifiedby,modifiedon,userid,approvedby,approvedon,checkby,checkon";
		listview.ColSeq = "3,4,2,15,30,12,10,9,9,9,9,11,12,12,12,13";
		// Lists ReqHeader joined with users, limited to the logged-in company and year, with rhid
		// as the row id that GetSelItemId returns.
		listview.Init("ReqHeader t,users u","t.compid="+UserProfile.compid+" and t.yearid="+UserProfile.yearid,"rhid");
		// InitGrid must run before CreateUOM, because it creates the unitcode combo column that
		// CreateUOM fills.
		InitGrid();
		focusctrl = txtreqno;
		New();
		tabc.SelectFirstTab();
		CreateUOM();

		AddButtons();

		Cell1.Cell(1, 1).SetFocus();
	}

	private void lviewItemSelected(object sender) 
	{
		// Opens the user picker; r is null when nothing is chosen, and then both fields keep their
		// values.
		System.Data.DataRow[] r = Users.ShowList(txtuser,null);
		if (r != null) {
			txtuser.Text = r[0]["userid"].ToString();
			lblrequser.Text = r[0]["username"].ToString();
		}
	}

	/// <summary>
	/// Adds Approve and Cancel to the action menu. Admins get both; a user with no group (groupid
	/// 0) gets neither; anyone else gets each one only when the matching IsAllow or IsCancel
	/// permission equals 1.
	/// </summary>
	private void AddButtons()
	{
		ShowActionButton = true;

		bool isallow = false;
		bool iscancel = false;
		if (UserProfile.IsAdmin == 1) {
			isallow = true;
			iscancel = true;
		} else {
			int groupid = UserPermission.GetUserGroupid(screenid);

			if (groupid == 0) {
				isallow = false;
				iscancel = false;
			} else {
				int isedit = UserPermission.GetUserGroupPermission(screenid, "IsAllow", groupid);
				if (isedit == 1) isallow = true; else isallow = false;
				int isdelete = UserPermission.GetUserGroupPermission(screenid, "IsCancel", groupid);
				if (isdelete == 1) iscancel = true; else iscancel = false;
			}
		}

		if (isallow) {
			var approveitem = AddActionMenu("Approve Document");
			approveitem.Enabled = true;
			approveitem.Click += new System.EventHandler(this.Approve);
		}
		if (iscancel) {
			var canitem = AddActionMenu("Cancel Document");
			canitem.Enabled = true;
			canitem.Click += new System.EventHandler(this.Cancel);
		}
	}

	/// <summary>
	/// Approves the document selected in the list, not the one open on the entry tab. It refuses
	/// when no row is selected (id below 0) or when the status is already "Approved".
	/// </summary>
	void Approve(Object sender, EventArgs e) 
	{
		int selid = listview.GetSelItemId();
		
		if (selid < 0) {
			Msg.Warning(StringTable.elf(1331064029));
			return;
		}
		
		var sstus = listview.GetRowValue("status").ToString();

		if (sstus == "Approved") {
			Msg.Warning("Selected document is already in Approved status");
			return;
		}
		
		if (MessageBox.Show("Are you sure want Approve selected document?", StringTable.elf(1331052379), 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			int approved = 0;
			// Runs a string-table query with the selected id appended and counts the rows whose
			// status column (the same key as the grid's status combo column) reads "Approved".
			string str = StringTable.elf(1330911445) + selid;
			SQLQuery s1 = new SQLQuery(str, false);
			for (int i = 1; i <= s1.Count; i++) {
				if (s1.GetString(StringTable.elf(1330912029)) == "Approved") {
					approved++;
				}
				s1.Next();
			}

			// All rows must be approved: for example, 3 rows with 2 approved leaves 2 != 3, so it
			// warns. With no rows, both counts are 0, so the header is approved.
			if (approved == s1.Count) {
				ReqHeader req = new garreLix.ReqHeader();
				req.Open(selid);
				req.status = "Approved";
				txtstatus.Text = "Approved";
				req.Update(UserProfile.userid);
				listview.UpdateList();
				listview.Refresh();
				return;
			}
			Msg.Warning(StringTable.elf(1330912019));
		}
	}

	/// <summary>
	/// Cancels the document selected in the list. An approved requisition that already has a
	/// PoHeader row with that rhid is refused; one still "Initialized" is cancelled without that
	/// check.
	/// </summary>
	void Cancel(Object sender, EventArgs e) 
	{
		int selid = listview.GetSelItemId();

		if (selid < 0) {
			Msg.Warning(StringTable.elf(1331064029));
			return;
		}
		
		var sstus = listview.GetRowValue("status").ToString();

		if (sstus == "Cancelled") {
			Msg.Warning("Selected document is already in Cancelled status. Please refresh list if it still cureate order");
			return;
		}

		if (sstus == "Approved") {
			PoHeader po = new PoHeader();
			if (po.Exists("rhid="+selid)) {
				Msg.Warning(StringTable.elf(1330912161));
				return;
			}
		}
		
		if (MessageBox.Show("Are you sure want Cancel selected document?", StringTable.elf(1331052379), 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			ReqHeader req = new garreLix.ReqHeader();
			req.Open(selid);
			req.status = "Cancelled";
			txtstatus.Text = "Cancelled";
			req.Update(UserProfile.userid);
			listview.UpdateList();
			listview.Refresh();
		}
	}

	/// <summary>
	/// Defines the grid columns in order. Width-0 columns of type None are hidden carriers for ids
	/// (project, phase, cost type, supplier, ship address, item and rhid) that the pickers fill
	/// alongside the visible codes.
	/// </summary>
	private void InitGrid()
	{
		RSFlexGrid Grid = Cell1;

		Grid.AddColumn(StringTable.elf(1331070279), "itemcode", RSGColType.Combo, 85, 15, true, false);
		Grid.AddColumn(StringTable.elf(1331099411), "itemkode", RSGColType.Button, 80, 15, true, false);
		Grid.AddColumn(StringTable.elf(1331099427), "itemname", RSGColType.Text, 180, 50, true, true);
		Grid.AddColumn(StringTable.elf(1331059535), "unitcode", RSGColType.Combo, 50, 10, true, false);
		Grid.AddColumn(StringTable.elf(1331089298), "poqty", RSGColType.Decimal, 50, 50, true, false);
		Grid.AddColumn(StringTable.elf(1331099287), "rate", RSGColType.Amount, 70, 50, true, false);
		Grid.AddColumn(StringTable.elf(1331113421), "amount", RSGColType.Amount, 70, 50, true, false);
		Grid.AddColumn(StringTable.elf(1331088707), StringTable.elf(1331047169), RSGColType.Button, 90, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331088434), StringTable.elf(1331047190), RSGColType.Text, 150, 150, false, true);
		Grid.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), RSGColType.Button, 80, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331110485), StringTable.elf(1331071324), RSGColType.Text, 130, 50, false, true);
		Grid.AddColumn(StringTable.elf(1331100317), StringTable.elf(1331071436), RSGColType.Button, 100, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331104562), StringTable.elf(1331071470), RSGColType.Text, 130, 50, false, true);
		Grid.AddColumn(StringTable.elf(1331097604), StringTable.elf(1331077100), RSGColType.Button, 200, 50, true, false);
		Grid.AddColumn(StringTable.elf(1331139591), StringTable.elf(1331101288), RSGColType.Button, 130, 50, true, false);
		Grid.AddColumn(StringTable.elf(1331140021), StringTable.elf(1331101310), RSGColType.Text, 170, 150, true, true);
		Grid.AddColumn(StringTable.elf(1331140352), "deldate", RSGColType.Date, 100, 25, true, false);
		Grid.AddColumn(StringTable.elf(1331048113), StringTable.elf(1330912029), RSGColType.Combo, 90, 10, true, false);
		// SNo is a hidden serial-number column that AfterSave renumbers with UpdateSrNo before
		// writing rows.
		Grid.AddColumn("SNo", "SNo", 0, 10, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
		Grid.AddColumn(StringTable.elf(1331046918), StringTable.elf(1331046918), RSGColType.None, 0, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), RSGColType.None, 0, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), RSGColType.None, 0, 15, false, false);
		Grid.AddColumn("suppid", "suppid", RSGColType.None, 0, 15, false, false);
		Grid.AddColumn(StringTable.elf(1330911828), StringTable.elf(1331098013), RSGColType.None, 0, 15, false, false);
		Grid.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), RSGColType.None, 0, 15, false, false);
		Grid.AddColumn("rhid", "rhid", RSGColType.None, 0, 15, false, false);
		Grid.AddColumn(StringTable.elf(1330911844), StringTable.elf(1330911844), RSGColType.None, 0, 15, false, false);

		Grid.EditDataSource = StringTable.elf(1330911867);
		// Binds the grid to ReqDetail with rhid as the key that links rows to the header.
		Grid.InitGrid(new ReqDetail(), "rhid");

		Grid.ComboBox(StringTable.elf(1330912029)).Items.Add("Initialized");
		Grid.ComboBox(StringTable.elf(1330912029)).Items.Add("Approved");
		Grid.ComboBox(StringTable.elf(1330912029)).Items.Add("Cancelled");

		CreateItemcode();
	}

	/// <summary>
	/// Fills the itemcode combo column with every item whose itemid is above 0, storing id and code
	/// as ObjStruct so ItemAction can read the code back from the selected entry.
	/// </summary>
	void CreateItemcode()
	{
		SQLQuery s2 = new SQLQuery(true);
		s2.Execute("Select itemid,itemcode from items where itemid>0", null);
		while (s2.Read()) {
			ObjStruct ss1 = new ObjStruct();
			ss1.objid = s2.GetInt32("itemid");
			ss1.objname = s2.GetString("itemcode");
			Cell1.ComboBox("itemcode").Items.Add(ss1);
		}
	}

	/// <summary>
	/// Adds to the grid's unitcode combo every cached unit whose unittype is anything but 2,
	/// including null.
	/// </summary>
	void CreateUOM()
	{
		// Moves GlobalQuery to its first row before Select reads it.
		QueryCache.GlobalQuery.First();
		DataRow[] r = QueryCache.GlobalQuery.Select("unittype<>2 or unittype IS NULL");
		for (int i = 0; i < r.Length; i++) {
			ObjStructUnits sunit = new ObjStructUnits();
			sunit.unitid = Convert.ToInt32(r[i]["unitid"]);
			sunit.unitcode = r[i]["unitcode"].ToString();
			Cell1.ComboBox("unitcode").Items.Add(sunit);
		}
	}

	/// <summary>
	/// Handles a pick from a grid combo. It copies the chosen entry's text into the cell; index -1
	/// means nothing was picked, so the cell is left alone.
	/// </summary>
	private void ItemAction(object sender, FlexCell.Grid.ComboClickEventArgs e)
	{
		int xrow = Cell1.ActiveCell.Row;
		if (Cell1.ActiveCell.Col == Cell1.IndexOf("unitcode")) {
			if (Cell1.ComboBox("unitcode").SelectedIndex == -1) {
				return;
			}
			ObjStructUnits su = (ObjStructUnits)Cell1.ComboBox("unitcode").Items[Cell1.ComboBox("unitcode").SelectedIndex];
			Cell1.Cell(xrow, "unitcode").Text = su.unitcode;
		}
		if (Cell1.ActiveCell.Col == Cell1.IndexOf("itemcode")) {
			if (Cell1.ComboBox("itemcode").SelectedIndex == -1) {
				return;
			}
			ObjStruct si = (ObjStruct)Cell1.ComboBox("itemcode").Items[Cell1.ComboBox("itemcode").SelectedIndex];
			Cell1.Cell(xrow, "itemcode").Text = si.objname;
			// For an itemcode pick, UOMFlags first clears and locks the project columns for "Put
			// to Store" or "Put to Cash". The duplicate check then compares the new code with the
			// row's existing item id and supplier id, and blanks the code on a match.
			UOMFlags();
			int itemid = Cell1.Cell(xrow, StringTable.elf(1331053922)).IntegerValue;
			int suppid = Cell1.Cell(xrow, "suppid").IntegerValue;
			if (IsDuplicateItem(Cell1.Cell(xrow, "itemcode").Text, itemid, suppid)) {
				Cell1.Cell(xrow, "itemcode").Text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Clears the project, phase and cost-type text, names and ids of the active row, and locks
	/// their button columns, when that row's itemcode is "Put to Store" or "Put to Cash". Any other
	/// code unlocks the three buttons but leaves their text as it is.
	/// </summary>
	private void UOMFlags()
	{
		int xrow = Cell1.ActiveCell.Row;
		if (Cell1.Cell(xrow, "itemcode").Text == "Put to Store" || Cell1.Cell(xrow, "itemcode").Text == "Put to Cash") {
			Cell1.Cell(xrow, StringTable.elf(1331047169)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331071268)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331071436)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331047190)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331071324)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331071470)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331046918)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331071401)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331037908)).Text = string.Empty;
			Cell1.Cell(xrow, StringTable.elf(1331047169)).Locked = true;
			Cell1.Cell(xrow, StringTable.elf(1331071268)).Locked = true;
			Cell1.Cell(xrow, StringTable.elf(1331071436)).Locked = true;
			return;
		}
		Cell1.Cell(xrow, StringTable.elf(1331047169)).Locked = false;
		Cell1.Cell(xrow, StringTable.elf(1331071268)).Locked = false;
		Cell1.Cell(xrow, StringTable.elf(1331071436)).Locked = false;
	}

	void Grid_CellChange(System.Object sender, FlexCell.Grid.CellChangeEventArgs e)
	{
		// Row 0 is the fixed header row, so changes there are ignored.
		int xrow = e.Row;
		if (xrow == 0) return;
		if (e.Col == Cell1.IndexOf("unitcode")) {
			// For the unit matching this string-table entry, amount becomes the editable field and
			// qty and rate are cleared and locked. Any other unit reverses the locks but keeps the
			// current values.
			if (Cell1.Cell(xrow, "unitcode").Text == StringTable.elf(1331070020)) {
				Cell1.Cell(xrow, "amount").Locked = false;
				Cell1.Cell(xrow, "poqty").Locked = true;
				Cell1.Cell(xrow, "rate").Locked = true;
				Cell1.Cell(xrow, "poqty").Text = "";
				Cell1.Cell(xrow, "rate").Text = "";
			} else {
				Cell1.Cell(xrow, "amount").Locked = true;
				Cell1.Cell(xrow, "poqty").Locked = false;
				Cell1.Cell(xrow, "rate").Locked = false;
			}
		}
		// Amount is qty times rate: qty 2 and rate 12.5 give "25". The footer total is then
		// refreshed from all rows.
		if (e.Col == Cell1.IndexOf("poqty") || e.Col == Cell1.IndexOf("rate")) {
			double s = 0;
			s = Cell1.Cell(xrow, "poqty").DoubleValue * Cell1.Cell(xrow, "rate").DoubleValue;
			Cell1.Cell(xrow, "amount").Text = s.ToString();
			CalcTotal();
		}
	}

	private void ItemClick(object sender, EventArgs e)
	{
		// Carries the header status into the status column of the last row while that row has no
		// itemcode yet.
		if (txtstatus.Text != "" && Cell1.Cell(Cell1.Rows-1,"itemcode").Text == "") {
			Cell1.Cell(Cell1.Rows-1, StringTable.elf(1330912029)).Text = txtstatus.Text;
		}
	}

	/// <summary>
	/// Runs the picker for whichever button column was clicked. Each picker opens at the cell's
	/// top-left corner, and its first returned row fills the visible code and name columns plus the
	/// hidden id column.
	/// </summary>
	private void ItemButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
	{
		int xrow = e.Row;
		if (e.Col == Cell1.IndexOf("itemkode")) {
			Rectangle rc = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = rc.Location;
			DataRow[] r = Item.ShowList(Cell1, p, 0, "", "LRequisitionSel");
			if (r != null) {
				string srcitemcode = Cell1.Cell(xrow, "itemcode").Text;
				int srcsuppid = Cell1.Cell(xrow, "suppid").IntegerValue;
				// The duplicate check uses the picked item id with the row's current code and
				// supplier, so choosing an item already on another row with the same code and
				// supplier leaves this row unchanged.
				if (IsDuplicateItem(srcitemcode, Convert.ToInt32(r[0][StringTable.elf(1331053922)]), srcsuppid)) {
					return;
				}
				Cell1.Cell(xrow, StringTable.elf(1331053922)).Text = r[0][StringTable.elf(1331053922)].ToString();
				Cell1.Cell(xrow, "itemkode").Text = r[0]["itemkode"].ToString();
				Cell1.Cell(xrow, "itemname").Text = r[0]["itemname"].ToString();
				Cell1.Cell(xrow, "unitcode").Text = r[0]["unitcode"].ToString();
				// A fresh item defaults to quantity 1.000 and the item's rate from the picker row.
				// Focus then jumps to the supplier column for "Put to Store" and "Put to Cash",
				// whose project columns are locked, and to the project column otherwise.
				Cell1.Cell(xrow, "poqty").Text = "1.000";
				Cell1.Cell(xrow, "rate").Text = r[0][StringTable.elf(1331072476)].ToString();
				if (Cell1.Cell(xrow, "itemcode").Text == "Put to Store" || Cell1.Cell(xrow, "itemcode").Text == "Put to Cash") {
					Cell1.Cell(xrow, StringTable.elf(1331077100)).SetFocus();
				} else {
					Cell1.Cell(xrow, StringTable.elf(1331047169)).SetFocus();
				}
			}
		}

		if (e.Col == Cell1.IndexOf(StringTable.elf(1331047169))) {
			Rectangle r = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = r.Location;
			DataRow[] dr = Projects.ShowList(Cell1, p);
			if (dr != null) {
				Cell1.Cell(xrow, StringTable.elf(1331046918)).Text = dr[0][StringTable.elf(1331046918)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331047169)).Text = dr[0][StringTable.elf(1331047169)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331047190)).Text = dr[0][StringTable.elf(1331047190)].ToString();
				// Changing the project clears the phase and cost-type text, because they belong to
				// the previous project.
				Cell1.Cell(xrow, StringTable.elf(1331071268)).Text = string.Empty;
				Cell1.Cell(xrow, StringTable.elf(1331071324)).Text = string.Empty;
				Cell1.Cell(xrow, StringTable.elf(1331071436)).Text = string.Empty;
				Cell1.Cell(xrow, StringTable.elf(1331071470)).Text = string.Empty;
			}
		}

		if (e.Col == Cell1.IndexOf(StringTable.elf(1331071268))) {
			// A phase can only be picked once the row has a project id; 0 means none has been
			// chosen.
			int projid = Cell1.Cell(xrow, StringTable.elf(1331046918)).IntegerValue;
			if (projid == 0) {
				Msg.Warning("Please select project first");
				Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331071268)).Text = string.Empty;
				return;
			}
			Rectangle r = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = r.Location;
			DataRow[] dr = ProjPhases.ShowList(Cell1, p, projid);
			if (dr != null) {
				Cell1.Cell(xrow, StringTable.elf(1331071401)).Text = dr[0][StringTable.elf(1331071401)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331071268)).Text = dr[0][StringTable.elf(1331071268)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331071324)).Text = dr[0][StringTable.elf(1331071324)].ToString();
				// Changing the phase clears the cost type's id, code and name.
				Cell1.Cell(xrow, StringTable.elf(1331037908)).Text = string.Empty;
				Cell1.Cell(xrow, StringTable.elf(1331071436)).Text = string.Empty;
				Cell1.Cell(xrow, StringTable.elf(1331071470)).Text = string.Empty;
			}
		}

		if (e.Col == Cell1.IndexOf(StringTable.elf(1331071436))) {
			// A cost type needs both a project id and a phase id on the row, and the picker is
			// filtered by both.
			int projid = Cell1.Cell(xrow, StringTable.elf(1331046918)).IntegerValue;
			if (projid == 0) {
				Msg.Warning("Please select project first");
				Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331071268)).Text = string.Empty;
				return;
			}
			int phaseid = Cell1.Cell(xrow, StringTable.elf(1331071401)).IntegerValue;
			if (phaseid == 0) {
				Msg.Warning("Please select project phase first");
				Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331071436)).Text = string.Empty;
				return;
			}
			Rectangle r = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = r.Location;
			DataRow[] dr = ProjCostTypes.ShowList(Cell1, p, phaseid, projid);
			if (dr != null) {
				Cell1.Cell(xrow, StringTable.elf(1331037908)).Text = dr[0][StringTable.elf(1331037908)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331071436)).Text = dr[0][StringTable.elf(1331071436)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331071470)).Text = dr[0][StringTable.elf(1331071470)].ToString();
			}
		}

		if (e.Col == Cell1.IndexOf(StringTable.elf(1331077100))) {
			Rectangle r = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = r.Location;
			DataRow[] dr = Supplier.ShowList(Cell1, p, "", 0);
			if (dr != null) {
				string srcitemcode = Cell1.Cell(xrow, "itemcode").Text;
				int srcitemid = Cell1.Cell(xrow, StringTable.elf(1331053922)).IntegerValue;
				// Checks the row's code and item with the newly picked supplier before storing it,
				// so the same code, item and supplier cannot appear on two rows.
				if (IsDuplicateItem(srcitemcode, srcitemid, Convert.ToInt32(dr[0]["suppid"].ToString()))) {
					return;
				}
				Cell1.Cell(xrow, "suppid").Text = dr[0]["suppid"].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331077100)).Text = dr[0][StringTable.elf(1331077100)].ToString();
			}
		}

		if (e.Col == Cell1.IndexOf(StringTable.elf(1331101288))) {
			Rectangle r = Cell1.Cell(xrow, e.Col).Bounds;
			Point p = r.Location;
			DataRow[] dr = ShipAddr.ShowList(Cell1, p);
			if (dr != null) {
				Cell1.Cell(xrow, StringTable.elf(1331098013)).Text = dr[0][StringTable.elf(1331098013)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331101288)).Text = dr[0][StringTable.elf(1331101288)].ToString();
				Cell1.Cell(xrow, StringTable.elf(1331101310)).Text = dr[0][StringTable.elf(1331101310)].ToString();
			}
		}
	}

	/// <summary>
	/// Joins three column indexes and the matching values into parallel comma lists. For example,
	/// if the columns sat at 1, 20 and 23, it would pass "1,20,23" and "KIV,15,4", along with the
	/// active row index, to Cell1.Exists. It warns and returns true when Exists reports a match.
	/// </summary>
	private bool IsDuplicateItem(string itemcode, int itemid, int suppid)
	{
		string cols = Cell1.IndexOf("itemcode") + "," + Cell1.IndexOf(StringTable.elf(1331053922)) + "," + Cell1.IndexOf("suppid");
		string vals = itemcode + "," + itemid + "," + suppid;
		if (Cell1.Exists(cols, vals, Cell1.ActiveCell.Row)) {
			Msg.Warning("Selected Item is already Exists. Please verify before proceed..");
			return true;
		}
		return false;
	}

	void DeleteRow(object sender, EventArgs e)
	{
		// Row 0 is the fixed header row, so it cannot be deleted. The total is recomputed after
		// the row is removed.
		if (Cell1.ActiveCell.Row == 0) {
			Msg.Warning("Please select row to delete");
			return;
		}
		Cell1.DeleteRow(Cell1.ActiveCell.Row, 0);
		CalcTotal();
	}
	
	/// <summary>
	/// Returns false to block the save. It runs the grid's own validation first, then checks each
	/// data row, and on a new document refreshes the auto document number.
	/// </summary>
	public bool AfterValidata()
	{
		if (!Cell1.Validata(true)) return false;

		if (Cell1.Rows >= 1)
		{
			for (int i = 1; i < Cell1.Rows; i++)
			{
				// Only rows with both an itemcode and an item need a delivery date; a partly
				// filled row skips this check.
				if (Cell1.Cell(i, "itemcode").Text != string.Empty && Cell1.Cell(i, "itemkode").Text != string.Empty)
				{
					if (Cell1.Cell(i, "deldate").Text != string.Empty)
					{
						string s = Cell1.Cell(i, "deldate").Text;
						DateTime dte;
						// ParseExact throws if the cell text does not follow UserProfile.datefmt.
						// DtDelDateValueChanged writes cells in that format.
						dte = DateTime.ParseExact(s, UserProfile.datefmt, null);
						dte = Convert.ToDateTime(dte.Date);
						// Days truncates toward zero. A delivery on 5 Mar against a request dated
						// 6 Mar 10:00 gives -1 day and is rejected, while 6 Mar against the same
						// request gives -10 hours, 0 days, and passes.
						TimeSpan sp = dte.Subtract(dtreqdate.Value);
						int cd = sp.Days;
						if (cd < 0)
						{
							Msg.Warning("Invalid Delivery Date");
							Cell1.Cell(i, "deldate").BackColor = Color.Pink;
							return false;
						}
					}
					else
					{
						Msg.Warning("Please Select Delivery Date");
						Cell1.Cell(i, "deldate").SetFocus();
						return false;
					}
				}

				// KIV and SVC rows must have project, phase and cost type. Every empty one among
				// these, from the first missing onward, is painted pink, and the first failing row
				// stops validation.
				if (Cell1.Cell(i, "itemcode").Text == "KIV" || Cell1.Cell(i, "itemcode").Text == "SVC")
				{
					if (Cell1.Cell(i, StringTable.elf(1331047169)).Text == "")
					{
						Cell1.Cell(i, StringTable.elf(1331047169)).BackColor = Color.Pink;
						if (Cell1.Cell(i, StringTable.elf(1331071268)).Text == "")
						{
							Cell1.Cell(i, StringTable.elf(1331071268)).BackColor = Color.Pink;
						}
						if (Cell1.Cell(i, StringTable.elf(1331071436)).Text == "")
						{
							Cell1.Cell(i, StringTable.elf(1331071436)).BackColor = Color.Pink;
						}
						Msg.Warning(StringTable.elf(1331131522));
						return false;
					}
					else if (Cell1.Cell(i, StringTable.elf(1331071268)).Text == "")
					{
						Cell1.Cell(i, StringTable.elf(1331071268)).BackColor = Color.Pink;
						if (Cell1.Cell(i, StringTable.elf(1331071436)).Text == "")
						{
							Cell1.Cell(i, StringTable.elf(1331071436)).BackColor = Color.Pink;
						}
						Msg.Warning(StringTable.elf(1331131522));
						return false;
					}
					else if (Cell1.Cell(i, StringTable.elf(1331071436)).Text == "")
					{
						Cell1.Cell(i, StringTable.elf(1331071436)).BackColor = Color.Pink;
						Msg.Warning(StringTable.elf(1331131522));
						return false;
					}
				}
			}
		}

		if (iMode == 0)
		{
			string docno = "";
			int idregno = 0;
			// With auto numbering, a new number is taken at save time and replaces the one shown
			// since AfterNew if they differ. The raw counter is stored in reqdocno.
			if (Document.IsAuto("ReqHeader")) {
				docno = Document.NewID("ReqHeader", ref idregno, string.Empty, true);
				curtab.SetValue("reqdocno", idregno);
				if (txtreqno.Text != docno) {
					txtreqno.Text = docno;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Renumbers SNo, stamps every row's rhid with the saved header's ID, then writes the rows. The
	/// order matters: rows written before Fill would lack the header key.
	/// </summary>
	public void AfterSave()
	{
		Cell1.UpdateSrNo(Cell1.IndexOf("SNo"));
		Cell1.Fill("rhid", curtab.ID, 0);
		Cell1.Update(UserProfile.userid);
	}

	public void AfterEdit()
	{
		// Loads the detail rows belonging to curtab.ID into the grid.
		Cell1.Edit(curtab.ID, "", "", true);
		tabDetails.SelectFirstTab();
		Cell1.Cell(1, 1).SetFocus();
	}

	/// <summary>
	/// With auto numbering, the number is generated and the field is locked; otherwise the user
	/// types it and reqdocno is 0. The requesting user defaults to the logged-in user, and the grid
	/// is emptied.
	/// </summary>
	public void AfterNew()
	{
		if (Document.IsAuto("ReqHeader")) {
			int idregno = 0;
			txtreqno.Text = Document.NewID("ReqHeader", ref idregno, string.Empty, true);
			curtab.SetValue("reqdocno", idregno);
			txtreqno.ReadOnly = true;
		} else {
			txtreqno.ReadOnly = false;
			curtab.SetValue("reqdocno", 0);
		}
		
		txtuser.Text = UserProfile.userid.ToString();
		lblrequser.Text = UserProfile.username;
		cboamend.SelectedIndex = 0;
		txtstatus.Text = "Initialized";
		Cell1.New();
		Cell1.Cell(1, 1).SetFocus();

		tabDetails.SelectFirstTab();
		if (txtstatus.Text != "" && Cell1.Cell(Cell1.Rows-1,"itemcode").Text == "") {
			Cell1.Cell(Cell1.Rows-1, StringTable.elf(1330912029)).Text = txtstatus.Text;
		}
	}

	/// <summary>
	/// Prints the document selected in the list. Ids of 0 or below are refused. The query embeds
	/// the id twice, and the company name is passed as the report's only parameter.
	/// </summary>
	public void Print()
	{
		int selid = listview.GetSelItemId();
		if (selid <= 0) {
			Msg.Warning(StringTable.elf(1330906369));
			return;
		}
		DataTable dt = new DataTable();
		string str = StringTable.elf(1330906441) + selid + StringTable.elf(1330906496) + selid;
		dt = SQLQuery.GetTable(str, null);
		string[] parnames = new string[] { StringTable.elf(1331040629) };
		string[] parvalues = new string[] { UserProfile.compname };
		ReportExporter.PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1330906542), parnames, parvalues, "ReqHeader");
	}

	/// <summary>
	/// Entering tabItemDetail copies every field of the active grid row into the detail controls.
	/// This fires their change handlers, which write the same values back to the row.
	/// </summary>
	private void TabDetailsPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e)
	{
		int xrow = Cell1.ActiveCell.Row;
		if (xrow == 0) {
			return;
		}
		if (tabDetails.SelectedTabPage == tabItemDetail) {
			cboitemcode.Text = Cell1.Cell(xrow, "itemcode").Text;
			cboproject.Text = Cell1.Cell(xrow, StringTable.elf(1331047169)).Text;
			txtprojectname.Text = Cell1.Cell(xrow, StringTable.elf(1331047190)).Text;
			cbophase.Text = Cell1.Cell(xrow, StringTable.elf(1331071268)).Text;
			txtphasename.Text = Cell1.Cell(xrow, StringTable.elf(1331071324)).Text;
			cbocosttype.Text = Cell1.Cell(xrow, StringTable.elf(1331071436)).Text;
			txtcosttypename.Text = Cell1.Cell(xrow, StringTable.elf(1331071470)).Text;
			cbosupplier.Text = Cell1.Cell(xrow, StringTable.elf(1331077100)).Text;
			if (Cell1.Cell(xrow, "deldate").Text != string.Empty) {
				DateTime deldate;
				// TryParse uses the current culture, not UserProfile.datefmt. Text it cannot read,
				// or an empty cell, shows today's date instead.
				if (DateTime.TryParse(Cell1.Cell(xrow, "deldate").Text, out deldate)) {
					dtdeldate.Value = deldate.Date;
				} else {
					dtdeldate.Value = DateTime.Today;
				}
			} else {
				dtdeldate.Value = DateTime.Today;
			}
			cboshipaddr.Text = Cell1.Cell(xrow, StringTable.elf(1331101288)).Text;
			txtshipaddress.Text = Cell1.Cell(xrow, StringTable.elf(1331101310)).Text;
			cbounit.Text = Cell1.Cell(xrow, "unitcode").Text;
			txtqty.Text = Cell1.Cell(xrow, "poqty").Text;
			txtrate.Text = Cell1.Cell(xrow, "rate").Text;
			txtamount.Text = Cell1.Cell(xrow, "amount").Text;
			cboamend.Text = Cell1.Cell(xrow, StringTable.elf(1330912029)).Text;
			cboitem.Text = Cell1.Cell(xrow, "itemkode").Text;
			txtitemname.Text = Cell1.Cell(xrow, "itemname").Text;
		}
	}

	/// <summary>
	/// Each dropdown handler below writes its pick both to the detail controls and, through
	/// SetActiveVal, to the active grid row, including the hidden id column.
	/// </summary>
	private void CboProjectDropDown(object sender)
	{
		DataRow[] r = Projects.ShowList(cboproject, null);
		if (r != null) {
			cboproject.Text = r[0][StringTable.elf(1331047169)].ToString();
			txtprojectname.Text = r[0][StringTable.elf(1331047190)].ToString();
			Cell1.SetActiveVal(StringTable.elf(1331046918), r[0][StringTable.elf(1331046918)].ToString());
			Cell1.SetActiveVal(StringTable.elf(1331047169), cboproject.Text);
			Cell1.SetActiveVal(StringTable.elf(1331047190), txtprojectname.Text);
		}
	}

	private void CboPhaseDropDown(object sender)
	{
		// Only the project code text is checked; the phase list is filtered by the project id
		// stored on the active grid row.
		if (cboproject.Text == string.Empty) {
			Msg.Warning("Please select project first");
			return;
		}
		DataRow[] r = ProjPhases.ShowList(cbophase, null, Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331046918)).IntegerValue);
		if (r != null) {
			cbophase.Text = r[0][StringTable.elf(1331071268)].ToString();
			txtphasename.Text = r[0][StringTable.elf(1331071324)].ToString();
			Cell1.SetActiveVal(StringTable.elf(1331071401), r[0][StringTable.elf(1331071401)].ToString());
			Cell1.SetActiveVal(StringTable.elf(1331071268), cbophase.Text);
			Cell1.SetActiveVal(StringTable.elf(1331071324), txtphasename.Text);
			// A new phase clears the cost-type controls. The cost type already on the grid row is
			// left as it is.
			cbocosttype.Text = string.Empty;
			txtcosttypename.Text = string.Empty;
		}
	}

	private void CboCostTypeDropDown(object sender)
	{
		if (cboproject.Text == string.Empty) {
			Msg.Warning("Please select project first");
			return;
		}
		if (cbophase.Text == string.Empty) {
			Msg.Warning("Please select project phase first");
			return;
		}
		DataRow[] r = ProjCostTypes.ShowList(cbocosttype, null, Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue, Cell1.Cell(Cell1.ActiveCell.Row, StringTable.elf(1331046918)).IntegerValue);
		if (r != null) {
			cbocosttype.Text = r[0][StringTable.elf(1331071436)].ToString();
			txtcosttypename.Text = r[0][StringTable.elf(1331071470)].ToString();
			Cell1.SetActiveVal(StringTable.elf(1331037908), r[0][StringTable.elf(1331037908)].ToString());
			Cell1.SetActiveVal(StringTable.elf(1331071436), cbocosttype.Text);
			Cell1.SetActiveVal(StringTable.elf(1331071470), txtcosttypename.Text);
		}
	}

	private void CboSupplierDropDown(object sender)
	{
		DataRow[] r = Supplier.ShowList(cbosupplier, null, "", 0);
		if (r != null) {
			cbosupplier.Text = r[0][StringTable.elf(1331077100)].ToString();
			Cell1.SetActiveVal("suppid", r[0]["suppid"].ToString());
			Cell1.SetActiveVal(StringTable.elf(1331077100), cbosupplier.Text);
		}
	}

	private void CboShipAddrDropDown(object sender)
	{
		DataRow[] r = ShipAddr.ShowList(cboshipaddr, null);
		if (r != null) {
			cboshipaddr.Text = r[0][StringTable.elf(1331101288)].ToString();
			txtshipaddress.Text = r[0][StringTable.elf(1331101310)].ToString();
			Cell1.SetActiveVal(StringTable.elf(1331098013), r[0][StringTable.elf(1331098013)].ToString());
			Cell1.SetActiveVal(StringTable.elf(1331101288), cboshipaddr.Text);
			Cell1.SetActiveVal(StringTable.elf(1331101310), txtshipaddress.Text);
		}
	}

	/// <summary>
	/// After a unit pick, quantity comes from the picker row and UnitFlags sets which of qty, rate
	/// and amount can be edited.
	/// </summary>
	private void CboUnitDropDown(object sender)
	{
		DataRow[] r = Units.ShowList(cbounit, null, StringTable.elf(1331131458));
		if (r != null) {
			cbounit.Text = r[0]["unitcode"].ToString();
			txtqty.Text = r[0]["poqty"].ToString();
			UnitFlags();
			Cell1.SetActiveVal("unitcode", cbounit.Text);
		}
	}

	private void CboItemDropDown(object sender)
	{
		DataRow[] r = Item.ShowList(cboitem, null, 0, "", "LRequisitionSel");
		if (r != null) {
			cboitem.Text = r[0]["itemkode"].ToString();
			txtitemname.Text = r[0]["itemname"].ToString();
			cbounit.Text = r[0]["unitcode"].ToString();
			// Quantity defaults to 1.000 and the rate comes from the item row. The delivery date
			// control's current text is also stored on the row.
			txtqty.Text = "1.000";
			txtrate.Text = r[0][StringTable.elf(1331072476)].ToString();
			UnitFlags();
			Cell1.SetActiveVal(StringTable.elf(1331053922), r[0][StringTable.elf(1331053922)].ToString());
			Cell1.SetActiveVal("itemkode", cboitem.Text);
			Cell1.SetActiveVal("itemname", txtitemname.Text);
			Cell1.SetActiveVal("unitcode", cbounit.Text);
			Cell1.SetActiveVal("deldate", dtdeldate.Text);
		}
	}

	/// <summary>
	/// "Put to Store" and "Put to Cash" disable the project, phase and cost-type controls and clear
	/// those grid columns through UOMFlags. Any other code re-enables the controls.
	/// </summary>
	private void CboItemcodeSelectedIndexChanged(object sender, EventArgs e)
	{
		if (cboitemcode.Text == "Put to Store" || cboitemcode.Text == "Put to Cash") {
			cboproject.Enabled = false;
			txtprojectname.Enabled = false;
			cbophase.Enabled = false;
			txtphasename.Enabled = false;
			cbocosttype.Enabled = false;
			txtcosttypename.Enabled = false;
			UOMFlags();
			return;
		}
		cboproject.Enabled = true;
		txtprojectname.Enabled = true;
		cbophase.Enabled = true;
		txtphasename.Enabled = true;
		cbocosttype.Enabled = true;
		txtcosttypename.Enabled = true;
	}

	private void UnitFlags()
	{
		// For this unit, qty and rate are fixed at 1.000 and only amount can be typed. For any
		// other unit, amount is computed and read-only.
		if (cbounit.Text == StringTable.elf(1331070020)) {
			txtqty.ReadOnly = true;
			txtrate.ReadOnly = true;
			txtqty.Text = "1.000";
			txtrate.Text = "1.000";
			txtamount.ReadOnly = false;
			return;
		}
		txtqty.ReadOnly = false;
		txtrate.ReadOnly = false;
		txtamount.ReadOnly = true;
	}

	private void CboItemcodeTextChanged(object sender, EventArgs e)
	{
		Cell1.SetActiveVal("itemcode", cboitemcode.Text);
	}

	private void DtDelDateValueChanged(object sender, EventArgs e)
	{
		// Stored in UserProfile.datefmt so that AfterValidata's ParseExact can read it back.
		Cell1.SetActiveVal("deldate", dtdeldate.Value.ToString(UserProfile.datefmt));
	}

	private void TxtQtyTextChanged(object sender, EventArgs e)
	{
		Cell1.SetActiveVal("poqty", txtqty.DoubleValue.ToString());
		// Setting amount fires TxtAmountTextChanged, which copies it to the grid, so qty 3 and
		// rate 4 put "12" in the row's amount column.
		txtamount.Text = (txtqty.DoubleValue * txtrate.DoubleValue).ToString();
	}

	private void TxtRateTextChanged(object sender, EventArgs e)
	{
		Cell1.SetActiveVal("rate", txtrate.DoubleValue.ToString());
		txtamount.Text = (txtqty.DoubleValue * txtrate.DoubleValue).ToString();
	}

	private void TxtAmountTextChanged(object sender, EventArgs e)
	{
		Cell1.SetActiveVal("amount", txtamount.Text);
	}

	private void CalcTotal()
	{
		// Skips the total while the header row is active; otherwise it sums the amount column over
		// the grid.
		if (Cell1.ActiveCell.Row == 0) {
			return;
		}
		txttotal.Text = Cell1.GetTotal("amount").ToString();
	}

	private void ReceiveKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Tab in the grid moves focus to the document number instead of the next cell, and the key
		// is swallowed.
		if (e.KeyCode == Keys.Tab)
		{
			txtreqno.Focus();
			e.SuppressKeyPress = true;
		}
		// F4 turns popups on for the item, supplier and ship-to columns. It turns them off for a
		// "Put to Store" or "Put to Cash" row whose project, phase and cost-type buttons are all
		// locked, and on for rows with any other code.
		if (e.KeyCode == Keys.F4) {
			int xrow = Cell1.ActiveCell.Row;
			int xcol = Cell1.ActiveCell.Col;
			if (xcol != Cell1.IndexOf("itemkode") &&
				xcol != Cell1.IndexOf(StringTable.elf(1331077100)) &&
				xcol != Cell1.IndexOf(StringTable.elf(1331101288))) {
				if (Cell1.Cell(xrow, "itemcode").Text == "Put to Store" || Cell1.Cell(xrow, "itemcode").Text == "Put to Cash") {
					if (Cell1.Cell(xrow, StringTable.elf(1331047169)).Locked && Cell1.Cell(xrow, StringTable.elf(1331071268)).Locked && Cell1.Cell(xrow, StringTable.elf(1331071436)).Locked) {
						Cell1.showpopup = false;
						return;
					}
				} else {
					Cell1.showpopup = true;
					return;
				}
			} else {
				Cell1.showpopup = true;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires the handlers: grid events go to Grid_CellChange, ItemClick,
	/// ItemAction, ReceiveKeyDown and ItemButtonClick, and the dropdown and text controls on
	/// tabItemDetail go to their Cbo and Txt handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.tabc = new Elegant.Ui.TabControl();
		this.tabEntry = new Elegant.Ui.TabPage();
		this.txttotal = new teldeVex.VALRARIXTextBox();
		this.lblTotal = new Elegant.Ui.Label();
		this.txtstatus = new teldeVex.VALRARIXTextBox();
		this.txtreqnotation = new teldeVex.VALRARIXTextBox();
		this.tabDetails = new Elegant.Ui.TabControl();
		this.tabItemDetail = new Elegant.Ui.TabPage();
		this.txtshipaddress = new teldeVex.VALRARIXTextBox();
		this.cboamend = new teldeVex.VALRARIXComboBox();
		this.cboitemcode = new teldeVex.VALRARIXComboBox();
		this.cboshipaddr = new teldeVex.VALRARIXCustComboBox();
		this.cboitem = new teldeVex.VALRARIXCustComboBox();
		this.cbounit = new teldeVex.VALRARIXCustComboBox();
		this.cbosupplier = new teldeVex.VALRARIXCustComboBox();
		this.cbocosttype = new teldeVex.VALRARIXCustComboBox();
		this.cbophase = new teldeVex.VALRARIXCustComboBox();
		this.cboproject = new teldeVex.VALRARIXCustComboBox();
		this.lblItemName = new Elegant.Ui.Label();
		this.lblItem = new Elegant.Ui.Label();
		this.lblItemStatus = new Elegant.Ui.Label();
		this.lblAmount = new Elegant.Ui.Label();
		this.lblRate = new Elegant.Ui.Label();
		this.lblQty = new Elegant.Ui.Label();
		this.lblUnit = new Elegant.Ui.Label();
		this.lblShipTo = new Elegant.Ui.Label();
		this.lblShipAddress = new Elegant.Ui.Label();
		this.lblDelDate = new Elegant.Ui.Label();
		this.lblSupplier = new Elegant.Ui.Label();
		this.lblCostTypeName = new Elegant.Ui.Label();
		this.lblCostType = new Elegant.Ui.Label();
		this.lblPhaseName = new Elegant.Ui.Label();
		this.lblPhase = new Elegant.Ui.Label();
		this.lblProjectName = new Elegant.Ui.Label();
		this.lblProject = new Elegant.Ui.Label();
		this.lblItemcode = new Elegant.Ui.Label();
		this.txtitemname = new teldeVex.VALRARIXTextBox();
		this.txtamount = new teldeVex.VALRARIXTextBox();
		this.txtrate = new teldeVex.VALRARIXTextBox();
		this.txtqty = new teldeVex.VALRARIXTextBox();
		this.txtcosttypename = new teldeVex.VALRARIXTextBox();
		this.txtphasename = new teldeVex.VALRARIXTextBox();
		this.txtprojectname = new teldeVex.VALRARIXTextBox();
		this.dtdeldate = new teldeVex.VALRARIXDateTimePicker();
		this.tabItems = new Elegant.Ui.TabPage();
		this.Cell1 = new RSFlexGrid();
		this.btnDeleteRow = new Elegant.Ui.Button();
		this.lblRequestedBy = new Elegant.Ui.Label();
		this.lblStatus = new Elegant.Ui.Label();
		this.lblNotation = new Elegant.Ui.Label();
		this.lblReqDate = new Elegant.Ui.Label();
		this.lblReqNo = new Elegant.Ui.Label();
		this.lblrequser = new teldeVex.VALRARIXLabel();
		this.txtuser = new teldeVex.VALRARIXCustComboBox();
		this.dtreqdate = new teldeVex.VALRARIXDateTimePicker();
		this.txtreqno = new teldeVex.VALRARIXTextBox();
		this.tabList = new Elegant.Ui.TabPage();
		this.listview = new VALRARIXListView();
		this.tabNotes = new Elegant.Ui.TabPage();
		this.txtnotes = new teldeVex.VALRARIXTextBox();
		this.tabEntry.SuspendLayout();
		this.tabItemDetail.SuspendLayout();
		this.tabItems.SuspendLayout();
		this.tabList.SuspendLayout();
		this.tabNotes.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(851, 33);
		// 
		// tabc
		// 
		this.tabc.Location = new System.Drawing.Point(6, 41);
		this.tabc.Name = StringTable.elf(1331062357);
		this.tabc.SelectedTabPage = this.tabEntry;
		this.tabc.Size = new System.Drawing.Size(838, 484);
		this.tabc.TabIndex = 16;
		this.tabc.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tabList,
			this.tabEntry,
			this.tabNotes});
		this.tabc.Text = StringTable.elf(1331038982);
		// 
		// tabEntry
		// 
		this.tabEntry.ActiveControl = null;
		this.tabEntry.Controls.Add(this.txttotal);
		this.tabEntry.Controls.Add(this.lblTotal);
		this.tabEntry.Controls.Add(this.txtstatus);
		this.tabEntry.Controls.Add(this.txtreqnotation);
		this.tabEntry.Controls.Add(this.tabDetails);
		this.tabEntry.Controls.Add(this.lblRequestedBy);
		this.tabEntry.Controls.Add(this.lblStatus);
		this.tabEntry.Controls.Add(this.lblNotation);
		this.tabEntry.Controls.Add(this.lblReqDate);
		this.tabEntry.Controls.Add(this.lblReqNo);
		this.tabEntry.Controls.Add(this.lblrequser);
		this.tabEntry.Controls.Add(this.txtuser);
		this.tabEntry.Controls.Add(this.dtreqdate);
		this.tabEntry.Controls.Add(this.txtreqno);
		this.tabEntry.KeyTip = null;
		this.tabEntry.Name = StringTable.elf(1331062376);
		this.tabEntry.Size = new System.Drawing.Size(836, 462);
		this.tabEntry.TabIndex = 1;
		this.tabEntry.Text = StringTable.elf(1331075601);
		// 
		// txttotal
		// 
		this.txttotal.BackColor = System.Drawing.Color.White;
		this.txttotal.DataType = teldeVex.FieldDataType.Amount;
		this.txttotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txttotal.FormatString = "";
		this.txttotal.Label = null;
		this.txttotal.Location = new System.Drawing.Point(718, 433);
		this.txttotal.Mandatory = false;
		this.txttotal.Name = StringTable.elf(1330906548);
		this.txttotal.ReadOnly = true;
		this.txttotal.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txttotal.Size = new System.Drawing.Size(108, 20);
		this.txttotal.TabIndex = 6;
		this.txttotal.TabStop = false;
		// 
		// lblTotal
		// 
		this.lblTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTotal.Location = new System.Drawing.Point(645, 435);
		this.lblTotal.Name = StringTable.elf(1331038783);
		this.lblTotal.Size = new System.Drawing.Size(65, 16);
		this.lblTotal.TabIndex = 23;
		this.lblTotal.Text = StringTable.elf(1331113421);
		this.lblTotal.UseVisualThemeForForeground = false;
		// 
		// txtstatus
		// 
		this.txtstatus.BackColor = System.Drawing.Color.White;
		this.txtstatus.DataType = teldeVex.FieldDataType.String;
		this.txtstatus.FormatString = "";
		this.txtstatus.Label = null;
		this.txtstatus.Location = new System.Drawing.Point(400, 60);
		this.txtstatus.Mandatory = false;
		this.txtstatus.Name = StringTable.elf(1331093900);
		this.txtstatus.ReadOnly = true;
		this.txtstatus.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtstatus.Size = new System.Drawing.Size(115, 20);
		this.txtstatus.TabIndex = 4;
		// 
		// txtreqnotation
		// 
		this.txtreqnotation.BackColor = System.Drawing.Color.White;
		this.txtreqnotation.DataType = teldeVex.FieldDataType.String;
		this.txtreqnotation.FormatString = "";
		this.txtreqnotation.Label = StringTable.elf(1331075773);
		this.txtreqnotation.Location = new System.Drawing.Point(400, 7);
		this.txtreqnotation.Mandatory = true;
		this.txtreqnotation.Multiline = true;
		this.txtreqnotation.Name = StringTable.elf(1330906561);
		this.txtreqnotation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.txtreqnotation.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtreqnotation.Size = new System.Drawing.Size(352, 45);
		this.txtreqnotation.TabIndex = 3;
		// 
		// tabDetails
		// 
		this.tabDetails.Location = new System.Drawing.Point(13, 96);
		this.tabDetails.Name = StringTable.elf(1331038982);
		this.tabDetails.SelectedTabPage = this.tabItems;
		this.tabDetails.Size = new System.Drawing.Size(814, 332);
		this.tabDetails.TabIndex = 5;
		this.tabDetails.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tabItems,
			this.tabItemDetail});
		this.tabDetails.Text = StringTable.elf(1331038982);
		this.tabDetails.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(this.TabDetailsPageChanged);
		// 
		// tabItemDetail
		// 
		this.tabItemDetail.ActiveControl = null;
		this.tabItemDetail.Controls.Add(this.txtshipaddress);
		this.tabItemDetail.Controls.Add(this.cboamend);
		this.tabItemDetail.Controls.Add(this.cboitemcode);
		this.tabItemDetail.Controls.Add(this.cboshipaddr);
		this.tabItemDetail.Controls.Add(this.cboitem);
		this.tabItemDetail.Controls.Add(this.cbounit);
		this.tabItemDetail.Controls.Add(this.cbosupplier);
		this.tabItemDetail.Controls.Add(this.cbocosttype);
		this.tabItemDetail.Controls.Add(this.cbophase);
		this.tabItemDetail.Controls.Add(this.cboproject);
		this.tabItemDetail.Controls.Add(this.lblItemName);
		this.tabItemDetail.Controls.Add(this.lblItem);
		this.tabItemDetail.Controls.Add(this.lblItemStatus);
		this.tabItemDetail.Controls.Add(this.lblAmount);
		this.tabItemDetail.Controls.Add(this.lblRate);
		this.tabItemDetail.Controls.Add(this.lblQty);
		this.tabItemDetail.Controls.Add(this.lblUnit);
		this.tabItemDetail.Controls.Add(this.lblShipTo);
		this.tabItemDetail.Controls.Add(this.lblShipAddress);
		this.tabItemDetail.Controls.Add(this.lblDelDate);
		this.tabItemDetail.Controls.Add(this.lblSupplier);
		this.tabItemDetail.Controls.Add(this.lblCostTypeName);
		this.tabItemDetail.Controls.Add(this.lblCostType);
		this.tabItemDetail.Controls.Add(this.lblPhaseName);
		this.tabItemDetail.Controls.Add(this.lblPhase);
		this.tabItemDetail.Controls.Add(this.lblProjectName);
		this.tabItemDetail.Controls.Add(this.lblProject);
		this.tabItemDetail.Controls.Add(this.lblItemcode);
		this.tabItemDetail.Controls.Add(this.txtitemname);
		this.tabItemDetail.Controls.Add(this.txtamount);
		this.tabItemDetail.Controls.Add(this.txtrate);
		this.tabItemDetail.Controls.Add(this.txtqty);
		this.tabItemDetail.Controls.Add(this.txtcosttypename);
		this.tabItemDetail.Controls.Add(this.txtphasename);
		this.tabItemDetail.Controls.Add(this.txtprojectname);
		this.tabItemDetail.Controls.Add(this.dtdeldate);
		this.tabItemDetail.KeyTip = null;
		this.tabItemDetail.Name = StringTable.elf(1331103958);
		this.tabItemDetail.Size = new System.Drawing.Size(812, 310);
		this.tabItemDetail.TabIndex = 7;
		this.tabItemDetail.Text = StringTable.elf(1331062393);
		// 
		// txtshipaddress
		// 
		this.txtshipaddress.BackColor = System.Drawing.Color.White;
		this.txtshipaddress.DataType = teldeVex.FieldDataType.String;
		this.txtshipaddress.FormatString = "";
		this.txtshipaddress.Label = null;
		this.txtshipaddress.Location = new System.Drawing.Point(421, 113);
		this.txtshipaddress.Mandatory = false;
		this.txtshipaddress.Multiline = true;
		this.txtshipaddress.Name = StringTable.elf(1331139980);
		this.txtshipaddress.ReadOnly = true;
		this.txtshipaddress.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtshipaddress.Size = new System.Drawing.Size(192, 47);
		this.txtshipaddress.TabIndex = 14;
		this.txtshipaddress.TabStop = false;
		// 
		// cboamend
		// 
		this.cboamend.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboamend.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboamend.BackColor = System.Drawing.Color.White;
		this.cboamend.DataType = teldeVex.FieldDataType.String;
		this.cboamend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboamend.FormattingEnabled = true;
		this.cboamend.Items.AddRange(new object[] {
			"Initialized",
			"Approved",
			"Cancelled"});
		this.cboamend.Label = null;
		this.cboamend.Location = new System.Drawing.Point(421, 217);
		this.cboamend.Mandatory = false;
		this.cboamend.Name = StringTable.elf(1330906576);
		this.cboamend.ReadOnly = false;
		this.cboamend.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboamend.Size = new System.Drawing.Size(99, 22);
		this.cboamend.TabIndex = 17;
		// 
		// cboitemcode
		// 
		this.cboitemcode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboitemcode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboitemcode.BackColor = System.Drawing.Color.White;
		this.cboitemcode.DataType = teldeVex.FieldDataType.String;
		this.cboitemcode.FormattingEnabled = true;
		this.cboitemcode.Items.AddRange(new object[] {
			"KIV",
			"Put to Store",
			"Put to Cash",
			"SVC"});
		this.cboitemcode.Label = StringTable.elf(1331070279);
		this.cboitemcode.Location = new System.Drawing.Point(81, 9);
		this.cboitemcode.Mandatory = true;
		this.cboitemcode.Name = StringTable.elf(1331103975);
		this.cboitemcode.ReadOnly = true;
		this.cboitemcode.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboitemcode.Size = new System.Drawing.Size(91, 22);
		this.cboitemcode.TabIndex = 0;
		this.cboitemcode.SelectedIndexChanged += new System.EventHandler(this.CboItemcodeSelectedIndexChanged);
		this.cboitemcode.TextChanged += new System.EventHandler(this.CboItemcodeTextChanged);
		// 
		// cboshipaddr
		// 
		this.cboshipaddr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboshipaddr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboshipaddr.BackColor = System.Drawing.Color.White;
		this.cboshipaddr.DataType = teldeVex.FieldDataType.String;
		this.cboshipaddr.FormattingEnabled = true;
		this.cboshipaddr.Label = null;
		this.cboshipaddr.Location = new System.Drawing.Point(421, 86);
		this.cboshipaddr.Mandatory = false;
		this.cboshipaddr.Name = StringTable.elf(1331139948);
		this.cboshipaddr.ReadOnly = true;
		this.cboshipaddr.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboshipaddr.Size = new System.Drawing.Size(159, 22);
		this.cboshipaddr.TabIndex = 13;
		this.cboshipaddr.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboShipAddrDropDown);
		// 
		// cboitem
		// 
		this.cboitem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboitem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboitem.BackColor = System.Drawing.Color.White;
		this.cboitem.DataType = teldeVex.FieldDataType.String;
		this.cboitem.FormattingEnabled = true;
		this.cboitem.Label = StringTable.elf(1331099411);
		this.cboitem.Location = new System.Drawing.Point(81, 36);
		this.cboitem.Mandatory = true;
		this.cboitem.Name = StringTable.elf(1331104662);
		this.cboitem.ReadOnly = true;
		this.cboitem.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboitem.Size = new System.Drawing.Size(99, 22);
		this.cboitem.TabIndex = 1;
		this.cboitem.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboItemDropDown);
		// 
		// cbounit
		// 
		this.cbounit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cbounit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbounit.BackColor = System.Drawing.Color.White;
		this.cbounit.DataType = teldeVex.FieldDataType.String;
		this.cbounit.FormattingEnabled = true;
		this.cbounit.Label = null;
		this.cbounit.Location = new System.Drawing.Point(81, 88);
		this.cbounit.Mandatory = false;
		this.cbounit.Name = StringTable.elf(1331104608);
		this.cbounit.ReadOnly = true;
		this.cbounit.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cbounit.Size = new System.Drawing.Size(65, 22);
		this.cbounit.TabIndex = 3;
		this.cbounit.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboUnitDropDown);
		// 
		// cbosupplier
		// 
		this.cbosupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cbosupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbosupplier.BackColor = System.Drawing.Color.White;
		this.cbosupplier.DataType = teldeVex.FieldDataType.String;
		this.cbosupplier.FormattingEnabled = true;
		this.cbosupplier.Label = null;
		this.cbosupplier.Location = new System.Drawing.Point(421, 165);
		this.cbosupplier.Mandatory = false;
		this.cbosupplier.Name = StringTable.elf(1330906592);
		this.cbosupplier.ReadOnly = true;
		this.cbosupplier.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cbosupplier.Size = new System.Drawing.Size(192, 22);
		this.cbosupplier.TabIndex = 15;
		this.cbosupplier.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboSupplierDropDown);
		// 
		// cbocosttype
		// 
		this.cbocosttype.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cbocosttype.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbocosttype.BackColor = System.Drawing.Color.White;
		this.cbocosttype.DataType = teldeVex.FieldDataType.String;
		this.cbocosttype.FormattingEnabled = true;
		this.cbocosttype.Label = null;
		this.cbocosttype.Location = new System.Drawing.Point(421, 34);
		this.cbocosttype.Mandatory = false;
		this.cbocosttype.Name = StringTable.elf(1331103990);
		this.cbocosttype.ReadOnly = true;
		this.cbocosttype.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cbocosttype.Size = new System.Drawing.Size(99, 22);
		this.cbocosttype.TabIndex = 11;
		this.cbocosttype.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboCostTypeDropDown);
		// 
		// cbophase
		// 
		this.cbophase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cbophase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cbophase.BackColor = System.Drawing.Color.White;
		this.cbophase.DataType = teldeVex.FieldDataType.String;
		this.cbophase.FormattingEnabled = true;
		this.cbophase.Label = null;
		this.cbophase.Location = new System.Drawing.Point(81, 242);
		this.cbophase.Mandatory = false;
		this.cbophase.Name = StringTable.elf(1331104519);
		this.cbophase.ReadOnly = true;
		this.cbophase.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cbophase.Size = new System.Drawing.Size(99, 22);
		this.cbophase.TabIndex = 9;
		this.cbophase.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboPhaseDropDown);
		// 
		// cboproject
		// 
		this.cboproject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.cboproject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.cboproject.BackColor = System.Drawing.Color.White;
		this.cboproject.DataType = teldeVex.FieldDataType.String;
		this.cboproject.FormattingEnabled = true;
		this.cboproject.Label = null;
		this.cboproject.Location = new System.Drawing.Point(81, 190);
		this.cboproject.Mandatory = false;
		this.cboproject.Name = StringTable.elf(1331104631);
		this.cboproject.ReadOnly = true;
		this.cboproject.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cboproject.Size = new System.Drawing.Size(99, 22);
		this.cboproject.TabIndex = 7;
		this.cboproject.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CboProjectDropDown);
		// 
		// lblItemName
		// 
		this.lblItemName.Location = new System.Drawing.Point(10, 65);
		this.lblItemName.Name = StringTable.elf(1331066470);
		this.lblItemName.Size = new System.Drawing.Size(65, 16);
		this.lblItemName.TabIndex = 25;
		this.lblItemName.Text = StringTable.elf(1331099427);
		this.lblItemName.UseVisualThemeForForeground = false;
		// 
		// lblItem
		// 
		this.lblItem.Location = new System.Drawing.Point(10, 39);
		this.lblItem.Name = StringTable.elf(1331043179);
		this.lblItem.Size = new System.Drawing.Size(65, 16);
		this.lblItem.TabIndex = 25;
		this.lblItem.Text = StringTable.elf(1331099411);
		this.lblItem.UseVisualThemeForForeground = false;
		// 
		// lblItemStatus
		// 
		this.lblItemStatus.Location = new System.Drawing.Point(310, 220);
		this.lblItemStatus.Name = StringTable.elf(1331065929);
		this.lblItemStatus.Size = new System.Drawing.Size(108, 16);
		this.lblItemStatus.TabIndex = 25;
		this.lblItemStatus.Text = StringTable.elf(1331048113);
		this.lblItemStatus.UseVisualThemeForForeground = false;
		// 
		// lblAmount
		// 
		this.lblAmount.Location = new System.Drawing.Point(10, 167);
		this.lblAmount.Name = StringTable.elf(1331065883);
		this.lblAmount.Size = new System.Drawing.Size(65, 16);
		this.lblAmount.TabIndex = 25;
		this.lblAmount.Text = StringTable.elf(1331113421);
		this.lblAmount.UseVisualThemeForForeground = false;
		// 
		// lblRate
		// 
		this.lblRate.Location = new System.Drawing.Point(10, 142);
		this.lblRate.Name = StringTable.elf(1331066361);
		this.lblRate.Size = new System.Drawing.Size(65, 16);
		this.lblRate.TabIndex = 25;
		this.lblRate.Text = StringTable.elf(1331099287);
		this.lblRate.UseVisualThemeForForeground = false;
		// 
		// lblQty
		// 
		this.lblQty.Location = new System.Drawing.Point(10, 118);
		this.lblQty.Name = StringTable.elf(1331065992);
		this.lblQty.Size = new System.Drawing.Size(65, 16);
		this.lblQty.TabIndex = 25;
		this.lblQty.Text = StringTable.elf(1331106842);
		this.lblQty.UseVisualThemeForForeground = false;
		// 
		// lblUnit
		// 
		this.lblUnit.Location = new System.Drawing.Point(10, 91);
		this.lblUnit.Name = StringTable.elf(1331081085);
		this.lblUnit.Size = new System.Drawing.Size(65, 16);
		this.lblUnit.TabIndex = 25;
		this.lblUnit.Text = StringTable.elf(1331059535);
		this.lblUnit.UseVisualThemeForForeground = false;
		// 
		// lblShipTo
		// 
		this.lblShipTo.Location = new System.Drawing.Point(310, 89);
		this.lblShipTo.Name = StringTable.elf(1331066484);
		this.lblShipTo.Size = new System.Drawing.Size(108, 16);
		this.lblShipTo.TabIndex = 13;
		this.lblShipTo.Text = StringTable.elf(1331139591);
		this.lblShipTo.UseVisualThemeForForeground = false;
		// 
		// lblShipAddress
		// 
		this.lblShipAddress.Location = new System.Drawing.Point(310, 117);
		this.lblShipAddress.Name = StringTable.elf(1331065261);
		this.lblShipAddress.Size = new System.Drawing.Size(108, 16);
		this.lblShipAddress.TabIndex = 25;
		this.lblShipAddress.Text = StringTable.elf(1331140021);
		this.lblShipAddress.UseVisualThemeForForeground = false;
		// 
		// lblDelDate
		// 
		this.lblDelDate.Location = new System.Drawing.Point(310, 196);
		this.lblDelDate.Name = StringTable.elf(1331066373);
		this.lblDelDate.Size = new System.Drawing.Size(108, 16);
		this.lblDelDate.TabIndex = 25;
		this.lblDelDate.Text = StringTable.elf(1331140352);
		this.lblDelDate.UseVisualThemeForForeground = false;
		// 
		// lblSupplier
		// 
		this.lblSupplier.Location = new System.Drawing.Point(310, 169);
		this.lblSupplier.Name = StringTable.elf(1331043958);
		this.lblSupplier.Size = new System.Drawing.Size(108, 16);
		this.lblSupplier.TabIndex = 25;
		this.lblSupplier.Text = StringTable.elf(1331097604);
		this.lblSupplier.UseVisualThemeForForeground = false;
		// 
		// lblCostTypeName
		// 
		this.lblCostTypeName.Location = new System.Drawing.Point(310, 64);
		this.lblCostTypeName.Name = StringTable.elf(1331043984);
		this.lblCostTypeName.Size = new System.Drawing.Size(108, 16);
		this.lblCostTypeName.TabIndex = 25;
		this.lblCostTypeName.Text = StringTable.elf(1331104562);
		this.lblCostTypeName.UseVisualThemeForForeground = false;
		// 
		// lblCostType
		// 
		this.lblCostType.Location = new System.Drawing.Point(310, 37);
		this.lblCostType.Name = StringTable.elf(1331044045);
		this.lblCostType.Size = new System.Drawing.Size(108, 16);
		this.lblCostType.TabIndex = 25;
		this.lblCostType.Text = StringTable.elf(1331100317);
		this.lblCostType.UseVisualThemeForForeground = false;
		// 
		// lblPhaseName
		// 
		this.lblPhaseName.Location = new System.Drawing.Point(310, 11);
		this.lblPhaseName.Name = StringTable.elf(1331044050);
		this.lblPhaseName.Size = new System.Drawing.Size(108, 16);
		this.lblPhaseName.TabIndex = 25;
		this.lblPhaseName.Text = StringTable.elf(1331110485);
		this.lblPhaseName.UseVisualThemeForForeground = false;
		// 
		// lblPhase
		// 
		this.lblPhase.Location = new System.Drawing.Point(10, 244);
		this.lblPhase.Name = StringTable.elf(1331044065);
		this.lblPhase.Size = new System.Drawing.Size(65, 16);
		this.lblPhase.TabIndex = 25;
		this.lblPhase.Text = StringTable.elf(1331098067);
		this.lblPhase.UseVisualThemeForForeground = false;
		// 
		// lblProjectName
		// 
		this.lblProjectName.Location = new System.Drawing.Point(10, 220);
		this.lblProjectName.Name = StringTable.elf(1331046780);
		this.lblProjectName.Size = new System.Drawing.Size(65, 16);
		this.lblProjectName.TabIndex = 25;
		this.lblProjectName.Text = StringTable.elf(1331088434);
		this.lblProjectName.UseVisualThemeForForeground = false;
		// 
		// lblProject
		// 
		this.lblProject.Location = new System.Drawing.Point(10, 193);
		this.lblProject.Name = StringTable.elf(1331048086);
		this.lblProject.Size = new System.Drawing.Size(65, 16);
		this.lblProject.TabIndex = 25;
		this.lblProject.Text = StringTable.elf(1331088707);
		this.lblProject.UseVisualThemeForForeground = false;
		// 
		// lblItemcode
		// 
		this.lblItemcode.Location = new System.Drawing.Point(10, 12);
		this.lblItemcode.Name = StringTable.elf(1331048005);
		this.lblItemcode.Size = new System.Drawing.Size(65, 16);
		this.lblItemcode.TabIndex = 25;
		this.lblItemcode.Text = StringTable.elf(1331070279);
		this.lblItemcode.UseVisualThemeForForeground = false;
		// 
		// txtitemname
		// 
		this.txtitemname.BackColor = System.Drawing.Color.White;
		this.txtitemname.DataType = teldeVex.FieldDataType.Number;
		this.txtitemname.FormatString = "";
		this.txtitemname.Label = null;
		this.txtitemname.Location = new System.Drawing.Point(81, 63);
		this.txtitemname.Mandatory = false;
		this.txtitemname.Name = StringTable.elf(1331104732);
		this.txtitemname.ReadOnly = true;
		this.txtitemname.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.txtitemname.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtitemname.Size = new System.Drawing.Size(177, 20);
		this.txtitemname.TabIndex = 2;
		this.txtitemname.TabStop = false;
		// 
		// txtamount
		// 
		this.txtamount.BackColor = System.Drawing.Color.White;
		this.txtamount.DataType = teldeVex.FieldDataType.Amount;
		this.txtamount.FormatString = "";
		this.txtamount.Label = null;
		this.txtamount.Location = new System.Drawing.Point(81, 165);
		this.txtamount.Mandatory = false;
		this.txtamount.Name = StringTable.elf(1331104691);
		this.txtamount.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.txtamount.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtamount.Size = new System.Drawing.Size(84, 20);
		this.txtamount.TabIndex = 6;
		this.txtamount.TabStop = false;
		this.txtamount.TextChanged += new System.EventHandler(this.TxtAmountTextChanged);
		// 
		// txtrate
		// 
		this.txtrate.BackColor = System.Drawing.Color.White;
		this.txtrate.DataType = teldeVex.FieldDataType.Amount;
		this.txtrate.FormatString = "";
		this.txtrate.Label = null;
		this.txtrate.Location = new System.Drawing.Point(81, 140);
		this.txtrate.Mandatory = false;
		this.txtrate.Name = StringTable.elf(1331140011);
		this.txtrate.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtrate.Size = new System.Drawing.Size(50, 20);
		this.txtrate.TabIndex = 5;
		this.txtrate.TextChanged += new System.EventHandler(this.TxtRateTextChanged);
		// 
		// txtqty
		// 
		this.txtqty.BackColor = System.Drawing.Color.White;
		this.txtqty.DataType = teldeVex.FieldDataType.Number;
		this.txtqty.FormatString = "";
		this.txtqty.Label = null;
		this.txtqty.Location = new System.Drawing.Point(81, 115);
		this.txtqty.Mandatory = false;
		this.txtqty.Name = StringTable.elf(1331104760);
		this.txtqty.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtqty.Size = new System.Drawing.Size(50, 20);
		this.txtqty.TabIndex = 4;
		this.txtqty.TextChanged += new System.EventHandler(this.TxtQtyTextChanged);
		// 
		// txtcosttypename
		// 
		this.txtcosttypename.BackColor = System.Drawing.Color.White;
		this.txtcosttypename.DataType = teldeVex.FieldDataType.String;
		this.txtcosttypename.FormatString = "";
		this.txtcosttypename.Label = null;
		this.txtcosttypename.Location = new System.Drawing.Point(421, 61);
		this.txtcosttypename.Mandatory = false;
		this.txtcosttypename.Name = StringTable.elf(1331104529);
		this.txtcosttypename.ReadOnly = true;
		this.txtcosttypename.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtcosttypename.Size = new System.Drawing.Size(117, 20);
		this.txtcosttypename.TabIndex = 12;
		this.txtcosttypename.TabStop = false;
		// 
		// txtphasename
		// 
		this.txtphasename.BackColor = System.Drawing.Color.White;
		this.txtphasename.DataType = teldeVex.FieldDataType.String;
		this.txtphasename.FormatString = "";
		this.txtphasename.Label = null;
		this.txtphasename.Location = new System.Drawing.Point(421, 9);
		this.txtphasename.Mandatory = false;
		this.txtphasename.Name = StringTable.elf(1331104545);
		this.txtphasename.ReadOnly = true;
		this.txtphasename.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtphasename.Size = new System.Drawing.Size(117, 20);
		this.txtphasename.TabIndex = 10;
		this.txtphasename.TabStop = false;
		// 
		// txtprojectname
		// 
		this.txtprojectname.BackColor = System.Drawing.Color.White;
		this.txtprojectname.DataType = teldeVex.FieldDataType.String;
		this.txtprojectname.FormatString = "";
		this.txtprojectname.Label = null;
		this.txtprojectname.Location = new System.Drawing.Point(81, 217);
		this.txtprojectname.Mandatory = false;
		this.txtprojectname.Name = StringTable.elf(1331104598);
		this.txtprojectname.ReadOnly = true;
		this.txtprojectname.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtprojectname.Size = new System.Drawing.Size(203, 20);
		this.txtprojectname.TabIndex = 8;
		this.txtprojectname.TabStop = false;
		// 
		// dtdeldate
		// 
		this.dtdeldate.BackColor = System.Drawing.Color.White;
		this.dtdeldate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtdeldate.Label = null;
		this.dtdeldate.Location = new System.Drawing.Point(421, 192);
		this.dtdeldate.Mandatory = false;
		this.dtdeldate.Name = StringTable.elf(1330906611);
		this.dtdeldate.ReadOnly = false;
		this.dtdeldate.Size = new System.Drawing.Size(80, 20);
		this.dtdeldate.TabIndex = 16;
		this.dtdeldate.ValueChanged += new System.EventHandler(this.DtDelDateValueChanged);
		// 
		// tabItems
		// 
		this.tabItems.ActiveControl = null;
		this.tabItems.Controls.Add(this.Cell1);
		this.tabItems.Controls.Add(this.btnDeleteRow);
		this.tabItems.KeyTip = null;
		this.tabItems.Name = StringTable.elf(1331080891);
		this.tabItems.Size = new System.Drawing.Size(812, 310);
		this.tabItems.TabIndex = 6;
		this.tabItems.Text = StringTable.elf(1330906143);
		// 
		// Cell1
		// 
		this.Cell1.AutoAddCheckCols = StringTable.elf(1331047561);
		this.Cell1.AutoAddRow = true;
		this.Cell1.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.Cell1.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.Cell1.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.Cell1.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.Cell1.Cols = 3;
		this.Cell1.EditDataSource = null;
		this.Cell1.FixedCols = 1;
		this.Cell1.FixedRows = 1;
		this.Cell1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Cell1.ForeignKey = "";
		this.Cell1.KeyIndex = 0;
		this.Cell1.Location = new System.Drawing.Point(8, 8);
		this.Cell1.MultiSelect = false;
		this.Cell1.Name = StringTable.elf(1330906130);
		this.Cell1.Rows = 5;
		this.Cell1.Size = new System.Drawing.Size(795, 260);
		this.Cell1.TabIndex = 0;
		this.Cell1.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.Grid_CellChange);
		this.Cell1.Click += new FlexCell.Grid.ClickEventHandler(this.ItemClick);
		this.Cell1.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.ItemAction);
		this.Cell1.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.ReceiveKeyDown);
		this.Cell1.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.ItemButtonClick);
		// 
		// btnDeleteRow
		// 
		this.btnDeleteRow.Id = StringTable.elf(1330906173);
		this.btnDeleteRow.Location = new System.Drawing.Point(8, 276);
		this.btnDeleteRow.Name = StringTable.elf(1331051453);
		this.btnDeleteRow.Size = new System.Drawing.Size(75, 27);
		this.btnDeleteRow.TabIndex = 1;
		this.btnDeleteRow.Text = StringTable.elf(1331066143);
		this.btnDeleteRow.Click += new System.EventHandler(this.DeleteRow);
		// 
		// lblRequestedBy
		// 
		this.lblRequestedBy.Location = new System.Drawing.Point(13, 62);
		this.lblRequestedBy.Name = StringTable.elf(1331048033);
		this.lblRequestedBy.Size = new System.Drawing.Size(86, 16);
		this.lblRequestedBy.TabIndex = 21;
		this.lblRequestedBy.Text = StringTable.elf(1331104376);
		this.lblRequestedBy.UseVisualThemeForForeground = false;
		// 
		// lblStatus
		// 
		this.lblStatus.Location = new System.Drawing.Point(327, 62);
		this.lblStatus.Name = StringTable.elf(1331093989);
		this.lblStatus.Size = new System.Drawing.Size(54, 16);
		this.lblStatus.TabIndex = 21;
		this.lblStatus.Text = StringTable.elf(1331048113);
		this.lblStatus.UseVisualThemeForForeground = false;
		// 
		// lblNotation
		// 
		this.lblNotation.Location = new System.Drawing.Point(327, 10);
		this.lblNotation.Name = StringTable.elf(1331051163);
		this.lblNotation.Size = new System.Drawing.Size(68, 16);
		this.lblNotation.TabIndex = 21;
		this.lblNotation.Text = StringTable.elf(1331075773);
		this.lblNotation.UseVisualThemeForForeground = false;
		// 
		// lblReqDate
		// 
		this.lblReqDate.Location = new System.Drawing.Point(13, 35);
		this.lblReqDate.Name = StringTable.elf(1331046184);
		this.lblReqDate.Size = new System.Drawing.Size(83, 16);
		this.lblReqDate.TabIndex = 21;
		this.lblReqDate.Text = StringTable.elf(1331145245);
		this.lblReqDate.UseVisualThemeForForeground = false;
		// 
		// lblReqNo
		// 
		this.lblReqNo.Location = new System.Drawing.Point(13, 10);
		this.lblReqNo.Name = StringTable.elf(1331051140);
		this.lblReqNo.Size = new System.Drawing.Size(80, 16);
		this.lblReqNo.TabIndex = 21;
		this.lblReqNo.Text = StringTable.elf(1330906198);
		this.lblReqNo.UseVisualThemeForForeground = false;
		// 
		// lblrequser
		// 
		this.lblrequser.AutoSize = true;
		this.lblrequser.Location = new System.Drawing.Point(279, 38);
		this.lblrequser.Name = StringTable.elf(1331103838);
		this.lblrequser.Size = new System.Drawing.Size(19, 14);
		this.lblrequser.TabIndex = 20;
		this.lblrequser.Text = StringTable.elf(1331103849);
		this.lblrequser.Visible = false;
		// 
		// txtuser
		// 
		this.txtuser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.txtuser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.txtuser.BackColor = System.Drawing.Color.White;
		this.txtuser.DataType = teldeVex.FieldDataType.String;
		this.txtuser.FormattingEnabled = true;
		this.txtuser.Label = StringTable.elf(1331104376);
		this.txtuser.Location = new System.Drawing.Point(99, 58);
		this.txtuser.Mandatory = true;
		this.txtuser.Name = StringTable.elf(1330906237);
		this.txtuser.ReadOnly = true;
		this.txtuser.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtuser.Size = new System.Drawing.Size(135, 22);
		this.txtuser.TabIndex = 2;
		this.txtuser.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.lviewItemSelected);
		// 
		// dtreqdate
		// 
		this.dtreqdate.BackColor = System.Drawing.Color.White;
		this.dtreqdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtreqdate.Label = null;
		this.dtreqdate.Location = new System.Drawing.Point(99, 32);
		this.dtreqdate.Mandatory = false;
		this.dtreqdate.Name = StringTable.elf(1331145714);
		this.dtreqdate.ReadOnly = false;
		this.dtreqdate.Size = new System.Drawing.Size(80, 20);
		this.dtreqdate.TabIndex = 1;
		// 
		// txtreqno
		// 
		this.txtreqno.BackColor = System.Drawing.Color.White;
		this.txtreqno.DataType = teldeVex.FieldDataType.String;
		this.txtreqno.FormatString = "";
		this.txtreqno.Label = null;
		this.txtreqno.Location = new System.Drawing.Point(99, 7);
		this.txtreqno.Mandatory = true;
		this.txtreqno.Name = StringTable.elf(1331145708);
		this.txtreqno.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtreqno.Size = new System.Drawing.Size(114, 20);
		this.txtreqno.TabIndex = 0;
		// 
		// tabList
		// 
		this.tabList.ActiveControl = null;
		this.tabList.Controls.Add(this.listview);
		this.tabList.KeyTip = null;
		this.tabList.Name = StringTable.elf(1331060803);
		this.tabList.Size = new System.Drawing.Size(836, 462);
		this.tabList.TabIndex = 0;
		this.tabList.Text = StringTable.elf(1330906254);
		// 
		// listview
		// 
		this.listview.BackColor = System.Drawing.Color.Transparent;
		this.listview.ColTypes = null;
		this.listview.Columns = null;
		this.listview.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listview.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.listview.Location = new System.Drawing.Point(0, 0);
		this.listview.LocTitles = null;
		this.listview.Name = StringTable.elf(1331060816);
		this.listview.ShowContextMenu = false;
		this.listview.Size = new System.Drawing.Size(836, 462);
		this.listview.TabIndex = 17;
		this.listview.Titles = null;
		// 
		// tabNotes
		// 
		this.tabNotes.ActiveControl = null;
		this.tabNotes.Controls.Add(this.txtnotes);
		this.tabNotes.KeyTip = null;
		this.tabNotes.Name = StringTable.elf(1331060838);
		this.tabNotes.Size = new System.Drawing.Size(836, 462);
		this.tabNotes.TabIndex = 2;
		this.tabNotes.Text = StringTable.elf(1331060855);
		// 
		// txtnotes
		// 
		this.txtnotes.BackColor = System.Drawing.Color.White;
		this.txtnotes.DataType = teldeVex.FieldDataType.String;
		this.txtnotes.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtnotes.FormatString = "";
		this.txtnotes.Label = null;
		this.txtnotes.Location = new System.Drawing.Point(0, 0);
		this.txtnotes.Mandatory = false;
		this.txtnotes.Multiline = true;
		this.txtnotes.Name = StringTable.elf(1331060875);
		this.txtnotes.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtnotes.Size = new System.Drawing.Size(836, 462);
		this.txtnotes.TabIndex = 17;
		// 
		// RequisitionForm
		// 
		this.ClientSize = new System.Drawing.Size(851, 553);
		this.Controls.Add(this.tabc);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1331128698);
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = StringTable.elf(1330906254);
		this.Load += new System.EventHandler(this.ReqHeaderLoad);
		this.Controls.SetChildIndex(this.tabc, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tabEntry.ResumeLayout(false);
		this.tabEntry.PerformLayout();
		this.tabItemDetail.ResumeLayout(false);
		this.tabItemDetail.PerformLayout();
		this.tabItems.ResumeLayout(false);
		this.tabList.ResumeLayout(false);
		this.tabNotes.ResumeLayout(false);
		this.tabNotes.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
