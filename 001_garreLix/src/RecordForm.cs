/*
 * Builds the whole window in code and ties each input to the database by name: a control's Name is
 * both the column and the property read and written on AccountSettings or EmailSetting. On load,
 * RowOf finds the current company's row, the record is opened and its values are copied into the
 * controls. Save copies them back, and Store updates that row or adds one. The e-mail page must
 * stay the last tab, because load and save both reach it as TabPages[Count - 1].
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// Accounting settings (menu 70): the current company's posting accounts (AccountSettings) on
/// six pages, and its e-mail account (EmailSetting) on the last page, which menu 103 shows
/// alone through ShowLastTab.
/// </summary>
public sealed class RecordForm : Form
{
	public Elegant.Ui.TabControl MainTabs;
	/// <summary>Set before Show: the last page (e-mail settings) is selected on load.</summary>
	public bool ShowLastTab;
	private AccountSettings settings = new AccountSettings();
	private EmailSetting email = new EmailSetting();
	private Elegant.Ui.Button btnSave;

	// One page per entry: "Caption:column|Caption,column|Caption,...".
	private static readonly string[] accountPages = {
		"Sales:cashac|Cash,salesac|Sales,debtorac|Debtors,salediscac|Sales Discount,taxpay1ac|Sales Tax 1,taxpay2ac|Sales Tax 2,shipac|Shipping,inschargeac|Insurance,pfac|Packing,serviceac|Service,advcustac|Customer Advance,depocustac|Customer Deposit",
		"Purchase:purchac|Purchase,creditorac|Creditors,purchdiscac|Purchase Discount,taxpur1ac|Purchase Tax 1,taxpur2ac|Purchase Tax 2,shippurac|Shipping,inschargepurac|Insurance,pfpurac|Packing,advsupac|Supplier Advance,deposupac|Supplier Deposit",
		"Excise:exciseac|Excise,exciseecac|Excise Ed. Cess,exciseshecac|Excise S.H. Ed. Cess,excisepurac|Excise on Purchase",
		"Subcontract:subconcreditorac|Subcontract Creditors,subconac|Subcontract,subconretainac|Retention,subcontaxac|Subcontract Tax",
		"Recurring:recurrac|Recurring Invoice,recurrexpac|Recurring Expense,recurrtaxac|Recurring Tax",
		"Year End:profitac|Profit and Loss" };

	public RecordForm()
	{
		MainTabs = new Elegant.Ui.TabControl();
		MainTabs.Location = new Point(6, 6);
		MainTabs.Size = new Size(520, 360);
		// Each entry is split once on ':' for the tab caption, then on ',' and '|' for its rows.
		// For example, "Excise:exciseac|Excise,..." gives an Excise tab with four rows whose boxes
		// are named exciseac, exciseecac, exciseshecac and excisepurac. Captions must therefore
		// contain no ':', ',' or '|'.
		foreach (string page in accountPages)
		{
			Elegant.Ui.TabPage tab = new Elegant.Ui.TabPage();
			tab.Text = page.Split(':')[0];
			int top = 10;
			foreach (string f in page.Split(':')[1].Split(','))
			{
				AddRow(tab, f.Split('|')[1], new teldeVex.VALRARIXCustComboBox(), f.Split('|')[0], ref top);
			}
			MainTabs.TabPages.Add(tab);
		}
		Elegant.Ui.TabPage mail = new Elegant.Ui.TabPage();
		mail.Text = "Email";
		int y = 10;
		foreach (string f in "emailhost|SMTP Host,emailport|Port,emailuser|User Name,emailpass|Password,emailuserid|E-mail Address,emailfullname|Sender Name,enablessl|Use SSL".Split(','))
		{
			Control c = f.StartsWith("enablessl") ? (Control)new System.Windows.Forms.CheckBox() : new teldeVex.VALRARIXTextBox();
			AddRow(mail, f.Split('|')[1], c, f.Split('|')[0], ref y);
		}
		((TextBox)mail.Controls["emailpass"]).PasswordChar = '*';
		MainTabs.TabPages.Add(mail);
		btnSave = new Elegant.Ui.Button();
		btnSave.Location = new Point(446, 372);
		btnSave.Size = new Size(80, 24);
		btnSave.Text = "Save";
		btnSave.Click += new EventHandler(btnSave_Click);
		ClientSize = new Size(532, 404);
		Controls.Add(MainTabs);
		Controls.Add(btnSave);
		Name = "MasterSetup_Accounting";
		Text = "Accounting Settings";
		Load += new EventHandler(RecordForm_Load);
	}

	/// <summary>
	/// Places the label 3 pixels below top and the input at top, then moves top down by 26. With
	/// the Sales page's twelve rows, the last one sits at 10 + 11 × 26 = 296, inside the 360-high
	/// tab control. Only account combo boxes get the F4 handler.
	/// </summary>
	private void AddRow(Control page, string caption, Control c, string column, ref int top)
	{
		Elegant.Ui.Label lbl = new Elegant.Ui.Label();
		lbl.Location = new Point(10, top + 3);
		lbl.Size = new Size(150, 14);
		lbl.Text = caption;
		c.Name = column;
		c.Location = new Point(165, top);
		c.Size = new Size(c is System.Windows.Forms.CheckBox ? 20 : 300, 20);
		if (c is teldeVex.VALRARIXCustComboBox)
			((teldeVex.VALRARIXCustComboBox)c).CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(Account_CustomDropDown);
		page.Controls.Add(lbl);
		page.Controls.Add(c);
		top += 26;
	}

	// F4 on an account box lists the accounts; the box shows the name and keeps the id in Tag.
	private void Account_CustomDropDown(object sender)
	{
		// Only the first selected row is used. Tag gets the account key as an int, which Save
		// casts back; a box never picked keeps a null Tag and is saved as 0.
		Control c = (Control)sender;
		DataRow[] dr = Account.ShowList(c);
		if (dr != null)
		{
			c.Text = dr[0]["accname"].ToString();
			c.Tag = Convert.ToInt32(dr[0][new Account().KeyID]);
		}
	}

	// The company's row of table, or 0 when it has none yet.
	private static int RowOf(SQLTable table)
	{
		SQLQuery q = new SQLQuery(false);
		q.Execute("select " + table.KeyID + " from " + table.TableName + " where compid = ?", new OleDbParameter[] { new OleDbParameter("compid", UserProfile.compid) });
		// Reads the key of the first returned row. When there is no row, the 0 tells callers to
		// skip Open or to insert.
		return q.Count > 0 ? q.GetInt32(table.KeyID) : 0;
	}

	private void RecordForm_Load(object sender, EventArgs e)
	{
		int row = RowOf(settings);
		if (row > 0 && settings.Open(row))
		{
			Account acc = new Account();
			foreach (Elegant.Ui.TabPage tab in MainTabs.TabPages)
			{
				foreach (Control c in tab.Controls)
				{
					if (!(c is teldeVex.VALRARIXCustComboBox))
						continue;
					// Reflection reads the AccountSettings property named like the control, and
					// the cast needs that property to be an int. Tag is set even for 0, but a name
					// is shown only for an id that opens.
					int id = (int)settings.GetType().GetProperty(c.Name).GetValue(settings, null);
					c.Tag = id;
					if (id != 0 && acc.Open(id))
						c.Text = acc.accname;
				}
			}
		}
		row = RowOf(email);
		if (row > 0 && email.Open(row))
		{
			Control.ControlCollection m = MainTabs.TabPages[MainTabs.TabPages.Count - 1].Controls;
			foreach (Control c in m)
			{
				if (c is teldeVex.VALRARIXTextBox)
					c.Text = email.GetType().GetProperty(c.Name).GetValue(email, null).ToString();
			}
			// The loop above filled this box with the stored encrypted text. This line replaces it
			// with the plain password, decrypted with the same salt key that Save encrypts with.
			m["emailpass"].Text = new RSSEncrypt2().Decrypt(email.emailpass, UserProfile.SaltKeyEmailPwd);
			((System.Windows.Forms.CheckBox)m["enablessl"]).Checked = email.enablessl > 0;
		}
		if (ShowLastTab)
			MainTabs.SelectedTabPage = MainTabs.TabPages[MainTabs.TabPages.Count - 1];
	}

	/// <summary>
	/// Saves the visible settings: the accounts unless their pages are hidden (menu 103), and
	/// the e-mail account with its password encrypted as ReportExporter decrypts it.
	/// </summary>
	private void btnSave_Click(object sender, EventArgs e)
	{
		// Starts true so that, when the account pages are skipped for menu 103, the e-mail part
		// still saves.
		bool ok = true;
		if (!ShowLastTab)
		{
			foreach (Elegant.Ui.TabPage tab in MainTabs.TabPages)
			{
				foreach (Control c in tab.Controls)
				{
					if (c is teldeVex.VALRARIXCustComboBox)
						settings.SetValue(c.Name, c.Tag == null ? 0 : (int)c.Tag);
				}
			}
			ok = Store(settings);
		}
		Control.ControlCollection m = MainTabs.TabPages[MainTabs.TabPages.Count - 1].Controls;
		foreach (Control c in m)
		{
			// The port is skipped here and set as an integer below. emailpass is copied as typed
			// and only then overwritten by its encrypted form, so that step must stay after this
			// loop.
			if (c is teldeVex.VALRARIXTextBox && c.Name != "emailport")
				email.SetValue(c.Name, c.Text);
		}
		email.emailport = ((teldeVex.VALRARIXTextBox)m["emailport"]).IntegerValue;
		email.enablessl = ((System.Windows.Forms.CheckBox)m["enablessl"]).Checked ? 1 : 0;
		email.isdefault = 1;
		email.emailpass = new RSSEncrypt2().Encrypt(m["emailpass"].Text, UserProfile.SaltKeyEmailPwd);
		// Store(email) runs only when the accounts saved, and the message shows only when both
		// saves succeed.
		if (ok && Store(email))
			Msg.Info("Settings saved");
	}

	// Updates the company's row, or adds it when the company has none.
	private static bool Store(SQLTable table)
	{
		table.SetValue("compid", UserProfile.compid);
		// The ID is looked up again on every save, so a second Save after an insert updates that
		// row rather than adding another.
		table.ID = RowOf(table);
		if (table.ID > 0)
			return table.Update(UserProfile.userid);
		return table.New(string.Empty) && table.Save(UserProfile.userid);
	}
}
