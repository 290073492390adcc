/*
 * Lets the user edit foreign-trade quotation records stored in Pur_Submittal. It runs on top of
 * BaseForm and its curtab entry object. On load the form sets up the browse list, starts a new
 * record and adds an action menu that opens a transmittal for the selected row. The public
 * After/Before methods handle the new, edit, validate and delete points. They assign document
 * numbers through Document, storing the number year in curtab field bCP_0001, and they block
 * deletion of rows already used in BusinessTender. The attachment list keeps each attachment id in
 * a hidden third column, and a double-click uses that id to fetch and open the file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;

using garreLix;
using garlaTecBiz;
using teldeVex;

/// <summary>
/// 外贸报价
/// </summary>
public sealed partial class SubmittalForm : BaseForm
{
    //---------------------------------------------------------------
    // <summary>
    // 初始化
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    public SubmittalForm()
    {
        // InitializeComponent must run first so the controls exist. screenid 67 is later passed to
        // TransmittalForm.ShowLinkedItem.
        InitializeComponent();
        this.screenid = 67;
        curtab = new SubmittalEntry();
        this.EditDataSource = "Pur_Submittal";
        this.DeleteTables = "Pur_Submittal";
    }

    //---------------------------------------------------------------
    // <summary>
    // 加载窗体触发
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void IDPBEXL_Load(object sender, EventArgs e)
    {
        // Titles, Columns and ColSeq are set before Init. Init gets the table, a filter on the
        // current company and year (compid 3 and yearid 2 give "compid=3 and sy_yearId=2") and the
        // key column otherExpensesid.
        this.lvTest.Titles = "Fieldtitles,100";
        this.lvTest.Columns = "FieldExp";
        this.lvTest.ColSeq = "Fieldsqe";
        this.lvTest.Init("Pur_Submittal", "compid="+UserProfile.compid.ToString()+ " and sy_yearId="+UserProfile.yearid.ToString(), "otherExpensesid");
        this.focusctrl = this.txtDocId;

        // New runs only after the browse list is configured.
        this.New();			// 窗体初始化
        this.tabctl.SelectFirstTab();	// 选中第一个选项卡

        // 增加窗口工具栏 操作按钮
        this.ShowPrintBtn = false;
        this.ShowActionButton = true;
        // The returned button's Click opens the transmittal for the row selected in lvTest.
        Elegant.Ui.Button menu = this.AddActionMenu("外贸报价解释");
        menu.Click += new EventHandler(this.ShowTransmittal);
    }

    //---------------------------------------------------------------
    // <summary>
    // 新增数据后填值
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    public void AfterNew()
    {
        // 未指定单证号
        if (Document.IsAuto("外贸报价") == true)
        {
            // NewID fills docyear through ref, and that year is stored in bCP_0001. Text is
            // assigned only when it differs, and the field is then locked.
            int docyear = 0;
            string docno = Document.NewID("外贸报价", ref docyear, String.Empty, true);
            curtab.SetValue("bCP_0001", docyear);
            // 填入文件编号，并设为只读
            if (this.txtDocId.Text != docno)
                this.txtDocId.Text = docno;

            this.txtDocId.ReadOnly = true;
        }
        else
        {
            // With manual numbering the user types the number and the year field is set to 0.
            this.txtDocId.ReadOnly = false;
            curtab.SetValue("bCP_0001", 0);
        }

        // Index 0 is the first designer item, "编辑中".
        this.cmbStatus.SelectedIndex = 0;		// 状态
        this.txtUserName.Text = UserProfile.username;
        this.txtUserId.Text = UserProfile.userid.ToString();

        // A new record starts with no attachments.
        this.listView1.Items.Clear();
    }

    //---------------------------------------------------------------
    // <summary>
    // 撤销前检查
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    public bool BeforeDelete()
    {
        // The item id comes from the selected browse row. Single quotes in docid are doubled, so
        // A'1 becomes A''1 inside the SQL literal.
        int itemid = this.lvTest.GetSelItemId();
        string docid = this.txtDocId.Text;	// 获取主编号

        DataTable dt = new DataTable();

        // 若该明细存在于投标文档中，则不能删除
        dt = SQLQuery.GetTable("select DocID from BusinessTender where RecordID=" + itemid +
                                " and BusinessPricingDocId='" + (docid ?? string.Empty).Replace("'", "''") + "' and DataSource='Pur_Submittal'",
                                null);
        // Any matching BusinessTender row blocks the delete.
        if (dt.Rows.Count > 0)
        {
            Msg.Warning("此投标清单条目已经被创建于投标文档中，不能被撤销！");
            return false;
        }

        return true;
    }

    //---------------------------------------------------------------
    // <summary>
    // 编辑时，将明细数据填入list中
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    public void AfterEdit()
    {
        ShowEntryList();
    }

    //---------------------------------------------------------------
    // <summary>
    // 检查数据合法性
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    public bool AfterValidata()
    {
        string docid;

        // A valid date one day before the quote date is rejected, while equal dates pass.
        if (dtpValidDate.Value < dtpPriDate.Value)
        {
            Msg.Warning("有效日期不能小于报价生成日期！");
            return false;
        }

        // A number is generated here only when iMode is 0, and it overwrites whatever txtDocId
        // holds.
        if (this.iMode == 0)
        {
            docid = string.Empty;
            // 存在自动编号规则并且编号为空
            int docyear = 0;
            if (Document.IsAuto("外贸报价") == true)
            {
                docid = Document.NewID("外贸报价", ref docyear, string.Empty, true);
                curtab.SetValue("bCP_0001", docyear);
                if (this.txtDocId.Text != docid)
                    this.txtDocId.Text = docid;
            }
        }
        return true;
    }

    //---------------------------------------------------------------
    // <summary>
    // 打开选中明细的传送单
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void ShowTransmittal(object sender, EventArgs e)
    {
        // The row, the item id and the link id are all read before itemid is checked, so a value
        // of 0 or less only stops the method after those reads.
        DataRow row = this.lvTest.GetSelRow();
        int itemid = this.lvTest.GetSelItemId();
        int linkid = System.Convert.ToInt32(this.lvTest.GetRowValue(StringTable.elf(1331046918)));
        if (itemid <= 0)
        {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }

        // The document id passed on is the form caption, not txtDocId.
        string docid = this.Text;
        string seq = row["Fieldsqe"].ToString();
        DateTime itemdate = System.Convert.ToDateTime(row[StringTable.elf(1331102842)]);

        TransmittalForm form = new TransmittalForm();
        // The MDI parent is this form's Parent.Parent, cast to Form.
        form.MdiParent = (Form)this.Parent.Parent;
        form.IsNewRecord = false;
        form.ShowLinkedItem(itemid, docid, seq, itemdate, this.screenid, linkid);
        form.Show();
    }

    //---------------------------------------------------------------
    // <summary>
    // 显示数据
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void ShowEntryList()
    {
        // The query is filtered by the current entry ID and company and ordered by attachment list
        // id.
        SQLQuery sql = new SQLQuery(false);
        sql.Execute("select bqu_0014CostEatylistId,batt_0015FilePath,bac_0016FileName"
            + " from av_BQU where bqu_0014documentId="
            + this.curtab.ID + " and bqu_0014optionId=" + UserProfile.compid + " order by bqu_0014CostEatylistId", null);

        this.listView1.Items.Clear();
        // The cursor is read at the current row and then advanced with Next, once for each of
        // sql.Count rows.
        for (int i = 0; i < sql.Count; i++)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = sql.GetString("batt_0015FilePath");
            lvi.SubItems.Add(sql.GetString("bac_0016FileName"));
            // The id goes into the zero-width third column, which listView1_DoubleClick reads
            // back.
            lvi.SubItems.Add(sql.GetInt32("bqu_0014CostEatylistId").ToString());
            listView1.Items.Add(lvi);
            sql.Next();
        }

    }

    //---------------------------------------------------------------
    // <summary>
    // 选中列表中的文档，单击打开文档
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void listView1_DoubleClick(object sender, EventArgs e)
    {
        int dataId = 0;
        // The handler reads the first selected item's third subitem as the attachment id.
        dataId = System.Convert.ToInt32(this.listView1.SelectedItems[0].SubItems[2].Text);

        SQLQuery sql = new SQLQuery(true);			// true:Binary reader
        sql.Execute("select batt_0015File,bac_0016FileName from av_BQU where bqu_0014CostEatylistId=" + dataId,null);
        sql.Read();
        Byte[] data = sql.GetBytes("batt_0015File");
        // GetFileName keeps only the last path segment, so "a\b.pdf" becomes "b.pdf", and a null
        // name becomes empty.
        string filename = System.IO.Path.GetFileName(sql.GetString("bac_0016FileName") ?? string.Empty);
        if (data != null)
        {
            // An existing temp file is deleted first, because FileMode.CreateNew throws if the
            // file already exists.
            string path = System.IO.Path.GetTempPath() + filename;
            if (File.Exists(path)) File.Delete(path);
            FileStream fs = new FileStream(path, FileMode.CreateNew);
            fs.Write(data, 0, data.Length);

            fs.Close();
            Process.Start(path);
            return;
        }
        // When no bytes are stored, the file is opened from the user's document path instead.
        Process.Start(UserProfile.documentpath + "\\" + filename);
    }

    //---------------------------------------------------------------
    // <summary>
    // 查询报价负责人信息
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void QueryEmployee(object param)
    {
        // ShowList returns null when nothing is chosen; otherwise the first row's empname fills
        // the combo.
        DataRow[] rows = Employee.ShowList(this.cmbSaler);
        if (rows != null)
        {
            this.cmbSaler.Text = rows[0]["empname"].ToString();
        }
    }

    //---------------------------------------------------------------
    // <summary>
    // 客户变更时重置相关字段颜色
    // </summary>
    // <returns></returns>
    //---------------------------------------------------------------
    private void ShowCustInfo(object param)
    {
        // The address and phone field colors are reset only when a customer name is present.
        if (this.txtCustName.Text != String.Empty)
        {
            this.txtAddress.ResetColor();
            this.txtTel.ResetColor();
        }

    }
}//class
