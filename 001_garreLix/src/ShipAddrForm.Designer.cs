partial class ShipAddrForm
{
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tpgTab = new Elegant.Ui.TabControl();
        this.tbpAddr = new Elegant.Ui.TabPage();
        this.txtOddress = new teldeVex.VALRARIXTextBox();
        this.txtCity = new teldeVex.VALRARIXCustComboBox();
        this.labAddr4 = new Elegant.Ui.Label();
        this.labAddr3 = new Elegant.Ui.Label();
        this.labAddr2 = new Elegant.Ui.Label();
        this.labAddr1 = new Elegant.Ui.Label();
        this.labName2 = new Elegant.Ui.Label();
        this.txtAddr2 = new teldeVex.VALRARIXTextBox();
        this.txtPostCd = new teldeVex.VALRARIXTextBox();
        this.txtCptyNm = new teldeVex.VALRARIXTextBox();
        this.labName1 = new Elegant.Ui.Label();
        this.txtAddr3 = new teldeVex.VALRARIXTextBox();
        this.txtContact = new teldeVex.VALRARIXTextBox();
        this.tbpList = new Elegant.Ui.TabPage();
        this.listview = new garreLix.VALRARIXListView();
        this.tbpInfo = new Elegant.Ui.TabPage();
        this.txtComment = new teldeVex.VALRARIXTextBox();
        this.tbpAddr.SuspendLayout();
        this.tbpList.SuspendLayout();
        this.tbpInfo.SuspendLayout();
        this.SuspendLayout();
        //
        // pnlBar
        //
        this.pnlBar.Size = new System.Drawing.Size(578, 33);
        //
        // tpgTab
        //
        this.tpgTab.Location = new System.Drawing.Point(9, 43);
        this.tpgTab.Name = "tabGen";
        this.tpgTab.SelectedTabPage = tbpAddr;
        this.tpgTab.Size = new System.Drawing.Size(560, 263);
        this.tpgTab.TabIndex = 16;
        this.tpgTab.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tbpList,
        this.tbpAddr,this.tbpInfo});
        this.tpgTab.Text = "tabControl1";
        //
        // tbpAddr
        //
        this.tbpAddr.ActiveControl = null;
        this.tbpAddr.Controls.Add(this.txtOddress);
        this.tbpAddr.Controls.Add(this.txtCity);
        this.tbpAddr.Controls.Add(this.labAddr4);
        this.tbpAddr.Controls.Add(this.labAddr3);
        this.tbpAddr.Controls.Add(this.labAddr2);
        this.tbpAddr.Controls.Add(this.labAddr1);
        this.tbpAddr.Controls.Add(this.labName2);
        this.tbpAddr.Controls.Add(this.txtAddr2);
        this.tbpAddr.Controls.Add(this.txtPostCd);
        this.tbpAddr.Controls.Add(this.txtCptyNm);
        this.tbpAddr.Controls.Add(this.labName1);
        this.tbpAddr.Controls.Add(this.txtAddr3);
        this.tbpAddr.Controls.Add(this.txtContact);
        this.tbpAddr.KeyTip = null;
        this.tbpAddr.Name = "tbpAddr";
        this.tbpAddr.Size = new System.Drawing.Size(558, 241);
        this.tbpAddr.TabIndex = 1;
        this.tbpAddr.Text = "tbpAddr";
        //
        // txtOddress
        //
        this.txtOddress.BackColor = System.Drawing.Color.White;
        this.txtOddress.DataType = teldeVex.FieldDataType.StringType;
        this.txtOddress.FormatString = "";
        this.txtOddress.Label = "联 系 人";
        this.txtOddress.Location = new System.Drawing.Point(146, 186);
        this.txtOddress.Mandatory = true;
        this.txtOddress.MaxLength = 50;
        this.txtOddress.Name = "txtOddress";
        this.txtOddress.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtOddress.Size = new System.Drawing.Size(108, 20);
        this.txtOddress.TabIndex = 6;
        this.txtOddress.TabStop = false;
        //
        // txtCity
        //
        this.txtCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtCity.BackColor = System.Drawing.Color.White;
        this.txtCity.DataType = teldeVex.FieldDataType.StringType;
        this.txtCity.FormattingEnabled = true;
        this.txtCity.Label = "城    市";
        this.txtCity.Location = new System.Drawing.Point(75, 105);
        this.txtCity.Mandatory = true;
        this.txtCity.Name = "txtCity";
        this.txtCity.ReadOnly = false;
        this.txtCity.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCity.Size = new System.Drawing.Size(81, 22);
        this.txtCity.TabIndex = 2;
        this.txtCity.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(txtCity_SelectByEnter);
        this.txtCity.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(txtCity_CustomDropDown);
        //
        // labAddr4
        //
        this.labAddr4.Location = new System.Drawing.Point(10, 188);
        this.labAddr4.Name = "labAddr4";
        this.labAddr4.Size = new System.Drawing.Size(54, 14);
        this.labAddr4.TabIndex = 1;
        this.labAddr4.Text = "联 系 人";
        this.labAddr4.UseVisualThemeForForeground = false;
        //
        // labAddr3
        //
        this.labAddr3.Location = new System.Drawing.Point(10, 163);
        this.labAddr3.Name = "labAddr3";
        this.labAddr3.Size = new System.Drawing.Size(54, 14);
        this.labAddr3.TabIndex = 1;
        this.labAddr3.Text = "联系电话";
        this.labAddr3.UseVisualThemeForForeground = false;
        //
        // labAddr2
        //
        this.labAddr2.Location = new System.Drawing.Point(10, 136);
        this.labAddr2.Name = "labAddr2";
        this.labAddr2.Size = new System.Drawing.Size(54, 14);
        this.labAddr2.TabIndex = 1;
        this.labAddr2.Text = "邮政编码";
        this.labAddr2.UseVisualThemeForForeground = false;
        //
        // labAddr1
        //
        this.labAddr1.Location = new System.Drawing.Point(10, 108);
        this.labAddr1.Name = "labAddr1";
        this.labAddr1.Size = new System.Drawing.Size(54, 14);
        this.labAddr1.TabIndex = 1;
        this.labAddr1.Text = "城    市";
        this.labAddr1.UseVisualThemeForForeground = false;
        //
        // labName2
        //
        this.labName2.Location = new System.Drawing.Point(10, 37);
        this.labName2.Name = "labName2";
        this.labName2.Size = new System.Drawing.Size(54, 14);
        this.labName2.TabIndex = 1;
        this.labName2.Text = "地    址";
        this.labName2.UseVisualThemeForForeground = false;
        //
        // txtAddr2
        //
        this.txtAddr2.BackColor = System.Drawing.Color.White;
        this.txtAddr2.DataType = teldeVex.FieldDataType.StringType;
        this.txtAddr2.FormatString = "";
        this.txtAddr2.Label = "地    址";
        this.txtAddr2.Location = new System.Drawing.Point(75, 34);
        this.txtAddr2.Mandatory = true;
        this.txtAddr2.Multiline = true;
        this.txtAddr2.Name = "fldshipaddress";
        this.txtAddr2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtAddr2.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtAddr2.Size = new System.Drawing.Size(236, 65);
        this.txtAddr2.TabIndex = 1;
        //
        // txtPostCd
        //
        this.txtPostCd.BackColor = System.Drawing.Color.White;
        this.txtPostCd.DataType = teldeVex.FieldDataType.StringType;
        this.txtPostCd.FormatString = "";
        this.txtPostCd.Label = null;
        this.txtPostCd.Location = new System.Drawing.Point(75, 186);
        this.txtPostCd.Mandatory = true;
        this.txtPostCd.Name = "txtPostCd";
        this.txtPostCd.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPostCd.Size = new System.Drawing.Size(64, 20);
        this.txtPostCd.TabIndex = 5;
        this.txtPostCd.TabStop = false;
        //
        // txtCptyNm
        //
        this.txtCptyNm.BackColor = System.Drawing.Color.White;
        this.txtCptyNm.DataType = teldeVex.FieldDataType.StringType;
        this.txtCptyNm.FormatString = "";
        this.txtCptyNm.Label = null;
        this.txtCptyNm.Location = new System.Drawing.Point(75, 159);
        this.txtCptyNm.Mandatory = true;
        this.txtCptyNm.Name = "txtCptyNm";
        this.txtCptyNm.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCptyNm.Size = new System.Drawing.Size(102, 20);
        this.txtCptyNm.TabIndex = 4;
        this.txtCptyNm.TabStop = false;
        //
        // labName1
        //
        this.labName1.Location = new System.Drawing.Point(10, 10);
        this.labName1.Name = "labName1";
        this.labName1.Size = new System.Drawing.Size(54, 14);
        this.labName1.TabIndex = 1;
        this.labName1.Text = "货 主 名";
        this.labName1.UseVisualThemeForForeground = false;
        //
        // txtAddr3
        //
        this.txtAddr3.BackColor = System.Drawing.Color.White;
        this.txtAddr3.DataType = teldeVex.FieldDataType.StringType;
        this.txtAddr3.FormatString = "";
        this.txtAddr3.Label = null;
        this.txtAddr3.Location = new System.Drawing.Point(75, 133);
        this.txtAddr3.Mandatory = true;
        this.txtAddr3.Name = "txtAddr3";
        this.txtAddr3.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtAddr3.Size = new System.Drawing.Size(102, 20);
        this.txtAddr3.TabIndex = 3;
        this.txtAddr3.TabStop = false;
        //
        // txtContact
        //
        this.txtContact.BackColor = System.Drawing.Color.White;
        this.txtContact.DataType = teldeVex.FieldDataType.StringType;
        this.txtContact.FormatString = "";
        this.txtContact.Label = "货主名称";
        this.txtContact.Location = new System.Drawing.Point(75, 8);
        this.txtContact.Mandatory = true;
        this.txtContact.Name = "fldshiploc";
        this.txtContact.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtContact.Size = new System.Drawing.Size(170, 20);
        this.txtContact.TabIndex = 0;
        //
        // tbpList
        //
        this.tbpList.ActiveControl = null;
        this.tbpList.Controls.Add(this.listview);
        this.tbpList.KeyTip = null;
        this.tbpList.Name = "tbpList";
        this.tbpList.Size = new System.Drawing.Size(558, 241);
        this.tbpList.TabIndex = 0;
        this.tbpList.Text = "货主列表";
        //
        // listview
        //
        this.listview.BackColor = System.Drawing.Color.Transparent;
        this.listview.ColTypes = null;
        this.listview.Columns = null;
        this.listview.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listview.Location = new System.Drawing.Point(0, 0);
        this.listview.LocTitles = null;
        this.listview.Name = "lvBrowse";
        this.listview.ShowContextMenu = false;
        this.listview.Size = new System.Drawing.Size(558, 241);
        this.listview.TabIndex = 1;
        this.listview.Titles = null;
        //
        // tbpInfo
        //
        this.tbpInfo.ActiveControl = null;
        this.tbpInfo.Controls.Add(this.txtComment);
        this.tbpInfo.KeyTip = null;
        this.tbpInfo.Name = "tbpInfo";
        this.tbpInfo.Size = new System.Drawing.Size(558, 241);
        this.tbpInfo.TabIndex = 2;
        this.tbpInfo.Text = "备    注";
        //
        // txtComment
        //
        this.txtComment.BackColor = System.Drawing.Color.White;
        this.txtComment.DataType = teldeVex.FieldDataType.StringType;
        this.txtComment.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtComment.FormatString = "";
        this.txtComment.Label = null;
        this.txtComment.Location = new System.Drawing.Point(0, 0);
        this.txtComment.Mandatory = false;
        this.txtComment.MaxLength = 500;
        this.txtComment.Multiline = true;
        this.txtComment.Name = "txtComment";
        this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtComment.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtComment.Size = new System.Drawing.Size(558, 241);
        this.txtComment.TabIndex = 6;
        //
        // ShipAddr
        //
        this.ClientSize = new System.Drawing.Size(578, 338);
        this.Controls.Add(this.tpgTab);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ShipAddr";
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = "货主列表";
        this.Load += new System.EventHandler(this.ShipAddr_Load);
        this.Controls.SetChildIndex(this.tpgTab, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tbpAddr.ResumeLayout(false);
        this.tbpAddr.PerformLayout();
        this.tbpList.ResumeLayout(false);
        this.tbpInfo.ResumeLayout(false);
        this.tbpInfo.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Elegant.Ui.TabControl tpgTab;
    private Elegant.Ui.TabPage tbpList;
    private Elegant.Ui.TabPage tbpAddr;
    private Elegant.Ui.TabPage tbpInfo;
    private garreLix.VALRARIXListView listview;
    private teldeVex.VALRARIXTextBox txtComment;
    private Elegant.Ui.Label labAddr4;
    private Elegant.Ui.Label labAddr3;
    private Elegant.Ui.Label labAddr2;
    private Elegant.Ui.Label labAddr1;
    private Elegant.Ui.Label labName2;
    private teldeVex.VALRARIXTextBox txtAddr2;
    private teldeVex.VALRARIXTextBox txtPostCd;
    private teldeVex.VALRARIXTextBox txtCptyNm;
    private Elegant.Ui.Label labName1;
    private teldeVex.VALRARIXTextBox txtAddr3;
    private teldeVex.VALRARIXTextBox txtContact;
    private teldeVex.VALRARIXTextBox txtOddress;
    private teldeVex.VALRARIXCustComboBox txtCity;
}
