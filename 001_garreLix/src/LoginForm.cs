/*
 * Runs the login dialog: it lists companies, checks the typed user name and password against the
 * database, fills the static UserProfile fields and then logs the session. Login_Load calls
 * fillcompany, and setting the combo's selection fires cboCompany_SelectedIndexChanged, which
 * writes the company id into the hidden CompanyIdLabel that okButton_Click later reads.
 * okButton_Click sets the user, admin, settings and employee fields before it calls RecordLogin,
 * because RecordLogin copies those fields into the log row. When creden.mode matches a table
 * value, both methods read record 1 of Enctxt. RecordLogin also rewrites that record's encrypted
 * encinfo text. Setting DialogResult closes the form when it is shown as a dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using garreLix;

/// <summary>
/// Summary description for Login.
/// </summary>
public sealed class LoginForm : Form
{
	private Elegant.Ui.Label label1;
	private Elegant.Ui.Label lblUsername;
	private Elegant.Ui.Label lblPassword;
	private Elegant.Ui.Button okButton;
	private Elegant.Ui.Button cancelButton;
    public teldeVex.VALRARIXTextBox PasswordTextBox;
    public teldeVex.VALRARIXTextBox UserNameTextBox;
    System.ComponentModel.IContainer components;
    /// <summary>
    /// Shared by okButton_Click and RecordLogin; each reopens record 1 before reading mode.
    /// </summary>
    Creden creden = new Creden();
    /// <summary>
    /// Hidden label holding the selected company id; okButton_Click reads it through IntegerValue.
    /// </summary>
    public teldeVex.VALRARIXLabel CompanyIdLabel;
    public teldeVex.VALRARIXComboBox CompanyComboBox;
    private PictureBox pictureBox1;
    private teldeVex.VALRARIXLabel eduCompid;

	public LoginForm()							// Constructor
	{
		InitializeComponent();
	}

	private void Login_Load(object sender, EventArgs e)	//Form Load
	{
		fillcompany();
	}

    private void okButton_Click(object sender, EventArgs e) //Check user login info from database
	{
		if (UserNameTextBox.Text.Trim() == string.Empty)
		{
			MessageBox.Show(StringTable.elf(1331129669));    //<-- Enter a user name!
			return;
		}

		// If no company rows were loaded, this keeps the designer's initial label text.
		UserProfile.compid = CompanyIdLabel.IntegerValue;
		UserProfile.compname = CompanyComboBox.Text;
		Company qrycomp = new Company();
		qrycomp.Open(UserProfile.compid);
		if(qrycomp.complogo != null)
		{
			UserProfile.complogo = qrycomp.complogo;
		}
		
		RSSEncrypt2 eq = new RSSEncrypt2();
		Users qry = new Users();
		// The typed password goes into the query only in its encrypted form, using the
		// SaltKeyLogInPwd key. The user name goes through ParseQuote.
		if (qry.Exists(StringTable.elf(1331129707)+SQLTable.ParseQuote(UserNameTextBox.Text.Trim())+StringTable.elf(1331129722)+eq.Encrypt(PasswordTextBox.Text,UserProfile.SaltKeyLogInPwd)+StringTable.elf(1331049907)))
		{
			UserSettings usqry = new UserSettings();
			RSSEncrypt2 er = new RSSEncrypt2();
			SQLQuery sql = new SQLQuery(false);
			// Reopens the user with the name-only condition so qry.ID and qry.empid are loaded.
			qry.Open(StringTable.elf(1331129707) + SQLTable.ParseQuote(UserNameTextBox.Text.Trim())+StringTable.elf(1331049907));
			UserProfile.username = UserNameTextBox.Text.Trim();
			UserProfile.userid = qry.ID;

            this.creden.Open(1);
            if (this.creden.mode == StringTable.elf(1331129731))
                            {
                Enctxt Entry = new Enctxt();
                Entry.Open(1);
                string varenc = string.Empty;
                string sqlstr = string.Empty;
                string[] lines = null;
                string[] fields = null;
                int i = 0;
                sqlstr = Entry.encinfo;
                // An empty or null encinfo ends the whole process with exit code 1.
                if (sqlstr == string.Empty || sqlstr == null)
                {
                    Environment.Exit(1);
                }
                varenc = er.Decrypt(sqlstr, UserProfile.SaltKeyLicPwd);
                // The loop stops before the last element of the split, so the segment after the
                // final newline is never parsed. Each other line's third field is compared with
                // the user id, and the first match ends the loop.
                lines = varenc.Split('\n');
                for (int x = 0; x < lines.Length - 1; x++)
                {
                    fields = lines[x].Split(',');
                    if (UserProfile.userid.ToString() == fields[2])
                    {
                        i++;
                        break;
                    }
                }
            }

            int CAdminint = 0;

            // User id 1 is made an admin without a query. Other users get the column value, or 0
            // if the query returns no rows.
            if (UserProfile.userid != 1)
            {
                SQLQuery CAquery = new SQLQuery(StringTable.elf(1331129748) + UserProfile.userid + StringTable.elf(1331129819), false);
                if (CAquery.Count != 0)
                    CAdminint = CAquery.GetInt32(StringTable.elf(1331129855));
            }
            else
            {
                CAdminint = 1;
            }

            // IsAdmin is 1 only when the value is exactly 1; any other number gives 0.
            if (CAdminint == 1)
            {
                UserProfile.IsAdmin = 1;
            }
            else
            {
                UserProfile.IsAdmin = 0;
            }

			usqry.Open(StringTable.elf(1331129353)+UserProfile.userid);
			UserProfile.usersettid = usqry.ID;

			Employee empqry = new Employee();
			empqry.Open(qry.empid);
			UserProfile.empid = qry.empid;
			UserProfile.empname = empqry.empname;
			// This must run after compid, userid and empid are set, since RecordLogin copies them
			// into the log row.
			RecordLogin();
			// DialogResult is set only after RecordLogin returns. An error caught inside
			// RecordLogin still lets the login succeed.
			DialogResult = DialogResult.OK;
			return;
		}

		// This is reached when the credential query finds no row.
		MessageBox.Show(StringTable.elf(1331129375));
	}

	private void cancelButton_Click(object sender, EventArgs e)	// Cancel button
	{
		DialogResult = DialogResult.Cancel;
	}

    /// <summary>
    /// Each row becomes an ObjStruct of id and name. selindex ends on the last row whose flag
    /// column is 1: flags 0,1,1 give index 2, and no flags give index 0. Setting SelectedIndex
    /// fires cboCompany_SelectedIndexChanged.
    /// </summary>
    private void fillcompany() //Fill data for Company combo
    {
        SQLQuery qryyr = new SQLQuery(false);
        qryyr.Execute(StringTable.elf(1331129438), null);
        int selindex = 0;
        int ctrcde = 0;
        for (int i = 0; i < qryyr.Count; i++)
        {
            ObjStruct objectinfo;
            objectinfo = new ObjStruct();
            objectinfo.objid = qryyr.GetInt32(StringTable.elf(1331043289));
            objectinfo.objname = qryyr.GetString(StringTable.elf(1331040629));
            this.CompanyComboBox.Items.Add(objectinfo);

            if (qryyr.GetInt32(StringTable.elf(1331065810)) == 1)
            {
                selindex = ctrcde;
            }
            ctrcde = ctrcde + 1;
            qryyr.Next();
        }

        if (qryyr.Count != 0)
            this.CompanyComboBox.SelectedIndex = selindex;
    }

    private void cboCompany_SelectedIndexChanged(object sender, EventArgs e) //Show the selected company
    {
        // This queries the selected company again by its id and copies its name and id back into
        // the combo and the hidden label.
        ObjStruct objectinfo = (ObjStruct)this.CompanyComboBox.Items[this.CompanyComboBox.SelectedIndex];
        SQLQuery qrycomp = new SQLQuery(false);
        qrycomp.Execute(StringTable.elf(1331129502) + objectinfo.objid, null);
        this.CompanyComboBox.Text = qrycomp.GetString(StringTable.elf(1331040629));
        this.CompanyIdLabel.Text = qrycomp.GetInt32(StringTable.elf(1331043289)).ToString();
    }

    /// <summary>
    /// Save the login session whenever a user logs in
    /// </summary>
    public void RecordLogin()
    {
        // A new UserLog row gets the login time, today's date, user, employee, company, year and
        // machine name before Save.
        UserLog log = new UserLog();
        log.New(string.Empty);
        log.logintime = DateTime.Now.ToString(StringTable.elf(1331067768));

        log.todate=DateTime.Today; // Record tracking Date
        log.userid = UserProfile.userid;
        log.empid = UserProfile.empid;
        log.compid = UserProfile.compid;
        log.yearid = UserProfile.yearid;
        log.computername = System.Environment.MachineName;
        log.Save(UserProfile.userid);
        Users users = new Users();
        SQLQuery q = new SQLQuery(true);
        string strincur;
        strincur = UserProfile.dateinc;
        // UserProfile.dateinc wraps each date literal in the query. The query runs for this user
        // and today's date.
        q.Execute(StringTable.elf(1331129542)+ UserProfile.userid + StringTable.elf(1331130143)+strincur+DateTime.Today.ToString(StringTable.elf(1331050240))+strincur+StringTable.elf(1331048450)+strincur+ DateTime.Today.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + strincur + StringTable.elf(1331130160), null);
        // The first row found supplies the Users lastlogin text and UserProfile.trackid. The
        // user's compname is set to the machine name.
        if (q.Read())
        {
            DateTime logDateTime = q.GetDateTime(StringTable.elf(1331067383));
            users.Open(UserProfile.userid);
            users.compname = System.Environment.MachineName;
            users.lastlogin = logDateTime.ToString(StringTable.elf(1331050240));
            users.Update(UserProfile.userid); 
            UserProfile.trackid = q.GetInt32(StringTable.elf(1331067223));
        }

        try 
        {  
            this.creden.Open(1);
            if (this.creden.mode == StringTable.elf(1331129731))
            {
                // This reads q again even if Read returned false. An exception here goes to the
                // catch below.
                int trckid = q.GetInt32(StringTable.elf(1331067223));      //tracking id
                string lgintmstemp = DateTime.Now.ToString(StringTable.elf(1331067768));
                int usrid = UserProfile.userid;      //user id
                int cmpid = UserProfile.compid;     //company id
                string cmpnm = System.Environment.MachineName; //computer name                    
                string constr = string.Empty;
                string macaddr = string.Empty;
                string strsqlstr = string.Empty;
                string returnsqlstr = string.Empty;
                // Builds one record of tracking id, timestamp, user id, company id and machine
                // name, joined by a table separator and ending in a table terminator.
                constr = trckid + StringTable.elf(1331063599) + lgintmstemp + StringTable.elf(1331063599) + usrid + StringTable.elf(1331063599) + cmpid + StringTable.elf(1331063599) + cmpnm + StringTable.elf(1331051569);

                RSSEncrypt2 er = new RSSEncrypt2();
                Enctxt inEntry = new Enctxt();
                inEntry.Open(1);
                strsqlstr = inEntry.encinfo;
                if (strsqlstr == string.Empty || strsqlstr == null)
                {
                    Environment.Exit(1);
                }
                macaddr = er.Decrypt(strsqlstr, UserProfile.SaltKeyLicPwd);
                // If the decrypted text equals either table value, it is replaced by the new
                // record. Other non-empty text gets the record appended. Empty text that matches
                // neither leaves returnsqlstr empty.
                if (macaddr == StringTable.elf(1331130199) || macaddr == StringTable.elf(1331130216))
                {
                    returnsqlstr = constr;
                }
                else if (macaddr != string.Empty && macaddr != StringTable.elf(1331130216))
                {
                    returnsqlstr = macaddr + constr;
                }

                inEntry.encinfo = er.Encrypt(returnsqlstr, UserProfile.SaltKeyLicPwd);
                er.Decrypt(inEntry.encinfo, UserProfile.SaltKeyLicPwd);
                inEntry.Update(0);  
                
            }
        }
        catch (Exception ex)
        {
            // The message and stack trace are written to the log, then shown to the user. The
            // exception does not reach okButton_Click.
            Msg.WriteLog(StringTable.elf(1331046008) + ex.Message.ToString() + StringTable.elf(1331046031) + ex.StackTrace.ToString());
            Msg.Error(ex.Message);
        }
        
    }

    /// <summary>
    /// Dispose the form
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// This is the designer layout. Enter triggers okButton and Escape triggers cancelButton
    /// through AcceptButton and CancelButton. CompanyIdLabel and eduCompid are hidden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
        this.label1 = new Elegant.Ui.Label();
        this.UserNameTextBox = new teldeVex.VALRARIXTextBox();
        this.lblUsername = new Elegant.Ui.Label();
        this.PasswordTextBox = new teldeVex.VALRARIXTextBox();
        this.lblPassword = new Elegant.Ui.Label();
        this.CompanyComboBox = new teldeVex.VALRARIXComboBox();
        this.okButton = new Elegant.Ui.Button();
        this.cancelButton = new Elegant.Ui.Button();
        this.CompanyIdLabel = new teldeVex.VALRARIXLabel();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.eduCompid = new teldeVex.VALRARIXLabel();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(6, 73);
        this.label1.Name = StringTable.elf(1331051140);
        this.label1.Size = new System.Drawing.Size(68, 14);
        this.label1.TabIndex = 1;
        this.label1.Text = StringTable.elf(1331067827);
        this.label1.UseVisualThemeForForeground = false;
        // 
        // UserNameTextBox
        // 
        this.UserNameTextBox.BackColor = System.Drawing.Color.White;
        this.UserNameTextBox.DataType = teldeVex.FieldDataType.String;
        this.UserNameTextBox.FormatString = string.Empty;
        this.UserNameTextBox.Label = StringTable.elf(1331067827);
        this.UserNameTextBox.Location = new System.Drawing.Point(77, 71);
        this.UserNameTextBox.Mandatory = true;
        this.UserNameTextBox.MaxLength = 50;
        this.UserNameTextBox.Name = StringTable.elf(1331130230);
        this.UserNameTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.UserNameTextBox.Size = new System.Drawing.Size(162, 22);
        this.UserNameTextBox.TabIndex = 0;
        this.UserNameTextBox.Text = StringTable.elf(1331117675);
        // 
        // lblUsername
        // 
        this.lblUsername.Location = new System.Drawing.Point(6, 104);
        this.lblUsername.Name = StringTable.elf(1331046184);
        this.lblUsername.Size = new System.Drawing.Size(68, 14);
        this.lblUsername.TabIndex = 1;
        this.lblUsername.Text = StringTable.elf(1331077433);
        this.lblUsername.UseVisualThemeForForeground = false;
        // 
        // PasswordTextBox
        // 
        this.PasswordTextBox.BackColor = System.Drawing.Color.White;
        this.PasswordTextBox.DataType = teldeVex.FieldDataType.String;
        this.PasswordTextBox.FormatString = string.Empty;
        this.PasswordTextBox.Label = StringTable.elf(1331077433);
        this.PasswordTextBox.Location = new System.Drawing.Point(77, 101);
        this.PasswordTextBox.Mandatory = true;
        this.PasswordTextBox.MaxLength = 100;
        this.PasswordTextBox.Name = StringTable.elf(1331130240);
        this.PasswordTextBox.PasswordChar = '*';
        this.PasswordTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.PasswordTextBox.Size = new System.Drawing.Size(162, 22);
        this.PasswordTextBox.TabIndex = 1;
        // 
        // lblPassword
        // 
        this.lblPassword.Location = new System.Drawing.Point(6, 134);
        this.lblPassword.Name = StringTable.elf(1331051163);
        this.lblPassword.Size = new System.Drawing.Size(68, 14);
        this.lblPassword.TabIndex = 3;
        this.lblPassword.Text = StringTable.elf(1331077844);
        this.lblPassword.UseVisualThemeForForeground = false;
        // 
        // CompanyComboBox
        // 
        this.CompanyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.CompanyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.CompanyComboBox.BackColor = System.Drawing.Color.White;
        this.CompanyComboBox.DataType = teldeVex.FieldDataType.String;
        this.CompanyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CompanyComboBox.FormattingEnabled = true;
        this.CompanyComboBox.Label = null;
        this.CompanyComboBox.Location = new System.Drawing.Point(77, 131);
        this.CompanyComboBox.Mandatory = false;
        this.CompanyComboBox.Name = StringTable.elf(1331130258);
        this.CompanyComboBox.ReadOnly = false;
        this.CompanyComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.CompanyComboBox.Size = new System.Drawing.Size(303, 22);
        this.CompanyComboBox.TabIndex = 2;
        this.CompanyComboBox.SelectedIndexChanged += new System.EventHandler(this.cboCompany_SelectedIndexChanged);
        // 
        // okButton
        // 
        this.okButton.BackColor = System.Drawing.Color.Transparent;
        this.okButton.Id = StringTable.elf(1331130301);
        this.okButton.Location = new System.Drawing.Point(258, 161);
        this.okButton.Name = StringTable.elf(1331130326);
        this.okButton.Size = new System.Drawing.Size(59, 27);
        this.okButton.TabIndex = 3;
        this.okButton.Text = StringTable.elf(1331130343);
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.BackColor = System.Drawing.Color.Transparent;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Id = StringTable.elf(1331130363);
        this.cancelButton.Location = new System.Drawing.Point(323, 161);
        this.cancelButton.Name = StringTable.elf(1331062747);
        this.cancelButton.Size = new System.Drawing.Size(57, 27);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = StringTable.elf(1331062763);
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // CompanyIdLabel
        // 
        this.CompanyIdLabel.AutoSize = true;
        this.CompanyIdLabel.Location = new System.Drawing.Point(274, 71);
        this.CompanyIdLabel.Name = StringTable.elf(1331129900);
        this.CompanyIdLabel.Size = new System.Drawing.Size(19, 14);
        this.CompanyIdLabel.TabIndex = 5;
        this.CompanyIdLabel.Text = StringTable.elf(1331059682);
        this.CompanyIdLabel.Visible = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.elf(1331129916))));
        this.pictureBox1.Location = new System.Drawing.Point(318, 55);
        this.pictureBox1.Name = StringTable.elf(1331129924);
        this.pictureBox1.Size = new System.Drawing.Size(62, 72);
        this.pictureBox1.TabIndex = 6;
        this.pictureBox1.TabStop = false;
        // 
        // eduCompid
        // 
        this.eduCompid.AutoSize = true;
        this.eduCompid.Location = new System.Drawing.Point(274, 74);
        this.eduCompid.Name = StringTable.elf(1331129942);
        this.eduCompid.Size = new System.Drawing.Size(19, 14);
        this.eduCompid.TabIndex = 7;
        this.eduCompid.Text = StringTable.elf(1331059682);
        this.eduCompid.Visible = false;
        // 
        // LoginForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.WhiteSmoke;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.elf(1331038709))));
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(386, 195);
        this.ControlBox = false;
        this.Controls.Add(this.eduCompid);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.CompanyIdLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.CompanyComboBox);
        this.Controls.Add(this.lblPassword);
        this.Controls.Add(this.PasswordTextBox);
        this.Controls.Add(this.UserNameTextBox);
        this.Controls.Add(this.lblUsername);
        this.Controls.Add(this.label1);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.elf(1331050795), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = StringTable.elf(1331129958);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Load += new System.EventHandler(this.Login_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
