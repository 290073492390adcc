/*
 * Modal dialog that collects a from date, a to date and a name, and closes with OK only when
 * Validata accepts them. Validata reads the current company from UserProfile. It refuses when more
 * than one company names that company as parent, requires the dates to match the stored period
 * moved one year on, and requires a non-empty name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Elegant.Ui;
using ActiproSoftware.Navigation;
using garreLix;

public sealed class DateRangeDialog : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Button btnok;
	private Elegant.Ui.Button btncancel;
	private Elegant.Ui.Label idplabel1;
	private Elegant.Ui.Label idplabel2;
	private Elegant.Ui.Label idplabel3;
	public teldeVex.VALRARIXDateTimePicker dtpFromDate;
	public teldeVex.VALRARIXDateTimePicker dtpToDate;
	public teldeVex.VALRARIXTextBox txtCode;

	public DateRangeDialog()
	{
		InitializeComponent();
	}

	private void DateRangeDialog_Load(object sender, System.EventArgs e)
	{
		BackColor = UserProfile.backcolor;
		UserProfile.SetDateFormat(this);
	}

	private void btnok_Click(object sender, System.EventArgs e)
	{
		if(Validata())
		{
			DialogResult = DialogResult.OK;
			return;
		}
		// None keeps the dialog open after a failed check so the entries can be corrected.
		DialogResult = DialogResult.None;
	}

	private void btncancel_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	private bool Validata()
	{
		SQLQuery qru = new SQLQuery("select count(id) as ip from valrarix_company where comp_parent=" + UserProfile.compid, false);
		// Rejects only when more than one company row names the current company as its parent;
		// zero or one passes.
		if(qru.Count>0)
			if(qru.GetInt32("ip")>1)
			{
				Msg.Warning("grouperr1");
				return false;
			}

		SQLQuery qrucomp = new SQLQuery(false);
		qrucomp.Execute("select comp_fpstart,comp_fpend from valrarix_company where id=" + UserProfile.compid + " and comp_del_mk=0", null);
		// If the current company has no undeleted row, the date checks are skipped and only the
		// name is checked.
		if(qrucomp.Count>0)
		{
			DateTime dfrom=qrucomp.GetDateTime("comp_fpstart");
			DateTime dto=qrucomp.GetDateTime("comp_fpend");

			DateTime duefrom=dtpFromDate.Value;
			DateTime dueto=dtpToDate.Value;

			// Only the years of these two values are compared, so AddYears turning 29 Feb into 28
			// Feb changes nothing. For a period of 1 Jan to 31 Dec in year N, the new start must
			// be 1 Jan of N+1 and the new end 31 Dec of N+1.
			DateTime onefrom=dfrom.Date.AddYears(1);
			DateTime oneto=dto.Date.AddYears(1);
			// Checks run in this order: start day and month, end day and month, start year, end
			// year; the first failure shows its warning and stops. Example: a stored period of 1
			// Apr 2023 to 31 Mar 2024 accepts only 1 Apr 2024 to 31 Mar 2025.
			if(duefrom.Date.Day!=dfrom.Date.Day  ||  duefrom.Date.Month!=dfrom.Date.Month)
			{
				Msg.Warning("grouperr4");
				return false;
			}
			if(dueto.Date.Day!=dto.Date.Day  ||  dueto.Date.Month!=dto.Date.Month)
			{
				Msg.Warning("grouperr5");
				return false;
			}

			if(duefrom.Date.Year!=onefrom.Date.Year)
			{
				Msg.Warning("grouperr6");
				return false;
			}

			if(dueto.Date.Year!=oneto.Date.Year)
			{
				Msg.Warning("grouperr7");
				return false;
			}
		}

		// Only an empty string fails; text made of spaces passes.
		if(txtCode.Text==string.Empty)
		{
			Msg.Warning("grouperr8");
			return false;

		}

		return true;
	}


	#region Windows Form Designer generated code

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
		this.dtpFromDate = new teldeVex.VALRARIXDateTimePicker();
		this.dtpToDate = new teldeVex.VALRARIXDateTimePicker();
		this.txtCode = new teldeVex.VALRARIXTextBox();
		this.btnok = new Elegant.Ui.Button();
		this.btncancel = new Elegant.Ui.Button();
		this.idplabel1 = new Elegant.Ui.Label();
		this.idplabel2 = new Elegant.Ui.Label();
		this.idplabel3 = new Elegant.Ui.Label();
		this.SuspendLayout();
		// 
		// dtpFromDate
		// 
		this.dtpFromDate.BackColor = System.Drawing.Color.White;
		this.dtpFromDate.Format = DateTimePickerFormat.Short;
		this.dtpFromDate.Label = null;
		this.dtpFromDate.Location = new System.Drawing.Point(84, 7);
		this.dtpFromDate.Mandatory = false;
		this.dtpFromDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.dtpFromDate.Name = "onchdatefrom";
		this.dtpFromDate.ReadOnly = false;
		this.dtpFromDate.Size = new System.Drawing.Size(95, 20);
		this.dtpFromDate.TabIndex = 0;
		// 
		// dtpToDate
		// 
		this.dtpToDate.BackColor = System.Drawing.Color.White;
		this.dtpToDate.Format = DateTimePickerFormat.Short;
		this.dtpToDate.Label = null;
		this.dtpToDate.Location = new System.Drawing.Point(84, 32);
		this.dtpToDate.Mandatory = false;
		this.dtpToDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.dtpToDate.Name = "onchdateto";
		this.dtpToDate.ReadOnly = false;
		this.dtpToDate.Size = new System.Drawing.Size(95, 20);
		this.dtpToDate.TabIndex = 1;
		// 
		// txtCode
		// 
		this.txtCode.BackColor = System.Drawing.Color.White;
		this.txtCode.DataType = teldeVex.FieldDataType.String;
		this.txtCode.FormatString = "";
		this.txtCode.Label = "mnageschname";
		this.txtCode.Location = new System.Drawing.Point(84, 57);
		this.txtCode.Mandatory = true;
		this.txtCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		this.txtCode.Name = "onchname";
		this.txtCode.SelectedBackColor = System.Drawing.Color.LightYellow;
		this.txtCode.Size = new System.Drawing.Size(256, 20);
		this.txtCode.TabIndex = 2;
		// 
		// btnok
		// 
		this.btnok.DialogResult = DialogResult.Cancel;

		this.btnok.Id = "m_btnok";
		this.btnok.Location = new System.Drawing.Point(216, 91);
		this.btnok.Name = "m_btnok";
		this.btnok.Size = new System.Drawing.Size(62, 25);
		this.btnok.TabIndex = 3;
		this.btnok.Text = "m_btnok";
		this.btnok.Click += new System.EventHandler(this.btnok_Click);
		// 
		// btncancel
		// 
		this.btncancel.DialogResult = DialogResult.Cancel;

		this.btncancel.Id = "m_cancel";
		this.btncancel.Location = new System.Drawing.Point(284, 91);
		this.btncancel.Name = "m_cancel";
		this.btncancel.Size = new System.Drawing.Size(56, 25);
		this.btncancel.TabIndex = 4;
		this.btncancel.Text = "mnagcancel";
		this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
		// 
		// idplabel1
		// 
		this.idplabel1.Location = new System.Drawing.Point(10, 10);
		this.idplabel1.Name = "idplabel4";
		this.idplabel1.Size = new System.Drawing.Size(70, 14);
		this.idplabel1.TabIndex = 4;
		this.idplabel1.Text = "mnageschfrom";
		this.idplabel1.UseVisualThemeForForeground = false;
		// 
		// idplabel2
		// 
		this.idplabel2.Location = new System.Drawing.Point(10, 36);
		this.idplabel2.Name = "idplabel1";
		this.idplabel2.Size = new System.Drawing.Size(70, 14);
		this.idplabel2.TabIndex = 4;
		this.idplabel2.Text = "mnageschto";
		this.idplabel2.UseVisualThemeForForeground = false;
		// 
		// idplabel3
		// 
		this.idplabel3.Location = new System.Drawing.Point(10, 60);
		this.idplabel3.Name = "idplabel2";
		this.idplabel3.Size = new System.Drawing.Size(70, 14);
		this.idplabel3.TabIndex = 4;
		this.idplabel3.Text = "mnageschname";
		this.idplabel3.UseVisualThemeForForeground = false;
		// 
		// DateRangeDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.btncancel;
		this.ClientSize = new System.Drawing.Size(347, 122);
		this.Controls.Add(this.idplabel3);
		this.Controls.Add(this.idplabel2);
		this.Controls.Add(this.idplabel1);
		this.Controls.Add(this.btncancel);
		this.Controls.Add(this.btnok);
		this.Controls.Add(this.txtCode);
		this.Controls.Add(this.dtpToDate);
		this.Controls.Add(this.dtpFromDate);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.KeyPreview = true;
		this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "mnagechdetails";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "mnagechdetails";
		this.Load += new System.EventHandler(this.DateRangeDialog_Load);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
