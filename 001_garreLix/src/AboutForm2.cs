/*
 * A sealed About window built from standard WinForms labels and link labels plus Elegant.Ui
 * labels, group boxes and a button. Its constructor lays the controls out through
 * InitializeComponent, and Dispose releases the designer container before the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm2 : Form
{
    /// <summary>
    /// The designer's container is null until something assigns it, which is why Dispose checks it
    /// before use.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lbl_Title;
    private Elegant.Ui.Label label_7;
    private Elegant.Ui.Button button1;
    private Elegant.Ui.Label label_8;
    private System.Windows.Forms.Label lbl_Message1;
    private System.Windows.Forms.Label lbl_Message2;
    private System.Windows.Forms.Label lbl_Message3;
    private Elegant.Ui.GroupBox groupBox1;
    private Elegant.Ui.GroupBox groupBox2;
    private System.Windows.Forms.Label label_1;
    private System.Windows.Forms.Label label_2;
    private System.Windows.Forms.Label label_3;
    private System.Windows.Forms.Label label_4;
    private System.Windows.Forms.Label label_5;
    private System.Windows.Forms.Label label_6;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.LinkLabel linkLabel2;
    private System.Windows.Forms.LinkLabel linkLabel3;
    private System.Windows.Forms.LinkLabel linkLabel4;
    private System.Windows.Forms.Label label_9;
    private System.Windows.Forms.Label label_10;
    private System.Windows.Forms.Label label_11;
    public AboutForm2()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is cleaned up only on an explicit Dispose (disposing true), not on the
        // finalizer path, where other managed objects may already be gone.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
