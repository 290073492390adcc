/*
 * A fixed-size dialog that shows the running assembly's version and a set of labels. It has
 * buttons to open a target through the shell, to confirm, or to close. The Load handler fills the
 * title and version text. The OK, Close and hidden name buttons decide how the dialog ends or what
 * it opens next.
 */
using garreLix;
public sealed class AboutForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Public flag that the OK handler clears; nothing in this class sets it to true.
	/// </summary>
	public bool StartupPending;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.PictureBox iconPicture1;

	private System.Windows.Forms.PictureBox iconPicture2;

	private System.Windows.Forms.PictureBox iconPicture3;

	private System.Windows.Forms.PictureBox iconPicture4;

	private System.Windows.Forms.PictureBox iconPicture5;

	private Elegant.Ui.Label featureLabel1;

	private Elegant.Ui.Label featureLabel2;

	private Elegant.Ui.Label featureLabel3;

	private Elegant.Ui.Label featureLabel4;

	private Elegant.Ui.Label featureLabel5;

	private Elegant.Ui.Label featuresHeaderLabel;

	public Elegant.Ui.Label WarningLabel;

	private Elegant.Ui.Label descriptionLabel;

	private Elegant.Ui.Button websiteButton;

	private Elegant.Ui.Button nameButton;

	private Elegant.Ui.Label versionLabel;

	public Elegant.Ui.Button CloseButton;

	public Elegant.Ui.Button OkButton;

	/// <summary>
	/// Defaults to true, so unless a caller clears it, the Close button ends the whole application
	/// rather than just this form.
	/// </summary>
	public bool ExitOnClose = true;

	public AboutForm()
	{
		this.InitializeComponent();
	}

	private void AboutForm_Load(object sender, System.EventArgs e)
	{
		this.Text = StringTable.elf(1330939426);
		this.versionLabel.Text = StringTable.elf(1330939465) + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
	}

	private void OkButton_Click(object sender, System.EventArgs e)
	{
		this.StartupPending = false;
		// When the form is shown modally, setting DialogResult closes it and hands OK back to the
		// ShowDialog caller.
		base.DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	private void NameButton_Click(object sender, System.EventArgs e)
	{
		NameInputDialog dialog = new NameInputDialog();
		// ShowDialog blocks until the dialog is dismissed, so Close runs only afterwards.
		dialog.ShowDialog();
		dialog.Close();
	}

	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		if (this.ExitOnClose)
		{
			System.Windows.Forms.Application.Exit();
			return;
		}
		this.Close();
	}

	private void WebsiteButton_Click(object sender, System.EventArgs e)
	{
		System.Diagnostics.Process.Start(StringTable.elf(1330939486));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.iconPicture1 = new System.Windows.Forms.PictureBox();
		this.iconPicture2 = new System.Windows.Forms.PictureBox();
		this.iconPicture3 = new System.Windows.Forms.PictureBox();
		this.iconPicture4 = new System.Windows.Forms.PictureBox();
		this.iconPicture5 = new System.Windows.Forms.PictureBox();
		this.featureLabel1 = new Elegant.Ui.Label();
		this.featureLabel2 = new Elegant.Ui.Label();
		this.featureLabel3 = new Elegant.Ui.Label();
		this.featureLabel4 = new Elegant.Ui.Label();
		this.featureLabel5 = new Elegant.Ui.Label();
		this.featuresHeaderLabel = new Elegant.Ui.Label();
		this.WarningLabel = new Elegant.Ui.Label();
		this.descriptionLabel = new Elegant.Ui.Label();
		this.websiteButton = new Elegant.Ui.Button();
		this.nameButton = new Elegant.Ui.Button();
		this.OkButton = new Elegant.Ui.Button();
		this.versionLabel = new Elegant.Ui.Label();
		this.CloseButton = new Elegant.Ui.Button();
		((System.ComponentModel.ISupportInitialize)this.iconPicture1).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture2).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture3).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture4).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture5).BeginInit();
		this.SuspendLayout();
		this.iconPicture1.Image = (System.Drawing.Image)resources.GetObject(StringTable.elf(1330939531));
		this.iconPicture1.Location = new System.Drawing.Point(9, 239);
		this.iconPicture1.Name = StringTable.elf(1330939539);
		this.iconPicture1.Size = new System.Drawing.Size(18, 17);
		this.iconPicture1.TabIndex = 30;
		this.iconPicture1.TabStop = false;
		this.iconPicture2.Image = (System.Drawing.Image)resources.GetObject(StringTable.elf(1330939581));
		this.iconPicture2.Location = new System.Drawing.Point(9, 216);
		this.iconPicture2.Name = StringTable.elf(1330939589);
		this.iconPicture2.Size = new System.Drawing.Size(18, 17);
		this.iconPicture2.TabIndex = 29;
		this.iconPicture2.TabStop = false;
		this.iconPicture3.Image = (System.Drawing.Image)resources.GetObject(StringTable.elf(1330939607));
		this.iconPicture3.Location = new System.Drawing.Point(9, 193);
		this.iconPicture3.Name = StringTable.elf(1330939647);
		this.iconPicture3.Size = new System.Drawing.Size(18, 17);
		this.iconPicture3.TabIndex = 28;
		this.iconPicture3.TabStop = false;
		this.iconPicture4.Image = (System.Drawing.Image)resources.GetObject(StringTable.elf(1330938121));
		this.iconPicture4.Location = new System.Drawing.Point(9, 170);
		this.iconPicture4.Name = StringTable.elf(1330938129);
		this.iconPicture4.Size = new System.Drawing.Size(18, 17);
		this.iconPicture4.TabIndex = 27;
		this.iconPicture4.TabStop = false;
		this.iconPicture5.Image = (System.Drawing.Image)resources.GetObject(StringTable.elf(1331129916));
		this.iconPicture5.Location = new System.Drawing.Point(9, 146);
		this.iconPicture5.Name = StringTable.elf(1331129924);
		this.iconPicture5.Size = new System.Drawing.Size(18, 17);
		this.iconPicture5.TabIndex = 26;
		this.iconPicture5.TabStop = false;
		this.featureLabel1.AutoSize = false;
		this.featureLabel1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.featureLabel1.ForeColor = System.Drawing.Color.Black;
		this.featureLabel1.Location = new System.Drawing.Point(33, 239);
		this.featureLabel1.Name = StringTable.elf(1331044065);
		this.featureLabel1.Size = new System.Drawing.Size(321, 18);
		this.featureLabel1.TabIndex = 25;
		this.featureLabel1.Tag = StringTable.elf(1330938147);
		this.featureLabel1.Text = StringTable.elf(1330938161);
		this.featureLabel1.UseVisualThemeForForeground = false;
		this.featureLabel2.AutoSize = false;
		this.featureLabel2.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.featureLabel2.ForeColor = System.Drawing.Color.Black;
		this.featureLabel2.Location = new System.Drawing.Point(33, 216);
		this.featureLabel2.Name = StringTable.elf(1331046780);
		this.featureLabel2.Size = new System.Drawing.Size(285, 18);
		this.featureLabel2.TabIndex = 24;
		this.featureLabel2.Tag = StringTable.elf(1330938211);
		this.featureLabel2.Text = StringTable.elf(1330938225);
		this.featureLabel2.UseVisualThemeForForeground = false;
		this.featureLabel3.AutoSize = false;
		this.featureLabel3.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.featureLabel3.ForeColor = System.Drawing.Color.Black;
		this.featureLabel3.Location = new System.Drawing.Point(33, 193);
		this.featureLabel3.Name = StringTable.elf(1331048005);
		this.featureLabel3.Size = new System.Drawing.Size(273, 18);
		this.featureLabel3.TabIndex = 21;
		this.featureLabel3.Tag = StringTable.elf(1330938274);
		this.featureLabel3.Text = StringTable.elf(1330938288);
		this.featureLabel3.UseVisualThemeForForeground = false;
		this.featureLabel4.AutoSize = false;
		this.featureLabel4.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.featureLabel4.ForeColor = System.Drawing.Color.Black;
		this.featureLabel4.Location = new System.Drawing.Point(33, 170);
		this.featureLabel4.Name = StringTable.elf(1331051163);
		this.featureLabel4.Size = new System.Drawing.Size(285, 18);
		this.featureLabel4.TabIndex = 22;
		this.featureLabel4.Tag = StringTable.elf(1330938343);
		this.featureLabel4.Text = StringTable.elf(1330938357);
		this.featureLabel4.UseVisualThemeForForeground = false;
		this.featureLabel5.AutoSize = false;
		this.featureLabel5.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.featureLabel5.ForeColor = System.Drawing.Color.Black;
		this.featureLabel5.Location = new System.Drawing.Point(33, 147);
		this.featureLabel5.Name = StringTable.elf(1331051140);
		this.featureLabel5.Size = new System.Drawing.Size(285, 18);
		this.featureLabel5.TabIndex = 23;
		this.featureLabel5.Tag = StringTable.elf(1330937898);
		this.featureLabel5.Text = StringTable.elf(1330937912);
		this.featureLabel5.UseVisualThemeForForeground = false;
		this.featuresHeaderLabel.AutoSize = false;
		this.featuresHeaderLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.featuresHeaderLabel.ForeColor = System.Drawing.Color.Black;
		this.featuresHeaderLabel.Location = new System.Drawing.Point(6, 123);
		this.featuresHeaderLabel.Name = StringTable.elf(1331044050);
		this.featuresHeaderLabel.Size = new System.Drawing.Size(274, 18);
		this.featuresHeaderLabel.TabIndex = 20;
		this.featuresHeaderLabel.Tag = StringTable.elf(1330937942);
		this.featuresHeaderLabel.Text = StringTable.elf(1330937956);
		this.featuresHeaderLabel.UseVisualThemeForForeground = false;
		this.WarningLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.WarningLabel.ForeColor = System.Drawing.Color.Red;
		this.WarningLabel.Location = new System.Drawing.Point(6, 55);
		this.WarningLabel.Name = StringTable.elf(1330937985);
		this.WarningLabel.Size = new System.Drawing.Size(421, 22);
		this.WarningLabel.TabIndex = 19;
		this.WarningLabel.Text = StringTable.elf(1330938002);
		this.WarningLabel.UseVisualThemeForForeground = false;
		this.descriptionLabel.AutoSize = false;
		this.descriptionLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.descriptionLabel.ForeColor = System.Drawing.Color.Black;
		this.descriptionLabel.Location = new System.Drawing.Point(6, 82);
		this.descriptionLabel.Name = StringTable.elf(1331048033);
		this.descriptionLabel.Size = new System.Drawing.Size(516, 37);
		this.descriptionLabel.TabIndex = 18;
		this.descriptionLabel.Tag = StringTable.elf(1330938059);
		this.descriptionLabel.Text = StringTable.elf(1330938073);
		this.descriptionLabel.UseVisualThemeForForeground = false;
		this.websiteButton.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.websiteButton.Id = StringTable.elf(1330938692);
		this.websiteButton.Location = new System.Drawing.Point(9, 268);
		this.websiteButton.Name = StringTable.elf(1330938745);
		this.websiteButton.Size = new System.Drawing.Size(91, 27);
		this.websiteButton.TabIndex = 31;
		this.websiteButton.Text = StringTable.elf(1330938764);
		this.websiteButton.Click += new System.EventHandler(this.WebsiteButton_Click);
		this.nameButton.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.nameButton.Id = StringTable.elf(1330938777);
		this.nameButton.Location = new System.Drawing.Point(366, 229);
		this.nameButton.Name = StringTable.elf(1330938802);
		this.nameButton.Size = new System.Drawing.Size(109, 27);
		this.nameButton.TabIndex = 31;
		this.nameButton.Text = StringTable.elf(1330938844);
		this.nameButton.Visible = false;
		this.nameButton.Click += new System.EventHandler(this.NameButton_Click);
		this.OkButton.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.OkButton.Id = StringTable.elf(1330938852);
		this.OkButton.Location = new System.Drawing.Point(112, 268);
		this.OkButton.Name = StringTable.elf(1330938393);
		this.OkButton.Size = new System.Drawing.Size(111, 27);
		this.OkButton.TabIndex = 31;
		this.OkButton.Text = StringTable.elf(1330938406);
		this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
		this.versionLabel.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.versionLabel.ForeColor = System.Drawing.Color.SteelBlue;
		this.versionLabel.Location = new System.Drawing.Point(450, 19);
		this.versionLabel.Name = StringTable.elf(1331048086);
		this.versionLabel.Size = new System.Drawing.Size(72, 16);
		this.versionLabel.TabIndex = 33;
		this.versionLabel.Text = StringTable.elf(1331040094);
		this.versionLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
		this.versionLabel.UseVisualThemeForForeground = false;
		this.CloseButton.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.CloseButton.Id = StringTable.elf(1330938440);
		this.CloseButton.Location = new System.Drawing.Point(112, 268);
		this.CloseButton.Name = StringTable.elf(1330938493);
		this.CloseButton.Size = new System.Drawing.Size(52, 27);
		this.CloseButton.TabIndex = 34;
		this.CloseButton.Text = StringTable.elf(1330938483);
		this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.elf(1331038709));
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		base.ClientSize = new System.Drawing.Size(551, 302);
		base.Controls.Add(this.OkButton);
		base.Controls.Add(this.CloseButton);
		base.Controls.Add(this.versionLabel);
		base.Controls.Add(this.nameButton);
		base.Controls.Add(this.websiteButton);
		base.Controls.Add(this.iconPicture1);
		base.Controls.Add(this.iconPicture2);
		base.Controls.Add(this.iconPicture3);
		base.Controls.Add(this.iconPicture4);
		base.Controls.Add(this.iconPicture5);
		base.Controls.Add(this.featureLabel1);
		base.Controls.Add(this.featureLabel2);
		base.Controls.Add(this.featureLabel3);
		base.Controls.Add(this.featureLabel4);
		base.Controls.Add(this.featureLabel5);
		base.Controls.Add(this.featuresHeaderLabel);
		base.Controls.Add(this.WarningLabel);
		base.Controls.Add(this.descriptionLabel);
		this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.elf(1330938503);
		base.ShowIcon = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.elf(1330938513);
		base.Load += new System.EventHandler(this.AboutForm_Load);
		((System.ComponentModel.ISupportInitialize)this.iconPicture1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture2).EndInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture3).EndInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture4).EndInit();
		((System.ComponentModel.ISupportInitialize)this.iconPicture5).EndInit();
		this.ResumeLayout(false);
		base.PerformLayout();
	}
}
