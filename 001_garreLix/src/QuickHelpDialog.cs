using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Quick help shown at start when settings row 1 asks for it (AppStartup). Continue goes on to
/// the login; Exit answers Cancel, on which AppStartup ends the program.
/// </summary>
public sealed class QuickHelpDialog : Form
{
	public QuickHelpDialog()
	{
		Label text = new Label();
		text.Location = new Point(12, 12);
		text.Size = new Size(400, 130);
		text.Text = "Open a screen from the menu on the left.\r\n\r\n" +
			"In a screen: Ctrl+N starts a new record, Ctrl+E edits the selected one, Ctrl+S saves, Ctrl+P prints and Esc closes the screen.\r\n\r\n" +
			"In a code box, F4 opens the list to pick from.";
		Button ok = new Button();
		ok.Location = new Point(236, 150);
		ok.Text = "Continue";
		ok.DialogResult = DialogResult.OK;
		Button cancel = new Button();
		cancel.Location = new Point(326, 150);
		cancel.Text = "Exit";
		cancel.DialogResult = DialogResult.Cancel;
		this.AcceptButton = ok;
		this.CancelButton = cancel;
		this.ClientSize = new Size(424, 186);
		this.Controls.AddRange(new Control[] { text, ok, cancel });
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Quick Help";
	}
}
