/*
 * A record-editing form: a code, a name, a country and remarks, with a list tab showing existing
 * rows. The constructor fills BaseForm's screen and delete settings. OnFormLoad sets up the list
 * view and starts a new record through New. A country can be chosen in two ways: from the custom
 * drop-down, or by typing a code and pressing Enter. Both routes copy the country name, code and
 * hidden id from the same row columns into the details tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

public sealed class RecordForm2 : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabControl;
    private Elegant.Ui.TabPage detailsTab;
    private teldeVex.VALRARIXTextBox countryNameTextBox;
    private teldeVex.VALRARIXTextBox nameTextBox;
    private teldeVex.VALRARIXTextBox codeTextBox;
    private Elegant.Ui.Label countryLabel;
    private Elegant.Ui.Label nameLabel;
    private Elegant.Ui.Label spareCodeLabel;
    private Elegant.Ui.TabPage listTab;
    private garreLix.VALRARIXListView listView;
    private teldeVex.VALRARIXCustComboBox countryComboBox;
    private teldeVex.VALRARIXLabel countryIdLabel;
    private Elegant.Ui.TabPage remarksTab;
    private teldeVex.VALRARIXTextBox remarksTextBox;
    private Elegant.Ui.Label codeLabel;

    /// <summary>
    /// DeleteTables gets the same table key that OnFormLoad later passes to listView.Init.
    /// </summary>
    public RecordForm2()
    {
        InitializeComponent();
        screenid = 2;
        curtab = new States();
        DeleteTables = StringTable.elf(1331094828);
        DeleteDepends = StringTable.elf(1331084129);
        DeleteTitles = StringTable.elf(1331083843);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The tab pages are added with the list first, and the details page starts selected;
    /// OnFormLoad then switches to the list page.
    /// </summary>
    private void InitializeComponent()
    {
        tabControl = new Elegant.Ui.TabControl();
        detailsTab = new Elegant.Ui.TabPage();
        countryIdLabel = new teldeVex.VALRARIXLabel();
        countryComboBox = new teldeVex.VALRARIXCustComboBox();
        countryNameTextBox = new teldeVex.VALRARIXTextBox();
        nameTextBox = new teldeVex.VALRARIXTextBox();
        codeTextBox = new teldeVex.VALRARIXTextBox();
        countryLabel = new Elegant.Ui.Label();
        codeLabel = new Elegant.Ui.Label();
        nameLabel = new Elegant.Ui.Label();
        listTab = new Elegant.Ui.TabPage();
        listView = new garreLix.VALRARIXListView();
        remarksTab = new Elegant.Ui.TabPage();
        remarksTextBox = new teldeVex.VALRARIXTextBox();
        spareCodeLabel = new Elegant.Ui.Label();
        detailsTab.SuspendLayout();
        listTab.SuspendLayout();
        remarksTab.SuspendLayout();
        SuspendLayout();
        pnlBar.Size = new System.Drawing.Size(578, 33);
        tabControl.Location = new System.Drawing.Point(6, 39);
        tabControl.Name = StringTable.elf(1331062357);
        tabControl.SelectedTabPage = detailsTab;
        tabControl.Size = new System.Drawing.Size(560, 205);
        tabControl.TabIndex = 16;
        tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { listTab, detailsTab, remarksTab });
        tabControl.Text = StringTable.elf(1331038982);
        detailsTab.ActiveControl = null;
        detailsTab.Controls.Add(countryIdLabel);
        detailsTab.Controls.Add(countryComboBox);
        detailsTab.Controls.Add(countryNameTextBox);
        detailsTab.Controls.Add(nameTextBox);
        detailsTab.Controls.Add(codeTextBox);
        detailsTab.Controls.Add(countryLabel);
        detailsTab.Controls.Add(codeLabel);
        detailsTab.Controls.Add(nameLabel);
        detailsTab.KeyTip = null;
        detailsTab.Name = StringTable.elf(1331062376);
        detailsTab.Size = new System.Drawing.Size(558, 183);
        detailsTab.TabIndex = 1;
        detailsTab.Text = StringTable.elf(1331062376);
        countryIdLabel.AutoSize = true;
        countryIdLabel.Location = new System.Drawing.Point(242, 126);
        countryIdLabel.Name = StringTable.elf(1330926821);
        countryIdLabel.Size = new System.Drawing.Size(53, 14);
        countryIdLabel.TabIndex = 6;
        countryIdLabel.Text = StringTable.elf(1331059045);
        countryIdLabel.Visible = false;
        countryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        countryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        countryComboBox.BackColor = System.Drawing.Color.White;
        countryComboBox.DataType = teldeVex.FieldDataType.String;
        countryComboBox.FormattingEnabled = true;
        countryComboBox.Label = StringTable.elf(1331094551);
        countryComboBox.Location = new System.Drawing.Point(112, 63);
        countryComboBox.Mandatory = true;
        countryComboBox.Name = StringTable.elf(1331094560);
        countryComboBox.ReadOnly = false;
        countryComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        countryComboBox.Size = new System.Drawing.Size(66, 22);
        countryComboBox.TabIndex = 2;
        countryComboBox.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(OnCountrySelectByEnter);
        countryComboBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(OnCountryDropDown);
        countryNameTextBox.BackColor = System.Drawing.Color.White;
        countryNameTextBox.DataType = teldeVex.FieldDataType.String;
        countryNameTextBox.FormatString = string.Empty;
        countryNameTextBox.Label = StringTable.elf(1331095039);
        countryNameTextBox.Location = new System.Drawing.Point(185, 63);
        countryNameTextBox.Mandatory = false;
        countryNameTextBox.MaxLength = 50;
        countryNameTextBox.Name = StringTable.elf(1331081015);
        countryNameTextBox.ReadOnly = true;
        countryNameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        countryNameTextBox.Size = new System.Drawing.Size(153, 20);
        countryNameTextBox.TabIndex = 3;
        countryNameTextBox.TabStop = false;
        nameTextBox.BackColor = System.Drawing.Color.White;
        nameTextBox.DataType = teldeVex.FieldDataType.String;
        nameTextBox.FormatString = string.Empty;
        nameTextBox.Label = StringTable.elf(1331084236);
        nameTextBox.Location = new System.Drawing.Point(112, 35);
        nameTextBox.Mandatory = true;
        nameTextBox.MaxLength = 50;
        nameTextBox.Name = StringTable.elf(1331084170);
        nameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        nameTextBox.Size = new System.Drawing.Size(183, 20);
        nameTextBox.TabIndex = 1;
        codeTextBox.BackColor = System.Drawing.Color.White;
        codeTextBox.DataType = teldeVex.FieldDataType.String;
        codeTextBox.FormatString = string.Empty;
        codeTextBox.Label = StringTable.elf(1330926838);
        codeTextBox.Location = new System.Drawing.Point(112, 8);
        codeTextBox.Mandatory = true;
        codeTextBox.MaxLength = 10;
        codeTextBox.Name = StringTable.elf(1331084255);
        codeTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        codeTextBox.Size = new System.Drawing.Size(86, 20);
        codeTextBox.TabIndex = 0;
        countryLabel.Location = new System.Drawing.Point(10, 67);
        countryLabel.Name = StringTable.elf(1331051163);
        countryLabel.Size = new System.Drawing.Size(98, 14);
        countryLabel.TabIndex = 0;
        countryLabel.Text = StringTable.elf(1330927361);
        countryLabel.UseVisualThemeForForeground = false;
        codeLabel.Location = new System.Drawing.Point(10, 10);
        codeLabel.Name = StringTable.elf(1331048033);
        codeLabel.Size = new System.Drawing.Size(56, 14);
        codeLabel.TabIndex = 0;
        codeLabel.Text = StringTable.elf(1330926838);
        codeLabel.UseVisualThemeForForeground = false;
        nameLabel.Location = new System.Drawing.Point(10, 39);
        nameLabel.Name = StringTable.elf(1331046184);
        nameLabel.Size = new System.Drawing.Size(56, 14);
        nameLabel.TabIndex = 0;
        nameLabel.Text = StringTable.elf(1331084236);
        nameLabel.UseVisualThemeForForeground = false;
        listTab.ActiveControl = null;
        listTab.Controls.Add(listView);
        listTab.KeyTip = null;
        listTab.Name = StringTable.elf(1331060803);
        listTab.Size = new System.Drawing.Size(558, 183);
        listTab.TabIndex = 0;
        listTab.Text = StringTable.elf(1331060803);
        listView.BackColor = System.Drawing.Color.Transparent;
        listView.ColTypes = null;
        listView.Columns = null;
        listView.Dock = System.Windows.Forms.DockStyle.Fill;
        listView.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        listView.Location = new System.Drawing.Point(0, 0);
        listView.LocTitles = null;
        listView.Name = StringTable.elf(1331060816);
        listView.ShowContextMenu = false;
        listView.Size = new System.Drawing.Size(558, 183);
        listView.TabIndex = 0;
        listView.Titles = null;
        remarksTab.ActiveControl = null;
        remarksTab.Controls.Add(remarksTextBox);
        remarksTab.KeyTip = null;
        remarksTab.Name = StringTable.elf(1331060838);
        remarksTab.Size = new System.Drawing.Size(558, 183);
        remarksTab.TabIndex = 2;
        remarksTab.Text = StringTable.elf(1331060855);
        remarksTextBox.BackColor = System.Drawing.Color.White;
        remarksTextBox.DataType = teldeVex.FieldDataType.String;
        remarksTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        remarksTextBox.FormatString = string.Empty;
        remarksTextBox.Label = StringTable.elf(1331060855);
        remarksTextBox.Location = new System.Drawing.Point(0, 0);
        remarksTextBox.Mandatory = false;
        remarksTextBox.MaxLength = 500;
        remarksTextBox.Multiline = true;
        remarksTextBox.Name = StringTable.elf(1331060875);
        remarksTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        remarksTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        remarksTextBox.Size = new System.Drawing.Size(558, 183);
        remarksTextBox.TabIndex = 5;
        spareCodeLabel.Location = new System.Drawing.Point(10, 10);
        spareCodeLabel.Name = StringTable.elf(1331051140);
        spareCodeLabel.Size = new System.Drawing.Size(54, 13);
        spareCodeLabel.TabIndex = 0;
        spareCodeLabel.Text = StringTable.elf(1330926838);
        ClientSize = new System.Drawing.Size(578, 278);
        Controls.Add(tabControl);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.elf(1331130063);
        ShowActionButton = true;
        ShowAttachBtn = true;
        ShowPrintBtn = true;
        Text = StringTable.elf(1331094819);
        Load += new System.EventHandler(OnFormLoad);
        Controls.SetChildIndex(tabControl, 0);
        Controls.SetChildIndex(pnlBar, 0);
        detailsTab.ResumeLayout(false);
        detailsTab.PerformLayout();
        listTab.ResumeLayout(false);
        remarksTab.ResumeLayout(false);
        remarksTab.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Titles, columns and sequence are assigned before Init. New() runs before the list tab is
    /// selected, so the details fields are reset while that tab is hidden.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        listView.Titles = StringTable.elf(1330927401);
        listView.Columns = StringTable.elf(1330927440);
        listView.ColSeq = StringTable.elf(1330927498);
        listView.Init(StringTable.elf(1331094828), string.Empty, StringTable.elf(1331078415));
        focusctrl = codeTextBox;
        lvItemIndex = 3;
        New();
        tabControl.SelectedTabPage = listTab;
        listTab.Text = StringTable.elf(1331094819);
    }

    /// <summary>
    /// Nothing changes when ShowList returns null. Otherwise only the first returned row is used.
    /// </summary>
    private void OnCountryDropDown(object sender)
    {
        DataRow[] rows = Country.ShowList(countryComboBox);
        if (rows != null)
        {
            countryNameTextBox.Text = rows[0][StringTable.elf(1331094751)].ToString();
            countryComboBox.Text = rows[0][StringTable.elf(1330930325)].ToString();
            countryIdLabel.Text = rows[0][StringTable.elf(1330927524)].ToString();
        }
    }

    /// <summary>
    /// An empty combo does nothing. When no row is found, a warning is shown and only the combo
    /// text is cleared.
    /// </summary>
    private void OnCountrySelectByEnter()
    {
        if (countryComboBox.Text != string.Empty)
        {
            DataRow row = SQLQuery.GetRow(StringTable.elf(1330927540) + countryComboBox.Text.Replace("'", "''") + StringTable.elf(1331049907), null);
            if (row != null)
            {
                countryNameTextBox.Text = row[StringTable.elf(1331094751)].ToString();
                countryComboBox.Text = row[StringTable.elf(1330930325)].ToString();
                countryIdLabel.Text = row[StringTable.elf(1330927524)].ToString();
            }
            else
            {
                Msg.Warning(StringTable.elf(1330927108));
                countryComboBox.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Printing goes straight to the shared summary report.
    /// </summary>
    public void Print()
    {
        ReportPrinter.PrintSummaryReport();
    }
}
