/*
 * A Windows Forms entry screen for punch-list documents, with one header record and a grid of
 * detail rows. Load sets up the list view and the detail grid, then calls New(). The public
 * AfterNew, AfterEdit, AfterValidata and AfterSave methods prepare the document number and the
 * detail grid around the header record held in curtab. Its ID is the key that loads and saves the
 * detail rows. Picker handlers show a chosen name in a combo box and keep the matching id in a
 * hidden label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using garreLix;
using teldeVex;
using garlaTecBiz;

public sealed class PunLiEntryForm : BaseForm
{
    /// <summary>
    /// Sets the screen id and creates curtab as an empty PunLiHeader. AfterNew and AfterValidata
    /// write the numeric document number into curtab, and AfterEdit and AfterSave read its ID.
    /// </summary>
    public PunLiEntryForm()
    {
        InitializeComponent();

        this.screenid = 82;
        this.curtab = new PunLiHeader();
        this.DeleteTables = StringTable.elf(1330920780);
    }

    #region Dispose
    /// <summary>
    /// Releases the designer's component container only when disposing is true, then always defers
    /// to the base form.
    /// </summary>
    protected override void Dispose(bool p)
    {
        if (p)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(p);
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Builds the Builder, Entry and Memo tab pages and lays out their controls. It also wires the
    /// picker, grid, button and Load handlers that the rest of the class relies on.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tbcPunLi = new Elegant.Ui.TabControl();
        this.tbpEntry = new Elegant.Ui.TabPage();
        this.wstPunLi1 = new DropDownComboBox(this.components);
        this.lbldocument_number = new teldeVex.VALRARIXLabel();
        this.lbldocument_date = new teldeVex.VALRARIXLabel();
        this.lblreference_number = new teldeVex.VALRARIXLabel();
        this.cmdDetItemSelection = new Elegant.Ui.Button();
        this.grdPunLiDet = new garreLix.RSFlexGrid();
        this.lblin_words = new Elegant.Ui.Label();
        this.mtbview3 = new teldeVex.VALRARIXTextBox();
        this.txtFromWareId = new teldeVex.VALRARIXCustComboBox();
        this.txtPunLiBy = new teldeVex.VALRARIXCustComboBox();
        this.txtdocument_date = new teldeVex.VALRARIXDateTimePicker();
        this.txtdocument_number = new teldeVex.VALRARIXTextBox();
        this.lblNLoc = new Elegant.Ui.Label();
        this.lblDate = new Elegant.Ui.Label();
        this.lbl = new Elegant.Ui.Label();
        this.lblRefNo = new Elegant.Ui.Label();
        this.lblDocNo = new Elegant.Ui.Label();
        this.tbpBuilder = new Elegant.Ui.TabPage();
        this.Listview1 = new garreLix.VALRARIXListView();
        this.tbpMemo = new Elegant.Ui.TabPage();
        this.txtremark = new teldeVex.VALRARIXTextBox();
        this.tbpEntry.SuspendLayout();
        this.tbpBuilder.SuspendLayout();
        this.tbpMemo.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(886, 33);
        // 
        // tbcPunLi
        // 
        this.tbcPunLi.Location = new System.Drawing.Point(7, 37);
        this.tbcPunLi.Name = "tbcPunLi";
        this.tbcPunLi.SelectedTabPage = this.tbpEntry;
        this.tbcPunLi.Size = new System.Drawing.Size(874, 504);
        this.tbcPunLi.TabIndex = 16;
        this.tbcPunLi.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tbpBuilder,
        this.tbpEntry,
        this.tbpMemo});
        this.tbcPunLi.Text = "tbcPunLi";
        // 
        // tbpEntry
        // 
        this.tbpEntry.ActiveControl = null;
        this.tbpEntry.Controls.Add(this.wstPunLi1);
        this.tbpEntry.Controls.Add(this.lbldocument_number);
        this.tbpEntry.Controls.Add(this.lbldocument_date);
        this.tbpEntry.Controls.Add(this.lblreference_number);
        this.tbpEntry.Controls.Add(this.cmdDetItemSelection);
        this.tbpEntry.Controls.Add(this.grdPunLiDet);
        this.tbpEntry.Controls.Add(this.lblin_words);
        this.tbpEntry.Controls.Add(this.mtbview3);
        this.tbpEntry.Controls.Add(this.txtFromWareId);
        this.tbpEntry.Controls.Add(this.txtPunLiBy);
        this.tbpEntry.Controls.Add(this.txtdocument_date);
        this.tbpEntry.Controls.Add(this.txtdocument_number);
        this.tbpEntry.Controls.Add(this.lblNLoc);
        this.tbpEntry.Controls.Add(this.lblDate);
        this.tbpEntry.Controls.Add(this.lbl);
        this.tbpEntry.Controls.Add(this.lblRefNo);
        this.tbpEntry.Controls.Add(this.lblDocNo);
        this.tbpEntry.KeyTip = null;
        this.tbpEntry.Name = "tbpEntry";
        this.tbpEntry.Size = new System.Drawing.Size(872, 482);
        this.tbpEntry.TabIndex = 1;
        this.tbpEntry.Text = "Entry";
        // 
        // wstPunLi1
        // 
        this.wstPunLi1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.wstPunLi1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.wstPunLi1.BackColor = System.Drawing.Color.White;
        this.wstPunLi1.DataType = teldeVex.FieldDataType.Text;
        this.wstPunLi1.FormattingEnabled = true;
        this.wstPunLi1.Label = StringTable.elf(1331088707);
        this.wstPunLi1.Location = new System.Drawing.Point(81, 60);
        this.wstPunLi1.Mandatory = true;
        this.wstPunLi1.Name = "wstPunLi1";
        this.wstPunLi1.ReadOnly = false;
        this.wstPunLi1.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.wstPunLi1.Size = new System.Drawing.Size(103, 22);
        this.wstPunLi1.TabIndex = 2;
        this.wstPunLi1.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.wstPunLi1_CustomDropDown);
        // 
        // lbldocument_number
        // 
        this.lbldocument_number.AutoSize = true;
        this.lbldocument_number.BackColor = System.Drawing.Color.Silver;
        this.lbldocument_number.Location = new System.Drawing.Point(604, 13);
        this.lbldocument_number.Name = "lbldocument_number";
        this.lbldocument_number.Size = new System.Drawing.Size(25, 14);
        this.lbldocument_number.TabIndex = 8;
        this.lbldocument_number.Text = "Text";
        this.lbldocument_number.Visible = false;
        // 
        // lbldocument_date
        // 
        this.lbldocument_date.AutoSize = true;
        this.lbldocument_date.BackColor = System.Drawing.Color.Silver;
        this.lbldocument_date.Location = new System.Drawing.Point(226, 64);
        this.lbldocument_date.Name = "lbldocument_date";
        this.lbldocument_date.Size = new System.Drawing.Size(25, 14);
        this.lbldocument_date.TabIndex = 8;
        this.lbldocument_date.Text = "Text";
        this.lbldocument_date.Visible = false;
        // 
        // lblreference_number
        // 
        this.lblreference_number.AutoSize = true;
        this.lblreference_number.BackColor = System.Drawing.Color.Silver;
        this.lblreference_number.Location = new System.Drawing.Point(190, 64);
        this.lblreference_number.Name = "lblreference_number";
        this.lblreference_number.Size = new System.Drawing.Size(25, 14);
        this.lblreference_number.TabIndex = 8;
        this.lblreference_number.Text = "Text";
        this.lblreference_number.Visible = false;
        // 
        // cmdDetItemSelection
        // 
        this.cmdDetItemSelection.Id = "menu-view";
        this.cmdDetItemSelection.Location = new System.Drawing.Point(10, 449);
        this.cmdDetItemSelection.Name = "cmdDetItemSelection";
        this.cmdDetItemSelection.Size = new System.Drawing.Size(75, 27);
        this.cmdDetItemSelection.TabIndex = 7;
        this.cmdDetItemSelection.Text = "Items";
        this.cmdDetItemSelection.Click += new System.EventHandler(this.cmdDetItemSelection_Click);
        // 
        // grdPunLiDet
        // 
        this.grdPunLiDet.AutoAddCheckCols = "";
        this.grdPunLiDet.AutoAddRow = true;
        this.grdPunLiDet.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdPunLiDet.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdPunLiDet.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdPunLiDet.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdPunLiDet.Cols = 3;
        this.grdPunLiDet.EditDataSource = string.Empty;
        this.grdPunLiDet.FixedCols = 1;
        this.grdPunLiDet.FixedRows = 1;
        this.grdPunLiDet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grdPunLiDet.ForeignKey = string.Empty;
        this.grdPunLiDet.KeyIndex = 0;
        this.grdPunLiDet.Location = new System.Drawing.Point(10, 121);
        this.grdPunLiDet.MultiSelect = false;
        this.grdPunLiDet.Name = "grdPunLiDet";
        this.grdPunLiDet.Rows = 3;
        this.grdPunLiDet.Size = new System.Drawing.Size(854, 320);
        this.grdPunLiDet.TabIndex = 6;
        this.grdPunLiDet.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grdPunLiDet_KeyDown);
        this.grdPunLiDet.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.GridButtonClick);
        //
        // lblin_words
        //
        this.lblin_words.Location = new System.Drawing.Point(304, 10);
        this.lblin_words.Name = "lblin_words";
        this.lblin_words.Size = new System.Drawing.Size(70, 14);
        this.lblin_words.TabIndex = 4;
        this.lblin_words.Text = "One";
        this.lblin_words.UseVisualThemeForForeground = false;
        // 
        // mtbview3
        // 
        this.mtbview3.BackColor = System.Drawing.Color.White;
        this.mtbview3.DataType = teldeVex.FieldDataType.Text;
        this.mtbview3.FormatString = string.Empty;
        this.mtbview3.Label = StringTable.elf(1331088434);
        this.mtbview3.Location = new System.Drawing.Point(81, 88);
        this.mtbview3.Mandatory = true;
        this.mtbview3.Name = "mtbview3";
        this.mtbview3.ReadOnly = true;
        this.mtbview3.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.mtbview3.Size = new System.Drawing.Size(170, 20);
        this.mtbview3.TabIndex = 3;
        // 
        // txtFromWareId
        // 
        this.txtFromWareId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtFromWareId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtFromWareId.BackColor = System.Drawing.Color.White;
        this.txtFromWareId.DataType = teldeVex.FieldDataType.Text;
        this.txtFromWareId.FormattingEnabled = true;
        this.txtFromWareId.Label = string.Empty;
        this.txtFromWareId.Location = new System.Drawing.Point(382, 5);
        this.txtFromWareId.Mandatory = true;
        this.txtFromWareId.Name = "txtFromWareId";
        this.txtFromWareId.ReadOnly = true;
        this.txtFromWareId.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtFromWareId.Size = new System.Drawing.Size(202, 22);
        this.txtFromWareId.TabIndex = 4;
        this.txtFromWareId.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtFromWareId_CustomDropDown);
        // 
        // txtPunLiBy
        // 
        this.txtPunLiBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtPunLiBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtPunLiBy.BackColor = System.Drawing.Color.White;
        this.txtPunLiBy.DataType = teldeVex.FieldDataType.Text;
        this.txtPunLiBy.FormattingEnabled = true;
        this.txtPunLiBy.Label = string.Empty;
        this.txtPunLiBy.Location = new System.Drawing.Point(382, 33);
        this.txtPunLiBy.Mandatory = true;
        this.txtPunLiBy.Name = "txtPunLiBy";
        this.txtPunLiBy.ReadOnly = true;
        this.txtPunLiBy.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPunLiBy.Size = new System.Drawing.Size(202, 22);
        this.txtPunLiBy.TabIndex = 5;
        this.txtPunLiBy.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtPunLiBy_CustomDropDown);
        // 
        // txtdocument_date
        // 
        this.txtdocument_date.BackColor = System.Drawing.Color.White;
        this.txtdocument_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.txtdocument_date.Label = null;
        this.txtdocument_date.Location = new System.Drawing.Point(81, 34);
        this.txtdocument_date.Mandatory = false;
        this.txtdocument_date.Name = "txtdocument_date";
        this.txtdocument_date.ReadOnly = false;
        this.txtdocument_date.Size = new System.Drawing.Size(80, 20);
        this.txtdocument_date.TabIndex = 1;
        // 
        // txtdocument_number
        // 
        this.txtdocument_number.BackColor = System.Drawing.Color.White;
        this.txtdocument_number.DataType = teldeVex.FieldDataType.Text;
        this.txtdocument_number.FormatString = string.Empty;
        this.txtdocument_number.Label = "lblDocNo";
        this.txtdocument_number.Location = new System.Drawing.Point(81, 7);
        this.txtdocument_number.Mandatory = true;
        this.txtdocument_number.Name = "txtdocument_number";
        this.txtdocument_number.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdocument_number.Size = new System.Drawing.Size(80, 20);
        this.txtdocument_number.TabIndex = 0;
        // 
        // lblNLoc
        // 
        this.lblNLoc.Location = new System.Drawing.Point(10, 91);
        this.lblNLoc.Name = "lblreference_date";
        this.lblNLoc.Size = new System.Drawing.Size(64, 14);
        this.lblNLoc.TabIndex = 0;
        this.lblNLoc.Text = "Ref. No.";
        this.lblNLoc.UseVisualThemeForForeground = false;
        // 
        // lblDate
        // 
        this.lblDate.Location = new System.Drawing.Point(304, 37);
        this.lblDate.Name = "lbldocument_date";
        this.lblDate.Size = new System.Drawing.Size(61, 14);
        this.lblDate.TabIndex = 0;
        this.lblDate.Text = "Date";
        this.lblDate.UseVisualThemeForForeground = false;
        // 
        // lbl
        // 
        this.lbl.Location = new System.Drawing.Point(10, 64);
        this.lbl.Name = "lblStockedBy";
        this.lbl.Size = new System.Drawing.Size(61, 14);
        this.lbl.TabIndex = 0;
        this.lbl.Text = "PunLi By";
        this.lbl.UseVisualThemeForForeground = false;
        // 
        // lblRefNo
        // 
        this.lblRefNo.Location = new System.Drawing.Point(10, 37);
        this.lblRefNo.Name = "lblRefNo";
        this.lblRefNo.Size = new System.Drawing.Size(50, 14);
        this.lblRefNo.TabIndex = 0;
        this.lblRefNo.Text = "lblreference_number";
        this.lblRefNo.UseVisualThemeForForeground = false;
        // 
        // lblDocNo
        // 
        this.lblDocNo.Location = new System.Drawing.Point(10, 10);
        this.lblDocNo.Name = "lblDocNo";
        this.lblDocNo.Size = new System.Drawing.Size(44, 14);
        this.lblDocNo.TabIndex = 0;
        this.lblDocNo.Text = "DocNo";
        this.lblDocNo.UseVisualThemeForForeground = false;
        // 
        // tbpBuilder
        // 
        this.tbpBuilder.ActiveControl = null;
        this.tbpBuilder.Controls.Add(this.Listview1);
        this.tbpBuilder.KeyTip = null;
        this.tbpBuilder.Name = "tbpBuilder";
        this.tbpBuilder.Size = new System.Drawing.Size(872, 482);
        this.tbpBuilder.TabIndex = 0;
        this.tbpBuilder.Text = "Builder";
        // 
        // Listview1
        // 
        this.Listview1.BackColor = System.Drawing.Color.Transparent;
        this.Listview1.ColTypes = null;
        this.Listview1.Columns = null;
        this.Listview1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Listview1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Listview1.Location = new System.Drawing.Point(0, 0);
        this.Listview1.LocTitles = null;
        this.Listview1.Name = "Listview1";
        this.Listview1.ShowContextMenu = false;
        this.Listview1.Size = new System.Drawing.Size(872, 482);
        this.Listview1.TabIndex = 0;
        this.Listview1.Titles = null;
        // 
        // tbpMemo
        // 
        this.tbpMemo.ActiveControl = null;
        this.tbpMemo.Controls.Add(this.txtremark);
        this.tbpMemo.KeyTip = null;
        this.tbpMemo.Name = "tbpMemo";
        this.tbpMemo.Size = new System.Drawing.Size(872, 482);
        this.tbpMemo.TabIndex = 2;
        this.tbpMemo.Text = "Memo";
        // 
        // txtremark
        // 
        this.txtremark.BackColor = System.Drawing.Color.White;
        this.txtremark.DataType = teldeVex.FieldDataType.Text;
        this.txtremark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtremark.FormatString = string.Empty;
        this.txtremark.Label = null;
        this.txtremark.Location = new System.Drawing.Point(0, 0);
        this.txtremark.Mandatory = false;
        this.txtremark.Name = "txtremark";
        this.txtremark.Multiline = true;
        this.txtremark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtremark.Size = new System.Drawing.Size(872, 482);
        this.txtremark.TabIndex = 0;
        //
        //PunLiEntryForm
        // 
        this.ClientSize = new System.Drawing.Size(886, 570);
        this.Controls.Add(this.tbcPunLi);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "fPunLi";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "Punch List";
        this.Load += new System.EventHandler(this.fPunLi_Load);
        this.Controls.SetChildIndex(this.tbcPunLi, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tbpEntry.ResumeLayout(false);
        this.tbpEntry.PerformLayout();
        this.tbpBuilder.ResumeLayout(false);
        this.tbpMemo.ResumeLayout(false);
        this.tbpMemo.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region UI Design
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tbcPunLi;
    private Elegant.Ui.TabPage tbpEntry;
    private DropDownComboBox wstPunLi1;
    private teldeVex.VALRARIXLabel lbldocument_number;
    private teldeVex.VALRARIXLabel lbldocument_date;
    private teldeVex.VALRARIXLabel lblreference_number;
    private Elegant.Ui.Button cmdDetItemSelection;
    private RSFlexGrid grdPunLiDet;
    private Elegant.Ui.Label lblin_words;
    private teldeVex.VALRARIXTextBox mtbview3;
    private teldeVex.VALRARIXCustComboBox txtFromWareId;
    private teldeVex.VALRARIXCustComboBox txtPunLiBy;
    private teldeVex.VALRARIXDateTimePicker txtdocument_date;
    private teldeVex.VALRARIXTextBox txtdocument_number;
    private Elegant.Ui.Label lblNLoc;
    private Elegant.Ui.Label lblDate;
    private Elegant.Ui.Label lbl;
    private Elegant.Ui.Label lblRefNo;
    private Elegant.Ui.Label lblDocNo;
    private Elegant.Ui.TabPage tbpBuilder;
    private VALRARIXListView Listview1;
    private Elegant.Ui.TabPage tbpMemo;
    private teldeVex.VALRARIXTextBox txtremark;
    #endregion

    #region Form Events

    private void fPunLi_Load(object sender, EventArgs e)
    {
        // Titles, Columns and ColSeq are tilde-separated lists whose positions line up: five
        // titles, five field names and five alignments.
        Listview1.Titles = "Punch List No.~Date~Punch list By~Cust ID~Remark";
        Listview1.Columns = "document_number~document_date~document_by~supplier_id~remark";
        Listview1.ColSeq = "right~center~left~left~left";
        // The second argument joins string-table pieces with UserProfile.compid and
        // UserProfile.yearid, so the list depends on the current company and year.
        Listview1.Init(StringTable.elf(1330920651), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1330920661));

        // Grid columns are added before New() runs, so the grid already has its columns when the
        // new record starts. The print button is hidden afterwards, overriding the designer
        // setting.
        grdPunLiDet_Setup();
        focusctrl = this.txtdocument_number;
        New();
        tbcPunLi.SelectFirstTab();

        this.grdPunLiDet.Cell(1, 1).SetFocus();
        this.ShowPrintBtn = false;
    }
    #endregion

    #region Grid Setup
    private void grdPunLiDet_Setup()
    {
        // A zero-width hidden column. AfterSave renumbers this column through UpdateSrNo using the
        // same key.
        this.grdPunLiDet.AddColumn(StringTable.elf(1330920680), StringTable.elf(1331071001), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.GeneralAlign, string.Empty, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1330920703), StringTable.elf(1330921231), RSGColType.VALRARIXText, 200, 15, true, false);

        this.grdPunLiDet.AddColumn(StringTable.elf(1330921245), StringTable.elf(1330921257), RSGColType.VALRARIXTextButton, 200, 15, false, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1331136570), StringTable.elf(1330921269), RSGColType.VALRARIXDate, 90, 15, true, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1331097996), StringTable.elf(1331072838), RSGColType.VALRARIXText, 100, 15, false, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1331048113), StringTable.elf(1331047114), RSGColType.VALRARIXCombo, 80, 15, true, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1331060855), StringTable.elf(1331057585), RSGColType.VALRARIXTextButton, 150, 15, false, false);

        // These three zero-width columns stay hidden. The first receives the item_id written by
        // GridButtonClick and is the column searched for duplicates. The second uses the same key
        // as the list view, InitGrid and Fill.
        this.grdPunLiDet.AddColumn(StringTable.elf(1330921291), StringTable.elf(1330921291), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.GeneralAlign, string.Empty, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1330920661), StringTable.elf(1330920661), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.GeneralAlign, string.Empty, false);
        this.grdPunLiDet.AddColumn(StringTable.elf(1330921297), StringTable.elf(1330921297), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.None, 2, FlexCell.AlignmentEnum.GeneralAlign, string.Empty, false);

        // Binds the grid to PunLiDetail using the key shared with Fill in AfterSave. The combo
        // column then gets exactly two choices.
        grdPunLiDet.InitGrid(new PunLiDetail(), StringTable.elf(1330920661));

        this.grdPunLiDet.ComboBox(StringTable.elf(1331047114)).Items.Add(StringTable.elf(1331074593));
        this.grdPunLiDet.ComboBox(StringTable.elf(1331047114)).Items.Add(StringTable.elf(1331074618));
    }
    #endregion

    #region Combo Setup

    private void txtFromWareId_CustomDropDown(object sender)
    {
        #region
        System.Data.DataRow[] Row;

        // A null result means nothing was chosen, and the current text and hidden id are left
        // unchanged.
        Row = ProjLocation.ShowList(txtFromWareId);
        if (Row != null)
        {
            this.txtFromWareId.Text = Row[0]["plocname"].ToString();
            // The hidden label keeps the chosen location's plocid alongside the displayed name.
            lbldocument_number.Text = Row[0]["plocid"].ToString();
        }
        #endregion
    }

    private void wstPunLi1_CustomDropDown(object sender)
    {
        // Resets mtbview3's colour only when this combo has text; an empty combo leaves it as is.
        if (this.wstPunLi1.Text != string.Empty)
        {
            this.mtbview3.ResetColor();
        }
    }

    private void txtPunLiBy_CustomDropDown(object sender)
    {
        #region
        System.Data.DataRow[] Row;

        // The chosen username is shown, and its userid goes into the hidden lbldocument_date
        // label. AfterNew fills the same pair with the current user.
        Row = garreLix.Users.ShowList(txtPunLiBy);
        if (Row != null)
        {
            this.txtPunLiBy.Text = Row[0]["username"].ToString();
            lbldocument_date.Text = Row[0]["userid"].ToString();
        }

        #endregion
    }
    #endregion

    #region Misc.

    /// <summary>
    /// Acts only when the clicked column is the text-button column named in the condition; buttons
    /// in other columns do nothing. The picker opens at the clicked cell's location.
    /// </summary>
    private void GridButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
    {
        //-------------------------------------------------------------------------
        // Supplier
        //-------------------------------------------------------------------------
        if (e.Col == this.grdPunLiDet.IndexOf(StringTable.elf(1330921257)))
        {
            #region
            System.Drawing.Point pt;

            System.Drawing.Rectangle rect = this.grdPunLiDet.Cell(e.Row, e.Col).Bounds;
            pt = rect.Location;

            System.Data.DataRow[] Row;
            Row = Supplier.ShowList(this.grdPunLiDet, StringTable.elf(1331077056), pt);
            if (Row != null)
            {
                // If any row already holds this item_id in the hidden column, a warning is shown
                // and the row stays untouched. Otherwise the name and id are written together, so
                // the visible and hidden cells always change as a pair.
                if (this.grdPunLiDet.Exists(this.grdPunLiDet.IndexOf(StringTable.elf(1330921291)).ToString(), Row[0]["item_id"].ToString(), 0))
                {
                    Msg.Warning(StringTable.elf(1330921360));
                    return;
                }
                this.grdPunLiDet.Cell(e.Row, StringTable.elf(1330921257)).Text = Row[0]["item_name"].ToString();
                this.grdPunLiDet.Cell(e.Row, StringTable.elf(1330921291)).Text = Row[0]["item_id"].ToString();
            }
            #endregion
        }
    }

    private void cmdDetItemSelection_Click(object sender, EventArgs e)
    {
        // Row 0 is the grid's fixed header row, so deletion is refused there. Any other active row
        // is deleted with the current user id.
        if (this.grdPunLiDet.ActiveCell.Row == 0)
        {
            Msg.Warning("First row must be empty.");
            return;
        }
        this.grdPunLiDet.DeleteRow(this.grdPunLiDet.ActiveCell.Row, UserProfile.userid);
    }

    #region AfterValidata

    public Boolean AfterValidata()
    {
        DateTime dt;
        dt = new DateTime();

        //---------------------------------------------------------------------
        // transaction date must be greater than doc date
        //---------------------------------------------------------------------
        if (!this.grdPunLiDet.Validata(true)) return false;
        // The date check is skipped for one database type. For others, every data row from 1 is
        // checked, and empty dates are ignored.
        if (ConnectionInfo.dbtype != StringTable.elf(1331038316))
        {
            for (int r = 1; r < this.grdPunLiDet.Rows; r++)
            {
                string strDate = string.Empty;

                if (this.grdPunLiDet.Cell(r, StringTable.elf(1330921269)).Text != string.Empty)
                {
                    strDate = this.grdPunLiDet.Cell(r, StringTable.elf(1330921269)).Text;
                    // ParseExact throws a FormatException if the cell text does not match
                    // UserProfile.datefmt. For example, with a header date of the 10th, a row
                    // dated the 9th shows a warning and returns false.
                    dt = DateTime.ParseExact(strDate, UserProfile.datefmt, null);
                    dt = Convert.ToDateTime(dt).Date;
                    if (dt < this.txtdocument_date.Value.Date)
                    {
                        Msg.Warning(StringTable.elf(1330921319));
                        return false;
                    }
                }
            }
        }

        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        if (iMode == 0)
        {
            string strDevDocNo = string.Empty;
            int IntDevDocNo = 0;

            // In new mode with auto-numbering, a number is drawn again at validation time and
            // stored in curtab. The text box is overwritten only when the drawn number differs
            // from what AfterNew displayed.
            if (Document.IsAuto(StringTable.elf(1330920952)))
            {
                strDevDocNo = Document.NewID(StringTable.elf(1330920952), ref IntDevDocNo, string.Empty, true);
                this.curtab.SetValue(StringTable.elf(1331063847), IntDevDocNo);
                if (this.txtdocument_number.Text != strDevDocNo)
                {
                    txtdocument_number.Text = strDevDocNo;
                }
            }
        }
        return true;

    }
    #endregion

    #region AfterNew
    public void AfterNew()
    {
        int IntDevDocNo = 0;
        // With auto-numbering, the number is filled in and locked from editing. Without it, the
        // user types the number and curtab's numeric value is set to 0.
        if (Document.IsAuto(StringTable.elf(1330920952)))
        {
            txtdocument_number.Text = Document.NewID(StringTable.elf(1330920952), ref IntDevDocNo, string.Empty, true);
            this.curtab.SetValue(StringTable.elf(1331063847), IntDevDocNo);
            txtdocument_number.ReadOnly = true;
        }
        else
        {
            txtdocument_number.ReadOnly = false;
            this.curtab.SetValue(StringTable.elf(1331063847), 0);
        }

        // The grid is cleared before the current user is prefilled, so a new document starts with
        // no detail rows.
        grdPunLiDet.New();
        this.grdPunLiDet.Cell(1, 1).SetFocus();
        this.txtPunLiBy.Text = UserProfile.username;
        lbldocument_date.Text = UserProfile.userid.ToString();
    }
    #endregion

    #region AfterEdit
    public void AfterEdit()
    {
        // Loads the detail rows that belong to curtab.ID.
        grdPunLiDet.Edit(this.curtab.ID, string.Empty, string.Empty, true);

        this.grdPunLiDet.Cell(1, 1).SetFocus();
    }
    #endregion

    #region AfterSave
    public void AfterSave()
    {
        // The order matters. Serial numbers are renumbered first, then Fill writes curtab.ID into
        // the key column of the rows, and only then does Update save them, so each saved row
        // carries the header's ID.
        this.grdPunLiDet.UpdateSrNo(this.grdPunLiDet.IndexOf(StringTable.elf(1331071001)));
        grdPunLiDet.Fill(StringTable.elf(1330920661), this.curtab.ID, 0);
        grdPunLiDet.Update(UserProfile.userid);
    }
    #endregion

    private void grdPunLiDet_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Tab inside the grid moves focus to the document number, and SuppressKeyPress keeps the
        // grid from also handling the key.
        if (e.KeyCode == System.Windows.Forms.Keys.Tab)
        {
            this.txtdocument_number.Focus();
            e.SuppressKeyPress = true;
        }
    }
    #endregion
}
