#pragma warning disable 1591

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garreLix {
    /// <summary>
    /// A form to send email to report errors.
    /// </summary>
    public class frmErrMsg : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnSend;
        public frmErrMsg() {
            InitializeComponent();
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void frmEMsg_Load_1(object sender, EventArgs e) {
            this.BackColor = Color.FromArgb(223, 233, 245);
        }

        private void btnSend_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.Default;
                string localappdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\iDelPiUG\appdata";
                string path = localappdata + @"\appReport.htm";

                if (!File.Exists(path)) {
                    Msg.Warning("Report file not found.");
                    return;
                }                
                
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
                System.Net.Mail.MailMessage mailItem = new System.Net.Mail.MailMessage();
                client.EnableSsl = false;                
                client.Host = "smtp.bizmail.yahoo.com";
                mailItem.Body = "Error report";
                mailItem.Attachments.Add(new System.Net.Mail.Attachment(path));

                mailItem.From = new System.Net.Mail.MailAddress("administrator@vendor.example", "Administrator");

                mailItem.To.Add(new System.Net.Mail.MailAddress("support@vendor.example", "Support Desk"));

                mailItem.Subject = "Error Report - App.";
                mailItem.IsBodyHtml = true;
                client.Send(mailItem);
                foreach (System.Net.Mail.Attachment mailAttach in mailItem.Attachments) {
                    mailAttach.Dispose();
                }
                mailItem.Dispose();
                Msg.Info("Error report send successfully");

                DialogResult = DialogResult.OK;
                this.Cursor = Cursors.Default;
            } catch (Exception) {
                this.Cursor = Cursors.Default;
                Msg.Warning("Error sending report, please check internet connection.");    
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrMsg));
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSend = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(49, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(467, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "An error has occurred. Send the error report to support?";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(329, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 37);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = "pictureBox1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "log";
            this.saveFileDialog1.FileName = "errorlog";
            this.saveFileDialog1.Filter = "Log files (*.log)|*.log";
            this.saveFileDialog1.Title = "Save Error Log";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // btnSend
            // 
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSend.Location = new System.Drawing.Point(408, 53);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(96, 28);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send Report";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmErrMsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 95);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error Report";
            this.Load += new System.EventHandler(this.frmEMsg_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
