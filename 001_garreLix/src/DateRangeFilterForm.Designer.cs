using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class DateRangeFilterForm
{
	private IContainer components;
	private FlowLayoutPanel fieldsFlowPanel;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.fieldsFlowPanel = new FlowLayoutPanel();
		this.PeriodPanel = new Elegant.Ui.Panel();
		this.EndDatePicker = new teldeVex.VALRARIXDateTimePicker();
		this.StartDatePicker = new teldeVex.VALRARIXDateTimePicker();
		this.PeriodCombo = new teldeVex.VALRARIXComboBox();
		this.toDateLabel = new Elegant.Ui.Label();
		this.fromDateLabel = new Elegant.Ui.Label();
		this.PeriodLabel = new Elegant.Ui.Label();
		this.ObjectPanel = new Elegant.Ui.Panel();
		this.ObjectCombo = new teldeVex.VALRARIXComboBox();
		this.objectLabel = new Elegant.Ui.Label();
		this.ItemPanel = new Elegant.Ui.Panel();
		this.ItemDescriptionLabel = new teldeVex.VALRARIXLabel();
		this.ItemCodeLabel = new teldeVex.VALRARIXLabel();
		this.ItemCombo = new teldeVex.VALRARIXCustComboBox();
		this.itemLabel = new Elegant.Ui.Label();
		this.CategoryPanel = new Elegant.Ui.Panel();
		this.CategoryNameLabel = new teldeVex.VALRARIXLabel();
		this.CategoryCombo = new teldeVex.VALRARIXCustComboBox();
		this.categoryLabel = new Elegant.Ui.Label();
		this.GroupPanel = new Elegant.Ui.Panel();
		this.GroupNameLabel = new teldeVex.VALRARIXLabel();
		this.GroupCodeLabel = new teldeVex.VALRARIXLabel();
		this.GroupCombo = new teldeVex.VALRARIXCustComboBox();
		this.groupLabel = new Elegant.Ui.Label();
		this.ProjectPanel = new Elegant.Ui.Panel();
		this.ProjectCombo = new teldeVex.VALRARIXCustComboBox();
		this.ProjectNameTextBox = new teldeVex.VALRARIXTextBox();
		this.ProjectIdLabel = new teldeVex.VALRARIXLabel();
		this.projectLabel = new Elegant.Ui.Label();
		this.StockLocationPanel = new Elegant.Ui.Panel();
		this.StockLocationNameLabel = new teldeVex.VALRARIXLabel();
		this.stockLocationLabel = new Elegant.Ui.Label();
		this.StockLocationCombo = new teldeVex.VALRARIXCustComboBox();
		this.AccountPanel = new Elegant.Ui.Panel();
		this.AccountIdLabel = new teldeVex.VALRARIXLabel();
		this.AccountCodeLabel = new teldeVex.VALRARIXLabel();
		this.AccountCombo = new teldeVex.VALRARIXCustComboBox();
		this.accountLabel = new Elegant.Ui.Label();
		this.BankAccountPanel = new Elegant.Ui.Panel();
		this.BankAccountCodeLabel = new teldeVex.VALRARIXLabel();
		this.BankAccountIdLabel = new teldeVex.VALRARIXLabel();
		this.BankAccountCombo = new teldeVex.VALRARIXCustComboBox();
		this.bankAccountLabel = new Elegant.Ui.Label();
		this.ItemFilterPanel = new Elegant.Ui.Panel();
		this.ItemFilterNameLabel = new teldeVex.VALRARIXLabel();
		this.ItemFilterCombo = new teldeVex.VALRARIXCustComboBox();
		this.itemFilterLabel = new Elegant.Ui.Label();
		this.BomPanel = new Elegant.Ui.Panel();
		this.BomCodeLabel = new teldeVex.VALRARIXLabel();
		this.bomLabel = new Elegant.Ui.Label();
		this.BomCombo = new teldeVex.VALRARIXCustComboBox();
		this.SupplierPanel = new Elegant.Ui.Panel();
		this.SupplierNameLabel = new teldeVex.VALRARIXLabel();
		this.SupplierCombo = new teldeVex.VALRARIXCustComboBox();
		this.SupplierLabel = new Elegant.Ui.Label();
		this.CustomerPanel = new Elegant.Ui.Panel();
		this.CustomerNameLabel = new teldeVex.VALRARIXLabel();
		this.CustomerCombo = new teldeVex.VALRARIXCustComboBox();
		this.CustomerLabel = new Elegant.Ui.Label();
		this.StatusPanel = new Elegant.Ui.Panel();
		this.StatusCombo = new teldeVex.VALRARIXComboBox();
		this.statusLabel = new Elegant.Ui.Label();
		this.TypePanel = new Elegant.Ui.Panel();
		this.TypeCombo = new teldeVex.VALRARIXComboBox();
		this.typeLabel = new Elegant.Ui.Label();
		this.OptionsPanel = new Elegant.Ui.Panel();
		this.OptionCombo = new teldeVex.VALRARIXComboBox();
		this.ViewCombo = new teldeVex.VALRARIXComboBox();
		this.optionLabel = new Elegant.Ui.Label();
		this.viewLabel = new Elegant.Ui.Label();
		this.ContactGroupPanel = new Elegant.Ui.Panel();
		this.ContactGroupCodeLabel = new teldeVex.VALRARIXLabel();
		this.ContactGroupCombo = new teldeVex.VALRARIXCustComboBox();
		this.contactGroupLabel = new Elegant.Ui.Label();
		this.ModePanel = new Elegant.Ui.Panel();
		this.ModeNameLabel = new teldeVex.VALRARIXLabel();
		this.ModeCombo = new teldeVex.VALRARIXComboBox();
		this.modeLabel = new Elegant.Ui.Label();
		this.SubcontractPanel = new Elegant.Ui.Panel();
		this.SubcontractCodeLabel = new teldeVex.VALRARIXLabel();
		this.SubcontractCombo = new teldeVex.VALRARIXCustComboBox();
		this.subcontractLabel = new Elegant.Ui.Label();
		this.DesignationPanel = new Elegant.Ui.Panel();
		this.DesignationIdLabel = new teldeVex.VALRARIXLabel();
		this.DesignationCombo = new teldeVex.VALRARIXCustComboBox();
		this.designationLabel = new Elegant.Ui.Label();
		this.PriorityPanel = new Elegant.Ui.Panel();
		this.PriorityCombo = new teldeVex.VALRARIXComboBox();
		this.priorityLabel = new Elegant.Ui.Label();
		this.EmployeePanel = new Elegant.Ui.Panel();
		this.EmployeeNameLabel = new teldeVex.VALRARIXLabel();
		this.EmployeeCombo = new teldeVex.VALRARIXCustComboBox();
		this.employeeLabel = new Elegant.Ui.Label();
		this.okButton = new Elegant.Ui.Button();
		this.closeButton = new Elegant.Ui.Button();
		this.fieldsFlowPanel.SuspendLayout();
		this.PeriodPanel.SuspendLayout();
		this.ObjectPanel.SuspendLayout();
		this.ItemPanel.SuspendLayout();
		this.CategoryPanel.SuspendLayout();
		this.GroupPanel.SuspendLayout();
		this.ProjectPanel.SuspendLayout();
		this.StockLocationPanel.SuspendLayout();
		this.AccountPanel.SuspendLayout();
		this.BankAccountPanel.SuspendLayout();
		this.ItemFilterPanel.SuspendLayout();
		this.BomPanel.SuspendLayout();
		this.SupplierPanel.SuspendLayout();
		this.CustomerPanel.SuspendLayout();
		this.StatusPanel.SuspendLayout();
		this.TypePanel.SuspendLayout();
		this.OptionsPanel.SuspendLayout();
		this.ContactGroupPanel.SuspendLayout();
		this.ModePanel.SuspendLayout();
		this.SubcontractPanel.SuspendLayout();
		this.DesignationPanel.SuspendLayout();
		this.PriorityPanel.SuspendLayout();
		this.EmployeePanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// fieldsFlowPanel
		// 
		this.fieldsFlowPanel.AutoSize = true;
		this.fieldsFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.fieldsFlowPanel.Controls.Add(this.PeriodPanel);
		this.fieldsFlowPanel.Controls.Add(this.ObjectPanel);
		this.fieldsFlowPanel.Controls.Add(this.ItemPanel);
		this.fieldsFlowPanel.Controls.Add(this.CategoryPanel);
		this.fieldsFlowPanel.Controls.Add(this.GroupPanel);
		this.fieldsFlowPanel.Controls.Add(this.ProjectPanel);
		this.fieldsFlowPanel.Controls.Add(this.StockLocationPanel);
		this.fieldsFlowPanel.Controls.Add(this.AccountPanel);
		this.fieldsFlowPanel.Controls.Add(this.BankAccountPanel);
		this.fieldsFlowPanel.Controls.Add(this.ItemFilterPanel);
		this.fieldsFlowPanel.Controls.Add(this.BomPanel);
		this.fieldsFlowPanel.Controls.Add(this.SupplierPanel);
		this.fieldsFlowPanel.Controls.Add(this.CustomerPanel);
		this.fieldsFlowPanel.Controls.Add(this.StatusPanel);
		this.fieldsFlowPanel.Controls.Add(this.TypePanel);
		this.fieldsFlowPanel.Controls.Add(this.OptionsPanel);
		this.fieldsFlowPanel.Controls.Add(this.ContactGroupPanel);
		this.fieldsFlowPanel.Controls.Add(this.ModePanel);
		this.fieldsFlowPanel.Controls.Add(this.SubcontractPanel);
		this.fieldsFlowPanel.Controls.Add(this.DesignationPanel);
		this.fieldsFlowPanel.Controls.Add(this.PriorityPanel);
		this.fieldsFlowPanel.Controls.Add(this.EmployeePanel);
		this.fieldsFlowPanel.FlowDirection = FlowDirection.TopDown;
		this.fieldsFlowPanel.Location = new Point(5, 7);
		this.fieldsFlowPanel.Name = StringTable.elf(1331084063);
		this.fieldsFlowPanel.Size = new Size(402, 792);
		this.fieldsFlowPanel.TabIndex = 0;
		// 
		// PeriodPanel
		// 
		this.PeriodPanel.Controls.Add(this.EndDatePicker);
		this.PeriodPanel.Controls.Add(this.StartDatePicker);
		this.PeriodPanel.Controls.Add(this.PeriodCombo);
		this.PeriodPanel.Controls.Add(this.toDateLabel);
		this.PeriodPanel.Controls.Add(this.fromDateLabel);
		this.PeriodPanel.Controls.Add(this.PeriodLabel);
		this.PeriodPanel.Location = new Point(0, 0);
		this.PeriodPanel.Name = StringTable.elf(1330911085);
		this.PeriodPanel.Size = new Size(402, 62);
		this.PeriodPanel.TabIndex = 0;
		this.PeriodPanel.Text = StringTable.elf(1331083455);
		// 
		// EndDatePicker
		// 
		this.EndDatePicker.BackColor = Color.White;
		this.EndDatePicker.Format = DateTimePickerFormat.Short;
		this.EndDatePicker.Label = null;
		this.EndDatePicker.Location = new Point(245, 36);
		this.EndDatePicker.Mandatory = false;
		this.EndDatePicker.Name = StringTable.elf(1331064670);
		this.EndDatePicker.ReadOnly = false;
		this.EndDatePicker.Size = new Size(80, 20);
		this.EndDatePicker.TabIndex = 4;
		// 
		// StartDatePicker
		// 
		this.StartDatePicker.BackColor = Color.White;
		this.StartDatePicker.Format = DateTimePickerFormat.Short;
		this.StartDatePicker.Label = null;
		this.StartDatePicker.Location = new Point(94, 36);
		this.StartDatePicker.Mandatory = false;
		this.StartDatePicker.Name = StringTable.elf(1331064686);
		this.StartDatePicker.ReadOnly = false;
		this.StartDatePicker.Size = new Size(80, 20);
		this.StartDatePicker.TabIndex = 4;
		// 
		// PeriodCombo
		// 
		this.PeriodCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.PeriodCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.PeriodCombo.BackColor = Color.White;
		this.PeriodCombo.DataType = default(teldeVex.FieldDataType);
		this.PeriodCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.PeriodCombo.FormattingEnabled = true;
		this.PeriodCombo.Items.AddRange(new object[] {
			"Today",
			"Yesterday",
			"Last 7 Days",
			"This Month",
			"Last Month",
			"Last 12 Months",
			"Custom Date"});
		this.PeriodCombo.Label = null;
		this.PeriodCombo.Location = new Point(94, 8);
		this.PeriodCombo.Mandatory = false;
		this.PeriodCombo.Name = StringTable.elf(1330911101);
		this.PeriodCombo.ReadOnly = false;
		this.PeriodCombo.SelectedBackColor = Color.LightYellow;
		this.PeriodCombo.Size = new Size(121, 22);
		this.PeriodCombo.TabIndex = 1;
		this.PeriodCombo.SelectedIndexChanged += new EventHandler(this.PeriodCombo_SelectedIndexChanged);
		// 
		// toDateLabel
		// 
		this.toDateLabel.Location = new Point(194, 39);
		this.toDateLabel.Name = StringTable.elf(1331064696);
		this.toDateLabel.Size = new Size(48, 14);
		this.toDateLabel.TabIndex = 3;
		this.toDateLabel.Text = StringTable.elf(1331062286);
		this.toDateLabel.UseVisualThemeForForeground = false;
		// 
		// fromDateLabel
		// 
		this.fromDateLabel.BackColor = Color.Transparent;
		this.fromDateLabel.Location = new Point(8, 39);
		this.fromDateLabel.Name = StringTable.elf(1331064718);
		this.fromDateLabel.Size = new Size(70, 14);
		this.fromDateLabel.TabIndex = 2;
		this.fromDateLabel.Text = StringTable.elf(1331062782);
		this.fromDateLabel.UseVisualThemeForBackground = false;
		this.fromDateLabel.UseVisualThemeForForeground = false;
		// 
		// PeriodLabel
		// 
		this.PeriodLabel.BackColor = Color.Transparent;
		this.PeriodLabel.Location = new Point(8, 12);
		this.PeriodLabel.Name = StringTable.elf(1330911090);
		this.PeriodLabel.Size = new Size(73, 14);
		this.PeriodLabel.TabIndex = 0;
		this.PeriodLabel.Text = StringTable.elf(1331074251);
		this.PeriodLabel.UseVisualThemeForForeground = false;
		// 
		// ObjectPanel
		// 
		this.ObjectPanel.Controls.Add(this.ObjectCombo);
		this.ObjectPanel.Controls.Add(this.objectLabel);
		this.ObjectPanel.Location = new Point(0, 62);
		this.ObjectPanel.Name = StringTable.elf(1330911104);
		this.ObjectPanel.Size = new Size(402, 34);
		this.ObjectPanel.TabIndex = 9;
		this.ObjectPanel.Text = StringTable.elf(1331083455);
		this.ObjectPanel.Visible = false;
		// 
		// ObjectCombo
		// 
		this.ObjectCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ObjectCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ObjectCombo.BackColor = Color.White;
		this.ObjectCombo.DataType = default(teldeVex.FieldDataType);
		this.ObjectCombo.FormattingEnabled = true;
		this.ObjectCombo.Label = StringTable.elf(1331062512);
		this.ObjectCombo.Location = new Point(94, 6);
		this.ObjectCombo.Mandatory = false;
		this.ObjectCombo.Name = StringTable.elf(1331070366);
		this.ObjectCombo.ReadOnly = true;
		this.ObjectCombo.SelectedBackColor = Color.LightYellow;
		this.ObjectCombo.Size = new Size(142, 22);
		this.ObjectCombo.TabIndex = 3;
		// 
		// objectLabel
		// 
		this.objectLabel.BackColor = Color.Transparent;
		this.objectLabel.Location = new Point(8, 10);
		this.objectLabel.Name = StringTable.elf(1331081085);
		this.objectLabel.Size = new Size(81, 14);
		this.objectLabel.TabIndex = 0;
		this.objectLabel.Text = StringTable.elf(1331070279);
		this.objectLabel.UseVisualThemeForBackground = false;
		this.objectLabel.UseVisualThemeForForeground = false;
		// 
		// ItemPanel
		// 
		this.ItemPanel.Controls.Add(this.ItemDescriptionLabel);
		this.ItemPanel.Controls.Add(this.ItemCodeLabel);
		this.ItemPanel.Controls.Add(this.ItemCombo);
		this.ItemPanel.Controls.Add(this.itemLabel);
		this.ItemPanel.Location = new Point(0, 96);
		this.ItemPanel.Name = StringTable.elf(1330911122);
		this.ItemPanel.Size = new Size(402, 35);
		this.ItemPanel.TabIndex = 2;
		this.ItemPanel.Text = StringTable.elf(1331083455);
		this.ItemPanel.Visible = false;
		// 
		// ItemDescriptionLabel
		// 
		this.ItemDescriptionLabel.AutoSize = true;
		this.ItemDescriptionLabel.Location = new Point(364, 10);
		this.ItemDescriptionLabel.Name = StringTable.elf(1331059555);
		this.ItemDescriptionLabel.Size = new Size(31, 14);
		this.ItemDescriptionLabel.TabIndex = 2;
		this.ItemDescriptionLabel.Text = StringTable.elf(1331059017);
		this.ItemDescriptionLabel.Visible = false;
		// 
		// ItemCodeLabel
		// 
		this.ItemCodeLabel.AutoSize = true;
		this.ItemCodeLabel.Location = new Point(327, 10);
		this.ItemCodeLabel.Name = StringTable.elf(1331059666);
		this.ItemCodeLabel.Size = new Size(31, 14);
		this.ItemCodeLabel.TabIndex = 2;
		this.ItemCodeLabel.Text = StringTable.elf(1331059017);
		this.ItemCodeLabel.Visible = false;
		// 
		// ItemCombo
		// 
		this.ItemCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ItemCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ItemCombo.BackColor = Color.White;
		this.ItemCombo.DataType = default(teldeVex.FieldDataType);
		this.ItemCombo.FormattingEnabled = true;
		this.ItemCombo.Label = StringTable.elf(1331099427);
		this.ItemCombo.Location = new Point(94, 5);
		this.ItemCombo.Mandatory = false;
		this.ItemCombo.Name = StringTable.elf(1331059597);
		this.ItemCombo.ReadOnly = true;
		this.ItemCombo.SelectedBackColor = Color.LightYellow;
		this.ItemCombo.Size = new Size(219, 22);
		this.ItemCombo.TabIndex = 4;
		this.ItemCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowItemList);
		// 
		// itemLabel
		// 
		this.itemLabel.BackColor = Color.Transparent;
		this.itemLabel.Location = new Point(8, 9);
		this.itemLabel.Name = StringTable.elf(1331051140);
		this.itemLabel.Size = new Size(73, 14);
		this.itemLabel.TabIndex = 0;
		this.itemLabel.Text = StringTable.elf(1331099427);
		this.itemLabel.UseVisualThemeForBackground = false;
		this.itemLabel.UseVisualThemeForForeground = false;
		// 
		// CategoryPanel
		// 
		this.CategoryPanel.Controls.Add(this.CategoryNameLabel);
		this.CategoryPanel.Controls.Add(this.CategoryCombo);
		this.CategoryPanel.Controls.Add(this.categoryLabel);
		this.CategoryPanel.Location = new Point(0, 131);
		this.CategoryPanel.Name = StringTable.elf(1330911136);
		this.CategoryPanel.Size = new Size(402, 35);
		this.CategoryPanel.TabIndex = 2;
		this.CategoryPanel.Text = StringTable.elf(1331083455);
		this.CategoryPanel.Visible = false;
		// 
		// CategoryNameLabel
		// 
		this.CategoryNameLabel.AutoSize = true;
		this.CategoryNameLabel.Location = new Point(327, 10);
		this.CategoryNameLabel.Name = StringTable.elf(1331101850);
		this.CategoryNameLabel.Size = new Size(31, 14);
		this.CategoryNameLabel.TabIndex = 2;
		this.CategoryNameLabel.Text = StringTable.elf(1331059017);
		this.CategoryNameLabel.Visible = false;
		// 
		// CategoryCombo
		// 
		this.CategoryCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.CategoryCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.CategoryCombo.BackColor = Color.White;
		this.CategoryCombo.DataType = default(teldeVex.FieldDataType);
		this.CategoryCombo.FormattingEnabled = true;
		this.CategoryCombo.Label = StringTable.elf(1331101838);
		this.CategoryCombo.Location = new Point(94, 5);
		this.CategoryCombo.Mandatory = false;
		this.CategoryCombo.Name = StringTable.elf(1331102666);
		this.CategoryCombo.ReadOnly = true;
		this.CategoryCombo.SelectedBackColor = Color.LightYellow;
		this.CategoryCombo.Size = new Size(219, 22);
		this.CategoryCombo.TabIndex = 5;
		this.CategoryCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowCategoryList);
		// 
		// categoryLabel
		// 
		this.categoryLabel.BackColor = Color.Transparent;
		this.categoryLabel.Location = new Point(8, 9);
		this.categoryLabel.Name = StringTable.elf(1331046184);
		this.categoryLabel.Size = new Size(70, 14);
		this.categoryLabel.TabIndex = 0;
		this.categoryLabel.Text = StringTable.elf(1331101838);
		this.categoryLabel.UseVisualThemeForBackground = false;
		this.categoryLabel.UseVisualThemeForForeground = false;
		// 
		// GroupPanel
		// 
		this.GroupPanel.Controls.Add(this.GroupNameLabel);
		this.GroupPanel.Controls.Add(this.GroupCodeLabel);
		this.GroupPanel.Controls.Add(this.GroupCombo);
		this.GroupPanel.Controls.Add(this.groupLabel);
		this.GroupPanel.Location = new Point(0, 166);
		this.GroupPanel.Name = StringTable.elf(1330911182);
		this.GroupPanel.Size = new Size(402, 35);
		this.GroupPanel.TabIndex = 2;
		this.GroupPanel.Text = StringTable.elf(1331083455);
		this.GroupPanel.Visible = false;
		// 
		// GroupNameLabel
		// 
		this.GroupNameLabel.AutoSize = true;
		this.GroupNameLabel.Location = new Point(327, 17);
		this.GroupNameLabel.Name = StringTable.elf(1331101946);
		this.GroupNameLabel.Size = new Size(53, 14);
		this.GroupNameLabel.TabIndex = 2;
		this.GroupNameLabel.Text = StringTable.elf(1331059045);
		this.GroupNameLabel.Visible = false;
		// 
		// GroupCodeLabel
		// 
		this.GroupCodeLabel.AutoSize = true;
		this.GroupCodeLabel.Location = new Point(327, 3);
		this.GroupCodeLabel.Name = StringTable.elf(1331101877);
		this.GroupCodeLabel.Size = new Size(31, 14);
		this.GroupCodeLabel.TabIndex = 2;
		this.GroupCodeLabel.Text = StringTable.elf(1331059017);
		this.GroupCodeLabel.Visible = false;
		// 
		// GroupCombo
		// 
		this.GroupCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.GroupCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.GroupCombo.BackColor = Color.White;
		this.GroupCombo.DataType = default(teldeVex.FieldDataType);
		this.GroupCombo.FormattingEnabled = true;
		this.GroupCombo.Label = StringTable.elf(1331102213);
		this.GroupCombo.Location = new Point(94, 5);
		this.GroupCombo.Mandatory = false;
		this.GroupCombo.Name = StringTable.elf(1331102699);
		this.GroupCombo.ReadOnly = true;
		this.GroupCombo.SelectedBackColor = Color.LightYellow;
		this.GroupCombo.Size = new Size(219, 22);
		this.GroupCombo.TabIndex = 6;
		this.GroupCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowGroupList);
		// 
		// groupLabel
		// 
		this.groupLabel.BackColor = Color.Transparent;
		this.groupLabel.Location = new Point(8, 9);
		this.groupLabel.Name = StringTable.elf(1331051163);
		this.groupLabel.Size = new Size(70, 14);
		this.groupLabel.TabIndex = 0;
		this.groupLabel.Text = StringTable.elf(1331102213);
		this.groupLabel.UseVisualThemeForBackground = false;
		this.groupLabel.UseVisualThemeForForeground = false;
		// 
		// ProjectPanel
		// 
		this.ProjectPanel.Controls.Add(this.ProjectCombo);
		this.ProjectPanel.Controls.Add(this.ProjectNameTextBox);
		this.ProjectPanel.Controls.Add(this.ProjectIdLabel);
		this.ProjectPanel.Controls.Add(this.projectLabel);
		this.ProjectPanel.Location = new Point(0, 201);
		this.ProjectPanel.Name = StringTable.elf(1330911195);
		this.ProjectPanel.Size = new Size(402, 35);
		this.ProjectPanel.TabIndex = 5;
		this.ProjectPanel.Text = StringTable.elf(1331083455);
		this.ProjectPanel.Visible = false;
		// 
		// ProjectCombo
		// 
		this.ProjectCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ProjectCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ProjectCombo.BackColor = Color.White;
		this.ProjectCombo.DataType = default(teldeVex.FieldDataType);
		this.ProjectCombo.FormattingEnabled = true;
		this.ProjectCombo.Label = StringTable.elf(1331088707);
		this.ProjectCombo.Location = new Point(94, 6);
		this.ProjectCombo.Mandatory = false;
		this.ProjectCombo.Name = StringTable.elf(1331037898);
		this.ProjectCombo.ReadOnly = true;
		this.ProjectCombo.SelectedBackColor = Color.LightYellow;
		this.ProjectCombo.Size = new Size(66, 22);
		this.ProjectCombo.TabIndex = 8;
		this.ProjectCombo.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.LoadProjectByNumber);
		this.ProjectCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowProjectList);
		// 
		// ProjectNameTextBox
		// 
		this.ProjectNameTextBox.BackColor = Color.White;
		this.ProjectNameTextBox.DataType = default(teldeVex.FieldDataType);
		this.ProjectNameTextBox.FormatString = string.Empty;
		this.ProjectNameTextBox.Label = StringTable.elf(1331088434);
		this.ProjectNameTextBox.Location = new Point(165, 7);
		this.ProjectNameTextBox.Mandatory = false;
		this.ProjectNameTextBox.Name = StringTable.elf(1331037754);
		this.ProjectNameTextBox.ReadOnly = true;
		this.ProjectNameTextBox.SelectedBackColor = Color.LightYellow;
		this.ProjectNameTextBox.Size = new Size(147, 20);
		this.ProjectNameTextBox.TabIndex = 7;
		// 
		// ProjectIdLabel
		// 
		this.ProjectIdLabel.AutoSize = true;
		this.ProjectIdLabel.Location = new Point(327, 4);
		this.ProjectIdLabel.Name = StringTable.elf(1331037764);
		this.ProjectIdLabel.Size = new Size(31, 14);
		this.ProjectIdLabel.TabIndex = 2;
		this.ProjectIdLabel.Text = StringTable.elf(1331059017);
		this.ProjectIdLabel.Visible = false;
		// 
		// projectLabel
		// 
		this.projectLabel.BackColor = Color.Transparent;
		this.projectLabel.Location = new Point(8, 10);
		this.projectLabel.Name = StringTable.elf(1331048033);
		this.projectLabel.Size = new Size(72, 14);
		this.projectLabel.TabIndex = 0;
		this.projectLabel.Text = StringTable.elf(1331088434);
		this.projectLabel.UseVisualThemeForForeground = false;
		// 
		// StockLocationPanel
		// 
		this.StockLocationPanel.Controls.Add(this.StockLocationNameLabel);
		this.StockLocationPanel.Controls.Add(this.stockLocationLabel);
		this.StockLocationPanel.Controls.Add(this.StockLocationCombo);
		this.StockLocationPanel.Location = new Point(0, 236);
		this.StockLocationPanel.Name = StringTable.elf(1330911209);
		this.StockLocationPanel.Size = new Size(402, 35);
		this.StockLocationPanel.TabIndex = 7;
		this.StockLocationPanel.Text = StringTable.elf(1331083455);
		this.StockLocationPanel.Visible = false;
		// 
		// StockLocationNameLabel
		// 
		this.StockLocationNameLabel.AutoSize = true;
		this.StockLocationNameLabel.Location = new Point(327, 18);
		this.StockLocationNameLabel.Name = StringTable.elf(1331059657);
		this.StockLocationNameLabel.Size = new Size(31, 14);
		this.StockLocationNameLabel.TabIndex = 2;
		this.StockLocationNameLabel.Text = StringTable.elf(1331059017);
		this.StockLocationNameLabel.Visible = false;
		// 
		// stockLocationLabel
		// 
		this.stockLocationLabel.BackColor = Color.Transparent;
		this.stockLocationLabel.Location = new Point(8, 10);
		this.stockLocationLabel.Name = StringTable.elf(1331048005);
		this.stockLocationLabel.Size = new Size(72, 14);
		this.stockLocationLabel.TabIndex = 0;
		this.stockLocationLabel.Text = StringTable.elf(1331129612);
		this.stockLocationLabel.UseVisualThemeForForeground = false;
		// 
		// StockLocationCombo
		// 
		this.StockLocationCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.StockLocationCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.StockLocationCombo.BackColor = Color.White;
		this.StockLocationCombo.DataType = default(teldeVex.FieldDataType);
		this.StockLocationCombo.FormattingEnabled = true;
		this.StockLocationCombo.Label = StringTable.elf(1331129612);
		this.StockLocationCombo.Location = new Point(94, 6);
		this.StockLocationCombo.Mandatory = false;
		this.StockLocationCombo.Name = StringTable.elf(1331129624);
		this.StockLocationCombo.ReadOnly = true;
		this.StockLocationCombo.SelectedBackColor = Color.LightYellow;
		this.StockLocationCombo.Size = new Size(219, 22);
		this.StockLocationCombo.TabIndex = 6;
		this.StockLocationCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowStockLocationList);
		// 
		// AccountPanel
		// 
		this.AccountPanel.Controls.Add(this.AccountIdLabel);
		this.AccountPanel.Controls.Add(this.AccountCodeLabel);
		this.AccountPanel.Controls.Add(this.AccountCombo);
		this.AccountPanel.Controls.Add(this.accountLabel);
		this.AccountPanel.Location = new Point(0, 271);
		this.AccountPanel.Name = StringTable.elf(1330911228);
		this.AccountPanel.Size = new Size(402, 37);
		this.AccountPanel.TabIndex = 9;
		this.AccountPanel.Text = StringTable.elf(1331083455);
		this.AccountPanel.Visible = false;
		// 
		// AccountIdLabel
		// 
		this.AccountIdLabel.AutoSize = true;
		this.AccountIdLabel.Location = new Point(327, 20);
		this.AccountIdLabel.Name = StringTable.elf(1330910729);
		this.AccountIdLabel.Size = new Size(31, 14);
		this.AccountIdLabel.TabIndex = 2;
		this.AccountIdLabel.Text = StringTable.elf(1331059017);
		this.AccountIdLabel.Visible = false;
		// 
		// AccountCodeLabel
		// 
		this.AccountCodeLabel.AutoSize = true;
		this.AccountCodeLabel.Location = new Point(327, 6);
		this.AccountCodeLabel.Name = StringTable.elf(1330910745);
		this.AccountCodeLabel.Size = new Size(31, 14);
		this.AccountCodeLabel.TabIndex = 2;
		this.AccountCodeLabel.Text = StringTable.elf(1331059017);
		this.AccountCodeLabel.Visible = false;
		// 
		// AccountCombo
		// 
		this.AccountCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.AccountCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.AccountCombo.BackColor = Color.White;
		this.AccountCombo.DataType = default(teldeVex.FieldDataType);
		this.AccountCombo.FormattingEnabled = true;
		this.AccountCombo.Label = StringTable.elf(1331060269);
		this.AccountCombo.Location = new Point(94, 7);
		this.AccountCombo.Mandatory = false;
		this.AccountCombo.Name = StringTable.elf(1330910763);
		this.AccountCombo.ReadOnly = true;
		this.AccountCombo.SelectedBackColor = Color.LightYellow;
		this.AccountCombo.Size = new Size(188, 22);
		this.AccountCombo.TabIndex = 4;
		this.AccountCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowAccountList);
		// 
		// accountLabel
		// 
		this.accountLabel.BackColor = Color.Transparent;
		this.accountLabel.Location = new Point(8, 11);
		this.accountLabel.Name = StringTable.elf(1331044050);
		this.accountLabel.Size = new Size(81, 14);
		this.accountLabel.TabIndex = 0;
		this.accountLabel.Text = StringTable.elf(1331060269);
		this.accountLabel.UseVisualThemeForForeground = false;
		// 
		// BankAccountPanel
		// 
		this.BankAccountPanel.Controls.Add(this.BankAccountCodeLabel);
		this.BankAccountPanel.Controls.Add(this.BankAccountIdLabel);
		this.BankAccountPanel.Controls.Add(this.BankAccountCombo);
		this.BankAccountPanel.Controls.Add(this.bankAccountLabel);
		this.BankAccountPanel.Location = new Point(0, 308);
		this.BankAccountPanel.Name = StringTable.elf(1330910778);
		this.BankAccountPanel.Size = new Size(402, 37);
		this.BankAccountPanel.TabIndex = 9;
		this.BankAccountPanel.Text = StringTable.elf(1331083455);
		this.BankAccountPanel.Visible = false;
		// 
		// BankAccountCodeLabel
		// 
		this.BankAccountCodeLabel.AutoSize = true;
		this.BankAccountCodeLabel.Location = new Point(327, 20);
		this.BankAccountCodeLabel.Name = StringTable.elf(1330910789);
		this.BankAccountCodeLabel.Size = new Size(31, 14);
		this.BankAccountCodeLabel.TabIndex = 2;
		this.BankAccountCodeLabel.Text = StringTable.elf(1331059017);
		this.BankAccountCodeLabel.Visible = false;
		// 
		// BankAccountIdLabel
		// 
		this.BankAccountIdLabel.AutoSize = true;
		this.BankAccountIdLabel.Location = new Point(327, 6);
		this.BankAccountIdLabel.Name = StringTable.elf(1330910807);
		this.BankAccountIdLabel.Size = new Size(31, 14);
		this.BankAccountIdLabel.TabIndex = 2;
		this.BankAccountIdLabel.Text = StringTable.elf(1331059017);
		this.BankAccountIdLabel.Visible = false;
		// 
		// BankAccountCombo
		// 
		this.BankAccountCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.BankAccountCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.BankAccountCombo.BackColor = Color.White;
		this.BankAccountCombo.DataType = default(teldeVex.FieldDataType);
		this.BankAccountCombo.FormattingEnabled = true;
		this.BankAccountCombo.Label = StringTable.elf(1331065389);
		this.BankAccountCombo.Location = new Point(94, 7);
		this.BankAccountCombo.Mandatory = false;
		this.BankAccountCombo.Name = StringTable.elf(1330910823);
		this.BankAccountCombo.ReadOnly = true;
		this.BankAccountCombo.SelectedBackColor = Color.LightYellow;
		this.BankAccountCombo.Size = new Size(188, 22);
		this.BankAccountCombo.TabIndex = 4;
		this.BankAccountCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowBankAccountList);
		// 
		// bankAccountLabel
		// 
		this.bankAccountLabel.BackColor = Color.Transparent;
		this.bankAccountLabel.Location = new Point(8, 11);
		this.bankAccountLabel.Name = StringTable.elf(1331044065);
		this.bankAccountLabel.Size = new Size(81, 14);
		this.bankAccountLabel.TabIndex = 0;
		this.bankAccountLabel.Text = StringTable.elf(1331065389);
		this.bankAccountLabel.UseVisualThemeForForeground = false;
		// 
		// ItemFilterPanel
		// 
		this.ItemFilterPanel.Controls.Add(this.ItemFilterNameLabel);
		this.ItemFilterPanel.Controls.Add(this.ItemFilterCombo);
		this.ItemFilterPanel.Controls.Add(this.itemFilterLabel);
		this.ItemFilterPanel.Location = new Point(0, 345);
		this.ItemFilterPanel.Name = StringTable.elf(1330910833);
		this.ItemFilterPanel.Size = new Size(402, 35);
		this.ItemFilterPanel.TabIndex = 9;
		this.ItemFilterPanel.Text = StringTable.elf(1331083455);
		this.ItemFilterPanel.Visible = false;
		// 
		// ItemFilterNameLabel
		// 
		this.ItemFilterNameLabel.AutoSize = true;
		this.ItemFilterNameLabel.Location = new Point(327, 10);
		this.ItemFilterNameLabel.Name = StringTable.elf(1330910854);
		this.ItemFilterNameLabel.Size = new Size(31, 14);
		this.ItemFilterNameLabel.TabIndex = 2;
		this.ItemFilterNameLabel.Text = StringTable.elf(1331059017);
		this.ItemFilterNameLabel.Visible = false;
		// 
		// ItemFilterCombo
		// 
		this.ItemFilterCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ItemFilterCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ItemFilterCombo.BackColor = Color.White;
		this.ItemFilterCombo.DataType = default(teldeVex.FieldDataType);
		this.ItemFilterCombo.FormattingEnabled = true;
		this.ItemFilterCombo.Label = StringTable.elf(1330910865);
		this.ItemFilterCombo.Location = new Point(94, 6);
		this.ItemFilterCombo.Mandatory = false;
		this.ItemFilterCombo.Name = StringTable.elf(1330910908);
		this.ItemFilterCombo.ReadOnly = true;
		this.ItemFilterCombo.SelectedBackColor = Color.LightYellow;
		this.ItemFilterCombo.Size = new Size(188, 22);
		this.ItemFilterCombo.TabIndex = 4;
		this.ItemFilterCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowProductionItemList);
		// 
		// itemFilterLabel
		// 
		this.itemFilterLabel.BackColor = Color.Transparent;
		this.itemFilterLabel.Location = new Point(8, 10);
		this.itemFilterLabel.Name = StringTable.elf(1331046780);
		this.itemFilterLabel.Size = new Size(81, 14);
		this.itemFilterLabel.TabIndex = 0;
		this.itemFilterLabel.Text = StringTable.elf(1330910865);
		this.itemFilterLabel.UseVisualThemeForForeground = false;
		// 
		// BomPanel
		// 
		this.BomPanel.Controls.Add(this.BomCodeLabel);
		this.BomPanel.Controls.Add(this.bomLabel);
		this.BomPanel.Controls.Add(this.BomCombo);
		this.BomPanel.Location = new Point(0, 380);
		this.BomPanel.Name = StringTable.elf(1330910921);
		this.BomPanel.Size = new Size(402, 35);
		this.BomPanel.TabIndex = 8;
		this.BomPanel.Text = StringTable.elf(1331083455);
		this.BomPanel.Visible = false;
		// 
		// BomCodeLabel
		// 
		this.BomCodeLabel.AutoSize = true;
		this.BomCodeLabel.Location = new Point(327, 14);
		this.BomCodeLabel.Name = StringTable.elf(1331135963);
		this.BomCodeLabel.Size = new Size(31, 14);
		this.BomCodeLabel.TabIndex = 2;
		this.BomCodeLabel.Text = StringTable.elf(1331059017);
		this.BomCodeLabel.Visible = false;
		// 
		// bomLabel
		// 
		this.bomLabel.BackColor = Color.Transparent;
		this.bomLabel.Location = new Point(8, 10);
		this.bomLabel.Name = StringTable.elf(1331048086);
		this.bomLabel.Size = new Size(69, 14);
		this.bomLabel.TabIndex = 0;
		this.bomLabel.Text = StringTable.elf(1330910942);
		this.bomLabel.UseVisualThemeForForeground = false;
		// 
		// BomCombo
		// 
		this.BomCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.BomCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.BomCombo.BackColor = Color.White;
		this.BomCombo.DataType = default(teldeVex.FieldDataType);
		this.BomCombo.FormattingEnabled = true;
		this.BomCombo.Label = StringTable.elf(1331059481);
		this.BomCombo.Location = new Point(94, 6);
		this.BomCombo.Mandatory = false;
		this.BomCombo.Name = StringTable.elf(1331059464);
		this.BomCombo.ReadOnly = false;
		this.BomCombo.SelectedBackColor = Color.LightYellow;
		this.BomCombo.Size = new Size(121, 22);
		this.BomCombo.TabIndex = 6;
		this.BomCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowBomList);
		// 
		// SupplierPanel
		// 
		this.SupplierPanel.Controls.Add(this.SupplierNameLabel);
		this.SupplierPanel.Controls.Add(this.SupplierCombo);
		this.SupplierPanel.Controls.Add(this.SupplierLabel);
		this.SupplierPanel.Location = new Point(0, 415);
		this.SupplierPanel.Name = StringTable.elf(1330910956);
		this.SupplierPanel.Size = new Size(402, 32);
		this.SupplierPanel.TabIndex = 9;
		this.SupplierPanel.Text = StringTable.elf(1331083455);
		this.SupplierPanel.Visible = false;
		// 
		// SupplierNameLabel
		// 
		this.SupplierNameLabel.AutoSize = true;
		this.SupplierNameLabel.Location = new Point(327, 6);
		this.SupplierNameLabel.Name = StringTable.elf(1331103480);
		this.SupplierNameLabel.Size = new Size(31, 14);
		this.SupplierNameLabel.TabIndex = 2;
		this.SupplierNameLabel.Text = StringTable.elf(1331059017);
		this.SupplierNameLabel.Visible = false;
		// 
		// SupplierCombo
		// 
		this.SupplierCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.SupplierCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.SupplierCombo.BackColor = Color.White;
		this.SupplierCombo.DataType = default(teldeVex.FieldDataType);
		this.SupplierCombo.FormattingEnabled = true;
		this.SupplierCombo.Label = StringTable.elf(1331097604);
		this.SupplierCombo.Location = new Point(94, 5);
		this.SupplierCombo.Mandatory = false;
		this.SupplierCombo.Name = StringTable.elf(1331101960);
		this.SupplierCombo.ReadOnly = true;
		this.SupplierCombo.SelectedBackColor = Color.LightYellow;
		this.SupplierCombo.Size = new Size(188, 22);
		this.SupplierCombo.TabIndex = 4;
		this.SupplierCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowSupplierList);
		// 
		// SupplierLabel
		// 
		this.SupplierLabel.BackColor = Color.Transparent;
		this.SupplierLabel.Location = new Point(8, 9);
		this.SupplierLabel.Name = StringTable.elf(1330910974);
		this.SupplierLabel.Size = new Size(85, 14);
		this.SupplierLabel.TabIndex = 0;
		this.SupplierLabel.Text = StringTable.elf(1331097604);
		this.SupplierLabel.UseVisualThemeForBackground = false;
		this.SupplierLabel.UseVisualThemeForForeground = false;
		// 
		// CustomerPanel
		// 
		this.CustomerPanel.Controls.Add(this.CustomerNameLabel);
		this.CustomerPanel.Controls.Add(this.CustomerCombo);
		this.CustomerPanel.Controls.Add(this.CustomerLabel);
		this.CustomerPanel.Location = new Point(0, 447);
		this.CustomerPanel.Name = StringTable.elf(1330909452);
		this.CustomerPanel.Size = new Size(402, 32);
		this.CustomerPanel.TabIndex = 9;
		this.CustomerPanel.Text = StringTable.elf(1331083455);
		this.CustomerPanel.Visible = false;
		// 
		// CustomerNameLabel
		// 
		this.CustomerNameLabel.AutoSize = true;
		this.CustomerNameLabel.Location = new Point(327, 6);
		this.CustomerNameLabel.Name = StringTable.elf(1331061096);
		this.CustomerNameLabel.Size = new Size(31, 14);
		this.CustomerNameLabel.TabIndex = 2;
		this.CustomerNameLabel.Text = StringTable.elf(1331059017);
		this.CustomerNameLabel.Visible = false;
		// 
		// CustomerCombo
		// 
		this.CustomerCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.CustomerCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.CustomerCombo.BackColor = Color.White;
		this.CustomerCombo.DataType = default(teldeVex.FieldDataType);
		this.CustomerCombo.FormattingEnabled = true;
		this.CustomerCombo.Label = StringTable.elf(1331046387);
		this.CustomerCombo.Location = new Point(94, 5);
		this.CustomerCombo.Mandatory = false;
		this.CustomerCombo.Name = StringTable.elf(1331037808);
		this.CustomerCombo.ReadOnly = true;
		this.CustomerCombo.SelectedBackColor = Color.LightYellow;
		this.CustomerCombo.Size = new Size(188, 22);
		this.CustomerCombo.TabIndex = 4;
		this.CustomerCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowCustomerList);
		// 
		// CustomerLabel
		// 
		this.CustomerLabel.BackColor = Color.Transparent;
		this.CustomerLabel.Location = new Point(8, 9);
		this.CustomerLabel.Name = StringTable.elf(1331044045);
		this.CustomerLabel.Size = new Size(85, 14);
		this.CustomerLabel.TabIndex = 0;
		this.CustomerLabel.Text = StringTable.elf(1331061021);
		this.CustomerLabel.UseVisualThemeForBackground = false;
		this.CustomerLabel.UseVisualThemeForForeground = false;
		// 
		// StatusPanel
		// 
		this.StatusPanel.Controls.Add(this.StatusCombo);
		this.StatusPanel.Controls.Add(this.statusLabel);
		this.StatusPanel.Location = new Point(0, 479);
		this.StatusPanel.Name = StringTable.elf(1330909470);
		this.StatusPanel.Size = new Size(402, 34);
		this.StatusPanel.TabIndex = 9;
		this.StatusPanel.Text = StringTable.elf(1331083455);
		this.StatusPanel.Visible = false;
		// 
		// StatusCombo
		// 
		this.StatusCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.StatusCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.StatusCombo.BackColor = Color.White;
		this.StatusCombo.DataType = default(teldeVex.FieldDataType);
		this.StatusCombo.FormattingEnabled = true;
		this.StatusCombo.Items.AddRange(new object[] {
			StringTable.elf(1330919638),
			StringTable.elf(1330919664),
			StringTable.elf(1330920024),
			StringTable.elf(1331104845)});
		this.StatusCombo.Label = StringTable.elf(1330920999);
		this.StatusCombo.Location = new Point(94, 6);
		this.StatusCombo.Mandatory = false;
		this.StatusCombo.Name = StringTable.elf(1330921128);
		this.StatusCombo.ReadOnly = true;
		this.StatusCombo.SelectedBackColor = Color.LightYellow;
		this.StatusCombo.Size = new Size(105, 22);
		this.StatusCombo.TabIndex = 3;
		// 
		// statusLabel
		// 
		this.statusLabel.BackColor = Color.Transparent;
		this.statusLabel.Location = new Point(8, 10);
		this.statusLabel.Name = StringTable.elf(1331043984);
		this.statusLabel.Size = new Size(81, 14);
		this.statusLabel.TabIndex = 0;
		this.statusLabel.Text = StringTable.elf(1330920999);
		this.statusLabel.UseVisualThemeForBackground = false;
		this.statusLabel.UseVisualThemeForForeground = false;
		// 
		// TypePanel
		// 
		this.TypePanel.Controls.Add(this.TypeCombo);
		this.TypePanel.Controls.Add(this.typeLabel);
		this.TypePanel.Location = new Point(0, 513);
		this.TypePanel.Name = StringTable.elf(1330909486);
		this.TypePanel.Size = new Size(402, 35);
		this.TypePanel.TabIndex = 9;
		this.TypePanel.Text = StringTable.elf(1331083455);
		this.TypePanel.Visible = false;
		// 
		// TypeCombo
		// 
		this.TypeCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.TypeCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.TypeCombo.BackColor = Color.White;
		this.TypeCombo.DataType = default(teldeVex.FieldDataType);
		this.TypeCombo.FormattingEnabled = true;
		this.TypeCombo.Items.AddRange(new object[] {
			StringTable.elf(1331064211),
			StringTable.elf(1331064222),
			StringTable.elf(1331104845)});
		this.TypeCombo.Label = StringTable.elf(1330921010);
		this.TypeCombo.Location = new Point(94, 7);
		this.TypeCombo.Mandatory = false;
		this.TypeCombo.Name = StringTable.elf(1330909499);
		this.TypeCombo.ReadOnly = true;
		this.TypeCombo.SelectedBackColor = Color.LightYellow;
		this.TypeCombo.Size = new Size(93, 22);
		this.TypeCombo.TabIndex = 3;
		// 
		// typeLabel
		// 
		this.typeLabel.BackColor = Color.Transparent;
		this.typeLabel.Location = new Point(8, 11);
		this.typeLabel.Name = StringTable.elf(1331043958);
		this.typeLabel.Size = new Size(75, 14);
		this.typeLabel.TabIndex = 0;
		this.typeLabel.Text = StringTable.elf(1330921010);
		this.typeLabel.UseVisualThemeForForeground = false;
		// 
		// OptionsPanel
		// 
		this.OptionsPanel.Controls.Add(this.OptionCombo);
		this.OptionsPanel.Controls.Add(this.ViewCombo);
		this.OptionsPanel.Controls.Add(this.optionLabel);
		this.OptionsPanel.Controls.Add(this.viewLabel);
		this.OptionsPanel.Location = new Point(0, 548);
		this.OptionsPanel.Name = StringTable.elf(1330909508);
		this.OptionsPanel.Size = new Size(402, 34);
		this.OptionsPanel.TabIndex = 9;
		this.OptionsPanel.Text = StringTable.elf(1331083455);
		this.OptionsPanel.Visible = false;
		// 
		// OptionCombo
		// 
		this.OptionCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.OptionCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.OptionCombo.BackColor = Color.White;
		this.OptionCombo.DataType = default(teldeVex.FieldDataType);
		this.OptionCombo.FormattingEnabled = true;
		this.OptionCombo.Items.AddRange(new object[] {
			StringTable.elf(1331064211),
			StringTable.elf(1331064222),
			StringTable.elf(1331104845)});
		this.OptionCombo.Label = StringTable.elf(1331048113);
		this.OptionCombo.Location = new Point(284, 6);
		this.OptionCombo.Mandatory = false;
		this.OptionCombo.Name = StringTable.elf(1331093900);
		this.OptionCombo.ReadOnly = true;
		this.OptionCombo.SelectedBackColor = Color.LightYellow;
		this.OptionCombo.Size = new Size(93, 22);
		this.OptionCombo.TabIndex = 3;
		// 
		// ViewCombo
		// 
		this.ViewCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ViewCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ViewCombo.BackColor = Color.White;
		this.ViewCombo.DataType = default(teldeVex.FieldDataType);
		this.ViewCombo.FormattingEnabled = true;
		this.ViewCombo.Items.AddRange(new object[] {
			StringTable.elf(1331061128),
			StringTable.elf(1330909527),
			StringTable.elf(1331061181),
			StringTable.elf(1331104845)});
		this.ViewCombo.Label = StringTable.elf(1331062512);
		this.ViewCombo.Location = new Point(94, 6);
		this.ViewCombo.Mandatory = false;
		this.ViewCombo.Name = StringTable.elf(1331061189);
		this.ViewCombo.ReadOnly = true;
		this.ViewCombo.SelectedBackColor = Color.LightYellow;
		this.ViewCombo.Size = new Size(142, 22);
		this.ViewCombo.TabIndex = 3;
		// 
		// optionLabel
		// 
		this.optionLabel.BackColor = Color.Transparent;
		this.optionLabel.Location = new Point(241, 10);
		this.optionLabel.Name = StringTable.elf(1331043179);
		this.optionLabel.Size = new Size(36, 14);
		this.optionLabel.TabIndex = 0;
		this.optionLabel.Text = StringTable.elf(1331048113);
		this.optionLabel.UseVisualThemeForForeground = false;
		// 
		// viewLabel
		// 
		this.viewLabel.BackColor = Color.Transparent;
		this.viewLabel.Location = new Point(8, 10);
		this.viewLabel.Name = StringTable.elf(1331066373);
		this.viewLabel.Size = new Size(81, 14);
		this.viewLabel.TabIndex = 0;
		this.viewLabel.Text = StringTable.elf(1331062512);
		this.viewLabel.UseVisualThemeForBackground = false;
		this.viewLabel.UseVisualThemeForForeground = false;
		// 
		// ContactGroupPanel
		// 
		this.ContactGroupPanel.Controls.Add(this.ContactGroupCodeLabel);
		this.ContactGroupPanel.Controls.Add(this.ContactGroupCombo);
		this.ContactGroupPanel.Controls.Add(this.contactGroupLabel);
		this.ContactGroupPanel.Location = new Point(0, 582);
		this.ContactGroupPanel.Name = StringTable.elf(1330909557);
		this.ContactGroupPanel.Size = new Size(402, 36);
		this.ContactGroupPanel.TabIndex = 10;
		this.ContactGroupPanel.Text = StringTable.elf(1331083455);
		this.ContactGroupPanel.Visible = false;
		// 
		// ContactGroupCodeLabel
		// 
		this.ContactGroupCodeLabel.AutoSize = true;
		this.ContactGroupCodeLabel.Location = new Point(319, 8);
		this.ContactGroupCodeLabel.Name = StringTable.elf(1331080637);
		this.ContactGroupCodeLabel.Size = new Size(31, 14);
		this.ContactGroupCodeLabel.TabIndex = 2;
		this.ContactGroupCodeLabel.Text = StringTable.elf(1331059017);
		this.ContactGroupCodeLabel.Visible = false;
		// 
		// ContactGroupCombo
		// 
		this.ContactGroupCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ContactGroupCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ContactGroupCombo.BackColor = Color.White;
		this.ContactGroupCombo.DataType = default(teldeVex.FieldDataType);
		this.ContactGroupCombo.FormattingEnabled = true;
		this.ContactGroupCombo.Label = StringTable.elf(1331079564);
		this.ContactGroupCombo.Location = new Point(94, 6);
		this.ContactGroupCombo.Mandatory = false;
		this.ContactGroupCombo.Name = StringTable.elf(1331080621);
		this.ContactGroupCombo.ReadOnly = true;
		this.ContactGroupCombo.SelectedBackColor = Color.LightYellow;
		this.ContactGroupCombo.Size = new Size(148, 22);
		this.ContactGroupCombo.TabIndex = 4;
		this.ContactGroupCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowContactGroupList);
		// 
		// contactGroupLabel
		// 
		this.contactGroupLabel.BackColor = Color.Transparent;
		this.contactGroupLabel.Location = new Point(8, 10);
		this.contactGroupLabel.Name = StringTable.elf(1331065992);
		this.contactGroupLabel.Size = new Size(81, 14);
		this.contactGroupLabel.TabIndex = 0;
		this.contactGroupLabel.Text = StringTable.elf(1331092641);
		this.contactGroupLabel.UseVisualThemeForBackground = false;
		this.contactGroupLabel.UseVisualThemeForForeground = false;
		// 
		// ModePanel
		// 
		this.ModePanel.Controls.Add(this.ModeNameLabel);
		this.ModePanel.Controls.Add(this.ModeCombo);
		this.ModePanel.Controls.Add(this.modeLabel);
		this.ModePanel.Location = new Point(0, 618);
		this.ModePanel.Name = StringTable.elf(1330909571);
		this.ModePanel.Size = new Size(402, 36);
		this.ModePanel.TabIndex = 11;
		this.ModePanel.Text = StringTable.elf(1331083455);
		this.ModePanel.Visible = false;
		// 
		// ModeNameLabel
		// 
		this.ModeNameLabel.AutoSize = true;
		this.ModeNameLabel.Location = new Point(319, 14);
		this.ModeNameLabel.Name = StringTable.elf(1331075886);
		this.ModeNameLabel.Size = new Size(31, 14);
		this.ModeNameLabel.TabIndex = 2;
		this.ModeNameLabel.Text = StringTable.elf(1331059017);
		this.ModeNameLabel.Visible = false;
		// 
		// ModeCombo
		// 
		this.ModeCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.ModeCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.ModeCombo.BackColor = Color.White;
		this.ModeCombo.DataType = default(teldeVex.FieldDataType);
		this.ModeCombo.FormattingEnabled = true;
		this.ModeCombo.Items.AddRange(new object[] {
			StringTable.elf(1331046387),
			StringTable.elf(1331076630),
			"Cash",
			StringTable.elf(1331076711)});
		this.ModeCombo.Label = StringTable.elf(1331075208);
		this.ModeCombo.Location = new Point(94, 6);
		this.ModeCombo.Mandatory = false;
		this.ModeCombo.Name = StringTable.elf(1331075914);
		this.ModeCombo.ReadOnly = true;
		this.ModeCombo.SelectedBackColor = Color.LightYellow;
		this.ModeCombo.Size = new Size(148, 22);
		this.ModeCombo.TabIndex = 3;
		// 
		// modeLabel
		// 
		this.modeLabel.BackColor = Color.Transparent;
		this.modeLabel.Location = new Point(8, 10);
		this.modeLabel.Name = StringTable.elf(1331065883);
		this.modeLabel.Size = new Size(81, 14);
		this.modeLabel.TabIndex = 0;
		this.modeLabel.Text = StringTable.elf(1330909614);
		this.modeLabel.UseVisualThemeForBackground = false;
		this.modeLabel.UseVisualThemeForForeground = false;
		// 
		// SubcontractPanel
		// 
		this.SubcontractPanel.Controls.Add(this.SubcontractCodeLabel);
		this.SubcontractPanel.Controls.Add(this.SubcontractCombo);
		this.SubcontractPanel.Controls.Add(this.subcontractLabel);
		this.SubcontractPanel.Location = new Point(0, 654);
		this.SubcontractPanel.Name = StringTable.elf(1330909626);
		this.SubcontractPanel.Size = new Size(402, 36);
		this.SubcontractPanel.TabIndex = 11;
		this.SubcontractPanel.Text = StringTable.elf(1331083455);
		this.SubcontractPanel.Visible = false;
		// 
		// SubcontractCodeLabel
		// 
		this.SubcontractCodeLabel.AutoSize = true;
		this.SubcontractCodeLabel.Location = new Point(319, 14);
		this.SubcontractCodeLabel.Name = StringTable.elf(1330921459);
		this.SubcontractCodeLabel.Size = new Size(31, 14);
		this.SubcontractCodeLabel.TabIndex = 2;
		this.SubcontractCodeLabel.Text = StringTable.elf(1331059017);
		this.SubcontractCodeLabel.Visible = false;
		// 
		// SubcontractCombo
		// 
		this.SubcontractCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.SubcontractCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.SubcontractCombo.BackColor = Color.White;
		this.SubcontractCombo.DataType = default(teldeVex.FieldDataType);
		this.SubcontractCombo.FormattingEnabled = true;
		this.SubcontractCombo.Label = StringTable.elf(1331088893);
		this.SubcontractCombo.Location = new Point(94, 6);
		this.SubcontractCombo.Mandatory = false;
		this.SubcontractCombo.Name = StringTable.elf(1331088422);
		this.SubcontractCombo.ReadOnly = true;
		this.SubcontractCombo.SelectedBackColor = Color.LightYellow;
		this.SubcontractCombo.Size = new Size(148, 22);
		this.SubcontractCombo.TabIndex = 4;
		this.SubcontractCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowSubcontractList);
		// 
		// subcontractLabel
		// 
		this.subcontractLabel.BackColor = Color.Transparent;
		this.subcontractLabel.Location = new Point(8, 10);
		this.subcontractLabel.Name = StringTable.elf(1331065261);
		this.subcontractLabel.Size = new Size(81, 14);
		this.subcontractLabel.TabIndex = 0;
		this.subcontractLabel.Text = StringTable.elf(1331088893);
		this.subcontractLabel.UseVisualThemeForBackground = false;
		this.subcontractLabel.UseVisualThemeForForeground = false;
		// 
		// DesignationPanel
		// 
		this.DesignationPanel.Controls.Add(this.DesignationIdLabel);
		this.DesignationPanel.Controls.Add(this.DesignationCombo);
		this.DesignationPanel.Controls.Add(this.designationLabel);
		this.DesignationPanel.Location = new Point(0, 690);
		this.DesignationPanel.Name = StringTable.elf(1330909633);
		this.DesignationPanel.Size = new Size(402, 34);
		this.DesignationPanel.TabIndex = 14;
		this.DesignationPanel.Text = StringTable.elf(1331083455);
		this.DesignationPanel.Visible = false;
		// 
		// DesignationIdLabel
		// 
		this.DesignationIdLabel.AutoSize = true;
		this.DesignationIdLabel.Location = new Point(319, 14);
		this.DesignationIdLabel.Name = StringTable.elf(1331091577);
		this.DesignationIdLabel.Size = new Size(31, 14);
		this.DesignationIdLabel.TabIndex = 4;
		this.DesignationIdLabel.Text = StringTable.elf(1331059017);
		this.DesignationIdLabel.Visible = false;
		// 
		// DesignationCombo
		// 
		this.DesignationCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.DesignationCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.DesignationCombo.BackColor = Color.White;
		this.DesignationCombo.DataType = default(teldeVex.FieldDataType);
		this.DesignationCombo.FormattingEnabled = true;
		this.DesignationCombo.Label = StringTable.elf(1331095604);
		this.DesignationCombo.Location = new Point(94, 6);
		this.DesignationCombo.Mandatory = false;
		this.DesignationCombo.Name = StringTable.elf(1331095622);
		this.DesignationCombo.ReadOnly = true;
		this.DesignationCombo.SelectedBackColor = Color.LightYellow;
		this.DesignationCombo.Size = new Size(165, 22);
		this.DesignationCombo.TabIndex = 3;
		this.DesignationCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowDesignationList);
		// 
		// designationLabel
		// 
		this.designationLabel.BackColor = Color.Transparent;
		this.designationLabel.Location = new Point(8, 14);
		this.designationLabel.Name = StringTable.elf(1331066361);
		this.designationLabel.Size = new Size(81, 14);
		this.designationLabel.TabIndex = 1;
		this.designationLabel.Text = StringTable.elf(1331095604);
		this.designationLabel.UseVisualThemeForBackground = false;
		this.designationLabel.UseVisualThemeForForeground = false;
		// 
		// PriorityPanel
		// 
		this.PriorityPanel.Controls.Add(this.PriorityCombo);
		this.PriorityPanel.Controls.Add(this.priorityLabel);
		this.PriorityPanel.Location = new Point(0, 724);
		this.PriorityPanel.Name = StringTable.elf(1330909676);
		this.PriorityPanel.Size = new Size(401, 34);
		this.PriorityPanel.TabIndex = 16;
		this.PriorityPanel.Text = StringTable.elf(1331083455);
		this.PriorityPanel.Visible = false;
		// 
		// PriorityCombo
		// 
		this.PriorityCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.PriorityCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.PriorityCombo.BackColor = Color.White;
		this.PriorityCombo.DataType = default(teldeVex.FieldDataType);
		this.PriorityCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.PriorityCombo.FormattingEnabled = true;
		this.PriorityCombo.Items.AddRange(new object[] {
			StringTable.elf(1331070295),
			StringTable.elf(1331070315),
			StringTable.elf(1331070331),
			StringTable.elf(1331104845)});
		this.PriorityCombo.Label = null;
		this.PriorityCombo.Location = new Point(94, 9);
		this.PriorityCombo.Mandatory = false;
		this.PriorityCombo.Name = StringTable.elf(1330909694);
		this.PriorityCombo.ReadOnly = false;
		this.PriorityCombo.SelectedBackColor = Color.LightYellow;
		this.PriorityCombo.Size = new Size(121, 22);
		this.PriorityCombo.TabIndex = 3;
		// 
		// priorityLabel
		// 
		this.priorityLabel.Location = new Point(8, 13);
		this.priorityLabel.Name = StringTable.elf(1331065929);
		this.priorityLabel.Size = new Size(48, 14);
		this.priorityLabel.TabIndex = 3;
		this.priorityLabel.Text = StringTable.elf(1331100240);
		this.priorityLabel.UseVisualThemeForForeground = false;
		// 
		// EmployeePanel
		// 
		this.EmployeePanel.Controls.Add(this.EmployeeNameLabel);
		this.EmployeePanel.Controls.Add(this.EmployeeCombo);
		this.EmployeePanel.Controls.Add(this.employeeLabel);
		this.EmployeePanel.Location = new Point(0, 758);
		this.EmployeePanel.Name = StringTable.elf(1330909192);
		this.EmployeePanel.Size = new Size(401, 34);
		this.EmployeePanel.TabIndex = 17;
		this.EmployeePanel.Text = StringTable.elf(1331083455);
		this.EmployeePanel.Visible = false;
		// 
		// EmployeeNameLabel
		// 
		this.EmployeeNameLabel.AutoSize = true;
		this.EmployeeNameLabel.Location = new Point(306, 9);
		this.EmployeeNameLabel.Name = StringTable.elf(1331147094);
		this.EmployeeNameLabel.Size = new Size(31, 14);
		this.EmployeeNameLabel.TabIndex = 2;
		this.EmployeeNameLabel.Text = StringTable.elf(1331059017);
		this.EmployeeNameLabel.Visible = false;
		// 
		// EmployeeCombo
		// 
		this.EmployeeCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.EmployeeCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.EmployeeCombo.BackColor = Color.White;
		this.EmployeeCombo.DataType = default(teldeVex.FieldDataType);
		this.EmployeeCombo.FormattingEnabled = true;
		this.EmployeeCombo.Label = StringTable.elf(1331099008);
		this.EmployeeCombo.Location = new Point(94, 6);
		this.EmployeeCombo.Mandatory = false;
		this.EmployeeCombo.Name = StringTable.elf(1331086456);
		this.EmployeeCombo.ReadOnly = true;
		this.EmployeeCombo.SelectedBackColor = Color.LightYellow;
		this.EmployeeCombo.Size = new Size(185, 22);
		this.EmployeeCombo.TabIndex = 1;
		this.EmployeeCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.ShowEmployeeList);
		// 
		// employeeLabel
		// 
		this.employeeLabel.Location = new Point(8, 11);
		this.employeeLabel.Name = StringTable.elf(1331093989);
		this.employeeLabel.Size = new Size(77, 14);
		this.employeeLabel.TabIndex = 0;
		this.employeeLabel.Text = StringTable.elf(1331099008);
		this.employeeLabel.UseVisualThemeForForeground = false;
		// 
		// okButton
		// 
		this.okButton.Id = StringTable.elf(1330909215);
		this.okButton.Location = new Point(273, 181);
		this.okButton.Name = StringTable.elf(1330909232);
		this.okButton.Size = new Size(82, 27);
		this.okButton.TabIndex = 1;
		this.okButton.Text = StringTable.elf(1330909276);
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		// 
		// closeButton
		// 
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Id = StringTable.elf(1330909294);
		this.closeButton.Location = new Point(359, 181);
		this.closeButton.Name = StringTable.elf(1331074183);
		this.closeButton.Size = new Size(47, 27);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.elf(1331062763);
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		// 
		// DateRangeFilterForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 14F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.closeButton;
		this.ClientSize = new Size(409, 211);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.fieldsFlowPanel);
		this.Font = new Font(StringTable.elf(1331052196), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.elf(1330909315);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.elf(1330909357);
		this.Load += new EventHandler(this.DateRangeFilterForm_Load);
		this.fieldsFlowPanel.ResumeLayout(false);
		this.PeriodPanel.ResumeLayout(false);
		this.PeriodPanel.PerformLayout();
		this.ObjectPanel.ResumeLayout(false);
		this.ObjectPanel.PerformLayout();
		this.ItemPanel.ResumeLayout(false);
		this.ItemPanel.PerformLayout();
		this.CategoryPanel.ResumeLayout(false);
		this.CategoryPanel.PerformLayout();
		this.GroupPanel.ResumeLayout(false);
		this.GroupPanel.PerformLayout();
		this.ProjectPanel.ResumeLayout(false);
		this.ProjectPanel.PerformLayout();
		this.StockLocationPanel.ResumeLayout(false);
		this.StockLocationPanel.PerformLayout();
		this.AccountPanel.ResumeLayout(false);
		this.AccountPanel.PerformLayout();
		this.BankAccountPanel.ResumeLayout(false);
		this.BankAccountPanel.PerformLayout();
		this.ItemFilterPanel.ResumeLayout(false);
		this.ItemFilterPanel.PerformLayout();
		this.BomPanel.ResumeLayout(false);
		this.BomPanel.PerformLayout();
		this.SupplierPanel.ResumeLayout(false);
		this.SupplierPanel.PerformLayout();
		this.CustomerPanel.ResumeLayout(false);
		this.CustomerPanel.PerformLayout();
		this.StatusPanel.ResumeLayout(false);
		this.StatusPanel.PerformLayout();
		this.TypePanel.ResumeLayout(false);
		this.TypePanel.PerformLayout();
		this.OptionsPanel.ResumeLayout(false);
		this.OptionsPanel.PerformLayout();
		this.ContactGroupPanel.ResumeLayout(false);
		this.ContactGroupPanel.PerformLayout();
		this.ModePanel.ResumeLayout(false);
		this.ModePanel.PerformLayout();
		this.SubcontractPanel.ResumeLayout(false);
		this.SubcontractPanel.PerformLayout();
		this.DesignationPanel.ResumeLayout(false);
		this.DesignationPanel.PerformLayout();
		this.PriorityPanel.ResumeLayout(false);
		this.PriorityPanel.PerformLayout();
		this.EmployeePanel.ResumeLayout(false);
		this.EmployeePanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	public Elegant.Ui.Panel PeriodPanel;
	private Elegant.Ui.Label toDateLabel;
	private Elegant.Ui.Label fromDateLabel;
	public Elegant.Ui.Panel ItemPanel;
	public Elegant.Ui.Panel CategoryPanel;
	public Elegant.Ui.Panel GroupPanel;
	private Elegant.Ui.Label itemLabel;
	private Elegant.Ui.Label categoryLabel;
	private Elegant.Ui.Label groupLabel;
	private Elegant.Ui.Button okButton;
	private Elegant.Ui.Button closeButton;
	public teldeVex.VALRARIXCustComboBox ItemCombo;
	public teldeVex.VALRARIXCustComboBox CategoryCombo;
	public teldeVex.VALRARIXCustComboBox GroupCombo;
	public teldeVex.VALRARIXLabel ItemCodeLabel;
	public teldeVex.VALRARIXLabel CategoryNameLabel;
	public teldeVex.VALRARIXLabel GroupCodeLabel;
	public teldeVex.VALRARIXLabel GroupNameLabel;
	public teldeVex.VALRARIXComboBox PeriodCombo;
	public Elegant.Ui.Label PeriodLabel;
	public Elegant.Ui.Panel ProjectPanel;
	private Elegant.Ui.Label projectLabel;
	public teldeVex.VALRARIXDateTimePicker EndDatePicker;
	public teldeVex.VALRARIXDateTimePicker StartDatePicker;
	public teldeVex.VALRARIXLabel StockLocationNameLabel;
	private Elegant.Ui.Label stockLocationLabel;
	public teldeVex.VALRARIXCustComboBox StockLocationCombo;
	public Elegant.Ui.Panel StockLocationPanel;
	public Elegant.Ui.Panel BomPanel;
	public teldeVex.VALRARIXLabel BomCodeLabel;
	private Elegant.Ui.Label bomLabel;
	public teldeVex.VALRARIXCustComboBox BomCombo;
	public teldeVex.VALRARIXLabel ProjectIdLabel;
	public Elegant.Ui.Panel ItemFilterPanel;
	public teldeVex.VALRARIXLabel ItemFilterNameLabel;
	public teldeVex.VALRARIXCustComboBox ItemFilterCombo;
	private Elegant.Ui.Label itemFilterLabel;
	public Elegant.Ui.Panel BankAccountPanel;
	public teldeVex.VALRARIXLabel BankAccountIdLabel;
	public teldeVex.VALRARIXCustComboBox BankAccountCombo;
	private Elegant.Ui.Label bankAccountLabel;
	public teldeVex.VALRARIXLabel BankAccountCodeLabel;
	public Elegant.Ui.Panel AccountPanel;
	public teldeVex.VALRARIXLabel AccountIdLabel;
	public teldeVex.VALRARIXLabel AccountCodeLabel;
	public teldeVex.VALRARIXCustComboBox AccountCombo;
	private Elegant.Ui.Label accountLabel;
	public Elegant.Ui.Panel SupplierPanel;
	public teldeVex.VALRARIXLabel SupplierNameLabel;
	public teldeVex.VALRARIXCustComboBox SupplierCombo;
	public Elegant.Ui.Panel StatusPanel;
	private Elegant.Ui.Label typeLabel;
	private Elegant.Ui.Label statusLabel;
	public teldeVex.VALRARIXComboBox TypeCombo;
	public teldeVex.VALRARIXComboBox StatusCombo;
	public Elegant.Ui.Label SupplierLabel;
	public Elegant.Ui.Panel CustomerPanel;
	public teldeVex.VALRARIXLabel CustomerNameLabel;
	public teldeVex.VALRARIXCustComboBox CustomerCombo;
	public Elegant.Ui.Label CustomerLabel;
	public Elegant.Ui.Panel OptionsPanel;
	public teldeVex.VALRARIXComboBox OptionCombo;
	public teldeVex.VALRARIXComboBox ViewCombo;
	private Elegant.Ui.Label optionLabel;
	private Elegant.Ui.Label viewLabel;
	public teldeVex.VALRARIXCustComboBox ProjectCombo;
	public teldeVex.VALRARIXLabel ItemDescriptionLabel;
	public Elegant.Ui.Panel ObjectPanel;
	public teldeVex.VALRARIXComboBox ObjectCombo;
	private Elegant.Ui.Label objectLabel;
	public Elegant.Ui.Panel ContactGroupPanel;
	private Elegant.Ui.Label contactGroupLabel;
	public Elegant.Ui.Panel ModePanel;
	private Elegant.Ui.Label modeLabel;
	public teldeVex.VALRARIXLabel ContactGroupCodeLabel;
	public teldeVex.VALRARIXLabel ModeNameLabel;
	public teldeVex.VALRARIXCustComboBox ContactGroupCombo;
	public teldeVex.VALRARIXComboBox ModeCombo;
	public Elegant.Ui.Panel TypePanel;
	public Elegant.Ui.Panel SubcontractPanel;
	public teldeVex.VALRARIXLabel SubcontractCodeLabel;
	private Elegant.Ui.Label subcontractLabel;
	public teldeVex.VALRARIXCustComboBox SubcontractCombo;
	public Elegant.Ui.Panel DesignationPanel;
	public teldeVex.VALRARIXLabel DesignationIdLabel;
	public teldeVex.VALRARIXCustComboBox DesignationCombo;
	private Elegant.Ui.Label designationLabel;
	public Elegant.Ui.Panel PriorityPanel;
	public teldeVex.VALRARIXComboBox PriorityCombo;
	private Elegant.Ui.Label priorityLabel;
	public Elegant.Ui.Panel EmployeePanel;
	public teldeVex.VALRARIXCustComboBox EmployeeCombo;
	private Elegant.Ui.Label employeeLabel;
	public teldeVex.VALRARIXLabel EmployeeNameLabel;
	public teldeVex.VALRARIXTextBox ProjectNameTextBox;
}
