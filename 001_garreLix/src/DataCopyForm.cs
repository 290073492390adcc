using System.Windows.Forms;

/// <summary>
/// Opened by MainForm.OpenForm(87). Only its name is known of this window, so it is a plain,
/// empty form.
/// </summary>
public sealed class DataCopyForm : Form
{
}
