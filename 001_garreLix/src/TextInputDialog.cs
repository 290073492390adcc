/*
 * Prompts for one code string in a modal form: OK closes with DialogResult.OK only when the box is
 * non-empty, Cancel or Escape closes with Cancel, and the caller reads InputTextBox afterward.
 */
using System;
using System.Windows.Forms;

public sealed class TextInputDialog : Form
{
    private System.ComponentModel.IContainer components; Elegant.Ui.Button btAdd_Cancel; Elegant.Ui.Button btAdd_OK; public teldeVex.VALRARIXTextBox InputTextBox; Elegant.Ui.Label lbCode;
    public TextInputDialog()
    {
        InitializeComponent();
    }
    protected override void Dispose(bool dis)
    {
        if (dis && components != null)
        {
            components.Dispose();
        }
        base.Dispose(dis);
    }
    private void InitializeComponent()
    {
        this.btAdd_Cancel = new Elegant.Ui.Button();
        this.btAdd_OK = new Elegant.Ui.Button();
        this.InputTextBox = new teldeVex.VALRARIXTextBox();
        this.lbCode = new Elegant.Ui.Label();
        this.SuspendLayout();
        // btAdd_Cancel
        this.btAdd_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btAdd_Cancel.Id = "btAdd_Cancel";
        this.btAdd_Cancel.Location = new System.Drawing.Point(245, 43);
        this.btAdd_Cancel.Name = "btAdd_Cancel";
        this.btAdd_Cancel.Size = new System.Drawing.Size(58, 27);
        this.btAdd_Cancel.TabIndex = 2;
        this.btAdd_Cancel.Tag = "0";
        this.btAdd_Cancel.Text = "Cancel";
        this.btAdd_Cancel.Click += new System.EventHandler(this.BtAdd_CancelClick);
        // btAdd_OK
        this.btAdd_OK.Id = "btAdd_OK";
        this.btAdd_OK.Location = new System.Drawing.Point(158, 43);
        this.btAdd_OK.Name = "btAdd_OK";
        this.btAdd_OK.Size = new System.Drawing.Size(80, 27);
        this.btAdd_OK.TabIndex = 1;
        this.btAdd_OK.Tag = "0";
        this.btAdd_OK.Text = "OK/Search";
        this.btAdd_OK.Click += new System.EventHandler(this.BtAdd_OKClick);
        // edCode
        this.InputTextBox.BackColor = System.Drawing.Color.White;
        this.InputTextBox.DataType = teldeVex.FieldDataType.String;
        this.InputTextBox.FormatString = "";
        this.InputTextBox.Label = "Code:";
        this.InputTextBox.Location = new System.Drawing.Point(79, 8);
        this.InputTextBox.Mandatory = true;
        this.InputTextBox.MaxLength = 50;
        this.InputTextBox.Name = "edCode";
        this.InputTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.InputTextBox.Size = new System.Drawing.Size(221, 20);
        this.InputTextBox.TabIndex = 0;
        // lbCode
        this.lbCode.Location = new System.Drawing.Point(10, 10);
        this.lbCode.Name = "lbCode";
        this.lbCode.Size = new System.Drawing.Size(60, 16);
        this.lbCode.TabIndex = 58;
        this.lbCode.Tag = "1";
        this.lbCode.Text = "Code:";
        this.lbCode.UseVisualThemeForForeground = false;
        // CodeEditor
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btAdd_Cancel;
        this.ClientSize = new System.Drawing.Size(312, 76);
        this.Controls.Add(this.btAdd_Cancel);
        this.Controls.Add(this.btAdd_OK);
        this.Controls.Add(this.InputTextBox);
        this.Controls.Add(this.lbCode);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CodeEditor";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Source Code Search Screen";
        this.Load += new System.EventHandler(this.CodeEditorLoad);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    private void CodeEditorLoad(object sender, EventArgs e)
    {
        this.BackColor = garreLix.UserProfile.backcolor;
    }
    private void BtAdd_OKClick(object sender, EventArgs e)
    {
        // Only an exactly empty string is rejected, so text made only of spaces passes.
        if (this.InputTextBox.Text == string.Empty)
        {
            garreLix.Msg.Warning("Please specify a code.");
            return;
        }
        // Setting DialogResult on a modal form closes it.
        this.DialogResult = DialogResult.OK;
    }
    private void BtAdd_CancelClick(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }
}
