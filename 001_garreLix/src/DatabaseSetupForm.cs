/*
 * Windows Forms dialog that loads, checks and saves database connection settings kept in an
 * XML-like file under the startup drive's Program Files\IDel-Pi folder, and can also create a
 * database on the server. On load, GetSQLProfile fills the four text boxes from that file and
 * decrypts the stored password. The Test button runs Validation and then EmptyHost.TestConnection.
 * The button captioned Cancel does the same and, on success, rewrites the file through
 * CreateDBFile and returns OK. The hidden create button connects to master, issues CREATE DATABASE
 * with bracket and quote escaping, then writes the file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using FastReport;
using garlaTecBiz;
using teldeVex;
using System.IO;
using System.Xml;

public sealed class DatabaseSetupForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Button btnExit;
	private Elegant.Ui.Button btnCancel;
	private Elegant.Ui.Label lblUserName;
	private Elegant.Ui.Label lblLoginPwd;
	private Elegant.Ui.Label lblConPwd;
	private Elegant.Ui.Label lblSvrName;
	public VALRARIXTextBox passwordBox;
	public VALRARIXTextBox databaseBox;
	public VALRARIXTextBox serverBox;
	public VALRARIXTextBox userNameBox;
	public Elegant.Ui.Button registerButton;
	public Elegant.Ui.Button checkButton;
	/// <summary>
	/// Shared encryptor used by CreateDBFile when writing the password; GetSQLProfile builds its
	/// own instance for decryption.
	/// </summary>
	RSSEncrypt2 Encry = new RSSEncrypt2();
	/// <summary>
	/// Public and empty unless set from outside the form; btncreateDB_Click puts it, escaped, into
	/// both the NAME and FILENAME clauses.
	/// </summary>
	public string userId = string.Empty;

	public DatabaseSetupForm()
	{
		InitializeComponent();
	}

	private void DatabaseSetupForm_Load(object sender, System.EventArgs e)
	{

		GetSQLProfile();

	}

	/// <summary>
	/// Returns true only when all four boxes hold text; each empty box turns pink, and one warning
	/// covers them all. Example: a blank server with the others filled gives one pink box, the
	/// message and false. Text made only of spaces passes.
	/// </summary>
	private bool Validation()
	{
		bool blnAns = false;

		if (serverBox.Text == string.Empty)
		{
			serverBox.BackColor = Color.Pink;
			blnAns = true;
		}

		if (userNameBox.Text == string.Empty)
		{
			userNameBox.BackColor = Color.Pink;
			blnAns = true;
		}

		if (databaseBox.Text == string.Empty)
		{
			databaseBox.BackColor = Color.Pink;
			blnAns = true;
		}

		if (passwordBox.Text == string.Empty)
		{
			passwordBox.BackColor = Color.Pink;
			blnAns = true;
		}

		if (blnAns)
		{
			
			MessageBox.Show("Blank value is not allowed.","garlaTec-POS",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			return false;
		}
		return true;


	}
	private void GetSQLProfile()
	{

        string SQLLoginPwd = string.Empty;
        string SQLName = string.Empty;
        string Password = string.Empty;
        string UserName = string.Empty;
        string strXMLElementName;
       
        string DriveName;

        // Takes the root of the startup path, e.g. "C:\" from "C:\Pos\bin" ("/" on Linux).
        DriveName = Path.GetPathRoot(Application.StartupPath); 
       
		XmlTextReader reader = new XmlTextReader(DriveName +  "Program Files\\IDel-Pi\\garlaTecDbCon.idpcon");
		reader.XmlResolver = null;

		// When the file is missing, the boxes keep their designer values and the user is sent to
		// create a database.
		if (System.IO.File.Exists(DriveName + "Program Files\\IDel-Pi\\garlaTecDbCon.idpcon") == false)
		{	
			MessageBox.Show("Connection setting file could not be found. Plese create database by clicking New button.",
				"garlaTec-POS",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			return ;
		}

		strXMLElementName=string.Empty;
		// Remembers the name of the latest start element, so each text node is credited to the
		// element that encloses it; text under ProjectIdentity or DataBase matches no case and is
		// dropped.
		while(reader.Read())
		{
			if (reader.NodeType==XmlNodeType.Text)
			{
				if(strXMLElementName=="ServerName")
				{
					SQLName=reader.Value;
				}
				else if(strXMLElementName=="DBName")
				{
					SQLLoginPwd=reader.Value;
				}
				else if(strXMLElementName=="ConnectionPwd")
				{
					RSSEncrypt2 SqlEncry= new RSSEncrypt2();
					// Only this value is stored encrypted; it is decrypted with the same salt key
					// that CreateDBFile uses to encrypt it.
					Password =  SqlEncry.Decrypt(reader.Value, garreLix.UserProfile.SaltKeyLogInPwd);
				}
				else if(strXMLElementName=="ConnectionUserName")
				{
					UserName=reader.Value;
				
				}
			}
			if (reader.NodeType==XmlNodeType.Element)
			{
				strXMLElementName=reader.Name;
			}
		}
		

		reader.Close();

		// DBName text goes into databaseBox and ConnectionUserName into userNameBox, the same
		// mapping CreateDBFile writes back.
		this.serverBox.Text = SQLName;
		this.userNameBox.Text = UserName;
		this.databaseBox.Text = SQLLoginPwd;
		this.passwordBox.Text = Password; 
    

	}
	/// <summary>
	/// Bound to the Test button: this method shows a message only on failure, and a passing test
	/// saves nothing.
	/// </summary>
	private void btnSave_Click(object sender, System.EventArgs e)
	{
		if(!Validation())
		   return;

		// Values are trimmed for the test, while CreateDBFile writes them untrimmed.
		if(!EmptyHost.TestConnection(this.serverBox.Text.Trim(),this.userNameBox.Text.Trim(),this.databaseBox.Text.Trim(),this.passwordBox.Text.Trim()))
			MessageBox.Show("Could not connect to database.Check database settings.","iDel-Pi POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>
	/// Rebuilds the whole file by string concatenation, in the element order GetSQLProfile reads; a
	/// StreamWriter opened on a path replaces any earlier contents. On any exception it shows the
	/// message, sets DialogResult to Cancel, which closes a modally shown form, and returns false.
	/// </summary>
	private bool CreateDBFile()
	{  
		try
		{ 
            System.IO.StreamWriter SWriter;
			string DriveName;

			DriveName = Path.GetPathRoot(Application.StartupPath); 

			// The file is written whether it exists yet or not, its folder made when missing.
			System.IO.Directory.CreateDirectory(DriveName + "Program Files\\IDel-Pi");
			{
				SWriter = new StreamWriter(DriveName + "Program Files\\IDel-Pi\\garlaTecDbCon.idpcon");
				SWriter.WriteLine("<ProjectIdentity>iDel-Pi");
				SWriter.WriteLine("<DataBase>");
				SWriter.WriteLine("<ServerName>" + this.serverBox.Text  + "</ServerName>");
				SWriter.WriteLine("<ConnectionUserName>" + this.userNameBox.Text+ "</ConnectionUserName>");
				SWriter.WriteLine("<DBName>" + this.databaseBox.Text  + "</DBName>");
				SWriter.WriteLine("<ConnectionPwd>" +  Encry.Encrypt(this.passwordBox.Text,garreLix.UserProfile.SaltKeyLogInPwd) + "</ConnectionPwd>");
				SWriter.WriteLine("</DataBase>");
				SWriter.WriteLine("</ProjectIdentity>");
				SWriter.Close(); //close the file
				Cursor = Cursors.Default;
			}
		}
		catch(Exception Err)
		{
			MessageBox.Show(Err.Message.ToString());
			this.DialogResult = DialogResult.Cancel;
			return false;
		}
		return true;
		
	}
	/// <summary>
	/// Bound to the button captioned Cancel, yet it saves: the file is written only after
	/// validation and a passing connection test, and OK is set only when the write succeeds.
	/// </summary>
	private void btnCancel_Click(object sender, System.EventArgs e)
	{

		if(!Validation())
			return;

		if(!EmptyHost.TestConnection(this.serverBox.Text.Trim(),this.userNameBox.Text.Trim(),this.databaseBox.Text.Trim(),this.passwordBox.Text.Trim()))
			return;

		if (CreateDBFile() )
		{
			MessageBox.Show("Database setting has been saved successfully.");
			this.DialogResult = DialogResult.OK;
		}
	}

	private void btnExit_Click(object sender, System.EventArgs e)
	{
		// The password is not checked here; with any of the other three boxes blank, the whole
		// application is told to exit, and the form closes either way.
		if(this.serverBox.Text ==  string.Empty  || this.userNameBox.Text ==  string.Empty ||this.databaseBox.Text ==  string.Empty)
		{
			Application.Exit(); 

		}
		
		this.Close();
	}

	private static string QuoteIdentifier(string value)
	{
		// Bracket-quotes a SQL Server identifier by doubling each ]; null becomes []. Example: a]b
		// gives [a]]b].
		return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
	}

	private static string QuoteLiteral(string value)
	{
		// Single-quotes a string literal by doubling each apostrophe; example: O'Hara gives
		// 'O''Hara'.
		return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
	}

	private void btncreateDB_Click(object sender, System.EventArgs e)
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			OleDbConnection myConnection = new OleDbConnection();

			OleDbConnectionStringBuilder connBuilder = new OleDbConnectionStringBuilder();
			connBuilder.Provider = "SQLOLEDB";
			connBuilder["Data Source"] = this.serverBox.Text;
			// Here databaseBox supplies the login, and userNameBox later supplies the name of the
			// new database.
			connBuilder["User ID"] = this.databaseBox.Text;
			connBuilder["Password"] = this.passwordBox.Text;
			connBuilder["Initial Catalog"] = "master";
			myConnection.ConnectionString = connBuilder.ConnectionString;
    
			myConnection.Open();

			OleDbCommand myCommand = new OleDbCommand();
       
			// With userNameBox POS and userId D:\pos.mdf, the text becomes create database [POS]
			// ON(NAME =[D:\pos.mdf], FILENAME = 'D:\pos.mdf').
			myCommand.CommandText = "create database " + QuoteIdentifier(this.userNameBox.Text) + " ON(NAME =" + QuoteIdentifier(userId) + ", FILENAME = " + QuoteLiteral(userId) + ")" ;

			myCommand.CommandType = CommandType.Text;
			myCommand.Connection = myConnection;
			myCommand.ExecuteNonQuery();

			myConnection.Close();

			this.Cursor = Cursors.Default;
			MessageBox.Show("Database has been created successfully.","iDel-Pi",MessageBoxButtons.OK,MessageBoxIcon.Information);
           
			// A failed write of the settings file does not lead to OK.
			if (CreateDBFile())
				this.DialogResult = DialogResult.OK;
           
		}
		catch(OleDbException err)
		{
			// Only OleDb errors are handled here: the cursor is restored, the server's message is
			// shown, and the settings file is not written.
			this.Cursor = Cursors.Default;
			MessageBox.Show(err.Message.ToString(),"garlaTec-POS",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#region Windows Form Designer generated code
	/// <summary>
	/// Designer layout: checkButton and the hidden registerButton share one position, and btnCancel
	/// is wired to the saving handler.
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSetupForm));
        this.btnExit = new Elegant.Ui.Button();
        this.btnCancel = new Elegant.Ui.Button();
        this.checkButton = new Elegant.Ui.Button();
        this.lblUserName = new Elegant.Ui.Label();
        this.lblLoginPwd = new Elegant.Ui.Label();
        this.lblConPwd = new Elegant.Ui.Label();
        this.lblSvrName = new Elegant.Ui.Label();
        this.passwordBox = new teldeVex.VALRARIXTextBox();
        this.databaseBox = new teldeVex.VALRARIXTextBox();
        this.serverBox = new teldeVex.VALRARIXTextBox();
        this.userNameBox = new teldeVex.VALRARIXTextBox();
        this.registerButton = new Elegant.Ui.Button();
        this.SuspendLayout();
        // 
        // btnExit
        // 
        this.btnExit.Id = "btn_cancel_pwd";
        this.btnExit.Location = new System.Drawing.Point(330, 166);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new System.Drawing.Size(61, 29);
        this.btnExit.TabIndex = 17;
        this.btnExit.Text = "&Exit";
        this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Id = "btn_Save_pwd";
        this.btnCancel.Location = new System.Drawing.Point(260, 166);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(61, 29);
        this.btnCancel.TabIndex = 16;
        this.btnCancel.Text = "Ca&ncel";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // checkButton
        // 
        this.checkButton.Id = "btnCreateDB";
        this.checkButton.Location = new System.Drawing.Point(151, 166);
        this.checkButton.Name = "checkButton";
        this.checkButton.Size = new System.Drawing.Size(100, 29);
        this.checkButton.TabIndex = 15;
        this.checkButton.Text = "Te&st";
        this.checkButton.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // lblUserName
        // 
        this.lblUserName.Location = new System.Drawing.Point(11, 82);
        this.lblUserName.Name = "lblUserName";
        this.lblUserName.Size = new System.Drawing.Size(60, 14);
        this.lblUserName.TabIndex = 8;
        this.lblUserName.Text = "&Database";
        this.lblUserName.UseVisualThemeForForeground = false;
        // 
        // lblLoginPwd
        // 
        this.lblLoginPwd.Location = new System.Drawing.Point(11, 135);
        this.lblLoginPwd.Name = "lblLoginPwd";
        this.lblLoginPwd.Size = new System.Drawing.Size(60, 14);
        this.lblLoginPwd.TabIndex = 7;
        this.lblLoginPwd.Text = "&Login Pwd";
        this.lblLoginPwd.UseVisualThemeForForeground = false;
        // 
        // lblConPwd
        // 
        this.lblConPwd.Location = new System.Drawing.Point(11, 108);
        this.lblConPwd.Name = "lblConPwd";
        this.lblConPwd.Size = new System.Drawing.Size(60, 14);
        this.lblConPwd.TabIndex = 10;
        this.lblConPwd.Text = "C&on. Pwd";
        this.lblConPwd.UseVisualThemeForForeground = false;
        // 
        // lblSvrName
        // 
        this.lblSvrName.Location = new System.Drawing.Point(11, 54);
        this.lblSvrName.Name = "lblSvrName";
        this.lblSvrName.Size = new System.Drawing.Size(60, 14);
        this.lblSvrName.TabIndex = 9;
        this.lblSvrName.Text = "&Server";
        this.lblSvrName.UseVisualThemeForForeground = false;
        // 
        // passwordBox
        // 
        this.passwordBox.BackColor = System.Drawing.Color.White;
        this.passwordBox.DataType = teldeVex.FieldDataType.String;
        this.passwordBox.FormatString = "";
        this.passwordBox.Label = null;
        this.passwordBox.Location = new System.Drawing.Point(74, 132);
        this.passwordBox.Mandatory = false;
        this.passwordBox.Name = "passwordBox";
        this.passwordBox.PasswordChar = '*';
        this.passwordBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.passwordBox.Size = new System.Drawing.Size(175, 20);
        this.passwordBox.TabIndex = 3;
        // 
        // databaseBox
        // 
        this.databaseBox.BackColor = System.Drawing.Color.White;
        this.databaseBox.DataType = teldeVex.FieldDataType.String;
        this.databaseBox.FormatString = "";
        this.databaseBox.Label = null;
        this.databaseBox.Location = new System.Drawing.Point(74, 105);
        this.databaseBox.Mandatory = false;
        this.databaseBox.Name = "databaseBox";
        this.databaseBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.databaseBox.Size = new System.Drawing.Size(177, 20);
        this.databaseBox.TabIndex = 2;
        // 
        // serverBox
        // 
        this.serverBox.BackColor = System.Drawing.Color.White;
        this.serverBox.DataType = teldeVex.FieldDataType.String;
        this.serverBox.FormatString = "";
        this.serverBox.Label = null;
        this.serverBox.Location = new System.Drawing.Point(74, 51);
        this.serverBox.Mandatory = false;
        this.serverBox.Name = "serverBox";
        this.serverBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.serverBox.Size = new System.Drawing.Size(177, 20);
        this.serverBox.TabIndex = 0;
        // 
        // userNameBox
        // 
        this.userNameBox.BackColor = System.Drawing.Color.White;
        this.userNameBox.DataType = teldeVex.FieldDataType.String;
        this.userNameBox.FormatString = "";
        this.userNameBox.Label = null;
        this.userNameBox.Location = new System.Drawing.Point(74, 78);
        this.userNameBox.Mandatory = false;
        this.userNameBox.Name = "userNameBox";
        this.userNameBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.userNameBox.Size = new System.Drawing.Size(177, 20);
        this.userNameBox.TabIndex = 1;
        // 
        // registerButton
        // 
        this.registerButton.Id = "btnCreateDB";
        this.registerButton.Location = new System.Drawing.Point(151, 166);
        this.registerButton.Name = "registerButton";
        this.registerButton.Size = new System.Drawing.Size(100, 29);
        this.registerButton.TabIndex = 15;
        this.registerButton.Text = "Create database";
        this.registerButton.Visible = false;
        this.registerButton.Click += new System.EventHandler(this.btncreateDB_Click);
        // 
        // DatabaseSetupForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ClientSize = new System.Drawing.Size(397, 201);
        this.Controls.Add(this.btnExit);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.registerButton);
        this.Controls.Add(this.checkButton);
        this.Controls.Add(this.passwordBox);
        this.Controls.Add(this.databaseBox);
        this.Controls.Add(this.serverBox);
        this.Controls.Add(this.userNameBox);
        this.Controls.Add(this.lblUserName);
        this.Controls.Add(this.lblLoginPwd);
        this.Controls.Add(this.lblConPwd);
        this.Controls.Add(this.lblSvrName);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DatabaseSetupForm";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "iDel-PiPOS Connection";
        this.Load += new System.EventHandler(this.DatabaseSetupForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

	}
	#endregion
}
