/*
 * Windows Forms screen for time-and-material invoices: a header (project, contract, payment term,
 * customer address), a grid of contract items, and three cost grids for the labour, equipment and
 * material lines of whichever item row is active. Every cost line of every item lives in one of
 * three in-memory DataTables keyed by contractitemid, and the cost grids are refilled from those
 * tables when the item selection changes. Grid CellChange handlers copy edits back into the
 * tables, the Sum methods total the tables into text boxes, and those boxes' TextChanged handlers
 * recompute tax and net. AfterSave writes each item row, then that item's cost rows taken from the
 * tables, and finally posts account lines. AfterNew, AfterEdit, AfterValidata, AfterSave and Print
 * are public and are not called from inside this class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using teldeVex;
using garreLix;

/// <summary>
/// Uses members inherited from BaseForm: curtab, iMode, focusctrl, EditDataSource, New() and
/// pnlBar. iMode selects branches in AfterValidata and DeleteAccountLine. With 0, AfterValidata may
/// assign a generated invoice number and DeleteAccountLine does nothing. With 1, AfterValidata
/// checks for duplicate numbers and reads received payments.
/// </summary>
public sealed class TmInvoiceForm : BaseForm
{
	/// <summary>
	/// Labour cost lines for all items of the invoice, not only the active item. Rows are matched
	/// to items by contractitemid. LoadCostDetails replaces this reference with a table read from
	/// vw_tminvlab, so after an edit load the column set comes from that view.
	/// </summary>
	private DataTable laborTable;
	/// <summary>
	/// Equipment cost lines for all items, matched by contractitemid. LoadCostDetails swaps in the
	/// table read from vw_tminvequip.
	/// </summary>
	private DataTable equipTable;
	/// <summary>
	/// Material cost lines for all items, matched by contractitemid. LoadCostDetails swaps in the
	/// table read from vw_tminvmat.
	/// </summary>
	private DataTable matTable;
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.TabControl mainTabControl;
	private Elegant.Ui.TabPage itemTabPage;
	private Elegant.Ui.TabPage invoicesTabPage;
	private VALRARIXListView invoiceListView;
	private Elegant.Ui.TabPage listViewTabPage;
	private VALRARIXTextBox listViewTextBox;
	/// <summary>
	/// Hidden label whose IntegerValue carries the selected contract id. Zero means no contract is
	/// chosen, and several handlers refuse to go on in that case.
	/// </summary>
	private VALRARIXLabel contractIdLabel;
	/// <summary>
	/// Hidden label holding the value read from column paytermid. Its IntegerValue is passed to
	/// Payterm.CalcDuePeriod. Zero means no payment term, in which case the due date picker stays
	/// editable.
	/// </summary>
	private VALRARIXLabel payTermDaysLabel;
	/// <summary>
	/// Hidden label with the customer id. The customer address lookups and PostAccounts read it.
	/// </summary>
	private VALRARIXLabel customerIdLabel;
	/// <summary>
	/// Hidden label with the project id. Zero blocks contract, item and cost selection.
	/// </summary>
	private VALRARIXLabel projectIdLabel;
	private Elegant.Ui.Label nextInvoiceNoLabel;
	private Elegant.Ui.Label projectDescLabel;
	private Elegant.Ui.Label postingDateLabel;
	private Elegant.Ui.Label dueDateLabel;
	private Elegant.Ui.Label countryLabel;
	private Elegant.Ui.Label stateLabel;
	private Elegant.Ui.Label postcodeLabel;
	private Elegant.Ui.Label captionLabel;
	private Elegant.Ui.Label invDateLabel;
	private Elegant.Ui.Label customerNameLabel;
	private Elegant.Ui.Label projectCodeLabel;
	private Elegant.Ui.Label invoiceDateLabel;
	private Elegant.Ui.Label invoiceNoLabel;
	private VALRARIXCustComboBox payTermComboBox;
	private VALRARIXCustComboBox projectComboBox;
	private VALRARIXCustComboBox contractComboBox;
	private VALRARIXDateTimePicker dueDatePicker;
	private VALRARIXDateTimePicker contractDatePicker;
	private VALRARIXDateTimePicker invoiceDatePicker;
	private VALRARIXTextBox countryTextBox;
	private VALRARIXTextBox cityTextBox;
	private VALRARIXTextBox stateTextBox;
	private VALRARIXTextBox postcodeTextBox;
	private VALRARIXTextBox addressTextBox;
	private VALRARIXTextBox payTermDescTextBox;
	private VALRARIXTextBox projectDescTextBox;
	private VALRARIXTextBox customerNameTextBox;
	private VALRARIXTextBox invoiceNoTextBox;
	/// <summary>
	/// Copy of invoiceDatePicker.Value, refreshed just before every due date calculation so the
	/// current picker value is used.
	/// </summary>
	private DateTime invoiceDate = new DateTime();
	private Elegant.Ui.TabControl costTabControl;
	private Elegant.Ui.TabPage laborTabPage;
	private RSFlexGrid laborGrid;
	private Elegant.Ui.TabPage equipTabPage;
	private RSFlexGrid equipGrid;
	private Elegant.Ui.TabPage matTabPage;
	private RSFlexGrid matGrid;
	private RSFlexGrid itemGrid;
	private Elegant.Ui.Label invoiceDetailLabel;
	private Elegant.Ui.Label paymentTermsLabel;
	private Elegant.Ui.Label projectNameLabel;
	private VALRARIXTextBox matTotalTextBox;
	private VALRARIXTextBox equipTotalTextBox;
	private VALRARIXTextBox laborTotalTextBox;
	private VALRARIXTextBox retainTotalTextBox;
	private VALRARIXTextBox netTotalTextBox;
	private VALRARIXTextBox taxTotalTextBox;
	private Elegant.Ui.Button deleteItemButton;
	private Elegant.Ui.Button deleteLaborButton;
	private Elegant.Ui.Button deleteEquipButton;
	private Elegant.Ui.Button deleteMatButton;
	private Elegant.Ui.Label totalBillingLabel;
	private Elegant.Ui.Label totalRetentionLabel;
	private Elegant.Ui.Label totalGstLabel;
	private Elegant.Ui.Label netBillingLabel;
	private Elegant.Ui.Label totalNetLabel;
	private Elegant.Ui.Label totalCostLabel;
	private VALRARIXTextBox contractDescTextBox;
	private Elegant.Ui.Label amountReceivedLabel;
	private VALRARIXTextBox statusTextBox;
	/// <summary>
	/// Hidden label (Visible is false). The total handlers put the net total here, and
	/// AfterValidata puts net minus received payments here.
	/// </summary>
	private VALRARIXLabel balanceLabel;
	/// <summary>
	/// Builds the controls, then sets the record object and the base-form settings. The three
	/// tables start without columns; OnFormLoad adds them.
	/// </summary>
	public TmInvoiceForm()
	{
		InitializeComponent();
		curtab = new TMInvoice();
		laborTable = new DataTable();
		equipTable = new DataTable();
		matTable = new DataTable();
		EditDataSource = "vw_tminvoice";
		screenid = 79;
		DeleteTables = "prtminvacc,tminvoice";
	}

	/// <summary>
	/// Load handler. New() runs before the tables receive their columns. The cost grids' combo
	/// lists are filled only after the Init*Grid calls, because those calls add the combo columns.
	/// </summary>
	private void OnFormLoad(Object p, EventArgs x)
	{
		// Titles (a title and a width each), Columns and ColSeq are parallel comma lists for the
		// same 6 columns; the invoice id follows, hidden, last, where GetSelItemId reads it. The list
		// is limited to the user's company and year.
		invoiceListView.Titles = "No.,80,Date of Invoice,90,Customer,150,Project Name,150,PO No.,80,Total,90,ID,0";
		invoiceListView.Columns = "invno,invdate,custname,projname,pono,invamt,tminvid";
		invoiceListView.ColSeq = "2,2,1,1,1,4";
		invoiceListView.Init("vw_tminvoice", "compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid, "tminvid");
		// Sets focusctrl to the invoice number box.
		focusctrl = invoiceNoTextBox;
		New();
		mainTabControl.SelectFirstTab();
		// Each table gets the same field names as its grid's columns. This lets ShowLaborRows and
		// the CellChange handlers copy values by name between grid and table.
		InitLaborTable();
		InitEquipTable();
		InitMatTable();
		InitItemGrid();
		InitLaborGrid();
		InitEquipGrid();
		InitMatGrid();
		// Both combo loads come after InitMatGrid and InitLaborGrid, because they add items to the
		// ComboBox of columns those calls create.
		LoadMatUnits();
		LoadLaborCategories();
		itemGrid.Cell(1, 1).SetFocus();
		costTabControl.Focus();
	}

	/// <summary>
	/// Defines the item grid columns. itemcode is a button column that opens the contract item
	/// picker in ItemGrid_ButtonClick. The amount and tax columns are filled by that handler. The
	/// last four calls use a shorter overload for id columns, which the code reads and writes by
	/// name. InitGrid receives a TMConItem and the field name tminvid; AfterEdit later fills the
	/// grid with itemGrid.Edit(curtab.ID, "").
	/// </summary>
	private void InitItemGrid()
	{
		itemGrid.AddColumn("Item Code", "itemcode", RSGColType.reBTN, 100, 15, true, false);
		itemGrid.AddColumn("Description", "itemdesc", RSGColType.reTXT, 150, 50, true, true);
		itemGrid.AddColumn("Amount", "totalcost", RSGColType.reFLT, 100, 15, false, true);
		itemGrid.AddColumn("Tax Type", "taxcode", RSGColType.reTXT, 80, 15, false, true);
		itemGrid.AddColumn("Tax Desc", "taxname", RSGColType.reTXT, 80, 15, false, true);
		itemGrid.AddColumn("Tax Rate", "taxrate", RSGColType.reNUM, 60, 15, false, true);
		itemGrid.AddColumn("Tax Amt", "taxamt", RSGColType.reFLT, 80, 15, false, true);
		// retainamt is added with width 0. ItemGrid_ButtonClick fills it, and ItemGrid_CellChange
		// sums it into the retention total.
		itemGrid.AddColumn("retainamt", "retainamt", RSGColType.reFLT, 0, 15, false, true);
		itemGrid.AddColumn("taxid", "taxid", 0, 10, false);
		itemGrid.AddColumn("contractitemid", "contractitemid", 0, 10, false);
		itemGrid.AddColumn("tminvid", "tminvid", 0, 10, false);
		// invcol_grp_item_keyno is the saved item row's key. AfterSave opens and updates the
		// stored record when the key is nonzero, and creates a new record when it is zero.
		itemGrid.AddColumn("invcol_grp_item_keyno", "invcol_grp_item_keyno", 0, 10, false);
		itemGrid.InitGrid(new TMConItem(), "tminvid");
	}

	/// <summary>
	/// Defines the labour cost grid. category is a combo column whose items LoadLaborCategories
	/// fills. Hours and rate edits are turned into an amount in LaborGrid_CellChange.
	/// </summary>
	private void InitLaborGrid()
	{
		laborGrid.AddColumn("Category", "category", RSGColType.reCMB, 100, 15, true, false);
		laborGrid.AddColumn("Regular Rate", "regrate", RSGColType.reFLT, 90, 15, true, false);
		laborGrid.AddColumn("Hours", "tothours", RSGColType.reNUM, 80, 15, true, false);
		laborGrid.AddColumn("Amount", "totalcost", RSGColType.reFLT, 80, 15, true, true);
		laborGrid.AddColumn("labid", "labid", 0, 15, false);
		laborGrid.AddColumn("laborrateid", "laborrateid", 0, 15, false);
		laborGrid.AddColumn("invcol_grp_item_keyno", "invcol_grp_item_keyno", 0, 15, false);
		laborGrid.AddColumn("contractitemid", "contractitemid", 0, 15, false);
		laborGrid.AddColumn("tminvid", "tminvid", 0, 15, false);
		// invlab_keyno is the saved labour line key. It is empty for lines that have not been
		// stored yet.
		laborGrid.AddColumn("invlab_keyno", "invlab_keyno", 0, 15, false);
		laborGrid.InitGrid(new TMLabCost(), "tminvid");
	}

	/// <summary>
	/// Defines the material grid. itemcode is a picker button handled in MatGrid_ButtonClick, and
	/// unitcode is a combo fed by LoadMatUnits. The unit "Others" switches the row to a directly
	/// typed amount in MatGrid_CellChange.
	/// </summary>
	private void InitMatGrid()
	{
		matGrid.AddColumn("Item Code", "itemcode", RSGColType.reBTN, 100, 15, true, false);
		matGrid.AddColumn("Item Name", "itemname", RSGColType.reTXT, 200, 50, true, true);
		matGrid.AddColumn("Rate", "rate", RSGColType.reFLT, 60, 15, false, false);
		matGrid.AddColumn("QTY", "quantity", RSGColType.reNUM, 60, 15, false, false);
		matGrid.AddColumn("Unit", "unitcode", RSGColType.reCMB, 60, 15, false, false);
		matGrid.AddColumn("Amount", "totalcost", RSGColType.reFLT, 100, 15, true, false);
		matGrid.AddColumn("itemid", "itemid", 0, 15, false);
		matGrid.AddColumn("matrateid", "matrateid", 0, 15, false);
		matGrid.AddColumn("invcol_grp_item_keyno", "invcol_grp_item_keyno", 0, 15, false);
		matGrid.AddColumn("contractitemid", "contractitemid", 0, 15, false);
		matGrid.AddColumn("tminvid", "tminvid", 0, 15, false);
		matGrid.AddColumn("invmat_keyno", "invmat_keyno", 0, 15, false);
		matGrid.InitGrid(new TMMatCost(), "tminvid");
	}

	/// <summary>
	/// Defines the equipment grid, with the same layout as the material grid but with
	/// equipmentrateid as the rate id column.
	/// </summary>
	private void InitEquipGrid()
	{
		equipGrid.AddColumn("Item Code", "itemcode", RSGColType.reBTN, 100, 15, true, false);
		equipGrid.AddColumn("Item Name", "itemname", RSGColType.reTXT, 200, 50, true, true);
		equipGrid.AddColumn("Rate", "rate", RSGColType.reFLT, 60, 15, false, false);
		equipGrid.AddColumn("QTY", "quantity", RSGColType.reNUM, 60, 15, false, false);
		equipGrid.AddColumn("Unit", "unitcode", RSGColType.reCMB, 60, 15, false, false);
		equipGrid.AddColumn("Amount", "totalcost", RSGColType.reFLT, 100, 15, true, true);
		equipGrid.AddColumn("itemid", "itemid", 0, 15, false);
		equipGrid.AddColumn("equipmentrateid", "equipmentrateid", 0, 15, false);
		equipGrid.AddColumn("invcol_grp_item_keyno", "invcol_grp_item_keyno", 0, 15, false);
		equipGrid.AddColumn("contractitemid", "contractitemid", 0, 15, false);
		equipGrid.AddColumn("tminvid", "tminvid", 0, 15, false);
		equipGrid.AddColumn("invequip_keyno", "invequip_keyno", 0, 15, false);
		equipGrid.InitGrid(new TMEquipCost(), "tminvid");
		// Unlike the material grid, the equipment unit list is fixed to these four plain strings.
		// It is not loaded from the database.
		equipGrid.ComboBox("unitcode").Items.Add("Week");
		equipGrid.ComboBox("unitcode").Items.Add("Month");
		equipGrid.ComboBox("unitcode").Items.Add("Unit");
		equipGrid.ComboBox("unitcode").Items.Add("Hours");
	}

	/// <summary>
	/// Fills the material unit combo from QueryCache.GlobalQuery. Each row becomes an
	/// ObjStructUnits holding unitid and unitcode. MatGrid_ComboClick casts the selected item back
	/// to ObjStructUnits, so only that type may be added to this list.
	/// </summary>
	private void LoadMatUnits()
	{
		QueryCache.GlobalQuery.First();
		DataRow[] dr = QueryCache.GlobalQuery.Select("");
		for (int i = 0; i < dr.Length; i++)
		{
			ObjStructUnits obs = new ObjStructUnits();
			obs.unitid = Convert.ToInt32(dr[i]["unitid"]);
			obs.unitcode = dr[i]["unitcode"].ToString();
			matGrid.ComboBox("unitcode").Items.Add(obs);
		}
	}

	/// <summary>
	/// Columns mirror laborGrid's fields. When a row is added, any column that is not assigned
	/// stays DBNull, and DBNull.ToString() gives "". That is why the code tests invlab_keyno
	/// against "" before converting it. LaborGrid_CellChange never sets invlab_keyno or tminvid.
	/// </summary>
	private void InitLaborTable()
	{
		laborTable.Columns.Add("category", typeof(System.String));
		laborTable.Columns.Add("regrate", typeof(System.Double));
		laborTable.Columns.Add("tothours", typeof(System.Double));
		laborTable.Columns.Add("totalcost", typeof(System.Double));
		laborTable.Columns.Add("labid", typeof(System.Int32));
		laborTable.Columns.Add("laborrateid", typeof(System.Int32));
		laborTable.Columns.Add("invcol_grp_item_keyno", typeof(System.Int32));
		laborTable.Columns.Add("contractitemid", typeof(System.Int32));
		laborTable.Columns.Add("tminvid", typeof(System.Int32));
		laborTable.Columns.Add("invlab_keyno", typeof(System.Int32));
	}

	/// <summary>
	/// Columns mirror matGrid's fields. invmat_keyno stays DBNull on rows created by
	/// MatGrid_CellChange.
	/// </summary>
	private void InitMatTable()
	{
		matTable.Columns.Add("itemcode", typeof(System.String));
		matTable.Columns.Add("itemname", typeof(System.String));
		matTable.Columns.Add("rate", typeof(System.Double));
		matTable.Columns.Add("quantity", typeof(System.Double));
		matTable.Columns.Add("unitcode", typeof(System.String));
		matTable.Columns.Add("totalcost", typeof(System.Double));
		matTable.Columns.Add("itemid", typeof(System.Int32));
		matTable.Columns.Add("matrateid", typeof(System.Int32));
		matTable.Columns.Add("invcol_grp_item_keyno", typeof(System.Int32));
		matTable.Columns.Add("contractitemid", typeof(System.Int32));
		matTable.Columns.Add("tminvid", typeof(System.Int32));
		matTable.Columns.Add("invmat_keyno", typeof(System.Int32));
	}

	/// <summary>
	/// Columns mirror equipGrid's fields. invequip_keyno stays DBNull on rows created by
	/// EquipGrid_CellChange.
	/// </summary>
	private void InitEquipTable()
	{
		equipTable.Columns.Add("itemcode", typeof(System.String));
		equipTable.Columns.Add("itemname", typeof(System.String));
		equipTable.Columns.Add("rate", typeof(System.Double));
		equipTable.Columns.Add("quantity", typeof(System.Double));
		equipTable.Columns.Add("unitcode", typeof(System.String));
		equipTable.Columns.Add("totalcost", typeof(System.Double));
		equipTable.Columns.Add("itemid", typeof(System.Int32));
		equipTable.Columns.Add("equipmentrateid", typeof(System.Int32));
		equipTable.Columns.Add("invcol_grp_item_keyno", typeof(System.Int32));
		equipTable.Columns.Add("contractitemid", typeof(System.Int32));
		equipTable.Columns.Add("tminvid", typeof(System.Int32));
		equipTable.Columns.Add("invequip_keyno", typeof(System.Int32));
	}

	/// <summary>
	/// Reads labour codes in seqno order. Each becomes an ObjStruct with objid set to labourid and
	/// objname set to labourcode. LaborGrid_ComboClick casts the selected entry back to ObjStruct
	/// and uses objid as labid.
	/// </summary>
	private void LoadLaborCategories()
	{
		SQLQuery s = new SQLQuery(true);
		s.Execute("SELECT labourid, labourcode from labour order by seqno", null);
		while (s.Read())
		{
			ObjStruct obs;
			obs = new ObjStruct();
			obs.objid = s.GetInt32("labourid");
			obs.objname = s.GetString("labourcode");
			laborGrid.ComboBox("category").Items.Add(obs);
		}
	}

	/// <summary>
	/// Picker for the payment term. A null result means nothing was chosen, and every field is left
	/// as it was. On a pick, the due date is computed from the current invoice date and the term
	/// value, and the due date picker is locked.
	/// </summary>
	private void PayTerm_CustomDropDown(Object p)
	{
		invoiceDate = invoiceDatePicker.Value;
		DataRow[] dr = Payterm.ShowList(payTermComboBox);
		if (dr != null)
		{
			payTermDaysLabel.Text = dr[0]["paytermid"].ToString();
			payTermComboBox.Text = dr[0]["paytermcode"].ToString();
			payTermDescTextBox.Text = dr[0]["paytermdesc"].ToString();
			dueDatePicker.Value = Payterm.CalcDuePeriod(invoiceDate, payTermDaysLabel.IntegerValue);
			dueDatePicker.Enabled = false;
		}
	}

	/// <summary>
	/// Picker for the project. On a pick, every contract, payment term and customer field is
	/// cleared first. This stops values from the previous project surviving when the stored
	/// procedure finds nothing.
	/// </summary>
	private void Project_CustomDropDown(Object p)
	{
		DataRow[] dr = Projects.ShowList(projectComboBox, null);
		if (dr != null)
		{
			projectIdLabel.Text = dr[0]["projectid"].ToString();
			projectComboBox.Text = dr[0]["projcode"].ToString();
			projectDescTextBox.Text = dr[0]["projname"].ToString();
			payTermDaysLabel.Text = "";
			payTermComboBox.Text = "";
			payTermDescTextBox.Text = "";
			contractDatePicker.Value = DateTime.Today;
			contractComboBox.Text = "";
			contractDescTextBox.Text = "";
			customerNameTextBox.Text = "";
			addressTextBox.Text = "";
			postcodeTextBox.Text = "";
			stateTextBox.Text = "";
			cityTextBox.Text = "";
			countryTextBox.Text = "";
			contractIdLabel.Text = "";
			customerIdLabel.Text = "";
			// Passes the project id, two zeros, compid and yearid, in that order, to the stored
			// procedure. The first row returned prefills the contract and payment term.
			SQLQuery s = new SQLQuery("EXEC prcjobprojlnk_getparentidtminv " + projectIdLabel.IntegerValue + ",0,0," + UserProfile.compid + "," + UserProfile.yearid);
			if (s.Count > 0)
			{
				contractComboBox.Text = s.GetString("contractcode");
				contractDescTextBox.Text = s.GetString("contractdesc");
				contractDatePicker.Text = s.GetString("contractdate");
				payTermComboBox.Text = s.GetString("paytermcode");
				payTermDescTextBox.Text = s.GetString("paytermdesc");
				payTermDaysLabel.Text = s.GetString("paytermid");
				contractIdLabel.Text = s.GetString("contractid");
				customerIdLabel.Text = s.GetString("customerid");
				invoiceDate = invoiceDatePicker.Value;
				contractComboBox.ResetColor();
				// The due date is recalculated and locked only when the contract carries a payment
				// term. Otherwise the check after this block re-enables the picker for manual
				// entry.
				if (payTermDaysLabel.IntegerValue != 0)
				{
					dueDatePicker.Value = Payterm.CalcDuePeriod(invoiceDate, payTermDaysLabel.IntegerValue);
					dueDatePicker.Enabled = false;
				}
				// Loads the billing address of the contract's customer. If no customer row
				// matches, the address boxes stay empty.
				SQLQuery cust = new SQLQuery();
				cust.Execute("SELECT name, address, postcode, state, city, country from customer where custid = " + customerIdLabel.IntegerValue);
				if (cust.Count > 0)
				{
					customerNameTextBox.Text = cust.GetString("name");
					addressTextBox.Text = cust.GetString("address");
					postcodeTextBox.Text = cust.GetString("postcode");
					stateTextBox.Text = cust.GetString("state");
					cityTextBox.Text = cust.GetString("city");
					countryTextBox.Text = cust.GetString("country");
				}
			}
			if (payTermDaysLabel.IntegerValue == 0)
			{
				dueDatePicker.Enabled = true;
			}
			projectDescTextBox.ResetColor();
			// Resets all four grids after a project change. The in-memory cost tables are not
			// touched here.
			itemGrid.New();
			laborGrid.New();
			equipGrid.New();
			matGrid.New();
			itemGrid.Cell(1, 1).SetFocus();
		}
	}

	/// <summary>
	/// Contract picker, limited to the selected project. It refuses to open with a warning while
	/// projectIdLabel is 0. It fills the same contract, payment term and customer fields as the
	/// project path, but it does not reset the grids.
	/// </summary>
	private void Contract_CustomDropDown(Object p)
	{
		if (projectIdLabel.IntegerValue == 0)
		{
			Msg.Warning("Please select Project.");
			return;
		}
		DataRow[] dr = ProjContract.ShowList(contractComboBox, projectIdLabel.IntegerValue, string.Empty);
		if (dr != null)
		{
			contractComboBox.Text = dr[0]["contractno"].ToString();
			contractDescTextBox.Text = dr[0]["contractdesc"].ToString();
			contractDatePicker.Text = dr[0]["contractdate"].ToString();
			payTermComboBox.Text = dr[0]["paytermcode"].ToString();
			payTermDescTextBox.Text = dr[0]["paytermdesc"].ToString();
			payTermDaysLabel.Text = dr[0]["paytermid"].ToString();
			// The contract id comes from column projcontractid and the customer id from custid.
			// The project stored procedure path uses contractid and customerid instead.
			contractIdLabel.Text = dr[0]["projcontractid"].ToString();
			customerIdLabel.Text = dr[0]["custid"].ToString();
			invoiceDate = invoiceDatePicker.Value;
			if (payTermDaysLabel.IntegerValue != 0)
			{
				dueDatePicker.Value = Payterm.CalcDuePeriod(invoiceDate, payTermDaysLabel.IntegerValue);
				dueDatePicker.Enabled = false;
			}
			SQLQuery cust = new SQLQuery();
			cust.Execute("SELECT name, address, postcode, state, city, country from customer where custid = " + customerIdLabel.IntegerValue);
			if (cust.Count > 0)
			{
				customerNameTextBox.Text = cust.GetString("name");
				addressTextBox.Text = cust.GetString("address");
				postcodeTextBox.Text = cust.GetString("postcode");
				stateTextBox.Text = cust.GetString("state");
				cityTextBox.Text = cust.GetString("city");
				countryTextBox.Text = cust.GetString("country");
			}
			itemGrid.Cell(1, 1).SetFocus();
		}
	}

	/// <summary>
	/// Empty handler: pressing Enter in the project combo does nothing, so a project can only be
	/// chosen through the drop-down.
	/// </summary>
	private void Project_SelectByEnter()
	{
	}

	/// <summary>
	/// Validates a typed payment term code when Enter is pressed. Empty text is ignored. Single
	/// quotes are doubled before the code goes into the SQL text. An unknown code warns and clears
	/// the box. A found code fills the fields, recomputes the due date and locks the picker.
	/// </summary>
	private void PayTerm_SelectByEnter()
	{
		invoiceDate = invoiceDatePicker.Value;
		if (payTermComboBox.Text != "")
		{
			DataRow dr = SQLQuery.GetRow("SELECT * FROM payterm WHERE paytermcode = '" + payTermComboBox.Text.Replace("'", "''") + "'");
			if (dr != null)
			{
				payTermDaysLabel.Text = dr["paytermid"].ToString();
				payTermComboBox.Text = dr["paytermcode"].ToString();
				payTermDescTextBox.Text = dr["paytermdesc"].ToString();
				dueDatePicker.Value = Payterm.CalcDuePeriod(invoiceDate, payTermDaysLabel.IntegerValue);
				dueDatePicker.Enabled = false;
			}
			else
			{
				Msg.Warning("Payment Term Code not found.");
				payTermComboBox.Text = "";
			}
		}
	}

	/// <summary>
	/// Runs when the labour total changes; the equipment and material handlers have the same body.
	/// Sum = labour + equipment + material; tax = sum × taxrate / 100; net = sum + tax. taxrate is
	/// taken from itemGrid's active row only. Example: 200 + 50 + 50 = 300 at a rate of 10 gives
	/// tax 30 and net 330.
	/// </summary>
	private void LaborTotal_TextChanged(Object p, EventArgs x)
	{
		double labor = 0;
		labor = laborTotalTextBox.DoubleValue + equipTotalTextBox.DoubleValue + matTotalTextBox.DoubleValue;
		netTotalTextBox.Text = (labor + labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		taxTotalTextBox.Text = (labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		// The hidden balance is updated only for a positive net. A zero or negative net leaves its
		// previous value in place.
		if (netTotalTextBox.DoubleValue > 0)
		{
			balanceLabel.Text = netTotalTextBox.DoubleValue.ToString();
		}
	}

	/// <summary>
	/// Same calculation as LaborTotal_TextChanged, triggered by the equipment total box.
	/// </summary>
	private void EquipTotal_TextChanged(Object p, EventArgs x)
	{
		double labor = 0;
		labor = laborTotalTextBox.DoubleValue + equipTotalTextBox.DoubleValue + matTotalTextBox.DoubleValue;
		netTotalTextBox.Text = (labor + labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		taxTotalTextBox.Text = (labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		if (netTotalTextBox.DoubleValue > 0)
		{
			balanceLabel.Text = netTotalTextBox.DoubleValue.ToString();
		}
	}

	/// <summary>
	/// Same calculation as LaborTotal_TextChanged, triggered by the material total box.
	/// </summary>
	private void MatTotal_TextChanged(Object p, EventArgs x)
	{
		double labor = 0;
		labor = laborTotalTextBox.DoubleValue + equipTotalTextBox.DoubleValue + matTotalTextBox.DoubleValue;
		netTotalTextBox.Text = (labor + labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		taxTotalTextBox.Text = (labor * (itemGrid.Cell(itemGrid.ActiveCell.Row, "taxrate").DoubleValue / 100.00)).ToString();
		if (netTotalTextBox.DoubleValue > 0)
		{
			balanceLabel.Text = netTotalTextBox.DoubleValue.ToString();
		}
	}

	/// <summary>
	/// Button in the item code column. It needs a project and a contract, then opens the contract
	/// item picker at the cell. Picking a contract item already present in the grid is refused.
	/// Otherwise it clears the costs of the current item, writes the new item and its tax, and
	/// loads the contract's default labour, equipment and material lines into the cost grids.
	/// </summary>
	private void ItemGrid_ButtonClick(Object p, FlexCell.Grid.ButtonClickEventArgs x)
	{
		if (x.Col == itemGrid.IndexOf("itemcode"))
		{
			if (projectIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Project, please select Project first.");
				return;
			}
			if (contractIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Contract, please select Contract first.");
				return;
			}
			System.Drawing.Rectangle rMc = itemGrid.Cell(x.Row, x.Col).Bounds;
			Point rLoc = rMc.Location;
			DataRow[] Row = ProjContractItem.ShowList(itemGrid, rLoc, contractIdLabel.IntegerValue, "");
			if (Row != null)
			{
				double qty = 0;
				double previnvamt = 0;
				double retamt = 0;
				int invcolid = Convert.ToInt32(Row[0]["contractitemid"]);
				// Exists is given the contractitemid column index as a string and the picked id. A
				// match anywhere in the grid stops the pick before anything changes.
				if (itemGrid.Exists(itemGrid.IndexOf("contractitemid").ToString(), invcolid.ToString(), 0))
				{
					Msg.Warning("Item Code Exist");
					return;
				}
				// ClearItemCosts deletes the stored and in-memory cost lines for the contract item
				// in itemGrid's active row, then empties the three cost grids. This runs before
				// that row is overwritten.
				ClearItemCosts();
				itemGrid.Cell(x.Row, "itemcode").Text = Row[0]["itemcode"].ToString();
				itemGrid.Cell(x.Row, "itemdesc").Text = Row[0]["itemdesc"].ToString();
				itemGrid.Cell(x.Row, "contractitemid").Text = Row[0]["contractitemid"].ToString();
				qty = Convert.ToDouble(Row[0]["totalcost"]);
				previnvamt = Convert.ToDouble(Row[0]["retainamt"]);
				retamt = Convert.ToDouble(Row[0]["retainage"]);
				// Amount = contract totalcost + retainage − retainamt. Example: 1000 + 50 − 200 =
				// 850. The retainamt value is also written into the row's retainamt cell.
				qty = qty + retamt - previnvamt;
				itemGrid.Cell(x.Row, "totalcost").Text = qty.ToString();
				itemGrid.Cell(x.Row, "retainamt").Text = previnvamt.ToString();
				itemGrid.Cell(x.Row, "taxid").Text = Row[0]["taxid"].ToString();
				SQLQuery tax = new SQLQuery();
				tax.Execute("SELECT taxtypecode, taxtypedesc, taxtyperate from taxtype where taxtypeid = " + Row[0]["taxid"]);
				double roudec = 0;
				double taxamt = 0;
				if (tax.Count > 0)
				{
					itemGrid.Cell(x.Row, "taxcode").Text = tax.GetString("taxtypecode");
					itemGrid.Cell(x.Row, "taxname").Text = tax.GetString("taxtypedesc");
					itemGrid.Cell(x.Row, "taxrate").Text = tax.GetDouble("taxtyperate").ToString();
					roudec = tax.GetDouble("taxtyperate");
					// Tax amount = amount × rate / 100. Example: 850 at a rate of 6 gives 51. When
					// no taxtype row matches, the tax cells stay blank.
					taxamt = qty * (roudec / 100);
					itemGrid.Cell(x.Row, "taxamt").Text = taxamt.ToString();
				}
				// All three loaders receive the contract item id read back from the cell just
				// written.
				LoadContractLabor(itemGrid.Cell(x.Row, "contractitemid").IntegerValue);
				LoadContractEquip(itemGrid.Cell(x.Row, "contractitemid").IntegerValue);
				LoadContractMat(itemGrid.Cell(x.Row, "contractitemid").IntegerValue);
			}
		}
	}

	/// <summary>
	/// Clicking the item grid rebuilds the three cost grids from the tables for the newly active
	/// item's contractitemid. This is how the cost grids follow the item selection.
	/// </summary>
	private void ItemGrid_Click(Object p, EventArgs x)
	{
		ShowLaborRows();
		ShowEquipRows();
		ShowMatRows();
	}

	/// <summary>
	/// Row 0 is the header row. Only an edit to retainamt refreshes the retention total, which is
	/// summed over all item rows.
	/// </summary>
	private void ItemGrid_CellChange(Object p, FlexCell.Grid.CellChangeEventArgs x)
	{
		if (x.Row == 0) return;
		if (x.Col == itemGrid.IndexOf("retainamt"))
		{
			retainTotalTextBox.Text = itemGrid.GetTotal("retainamt").ToString();
		}
	}

	/// <summary>
	/// Category combo in the labour grid. It checks for a project, a contract and an active item
	/// with a contractitemid; each failed check warns and empties the whole labour grid with New().
	/// </summary>
	private void LaborGrid_ComboClick(Object p, FlexCell.Grid.ComboClickEventArgs x)
	{
		if (projectIdLabel.IntegerValue == 0)
		{
			Msg.Warning("You have not selected Project, please select Project first.");
			laborGrid.New();
			return;
		}
		if (contractIdLabel.IntegerValue == 0)
		{
			Msg.Warning("You have not selected Contract, please select Contract first.");
			laborGrid.New();
			return;
		}
		if (itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue == 0)
		{
			Msg.Warning("You have not selected Item, please select Item first.");
			laborGrid.New();
			return;
		}
		int row2 = laborGrid.ActiveCell.Row;
		int ci01 = laborGrid.Cell(row2, "labid").IntegerValue;
		int ci02 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		if (laborGrid.ActiveCell.Col == laborGrid.IndexOf("category"))
		{
			// SelectedIndex −1 means no entry was chosen, so nothing changes.
			if (laborGrid.ComboBox("category").SelectedIndex == -1) return;
			ObjStruct obs = (ObjStruct)laborGrid.ComboBox("category").Items[laborGrid.ComboBox("category").SelectedIndex];
			// Before the new category is applied, the table rows for this grid row's previous
			// labid under the active item are removed. Their stored records are deleted too; an
			// unsaved line passes key 0. This happens before the duplicate check below.
			DataRow[] ldr = laborTable.Select("labid = " + ci01 + " and contractitemid = " + ci02);
			if (ldr.Length > 0)
			{
				for (int i = 0; i < ldr.Length; i++)
				{
					int i01 = 0;
					if (ldr[i]["invlab_keyno"].ToString() != "")
					{
						i01 = Convert.ToInt32(ldr[i]["invlab_keyno"]);
					}
					TMLabCost TMLab01 = new TMLabCost();
					TMLab01.Delete("tmlabcostid = " + i01 + " and contractitemid = " + ci02 + " and laborid = " + ci01);
					laborTable.Rows.Remove(ldr[i]);
				}
			}
			// A category is refused when its labid already appears in any labour grid row. If the
			// current row had no labid yet, its category text is blanked.
			if (obs.objid > 0)
			{
				if (laborGrid.Exists(laborGrid.IndexOf("labid").ToString(), obs.objid.ToString(), 0))
				{
					Msg.Warning("Resource / Category Exist");
					if (laborGrid.Cell(laborGrid.ActiveCell.Row, "labid").IntegerValue == 0)
					{
						laborGrid.Cell(laborGrid.ActiveCell.Row, "category").Text = "";
					}
					return;
				}
				laborGrid.Cell(row2, "labid").Text = obs.objid.ToString();
				laborGrid.Cell(row2, "category").Text = obs.objname;
				SQLQuery LabCost = new SQLQuery();
				LabCost.Execute("SELECT contractid, compid, tminvid, isnull(regrate,0) as regrate, contractitemid, labid FROM prcjobprojlcon WHERE contractitemid = " + ci02 +
					" and contractid = " + contractIdLabel.IntegerValue + " and labid = " + obs.objid);
				SQLQuery LabCost2 = new SQLQuery();
				LabCost2.Execute("Select DISTINCT laborrateid, compid, laborrate, isdefaultrate, labourcode, costcode, resourceid from laborrate where resourceid = " + obs.objid);
				// The rate comes from the first source that has a row. First is the
				// contract-specific regrate in prcjobprojlcon, then laborrate from the laborrate
				// table for the resource. If neither has a row, the rate and the rate id are both
				// set to 0.
				if (LabCost.Count > 0)
				{
					laborGrid.Cell(row2, "regrate").Text = LabCost.GetDouble("regrate").ToString();
					laborGrid.Cell(row2, "laborrateid").Text = LabCost.GetInt32("laborrateid").ToString();
				}
				else if (LabCost2.Count > 0)
				{
					laborGrid.Cell(row2, "regrate").Text = LabCost2.GetDouble("laborrate").ToString();
					laborGrid.Cell(row2, "laborrateid").Text = LabCost2.GetInt32("laborrateid").ToString();
				}
				else
				{
					laborGrid.Cell(row2, "regrate").Text = "0";
					laborGrid.Cell(row2, "laborrateid").Text = "0";
				}
				SQLQuery ComboData = new SQLQuery();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, taxid, a.contractid, a.labourcode, a.resourceid, "
					+ "a.labourcode, a.costcode, a.laborrate, unitid, laborrateid, b.totalhours "
					+ "FROM vw_prjcontractlab a INNER JOIN prcjobproc b on b.prcprojid = a.resourceid "
					+ "WHERE a.projid = " + projectIdLabel.IntegerValue + " AND a.contractid = " + contractIdLabel.IntegerValue
					+ " and contractitemid = " + ci02 + " AND a.compid = " + UserProfile.compid + " and yearid=" + UserProfile.yearid);
				// Hours come from totalhours of the first row of the joined contract view for this
				// project, contract, item, company and year.
				if (ComboData.Count > 0)
				{
					laborGrid.Cell(laborGrid.ActiveCell.Row, "tothours").Text = ComboData.GetDouble("totalhours").ToString();
				}
			}
		}
	}

	/// <summary>
	/// Labour cell edit. When rate or hours change, the amount becomes rate × hours (example: 45 ×
	/// 8 = 360) and the labour total is recomputed. The row is then copied into laborTable, keyed
	/// by invcol_grp_item_keyno, contractitemid and labid.
	/// </summary>
	private void LaborGrid_CellChange(Object p, FlexCell.Grid.CellChangeEventArgs x)
	{
		if (x.Row == 0) return;
		if (x.Col == laborGrid.IndexOf("regrate") || x.Col == laborGrid.IndexOf("tothours"))
		{
			double reg = 0;
			double ot = 0;
			double total = 0;
			reg = laborGrid.Cell(x.Row, "regrate").DoubleValue;
			ot = laborGrid.Cell(x.Row, "tothours").DoubleValue;
			total = reg * ot;
			laborGrid.Cell(x.Row, "totalcost").Text = total.ToString();
			SumLabor();
		}
		int ci01 = itemGrid.Cell(itemGrid.ActiveCell.Row, "invcol_grp_item_keyno").IntegerValue;
		int ci02 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		int ci03 = laborGrid.Cell(x.Row, "labid").IntegerValue;
		// Rows without a labid, meaning no category chosen yet, are never stored in the table.
		if (ci03 == 0) return;
		DataRow[] ldr = laborTable.Select("invcol_grp_item_keyno = " + ci01 + " and contractitemid = " + ci02 + " and labid = " + ci03);
		DataRow ndr = null;
		// If no table row matches, a new one is built and added at the end. If one matches, the
		// first match is updated in place.
		if (ldr.Length == 0)
		{
			ndr = laborTable.NewRow();
		}
		else
		{
			ndr = ldr[0];
		}
		ndr["category"] = laborGrid.Cell(x.Row, "category").Text;
		ndr["regrate"] = laborGrid.Cell(x.Row, "regrate").DoubleValue;
		ndr["tothours"] = laborGrid.Cell(x.Row, "tothours").DoubleValue;
		ndr["totalcost"] = laborGrid.Cell(x.Row, "totalcost").DoubleValue;
		ndr["labid"] = laborGrid.Cell(x.Row, "labid").IntegerValue;
		ndr["laborrateid"] = laborGrid.Cell(x.Row, "laborrateid").IntegerValue;
		ndr["invcol_grp_item_keyno"] = ci01;
		ndr["contractitemid"] = ci02;
		if (ldr.Length == 0)
		{
			laborTable.Rows.Add(ndr);
		}
	}

	/// <summary>
	/// Button in the equipment item code column. After the same three checks as the labour combo,
	/// it first removes the table rows for this grid row's current itemid, and deletes their stored
	/// records with the key passed as id. Only then does it open the item picker, so the removal
	/// happens whether or not an item is picked.
	/// </summary>
	private void EquipGrid_ButtonClick(Object p, FlexCell.Grid.ButtonClickEventArgs x)
	{
		if (x.Col == equipGrid.IndexOf("itemcode"))
		{
			if (projectIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Project, please select Project first.");
				return;
			}
			if (contractIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Contract, please select Contract first.");
				return;
			}
			if (itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue == 0)
			{
				Msg.Warning("You have not selected Item, please select Item first.");
				return;
			}
			int row2 = equipGrid.Cell(x.Row, "itemid").IntegerValue;
			int i2 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
			DataRow[] ldr = equipTable.Select("itemid = " + row2 + " and contractitemid = " + i2);
			if (ldr.Length > 0)
			{
				for (int i = 0; i < ldr.Length; i++)
				{
					int i01 = 0;
					if (ldr[i]["invequip_keyno"].ToString() != "")
					{
						i01 = Convert.ToInt32(ldr[i]["invequip_keyno"]);
					}
					TMEquipCost TMEquip01 = new TMEquipCost();
					TMEquip01.Delete("id = " + i01 + " and contractitemid = " + i2 + " and itemid = " + row2);
					equipTable.Rows.Remove(ldr[i]);
				}
			}
			System.Drawing.Rectangle rMc = equipGrid.Cell(x.Row, x.Col).Bounds;
			Point rLoc = rMc.Location;
			DataRow[] Row = Item.ShowList(equipGrid, rLoc, 0, "", "");
			if (Row != null)
			{
				int i01 = Convert.ToInt32(Row[0]["itemid"]);
				// An item already present in the equipment grid's itemid column is refused.
				if (equipGrid.Exists(equipGrid.IndexOf("itemid").ToString(), i01.ToString(), 0))
				{
					Msg.Warning("Item Code Exist");
					return;
				}
				equipGrid.Cell(x.Row, "itemid").Text = Row[0]["itemid"].ToString();
				equipGrid.Cell(x.Row, "itemcode").Text = Row[0]["itemcode"].ToString();
				equipGrid.Cell(x.Row, "itemname").Text = Row[0]["itemname"].ToString();
				SQLQuery EquipCost = new SQLQuery();
				EquipCost.Execute("SELECT contractid, compid, tminvid, isnull(regrate,0) as regrate, contractitemid, itemid FROM prcjobprojecon WHERE contractitemid = " + i2 +
					" and contractid = " + contractIdLabel.IntegerValue + " and itemid = " + Row[0]["itemid"]);
				SQLQuery EquipCost2 = new SQLQuery();
				EquipCost2.Execute("Select DISTINCT equipmentrateid, compid, equiprate, itemid, itemcode, defaultrate, unitcode from equipmentrate where itemid = " + Row[0]["itemid"].ToString());
				// The rate and unit come from prcjobprojecon for this contract item if it has a
				// row, otherwise from the equipmentrate table, otherwise 0 and an empty unit.
				if (EquipCost.Count > 0)
				{
					equipGrid.Cell(x.Row, "equipmentrateid").Text = EquipCost.GetInt32("equipmentrateid").ToString();
					equipGrid.Cell(x.Row, "rate").Text = EquipCost.GetDouble("regrate").ToString();
					equipGrid.Cell(x.Row, "unitcode").Text = EquipCost.GetString("unitcode");
				}
				else if (EquipCost2.Count > 0)
				{
					equipGrid.Cell(x.Row, "equipmentrateid").Text = EquipCost2.GetInt32("equipmentrateid").ToString();
					equipGrid.Cell(x.Row, "rate").Text = EquipCost2.GetDouble("equiprate").ToString();
					equipGrid.Cell(x.Row, "unitcode").Text = EquipCost2.GetString("unitcode");
				}
				else
				{
					equipGrid.Cell(x.Row, "equipmentrateid").Text = "0";
					equipGrid.Cell(x.Row, "rate").Text = "0";
					equipGrid.Cell(x.Row, "unitcode").Text = "";
				}
				SQLQuery ComboData = new SQLQuery();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.equiprate, unitid, equipmentrateid "
					+ "FROM vw_prjcontractequip a, prcjobprojecon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " and a.contractitemid = " + i2 + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + Row[0]["itemid"]);
				// The quantity cell is set to the equiprate value from the first row of the
				// contract equipment view for this item.
				if (ComboData.Count > 0)
				{
					equipGrid.Cell(equipGrid.ActiveCell.Row, "quantity").Text = ComboData.GetDouble("equiprate").ToString();
				}
			}
		}
	}

	/// <summary>
	/// Equipment cell edit. When rate or quantity change, the amount becomes rate × quantity
	/// (example: 120 × 3 = 360) and the equipment total is refreshed. The row is then upserted into
	/// equipTable, keyed by invcol_grp_item_keyno, contractitemid and itemid.
	/// </summary>
	private void EquipGrid_CellChange(Object p, FlexCell.Grid.CellChangeEventArgs x)
	{
		if (x.Row == 0) return;
		if (x.Col == equipGrid.IndexOf("rate") || x.Col == equipGrid.IndexOf("quantity"))
		{
			double reg = 0;
			double ot = 0;
			double total = 0;
			reg = equipGrid.Cell(x.Row, "rate").DoubleValue;
			ot = equipGrid.Cell(x.Row, "quantity").DoubleValue;
			total = reg * ot;
			equipGrid.Cell(x.Row, "totalcost").Text = total.ToString();
			SumEquip();
		}
		int ci01 = itemGrid.Cell(itemGrid.ActiveCell.Row, "invcol_grp_item_keyno").IntegerValue;
		int ci02 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		int ci03 = equipGrid.Cell(x.Row, "equipmentrateid").IntegerValue;
		int ci04 = equipGrid.Cell(x.Row, "itemid").IntegerValue;
		// Rows with no item picked (itemid 0) are skipped.
		if (ci04 == 0) return;
		DataRow[] ldr = equipTable.Select("invcol_grp_item_keyno = " + ci01 + " and contractitemid = " + ci02 + " and itemid = " + ci04);
		DataRow ndr = null;
		if (ldr.Length == 0)
		{
			ndr = equipTable.NewRow();
		}
		else
		{
			ndr = ldr[0];
		}
		ndr["itemcode"] = equipGrid.Cell(x.Row, "itemcode").Text;
		ndr["itemname"] = equipGrid.Cell(x.Row, "itemname").Text;
		ndr["rate"] = equipGrid.Cell(x.Row, "rate").DoubleValue;
		ndr["quantity"] = equipGrid.Cell(x.Row, "quantity").DoubleValue;
		ndr["unitcode"] = equipGrid.Cell(x.Row, "unitcode").Text;
		ndr["totalcost"] = equipGrid.Cell(x.Row, "totalcost").DoubleValue;
		ndr["itemid"] = ci04;
		ndr["equipmentrateid"] = ci03;
		ndr["invcol_grp_item_keyno"] = ci01;
		ndr["contractitemid"] = ci02;
		if (ldr.Length == 0)
		{
			equipTable.Rows.Add(ndr);
		}
	}

	/// <summary>
	/// When a unit is chosen, the ObjStructUnits entry's unitcode is written into the cell. The id
	/// half of the entry is not stored.
	/// </summary>
	private void MatGrid_ComboClick(Object p, FlexCell.Grid.ComboClickEventArgs x)
	{
		if (matGrid.ActiveCell.Col == matGrid.IndexOf("unitcode"))
		{
			if (matGrid.ComboBox("unitcode").SelectedIndex == -1) return;
			ObjStructUnits obs = (ObjStructUnits)matGrid.ComboBox("unitcode").Items[matGrid.ComboBox("unitcode").SelectedIndex];
			matGrid.Cell(matGrid.ActiveCell.Row, "unitcode").Text = obs.unitcode;
		}
	}

	/// <summary>
	/// Button in the material item code column. It follows the same pattern as the equipment
	/// button: guards, removal of the row's existing table lines (keyed by tmmatcostid), the
	/// picker, the duplicate check, then rate lookup. Here the quantity is set before the rate
	/// lookups.
	/// </summary>
	private void MatGrid_ButtonClick(Object p, FlexCell.Grid.ButtonClickEventArgs x)
	{
		if (x.Col == matGrid.IndexOf("itemcode"))
		{
			if (projectIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Project, please select Project first.");
				return;
			}
			if (contractIdLabel.IntegerValue == 0)
			{
				Msg.Warning("You have not selected Contract, please select Contract first.");
				return;
			}
			if (itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue == 0)
			{
				Msg.Warning("You have not selected Item, please select Item first.");
				return;
			}
			int i01 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
			int row2 = matGrid.Cell(x.Row, "itemid").IntegerValue;
			DataRow[] ldr = matTable.Select("itemid = " + row2 + " and contractitemid = " + i01);
			if (ldr.Length > 0)
			{
				for (int i = 0; i < ldr.Length; i++)
				{
					int i02 = 0;
					if (ldr[i]["invmat_keyno"].ToString() != "")
					{
						i02 = Convert.ToInt32(ldr[i]["invmat_keyno"]);
					}
					TMMatCost TMMat01 = new TMMatCost();
					TMMat01.Delete("tmmatcostid = " + i02 + " and contractitemid = " + i01 + " and itemid = " + row2);
					matTable.Rows.Remove(ldr[i]);
				}
			}
			System.Drawing.Rectangle rMc = matGrid.Cell(x.Row, x.Col).Bounds;
			Point rLoc = rMc.Location;
			DataRow[] Row = Item.ShowList(matGrid, rLoc, 0, "", "");
			if (Row != null)
			{
				int i02 = Convert.ToInt32(Row[0]["itemid"]);
				if (matGrid.Exists(matGrid.IndexOf("itemid").ToString(), i02.ToString(), 0))
				{
					Msg.Warning("Item Code Exist");
					return;
				}
				matGrid.Cell(x.Row, "itemid").Text = Row[0]["itemid"].ToString();
				matGrid.Cell(x.Row, "itemcode").Text = Row[0]["itemcode"].ToString();
				matGrid.Cell(x.Row, "itemname").Text = Row[0]["itemname"].ToString();
				SQLQuery MatCost = new SQLQuery();
				MatCost.Execute("SELECT contractid, compid, tminvid, isnull(regrate,0) as regrate, contractitemid, itemid FROM prcjobprojmcon WHERE contractitemid = " + i01 +
					" and contractid = " + contractIdLabel.IntegerValue + " and itemid = " + Row[0]["itemid"]);
				SQLQuery MatCost2 = new SQLQuery();
				MatCost2.Execute("SELECT matrateid, compid, unitcode, matrate, itemid, itemcode FROM matrate where itemid = " + Row[0]["itemid"]);
				SQLQuery ComboData = new SQLQuery();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.matrate, unitid, matrateid "
					+ "FROM vw_prjcontractmat a, prcjobprojmcon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " AND a.contractitemid = " + i01 + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + Row[0]["itemid"]);
				if (ComboData.Count > 0)
				{
					matGrid.Cell(matGrid.ActiveCell.Row, "quantity").Text = ComboData.GetDouble("matrate").ToString();
				}
				// The rate and unit come from prcjobprojmcon if it has a row, otherwise from the
				// matrate table, otherwise 0 and an empty unit.
				if (MatCost.Count > 0)
				{
					matGrid.Cell(x.Row, "matrateid").Text = MatCost.GetInt32("matrateid").ToString();
					matGrid.Cell(x.Row, "rate").Text = MatCost.GetDouble("regrate").ToString();
					matGrid.Cell(x.Row, "unitcode").Text = MatCost.GetString("unitcode");
				}
				else if (MatCost2.Count > 0)
				{
					matGrid.Cell(x.Row, "matrateid").Text = MatCost2.GetInt32("matrateid").ToString();
					matGrid.Cell(x.Row, "rate").Text = MatCost2.GetDouble("matrate").ToString();
					matGrid.Cell(x.Row, "unitcode").Text = MatCost2.GetString("unitcode");
				}
				else
				{
					matGrid.Cell(x.Row, "matrateid").Text = "0";
					matGrid.Cell(x.Row, "rate").Text = "0";
					matGrid.Cell(x.Row, "unitcode").Text = "";
				}
			}
		}
	}

	/// <summary>
	/// Material cell edit. It also returns when itemGrid has no active data row. A unit change sets
	/// the lock state, a rate or quantity change recomputes the amount, and then the row is
	/// upserted into matTable.
	/// </summary>
	private void MatGrid_CellChange(Object p, FlexCell.Grid.CellChangeEventArgs x)
	{
		if (x.Row == 0) return;
		if (itemGrid.ActiveCell.Row == 0) return;
		if (x.Col == matGrid.IndexOf("unitcode"))
		{
			// With the unit "Others", the amount is typed directly. Rate and quantity are locked
			// and zeroed, and totalcost is unlocked. Any other unit restores rate × quantity
			// entry.
			if (matGrid.Cell(x.Row, "unitcode").Text == "Others")
			{
				matGrid.Cell(x.Row, "totalcost").Locked = false;
				matGrid.Cell(x.Row, "rate").Locked = true;
				matGrid.Cell(x.Row, "quantity").Locked = true;
				matGrid.Cell(x.Row, "quantity").Text = "0";
				matGrid.Cell(x.Row, "rate").Text = "0";
			}
			else
			{
				matGrid.Cell(x.Row, "totalcost").Locked = true;
				matGrid.Cell(x.Row, "quantity").Locked = false;
				matGrid.Cell(x.Row, "rate").Locked = false;
			}
		}
		if (x.Col == matGrid.IndexOf("rate") || x.Col == matGrid.IndexOf("quantity"))
		{
			double reg = 0;
			double ot = 0;
			double total = 0;
			reg = matGrid.Cell(x.Row, "rate").DoubleValue;
			ot = matGrid.Cell(x.Row, "quantity").DoubleValue;
			total = reg * ot;
			matGrid.Cell(x.Row, "totalcost").Text = total.ToString();
			SumMat();
		}
		int ci01 = itemGrid.Cell(itemGrid.ActiveCell.Row, "invcol_grp_item_keyno").IntegerValue;
		int ci02 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		int ci03 = matGrid.Cell(x.Row, "itemid").IntegerValue;
		// Rows with no item picked are skipped.
		if (ci03 == 0) return;
		DataRow[] ldr = matTable.Select("invcol_grp_item_keyno = " + ci01 + " and contractitemid = " + ci02 + " and itemid = " + ci03);
		DataRow ndr = null;
		if (ldr.Length == 0)
		{
			ndr = matTable.NewRow();
		}
		else
		{
			ndr = ldr[0];
		}
		ndr["itemcode"] = matGrid.Cell(x.Row, "itemcode").Text;
		ndr["itemname"] = matGrid.Cell(x.Row, "itemname").Text;
		ndr["rate"] = matGrid.Cell(x.Row, "rate").DoubleValue;
		ndr["quantity"] = matGrid.Cell(x.Row, "quantity").DoubleValue;
		ndr["unitcode"] = matGrid.Cell(x.Row, "unitcode").Text;
		ndr["totalcost"] = matGrid.Cell(x.Row, "totalcost").DoubleValue;
		ndr["itemid"] = ci03;
		ndr["matrateid"] = matGrid.Cell(x.Row, "matrateid").IntegerValue;
		ndr["invcol_grp_item_keyno"] = ci01;
		ndr["contractitemid"] = ci02;
		if (ldr.Length == 0)
		{
			matTable.Rows.Add(ndr);
		}
		// A typed "Others" amount is summed only after the table row has been updated, so the
		// material total includes the new value.
		if (x.Col == matGrid.IndexOf("totalcost") && matGrid.Cell(x.Row, "unitcode").Text == "Others")
		{
			SumMat();
		}
	}

	/// <summary>
	/// Pre-save checks, run in order; the first failure returns false. The checks are: duplicate
	/// invoice number, item grid validation, at least one cost line, each cost section's values,
	/// item amount limits, and due date against invoice date. After that it assigns an auto number
	/// and refreshes the balance.
	/// </summary>
	public bool AfterValidata()
	{
		if (iMode == 1)
		{
			SQLQuery s;
			// Looks for another invoice with the same number, excluding this record's ID. Single
			// quotes are doubled before the number goes into the SQL text.
			s = new SQLQuery("SELECT * FROM TMINVOICE WHERE TMINVID <> " + curtab.ID + " AND TMINVNO = '" + invoiceNoTextBox.Text.Replace("'", "''") + "'");
			if (s.Count > 0)
			{
				Msg.Warning("Duplication of Invoice no. is not acceptable");
				return false;
			}
		}
		if (!itemGrid.Validata(true)) return false;
		// All three tables are checked together: one line in any section is enough, and an item
		// grid with no cost lines at all is rejected.
		if (laborTable.Rows.Count <= 0 && equipTable.Rows.Count <= 0 && matTable.Rows.Count <= 0)
		{
			Msg.Warning("You must include one record in Item section.");
			return false;
		}
		if (!ValidateLabor()) return false;
		if (!ValidateEquip()) return false;
		if (!ValidateMat()) return false;
		if (!ValidateItemAmounts()) return false;
		// Compares the due date picker with the invoice date picker. A due date earlier than the
		// invoice date stops the save.
		if (dueDatePicker.Value < invoiceDatePicker.Value)
		{
			Msg.Warning("Posting Date should not less than Invoice Date.");
			return false;
		}
		if (iMode == 0)
		{
			string s = "";
			int newid = 0;
			// When the document type is auto-numbered, a number is drawn again here, and the text
			// box is overwritten if the number differs from the one shown.
			if (Document.IsAuto("TMINVOICE"))
			{
				s = Document.NewID("TMINVOICE", ref newid, "invoice", true);
				curtab.SetValue("tminvoice_keyno", newid);
				if (invoiceNoTextBox.Text != s)
				{
					invoiceNoTextBox.Text = s;
				}
			}
		}
		// Balance = net total − amount received so far. Example: net 330 with 100 received gives
		// 230.
		if (iMode == 1)
		{
			double totrec = 0;
			totrec = Payments.GetTMRecAmt(curtab.ID);
			balanceLabel.Text = (netTotalTextBox.DoubleValue - totrec).ToString();
			statusTextBox.Text = "Closed ?";
		}
		return true;
	}

	/// <summary>
	/// Saves each valid item row, creating or updating it by invcol_grp_item_keyno. Then it saves
	/// every cost line in the three tables whose contractitemid matches that item, linking each
	/// line to the saved item's ID. After the loop, account lines are posted.
	/// </summary>
	public void AfterSave()
	{
		TMConItem con01 = new TMConItem();
		TMLabCost con02 = new TMLabCost();
		TMEquipCost con03 = new TMEquipCost();
		TMMatCost con04 = new TMMatCost();
		// Row 0 is the header, so data rows start at 1. IsValidRow decides which rows are written.
		for (int i = 1; i < itemGrid.Rows; i++)
		{
			if (itemGrid.IsValidRow(i))
			{
				int i01 = itemGrid.Cell(i, "invcol_grp_item_keyno").IntegerValue;
				if (con01.Exists("invcol_grp_item_keyno = " + i01))
				{
					con01.Open(i01);
				}
				else
				{
					con01.New();
				}
				con01.itemcode = itemGrid.Cell(i, "itemcode").Text;
				con01.itemdesc = itemGrid.Cell(i, "itemdesc").Text;
				con01.totalcost = itemGrid.Cell(i, "totalcost").DoubleValue;
				con01.taxcode = itemGrid.Cell(i, "taxcode").Text;
				con01.taxname = itemGrid.Cell(i, "taxname").Text;
				con01.taxrate = itemGrid.Cell(i, "taxrate").DoubleValue;
				con01.taxamt = itemGrid.Cell(i, "taxamt").DoubleValue;
				con01.retainamt = itemGrid.Cell(i, "retainamt").DoubleValue;
				con01.taxid = itemGrid.Cell(i, "taxid").IntegerValue;
				con01.contractitemid = itemGrid.Cell(i, "contractitemid").IntegerValue;
				con01.tminvid = curtab.ID;
				// A nonzero key means the row was loaded from storage, so it is updated. Otherwise
				// Save creates it. Audit entries are written only when isauditable is 1; an edit
				// logs the grid's audit data for row i when GetAuditData returns any.
				if (i01 != 0)
				{
					con01.Update(UserProfile.userid);
					if (UserProfile.isauditable == 1)
					{
						Hashtable outdata = itemGrid.GetAuditData(i, null);
						if (outdata != null)
						{
							con01.SaveAuditLog("employee_edit_employeeemp_pers", UserProfile.userid, outdata, con01.ID, 0);
						}
					}
				}
				else
				{
					con01.Save(UserProfile.userid);
					if (UserProfile.isauditable == 1)
					{
						con01.SaveAuditLog("employee_create_employeeemp_pers", UserProfile.userid, null, con01.ID, 0);
					}
				}
				// The saved item's ID becomes tmconitemid on every child cost line written below.
				i01 = con01.ID;
				int i02 = con01.contractitemid;
				laborGrid.DeleteSaveGridRecord();
				// Cost lines are taken from the table, not the grid. This saves the lines of items
				// that are not currently displayed.
				DataRow[] ldr = laborTable.Select("contractitemid = " + i02);
				for (int l = 1; l <= ldr.Length; l++)
				{
					int j = 0;
					// An empty key (DBNull) becomes 0. Exists then decides between opening the
					// stored line and creating a new one, and the same 0 test chooses Save over
					// Update.
					if (ldr[l - 1]["invlab_keyno"].ToString() != "")
					{
						j = Convert.ToInt32(ldr[l - 1]["invlab_keyno"]);
					}
					if (con02.Exists("tmlabcostid = " + j))
					{
						con02.Open(j);
					}
					else
					{
						con02.New();
					}
					con02.category = ldr[l - 1]["category"].ToString();
					con02.regrate = Convert.ToDouble(ldr[l - 1]["regrate"]);
					con02.tothours = Convert.ToDouble(ldr[l - 1]["tothours"]);
					con02.totalcost = Convert.ToDouble(ldr[l - 1]["totalcost"]);
					con02.laborid = Convert.ToInt32(ldr[l - 1]["labid"]);
					con02.laborrateid = Convert.ToInt32(ldr[l - 1]["laborrateid"]);
					con02.tmconitemid = i01;
					con02.contractitemid = i02;
					con02.tminvid = curtab.ID;
					if (j != 0)
					{
						con02.Update(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							// GetAuditData receives l, the 1-based position of the line within the
							// selected table rows.
							Hashtable outdata33 = laborGrid.GetAuditData(l, null);
							if (outdata33 != null)
							{
								con02.SaveAuditLog("employee_edit_employeeemp_pers", UserProfile.userid, outdata33, con02.ID, 0);
							}
						}
					}
					else
					{
						con02.Save(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							con02.SaveAuditLog("employee_create_employeeemp_pers", UserProfile.userid, null, con02.ID, 0);
						}
					}
				}
				equipGrid.DeleteSaveGridRecord();
				DataRow[] edr = equipTable.Select("contractitemid = " + i02);
				for (int l = 1; l <= edr.Length; l++)
				{
					int j = 0;
					if (edr[l - 1]["invequip_keyno"].ToString() != "")
					{
						j = Convert.ToInt32(edr[l - 1]["invequip_keyno"]);
					}
					// Equipment lines are looked up by invequip_keyno, while labour and material
					// lines use tmlabcostid and tmmatcostid.
					if (con03.Exists("invequip_keyno = " + j))
					{
						con03.Open(j);
					}
					else
					{
						con03.New();
					}
					con03.itemcode = edr[l - 1]["itemcode"].ToString();
					con03.itemname = edr[l - 1]["itemname"].ToString();
					con03.rate = Convert.ToDouble(edr[l - 1]["rate"]);
					con03.quantity = Convert.ToDouble(edr[l - 1]["quantity"]);
					con03.unitcode = edr[l - 1]["unitcode"].ToString();
					con03.totalcost = Convert.ToDouble(edr[l - 1]["totalcost"]);
					con03.itemid = Convert.ToInt32(edr[l - 1]["itemid"]);
					con03.equiprateid = Convert.ToInt32(edr[l - 1]["equipmentrateid"]);
					con03.tmconitemid = i01;
					con03.contractitemid = i02;
					con03.tminvid = curtab.ID;
					if (j != 0)
					{
						con03.Update(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							Hashtable outdata34 = equipGrid.GetAuditData(l, null);
							if (outdata34 != null)
							{
								con03.SaveAuditLog("employee_edit_employeeemp_pers", UserProfile.userid, outdata34, con03.ID, 0);
							}
						}
					}
					else
					{
						con03.Save(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							con03.SaveAuditLog("employee_create_employeeemp_pers", UserProfile.userid, null, con03.ID, 0);
						}
					}
				}
				matGrid.DeleteSaveGridRecord();
				DataRow[] mdr = matTable.Select("contractitemid = " + i02);
				for (int l = 1; l <= mdr.Length; l++)
				{
					int j = 0;
					if (mdr[l - 1]["invmat_keyno"].ToString() != "")
					{
						j = Convert.ToInt32(mdr[l - 1]["invmat_keyno"]);
					}
					if (con04.Exists("tmmatcostid = " + j))
					{
						con04.Open(j);
					}
					else
					{
						con04.New();
					}
					con04.itemcode = mdr[l - 1]["itemcode"].ToString();
					con04.itemname = mdr[l - 1]["itemname"].ToString();
					con04.rate = Convert.ToDouble(mdr[l - 1]["rate"]);
					con04.quantity = Convert.ToDouble(mdr[l - 1]["quantity"]);
					con04.unitcode = mdr[l - 1]["unitcode"].ToString();
					con04.totalcost = Convert.ToDouble(mdr[l - 1]["totalcost"]);
					con04.itemid = Convert.ToInt32(mdr[l - 1]["itemid"]);
					con04.matrateid = Convert.ToInt32(mdr[l - 1]["matrateid"]);
					con04.tmconitemid = i01;
					con04.contractitemid = i02;
					con04.tminvid = curtab.ID;
					if (j != 0)
					{
						con04.Update(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							Hashtable outdata35 = matGrid.GetAuditData(l, null);
							if (outdata35 != null)
							{
								con04.SaveAuditLog("employee_edit_employeeemp_pers", UserProfile.userid, outdata35, con04.ID, 0);
							}
						}
					}
					else
					{
						con04.Save(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							con04.SaveAuditLog("employee_create_employeeemp_pers", UserProfile.userid, null, con04.ID, 0);
						}
					}
				}
			}
		}
		// Posting runs once, after every item and its cost lines have been written.
		PostAccounts();
	}

	/// <summary>
	/// Resets the form for a new invoice: the first cost tab, empty grids, empty tables and an
	/// editable due date. With auto numbering, the next number is shown and the box is made
	/// read-only; otherwise the box is editable and tminvoice_keyno is set to 0.
	/// </summary>
	public void AfterNew()
	{
		costTabControl.SelectFirstTab();
		itemGrid.New();
		laborGrid.New();
		matGrid.New();
		equipGrid.New();
		dueDatePicker.Enabled = true;
		laborTable.Rows.Clear();
		equipTable.Rows.Clear();
		matTable.Rows.Clear();
		int newid = 0;
		if (Document.IsAuto("TMINVOICE"))
		{
			invoiceNoTextBox.Text = Document.NewID("TMINVOICE", ref newid, "invoice", true);
			curtab.SetValue("tminvoice_keyno", newid);
			invoiceNoTextBox.ReadOnly = true;
		}
		else
		{
			invoiceNoTextBox.ReadOnly = false;
			curtab.SetValue("tminvoice_keyno", 0);
		}
		itemGrid.Cell(1, 1).SetFocus();
		statusTextBox.Text = "Closed ?";
	}

	/// <summary>
	/// The due date stays locked when a payment term is loaded. The item rows for curtab.ID are
	/// loaded first, then LoadCostDetails fills the tables, which requires the item grid to hold
	/// rows already. Focus ends in the labour grid.
	/// </summary>
	public void AfterEdit()
	{
		if (payTermDaysLabel.IntegerValue > 0)
		{
			dueDatePicker.Enabled = false;
		}
		else
		{
			dueDatePicker.Enabled = true;
		}
		itemGrid.Edit(curtab.ID, "");
		LoadCostDetails();
		itemGrid.Cell(1, 1).SetFocus();
		laborGrid.Cell(1, 1).SetFocus();
	}

	/// <summary>
	/// Rejects any labour line whose rate, hours or amount prints as "0", or whose category is
	/// empty. The checks are string comparisons on ToString(), so a double 0 prints "0" and fails,
	/// while a DBNull prints "" and passes the numeric tests.
	/// </summary>
	private bool ValidateLabor()
	{
		foreach (DataRow dr in laborTable.Rows)
		{
			if (dr["regrate"].ToString() == "0" || dr["tothours"].ToString() == "0" || dr["totalcost"].ToString() == "0" || dr["category"].ToString() == "")
			{
				Msg.Warning("Labor section contains unaccepted values.");
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Rejects equipment lines with a zero rate, quantity or amount, or with an empty item code or
	/// unit. The checks are string comparisons, as in ValidateLabor.
	/// </summary>
	private bool ValidateEquip()
	{
		foreach (DataRow dr in equipTable.Rows)
		{
			if (dr["rate"].ToString() == "0" || dr["quantity"].ToString() == "0" || dr["totalcost"].ToString() == "0" || dr["itemcode"].ToString() == "" || dr["unitcode"].ToString() == "")
			{
				Msg.Warning("Equipment section contains unaccepted values.");
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The inner checks run only when the amount is "0", the item code is empty or the unit is
	/// empty. Within that case, a unit of "Others" always fails. Any other unit fails only if
	/// quantity or rate is "0". Example: unit "Bag", amount 0, quantity 5, rate 2 passes.
	/// </summary>
	private bool ValidateMat()
	{
		foreach (DataRow dr in matTable.Rows)
		{
			if (dr["totalcost"].ToString() == "0" || dr["itemcode"].ToString() == "" || dr["unitcode"].ToString() == "")
			{
				if (dr["unitcode"].ToString() != "Others")
				{
					if (dr["quantity"].ToString() == "0" || dr["rate"].ToString() == "0")
					{
						Msg.Warning("Material section contains unaccepted values.");
						return false;
					}
				}
				else
				{
					Msg.Warning("Material section contains unaccepted values.");
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Checks each item row's amount against what this invoice and other invoices charge to the
	/// same contract item. The first row with both amount 0 and contractitemid 0 ends the check
	/// with true. The first row found over its limit asks the user, and the answer is returned
	/// without checking later rows.
	/// </summary>
	private bool ValidateItemAmounts()
	{
		double itemid = 0;
		int conid = 0;
		double laboramt = 0;
		double equipamt = 0;
		double matamt = 0;
		double balamt = 0;
		double laboramt01 = 0;
		double equipamt01 = 0;
		double matamt01 = 0;
		for (int i = 1; i < itemGrid.Rows; i++)
		{
			// The variable itemid here holds the row's amount, and conid holds its contract item
			// id.
			itemid = itemGrid.Cell(i, "totalcost").DoubleValue;
			conid = itemGrid.Cell(i, "contractitemid").IntegerValue;
			if (itemid == 0 && conid == 0)
			{
				return true;
			}
			SQLQuery cls01 = new SQLQuery();
			// Labour already charged to this contract item by other invoices. Rows of the current
			// invoice are left out through tminvid <> curtab.ID.
			cls01.Execute("SELECT sum(totalcost)as totalcost "
				+ "FROM vw_prjcontractlablink WHERE projid = " + projectIdLabel.IntegerValue + " AND contractid = " + contractIdLabel.IntegerValue +
				" and contractitemid = " + conid + " and tminvid <> " + curtab.ID);
			if (cls01.Count > 0)
			{
				laboramt = cls01.GetDouble("totalcost");
			}
			SQLQuery cls02 = new SQLQuery();
			cls02.Execute("SELECT sum(totalcost) as totalcost "
				+ "FROM vw_prjcontractequiplink WHERE projid = " + projectIdLabel.IntegerValue + " AND contractid = " + contractIdLabel.IntegerValue +
				" and contractitemid = " + conid + " and tminvid <> " + curtab.ID);
			if (cls02.Count > 0)
			{
				equipamt = cls02.GetDouble("totalcost");
			}
			SQLQuery cls03 = new SQLQuery();
			cls03.Execute("SELECT sum(totalcost) as totalcost "
				+ "FROM vw_prjcontractmatlink WHERE projid = " + projectIdLabel.IntegerValue + " AND contractid = " + contractIdLabel.IntegerValue +
				" and contractitemid = " + conid + " and tminvid <> " + curtab.ID);
			if (cls03.Count > 0)
			{
				matamt = cls03.GetDouble("totalcost");
			}
			// Remaining = item amount − labour, equipment and material charged elsewhere. Example:
			// 1000 − 600 = 400.
			balamt = itemid - (laboramt + equipamt + matamt);
			DataRow[] ldr = laborTable.Select("contractitemid = " + conid);
			if (ldr != null)
			{
				laboramt01 = 0;
				foreach (DataRow dr in ldr)
				{
					laboramt01 += Convert.ToDouble(dr["totalcost"]);
				}
			}
			DataRow[] edr = equipTable.Select("contractitemid = " + conid);
			if (edr != null)
			{
				equipamt01 = 0;
				foreach (DataRow dr in edr)
				{
					equipamt01 += Convert.ToDouble(dr["totalcost"]);
				}
			}
			DataRow[] mdr = matTable.Select("contractitemid = " + conid);
			if (mdr != null)
			{
				matamt01 = 0;
				foreach (DataRow dr in mdr)
				{
					matamt01 += Convert.ToDouble(dr["totalcost"]);
				}
			}
			// This invoice's lines for the item are compared with the remaining amount. Example:
			// 250 + 100 + 100 = 450 > 400 shows the Yes/No prompt.
			if (balamt < (laboramt01 + equipamt01 + matamt01))
			{
				if (MessageBox.Show("Item amount has been exceeded. Continue save?", "garlaTec", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Edit load of cost lines. Returns when the item grid has only its header row. Each view is
	/// read twice: once as the grid's edittable, and once as a fresh table that replaces the form's
	/// field. Only lines of the active item are then shown.
	/// </summary>
	private void LoadCostDetails()
	{
		if (itemGrid.Rows == 1) return;
		itemGrid.Cell(1, 1).SetFocus();
		costTabControl.SelectFirstTab();
		string sql = "SELECT * FROM vw_tminvlab WHERE tminvid = " + curtab.ID + " ORDER BY invlab_keyno";
		DataTable dt = SQLQuery.GetTable(sql);
		laborGrid.edittable = dt;
		laborTable.Clear();
		laborTable = SQLQuery.GetTable(sql);
		if (laborTable.Rows.Count > 0)
		{
			ShowLaborRows();
		}
		string sql02 = "SELECT * FROM vw_tminvequip WHERE tminvid = " + curtab.ID + " ORDER BY invequip_keyno";
		DataTable dt02 = SQLQuery.GetTable(sql02);
		equipGrid.edittable = dt02;
		equipTable.Clear();
		equipTable = SQLQuery.GetTable(sql02);
		if (equipTable.Rows.Count > 0)
		{
			ShowEquipRows();
		}
		string sql03 = "SELECT * FROM vw_tminvmat WHERE tminvid = " + curtab.ID + " ORDER BY invmat_keyno";
		DataTable dt03 = SQLQuery.GetTable(sql03);
		matGrid.edittable = dt03;
		matTable.Clear();
		matTable = SQLQuery.GetTable(sql03);
		if (matTable.Rows.Count > 0)
		{
			ShowMatRows();
		}
	}

	/// <summary>
	/// Deletes the active item row. Costs are cleared first because ClearItemCosts reads
	/// contractitemid from the active row, which DeleteRow would remove. Net, tax and retention are
	/// then taken from the item grid's column totals, and the three cost totals are recomputed.
	/// </summary>
	private void DeleteItem_Click(Object p, EventArgs x)
	{
		if (itemGrid.ActiveCell.Row == 0)
		{
			Msg.Warning("You have not select any line.");
			return;
		}
		ClearItemCosts();
		itemGrid.DeleteRow(itemGrid.ActiveCell.Row, 0);
		netTotalTextBox.Text = itemGrid.GetTotal("totalcost").ToString();
		taxTotalTextBox.Text = itemGrid.GetTotal("taxamt").ToString();
		retainTotalTextBox.Text = itemGrid.GetTotal("retainamt").ToString();
		SumLabor();
		SumEquip();
		SumMat();
	}

	/// <summary>
	/// Removes the active labour line from laborTable, matching labid under the active item, and
	/// then from the grid. No stored record is deleted here.
	/// </summary>
	private void DeleteLabor_Click(Object p, EventArgs x)
	{
		if (laborGrid.ActiveCell.Row == 0)
		{
			Msg.Warning("You have not select any line.");
			return;
		}
		int i1 = laborGrid.Cell(laborGrid.ActiveCell.Row, "labid").IntegerValue;
		int i2 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		DataRow[] ldr = laborTable.Select("labid = " + i1 + " and contractitemid = " + i2);
		if (ldr.Length > 0)
		{
			for (int i = 0; i < ldr.Length; i++)
			{
				laborTable.Rows.Remove(ldr[i]);
			}
		}
		laborGrid.DeleteRow(laborGrid.ActiveCell.Row, 0);
		SumLabor();
	}

	/// <summary>
	/// Removes the active equipment line from equipTable, matching itemid under the active item,
	/// and then from the grid.
	/// </summary>
	private void DeleteEquip_Click(Object p, EventArgs x)
	{
		if (equipGrid.ActiveCell.Row == 0)
		{
			Msg.Warning("You have not select any line.");
			return;
		}
		int i1 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		int i2 = equipGrid.Cell(equipGrid.ActiveCell.Row, "itemid").IntegerValue;
		DataRow[] ldr = equipTable.Select("itemid = " + i2 + " and contractitemid = " + i1);
		if (ldr.Length > 0)
		{
			for (int i = 0; i < ldr.Length; i++)
			{
				equipTable.Rows.Remove(ldr[i]);
			}
		}
		equipGrid.DeleteRow(equipGrid.ActiveCell.Row, 0);
		SumEquip();
	}

	/// <summary>
	/// Removes the active material line from matTable, matching itemid under the active item, and
	/// then from the grid.
	/// </summary>
	private void DeleteMat_Click(Object p, EventArgs x)
	{
		if (matGrid.ActiveCell.Row == 0)
		{
			Msg.Warning("You have not select any line.");
			return;
		}
		int i1 = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		int i2 = matGrid.Cell(matGrid.ActiveCell.Row, "itemid").IntegerValue;
		DataRow[] ldr = matTable.Select("itemid = " + i2 + " and contractitemid = " + i1);
		if (ldr.Length > 0)
		{
			for (int i = 0; i < ldr.Length; i++)
			{
				matTable.Rows.Remove(ldr[i]);
			}
		}
		matGrid.DeleteRow(matGrid.ActiveCell.Row, 0);
		SumMat();
	}

	/// <summary>
	/// Rebuilds laborGrid from the table rows for the active item. Table row j−1 goes to grid row
	/// j, and Rows ends as the count plus the header. With no matching rows, the grid stays as
	/// New() left it.
	/// </summary>
	private void ShowLaborRows()
	{
		int i = 0;
		i = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		DataRow[] ldr = laborTable.Select("contractitemid = " + i);
		laborGrid.New();
		for (int j = 1; j <= ldr.Length; j++)
		{
			laborGrid.Cell(j, "category").Text = ldr[j - 1]["category"].ToString();
			laborGrid.Cell(j, "regrate").Text = ldr[j - 1]["regrate"].ToString();
			laborGrid.Cell(j, "tothours").Text = ldr[j - 1]["tothours"].ToString();
			laborGrid.Cell(j, "totalcost").Text = ldr[j - 1]["totalcost"].ToString();
			laborGrid.Cell(j, "labid").Text = ldr[j - 1]["labid"].ToString();
			laborGrid.Cell(j, "laborrateid").Text = ldr[j - 1]["laborrateid"].ToString();
			laborGrid.Cell(j, "invcol_grp_item_keyno").Text = ldr[j - 1]["invcol_grp_item_keyno"].ToString();
			laborGrid.Cell(j, "contractitemid").Text = ldr[j - 1]["contractitemid"].ToString();
			laborGrid.Cell(j, "tminvid").Text = ldr[j - 1]["tminvid"].ToString();
			laborGrid.Cell(j, "invlab_keyno").Text = ldr[j - 1]["invlab_keyno"].ToString();
			laborGrid.Rows = ldr.Length + 1;
		}
	}

	/// <summary>
	/// Rebuilds equipGrid from equipTable for the active item, in the same way as ShowLaborRows.
	/// </summary>
	private void ShowEquipRows()
	{
		int i = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		DataRow[] ldr = equipTable.Select("contractitemid = " + i);
		equipGrid.New();
		for (int j = 1; j <= ldr.Length; j++)
		{
			equipGrid.Cell(j, "itemcode").Text = ldr[j - 1]["itemcode"].ToString();
			equipGrid.Cell(j, "itemname").Text = ldr[j - 1]["itemname"].ToString();
			equipGrid.Cell(j, "rate").Text = ldr[j - 1]["rate"].ToString();
			equipGrid.Cell(j, "quantity").Text = ldr[j - 1]["quantity"].ToString();
			equipGrid.Cell(j, "unitcode").Text = ldr[j - 1]["unitcode"].ToString();
			equipGrid.Cell(j, "totalcost").Text = ldr[j - 1]["totalcost"].ToString();
			equipGrid.Cell(j, "itemid").Text = ldr[j - 1]["itemid"].ToString();
			equipGrid.Cell(j, "equipmentrateid").Text = ldr[j - 1]["equipmentrateid"].ToString();
			equipGrid.Cell(j, "invcol_grp_item_keyno").Text = ldr[j - 1]["invcol_grp_item_keyno"].ToString();
			equipGrid.Cell(j, "contractitemid").Text = ldr[j - 1]["contractitemid"].ToString();
			equipGrid.Cell(j, "tminvid").Text = ldr[j - 1]["tminvid"].ToString();
			equipGrid.Cell(j, "invequip_keyno").Text = ldr[j - 1]["invequip_keyno"].ToString();
			equipGrid.Rows = ldr.Length + 1;
		}
	}

	/// <summary>
	/// Rebuilds matGrid from matTable for the active item, in the same way as ShowLaborRows.
	/// </summary>
	private void ShowMatRows()
	{
		int i = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		DataRow[] ldr = matTable.Select("contractitemid = " + i);
		matGrid.New();
		for (int j = 1; j <= ldr.Length; j++)
		{
			matGrid.Cell(j, "itemcode").Text = ldr[j - 1]["itemcode"].ToString();
			matGrid.Cell(j, "itemname").Text = ldr[j - 1]["itemname"].ToString();
			matGrid.Cell(j, "rate").Text = ldr[j - 1]["rate"].ToString();
			matGrid.Cell(j, "quantity").Text = ldr[j - 1]["quantity"].ToString();
			matGrid.Cell(j, "unitcode").Text = ldr[j - 1]["unitcode"].ToString();
			matGrid.Cell(j, "totalcost").Text = ldr[j - 1]["totalcost"].ToString();
			matGrid.Cell(j, "itemid").Text = ldr[j - 1]["itemid"].ToString();
			matGrid.Cell(j, "matrateid").Text = ldr[j - 1]["matrateid"].ToString();
			matGrid.Cell(j, "invcol_grp_item_keyno").Text = ldr[j - 1]["invcol_grp_item_keyno"].ToString();
			matGrid.Cell(j, "contractitemid").Text = ldr[j - 1]["contractitemid"].ToString();
			matGrid.Cell(j, "tminvid").Text = ldr[j - 1]["tminvid"].ToString();
			matGrid.Cell(j, "invmat_keyno").Text = ldr[j - 1]["invmat_keyno"].ToString();
			matGrid.Rows = ldr.Length + 1;
		}
	}

	/// <summary>
	/// For the active item's contractitemid, it deletes the stored labour, equipment and material
	/// lines and removes them from the tables. Each cost grid is emptied after its table. Lines
	/// without a saved key pass 0 as the key.
	/// </summary>
	private void ClearItemCosts()
	{
		int i = itemGrid.Cell(itemGrid.ActiveCell.Row, "contractitemid").IntegerValue;
		DataRow[] ldr = laborTable.Select("contractitemid = " + i);
		if (ldr.Length > 0)
		{
			for (int j = 0; j < ldr.Length; j++)
			{
				int j01 = 0;
				if (ldr[j]["invlab_keyno"].ToString() != "")
				{
					j01 = Convert.ToInt32(ldr[j]["invlab_keyno"]);
				}
				TMLabCost TMLab01 = new TMLabCost();
				TMLab01.Delete("tmlabcostid = " + j01 + " and contractitemid = " + i);
				laborTable.Rows.Remove(ldr[j]);
			}
		}
		laborGrid.New();
		DataRow[] edr = equipTable.Select("contractitemid = " + i);
		if (edr.Length > 0)
		{
			for (int j = 0; j < edr.Length; j++)
			{
				int j01 = 0;
				if (edr[j]["invequip_keyno"].ToString() != "")
				{
					j01 = Convert.ToInt32(edr[j]["invequip_keyno"]);
				}
				TMEquipCost TMEquip01 = new TMEquipCost();
				TMEquip01.Delete("id = " + j01 + " and contractitemid = " + i);
				equipTable.Rows.Remove(edr[j]);
			}
		}
		equipGrid.New();
		DataRow[] mdr = matTable.Select("contractitemid = " + i);
		if (mdr.Length > 0)
		{
			for (int j = 0; j < mdr.Length; j++)
			{
				int j01 = 0;
				if (mdr[j]["invmat_keyno"].ToString() != "")
				{
					j01 = Convert.ToInt32(mdr[j]["invmat_keyno"]);
				}
				TMMatCost TMMat01 = new TMMatCost();
				TMMat01.Delete("tmmatcostid = " + j01 + " and contractitemid = " + i);
				matTable.Rows.Remove(mdr[j]);
			}
		}
		matGrid.New();
	}

	private void SumLabor()
	{
		double laborsum = 0;
		foreach (DataRow dr in laborTable.Rows)
		{
			laborsum = laborsum + Convert.ToDouble(dr["totalcost"]);
		}
		laborTotalTextBox.Text = laborsum.ToString();
	}

	/// <summary>
	/// Sums totalcost over all equipment lines into the equipment total box.
	/// </summary>
	private void SumEquip()
	{
		double equipsum = 0;
		foreach (DataRow dr in equipTable.Rows)
		{
			equipsum = equipsum + Convert.ToDouble(dr["totalcost"]);
		}
		equipTotalTextBox.Text = equipsum.ToString();
	}

	/// <summary>
	/// Sums totalcost over all material lines into the material total box.
	/// </summary>
	private void SumMat()
	{
		double matsum = 0;
		foreach (DataRow dr in matTable.Rows)
		{
			matsum = matsum + Convert.ToDouble(dr["totalcost"]);
		}
		matTotalTextBox.Text = matsum.ToString();
	}

	/// <summary>
	/// Puts a contract item's default labour lines into laborGrid. It uses the stored procedure's
	/// rows when there are any, otherwise the rows of the prcjobprojlcon query. Rows grows by one
	/// for each line written. The procedure receives the project, the contract, compid and then
	/// opt; the equipment and material procedures take opt before compid.
	/// </summary>
	private void LoadContractLabor(int opt)
	{
		SQLQuery crglist = new SQLQuery();
		crglist.Execute("EXEC prcjobprojlnk_getpartialcontract " + projectIdLabel.IntegerValue + "," + contractIdLabel.IntegerValue + "," + UserProfile.compid + "," + opt);
		SQLQuery c = new SQLQuery();
		c.Execute("SELECT category, isnull(regrate,0.00) as regrate, tothours, isnull(totalcost,0.00) as totalcost, contractid, compid, tminvid, contractitemid, labid, laborrateid FROM prcjobprojlcon");
		SQLQuery c2 = new SQLQuery();
		c2.Execute("SELECT a.contractitemid, contractcode, contractdesc, taxid, a.contractid, a.labourcode, a.resourceid, "
			+ "a.labourcode, a.costcode, a.laborrate, unitid, laborrateid, b.totalhours "
			+ "FROM vw_prjcontractlab a INNER JOIN prcjobproc b on b.prcprojid = a.resourceid "
			+ "WHERE a.projid = " + projectIdLabel.IntegerValue + " AND a.contractid = " + contractIdLabel.IntegerValue
			+ " and contractitemid = " + opt + " AND a.compid = " + UserProfile.compid + " and yearid=" + UserProfile.yearid);
		if (crglist.Count > 0)
		{
			for (int i = 1; i <= crglist.Count; i++)
			{
				laborGrid.Cell(i, "category").Text = crglist.GetString("category");
				laborGrid.Cell(i, "regrate").Text = crglist.GetDouble("regrate").ToString();
				laborGrid.Cell(i, "labid").Text = crglist.GetInt32("labid").ToString();
				laborGrid.Cell(i, "laborrateid").Text = crglist.GetInt32("laborrateid").ToString();
				laborGrid.Cell(i, "contractitemid").Text = opt.ToString();
				// c2 is never advanced, so every line gets totalhours from c2's first row.
				if (c2.Count > 0)
				{
					laborGrid.Cell(i, "tothours").Text = c2.GetDouble("totalhours").ToString();
				}
				laborGrid.Rows = laborGrid.Rows + 1;
				crglist.Next();
			}
		}
		else if (c.Count > 0)
		{
			for (int i = 1; i <= c.Count; i++)
			{
				laborGrid.Cell(i, "category").Text = c.GetString("category");
				laborGrid.Cell(i, "regrate").Text = c.GetDouble("regrate").ToString();
				laborGrid.Cell(i, "labid").Text = c.GetInt32("labid").ToString();
				laborGrid.Cell(i, "laborrateid").Text = c.GetInt32("laborrateid").ToString();
				laborGrid.Cell(i, "contractitemid").Text = opt.ToString();
				if (c2.Count > 0)
				{
					laborGrid.Cell(i, "tothours").Text = c2.GetDouble("totalhours").ToString();
				}
				laborGrid.Rows = laborGrid.Rows + 1;
				c.Next();
			}
		}
	}

	/// <summary>
	/// Puts a contract item's default equipment lines into equipGrid. The source is the stored
	/// procedure, falling back to the prcjobprojecon query. ComboData is run again for each line to
	/// set that item's quantity from equiprate.
	/// </summary>
	private void LoadContractEquip(int opt)
	{
		SQLQuery cerlist = new SQLQuery();
		cerlist.Execute("EXEC prcjobprojecon_getpartialcontract " + projectIdLabel.IntegerValue + "," + contractIdLabel.IntegerValue + "," + opt + "," + UserProfile.compid);
		SQLQuery c = new SQLQuery();
		c.Execute("select itemcode, itemname, ISNULL(regrate,0.00) as rate, unitcode, itemid, equipmentrateid, ISNULL(totalcost,0.00) as totalcost from prcjobprojecon");
		SQLQuery ComboData = new SQLQuery();
		if (cerlist.Count > 0)
		{
			for (int i = 1; i <= cerlist.Count; i++)
			{
				equipGrid.Cell(i, "itemcode").Text = cerlist.GetString("itemcode");
				equipGrid.Cell(i, "itemname").Text = cerlist.GetString("itemname");
				equipGrid.Cell(i, "rate").Text = cerlist.GetDouble("rate").ToString();
				equipGrid.Cell(i, "unitcode").Text = cerlist.GetString("unitcode");
				equipGrid.Cell(i, "itemid").Text = cerlist.GetInt32("itemid").ToString();
				equipGrid.Cell(i, "equipmentrateid").Text = cerlist.GetInt32("equipmentrateid").ToString();
				equipGrid.Cell(i, "contractitemid").Text = opt.ToString();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.equiprate, unitid, equipmentrateid "
					+ "FROM vw_prjcontractequip a, prcjobprojecon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " and a.contractitemid = " + opt + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + cerlist.GetInt32("itemid"));
				if (ComboData.Count > 0)
				{
					equipGrid.Cell(i, "quantity").Text = ComboData.GetDouble("equiprate").ToString();
				}
				equipGrid.Rows = equipGrid.Rows + 1;
				cerlist.Next();
			}
		}
		else if (c.Count > 0)
		{
			for (int i = 1; i <= c.Count; i++)
			{
				equipGrid.Cell(i, "itemcode").Text = c.GetString("itemcode");
				equipGrid.Cell(i, "itemname").Text = c.GetString("itemname");
				equipGrid.Cell(i, "rate").Text = c.GetDouble("rate").ToString();
				equipGrid.Cell(i, "unitcode").Text = c.GetString("unitcode");
				equipGrid.Cell(i, "itemid").Text = c.GetInt32("itemid").ToString();
				equipGrid.Cell(i, "equipmentrateid").Text = c.GetInt32("equipmentrateid").ToString();
				equipGrid.Cell(i, "contractitemid").Text = opt.ToString();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.equiprate, unitid, equipmentrateid "
					+ "FROM vw_prjcontractequip a, prcjobprojecon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " and a.contractitemid = " + opt + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + c.GetInt32("itemid"));
				if (ComboData.Count > 0)
				{
					equipGrid.Cell(i, "quantity").Text = ComboData.GetDouble("equiprate").ToString();
				}
				equipGrid.Rows = equipGrid.Rows + 1;
				c.Next();
			}
		}
	}

	/// <summary>
	/// Puts a contract item's default material lines into matGrid. The source is the stored
	/// procedure, falling back to the prcjobprojmcon query. Each line's quantity comes from the
	/// view's matrate for that item.
	/// </summary>
	private void LoadContractMat(int opt)
	{
		SQLQuery cmrlist = new SQLQuery();
		cmrlist.Execute("EXEC prcjobprojmcon_getpartialcontract " + projectIdLabel.IntegerValue + "," + contractIdLabel.IntegerValue + "," + opt + "," + UserProfile.compid);
		SQLQuery c = new SQLQuery();
		c.Execute("SELECT itemcode, itemname, isnull(regrate,0) as rate, unitcode, itemid, matrateid, contractitemid, contractid, compid, tminvid FROM prcjobprojmcon");
		SQLQuery ComboData = new SQLQuery();
		if (cmrlist.Count > 0)
		{
			for (int i = 1; i <= cmrlist.Count; i++)
			{
				matGrid.Cell(i, "itemcode").Text = cmrlist.GetString("itemcode");
				matGrid.Cell(i, "itemname").Text = cmrlist.GetString("itemname");
				matGrid.Cell(i, "rate").Text = cmrlist.GetDouble("rate").ToString();
				matGrid.Cell(i, "itemid").Text = cmrlist.GetInt32("itemid").ToString();
				matGrid.Cell(i, "matrateid").Text = cmrlist.GetInt32("matrateid").ToString();
				matGrid.Cell(i, "contractitemid").Text = opt.ToString();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.matrate, unitid, matrateid "
					+ "FROM vw_prjcontractmat a, prcjobprojmcon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " AND a.contractitemid = " + opt + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + cmrlist.GetInt32("itemid"));
				if (ComboData.Count > 0)
				{
					matGrid.Cell(i, "quantity").Text = ComboData.GetDouble("matrate").ToString();
				}
				matGrid.Cell(i, "unitcode").Text = cmrlist.GetString("unitcode");
				matGrid.Rows = matGrid.Rows + 1;
				cmrlist.Next();
			}
		}
		else if (c.Count > 0)
		{
			for (int i = 1; i <= c.Count; i++)
			{
				matGrid.Cell(i, "itemcode").Text = c.GetString("itemcode");
				matGrid.Cell(i, "itemname").Text = c.GetString("itemname");
				matGrid.Cell(i, "rate").Text = c.GetDouble("rate").ToString();
				matGrid.Cell(i, "unitcode").Text = c.GetString("unitcode");
				matGrid.Cell(i, "itemid").Text = c.GetInt32("itemid").ToString();
				matGrid.Cell(i, "matrateid").Text = c.GetInt32("matrateid").ToString();
				matGrid.Cell(i, "contractitemid").Text = opt.ToString();
				ComboData.Execute("SELECT a.contractitemid, contractcode, contractdesc, a.contractid, a.itemcode, a.itemid, "
					+ "a.itemdesc, a.unitcode, a.costcode, a.matrate, unitid, matrateid "
					+ "FROM vw_prjcontractmat a, prcjobprojmcon b where a.itemid = b.itemid and a.projid = " + projectIdLabel.IntegerValue
					+ " AND a.contractid = " + contractIdLabel.IntegerValue + " AND a.contractitemid = " + opt + " AND a.compid = " + UserProfile.compid
					+ " AND a.yearid = " + UserProfile.yearid + " AND a.itemid = " + c.GetInt32("itemid"));
				if (ComboData.Count > 0)
				{
					matGrid.Cell(i, "quantity").Text = ComboData.GetDouble("matrate").ToString();
				}
				matGrid.Rows = matGrid.Rows + 1;
				c.Next();
			}
		}
	}

	/// <summary>
	/// Builds one flat table for the invoice report. The header query supplies one row with
	/// constant placeholder columns. Each item then adds its own fields, followed by its labour,
	/// equipment and material lines, each tagged with a category and invcol_grp_item_keyno. The
	/// report is previewed only when the table has rows.
	/// </summary>
	public void Print()
	{
		int id = invoiceListView.GetSelItemId();
		// The empty-list check runs before the selection check, so an empty list always gives the
		// info message.
		if (invoiceListView.List.Items.Count <= 0)
		{
			Msg.Info("No record found.");
			return;
		}
		if (id <= 0)
		{
			Msg.Warning("Please select the record to print");
			return;
		}
		DataTable dt = new DataTable();
		dt = SQLQuery.GetTable("select invno, invdate, compid, custid, paytermid, projid, pono, terms, '' as taxname, 0 as retainage, name, postcode, city, country, 1 as invlab_keyno, 0 as ottotalhrs, 0 as regrate, 0 as otrate, 0 as regcost, 0 as otcost, '' as itemname, 0 as quantity, '' as unitcode, 0 as invequip_keyno, 0 as invmat_keyno, '' as invprojname, '' as invdatapath, 0 as tothours, 0 as tminvid, invdocno from vw_tminvoice where tminvid = " + id);
		dt.Columns.Add("itemcode", typeof(System.String));
		dt.Columns.Add("itemdesc", typeof(System.String));
		dt.Columns.Add("totalcost", typeof(System.Double));
		dt.Columns.Add("taxcode", typeof(System.String));
		dt.Columns.Add("taxrate", typeof(System.Double));
		dt.Columns.Add("taxamt", typeof(System.Double));
		dt.Columns.Add("invcol_grp_item_keyno", typeof(System.Int32));
		dt.Columns.Add("invlabourcode", typeof(System.String));
		dt.Columns.Add("invlabourdesc", typeof(System.String));
		dt.Columns.Add("rate", typeof(System.Double));
		dt.Columns.Add("invunitcode", typeof(System.String));
		dt.Columns.Add("totalhrs", typeof(System.Double));
		dt.Columns.Add("total", typeof(System.Double));
		dt.Columns.Add("category", typeof(System.String));

		SQLQuery s01 = new SQLQuery();
		s01.Execute("select itemcode, itemdesc, totalcost, taxcode, taxrate, taxamt, invcol_grp_item_keyno from vw_tminvitem where tminvid = " + id);
		int okay = 0;
		// okay starts at the header row count. It controls when a labour line shares the row of
		// its item.
		okay = dt.Rows.Count;
		for (int i = 1; i <= s01.Count; i++)
		{
			DataRow dm = null;
			// When the header query returned one row, the first item is written into that row
			// instead of a new one.
			if (i > 1 || dt.Rows.Count != 1)
			{
				dm = dt.NewRow();
			}
			else
			{
				dm = dt.Rows[0];
			}
			dm["itemcode"] = s01.GetString("itemcode");
			dm["itemdesc"] = s01.GetString("itemdesc");
			dm["totalcost"] = s01.GetString("totalcost");
			dm["taxcode"] = s01.GetString("taxcode");
			dm["taxrate"] = s01.GetDouble("taxrate");
			dm["taxamt"] = s01.GetDouble("taxamt");
			dm["invcol_grp_item_keyno"] = s01.GetInt32("invcol_grp_item_keyno");
			dm["tminvid"] = id;
			if (i > 1 || dt.Rows.Count != 1) { dt.Rows.Add(dm); }

			//Labor
			SQLQuery m = new SQLQuery();
			m.Execute("select category, regrate, tothours, totalcost from vw_tminvlab where invcol_grp_item_keyno = " + s01.GetInt32("invcol_grp_item_keyno") + " and tminvid = " + id);
			for (int j = 1; j <= m.Count; j++)
			{
				dm = null;
				// Trace with one header row: item 1 fills row 0, its first labour line also fills
				// row 0, and okay becomes 2. Item 2 gets a new row, and its first labour line
				// shares that row because okay equals 2. If an item has no labour, okay falls
				// behind, and later labour lines all get new rows.
				if (okay != i)
				{
					dm = dt.NewRow();
				}
				else
				{
					dm = dt.Rows[dt.Rows.Count - 1];
				}
				dm["invlabourcode"] = m.GetString("category");
				dm["rate"] = m.GetDouble("regrate");
				dm["totalhrs"] = m.GetDouble("tothours");
				dm["total"] = m.GetDouble("totalcost");
				dm["category"] = "Labour";
				dm["invcol_grp_item_keyno"] = s01.GetInt32("invcol_grp_item_keyno");
				dm["tminvid"] = id;
				if (okay != i)
				{
					dt.Rows.Add(dm);
				}
				else
				{
					okay++;
				}
				m.Next();
			}

			//Equipment
			SQLQuery s02 = new SQLQuery();
			s02.Execute("select itemcode, itemname, rate, quantity, unitcode, totalcost from vw_tminvequip where invcol_grp_item_keyno = " + s01.GetInt32("invcol_grp_item_keyno") + " and tminvid = " + id);
			for (int k = 1; k <= s02.Count; k++)
			{
				// Equipment and material lines always get their own rows. Their code, name,
				// quantity and unit go into the labour-named columns.
				DataRow er = dt.NewRow();
				er["invlabourcode"] = s02.GetString("itemcode");
				er["invlabourdesc"] = s02.GetString("itemname");
				er["rate"] = s02.GetDouble("rate");
				er["totalhrs"] = s02.GetDouble("quantity");
				er["invunitcode"] = s02.GetString("unitcode");
				er["total"] = s02.GetDouble("totalcost");
				er["category"] = "Equipment";
				er["invcol_grp_item_keyno"] = s01.GetInt32("invcol_grp_item_keyno");
				er["tminvid"] = id;
				dt.Rows.Add(er);
				s02.Next();
			}

			//Material
			SQLQuery s03 = new SQLQuery();
			s03.Execute("select itemcode, itemname, rate, quantity, unitcode, totalcost from vw_tminvmat where invcol_grp_item_keyno = " + s01.GetInt32("invcol_grp_item_keyno") + " and tminvid = " + id);
			for (int k = 1; k <= s03.Count; k++)
			{
				DataRow mr = dt.NewRow();
				mr["invlabourcode"] = s03.GetString("itemcode");
				mr["invlabourdesc"] = s03.GetString("itemname");
				mr["rate"] = s03.GetDouble("rate");
				mr["totalhrs"] = s03.GetDouble("quantity");
				mr["invunitcode"] = s03.GetString("unitcode");
				mr["total"] = s03.GetDouble("totalcost");
				mr["category"] = "Material";
				mr["invcol_grp_item_keyno"] = s01.GetInt32("invcol_grp_item_keyno");
				mr["tminvid"] = id;
				dt.Rows.Add(mr);
				s03.Next();
			}
			s01.Next();
		}
		if (dt.Rows.Count > 0)
		{
			// Previews prtmerrpt.rpt with the company name as a parameter. invdocno is passed as
			// the last argument.
			ReportExporter.PreviewReportFile(dt, "invoice", "INVOICE", new string[] { "prtmerrpt.rpt" }, new string[] { UserProfile.compname }, "invdocno");
		}
	}

	/// <summary>
	/// Tab in the item grid moves to the labour tab and its first cell. SuppressKeyPress stops the
	/// grid's own Tab handling.
	/// </summary>
	private void ItemGrid_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Tab)
		{
			costTabControl.Focus();
			costTabControl.SelectedTabPage = laborTabPage;
			laborGrid.Cell(1, 1).SetFocus();
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// Alt+A, Alt+Q and Alt+M switch to the labour, equipment and material tabs. Tab goes on to the
	/// equipment grid, continuing the chain item → labour → equipment → material → labour total
	/// box.
	/// </summary>
	private void LaborGrid_KeyDown(object sender, KeyEventArgs e)
	{
		if ((e.Alt && (e.KeyCode == Keys.A)))
		{
			costTabControl.SelectedTabPage = laborTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.Q)))
		{
			costTabControl.SelectedTabPage = equipTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.M)))
		{
			costTabControl.SelectedTabPage = matTabPage;
			e.SuppressKeyPress = true;
		}
		if (e.KeyCode == Keys.Tab)
		{
			costTabControl.SelectedTabPage = equipTabPage;
			equipGrid.Cell(1, 1).SetFocus();
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// The same shortcuts apply here. Tab moves to the material grid.
	/// </summary>
	private void EquipGrid_KeyDown(object sender, KeyEventArgs e)
	{
		if ((e.Alt && (e.KeyCode == Keys.A)))
		{
			costTabControl.SelectedTabPage = laborTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.Q)))
		{
			costTabControl.SelectedTabPage = equipTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.M)))
		{
			costTabControl.SelectedTabPage = matTabPage;
			e.SuppressKeyPress = true;
		}
		if (e.KeyCode == Keys.Tab)
		{
			costTabControl.SelectedTabPage = matTabPage;
			matGrid.Cell(1, 1).SetFocus();
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// The same shortcuts apply here. Tab leaves the cost grids for the labour total box.
	/// </summary>
	private void MatGrid_KeyDown(object sender, KeyEventArgs e)
	{
		if ((e.Alt && (e.KeyCode == Keys.A)))
		{
			costTabControl.SelectedTabPage = laborTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.Q)))
		{
			costTabControl.SelectedTabPage = equipTabPage;
			e.SuppressKeyPress = true;
		}
		else if ((e.Alt && (e.KeyCode == Keys.M)))
		{
			costTabControl.SelectedTabPage = matTabPage;
			e.SuppressKeyPress = true;
		}
		if (e.KeyCode == Keys.Tab)
		{
			laborTotalTextBox.Focus();
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// Whichever cost tab becomes selected, focus goes to its grid's first cell.
	/// </summary>
	private void CostTab_SelectedTabPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e)
	{
		if (costTabControl.SelectedTabPage == laborTabPage)
		{
			laborGrid.Cell(1, 1).SetFocus();
		}
		else if (costTabControl.SelectedTabPage == equipTabPage)
		{
			equipGrid.Cell(1, 1).SetFocus();
		}
		else if (costTabControl.SelectedTabPage == matTabPage)
		{
			matGrid.Cell(1, 1).SetFocus();
		}
	}
	/// <summary>
	/// Creates or updates one account line for this invoice. opt is the account id, x the debit and
	/// y the credit; an account id of 0 writes nothing. The line is keyed by invoice ID and
	/// account. Account name and code are copied from the Account record, and Save and Update are
	/// called with 0.
	/// </summary>
	private void SaveAccountLine(int opt, double x, double y)
	{
		if (opt == 0)
		{
			return;
		}
		TMInvAccount tmln = new TMInvAccount();
		Account accx = new Account();
		bool vnew = false;

		if (!tmln.Exists("tminvid = " + curtab.ID + " and accid = " + opt))
		{
			tmln.New();
			vnew = true;
		}
		else
		{
			tmln.Open("tminvid = " + curtab.ID + " and accid = " + opt);
		}
		accx.Open(opt);
		tmln.invid = curtab.ID;
		tmln.accid = opt;
		tmln.accname = accx.accname;
		tmln.acccode = accx.acccode;
		tmln.dbamt = x;
		tmln.cramt = y;
		if (vnew)
		{
			tmln.Save(0);
		}
		else
		{
			tmln.Update(0);
		}
	}

	/// <summary>
	/// Removes this invoice's line for one account. It does nothing when iMode is 0 or the account
	/// id is 0.
	/// </summary>
	private void DeleteAccountLine(int opt)
	{
		if (iMode == 0)
		{
			return;
		}
		if (opt == 0)
		{
			return;
		}
		TMInvAccount tmln = new TMInvAccount();
		tmln.Delete("tminvid = " + curtab.ID + " and accid = " + opt);
	}

	/// <summary>
	/// Credits the sales account with labour + equipment + material, credits the first tax account
	/// with the tax total, and debits the customer's account with the net total. Example: costs
	/// 300, tax 30 and net 330 give debit 330 = credits 300 + 30. Any amount that is zero or
	/// negative deletes its line instead.
	/// </summary>
	private void PostAccounts()
	{
		Customer cus = new Customer();
		cus.Open(customerIdLabel.IntegerValue);
		double totdbamt = 0;
		totdbamt = laborTotalTextBox.DoubleValue + equipTotalTextBox.DoubleValue + matTotalTextBox.DoubleValue;
		if (totdbamt > 0)
		{
			SaveAccountLine(QueryCache.CurrentAccountSettings.salesac, 0, totdbamt);
		}
		else
		{
			DeleteAccountLine(QueryCache.CurrentAccountSettings.salesac);
		}
		if (taxTotalTextBox.DoubleValue > 0)
		{
			SaveAccountLine(QueryCache.CurrentAccountSettings.taxpay1ac, 0, taxTotalTextBox.DoubleValue);
		}
		else
		{
			DeleteAccountLine(QueryCache.CurrentAccountSettings.taxpay1ac);
		}
		if (netTotalTextBox.DoubleValue > 0)
		{
			SaveAccountLine(cus.accid, netTotalTextBox.DoubleValue, 0);
		}
		else
		{
			DeleteAccountLine(cus.accid);
		}
	}

	/// <summary>
	/// Disposes the designer container and then the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout and event wiring. The id labels and balanceLabel are hidden, the contract
	/// date picker is disabled, and the project and contract combos are read-only, so their values
	/// arrive only through the custom drop-down handlers. Several controls carry Name values that
	/// differ from their field names.
	/// </summary>
	private void InitializeComponent()
	{
		this.mainTabControl = new Elegant.Ui.TabControl();
		this.itemTabPage = new Elegant.Ui.TabPage();
		this.balanceLabel = new teldeVex.VALRARIXLabel();
		this.amountReceivedLabel = new Elegant.Ui.Label();
		this.statusTextBox = new teldeVex.VALRARIXTextBox();
		this.deleteItemButton = new Elegant.Ui.Button();
		this.matTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.equipTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.laborTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.retainTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.netTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.taxTotalTextBox = new teldeVex.VALRARIXTextBox();
		this.costTabControl = new Elegant.Ui.TabControl();
		this.matTabPage = new Elegant.Ui.TabPage();
		this.deleteMatButton = new Elegant.Ui.Button();
		this.matGrid = new garreLix.RSFlexGrid();
		this.laborTabPage = new Elegant.Ui.TabPage();
		this.deleteLaborButton = new Elegant.Ui.Button();
		this.laborGrid = new garreLix.RSFlexGrid();
		this.equipTabPage = new Elegant.Ui.TabPage();
		this.deleteEquipButton = new Elegant.Ui.Button();
		this.equipGrid = new garreLix.RSFlexGrid();
		this.itemGrid = new garreLix.RSFlexGrid();
		this.contractIdLabel = new teldeVex.VALRARIXLabel();
		this.payTermDaysLabel = new teldeVex.VALRARIXLabel();
		this.customerIdLabel = new teldeVex.VALRARIXLabel();
		this.projectIdLabel = new teldeVex.VALRARIXLabel();
		this.totalBillingLabel = new Elegant.Ui.Label();
		this.totalRetentionLabel = new Elegant.Ui.Label();
		this.totalGstLabel = new Elegant.Ui.Label();
		this.netBillingLabel = new Elegant.Ui.Label();
		this.totalNetLabel = new Elegant.Ui.Label();
		this.totalCostLabel = new Elegant.Ui.Label();
		this.invoiceDetailLabel = new Elegant.Ui.Label();
		this.nextInvoiceNoLabel = new Elegant.Ui.Label();
		this.projectDescLabel = new Elegant.Ui.Label();
		this.postingDateLabel = new Elegant.Ui.Label();
		this.paymentTermsLabel = new Elegant.Ui.Label();
		this.dueDateLabel = new Elegant.Ui.Label();
		this.countryLabel = new Elegant.Ui.Label();
		this.stateLabel = new Elegant.Ui.Label();
		this.postcodeLabel = new Elegant.Ui.Label();
		this.captionLabel = new Elegant.Ui.Label();
		this.invDateLabel = new Elegant.Ui.Label();
		this.customerNameLabel = new Elegant.Ui.Label();
		this.projectNameLabel = new Elegant.Ui.Label();
		this.projectCodeLabel = new Elegant.Ui.Label();
		this.invoiceDateLabel = new Elegant.Ui.Label();
		this.invoiceNoLabel = new Elegant.Ui.Label();
		this.payTermComboBox = new teldeVex.VALRARIXCustComboBox();
		this.projectComboBox = new teldeVex.VALRARIXCustComboBox();
		this.contractComboBox = new teldeVex.VALRARIXCustComboBox();
		this.dueDatePicker = new teldeVex.VALRARIXDateTimePicker();
		this.contractDatePicker = new teldeVex.VALRARIXDateTimePicker();
		this.invoiceDatePicker = new teldeVex.VALRARIXDateTimePicker();
		this.countryTextBox = new teldeVex.VALRARIXTextBox();
		this.cityTextBox = new teldeVex.VALRARIXTextBox();
		this.stateTextBox = new teldeVex.VALRARIXTextBox();
		this.postcodeTextBox = new teldeVex.VALRARIXTextBox();
		this.addressTextBox = new teldeVex.VALRARIXTextBox();
		this.payTermDescTextBox = new teldeVex.VALRARIXTextBox();
		this.contractDescTextBox = new teldeVex.VALRARIXTextBox();
		this.projectDescTextBox = new teldeVex.VALRARIXTextBox();
		this.customerNameTextBox = new teldeVex.VALRARIXTextBox();
		this.invoiceNoTextBox = new teldeVex.VALRARIXTextBox();
		this.invoicesTabPage = new Elegant.Ui.TabPage();
		this.invoiceListView = new garreLix.VALRARIXListView();
		this.listViewTabPage = new Elegant.Ui.TabPage();
		this.listViewTextBox = new teldeVex.VALRARIXTextBox();
		this.itemTabPage.SuspendLayout();
		this.matTabPage.SuspendLayout();
		this.laborTabPage.SuspendLayout();
		this.equipTabPage.SuspendLayout();
		this.invoicesTabPage.SuspendLayout();
		this.listViewTabPage.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBar
		// 
		this.pnlBar.Size = new System.Drawing.Size(1027, 33);
		// 
		// mainTabControl
		// 
		this.mainTabControl.Location = new System.Drawing.Point(6, 41);
		this.mainTabControl.Name = "tabGen";
		this.mainTabControl.SelectedTabPage = this.itemTabPage;
		this.mainTabControl.Size = new System.Drawing.Size(1015, 526);
		this.mainTabControl.TabIndex = 16;
		this.mainTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.invoicesTabPage,
        this.itemTabPage,
        this.listViewTabPage});
		this.mainTabControl.Text = "tabControl1";
		// 
		// itemTabPage
		// 
		this.itemTabPage.ActiveControl = null;
		this.itemTabPage.Controls.Add(this.balanceLabel);
		this.itemTabPage.Controls.Add(this.amountReceivedLabel);
		this.itemTabPage.Controls.Add(this.statusTextBox);
		this.itemTabPage.Controls.Add(this.deleteItemButton);
		this.itemTabPage.Controls.Add(this.matTotalTextBox);
		this.itemTabPage.Controls.Add(this.equipTotalTextBox);
		this.itemTabPage.Controls.Add(this.laborTotalTextBox);
		this.itemTabPage.Controls.Add(this.retainTotalTextBox);
		this.itemTabPage.Controls.Add(this.netTotalTextBox);
		this.itemTabPage.Controls.Add(this.taxTotalTextBox);
		this.itemTabPage.Controls.Add(this.costTabControl);
		this.itemTabPage.Controls.Add(this.itemGrid);
		this.itemTabPage.Controls.Add(this.contractIdLabel);
		this.itemTabPage.Controls.Add(this.payTermDaysLabel);
		this.itemTabPage.Controls.Add(this.customerIdLabel);
		this.itemTabPage.Controls.Add(this.projectIdLabel);
		this.itemTabPage.Controls.Add(this.totalBillingLabel);
		this.itemTabPage.Controls.Add(this.totalRetentionLabel);
		this.itemTabPage.Controls.Add(this.totalGstLabel);
		this.itemTabPage.Controls.Add(this.netBillingLabel);
		this.itemTabPage.Controls.Add(this.totalNetLabel);
		this.itemTabPage.Controls.Add(this.totalCostLabel);
		this.itemTabPage.Controls.Add(this.invoiceDetailLabel);
		this.itemTabPage.Controls.Add(this.nextInvoiceNoLabel);
		this.itemTabPage.Controls.Add(this.projectDescLabel);
		this.itemTabPage.Controls.Add(this.postingDateLabel);
		this.itemTabPage.Controls.Add(this.paymentTermsLabel);
		this.itemTabPage.Controls.Add(this.dueDateLabel);
		this.itemTabPage.Controls.Add(this.countryLabel);
		this.itemTabPage.Controls.Add(this.stateLabel);
		this.itemTabPage.Controls.Add(this.postcodeLabel);
		this.itemTabPage.Controls.Add(this.captionLabel);
		this.itemTabPage.Controls.Add(this.invDateLabel);
		this.itemTabPage.Controls.Add(this.customerNameLabel);
		this.itemTabPage.Controls.Add(this.projectNameLabel);
		this.itemTabPage.Controls.Add(this.projectCodeLabel);
		this.itemTabPage.Controls.Add(this.invoiceDateLabel);
		this.itemTabPage.Controls.Add(this.invoiceNoLabel);
		this.itemTabPage.Controls.Add(this.payTermComboBox);
		this.itemTabPage.Controls.Add(this.projectComboBox);
		this.itemTabPage.Controls.Add(this.contractComboBox);
		this.itemTabPage.Controls.Add(this.dueDatePicker);
		this.itemTabPage.Controls.Add(this.contractDatePicker);
		this.itemTabPage.Controls.Add(this.invoiceDatePicker);
		this.itemTabPage.Controls.Add(this.countryTextBox);
		this.itemTabPage.Controls.Add(this.cityTextBox);
		this.itemTabPage.Controls.Add(this.stateTextBox);
		this.itemTabPage.Controls.Add(this.postcodeTextBox);
		this.itemTabPage.Controls.Add(this.addressTextBox);
		this.itemTabPage.Controls.Add(this.payTermDescTextBox);
		this.itemTabPage.Controls.Add(this.contractDescTextBox);
		this.itemTabPage.Controls.Add(this.projectDescTextBox);
		this.itemTabPage.Controls.Add(this.customerNameTextBox);
		this.itemTabPage.Controls.Add(this.invoiceNoTextBox);
		this.itemTabPage.KeyTip = null;
		this.itemTabPage.Name = "itemTabPage";
		this.itemTabPage.Size = new System.Drawing.Size(1013, 504);
		this.itemTabPage.TabIndex = 1;
		this.itemTabPage.Text = "Item";
		// 
		// balanceLabel
		// 
		this.balanceLabel.AutoSize = true;
		this.balanceLabel.Location = new System.Drawing.Point(485, 480);
		this.balanceLabel.Name = "flddueamt";
		this.balanceLabel.Size = new System.Drawing.Size(31, 14);
		this.balanceLabel.TabIndex = 17;
		this.balanceLabel.Text = "label1";
		this.balanceLabel.Visible = false;
		// 
		// amountReceivedLabel
		// 
		this.amountReceivedLabel.Location = new System.Drawing.Point(749, 86);
		this.amountReceivedLabel.Name = "amountReceivedLabel";
		this.amountReceivedLabel.Size = new System.Drawing.Size(98, 14);
		this.amountReceivedLabel.TabIndex = 54;
		this.amountReceivedLabel.Text = "Amount Received";
		this.amountReceivedLabel.UseVisualThemeForForeground = false;
		// 
		// statusTextBox
		// 
		this.statusTextBox.BackColor = System.Drawing.Color.White;
		this.statusTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.statusTextBox.FormatString = "";
		this.statusTextBox.Label = null;
		this.statusTextBox.Location = new System.Drawing.Point(855, 83);
		this.statusTextBox.Mandatory = false;
		this.statusTextBox.Name = "fldstatus";
		this.statusTextBox.ReadOnly = true;
		this.statusTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.statusTextBox.Size = new System.Drawing.Size(91, 20);
		this.statusTextBox.TabIndex = 16;
		// 
		// deleteItemButton
		// 
		this.deleteItemButton.Id = "btnDelete_3";
		this.deleteItemButton.Location = new System.Drawing.Point(8, 429);
		this.deleteItemButton.Name = "deleteItemButton";
		this.deleteItemButton.Size = new System.Drawing.Size(75, 27);
		this.deleteItemButton.TabIndex = 19;
		this.deleteItemButton.Text = "Delete";
		this.deleteItemButton.Click += new System.EventHandler(this.DeleteItem_Click);
		// 
		// matTotalTextBox
		// 
		this.matTotalTextBox.BackColor = System.Drawing.Color.White;
		this.matTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.matTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.matTotalTextBox.FormatString = "";
		this.matTotalTextBox.Label = null;
		this.matTotalTextBox.Location = new System.Drawing.Point(689, 480);
		this.matTotalTextBox.Mandatory = false;
		this.matTotalTextBox.Name = "fldtotmatcost";
		this.matTotalTextBox.ReadOnly = true;
		this.matTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.matTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.matTotalTextBox.TabIndex = 22;
		this.matTotalTextBox.TabStop = false;
		this.matTotalTextBox.TextChanged += new System.EventHandler(this.MatTotal_TextChanged);
		// 
		// equipTotalTextBox
		// 
		this.equipTotalTextBox.BackColor = System.Drawing.Color.White;
		this.equipTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.equipTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.equipTotalTextBox.FormatString = "";
		this.equipTotalTextBox.Label = null;
		this.equipTotalTextBox.Location = new System.Drawing.Point(689, 455);
		this.equipTotalTextBox.Mandatory = false;
		this.equipTotalTextBox.Name = "fldtotequipcost";
		this.equipTotalTextBox.ReadOnly = true;
		this.equipTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.equipTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.equipTotalTextBox.TabIndex = 21;
		this.equipTotalTextBox.TabStop = false;
		this.equipTotalTextBox.TextChanged += new System.EventHandler(this.EquipTotal_TextChanged);
		// 
		// laborTotalTextBox
		// 
		this.laborTotalTextBox.BackColor = System.Drawing.Color.White;
		this.laborTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.laborTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laborTotalTextBox.FormatString = "";
		this.laborTotalTextBox.Label = null;
		this.laborTotalTextBox.Location = new System.Drawing.Point(688, 430);
		this.laborTotalTextBox.Mandatory = false;
		this.laborTotalTextBox.Name = "fldtotlabcost";
		this.laborTotalTextBox.ReadOnly = true;
		this.laborTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.laborTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.laborTotalTextBox.TabIndex = 20;
		this.laborTotalTextBox.TabStop = false;
		this.laborTotalTextBox.TextChanged += new System.EventHandler(this.LaborTotal_TextChanged);
		// 
		// retainTotalTextBox
		// 
		this.retainTotalTextBox.BackColor = System.Drawing.Color.White;
		this.retainTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.retainTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.retainTotalTextBox.FormatString = "";
		this.retainTotalTextBox.Label = null;
		this.retainTotalTextBox.Location = new System.Drawing.Point(907, 480);
		this.retainTotalTextBox.Mandatory = false;
		this.retainTotalTextBox.Name = "fldretainamt";
		this.retainTotalTextBox.ReadOnly = true;
		this.retainTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.retainTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.retainTotalTextBox.TabIndex = 25;
		this.retainTotalTextBox.TabStop = false;
		// 
		// netTotalTextBox
		// 
		this.netTotalTextBox.BackColor = System.Drawing.Color.White;
		this.netTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.netTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.netTotalTextBox.FormatString = "";
		this.netTotalTextBox.Label = null;
		this.netTotalTextBox.Location = new System.Drawing.Point(907, 455);
		this.netTotalTextBox.Mandatory = false;
		this.netTotalTextBox.Name = "fldbillamt";
		this.netTotalTextBox.ReadOnly = true;
		this.netTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.netTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.netTotalTextBox.TabIndex = 24;
		this.netTotalTextBox.TabStop = false;
		// 
		// taxTotalTextBox
		// 
		this.taxTotalTextBox.BackColor = System.Drawing.Color.White;
		this.taxTotalTextBox.DataType = teldeVex.FieldDataType.DT_DOUBLE;
		this.taxTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.taxTotalTextBox.FormatString = "";
		this.taxTotalTextBox.Label = null;
		this.taxTotalTextBox.Location = new System.Drawing.Point(907, 430);
		this.taxTotalTextBox.Mandatory = false;
		this.taxTotalTextBox.Name = "fldtaxamt";
		this.taxTotalTextBox.ReadOnly = true;
		this.taxTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.taxTotalTextBox.Size = new System.Drawing.Size(100, 21);
		this.taxTotalTextBox.TabIndex = 23;
		this.taxTotalTextBox.TabStop = false;
		// 
		// costTabControl
		// 
		this.costTabControl.Location = new System.Drawing.Point(479, 163);
		this.costTabControl.Name = "costTabControl";
		this.costTabControl.SelectedTabPage = this.matTabPage;
		this.costTabControl.Size = new System.Drawing.Size(528, 259);
		this.costTabControl.TabIndex = 18;
		this.costTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.laborTabPage,
        this.equipTabPage,
        this.matTabPage});
		this.costTabControl.TabStop = false;
		this.costTabControl.Text = "tabControl1";
		this.costTabControl.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(this.CostTab_SelectedTabPageChanged);
		// 
		// matTabPage
		// 
		this.matTabPage.ActiveControl = null;
		this.matTabPage.Controls.Add(this.deleteMatButton);
		this.matTabPage.Controls.Add(this.matGrid);
		this.matTabPage.KeyTip = null;
		this.matTabPage.Name = "matTabPage";
		this.matTabPage.Size = new System.Drawing.Size(526, 237);
		this.matTabPage.TabIndex = 21;
		this.matTabPage.Text = "Material";
		// 
		// deleteMatButton
		// 
		this.deleteMatButton.Id = "btnDelete_6";
		this.deleteMatButton.Location = new System.Drawing.Point(8, 203);
		this.deleteMatButton.Name = "deleteMatButton";
		this.deleteMatButton.Size = new System.Drawing.Size(75, 27);
		this.deleteMatButton.TabIndex = 1;
		this.deleteMatButton.Text = "Delete";
		this.deleteMatButton.Click += new System.EventHandler(this.DeleteMat_Click);
		// 
		// matGrid
		// 
		this.matGrid.AutoAddCheckCols = "csel";
		this.matGrid.AutoAddRow = true;
		this.matGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.matGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.matGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.matGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.matGrid.Cols = 3;
		this.matGrid.EditDataSource = "";
		this.matGrid.FixedCols = 1;
		this.matGrid.FixedRows = 1;
		this.matGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.matGrid.ForeignKey = "";
		this.matGrid.KeyIndex = 0;
		this.matGrid.Location = new System.Drawing.Point(8, 9);
		this.matGrid.MultiSelect = false;
		this.matGrid.Name = "matGrid";
		this.matGrid.Rows = 3;
		this.matGrid.Size = new System.Drawing.Size(511, 188);
		this.matGrid.TabIndex = 0;
		this.matGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.MatGrid_KeyDown);
		this.matGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.MatGrid_CellChange);
		this.matGrid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.MatGrid_ComboClick);
		this.matGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.MatGrid_ButtonClick);
		// 
		// laborTabPage
		// 
		this.laborTabPage.ActiveControl = null;
		this.laborTabPage.Controls.Add(this.deleteLaborButton);
		this.laborTabPage.Controls.Add(this.laborGrid);
		this.laborTabPage.KeyTip = null;
		this.laborTabPage.Name = "laborTabPage";
		this.laborTabPage.Size = new System.Drawing.Size(526, 237);
		this.laborTabPage.TabIndex = 19;
		this.laborTabPage.Text = "Labor";
		// 
		// deleteLaborButton
		// 
		this.deleteLaborButton.Id = "btnDelete_4";
		this.deleteLaborButton.Location = new System.Drawing.Point(8, 203);
		this.deleteLaborButton.Name = "deleteLaborButton";
		this.deleteLaborButton.Size = new System.Drawing.Size(75, 27);
		this.deleteLaborButton.TabIndex = 1;
		this.deleteLaborButton.Text = "Delete";
		this.deleteLaborButton.Click += new System.EventHandler(this.DeleteLabor_Click);
		// 
		// laborGrid
		// 
		this.laborGrid.AutoAddCheckCols = "csel";
		this.laborGrid.AutoAddRow = true;
		this.laborGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.laborGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.laborGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.laborGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.laborGrid.Cols = 3;
		this.laborGrid.EditDataSource = "";
		this.laborGrid.FixedCols = 1;
		this.laborGrid.FixedRows = 1;
		this.laborGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.laborGrid.ForeignKey = "";
		this.laborGrid.KeyIndex = 0;
		this.laborGrid.Location = new System.Drawing.Point(8, 9);
		this.laborGrid.MultiSelect = false;
		this.laborGrid.Name = "laborGrid";
		this.laborGrid.Rows = 3;
		this.laborGrid.Size = new System.Drawing.Size(511, 188);
		this.laborGrid.TabIndex = 0;
		this.laborGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.LaborGrid_KeyDown);
		this.laborGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.LaborGrid_CellChange);
		this.laborGrid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.LaborGrid_ComboClick);
		// 
		// equipTabPage
		// 
		this.equipTabPage.ActiveControl = null;
		this.equipTabPage.Controls.Add(this.deleteEquipButton);
		this.equipTabPage.Controls.Add(this.equipGrid);
		this.equipTabPage.KeyTip = null;
		this.equipTabPage.Name = "equipTabPage";
		this.equipTabPage.Size = new System.Drawing.Size(526, 237);
		this.equipTabPage.TabIndex = 20;
		this.equipTabPage.Text = "Equipment";
		// 
		// deleteEquipButton
		// 
		this.deleteEquipButton.Id = "btnDelete_5";
		this.deleteEquipButton.Location = new System.Drawing.Point(8, 203);
		this.deleteEquipButton.Name = "deleteEquipButton";
		this.deleteEquipButton.Size = new System.Drawing.Size(75, 27);
		this.deleteEquipButton.TabIndex = 1;
		this.deleteEquipButton.Text = "Delete";
		this.deleteEquipButton.Click += new System.EventHandler(this.DeleteEquip_Click);
		// 
		// equipGrid
		// 
		this.equipGrid.AutoAddCheckCols = "csel";
		this.equipGrid.AutoAddRow = true;
		this.equipGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.equipGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.equipGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.equipGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.equipGrid.Cols = 3;
		this.equipGrid.EditDataSource = "";
		this.equipGrid.FixedCols = 1;
		this.equipGrid.FixedRows = 1;
		this.equipGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.equipGrid.ForeignKey = "";
		this.equipGrid.KeyIndex = 0;
		this.equipGrid.Location = new System.Drawing.Point(8, 9);
		this.equipGrid.MultiSelect = false;
		this.equipGrid.Name = "equipGrid";
		this.equipGrid.Rows = 3;
		this.equipGrid.Size = new System.Drawing.Size(511, 188);
		this.equipGrid.TabIndex = 0;
		this.equipGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.EquipGrid_KeyDown);
		this.equipGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.EquipGrid_CellChange);
		this.equipGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.EquipGrid_ButtonClick);
		// 
		// itemGrid
		// 
		this.itemGrid.AutoAddCheckCols = "csel";
		this.itemGrid.AutoAddRow = true;
		this.itemGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.itemGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.itemGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.itemGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.itemGrid.Cols = 3;
		this.itemGrid.EditDataSource = "";
		this.itemGrid.FixedCols = 1;
		this.itemGrid.FixedRows = 1;
		this.itemGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.itemGrid.ForeignKey = "";
		this.itemGrid.KeyIndex = 0;
		this.itemGrid.Location = new System.Drawing.Point(8, 183);
		this.itemGrid.MultiSelect = false;
		this.itemGrid.Name = "itemGrid";
		this.itemGrid.Rows = 3;
		this.itemGrid.Size = new System.Drawing.Size(463, 239);
		this.itemGrid.TabIndex = 17;
		this.itemGrid.Click += new FlexCell.Grid.ClickEventHandler(this.ItemGrid_Click);
		this.itemGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.ItemGrid_CellChange);
		this.itemGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.ItemGrid_KeyDown);
		this.itemGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.ItemGrid_ButtonClick);
		// 
		// contractIdLabel
		// 
		this.contractIdLabel.AutoSize = true;
		this.contractIdLabel.Location = new System.Drawing.Point(177, 138);
		this.contractIdLabel.Name = "fldprojcontractid";
		this.contractIdLabel.Size = new System.Drawing.Size(22, 14);
		this.contractIdLabel.TabIndex = 51;
		this.contractIdLabel.Text = "valrarix6";
		this.contractIdLabel.Visible = false;
		// 
		// payTermDaysLabel
		// 
		this.payTermDaysLabel.AutoSize = true;
		this.payTermDaysLabel.Location = new System.Drawing.Point(956, 10);
		this.payTermDaysLabel.Name = "fldpaytermid";
		this.payTermDaysLabel.Size = new System.Drawing.Size(19, 14);
		this.payTermDaysLabel.TabIndex = 53;
		this.payTermDaysLabel.Text = "valrarix8";
		this.payTermDaysLabel.Visible = false;
		// 
		// customerIdLabel
		// 
		this.customerIdLabel.AutoSize = true;
		this.customerIdLabel.Location = new System.Drawing.Point(696, 10);
		this.customerIdLabel.Name = "fldcustid";
		this.customerIdLabel.Size = new System.Drawing.Size(16, 14);
		this.customerIdLabel.TabIndex = 50;
		this.customerIdLabel.Text = "valrarix5";
		this.customerIdLabel.Visible = false;
		// 
		// projectIdLabel
		// 
		this.projectIdLabel.AutoSize = true;
		this.projectIdLabel.Location = new System.Drawing.Point(184, 65);
		this.projectIdLabel.Name = "fldprojectid";
		this.projectIdLabel.Size = new System.Drawing.Size(16, 14);
		this.projectIdLabel.TabIndex = 52;
		this.projectIdLabel.Text = "valrarix5";
		this.projectIdLabel.Visible = false;
		// 
		// totalBillingLabel
		// 
		this.totalBillingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.totalBillingLabel.Location = new System.Drawing.Point(564, 483);
		this.totalBillingLabel.Name = "totalBillingLabel";
		this.totalBillingLabel.Size = new System.Drawing.Size(105, 15);
		this.totalBillingLabel.TabIndex = 35;
		this.totalBillingLabel.Text = "Total Billing Amount";
		this.totalBillingLabel.UseVisualThemeForForeground = false;
		// 
		// totalRetentionLabel
		// 
		this.totalRetentionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.totalRetentionLabel.Location = new System.Drawing.Point(564, 458);
		this.totalRetentionLabel.Name = "totalRetentionLabel";
		this.totalRetentionLabel.Size = new System.Drawing.Size(119, 15);
		this.totalRetentionLabel.TabIndex = 35;
		this.totalRetentionLabel.Text = "Total Retention Amount";
		this.totalRetentionLabel.UseVisualThemeForForeground = false;
		// 
		// totalGstLabel
		// 
		this.totalGstLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.totalGstLabel.Location = new System.Drawing.Point(564, 433);
		this.totalGstLabel.Name = "totalGstLabel";
		this.totalGstLabel.Size = new System.Drawing.Size(92, 15);
		this.totalGstLabel.TabIndex = 35;
		this.totalGstLabel.Text = "Total GST Amount";
		this.totalGstLabel.UseVisualThemeForForeground = false;
		// 
		// netBillingLabel
		// 
		this.netBillingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.netBillingLabel.Location = new System.Drawing.Point(804, 483);
		this.netBillingLabel.Name = "netBillingLabel";
		this.netBillingLabel.Size = new System.Drawing.Size(97, 15);
		this.netBillingLabel.TabIndex = 35;
		this.netBillingLabel.Text = "Net Billing Amount";
		this.netBillingLabel.UseVisualThemeForForeground = false;
		// 
		// totalNetLabel
		// 
		this.totalNetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.totalNetLabel.Location = new System.Drawing.Point(804, 458);
		this.totalNetLabel.Name = "totalNetLabel";
		this.totalNetLabel.Size = new System.Drawing.Size(82, 15);
		this.totalNetLabel.TabIndex = 35;
		this.totalNetLabel.Text = "Total Net Amount";
		this.totalNetLabel.UseVisualThemeForForeground = false;
		// 
		// totalCostLabel
		// 
		this.totalCostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.totalCostLabel.Location = new System.Drawing.Point(804, 433);
		this.totalCostLabel.Name = "totalCostLabel";
		this.totalCostLabel.Size = new System.Drawing.Size(82, 15);
		this.totalCostLabel.TabIndex = 35;
		this.totalCostLabel.Text = "Tax Amt";
		this.totalCostLabel.UseVisualThemeForForeground = false;
		// 
		// invoiceDetailLabel
		// 
		this.invoiceDetailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.invoiceDetailLabel.Location = new System.Drawing.Point(8, 163);
		this.invoiceDetailLabel.Name = "invoiceDetailLabel";
		this.invoiceDetailLabel.Size = new System.Drawing.Size(82, 14);
		this.invoiceDetailLabel.TabIndex = 35;
		this.invoiceDetailLabel.Text = "Invoice Detail";
		this.invoiceDetailLabel.UseVisualThemeForForeground = false;
		// 
		// nextInvoiceNoLabel
		// 
		this.nextInvoiceNoLabel.Location = new System.Drawing.Point(749, 62);
		this.nextInvoiceNoLabel.Name = "nextInvoiceNoLabel";
		this.nextInvoiceNoLabel.Size = new System.Drawing.Size(98, 14);
		this.nextInvoiceNoLabel.TabIndex = 35;
		this.nextInvoiceNoLabel.Text = "Next Invoice No.";
		this.nextInvoiceNoLabel.UseVisualThemeForForeground = false;
		// 
		// projectDescLabel
		// 
		this.projectDescLabel.Location = new System.Drawing.Point(10, 110);
		this.projectDescLabel.Name = "projectDescLabel";
		this.projectDescLabel.Size = new System.Drawing.Size(57, 14);
		this.projectDescLabel.TabIndex = 34;
		this.projectDescLabel.Text = "Project Desc";
		this.projectDescLabel.UseVisualThemeForForeground = false;
		// 
		// postingDateLabel
		// 
		this.postingDateLabel.Location = new System.Drawing.Point(10, 136);
		this.postingDateLabel.Name = "postingDateLabel";
		this.postingDateLabel.Size = new System.Drawing.Size(66, 14);
		this.postingDateLabel.TabIndex = 33;
		this.postingDateLabel.Text = "Posting Date";
		this.postingDateLabel.UseVisualThemeForForeground = false;
		// 
		// paymentTermsLabel
		// 
		this.paymentTermsLabel.Location = new System.Drawing.Point(749, 36);
		this.paymentTermsLabel.Name = "paymentTermsLabel";
		this.paymentTermsLabel.Size = new System.Drawing.Size(98, 14);
		this.paymentTermsLabel.TabIndex = 36;
		this.paymentTermsLabel.Text = "Payment Terms";
		this.paymentTermsLabel.UseVisualThemeForForeground = false;
		// 
		// dueDateLabel
		// 
		this.dueDateLabel.Location = new System.Drawing.Point(749, 10);
		this.dueDateLabel.Name = "dueDateLabel";
		this.dueDateLabel.Size = new System.Drawing.Size(98, 14);
		this.dueDateLabel.TabIndex = 36;
		this.dueDateLabel.Text = "Inv. Due Date";
		this.dueDateLabel.UseVisualThemeForForeground = false;
		// 
		// countryLabel
		// 
		this.countryLabel.Location = new System.Drawing.Point(568, 122);
		this.countryLabel.Name = "countryLabel";
		this.countryLabel.Size = new System.Drawing.Size(38, 14);
		this.countryLabel.TabIndex = 39;
		this.countryLabel.Text = "Country";
		this.countryLabel.UseVisualThemeForForeground = false;
		// 
		// stateLabel
		// 
		this.stateLabel.Location = new System.Drawing.Point(369, 122);
		this.stateLabel.Name = "stateLabel";
		this.stateLabel.Size = new System.Drawing.Size(28, 14);
		this.stateLabel.TabIndex = 38;
		this.stateLabel.Text = "State";
		this.stateLabel.UseVisualThemeForForeground = false;
		// 
		// postcodeLabel
		// 
		this.postcodeLabel.Location = new System.Drawing.Point(568, 97);
		this.postcodeLabel.Name = "postcodeLabel";
		this.postcodeLabel.Size = new System.Drawing.Size(55, 14);
		this.postcodeLabel.TabIndex = 37;
		this.postcodeLabel.Text = "Postcode";
		this.postcodeLabel.UseVisualThemeForForeground = false;
		// 
		// captionLabel
		// 
		this.captionLabel.Location = new System.Drawing.Point(369, 97);
		this.captionLabel.Name = "captionLabel";
		this.captionLabel.Size = new System.Drawing.Size(70, 14);
		this.captionLabel.TabIndex = 28;
		this.captionLabel.Text = "Caption/Desc";
		this.captionLabel.UseVisualThemeForForeground = false;
		// 
		// invDateLabel
		// 
		this.invDateLabel.Location = new System.Drawing.Point(369, 38);
		this.invDateLabel.Name = "invDateLabel";
		this.invDateLabel.Size = new System.Drawing.Size(42, 14);
		this.invDateLabel.TabIndex = 27;
		this.invDateLabel.Text = "Inv. Date";
		this.invDateLabel.UseVisualThemeForForeground = false;
		// 
		// customerNameLabel
		// 
		this.customerNameLabel.Location = new System.Drawing.Point(369, 10);
		this.customerNameLabel.Name = "customerNameLabel";
		this.customerNameLabel.Size = new System.Drawing.Size(76, 14);
		this.customerNameLabel.TabIndex = 26;
		this.customerNameLabel.Text = "Customer Name";
		this.customerNameLabel.UseVisualThemeForForeground = false;
		// 
		// projectNameLabel
		// 
		this.projectNameLabel.Location = new System.Drawing.Point(10, 85);
		this.projectNameLabel.Name = "projectNameLabel";
		this.projectNameLabel.Size = new System.Drawing.Size(66, 14);
		this.projectNameLabel.TabIndex = 29;
		this.projectNameLabel.Text = "Project Name";
		this.projectNameLabel.UseVisualThemeForForeground = false;
		// 
		// projectCodeLabel
		// 
		this.projectCodeLabel.Location = new System.Drawing.Point(10, 60);
		this.projectCodeLabel.Name = "projectCodeLabel";
		this.projectCodeLabel.Size = new System.Drawing.Size(66, 14);
		this.projectCodeLabel.TabIndex = 29;
		this.projectCodeLabel.Text = "Project Code";
		this.projectCodeLabel.UseVisualThemeForForeground = false;
		// 
		// invoiceDateLabel
		// 
		this.invoiceDateLabel.Location = new System.Drawing.Point(10, 35);
		this.invoiceDateLabel.Name = "invoiceDateLabel";
		this.invoiceDateLabel.Size = new System.Drawing.Size(61, 14);
		this.invoiceDateLabel.TabIndex = 32;
		this.invoiceDateLabel.Text = "Invoice Date";
		this.invoiceDateLabel.UseVisualThemeForForeground = false;
		// 
		// invoiceNoLabel
		// 
		this.invoiceNoLabel.Location = new System.Drawing.Point(10, 10);
		this.invoiceNoLabel.Name = "invoiceNoLabel";
		this.invoiceNoLabel.Size = new System.Drawing.Size(52, 14);
		this.invoiceNoLabel.TabIndex = 31;
		this.invoiceNoLabel.Text = "Invoice No";
		this.invoiceNoLabel.UseVisualThemeForForeground = false;
		// 
		// payTermComboBox
		// 
		this.payTermComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.payTermComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.payTermComboBox.BackColor = System.Drawing.Color.White;
		this.payTermComboBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.payTermComboBox.FormattingEnabled = true;
		this.payTermComboBox.Label = null;
		this.payTermComboBox.Location = new System.Drawing.Point(855, 6);
		this.payTermComboBox.Mandatory = false;
		this.payTermComboBox.Name = "fldpaytermcode";
		this.payTermComboBox.ReadOnly = false;
		this.payTermComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.payTermComboBox.Size = new System.Drawing.Size(90, 22);
		this.payTermComboBox.TabIndex = 13;
		this.payTermComboBox.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.PayTerm_SelectByEnter);
		this.payTermComboBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.PayTerm_CustomDropDown);
		// 
		// projectComboBox
		// 
		this.projectComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.projectComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.projectComboBox.BackColor = System.Drawing.Color.White;
		this.projectComboBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.projectComboBox.FormattingEnabled = true;
		this.projectComboBox.Label = "Project Code";
		this.projectComboBox.Location = new System.Drawing.Point(88, 56);
		this.projectComboBox.Mandatory = true;
		this.projectComboBox.Name = "fldprojcode";
		this.projectComboBox.ReadOnly = true;
		this.projectComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.projectComboBox.Size = new System.Drawing.Size(90, 22);
		this.projectComboBox.TabIndex = 2;
		this.projectComboBox.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.Project_SelectByEnter);
		this.projectComboBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.Project_CustomDropDown);
		// 
		// contractComboBox
		// 
		this.contractComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.contractComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.contractComboBox.BackColor = System.Drawing.Color.White;
		this.contractComboBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.contractComboBox.FormattingEnabled = true;
		this.contractComboBox.Label = "Project Desc";
		this.contractComboBox.Location = new System.Drawing.Point(88, 106);
		this.contractComboBox.Mandatory = true;
		this.contractComboBox.Name = "fldcontractno";
		this.contractComboBox.ReadOnly = true;
		this.contractComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.contractComboBox.Size = new System.Drawing.Size(90, 22);
		this.contractComboBox.TabIndex = 4;
		this.contractComboBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.Contract_CustomDropDown);
		// 
		// dueDatePicker
		// 
		this.dueDatePicker.BackColor = System.Drawing.Color.White;
		this.dueDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dueDatePicker.Label = null;
		this.dueDatePicker.Location = new System.Drawing.Point(855, 58);
		this.dueDatePicker.Mandatory = false;
		this.dueDatePicker.Name = "fldduedate";
		this.dueDatePicker.ReadOnly = false;
		this.dueDatePicker.Size = new System.Drawing.Size(80, 20);
		this.dueDatePicker.TabIndex = 15;
		// 
		// contractDatePicker
		// 
		this.contractDatePicker.BackColor = System.Drawing.Color.White;
		this.contractDatePicker.Enabled = false;
		this.contractDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.contractDatePicker.Label = null;
		this.contractDatePicker.Location = new System.Drawing.Point(88, 133);
		this.contractDatePicker.Mandatory = false;
		this.contractDatePicker.Name = "fldcontractdate";
		this.contractDatePicker.ReadOnly = false;
		this.contractDatePicker.Size = new System.Drawing.Size(80, 20);
		this.contractDatePicker.TabIndex = 6;
		// 
		// invoiceDatePicker
		// 
		this.invoiceDatePicker.BackColor = System.Drawing.Color.White;
		this.invoiceDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.invoiceDatePicker.Label = null;
		this.invoiceDatePicker.Location = new System.Drawing.Point(88, 32);
		this.invoiceDatePicker.Mandatory = false;
		this.invoiceDatePicker.Name = "fldtminvdate";
		this.invoiceDatePicker.ReadOnly = false;
		this.invoiceDatePicker.Size = new System.Drawing.Size(80, 20);
		this.invoiceDatePicker.TabIndex = 1;
		// 
		// countryTextBox
		// 
		this.countryTextBox.BackColor = System.Drawing.Color.White;
		this.countryTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.countryTextBox.FormatString = "";
		this.countryTextBox.Label = null;
		this.countryTextBox.Location = new System.Drawing.Point(629, 119);
		this.countryTextBox.Mandatory = false;
		this.countryTextBox.Name = "fldbillcountry";
		this.countryTextBox.ReadOnly = true;
		this.countryTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.countryTextBox.Size = new System.Drawing.Size(100, 20);
		this.countryTextBox.TabIndex = 12;
		// 
		// cityTextBox
		// 
		this.cityTextBox.BackColor = System.Drawing.Color.White;
		this.cityTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.cityTextBox.FormatString = "";
		this.cityTextBox.Label = null;
		this.cityTextBox.Location = new System.Drawing.Point(455, 119);
		this.cityTextBox.Mandatory = false;
		this.cityTextBox.Name = "fldbillcity";
		this.cityTextBox.ReadOnly = true;
		this.cityTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cityTextBox.Size = new System.Drawing.Size(100, 20);
		this.cityTextBox.TabIndex = 11;
		// 
		// stateTextBox
		// 
		this.stateTextBox.BackColor = System.Drawing.Color.White;
		this.stateTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.stateTextBox.FormatString = "";
		this.stateTextBox.Label = null;
		this.stateTextBox.Location = new System.Drawing.Point(629, 94);
		this.stateTextBox.Mandatory = false;
		this.stateTextBox.Name = "fldbillstate";
		this.stateTextBox.ReadOnly = true;
		this.stateTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.stateTextBox.Size = new System.Drawing.Size(100, 20);
		this.stateTextBox.TabIndex = 10;
		// 
		// postcodeTextBox
		// 
		this.postcodeTextBox.BackColor = System.Drawing.Color.White;
		this.postcodeTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.postcodeTextBox.FormatString = "";
		this.postcodeTextBox.Label = null;
		this.postcodeTextBox.Location = new System.Drawing.Point(455, 94);
		this.postcodeTextBox.Mandatory = false;
		this.postcodeTextBox.Name = "fldbillzipcode";
		this.postcodeTextBox.ReadOnly = true;
		this.postcodeTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.postcodeTextBox.Size = new System.Drawing.Size(100, 20);
		this.postcodeTextBox.TabIndex = 9;
		// 
		// addressTextBox
		// 
		this.addressTextBox.BackColor = System.Drawing.Color.White;
		this.addressTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.addressTextBox.FormatString = "";
		this.addressTextBox.Label = null;
		this.addressTextBox.Location = new System.Drawing.Point(455, 32);
		this.addressTextBox.Mandatory = false;
		this.addressTextBox.Multiline = true;
		this.addressTextBox.Name = "fldbilladdr";
		this.addressTextBox.ReadOnly = true;
		this.addressTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.addressTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.addressTextBox.Size = new System.Drawing.Size(274, 57);
		this.addressTextBox.TabIndex = 8;
		// 
		// payTermDescTextBox
		// 
		this.payTermDescTextBox.BackColor = System.Drawing.Color.White;
		this.payTermDescTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.payTermDescTextBox.FormatString = "";
		this.payTermDescTextBox.Label = null;
		this.payTermDescTextBox.Location = new System.Drawing.Point(855, 33);
		this.payTermDescTextBox.Mandatory = false;
		this.payTermDescTextBox.Name = "fldpaytermdesc";
		this.payTermDescTextBox.ReadOnly = true;
		this.payTermDescTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.payTermDescTextBox.Size = new System.Drawing.Size(147, 20);
		this.payTermDescTextBox.TabIndex = 14;
		this.payTermDescTextBox.TabStop = false;
		// 
		// contractDescTextBox
		// 
		this.contractDescTextBox.BackColor = System.Drawing.Color.White;
		this.contractDescTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.contractDescTextBox.FormatString = "";
		this.contractDescTextBox.Label = "";
		this.contractDescTextBox.Location = new System.Drawing.Point(184, 106);
		this.contractDescTextBox.Mandatory = false;
		this.contractDescTextBox.Name = "fldcontractdesc";
		this.contractDescTextBox.ReadOnly = true;
		this.contractDescTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.contractDescTextBox.Size = new System.Drawing.Size(166, 20);
		this.contractDescTextBox.TabIndex = 5;
		this.contractDescTextBox.TabStop = false;
		// 
		// projectDescTextBox
		// 
		this.projectDescTextBox.BackColor = System.Drawing.Color.White;
		this.projectDescTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.projectDescTextBox.FormatString = "";
		this.projectDescTextBox.Label = "Project Name";
		this.projectDescTextBox.Location = new System.Drawing.Point(88, 82);
		this.projectDescTextBox.Mandatory = true;
		this.projectDescTextBox.Name = "fldprojname";
		this.projectDescTextBox.ReadOnly = true;
		this.projectDescTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.projectDescTextBox.Size = new System.Drawing.Size(218, 20);
		this.projectDescTextBox.TabIndex = 3;
		this.projectDescTextBox.TabStop = false;
		// 
		// customerNameTextBox
		// 
		this.customerNameTextBox.BackColor = System.Drawing.Color.White;
		this.customerNameTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.customerNameTextBox.FormatString = "";
		this.customerNameTextBox.Label = null;
		this.customerNameTextBox.Location = new System.Drawing.Point(455, 7);
		this.customerNameTextBox.Mandatory = false;
		this.customerNameTextBox.Name = "fldcustname";
		this.customerNameTextBox.ReadOnly = true;
		this.customerNameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.customerNameTextBox.Size = new System.Drawing.Size(235, 20);
		this.customerNameTextBox.TabIndex = 7;
		// 
		// invoiceNoTextBox
		// 
		this.invoiceNoTextBox.BackColor = System.Drawing.Color.White;
		this.invoiceNoTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.invoiceNoTextBox.FormatString = "";
		this.invoiceNoTextBox.Label = "Invoice No";
		this.invoiceNoTextBox.Location = new System.Drawing.Point(88, 7);
		this.invoiceNoTextBox.Mandatory = true;
		this.invoiceNoTextBox.Name = "fldtminvno";
		this.invoiceNoTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.invoiceNoTextBox.Size = new System.Drawing.Size(100, 20);
		this.invoiceNoTextBox.TabIndex = 0;
		// 
		// invoicesTabPage
		// 
		this.invoicesTabPage.ActiveControl = null;
		this.invoicesTabPage.Controls.Add(this.invoiceListView);
		this.invoicesTabPage.KeyTip = null;
		this.invoicesTabPage.Name = "Invoices";
		this.invoicesTabPage.Size = new System.Drawing.Size(1013, 504);
		this.invoicesTabPage.TabIndex = 0;
		this.invoicesTabPage.Text = "Invoices";
		// 
		// invoiceListView
		// 
		this.invoiceListView.BackColor = System.Drawing.Color.Transparent;
		this.invoiceListView.ColTypes = null;
		this.invoiceListView.Columns = null;
		this.invoiceListView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.invoiceListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.invoiceListView.Location = new System.Drawing.Point(0, 0);
		this.invoiceListView.LocTitles = null;
		this.invoiceListView.Name = "lvBrowse";
		this.invoiceListView.ShowContextMenu = false;
		this.invoiceListView.Size = new System.Drawing.Size(1013, 504);
		this.invoiceListView.TabIndex = 17;
		this.invoiceListView.Titles = null;
		// 
		// listViewTabPage
		// 
		this.listViewTabPage.ActiveControl = null;
		this.listViewTabPage.Controls.Add(this.listViewTextBox);
		this.listViewTabPage.KeyTip = null;
		this.listViewTabPage.Name = "listViewTabPage";
		this.listViewTabPage.Size = new System.Drawing.Size(1013, 504);
		this.listViewTabPage.TabIndex = 2;
		this.listViewTabPage.Text = "List View";
		// 
		// listViewTextBox
		// 
		this.listViewTextBox.BackColor = System.Drawing.Color.White;
		this.listViewTextBox.DataType = teldeVex.FieldDataType.DT_TEXT;
		this.listViewTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listViewTextBox.FormatString = "";
		this.listViewTextBox.Label = null;
		this.listViewTextBox.Location = new System.Drawing.Point(0, 0);
		this.listViewTextBox.Mandatory = false;
		this.listViewTextBox.Multiline = true;
		this.listViewTextBox.Name = "listViewTextBox";
		this.listViewTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.listViewTextBox.Size = new System.Drawing.Size(1013, 504);
		this.listViewTextBox.TabIndex = 0;
		// 
		// TmInvoiceForm
		// 
		this.ClientSize = new System.Drawing.Size(1027, 597);
		this.Controls.Add(this.mainTabControl);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TmInvoiceForm";
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = "TMINVOICE";
		this.Load += new System.EventHandler(this.OnFormLoad);
		this.Controls.SetChildIndex(this.mainTabControl, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.itemTabPage.ResumeLayout(false);
		this.itemTabPage.PerformLayout();
		this.matTabPage.ResumeLayout(false);
		this.laborTabPage.ResumeLayout(false);
		this.equipTabPage.ResumeLayout(false);
		this.invoicesTabPage.ResumeLayout(false);
		this.listViewTabPage.ResumeLayout(false);
		this.listViewTabPage.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
