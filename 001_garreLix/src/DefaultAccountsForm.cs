/*
 * Lets the user pick, per company, the default ledger accounts used for journal posting, and keep
 * a grid of bank accounts with their display order and negative-balance flag. On Load the grid
 * columns are built, the company's AccountSettings row and its bank accounts are read into the
 * combos, the id fields and the grid, and the section list chooses which tab page is shown. Each
 * combo's dropdown handler opens an account picker and stores both the chosen name and its id,
 * while its TextChanged handler zeroes the id when the text is emptied. Save checks the cash
 * account and the default bank order, logs changes against the stored row before updating it, then
 * writes the cash account flag and the bank grid. The integer id fields are the state shared by
 * loading, picking, auditing and saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using garreLix;

/// <summary>
/// Dialog that edits one AccountSettings row per company plus its bank account list; it acts
/// directly on the database when Save is pressed rather than returning values to the caller.
/// </summary>
public sealed class DefaultAccountsForm : Form {
  
	/// <summary>
	/// Designer container; it stays null here, which is why Dispose checks it before disposing.
	/// </summary>
	System.ComponentModel.IContainer components = null;
	private Elegant.Ui.TabControl tabControl = null;
	private Elegant.Ui.TabPage cashbookPage = null;
	private Elegant.Ui.TabPage purchasesPage = null;
	private Elegant.Ui.TabPage stockPage = null;
	private Elegant.Ui.TabPage otherPage = null;
	private Elegant.Ui.GroupBox bankAccountsGroup = null;
	private Elegant.Ui.GroupBox cashAccountGroup = null;
	private Elegant.Ui.Label cashAccountLabel = null;
	private teldeVex.VALRARIXCustComboBox cashAccountCombo = null;
	private Elegant.Ui.Button deleteButton = null;
	private Elegant.Ui.Button saveButton = null;
	private Elegant.Ui.Button closeButton = null;
	private garreLix.RSFlexGrid bankGrid = null;
	private Elegant.Ui.GroupBox depositGroup = null;
	private teldeVex.VALRARIXCustComboBox depositCustomerCombo = null;
	private Elegant.Ui.Label depositSupplierLabel = null;
	private Elegant.Ui.Label depositCustomerLabel = null;
	private teldeVex.VALRARIXCustComboBox depositSupplierCombo = null;
	private Elegant.Ui.GroupBox profitGroup = null;
	private Elegant.Ui.Label profitLabel = null;
	private teldeVex.VALRARIXCustComboBox profitCombo = null;
	private Elegant.Ui.CheckBox allowNegativeCheckBox = null;
	private Elegant.Ui.TabPage subcontractPage = null;
	private Elegant.Ui.TabPage recurringPage = null;
	private garreLix.RSListView sectionList = null;
	private System.Windows.Forms.ColumnHeader sectionColumn = null;
	private System.Windows.Forms.ColumnHeader keyColumn = null;
	private Elegant.Ui.Label purchaseTax2Label = null;
	private Elegant.Ui.Label purchaseShippingLabel = null;
	private Elegant.Ui.Label purchaseTax1Label = null;
	private Elegant.Ui.Label purchaseLabel = null;
	private Elegant.Ui.Label purchaseDiscountLabel = null;
	private teldeVex.VALRARIXCustComboBox purchaseShippingCombo = null;
	private teldeVex.VALRARIXCustComboBox purchaseTax2Combo = null;
	private teldeVex.VALRARIXCustComboBox purchaseTax1Combo = null;
	private teldeVex.VALRARIXCustComboBox purchaseDiscountCombo = null;
	private teldeVex.VALRARIXCustComboBox purchaseCombo = null;
	private teldeVex.VALRARIXCustComboBox creditorCombo = null;
	private Elegant.Ui.Label creditorLabel = null;
	private Elegant.Ui.Label subconTaxLabel = null;
	private teldeVex.VALRARIXCustComboBox subconTaxCombo = null;
	private Elegant.Ui.Label subconRetainLabel = null;
	private Elegant.Ui.Label subconLabel = null;
	private teldeVex.VALRARIXCustComboBox subconRetainCombo = null;
	private teldeVex.VALRARIXCustComboBox subconCombo = null;
	private teldeVex.VALRARIXCustComboBox subconCreditorCombo = null;
	private Elegant.Ui.Label subconCreditorLabel = null;
	private Elegant.Ui.Label recurringTaxLabel = null;
	private Elegant.Ui.Label recurringExpenseLabel = null;
	private teldeVex.VALRARIXCustComboBox recurringTaxCombo = null;
	private teldeVex.VALRARIXCustComboBox recurringExpenseCombo = null;
	private teldeVex.VALRARIXCustComboBox recurringCombo = null;
	private Elegant.Ui.Label recurringLabel = null;
	private teldeVex.VALRARIXCustComboBox shippingCombo = null;
	private teldeVex.VALRARIXCustComboBox salesTax2Combo = null;
	private teldeVex.VALRARIXCustComboBox salesTax1Combo = null;
	private teldeVex.VALRARIXCustComboBox salesDiscountCombo = null;
	private teldeVex.VALRARIXCustComboBox salesCombo = null;
	private teldeVex.VALRARIXCustComboBox debtorCombo = null;
	private Elegant.Ui.Label salesDiscountLabel = null;
	private Elegant.Ui.Label debtorLabel = null;
	private Elegant.Ui.Label salesTax1Label = null;
	private Elegant.Ui.Label shippingLabel = null;
	private Elegant.Ui.Label salesLabel = null;
	private Elegant.Ui.Label salesTax2Label = null;
	/// <summary>
	/// Ledger account ids behind the combos, one per setting; 0 means no account chosen. The
	/// dropdown handlers set them, the TextChanged handlers reset them to 0 on empty text,
	/// LoadSettings fills them from the stored row, and SaveSettings copies every one into
	/// AccountSettings, so a combo's text alone is never what gets saved.
	/// </summary>
	private int cashAccId;
	private int salesAccId;
	private int purchaseAccId;
	private int debtorAccId;
	private int creditorAccId;
	private int salesTax1AccId;
	private int salesTax2AccId;
	private int shippingAccId;
	private int salesDiscountAccId;
	private int purchaseDiscountAccId;
	private int purchaseTax1AccId;
	private int purchaseTax2AccId;
	private int purchaseShippingAccId;
	private int depositCustomerAccId;
	private int depositSupplierAccId;
	private int profitAccId;
	private int subconCreditorAccId;
	private int subconRetainAccId;
	private int subconAccId;
	private int subconTaxAccId;
	private int recurringAccId;
	private int recurringExpenseAccId;
	private int recurringTaxAccId;
	/// <summary>
	/// AccountSettings instance used only as a type sample: WriteAuditLog reads its property list
	/// by reflection to decide which setting names to compare.
	/// </summary>
	private garreLix.SQLTable settings;

  /// <summary>
  /// Layout must be built before the settings object is made, and neither step touches the
  /// database; loading waits for the Load event.
  /// </summary>
  public DefaultAccountsForm() { 
		InitializeComponent();
		settings = new AccountSettings();
  }
	
  /// <summary>
  /// Standard form disposal: releases the designer container, then lets the base form dispose its
  /// controls.
  /// </summary>
  protected override void Dispose( bool disposing ) {
    if( disposing && components != null ) { components.Dispose(); }
    base.Dispose( disposing );
  }

  /// <summary>
  /// Builds the layout. Every tab page starts hidden and the section list decides which one is
  /// shown; the combos are read-only except the cash one, so names change only through the dropdown
  /// pickers; the shipping combo and its label start hidden; closeButton is set as the
  /// CancelButton, so Escape closes the dialog. Each combo gets a CustomDropDown handler and a
  /// TextChanged handler, and the order of property setting inside each block has no bearing on
  /// behaviour.
  /// </summary>
  private void InitializeComponent() { 
		this.tabControl = new Elegant.Ui.TabControl();
		this.otherPage = new Elegant.Ui.TabPage();
		this.profitGroup = new Elegant.Ui.GroupBox();
		this.profitCombo = new teldeVex.VALRARIXCustComboBox();
		this.profitLabel = new Elegant.Ui.Label();
		this.depositGroup = new Elegant.Ui.GroupBox();
		this.depositSupplierLabel = new Elegant.Ui.Label();
		this.depositCustomerLabel = new Elegant.Ui.Label();
		this.depositSupplierCombo = new teldeVex.VALRARIXCustComboBox();
		this.depositCustomerCombo = new teldeVex.VALRARIXCustComboBox();
		this.cashbookPage = new Elegant.Ui.TabPage();
		this.bankAccountsGroup = new Elegant.Ui.GroupBox();
		this.bankGrid = new garreLix.RSFlexGrid();
		this.deleteButton = new Elegant.Ui.Button();
		this.cashAccountGroup = new Elegant.Ui.GroupBox();
		this.allowNegativeCheckBox = new Elegant.Ui.CheckBox();
		this.cashAccountCombo = new teldeVex.VALRARIXCustComboBox();
		this.cashAccountLabel = new Elegant.Ui.Label();
		this.purchasesPage = new Elegant.Ui.TabPage();
		this.purchaseTax2Label = new Elegant.Ui.Label();
		this.purchaseShippingLabel = new Elegant.Ui.Label();
		this.purchaseTax1Label = new Elegant.Ui.Label();
		this.purchaseLabel = new Elegant.Ui.Label();
		this.purchaseDiscountLabel = new Elegant.Ui.Label();
		this.purchaseShippingCombo = new teldeVex.VALRARIXCustComboBox();
		this.purchaseTax2Combo = new teldeVex.VALRARIXCustComboBox();
		this.purchaseTax1Combo = new teldeVex.VALRARIXCustComboBox();
		this.purchaseDiscountCombo = new teldeVex.VALRARIXCustComboBox();
		this.purchaseCombo = new teldeVex.VALRARIXCustComboBox();
		this.creditorCombo = new teldeVex.VALRARIXCustComboBox();
		this.creditorLabel = new Elegant.Ui.Label();
		this.subcontractPage = new Elegant.Ui.TabPage();
		this.subconTaxLabel = new Elegant.Ui.Label();
		this.subconTaxCombo = new teldeVex.VALRARIXCustComboBox();
		this.subconRetainLabel = new Elegant.Ui.Label();
		this.subconLabel = new Elegant.Ui.Label();
		this.subconRetainCombo = new teldeVex.VALRARIXCustComboBox();
		this.subconCombo = new teldeVex.VALRARIXCustComboBox();
		this.subconCreditorCombo = new teldeVex.VALRARIXCustComboBox();
		this.subconCreditorLabel = new Elegant.Ui.Label();
		this.recurringPage = new Elegant.Ui.TabPage();
		this.recurringTaxLabel = new Elegant.Ui.Label();
		this.recurringExpenseLabel = new Elegant.Ui.Label();
		this.recurringTaxCombo = new teldeVex.VALRARIXCustComboBox();
		this.recurringExpenseCombo = new teldeVex.VALRARIXCustComboBox();
		this.recurringCombo = new teldeVex.VALRARIXCustComboBox();
		this.recurringLabel = new Elegant.Ui.Label();
		this.stockPage = new Elegant.Ui.TabPage();
		this.shippingCombo = new teldeVex.VALRARIXCustComboBox();
		this.salesTax2Combo = new teldeVex.VALRARIXCustComboBox();
		this.salesTax1Combo = new teldeVex.VALRARIXCustComboBox();
		this.salesDiscountCombo = new teldeVex.VALRARIXCustComboBox();
		this.salesCombo = new teldeVex.VALRARIXCustComboBox();
		this.debtorCombo = new teldeVex.VALRARIXCustComboBox();
		this.salesDiscountLabel = new Elegant.Ui.Label();
		this.debtorLabel = new Elegant.Ui.Label();
		this.salesTax1Label = new Elegant.Ui.Label();
		this.shippingLabel = new Elegant.Ui.Label();
		this.salesLabel = new Elegant.Ui.Label();
		this.salesTax2Label = new Elegant.Ui.Label();
		this.saveButton = new Elegant.Ui.Button();
		this.closeButton = new Elegant.Ui.Button();
		this.sectionList = new garreLix.RSListView();
		this.sectionColumn = new System.Windows.Forms.ColumnHeader();
		this.keyColumn = new System.Windows.Forms.ColumnHeader();
		this.otherPage.SuspendLayout();
		this.profitGroup.SuspendLayout();
		this.depositGroup.SuspendLayout();
		this.cashbookPage.SuspendLayout();
		this.bankAccountsGroup.SuspendLayout();
		this.cashAccountGroup.SuspendLayout();
		this.purchasesPage.SuspendLayout();
		this.subcontractPage.SuspendLayout();
		this.recurringPage.SuspendLayout();
		this.stockPage.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControl
		// 
		this.tabControl.Location = new System.Drawing.Point(187, 10);
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedTabPage = this.otherPage;
		this.tabControl.Size = new System.Drawing.Size(613, 303);
		this.tabControl.TabIndex = 0;
		this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
		    this.cashbookPage,
		    this.purchasesPage,
		    this.subcontractPage,
		    this.recurringPage,
		    this.stockPage,
		    this.otherPage});
		this.tabControl.Text = "tabControl";
		// 
		// otherPage
		// 
		this.otherPage.ActiveControl = null;
		this.otherPage.Controls.Add(this.profitGroup);
		this.otherPage.Controls.Add(this.depositGroup);
		this.otherPage.KeyTip = null;
		this.otherPage.Name = "otherPage";
		this.otherPage.Size = new System.Drawing.Size(611, 281);
		this.otherPage.TabIndex = 3;
		this.otherPage.TabStop = false;
		this.otherPage.Text = "Other";
		this.otherPage.Visible = false;
		// 
		// profitGroup
		// 
		this.profitGroup.Controls.Add(this.profitCombo);
		this.profitGroup.Controls.Add(this.profitLabel);
		this.profitGroup.Id = "profitGroup";
		this.profitGroup.Location = new System.Drawing.Point(7, 90);
		this.profitGroup.Name = "profitGroup";
		this.profitGroup.Size = new System.Drawing.Size(448, 45);
		this.profitGroup.TabIndex = 1;
		this.profitGroup.UseVisualThemeForForeground = false;
		// 
		// profitCombo
		// 
		this.profitCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.profitCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.profitCombo.BackColor = System.Drawing.Color.White;
		this.profitCombo.DataType = teldeVex.FieldDataType.Char;
		this.profitCombo.FormattingEnabled = true;
		this.profitCombo.Label = null;
		this.profitCombo.Location = new System.Drawing.Point(156, 15);
		this.profitCombo.Mandatory = false;
		this.profitCombo.Name = "profitCombo";
		this.profitCombo.ReadOnly = true;
		this.profitCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.profitCombo.Size = new System.Drawing.Size(209, 22);
		this.profitCombo.TabIndex = 51;
		this.profitCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.profitCombo_CustomDropDown);
		this.profitCombo.TextChanged += new EventHandler(this.profitCombo_TextChanged);
		// 
		// profitLabel
		// 
		this.profitLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.profitLabel.Location = new System.Drawing.Point(15, 19);
		this.profitLabel.Name = "profitLabel";
		this.profitLabel.Size = new System.Drawing.Size(130, 14);
		this.profitLabel.TabIndex = 31;
		this.profitLabel.Text = "trade profit account:";
		this.profitLabel.UseVisualThemeForForeground = false;
		// 
		// depositGroup
		// 
		this.depositGroup.Controls.Add(this.depositSupplierLabel);
		this.depositGroup.Controls.Add(this.depositCustomerLabel);
		this.depositGroup.Controls.Add(this.depositSupplierCombo);
		this.depositGroup.Controls.Add(this.depositCustomerCombo);
		this.depositGroup.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.depositGroup.Id = "depositGroup";
		this.depositGroup.Location = new System.Drawing.Point(7, 5);
		this.depositGroup.Name = "depositGroup";
		this.depositGroup.Size = new System.Drawing.Size(448, 79);
		this.depositGroup.TabIndex = 0;
		this.depositGroup.Text = "deposit accounts";
		this.depositGroup.UseVisualThemeForForeground = false;
		// 
		// depositSupplierLabel
		// 
		this.depositSupplierLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.depositSupplierLabel.Location = new System.Drawing.Point(15, 47);
		this.depositSupplierLabel.Name = "depositSupplierLabel";
		this.depositSupplierLabel.Size = new System.Drawing.Size(138, 14);
		this.depositSupplierLabel.TabIndex = 30;
		this.depositSupplierLabel.Text = "debtor deposit account:";
		this.depositSupplierLabel.UseVisualThemeForForeground = false;
		// 
		// depositCustomerLabel
		// 
		this.depositCustomerLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.depositCustomerLabel.Location = new System.Drawing.Point(15, 21);
		this.depositCustomerLabel.Name = "depositCustomerLabel";
		this.depositCustomerLabel.Size = new System.Drawing.Size(138, 14);
		this.depositCustomerLabel.TabIndex = 29;
		this.depositCustomerLabel.Text = "creditor deposit account:";
		this.depositCustomerLabel.UseVisualThemeForForeground = false;
		// 
		// depositSupplierCombo
		// 
		this.depositSupplierCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.depositSupplierCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.depositSupplierCombo.BackColor = System.Drawing.Color.White;
		this.depositSupplierCombo.DataType = teldeVex.FieldDataType.Char;
		this.depositSupplierCombo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.depositSupplierCombo.FormattingEnabled = true;
		this.depositSupplierCombo.Label = null;
		this.depositSupplierCombo.Location = new System.Drawing.Point(156, 44);
		this.depositSupplierCombo.Mandatory = false;
		this.depositSupplierCombo.Name = "depositSupplierCombo";
		this.depositSupplierCombo.ReadOnly = true;
		this.depositSupplierCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.depositSupplierCombo.Size = new System.Drawing.Size(209, 22);
		this.depositSupplierCombo.TabIndex = 51;
		this.depositSupplierCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.depositSupplierCombo_CustomDropDown);
		this.depositSupplierCombo.TextChanged += new EventHandler(this.depositSupplierCombo_TextChanged);
		// 
		// depositCustomerCombo
		// 
		this.depositCustomerCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.depositCustomerCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.depositCustomerCombo.BackColor = System.Drawing.Color.White;
		this.depositCustomerCombo.DataType = teldeVex.FieldDataType.Char;
		this.depositCustomerCombo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.depositCustomerCombo.FormattingEnabled = true;
		this.depositCustomerCombo.Label = null;
		this.depositCustomerCombo.Location = new System.Drawing.Point(156, 17);
		this.depositCustomerCombo.Mandatory = false;
		this.depositCustomerCombo.Name = "depositCustomerCombo";
		this.depositCustomerCombo.ReadOnly = true;
		this.depositCustomerCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.depositCustomerCombo.Size = new System.Drawing.Size(209, 22);
		this.depositCustomerCombo.TabIndex = 50;
		this.depositCustomerCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.depositCustomerCombo_CustomDropDown);
		this.depositCustomerCombo.TextChanged += new EventHandler(this.depositCustomerCombo_TextChanged);
		// 
		// cashbookPage
		// 
		this.cashbookPage.ActiveControl = null;
		this.cashbookPage.Controls.Add(this.bankAccountsGroup);
		this.cashbookPage.Controls.Add(this.cashAccountGroup);
		this.cashbookPage.KeyTip = null;
		this.cashbookPage.Name = "cashbookPage";
		this.cashbookPage.Size = new System.Drawing.Size(611, 281);
		this.cashbookPage.TabIndex = 0;
		this.cashbookPage.TabStop = false;
		this.cashbookPage.Text = "Cashbook";
		this.cashbookPage.Visible = false;
		// 
		// bankAccountsGroup
		// 
		this.bankAccountsGroup.Controls.Add(this.bankGrid);
		this.bankAccountsGroup.Controls.Add(this.deleteButton);
		this.bankAccountsGroup.Id = "bankAccountsGroup";
		this.bankAccountsGroup.Location = new System.Drawing.Point(8, 53);
		this.bankAccountsGroup.Name = "bankAccountsGroup";
		this.bankAccountsGroup.Size = new System.Drawing.Size(596, 221);
		this.bankAccountsGroup.TabIndex = 1;
		// 
		// bankGrid
		// 
		this.bankGrid.AutoAddCheckCols = "";
		this.bankGrid.AutoAddRow = true;
		this.bankGrid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.bankGrid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.bankGrid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.bankGrid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.bankGrid.Cols = 3;
		this.bankGrid.EditDataSource = "";
		this.bankGrid.FixedCols = 1;
		this.bankGrid.FixedRows = 1;
		this.bankGrid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.bankGrid.ForeignKey = "";
		this.bankGrid.KeyIndex = 0;
		this.bankGrid.Location = new System.Drawing.Point(7, 16);
		this.bankGrid.MultiSelect = false;
		this.bankGrid.Name = "bankGrid";
		this.bankGrid.Rows = 3;
		this.bankGrid.Size = new System.Drawing.Size(581, 163);
		this.bankGrid.TabIndex = 0;
		this.bankGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.bankGrid_KeyDown);
		this.bankGrid.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.bankGrid_ButtonClick);
		// 
		// deleteButton
		// 
		this.deleteButton.Id = "deleteButton";
		this.deleteButton.Location = new System.Drawing.Point(7, 185);
		this.deleteButton.Name = "deleteButton";
		this.deleteButton.Size = new System.Drawing.Size(75, 27);
		this.deleteButton.TabIndex = 1;
		this.deleteButton.Text = "&Delete...";
		this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
		// 
		// cashAccountGroup
		// 
		this.cashAccountGroup.Controls.Add(this.allowNegativeCheckBox);
		this.cashAccountGroup.Controls.Add(this.cashAccountCombo);
		this.cashAccountGroup.Controls.Add(this.cashAccountLabel);
		this.cashAccountGroup.Id = "cashAccountGroup";
		this.cashAccountGroup.Location = new System.Drawing.Point(8, 5);
		this.cashAccountGroup.Name = "cashAccountGroup";
		this.cashAccountGroup.Size = new System.Drawing.Size(596, 45);
		this.cashAccountGroup.TabIndex = 0;
		// 
		// allowNegativeCheckBox
		// 
		this.allowNegativeCheckBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.allowNegativeCheckBox.Id = "allowNegativeCheckBox";
		this.allowNegativeCheckBox.Location = new System.Drawing.Point(304, 19);
		this.allowNegativeCheckBox.Name = "allowNegativeCheckBox";
		this.allowNegativeCheckBox.Size = new System.Drawing.Size(138, 14);
		this.allowNegativeCheckBox.TabIndex = 2;
		this.allowNegativeCheckBox.Text = "allow negative overdrwaft";
		this.allowNegativeCheckBox.UseVisualThemeForForeground = false;
		// 
		// cashAccountCombo
		// 
		this.cashAccountCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.cashAccountCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.cashAccountCombo.BackColor = System.Drawing.Color.White;
		this.cashAccountCombo.DataType = teldeVex.FieldDataType.Char;
		this.cashAccountCombo.FormattingEnabled = true;
		this.cashAccountCombo.Label = null;
		this.cashAccountCombo.Location = new System.Drawing.Point(87, 15);
		this.cashAccountCombo.Mandatory = false;
		this.cashAccountCombo.Name = "cashAccountCombo";
		this.cashAccountCombo.ReadOnly = false;
		this.cashAccountCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.cashAccountCombo.Size = new System.Drawing.Size(209, 22);
		this.cashAccountCombo.TabIndex = 1;
		this.cashAccountCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cashAccountCombo_CustomDropDown);
		this.cashAccountCombo.TextChanged += new EventHandler(this.cashAccountCombo_TextChanged);
		// 
		// cashAccountLabel
		// 
		this.cashAccountLabel.Location = new System.Drawing.Point(12, 19);
		this.cashAccountLabel.Name = "cashAccountLabel";
		this.cashAccountLabel.Size = new System.Drawing.Size(68, 14);
		this.cashAccountLabel.TabIndex = 28;
		this.cashAccountLabel.Text = "cash account:";
		this.cashAccountLabel.UseVisualThemeForForeground = false;
		// 
		// purchasesPage
		// 
		this.purchasesPage.ActiveControl = null;
		this.purchasesPage.Controls.Add(this.purchaseTax2Label);
		this.purchasesPage.Controls.Add(this.purchaseShippingLabel);
		this.purchasesPage.Controls.Add(this.purchaseTax1Label);
		this.purchasesPage.Controls.Add(this.purchaseLabel);
		this.purchasesPage.Controls.Add(this.purchaseDiscountLabel);
		this.purchasesPage.Controls.Add(this.purchaseShippingCombo);
		this.purchasesPage.Controls.Add(this.purchaseTax2Combo);
		this.purchasesPage.Controls.Add(this.purchaseTax1Combo);
		this.purchasesPage.Controls.Add(this.purchaseDiscountCombo);
		this.purchasesPage.Controls.Add(this.purchaseCombo);
		this.purchasesPage.Controls.Add(this.creditorCombo);
		this.purchasesPage.Controls.Add(this.creditorLabel);
		this.purchasesPage.KeyTip = null;
		this.purchasesPage.Name = "purchasesPage";
		this.purchasesPage.Size = new System.Drawing.Size(611, 281);
		this.purchasesPage.TabIndex = 1;
		this.purchasesPage.TabStop = false;
		this.purchasesPage.Text = "Purchases";
		this.purchasesPage.Visible = false;
		// 
		// purchaseTax2Label
		// 
		this.purchaseTax2Label.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.purchaseTax2Label.Location = new System.Drawing.Point(10, 119);
		this.purchaseTax2Label.Name = "purchaseTax2Label";
		this.purchaseTax2Label.Size = new System.Drawing.Size(154, 14);
		this.purchaseTax2Label.TabIndex = 57;
		this.purchaseTax2Label.Text = "tax on return inwards:";
		this.purchaseTax2Label.UseVisualThemeForForeground = false;
		// 
		// purchaseShippingLabel
		// 
		this.purchaseShippingLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.purchaseShippingLabel.Location = new System.Drawing.Point(10, 145);
		this.purchaseShippingLabel.Name = "purchaseShippingLabel";
		this.purchaseShippingLabel.Size = new System.Drawing.Size(154, 14);
		this.purchaseShippingLabel.TabIndex = 55;
		this.purchaseShippingLabel.Text = "discount on purchase:";
		this.purchaseShippingLabel.UseVisualThemeForForeground = false;
		// 
		// purchaseTax1Label
		// 
		this.purchaseTax1Label.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.purchaseTax1Label.Location = new System.Drawing.Point(10, 91);
		this.purchaseTax1Label.Name = "purchaseTax1Label";
		this.purchaseTax1Label.Size = new System.Drawing.Size(154, 14);
		this.purchaseTax1Label.TabIndex = 56;
		this.purchaseTax1Label.Text = "tax on purchase 2:";
		this.purchaseTax1Label.UseVisualThemeForForeground = false;
		// 
		// purchaseLabel
		// 
		this.purchaseLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.purchaseLabel.Location = new System.Drawing.Point(10, 36);
		this.purchaseLabel.Name = "purchaseLabel";
		this.purchaseLabel.Size = new System.Drawing.Size(154, 14);
		this.purchaseLabel.TabIndex = 53;
		this.purchaseLabel.Text = "creditors purchase account:";
		this.purchaseLabel.UseVisualThemeForForeground = false;
		// 
		// purchaseDiscountLabel
		// 
		this.purchaseDiscountLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.purchaseDiscountLabel.Location = new System.Drawing.Point(10, 63);
		this.purchaseDiscountLabel.Name = "purchaseDiscountLabel";
		this.purchaseDiscountLabel.Size = new System.Drawing.Size(154, 14);
		this.purchaseDiscountLabel.TabIndex = 54;
		this.purchaseDiscountLabel.Text = "tax on purchase 1:";
		this.purchaseDiscountLabel.UseVisualThemeForForeground = false;
		// 
		// purchaseShippingCombo
		// 
		this.purchaseShippingCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.purchaseShippingCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.purchaseShippingCombo.BackColor = System.Drawing.Color.White;
		this.purchaseShippingCombo.DataType = teldeVex.FieldDataType.Char;
		this.purchaseShippingCombo.FormattingEnabled = true;
		this.purchaseShippingCombo.Label = null;
		this.purchaseShippingCombo.Location = new System.Drawing.Point(167, 141);
		this.purchaseShippingCombo.Mandatory = false;
		this.purchaseShippingCombo.Name = "purchaseShippingCombo";
		this.purchaseShippingCombo.ReadOnly = true;
		this.purchaseShippingCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.purchaseShippingCombo.Size = new System.Drawing.Size(209, 22);
		this.purchaseShippingCombo.TabIndex = 51;
		this.purchaseShippingCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.purchaseShippingCombo_CustomDropDown);
		this.purchaseShippingCombo.TextChanged += new EventHandler(this.purchaseShippingCombo_TextChanged);
		// 
		// purchaseTax2Combo
		// 
		this.purchaseTax2Combo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.purchaseTax2Combo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.purchaseTax2Combo.BackColor = System.Drawing.Color.White;
		this.purchaseTax2Combo.DataType = teldeVex.FieldDataType.Char;
		this.purchaseTax2Combo.FormattingEnabled = true;
		this.purchaseTax2Combo.Label = null;
		this.purchaseTax2Combo.Location = new System.Drawing.Point(167, 114);
		this.purchaseTax2Combo.Mandatory = false;
		this.purchaseTax2Combo.Name = "purchaseTax2Combo";
		this.purchaseTax2Combo.ReadOnly = true;
		this.purchaseTax2Combo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.purchaseTax2Combo.Size = new System.Drawing.Size(209, 22);
		this.purchaseTax2Combo.TabIndex = 50;
		this.purchaseTax2Combo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.purchaseTax2Combo_CustomDropDown);
		this.purchaseTax2Combo.TextChanged += new EventHandler(this.purchaseTax2Combo_TextChanged);
		// 
		// purchaseTax1Combo
		// 
		this.purchaseTax1Combo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.purchaseTax1Combo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.purchaseTax1Combo.BackColor = System.Drawing.Color.White;
		this.purchaseTax1Combo.DataType = teldeVex.FieldDataType.Char;
		this.purchaseTax1Combo.FormattingEnabled = true;
		this.purchaseTax1Combo.Label = null;
		this.purchaseTax1Combo.Location = new System.Drawing.Point(167, 87);
		this.purchaseTax1Combo.Mandatory = false;
		this.purchaseTax1Combo.Name = "purchaseTax1Combo";
		this.purchaseTax1Combo.ReadOnly = true;
		this.purchaseTax1Combo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.purchaseTax1Combo.Size = new System.Drawing.Size(209, 22);
		this.purchaseTax1Combo.TabIndex = 49;
		this.purchaseTax1Combo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.purchaseTax1Combo_CustomDropDown);
		this.purchaseTax1Combo.TextChanged += new EventHandler(this.purchaseTax1Combo_TextChanged);
		// 
		// purchaseDiscountCombo
		// 
		this.purchaseDiscountCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.purchaseDiscountCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.purchaseDiscountCombo.BackColor = System.Drawing.Color.White;
		this.purchaseDiscountCombo.DataType = teldeVex.FieldDataType.Char;
		this.purchaseDiscountCombo.FormattingEnabled = true;
		this.purchaseDiscountCombo.Label = null;
		this.purchaseDiscountCombo.Location = new System.Drawing.Point(167, 60);
		this.purchaseDiscountCombo.Mandatory = false;
		this.purchaseDiscountCombo.Name = "purchaseDiscountCombo";
		this.purchaseDiscountCombo.ReadOnly = true;
		this.purchaseDiscountCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.purchaseDiscountCombo.Size = new System.Drawing.Size(209, 22);
		this.purchaseDiscountCombo.TabIndex = 48;
		this.purchaseDiscountCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.purchaseDiscountCombo_CustomDropDown);
		this.purchaseDiscountCombo.TextChanged += new EventHandler(this.purchaseDiscountCombo_TextChanged);
		// 
		// purchaseCombo
		// 
		this.purchaseCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.purchaseCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.purchaseCombo.BackColor = System.Drawing.Color.White;
		this.purchaseCombo.DataType = teldeVex.FieldDataType.Char;
		this.purchaseCombo.FormattingEnabled = true;
		this.purchaseCombo.Label = null;
		this.purchaseCombo.Location = new System.Drawing.Point(167, 33);
		this.purchaseCombo.Mandatory = false;
		this.purchaseCombo.Name = "purchaseCombo";
		this.purchaseCombo.ReadOnly = true;
		this.purchaseCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.purchaseCombo.Size = new System.Drawing.Size(209, 22);
		this.purchaseCombo.TabIndex = 47;
		this.purchaseCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.purchaseCombo_CustomDropDown);
		this.purchaseCombo.TextChanged += new EventHandler(this.purchaseCombo_TextChanged);
		// 
		// creditorCombo
		// 
		this.creditorCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.creditorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.creditorCombo.BackColor = System.Drawing.Color.White;
		this.creditorCombo.DataType = teldeVex.FieldDataType.Char;
		this.creditorCombo.FormattingEnabled = true;
		this.creditorCombo.Label = null;
		this.creditorCombo.Location = new System.Drawing.Point(167, 6);
		this.creditorCombo.Mandatory = false;
		this.creditorCombo.Name = "creditorCombo";
		this.creditorCombo.ReadOnly = true;
		this.creditorCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.creditorCombo.Size = new System.Drawing.Size(209, 22);
		this.creditorCombo.TabIndex = 46;
		this.creditorCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.creditorCombo_CustomDropDown);
		this.creditorCombo.TextChanged += new EventHandler(this.creditorCombo_TextChanged);
		// 
		// creditorLabel
		// 
		this.creditorLabel.Location = new System.Drawing.Point(10, 10);
		this.creditorLabel.Name = "creditorLabel";
		this.creditorLabel.Size = new System.Drawing.Size(154, 14);
		this.creditorLabel.TabIndex = 52;
		this.creditorLabel.Text = "creditors control account:";
		this.creditorLabel.UseVisualThemeForForeground = false;
		// 
		// subcontractPage
		// 
		this.subcontractPage.ActiveControl = null;
		this.subcontractPage.Controls.Add(this.subconTaxLabel);
		this.subcontractPage.Controls.Add(this.subconTaxCombo);
		this.subcontractPage.Controls.Add(this.subconRetainLabel);
		this.subcontractPage.Controls.Add(this.subconLabel);
		this.subcontractPage.Controls.Add(this.subconRetainCombo);
		this.subcontractPage.Controls.Add(this.subconCombo);
		this.subcontractPage.Controls.Add(this.subconCreditorCombo);
		this.subcontractPage.Controls.Add(this.subconCreditorLabel);
		this.subcontractPage.KeyTip = null;
		this.subcontractPage.Name = "subcontractPage";
		this.subcontractPage.Size = new System.Drawing.Size(611, 281);
		this.subcontractPage.TabIndex = 4;
		this.subcontractPage.TabStop = false;
		this.subcontractPage.Text = "Sales";
		this.subcontractPage.Visible = false;
		// 
		// subconTaxLabel
		// 
		this.subconTaxLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.subconTaxLabel.Location = new System.Drawing.Point(10, 91);
		this.subconTaxLabel.Name = "subconTaxLabel";
		this.subconTaxLabel.Size = new System.Drawing.Size(154, 14);
		this.subconTaxLabel.TabIndex = 78;
		this.subconTaxLabel.Text = "tax on sales:";
		this.subconTaxLabel.UseVisualThemeForForeground = false;
		// 
		// subconTaxCombo
		// 
		this.subconTaxCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.subconTaxCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.subconTaxCombo.BackColor = System.Drawing.Color.White;
		this.subconTaxCombo.DataType = teldeVex.FieldDataType.Char;
		this.subconTaxCombo.FormattingEnabled = true;
		this.subconTaxCombo.Label = null;
		this.subconTaxCombo.Location = new System.Drawing.Point(178, 87);
		this.subconTaxCombo.Mandatory = false;
		this.subconTaxCombo.Name = "subconTaxCombo";
		this.subconTaxCombo.ReadOnly = true;
		this.subconTaxCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.subconTaxCombo.Size = new System.Drawing.Size(209, 22);
		this.subconTaxCombo.TabIndex = 74;
		this.subconTaxCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.subconTaxCombo_CustomDropDown);
		this.subconTaxCombo.TextChanged += new EventHandler(this.subconTaxCombo_TextChanged);
		// 
		// subconRetainLabel
		// 
		this.subconRetainLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.subconRetainLabel.Location = new System.Drawing.Point(10, 64);
		this.subconRetainLabel.Name = "subconRetainLabel";
		this.subconRetainLabel.Size = new System.Drawing.Size(154, 14);
		this.subconRetainLabel.TabIndex = 77;
		this.subconRetainLabel.Text = "tax on shipping:";
		this.subconRetainLabel.UseVisualThemeForForeground = false;
		// 
		// subconLabel
		// 
		this.subconLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.subconLabel.Location = new System.Drawing.Point(10, 36);
		this.subconLabel.Name = "subconLabel";
		this.subconLabel.Size = new System.Drawing.Size(154, 14);
		this.subconLabel.TabIndex = 76;
		this.subconLabel.Text = "debtors sales account:";
		this.subconLabel.UseVisualThemeForForeground = false;
		// 
		// subconRetainCombo
		// 
		this.subconRetainCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.subconRetainCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.subconRetainCombo.BackColor = System.Drawing.Color.White;
		this.subconRetainCombo.DataType = teldeVex.FieldDataType.Char;
		this.subconRetainCombo.FormattingEnabled = true;
		this.subconRetainCombo.Label = null;
		this.subconRetainCombo.Location = new System.Drawing.Point(179, 60);
		this.subconRetainCombo.Mandatory = false;
		this.subconRetainCombo.Name = "subconRetainCombo";
		this.subconRetainCombo.ReadOnly = true;
		this.subconRetainCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.subconRetainCombo.Size = new System.Drawing.Size(209, 22);
		this.subconRetainCombo.TabIndex = 73;
		this.subconRetainCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.subconRetainCombo_CustomDropDown);
		this.subconRetainCombo.TextChanged += new EventHandler(this.subconRetainCombo_TextChanged);
		// 
		// subconCombo
		// 
		this.subconCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.subconCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.subconCombo.BackColor = System.Drawing.Color.White;
		this.subconCombo.DataType = teldeVex.FieldDataType.Char;
		this.subconCombo.FormattingEnabled = true;
		this.subconCombo.Label = null;
		this.subconCombo.Location = new System.Drawing.Point(179, 33);
		this.subconCombo.Mandatory = false;
		this.subconCombo.Name = "subconCombo";
		this.subconCombo.ReadOnly = true;
		this.subconCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.subconCombo.Size = new System.Drawing.Size(209, 22);
		this.subconCombo.TabIndex = 72;
		this.subconCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.subconCombo_CustomDropDown);
		this.subconCombo.TextChanged += new EventHandler(this.subconCombo_TextChanged);
		// 
		// subconCreditorCombo
		// 
		this.subconCreditorCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.subconCreditorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.subconCreditorCombo.BackColor = System.Drawing.Color.White;
		this.subconCreditorCombo.DataType = teldeVex.FieldDataType.Char;
		this.subconCreditorCombo.FormattingEnabled = true;
		this.subconCreditorCombo.Label = null;
		this.subconCreditorCombo.Location = new System.Drawing.Point(179, 6);
		this.subconCreditorCombo.Mandatory = false;
		this.subconCreditorCombo.Name = "subconCreditorCombo";
		this.subconCreditorCombo.ReadOnly = true;
		this.subconCreditorCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.subconCreditorCombo.Size = new System.Drawing.Size(209, 22);
		this.subconCreditorCombo.TabIndex = 71;
		this.subconCreditorCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.subconCreditorCombo_CustomDropDown);
		this.subconCreditorCombo.TextChanged += new EventHandler(this.subconCreditorCombo_TextChanged);
		// 
		// subconCreditorLabel
		// 
		this.subconCreditorLabel.Location = new System.Drawing.Point(10, 10);
		this.subconCreditorLabel.Name = "subconCreditorLabel";
		this.subconCreditorLabel.Size = new System.Drawing.Size(157, 14);
		this.subconCreditorLabel.TabIndex = 75;
		this.subconCreditorLabel.Text = "customers control account:";
		this.subconCreditorLabel.UseVisualThemeForForeground = false;
		// 
		// recurringPage
		// 
		this.recurringPage.ActiveControl = null;
		this.recurringPage.Controls.Add(this.recurringTaxLabel);
		this.recurringPage.Controls.Add(this.recurringExpenseLabel);
		this.recurringPage.Controls.Add(this.recurringTaxCombo);
		this.recurringPage.Controls.Add(this.recurringExpenseCombo);
		this.recurringPage.Controls.Add(this.recurringCombo);
		this.recurringPage.Controls.Add(this.recurringLabel);
		this.recurringPage.KeyTip = null;
		this.recurringPage.Name = "recurringPage";
		this.recurringPage.Size = new System.Drawing.Size(611, 281);
		this.recurringPage.TabIndex = 5;
		this.recurringPage.TabStop = false;
		this.recurringPage.Text = "Overshot Revenue";
		this.recurringPage.Visible = false;
		// 
		// recurringTaxLabel
		// 
		this.recurringTaxLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.recurringTaxLabel.Location = new System.Drawing.Point(10, 62);
		this.recurringTaxLabel.Name = "recurringTaxLabel";
		this.recurringTaxLabel.Size = new System.Drawing.Size(146, 14);
		this.recurringTaxLabel.TabIndex = 74;
		this.recurringTaxLabel.Text = "tax on sales:";
		this.recurringTaxLabel.UseVisualThemeForForeground = false;
		// 
		// recurringExpenseLabel
		// 
		this.recurringExpenseLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.recurringExpenseLabel.Location = new System.Drawing.Point(10, 36);
		this.recurringExpenseLabel.Name = "recurringExpenseLabel";
		this.recurringExpenseLabel.Size = new System.Drawing.Size(146, 14);
		this.recurringExpenseLabel.TabIndex = 73;
		this.recurringExpenseLabel.Text = "debtors control account:";
		this.recurringExpenseLabel.UseVisualThemeForForeground = false;
		// 
		// recurringTaxCombo
		// 
		this.recurringTaxCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.recurringTaxCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.recurringTaxCombo.BackColor = System.Drawing.Color.White;
		this.recurringTaxCombo.DataType = teldeVex.FieldDataType.Char;
		this.recurringTaxCombo.FormattingEnabled = true;
		this.recurringTaxCombo.Label = null;
		this.recurringTaxCombo.Location = new System.Drawing.Point(160, 58);
		this.recurringTaxCombo.Mandatory = false;
		this.recurringTaxCombo.Name = "recurringTaxCombo";
		this.recurringTaxCombo.ReadOnly = true;
		this.recurringTaxCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.recurringTaxCombo.Size = new System.Drawing.Size(209, 22);
		this.recurringTaxCombo.TabIndex = 71;
		this.recurringTaxCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.recurringTaxCombo_CustomDropDown);
		this.recurringTaxCombo.TextChanged += new EventHandler(this.recurringTaxCombo_TextChanged);
		// 
		// recurringExpenseCombo
		// 
		this.recurringExpenseCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.recurringExpenseCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.recurringExpenseCombo.BackColor = System.Drawing.Color.White;
		this.recurringExpenseCombo.DataType = teldeVex.FieldDataType.Char;
		this.recurringExpenseCombo.FormattingEnabled = true;
		this.recurringExpenseCombo.Label = null;
		this.recurringExpenseCombo.Location = new System.Drawing.Point(160, 32);
		this.recurringExpenseCombo.Mandatory = false;
		this.recurringExpenseCombo.Name = "recurringExpenseCombo";
		this.recurringExpenseCombo.ReadOnly = true;
		this.recurringExpenseCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.recurringExpenseCombo.Size = new System.Drawing.Size(209, 22);
		this.recurringExpenseCombo.TabIndex = 70;
		this.recurringExpenseCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.recurringExpenseCombo_CustomDropDown);
		this.recurringExpenseCombo.TextChanged += new EventHandler(this.recurringExpenseCombo_TextChanged);
		// 
		// recurringCombo
		// 
		this.recurringCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.recurringCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.recurringCombo.BackColor = System.Drawing.Color.White;
		this.recurringCombo.DataType = teldeVex.FieldDataType.Char;
		this.recurringCombo.FormattingEnabled = true;
		this.recurringCombo.Label = null;
		this.recurringCombo.Location = new System.Drawing.Point(160, 6);
		this.recurringCombo.Mandatory = false;
		this.recurringCombo.Name = "recurringCombo";
		this.recurringCombo.ReadOnly = true;
		this.recurringCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.recurringCombo.Size = new System.Drawing.Size(209, 22);
		this.recurringCombo.TabIndex = 69;
		this.recurringCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.recurringCombo_CustomDropDown);
		this.recurringCombo.TextChanged += new EventHandler(this.recurringCombo_TextChanged);
		// 
		// recurringLabel
		// 
		this.recurringLabel.Location = new System.Drawing.Point(10, 10);
		this.recurringLabel.Name = "recurringLabel";
		this.recurringLabel.Size = new System.Drawing.Size(146, 14);
		this.recurringLabel.TabIndex = 72;
		this.recurringLabel.Text = "debtors deposit account:";
		this.recurringLabel.UseVisualThemeForForeground = false;
		// 
		// stockPage
		// 
		this.stockPage.ActiveControl = null;
		this.stockPage.Controls.Add(this.shippingCombo);
		this.stockPage.Controls.Add(this.salesTax2Combo);
		this.stockPage.Controls.Add(this.salesTax1Combo);
		this.stockPage.Controls.Add(this.salesDiscountCombo);
		this.stockPage.Controls.Add(this.salesCombo);
		this.stockPage.Controls.Add(this.debtorCombo);
		this.stockPage.Controls.Add(this.salesDiscountLabel);
		this.stockPage.Controls.Add(this.debtorLabel);
		this.stockPage.Controls.Add(this.salesTax1Label);
		this.stockPage.Controls.Add(this.shippingLabel);
		this.stockPage.Controls.Add(this.salesLabel);
		this.stockPage.Controls.Add(this.salesTax2Label);
		this.stockPage.KeyTip = null;
		this.stockPage.Name = "stockPage";
		this.stockPage.Size = new System.Drawing.Size(611, 281);
		this.stockPage.TabIndex = 2;
		this.stockPage.TabStop = false;
		this.stockPage.Text = "Stock";
		this.stockPage.Visible = false;
		// 
		// shippingCombo
		// 
		this.shippingCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.shippingCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.shippingCombo.BackColor = System.Drawing.Color.White;
		this.shippingCombo.DataType = teldeVex.FieldDataType.Char;
		this.shippingCombo.FormattingEnabled = true;
		this.shippingCombo.Label = null;
		this.shippingCombo.Location = new System.Drawing.Point(156, 141);
		this.shippingCombo.Mandatory = false;
		this.shippingCombo.Name = "shippingCombo";
		this.shippingCombo.ReadOnly = true;
		this.shippingCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.shippingCombo.Size = new System.Drawing.Size(209, 22);
		this.shippingCombo.TabIndex = 58;
		this.shippingCombo.Visible = false;
		this.shippingCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.shippingCombo_CustomDropDown);
		this.shippingCombo.TextChanged += new EventHandler(this.shippingCombo_TextChanged);
		// 
		// salesTax2Combo
		// 
		this.salesTax2Combo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.salesTax2Combo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.salesTax2Combo.BackColor = System.Drawing.Color.White;
		this.salesTax2Combo.DataType = teldeVex.FieldDataType.Char;
		this.salesTax2Combo.FormattingEnabled = true;
		this.salesTax2Combo.Label = null;
		this.salesTax2Combo.Location = new System.Drawing.Point(156, 114);
		this.salesTax2Combo.Mandatory = false;
		this.salesTax2Combo.Name = "salesTax2Combo";
		this.salesTax2Combo.ReadOnly = true;
		this.salesTax2Combo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.salesTax2Combo.Size = new System.Drawing.Size(209, 22);
		this.salesTax2Combo.TabIndex = 57;
		this.salesTax2Combo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.salesTax2Combo_CustomDropDown);
		this.salesTax2Combo.TextChanged += new EventHandler(this.salesTax2Combo_TextChanged);
		// 
		// salesTax1Combo
		// 
		this.salesTax1Combo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.salesTax1Combo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.salesTax1Combo.BackColor = System.Drawing.Color.White;
		this.salesTax1Combo.DataType = teldeVex.FieldDataType.Char;
		this.salesTax1Combo.FormattingEnabled = true;
		this.salesTax1Combo.Label = null;
		this.salesTax1Combo.Location = new System.Drawing.Point(156, 87);
		this.salesTax1Combo.Mandatory = false;
		this.salesTax1Combo.Name = "salesTax1Combo";
		this.salesTax1Combo.ReadOnly = true;
		this.salesTax1Combo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.salesTax1Combo.Size = new System.Drawing.Size(209, 22);
		this.salesTax1Combo.TabIndex = 56;
		this.salesTax1Combo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.salesTax1Combo_CustomDropDown);
		this.salesTax1Combo.TextChanged += new EventHandler(this.salesTax1Combo_TextChanged);
		// 
		// salesDiscountCombo
		// 
		this.salesDiscountCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.salesDiscountCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.salesDiscountCombo.BackColor = System.Drawing.Color.White;
		this.salesDiscountCombo.DataType = teldeVex.FieldDataType.Char;
		this.salesDiscountCombo.FormattingEnabled = true;
		this.salesDiscountCombo.Label = null;
		this.salesDiscountCombo.Location = new System.Drawing.Point(156, 60);
		this.salesDiscountCombo.Mandatory = false;
		this.salesDiscountCombo.Name = "salesDiscountCombo";
		this.salesDiscountCombo.ReadOnly = true;
		this.salesDiscountCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.salesDiscountCombo.Size = new System.Drawing.Size(209, 22);
		this.salesDiscountCombo.TabIndex = 55;
		this.salesDiscountCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.salesDiscountCombo_CustomDropDown);
		this.salesDiscountCombo.TextChanged += new EventHandler(this.salesDiscountCombo_TextChanged);
		// 
		// salesCombo
		// 
		this.salesCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.salesCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.salesCombo.BackColor = System.Drawing.Color.White;
		this.salesCombo.DataType = teldeVex.FieldDataType.Char;
		this.salesCombo.FormattingEnabled = true;
		this.salesCombo.Label = null;
		this.salesCombo.Location = new System.Drawing.Point(156, 33);
		this.salesCombo.Mandatory = false;
		this.salesCombo.Name = "salesCombo";
		this.salesCombo.ReadOnly = true;
		this.salesCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.salesCombo.Size = new System.Drawing.Size(209, 22);
		this.salesCombo.TabIndex = 54;
		this.salesCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.salesCombo_CustomDropDown);
		this.salesCombo.TextChanged += new EventHandler(this.salesCombo_TextChanged);
		// 
		// debtorCombo
		// 
		this.debtorCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
		this.debtorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
		this.debtorCombo.BackColor = System.Drawing.Color.White;
		this.debtorCombo.DataType = teldeVex.FieldDataType.Char;
		this.debtorCombo.FormattingEnabled = true;
		this.debtorCombo.Label = null;
		this.debtorCombo.Location = new System.Drawing.Point(156, 6);
		this.debtorCombo.Mandatory = false;
		this.debtorCombo.Name = "debtorCombo";
		this.debtorCombo.ReadOnly = true;
		this.debtorCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.debtorCombo.Size = new System.Drawing.Size(209, 22);
		this.debtorCombo.TabIndex = 53;
		this.debtorCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.debtorCombo_CustomDropDown);
		this.debtorCombo.TextChanged += new EventHandler(this.debtorCombo_TextChanged);
		// 
		// salesDiscountLabel
		// 
		this.salesDiscountLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.salesDiscountLabel.Location = new System.Drawing.Point(10, 64);
		this.salesDiscountLabel.Name = "salesDiscountLabel";
		this.salesDiscountLabel.Size = new System.Drawing.Size(142, 14);
		this.salesDiscountLabel.TabIndex = 52;
		this.salesDiscountLabel.Text = "sales discount account:";
		this.salesDiscountLabel.UseVisualThemeForForeground = false;
		// 
		// debtorLabel
		// 
		this.debtorLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.debtorLabel.Location = new System.Drawing.Point(10, 10);
		this.debtorLabel.Name = "debtorLabel";
		this.debtorLabel.Size = new System.Drawing.Size(142, 14);
		this.debtorLabel.TabIndex = 49;
		this.debtorLabel.Text = "debtors control account:";
		this.debtorLabel.UseVisualThemeForForeground = false;
		// 
		// salesTax1Label
		// 
		this.salesTax1Label.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.salesTax1Label.Location = new System.Drawing.Point(10, 91);
		this.salesTax1Label.Name = "salesTax1Label";
		this.salesTax1Label.Size = new System.Drawing.Size(142, 14);
		this.salesTax1Label.TabIndex = 50;
		this.salesTax1Label.Text = "tax on purchase 2:";
		this.salesTax1Label.UseVisualThemeForForeground = false;
		// 
		// shippingLabel
		// 
		this.shippingLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.shippingLabel.Location = new System.Drawing.Point(10, 145);
		this.shippingLabel.Name = "shippingLabel";
		this.shippingLabel.Size = new System.Drawing.Size(142, 14);
		this.shippingLabel.TabIndex = 48;
		this.shippingLabel.Text = "tax on shipping:";
		this.shippingLabel.UseVisualThemeForForeground = false;
		this.shippingLabel.Visible = false;
		// 
		// salesLabel
		// 
		this.salesLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.salesLabel.Location = new System.Drawing.Point(10, 37);
		this.salesLabel.Name = "salesLabel";
		this.salesLabel.Size = new System.Drawing.Size(142, 14);
		this.salesLabel.TabIndex = 47;
		this.salesLabel.Text = "sales account:";
		this.salesLabel.UseVisualThemeForForeground = false;
		// 
		// salesTax2Label
		// 
		this.salesTax2Label.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.salesTax2Label.Location = new System.Drawing.Point(10, 118);
		this.salesTax2Label.Name = "salesTax2Label";
		this.salesTax2Label.Size = new System.Drawing.Size(142, 14);
		this.salesTax2Label.TabIndex = 51;
		this.salesTax2Label.Text = "tax on return inwards:";
		this.salesTax2Label.UseVisualThemeForForeground = false;
		// 
		// saveButton
		// 
		this.saveButton.Id = "saveButton";
		this.saveButton.Location = new System.Drawing.Point(639, 321);
		this.saveButton.Name = "saveButton";
		this.saveButton.Size = new System.Drawing.Size(85, 27);
		this.saveButton.TabIndex = 1;
		this.saveButton.TabStop = false;
		this.saveButton.Text = "&Save";
		this.saveButton.Click += new EventHandler(this.saveButton_Click);
		// 
		// closeButton
		// 
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Id = "closeButton";
		this.closeButton.Location = new System.Drawing.Point(730, 321);
		this.closeButton.Name = "closeButton";
		this.closeButton.Size = new System.Drawing.Size(67, 27);
		this.closeButton.TabIndex = 2;
		this.closeButton.TabStop = false;
		this.closeButton.Text = "&Close";
		this.closeButton.Click += new EventHandler(this.closeButton_Click);
		// 
		// sectionList
		// 
		this.sectionList.Activation = ItemActivation.OneClick;
		this.sectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		    this.sectionColumn,
		    this.keyColumn});
		this.sectionList.FullRowSelect = true;
		this.sectionList.GridLines = true;
		this.sectionList.HideSelection = false;
		this.sectionList.Location = new System.Drawing.Point(8, 10);
		this.sectionList.Name = "sectionList";
		this.sectionList.Size = new System.Drawing.Size(171, 303);
		this.sectionList.TabIndex = 0;
		this.sectionList.TabStop = false;
		this.sectionList.UseCompatibleStateImageBehavior = false;
		this.sectionList.View = System.Windows.Forms.View.Details;
		this.sectionList.SelectedIndexChanged += new EventHandler(this.sectionList_SelectedIndexChanged);
		// 
		// sectionColumn
		// 
		this.sectionColumn.Text = "I";
		this.sectionColumn.Width = 165;
		// 
		// keyColumn
		// 
		this.keyColumn.Text = "I";
		this.keyColumn.Width = 0;
		// 
		// DefaultAccountsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.closeButton;
		this.ClientSize = new System.Drawing.Size(807, 355);
		this.Controls.Add(this.sectionList);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.saveButton);
		this.Controls.Add(this.tabControl);
		this.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DefaultAccountsForm";
		this.Text = "Journal Setup";
		this.Load += new EventHandler(this.DefaultAccountsForm_Load);
		this.otherPage.ResumeLayout(false);
		this.profitGroup.ResumeLayout(false);
		this.profitGroup.PerformLayout();
		this.depositGroup.ResumeLayout(false);
		this.depositGroup.PerformLayout();
		this.cashbookPage.ResumeLayout(false);
		this.bankAccountsGroup.ResumeLayout(false);
		this.cashAccountGroup.ResumeLayout(false);
		this.cashAccountGroup.PerformLayout();
		this.purchasesPage.ResumeLayout(false);
		this.purchasesPage.PerformLayout();
		this.subcontractPage.ResumeLayout(false);
		this.subcontractPage.PerformLayout();
		this.recurringPage.ResumeLayout(false);
		this.recurringPage.PerformLayout();
		this.stockPage.ResumeLayout(false);
		this.stockPage.PerformLayout();
		this.ResumeLayout(false);
	 }

  /// <summary>
  /// Runs once when the form first shows. The order matters: SetupGrid must come before
  /// LoadSettings because LoadSettings writes cells by column key, and FillSectionList must come
  /// before selecting item 0, whose selection event reveals the first page.
  /// </summary>
  private void DefaultAccountsForm_Load( System.Object sender, System.EventArgs e ) { 
		BackColor = UserProfile.backcolor;
		// AlignForm returns the position to use; the form is placed there explicitly.
		Point location = UserProfile.AlignForm( this, false );
		Location = location;
		SetupGrid();
		LoadSettings();
		// Puts the caret in the first data cell (row 1, column 1), just under the fixed header
		// row.
		bankGrid.Cell( 1, 1 ).SetFocus();
		FillSectionList();
		// Selecting the first item fires SelectedIndexChanged, so the page for key "lm" (the
		// cashbook page) is shown on open.
		if( sectionList.Items.Count != 0 ) {
			sectionList.Items[0].Selected = true;
		}
	}

  /// <summary>
  /// Fills the left-hand list from two parallel comma lists: caption i is paired with key i, and
  /// the key goes into a second subitem that sits in the zero-width key column, so the user sees
  /// only captions. Nine captions and nine keys are listed; if keys were shorter than captions the
  /// loop would index past the end of keyList.
  /// </summary>
  private void FillSectionList() { 
		string captions = "Cash,Purchase,Sale,Debtor Receipt,Creditor Receipt,Other,Stock,Sales,Overshot Revenue";
		string keys = "lm,mz,nq,kb,ob,le,nb,lw,lx";
		string[] captionList = captions.Split( ',' );
		string[] keyList = keys.Split( ',' );
		for( int i = 0; i < captionList.Length; i++ ) {
			var item = new ListViewItem();
			item.Text = captionList[i];
			// This key text is what sectionList_SelectedIndexChanged compares to pick a tab page.
			item.SubItems.Add( keyList[i].ToString() );
			sectionList.Items.Add( item );
		}
	}

 	/// <summary>
 	/// Loads the company's stored settings into the combos and id fields, then loads its bank
 	/// accounts into the grid. Every id is first reset to 0 so a setting stored as 0 leaves its
 	/// field at 0 rather than a stale value.
 	/// </summary>
 	private void LoadSettings( ) { 
		cashAccId = 0; salesAccId = 0; purchaseAccId = 0; debtorAccId = 0; creditorAccId = 0;
		salesTax1AccId = 0; salesTax2AccId = 0; shippingAccId = 0; salesDiscountAccId = 0; purchaseDiscountAccId = 0;
		purchaseTax1AccId = 0; purchaseTax2AccId = 0; purchaseShippingAccId = 0; depositSupplierAccId = 0; depositCustomerAccId = 0;
		profitAccId = 0; subconCreditorAccId = 0; subconAccId = 0; subconRetainAccId = 0; subconTaxAccId = 0;
		recurringAccId = 0; recurringExpenseAccId = 0; recurringTaxAccId = 0;

		var accountSettings = new AccountSettings();
		// Reads the row whose co_id is the current company from UserProfile.
		accountSettings.Open( "co_id=" + UserProfile.compid );

		// One Account object is reopened for each non-zero setting; only its accname is read after
		// each Open.
		var account = new Account();
		// For these seven settings a stored 0 leaves the combo text as it already is, while the
		// blocks from the cash account on also clear the text. Since this runs only from Load, the
		// combos are empty at that point either way.
		if( accountSettings.subconcreditorac != 0 ) {
			account.Open( accountSettings.subconcreditorac );
			// The id is assigned after the text, so anything the TextChanged handler does on this
			// assignment cannot overwrite it.
			subconCreditorCombo.Text = account.accname;
			subconCreditorAccId = accountSettings.subconcreditorac;
		}
		if( accountSettings.subconac != 0 ) {
			account.Open( accountSettings.subconac );
			subconCombo.Text = account.accname;
			subconAccId = accountSettings.subconac;
		}
		if( accountSettings.subconretainac != 0 ) {
			account.Open( accountSettings.subconretainac );
			subconRetainCombo.Text = account.accname;
			subconRetainAccId = accountSettings.subconretainac;
		}
		if( accountSettings.subcontaxac != 0 ) {
			account.Open( accountSettings.subcontaxac );
			subconTaxCombo.Text = account.accname;
			subconTaxAccId = accountSettings.subcontaxac;
		}
		if( accountSettings.recurrac != 0 ) {
			account.Open( accountSettings.recurrac );
			recurringCombo.Text = account.accname;
			recurringAccId = accountSettings.recurrac;
		}
		if( accountSettings.recurrexpac != 0 ) {
			account.Open( accountSettings.recurrexpac );
			recurringExpenseCombo.Text = account.accname;
			recurringExpenseAccId = accountSettings.recurrexpac;
		}
		if( accountSettings.recurrtaxac != 0 ) {
			account.Open( accountSettings.recurrtaxac );
			recurringTaxCombo.Text = account.accname;
			recurringTaxAccId = accountSettings.recurrtaxac;
		}

		// Setting the text to empty here also fires cashAccountCombo_TextChanged, which keeps
		// cashAccId at 0.
		if( accountSettings.cashac != 0 ) {
			account.Open( accountSettings.cashac );
			cashAccountCombo.Text = account.accname;
			cashAccId = accountSettings.cashac;
		} else {
			cashAccountCombo.Text = string.Empty;
		}

		if( accountSettings.salesac != 0 ) {
			account.Open( accountSettings.salesac );
			salesCombo.Text = account.accname;
			salesAccId = accountSettings.salesac;
		} else {
			salesCombo.Text = string.Empty;
		}

		if( accountSettings.purchac != 0 ) {
			account.Open( accountSettings.purchac );
			purchaseCombo.Text = account.accname;
			purchaseAccId = accountSettings.purchac;
		} else {
			purchaseCombo.Text = string.Empty;
		}

		if( accountSettings.debtorac != 0 ) {
			account.Open( accountSettings.debtorac );
			debtorCombo.Text = account.accname;
			debtorAccId = accountSettings.debtorac;
		} else {
			debtorCombo.Text = string.Empty;
		}

		if( accountSettings.creditorac != 0 ) {
			account.Open( accountSettings.creditorac );
			creditorCombo.Text = account.accname;
			creditorAccId = accountSettings.creditorac;
		} else {
			creditorCombo.Text = string.Empty;
		}

		if( accountSettings.taxpay1ac != 0 ) {
			account.Open( accountSettings.taxpay1ac );
			salesTax1Combo.Text = account.accname;
			salesTax1AccId = accountSettings.taxpay1ac;
		} else {
			salesTax1Combo.Text = string.Empty;
		}

		if( accountSettings.taxpay2ac != 0 ) {
			account.Open( accountSettings.taxpay2ac );
			salesTax2Combo.Text = account.accname;
			salesTax2AccId = accountSettings.taxpay2ac;
		} else {
			salesTax2Combo.Text = string.Empty;
		}

		if( accountSettings.shipac != 0 ) {
			account.Open( accountSettings.shipac );
			shippingCombo.Text = account.accname;
			shippingAccId = accountSettings.shipac;
		} else {
			shippingCombo.Text = string.Empty;
		}

		if( accountSettings.salediscac != 0 ) {
			account.Open( accountSettings.salediscac );
			salesDiscountCombo.Text = account.accname;
			salesDiscountAccId = accountSettings.salediscac;
		} else {
			salesDiscountCombo.Text = string.Empty;
		}

		if( accountSettings.purchdiscac != 0 ) {
			account.Open( accountSettings.purchdiscac );
			purchaseDiscountCombo.Text = account.accname;
			purchaseDiscountAccId = accountSettings.purchdiscac;
		} else {
			purchaseDiscountCombo.Text = string.Empty;
		}

		if( accountSettings.taxpur1ac != 0 ) {
			account.Open( accountSettings.taxpur1ac );
			purchaseTax1Combo.Text = account.accname;
			purchaseTax1AccId = accountSettings.taxpur1ac;
		} else {
			purchaseTax1Combo.Text = string.Empty;
		}

		if( accountSettings.taxpur2ac != 0 ) {
			account.Open( accountSettings.taxpur2ac );
			purchaseTax2Combo.Text = account.accname;
			purchaseTax2AccId = accountSettings.taxpur2ac;
		} else { 
			purchaseTax2Combo.Text = string.Empty;
		}

		if( accountSettings.shippurac != 0 ) {
			account.Open( accountSettings.shippurac );
			purchaseShippingCombo.Text = account.accname;
			purchaseShippingAccId = accountSettings.shippurac;
		} else {
			purchaseShippingCombo.Text = string.Empty;
		}

		if( accountSettings.depocustac != 0 ) {
			account.Open( accountSettings.depocustac );
			depositCustomerCombo.Text = account.accname;
			depositCustomerAccId = accountSettings.depocustac;
		} else { 
			depositCustomerCombo.Text = string.Empty;
		}

		if( accountSettings.deposupac != 0 ) {
			account.Open( accountSettings.deposupac );
			depositSupplierCombo.Text = account.accname;
			depositSupplierAccId = accountSettings.deposupac;
		} else {
			depositSupplierCombo.Text = string.Empty;
		}

		if( accountSettings.profitac != 0 ) {
			account.Open( accountSettings.profitac );
			profitCombo.Text = account.accname;
			profitAccId = accountSettings.profitac;
		} else {
			profitCombo.Text = string.Empty;
		}

		// The checkbox mirrors the allowneg value of the cash ledger account: checked only when it
		// equals 1. If the account cannot be opened the checkbox keeps its current state.
		if( cashAccId > 0 ) {
			account = new Account();
			if( account.Open( cashAccId ) ) {
				allowNegativeCheckBox.Checked = account.allowneg == 1 ? true : false;
			}
		}

		// Only bank accounts of this company with bankcode true are listed, ordered by their order
		// column and then by account number.
		string json = "select * from bankaccounts where co_id =" + UserProfile.compid + "   and bankcode = true    order by [order],accno";
		DataTable table = SQLQuery.GetTable( json, null );
		// With no matching rows the grid keeps the layout and row count from SetupGrid.
		if( table.Rows.Count > 0 ) {
			bankGrid.New();
			// One extra row for the fixed header and one blank row at the end for adding. Example:
			// 3 accounts give 5 rows, header at 0, data at 1 to 3, blank at 4.
			bankGrid.Rows = table.Rows.Count + 2;
			// Grid row i holds table row i-1 because row 0 of the grid is the header.
			for( int i =1 ; i<= table.Rows.Count; i++ ) {
				bankGrid.Cell( i, "accname" ).Text = table.Rows[i-1]["accname"].ToString();
				bankGrid.Cell( i, "order" ).Text = table.Rows[i-1]["order"].ToString();
				bankGrid.Cell( i, "acc_id" ).Text = table.Rows[i-1]["acc_id"].ToString();
				bankGrid.Cell( i, "status" ).Text = table.Rows[i-1]["status"].ToString();
				bankGrid.Cell( i, "co_id" ).Text = table.Rows[i-1]["co_id"].ToString();
				bankGrid.Cell( i, "memo" ).Text = table.Rows[i-1]["memo"].ToString();
				bankGrid.Cell( i, "bankcode" ).Text = table.Rows[i-1]["bankcode"].ToString();
				account = new Account();
				// allowneg is not taken from the bank table but from the ledger account with the
				// same acc_id; if that account cannot be opened the cell shows 0.
				if( account.Open( Convert.ToInt32( table.Rows[i-1]["acc_id"].ToString() ) ) ) {
					bankGrid.Cell( i, "allowneg" ).Text = account.allowneg.ToString();
				} else {
					bankGrid.Cell( i, "allowneg" ).Text = "0";
				}
			}
		}
		// The table is emptied once its values are copied into the grid.
		table.Clear();
	}

  /// <summary>
  /// Defines the grid columns by key (accname, order, dispindex, memo, bankcode, allowneg, co_id,
  /// acc_id, status); LoadSettings, the delete and button handlers and SaveSettings all address
  /// cells by these keys, so renaming a key here means renaming it everywhere.
  /// </summary>
  private void SetupGrid() { 
		  // The account name column is a button cell; clicking it raises ButtonClick, where the
		  // account is chosen from a list instead of typed.
		  bankGrid.AddColumn( "account name", "accname", RSGColType.Button, 150, 50, true, false );
		  bankGrid.AddColumn( "order", "order", RSGColType.Numeric, 65, 15, false, false );
		  bankGrid.AddColumn( "display", "dispindex", RSGColType.Numeric, 60, 15, false, false );
		  bankGrid.AddColumn( "memo", "memo", RSGColType.Text, 155, 150, false, false );
		  bankGrid.AddColumn( "bank code", "bankcode", RSGColType.Text, 125, 15, false, false );
		  bankGrid.AddColumn( "allow negative", "allowneg", RSGColType.Numeric, 60, 15, false, false );
		  // The last three columns use a different AddColumn overload; they carry values needed
		  // for saving (company, account id, status) rather than for editing.
		  bankGrid.AddColumn( "co_id", "co_id", 0, 15, false, (FlexCell.CellTypeEnum)6, FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, "", false );
			bankGrid.AddColumn( "acc_id", "acc_id", 0, 15, false, (FlexCell.CellTypeEnum)6, FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, "", false );
			bankGrid.AddColumn( "status", "status", 0, 15, false, (FlexCell.CellTypeEnum)6, FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, "", false );
			// Binds the grid to the BankAccounts table with acc_id as the row key used when
			// saving.
			bankGrid.InitGrid( new BankAccounts(), "acc_id" );
			// Taller header row with wrapping so the two-word captions of the bank code and allow
			// negative columns fit on two lines.
			bankGrid.Row( 0 ).Height = 31;
			bankGrid.Cell( 0, "bankcode" ).WrapText = true;
			bankGrid.Cell( 0, "allowneg" ).WrapText = true;
	}

	/// <summary>
	/// Removes the active bank row from the grid only; nothing is removed from the database until
	/// SaveSettings saves the grid.
	/// </summary>
	private void deleteButton_Click( System.Object sender, System.EventArgs e ) { 
		// Both a missing active cell and the header row (row 0) count as no selection.
		if( bankGrid.ActiveCell == null ) {
			Msg.Warning( "No blank account is selected." );
			return;
		}
		if( bankGrid.ActiveCell.Row == 0 ) { 
			Msg.Warning( "No blank account is selected." );
			return;
		}
		// Looks for any bank transaction in cb_bankac that uses this account for this company; one
		// row is enough to refuse the delete.
		string json = "SELECT TOP 1 absid FROM cb_bankac  WHERE acc_id =" + bankGrid.Cell( bankGrid.ActiveCell.Row, "acc_id" ).IntegerValue + " and  co_id = " + UserProfile.compid;
		var query = new SQLQuery( json, false );
		if( query.Count > 0 ) {
			Msg.Warning( "You cannot delete record because it is already use for bank transaction." );
			return;
		}
		bankGrid.DeleteRow( bankGrid.ActiveCell.Row,0 );
	}

	/// <summary>
	/// Handles the account name button. Only that column reacts; a click in any other button column
	/// does nothing.
	/// </summary>
	private void bankGrid_ButtonClick( System.Object sender, FlexCell.Grid.ButtonClickEventArgs e ) { 
		if( e.Col == bankGrid.IndexOf("accname") ) {
			// The picker opens at the clicked cell's position so it appears beside the row being
			// edited.
			var bounds = bankGrid.Cell( e.Row, e.Col ).Bounds;
			Point location = bounds.Location;
			// ShowList returns the chosen rows, or null when nothing was picked, in which case the
			// row is left unchanged.
			var rows = Account.ShowList( bankGrid, location, "type=BK" );
			if( rows == null ) { return; }
			// Refuses an account whose acc_id already appears in the acc_id column, so each bank
			// account is listed at most once.
			if( bankGrid.Exists( bankGrid.IndexOf( "acc_id" ).ToString(), rows[0]["acc_id"].ToString(), 0 ) ) {
				Msg.Warning( "Account is already exists." );
				return;
			}
			bankGrid.Cell( e.Row, "accname" ).Text = rows[0]["accname"].ToString();
			// Order, negative flag, bank code and memo are cleared so values typed for a
			// previously chosen account do not carry over to the new one.
			bankGrid.Cell( e.Row, "order" ).Text = string.Empty;
			bankGrid.Cell( e.Row, "acc_id" ).Text = rows[0]["acc_id"].ToString();
			bankGrid.Cell( e.Row, "allowneg" ).Text = string.Empty;
			bankGrid.Cell( e.Row, "bankcode" ).Text = string.Empty;
			bankGrid.Cell( e.Row, "memo" ).Text = string.Empty;
		}
	}

	/// <summary>
	/// Save keeps the dialog open and shows its own message; only the close button or Escape closes
	/// it.
	/// </summary>
	private void saveButton_Click( System.Object sender, System.EventArgs e ) { 
		SaveSettings();
	}

	private void closeButton_Click( System.Object sender, System.EventArgs e ) { 
		Close();
	}

	/// <summary>
	/// Validates, then writes the settings row, the cash account's negative flag, the bank grid and
	/// each bank account's negative flag, in that order. Each validation failure returns before
	/// anything is written.
	/// </summary>
	private void SaveSettings( ) { 
		bool isNew = false;
		// The cash account is required: either empty text or a zero id rejects the save.
		if( cashAccountCombo.Text == string.Empty || cashAccId <= 0 ) {
			Msg.Warning( "Cah account cannot be blank." );
			return;
		}

		// Counts data rows whose order value is above 0; exactly one must have such a value.
		// Example: orders 1, 0 and 2 give a count of 2 and the save is refused; all zero or blank
		// gives 0 and it is also refused.
		int defaultCount = 0;
		for( int i = 1; i < bankGrid.Rows; i++ ) {
			if( bankGrid.Cell( i, "order" ).IntegerValue > 0 ) {
				defaultCount = defaultCount + 1;
			}
		}

		if( defaultCount > 1 ) {
			Msg.Warning( "Only one account can be select as default." );
			return;
		}

		if( defaultCount <= 0 ) {
			Msg.Warning( "One account can be select as default before save the record." );
			return;
		}
		// Called before the settings row is touched; from here on nothing is validated again.
		bankGrid.DeleteSaveGridRecord();
		var accountSettings = new AccountSettings();
		// One settings row per company: an existing row is reopened, otherwise a new one is
		// created and tied to the current company, and isNew records which path was taken.
		if( accountSettings.Exists( "co_id=" + UserProfile.compid ) ) {
			accountSettings.Open( "co_id=" + UserProfile.compid.ToString() );
		} else { 
			accountSettings.New( string.Empty );
			accountSettings.compid = UserProfile.compid;
			isNew = true;
		}
		// Every id field is written, including those still 0, so an emptied combo clears the
		// stored setting.
		accountSettings.cashac = cashAccId;
		accountSettings.creditorac = creditorAccId;
		accountSettings.purchac = purchaseAccId;
		accountSettings.purchdiscac = purchaseDiscountAccId;
		accountSettings.taxpur1ac = purchaseTax1AccId;
		accountSettings.taxpur2ac = purchaseTax2AccId;
		accountSettings.shippurac = purchaseShippingAccId;
		accountSettings.debtorac = debtorAccId;
		accountSettings.salesac = salesAccId;
		accountSettings.salediscac = salesDiscountAccId;
		accountSettings.taxpay1ac = salesTax1AccId;
		accountSettings.taxpay2ac = salesTax2AccId;
		accountSettings.shipac = shippingAccId;
		accountSettings.depocustac = depositCustomerAccId;
		accountSettings.deposupac = depositSupplierAccId;
		accountSettings.profitac = profitAccId;
		accountSettings.subconac = subconAccId;
		accountSettings.subconcreditorac = subconCreditorAccId;
		accountSettings.subconretainac = subconRetainAccId;
		accountSettings.subcontaxac = subconTaxAccId;
		accountSettings.recurrac = recurringAccId;
		accountSettings.recurrexpac = recurringExpenseAccId;
		accountSettings.recurrtaxac = recurringTaxAccId;

		Hashtable changes;
		// WriteAuditLog compares the fields against the row re-read from the database, so it must
		// run before Update; after Update the stored and selected ids would match and no change
		// would be logged. When auditing is off the empty table is still passed on.
		if( !isNew ) {
			changes = new Hashtable();
			WriteAuditLog( changes );
			accountSettings.SaveAuditLog( "Modified journal setup", UserProfile.userid, changes, accountSettings.ID, 0 );
			accountSettings.Update( UserProfile.userid );
		} else {
			// A new row is logged without a change list, then inserted with Save rather than
			// Update.
			accountSettings.SaveAuditLog( "Added new journal setup", UserProfile.userid, null, accountSettings.ID, 0 );
			accountSettings.Save( UserProfile.userid );
		}

		// The negative-balance checkbox belongs to the cash ledger account itself, not to the
		// settings row, so it is saved on that account.
		if( cashAccId > 0 ) {
			var cashAccount = new Account();
			if( cashAccount.Open( cashAccId ) ) {
				cashAccount.allowneg = allowNegativeCheckBox.Checked ? 1 : 0;
				cashAccount.Update( UserProfile.userid );
			}
		}

		// Sets co_id in column 0 to the current company on the grid rows, so rows added in this
		// session are stored against it.
		bankGrid.Fill( "co_id", UserProfile.compid, 0 );
		// The grid's edit table is reloaded with every bank account of the company, not only those
		// with bankcode true, before the grid writes its changes.
		bankGrid.edittable = SQLQuery.GetTable( "select * from bankaccounts where co_id =" + UserProfile.compid, null );
		bankGrid.Update( UserProfile.userid );
		// After the grid is saved each row's allowneg value is copied to the matching ledger
		// account; rows whose acc_id does not open an account, such as the blank row, are skipped.
		for( int i = 1; i < bankGrid.Rows; i++ ) {
			var account = new Account();
			if( account.Open( bankGrid.Cell( i, "acc_id" ).IntegerValue ) ) {
				account.allowneg = bankGrid.Cell( i, "allowneg" ).IntegerValue;
				account.Update( UserProfile.userid );
			}
		}
		Msg.Info( "Successfully saved account information." );
	}

	/// <summary>
	/// Once the current cash account has bank transactions in cb_bankac the picker is not opened at
	/// all, so a cash account that is in use cannot be swapped here.
	/// </summary>
	private void cashAccountCombo_CustomDropDown( System.Object sender ) { 
		if( cashAccountCombo.Text != string.Empty && cashAccId > 0 ) {
			string json = "select absid from cb_bankac  where acc_id = " + cashAccId + " and  co_id = " + UserProfile.compid;
			var query = new SQLQuery( json, false );
			if( query.Count > 0 ) {
				Msg.Warning( "You cannot assign account because it is already use for bank transaction." );
				return;
			}
		}
		// Cash account picker filtered with "type=DC". The first returned row supplies both the
		// shown name and the stored id.
		var rows = Account.ShowList( cashAccountCombo, null, "type=DC" );
		if( rows != null ) {
			cashAccountCombo.Text = rows[0]["accname"].ToString();
			cashAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	/// <summary>
	/// Same pattern for every combo below: the filter string passed to ShowList limits which
	/// accounts are offered, and a null result (nothing picked) leaves text and id unchanged.
	/// </summary>
	private void subconCreditorCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( subconCreditorCombo, null, "type=DC" );
		if( rows != null ) {
			subconCreditorCombo.Text = rows[0]["accname"].ToString();
			subconCreditorAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void subconCombo_CustomDropDown( System.Object sender ) { 
		// Filtered with "type=EE", as are the other subcon and recurring expense or tax pickers.
		var rows = Account.ShowList( subconCombo, null, "type=EE" );
		if( rows != null ) {
			subconCombo.Text = rows[0]["accname"].ToString();
			subconAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void subconRetainCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( subconRetainCombo, null, "type=EE" );
		if( rows != null ) {
			subconRetainCombo.Text = rows[0]["accname"].ToString();
			subconRetainAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void subconTaxCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( subconTaxCombo, null, "type=EE" );
		if( rows != null ) {
			subconTaxCombo.Text = rows[0]["accname"].ToString();
			subconTaxAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void recurringCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( recurringCombo, null, "type=DC" );
		if( rows != null ) {
			recurringCombo.Text = rows[0]["accname"].ToString();
			recurringAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void recurringExpenseCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( recurringExpenseCombo, null, "type=EE" );
		if( rows != null ) {
			recurringExpenseCombo.Text = rows[0]["accname"].ToString();
			recurringExpenseAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void recurringTaxCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( recurringTaxCombo, null, "type=EE" );
		if( rows != null ) {
			recurringTaxCombo.Text = rows[0]["accname"].ToString();
			recurringTaxAccId = Convert.ToInt32( rows[0]["acc_id"].ToString() );
		}
	}

	private void creditorCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( creditorCombo, null, "type=DC" );
		if( rows != null ) {
			creditorCombo.Text = rows[0]["accname"].ToString();
			// Converts the cell object directly instead of its string form; a database null here
			// would make Convert.ToInt32 return 0 rather than throw.
			creditorAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void purchaseCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( purchaseCombo, null, "type=EE" );
		if( rows != null ) {
			purchaseCombo.Text = rows[0]["accname"].ToString();
			purchaseAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void purchaseDiscountCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( purchaseDiscountCombo, null, "type=EE" );
		if( rows != null ) {
			purchaseDiscountCombo.Text = rows[0]["accname"].ToString();
			purchaseDiscountAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void purchaseTax1Combo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( purchaseTax1Combo, null, "type=EE" );
		if( rows != null ) {
			purchaseTax1Combo.Text = rows[0]["accname"].ToString();
			purchaseTax1AccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void purchaseTax2Combo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( purchaseTax2Combo, null, "type=EE" );
		if( rows != null ) {
			purchaseTax2Combo.Text = rows[0]["accname"].ToString();
			purchaseTax2AccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void purchaseShippingCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( purchaseShippingCombo, null, "type=EE" );
		if( rows != null ) {
			purchaseShippingCombo.Text = rows[0]["accname"].ToString();
			purchaseShippingAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void debtorCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( debtorCombo, null, "type=DC" );
		if( rows != null ) {
			debtorCombo.Text = rows[0]["accname"].ToString();
			debtorAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void salesCombo_CustomDropDown( System.Object sender ) { 
		// The sales, sales discount, sales tax and shipping pickers use the "type=JH" filter.
		var rows = Account.ShowList( salesCombo, null, "type=JH" );
		if( rows != null ) {
			salesCombo.Text = rows[0]["accname"].ToString();
			salesAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void salesDiscountCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( salesDiscountCombo, null, "type=JH" );
		if( rows != null ) {
			salesDiscountCombo.Text = rows[0]["accname"].ToString();
			salesDiscountAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void salesTax1Combo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( salesTax1Combo, null, "type=JH" );
		if( rows != null ) {
			salesTax1Combo.Text = rows[0]["accname"].ToString();
			salesTax1AccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void salesTax2Combo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( salesTax2Combo, null, "type=JH" );
		if( rows != null ) {
			salesTax2Combo.Text = rows[0]["accname"].ToString();
			salesTax2AccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void shippingCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( shippingCombo, null, "type=JH" );
		if( rows != null ) {
			shippingCombo.Text = rows[0]["accname"].ToString();
			shippingAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void depositCustomerCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( depositCustomerCombo, null, "type=DC" );
		if( rows != null ) {
			depositCustomerCombo.Text = rows[0]["accname"].ToString();
			depositCustomerAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void depositSupplierCombo_CustomDropDown( System.Object sender ) { 
		var rows = Account.ShowList( depositSupplierCombo, null, "type=DC" );
		if( rows != null ) {
			depositSupplierCombo.Text = rows[0]["accname"].ToString();
			depositSupplierAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	private void profitCombo_CustomDropDown( System.Object sender ) { 
		// The only picker filtered with "type=SA".
		var rows = Account.ShowList( profitCombo, null, "type=SA" );
		if( rows != null ) {
			profitCombo.Text = rows[0]["accname"].ToString();
			profitAccId = Convert.ToInt32( rows[0]["acc_id"] );
		}
	}

	/// <summary>
	/// Zeroes the id when the text is emptied. Any non-empty text leaves the id alone, so the id
	/// changes to a new account only through the picker.
	/// </summary>
	private void cashAccountCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( cashAccountCombo.Text == string.Empty ) {
			cashAccId = 0;
		}
	}

	/// <summary>
	/// Same rule for the creditors control combo; every TextChanged handler below does the same for
	/// its own id field.
	/// </summary>
	private void creditorCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( creditorCombo.Text == string.Empty ) {
			creditorAccId = 0;
		}
	}

	private void purchaseCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( purchaseCombo.Text == string.Empty ) {
			purchaseAccId = 0;
		}
	}

	private void purchaseDiscountCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( purchaseDiscountCombo.Text == string.Empty ) {
			purchaseDiscountAccId = 0;
		}
	}

	private void purchaseTax1Combo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( purchaseTax1Combo.Text == string.Empty ) {
			purchaseTax1AccId = 0;
		}
	}

	private void purchaseTax2Combo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( purchaseTax2Combo.Text == string.Empty ) {
			purchaseTax2AccId = 0;
		}
	}

	private void purchaseShippingCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( purchaseShippingCombo.Text == string.Empty ) {
			purchaseShippingAccId = 0;
		}
	}

	private void subconCreditorCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( subconCreditorCombo.Text == string.Empty ) {
			subconCreditorAccId = 0;
		}
	}

	private void subconCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( subconCombo.Text == string.Empty ) {
			subconAccId = 0;
		}
	}

	private void subconRetainCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( subconRetainCombo.Text == string.Empty ) {
			subconRetainAccId = 0;
		}
	}

	private void subconTaxCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( subconTaxCombo.Text == string.Empty ) {
			subconTaxAccId = 0;
		}
	}

	private void recurringCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( recurringCombo.Text == string.Empty ) {
			recurringAccId = 0;
		}
	}

	private void recurringExpenseCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( recurringExpenseCombo.Text == string.Empty ) {
			recurringExpenseAccId = 0;
		}
	}

	private void recurringTaxCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( recurringTaxCombo.Text == string.Empty ) {
			recurringTaxAccId = 0;
		}
	}

	private void debtorCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( debtorCombo.Text == string.Empty ) {
			debtorAccId = 0;
		}
	}

	private void salesCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( salesCombo.Text == string.Empty ) {
			salesAccId = 0;
		}
	}

	private void salesDiscountCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( salesDiscountCombo.Text == string.Empty ) {
			salesDiscountAccId = 0;
		}
	}

	private void salesTax1Combo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( salesTax1Combo.Text == string.Empty ) {
			salesTax1AccId = 0;
		}
	}

	private void salesTax2Combo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( salesTax2Combo.Text == string.Empty ) {
			salesTax2AccId = 0;
		}
	}

	/// <summary>
	/// The shipping combo starts hidden, so its id is normally changed only by LoadSettings.
	/// </summary>
	private void shippingCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( shippingCombo.Text == string.Empty ) {
			shippingAccId = 0;
		}
	}

	private void depositCustomerCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( depositCustomerCombo.Text == string.Empty ) {
			depositCustomerAccId = 0;
		}
	}

	private void depositSupplierCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( depositSupplierCombo.Text == string.Empty ) {
			depositSupplierAccId = 0;
		}
	}

	private void profitCombo_TextChanged( System.Object sender, System.EventArgs e ) { 
		if( profitCombo.Text == string.Empty ) {
			profitAccId = 0;
		}
	}

	/// <summary>
	/// Tab inside the grid jumps to the Save button; suppressing the key stops the grid from also
	/// moving to the next cell.
	/// </summary>
	private void bankGrid_KeyDown( System.Object sender, System.Windows.Forms.KeyEventArgs e ) { 
		if( e.KeyCode == Keys.Tab ) { saveButton.Focus(); 
			e.SuppressKeyPress = true;
		}
	}

	/// <summary>
	/// Shows the single tab page matching the selected list item's hidden key and hides the others.
	/// </summary>
	private void sectionList_SelectedIndexChanged( System.Object sender, System.EventArgs e ) { 
		// While the selection moves, the event can fire with nothing selected; returning then
		// avoids reading SelectedItems[0].
		if( sectionList.SelectedItems.Count == 0 ) {
			return;
		}

		// All pages are hidden first so only the page picked below is visible; a key with no
		// branch leaves them all hidden.
		for( int i = 0; i < tabControl.TabPages.Count; i++ ) {
			tabControl.TabPages[i].Visible = false;
		}
		
		// The key comes from the second subitem added in FillSectionList, not from the caption.
		string key = sectionList.SelectedItems[0].SubItems[1].Text;
		if( key == null ) {
		} else if( key == "lm" ) {
			cashbookPage.Visible = true;
			tabControl.SelectedTabPage = cashbookPage;
		} else if( key == "mz" ) {
			purchasesPage.Visible = true;
			tabControl.SelectedTabPage = purchasesPage;
		} else if( key == "lw" ) {
			subcontractPage.Visible = true;
			tabControl.SelectedTabPage = subcontractPage;
		} else if( key == "lx" ) {
			recurringPage.Visible = true;
			tabControl.SelectedTabPage = recurringPage;
		} else if( key == "nq" ) {
			stockPage.Visible = true;
			tabControl.SelectedTabPage = stockPage;
		} else if( key == "le" ) {
			otherPage.Visible = true;
			tabControl.SelectedTabPage = otherPage;
		} 
	}

	/// <summary>
	/// Fills the given table with one Auditfield per setting whose selected id differs from the
	/// stored one, keyed by the property name and holding the old and new account names. It does
	/// nothing when auditing is off, and it reads the stored row itself, so it has to run before
	/// that row is updated.
	/// </summary>
	public void WriteAuditLog( System.Collections.Hashtable changes ) { 
		if( UserProfile.isauditable == 0 ) { return; }

		var savedSettings = new AccountSettings();
		savedSettings.Open( "co_id=" + UserProfile.compid );
		// Property names of AccountSettings drive the loop; a property with no matching branch
		// below keeps both ids at 0 and so never counts as changed.
		var properties = settings.GetType().GetProperties();
		var field = new Auditfield();
		foreach( System.Reflection.PropertyInfo property in properties ) {
			// Only writable properties are compared.
			if( property.CanWrite ) {
				object newName = null, oldName = null;
				int savedAccId = 0, selectedAccId = 0;
				bool changed = false;
				if( property.Name == "cashac" ) {
					selectedAccId = cashAccId;
					savedAccId = savedSettings.cashac;
				} else if( property.Name == "salesac" ) {
					selectedAccId = salesAccId;
					savedAccId = savedSettings.salesac;
				} else if( property.Name == "purchac" ) {
					selectedAccId = purchaseAccId;
					savedAccId = savedSettings.purchac;
				} else if( property.Name == "debtorac" ) {
					selectedAccId = debtorAccId;
					savedAccId = savedSettings.debtorac;
				} else if( property.Name == "creditorac" ) {
					selectedAccId = creditorAccId;
					savedAccId = savedSettings.creditorac;
				} else if( property.Name == "taxpay1ac" ) {
					selectedAccId = salesTax1AccId;
					savedAccId = savedSettings.taxpay1ac;
				} else if( property.Name == "taxpay2ac" ) {
					selectedAccId = salesTax2AccId;
					savedAccId = savedSettings.taxpay2ac;
				} else if( property.Name == "shipac" ) {
					selectedAccId = shippingAccId;
					savedAccId = savedSettings.shipac;
				} else if( property.Name == "salediscac" ) {
					selectedAccId = salesDiscountAccId;
					savedAccId = savedSettings.salediscac;
				} else if( property.Name == "purchdiscac" ) {
					selectedAccId = purchaseDiscountAccId;
					savedAccId = savedSettings.purchdiscac;
				} else if( property.Name == "taxpur1ac" ) {
					selectedAccId = purchaseTax1AccId;
					savedAccId = savedSettings.taxpur1ac;
				} else if( property.Name == "taxpur2ac" ) {
					selectedAccId = purchaseTax2AccId;
					savedAccId = savedSettings.taxpur2ac;
				} else if( property.Name == "shippurac" ) {
					selectedAccId = purchaseShippingAccId;
					savedAccId = savedSettings.shippurac;
				} else if( property.Name == "depocustac" ) {
					selectedAccId = depositCustomerAccId;
					savedAccId = savedSettings.depocustac;
				} else if( property.Name == "deposupac" ) {
					selectedAccId = depositSupplierAccId;
					savedAccId = savedSettings.deposupac;
				} else if( property.Name == "profitac" ) {
					selectedAccId = profitAccId;
					savedAccId = savedSettings.profitac;
				} else if( property.Name == "subconcreditorac" ) {
					selectedAccId = subconCreditorAccId;
					savedAccId = savedSettings.subconcreditorac;
				} else if( property.Name == "subconretainac" ) {
					selectedAccId = subconRetainAccId;
					savedAccId = savedSettings.subconretainac;
				} else if( property.Name == "subconac" ) {
					selectedAccId = subconAccId;
					savedAccId = savedSettings.subconac;
				} else if( property.Name == "subcontaxac" ) {
					selectedAccId = subconTaxAccId;
					savedAccId = savedSettings.subcontaxac;
				} else if( property.Name == "recurrac" ) {
					selectedAccId = recurringAccId;
					savedAccId = savedSettings.recurrac;
				} else if( property.Name == "recurrexpac" ) {
					selectedAccId = recurringExpenseAccId;
					savedAccId = savedSettings.recurrexpac;
				} else if( property.Name == "recurrtaxac" ) {
					selectedAccId = recurringTaxAccId;
					savedAccId = savedSettings.recurrtaxac;
				}

				// Example: stored cashac 12, selected cashAccId 15. The ids differ, so ledger_ac
				// is queried for both, and the record holds the name of account 12 as old and 15
				// as new. If either lookup finds no row, that name stays null.
				if( savedAccId != selectedAccId ) {
					string sql = "select accname from ledger_ac where acc_id = ";
					var savedQuery = new SQLQuery( sql + savedAccId, false );
					if( savedQuery.Count > 0 ) {
						oldName = savedQuery.GetString( "accname" );
					}

					var selectedQuery = new SQLQuery( sql + selectedAccId, false );
					if( selectedQuery.Count > 0 ) {
						newName = selectedQuery.GetString( "accname" );
					}
					changed = true;
				}
				if (changed)
				{
					field = new Auditfield();
					field.newvalue = newName;
					field.oldvalue = oldName;
					field.fieldname = property.Name;
					// Recorded as a char field because the logged values are account names, not
					// ids.
					field.fieldtype = "char";
					// Hashtable.Add throws on a repeated key; the key is the property name, and
					// each name matches only one branch.
					changes.Add(field.fieldname, field);
				}
			}
		}
	}
}
