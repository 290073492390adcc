/*
 * A base import dialog whose fields hold radio-button groups, a file chooser, two lists, an
 * RSFlexGrid, and the chosen title and category. GetValue trims cell text to a column width.
 * CheckFields reflects over the concrete subclass to run its own header check, so a derived form
 * adds validation just by declaring a Validate method.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

public partial class ImportForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.GroupBox groupBox1;
    private Elegant.Ui.RadioButton radioButton1;
    private Elegant.Ui.RadioButton radioButton2;
    private Elegant.Ui.RadioButton radioButton3;
    private Elegant.Ui.RadioButton radioButton4;
    private Elegant.Ui.GroupBox groupBox2;
    private Elegant.Ui.Button browseButton;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private Elegant.Ui.Button button1;
    private Elegant.Ui.Label label1;
    private Elegant.Ui.Label label2;
    private teldeVex.VALRARIXTextBox txtFileName;
    private teldeVex.VALRARIXComboBox comboBox1;
    private Elegant.Ui.Button button2;
    private Elegant.Ui.Button button3;
    private Elegant.Ui.GroupBox groupBox3;
    private Elegant.Ui.RadioButton radioButton5;
    private Elegant.Ui.RadioButton radioButton6;
    private Elegant.Ui.RadioButton radioButton7;
    private Elegant.Ui.RadioButton radioButton8;
    private Elegant.Ui.GroupBox groupBox4;
    private Elegant.Ui.Button button4;
    private Elegant.Ui.Button button5;
    private teldeVex.TALRIDEXView listView1;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private teldeVex.TALRIDEXView listView2;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private Elegant.Ui.Label label3;
    private Elegant.Ui.GroupBox groupBox5;
    protected Elegant.Ui.Button okButton;
    protected teldeVex.VALRARIXTextBox titleTextBox;
    protected Elegant.Ui.Button helpButton;
    protected teldeVex.VALRARIXComboBox categoryComboBox;
    protected garreLix.RSFlexGrid dataGrid;
    /// <summary>
    /// All four strings start empty rather than null, so readers can compare or concatenate them
    /// before anything is chosen.
    /// </summary>
    private string sValue1 = string.Empty;
    private string sValue2 = string.Empty;
    public string SelectedTitle = string.Empty;
    public string SelectedCategory = string.Empty;
    public ImportForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// The cell text cut to the length of the column it goes into.
    /// </summary>
    protected string GetValue(string text, int maxLen)
    {
        // Example: text "ABCDEFG" with maxLen 5 gives "ABCDE", and text no longer than maxLen
        // comes back unchanged. A null text throws, and a negative maxLen makes Substring throw.
        return text.Length > maxLen ? text.Substring(0, maxLen) : text;
    }
    /// <summary>
    /// Runs the derived form's check of the grid's header row (its bool Validate... method) before
    /// an import; true when the form has none.
    /// </summary>
    protected bool CheckFields()
    {
        // GetType() returns the runtime type, and DeclaredOnly limits the search to members
        // declared on that exact class, so Validate methods on ImportForm or an intermediate base
        // are not found.
        foreach (System.Reflection.MethodInfo m in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
        {
            // The first match in reflection order wins, and that order is not guaranteed, so with
            // two candidates the one that runs is unspecified. Any exception the method throws
            // arrives wrapped in a TargetInvocationException.
            if (m.Name.StartsWith("Validate") && m.ReturnType == typeof(bool) && m.GetParameters().Length == 0)
                return (bool)m.Invoke(this, null);
        }
        return true;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
