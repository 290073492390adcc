using teldeVex;

partial class ValueRangeDialog
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.Label LblPhNo;
        private Elegant.Ui.Button btnOk;
        private Elegant.Ui.Button btnCancel;
        private Elegant.Ui.Label label1;
        public VALRARIXTextBox firstValueBox;
        public VALRARIXTextBox secondValueBox;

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
            this.LblPhNo = new Elegant.Ui.Label();
			this.btnOk = new Elegant.Ui.Button();
			this.btnCancel = new Elegant.Ui.Button();
			this.label1 = new Elegant.Ui.Label();
			this.firstValueBox = new VALRARIXTextBox();
            this.secondValueBox = new VALRARIXTextBox();
			this.SuspendLayout();
			// 
			// LblPhNo
			// 
			this.LblPhNo.Location = new System.Drawing.Point(90, 35);
			this.LblPhNo.Name = "LblPhNo";
			this.LblPhNo.Size = new System.Drawing.Size(79, 14);
			this.LblPhNo.TabIndex = 1;
			this.LblPhNo.Text = "项目序号：";
			this.LblPhNo.UseVisualThemeForForeground = false;
			// 
			// btnOk
			// 
			this.btnOk.Id = "OK";
			this.btnOk.Location = new System.Drawing.Point(178, 71);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(87, 27);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "修改(&M)";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Id = "Cancel";
			this.btnCancel.Location = new System.Drawing.Point(272, 71);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(65, 27);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "放弃(&C)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "原项目序号：";
			this.label1.UseVisualThemeForForeground = false;
			// 
			// firstValueBox
			// 
			this.firstValueBox.BackColor = System.Drawing.Color.White;
			this.firstValueBox.DataType = teldeVex.FieldDataType.Text;
			this.firstValueBox.FormatString = "";
			this.firstValueBox.Label = null;
			this.firstValueBox.Location = new System.Drawing.Point(179, 6);
			this.firstValueBox.Mandatory = false;
			this.firstValueBox.Name = "txtSrcItemNo";
			this.firstValueBox.ReadOnly = true;
			this.firstValueBox.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.firstValueBox.Size = new System.Drawing.Size(158, 20);
			this.firstValueBox.TabIndex = 1;
			// 
			// secondValueBox
			// 
			this.secondValueBox.BackColor = System.Drawing.Color.White;
			this.secondValueBox.DataType = teldeVex.FieldDataType.Text;
			this.secondValueBox.FormatString = "";
			this.secondValueBox.Label = null;
			this.secondValueBox.Location = new System.Drawing.Point(179, 32);
			this.secondValueBox.Mandatory = false;
			this.secondValueBox.Name = "txtNewItemNo";
			this.secondValueBox.ReadOnly = true;
			this.secondValueBox.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.secondValueBox.Size = new System.Drawing.Size(158, 20);
			this.secondValueBox.TabIndex = 2;
			// 
			// frmGroupMove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(343, 106);
			this.Controls.Add(this.secondValueBox);
			this.Controls.Add(this.firstValueBox);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LblPhNo);
			this.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGroupMove";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "+-";
			this.Text = "项目序号修改";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
