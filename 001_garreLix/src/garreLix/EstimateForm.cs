/*
 * Windows Forms screen for entering an estimate. It has header fields for customer, employee,
 * dates and terms, a phase grid, a cost-type grid for the selected phase, tax and totals, and a
 * list tab whose selected entry can be printed, approved, rejected or cancelled. Cost types for
 * every phase live in the in-memory costTypeTable, matched by phase id and cost type id.
 * ShowPhaseCostTypes copies the active phase's rows into gridCostTypes, and
 * gridCostTypes_CellChange writes edits back. UpdatePhaseTotal sums that buffer into the phase
 * grid, and CalculateTotal and CalculateTax derive total, tax and net. AfterSave persists each
 * valid phase and then its buffered cost types, while isLoading stops write-back during
 * programmatic grid fills.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace garreLix
{
	/// <summary>
	/// Estimate entry form.
	/// </summary>
	public sealed class EstimateForm : BaseForm
	{
		/// <summary>
		/// Column settings passed to AddColumn for the hidden columns of both grids. They are cast
		/// directly from integers and used as they stand.
		/// </summary>
		private const FlexCell.CellTypeEnum HiddenCellType = (FlexCell.CellTypeEnum)6;
		private const FlexCell.MaskEnum NoMask = 0;
		private const FlexCell.AlignmentEnum HiddenAlignment = (FlexCell.AlignmentEnum)12;

		/// <summary>
		/// Designer component container, disposed in Dispose only when it was created.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Buffer of cost-type rows for all phases of the open estimate, not only the one shown.
		/// Rows are picked out with Select filters on the phase id, or phase id plus cost type id,
		/// and reach the database only in AfterSave.
		/// </summary>
		private DataTable costTypeTable;
		/// <summary>
		/// True while code fills gridCostTypes. gridCostTypes_CellChange then skips the
		/// quantity-times-cost step and the write-back into costTypeTable. Every setter resets it
		/// to false afterwards, or user edits would stop being buffered.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Sum of the phase grid's total column, rebuilt from zero on each CalculateTotal call.
		/// </summary>
		private double totalCost;

		public EstimateForm()
		{
			InitializeComponent();
			// screenid is the key handed to the right and permission lookups in SetupActionMenu.
			screenid = 30;
			costTypeTable = new DataTable();
			// curtab is the estimate header record. Its ID links saved phases, scopes the edit,
			// delete-check and delete-log queries, and receives the serial number from
			// Document.NewID.
			curtab = new Estimates();
			DeleteDepends = StringTable.elf(1331160737);
			DeleteTitles = StringTable.elf(1331096248);
		}

        protected override void Dispose(bool p_disposing)
		{
			// Disposes designer components only on an explicit Dispose, then lets the base form
			// release its own resources.
			if( p_disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( p_disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: a tab control with list, main, terms and remarks pages. It also wires
		/// grid, combo and button events to the handlers below. It selects the terms page, but
		/// Form_Load switches to the first tab afterwards.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new Elegant.Ui.TabControl();
            this.tpMain = new Elegant.Ui.TabPage();
            this.tbStatus = new teldeVex.VALRARIXTextBox();
            this.tbDescription = new teldeVex.VALRARIXTextBox();
            this.lblDescription = new Elegant.Ui.Label();
            this.lblTaxId = new teldeVex.VALRARIXLabel();
            this.cmbTax = new teldeVex.VALRARIXCustComboBox();
            this.lblTaxRate = new Elegant.Ui.Label();
            this.lblTax = new Elegant.Ui.Label();
            this.btnRemoveCostType = new Elegant.Ui.Button();
            this.btnRemovePhase = new Elegant.Ui.Button();
            this.gridCostTypes = new garreLix.RSFlexGrid();
            this.lblCustomerId = new teldeVex.VALRARIXLabel();
            this.lblEstimateDate = new Elegant.Ui.Label();
            this.gridPhases = new garreLix.RSFlexGrid();
            this.lblEstimateNo = new Elegant.Ui.Label();
            this.lblPhone = new Elegant.Ui.Label();
            this.lblRequestDate = new Elegant.Ui.Label();
            this.lblZip = new Elegant.Ui.Label();
            this.lblPhases = new Elegant.Ui.Label();
            this.tbFax = new teldeVex.VALRARIXTextBox();
            this.lblDueDate = new Elegant.Ui.Label();
            this.tbContact = new teldeVex.VALRARIXTextBox();
            this.lblEmployee = new Elegant.Ui.Label();
            this.lblNetAmount = new Elegant.Ui.Label();
            this.lblTaxAmount = new Elegant.Ui.Label();
            this.lblTotal = new Elegant.Ui.Label();
            this.lblFax = new Elegant.Ui.Label();
            this.lblEmployeeId = new teldeVex.VALRARIXLabel();
            this.lblReference = new Elegant.Ui.Label();
            this.lblProjectName = new Elegant.Ui.Label();
            this.tbEstimateNo = new teldeVex.VALRARIXTextBox();
            this.dtpEstimateDate = new teldeVex.VALRARIXDateTimePicker();
            this.tbTaxRate = new teldeVex.VALRARIXTextBox();
            this.tbTaxAmount = new teldeVex.VALRARIXTextBox();
            this.tbNetAmount = new teldeVex.VALRARIXTextBox();
            this.tbTotal = new teldeVex.VALRARIXTextBox();
            this.cmbCustomer = new teldeVex.VALRARIXCustComboBox();
            this.tbReference = new teldeVex.VALRARIXTextBox();
            this.lblStatus = new Elegant.Ui.Label();
            this.tbProjectName = new teldeVex.VALRARIXTextBox();
            this.tbZip = new teldeVex.VALRARIXTextBox();
            this.lblContact = new Elegant.Ui.Label();
            this.dtpRequestDate = new teldeVex.VALRARIXDateTimePicker();
            this.tbAddress = new teldeVex.VALRARIXTextBox();
            this.tbPhone = new teldeVex.VALRARIXTextBox();
            this.lblCity = new Elegant.Ui.Label();
            this.lblCostTypes = new Elegant.Ui.Label();
            this.lblCustomer = new Elegant.Ui.Label();
            this.lblAddress = new Elegant.Ui.Label();
            this.cmbEmployee = new teldeVex.VALRARIXCustComboBox();
            this.tbCity = new teldeVex.VALRARIXTextBox();
            this.dtpDueDate = new teldeVex.VALRARIXDateTimePicker();
            this.tpListView = new Elegant.Ui.TabPage();
            this.ivList = new garreLix.VALRARIXListView();
            this.tpTerms = new Elegant.Ui.TabPage();
            this.lblValidity = new Elegant.Ui.Label();
            this.lblPaymentTerms = new Elegant.Ui.Label();
            this.tbValidity = new teldeVex.VALRARIXTextBox();
            this.tbPaymentTerms = new teldeVex.VALRARIXTextBox();
            this.lblExclusions = new Elegant.Ui.Label();
            this.lblInclusions = new Elegant.Ui.Label();
            this.tbExclusions = new teldeVex.VALRARIXTextBox();
            this.tbInclusions = new teldeVex.VALRARIXTextBox();
            this.tpRemarks = new Elegant.Ui.TabPage();
            this.txtRemarks = new teldeVex.VALRARIXTextBox();
            this.btnAck = new Elegant.Ui.Button();
            this.btnPrint = new Elegant.Ui.Button();
            this.attachbtn2 = new Elegant.Ui.Button();
            this.tpMain.SuspendLayout();
            this.tpListView.SuspendLayout();
            this.tpTerms.SuspendLayout();
            this.tpRemarks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(1003, 33);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(5, 40);
            this.tabControl1.Name = StringTable.elf(1331062357);
            this.tabControl1.SelectedTabPage = this.tpTerms;
            this.tabControl1.Size = new System.Drawing.Size(991, 480);
            this.tabControl1.TabIndex = 16;
            this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tpListView,
            this.tpMain,
            this.tpTerms,
            this.tpRemarks});
            this.tabControl1.Text = StringTable.elf(1331038982);
            // 
            // tpMain
            // 
            this.tpMain.ActiveControl = null;
            this.tpMain.Controls.Add(this.tbStatus);
            this.tpMain.Controls.Add(this.tbDescription);
            this.tpMain.Controls.Add(this.lblDescription);
            this.tpMain.Controls.Add(this.lblTaxId);
            this.tpMain.Controls.Add(this.cmbTax);
            this.tpMain.Controls.Add(this.lblTaxRate);
            this.tpMain.Controls.Add(this.lblTax);
            this.tpMain.Controls.Add(this.btnRemoveCostType);
            this.tpMain.Controls.Add(this.btnRemovePhase);
            this.tpMain.Controls.Add(this.gridCostTypes);
            this.tpMain.Controls.Add(this.lblCustomerId);
            this.tpMain.Controls.Add(this.lblEstimateDate);
            this.tpMain.Controls.Add(this.gridPhases);
            this.tpMain.Controls.Add(this.lblEstimateNo);
            this.tpMain.Controls.Add(this.lblPhone);
            this.tpMain.Controls.Add(this.lblRequestDate);
            this.tpMain.Controls.Add(this.lblZip);
            this.tpMain.Controls.Add(this.lblPhases);
            this.tpMain.Controls.Add(this.tbFax);
            this.tpMain.Controls.Add(this.lblDueDate);
            this.tpMain.Controls.Add(this.tbContact);
            this.tpMain.Controls.Add(this.lblEmployee);
            this.tpMain.Controls.Add(this.lblNetAmount);
            this.tpMain.Controls.Add(this.lblTaxAmount);
            this.tpMain.Controls.Add(this.lblTotal);
            this.tpMain.Controls.Add(this.lblFax);
            this.tpMain.Controls.Add(this.lblEmployeeId);
            this.tpMain.Controls.Add(this.lblReference);
            this.tpMain.Controls.Add(this.lblProjectName);
            this.tpMain.Controls.Add(this.tbEstimateNo);
            this.tpMain.Controls.Add(this.dtpEstimateDate);
            this.tpMain.Controls.Add(this.tbTaxRate);
            this.tpMain.Controls.Add(this.tbTaxAmount);
            this.tpMain.Controls.Add(this.tbNetAmount);
            this.tpMain.Controls.Add(this.tbTotal);
            this.tpMain.Controls.Add(this.cmbCustomer);
            this.tpMain.Controls.Add(this.tbReference);
            this.tpMain.Controls.Add(this.lblStatus);
            this.tpMain.Controls.Add(this.tbProjectName);
            this.tpMain.Controls.Add(this.tbZip);
            this.tpMain.Controls.Add(this.lblContact);
            this.tpMain.Controls.Add(this.dtpRequestDate);
            this.tpMain.Controls.Add(this.tbAddress);
            this.tpMain.Controls.Add(this.tbPhone);
            this.tpMain.Controls.Add(this.lblCity);
            this.tpMain.Controls.Add(this.lblCostTypes);
            this.tpMain.Controls.Add(this.lblCustomer);
            this.tpMain.Controls.Add(this.lblAddress);
            this.tpMain.Controls.Add(this.cmbEmployee);
            this.tpMain.Controls.Add(this.tbCity);
            this.tpMain.Controls.Add(this.dtpDueDate);
            this.tpMain.KeyTip = null;
            this.tpMain.Name = StringTable.elf(1331062376);
            this.tpMain.Size = new System.Drawing.Size(989, 458);
            this.tpMain.TabIndex = 1;
            this.tpMain.Text = StringTable.elf(1331075601);
            // 
            // tbStatus
            // 
            this.tbStatus.BackColor = System.Drawing.Color.White;
            this.tbStatus.DataType = teldeVex.FieldDataType.String;
            this.tbStatus.FormatString = "";
            this.tbStatus.Label = null;
            this.tbStatus.Location = new System.Drawing.Point(778, 34);
            this.tbStatus.Mandatory = false;
            this.tbStatus.Name = StringTable.elf(1331155302);
            this.tbStatus.ReadOnly = true;
            this.tbStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbStatus.Size = new System.Drawing.Size(89, 20);
            this.tbStatus.TabIndex = 14;
            this.tbStatus.TabStop = false;
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.Color.White;
            this.tbDescription.DataType = teldeVex.FieldDataType.String;
            this.tbDescription.FormatString = "";
            this.tbDescription.Label = StringTable.elf(1331155315);
            this.tbDescription.Location = new System.Drawing.Point(778, 62);
            this.tbDescription.Mandatory = true;
            this.tbDescription.MaxLength = 250;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = StringTable.elf(1331155353);
            this.tbDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbDescription.Size = new System.Drawing.Size(196, 71);
            this.tbDescription.TabIndex = 15;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(694, 63);
            this.lblDescription.Name = StringTable.elf(1331043958);
            this.lblDescription.Size = new System.Drawing.Size(74, 14);
            this.lblDescription.TabIndex = 26;
            this.lblDescription.Text = StringTable.elf(1331155315);
            this.lblDescription.UseVisualThemeForForeground = false;
            // 
            // lblTaxId
            // 
            this.lblTaxId.AutoSize = true;
            this.lblTaxId.Location = new System.Drawing.Point(223, 37);
            this.lblTaxId.Name = StringTable.elf(1331075618);
            this.lblTaxId.Size = new System.Drawing.Size(30, 14);
            this.lblTaxId.TabIndex = 24;
            this.lblTaxId.Text = StringTable.elf(1331070063);
            this.lblTaxId.Visible = false;
            // 
            // cmbTax
            // 
            this.cmbTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTax.BackColor = System.Drawing.Color.White;
            this.cmbTax.DataType = teldeVex.FieldDataType.String;
            this.cmbTax.FormattingEnabled = true;
            this.cmbTax.Label = null;
            this.cmbTax.Location = new System.Drawing.Point(661, 382);
            this.cmbTax.Mandatory = false;
            this.cmbTax.MaxLength = 15;
            this.cmbTax.Name = StringTable.elf(1331075791);
            this.cmbTax.ReadOnly = false;
            this.cmbTax.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cmbTax.Size = new System.Drawing.Size(99, 22);
            this.cmbTax.TabIndex = 20;
            this.cmbTax.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.Tax_SelectByEnter);
            this.cmbTax.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.Tax_CustomDropDown);
            this.cmbTax.TextChanged += new System.EventHandler(this.cmbTax_TextChanged);
            // 
            // lblTaxRate
            // 
            this.lblTaxRate.Location = new System.Drawing.Point(607, 412);
            this.lblTaxRate.Name = StringTable.elf(1331066470);
            this.lblTaxRate.Size = new System.Drawing.Size(51, 14);
            this.lblTaxRate.TabIndex = 23;
            this.lblTaxRate.Text = StringTable.elf(1331099586);
            this.lblTaxRate.UseVisualThemeForForeground = false;
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(607, 385);
            this.lblTax.Name = StringTable.elf(1331093989);
            this.lblTax.Size = new System.Drawing.Size(51, 14);
            this.lblTax.TabIndex = 23;
            this.lblTax.Text = StringTable.elf(1331073174);
            this.lblTax.UseVisualThemeForForeground = false;
            // 
            // btnRemoveCostType
            // 
            this.btnRemoveCostType.Id = StringTable.elf(1331155368);
            this.btnRemoveCostType.Location = new System.Drawing.Point(360, 378);
            this.btnRemoveCostType.Name = StringTable.elf(1331155421);
            this.btnRemoveCostType.Size = new System.Drawing.Size(75, 27);
            this.btnRemoveCostType.TabIndex = 19;
            this.btnRemoveCostType.Text = StringTable.elf(1331102397);
            this.btnRemoveCostType.Click += new System.EventHandler(this.btnRemoveCostType_Click);
            // 
            // btnRemovePhase
            // 
            this.btnRemovePhase.Id = StringTable.elf(1331155436);
            this.btnRemovePhase.Location = new System.Drawing.Point(6, 378);
            this.btnRemovePhase.Name = StringTable.elf(1331154945);
            this.btnRemovePhase.Size = new System.Drawing.Size(75, 27);
            this.btnRemovePhase.TabIndex = 18;
            this.btnRemovePhase.Text = StringTable.elf(1331066143);
            this.btnRemovePhase.Click += new System.EventHandler(this.btnRemovePhase_Click);
            // 
            // gridCostTypes
            // 
            this.gridCostTypes.AutoAddCheckCols = StringTable.elf(1331047561);
            this.gridCostTypes.AutoAddRow = true;
            this.gridCostTypes.BackColorBkg = System.Drawing.Color.WhiteSmoke;
            this.gridCostTypes.BackColorFixed = System.Drawing.Color.GhostWhite;
            this.gridCostTypes.BackColorFixedSel = System.Drawing.Color.GhostWhite;
            this.gridCostTypes.BackColorSel = System.Drawing.SystemColors.Highlight;
            this.gridCostTypes.Cols = 3;
            this.gridCostTypes.EditDataSource = "";
            this.gridCostTypes.FixedCols = 1;
            this.gridCostTypes.FixedRows = 1;
            this.gridCostTypes.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridCostTypes.ForeignKey = "";
            this.gridCostTypes.KeyIndex = 0;
            this.gridCostTypes.Location = new System.Drawing.Point(360, 194);
            this.gridCostTypes.MultiSelect = false;
            this.gridCostTypes.Name = StringTable.elf(1331156801);
            this.gridCostTypes.Rows = 3;
            this.gridCostTypes.Size = new System.Drawing.Size(622, 176);
            this.gridCostTypes.TabIndex = 17;
            this.gridCostTypes.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.gridCostTypes_CellChange);
            this.gridCostTypes.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.gridCostTypes_ComboClick);
            this.gridCostTypes.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gridCostTypes_KeyDown);
            this.gridCostTypes.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.gridCostTypes_ButtonClick);
            // 
            // lblCustomerId
            // 
            this.lblCustomerId.AutoSize = true;
            this.lblCustomerId.Location = new System.Drawing.Point(277, 16);
            this.lblCustomerId.Name = StringTable.elf(1331061096);
            this.lblCustomerId.Size = new System.Drawing.Size(36, 14);
            this.lblCustomerId.TabIndex = 17;
            this.lblCustomerId.Text = StringTable.elf(1331044124);
            this.lblCustomerId.Visible = false;
            // 
            // lblEstimateDate
            // 
            this.lblEstimateDate.Location = new System.Drawing.Point(14, 38);
            this.lblEstimateDate.Name = StringTable.elf(1331046184);
            this.lblEstimateDate.Size = new System.Drawing.Size(66, 14);
            this.lblEstimateDate.TabIndex = 1;
            this.lblEstimateDate.Text = StringTable.elf(1331154963);
            this.lblEstimateDate.UseVisualThemeForForeground = false;
            // 
            // gridPhases
            // 
            this.gridPhases.AutoAddCheckCols = StringTable.elf(1331046320);
            this.gridPhases.AutoAddRow = true;
            this.gridPhases.BackColorBkg = System.Drawing.Color.WhiteSmoke;
            this.gridPhases.BackColorFixed = System.Drawing.Color.GhostWhite;
            this.gridPhases.BackColorFixedSel = System.Drawing.Color.GhostWhite;
            this.gridPhases.BackColorSel = System.Drawing.SystemColors.Highlight;
            this.gridPhases.Cols = 3;
            this.gridPhases.EditDataSource = "";
            this.gridPhases.FixedCols = 1;
            this.gridPhases.FixedRows = 1;
            this.gridPhases.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridPhases.ForeignKey = "";
            this.gridPhases.KeyIndex = 0;
            this.gridPhases.Location = new System.Drawing.Point(6, 194);
            this.gridPhases.MultiSelect = false;
            this.gridPhases.Name = StringTable.elf(1331155007);
            this.gridPhases.Rows = 3;
            this.gridPhases.Size = new System.Drawing.Size(345, 176);
            this.gridPhases.TabIndex = 16;
            this.gridPhases.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.gridPhases_CellChange);
            this.gridPhases.Click += new FlexCell.Grid.ClickEventHandler(this.gridPhases_Click);
            this.gridPhases.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gridPhases_KeyDown);
            this.gridPhases.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.gridPhases_ButtonClick);
            // 
            // lblEstimateNo
            // 
            this.lblEstimateNo.Location = new System.Drawing.Point(14, 13);
            this.lblEstimateNo.Name = StringTable.elf(1331066361);
            this.lblEstimateNo.Size = new System.Drawing.Size(57, 14);
            this.lblEstimateNo.TabIndex = 1;
            this.lblEstimateNo.Text = StringTable.elf(1331155023);
            this.lblEstimateNo.UseVisualThemeForForeground = false;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(333, 119);
            this.lblPhone.Name = StringTable.elf(1331044065);
            this.lblPhone.Size = new System.Drawing.Size(46, 14);
            this.lblPhone.TabIndex = 3;
            this.lblPhone.Text = StringTable.elf(1331080275);
            this.lblPhone.UseVisualThemeForForeground = false;
            // 
            // lblRequestDate
            // 
            this.lblRequestDate.Location = new System.Drawing.Point(14, 66);
            this.lblRequestDate.Name = StringTable.elf(1331051163);
            this.lblRequestDate.Size = new System.Drawing.Size(70, 14);
            this.lblRequestDate.TabIndex = 1;
            this.lblRequestDate.Text = StringTable.elf(1331155033);
            this.lblRequestDate.UseVisualThemeForForeground = false;
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(537, 93);
            this.lblZip.Name = StringTable.elf(1331044050);
            this.lblZip.Size = new System.Drawing.Size(46, 14);
            this.lblZip.TabIndex = 3;
            this.lblZip.Text = StringTable.elf(1331058790);
            this.lblZip.UseVisualThemeForForeground = false;
            // 
            // lblPhases
            // 
            this.lblPhases.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhases.Location = new System.Drawing.Point(11, 177);
            this.lblPhases.Name = StringTable.elf(1331065929);
            this.lblPhases.Size = new System.Drawing.Size(74, 14);
            this.lblPhases.TabIndex = 6;
            this.lblPhases.Text = StringTable.elf(1331069853);
            this.lblPhases.UseVisualThemeForForeground = false;
            // 
            // tbFax
            // 
            this.tbFax.BackColor = System.Drawing.Color.White;
            this.tbFax.DataType = teldeVex.FieldDataType.String;
            this.tbFax.FormatString = "";
            this.tbFax.Label = null;
            this.tbFax.Location = new System.Drawing.Point(590, 116);
            this.tbFax.Mandatory = false;
            this.tbFax.MaxLength = 40;
            this.tbFax.Name = StringTable.elf(1331081015);
            this.tbFax.ReadOnly = true;
            this.tbFax.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbFax.Size = new System.Drawing.Size(88, 20);
            this.tbFax.TabIndex = 11;
            this.tbFax.TabStop = false;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(14, 93);
            this.lblDueDate.Name = StringTable.elf(1331048033);
            this.lblDueDate.Size = new System.Drawing.Size(78, 14);
            this.lblDueDate.TabIndex = 1;
            this.lblDueDate.Text = StringTable.elf(1331110881);
            this.lblDueDate.UseVisualThemeForForeground = false;
            // 
            // tbContact
            // 
            this.tbContact.BackColor = System.Drawing.Color.White;
            this.tbContact.DataType = teldeVex.FieldDataType.String;
            this.tbContact.FormatString = "";
            this.tbContact.Label = null;
            this.tbContact.Location = new System.Drawing.Point(415, 142);
            this.tbContact.Mandatory = false;
            this.tbContact.MaxLength = 40;
            this.tbContact.Name = StringTable.elf(1331155045);
            this.tbContact.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbContact.Size = new System.Drawing.Size(191, 20);
            this.tbContact.TabIndex = 12;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(14, 145);
            this.lblEmployee.Name = StringTable.elf(1331081085);
            this.lblEmployee.Size = new System.Drawing.Size(74, 16);
            this.lblEmployee.TabIndex = 6;
            this.lblEmployee.Text = StringTable.elf(1331113374);
            this.lblEmployee.UseVisualThemeForForeground = false;
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetAmount.Location = new System.Drawing.Point(797, 434);
            this.lblNetAmount.Name = StringTable.elf(1331038783);
            this.lblNetAmount.Size = new System.Drawing.Size(77, 16);
            this.lblNetAmount.TabIndex = 6;
            this.lblNetAmount.Text = StringTable.elf(1331145406);
            this.lblNetAmount.UseVisualThemeForForeground = false;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(797, 409);
            this.lblTaxAmount.Name = StringTable.elf(1331038730);
            this.lblTaxAmount.Size = new System.Drawing.Size(77, 16);
            this.lblTaxAmount.TabIndex = 6;
            this.lblTaxAmount.Text = StringTable.elf(1331140070);
            this.lblTaxAmount.UseVisualThemeForForeground = false;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(797, 383);
            this.lblTotal.Name = StringTable.elf(1331065261);
            this.lblTotal.Size = new System.Drawing.Size(77, 16);
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = StringTable.elf(1331113421);
            this.lblTotal.UseVisualThemeForForeground = false;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(537, 119);
            this.lblFax.Name = StringTable.elf(1331044045);
            this.lblFax.Size = new System.Drawing.Size(46, 14);
            this.lblFax.TabIndex = 3;
            this.lblFax.Text = StringTable.elf(1331080285);
            this.lblFax.UseVisualThemeForForeground = false;
            // 
            // lblEmployeeId
            // 
            this.lblEmployeeId.AutoSize = true;
            this.lblEmployeeId.Location = new System.Drawing.Point(240, 12);
            this.lblEmployeeId.Name = StringTable.elf(1331155057);
            this.lblEmployeeId.Size = new System.Drawing.Size(35, 14);
            this.lblEmployeeId.TabIndex = 18;
            this.lblEmployeeId.Text = StringTable.elf(1331037039);
            this.lblEmployeeId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmployeeId.Visible = false;
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(694, 10);
            this.lblReference.Name = StringTable.elf(1331051140);
            this.lblReference.Size = new System.Drawing.Size(70, 14);
            this.lblReference.TabIndex = 6;
            this.lblReference.Text = StringTable.elf(1331155078);
            this.lblReference.UseVisualThemeForForeground = false;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(14, 119);
            this.lblProjectName.Name = StringTable.elf(1331043984);
            this.lblProjectName.Size = new System.Drawing.Size(70, 14);
            this.lblProjectName.TabIndex = 6;
            this.lblProjectName.Text = StringTable.elf(1331155094);
            this.lblProjectName.UseVisualThemeForForeground = false;
            // 
            // tbEstimateNo
            // 
            this.tbEstimateNo.BackColor = System.Drawing.Color.White;
            this.tbEstimateNo.DataType = teldeVex.FieldDataType.String;
            this.tbEstimateNo.FormatString = "";
            this.tbEstimateNo.Label = StringTable.elf(1331155023);
            this.tbEstimateNo.Location = new System.Drawing.Point(106, 10);
            this.tbEstimateNo.Mandatory = true;
            this.tbEstimateNo.MaxLength = 30;
            this.tbEstimateNo.Name = StringTable.elf(1331156450);
            this.tbEstimateNo.ReadOnly = true;
            this.tbEstimateNo.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbEstimateNo.Size = new System.Drawing.Size(109, 20);
            this.tbEstimateNo.TabIndex = 0;
            // 
            // dtpEstimateDate
            // 
            this.dtpEstimateDate.BackColor = System.Drawing.Color.White;
            this.dtpEstimateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEstimateDate.Label = StringTable.elf(1331154963);
            this.dtpEstimateDate.Location = new System.Drawing.Point(106, 35);
            this.dtpEstimateDate.Mandatory = true;
            this.dtpEstimateDate.Name = StringTable.elf(1331155106);
            this.dtpEstimateDate.ReadOnly = false;
            this.dtpEstimateDate.Size = new System.Drawing.Size(96, 20);
            this.dtpEstimateDate.TabIndex = 1;
            // 
            // tbTaxRate
            // 
            this.tbTaxRate.BackColor = System.Drawing.Color.White;
            this.tbTaxRate.DataType = teldeVex.FieldDataType.Percent;
            this.tbTaxRate.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTaxRate.FormatString = "";
            this.tbTaxRate.Label = StringTable.elf(1331099586);
            this.tbTaxRate.Location = new System.Drawing.Point(661, 409);
            this.tbTaxRate.Mandatory = false;
            this.tbTaxRate.Name = StringTable.elf(1331156341);
            this.tbTaxRate.ReadOnly = true;
            this.tbTaxRate.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbTaxRate.Size = new System.Drawing.Size(63, 20);
            this.tbTaxRate.TabIndex = 21;
            this.tbTaxRate.TabStop = false;
            // 
            // tbTaxAmount
            // 
            this.tbTaxAmount.BackColor = System.Drawing.Color.White;
            this.tbTaxAmount.DataType = teldeVex.FieldDataType.Double;
            this.tbTaxAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTaxAmount.FormatString = "";
            this.tbTaxAmount.Label = StringTable.elf(1331156356);
            this.tbTaxAmount.Location = new System.Drawing.Point(878, 406);
            this.tbTaxAmount.Mandatory = false;
            this.tbTaxAmount.Name = StringTable.elf(1331156374);
            this.tbTaxAmount.ReadOnly = true;
            this.tbTaxAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbTaxAmount.Size = new System.Drawing.Size(104, 21);
            this.tbTaxAmount.TabIndex = 23;
            this.tbTaxAmount.TabStop = false;
            // 
            // tbNetAmount
            // 
            this.tbNetAmount.BackColor = System.Drawing.Color.White;
            this.tbNetAmount.DataType = teldeVex.FieldDataType.Double;
            this.tbNetAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNetAmount.FormatString = "";
            this.tbNetAmount.Label = StringTable.elf(1331062430);
            this.tbNetAmount.Location = new System.Drawing.Point(878, 432);
            this.tbNetAmount.Mandatory = false;
            this.tbNetAmount.Name = StringTable.elf(1331155144);
            this.tbNetAmount.ReadOnly = true;
            this.tbNetAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbNetAmount.Size = new System.Drawing.Size(104, 21);
            this.tbNetAmount.TabIndex = 24;
            this.tbNetAmount.TabStop = false;
            // 
            // tbTotal
            // 
            this.tbTotal.BackColor = System.Drawing.Color.White;
            this.tbTotal.DataType = teldeVex.FieldDataType.Double;
            this.tbTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotal.FormatString = "";
            this.tbTotal.Label = StringTable.elf(1331155157);
            this.tbTotal.Location = new System.Drawing.Point(878, 380);
            this.tbTotal.Mandatory = false;
            this.tbTotal.Name = StringTable.elf(1331155174);
            this.tbTotal.ReadOnly = true;
            this.tbTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbTotal.Size = new System.Drawing.Size(104, 21);
            this.tbTotal.TabIndex = 22;
            this.tbTotal.TabStop = false;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCustomer.BackColor = System.Drawing.Color.White;
            this.cmbCustomer.DataType = teldeVex.FieldDataType.String;
            this.cmbCustomer.FormattingEnabled = true;
            this.cmbCustomer.Label = StringTable.elf(1331061021);
            this.cmbCustomer.Location = new System.Drawing.Point(415, 9);
            this.cmbCustomer.Mandatory = true;
            this.cmbCustomer.MaxLength = 50;
            this.cmbCustomer.Name = StringTable.elf(1331037808);
            this.cmbCustomer.ReadOnly = true;
            this.cmbCustomer.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cmbCustomer.Size = new System.Drawing.Size(263, 22);
            this.cmbCustomer.TabIndex = 6;
            this.cmbCustomer.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.Customer_SelectByEnter);
            this.cmbCustomer.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.Customer_CustomDropDown);
            // 
            // tbReference
            // 
            this.tbReference.BackColor = System.Drawing.Color.White;
            this.tbReference.DataType = teldeVex.FieldDataType.String;
            this.tbReference.FormatString = "";
            this.tbReference.Label = StringTable.elf(1331155078);
            this.tbReference.Location = new System.Drawing.Point(778, 7);
            this.tbReference.Mandatory = true;
            this.tbReference.MaxLength = 40;
            this.tbReference.Name = StringTable.elf(1331155190);
            this.tbReference.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbReference.Size = new System.Drawing.Size(196, 20);
            this.tbReference.TabIndex = 13;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(694, 36);
            this.lblStatus.Name = StringTable.elf(1331065992);
            this.lblStatus.Size = new System.Drawing.Size(74, 14);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = StringTable.elf(1331155712);
            this.lblStatus.UseVisualThemeForForeground = false;
            // 
            // tbProjectName
            // 
            this.tbProjectName.BackColor = System.Drawing.Color.White;
            this.tbProjectName.DataType = teldeVex.FieldDataType.String;
            this.tbProjectName.FormatString = "";
            this.tbProjectName.Label = StringTable.elf(1331155094);
            this.tbProjectName.Location = new System.Drawing.Point(106, 116);
            this.tbProjectName.Mandatory = true;
            this.tbProjectName.MaxLength = 40;
            this.tbProjectName.Name = StringTable.elf(1331155758);
            this.tbProjectName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbProjectName.Size = new System.Drawing.Size(207, 20);
            this.tbProjectName.TabIndex = 4;
            // 
            // tbZip
            // 
            this.tbZip.BackColor = System.Drawing.Color.White;
            this.tbZip.DataType = teldeVex.FieldDataType.String;
            this.tbZip.FormatString = "";
            this.tbZip.Label = null;
            this.tbZip.Location = new System.Drawing.Point(590, 90);
            this.tbZip.Mandatory = false;
            this.tbZip.MaxLength = 10;
            this.tbZip.Name = StringTable.elf(1331080531);
            this.tbZip.ReadOnly = true;
            this.tbZip.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbZip.Size = new System.Drawing.Size(88, 20);
            this.tbZip.TabIndex = 9;
            this.tbZip.TabStop = false;
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(333, 145);
            this.lblContact.Name = StringTable.elf(1331043179);
            this.lblContact.Size = new System.Drawing.Size(74, 14);
            this.lblContact.TabIndex = 6;
            this.lblContact.Text = StringTable.elf(1331093673);
            this.lblContact.UseVisualThemeForForeground = false;
            // 
            // dtpRequestDate
            // 
            this.dtpRequestDate.BackColor = System.Drawing.Color.White;
            this.dtpRequestDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRequestDate.Label = null;
            this.dtpRequestDate.Location = new System.Drawing.Point(106, 63);
            this.dtpRequestDate.Mandatory = false;
            this.dtpRequestDate.Name = StringTable.elf(1331155769);
            this.dtpRequestDate.ReadOnly = false;
            this.dtpRequestDate.Size = new System.Drawing.Size(96, 20);
            this.dtpRequestDate.TabIndex = 2;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.White;
            this.tbAddress.DataType = teldeVex.FieldDataType.String;
            this.tbAddress.FormatString = "";
            this.tbAddress.Label = StringTable.elf(1331080295);
            this.tbAddress.Location = new System.Drawing.Point(415, 37);
            this.tbAddress.Mandatory = true;
            this.tbAddress.MaxLength = 150;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = StringTable.elf(1331080327);
            this.tbAddress.ReadOnly = true;
            this.tbAddress.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbAddress.Size = new System.Drawing.Size(263, 46);
            this.tbAddress.TabIndex = 7;
            this.tbAddress.TabStop = false;
            // 
            // tbPhone
            // 
            this.tbPhone.BackColor = System.Drawing.Color.White;
            this.tbPhone.DataType = teldeVex.FieldDataType.String;
            this.tbPhone.FormatString = "";
            this.tbPhone.Label = null;
            this.tbPhone.Location = new System.Drawing.Point(415, 116);
            this.tbPhone.Mandatory = false;
            this.tbPhone.MaxLength = 40;
            this.tbPhone.Name = StringTable.elf(1331080983);
            this.tbPhone.ReadOnly = true;
            this.tbPhone.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbPhone.Size = new System.Drawing.Size(114, 20);
            this.tbPhone.TabIndex = 10;
            this.tbPhone.TabStop = false;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(333, 93);
            this.lblCity.Name = StringTable.elf(1331046780);
            this.lblCity.Size = new System.Drawing.Size(79, 14);
            this.lblCity.TabIndex = 3;
            this.lblCity.Text = StringTable.elf(1331083843);
            this.lblCity.UseVisualThemeForForeground = false;
            // 
            // lblCostTypes
            // 
            this.lblCostTypes.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostTypes.Location = new System.Drawing.Point(364, 177);
            this.lblCostTypes.Name = StringTable.elf(1331065883);
            this.lblCostTypes.Size = new System.Drawing.Size(74, 14);
            this.lblCostTypes.TabIndex = 6;
            this.lblCostTypes.Text = StringTable.elf(1331100198);
            this.lblCostTypes.UseVisualThemeForForeground = false;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(333, 13);
            this.lblCustomer.Name = StringTable.elf(1331048005);
            this.lblCustomer.Size = new System.Drawing.Size(76, 14);
            this.lblCustomer.TabIndex = 3;
            this.lblCustomer.Text = StringTable.elf(1331061021);
            this.lblCustomer.UseVisualThemeForForeground = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(333, 38);
            this.lblAddress.Name = StringTable.elf(1331048086);
            this.lblAddress.Size = new System.Drawing.Size(46, 14);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = StringTable.elf(1331080295);
            this.lblAddress.UseVisualThemeForForeground = false;
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbEmployee.BackColor = System.Drawing.Color.White;
            this.cmbEmployee.DataType = teldeVex.FieldDataType.String;
            this.cmbEmployee.FormattingEnabled = true;
            this.cmbEmployee.Label = StringTable.elf(1331155780);
            this.cmbEmployee.Location = new System.Drawing.Point(106, 142);
            this.cmbEmployee.Mandatory = true;
            this.cmbEmployee.MaxLength = 20;
            this.cmbEmployee.Name = StringTable.elf(1331155795);
            this.cmbEmployee.ReadOnly = true;
            this.cmbEmployee.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cmbEmployee.Size = new System.Drawing.Size(207, 22);
            this.cmbEmployee.TabIndex = 5;
            this.cmbEmployee.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.Employee_SelectByEnter);
            this.cmbEmployee.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.Employee_CustomDropDown);
            // 
            // tbCity
            // 
            this.tbCity.BackColor = System.Drawing.Color.White;
            this.tbCity.DataType = teldeVex.FieldDataType.String;
            this.tbCity.FormatString = "";
            this.tbCity.Label = null;
            this.tbCity.Location = new System.Drawing.Point(415, 90);
            this.tbCity.Mandatory = false;
            this.tbCity.MaxLength = 40;
            this.tbCity.Name = StringTable.elf(1331080550);
            this.tbCity.ReadOnly = true;
            this.tbCity.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbCity.Size = new System.Drawing.Size(114, 20);
            this.tbCity.TabIndex = 8;
            this.tbCity.TabStop = false;
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.BackColor = System.Drawing.Color.White;
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.Label = null;
            this.dtpDueDate.Location = new System.Drawing.Point(106, 90);
            this.dtpDueDate.Mandatory = false;
            this.dtpDueDate.Name = StringTable.elf(1331155836);
            this.dtpDueDate.ReadOnly = false;
            this.dtpDueDate.Size = new System.Drawing.Size(96, 20);
            this.dtpDueDate.TabIndex = 3;
            // 
            // tpListView
            // 
            this.tpListView.ActiveControl = null;
            this.tpListView.Controls.Add(this.ivList);
            this.tpListView.KeyTip = null;
            this.tpListView.Name = StringTable.elf(1331060803);
            this.tpListView.Size = new System.Drawing.Size(989, 458);
            this.tpListView.TabIndex = 0;
            this.tpListView.Text = StringTable.elf(1331046371);
            // 
            // ivList
            // 
            this.ivList.BackColor = System.Drawing.Color.Transparent;
            this.ivList.ColTypes = null;
            this.ivList.Columns = null;
            this.ivList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ivList.Location = new System.Drawing.Point(0, 0);
            this.ivList.LocTitles = null;
            this.ivList.Name = StringTable.elf(1331060816);
            this.ivList.ShowContextMenu = false;
            this.ivList.Size = new System.Drawing.Size(989, 458);
            this.ivList.TabIndex = 17;
            this.ivList.Titles = null;
            // 
            // tpTerms
            // 
            this.tpTerms.ActiveControl = null;
            this.tpTerms.Controls.Add(this.lblValidity);
            this.tpTerms.Controls.Add(this.lblPaymentTerms);
            this.tpTerms.Controls.Add(this.tbValidity);
            this.tpTerms.Controls.Add(this.tbPaymentTerms);
            this.tpTerms.Controls.Add(this.lblExclusions);
            this.tpTerms.Controls.Add(this.lblInclusions);
            this.tpTerms.Controls.Add(this.tbExclusions);
            this.tpTerms.Controls.Add(this.tbInclusions);
            this.tpTerms.KeyTip = null;
            this.tpTerms.Name = StringTable.elf(1331155850);
            this.tpTerms.Size = new System.Drawing.Size(989, 458);
            this.tpTerms.TabIndex = 3;
            this.tpTerms.Text = StringTable.elf(1331155850);
            // 
            // lblValidity
            // 
            this.lblValidity.Location = new System.Drawing.Point(14, 57);
            this.lblValidity.Name = StringTable.elf(1331066484);
            this.lblValidity.Size = new System.Drawing.Size(65, 14);
            this.lblValidity.TabIndex = 20;
            this.lblValidity.Text = StringTable.elf(1331155865);
            this.lblValidity.UseVisualThemeForForeground = false;
            // 
            // lblPaymentTerms
            // 
            this.lblPaymentTerms.Location = new System.Drawing.Point(14, 11);
            this.lblPaymentTerms.Name = StringTable.elf(1331066373);
            this.lblPaymentTerms.Size = new System.Drawing.Size(65, 14);
            this.lblPaymentTerms.TabIndex = 21;
            this.lblPaymentTerms.Text = StringTable.elf(1331112940);
            this.lblPaymentTerms.UseVisualThemeForForeground = false;
            // 
            // tbValidity
            // 
            this.tbValidity.BackColor = System.Drawing.Color.White;
            this.tbValidity.DataType = teldeVex.FieldDataType.String;
            this.tbValidity.FormatString = "";
            this.tbValidity.Label = null;
            this.tbValidity.Location = new System.Drawing.Point(87, 54);
            this.tbValidity.Mandatory = false;
            this.tbValidity.MaxLength = 150;
            this.tbValidity.Multiline = true;
            this.tbValidity.Name = StringTable.elf(1331155887);
            this.tbValidity.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbValidity.Size = new System.Drawing.Size(254, 22);
            this.tbValidity.TabIndex = 1;
            // 
            // tbPaymentTerms
            // 
            this.tbPaymentTerms.BackColor = System.Drawing.Color.White;
            this.tbPaymentTerms.DataType = teldeVex.FieldDataType.String;
            this.tbPaymentTerms.FormatString = "";
            this.tbPaymentTerms.Label = null;
            this.tbPaymentTerms.Location = new System.Drawing.Point(87, 8);
            this.tbPaymentTerms.Mandatory = false;
            this.tbPaymentTerms.MaxLength = 150;
            this.tbPaymentTerms.Multiline = true;
            this.tbPaymentTerms.Name = StringTable.elf(1331155897);
            this.tbPaymentTerms.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbPaymentTerms.Size = new System.Drawing.Size(253, 39);
            this.tbPaymentTerms.TabIndex = 0;
            // 
            // lblExclusions
            // 
            this.lblExclusions.Location = new System.Drawing.Point(14, 256);
            this.lblExclusions.Name = StringTable.elf(1331114778);
            this.lblExclusions.Size = new System.Drawing.Size(65, 14);
            this.lblExclusions.TabIndex = 17;
            this.lblExclusions.Text = StringTable.elf(1331155915);
            this.lblExclusions.UseVisualThemeForForeground = false;
            // 
            // lblInclusions
            // 
            this.lblInclusions.Location = new System.Drawing.Point(14, 87);
            this.lblInclusions.Name = StringTable.elf(1331039104);
            this.lblInclusions.Size = new System.Drawing.Size(65, 14);
            this.lblInclusions.TabIndex = 16;
            this.lblInclusions.Text = StringTable.elf(1331155930);
            this.lblInclusions.UseVisualThemeForForeground = false;
            // 
            // tbExclusions
            // 
            this.tbExclusions.BackColor = System.Drawing.Color.White;
            this.tbExclusions.DataType = teldeVex.FieldDataType.String;
            this.tbExclusions.FormatString = "";
            this.tbExclusions.Label = null;
            this.tbExclusions.Location = new System.Drawing.Point(87, 252);
            this.tbExclusions.Mandatory = false;
            this.tbExclusions.MaxLength = 500;
            this.tbExclusions.Multiline = true;
            this.tbExclusions.Name = StringTable.elf(1331155946);
            this.tbExclusions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbExclusions.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbExclusions.Size = new System.Drawing.Size(498, 162);
            this.tbExclusions.TabIndex = 3;
            // 
            // tbInclusions
            // 
            this.tbInclusions.BackColor = System.Drawing.Color.White;
            this.tbInclusions.DataType = teldeVex.FieldDataType.String;
            this.tbInclusions.FormatString = "";
            this.tbInclusions.Label = null;
            this.tbInclusions.Location = new System.Drawing.Point(87, 83);
            this.tbInclusions.Mandatory = false;
            this.tbInclusions.MaxLength = 500;
            this.tbInclusions.Multiline = true;
            this.tbInclusions.Name = StringTable.elf(1331155958);
            this.tbInclusions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInclusions.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.tbInclusions.Size = new System.Drawing.Size(498, 162);
            this.tbInclusions.TabIndex = 2;
            // 
            // tpRemarks
            // 
            this.tpRemarks.ActiveControl = null;
            this.tpRemarks.Controls.Add(this.txtRemarks);
            this.tpRemarks.KeyTip = null;
            this.tpRemarks.Name = StringTable.elf(1331060838);
            this.tpRemarks.Size = new System.Drawing.Size(989, 458);
            this.tpRemarks.TabIndex = 2;
            this.tpRemarks.Text = StringTable.elf(1331060855);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.DataType = teldeVex.FieldDataType.String;
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.FormatString = "";
            this.txtRemarks.Label = null;
            this.txtRemarks.Location = new System.Drawing.Point(0, 0);
            this.txtRemarks.Mandatory = false;
            this.txtRemarks.MaxLength = 500;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = StringTable.elf(1331060875);
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtRemarks.Size = new System.Drawing.Size(989, 458);
            this.txtRemarks.TabIndex = 6;
            // 
            // btnAck
            // 
            this.btnAck.Id = StringTable.elf(1331155459);
            this.btnAck.Location = new System.Drawing.Point(2, 2);
            this.btnAck.Name = StringTable.elf(1331155508);
            this.btnAck.Size = new System.Drawing.Size(137, 23);
            this.btnAck.TabIndex = 3;
            this.btnAck.Text = StringTable.elf(1331045998);
            // 
            // btnPrint
            // 
            this.btnPrint.Id = StringTable.elf(1331155524);
            this.btnPrint.Location = new System.Drawing.Point(2, 25);
            this.btnPrint.Name = StringTable.elf(1331155577);
            this.btnPrint.Size = new System.Drawing.Size(137, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = StringTable.elf(1331155599);
            // 
            // attachbtn2
            // 
            this.attachbtn2.Id = StringTable.elf(1331155604);
            this.attachbtn2.Location = new System.Drawing.Point(2, 2);
            this.attachbtn2.Name = StringTable.elf(1331155657);
            this.attachbtn2.Size = new System.Drawing.Size(126, 23);
            this.attachbtn2.TabIndex = 3;
            this.attachbtn2.Text = StringTable.elf(1331155657);
            // 
            // EstimateForm
            // 
            this.ClientSize = new System.Drawing.Size(1003, 549);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331128760);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1331155679);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tpMain.ResumeLayout(false);
            this.tpMain.PerformLayout();
            this.tpListView.ResumeLayout(false);
            this.tpTerms.ResumeLayout(false);
            this.tpTerms.PerformLayout();
            this.tpRemarks.ResumeLayout(false);
            this.tpRemarks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void Form_Load(object sender, EventArgs e)
		{
			// Configures the list tab's titles, columns and order, then initialises it with a
			// second argument that concatenates the current company id and year id.
			ivList.Titles = StringTable.elf(1331155687);
			ivList.Columns = StringTable.elf(1331158409);
			ivList.ColSeq = StringTable.elf(1331158521);
			ivList.Init(StringTable.elf(1331039483),
				StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid,
				StringTable.elf(1331039696));
			focusctrl = tbEstimateNo;
			// The buffer's columns must exist before New() and the grid setup, because later
			// handlers read and write rows by those column names.
			CreateCostTypeTable();
			New();
			tabControl1.SelectFirstTab();
			InitPhaseGrid();
			// InitCostTypeGrid has to run before LoadUnits, since LoadUnits adds items to the unit
			// column's combo box that AddColumn creates here.
			InitCostTypeGrid();
			LoadUnits();
			SetupActionMenu();
			// Puts the caret in the first data cell of the phase grid. The toolbar print button is
			// then hidden; printing is offered through the action menu that SetupActionMenu
			// builds.
			gridPhases.Cell(1, 1).SetFocus();
			ShowPrintBtn = false;
		}

		/// <summary>
		/// Builds the 13-column schema of costTypeTable. The first four columns share one type, the
		/// next three another and the last six a third, each resolved by name through Type.GetType.
		/// Every column name used by ShowPhaseCostTypes, gridCostTypes_CellChange, LoadCostTypes,
		/// ValidateCostTypes and AfterSave must appear here, or the DataRow indexers throw.
		/// </summary>
		private void CreateCostTypeTable()
		{
			costTypeTable.Columns.Add(StringTable.elf(1331071436), Type.GetType(StringTable.elf(1331051611)));
			costTypeTable.Columns.Add(StringTable.elf(1331071470), Type.GetType(StringTable.elf(1331051611)));
			costTypeTable.Columns.Add(StringTable.elf(1331036553), Type.GetType(StringTable.elf(1331051611)));
			costTypeTable.Columns.Add(StringTable.elf(1331053999), Type.GetType(StringTable.elf(1331051611)));
			costTypeTable.Columns.Add(StringTable.elf(1331072446), Type.GetType(StringTable.elf(1331046531)));
			costTypeTable.Columns.Add(StringTable.elf(1331070984), Type.GetType(StringTable.elf(1331046531)));
			costTypeTable.Columns.Add(StringTable.elf(1331046515), Type.GetType(StringTable.elf(1331046531)));
			costTypeTable.Columns.Add(StringTable.elf(1331053976), Type.GetType(StringTable.elf(1331043841)));
			costTypeTable.Columns.Add(StringTable.elf(1331037908), Type.GetType(StringTable.elf(1331043841)));
			costTypeTable.Columns.Add(StringTable.elf(1331043289), Type.GetType(StringTable.elf(1331043841)));
			costTypeTable.Columns.Add(StringTable.elf(1331039708), Type.GetType(StringTable.elf(1331043841)));
			costTypeTable.Columns.Add(StringTable.elf(1331036990), Type.GetType(StringTable.elf(1331043841)));
			costTypeTable.Columns.Add(StringTable.elf(1331071401), Type.GetType(StringTable.elf(1331043841)));
		}

		/// <summary>
		/// Three visible columns (picker button, description text, currency total) followed by four
		/// zero-width hidden columns. The hidden columns carry the ids AfterSave reads, including
		/// the phase id copied into phase.phaseid and the record id that decides between Update and
		/// Save. InitGrid binds the grid to an EstimatePhases record with a named key column.
		/// </summary>
		private void InitPhaseGrid()
		{
			gridPhases.AddColumn(StringTable.elf(1331098067), StringTable.elf(1331071268), RSGColType.Button, 100, 15, true, false);
			gridPhases.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071324), RSGColType.Text, 120, 150, true, true);
			gridPhases.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Currency, 100, 15, false, true);
			gridPhases.AddColumn(StringTable.elf(1331039696), StringTable.elf(1331039696), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridPhases.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridPhases.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridPhases.AddColumn(StringTable.elf(1331036990), StringTable.elf(1331036990), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridPhases.InitGrid(new EstimatePhases(), StringTable.elf(1331039696));
		}

		/// <summary>
		/// Seven visible columns (picker button, two text columns, unit combo, numeric quantity,
		/// currency unit cost, currency total) followed by six hidden id columns. Their names match
		/// the costTypeTable columns one for one, so ShowPhaseCostTypes and
		/// gridCostTypes_CellChange can copy cell by cell.
		/// </summary>
		private void InitCostTypeGrid()
		{
			gridCostTypes.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331071436), RSGColType.Button, 80, 15, true, false);
			gridCostTypes.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331071470), RSGColType.Text, 100, 150, false, true);
			gridCostTypes.AddColumn(StringTable.elf(1331145629), StringTable.elf(1331036553), RSGColType.Text, 100, 50, false, true);
			gridCostTypes.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053999), RSGColType.ComboBox, 60, 15, true, false);
			gridCostTypes.AddColumn(StringTable.elf(1331089298), StringTable.elf(1331072446), RSGColType.Numeric, 60, 15, false, false);
			gridCostTypes.AddColumn(StringTable.elf(1331144712), StringTable.elf(1331070984), RSGColType.Currency, 80, 15, false, false);
			gridCostTypes.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.Currency, 100, 15, true, false);
			gridCostTypes.AddColumn(StringTable.elf(1331053976), StringTable.elf(1331053976), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.AddColumn(StringTable.elf(1331037908), StringTable.elf(1331037908), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.AddColumn(StringTable.elf(1331036990), StringTable.elf(1331036990), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.AddColumn(StringTable.elf(1331071401), StringTable.elf(1331071401), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.AddColumn(StringTable.elf(1331039708), StringTable.elf(1331039708), 0, 15, false, HiddenCellType, NoMask, 2, HiddenAlignment, string.Empty, false);
			gridCostTypes.InitGrid(new EstimateCostTypes(), StringTable.elf(1331036990));
		}

		private void Customer_CustomDropDown(object sender)
		{
			// ShowList returns null when nothing is picked, and then every field stays unchanged.
			// Otherwise only the first returned row is used to fill the customer name, the hidden
			// id label and the read-only contact fields.
			DataRow[] rows = Customer.ShowList(cmbCustomer, StringTable.elf(1331159237));
			if (rows != null)
			{
				cmbCustomer.Text = rows[0][StringTable.elf(1331037826)].ToString();
				lblCustomerId.Text = rows[0][StringTable.elf(1331044124)].ToString();
				tbCity.Text = rows[0][StringTable.elf(1331071204)].ToString();
				tbFax.Text = rows[0][StringTable.elf(1331071760)].ToString();
				tbZip.Text = rows[0][StringTable.elf(1331071183)].ToString();
				tbAddress.Text = rows[0][StringTable.elf(1331071126)].ToString();
				tbPhone.Text = rows[0][StringTable.elf(1331071747)].ToString();
				tbContact.Text = rows[0][StringTable.elf(1331071494)].ToString();
				tbAddress.ResetColor();
			}
		}

		private void Employee_CustomDropDown(object sender)
		{
			// Same pattern as the customer picker: the first picked row supplies the display text
			// and the value kept in the hidden lblEmployeeId.
			DataRow[] rows = Employee.ShowList(cmbEmployee);
			if (rows != null)
			{
				cmbEmployee.Text = rows[0][StringTable.elf(1331076647)].ToString();
				lblEmployeeId.Text = rows[0][StringTable.elf(1331037039)].ToString();
			}
		}

		private void Tax_CustomDropDown(object sender)
		{
			// On a pick, the tax name, rate and hidden id are set before CalculateTotal, so the
			// tax and net amounts use the new rate.
			DataRow[] rows = TaxMaster.ShowList(cmbTax, null);
			if (rows != null)
			{
				cmbTax.Text = rows[0][StringTable.elf(1331070041)].ToString();
				tbTaxRate.Text = rows[0][StringTable.elf(1331101136)].ToString();
				lblTaxId.Text = rows[0][StringTable.elf(1331070063)].ToString();
				CalculateTotal();
			}
		}

		private void cmbTax_TextChanged(object sender, EventArgs e)
		{
			// Only clearing the combo matters here. Rate and id are reset to the same fixed
			// string, and CalculateTax alone re-runs because the phase total has not changed.
			if (cmbTax.Text == string.Empty)
			{
				tbTaxRate.Text = StringTable.elf(1331048286);
				lblTaxId.Text = StringTable.elf(1331048286);
				CalculateTax();
			}
		}

		/// <summary>
		/// Checks every buffered row, across all phases. A row fails only when two tests both hold:
		/// it is incomplete (blank code, blank description, total equal to a fixed string, or blank
		/// unit), and its unit is a particular code or blank, or its quantity equals that fixed
		/// string. A blank unit meets both tests, so such a row is always rejected. The first
		/// failing row shows one warning and returns false.
		/// </summary>
		private bool ValidateCostTypes()
		{
			foreach (DataRow row in costTypeTable.Rows)
			{
				if (row[StringTable.elf(1331071436)].ToString() == string.Empty
					|| row[StringTable.elf(1331071470)].ToString() == string.Empty
					|| row[StringTable.elf(1331046515)].ToString() == StringTable.elf(1331048286)
					|| row[StringTable.elf(1331053999)].ToString() == string.Empty)
				{
					string unitCode = row[StringTable.elf(1331053999)].ToString();
					if (unitCode == StringTable.elf(1331070020)
						|| unitCode == string.Empty
						|| row[StringTable.elf(1331072446)].ToString() == StringTable.elf(1331048286))
					{
						Msg.Warning(StringTable.elf(1331159278));
						return false;
					}
				}
			}
			return true;
		}

		public bool AfterValidata()
		{
			// The request date must not be later than the estimate date or the due date. These
			// checks come first, so no grid validation or number issuing happens for bad dates.
			if (dtpEstimateDate.Value < dtpRequestDate.Value)
			{
				Msg.Warning(StringTable.elf(1331158052));
				return false;
			}
			if (dtpDueDate.Value < dtpRequestDate.Value)
			{
				Msg.Warning(StringTable.elf(1331112825));
				return false;
			}
			// Grid validation and the buffer check run before any number is issued, so a failing
			// validation never consumes a document number.
			if (!gridPhases.Validata(true))
				return false;
			if (!gridCostTypes.Validata(true))
				return false;
			if (!ValidateCostTypes())
				return false;
			// Only when iMode is 0 and numbering is automatic: a fresh id and its serial are
			// drawn. The serial goes into curtab, and the id replaces the one AfterNew displayed
			// only if the two differ.
			if (iMode == 0)
			{
				if (Document.IsAuto(StringTable.elf(1331158135)))
				{
					int serialNo = 0;
					string newId = Document.NewID(StringTable.elf(1331158135), ref serialNo, string.Empty, true);
					curtab.SetValue(StringTable.elf(1331063847), serialNo);
					if (tbEstimateNo.Text != newId)
						tbEstimateNo.Text = newId;
				}
			}
			return true;
		}

		/// <summary>
		/// Persists the child records once the header is saved. For each valid phase row it opens
		/// or creates the phase record, saves it, then saves the buffered cost types whose phase id
		/// matches. A hidden record id of 0 means insert and a non-zero id means update. Audit
		/// entries are written only when UserProfile.isauditable is 1.
		/// </summary>
		public void AfterSave()
		{
			// The same two record objects are reused for every row. Each iteration reloads them
			// with Open or resets them with New before the fields are set.
			EstimatePhases phase = new EstimatePhases();
			EstimateCostTypes costType = new EstimateCostTypes();
			for (int row = 1; row < gridPhases.Rows; row++)
			{
				// Row 0 is the header, and rows IsValidRow rejects are skipped along with any cost
				// types buffered for them.
				if (!gridPhases.IsValidRow(row, false, false))
					continue;

				int phaseRecordId = gridPhases.Cell(row, StringTable.elf(1331036990)).IntegerValue;
				if (phase.Exists(StringTable.elf(1331158172) + phaseRecordId))
					phase.Open(phaseRecordId);
				else
					phase.New(string.Empty);

				phase.phasecode = gridPhases.Cell(row, StringTable.elf(1331071268)).Text;
				phase.phasedesc = gridPhases.Cell(row, StringTable.elf(1331071324)).Text;
				phase.totalcost = gridPhases.Cell(row, StringTable.elf(1331046515)).DoubleValue;
				phase.phaseid = gridPhases.Cell(row, StringTable.elf(1331071401)).IntegerValue;
				phase.estimateid = curtab.ID;
				phase.compid = UserProfile.compid;

				// The id read from the grid, not Exists, picks Update with a diff-based audit or
				// Save with a plain insert audit.
				if (phaseRecordId != 0)
				{
					phase.Update(UserProfile.userid);
					if (UserProfile.isauditable == 1)
					{
						System.Collections.Hashtable auditData = gridPhases.GetAuditData(row, null);
						if (auditData != null)
							phase.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, auditData, phase.ID, curtab.ID);
					}
				}
				else
				{
					phase.Save(UserProfile.userid);
					if (UserProfile.isauditable == 1)
						phase.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, phase.ID, 0);
				}
				// From here on phaseRecordId holds the stored phase's ID, which for a new phase is
				// only available after Save. It becomes epid on each cost type below.
				phaseRecordId = phase.ID;

				// Cost rows are matched on phase.phaseid, the grid's phase id, not on the record
				// id. The buffer is keyed the same way in gridCostTypes_CellChange.
				DataRow[] costRows = costTypeTable.Select(StringTable.elf(1331112449) + phase.phaseid);
				for (int i = 1; i <= costRows.Length; i++)
				{
					DataRow costRow = costRows[i - 1];
					// Buffered ids are stored as numbers by gridCostTypes_CellChange and
					// LoadCostTypes, so Convert.ToInt32 reads them back. A 0 means the cost type
					// has not been stored yet.
					int costRecordId = Convert.ToInt32(costRow[StringTable.elf(1331039708)]);
					if (costType.Exists(StringTable.elf(1331158160) + costRecordId))
						costType.Open(costRecordId);
					else
						costType.New(string.Empty);

					costType.ctcode = costRow[StringTable.elf(1331071436)].ToString();
					costType.ctdesc = costRow[StringTable.elf(1331071470)].ToString();
					costType.ctcatname = costRow[StringTable.elf(1331036553)].ToString();
					costType.unitcode = costRow[StringTable.elf(1331053999)].ToString();
					costType.unitqty = Convert.ToDouble(costRow[StringTable.elf(1331072446)]);
					costType.unitcost = Convert.ToDouble(costRow[StringTable.elf(1331070984)]);
					costType.totalcost = Convert.ToDouble(costRow[StringTable.elf(1331046515)]);
					costType.unitid = Convert.ToInt32(costRow[StringTable.elf(1331053976)]);
					costType.ctid = Convert.ToInt32(costRow[StringTable.elf(1331037908)]);
					costType.epid = phaseRecordId;
					costType.phaseid = Convert.ToInt32(costRow[StringTable.elf(1331071401)]);

					if (costRecordId != 0)
					{
						costType.Update(UserProfile.userid);
						if (UserProfile.isauditable == 1)
						{
							System.Collections.Hashtable auditData = gridCostTypes.GetAuditData(i, costRow);
							if (auditData != null && auditData.Count > 0)
								costType.SaveAuditLog(StringTable.elf(1331068319), UserProfile.userid, auditData, costType.ID, curtab.ID);
						}
					}
					else
					{
						costType.Save(UserProfile.userid);
						if (UserProfile.isauditable == 1)
							costType.SaveAuditLog(StringTable.elf(1331068306), UserProfile.userid, null, costType.ID, 0);
					}
				}
			}
		}

		public void AfterEdit()
		{
			// Loads the phase grid for curtab.ID first. LoadCostTypes depends on it, because it
			// checks gridPhases.Rows and focuses row 1 before showing that phase's cost types.
			gridPhases.Edit(curtab.ID, string.Empty, string.Empty, true);
			LoadCostTypes();
			gridPhases.Cell(1, 1).SetFocus();
		}

		/// <summary>
		/// Resets both grids and empties the buffer so no cost types carry over from the previous
		/// estimate. isLoading is also cleared in case a fill was interrupted.
		/// </summary>
		public void AfterNew()
		{
			gridPhases.New();
			gridPhases.Cell(1, 1).SetFocus();
			gridCostTypes.New();
			isLoading = false;
			costTypeTable.Rows.Clear();
			// With automatic numbering the next id is shown at once and its serial stored.
			// Otherwise the number box is unlocked for manual entry and the serial is set to 0.
			if (Document.IsAuto(StringTable.elf(1331158135)))
			{
				int serialNo = 0;
				tbEstimateNo.Text = Document.NewID(StringTable.elf(1331158135), ref serialNo, string.Empty, true);
				curtab.SetValue(StringTable.elf(1331063847), serialNo);
			}
			else
			{
				tbEstimateNo.ReadOnly = false;
				curtab.SetValue(StringTable.elf(1331063847), 0);
			}
			tbStatus.Text = StringTable.elf(1331074593);
		}

		private void gridPhases_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
		{
			// Any edit in the phase grid, including totals written by UpdatePhaseTotal, re-sums
			// the estimate total and tax.
			CalculateTotal();
		}

		/// <summary>
		/// Reacts only to the picker button in the phase code column. After a pick that is not
		/// already in the grid, it drops the old phase's cost types, fills the row from the pick
		/// and preloads the new phase's default cost types.
		/// </summary>
		private void gridPhases_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
		{
			if (gridPhases.ActiveCell.Col != gridPhases.IndexOf(StringTable.elf(1331071268)))
				return;

			int row = gridPhases.ActiveCell.Row;
			Point location = gridPhases.Cell(e.Row, e.Col).Bounds.Location;
			DataRow[] selected = Phases.ShowList(gridPhases, location);
			if (selected == null)
				return;

			int newPhaseId = Convert.ToInt32(selected[0][StringTable.elf(1331071401)].ToString());
			// Checks whether the picked phase id is already in the grid's phase id column, so each
			// phase appears once per estimate.
			if (gridPhases.Exists(gridPhases.IndexOf(StringTable.elf(1331071401)).ToString(), newPhaseId.ToString(), 0))
			{
				Msg.Warning(StringTable.elf(1331162648));
				return;
			}

			gridCostTypes.New();
			int oldPhaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			// The old phase's cost types are deleted from the database immediately, not at save
			// time, and removed from the buffer too.
			DataRow[] oldRows = costTypeTable.Select(StringTable.elf(1331112449) + oldPhaseId);
			for (int i = 0; i < oldRows.Length; i++)
			{
				int costRecordId = Convert.ToInt32(oldRows[i][StringTable.elf(1331039708)].ToString());
				EstimateCostTypes costType = new EstimateCostTypes();
				costType.Delete(StringTable.elf(1331158160) + costRecordId + StringTable.elf(1331072742) + oldPhaseId);
				costTypeTable.Rows.Remove(oldRows[i]);
			}

			gridPhases.Cell(row, StringTable.elf(1331071324)).Text = selected[0][StringTable.elf(1331071324)].ToString();
			gridPhases.Cell(row, StringTable.elf(1331071401)).Text = selected[0][StringTable.elf(1331071401)].ToString();
			gridPhases.Cell(row, StringTable.elf(1331071268)).Text = selected[0][StringTable.elf(1331071268)].ToString();

			SQLQuery query = new SQLQuery(false);
			// Fetches the default cost types for the newly chosen phase. If there are none, the
			// cost grid stays empty after the earlier New().
			query.Execute(StringTable.elf(1331162700) + gridPhases.Cell(row, StringTable.elf(1331071401)).IntegerValue + StringTable.elf(1331162750), null);
			if (query.Count == 0)
				return;

			gridCostTypes.New();
			// One extra row for the header. For example, 3 default cost types give Rows = 4,
			// filled as rows 1 to 3.
			gridCostTypes.Rows = query.Count + 1;
			for (int i = 1; i <= query.Count; i++)
			{
				gridCostTypes.Cell(i, StringTable.elf(1331037908)).Text = query.GetString(StringTable.elf(1331037908));
				gridCostTypes.Cell(i, StringTable.elf(1331071436)).Text = query.GetString(StringTable.elf(1331071436));
				gridCostTypes.Cell(i, StringTable.elf(1331071470)).Text = query.GetString(StringTable.elf(1331071470));
				gridCostTypes.Cell(i, StringTable.elf(1331036553)).Text = query.GetString(StringTable.elf(1331036553));
				gridCostTypes.Cell(i, StringTable.elf(1331053999)).Text = query.GetString(StringTable.elf(1331053999));
				// Quantity, unit id and record ids start blank and the total starts at a fixed
				// string, so each row is treated as a new, not-yet-quantified cost type. Only the
				// phase id is copied from the phase row.
				gridCostTypes.Cell(i, StringTable.elf(1331072446)).Text = string.Empty;
				gridCostTypes.Cell(i, StringTable.elf(1331070984)).Text = query.GetString(StringTable.elf(1331070984));
				gridCostTypes.Cell(i, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
				gridCostTypes.Cell(i, StringTable.elf(1331053976)).Text = string.Empty;
				gridCostTypes.Cell(i, StringTable.elf(1331043289)).Text = string.Empty;
				gridCostTypes.Cell(i, StringTable.elf(1331036990)).Text = string.Empty;
				gridCostTypes.Cell(i, StringTable.elf(1331071401)).Text = gridPhases.Cell(row, StringTable.elf(1331071401)).Text;
				gridCostTypes.Cell(i, StringTable.elf(1331039708)).Text = string.Empty;
				query.Next();
			}
		}

		/// <summary>
		/// Adds up the total column of the phase grid, shows it in tbTotal, then derives tax and
		/// net from it. For example, phase totals 100 and 250 give 350.
		/// </summary>
		public void CalculateTotal()
		{
			totalCost = 0d;
			for (int row = 0; row < gridPhases.Rows; row++)
			{
				totalCost += gridPhases.Cell(row, StringTable.elf(1331046515)).DoubleValue;
			}
			tbTotal.Text = totalCost.ToString();
			CalculateTax();
		}

		private void CalculateTax()
		{
			// The rate is held as a percentage. With a rate of 5 and a total of 350: tax = 5 / 100
			// × 350 = 17.5 and net = 17.5 + 350 = 367.5.
			double taxAmount = tbTaxRate.DoubleValue / 100d * tbTotal.DoubleValue;
			tbTaxAmount.Text = taxAmount.ToString();
			double netAmount = taxAmount + tbTotal.DoubleValue;
			tbNetAmount.Text = netAmount.ToString();
		}

		/// <summary>
		/// Removes the active phase if no dependent record blocks it. Its buffered cost types are
		/// dropped first, then the grid row, then the totals and the cost grid are refreshed for
		/// whichever phase row becomes active.
		/// </summary>
		private void btnRemovePhase_Click(object sender, EventArgs e)
		{
			if (gridPhases.ActiveCell.Row == 0)
				return;

			int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			if (!CanDeletePhase(phaseId))
				return;

			DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId.ToString());
			if (rows.Length > 0)
			{
				for (int i = 0; i < rows.Length; i++)
				{
					costTypeTable.Rows.Remove(rows[i]);
				}
				// The cost grid is cleared under isLoading, so clearing it does not write rows
				// back into the buffer.
				isLoading = true;
				gridCostTypes.New();
				isLoading = false;
			}
			gridPhases.DeleteRow(gridPhases.ActiveCell.Row, UserProfile.userid);
			CalculateTotal();
			ShowPhaseCostTypes();
		}

		private void gridPhases_Click(object sender, EventArgs e)
		{
			ShowPhaseCostTypes();
		}

		/// <summary>
		/// Builds a query from the phase id, the estimate ID, the company and the year. Any
		/// returned row counts as a dependency, so the method warns and returns false.
		/// </summary>
		private bool CanDeletePhase(int phaseId)
		{
			string sql = StringTable.elf(1331158183)
				+ StringTable.elf(1331158792) + phaseId
				+ StringTable.elf(1331158810) + curtab.ID
				+ StringTable.elf(1331158845) + UserProfile.compid
				+ StringTable.elf(1331158856) + UserProfile.yearid;
			SQLQuery query = new SQLQuery(sql, false);
			if (query.Count > 0)
			{
				Msg.Warning(StringTable.elf(1331158871));
				return false;
			}
			return true;
		}

		private void LoadUnits()
		{
			// Rewinds the shared cached query, selects rows with a fixed filter and adds one
			// ObjStructUnits item per row, carrying the unit id and code, to the unit column's
			// combo.
			QueryCache.GlobalQuery.First();
			DataRow[] rows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
			for (int i = 0; i < rows.Length; i++)
			{
				ObjStructUnits unit = new ObjStructUnits();
				unit.unitid = Convert.ToInt32(rows[i][StringTable.elf(1331053976)]);
				unit.unitcode = rows[i][StringTable.elf(1331053999)].ToString();
				gridCostTypes.ComboBox(StringTable.elf(1331053999)).Items.Add(unit);
			}
		}

		private void gridCostTypes_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e)
		{
			// A cost type can only be edited under a saved-to-grid phase. Without an active phase
			// row with a non-zero phase id, the method warns and blanks the unit cell.
			if (gridPhases.ActiveCell.Row == 0 || gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue == 0)
			{
				Msg.Warning(StringTable.elf(1331131437));
				gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331053999)).Text = string.Empty;
				return;
			}
			if (gridCostTypes.ActiveCell.Col == gridCostTypes.IndexOf(StringTable.elf(1331053999)))
			{
				if (gridCostTypes.ComboBox(StringTable.elf(1331053999)).SelectedIndex == -1)
					return;

				// ComboBox(4) and ComboBox with the unit column name must be the same column.
				// Reordering the columns in InitCostTypeGrid would break this index.
				ObjStructUnits unit = (ObjStructUnits)gridCostTypes.ComboBox(4).Items[gridCostTypes.ComboBox(StringTable.elf(1331053999)).SelectedIndex];
				int row = gridCostTypes.ActiveCell.Row;
				// Copies the unit's quantity and id from the chosen item into the same row. The
				// unit id is what AfterSave later stores as unitid.
				gridCostTypes.Cell(row, StringTable.elf(1331072446)).Text = unit.unitqty.ToString();
				gridCostTypes.Cell(row, StringTable.elf(1331053976)).Text = unit.unitid.ToString();
			}
		}

		/// <summary>
		/// Handles the cost type picker button. It has the same precondition on the active phase as
		/// the combo, and it rejects a cost type id already present in the grid.
		/// </summary>
		private void gridCostTypes_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
		{
			if (gridPhases.ActiveCell.Row == 0 || gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue == 0)
			{
				Msg.Warning(StringTable.elf(1331131437));
				return;
			}

			int row = gridCostTypes.ActiveCell.Row;
			if (gridCostTypes.ActiveCell.Col != gridCostTypes.IndexOf(StringTable.elf(1331071436)))
				return;

			// The ids are read before the pick, so the buffer row for the old cost type can be
			// found and removed after a new one is accepted.
			int phaseId = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			int costTypeId = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331037908)).IntegerValue;
			Point location = gridCostTypes.Cell(e.Row, e.Col).Bounds.Location;
			DataRow[] selected = CostType.ShowList(gridCostTypes, location);
			if (selected != null)
			{
				int newCostTypeId = Convert.ToInt32(selected[0][StringTable.elf(1331037908)].ToString());
				if (gridCostTypes.Exists(gridCostTypes.IndexOf(StringTable.elf(1331037908)).ToString(), newCostTypeId.ToString(), 0))
				{
					Msg.Warning(StringTable.elf(1331144756));
					return;
				}
				// The buffer row for this phase and cost type is removed only once a new cost type
				// is accepted.
				DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331112470) + costTypeId);
				for (int i = 0; i < rows.Length; i++)
				{
					costTypeTable.Rows.Remove(rows[i]);
				}
				// Only the id, description, code and category are replaced. The unit, quantity and
				// costs entered for the old cost type stay in the row.
				gridCostTypes.Cell(row, StringTable.elf(1331037908)).Text = selected[0][StringTable.elf(1331037908)].ToString();
				gridCostTypes.Cell(row, StringTable.elf(1331071470)).Text = selected[0][StringTable.elf(1331071470)].ToString();
				gridCostTypes.Cell(row, StringTable.elf(1331071436)).Text = selected[0][StringTable.elf(1331071436)].ToString();
				gridCostTypes.Cell(row, StringTable.elf(1331036553)).Text = selected[0][StringTable.elf(1331036553)].ToString();
			}
		}

		/// <summary>
		/// Rebuilds gridCostTypes from the buffer rows of the active phase, with one grid row per
		/// buffered row after the header. When there are no rows, New() resets the grid. All 13
		/// columns are copied back by name.
		/// </summary>
		private void ShowPhaseCostTypes()
		{
			int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			// Any CellChange raised during the copy stops at the isLoading check, so nothing is
			// recalculated or re-buffered. The unit-based cell locking still runs because it comes
			// before that check.
			isLoading = true;
			DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId);
			gridCostTypes.Rows = rows.Length + 1;
			if (rows.Length == 0)
				gridCostTypes.New();
			for (int i = 1; i <= rows.Length; i++)
			{
				DataRow row = rows[i - 1];
				gridCostTypes.Cell(i, StringTable.elf(1331071436)).Text = row[StringTable.elf(1331071436)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331071470)).Text = row[StringTable.elf(1331071470)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331036553)).Text = row[StringTable.elf(1331036553)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331053999)).Text = row[StringTable.elf(1331053999)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331072446)).Text = row[StringTable.elf(1331072446)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331070984)).Text = row[StringTable.elf(1331070984)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331046515)).Text = row[StringTable.elf(1331046515)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331053976)).Text = row[StringTable.elf(1331053976)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331037908)).Text = row[StringTable.elf(1331037908)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331043289)).Text = row[StringTable.elf(1331043289)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331039708)).Text = row[StringTable.elf(1331039708)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331036990)).Text = row[StringTable.elf(1331036990)].ToString();
				gridCostTypes.Cell(i, StringTable.elf(1331071401)).Text = row[StringTable.elf(1331071401)].ToString();
			}
			isLoading = false;
		}

		/// <summary>
		/// Keeps the buffer in step with user edits. It first sets which cells are editable for the
		/// row's unit, then recalculates and upserts the row in costTypeTable, then refreshes the
		/// phase total.
		/// </summary>
		private void gridCostTypes_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e)
		{
			if (e.Row == 0)
				return;

			if (e.Col == gridCostTypes.IndexOf(StringTable.elf(1331053999)))
			{
				// One particular unit code lets the user type the total directly, and clears and
				// locks quantity and unit cost. Any other unit locks the total, resets it to a
				// fixed string and reopens quantity and unit cost.
				if (gridCostTypes.Cell(e.Row, StringTable.elf(1331053999)).Text == StringTable.elf(1331070020))
				{
					gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Locked = false;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Locked = true;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Locked = true;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Text = string.Empty;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Text = string.Empty;
				}
				else
				{
					gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Locked = true;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
					gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).Locked = false;
					gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).Locked = false;
				}
			}

			if (isLoading)
				return;

			if (e.Col == gridCostTypes.IndexOf(StringTable.elf(1331072446)) || e.Col == gridCostTypes.IndexOf(StringTable.elf(1331070984)))
			{
				// Total is quantity times unit cost. For example, 4 × 12.5 gives 50.
				double quantity = gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).DoubleValue;
				double unitCost = gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).DoubleValue;
				double total = quantity * unitCost;
				gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).Text = total.ToString();
			}

			// The phase id comes from the active phase row, not from the cost row's hidden phase
			// column. The buffer key is that phase id plus the row's cost type id.
			int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			int costTypeId = gridCostTypes.Cell(e.Row, StringTable.elf(1331037908)).IntegerValue;

			DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331159263) + costTypeId.ToString());
			DataRow row;
			// Upsert: the first matching buffer row is overwritten, and a new row is added only
			// when none matched.
			if (rows.Length == 0)
				row = costTypeTable.NewRow();
			else
				row = rows[0];

			row[StringTable.elf(1331071436)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331071436)).Text;
			row[StringTable.elf(1331071470)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331071470)).Text;
			row[StringTable.elf(1331036553)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331036553)).Text;
			row[StringTable.elf(1331053999)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331053999)).Text;
			row[StringTable.elf(1331072446)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331072446)).DoubleValue;
			row[StringTable.elf(1331070984)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331070984)).DoubleValue;
			row[StringTable.elf(1331046515)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331046515)).DoubleValue;
			row[StringTable.elf(1331053976)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331053976)).IntegerValue;
			row[StringTable.elf(1331037908)] = costTypeId;
			row[StringTable.elf(1331043289)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331043289)).IntegerValue;
			row[StringTable.elf(1331039708)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331039708)).IntegerValue;
			row[StringTable.elf(1331036990)] = gridCostTypes.Cell(e.Row, StringTable.elf(1331036990)).IntegerValue;
			row[StringTable.elf(1331071401)] = phaseId;
			if (rows.Length == 0)
				costTypeTable.Rows.Add(row);

			UpdatePhaseTotal();
		}

		/// <summary>
		/// Requires a selected data row and no dependent records. The buffered row for this phase
		/// and cost type is dropped before the grid row, then the phase total is re-summed from
		/// what is left.
		/// </summary>
		private void btnRemoveCostType_Click(object sender, EventArgs e)
		{
			if (gridCostTypes.ActiveCell.Row == 0)
			{
				Msg.Warning(StringTable.elf(1331053317));
				return;
			}

			int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			int costTypeId = gridCostTypes.Cell(gridCostTypes.ActiveCell.Row, StringTable.elf(1331037908)).IntegerValue;
			if (!CanDeleteCostType(costTypeId, phaseId))
				return;

			DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId + StringTable.elf(1331112470) + costTypeId);
			for (int i = 0; i < rows.Length; i++)
			{
				costTypeTable.Rows.Remove(rows[i]);
			}
			gridCostTypes.DeleteRow(gridCostTypes.ActiveCell.Row, UserProfile.userid);
			UpdatePhaseTotal();
		}

		/// <summary>
		/// With only the header row there are no phases, so the buffer is just emptied.
		/// </summary>
		private void LoadCostTypes()
		{
			if (gridPhases.Rows == 1)
			{
				costTypeTable.Clear();
				return;
			}

			// Focusing row 1 makes the first phase active, so ShowPhaseCostTypes below shows its
			// cost types.
			gridPhases.Cell(1, 0).SetFocus();
			isLoading = true;
			string sql = StringTable.elf(1331158950) + curtab.ID + StringTable.elf(1331158545);
			SQLQuery query = new SQLQuery(sql, false);
			// The same SQL is run both as a query for the loop and as a table handed to the grid
			// as edittable.
			DataTable editTable = SQLQuery.GetTable(sql, null);
			gridCostTypes.edittable = editTable;
			costTypeTable.Clear();
			// Refills the buffer with every cost type of the estimate, across all phases,
			// converting each column to its buffered type.
			for (int i = 1; i <= query.Count; i++)
			{
				DataRow row = costTypeTable.NewRow();
				row[StringTable.elf(1331071436)] = query.GetString(StringTable.elf(1331071436));
				row[StringTable.elf(1331071470)] = query.GetString(StringTable.elf(1331071470));
				row[StringTable.elf(1331036553)] = query.GetString(StringTable.elf(1331036553));
				row[StringTable.elf(1331053999)] = query.GetString(StringTable.elf(1331053999));
				row[StringTable.elf(1331072446)] = query.GetDouble(StringTable.elf(1331072446));
				row[StringTable.elf(1331070984)] = query.GetDouble(StringTable.elf(1331070984));
				row[StringTable.elf(1331046515)] = query.GetDouble(StringTable.elf(1331046515));
				row[StringTable.elf(1331053976)] = query.GetInt32(StringTable.elf(1331053976));
				row[StringTable.elf(1331037908)] = query.GetInt32(StringTable.elf(1331037908));
				row[StringTable.elf(1331043289)] = query.GetInt32(StringTable.elf(1331043289));
				row[StringTable.elf(1331039708)] = query.GetInt32(StringTable.elf(1331039708));
				row[StringTable.elf(1331036990)] = query.GetInt32(StringTable.elf(1331036990));
				row[StringTable.elf(1331071401)] = query.GetInt32(StringTable.elf(1331071401));
				costTypeTable.Rows.Add(row);
				query.Next();
			}
			if (costTypeTable.Rows.Count > 0)
				ShowPhaseCostTypes();
			isLoading = false;
		}

		/// <summary>
		/// Re-sums the active phase's total from its buffer rows, counting only rows with code,
		/// description and unit filled in. For example, rows of 50 and 30 plus a row of 20 with no
		/// unit give 80.
		/// </summary>
		private void UpdatePhaseTotal()
		{
			if (gridPhases.ActiveCell.Row == 0)
				return;

			int phaseId = gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331071401)).IntegerValue;
			double total = 0d;
			DataRow[] rows = costTypeTable.Select(StringTable.elf(1331112449) + phaseId);
			foreach (DataRow row in rows)
			{
				if (row[StringTable.elf(1331071436)].ToString() != string.Empty
					&& row[StringTable.elf(1331071470)].ToString() != string.Empty
					&& row[StringTable.elf(1331053999)].ToString() != string.Empty)
				{
					total += Convert.ToDouble(row[StringTable.elf(1331046515)]);
				}
			}
			gridPhases.Cell(gridPhases.ActiveCell.Row, StringTable.elf(1331046515)).Text = total.ToString();
		}

		/// <summary>
		/// Same dependency check as CanDeletePhase, narrowed by cost type id and phase id as well.
		/// Any returned row blocks the delete.
		/// </summary>
		private bool CanDeleteCostType(int costTypeId, int phaseId)
		{
			string sql = StringTable.elf(1331158587)
				+ StringTable.elf(1331158723) + costTypeId
				+ StringTable.elf(1331158736) + phaseId
				+ StringTable.elf(1331158810) + curtab.ID
				+ StringTable.elf(1331158845) + UserProfile.compid
				+ StringTable.elf(1331158856) + UserProfile.yearid;
			SQLQuery query = new SQLQuery(sql, false);
			if (query.Count > 0)
			{
				Msg.Warning(StringTable.elf(1331158777));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the action menu from the user's rights. Administrators get print, approve, reject
		/// and cancel. Others get print when their access right is non-zero, and approve or cancel
		/// only when a permission group exists and the matching permission equals 1.
		/// </summary>
		private void SetupActionMenu()
		{
			bool canApprove = false;
			bool canCancel = false;
			bool canPrint = false;
			if (UserProfile.IsAdmin == 1)
			{
				canApprove = true;
				canCancel = true;
				canPrint = true;
			}
			else
			{
				int rightGroupId = UserRight.GetUserGroupId(screenid, StringTable.elf(1331056758));
				int accessRight = UserRight.GetUserGroupAccessRight(screenid, StringTable.elf(1331157317), rightGroupId, StringTable.elf(1331056758));
				canPrint = accessRight != 0;

				int permissionGroupId = UserPermission.GetUserGroupid(screenid);
				if (permissionGroupId != 0)
				{
					canApprove = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331140287), permissionGroupId) == 1;
					canCancel = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331164105), permissionGroupId) == 1;
				}
			}

			if (canPrint)
			{
				// Each branch turns on the action button only if no earlier branch has done so.
				// Reject is offered only together with approve.
				ShowActionButton = true;
				Elegant.Ui.Button printMenu = AddActionMenu(StringTable.elf(1331155599));
				printMenu.Click += new EventHandler(Print_Click);
			}
			if (canApprove)
			{
				if (!canPrint)
					ShowActionButton = true;
				Elegant.Ui.Button approveMenu = AddActionMenu(StringTable.elf(1331157335));
				approveMenu.Click += new EventHandler(Approve_Click);
				Elegant.Ui.Button rejectMenu = AddActionMenu(StringTable.elf(1331157375));
				rejectMenu.Click += new EventHandler(Reject_Click);
			}
			if (canCancel)
			{
				if (!canPrint && !canApprove)
					ShowActionButton = true;
				Elegant.Ui.Button cancelMenu = AddActionMenu(StringTable.elf(1331164125));
				cancelMenu.Click += new EventHandler(Cancel_Click);
			}
		}

		private void Print_Click(object sender, EventArgs e)
		{
			// Acts on the estimate selected in the list tab, not the one open on the main tab. An
			// id of 0 or below means nothing is selected.
			int estimateId = ivList.GetSelItemId();
			if (estimateId <= 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}

			// Report rows are fetched by company and estimate id. A second query on the company
			// supplies the second report parameter, next to the company name.
			DataTable reportData = SQLQuery.GetTable(StringTable.elf(1331157385) + UserProfile.compid + StringTable.elf(1331159169) + estimateId, null);
			SQLQuery company = new SQLQuery(false);
			company.Execute(StringTable.elf(1331157019) + UserProfile.compid, null);
			string[] paramNames = new string[] { StringTable.elf(1331040629), StringTable.elf(1331076681) };
			string[] paramValues = new string[] { UserProfile.compname, company.GetString(StringTable.elf(1331077036)) };
			ReportExporter.PreviewReportFile(reportData, StringTable.elf(1331039483), StringTable.elf(1331157067), paramNames, paramValues, StringTable.elf(1331157079));
		}

		private void Approve_Click(object sender, EventArgs e)
		{
			int estimateId = ivList.GetSelItemId();
			if (estimateId < 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}

			// The list row's status decides what is allowed. Estimates carrying the status
			// Cancel_Click writes, or the one this method writes, are refused.
			string status = ivList.GetRowValue(StringTable.elf(1331157092)).ToString();
			if (status == StringTable.elf(1331074618))
			{
				Msg.Warning(StringTable.elf(1331157108));
				return;
			}
			if (status == StringTable.elf(1331157197))
			{
				Msg.Warning(StringTable.elf(1331157213));
				return;
			}

			// The change is applied only after the user confirms Yes. The record is opened fresh
			// by id, given the new status, updated and the list refreshed.
			if (MessageBox.Show(StringTable.elf(1331157769), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Estimates estimate = new Estimates();
				estimate.Open(estimateId);
				estimate.eststatus = StringTable.elf(1331157197);
				estimate.Update(UserProfile.userid);
				ivList.UpdateList();
				ivList.Refresh();
			}
		}

		private void Reject_Click(object sender, EventArgs e)
		{
			int estimateId = ivList.GetSelItemId();
			if (estimateId < 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}

			// Same guards as Approve_Click, plus a refusal when the estimate already has the
			// status this method writes.
			string status = ivList.GetRowValue(StringTable.elf(1331157092)).ToString();
			if (status == StringTable.elf(1331074618))
			{
				Msg.Warning(StringTable.elf(1331157108));
				return;
			}
			if (status == StringTable.elf(1331157197))
			{
				Msg.Warning(StringTable.elf(1331157213));
				return;
			}
			if (status == StringTable.elf(1331159297))
			{
				Msg.Warning(StringTable.elf(1331157825));
				return;
			}

			if (MessageBox.Show(StringTable.elf(1331157879), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Estimates estimate = new Estimates();
				estimate.Open(estimateId);
				estimate.eststatus = StringTable.elf(1331159297);
				estimate.Update(UserProfile.userid);
				ivList.UpdateList();
				ivList.Refresh();
			}
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			int estimateId = ivList.GetSelItemId();
			if (estimateId < 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}

			// Refuses estimates already carrying the status this method writes or the status
			// Approve_Click writes.
			string status = ivList.GetRowValue(StringTable.elf(1331157092)).ToString();
			if (status == StringTable.elf(1331074618))
			{
				Msg.Warning(StringTable.elf(1331157937));
				return;
			}
			if (status == StringTable.elf(1331157197))
			{
				Msg.Warning(StringTable.elf(1331157213));
				return;
			}

			if (MessageBox.Show(StringTable.elf(1331157984), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Estimates estimate = new Estimates();
				estimate.Open(estimateId);
				estimate.eststatus = StringTable.elf(1331074618);
				estimate.Update(UserProfile.userid);
				ivList.UpdateList();
				ivList.Refresh();
			}
		}

		/// <summary>
		/// Doubles single quotes so typed text fits inside a quoted SQL literal. For example, it's
		/// becomes it''s.
		/// </summary>
		private static string SqlText(string value)
		{
			return value.Replace("'", "''");
		}

		private void Customer_SelectByEnter()
		{
			// Looks up the typed customer text within the current company. A match fills the name,
			// hidden id and address fields; no match leaves the text as typed.
			DataRow row = SQLQuery.GetRow(StringTable.elf(1331157548) + SqlText(cmbCustomer.Text) + StringTable.elf(1331037742) + UserProfile.compid, null);
			if (row != null)
			{
				cmbCustomer.Text = row[StringTable.elf(1331037826)].ToString();
				lblCustomerId.Text = row[StringTable.elf(1331044124)].ToString();
				tbAddress.Text = row[StringTable.elf(1331071126)].ToString();
				tbFax.Text = row[StringTable.elf(1331071760)].ToString();
				tbCity.Text = row[StringTable.elf(1331071204)].ToString();
				tbPhone.Text = row[StringTable.elf(1331071747)].ToString();
				tbZip.Text = row[StringTable.elf(1331071183)].ToString();
			}
		}

		private void Employee_SelectByEnter()
		{
			// Same lookup for the employee. A match sets the display text and the hidden id.
			DataRow row = SQLQuery.GetRow(StringTable.elf(1331157570) + SqlText(cmbEmployee.Text) + StringTable.elf(1331037742) + UserProfile.compid, null);
			if (row != null)
			{
				cmbEmployee.Text = row[StringTable.elf(1331076647)].ToString();
				lblEmployeeId.Text = row[StringTable.elf(1331037039)].ToString();
			}
		}

		private void Tax_SelectByEnter()
		{
			if (cmbTax.Text == string.Empty)
				return;

			DataRow row = SQLQuery.GetRow(StringTable.elf(1331157637) + SqlText(cmbTax.Text) + StringTable.elf(1331037742) + UserProfile.compid, null);
			// A match sets rate and id and, like the drop-down, recalculates totals.
			if (row != null)
			{
				cmbTax.Text = row[StringTable.elf(1331070041)].ToString();
				tbTaxRate.Text = row[StringTable.elf(1331101136)].ToString();
				lblTaxId.Text = row[StringTable.elf(1331070063)].ToString();
				CalculateTotal();
				return;
			}
			// With no match, the method warns and clears the combo. That fires cmbTax_TextChanged,
			// which resets rate and id and recalculates the tax.
			Msg.Warning(StringTable.elf(1331163805));
			cmbTax.Text = string.Empty;
		}

		private void gridPhases_KeyDown(object sender, KeyEventArgs e)
		{
			// Tab jumps from the phase grid to the first cell of the cost grid. SuppressKeyPress
			// stops the default Tab handling from moving focus elsewhere.
			if (e.KeyCode == Keys.Tab)
			{
				gridCostTypes.Cell(1, 1).SetFocus();
				e.SuppressKeyPress = true;
			}
		}

		private void gridCostTypes_KeyDown(object sender, KeyEventArgs e)
		{
			// Tab from the cost grid moves to the tax combo, the next input in the layout.
			if (e.KeyCode == Keys.Tab)
			{
				cmbTax.Focus();
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Writes one audit record per column of every row that deleting the selected estimates
		/// would remove. Nothing happens when auditing is off. Each estimate id is read from the
		/// last subitem of its list row, and the table list is a fixed comma-separated string.
		/// </summary>
		public override void SaveDeleteLog(int p_id, string p_tables)
		{
			if (UserProfile.isauditable == 0)
				return;

			int selectedCount = ivList.List.SelectedIndices.Count;
			for (int s = 0; s < selectedCount; s++)
			{
				int index = ivList.List.SelectedIndices[s];
				p_id = Convert.ToInt32(ivList.List.Items[index].SubItems[ivList.List.Columns.Count - 1].Text);
				p_tables = StringTable.elf(1331157691);

				string[] tables = p_tables.Split(',');
				string keyId = curtab.KeyID;
				int recordId = 0;
				int tableNo = 0;
				string phaseIds = string.Empty;

				foreach (string table in tables)
				{
					tableNo++;
					DataTable data = SQLQuery.GetTable(StringTable.elf(1331161934) + table + StringTable.elf(1331058021) + keyId + StringTable.elf(1331058226) + p_id, null);
					foreach (DataRow row in data.Rows)
					{
						foreach (DataColumn column in data.Columns)
						{
							AuditLogDelete log = new AuditLogDelete();
							log.New(string.Empty);
							// The first column of each row is taken as its record id. For the
							// second table those ids are collected as phase ids, and every table
							// after the first records the estimate id as hrecordid.
							if (data.Columns.IndexOf(column) == 0)
								recordId = Convert.ToInt32(row[column]);
							if (data.Columns.IndexOf(column) == 0 && tableNo == 2)
								phaseIds = phaseIds + recordId.ToString() + StringTable.elf(1331063599);
							if (tableNo > 1)
								log.hrecordid = p_id;
							log.recordid = recordId;
							log.tablename = table;
							log.columnname = column.ToString();
							log.value = row[column];
							log.userid = UserProfile.userid;
							log.logdate = DateTime.Now;
							log.Save(0);
						}
					}
					data.Clear();
					data.Columns.Clear();
				}

				string[] phaseIdList = new string[0];
				// One trailing character, the separator added after each id, is dropped before
				// splitting on commas. The separator therefore has to be a single comma. For
				// example, ids 12 and 15 build "12,15," and split into two ids.
				if (phaseIds.Length > 0)
					phaseIdList = phaseIds.Substring(0, phaseIds.Length - 1).Split(',');

				foreach (string phaseId in phaseIdList)
				{
					// For each collected phase, its cost-type rows are logged column by column
					// under a fixed table name, with the estimate id as hrecordid.
					DataTable costTypes = SQLQuery.GetTable(StringTable.elf(1331157720) + Convert.ToInt32(phaseId), null);
					foreach (DataRow row in costTypes.Rows)
					{
						foreach (DataColumn column in costTypes.Columns)
						{
							AuditLogDelete log = new AuditLogDelete();
							log.New(string.Empty);
							if (costTypes.Columns.IndexOf(column) == 0)
								recordId = Convert.ToInt32(row[column]);
							log.hrecordid = p_id;
							log.recordid = recordId;
							log.tablename = StringTable.elf(1331152138);
							log.columnname = column.ToString();
							log.value = row[column];
							log.userid = UserProfile.userid;
							log.logdate = DateTime.Now;
							log.Save(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Designer-created controls. The labels lblCustomerId, lblEmployeeId and lblTaxId are
		/// hidden and only hold values copied from the picked customer, employee and tax rows.
		/// </summary>
		private Elegant.Ui.TabControl tabControl1;
        private Elegant.Ui.TabPage tpListView;
        private Elegant.Ui.Label lblDueDate;
        private teldeVex.VALRARIXDateTimePicker dtpDueDate;
        private Elegant.Ui.Label lblRequestDate;
        private teldeVex.VALRARIXDateTimePicker dtpRequestDate;
        private Elegant.Ui.Label lblEstimateDate;
        private teldeVex.VALRARIXDateTimePicker dtpEstimateDate;
        private Elegant.Ui.TabPage tpMain;
        private teldeVex.VALRARIXTextBox tbFax;
        private teldeVex.VALRARIXTextBox tbZip;
        private teldeVex.VALRARIXTextBox tbPhone;
        private teldeVex.VALRARIXTextBox tbCity;
        private teldeVex.VALRARIXTextBox tbAddress;
        private Elegant.Ui.Label lblFax;
        private Elegant.Ui.Label lblZip;
        private Elegant.Ui.Label lblPhone;
        private Elegant.Ui.Label lblCity;
        private Elegant.Ui.Label lblAddress;
        private Elegant.Ui.Label lblContact;
        private teldeVex.VALRARIXTextBox tbContact;
        private Elegant.Ui.Label lblProjectName;
        private teldeVex.VALRARIXTextBox tbProjectName;
        private Elegant.Ui.Label lblTotal;
        private teldeVex.VALRARIXTextBox tbTotal;
        private teldeVex.VALRARIXCustComboBox cmbEmployee;
        private Elegant.Ui.Label lblStatus;
        private Elegant.Ui.Label lblEmployee;
        private teldeVex.VALRARIXTextBox txtRemarks;
        private RSFlexGrid gridCostTypes;
        private RSFlexGrid gridPhases;
        private teldeVex.VALRARIXLabel lblCustomerId;
        private teldeVex.VALRARIXLabel lblEmployeeId;
        private Elegant.Ui.Label lblEstimateNo;
        private Elegant.Ui.Label lblPhases;
        private teldeVex.VALRARIXTextBox tbEstimateNo;
        private teldeVex.VALRARIXCustComboBox cmbCustomer;
        private Elegant.Ui.Label lblCostTypes;
        private Elegant.Ui.Label lblCustomer;
        private Elegant.Ui.TabPage tpRemarks;
        private VALRARIXListView ivList;
        private Elegant.Ui.Button btnRemovePhase;
        private Elegant.Ui.Button btnRemoveCostType;
        private Elegant.Ui.Label lblReference;
        private teldeVex.VALRARIXTextBox tbReference;
        private Elegant.Ui.Button btnAck;
        private Elegant.Ui.Button btnPrint;
        private Elegant.Ui.Button attachbtn2;
        private teldeVex.VALRARIXLabel lblTaxId;
        private teldeVex.VALRARIXCustComboBox cmbTax;
        private Elegant.Ui.Label lblTax;
        private teldeVex.VALRARIXTextBox tbTaxRate;
        private teldeVex.VALRARIXTextBox tbTaxAmount;
        private Elegant.Ui.Label lblTaxRate;
        private Elegant.Ui.Label lblNetAmount;
        private teldeVex.VALRARIXTextBox tbNetAmount;
        private Elegant.Ui.Label lblTaxAmount;
        private Elegant.Ui.TabPage tpTerms;
        private Elegant.Ui.Label lblExclusions;
        private Elegant.Ui.Label lblInclusions;
        private teldeVex.VALRARIXTextBox tbExclusions;
        private teldeVex.VALRARIXTextBox tbInclusions;
        private Elegant.Ui.Label lblValidity;
        private Elegant.Ui.Label lblPaymentTerms;
        private teldeVex.VALRARIXTextBox tbValidity;
        private teldeVex.VALRARIXTextBox tbPaymentTerms;
        private teldeVex.VALRARIXTextBox tbDescription;
        private Elegant.Ui.Label lblDescription;
        private teldeVex.VALRARIXTextBox tbStatus;
	}
}
