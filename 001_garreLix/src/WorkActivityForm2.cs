/*
 * Runs a tabbed data-entry form for work activity records, with a list page, an item page of
 * linked fields and a free-text detail page. The constructor points curtab at a new WorkActivity,
 * and the Load handler sets up the list, fills the source-type choices and starts a new record.
 * Custom drop-downs open lookup dialogs and copy the first chosen row into visible fields and
 * hidden id labels. Lookups chain: the log number fills the contract and customer fields, and the
 * task lookup needs that contract. AfterNew and AfterValidata hand out the activity number, and
 * AfterSave writes the hidden log id onto the stored record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using garreLix;
using teldeVex;
using Elegant.Ui;

public sealed class WorkActivityForm2 : BaseForm
{
	private int recvdid = 0;
	/// <summary>
	/// Holds designer components, including cbLogNo, and is disposed in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private Elegant.Ui.TabControl tabControl;
	private Elegant.Ui.TabPage mainPage;
	private Elegant.Ui.TabPage itemPage;
	private Elegant.Ui.Label label121;
	private VALRARIXListView iList;
	private VALRARIXTextBox txtActno;
	private Elegant.Ui.Label label55;
	private VALRARIXDateTimePicker tActDate;
	private Elegant.Ui.Label label88;
	private VALRARIXLabel tSourceTypeId;
	private Elegant.Ui.Label labelsname;
	private VALRARIXCustComboBox tLaborid;
	private VALRARIXCustComboBox tContract;
	private Elegant.Ui.Label label81;
	private VALRARIXTextBox txtRegrate;
	private Elegant.Ui.Label label71;
	private Elegant.Ui.Label label72;
	private Elegant.Ui.Label label12;
	private VALRARIXLabel label112;
	/// <summary>
	/// Hidden labels such as this one, iLaborID, iContract and iContractItem carry numeric ids that
	/// later lookups and AfterSave read through IntegerValue.
	/// </summary>
	private VALRARIXLabel tLogid;
	private Elegant.Ui.TabPage detailPage;
	private VALRARIXTextBox txtDetail;
	private VALRARIXLabel iLaborID;
	private VALRARIXTextBox label20;
	private VALRARIXTextBox txtLabCat;
	private Elegant.Ui.Label label101;
	private VALRARIXLabel tCompanyID;
	private VALRARIXComboBox txtSourceType;
	private VALRARIXTextBox txtText;
	private Elegant.Ui.Label label131;
	private VALRARIXTimePicker tEnd;
	private VALRARIXTimePicker tStart;
	private Elegant.Ui.Label label_3;
	private Elegant.Ui.Label label5;
	private VALRARIXTextBox tTotalTime;
	private DropDownComboBox cbLogNo;
	private Elegant.Ui.Label label1;
	private VALRARIXLabel iContract;
	private VALRARIXLabel iContractItem;
	private Elegant.Ui.Label label2;
	private VALRARIXCustComboBox cbTask;
	private VALRARIXCustComboBox cbPic;
	private VALRARIXTextBox txtTaskDetail;
	private VALRARIXTextBox txtCustName;
	private Elegant.Ui.Label label_4;
	private VALRARIXTextBox txtLaborRate;

	public WorkActivityForm2()
	{
		InitializeComponent();
		// AfterNew, AfterValidata and AfterSave all work on this instance, setting values on it or
		// reading its ID.
		curtab = new WorkActivity();
		EditDataSource = StringTable.Load(1330969325);
		screenid = 63;
		DeleteTables = StringTable.Load(1330969338);
	}

	private void WorkActivityForm2_Load(object sender,System.EventArgs e)
	{
		iList.Titles = StringTable.Load(1330963719);
		iList.Columns = StringTable.Load(1330963867);
		iList.ColSeq = StringTable.Load(1331102858);
		iList.ColTypes = StringTable.Load(1330963960);
		// The second argument joins UserProfile.compid and UserProfile.yearid between loaded
		// fragments, so the list query depends on the signed-in profile.
		iList.Init(StringTable.Load(1330969338),StringTable.Load(1331049501) + UserProfile.compid + StringTable.Load(1331049159) + UserProfile.yearid,StringTable.Load(1331047916));
		// Init fills txtSourceType before New runs, because AfterNew selects index 0 and that
		// throws ArgumentOutOfRangeException on an empty item list.
		Init();
		focusctrl = txtActno;
		this.New();
		tabControl.SelectFirstTab();
		// These overwrite the true values set in InitializeComponent, so the action and print
		// buttons end up hidden once loading is done.
		ShowActionButton = false;
		ShowPrintBtn = false;
	}

	public bool AfterValidata()
	{
		// Equal times fail too. For example, a start of 10:00 and an end of 09:30 sets the end to
		// 10:00, which fires dtEndTime_ValueChanged; the user must still move the end later before
		// validation passes.
		if ( tStart.Value >= tEnd.Value )
		{
			Msg.Warning(StringTable.Load(1331103144));
			this.tEnd.Value = this.tStart.Value;
			return false;
		}

		// When iMode is 0, a number is drawn again at validation, and it replaces the one shown
		// since AfterNew if the two differ; newid receives the numeric id stored on curtab.
		if ( this.iMode == 0 )
		{
			int newid = 0;
			string newno = string.Empty;
			if ( Document.IsAuto(StringTable.Load(1330963508)) )
			{
				newno = Document.NewID(StringTable.Load(1330963508),ref newid,string.Empty,true);
				curtab.SetValue(StringTable.Load(1331063847),newid);
				if ( this.txtActno.Text != newno )
				{
					this.txtActno.Text = newno;
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// With automatic numbering, the number is filled in and locked; otherwise the user types it
	/// and the stored id is reset to 0.
	/// </summary>
	public void AfterNew()
	{
		int newid = 0;
		if ( Document.IsAuto(StringTable.Load(1330963508)) )
		{
			this.txtActno.Text = Document.NewID(StringTable.Load(1330963508),ref newid,string.Empty,true);				
			curtab.SetValue(StringTable.Load(1331063847),newid);
			this.txtActno.ReadOnly = true;
		}
		else
		{
			this.txtActno.ReadOnly = false;
			curtab.SetValue(StringTable.Load(1331063847),0);
		}

		this.txtSourceType.SelectedIndex = 0;
		this.tSourceTypeId.Text = StringTable.Load(1331047561);
		this.tLaborid.Text = UserProfile.empname;
		this.iLaborID.Text = UserProfile.empid.ToString();
	}

	/// <summary>
	/// Opens a separate copy of the saved record by curtab.ID and updates only logid, so it needs
	/// the save to have set curtab.ID.
	/// </summary>
	public void AfterSave()
	{
		WorkActivity header = new WorkActivity();
		header.Open(curtab.ID);

		header.logid = this.tLogid.IntegerValue;
		header.Update(UserProfile.userid);
	}

	private void btnLabor_Click(object sender)
	{
		if (this.txtSourceType.Text == string.Empty)
		{
			Msg.Warning(StringTable.Load(1330963520));
			return;
		}

		// Only the two source names matched here open a picker; any other source type does
		// nothing, and a cancelled dialog (null rows) leaves the fields as they were.
		if(this.txtSourceType.Text == StringTable.Load(1331076630))
		{
			DataRow[] rows = Employee.ShowList(this.tLaborid);
			if(rows != null)
			{
				this.tLaborid.Text = rows[0][StringTable.Load(1331076647)].ToString();
				this.iLaborID.Text = rows[0][StringTable.Load(1331037039)].ToString();
				return;
			}
		}
		else if (this.txtSourceType.Text == StringTable.Load(1331077056))
		{
			DataRow[] rows = Supplier.ShowList(this.tLaborid, null, StringTable.Load(1331077056),0);		
			if(rows != null)
			{
				this.tLaborid.Text = rows[0][StringTable.Load(1331077100)].ToString();
				this.iLaborID.Text = rows[0][StringTable.Load(1331071587)].ToString();
			}
		}
	}

	private void btnJob_Click(object sender)
	{
		DataRow[] rows = WorkActMaster.ShowList(this.tContract);		
		if(rows != null)
		{
			this.tContract.Text = rows[0][StringTable.Load(1331099968)].ToString();
			this.txtRegrate.Text = rows[0][StringTable.Load(1331099986)].ToString();
			this.label112.Text = rows[0][StringTable.Load(1331097737)].ToString();
		}
	}

	/// <summary>
	/// Clears the labor fields because a labor entry picked under one source type does not belong
	/// to another; index -1 means no selection.
	/// </summary>
	private void txtSource_SelectedIndexChanged(object sender,EventArgs e)
	{
		this.iLaborID.Text = string.Empty;
		this.tLaborid.Text = string.Empty;
		if (this.txtSourceType.SelectedIndex == -1)
			return;
		ObjStruct ss = (ObjStruct)this.txtSourceType.Items[this.txtSourceType.SelectedIndex];
		this.txtSourceType.Text = ss.objname;
		this.tSourceTypeId.Text = ss.objid.ToString();
	}

	/// <summary>
	/// Wired to cbPic's drop-down; it fills iContract, which button1_Click later uses to list
	/// contract items.
	/// </summary>
	private void btnLogNo_Click(object sender)
	{
		if (this.cbLogNo.Text == string.Empty)
		{
			Msg.Warning(StringTable.Load(1331088986));
			return;
		}

		DataRow[] rows = ProjContract.ShowList(this.cbPic,this.tLogid.IntegerValue,string.Empty);
		if(rows != null)
		{
			this.cbPic.Text = rows[0][StringTable.Load(1331047048)].ToString();
			this.txtCustName.Text = rows[0][StringTable.Load(1331089042)].ToString();
			this.iContract.Text = rows[0][StringTable.Load(1331047419)].ToString();
		}
	}

	/// <summary>
	/// Wired to cbTask's drop-down, so the log number and cbPic must be filled first.
	/// </summary>
	private void button1_Click(object sender)
	{
		if (this.cbLogNo.Text == string.Empty)
		{
			Msg.Warning(StringTable.Load(1331132407));
			return;
		}
		if (this.cbPic.Text == string.Empty)
		{
			Msg.Warning(StringTable.Load(1331089087));
			return;
		}

		DataRow[] rows = ProjContractItem.ShowList(this.cbTask,null,this.iContract.IntegerValue,string.Empty);
		if (rows != null)
		{
			this.cbTask.Text = rows[0][StringTable.Load(1331046509)].ToString();
            this.iContractItem.Text = rows[0][StringTable.Load(1331046934)].ToString();
			this.txtTaskDetail.Text = rows[0][StringTable.Load(1331046498)].ToString();
		}
	}


    /// <summary>
    /// Wired to cbLogNo's drop-down and refused until a labor id is set. It first clears every
    /// field that depends on the log, then reloads them from a query keyed by tLogid.
    /// </summary>
    private void btnClear_Click(object sender)
    {
        if (this.iLaborID.IntegerValue == 0)
        {
            Msg.Warning(StringTable.Load(1330963574));
            return;
        }

        this.txtCustName.Text = string.Empty;
        this.cbPic.Text = string.Empty;
        this.txtTaskDetail.Text = string.Empty;
        this.cbTask.Text = string.Empty;
        this.iContractItem.Text = string.Empty;
        this.iContract.Text = string.Empty;
        if (this.cbLogNo.Text != string.Empty)
        {
            this.label20.ResetColor();
        }

        SQLQuery q = new SQLQuery(StringTable.Load(1330963624) + this.tLogid.IntegerValue, false);
        if (q.Count > 0) 
        {
            this.cbPic.Text = q.GetString(StringTable.Load(1331047048));
            this.txtCustName.Text = q.GetString(StringTable.Load(1331089042));
            this.iContract.Text = q.GetString(StringTable.Load(1331047419));

			Employee l_employee = new Employee();
			LaborRates l_Rates = new LaborRates();
			LaborTemplate l_laborT = new LaborTemplate();
			string l_CatName = string.Empty;
			double result = 0;
			
			l_employee.Open(iLaborID.IntegerValue);
			l_CatName = l_employee.laborcatname;
			// Doubles single quotes before the category is joined into a query string (a'b becomes
			// a''b); a null category becomes empty.
			string l_SafeCatName = (l_CatName ?? string.Empty).Replace("'", "''");
			if(iLaborID.IntegerValue != 0)
			{
				// A template matching the log, contract and company ties the rate to that
				// template's ID; without one, a fallback rate query by category alone is used. If
				// nothing matches, result stays 0.
				if(l_laborT.Open(StringTable.Load(1331164136) + tLogid.IntegerValue + StringTable.Load(1331041394) + this.iContract.IntegerValue + StringTable.Load(1331049146) + UserProfile.compid))
				{
					if(l_Rates.Open(StringTable.Load(1330964227) + l_SafeCatName + StringTable.Load(1330964242) + l_laborT.ID))                            
					{
						result = l_Rates.regrate;
					}
				}
				else
				{
					if(l_Rates.Open(StringTable.Load(1330964227) + l_SafeCatName + StringTable.Load(1331049907)))
					{
						result = l_Rates.regrate;
					}
				}
			}
			// The rate goes into a hidden text box and is formatted with the current culture.
			txtLaborRate.Text = result.ToString();
			this.cbPic.ResetColor();
		}
    }

	/// <summary>
	/// Moves the shared QueryCache.ListQuery cursor to the first row and steps it once per row, so
	/// other code reading that cursor finds it past the last row.
	/// </summary>
	private void Init()
	{
		QueryCache.ListQuery.First();
		for (int i=0; i<QueryCache.ListQuery.Count; i++)
		{
			ObjStruct source = new ObjStruct();
			source.objname = QueryCache.ListQuery.GetString(StringTable.Load(1330964283));
			source.objid = QueryCache.ListQuery.GetInt32(StringTable.Load(1330964293));
            this.txtSourceType.Items.Add(source);
			QueryCache.ListQuery.Next();
		}
	}

	/// <summary>
	/// Both time pickers recompute the total from the start and end values, so changing either one
	/// keeps tTotalTime up to date.
	/// </summary>
	private void dtEndTime_ValueChanged(object sender, EventArgs e)
	{
		this.tTotalTime.Text = WorkActivity.CalTotalTime(this.tStart.Value,this.tEnd.Value);
	}

	private void dtStartTime_ValueChanged(object sender, EventArgs e)
	{
        this.tTotalTime.Text = WorkActivity.CalTotalTime(this.tStart.Value, this.tEnd.Value);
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
    /// Besides the layout, this wires the lookups: cbLogNo to btnClear_Click, cbPic to
    /// btnLogNo_Click, cbTask to button1_Click, tContract to btnJob_Click and tLaborid to
    /// btnLabor_Click.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new Elegant.Ui.TabControl();
        this.itemPage = new Elegant.Ui.TabPage();
        this.txtLaborRate = new teldeVex.VALRARIXTextBox();
        this.txtCustName = new teldeVex.VALRARIXTextBox();
        this.txtTaskDetail = new teldeVex.VALRARIXTextBox();
        this.cbTask = new teldeVex.VALRARIXCustComboBox();
        this.cbPic = new teldeVex.VALRARIXCustComboBox();
        this.iContractItem = new teldeVex.VALRARIXLabel();
        this.iContract = new teldeVex.VALRARIXLabel();
        this.cbLogNo = new DropDownComboBox(this.components);
        this.tTotalTime = new teldeVex.VALRARIXTextBox();
        this.tEnd = new teldeVex.VALRARIXTimePicker();
        this.tStart = new teldeVex.VALRARIXTimePicker();
        this.label_3 = new Elegant.Ui.Label();
        this.label5 = new Elegant.Ui.Label();
        this.txtSourceType = new teldeVex.VALRARIXComboBox();
        this.tCompanyID = new teldeVex.VALRARIXLabel();
        this.txtText = new teldeVex.VALRARIXTextBox();
        this.label20 = new teldeVex.VALRARIXTextBox();
        this.txtRegrate = new teldeVex.VALRARIXTextBox();
        this.tLogid = new teldeVex.VALRARIXLabel();
        this.iLaborID = new teldeVex.VALRARIXLabel();
        this.label112 = new teldeVex.VALRARIXLabel();
        this.tSourceTypeId = new teldeVex.VALRARIXLabel();
        this.tContract = new teldeVex.VALRARIXCustComboBox();
        this.tLaborid = new teldeVex.VALRARIXCustComboBox();
        this.tActDate = new teldeVex.VALRARIXDateTimePicker();
        this.label71 = new Elegant.Ui.Label();
        this.label_4 = new Elegant.Ui.Label();
        this.label81 = new Elegant.Ui.Label();
        this.labelsname = new Elegant.Ui.Label();
        this.txtLabCat = new teldeVex.VALRARIXTextBox();
        this.txtActno = new teldeVex.VALRARIXTextBox();
        this.label88 = new Elegant.Ui.Label();
        this.label101 = new Elegant.Ui.Label();
        this.label2 = new Elegant.Ui.Label();
        this.label1 = new Elegant.Ui.Label();
        this.label72 = new Elegant.Ui.Label();
        this.label12 = new Elegant.Ui.Label();
        this.label131 = new Elegant.Ui.Label();
        this.label55 = new Elegant.Ui.Label();
        this.label121 = new Elegant.Ui.Label();
        this.mainPage = new Elegant.Ui.TabPage();
        this.iList = new garreLix.VALRARIXListView();
        this.detailPage = new Elegant.Ui.TabPage();
        this.txtDetail = new teldeVex.VALRARIXTextBox();
        this.itemPage.SuspendLayout();
        this.mainPage.SuspendLayout();
        this.detailPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(850, 33);
        // 
        // tabControl
        // 
        this.tabControl.Location = new System.Drawing.Point(7, 41);
        this.tabControl.Name = StringTable.Load(1331062357);
        this.tabControl.SelectedTabPage = this.itemPage;
        this.tabControl.Size = new System.Drawing.Size(834, 298);
        this.tabControl.TabIndex = 16;
        this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.mainPage,
            this.itemPage,
            this.detailPage});
        this.tabControl.Text = StringTable.Load(1331038982);
        // 
        // itemPage
        // 
        this.itemPage.ActiveControl = null;
        this.itemPage.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        this.itemPage.Controls.Add(this.txtLaborRate);
        this.itemPage.Controls.Add(this.txtCustName);
        this.itemPage.Controls.Add(this.txtTaskDetail);
        this.itemPage.Controls.Add(this.cbTask);
        this.itemPage.Controls.Add(this.cbPic);
        this.itemPage.Controls.Add(this.iContractItem);
        this.itemPage.Controls.Add(this.iContract);
        this.itemPage.Controls.Add(this.cbLogNo);
        this.itemPage.Controls.Add(this.tTotalTime);
        this.itemPage.Controls.Add(this.tEnd);
        this.itemPage.Controls.Add(this.tStart);
        this.itemPage.Controls.Add(this.label_3);
        this.itemPage.Controls.Add(this.label5);
        this.itemPage.Controls.Add(this.txtSourceType);
        this.itemPage.Controls.Add(this.tCompanyID);
        this.itemPage.Controls.Add(this.txtText);
        this.itemPage.Controls.Add(this.label20);
        this.itemPage.Controls.Add(this.txtRegrate);
        this.itemPage.Controls.Add(this.tLogid);
        this.itemPage.Controls.Add(this.iLaborID);
        this.itemPage.Controls.Add(this.label112);
        this.itemPage.Controls.Add(this.tSourceTypeId);
        this.itemPage.Controls.Add(this.tContract);
        this.itemPage.Controls.Add(this.tLaborid);
        this.itemPage.Controls.Add(this.tActDate);
        this.itemPage.Controls.Add(this.label71);
        this.itemPage.Controls.Add(this.label_4);
        this.itemPage.Controls.Add(this.label81);
        this.itemPage.Controls.Add(this.labelsname);
        this.itemPage.Controls.Add(this.txtLabCat);
        this.itemPage.Controls.Add(this.txtActno);
        this.itemPage.Controls.Add(this.label88);
        this.itemPage.Controls.Add(this.label101);
        this.itemPage.Controls.Add(this.label2);
        this.itemPage.Controls.Add(this.label1);
        this.itemPage.Controls.Add(this.label72);
        this.itemPage.Controls.Add(this.label12);
        this.itemPage.Controls.Add(this.label131);
        this.itemPage.Controls.Add(this.label55);
        this.itemPage.Controls.Add(this.label121);
        this.itemPage.KeyTip = null;
        this.itemPage.Name = StringTable.Load(1331062376);
        this.itemPage.Size = new System.Drawing.Size(832, 276);
        this.itemPage.TabIndex = 1;
        this.itemPage.Text = StringTable.Load(1331062393);
        // 
        // txtLaborRate
        // 
        this.txtLaborRate.BackColor = System.Drawing.Color.White;
        this.txtLaborRate.DataType = teldeVex.FieldDataType.String;
        this.txtLaborRate.FormatString = string.Empty;
        this.txtLaborRate.Label = null;
        this.txtLaborRate.Location = new System.Drawing.Point(351, 244);
        this.txtLaborRate.Mandatory = false;
        this.txtLaborRate.Name = StringTable.Load(1330964309);
        this.txtLaborRate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtLaborRate.Size = new System.Drawing.Size(72, 20);
        this.txtLaborRate.TabIndex = 5;
        this.txtLaborRate.Visible = false;
        // 
        // txtCustName
        // 
        this.txtCustName.BackColor = System.Drawing.Color.White;
        this.txtCustName.DataType = teldeVex.FieldDataType.String;
        this.txtCustName.FormatString = string.Empty;
        this.txtCustName.Label = string.Empty;
        this.txtCustName.Location = new System.Drawing.Point(551, 38);
        this.txtCustName.Mandatory = false;
        this.txtCustName.Name = StringTable.Load(1331088398);
        this.txtCustName.ReadOnly = true;
        this.txtCustName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCustName.Size = new System.Drawing.Size(166, 20);
        this.txtCustName.TabIndex = 12;
        this.txtCustName.TabStop = false;
        // 
        // txtTaskDetail
        // 
        this.txtTaskDetail.BackColor = System.Drawing.Color.White;
        this.txtTaskDetail.DataType = teldeVex.FieldDataType.String;
        this.txtTaskDetail.FormatString = string.Empty;
        this.txtTaskDetail.Label = null;
        this.txtTaskDetail.Location = new System.Drawing.Point(551, 65);
        this.txtTaskDetail.Mandatory = false;
        this.txtTaskDetail.Name = StringTable.Load(1331104329);
        this.txtTaskDetail.ReadOnly = true;
        this.txtTaskDetail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTaskDetail.Size = new System.Drawing.Size(166, 20);
        this.txtTaskDetail.TabIndex = 14;
        this.txtTaskDetail.TabStop = false;
        // 
        // cbTask
        // 
        this.cbTask.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbTask.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbTask.BackColor = System.Drawing.Color.White;
        this.cbTask.DataType = teldeVex.FieldDataType.String;
        this.cbTask.FormattingEnabled = true;
        this.cbTask.Label = null;
        this.cbTask.Location = new System.Drawing.Point(454, 64);
        this.cbTask.Mandatory = false;
        this.cbTask.Name = StringTable.Load(1331154347);
        this.cbTask.ReadOnly = true;
        this.cbTask.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbTask.Size = new System.Drawing.Size(92, 22);
        this.cbTask.TabIndex = 13;
        this.cbTask.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.button1_Click);
        // 
        // cbPic
        // 
        this.cbPic.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbPic.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbPic.BackColor = System.Drawing.Color.White;
        this.cbPic.DataType = teldeVex.FieldDataType.String;
        this.cbPic.FormattingEnabled = true;
        this.cbPic.Label = null;
        this.cbPic.Location = new System.Drawing.Point(454, 37);
        this.cbPic.Mandatory = true;
        this.cbPic.Name = StringTable.Load(1331088422);
        this.cbPic.ReadOnly = true;
        this.cbPic.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbPic.Size = new System.Drawing.Size(92, 22);
        this.cbPic.TabIndex = 11;
        this.cbPic.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.btnLogNo_Click);
        // 
        // iContractItem
        // 
        this.iContractItem.AutoSize = true;
        this.iContractItem.Location = new System.Drawing.Point(251, 34);
        this.iContractItem.Name = StringTable.Load(1331088748);
        this.iContractItem.Size = new System.Drawing.Size(31, 14);
        this.iContractItem.TabIndex = 23;
        this.iContractItem.Text = StringTable.Load(1331059017);
        this.iContractItem.Visible = false;
        // 
        // iContract
        // 
        this.iContract.AutoSize = true;
        this.iContract.Location = new System.Drawing.Point(251, 7);
        this.iContract.Name = StringTable.Load(1331088756);
        this.iContract.Size = new System.Drawing.Size(31, 14);
        this.iContract.TabIndex = 23;
        this.iContract.Text = StringTable.Load(1331059017);
        this.iContract.Visible = false;
        // 
        // cbLogNo
        // 
        this.cbLogNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbLogNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbLogNo.BackColor = System.Drawing.Color.White;
        this.cbLogNo.DataType = teldeVex.FieldDataType.String;
        this.cbLogNo.FormattingEnabled = true;
        this.cbLogNo.Label = StringTable.Load(1331096248);
        this.cbLogNo.Location = new System.Drawing.Point(454, 10);
        this.cbLogNo.Mandatory = true;
        this.cbLogNo.Name = StringTable.Load(1331037898);
        this.cbLogNo.ReadOnly = false;
        this.cbLogNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cbLogNo.Size = new System.Drawing.Size(92, 22);
        this.cbLogNo.TabIndex = 9;
        this.cbLogNo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.btnClear_Click);
        // 
        // tTotalTime
        // 
        this.tTotalTime.BackColor = System.Drawing.Color.White;
        this.tTotalTime.DataType = teldeVex.FieldDataType.Decimal;
        this.tTotalTime.Font = new System.Drawing.Font(StringTable.Load(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tTotalTime.FormatString = string.Empty;
        this.tTotalTime.Label = null;
        this.tTotalTime.Location = new System.Drawing.Point(104, 163);
        this.tTotalTime.Mandatory = false;
        this.tTotalTime.Name = StringTable.Load(1331108056);
        this.tTotalTime.ReadOnly = true;
        this.tTotalTime.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tTotalTime.Size = new System.Drawing.Size(48, 21);
        this.tTotalTime.TabIndex = 8;
        this.tTotalTime.TabStop = false;
        // 
        // tEnd
        // 
        this.tEnd.BackColor = System.Drawing.Color.White;
        this.tEnd.CustomFormat = StringTable.Load(1331108082);
        this.tEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.tEnd.Label = null;
        this.tEnd.Location = new System.Drawing.Point(233, 138);
        this.tEnd.Mandatory = false;
        this.tEnd.Name = StringTable.Load(1331108611);
        this.tEnd.ShowUpDown = true;
        this.tEnd.Size = new System.Drawing.Size(72, 20);
        this.tEnd.TabIndex = 7;
        this.tEnd.ValueChanged += new System.EventHandler(this.dtEndTime_ValueChanged);
        // 
        // tStart
        // 
        this.tStart.BackColor = System.Drawing.Color.White;
        this.tStart.CustomFormat = StringTable.Load(1331108082);
        this.tStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.tStart.Label = null;
        this.tStart.Location = new System.Drawing.Point(104, 138);
        this.tStart.Mandatory = false;
        this.tStart.Name = StringTable.Load(1331108626);
        this.tStart.ShowUpDown = true;
        this.tStart.Size = new System.Drawing.Size(72, 20);
        this.tStart.TabIndex = 6;
        this.tStart.ValueChanged += new System.EventHandler(this.dtStartTime_ValueChanged);
        // 
        // label_3
        // 
        this.label_3.Location = new System.Drawing.Point(186, 141);
        this.label_3.Name = StringTable.Load(1331046780);
        this.label_3.Size = new System.Drawing.Size(45, 14);
        this.label_3.TabIndex = 22;
        this.label_3.Text = StringTable.Load(1331108671);
        this.label_3.UseVisualThemeForForeground = false;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(8, 141);
        this.label5.Name = StringTable.Load(1331044065);
        this.label5.Size = new System.Drawing.Size(93, 14);
        this.label5.TabIndex = 21;
        this.label5.Text = StringTable.Load(1331108684);
        this.label5.UseVisualThemeForForeground = false;
        // 
        // txtSourceType
        // 
        this.txtSourceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtSourceType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtSourceType.BackColor = System.Drawing.Color.White;
        this.txtSourceType.DataType = teldeVex.FieldDataType.String;
        this.txtSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.txtSourceType.FormattingEnabled = true;
        this.txtSourceType.Label = null;
        this.txtSourceType.Location = new System.Drawing.Point(104, 57);
        this.txtSourceType.Mandatory = true;
        this.txtSourceType.Name = StringTable.Load(1330964330);
        this.txtSourceType.ReadOnly = false;
        this.txtSourceType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtSourceType.Size = new System.Drawing.Size(121, 22);
        this.txtSourceType.TabIndex = 2;
        this.txtSourceType.SelectedIndexChanged += new System.EventHandler(this.txtSource_SelectedIndexChanged);
        // 
        // tCompanyID
        // 
        this.tCompanyID.AutoSize = true;
        this.tCompanyID.Location = new System.Drawing.Point(287, 37);
        this.tCompanyID.Name = StringTable.Load(1330932980);
        this.tCompanyID.Size = new System.Drawing.Size(29, 14);
        this.tCompanyID.TabIndex = 12;
        this.tCompanyID.Text = StringTable.Load(1331036271);
        this.tCompanyID.Visible = false;
        // 
        // txtText
        // 
        this.txtText.BackColor = System.Drawing.Color.White;
        this.txtText.DataType = teldeVex.FieldDataType.String;
        this.txtText.FormatString = string.Empty;
        this.txtText.Label = string.Empty;
        this.txtText.Location = new System.Drawing.Point(454, 91);
        this.txtText.Mandatory = false;
        this.txtText.Name = StringTable.Load(1331037777);
        this.txtText.ReadOnly = true;
        this.txtText.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtText.Size = new System.Drawing.Size(197, 20);
        this.txtText.TabIndex = 15;
        // 
        // label20
        // 
        this.label20.BackColor = System.Drawing.Color.White;
        this.label20.DataType = teldeVex.FieldDataType.String;
        this.label20.FormatString = string.Empty;
        this.label20.Label = StringTable.Load(1331088434);
        this.label20.Location = new System.Drawing.Point(551, 11);
        this.label20.Mandatory = true;
        this.label20.Name = StringTable.Load(1331037754);
        this.label20.ReadOnly = true;
        this.label20.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.label20.Size = new System.Drawing.Size(185, 20);
        this.label20.TabIndex = 10;
        this.label20.TabStop = false;
        // 
        // txtRegrate
        // 
        this.txtRegrate.BackColor = System.Drawing.Color.White;
        this.txtRegrate.DataType = teldeVex.FieldDataType.String;
        this.txtRegrate.FormatString = string.Empty;
        this.txtRegrate.Label = null;
        this.txtRegrate.Location = new System.Drawing.Point(454, 117);
        this.txtRegrate.Mandatory = true;
        this.txtRegrate.Multiline = true;
        this.txtRegrate.Name = StringTable.Load(1330964337);
        this.txtRegrate.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txtRegrate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRegrate.Size = new System.Drawing.Size(362, 145);
        this.txtRegrate.TabIndex = 16;
        // 
        // tLogid
        // 
        this.tLogid.AutoSize = true;
        this.tLogid.Location = new System.Drawing.Point(292, 13);
        this.tLogid.Name = StringTable.Load(1331037764);
        this.tLogid.Size = new System.Drawing.Size(13, 14);
        this.tLogid.TabIndex = 4;
        this.tLogid.Text = StringTable.Load(1331105522);
        this.tLogid.Visible = false;
        // 
        // iLaborID
        // 
        this.iLaborID.AutoSize = true;
        this.iLaborID.Location = new System.Drawing.Point(325, 118);
        this.iLaborID.Name = StringTable.Load(1330964377);
        this.iLaborID.Size = new System.Drawing.Size(13, 14);
        this.iLaborID.TabIndex = 4;
        this.iLaborID.Text = StringTable.Load(1331105522);
        this.iLaborID.Visible = false;
        // 
        // label112
        // 
        this.label112.AutoSize = true;
        this.label112.Location = new System.Drawing.Point(304, 119);
        this.label112.Name = StringTable.Load(1330964395);
        this.label112.Size = new System.Drawing.Size(13, 14);
        this.label112.TabIndex = 4;
        this.label112.Text = StringTable.Load(1331105522);
        this.label112.Visible = false;
        // 
        // tSourceTypeId
        // 
        this.tSourceTypeId.AutoSize = true;
        this.tSourceTypeId.Location = new System.Drawing.Point(303, 65);
        this.tSourceTypeId.Name = StringTable.Load(1330964404);
        this.tSourceTypeId.Size = new System.Drawing.Size(13, 14);
        this.tSourceTypeId.TabIndex = 4;
        this.tSourceTypeId.Text = StringTable.Load(1331105522);
        this.tSourceTypeId.Visible = false;
        // 
        // tContract
        // 
        this.tContract.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.tContract.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.tContract.BackColor = System.Drawing.Color.White;
        this.tContract.DataType = teldeVex.FieldDataType.String;
        this.tContract.FormattingEnabled = true;
        this.tContract.Label = null;
        this.tContract.Location = new System.Drawing.Point(104, 111);
        this.tContract.Mandatory = true;
        this.tContract.Name = StringTable.Load(1330964417);
        this.tContract.ReadOnly = true;
        this.tContract.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tContract.Size = new System.Drawing.Size(198, 22);
        this.tContract.TabIndex = 4;
        this.tContract.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.btnJob_Click);
        // 
        // tLaborid
        // 
        this.tLaborid.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.tLaborid.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.tLaborid.BackColor = System.Drawing.Color.White;
        this.tLaborid.DataType = teldeVex.FieldDataType.String;
        this.tLaborid.FormattingEnabled = true;
        this.tLaborid.Label = null;
        this.tLaborid.Location = new System.Drawing.Point(104, 84);
        this.tLaborid.Mandatory = true;
        this.tLaborid.Name = StringTable.Load(1330964460);
        this.tLaborid.ReadOnly = true;
        this.tLaborid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tLaborid.Size = new System.Drawing.Size(234, 22);
        this.tLaborid.TabIndex = 3;
        this.tLaborid.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.btnLabor_Click);
        // 
        // tActDate
        // 
        this.tActDate.BackColor = System.Drawing.Color.White;
        this.tActDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.tActDate.Label = null;
        this.tActDate.Location = new System.Drawing.Point(104, 32);
        this.tActDate.Mandatory = false;
        this.tActDate.Name = StringTable.Load(1331088479);
        this.tActDate.ReadOnly = false;
        this.tActDate.Size = new System.Drawing.Size(100, 20);
        this.tActDate.TabIndex = 1;
        // 
        // label71
        // 
        this.label71.Location = new System.Drawing.Point(358, 119);
        this.label71.Name = StringTable.Load(1331048086);
        this.label71.Size = new System.Drawing.Size(83, 14);
        this.label71.TabIndex = 0;
        this.label71.Text = StringTable.Load(1331097696);
        this.label71.UseVisualThemeForForeground = false;
        // 
        // label_4
        // 
        this.label_4.Location = new System.Drawing.Point(255, 248);
        this.label_4.Name = StringTable.Load(1331065261);
        this.label_4.Size = new System.Drawing.Size(93, 14);
        this.label_4.TabIndex = 0;
        this.label_4.Text = StringTable.Load(1330964472);
        this.label_4.UseVisualThemeForForeground = false;
        this.label_4.Visible = false;
        // 
        // label81
        // 
        this.label81.Location = new System.Drawing.Point(8, 115);
        this.label81.Name = StringTable.Load(1331048005);
        this.label81.Size = new System.Drawing.Size(93, 14);
        this.label81.TabIndex = 0;
        this.label81.Text = StringTable.Load(1330963978);
        this.label81.UseVisualThemeForForeground = false;
        // 
        // labelsname
        // 
        this.labelsname.Location = new System.Drawing.Point(8, 88);
        this.labelsname.Name = StringTable.Load(1331048033);
        this.labelsname.Size = new System.Drawing.Size(93, 14);
        this.labelsname.TabIndex = 0;
        this.labelsname.Text = StringTable.Load(1330963985);
        this.labelsname.UseVisualThemeForForeground = false;
        // 
        // txtLabCat
        // 
        this.txtLabCat.BackColor = System.Drawing.Color.White;
        this.txtLabCat.DataType = teldeVex.FieldDataType.String;
        this.txtLabCat.Enabled = false;
        this.txtLabCat.FormatString = string.Empty;
        this.txtLabCat.Label = null;
        this.txtLabCat.Location = new System.Drawing.Point(343, 210);
        this.txtLabCat.Mandatory = false;
        this.txtLabCat.Name = StringTable.Load(1330933509);
        this.txtLabCat.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtLabCat.Size = new System.Drawing.Size(100, 20);
        this.txtLabCat.TabIndex = 5;
        this.txtLabCat.Visible = false;
        // 
        // txtActno
        // 
        this.txtActno.BackColor = System.Drawing.Color.White;
        this.txtActno.DataType = teldeVex.FieldDataType.String;
        this.txtActno.FormatString = string.Empty;
        this.txtActno.Label = null;
        this.txtActno.Location = new System.Drawing.Point(104, 7);
        this.txtActno.Mandatory = true;
        this.txtActno.Name = StringTable.Load(1331088488);
        this.txtActno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtActno.Size = new System.Drawing.Size(100, 20);
        this.txtActno.TabIndex = 0;
        // 
        // label88
        // 
        this.label88.Location = new System.Drawing.Point(8, 61);
        this.label88.Name = StringTable.Load(1331051163);
        this.label88.Size = new System.Drawing.Size(93, 14);
        this.label88.TabIndex = 0;
        this.label88.Text = StringTable.Load(1330964028);
        this.label88.UseVisualThemeForForeground = false;
        // 
        // label101
        // 
        this.label101.Location = new System.Drawing.Point(255, 214);
        this.label101.Name = StringTable.Load(1331043984);
        this.label101.Size = new System.Drawing.Size(83, 14);
        this.label101.TabIndex = 0;
        this.label101.Text = StringTable.Load(1330933540);
        this.label101.UseVisualThemeForForeground = false;
        this.label101.Visible = false;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(358, 68);
        this.label2.Name = StringTable.Load(1331066373);
        this.label2.Size = new System.Drawing.Size(95, 14);
        this.label2.TabIndex = 0;
        this.label2.Text = StringTable.Load(1331047207);
        this.label2.UseVisualThemeForForeground = false;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(358, 41);
        this.label1.Name = StringTable.Load(1331043179);
        this.label1.Size = new System.Drawing.Size(93, 14);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.Load(1331088893);
        this.label1.UseVisualThemeForForeground = false;
        // 
        // label72
        // 
        this.label72.Location = new System.Drawing.Point(358, 14);
        this.label72.Name = StringTable.Load(1331044045);
        this.label72.Size = new System.Drawing.Size(93, 14);
        this.label72.TabIndex = 0;
        this.label72.Text = StringTable.Load(1331096248);
        this.label72.UseVisualThemeForForeground = false;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(358, 93);
        this.label12.Name = StringTable.Load(1331044050);
        this.label12.Size = new System.Drawing.Size(93, 14);
        this.label12.TabIndex = 0;
        this.label12.Text = StringTable.Load(1331156406);
        this.label12.UseVisualThemeForForeground = false;
        // 
        // label131
        // 
        this.label131.Font = new System.Drawing.Font(StringTable.Load(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label131.Location = new System.Drawing.Point(8, 166);
        this.label131.Name = StringTable.Load(1331043958);
        this.label131.Size = new System.Drawing.Size(93, 15);
        this.label131.TabIndex = 0;
        this.label131.Text = StringTable.Load(1331108069);
        this.label131.UseVisualThemeForForeground = false;
        // 
        // label55
        // 
        this.label55.Location = new System.Drawing.Point(8, 34);
        this.label55.Name = StringTable.Load(1331046184);
        this.label55.Size = new System.Drawing.Size(93, 14);
        this.label55.TabIndex = 0;
        this.label55.Text = StringTable.Load(1331061033);
        this.label55.UseVisualThemeForForeground = false;
        // 
        // label121
        // 
        this.label121.Location = new System.Drawing.Point(8, 10);
        this.label121.Name = StringTable.Load(1331051140);
        this.label121.Size = new System.Drawing.Size(93, 14);
        this.label121.TabIndex = 0;
        this.label121.Text = StringTable.Load(1331088507);
        this.label121.UseVisualThemeForForeground = false;
        // 
        // mainPage
        // 
        this.mainPage.ActiveControl = null;
        this.mainPage.Controls.Add(this.iList);
        this.mainPage.KeyTip = null;
        this.mainPage.Name = StringTable.Load(1331060803);
        this.mainPage.Size = new System.Drawing.Size(832, 276);
        this.mainPage.TabIndex = 0;
        this.mainPage.Text = StringTable.Load(1330964041);
        // 
        // iList
        // 
        this.iList.BackColor = System.Drawing.Color.Transparent;
        this.iList.ColTypes = null;
        this.iList.Columns = null;
        this.iList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.iList.Font = new System.Drawing.Font(StringTable.Load(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.iList.Location = new System.Drawing.Point(0, 0);
        this.iList.LocTitles = null;
        this.iList.Name = StringTable.Load(1331060816);
        this.iList.ShowContextMenu = false;
        this.iList.Size = new System.Drawing.Size(832, 276);
        this.iList.TabIndex = 2;
        this.iList.Titles = null;
        // 
        // detailPage
        // 
        this.detailPage.ActiveControl = null;
        this.detailPage.Controls.Add(this.txtDetail);
        this.detailPage.KeyTip = null;
        this.detailPage.Name = StringTable.Load(1331060838);
        this.detailPage.Size = new System.Drawing.Size(832, 276);
        this.detailPage.TabIndex = 2;
        this.detailPage.Text = StringTable.Load(1331060855);
        // 
        // txtDetail
        // 
        this.txtDetail.BackColor = System.Drawing.Color.White;
        this.txtDetail.DataType = teldeVex.FieldDataType.String;
        this.txtDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtDetail.FormatString = string.Empty;
        this.txtDetail.Label = StringTable.Load(1331060855);
        this.txtDetail.Location = new System.Drawing.Point(0, 0);
        this.txtDetail.Mandatory = false;
        this.txtDetail.MaxLength = 1000;
        this.txtDetail.Multiline = true;
        this.txtDetail.Name = StringTable.Load(1331060875);
        this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtDetail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDetail.Size = new System.Drawing.Size(832, 276);
        this.txtDetail.TabIndex = 6;
        // 
        // WorkActivityForm2
        // 
        this.ClientSize = new System.Drawing.Size(850, 370);
        this.Controls.Add(this.tabControl);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Load(1331128396);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.Load(1330963508);
        this.Load += new System.EventHandler(this.WorkActivityForm2_Load);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.itemPage.ResumeLayout(false);
        this.itemPage.PerformLayout();
        this.mainPage.ResumeLayout(false);
        this.detailPage.ResumeLayout(false);
        this.detailPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
