/*
 * Runs a data-entry screen for requests for quotation on top of BaseForm. It has a list tab,
 * lstInquiry, of saved requests and an edit tab with three FlexCell grids: requested items
 * (gRFQItem), suppliers (gSupp) and the rates of one supplier at a time (gRFQData). The shared
 * working table dtTemp holds every rate row, matched by item id and supplier id. Grid handlers
 * add, rewrite and remove its rows, ShowSupplierRates copies the active supplier's rows into
 * gRFQData, and AfterSave writes them out after their supplier record. AfterNew clears all this
 * state, AfterEdit reloads the grids and then dtTemp, and AfterValidata checks dates and rates
 * before a save. Action-menu entries and buttons act on the request selected in lstInquiry, mostly
 * by comparing or changing its status text: confirming, closing, mailing, printing and opening
 * comparison screens.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using garreLix;
using teldeVex;

/// <summary>
/// Entry screen for requests for quotation, their suppliers and the quoted rates.
/// </summary>
public sealed class RfqEntryForm : BaseForm
{
    /// <summary>
    /// Cell type, mask and alignment passed together to AddColumn for every zero-width key column
    /// of the three grids. Naming them once keeps those AddColumn calls in step with one another.
    /// </summary>
    private const CellTypeEnum HiddenCellType = (CellTypeEnum)6;
    private const MaskEnum HiddenMask = 0;
    private const AlignmentEnum HiddenAlignment = (AlignmentEnum)12;

    /// <summary>
    /// Working table holding the quoted rates of every item and supplier.
    /// </summary>
    private System.Data.DataTable dtTemp;
    /// <summary>
    /// Container created in InitializeComponents. Dispose releases it only when disposing is true
    /// and it was created.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabInquiry;
    private Elegant.Ui.TabPage tabNotes;
    private VALRARIXTextBox txtRemark;
    /// <summary>
    /// The row selected here is the request that Print and the action-menu handlers work on.
    /// AfterValidata, btnSendSupp_Click and btnCompare_Click also read its status column through
    /// GetSelRow.
    /// </summary>
    private VALRARIXListView lstInquiry;
    private Elegant.Ui.TabPage tabQuote;
    private Elegant.Ui.Label lblPayCode;
    private Elegant.Ui.Label lblAddress;
    private Elegant.Ui.Label lblSuppName;
    private Elegant.Ui.Label lblSuppCode;
    private Elegant.Ui.Label lblRFQDate;
    private Elegant.Ui.Label lblRecordID;
    /// <summary>
    /// Shows only the dtTemp rows of the supplier active in gSupp. Its rate and discount columns
    /// are locked or unlocked from that supplier's status.
    /// </summary>
    private RSFlexGrid gRFQData;
    /// <summary>
    /// Supplier grid. Its active row decides which supplier id is used by ShowSupplierRates,
    /// gRFQData_CellChange, DeleteSupplierRates and btnDelRate_Click.
    /// </summary>
    private RSFlexGrid gSupp;
    private RSFlexGrid gRFQItem;
    private VALRARIXComboBox cboCurCode;
    private VALRARIXDateTimePicker dtpRFQDate;
    private VALRARIXCustComboBox cboDelCode;
    private VALRARIXCustComboBox cboPayCode;
    private VALRARIXTextBox txtDelDesc;
    private VALRARIXTextBox txtPayDesc;
    private VALRARIXTextBox txtSuppAddress;
    private VALRARIXTextBox txtSuppName;
    private VALRARIXTextBox txtRecordID;
    private Elegant.Ui.Label lblCurCode;
    private Elegant.Ui.Label lblDelCode;
    private VALRARIXLabel txtDelPos;
    private VALRARIXLabel txtPayDays;
    private Elegant.Ui.Button btnDelItem;
    private Elegant.Ui.Label lblNotes;
    private VALRARIXTextBox txtNotes;
    /// <summary>
    /// Hidden label. A positive IntegerValue here makes CheckSuppItem load the supplier's payment
    /// terms.
    /// </summary>
    private VALRARIXLabel txtSuppID;
    private DropDownComboBox cboSuppCode;
    private Elegant.Ui.Button btnDelSupp;
    private Elegant.Ui.Label lblDueDate;
    private VALRARIXDateTimePicker dtpDueDate;
    /// <summary>
    /// Read-only box. AfterNew resets its text for each new record.
    /// </summary>
    private VALRARIXTextBox txtKurs;
    private Elegant.Ui.Label lblCurRate;
    private Elegant.Ui.Button btnSendSupp;
    private Elegant.Ui.Button btnDelRate;
    /// <summary>
    /// The designer hides this button. The matching action-menu entry added in Init runs
    /// mnuCompare_Click instead.
    /// </summary>
    private Elegant.Ui.Button btnCompare;

    /// <summary>
    /// RfqEntryForm Constructor
    /// </summary>
    public RfqEntryForm()
    {
        // InitializeComponents must run before anything else here, because Init and every handler
        // use the controls it creates.
        InitializeComponents();
        // curtab is the record object of the base form. AfterValidata, AfterNew, AfterSave and
        // LoadSupplierRates read its ID or set its sequence value.
        curtab = new RFQEntry();
        screenid = 95;
        // This is the same StringTable entry that Init passes to lstInquiry.Init as its first
        // argument, so the form and its list refer to one source.
        EditDataSource = StringTable.elf(1330908991);
        // The table starts without columns. InitTempTable adds them when Init runs on Load, so
        // nothing may add rows to dtTemp before the form has loaded.
        dtTemp = new System.Data.DataTable();
    }
    /// <summary>
    /// Init - EventHandler 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Init(object sender, EventArgs e)
    {
        // Titles, Columns and ColSeq are set before lstInquiry.Init. The second Init argument has
        // UserProfile.compid appended, so the listing depends on the current company.
        lstInquiry.Titles = StringTable.elf(1330909005);
        lstInquiry.Columns = StringTable.elf(1330909134);
        lstInquiry.ColSeq = StringTable.elf(1330908678);
        lstInquiry.Init(StringTable.elf(1330908991), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1330908708));

        // focusctrl names the control the base form focuses. Here that is the record id box.
        focusctrl = txtRecordID;
        // Order matters here. dtTemp needs its columns before New clears its rows, and InitUnit
        // fills the combo box of a column that InitRFQItem creates.
        InitTempTable();
        InitRFQItem();
        InitSupplier();
        InitItemQRate();
        InitUnit();
        // New runs only after every grid and dtTemp have their columns.
        New();
        // The designer preselects tabQuote. This call makes the list tab the first one shown.
        tabMain.SelectFirstTab();

        // Init Action menu button
        this.ShowActionButton = true;

        // AddActionMenu returns the button it creates. Each returned button gets its own Click
        // handler, so the menu order here is the order the four actions appear.
        Elegant.Ui.Button btn = base.AddActionMenu(StringTable.elf(1331164125));
        btn.Click += new System.EventHandler(this.mnuConfirmQuotes_Click);

        Elegant.Ui.Button btn1 = base.AddActionMenu(StringTable.elf(1330919537));
        btn1.Click += new System.EventHandler(this.mnuCloseQuotation_Click);

        Elegant.Ui.Button btn2 = base.AddActionMenu(StringTable.elf(1330908728));
        btn2.Click += new System.EventHandler(this.mnuSendRFQ_Click);

        Elegant.Ui.Button btn3 = base.AddActionMenu(StringTable.elf(1330908765));
        btn3.Click += new System.EventHandler(this.mnuCompare_Click);

        // Puts the cursor in the first data cell of the item grid. Row 0 is the header.
        gRFQItem.Cell(1, 1).SetFocus();
    }
    /// <summary>
    /// CheckSuppItem
    /// </summary>
    /// <param name="sender"></param>
    private void CheckSuppItem(object sender)
    {
        // Wired to cboSuppCode.CustomDropDown. Payment terms are loaded only for a positive
        // supplier id, so an id of 0 leaves the three pay-term controls unchanged.
        if (txtSuppID.IntegerValue > 0)
        {
            GetSuppPayTerm();
        }
        // The name and address boxes are mandatory. Their colours are reset only once a supplier
        // code has been entered.
        if (this.cboSuppCode.Text != string.Empty)
        {
            txtSuppName.ResetColor();
            txtSuppAddress.ResetColor();
        }
    }
    /// <summary>
    /// Loads the payment terms of the supplier
    /// </summary>
    private void GetSuppPayTerm()
    {
        // The supplier id is appended as a number to the query text. When no row comes back, the
        // pay code, description and days keep their previous values.
        SQLQuery qry = new SQLQuery(false);
        qry.Execute(StringTable.elf(1330908755) + txtSuppID.IntegerValue, null);
        if (qry.Count > 0)
        {
            cboPayCode.Text = qry.GetString(StringTable.elf(1331071988));
            txtPayDesc.Text = qry.GetString(StringTable.elf(1331071927));
            txtPayDays.Text = qry.GetInt32(StringTable.elf(1331071962)).ToString();
        }
    }
    /// <summary>
    /// CheckSuppItemByKey
    /// </summary>
    private void CheckSuppItemByKey()
    {
        if (txtSuppID.IntegerValue > 0)
        {
            GetSuppPayTerm();
        }
    }
    /// <summary>
    /// CustSearchPayTerm
    /// </summary>
    /// <param name="sender"></param>
    private void CustSearchPayTerm(object sender)
    {
        // Wired to cboPayCode.CustomDropDown. ShowList returns null when nothing is chosen, and
        // dr[0] is the first chosen row. The description comes from a different column name than
        // the one GetSuppPayTerm reads.
        DataRow[] dr = Payterm.ShowList(cboPayCode);
        if (dr != null)
        {
            cboPayCode.Text = dr[0][StringTable.elf(1331071988)].ToString();
            txtPayDesc.Text = dr[0][StringTable.elf(1331100829)].ToString();
            txtPayDays.Text = dr[0][StringTable.elf(1331071962)].ToString();
        }
    }
    /// <summary>
    /// GetPayDesc
    /// </summary>
    private void GetPayDesc()
    {
        // Wired to cboPayCode.SelectByEnter. An empty code does nothing and raises no warning.
        if (cboPayCode.Text != string.Empty)
        {
            SQLQuery qry = new SQLQuery(false);
            // Single quotes are doubled before the code is placed inside the SQL literal. For
            // example, a typed code O'B becomes O''B, so the quote does not end the literal early.
            qry.Execute(StringTable.elf(1331096683) + cboPayCode.Text.Replace("'", "''") + StringTable.elf(1331049907), null);
            if (qry.Count > 0)
            {
                cboPayCode.Text = qry.GetString(StringTable.elf(1331071988));
                txtPayDesc.Text = qry.GetString(StringTable.elf(1331100829));
                txtPayDays.Text = qry.GetInt32(StringTable.elf(1331071962)).ToString();
                // A match rewrites the code with the stored value and fills the description and
                // days, then returns before the warning.
                return;
            }
            // An unknown code is cleared, but the description and days from an earlier lookup stay
            // on screen.
            Msg.Warning(StringTable.elf(1331096763));
            cboPayCode.Text = string.Empty;
        }
    }
    /// <summary>
    /// CustSearchCountry
    /// </summary>
    /// <param name="sender"></param>
    private void CustSearchCountry(object sender)
    {
        // Wired to cboDelCode.CustomDropDown. It works like CustSearchPayTerm but fills the
        // delivery controls, and txtDelPos receives the third column of the chosen row.
        DataRow[] dr = DelTerms.ShowList(cboDelCode);
        if (dr != null)
        {
            cboDelCode.Text = dr[0][StringTable.elf(1331100906)].ToString();
            txtDelDesc.Text = dr[0][StringTable.elf(1331036413)].ToString();
            txtDelPos.Text = dr[0][StringTable.elf(1331036259)].ToString();
        }
    }
    /// <summary>
    /// GetCountryDesc
    /// </summary>
    private void GetCountryDesc()
    {
        // Wired to cboDelCode.SelectByEnter. It follows the same pattern as GetPayDesc: doubled
        // quotes, take the first match, otherwise warn and clear only the code.
        if (cboDelCode.Text != string.Empty)
        {
            SQLQuery qry = new SQLQuery(false);
            qry.Execute(StringTable.elf(1331141669) + cboDelCode.Text.Replace("'", "''") + StringTable.elf(1331049907), null);
            if (qry.Count > 0)
            {
                cboDelCode.Text = qry.GetString(StringTable.elf(1331100906));
                txtDelDesc.Text = qry.GetString(StringTable.elf(1331036413));
                txtDelPos.Text = qry.GetInt32(StringTable.elf(1331036259)).ToString();
                return;
            }
            Msg.Warning(StringTable.elf(1331141755));
            cboDelCode.Text = string.Empty;
        }
    }
    /// <summary>
    /// RFQ items grid Initialization 
    /// </summary> 
    private void InitRFQItem()
    {
        // The second AddColumn argument is the key that Cell, IndexOf and ComboBox use later. For
        // example, gRFQItem_ButtonClick compares e.Col with IndexOf on this column's key to detect
        // a category pick.
        gRFQItem.AddColumn(StringTable.elf(1331097881), StringTable.elf(1331072385), RSGColType.Select, 90, 50, true, false);
        // Zero-width column filled from the chosen category. When a category is set, its value is
        // passed as the filter to Item.ShowList.
        gRFQItem.AddColumn(StringTable.elf(1331072370), StringTable.elf(1330908837), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gRFQItem.AddColumn(StringTable.elf(1331099411), StringTable.elf(1331046509), RSGColType.Select, 80, 15, true, false);
        gRFQItem.AddColumn(StringTable.elf(1331099427), StringTable.elf(1331053855), RSGColType.Text, 150, 50, false, true);
        gRFQItem.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), RSGColType.ComboBox, 60, 15, true, false);
        gRFQItem.AddColumn(StringTable.elf(1331053857), StringTable.elf(1331132057), RSGColType.Decimal, 60, 15, true, false);
        gRFQItem.AddColumn(StringTable.elf(1330908859), StringTable.elf(1331141555), RSGColType.Date, 100, 15, true, false);
        // Hidden item id column. gRFQItem_ButtonClick checks it for duplicates, and
        // gSupp_ComboClick, btnDelItem_Click and the dtTemp filters key rates on it.
        gRFQItem.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // Hidden category key. A value of 0 or less means no category is chosen, which makes the
        // item pick unfiltered and copy the category from the item.
        gRFQItem.AddColumn(StringTable.elf(1331072404), StringTable.elf(1331072404), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // Key column that AfterSave fills with curtab.ID through Fill before Update. It is also
        // the key InitGrid is given on the next lines.
        gRFQItem.AddColumn(StringTable.elf(1330908708), StringTable.elf(1330908708), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gRFQItem.AddColumn(StringTable.elf(1330908894), StringTable.elf(1330908894), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // InitGrid ties the grid to an RFQItems record and needs all columns already added, so it
        // comes after every AddColumn.
        gRFQItem.InitGrid(new RFQItems(), StringTable.elf(1330908708));

        // Wraps the header caption of the date column and makes the header row 30 pixels tall so
        // the wrapped text fits.
        gRFQItem.Cell(0, StringTable.elf(1331141555)).WrapText = true;
        gRFQItem.Row(0).Height = 30;
    }
    /// <summary>
    /// Supplier grid Initialization 
    /// </summary> 
    private void InitSupplier()
    {
        // Supplier picker column. gSupp_ButtonClick reacts only to clicks in this column.
        gSupp.AddColumn(StringTable.elf(1331109778), StringTable.elf(1331071523), RSGColType.Select, 100, 15, true, false);
        gSupp.AddColumn(StringTable.elf(1331097604), StringTable.elf(1331077100), RSGColType.Text, 200, 50, false, true);
        gSupp.AddColumn(StringTable.elf(1331048113), StringTable.elf(1331047114), RSGColType.ComboBox, 100, 15, true, false);
        // Hidden supplier id. It is copied into RFQSupplier.suppid on save, and every dtTemp
        // filter by supplier uses it.
        gSupp.AddColumn(StringTable.elf(1331071587), StringTable.elf(1331071587), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gSupp.AddColumn(StringTable.elf(1330908708), StringTable.elf(1330908708), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // Hidden id of the saved supplier row. It is 0 for rows not yet saved, which is how
        // AfterSave and btnSendSupp_Click tell new rows from stored ones.
        gSupp.AddColumn(StringTable.elf(1331141497), StringTable.elf(1331141497), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gSupp.InitGrid(new RFQSupplier(), StringTable.elf(1330908708));
        // Three status choices, in this order. gSupp_ButtonClick gives a newly picked supplier the
        // first one, and mnuConfirmQuotes_Click and btnCompare_Click test for the third.
        gSupp.ComboBox(StringTable.elf(1331047114)).Items.Add(StringTable.elf(1330908910));
        gSupp.ComboBox(StringTable.elf(1331047114)).Items.Add(StringTable.elf(1330908923));
        gSupp.ComboBox(StringTable.elf(1331047114)).Items.Add(StringTable.elf(1331141391));
    }
    /// <summary>
    /// Item Q Rate item grid Initialization 
    /// </summary> 
    private void InitItemQRate()
    {
        // Rate grid. Its column keys match dtTemp column names, so ShowSupplierRates copies values
        // by the same names.
        gRFQData.AddColumn(StringTable.elf(1331099411), StringTable.elf(1331046509), RSGColType.Text, 80, 15, false, true);
        gRFQData.AddColumn(StringTable.elf(1331099427), StringTable.elf(1331053855), RSGColType.Text, 180, 50, false, true);
        gRFQData.AddColumn(StringTable.elf(1331104294), StringTable.elf(1331134098), RSGColType.Integer, 80, 15, false, false);
        // Discount column. Only values strictly between 0 and 100 reach dtTemp.
        gRFQData.AddColumn(StringTable.elf(1331139906), StringTable.elf(1331141513), RSGColType.Decimal, 90, 15, false, false);
        gRFQData.AddColumn(StringTable.elf(1331053922), StringTable.elf(1331053922), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gRFQData.AddColumn(StringTable.elf(1331071587), StringTable.elf(1331071587), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        gRFQData.AddColumn(StringTable.elf(1331141497), StringTable.elf(1331141497), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // Hidden id of the stored rate record. An empty value makes AfterSave create a new rate
        // record instead of updating one.
        gRFQData.AddColumn(StringTable.elf(1330907396), StringTable.elf(1330907396), 0, 15, false, HiddenCellType, HiddenMask, 2, HiddenAlignment, string.Empty, false);
        // Keyed on the supplier-row id column, the same one AfterSave writes into rfqsuppid.
        gRFQData.InitGrid(new RFQIRate(), StringTable.elf(1331141497));
    }
    /// <summary>
    /// Creates the columns of the working rate table
    /// </summary>
    private void InitTempTable()
    {
        // Each column is typed with Type.GetType on a name from StringTable. The rows are reached
        // only by column name, so the order here does not matter.
        dtTemp.Columns.Add(StringTable.elf(1331046509), Type.GetType(StringTable.elf(1331051611)));
        dtTemp.Columns.Add(StringTable.elf(1331053855), Type.GetType(StringTable.elf(1331051611)));
        // Rate and discount share one type. Rows added from grid picks leave both null until
        // gRFQData_CellChange writes them.
        dtTemp.Columns.Add(StringTable.elf(1331134098), Type.GetType(StringTable.elf(1331046531)));
        dtTemp.Columns.Add(StringTable.elf(1331141513), Type.GetType(StringTable.elf(1331046531)));
        // The last four columns hold ids: item, supplier, supplier row and rate record. Select
        // filters use them to match rows to a grid row.
        dtTemp.Columns.Add(StringTable.elf(1331053922), Type.GetType(StringTable.elf(1331043841)));
        dtTemp.Columns.Add(StringTable.elf(1331071587), Type.GetType(StringTable.elf(1331043841)));
        dtTemp.Columns.Add(StringTable.elf(1331141497), Type.GetType(StringTable.elf(1331043841)));
        dtTemp.Columns.Add(StringTable.elf(1330907396), Type.GetType(StringTable.elf(1331043841)));
    }
    /// <summary>
    /// Used to initialise all the Units an item can be requested in
    /// </summary>
    private void InitUnit()
    {
        // First is called before Select, which reads unit rows matching a StringTable filter from
        // the shared QueryCache.GlobalQuery.
        QueryCache.GlobalQuery.First();
        DataRow[] dr = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
        for (int i = 0; i < dr.Length; i++)
        {
            // Each row becomes an ObjStructUnits with its id and code. The object itself is added
            // as the combo item so that gRFQItem_ComboClick can cast the selection back.
            ObjStructUnits obj = new ObjStructUnits();
            obj.unitid = Convert.ToInt32(dr[i][StringTable.elf(1331053976)]);
            obj.unitcode = dr[i][StringTable.elf(1331053999)].ToString();
            gRFQItem.ComboBox(StringTable.elf(1331053999)).Items.Add(obj);
        }
    }
    /// <summary>
    /// Used to perform data validation on Rfq Item SelectButtonClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gRFQItem_ButtonClick(object sender, Grid.ButtonClickEventArgs e)
    {
        Point loc;
        DataRow[] dr;
        // The popup lists are opened at the top-left corner of the clicked cell.
        Rectangle rc = gRFQItem.Cell(e.Row, e.Col).Bounds;
        loc = rc.Location;
        // If clicked in the item category
        if (e.Col == gRFQItem.IndexOf(StringTable.elf(1331072385)))
        {
            // A chosen category replaces the category fields and clears the item, name, id, unit
            // and quantity, so an item picked earlier is not left under the new category.
            dr = ItemCategory.ShowList(gRFQItem, loc, StringTable.elf(1331054012));
            if (dr != null)
            {
                gRFQItem.Cell(e.Row, StringTable.elf(1331072404)).Text = dr[0][StringTable.elf(1331072404)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331072385)).Text = dr[0][StringTable.elf(1331072385)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331072370)).Text = dr[0][StringTable.elf(1331072370)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331046509)).Text = string.Empty;
                gRFQItem.Cell(e.Row, StringTable.elf(1331053855)).Text = string.Empty;
                gRFQItem.Cell(e.Row, StringTable.elf(1331053922)).Text = string.Empty;
                gRFQItem.Cell(e.Row, StringTable.elf(1331053999)).Text = string.Empty;
                gRFQItem.Cell(e.Row, StringTable.elf(1331132057)).Text = string.Empty;
            }
        }
        // If clicked in the item code
        if (e.Col == gRFQItem.IndexOf(StringTable.elf(1331046509)))
        {
            dr = null;
            // Without a category the item list is unfiltered. With one, it is filtered by the
            // category value from the hidden column.
            if (gRFQItem.Cell(e.Row, StringTable.elf(1331072404)).IntegerValue <= 0)
            {
                dr = Item.ShowList(gRFQItem, loc, 0, string.Empty, string.Empty);
            }
            else
            {
                dr = Item.ShowList(gRFQItem, loc, 0, gRFQItem.Cell(e.Row, StringTable.elf(1331072370)).Text, string.Empty);
            }

            if (dr != null)
            {
                // Exists searches the whole item id column for the picked id. A match cancels the
                // pick, leaves the row unchanged and adds nothing to dtTemp. This also holds when
                // the id is already on the clicked row itself.
                if (gRFQItem.Exists(gRFQItem.IndexOf(StringTable.elf(1331053922)).ToString(), dr[0][StringTable.elf(1331053922)].ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1331053687));
                    return;
                }
                // The category is copied from the item only when none was chosen, so a chosen
                // category is never overwritten.
                if (gRFQItem.Cell(e.Row, StringTable.elf(1331072404)).IntegerValue <= 0)
                {
                    gRFQItem.Cell(e.Row, StringTable.elf(1331072385)).Text = dr[0][StringTable.elf(1331072385)].ToString();
                    gRFQItem.Cell(e.Row, StringTable.elf(1331072404)).Text = dr[0][StringTable.elf(1331072404)].ToString();
                }
                gRFQItem.Cell(e.Row, StringTable.elf(1331053922)).Text = dr[0][StringTable.elf(1331053922)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331046509)).Text = dr[0][StringTable.elf(1331046509)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331053855)).Text = dr[0][StringTable.elf(1331053855)].ToString();
                gRFQItem.Cell(e.Row, StringTable.elf(1331053999)).Text = dr[0][StringTable.elf(1331053999)].ToString();
                // Add the item to the rates of every supplier that has moved past the first status
                for (int i = 1; i < gSupp.Rows; i++)
                {
                    if (gSupp.Cell(i, StringTable.elf(1331047114)).Text != StringTable.elf(1330908910) && gSupp.Cell(i, StringTable.elf(1331071587)).IntegerValue > 0)
                    {
                        // Rows for the new item are added with ids, code and name only. The rate
                        // stays null, so AfterValidata keeps refusing a save until a rate is typed
                        // for that supplier.
                        DataRow r = dtTemp.NewRow();
                        r[StringTable.elf(1331053922)] = dr[0][StringTable.elf(1331053922)].ToString();
                        r[StringTable.elf(1331071587)] = gSupp.Cell(i, StringTable.elf(1331071587)).IntegerValue;
                        r[StringTable.elf(1331046509)] = dr[0][StringTable.elf(1331046509)].ToString();
                        r[StringTable.elf(1331053855)] = dr[0][StringTable.elf(1331053855)].ToString();
                        dtTemp.Rows.Add(r);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Used to perform data validation on Rfq Item ComboClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gRFQItem_ComboClick(object sender, Grid.ComboClickEventArgs e)
    {
        // Only the unit column is handled. A SelectedIndex of -1 means the list closed without a
        // choice and leaves the cell alone.
        if (gRFQItem.ActiveCell.Col == gRFQItem.IndexOf(StringTable.elf(1331053999)))
        {
            if (gRFQItem.ComboBox(StringTable.elf(1331053999)).SelectedIndex == -1) return;

            // The cast works because InitUnit adds only ObjStructUnits objects to this combo box.
            ObjStructUnits obj = (ObjStructUnits)gRFQItem.ComboBox(StringTable.elf(1331053999)).Items[gRFQItem.ComboBox(StringTable.elf(1331053999)).SelectedIndex];
            int i = gRFQItem.ActiveCell.Row;

            gRFQItem.Cell(i, StringTable.elf(1331053999)).Text = obj.unitcode;
            // InitUnit does not load a unit quantity, so the quantity cell is kept unless one is set.
            if (obj.unitqty != 0)
            {
                gRFQItem.Cell(i, StringTable.elf(1331132057)).Text = obj.unitqty.ToString();
            }
        }
    }
    /// <summary>
    /// Used to perform data validation on Supplier SelectButtonClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gSupp_ButtonClick(object sender, Grid.ButtonClickEventArgs e)
    {
        // Suppliers can be picked only after the first item row has both a category key and an
        // item id. Otherwise a warning is shown and nothing changes.
        if (gRFQItem.Cell(1, StringTable.elf(1331072404)).IntegerValue == 0 || gRFQItem.Cell(1, StringTable.elf(1331053922)).IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1330907415));
            return;
        }
        if (e.Col == gSupp.IndexOf(StringTable.elf(1331071523)))
        {
            Point loc;
            DataRow[] dr;

            Rectangle rc = gSupp.Cell(e.Row, e.Col).Bounds;
            loc = rc.Location;
            // The picked supplier is checked against the hidden supplier id column of every row,
            // so one supplier cannot appear twice on the same request.
            dr = Supplier.ShowList(gSupp, loc, string.Empty, 0);
            if (dr != null)
            {
                // Check supplier duplicate
                if (gSupp.Exists(gSupp.IndexOf(StringTable.elf(1331071587)).ToString(), dr[0][StringTable.elf(1331071587)].ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1330907465));
                    return;
                }
                gSupp.Cell(e.Row, StringTable.elf(1331071587)).Text = dr[0][StringTable.elf(1331071587)].ToString();
                gSupp.Cell(e.Row, StringTable.elf(1331071523)).Text = dr[0][StringTable.elf(1331071523)].ToString();
                gSupp.Cell(e.Row, StringTable.elf(1331077100)).Text = dr[0][StringTable.elf(1331077100)].ToString();
                // A new supplier starts at the first status, and rates cannot be typed in that
                // status, so the rate and discount columns are locked.
                gSupp.Cell(e.Row, StringTable.elf(1331047114)).Text = StringTable.elf(1330908910);
                gRFQData.Column(StringTable.elf(1331134098)).Locked = true;
                gRFQData.Column(StringTable.elf(1331141513)).Locked = true;
            }
        }
    }
    /// <summary>
    /// Used to perform data validation on Supplier ComboClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gSupp_ComboClick(object sender, Grid.ComboClickEventArgs e)
    {
        // Only the status column is handled. A status chosen on a row without a supplier id is
        // cleared again with a warning.
        if (gSupp.ActiveCell.Col == gSupp.IndexOf(StringTable.elf(1331047114)))
        {
            // Status may only be set on a selected supplier
            if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue <= 0)
            {
                Msg.Warning(StringTable.elf(1331141885));
                gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text = string.Empty;
                return;
            }
            // Any status other than the first unlocks rate entry. It also mirrors every item row
            // that has an item id into the rate grid row with the same index.
            if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text != StringTable.elf(1330908910))
            {
                gRFQData.Column(StringTable.elf(1331134098)).Locked = false;
                gRFQData.Column(StringTable.elf(1331141513)).Locked = false;

                // Fill into the rate grid
                for (int i = 1; i < gRFQItem.Rows; i++)
                {
                    if (gRFQItem.Cell(i, StringTable.elf(1331053922)).IntegerValue > 0)
                    {
                        // The rate grid is sized to the current item index plus the header. For
                        // example, items on rows 1 and 2 leave the rate grid with 3 rows.
                        gRFQData.Rows = i + 1;
                        // Check if record already exists in the working table
                        DataRow[] rw = dtTemp.Select(StringTable.elf(1331072154) + gRFQItem.Cell(i, StringTable.elf(1331053922)).IntegerValue
                                + StringTable.elf(1331071047) + gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue);
                        DataRow r = null;
                        if (rw.Length == 0)
                        {
                            r = dtTemp.NewRow();
                        }
                        else
                        {
                            r = rw[0];
                        }
                        // Only ids, code and name are rewritten, so a rate and discount already
                        // stored on an existing row survive a status change.
                        r[StringTable.elf(1331053922)] = gRFQItem.Cell(i, StringTable.elf(1331053922)).IntegerValue;
                        r[StringTable.elf(1331046509)] = gRFQItem.Cell(i, StringTable.elf(1331046509)).Text;
                        r[StringTable.elf(1331053855)] = gRFQItem.Cell(i, StringTable.elf(1331053855)).Text;
                        r[StringTable.elf(1331071587)] = gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue;
                        // A new row is added only after its fields are filled. An existing row is
                        // already in the table.
                        if (rw.Length == 0)
                        {
                            dtTemp.Rows.Add(r);
                        }

                        gRFQData.Cell(i, StringTable.elf(1331053922)).Text =
                            gRFQItem.Cell(i, StringTable.elf(1331053922)).Text;
                        gRFQData.Cell(i, StringTable.elf(1331071587)).Text =
                            gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).Text;
                        gRFQData.Cell(i, StringTable.elf(1331046509)).Text =
                           gRFQItem.Cell(i, StringTable.elf(1331046509)).Text;
                        gRFQData.Cell(i, StringTable.elf(1331053855)).Text =
                           gRFQItem.Cell(i, StringTable.elf(1331053855)).Text;
                    }
                }
                return;
            }
            // Moving a supplier back to the first status throws away all its dtTemp rates, clears
            // the rate grid and locks rate entry again.
            DeleteSupplierRates();
            gRFQData.New();
            gRFQData.Column(StringTable.elf(1331134098)).Locked = true;
            gRFQData.Column(StringTable.elf(1331141513)).Locked = true;
        }
    }
    /// <summary>
    /// Shows the rates of the supplier clicked on
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gSupp_Click(object sender, EventArgs e)
    {
        // Clicking a supplier row refreshes the rate grid for that row.
        ShowSupplierRates();
    }
    /// <summary>
    /// Fills the rate grid with the rates of the active supplier
    /// </summary>
    public void ShowSupplierRates()
    {
        // Also called by LoadSupplierRates. A row without a supplier id empties the rate grid and
        // stops.
        int suppid = gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue;
        if (suppid == 0)
        {
            gRFQData.New();
            return;
        }
        // Rates are editable for any status except the first, which matches the locking done in
        // gSupp_ButtonClick and gSupp_ComboClick.
        if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text != StringTable.elf(1330908910))
        {
            gRFQData.Column(StringTable.elf(1331134098)).Locked = false;
            gRFQData.Column(StringTable.elf(1331141513)).Locked = false;
        }
        else
        {
            gRFQData.Column(StringTable.elf(1331134098)).Locked = true;
            gRFQData.Column(StringTable.elf(1331141513)).Locked = true;
        }
        // Selects every dtTemp row of this supplier. Grid rows 1 to n take dtTemp rows 0 to n-1,
        // so 3 matches give a grid of 4 rows.
        DataRow[] rw = dtTemp.Select(StringTable.elf(1330907518) + suppid);
        if (rw.Length > 0)
        {
            gRFQData.Rows = rw.Length + 1;
        }
        else
        {
            gRFQData.New();
        }
        for (int i = 1; i <= rw.Length; i++)
        {
            gRFQData.Cell(i, StringTable.elf(1331053922)).Text = rw[i - 1][StringTable.elf(1331053922)].ToString();
            gRFQData.Cell(i, StringTable.elf(1331071587)).Text = rw[i - 1][StringTable.elf(1331071587)].ToString();
            gRFQData.Cell(i, StringTable.elf(1331046509)).Text = rw[i - 1][StringTable.elf(1331046509)].ToString();
            gRFQData.Cell(i, StringTable.elf(1331053855)).Text = rw[i - 1][StringTable.elf(1331053855)].ToString();
            gRFQData.Cell(i, StringTable.elf(1331134098)).Text = rw[i - 1][StringTable.elf(1331134098)].ToString();
            gRFQData.Cell(i, StringTable.elf(1331141513)).Text = rw[i - 1][StringTable.elf(1331141513)].ToString();
            // The supplier-row id and rate-record id are copied as well, so the grid rows keep the
            // keys of the records they came from.
            gRFQData.Cell(i, StringTable.elf(1331141497)).Text = rw[i - 1][StringTable.elf(1331141497)].ToString();
            gRFQData.Cell(i, StringTable.elf(1330907396)).Text = rw[i - 1][StringTable.elf(1330907396)].ToString();
        }
    }
    /// <summary>
    /// Used to store the rate and discount entered in the rate grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gRFQData_CellChange(object sender, Grid.CellChangeEventArgs e)
    {
        // Only edits to the rate or discount column are stored, and they are always stored for the
        // supplier active in gSupp, not from the row's own supplier cell.
        if (e.Col == gRFQData.IndexOf(StringTable.elf(1331134098)) || e.Col == gRFQData.IndexOf(StringTable.elf(1331141513)))
        {
            int suppid = gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue;
            if (suppid == 0)
            {
                return; // No supplier selected
            }
            DataRow[] rw = dtTemp.Select(StringTable.elf(1331072154) + gRFQData.Cell(e.Row, StringTable.elf(1331053922)).IntegerValue +
                    StringTable.elf(1331071047) + suppid);
            DataRow r = null;
            if (rw.Length == 0)
            {
                r = dtTemp.NewRow();
            }
            else { r = rw[0]; }

            // The rate is always overwritten with the cell's DoubleValue.
            r[StringTable.elf(1331134098)] = (gRFQData.Cell(e.Row, StringTable.elf(1331134098)).DoubleValue);

            // A discount is stored only when it lies strictly between 0 and 100. After 15 is
            // stored, typing 0 or 120 leaves 15 in dtTemp. If nothing valid was ever stored,
            // AfterSave writes 0.
            if ((gRFQData.Cell(e.Row, StringTable.elf(1331141513)).DoubleValue) > 0
                && (gRFQData.Cell(e.Row, StringTable.elf(1331141513)).DoubleValue) < 100)
            {
                r[StringTable.elf(1331141513)] = (gRFQData.Cell(e.Row, StringTable.elf(1331141513)).DoubleValue);
            }
            if (rw.Length == 0)
            {
                dtTemp.Rows.Add((r));
            }
        }
    }
    /// <summary>
    /// Used to perform data validation on RFQ before saving to the database
    /// </summary>
    /// <returns></returns>
    public bool AfterValidata()
    {
        // Both grids must pass their own Validata first. A failure returns false without running
        // the checks below.
        if (!gRFQItem.Validata(true))
            return false;

        if (!gSupp.Validata(true))
            return false;

        // When iMode is 1, a request whose listed status equals the one mnuConfirmQuotes_Click
        // sets cannot be saved again.
        if (iMode == 1)
        {
            DataRow dr = lstInquiry.GetSelRow();

            if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331074618))
            {
                Msg.Warning(StringTable.elf(1330907532));
                return false;
            }
        }

        // When iMode is 0 with automatic numbering, a fresh id and sequence number are taken at
        // save time. This can replace the id shown when AfterNew ran.
        if (iMode == 0)
        {
            string newID = string.Empty;
            int nextNo = 0;

            if (Document.IsAuto(StringTable.elf(1330907552)))
            {
                newID = Document.NewID(StringTable.elf(1330907552), ref nextNo, string.Empty, true);

                curtab.SetValue(StringTable.elf(1331063847), nextNo); // set the sequence number for the new record
                if (txtRecordID.Text != newID) // if record id is not same as ID incrementor, redisplay
                {
                    txtRecordID.Text = newID;
                }
            }
        }

        // Check the due date against the RFQ date
        if (dtpDueDate.Value <= dtpRFQDate.Value)
        {
            Msg.Warning(StringTable.elf(1330907592));
            return false;
        }
        int rw;
        // Each supplier row that has an id and is past the first status needs at least one dtTemp
        // rate row. Each of those rows needs a rate that is neither empty nor equal to a
        // StringTable value.
        for (rw = 1; rw < gSupp.Rows; rw++)
        {
            if ((gSupp.Cell(rw, StringTable.elf(1331071587)).IntegerValue > 0) && (gSupp.Cell(rw, StringTable.elf(1331047114)).Text != StringTable.elf(1330908910)))
            {
                DataRow[] drw = dtTemp.Select(StringTable.elf(1330907518) + gSupp.Cell(rw, StringTable.elf(1331071587)).IntegerValue);
                if (drw.Length > 0)
                {
                    foreach (DataRow dr in drw)
                    {
                        if (dr[StringTable.elf(1331071587)].ToString() != string.Empty || dr[StringTable.elf(1331071587)].ToString() != StringTable.elf(1331048286))
                        {
                            if (dr[StringTable.elf(1331134098)].ToString() == string.Empty || dr[StringTable.elf(1331134098)].ToString() == StringTable.elf(1331048286))
                            {
                                Msg.Warning(StringTable.elf(1330907144));
                                return (false);
                            }
                        }
                    }
                }
                else
                {
                    // A supplier past the first status with no rate rows at all is refused with
                    // the same warning as a missing rate.
                    Msg.Warning(StringTable.elf(1330907144));
                    return (false);
                }
            }
        }
        return (true);
    }

    /// <summary>
    /// Used to load the grids when a record is opened for editing
    /// </summary>
    public void AfterEdit()
    {
        // Both grids are loaded for curtab.ID before LoadSupplierRates, which returns early when
        // gSupp holds only its header row.
        gRFQItem.Edit(curtab.ID, string.Empty, string.Empty, true);
        gSupp.Edit(curtab.ID, string.Empty, string.Empty, true);
        // Refills dtTemp from the database and shows the rates of the first supplier.
        LoadSupplierRates();
        // Set the default focus on the supplier grid on edit mode
        gSupp.Cell(1, 1).SetFocus();
    }
    /// <summary>
    /// Used to prepare the screen for a new record
    /// </summary>
    public void AfterNew()
    {
        // Clears all three grids and every dtTemp row, so rates from the previous record cannot be
        // saved under the new one.
        gRFQItem.New();
        gSupp.New();
        gRFQData.New();
        dtTemp.Rows.Clear();
        txtKurs.Text = StringTable.elf(1331074593);
        int nextNo = 0;

        // With automatic numbering the id is shown at once and locked. Otherwise the user types it
        // and the sequence value is set to 0.
        if (Document.IsAuto(StringTable.elf(1330907552)))
        {
            txtRecordID.Text = Document.NewID(StringTable.elf(1330907552), ref nextNo, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), nextNo);
            txtRecordID.ReadOnly = true;
        }
        else
        {
            txtRecordID.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        // Focus moves through the three grids in turn and ends on the rate grid.
        gRFQItem.Cell(1, 1).SetFocus();
        gSupp.Cell(1, 1).SetFocus();
        gRFQData.Cell(1, 1).SetFocus();
    }
    /// <summary>
    /// Used to perform data persistence after a record is saved to the database
    /// </summary>
    public void AfterSave()
    {
        // RFQItems Grid
        gRFQItem.Fill(StringTable.elf(1330908708), curtab.ID, 0);
        // The item grid is saved first. Fill writes curtab.ID into its request key column so that
        // every row belongs to the saved request.
        gRFQItem.Update(UserProfile.userid);

        // RFQ Supplier grid
        RFQIRate data = new RFQIRate();
        // One RFQSupplier and one RFQIRate object are reused for every row. Open or New reloads
        // each one before its fields are assigned.
        RFQSupplier obj = new RFQSupplier();
        for (int i = 1; i < gSupp.Rows; i++)
        {
            // IsValidRow skips rows that fail its check, so they are neither saved nor used to
            // save rates.
            if (gSupp.IsValidRow(i, false, false))
            {
                // The hidden supplier-row id is 0 for a row not yet stored, which leads to New and
                // then Save.
                int id = gSupp.Cell(i, StringTable.elf(1331141497)).IntegerValue;
                if (((BaseTable)obj).Exists(StringTable.elf(1330907189) + id))
                {
                    ((BaseTable)obj).Open(id);
                }
                else
                {
                    ((BaseTable)obj).New(string.Empty);
                }

                obj.suppcode = gSupp.Cell(i, StringTable.elf(1331071523)).Text;
                obj.suppname = gSupp.Cell(i, StringTable.elf(1331077100)).Text;
                obj.status = gSupp.Cell(i, StringTable.elf(1331047114)).Text;
                obj.suppid = gSupp.Cell(i, StringTable.elf(1331071587)).IntegerValue;
                obj.rfqid = curtab.ID;

                // A stored row is updated and audited with the grid's change data for row i. A new
                // row is saved and audited with no change data and a header id of 0.
                if (id != 0)
                {
                    ((BaseTable)obj).Update(UserProfile.userid);

                    // Save the Audit Log if Audit Logging is selected.
                    if (UserProfile.isauditable == 1)
                    {
                        Hashtable ht = gSupp.GetAuditData(i, null);
                        if (ht != null)
                        {
                            obj.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid,
                                ht, ((BaseTable)obj).ID, curtab.ID);
                        }
                    }
                }
                else
                {
                    ((BaseTable)obj).Save(UserProfile.userid);
                    // Save the Audit Log if Audit Logging is selected.
                    if (UserProfile.isauditable == 1)
                    {
                        obj.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid,
                            null, ((BaseTable)obj).ID, 0);
                    }
                }

                // After Save, ID holds the new record's id. Each rate below is linked to it
                // through rfqsuppid.
                id = ((BaseTable)obj).ID;
                int suppid = obj.suppid;

                // All dtTemp rows of this supplier are written out. The loop counter k is the
                // rate-grid row whose audit data is read for an update.
                DataRow[] rw = dtTemp.Select(StringTable.elf(1330907518) + suppid);
                int k = 1;
                foreach (DataRow r in rw)
                {
                    // An empty rate-record id becomes 0. Exists then fails for it, so the rate is
                    // created as a new record.
                    int iRateId = 0;
                    if (r[StringTable.elf(1330907396)].ToString() != string.Empty)
                    {
                        iRateId = Convert.ToInt32(r[StringTable.elf(1330907396)].ToString());
                    }
                    if (((BaseTable)data).Exists(StringTable.elf(1330907204) + iRateId))
                    {
                        ((BaseTable)data).Open(iRateId);
                    }
                    else
                    {
                        ((BaseTable)data).New(string.Empty);
                    }
                    data.itemcode = r[StringTable.elf(1331046509)].ToString();
                    data.itemname = r[StringTable.elf(1331053855)].ToString();
                    data.itemid = Convert.ToInt32(r[StringTable.elf(1331053922)]);
                    data.rate = Convert.ToDouble(r[StringTable.elf(1331134098)]);
                    // An empty discount is written as 0, so rates that never received a valid
                    // discount are stored with 0.
                    if (r[StringTable.elf(1331141513)].ToString() != string.Empty)
                    {
                        data.discount = Convert.ToDouble(r[StringTable.elf(1331141513)]);
                    }
                    else
                    {
                        data.discount = 0;
                    }
                    data.suppid = suppid;
                    data.rfqsuppid = id;
                    if (iRateId != 0)// Update Record
                    {
                        ((BaseTable)data).Update(UserProfile.userid);

                        // Save the Audit Log if Audit Logging is selected.
                        if (UserProfile.isauditable == 1)
                        {
                            Hashtable ht = gRFQData.GetAuditData(k, null);
                            if (ht != null)
                            {
                                data.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid,
                                    ht, ((BaseTable)data).ID, curtab.ID);
                            }
                        }
                    }
                    else
                    {
                        ((BaseTable)data).Save(UserProfile.userid);
                        // Save the Audit Log if Audit Logging is selected.
                        if (UserProfile.isauditable == 1)
                        {
                            data.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid,
                                null, ((BaseTable)data).ID, 0);
                        }
                    }
                    k++;
                }
            }
        }
    }

    /// <summary>
    /// Used to Query all the rates of the RFQ into the working table
    /// and show those of the active supplier
    /// </summary>
    public void LoadSupplierRates()
    {
        // A row count of 1 means gSupp has only its header. dtTemp and the rate grid are then left
        // as they are.
        if (gSupp.Rows == 1)
        {
            return;
        }
        // Focusing the first supplier row makes ShowSupplierRates below show that supplier's
        // rates.
        gSupp.Cell(1, 1).SetFocus();
        // curtab.ID is placed between two fixed parts of the query text. The query is run both as
        // an SQLQuery for reading rows and as a table handed to gRFQData as edittable.
        string sql = StringTable.elf(1330907222) + curtab.ID + StringTable.elf(1330907331);
        SQLQuery qry = new SQLQuery(sql, false);
        DataTable query = SQLQuery.GetTable(sql, null);
        gRFQData.edittable = query;
        // dtTemp is emptied before loading, so it holds only rates read from the database.
        dtTemp.Clear();
        // Reads the current query row and then calls Next. Count rows give Count dtTemp rows.
        for (int i = 1; i <= qry.Count; i++)
        {
            DataRow r = dtTemp.NewRow();
            r[StringTable.elf(1331046509)] = qry.GetString(StringTable.elf(1331046509));
            r[StringTable.elf(1331053855)] = qry.GetString(StringTable.elf(1331053855));
            r[StringTable.elf(1331134098)] = qry.GetDouble(StringTable.elf(1331134098));
            r[StringTable.elf(1331141513)] = qry.GetDouble(StringTable.elf(1331141513));
            r[StringTable.elf(1331053922)] = qry.GetInt32(StringTable.elf(1331053922));
            r[StringTable.elf(1331071587)] = qry.GetInt32(StringTable.elf(1331071587));
            r[StringTable.elf(1331141497)] = qry.GetInt32(StringTable.elf(1331141497));
            r[StringTable.elf(1330907396)] = qry.GetInt32(StringTable.elf(1330907396));
            dtTemp.Rows.Add(r);
            qry.Next();
        }
        // With rows loaded the active supplier's rates are shown. Otherwise the rate grid is
        // cleared.
        if (dtTemp.Rows.Count > 0)
        {
            ShowSupplierRates();
            return;
        }
        gRFQData.New();
    }
    /// <summary>
    /// Used to delete the active supplier and its rates
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDelSupp_Click(object sender, EventArgs e)
    {
        // DeleteSupplierRates reads the supplier id from the active row, so it must run before
        // DeleteRow removes that row.
        DeleteSupplierRates();
        gSupp.DeleteRow(gSupp.ActiveCell.Row, 0);
        gRFQData.New();
    }
    /// <summary>
    /// Used to delete the active item and its rates
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDelItem_Click(object sender, EventArgs e)
    {
        // Removes this item's rates for every supplier, not only the active one.
        DataRow[] dr = dtTemp.Select(StringTable.elf(1331072154) + gRFQItem.Cell(gRFQItem.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue);
        if (dr != null)
        {
            foreach (DataRow r in dr)
            {
                dtTemp.Rows.Remove(r);
            }
        }
        // Removes rate-grid rows that show the active item's id. The item row is deleted last
        // because both loops read its id.
        for (int i = 1; i < gRFQData.Rows; i++)
        {
            if (gRFQData.Cell(i, StringTable.elf(1331053922)).IntegerValue == gRFQItem.Cell(gRFQItem.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue)
            {
                gRFQData.DeleteRow(i, 0);
            }
        }
        gRFQItem.DeleteRow(gRFQItem.ActiveCell.Row, 0);
    }
    /// <summary>
    /// Used to clear the rate grid and remove the rates of the active supplier
    /// </summary>
    private void DeleteSupplierRates()
    {
        // Used by btnDelSupp_Click and gSupp_ComboClick. It clears the rate grid and removes the
        // active supplier's rows from dtTemp.
        int i;

        // Delete every row so that the grid can be renewed afterwards
        for (i = gRFQData.Rows - 1; i < gRFQData.Rows; i--)
        {
            if (i <= 0)
            {
                // to avoid this looping forever
                break;
            }
            gRFQData.DeleteRow(i, 0);
        }
        // Removes every dtTemp row of the active supplier across all items.
        DataRow[] dr = dtTemp.Select(
            StringTable.elf(1330907518) + gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue);
        if (dr != null)
        {
            foreach (DataRow r in dr)
            {
                dtTemp.Rows.Remove(r);
            }
        }
    }
    /// <summary>
    /// Used to delete the active row of the rate grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDelRate_Click(object sender, EventArgs e)
    {
        // Needs a supplier with an id and a rate row other than the header. Each missing one shows
        // its own warning.
        if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue == 0)
        {
            Msg.Warning(StringTable.elf(1331141885));
            return;
        }
        if (gRFQData.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331136091));
            return;
        }
        // Removes the dtTemp row for the active rate row's item and the active supplier, then the
        // grid row itself.
        DataRow[] dr = dtTemp.Select(StringTable.elf(1331072154) +
                gRFQData.Cell(gRFQData.ActiveCell.Row, StringTable.elf(1331053922)).IntegerValue
                + StringTable.elf(1331071047) + gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue
            );
        if (dr != null)
        {
            foreach (DataRow r in dr)
            {
                dtTemp.Rows.Remove(r);
            }
        }
        gRFQData.DeleteRow(gRFQData.ActiveCell.Row, 0);
    }
    /// <summary>
    /// Used to save the deleted records to the audit log
    /// </summary>
    /// <param name="id"></param>
    /// <param name="keyfilt"></param>
    public override void SaveDeleteLog(int id, string keyfilt)
    {
        // Does nothing unless auditing is on. The id and keyfilt parameters are replaced for each
        // selected list item.
        if (UserProfile.isauditable == 0) return;
        for (int i = lstInquiry.List.SelectedIndices.Count, j = 0; j < i; j++)
        {
            int n = lstInquiry.List.SelectedIndices[j];

            // The record id is read from the last column of each selected list item.
            id = Convert.ToInt32(
                lstInquiry.List.Items[n].SubItems[lstInquiry.List.Columns.Count - 1].Text);

            // keyfilt is split into table names. row counts their position, starting at 1.
            keyfilt = StringTable.elf(1330907364);
            String[] tableArr = keyfilt.Split(',');

            String keyColumn = curtab.KeyID;
            int recordId = 0;
            int row = 0;
            String strings = String.Empty;
            foreach (string table in tableArr)
            {
                row++;
                // Loads every row of the table whose key column matches the record id. Each column
                // of each row is written as its own AuditLogDelete entry.
                DataTable dt = SQLQuery.GetTable(StringTable.elf(1331161934) + table + StringTable.elf(1331058021) + keyColumn +
                    StringTable.elf(1331058226) + id, null);
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        AuditLogDelete aud = new AuditLogDelete();
                        ((BaseTable)aud).New(string.Empty);
                        // The first column's value is taken as recordId for every entry of that
                        // row.
                        if (dt.Columns.IndexOf(dc) == 0)
                        {
                            recordId = Convert.ToInt32(dr[dc]);
                        }
                        // For the third table only, each row's first-column value is collected
                        // into strings, each followed by a separator from StringTable.
                        if ((dt.Columns.IndexOf(dc) == 0) && (row == 3))
                        {
                            strings = strings + recordId.ToString() + StringTable.elf(1331063599);
                        }
                        // Rows from the first table in the list are logged without a header id.
                        // Rows from every later table are tied to the deleted record.
                        if (row > 1)
                        {
                            aud.hrecordid = id;
                        }
                        aud.recordid = recordId;
                        aud.tablename = table;
                        aud.columnname = dc.ToString();
                        aud.value = dr[dc];
                        aud.userid = UserProfile.userid;
                        aud.logdate = DateTime.Now;
                        ((BaseTable)aud).Save(0);
                    }
                }
                // Rows and columns are cleared after each table has been logged.
                dt.Clear();
                dt.Columns.Clear();
            }
            {
                string parStr = string.Empty;
                string[] parArr = new string[] { };
                // The last character is removed and the rest is split on commas into ids. If the
                // third table had rows with ids 41 and 42, the loop below runs one query for each
                // of them.
                if (strings.Length > 0)
                {
                    parStr = strings.Substring(0, strings.Length - 1);
                    parArr = parStr.Split(',');
                }
                foreach (string strId in parArr)
                {
                    // For each collected id, the matching rows are fetched and logged with this
                    // request's id as header and a fixed table name from StringTable.
                    DataTable dt1 = SQLQuery.GetTable(
                        StringTable.elf(1331141451) + Convert.ToInt32(strId), null);
                    foreach (DataRow dr in dt1.Rows)
                    {
                        foreach (DataColumn dc in dt1.Columns)
                        {
                            AuditLogDelete aud = new AuditLogDelete();
                            ((BaseTable)aud).New(string.Empty);
                            if (dt1.Columns.IndexOf(dc) == 0)
                            {
                                recordId = Convert.ToInt32(dr[dc]);
                            }
                            aud.hrecordid = id;
                            aud.recordid = recordId;
                            aud.tablename = StringTable.elf(1330907904);
                            aud.columnname = dc.ToString();
                            aud.value = dr[dc];
                            aud.userid = UserProfile.userid;
                            aud.logdate = DateTime.Now;
                            ((BaseTable)aud).Save(0);
                        }
                    }
                }
            }
        }
    }
    #region Event handling Code and Methods
    /// <summary>
    /// Print Event Handler for printing the selected RFQ
    /// </summary>
    public void Print()
    {
        string suppattn = string.Empty;
        string cpoffrom = string.Empty;
        // Printing needs a request selected in lstInquiry. Otherwise it warns and stops.
        int delId = lstInquiry.GetSelItemId();
        if (delId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        DataTable data = SQLQuery.GetTable(StringTable.elf(1330907921) + delId, null);
        SQLQuery qrySetting = new SQLQuery(false);
        qrySetting.Execute(StringTable.elf(1330907974) + UserProfile.compid, null);

        // The current user's record supplies suppattn. When its linked id is positive, a second
        // query supplies cpoffrom. Both stay empty when a record is missing.
        SQLQuery q = new SQLQuery(StringTable.elf(1330908042) + UserProfile.userid, false);
        if (q.Count > 0)
        {
            suppattn = q.GetString(StringTable.elf(1331099795));
            if (q.GetInt32(StringTable.elf(1331037039)) > 0)
            {
                SQLQuery q1 = new SQLQuery(StringTable.elf(1330908081) + q.GetString(StringTable.elf(1331037039)), false);
                if (q1.Count > 0)
                {
                    cpoffrom = q1.GetString(StringTable.elf(1331095563));
                }
            }
        }
        if (data.Rows.Count > 0)
        {
            // names and head are paired by index: parameter names[i] takes the value head[i]. Both
            // arrays must keep the same length and order.
            string[] names = new string[7];
            names[0] = StringTable.elf(1331040629);
            names[1] = StringTable.elf(1330908147);
            names[2] = StringTable.elf(1330907648);
            names[3] = StringTable.elf(1331076661);
            names[4] = StringTable.elf(1331038678);
            names[5] = StringTable.elf(1331095563);
            names[6] = StringTable.elf(1331069622);
            string[] head = new string[7];
            head[0] = UserProfile.compname;
            head[1] = qrySetting.GetString(StringTable.elf(1331159378));
            head[2] = qrySetting.GetString(StringTable.elf(1331077026));
            head[3] = qrySetting.GetString(StringTable.elf(1331076661));
            head[4] = suppattn;
            head[5] = cpoffrom;
            head[6] = DateTime.Today.ToString(StringTable.elf(1331050240));
            // Nothing is previewed, and no message shown, when the request query returns no rows.
            ReportExporter.PreviewReportFile(data, StringTable.elf(1331040579), StringTable.elf(1330908157),
                names, head, StringTable.elf(1330907674));
        }
    }
    /// <summary>
    /// Marks the selected RFQ as quoted once a supplier has quoted
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuConfirmQuotes_Click(object sender, EventArgs e)
    {
        // Needs a selected request that does not have the status mnuCloseQuotation_Click sets.
        int delId = lstInquiry.GetSelItemId();
        if (delId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        DataRow dr = lstInquiry.GetSelRow();
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1330920024))
        {
            Msg.Warning(StringTable.elf(1330907710));
            return;
        }
        SQLQuery qry = new SQLQuery(false);
        qry.Execute(StringTable.elf(1330907749) + delId, null);
        if (qry.Count > 0)
        {
            int cnt = 0;
            // The request is marked when any supplier row has the third status. The warning shows
            // only if none does. With three suppliers and no match, cnt reaches 3 on the third
            // pass and the warning appears. Any match keeps cnt below the count.
            for (int i = 0; i < qry.Count; i++)
            {
                if (qry.GetString(StringTable.elf(1331047114)) != StringTable.elf(1331141391))
                {
                    cnt++;
                }
                else
                {
                    // A matching supplier opens the request, sets its status, updates it and
                    // refreshes the list. This repeats for each matching supplier.
                    RFQEntry rfq = new RFQEntry();
                    ((BaseTable)rfq).Open(delId);
                    rfq.status = StringTable.elf(1331074618);
                    ((BaseTable)rfq).Update(UserProfile.userid);
                    lstInquiry.Refresh();
                    lstInquiry.UpdateList();
                }
                if (cnt == qry.Count)
                {
                    Msg.Warning(StringTable.elf(1330907799));
                    return;
                }
                qry.Next();
            }
        }
    }
    /// <summary>
    /// Close the selected RFQ by setting its status
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuCloseQuotation_Click(object sender, EventArgs e)
    {
        // Refuses a request that already has the status mnuConfirmQuotes_Click sets or the one set
        // here.
        int delId = lstInquiry.GetSelItemId();
        if (delId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        DataRow dr = lstInquiry.GetSelRow();
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331074618))
        {
            Msg.Warning(StringTable.elf(1330907874));
            return;
        }
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1330920024))
        {
            Msg.Warning(StringTable.elf(1330935060));
            return;
        }
        // Opens the request by its list id, sets its status and saves it. The list is then
        // refreshed so the new status shows.
        RFQEntry rfq = new RFQEntry();
        ((BaseTable)rfq).Open(delId);
        rfq.status = StringTable.elf(1330920024);
        ((BaseTable)rfq).Update(UserProfile.userid);
        lstInquiry.Refresh();
        lstInquiry.UpdateList();
    }
    /// <summary>
    /// Sends the selected RFQ to its suppliers by e-mail
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuSendRFQ_Click(object sender, EventArgs e)
    {
        int delId = lstInquiry.GetSelItemId();
        if (delId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        // A request with the closing status cannot be mailed.
        DataRow dr = lstInquiry.GetSelRow();
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1330920024))
        {
            Msg.Warning(StringTable.elf(1330935116));
            return;
        }

        // SendRFQEmails walks gSupp rather than loading suppliers for delId, so it runs only while
        // the quotation tab is the one selected.
        if (this.tabMain.SelectedTabPage != tabQuote)
        {
            Msg.Warning(StringTable.elf(1330935136));
            return;
        }
        SendRFQEmails(delId);
    }

    /// <summary>
    /// Mails the RFQ report to every supplier with the first status
    /// </summary>
    /// <param name="delId"></param>
    private void SendRFQEmails(int delId)
    {
        string strSupp = string.Empty;
        int noMail = 0;
        int sent = 0;
        // Mailing happens only when the report query returns rows. Otherwise nothing is sent and
        // no message is shown.
        DataTable data = SQLQuery.GetTable(StringTable.elf(1330907921) + delId, null);
        SQLQuery qrySetting = new SQLQuery(false);
        qrySetting.Execute(StringTable.elf(1330907974) + UserProfile.compid, null);
        if (data.Rows.Count > 0)
        {
            for (int i = 1; i < gSupp.Rows; i++)
            {
                // Only suppliers in the first status are mailed. Rows in any other status are
                // skipped.
                if (gSupp.Cell(i, StringTable.elf(1331047114)).Text == StringTable.elf(1330908910))
                {
                    try
                    {
                        SQLQuery qry = new SQLQuery(false);
                        qry.Execute(StringTable.elf(1330935205) + gSupp.Cell(i, StringTable.elf(1331071587)).IntegerValue, null);
                        if (qry.Count > 0)
                        {
                            if (qry.GetString(StringTable.elf(1331077117)) != string.Empty)
                            {
                                string email = qry.GetString(StringTable.elf(1331077117));
                                string[] names = new string[4];
                                names[0] = StringTable.elf(1331040629);
                                names[1] = StringTable.elf(1330908147);
                                names[2] = StringTable.elf(1330907648);
                                names[3] = StringTable.elf(1331076661);
                                string[] head = new string[4];
                                head[0] = UserProfile.compname;
                                head[1] = qrySetting.GetString(StringTable.elf(1331159378));
                                head[2] = qrySetting.GetString(StringTable.elf(1331077026));
                                head[3] = qrySetting.GetString(StringTable.elf(1331076661));
                                // A failed EmailReport returns at once, so the remaining suppliers
                                // are not mailed and no summary message is shown.
                                if (!ReportExporter.EmailReport(email, data, StringTable.elf(1331040579), StringTable.elf(1330908157), names, head))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Suppliers without an e-mail address are counted, and their names
                                // are joined for one warning after the loop.
                                noMail++;
                                strSupp = strSupp + gSupp.Cell(i, StringTable.elf(1331077100)).Text + StringTable.elf(1331063599);
                            }
                        }
                        else if (gSupp.Cell(i, StringTable.elf(1331077100)).Text != string.Empty)
                        {
                            noMail++;
                            strSupp = strSupp + gSupp.Cell(i, StringTable.elf(1331077100)).Text + StringTable.elf(1331063599);
                        }
                        // The grid is saved once for every supplier that has an id and an address,
                        // and each of these counts as sent.
                        if (gSupp.Cell(i, StringTable.elf(1331071587)).IntegerValue != 0 && qry.GetString(StringTable.elf(1331077117)) != string.Empty)
                        {
                            gSupp.Cell(i, StringTable.elf(1331047114)).Text = StringTable.elf(1330908910);
                            gSupp.Update(UserProfile.userid);
                            sent++;
                        }
                    }
                    // Mail server related problems
                    catch (System.Net.Mail.SmtpException ex)
                    {
                        Msg.WriteLog(StringTable.elf(1331046008) + ex.Message.ToString() + StringTable.elf(1331046031) + ex.StackTrace.ToString());
                        Msg.Warning(ex.Message.ToString());
                        return;
                    }
                }
            }
            // One warning lists every supplier without an address, and one message reports that at
            // least one mail was sent.
            if (noMail > 0)
            {
                Msg.Warning(StringTable.elf(1330935255) + strSupp + StringTable.elf(1330918777));
            }
            if (sent > 0)
            {
                Msg.Info(StringTable.elf(1331089559));
            }
        }
    }
    /// <summary>
    /// Opens a comparison screen for every supplier of the selected quoted RFQ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuCompare_Click(object sender, EventArgs e)
    {
        int delId = lstInquiry.GetSelItemId();
        DataRow dr = lstInquiry.GetSelRow();
        if (delId <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        // Comparison needs the status set by mnuConfirmQuotes_Click. Any other status gets the
        // warning at the end.
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331074618))
        {
            SQLQuery qry = new SQLQuery(false);
            qry.Execute(StringTable.elf(1331140824) + delId + StringTable.elf(1330934791), null);
            if (qry.Count <= 0)
            {
                Msg.Warning(StringTable.elf(1330934822));
                return;
            }
            // Opens one comparison window per supplier row returned. Each window is parented to
            // the form two levels up and receives the request id and that supplier's id through
            // fcr.
            for (int i = 1; i <= qry.Count; i++)
            {
                ComparisonForm frm = new ComparisonForm();
                frm.MdiParent = (Form)base.Parent.Parent;
                frm.Show();
                frm.fcr(delId, qry.GetInt32(StringTable.elf(1331071587)));
                qry.Next();
            }
            return;
        }
        Msg.Warning(StringTable.elf(1330934899));
    }
    /// <summary>
    /// Mails the RFQ report to the active supplier
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSendSupp_Click(object sender, EventArgs e)
    {
        // Needs an active supplier row that is already stored, and a request without the closing
        // status. Each failure has its own warning.
        if (gSupp.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331141885));
            return;
        }
        if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331141497)).IntegerValue <= 0)
        {
            Msg.Warning(StringTable.elf(1330934968));
            return;
        }
        DataRow dr = lstInquiry.GetSelRow();
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1330920024))
        {
            Msg.Warning(StringTable.elf(1330935116));
            return;
        }
        // Only a supplier in the first status or with no status yet is mailed. Any other status
        // gets a warning.
        if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text == StringTable.elf(1330908910) || gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text == string.Empty)
        {
            // The report is limited to this request and the active supplier by adding both ids to
            // the query text.
            DataTable data = SQLQuery.GetTable(StringTable.elf(1330907921) + curtab.ID + StringTable.elf(1331071047)
                + gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue, null);
            SQLQuery qrySetting = new SQLQuery(false);
            qrySetting.Execute(StringTable.elf(1330907974) + UserProfile.compid, null);
            SQLQuery qry = new SQLQuery(false);
            qry.Execute(StringTable.elf(1330935205) + gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue, null);
            if (qry.Count > 0)
            {
                if (qry.GetString(StringTable.elf(1331077117)) != string.Empty)
                {
                    string email = qry.GetString(StringTable.elf(1331077117));
                    string[] names = new string[4];
                    names[0] = StringTable.elf(1331040629);
                    names[1] = StringTable.elf(1330908147);
                    names[2] = StringTable.elf(1330907648);
                    names[3] = StringTable.elf(1331076661);
                    string[] head = new string[4];
                    head[0] = UserProfile.compname;
                    head[1] = qrySetting.GetString(StringTable.elf(1331159378));
                    head[2] = qrySetting.GetString(StringTable.elf(1331077026));
                    head[3] = qrySetting.GetString(StringTable.elf(1331076661));
                    ReportExporter.EmailReport(email, data, StringTable.elf(1331040579), StringTable.elf(1330908157), names, head);
                }
                else
                {
                    // A supplier record without an e-mail address stops here with a warning and
                    // keeps its status.
                    Msg.Warning(StringTable.elf(1330934999));
                    return;
                }
            }
            // A supplier without a status is moved to the first status, saved and reported as
            // sent. One already in the first status is mailed without that message.
            if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text == string.Empty)
            {
                gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text = StringTable.elf(1330908910);
                gSupp.Update(UserProfile.userid);
                Msg.Info(StringTable.elf(1331089559));
                return;
            }
        }
        else
        {
            Msg.Warning(StringTable.elf(1330935576));
        }
    }
    /// <summary>
    /// Opens the comparison screen for the active supplier
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCompare_Click(object sender, EventArgs e)
    {
        // Does nothing when iMode is 0, so comparison is offered only for a record that was
        // opened.
        if (iMode == 0)
        {
            return;
        }
        DataRow dr = lstInquiry.GetSelRow();
        if (gSupp.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331141885));
            return;
        }
        if (dr[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331074618))
        {
            // The supplier row must be stored and have the third status. Otherwise the same
            // warning as an empty supplier query is shown.
            if (gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331141497)).IntegerValue > 0 && gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331047114)).Text == StringTable.elf(1331141391))
            {
                ComparisonForm frm = new ComparisonForm();
                frm.MdiParent = (Form)base.Parent.Parent;
                frm.Show();
                frm.fcr(curtab.ID, gSupp.Cell(gSupp.ActiveCell.Row, StringTable.elf(1331071587)).IntegerValue);
                return;
            }
            Msg.Warning(StringTable.elf(1330934822));
            return;
        }
        Msg.Warning(StringTable.elf(1330934899));
    }
    #endregion
    #region Events for moving the focus with the Tab key
    /// <summary>
    /// Moves the focus from the item grid to the notes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gRFQItem_KeyDown(object sender, KeyEventArgs e)
    {
        // Tab cycles the focus: item grid, notes, supplier grid, rate grid, record id.
        // SuppressKeyPress keeps the key from also being handled by the control itself.
        if (e.KeyCode == Keys.Tab)
        {
            this.txtNotes.Focus();
            e.SuppressKeyPress = true;
        }
    }
    /// <summary>
    /// Moves the focus from the supplier grid to the rate grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gSupp_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            // Selects the first rate cell before giving the grid focus, so typing starts in row 1.
            gRFQData.Cell(1, 1).SetFocus();
            this.gRFQData.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Moves the focus from the notes to the supplier grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txtNotes_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            // Moves the focus to the first data cell of the supplier grid instead of inserting a
            // tab into the notes.
            gSupp.Cell(1, 1).SetFocus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Closes the Tab cycle by going back to the record id box.
    /// </summary>
    private void gRFQData_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)
        {
            txtRecordID.Focus();
            e.SuppressKeyPress = true;
        }
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer components are released only on an explicit Dispose. The base form's own
        // cleanup always runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponents()
    {
        this.components = new System.ComponentModel.Container();
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabQuote = new Elegant.Ui.TabPage();
        this.btnCompare = new Elegant.Ui.Button();
        this.btnDelRate = new Elegant.Ui.Button();
        this.btnSendSupp = new Elegant.Ui.Button();
        this.txtKurs = new teldeVex.VALRARIXTextBox();
        this.gRFQData = new RSFlexGrid();
        this.gSupp = new RSFlexGrid();
        this.btnDelSupp = new Elegant.Ui.Button();
        this.btnDelItem = new Elegant.Ui.Button();
        this.txtSuppID = new teldeVex.VALRARIXLabel();
        this.txtDelPos = new teldeVex.VALRARIXLabel();
        this.txtPayDays = new teldeVex.VALRARIXLabel();
        this.lblCurRate = new Elegant.Ui.Label();
        this.lblCurCode = new Elegant.Ui.Label();
        this.lblDelCode = new Elegant.Ui.Label();
        this.lblPayCode = new Elegant.Ui.Label();
        this.lblNotes = new Elegant.Ui.Label();
        this.lblAddress = new Elegant.Ui.Label();
        this.lblSuppName = new Elegant.Ui.Label();
        this.lblSuppCode = new Elegant.Ui.Label();
        this.lblDueDate = new Elegant.Ui.Label();
        this.lblRFQDate = new Elegant.Ui.Label();
        this.lblRecordID = new Elegant.Ui.Label();
        this.gRFQItem = new RSFlexGrid();
        this.cboCurCode = new teldeVex.VALRARIXComboBox();
        this.dtpDueDate = new teldeVex.VALRARIXDateTimePicker();
        this.dtpRFQDate = new teldeVex.VALRARIXDateTimePicker();
        this.cboDelCode = new teldeVex.VALRARIXCustComboBox();
        this.cboPayCode = new teldeVex.VALRARIXCustComboBox();
        this.txtDelDesc = new teldeVex.VALRARIXTextBox();
        this.txtPayDesc = new teldeVex.VALRARIXTextBox();
        this.txtSuppAddress = new teldeVex.VALRARIXTextBox();
        this.txtSuppName = new teldeVex.VALRARIXTextBox();
        this.txtNotes = new teldeVex.VALRARIXTextBox();
        this.txtRecordID = new teldeVex.VALRARIXTextBox();
        this.tabInquiry = new Elegant.Ui.TabPage();
        this.lstInquiry = new VALRARIXListView();
        this.tabNotes = new Elegant.Ui.TabPage();
        this.txtRemark = new teldeVex.VALRARIXTextBox();
        this.cboSuppCode = new DropDownComboBox(this.components);
        // Layout is suspended while the controls are built and resumed at the end, so the tab
        // pages are laid out once.
        this.tabQuote.SuspendLayout();
        this.tabInquiry.SuspendLayout();
        this.tabNotes.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(980, 33);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(8, 41);
        this.tabMain.Name = StringTable.elf(1331062357);
        // The designer selects the quotation tab, but Init later calls SelectFirstTab, which shows
        // the list tab at run time.
        this.tabMain.SelectedTabPage = this.tabQuote;
        this.tabMain.Size = new System.Drawing.Size(964, 527);
        this.tabMain.TabIndex = 16;
        // Tab order is list, quotation, notes. The list tab is therefore the first one.
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabInquiry,
        this.tabQuote,
        this.tabNotes});
        this.tabMain.Text = StringTable.elf(1331038982);
        // 
        // tabQuote
        // 
        this.tabQuote.ActiveControl = null;
        this.tabQuote.Controls.Add(this.btnCompare);
        this.tabQuote.Controls.Add(this.btnDelRate);
        this.tabQuote.Controls.Add(this.btnSendSupp);
        this.tabQuote.Controls.Add(this.txtKurs);
        this.tabQuote.Controls.Add(this.cboSuppCode);
        this.tabQuote.Controls.Add(this.gRFQData);
        this.tabQuote.Controls.Add(this.gSupp);
        this.tabQuote.Controls.Add(this.btnDelSupp);
        this.tabQuote.Controls.Add(this.btnDelItem);
        this.tabQuote.Controls.Add(this.txtSuppID);
        this.tabQuote.Controls.Add(this.txtDelPos);
        this.tabQuote.Controls.Add(this.txtPayDays);
        this.tabQuote.Controls.Add(this.lblCurRate);
        this.tabQuote.Controls.Add(this.lblCurCode);
        this.tabQuote.Controls.Add(this.lblDelCode);
        this.tabQuote.Controls.Add(this.lblPayCode);
        this.tabQuote.Controls.Add(this.lblNotes);
        this.tabQuote.Controls.Add(this.lblAddress);
        this.tabQuote.Controls.Add(this.lblSuppName);
        this.tabQuote.Controls.Add(this.lblSuppCode);
        this.tabQuote.Controls.Add(this.lblDueDate);
        this.tabQuote.Controls.Add(this.lblRFQDate);
        this.tabQuote.Controls.Add(this.lblRecordID);
        this.tabQuote.Controls.Add(this.gRFQItem);
        this.tabQuote.Controls.Add(this.cboCurCode);
        this.tabQuote.Controls.Add(this.dtpDueDate);
        this.tabQuote.Controls.Add(this.dtpRFQDate);
        this.tabQuote.Controls.Add(this.cboDelCode);
        this.tabQuote.Controls.Add(this.cboPayCode);
        this.tabQuote.Controls.Add(this.txtDelDesc);
        this.tabQuote.Controls.Add(this.txtPayDesc);
        this.tabQuote.Controls.Add(this.txtSuppAddress);
        this.tabQuote.Controls.Add(this.txtSuppName);
        this.tabQuote.Controls.Add(this.txtNotes);
        this.tabQuote.Controls.Add(this.txtRecordID);
        this.tabQuote.KeyTip = null;
        this.tabQuote.Name = StringTable.elf(1331062376);
        this.tabQuote.Size = new System.Drawing.Size(962, 505);
        this.tabQuote.TabIndex = 1;
        this.tabQuote.Text = StringTable.elf(1331062393);
        // 
        // btnCompare
        // 
        this.btnCompare.Id = StringTable.elf(1330935636);
        this.btnCompare.Location = new System.Drawing.Point(288, 472);
        this.btnCompare.Name = StringTable.elf(1330935689);
        this.btnCompare.Size = new System.Drawing.Size(58, 27);
        this.btnCompare.TabIndex = 17;
        this.btnCompare.TabStop = false;
        this.btnCompare.Text = StringTable.elf(1330908765);
        // The button is created and wired but hidden. Comparison is reached through the action
        // menu instead.
        this.btnCompare.Visible = false;
        this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
        // 
        // btnDelRate
        // 
        this.btnDelRate.Id = StringTable.elf(1330935705);
        this.btnDelRate.Location = new System.Drawing.Point(878, 472);
        this.btnDelRate.Name = StringTable.elf(1330935730);
        this.btnDelRate.Size = new System.Drawing.Size(75, 27);
        this.btnDelRate.TabIndex = 17;
        this.btnDelRate.TabStop = false;
        this.btnDelRate.Text = StringTable.elf(1331127475);
        this.btnDelRate.Click += new System.EventHandler(this.btnDelRate_Click);
        // 
        // btnSendSupp
        // 
        this.btnSendSupp.Id = StringTable.elf(1330935773);
        this.btnSendSupp.Location = new System.Drawing.Point(351, 472);
        this.btnSendSupp.Name = StringTable.elf(1330935798);
        this.btnSendSupp.Size = new System.Drawing.Size(128, 27);
        this.btnSendSupp.TabIndex = 17;
        this.btnSendSupp.TabStop = false;
        this.btnSendSupp.Text = StringTable.elf(1330935325);
        this.btnSendSupp.Click += new System.EventHandler(this.btnSendSupp_Click);
        // 
        // txtKurs
        // 
        this.txtKurs.BackColor = System.Drawing.Color.White;
        this.txtKurs.DataType = teldeVex.FieldDataType.Text;
        this.txtKurs.FormatString = string.Empty;
        this.txtKurs.Label = null;
        this.txtKurs.Location = new System.Drawing.Point(787, 60);
        this.txtKurs.Mandatory = false;
        this.txtKurs.Name = StringTable.elf(1331093900);
        this.txtKurs.ReadOnly = true;
        this.txtKurs.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtKurs.Size = new System.Drawing.Size(97, 20);
        this.txtKurs.TabIndex = 11;
        this.txtKurs.TabStop = false;
        // 
        // gRFQData
        // 
        this.gRFQData.AutoAddCheckCols = string.Empty;
        // This grid never adds rows on its own. Its rows come only from the Rows assignments in
        // ShowSupplierRates and gSupp_ComboClick.
        this.gRFQData.AutoAddRow = false;
        this.gRFQData.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.gRFQData.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.gRFQData.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.gRFQData.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.gRFQData.Cols = 3;
        this.gRFQData.EditDataSource = string.Empty;
        this.gRFQData.FixedCols = 1;
        this.gRFQData.FixedRows = 1;
        this.gRFQData.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gRFQData.ForeignKey = string.Empty;
        this.gRFQData.KeyIndex = 0;
        this.gRFQData.Location = new System.Drawing.Point(492, 302);
        this.gRFQData.MultiSelect = false;
        this.gRFQData.Name = StringTable.elf(1330935329);
        this.gRFQData.Rows = 3;
        this.gRFQData.Size = new System.Drawing.Size(461, 164);
        this.gRFQData.TabIndex = 15;
        // Rate and discount edits reach dtTemp only through this CellChange handler.
        this.gRFQData.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.gRFQData_CellChange);
        this.gRFQData.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gRFQData_KeyDown);
        // 
        // gSupp
        // 
        this.gSupp.AutoAddCheckCols = StringTable.elf(1331059135);
        // The supplier and item grids add rows by themselves, as controlled by AutoAddCheckCols.
        this.gSupp.AutoAddRow = true;
        this.gSupp.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.gSupp.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.gSupp.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.gSupp.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.gSupp.Cols = 3;
        this.gSupp.EditDataSource = string.Empty;
        this.gSupp.FixedCols = 1;
        this.gSupp.FixedRows = 1;
        this.gSupp.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gSupp.ForeignKey = string.Empty;
        this.gSupp.KeyIndex = 0;
        this.gSupp.Location = new System.Drawing.Point(10, 302);
        this.gSupp.MultiSelect = false;
        this.gSupp.Name = StringTable.elf(1330935346);
        this.gSupp.Rows = 3;
        this.gSupp.Size = new System.Drawing.Size(469, 164);
        this.gSupp.TabIndex = 14;
        // Click shows the rates, ComboClick handles status changes and ButtonClick handles
        // supplier picks.
        this.gSupp.Click += new FlexCell.Grid.ClickEventHandler(this.gSupp_Click);
        this.gSupp.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.gSupp_ComboClick);
        this.gSupp.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gSupp_KeyDown);
        this.gSupp.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.gSupp_ButtonClick);
        // 
        // btnDelSupp
        // 
        this.btnDelSupp.Id = StringTable.elf(1330935388);
        this.btnDelSupp.Location = new System.Drawing.Point(10, 472);
        this.btnDelSupp.Name = StringTable.elf(1330935409);
        this.btnDelSupp.Size = new System.Drawing.Size(75, 27);
        this.btnDelSupp.TabIndex = 11;
        this.btnDelSupp.TabStop = false;
        this.btnDelSupp.Text = StringTable.elf(1331102397);
        this.btnDelSupp.Click += new System.EventHandler(this.btnDelSupp_Click);
        // 
        // btnDelItem
        // 
        this.btnDelItem.Id = StringTable.elf(1330935424);
        this.btnDelItem.Location = new System.Drawing.Point(10, 266);
        this.btnDelItem.Name = StringTable.elf(1331051453);
        this.btnDelItem.Size = new System.Drawing.Size(75, 27);
        this.btnDelItem.TabIndex = 11;
        this.btnDelItem.TabStop = false;
        this.btnDelItem.Text = StringTable.elf(1331066143);
        this.btnDelItem.Click += new System.EventHandler(this.btnDelItem_Click);
        // 
        // txtSuppID
        // 
        this.txtSuppID.AutoSize = true;
        this.txtSuppID.Location = new System.Drawing.Point(412, 10);
        this.txtSuppID.Name = StringTable.elf(1331037764);
        this.txtSuppID.Size = new System.Drawing.Size(49, 14);
        this.txtSuppID.TabIndex = 6;
        this.txtSuppID.Text = StringTable.elf(1331080516);
        // The supplier id, delivery and pay-days labels are hidden and serve only to hold values
        // for code.
        this.txtSuppID.Visible = false;
        // 
        // txtDelPos
        // 
        this.txtDelPos.AutoSize = true;
        this.txtDelPos.Location = new System.Drawing.Point(508, 10);
        this.txtDelPos.Name = StringTable.elf(1331145538);
        this.txtDelPos.Size = new System.Drawing.Size(31, 14);
        this.txtDelPos.TabIndex = 6;
        this.txtDelPos.Text = StringTable.elf(1331059017);
        this.txtDelPos.Visible = false;
        // 
        // txtPayDays
        // 
        this.txtPayDays.AutoSize = true;
        this.txtPayDays.Location = new System.Drawing.Point(468, 10);
        this.txtPayDays.Name = StringTable.elf(1331093916);
        this.txtPayDays.Size = new System.Drawing.Size(34, 14);
        this.txtPayDays.TabIndex = 6;
        this.txtPayDays.Text = StringTable.elf(1331061112);
        this.txtPayDays.Visible = false;
        // 
        // lblCurRate
        // 
        this.lblCurRate.Location = new System.Drawing.Point(742, 64);
        this.lblCurRate.Name = StringTable.elf(1331043984);
        this.lblCurRate.Size = new System.Drawing.Size(40, 14);
        this.lblCurRate.TabIndex = 5;
        this.lblCurRate.Text = StringTable.elf(1331048113);
        this.lblCurRate.UseVisualThemeForForeground = false;
        // 
        // lblCurCode
        // 
        this.lblCurCode.Location = new System.Drawing.Point(561, 64);
        this.lblCurCode.Name = StringTable.elf(1331044065);
        this.lblCurCode.Size = new System.Drawing.Size(76, 14);
        this.lblCurCode.TabIndex = 5;
        this.lblCurCode.Text = StringTable.elf(1330935477);
        this.lblCurCode.UseVisualThemeForForeground = false;
        // 
        // lblDelCode
        // 
        this.lblDelCode.Location = new System.Drawing.Point(561, 37);
        this.lblDelCode.Name = StringTable.elf(1331046780);
        this.lblDelCode.Size = new System.Drawing.Size(71, 14);
        this.lblDelCode.TabIndex = 5;
        this.lblDelCode.Text = StringTable.elf(1331099348);
        this.lblDelCode.UseVisualThemeForForeground = false;
        // 
        // lblPayCode
        // 
        this.lblPayCode.Location = new System.Drawing.Point(561, 10);
        this.lblPayCode.Name = StringTable.elf(1331048086);
        this.lblPayCode.Size = new System.Drawing.Size(73, 14);
        this.lblPayCode.TabIndex = 5;
        this.lblPayCode.Text = StringTable.elf(1331110686);
        this.lblPayCode.UseVisualThemeForForeground = false;
        // 
        // lblNotes
        // 
        this.lblNotes.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNotes.Location = new System.Drawing.Point(587, 99);
        this.lblNotes.Name = StringTable.elf(1331044050);
        this.lblNotes.Size = new System.Drawing.Size(32, 18);
        this.lblNotes.TabIndex = 5;
        this.lblNotes.Text = StringTable.elf(1331060855);
        this.lblNotes.UseVisualThemeForForeground = false;
        // 
        // lblAddress
        // 
        this.lblAddress.Location = new System.Drawing.Point(217, 63);
        this.lblAddress.Name = StringTable.elf(1331048005);
        this.lblAddress.Size = new System.Drawing.Size(76, 14);
        this.lblAddress.TabIndex = 5;
        this.lblAddress.Text = StringTable.elf(1331061021);
        this.lblAddress.UseVisualThemeForForeground = false;
        // 
        // lblSuppName
        // 
        this.lblSuppName.Location = new System.Drawing.Point(217, 37);
        this.lblSuppName.Name = StringTable.elf(1331048033);
        this.lblSuppName.Size = new System.Drawing.Size(64, 14);
        this.lblSuppName.TabIndex = 5;
        this.lblSuppName.Text = StringTable.elf(1331088434);
        this.lblSuppName.UseVisualThemeForForeground = false;
        // 
        // lblSuppCode
        // 
        this.lblSuppCode.Location = new System.Drawing.Point(217, 10);
        this.lblSuppCode.Name = StringTable.elf(1331051163);
        this.lblSuppCode.Size = new System.Drawing.Size(61, 14);
        this.lblSuppCode.TabIndex = 5;
        this.lblSuppCode.Text = StringTable.elf(1331088707);
        this.lblSuppCode.UseVisualThemeForForeground = false;
        // 
        // lblDueDate
        // 
        this.lblDueDate.Location = new System.Drawing.Point(10, 64);
        this.lblDueDate.Name = StringTable.elf(1331044045);
        this.lblDueDate.Size = new System.Drawing.Size(104, 14);
        this.lblDueDate.TabIndex = 5;
        this.lblDueDate.Text = StringTable.elf(1330935488);
        this.lblDueDate.UseVisualThemeForForeground = false;
        // 
        // lblRFQDate
        // 
        this.lblRFQDate.Location = new System.Drawing.Point(10, 36);
        this.lblRFQDate.Name = StringTable.elf(1331046184);
        this.lblRFQDate.Size = new System.Drawing.Size(66, 14);
        this.lblRFQDate.TabIndex = 5;
        this.lblRFQDate.Text = StringTable.elf(1330935525);
        this.lblRFQDate.UseVisualThemeForForeground = false;
        // 
        // lblRecordID
        // 
        this.lblRecordID.Location = new System.Drawing.Point(10, 10);
        this.lblRecordID.Name = StringTable.elf(1331051140);
        this.lblRecordID.Size = new System.Drawing.Size(60, 14);
        this.lblRecordID.TabIndex = 5;
        this.lblRecordID.Text = StringTable.elf(1330935542);
        this.lblRecordID.UseVisualThemeForForeground = false;
        // 
        // gRFQItem
        // 
        this.gRFQItem.AutoAddCheckCols = StringTable.elf(1330934016);
        this.gRFQItem.AutoAddRow = true;
        this.gRFQItem.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.gRFQItem.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.gRFQItem.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.gRFQItem.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.gRFQItem.Cols = 3;
        this.gRFQItem.EditDataSource = string.Empty;
        this.gRFQItem.FixedCols = 1;
        this.gRFQItem.FixedRows = 1;
        this.gRFQItem.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gRFQItem.ForeignKey = string.Empty;
        this.gRFQItem.KeyIndex = 0;
        this.gRFQItem.Location = new System.Drawing.Point(10, 97);
        this.gRFQItem.MultiSelect = false;
        this.gRFQItem.Name = StringTable.elf(1330934040);
        this.gRFQItem.Rows = 3;
        this.gRFQItem.Size = new System.Drawing.Size(567, 163);
        this.gRFQItem.TabIndex = 12;
        this.gRFQItem.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.gRFQItem_ComboClick);
        this.gRFQItem.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gRFQItem_KeyDown);
        this.gRFQItem.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.gRFQItem_ButtonClick);
        // 
        // cboCurCode
        // 
        this.cboCurCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboCurCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboCurCode.BackColor = System.Drawing.Color.White;
        this.cboCurCode.DataType = teldeVex.FieldDataType.Text;
        this.cboCurCode.FormattingEnabled = true;
        // The currency box has four fixed entries and is read-only.
        this.cboCurCode.Items.AddRange(new object[] {
        StringTable.elf(1330934057),
        StringTable.elf(1330934051),
        StringTable.elf(1330934069),
        StringTable.elf(1331076711)});
        this.cboCurCode.Label = null;
        this.cboCurCode.Location = new System.Drawing.Point(645, 60);
        this.cboCurCode.Mandatory = false;
        this.cboCurCode.Name = StringTable.elf(1330934094);
        this.cboCurCode.ReadOnly = true;
        this.cboCurCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboCurCode.Size = new System.Drawing.Size(88, 22);
        this.cboCurCode.TabIndex = 10;
        // 
        // dtpDueDate
        // 
        this.dtpDueDate.BackColor = System.Drawing.Color.White;
        this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpDueDate.Label = null;
        this.dtpDueDate.Location = new System.Drawing.Point(121, 61);
        this.dtpDueDate.Mandatory = false;
        this.dtpDueDate.Name = StringTable.elf(1330934107);
        this.dtpDueDate.ReadOnly = false;
        this.dtpDueDate.Size = new System.Drawing.Size(80, 20);
        this.dtpDueDate.TabIndex = 2;
        // 
        // dtpRFQDate
        // 
        this.dtpRFQDate.BackColor = System.Drawing.Color.White;
        this.dtpRFQDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpRFQDate.Label = null;
        this.dtpRFQDate.Location = new System.Drawing.Point(121, 34);
        this.dtpRFQDate.Mandatory = false;
        this.dtpRFQDate.Name = StringTable.elf(1330934119);
        this.dtpRFQDate.ReadOnly = false;
        this.dtpRFQDate.Size = new System.Drawing.Size(80, 20);
        this.dtpRFQDate.TabIndex = 1;
        // 
        // cboDelCode
        // 
        this.cboDelCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboDelCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboDelCode.BackColor = System.Drawing.Color.White;
        this.cboDelCode.DataType = teldeVex.FieldDataType.Text;
        this.cboDelCode.FormattingEnabled = true;
        this.cboDelCode.Label = null;
        this.cboDelCode.Location = new System.Drawing.Point(645, 33);
        this.cboDelCode.Mandatory = false;
        this.cboDelCode.Name = StringTable.elf(1331097276);
        this.cboDelCode.ReadOnly = false;
        this.cboDelCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboDelCode.Size = new System.Drawing.Size(88, 22);
        this.cboDelCode.TabIndex = 8;
        // Enter runs the exact-code lookup, and the drop-down opens the searchable list. The
        // payment-code box below is wired the same way.
        this.cboDelCode.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.GetCountryDesc);
        this.cboDelCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CustSearchCountry);
        // 
        // cboPayCode
        // 
        this.cboPayCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboPayCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboPayCode.BackColor = System.Drawing.Color.White;
        this.cboPayCode.DataType = teldeVex.FieldDataType.Text;
        this.cboPayCode.FormattingEnabled = true;
        this.cboPayCode.Label = null;
        this.cboPayCode.Location = new System.Drawing.Point(645, 6);
        this.cboPayCode.Mandatory = false;
        this.cboPayCode.Name = StringTable.elf(1331093963);
        this.cboPayCode.ReadOnly = false;
        this.cboPayCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboPayCode.Size = new System.Drawing.Size(88, 22);
        this.cboPayCode.TabIndex = 6;
        this.cboPayCode.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.GetPayDesc);
        this.cboPayCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CustSearchPayTerm);
        // 
        // txtDelDesc
        // 
        this.txtDelDesc.BackColor = System.Drawing.Color.White;
        this.txtDelDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtDelDesc.FormatString = string.Empty;
        this.txtDelDesc.Label = null;
        this.txtDelDesc.Location = new System.Drawing.Point(739, 34);
        this.txtDelDesc.Mandatory = false;
        this.txtDelDesc.Name = StringTable.elf(1331097234);
        this.txtDelDesc.ReadOnly = true;
        this.txtDelDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDelDesc.Size = new System.Drawing.Size(214, 20);
        this.txtDelDesc.TabIndex = 9;
        this.txtDelDesc.TabStop = false;
        // 
        // txtPayDesc
        // 
        this.txtPayDesc.BackColor = System.Drawing.Color.White;
        this.txtPayDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtPayDesc.FormatString = string.Empty;
        this.txtPayDesc.Label = null;
        this.txtPayDesc.Location = new System.Drawing.Point(739, 7);
        this.txtPayDesc.Mandatory = false;
        this.txtPayDesc.Name = StringTable.elf(1331149476);
        this.txtPayDesc.ReadOnly = true;
        this.txtPayDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPayDesc.Size = new System.Drawing.Size(214, 20);
        this.txtPayDesc.TabIndex = 7;
        this.txtPayDesc.TabStop = false;
        // 
        // txtSuppAddress
        // 
        this.txtSuppAddress.BackColor = System.Drawing.Color.White;
        this.txtSuppAddress.DataType = teldeVex.FieldDataType.Text;
        this.txtSuppAddress.FormatString = string.Empty;
        this.txtSuppAddress.Label = null;
        this.txtSuppAddress.Location = new System.Drawing.Point(300, 60);
        // Supplier name and address are mandatory but read-only, so they are filled only by code.
        this.txtSuppAddress.Mandatory = true;
        this.txtSuppAddress.Name = StringTable.elf(1331037808);
        this.txtSuppAddress.ReadOnly = true;
        this.txtSuppAddress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtSuppAddress.Size = new System.Drawing.Size(251, 20);
        this.txtSuppAddress.TabIndex = 5;
        this.txtSuppAddress.TabStop = false;
        // 
        // txtSuppName
        // 
        this.txtSuppName.BackColor = System.Drawing.Color.White;
        this.txtSuppName.DataType = teldeVex.FieldDataType.Text;
        this.txtSuppName.FormatString = string.Empty;
        this.txtSuppName.Label = null;
        this.txtSuppName.Location = new System.Drawing.Point(300, 34);
        this.txtSuppName.Mandatory = true;
        this.txtSuppName.Name = StringTable.elf(1331037754);
        this.txtSuppName.ReadOnly = true;
        this.txtSuppName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtSuppName.Size = new System.Drawing.Size(251, 20);
        this.txtSuppName.TabIndex = 4;
        this.txtSuppName.TabStop = false;
        // 
        // txtNotes
        // 
        this.txtNotes.BackColor = System.Drawing.Color.White;
        this.txtNotes.DataType = teldeVex.FieldDataType.Text;
        this.txtNotes.FormatString = string.Empty;
        this.txtNotes.Label = null;
        this.txtNotes.Location = new System.Drawing.Point(634, 97);
        this.txtNotes.Mandatory = false;
        this.txtNotes.Multiline = true;
        this.txtNotes.Name = StringTable.elf(1330934134);
        this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtNotes.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtNotes.Size = new System.Drawing.Size(319, 163);
        this.txtNotes.TabIndex = 13;
        this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotes_KeyDown);
        // 
        // txtRecordID
        // 
        this.txtRecordID.BackColor = System.Drawing.Color.White;
        this.txtRecordID.DataType = teldeVex.FieldDataType.Text;
        this.txtRecordID.FormatString = string.Empty;
        this.txtRecordID.Label = null;
        this.txtRecordID.Location = new System.Drawing.Point(121, 7);
        this.txtRecordID.Mandatory = true;
        this.txtRecordID.Name = StringTable.elf(1330934144);
        this.txtRecordID.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRecordID.Size = new System.Drawing.Size(80, 20);
        this.txtRecordID.TabIndex = 0;
        // 
        // tabInquiry
        // 
        this.tabInquiry.ActiveControl = null;
        this.tabInquiry.Controls.Add(this.lstInquiry);
        this.tabInquiry.KeyTip = null;
        this.tabInquiry.Name = StringTable.elf(1331060803);
        this.tabInquiry.Size = new System.Drawing.Size(962, 505);
        this.tabInquiry.TabIndex = 0;
        this.tabInquiry.Text = StringTable.elf(1331060803);
        // 
        // lstInquiry
        // 
        this.lstInquiry.BackColor = System.Drawing.Color.Transparent;
        this.lstInquiry.ColTypes = null;
        this.lstInquiry.Columns = null;
        this.lstInquiry.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstInquiry.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lstInquiry.Location = new System.Drawing.Point(0, 0);
        this.lstInquiry.LocTitles = null;
        this.lstInquiry.Name = StringTable.elf(1331060816);
        this.lstInquiry.ShowContextMenu = false;
        this.lstInquiry.Size = new System.Drawing.Size(962, 505);
        this.lstInquiry.TabIndex = 17;
        this.lstInquiry.Titles = null;
        // 
        // tabNotes
        // 
        this.tabNotes.ActiveControl = null;
        this.tabNotes.Controls.Add(this.txtRemark);
        this.tabNotes.KeyTip = null;
        this.tabNotes.Name = StringTable.elf(1331060838);
        this.tabNotes.Size = new System.Drawing.Size(962, 505);
        this.tabNotes.TabIndex = 2;
        this.tabNotes.Text = StringTable.elf(1331060855);
        // 
        // txtRemark
        // 
        this.txtRemark.BackColor = System.Drawing.Color.White;
        this.txtRemark.DataType = teldeVex.FieldDataType.Text;
        this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtRemark.FormatString = string.Empty;
        this.txtRemark.Label = null;
        this.txtRemark.Location = new System.Drawing.Point(0, 0);
        this.txtRemark.Mandatory = false;
        this.txtRemark.Multiline = true;
        this.txtRemark.Name = StringTable.elf(1331060875);
        this.txtRemark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemark.Size = new System.Drawing.Size(962, 505);
        this.txtRemark.TabIndex = 0;
        // 
        // cboSuppCode
        // 
        this.cboSuppCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboSuppCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboSuppCode.BackColor = System.Drawing.Color.White;
        this.cboSuppCode.DataType = teldeVex.FieldDataType.Text;
        this.cboSuppCode.FormattingEnabled = true;
        this.cboSuppCode.Label = null;
        this.cboSuppCode.Location = new System.Drawing.Point(300, 6);
        this.cboSuppCode.Mandatory = true;
        this.cboSuppCode.Name = StringTable.elf(1331037898);
        this.cboSuppCode.ReadOnly = false;
        this.cboSuppCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboSuppCode.Size = new System.Drawing.Size(101, 22);
        this.cboSuppCode.TabIndex = 3;
        // Opening this drop-down runs CheckSuppItem, which loads payment terms for the supplier id
        // in txtSuppID.
        this.cboSuppCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.CheckSuppItem);
        // 
        // RfqEntryForm
        // 
        this.ClientSize = new System.Drawing.Size(980, 598);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128531);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1330907552);
        // All grid and list setup runs in Init on Load, after these controls exist.
        this.Load += new System.EventHandler(this.Init);
        // Setting both child indexes to 0 puts tabMain ahead of pnlBar in the control order.
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.tabQuote.ResumeLayout(false);
        this.tabQuote.PerformLayout();
        this.tabInquiry.ResumeLayout(false);
        this.tabNotes.ResumeLayout(false);
        this.tabNotes.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
