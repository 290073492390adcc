partial class StockLocationDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.locationNameLabel = new teldeVex.VALRARIXLabel();
            this.textCode = new teldeVex.VALRARIXTextBox();
            this.comboLocation = new teldeVex.VALRARIXCustComboBox();
            this.lblCode = new Elegant.Ui.Label();
            this.lblDate = new Elegant.Ui.Label();
            this.pickerDate = new teldeVex.VALRARIXDateTimePicker();
            this.lblLocation = new Elegant.Ui.Label();
            this.btn_Ok = new Elegant.Ui.Button();
            this.cmd_Cancel = new Elegant.Ui.Button();
            this.textTotal = new teldeVex.VALRARIXTextBox();
            this.textReserved = new teldeVex.VALRARIXTextBox();
            this.lblTotal = new Elegant.Ui.Label();
            this.lblReserved = new Elegant.Ui.Label();
            this.textRequested = new teldeVex.VALRARIXTextBox();
            this.lblRequested = new Elegant.Ui.Label();
            this.SuspendLayout();
            // 
            // locationNameLabel
            // 
            this.locationNameLabel.AutoSize = true;
            this.locationNameLabel.Location = new System.Drawing.Point(241, 85);
            this.locationNameLabel.Name = StringTable.elf(1331059657);
            this.locationNameLabel.Size = new System.Drawing.Size(29, 14);
            this.locationNameLabel.TabIndex = 0;
            this.locationNameLabel.Text = StringTable.elf(1331099576);
            this.locationNameLabel.Visible = false;
            // 
            // textCode
            // 
            this.textCode.BackColor = System.Drawing.Color.White;
            this.textCode.DataType = teldeVex.FieldDataType.String;
            this.textCode.FormatString = "";
            this.textCode.Label = StringTable.elf(1330914519);
            this.textCode.Location = new System.Drawing.Point(133, 7);
            this.textCode.Mandatory = true;
            this.textCode.MaxLength = 15;
            this.textCode.Name = StringTable.elf(1331058835);
            this.textCode.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.textCode.Size = new System.Drawing.Size(100, 20);
            this.textCode.TabIndex = 0;
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.BackColor = System.Drawing.Color.White;
            this.comboLocation.DataType = teldeVex.FieldDataType.String;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Label = StringTable.elf(1331097996);
            this.comboLocation.Location = new System.Drawing.Point(133, 59);
            this.comboLocation.Mandatory = true;
            this.comboLocation.Name = StringTable.elf(1331129624);
            this.comboLocation.ReadOnly = true;
            this.comboLocation.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.comboLocation.Size = new System.Drawing.Size(177, 22);
            this.comboLocation.TabIndex = 2;
            this.comboLocation.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.comboLocation_CustomDropDown);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(9, 10);
            this.lblCode.Name = StringTable.elf(1331051140);
            this.lblCode.Size = new System.Drawing.Size(67, 14);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = StringTable.elf(1330914519);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(9, 36);
            this.lblDate.Name = StringTable.elf(1331046184);
            this.lblDate.Size = new System.Drawing.Size(76, 14);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = StringTable.elf(1331058749);
            // 
            // pickerDate
            // 
            this.pickerDate.BackColor = System.Drawing.Color.White;
            this.pickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.pickerDate.Label = StringTable.elf(1331058749);
            this.pickerDate.Location = new System.Drawing.Point(133, 33);
            this.pickerDate.Mandatory = true;
            this.pickerDate.Name = StringTable.elf(1331059158);
            this.pickerDate.Size = new System.Drawing.Size(80, 20);
            this.pickerDate.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(9, 63);
            this.lblLocation.Name = StringTable.elf(1331051163);
            this.lblLocation.Size = new System.Drawing.Size(71, 14);
            this.lblLocation.TabIndex = 3;
            this.lblLocation.Text = StringTable.elf(1331076422);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Id = StringTable.elf(1330914528);
            this.btn_Ok.Location = new System.Drawing.Point(200, 183);
            this.btn_Ok.Name = StringTable.elf(1330915093);
            this.btn_Ok.Size = new System.Drawing.Size(55, 27);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = StringTable.elf(1331078853);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // cmd_Cancel
            // 
            this.cmd_Cancel.Id = StringTable.elf(1330915113);
            this.cmd_Cancel.Location = new System.Drawing.Point(259, 183);
            this.cmd_Cancel.Name = StringTable.elf(1331064944);
            this.cmd_Cancel.Size = new System.Drawing.Size(58, 27);
            this.cmd_Cancel.TabIndex = 7;
            this.cmd_Cancel.Text = StringTable.elf(1331062763);
            this.cmd_Cancel.Click += new System.EventHandler(this.cmd_Cancel_Click);
            // 
            // textTotal
            // 
            this.textTotal.BackColor = System.Drawing.Color.White;
            this.textTotal.DataType = teldeVex.FieldDataType.Double;
            this.textTotal.FormatString = "";
            this.textTotal.Label = StringTable.elf(1330914519);
            this.textTotal.Location = new System.Drawing.Point(133, 87);
            this.textTotal.Mandatory = true;
            this.textTotal.MaxLength = 15;
            this.textTotal.Name = StringTable.elf(1330915138);
            this.textTotal.ReadOnly = true;
            this.textTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.textTotal.Size = new System.Drawing.Size(55, 20);
            this.textTotal.TabIndex = 3;
            // 
            // textReserved
            // 
            this.textReserved.BackColor = System.Drawing.Color.White;
            this.textReserved.DataType = teldeVex.FieldDataType.Double;
            this.textReserved.FormatString = "";
            this.textReserved.Label = StringTable.elf(1330914519);
            this.textReserved.Location = new System.Drawing.Point(133, 113);
            this.textReserved.Mandatory = true;
            this.textReserved.MaxLength = 15;
            this.textReserved.Name = StringTable.elf(1330915154);
            this.textReserved.ReadOnly = true;
            this.textReserved.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.textReserved.Size = new System.Drawing.Size(55, 20);
            this.textReserved.TabIndex = 4;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(9, 90);
            this.lblTotal.Name = StringTable.elf(1331048033);
            this.lblTotal.Size = new System.Drawing.Size(65, 14);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = StringTable.elf(1331144608);
            // 
            // lblReserved
            // 
            this.lblReserved.Location = new System.Drawing.Point(9, 116);
            this.lblReserved.Name = StringTable.elf(1331048005);
            this.lblReserved.Size = new System.Drawing.Size(115, 14);
            this.lblReserved.TabIndex = 3;
            this.lblReserved.Text = StringTable.elf(1330915197);
            // 
            // textRequested
            // 
            this.textRequested.BackColor = System.Drawing.Color.White;
            this.textRequested.DataType = teldeVex.FieldDataType.Double;
            this.textRequested.FormatString = "";
            this.textRequested.Label = StringTable.elf(1330914519);
            this.textRequested.Location = new System.Drawing.Point(133, 139);
            this.textRequested.Mandatory = true;
            this.textRequested.MaxLength = 15;
            this.textRequested.Name = StringTable.elf(1330915201);
            this.textRequested.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.textRequested.Size = new System.Drawing.Size(55, 20);
            this.textRequested.TabIndex = 5;
            // 
            // lblRequested
            // 
            this.lblRequested.Location = new System.Drawing.Point(9, 142);
            this.lblRequested.Name = StringTable.elf(1331048086);
            this.lblRequested.Size = new System.Drawing.Size(70, 14);
            this.lblRequested.TabIndex = 3;
            this.lblRequested.Text = StringTable.elf(1331144626);
            // 
            // StockLocationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 219);
            this.Controls.Add(this.cmd_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.pickerDate);
            this.Controls.Add(this.lblRequested);
            this.Controls.Add(this.lblReserved);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.textRequested);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.textReserved);
            this.Controls.Add(this.textTotal);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.locationNameLabel);
            this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1330915217);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.elf(1331143997);
            this.Load += new System.EventHandler(this.StockLocationDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private Elegant.Ui.Label lblCode;
    private Elegant.Ui.Label lblDate;
    private Elegant.Ui.Label lblLocation;
    public teldeVex.VALRARIXTextBox textCode;
    private Elegant.Ui.Button btn_Ok;
    private Elegant.Ui.Button cmd_Cancel;
    public teldeVex.VALRARIXDateTimePicker pickerDate;
    public teldeVex.VALRARIXCustComboBox comboLocation;
    public teldeVex.VALRARIXLabel locationNameLabel;
    public teldeVex.VALRARIXTextBox textTotal;
    public teldeVex.VALRARIXTextBox textReserved;
    private Elegant.Ui.Label lblTotal;
    private Elegant.Ui.Label lblReserved;
    public teldeVex.VALRARIXTextBox textRequested;
    private Elegant.Ui.Label lblRequested;
}
