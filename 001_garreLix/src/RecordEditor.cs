/*
 * A user control of labelled teldeVex text boxes for fields named asset ID, name, number, type,
 * department, location, account, disposed date and description. The boxes sit in three group boxes
 * with a button, and the control keeps a private DataTable created once layout is done.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

public sealed partial class RecordEditor : System.Windows.Forms.UserControl
{
    /// <summary>
    /// The table has no rows and no columns when it is created, and since it is private, only code
    /// in this class can fill or read it.
    /// </summary>
    private DataTable gtDataTable;
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Label label1;
    private Elegant.Ui.Label lbl_AssetID;
    private teldeVex.VALRARIXTextBox txtAssetID;
    private Elegant.Ui.Label lbl_AssetName;
    private teldeVex.VALRARIXTextBox txtAssetName;
    private Elegant.Ui.Label lbl_AssetNo;
    private teldeVex.VALRARIXTextBox txtAssetNo;
    private Elegant.Ui.Label lbl_AssetType;
    private teldeVex.VALRARIXTextBox txtAssetType;
    private Elegant.Ui.Label lbl_DepartmentID;
    private teldeVex.VALRARIXTextBox txtDepartmentID;
    private Elegant.Ui.Label label2;
    private teldeVex.VALRARIXTextBox txtLocationID;
    private Elegant.Ui.Label label3;
    private teldeVex.VALRARIXTextBox txtAccountID;
    private Elegant.Ui.Label lbl_DisposedDate;
    private teldeVex.VALRARIXTextBox txtDisposedDate;
    private Elegant.Ui.Label label4;
    private teldeVex.VALRARIXTextBox txtDescription;
    private Elegant.Ui.Label label5;
    private teldeVex.VALRARIXTextBox textBox1;
    private Elegant.Ui.Label label11;
    private teldeVex.VALRARIXTextBox textBox2;
    private teldeVex.VALRARIXTextBox textBox3;
    private Elegant.Ui.GroupBox groupBox1;
    private Elegant.Ui.GroupBox groupBox2;
    private Elegant.Ui.GroupBox groupBox3;
    private Elegant.Ui.Button button1;
    private teldeVex.VALRARIXTextBox textBox4;
    private Elegant.Ui.Label label6;
    public RecordEditor()
    {
        // The table is created after InitializeComponent, so any handler that the layout step
        // triggers sees gtDataTable as null.
        this.InitializeComponent();
        this.gtDataTable = new DataTable();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
