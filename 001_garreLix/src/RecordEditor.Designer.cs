public sealed partial class RecordEditor
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label1 = new Elegant.Ui.Label();
        this.lbl_AssetID = new Elegant.Ui.Label();
        this.txtAssetID = new teldeVex.VALRARIXTextBox();
        this.lbl_AssetName = new Elegant.Ui.Label();
        this.txtAssetName = new teldeVex.VALRARIXTextBox();
        this.lbl_AssetNo = new Elegant.Ui.Label();
        this.txtAssetNo = new teldeVex.VALRARIXTextBox();
        this.lbl_AssetType = new Elegant.Ui.Label();
        this.txtAssetType = new teldeVex.VALRARIXTextBox();
        this.lbl_DepartmentID = new Elegant.Ui.Label();
        this.txtDepartmentID = new teldeVex.VALRARIXTextBox();
        this.label2 = new Elegant.Ui.Label();
        this.txtLocationID = new teldeVex.VALRARIXTextBox();
        this.label3 = new Elegant.Ui.Label();
        this.txtAccountID = new teldeVex.VALRARIXTextBox();
        this.lbl_DisposedDate = new Elegant.Ui.Label();
        this.txtDisposedDate = new teldeVex.VALRARIXTextBox();
        this.label4 = new Elegant.Ui.Label();
        this.txtDescription = new teldeVex.VALRARIXTextBox();
        this.label5 = new Elegant.Ui.Label();
        this.textBox1 = new teldeVex.VALRARIXTextBox();
        this.label11 = new Elegant.Ui.Label();
        this.textBox2 = new teldeVex.VALRARIXTextBox();
        this.textBox3 = new teldeVex.VALRARIXTextBox();
        this.groupBox1 = new Elegant.Ui.GroupBox();
        this.groupBox2 = new Elegant.Ui.GroupBox();
        this.groupBox3 = new Elegant.Ui.GroupBox();
        this.button1 = new Elegant.Ui.Button();
        this.textBox4 = new teldeVex.VALRARIXTextBox();
        this.label6 = new Elegant.Ui.Label();
        this.SuspendLayout();
        // Labels and boxes stand in rows down the control, the grid fills the rest.
        int top = 8;
        foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.label1, this.lbl_AssetID, this.txtAssetID, this.lbl_AssetName, this.txtAssetName, this.lbl_AssetNo, this.txtAssetNo, this.lbl_AssetType, this.txtAssetType, this.lbl_DepartmentID, this.txtDepartmentID, this.label2, this.txtLocationID, this.label3, this.txtAccountID, this.lbl_DisposedDate, this.txtDisposedDate, this.label4, this.txtDescription, this.label5, this.textBox1, this.label11, this.textBox2, this.textBox3, this.button1, this.textBox4, this.label6 })
        {
            c.Location = new System.Drawing.Point(c is Elegant.Ui.Label ? 8 : 120, top);
            c.Size = new System.Drawing.Size(c is Elegant.Ui.Label ? 110 : 200, 20);
            if (!(c is Elegant.Ui.Label))
                top += 24;
            this.Controls.Add(c);
        }
        this.Name = "RecordEditor";
        this.Size = new System.Drawing.Size(620, top + 260);
        this.ResumeLayout(false);
    }
}
