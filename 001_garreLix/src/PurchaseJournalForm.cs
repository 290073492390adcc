/*
 * Runs a purchase journal screen. The designer code lays out a list tab, a detail tab and a remark
 * tab. The Load handler fills the list, clears the screen to a new record and builds an action
 * menu from the user's group permissions. On the detail tab, a supplier is picked first and then
 * one of its pending purchase orders, whose amounts feed the read-only net and total boxes.
 * AfterNew, AfterValidata, AfterSave, AfterEdit and BeforeDelete are public hooks that nothing in
 * this class calls; AfterSave writes debit and credit account lines keyed by curtab.ID. The menu
 * actions act on the row selected in trlist: they move jrstatus between three values and, once a
 * journal is confirmed, record payments through Allocate, which recomputes dueamt and the payment
 * status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using teldeVex;
using garreLix;

/// <summary>
/// Derives from BaseForm, which supplies pnlBar, screenid, curtab, iMode, focusctrl, New and
/// AddActionMenu, all used here without being declared in this class.
/// </summary>
public sealed class PurchaseJournalForm : garreLix.BaseForm
{
    /// <summary>
    /// Container passed to the DropDownComboBox constructor for cboPaymentType; Dispose releases
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    // declare window controls and variables
    private Elegant.Ui.TabPage tabList = null;
    private Elegant.Ui.TabPage tabRemark = null;
    private VALRARIXTextBox remark;

    // PurchaseJournal List panel
    private garreLix.VALRARIXListView trlist;

    // New panel
    private Elegant.Ui.Label label5;
    private VALRARIXTextBox txtStatus;
    private VALRARIXTextBox txtInvoiceNo;
    private VALRARIXDateTimePicker dtpInvoiceDate;
    private VALRARIXTextBox txtJournalNo;
    private VALRARIXDateTimePicker dtpJournalDate;
    private Elegant.Ui.Label label27;
    private Elegant.Ui.Label label12;
    private Elegant.Ui.Label label13;
    private Elegant.Ui.Label label14;
    private Elegant.Ui.Label label8;
    private Elegant.Ui.Label label32;
    private Elegant.Ui.Label label20;
    private Elegant.Ui.Label label15;
    private Elegant.Ui.Label label31;
    private Elegant.Ui.Label label38;
    private Elegant.Ui.Label label34;
    public VALRARIXLabel lblSupplierName;
    /// <summary>
    /// Hidden label whose IntegerValue carries the chosen supplier's id.
    /// cboPurchaseOrder_CustomDropDown refuses to run while it is zero or less, and SaveBankOut
    /// opens the supplier from it.
    /// </summary>
    public VALRARIXLabel lblSupplierId;
    /// <summary>
    /// Hidden label whose IntegerValue, when nonzero, makes cboSupplier_CustomDropDown list
    /// suppliers through PoHeader.ShowList for that order instead of the full supplier list.
    /// </summary>
    public VALRARIXLabel lblPurchaseOrderId;
    public VALRARIXCustComboBox cboPurchaseOrder;
    public VALRARIXCustComboBox cboSupplier;
    public DropDownComboBox cboPaymentType;
    public VALRARIXTextBox txtDescription;
    public VALRARIXDateTimePicker dtpPaymentDate;
    /// <summary>
    /// Read-only box. CalcPayableTotal writes purchase plus tax here, and SaveBankOut posts its
    /// value as the credit on the supplier's account.
    /// </summary>
    public VALRARIXTextBox txtNetAmount;
    public VALRARIXTextBox txtTaxAmount;
    public VALRARIXTextBox txtPurchaseAmount;
    public Elegant.Ui.TabControl mainTabs;
    public Elegant.Ui.TabPage detailTab;
    private Elegant.Ui.Label label126;
    private VALRARIXTextBox txtJournalStatus;
    private Elegant.Ui.Label label124;
    private VALRARIXComboBox cboJournalStatus;
    private VALRARIXLabel label4;
    public VALRARIXCustComboBox cboCheck;
    public VALRARIXDateTimePicker dtpDueDate;
    private Elegant.Ui.Label label29;
    private Elegant.Ui.Label label10;
    /// <summary>
    /// Receives the same sum as txtNetAmount from CalcPayableTotal; it is marked mandatory but is
    /// read-only.
    /// </summary>
    public VALRARIXTextBox txtTotalAmount;
    private Elegant.Ui.Label label9;
    private Elegant.Ui.Label label11;
    public VALRARIXTextBox txtDueAmount;
    public VALRARIXTextBox txtPaidAmount;
    /// <summary>
    /// Hidden label that cboPurchaseOrder_CustomDropDown fills with the net amount only when that
    /// amount is positive; otherwise it keeps its earlier text.
    /// </summary>
    public VALRARIXLabel lblPaidAmountHint;


    /// <summary>
    /// InitializeComponent must run first so the controls exist. screenid 85 is the key
    /// BtnShowChange passes to UserPermission, and curtab is the record whose ID and fields the
    /// hooks and SavePurchaseAccount use.
    /// </summary>
    public PurchaseJournalForm()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        // set screen id here!!!
        screenid = 85;
        curtab = new garreLix.PurchaseJournal();

        // Below parameters shd be set if this document has supporting data dictionary!!!
        EditDataSource = StringTable.elf(1330921436);
        DeleteTables = StringTable.elf(1330921445);
        CheckDeleteType = StringTable.elf(1331060682);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The container is released only during managed disposal; the base call runs in both
        // cases.
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.mainTabs = new Elegant.Ui.TabControl();
        this.detailTab = new Elegant.Ui.TabPage();
        this.lblPaidAmountHint = new teldeVex.VALRARIXLabel();
        this.label4 = new teldeVex.VALRARIXLabel();
        this.cboJournalStatus = new teldeVex.VALRARIXComboBox();
        this.label124 = new Elegant.Ui.Label();
        this.label126 = new Elegant.Ui.Label();
        this.label27 = new Elegant.Ui.Label();
        this.label9 = new Elegant.Ui.Label();
        this.label10 = new Elegant.Ui.Label();
        this.label11 = new Elegant.Ui.Label();
        this.label12 = new Elegant.Ui.Label();
        this.label13 = new Elegant.Ui.Label();
        this.label14 = new Elegant.Ui.Label();
        this.label8 = new Elegant.Ui.Label();
        this.label32 = new Elegant.Ui.Label();
        this.label20 = new Elegant.Ui.Label();
        this.label15 = new Elegant.Ui.Label();
        this.label31 = new Elegant.Ui.Label();
        this.label29 = new Elegant.Ui.Label();
        this.label38 = new Elegant.Ui.Label();
        this.label34 = new Elegant.Ui.Label();
        this.label5 = new Elegant.Ui.Label();
        this.lblSupplierName = new teldeVex.VALRARIXLabel();
        this.lblSupplierId = new teldeVex.VALRARIXLabel();
        this.lblPurchaseOrderId = new teldeVex.VALRARIXLabel();
        this.cboCheck = new teldeVex.VALRARIXCustComboBox();
        this.cboPurchaseOrder = new teldeVex.VALRARIXCustComboBox();
        this.cboSupplier = new teldeVex.VALRARIXCustComboBox();
        this.cboPaymentType = new DropDownComboBox(this.components);
        this.txtJournalStatus = new teldeVex.VALRARIXTextBox();
        this.txtDueAmount = new teldeVex.VALRARIXTextBox();
        this.txtStatus = new teldeVex.VALRARIXTextBox();
        this.txtPaidAmount = new teldeVex.VALRARIXTextBox();
        this.txtTotalAmount = new teldeVex.VALRARIXTextBox();
        this.txtNetAmount = new teldeVex.VALRARIXTextBox();
        this.txtTaxAmount = new teldeVex.VALRARIXTextBox();
        this.txtPurchaseAmount = new teldeVex.VALRARIXTextBox();
        this.txtInvoiceNo = new teldeVex.VALRARIXTextBox();
        this.txtDescription = new teldeVex.VALRARIXTextBox();
        this.dtpInvoiceDate = new teldeVex.VALRARIXDateTimePicker();
        this.dtpDueDate = new teldeVex.VALRARIXDateTimePicker();
        this.txtJournalNo = new teldeVex.VALRARIXTextBox();
        this.dtpPaymentDate = new teldeVex.VALRARIXDateTimePicker();
        this.dtpJournalDate = new teldeVex.VALRARIXDateTimePicker();
        this.tabList = new Elegant.Ui.TabPage();
        this.trlist = new garreLix.VALRARIXListView();
        this.tabRemark = new Elegant.Ui.TabPage();
        this.remark = new teldeVex.VALRARIXTextBox();
        this.detailTab.SuspendLayout();
        this.tabList.SuspendLayout();
        this.tabRemark.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(861, 33);
        // 
        // mainTabs
        // 
        this.mainTabs.Location = new System.Drawing.Point(8, 42);
        this.mainTabs.Name = StringTable.elf(1331062357);
        this.mainTabs.SelectedTabPage = this.detailTab;
        this.mainTabs.Size = new System.Drawing.Size(844, 319);
        this.mainTabs.TabIndex = 16;
        this.mainTabs.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabList,
        this.detailTab,
        this.tabRemark});
        this.mainTabs.Text = StringTable.elf(1331038982);
        // 
        // detailTab
        // 
        this.detailTab.ActiveControl = null;
        this.detailTab.Controls.Add(this.lblPaidAmountHint);
        this.detailTab.Controls.Add(this.label4);
        this.detailTab.Controls.Add(this.cboJournalStatus);
        this.detailTab.Controls.Add(this.label124);
        this.detailTab.Controls.Add(this.label126);
        this.detailTab.Controls.Add(this.label27);
        this.detailTab.Controls.Add(this.label9);
        this.detailTab.Controls.Add(this.label10);
        this.detailTab.Controls.Add(this.label11);
        this.detailTab.Controls.Add(this.label12);
        this.detailTab.Controls.Add(this.label13);
        this.detailTab.Controls.Add(this.label14);
        this.detailTab.Controls.Add(this.label8);
        this.detailTab.Controls.Add(this.label32);
        this.detailTab.Controls.Add(this.label20);
        this.detailTab.Controls.Add(this.label15);
        this.detailTab.Controls.Add(this.label31);
        this.detailTab.Controls.Add(this.label29);
        this.detailTab.Controls.Add(this.label38);
        this.detailTab.Controls.Add(this.label34);
        this.detailTab.Controls.Add(this.label5);
        this.detailTab.Controls.Add(this.lblSupplierName);
        this.detailTab.Controls.Add(this.lblSupplierId);
        this.detailTab.Controls.Add(this.lblPurchaseOrderId);
        this.detailTab.Controls.Add(this.cboCheck);
        this.detailTab.Controls.Add(this.cboPurchaseOrder);
        this.detailTab.Controls.Add(this.cboSupplier);
        this.detailTab.Controls.Add(this.cboPaymentType);
        this.detailTab.Controls.Add(this.txtJournalStatus);
        this.detailTab.Controls.Add(this.txtDueAmount);
        this.detailTab.Controls.Add(this.txtStatus);
        this.detailTab.Controls.Add(this.txtPaidAmount);
        this.detailTab.Controls.Add(this.txtTotalAmount);
        this.detailTab.Controls.Add(this.txtNetAmount);
        this.detailTab.Controls.Add(this.txtTaxAmount);
        this.detailTab.Controls.Add(this.txtPurchaseAmount);
        this.detailTab.Controls.Add(this.txtInvoiceNo);
        this.detailTab.Controls.Add(this.txtDescription);
        this.detailTab.Controls.Add(this.dtpInvoiceDate);
        this.detailTab.Controls.Add(this.dtpDueDate);
        this.detailTab.Controls.Add(this.txtJournalNo);
        this.detailTab.Controls.Add(this.dtpPaymentDate);
        this.detailTab.Controls.Add(this.dtpJournalDate);
        this.detailTab.KeyTip = null;
        this.detailTab.Name = StringTable.elf(1331062376);
        this.detailTab.Size = new System.Drawing.Size(842, 297);
        this.detailTab.TabIndex = 1;
        this.detailTab.Text = StringTable.elf(1331062393);
        // 
        // lblPaidAmountHint
        // 
        this.lblPaidAmountHint.AutoSize = true;
        this.lblPaidAmountHint.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        this.lblPaidAmountHint.Location = new System.Drawing.Point(220, 271);
        this.lblPaidAmountHint.Name = StringTable.elf(1331141328);
        this.lblPaidAmountHint.Size = new System.Drawing.Size(25, 14);
        this.lblPaidAmountHint.TabIndex = 24;
        this.lblPaidAmountHint.Text = StringTable.elf(1331089734);
        this.lblPaidAmountHint.Visible = false;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(723, 164);
        this.label4.Name = StringTable.elf(1330921459);
        this.label4.Size = new System.Drawing.Size(53, 14);
        this.label4.TabIndex = 23;
        this.label4.Text = StringTable.elf(1331059045);
        this.label4.Visible = false;
        // 
        // cboJournalStatus
        // 
        this.cboJournalStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboJournalStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboJournalStatus.BackColor = System.Drawing.Color.White;
        this.cboJournalStatus.DataType = teldeVex.FieldDataType.String;
        this.cboJournalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboJournalStatus.FormattingEnabled = true;
        this.cboJournalStatus.Items.AddRange(new object[] {
        StringTable.elf(1331125350),
        StringTable.elf(1330920984)});
        this.cboJournalStatus.Label = null;
        this.cboJournalStatus.Location = new System.Drawing.Point(505, 238);
        this.cboJournalStatus.Mandatory = false;
        this.cboJournalStatus.Name = StringTable.elf(1331145593);
        this.cboJournalStatus.ReadOnly = false;
        this.cboJournalStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboJournalStatus.Size = new System.Drawing.Size(102, 22);
        this.cboJournalStatus.TabIndex = 4;
        this.cboJournalStatus.Visible = false;
        this.cboJournalStatus.SelectedValueChanged += new System.EventHandler(this.cboJournalStatus_SelectedValueChanged);
        // 
        // label124
        // 
        this.label124.Location = new System.Drawing.Point(401, 242);
        this.label124.Name = StringTable.elf(1331066373);
        this.label124.Size = new System.Drawing.Size(80, 14);
        this.label124.TabIndex = 22;
        this.label124.Text = StringTable.elf(1331145629);
        this.label124.UseVisualThemeForForeground = false;
        this.label124.Visible = false;
        // 
        // label126
        // 
        this.label126.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label126.Location = new System.Drawing.Point(395, 62);
        this.label126.Name = StringTable.elf(1331043179);
        this.label126.Size = new System.Drawing.Size(104, 15);
        this.label126.TabIndex = 21;
        this.label126.Text = StringTable.elf(1330920999);
        this.label126.UseVisualThemeForForeground = false;
        // 
        // label27
        // 
        this.label27.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label27.Location = new System.Drawing.Point(395, 87);
        this.label27.Name = StringTable.elf(1331043958);
        this.label27.Size = new System.Drawing.Size(104, 15);
        this.label27.TabIndex = 21;
        this.label27.Text = StringTable.elf(1330921010);
        this.label27.UseVisualThemeForForeground = false;
        // 
        // label9
        // 
        this.label9.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label9.Location = new System.Drawing.Point(398, 188);
        this.label9.Name = StringTable.elf(1331065261);
        this.label9.Size = new System.Drawing.Size(104, 15);
        this.label9.TabIndex = 21;
        this.label9.Text = StringTable.elf(1331166502);
        this.label9.UseVisualThemeForForeground = false;
        this.label9.Visible = false;
        // 
        // label10
        // 
        this.label10.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label10.Location = new System.Drawing.Point(395, 36);
        this.label10.Name = StringTable.elf(1331048005);
        this.label10.Size = new System.Drawing.Size(104, 15);
        this.label10.TabIndex = 21;
        this.label10.Text = StringTable.elf(1330921049);
        this.label10.UseVisualThemeForForeground = false;
        // 
        // label11
        // 
        this.label11.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label11.Location = new System.Drawing.Point(398, 163);
        this.label11.Name = StringTable.elf(1331048086);
        this.label11.Size = new System.Drawing.Size(104, 15);
        this.label11.TabIndex = 21;
        this.label11.Text = StringTable.elf(1331166485);
        this.label11.UseVisualThemeForForeground = false;
        this.label11.Visible = false;
        // 
        // label12
        // 
        this.label12.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label12.Location = new System.Drawing.Point(395, 10);
        this.label12.Name = StringTable.elf(1331043984);
        this.label12.Size = new System.Drawing.Size(104, 15);
        this.label12.TabIndex = 21;
        this.label12.Text = StringTable.elf(1331145406);
        this.label12.UseVisualThemeForForeground = false;
        // 
        // label13
        // 
        this.label13.Location = new System.Drawing.Point(9, 260);
        this.label13.Name = StringTable.elf(1331044045);
        this.label13.Size = new System.Drawing.Size(80, 14);
        this.label13.TabIndex = 21;
        this.label13.Text = StringTable.elf(1331140070);
        this.label13.UseVisualThemeForForeground = false;
        // 
        // label14
        // 
        this.label14.Location = new System.Drawing.Point(9, 235);
        this.label14.Name = StringTable.elf(1331044050);
        this.label14.Size = new System.Drawing.Size(80, 14);
        this.label14.TabIndex = 21;
        this.label14.Text = StringTable.elf(1331113421);
        this.label14.UseVisualThemeForForeground = false;
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(9, 85);
        this.label8.Name = StringTable.elf(1331044065);
        this.label8.Size = new System.Drawing.Size(80, 14);
        this.label8.TabIndex = 21;
        this.label8.Text = StringTable.elf(1331061700);
        this.label8.UseVisualThemeForForeground = false;
        // 
        // label32
        // 
        this.label32.Location = new System.Drawing.Point(9, 60);
        this.label32.Name = StringTable.elf(1331046780);
        this.label32.Size = new System.Drawing.Size(80, 14);
        this.label32.TabIndex = 21;
        this.label32.Text = StringTable.elf(1331061670);
        this.label32.UseVisualThemeForForeground = false;
        // 
        // label20
        // 
        this.label20.Location = new System.Drawing.Point(9, 210);
        this.label20.Name = StringTable.elf(1330921060);
        this.label20.Size = new System.Drawing.Size(80, 14);
        this.label20.TabIndex = 21;
        this.label20.Text = StringTable.elf(1331144593);
        this.label20.UseVisualThemeForForeground = false;
        // 
        // label15
        // 
        this.label15.Location = new System.Drawing.Point(9, 185);
        this.label15.Name = StringTable.elf(1330921081);
        this.label15.Size = new System.Drawing.Size(80, 14);
        this.label15.TabIndex = 21;
        this.label15.Text = StringTable.elf(1331139810);
        this.label15.UseVisualThemeForForeground = false;
        // 
        // label31
        // 
        this.label31.Location = new System.Drawing.Point(9, 160);
        this.label31.Name = StringTable.elf(1330921074);
        this.label31.Size = new System.Drawing.Size(80, 14);
        this.label31.TabIndex = 21;
        this.label31.Text = StringTable.elf(1331097604);
        this.label31.UseVisualThemeForForeground = false;
        // 
        // label29
        // 
        this.label29.Location = new System.Drawing.Point(9, 135);
        this.label29.Name = StringTable.elf(1331048033);
        this.label29.Size = new System.Drawing.Size(80, 14);
        this.label29.TabIndex = 21;
        this.label29.Text = StringTable.elf(1331088434);
        this.label29.UseVisualThemeForForeground = false;
        // 
        // label38
        // 
        this.label38.Location = new System.Drawing.Point(9, 110);
        this.label38.Name = StringTable.elf(1331051163);
        this.label38.Size = new System.Drawing.Size(80, 14);
        this.label38.TabIndex = 21;
        this.label38.Text = StringTable.elf(1331088707);
        this.label38.UseVisualThemeForForeground = false;
        // 
        // label34
        // 
        this.label34.Location = new System.Drawing.Point(9, 35);
        this.label34.Name = StringTable.elf(1331046184);
        this.label34.Size = new System.Drawing.Size(80, 14);
        this.label34.TabIndex = 21;
        this.label34.Text = StringTable.elf(1331058773);
        this.label34.UseVisualThemeForForeground = false;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(9, 10);
        this.label5.Name = StringTable.elf(1331051140);
        this.label5.Size = new System.Drawing.Size(80, 14);
        this.label5.TabIndex = 21;
        this.label5.Text = StringTable.elf(1331058817);
        this.label5.UseVisualThemeForForeground = false;
        // 
        // lblSupplierName
        // 
        this.lblSupplierName.AutoSize = true;
        this.lblSupplierName.Location = new System.Drawing.Point(291, 194);
        this.lblSupplierName.Name = StringTable.elf(1330921095);
        this.lblSupplierName.Size = new System.Drawing.Size(19, 14);
        this.lblSupplierName.TabIndex = 20;
        this.lblSupplierName.Text = StringTable.elf(1331103849);
        this.lblSupplierName.Visible = false;
        // 
        // lblSupplierId
        // 
        this.lblSupplierId.AutoSize = true;
        this.lblSupplierId.Location = new System.Drawing.Point(374, 246);
        this.lblSupplierId.Name = StringTable.elf(1331103480);
        this.lblSupplierId.Size = new System.Drawing.Size(19, 14);
        this.lblSupplierId.TabIndex = 20;
        this.lblSupplierId.Text = StringTable.elf(1331103849);
        this.lblSupplierId.Visible = false;
        // 
        // lblPurchaseOrderId
        // 
        this.lblPurchaseOrderId.AutoSize = true;
        this.lblPurchaseOrderId.Location = new System.Drawing.Point(347, 172);
        this.lblPurchaseOrderId.Name = StringTable.elf(1331037764);
        this.lblPurchaseOrderId.Size = new System.Drawing.Size(19, 14);
        this.lblPurchaseOrderId.TabIndex = 20;
        this.lblPurchaseOrderId.Text = StringTable.elf(1330921109);
        this.lblPurchaseOrderId.Visible = false;
        // 
        // cboCheck
        // 
        this.cboCheck.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboCheck.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboCheck.BackColor = System.Drawing.Color.White;
        this.cboCheck.DataType = teldeVex.FieldDataType.String;
        this.cboCheck.FormattingEnabled = true;
        this.cboCheck.Label = null;
        this.cboCheck.Location = new System.Drawing.Point(505, 212);
        this.cboCheck.Mandatory = false;
        this.cboCheck.Name = StringTable.elf(1331088422);
        this.cboCheck.ReadOnly = true;
        this.cboCheck.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboCheck.Size = new System.Drawing.Size(121, 22);
        this.cboCheck.TabIndex = 6;
        this.cboCheck.Visible = false;
        this.cboCheck.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboCheck_CustomDropDown);
        // 
        // cboPurchaseOrder
        // 
        this.cboPurchaseOrder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboPurchaseOrder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboPurchaseOrder.BackColor = System.Drawing.Color.White;
        this.cboPurchaseOrder.DataType = teldeVex.FieldDataType.String;
        this.cboPurchaseOrder.FormattingEnabled = true;
        this.cboPurchaseOrder.Label = null;
        this.cboPurchaseOrder.Location = new System.Drawing.Point(94, 181);
        this.cboPurchaseOrder.Mandatory = false;
        this.cboPurchaseOrder.Name = StringTable.elf(1331139826);
        this.cboPurchaseOrder.ReadOnly = true;
        this.cboPurchaseOrder.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboPurchaseOrder.Size = new System.Drawing.Size(121, 22);
        this.cboPurchaseOrder.TabIndex = 7;
        this.cboPurchaseOrder.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboPurchaseOrder_CustomDropDown);
        // 
        // cboSupplier
        // 
        this.cboSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboSupplier.BackColor = System.Drawing.Color.White;
        this.cboSupplier.DataType = teldeVex.FieldDataType.String;
        this.cboSupplier.FormattingEnabled = true;
        this.cboSupplier.Label = null;
        this.cboSupplier.Location = new System.Drawing.Point(94, 156);
        this.cboSupplier.Mandatory = true;
        this.cboSupplier.Name = StringTable.elf(1331101960);
        this.cboSupplier.ReadOnly = true;
        this.cboSupplier.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboSupplier.Size = new System.Drawing.Size(218, 22);
        this.cboSupplier.TabIndex = 6;
        this.cboSupplier.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboSupplier_CustomDropDown);
        // 
        // cboPaymentType
        // 
        this.cboPaymentType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboPaymentType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboPaymentType.BackColor = System.Drawing.Color.White;
        this.cboPaymentType.DataType = teldeVex.FieldDataType.String;
        this.cboPaymentType.FormattingEnabled = true;
        this.cboPaymentType.Label = null;
        this.cboPaymentType.Location = new System.Drawing.Point(94, 106);
        this.cboPaymentType.Mandatory = false;
        this.cboPaymentType.Name = StringTable.elf(1331037898);
        this.cboPaymentType.ReadOnly = false;
        this.cboPaymentType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboPaymentType.Size = new System.Drawing.Size(121, 22);
        this.cboPaymentType.TabIndex = 4;
        this.cboPaymentType.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboPaymentType_CustomDropDown);
        // 
        // txtJournalStatus
        // 
        this.txtJournalStatus.BackColor = System.Drawing.Color.White;
        this.txtJournalStatus.DataType = teldeVex.FieldDataType.String;
        this.txtJournalStatus.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtJournalStatus.FormatString = "";
        this.txtJournalStatus.Label = null;
        this.txtJournalStatus.Location = new System.Drawing.Point(499, 59);
        this.txtJournalStatus.Mandatory = false;
        this.txtJournalStatus.Name = StringTable.elf(1330921128);
        this.txtJournalStatus.ReadOnly = true;
        this.txtJournalStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtJournalStatus.Size = new System.Drawing.Size(100, 20);
        this.txtJournalStatus.TabIndex = 13;
        this.txtJournalStatus.TabStop = false;
        // 
        // txtDueAmount
        // 
        this.txtDueAmount.BackColor = System.Drawing.Color.White;
        this.txtDueAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtDueAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtDueAmount.FormatString = "";
        this.txtDueAmount.Label = null;
        this.txtDueAmount.Location = new System.Drawing.Point(505, 185);
        this.txtDueAmount.Mandatory = false;
        this.txtDueAmount.Name = StringTable.elf(1331136688);
        this.txtDueAmount.ReadOnly = true;
        this.txtDueAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDueAmount.Size = new System.Drawing.Size(100, 21);
        this.txtDueAmount.TabIndex = 14;
        this.txtDueAmount.Visible = false;
        // 
        // txtStatus
        // 
        this.txtStatus.BackColor = System.Drawing.Color.White;
        this.txtStatus.DataType = teldeVex.FieldDataType.String;
        this.txtStatus.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtStatus.FormatString = "";
        this.txtStatus.Label = null;
        this.txtStatus.Location = new System.Drawing.Point(499, 84);
        this.txtStatus.Mandatory = false;
        this.txtStatus.Name = StringTable.elf(1331093900);
        this.txtStatus.ReadOnly = true;
        this.txtStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtStatus.Size = new System.Drawing.Size(100, 20);
        this.txtStatus.TabIndex = 14;
        this.txtStatus.TabStop = false;
        // 
        // txtPaidAmount
        // 
        this.txtPaidAmount.BackColor = System.Drawing.Color.White;
        this.txtPaidAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtPaidAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtPaidAmount.FormatString = "";
        this.txtPaidAmount.Label = null;
        this.txtPaidAmount.Location = new System.Drawing.Point(505, 159);
        this.txtPaidAmount.Mandatory = false;
        this.txtPaidAmount.Name = StringTable.elf(1331156781);
        this.txtPaidAmount.ReadOnly = true;
        this.txtPaidAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPaidAmount.Size = new System.Drawing.Size(100, 21);
        this.txtPaidAmount.TabIndex = 13;
        this.txtPaidAmount.Visible = false;
        // 
        // txtTotalAmount
        // 
        this.txtTotalAmount.BackColor = System.Drawing.Color.White;
        this.txtTotalAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtTotalAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtTotalAmount.FormatString = "";
        this.txtTotalAmount.Label = null;
        this.txtTotalAmount.Location = new System.Drawing.Point(499, 33);
        this.txtTotalAmount.Mandatory = true;
        this.txtTotalAmount.Name = StringTable.elf(1330921146);
        this.txtTotalAmount.ReadOnly = true;
        this.txtTotalAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTotalAmount.Size = new System.Drawing.Size(100, 21);
        this.txtTotalAmount.TabIndex = 12;
        this.txtTotalAmount.TabStop = false;
        // 
        // txtNetAmount
        // 
        this.txtNetAmount.BackColor = System.Drawing.Color.White;
        this.txtNetAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtNetAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtNetAmount.FormatString = "";
        this.txtNetAmount.Label = null;
        this.txtNetAmount.Location = new System.Drawing.Point(499, 7);
        this.txtNetAmount.Mandatory = true;
        this.txtNetAmount.Name = StringTable.elf(1331145264);
        this.txtNetAmount.ReadOnly = true;
        this.txtNetAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtNetAmount.Size = new System.Drawing.Size(100, 21);
        this.txtNetAmount.TabIndex = 11;
        this.txtNetAmount.TabStop = false;
        // 
        // txtTaxAmount
        // 
        this.txtTaxAmount.BackColor = System.Drawing.Color.White;
        this.txtTaxAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtTaxAmount.FormatString = "";
        this.txtTaxAmount.Label = null;
        this.txtTaxAmount.Location = new System.Drawing.Point(94, 257);
        this.txtTaxAmount.Mandatory = false;
        this.txtTaxAmount.Name = StringTable.elf(1331156374);
        this.txtTaxAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTaxAmount.Size = new System.Drawing.Size(100, 20);
        this.txtTaxAmount.TabIndex = 10;
        this.txtTaxAmount.TextChanged += new System.EventHandler(this.txtTaxAmount_TextChanged);
        // 
        // txtPurchaseAmount
        // 
        this.txtPurchaseAmount.BackColor = System.Drawing.Color.White;
        this.txtPurchaseAmount.DataType = teldeVex.FieldDataType.Numerical;
        this.txtPurchaseAmount.FormatString = "";
        this.txtPurchaseAmount.Label = null;
        this.txtPurchaseAmount.Location = new System.Drawing.Point(94, 232);
        this.txtPurchaseAmount.Mandatory = true;
        this.txtPurchaseAmount.Name = StringTable.elf(1331103821);
        this.txtPurchaseAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPurchaseAmount.Size = new System.Drawing.Size(100, 20);
        this.txtPurchaseAmount.TabIndex = 9;
        this.txtPurchaseAmount.TextChanged += new System.EventHandler(this.txtPurchaseAmount_TextChanged);
        // 
        // txtInvoiceNo
        // 
        this.txtInvoiceNo.BackColor = System.Drawing.Color.White;
        this.txtInvoiceNo.DataType = teldeVex.FieldDataType.String;
        this.txtInvoiceNo.FormatString = "";
        this.txtInvoiceNo.Label = null;
        this.txtInvoiceNo.Location = new System.Drawing.Point(94, 57);
        this.txtInvoiceNo.Mandatory = true;
        this.txtInvoiceNo.Name = StringTable.elf(1330921158);
        this.txtInvoiceNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtInvoiceNo.Size = new System.Drawing.Size(100, 20);
        this.txtInvoiceNo.TabIndex = 2;
        // 
        // txtDescription
        // 
        this.txtDescription.BackColor = System.Drawing.Color.White;
        this.txtDescription.DataType = teldeVex.FieldDataType.String;
        this.txtDescription.FormatString = "";
        this.txtDescription.Label = null;
        this.txtDescription.Location = new System.Drawing.Point(94, 132);
        this.txtDescription.Mandatory = false;
        this.txtDescription.Name = StringTable.elf(1331037754);
        this.txtDescription.ReadOnly = true;
        this.txtDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDescription.Size = new System.Drawing.Size(236, 20);
        this.txtDescription.TabIndex = 5;
        this.txtDescription.TabStop = false;
        // 
        // dtpInvoiceDate
        // 
        this.dtpInvoiceDate.BackColor = System.Drawing.Color.White;
        this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpInvoiceDate.Label = null;
        this.dtpInvoiceDate.Location = new System.Drawing.Point(94, 82);
        this.dtpInvoiceDate.Mandatory = true;
        this.dtpInvoiceDate.Name = StringTable.elf(1330921175);
        this.dtpInvoiceDate.ReadOnly = false;
        this.dtpInvoiceDate.Size = new System.Drawing.Size(80, 20);
        this.dtpInvoiceDate.TabIndex = 3;
        // 
        // dtpDueDate
        // 
        this.dtpDueDate.BackColor = System.Drawing.Color.White;
        this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpDueDate.Label = null;
        this.dtpDueDate.Location = new System.Drawing.Point(505, 266);
        this.dtpDueDate.Mandatory = false;
        this.dtpDueDate.Name = StringTable.elf(1331136664);
        this.dtpDueDate.ReadOnly = false;
        this.dtpDueDate.Size = new System.Drawing.Size(80, 20);
        this.dtpDueDate.TabIndex = 7;
        this.dtpDueDate.Visible = false;
        // 
        // txtJournalNo
        // 
        this.txtJournalNo.BackColor = System.Drawing.Color.White;
        this.txtJournalNo.DataType = teldeVex.FieldDataType.String;
        this.txtJournalNo.FormatString = "";
        this.txtJournalNo.Label = null;
        this.txtJournalNo.Location = new System.Drawing.Point(94, 7);
        this.txtJournalNo.Mandatory = true;
        this.txtJournalNo.Name = StringTable.elf(1330921190);
        this.txtJournalNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtJournalNo.Size = new System.Drawing.Size(100, 20);
        this.txtJournalNo.TabIndex = 0;
        // 
        // dtpPaymentDate
        // 
        this.dtpPaymentDate.BackColor = System.Drawing.Color.White;
        this.dtpPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpPaymentDate.Label = null;
        this.dtpPaymentDate.Location = new System.Drawing.Point(94, 207);
        this.dtpPaymentDate.Mandatory = true;
        this.dtpPaymentDate.Name = StringTable.elf(1331145692);
        this.dtpPaymentDate.ReadOnly = false;
        this.dtpPaymentDate.Size = new System.Drawing.Size(80, 20);
        this.dtpPaymentDate.TabIndex = 8;
        // 
        // dtpJournalDate
        // 
        this.dtpJournalDate.BackColor = System.Drawing.Color.White;
        this.dtpJournalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpJournalDate.Label = null;
        this.dtpJournalDate.Location = new System.Drawing.Point(94, 32);
        this.dtpJournalDate.Mandatory = true;
        this.dtpJournalDate.Name = StringTable.elf(1330921203);
        this.dtpJournalDate.ReadOnly = false;
        this.dtpJournalDate.Size = new System.Drawing.Size(80, 20);
        this.dtpJournalDate.TabIndex = 1;
        // 
        // tabList
        // 
        this.tabList.ActiveControl = null;
        this.tabList.Controls.Add(this.trlist);
        this.tabList.KeyTip = null;
        this.tabList.Name = StringTable.elf(1331060803);
        this.tabList.Size = new System.Drawing.Size(842, 297);
        this.tabList.TabIndex = 0;
        this.tabList.Text = StringTable.elf(1331060803);
        // 
        // trlist
        // 
        this.trlist.BackColor = System.Drawing.Color.Transparent;
        this.trlist.ColTypes = null;
        this.trlist.Columns = null;
        this.trlist.Dock = System.Windows.Forms.DockStyle.Fill;
        this.trlist.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.trlist.Location = new System.Drawing.Point(0, 0);
        this.trlist.LocTitles = null;
        this.trlist.Name = StringTable.elf(1331060816);
        this.trlist.ShowContextMenu = false;
        this.trlist.Size = new System.Drawing.Size(842, 297);
        this.trlist.TabIndex = 0;
        this.trlist.Titles = null;
        // 
        // tabRemark
        // 
        this.tabRemark.ActiveControl = null;
        this.tabRemark.Controls.Add(this.remark);
        this.tabRemark.KeyTip = null;
        this.tabRemark.Name = StringTable.elf(1331060838);
        this.tabRemark.Size = new System.Drawing.Size(842, 297);
        this.tabRemark.TabIndex = 2;
        this.tabRemark.Text = StringTable.elf(1331060855);
        // 
        // remark
        // 
        this.remark.BackColor = System.Drawing.Color.White;
        this.remark.DataType = teldeVex.FieldDataType.String;
        this.remark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.remark.FormatString = "";
        this.remark.Label = null;
        this.remark.Location = new System.Drawing.Point(0, 0);
        this.remark.Mandatory = false;
        this.remark.Multiline = true;
        this.remark.Name = StringTable.elf(1331060875);
        this.remark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.remark.Size = new System.Drawing.Size(842, 297);
        this.remark.TabIndex = 0;
        // 
        // PurchaseJournalForm
        // 
        this.ClientSize = new System.Drawing.Size(861, 394);
        this.Controls.Add(this.mainTabs);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331129086);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331060682);
        this.Load += new System.EventHandler(this.PurchaseJournalForm_Load);
        this.Controls.SetChildIndex(this.mainTabs, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.detailTab.ResumeLayout(false);
        this.detailTab.PerformLayout();
        this.tabList.ResumeLayout(false);
        this.tabRemark.ResumeLayout(false);
        this.tabRemark.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    // This function shall initialize the window for operation. For e.g. display buttons on comboboxes,
    // assign event handlers, set tab layouts etc.
    private void PurchaseJournalForm_Load(object sender, System.EventArgs e)
    {
        // List
        trlist.Titles = StringTable.elf(1330919710);
        trlist.Columns = StringTable.elf(1330919842);
        trlist.ColSeq = StringTable.elf(1330919428);
        // The list is bound to the same table string as EditDataSource. Its filter string is built
        // around the current company id and year id from UserProfile.
        trlist.Init(StringTable.elf(1330921436), StringTable.elf(1331049501) + UserProfile.compid
            + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1331060457));

        // FOCUS CONTROL
        focusctrl = txtJournalNo;

        // Start with new record screen
        New();
        // Builds the action menu once, after New has readied a blank record.
        BtnShowChange();
        mainTabs.SelectFirstTab();

        // The designer switches the print button on, and this line switches it off after loading,
        // so it stays hidden.
        base.ShowPrintBtn = false;
    }

    /// <summary>
    /// Works out five flags and adds one action-menu entry for each flag that is granted. Admins
    /// (IsAdmin == 1) get all five. Other users get none when UserPermission finds no group for
    /// screenid 85; otherwise each flag is true only when its group permission equals exactly 1.
    /// The flags map to handlers as new to Confirm, edit to CancelDoc, delete to PayDoc, confirm to
    /// GroupPrint and cancel to SendEmail.
    /// </summary>
    private void BtnShowChange()
    {
        bool permnew = false;
        bool permedit = false;
        bool permdel = false;
        bool permconf = false;
        bool permcancel = false;
        // check user access right - control command button
        if (UserProfile.IsAdmin == 1) //if is admin, alway allow
        {
            permnew = true;
            permedit = true;
            permdel = true;
            permconf = true;
            permcancel = true;
        }
        else
        {
            // get group id assigned to this alias
            // read user right on this control from userright_t
            int igroupid = 0;
            int ipermnew = 0;
            int ipermedit = 0;
            int ipermdel = 0;
            int ipermconf = 0;
            int ipermcancel = 0;

            igroupid = UserPermission.GetUserGroupid(screenid);
            // A group id of 0 means the user has no group for this screen, so every action stays
            // off.
            if (igroupid == 0)
            {
                permnew = false;
                permedit = false;
                permdel = false;
                permconf = false;
                permcancel = false;
            }
            else
            {
                // Any stored value other than 1, such as 0 or 2, leaves the action off.
                ipermnew = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1331140287), igroupid);
                if (ipermnew == 1)
                {
                    permnew = true;
                }
                else
                {
                    permnew = false;
                }
                ipermedit = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1330919460), igroupid);
                if (ipermedit == 1)
                {
                    permedit = true;
                }
                else
                {
                    permedit = false;
                }
                ipermdel = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1330919483), igroupid);
                if (ipermdel == 1)
                {
                    permdel = true;
                }
                else
                {
                    permdel = false;
                }
                ipermconf = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1330919497), igroupid);
                if (ipermconf == 1)
                {
                    permconf = true;
                }
                else
                {
                    permconf = false;
                }
                ipermcancel = UserPermission.GetUserGroupPermission(screenid, StringTable.elf(1330919512), igroupid);
                if (ipermcancel == 1)
                {
                    permcancel = true;
                }
                else
                {
                    permcancel = false;
                }
            }
        }

        if (permnew)
        {
            this.ShowActionButton = true; //if any one is true, display button
            Elegant.Ui.Button tsmi = this.AddActionMenu(StringTable.elf(1330919528));
            tsmi.Click += new System.EventHandler(this.Confirm);
        }
        if (permedit)
        {
            // Whichever granted entry comes first turns ShowActionButton on; the !permnew checks
            // only skip a repeat assignment when the new entry has already set it.
            if (!permnew)
            {
                this.ShowActionButton = true;
            }
            Elegant.Ui.Button tsmi = this.AddActionMenu(StringTable.elf(1330919537));
            tsmi.Click += new System.EventHandler(this.CancelDoc);
        }
        if (permdel)
        {
            if (!permnew)
            {
                this.ShowActionButton = true;
            }
            Elegant.Ui.Button tsmi = this.AddActionMenu(StringTable.elf(1331135860));
            tsmi.Click += new System.EventHandler(this.PayDoc);
        }
        if (permconf)
        {
            if (!permnew)
            {
                this.ShowActionButton = true;
            }
            Elegant.Ui.Button tsmi = this.AddActionMenu(StringTable.elf(1331084855));
            tsmi.Click += new System.EventHandler(this.GroupPrint);
        }
        if (permcancel)
        {
            if (!permnew)
            {
                this.ShowActionButton = true;
            }
            Elegant.Ui.Button tsmi = this.AddActionMenu(StringTable.elf(1330919582));
            tsmi.Click += new System.EventHandler(this.SendEmail);
        }
    }

    /// <summary>
    /// Opening the payment type list resets the supplier, order, date and amount fields, so the
    /// rest of the entry starts over. Clearing the purchase and tax boxes fires their TextChanged
    /// handlers, which recompute net and total. Net is then blanked, while txtTotalAmount keeps the
    /// recomputed value. The date pickers get the current time as text.
    /// </summary>
    private void cboPaymentType_CustomDropDown(object sender)
    {
        // Supplier field(s)
        lblSupplierId.Text = string.Empty;
        cboSupplier.Text = string.Empty;
        dtpPaymentDate.Text = DateTime.Now.ToString();
        lblSupplierName.Text = string.Empty;
        // Document field(s)
        cboPurchaseOrder.Text = string.Empty;
        cboCheck.Text = string.Empty;
        dtpDueDate.Text = DateTime.Now.ToString();
        // Amount field(s)
        txtPurchaseAmount.Text = string.Empty;
        txtTaxAmount.Text = string.Empty;
        txtNetAmount.Text = string.Empty;
        // Index 0 is the first of the two journal status items added in InitializeComponent.
        cboJournalStatus.SelectedIndex = 0;
        dtpInvoiceDate.Text = DateTime.Now.ToString();
    }

    /// <summary>
    /// With a purchase order id set, the supplier list comes from PoHeader.ShowList filtered by
    /// that order; otherwise the full Supplier list is shown. In both cases a null result leaves
    /// the fields as they were. Otherwise only the first returned row is used, to fill the box text
    /// and the hidden supplier id.
    /// </summary>
    private void cboSupplier_CustomDropDown(object sender)
    {
        if (lblPurchaseOrderId.IntegerValue != 0)
        {
            string where = StringTable.elf(1330919593);
            DataRow[] dr;
            dr = PoHeader.ShowList(cboSupplier, null, lblPurchaseOrderId.IntegerValue, 0, StringTable.elf(1331143052), where);
            if (dr != null)
            {
                cboSupplier.Text = dr[0][StringTable.elf(1331077100)].ToString();
                lblSupplierId.Text = dr[0][StringTable.elf(1331071587)].ToString();
            }
        }
        else
        {
            DataRow[] dr;
            dr = Supplier.ShowList(cboSupplier, null, string.Empty, 0);
            if (dr != null)
            {
                cboSupplier.Text = dr[0][StringTable.elf(1331077100)].ToString();
                lblSupplierId.Text = dr[0][StringTable.elf(1331071587)].ToString();
            }
        }

    }

    /// <summary>
    /// A supplier must be chosen first: while lblSupplierId is zero or less, it warns and returns.
    /// </summary>
    private void cboPurchaseOrder_CustomDropDown(object sender)
    {
        if (lblSupplierId.IntegerValue <= 0)
        {
            Msg.Warning(StringTable.elf(1331141885));
            return;
        }

        DataRow[] dr;
        // Lists only the pending orders of the chosen supplier. From the first picked row it
        // copies the supplier name, the payment date and the amounts.
        dr = PoHeader.ShowListPend(cboPurchaseOrder, lblSupplierId.IntegerValue, StringTable.elf(1331143052));
        if (dr != null)
        {
            cboPurchaseOrder.Text = dr[0][StringTable.elf(1331143069)].ToString();
            lblSupplierName.Text = dr[0][StringTable.elf(1331144681)].ToString();
            dtpPaymentDate.Text = dr[0][StringTable.elf(1331143062)].ToString();
            // Each amount assignment fires CalcPayableTotal, so net and total are first recomputed
            // as purchase plus tax. The two lines after the tax line then overwrite both with the
            // row's own column, which wins. Example: with purchase 100, tax 7 and that column at
            // 107, net and total end at 107; if the column held 110, both would show 110 while
            // purchase plus tax is 107.
            txtPurchaseAmount.Text = dr[0][StringTable.elf(1331046515)].ToString();
            txtTaxAmount.Text = dr[0][StringTable.elf(1331139094)].ToString();
            txtNetAmount.Text = dr[0][StringTable.elf(1331051623)].ToString();
            txtTotalAmount.Text = dr[0][StringTable.elf(1331051623)].ToString();
            if (txtNetAmount.DoubleValue > 0)
            {
                lblPaidAmountHint.Text = txtNetAmount.DoubleValue.ToString();
            }
            // Locks the order's amounts; AfterNew unlocks them again for the next record.
            txtPurchaseAmount.ReadOnly = true;
            txtTaxAmount.ReadOnly = true;
        }
    }

    private void cboJournalStatus_SelectedValueChanged(object sender, System.EventArgs e)
    {

    }

    private void cboCheck_CustomDropDown(Object sender)
    {
    }

    // function inherited from base form, allow each derivative child form to execute their after
    // new action
    public void AfterNew()
    {
        // Prepares a blank record. With auto numbering on, Document.NewID fills and locks the
        // journal number, and its counter is stored on curtab; otherwise the number is typed by
        // hand and the counter is 0. Both status boxes get starting values that later code
        // compares against: Confirm and CancelDoc test jrstatus against the journal one, and
        // CancelDoc, AfterEdit and SendEmail test the payment status against the other. Every
        // input that AfterEdit disables is enabled again.
        int doc_count = 0;

        if (Document.IsAuto(StringTable.elf(1331060682)))
        {
            txtJournalNo.Text = Document.NewID(StringTable.elf(1331060682), ref doc_count, string.Empty, true);

            curtab.SetValue(StringTable.elf(1331063847), doc_count);
            txtJournalNo.ReadOnly = true;
        }
        else
        {
            txtJournalNo.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        txtStatus.Text = StringTable.elf(1331064211);
        txtJournalStatus.Text = StringTable.elf(1330919638);

        cboPaymentType.Enabled = true;
        cboSupplier.Enabled = true;
        dtpPaymentDate.Enabled = true;
        cboPurchaseOrder.Enabled = true;
        cboCheck.Enabled = true;
        dtpDueDate.Enabled = true;
        cboJournalStatus.Enabled = true;
        // Unlocks the amounts that cboPurchaseOrder_CustomDropDown locked.
        txtPurchaseAmount.ReadOnly = false;
        txtTaxAmount.ReadOnly = false;
        cboJournalStatus.SelectedIndex = 0;
    }

    // function inherited from base form, allow each derivative child form to execute their after
    // save action
    public void AfterSave()
    {
        // The account lines that SaveBankOut writes or removes are keyed by curtab.ID.
        SaveBankOut();
    }

    /// <summary>
    /// Always returns true. In mode 0 with auto numbering, it asks Document.NewID for a number
    /// again and replaces the number shown since AfterNew when the two differ. The saved number and
    /// the counter on curtab therefore come from this call.
    /// </summary>
    public bool AfterValidata()
    {
        bool afvalret = true;
        if (this.iMode == 0)
        {
            int doc_count = 0;
            string strdoc = string.Empty;
            if (Document.IsAuto(StringTable.elf(1331060682)))
            {
                strdoc = Document.NewID(StringTable.elf(1331060682), ref doc_count, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), doc_count);
                if (txtJournalNo.Text != strdoc)
                {
                    txtJournalNo.Text = strdoc;
                }
            }
        }
        return afvalret;
    }

    // function inherited from base form, allow each derivative child form to execute their after
    // edit action
    public void AfterEdit()
    {
        // Because && binds tighter than ||, the test reads as follows. Either the payment status
        // equals the value Allocate writes when nothing is due, or the payment status equals the
        // starting value and the journal status column equals the value Confirm writes. In either
        // case the supplier, order, payment type and payment date can no longer be changed.
        DataRow selrow = trlist.GetSelRow();
        if (selrow[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331064222) || selrow[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331064211) && selrow[StringTable.elf(1330919651)].ToString() == StringTable.elf(1330919664))
        {
            cboPaymentType.Enabled = false;
            cboSupplier.Enabled = false;
            dtpPaymentDate.Enabled = false;
            cboPurchaseOrder.Enabled = false;
        }
    }

    // function inherited from base form, allow each derivative child form to execute their before
    // delete action
    public bool BeforeDelete()
    {
        // check if it is safe to delete this record
        Int32 docid2 = trlist.GetSelItemId();
        // Counts linked records in two other tables, building each query by concatenating the
        // selected id; each hit adds a message part. Any hit shows one warning with all parts and
        // returns false to stop the delete. An id of 0 or less skips the queries and returns true.
        Int32 count2 = 0;
        string msg2 = string.Empty;

        // query supporting tables, if there's already linked record on this doc id
        if (docid2 > 0)
        {
            SQLQuery a;
            a = new SQLQuery(StringTable.elf(1330920193) + docid2.ToString() + StringTable.elf(1330920251), false);
            if (a.Count > 0)
            {
                count2++;
                msg2 += StringTable.elf(1330920273);
            }

            SQLQuery b;
            b = new SQLQuery(StringTable.elf(1330920317) + docid2.ToString() + StringTable.elf(1330920251), false);
            if (b.Count > 0)
            {
                count2++;
                msg2 += StringTable.elf(1330920343);
            }
        }
        // if selected ok - false, hence return bool(0)
        if (count2 > 0)
        {
            Msg.Warning(StringTable.elf(1331150634) + msg2);
            return false;
        }
        return true;
    }

    // pay the selected journal once it is confirmed
    private void PayDoc(object s, System.EventArgs e)
    {
        // Needs a selected row. It reopens the journal by id and hands over to Allocate only when
        // jrstatus equals the value Confirm writes; in every other case it warns.
        int docid = trlist.GetSelItemId();
        if (docid <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        PurchaseJournal p = new PurchaseJournal();
        p.Open(docid);
        if (p.jrstatus == StringTable.elf(1330919664))
        {
            Allocate(docid);
            return;
        }
        Msg.Warning(StringTable.elf(1330920354));

    }

    // function inherited from base form, allow each derivative child form to execute their action on
    // Confirm button clicked
    private void Confirm(object sender, System.EventArgs e)
    {
        // After a Yes answer, moves jrstatus to the confirmed value, starting from either the
        // value AfterNew shows or the value CancelDoc writes. An already confirmed journal gets a
        // warning, and any other value does nothing. The record is reloaded by id rather than read
        // from the form, and the list is reloaded after each update.
        int docid = trlist.GetSelItemId();
        if (docid <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        PurchaseJournal p = new PurchaseJournal();
        p.Open(docid);
        if (p.jrstatus == StringTable.elf(1330919638))
        {
            if (MessageBox.Show(StringTable.elf(1330920419), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                p.jrstatus = StringTable.elf(1330919664);
                p.Update(UserProfile.userid);
                trlist.UpdateList();
                trlist.Refresh();
            }
        }
        else
        {
            if (p.jrstatus == StringTable.elf(1330919664))
            {
                Msg.Warning(StringTable.elf(1330919978));
                return;
            }
            else
            {
                if (p.jrstatus == StringTable.elf(1330920024))
                {
                    if (MessageBox.Show(StringTable.elf(1330920419), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        p.jrstatus = StringTable.elf(1330919664);
                        p.Update(UserProfile.userid);
                        trlist.UpdateList();
                        trlist.Refresh();
                    }
                }
            }
        }
    }

    // function inherited from base form, allow each derivative child form to execute their action on
    // Cancel button clicked
    private void CancelDoc(object sender, System.EventArgs e)
    {
        // A journal still at the starting jrstatus can be cancelled after a Yes. A confirmed one
        // is refused when its payment status is the value Allocate writes for nothing due, or when
        // dueamt is below payableamt; for example, payable 500 with due 300 is refused. Otherwise
        // it is cancelled only while the payment status is still the starting value. A confirmed
        // journal in Allocate's middle status with dueamt not below payableamt falls through with
        // no message. An already cancelled journal only gets a warning.
        int docid = trlist.GetSelItemId();
        if (docid <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        PurchaseJournal p = new PurchaseJournal();
        p.Open(docid);

        if (p.jrstatus == StringTable.elf(1330919638))
        {
            if (MessageBox.Show(StringTable.elf(1330920041), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                p.jrstatus = StringTable.elf(1330920024);
                p.Update(UserProfile.userid);
                trlist.UpdateList();
                trlist.Refresh();
            }
        }
        else
        {
            if (p.jrstatus == StringTable.elf(1330919664))
            {
                if (p.status == StringTable.elf(1331064222) || p.dueamt < p.payableamt)
                {
                    Msg.Warning(StringTable.elf(1330920081));
                    return;
                }
            }
            if (p.jrstatus == StringTable.elf(1330919664) && p.status == StringTable.elf(1331064211))
            {
                if (MessageBox.Show(StringTable.elf(1330920041), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    p.jrstatus = StringTable.elf(1330920024);
                    p.Update(UserProfile.userid);
                    trlist.UpdateList();
                    trlist.Refresh();
                }
            }
            else if (p.jrstatus == StringTable.elf(1330920024))
            {
                Msg.Warning(StringTable.elf(1330920150));
            }
        }
    }

    // function inherited from base form, allow each derivative child form to execute their action on
    // Email button clicked
    private void SendEmail(object sender, System.EventArgs e)
    {
        // Needs a selected row whose payment status column differs from the starting value
        // AfterNew shows. The voucher reference number is found through the BVDetail line that
        // refers to this journal, and then through its header.
        int docid = trlist.GetSelItemId();
        if (docid <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        string stat = trlist.GetRowValue(StringTable.elf(1331047114)).ToString();
        if (stat == StringTable.elf(1331064211))
        {
            Msg.Warning(StringTable.elf(1330914564));
            return;
        }

        BVHeader b = new BVHeader();
        BVDetail bd = new BVDetail();
        int entryid = 0;
        string refno = string.Empty;
        bd.Open(StringTable.elf(1331064229) + docid + StringTable.elf(1330920251));
        entryid = bd.entryid;
        b.Open(entryid);
        refno = b.refno;

        // create data table for email parameter
        DataTable dt = new DataTable();
        // Assumes the query returns at least one row. Row 0 gets two extra columns, one filled
        // with fixed text and one with the voucher reference, before EmailSender.PreProcessData
        // turns the table into the message body.
        dt = SQLQuery.GetTable(StringTable.elf(1330914625) + docid + StringTable.elf(1331085248), null);
        dt.Columns.Add(StringTable.elf(1330914700), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1330914690), System.Type.GetType(StringTable.elf(1331051611)));
        dt.Rows[0][StringTable.elf(1330914690)] = StringTable.elf(1331149230);
        dt.Rows[0][StringTable.elf(1330914700)] = refno;

        string strba = EmailSender.PreProcessData(dt);
        SQLQuery qr = new SQLQuery(false);
        // The id for this second query is read from row 0 and converted with Convert.ToInt32, so
        // the stored value must be numeric text.
        qr.Execute(StringTable.elf(1330914704) + System.Convert.ToInt32(dt.Rows[0][StringTable.elf(1331071587)].ToString()), null);
        EmailTemplates e1 = new EmailTemplates();
        EmailSender ea = new EmailSender();
        // Mail goes out only when the template opens, the query found a row, and the recipient
        // value read from it is not empty. An empty recipient shows a warning; a template that
        // fails to open, or an empty query, ends without a message.
        if (e1.Open(StringTable.elf(1330914781)))
        {
            Int32 icode = e1.esid;
            string sfrom = e1.emailuser;
            string[] recepient;
            string ssubject = e1.subject;
            string sbank = qr.GetString(StringTable.elf(1331071891));
            if (qr.Count > 0)
            {
                recepient = new string[1] { sbank };
                if (sbank != string.Empty)
                {
                    string[] attachments = null;
                    ea.SendEmail(icode, sfrom, recepient, ssubject, strba, attachments, 0, 0);
                    return;
                }
                Msg.Warning(StringTable.elf(1330914791));
            }
        }
    }

    // function inherited from base form, allow each derivative child form to execute their action on
    // Group Print button clicked
    private void GroupPrint(object sender, System.EventArgs e)
    {
        // Opens the report dialog modally, with its journal type preset to the same document type
        // string this form uses for numbering.
        ReportDialog g = new ReportDialog();
        g.cboJournalType.Text = StringTable.elf(1331060682);
        g.ShowDialog();
        return;
    }

    /// <summary>
    /// Records a payment against a confirmed journal. The amount due from PurchaseJournal.GetDue
    /// for the supplier's account prefills CheckEntryForm. On OK, one voucher header with two
    /// detail lines is written, in either the CV or the BV classes depending on the chosen account
    /// type. Each pair credits a paying account and debits the supplier's account with the entered
    /// amount, the journal id and the journal's invoice number and date. GetDue is then called
    /// again, and the journal's status and dueamt follow from the new figure. The dialog is closed
    /// whether or not OK was pressed.
    /// </summary>
    private void Allocate(int docid)
    {
        PurchaseJournal p = new PurchaseJournal();
        p.Open(StringTable.elf(1330914350) + docid);
        Supplier m = new Supplier();
        m.Open(p.suppid);
        string doctype = StringTable.elf(1331060682);
        Double paid = PurchaseJournal.GetDue(docid, m.accid, doctype);
        CheckEntryForm s = new CheckEntryForm();
        s.AvailableBox.Text = paid.ToString(UserProfile.formatcur);
        if (s.ShowDialog() == DialogResult.OK)
        {
            Account a = new Account();
            // This branch credits the cash account from QueryCache settings; the account picked in
            // the dialog goes only on the header.
            if (s.AccountTypeBox.Text == StringTable.elf(1331150280))
            {
                CVHeader e = new CVHeader();
                CVDetail ee = new CVDetail();
                int ddocuid = 0;
                e.New(string.Empty);
                string refno = Document.NewID(StringTable.elf(1331053373), ref ddocuid, StringTable.elf(1331057520), true);
                e.jrno = refno;
                e.jrdate = DateTime.Today;
                e.jramount = s.AmountBox.DoubleValue;
                e.jrtype = StringTable.elf(1331057320);
                e.accid = s.AccountIdLabel.IntegerValue;
                e.compid = UserProfile.compid;
                e.yearid = UserProfile.yearid;
                e.ddocuid = ddocuid;
                // e.ID, read after Save, ties both detail lines to this header. The debit line is
                // written only if the credit line saved.
                e.Save(0);

                // master
                ee.New(string.Empty);
                ee.entryid = e.ID;

                ee.accid = QueryCache.CurrentAccountSettings.cashac;
                a.Open(QueryCache.CurrentAccountSettings.cashac);
                ee.accname = a.accname;
                ee.cramt = s.AmountBox.DoubleValue;
                ee.dbamt = 0;
                ee.reftype = string.Empty;
                ee.acctype = StringTable.elf(1331064319);
                ee.acccode = a.acccode;

                if (ee.Save(0))
                {

                    ee.New(string.Empty);
                    ee.entryid = e.ID;

                    ee.refid = docid;
                    ee.refno = p.invno;
                    ee.refdate = p.invdate;
                    Supplier ac = new Supplier();
                    ac.Open(p.suppid);
                    ee.accid = ac.accid;

                    a.Open(ac.accid);
                    ee.accname = a.accname;
                    ee.dbamt = s.AmountBox.DoubleValue;
                    ee.cramt = 0;
                    ee.reftype = StringTable.elf(1331060682);
                    ee.acctype = StringTable.elf(1331045888);
                    ee.acccode = a.acccode;

                    ee.Save(0);
                }
            }
            else
            {
                BVHeader e = new BVHeader();
                BVDetail ee = new BVDetail();
                int ddocuid = 0;
                e.New(string.Empty);
                string refno = Document.NewID(StringTable.elf(1331057511), ref ddocuid, string.Empty, true);
                e.jrno = refno;
                e.accid = s.AccountIdLabel.IntegerValue;
                e.jrdate = DateTime.Today;
                e.accname = s.PayeeBox.Text;
                e.refno = s.CheckNoBox.Text;
                e.refdate = s.CheckDate.Value;
                e.jramount = s.AmountBox.DoubleValue;
                e.jrtype = StringTable.elf(1331057320);
                e.compid = UserProfile.compid;
                e.yearid = UserProfile.yearid;
                e.checkinfoid = s.NameLabel.IntegerValue;
                e.ddocuid = ddocuid;
                // Here the header carries the check number, date and payee from the dialog.
                // Neither detail line is written unless the header saves, and the debit line is
                // then saved whether or not the credit line did.
                if (e.Save(0))
                {

                    // master
                    ee.New(string.Empty);
                    ee.entryid = e.ID;
                    a.Open(s.AccountIdLabel.IntegerValue);
                    ee.accid = s.AccountIdLabel.IntegerValue;
                    ee.accname = s.PayeeBox.Text;
                    ee.cramt = s.AmountBox.DoubleValue;
                    ee.dbamt = 0;
                    ee.reftype = string.Empty;
                    ee.acctype = StringTable.elf(1331064319);
                    ee.acccode = a.acccode;
                    ee.Save(0);
                    // details
                    ee.New(string.Empty);
                    ee.entryid = e.ID;

                    ee.refid = docid;
                    ee.refno = p.invno;
                    ee.refdate = p.invdate;
                    Supplier ac = new Supplier();
                    ac.Open(p.suppid);
                    ee.accid = ac.accid;

                    a.Open(ac.accid);
                    ee.accname = a.accname;
                    ee.dbamt = s.AmountBox.DoubleValue;
                    ee.cramt = 0;
                    ee.reftype = StringTable.elf(1331060682);
                    ee.acctype = StringTable.elf(1331045888);
                    ee.acccode = a.acccode;

                    ee.Save(0);
                }
            }
            // update payable
            Double paid2 = PurchaseJournal.GetDue(docid, m.accid, doctype);

            // Example: with 1000 due before and 400 paid, GetDue returns 600, so the second branch
            // stores 600 with its status. Paying the full 1000 gives 0, and the first branch sets
            // its status and dueamt 0. A figure above the earlier one takes the third branch and
            // restores the starting status.
            if (paid2 == 0)
            {
                p.status = StringTable.elf(1331064222);
                p.dueamt = 0;
            }
            else if (paid2 <= paid)
            {
                p.status = StringTable.elf(1331060691);
                p.dueamt = paid2;
            }
            else if (paid2 > 0)
            {
                p.status = StringTable.elf(1331064211);
                p.dueamt = paid2;
            }
            p.Update(UserProfile.userid);

            trlist.UpdateList();
            trlist.Refresh();
            Msg.Info(StringTable.elf(1330914366));
        }
        s.Close();
    }

    /// <summary>
    /// Upserts one line for account accid under curtab.ID. Exists, with the same filter, decides
    /// between New plus Save and Open plus Update. The account's name and code are copied from
    /// Account. An accid of 0 writes nothing.
    /// </summary>
    private void SavePurchaseAccount(int accid, double dbamt, double cramt)
    {
        if (accid == 0) return;
        PurchAccount pa = new PurchAccount();
        Account a = new Account();
        bool isadd = false;
        if (!pa.Exists(StringTable.elf(1331064306) + curtab.ID + StringTable.elf(1331081569) + accid))
        {
            pa.New(string.Empty);
            isadd = true;
        }
        else
            pa.Open(StringTable.elf(1331064306) + curtab.ID + StringTable.elf(1331081569) + accid);
        a.Open(accid);
        pa.entryid = curtab.ID;
        pa.accid = accid;
        pa.accname = a.accname;
        pa.acccode = a.acccode;
        pa.dbamt = dbamt;
        pa.cramt = cramt;
        if (isadd) pa.Save(0);
        else pa.Update(0);
    }

    /// <summary>
    /// Does nothing in mode 0, the mode in which AfterValidata issues a new number, or for an accid
    /// of 0. Otherwise it removes the line for that account under curtab.ID.
    /// </summary>
    private void DeletePurchaseAccount(int accid)
    {
        if (iMode == 0)
            return;
        if (accid == 0) return;
        PurchAccount pa = new PurchAccount();
        pa.Delete(StringTable.elf(1331064306) + curtab.ID + StringTable.elf(1331081569) + accid);
    }

    /// <summary>
    /// Keeps three account lines in step with the form. Purchase and tax amounts become debits on
    /// the purchase and tax accounts from QueryCache settings, and the net amount becomes a credit
    /// on the supplier's account. A positive amount writes or updates its line, and zero or less
    /// deletes it. Example: purchase 100, tax 7 and net 107 give debits of 100 and 7 against a
    /// credit of 107; clearing the tax removes the tax line on the next save.
    /// </summary>
    private void SaveBankOut()
    {
        Supplier s = new Supplier();
        s.Open(lblSupplierId.IntegerValue);

        if (txtPurchaseAmount.DoubleValue > 0)
        {
            SavePurchaseAccount(QueryCache.CurrentAccountSettings.purchac, txtPurchaseAmount.DoubleValue, 0);
        }
        else
        {
            DeletePurchaseAccount(QueryCache.CurrentAccountSettings.purchac);
        }

        if (txtTaxAmount.DoubleValue > 0)
        {
            SavePurchaseAccount(QueryCache.CurrentAccountSettings.taxpur1ac, txtTaxAmount.DoubleValue, 0);
        }
        else
        {
            DeletePurchaseAccount(QueryCache.CurrentAccountSettings.taxpur1ac);
        }

        if (txtNetAmount.DoubleValue > 0)
        {
            SavePurchaseAccount(s.accid, 0, txtNetAmount.DoubleValue);
        }
        else
        {
            DeletePurchaseAccount(s.accid);
        }
    }

    /// <summary>
    /// Net and total both get purchase plus tax, formatted with UserProfile.formatcur; for example,
    /// 250 and 17.5 give 267.5 in that format. Neither box has a TextChanged handler, so writing
    /// them does not re-enter this method.
    /// </summary>
    private void CalcPayableTotal()
    {
        txtNetAmount.Text = (txtPurchaseAmount.DoubleValue + txtTaxAmount.DoubleValue).ToString(UserProfile.formatcur);
        txtTotalAmount.Text = (txtPurchaseAmount.DoubleValue + txtTaxAmount.DoubleValue).ToString(UserProfile.formatcur);
    }

    private void txtPurchaseAmount_TextChanged(object sender, EventArgs e)
    {
        // Fires on every text change, including the ones the dropdown handlers make in code.
        CalcPayableTotal();
    }

    private void txtTaxAmount_TextChanged(object sender, EventArgs e)
    {
        CalcPayableTotal();
    }
}
