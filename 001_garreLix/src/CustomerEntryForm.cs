/*
 * Customer maintenance screen built on BaseForm: a tab control holds a list grid, a main page with
 * code, name, billing, delivery and debtor fields, and a remarks page. On load the grid is
 * initialised, New() runs and the first tab is shown. City and payment-term combos fill their
 * dependent boxes in two ways: from a picker dropdown, using only the first returned row, or by
 * looking up the typed text when Enter is pressed. The account can be chosen only through its
 * picker. Two hidden labels hold the numeric ids of the chosen account and payment term next to
 * the visible text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;
using garreLix;

public sealed class CustomerEntryForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    Elegant.Ui.TabControl tabmain; // tab
    Elegant.Ui.TabPage tbmain, tblist, tbother; // page
    garreLix.VALRARIXListView listview; // grid
    Elegant.Ui.GroupBox gbxdebtor, gbxbilling, gbxdelivery; // groupbox
    /// <summary>
    /// Both labels are set invisible in InitializeComponent; their Text holds the selected account
    /// id and payment-term id, while the combo boxes show only display text.
    /// </summary>
    VALRARIXLabel lblaccountid, lblpaytermid; // label
    VALRARIXComboBox cbxtype; // combobox
    VALRARIXCustComboBox cbxaccount, cbxpayterm, cbxbillcity, cbxdelcity; // combobox
    Elegant.Ui.Label lbldebtorinfo, lbltype, lblaccount, lblpayterm;
    Elegant.Ui.Label lblbillfax, lblbillemail, lblbillcontact, lblbillphone, lblbillcountry,
        lblbillstate, lblbillcity, lblbillpostcode, lblbilladdress;
    Elegant.Ui.Label lbldelcity, lbldelpostcode, lbldelcontact, lbldelfax, lbldelemail,
        lbldelphone, lbldelcountry, lbldelstate, lbldeladdress;
    Elegant.Ui.Label lblcode, lblrefno, lblname; // label
    VALRARIXTextBox txtdebtorinfo, txtpaytermdesc;
    VALRARIXTextBox txtbillemail, txtbillcontact, txtbillphone, txtbillfax, txtbillcountry,
        txtbillstate, txtbillpostcode, txtbilladdress;
    VALRARIXTextBox txtdelpostcode, txtdelemail, txtdelcontact, txtdelfax, txtdelphone,
        txtdelcountry, txtdelstate, txtdeladdress;
    VALRARIXTextBox txtcode, txtrefno, txtname, txtremark; // textbox
    Elegant.Ui.CheckBox chksameaddress; // checkbox

    /// <summary>
    /// screenid and a fresh Customer as curtab are set before any event handler can run; the three
    /// Delete* strings are configuration kept on BaseForm.
    /// </summary>
    public CustomerEntryForm()
    {
        InitializeComponent();
        this.screenid = 33;
        this.curtab = new Customer();
        this.DeleteTables = StringTable.elf(1331095101);
        this.DeleteDepends = StringTable.elf(1331095090);
        this.DeleteTitles = StringTable.elf(1331095209);
    }

    protected override void Dispose(bool p)
    {
        if (p && components != null)
        {
            components.Dispose();
        }
        base.Dispose(p);
    }

    #region Windows 设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.tabmain = new Elegant.Ui.TabControl();
        this.tbmain = new Elegant.Ui.TabPage();
        this.gbxdebtor = new Elegant.Ui.GroupBox();
        this.cbxtype = new teldeVex.VALRARIXComboBox();
        this.lblpaytermid = new teldeVex.VALRARIXLabel();
        this.lblaccountid = new teldeVex.VALRARIXLabel();
        this.cbxaccount = new teldeVex.VALRARIXCustComboBox();
        this.cbxpayterm = new teldeVex.VALRARIXCustComboBox();
        this.lbldebtorinfo = new Elegant.Ui.Label();
        this.lbltype = new Elegant.Ui.Label();
        this.lblaccount = new Elegant.Ui.Label();
        this.lblpayterm = new Elegant.Ui.Label();
        this.txtdebtorinfo = new teldeVex.VALRARIXTextBox();
        this.txtpaytermdesc = new teldeVex.VALRARIXTextBox();
        this.gbxbilling = new Elegant.Ui.GroupBox();
        this.cbxbillcity = new teldeVex.VALRARIXCustComboBox();
        this.lblbillfax = new Elegant.Ui.Label();
        this.lblbillemail = new Elegant.Ui.Label();
        this.lblbillcontact = new Elegant.Ui.Label();
        this.lblbillphone = new Elegant.Ui.Label();
        this.lblbillcountry = new Elegant.Ui.Label();
        this.lblbillstate = new Elegant.Ui.Label();
        this.lblbillcity = new Elegant.Ui.Label();
        this.lblbillpostcode = new Elegant.Ui.Label();
        this.lblbilladdress = new Elegant.Ui.Label();
        this.txtbillemail = new teldeVex.VALRARIXTextBox();
        this.txtbillcontact = new teldeVex.VALRARIXTextBox();
        this.txtbillphone = new teldeVex.VALRARIXTextBox();
        this.txtbillfax = new teldeVex.VALRARIXTextBox();
        this.txtbillcountry = new teldeVex.VALRARIXTextBox();
        this.txtbillstate = new teldeVex.VALRARIXTextBox();
        this.txtbillpostcode = new teldeVex.VALRARIXTextBox();
        this.txtbilladdress = new teldeVex.VALRARIXTextBox();
        this.gbxdelivery = new Elegant.Ui.GroupBox();
        this.chksameaddress = new Elegant.Ui.CheckBox();
        this.cbxdelcity = new teldeVex.VALRARIXCustComboBox();
        this.lbldelcity = new Elegant.Ui.Label();
        this.lbldelpostcode = new Elegant.Ui.Label();
        this.lbldelcontact = new Elegant.Ui.Label();
        this.txtdelpostcode = new teldeVex.VALRARIXTextBox();
        this.lbldelfax = new Elegant.Ui.Label();
        this.lbldelemail = new Elegant.Ui.Label();
        this.lbldelphone = new Elegant.Ui.Label();
        this.lbldelcountry = new Elegant.Ui.Label();
        this.lbldelstate = new Elegant.Ui.Label();
        this.lbldeladdress = new Elegant.Ui.Label();
        this.txtdelemail = new teldeVex.VALRARIXTextBox();
        this.txtdelcontact = new teldeVex.VALRARIXTextBox();
        this.txtdelfax = new teldeVex.VALRARIXTextBox();
        this.txtdelphone = new teldeVex.VALRARIXTextBox();
        this.txtdelcountry = new teldeVex.VALRARIXTextBox();
        this.txtdelstate = new teldeVex.VALRARIXTextBox();
        this.txtdeladdress = new teldeVex.VALRARIXTextBox();
        this.lblcode = new Elegant.Ui.Label();
        this.lblrefno = new Elegant.Ui.Label();
        this.lblname = new Elegant.Ui.Label();
        this.txtcode = new teldeVex.VALRARIXTextBox();
        this.txtrefno = new teldeVex.VALRARIXTextBox();
        this.txtname = new teldeVex.VALRARIXTextBox();
        this.tblist = new Elegant.Ui.TabPage();
        this.listview = new garreLix.VALRARIXListView();
        this.tbother = new Elegant.Ui.TabPage();
        this.txtremark = new teldeVex.VALRARIXTextBox();
        this.tbmain.SuspendLayout();
        this.gbxdebtor.SuspendLayout();
        this.gbxbilling.SuspendLayout();
        this.gbxdelivery.SuspendLayout();
        this.tblist.SuspendLayout();
        this.tbother.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(699, 33);
        // 
        // tabmain
        // 
        this.tabmain.Location = new System.Drawing.Point(4, 39);
        this.tabmain.Name = StringTable.elf(1331062357);
        this.tabmain.SelectedTabPage = this.tbmain;
        this.tabmain.Size = new System.Drawing.Size(688, 490);
        this.tabmain.TabIndex = 16;
        this.tabmain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tblist,
        this.tbmain,
        this.tbother});
        // 
        // tbmain
        // 
        this.tbmain.ActiveControl = null;
        this.tbmain.Controls.Add(this.gbxdebtor);
        this.tbmain.Controls.Add(this.gbxbilling);
        this.tbmain.Controls.Add(this.gbxdelivery);
        this.tbmain.Controls.Add(this.lblcode);
        this.tbmain.Controls.Add(this.lblrefno);
        this.tbmain.Controls.Add(this.lblname);
        this.tbmain.Controls.Add(this.txtcode);
        this.tbmain.Controls.Add(this.txtrefno);
        this.tbmain.Controls.Add(this.txtname);
        this.tbmain.KeyTip = null;
        this.tbmain.Name = StringTable.elf(1331062376);
        this.tbmain.Size = new System.Drawing.Size(686, 468);
        this.tbmain.TabIndex = 1;
        this.tbmain.Text = StringTable.elf(1331062393);
        // 
        // gbxdebtor
        // 
        this.gbxdebtor.Controls.Add(this.cbxtype);
        this.gbxdebtor.Controls.Add(this.lblpaytermid);
        this.gbxdebtor.Controls.Add(this.lblaccountid);
        this.gbxdebtor.Controls.Add(this.cbxaccount);
        this.gbxdebtor.Controls.Add(this.cbxpayterm);
        this.gbxdebtor.Controls.Add(this.lbldebtorinfo);
        this.gbxdebtor.Controls.Add(this.lbltype);
        this.gbxdebtor.Controls.Add(this.lblaccount);
        this.gbxdebtor.Controls.Add(this.lblpayterm);
        this.gbxdebtor.Controls.Add(this.txtdebtorinfo);
        this.gbxdebtor.Controls.Add(this.txtpaytermdesc);
        this.gbxdebtor.Id = StringTable.elf(1331093802);
        this.gbxdebtor.Location = new System.Drawing.Point(8, 358);
        this.gbxdebtor.Name = StringTable.elf(1331093855);
        this.gbxdebtor.Size = new System.Drawing.Size(667, 103);
        this.gbxdebtor.TabIndex = 5;
        this.gbxdebtor.Text = StringTable.elf(1331076711);
        this.gbxdebtor.UseVisualThemeForForeground = false;
        // 
        // cbxtype
        // 
        this.cbxtype.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbxtype.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbxtype.BackColor = System.Drawing.Color.White;
        this.cbxtype.DataType = teldeVex.FieldDataType.Text;
        this.cbxtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbxtype.FormattingEnabled = true;
        this.cbxtype.Items.AddRange(new object[] {
        StringTable.elf(1331082244),
        StringTable.elf(1331093869),
        StringTable.elf(1331093885)});
        this.cbxtype.Label = StringTable.elf(1331048113);
        this.cbxtype.Location = new System.Drawing.Point(86, 73);
        this.cbxtype.Mandatory = true;
        this.cbxtype.Name = StringTable.elf(1331093900);
        this.cbxtype.ReadOnly = false;
        this.cbxtype.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbxtype.Size = new System.Drawing.Size(82, 22);
        this.cbxtype.TabIndex = 3;
        // 
        // lblpaytermid
        // 
        this.lblpaytermid.AutoSize = true;
        this.lblpaytermid.Location = new System.Drawing.Point(535, 86);
        this.lblpaytermid.Name = StringTable.elf(1331093916);
        this.lblpaytermid.Size = new System.Drawing.Size(57, 14);
        this.lblpaytermid.TabIndex = 21;
        this.lblpaytermid.Text = StringTable.elf(1331093929);
        this.lblpaytermid.Visible = false;
        // 
        // lblaccountid
        // 
        this.lblaccountid.AutoSize = true;
        this.lblaccountid.Location = new System.Drawing.Point(526, 60);
        this.lblaccountid.Name = StringTable.elf(1331059061);
        this.lblaccountid.Size = new System.Drawing.Size(59, 14);
        this.lblaccountid.TabIndex = 21;
        this.lblaccountid.Text = StringTable.elf(1331093944);
        this.lblaccountid.Visible = false;
        // 
        // cbxaccount
        // 
        this.cbxaccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbxaccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbxaccount.BackColor = System.Drawing.Color.White;
        this.cbxaccount.DataType = teldeVex.FieldDataType.Text;
        this.cbxaccount.FormattingEnabled = true;
        this.cbxaccount.Label = StringTable.elf(1331095408);
        this.cbxaccount.Location = new System.Drawing.Point(421, 22);
        this.cbxaccount.Mandatory = true;
        this.cbxaccount.MaxLength = 50;
        this.cbxaccount.Name = StringTable.elf(1331059127);
        this.cbxaccount.ReadOnly = true;
        this.cbxaccount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbxaccount.Size = new System.Drawing.Size(190, 22);
        this.cbxaccount.TabIndex = 22;
        this.cbxaccount.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.AccountDropDown);
        // 
        // cbxpayterm
        // 
        this.cbxpayterm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbxpayterm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbxpayterm.BackColor = System.Drawing.Color.White;
        this.cbxpayterm.DataType = teldeVex.FieldDataType.Text;
        this.cbxpayterm.FormattingEnabled = true;
        this.cbxpayterm.Label = (string)null;
        this.cbxpayterm.Location = new System.Drawing.Point(86, 46);
        this.cbxpayterm.Mandatory = false;
        this.cbxpayterm.MaxLength = 50;
        this.cbxpayterm.Name = StringTable.elf(1331093963);
        this.cbxpayterm.ReadOnly = false;
        this.cbxpayterm.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbxpayterm.Size = new System.Drawing.Size(86, 22);
        this.cbxpayterm.TabIndex = 1;
        this.cbxpayterm.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.PaytermSelect);
        this.cbxpayterm.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.PaytermDropDown);
        // 
        // lbldebtorinfo
        // 
        this.lbldebtorinfo.Location = new System.Drawing.Point(7, 25);
        this.lbldebtorinfo.Name = StringTable.elf(1331065929);
        this.lbldebtorinfo.Size = new System.Drawing.Size(73, 14);
        this.lbldebtorinfo.TabIndex = 18;
        this.lbldebtorinfo.Text = StringTable.elf(1331093974);
        this.lbldebtorinfo.UseVisualThemeForForeground = false;
        // 
        // lbltype
        // 
        this.lbltype.Location = new System.Drawing.Point(8, 76);
        this.lbltype.Name = StringTable.elf(1331038783);
        this.lbltype.Size = new System.Drawing.Size(73, 14);
        this.lbltype.TabIndex = 18;
        this.lbltype.Text = StringTable.elf(1331048113);
        this.lbltype.UseVisualThemeForForeground = false;
        // 
        // lblaccount
        // 
        this.lblaccount.Location = new System.Drawing.Point(345, 26);
        this.lblaccount.Name = StringTable.elf(1331066484);
        this.lblaccount.Size = new System.Drawing.Size(73, 14);
        this.lblaccount.TabIndex = 18;
        this.lblaccount.Text = StringTable.elf(1331095408);
        this.lblaccount.UseVisualThemeForForeground = false;
        // 
        // lblpayterm
        // 
        this.lblpayterm.Location = new System.Drawing.Point(7, 50);
        this.lblpayterm.Name = StringTable.elf(1331093989);
        this.lblpayterm.Size = new System.Drawing.Size(73, 14);
        this.lblpayterm.TabIndex = 18;
        this.lblpayterm.Text = StringTable.elf(1331094011);
        this.lblpayterm.UseVisualThemeForForeground = false;
        // 
        // txtdebtorinfo
        // 
        this.txtdebtorinfo.BackColor = System.Drawing.Color.White;
        this.txtdebtorinfo.DataType = teldeVex.FieldDataType.Text;
        this.txtdebtorinfo.FormatString = string.Empty;
        this.txtdebtorinfo.Label = (string)null;
        this.txtdebtorinfo.Location = new System.Drawing.Point(86, 22);
        this.txtdebtorinfo.Mandatory = false;
        this.txtdebtorinfo.MaxLength = 40;
        this.txtdebtorinfo.Name = StringTable.elf(1331093508);
        this.txtdebtorinfo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdebtorinfo.Size = new System.Drawing.Size(188, 20);
        this.txtdebtorinfo.TabIndex = 0;
        // 
        // txtpaytermdesc
        // 
        this.txtpaytermdesc.BackColor = System.Drawing.Color.White;
        this.txtpaytermdesc.DataType = teldeVex.FieldDataType.Text;
        this.txtpaytermdesc.FormatString = string.Empty;
        this.txtpaytermdesc.Label = (string)null;
        this.txtpaytermdesc.Location = new System.Drawing.Point(178, 47);
        this.txtpaytermdesc.Mandatory = false;
        this.txtpaytermdesc.MaxLength = 40;
        this.txtpaytermdesc.Name = StringTable.elf(1331093525);
        this.txtpaytermdesc.ReadOnly = true;
        this.txtpaytermdesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtpaytermdesc.Size = new System.Drawing.Size(138, 20);
        this.txtpaytermdesc.TabIndex = 2;
        this.txtpaytermdesc.TabStop = false;
        // 
        // gbxbilling
        // 
        this.gbxbilling.Controls.Add(this.cbxbillcity);
        this.gbxbilling.Controls.Add(this.lblbillfax);
        this.gbxbilling.Controls.Add(this.lblbillemail);
        this.gbxbilling.Controls.Add(this.lblbillcontact);
        this.gbxbilling.Controls.Add(this.lblbillphone);
        this.gbxbilling.Controls.Add(this.lblbillcountry);
        this.gbxbilling.Controls.Add(this.lblbillstate);
        this.gbxbilling.Controls.Add(this.lblbillcity);
        this.gbxbilling.Controls.Add(this.lblbillpostcode);
        this.gbxbilling.Controls.Add(this.lblbilladdress);
        this.gbxbilling.Controls.Add(this.txtbillemail);
        this.gbxbilling.Controls.Add(this.txtbillcontact);
        this.gbxbilling.Controls.Add(this.txtbillphone);
        this.gbxbilling.Controls.Add(this.txtbillfax);
        this.gbxbilling.Controls.Add(this.txtbillcountry);
        this.gbxbilling.Controls.Add(this.txtbillstate);
        this.gbxbilling.Controls.Add(this.txtbillpostcode);
        this.gbxbilling.Controls.Add(this.txtbilladdress);
        this.gbxbilling.Id = StringTable.elf(1331093540);
        this.gbxbilling.Location = new System.Drawing.Point(8, 61);
        this.gbxbilling.Name = StringTable.elf(1331093593);
        this.gbxbilling.Size = new System.Drawing.Size(326, 271);
        this.gbxbilling.TabIndex = 3;
        this.gbxbilling.Text = StringTable.elf(1331093614);
        this.gbxbilling.UseVisualThemeForForeground = false;
        // 
        // cbxbillcity
        // 
        this.cbxbillcity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbxbillcity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbxbillcity.BackColor = System.Drawing.Color.White;
        this.cbxbillcity.DataType = teldeVex.FieldDataType.Text;
        this.cbxbillcity.FormattingEnabled = true;
        this.cbxbillcity.Label = StringTable.elf(1331093621);
        this.cbxbillcity.Location = new System.Drawing.Point(91, 86);
        this.cbxbillcity.Mandatory = true;
        this.cbxbillcity.MaxLength = 40;
        this.cbxbillcity.Name = StringTable.elf(1331093643);
        this.cbxbillcity.ReadOnly = false;
        this.cbxbillcity.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbxbillcity.Size = new System.Drawing.Size(63, 22);
        this.cbxbillcity.TabIndex = 1;
        this.cbxbillcity.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.BillCitySelect);
        this.cbxbillcity.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.BillCityDropDown);
        // 
        // lblbillfax
        // 
        this.lblbillfax.Location = new System.Drawing.Point(9, 194);
        this.lblbillfax.Name = StringTable.elf(1331043958);
        this.lblbillfax.Size = new System.Drawing.Size(69, 14);
        this.lblbillfax.TabIndex = 18;
        this.lblbillfax.Text = StringTable.elf(1331093655);
        this.lblbillfax.UseVisualThemeForForeground = false;
        // 
        // lblbillemail
        // 
        this.lblbillemail.Location = new System.Drawing.Point(9, 222);
        this.lblbillemail.Name = StringTable.elf(1331043179);
        this.lblbillemail.Size = new System.Drawing.Size(44, 14);
        this.lblbillemail.TabIndex = 18;
        this.lblbillemail.Text = StringTable.elf(1331080252);
        this.lblbillemail.UseVisualThemeForForeground = false;
        // 
        // lblbillcontact
        // 
        this.lblbillcontact.Location = new System.Drawing.Point(9, 247);
        this.lblbillcontact.Name = StringTable.elf(1331048086);
        this.lblbillcontact.Size = new System.Drawing.Size(74, 14);
        this.lblbillcontact.TabIndex = 18;
        this.lblbillcontact.Text = StringTable.elf(1331093673);
        this.lblbillcontact.UseVisualThemeForForeground = false;
        // 
        // lblbillphone
        // 
        this.lblbillphone.Location = new System.Drawing.Point(9, 169);
        this.lblbillphone.Name = StringTable.elf(1331066373);
        this.lblbillphone.Size = new System.Drawing.Size(72, 14);
        this.lblbillphone.TabIndex = 18;
        this.lblbillphone.Text = StringTable.elf(1331093684);
        this.lblbillphone.UseVisualThemeForForeground = false;
        // 
        // lblbillcountry
        // 
        this.lblbillcountry.Location = new System.Drawing.Point(9, 143);
        this.lblbillcountry.Name = StringTable.elf(1331065261);
        this.lblbillcountry.Size = new System.Drawing.Size(65, 14);
        this.lblbillcountry.TabIndex = 18;
        this.lblbillcountry.Text = StringTable.elf(1331080285);
        this.lblbillcountry.UseVisualThemeForForeground = false;
        // 
        // lblbillstate
        // 
        this.lblbillstate.Location = new System.Drawing.Point(9, 117);
        this.lblbillstate.Name = StringTable.elf(1331081085);
        this.lblbillstate.Size = new System.Drawing.Size(76, 14);
        this.lblbillstate.TabIndex = 18;
        this.lblbillstate.Text = StringTable.elf(1331080275);
        this.lblbillstate.UseVisualThemeForForeground = false;
        // 
        // lblbillcity
        // 
        this.lblbillcity.Location = new System.Drawing.Point(9, 89);
        this.lblbillcity.Name = StringTable.elf(1331065992);
        this.lblbillcity.Size = new System.Drawing.Size(50, 14);
        this.lblbillcity.TabIndex = 18;
        this.lblbillcity.Text = StringTable.elf(1331058790);
        this.lblbillcity.UseVisualThemeForForeground = false;
        // 
        // lblbillpostcode
        // 
        this.lblbillpostcode.Location = new System.Drawing.Point(164, 89);
        this.lblbillpostcode.Name = StringTable.elf(1331066361);
        this.lblbillpostcode.Size = new System.Drawing.Size(28, 14);
        this.lblbillpostcode.TabIndex = 18;
        this.lblbillpostcode.Text = StringTable.elf(1331083843);
        this.lblbillpostcode.UseVisualThemeForForeground = false;
        // 
        // lblbilladdress
        // 
        this.lblbilladdress.Location = new System.Drawing.Point(9, 25);
        this.lblbilladdress.Name = StringTable.elf(1331065883);
        this.lblbilladdress.Size = new System.Drawing.Size(44, 14);
        this.lblbilladdress.TabIndex = 18;
        this.lblbilladdress.Text = StringTable.elf(1331080295);
        this.lblbilladdress.UseVisualThemeForForeground = false;
        // 
        // txtbillemail
        // 
        this.txtbillemail.BackColor = System.Drawing.Color.White;
        this.txtbillemail.DataType = teldeVex.FieldDataType.Text;
        this.txtbillemail.FormatString = string.Empty;
        this.txtbillemail.Label = (string)null;
        this.txtbillemail.Location = new System.Drawing.Point(91, 218);
        this.txtbillemail.Mandatory = false;
        this.txtbillemail.MaxLength = 80;
        this.txtbillemail.Name = StringTable.elf(1331093704);
        this.txtbillemail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillemail.Size = new System.Drawing.Size(228, 20);
        this.txtbillemail.TabIndex = 7;
        // 
        // txtbillcontact
        // 
        this.txtbillcontact.BackColor = System.Drawing.Color.White;
        this.txtbillcontact.DataType = teldeVex.FieldDataType.Text;
        this.txtbillcontact.FormatString = string.Empty;
        this.txtbillcontact.Label = (string)null;
        this.txtbillcontact.Location = new System.Drawing.Point(91, 244);
        this.txtbillcontact.Mandatory = false;
        this.txtbillcontact.MaxLength = 40;
        this.txtbillcontact.Name = StringTable.elf(1331093722);
        this.txtbillcontact.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillcontact.Size = new System.Drawing.Size(221, 20);
        this.txtbillcontact.TabIndex = 8;
        // 
        // txtbillphone
        // 
        this.txtbillphone.BackColor = System.Drawing.Color.White;
        this.txtbillphone.DataType = teldeVex.FieldDataType.Text;
        this.txtbillphone.FormatString = string.Empty;
        this.txtbillphone.Label = StringTable.elf(1331093684);
        this.txtbillphone.Location = new System.Drawing.Point(91, 166);
        this.txtbillphone.Mandatory = true;
        this.txtbillphone.MaxLength = 40;
        this.txtbillphone.Name = StringTable.elf(1331093734);
        this.txtbillphone.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillphone.Size = new System.Drawing.Size(181, 20);
        this.txtbillphone.TabIndex = 5;
        // 
        // txtbillfax
        // 
        this.txtbillfax.BackColor = System.Drawing.Color.White;
        this.txtbillfax.DataType = teldeVex.FieldDataType.Text;
        this.txtbillfax.FormatString = string.Empty;
        this.txtbillfax.Label = (string)null;
        this.txtbillfax.Location = new System.Drawing.Point(91, 192);
        this.txtbillfax.Mandatory = false;
        this.txtbillfax.MaxLength = 40;
        this.txtbillfax.Name = StringTable.elf(1331093744);
        this.txtbillfax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillfax.Size = new System.Drawing.Size(182, 20);
        this.txtbillfax.TabIndex = 6;
        // 
        // txtbillcountry
        // 
        this.txtbillcountry.BackColor = System.Drawing.Color.White;
        this.txtbillcountry.DataType = teldeVex.FieldDataType.Text;
        this.txtbillcountry.FormatString = string.Empty;
        this.txtbillcountry.Label = (string)null;
        this.txtbillcountry.Location = new System.Drawing.Point(91, 140);
        this.txtbillcountry.Mandatory = true;
        this.txtbillcountry.MaxLength = 40;
        this.txtbillcountry.Name = StringTable.elf(1331094272);
        this.txtbillcountry.ReadOnly = true;
        this.txtbillcountry.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillcountry.Size = new System.Drawing.Size(139, 20);
        this.txtbillcountry.TabIndex = 4;
        this.txtbillcountry.TabStop = false;
        // 
        // txtbillstate
        // 
        this.txtbillstate.BackColor = System.Drawing.Color.White;
        this.txtbillstate.DataType = teldeVex.FieldDataType.Text;
        this.txtbillstate.FormatString = string.Empty;
        this.txtbillstate.Label = (string)null;
        this.txtbillstate.Location = new System.Drawing.Point(91, 114);
        this.txtbillstate.Mandatory = true;
        this.txtbillstate.MaxLength = 40;
        this.txtbillstate.Name = StringTable.elf(1331094316);
        this.txtbillstate.ReadOnly = true;
        this.txtbillstate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillstate.Size = new System.Drawing.Size(139, 20);
        this.txtbillstate.TabIndex = 3;
        this.txtbillstate.TabStop = false;
        // 
        // txtbillpostcode
        // 
        this.txtbillpostcode.BackColor = System.Drawing.Color.White;
        this.txtbillpostcode.DataType = teldeVex.FieldDataType.Text;
        this.txtbillpostcode.FormatString = string.Empty;
        this.txtbillpostcode.Label = (string)null;
        this.txtbillpostcode.Location = new System.Drawing.Point(198, 86);
        this.txtbillpostcode.Mandatory = true;
        this.txtbillpostcode.MaxLength = 10;
        this.txtbillpostcode.Name = StringTable.elf(1331094334);
        this.txtbillpostcode.ReadOnly = true;
        this.txtbillpostcode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbillpostcode.Size = new System.Drawing.Size(98, 20);
        this.txtbillpostcode.TabIndex = 2;
        this.txtbillpostcode.TabStop = false;
        // 
        // txtbilladdress
        // 
        this.txtbilladdress.BackColor = System.Drawing.Color.White;
        this.txtbilladdress.DataType = teldeVex.FieldDataType.Text;
        this.txtbilladdress.FormatString = string.Empty;
        this.txtbilladdress.Label = StringTable.elf(1331093614);
        this.txtbilladdress.Location = new System.Drawing.Point(91, 22);
        this.txtbilladdress.Mandatory = true;
        this.txtbilladdress.MaxLength = 150;
        this.txtbilladdress.Multiline = true;
        this.txtbilladdress.Name = StringTable.elf(1331094345);
        this.txtbilladdress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtbilladdress.Size = new System.Drawing.Size(221, 58);
        this.txtbilladdress.TabIndex = 0;
        // 
        // gbxdelivery
        // 
        this.gbxdelivery.Controls.Add(this.chksameaddress);
        this.gbxdelivery.Controls.Add(this.cbxdelcity);
        this.gbxdelivery.Controls.Add(this.lbldelcity);
        this.gbxdelivery.Controls.Add(this.lbldelpostcode);
        this.gbxdelivery.Controls.Add(this.lbldelcontact);
        this.gbxdelivery.Controls.Add(this.txtdelpostcode);
        this.gbxdelivery.Controls.Add(this.lbldelfax);
        this.gbxdelivery.Controls.Add(this.lbldelemail);
        this.gbxdelivery.Controls.Add(this.lbldelphone);
        this.gbxdelivery.Controls.Add(this.lbldelcountry);
        this.gbxdelivery.Controls.Add(this.lbldelstate);
        this.gbxdelivery.Controls.Add(this.lbldeladdress);
        this.gbxdelivery.Controls.Add(this.txtdelemail);
        this.gbxdelivery.Controls.Add(this.txtdelcontact);
        this.gbxdelivery.Controls.Add(this.txtdelfax);
        this.gbxdelivery.Controls.Add(this.txtdelphone);
        this.gbxdelivery.Controls.Add(this.txtdelcountry);
        this.gbxdelivery.Controls.Add(this.txtdelstate);
        this.gbxdelivery.Controls.Add(this.txtdeladdress);
        this.gbxdelivery.Id = StringTable.elf(1331094360);
        this.gbxdelivery.Location = new System.Drawing.Point(346, 61);
        this.gbxdelivery.Name = StringTable.elf(1331094413);
        this.gbxdelivery.Size = new System.Drawing.Size(326, 296);
        this.gbxdelivery.TabIndex = 4;
        this.gbxdelivery.Text = StringTable.elf(1331094429);
        this.gbxdelivery.UseVisualThemeForForeground = false;
        // 
        // chksameaddress
        // 
        this.chksameaddress.Id = StringTable.elf(1331094443);
        this.chksameaddress.Location = new System.Drawing.Point(9, 17);
        this.chksameaddress.Name = StringTable.elf(1331094492);
        this.chksameaddress.Size = new System.Drawing.Size(141, 23);
        this.chksameaddress.TabIndex = 0;
        this.chksameaddress.Text = StringTable.elf(1331094483);
        this.chksameaddress.UseVisualThemeForForeground = false;
        this.chksameaddress.CheckedChanged += new System.EventHandler(this.SameAddressChanged);
        // 
        // cbxdelcity
        // 
        this.cbxdelcity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbxdelcity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbxdelcity.BackColor = System.Drawing.Color.White;
        this.cbxdelcity.DataType = teldeVex.FieldDataType.Text;
        this.cbxdelcity.FormattingEnabled = true;
        this.cbxdelcity.Label = StringTable.elf(1331058790);
        this.cbxdelcity.Location = new System.Drawing.Point(87, 110);
        this.cbxdelcity.Mandatory = true;
        this.cbxdelcity.MaxLength = 40;
        this.cbxdelcity.Name = StringTable.elf(1331094518);
        this.cbxdelcity.ReadOnly = false;
        this.cbxdelcity.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbxdelcity.Size = new System.Drawing.Size(63, 22);
        this.cbxdelcity.TabIndex = 2;
        this.cbxdelcity.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.DeliveryCitySelect);
        this.cbxdelcity.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.DeliveryCityDropDown);
        // 
        // lbldelcity
        // 
        this.lbldelcity.Location = new System.Drawing.Point(9, 113);
        this.lbldelcity.Name = StringTable.elf(1331051140);
        this.lbldelcity.Size = new System.Drawing.Size(56, 14);
        this.lbldelcity.TabIndex = 21;
        this.lbldelcity.Text = StringTable.elf(1331058790);
        this.lbldelcity.UseVisualThemeForForeground = false;
        // 
        // lbldelpostcode
        // 
        this.lbldelpostcode.Location = new System.Drawing.Point(162, 113);
        this.lbldelpostcode.Name = StringTable.elf(1331051163);
        this.lbldelpostcode.Size = new System.Drawing.Size(19, 14);
        this.lbldelpostcode.TabIndex = 22;
        this.lbldelpostcode.Text = StringTable.elf(1331083843);
        this.lbldelpostcode.UseVisualThemeForForeground = false;
        // 
        // lbldelcontact
        // 
        this.lbldelcontact.Location = new System.Drawing.Point(9, 270);
        this.lbldelcontact.Name = StringTable.elf(1331066470);
        this.lbldelcontact.Size = new System.Drawing.Size(74, 14);
        this.lbldelcontact.TabIndex = 18;
        this.lbldelcontact.Text = StringTable.elf(1331093673);
        this.lbldelcontact.UseVisualThemeForForeground = false;
        // 
        // txtdelpostcode
        // 
        this.txtdelpostcode.BackColor = System.Drawing.Color.White;
        this.txtdelpostcode.DataType = teldeVex.FieldDataType.Text;
        this.txtdelpostcode.FormatString = string.Empty;
        this.txtdelpostcode.Label = (string)null;
        this.txtdelpostcode.Location = new System.Drawing.Point(191, 110);
        this.txtdelpostcode.Mandatory = true;
        this.txtdelpostcode.MaxLength = 10;
        this.txtdelpostcode.Name = StringTable.elf(1331094045);
        this.txtdelpostcode.ReadOnly = true;
        this.txtdelpostcode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelpostcode.Size = new System.Drawing.Size(98, 20);
        this.txtdelpostcode.TabIndex = 3;
        this.txtdelpostcode.TabStop = false;
        // 
        // lbldelfax
        // 
        this.lbldelfax.Location = new System.Drawing.Point(9, 218);
        this.lbldelfax.Name = StringTable.elf(1331043984);
        this.lbldelfax.Size = new System.Drawing.Size(56, 14);
        this.lbldelfax.TabIndex = 18;
        this.lbldelfax.Text = StringTable.elf(1331093655);
        this.lbldelfax.UseVisualThemeForForeground = false;
        // 
        // lbldelemail
        // 
        this.lbldelemail.Location = new System.Drawing.Point(9, 246);
        this.lbldelemail.Name = StringTable.elf(1331044045);
        this.lbldelemail.Size = new System.Drawing.Size(56, 14);
        this.lbldelemail.TabIndex = 18;
        this.lbldelemail.Text = StringTable.elf(1331080252);
        this.lbldelemail.UseVisualThemeForForeground = false;
        // 
        // lbldelphone
        // 
        this.lbldelphone.Location = new System.Drawing.Point(9, 193);
        this.lbldelphone.Name = StringTable.elf(1331044050);
        this.lbldelphone.Size = new System.Drawing.Size(56, 14);
        this.lbldelphone.TabIndex = 18;
        this.lbldelphone.Text = StringTable.elf(1331093684);
        this.lbldelphone.UseVisualThemeForForeground = false;
        // 
        // lbldelcountry
        // 
        this.lbldelcountry.Location = new System.Drawing.Point(9, 167);
        this.lbldelcountry.Name = StringTable.elf(1331044065);
        this.lbldelcountry.Size = new System.Drawing.Size(56, 14);
        this.lbldelcountry.TabIndex = 18;
        this.lbldelcountry.Text = StringTable.elf(1331080285);
        this.lbldelcountry.UseVisualThemeForForeground = false;
        // 
        // lbldelstate
        // 
        this.lbldelstate.Location = new System.Drawing.Point(9, 141);
        this.lbldelstate.Name = StringTable.elf(1331046780);
        this.lbldelstate.Size = new System.Drawing.Size(56, 14);
        this.lbldelstate.TabIndex = 18;
        this.lbldelstate.Text = StringTable.elf(1331080275);
        this.lbldelstate.UseVisualThemeForForeground = false;
        // 
        // lbldeladdress
        // 
        this.lbldeladdress.Location = new System.Drawing.Point(9, 49);
        this.lbldeladdress.Name = StringTable.elf(1331048033);
        this.lbldeladdress.Size = new System.Drawing.Size(56, 14);
        this.lbldeladdress.TabIndex = 18;
        this.lbldeladdress.Text = StringTable.elf(1331080295);
        this.lbldeladdress.UseVisualThemeForForeground = false;
        // 
        // txtdelemail
        // 
        this.txtdelemail.BackColor = System.Drawing.Color.White;
        this.txtdelemail.DataType = teldeVex.FieldDataType.Text;
        this.txtdelemail.FormatString = string.Empty;
        this.txtdelemail.Label = (string)null;
        this.txtdelemail.Location = new System.Drawing.Point(87, 242);
        this.txtdelemail.Mandatory = false;
        this.txtdelemail.MaxLength = 80;
        this.txtdelemail.Name = StringTable.elf(1331094063);
        this.txtdelemail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelemail.Size = new System.Drawing.Size(231, 20);
        this.txtdelemail.TabIndex = 8;
        // 
        // txtdelcontact
        // 
        this.txtdelcontact.BackColor = System.Drawing.Color.White;
        this.txtdelcontact.DataType = teldeVex.FieldDataType.Text;
        this.txtdelcontact.FormatString = string.Empty;
        this.txtdelcontact.Label = (string)null;
        this.txtdelcontact.Location = new System.Drawing.Point(87, 268);
        this.txtdelcontact.Mandatory = false;
        this.txtdelcontact.MaxLength = 40;
        this.txtdelcontact.Name = StringTable.elf(1331094072);
        this.txtdelcontact.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelcontact.Size = new System.Drawing.Size(221, 20);
        this.txtdelcontact.TabIndex = 9;
        // 
        // txtdelfax
        // 
        this.txtdelfax.BackColor = System.Drawing.Color.White;
        this.txtdelfax.DataType = teldeVex.FieldDataType.Text;
        this.txtdelfax.FormatString = string.Empty;
        this.txtdelfax.Label = (string)null;
        this.txtdelfax.Location = new System.Drawing.Point(87, 216);
        this.txtdelfax.Mandatory = false;
        this.txtdelfax.MaxLength = 40;
        this.txtdelfax.Name = StringTable.elf(1331094087);
        this.txtdelfax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelfax.Size = new System.Drawing.Size(221, 20);
        this.txtdelfax.TabIndex = 7;
        // 
        // txtdelphone
        // 
        this.txtdelphone.BackColor = System.Drawing.Color.White;
        this.txtdelphone.DataType = teldeVex.FieldDataType.Text;
        this.txtdelphone.FormatString = string.Empty;
        this.txtdelphone.Label = StringTable.elf(1331093684);
        this.txtdelphone.Location = new System.Drawing.Point(87, 190);
        this.txtdelphone.Mandatory = true;
        this.txtdelphone.MaxLength = 40;
        this.txtdelphone.Name = StringTable.elf(1331094102);
        this.txtdelphone.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelphone.Size = new System.Drawing.Size(221, 20);
        this.txtdelphone.TabIndex = 6;
        // 
        // txtdelcountry
        // 
        this.txtdelcountry.BackColor = System.Drawing.Color.White;
        this.txtdelcountry.DataType = teldeVex.FieldDataType.Text;
        this.txtdelcountry.FormatString = string.Empty;
        this.txtdelcountry.Label = (string)null;
        this.txtdelcountry.Location = new System.Drawing.Point(87, 164);
        this.txtdelcountry.Mandatory = true;
        this.txtdelcountry.MaxLength = 40;
        this.txtdelcountry.Name = StringTable.elf(1331094115);
        this.txtdelcountry.ReadOnly = true;
        this.txtdelcountry.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelcountry.Size = new System.Drawing.Size(138, 20);
        this.txtdelcountry.TabIndex = 5;
        this.txtdelcountry.TabStop = false;
        // 
        // txtdelstate
        // 
        this.txtdelstate.BackColor = System.Drawing.Color.White;
        this.txtdelstate.DataType = teldeVex.FieldDataType.Text;
        this.txtdelstate.FormatString = string.Empty;
        this.txtdelstate.Label = (string)null;
        this.txtdelstate.Location = new System.Drawing.Point(87, 138);
        this.txtdelstate.Mandatory = true;
        this.txtdelstate.MaxLength = 40;
        this.txtdelstate.Name = StringTable.elf(1331094158);
        this.txtdelstate.ReadOnly = true;
        this.txtdelstate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdelstate.Size = new System.Drawing.Size(138, 20);
        this.txtdelstate.TabIndex = 4;
        this.txtdelstate.TabStop = false;
        // 
        // txtdeladdress
        // 
        this.txtdeladdress.BackColor = System.Drawing.Color.White;
        this.txtdeladdress.DataType = teldeVex.FieldDataType.Text;
        this.txtdeladdress.FormatString = string.Empty;
        this.txtdeladdress.Label = StringTable.elf(1331080295);
        this.txtdeladdress.Location = new System.Drawing.Point(87, 46);
        this.txtdeladdress.Mandatory = true;
        this.txtdeladdress.MaxLength = 150;
        this.txtdeladdress.Multiline = true;
        this.txtdeladdress.Name = StringTable.elf(1331094171);
        this.txtdeladdress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtdeladdress.Size = new System.Drawing.Size(221, 58);
        this.txtdeladdress.TabIndex = 1;
        // 
        // lblcode
        // 
        this.lblcode.Location = new System.Drawing.Point(10, 10);
        this.lblcode.Name = StringTable.elf(1331038730);
        this.lblcode.Size = new System.Drawing.Size(76, 14);
        this.lblcode.TabIndex = 25;
        this.lblcode.Text = StringTable.elf(1331094181);
        this.lblcode.UseVisualThemeForForeground = false;
        // 
        // lblrefno
        // 
        this.lblrefno.Location = new System.Drawing.Point(407, 36);
        this.lblrefno.Name = StringTable.elf(1331048005);
        this.lblrefno.Size = new System.Drawing.Size(65, 14);
        this.lblrefno.TabIndex = 25;
        this.lblrefno.Text = StringTable.elf(1331094193);
        this.lblrefno.UseVisualThemeForForeground = false;
        // 
        // lblname
        // 
        this.lblname.Location = new System.Drawing.Point(10, 36);
        this.lblname.Name = StringTable.elf(1331046184);
        this.lblname.Size = new System.Drawing.Size(76, 14);
        this.lblname.TabIndex = 25;
        this.lblname.Text = StringTable.elf(1331061021);
        this.lblname.UseVisualThemeForForeground = false;
        // 
        // txtcode
        // 
        this.txtcode.BackColor = System.Drawing.Color.White;
        this.txtcode.DataType = teldeVex.FieldDataType.Text;
        this.txtcode.FormatString = string.Empty;
        this.txtcode.Label = StringTable.elf(1331094181);
        this.txtcode.Location = new System.Drawing.Point(94, 7);
        this.txtcode.Mandatory = true;
        this.txtcode.MaxLength = 30;
        this.txtcode.Name = StringTable.elf(1331094210);
        this.txtcode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtcode.Size = new System.Drawing.Size(100, 20);
        this.txtcode.TabIndex = 0;
        // 
        // txtrefno
        // 
        this.txtrefno.BackColor = System.Drawing.Color.White;
        this.txtrefno.DataType = teldeVex.FieldDataType.Text;
        this.txtrefno.FormatString = string.Empty;
        this.txtrefno.Label = StringTable.elf(1331094181);
        this.txtrefno.Location = new System.Drawing.Point(477, 33);
        this.txtrefno.Mandatory = false;
        this.txtrefno.MaxLength = 30;
        this.txtrefno.Name = StringTable.elf(1331094252);
        this.txtrefno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtrefno.Size = new System.Drawing.Size(191, 20);
        this.txtrefno.TabIndex = 2;
        // 
        // txtname
        // 
        this.txtname.BackColor = System.Drawing.Color.White;
        this.txtname.DataType = teldeVex.FieldDataType.Text;
        this.txtname.FormatString = string.Empty;
        this.txtname.Label = StringTable.elf(1331061021);
        this.txtname.Location = new System.Drawing.Point(94, 33);
        this.txtname.Mandatory = true;
        this.txtname.MaxLength = 50;
        this.txtname.Name = StringTable.elf(1331037808);
        this.txtname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtname.Size = new System.Drawing.Size(308, 20);
        this.txtname.TabIndex = 1;
        // 
        // tblist
        // 
        this.tblist.ActiveControl = null;
        this.tblist.Controls.Add(this.listview);
        this.tblist.KeyTip = null;
        this.tblist.Name = StringTable.elf(1331060803);
        this.tblist.Size = new System.Drawing.Size(686, 468);
        this.tblist.TabIndex = 0;
        this.tblist.Text = StringTable.elf(1331094267);
        // 
        // listview
        // 
        this.listview.BackColor = System.Drawing.Color.Transparent;
        this.listview.ColTypes = null;
        this.listview.Columns = null;
        this.listview.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listview.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listview.Location = new System.Drawing.Point(0, 0);
        this.listview.LocTitles = null;
        this.listview.Name = StringTable.elf(1331060816);
        this.listview.ShowContextMenu = false;
        this.listview.Size = new System.Drawing.Size(686, 468);
        this.listview.TabIndex = 17;
        this.listview.Titles = null;
        // 
        // tbother
        // 
        this.tbother.ActiveControl = null;
        this.tbother.Controls.Add(this.txtremark);
        this.tbother.KeyTip = null;
        this.tbother.Name = StringTable.elf(1331060838);
        this.tbother.Size = new System.Drawing.Size(686, 468);
        this.tbother.TabIndex = 2;
        this.tbother.Text = StringTable.elf(1331060855);
        // 
        // txtremark
        // 
        this.txtremark.BackColor = System.Drawing.Color.White;
        this.txtremark.DataType = teldeVex.FieldDataType.Text;
        this.txtremark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtremark.FormatString = string.Empty;
        this.txtremark.Label = (string)null;
        this.txtremark.Location = new System.Drawing.Point(0, 0);
        this.txtremark.Mandatory = false;
        this.txtremark.MaxLength = 500;
        this.txtremark.Multiline = true;
        this.txtremark.Name = StringTable.elf(1331060875);
        this.txtremark.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtremark.Size = new System.Drawing.Size(686, 468);
        this.txtremark.TabIndex = 17;
        // 
        // CustomerEntryForm
        // 
        this.ClientSize = new System.Drawing.Size(699, 557);
        this.Controls.Add(this.tabmain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331096843);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331094267);
        this.Load += new System.EventHandler(this.CustomerEntryForm_Load);
        this.Controls.SetChildIndex(this.tabmain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tbmain.ResumeLayout(false);
        this.tbmain.PerformLayout();
        this.gbxdebtor.ResumeLayout(false);
        this.gbxdebtor.PerformLayout();
        this.gbxbilling.ResumeLayout(false);
        this.gbxbilling.PerformLayout();
        this.gbxdelivery.ResumeLayout(false);
        this.gbxdelivery.PerformLayout();
        this.tblist.ResumeLayout(false);
        this.tbother.ResumeLayout(false);
        this.tbother.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private void CustomerEntryForm_Load(object p, EventArgs x)
    {
        // Titles, Columns and ColSeq are assigned before listview.Init; the second Init argument
        // ends with the current compid.
        listview.Titles = StringTable.elf(1331096853);
        listview.Columns = StringTable.elf(1331096974);
        listview.ColSeq = StringTable.elf(1331097045);
        listview.Init(StringTable.elf(1331095101), StringTable.elf(1331049501) + garreLix.UserProfile.compid, StringTable.elf(1331044124));

        // focusctrl is assigned before New() runs. SelectFirstTab then shows tblist, the grid
        // page, because it is first in the AddRange order.
        focusctrl = txtcode;
        New();
        tabmain.SelectFirstTab();
    }

    #region 窗体事件

    /// <summary>
    /// 下拉选择事件
    /// </summary>
    private void BillCityDropDown(object p)
    {
        // ShowList returning null leaves every field untouched; otherwise only row 0 is used, and
        // the three read-only boxes get ResetColor after their text changes.
        System.Data.DataRow[] tmpRows = City.ShowList(cbxbillcity);
        if (tmpRows != null)
        {
            cbxbillcity.Text = tmpRows[0][StringTable.elf(1331077664)].ToString();
            txtbillstate.Text = tmpRows[0][StringTable.elf(1331078415)].ToString();
            txtbillpostcode.Text = tmpRows[0][StringTable.elf(1331083995)].ToString();
            txtbillcountry.Text = tmpRows[0][StringTable.elf(1331077686)].ToString();
            txtbillstate.ResetColor();
            txtbillpostcode.ResetColor();
            txtbillcountry.ResetColor();
        }
    }

    /// <summary>
    /// 下拉选择事件
    /// </summary>
    private void DeliveryCityDropDown(object p)
    {
        // Mirrors the billing handler for the delivery boxes, using the same four columns.
        System.Data.DataRow[] tmpRows = City.ShowList(cbxdelcity);
        if (tmpRows != null)
        {
            txtdelpostcode.Text = tmpRows[0][StringTable.elf(1331083995)].ToString();
            txtdelstate.Text = tmpRows[0][StringTable.elf(1331078415)].ToString();
            cbxdelcity.Text = tmpRows[0][StringTable.elf(1331077664)].ToString();
            txtdelcountry.Text = tmpRows[0][StringTable.elf(1331077686)].ToString();
            txtdelstate.ResetColor();
            txtdelpostcode.ResetColor();
            txtdelcountry.ResetColor();
        }
    }

    /// <summary>
    /// 下拉选择事件
    /// </summary>
    private void PaytermDropDown(object p)
    {
        // Unlike the city handlers, this calls no ResetColor; the id column goes into the hidden
        // lblpaytermid.
        System.Data.DataRow[] tmpRows = Payterm.ShowList(cbxpayterm);
        if (tmpRows != null)
        {
            cbxpayterm.Text = tmpRows[0][StringTable.elf(1331071988)].ToString();
            lblpaytermid.Text = tmpRows[0][StringTable.elf(1331071962)].ToString();
            txtpaytermdesc.Text = tmpRows[0][StringTable.elf(1331100829)].ToString();
        }
    }

    /// <summary>
    /// 输入框内ENTER事件
    /// </summary>
    private void BillCitySelect()
    {
        // Blank text is ignored, so Enter on an empty box does nothing.
        if (cbxbillcity.Text != string.Empty)
        {
            // Single quotes are doubled before the text is placed between two fixed SQL fragments,
            // for example A'B becomes A''B.
            DataRow Row = garreLix.SQLQuery.GetRow(StringTable.elf(1331096601) + cbxbillcity.Text.Replace("'", "''") + StringTable.elf(1331049907), null);
            if (Row != null)
            {
                cbxbillcity.Text = Row[StringTable.elf(1331077664)].ToString();
                txtbillstate.Text = Row[StringTable.elf(1331078415)].ToString();
                txtbillpostcode.Text = Row[StringTable.elf(1331083995)].ToString();
                txtbillcountry.Text = Row[StringTable.elf(1331077686)].ToString();
                txtbillstate.ResetColor();
                txtbillpostcode.ResetColor();
                txtbillcountry.ResetColor();
            }
            else
            {
                // With no matching row, a warning appears and the city text is cleared. State,
                // postcode and country keep their previous values.
                garreLix.Msg.Warning(StringTable.elf(1331077782));
                cbxbillcity.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 输入框内ENTER事件
    /// </summary>
    private void DeliveryCitySelect()
    {
        if (cbxdelcity.Text != string.Empty)
        {
            // Same lookup and clearing rule as BillCitySelect, applied to the delivery fields.
            DataRow Row = garreLix.SQLQuery.GetRow(StringTable.elf(1331096601) + cbxdelcity.Text.Replace("'", "''") + StringTable.elf(1331049907), null);
            if (Row != null)
            {
                txtdelpostcode.Text = Row[StringTable.elf(1331083995)].ToString();
                txtdelstate.Text = Row[StringTable.elf(1331078415)].ToString();
                cbxdelcity.Text = Row[StringTable.elf(1331077664)].ToString();
                txtdelcountry.Text = Row[StringTable.elf(1331077686)].ToString();
                txtdelstate.ResetColor();
                txtdelpostcode.ResetColor();
                txtdelcountry.ResetColor();
            }
            else
            {
                garreLix.Msg.Warning(StringTable.elf(1331077782));
                cbxdelcity.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 输入框内ENTER事件
    /// </summary>
    private void PaytermSelect()
    {
        if (cbxpayterm.Text != string.Empty)
        {
            // Read() returning false means no match. The id is read as Int32 and stored as text,
            // the same form the dropdown path leaves in lblpaytermid.
            garreLix.SQLQuery sq = new garreLix.SQLQuery(StringTable.elf(1331096683) + cbxpayterm.Text.Replace("'", "''") + StringTable.elf(1331049907), true);
            if (sq.Read())
            {
                cbxpayterm.Text = sq.GetString(StringTable.elf(1331071988));
                txtpaytermdesc.Text = sq.GetString(StringTable.elf(1331100829));
                lblpaytermid.Text = sq.GetInt32(StringTable.elf(1331071962)).ToString();
            }
            else
            {
                garreLix.Msg.Warning(StringTable.elf(1331096763));
                cbxpayterm.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 下拉选择事件
    /// </summary>
    private void AccountDropDown(object p)
    {
        // cbxaccount is ReadOnly, so this picker is the only way to change the account here; a
        // null Point? and an empty string fill the remaining arguments.
        System.Data.DataRow[] tmpRows = garreLix.Account.ShowList(cbxaccount, default(Point?), string.Empty);
        if (tmpRows != null)
        {
            cbxaccount.Text = tmpRows[0][StringTable.elf(1331049168)].ToString();
            lblaccountid.Text = tmpRows[0][StringTable.elf(1331049737)].ToString();
        }
    }
    #endregion

    public void AfterNew()
    {
        int docno = 0;
        // For an auto-numbered document type, NewID returns the formatted code and writes the
        // running number into docno by ref. That number is stored in curtab and the code box is
        // locked. Otherwise the number is 0 and the user types the code.
        if (garreLix.Document.IsAuto(StringTable.elf(1331094267)))
        {
            txtcode.Text = garreLix.Document.NewID(StringTable.elf(1331094267), ref docno, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), docno);
            txtcode.ReadOnly = true;
        }
        else
        {
            txtcode.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }

        // Index 0 is the first of the three items added to cbxtype, so every new record starts
        // with that type.
        cbxtype.SelectedIndex = 0;

        // Preloads the default debtor account named in the current account settings. With zero
        // rows, the account fields keep what they held.
        SQLQuery sq = new SQLQuery(false);
        sq.Execute(StringTable.elf(1331096811) + QueryCache.CurrentAccountSettings.debtorac, null);
        if (sq.Count > 0)
        {
            cbxaccount.Text = sq.GetString(StringTable.elf(1331049168));
            lblaccountid.Text = sq.GetInt32(StringTable.elf(1331049737)).ToString();
        }
    }

    /// <summary>
    /// 保存选项后的验证是否通过
    /// 此方法提供用户进行保存选项后检验并作相关操作安排
    /// </summary>
    public bool AfterValidata()
    {
        // Only when iMode is 0 does this take a new number from NewID and write it into curtab,
        // replacing txtcode when the two differ.
        if (this.iMode == 0)
        {
            int i = 0;
            string tmpString = string.Empty;
            if (garreLix.Document.IsAuto(StringTable.elf(1331094267)))
            {
                tmpString = garreLix.Document.NewID(StringTable.elf(1331094267), ref i, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), i);
                if (txtcode.Text != tmpString)
                {
                    txtcode.Text = tmpString;
                }
            }
        }
        // Always returns true, so this check never reports a failure.
        return true;
    }

    public void Print()
    {
        // Delegates entirely to ReportPrinter and passes nothing from this form.
        ReportPrinter.PrintCustomerReport();
    }

    private void SameAddressChanged(object p, EventArgs x)
    {
        // The copy happens once at the moment of checking; later edits to billing fields are not
        // mirrored to delivery.
        if (chksameaddress.Checked == true)
        {
            txtdeladdress.Text = txtbilladdress.Text;
            cbxdelcity.Text = cbxbillcity.Text;
            txtdelstate.Text = txtbillstate.Text;
            txtdelcountry.Text = txtbillcountry.Text;
            txtdelphone.Text = txtbillphone.Text;
            txtdelfax.Text = txtbillfax.Text;
            txtdelemail.Text = txtbillemail.Text;
            txtdelcontact.Text = txtbillcontact.Text;
            txtdelpostcode.Text = txtbillpostcode.Text;
        }
        else
        {
            // Unchecking clears all nine delivery fields, including any typed after the copy.
            txtdeladdress.Text = string.Empty;
            cbxdelcity.Text = string.Empty;
            txtdelstate.Text = string.Empty;
            txtdelcountry.Text = string.Empty;
            txtdelphone.Text = string.Empty;
            txtdelfax.Text = string.Empty;
            txtdelemail.Text = string.Empty;
            txtdelcontact.Text = string.Empty;
            txtdelpostcode.Text = string.Empty;
        }
    }
}
