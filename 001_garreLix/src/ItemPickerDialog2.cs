/*
 * Modal picker that shows a read-only drop-down list in the public ItemCombo and closes with OK or
 * Cancel. Because ItemCombo is public, code that creates the dialog can fill the list and read the
 * selection.
 */
using garreLix;
using System;
using System.Windows.Forms;

public sealed class ItemPickerDialog2 : Form
{
    private System.ComponentModel.IContainer components;
    public teldeVex.VALRARIXComboBox ItemCombo;
    private Elegant.Ui.Label label1;
    private Elegant.Ui.Button ok_button;
    private Elegant.Ui.Button cancel_button;

    public ItemPickerDialog2()
    {
        this.InitializeComponent();
    }

    private void cancel_button_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Applies the user's background colour and selects the first item when the list has any, so a
    /// non-empty list opens with a selection.
    /// </summary>
    private void frmMsg_Load(object sender, EventArgs e)
    {
        base.BackColor = UserProfile.backcolor;
        if (this.ItemCombo.Items.Count != 0)
        {
            this.ItemCombo.SelectedIndex = 0;
        }
    }

    private void InitializeComponent()
    {
        this.ItemCombo = new teldeVex.VALRARIXComboBox();
        this.label1 = new Elegant.Ui.Label();
        this.ok_button = new Elegant.Ui.Button();
        this.cancel_button = new Elegant.Ui.Button();
        base.SuspendLayout();
        this.ItemCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.ItemCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.ItemCombo.BackColor = System.Drawing.Color.White;
        this.ItemCombo.DataType = teldeVex.FieldDataType.Text;
        this.ItemCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ItemCombo.FormattingEnabled = true;
        this.ItemCombo.Label = StringTable.elf(1331099008);
        this.ItemCombo.Location = new System.Drawing.Point(0x53, 10);
        this.ItemCombo.Mandatory = false;
        this.ItemCombo.Name = StringTable.elf(1331100145);
        this.ItemCombo.ReadOnly = true;
        this.ItemCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ItemCombo.Size = new System.Drawing.Size(0xf9, 0x16);
        this.ItemCombo.TabIndex = 0x3b;
        this.label1.Location = new System.Drawing.Point(9, 13);
        this.label1.Name = StringTable.elf(1331044065);
        this.label1.Size = new System.Drawing.Size(0x3f, 14);
        this.label1.TabIndex = 0x3a;
        this.label1.Tag = StringTable.elf(1331100131);
        this.label1.Text = StringTable.elf(1330940708);
        this.label1.UseVisualThemeForForeground = false;
        this.cancel_button.DialogResult = DialogResult.Cancel;
        this.cancel_button.Id = StringTable.elf(1330940727);
        this.cancel_button.Location = new System.Drawing.Point(0x112, 0x2c);
        this.cancel_button.Name = StringTable.elf(1331062747);
        this.cancel_button.Size = new System.Drawing.Size(0x3a, 0x1b);
        this.cancel_button.TabIndex = 0x3d;
        this.cancel_button.Tag = StringTable.elf(1331100050);
        this.cancel_button.Text = StringTable.elf(1331062763);
        this.cancel_button.Click += new EventHandler(this.cancel_button_Click);
        this.ok_button.Id = StringTable.elf(1330940776);
        this.ok_button.Location = new System.Drawing.Point(0xbb, 0x2c);
        this.ok_button.Name = StringTable.elf(1330940074);
        this.ok_button.Size = new System.Drawing.Size(80, 0x1b);
        this.ok_button.TabIndex = 60;
        this.ok_button.Tag = StringTable.elf(1331100050);
        this.ok_button.Text = StringTable.elf(1330940829);
        this.ok_button.Click += new EventHandler(this.ok_button_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.cancel_button;
        base.ClientSize = new System.Drawing.Size(0x153, 0x4f);
        base.Controls.Add(this.cancel_button);
        base.Controls.Add(this.ok_button);
        base.Controls.Add(this.ItemCombo);
        base.Controls.Add(this.label1);
        this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.elf(1330940846);
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.elf(1330940849);
        base.Load += new EventHandler(this.frmMsg_Load);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Setting DialogResult closes the modal dialog. The cancel button also closes it without its
    /// handler, because its own DialogResult is Cancel and it is the form's CancelButton.
    /// </summary>
    private void ok_button_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.OK;
    }
}
