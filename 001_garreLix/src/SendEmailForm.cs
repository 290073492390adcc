/*
 * A WinForms dialog that sends one HTML email over SMTP from a chosen template. On load it fills
 * the template drop-down from the EMAILTEMPLATES table. Picking a template fills To, Subject and
 * Message, and stores the template's settings id in the hidden etid label. Send checks the fields,
 * opens the EmailSetting record for that id, builds an SmtpClient and a MailMessage from it,
 * sends, then clears the inputs. Hidden labels carry ids between the handlers, so a template must
 * be picked before Send.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;
using garreLix;

public sealed class SendEmailForm : Form
{
	private System.ComponentModel.IContainer components;

	private Elegant.Ui.Label label16;

	private Elegant.Ui.Label label17;

	private teldeVex.VALRARIXTextBox tbemailuserid;

	private Elegant.Ui.Label label18;

	private teldeVex.VALRARIXTextBox tbemailsubject;

	private Elegant.Ui.Label label19;

	private teldeVex.VALRARIXTextBox tbemailcc;

	private Elegant.Ui.Label label21;

	private teldeVex.VALRARIXTextBox tbemailmsgbody;

	private Elegant.Ui.Label label20;

	private teldeVex.VALRARIXComboBox tbtemplatename;

	private teldeVex.VALRARIXComboBox tbattachedobj;

	private Elegant.Ui.Button sendbtn;

	private Elegant.Ui.Button exitbtn;

	/// <summary>
	/// Hidden; holds the picked template's ET_ID as text, which the selection handler reads back as
	/// an integer.
	/// </summary>
	private teldeVex.VALRARIXLabel objid;

	/// <summary>
	/// Hidden; holds the settings id taken from the picked template, and Send uses it to choose the
	/// SMTP host, port and sender.
	/// </summary>
	private teldeVex.VALRARIXLabel etid;

	private teldeVex.VALRARIXLabel objid1;

	public SendEmailForm()
	{
		InitializeComponent();
	}

	private void BIDAnnouncementsForm_Load(object sender, EventArgs e)
	{
		BackColor = UserProfile.backcolor;
		System.Drawing.Point AlignedPos = UserProfile.AlignForm(this, false);
		Location = AlignedPos;
		// The drop-down is filled only here, so its list reflects the table at the moment the form
		// opened.
		populate_EmailTemplates();
	}

	private void sendbtn_Click(object sender, EventArgs e)
	{
		// The checks run in this order and stop at the first empty field with one warning; the
		// message body may be empty.
		if (tbtemplatename.Text == string.Empty)
		{
			Msg.Warning("Template Name Is Required!");
			return;
		}
		if (tbemailuserid.Text == string.Empty)
		{
			Msg.Warning("To: Is Required!");
			return;
		}
		if (tbemailsubject.Text == string.Empty)
		{
			Msg.Warning("Subject Is Required!");
			return;
		}
		if (tbemailcc.Text == string.Empty)
		{
			Msg.Warning("CC: Is Required!");
			return;
		}
		// The settings record is opened outside the try, so errors raised there are not handled by
		// the catches below.
		EmailSetting form = new EmailSetting();
		form.Open(etid.IntegerValue);
		try
		{
			SmtpClient mail = new SmtpClient();
			mail.EnableSsl = Convert.ToBoolean(form.enablessl);
			mail.Host = form.emailhost;
			mail.Port = form.emailport;
			mail.UseDefaultCredentials = false;
            mail.DeliveryMethod = SmtpDeliveryMethod.Network;
			mail.Credentials = new NetworkCredential(form.emailuserid, "<smtp-password>");
			MailMessage msg = new MailMessage();
			msg.From = new MailAddress(form.emailuserid);
			// Each box's whole text is parsed as one address; text that does not parse raises
			// FormatException, which the second catch shows.
			msg.To.Add(new MailAddress(tbemailuserid.Text));
			msg.CC.Add(new MailAddress(tbemailcc.Text));
			msg.Subject = tbemailsubject.Text;
			// The body is sent as HTML, so template text is rendered as markup.
			msg.IsBodyHtml = true;
			msg.Body = tbemailmsgbody.Text;
			mail.Send(msg);
			Msg.Info("Successfully sent message.");
			// Fields are cleared only after a successful send; on an exception they stay filled so
			// the user can retry.
			Reset_Record();
		}
		catch (SmtpException excep)
		{
			// SMTP failures are logged with their stack trace and shown; format errors are only
			// shown.
			Msg.WriteLog("EMAIL CREATE FORM SEND BUTTON,  " + excep.Message.ToString() + " " + excep.StackTrace.ToString());
			Msg.Warning(excep.Message.ToString());
		}
		catch (FormatException excep)
		{
			Msg.Warning(excep.Message.ToString());
		}
	}

	private void exitbtn_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Only the visible inputs are cleared; etid and objid keep the last template's ids.
	/// </summary>
	private void Reset_Record()
	{
		tbtemplatename.Text = string.Empty;
		tbemailuserid.Text = string.Empty;
		tbemailsubject.Text = string.Empty;
		tbemailcc.Text = string.Empty;
		tbemailmsgbody.Text = string.Empty;
	}

	private void populate_EmailTemplates()
	{
		ObjStruct new_option = default(ObjStruct);
		SQLQuery q = new SQLQuery(false);
		q.Execute("SELECT ET_ID, ET_TEMPLATENAME FROM EMAILTEMPLATES ORDER BY ET_TEMPLATENAME ASC", null);
        // Reads Count rows, moving the cursor with Next after each one, and adds each name and id
        // pair in name order.
        for (int i = 0; i < q.Count; i++)
        {
            new_option.objname = q.GetString("ET_TEMPLATENAME"); ;
            new_option.objid = q.GetInt32("ET_ID");
            tbtemplatename.Items.Add(new_option);
            q.Next();
        }
	}

    private void populate_AttachmentObject()
    {
        ObjStruct new_option = default(ObjStruct);
        SQLQuery q = new SQLQuery(false);
        q.Execute("SELECT AT_ID, AT_TEMPLATENAME FROM ATTACHMENTS ORDER BY AT_TEMPLATENAME ASC", null);
        for (int i = 0; i < q.Count; i++)
        {
            new_option.objname = q.GetString("AT_TEMPLATENAME"); ;
            new_option.objid = q.GetInt32("AT_ID");
            tbattachedobj.Items.Add(new_option);
            q.Next();
        }
    }

	private void tbemailtemplate_SelectedIndexChanged(object sender, EventArgs e)
	{
		// An index of -1 means nothing is selected, so nothing is loaded.
		if (tbtemplatename.SelectedIndex == -1)
		{ return; }
		ObjStruct structure = (ObjStruct)tbtemplatename.Items[tbtemplatename.SelectedIndex];
		tbtemplatename.Text = structure.objname;
		// The id goes through the label's text so that IntegerValue can supply it to Open.
		objid.Text = structure.objid.ToString();
		EmailTemplates recEmailTemplate = new EmailTemplates();
		recEmailTemplate.Open(objid.IntegerValue);
		// The record's own name replaces the text that was just set from the list item.
		tbtemplatename.Text = recEmailTemplate.templatename;
		tbemailsubject.Text = recEmailTemplate.subject;
		tbemailmsgbody.Text = recEmailTemplate.msgbody;
		tbemailuserid.Text = recEmailTemplate.emailuser;
		etid.Text = recEmailTemplate.esid.ToString();
	}

	private void tbattachedobj_SelectedIndexChanged(object sender, EventArgs e)
	{
		ObjStruct structure = (ObjStruct)tbattachedobj.Items[tbattachedobj.SelectedIndex];
		tbattachedobj.Text = structure.objname;
		objid1.Text = structure.objid.ToString();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the controls; the attachment drop-down, its label and the id labels are created
	/// hidden.
	/// </summary>
	private void InitializeComponent()
	{
		label16 = new Elegant.Ui.Label();
		label17 = new Elegant.Ui.Label();
		tbemailuserid = new teldeVex.VALRARIXTextBox();
		label18 = new Elegant.Ui.Label();
		tbemailsubject = new teldeVex.VALRARIXTextBox();
		label19 = new Elegant.Ui.Label();
		tbemailcc = new teldeVex.VALRARIXTextBox();
		label21 = new Elegant.Ui.Label();
		tbemailmsgbody = new teldeVex.VALRARIXTextBox();
		label20 = new Elegant.Ui.Label();
		tbtemplatename = new teldeVex.VALRARIXComboBox();
		tbattachedobj = new teldeVex.VALRARIXComboBox();
		sendbtn = new Elegant.Ui.Button();
		exitbtn = new Elegant.Ui.Button();
		objid = new teldeVex.VALRARIXLabel();
		etid = new teldeVex.VALRARIXLabel();
		objid1 = new teldeVex.VALRARIXLabel();
		SuspendLayout();
		label16.Location = new System.Drawing.Point(10, 15);
		label16.Name = "label16";
		label16.Size = new System.Drawing.Size(75, 14);
		label16.TabIndex = 0;
		label16.Text = "Template Name:";
		label16.UseVisualThemeForForeground = false;
		label17.Location = new System.Drawing.Point(10, 42);
		label17.Name = "label17";
		label17.Size = new System.Drawing.Size(28, 14);
		label17.TabIndex = 0;
		label17.Text = "To: *";
		label17.UseVisualThemeForForeground = false;
		tbemailuserid.BackColor = System.Drawing.Color.White;
		tbemailuserid.DataType = teldeVex.FieldDataType.VarChar;
		tbemailuserid.FormatString = string.Empty;
		tbemailuserid.Label = null;
		tbemailuserid.Location = new System.Drawing.Point(97, 41);
		tbemailuserid.Mandatory = false;
		tbemailuserid.MaxLength = 30;
		tbemailuserid.Name = "tbemailuserid";
		tbemailuserid.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbemailuserid.Size = new System.Drawing.Size(240, 20);
		tbemailuserid.TabIndex = 1;
		label18.Location = new System.Drawing.Point(10, 71);
		label18.Name = "label18";
		label18.Size = new System.Drawing.Size(36, 14);
		label18.TabIndex = 0;
		label18.Text = "Subject:";
		label18.UseVisualThemeForForeground = false;
		tbemailsubject.BackColor = System.Drawing.Color.White;
		tbemailsubject.DataType = teldeVex.FieldDataType.VarChar;
		tbemailsubject.FormatString = string.Empty;
		tbemailsubject.Label = null;
		tbemailsubject.Location = new System.Drawing.Point(97, 68);
		tbemailsubject.Mandatory = false;
		tbemailsubject.MaxLength = 50;
		tbemailsubject.Name = "tbemailsubject";
		tbemailsubject.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbemailsubject.Size = new System.Drawing.Size(240, 20);
		tbemailsubject.TabIndex = 2;
		label19.Location = new System.Drawing.Point(10, 97);
		label19.Name = "label19";
		label19.Size = new System.Drawing.Size(19, 14);
		label19.TabIndex = 0;
		label19.Text = "CC:";
		label19.UseVisualThemeForForeground = false;
		tbemailcc.BackColor = System.Drawing.Color.White;
		tbemailcc.DataType = teldeVex.FieldDataType.VarChar;
		tbemailcc.FormatString = string.Empty;
		tbemailcc.Label = null;
		tbemailcc.Location = new System.Drawing.Point(97, 95);
		tbemailcc.Mandatory = false;
		tbemailcc.MaxLength = 30;
		tbemailcc.Name = "tbemailcc";
		tbemailcc.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbemailcc.Size = new System.Drawing.Size(240, 20);
		tbemailcc.TabIndex = 3;
		label21.Location = new System.Drawing.Point(10, 124);
		label21.Name = "label21";
		label21.Size = new System.Drawing.Size(44, 14);
		label21.TabIndex = 0;
		label21.Text = "Message:";
		label21.UseVisualThemeForForeground = false;
		tbemailmsgbody.BackColor = System.Drawing.Color.White;
		tbemailmsgbody.DataType = teldeVex.FieldDataType.VarChar;
		tbemailmsgbody.FormatString = string.Empty;
		tbemailmsgbody.Label = null;
		tbemailmsgbody.Location = new System.Drawing.Point(97, 122);
		tbemailmsgbody.Mandatory = false;
		tbemailmsgbody.MaxLength = 200;
		tbemailmsgbody.Multiline = true;
		tbemailmsgbody.Name = "tbemailmsgbody";
		tbemailmsgbody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		tbemailmsgbody.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbemailmsgbody.Size = new System.Drawing.Size(317, 136);
		tbemailmsgbody.TabIndex = 4;
		label20.Location = new System.Drawing.Point(10, 267);
		label20.Name = "label20";
		label20.Size = new System.Drawing.Size(55, 14);
		label20.TabIndex = 0;
		label20.Text = "Attachment:";
		label20.UseVisualThemeForForeground = false;
		label20.Visible = false;
		tbtemplatename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		tbtemplatename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		tbtemplatename.BackColor = System.Drawing.Color.White;
		tbtemplatename.DataType = teldeVex.FieldDataType.VarChar;
		tbtemplatename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		tbtemplatename.FormattingEnabled = true;
		tbtemplatename.Label = null;
		tbtemplatename.Location = new System.Drawing.Point(97, 13);
		tbtemplatename.Mandatory = false;
		tbtemplatename.MaxLength = 30;
		tbtemplatename.Name = "tbtemplatename";
		tbtemplatename.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbtemplatename.Size = new System.Drawing.Size(139, 22);
		tbtemplatename.TabIndex = 0;
		tbtemplatename.SelectedIndexChanged += new EventHandler(tbemailtemplate_SelectedIndexChanged);
		tbattachedobj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		tbattachedobj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		tbattachedobj.BackColor = System.Drawing.Color.White;
		tbattachedobj.DataType = teldeVex.FieldDataType.VarChar;
		tbattachedobj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		tbattachedobj.FormattingEnabled = true;
		tbattachedobj.Label = null;
		tbattachedobj.Location = new System.Drawing.Point(97, 265);
		tbattachedobj.Mandatory = false;
		tbattachedobj.MaxLength = 30;
		tbattachedobj.Name = "tbattachedobj";
		tbattachedobj.SelectedBackColor = System.Drawing.Color.LightYellow;
		tbattachedobj.Size = new System.Drawing.Size(139, 22);
		tbattachedobj.TabIndex = 5;
		tbattachedobj.Visible = false;
		tbattachedobj.SelectedIndexChanged += new EventHandler(tbattachedobj_SelectedIndexChanged);
		sendbtn.Id = "btnSend";
		sendbtn.Location = new System.Drawing.Point(325, 297);
		sendbtn.Name = "btSend";
		sendbtn.Size = new System.Drawing.Size(53, 27);
		sendbtn.TabIndex = 6;
		sendbtn.Text = "Send";
		sendbtn.Click += new EventHandler(sendbtn_Click);
		exitbtn.Id = "btnCancel";
		exitbtn.Location = new System.Drawing.Point(386, 297);
		exitbtn.Name = "btCancel";
		exitbtn.Size = new System.Drawing.Size(53, 27);
		exitbtn.TabIndex = 7;
		exitbtn.Text = "Cancel";
		exitbtn.Click += new EventHandler(exitbtn_Click);
		objid.AutoSize = true;
		objid.Location = new System.Drawing.Point(187, 308);
		objid.Name = "objid";
		objid.Size = new System.Drawing.Size(55, 14);
		objid.TabIndex = 6;
		objid.Text = "ET_ID";
		objid.Visible = false;
		etid.AutoSize = true;
		etid.Location = new System.Drawing.Point(246, 308);
		etid.Name = "etid";
		etid.Size = new System.Drawing.Size(27, 14);
		etid.TabIndex = 7;
		etid.Text = "ID 1";
		etid.Visible = false;
		objid1.AutoSize = true;
		objid1.Location = new System.Drawing.Point(114, 308);
		objid1.Name = "objid1";
		objid1.Size = new System.Drawing.Size(44, 14);
		objid1.TabIndex = 8;
		objid1.Text = "AT_ID";
		objid1.Visible = false;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(449, 333);
		Controls.Add(objid1);
		Controls.Add(etid);
		Controls.Add(objid);
		Controls.Add(exitbtn);
		Controls.Add(sendbtn);
		Controls.Add(tbattachedobj);
		Controls.Add(tbtemplatename);
		Controls.Add(tbemailmsgbody);
		Controls.Add(tbemailcc);
		Controls.Add(tbemailsubject);
		Controls.Add(tbemailuserid);
		Controls.Add(label20);
		Controls.Add(label21);
		Controls.Add(label19);
		Controls.Add(label18);
		Controls.Add(label17);
		Controls.Add(label16);
		Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "Email";
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Email";
		Load += new EventHandler(BIDAnnouncementsForm_Load);
		ResumeLayout(false);
		PerformLayout();
	}
}
