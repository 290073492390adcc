/*
 * Lists purchase journal records in a grid, either for the whole current company or for one
 * supplier picked from a drop-down, and turns the selected row into a payment voucher. Loading
 * builds the grid columns and then ticks Show All, whose handler fills the grid and locks the
 * supplier box; unticking clears the grid and unlocks it. Record opens a check-entry dialog and,
 * on OK, saves a header plus a credit line and a balancing supplier debit line, as CV records when
 * the account type is CV and as BV records otherwise. New instead gathers all company journal
 * records into a table and previews it for export. The refType, refId and refNo fields are shared:
 * the fill handlers set them from the first journal record, and MakeJournal overwrites refId and
 * refNo from the active grid row before saving.
 */
using System;
using System.Windows.Forms;
using System.Data;
using teldeVex;
using garreLix;
using System.Data.OleDb;

public sealed class PurchaseEntryForm : System.Windows.Forms.Form {
	private teldeVex.VALRARIXCustComboBox supInfoComboBox;
	private Elegant.Ui.Label label5;
	private Elegant.Ui.CheckBox showAllCheckBox;
	private garreLix.RSFlexGrid ccgGrid;
	private Elegant.Ui.Button selectButton;
	private Elegant.Ui.Button cancelButton;
	private Elegant.Ui.Button autoRecButton;
	/// <summary>
	/// Handed by RecordClick to MakeJournal, which opens the vPurchaseJournal record with this id.
	/// </summary>
	private int journalId = 0;
	/// <summary>
	/// refId, refNo and refType identify the journal reference that voucher detail lines point back
	/// to; both fill handlers set refType to "SS", the same reftype written on supplier debit
	/// lines.
	/// </summary>
	private int refId = 0;
	private string refNo = string.Empty;
	private string refType = string.Empty;
	private System.ComponentModel.IContainer components = null;
	public PurchaseEntryForm() {
		InitializeComponent();
	}
	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
#region Windows Form Designer generated code
	private void InitializeComponent() {
		this.label5 = new Elegant.Ui.Label();
		this.showAllCheckBox = new Elegant.Ui.CheckBox();
		this.selectButton = new Elegant.Ui.Button();
		this.cancelButton = new Elegant.Ui.Button();
		this.ccgGrid = new garreLix.RSFlexGrid();
		this.supInfoComboBox = new teldeVex.VALRARIXCustComboBox();
		this.autoRecButton = new Elegant.Ui.Button();
		this.SuspendLayout();
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(10, 10);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(109, 14);
		this.label5.TabIndex = 1;
		this.label5.Text = "Supplier Name";
		this.label5.UseVisualThemeForForeground = false;
		// 
		// showAllCheckBox
		// 
		this.showAllCheckBox.Id = "ShowAll";
		this.showAllCheckBox.Location = new System.Drawing.Point(405, 10);
		this.showAllCheckBox.Name = "showAllCheckBox";
		this.showAllCheckBox.Size = new System.Drawing.Size(127, 16);
		this.showAllCheckBox.TabIndex = 1;
		this.showAllCheckBox.Text = "&Show All";
		this.showAllCheckBox.UseVisualThemeForForeground = false;
		this.showAllCheckBox.CheckedChanged +=
			 new System.EventHandler(this.ShowAllChanged);
		// 
		// selectButton
		// 
		this.selectButton.Id = "selectButton";
		this.selectButton.Location = new System.Drawing.Point(705, 396);
		this.selectButton.Name = "selectButton";
		this.selectButton.Size = new System.Drawing.Size(92, 27);
		this.selectButton.TabIndex = 3;
		this.selectButton.Text = "&Record";
		this.selectButton.Click += new System.EventHandler(this.RecordClick);
		// 
		// cancelButton
		// 
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Id = "cancelButton";
		this.cancelButton.Location = new System.Drawing.Point(873, 396);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(58, 27);
		this.cancelButton.TabIndex = 5;
		this.cancelButton.Text = "&Close";
		this.cancelButton.Click += new System.EventHandler(this.CloseClick);
		// 
		// ccgGrid
		// 
		this.ccgGrid.AutoAddCheckCols = string.Empty;
		this.ccgGrid.AutoAddRow = false;
		this.ccgGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.ccgGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.ccgGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.ccgGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.ccgGrid.Cols = 3;
		this.ccgGrid.EditDataSource = string.Empty;
		this.ccgGrid.FixedCols = 1;
		this.ccgGrid.FixedRows = 1;
		this.ccgGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
			 System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			 ((System.Byte)(0)));
		this.ccgGrid.ForeignKey = string.Empty;
		this.ccgGrid.KeyIndex = 0;
		this.ccgGrid.Location = new System.Drawing.Point(10, 40);
		this.ccgGrid.MultiSelect = false;
		this.ccgGrid.Name = "ccgGrid";
		this.ccgGrid.Rows = 3;
		this.ccgGrid.Size = new System.Drawing.Size(921, 350);
		this.ccgGrid.TabIndex = 2;
		this.ccgGrid.KeyDown +=
			 new FlexCell.Grid.KeyDownEventHandler(this.GridKeyDown);
		// 
		// supInfoComboBox
		// 
		this.supInfoComboBox.AutoCompleteMode =
			 System.Windows.Forms.AutoCompleteMode.Suggest;
		this.supInfoComboBox.AutoCompleteSource =
			 System.Windows.Forms.AutoCompleteSource.ListItems;
		this.supInfoComboBox.BackColor = System.Drawing.Color.White;
		this.supInfoComboBox.DataType = teldeVex.FieldDataType.StringType;
		this.supInfoComboBox.FormattingEnabled = true;
		this.supInfoComboBox.Label = null;
		this.supInfoComboBox.Location = new System.Drawing.Point(122, 7);
		this.supInfoComboBox.Mandatory = false;
		this.supInfoComboBox.Name = "supInfoComboBox";
		this.supInfoComboBox.ReadOnly = true;
		this.supInfoComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.supInfoComboBox.Size = new System.Drawing.Size(276, 22);
		this.supInfoComboBox.TabIndex = 0;
		this.supInfoComboBox.CustomDropDown +=
			 new VALRARIXCustComboBox.CustomDropDownHandler(this.SupplierDropDown);
		// 
		// autoRecButton
		// 
		this.autoRecButton.Id = "autoRecButton";
		this.autoRecButton.Location = new System.Drawing.Point(805, 396);
		this.autoRecButton.Name = "autoRecButton";
		this.autoRecButton.Size = new System.Drawing.Size(59, 27);
		this.autoRecButton.TabIndex = 4;
		this.autoRecButton.Text = "&New";
		this.autoRecButton.Click += new System.EventHandler(this.ExportClick);
		// 
		// PurchaseEntryForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(939, 432);
		this.Controls.Add(this.autoRecButton);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.selectButton);
		this.Controls.Add(this.ccgGrid);
		this.Controls.Add(this.showAllCheckBox);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.supInfoComboBox);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
			 System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			 ((System.Byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ProOrderToSuppInv";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Purchase Journal";
		this.Load += new System.EventHandler(this.FormLoad);
		this.ResumeLayout( false );
		this.PerformLayout();

	}
#endregion
	/// <summary>
	/// Order matters: the columns must exist before Show All is ticked, because checking the box
	/// raises ShowAllChanged, which resizes the grid and writes cells by column key.
	/// </summary>
	private void FormLoad( object sender,System.EventArgs e ) {
		BackColor = UserProfile.backcolor;
		SetupGrid();
		showAllCheckBox.Checked = true;
		ccgGrid.Cell(1,1).SetFocus();
	}
	/// <summary>
	/// The second argument of each AddColumn is the column key; the fill handlers and MakeJournal
	/// address cells by these keys, so renaming one means changing every matching Cell(row, key)
	/// call.
	/// </summary>
	private void SetupGrid() {		
		ccgGrid.AddColumn("Supplier Name","suppname",
			RSGColType.ColTypeExtString,150,15,false,true);
		ccgGrid.AddColumn("Reference No.","Reference No.",
			RSGColType.ColTypeExtString,100,15,false,true);
		ccgGrid.AddColumn("Tran. Date","Tran. Date",
			RSGColType.ColTypeExtDate,80,10,false,true);
		ccgGrid.AddColumn("Particular","ccgno",
			RSGColType.ColTypeExtString,120,30,false,true);
		ccgGrid.AddColumn("Remarks","remarks",RSGColType.ColTypeExtString,200,50,false,true);
		ccgGrid.AddColumn("Requested By","Requested By",
			RSGColType.ColTypeInteger,120,10,false,true);
		ccgGrid.AddColumn("Transaction No.","Transaction No.",
			RSGColType.ColTypeInteger,120,10,false,true);
		// The suppid and jrid columns carry the ids MakeJournal reads back from the active row;
		// they use a separate AddColumn overload with explicit cell type, mask and alignment.
		ccgGrid.AddColumn("suppid","suppid",0,15,false,(FlexCell.CellTypeEnum)6,
			(FlexCell.MaskEnum)0,2,(FlexCell.AlignmentEnum)12,
			string.Empty,false);
		ccgGrid.AddColumn("jrid","jrid",0,15,false,(FlexCell.CellTypeEnum)6,
				(FlexCell.MaskEnum)0,2,(FlexCell.AlignmentEnum)12,
				string.Empty,false);
		ccgGrid.InitGrid( new SubcontractEntry(),string.Empty );
	}
	/// <summary>
	/// Runs when the read-only supplier box asks for its list; ShowList returns the chosen rows or
	/// null, and only a non-null result refills the grid, using the first chosen row's suppname and
	/// suppid.
	/// </summary>
	private void SupplierDropDown( object sender ) {
		DataRow[] selected = SubcontractEntry.ShowList( supInfoComboBox,0,0,"vPurchaseJournal",null );
		SQLQuery journal= new SQLQuery( false );
		BVDetail bvDetail=new BVDetail();
		CVDetail cvDetail=new CVDetail();
		if( selected != null ) {
			supInfoComboBox.Text = selected[0]["suppname"].ToString();			
			journal.Execute( "SELECT * FROM vPurchaseJournal WHERE suppid = " + selected[0]["suppid"],null );
			// Get calls read the current journal record and Next moves to the following one, so
			// the loop below walks the records in query order.
			if( journal.Count > 0 ) {
				refType = "SS";
				refId = journal.GetInt32( "jrid" );
				refNo = journal.GetString( "refno" );
				// The grid is filled unless both lookups find a detail line with this rtype, refno
				// and refid; only the first journal record's reference is checked, not each row's.
				// SqlText doubles single quotes so the reference fits inside the quoted literal.
				if( !( bvDetail.Exists( "SELECT accid, jrid FROM vBVDetail " +
					 "WHERE rtype = '"+ refType + "' AND refno = '" + SqlText( refNo ) + "'"
					 + " AND refid = " + refId ) && cvDetail.Exists( "SELECT accid, jrid " +
					 "FROM vBVDetail WHERE rtype = '"+ refType + "' AND refno = '"
					 + SqlText( refNo ) + "'" + " AND refid = " + refId ) ) ) {
					// One fixed header row plus one row per record: 4 records give Rows = 5, with
					// data written to rows 1 to 4 via row + 1.
					ccgGrid.Rows = journal.Count + 1;
					for( int row = 0;row < journal.Count;row++ ) {
						ccgGrid.Cell( row + 1,"suppname" ).Text =
							 journal.GetString( "suppname" );
						ccgGrid.Cell( row + 1,"Reference No." ).Text =
							 journal.GetString( "refno" );
						ccgGrid.Cell( row + 1,"Tran. Date" ).Text =
							 journal.GetString( "trandate" );
						ccgGrid.Cell( row + 1,"ccgno" ).Text =
							 journal.GetString( "ccgno" );
						ccgGrid.Cell( row + 1,"remarks" ).Text =
							 journal.GetString( "remarks" );
						ccgGrid.Cell( row + 1,"Requested By" ).Text =
							 journal.GetString( "refno" );
						ccgGrid.Cell( row + 1,"Transaction No." ).Text =
							 journal.GetString( "amount" );
						ccgGrid.Cell( row + 1,"suppid" ).Text =
							 journal.GetString( "suppid" );
						ccgGrid.Cell( row + 1,"jrid" ).Text =
							 journal.GetString( "jrid" );
						journal.Next();
					}
				}
			}
		}
	}
	/// <summary>
	/// Checked shows every journal record of the current company and locks the supplier box;
	/// unchecked resets the grid with New and unlocks the box so a single supplier can be picked.
	/// </summary>
	private void ShowAllChanged( object sender,System.EventArgs e ) {
		if( showAllCheckBox.Checked ) {
			ccgGrid.Cell( 1,1 ).SetFocus();
			supInfoComboBox.Enabled = false;
			supInfoComboBox.Text = String.Empty;				
			SQLQuery journal = new SQLQuery( false );
			journal.Execute( "SELECT * FROM vPurchaseJournal WHERE compid = "+
				UserProfile.compid,null );
			SQLQuery subconRecord= new SQLQuery( false );
			SQLQuery supplier = new SQLQuery( false );
			BVDetail bvDetail=new BVDetail();
			CVDetail cvDetail=new CVDetail();
			if( journal.Count > 0 ) {
				refType = "SS";
				refId = journal.GetInt32( "jrid" );
				refNo = journal.GetString( "refno" );
				if( !( bvDetail.Exists( "SELECT accid, jrid FROM vBVDetail"+
					 " WHERE rtype = '"+ refType + "' AND refno = '" + SqlText( refNo ) + "'"
					 + " AND refid = " + refId ) && cvDetail.Exists( "SELECT accid, jrid " +
					 "FROM vBVDetail WHERE rtype = '"+ refType + "' AND refno = '"
					 + SqlText( refNo ) + "'" + " AND refid = " + refId ) ) ) {
					ccgGrid.Rows = journal.Count + 1;
					// Here row runs from 1 to Count directly, reaching the same grid rows 1..Count
					// that the drop-down handler reaches with row + 1.
					for( int row = 1;row <= journal.Count;row++ ) {
						// The supplier name is looked up per record in MstSupp; with no match the
						// Supplier Name cell is left untouched.
						supplier.Execute( "SELECT * FROM MstSupp WHERE suppid = " +
							 journal.GetInt32( "suppid" ),null );
						if( supplier.Count > 0 )  {
							ccgGrid.Cell( row,"suppname" ).Text =
								 supplier.GetString( "suppname" );
						}
						ccgGrid.Cell( row,"Reference No." ).Text =
							 journal.GetString( "refno" );
						ccgGrid.Cell( row,"Tran. Date" ).Text =
							 journal.GetString( "trandate" );
						// The record's particular value is matched against vSubconRecord.ccgno to
						// fill the Particular and Remarks columns; with no match both cells are
						// left untouched.
						subconRecord.Execute( "SELECT * FROM vSubconRecord WHERE ccgno = '"
							+ SqlText( journal.GetString( "particular" ) ) + "'",null );
						if( subconRecord.Count > 0 ) {
							ccgGrid.Cell( row,"ccgno" ).Text =
								 subconRecord.GetString( "ccgno" );
							ccgGrid.Cell( row,"remarks" ).Text =
								 subconRecord.GetString( "remarks" );
						}
						ccgGrid.Cell( row,"Requested By" ).Text =
							 journal.GetString( "refno" );
						// This column holds the journal amount, which MakeJournal copies into the
						// check form's AvailableBox.
						ccgGrid.Cell( row,"Transaction No." ).Text =
							 journal.GetString( "amount" );
						ccgGrid.Cell( row,"suppid" ).Text =
							 journal.GetString( "suppid" );
						ccgGrid.Cell( row,"jrid" ).Text =
							 journal.GetString( "jrid" );
						journal.Next();
					}
				}
			}
		}
		else {
			ccgGrid.New();
			ccgGrid.Cell( 1,1 ).SetFocus();
			supInfoComboBox.Enabled = true;
		}
	}
	private void CloseClick( object sender,System.EventArgs e ) {
		Close();
	}
	private void RecordClick( object sender,System.EventArgs e ) {
		MakeJournal( journalId );
	}
	/// <summary>
	/// Requires the active grid row to have a non-zero jrid, otherwise it only warns. The voucher
	/// is built from the active row (amount, jrid, reference no., date, suppid), the CheckEntryForm
	/// dialog (account type, account id, amount, payee, check data) and the UserProfile and
	/// QueryCache settings.
	/// </summary>
	private void MakeJournal( int p ) {
		if( ccgGrid.Cell( ccgGrid.ActiveCell.Row,"jrid" ).IntegerValue == 0 ) {
			Msg.Warning( "Account type not found!" );
        } else {
			PurchaseJournal journal = new PurchaseJournal();
			journal.Open( "SELECT * FROM vPurchaseJournal WHERE jrid = "+ p );
			int row = ccgGrid.ActiveCell.Row;
			CheckEntryForm checkForm = new CheckEntryForm();
			checkForm.AvailableBox.Text = ccgGrid.Cell( row,"Transaction No." ).Text;
			refId =
				 ccgGrid.Cell( ccgGrid.ActiveCell.Row,"jrid" ).IntegerValue;
			refNo =
				 ccgGrid.Cell( ccgGrid.ActiveCell.Row,"Reference No." ).Text;
			// Convert.ToDateTime throws FormatException when the Tran. Date text is not a
			// parseable date, such as empty text, so the dialog never opens for such a row.
			DateTime refDate = Convert.ToDateTime(
				 ccgGrid.Cell( ccgGrid.ActiveCell.Row,"Tran. Date" ).Text );
			// Nothing is saved unless the dialog returns OK; the form is closed afterwards either
			// way.
			if( checkForm.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
				Account account = new Account();
				checkForm.AvailableLabel.Text = "Save";
				// Account type "CV" writes CV records; any other value writes BV records, whose
				// header jrtype is set to "CV" as well.
				if( checkForm.AccountTypeBox.Text == "CV" ) {
					CVHeader cvHeader = new CVHeader();
					CVDetail cvDetail = new CVDetail();						
					int cvDocId = 0;
					cvHeader.New( String.Empty );
					// NewID returns the next CV number and fills cvDocId through ref, which is
					// then stored as ddocuid.
					cvHeader.jrno =
						 Document.NewID( "CV",ref cvDocId,String.Empty,
						 true );
					cvHeader.jrdate = DateTime.Today;	
					cvHeader.jramount =
						 checkForm.AmountBox.DoubleValue;
					cvHeader.jrtype = "CV";
					cvHeader.accid =
						 checkForm.AccountIdLabel.IntegerValue;
					cvHeader.compid = UserProfile.compid;
					cvHeader.yearid = UserProfile.yearid;
					cvHeader.ddocuid = cvDocId;
					// The header is saved before any detail so its ID can be used as each detail
					// line's entryid.
					cvHeader.Save( 0 );
					// The first line credits the cash account from the current account settings;
					// the second debits the supplier account by the same amount, so an amount of
					// 500 gives cramt 500 on cash and dbamt 500 on the supplier.
					cvDetail.New( String.Empty );
					cvDetail.entryid = cvHeader.ID;
					cvDetail.accid = QueryCache.CurrentAccountSettings.cashac;
					account.Open( QueryCache.CurrentAccountSettings.cashac );
					cvDetail.accname = account.accname;
					cvDetail.cramt =
						 checkForm.AmountBox.DoubleValue;
					cvDetail.dbamt = 0;
					cvDetail.reftype = String.Empty;
					cvDetail.acctype = "Cash";
					cvDetail.acccode = account.acccode;
					cvDetail.Save( 0 );
					cvDetail.New( String.Empty );
					cvDetail.entryid = cvHeader.ID;
					// Only the supplier line carries refid, refno, refdate and reftype "SS",
					// linking the payment back to the journal entry.
					cvDetail.refid = refId;
					cvDetail.refno = refNo;
					cvDetail.refdate = refDate;
					Supplier supplier = new Supplier();
					// In the CV branch the supplier comes from the journal record opened with p.
					supplier.Open( journal.suppid );
					cvDetail.accid = supplier.accid;
					account.Open( supplier.accid );
					cvDetail.accname = account.accname;
					cvDetail.dbamt =
						 checkForm.AmountBox.DoubleValue;
					cvDetail.cramt = 0;
					cvDetail.reftype = "SS";
					cvDetail.acctype = "Supplier";
					cvDetail.acccode = account.acccode;
					cvDetail.Save( 0 );
				} else {
					// Mirrors the CV branch, but the header also stores payee, check number, check
					// date and checkinfoid, and the credit line uses the dialog's account rather
					// than the cash account.
					BVHeader bvh = new BVHeader();
					BVDetail bvd = new BVDetail();						
					int bvDocId = 0;
					bvh.New( String.Empty );
					bvh.jrno = Document.NewID( "BV",ref bvDocId,String.Empty,
						 true );
					bvh.accid = checkForm.AccountIdLabel.IntegerValue;
					bvh.jrdate = DateTime.Today;
					bvh.accname = checkForm.PayeeBox.Text;
					bvh.refno = checkForm.CheckNoBox.Text;
					bvh.refdate = checkForm.CheckDate.Value;
					bvh.jramount =
						 checkForm.AmountBox.DoubleValue;
					bvh.jrtype = "CV";
					bvh.compid = UserProfile.compid;
					bvh.yearid = UserProfile.yearid;
					bvh.checkinfoid = checkForm.NameLabel.IntegerValue;
					bvh.ddocuid = bvDocId;
					bvh.Save( 0 );
					bvd.New( String.Empty );
					bvd.entryid = bvh.ID;
					account.Open( checkForm.AccountIdLabel.IntegerValue );
					bvd.accid = checkForm.AccountIdLabel.IntegerValue;
					bvd.accname = checkForm.PayeeBox.Text;
					bvd.cramt =
						 checkForm.AmountBox.DoubleValue;
					bvd.dbamt = 0;
					bvd.reftype = String.Empty;
					bvd.acctype = "Cash";
					bvd.acccode = account.acccode;
					bvd.Save( 0 );
					bvd.New( String.Empty );
					bvd.entryid = bvh.ID;
					bvd.refid = refId;
					bvd.refno = refNo;
					bvd.refdate = refDate;
					Supplier bvSupplier = new Supplier();
					// In the BV branch the supplier id is taken from the active grid row's suppid
					// cell.
					int suppId = ccgGrid.Cell( ccgGrid.ActiveCell.Row,"suppid" ).IntegerValue;
					bvSupplier.Open( suppId );
					SQLQuery supplierAccount=new SQLQuery( false );
					supplierAccount.Execute( "SELECT dbo.PurchaseJournal.suppid, dbo.MstSupp.accid "+
						"FROM dbo.MstSupp INNER JOIN "+
						"dbo.PurchaseJournal ON dbo.MstSupp.suppid = "+
						"dbo.PurchaseJournal.suppid WHERE dbo.PurchaseJournal.jrid ="+suppId,null  );					
					bvd.accid = supplierAccount.GetInt32( "accid" );
					account.Open( supplierAccount.GetInt32( "accid" ) );
					bvd.accname = account.accname;
					bvd.dbamt =
						 checkForm.AmountBox.DoubleValue;
					bvd.cramt = 0;
					bvd.reftype = "SS";
					bvd.acctype = "Supplier";
					bvd.acccode = account.acccode;
					bvd.Save( 0 );
				}
				// Shown only after every header and detail save of the chosen branch has run.
				Msg.Info( "Journal Entry has been successfully saved." );
			}
			checkForm.Close();
		}
	}
	/// <summary>
	/// Tab in the grid moves focus to the Record button instead of moving between cells;
	/// SuppressKeyPress stops the grid from also handling the key.
	/// </summary>
	private void GridKeyDown( object sender,KeyEventArgs e) {
		if( e.KeyCode == Keys.Tab ) {
			selectButton.Focus();
			e.SuppressKeyPress = true;
		}
    }
	/// <summary>
	/// Wired to the New button; loads all company journal records as a DataTable, adds suppname,
	/// ccgno and remarks columns filled per row from MstSupp and vSubconRecord, then previews the
	/// table for export. Rows without a match keep DBNull in the added columns.
	/// </summary>
	private void ExportClick( object sender,System.EventArgs e ) {
		DataTable journals = SQLQuery.GetTable( "SELECT * FROM vPurchaseJournal WHERE compid = "
			+ UserProfile.compid,null );
		SQLQuery supplier= new SQLQuery( false );
		SQLQuery subconRecord = new SQLQuery( false );
		journals.Columns.Add( "suppname",Type.GetType( "System.String" ) );
		journals.Columns.Add( "ccgno",Type.GetType( "System.String" ) );
		journals.Columns.Add( "remarks",Type.GetType( "System.String" ) );
		for( int row=0;row < journals.Rows.Count;row++ ) {
			supplier.Execute( "SELECT * FROM MstSupp WHERE suppid = " +
				journals.Rows[row]["suppid"],null );
			if( supplier.Count > 0 ) {
				journals.Rows[row]["suppname"] = supplier.GetString( "suppname" );
			}
			subconRecord.Execute( "SELECT * FROM vSubconRecord WHERE ccgno = '"+
				SqlText( Convert.ToString( journals.Rows[row]["particular"] ) ) + "'",null );
			if( subconRecord.Count > 0 ) {
				journals.Rows[row]["ccgno"] = subconRecord.GetString( "ccgno" );
				journals.Rows[row]["remarks"] = subconRecord.GetString( "remarks" );
			}				
		}  
		// With zero records only a warning is shown and no preview opens.
		if( journals.Rows.Count > 0 ) {
			ReportExporter.PreviewReportFile( journals,"ExportToExcel","Purchase Journal",
				new string[] { "Company_Name" },new string[] {
				UserProfile.compname },"Purchase Journal" );
      } else {
			Msg.Warning( "Records Not Found!" );
        }
	}
	/// <summary>
	/// Doubles each single quote so text can sit inside a quoted SQL literal, e.g. it's becomes
	/// it''s; null yields an empty string.
	/// </summary>
	private static string SqlText( string value ) {
		return value == null ? string.Empty : value.Replace( "'","''" );
	}
}
