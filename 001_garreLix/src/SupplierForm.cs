/*
 * Maintains supplier records: a searchable list of suppliers, a general page with mailing and
 * correspondence addresses, payment and account settings, and a grid of compliance codes, plus a
 * remarks page. Lookup pop-ups and Enter-key checks fill the dependent read-only fields from the
 * chosen row or a direct query, and the postal, state and country boxes are filled only that way.
 * The public After* methods work on the record object held in curtab. AfterNew assigns a code and
 * a default account, AfterEdit loads the compliance rows, and AfterValidata drops blank grid rows.
 * AfterSave then stamps the saved record's ID onto every grid row and writes them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;
using FlexCell;

public sealed class SupplierForm : BaseForm
{
    #region My Custom Form Code
    //GuiNd1
    public SupplierForm()
    {
        InitializeComponent();
        screenid = 32;
        // curtab is the record object that AfterNew, AfterSave and AfterEdit read and write, so it
        // is set here before any of them can run.
        curtab = new Supplier(); //Create a new database object for this screen, after set this object is active
        DeleteTables = StringTable.elf(1330953817);
        DeleteDepends = StringTable.elf(1330953838);
        DeleteTitles = StringTable.elf(1330953966);
    }
    //End GuiNd1

    //GuiNd2
    private void _Load(object p, EventArgs x)
    {
        lvwSearch.Titles = StringTable.elf(1330952579);
        lvwSearch.Columns = StringTable.elf(1330952202);
        lvwSearch.ColSeq = StringTable.elf(1330952284);
        // The second argument is a looked-up prefix followed by the current user's company id.
        lvwSearch.Init(StringTable.elf(1330953817), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331071587));
        focusctrl = txtBin;     //only set focus to this control when first open the screen
        // The grid's columns are built here, before New() and before Cell(1, 1) is focused below,
        // so those grid calls find a configured grid.
        _LoadGrid2();
        // default when first time start
        New();
        tbcSupp.SelectFirstTab();
        GidComplCode.Cell(1, 1).SetFocus();  // set focus to 1st row compcode
        //GuiNd2
        this.ShowActionButton = true;
        // Adds an action-menu entry whose click, in ClearUDF_click, opens the cost report for the
        // supplier selected in the list.
        Elegant.Ui.Button y = this.AddActionMenu(StringTable.elf(1330952320));
        y.Click += new System.EventHandler(this.ClearUDF_click);
    }
    private void _Button2_AfterLookup(object p)
    {
        // ShowList returns null when nothing is picked, and only the first returned row is used.
        DataRow[] t = SupplierTypes.ShowList(cbType);
        if (t != null)
        {
           cbType.Text = t[0][StringTable.elf(1331071941)].ToString();
        }
    }

    /// <summary>
    /// A pick fills the term code, the hidden day count in txtDays and the read-only term text in
    /// txtPTerm.
    /// </summary>
    private void PayTerm_Pressed(object p)
    {
        DataRow[] t = Payterm.ShowList(txtPayTerm);
        if (t != null)
        {
           
            txtPayTerm.Text = t[0][StringTable.elf(1331071988)].ToString();
            txtDays.Text = t[0][StringTable.elf(1331071962)].ToString();
            txtPTerm.Text = t[0][StringTable.elf(1331100829)].ToString();
        }
    }

    /// <summary>
    /// The city pick also fills the read-only postal, state and country boxes, resetting each one's
    /// colour after it is written.
    /// </summary>
    private void cbCity_Pressed(object p)
    {
        DataRow[] t = City.ShowList(cbCity);
        if (t != null)
        {
            cbCity.Text = t[0][StringTable.elf(1331077664)].ToString();
            txtPostal.Text = t[0][StringTable.elf(1331078415)].ToString();
            txtPostal.ResetColor();
            txtest.Text = t[0][StringTable.elf(1331083995)].ToString();
            txtest.ResetColor();
            txtCountry.Text = t[0][StringTable.elf(1331077686)].ToString();
            txtCountry.ResetColor();
        }
    }

    /// <summary>
    /// Does the same as cbCity_Pressed with the same column keys, but fills the correspondence
    /// block.
    /// </summary>
    private void cbCbCity_Pressed(object p)
    {
        DataRow[] t = City.ShowList(cbCCity);
        if (t != null)
        {
            txtCPst.Text = t[0][StringTable.elf(1331083995)].ToString();
            txtCPostal.Text = t[0][StringTable.elf(1331078415)].ToString();
            txtCPostal.ResetColor();
            cbCCity.Text = t[0][StringTable.elf(1331077664)].ToString();
            txtCPst.ResetColor();
            txtCCountry.Text = t[0][StringTable.elf(1331077686)].ToString();
            txtCCountry.ResetColor();
        }
    }

    /// <summary>
    /// The visible combo gets the account code and the hidden label txtSuppAcct gets its numeric
    /// id.
    /// </summary>
    private void _BAcct_Pressed(object p)
    {
        DataRow[] t = garreLix.Account.ShowList(cbSuppAcct);
        if (t != null)
        {
            cbSuppAcct.Text = t[0][StringTable.elf(1331049168)].ToString();
            txtSuppAcct.Text = t[0][StringTable.elf(1331049737)].ToString();
        }
    }
    //GuiNd3
    private void City_PressEnter()
    {
        // An empty box skips the check. Otherwise quotes are doubled before the text is spliced
        // into the query, so O'Neil is sent as O''Neil. If no row matches, the user is warned and
        // the box is cleared.
        if (cbCity.Text != string.Empty)
        {
            DataRow t = garreLix.SQLQuery.GetRow(StringTable.elf(1331096601) + cbCity.Text.Replace("'", "''") + StringTable.elf(1331049907));
            if (t != null)
            {
                cbCity.Text = t[StringTable.elf(1331077664)].ToString();
                txtPostal.Text = t[StringTable.elf(1331078415)].ToString();
                txtPostal.ResetColor();
                txtest.Text = t[StringTable.elf(1331083995)].ToString();
                txtest.ResetColor();
                txtCountry.Text = t[StringTable.elf(1331077686)].ToString();
                txtCountry.ResetColor();
            }
            else
            {
                Msg.Warning(StringTable.elf(1331077782));  //error 
                cbCity.Text = string.Empty;
                return;
            }
        }
    }
    /// <summary>
    /// Mirrors City_PressEnter but writes the correspondence city, postal, state and country
    /// fields.
    /// </summary>
    private void cbCbCity_PressEnter()
    {
        if (cbCCity.Text != string.Empty)
        {
            DataRow t = garreLix.SQLQuery.GetRow(StringTable.elf(1331096601) + cbCCity.Text.Replace("'", "''") + StringTable.elf(1331049907));
            if (t != null)
            {
                txtCPst.Text =  t[StringTable.elf(1331083995)].ToString();
                txtCPostal.Text = t[StringTable.elf(1331078415)].ToString();
                txtCPostal.ResetColor();
               cbCCity.Text = t[StringTable.elf(1331077664)].ToString();
                txtCCountry.Text = t[StringTable.elf(1331077686)].ToString();
                txtCPst.ResetColor();
                txtCCountry.ResetColor();
            }
            else
            {
                Msg.Warning(StringTable.elf(1331077782));  //error 
                cbCCity.Text = string.Empty;
                return;
            }
        }
    }
    /// <summary>
    /// Same pattern as the city check, read through SQLQuery.Read. The day count comes back from
    /// GetInt32 and is shown as text.
    /// </summary>
    private void PayTerm_PressEnter()
    {
        if (txtPayTerm.Text != string.Empty)
        {
            garreLix.SQLQuery t = new garreLix.SQLQuery(StringTable.elf(1331096683) + txtPayTerm.Text.Replace("'", "''") + StringTable.elf(1331049907));
            if (t.Read())
            {
                txtPayTerm.Text = t.GetString(StringTable.elf(1331071988));
                txtPTerm.Text = t.GetString(StringTable.elf(1331100829));
                txtDays.Text = t.GetInt32(StringTable.elf(1331071962)).ToString();
            }
            else
            {
                Msg.Warning(StringTable.elf(1331096763));  //error 
                txtPayTerm.Text = string.Empty;
                return;
            }
        }
    }
    //End GuiNd3

    //GuiNd4
    public void AfterNew()
    {
        //manual input for Code, auto return a code
        int x = 0;
        // When the document type is auto-numbered, NewID returns the display code and sets x
        // through ref, and that number is stored on curtab with the code box locked. Otherwise the
        // user types the code and the stored number is 0.
        if (Document.IsAuto(StringTable.elf(1331069840)))                                    //Auto ?
        {
            txtBin.Text = Document.NewID(StringTable.elf(1331069840), ref x);
            curtab.SetValue(StringTable.elf(1331063847), x);
            txtBin.ReadOnly = true;
        }
        else
        {
            txtBin.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        // Resets the terms box to the first of its three fixed items.
        cbTerms.SelectedIndex = 0;
        GidComplCode.New();
        GidComplCode.Cell(1, 1).SetFocus();
        // Looks up the default supplier account from the current account settings. Both the code
        // and the hidden id are filled only when a row comes back.
        SQLQuery t = new SQLQuery(false);
        t.Execute(StringTable.elf(1331096811) + QueryCache.CurrentAccountSettings.creditorac);
        if (t.Count > 0)
        {
            cbSuppAcct.Text = t.GetString(StringTable.elf(1331049168));
            txtSuppAcct.Text = t.GetInt32(StringTable.elf(1331049737)).ToString();
        }
    }
    
    public void Print()
    {
            // Prints the company detail report; nothing from this form is passed to it.
            ReportPrinter.PrintCompanyDetailReport();         
    }

    public void AfterSave()
    {
        //fill compliance Grid
        GidComplCode.Fill(StringTable.elf(1331071587), ((BaseTable)curtab).ID); 
        GidComplCode.Update( UserProfile.userid);
    }

    public void AfterEdit()
    {
        // Loads the compliance rows that belong to the record now being edited.
        GidComplCode.Edit(((BaseTable)curtab).ID);
        GidComplCode.Cell(1, 1).SetFocus();  // set focus to 1st row compcode
    }
    //End GuiNd4

    //GuiNd5
    public Boolean AfterValidata()
    {
        //loop the gridcompliance delete all blank
        for (int t = GidComplCode.Rows - 1; t >= 1; t--)
        {
            if (GidComplCode.Cell(t, StringTable.elf(1331071606)).Text == string.Empty && GidComplCode.Cell(t, StringTable.elf(1331071622)).Text == string.Empty) //if coltoCheck empty,delete
            {
                GidComplCode.DeleteRow(t);
            }
        }
        return true;
    }
    //End GuiNd5

    //GuiNd6
    private void ClearUDF_click(object p, EventArgs x)
    {
        // A negative id means nothing is selected in the list. The record is then re-read by id,
        // and a failed read warns and stops.
        int id = lvwSearch.GetSelItemId();
        DataRow r = lvwSearch.GetSelRow();
        if (id < 0)
        { Msg.Warning(StringTable.elf(1331141885)); return; }
        SQLQuery Q = new SQLQuery(StringTable.elf(1330952362) + id);
        if (!Q.Read())
        { Msg.Warning(StringTable.elf(1330953032)); return; }
        CostReportForm f = new CostReportForm();
        // The grandparent control is cast to Form and used as the MDI container for the report.
        f.MdiParent = (Form)this.Parent.Parent;
        f.Show();
        // The supplier id, the name from the selected row and the unchecked box are set after
        // Show, on the already visible form.
        f.SupplierIdLabel.Text = id.ToString();
        f.SupplierBox.Text = r[StringTable.elf(1331077100)].ToString();
        f.SupplierCheck.Checked = false;
    }
    private void _LoadGrid2()
    {
        //Load the columns of the compliance grid
        GidComplCode.AddColumn(StringTable.elf(1331079361), StringTable.elf(1331071606), RSGColType.LookupCol, 120, 15, false, false);                                      // Level Code
        // The first two columns are the lookup code and its name. Per their trailing comments, the
        // next three hold the compliance ID, the supplier ID and a check status, and they are
        // filled by the lookup, by Fill in AfterSave and by the grid respectively.
        GidComplCode.AddColumn(StringTable.elf(1331080005), StringTable.elf(1331071622), RSGColType.Normal, 190, 50, false, true);                          // LevelName
        GidComplCode.AddColumn(StringTable.elf(1331042927), StringTable.elf(1331042927), 0, 15, false, FlexCell.CellTypeEnum.Masked, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.Right, string.Empty, false); //Compliance Code ID pk
        GidComplCode.AddColumn(StringTable.elf(1331071587), StringTable.elf(1331071587), 0, 15, false, FlexCell.CellTypeEnum.Masked, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.Right, string.Empty, false); //Supplier ID pk
        GidComplCode.AddColumn(StringTable.elf(1330953056), StringTable.elf(1330953056), 0, 15, false, FlexCell.CellTypeEnum.Masked, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.Right, string.Empty, false); // Check Status
        // The supplier ID column is handed to InitGrid as the key used with SuppCompliance.
        GidComplCode.InitGrid(new SuppCompliance(), StringTable.elf(1331071587));  // initialise the header and seq
    }

    private void GidComplCode_ButtonClickEvent(object p, FlexCell.Grid.ButtonClickEventArgs x)
    {
        // Only the code column's button opens the pop-up, which is anchored at that cell's screen
        // bounds.
        if (x.Col == GidComplCode.IndexOf(StringTable.elf(1331071606)))
        {
            Point t;
            DataRow[] y;
            int z, a, i;
            Rectangle u = GidComplCode.Cell(x.Row, x.Col).Bounds;
            t = u.Location;
            y = ComplCodes.ShowList(GidComplCode, t);
            // The target row is captured before the pick, so the chosen values land in the row
            // whose button was clicked.
            z = GidComplCode.ActiveCell.Row;
            if (y != null)
            {
                a = Convert.ToInt32(y[0][StringTable.elf(1331042927)].ToString());
                // A positive ID is compared against every data row, including the target row
                // itself. If code 7 already sits in row 2, picking 7 for row 3 warns and leaves
                // row 3 unchanged.
                if (a > 0)
                {
                    for (i = 1; i < GidComplCode.Rows; i++)
                    {
                        if (a == GidComplCode.Cell(i, StringTable.elf(1331042927)).IntegerValue)
                        {
                            Msg.Warning(StringTable.elf(1330953074)); return;
                        }
                    }
                }
                GidComplCode.Cell(z, StringTable.elf(1331042927)).Text = y[0][StringTable.elf(1331042927)].ToString();
                GidComplCode.Cell(z, StringTable.elf(1331071606)).Text = y[0][StringTable.elf(1331071606)].ToString();
                GidComplCode.Cell(z, StringTable.elf(1331071622)).Text = y[0][StringTable.elf(1331071622)].ToString();
            }
        }
    }
    //End GuiNd6

    //GuiNd7
    private void cmdDelCompliance_Click(object p, EventArgs x)
    {
        // Row 0 is the header, so an active row of 0 means no data row is selected and only a
        // warning is shown.
        if (GidComplCode.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317)); return;
        }
        GidComplCode.DeleteRow(GidComplCode.ActiveCell.Row);
    }
    //End GuiNd7
    //GuiNd11
    private void txtBin_KeyDown(object p, KeyEventArgs x)
    {
        // Hooked to the correspondence fax box, so Tab from there jumps to the first compliance
        // cell. SuppressKeyPress stops the default tab move.
        if (x.KeyCode == Keys.Tab)
        {
            GidComplCode.Cell(1, 1).SetFocus(); x.SuppressKeyPress = true;
        }
    }
    private void txtCompany_KeyDown(object p, KeyEventArgs x)
    {
        // Hooked to the grid's KeyDown, so Tab from the grid moves to the bank box instead of
        // staying inside the grid.
        if (x.KeyCode == Keys.Tab)
        {
            txtBank.Focus(); x.SuppressKeyPress = true;
        }
    }
    //GuiNd11
    private void _CheckBoxChanged(object p, System.EventArgs x)
    {
        // Copies the mailing address into the correspondence fields once. Later edits to the
        // mailing fields do not follow, and unchecking clears all nine correspondence fields.
        if (chkSame.Checked)
        {
            txtCAddr4.Text = txtAddr4.Text;
            cbCCity.Text = cbCity.Text;
            txtCPostal.Text = txtPostal.Text;
            txtCCountry.Text = txtCountry.Text;
            txtCAddr3.Text = txtAddr3.Text;
            txtCAddr2.Text = txtAddr2.Text;
            txtCAddr1.Text = txtAddr1.Text;
            txtCFax1.Text = txtFax1.Text;
            txtCPst.Text = txtest.Text;
        }
        else
        {
            txtCAddr4.Text = string.Empty;
            cbCCity.Text = string.Empty;
            txtCPostal.Text = string.Empty;
            txtCCountry.Text = string.Empty;
            txtCAddr3.Text = string.Empty;
            txtCAddr2.Text = string.Empty;
            txtCAddr1.Text = string.Empty;
            txtCFax1.Text = string.Empty;
            txtCPst.Text = string.Empty;
        }
    }
    //End GuiNd15
    #endregion

    #region Windows Form Designer generated code

    protected override void Dispose(bool p)
    {
        if (p && components != null) components.Dispose();
        base.Dispose(p);
    }

    /// <summary>
    /// Only layout is set here; every lookup runs through the handlers wired below. The list page
    /// is added first in the page collection, and txtDays and txtSuppAcct are hidden labels that
    /// hold looked-up values.
    /// </summary>
    private void InitializeComponent()
    {
        this.tbcSupp = new Elegant.Ui.TabControl();
        this.tbcSuppGen = new Elegant.Ui.TabPage();
        this.lblCode = new Elegant.Ui.Label();
        this.grpUDF = new Elegant.Ui.GroupBox();
        this.cbTerms = new VALRARIXComboBox();
        this.txtDays = new VALRARIXLabel();
        this.txtSuppAcct = new VALRARIXLabel();
        this.txtPTerm = new VALRARIXTextBox();
        this.cbSuppAcct = new VALRARIXCustComboBox();
        this.txtPayTerm = new VALRARIXCustComboBox();
        this.lblBank = new Elegant.Ui.Label();
        this.lblTerms = new Elegant.Ui.Label();
        this.lblSuppAcct = new Elegant.Ui.Label();
        this.lblPayTerm = new Elegant.Ui.Label();
        this.txtBank = new VALRARIXTextBox();
        this.cmdDelCompliance = new Elegant.Ui.Button();
        this.txtBin = new VALRARIXTextBox();
        this.GidComplCode = new RSFlexGrid();
        this.cbType = new VALRARIXCustComboBox();
        this.grmMail = new Elegant.Ui.GroupBox();
        this.lblFax = new Elegant.Ui.Label();
        this.cbCity = new VALRARIXCustComboBox();
        this.lblCity = new Elegant.Ui.Label();
        this.txtFax1 = new VALRARIXTextBox();
        this.lblState = new Elegant.Ui.Label();
        this.txtest = new VALRARIXTextBox();
        this.lblAddr2 = new Elegant.Ui.Label();
        this.lblAddr1 = new Elegant.Ui.Label();
        this.lblAddr3 = new Elegant.Ui.Label();
        this.lblCountry = new Elegant.Ui.Label();
        this.lblPostal = new Elegant.Ui.Label();
        this.lblAddr = new Elegant.Ui.Label();
        this.txtAddr1 = new VALRARIXTextBox();
        this.txtAddr2 = new VALRARIXTextBox();
        this.txtAddr3 = new VALRARIXTextBox();
        this.txtCountry = new VALRARIXTextBox();
        this.txtPostal = new VALRARIXTextBox();
        this.txtAddr4 = new VALRARIXTextBox();
        this.grmCorr = new Elegant.Ui.GroupBox();
        this.chkSame = new Elegant.Ui.CheckBox();
        this.lblCFax = new Elegant.Ui.Label();
        this.txtCFax1 = new VALRARIXTextBox();
        this.cbCCity = new VALRARIXCustComboBox();
        this.lblCCity = new Elegant.Ui.Label();
        this.lblCState = new Elegant.Ui.Label();
        this.txtCPst = new VALRARIXTextBox();
        this.lblCAddr2 = new Elegant.Ui.Label();
        this.lblCAddr1 = new Elegant.Ui.Label();
        this.lblCAddr3 = new Elegant.Ui.Label();
        this.lblCCountry = new Elegant.Ui.Label();
        this.lblCPostal = new Elegant.Ui.Label();
        this.lblCAddr = new Elegant.Ui.Label();
        this.txtCAddr1 = new VALRARIXTextBox();
        this.txtCAddr2 = new VALRARIXTextBox();
        this.txtCAddr3 = new VALRARIXTextBox();
        this.txtCCountry = new VALRARIXTextBox();
        this.txtCPostal = new VALRARIXTextBox();
        this.txtCAddr4 = new VALRARIXTextBox();
        this.lblCmpli = new Elegant.Ui.Label();
        this.lblType = new Elegant.Ui.Label();
        this.lblVend = new Elegant.Ui.Label();
        this.lblCompany = new Elegant.Ui.Label();
        this.txtVend = new VALRARIXTextBox();
        this.txtCompany = new VALRARIXTextBox();
        this.tbcSuppList = new Elegant.Ui.TabPage();
        this.lvwSearch = new VALRARIXListView();
        this.tbcSuppRemark = new Elegant.Ui.TabPage();
        this.txtRemark = new VALRARIXTextBox();
        this.tbcSuppGen.SuspendLayout();
        this.grpUDF.SuspendLayout();
        this.grmMail.SuspendLayout();
        this.grmCorr.SuspendLayout();
        this.tbcSuppList.SuspendLayout();
        this.tbcSuppRemark.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new Size(733, 33);
        // 
        // tbcSupp
        // 
        this.tbcSupp.Location = new Point(8, 40);
        this.tbcSupp.Name = StringTable.elf(1331062357);
        this.tbcSupp.SelectedTabPage = this.tbcSuppGen;
        this.tbcSupp.Size = new Size(717, 527);
        this.tbcSupp.TabIndex = 16;
        this.tbcSupp.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tbcSuppList,
            this.tbcSuppGen,
            this.tbcSuppRemark});
        this.tbcSupp.Text = StringTable.elf(1331038982);
        // 
        // tbcSuppGen
        // 
        this.tbcSuppGen.ActiveControl = null;
        this.tbcSuppGen.Controls.Add(this.lblCode);
        this.tbcSuppGen.Controls.Add(this.grpUDF);
        this.tbcSuppGen.Controls.Add(this.cmdDelCompliance);
        this.tbcSuppGen.Controls.Add(this.txtBin);
        this.tbcSuppGen.Controls.Add(this.GidComplCode);
        this.tbcSuppGen.Controls.Add(this.cbType);
        this.tbcSuppGen.Controls.Add(this.grmMail);
        this.tbcSuppGen.Controls.Add(this.grmCorr);
        this.tbcSuppGen.Controls.Add(this.lblCmpli);
        this.tbcSuppGen.Controls.Add(this.lblType);
        this.tbcSuppGen.Controls.Add(this.lblVend);
        this.tbcSuppGen.Controls.Add(this.lblCompany);
        this.tbcSuppGen.Controls.Add(this.txtVend);
        this.tbcSuppGen.Controls.Add(this.txtCompany);
        this.tbcSuppGen.KeyTip = null;
        this.tbcSuppGen.Name = StringTable.elf(1331062376);
        this.tbcSuppGen.Size = new Size(715, 505);
        this.tbcSuppGen.TabIndex = 1;
        this.tbcSuppGen.Text = StringTable.elf(1331062393);
        // 
        // lblCode
        // 
        this.lblCode.Location = new Point(10, 10);
        this.lblCode.Name = StringTable.elf(1331114778);
        this.lblCode.Size = new Size(76, 14);
        this.lblCode.TabIndex = 27;
        this.lblCode.Text = StringTable.elf(1331109778);
        this.lblCode.UseVisualThemeForForeground = false;
        // 
        // grpUDF
        // 
        this.grpUDF.Controls.Add(this.cbTerms);
        this.grpUDF.Controls.Add(this.txtDays);
        this.grpUDF.Controls.Add(this.txtSuppAcct);
        this.grpUDF.Controls.Add(this.txtPTerm);
        this.grpUDF.Controls.Add(this.cbSuppAcct);
        this.grpUDF.Controls.Add(this.txtPayTerm);
        this.grpUDF.Controls.Add(this.lblBank);
        this.grpUDF.Controls.Add(this.lblTerms);
        this.grpUDF.Controls.Add(this.lblSuppAcct);
        this.grpUDF.Controls.Add(this.lblPayTerm);
        this.grpUDF.Controls.Add(this.txtBank);
        this.grpUDF.Id = StringTable.elf(1330953149);
        this.grpUDF.Location = new Point(369, 347);
        this.grpUDF.Name = StringTable.elf(1331093855);
        this.grpUDF.Size = new Size(341, 123);
        this.grpUDF.TabIndex = 7;
        this.grpUDF.Text = StringTable.elf(1331076711);
        this.grpUDF.UseVisualThemeForForeground = false;
        // 
        // cbTerms
        // 
        this.cbTerms.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbTerms.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbTerms.BackColor = Color.White;
        this.cbTerms.DataType = FieldDataType.Text;
        this.cbTerms.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbTerms.FormattingEnabled = true;
        this.cbTerms.Items.AddRange(new object[] {
            StringTable.elf(1331082244),
            StringTable.elf(1331093869),
            StringTable.elf(1331093885)});
        this.cbTerms.Label = StringTable.elf(1331048113);
        this.cbTerms.Location = new Point(86, 68);
        this.cbTerms.Mandatory = true;
        this.cbTerms.Name = StringTable.elf(1331093900);
        this.cbTerms.ReadOnly = false;
        this.cbTerms.SelectedBackColor = Color.LightYellow;
        this.cbTerms.Size = new Size(84, 22);
        this.cbTerms.TabIndex = 3;
        // 
        // txtDays
        // 
        this.txtDays.AutoSize = true;
        this.txtDays.Location = new Point(242, 79);
        this.txtDays.Name = StringTable.elf(1331093916);
        this.txtDays.Size = new Size(57, 14);
        this.txtDays.TabIndex = 21;
        this.txtDays.Text = StringTable.elf(1330953174);
        this.txtDays.Visible = false;
        // 
        // txtSuppAcct
        // 
        this.txtSuppAcct.AutoSize = true;
        this.txtSuppAcct.Location = new Point(177, 79);
        this.txtSuppAcct.Name = StringTable.elf(1331059061);
        this.txtSuppAcct.Size = new Size(59, 14);
        this.txtSuppAcct.TabIndex = 21;
        this.txtSuppAcct.Text = StringTable.elf(1331093944);
        this.txtSuppAcct.Visible = false;
        // 
        // txtPTerm
        // 
        this.txtPTerm.BackColor = Color.White;
        this.txtPTerm.DataType = FieldDataType.Numeric;
        this.txtPTerm.FormatString = string.Empty;
        this.txtPTerm.Label = null;
        this.txtPTerm.Location = new Point(180, 41);
        this.txtPTerm.Mandatory = false;
        this.txtPTerm.MaxLength = 50;
        this.txtPTerm.Name = StringTable.elf(1331093525);
        this.txtPTerm.ReadOnly = true;
        this.txtPTerm.SelectedBackColor = Color.LightYellow;
        this.txtPTerm.Size = new Size(138, 20);
        this.txtPTerm.TabIndex = 2;
        this.txtPTerm.TabStop = false;
        // 
        // cbSuppAcct
        // 
        this.cbSuppAcct.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbSuppAcct.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbSuppAcct.BackColor = Color.White;
        this.cbSuppAcct.DataType = FieldDataType.Text;
        this.cbSuppAcct.FormattingEnabled = true;
        this.cbSuppAcct.Label = StringTable.elf(1331095408);
        this.cbSuppAcct.Location = new Point(86, 95);
        this.cbSuppAcct.Mandatory = true;
        this.cbSuppAcct.MaxLength = 50;
        this.cbSuppAcct.Name = StringTable.elf(1331059127);
        this.cbSuppAcct.ReadOnly = true;
        this.cbSuppAcct.SelectedBackColor = Color.LightYellow;
        this.cbSuppAcct.Size = new Size(188, 22);
        this.cbSuppAcct.TabIndex = 4;
        this.cbSuppAcct.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this._BAcct_Pressed);
        // 
        // txtPayTerm
        // 
        this.txtPayTerm.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.txtPayTerm.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.txtPayTerm.BackColor = Color.White;
        this.txtPayTerm.DataType = FieldDataType.Text;
        this.txtPayTerm.FormattingEnabled = true;
        this.txtPayTerm.Label = null;
        this.txtPayTerm.Location = new Point(86, 41);
        this.txtPayTerm.Mandatory = false;
        this.txtPayTerm.MaxLength = 50;
        this.txtPayTerm.Name = StringTable.elf(1331093963);
        this.txtPayTerm.ReadOnly = false;
        this.txtPayTerm.SelectedBackColor = Color.LightYellow;
        this.txtPayTerm.Size = new Size(86, 22);
        this.txtPayTerm.TabIndex = 1;
        this.txtPayTerm.SelectByEnter += new VALRARIXCustComboBox.selectenter(this.PayTerm_PressEnter);
        this.txtPayTerm.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.PayTerm_Pressed);
        // 
        // lblBank
        // 
        this.lblBank.Location = new Point(9, 20);
        this.lblBank.Name = StringTable.elf(1331065929);
        this.lblBank.Size = new Size(73, 14);
        this.lblBank.TabIndex = 18;
        this.lblBank.Text = StringTable.elf(1331093974);
        this.lblBank.UseVisualThemeForForeground = false;
        // 
        // lblTerms
        // 
        this.lblTerms.Location = new Point(9, 73);
        this.lblTerms.Name = StringTable.elf(1331038783);
        this.lblTerms.Size = new Size(73, 14);
        this.lblTerms.TabIndex = 18;
        this.lblTerms.Text = StringTable.elf(1331048113);
        this.lblTerms.UseVisualThemeForForeground = false;
        // 
        // lblSuppAcct
        // 
        this.lblSuppAcct.Location = new Point(9, 99);
        this.lblSuppAcct.Name = StringTable.elf(1331066484);
        this.lblSuppAcct.Size = new Size(73, 14);
        this.lblSuppAcct.TabIndex = 18;
        this.lblSuppAcct.Text = StringTable.elf(1331095408);
        this.lblSuppAcct.UseVisualThemeForForeground = false;
        // 
        // lblPayTerm
        // 
        this.lblPayTerm.Location = new Point(9, 46);
        this.lblPayTerm.Name = StringTable.elf(1331093989);
        this.lblPayTerm.Size = new Size(73, 14);
        this.lblPayTerm.TabIndex = 18;
        this.lblPayTerm.Text = StringTable.elf(1331094011);
        this.lblPayTerm.UseVisualThemeForForeground = false;
        // 
        // txtBank
        // 
        this.txtBank.BackColor = Color.White;
        this.txtBank.DataType = FieldDataType.Text;
        this.txtBank.FormatString = string.Empty;
        this.txtBank.Label = null;
        this.txtBank.Location = new Point(86, 16);
        this.txtBank.Mandatory = false;
        this.txtBank.MaxLength = 40;
        this.txtBank.Name = StringTable.elf(1331093508);
        this.txtBank.SelectedBackColor = Color.LightYellow;
        this.txtBank.Size = new Size(188, 20);
        this.txtBank.TabIndex = 0;
        // 
        // cmdDelCompliance
        // 
        this.cmdDelCompliance.Id = StringTable.elf(1330953185);
        this.cmdDelCompliance.Location = new Point(10, 473);
        this.cmdDelCompliance.Name = StringTable.elf(1331051453);
        this.cmdDelCompliance.Size = new Size(75, 27);
        this.cmdDelCompliance.TabIndex = 6;
        this.cmdDelCompliance.Text = StringTable.elf(1331066143);
        this.cmdDelCompliance.Click += new System.EventHandler(this.cmdDelCompliance_Click);
        // 
        // txtBin
        // 
        this.txtBin.BackColor = Color.White;
        this.txtBin.DataType = FieldDataType.Text;
        this.txtBin.FormatString = string.Empty;
        this.txtBin.Label = StringTable.elf(1331094181);
        this.txtBin.Location = new Point(93, 7);
        this.txtBin.Mandatory = true;
        this.txtBin.MaxLength = 30;
        this.txtBin.Name = StringTable.elf(1330952730);
        this.txtBin.SelectedBackColor = Color.LightYellow;
        this.txtBin.Size = new Size(100, 20);
        this.txtBin.TabIndex = 0;
        // 
        // GidComplCode
        // 
        this.GidComplCode.AutoAddCheckCols = StringTable.elf(1331059135);
        this.GidComplCode.AutoAddRow = true;
        this.GidComplCode.BackColorBkg = Color.WhiteSmoke;
        this.GidComplCode.BackColorFixed = Color.GhostWhite;
        this.GidComplCode.BackColorFixedSel = Color.GhostWhite;
        this.GidComplCode.BackColorSel = SystemColors.Highlight;
        this.GidComplCode.Cols = 3;
        this.GidComplCode.EditDataSource = string.Empty;
        this.GidComplCode.FixedCols = 1;
        this.GidComplCode.FixedRows = 1;
        this.GidComplCode.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.GidComplCode.ForeignKey = string.Empty;
        this.GidComplCode.KeyIndex = 0;
        this.GidComplCode.Location = new Point(10, 352);
        this.GidComplCode.MultiSelect = false;
        this.GidComplCode.Name = StringTable.elf(1330952740);
        this.GidComplCode.Rows = 3;
        this.GidComplCode.Size = new Size(341, 116);
        this.GidComplCode.TabIndex = 5;
        this.GidComplCode.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.txtCompany_KeyDown);
        this.GidComplCode.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.GidComplCode_ButtonClickEvent);
        // 
        // cbType
        // 
        this.cbType.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbType.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbType.BackColor = Color.White;
        this.cbType.DataType = FieldDataType.Text;
        this.cbType.FormattingEnabled = true;
        this.cbType.Label = StringTable.elf(1331109822);
        this.cbType.Location = new Point(445, 31);
        this.cbType.Mandatory = true;
        this.cbType.MaxLength = 20;
        this.cbType.Name = StringTable.elf(1330952753);
        this.cbType.ReadOnly = true;
        this.cbType.SelectedBackColor = Color.LightYellow;
        this.cbType.Size = new Size(114, 22);
        this.cbType.TabIndex = 3;
        this.cbType.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this._Button2_AfterLookup);
        // 
        // grmMail
        // 
        this.grmMail.Controls.Add(this.lblFax);
        this.grmMail.Controls.Add(this.cbCity);
        this.grmMail.Controls.Add(this.lblCity);
        this.grmMail.Controls.Add(this.txtFax1);
        this.grmMail.Controls.Add(this.lblState);
        this.grmMail.Controls.Add(this.txtest);
        this.grmMail.Controls.Add(this.lblAddr2);
        this.grmMail.Controls.Add(this.lblAddr1);
        this.grmMail.Controls.Add(this.lblAddr3);
        this.grmMail.Controls.Add(this.lblCountry);
        this.grmMail.Controls.Add(this.lblPostal);
        this.grmMail.Controls.Add(this.lblAddr);
        this.grmMail.Controls.Add(this.txtAddr1);
        this.grmMail.Controls.Add(this.txtAddr2);
        this.grmMail.Controls.Add(this.txtAddr3);
        this.grmMail.Controls.Add(this.txtCountry);
        this.grmMail.Controls.Add(this.txtPostal);
        this.grmMail.Controls.Add(this.txtAddr4);
        this.grmMail.Id = StringTable.elf(1330952771);
        this.grmMail.Location = new Point(10, 58);
        this.grmMail.Name = StringTable.elf(1331093593);
        this.grmMail.Size = new Size(341, 259);
        this.grmMail.TabIndex = 3;
        this.grmMail.Text = StringTable.elf(1331093614);
        this.grmMail.UseVisualThemeForForeground = false;
        // 
        // lblFax
        // 
        this.lblFax.Location = new Point(8, 235);
        this.lblFax.Name = StringTable.elf(1331038730);
        this.lblFax.Size = new Size(74, 14);
        this.lblFax.TabIndex = 24;
        this.lblFax.Text = StringTable.elf(1331093673);
        this.lblFax.UseVisualThemeForForeground = false;
        // 
        // cbCity
        // 
        this.cbCity.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbCity.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbCity.BackColor = Color.White;
        this.cbCity.DataType = FieldDataType.Text;
        this.cbCity.FormattingEnabled = true;
        this.cbCity.Label = null;
        this.cbCity.Location = new Point(88, 80);
        this.cbCity.Mandatory = true;
        this.cbCity.MaxLength = 40;
        this.cbCity.Name = StringTable.elf(1331093643);
        this.cbCity.ReadOnly = false;
        this.cbCity.SelectedBackColor = Color.LightYellow;
        this.cbCity.Size = new Size(74, 22);
        this.cbCity.TabIndex = 1;
        this.cbCity.SelectByEnter += new VALRARIXCustComboBox.selectenter(this.City_PressEnter);
        this.cbCity.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.cbCity_Pressed);
        // 
        // lblCity
        // 
        this.lblCity.Location = new Point(8, 83);
        this.lblCity.Name = StringTable.elf(1331065992);
        this.lblCity.Size = new Size(63, 14);
        this.lblCity.TabIndex = 21;
        this.lblCity.Text = StringTable.elf(1331058790);
        this.lblCity.UseVisualThemeForForeground = false;
        // 
        // txtFax1
        // 
        this.txtFax1.BackColor = Color.White;
        this.txtFax1.DataType = FieldDataType.Text;
        this.txtFax1.FormatString = string.Empty;
        this.txtFax1.Label = null;
        this.txtFax1.Location = new Point(88, 232);
        this.txtFax1.Mandatory = false;
        this.txtFax1.MaxLength = 40;
        this.txtFax1.Name = StringTable.elf(1331093722);
        this.txtFax1.SelectedBackColor = Color.LightYellow;
        this.txtFax1.Size = new Size(221, 20);
        this.txtFax1.TabIndex = 8;
        // 
        // lblState
        // 
        this.lblState.Location = new Point(176, 83);
        this.lblState.Name = StringTable.elf(1331066361);
        this.lblState.Size = new Size(28, 14);
        this.lblState.TabIndex = 22;
        this.lblState.Text = StringTable.elf(1331083843);
        this.lblState.UseVisualThemeForForeground = false;
        // 
        // txtest
        // 
        this.txtest.BackColor = Color.White;
        this.txtest.DataType = FieldDataType.Text;
        this.txtest.FormatString = string.Empty;
        this.txtest.Label = null;
        this.txtest.Location = new Point(210, 80);
        this.txtest.Mandatory = true;
        this.txtest.MaxLength = 10;
        this.txtest.Name = StringTable.elf(1331094334);
        this.txtest.ReadOnly = true;
        this.txtest.SelectedBackColor = Color.LightYellow;
        this.txtest.Size = new Size(124, 20);
        this.txtest.TabIndex = 2;
        this.txtest.TabStop = false;
        // 
        // lblAddr2
        // 
        this.lblAddr2.Location = new Point(8, 184);
        this.lblAddr2.Name = StringTable.elf(1331043958);
        this.lblAddr2.Size = new Size(63, 14);
        this.lblAddr2.TabIndex = 18;
        this.lblAddr2.Text = StringTable.elf(1331093655);
        this.lblAddr2.UseVisualThemeForForeground = false;
        // 
        // lblAddr1
        // 
        this.lblAddr1.Location = new Point(8, 210);
        this.lblAddr1.Name = StringTable.elf(1331043179);
        this.lblAddr1.Size = new Size(63, 14);
        this.lblAddr1.TabIndex = 18;
        this.lblAddr1.Text = StringTable.elf(1331080252);
        this.lblAddr1.UseVisualThemeForForeground = false;
        // 
        // lblAddr3
        // 
        this.lblAddr3.Location = new Point(8, 160);
        this.lblAddr3.Name = StringTable.elf(1331066373);
        this.lblAddr3.Size = new Size(63, 14);
        this.lblAddr3.TabIndex = 18;
        this.lblAddr3.Text = StringTable.elf(1331093684);
        this.lblAddr3.UseVisualThemeForForeground = false;
        // 
        // lblCountry
        // 
        this.lblCountry.Location = new Point(8, 135);
        this.lblCountry.Name = StringTable.elf(1331065261);
        this.lblCountry.Size = new Size(63, 14);
        this.lblCountry.TabIndex = 18;
        this.lblCountry.Text = StringTable.elf(1331080285);
        this.lblCountry.UseVisualThemeForForeground = false;
        // 
        // lblPostal
        // 
        this.lblPostal.Location = new Point(8, 110);
        this.lblPostal.Name = StringTable.elf(1331081085);
        this.lblPostal.Size = new Size(63, 14);
        this.lblPostal.TabIndex = 18;
        this.lblPostal.Text = StringTable.elf(1331080275);
        this.lblPostal.UseVisualThemeForForeground = false;
        // 
        // lblAddr
        // 
        this.lblAddr.Location = new Point(8, 20);
        this.lblAddr.Name = StringTable.elf(1331065883);
        this.lblAddr.Size = new Size(63, 14);
        this.lblAddr.TabIndex = 18;
        this.lblAddr.Text = StringTable.elf(1331080295);
        this.lblAddr.UseVisualThemeForForeground = false;
        // 
        // txtAddr1
        // 
        this.txtAddr1.BackColor = Color.White;
        this.txtAddr1.DataType = FieldDataType.Text;
        this.txtAddr1.FormatString = string.Empty;
        this.txtAddr1.Label = null;
        this.txtAddr1.Location = new Point(88, 207);
        this.txtAddr1.Mandatory = false;
        this.txtAddr1.MaxLength = 80;
        this.txtAddr1.Name = StringTable.elf(1331093704);
        this.txtAddr1.SelectedBackColor = Color.LightYellow;
        this.txtAddr1.Size = new Size(247, 20);
        this.txtAddr1.TabIndex = 7;
        // 
        // txtAddr2
        // 
        this.txtAddr2.BackColor = Color.White;
        this.txtAddr2.DataType = FieldDataType.Text;
        this.txtAddr2.FormatString = string.Empty;
        this.txtAddr2.Label = null;
        this.txtAddr2.Location = new Point(88, 182);
        this.txtAddr2.Mandatory = false;
        this.txtAddr2.MaxLength = 40;
        this.txtAddr2.Name = StringTable.elf(1331093744);
        this.txtAddr2.SelectedBackColor = Color.LightYellow;
        this.txtAddr2.Size = new Size(126, 20);
        this.txtAddr2.TabIndex = 6;
        // 
        // txtAddr3
        // 
        this.txtAddr3.BackColor = Color.White;
        this.txtAddr3.DataType = FieldDataType.Text;
        this.txtAddr3.FormatString = string.Empty;
        this.txtAddr3.Label = null;
        this.txtAddr3.Location = new Point(88, 157);
        this.txtAddr3.Mandatory = false;
        this.txtAddr3.MaxLength = 40;
        this.txtAddr3.Name = StringTable.elf(1331093734);
        this.txtAddr3.SelectedBackColor = Color.LightYellow;
        this.txtAddr3.Size = new Size(126, 20);
        this.txtAddr3.TabIndex = 5;
        // 
        // txtCountry
        // 
        this.txtCountry.BackColor = Color.White;
        this.txtCountry.DataType = FieldDataType.Text;
        this.txtCountry.FormatString = string.Empty;
        this.txtCountry.Label = null;
        this.txtCountry.Location = new Point(88, 132);
        this.txtCountry.Mandatory = true;
        this.txtCountry.MaxLength = 40;
        this.txtCountry.Name = StringTable.elf(1331094272);
        this.txtCountry.ReadOnly = true;
        this.txtCountry.SelectedBackColor = Color.LightYellow;
        this.txtCountry.Size = new Size(127, 20);
        this.txtCountry.TabIndex = 4;
        this.txtCountry.TabStop = false;
        // 
        // txtPostal
        // 
        this.txtPostal.BackColor = Color.White;
        this.txtPostal.DataType = FieldDataType.Text;
        this.txtPostal.FormatString = string.Empty;
        this.txtPostal.Label = null;
        this.txtPostal.Location = new Point(88, 107);
        this.txtPostal.Mandatory = true;
        this.txtPostal.MaxLength = 40;
        this.txtPostal.Name = StringTable.elf(1331094316);
        this.txtPostal.ReadOnly = true;
        this.txtPostal.SelectedBackColor = Color.LightYellow;
        this.txtPostal.Size = new Size(127, 20);
        this.txtPostal.TabIndex = 3;
        this.txtPostal.TabStop = false;
        // 
        // txtAddr4
        // 
        this.txtAddr4.BackColor = Color.White;
        this.txtAddr4.DataType = FieldDataType.Text;
        this.txtAddr4.FormatString = string.Empty;
        this.txtAddr4.Label = StringTable.elf(1331093614);
        this.txtAddr4.Location = new Point(88, 17);
        this.txtAddr4.Mandatory = true;
        this.txtAddr4.MaxLength = 150;
        this.txtAddr4.Multiline = true;
        this.txtAddr4.Name = StringTable.elf(1331094345);
        this.txtAddr4.SelectedBackColor = Color.LightYellow;
        this.txtAddr4.Size = new Size(247, 58);
        this.txtAddr4.TabIndex = 0;
        // 
        // grmCorr
        // 
        this.grmCorr.Controls.Add(this.chkSame);
        this.grmCorr.Controls.Add(this.lblCFax);
        this.grmCorr.Controls.Add(this.txtCFax1);
        this.grmCorr.Controls.Add(this.cbCCity);
        this.grmCorr.Controls.Add(this.lblCCity);
        this.grmCorr.Controls.Add(this.lblCState);
        this.grmCorr.Controls.Add(this.txtCPst);
        this.grmCorr.Controls.Add(this.lblCAddr2);
        this.grmCorr.Controls.Add(this.lblCAddr1);
        this.grmCorr.Controls.Add(this.lblCAddr3);
        this.grmCorr.Controls.Add(this.lblCCountry);
        this.grmCorr.Controls.Add(this.lblCPostal);
        this.grmCorr.Controls.Add(this.lblCAddr);
        this.grmCorr.Controls.Add(this.txtCAddr1);
        this.grmCorr.Controls.Add(this.txtCAddr2);
        this.grmCorr.Controls.Add(this.txtCAddr3);
        this.grmCorr.Controls.Add(this.txtCCountry);
        this.grmCorr.Controls.Add(this.txtCPostal);
        this.grmCorr.Controls.Add(this.txtCAddr4);
        this.grmCorr.Id = StringTable.elf(1330952820);
        this.grmCorr.Location = new Point(369, 58);
        this.grmCorr.Name = StringTable.elf(1331094413);
        this.grmCorr.Size = new Size(341, 284);
        this.grmCorr.TabIndex = 4;
        this.grmCorr.Text = StringTable.elf(1331094429);
        this.grmCorr.UseVisualThemeForForeground = false;
        // 
        // chkSame
        // 
        this.chkSame.Id = StringTable.elf(1330952873);
        this.chkSame.Location = new Point(10, 17);
        this.chkSame.Name = StringTable.elf(1331094492);
        this.chkSame.Size = new Size(141, 15);
        this.chkSame.TabIndex = 0;
        this.chkSame.Text = StringTable.elf(1331094483);
        this.chkSame.UseVisualThemeForForeground = false;
        this.chkSame.CheckedChanged += new System.EventHandler(this._CheckBoxChanged);
        // 
        // lblCFax
        // 
        this.lblCFax.Location = new Point(10, 257);
        this.lblCFax.Name = StringTable.elf(1331039104);
        this.lblCFax.Size = new Size(74, 14);
        this.lblCFax.TabIndex = 28;
        this.lblCFax.Text = StringTable.elf(1331093673);
        this.lblCFax.UseVisualThemeForForeground = false;
        // 
        // txtCFax1
        // 
        this.txtCFax1.BackColor = Color.White;
        this.txtCFax1.DataType = FieldDataType.Text;
        this.txtCFax1.FormatString = string.Empty;
        this.txtCFax1.Label = null;
        this.txtCFax1.Location = new Point(88, 254);
        this.txtCFax1.Mandatory = false;
        this.txtCFax1.MaxLength = 40;
        this.txtCFax1.Name = StringTable.elf(1331094072);
        this.txtCFax1.SelectedBackColor = Color.LightYellow;
        this.txtCFax1.Size = new Size(221, 20);
        this.txtCFax1.TabIndex = 9;
        this.txtCFax1.KeyDown += new KeyEventHandler(this.txtBin_KeyDown);
        // 
        // cbCCity
        // 
        this.cbCCity.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbCCity.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbCCity.BackColor = Color.White;
        this.cbCCity.DataType = FieldDataType.Text;
        this.cbCCity.FormattingEnabled = true;
        this.cbCCity.Label = null;
        this.cbCCity.Location = new Point(88, 102);
        this.cbCCity.Mandatory = true;
        this.cbCCity.MaxLength = 40;
        this.cbCCity.Name = StringTable.elf(1331094518);
        this.cbCCity.ReadOnly = false;
        this.cbCCity.SelectedBackColor = Color.LightYellow;
        this.cbCCity.Size = new Size(74, 22);
        this.cbCCity.TabIndex = 2;
        this.cbCCity.SelectByEnter += new VALRARIXCustComboBox.selectenter(this.cbCbCity_PressEnter);
        this.cbCCity.CustomDropDown += new VALRARIXCustComboBox.CustomDropDownHandler(this.cbCbCity_Pressed);
        // 
        // lblCCity
        // 
        this.lblCCity.Location = new Point(10, 105);
        this.lblCCity.Name = StringTable.elf(1331051140);
        this.lblCCity.Size = new Size(60, 14);
        this.lblCCity.TabIndex = 25;
        this.lblCCity.Text = StringTable.elf(1331058790);
        this.lblCCity.UseVisualThemeForForeground = false;
        // 
        // lblCState
        // 
        this.lblCState.Location = new Point(179, 105);
        this.lblCState.Name = StringTable.elf(1331048005);
        this.lblCState.Size = new Size(19, 14);
        this.lblCState.TabIndex = 26;
        this.lblCState.Text = StringTable.elf(1331083843);
        this.lblCState.UseVisualThemeForForeground = false;
        // 
        // txtCPst
        // 
        this.txtCPst.BackColor = Color.White;
        this.txtCPst.DataType = FieldDataType.Text;
        this.txtCPst.FormatString = string.Empty;
        this.txtCPst.Label = null;
        this.txtCPst.Location = new Point(208, 102);
        this.txtCPst.Mandatory = true;
        this.txtCPst.MaxLength = 10;
        this.txtCPst.Name = StringTable.elf(1331094045);
        this.txtCPst.ReadOnly = true;
        this.txtCPst.SelectedBackColor = Color.LightYellow;
        this.txtCPst.Size = new Size(124, 20);
        this.txtCPst.TabIndex = 3;
        this.txtCPst.TabStop = false;
        // 
        // lblCAddr2
        // 
        this.lblCAddr2.Location = new Point(10, 206);
        this.lblCAddr2.Name = StringTable.elf(1331043984);
        this.lblCAddr2.Size = new Size(60, 14);
        this.lblCAddr2.TabIndex = 18;
        this.lblCAddr2.Text = StringTable.elf(1331093655);
        this.lblCAddr2.UseVisualThemeForForeground = false;
        // 
        // lblCAddr1
        // 
        this.lblCAddr1.Location = new Point(10, 232);
        this.lblCAddr1.Name = StringTable.elf(1331044045);
        this.lblCAddr1.Size = new Size(60, 14);
        this.lblCAddr1.TabIndex = 18;
        this.lblCAddr1.Text = StringTable.elf(1331080252);
        this.lblCAddr1.UseVisualThemeForForeground = false;
        // 
        // lblCAddr3
        // 
        this.lblCAddr3.Location = new Point(10, 182);
        this.lblCAddr3.Name = StringTable.elf(1331044050);
        this.lblCAddr3.Size = new Size(60, 14);
        this.lblCAddr3.TabIndex = 18;
        this.lblCAddr3.Text = StringTable.elf(1331093684);
        this.lblCAddr3.UseVisualThemeForForeground = false;
        // 
        // lblCCountry
        // 
        this.lblCCountry.Location = new Point(10, 157);
        this.lblCCountry.Name = StringTable.elf(1331044065);
        this.lblCCountry.Size = new Size(60, 14);
        this.lblCCountry.TabIndex = 18;
        this.lblCCountry.Text = StringTable.elf(1331080285);
        this.lblCCountry.UseVisualThemeForForeground = false;
        // 
        // lblCPostal
        // 
        this.lblCPostal.Location = new Point(10, 132);
        this.lblCPostal.Name = StringTable.elf(1331046780);
        this.lblCPostal.Size = new Size(60, 14);
        this.lblCPostal.TabIndex = 18;
        this.lblCPostal.Text = StringTable.elf(1331080275);
        this.lblCPostal.UseVisualThemeForForeground = false;
        // 
        // lblCAddr
        // 
        this.lblCAddr.Location = new Point(10, 42);
        this.lblCAddr.Name = StringTable.elf(1331048033);
        this.lblCAddr.Size = new Size(60, 14);
        this.lblCAddr.TabIndex = 18;
        this.lblCAddr.Text = StringTable.elf(1331080295);
        this.lblCAddr.UseVisualThemeForForeground = false;
        // 
        // txtCAddr1
        // 
        this.txtCAddr1.BackColor = Color.White;
        this.txtCAddr1.DataType = FieldDataType.Text;
        this.txtCAddr1.FormatString = string.Empty;
        this.txtCAddr1.Label = null;
        this.txtCAddr1.Location = new Point(88, 229);
        this.txtCAddr1.Mandatory = false;
        this.txtCAddr1.MaxLength = 80;
        this.txtCAddr1.Name = StringTable.elf(1331094063);
        this.txtCAddr1.SelectedBackColor = Color.LightYellow;
        this.txtCAddr1.Size = new Size(247, 20);
        this.txtCAddr1.TabIndex = 8;
        // 
        // txtCAddr2
        // 
        this.txtCAddr2.BackColor = Color.White;
        this.txtCAddr2.DataType = FieldDataType.Text;
        this.txtCAddr2.FormatString = string.Empty;
        this.txtCAddr2.Label = null;
        this.txtCAddr2.Location = new Point(88, 204);
        this.txtCAddr2.Mandatory = false;
        this.txtCAddr2.MaxLength = 40;
        this.txtCAddr2.Name = StringTable.elf(1331094087);
        this.txtCAddr2.SelectedBackColor = Color.LightYellow;
        this.txtCAddr2.Size = new Size(126, 20);
        this.txtCAddr2.TabIndex = 7;
        // 
        // txtCAddr3
        // 
        this.txtCAddr3.BackColor = Color.White;
        this.txtCAddr3.DataType = FieldDataType.Text;
        this.txtCAddr3.FormatString = string.Empty;
        this.txtCAddr3.Label = null;
        this.txtCAddr3.Location = new Point(88, 179);
        this.txtCAddr3.Mandatory = false;
        this.txtCAddr3.MaxLength = 40;
        this.txtCAddr3.Name = StringTable.elf(1331094102);
        this.txtCAddr3.SelectedBackColor = Color.LightYellow;
        this.txtCAddr3.Size = new Size(126, 20);
        this.txtCAddr3.TabIndex = 6;
        // 
        // txtCCountry
        // 
        this.txtCCountry.BackColor = Color.White;
        this.txtCCountry.DataType = FieldDataType.Text;
        this.txtCCountry.FormatString = string.Empty;
        this.txtCCountry.Label = null;
        this.txtCCountry.Location = new Point(88, 154);
        this.txtCCountry.Mandatory = true;
        this.txtCCountry.MaxLength = 40;
        this.txtCCountry.Name = StringTable.elf(1331094115);
        this.txtCCountry.ReadOnly = true;
        this.txtCCountry.SelectedBackColor = Color.LightYellow;
        this.txtCCountry.Size = new Size(127, 20);
        this.txtCCountry.TabIndex = 5;
        this.txtCCountry.TabStop = false;
        // 
        // txtCPostal
        // 
        this.txtCPostal.BackColor = Color.White;
        this.txtCPostal.DataType = FieldDataType.Text;
        this.txtCPostal.FormatString = string.Empty;
        this.txtCPostal.Label = null;
        this.txtCPostal.Location = new Point(88, 129);
        this.txtCPostal.Mandatory = true;
        this.txtCPostal.MaxLength = 40;
        this.txtCPostal.Name = StringTable.elf(1331094158);
        this.txtCPostal.ReadOnly = true;
        this.txtCPostal.SelectedBackColor = Color.LightYellow;
        this.txtCPostal.Size = new Size(127, 20);
        this.txtCPostal.TabIndex = 4;
        this.txtCPostal.TabStop = false;
        // 
        // txtCAddr4
        // 
        this.txtCAddr4.BackColor = Color.White;
        this.txtCAddr4.DataType = FieldDataType.Text;
        this.txtCAddr4.FormatString = string.Empty;
        this.txtCAddr4.Label = null;
        this.txtCAddr4.Location = new Point(88, 39);
        this.txtCAddr4.Mandatory = true;
        this.txtCAddr4.MaxLength = 150;
        this.txtCAddr4.Multiline = true;
        this.txtCAddr4.Name = StringTable.elf(1331094171);
        this.txtCAddr4.SelectedBackColor = Color.LightYellow;
        this.txtCAddr4.Size = new Size(247, 58);
        this.txtCAddr4.TabIndex = 1;
        // 
        // lblCmpli
        // 
        this.lblCmpli.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCmpli.Location = new Point(12, 333);
        this.lblCmpli.Name = StringTable.elf(1331066470);
        this.lblCmpli.Size = new Size(72, 14);
        this.lblCmpli.TabIndex = 18;
        this.lblCmpli.Text = StringTable.elf(1331145622);
        this.lblCmpli.UseVisualThemeForForeground = false;
        // 
        // lblType
        // 
        this.lblType.Location = new Point(369, 35);
        this.lblType.Name = StringTable.elf(1331051163);
        this.lblType.Size = new Size(65, 14);
        this.lblType.TabIndex = 18;
        this.lblType.Text = StringTable.elf(1331109822);
        this.lblType.UseVisualThemeForForeground = false;
        // 
        // lblVend
        // 
        this.lblVend.Location = new Point(369, 10);
        this.lblVend.Name = StringTable.elf(1331048086);
        this.lblVend.Size = new Size(69, 14);
        this.lblVend.TabIndex = 18;
        this.lblVend.Text = StringTable.elf(1331094193);
        this.lblVend.UseVisualThemeForForeground = false;
        // 
        // lblCompany
        // 
        this.lblCompany.Location = new Point(10, 35);
        this.lblCompany.Name = StringTable.elf(1331046184);
        this.lblCompany.Size = new Size(69, 14);
        this.lblCompany.TabIndex = 18;
        this.lblCompany.Text = StringTable.elf(1331097604);
        this.lblCompany.UseVisualThemeForForeground = false;
        // 
        // txtVend
        // 
        this.txtVend.BackColor = Color.White;
        this.txtVend.DataType = FieldDataType.Text;
        this.txtVend.FormatString = string.Empty;
        this.txtVend.Label = StringTable.elf(1331109778);
        this.txtVend.Location = new Point(445, 7);
        this.txtVend.Mandatory = false;
        this.txtVend.MaxLength = 30;
        this.txtVend.Name = StringTable.elf(1331094252);
        this.txtVend.SelectedBackColor = Color.LightYellow;
        this.txtVend.Size = new Size(180, 20);
        this.txtVend.TabIndex = 2;
        // 
        // txtCompany
        // 
        this.txtCompany.BackColor = Color.White;
        this.txtCompany.DataType = FieldDataType.Text;
        this.txtCompany.FormatString = string.Empty;
        this.txtCompany.Label = StringTable.elf(1331097604);
        this.txtCompany.Location = new Point(93, 32);
        this.txtCompany.Mandatory = true;
        this.txtCompany.MaxLength = 50;
        this.txtCompany.Name = StringTable.elf(1331101960);
        this.txtCompany.SelectedBackColor = Color.LightYellow;
        this.txtCompany.Size = new Size(246, 20);
        this.txtCompany.TabIndex = 1;
        // 
        // tbcSuppList
        // 
        this.tbcSuppList.ActiveControl = null;
        this.tbcSuppList.Controls.Add(this.lvwSearch);
        this.tbcSuppList.KeyTip = null;
        this.tbcSuppList.Name = StringTable.elf(1331060803);
        this.tbcSuppList.Size = new Size(715, 505);
        this.tbcSuppList.TabIndex = 0;
        this.tbcSuppList.Text = StringTable.elf(1331069840);
        // 
        // lvwSearch
        // 
        this.lvwSearch.BackColor = Color.Transparent;
        this.lvwSearch.ColTypes = null;
        this.lvwSearch.Columns = null;
        this.lvwSearch.Dock = DockStyle.Fill;
        this.lvwSearch.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lvwSearch.Location = new Point(0, 0);
        this.lvwSearch.LocTitles = null;
        this.lvwSearch.Name = StringTable.elf(1331060816);
        this.lvwSearch.ShowContextMenu = false;
        this.lvwSearch.Size = new Size(715, 505);
        this.lvwSearch.TabIndex = 17;
        this.lvwSearch.Titles = null;
        // 
        // tbcSuppRemark
        // 
        this.tbcSuppRemark.ActiveControl = null;
        this.tbcSuppRemark.Controls.Add(this.txtRemark);
        this.tbcSuppRemark.KeyTip = null;
        this.tbcSuppRemark.Name = StringTable.elf(1331060838);
        this.tbcSuppRemark.Size = new Size(715, 505);
        this.tbcSuppRemark.TabIndex = 2;
        this.tbcSuppRemark.Text = StringTable.elf(1331060855);
        // 
        // txtRemark
        // 
        this.txtRemark.BackColor = Color.White;
        this.txtRemark.DataType = FieldDataType.Text;
        this.txtRemark.Dock = DockStyle.Fill;
        this.txtRemark.FormatString = string.Empty;
        this.txtRemark.Label = null;
        this.txtRemark.Location = new Point(0, 0);
        this.txtRemark.Mandatory = false;
        this.txtRemark.MaxLength = 500;
        this.txtRemark.Multiline = true;
        this.txtRemark.Name = StringTable.elf(1331060875);
        this.txtRemark.SelectedBackColor = Color.LightYellow;
        this.txtRemark.Size = new Size(715, 505);
        this.txtRemark.TabIndex = 17;
        // 
        // SupplierForm
        // 
        this.ClientSize = new Size(733, 595);
        this.Controls.Add(this.tbcSupp);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128636);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331045888);
        this.Load += new System.EventHandler(this._Load);
        this.Controls.SetChildIndex(this.tbcSupp, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tbcSuppGen.ResumeLayout(false);
        this.tbcSuppGen.PerformLayout();
        this.grpUDF.ResumeLayout(false);
        this.grpUDF.PerformLayout();
        this.grmMail.ResumeLayout(false);
        this.grmMail.PerformLayout();
        this.grmCorr.ResumeLayout(false);
        this.grmCorr.PerformLayout();
        this.tbcSuppList.ResumeLayout(false);
        this.tbcSuppRemark.ResumeLayout(false);
        this.tbcSuppRemark.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.ComponentModel.IContainer components = null;
    private Elegant.Ui.TabControl tbcSupp;
    private Elegant.Ui.TabPage tbcSuppGen;
    private Elegant.Ui.GroupBox grpUDF;
    /// <summary>
    /// Hidden label holding the numeric account id written by _BAcct_Pressed and AfterNew.
    /// </summary>
    private VALRARIXLabel txtSuppAcct;
    private VALRARIXCustComboBox cbSuppAcct;
    private VALRARIXCustComboBox txtPayTerm;
    private Elegant.Ui.Label lblBank;
    private Elegant.Ui.Label lblTerms;
    private Elegant.Ui.Label lblSuppAcct;
    private Elegant.Ui.Label lblPayTerm;
    private VALRARIXTextBox txtBank;
    private Elegant.Ui.GroupBox grmMail;
    private Elegant.Ui.Label lblAddr2;
    private Elegant.Ui.Label lblAddr1;
    private Elegant.Ui.Label lblAddr3;
    private Elegant.Ui.Label lblCountry;
    private Elegant.Ui.Label lblPostal;
    private Elegant.Ui.Label lblAddr;
    private VALRARIXTextBox txtAddr1;
    private VALRARIXTextBox txtAddr2;
    private VALRARIXTextBox txtAddr3;
    private VALRARIXTextBox txtPostal;
    private VALRARIXTextBox txtAddr4;
    private Elegant.Ui.GroupBox grmCorr;
    private Elegant.Ui.Label lblCAddr2;
    private Elegant.Ui.Label lblCAddr1;
    private Elegant.Ui.Label lblCAddr3;
    private Elegant.Ui.Label lblCCountry;
    private Elegant.Ui.Label lblCPostal;
    private Elegant.Ui.Label lblCAddr;
    private VALRARIXTextBox txtCAddr1;
    private VALRARIXTextBox txtCAddr2;
    private VALRARIXTextBox txtCAddr3;
    private VALRARIXTextBox txtCPostal;
    private VALRARIXTextBox txtCAddr4;
    private Elegant.Ui.Label lblType;
    private Elegant.Ui.Label lblCompany;
    private VALRARIXTextBox txtCompany;
    private Elegant.Ui.TabPage tbcSuppList;
    private VALRARIXListView lvwSearch;
    private Elegant.Ui.TabPage tbcSuppRemark;
    private VALRARIXTextBox txtRemark;
    /// <summary>
    /// Hidden label holding the payment term's day count written by both pay-term handlers.
    /// </summary>
    private VALRARIXLabel txtDays;
    private VALRARIXCustComboBox cbType;
    private VALRARIXComboBox cbTerms;
    private VALRARIXCustComboBox cbCity;
    private Elegant.Ui.Label lblCity;
    private Elegant.Ui.Label lblState;
    /// <summary>
    /// Read-only state box that only the mailing city lookup, or the same-address copy, fills.
    /// </summary>
    private VALRARIXTextBox txtest;
    private VALRARIXCustComboBox cbCCity;
    private Elegant.Ui.Label lblCCity;
    private Elegant.Ui.Label lblCState;
    private VALRARIXTextBox txtCPst;
    private Elegant.Ui.Label lblVend;
    private VALRARIXTextBox txtVend;
    private VALRARIXTextBox txtCountry;
    private VALRARIXTextBox txtCCountry;
    private VALRARIXTextBox txtPTerm;
    /// <summary>
    /// Compliance grid with one fixed header row, so its data rows start at 1.
    /// </summary>
    private RSFlexGrid GidComplCode;
    private Elegant.Ui.Label lblCmpli;
    private Elegant.Ui.Button cmdDelCompliance;
    private Elegant.Ui.Label lblFax;
    private VALRARIXTextBox txtFax1;
    private Elegant.Ui.Label lblCFax;
    private VALRARIXTextBox txtCFax1;
    private Elegant.Ui.CheckBox chkSame;
    private Elegant.Ui.Label lblCode;
    /// <summary>
    /// Supplier code box, made read-only by AfterNew when the code is auto-numbered.
    /// </summary>
    private VALRARIXTextBox txtBin;
    #endregion
}
