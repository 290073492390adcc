/*
 * Provides a BaseForm screen for entering and listing site log records, with a SiteLog object held
 * in curtab as the record being edited. The constructor builds every control through PrepareGUI
 * and then sets the edit data source, screen id and delete tables. On Load, the list view is
 * configured with a query that depends on the signed-in user's company and year, a new record is
 * started, and the first tab is shown. AfterNew, AfterValidata and AfterSave fill defaults, check
 * the start and end times, draw auto-numbered site numbers, and write the log id back. AfterNew
 * and AfterValidata store the drawn sequence number in curtab under the same key, and the time
 * pickers keep a read-only total-time box current through WorkActivity.CalTotalTime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using garreLix;
using teldeVex;

/// <summary>
/// Sealed screen class. Record handling such as New, iMode, curtab and the button flags comes from
/// BaseForm, and this class adds the site-log fields and their rules.
/// </summary>
public sealed class WorkActivityForm : BaseForm
{
    /// <summary>
    /// Holds the sequence number drawn by SetLogNo when no log exists for the chosen date, and
    /// stays 0 until then.
    /// </summary>
    private int m_logid = 0;
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabControl1;
    private Elegant.Ui.TabPage listTab;
    private Elegant.Ui.TabPage editTab;
    private garreLix.VALRARIXListView logList;
    private Elegant.Ui.Label lblCountry;
    private Elegant.Ui.Label lblDate;
    private Elegant.Ui.Label lblLogDate;
    private Elegant.Ui.Label lblSiteNo;
    private teldeVex.VALRARIXLabel id_logid;
    private teldeVex.VALRARIXTextBox txtInspector;
    private teldeVex.VALRARIXTextBox tbSiteNo;
    private teldeVex.VALRARIXDateTimePicker dtLogDate;
    private Elegant.Ui.Label lblRemarks;
    private teldeVex.VALRARIXTextBox txtRemarks;
    private Elegant.Ui.TabPage emailTab;
    private teldeVex.VALRARIXTextBox txtMsgBody;
    private teldeVex.VALRARIXLabel lbl_logid;
    private teldeVex.VALRARIXTextBox txtLogno;
    private Elegant.Ui.Label lblLogno;
    private teldeVex.VALRARIXComboBox cboShift;
    private Elegant.Ui.Label lblShift;
    private Elegant.Ui.Label lblInspector;
    private teldeVex.VALRARIXCustComboBox txtInspector_id;
    private teldeVex.VALRARIXLabel lbl_empid;
    private Elegant.Ui.Label lblSiteStatus;
    private teldeVex.VALRARIXTextBox id_empid;
    private DropDownComboBox txtCountry;
    /// <summary>
    /// Read-only decimal box showing the text returned by WorkActivity.CalTotalTime for the two
    /// time pickers below.
    /// </summary>
    private teldeVex.VALRARIXTextBox StartEndTime;
    private Elegant.Ui.Label lblTotalTime;
    private teldeVex.VALRARIXTimePicker dtpEndTime;
    private teldeVex.VALRARIXTimePicker dtpStartTime;
    private Elegant.Ui.Label lblEndTime;
    private Elegant.Ui.Label lblStartTime;

	public WorkActivityForm()
	{
	
		// Controls are created first, because every later statement and the Load handler use the
		// fields that PrepareGUI assigns.
		PrepareGUI();
		// curtab is the record object for this screen. AfterNew and AfterValidata store the
		// sequence number in it, and AfterSave reads its ID.
		this.curtab = new SiteLog();
	    // The same string id is passed to logList.Init as the list source on Load, so editing and
	    // listing share one source name.
	    EditDataSource = StringTable.elf(1330933039);
		screenid = 64;
		DeleteTables = StringTable.elf(1330933049);
	}

	private void WorkActivityForm_Load(object sender, System.EventArgs e)
	{
	    logList.Titles = StringTable.elf(1330933071);
	    logList.Columns = StringTable.elf(1330933147);
	    logList.ColSeq = StringTable.elf(1330933214);
		// The second argument is built by splicing UserProfile.compid and UserProfile.yearid
		// between fixed fragments, so the rows listed depend on the signed-in profile's company
		// and year.
		logList.Init(StringTable.elf(1330933039), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1330933223));
		// focusctrl names tbSiteNo as the inherited focus target, the first field of the edit tab
		// with TabIndex 0.
		focusctrl = tbSiteNo;
	    // Starts a blank record as soon as the form loads, so the edit tab is already filled with
	    // AfterNew's defaults when the user switches to it.
	    New();
		// listTab is first in the AddRange order (list, edit, email), so the list is shown even
		// though PrepareGUI selected editTab.
		tabControl1.SelectFirstTab();
        // Overrides the true value set in PrepareGUI, and Print has no body.
        ShowPrintBtn = false;
	}

    /// <summary>
    /// Returns false to reject the record and true to accept it. Checks run in order: times first,
    /// then site-number assignment only for new records.
    /// </summary>
    public bool AfterValidata()
    {
        // Equal times are rejected as well as reversed ones. For example, a start of 09:00 and an
        // end of 08:30 fails here, and so does 09:00 to 09:00.
        if (this.dtpEndTime.Value <= this.dtpStartTime.Value)
        {
            Msg.Warning(StringTable.elf(1331103144));
            // Resetting the end time fires dtpEndTime_ValueChanged when the value actually
            // changes, so the total-time box is recomputed for the reset pair.
            this.dtpEndTime.Value = this.dtpStartTime.Value;
            return false;
        }

        // Only new records draw a number here, and existing records keep the site number they
        // already have.
        if (this.iMode == Mode.New)
        {
            string newsiteno = string.Empty;
            int seqno = 0;
            if (Document.IsAuto(StringTable.elf(1330933239)))
            {
                // NewID returns the next number for this key and writes its sequence number into
                // seqno through ref. That sequence number is stored in curtab just below, under
                // the same key that AfterNew uses.
                newsiteno = Document.NewID(StringTable.elf(1330933239), ref seqno, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), seqno);
                // Because NewID is called again at validation, the number shown since AfterNew is
                // replaced whenever the newly returned value differs from it.
                if (tbSiteNo.Text != newsiteno)
                {
                    tbSiteNo.Text = newsiteno;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Fills defaults for a new record: the site number and its lock state, the first shift, and
    /// the current user as inspector.
    /// </summary>
    public void AfterNew()
    {
        int seqno = 0;
        // With auto-numbering on, the number is drawn now and the box is locked. With it off, the
        // user types the number and the stored sequence is reset to 0.
        if (Document.IsAuto(StringTable.elf(1330933239)))
        {
            this.tbSiteNo.Text = Document.NewID(StringTable.elf(1330933239), ref seqno, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), seqno);
            this.tbSiteNo.ReadOnly = true;
        }
        else
        {
            this.tbSiteNo.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }

        // Picks the first of the four shift entries that PrepareGUI adds to cboShift.
        this.cboShift.SelectedIndex = 0;
        // The visible inspector name and the hidden employee id are set together.
        // txtInspector_Dropdown later replaces both as a pair.
        this.txtInspector_id.Text = UserProfile.empname;
        this.lbl_empid.Text = UserProfile.empid.ToString();
    }

    /// <summary>
    /// Requires curtab.ID to identify the saved record. A separate SiteLog is opened by that ID,
    /// its logid is set from the hidden lbl_logid label, and it is written with the current user
    /// id.
    /// </summary>
    public void AfterSave()
    {
        SiteLog s = new SiteLog();
        s.Open(this.curtab.ID);
        // IntegerValue of the hidden label is used, so the log id must already be in lbl_logid,
        // which SetLogNo fills when a log exists for the date.
        s.logid = this.lbl_logid.IntegerValue;
        s.Update(UserProfile.userid);
    }

    /// <summary>
    /// Looks up the log for the date in dtLogDate. If a row is found, its number and id fill
    /// txtLogno and lbl_logid. Otherwise a new log number is drawn under a separate numbering key.
    /// </summary>
    private void SetLogNo()
	{
		DailyLogEntry daily = new DailyLogEntry();
        // The log date is formatted with a fixed format string and spliced into the query text.
        // One SQLQuery is built and read for that date.
        SQLQuery q = new SQLQuery(StringTable.elf(1330932760) + this.dtLogDate.Value.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907), true);
		// Only the first row returned is used, and the method returns before any new number is
		// drawn.
		if (q.Read()) 
		{
			this.txtLogno.Text = q.GetString(StringTable.elf(1330932830));
            this.lbl_logid.Text = q.GetInt32(StringTable.elf(1331036271)).ToString();

			q.Next ();
			return;
		}
        // No log exists for the date, so a number is drawn. The sequence number is stored in
        // curtab under the same key used for the site number, and is also kept in m_logid.
        int seqno = 0;
        daily.logno = Document.NewID(StringTable.elf(1330932818), ref seqno, string.Empty, true);
        curtab.SetValue(StringTable.elf(1331063847), seqno);
        m_logid = seqno;
        this.txtLogno.Text = daily.logno;
	}

	/// <summary>
	/// Has no body. The Load handler hides the print button by setting ShowPrintBtn to false.
	/// </summary>
	public void Print()
	{
	}

	/// <summary>
	/// Wired to txtInspector_id's CustomDropDown. Employee.ShowList returns null when nothing is
	/// chosen, leaving both fields unchanged.
	/// </summary>
	private void txtInspector_Dropdown(object sender)
	{
		System.Data.DataRow[] drows = Employee.ShowList (txtInspector_id);
		if (drows != null)
		{
			// The first returned row supplies both the displayed employee name and the id kept in
			// the hidden lbl_empid label.
			txtInspector_id.Text = drows[0][StringTable.elf(1331076647)].ToString ();
			lbl_empid.Text = drows[0][StringTable.elf(1331037039)].ToString ();
		}
	}

	/// <summary>
	/// Wired to txtCountry's CustomDropDown. When the country box has text, txtInspector's colour
	/// is reset, and an empty country leaves it as it is.
	/// </summary>
	private void txtCountry_Dropdown(object sender)
	{
		if (txtCountry.Text != string.Empty)
		{
            txtInspector.ResetColor();
		}
	}

	private void dtpStartTime_ValueChanged(object sender, System.EventArgs e)
	{
        // Both pickers run the same calculation, so a change to either one refreshes the total
        // from the current start and end pair.
        this.StartEndTime.Text = WorkActivity.CalTotalTime(this.dtpStartTime.Value, this.dtpEndTime.Value);
	}

	private void dtpEndTime_ValueChanged(object sender, System.EventArgs e)
	{
        this.StartEndTime.Text = WorkActivity.CalTotalTime(this.dtpStartTime.Value, this.dtpEndTime.Value);
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// components is the container passed to txtCountry's constructor in PrepareGUI. It is
		// disposed only on explicit disposal, and not from a finalizer.
		if( disposing && this.components != null ) 
		{
			this.components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void PrepareGUI()
	{
		// The container must exist before txtCountry is constructed, because its constructor
		// receives it.
		this.components = new System.ComponentModel.Container();
        this.tabControl1 = new Elegant.Ui.TabControl();
        this.editTab = new Elegant.Ui.TabPage();
        this.StartEndTime = new teldeVex.VALRARIXTextBox();
        this.lblTotalTime = new Elegant.Ui.Label();
        this.dtpEndTime = new teldeVex.VALRARIXTimePicker();
        this.dtpStartTime = new teldeVex.VALRARIXTimePicker();
        this.lblEndTime = new Elegant.Ui.Label();
        this.lblStartTime = new Elegant.Ui.Label();
        this.txtRemarks = new teldeVex.VALRARIXTextBox();
        this.cboShift = new teldeVex.VALRARIXComboBox();
        this.lblRemarks = new Elegant.Ui.Label();
        this.txtCountry = new DropDownComboBox(this.components);
        this.lblShift = new Elegant.Ui.Label();
        this.lbl_empid = new teldeVex.VALRARIXLabel();
        this.lbl_logid = new teldeVex.VALRARIXLabel();
        this.txtLogno = new teldeVex.VALRARIXTextBox();
        this.lblInspector = new Elegant.Ui.Label();
        this.lblLogno = new Elegant.Ui.Label();
        this.lblSiteStatus = new Elegant.Ui.Label();
        this.lblCountry = new Elegant.Ui.Label();
        this.lblDate = new Elegant.Ui.Label();
        this.lblLogDate = new Elegant.Ui.Label();
        this.lblSiteNo = new Elegant.Ui.Label();
        this.id_logid = new teldeVex.VALRARIXLabel();
        this.txtInspector_id = new teldeVex.VALRARIXCustComboBox();
        this.id_empid = new teldeVex.VALRARIXTextBox();
        this.txtInspector = new teldeVex.VALRARIXTextBox();
        this.tbSiteNo = new teldeVex.VALRARIXTextBox();
        this.dtLogDate = new teldeVex.VALRARIXDateTimePicker();
        this.listTab = new Elegant.Ui.TabPage();
        this.logList = new garreLix.VALRARIXListView();
        this.emailTab = new Elegant.Ui.TabPage();
        this.txtMsgBody = new teldeVex.VALRARIXTextBox();
        // Layout is suspended on the three tab pages and the form while properties are set. The
        // matching ResumeLayout calls at the end apply the layout once.
        this.editTab.SuspendLayout();
        this.listTab.SuspendLayout();
        this.emailTab.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(586, 33);
        // 
        // tabControl1
        // 
        this.tabControl1.Location = new System.Drawing.Point(7, 41);
        this.tabControl1.Name = StringTable.elf(1331062357);
        // Load later calls SelectFirstTab, so listTab is the page the user actually sees first.
        this.tabControl1.SelectedTabPage = this.editTab;
        this.tabControl1.Size = new System.Drawing.Size(570, 318);
        this.tabControl1.TabIndex = 16;
        // The order of this array decides which page SelectFirstTab shows: list, then edit, then
        // email.
        this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.listTab,
        this.editTab,
        this.emailTab});
        this.tabControl1.Text = StringTable.elf(1331038982);
        // 
        // editTab
        // 
        this.editTab.ActiveControl = null;
        this.editTab.Controls.Add(this.StartEndTime);
        this.editTab.Controls.Add(this.lblTotalTime);
        this.editTab.Controls.Add(this.dtpEndTime);
        this.editTab.Controls.Add(this.dtpStartTime);
        this.editTab.Controls.Add(this.lblEndTime);
        this.editTab.Controls.Add(this.lblStartTime);
        this.editTab.Controls.Add(this.txtRemarks);
        this.editTab.Controls.Add(this.cboShift);
        this.editTab.Controls.Add(this.lblRemarks);
        this.editTab.Controls.Add(this.txtCountry);
        this.editTab.Controls.Add(this.lblShift);
        this.editTab.Controls.Add(this.lbl_empid);
        this.editTab.Controls.Add(this.lbl_logid);
        this.editTab.Controls.Add(this.txtLogno);
        this.editTab.Controls.Add(this.lblInspector);
        this.editTab.Controls.Add(this.lblLogno);
        this.editTab.Controls.Add(this.lblSiteStatus);
        this.editTab.Controls.Add(this.lblCountry);
        this.editTab.Controls.Add(this.lblDate);
        this.editTab.Controls.Add(this.lblLogDate);
        this.editTab.Controls.Add(this.lblSiteNo);
        this.editTab.Controls.Add(this.id_logid);
        this.editTab.Controls.Add(this.txtInspector_id);
        this.editTab.Controls.Add(this.id_empid);
        this.editTab.Controls.Add(this.txtInspector);
        this.editTab.Controls.Add(this.tbSiteNo);
        this.editTab.Controls.Add(this.dtLogDate);
        this.editTab.KeyTip = null;
        this.editTab.Name = StringTable.elf(1331062376);
        this.editTab.Size = new System.Drawing.Size(568, 296);
        this.editTab.TabIndex = 1;
        this.editTab.Text = StringTable.elf(1331062393);
        // 
        // StartEndTime
        // 
        this.StartEndTime.BackColor = System.Drawing.Color.White;
        // Decimal and read-only, this box is written only by the two ValueChanged handlers.
        this.StartEndTime.DataType = teldeVex.FieldDataType.Decimal;
        this.StartEndTime.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.StartEndTime.FormatString = string.Empty;
        this.StartEndTime.Label = null;
        this.StartEndTime.Location = new System.Drawing.Point(418, 136);
        this.StartEndTime.Mandatory = false;
        this.StartEndTime.Name = StringTable.elf(1331108056);
        this.StartEndTime.ReadOnly = true;
        this.StartEndTime.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.StartEndTime.Size = new System.Drawing.Size(48, 21);
        this.StartEndTime.TabIndex = 117;
        // 
        // lblTotalTime
        // 
        this.lblTotalTime.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTotalTime.Location = new System.Drawing.Point(318, 139);
        this.lblTotalTime.Name = StringTable.elf(1331048086);
        this.lblTotalTime.Size = new System.Drawing.Size(98, 15);
        this.lblTotalTime.TabIndex = 116;
        this.lblTotalTime.Text = StringTable.elf(1331108069);
        this.lblTotalTime.UseVisualThemeForForeground = false;
        // 
        // dtpEndTime
        // 
        this.dtpEndTime.BackColor = System.Drawing.Color.White;
        // Both pickers share one custom format and ShowUpDown, so they are edited with spin
        // buttons instead of a calendar drop-down.
        this.dtpEndTime.CustomFormat = StringTable.elf(1331108082);
        this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpEndTime.Label = null;
        this.dtpEndTime.Location = new System.Drawing.Point(418, 111);
        this.dtpEndTime.Mandatory = false;
        this.dtpEndTime.Name = StringTable.elf(1331108611);
        this.dtpEndTime.ShowUpDown = true;
        this.dtpEndTime.Size = new System.Drawing.Size(72, 20);
        this.dtpEndTime.TabIndex = 113;
        // Connects the end picker to the total-time recalculation, which is also triggered when
        // AfterValidata resets the end value.
        this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
        // 
        // dtpStartTime
        // 
        this.dtpStartTime.BackColor = System.Drawing.Color.White;
        this.dtpStartTime.CustomFormat = StringTable.elf(1331108082);
        this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpStartTime.Label = null;
        this.dtpStartTime.Location = new System.Drawing.Point(418, 84);
        this.dtpStartTime.Mandatory = false;
        this.dtpStartTime.Name = StringTable.elf(1331108626);
        this.dtpStartTime.ShowUpDown = true;
        this.dtpStartTime.Size = new System.Drawing.Size(72, 20);
        this.dtpStartTime.TabIndex = 112;
        this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
        // 
        // lblEndTime
        // 
        this.lblEndTime.Location = new System.Drawing.Point(318, 113);
        this.lblEndTime.Name = StringTable.elf(1331046780);
        this.lblEndTime.Size = new System.Drawing.Size(98, 14);
        this.lblEndTime.TabIndex = 114;
        this.lblEndTime.Text = StringTable.elf(1331108671);
        this.lblEndTime.UseVisualThemeForForeground = false;
        // 
        // lblStartTime
        // 
        this.lblStartTime.Location = new System.Drawing.Point(318, 86);
        this.lblStartTime.Name = StringTable.elf(1331044050);
        this.lblStartTime.Size = new System.Drawing.Size(98, 14);
        this.lblStartTime.TabIndex = 115;
        this.lblStartTime.Text = StringTable.elf(1331108684);
        this.lblStartTime.UseVisualThemeForForeground = false;
        // 
        // txtRemarks
        // 
        this.txtRemarks.BackColor = System.Drawing.Color.White;
        this.txtRemarks.DataType = teldeVex.FieldDataType.String;
        this.txtRemarks.FormatString = string.Empty;
        this.txtRemarks.Label = null;
        this.txtRemarks.Location = new System.Drawing.Point(96, 163);
        // Mandatory, multi-line, and limited to 500 characters.
        this.txtRemarks.Mandatory = true;
        this.txtRemarks.MaxLength = 500;
        this.txtRemarks.Multiline = true;
        this.txtRemarks.Name = StringTable.elf(1330932856);
        this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemarks.Size = new System.Drawing.Size(445, 96);
        this.txtRemarks.TabIndex = 7;
        // 
        // cboShift
        // 
        this.cboShift.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboShift.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboShift.BackColor = System.Drawing.Color.White;
        this.cboShift.DataType = teldeVex.FieldDataType.String;
        this.cboShift.FormattingEnabled = true;
        // Four fixed entries. AfterNew selects index 0 for every new record.
        this.cboShift.Items.AddRange(new object[] {
        StringTable.elf(1330932871),
        StringTable.elf(1330932885),
        StringTable.elf(1330932906),
        StringTable.elf(1331076711)});
        this.cboShift.Label = null;
        this.cboShift.Location = new System.Drawing.Point(96, 136);
        this.cboShift.Mandatory = true;
        this.cboShift.Name = StringTable.elf(1330932919);
        this.cboShift.ReadOnly = true;
        this.cboShift.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboShift.Size = new System.Drawing.Size(121, 22);
        this.cboShift.TabIndex = 6;
        // 
        // lblRemarks
        // 
        this.lblRemarks.Location = new System.Drawing.Point(10, 167);
        this.lblRemarks.Name = StringTable.elf(1331044045);
        this.lblRemarks.Size = new System.Drawing.Size(83, 14);
        this.lblRemarks.TabIndex = 20;
        this.lblRemarks.Text = StringTable.elf(1330932929);
        this.lblRemarks.UseVisualThemeForForeground = false;
        // 
        // txtCountry
        // 
        this.txtCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtCountry.BackColor = System.Drawing.Color.White;
        this.txtCountry.DataType = teldeVex.FieldDataType.String;
        this.txtCountry.FormattingEnabled = true;
        this.txtCountry.Label = null;
        this.txtCountry.Location = new System.Drawing.Point(96, 57);
        this.txtCountry.Mandatory = false;
        this.txtCountry.Name = StringTable.elf(1331037898);
        this.txtCountry.ReadOnly = false;
        this.txtCountry.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtCountry.Size = new System.Drawing.Size(94, 22);
        this.txtCountry.TabIndex = 2;
        // Runs txtCountry_Dropdown when the country box's custom drop-down is opened.
        this.txtCountry.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtCountry_Dropdown);
        // 
        // lblShift
        // 
        this.lblShift.Location = new System.Drawing.Point(10, 140);
        this.lblShift.Name = StringTable.elf(1331044065);
        this.lblShift.Size = new System.Drawing.Size(83, 14);
        this.lblShift.TabIndex = 20;
        this.lblShift.Text = StringTable.elf(1330932951);
        this.lblShift.UseVisualThemeForForeground = false;
        // 
        // lbl_empid
        // 
        this.lbl_empid.AutoSize = true;
        this.lbl_empid.Location = new System.Drawing.Point(483, 57);
        this.lbl_empid.Name = StringTable.elf(1331147094);
        this.lbl_empid.Size = new System.Drawing.Size(43, 14);
        this.lbl_empid.TabIndex = 25;
        this.lbl_empid.Text = StringTable.elf(1330932966);
        // Hidden holder for the employee id, set by AfterNew and by txtInspector_Dropdown.
        this.lbl_empid.Visible = false;
        // 
        // lbl_logid
        // 
        this.lbl_logid.AutoSize = true;
        this.lbl_logid.Location = new System.Drawing.Point(441, 57);
        this.lbl_logid.Name = StringTable.elf(1330932980);
        this.lbl_logid.Size = new System.Drawing.Size(29, 14);
        this.lbl_logid.TabIndex = 25;
        this.lbl_logid.Text = StringTable.elf(1331036271);
        // Hidden holder for the log id. AfterSave reads its IntegerValue, and SetLogNo fills it
        // from the query row.
        this.lbl_logid.Visible = false;
        // 
        // txtLogno
        // 
        this.txtLogno.BackColor = System.Drawing.Color.White;
        this.txtLogno.DataType = teldeVex.FieldDataType.String;
        // Disabled and hidden, so its text comes only from SetLogNo.
        this.txtLogno.Enabled = false;
        this.txtLogno.FormatString = string.Empty;
        this.txtLogno.Label = null;
        this.txtLogno.Location = new System.Drawing.Point(451, 10);
        this.txtLogno.Mandatory = false;
        this.txtLogno.Name = StringTable.elf(1330933509);
        this.txtLogno.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtLogno.Size = new System.Drawing.Size(100, 20);
        this.txtLogno.TabIndex = 111;
        this.txtLogno.Visible = false;
        // 
        // lblInspector
        // 
        this.lblInspector.Location = new System.Drawing.Point(10, 113);
        this.lblInspector.Name = StringTable.elf(1331051163);
        this.lblInspector.Size = new System.Drawing.Size(83, 14);
        this.lblInspector.TabIndex = 22;
        this.lblInspector.Text = StringTable.elf(1330933530);
        this.lblInspector.UseVisualThemeForForeground = false;
        // 
        // lblLogno
        // 
        this.lblLogno.Location = new System.Drawing.Point(365, 13);
        this.lblLogno.Name = StringTable.elf(1331048033);
        this.lblLogno.Size = new System.Drawing.Size(61, 14);
        this.lblLogno.TabIndex = 22;
        this.lblLogno.Text = StringTable.elf(1330933540);
        this.lblLogno.UseVisualThemeForForeground = false;
        this.lblLogno.Visible = false;
        // 
        // lblSiteStatus
        // 
        this.lblSiteStatus.Location = new System.Drawing.Point(10, 86);
        this.lblSiteStatus.Name = StringTable.elf(1331048005);
        this.lblSiteStatus.Size = new System.Drawing.Size(77, 14);
        this.lblSiteStatus.TabIndex = 20;
        this.lblSiteStatus.Text = StringTable.elf(1331156406);
        this.lblSiteStatus.UseVisualThemeForForeground = false;
        // 
        // lblCountry
        // 
        this.lblCountry.Location = new System.Drawing.Point(10, 60);
        this.lblCountry.Name = StringTable.elf(1331043958);
        this.lblCountry.Size = new System.Drawing.Size(76, 14);
        this.lblCountry.TabIndex = 20;
        this.lblCountry.Text = StringTable.elf(1331096248);
        this.lblCountry.UseVisualThemeForForeground = false;
        // 
        // lblDate
        // 
        this.lblDate.Location = new System.Drawing.Point(55, -62);
        this.lblDate.Name = StringTable.elf(1331043984);
        this.lblDate.Size = new System.Drawing.Size(50, 14);
        this.lblDate.TabIndex = 20;
        this.lblDate.Text = StringTable.elf(1331061033);
        // 
        // lblLogDate
        // 
        this.lblLogDate.Location = new System.Drawing.Point(10, 34);
        this.lblLogDate.Name = StringTable.elf(1331046184);
        this.lblLogDate.Size = new System.Drawing.Size(50, 14);
        this.lblLogDate.TabIndex = 20;
        this.lblLogDate.Text = StringTable.elf(1331061033);
        this.lblLogDate.UseVisualThemeForForeground = false;
        // 
        // lblSiteNo
        // 
        this.lblSiteNo.Location = new System.Drawing.Point(10, 10);
        this.lblSiteNo.Name = StringTable.elf(1331051140);
        this.lblSiteNo.Size = new System.Drawing.Size(41, 14);
        this.lblSiteNo.TabIndex = 20;
        this.lblSiteNo.Text = StringTable.elf(1331061048);
        this.lblSiteNo.UseVisualThemeForForeground = false;
        // 
        // id_logid
        // 
        this.id_logid.AutoSize = true;
        this.id_logid.ForeColor = System.Drawing.SystemColors.ControlText;
        this.id_logid.Location = new System.Drawing.Point(398, 57);
        this.id_logid.Name = StringTable.elf(1331037764);
        this.id_logid.Size = new System.Drawing.Size(33, 14);
        this.id_logid.TabIndex = 17;
        this.id_logid.Text = StringTable.elf(1330933553);
        this.id_logid.Visible = false;
        // 
        // txtInspector_id
        // 
        this.txtInspector_id.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.txtInspector_id.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.txtInspector_id.BackColor = System.Drawing.Color.White;
        this.txtInspector_id.DataType = teldeVex.FieldDataType.String;
        this.txtInspector_id.FormattingEnabled = true;
        this.txtInspector_id.Label = StringTable.elf(1330933530);
        this.txtInspector_id.Location = new System.Drawing.Point(96, 109);
        this.txtInspector_id.Mandatory = true;
        this.txtInspector_id.Name = StringTable.elf(1331086456);
        // Read-only, so the inspector changes only through the custom drop-down handler or
        // AfterNew's default.
        this.txtInspector_id.ReadOnly = true;
        this.txtInspector_id.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtInspector_id.Size = new System.Drawing.Size(200, 22);
        this.txtInspector_id.TabIndex = 5;
        // The handler named txtInspector_Dropdown is attached to txtInspector_id, not to
        // txtInspector.
        this.txtInspector_id.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.txtInspector_Dropdown);
        // 
        // id_empid
        // 
        this.id_empid.BackColor = System.Drawing.Color.White;
        this.id_empid.DataType = teldeVex.FieldDataType.String;
        this.id_empid.FormatString = string.Empty;
        this.id_empid.Label = string.Empty;
        this.id_empid.Location = new System.Drawing.Point(96, 84);
        this.id_empid.Mandatory = false;
        this.id_empid.Name = StringTable.elf(1331037777);
        this.id_empid.ReadOnly = true;
        this.id_empid.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.id_empid.Size = new System.Drawing.Size(197, 20);
        this.id_empid.TabIndex = 4;
        // 
        // txtInspector
        // 
        this.txtInspector.BackColor = System.Drawing.Color.White;
        this.txtInspector.DataType = teldeVex.FieldDataType.String;
        this.txtInspector.FormatString = string.Empty;
        this.txtInspector.Label = StringTable.elf(1331088434);
        this.txtInspector.Location = new System.Drawing.Point(195, 58);
        this.txtInspector.Mandatory = true;
        this.txtInspector.Name = StringTable.elf(1331037754);
        // Read-only and skipped by Tab. txtCountry_Dropdown only resets its colour.
        this.txtInspector.ReadOnly = true;
        this.txtInspector.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtInspector.Size = new System.Drawing.Size(197, 20);
        this.txtInspector.TabIndex = 3;
        this.txtInspector.TabStop = false;
        // 
        // tbSiteNo
        // 
        this.tbSiteNo.BackColor = System.Drawing.Color.White;
        this.tbSiteNo.DataType = teldeVex.FieldDataType.String;
        this.tbSiteNo.FormatString = string.Empty;
        this.tbSiteNo.Label = StringTable.elf(1331061048);
        this.tbSiteNo.Location = new System.Drawing.Point(96, 7);
        // Mandatory. AfterNew switches ReadOnly on when numbers are automatic and off when they
        // are typed by the user.
        this.tbSiteNo.Mandatory = true;
        this.tbSiteNo.Name = StringTable.elf(1331088488);
        this.tbSiteNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.tbSiteNo.Size = new System.Drawing.Size(100, 20);
        this.tbSiteNo.TabIndex = 0;
        // 
        // dtLogDate
        // 
        this.dtLogDate.BackColor = System.Drawing.Color.White;
        // Short date format. SetLogNo reads this picker's Value with its own format string,
        // independent of how the date is displayed.
        this.dtLogDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtLogDate.Label = StringTable.elf(1331061033);
        this.dtLogDate.Location = new System.Drawing.Point(96, 32);
        this.dtLogDate.Mandatory = true;
        this.dtLogDate.Name = StringTable.elf(1331088479);
        this.dtLogDate.ReadOnly = false;
        this.dtLogDate.Size = new System.Drawing.Size(80, 20);
        this.dtLogDate.TabIndex = 1;
        // 
        // listTab
        // 
        this.listTab.ActiveControl = null;
        this.listTab.Controls.Add(this.logList);
        this.listTab.KeyTip = null;
        this.listTab.Name = StringTable.elf(1331060803);
        this.listTab.Size = new System.Drawing.Size(568, 296);
        this.listTab.TabIndex = 0;
        this.listTab.Text = StringTable.elf(1330933572);
        // 
        // logList
        // 
        this.logList.BackColor = System.Drawing.Color.Transparent;
        // Columns and titles start as null and are assigned in the Load handler before
        // logList.Init runs.
        this.logList.ColTypes = null;
        this.logList.Columns = null;
        this.logList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logList.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.logList.Location = new System.Drawing.Point(0, 0);
        this.logList.LocTitles = null;
        this.logList.Name = StringTable.elf(1331060816);
        this.logList.ShowContextMenu = false;
        this.logList.Size = new System.Drawing.Size(568, 296);
        this.logList.TabIndex = 17;
        this.logList.Titles = null;
        // 
        // emailTab
        // 
        this.emailTab.ActiveControl = null;
        this.emailTab.Controls.Add(this.txtMsgBody);
        this.emailTab.KeyTip = null;
        this.emailTab.Name = StringTable.elf(1331103958);
        this.emailTab.Size = new System.Drawing.Size(568, 296);
        this.emailTab.TabIndex = 2;
        this.emailTab.Text = StringTable.elf(1331060855);
        // 
        // txtMsgBody
        // 
        this.txtMsgBody.BackColor = System.Drawing.Color.White;
        this.txtMsgBody.DataType = teldeVex.FieldDataType.String;
        this.txtMsgBody.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtMsgBody.FormatString = string.Empty;
        this.txtMsgBody.Label = null;
        this.txtMsgBody.Location = new System.Drawing.Point(0, 0);
        this.txtMsgBody.Mandatory = false;
        this.txtMsgBody.MaxLength = 500;
        this.txtMsgBody.Multiline = true;
        this.txtMsgBody.Name = StringTable.elf(1331060875);
        this.txtMsgBody.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtMsgBody.Size = new System.Drawing.Size(568, 296);
        this.txtMsgBody.TabIndex = 10;
        // 
        // WorkActivityForm
        // 
        this.ClientSize = new System.Drawing.Size(586, 388);
        this.Controls.Add(this.tabControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128410);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        // Set to true here, then turned off by the Load handler.
        this.ShowPrintBtn = true;
        // The form caption uses the same string id that AfterNew and AfterValidata pass to
        // Document.IsAuto and Document.NewID.
        this.Text = StringTable.elf(1330933239);
        this.Load += new System.EventHandler(this.WorkActivityForm_Load);
        // Both calls move a control to child index 0. The second call wins the front position, so
        // pnlBar sits in front of tabControl1 in the z-order.
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.editTab.ResumeLayout(false);
        this.editTab.PerformLayout();
        this.listTab.ResumeLayout(false);
        this.emailTab.ResumeLayout(false);
        this.emailTab.PerformLayout();
        // Resumes the form's layout last, after each tab page, so the final layout pass includes
        // the sizes of all the pages.
        this.ResumeLayout(false);
        this.PerformLayout();
	}
	#endregion
}
