#pragma warning disable 1591

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// A Modal Dialog to attach data to active screen.
    /// </summary>
    public class frmAttachment : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.Button btnFileBrowser;
        private Elegant.Ui.Label label2;
        private Elegant.Ui.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Holds the name of attached file.
        /// </summary>
        public teldeVex.VALRARIXTextBox fldfilename;
        /// <summary>
        /// Holds the display name of attached file.
        /// </summary>
        public teldeVex.VALRARIXTextBox fldattachname;
        /// <summary>
        /// Defines a radio button which when checked attached file will be saved in a folder and full path will be recorded in database.
        /// </summary>
        public Elegant.Ui.RadioButton rbsavefolder;        
        /// <summary>
        /// Defines a radio button which when checked attached file will be saved in database.
        /// </summary>
        public Elegant.Ui.RadioButton rbsavedata;
        /// <summary>
        /// Defines the reference to forms cancel button.
        /// </summary>
        public Elegant.Ui.Button btnCancel;
        /// <summary>
        /// Defines the reference to forms attach button.
        /// </summary>
        public Elegant.Ui.Button btnAttach;
        private System.Windows.Forms.ListView lstAttachments;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Elegant.Ui.Label label3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private Elegant.Ui.Button btnScan;
        private Elegant.Ui.Button button1;
        /// <summary>
        /// Defines the field holding additional notes.
        /// </summary>
        public teldeVex.VALRARIXTextBox fldnotes;
        public Elegant.Ui.TabControl tabGen;
        public Elegant.Ui.TabPage tabPage2;
        public Elegant.Ui.TabPage tabPage1;
        /// <summary>
        /// Records screen id 
        /// </summary>
        public int atscreenid;
        /// <summary>
        /// Record id in the active screen data source the attachment is to be attached to.
        /// </summary>
        public int recid;
        /// <summary>
        /// Defines the image attachment from scanner.
        /// </summary>
        public Image imgScan;
        /// <summary>
        /// Form Constructor.
        /// </summary>
        public frmAttachment()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Dispose() Methods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbsavefolder = new Elegant.Ui.RadioButton();
            this.rbsavedata = new Elegant.Ui.RadioButton();
            this.label2 = new Elegant.Ui.Label();
            this.label1 = new Elegant.Ui.Label();
            this.btnFileBrowser = new Elegant.Ui.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnAttach = new Elegant.Ui.Button();
            this.btnCancel = new Elegant.Ui.Button();
            this.tabGen = new Elegant.Ui.TabControl();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.btnScan = new Elegant.Ui.Button();
            this.fldnotes = new teldeVex.VALRARIXTextBox();
            this.fldattachname = new teldeVex.VALRARIXTextBox();
            this.fldfilename = new teldeVex.VALRARIXTextBox();
            this.label3 = new Elegant.Ui.Label();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.button1 = new Elegant.Ui.Button();
            this.lstAttachments = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();

            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbsavefolder
            // 
            this.rbsavefolder.Id = "kuzd";
            this.rbsavefolder.Location = new System.Drawing.Point(225, 212);
            this.rbsavefolder.Name = "rbsavefolder";
            this.rbsavefolder.RadioGroupName = "atsavetype";
            this.rbsavefolder.Size = new System.Drawing.Size(94, 23);
            this.rbsavefolder.TabIndex = 6;
            this.rbsavefolder.Text = "Save to Folder";
            // 
            // rbsavedata
            // 
            this.rbsavedata.Checked = true;
            this.rbsavedata.Id = "kvxf";
            this.rbsavedata.Location = new System.Drawing.Point(103, 212);
            this.rbsavedata.Name = "rbsavedata";
            this.rbsavedata.RadioGroupName = "atsavetype";
            this.rbsavedata.Size = new System.Drawing.Size(110, 23);
            this.rbsavedata.TabIndex = 5;
            this.rbsavedata.Text = "Save in Database";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "File Name";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Attachment Name";
            // 
            // btnFileBrowser
            // 
            this.btnFileBrowser.Id = "glyx";
            this.btnFileBrowser.Location = new System.Drawing.Point(103, 176);
            this.btnFileBrowser.Name = "btnFileBrowser";
            this.btnFileBrowser.Size = new System.Drawing.Size(108, 27);
            this.btnFileBrowser.TabIndex = 3;
            this.btnFileBrowser.Text = "Browse File...";
            this.btnFileBrowser.Click += new System.EventHandler(this.btnFileBrowser_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            //
            // btnAttach
            // 
            this.btnAttach.Id = "fmow";
            this.btnAttach.Location = new System.Drawing.Point(339, 242);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(66, 27);
            this.btnAttach.TabIndex = 7;
            this.btnAttach.Text = "&Attach";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Id = "fjdp";
            this.btnCancel.Location = new System.Drawing.Point(415, 242);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabGen
            // 
            this.tabGen.Location = new System.Drawing.Point(6, 7);
            this.tabGen.Name = "tabGen";
            this.tabGen.SelectedTabPage = this.tabPage1;
            this.tabGen.Size = new System.Drawing.Size(491, 299);
            this.tabGen.TabIndex = 0;
            this.tabGen.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.tabGen.Text = "Attachment";
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.btnScan);
            this.tabPage1.Controls.Add(this.rbsavefolder);
            this.tabPage1.Controls.Add(this.fldnotes);
            this.tabPage1.Controls.Add(this.fldattachname);
            this.tabPage1.Controls.Add(this.rbsavedata);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.fldfilename);
            this.tabPage1.Controls.Add(this.btnFileBrowser);
            this.tabPage1.Controls.Add(this.btnAttach);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(489, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "New File";
            // 
            // btnScan
            // 
            this.btnScan.Id = "hbaw";
            this.btnScan.Location = new System.Drawing.Point(224, 176);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(108, 27);
            this.btnScan.TabIndex = 4;
            this.btnScan.Text = "Scan Image...";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // fldnotes
            // 
            this.fldnotes.BackColor = System.Drawing.Color.White;
            this.fldnotes.DataType = teldeVex.FieldDataType.Str;
            this.fldnotes.FormatString = "";
            this.fldnotes.Label = "";
            this.fldnotes.Location = new System.Drawing.Point(103, 36);
            this.fldnotes.Mandatory = false;
            this.fldnotes.MaxLength = 200;
            this.fldnotes.Multiline = true;
            this.fldnotes.Name = "fldnotes";
            this.fldnotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldnotes.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fldnotes.Size = new System.Drawing.Size(378, 106);
            this.fldnotes.TabIndex = 1;
            // 
            // fldattachname
            // 
            this.fldattachname.BackColor = System.Drawing.Color.White;
            this.fldattachname.DataType = teldeVex.FieldDataType.Str;
            this.fldattachname.FormatString = "";
            this.fldattachname.Label = "Attachment Name";
            this.fldattachname.Location = new System.Drawing.Point(103, 8);
            this.fldattachname.Mandatory = true;
            this.fldattachname.MaxLength = 30;
            this.fldattachname.Name = "fldattachname";
            this.fldattachname.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fldattachname.Size = new System.Drawing.Size(186, 20);
            this.fldattachname.TabIndex = 0;
            // 
            // fldfilename
            // 
            this.fldfilename.BackColor = System.Drawing.Color.White;
            this.fldfilename.DataType = teldeVex.FieldDataType.Str;
            this.fldfilename.FormatString = "";
            this.fldfilename.Label = "File Name";
            this.fldfilename.Location = new System.Drawing.Point(103, 148);
            this.fldfilename.Mandatory = true;
            this.fldfilename.MaxLength = 60;
            this.fldfilename.Name = "fldfilename";
            this.fldfilename.ReadOnly = true;
            this.fldfilename.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.fldfilename.Size = new System.Drawing.Size(331, 20);
            this.fldfilename.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "Notes";
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.lstAttachments);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(489, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Existing Attachments";
            // 
            // button1
            // 
            this.button1.Id = "kczf";
            this.button1.Location = new System.Drawing.Point(8, 242);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "Delete Selected";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lstAttachments
            // 
            this.lstAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstAttachments.FullRowSelect = true;
            this.lstAttachments.GridLines = true;
            this.lstAttachments.Location = new System.Drawing.Point(7, 7);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(474, 228);
            this.lstAttachments.TabIndex = 0;
            this.lstAttachments.UseCompatibleStateImageBehavior = false;
            this.lstAttachments.View = System.Windows.Forms.View.Details;
            this.lstAttachments.DoubleClick += new System.EventHandler(this.lstAttachments_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Attachment Name";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Notes";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Attach Id";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Path";
            this.columnHeader5.Width = 0;
            // 
            // frmAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(503, 312);
            this.Controls.Add(this.tabGen);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAttachment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New File";
            this.Load += new System.EventHandler(this.frmAttachment_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void frmAttachment_Load(object sender, EventArgs e)
        {
            this.BackColor = UserProfile.backcolor;
            LoadAttachments();
        }

        private void LoadAttachments()
        {
            if (recid > 0)
            {
                SQLQuery query = new SQLQuery(false);
                query.Execute("select * from attachments where atscreenid=" + atscreenid
                    + " and compid=" + UserProfile.compid.ToString()
                    + " and recid=" + recid.ToString()
                    + " order by attachid", null);
                lstAttachments.Items.Clear();
                for (int i = 0; i < query.Count; i++)
                {
                    ListViewItem item = new ListViewItem(query.GetString("attachname"));
                    item.SubItems.Add(query.GetString("filename"));
                    item.SubItems.Add(query.GetString("notes"));
                    item.SubItems.Add(query.GetInt32("attachid").ToString());
                    item.SubItems.Add(query.GetInt32("atsavetype").ToString());
                    lstAttachments.Items.Add(item);
                    query.Next();
                }
            }
        }

        private void lstAttachments_DoubleClick(object sender, EventArgs e)
        {
            int attachId = Convert.ToInt32(lstAttachments.SelectedItems[0].SubItems[3].Text);
            SQLQuery query = new SQLQuery(true);
            query.Execute("select * from attachments where attachid=" + attachId, null);
            query.Read();
            byte[] data = query.GetBytes("attachdata");
            string fileName = Path.GetFileName(query.GetString("filename"));
            if (data != null)
            {
                string tempFile = Path.GetTempPath() + fileName;
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
                FileStream fs = new FileStream(tempFile, FileMode.CreateNew);
                fs.Write(data, 0, data.Length);
                fs.Close();
                System.Diagnostics.Process.Start(tempFile);
                return;
            }
            System.Diagnostics.Process.Start(UserProfile.documentpath + @"\" + fileName);
        }

        private void btnFileBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fldfilename.Text = Path.GetFullPath(openFileDialog1.FileName);
                    fldfilename.Tag = fldfilename.Text;
                }
            }
            catch (IOException ioExp)
            {
                Msg.WriteLog("Error: " + ioExp.Message.ToString() + " Stack: " + ioExp.StackTrace.ToString());
                Msg.Error(ioExp.Message);
            }
            catch (Exception exp)
            {
                Msg.WriteLog("Error: " + exp.Message.ToString() + " Stack: " + exp.StackTrace.ToString());
                Msg.Error(exp.Message);
            }
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            if (fldattachname.Text == string.Empty || fldfilename.Text == string.Empty)
            {
                Msg.Warning("Please enter attachment name and select a file.");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            if (fldattachname.Text == string.Empty)
            {
                Msg.Warning("Please enter attachment name.");
                return;
            }
            frmScanImg scanForm = new frmScanImg();
            if (scanForm.ShowDialog() == DialogResult.OK)
            {
                imgScan = scanForm.picSel.Image;
                fldfilename.Text = fldattachname.Text;
            }
            scanForm.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (lstAttachments.SelectedItems.Count == 0)
            {
                Msg.Warning("Please select an attachment to delete.");
                return;
            }
            if (lstAttachments.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Delete selected attachment?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                int attachId = Convert.ToInt32(lstAttachments.SelectedItems[0].SubItems[3].Text);
                SQLQuery query = new SQLQuery(true);
                query.Execute("select * from attachments where attachid=" + attachId, null);
                query.Read();
                byte[] data = query.GetBytes("attachdata");
                string fileName = Path.GetFileName(query.GetString("filename"));
                if (data == null && File.Exists(UserProfile.documentpath + @"\" + fileName))
                {
                    File.Delete(UserProfile.documentpath + @"\" + fileName);
                }
                Attachment attachment = new Attachment();
                attachment.Delete(attachId, UserProfile.userid);
                lstAttachments.SelectedItems[0].Remove();
                LoadAttachments();
            }
        }
    }
}
