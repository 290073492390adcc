using System;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
	/// <summary>
	/// Company screen (menu 4): the list of companies and the entry page of one Company record.
	/// BaseForm's New, Save, Edit and Delete work on the controls named "fld" + column.
	/// </summary>
	public sealed class CompanyForm : BaseForm
	{
		public CompanyForm() : base()
		{
			InitializeComponent();
			screenid = 4;
			curtab = new Company();
			DeleteTables = "Company";
		}

		internal Elegant.Ui.TabControl tabGen;
		internal Elegant.Ui.TabPage tabDetail;
		internal VALRARIXListView lvBrowse;
		internal System.Windows.Forms.PictureBox fldcomplogo;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tabDetail = EntityFields.Tabs(this, "Company", 712, 330, "Code,100,Name,250,Phone,120,E-mail,150,ID,0", "compcode,compname,phoneno,email,compid", false);
			this.tabGen = (Elegant.Ui.TabControl)this.Controls["tabGen"];
			this.lvBrowse = (VALRARIXListView)this.tabGen.TabPages[0].Controls[0];
			this.fldcomplogo = new System.Windows.Forms.PictureBox();
			EntityFields.Add(this.tabDetail, "compcode|Code|*;compname|Name|*;address|Address;address1|Address 2;city|City;state|State;zip|Zip;country|Country", 10, 10);
			EntityFields.Add(this.tabDetail, "phoneno|Phone;faxno|Fax;email|E-mail;federaltaxid|Federal Tax ID;statetaxid|State Tax ID;empno|Employer No;isdefault|Default|?", 350, 10);
			this.tabDetail.Controls.Add(this.fldcomplogo);
			// 
			// fldcomplogo
			// 
			this.fldcomplogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fldcomplogo.Location = new System.Drawing.Point(450, 194);
			this.fldcomplogo.Name = "fldcomplogo";
			this.fldcomplogo.Size = new System.Drawing.Size(120, 40);
			this.fldcomplogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.fldcomplogo.Click += new System.EventHandler(this.fldcomplogo_Click);
			this.Name = "CompanyForm";
			this.ResumeLayout(false);
		}

		// A click on the logo box picks the logo image; Save stores it with the record.
		private void fldcomplogo_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				fldcomplogo.Image = Image.FromFile(dlg.FileName);
			}
		}
	}
}
