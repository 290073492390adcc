/*
 * Lets the user pick an image file through a file dialog and shows it in picSel. OK closes the
 * dialog with DialogResult.OK only once an image is loaded, and the caller then reads the public
 * picSel. Cancel, or Esc through CancelButton, closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
    /// <summary>
    /// Takes a scanned page for frmAttachment: the image file the scanner wrote is loaded into
    /// picSel, and OK hands it back.
    /// </summary>
    public class frmScanImg : System.Windows.Forms.Form
    {
        public System.Windows.Forms.PictureBox picSel;
        private Button btnLoad;
        private Button btnOK;
        private Button btnCancel;

        public frmScanImg()
        {
            picSel = new PictureBox();
            picSel.Location = new Point(10, 10);
            picSel.Size = new Size(400, 300);
            picSel.BorderStyle = BorderStyle.FixedSingle;
            // Zoom fits the whole page into 400 × 300 while keeping its proportions.
            picSel.SizeMode = PictureBoxSizeMode.Zoom;
            btnLoad = new Button();
            btnLoad.Location = new Point(10, 320);
            btnLoad.Text = "Load ...";
            btnLoad.Click += new EventHandler(btnLoad_Click);
            btnOK = new Button();
            btnOK.Location = new Point(254, 320);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Location = new Point(335, 320);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 354);
            Controls.AddRange(new Control[] { picSel, btnLoad, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Scan Image";
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A second load replaces the shown image, and cancelling the file dialog keeps the
                // previous one. Image.FromFile keeps the file open for as long as the Image is in
                // use.
                picSel.Image = Image.FromFile(dlg.FileName);
            }
        }

        // OK needs an image: the caller stores picSel.Image as the attachment.
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (picSel.Image == null)
            {
                Msg.Warning("Please load the scanned image.");
                return;
            }
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
