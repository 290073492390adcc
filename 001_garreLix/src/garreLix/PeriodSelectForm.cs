/*
 * Loads the current company's financial years from FinYears into a list. When the user confirms a
 * row, it copies that year's name, id and open/closed state into UserProfile and stores the year
 * id on the user's log and user records before closing with OK. The YearID and Closed columns have
 * zero width, so they carry data for the OK handler without being seen. Double-clicking a row runs
 * the same path as OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;

namespace garreLix
{
	public sealed class PeriodSelectForm: System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Elegant.Ui.Button btnOk;
		private System.Windows.Forms.ColumnHeader colPeriodName;
		private System.Windows.Forms.ColumnHeader colPeriodFrom;
		private System.Windows.Forms.ColumnHeader colPeriodTo;
		public garreLix.RSListView periodList;
		public Elegant.Ui.Button cancelButton;
		private System.Windows.Forms.ColumnHeader colYearId;
		private System.Windows.Forms.ColumnHeader colClosed;

		public PeriodSelectForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region "Windows Form Designer generated code"
		private void InitializeComponent()
		{
			this.btnOk = new Elegant.Ui.Button();
			this.cancelButton = new Elegant.Ui.Button();
			this.periodList = new garreLix.RSListView();
			this.colPeriodName = new System.Windows.Forms.ColumnHeader();
			this.colPeriodFrom = new System.Windows.Forms.ColumnHeader();
			this.colPeriodTo = new System.Windows.Forms.ColumnHeader();
			this.colYearId = new System.Windows.Forms.ColumnHeader();
			this.colClosed = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOk.Id = "68BA2EA087664254B3BC73CCC76FC01A";
			this.btnOk.Location = new System.Drawing.Point(350, 276);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(55, 28);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Id = "F738F8A814AB49FA889844A23D49408C";
			this.cancelButton.Location = new System.Drawing.Point(411, 276);
			this.cancelButton.Name = "btnQuit";
			this.cancelButton.Size = new System.Drawing.Size(54, 28);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "&Quit";
			this.cancelButton.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// periodList
			// 
			this.periodList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		this.colPeriodName,
		this.colPeriodFrom,
		this.colPeriodTo,
		this.colYearId,
		this.colClosed});
			this.periodList.FullRowSelect = true;
			this.periodList.GridLines = true;
			this.periodList.Location = new System.Drawing.Point(7, 7);
			this.periodList.Name = "lvSelectPeriod";
			this.periodList.Size = new System.Drawing.Size(459, 264);
			this.periodList.TabIndex = 0;
			this.periodList.UseCompatibleStateImageBehavior = false;
			this.periodList.View = System.Windows.Forms.View.Details;
			this.periodList.DoubleClick += new System.EventHandler(this.lvSelectPeriod_DoubleClick);
			// 
			// colPeriodName
			// 
			this.colPeriodName.Text = "Name";
			this.colPeriodName.Width = 150;
			// 
			// colPeriodFrom
			// 
			this.colPeriodFrom.Text = "From Date";
			this.colPeriodFrom.Width = 90;
			// 
			// colPeriodTo
			// 
			this.colPeriodTo.Text = "To Date";
			this.colPeriodTo.Width = 90;
			// 
			// colYearId
			// 
			this.colYearId.Text = "YearID";
			this.colYearId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colYearId.Width = 0;
			// 
			// colClosed
			// 
			this.colClosed.Text = "Closed";
			this.colClosed.Width = 0;
			// 
			// PeriodSelectForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(475, 310);
			this.Controls.Add(this.periodList);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPeriod";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Financial Year";
			this.Load += new System.EventHandler(this.frmPeriod_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmPeriod_Load(Object sender, System.EventArgs e)
		{
			int i = 0;
			ListViewItem x;
			SQLQuery qry = new SQLQuery(false);

			qry.Execute("SELECT * FROM FinYears WHERE CompID = " + UserProfile.compid);
			
			periodList.Items.Clear();

			// Each pass reads the current row and then calls Next. The sub-item order here must
			// match the column order, because btnOk_Click reads the year id at index 3 and the
			// closed text at index 4.
			for (i = 0; i < qry.Count; i++)
			{
				x = new ListViewItem();
				x.Text = qry.GetString("FinYearDescription");
				x.SubItems.Add(qry.GetDateTime("MinDate").ToShortDateString());
				x.SubItems.Add(qry.GetDateTime("MaxDate").ToShortDateString());
				x.SubItems.Add(qry.GetInt32("FinYearID").ToString());
				x.SubItems.Add(qry.GetString("Closed"));
				periodList.Items.Add(x);
				qry.Next();
			}

			// Selecting the first row lets Enter, the AcceptButton, confirm it at once. An empty
			// list leaves nothing selected, so OK shows the prompt instead.
			if (periodList.Items.Count > 0)
			{
				periodList.Items[0].Selected = true;
				periodList.Select();
			}


			this.BackColor = UserProfile.backcolor;
		}

		private void btnQuit_Click(Object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnOk_Click(Object sender, System.EventArgs e)
		{
			if (periodList.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Please select a year");
				return;
			}

			UserProfile.periodname = periodList.SelectedItems[0].Text;

			UserProfile.yearid = Convert.ToInt32(periodList.SelectedItems[0].SubItems[3].Text);

			string x = periodList.SelectedItems[0].SubItems[4].Text;
			// Text other than "Open" or "Closed" leaves finyearclosed at its earlier value.
			if (x == "Open")
				UserProfile.finyearclosed = 0;
			else if (x == "Closed")
				UserProfile.finyearclosed = 1;

			// Both the log record and the user record are opened, changed and updated by the same
			// user id.
			UserLog userlog = new UserLog();

			userlog.Open(UserProfile.userid);

			userlog.yearid = UserProfile.yearid;

			userlog.Update(UserProfile.userid);

			Users usr = new Users();

			usr.Open(UserProfile.userid);
			usr.yearid = UserProfile.yearid;
			usr.Update(UserProfile.userid);

			this.DialogResult = DialogResult.OK;
		}

		private void lvSelectPeriod_DoubleClick(Object sender, System.EventArgs e)
		{
			btnOk_Click(sender, e);
		}
	}
}
