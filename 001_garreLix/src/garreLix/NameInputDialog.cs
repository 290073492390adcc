/*
 * Small fixed-size dialog that asks for a name, with OK and Cancel buttons. OK checks that the
 * entry is not blank and catches any exception. Cancel sets the dialog result.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
	public sealed class NameInputDialog : Form
	{
		private IContainer components;

		private Elegant.Ui.Label lblTitle;

		private Elegant.Ui.Label lblName;

		private VALRARIXTextBox txtName;

		private Elegant.Ui.Label lblHint;

		private Elegant.Ui.Button btnOk;

		private Elegant.Ui.Button btnCancel;

		public NameInputDialog()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Elegant.Ui.Label();
			this.lblName = new Elegant.Ui.Label();
			this.txtName = new VALRARIXTextBox();
			this.lblHint = new Elegant.Ui.Label();
			this.btnOk = new Elegant.Ui.Button();
			this.btnCancel = new Elegant.Ui.Button();
			base.SuspendLayout();
			this.lblTitle.AutoSize = false;
			this.lblTitle.Location = new Point(8, 9);
			this.lblTitle.Name = StringTable.elf(1331046184);
			this.lblTitle.Size = new Size(421, 22);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.Tag = StringTable.elf(1330938546);
			this.lblTitle.Text = StringTable.elf(1330938560);
			this.lblTitle.UseVisualThemeForForeground = false;
			this.lblName.Location = new Point(8, 36);
			this.lblName.Name = StringTable.elf(1331051140);
			this.lblName.Size = new Size(65, 16);
			this.lblName.TabIndex = 1;
			this.lblName.Tag = StringTable.elf(1330941222);
			this.lblName.Text = StringTable.elf(1330941236);
			this.lblName.UseVisualThemeForForeground = false;
			this.txtName.BackColor = Color.White;
			this.txtName.DataType = FieldDataType.t;
			this.txtName.FormatString = string.Empty;
			this.txtName.Label = null;
			this.txtName.Location = new Point(76, 34);
			this.txtName.Mandatory = false;
			this.txtName.Name = StringTable.elf(1330941254);
			this.txtName.SelectedBackColor = Color.LightYellow;
			this.txtName.Size = new Size(353, 20);
			this.txtName.TabIndex = 3;
			this.lblHint.AutoSize = false;
			this.lblHint.Location = new Point(8, 104);
			this.lblHint.Name = StringTable.elf(1331051163);
			this.lblHint.Size = new Size(412, 30);
			this.lblHint.TabIndex = 4;
			this.lblHint.Text = StringTable.elf(1330941269);
			this.lblHint.Visible = false;
			this.btnOk.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOk.Id = StringTable.elf(1330940940);
			this.btnOk.Location = new Point(266, 63);
			this.btnOk.Name = StringTable.elf(1330938802);
			this.btnOk.Size = new Size(92, 27);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = StringTable.elf(1330940961);
			this.btnOk.Click += this.btnOk_Click;
			this.btnCancel.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCancel.Id = StringTable.elf(1330941005);
			this.btnCancel.Location = new Point(366, 63);
			this.btnCancel.Name = StringTable.elf(1331062747);
			this.btnCancel.Size = new Size(63, 27);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = StringTable.elf(1331062763);
			this.btnCancel.Click += this.btnCancel_Click;
			base.AutoScaleDimensions = new SizeF(6f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.InactiveBorder;
			base.ClientSize = new Size(436, 120);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.lblHint);
			base.Controls.Add(this.txtName);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.lblName);
			base.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.elf(1330941030);
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.elf(1330941040);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Trim makes an entry of only spaces count as empty, so it gets the same warning.
				if (this.txtName.Text.Trim() == string.Empty)
				{
					Msg.Warning(StringTable.elf(1330941077));
				}
				else
				{
					this.Cursor = Cursors.WaitCursor;
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				// The log gets both the message and the stack trace, while the user sees only a
				// generic error. The cursor is reset in case the wait cursor was set before the
				// failure.
				Msg.WriteLog(ex.Message.ToString() + StringTable.elf(1331051569) + ex.StackTrace.ToString());
				Msg.Error(StringTable.elf(1330941130));
				this.Cursor = Cursors.Default;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it was opened with ShowDialog.
			base.DialogResult = DialogResult.Cancel;
		}
	}
}
