partial class EmailTemplateForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    
    private Elegant.Ui.Label uiLabel1;
    private teldeVex.VALRARIXTextBox txtsubject;
    private Elegant.Ui.GroupBox grouplist;
    private Elegant.Ui.GroupBox gcontent;
    private Elegant.Ui.Button btnsave;
    private Elegant.Ui.Button btnclose;
    private Elegant.Ui.RadioButton ragusername;
    private Elegant.Ui.RadioButton ragpersongroup;
    private teldeVex.VALRARIXComboBox cbopgname;
    private teldeVex.VALRARIXComboBox cboreportname;
    private teldeVex.VALRARIXComboBox cboemail;
    private Elegant.Ui.Label uiLabel2;
    private Elegant.Ui.Label uiLabel3;
    private Elegant.Ui.Label uiLabel4;
    private Elegant.Ui.Label uiLabel5;
    private Elegant.Ui.Label uiLabel6;
    private teldeVex.VALRARIXTextBox txtmsgbody;
    private teldeVex.VALRARIXTextBox txtsendtoid;
    private Elegant.Ui.Label lbletname;
    private Elegant.Ui.Button btnDelete;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private teldeVex.VALRARIXTextBox txtetname;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private teldeVex.VALRARIXLabel lbltype;
    private teldeVex.VALRARIXLabel lblreportid;
    private teldeVex.VALRARIXLabel lbldocuserid;
    private teldeVex.VALRARIXLabel lblcgid;
    public teldeVex.TALRIDEXView listTemplates;
    public teldeVex.VALRARIXLabel lblTemplateId;
    private teldeVex.VALRARIXComboBox cboinsertpredefined;
    private Elegant.Ui.Label uiLabel8;
    private Elegant.Ui.Button btnadd;
    private teldeVex.VALRARIXLabel lblmailagentid;
    private Elegant.Ui.Button btnedit;
    private System.Windows.Forms.ColumnHeader columnHeader4;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.uiLabel1 = new Elegant.Ui.Label();
        this.grouplist = new Elegant.Ui.GroupBox();
        this.listTemplates = new teldeVex.TALRIDEXView(this.components);
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.btnDelete = new Elegant.Ui.Button();
        this.gcontent = new Elegant.Ui.GroupBox();
        this.lblTemplateId = new teldeVex.VALRARIXLabel();
        this.lblmailagentid = new teldeVex.VALRARIXLabel();
        this.lblcgid = new teldeVex.VALRARIXLabel();
        this.lbldocuserid = new teldeVex.VALRARIXLabel();
        this.lblreportid = new teldeVex.VALRARIXLabel();
        this.lbltype = new teldeVex.VALRARIXLabel();
        this.btnsave = new Elegant.Ui.Button();
        this.btnclose = new Elegant.Ui.Button();
        this.btnadd = new Elegant.Ui.Button();
        this.btnedit = new Elegant.Ui.Button();
        this.ragpersongroup = new Elegant.Ui.RadioButton();
        this.ragusername = new Elegant.Ui.RadioButton();
        this.cboinsertpredefined = new teldeVex.VALRARIXComboBox();
        this.cbopgname = new teldeVex.VALRARIXComboBox();
        this.cboemail = new teldeVex.VALRARIXComboBox();
        this.cboreportname = new teldeVex.VALRARIXComboBox();
        this.lbletname = new Elegant.Ui.Label();
        this.uiLabel2 = new Elegant.Ui.Label();
        this.uiLabel3 = new Elegant.Ui.Label();
        this.uiLabel4 = new Elegant.Ui.Label();
        this.uiLabel5 = new Elegant.Ui.Label();
        this.uiLabel8 = new Elegant.Ui.Label();
        this.uiLabel6 = new Elegant.Ui.Label();
        this.txtmsgbody = new teldeVex.VALRARIXTextBox();
        this.txtetname = new teldeVex.VALRARIXTextBox();
        this.txtsendtoid = new teldeVex.VALRARIXTextBox();
        this.txtsubject = new teldeVex.VALRARIXTextBox();
        this.grouplist.SuspendLayout();
        this.gcontent.SuspendLayout();
        this.SuspendLayout();
        // 
        // uiLabel1
        // 
        this.uiLabel1.Location = new System.Drawing.Point(9, 24);
        this.uiLabel1.Name = "uiLabel1";
        this.uiLabel1.Size = new System.Drawing.Size(75, 14);
        this.uiLabel1.TabIndex = 1;
        this.uiLabel1.Text = "Template Name";
        this.uiLabel1.UseVisualThemeForForeground = false;
        // 
        // grouplist
        // 
        this.grouplist.Controls.Add(this.listTemplates);
        this.grouplist.Id = "31264661-0855-4308-9be0-e3735d362598";
        this.grouplist.Location = new System.Drawing.Point(8, 7);
        this.grouplist.Name = "grouplist";
        this.grouplist.Size = new System.Drawing.Size(189, 469);
        this.grouplist.TabIndex = 1;
        this.grouplist.Text = "Template List";
        this.grouplist.UseVisualThemeForForeground = false;
        // 
        // listTemplates
        // 
        this.listTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader2,
        this.columnHeader4,
        this.columnHeader3});
        this.listTemplates.FullRowSelect = true;
        this.listTemplates.GridLines = true;
        this.listTemplates.HideSelection = false;
        this.listTemplates.Location = new System.Drawing.Point(10, 20);
        this.listTemplates.Name = "listTemplates";
        this.listTemplates.Size = new System.Drawing.Size(169, 438);
        this.listTemplates.TabIndex = 0;
        this.listTemplates.UseCompatibleStateImageBehavior = false;
        this.listTemplates.View = System.Windows.Forms.View.Details;
        this.listTemplates.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listTemplates_ItemSelectionChanged);
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Template Name";
        this.columnHeader2.Width = 150;
        // 
        // columnHeader4
        // 
        this.columnHeader4.DisplayIndex = 2;
        this.columnHeader4.Text = "Notification Agent";
        this.columnHeader4.Width = 0;
        // 
        // columnHeader3
        // 
        this.columnHeader3.DisplayIndex = 1;
        this.columnHeader3.Text = "ID";
        this.columnHeader3.Width = 0;
        // 
        // btnDelete
        // 
        this.btnDelete.Id = "1f4922be-b20b-42fe-a36c-b355427ddb51";
        this.btnDelete.Location = new System.Drawing.Point(397, 379);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(60, 27);
        this.btnDelete.TabIndex = 1;
        this.btnDelete.TabStop = false;
        this.btnDelete.Text = "Delete";
        this.btnDelete.Visible = false;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // gcontent
        // 
        this.gcontent.Controls.Add(this.lblTemplateId);
        this.gcontent.Controls.Add(this.lblmailagentid);
        this.gcontent.Controls.Add(this.btnDelete);
        this.gcontent.Controls.Add(this.lblcgid);
        this.gcontent.Controls.Add(this.lbldocuserid);
        this.gcontent.Controls.Add(this.lblreportid);
        this.gcontent.Controls.Add(this.lbltype);
        this.gcontent.Controls.Add(this.btnsave);
        this.gcontent.Controls.Add(this.btnclose);
        this.gcontent.Controls.Add(this.btnadd);
        this.gcontent.Controls.Add(this.btnedit);
        this.gcontent.Controls.Add(this.ragpersongroup);
        this.gcontent.Controls.Add(this.ragusername);
        this.gcontent.Controls.Add(this.cboinsertpredefined);
        this.gcontent.Controls.Add(this.cbopgname);
        this.gcontent.Controls.Add(this.cboemail);
        this.gcontent.Controls.Add(this.cboreportname);
        this.gcontent.Controls.Add(this.lbletname);
        this.gcontent.Controls.Add(this.uiLabel2);
        this.gcontent.Controls.Add(this.uiLabel3);
        this.gcontent.Controls.Add(this.uiLabel4);
        this.gcontent.Controls.Add(this.uiLabel5);
        this.gcontent.Controls.Add(this.uiLabel8);
        this.gcontent.Controls.Add(this.uiLabel6);
        this.gcontent.Controls.Add(this.txtmsgbody);
        this.gcontent.Controls.Add(this.uiLabel1);
        this.gcontent.Controls.Add(this.txtetname);
        this.gcontent.Controls.Add(this.txtsendtoid);
        this.gcontent.Controls.Add(this.txtsubject);
        this.gcontent.Id = "38a6031c-0c5c-49ab-a60e-719285815302";
        this.gcontent.Location = new System.Drawing.Point(205, 7);
        this.gcontent.Name = "gcontent";
        this.gcontent.Size = new System.Drawing.Size(515, 469);
        this.gcontent.TabIndex = 2;
        this.gcontent.Text = "Content";
        this.gcontent.UseVisualThemeForForeground = false;
        // 
        // lblTemplateId
        // 
        this.lblTemplateId.AutoSize = true;
        this.lblTemplateId.Location = new System.Drawing.Point(371, 348);
        this.lblTemplateId.Name = "lblTemplateId";
        this.lblTemplateId.Size = new System.Drawing.Size(23, 14);
        this.lblTemplateId.TabIndex = 4;
        this.lblTemplateId.Text = "Id: ";
        this.lblTemplateId.Visible = false;
        // 
        // lblmailagentid
        // 
        this.lblmailagentid.AutoSize = true;
        this.lblmailagentid.Location = new System.Drawing.Point(450, 79);
        this.lblmailagentid.Name = "lblmailagentid";
        this.lblmailagentid.Size = new System.Drawing.Size(53, 14);
        this.lblmailagentid.TabIndex = 4;
        this.lblmailagentid.Text = "mailagent";
        this.lblmailagentid.Visible = false;
        // 
        // lblcgid
        // 
        this.lblcgid.AutoSize = true;
        this.lblcgid.Location = new System.Drawing.Point(398, 48);
        this.lblcgid.Name = "lblcgid";
        this.lblcgid.Size = new System.Drawing.Size(27, 14);
        this.lblcgid.TabIndex = 4;
        this.lblcgid.Text = "cgid";
        this.lblcgid.Visible = false;
        // 
        // lbldocuserid
        // 
        this.lbldocuserid.AutoSize = true;
        this.lbldocuserid.Location = new System.Drawing.Point(464, 374);
        this.lbldocuserid.Name = "lbldocuserid";
        this.lbldocuserid.Size = new System.Drawing.Size(27, 14);
        this.lbldocuserid.TabIndex = 4;
        this.lbldocuserid.Text = "rpID";
        this.lbldocuserid.Visible = false;
        // 
        // lblreportid
        // 
        this.lblreportid.AutoSize = true;
        this.lblreportid.Location = new System.Drawing.Point(464, 349);
        this.lblreportid.Name = "lblreportid";
        this.lblreportid.Size = new System.Drawing.Size(44, 14);
        this.lblreportid.TabIndex = 4;
        this.lblreportid.Text = "esusr_id";
        this.lblreportid.Visible = false;
        // 
        // lbltype
        // 
        this.lbltype.AutoSize = true;
        this.lbltype.Location = new System.Drawing.Point(398, 348);
        this.lbltype.Name = "lbltype";
        this.lbltype.Size = new System.Drawing.Size(52, 14);
        this.lbltype.TabIndex = 4;
        this.lbltype.Text = "Send Type";
        this.lbltype.Visible = false;
        // 
        // btnsave
        // 
        this.btnsave.Id = "4b9e001a-dcee-4635-8dd2-758bd7d9fd28";
        this.btnsave.Location = new System.Drawing.Point(399, 434);
        this.btnsave.Name = "btnsave";
        this.btnsave.Size = new System.Drawing.Size(53, 27);
        this.btnsave.TabIndex = 9;
        this.btnsave.Text = "Insert";
        this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
        // 
        // btnclose
        // 
        this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnclose.Id = "ac4c8350-a22d-4664-8fab-c04d199e97df";
        this.btnclose.Location = new System.Drawing.Point(458, 434);
        this.btnclose.Name = "btnclose";
        this.btnclose.Size = new System.Drawing.Size(50, 27);
        this.btnclose.TabIndex = 10;
        this.btnclose.Text = "Close";
        this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
        // 
        // btnadd
        // 
        this.btnadd.Id = "a35293b4-362e-4e04-8db7-57b185deeb66";
        this.btnadd.Location = new System.Drawing.Point(281, 73);
        this.btnadd.Name = "btnadd";
        this.btnadd.Size = new System.Drawing.Size(50, 27);
        this.btnadd.TabIndex = 3;
        this.btnadd.Text = "test";
        this.btnadd.Visible = false;
        this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
        // 
        // btnedit
        // 
        this.btnedit.Id = "b83c9004-edbe-4cab-b203-d4162b0fc864";
        this.btnedit.Location = new System.Drawing.Point(311, 434);
        this.btnedit.Name = "btnedit";
        this.btnedit.Size = new System.Drawing.Size(82, 27);
        this.btnedit.TabIndex = 8;
        this.btnedit.Text = "Email Preview";
        this.btnedit.Click += new System.EventHandler(this.toolStripButton1_Click);
        // 
        // ragpersongroup
        // 
        this.ragpersongroup.Id = "5d1167c1-1e37-44ec-9872-6ef80e7dcba0";
        this.ragpersongroup.Location = new System.Drawing.Point(175, 373);
        this.ragpersongroup.Name = "ragpersongroup";
        this.ragpersongroup.RadioGroupName = "email";
        this.ragpersongroup.Size = new System.Drawing.Size(97, 25);
        this.ragpersongroup.TabIndex = 6;
        this.ragpersongroup.Text = "Personal Group";
        this.ragpersongroup.UseVisualThemeForForeground = false;
        this.ragpersongroup.CheckedChanged += new System.EventHandler(this.ragpersongroup_CheckedChanged);
        // 
        // ragusername
        // 
        this.ragusername.Checked = true;
        this.ragusername.Id = "506b9b80-65ec-447a-8baa-3a4ad9dd52cb";
        this.ragusername.Location = new System.Drawing.Point(89, 373);
        this.ragusername.Name = "ragusername";
        this.ragusername.RadioGroupName = "email";
        this.ragusername.Size = new System.Drawing.Size(79, 25);
        this.ragusername.TabIndex = 5;
        this.ragusername.Text = "Send to User";
        this.ragusername.UseVisualThemeForForeground = false;
        this.ragusername.CheckedChanged += new System.EventHandler(this.ragusername_CheckedChanged);
        // 
        // cboinsertpredefined
        // 
        this.cboinsertpredefined.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboinsertpredefined.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboinsertpredefined.BackColor = System.Drawing.Color.White;
        this.cboinsertpredefined.DataType = teldeVex.FieldDataType.FtCHAR;
        this.cboinsertpredefined.FormattingEnabled = true;
        this.cboinsertpredefined.Label = null;
        this.cboinsertpredefined.Location = new System.Drawing.Point(89, 75);
        this.cboinsertpredefined.Mandatory = false;
        this.cboinsertpredefined.MaxLength = 30;
        this.cboinsertpredefined.Name = "cboinsertpredefined";
        this.cboinsertpredefined.ReadOnly = true;
        this.cboinsertpredefined.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboinsertpredefined.Size = new System.Drawing.Size(183, 22);
        this.cboinsertpredefined.TabIndex = 2;
        this.cboinsertpredefined.SelectedIndexChanged += new System.EventHandler(this.CboinsertPredefinedSelectedIndexChanged);
        // 
        // cbopgname
        // 
        this.cbopgname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbopgname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbopgname.BackColor = System.Drawing.Color.White;
        this.cbopgname.DataType = teldeVex.FieldDataType.FtCHAR;
        this.cbopgname.FormattingEnabled = true;
        this.cbopgname.Label = null;
        this.cbopgname.Location = new System.Drawing.Point(89, 404);
        this.cbopgname.Mandatory = false;
        this.cbopgname.MaxLength = 30;
        this.cbopgname.Name = "cbopgname";
        this.cbopgname.ReadOnly = true;
        this.cbopgname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbopgname.Size = new System.Drawing.Size(183, 22);
        this.cbopgname.TabIndex = 7;
        this.cbopgname.Visible = false;
        this.cbopgname.SelectedIndexChanged += new System.EventHandler(this.CbopgnameSelectedIndexChanged);
        // 
        // cboemail
        // 
        this.cboemail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboemail.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboemail.BackColor = System.Drawing.Color.White;
        this.cboemail.DataType = teldeVex.FieldDataType.FtCHAR;
        this.cboemail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboemail.FormattingEnabled = true;
        this.cboemail.Label = null;
        this.cboemail.Location = new System.Drawing.Point(89, 345);
        this.cboemail.Mandatory = false;
        this.cboemail.MaxLength = 30;
        this.cboemail.Name = "cboemail";
        this.cboemail.ReadOnly = true;
        this.cboemail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboemail.Size = new System.Drawing.Size(276, 22);
        this.cboemail.TabIndex = 4;
        this.cboemail.SelectedIndexChanged += new System.EventHandler(this.CboemailSelectedIndexChanged);
        // 
        // cboreportname
        // 
        this.cboreportname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboreportname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboreportname.BackColor = System.Drawing.Color.White;
        this.cboreportname.DataType = teldeVex.FieldDataType.FtCHAR;
        this.cboreportname.FormattingEnabled = true;
        this.cboreportname.Label = null;
        this.cboreportname.Location = new System.Drawing.Point(89, 468);
        this.cboreportname.Mandatory = false;
        this.cboreportname.MaxLength = 30;
        this.cboreportname.Name = "cboreportname";
        this.cboreportname.ReadOnly = false;
        this.cboreportname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboreportname.Size = new System.Drawing.Size(183, 22);
        this.cboreportname.TabIndex = 9;
        this.cboreportname.Visible = false;
        this.cboreportname.SelectedIndexChanged += new System.EventHandler(this.CboreportnameSelectedIndexChanged);
        // 
        // lbletname
        // 
        this.lbletname.Location = new System.Drawing.Point(9, 407);
        this.lbletname.Name = "lbletname";
        this.lbletname.Size = new System.Drawing.Size(74, 14);
        this.lbletname.TabIndex = 1;
        this.lbletname.Text = "Email Address";
        this.lbletname.UseVisualThemeForForeground = false;
        // 
        // uiLabel2
        // 
        this.uiLabel2.Location = new System.Drawing.Point(9, 378);
        this.uiLabel2.Name = "uiLabel2";
        this.uiLabel2.Size = new System.Drawing.Size(70, 14);
        this.uiLabel2.TabIndex = 1;
        this.uiLabel2.Text = "Send To Id";
        this.uiLabel2.UseMnemonic = false;
        this.uiLabel2.UseVisualThemeForForeground = false;
        // 
        // uiLabel3
        // 
        this.uiLabel3.Location = new System.Drawing.Point(9, 349);
        this.uiLabel3.Name = "uiLabel3";
        this.uiLabel3.Size = new System.Drawing.Size(77, 14);
        this.uiLabel3.TabIndex = 1;
        this.uiLabel3.Text = "Document Title";
        this.uiLabel3.UseVisualThemeForForeground = false;
        // 
        // uiLabel4
        // 
        this.uiLabel4.Location = new System.Drawing.Point(9, 472);
        this.uiLabel4.Name = "uiLabel4";
        this.uiLabel4.Size = new System.Drawing.Size(77, 14);
        this.uiLabel4.TabIndex = 1;
        this.uiLabel4.Text = "Document ID";
        this.uiLabel4.UseVisualThemeForForeground = false;
        this.uiLabel4.Visible = false;
        // 
        // uiLabel5
        // 
        this.uiLabel5.Location = new System.Drawing.Point(9, 108);
        this.uiLabel5.Name = "uiLabel5";
        this.uiLabel5.Size = new System.Drawing.Size(77, 14);
        this.uiLabel5.TabIndex = 1;
        this.uiLabel5.Text = "Message Body";
        this.uiLabel5.UseMnemonic = false;
        this.uiLabel5.UseVisualThemeForForeground = false;
        // 
        // uiLabel8
        // 
        this.uiLabel8.Location = new System.Drawing.Point(9, 79);
        this.uiLabel8.Name = "uiLabel8";
        this.uiLabel8.Size = new System.Drawing.Size(77, 14);
        this.uiLabel8.TabIndex = 1;
        this.uiLabel8.Text = "Predefined Text";
        this.uiLabel8.UseVisualThemeForForeground = false;
        // 
        // uiLabel6
        // 
        this.uiLabel6.Location = new System.Drawing.Point(9, 52);
        this.uiLabel6.Name = "uiLabel6";
        this.uiLabel6.Size = new System.Drawing.Size(77, 14);
        this.uiLabel6.TabIndex = 1;
        this.uiLabel6.Text = "Email Subject";
        this.uiLabel6.UseVisualThemeForForeground = false;
        // 
        // txtmsgbody
        // 
        this.txtmsgbody.BackColor = System.Drawing.Color.White;
        this.txtmsgbody.DataType = teldeVex.FieldDataType.FtCHAR;
        this.txtmsgbody.FormatString = "";
        this.txtmsgbody.Label = null;
        this.txtmsgbody.Location = new System.Drawing.Point(89, 104);
        this.txtmsgbody.Mandatory = false;
        this.txtmsgbody.MaxLength = 4000;
        this.txtmsgbody.Multiline = true;
        this.txtmsgbody.Name = "txtmsgbody";
        this.txtmsgbody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtmsgbody.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtmsgbody.Size = new System.Drawing.Size(419, 233);
        this.txtmsgbody.TabIndex = 3;
        // 
        // txtetname
        // 
        this.txtetname.BackColor = System.Drawing.Color.White;
        this.txtetname.DataType = teldeVex.FieldDataType.FtCHAR;
        this.txtetname.FormatString = "";
        this.txtetname.Label = null;
        this.txtetname.Location = new System.Drawing.Point(89, 21);
        this.txtetname.Mandatory = false;
        this.txtetname.MaxLength = 30;
        this.txtetname.Name = "txtetname";
        this.txtetname.ReadOnly = true;
        this.txtetname.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtetname.Size = new System.Drawing.Size(183, 20);
        this.txtetname.TabIndex = 0;
        // 
        // txtsendtoid
        // 
        this.txtsendtoid.BackColor = System.Drawing.Color.White;
        this.txtsendtoid.DataType = teldeVex.FieldDataType.FtCHAR;
        this.txtsendtoid.FormatString = "";
        this.txtsendtoid.Label = null;
        this.txtsendtoid.Location = new System.Drawing.Point(89, 404);
        this.txtsendtoid.Mandatory = false;
        this.txtsendtoid.MaxLength = 80;
        this.txtsendtoid.Name = "txtsendtoid";
        this.txtsendtoid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtsendtoid.Size = new System.Drawing.Size(276, 20);
        this.txtsendtoid.TabIndex = 7;
        // 
        // txtsubject
        // 
        this.txtsubject.BackColor = System.Drawing.Color.White;
        this.txtsubject.DataType = teldeVex.FieldDataType.FtCHAR;
        this.txtsubject.FormatString = "";
        this.txtsubject.Label = null;
        this.txtsubject.Location = new System.Drawing.Point(89, 48);
        this.txtsubject.Mandatory = false;
        this.txtsubject.MaxLength = 50;
        this.txtsubject.Name = "txtsubject";
        this.txtsubject.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtsubject.Size = new System.Drawing.Size(276, 20);
        this.txtsubject.TabIndex = 1;
        // 
        // EmailTemplateForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnclose;
        this.ClientSize = new System.Drawing.Size(725, 482);
        this.Controls.Add(this.gcontent);
        this.Controls.Add(this.grouplist);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EmailTemplateForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Email Templates";
        this.Load += new System.EventHandler(this.form_Load);
        this.grouplist.ResumeLayout(false);
        this.gcontent.ResumeLayout(false);
        this.gcontent.PerformLayout();
        this.ResumeLayout(false);

    }
}
