/*
 * A modal user-registration form collects a user ID, employee name, shift, role name and user
 * level, and moves permission roles between an available list and a selected list. On load it
 * fills the shift combo from the shift master table and the available list from the permission
 * roles table. Picking MAKER or CHECKER in SourceBox refills TargetBox with the matching user
 * levels. OK builds SelectedValues from the selected list, then checks the five fields in order
 * and sets DialogResult to OK only when all are filled, so callers read SelectedValues and the
 * public boxes after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class ItemSelectionDialog : Form
{
    //Comma-separated codes of the selected roles
    public string SelectedValues;

    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Label userIdLabel;
    private Elegant.Ui.Label empNameLabel;
    private Elegant.Ui.Label userShiftLabel;
    private Elegant.Ui.Button okButton;
    private Elegant.Ui.Button cancelButton;
    public teldeVex.VALRARIXTextBox NameBox;
    public teldeVex.VALRARIXTextBox CodeBox;
    public teldeVex.VALRARIXComboBox CategoryBox;
    private Elegant.Ui.Button addButton;
    private Elegant.Ui.Button removeButton;
    private Elegant.Ui.Label roleNameLabel;
    private Elegant.Ui.Label userLevelLabel;
    private teldeVex.TALRIDEXView availableRolesList;
    private ColumnHeader availableRoleColumn;
    private ColumnHeader availableCodeColumn;
    private ColumnHeader availableCodeIdColumn;
    public teldeVex.VALRARIXComboBox SourceBox;
    private teldeVex.TALRIDEXView selectedRolesList;
    private ColumnHeader selectedRoleColumn;
    private ColumnHeader selectedCodeColumn;
    private ColumnHeader selectedCodeIdColumn;
    private Elegant.Ui.GroupBox rolesGroupBox;
    public teldeVex.VALRARIXComboBox TargetBox;

    //constructor
    public ItemSelectionDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object p, EventArgs x)
    {
        // This runs before validation, so SelectedValues is refreshed on every click, even when a
        // check below then rejects the input.
        BuildSelectedValues();
        if (NameBox.Text == string.Empty)
        {
            MessageBox.Show("Please enter the Username");
            return;
        }
        if (CodeBox.Text == string.Empty)
        {
            MessageBox.Show("Please enter the Employee Name");
            return;
        }
        if (CategoryBox.Text == string.Empty)
        {
            MessageBox.Show("Please select the User Shift");
            return;
        }
        if (SourceBox.Text == string.Empty)
        {
            MessageBox.Show("Please Select Role Name");
            return;
        }
        if (TargetBox.Text == string.Empty)
        {
            MessageBox.Show("Please select the User Level");
            return;
        }
        

        // Setting DialogResult closes the modal form; each early return above leaves it open with
        // the entries kept.
        DialogResult = DialogResult.OK;
    }
    //Exits the form
    private void CancelButton_Click(object p, EventArgs x)
    {
        DialogResult = DialogResult.Cancel;
    }
    //Controls the display on user entry form
    private void ItemSelectionDialog_Load(object p, EventArgs x)
    {
        this.BackColor = UserProfile.backcolor;
        LoadShifts();
        LoadRoles();
    }

    private void LoadShifts()//Get the User Shift
    {
        // Rows are read with Read() until it returns false, and each SHIFTCODE becomes one combo
        // item; the list is not cleared first, so it relies on Load running once.
        SQLQuery p = new SQLQuery("SELECT * FROM T003_ShiftMaster ", true);
        while (p.Read())
        {
            CategoryBox.Items.Add(p.GetString("SHIFTCODE"));
        }
    }

    //Builds the comma-separated list of selected role codes
    public void BuildSelectedValues()
    {
        SelectedValues = null;
        // Codes come from SubItems[1], which LoadRoles fills with ROLECODEID; three rows with ids
        // 4, 7 and 9 give "4,7,9", with a comma after every item but the last.
        for (int p = 0; p < selectedRolesList.Items.Count; p++)
        {
            if (p == selectedRolesList.Items.Count - 1)
                SelectedValues += selectedRolesList.Items[p].SubItems[1].Text;
            else
                SelectedValues = SelectedValues + selectedRolesList.Items[p].SubItems[1].Text + ",";
        }
    }
    //Loads the User Access Roles
    private void LoadRoles()
    {
        // This query is walked by Count and Next() instead of Read(). Column 0 shows ROLECODE,
        // while ROLECODEID and ROLEDESCRIPTION sit in sub-items whose columns have width 0 and
        // stay hidden. Selecting the first row lets Add work without a click.
        SQLQuery p = new SQLQuery("select * from T999_ATPERMISSIONROLES", false);

        availableRolesList.Items.Clear();
        for (int x = 0; x < p.Count; x++)
        {
            availableRolesList.Items.Add(p.GetString("ROLECODE"));
            availableRolesList.Items[x].SubItems.Add(p.GetString("ROLECODEID"));
            availableRolesList.Items[x].SubItems.Add(p.GetString("ROLEDESCRIPTION"));
            p.Next();
        }
        if (availableRolesList.Items.Count != 0)
            availableRolesList.Items[0].Selected = true;

    }
    //Get the User Levels for the Role
    private void SourceBox_SelectedIndexChanged(object p, EventArgs x)
    {
        // Any other text leaves TargetBox untouched; Clear runs before each fill so switching role
        // replaces the levels instead of appending. Levels are chosen by the MK or CK prefix of
        // Level_Code.
        if (SourceBox.Text == "MAKER")
        {
            SQLQuery p_2 = new SQLQuery(true);
            p_2.Execute("Select * From T999_USER_LEVEL WHERE Level_Code like 'MK%' ", null);
            TargetBox.Items.Clear();
            while (p_2.Read())
            {
                TargetBox.Items.Add(p_2.GetString("Level_Description"));
            }
        }
        else if (SourceBox.Text == "CHECKER")
        {
            SQLQuery p_3 = new SQLQuery(true);
            p_3.Execute("Select * From T999_USER_LEVEL WHERE Level_Code like 'CK%' ", null);
            TargetBox.Items.Clear();
            while (p_3.Read())
            {
                TargetBox.Items.Add(p_3.GetString("Level_Description"));
            }
        }
        
    }

    /// <summary>
    /// Only the first selected row moves, copied with all three columns and then removed from the
    /// available list, so a role sits in one list at a time. Reselecting the first row in both
    /// lists lets repeated clicks keep moving roles.
    /// </summary>
    private void AddSelectedRole()
    {
        if(availableRolesList.SelectedItems.Count==0)
        {
            Msg.Warning("Please select atlease one Roles");
            return;
        }
        ListViewItem p = new ListViewItem();
    
        p.Text = availableRolesList.SelectedItems[0].Text;
       
        p.SubItems.Add(availableRolesList.SelectedItems[0].SubItems[1].Text);
        p.SubItems.Add(availableRolesList.SelectedItems[0].SubItems[2].Text);
        selectedRolesList.Items.Add(p);
        availableRolesList.SelectedItems[0].Remove();
        if (availableRolesList.Items.Count != 0)
            availableRolesList.Items[0].Selected = true;
        if (selectedRolesList.Items.Count != 0)
            selectedRolesList.Items[0].Selected = true;
    }

    /// <summary>
    /// Mirrors AddSelectedRole but returns silently when nothing is selected; returned roles go to
    /// the end of the available list, so its order can drift from the load order.
    /// </summary>
    private void RemoveSelectedRole()
    {
        if (selectedRolesList.SelectedItems.Count == 0)
            return;
        ListViewItem p = new ListViewItem();
        p.Text = selectedRolesList.SelectedItems[0].Text;
        p.SubItems.Add(selectedRolesList.SelectedItems[0].SubItems[1].Text);
        p.SubItems.Add(selectedRolesList.SelectedItems[0].SubItems[2].Text);
        availableRolesList.Items.Add(p);
        selectedRolesList.SelectedItems[0].Remove();
        if (selectedRolesList.Items.Count != 0)
            selectedRolesList.Items[0].Selected = true;
        if (availableRolesList.Items.Count != 0)
            availableRolesList.Items[0].Selected = true;
    }

    private void AddButton_Click(object p, EventArgs x)
    {
        AddSelectedRole();
    }

    private void RemoveButton_Click(object p, EventArgs x)
    {
        RemoveSelectedRole();
    }

    private void AvailableRolesList_DoubleClick(object p, EventArgs x)
    {
        AddSelectedRole();
    }

    private void SelectedRolesList_DoubleClick(object p, EventArgs x)
    {
        RemoveSelectedRole();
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
    /// Control Name strings differ from the field names. The CODE and CODEID columns have width 0
    /// so only role text shows, and cancelButton is the form's CancelButton, so Escape also
    /// cancels.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        NameBox = new VALRARIXTextBox();
        userIdLabel = new Elegant.Ui.Label();
        CodeBox = new VALRARIXTextBox();
        empNameLabel = new Elegant.Ui.Label();
        userShiftLabel = new Elegant.Ui.Label();
        CategoryBox = new VALRARIXComboBox();
        okButton = new Elegant.Ui.Button();
        cancelButton = new Elegant.Ui.Button();
        addButton = new Elegant.Ui.Button();
        removeButton = new Elegant.Ui.Button();
        roleNameLabel = new Elegant.Ui.Label();
        SourceBox = new VALRARIXComboBox();
        userLevelLabel = new Elegant.Ui.Label();
        availableRolesList = new TALRIDEXView(components);
        availableRoleColumn = new System.Windows.Forms.ColumnHeader();
        availableCodeColumn = new System.Windows.Forms.ColumnHeader();
        availableCodeIdColumn = new System.Windows.Forms.ColumnHeader();
        selectedRolesList = new TALRIDEXView(components);
        selectedRoleColumn = new System.Windows.Forms.ColumnHeader();
        selectedCodeColumn = new System.Windows.Forms.ColumnHeader();
        selectedCodeIdColumn = new System.Windows.Forms.ColumnHeader();
        rolesGroupBox = new Elegant.Ui.GroupBox();
        TargetBox = new VALRARIXComboBox();
        rolesGroupBox.SuspendLayout();
        SuspendLayout();
        //
        // valraRixTextBox3
        //
        this.NameBox.BackColor = Color.White;
        this.NameBox.DataType = teldeVex.FieldDataType.String;
        this.NameBox.FormatString = string.Empty;
        this.NameBox.Label = "User ID";
        this.NameBox.Location = new Point(115, 8);
        this.NameBox.Mandatory = true;
        this.NameBox.MaxLength = 40;
        this.NameBox.Name = "valraRixTextBox3";
        this.NameBox.SelectedBackColor = Color.LightYellow;
        this.NameBox.Size = new Size(170, 20);
        this.NameBox.TabIndex = 0;
        //
        // label3
        //
        this.userIdLabel.BackColor = Color.Transparent;
        this.userIdLabel.Location = new Point(7, 10);
        this.userIdLabel.Name = "label3";
        this.userIdLabel.Size = new Size(63, 14);
        this.userIdLabel.TabIndex = 1;
        this.userIdLabel.Text = "User ID";
        this.userIdLabel.UseVisualThemeForForeground = false;
        //
        // valraRixTextBox1
        //
        this.CodeBox.BackColor = Color.White;
        this.CodeBox.DataType = teldeVex.FieldDataType.String;
        this.CodeBox.FormatString = string.Empty;
        this.CodeBox.Label = "Emp Name";
        this.CodeBox.Location = new Point(115, 34);
        this.CodeBox.Mandatory = true;
        this.CodeBox.MaxLength = 40;
        this.CodeBox.Name = "valraRixTextBox1";
        this.CodeBox.SelectedBackColor = Color.LightYellow;
        this.CodeBox.Size = new Size(178, 20);
        this.CodeBox.TabIndex = 1;
        //
        // label1
        //
        this.empNameLabel.BackColor = Color.Transparent;
        this.empNameLabel.Location = new Point(7, 36);
        this.empNameLabel.Name = "label1";
        this.empNameLabel.Size = new Size(82, 14);
        this.empNameLabel.TabIndex = 1;
        this.empNameLabel.Text = "Emp Name";
        this.empNameLabel.UseVisualThemeForForeground = false;
        //
        // label2
        //
        this.userShiftLabel.BackColor = Color.Transparent;
        this.userShiftLabel.Location = new Point(7, 64);
        this.userShiftLabel.Name = "label2";
        this.userShiftLabel.Size = new Size(105, 14);
        this.userShiftLabel.TabIndex = 1;
        this.userShiftLabel.Text = "User Shift";
        this.userShiftLabel.UseVisualThemeForForeground = false;
        //
        // valraRixComboBox3
        //
        this.CategoryBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.CategoryBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.CategoryBox.BackColor = Color.White;
        this.CategoryBox.DataType = teldeVex.FieldDataType.String;
        this.CategoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.CategoryBox.FormattingEnabled = true;
        this.CategoryBox.Label = "User Shift";
        this.CategoryBox.Location = new Point(115, 60);
        this.CategoryBox.Mandatory = true;
        this.CategoryBox.Name = "valraRixComboBox3";
        this.CategoryBox.ReadOnly = false;
        this.CategoryBox.SelectedBackColor = Color.LightYellow;
        this.CategoryBox.Size = new Size(146, 22);
        this.CategoryBox.TabIndex = 2;
        //
        // button1
        //
        this.okButton.Id = "button1";
        this.okButton.Location = new Point(446, 458);
        this.okButton.Name = "button1";
        this.okButton.Size = new Size(50, 27);
        this.okButton.TabIndex = 9;
        this.okButton.Text = "&OK";
        this.okButton.Click += this.OkButton_Click;
        //
        // button2
        //
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Id = "button2";
        this.cancelButton.Location = new Point(503, 458);
        this.cancelButton.Name = "button2";
        this.cancelButton.Size = new Size(52, 27);
        this.cancelButton.TabIndex = 10;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.Click += this.CancelButton_Click;
        //
        // button3
        //
        this.addButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.addButton.Id = "button3";
        this.addButton.Location = new Point(262, 110);
        this.addButton.Name = "button3";
        this.addButton.Size = new Size(34, 25);
        this.addButton.TabIndex = 5;
        this.addButton.Text = "<<";
        this.addButton.Click += this.AddButton_Click;
        //
        // button4
        //
        this.removeButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.removeButton.Id = "button4";
        this.removeButton.Location = new Point(262, 145);
        this.removeButton.Name = "button4";
        this.removeButton.Size = new Size(34, 25);
        this.removeButton.TabIndex = 6;
        this.removeButton.Text = ">>";
        this.removeButton.Click += this.RemoveButton_Click;
        //
        // label4
        //
        this.roleNameLabel.BackColor = Color.Transparent;
        this.roleNameLabel.Location = new Point(301, 10);
        this.roleNameLabel.Name = "label4";
        this.roleNameLabel.Size = new Size(86, 14);
        this.roleNameLabel.TabIndex = 1;
        this.roleNameLabel.Text = "Role Name";
        this.roleNameLabel.UseVisualThemeForForeground = false;
        //
        // valraRixComboBox1
        //
        this.SourceBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.SourceBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.SourceBox.BackColor = Color.White;
        this.SourceBox.DataType = teldeVex.FieldDataType.String;
        this.SourceBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.SourceBox.FormattingEnabled = true;
        this.SourceBox.Items.AddRange(new object[] {
        "MAKER",
        "CHECKER"});
        this.SourceBox.Label = "Role Name";
        this.SourceBox.Location = new Point(412, 8);
        this.SourceBox.Mandatory = true;
        this.SourceBox.Name = "valraRixComboBox1";
        this.SourceBox.ReadOnly = false;
        this.SourceBox.SelectedBackColor = Color.LightYellow;
        this.SourceBox.Size = new Size(143, 22);
        this.SourceBox.TabIndex = 7;
        this.SourceBox.SelectedIndexChanged += this.SourceBox_SelectedIndexChanged;
        //
        // label5
        //
        this.userLevelLabel.BackColor = Color.Transparent;
        this.userLevelLabel.Location = new Point(301, 36);
        this.userLevelLabel.Name = "label5";
        this.userLevelLabel.Size = new Size(90, 14);
        this.userLevelLabel.TabIndex = 1;
        this.userLevelLabel.Text = "User Level";
        this.userLevelLabel.UseVisualThemeForForeground = false;
        //
        // talriDexView1
        //
        this.availableRolesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.availableRoleColumn,
        this.availableCodeColumn,
        this.availableCodeIdColumn});
        this.availableRolesList.FullRowSelect = true;
        this.availableRolesList.GridLines = true;
        this.availableRolesList.HideSelection = false;
        this.availableRolesList.Location = new Point(10, 18);
        this.availableRolesList.Name = "talriDexView1";
        this.availableRolesList.Size = new Size(236, 331);
        this.availableRolesList.TabIndex = 4;
        this.availableRolesList.UseCompatibleStateImageBehavior = false;
        this.availableRolesList.View = System.Windows.Forms.View.Details;
        this.availableRolesList.DoubleClick += this.AvailableRolesList_DoubleClick;
        //
        // columnHeader1
        //
        this.availableRoleColumn.Text = " Available Roles";
        this.availableRoleColumn.Width = 232;
        //
        // columnHeader2
        //
        this.availableCodeColumn.Text = "CODE";
        this.availableCodeColumn.Width = 0;
        //
        // columnHeader3
        //
        this.availableCodeIdColumn.Text = "CODEID";
        this.availableCodeIdColumn.Width = 0;
        //
        // talriDexView2
        //
        this.selectedRolesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.selectedRoleColumn,
        this.selectedCodeColumn,
        this.selectedCodeIdColumn});
        this.selectedRolesList.FullRowSelect = true;
        this.selectedRolesList.GridLines = true;
        this.selectedRolesList.HideSelection = false;
        this.selectedRolesList.Location = new Point(307, 16);
        this.selectedRolesList.Name = "talriDexView2";
        this.selectedRolesList.Size = new Size(236, 331);
        this.selectedRolesList.TabIndex = 4;
        this.selectedRolesList.UseCompatibleStateImageBehavior = false;
        this.selectedRolesList.View = System.Windows.Forms.View.Details;
        this.selectedRolesList.DoubleClick += this.SelectedRolesList_DoubleClick;
        //
        // columnHeader4
        //
        this.selectedRoleColumn.Text = "Selected Roles";
        this.selectedRoleColumn.Width = 232;
        //
        // columnHeader5
        //
        this.selectedCodeColumn.Text = "CODE";
        this.selectedCodeColumn.Width = 0;
        //
        // columnHeader6
        //
        this.selectedCodeIdColumn.Text = "CODEID";
        this.selectedCodeIdColumn.Width = 0;
        //
        // groupBox1
        //
        this.rolesGroupBox.Controls.Add(this.availableRolesList);
        this.rolesGroupBox.Controls.Add(this.addButton);
        this.rolesGroupBox.Controls.Add(this.selectedRolesList);
        this.rolesGroupBox.Controls.Add(this.removeButton);
        this.rolesGroupBox.Id = "groupBox1";
        this.rolesGroupBox.Location = new Point(7, 95);
        this.rolesGroupBox.Name = "groupBox1";
        this.rolesGroupBox.Size = new Size(550, 360);
        this.rolesGroupBox.TabIndex = 12;
        this.rolesGroupBox.Text = "Roles";
        this.rolesGroupBox.UseVisualThemeForForeground = false;
        //
        // valraRixComboBox2
        //
        this.TargetBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.TargetBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.TargetBox.BackColor = Color.White;
        this.TargetBox.DataType = teldeVex.FieldDataType.String;
        this.TargetBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.TargetBox.FormattingEnabled = true;
        this.TargetBox.Label = "User Level";
        this.TargetBox.Location = new Point(412, 36);
        this.TargetBox.Mandatory = true;
        this.TargetBox.Name = "valraRixComboBox2";
        this.TargetBox.ReadOnly = false;
        this.TargetBox.SelectedBackColor = Color.LightYellow;
        this.TargetBox.Size = new Size(143, 22);
        this.TargetBox.TabIndex = 8;
        //
        // DI_Register
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(564, 492);
        this.Controls.Add(this.rolesGroupBox);
        this.Controls.Add(this.TargetBox);
        this.Controls.Add(this.SourceBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.CategoryBox);
        this.Controls.Add(this.userLevelLabel);
        this.Controls.Add(this.roleNameLabel);
        this.Controls.Add(this.userShiftLabel);
        this.Controls.Add(this.empNameLabel);
        this.Controls.Add(this.CodeBox);
        this.Controls.Add(this.userIdLabel);
        this.Controls.Add(this.NameBox);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DI_Register";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "User Registration";
        this.Load += this.ItemSelectionDialog_Load;
        this.rolesGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
        
    }
}
