using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using teldeVex;
	/// <summary>
	/// Dialog showing an original and a new item sequence number.
	/// </summary>
	public sealed partial class ValueRangeDialog : System.Windows.Forms.Form
	{
		public ValueRangeDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			this.BackColor = garreLix.UserProfile.backcolor;
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog with that result.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// btnCancel is also the form's CancelButton, so Esc returns Cancel too.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}
	}
