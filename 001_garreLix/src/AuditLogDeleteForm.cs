/*
 * Shows audit log entries for a chosen menu or table, a user and one action (edit, delete or
 * access) in a grid, and can print them as a report. On load the form fills a user list with one
 * extra entry appended at the end, and builds a menu tree whose child nodes carry tags made of
 * menu id, table name and a marker. showButton_Click checks the selections, splits the selected
 * node's tag and passes menu id, table name and tableKind to ShowActionLog or ShowAccessLog. Those
 * methods query the log once per user id and append rows to logGrid, sharing the rebuildColumns
 * flag so SetupGridColumns builds the columns only once per show. printButton_Click copies the
 * grid's header and rows into a DataTable for ReportPrinter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class AuditLogDeleteForm : Form {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Each item holds the user name and, in a zero-width second column, the user id that
    /// showButton_Click converts with Convert.ToInt32.
    /// </summary>
    private RSListView userListView;
    private ColumnHeader userNameColumn;
    private ColumnHeader userIdColumn;
    /// <summary>
    /// Created hidden; selecting an item makes moduleListView_SelectedIndexChanged compare its
    /// zero-width id column against a module query and enable or disable the edit option.
    /// </summary>
    private RSListView moduleListView;
    private ColumnHeader moduleNameColumn;
    private ColumnHeader moduleIdColumn;
    private Elegant.Ui.Label toLabel;
    private Elegant.Ui.Label fromLabel;
    private Elegant.Ui.GroupBox actionGroupBox;
    /// <summary>
    /// Column 0 and row 0 are fixed, so data rows start at 1. A grid with exactly two rows and an
    /// empty key cell in row 1 counts as empty, and the next log entry fills that row instead of
    /// adding one.
    /// </summary>
    private RSFlexGrid logGrid;
    private Elegant.Ui.Label filterLabel;
    private VALRARIXTextBox filterTextBox;
    private Elegant.Ui.Label actionLabel;
    private Elegant.Ui.Button printButton;
    private Elegant.Ui.Button closeButton;
    private Elegant.Ui.Button showButton;
    private Elegant.Ui.RadioButton editRadioButton;
    private Elegant.Ui.RadioButton deleteRadioButton;
    private Elegant.Ui.RadioButton accessRadioButton;
    private TreeView menuTreeView;
    private Elegant.Ui.Label menuLabel;
    /// <summary>
    /// Both pickers bound the log queries, and both values go through the same format string, both
    /// for the SQL text and for the printed header.
    /// </summary>
    public VALRARIXDateTimePicker toDatePicker;
    public VALRARIXDateTimePicker fromDatePicker;
    /// <summary>
    /// Set to true before each per-user loop and cleared after the first SetupGridColumns call, so
    /// the column layout is built once per show and later users only add rows.
    /// </summary>
    private bool rebuildColumns = true;

    public AuditLogDeleteForm() {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, places them and wires Load, KeyDown and the button and list events.
    /// The three radio buttons share one RadioGroupName, so at most one action is checked.
    /// KeyPreview lets the form's KeyDown handler see Escape even when a child control has focus.
    /// </summary>
    private void InitializeComponent() {
        this.toDatePicker = new VALRARIXDateTimePicker();
        this.fromDatePicker = new VALRARIXDateTimePicker();
        this.toLabel = new Elegant.Ui.Label();
        this.fromLabel = new Elegant.Ui.Label();
        this.actionGroupBox = new Elegant.Ui.GroupBox();
        this.accessRadioButton = new Elegant.Ui.RadioButton();
        this.editRadioButton = new Elegant.Ui.RadioButton();
        this.deleteRadioButton = new Elegant.Ui.RadioButton();
        this.filterLabel = new Elegant.Ui.Label();
        this.filterTextBox = new VALRARIXTextBox();
        this.actionLabel = new Elegant.Ui.Label();
        this.printButton = new Elegant.Ui.Button();
        this.closeButton = new Elegant.Ui.Button();
        this.showButton = new Elegant.Ui.Button();
        this.logGrid = new RSFlexGrid();
        this.moduleListView = new RSListView();
        this.moduleNameColumn = new ColumnHeader();
        this.moduleIdColumn = new ColumnHeader();
        this.userListView = new RSListView();
        this.userNameColumn = new ColumnHeader();
        this.userIdColumn = new ColumnHeader();
        this.menuTreeView = new TreeView();
        this.menuLabel = new Elegant.Ui.Label();
        this.actionGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.toDatePicker.BackColor = Color.White;
        this.toDatePicker.Format = DateTimePickerFormat.Short;
        this.toDatePicker.Label = null;
        this.toDatePicker.Location = new Point(462, 7);
        this.toDatePicker.Mandatory = false;
        this.toDatePicker.Name = StringTable.elf(1331064670);
        this.toDatePicker.ReadOnly = false;
        this.toDatePicker.Size = new Size(80, 20);
        this.toDatePicker.TabIndex = 31;
        this.toDatePicker.Value = new DateTime(2013, 11, 12, 17, 9, 25, 0);
        this.fromDatePicker.BackColor = Color.White;
        this.fromDatePicker.Format = DateTimePickerFormat.Short;
        this.fromDatePicker.Label = null;
        this.fromDatePicker.Location = new Point(311, 7);
        this.fromDatePicker.Mandatory = false;
        this.fromDatePicker.Name = StringTable.elf(1331064686);
        this.fromDatePicker.ReadOnly = false;
        this.fromDatePicker.Size = new Size(80, 20);
        this.fromDatePicker.TabIndex = 32;
        this.fromDatePicker.Value = new DateTime(2013, 11, 12, 17, 9, 17, 0);
        this.toLabel.Location = new Point(411, 10);
        this.toLabel.Name = StringTable.elf(1331064696);
        this.toLabel.Size = new Size(48, 14);
        this.toLabel.TabIndex = 30;
        this.toLabel.Text = StringTable.elf(1331062286);
        this.toLabel.UseVisualThemeForForeground = false;
        this.fromLabel.BackColor = Color.Transparent;
        this.fromLabel.Location = new Point(229, 10);
        this.fromLabel.Name = StringTable.elf(1331064718);
        this.fromLabel.Size = new Size(70, 14);
        this.fromLabel.TabIndex = 29;
        this.fromLabel.Text = StringTable.elf(1331062782);
        this.fromLabel.UseVisualThemeForBackground = false;
        this.fromLabel.UseVisualThemeForForeground = false;
        this.actionGroupBox.Controls.Add(this.accessRadioButton);
        this.actionGroupBox.Controls.Add(this.editRadioButton);
        this.actionGroupBox.Controls.Add(this.deleteRadioButton);
        this.actionGroupBox.Id = StringTable.elf(1331064732);
        this.actionGroupBox.Location = new Point(311, 31);
        this.actionGroupBox.Name = StringTable.elf(1331045496);
        this.actionGroupBox.Size = new Size(231, 36);
        this.actionGroupBox.TabIndex = 33;
        this.accessRadioButton.Id = StringTable.elf(1331064753);
        this.accessRadioButton.Location = new Point(137, 13);
        this.accessRadioButton.Name = StringTable.elf(1331064810);
        this.accessRadioButton.RadioGroupName = StringTable.elf(1331064827);
        this.accessRadioButton.Size = new Size(54, 16);
        this.accessRadioButton.TabIndex = 37;
        this.accessRadioButton.Text = StringTable.elf(1331064331);
        this.accessRadioButton.UseVisualThemeForForeground = false;
        this.editRadioButton.Id = StringTable.elf(1331064350);
        this.editRadioButton.Location = new Point(9, 13);
        this.editRadioButton.Name = StringTable.elf(1331064371);
        this.editRadioButton.RadioGroupName = StringTable.elf(1331064827);
        this.editRadioButton.Size = new Size(54, 16);
        this.editRadioButton.TabIndex = 37;
        this.editRadioButton.Text = StringTable.elf(1331064391);
        this.editRadioButton.UseVisualThemeForForeground = false;
        this.deleteRadioButton.Id = StringTable.elf(1331064409);
        this.deleteRadioButton.Location = new Point(73, 13);
        this.deleteRadioButton.Name = StringTable.elf(1331064434);
        this.deleteRadioButton.RadioGroupName = StringTable.elf(1331064827);
        this.deleteRadioButton.Size = new Size(54, 16);
        this.deleteRadioButton.TabIndex = 37;
        this.deleteRadioButton.Text = StringTable.elf(1331064451);
        this.deleteRadioButton.UseVisualThemeForForeground = false;
        this.filterLabel.Location = new Point(229, 76);
        this.filterLabel.Name = StringTable.elf(1331051140);
        this.filterLabel.Size = new Size(61, 14);
        this.filterLabel.TabIndex = 28;
        this.filterLabel.Text = StringTable.elf(1331064470);
        this.filterLabel.UseVisualThemeForForeground = false;
        this.filterTextBox.BackColor = Color.White;
        this.filterTextBox.DataType = FieldDataType.Text;
        this.filterTextBox.FormatString = string.Empty;
        this.filterTextBox.Label = null;
        this.filterTextBox.Location = new Point(311, 73);
        this.filterTextBox.Mandatory = false;
        this.filterTextBox.Name = StringTable.elf(1331064480);
        this.filterTextBox.SelectedBackColor = Color.LightYellow;
        this.filterTextBox.Size = new Size(250, 20);
        this.filterTextBox.TabIndex = 35;
        this.actionLabel.Location = new Point(229, 41);
        this.actionLabel.Name = StringTable.elf(1331051163);
        this.actionLabel.Size = new Size(61, 14);
        this.actionLabel.TabIndex = 28;
        this.actionLabel.Text = StringTable.elf(1331064498);
        this.actionLabel.UseVisualThemeForForeground = false;
        this.printButton.Id = StringTable.elf(1331064514);
        this.printButton.Location = new Point(722, 544);
        this.printButton.Name = StringTable.elf(1331043257);
        this.printButton.Size = new Size(69, 27);
        this.printButton.TabIndex = 36;
        this.printButton.Text = StringTable.elf(1331046677);
        this.printButton.Click += new EventHandler(this.printButton_Click);
        this.closeButton.Id = StringTable.elf(1331064567);
        this.closeButton.Location = new Point(798, 544);
        this.closeButton.Name = StringTable.elf(1331064944);
        this.closeButton.Size = new Size(69, 27);
        this.closeButton.TabIndex = 36;
        this.closeButton.Text = StringTable.elf(1331064961);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        this.showButton.Id = StringTable.elf(1331063080);
        this.showButton.Location = new Point(574, 66);
        this.showButton.Name = StringTable.elf(1331063133);
        this.showButton.Size = new Size(69, 27);
        this.showButton.TabIndex = 36;
        this.showButton.Text = StringTable.elf(1331063123);
        this.showButton.Click += new EventHandler(this.showButton_Click);
        this.logGrid.AutoAddCheckCols = string.Empty;
        this.logGrid.AutoAddRow = false;
        this.logGrid.BackColorBkg = Color.WhiteSmoke;
        this.logGrid.BackColorFixed = Color.GhostWhite;
        this.logGrid.BackColorFixedSel = Color.GhostWhite;
        this.logGrid.BackColorSel = SystemColors.Highlight;
        this.logGrid.Cols = 3;
        this.logGrid.EditDataSource = string.Empty;
        this.logGrid.FixedCols = 1;
        this.logGrid.FixedRows = 1;
        this.logGrid.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.logGrid.ForeignKey = string.Empty;
        this.logGrid.KeyIndex = 0;
        this.logGrid.Location = new Point(225, 100);
        this.logGrid.MultiSelect = false;
        this.logGrid.Name = StringTable.elf(1331063140);
        this.logGrid.Rows = 3;
        this.logGrid.Size = new Size(645, 436);
        this.logGrid.TabIndex = 34;
        this.moduleListView.Columns.AddRange(new ColumnHeader[] { this.moduleNameColumn, this.moduleIdColumn });
        this.moduleListView.FullRowSelect = true;
        this.moduleListView.GridLines = true;
        this.moduleListView.HideSelection = false;
        this.moduleListView.Location = new Point(659, 6);
        this.moduleListView.Name = StringTable.elf(1331063156);
        this.moduleListView.Size = new Size(201, 61);
        this.moduleListView.TabIndex = 0;
        this.moduleListView.UseCompatibleStateImageBehavior = false;
        this.moduleListView.View = View.Details;
        this.moduleListView.Visible = false;
        this.moduleListView.SelectedIndexChanged += new EventHandler(this.moduleListView_SelectedIndexChanged);
        this.moduleNameColumn.Text = StringTable.elf(1331063172);
        this.moduleNameColumn.Width = 193;
        this.moduleIdColumn.Text = StringTable.elf(1331063194);
        this.moduleIdColumn.Width = 0;
        this.userListView.Columns.AddRange(new ColumnHeader[] { this.userNameColumn, this.userIdColumn });
        this.userListView.FullRowSelect = true;
        this.userListView.GridLines = true;
        this.userListView.HideSelection = false;
        this.userListView.Location = new Point(7, 304);
        this.userListView.Name = StringTable.elf(1331063211);
        this.userListView.Size = new Size(214, 269);
        this.userListView.TabIndex = 0;
        this.userListView.UseCompatibleStateImageBehavior = false;
        this.userListView.View = View.Details;
        this.userNameColumn.Text = StringTable.elf(1331063225);
        this.userNameColumn.Width = 193;
        this.userIdColumn.Text = StringTable.elf(1331067200);
        this.userIdColumn.Width = 0;
        this.menuTreeView.FullRowSelect = true;
        this.menuTreeView.HideSelection = false;
        this.menuTreeView.Location = new Point(7, 24);
        this.menuTreeView.Name = StringTable.elf(1331063245);
        this.menuTreeView.Size = new Size(212, 274);
        this.menuTreeView.TabIndex = 37;
        this.menuLabel.Location = new Point(9, 6);
        this.menuLabel.Name = StringTable.elf(1331046184);
        this.menuLabel.Size = new Size(61, 14);
        this.menuLabel.TabIndex = 28;
        this.menuLabel.Text = StringTable.elf(1331063172);
        this.menuLabel.UseVisualThemeForForeground = false;
        this.AutoScaleDimensions = new SizeF(6f, 14f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(877, 579);
        this.Controls.Add(this.menuTreeView);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.showButton);
        this.Controls.Add(this.printButton);
        this.Controls.Add(this.filterTextBox);
        this.Controls.Add(this.logGrid);
        this.Controls.Add(this.actionGroupBox);
        this.Controls.Add(this.toDatePicker);
        this.Controls.Add(this.fromDatePicker);
        this.Controls.Add(this.toLabel);
        this.Controls.Add(this.fromLabel);
        this.Controls.Add(this.menuLabel);
        this.Controls.Add(this.actionLabel);
        this.Controls.Add(this.filterLabel);
        this.Controls.Add(this.moduleListView);
        this.Controls.Add(this.userListView);
        this.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331063261);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.elf(1331063272);
        this.Load += new EventHandler(this.AuditLogDeleteForm_Load);
        this.KeyDown += new KeyEventHandler(this.AuditLogDeleteForm_KeyDown);
        this.actionGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void AuditLogDeleteForm_Load(object sender, EventArgs e) {
        this.BackColor = UserProfile.backcolor;
        UserProfile.SetDateFormat(this);
        // Converting DateTime.Now to a string and back drops the fractional seconds, because the
        // default DateTime string format has none. Both pickers start on the same second.
        fromDatePicker.Value = Convert.ToDateTime(DateTime.Now.ToString());
        toDatePicker.Value = Convert.ToDateTime(DateTime.Now.ToString());
        // Users are loaded once here. LoadUsers does not clear the list, so a second call would
        // add every user, and the extra entry, again.
        LoadUsers();
        rebuildColumns = true;
        LoadMenuTree();
    }

    /// <summary>
    /// Rebuilds the tree from scratch. Each menu row becomes a top-level node tagged with its menu
    /// id. Menus whose count query returns at least two rows also get one child node per table row.
    /// </summary>
    private void LoadMenuTree() {
        menuTreeView.Nodes.Clear();
        TreeNode menuNode = null;
        // The query runs when it is constructed. The loop reads the current row through GetString
        // and GetInt32 and moves on with Next, so Next must stay the last step of each pass.
        SQLQuery menuQuery = new SQLQuery(StringTable.elf(1331063285), false);
        string menuName = string.Empty;
        int menuId = 0;
        SQLQuery tableQuery = new SQLQuery(false);
        SQLQuery countQuery = new SQLQuery(false);
        for (int i = 0; i < menuQuery.Count; i++) {
            menuName = menuQuery.GetString(StringTable.elf(1331062867));
            menuId = menuQuery.GetInt32(StringTable.elf(1331063194));
            countQuery.Execute(StringTable.elf(1331062882) + menuId, null);
            // With two or more rows the menu gets child table nodes. Otherwise it stays a leaf
            // whose tag is just the menu id, which showButton_Click reads as a single-part tag.
            if (countQuery.Count >= 2) {
                tableQuery.Execute(StringTable.elf(1331062948) + menuId + StringTable.elf(1331063011), null);
                // Nodes.Add(key, text) sets the node's Name to the key. showButton_Click compares
                // Name against these two keys to tell menu nodes from table nodes.
                menuNode = menuTreeView.Nodes.Add(StringTable.elf(1331062867), menuName);
                menuNode.Tag = menuId;
                for (int j = 0; j < tableQuery.Count; j++) {
                    TreeNode tableNode = menuNode.Nodes.Add(StringTable.elf(1331063564), tableQuery.GetString(StringTable.elf(1331063580)));
                    // The first child table gets a different tag suffix from later tables.
                    // showButton_Click reads the tag part after the table name into tableKind, so
                    // the log methods can tell the first table from the rest.
                    if (j == 0) {
                        tableNode.Tag = menuId + StringTable.elf(1331063599) + tableQuery.GetString(StringTable.elf(1331063564)) + StringTable.elf(1331063591);
                    }
                    else {
                        tableNode.Tag = menuId + StringTable.elf(1331063599) + tableQuery.GetString(StringTable.elf(1331063564)) + StringTable.elf(1331063605);
                    }
                    tableQuery.Next();
                }
            }
            else {
                menuNode = menuTreeView.Nodes.Add(StringTable.elf(1331062867), menuName);
                menuNode.Tag = menuId;
            }
            menuQuery.Next();
        }
    }

    /// <summary>
    /// Reads users with a forward-only Read loop, then appends one extra item after them.
    /// ShowAccessLog and ShowActionLog rely on that item being last: their all-users loops stop at
    /// Items.Count - 1 to leave it out.
    /// </summary>
    private void LoadUsers() {
        SQLQuery userQuery = new SQLQuery(StringTable.elf(1331063627), true);
        ListViewItem item;
        while (userQuery.Read()) {
            item = new ListViewItem(userQuery.GetString(StringTable.elf(1331038678)));
            item.SubItems.Add(userQuery.GetString(StringTable.elf(1331067200)));
            userListView.Items.Add(item);
        }
        ListViewItem allUsersItem = new ListViewItem(StringTable.elf(1331063677));
        allUsersItem.SubItems.Add(StringTable.elf(1331063693));
        userListView.Items.Add(allUsersItem);
    }

    private void showButton_Click(object sender, EventArgs e) {
        // Each check shows a warning and returns before any tag parsing, so the parsing below can
        // assume a node, a user and an action are selected.
        if (menuTreeView.SelectedNode == null) {
            Msg.Warning(StringTable.elf(1331063684));
            return;
        }
        if (userListView.SelectedItems.Count == 0) {
            Msg.Warning(StringTable.elf(1331063739));
            return;
        }
        if (!editRadioButton.Checked && !deleteRadioButton.Checked && !accessRadioButton.Checked) {
            Msg.Warning(StringTable.elf(1331063789));
            return;
        }
        // A menu node with two or more child tables is refused here, so the user has to pick
        // one of its table nodes. Leaf menus pass through.
        if (menuTreeView.SelectedNode.Nodes.Count >= 2 && menuTreeView.SelectedNode.Name == StringTable.elf(1331062867)) {
            Msg.Warning(StringTable.elf(1331063310));
            return;
        }
        // The id comes from the hidden second sub-item. A value of -1 makes the log methods loop
        // over every listed user except the appended last item.
        int userId = Convert.ToInt32(userListView.SelectedItems[0].SubItems[1].Text);
        string tag = menuTreeView.SelectedNode.Tag.ToString();
        // A leaf menu tag has one part, the menu id. A table node tag has the menu id, the table
        // name and the marker that LoadMenuTree appended.
        string[] tagParts = tag.Split(',');
        int menuId = Convert.ToInt32(tagParts[0]);
        string tableKind = string.Empty;
        string tableName = string.Empty;
        // tableKind takes the third part only for a collapsed node whose Name is the table-node
        // key. Menu nodes never enter this branch.
        if (!menuTreeView.SelectedNode.IsExpanded && menuTreeView.SelectedNode.Name == StringTable.elf(1331063564)) {
            tableKind = tagParts[2];
        }
        // When the tag has no table part, tableKind becomes the default value. Both log methods
        // treat that default as "use the menu's first table" and leave tableName empty.
        if (tagParts.Length >= 2) {
            tableName = tagParts[1];
        }
        else {
            tableKind = StringTable.elf(1331063340);
            tableName = string.Empty;
        }
        // Each branch returns, so only one log method runs. Edit and delete both go to
        // ShowActionLog with different action values, and access goes to ShowAccessLog.
        if (editRadioButton.Checked) {
            ShowActionLog(StringTable.elf(1331068306), userId, menuId, tableKind, tableName);
            return;
        }
        if (deleteRadioButton.Checked) {
            ShowActionLog(StringTable.elf(1331063331), userId, menuId, tableKind, tableName);
            return;
        }
        if (accessRadioButton.Checked) {
            ShowAccessLog(StringTable.elf(1331068319), userId, menuId, tableKind, tableName);
        }
    }

    /// <summary>
    /// Blanks header cells 1 to Count; column 0 is the fixed column. With no columns defined it
    /// still blanks cells 1 and 2, the header cells that printButton_Click checks before printing.
    /// </summary>
    private void ClearGridHeader() {
        int columnCount = logGrid.Columns.Count;
        if (columnCount > 0) {
            for (int c = 1; c <= columnCount; c++) {
                logGrid.Cell(0, c).Text = string.Empty;
            }
        }
        else {
            logGrid.Cell(0, 1).Text = string.Empty;
            logGrid.Cell(0, 2).Text = string.Empty;
        }
    }

    /// <summary>
    /// Lists access entries for one user, or for all users when userId is -1, from the menu's table
    /// over the picker date range. Each entry found is written into logGrid with a looked-up detail
    /// value and a user display name.
    /// </summary>
    private void ShowAccessLog(string action, int userId, int menuId, string tableKind, string tableName) {
        // Looks up the menu's tables. With no rows the method skips to the end, clears the grid
        // and warns.
        SQLQuery tableQuery = new SQLQuery(StringTable.elf(1331063350) + menuId, false);
        if (tableQuery.Count > 0) {
            string tableNames = string.Empty;
            string fieldList = string.Empty;
            // Table names are joined with a separator and later split on commas. Only the first
            // row's field list is kept, and that list drives every detail query below.
            for (int i = 0; i < tableQuery.Count; i++) {
                tableNames = tableNames + tableQuery.GetString(StringTable.elf(1331063564)) + StringTable.elf(1331063599);
                if (i == 0) {
                    fieldList = tableQuery.GetString(StringTable.elf(1331063392));
                }
                tableQuery.Next();
            }
            DateTime fromDate = fromDatePicker.Value;
            DateTime toDate = toDatePicker.Value;
            string sql = string.Empty;
            string userIds = string.Empty;
            string userNames = string.Empty;
            // For all users, ids and names of every item except the last are appended with a
            // trailing separator, so the split arrays line up by position. A single user gives one
            // id and one name with no separator.
            if (userId == -1) {
                rebuildColumns = true;
                for (int i = 0; i < userListView.Items.Count - 1; i++) {
                    userIds = userIds + Convert.ToInt32(userListView.Items[i].SubItems[1].Text) + StringTable.elf(1331063599);
                    userNames = userNames + userListView.Items[i].SubItems[0].Text + StringTable.elf(1331063599);
                }
            }
            else {
                rebuildColumns = true;
                userIds = userId.ToString();
                userNames = userListView.SelectedItems[0].SubItems[0].Text;
            }
            SQLQuery detailQuery = new SQLQuery(false);
            SQLQuery logQuery = new SQLQuery(false);
            SQLQuery userQuery = new SQLQuery(false);
            string detailSql = string.Empty;
            int row = 0;
            string[] userIdList = userIds.Split(',');
            string[] userNameList = userNames.Split(',');
            // Resets the grid to three columns and two rows, so row 1 starts as an empty
            // placeholder that the row-placement checks below can reuse.
            logGrid.Columns.Clear();
            logGrid.Cols = 3;
            logGrid.Rows = 2;
            logGrid.New();
            string[] fields = null;
            string table = string.Empty;
            string[] tables = tableNames.Split(',');
            // The default tableKind reads the first table of the menu. Otherwise the table named
            // in the node tag is used.
            if (tableKind == StringTable.elf(1331063340)) {
                table = tables[0];
            }
            else {
                table = tableName;
            }
            for (int u = 0; u < userIdList.Length; u++) {
                // An empty id entry ends the method. When ids were joined with a trailing
                // separator, the split leaves an empty last element, and this is how the all-users
                // loop finishes.
                if (userIdList[u] == string.Empty) {
                    return;
                }
                // The query combines the table, one user id and both dates, formatted with the
                // same format string.
                sql = StringTable.elf(1331063408) + table + StringTable.elf(1331063525) + userIdList[u];
                sql = sql + StringTable.elf(1331063536) + fromDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + toDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331057942);
                sql += StringTable.elf(1331057953);
                logQuery.Execute(sql, null);
                fields = fieldList.Split(',');
                if (logQuery.Count > 0) {
                    // Only the first user with rows builds the columns. The access action always
                    // takes SetupGridColumns' fixed-column branch, so the empty field list passed
                    // here is not used there.
                    if (rebuildColumns) {
                        SetupGridColumns(string.Empty, tableKind, action);
                    }
                    rebuildColumns = false;
                    for (int r = 0; r < logQuery.Count; r++) {
                        // The detail query reads fields[0] from the first table, matched on the
                        // last field when the list has 2, 3, 4 or 8 entries. Other counts add no
                        // match column.
                        detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058015) + tables[0] + StringTable.elf(1331058021);
                        if (fields.Length == 2) {
                            detailSql += fields[1];
                        }
                        else if (fields.Length == 3) {
                            detailSql += fields[2];
                        }
                        else if (fields.Length == 4) {
                            detailSql += fields[3];
                        }
                        else if (fields.Length == 8) {
                            detailSql += fields[7];
                        }
                        // The record id used for the match comes from one of two log columns,
                        // chosen by whether tableKind is the separately tested value.
                        if (tableKind == StringTable.elf(1331058043)) {
                            detailSql = detailSql + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058048));
                        }
                        else {
                            detailSql = detailSql + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                        }
                        detailQuery.Execute(detailSql, null);
                        // A row is written when the detail lookup found a match, or for every
                        // entry of the separately tested tableKind, whose detail cell is then left
                        // empty.
                        if (detailQuery.Count > 0 || tableKind == StringTable.elf(1331058043)) {
                            // Example: after the reset Rows is 2 and the check cell of row 1 is
                            // empty, so row becomes 1 and the placeholder is filled. The next
                            // entry finds that cell filled, takes row = 2 and grows Rows to 3.
                            row = logGrid.Rows;
                            if (tableKind != StringTable.elf(1331058043)) {
                                if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058081)).Text == string.Empty && tableKind != StringTable.elf(1331058043)) {
                                    row = 1;
                                }
                                else {
                                    logGrid.Rows = logGrid.Rows + 1;
                                }
                            }
                            else if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058101)).Text == string.Empty && tableKind == StringTable.elf(1331058043)) {
                                row = 1;
                            }
                            else {
                                logGrid.Rows = logGrid.Rows + 1;
                            }
                            // Looks up the user display name by a user key taken from the log row.
                            // The list name written below comes instead from userNameList at the
                            // same position u as the id.
                            userQuery.Execute(StringTable.elf(1331058123) + logQuery.GetString(StringTable.elf(1331045074)) + StringTable.elf(1331049907), null);
                            logGrid.Cell(row, StringTable.elf(1331057669)).Text = logQuery.GetString(StringTable.elf(1331057669));
                            if (detailQuery.Count > 0) {
                                logGrid.Cell(row, StringTable.elf(1331058081)).Text = detailQuery.GetString(StringTable.elf(1331058081));
                            }
                            logGrid.Cell(row, StringTable.elf(1331058101)).Text = userQuery.GetString(StringTable.elf(1331057691));
                            logGrid.Cell(row, StringTable.elf(1331057707)).Text = logQuery.GetString(StringTable.elf(1331057707));
                            logGrid.Cell(row, StringTable.elf(1331057720)).Text = logQuery.GetString(StringTable.elf(1331057720));
                            logGrid.Cell(row, StringTable.elf(1331038678)).Text = userNameList[u];
                        }
                        logQuery.Next();
                    }
                }
                else {
                    // With a single user and no rows, the grid is cleared, header cells 1 and 2
                    // are blanked, and the method warns and returns.
                    if (userId != -1) {
                        logGrid.New();
                        logGrid.Cell(0, 1).Text = string.Empty;
                        logGrid.Cell(0, 2).Text = string.Empty;
                        Msg.Warning(StringTable.elf(1331040681));
                        return;
                    }
                    // For all users, the warning fires only at index Length - 2, the last real
                    // user when the split ends in an empty element, and only while row 1 is still
                    // empty. Users with no rows before that are skipped silently.
                    if (userId == -1 && u == userIdList.Length - 2 && logGrid.Rows == 2 && logGrid.Cell(1, StringTable.elf(1331058081)).Text == string.Empty) {
                        ClearGridHeader();
                        logGrid.New();
                        Msg.Warning(StringTable.elf(1331040681));
                        return;
                    }
                }
            }
            return;
        }
        // Reached only when the menu has no table rows.
        logGrid.New();
        ClearGridHeader();
        Msg.Warning(StringTable.elf(1331040681));
    }

    /// <summary>
    /// Lists edit or delete entries for one user or all users, following the same per-user loop and
    /// row placement as ShowAccessLog. The log query, the field list and the way each row's values
    /// are fetched depend on the action and on whether tableKind is the separately tested value.
    /// </summary>
    private void ShowActionLog(string action, int userId, int menuId, string tableKind, string tableName) {
        SQLQuery tableQuery = new SQLQuery(StringTable.elf(1331063350) + menuId, false);
        string table = string.Empty;
        // The default tableKind takes the table name from the first table row. Otherwise the name
        // from the node tag is used.
        if (tableQuery.Count > 0) {
            if (tableKind == StringTable.elf(1331063340)) {
                table = tableQuery.GetString(StringTable.elf(1331063564));
            }
            else {
                table = tableName;
            }
            DateTime fromDate = fromDatePicker.Value;
            DateTime toDate = toDatePicker.Value;
            string sql = string.Empty;
            string userIds = string.Empty;
            // Only ids are gathered here. Names shown in the grid come from the log query's own
            // name column.
            if (userId == -1) {
                rebuildColumns = true;
                for (int i = 0; i < userListView.Items.Count - 1; i++) {
                    userIds = userIds + Convert.ToInt32(userListView.Items[i].SubItems[1].Text) + StringTable.elf(1331063599);
                }
            }
            else {
                rebuildColumns = true;
                userIds = userId.ToString();
            }
            SQLQuery detailQuery = new SQLQuery(false);
            // Built with the still-empty sql string. It is executed with real text once per user
            // inside the loop.
            SQLQuery logQuery = new SQLQuery(sql, false);
            SQLQuery userQuery = new SQLQuery(false);
            string fieldList = string.Empty;
            string detailSql = string.Empty;
            int row = 0;
            string[] userIdList = userIds.Split(',');
            logGrid.Columns.Clear();
            logGrid.Cols = 3;
            logGrid.Rows = 2;
            logGrid.New();
            string detailTable = string.Empty;
            bool found = true;
            SQLQuery valueQuery = new SQLQuery(false);
            string values = string.Empty;
            for (int u = 0; u < userIdList.Length; u++) {
                if (userIdList[u] == string.Empty) {
                    return;
                }
                // For the separately tested tableKind with the delete action, the query has no
                // action filter. In every other case the action value is appended to the query
                // text.
                if (tableKind == StringTable.elf(1331058043) && action == StringTable.elf(1331063331)) {
                    sql = StringTable.elf(1331057737) + table + StringTable.elf(1331049907);
                    sql = sql + StringTable.elf(1331057841) + userIdList[u] + StringTable.elf(1331057886);
                    sql = sql + StringTable.elf(1331057898) + fromDate.ToString(StringTable.elf(1331050240))
                        + StringTable.elf(1331067336) + toDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331057942);
                }
                else {
                    sql = StringTable.elf(1331057909) + table + StringTable.elf(1331049907);
                    sql = sql + StringTable.elf(1331057841) + userIdList[u] + StringTable.elf(1331057886);
                    sql = sql + StringTable.elf(1331058557) + fromDate.ToString(StringTable.elf(1331050240))
                        + StringTable.elf(1331067336) + toDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331057942);
                    sql = sql + StringTable.elf(1331058573) + action + StringTable.elf(1331049907);
                }
                logQuery.Execute(sql, null);
                if (logQuery.Count > 0) {
                    // For the separately tested tableKind with edit, the loop walks the table rows
                    // and keeps the last row's field list. Otherwise the current row's list is
                    // used.
                    if (tableKind == StringTable.elf(1331058043) && action == StringTable.elf(1331068306)) {
                        for (int t = 0; t < tableQuery.Count; t++) {
                            if (t == tableQuery.Count - 1) {
                                fieldList = tableQuery.GetString(StringTable.elf(1331063392));
                            }
                            tableQuery.Next();
                        }
                    }
                    else {
                        fieldList = tableQuery.GetString(StringTable.elf(1331063392));
                    }
                    if (rebuildColumns) {
                        SetupGridColumns(fieldList, tableKind, action);
                    }
                    rebuildColumns = false;
                    string[] fields = fieldList.Split(',');
                    // For a single user Rows becomes 1. The first placement then sees Rows != 2,
                    // takes row = 1 and grows Rows to 2, so entries start right under the header.
                    if (userId != -1) {
                        logGrid.Rows = 1;
                    }
                    for (int r = 0; r < logQuery.Count; r++) {
                        if (action == StringTable.elf(1331068306)) {
                            if (tableKind == StringTable.elf(1331058043)) {
                                detailTable = tableQuery.GetString(StringTable.elf(1331063564));
                            }
                            else {
                                detailTable = table;
                            }
                            // Detail query shape grows with the field count. Two fields read one
                            // column; three and four add one and two more; eight also adds further
                            // pieces and matches on fields[7]. In every shape the last field is
                            // the match column.
                            if (tableKind != StringTable.elf(1331058043)) {
                                if (fields.Length == 2) {
                                    detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058015) + detailTable
                                        + StringTable.elf(1331058021) + fields[1]
                                        + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                                }
                                else if (fields.Length == 3) {
                                    detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058586) + fields[1]
                                        + StringTable.elf(1331058597) + detailTable + StringTable.elf(1331058021) + fields[2]
                                        + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                                }
                                else if (fields.Length == 4) {
                                    detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058586) + fields[1]
                                        + StringTable.elf(1331058637) + fields[2] + StringTable.elf(1331058649) + detailTable
                                        + StringTable.elf(1331058021) + fields[3]
                                        + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                                }
                                else if (fields.Length == 8) {
                                    detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058586) + fields[1]
                                        + StringTable.elf(1331058637) + fields[2] + StringTable.elf(1331058657) + fields[3]
                                        + StringTable.elf(1331058189);
                                    detailSql = detailSql + fields[4] + StringTable.elf(1331058205) + fields[5] + StringTable.elf(1331058223);
                                    detailSql = detailSql + StringTable.elf(1331058239) + detailTable + StringTable.elf(1331058021) + fields[7]
                                        + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                                }
                            }
                            else {
                                // First() rewinds the table query so the detail query targets the
                                // first table. Each field after the first is then looked up
                                // through the log's second id column when that id is nonzero, and
                                // the found values are joined into values.
                                tableQuery.First();
                                detailSql = StringTable.elf(1331057993) + fields[0] + StringTable.elf(1331058015)
                                    + tableQuery.GetString(StringTable.elf(1331063564)) + StringTable.elf(1331058021)
                                    + fields[fields.Length - 1]
                                    + StringTable.elf(1331058062) + logQuery.GetInt32(StringTable.elf(1331058064));
                                detailQuery.Execute(detailSql, null);
                                for (int v = 1; v < fields.Length; v++) {
                                    if (logQuery.GetInt32(StringTable.elf(1331058048)) != 0) {
                                        valueQuery.Execute(StringTable.elf(1331057993) + fields[v] + StringTable.elf(1331058239) + detailTable
                                            + StringTable.elf(1331058021) + fields[fields.Length - 1]
                                            + StringTable.elf(1331058226) + logQuery.GetInt32(StringTable.elf(1331058048)), null);
                                        values = values + valueQuery.GetString(fields[v]) + StringTable.elf(1331063599);
                                    }
                                }
                            }
                            // A one-field list counts as found without a lookup. Otherwise the
                            // detail query is run again, and found reflects whether it returned
                            // rows.
                            if (fields.Length == 1) {
                                found = true;
                            }
                            else {
                                detailQuery.Execute(detailSql, null);
                                if (detailQuery.Count > 0) {
                                    found = true;
                                }
                                else {
                                    found = false;
                                }
                            }
                            if (found) {
                                row = logGrid.Rows;
                                // Same placement rule as in ShowAccessLog: an empty placeholder
                                // row 1 is reused, otherwise a row is added at the end.
                                if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058081)).Text == string.Empty) {
                                    row = 1;
                                }
                                else {
                                    logGrid.Rows = logGrid.Rows + 1;
                                }
                                if (fields.Length != 1) {
                                    logGrid.Cell(row, StringTable.elf(1331058081)).Text = detailQuery.GetString(StringTable.elf(1331058081));
                                }
                                // The extra cells follow the field counts used by
                                // SetupGridColumns: three fields fill one extra column, four fill
                                // two and eight fill five.
                                if (tableKind != StringTable.elf(1331058043)) {
                                    if (fields.Length == 3) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = detailQuery.GetString(StringTable.elf(1331058250));
                                    }
                                    if (fields.Length == 4) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = detailQuery.GetString(StringTable.elf(1331058250));
                                        logGrid.Cell(row, StringTable.elf(1331058264)).Text = detailQuery.GetString(StringTable.elf(1331058264));
                                    }
                                    if (fields.Length == 8) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = detailQuery.GetString(StringTable.elf(1331058250));
                                        logGrid.Cell(row, StringTable.elf(1331058264)).Text = detailQuery.GetString(StringTable.elf(1331058264));
                                        logGrid.Cell(row, StringTable.elf(1331058286)).Text = detailQuery.GetString(StringTable.elf(1331058286));
                                        logGrid.Cell(row, StringTable.elf(1331058275)).Text = detailQuery.GetString(StringTable.elf(1331058275));
                                        logGrid.Cell(row, StringTable.elf(1331058292)).Text = detailQuery.GetString(StringTable.elf(1331058292));
                                    }
                                }
                                else if (values.Split(',').Length > 3) {
                                    string[] valueList = values.Split(',');
                                    logGrid.Cell(row, StringTable.elf(1331058250)).Text = valueList[0];
                                    logGrid.Cell(row, StringTable.elf(1331058264)).Text = valueList[1];
                                    logGrid.Cell(row, StringTable.elf(1331058286)).Text = valueList[2];
                                    logGrid.Cell(row, StringTable.elf(1331058275)).Text = valueList[3];
                                }
                                logGrid.Cell(row, StringTable.elf(1331057669)).Text = logQuery.GetDateTime(StringTable.elf(1331057669)).ToString();
                                logGrid.Cell(row, StringTable.elf(1331038678)).Text = logQuery.GetString(StringTable.elf(1331038678));
                            }
                        }
                        else if (action == StringTable.elf(1331063331)) {
                            // values is reset for each log row in the delete path, so each grid
                            // row shows only its own record's values.
                            values = string.Empty;
                            if (tableKind != StringTable.elf(1331058043)) {
                                // One lookup per field, keyed by the log record id and the field
                                // name. Each value found is appended with a separator, so
                                // valueList[k] matches fields[k] only while every lookup returns a
                                // row.
                                for (int y = 0; y < fields.Length; y++) {
                                    detailTable = table;
                                    detailSql = StringTable.elf(1331058313) + detailTable + StringTable.elf(1331058355)
                                        + logQuery.GetInt32(StringTable.elf(1331058064)) + StringTable.elf(1331058395)
                                        + fields[y] + StringTable.elf(1331049907);
                                    detailQuery.Execute(detailSql, null);
                                    if (detailQuery.Count > 0) {
                                        values = values + detailQuery.GetString(StringTable.elf(1331058402)) + StringTable.elf(1331063599);
                                    }
                                }
                            }
                            else {
                                values = string.Empty;
                                // The separately tested tableKind does a single lookup through the
                                // log's second id column, and only when that id is nonzero. A zero
                                // id leaves values empty and writes no row.
                                if (logQuery.GetInt32(StringTable.elf(1331058048)) != 0) {
                                    detailTable = tableQuery.GetString(StringTable.elf(1331063564));
                                    detailSql = StringTable.elf(1331058313) + detailTable + StringTable.elf(1331058355)
                                        + logQuery.GetInt32(StringTable.elf(1331058048)) + StringTable.elf(1331058395)
                                        + fields[0] + StringTable.elf(1331049907);
                                    detailQuery.Execute(detailSql, null);
                                    if (detailQuery.Count > 0) {
                                        values = detailQuery.GetString(StringTable.elf(1331058402));
                                    }
                                }
                            }
                            string[] valueList = values.Split(',');
                            row = logGrid.Rows;
                            // Nothing is written for a log row when no value was found.
                            if (values.Length > 0) {
                                if (action == StringTable.elf(1331063331) && tableKind != StringTable.elf(1331058043)) {
                                    if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058081)).Text == string.Empty) {
                                        row = 1;
                                    }
                                    else {
                                        logGrid.Rows = logGrid.Rows + 1;
                                    }
                                    logGrid.Cell(row, StringTable.elf(1331058081)).Text = valueList[0];
                                    if (fields.Length == 3) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = valueList[1];
                                    }
                                    if (fields.Length == 4) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = valueList[1];
                                        logGrid.Cell(row, StringTable.elf(1331058264)).Text = valueList[2];
                                    }
                                    if (fields.Length == 8) {
                                        logGrid.Cell(row, StringTable.elf(1331058250)).Text = valueList[1];
                                        logGrid.Cell(row, StringTable.elf(1331058264)).Text = valueList[2];
                                        logGrid.Cell(row, StringTable.elf(1331058286)).Text = valueList[3];
                                        logGrid.Cell(row, StringTable.elf(1331058275)).Text = valueList[4];
                                        logGrid.Cell(row, StringTable.elf(1331058292)).Text = valueList[5];
                                    }
                                    logGrid.Cell(row, StringTable.elf(1331057669)).Text = logQuery.GetDateTime(StringTable.elf(1331057669)).ToString();
                                    logGrid.Cell(row, StringTable.elf(1331038678)).Text = logQuery.GetString(StringTable.elf(1331038678));
                                }
                                else if (tableKind == StringTable.elf(1331058043)) {
                                    userQuery.Execute(StringTable.elf(1331058123) + logQuery.GetString(StringTable.elf(1331045074)) + StringTable.elf(1331049907), null);
                                    if (userQuery.Count > 0) {
                                        if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058081)).Text == string.Empty) {
                                            row = 1;
                                        }
                                        else {
                                            logGrid.Rows = logGrid.Rows + 1;
                                        }
                                        logGrid.Cell(row, StringTable.elf(1331058081)).Text = valueList[0];
                                        logGrid.Cell(row, StringTable.elf(1331058101)).Text = userQuery.GetString(StringTable.elf(1331057691));
                                        logGrid.Cell(row, StringTable.elf(1331058402)).Text = logQuery.GetString(StringTable.elf(1331058402));
                                        logGrid.Cell(row, StringTable.elf(1331057669)).Text = logQuery.GetDateTime(StringTable.elf(1331057669)).ToString();
                                        logGrid.Cell(row, StringTable.elf(1331038678)).Text = logQuery.GetString(StringTable.elf(1331038678));
                                    }
                                }
                                else {
                                    if (logGrid.Rows == 2 && logGrid.Cell(logGrid.Rows - 1, StringTable.elf(1331058081)).Text == string.Empty) {
                                        row = 1;
                                    }
                                    else {
                                        logGrid.Rows = logGrid.Rows + 1;
                                    }
                                    logGrid.Cell(row, StringTable.elf(1331058081)).Text = valueList[0];
                                    logGrid.Cell(row, StringTable.elf(1331057669)).Text = logQuery.GetDateTime(StringTable.elf(1331057669)).ToString();
                                    logGrid.Cell(row, StringTable.elf(1331038678)).Text = logQuery.GetString(StringTable.elf(1331038678));
                                }
                            }
                        }
                        logQuery.Next();
                    }
                }
                else {
                    // Same handling as in ShowAccessLog, except that the all-users branch warns
                    // without calling New.
                    if (userId != -1) {
                        logGrid.New();
                        logGrid.Cell(0, 1).Text = string.Empty;
                        logGrid.Cell(0, 2).Text = string.Empty;
                        Msg.Warning(StringTable.elf(1331040681));
                        return;
                    }
                    if (userId == -1 && u == userIdList.Length - 2 && logGrid.Rows == 2 && logGrid.Cell(1, StringTable.elf(1331058081)).Text == string.Empty) {
                        ClearGridHeader();
                        Msg.Warning(StringTable.elf(1331040681));
                        return;
                    }
                }
            }
            return;
        }
        // Reached only when the menu has no table rows.
        logGrid.New();
        ClearGridHeader();
        Msg.Warning(StringTable.elf(1331040681));
    }

    /// <summary>
    /// Rebuilds logGrid's columns from one fixed column and a header row. Edit and delete on a
    /// normal table get a date column plus one caption per field, looked up by field name. All
    /// other cases get fixed columns. The action decides between two access columns and one value
    /// column.
    /// </summary>
    private void SetupGridColumns(string fieldList, string tableKind, string action) {
        string captions = string.Empty;
        SQLQuery captionQuery = new SQLQuery(false);
        string[] fields = fieldList.Split(',');
        logGrid.Columns.Clear();
        logGrid.Cols = 1;
        logGrid.Rows = 1;
        logGrid.Row(0).Height = 33;
        if ((action == StringTable.elf(1331068306) || action == StringTable.elf(1331063331)) && tableKind != StringTable.elf(1331058043)) {
            if (fields[0] != string.Empty) {
                // Captions are looked up for every field but the last, each with a trailing
                // separator. Example: a four-entry list gives three captions, which split into
                // four elements, so the four-element branch adds three caption columns. A missing
                // caption shortens the array and can select a smaller branch.
                for (int i = 0; i < fields.Length - 1; i++) {
                    captionQuery.Execute(StringTable.elf(1331058422) + fields[i] + StringTable.elf(1331049907), null);
                    if (captionQuery.Count > 0) {
                        captions = captions + captionQuery.GetString(StringTable.elf(1331057691)) + StringTable.elf(1331063599);
                    }
                }
                fields = captions.Split(',');
                // The date column comes first in both layouts, ahead of the key column that the
                // log methods check when placing rows.
                logGrid.AddColumn(StringTable.elf(1331056945), StringTable.elf(1331057669), RSGColType.Text, 130, 15, false, true);
                logGrid.AddColumn(fields[0], StringTable.elf(1331058081), RSGColType.Label, 90, 15, false, true);
                if (fields.Length == 3) {
                    logGrid.AddColumn(fields[1], StringTable.elf(1331058250), RSGColType.Label, 100, 15, false, true);
                }
                if (fields.Length == 4) {
                    logGrid.AddColumn(fields[1], StringTable.elf(1331058250), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[2], StringTable.elf(1331058264), RSGColType.Label, 100, 15, false, true);
                }
                if (fields.Length == 6) {
                    logGrid.AddColumn(fields[1], StringTable.elf(1331058250), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[2], StringTable.elf(1331058264), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[3], StringTable.elf(1331058286), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[4], StringTable.elf(1331058275), RSGColType.Label, 100, 15, false, true);
                }
                if (fields.Length == 8) {
                    logGrid.AddColumn(fields[1], StringTable.elf(1331058250), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[2], StringTable.elf(1331058264), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[3], StringTable.elf(1331058286), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[4], StringTable.elf(1331058275), RSGColType.Label, 100, 15, false, true);
                    logGrid.AddColumn(fields[5], StringTable.elf(1331058292), RSGColType.Label, 100, 15, false, true);
                }
            }
        }
        else {
            logGrid.AddColumn(StringTable.elf(1331056945), StringTable.elf(1331057669), RSGColType.Text, 130, 15, false, true);
            logGrid.AddColumn(StringTable.elf(1331056966), StringTable.elf(1331058081), RSGColType.Label, 90, 15, false, true);
            logGrid.AddColumn(StringTable.elf(1331056977), StringTable.elf(1331058101), RSGColType.Label, 100, 15, false, true);
            if (action == StringTable.elf(1331068319)) {
                logGrid.AddColumn(StringTable.elf(1331056995), StringTable.elf(1331057707), RSGColType.Label, 100, 15, false, true);
                logGrid.AddColumn(StringTable.elf(1331057011), StringTable.elf(1331057720), RSGColType.Label, 100, 15, false, true);
            }
            else {
                logGrid.AddColumn(StringTable.elf(1331057027), StringTable.elf(1331058402), RSGColType.Label, 130, 15, false, true);
            }
        }
        // Every layout ends with the name column and a zero-width id column, and is then finished
        // by InitGrid with a new AuditLogDelete.
        logGrid.AddColumn(StringTable.elf(1331057047), StringTable.elf(1331038678), RSGColType.Text, 120, 15, false, true);
        logGrid.AddColumn(StringTable.elf(1331058064), StringTable.elf(1331058064), 0, 15, false, (FlexCell.CellTypeEnum)6, (FlexCell.MaskEnum)0, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        logGrid.InitGrid(new AuditLogDelete(), string.Empty);
        // Header cells 1 to 4 wrap their text, using the taller header row set above.
        logGrid.Cell(0, 1).WrapText = true;
        logGrid.Cell(0, 2).WrapText = true;
        logGrid.Cell(0, 3).WrapText = true;
        logGrid.Cell(0, 4).WrapText = true;
    }

    private void moduleListView_SelectedIndexChanged(object sender, EventArgs e) {
        if (moduleListView.Items.Count == 0) {
            return;
        }
        if (moduleListView.SelectedItems.Count == 0) {
            return;
        }
        int moduleId = Convert.ToInt32(moduleListView.SelectedItems[0].SubItems[1].Text);
        SQLQuery moduleQuery = new SQLQuery(StringTable.elf(1331057063), false);
        // A matching module id unchecks and disables the edit option and returns. Each
        // non-matching row re-enables it, so with no match the option ends enabled, and an empty
        // result leaves its state unchanged.
        for (int i = 0; i < moduleQuery.Count; i++) {
            if (moduleId == moduleQuery.GetInt32(StringTable.elf(1331063194))) {
                editRadioButton.Checked = false;
                editRadioButton.Enabled = false;
                return;
            }
            editRadioButton.Enabled = true;
            moduleQuery.Next();
        }
    }

    private void closeButton_Click(object sender, EventArgs e) {
        Close();
    }

    private void AuditLogDeleteForm_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Escape) {
            Close();
        }
    }

    private void printButton_Click(object sender, EventArgs e) {
        // Nothing is printed when header cells 1 and 2 are both empty, or when data cells 1 and 2
        // of row 1 are both empty. These are the states that ClearGridHeader and the single-user
        // no-data path leave.
        if ((logGrid.Cell(0, 1).Text == string.Empty && logGrid.Cell(0, 2).Text == string.Empty)
            || (logGrid.Cell(1, 1).Text == string.Empty && logGrid.Cell(1, 2).Text == string.Empty)) {
            Msg.Warning(StringTable.elf(1331040681));
            return;
        }
        DataTable reportTable = new DataTable();
        string columns = string.Empty;
        string columnFormats = string.Empty;
        // Assumes a node is still selected; it is the same node showButton_Click required before
        // filling the grid.
        string menuName = menuTreeView.SelectedNode.Text;
        // userListView has two columns, so the index expression is SelectedIndices[0], the first
        // selected user. For the appended all-users item this gives that item's text.
        string userName = userListView.Items[userListView.SelectedIndices[userListView.Columns.Count - 2]].Text;
        string actionName = string.Empty;
        // Copies header cells from column 1, skipping fixed column 0. Every column but the last
        // gets a separator and one format string, the last gets another, so columns and
        // columnFormats have the same number of entries.
        for (int c = 1; c < logGrid.Columns.Count; c++) {
            if (c < logGrid.Columns.Count - 1) {
                columns = columns + logGrid.Cell(0, c).Text + StringTable.elf(1331063599);
                columnFormats += StringTable.elf(1331057126);
            }
            else {
                columns += logGrid.Cell(0, c).Text;
                columnFormats += StringTable.elf(1331057147);
            }
            // The first report column gets the type returned by Type.GetType for a fixed type
            // name. The others are added with only a name, which DataTable makes string columns.
            if (c == 1) {
                reportTable.Columns.Add(logGrid.Cell(0, c).Text, Type.GetType(StringTable.elf(1331056653)));
            }
            else {
                reportTable.Columns.Add(logGrid.Cell(0, c).Text);
            }
        }
        // Copies every data row. c moves with the DataTable's columns and stops at their count, so
        // with n columns, grid cells 1 to n fill them in order.
        for (int r = 1; r < logGrid.Rows; r++) {
            int c = 1;
            DataRow dataRow = reportTable.NewRow();
            foreach (DataColumn column in reportTable.Columns) {
                dataRow[column] = logGrid.Cell(r, c).Text;
                if (c < reportTable.Columns.Count) {
                    c++;
                }
            }
            reportTable.Rows.Add(dataRow);
        }
        // The action text printed in the header follows the radio button that is checked now,
        // which may differ from the one used when the grid was filled.
        if (editRadioButton.Checked) {
            actionName = StringTable.elf(1331056667);
        }
        else if (deleteRadioButton.Checked) {
            actionName = StringTable.elf(1331056685);
        }
        else if (accessRadioButton.Checked) {
            actionName = StringTable.elf(1331056672);
        }
        // Seven labels, paired by position with the seven values in headerValues; both arrays must
        // keep the same order and length.
        string[] headerLabels = new string[] {
            StringTable.elf(1331040629),
            StringTable.elf(1331056741),
            StringTable.elf(1331056758),
            StringTable.elf(1331056773),
            StringTable.elf(1331064827),
            StringTable.elf(1331062196),
            StringTable.elf(1331062177)
        };
        string[] headerValues = new string[] {
            UserProfile.compname,
            StringTable.elf(1331063272),
            menuName,
            userName,
            actionName,
            fromDatePicker.Value.ToString(StringTable.elf(1331050240)),
            toDatePicker.Value.ToString(StringTable.elf(1331050240))
        };
        // Hands the table, the column list, the matching format list and the header pairs to
        // ReportPrinter.
        ReportPrinter.PrintFormattedReport(reportTable, columns, string.Empty, columnFormats,
            StringTable.elf(1331056695), StringTable.elf(1331056735), headerLabels, headerValues);
    }
}
