/*
 * Records progress against one subcontract. The user picks a subcontract, the left grid lists its
 * phases, and the right grid shows the cost-type lines of whichever phase row is active. Lines for
 * every phase live together in the in-memory costTypeTable; the right grid is only a filtered view
 * of it, refilled by ShowCostTypes and written back by OnCostTypeCellChange. Line edits roll up
 * into the active phase's current completed cost and then into the footer totals. The inherited
 * screen drives AfterNew, AfterEdit, AfterValidata, AfterSave and BeforeDelete. Two flags,
 * syncCostTypes and loadingPhases, mute the cell-change handlers while code fills the grids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FlexCell;
using garreLix;
using teldeVex;

/// <summary>
/// The class is sealed and not partial, so curtab, screenid, EditDataSource, iMode, pnlBar, New and
/// the Show*Btn flags used here all come from BaseForm.
/// </summary>
public sealed class SubcontractProgressForm : BaseForm
{
	/// <summary>
	/// Holds the cost-type lines of all phases at once, told apart by subphaseid and ctid. Its
	/// column names must match the costTypeGrid column keys, because ShowCostTypes,
	/// OnCostTypeCellChange and AfterSave copy values between the two by name.
	/// </summary>
	private DataTable costTypeTable;

	private IContainer components;
    private Elegant.Ui.TabControl tabControl;
    private Elegant.Ui.TabPage listTabPage;
    private Elegant.Ui.TabPage dataTabPage;
    private Elegant.Ui.TabPage notesTabPage;
    private VALRARIXListView listView;
    private VALRARIXTextBox notesTextBox;
    private DropDownComboBox dropDownComboBox;
    private Elegant.Ui.Button refreshButton;
    private Elegant.Ui.Button deleteButton;
    private RSFlexGrid costTypeGrid;
    private RSFlexGrid phaseGrid;
    private VALRARIXTextBox numberTextBox;
    private VALRARIXDateTimePicker startDatePicker;
    private VALRARIXTextBox budgetTotalTextBox;
    private VALRARIXDateTimePicker entryDatePicker;
    private VALRARIXDateTimePicker finishDatePicker;
    private VALRARIXTextBox completeTotalTextBox;
    private Elegant.Ui.Label finishLabel;
    private VALRARIXTextBox totalTaxTextBox;
    private Elegant.Ui.Label startLabel;
    private VALRARIXTextBox descriptionTextBox;
    private Elegant.Ui.Label methodLabel;
    private Elegant.Ui.Label budgetTotalLabel;
    private Elegant.Ui.Label completeTotalLabel;
    private Elegant.Ui.Label taxLabel;
    private Elegant.Ui.Label descriptionLabel;
    private VALRARIXTextBox addressTextBox;
    public VALRARIXLabel ContractIdLabel;
    private Elegant.Ui.Label documentIdLabel;
    private Elegant.Ui.Label subcontractorLabel;
    private Elegant.Ui.Label numberLabel;
    private VALRARIXCustComboBox subcontractComboBox;
    private VALRARIXLabel subcontractIdLabel;
    private VALRARIXTextBox nameTextBox;

    /// <summary>
    /// When false, OnCostTypeCellChange still applies the unit-column lock rules but returns before
    /// copying the row into costTypeTable or recalculating. ShowCostTypes, LoadSavedCostTypes and
    /// OnRemovePhaseClick clear it while they write cells, so their own writes do not echo back
    /// into the table.
    /// </summary>
    private bool syncCostTypes = true;

    /// <summary>
    /// Starts true, so OnPhaseCellChange returns at once. Only LoadPhases sets it to false. Phase
    /// edits therefore recalculate nothing until a subcontract has been chosen through
    /// OnSubcontractDropDown.
    /// </summary>
    private bool loadingPhases = true;

    /// <summary>
    /// costTypeTable is created here without columns. OnFormLoad adds them through
    /// InitCostTypeTable before anything reads or fills the table.
    /// </summary>
    public SubcontractProgressForm()
	{
		this.InitializeComponent();
		this.costTypeTable = new DataTable();
		this.curtab = new SubcontractProgEntry();
		this.screenid = 84;
		this.EditDataSource = "SubcontractProgEntry";
	}

	/// <summary>
	/// The order matters. The list view is set up first. InitCostTypeTable runs before any load
	/// fills the table, and LoadUnits follows InitCostTypeGrid because it fills the combo of the
	/// unitname column that the grid setup creates.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		// Titles gives a title and a width for each of Columns, the last of which is the id.
		this.listView.Titles = "Entry No,100,Entry Date,100,Total cost,100,Completed cost,100,Comment,200,ID,0";
		// subcontractprogid must stay last here, because SaveDeleteLog reads each selected entry's
		// key from the last subitem of its list row.
		this.listView.Columns = "entryno,entrydate,totalcost,completedcost,notes,subcontractprogid";
		this.listView.ColSeq = "entryno,notes";
		this.listView.Init("SubcontractProgEntry", "compid = " + UserProfile.compid, "subcontractprogid");
		this.New();
		this.ShowPrintBtn = false;
		this.tabControl.SelectFirstTab();
		this.InitCostTypeTable();
		this.InitPhaseGrid();
		this.InitCostTypeGrid();
		this.LoadUnits();
		this.phaseGrid.Cell(1, 1).SetFocus();
	}

	/// <summary>
	/// The column keys added here are the names every other method passes to Cell(row, name).
	/// currcompletecsotstr holds the to-date cost, last plus current. The three zero-width columns
	/// carry ids the user never sees but AfterSave and ShowCostTypes rely on.
	/// </summary>
	private void InitPhaseGrid()
	{
		this.phaseGrid.AddColumn("Code", "code", 70, 15, true, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, true);
		this.phaseGrid.AddColumn("Description", "descr", 130, 50, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, true);
		this.phaseGrid.AddColumn("Budget Amount", "totalcost", RSGColType.currencyCol, 70, 10, false, true);
		this.phaseGrid.AddColumn("Last completed cost", "lastcompletecost", RSGColType.currencyCol, 70, 10, false, true);
		this.phaseGrid.AddColumn("Current completed cost", "currcompletecost", RSGColType.decimalCol, 70, 10, true, true);
		this.phaseGrid.AddColumn("To date", "currcompletecsotstr", RSGColType.currencyCol, 70, 10, false, true);
		this.phaseGrid.AddColumn("% Complete", "percomplete", RSGColType.intCol, 70, 10, true, true);
		this.phaseGrid.AddColumn("subphaseid", "subphaseid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		this.phaseGrid.AddColumn("subcontractprogid", "subcontractprogid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		this.phaseGrid.AddColumn("contractprogphaseid", "contractprogphaseid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		// InitGrid receives the record type and subcontractprogid, the column that links phase
		// rows to the progress entry.
		this.phaseGrid.InitGrid(new SubcontractProgPhases(), "subcontractprogid");
		// Wrapped header text and a 45-pixel header row let the long two-word titles fit in the
		// 70-pixel columns.
		this.phaseGrid.Cell(0, "currcompletecost").WrapText = true;
		this.phaseGrid.Cell(0, "percomplete").WrapText = true;
		this.phaseGrid.Cell(0, "lastcompletecost").WrapText = true;
		this.phaseGrid.Cell(0, "currcompletecsotstr").WrapText = true;
		this.phaseGrid.Row(0).Height = 45;
	}

	/// <summary>
	/// Shows one phase's lines at a time. For lines that are not lsum, currcompletecost holds a
	/// quantity despite its title: it is checked against unitqty and multiplied by unitrates to
	/// give completedcost. For lsum lines the money amount is typed straight into completedcost.
	/// </summary>
	private void InitCostTypeGrid()
	{
		this.costTypeGrid.AddColumn("Cost type code", "code", 70, 15, true, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, true);
		this.costTypeGrid.AddColumn("Description", "descr", RSGColType.stringCol, 130, 50, false, true);
		this.costTypeGrid.AddColumn("Category", "unitdescr", RSGColType.stringCol, 90, 50, false, true);
		this.costTypeGrid.AddColumn("Unit", "unitname", RSGColType.comboCol, 50, 10, false, true);
		this.costTypeGrid.AddColumn("Total Qty", "unitqty", RSGColType.decimalCol, 70, 10, false, true);
		this.costTypeGrid.AddColumn("Unit rate", "unitrates", RSGColType.currencyCol, 60, 10, false, true);
		this.costTypeGrid.AddColumn("Budget Amount ", "totalcost", RSGColType.currencyCol, 70, 10, false, true);
		this.costTypeGrid.AddColumn("Last completed qty", "lastcompleteunits", RSGColType.decimalCol, 70, 10, false, true);
		this.costTypeGrid.AddColumn("Current completed cost", "currcompletecost", RSGColType.decimalCol, 70, 10, false, false);
		this.costTypeGrid.AddColumn("To date ", "currcompostr", RSGColType.decimalCol, 70, 10, false, true);
		this.costTypeGrid.AddColumn("% Complete", "percomplete", RSGColType.intCol, 70, 10, true, true);
		this.costTypeGrid.AddColumn("Current Complete", "completedcost", RSGColType.currencyCol, 70, 10, true, false);
		this.costTypeGrid.AddColumn("ctid", "ctid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		this.costTypeGrid.AddColumn("subphaseid", "subphaseid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		this.costTypeGrid.AddColumn("contractprogphaseid", "contractprogphaseid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		this.costTypeGrid.AddColumn("contractprogcostid", "contractprogcostid", 0, 10, false, CellTypeEnum.Label, MaskEnum.Normal, 2, AlignmentEnum.TopLeft, string.Empty, false);
		// Keyed by contractprogphaseid, the id that ties each line to its saved phase.
		this.costTypeGrid.InitGrid(new SubcontractProgCostTypes(), "contractprogphaseid");
		this.costTypeGrid.Cell(0, "currcompletecost").WrapText = true;
		this.costTypeGrid.Cell(0, "percomplete").WrapText = true;
		this.costTypeGrid.Cell(0, "lastcompleteunits").WrapText = true;
		this.costTypeGrid.Cell(0, "currcompostr").WrapText = true;
		this.costTypeGrid.Cell(0, "completedcost").WrapText = true;
		this.costTypeGrid.Row(0).Height = 45;
	}

	/// <summary>
	/// Must run only once, because DataColumnCollection.Add throws on a duplicate column name.
	/// Values written later as strings, such as "0" or GetString results, are converted to these
	/// column types when assigned to a row.
	/// </summary>
	private void InitCostTypeTable()
	{
		this.costTypeTable.Columns.Add("code", Type.GetType("System.String"));
		this.costTypeTable.Columns.Add("descr", Type.GetType("System.String"));
		this.costTypeTable.Columns.Add("unitdescr", Type.GetType("System.String"));
		this.costTypeTable.Columns.Add("unitqty", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("unitrates", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("totalcost", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("unitname", Type.GetType("System.String"));
		this.costTypeTable.Columns.Add("currcompletecost", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("lastcompleteunits", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("currcompostr", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("percomplete", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("completedcost", Type.GetType("System.Double"));
		this.costTypeTable.Columns.Add("ctid", Type.GetType("System.Int32"));
		this.costTypeTable.Columns.Add("subphaseid", Type.GetType("System.Int32"));
		this.costTypeTable.Columns.Add("contractprogphaseid", Type.GetType("System.Int32"));
		this.costTypeTable.Columns.Add("contractprogcostid", Type.GetType("System.Int32"));
	}

	/// <summary>
	/// Loads only units with utypeid 100001 into the Unit combo. unitqty is left at its default
	/// here, so OnCostTypeComboClick copies only the unit code.
	/// </summary>
	private void LoadUnits()
	{
		QueryCache.GlobalQuery.First();
		DataRow[] unitRows = QueryCache.GlobalQuery.Select("utypeid in (100001)");
		for (int i = 0; i < unitRows.Length; i++)
		{
			ObjStructUnits unit = default(ObjStructUnits);
			unit.unitid = Convert.ToInt32(unitRows[i]["unitid"]);
			unit.unitcode = unitRows[i]["unitname"].ToString();
			// The combo holds ObjStructUnits values. OnCostTypeComboClick casts the selected item
			// back to that struct, so nothing of another type may be added here.
			this.costTypeGrid.ComboBox("unitname").Items.Add(unit);
		}
	}

	/// <summary>
	/// Fills the phase grid with one row per subcontractprogcost record whose contractprogphaseid
	/// equals the argument, ordered by contractprogcostid. Current, to-date and percent start at 0
	/// on every load. loadingPhases stays true throughout, so OnPhaseCellChange ignores these
	/// writes. With no matching records, the grid rows are left as they were.
	/// </summary>
	private void LoadPhases(int contractprogphaseid)
	{
		this.loadingPhases = true;
		this.phaseGrid.Cell(1, 0).SetFocus();
		string text = "SELECT * FROM subcontractprogcost WHERE contractprogphaseid = " + contractprogphaseid + " AND deleted = 0 ORDER BY contractprogcostid";
		SQLQuery phaseQuery = new SQLQuery(text, false);
		if (phaseQuery.Count > 0)
		{
			// Row 0 is the header, so N records need N + 1 rows and are written to rows 1 to N.
			this.phaseGrid.Rows = phaseQuery.Count + 1;
			for (int i = 1; i <= phaseQuery.Count; i++)
			{
				this.phaseGrid.Cell(i, "code").Text = phaseQuery.GetString("code");
				this.phaseGrid.Cell(i, "descr").Text = phaseQuery.GetString("descr");
				this.phaseGrid.Cell(i, "totalcost").Text = phaseQuery.GetString("totalcost");
				this.phaseGrid.Cell(i, "subphaseid").Text = phaseQuery.GetString("subphaseid");
				this.phaseGrid.Cell(i, "currcompletecost").Text = "0";
				this.phaseGrid.Cell(i, "currcompletecsotstr").Text = "0";
				this.phaseGrid.Cell(i, "percomplete").Text = "0";
				// A second query per row finds the last completed cost of the same subphaseid
				// within the same contractprogphaseid.
				SQLQuery lastQuery = new SQLQuery(false);
				lastQuery.Execute(string.Concat(new object[]
				{
					"SELECT completedcost ,contractprogphaseid FROM subcontractprogcost WHERE contractprogphaseid = ",
					contractprogphaseid,
					" AND deleted=0 AND subphaseid = ",
					phaseQuery.GetInt32("subphaseid")
				}), null);
				if (lastQuery.Count > 0)
				{
					// With several matches, each pass overwrites the cell, so the last one wins.
					// For example, matches of 100 and then 250 leave 250.
					for (int j = 1; j <= lastQuery.Count; j++)
					{
						this.phaseGrid.Cell(i, "lastcompletecost").Text = lastQuery.GetString("completedcost");
						lastQuery.Next();
					}
				}
				else
				{
					this.phaseGrid.Cell(i, "lastcompletecost").Text = "0";
				}
				// Advances the outer cursor. The GetString calls above always read the current
				// record, so every row depends on this step.
				phaseQuery.Next();
			}
		}
		this.loadingPhases = false;
	}

	/// <summary>
	/// Rebuilds costTypeTable from scratch for all phases of the given id, which is used as the
	/// contractprogphaseid filter, and then shows only the active phase's lines.
	/// contractprogphaseid and contractprogcostid are not set here and stay DBNull. In AfterSave,
	/// int.TryParse of an empty string fails, costId stays 0, and each row takes the Save path as a
	/// new record.
	/// </summary>
	private void LoadCostTypes(int subcontractId)
	{
		SQLQuery costQuery = new SQLQuery(false);
		costQuery.Execute("select * from subcontractprogcost where contractprogphaseid=" + subcontractId + " and deleted = 0 order by contractprogcostid", null);
		this.costTypeTable.Clear();
		for (int i = 1; i <= costQuery.Count; i++)
		{
			DataRow dataRow = this.costTypeTable.NewRow();
			dataRow["code"] = costQuery.GetString("code");
			dataRow["descr"] = costQuery.GetString("descr");
			dataRow["unitdescr"] = costQuery.GetString("unitdescr");
			dataRow["unitname"] = costQuery.GetString("unitname");
			// The stored totalunits becomes the line's unitqty. The string is converted by the
			// Double column.
			dataRow["unitqty"] = costQuery.GetString("totalunits");
			dataRow["unitrates"] = costQuery.GetDouble("unitrates");
			dataRow["totalcost"] = costQuery.GetDouble("totalcost");
			// A new progress entry starts every line with no current progress. Only the last
			// completed quantity is carried over, by the query below.
			dataRow["currcompletecost"] = "0";
			dataRow["currcompostr"] = "0";
			dataRow["percomplete"] = "0";
			dataRow["completedcost"] = "0";
			dataRow["subphaseid"] = costQuery.GetString("subphaseid");
			dataRow["ctid"] = costQuery.GetString("ctid");
			SQLQuery lastQuery = new SQLQuery(false);
			lastQuery.Execute(string.Concat(new object[]
			{
				"SELECT lastcompleteunits FROM subcontractprogcost WHERE contractprogphaseid = ",
				subcontractId,
				" AND deleted=0 AND subphaseid = ",
				costQuery.GetInt32("subphaseid"),
				" and ctid=",
				costQuery.GetInt32("ctid")
			}), null);
			if (lastQuery.Count > 0)
			{
				// As in LoadPhases, when several records match, the last one's lastcompleteunits
				// is kept.
				for (int j = 1; j <= lastQuery.Count; j++)
				{
					dataRow["lastcompleteunits"] = lastQuery.GetDouble("lastcompleteunits");
					lastQuery.Next();
				}
			}
			else
			{
				dataRow["lastcompleteunits"] = "0";
			}
			this.costTypeTable.Rows.Add(dataRow);
			costQuery.Next();
		}
		// LoadPhases left the active cell on row 1, so ShowCostTypes shows the lines of the first
		// phase.
		if (this.costTypeTable.Rows.Count > 0)
		{
			this.ShowCostTypes();
		}
	}

	/// <summary>
	/// Filters costTypeTable by the subphaseid of the active phase row and rewrites the whole cost
	/// grid from the matches. Grid row i shows array item i - 1, because row 0 is the header. With
	/// no matches, New resets the grid. syncCostTypes is off during the writes, so the CellChange
	/// handler does not copy half-filled rows back into the table.
	/// </summary>
	private void ShowCostTypes()
	{
		int subphaseId = this.phaseGrid.Cell(this.phaseGrid.ActiveCell.Row, "subphaseid").IntegerValue;
		this.syncCostTypes = false;
		DataRow[] rows = this.costTypeTable.Select("subphaseid=" + subphaseId.ToString());
		this.costTypeGrid.Rows = rows.Length + 1;
		if (rows.Length == 0)
		{
			this.costTypeGrid.New();
		}
		for (int i = 1; i <= rows.Length; i++)
		{
			this.costTypeGrid.Cell(i, "code").Text = rows[i - 1]["code"].ToString();
			this.costTypeGrid.Cell(i, "descr").Text = rows[i - 1]["descr"].ToString();
			this.costTypeGrid.Cell(i, "unitdescr").Text = rows[i - 1]["unitdescr"].ToString();
			this.costTypeGrid.Cell(i, "unitname").Text = rows[i - 1]["unitname"].ToString();
			this.costTypeGrid.Cell(i, "unitqty").Text = rows[i - 1]["unitqty"].ToString();
			this.costTypeGrid.Cell(i, "unitrates").Text = rows[i - 1]["unitrates"].ToString();
			this.costTypeGrid.Cell(i, "totalcost").Text = rows[i - 1]["totalcost"].ToString();
			this.costTypeGrid.Cell(i, "currcompletecost").Text = rows[i - 1]["currcompletecost"].ToString();
			this.costTypeGrid.Cell(i, "lastcompleteunits").Text = rows[i - 1]["lastcompleteunits"].ToString();
			this.costTypeGrid.Cell(i, "currcompostr").Text = rows[i - 1]["currcompostr"].ToString();
			this.costTypeGrid.Cell(i, "percomplete").Text = rows[i - 1]["percomplete"].ToString();
			this.costTypeGrid.Cell(i, "completedcost").Text = rows[i - 1]["completedcost"].ToString();
			this.costTypeGrid.Cell(i, "ctid").Text = rows[i - 1]["ctid"].ToString();
			this.costTypeGrid.Cell(i, "subphaseid").Text = rows[i - 1]["subphaseid"].ToString();
			this.costTypeGrid.Cell(i, "contractprogphaseid").Text = rows[i - 1]["contractprogphaseid"].ToString();
			this.costTypeGrid.Cell(i, "contractprogcostid").Text = rows[i - 1]["contractprogcostid"].ToString();
		}
		this.syncCostTypes = true;
	}

	/// <summary>
	/// ShowList returns null when nothing is chosen, and then nothing changes; otherwise only the
	/// first selected row is used. The subcontract's taxgid is shown in ContractIdLabel. LoadPhases
	/// must run before LoadCostTypes, because ShowCostTypes reads the active phase row that
	/// LoadPhases sets. Both receive the subcontract id as their contractprogphaseid filter.
	/// </summary>
	private void OnSubcontractDropDown(object sender)
	{
		DataRow[] selected = SubcontractEntry.ShowList(this.subcontractComboBox, new int?(0), "deleted = 0");
		if (selected != null)
		{
			this.subcontractComboBox.Text = selected[0]["Number"].ToString();
			this.subcontractIdLabel.Text = selected[0]["subcontractid"].ToString();
			this.startDatePicker.Value = Convert.ToDateTime(selected[0]["Start"]);
			this.finishDatePicker.Value = Convert.ToDateTime(selected[0]["Finish"]);
			SQLQuery subcontractQuery = new SQLQuery(false);
			subcontractQuery.Execute("select name,address,descr,taxgid from subcontract where subcontractid = " + this.subcontractIdLabel.IntegerValue, null);
			this.nameTextBox.Text = subcontractQuery.GetString("name");
			this.addressTextBox.Text = subcontractQuery.GetString("address");
			this.descriptionTextBox.Text = subcontractQuery.GetString("descr");
			this.ContractIdLabel.Text = subcontractQuery.GetString("taxgid");
			int subcontractId = this.subcontractIdLabel.IntegerValue;
			this.LoadPhases(subcontractId);
			this.LoadCostTypes(subcontractId);
		}
	}

	/// <summary>
	/// Acts only on the unitname column when an item is selected; -1 means none. The cell keeps the
	/// unit code text, which OnCostTypeCellChange compares with "lsum".
	/// </summary>
	private void OnCostTypeComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
	{
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("unitname") && this.costTypeGrid.ComboBox("unitname").SelectedIndex != -1)
		{
			ObjStructUnits objStructUnits = (ObjStructUnits)this.costTypeGrid.ComboBox("unitname").Items[this.costTypeGrid.ComboBox("unitname").SelectedIndex];
			int row = this.costTypeGrid.ActiveCell.Row;
			this.costTypeGrid.Cell(row, "unitname").Text = objStructUnits.unitcode;
		}
	}

	/// <summary>
	/// Keeps a line and costTypeTable in step and recalculates the line. The steps run in a fixed
	/// order: lock rules, sync guard, copy into the table, the recalculations, and the roll-up into
	/// the phase row. The recalculation branches test ActiveCell.Col, not e.Col. Which formulas run
	/// therefore depends on where the cursor is, not on which cell raised the event.
	/// </summary>
	private void OnCostTypeCellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
	{
		if (e.Row == 0)
		{
			return;
		}
		// An lsum line is entered as a money amount: quantity and completedcost are open, while
		// unitrates is forced to 0 and locked and currcompletecost is locked. Other units take a
		// rate and a current quantity, and completedcost is locked because it is computed. Both
		// branches reset unitrates to 0.
		if (e.Col == this.costTypeGrid.IndexOf("unitname"))
		{
			if (this.costTypeGrid.Cell(e.Row, "unitname").Text == "lsum")
			{
				this.costTypeGrid.Cell(e.Row, "unitqty").Locked = false;
				this.costTypeGrid.Cell(e.Row, "unitrates").Locked = true;
				this.costTypeGrid.Cell(e.Row, "unitrates").Text = "0";
				this.costTypeGrid.Cell(e.Row, "currcompletecost").Locked = true;
				this.costTypeGrid.Cell(e.Row, "completedcost").Locked = false;
			}
			else
			{
				this.costTypeGrid.Cell(e.Row, "unitqty").Locked = true;
				this.costTypeGrid.Cell(e.Row, "unitrates").Locked = false;
				this.costTypeGrid.Cell(e.Row, "unitrates").Text = "0";
				this.costTypeGrid.Cell(e.Row, "currcompletecost").Locked = false;
				this.costTypeGrid.Cell(e.Row, "completedcost").Locked = true;
			}
		}
		if (!this.syncCostTypes)
		{
			return;
		}
		int row = e.Row;
		int subphaseId = this.phaseGrid.Cell(this.phaseGrid.ActiveCell.Row, "subphaseid").IntegerValue;
		int ctid = this.costTypeGrid.Cell(row, "ctid").IntegerValue;
		// A row with ctid 0 has no cost type yet, so nothing is stored for it.
		if (this.syncCostTypes && ctid == 0)
		{
			return;
		}
		// Updates the first table row with the same subphaseid and ctid, or adds a new one after
		// filling it. The copy is made before the recalculations below, so the table holds the
		// values as they stood before them.
		DataRow[] rows = this.costTypeTable.Select("subphaseid=" + subphaseId + " and ctid=" + ctid);
		DataRow dataRow = null;
		if (rows.Length == 0)
		{
			dataRow = this.costTypeTable.NewRow();
		}
		else
		{
			dataRow = rows[0];
		}
		dataRow["code"] = this.costTypeGrid.Cell(row, "code").Text;
		dataRow["descr"] = this.costTypeGrid.Cell(row, "descr").Text;
		dataRow["unitdescr"] = this.costTypeGrid.Cell(row, "unitdescr").Text;
		dataRow["unitname"] = this.costTypeGrid.Cell(row, "unitname").Text;
		dataRow["unitqty"] = this.costTypeGrid.Cell(row, "unitqty").DoubleValue;
		dataRow["unitrates"] = this.costTypeGrid.Cell(row, "unitrates").DoubleValue;
		dataRow["totalcost"] = this.costTypeGrid.Cell(row, "totalcost").DoubleValue;
		dataRow["currcompletecost"] = this.costTypeGrid.Cell(row, "currcompletecost").DoubleValue;
		dataRow["percomplete"] = this.costTypeGrid.Cell(row, "percomplete").DoubleValue;
		dataRow["completedcost"] = this.costTypeGrid.Cell(row, "completedcost").DoubleValue;
		dataRow["lastcompleteunits"] = this.costTypeGrid.Cell(row, "lastcompleteunits").DoubleValue;
		dataRow["currcompostr"] = this.costTypeGrid.Cell(row, "currcompostr").DoubleValue;
		// subphaseid comes from the active phase row, not from the line's own hidden cell, so the
		// line is filed under the phase being shown.
		dataRow["subphaseid"] = subphaseId;
		dataRow["ctid"] = ctid;
		dataRow["contractprogphaseid"] = this.costTypeGrid.Cell(row, "contractprogphaseid").IntegerValue;
		dataRow["contractprogcostid"] = this.costTypeGrid.Cell(row, "contractprogcostid").IntegerValue;
        if (rows.Length == 0)
		{
			this.costTypeTable.Rows.Add(dataRow);
		}
		double lastComplete = this.costTypeGrid.Cell(e.Row, "lastcompleteunits").DoubleValue;
		double totalQty = this.costTypeGrid.Cell(row, "unitqty").DoubleValue;
		double currentComplete = this.costTypeGrid.Cell(row, "currcompletecost").DoubleValue;
		double percentComplete = this.costTypeGrid.Cell(row, "percomplete").DoubleValue;
		// Rejects a current quantity that would take the to-date total past the total quantity.
		// With a total of 100 and 60 already done, entering 50 gives 110, so the user is warned
		// and the cell is reset to 0.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("currcompletecost") && currentComplete + lastComplete > totalQty)
		{
			Msg.Warning("The completed qty exceeds than the Total qty");
			this.costTypeGrid.Cell(this.costTypeGrid.ActiveCell.Row, "currcompletecost").Text = "0";
			return;
		}
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("unitqty") || this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("currcompletecost"))
		{
			// Percent is (last + current) × 100 / total. For example, 20 last and 30 current of
			// 200 gives 25. A total of 0 does not throw in double arithmetic; it gives Infinity,
			// or NaN when nothing is done.
			if (currentComplete >= 0.0)
			{
				double toDate = lastComplete + currentComplete;
				double percent = toDate * 100.0 / totalQty;
				this.costTypeGrid.Cell(row, "percomplete").Text = percent.ToString();
			}
		}
		// percentComplete was read before the branch above wrote a new value, so this check and
		// the next branch use the cell value from before this event.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("percomplete") && percentComplete > 100.0)
		{
			Msg.Warning("% Complete should not be greater than 100");
			this.costTypeGrid.Cell(this.costTypeGrid.ActiveCell.Row, "percomplete").Text = "0";
			return;
		}
		// The reverse of the percent formula gives the current quantity: percent × total / 100 −
		// last. For example, 40% of 200 with 20 already done gives 60.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("unitqty") || this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("percomplete"))
		{
			if (percentComplete > 0.0)
			{
				double current = percentComplete * totalQty / 100.0 - lastComplete;
				this.costTypeGrid.Cell(row, "currcompletecost").Text = current.ToString();
			}
		}
		// completedcost is unit rate × current quantity. For example, a rate of 12.5 and 8 units
		// give 100.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("unitrates") || this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("currcompletecost"))
		{
			double unitRate = this.costTypeGrid.Cell(row, "unitrates").DoubleValue;
			double quantity = this.costTypeGrid.Cell(row, "currcompletecost").DoubleValue;
			double completedCost = 0.0;
			completedCost = unitRate * quantity;
			this.costTypeGrid.Cell(row, "completedcost").Text = completedCost.ToString();
		}
		// To date is current plus last. For example, 30 plus 20 gives 50.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("currcompletecost") || this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("lastcompleteunits") || this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("percomplete"))
		{
			this.costTypeGrid.Cell(row, "currcompostr").Text = (this.costTypeGrid.Cell(row, "currcompletecost").DoubleValue + this.costTypeGrid.Cell(row, "lastcompleteunits").DoubleValue).ToString();
		}
		// Used only for lsum lines. Completed and total cost are compared as integers, and the
		// percent follows from them: 300 of 1200 gives 25. A larger completed cost is rejected and
		// reset to 0.
		if (this.costTypeGrid.ActiveCell.Col == this.costTypeGrid.IndexOf("completedcost"))
		{
			int completed = this.costTypeGrid.Cell(this.costTypeGrid.ActiveCell.Row, "completedcost").IntegerValue;
			int total = this.costTypeGrid.Cell(this.costTypeGrid.ActiveCell.Row, "totalcost").IntegerValue;
			if (this.costTypeGrid.Cell(e.Row, "unitname").Text == "lsum")
			{
				if (completed > total)
				{
					Msg.Warning("The completed cost is greater than total cost");
					this.costTypeGrid.Cell(this.costTypeGrid.ActiveCell.Row, "completedcost").Text = "0";
					return;
				}
				double percent = 0.0;
				percent = (double)completed / (double)total * 100.0;
				this.costTypeGrid.Cell(row, "percomplete").Text = percent.ToString();
			}
		}
		// Rolls this phase's completedcost total up into the active phase row.
		this.UpdatePhaseCompletedCost();
	}

	/// <summary>
	/// Unlike the cost-type handler, the branches here test e.Col, the changed column. The handler
	/// returns at once for the header row and while loadingPhases is set.
	/// </summary>
	private void OnPhaseCellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
	{
        if (this.phaseGrid.ActiveCell.Row == 0)
        {
            return;
        }
        if (this.loadingPhases)
        {
            return;
        }
        int row = this.phaseGrid.ActiveCell.Row;
        double totalCost = this.phaseGrid.Cell(row, "totalcost").DoubleValue;

        if (e.Col == this.phaseGrid.IndexOf("currcompletecost") || e.Col == this.phaseGrid.IndexOf("lastcompletecost"))
        {
            // To date is current plus last. For example, 300 plus 200 gives 500.
            this.phaseGrid.Cell(row, "currcompletecsotstr").Text = (this.phaseGrid.Cell(row, "currcompletecost").DoubleValue + this.phaseGrid.Cell(row, "lastcompletecost").DoubleValue).ToString();
        }

        if (e.Col == this.phaseGrid.IndexOf("currcompletecost"))
        {
            double currentCost = this.phaseGrid.Cell(row, "currcompletecost").DoubleValue;
            double toDateCost = this.phaseGrid.Cell(row, "currcompletecsotstr").DoubleValue;
            // Only the current cost is compared with the budget here. AfterValidata later also
            // subtracts the last completed cost.
            if (currentCost > totalCost)
            {
                Msg.Warning("The completed cost is greater than total cost");
                this.phaseGrid.Cell(row, "currcompletecost").Text = string.Empty;
                return;
            }
            // Percent is to-date / budget × 100. For example, 500 of 1000 gives 50.
            double percent = toDateCost / totalCost * 100.0;
            this.phaseGrid.Cell(row, "percomplete").Text = percent.ToString();
        }

        double percentComplete = this.phaseGrid.Cell(row, "percomplete").DoubleValue;
        if (e.Col == this.phaseGrid.IndexOf("percomplete") && percentComplete > 100.0)
        {
            Msg.Warning("% Complete should not be greater than 100");
            this.phaseGrid.Cell(row, "percomplete").Text = string.Empty;
            return;
        }
        // An entered percent sets the current cost to percent × budget / 100, without taking off
        // the last cost. For example, 40% of 1000 gives 400.
        if (e.Col == this.phaseGrid.IndexOf("percomplete") && percentComplete > 0.0)
        {
            double current = percentComplete * totalCost / 100.0;
            this.phaseGrid.Cell(row, "currcompletecost").Text = current.ToString();
        }

        // The totals are refreshed first. UpdatePhaseCompletedCost runs last and sets the active
        // row's currcompletecost to the sum of its lines' completedcost.
        this.UpdateBudgetTotal();
        this.UpdateCompleteTotal();
        this.UpdatePhaseCompletedCost();
    }

	/// <summary>
	/// Any click re-filters the cost grid to the clicked phase; no edit is needed.
	/// </summary>
	private void OnPhaseGridClick(object sender, EventArgs e)
	{
		this.ShowCostTypes();
	}

	/// <summary>
	/// Wired to refreshButton, which is captioned "Delete". The phase's lines leave costTypeTable
	/// first, with sync off while the cost grid is reset. The grid row is then deleted, the totals
	/// are refreshed, and the lines of whatever row becomes active are shown and summed.
	/// </summary>
	private void OnRemovePhaseClick(object sender, EventArgs e)
	{
		if (this.phaseGrid.ActiveCell.Row == 0)
		{
			return;
		}
		int subphaseId = this.phaseGrid.Cell(this.phaseGrid.ActiveCell.Row, "subphaseid").IntegerValue;
		DataRow[] rows = this.costTypeTable.Select("subphaseid=" + subphaseId.ToString());
		if (rows.Length > 0)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				this.costTypeTable.Rows.Remove(rows[i]);
			}
			this.syncCostTypes = false;
			this.costTypeGrid.New();
			this.syncCostTypes = true;
		}
		this.phaseGrid.DeleteRow(this.phaseGrid.ActiveCell.Row, 0);
		this.UpdateBudgetTotal();
		this.UpdateCompleteTotal();
		this.ShowCostTypes();
		this.UpdatePhaseCompletedCost();
	}

	/// <summary>
	/// Table rows are matched by the subphaseid and ctid read from the line's own hidden cells.
	/// This method does not call UpdatePhaseCompletedCost or the total updates.
	/// </summary>
	private void OnDeleteCostTypeClick(object sender, EventArgs e)
	{
		if (this.costTypeGrid.ActiveCell.Row == 0)
		{
			Msg.Warning("Please select a row that you need to delete");
			return;
		}
		int row = this.costTypeGrid.ActiveCell.Row;
		int subphaseId = this.costTypeGrid.Cell(row, "subphaseid").IntegerValue;
		int ctid = this.costTypeGrid.Cell(row, "ctid").IntegerValue;
		DataRow[] rows = this.costTypeTable.Select("subphaseid=" + subphaseId + " and ctid=" + ctid);
		if (rows.Length > 0)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				this.costTypeTable.Rows.Remove(rows[i]);
			}
		}
		this.costTypeGrid.DeleteRow(row, 0);
	}

	/// <summary>
	/// Saves each phase row that passes IsValidRow and then the costTypeTable lines filed under
	/// that phase. One record object of each type is reused and reset by Open or New on each pass.
	/// In the phase record, the current cost goes to completeunits and the to-date cost goes to
	/// currcompletecost.
	/// </summary>
	public void AfterSave()
	{
		SubcontractProgPhases subcontractProgPhases = new SubcontractProgPhases();
		SubcontractProgCostTypes subcontractProgCostTypes = new SubcontractProgCostTypes();
		for (int i = 1; i < this.phaseGrid.Rows; i++)
		{
			if (this.phaseGrid.IsValidRow(i, false, false))
			{
				int phaseId = this.phaseGrid.Cell(i, "contractprogphaseid").IntegerValue;
				// Exists decides between Open and New, but whether Update or Save runs depends on
				// the grid's contractprogphaseid cell being nonzero.
				if (subcontractProgPhases.Exists("contractprogphaseid=" + phaseId))
				{
					subcontractProgPhases.Open(phaseId);
				}
				else
				{
					subcontractProgPhases.New(string.Empty);
				}
				subcontractProgPhases.phasecode = this.phaseGrid.Cell(i, "code").Text;
				subcontractProgPhases.phasedesc = this.phaseGrid.Cell(i, "descr").Text;
				subcontractProgPhases.totalcost = this.phaseGrid.Cell(i, "totalcost").DoubleValue;
				subcontractProgPhases.completeunits = this.phaseGrid.Cell(i, "currcompletecost").DoubleValue;
				subcontractProgPhases.lastcompletecost = this.phaseGrid.Cell(i, "lastcompletecost").DoubleValue;
				subcontractProgPhases.currcompletecost = this.phaseGrid.Cell(i, "currcompletecsotstr").DoubleValue;
				subcontractProgPhases.percomplete = this.phaseGrid.Cell(i, "percomplete").DoubleValue;
				subcontractProgPhases.phaseid = this.phaseGrid.Cell(i, "subphaseid").IntegerValue;
				subcontractProgPhases.subcontractprogid = this.curtab.ID;
				if (phaseId != 0)
				{
					subcontractProgPhases.Update(UserProfile.userid);
					if (UserProfile.isauditable == 1)
					{
						Hashtable auditData = this.phaseGrid.GetAuditData(i, null);
						if (auditData != null)
						{
							subcontractProgPhases.SaveAuditLog("UPDATE", UserProfile.userid, auditData, subcontractProgPhases.ID, this.curtab.ID);
						}
					}
				}
				else
				{
					subcontractProgPhases.Save(UserProfile.userid);
					if (UserProfile.isauditable == 1)
					{
						subcontractProgPhases.SaveAuditLog("INSERT", UserProfile.userid, null, subcontractProgPhases.ID, 0);
					}
				}
				// After Update or Save, phaseId becomes the saved record's ID. Lines of a newly
				// inserted phase therefore link to its new ID.
				phaseId = subcontractProgPhases.ID;
				// Lines are matched by the phase's subphaseid, the same key OnCostTypeCellChange
				// files them under.
				DataRow[] costRows = this.costTypeTable.Select("subphaseid=" + subcontractProgPhases.phaseid);
				for (int j = 1; j <= costRows.Length; j++)
				{
                    int costId = 0;
					// DBNull or text that does not parse leaves costId at 0, which sends the line
					// down the Save path as a new record.
					int.TryParse(costRows[j - 1]["contractprogcostid"].ToString(), out costId);
                    if (subcontractProgCostTypes.Exists("contractprogcostid=" + costId))
                    {
						subcontractProgCostTypes.Open(costId);
					}
					else
					{
						subcontractProgCostTypes.New(string.Empty);
					}
					subcontractProgCostTypes.ctcode = costRows[j - 1]["code"].ToString();
					subcontractProgCostTypes.ctdesc = costRows[j - 1]["descr"].ToString();
					subcontractProgCostTypes.ctcatname = costRows[j - 1]["unitdescr"].ToString();
					subcontractProgCostTypes.unitcode = costRows[j - 1]["unitname"].ToString();
					subcontractProgCostTypes.totalunits = Convert.ToDouble(costRows[j - 1]["unitqty"]);
					subcontractProgCostTypes.unitcost = Convert.ToDouble(costRows[j - 1]["unitrates"]);
					subcontractProgCostTypes.totalcost = Convert.ToDouble(costRows[j - 1]["totalcost"]);
					subcontractProgCostTypes.lastcompleteunits = Convert.ToDouble(costRows[j - 1]["lastcompleteunits"]);
					subcontractProgCostTypes.completedcost = Convert.ToDouble(costRows[j - 1]["completedcost"]);
					// currcompostr, the to-date value, is saved as currcompletedcost.
					// currcompletecost, the current quantity, is saved as completeunits.
					subcontractProgCostTypes.currcompletedcost = Convert.ToDouble(costRows[j - 1]["currcompostr"]);
                    double completeUnits = 0.0;
					double.TryParse(costRows[j - 1]["currcompletecost"].ToString(), out completeUnits);
					subcontractProgCostTypes.completeunits = completeUnits;
                    double percentComplete = 0.0;
					double.TryParse(costRows[j - 1]["percomplete"].ToString(), out percentComplete);
					subcontractProgCostTypes.percomplete = percentComplete;
					subcontractProgCostTypes.ctid = Convert.ToInt32(costRows[j - 1]["ctid"]);
					subcontractProgCostTypes.phaseid = Convert.ToInt32(costRows[j - 1]["subphaseid"]);
					subcontractProgCostTypes.contractprogphaseid = phaseId;
					if (costId != 0)
					{
						subcontractProgCostTypes.Update(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							// GetAuditData compares grid row j with the table row. Only a
							// non-empty result is logged as an update.
							Hashtable costAuditData = this.costTypeGrid.GetAuditData(j, costRows[j - 1]);
							if (costAuditData != null && costAuditData.Count > 0)
							{
								subcontractProgCostTypes.SaveAuditLog("UPDATE", UserProfile.userid, costAuditData, subcontractProgCostTypes.ID, this.curtab.ID);
							}
						}
					}
					else
					{
						subcontractProgCostTypes.Save(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							subcontractProgCostTypes.SaveAuditLog("INSERT", UserProfile.userid, null, subcontractProgCostTypes.ID, 0);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Refills the header text fields from the subcontract that the opened entry points to, then
	/// loads the saved phases and rebuilds costTypeTable from them.
	/// </summary>
	public void AfterEdit()
	{
		int forgid = 0;
		SubcontractProgEntry subcontractProgEntry = new SubcontractProgEntry();
		subcontractProgEntry.Open(this.curtab.ID);
		forgid = subcontractProgEntry.subcontractid;
		SQLQuery subcontractQuery = new SQLQuery(false);
		subcontractQuery.Execute("select * from subcontract where subcontractid=" + forgid, null);
		this.nameTextBox.Text = subcontractQuery.GetString("name");
		this.addressTextBox.Text = subcontractQuery.GetString("address");
		this.descriptionTextBox.Text = subcontractQuery.GetString("descr");
		this.phaseGrid.Edit(this.curtab.ID, string.Empty, string.Empty, false);
		this.LoadSavedCostTypes();
		this.phaseGrid.Cell(1, 1).SetFocus();
	}

	/// <summary>
	/// Returns when the phase grid has only its header row. Otherwise it rebuilds costTypeTable
	/// from the subcontractprogphase rows of this entry. The same rows go to
	/// costTypeGrid.edittable, which is kept as a DataTable.
	/// </summary>
	private void LoadSavedCostTypes()
	{
		if (this.phaseGrid.Rows == 1)
		{
			return;
		}
		this.phaseGrid.Cell(1, 0).SetFocus();
		this.syncCostTypes = false;
		string text = "SELECT * FROM subcontractprogphase WHERE subcontractprogid = " + this.curtab.ID + " AND deleted = 0 ORDER BY subphaseid";
		SQLQuery costQuery = new SQLQuery(text, false);
		DataTable dataTable = SQLQuery.GetTable(text, null);
		this.costTypeGrid.edittable = dataTable;
		this.costTypeTable.Clear();
		for (int i = 1; i <= costQuery.Count; i++)
		{
			DataRow dataRow = this.costTypeTable.NewRow();
			dataRow["code"] = costQuery.GetString("code");
			dataRow["descr"] = costQuery.GetString("descr");
			dataRow["unitdescr"] = costQuery.GetString("unitdescr");
			dataRow["unitname"] = costQuery.GetString("unitname");
			dataRow["unitqty"] = costQuery.GetDouble("unitqty");
			dataRow["unitrates"] = costQuery.GetDouble("unitrates");
			dataRow["totalcost"] = costQuery.GetDouble("totalcost");
			dataRow["currcompletecost"] = costQuery.GetDouble("currcompletecost");
			// The last completed units come from the subcontractprogcost record matched by this
			// row's taxgid, subphaseid, ctid and contractprogcostid.
			SQLQuery lastQuery = new SQLQuery(string.Concat(new object[]
			{
				"select lastcompleteunits from subcontractprogcost where contractprogphaseid = ",
				costQuery.GetInt32("taxgid"),
				" AND deleted=0 AND subphaseid = ",
				costQuery.GetInt32("subphaseid"),
				" and ctid=",
				costQuery.GetInt32("ctid"),
				" and contractprogcostid=",
				costQuery.GetInt32("contractprogcostid")
			}), false);
			dataRow["lastcompleteunits"] = lastQuery.GetDouble("lastcompleteunits");
			// The to-date value is recomputed rather than read: stored current plus last.
			dataRow["currcompostr"] = costQuery.GetDouble("currcompletecost") + lastQuery.GetDouble("lastcompleteunits");
			// lsum lines keep their stored currcomp as the percent. Other lines recompute it as
			// (current + last) / unitqty × 100; for example, 30 plus 20 over 200 gives 25.
			if (costQuery.GetString("unitname") == "lsum")
			{
				dataRow["percomplete"] = costQuery.GetDouble("currcomp");
			}
			else
			{
				dataRow["percomplete"] = (costQuery.GetDouble("currcompletecost") + lastQuery.GetDouble("lastcompleteunits")) / costQuery.GetDouble("unitqty") * 100.0;
			}
			dataRow["completedcost"] = costQuery.GetDouble("completedcost");
			dataRow["ctid"] = costQuery.GetString("ctid");
			dataRow["subphaseid"] = costQuery.GetString("subphaseid");
			dataRow["contractprogphaseid"] = costQuery.GetString("contractprogphaseid");
			dataRow["contractprogcostid"] = costQuery.GetString("contractprogcostid");
			this.costTypeTable.Rows.Add(dataRow);
			costQuery.Next();
		}
		if (this.costTypeTable.Rows.Count > 0)
		{
			this.ShowCostTypes();
		}
		// ShowCostTypes turns sync back on by itself, so this line matters when no rows were
		// loaded and ShowCostTypes was not called.
		this.syncCostTypes = true;
	}

	/// <summary>
	/// Resets both grids and the table for a new entry. With auto-numbering, a number is drawn now.
	/// Otherwise documentid is 0 and the number box takes a typed number.
	/// </summary>
	public void AfterNew()
	{
		this.phaseGrid.New();
        this.costTypeGrid.New();
        this.costTypeGrid.Cell(1, 2).Text = "0";
        this.syncCostTypes = true;
		// Clears the lines of the previous entry so that AfterSave, which reads this table, does
		// not save them with the new one.
		this.costTypeTable.Rows.Clear();
		if (Document.IsAuto("SUBPROG"))
		{
			int documentid = 0;
			this.numberTextBox.Text = Document.NewID("SUBPROG", ref documentid, string.Empty, true);
			this.curtab.SetValue("documentid", documentid);
		}
		else
		{
			this.numberTextBox.ReadOnly = false;
			this.curtab.SetValue("documentid", 0);
		}
		this.phaseGrid.Cell(1, 1).SetFocus();
	}

	/// <summary>
	/// Checks run in order, and the first failure warns once and returns false: dates, both grids,
	/// ValidateCostTypes, each phase's budget, and the subcontract's status. Each phase's current
	/// cost must not exceed budget minus last; for example, a budget of 1000 with 700 done allows
	/// at most 300.
	/// </summary>
	public bool AfterValidata()
	{
        if (this.finishDatePicker.Value < this.startDatePicker.Value)
        {
            Msg.Warning("Finish date is less than start date");
            return false;
        }
        if (!this.phaseGrid.Validata(true))
		{
			return false;
		}
		if (!this.costTypeGrid.Validata(true))
		{
			return false;
		}
		if (!this.ValidateCostTypes())
		{
			return false;
		}
		for (int i = 1; i < this.phaseGrid.Rows; i++)
		{
			if (this.phaseGrid.Cell(i, "currcompletecost").DoubleValue > this.phaseGrid.Cell(i, "totalcost").DoubleValue - this.phaseGrid.Cell(i, "lastcompletecost").DoubleValue)
			{
				Msg.Warning("Complete cost is greater than subcontract total cost");
				return false;
			}
		}
		SQLQuery subcontractQuery = new SQLQuery("SELECT * FROM subcontract WHERE deleted=0 and subcontractid = " + this.subcontractIdLabel.IntegerValue, false);
		// With no matching subcontract row the closed check passes.
		if (subcontractQuery.Count > 0 && subcontractQuery.GetString("subcontractstatid") == "closed")
		{
			Msg.Warning("This subcontract is in a closed state. No new subcontract progress can be added");
			return false;
		}
		// In mode 0 a number is drawn again, and it replaces the box text when it differs from the
		// one drawn by AfterNew.
		if (this.iMode == 0)
		{
			string document = string.Empty;
			if (Document.IsAuto("SUBPROG"))
			{
				int documentid = 0;
				document = Document.NewID("SUBPROG", ref documentid, string.Empty, true);
				this.curtab.SetValue("documentid", documentid);
				if (this.numberTextBox.Text != document)
				{
					this.numberTextBox.Text = document;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Compares string forms of the values, so only an exact 0 fails; a DBNull value turns into an
	/// empty string and passes. lsum lines need a completedcost. Other lines need unitqty,
	/// currcompletecost and percomplete all to be nonzero, so a line with 200 units and no current
	/// progress fails.
	/// </summary>
	private bool ValidateCostTypes()
	{
        foreach (DataRow dataRow in this.costTypeTable.Rows)
		{
			if (dataRow["unitname"].ToString() == "lsum" && dataRow["completedcost"].ToString() == "0")
			{
				Msg.Warning("Completed cost for lsum cannot be empty");
				return false;
			}
			if ((dataRow["unitqty"].ToString() == "0" || dataRow["currcompletecost"].ToString() == "0" || dataRow["percomplete"].ToString() == "0") && dataRow["unitname"].ToString() != "lsum")
			{
				Msg.Warning("Fields here cannot be 0 for except lsum items");
                return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The subcontractid is read from the selected row of the list view. Deletion is refused only
	/// when that subcontract exists and its status is "closed".
	/// </summary>
	public bool BeforeDelete()
	{
		int forgid = System.Convert.ToInt32(this.listView.GetRowValue("subcontractid"));
		SQLQuery subcontractQuery = new SQLQuery("SELECT * FROM subcontract WHERE deleted=0 and subcontractid = " + forgid, false);
		if (subcontractQuery.Count > 0 && subcontractQuery.GetString("subcontractstatid") == "closed")
		{
			Msg.Warning("This subcontract is in a closed state. No subcontract progress can be deleted");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Skipped while the active cell is on the header row. Otherwise the footer shows the sum of
	/// the grid's budget column.
	/// </summary>
	private void UpdateBudgetTotal()
	{
		if (this.phaseGrid.ActiveCell.Row == 0)
		{
			return;
		}
		this.budgetTotalTextBox.Text = this.phaseGrid.GetTotal("totalcost").ToString();
	}

	/// <summary>
	/// Same guard as UpdateBudgetTotal; sums the current completed cost column.
	/// </summary>
	private void UpdateCompleteTotal()
	{
		if (this.phaseGrid.ActiveCell.Row == 0)
		{
			return;
		}
		this.completeTotalTextBox.Text = this.phaseGrid.GetTotal("currcompletecost").ToString();
	}

	/// <summary>
	/// Sums completedcost over the costTypeTable lines with the active phase's subphaseid and
	/// writes the result into that phase row. For example, lines of 100 and 250 give 350; with no
	/// lines it writes 0.
	/// </summary>
	private void UpdatePhaseCompletedCost()
	{
		if (this.phaseGrid.ActiveCell.Row == 0)
		{
			return;
		}
		int subphaseId = this.phaseGrid.Cell(this.phaseGrid.ActiveCell.Row, "subphaseid").IntegerValue;
		double total = 0.0;
		DataRow[] rows = this.costTypeTable.Select("subphaseid=" + subphaseId);
		foreach (DataRow dataRow in rows)
		{
			total += Convert.ToDouble(dataRow["completedcost"]);
		}
		this.phaseGrid.Cell(this.phaseGrid.ActiveCell.Row, "currcompletecost").Text = total.ToString();
	}

	private void OnPhaseGridKeyDown(object sender, KeyEventArgs e)
	{
		// Tab moves from the phase grid to the first cell of the cost grid. SuppressKeyPress stops
		// the grid from handling the key itself.
		if (e.KeyCode == Keys.Tab)
		{
			this.costTypeGrid.Cell(1, 1).SetFocus();
			this.costTypeGrid.Focus();
			e.SuppressKeyPress = true;
		}
	}

	private void OnCostTypeGridKeyDown(object sender, KeyEventArgs e)
	{
		// Tab leaves the cost grid for the number box.
		if (e.KeyCode == Keys.Tab)
		{
			this.numberTextBox.Focus();
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// Runs only when auditing is on. The id and tables arguments are replaced for each selected
	/// list entry. For every row of both tables whose curtab.KeyID column equals the entry id, one
	/// AuditLogDelete is saved per column. A follow-up pass then logs the subcontractprogcost rows
	/// of each phase key collected from the first table.
	/// </summary>
	public override void SaveDeleteLog(int id, string tables)
	{
		if (UserProfile.isauditable == 0)
		{
			return;
		}
		for (int count = this.listView.List.SelectedIndices.Count, j = 0; j < count; j++)
		{
			int index = this.listView.List.SelectedIndices[j];
			// The entry id comes from the last subitem, the ID column that OnFormLoad places last.
			id = System.Convert.ToInt32(this.listView.List.Items[index].SubItems[this.listView.List.Columns.Count - 1].Text);
			tables = "subcontractprogphase,subcontractprogcost";
			string[] tableNames = tables.Split(',');
			string keyId = this.curtab.KeyID;
			int recordId = 0;
			int tableIndex = 0;
            string phaseIds = string.Empty;
			foreach (string tableName in tableNames)
			{
				tableIndex++;
				DataTable table = SQLQuery.GetTable(string.Concat(new object[]
				{
					"select * from ",
					tableName,
					" where ",
					keyId,
					" = ",
					id
				}), null);
				foreach (DataRow dataRow in table.Rows)
				{
					foreach (DataColumn dataColumn in table.Columns)
					{
						AuditLogDelete auditLogDelete = new AuditLogDelete();
						auditLogDelete.New(string.Empty);
						// Column 0 is taken as the row's key. foreach visits it first, so recordId
						// is set before the other columns of that row are logged.
						if (table.Columns.IndexOf(dataColumn) == 0)
						{
							recordId = System.Convert.ToInt32(dataRow[dataColumn]);
						}
						// Keys of rows in the first table, the phases, are collected as "12,15,"
						// for the follow-up pass below.
						if (table.Columns.IndexOf(dataColumn) == 0 && tableIndex == 1)
						{
							phaseIds = phaseIds + recordId.ToString() + ",";
						}
						// Only rows of the second table get the entry id as hrecordid.
						if (tableIndex > 1)
						{
							auditLogDelete.hrecordid = id;
						}
                        auditLogDelete.recordid = recordId;
						auditLogDelete.tablename = tableName;
						auditLogDelete.columnname = dataColumn.ToString();
						auditLogDelete.value = dataRow[dataColumn];
						auditLogDelete.userid = UserProfile.userid;
						auditLogDelete.logdate = DateTime.Now;
						auditLogDelete.Save(0);
					}
				}
				table.Clear();
				table.Columns.Clear();
			}
			string idList = string.Empty;
			string[] ids = new string[0];
			if (phaseIds.Length > 0)
			{
				// The trailing comma is cut, so "12,15," becomes "12,15" and splits into two ids.
				// With no phase rows the array stays empty and the loop below does nothing.
				idList = phaseIds.Substring(0, phaseIds.Length - 1);
				ids = idList.Split(',');
			}
			foreach (string phaseId in ids)
			{
				// Lines are fetched by subphaseid equal to each phase key, and each is logged
				// under the entry id.
				DataTable costTable = SQLQuery.GetTable("SELECT * FROM subcontractprogcost WHERE subphaseid = " + Convert.ToInt32(phaseId), null);
				foreach (DataRow costRow in costTable.Rows)
				{
					foreach (DataColumn costColumn in costTable.Columns)
					{
						AuditLogDelete costLogDelete = new AuditLogDelete();
						costLogDelete.New(string.Empty);
						if (costTable.Columns.IndexOf(costColumn) == 0)
						{
							recordId = Convert.ToInt32(costRow[costColumn]);
						}
						costLogDelete.hrecordid = id;
						costLogDelete.recordid = recordId;
						costLogDelete.tablename = "subcontractprogcost";
						costLogDelete.columnname = costColumn.ToString();
						costLogDelete.value = costRow[costColumn];
						costLogDelete.userid = UserProfile.userid;
						costLogDelete.logdate = DateTime.Now;
						costLogDelete.Save(0);
					}
				}
			}
		}
	}

	/// <summary>
	/// Disposes the designer container when one exists, then the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the list, data and notes tabs and wires the handlers. The subcontract combo's
	/// CustomDropDown goes to OnSubcontractDropDown, the two Delete buttons remove a phase and a
	/// cost line, the grids send CellChange, Click, KeyDown and ComboClick events, and Load runs
	/// OnFormLoad. The start and finish pickers are disabled and are filled only from the chosen
	/// subcontract. The number box stays read-only until AfterNew opens it for manual numbering.
	/// </summary>
	private void InitializeComponent()
	{
        this.tabControl = new Elegant.Ui.TabControl();
        this.dataTabPage = new Elegant.Ui.TabPage();
        this.subcontractIdLabel = new VALRARIXLabel();
        this.subcontractComboBox = new VALRARIXCustComboBox();
        this.nameTextBox = new VALRARIXTextBox();
        this.numberLabel = new Elegant.Ui.Label();
        this.refreshButton = new Elegant.Ui.Button();
        this.deleteButton = new Elegant.Ui.Button();
        this.costTypeGrid = new RSFlexGrid();
        this.phaseGrid = new RSFlexGrid();
        this.numberTextBox = new VALRARIXTextBox();
        this.startDatePicker = new VALRARIXDateTimePicker();
        this.budgetTotalTextBox = new VALRARIXTextBox();
        this.entryDatePicker = new VALRARIXDateTimePicker();
        this.finishDatePicker = new VALRARIXDateTimePicker();
        this.completeTotalTextBox = new VALRARIXTextBox();
        this.finishLabel = new Elegant.Ui.Label();
        this.totalTaxTextBox = new VALRARIXTextBox();
        this.startLabel = new Elegant.Ui.Label();
        this.descriptionTextBox = new VALRARIXTextBox();
        this.methodLabel = new Elegant.Ui.Label();
        this.budgetTotalLabel = new Elegant.Ui.Label();
        this.completeTotalLabel = new Elegant.Ui.Label();
        this.taxLabel = new Elegant.Ui.Label();
        this.descriptionLabel = new Elegant.Ui.Label();
        this.addressTextBox = new VALRARIXTextBox();
        this.ContractIdLabel = new VALRARIXLabel();
        this.documentIdLabel = new Elegant.Ui.Label();
        this.subcontractorLabel = new Elegant.Ui.Label();
        this.listTabPage = new Elegant.Ui.TabPage();
        this.listView = new VALRARIXListView();
        this.notesTabPage = new Elegant.Ui.TabPage();
        this.notesTextBox = new VALRARIXTextBox();
        this.dataTabPage.SuspendLayout();
        this.listTabPage.SuspendLayout();
        this.notesTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(1060, 33);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(7, 41);
        this.tabControl.Name = "tabGen";
        this.tabControl.SelectedTabPage = this.dataTabPage;
        this.tabControl.Size = new System.Drawing.Size(1047, 480);
        this.tabControl.TabIndex = 17;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.listTabPage,
            this.dataTabPage,
            this.notesTabPage});
        this.tabControl.Text = "controlTabGroup2";
        // 
        // dataTabPage
        // 
        this.dataTabPage.ActiveControl = null;
        this.dataTabPage.Controls.Add(this.subcontractIdLabel);
        this.dataTabPage.Controls.Add(this.subcontractComboBox);
        this.dataTabPage.Controls.Add(this.nameTextBox);
        this.dataTabPage.Controls.Add(this.numberLabel);
        this.dataTabPage.Controls.Add(this.refreshButton);
        this.dataTabPage.Controls.Add(this.deleteButton);
        this.dataTabPage.Controls.Add(this.costTypeGrid);
        this.dataTabPage.Controls.Add(this.phaseGrid);
        this.dataTabPage.Controls.Add(this.numberTextBox);
        this.dataTabPage.Controls.Add(this.startDatePicker);
        this.dataTabPage.Controls.Add(this.budgetTotalTextBox);
        this.dataTabPage.Controls.Add(this.entryDatePicker);
        this.dataTabPage.Controls.Add(this.finishDatePicker);
        this.dataTabPage.Controls.Add(this.completeTotalTextBox);
        this.dataTabPage.Controls.Add(this.finishLabel);
        this.dataTabPage.Controls.Add(this.totalTaxTextBox);
        this.dataTabPage.Controls.Add(this.startLabel);
        this.dataTabPage.Controls.Add(this.descriptionTextBox);
        this.dataTabPage.Controls.Add(this.methodLabel);
        this.dataTabPage.Controls.Add(this.budgetTotalLabel);
        this.dataTabPage.Controls.Add(this.completeTotalLabel);
        this.dataTabPage.Controls.Add(this.taxLabel);
        this.dataTabPage.Controls.Add(this.descriptionLabel);
        this.dataTabPage.Controls.Add(this.addressTextBox);
        this.dataTabPage.Controls.Add(this.ContractIdLabel);
        this.dataTabPage.Controls.Add(this.documentIdLabel);
        this.dataTabPage.Controls.Add(this.subcontractorLabel);
        this.dataTabPage.KeyTip = null;
        this.dataTabPage.Name = "Data";
        this.dataTabPage.Size = new System.Drawing.Size(1045, 458);
        this.dataTabPage.TabIndex = 1;
        this.dataTabPage.Text = "Data";
        // 
        // subcontractIdLabel
        // 
        this.subcontractIdLabel.AutoSize = true;
        this.subcontractIdLabel.Location = new System.Drawing.Point(383, 89);
        this.subcontractIdLabel.Name = "lbllsubcontractid";
        this.subcontractIdLabel.Size = new System.Drawing.Size(73, 14);
        this.subcontractIdLabel.TabIndex = 71;
        this.subcontractIdLabel.Text = "subcontractid";
        this.subcontractIdLabel.Visible = false;
        // 
        // subcontractComboBox
        // 
        this.subcontractComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.subcontractComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.subcontractComboBox.BackColor = System.Drawing.Color.White;
        this.subcontractComboBox.DataType = teldeVex.FieldDataType.String;
        this.subcontractComboBox.FormattingEnabled = true;
        this.subcontractComboBox.Label = "Subcontract No:";
        this.subcontractComboBox.Location = new System.Drawing.Point(77, 59);
        this.subcontractComboBox.Mandatory = true;
        this.subcontractComboBox.Name = "cmbnumber";
        this.subcontractComboBox.ReadOnly = true;
        this.subcontractComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.subcontractComboBox.Size = new System.Drawing.Size(101, 22);
        this.subcontractComboBox.TabIndex = 2;
        this.subcontractComboBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.OnSubcontractDropDown);
        // 
        // nameTextBox
        // 
        this.nameTextBox.BackColor = System.Drawing.Color.White;
        this.nameTextBox.DataType = teldeVex.FieldDataType.String;
        this.nameTextBox.FormatString = "";
        this.nameTextBox.Label = null;
        this.nameTextBox.Location = new System.Drawing.Point(77, 86);
        this.nameTextBox.Mandatory = true;
        this.nameTextBox.Name = "txtname";
        this.nameTextBox.ReadOnly = true;
        this.nameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.nameTextBox.Size = new System.Drawing.Size(100, 20);
        this.nameTextBox.TabIndex = 3;
        // 
        // numberLabel
        // 
        this.numberLabel.Location = new System.Drawing.Point(7, 63);
        this.numberLabel.Name = "lblnumber";
        this.numberLabel.Size = new System.Drawing.Size(65, 14);
        this.numberLabel.TabIndex = 68;
        this.numberLabel.Text = "Number:";
        this.numberLabel.UseVisualThemeForForeground = false;
        // 
        // refreshButton
        // 
        this.refreshButton.Id = "refresh";
        this.refreshButton.Location = new System.Drawing.Point(7, 401);
        this.refreshButton.Name = "cmdrefresh";
        this.refreshButton.Size = new System.Drawing.Size(75, 27);
        this.refreshButton.TabIndex = 10;
        this.refreshButton.Text = "Delete";
        this.refreshButton.Click += new System.EventHandler(this.OnRemovePhaseClick);
        // 
        // deleteButton
        // 
        this.deleteButton.Id = "del";
        this.deleteButton.Location = new System.Drawing.Point(459, 401);
        this.deleteButton.Name = "cmddel";
        this.deleteButton.Size = new System.Drawing.Size(75, 27);
        this.deleteButton.TabIndex = 11;
        this.deleteButton.Text = "Delete";
        this.deleteButton.Click += new System.EventHandler(this.OnDeleteCostTypeClick);
        // 
        // costTypeGrid
        // 
        this.costTypeGrid.AutoAddCheckCols = "state";
        this.costTypeGrid.AutoAddRow = false;
        this.costTypeGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.costTypeGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.costTypeGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.costTypeGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.costTypeGrid.Cols = 3;
        this.costTypeGrid.EditDataSource = "";
        this.costTypeGrid.FixedCols = 1;
        this.costTypeGrid.FixedRows = 1;
        this.costTypeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.costTypeGrid.ForeignKey = "";
        this.costTypeGrid.KeyIndex = 0;
        this.costTypeGrid.Location = new System.Drawing.Point(459, 125);
        this.costTypeGrid.MultiSelect = false;
        this.costTypeGrid.Name = "grdsubprogcost";
        this.costTypeGrid.Rows = 3;
        this.costTypeGrid.Size = new System.Drawing.Size(577, 267);
        this.costTypeGrid.TabIndex = 9;
        this.costTypeGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.OnCostTypeCellChange);
        this.costTypeGrid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.OnCostTypeComboClick);
        this.costTypeGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnCostTypeGridKeyDown);
        // 
        // phaseGrid
        // 
        this.phaseGrid.AutoAddCheckCols = "state";
        this.phaseGrid.AutoAddRow = false;
        this.phaseGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.phaseGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.phaseGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.phaseGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.phaseGrid.Cols = 3;
        this.phaseGrid.EditDataSource = "";
        this.phaseGrid.FixedCols = 1;
        this.phaseGrid.FixedRows = 1;
        this.phaseGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.phaseGrid.ForeignKey = "";
        this.phaseGrid.KeyIndex = 0;
        this.phaseGrid.Location = new System.Drawing.Point(7, 125);
        this.phaseGrid.MultiSelect = false;
        this.phaseGrid.Name = "grdsubprog";
        this.phaseGrid.Rows = 3;
        this.phaseGrid.Size = new System.Drawing.Size(444, 267);
        this.phaseGrid.TabIndex = 8;
        this.phaseGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.OnPhaseCellChange);
        this.phaseGrid.Click += new FlexCell.Grid.ClickEventHandler(this.OnPhaseGridClick);
        this.phaseGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnPhaseGridKeyDown);
        // 
        // numberTextBox
        // 
        this.numberTextBox.BackColor = System.Drawing.Color.White;
        this.numberTextBox.DataType = teldeVex.FieldDataType.String;
        this.numberTextBox.FormatString = "";
        this.numberTextBox.Label = null;
        this.numberTextBox.Location = new System.Drawing.Point(77, 10);
        this.numberTextBox.Mandatory = true;
        this.numberTextBox.Name = "txtnumber";
        this.numberTextBox.ReadOnly = true;
        this.numberTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.numberTextBox.Size = new System.Drawing.Size(100, 20);
        this.numberTextBox.TabIndex = 0;
        // 
        // startDatePicker
        // 
        this.startDatePicker.BackColor = System.Drawing.Color.White;
        this.startDatePicker.Enabled = false;
        this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.startDatePicker.Label = null;
        this.startDatePicker.Location = new System.Drawing.Point(545, 35);
        this.startDatePicker.Mandatory = true;
        this.startDatePicker.Name = "dtmstart";
        this.startDatePicker.ReadOnly = false;
        this.startDatePicker.Size = new System.Drawing.Size(80, 20);
        this.startDatePicker.TabIndex = 6;
        // 
        // budgetTotalTextBox
        // 
        this.budgetTotalTextBox.BackColor = System.Drawing.Color.White;
        this.budgetTotalTextBox.DataType = teldeVex.FieldDataType.Currency;
        this.budgetTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.budgetTotalTextBox.FormatString = "";
        this.budgetTotalTextBox.Label = null;
        this.budgetTotalTextBox.Location = new System.Drawing.Point(946, 404);
        this.budgetTotalTextBox.Mandatory = false;
        this.budgetTotalTextBox.Name = "txtbudgettotal";
        this.budgetTotalTextBox.ReadOnly = true;
        this.budgetTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.budgetTotalTextBox.Size = new System.Drawing.Size(90, 21);
        this.budgetTotalTextBox.TabIndex = 12;
        // 
        // entryDatePicker
        // 
        this.entryDatePicker.BackColor = System.Drawing.Color.White;
        this.entryDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.entryDatePicker.Label = null;
        this.entryDatePicker.Location = new System.Drawing.Point(77, 35);
        this.entryDatePicker.Mandatory = true;
        this.entryDatePicker.Name = "txtstart";
        this.entryDatePicker.ReadOnly = false;
        this.entryDatePicker.Size = new System.Drawing.Size(80, 20);
        this.entryDatePicker.TabIndex = 1;
        // 
        // finishDatePicker
        // 
        this.finishDatePicker.BackColor = System.Drawing.Color.White;
        this.finishDatePicker.Enabled = false;
        this.finishDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.finishDatePicker.Label = null;
        this.finishDatePicker.Location = new System.Drawing.Point(545, 60);
        this.finishDatePicker.Mandatory = true;
        this.finishDatePicker.Name = "txtendr";
        this.finishDatePicker.ReadOnly = false;
        this.finishDatePicker.Size = new System.Drawing.Size(80, 20);
        this.finishDatePicker.TabIndex = 7;
        // 
        // completeTotalTextBox
        // 
        this.completeTotalTextBox.BackColor = System.Drawing.Color.White;
        this.completeTotalTextBox.DataType = teldeVex.FieldDataType.Currency;
        this.completeTotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.completeTotalTextBox.FormatString = "";
        this.completeTotalTextBox.Label = null;
        this.completeTotalTextBox.Location = new System.Drawing.Point(946, 430);
        this.completeTotalTextBox.Mandatory = false;
        this.completeTotalTextBox.Name = "txtcompletetotal";
        this.completeTotalTextBox.ReadOnly = true;
        this.completeTotalTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.completeTotalTextBox.Size = new System.Drawing.Size(90, 21);
        this.completeTotalTextBox.TabIndex = 13;
        this.completeTotalTextBox.TabStop = false;
        // 
        // finishLabel
        // 
        this.finishLabel.Location = new System.Drawing.Point(459, 63);
        this.finishLabel.Name = "lblfinish";
        this.finishLabel.Size = new System.Drawing.Size(83, 14);
        this.finishLabel.TabIndex = 58;
        this.finishLabel.Text = "Subcontract Finish";
        this.finishLabel.UseVisualThemeForForeground = false;
        // 
        // totalTaxTextBox
        // 
        this.totalTaxTextBox.BackColor = System.Drawing.Color.White;
        this.totalTaxTextBox.DataType = teldeVex.FieldDataType.Currency;
        this.totalTaxTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.totalTaxTextBox.FormatString = "";
        this.totalTaxTextBox.Label = null;
        this.totalTaxTextBox.Location = new System.Drawing.Point(721, 404);
        this.totalTaxTextBox.Mandatory = false;
        this.totalTaxTextBox.Name = "txttotaltax";
        this.totalTaxTextBox.ReadOnly = true;
        this.totalTaxTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.totalTaxTextBox.Size = new System.Drawing.Size(90, 21);
        this.totalTaxTextBox.TabIndex = 56;
        this.totalTaxTextBox.TabStop = false;
        this.totalTaxTextBox.Visible = false;
        // 
        // startLabel
        // 
        this.startLabel.Location = new System.Drawing.Point(459, 38);
        this.startLabel.Name = "lblstart";
        this.startLabel.Size = new System.Drawing.Size(83, 14);
        this.startLabel.TabIndex = 60;
        this.startLabel.Text = "Subcontract Start";
        this.startLabel.UseVisualThemeForForeground = false;
        // 
        // descriptionTextBox
        // 
        this.descriptionTextBox.BackColor = System.Drawing.Color.White;
        this.descriptionTextBox.DataType = teldeVex.FieldDataType.String;
        this.descriptionTextBox.FormatString = "";
        this.descriptionTextBox.Label = null;
        this.descriptionTextBox.Location = new System.Drawing.Point(545, 10);
        this.descriptionTextBox.Mandatory = true;
        this.descriptionTextBox.Name = "txtdescr";
        this.descriptionTextBox.ReadOnly = true;
        this.descriptionTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.descriptionTextBox.Size = new System.Drawing.Size(209, 20);
        this.descriptionTextBox.TabIndex = 5;
        // 
        // methodLabel
        // 
        this.methodLabel.Location = new System.Drawing.Point(7, 38);
        this.methodLabel.Name = "lblstartr";
        this.methodLabel.Size = new System.Drawing.Size(65, 14);
        this.methodLabel.TabIndex = 63;
        this.methodLabel.Text = "Method:";
        this.methodLabel.UseVisualThemeForForeground = false;
        // 
        // budgetTotalLabel
        // 
        this.budgetTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.budgetTotalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.budgetTotalLabel.Location = new System.Drawing.Point(848, 407);
        this.budgetTotalLabel.Name = "lbltaxg2";
        this.budgetTotalLabel.Size = new System.Drawing.Size(95, 15);
        this.budgetTotalLabel.TabIndex = 61;
        this.budgetTotalLabel.Text = "Budget Amount ";
        this.budgetTotalLabel.UseVisualThemeForForeground = false;
        // 
        // completeTotalLabel
        // 
        this.completeTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.completeTotalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.completeTotalLabel.Location = new System.Drawing.Point(848, 433);
        this.completeTotalLabel.Name = "Label4";
        this.completeTotalLabel.Size = new System.Drawing.Size(95, 15);
        this.completeTotalLabel.TabIndex = 59;
        this.completeTotalLabel.Text = "Current Complete";
        this.completeTotalLabel.UseVisualThemeForForeground = false;
        // 
        // taxLabel
        // 
        this.taxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.taxLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.taxLabel.Location = new System.Drawing.Point(623, 407);
        this.taxLabel.Name = "Label2";
        this.taxLabel.Size = new System.Drawing.Size(95, 15);
        this.taxLabel.TabIndex = 65;
        this.taxLabel.Text = "Tax 1";
        this.taxLabel.UseVisualThemeForForeground = false;
        this.taxLabel.Visible = false;
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Location = new System.Drawing.Point(459, 13);
        this.descriptionLabel.Name = "lbldescr";
        this.descriptionLabel.Size = new System.Drawing.Size(83, 14);
        this.descriptionLabel.TabIndex = 62;
        this.descriptionLabel.Text = "Description:";
        this.descriptionLabel.UseVisualThemeForForeground = false;
        // 
        // addressTextBox
        // 
        this.addressTextBox.BackColor = System.Drawing.Color.White;
        this.addressTextBox.DataType = teldeVex.FieldDataType.String;
        this.addressTextBox.FormatString = "";
        this.addressTextBox.Label = null;
        this.addressTextBox.Location = new System.Drawing.Point(183, 86);
        this.addressTextBox.Mandatory = true;
        this.addressTextBox.Name = "txtdesc";
        this.addressTextBox.ReadOnly = true;
        this.addressTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.addressTextBox.Size = new System.Drawing.Size(184, 20);
        this.addressTextBox.TabIndex = 4;
        // 
        // ContractIdLabel
        // 
        this.ContractIdLabel.AutoSize = true;
        this.ContractIdLabel.Location = new System.Drawing.Point(348, 38);
        this.ContractIdLabel.Name = "lbltaxgroupid";
        this.ContractIdLabel.Size = new System.Drawing.Size(48, 14);
        this.ContractIdLabel.TabIndex = 67;
        this.ContractIdLabel.Text = "taxgid";
        this.ContractIdLabel.Visible = false;
        // 
        // documentIdLabel
        // 
        this.documentIdLabel.Location = new System.Drawing.Point(7, 13);
        this.documentIdLabel.Name = "lblnum";
        this.documentIdLabel.Size = new System.Drawing.Size(65, 14);
        this.documentIdLabel.TabIndex = 57;
        this.documentIdLabel.Text = "Document ID";
        this.documentIdLabel.UseVisualThemeForForeground = false;
        // 
        // subcontractorLabel
        // 
        this.subcontractorLabel.Location = new System.Drawing.Point(7, 89);
        this.subcontractorLabel.Name = "lblrevnum";
        this.subcontractorLabel.Size = new System.Drawing.Size(66, 14);
        this.subcontractorLabel.TabIndex = 66;
        this.subcontractorLabel.Text = "Subcontractor:";
        this.subcontractorLabel.UseVisualThemeForForeground = false;
        // 
        // listTabPage
        // 
        this.listTabPage.ActiveControl = null;
        this.listTabPage.Controls.Add(this.listView);
        this.listTabPage.KeyTip = null;
        this.listTabPage.Name = "List";
        this.listTabPage.Size = new System.Drawing.Size(1045, 458);
        this.listTabPage.TabIndex = 0;
        this.listTabPage.Text = "List";
        // 
        // listView
        // 
        this.listView.BackColor = System.Drawing.Color.Transparent;
        this.listView.ColTypes = null;
        this.listView.Columns = null;
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.listView.Location = new System.Drawing.Point(0, 0);
        this.listView.LocTitles = null;
        this.listView.Name = "lvBrowse";
        this.listView.ShowContextMenu = false;
        this.listView.Size = new System.Drawing.Size(1045, 458);
        this.listView.TabIndex = 22;
        this.listView.Titles = null;
        // 
        // notesTabPage
        // 
        this.notesTabPage.ActiveControl = null;
        this.notesTabPage.Controls.Add(this.notesTextBox);
        this.notesTabPage.KeyTip = null;
        this.notesTabPage.Name = "notesTabPage";
        this.notesTabPage.Size = new System.Drawing.Size(1045, 458);
        this.notesTabPage.TabIndex = 2;
        this.notesTabPage.Text = "Notes";
        // 
        // notesTextBox
        // 
        this.notesTextBox.BackColor = System.Drawing.Color.White;
        this.notesTextBox.DataType = teldeVex.FieldDataType.String;
        this.notesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.notesTextBox.FormatString = "";
        this.notesTextBox.Label = null;
        this.notesTextBox.Location = new System.Drawing.Point(0, 0);
        this.notesTextBox.Mandatory = false;
        this.notesTextBox.MaxLength = 500;
        this.notesTextBox.Multiline = true;
        this.notesTextBox.Name = "notes";
        this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.notesTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.notesTextBox.Size = new System.Drawing.Size(1045, 458);
        this.notesTextBox.TabIndex = 11;
        // 
        // SubcontractProgressForm
        // 
        this.ClientSize = new System.Drawing.Size(1060, 551);
        this.Controls.Add(this.tabControl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "subprog";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "SUBPROG";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.dataTabPage.ResumeLayout(false);
        this.dataTabPage.PerformLayout();
        this.listTabPage.ResumeLayout(false);
        this.notesTabPage.ResumeLayout(false);
        this.notesTabPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
