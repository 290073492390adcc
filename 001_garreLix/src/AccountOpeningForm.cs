/*
 * Windows Forms dialog for entering opening amounts for accounts arranged under a two-level tree
 * of groups and sub-groups. On load it builds the grid columns, fills the tree with each node's
 * Tag holding its id, selects the first node and reads the user's add, edit and delete rights.
 * Selecting a node sets the shared groupId and subGroupId fields and reloads the grid with that
 * sub-group's accounts and their opening amounts for the current company and year. Save validates
 * the rows, stamps the hidden key columns with those ids, writes the account rows through the
 * grid, then creates or updates one opening record per row. Deleting a row first checks other
 * tables for references and then runs save at once.
 */
using FlexCell;
using garreLix;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class AccountOpeningForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private RSFlexGrid accountGrid = null;
    private Elegant.Ui.Button addSubGroupButton = null;
    private Elegant.Ui.Button renameSubGroupButton = null;
    private Elegant.Ui.Button deleteRowButton = null;
    private Elegant.Ui.Button deleteSubGroupButton = null;
    private Elegant.Ui.Button saveButton = null;
    private Elegant.Ui.Button addRowButton = null;
    private Elegant.Ui.Button closeButton = null;
    private TreeView groupTree = null;
    /// <summary>
    /// Set from the selected tree node by LoadAccounts, AfterLabelEdit and the add sub-group
    /// handler; zero means no sub-group is chosen, and ValidateRows then refuses to save.
    /// </summary>
    private int groupId;
    private int subGroupId;
    /// <summary>
    /// Comma-separated list built in the constructor; HasReferences splits it and queries each
    /// entry, pairing it by position with an entry in referenceCaptions.
    /// </summary>
    private string referenceTables = string.Empty;
    private string referenceCaptions = string.Empty;
    /// <summary>
    /// Form id passed to every rights lookup in LoadUserRights.
    /// </summary>
    private int formId = 71;
    /// <summary>
    /// The three rights stay 0 until LoadUserRights runs at the end of the Load handler.
    /// </summary>
    private int addRight;
    private int editRight;
    private int deleteRight;
    //Constructor
    public AccountOpeningForm()
    {
        InitializeComponent();
        // The pieces are joined into single strings here, so any comma separators inside them are
        // what HasReferences later splits on.
        referenceTables = StringTable.elf(1331053309);
        referenceTables += StringTable.elf(1331055937);
        referenceTables += StringTable.elf(1331056057);
        referenceCaptions = StringTable.elf(1331056093);
        referenceCaptions += StringTable.elf(1331055710);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region "Windows Designer"

    /// <summary>
    /// Layout for the dialog; closeButton is also the CancelButton, so Escape closes the form, and
    /// KeyPreview lets the form see keys before the focused control.
    /// </summary>
    private void InitializeComponent()
    {
        addSubGroupButton = new Elegant.Ui.Button();
        renameSubGroupButton = new Elegant.Ui.Button();
        deleteRowButton = new Elegant.Ui.Button();
        deleteSubGroupButton = new Elegant.Ui.Button();
        saveButton = new Elegant.Ui.Button();
        addRowButton = new Elegant.Ui.Button();
        closeButton = new Elegant.Ui.Button();
        groupTree = new TreeView();
        accountGrid = new RSFlexGrid();
        SuspendLayout();
        //
        addSubGroupButton.DialogResult = DialogResult.Cancel;
        addSubGroupButton.Id = StringTable.elf(1331055841);
        addSubGroupButton.Location = new Point(5, 496);
        addSubGroupButton.Name = StringTable.elf(1331056410);
        addSubGroupButton.Size = new Size(87, 29);
        addSubGroupButton.TabIndex = 2;
        addSubGroupButton.Text = StringTable.elf(1331056427);
        addSubGroupButton.Click += new EventHandler(addSubGroupButton_Click);
        //
        renameSubGroupButton.Id = StringTable.elf(1331056439);
        renameSubGroupButton.Location = new Point(98, 496);
        renameSubGroupButton.Name = StringTable.elf(1331056488);
        renameSubGroupButton.Size = new Size(82, 29);
        renameSubGroupButton.TabIndex = 3;
        renameSubGroupButton.Text = StringTable.elf(1331056504);
        renameSubGroupButton.Click += new EventHandler(renameSubGroupButton_Click);
        //
        deleteRowButton.Id = StringTable.elf(1331056519);
        deleteRowButton.Location = new Point(650, 496);
        deleteRowButton.Name = StringTable.elf(1331056568);
        deleteRowButton.Size = new Size(145, 29);
        deleteRowButton.TabIndex = 7;
        deleteRowButton.Text = StringTable.elf(1331056584);
        deleteRowButton.Click += new EventHandler(deleteRowButton_Click);
        //
        deleteSubGroupButton.Id = StringTable.elf(1331056617);
        deleteSubGroupButton.Location = new Point(186, 496);
        deleteSubGroupButton.Name = StringTable.elf(1331056130);
        deleteSubGroupButton.Size = new Size(94, 29);
        deleteSubGroupButton.TabIndex = 4;
        deleteSubGroupButton.Text = StringTable.elf(1331056147);
        deleteSubGroupButton.Click += new EventHandler(deleteSubGroupButton_Click);
        //
        saveButton.Id = StringTable.elf(1331056184);
        saveButton.Location = new Point(554, 496);
        saveButton.Name = StringTable.elf(1331056237);
        saveButton.Size = new Size(90, 29);
        saveButton.TabIndex = 6;
        saveButton.Text = StringTable.elf(1331056252);
        saveButton.Click += new EventHandler(saveButton_Click);
        //
        addRowButton.Id = StringTable.elf(1331056267);
        addRowButton.Location = new Point(440, 496);
        addRowButton.Name = StringTable.elf(1331056316);
        addRowButton.Size = new Size(108, 29);
        addRowButton.TabIndex = 5;
        addRowButton.Text = StringTable.elf(1331056332);
        addRowButton.Click += new EventHandler(addRowButton_Click);
        //
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Id = StringTable.elf(1331056341);
        closeButton.Location = new Point(800, 496);
        closeButton.Name = StringTable.elf(1331054862);
        closeButton.Size = new Size(70, 29);
        closeButton.TabIndex = 8;
        closeButton.Text = StringTable.elf(1331064961);
        closeButton.Click += new EventHandler(closeButton_Click);
        //
        groupTree.FullRowSelect = true;
        groupTree.HideSelection = false;
        groupTree.LabelEdit = true;
        groupTree.Location = new Point(5, 11);
        groupTree.Name = StringTable.elf(1331054879);
        groupTree.Size = new Size(276, 479);
        groupTree.TabIndex = 0;
        groupTree.BeforeLabelEdit += new NodeLabelEditEventHandler(groupTree_BeforeLabelEdit);
        groupTree.AfterLabelEdit += new NodeLabelEditEventHandler(groupTree_AfterLabelEdit);
        groupTree.AfterSelect += new TreeViewEventHandler(groupTree_AfterSelect);
        groupTree.KeyDown += new KeyEventHandler(groupTree_KeyDown);
        //
        accountGrid.AutoAddCheckCols = string.Empty;
        accountGrid.AutoAddRow = false;
        accountGrid.BackColorBkg = Color.WhiteSmoke;
        accountGrid.BackColorFixed = Color.GhostWhite;
        accountGrid.BackColorFixedSel = Color.GhostWhite;
        accountGrid.BackColorSel = SystemColors.Highlight;
        accountGrid.Cols = 3;
        accountGrid.EditDataSource = string.Empty;
        accountGrid.FixedCols = 1;
        accountGrid.FixedRows = 1;
        accountGrid.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        accountGrid.ForeignKey = string.Empty;
        accountGrid.KeyIndex = 0;
        accountGrid.Location = new Point(289, 10);
        accountGrid.MultiSelect = false;
        accountGrid.Name = StringTable.elf(1331038932);
        accountGrid.Rows = 3;
        accountGrid.Size = new Size(581, 479);
        accountGrid.TabIndex = 1;
        accountGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(accountGrid_KeyDown);
        //
        AutoScaleDimensions = new SizeF(6f, 14f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = closeButton;
        ClientSize = new Size(879, 533);
        Controls.Add(groupTree);
        Controls.Add(deleteSubGroupButton);
        Controls.Add(closeButton);
        Controls.Add(saveButton);
        Controls.Add(addRowButton);
        Controls.Add(deleteRowButton);
        Controls.Add(renameSubGroupButton);
        Controls.Add(addSubGroupButton);
        Controls.Add(accountGrid);
        Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.elf(1331054889);
        Text = StringTable.elf(1331054907);
        Load += new EventHandler(AccountOpeningForm_Load);
        ResumeLayout(false);
    }

    #endregion "Windows Designer"

    #region Form Events

    /// <summary>
    /// The order matters: the grid columns must exist before LoadAccounts writes cells, and the
    /// tree must be filled before a node can be selected.
    /// </summary>
    private void AccountOpeningForm_Load(object sender, EventArgs e)
    {
        BackColor = UserProfile.backcolor;
        Point point = UserProfile.AlignForm(this, false);
        Location = point;
        InitGrid();
        LoadGroupTree();
        if (groupTree.Nodes.Count > 0)
        {
            // Setting SelectedNode raises AfterSelect, which loads the first group's accounts into
            // the grid.
            groupTree.SelectedNode = groupTree.Nodes[0];
        }
        // Row 1 exists even with no accounts loaded, because the grid is created with three rows.
        accountGrid.Cell(1, 1).SetFocus();
        LoadUserRights();
    }

    /// <summary>
    /// A right of zero means no access. The add right disables the add button and the delete right
    /// both delete buttons here. The edit right is checked again at rename and save time.
    /// </summary>
    private void LoadUserRights()
    {
        int userGroupId = UserRight.GetUserGroupId(formId, StringTable.elf(1331056758));
        addRight = UserRight.GetUserGroupAccessRight(formId, StringTable.elf(1331054915), userGroupId, StringTable.elf(1331056758));
        editRight = UserRight.GetUserGroupAccessRight(formId, StringTable.elf(1331068319), userGroupId, StringTable.elf(1331056758));
        deleteRight = UserRight.GetUserGroupAccessRight(formId, StringTable.elf(1331054931), userGroupId, StringTable.elf(1331056758));
        if (addRight == 0)
        {
            addSubGroupButton.Enabled = false;
        }
        if (deleteRight == 0)
        {
            deleteRowButton.Enabled = false;
            deleteSubGroupButton.Enabled = false;
        }
    }

    /// <summary>
    /// Adds two text columns and two numeric amount columns that are shown, then four zero-width
    /// columns that carry key values filled at save time, and a zero-width numeric column holding
    /// the account id that the delete and save code reads with IntegerValue.
    /// </summary>
    private void InitGrid()
    {
        accountGrid.AddColumn(StringTable.elf(1331060269), StringTable.elf(1331049168), RSGColType.RSGTRSGString, 180, 50,
            true, false);
        accountGrid.AddColumn(StringTable.elf(1331060224), StringTable.elf(1331049491), RSGColType.RSGTRSGString, 90, 15,
            true, false);
        accountGrid.AddColumn(StringTable.elf(1331054972), StringTable.elf(1331054984), RSGColType.RSGTRSGNumeric, 90, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331055005), StringTable.elf(1331055016), RSGColType.RSGTRSGNumeric, 90, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331057191), StringTable.elf(1331057191), RSGColType.RSGTRSGNone, 0, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), RSGColType.RSGTRSGNone, 0, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331051659), StringTable.elf(1331051659), RSGColType.RSGTRSGNone, 0, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331051737), StringTable.elf(1331051737), RSGColType.RSGTRSGNone, 0, 15,
            false, false);
        accountGrid.AddColumn(StringTable.elf(1331049737), StringTable.elf(1331049737), 0, 15,
            false, CellTypeEnum.Numeric, MaskEnum.Any_Character, 2, AlignmentEnum.RightCenter,
            string.Empty, false);
        // The column keys added above are the names every later Cell(row, key) call uses.
        accountGrid.InitGrid(new Account(), string.Empty);
    }

    /// <summary>
    /// The outer query lists the company's groups and, for each, an inner query lists its
    /// sub-groups; both cursors are advanced with Next after each row, since GetString reads the
    /// current row.
    /// </summary>
    private void LoadGroupTree()
    {
        // fill the tree nodes based on table data
        SQLQuery sqlQuery2 = new SQLQuery(StringTable.elf(1331055037) + UserProfile.compid.ToString() + StringTable.elf(1331055058), false);
        if (sqlQuery2.Count > 0)
        {
            for (int index1 = 0; index1 < sqlQuery2.Count; ++index1)
            {
                System.Windows.Forms.TreeNode groupNode = groupTree.Nodes.Add(sqlQuery2.GetString(StringTable.elf(1331055098)));
                // The id is kept as a string in Tag; LoadAccounts and the edit handlers convert it
                // back with Convert.ToInt32.
                groupNode.Tag = sqlQuery2.GetString(StringTable.elf(1331051659));
                // fill the corresponding child nodes
                SQLQuery sqlQuery3 = new SQLQuery(StringTable.elf(1331054602) + UserProfile.compid.ToString() + StringTable.elf(1331054644) +
                     sqlQuery2[StringTable.elf(1331051659)].ToString(), false);
                if (sqlQuery2.Count > 0)
                {
                    for (int index2 = 0; index2 < sqlQuery3.Count; ++index2)
                    {
                        System.Windows.Forms.TreeNode subGroupNode = groupNode.Nodes.Add(sqlQuery3.GetString(StringTable.elf(1331054656)));
                        subGroupNode.Tag = sqlQuery3.GetString(StringTable.elf(1331051737));
                        sqlQuery3.Next();
                    }
                }
                sqlQuery2.Next();
            }
            // expand the nodes to show all
            if (groupTree.Nodes.Count > 0)
            {
                // Every group is expanded, so sub-groups are visible right after load.
                groupTree.ExpandAll();
            }
        }
    }

    /// <summary>
    /// A top-level group node resolves to its first sub-group, for example a group with Tag "4"
    /// whose first child has Tag "12" gives groupId 4 and subGroupId 12. A group with no children
    /// leaves both ids at 0 and the grid is neither cleared nor reloaded.
    /// </summary>
    private void LoadAccounts(System.Windows.Forms.TreeNode node)
    {
        groupId = 0;
        subGroupId = 0;
        if (node.Parent == null)
        {
            if (node.Nodes.Count > 0)
            {
                subGroupId = Convert.ToInt32(node.Nodes[0].Tag);
                groupId = Convert.ToInt32(node.Tag);
            }
        }
        else
        {
            subGroupId = Convert.ToInt32(node.Tag);
            groupId = Convert.ToInt32(node.Parent.Tag);
        }
        if (subGroupId != 0)
        {
            string sqlStr = StringTable.elf(1331054675) + subGroupId.ToString() + StringTable.elf(1331049146) + UserProfile.compid.ToString() + StringTable.elf(1331054727);
            SQLQuery sqlQuery2 = new SQLQuery(sqlStr, false);
            // The grid is cleared before refilling, so rows from the previously selected sub-group
            // do not remain.
            accountGrid.New();
            if (sqlQuery2.Count > 0)
            {
                // One extra row because row 0 is the fixed header; three accounts give four rows.
                accountGrid.Rows = sqlQuery2.Count + 1;
                for (int index = 0; index < sqlQuery2.Count; ++index)
                {
                    // Account Opening
                    AccountOpening accountOpening = new AccountOpening();
                    // Each account's opening amounts come from a separate query keyed by the
                    // account id, the company and the current year.
                    accountOpening.Open(StringTable.elf(1331049127) + sqlQuery2.GetInt32(StringTable.elf(1331049737)).ToString() + StringTable.elf(1331049146) + UserProfile.compid.ToString()
                         + StringTable.elf(1331049159) + UserProfile.yearid.ToString());
                    accountGrid.Cell(index + 1, StringTable.elf(1331049168)).Text = sqlQuery2.GetString(StringTable.elf(1331049168));
                    accountGrid.Cell(index + 1, StringTable.elf(1331049491)).Text = sqlQuery2.GetString(StringTable.elf(1331049491));
                    accountGrid.Cell(index + 1, StringTable.elf(1331054984)).Text = accountOpening.dbamt.ToString();
                    accountGrid.Cell(index + 1, StringTable.elf(1331055016)).Text = accountOpening.cramt.ToString();
                    accountGrid.Cell(index + 1, StringTable.elf(1331043289)).Text = sqlQuery2.GetString(StringTable.elf(1331043289));
                    accountGrid.Cell(index + 1, StringTable.elf(1331051659)).Text = sqlQuery2.GetString(StringTable.elf(1331051659));
                    accountGrid.Cell(index + 1, StringTable.elf(1331051737)).Text = sqlQuery2.GetString(StringTable.elf(1331051737));
                    accountGrid.Cell(index + 1, StringTable.elf(1331049737)).Text = sqlQuery2.GetString(StringTable.elf(1331049737));
                    sqlQuery2.Next();
                }
            }
        }
    }

    private void groupTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        LoadAccounts(e.Node);
    }

    /// <summary>
    /// The warning does not set CancelEdit, so the label can still be edited; AfterLabelEdit stores
    /// nothing for top-level nodes.
    /// </summary>
    private void groupTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        if (e.Node.Parent == null)
        {
            Msg.Warning(StringTable.elf(1331054765));
        }
    }

    private void groupTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        if (e.Node.Parent != null)
        {
            // The label is null when the edit ended without a change, so there is nothing to
            // store.
            if (e.Label == null)
            {
                return;
            }
            // A new sub-group still under its placeholder name takes its first name without the
            // edit right, as part of adding it.
            if (editRight == 0 && e.Node.Text != StringTable.elf(1331055405))
            {
                Msg.Warning(StringTable.elf(1331055417));
                e.CancelEdit = true;
                return;
            }
            if (e.Label.Trim() == string.Empty)
            {
                Msg.Warning(StringTable.elf(1331054795));
                e.CancelEdit = true;
                return;
            }
            // The ids are taken from the edited node, so a later save goes to the renamed
            // sub-group rather than the previously selected one.
            subGroupId = Convert.ToInt32(e.Node.Tag);
            groupId = Convert.ToInt32(e.Node.Parent.Tag);
            if (subGroupId != 0)
            {
                // update the child node name
                AccountSubGroup accountSubGroup = new AccountSubGroup();
                accountSubGroup.Open(subGroupId);
                accountSubGroup.sgroupname = e.Label;
                // The new name is written to the table right away, separately from the save
                // button.
                accountSubGroup.Update(UserProfile.userid);
            }
        }
    }

    private void addSubGroupButton_Click(object sender, EventArgs e)
    {
        // Whether a group or a sub-group is selected, the new node is always added under the
        // group, so the tree never gets a third level.
        TreeNodeCollection nodes;
        System.Windows.Forms.TreeNode newNode;
        if (groupTree.SelectedNode == null)
        {
            Msg.Warning(StringTable.elf(1331054841));
            return;
        }
        else
        {
            newNode = null;
            int parentGroupId = 0;
            if (groupTree.SelectedNode.Parent == null)
            {
                // add the child at parent node
                nodes = groupTree.SelectedNode.Nodes;
                newNode = nodes.Add(StringTable.elf(1331055405));
                parentGroupId = Convert.ToInt32(groupTree.SelectedNode.Tag);
            }
            else
            {
                // add the child at parent node
                nodes = groupTree.SelectedNode.Parent.Nodes;
                newNode = nodes.Add(StringTable.elf(1331055405));
                // newNode.Parent is the selected sub-group's parent, so this is the group id.
                parentGroupId = Convert.ToInt32(newNode.Parent.Tag);
            }
            // add the table row
            AccountSubGroup accountSubGroup = new AccountSubGroup();
            accountSubGroup.New(string.Empty);
            accountSubGroup.groupid = parentGroupId;
            accountSubGroup.sgroupname = StringTable.elf(1331055405);
            accountSubGroup.compid = UserProfile.compid;
            // The record's ID is put in the Tag so that, when the label edit started below ends,
            // AfterLabelEdit can open this record by that id and rename it.
            newNode.Tag = accountSubGroup.ID.ToString();
            // BeginEdit only starts the edit; the user finishes it later, so the Save below runs
            // first and the record already exists when AfterLabelEdit updates the name.
            newNode.BeginEdit();
            // The new sub-group becomes the current one, so rows saved next are stamped with its
            // ids.
            groupId = parentGroupId;
            subGroupId = accountSubGroup.ID;
            accountSubGroup.Save(UserProfile.userid);
        }
    }

    private void renameSubGroupButton_Click(object sender, EventArgs e)
    {
        // The edit right is checked before the node check, so a user without it gets the warning
        // even with nothing selected.
        if (editRight == 0)
        {
            Msg.Warning(StringTable.elf(1331055417));
            return;
        }
        if (groupTree.SelectedNode == null)
        {
            return;
        }
        if (groupTree.SelectedNode.Parent != null)
        {
            groupTree.SelectedNode.BeginEdit();
        }
        else
        {
            // cannot edit the name of parents
            Msg.Warning(StringTable.elf(1331054765));
        }
    }

    /// <summary>
    /// Only sub-group nodes are removed; a selected top-level group is ignored without a message.
    /// </summary>
    private void deleteSubGroupButton_Click(object sender, EventArgs e)
    {
        if (groupTree.Nodes.Count > 0)
        {
            if (groupTree.SelectedNode.Parent != null)
            {
                // if account exists -- do not delete
                Account account = new Account();
                // The sub-group is kept while any account is filed under it, looked up by the
                // node's Tag.
                if (account.Exists(StringTable.elf(1331055464) + groupTree.SelectedNode.Tag.ToString()))
                {
                    Msg.Warning(StringTable.elf(1331055480));
                    return;
                }
                else
                {
                    SQLQuery sqlQuery = new SQLQuery(true);
                    // delete the table row
                    AccountSubGroup accountSubGroup = new AccountSubGroup();
                    accountSubGroup.Delete(Convert.ToInt32(groupTree.SelectedNode.Tag), UserProfile.userid);
                    // remove the deleted node from tree
                    groupTree.Nodes.Remove(groupTree.SelectedNode);
                    // Resetting the sub-group id makes save refuse until another node is selected.
                    subGroupId = 0;
                }
            }
        }
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void addRowButton_Click(object sender, EventArgs e)
    {
        // A row added here has an id of 0, so ValidateRows checks it for duplicates and save
        // treats it as a new account.
        accountGrid.Rows += 1;
    }

    private void deleteRowButton_Click(object sender, EventArgs e)
    {
        // Rows equal to 2 means the header plus a single row; when that row has no name and no
        // code there is nothing to delete.
        if (accountGrid.Rows == 2 && accountGrid.Cell(1, StringTable.elf(1331049168)).Text == string.Empty &&
            accountGrid.Cell(1, StringTable.elf(1331049491)).Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1331040681));
            return;
        }
        // Row 0 is the fixed header row.
        if (accountGrid.ActiveCell.Row == 0)
        {
            Msg.Warning(StringTable.elf(1331053317));
            return;
        }
        // The reference check runs only for a row already stored with an id; an unsaved row is
        // removed without it.
        if (accountGrid.Cell(accountGrid.ActiveCell.Row, StringTable.elf(1331049168)).Text != string.Empty &&
            accountGrid.Cell(accountGrid.ActiveCell.Row, StringTable.elf(1331049491)).Text != string.Empty &&
            accountGrid.Cell(accountGrid.ActiveCell.Row, StringTable.elf(1331049737)).IntegerValue > 0)
        {
            if (HasReferences(accountGrid.Cell(accountGrid.ActiveCell.Row, StringTable.elf(1331049737)).IntegerValue))
            {
                return;
            }
        }
        accountGrid.DeleteRow(accountGrid.ActiveCell.Row, UserProfile.userid);
        // Save runs at once so the deletion is written, and it goes through the same validation
        // and edit-right checks as a manual save.
        saveButton_Click(sender, e);
    }

    /// <summary>
    /// Checks run in order: the grid's own validation, the row rules, then the edit right; any
    /// failure returns before anything is written.
    /// </summary>
    private void saveButton_Click(object sender, EventArgs e)
    {
        if (!accountGrid.Validata(true))
        {
            return;
        }
        if (!ValidateRows())
        {
            return;
        }
        if (editRight == 0)
        {
            Msg.Warning(StringTable.elf(1331055417));
            return;
        }
        // The hidden key columns are filled with a fixed value, the company and the current group
        // and sub-group ids, so rows added by hand belong to the selected sub-group.
        accountGrid.Fill(StringTable.elf(1331057191), StringTable.elf(1331064319), 0);
        accountGrid.Fill(StringTable.elf(1331043289), UserProfile.compid, 0);
        accountGrid.Fill(StringTable.elf(1331051659), groupId, 0);
        accountGrid.Fill(StringTable.elf(1331051737), subGroupId, 0);
        accountGrid.DeleteSaveGridRecord();
        accountGrid.Update(UserProfile.userid);
        // Account Opening
        AccountOpening accountOpening = new AccountOpening();
        string openingQuery = string.Empty;
        // Row 0 is the header, so data rows run from 1 to Rows - 1.
        for (int index = 1; index < accountGrid.Rows; ++index)
        {
            int accountId = 0;
            if (accountGrid.Cell(index, StringTable.elf(1331049737)).IntegerValue > 0)
            {
                openingQuery = StringTable.elf(1331049127) + accountGrid.Cell(index, StringTable.elf(1331049737)).IntegerValue
                     + StringTable.elf(1331049146) + UserProfile.compid.ToString() + StringTable.elf(1331049159) + UserProfile.yearid.ToString();
            }
            else
            {
                // A new row's id cell is still 0 after the grid update, so the account just
                // written is found again by its code and name within the company. If it is not
                // found, accountId stays 0.
                SQLQuery account = new SQLQuery(StringTable.elf(1331055536) +
                    SQLTable.ParseQuote(accountGrid.Cell(index, StringTable.elf(1331049491)).Text) + StringTable.elf(1331055584) + SQLTable.ParseQuote(accountGrid.Cell(index, StringTable.elf(1331049168)).Text) +
                    StringTable.elf(1331037742) + UserProfile.compid, false);
                if (account.Count > 0)
                {
                    accountId = account.GetInt32(StringTable.elf(1331049737));
                }
                openingQuery = StringTable.elf(1331049127) + accountId + StringTable.elf(1331049146) + UserProfile.compid.ToString()
                     + StringTable.elf(1331049159) + UserProfile.yearid.ToString();
            }
            // An opening record for the account and current year is loaded if it exists; otherwise
            // a blank one is started. For example, a new row whose account is found with id 57 and
            // has no opening yet gets New, its fields set, then Save.
            if (accountOpening.Exists(openingQuery))
            {
                accountOpening.Open(openingQuery);
            }
            else
            {
                accountOpening.New(string.Empty);
            }
            if (accountGrid.Cell(index, StringTable.elf(1331049737)).IntegerValue > 0)
            {
                accountOpening.accid = accountGrid.Cell(index, StringTable.elf(1331049737)).IntegerValue;
            }
            else
            {
                accountOpening.accid = accountId;
            }
            accountOpening.dbamt = accountGrid.Cell(index, StringTable.elf(1331054984)).DoubleValue;
            accountOpening.cramt = accountGrid.Cell(index, StringTable.elf(1331055016)).DoubleValue;
            accountOpening.accname = accountGrid.Cell(index, StringTable.elf(1331049168)).Text;
            accountOpening.compid = UserProfile.compid;
            accountOpening.yearid = UserProfile.yearid;
            // Exists is checked again to choose Update for an existing record or Save for a new
            // one, matching the Open or New above.
            if (accountOpening.Exists(openingQuery))
            {
                accountOpening.Update(UserProfile.userid);
            }
            else
            {
                accountOpening.Save(UserProfile.userid);
            }
        }
        // The message is shown only after every row has been processed.
        Msg.Info(StringTable.elf(1331055118));
    }

    private bool ValidateRows()
    {
        Account account = new Account();
        // No sub-group chosen means there is nowhere to file the rows.
        if (groupId == 0 || subGroupId == 0)
        {
            Msg.Warning(StringTable.elf(1331055138));
            return false;
        }
        for (int index = 1; index < accountGrid.Rows; ++index)
        {
            // Duplicate name and code checks run only for new rows, since a stored row would match
            // itself.
            if (accountGrid.Cell(index, StringTable.elf(1331049737)).IntegerValue == 0)
            {
                // Duplicate name check
                if (account.Exists(StringTable.elf(1331055223) + SQLTable.ParseQuote(accountGrid.Cell(index, StringTable.elf(1331049168)).Text)
                     + StringTable.elf(1331037742) + UserProfile.compid.ToString()))
                {
                    Msg.Warning(StringTable.elf(1331055239));
                    return false;
                }
                // Duplicate code check
                if (account.Exists(StringTable.elf(1331055305) + SQLTable.ParseQuote(accountGrid.Cell(index, StringTable.elf(1331049491)).Text)
                     + StringTable.elf(1331037742) + UserProfile.compid.ToString()))
                {
                    Msg.Warning(StringTable.elf(1331055321));
                    return false;
                }
            }
            // A row may not carry both amounts: 100 and 50 is rejected and focus moves to the
            // first amount, while 100 and 0 passes.
            if (accountGrid.Cell(index, StringTable.elf(1331054984)).DoubleValue > 0.00
                  && accountGrid.Cell(index, StringTable.elf(1331055016)).DoubleValue > 0.00)
            {
                Msg.Warning(StringTable.elf(1331060093));
                accountGrid.Cell(index, StringTable.elf(1331054984)).SetFocus();
                return false;
            }
        }
        return true;
    }

    private void groupTree_KeyDown(object sender, KeyEventArgs e)
    {
        // Tab moves from the tree straight to the grid's first data cell; suppressing the key
        // stops the default focus move.
        if (e.KeyCode == Keys.Tab)
        {
            accountGrid.Cell(1, 1).SetFocus();
            e.SuppressKeyPress = true;
        }
    }

    private void accountGrid_KeyDown(object sender, KeyEventArgs e)
    {
        // Tab leaves the grid for the close button instead of moving between cells.
        if (e.KeyCode == Keys.Tab)
        {
            closeButton.Focus();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Returns true when at least one listed table has a row for the account, and warns before
    /// returning. Captions are matched to tables by position; a single caption is used for any hit,
    /// and with no captions a generic warning is shown.
    /// </summary>
    public bool HasReferences(int accountId)
    {
        int i = 0;
        if (referenceTables == string.Empty)
        {
            return false;
        }
        string[] strArray1;
        string[] strArray2 = new string[1];
        if (referenceTables.IndexOf(',') == -1)
        {
            strArray1 = new string[1] { referenceTables };
            if (referenceCaptions != string.Empty)
            {
                strArray2 = new string[1] { referenceCaptions };
            }
        }
        else
        {
            strArray1 = referenceTables.Split(',');
            if (referenceCaptions != string.Empty)
            {
                strArray2 = referenceCaptions.Split(',');
            }
        }
        string str = string.Empty;
        // Each table is queried with the account id, and every table that returns rows counts as a
        // reference.
        for (int index = 0; index < strArray1.Length; ++index)
        {
            DataTable dataTable = SQLQuery.GetTable(StringTable.elf(1331082499) + strArray1[index] + StringTable.elf(1331082532) + accountId.ToString(), null);
            if (dataTable.Rows.Count > 0)
            {
                ++i;
                if (referenceCaptions != string.Empty)
                {
                    if (strArray2.Length == 1)
                    {
                        str = strArray2[0];
                    }
                    else if (!str.Contains(strArray2[index]))
                    {
                        str = str + strArray2[index] + StringTable.elf(1331082544);
                    }
                }
            }
        }
        if (i > 0)
        {
            if (str != string.Empty)
            {
                // The trailing separator is dropped when the last two characters equal it, leaving
                // caption1, separator, caption3 in the example.
                if (str.Substring(str.Length - 2, 2) == StringTable.elf(1331082544))
                {
                    str = str.Substring(0, str.Length - 2);
                }
                Msg.Warning(StringTable.elf(1331082571) + str + StringTable.elf(1331038292));
            }
            else
            {
                Msg.Warning(StringTable.elf(1331082626));
            }
            return true;
        }
        return false;
    }

    #endregion
}
