public sealed partial class AboutForm2
{
    private void InitializeComponent()
    {
        this.lbl_Title = new System.Windows.Forms.Label();
        this.label_7 = new Elegant.Ui.Label();
        this.button1 = new Elegant.Ui.Button();
        this.label_8 = new Elegant.Ui.Label();
        this.lbl_Message1 = new System.Windows.Forms.Label();
        this.lbl_Message2 = new System.Windows.Forms.Label();
        this.lbl_Message3 = new System.Windows.Forms.Label();
        this.groupBox1 = new Elegant.Ui.GroupBox();
        this.groupBox2 = new Elegant.Ui.GroupBox();
        this.label_1 = new System.Windows.Forms.Label();
        this.label_2 = new System.Windows.Forms.Label();
        this.label_3 = new System.Windows.Forms.Label();
        this.label_4 = new System.Windows.Forms.Label();
        this.label_5 = new System.Windows.Forms.Label();
        this.label_6 = new System.Windows.Forms.Label();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.linkLabel2 = new System.Windows.Forms.LinkLabel();
        this.linkLabel3 = new System.Windows.Forms.LinkLabel();
        this.linkLabel4 = new System.Windows.Forms.LinkLabel();
        this.label_9 = new System.Windows.Forms.Label();
        this.label_10 = new System.Windows.Forms.Label();
        this.label_11 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // lbl_Title, the version and the three message lines stand at the top; button1 closes.
        this.lbl_Title.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
        this.lbl_Title.Location = new System.Drawing.Point(12, 12);
        this.lbl_Title.Size = new System.Drawing.Size(360, 28);
        this.lbl_Title.Text = System.Windows.Forms.Application.ProductName;
        this.label_7.Location = new System.Drawing.Point(12, 44);
        this.label_7.Size = new System.Drawing.Size(360, 16);
        this.label_7.Text = "Version " + System.Windows.Forms.Application.ProductVersion;
        System.Windows.Forms.Label[] lines = { this.lbl_Message1, this.lbl_Message2, this.lbl_Message3 };
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i].Location = new System.Drawing.Point(12, 68 + 20 * i);
            lines[i].Size = new System.Drawing.Size(360, 18);
        }
        this.groupBox1.Location = new System.Drawing.Point(12, 134);
        this.groupBox1.Size = new System.Drawing.Size(360, 90);
        this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label_1, this.label_2, this.label_3, this.label_4, this.label_5, this.label_6 });
        this.groupBox2.Location = new System.Drawing.Point(12, 230);
        this.groupBox2.Size = new System.Drawing.Size(360, 90);
        this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] { this.linkLabel1, this.linkLabel2, this.linkLabel3, this.linkLabel4, this.label_9, this.label_10, this.label_11 });
        this.label_8.Location = new System.Drawing.Point(12, 330);
        this.label_8.Size = new System.Drawing.Size(260, 16);
        this.button1.Location = new System.Drawing.Point(292, 326);
        this.button1.Size = new System.Drawing.Size(80, 24);
        this.button1.Text = "OK";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        this.ClientSize = new System.Drawing.Size(384, 362);
        this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbl_Title, this.label_7, this.lbl_Message1, this.lbl_Message2, this.lbl_Message3, this.groupBox1, this.groupBox2, this.label_8, this.button1 });
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm2";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.ResumeLayout(false);
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }
}
