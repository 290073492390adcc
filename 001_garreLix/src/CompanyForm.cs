using System;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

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

		protected override void Dispose(bool p)
		{
			if (p && components != null)
			{
				components.Dispose();
			}
			base.Dispose(p);
		}

		private System.ComponentModel.IContainer components;
		internal Elegant.Ui.TabControl tabGen;
		internal Elegant.Ui.TabPage tabList;
		internal Elegant.Ui.TabPage tabDetail;
		internal Elegant.Ui.TabPage tabNotes;
		internal VALRARIXListView lvBrowse;
		internal System.Windows.Forms.PictureBox fldcomplogo;
		internal VALRARIXTextBox fldnotes;

		private void InitializeComponent()
		{
			this.tabGen = new Elegant.Ui.TabControl();
			this.tabList = new Elegant.Ui.TabPage();
			this.tabDetail = new Elegant.Ui.TabPage();
			this.tabNotes = new Elegant.Ui.TabPage();
			this.lvBrowse = new garreLix.VALRARIXListView();
			this.fldcomplogo = new System.Windows.Forms.PictureBox();
			this.fldnotes = new teldeVex.VALRARIXTextBox();
			this.SuspendLayout();
			// 
			// tabGen
			// 
			this.tabGen.Location = new System.Drawing.Point(6, 39);
			this.tabGen.Name = "tabGen";
			this.tabGen.Size = new System.Drawing.Size(700, 260);
			this.tabGen.TabPages.AddRange(new Elegant.Ui.TabPage[] {
			this.tabList,
			this.tabDetail,
			this.tabNotes});
			// 
			// tabList
			// 
			this.tabList.Controls.Add(this.lvBrowse);
			this.tabList.Name = "tabList";
			this.tabList.Text = "List";
			// 
			// lvBrowse
			// 
			this.lvBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvBrowse.Name = "lvBrowse";
			// 
			// tabDetail
			// 
			EntityFields.Add(this.tabDetail, "compcode|Code|*;compname|Name|*;address|Address;address1|Address 2;city|City;state|State;zip|Zip;country|Country", 10, 10);
			EntityFields.Add(this.tabDetail, "phoneno|Phone;faxno|Fax;email|E-mail;federaltaxid|Federal Tax ID;statetaxid|State Tax ID;empno|Employer No;isdefault|Default|?", 350, 10);
			this.tabDetail.Controls.Add(this.fldcomplogo);
			this.tabDetail.Name = "tabDetail";
			this.tabDetail.Text = "Company";
			// 
			// fldcomplogo
			// 
			this.fldcomplogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fldcomplogo.Location = new System.Drawing.Point(450, 194);
			this.fldcomplogo.Name = "fldcomplogo";
			this.fldcomplogo.Size = new System.Drawing.Size(120, 40);
			this.fldcomplogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.fldcomplogo.Click += new System.EventHandler(this.fldcomplogo_Click);
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.fldnotes);
			this.tabNotes.Name = "tabNotes";
			this.tabNotes.Text = "Notes";
			// 
			// fldnotes
			// 
			this.fldnotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldnotes.Multiline = true;
			this.fldnotes.Name = "fldnotes";
			// 
			// CompanyForm
			// 
			this.ClientSize = new System.Drawing.Size(712, 330);
			this.Controls.Add(this.tabGen);
			this.Name = "CompanyForm";
			this.ShowPrintBtn = false;
			this.Text = "Company";
			this.Load += new System.EventHandler(this.CompanyForm_Load);
			this.Controls.SetChildIndex(this.tabGen, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			this.ResumeLayout(false);
		}

		private void CompanyForm_Load(object sender, EventArgs e)
		{
			// Titles pairs each caption with its width; the last column is the key BaseForm reads.
			lvBrowse.Titles = "Code,100,Name,250,Phone,120,E-mail,150,ID,0";
			lvBrowse.Columns = "compcode,compname,phoneno,email,compid";
			lvBrowse.Init(DeleteTables, string.Empty, "compcode");
			focusctrl = tabDetail.Controls["fldcompcode"];
			New();
			tabGen.SelectedTabPage = tabList;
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
