/*
 * Dialog for entering an admin's login code, password, name and position. The caller reads the
 * public boxes after it closes with OK. On load, the current company's positions fill the combo
 * box as ObjStruct items. OK checks the three text fields in turn and rejects a position that
 * another user already holds, comparing it against the value in the hidden errorLabel.
 */
using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;
using garreLix;

public sealed class UserEditForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Label Label1;
    private Elegant.Ui.Label Label2;
    private Elegant.Ui.Label Label3;
    private Elegant.Ui.Button oOK;
    private Elegant.Ui.Button oCancel;
    public VALRARIXTextBox codeBox;
    public VALRARIXTextBox passwordBox;
    public VALRARIXTextBox nameBox;
    private Elegant.Ui.Label Label4;
    public VALRARIXComboBox companyBox;
    /// <summary>
    /// Hidden label whose IntegerValue is compared with the chosen position id in oOK_Click; when
    /// the two match, the duplicate check is skipped.
    /// </summary>
    public VALRARIXLabel errorLabel;

    public UserEditForm()
    {
        this.InitializeComponent();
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
        this.codeBox = new VALRARIXTextBox();
        this.passwordBox = new VALRARIXTextBox();
        this.nameBox = new VALRARIXTextBox();
        this.Label1 = new Elegant.Ui.Label();
        this.Label2 = new Elegant.Ui.Label();
        this.Label3 = new Elegant.Ui.Label();
        this.oOK = new Elegant.Ui.Button();
        this.oCancel = new Elegant.Ui.Button();
        this.Label4 = new Elegant.Ui.Label();
        this.companyBox = new VALRARIXComboBox();
        this.errorLabel = new VALRARIXLabel();
        base.SuspendLayout();
        this.codeBox.BackColor = System.Drawing.Color.White;
        this.codeBox.DataType = FieldDataType.Alpanumeric;
        this.codeBox.FormatString = string.Empty;
        this.codeBox.Label = "User Name";
        this.codeBox.Location = new System.Drawing.Point(95, 62);
        this.codeBox.Mandatory = true;
        this.codeBox.MaxLength = 40;
        this.codeBox.Name = "ADMINUSER";
        this.codeBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.codeBox.Size = new System.Drawing.Size(250, 20);
        this.codeBox.TabIndex = 3;
        this.passwordBox.BackColor = System.Drawing.Color.White;
        this.passwordBox.DataType = FieldDataType.Alpanumeric;
        this.passwordBox.FormatString = string.Empty;
        this.passwordBox.Label = "Password";
        this.passwordBox.Location = new System.Drawing.Point(95, 35);
        this.passwordBox.Mandatory = true;
        this.passwordBox.MaxLength = 10;
        this.passwordBox.Name = "ADMINPASS";
        this.passwordBox.PasswordChar = '*';
        this.passwordBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.passwordBox.Size = new System.Drawing.Size(179, 20);
        this.passwordBox.TabIndex = 1;
        this.nameBox.BackColor = System.Drawing.Color.White;
        this.nameBox.DataType = FieldDataType.Alpanumeric;
        this.nameBox.FormatString = string.Empty;
        this.nameBox.Label = "Login Code";
        this.nameBox.Location = new System.Drawing.Point(95, 8);
        this.nameBox.Mandatory = true;
        this.nameBox.MaxLength = 50;
        this.nameBox.Name = "ADMINCODE";
        this.nameBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.nameBox.Size = new System.Drawing.Size(158, 20);
        this.nameBox.TabIndex = 0;
        this.Label1.Location = new System.Drawing.Point(10, 65);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size(82, 16);
        this.Label1.TabIndex = 54;
        this.Label1.Tag = "Label";
        this.Label1.Text = "User Name";
        this.Label1.UseVisualThemeForForeground = false;
        this.Label2.Location = new System.Drawing.Point(10, 38);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(82, 16);
        this.Label2.TabIndex = 53;
        this.Label2.Tag = "Label";
        this.Label2.Text = "Password";
        this.Label2.UseVisualThemeForForeground = false;
        this.Label3.Location = new System.Drawing.Point(10, 11);
        this.Label3.Name = "Label3";
        this.Label3.Size = new System.Drawing.Size(82, 16);
        this.Label3.TabIndex = 52;
        this.Label3.Tag = "Label";
        this.Label3.Text = "Login Code";
        this.Label3.UseVisualThemeForBackground = false;
        this.oOK.Id = "112120";
        this.oOK.Location = new System.Drawing.Point(10, 125);
        this.oOK.Name = "oOK";
        this.oOK.Size = new System.Drawing.Size(64, 27);
        this.oOK.TabIndex = 4;
        this.oOK.Tag = "Edit";
        this.oOK.Text = "OK";
        this.oOK.Click += new System.EventHandler(this.oOK_Click);
        this.oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.oCancel.Id = "112119";
        this.oCancel.Location = new System.Drawing.Point(79, 125);
        this.oCancel.Name = "oCancel";
        this.oCancel.Size = new System.Drawing.Size(58, 27);
        this.oCancel.TabIndex = 5;
        this.oCancel.Tag = "Edit";
        this.oCancel.Text = "Cancel";
        this.oCancel.Click += new System.EventHandler(this.oCancel_Click);
        this.Label4.Location = new System.Drawing.Point(10, 92);
        this.Label4.Name = "Label4";
        this.Label4.Size = new System.Drawing.Size(82, 16);
        this.Label4.TabIndex = 54;
        this.Label4.Tag = "Label";
        this.Label4.Text = "Position";
        this.Label4.UseVisualThemeForForeground = false;
        this.companyBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.companyBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.companyBox.BackColor = System.Drawing.Color.White;
        this.companyBox.DataType = FieldDataType.Alpanumeric;
        this.companyBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.companyBox.FormattingEnabled = true;
        this.companyBox.Label = "Position";
        this.companyBox.Location = new System.Drawing.Point(95, 89);
        this.companyBox.Mandatory = false;
        this.companyBox.Name = "ADMINPOSITIONID";
        this.companyBox.ReadOnly = false;
        this.companyBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.companyBox.Size = new System.Drawing.Size(226, 22);
        this.companyBox.TabIndex = 55;
        this.errorLabel.AutoSize = true;
        this.errorLabel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.errorLabel.Location = new System.Drawing.Point(199, 138);
        this.errorLabel.Name = "ADMINID";
        this.errorLabel.Size = new System.Drawing.Size(76, 14);
        this.errorLabel.TabIndex = 56;
        this.errorLabel.Text = "autoIdLabel2";
        this.errorLabel.Visible = false;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.oCancel;
        base.ClientSize = new System.Drawing.Size(362, 161);
        base.Controls.Add(this.errorLabel);
        base.Controls.Add(this.companyBox);
        base.Controls.Add(this.oCancel);
        base.Controls.Add(this.oOK);
        base.Controls.Add(this.codeBox);
        base.Controls.Add(this.passwordBox);
        base.Controls.Add(this.nameBox);
        base.Controls.Add(this.Label4);
        base.Controls.Add(this.Label1);
        base.Controls.Add(this.Label2);
        base.Controls.Add(this.Label3);
        base.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "AdminEditForm";
        base.ShowIcon = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Administrator";
        base.Load += new System.EventHandler(this.AdminEditForm_Load);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private void AdminEditForm_Load(object sender, EventArgs e)
    {
        this.BackColor = garreLix.UserProfile.backcolor;
        SQLQuery query = new SQLQuery(false);
        query.Execute("select * from UserPositions where CompanyId=" + UserProfile.compid + " order by PositionName", null);
        ObjStruct struct2 = new ObjStruct();
        // The loop runs Count times, and Next advances the query cursor so each pass reads the
        // following row.
        int num2 = query.Count - 1;
        for (int i = 0; i <= num2; i++)
        {
            struct2.objid = query.GetInt32("PositionId");
            struct2.objname = query.GetString("PositionName");
            this.companyBox.Items.Add(struct2);
            query.Next();
        }
        if (this.companyBox.SelectedIndex != -1)
        {
            this.companyBox.SelectedIndex = 0;
        }
    }

    private void oOK_Click(object sender, EventArgs e)
    {
        // The checks run in the order login code, password, name. The first field that is empty
        // after trimming shows a warning and leaves the dialog open.
        if (this.nameBox.Text.Trim() == string.Empty)
        {
            Msg.Warning("Admin Code cannot be empty!");
        }
        else if (this.passwordBox.Text.Trim() == string.Empty)
        {
            Msg.Warning("Admin Password cannot be empty!");
        }
        else if (this.codeBox.Text.Trim() == string.Empty)
        {
            Msg.Warning("Admin Name cannot be empty!");
        }
        else
        {
            // With no position selected, the uniqueness check is skipped.
            if (this.companyBox.SelectedIndex != -1)
            {
                ObjStruct objectValue = (ObjStruct) this.companyBox.Items[this.companyBox.SelectedIndex];
                Users users = new Users();
                // Exists receives an extra clause. For example, if the selected id is 3 and the
                // label holds 5, a user with PositionId 3 triggers the warning and keeps the
                // dialog open.
                if ((objectValue.objid != this.errorLabel.IntegerValue) && users.Exists("and PositionId=" + objectValue.objid))
                {
                    Msg.Warning("This position already used by other admin!");
                    return;
                }
            }
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }
    }

    private void oCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }
}
