/*
 * Edits entry records that each carry an entry number, date, customer, start and end times,
 * subject, details, notes and a grid of participants picked from employee or supplier lists. The
 * list tab browses saved entries, and the detail tab edits one entry, held in curtab. The public
 * After and Before methods set numbering, validate, stamp the saved entry's ID into grid rows and
 * check links before deletion. The add buttons share participantId and participantType with the
 * duplicate check before filling the active grid row.
 */
using teldeVex;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elegant.Ui;
using garreLix;

/// <summary>
/// Builds on BaseForm, from which it takes curtab, screenid, iMode, focusctrl, pnlBar, New and the
/// action menu.
/// </summary>
public sealed class ParticipantForm : BaseForm
{
    private garreLix.VALRARIXListView entryListView;

    private Elegant.Ui.TabControl mainTabControl;

    private Elegant.Ui.TabPage detailTabPage;

    private Elegant.Ui.TabPage notesTabPage;

    private Elegant.Ui.TabPage listTabPage;

    private Elegant.Ui.Label contactLabel;

    private Elegant.Ui.Label customerLabel;

    private Elegant.Ui.Label dateLabel;

    private Elegant.Ui.Label entryNoLabel;

    private VALRARIXTextBox notesTextBox;

    private Elegant.Ui.Button addSupplierButton;

    private Elegant.Ui.Button addEmployeeButton;

    /// <summary>
    /// Each participant row holds a name, a type, an ID and a key column that AfterSave fills with
    /// the entry's ID; it is public, unlike the other controls.
    /// </summary>
    public garreLix.RSFlexGrid participantGrid;
    private teldeVex.VALRARIXDateTimePicker entryDatePicker;

    private teldeVex.VALRARIXTextBox contactTextBox;

    private teldeVex.VALRARIXTextBox customerNameTextBox;

    private teldeVex.VALRARIXTextBox entryNoTextBox;

    private teldeVex.VALRARIXTimePicker startTimePicker;

    private Elegant.Ui.Label startTimeLabel;

    private teldeVex.VALRARIXTimePicker endTimePicker;

    private Elegant.Ui.Label endTimeLabel;

    private teldeVex.VALRARIXTextBox detailsTextBox;

    private teldeVex.VALRARIXTextBox subjectTextBox;

    private Elegant.Ui.Label detailsLabel;

    private Elegant.Ui.Label subjectLabel;

    private Elegant.Ui.Label participantsLabel;

    private Elegant.Ui.Button removeParticipantButton;

    private teldeVex.VALRARIXLabel customerInfoLabel;

    private DropDownComboBox customerComboBox;

    private teldeVex.VALRARIXTextBox totalTimeTextBox;

    private Elegant.Ui.Label totalTimeLabel;

    /// <summary>
    /// Holds the ID of the participant most recently picked from either list; it is overwritten on
    /// each pick even when that pick is rejected as a duplicate.
    /// </summary>
    private int participantId;

    /// <summary>
    /// Holds the type string of the last pick, which is set differently by the employee and
    /// supplier handlers and is written into the grid's type column.
    /// </summary>
    private string participantType;

    private IContainer components;

    /// <summary>
    /// Focus is put on cell (1,1) so that the grid has a data cell active before any add button
    /// reads ActiveCell.Row.
    /// </summary>
    public ParticipantForm()
    {
        this.InitializeComponent();
        this.curtab = new MomEntry();
        this.screenid = 68;
        this.EditDataSource = StringTable.elf(1331148151);
        this.participantGrid.Cell(1, 1).SetFocus();
        this.DeleteTables = StringTable.elf(1331148188);
    }

    protected override void Dispose(bool disposing)
    {
        bool isDisposing = disposing;
        if (isDisposing)
        {
            bool hasComponents = this.components != null;
            if (hasComponents)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The list tab is added first, although detailTabPage is made the selected page here;
    /// ParticipantForm_Load later calls SelectFirstTab. The participant grid has AutoAddRow set,
    /// and notes are limited to 500 characters.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.mainTabControl = new Elegant.Ui.TabControl();
        this.detailTabPage = new Elegant.Ui.TabPage();
        this.totalTimeTextBox = new VALRARIXTextBox();
        this.totalTimeLabel = new Elegant.Ui.Label();
        this.customerComboBox = new DropDownComboBox(this.components);
        this.customerInfoLabel = new VALRARIXLabel();
        this.removeParticipantButton = new Elegant.Ui.Button();
        this.participantsLabel = new Elegant.Ui.Label();
        this.detailsTextBox = new VALRARIXTextBox();
        this.subjectTextBox = new VALRARIXTextBox();
        this.detailsLabel = new Elegant.Ui.Label();
        this.subjectLabel = new Elegant.Ui.Label();
        this.endTimePicker = new VALRARIXTimePicker();
        this.startTimePicker = new VALRARIXTimePicker();
        this.endTimeLabel = new Elegant.Ui.Label();
        this.startTimeLabel = new Elegant.Ui.Label();
        this.addSupplierButton = new Elegant.Ui.Button();
        this.addEmployeeButton = new Elegant.Ui.Button();
        this.participantGrid = new garreLix.RSFlexGrid();
        this.entryDatePicker = new teldeVex.VALRARIXDateTimePicker();
        this.contactTextBox = new teldeVex.VALRARIXTextBox();
        this.customerNameTextBox = new teldeVex.VALRARIXTextBox();
        this.entryNoTextBox = new teldeVex.VALRARIXTextBox();
        this.contactLabel = new Elegant.Ui.Label();
        this.customerLabel = new Elegant.Ui.Label();
        this.dateLabel = new Elegant.Ui.Label();
        this.entryNoLabel = new Elegant.Ui.Label();
        this.listTabPage = new Elegant.Ui.TabPage();
        this.entryListView = new garreLix.VALRARIXListView();
        this.notesTabPage = new Elegant.Ui.TabPage();
        this.notesTextBox = new VALRARIXTextBox();
        this.detailTabPage.SuspendLayout();
        this.listTabPage.SuspendLayout();
        this.notesTabPage.SuspendLayout();
        base.SuspendLayout();
        this.pnlBar.Size = new System.Drawing.Size(860, 33);
        this.mainTabControl.Location = new System.Drawing.Point(7, 41);
        this.mainTabControl.Name = StringTable.elf(1331062357);
        this.mainTabControl.SelectedTabPage = this.detailTabPage;
        this.mainTabControl.Size = new System.Drawing.Size(844, 435);
        this.mainTabControl.TabIndex = 16;
        this.mainTabControl.TabPages.AddRange(new Elegant.Ui.TabPage[]
        {
            this.listTabPage,
            this.detailTabPage,
            this.notesTabPage
        });
        this.mainTabControl.Text = StringTable.elf(1331038982);
        this.detailTabPage.ActiveControl = null;
        this.detailTabPage.Controls.Add(this.totalTimeTextBox);
        this.detailTabPage.Controls.Add(this.totalTimeLabel);
        this.detailTabPage.Controls.Add(this.customerComboBox);
        this.detailTabPage.Controls.Add(this.customerInfoLabel);
        this.detailTabPage.Controls.Add(this.removeParticipantButton);
        this.detailTabPage.Controls.Add(this.participantsLabel);
        this.detailTabPage.Controls.Add(this.detailsTextBox);
        this.detailTabPage.Controls.Add(this.subjectTextBox);
        this.detailTabPage.Controls.Add(this.detailsLabel);
        this.detailTabPage.Controls.Add(this.subjectLabel);
        this.detailTabPage.Controls.Add(this.endTimePicker);
        this.detailTabPage.Controls.Add(this.startTimePicker);
        this.detailTabPage.Controls.Add(this.endTimeLabel);
        this.detailTabPage.Controls.Add(this.startTimeLabel);
        this.detailTabPage.Controls.Add(this.addSupplierButton);
        this.detailTabPage.Controls.Add(this.addEmployeeButton);
        this.detailTabPage.Controls.Add(this.participantGrid);
        this.detailTabPage.Controls.Add(this.entryDatePicker);
        this.detailTabPage.Controls.Add(this.contactTextBox);
        this.detailTabPage.Controls.Add(this.customerNameTextBox);
        this.detailTabPage.Controls.Add(this.entryNoTextBox);
        this.detailTabPage.Controls.Add(this.contactLabel);
        this.detailTabPage.Controls.Add(this.customerLabel);
        this.detailTabPage.Controls.Add(this.dateLabel);
        this.detailTabPage.Controls.Add(this.entryNoLabel);
        this.detailTabPage.KeyTip = null;
        this.detailTabPage.Name = StringTable.elf(1331062376);
        this.detailTabPage.Size = new System.Drawing.Size(842, 413);
        this.detailTabPage.TabIndex = 1;
        this.detailTabPage.Text = StringTable.elf(1331062376);
        this.totalTimeTextBox.BackColor = System.Drawing.Color.White;
        this.totalTimeTextBox.DataType = FieldDataType.Time;
        this.totalTimeTextBox.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.totalTimeTextBox.FormatString = string.Empty;
        this.totalTimeTextBox.Label = null;
        this.totalTimeTextBox.Location = new System.Drawing.Point(482, 33);
        this.totalTimeTextBox.Mandatory = false;
        this.totalTimeTextBox.Name = StringTable.elf(1331108056);
        this.totalTimeTextBox.ReadOnly = true;
        this.totalTimeTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.totalTimeTextBox.Size = new System.Drawing.Size(48, 21);
        this.totalTimeTextBox.TabIndex = 27;
        this.totalTimeLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.totalTimeLabel.Location = new System.Drawing.Point(381, 36);
        this.totalTimeLabel.Name = StringTable.elf(1331043958);
        this.totalTimeLabel.Size = new System.Drawing.Size(98, 15);
        this.totalTimeLabel.TabIndex = 26;
        this.totalTimeLabel.Text = StringTable.elf(1331108069);
        this.totalTimeLabel.UseVisualThemeForForeground = false;
        this.customerComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.customerComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.customerComboBox.BackColor = System.Drawing.Color.White;
        this.customerComboBox.DataType = FieldDataType.Text;
        this.customerComboBox.FormattingEnabled = true;
        this.customerComboBox.Label = StringTable.elf(1331096248);
        this.customerComboBox.Location = new System.Drawing.Point(67, 57);
        this.customerComboBox.Mandatory = true;
        this.customerComboBox.Name = StringTable.elf(1331037898);
        this.customerComboBox.ReadOnly = false;
        this.customerComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.customerComboBox.Size = new System.Drawing.Size(94, 22);
        this.customerComboBox.TabIndex = 2;
        this.customerComboBox.CustomDropDown += this.CustomerComboBox_CustomDropDown;
        this.customerInfoLabel.AutoSize = true;
        this.customerInfoLabel.Location = new System.Drawing.Point(246, 42);
        this.customerInfoLabel.Name = StringTable.elf(1331037764);
        this.customerInfoLabel.Size = new System.Drawing.Size(53, 14);
        this.customerInfoLabel.TabIndex = 25;
        this.customerInfoLabel.Text = StringTable.elf(1331059045);
        this.customerInfoLabel.Visible = false;
        this.removeParticipantButton.Id = StringTable.elf(1331148194);
        this.removeParticipantButton.Location = new System.Drawing.Point(220, 376);
        this.removeParticipantButton.Name = StringTable.elf(1331051453);
        this.removeParticipantButton.Size = new System.Drawing.Size(75, 27);
        this.removeParticipantButton.TabIndex = 8;
        this.removeParticipantButton.Text = StringTable.elf(1331066143);
        this.removeParticipantButton.Click += this.RemoveParticipantButton_Click;
        this.participantsLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.participantsLabel.Location = new System.Drawing.Point(10, 122);
        this.participantsLabel.Name = StringTable.elf(1331044050);
        this.participantsLabel.Size = new System.Drawing.Size(65, 14);
        this.participantsLabel.TabIndex = 22;
        this.participantsLabel.Text = StringTable.elf(1331148247);
        this.participantsLabel.UseVisualThemeForForeground = false;
        this.detailsTextBox.BackColor = System.Drawing.Color.White;
        this.detailsTextBox.DataType = FieldDataType.Text;
        this.detailsTextBox.FormatString = string.Empty;
        this.detailsTextBox.Label = null;
        this.detailsTextBox.Location = new System.Drawing.Point(482, 116);
        this.detailsTextBox.Mandatory = true;
        this.detailsTextBox.Multiline = true;
        this.detailsTextBox.Name = StringTable.elf(1331148256);
        this.detailsTextBox.ScrollBars = ScrollBars.Vertical;
        this.detailsTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.detailsTextBox.Size = new System.Drawing.Size(349, 246);
        this.detailsTextBox.TabIndex = 13;
        this.subjectTextBox.BackColor = System.Drawing.Color.White;
        this.subjectTextBox.DataType = FieldDataType.Text;
        this.subjectTextBox.FormatString = string.Empty;
        this.subjectTextBox.Label = StringTable.elf(1331148275);
        this.subjectTextBox.Location = new System.Drawing.Point(482, 62);
        this.subjectTextBox.Mandatory = true;
        this.subjectTextBox.Multiline = true;
        this.subjectTextBox.Name = StringTable.elf(1331147783);
        this.subjectTextBox.ScrollBars = ScrollBars.Vertical;
        this.subjectTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.subjectTextBox.Size = new System.Drawing.Size(349, 45);
        this.subjectTextBox.TabIndex = 12;
        this.detailsLabel.Location = new System.Drawing.Point(381, 116);
        this.detailsLabel.Name = StringTable.elf(1331044065);
        this.detailsLabel.Size = new System.Drawing.Size(54, 14);
        this.detailsLabel.TabIndex = 20;
        this.detailsLabel.Text = StringTable.elf(1331147796);
        this.detailsLabel.UseVisualThemeForForeground = false;
        this.subjectLabel.Location = new System.Drawing.Point(381, 61);
        this.subjectLabel.Name = StringTable.elf(1331046780);
        this.subjectLabel.Size = new System.Drawing.Size(54, 14);
        this.subjectLabel.TabIndex = 20;
        this.subjectLabel.Text = StringTable.elf(1331148275);
        this.subjectLabel.UseVisualThemeForForeground = false;
        this.endTimePicker.BackColor = System.Drawing.Color.White;
        this.endTimePicker.CustomFormat = StringTable.elf(1331108082);
        this.endTimePicker.Format = DateTimePickerFormat.Custom;
        this.endTimePicker.Label = null;
        this.endTimePicker.Location = new System.Drawing.Point(625, 7);
        this.endTimePicker.Mandatory = false;
        this.endTimePicker.Name = StringTable.elf(1331108611);
        this.endTimePicker.ShowUpDown = true;
        this.endTimePicker.Size = new System.Drawing.Size(72, 20);
        this.endTimePicker.TabIndex = 10;
        this.endTimePicker.ValueChanged += this.EndTimePicker_ValueChanged;
        this.startTimePicker.BackColor = System.Drawing.Color.White;
        this.startTimePicker.CustomFormat = StringTable.elf(1331108082);
        this.startTimePicker.Format = DateTimePickerFormat.Custom;
        this.startTimePicker.Label = null;
        this.startTimePicker.Location = new System.Drawing.Point(482, 7);
        this.startTimePicker.Mandatory = false;
        this.startTimePicker.Name = StringTable.elf(1331108626);
        this.startTimePicker.ShowUpDown = true;
        this.startTimePicker.Size = new System.Drawing.Size(72, 20);
        this.startTimePicker.TabIndex = 9;
        this.startTimePicker.ValueChanged += this.StartTimePicker_ValueChanged;
        this.endTimeLabel.Location = new System.Drawing.Point(567, 10);
        this.endTimeLabel.Name = StringTable.elf(1331048086);
        this.endTimeLabel.Size = new System.Drawing.Size(54, 14);
        this.endTimeLabel.TabIndex = 18;
        this.endTimeLabel.Text = StringTable.elf(1331108671);
        this.endTimeLabel.UseVisualThemeForForeground = false;
        this.startTimeLabel.Location = new System.Drawing.Point(381, 10);
        this.startTimeLabel.Name = StringTable.elf(1331048005);
        this.startTimeLabel.Size = new System.Drawing.Size(54, 14);
        this.startTimeLabel.TabIndex = 18;
        this.startTimeLabel.Text = StringTable.elf(1331108684);
        this.startTimeLabel.UseVisualThemeForForeground = false;
        this.addSupplierButton.Id = StringTable.elf(1331147818);
        this.addSupplierButton.Location = new System.Drawing.Point(105, 376);
        this.addSupplierButton.Name = StringTable.elf(1331147871);
        this.addSupplierButton.Size = new System.Drawing.Size(109, 27);
        this.addSupplierButton.TabIndex = 7;
        this.addSupplierButton.Text = StringTable.elf(1331147886);
        this.addSupplierButton.Click += this.AddSupplierButton_Click;
        this.addEmployeeButton.Id = StringTable.elf(1331147894);
        this.addEmployeeButton.Location = new System.Drawing.Point(10, 376);
        this.addEmployeeButton.Name = StringTable.elf(1331147947);
        this.addEmployeeButton.Size = new System.Drawing.Size(89, 27);
        this.addEmployeeButton.TabIndex = 6;
        this.addEmployeeButton.Text = StringTable.elf(1331147963);
        this.addEmployeeButton.Click += this.AddEmployeeButton_Click;
        this.participantGrid.AutoAddCheckCols = StringTable.elf(1331047561);
        this.participantGrid.AutoAddRow = true;
        this.participantGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.participantGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.participantGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.participantGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.participantGrid.Cols = 3;
        this.participantGrid.EditDataSource = null;
        this.participantGrid.FixedCols = 1;
        this.participantGrid.FixedRows = 1;
        this.participantGrid.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.participantGrid.ForeignKey = string.Empty;
        this.participantGrid.KeyIndex = 0;
        this.participantGrid.Location = new System.Drawing.Point(10, 139);
        this.participantGrid.MultiSelect = false;
        this.participantGrid.Name = StringTable.elf(1331147972);
        this.participantGrid.Rows = 3;
        this.participantGrid.Size = new System.Drawing.Size(342, 229);
        this.participantGrid.TabIndex = 5;
        this.participantGrid.KeyDown += this.ParticipantGrid_KeyDown;
        this.entryDatePicker.BackColor = System.Drawing.Color.White;
        this.entryDatePicker.Format = DateTimePickerFormat.Short;
        this.entryDatePicker.Label = null;
        this.entryDatePicker.Location = new System.Drawing.Point(67, 32);
        this.entryDatePicker.Mandatory = false;
        this.entryDatePicker.Name = StringTable.elf(1331088479);
        this.entryDatePicker.ReadOnly = false;
        this.entryDatePicker.Size = new System.Drawing.Size(80, 20);
        this.entryDatePicker.TabIndex = 1;
        this.contactTextBox.BackColor = System.Drawing.Color.White;
        this.contactTextBox.DataType = FieldDataType.Text;
        this.contactTextBox.FormatString = string.Empty;
        this.contactTextBox.Label = null;
        this.contactTextBox.Location = new System.Drawing.Point(67, 84);
        this.contactTextBox.Mandatory = false;
        this.contactTextBox.Name = StringTable.elf(1331037808);
        this.contactTextBox.ReadOnly = true;
        this.contactTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.contactTextBox.Size = new System.Drawing.Size(182, 20);
        this.contactTextBox.TabIndex = 4;
        this.contactTextBox.TabStop = false;
        this.customerNameTextBox.BackColor = System.Drawing.Color.White;
        this.customerNameTextBox.DataType = FieldDataType.Text;
        this.customerNameTextBox.FormatString = string.Empty;
        this.customerNameTextBox.Label = null;
        this.customerNameTextBox.Location = new System.Drawing.Point(169, 58);
        this.customerNameTextBox.Mandatory = true;
        this.customerNameTextBox.Name = StringTable.elf(1331037754);
        this.customerNameTextBox.ReadOnly = true;
        this.customerNameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.customerNameTextBox.Size = new System.Drawing.Size(182, 20);
        this.customerNameTextBox.TabIndex = 3;
        this.customerNameTextBox.TabStop = false;
        this.entryNoTextBox.BackColor = System.Drawing.Color.White;
        this.entryNoTextBox.DataType = FieldDataType.Text;
        this.entryNoTextBox.FormatString = string.Empty;
        this.entryNoTextBox.Label = null;
        this.entryNoTextBox.Location = new System.Drawing.Point(67, 7);
        this.entryNoTextBox.Mandatory = true;
        this.entryNoTextBox.Name = StringTable.elf(1331088488);
        this.entryNoTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.entryNoTextBox.Size = new System.Drawing.Size(100, 20);
        this.entryNoTextBox.TabIndex = 0;
        this.contactLabel.Location = new System.Drawing.Point(10, 87);
        this.contactLabel.Name = StringTable.elf(1331048033);
        this.contactLabel.Size = new System.Drawing.Size(55, 14);
        this.contactLabel.TabIndex = 0;
        this.contactLabel.Text = StringTable.elf(1331046387);
        this.contactLabel.UseVisualThemeForForeground = false;
        this.customerLabel.Location = new System.Drawing.Point(10, 61);
        this.customerLabel.Name = StringTable.elf(1331051163);
        this.customerLabel.Size = new System.Drawing.Size(55, 14);
        this.customerLabel.TabIndex = 0;
        this.customerLabel.Text = StringTable.elf(1331096248);
        this.customerLabel.UseVisualThemeForForeground = false;
        this.dateLabel.Location = new System.Drawing.Point(10, 35);
        this.dateLabel.Name = StringTable.elf(1331046184);
        this.dateLabel.Size = new System.Drawing.Size(54, 14);
        this.dateLabel.TabIndex = 0;
        this.dateLabel.Text = StringTable.elf(1331061033);
        this.dateLabel.UseVisualThemeForForeground = false;
        this.entryNoLabel.Location = new System.Drawing.Point(10, 10);
        this.entryNoLabel.Name = StringTable.elf(1331051140);
        this.entryNoLabel.Size = new System.Drawing.Size(54, 14);
        this.entryNoLabel.TabIndex = 0;
        this.entryNoLabel.Text = StringTable.elf(1331061048);
        this.entryNoLabel.UseVisualThemeForForeground = false;
        this.listTabPage.ActiveControl = null;
        this.listTabPage.Controls.Add(this.entryListView);
        this.listTabPage.KeyTip = null;
        this.listTabPage.Name = StringTable.elf(1331060803);
        this.listTabPage.Size = new System.Drawing.Size(842, 413);
        this.listTabPage.TabIndex = 0;
        this.listTabPage.Text = StringTable.elf(1331060803);
        this.entryListView.BackColor = System.Drawing.Color.Transparent;
        this.entryListView.ColTypes = null;
        this.entryListView.Columns = null;
        this.entryListView.Dock = DockStyle.Fill;
        this.entryListView.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.entryListView.Location = new System.Drawing.Point(0, 0);
        this.entryListView.LocTitles = null;
        this.entryListView.Name = StringTable.elf(1331060816);
        this.entryListView.ShowContextMenu = false;
        this.entryListView.Size = new System.Drawing.Size(842, 413);
        this.entryListView.TabIndex = 1;
        this.entryListView.Titles = null;
        this.notesTabPage.ActiveControl = null;
        this.notesTabPage.Controls.Add(this.notesTextBox);
        this.notesTabPage.KeyTip = null;
        this.notesTabPage.Name = StringTable.elf(1331060838);
        this.notesTabPage.Size = new System.Drawing.Size(842, 413);
        this.notesTabPage.TabIndex = 2;
        this.notesTabPage.Text = StringTable.elf(1331060855);
        this.notesTextBox.BackColor = System.Drawing.Color.White;
        this.notesTextBox.DataType = FieldDataType.Text;
        this.notesTextBox.Dock = DockStyle.Fill;
        this.notesTextBox.FormatString = string.Empty;
        this.notesTextBox.Label = null;
        this.notesTextBox.Location = new System.Drawing.Point(0, 0);
        this.notesTextBox.Mandatory = false;
        this.notesTextBox.MaxLength = 500;
        this.notesTextBox.Multiline = true;
        this.notesTextBox.Name = StringTable.elf(1331060875);
        this.notesTextBox.ScrollBars = ScrollBars.Vertical;
        this.notesTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.notesTextBox.Size = new System.Drawing.Size(842, 413);
        this.notesTextBox.TabIndex = 6;
        base.ClientSize = new System.Drawing.Size(860, 505);
        base.Controls.Add(this.mainTabControl);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.elf(1331128472);
        base.ShowActionButton = true;
        base.ShowAttachBtn = true;
        base.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331148013);
        base.Load += this.ParticipantForm_Load;
        base.Controls.SetChildIndex(this.mainTabControl, 0);
        base.Controls.SetChildIndex(this.pnlBar, 0);
        this.detailTabPage.ResumeLayout(false);
        this.detailTabPage.PerformLayout();
        this.listTabPage.ResumeLayout(false);
        this.notesTabPage.ResumeLayout(false);
        this.notesTabPage.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Sets up the list view and then Init loads it with a filter built from the current company ID
    /// and year ID. The form is then reset with New, and the participant grid columns are added.
    /// The Print button is hidden and an action menu entry is added that opens the transmittal
    /// form.
    /// </summary>
    private void ParticipantForm_Load(object sender, EventArgs e)
    {
        this.entryListView.Titles = StringTable.elf(1331148023);
        this.entryListView.Columns = StringTable.elf(1331148686);
        this.entryListView.ColSeq = StringTable.elf(1331148754);
        this.entryListView.ColTypes = StringTable.elf(1331148786);
        this.entryListView.Init(StringTable.elf(1331148151), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1331148358));
        this.focusctrl = this.entryNoTextBox;
        this.New();
        this.mainTabControl.SelectFirstTab();
        this.InitParticipantGrid();
        base.ShowPrintBtn = false;
        base.ShowActionButton = true;
        Elegant.Ui.Button transmittalMenu = base.AddActionMenu(StringTable.elf(1331103084));
        transmittalMenu.Click += this.TransmittalMenu_Click;
    }

    /// <summary>
    /// Adds a read-only description column 200 wide and four text columns of widths 15, 10, 10 and
    /// 10, then binds the grid to MomParticipant using the same key string passed to the list view
    /// and to AfterSave.
    /// </summary>
    private void InitParticipantGrid()
    {
        RSFlexGrid grid = this.participantGrid;
        bool firstOption = true;
        bool secondOption = true;
        grid.AddColumn(StringTable.elf(1331148378), StringTable.elf(1331089305), RSGColType.CustReadOnlyDesc, 200, 50, firstOption, secondOption);
        this.participantGrid.AddColumn(StringTable.elf(1331091178), StringTable.elf(1331091178), 0, 15, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.DefaultMask, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
        this.participantGrid.AddColumn(StringTable.elf(1331148387), StringTable.elf(1331148387), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.DefaultMask, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
        this.participantGrid.AddColumn(StringTable.elf(1331148358), StringTable.elf(1331148358), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.DefaultMask, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
        this.participantGrid.AddColumn(StringTable.elf(1331148406), StringTable.elf(1331148406), 0, 10, false, FlexCell.CellTypeEnum.TextCell, FlexCell.MaskEnum.DefaultMask, 2, FlexCell.AlignmentEnum.LeftCenter, string.Empty, false);
        this.participantGrid.InitGrid(new MomParticipant(), StringTable.elf(1331148358));
    }

    /// <summary>
    /// Writes the chosen employee's name, type and ID into the active row. The loop adds a row each
    /// time it finds the last row's description filled, and once a blank row has been added the
    /// check fails until the loop ends. Focus then moves to the next row.
    /// </summary>
    private void AddEmployeeButton_Click(object sender, EventArgs e)
    {
        DataRow[] rows = garreLix.Employee.ShowList(this.addEmployeeButton);
        bool hasSelection = rows != null;
        if (hasSelection)
        {
            // Row 0 is the fixed header row, so focus is moved to the first data row before
            // ActiveCell.Row is read for the writes below.
            bool onHeaderRow = this.participantGrid.ActiveCell.Row == 0;
            if (onHeaderRow)
            {
                this.participantGrid.Cell(1, 1).SetFocus();
            }
            // Only the first selected row is used, even if the list returns several.
            this.participantId = Convert.ToInt32(rows[0][StringTable.elf(1331037039)].ToString());
            this.participantType = StringTable.elf(1331076630);
            bool isDuplicate = this.IsDuplicateParticipant(this.participantType, this.participantId);
            if (!isDuplicate)
            {
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331089305)).Text = rows[0][StringTable.elf(1331076647)].ToString();
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331091178)).Text = this.participantType;
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331148387)).Text = this.participantId.ToString();
                for (int i = 1; i < this.participantGrid.Rows; i++)
                {
                    bool lastRowFilled = this.participantGrid.Cell(this.participantGrid.Rows - 1, StringTable.elf(1331089305)).Text != string.Empty;
                    if (lastRowFilled)
                    {
                        this.participantGrid.Rows++;
                    }
                }
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row + 1, 1).SetFocus();
            }
        }
    }

    /// <summary>
    /// Does the same as AddEmployeeButton_Click, but it takes supplier rows, and the ID and name
    /// columns are read under the supplier list's own column names.
    /// </summary>
    private void AddSupplierButton_Click(object sender, EventArgs e)
    {
        DataRow[] rows = garreLix.Supplier.ShowList(this.addSupplierButton, StringTable.elf(1331077056), default(Point?));
        bool hasSelection = rows != null;
        if (hasSelection)
        {
            bool onHeaderRow = this.participantGrid.ActiveCell.Row == 0;
            if (onHeaderRow)
            {
                this.participantGrid.Cell(1, 1).SetFocus();
            }
            this.participantId = Convert.ToInt32(rows[0][StringTable.elf(1331071587)].ToString());
            this.participantType = StringTable.elf(1331045888);
            bool isDuplicate = this.IsDuplicateParticipant(this.participantType, this.participantId);
            if (!isDuplicate)
            {
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331089305)).Text = rows[0][StringTable.elf(1331077100)].ToString();
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331091178)).Text = this.participantType;
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row, StringTable.elf(1331148387)).Text = this.participantId.ToString();
                for (int i = 1; i < this.participantGrid.Rows; i++)
                {
                    bool lastRowFilled = this.participantGrid.Cell(this.participantGrid.Rows - 1, StringTable.elf(1331089305)).Text != string.Empty;
                    if (lastRowFilled)
                    {
                        this.participantGrid.Rows++;
                    }
                }
                this.participantGrid.Cell(this.participantGrid.ActiveCell.Row + 1, 1).SetFocus();
            }
        }
    }

    /// <summary>
    /// Returns true and shows a warning when any grid row already has the same type and ID pair.
    /// The two column indexes are joined with a separator, and the type and ID values are joined
    /// with the same separator. For example, if the type column is index 2 and the ID column is
    /// index 3, columns becomes "2", separator, "3", and values becomes the type, separator, ID,
    /// and Exists matches them pair by pair.
    /// </summary>
    private bool IsDuplicateParticipant(string type, int id)
    {
        string columns;
        string values;
        int typeColumn = this.participantGrid.IndexOf(StringTable.elf(1331091178));
        columns = typeColumn.ToString() + StringTable.elf(1331063599) + this.participantGrid.IndexOf(StringTable.elf(1331148387)).ToString();
        values = type + StringTable.elf(1331063599) + id.ToString();
        bool exists = this.participantGrid.Exists(columns, values, 0);
        bool result;
        if (exists)
        {
            Msg.Warning(StringTable.elf(1331148421));
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Refuses to delete when the header row is active and deletes the active data row otherwise.
    /// </summary>
    private void RemoveParticipantButton_Click(object sender, EventArgs e)
    {
        bool onHeaderRow = this.participantGrid.ActiveCell.Row == 0;
        if (onHeaderRow)
        {
            Msg.Warning(StringTable.elf(1331053317));
        }
        else
        {
            this.participantGrid.DeleteRow(this.participantGrid.ActiveCell.Row, 0);
        }
    }

    /// <summary>
    /// Fill writes curtab.ID into the key column of the grid rows before Update writes them with
    /// the current user ID. Reversing the two calls would save the rows without the new entry's ID.
    /// </summary>
    public void AfterSave()
    {
        this.participantGrid.Fill(StringTable.elf(1331148358), this.curtab.ID, 0);
        this.participantGrid.Update(UserProfile.userid);
    }

    public void AfterEdit()
    {
        this.participantGrid.Edit(this.curtab.ID, string.Empty, string.Empty, true);
        this.participantGrid.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// With automatic numbering, the displayed number comes from Document.NewID, its numeric part
    /// is stored in curtab through the ref argument, and the box is locked. With manual numbering
    /// the box is unlocked and the stored number is 0. Either way the grid is cleared and its first
    /// data cell is focused.
    /// </summary>
    public void AfterNew()
    {
        int num = 0;
        bool isAuto = Document.IsAuto(StringTable.elf(1331148471));
        if (isAuto)
        {
            this.entryNoTextBox.Text = Document.NewID(StringTable.elf(1331148471), ref num, string.Empty, true);
            this.curtab.SetValue(StringTable.elf(1331063847), num);
            this.entryNoTextBox.ReadOnly = true;
        }
        else
        {
            this.entryNoTextBox.ReadOnly = false;
            this.curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        this.participantGrid.New();
        this.participantGrid.Cell(1, 1).SetFocus();
    }

    /// <summary>
    /// Returns false when the end time is not after the start time or when the grid fails
    /// validation; otherwise it returns true.
    /// </summary>
    public bool AfterValidata()
    {
        // Equal times also fail. For example, a start of 10:00 and an end of 09:30 shows the
        // warning, moves the end to 10:00 and returns false, so the user must set a later end
        // before saving.
        bool endNotAfterStart = this.endTimePicker.Value <= this.startTimePicker.Value;
        bool result;
        if (endNotAfterStart)
        {
            Msg.Warning(StringTable.elf(1331103144));
            this.endTimePicker.Value = this.startTimePicker.Value;
            result = false;
        }
        else
        {
            bool gridInvalid = !this.participantGrid.Validata(true);
            if (gridInvalid)
            {
                result = false;
            }
            else
            {
                // In new mode with automatic numbering, a fresh number is drawn at validation and
                // its numeric part is stored again. The box is rewritten only when the fresh text
                // differs from the number shown since AfterNew.
                bool isNewMode = this.iMode == 0;
                if (isNewMode)
                {
                    string text = string.Empty;
                    int num = 0;
                    bool isAuto = Document.IsAuto(StringTable.elf(1331148471));
                    if (isAuto)
                    {
                        text = Document.NewID(StringTable.elf(1331148471), ref num, string.Empty, true);
                        this.curtab.SetValue(StringTable.elf(1331063847), num);
                        bool numberChanged = this.entryNoTextBox.Text != text;
                        if (numberChanged)
                        {
                            this.entryNoTextBox.Text = text;
                        }
                    }
                }
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Uses the list view's selected item, not curtab, and the form title with single quotes
    /// doubled, to look up linked records. Any returned row blocks the delete with a warning.
    /// </summary>
    public bool BeforeDelete()
    {
        int selItemId = this.entryListView.GetSelItemId();
        string title = this.Text;
        DataTable table = SQLQuery.GetTable(StringTable.elf(1331103213) + selItemId + StringTable.elf(1331102720) + title.Replace("'", "''") + StringTable.elf(1331049907), null);
        bool hasLinks = table.Rows.Count > 0;
        bool result;
        if (hasLinks)
        {
            Msg.Warning(StringTable.elf(1331102767));
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    public void Print()
    {
        ReportExporter.PrintDailyReport();
    }

    /// <summary>
    /// Both time pickers recompute the read-only total, so changing either end of the range keeps
    /// the total time box current.
    /// </summary>
    private void EndTimePicker_ValueChanged(object sender, EventArgs e)
    {
        this.totalTimeTextBox.Text = WorkActivity.CalTotalTime(this.startTimePicker.Value, this.endTimePicker.Value);
    }

    private void StartTimePicker_ValueChanged(object sender, EventArgs e)
    {
        this.totalTimeTextBox.Text = WorkActivity.CalTotalTime(this.startTimePicker.Value, this.endTimePicker.Value);
    }

    /// <summary>
    /// The customer ID is read and converted before the selection check. Only when a positive item
    /// ID is selected does it open a TransmittalForm as a child of Parent.Parent, passing the item,
    /// its date, this form's title, screenid and the customer.
    /// </summary>
    private void TransmittalMenu_Click(object sender, EventArgs e)
    {
        DataRow selRow = this.entryListView.GetSelRow();
        int selItemId = this.entryListView.GetSelItemId();
        int custId = Convert.ToInt32(this.entryListView.GetRowValue(StringTable.elf(1331046918)));
        bool nothingSelected = selItemId <= 0;
        if (nothingSelected)
        {
            Msg.Warning(StringTable.elf(1331064029));
        }
        else
        {
            string title = this.Text;
            string item = selRow[StringTable.elf(1331102858)].ToString();
            DateTime dt = Convert.ToDateTime(selRow[StringTable.elf(1331102842)]);
            TransmittalForm transmittalForm = new TransmittalForm();
            transmittalForm.MdiParent = (Form)this.Parent.Parent;
            transmittalForm.IsNewRecord = false;
            transmittalForm.ShowLinkedItem(selItemId, title, item, dt, this.screenid, custId);
            transmittalForm.Show();
        }
    }

    /// <summary>
    /// Tab is redirected to the add-employee button and the key press is suppressed, so the grid
    /// does not use Tab to move between its own cells.
    /// </summary>
    private void ParticipantGrid_KeyDown(object sender, KeyEventArgs e)
    {
        bool isTab = e.KeyCode == Keys.Tab;
        if (isTab)
        {
            this.addEmployeeButton.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Once the customer box has text, the name box's color is reset, which clears the look it has
    /// as an empty mandatory field.
    /// </summary>
    private void CustomerComboBox_CustomDropDown(object sender)
    {
        bool hasCustomer = this.customerComboBox.Text != string.Empty;
        if (hasCustomer)
        {
            this.customerNameTextBox.ResetColor();
        }
    }
}
