using garreLix;

public sealed class ItemPickerDialog : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components = null;
    private Elegant.Ui.Button cancelButton = null;
    private Elegant.Ui.Button okButton = null;
    private Elegant.Ui.Label captionLabel = null;
    public teldeVex.VALRARIXComboBox ItemCombo = null;

    public ItemPickerDialog()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.cancelButton = new Elegant.Ui.Button();
        this.okButton = new Elegant.Ui.Button();
        this.captionLabel = new Elegant.Ui.Label();
        this.ItemCombo = new teldeVex.VALRARIXComboBox();
        this.SuspendLayout();
        // 
        // buttonCancel
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Id = "dialogComboBox:buttonCancel";
        this.cancelButton.Location = new System.Drawing.Point(236, 46);
        this.cancelButton.Name = "i";
        this.cancelButton.Size = new System.Drawing.Size(54, 27);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Tag = "internal";
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.ButtonCancel_Click);
        // 
        // buttonOK
        // 
        this.okButton.Id = "dialogComboBox:buttonOK";
        this.okButton.Location = new System.Drawing.Point(181, 46);
        this.okButton.Name = "n";
        this.okButton.Size = new System.Drawing.Size(50, 27);
        this.okButton.TabIndex = 1;
        this.okButton.Tag = "internal";
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.ButtonOK_Click);
        // 
        // label
        // 
        this.captionLabel.Location = new System.Drawing.Point(8, 10);
        this.captionLabel.Name = "k";
        this.captionLabel.Size = new System.Drawing.Size(65, 16);
        this.captionLabel.TabIndex = 58;
        this.captionLabel.Tag = "internal";
        this.captionLabel.Text = "gebruiker:";
        this.captionLabel.UseVisualThemeForForeground = false;
        // 
        // comboBox
        // 
        this.ItemCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.ItemCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.ItemCombo.BackColor = System.Drawing.Color.White;
        this.ItemCombo.DataType = teldeVex.FieldDataType.String;
        this.ItemCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ItemCombo.FormattingEnabled = true;
        this.ItemCombo.Label = null;
        this.ItemCombo.Location = new System.Drawing.Point(78, 8);
        this.ItemCombo.Mandatory = false;
        this.ItemCombo.Name = "comboBox";
        this.ItemCombo.ReadOnly = false;
        this.ItemCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.ItemCombo.Size = new System.Drawing.Size(212, 22);
        this.ItemCombo.TabIndex = 0;
        // 
        // DialogCombobox
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(298, 82);
        this.Controls.Add(this.ItemCombo);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.captionLabel);
        this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "dialogComboBox";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "dialogComboBox:DialogCombobox";
        this.Load += new System.EventHandler(this.OnLoad);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    private void OnLoad(object sender, System.EventArgs e)
    {
        this.BackColor = UserProfile.backcolor;
        if (this.ItemCombo.SelectedIndex != -1 || this.ItemCombo.Items.Count == 0) return;
        this.ItemCombo.SelectedIndex = 0;
    }

    private void ButtonOK_Click(object sender, System.EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    #region iDelPi specific

    public void LoadItems(int objectId)
    {
        SQLQuery query = new SQLQuery(false);
        query.Execute("select " + objectId + " as objid, objdescr as objname from ctst", null);
        ObjStruct item = new ObjStruct();
        for (int index = 0; index < query.Count; index++)
        {
            item.objid = query.GetInt32("objid");
            item.objname = query.GetString("objname");
            this.ItemCombo.Items.Add(item);
            query.Next();
        }
    }
    #endregion
}
