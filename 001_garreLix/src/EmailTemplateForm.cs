/*
 * Edits a company's email templates: the left list holds one row per template, and selecting a row
 * opens that record into the content fields through the shared EmailTemplates instance. Combo
 * boxes hold ObjStruct name/id pairs, and their selection handlers copy the chosen id into hidden
 * labels that save later reads through IntegerValue. The two radio buttons switch between a typed
 * send-to id and a personal group by toggling which input is visible and writing "0" or "1" into
 * the hidden type label. Saving validates, reopens the selected record, copies the fields onto it,
 * updates it, then clears the editor and rebuilds the list.
 */
using System;
using garreLix;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class EmailTemplateForm : Form {
    /// <summary>
    /// One record object shared by selection, save and delete, so each Open replaces whatever an
    /// earlier handler loaded into it.
    /// </summary>
    private EmailTemplates etemails = new EmailTemplates();
    public EmailTemplateForm() {
        InitializeComponent();
    }

    /// <summary>
    /// NewLoad runs first so fields and hidden id labels start from their reset values before the
    /// list and combo boxes are filled.
    /// </summary>
    private void form_Load(object sender, System.EventArgs e)
    {
        BackColor = UserProfile.backcolor;
        Point pt = UserProfile.AlignForm(this, false);
        Location = pt;
        NewLoad();
        EmailTemplatesLoad();
        LoadEmailUsers();
        LoadPersonGrp();
        LoadPredefinedText();


    }

    /// <summary>
    /// Rebuilds the list from scratch; each row's sub-items are ordered name, mail agent id,
    /// template id, which is why other handlers read the template id from SubItems[2].
    /// </summary>
    private void EmailTemplatesLoad() {
        SQLQuery bsearch = new SQLQuery(true);
        //Return all templates of the company
        bsearch.Execute("select * from emailtemplate where cmpid="+UserProfile.compid+" order by emailtemplate", null);
        listTemplates.Items.Clear();
        while (bsearch.Read()) {
            ListViewItem p = new ListViewItem();
            p.Text = bsearch.GetString("emailtemplate");
            p.SubItems.Add(bsearch.GetString("mailagentid"));
            p.SubItems.Add(bsearch.GetString("emailtemplateid"));
            listTemplates.Items.Add(p);
        }
    }

    private void listTemplates_ItemSelectionChanged(object sender,ListViewItemSelectionChangedEventArgs e) {
        // With nothing selected nothing is opened, and the fields keep whatever they showed
        // before.
        if (listTemplates.SelectedItems.Count == 0)
        {
            return;
        }
        // Convert.ToInt32 throws if the id column does not hold a whole number.
        int uldocemailid = System.Convert.ToInt32(listTemplates.SelectedItems[0].SubItems[2].Text);
        lblTemplateId.Text = uldocemailid.ToString();
        //Open Record
        etemails.Open(uldocemailid);
        txtetname.Text = etemails.templatename;
        txtsubject.Text = etemails.subject;
        txtmsgbody.Text = etemails.msgbody;
        cboreportname.Text = etemails.reportname;
        lblreportid.Text = etemails.reportid.ToString();
        cboemail.Text = etemails.emailuser;
        lbltype.Text = etemails.sendtype.ToString();
        // Only send types 0 and 1 touch the recipient inputs; any other stored type leaves their
        // visibility and text as they were.
        if (etemails.sendtype == 0)
        {
            txtsendtoid.Visible = true;
            cbopgname.Visible = false;
            txtsendtoid.Text = etemails.sendtoid;
            ragusername.Checked = true;
            ragpersongroup.Checked = false;

        } else if (etemails.sendtype == 1) {
            txtsendtoid.Visible = false;
            cbopgname.Visible = true;
            cbopgname.Text = etemails.cgname;
            lblcgid.Text = etemails.cgid.ToString();
            ragpersongroup.Checked = true;
            ragusername.Checked = false;
        }

    }

    /// <summary>
    /// Unlike LoadEmailUsers, no First call precedes the loop; it walks Count rows, moving on with
    /// Next after each one.
    /// </summary>
    private void LoadReport(){
        ObjStruct objstruct;
        SQLQuery qry = new SQLQuery(false);
        qry.Execute("select esrpt_id,esrpt_name from esreport", null);
        for (int i = 0; i < qry.Count; i++) {
            objstruct.objname = qry.GetString("esrpt_name");
            objstruct.objid = qry.GetInt32("esrpt_id");
            cboreportname.Items.Add(objstruct);
            qry.Next();
        }

    }
    private void LoadEmailUsers()
    {
        // Rewinds the shared cached query so the walk covers all Count rows wherever an earlier
        // reader left its position.
        QueryCache.CompanyLocationQuery.First();
        for (int i = 0; i < QueryCache.CompanyLocationQuery.Count; i++)
        {
            ObjStruct objstruct;
            // Column names come from StringTable lookups; each item pairs a display name with an
            // integer id.
            objstruct.objname = QueryCache.CompanyLocationQuery.GetString(StringTable.elf(1331092824));
            objstruct.objid = QueryCache.CompanyLocationQuery.GetInt32(StringTable.elf(1331090048));
            cboemail.Items.Add(objstruct);
            QueryCache.CompanyLocationQuery.Next();
        }
        // Preselects the first entry only when the query returned rows; with none the combo stays
        // empty, which ValidateData then rejects.
        if (QueryCache.CompanyLocationQuery.Count > 0)
        {
            cboemail.SelectedIndex = 0;
        }
    }
    private void LoadPersonGrp() {
        // Groups are loaded only when the combo uses the DropDown style; with any other style its
        // list stays empty.
        if (cbopgname.DropDownStyle == ComboBoxStyle.DropDown) {
            ObjStruct objstruct;
            SQLQuery qry = new SQLQuery(false);
            qry.Execute("select usp_id,usp_name from usrgup", null);
            for (int i = 0; i < qry.Count; i++) {
                objstruct.objname = qry.GetString("usp_name");
                objstruct.objid = qry.GetInt32("usp_id");
                cbopgname.Items.Add(objstruct);
                qry.Next();
            }
        }

    }


    /// <summary>
    /// Fills the predefined text combo from Item/Code pairs; the selection handler later puts the
    /// Code into lblmailagentid.
    /// </summary>
    private void LoadPredefinedText()
    {
        ObjStruct objstruct;
        SQLQuery qry = new SQLQuery(false);
        qry.Execute("select Item, Code from tblAssignAgent", null);
        for (int i = 0; i < qry.Count; i++)
        {
            objstruct.objname = qry.GetString("Item");
            objstruct.objid = qry.GetInt32("Code");
            cboinsertpredefined.Items.Add(objstruct);
            qry.Next();
        }

    }

    /// <summary>
    /// All four selection handlers follow one pattern: an index of -1 means nothing is selected and
    /// is ignored, otherwise the display name goes back into Text and the id into a hidden label.
    /// For example, picking a group {objname "Sales", objid 7} sets lblcgid to "7".
    /// </summary>
    private void CboreportnameSelectedIndexChanged(object sender, System.EventArgs e) {
        if (cboreportname.SelectedIndex < 0) return;
        ObjStruct os = (ObjStruct) cboreportname.Items[cboreportname.SelectedIndex];
        cboreportname.Text = os.objname;
        lblreportid.Text = os.objid.ToString();
    }
    private void CboemailSelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (cboemail.SelectedIndex < 0) return;
        ObjStruct os = (ObjStruct)cboemail.Items[cboemail.SelectedIndex];
        cboemail.Text = os.objname;
        lbldocuserid.Text = os.objid.ToString();
    }
    private void CbopgnameSelectedIndexChanged(object sender, System.EventArgs e) {
        if (cbopgname.SelectedIndex < 0) return;
        ObjStruct os = (ObjStruct) cbopgname.Items[cbopgname.SelectedIndex];
        cbopgname.Text = os.objname;
        lblcgid.Text = os.objid.ToString();
    }
    private void CboinsertPredefinedSelectedIndexChanged(object sender, System.EventArgs e) {
        if (cboinsertpredefined.SelectedIndex < 0) return;
        ObjStruct os = (ObjStruct) cboinsertpredefined.Items[cboinsertpredefined.SelectedIndex];
        cboinsertpredefined.Text = os.objname;
        lblmailagentid.Text = os.objid.ToString();
    }

    private void btnnew_Click(object sender, System.EventArgs e)
    {
        NewLoad();
    }

    //Save Email Template
    private void btnsave_Click(object sender, System.EventArgs e)
    {
        // Validation runs before the selection check, so missing fields are marked pink even when
        // no template is selected; without a selection nothing is saved.
        if (ValidateData())
        {
            if (listTemplates.SelectedItems.Count == 0)
            {
                return;
            }
            int uldocemailtemplateid = System.Convert.ToInt32(listTemplates.SelectedItems[0].SubItems[2].Text);
            // Reopening the stored record first means any field not copied below keeps its stored
            // value.
            etemails.Open(uldocemailtemplateid);
            etemails.templatename = txtetname.Text.Trim();
            etemails.subject = txtsubject.Text.Trim();
            etemails.msgbody = txtmsgbody.Text.Trim();
            etemails.reportname = cboreportname.Text.Trim();
            etemails.reportid = lblreportid.IntegerValue;
            etemails.emailuser = cboemail.Text.Trim();
            etemails.esid = lbldocuserid.IntegerValue;
            // The radio handlers keep lbltype in step with the recipient choice: "0" for user, "1"
            // for group.
            etemails.sendtype = lbltype.IntegerValue;
            etemails.compid = UserProfile.compid;
            // The unused recipient form is blanked, so a type 0 record carries no group and a type
            // 1 record no send-to id.
            if (lbltype.Text == "0")
            {
                etemails.sendtoid = txtsendtoid.Text;
                etemails.cgname = String.Empty;
                etemails.cgid = 0;

            }else if (lbltype.Text == "1") {
                etemails.cgname = cbopgname.Text;
                etemails.cgid = lblcgid.IntegerValue;
                etemails.sendtoid = String.Empty;

            }

            // The id comes from the selected template in the list.
            etemails.ID = uldocemailtemplateid;
            // After the update the editor is cleared and the list rebuilt, which also drops the
            // current selection.
            etemails.Update(UserProfile.userid);
            NewLoad();
            EmailTemplatesLoad();
            listTemplates.Refresh();

        }

    }

    //Fill a new Email Template
    private bool SaveData()
    {
        // Looks for an existing template of the same name in this company; single quotes are
        // doubled so a name like O'Neil stays inside the SQL string literal. For a new name it
        // only copies the field values onto etemails and writes nothing itself.
        if (!etemails.Exists("emailtemplate='" + txtetname.Text.Replace("'", "''") + "' and cmpid=" + UserProfile.compid + ""))
        {
            etemails.templatename = txtetname.Text.Trim();
            etemails.subject = txtsubject.Text.Trim();
            etemails.msgbody = txtmsgbody.Text.Trim();
            etemails.reportname = cboreportname.Text.Trim();
            etemails.reportid = lblreportid.IntegerValue;
            etemails.emailuser = cboemail.Text.Trim();
            etemails.esid = lbldocuserid.IntegerValue;
            etemails.sendtype = lbltype.IntegerValue;
            etemails.compid = UserProfile.compid;

        }
        else
        {
            Msg.Warning("Email already Exists.");
            return false;
        }
        return true;
    }

    //Initialize form fields
    private void NewLoad()
    {

        // Hidden id labels go back to "0" so IntegerValue reads zero until a combo selection sets
        // them; lbldocuserid and lblmailagentid are left as they were.
        txtetname.Text = string.Empty;
        txtsubject.Text = string.Empty;
        txtmsgbody.Text = string.Empty;
        cboreportname.Text = string.Empty;
        cboemail.Text = string.Empty;
        txtsendtoid.Text = string.Empty;
        cbopgname.Text = string.Empty;
        lblTemplateId.Text = "0";
        txtsendtoid.Visible = true;
        cbopgname.Visible = false;
        ragusername.Checked = true;
        lbltype.Text = "0";
        lblreportid.Text = "0";
        lblcgid.Text = "0";
        cboinsertpredefined.Text = string.Empty;

        // White backgrounds clear the pink marks ValidateData leaves on rejected fields.
        txtetname.BackColor = Color.White;
        txtsubject.BackColor = Color.White;
        txtmsgbody.BackColor = Color.White;
        cboemail.BackColor = Color.White;
        txtsendtoid.BackColor = Color.White;
        cbopgname.BackColor = Color.White;

    }

    private void btnadd_Click(object sender, System.EventArgs e)
    {
        // The predefined text's display name is appended to the end of the body, not inserted at
        // the cursor.
        txtmsgbody.Focus();
        if (cboinsertpredefined.Text != string.Empty)
        {
            txtmsgbody.Text += cboinsertpredefined.Text;
        }
    }

    //Open the settings window
    private void toolStripButton1_Click(object sender, System.EventArgs e)
    {
        SettingsForm frmsettings = new SettingsForm();
        frmsettings.StartOnGeneralTab = false;
        // The cast needs this form's parent to have a Form as its own parent; otherwise opening
        // the settings window throws.
        frmsettings.MdiParent = (Form)this.Parent.Parent;
        frmsettings.Show();
    }

    //Process Cancel/Close Button
    private void btnclose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        // An empty list returns silently, while a missing selection shows a message.
        if (listTemplates.Items.Count == 0)
        {
            return;
        }
        if (listTemplates.SelectedItems.Count == 0)
        {
            MessageBox.Show("Please select an Email Template to delete.");
            return;
        }

        if (MessageBox.Show("Are you sure you want to delete this Record?",
            "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            int uldocemailid = 0;
            uldocemailid = System.Convert.ToInt32(listTemplates.SelectedItems[0].SubItems[2].Text);
            Transmittal docuploads = new Transmittal();
            // A template referenced by any Transmittal record is kept; this path returns before
            // NewLoad, so the editor keeps its contents.
            if (docuploads.Exists("emailtemplateid=" + uldocemailid))
            {
                garreLix.Msg.Warning("Email Template in use and cannot be deleted.");
                return;
            }
            else {
                etemails.Delete(uldocemailid, UserProfile.userid);
                // The row is removed locally instead of reloading the list from the database.
                listTemplates.SelectedItems[0].Remove();

            }
        }
        // Reached after a "No" answer as well as after a delete, so both clear the editor.
        NewLoad();

          
    }

    private void ragusername_CheckedChanged(object sender, EventArgs e)
    {
        // Type 0 sends to a typed id; the caption of the shared label follows whichever input is
        // visible.
        txtsendtoid.Visible = true;
        cbopgname.Visible = false;
        lbltype.Text = "0";
        lbletname.Text = "Email Address";
    }

    private void ragpersongroup_CheckedChanged(object sender, EventArgs e)
    {
        // Type 1 sends to a personal group chosen from cbopgname, whose id is kept in lblcgid.
        txtsendtoid.Visible = false;
        cbopgname.Visible = true;
        lbltype.Text = "1";
        lbletname.Text = "Personal Group";
    }

    #region Validate Fields

    /// <summary>
    /// Returns false at the first problem and marks the offending fields pink; the colors stay
    /// until NewLoad resets them. Example: subject "Hi", empty body, an email chosen and a send-to
    /// id typed skips the first block, and in the second the empty body branch marks only the body
    /// and returns false.
    /// </summary>
    private bool ValidateData() {
        // Subject and body both empty plus a missing recipient marks all four inputs at once; with
        // a recipient present this case falls through to the next block, which marks only subject
        // and body.
        if (txtsubject.Text == string.Empty && txtmsgbody.Text == string.Empty) {
            if ((ragusername.Checked && txtsendtoid.Text == string.Empty) || (ragpersongroup.Checked && cbopgname.Text == string.Empty)) {
                txtsubject.BackColor = Color.Pink;
                txtmsgbody.BackColor = Color.Pink;
                txtsendtoid.BackColor = Color.Pink;
                cbopgname.BackColor = Color.Pink;
                return false;
            }
        }

        if (txtsubject.Text == string.Empty || txtmsgbody.Text == string.Empty || cboemail.Text == string.Empty || (ragusername.Checked && txtsendtoid.Text == string.Empty) || (ragpersongroup.Checked && cbopgname.Text == string.Empty)) {
            if (txtsubject.Text == string.Empty && txtmsgbody.Text == string.Empty) {
                txtsubject.BackColor = Color.Pink;
                txtmsgbody.BackColor = Color.Pink;
                return false;
            } else if (txtmsgbody.Text == string.Empty && cboemail.Text == string.Empty) {
                txtmsgbody.BackColor = Color.Pink;
                cboemail.BackColor = Color.Pink;
                return false;
            } else if (txtsubject.Text == string.Empty) {
                txtsubject.BackColor = Color.Pink;
                return false;
            } else if (txtmsgbody.Text == string.Empty) {
                txtmsgbody.BackColor = Color.Pink;
                return false;
            } else if (cboemail.Text == string.Empty) {
                // Only the email address case also shows a warning message; the others rely on the
                // pink color alone.
                cboemail.BackColor = Color.Pink;
                Msg.Warning("Please Select Email.");
                return false;
            } else if (ragusername.Checked && txtsendtoid.Text == string.Empty) {
                txtsendtoid.BackColor = Color.Pink;
                return false;
            } else if (ragpersongroup.Checked && cbopgname.Text == string.Empty) {
                cbopgname.BackColor = Color.Pink;
                return false;
            }
        }
        return true;
    }


    #endregion

}
