/*
 * A modal dialog for choosing a company and one of its financial years. On load it lists companies
 * from dbo.comp by name, selects the first one and fills the lower list with that company's
 * periods from dbo.comp_document, newest end date first. Clicking another company reloads the
 * periods. Select copies the chosen company and year into the shared UserProfile static fields,
 * saves the year id for the current user through UserLog and Users, and closes with OK.
 */
using System;
using garreLix;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using Elegant.Ui;

#region Intellisense

///<summary>
///Period Selection
///</summary>
public sealed class CompanyPeriodForm :  System.Windows.Forms.Form
{

#endregion

	#region UI

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	public CompanyPeriodForm()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.cmdSelectYear = new Elegant.Ui.Button();
		this.cmdApplyAll = new Elegant.Ui.Button();
		this.cmdCancel = new Elegant.Ui.Button();
		this.CompanyList = new garreLix.RSListView();
		this.colCompName = new System.Windows.Forms.ColumnHeader();
		this.colComID = new System.Windows.Forms.ColumnHeader();
		this.PeriodList = new garreLix.RSListView();
		this.colName = new System.Windows.Forms.ColumnHeader();
		this.colDate1 = new System.Windows.Forms.ColumnHeader();
		this.colDate2 = new System.Windows.Forms.ColumnHeader();
		this.colYearId = new System.Windows.Forms.ColumnHeader();
		this.colClosed = new System.Windows.Forms.ColumnHeader();
		this.Label1 = new Elegant.Ui.Label();
		this.SuspendLayout();
		//
		//cmdSelectYear
		//
		this.cmdSelectYear.Id = "37030156";
		this.cmdSelectYear.Location = new System.Drawing.Point(148, 364);
		this.cmdSelectYear.Name = "cmdSelectYear";
		this.cmdSelectYear.Size = new System.Drawing.Size(51, 27);
		this.cmdSelectYear.TabIndex = 1;
		this.cmdSelectYear.Text = "&Select";
		this.cmdSelectYear.Click += new System.EventHandler(this.cmdSelectYear_Click);
		//
		//cmdApplyAll
		//
		this.cmdApplyAll.Id = "28836428";
		this.cmdApplyAll.Location = new System.Drawing.Point(205, 364);
		this.cmdApplyAll.Name = "cmdApplyAll";
		this.cmdApplyAll.Size = new System.Drawing.Size(104, 27);
		this.cmdApplyAll.TabIndex = 2;
		this.cmdApplyAll.Text = "Apply to &All";
		this.cmdApplyAll.Click += new System.EventHandler(this.cmdApplyAll_Click);
		//
		//cmdCancel
		//
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Id = "25327221";
		this.cmdCancel.Location = new System.Drawing.Point(315, 364);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(50, 27);
		this.cmdCancel.TabIndex = 3;
		this.cmdCancel.Text = "Cancel";
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		//
		//CompanyList
		//
		this.CompanyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.colCompName, this.colComID});
		this.CompanyList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.CompanyList.FullRowSelect = true;
		this.CompanyList.GridLines = true;
		this.CompanyList.HideSelection = false;
		this.CompanyList.Location = new System.Drawing.Point(8, 8);
		this.CompanyList.Name = "lvwCompany";
		this.CompanyList.Size = new System.Drawing.Size(357, 155);
		this.CompanyList.TabIndex = 0;
		this.CompanyList.UseCompatibleStateImageBehavior = false;
		this.CompanyList.View = System.Windows.Forms.View.Details;
		this.CompanyList.Click += new System.EventHandler(this.lvwCompany_Click);
		this.CompanyList.DoubleClick += new System.EventHandler(this.lvwCompany_DoubleClick);
		//
		//colCompName
		//
		this.colCompName.Text = "Company Name";
		this.colCompName.Width = 300;
		//
		//colComID
		//
		this.colComID.Text = "ID";
		this.colComID.Width = 0;
		//
		//PeriodList
		//
		this.PeriodList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.colName, this.colDate1, this.colDate2, this.colYearId, this.colClosed});
		this.PeriodList.FullRowSelect = true;
		this.PeriodList.GridLines = true;
		this.PeriodList.HideSelection = false;
		this.PeriodList.Location = new System.Drawing.Point(8, 191);
		this.PeriodList.Name = "lvwPeriod";
		this.PeriodList.Size = new System.Drawing.Size(357, 167);
		this.PeriodList.TabIndex = 4;
		this.PeriodList.UseCompatibleStateImageBehavior = false;
		this.PeriodList.View = System.Windows.Forms.View.Details;
		//
		//colName
		//
		this.colName.Text = "Financial Year";
		this.colName.Width = 150;
		//
		//colDate1
		//
		this.colDate1.Text = "From";
		this.colDate1.Width = 90;
		//
		//colDate2
		//
		this.colDate2.Text = "To";
		this.colDate2.Width = 90;
		//
		//colYearId
		//
		this.colYearId.Text = "ID";
		this.colYearId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.colYearId.Width = 0;
		//
		//colClosed
		//
		this.colClosed.Text = "Closed";
		this.colClosed.Width = 0;
		//
		//Label1
		//
		this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.Label1.Location = new System.Drawing.Point(8, 174);
		this.Label1.Name = "Label1";
		this.Label1.Size = new System.Drawing.Size(77, 14);
		this.Label1.TabIndex = 5;
		this.Label1.Text = "Select Year";
		//
		//CompanyPeriodForm
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 14.0F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(373, 395);
		this.Controls.Add(this.Label1);
		this.Controls.Add(this.PeriodList);
		this.Controls.Add(this.CompanyList);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdApplyAll);
		this.Controls.Add(this.cmdSelectYear);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "s";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Switching Company ...";
		this.Load += new System.EventHandler(this.CompanyPeriodForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();

	}


	private Elegant.Ui.Button cmdSelectYear;
	private Elegant.Ui.Button cmdApplyAll;
	private Elegant.Ui.Button cmdCancel;
	public garreLix.RSListView CompanyList;
	public garreLix.RSListView PeriodList;
	private System.Windows.Forms.ColumnHeader colCompName;
	/// <summary>
	/// At width 0 this column is hidden, but sub-item 1 of each company row still holds the compid
	/// that the handlers parse back with Convert.ToInt32.
	/// </summary>
	private System.Windows.Forms.ColumnHeader colComID;
	private System.Windows.Forms.ColumnHeader colName;
	private System.Windows.Forms.ColumnHeader colDate1;
	private System.Windows.Forms.ColumnHeader colDate2;
	/// <summary>
	/// Hidden at width 0; sub-items 3 and 4 of each period row carry the yearid and the closed text
	/// that cmdSelectYear_Click reads.
	/// </summary>
	private System.Windows.Forms.ColumnHeader colYearId;
	private System.Windows.Forms.ColumnHeader colClosed;
	private Elegant.Ui.Label Label1;


	#endregion
	#region Business Logic

	private void CompanyPeriodForm_Load(object eventSender, System.EventArgs eventArgs)
	{
		LoadCompanies();
		
		this.BackColor = garreLix.UserProfile.backcolor;
	}

	private void LoadCompanies()
	{
		SQLQuery rsCompany = new SQLQuery(false);

		rsCompany.Execute("SELECT * FROM dbo.comp order by name", null);

		CompanyList.Items.Clear();
		// Each pass reads the current row and then calls Next to advance, so Count must equal the
		// number of rows returned.
		for (int i = 0; i < rsCompany.Count; i++)
		{
			ListViewItem lvwItem = new ListViewItem();
			lvwItem.Text = rsCompany.GetString("name");
			lvwItem.SubItems.Add(rsCompany.GetInt32("compid").ToString());
			CompanyList.Items.Add(lvwItem);
			rsCompany.Next();
		}
		// Preselecting the first company and loading its periods fills the year list without a
		// click; with no companies both lists stay empty.
		if (CompanyList.Items.Count > 0) {
			CompanyList.Items[0].Selected = true;
			CompanyList.Select();
			int compid = Convert.ToInt32(CompanyList.Items[0].SubItems[1].Text);
			LoadPeriods(compid);
		}
	}

	private void LoadPeriods(int pCompID)
	{
		SQLQuery rsPeriod = new SQLQuery(false);
		// The id is concatenated into the SQL, and ordering by dateto DESC puts the latest year at
		// the top.
		rsPeriod.Execute("SELECT * FROM dbo.comp_document where compid=" + pCompID + " order by dateto DESC", null);
		
		PeriodList.Items.Clear();
		if (rsPeriod.Count > 0) {
			for (int i = 0; i < rsPeriod.Count; i++) {
				ListViewItem lvwItem = new ListViewItem();
				lvwItem.Text = rsPeriod.GetString("name");
				lvwItem.SubItems.Add(rsPeriod.GetDateTime("datefrom").ToShortDateString());
				lvwItem.SubItems.Add(rsPeriod.GetDateTime("dateto").ToShortDateString());
				lvwItem.SubItems.Add(rsPeriod.GetInt32("yearid").ToString());
				lvwItem.SubItems.Add(rsPeriod.GetString("closed"));
				PeriodList.Items.Add(lvwItem);					
				rsPeriod.Next();
			}			
		}
	}
	
	private void cmdCancel_Click(object eventSender, System.EventArgs eventArgs)
	{
		// The button is also the form's CancelButton with DialogResult Cancel, so Escape gives the
		// same result.
		this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}
	
	private void cmdSelectYear_Click(object eventSender, System.EventArgs eventArgs)
	{
		if (CompanyList.SelectedIndices.Count == 0) {
			Msg.Warning("No Company Selected.");
			return;
		}
		if (PeriodList.SelectedIndices.Count == 0) {
			Msg.Warning("No Year Selected.");
			return;
		}


		garreLix.UserProfile.compid = Convert.ToInt32(CompanyList.SelectedItems[0].SubItems[1].Text);
		garreLix.UserProfile.compname = CompanyList.SelectedItems[0].Text;			
		garreLix.UserProfile.periodname = PeriodList.SelectedItems[0].Text;
		garreLix.UserProfile.yearid = Convert.ToInt32(PeriodList.SelectedItems[0].SubItems[3].Text);
		
		string strClosed = PeriodList.SelectedItems[0].SubItems[4].Text;
		
		// Any other text, such as an empty cell, leaves finyearclosed at the value it held before.
		if (strClosed == "Open") {
			garreLix.UserProfile.finyearclosed = 0;
		} else if (strClosed == "Closed") {
			garreLix.UserProfile.finyearclosed = 1;
		}
		
		// The year choice is written to both the log record and the user record, keyed by the
		// current user id.
		garreLix.UserLog userLog = new garreLix.UserLog();
		userLog.Open(garreLix.UserProfile.userid);
		userLog.yearid = garreLix.UserProfile.yearid;
		userLog.Update(garreLix.UserProfile.userid);

		garreLix.Users Users = new garreLix.Users();
		Users.Open(garreLix.UserProfile.userid);
		Users.yearid = garreLix.UserProfile.yearid;
		Users.Update(garreLix.UserProfile.userid);

		// Setting DialogResult on a modal form closes it and returns OK to the caller.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	
	private void cmdApplyAll_Click(object eventSender, System.EventArgs eventArgs)
	{
		if (CompanyList.SelectedIndices.Count == 0) {
			Msg.Warning("No Company Selected.");
			return;
		}
		if (PeriodList.SelectedIndices.Count == 0) {
			Msg.Warning("No Year Selected.");
			return;
		}
		
		int iCompID = Convert.ToInt32(CompanyList.SelectedItems[0].SubItems[1].Text);

		SQLQuery rsTemp = new SQLQuery(false);
		// The order matters: clearing every flag first and then setting the matching rows leaves
		// default_comp = 1 only where compid equals the chosen id.
		rsTemp.Execute("UPDATE Users SET default_comp = 0;", null);
		
		rsTemp.Execute("UPDATE Users SET default_comp = 1 WHERE compid = " + iCompID, null);
		
		// The selections were already checked above, so the shared select path does not stop at
		// its own warnings.
		cmdSelectYear_Click(eventSender, eventArgs);
	}

	private void lvwCompany_Click(object eventSender, System.EventArgs eventArgs)
	{
		// Without a selection this warns and leaves the year list as it was.
		if (CompanyList.SelectedIndices.Count == 0) {
			Msg.Warning("No Company Selected.");
			return;
		}

		int compid = Convert.ToInt32(CompanyList.SelectedItems[0].SubItems[1].Text);
		LoadPeriods(compid);
	}

	private void lvwCompany_DoubleClick(object eventSender, System.EventArgs eventArgs)
	{
	}
	#endregion
}
