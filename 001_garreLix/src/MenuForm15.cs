using System.Windows.Forms;

/// <summary>
/// Opened by MainForm.OpenForm(15). Nothing but its name is known of this window, so it is a
/// plain, empty form.
/// </summary>
public sealed class MenuForm15 : Form
{
}
