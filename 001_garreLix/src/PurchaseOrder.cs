/*
 * Drives a purchase-order entry form on BaseForm with three tabs: a list of saved documents
 * (grdlistv), an entry page with header controls and the ItemGrid detail grid, and a free-text
 * page. Load sets up the list, calls New, then builds grid columns and fills three grid combos
 * from queries. AfterValidata, AfterSave, AfterNew, AfterEdit, BeforeDelete and AfterDelete all
 * work on the shared curtab header record and iMode. Grid rows may carry a source detail ID whose
 * open quantity is checked on validate, and updateStatus rewrites the status of that source header
 * after save, row delete and document delete.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using FlexCell;

using FastReport;
using System.Drawing.Printing;
using Elegant.Ui;

using garreLix;
using teldeVex;

#endregion

/// <summary>
/// Summary description for Purchase Order.
/// </summary>
public sealed class
PurchaseOrderForm
	: BaseForm
{
	#region ctor

	/// <summary>
	/// Sets curtab to a RecHeader because AfterValidata, AfterSave and AfterEdit cast curtab to
	/// RecHeader to read its ID.
	/// </summary>
	public
	PurchaseOrderForm()
		: base()
	{
		InitializeComponent();

		curtab = new RecHeader();
		screenid = 52;

		DeleteTables = StringTable.elf(1330929484);
	}
	#endregion

	#region Variables

	/// <summary>
	/// Compared with iMode: AfterValidata draws an automatic number only in ModeNew, and
	/// OnStockLocationDelete sets grid stock fields and updates status only in ModeEdit.
	/// </summary>
	private const int
	ModeNew = 0;

	private const int
	ModeEdit = 1;

	/// <summary>
	/// Filled by BeforeDelete from the selected list item and passed by AfterDelete to
	/// Invent.UpdateStock, so the two must run in that order; starts as an empty table.
	/// </summary>
	private DataTable
	dtstock = new DataTable();

	/// <summary>
	/// Picks the branch in updateStatus. BeforeDelete sets it to true so each status is compared
	/// with outstandQty; AfterSave sets it back to false so rows are counted instead. It stays true
	/// after BeforeDelete until the next AfterSave.
	/// </summary>
	private bool
	autodocu;

	/// <summary>
	/// Parsed in BeforeDelete from the last column of each selected list row; TryParse writes 0
	/// when the text is not a number.
	/// </summary>
	private int
	idappend;

	/// <summary>
	/// Running total built in BeforeDelete and read by updateStatus when autodocu is true. It
	/// restarts when the detail ID changes and adds up while consecutive rows share one: IDs 5,5,7
	/// with values 2,3,4 give 2, then 5, then 4. AfterValidata declares a local of the same name,
	/// so it never touches this field.
	/// </summary>
	private double
	outstandQty;

	/// <summary>
	/// Date taken from the selected list row in BeforeDelete and used with dtstock in AfterDelete.
	/// </summary>
	private DateTime
	stockdate;

	private System.ComponentModel.IContainer
	components;

	private Elegant.Ui.TabPage
	tp0;

	private Elegant.Ui.TabPage
	tp1;

	private Elegant.Ui.TabPage
	tp2;

	private Elegant.Ui.Button
	btnDeleteRow;

	/// <summary>
	/// List of saved documents; its selection drives BeforeDelete and Print.
	/// </summary>
	private VALRARIXListView
	grdlistv;

	private VALRARIXTextBox
	txtremark;

	public VALRARIXCustComboBox
	LocationCombo;

	public VALRARIXCustComboBox
	SupplierCombo;

	/// <summary>
	/// Hidden holder of the chosen supplier ID; OnCellClicked refuses the header lookup while its
	/// IntegerValue is 0.
	/// </summary>
	public VALRARIXLabel
	SupplierIdLabel;

	public Elegant.Ui.TabControl
	MainTabs;

	public VALRARIXTextBox
	NoteBox;

	public VALRARIXTextBox
	DocumentNoBox;

	public Elegant.Ui.Label
	NoteLabel;

	public Elegant.Ui.Label
	DocumentNoLabel;

	public VALRARIXDateTimePicker
	DueDatePicker;

	public VALRARIXDateTimePicker
	DocumentDatePicker;

	public Elegant.Ui.Label
	LocationLabel;

	public Elegant.Ui.Label
	SupplierLabel;

	public Elegant.Ui.Label
	DueDateLabel;

	public Elegant.Ui.Label
	DocumentDateLabel;

	/// <summary>
	/// Hidden holder of the header location ID, set by OnShowStockLocation and AfterNew.
	/// </summary>
	public VALRARIXLabel
	LocationIdLabel;

	/// <summary>
	/// Detail grid with one fixed header row, so every row loop runs from 1 to Rows - 1.
	/// </summary>
	public RSFlexGrid
	ItemGrid;
	#endregion

	#region Form Event

	/// <summary>
	/// Calls New before GridFormat, and the combo binders run after GridFormat because they look up
	/// ItemGrid.ComboBox by a column key that must already exist.
	/// </summary>
	private void
	PurchaseOrderForm_Load( object sender
	   ,EventArgs e
	)
	{
		this.grdlistv.Titles = StringTable.elf(1330929494);
		this.grdlistv.Columns = StringTable.elf(1330929576);
		this.grdlistv.ColSeq = StringTable.elf(1330929629);
		// The second argument is built with UserProfile.compid and UserProfile.yearid inserted;
		// the third is the key string that also names a grid column and is passed to ItemGrid.Fill
		// in AfterSave.
		this.grdlistv.Init(StringTable.elf(1330929640)
								,StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid
								,StringTable.elf(1331060647));

		New();

		MainTabs.SelectFirstTab();
		focusctrl = DocumentNoBox;

		GridFormat();
		BindCurrency();
		BindStockLocation();

		// Row 1 and column 1 are the first editable cell, since row 0 and column 0 are fixed.
		ItemGrid.Cell( 1 ,1).SetFocus();
	}

	/// <summary>
	/// Adds ten typed columns, then six that use the same string as key and title. Handlers read
	/// and write all of them by key through IndexOf and Cell. One of the six holds the source
	/// detail ID that is tested against 0 throughout.
	/// </summary>
	private void
	GridFormat()
	{
		ItemGrid.AddColumn( StringTable.elf(1330929656) ,StringTable.elf(1331143069) ,RSGColType.chartype ,100 ,15 ,false ,false);
		ItemGrid.AddColumn( StringTable.elf(1330929167) ,StringTable.elf(1331143062) ,RSGColType.bigint ,90 ,10 ,false ,true);
		ItemGrid.AddColumn( StringTable.elf(1331099411) ,StringTable.elf(1331046509) ,RSGColType.chartype ,100 ,15 ,true ,false);
		ItemGrid.AddColumn( StringTable.elf(1331099427) ,StringTable.elf(1331053855) ,RSGColType.varchartype ,180 ,50 ,true ,true);
		ItemGrid.AddColumn( StringTable.elf(1331070279) ,StringTable.elf(1331131768) ,RSGColType.intkeytype ,80 ,15 ,true ,false);
		ItemGrid.AddColumn( StringTable.elf(1331059535) ,StringTable.elf(1331053999) ,RSGColType.intkeytype ,60 ,15 ,false ,false);
		ItemGrid.AddColumn( StringTable.elf(1331144608) ,StringTable.elf(1331142714) ,RSGColType.dec ,80 ,10 ,false ,true);
		ItemGrid.AddColumn( StringTable.elf(1330929181) ,StringTable.elf(1330929199) ,RSGColType.dec ,80 ,10 ,false ,true);
		ItemGrid.AddColumn( StringTable.elf(1331144626) ,StringTable.elf(1331144674) ,RSGColType.dec ,80 ,10 ,false ,false);
		ItemGrid.AddColumn( StringTable.elf(1331097996) ,StringTable.elf(1331099596) ,RSGColType.intkeytype ,100 ,50 ,true ,false);

		ItemGrid.AddColumn( StringTable.elf(1331144681) ,StringTable.elf(1331144681),0 ,15 ,false );
		ItemGrid.AddColumn( StringTable.elf(1331053922) ,StringTable.elf(1331053922),0 ,15 ,false );
		ItemGrid.AddColumn( StringTable.elf(1331099576) ,StringTable.elf(1331099576),0 ,15 ,false );
		ItemGrid.AddColumn( StringTable.elf(1331046918) ,StringTable.elf(1331046918),0 ,15 ,false );
		ItemGrid.AddColumn( StringTable.elf(1331060647) ,StringTable.elf(1331060647),0 ,15 ,false );
		ItemGrid.AddColumn( StringTable.elf(1330929212) ,StringTable.elf(1330929212),0 ,15 ,false );

		ItemGrid.EditDataSource = StringTable.elf(1330929203);

		// The key given here is the column that AfterSave fills with the header ID before the grid
		// is written.
		ItemGrid.InitGrid( new RecDetail() ,StringTable.elf(1331060647));

		BindItemStatus();
	}

	/// <summary>
	/// Adds one ObjStruct (ID and name) for each row the query returns. OnComboClicked casts the
	/// selected item back to ObjStruct, so only ObjStruct items may go in this list.
	/// </summary>
	private void
	BindItemStatus()
	{
		SQLQuery rd = new SQLQuery(true);
		rd.Execute( StringTable.elf(1331130976) ,null);
		while (rd.Read())
		{
			ObjStruct objstr;

			objstr = new ObjStruct();
			objstr.objid = rd.GetInt32( StringTable.elf(1331131849));
			objstr.objname = rd.GetString( StringTable.elf(1331131768));
			ItemGrid.ComboBox( StringTable.elf(1331131768)).Items.Add(objstr);
		}
	}

	/// <summary>
	/// Takes rows from the cached QueryCache.GlobalQuery table instead of querying. Each row
	/// becomes an ObjStructUnits with ID and code only; if nothing matches, the combo stays empty.
	/// </summary>
	private void
	BindCurrency()
	{
		QueryCache.GlobalQuery.First();
		DataRow[] dr = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
		for( int i =0; i < dr.Length; i++ )
		{
			 ObjStructUnits curstr;
			 curstr = new ObjStructUnits();
			 curstr.unitid = Convert.ToInt32( dr[i][StringTable.elf(1331053976)]);
			 curstr.unitcode = dr[i][StringTable.elf(1331053999)].ToString();
			 ItemGrid.ComboBox( StringTable.elf(1331053999)).Items.Add(curstr);
		}
	}

	/// <summary>
	/// The query includes the company ID. Each row becomes an ObjStruct whose name and ID
	/// OnComboClicked copies into the row's two location columns.
	/// </summary>
	private void
	BindStockLocation()
	{
		SQLQuery rd = new SQLQuery(true);
		rd.Execute( StringTable.elf(1330929243) + UserProfile.compid + StringTable.elf(1331101050), null);
		while (rd.Read())
		{
			ObjStruct objstr;
			objstr = new ObjStruct();
			objstr.objid = rd.GetInt32( StringTable.elf(1331099576));
			objstr.objname = rd.GetString( StringTable.elf(1331099596));
			ItemGrid.ComboBox( StringTable.elf(1331099596)).Items.Add(objstr);
		}
	}

	/// <summary>
	/// A null result means the picker was closed and nothing changes; otherwise only the first
	/// returned row is used.
	/// </summary>
	private void
	ShowSupplier( object sender )
	{
		DataRow[] Debtor = Supplier.ShowList( SupplierCombo ,null ,string.Empty ,0);
		if( Debtor != null )
		{
			SupplierCombo.Text = Debtor[0][StringTable.elf(1331077100)].ToString();
			SupplierIdLabel.Text = Debtor[0][StringTable.elf(1331071587)].ToString();

			// Rows that already carry a source detail ID lose their reference columns and that ID,
			// because OnCellClicked looks references up by supplier ID. Once cleared,
			// AfterValidata treats them as free rows.
			for( int i = 1; i < ItemGrid.Rows; ++i )
			{
				if( ItemGrid.Cell( i ,StringTable.elf(1331144681)).IntegerValue > 0 )
				{
					ItemGrid.Cell( i ,StringTable.elf(1331143069)).Text = string.Empty;
					ItemGrid.Cell( i ,StringTable.elf(1331143062)).Text = string.Empty;
					ItemGrid.Cell( i ,StringTable.elf(1331144681)).Text = string.Empty;
					ItemGrid.Cell( i ,StringTable.elf(1331142714)).Text = string.Empty;
					ItemGrid.Cell( i ,StringTable.elf(1330929311)).Text = string.Empty;
				}
			}
		}
	}

	/// <summary>
	/// Copies the picked location into the header combo, the hidden ID label and, through
	/// SetActiveVal, the active grid row.
	/// </summary>
	private void
	OnShowStockLocation( object sender )
	{
		DataRow[] Location = StockLocation.ShowList(LocationCombo ,null);
		if( Location != null )
		{
			LocationCombo.Text = Location[0][StringTable.elf(1331099596)].ToString();
			LocationIdLabel.Text = Location[0][StringTable.elf(1331099576)].ToString();
			ItemGrid.SetActiveVal( StringTable.elf(1331099596) ,Location[0][StringTable.elf(1331099596)].ToString() );
			ItemGrid.SetActiveVal( StringTable.elf(1331099576) ,Location[0][StringTable.elf(1331099576)].ToString() );
		}
	}
	#endregion

	#region Event override

	/// <summary>
	/// Stops at the first problem with a warning and returns false. In order it checks that none of
	/// the header's stored detail references already exist in a PurchaseJournal, runs the grid's
	/// own validation, applies per-row quantity rules, and finally draws an automatic number for a
	/// new document.
	/// </summary>
	public 		bool
	AfterValidata()
	{
		string query_string = StringTable.elf(1330929325) + ((RecHeader)curtab).ID;


		SQLQuery sql = new SQLQuery(query_string ,false );
		if( sql.Count > 0 )
		{
			// Reads the current record and then calls sql.Next, so each stored reference is
			// checked once.
			for( int i = 0; i < sql.Count; i++ )
			{
				int purchaseID = sql.GetInt32( StringTable.elf(1331144681) );
				PurchaseJournal purJour = new PurchaseJournal();
				if( purJour.Exists( StringTable.elf(1331138766) + purchaseID.ToString()))
				{
					Msg.Warning( StringTable.elf(1330929371) );
					return false;
				}
				sql.Next();
			}
		}

		if( ! ItemGrid.Validata(true))
			return false;

		for( int r = 1; r < ItemGrid.Rows; r++ )
		{
			// A row with a blank type or a blank item-code cell is skipped by every rule below.
			if( ItemGrid.Cell( r ,StringTable.elf(1331131768)).Text == string.Empty ||
				ItemGrid.Cell( r ,StringTable.elf(1331046509)).Text == string.Empty)
				continue;


			int poDetailID = ItemGrid.Cell( r ,StringTable.elf(1331144681) ).IntegerValue;
			if( poDetailID > 0 )
			{
				string transType = ItemGrid.Cell( r ,StringTable.elf(1331131768) ).Text;
				int itemID = ItemGrid.Cell( r ,StringTable.elf(1331053922) ).IntegerValue;

				SQLQuery subQuery = new SQLQuery(StringTable.elf(1330927913) + poDetailID + StringTable.elf(1331047803) + itemID + StringTable.elf(1331140638) + transType + StringTable.elf(1331049907),true);
				SQLQuery mainQuery = new SQLQuery(StringTable.elf(1330927978) + poDetailID + StringTable.elf(1331047803) + itemID + StringTable.elf(1331140638) + transType + StringTable.elf(1330928040) + ((RecHeader)curtab).ID + StringTable.elf(1330925699),true);

				if( subQuery.Read() && mainQuery.Read() )
				{
					// Open quantity is the subQuery total minus the mainQuery total, and mainQuery
					// also puts the current header ID in its condition. Example: 10 and 6 give 4.
					// An entered value of 5 fails, 0 fails and 3 passes.
					double outstandQty = subQuery.GetDouble( StringTable.elf(1331142714) ) - mainQuery.GetDouble( StringTable.elf(1330928052));
					if( ItemGrid.Cell( r , StringTable.elf(1331144674) ).DoubleValue > outstandQty )
					{
						ItemGrid.Cell( r , StringTable.elf(1331144674)).BackColor = System.Drawing.Color.Pink;
						Msg.Warning( StringTable.elf(1330914452) );
						return false;
					}
					if( ItemGrid.Cell( r , StringTable.elf(1331144674) ).DoubleValue == 0)
					{
						ItemGrid.Cell( r , StringTable.elf(1331144674)).BackColor = System.Drawing.Color.Pink;
						Msg.Warning( StringTable.elf(1330928075) );
						return false;
					}
				}
				else
				{
					// When either query returns no row, the entered value is checked against the
					// row's own other quantity cell instead.
					if( ItemGrid.Cell( r , StringTable.elf(1331144674) ).DoubleValue > ItemGrid.Cell( r , StringTable.elf(1331142714) ).DoubleValue )
					{
						ItemGrid.Cell( r , StringTable.elf(1331144674)).BackColor = System.Drawing.Color.Pink;
						Msg.Warning( StringTable.elf(1330914452) );
						return false;
					}
					if( ItemGrid.Cell( r , StringTable.elf(1331144674) ).DoubleValue == 0)
					{
						ItemGrid.Cell( r , StringTable.elf(1331144674)).BackColor = System.Drawing.Color.Pink;
						Msg.Warning( StringTable.elf(1330928075) );
						return false;
					}
				}
			}
			else if( ItemGrid.Cell( r , StringTable.elf(1331144674) ).DoubleValue == 0)
			{
				ItemGrid.Cell( r , StringTable.elf(1331144674)).BackColor = System.Drawing.Color.Pink;
				Msg.Warning( StringTable.elf(1330928075) );
				return false;
			}

		}

		// NewID returns the number text and fills id by ref, and that id is stored in curtab.
		// Without automatic numbering, the number the user typed is kept.
		if( iMode == ModeNew )
		{
			string poid = string.Empty;
			int id = 0;
			if( Document.IsAuto( StringTable.elf(1330928099)))
			{
				poid = Document.NewID( StringTable.elf(1330928099) ,ref id ,StringTable.elf(1331058250) ,true);
				curtab.SetValue( StringTable.elf(1331063847),id );
				if( DocumentNoBox.Text != poid )
					DocumentNoBox.Text = poid;
			}
		}

		return true;
	}

	/// <summary>
	/// Fill puts the saved header ID into every row's key column before Update writes the grid.
	/// Stock is then refreshed for each row, and only after that is the status of each referenced
	/// detail recomputed.
	/// </summary>
	public void
	AfterSave()
	{
		ItemGrid.Fill( StringTable.elf(1331060647),((RecHeader)curtab).ID ,0 ) ;
		ItemGrid.Update( UserProfile.userid );


		for( int r = 1; r < ItemGrid.Rows; r++ )
		{
			// Parameters are built for every row but used only when the item ID is nonzero.
			OleDbParameter p_id = new OleDbParameter( StringTable.elf(1331053922),ItemGrid.Cell( r ,StringTable.elf(1331053922) ).IntegerValue );
			OleDbParameter p_locid  = new OleDbParameter( StringTable.elf(1331099576),ItemGrid.Cell( r ,StringTable.elf(1331099576) ).IntegerValue );
			OleDbParameter p_comid  = new OleDbParameter( StringTable.elf(1331043289),UserProfile.compid );
			OleDbParameter p_yrid  = new OleDbParameter( StringTable.elf(1331051979),UserProfile.yearid );
			OleDbParameter p_doteline  = new OleDbParameter( StringTable.elf(1331132170),DocumentDatePicker.Value );
			OleDbParameter p_transtype  = new OleDbParameter( StringTable.elf(1331131768),ItemGrid.Cell( r ,StringTable.elf(1331131768) ).Text );
			if( ItemGrid.Cell( r ,StringTable.elf(1331053922)).IntegerValue != 0 )
			{
				// The two matching database types use stored procedures, and only the second one
				// receives the type. Any other type calls the SQLUtils methods with the same
				// values.
				if( ConnectionInfo.dbtype == StringTable.elf(1331132187) || ConnectionInfo.dbtype == StringTable.elf(1331132202))
				{

					SQLUtils.ExecuteProc( StringTable.elf(1331132218) , p_id , p_locid , p_comid , p_yrid , p_doteline );
					SQLUtils.ExecuteProc( StringTable.elf(1331132228) , p_id , p_locid , p_comid , p_yrid , p_transtype , p_doteline );
				}
				else
				{
					SQLUtils.UpdateStock( ItemGrid.Cell( r ,StringTable.elf(1331053922)).IntegerValue ,ItemGrid.Cell( r ,StringTable.elf(1331099576) ).IntegerValue ,DocumentDatePicker.Value);
					SQLUtils.UpdateTypeStock( ItemGrid.Cell( r ,StringTable.elf(1331053922)).IntegerValue ,ItemGrid.Cell( r ,StringTable.elf(1331099576) ).IntegerValue ,DocumentDatePicker.Value ,ItemGrid.Cell( r ,StringTable.elf(1331131768)).Text);
				}
			}
		}

		// Turns off BeforeDelete's mode so updateStatus uses the counting branch.
		autodocu = false;

		// A detail ID that appears in several rows is updated once for each of those rows.
		for( int r = 1; r < ItemGrid.Rows; r++ )
		{
			if( ItemGrid.Cell( r ,StringTable.elf(1331144681) ).IntegerValue > 0 )
				updateStatus( ItemGrid.Cell( r ,StringTable.elf(1331144681)).IntegerValue );
		}
	}

	/// <summary>
	/// With automatic numbering, the number is drawn now and the box is made read-only. Otherwise
	/// the box stays editable and the stored ID is 0. The header location defaults to the first row
	/// of a company query, if it returns any.
	/// </summary>
	public void
	AfterNew()
	{
		int id = 0;
		if( Document.IsAuto( StringTable.elf(1330928099)))
		{
			DocumentNoBox.Text = Document.NewID( StringTable.elf(1330928099) ,ref id ,StringTable.elf(1331058250) ,true);
			curtab.SetValue( StringTable.elf(1331063847),id );
			DocumentNoBox.ReadOnly = true;
		}
		else
		{
			DocumentNoBox.ReadOnly = false;
			curtab.SetValue( StringTable.elf(1331063847),0);
		}

		SQLQuery query = new SQLQuery(StringTable.elf(1330927621) + UserProfile.compid ,false );
		if( query.Count > 0 )
		{
			LocationCombo.Text = query.GetString( StringTable.elf(1331099596) );
			this.LocationIdLabel.Text = query.GetString( StringTable.elf(1331099576) );
		}

		ItemGrid.New();
		ItemGrid.Cell( 1 ,1).SetFocus();
	}

	/// <summary>
	/// Loads the grid rows that belong to the current header ID.
	/// </summary>
	public void
	AfterEdit()
	{
		ItemGrid.Edit( ((RecHeader)curtab).ID,string.Empty,string.Empty ,true );

		ItemGrid.Cell( 1 ,1).SetFocus();
	}

	/// <summary>
	/// Saves the date and a stock table from the selected list row so AfterDelete can pass them to
	/// Invent.UpdateStock. Then, for every selected list item, it walks that item's rows and
	/// recomputes their status with autodocu set. It always returns true.
	/// </summary>
	public bool
	BeforeDelete()
	{
			DataRow dr = grdlistv.GetSelRow();
			stockdate = Convert.ToDateTime( dr[StringTable.elf(1331058250)] );

			dtstock = SQLQuery.GetTable(StringTable.elf(1330927705)+grdlistv.GetSelItemId() ,null );


			int cnt = grdlistv.List.SelectedIndices.Count;
			int tmpId = 0;
			for( int i = 0; i < cnt; ++i )
			{
				int selIndex = grdlistv.List.SelectedIndices[i];
				Int32.TryParse(grdlistv.List.Items[selIndex].SubItems[grdlistv.List.Columns.Count -1].Text, out idappend );
				autodocu = true;

				SQLQuery itemid = new SQLQuery(false);
				itemid.Execute( StringTable.elf(1330927730)+idappend,null);
				if( itemid.Count > 0 )
				{
					for( int j = 0; j < itemid.Count; j++ )
					{
						int oItemID = itemid.GetInt32( StringTable.elf(1331144681) );

						// Works as in the outstandQty example. The else-if branch is taken
						// whenever the IDs match.
						if( tmpId != oItemID )
							outstandQty = itemid.GetDouble( StringTable.elf(1331144674) );
						else if( tmpId == oItemID )
							outstandQty = outstandQty + itemid.GetDouble( StringTable.elf(1331144674) );
						// Runs after outstandQty changes, so updateStatus sees the total so far
						// for this detail ID.
						updateStatus( itemid.GetInt32( StringTable.elf(1331144681)));
						tmpId = oItemID;
						itemid.Next();
					}
				}
			}
		return true;
	}

	/// <summary>
	/// Relies on the fields filled by BeforeDelete and always returns true.
	/// </summary>
	public bool
	AfterDelete()
	{
		Invent.UpdateStock(dtstock , stockdate);
		return true;
	}

	/// <summary>
	/// A selected ID of 0 or less shows a warning. Otherwise the header table is queried with that
	/// ID and the company ID, and the preview opens only when rows come back, with the company name
	/// passed as a report value.
	/// </summary>
	public void
	Print()
	{
		int tmpId =grdlistv.GetSelItemId();
		if( tmpId <= 0 )
		{
			Msg.Warning( StringTable.elf(1331064029) );
			return;
		}

		DataTable headTable = SQLQuery.GetTable(StringTable.elf(1330927801) + tmpId + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1330927845) ,null );
		if( headTable.Rows.Count > 0 )
		{
			ReportExporter.PreviewReportFile( headTable ,StringTable.elf(1331040579), StringTable.elf(1330927859),
			new string[] { StringTable.elf(1331040629) }, new string[] {UserProfile.compname} ,StringTable.elf(1330928099));
		}

		return;
	}

	#endregion

	#region Event
	/// <summary>
	/// Handles the two button columns. The first requires a supplier, opens a header picker at the
	/// cell position, copies the chosen reference IDs, and blanks the row's item-level cells, which
	/// the second button then refills.
	/// </summary>
	void
	OnCellClicked( object sender ,FlexCell.Grid.ButtonClickEventArgs e )
	{
		if( e.Col == ItemGrid.IndexOf( StringTable.elf(1331143069)))
		{
			if( SupplierIdLabel.IntegerValue == 0 )
			{
				Msg.Warning( StringTable.elf(1331141885) );
				return;
			}

			Rectangle tp = ItemGrid.Cell( e.Row ,e.Col).Bounds;

			Point pp = tp.Location;

			DataRow[] dr = (DataRow[])PoHeader.ShowList(ItemGrid,pp, 0 ,
					SupplierIdLabel.IntegerValue,string.Empty,string.Empty );
			if( dr != null )
			{
				ItemGrid.Cell( e.Row ,StringTable.elf(1331143069)).Text = dr[0][StringTable.elf(1331143069)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331143062)).Text = dr[0][StringTable.elf(1331143062)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331144681)).Text = dr[0][StringTable.elf(1331144681)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331046918)).Text = dr[0][StringTable.elf(1331046918)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331046509)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053855)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053999)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1330929311)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331144674)).Text = string.Empty;
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053922)).Text = string.Empty;
			}
		}

		// A row with a source detail ID picks from that detail's lines; any other row picks from
		// all items.
		if( e.Col == ItemGrid.IndexOf( StringTable.elf(1331046509)))
		{
			int poDetailID = ItemGrid.Cell( e.Row ,StringTable.elf(1331144681) ).IntegerValue;
			string transType = ItemGrid.Cell( ItemGrid.ActiveCell.Row ,StringTable.elf(1331131768)).Text;

			DataRow[] dr = null;

			Rectangle tp = ItemGrid.Cell( e.Row ,e.Col).Bounds;

			Point pp = tp.Location;

			if( poDetailID > 0 )
				dr = (DataRow[])PoDetail.ShowList(ItemGrid,pp, poDetailID,string.Empty );
			else
				dr = (DataRow[])Item.ShowList(ItemGrid,pp, 0 ,string.Empty ,string.Empty );
			if( dr != null )
			{
				// For a detail-sourced pick, the type comes from the picked row before the
				// duplicate check. If ChkExist finds a duplicate, it has already warned and the
				// row is left unchanged.
				if( poDetailID > 0 )
					transType = dr[0][StringTable.elf(1331131768)].ToString();
				if( ChkExist( transType ,Convert.ToInt32( dr[0][StringTable.elf(1331053922)])))
					return;

				ItemGrid.Cell( e.Row ,StringTable.elf(1331046509)).Text = dr[0][StringTable.elf(1331046509)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053855)).Text = dr[0][StringTable.elf(1331053855)].ToString();
				if( poDetailID > 0 )
				{
					ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Text = dr[0][StringTable.elf(1331131768)].ToString();
					ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).Text = dr[0][StringTable.elf(1331072446)].ToString();

					SQLQuery rs = new SQLQuery(StringTable.elf(1330927978) + poDetailID + StringTable.elf(1331047803) + dr[0][StringTable.elf(1331053922)].ToString() + StringTable.elf(1331140638) + dr[0][StringTable.elf(1331131768)].ToString() + StringTable.elf(1330928408), false);
					if( rs.Count > 0 )
					{
						// Remaining is the line quantity minus the total from rs; for example, 10
						// and 4 give 6. With no rs row the full quantity is used. The type cell is
						// locked for referenced rows and unlocked for free ones.
						ItemGrid.Cell( e.Row ,StringTable.elf(1330929311)).Text = (ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).DoubleValue - rs.GetDouble(StringTable.elf(1330928052))).ToString();
					}
					else
						ItemGrid.Cell( e.Row ,StringTable.elf(1330929311)).Text = ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).Text;

					ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Locked = true;
				}
				else
				{
					ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Locked = false;
				}
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053922)).Text = dr[0][StringTable.elf(1331053922)].ToString();
				ItemGrid.Cell( e.Row ,StringTable.elf(1331053999)).Text = dr[0][StringTable.elf(1331053999)].ToString();
			}
		}
	}

	/// <summary>
	/// Acts on the active cell's column. A return on an empty selection exits the whole handler,
	/// but only one of the three column tests can match.
	/// </summary>
	void
	OnComboClicked( object sender ,FlexCell.Grid.ComboClickEventArgs e )
	{
		int row = ItemGrid.ActiveCell.Row;

		if( ItemGrid.ActiveCell.Col == ItemGrid.IndexOf( StringTable.elf(1331053999)))
		{
			if( ItemGrid.ComboBox( StringTable.elf(1331053999)).SelectedIndex == -1 )
				return;

			 ObjStructUnits objstr;
			         objstr = (ObjStructUnits)ItemGrid.ComboBox( StringTable.elf(1331053999)).Items[ItemGrid.ComboBox( StringTable.elf(1331053999)).SelectedIndex];
			ItemGrid.Cell( row ,StringTable.elf(1331053999)).Text = objstr.unitcode;
			// BindCurrency loads no unit quantity, so the cell is kept unless one is set.
			if( objstr.unitqty != 0 )
				ItemGrid.Cell( row ,StringTable.elf(1331142714)).Text = objstr.unitqty.ToString();
		}
		if( ItemGrid.ActiveCell.Col == ItemGrid.IndexOf( StringTable.elf(1331099596)))
		{
			if( ItemGrid.ComboBox( StringTable.elf(1331099596)).SelectedIndex == -1 )
				return;

			ObjStruct objstr;
			objstr = (ObjStruct)ItemGrid.ComboBox( StringTable.elf(1331099596)).Items[ItemGrid.ComboBox( StringTable.elf(1331099596)).SelectedIndex];
			ItemGrid.Cell( row ,StringTable.elf(1331099596)).Text = objstr.objname;
			ItemGrid.Cell( row ,StringTable.elf(1331099576)).Text = objstr.objid.ToString();
		}

		// After the type is set, a duplicate of type plus item elsewhere in the grid clears the
		// type again.
		if( ItemGrid.ActiveCell.Col == ItemGrid.IndexOf( StringTable.elf(1331131768)))
		{
			if( ItemGrid.ComboBox( StringTable.elf(1331131768)).SelectedIndex == -1 )
				return;

			ObjStruct objstr;
			objstr = (ObjStruct)ItemGrid.ComboBox( StringTable.elf(1331131768)).Items[ItemGrid.ComboBox( StringTable.elf(1331131768)).SelectedIndex];
			ItemGrid.Cell( row ,StringTable.elf(1331131768)).Text = objstr.objname;
			int i = ItemGrid.Cell( row ,StringTable.elf(1331053922)).IntegerValue;
			if( ChkExist( ItemGrid.Cell( row ,StringTable.elf(1331131768)).Text , i ))
				ItemGrid.Cell( row ,StringTable.elf(1331131768)).Text = string.Empty;
		}
	}

	/// <summary>
	/// Runs on any grid click. It fills an empty location cell in the active row with UserProfile's
	/// location, not the header combo's, and only when the header location is set.
	/// </summary>
	void
	OnStockLocationShow(object sender ,System.EventArgs e )
	{
		if( LocationCombo.Text != string.Empty && LocationIdLabel.Text != string.Empty && ItemGrid.Cell( ItemGrid.ActiveCell.Row , StringTable.elf(1331099596)).Text == string.Empty )
		{
			ItemGrid.Cell( ItemGrid.ActiveCell.Row , StringTable.elf(1331099596)).Text = UserProfile.locname;
			ItemGrid.Cell( ItemGrid.ActiveCell.Row , StringTable.elf(1331099576)).Text = UserProfile.locid.ToString();
		}
	}

	/// <summary>
	/// Wired to the grid's CellChange. Row 0 is the header and is ignored. A change in the
	/// reference column locks the type cell; a change elsewhere unlocks it only when that column is
	/// empty.
	/// </summary>
	void
	OnButtonClick( object sender ,FlexCell.Grid.CellChangeEventArgs e )
	{
		if( e.Row == 0 )
			return;

		if( e.Col == ItemGrid.IndexOf( StringTable.elf(1331143062)))
		{
			ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Locked = true;
		}
		else if( ItemGrid.Cell( e.Row , StringTable.elf(1331143062)).Text == string.Empty )
		{
			ItemGrid.Cell( e.Row , StringTable.elf(1331131768)).Locked = false;
		}


		// The remaining value adds the row's own entered value back to the open amount. Example:
		// 10 - 6 + 2 = 6.
		if( e.Col == ItemGrid.IndexOf( StringTable.elf(1331142714)) || e.Col == ItemGrid.IndexOf( StringTable.elf(1331144681)) || e.Col == ItemGrid.IndexOf( StringTable.elf(1331053922)))
		{
			if( ItemGrid.Cell( e.Row,StringTable.elf(1331144681)).IntegerValue > 0 )
			{
				SQLQuery rs = new SQLQuery(StringTable.elf(1330927978) + ItemGrid.Cell( e.Row,StringTable.elf(1331144681)).IntegerValue + StringTable.elf(1331047803) + ItemGrid.Cell( e.Row ,StringTable.elf(1331053922)).IntegerValue + StringTable.elf(1331140638) + ItemGrid.Cell( e.Row ,StringTable.elf(1331131768)).Text + StringTable.elf(1330928408), false);
				if( rs.Count > 0 )
					ItemGrid.Cell( e.Row ,StringTable.elf(1330929311)).Text = (ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).DoubleValue - rs.GetDouble(StringTable.elf(1330928052)) + ItemGrid.Cell( e.Row ,StringTable.elf(1331144674)).DoubleValue).ToString();
				else
					ItemGrid.Cell( e.Row ,StringTable.elf(1330929311)).Text = ItemGrid.Cell( e.Row ,StringTable.elf(1331142714)).DoubleValue.ToString();
			}
		}
	}

	/// <summary>
	/// Wired to the delete-row button. In edit mode it sets the grid's stock date and key column
	/// and recomputes status while the row still exists, then deletes the row.
	/// </summary>
	void
	OnStockLocationDelete(object sender ,System.EventArgs e )
	{
		if( iMode == ModeEdit )
		{
			ItemGrid.stockdate = DocumentDatePicker.Value;
			ItemGrid.stockkeyidname = StringTable.elf(1330929212);
			if( ItemGrid.Cell( ItemGrid.ActiveCell.Row , StringTable.elf(1331144681)).IntegerValue > 0 )
			{
				updateStatus( ItemGrid.Cell( ItemGrid.ActiveCell.Row , StringTable.elf(1331144681) ).IntegerValue );
			}
		}
		ItemGrid.DeleteRow( ItemGrid.ActiveCell.Row ,UserProfile.userid );
	}


	/// <summary>
	/// Fills the grid from a source header and its detail rows, with Rows set to count + 1 for the
	/// fixed row. The head query is never advanced, so every row gets its first record. Location
	/// comes from UserProfile.
	/// </summary>
	public void
	LoadOrderIntoGrid(int headerID )
	{
		SQLQuery head = new SQLQuery(StringTable.elf(1330928418) + headerID + StringTable.elf(1331049146) + UserProfile.compid ,false );
		SQLQuery detail = new SQLQuery(StringTable.elf(1330928469) + headerID  ,false );
		MainTabs.SelectedTabPage = tp1;

		if( detail.Count > 0 )
		{
			ItemGrid.Rows = detail.Count +1;

			for( int i = 1; i <= detail.Count; i++ )
			{
				SupplierCombo.Text = head.GetString(StringTable.elf(1331077100)) ;
				SupplierIdLabel.Text = head.GetString(StringTable.elf(1331071587)).ToString();
				ItemGrid.Cell( i ,StringTable.elf(1331143069)).Text = head.GetString(StringTable.elf(1331143069));
				ItemGrid.Cell( i ,StringTable.elf(1331143062)).Text = head.GetString(StringTable.elf(1331143062));
				ItemGrid.Cell( i ,StringTable.elf(1331144681)).Text = detail.GetInt32(StringTable.elf(1331144681)).ToString();
				ItemGrid.Cell( i ,StringTable.elf(1331131768)).Text = detail.GetString(StringTable.elf(1331131768));
				ItemGrid.Cell( i ,StringTable.elf(1331046509)).Text = detail.GetString(StringTable.elf(1331046509));
				ItemGrid.Cell( i ,StringTable.elf(1331053855)).Text = detail.GetString(StringTable.elf(1331053855));
				ItemGrid.Cell( i ,StringTable.elf(1331053922)).Text = detail.GetString(StringTable.elf(1331053922)).ToString();
				ItemGrid.Cell( i ,StringTable.elf(1331053999)).Text = detail.GetString(StringTable.elf(1331053999));
				ItemGrid.Cell( i ,StringTable.elf(1331142714)).Text = detail.GetString(StringTable.elf(1331072446)).ToString();
				ItemGrid.Cell( i ,StringTable.elf(1331099596)).Text = UserProfile.locname;
				ItemGrid.Cell( i ,StringTable.elf(1331099576)).Text = UserProfile.locid.ToString();
				SQLQuery rs = new SQLQuery(StringTable.elf(1331142929) +detail.GetInt32(StringTable.elf(1331144681)) + StringTable.elf(1331047803) +detail.GetInt32(StringTable.elf(1331053922)) + StringTable.elf(1330928524) +detail.GetString(StringTable.elf(1331131768)) + StringTable.elf(1331049907), false);
				// If rs already shows a positive total, the row gets the line quantity minus that
				// total; for example, 10 and 4 give 6. Otherwise it gets the full quantity.
				if( rs.GetDouble(StringTable.elf(1331144674)) > 0 )
				{
					double tmpBalance = detail.GetDouble( StringTable.elf(1331072446)) - rs.GetDouble( StringTable.elf(1331144674) );
					ItemGrid.Cell( i ,StringTable.elf(1331144674)).Text = tmpBalance.ToString();
				}
				else
					ItemGrid.Cell( i ,StringTable.elf(1331144674)).Text = detail.GetString(StringTable.elf(1331072446)).ToString();
				ItemGrid.Cell( i ,StringTable.elf(1331046918)).Text = detail.GetInt32(StringTable.elf(1331046918)).ToString();
				detail.Next();
			}
		}
	}

	/// <summary>
	/// Joins the type and item column indexes, and the type and item values, with the same
	/// separator. The grid's Exists then searches for that pair, given the active row. A match
	/// shows a warning and returns true.
	/// </summary>
	bool
	ChkExist( string segvalue, int itemid )
	{
		int colseg;
		string segvalues;

		colseg = ItemGrid.IndexOf( StringTable.elf(1331131768) );
		segvalues = colseg.ToString() + StringTable.elf(1331063599) + ItemGrid.IndexOf( StringTable.elf(1331053922) ).ToString();
		segvalue = segvalue + StringTable.elf(1331063599) + itemid.ToString();
		if(ItemGrid.Exists(segvalues, segvalue,ItemGrid.ActiveCell.Row)==true)
		{
			Msg.Warning( StringTable.elf(1331053687) );
			return true;
		}
		return false;
	}

	#region Status
	/// <summary>
	/// Handles every row of the detail query, reopening and updating the header on each pass, so
	/// the last pass's status is the one that stays. In counting mode the first status is written
	/// only when every row so far matches, which can happen only on the last pass. Example: 3 rows
	/// with 2 fully matched give the second status each time. With autodocu set, rs is re-run and
	/// its value compared with outstandQty.
	/// </summary>
	private void updateStatus( int poDetailID )
	{
		SQLQuery rd = new SQLQuery(false);
		rd.Execute( StringTable.elf(1330928533) + poDetailID ,null);
		if( rd.Count > 0 )
		{
			int testStatus = 0;
			for( int i = 0; i < rd.Count; i++ )
			{
				SQLQuery rs = new SQLQuery(false);
				rs.Execute( StringTable.elf(1330928149) + rd.GetInt32( StringTable.elf(1331053922) ) + StringTable.elf(1330928230) +rd.GetInt32( StringTable.elf(1331144681) ) + StringTable.elf(1331140638) + rd.GetString( StringTable.elf(1331131768)) + StringTable.elf(1330928408), null);
				if( rs.Count > 0 && rs.GetString( StringTable.elf(1331144674) ) != string.Empty && rd.GetDouble( StringTable.elf(1331072446) ) == rs.GetDouble( StringTable.elf(1331144674)) )
					testStatus++;

				PoHeader poHead = new PoHeader();
				poHead.Open( StringTable.elf(1331138766) + poDetailID );
				if( autodocu == false )
				{
					if( rd.Count == testStatus  )
					{
						poHead.status = StringTable.elf(1331143052);
						poHead.Update( UserProfile.userid );
					}
					else if( rd.Count != testStatus  )
					{
						poHead.status = StringTable.elf(1331142999);
						poHead.Update( UserProfile.userid );
					}
				}
				else if( autodocu == true )
				{
					rs.Execute( StringTable.elf(1331142929) +rd.GetInt32(StringTable.elf(1331144681)),null);

					if( outstandQty != rs.GetDouble( StringTable.elf(1331144674) ))
					{
						poHead.status = StringTable.elf(1331142999);
						poHead.Update( UserProfile.userid );
					}
					else if( outstandQty == rs.GetDouble( StringTable.elf(1331144674) ))
					{
						poHead.status = StringTable.elf(1331143038);
						poHead.Update( UserProfile.userid );
					}

				}
				rd.Next();
			}
		}
	}
	#endregion

	/// <summary>
	/// Tab leaves the grid for the document number box, and the key is suppressed so the grid does
	/// not handle it too.
	/// </summary>
	private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if( e.KeyCode == System.Windows.Forms.Keys.Tab )
		{
			DocumentNoBox.Focus();
			e.SuppressKeyPress = true;
		}
	}
	#endregion

	#region Designer

	protected override void
	Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// The grid's CellChange, Click and ButtonClick events go to OnButtonClick, OnStockLocationShow
	/// and OnCellClicked, and the row button goes to OnStockLocationDelete. The supplier and
	/// location combos are read-only, so their values come only from the CustomDropDown pickers.
	/// </summary>
	private void
	InitializeComponent()
	{
		this.MainTabs = new Elegant.Ui.TabControl();
		this.tp1 = new Elegant.Ui.TabPage();
		this.LocationIdLabel = new VALRARIXLabel();
		this.SupplierIdLabel = new VALRARIXLabel();
		this.btnDeleteRow = new Elegant.Ui.Button();
		this.ItemGrid = new RSFlexGrid();
		this.LocationCombo = new VALRARIXCustComboBox();
		this.SupplierCombo = new VALRARIXCustComboBox();
		this.DueDatePicker = new VALRARIXDateTimePicker();
		this.DocumentDatePicker = new VALRARIXDateTimePicker();
		this.NoteBox = new VALRARIXTextBox();
		this.DocumentNoBox = new VALRARIXTextBox();
		this.NoteLabel = new Elegant.Ui.Label();
		this.LocationLabel = new Elegant.Ui.Label();
		this.SupplierLabel = new Elegant.Ui.Label();
		this.DueDateLabel = new Elegant.Ui.Label();
		this.DocumentDateLabel = new Elegant.Ui.Label();
		this.DocumentNoLabel = new Elegant.Ui.Label();
		this.tp0 = new Elegant.Ui.TabPage();
		this.grdlistv = new VALRARIXListView();
		this.tp2 = new Elegant.Ui.TabPage();
		this.txtremark = new VALRARIXTextBox();
		this.tp1.SuspendLayout();
		this.tp0.SuspendLayout();
		this.tp2.SuspendLayout();
		this.SuspendLayout();
		//
		// pnlBar
		//
		this.pnlBar.Size = new System.Drawing.Size(905, 33);
		//
		// MainTabs
		//
		this.MainTabs.Location = new System.Drawing.Point(7, 40);
		this.MainTabs.Name = StringTable.elf(1331062357);
		this.MainTabs.SelectedTabPage = this.tp1;
		this.MainTabs.Size = new System.Drawing.Size(889, 431);
		this.MainTabs.TabIndex = 16;
		this.MainTabs.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tp0,
			this.tp1,
			this.tp2});
		this.MainTabs.Text = StringTable.elf(1331038982);
		//
		// tp1
		//
		this.tp1.ActiveControl = null;
		this.tp1.Controls.Add(this.LocationIdLabel);
		this.tp1.Controls.Add(this.SupplierIdLabel);
		this.tp1.Controls.Add(this.btnDeleteRow);
		this.tp1.Controls.Add(this.ItemGrid);
		this.tp1.Controls.Add(this.LocationCombo);
		this.tp1.Controls.Add(this.SupplierCombo);
		this.tp1.Controls.Add(this.DueDatePicker);
		this.tp1.Controls.Add(this.DocumentDatePicker);
		this.tp1.Controls.Add(this.NoteBox);
		this.tp1.Controls.Add(this.DocumentNoBox);
		this.tp1.Controls.Add(this.NoteLabel);
		this.tp1.Controls.Add(this.LocationLabel);
		this.tp1.Controls.Add(this.SupplierLabel);
		this.tp1.Controls.Add(this.DueDateLabel);
		this.tp1.Controls.Add(this.DocumentDateLabel);
		this.tp1.Controls.Add(this.DocumentNoLabel);
		this.tp1.KeyTip = null;
		this.tp1.Name = StringTable.elf(1331062376);
		this.tp1.Size = new System.Drawing.Size(887, 409);
		this.tp1.TabIndex = 1;
		this.tp1.Text = StringTable.elf(1331062376);
		this.tp1.UseVisualThemeForBackground = false;
		//
		// LocationIdLabel
		//
		this.LocationIdLabel.AutoSize = true;
		this.LocationIdLabel.Location = new System.Drawing.Point(453, 67);
		this.LocationIdLabel.Name = StringTable.elf(1331059657);
		this.LocationIdLabel.Size = new System.Drawing.Size(29, 14);
		this.LocationIdLabel.TabIndex = 18;
		this.LocationIdLabel.Text = StringTable.elf(1331099576);
		this.LocationIdLabel.Visible = false;
		//
		// SupplierIdLabel
		//
		this.SupplierIdLabel.AutoSize = true;
		this.SupplierIdLabel.Location = new System.Drawing.Point(395, 67);
		this.SupplierIdLabel.Name = StringTable.elf(1331103480);
		this.SupplierIdLabel.Size = new System.Drawing.Size(40, 14);
		this.SupplierIdLabel.TabIndex = 18;
		this.SupplierIdLabel.Text = StringTable.elf(1330928243);
		this.SupplierIdLabel.Visible = false;
		//
		// btnDeleteRow
		//
		this.btnDeleteRow.Id = StringTable.elf(1330928262);
		this.btnDeleteRow.Location = new System.Drawing.Point(11, 375);
		this.btnDeleteRow.Name = StringTable.elf(1331051453);
		this.btnDeleteRow.Size = new System.Drawing.Size(75, 27);
		this.btnDeleteRow.TabIndex = 7;
		this.btnDeleteRow.Text = StringTable.elf(1331066143);
		this.btnDeleteRow.Click += new System.EventHandler(this.OnStockLocationDelete);
		//
		// ItemGrid
		//
		this.ItemGrid.AutoAddCheckCols = StringTable.elf(1330934016);
		this.ItemGrid.AutoAddRow = true;
		this.ItemGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.ItemGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.ItemGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.ItemGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.ItemGrid.Cols = 3;
		this.ItemGrid.EditDataSource = null;
		this.ItemGrid.FixedCols = 1;
		this.ItemGrid.FixedRows = 1;
		this.ItemGrid.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ItemGrid.ForeignKey = string.Empty;
		this.ItemGrid.KeyIndex = 0;
		this.ItemGrid.Location = new System.Drawing.Point(11, 113);
		this.ItemGrid.MultiSelect = false;
		this.ItemGrid.Name = StringTable.elf(1330928315);
		this.ItemGrid.Rows = 3;
		this.ItemGrid.Size = new System.Drawing.Size(864, 256);
		this.ItemGrid.TabIndex = 6;
		this.ItemGrid.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.OnButtonClick);
		this.ItemGrid.Click += new FlexCell.Grid.ClickEventHandler(this.OnStockLocationShow);
		this.ItemGrid.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.OnComboClicked);
		this.ItemGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnGridKeyDown);
		this.ItemGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.OnCellClicked);
		//
		// LocationCombo
		//
		this.LocationCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.LocationCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.LocationCombo.BackColor = System.Drawing.Color.White;
		this.LocationCombo.DataType = default(FieldDataType);
		this.LocationCombo.FormattingEnabled = true;
		this.LocationCombo.Label = StringTable.elf(1331097996);
		this.LocationCombo.Location = new System.Drawing.Point(326, 34);
		this.LocationCombo.Mandatory = true;
		this.LocationCombo.Name = StringTable.elf(1331129624);
		this.LocationCombo.ReadOnly = true;
		this.LocationCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.LocationCombo.Size = new System.Drawing.Size(168, 22);
		this.LocationCombo.TabIndex = 5;
		this.LocationCombo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.OnShowStockLocation);
		//
		// SupplierCombo
		//
		this.SupplierCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		this.SupplierCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.SupplierCombo.BackColor = System.Drawing.Color.White;
		this.SupplierCombo.DataType = default(FieldDataType);
		this.SupplierCombo.FormattingEnabled = true;
		this.SupplierCombo.Label = StringTable.elf(1331097604);
		this.SupplierCombo.Location = new System.Drawing.Point(326, 9);
		this.SupplierCombo.Mandatory = true;
		this.SupplierCombo.Name = StringTable.elf(1331101960);
		this.SupplierCombo.ReadOnly = true;
		this.SupplierCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.SupplierCombo.Size = new System.Drawing.Size(226, 22);
		this.SupplierCombo.TabIndex = 4;
		this.SupplierCombo.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.ShowSupplier);
		//
		// DueDatePicker
		//
		this.DueDatePicker.BackColor = System.Drawing.Color.White;
		this.DueDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.DueDatePicker.Label = StringTable.elf(1331058749);
		this.DueDatePicker.Location = new System.Drawing.Point(97, 84);
		this.DueDatePicker.Mandatory = true;
		this.DueDatePicker.Name = StringTable.elf(1331059158);
		this.DueDatePicker.ReadOnly = false;
		this.DueDatePicker.Size = new System.Drawing.Size(80, 20);
		this.DueDatePicker.TabIndex = 3;
		//
		// DocumentDatePicker
		//
		this.DocumentDatePicker.BackColor = System.Drawing.Color.White;
		this.DocumentDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.DocumentDatePicker.Label = StringTable.elf(1331062493);
		this.DocumentDatePicker.Location = new System.Drawing.Point(97, 34);
		this.DocumentDatePicker.Mandatory = true;
		this.DocumentDatePicker.Name = StringTable.elf(1331061221);
		this.DocumentDatePicker.ReadOnly = false;
		this.DocumentDatePicker.Size = new System.Drawing.Size(80, 20);
		this.DocumentDatePicker.TabIndex = 1;
		//
		// NoteBox
		//
		this.NoteBox.BackColor = System.Drawing.Color.White;
		this.NoteBox.DataType = default(FieldDataType);
		this.NoteBox.FormatString = string.Empty;
		this.NoteBox.Label = StringTable.elf(1330928331);
		this.NoteBox.Location = new System.Drawing.Point(97, 59);
		this.NoteBox.Mandatory = false;
		this.NoteBox.Name = StringTable.elf(1331058835);
		this.NoteBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.NoteBox.Size = new System.Drawing.Size(118, 20);
		this.NoteBox.TabIndex = 2;
		//
		// DocumentNoBox
		//
		this.DocumentNoBox.BackColor = System.Drawing.Color.White;
		this.DocumentNoBox.DataType = default(FieldDataType);
		this.DocumentNoBox.FormatString = string.Empty;
		this.DocumentNoBox.Label = StringTable.elf(1331149197);
		this.DocumentNoBox.Location = new System.Drawing.Point(97, 9);
		this.DocumentNoBox.Mandatory = true;
		this.DocumentNoBox.Name = StringTable.elf(1331061204);
		this.DocumentNoBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.DocumentNoBox.Size = new System.Drawing.Size(118, 20);
		this.DocumentNoBox.TabIndex = 0;
		//
		// NoteLabel
		//
		this.NoteLabel.Location = new System.Drawing.Point(11, 62);
		this.NoteLabel.Name = StringTable.elf(1331046184);
		this.NoteLabel.Size = new System.Drawing.Size(78, 14);
		this.NoteLabel.TabIndex = 0;
		this.NoteLabel.Text = StringTable.elf(1331058690);
		this.NoteLabel.UseVisualThemeForBackground = false;
		this.NoteLabel.UseVisualThemeForForeground = false;
		//
		// LocationLabel
		//
		this.LocationLabel.Location = new System.Drawing.Point(250, 38);
		this.LocationLabel.Name = StringTable.elf(1331048086);
		this.LocationLabel.Size = new System.Drawing.Size(73, 14);
		this.LocationLabel.TabIndex = 0;
		this.LocationLabel.Text = StringTable.elf(1331097996);
		this.LocationLabel.UseVisualThemeForForeground = false;
		//
		// SupplierLabel
		//
		this.SupplierLabel.Location = new System.Drawing.Point(250, 12);
		this.SupplierLabel.Name = StringTable.elf(1331048005);
		this.SupplierLabel.Size = new System.Drawing.Size(73, 14);
		this.SupplierLabel.TabIndex = 0;
		this.SupplierLabel.Text = StringTable.elf(1331097604);
		this.SupplierLabel.UseVisualThemeForForeground = false;
		//
		// DueDateLabel
		//
		this.DueDateLabel.Location = new System.Drawing.Point(11, 86);
		this.DueDateLabel.Name = StringTable.elf(1331048033);
		this.DueDateLabel.Size = new System.Drawing.Size(85, 14);
		this.DueDateLabel.TabIndex = 0;
		this.DueDateLabel.Text = StringTable.elf(1331058749);
		this.DueDateLabel.UseVisualThemeForBackground = false;
		this.DueDateLabel.UseVisualThemeForForeground = false;
		//
		// DocumentDateLabel
		//
		this.DocumentDateLabel.Location = new System.Drawing.Point(11, 37);
		this.DocumentDateLabel.Name = StringTable.elf(1331051163);
		this.DocumentDateLabel.Size = new System.Drawing.Size(78, 14);
		this.DocumentDateLabel.TabIndex = 0;
		this.DocumentDateLabel.Text = StringTable.elf(1331062493);
		this.DocumentDateLabel.UseVisualThemeForBackground = false;
		this.DocumentDateLabel.UseVisualThemeForForeground = false;
		//
		// DocumentNoLabel
		//
		this.DocumentNoLabel.Location = new System.Drawing.Point(11, 12);
		this.DocumentNoLabel.Name = StringTable.elf(1331051140);
		this.DocumentNoLabel.Size = new System.Drawing.Size(75, 14);
		this.DocumentNoLabel.TabIndex = 0;
		this.DocumentNoLabel.Text = StringTable.elf(1330928340);
		this.DocumentNoLabel.UseVisualThemeForBackground = false;
		this.DocumentNoLabel.UseVisualThemeForForeground = false;
		//
		// tp0
		//
		this.tp0.ActiveControl = null;
		this.tp0.Controls.Add(this.grdlistv);
		this.tp0.KeyTip = null;
		this.tp0.Name = StringTable.elf(1331060803);
		this.tp0.Size = new System.Drawing.Size(887, 409);
		this.tp0.TabIndex = 0;
		this.tp0.Text = StringTable.elf(1330928359);
		//
		// grdlistv
		//
		this.grdlistv.BackColor = System.Drawing.Color.Transparent;
		this.grdlistv.ColTypes = null;
		this.grdlistv.Columns = null;
		this.grdlistv.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grdlistv.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.grdlistv.Location = new System.Drawing.Point(0, 0);
		this.grdlistv.LocTitles = null;
		this.grdlistv.Name = StringTable.elf(1331060816);
		this.grdlistv.ShowContextMenu = false;
		this.grdlistv.Size = new System.Drawing.Size(887, 409);
		this.grdlistv.TabIndex = 2;
		this.grdlistv.Titles = null;
		//
		// tp2
		//
		this.tp2.ActiveControl = null;
		this.tp2.Controls.Add(this.txtremark);
		this.tp2.KeyTip = null;
		this.tp2.Name = StringTable.elf(1331060838);
		this.tp2.Size = new System.Drawing.Size(887, 409);
		this.tp2.TabIndex = 2;
		this.tp2.Text = StringTable.elf(1331060855);
		//
		// txtremark
		//
		this.txtremark.BackColor = System.Drawing.Color.White;
		this.txtremark.DataType = default(FieldDataType);
		this.txtremark.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtremark.FormatString = string.Empty;
		this.txtremark.Label = null;
		this.txtremark.Location = new System.Drawing.Point(0, 0);
		this.txtremark.Mandatory = false;
		this.txtremark.MaxLength = 500;
		this.txtremark.Multiline = true;
		this.txtremark.Name = StringTable.elf(1331060875);
		this.txtremark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtremark.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtremark.Size = new System.Drawing.Size(887, 409);
		this.txtremark.TabIndex = 7;
		//
		// PurchaseOrderForm
		//
		this.ClientSize = new System.Drawing.Size(905, 501);
		this.Controls.Add(this.MainTabs);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1331129111);
		this.ShowActionButton = true;
		this.ShowAttachBtn = true;
		this.ShowPrintBtn = true;
		this.Text = StringTable.elf(1330928099);
		this.Load += new System.EventHandler(this.PurchaseOrderForm_Load);
		this.Controls.SetChildIndex(this.MainTabs, 0);
		this.Controls.SetChildIndex(this.pnlBar, 0);
		this.tp1.ResumeLayout(false);
		this.tp1.PerformLayout();
		this.tp0.ResumeLayout(false);
		this.tp2.ResumeLayout(false);
		this.tp2.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
