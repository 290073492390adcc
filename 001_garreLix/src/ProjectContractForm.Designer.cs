using System;
using garreLix;

public sealed class ProjectContractForm : garreLix.BaseForm {
    private double defaultChargeRate = 0;
    private double defaultTaxRate = 0;
    private double projectAmount = 0;
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabMain;
    private Elegant.Ui.TabPage tabList;
    private Elegant.Ui.TabPage tabDetails;
    private Elegant.Ui.TabPage tabRemarks;
    private garreLix.RSFlexGrid grdItems;
    private teldeVex.VALRARIXDateTimePicker dtpTerminated;
    private teldeVex.VALRARIXDateTimePicker dtpStartDate;
    private Elegant.Ui.Label lblContractType;
    private Elegant.Ui.Label lblTax;
    private Elegant.Ui.Label lblTerminated;
    private Elegant.Ui.Label lblStartDate;
    private teldeVex.VALRARIXComboBox cboContractType;
    private Elegant.Ui.Label lblStatus;
    private Elegant.Ui.Label lblRevGroup;
    private teldeVex.VALRARIXTextBox txtDescription;
    private teldeVex.VALRARIXTextBox txtContractNo;
    private Elegant.Ui.Label lblDescription;
    private Elegant.Ui.Label lblContractNo;
    private teldeVex.VALRARIXTextBox txtRemarks;
    private teldeVex.VALRARIXDateTimePicker dtpEndDate;
    private Elegant.Ui.Label lblEndDate;
    private teldeVex.VALRARIXTextBox txtTaxDesc;
    private teldeVex.VALRARIXLabel lblRevGroupId;
    private teldeVex.VALRARIXLabel lblTaxId;
    private Elegant.Ui.Label lblPayTerm;
    private teldeVex.VALRARIXTextBox txtPayTermDesc;
    private teldeVex.VALRARIXLabel lblPayTermId;
    private teldeVex.VALRARIXCustComboBox cboTax;
    private teldeVex.VALRARIXCustComboBox cboPayTerm;
    private garreLix.VALRARIXListView lvContracts;
    private Elegant.Ui.Button btnDeleteRow;
    private teldeVex.VALRARIXCustComboBox cboProject;
    private Elegant.Ui.Label lblProject;
    private teldeVex.VALRARIXLabel lblProjectRef;
    private teldeVex.VALRARIXLabel lblProjectId;
    private Elegant.Ui.Label lblProjectDetail;
    private teldeVex.VALRARIXTextBox txtProjectDetail;
    private teldeVex.VALRARIXTextBox txtRevGroupDesc;
    private teldeVex.VALRARIXCustComboBox cboRevGroup;
    private teldeVex.VALRARIXTextBox txtProjectName;
    private teldeVex.VALRARIXDateTimePicker dtpContractDate;
    private Elegant.Ui.Label lblContractDate;
    private Elegant.Ui.TabControl tabItems;
    private Elegant.Ui.TabPage tabItemGrid;
    private Elegant.Ui.TabPage tabItemDetail;
    private Elegant.Ui.Label lblTotalAmount;
    private teldeVex.VALRARIXTextBox txtTotalAmount;
    private teldeVex.VALRARIXTextBox txtItemDesc;
    private teldeVex.VALRARIXCustComboBox cboItemCode;
    private Elegant.Ui.Label lblItemDesc;
    private Elegant.Ui.Label lblItemCode;
    private teldeVex.VALRARIXCustComboBox cboItemUnit;
    private teldeVex.VALRARIXTextBox txtItemAmount;
    private teldeVex.VALRARIXTextBox txtItemPrice;
    private teldeVex.VALRARIXTextBox txtItemQty;
    private Elegant.Ui.Label lblItemAmount;
    private Elegant.Ui.Label lblItemPrice;
    private Elegant.Ui.Label lblItemUnit;
    private Elegant.Ui.Label lblItemQty;
    private teldeVex.VALRARIXTextBox txtItemRevGroupDesc;
    private teldeVex.VALRARIXCustComboBox cboItemRevGroup;
    private Elegant.Ui.Label lblItemRevGroupDesc;
    private Elegant.Ui.Label lblItemRevGroup;
    private teldeVex.VALRARIXCustComboBox cboItemTax;
    private teldeVex.VALRARIXTextBox txtItemTaxRate;
    private teldeVex.VALRARIXTextBox txtItemTaxAmount;
    private teldeVex.VALRARIXTextBox txtItemTaxDesc;
    private Elegant.Ui.Label lblItemTaxRate;
    private Elegant.Ui.Label lblItemTaxAmount;
    private Elegant.Ui.Label lblItemTaxDesc;
    private Elegant.Ui.Label lblItemTax;
    private teldeVex.VALRARIXDateTimePicker dtpItemStart;
    private Elegant.Ui.Label lblItemStart;
    private teldeVex.VALRARIXTextBox txtItemChargeRate;
    private Elegant.Ui.Label lblItemChargeAmount;
    private Elegant.Ui.Label lblItemChargeRate;
    private teldeVex.VALRARIXTextBox txtItemChargeAmount;
    private Elegant.Ui.Label lblItemType;
    private teldeVex.VALRARIXComboBox cboItemType;
    private teldeVex.VALRARIXTextBox txtItemExtraAmount;
    private teldeVex.VALRARIXTextBox txtItemExtraRate;
    private Elegant.Ui.Label lblItemExtraAmount;
    private Elegant.Ui.Label lblItemExtraRate;
    private teldeVex.VALRARIXTextBox txtTotalTax;
    private Elegant.Ui.Label lblTotalTax;
    private teldeVex.VALRARIXTextBox txtTotalExtra;
    private teldeVex.VALRARIXTextBox txtTotalCharge;
    private Elegant.Ui.Label lblTotalExtra;
    private Elegant.Ui.Label lblTotalCharge;
    private teldeVex.VALRARIXTextBox txtGrandTotal;
    private Elegant.Ui.Label lblGrandTotal;
    private teldeVex.VALRARIXTextBox txtSpareTotal;
    private teldeVex.VALRARIXTextBox txtStatus;

    public ProjectContractForm() {
        InitializeComponent();

        screenid = 35;
        curtab = new ProjContract();
        DeleteTables = StringTable.elf(1331163539);
        DeleteDepends = StringTable.elf(1331163599);
        DeleteTitles = StringTable.elf(1331163192);
    }

    private void ProjectContractForm_Load(object sender, System.EventArgs e) {
        lvContracts.Titles = StringTable.elf(1331163342);
        lvContracts.Columns = StringTable.elf(1331163970);
        lvContracts.Init(StringTable.elf(1331164092), StringTable.elf(1331049501) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, StringTable.elf(1331047419));
        New();
        focusctrl = txtContractNo;
        tabMain.SelectFirstTab();
        InitGridColumns();
        LoadUnits();
        tabItems.SelectFirstTab();
        InitActionMenu();
    }

    private void InitActionMenu() {
        bool allowed = false;
        if (garreLix.UserProfile.IsAdmin == 1) {
            allowed = true;
        } else {
            int groupId = garreLix.UserPermission.GetUserGroupid(this.screenid);
            if (groupId == 0) {
                allowed = false;
            } else {
                int permission = garreLix.UserPermission.GetUserGroupPermission(this.screenid, StringTable.elf(1331164105), groupId);
                if (permission == 1)
                    allowed = true;
                else
                    allowed = false;
            }
        }

        if (allowed) {
            ShowActionButton = true;
            Elegant.Ui.Button terminateButton = AddActionMenu(StringTable.elf(1331164125));
            terminateButton.Click += TerminateContract_Click;
        }
    }

    private static string EscapeSql(string value) {
        return value == null ? value : value.Replace("'", "''");
    }

    private void cboPayTerm_CustomDropDown(object sender) {
        System.Data.DataRow[] rows;
        rows = Payterm.ShowList(cboPayTerm);
        if (rows != null) {
            cboPayTerm.Text = rows[0][StringTable.elf(1331071988)].ToString();
            txtPayTermDesc.Text = rows[0][StringTable.elf(1331100829)].ToString();
            lblPayTermId.Text = rows[0][StringTable.elf(1331071962)].ToString();
            txtPayTermDesc.ResetColor();
        }
    }

    private void cboTax_CustomDropDown(object sender) {
        System.Data.DataRow[] rows;
        rows = TaxMaster.ShowList(cboTax);
        if (rows != null) {
            cboTax.Text = rows[0][StringTable.elf(1331070041)].ToString();
            txtTaxDesc.Text = rows[0][StringTable.elf(1331101122)].ToString();
            lblTaxId.Text = rows[0][StringTable.elf(1331070063)].ToString();
            defaultTaxRate = Convert.ToDouble(rows[0][StringTable.elf(1331101136)].ToString());

            if ((cboTax.Text != string.Empty) && (lblTaxId.Text != string.Empty)) {
                int row = grdItems.ActiveCell.Row;
                if (grdItems.Cell(row, StringTable.elf(1331070063)).Text == string.Empty) {
                    grdItems.Cell(row, StringTable.elf(1331070041)).Text = cboTax.Text;
                    grdItems.Cell(row, StringTable.elf(1331101122)).Text = txtTaxDesc.Text;
                    grdItems.Cell(row, StringTable.elf(1331070063)).Text = lblTaxId.Text;
                    grdItems.Cell(row, StringTable.elf(1331101136)).Text = rows[0][StringTable.elf(1331101136)].ToString();
                }
            }
        }
    }

    private void cboProject_CustomDropDown(object sender) {
        System.Data.DataRow[] rows;
        ProjContract contract = new ProjContract();
        rows = Projects.ShowList(cboProject);
        if (rows != null) {
            if (contract.Exists(StringTable.elf(1331164136) + rows[0][StringTable.elf(1331046918)].ToString())) {
                if (iMode == 1) return;
                Msg.Warning(StringTable.elf(1331127666));
                cboProject.Focus();
                return;
            }
            cboProject.Text = rows[0][StringTable.elf(1331047169)].ToString();
            txtProjectName.Text = rows[0][StringTable.elf(1331047190)].ToString();
            lblProjectId.Text = rows[0][StringTable.elf(1331046918)].ToString();
            txtProjectDetail.Text = rows[0][StringTable.elf(1331037826)].ToString();
            lblProjectRef.Text = rows[0][StringTable.elf(1331044124)].ToString();
            cboPayTerm.Text = rows[0][StringTable.elf(1331071988)].ToString();
            txtPayTermDesc.Text = rows[0][StringTable.elf(1331071927)].ToString();
            lblPayTermId.Text = rows[0][StringTable.elf(1331071962)].ToString();

            projectAmount = Convert.ToDouble(rows[0][StringTable.elf(1331046515)].ToString());

            txtProjectName.ResetColor();
            txtProjectDetail.ResetColor();

            if (cboProject.Text != string.Empty && lblProjectId.Text != string.Empty) {
                int row = grdItems.ActiveCell.Row;
                if (grdItems.Cell(row, StringTable.elf(1331046579)).Text == string.Empty) {
                    defaultChargeRate = Convert.ToDouble(rows[0][StringTable.elf(1331046579)].ToString());
                    grdItems.Cell(row, StringTable.elf(1331046579)).Text = defaultChargeRate.ToString();
                }
            }
        }
    }

    private void cboRevGroup_CustomDropDown(object sender) { // Rev. Group Search
        System.Data.DataRow[] rows;
        rows = RevGroups.ShowList(cboRevGroup);
        if (rows != null) {
            cboRevGroup.Text = rows[0][StringTable.elf(1331070051)].ToString();
            txtRevGroupDesc.Text = rows[0][StringTable.elf(1331070070)].ToString();
            lblRevGroupId.Text = rows[0][StringTable.elf(1331070085)].ToString();
            if (grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070051)).Text == string.Empty) {
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070051)).Text = rows[0][StringTable.elf(1331070051)].ToString();
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070070)).Text = rows[0][StringTable.elf(1331070070)].ToString();
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070085)).Text = rows[0][StringTable.elf(1331070085)].ToString();
            }
        }
    }

    private void cboProject_SelectByEnter() {
        System.Data.DataRow row;
        ProjContract contract = new ProjContract();
        if (cboProject.Text != string.Empty) {
            row = SQLQuery.GetRow(StringTable.elf(1331164155) + EscapeSql(cboProject.Text) + StringTable.elf(1331037742) + UserProfile.compid);
            if (row != null) {
                if (contract.Exists(StringTable.elf(1331164136) + row[StringTable.elf(1331046918)].ToString())) {
                    if (iMode == 1) return;
                    Msg.Warning(StringTable.elf(1331127666));
                    cboProject.Focus();
                    return;
                }

                cboProject.Text = row[StringTable.elf(1331047169)].ToString();
                txtProjectName.Text = row[StringTable.elf(1331047190)].ToString();
                lblProjectId.Text = row[StringTable.elf(1331046918)].ToString();
                txtProjectDetail.Text = row[StringTable.elf(1331037826)].ToString();
                lblProjectRef.Text = row[StringTable.elf(1331044124)].ToString();
                cboPayTerm.Text = row[StringTable.elf(1331071988)].ToString();
                txtPayTermDesc.Text = row[StringTable.elf(1331071927)].ToString();
                lblPayTermId.Text = row[StringTable.elf(1331071962)].ToString();
                if (row[StringTable.elf(1331046515)] != DBNull.Value) {
                    projectAmount = Convert.ToDouble(row[StringTable.elf(1331046515)].ToString());
                }
            } else {
                Msg.Warning(StringTable.elf(1331144559));
                cboProject.Text = string.Empty;
                cboProject.Focus();
            }
        }
    }

    private void cboTax_SelectByEnter() {
        System.Data.DataRow row;
        if (cboTax.Text != string.Empty) {
            row = SQLQuery.GetRow(StringTable.elf(1331163715) +
            EscapeSql(cboTax.Text) + StringTable.elf(1331037742) +
            UserProfile.compid);
            if (row != null) {
                cboTax.Text = row[StringTable.elf(1331070041)].ToString();
                txtTaxDesc.Text = row[StringTable.elf(1331101122)].ToString();
                lblTaxId.Text = row[StringTable.elf(1331070063)].ToString();
                defaultTaxRate = Convert.ToDouble(row[StringTable.elf(1331101136)].ToString());
            } else {
                Msg.Warning(StringTable.elf(1331163805));
                cboTax.Text = string.Empty;
            }
        }
    }

    private void cboPayTerm_SelectByEnter() {
        System.Data.DataRow row;
        if (cboPayTerm.Text != string.Empty) {
            row = SQLQuery.GetRow(StringTable.elf(1331163834) + EscapeSql(cboPayTerm.Text) + StringTable.elf(1331037742) + UserProfile.compid);
            if (row != null) {
                cboPayTerm.Text = row[StringTable.elf(1331071988)].ToString();
                txtPayTermDesc.Text = row[StringTable.elf(1331100829)].ToString();
                lblPayTermId.Text = row[StringTable.elf(1331071962)].ToString();
            } else {
                Msg.Warning(StringTable.elf(1331096763));
                cboPayTerm.Text = string.Empty;
            }
        }
    }

    private void cboRevGroup_SelectByEnter() {
        System.Data.DataRow row;
        if (cboRevGroup.Text != string.Empty) {
            row = SQLQuery.GetRow(StringTable.elf(1331070110) +
            EscapeSql(cboRevGroup.Text) + StringTable.elf(1331037742) + UserProfile.compid);
            if (row != null) {
                cboRevGroup.Text = row[StringTable.elf(1331070051)].ToString();
                txtRevGroupDesc.Text = row[StringTable.elf(1331070070)].ToString();
                lblRevGroupId.Text = row[StringTable.elf(1331070085)].ToString();
            } else {
                Msg.Warning(StringTable.elf(1331070172));
                cboRevGroup.Text = string.Empty;
            }
        }
    }

    private void InitGridColumns() {
        grdItems.AddColumn(StringTable.elf(1331097860), StringTable.elf(1331046509), RSGColType.Button, 70, 15, true, false);
        grdItems.AddColumn(StringTable.elf(1331075773), StringTable.elf(1331046498), RSGColType.FieldString, 160, 50, true, true);
        grdItems.AddColumn(StringTable.elf(1331059535), StringTable.elf(1331053868),
        RSGColType.Combo, 50, 50, false, false);
        grdItems.AddColumn(StringTable.elf(1331089298), StringTable.elf(1331072446),
        RSGColType.Double, 50, 10, false, false);
        grdItems.AddColumn(StringTable.elf(1331099287), StringTable.elf(1331070984),
        RSGColType.FieldFloat, 60, 80, false, false);
        grdItems.AddColumn(StringTable.elf(1331113421), StringTable.elf(1331046515), RSGColType.FieldFloat, 90, 10, true, false);
        grdItems.AddColumn(StringTable.elf(1331073174), StringTable.elf(1331070041), RSGColType.Button, 70, 50, false, false);
        grdItems.AddColumn(StringTable.elf(1331073191), StringTable.elf(1331101122), 70, 50, false,
        (FlexCell.CellTypeEnum)6, FlexCell.MaskEnum.None,
        2, (FlexCell.AlignmentEnum)12, string.Empty, true);
        grdItems.AddColumn(StringTable.elf(1331099586), StringTable.elf(1331101136), RSGColType.FieldPercent, 70, 50, false, true);
        grdItems.AddColumn(StringTable.elf(1331140070), StringTable.elf(1331040574), RSGColType.FieldFloat, 70, 50, false, true);
        grdItems.AddColumn(StringTable.elf(1331166474), StringTable.elf(1331047076), RSGColType.FieldDate, 90, 10, true, false);
        grdItems.AddColumn(StringTable.elf(1331166485), StringTable.elf(1331046579), RSGColType.FieldPercent, 80, 10, false, false);
        grdItems.AddColumn(StringTable.elf(1331166502), StringTable.elf(1331043624), RSGColType.FieldFloat, 110, 15, false, true);
        grdItems.AddColumn(StringTable.elf(1331047390), StringTable.elf(1331046630),
        RSGColType.Combo, 95, 10, false, false);
        grdItems.AddColumn(StringTable.elf(1331047330), StringTable.elf(1331046595),
        RSGColType.FieldPercent, 70, 10, false, false);
        grdItems.AddColumn(StringTable.elf(1331047346), StringTable.elf(1331046614),
        RSGColType.FieldFloat, 95, 15, false, true);
        grdItems.AddColumn(StringTable.elf(1331037340), StringTable.elf(1331037340),
        0, 15, false, (FlexCell.CellTypeEnum)6,
        FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        grdItems.AddColumn(StringTable.elf(1331070063), StringTable.elf(1331070063),
        0, 15, false, (FlexCell.CellTypeEnum)6,
        FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        grdItems.AddColumn(StringTable.elf(1331047419), StringTable.elf(1331047419),
        0, 15, false, (FlexCell.CellTypeEnum)6,
        FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        grdItems.AddColumn(StringTable.elf(1331046934), StringTable.elf(1331046934),
        0, 15, false, (FlexCell.CellTypeEnum)6,
        FlexCell.MaskEnum.None, 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
        grdItems.InitGrid(new ProjContractItem(), StringTable.elf(1331047419));
        grdItems.ComboBox(StringTable.elf(1331046630)).Items.Add(StringTable.elf(1331041483));
        grdItems.ComboBox(StringTable.elf(1331046630)).Items.Add(StringTable.elf(1331047146));
        grdItems.ComboBox(StringTable.elf(1331046630)).Items.Add(StringTable.elf(1331166543));
        grdItems.ComboBox(StringTable.elf(1331046630)).Locked = true;
    }

    private void LoadUnits() {
        QueryCache.GlobalQuery.First(); // reset record
        System.Data.DataRow[] rows = QueryCache.GlobalQuery.Select(StringTable.elf(1331053937));
        for (int i = 0; i < rows.Length; i++) {
            ObjStructUnits unit;
            unit = new ObjStructUnits();
            unit.unitid = Convert.ToInt32(rows[i][StringTable.elf(1331053976)]);
            unit.unitcode = rows[i][StringTable.elf(1331053999)].ToString();
            grdItems.ComboBox(StringTable.elf(1331053868)).Items.Add(unit);
        }
    }

    private void grdItems_ComboClick(object sender, FlexCell.Grid.ComboClickEventArgs e) {
        if (e.Index == 0) return;
        if (grdItems.ActiveCell.Col == grdItems.IndexOf(StringTable.elf(1331053868))) {
            // Combo Unit click
            if (grdItems.ComboBox(StringTable.elf(1331053868)).SelectedIndex == -1)
                return;

            ObjStructUnits unit = (ObjStructUnits)grdItems.ComboBox(StringTable.elf(1331053868)).Items[grdItems.ComboBox(StringTable.elf(1331053868)).SelectedIndex];

            int row = grdItems.ActiveCell.Row;
            grdItems.Cell(row, StringTable.elf(1331053868)).Text = unit.unitcode;
        }
    }

    private void grdItems_CellChange(object sender, FlexCell.Grid.CellChangeEventArgs e) {
        if (e.Row == 0) return;
        if (e.Col == grdItems.IndexOf(StringTable.elf(1331053868))) {// UOM
            if (grdItems.Cell(e.Row, StringTable.elf(1331053868)).Text == StringTable.elf(1331070020)) {
                grdItems.Cell(e.Row, StringTable.elf(1331046515)).Locked = false;
                grdItems.Cell(e.Row, StringTable.elf(1331072446)).Locked = true;
                grdItems.Cell(e.Row, StringTable.elf(1331070984)).Locked = true;
                grdItems.Cell(e.Row, StringTable.elf(1331072446)).Text = StringTable.elf(1331048286);
                grdItems.Cell(e.Row, StringTable.elf(1331070984)).Text = StringTable.elf(1331048286);
            } else {
                grdItems.Cell(e.Row, StringTable.elf(1331046515)).Locked = true;
                grdItems.Cell(e.Row, StringTable.elf(1331046515)).Text = StringTable.elf(1331048286);
                grdItems.Cell(e.Row, StringTable.elf(1331072446)).Locked = false;
                grdItems.Cell(e.Row, StringTable.elf(1331070984)).Locked = false;
            }
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331072446)) || e.Col == grdItems.IndexOf(StringTable.elf(1331070984))) {
            double amount = (grdItems.Cell(e.Row, StringTable.elf(1331072446)).DoubleValue *
            grdItems.Cell(e.Row, StringTable.elf(1331070984)).DoubleValue);
            grdItems.Cell(e.Row, StringTable.elf(1331046515)).Text = amount.ToString();
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331046579)) ||
            e.Col == grdItems.IndexOf(StringTable.elf(1331046515))) {
            grdItems.Cell(e.Row, StringTable.elf(1331043624)).Text =
            (grdItems.Cell(e.Row, StringTable.elf(1331046579)).DoubleValue / 100 *
            grdItems.Cell(e.Row, StringTable.elf(1331046515)).DoubleValue).ToString();
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331046595)) ||
            e.Col == grdItems.IndexOf(StringTable.elf(1331046515))) {
            grdItems.Cell(e.Row, StringTable.elf(1331046614)).Text =
            (grdItems.Cell(e.Row, StringTable.elf(1331046595)).DoubleValue / 100 *
            grdItems.Cell(e.Row, StringTable.elf(1331046515)).DoubleValue).ToString();
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331101136)) ||
            e.Col == grdItems.IndexOf(StringTable.elf(1331046515))) {
            double taxAmount;
            taxAmount = 0;
            taxAmount = (grdItems.Cell(e.Row, StringTable.elf(1331101136)).DoubleValue / 100 *
            grdItems.Cell(e.Row, StringTable.elf(1331046515)).DoubleValue);
            grdItems.Cell(e.Row, StringTable.elf(1331040574)).Text = taxAmount.ToString();
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331070041))) {
            if (grdItems.Cell(grdItems.ActiveCell.Row, StringTable.elf(1331070041)).Text == string.Empty) {
                grdItems.Cell(grdItems.ActiveCell.Row, StringTable.elf(1331101122)).Text = string.Empty;
                grdItems.Cell(grdItems.ActiveCell.Row, StringTable.elf(1331101136)).Text = StringTable.elf(1331048286);
            }
        }
        if (e.Col == grdItems.IndexOf(StringTable.elf(1331046630))) {
            if (grdItems.Cell(e.Row, StringTable.elf(1331046630)).Text == StringTable.elf(1331047146) ||
                grdItems.Cell(e.Row, StringTable.elf(1331046630)).Text == StringTable.elf(1331041483)) {
                grdItems.Cell(e.Row, StringTable.elf(1331046630)).Locked = true;
            }
        }

        UpdateTotalAmount();
        UpdateTotalTax();
        UpdateTotalCharge();
        UpdateTotalExtra();

    }

    private void grdItems_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e) {
        if (e.Row == 0) return;

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331046509))) { // Item Code
            System.Drawing.Rectangle bounds = grdItems.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point location = bounds.Location;

            System.Data.DataRow[] rows = ContractItemMaster.ShowList(grdItems, location);
            if (rows != null) {
                int itemId = Convert.ToInt32(rows[0][StringTable.elf(1331037340)].ToString());

                if (ItemExists(itemId)) return;
                grdItems.Cell(e.Row, StringTable.elf(1331046509)).Text = rows[0][StringTable.elf(1331101513)].ToString(); // itemcode
                grdItems.Cell(e.Row, StringTable.elf(1331046498)).Text = rows[0][StringTable.elf(1331101535)].ToString(); // itemdesc
                grdItems.Cell(e.Row, StringTable.elf(1331070041)).Text = rows[0][StringTable.elf(1331070041)].ToString(); // tax code
                grdItems.Cell(e.Row, StringTable.elf(1331070063)).Text = rows[0][StringTable.elf(1331070063)].ToString(); // tax id
                grdItems.Cell(e.Row, StringTable.elf(1331053868)).Text = rows[0][StringTable.elf(1331053868)].ToString(); // UOM code
                grdItems.Cell(e.Row, StringTable.elf(1331070984)).Text = rows[0][StringTable.elf(1331070984)].ToString(); // price
                grdItems.Cell(e.Row, StringTable.elf(1331046630)).Text = rows[0][StringTable.elf(1331046630)].ToString(); // type
                grdItems.Cell(e.Row, StringTable.elf(1331037340)).Text = rows[0][StringTable.elf(1331037340)].ToString(); // item id
                grdItems.Cell(e.Row, StringTable.elf(1331047076)).Text = DateTime.Today.ToShortDateString(); // start date


                SQLQuery query = new SQLQuery(false);
                query.Execute(StringTable.elf(1331166528) + rows[0][StringTable.elf(1331070063)].ToString());
                if (query.Count > 0) {
                    grdItems.Cell(e.Row, StringTable.elf(1331101122)).Text = query.GetString(StringTable.elf(1331101122));
                    grdItems.Cell(e.Row, StringTable.elf(1331101136)).Text = query.GetString(StringTable.elf(1331101136));
                }

            }
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331070051))) { // Rev. Group
            System.Drawing.Rectangle bounds = grdItems.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point location = bounds.Location;
            System.Data.DataRow[] rows = RevGroups.ShowList(grdItems, location);
            if (rows != null) {
                grdItems.Cell(e.Row, StringTable.elf(1331070051)).Text = rows[0][StringTable.elf(1331070051)].ToString();
                grdItems.Cell(e.Row, StringTable.elf(1331070070)).Text = rows[0][StringTable.elf(1331070070)].ToString();
                grdItems.Cell(e.Row, StringTable.elf(1331070085)).Text = rows[0][StringTable.elf(1331070085)].ToString();
            }
        }

        if (e.Col == grdItems.IndexOf(StringTable.elf(1331070041))) { // Tax
            System.Drawing.Rectangle bounds = grdItems.Cell(e.Row, e.Col).Bounds;
            System.Drawing.Point location = bounds.Location;

            System.Data.DataRow[] rows = TaxMaster.ShowList(grdItems, location);
            if (rows != null) {
                grdItems.Cell(e.Row, StringTable.elf(1331070041)).Text = rows[0][StringTable.elf(1331070041)].ToString();
                grdItems.Cell(e.Row, StringTable.elf(1331101122)).Text = rows[0][StringTable.elf(1331101122)].ToString();
                grdItems.Cell(e.Row, StringTable.elf(1331101136)).Text = rows[0][StringTable.elf(1331101136)].ToString();
                grdItems.Cell(e.Row, StringTable.elf(1331070063)).Text = rows[0][StringTable.elf(1331070063)].ToString();
            }
        }

    }

    private void grdItems_Click(object sender, System.EventArgs e) {
        if (cboProject.Text != string.Empty && lblProjectId.Text != string.Empty) {
            if (grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331046579)).Text == string.Empty) {
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331046579)).Text = defaultChargeRate.ToString();
            }
        }
        if (cboTax.Text != string.Empty && lblTaxId.Text != string.Empty) {
            if (grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070041)).Text == string.Empty) {
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070041)).Text = cboTax.Text;
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331101122)).Text = txtTaxDesc.Text;
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331070063)).Text = lblTaxId.Text;
                grdItems.Cell(grdItems.Rows - 1, StringTable.elf(1331101136)).Text = defaultTaxRate.ToString();
            }
        }
    }

    private void btnDeleteRow_Click(object sender, System.EventArgs e) {
        if (grdItems.ActiveCell.Row == 0) {
            Msg.Warning(StringTable.elf(1331053317));
            return;
        }
        grdItems.DeleteRow(grdItems.ActiveCell.Row, UserProfile.userid);
        UpdateTotalAmount();
        UpdateTotalTax();
        UpdateTotalCharge();
        UpdateTotalExtra();
    }

    private void UpdateTotalAmount() {
        if (grdItems.ActiveCell.Row == 0) return;
        txtTotalAmount.Text = grdItems.GetTotal(StringTable.elf(1331046515)).ToString();
        UpdateGrandTotal();
    }

    private void grdItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Tab) {
            txtContractNo.Focus();
            e.SuppressKeyPress = true;
        }
    }

    public bool AfterValidata() {
        if (dtpEndDate.Value <= dtpStartDate.Value) {
            Msg.Warning(StringTable.elf(1331166603));
            return false;
        }

        if (!grdItems.Validata(true)) return false;

        for (int row = 1; row < grdItems.Rows; row++) {
            if (grdItems.Cell(row, StringTable.elf(1331037340)).IntegerValue > 0) {
                if (grdItems.Cell(row, StringTable.elf(1331046579)).DoubleValue > 30) {
                    Msg.Warning(StringTable.elf(1331166668));
                    grdItems.Cell(row, StringTable.elf(1331046579)).SetFocus();
                    return false;
                }
                DateTime itemStart;
                itemStart = new DateTime();
                DateTime.TryParse(grdItems.Cell(row, StringTable.elf(1331047076)).Text, out itemStart);
                if (itemStart.Date < dtpStartDate.Value.Date) {
                    Msg.Warning(StringTable.elf(1331166708));
                    grdItems.Cell(row, StringTable.elf(1331047076)).SetFocus();
                    return false;
                }
            }
        }

        if (txtTotalAmount.DoubleValue > projectAmount) {
            Msg.Warning(StringTable.elf(1331166273));
            return false;
        }

        if (iMode == 0) {
            string no = string.Empty;
            if (Document.IsAuto(StringTable.elf(1331166367))) {
                int sequence = 0;
                no = Document.NewID(StringTable.elf(1331166367), ref sequence, string.Empty, true);
                curtab.SetValue(StringTable.elf(1331063847), sequence);
                if (txtContractNo.Text != no) {
                    txtContractNo.Text = no;
                }
            }
        }
        return true;
    }

    public void AfterSave() {
        grdItems.Fill(StringTable.elf(1331047419), curtab.ID, 0);
        grdItems.Update(UserProfile.userid);
    }

    public void AfterEdit() {
        System.Data.DataRow selRow = lvContracts.GetSelRow();
        if (selRow[StringTable.elf(1331047114)].ToString() == StringTable.elf(1331074618)) {
            dtpEndDate.Enabled = false;
        } else {
            dtpEndDate.Enabled = true;
        }

        grdItems.Edit(curtab.ID, string.Empty, string.Empty, true);
        grdItems.Cell(1, 1).SetFocus();
        tabItems.SelectFirstTab();
        System.Data.DataRow project = SQLQuery.GetRow(StringTable.elf(1331040688) + lblProjectId.IntegerValue.ToString());
        if (project != null) {
            if (project[StringTable.elf(1331046515)] != DBNull.Value) {
                projectAmount = Convert.ToDouble(project[StringTable.elf(1331046515)].ToString());
            }
        }
    }

    public void AfterNew() {
        grdItems.New();
        txtStatus.Text = StringTable.elf(1331074593);
        cboContractType.SelectedIndex = 0;
        dtpEndDate.Enabled = true;
        if (Document.IsAuto(StringTable.elf(1331166367))) {
            int sequence = 0;
            txtContractNo.Text = Document.NewID(StringTable.elf(1331166367), ref sequence, string.Empty, true);
            curtab.SetValue(StringTable.elf(1331063847), sequence);
            txtContractNo.ReadOnly = true;
        } else {
            txtContractNo.ReadOnly = false;
            curtab.SetValue(StringTable.elf(1331063847), 0);
        }
        tabItems.SelectFirstTab();
        grdItems.Cell(1, 1).SetFocus();
    }

    public void Print() {
        int id = lvContracts.GetSelItemId();
        if (id <= 0) {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        System.Data.DataTable table = new System.Data.DataTable();
        string sql = StringTable.elf(1331166372) + id;
        table = SQLQuery.GetTable(sql, null);

        ReportExporter.PreviewReportFile(table, StringTable.elf(1331040579), StringTable.elf(1331166441), new string[] {
            StringTable.elf(1331040629)
        }, new string[] {
            UserProfile.compname
        }, StringTable.elf(1331166367));
    }

    private void tabItems_SelectedTabPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e) {
        int row = grdItems.ActiveCell.Row;
        if (row == 0) return;
        if (tabItems.SelectedTabPage == tabItemDetail) {
            cboItemCode.Text = grdItems.Cell(row, StringTable.elf(1331046509)).Text;
            txtItemDesc.Text = grdItems.Cell(row, StringTable.elf(1331046498)).Text;
            cboItemUnit.Text = grdItems.Cell(row, StringTable.elf(1331053868)).Text;
            if (cboItemUnit.Text == StringTable.elf(1331070020)) {
                txtItemQty.Text = grdItems.Cell(row, StringTable.elf(1331072446)).Text;
                txtItemPrice.Text = grdItems.Cell(row, StringTable.elf(1331070984)).Text;
                txtItemPrice.ReadOnly = true;
                txtItemQty.ReadOnly = true;
                txtItemAmount.ReadOnly = false;
            } else {
                txtItemQty.Text = grdItems.Cell(row, StringTable.elf(1331072446)).Text;
                txtItemPrice.Text = grdItems.Cell(row, StringTable.elf(1331070984)).Text;
                txtItemPrice.ReadOnly = false;
                txtItemQty.ReadOnly = false;
                txtItemAmount.ReadOnly = true;
            }
            txtItemAmount.Text = grdItems.Cell(row, StringTable.elf(1331046515)).Text;
            cboItemTax.Text = grdItems.Cell(row, StringTable.elf(1331070041)).Text;
            txtItemTaxDesc.Text = grdItems.Cell(row, StringTable.elf(1331101122)).Text;
            txtItemTaxRate.Text = grdItems.Cell(row, StringTable.elf(1331101136)).Text;
            txtItemTaxAmount.Text = grdItems.Cell(row, StringTable.elf(1331040574)).Text;
            if (grdItems.Cell(row, StringTable.elf(1331047076)).Text != string.Empty) {
                DateTime itemStart;
                DateTime.TryParse(grdItems.Cell(row, StringTable.elf(1331047076)).Text, out itemStart);
                dtpItemStart.Text = itemStart.Date.ToString();
            } else {
                dtpItemStart.Value = DateTime.Today;
            }
            txtItemChargeRate.Text = grdItems.Cell(row, StringTable.elf(1331046579)).Text;
            txtItemChargeAmount.Text = grdItems.Cell(row, StringTable.elf(1331043624)).Text;
            cboItemType.Text = grdItems.Cell(row, StringTable.elf(1331046630)).Text;
            txtItemExtraRate.Text = grdItems.Cell(row, StringTable.elf(1331046595)).Text;
            txtItemExtraAmount.Text = grdItems.Cell(row, StringTable.elf(1331046614)).Text;
        }
    }

    private void ApplyUnitMode() {
        if (cboItemUnit.Text == StringTable.elf(1331070020)) {
            txtItemQty.ReadOnly = true;
            txtItemPrice.ReadOnly = true;
            txtItemQty.Text = StringTable.elf(1331048286);
            txtItemPrice.Text = StringTable.elf(1331048286);
            txtItemAmount.ReadOnly = false;
        } else {
            txtItemQty.ReadOnly = false;
            txtItemPrice.ReadOnly = false;
            txtItemAmount.ReadOnly = true;
        }
    }


    private void cboItemCode_CustomDropDown(object sender) { // ITEMCODE Search
        System.Data.DataRow[] rows;
        rows = ContractItemMaster.ShowList(cboItemCode);
        if (rows != null) {
            int row = grdItems.ActiveCell.Row;
            int itemId = Convert.ToInt32(rows[0][StringTable.elf(1331037340)].ToString());

            if (cboItemCode.Text != string.Empty) {
                if (grdItems.Cell(row, StringTable.elf(1331037340)).Text == itemId.ToString())
                    return;
            }

            if (ItemExists(itemId)) return; // check item exists or not.


            cboItemCode.Text = rows[0][StringTable.elf(1331101513)].ToString();
            txtItemDesc.Text = rows[0][StringTable.elf(1331101535)].ToString();
            cboItemUnit.Text = rows[0][StringTable.elf(1331053868)].ToString();
            txtItemPrice.Text = rows[0][StringTable.elf(1331070984)].ToString();
            cboItemTax.Text = rows[0][StringTable.elf(1331070041)].ToString();
            ApplyUnitMode();

            grdItems.Cell(row, StringTable.elf(1331070063)).Text = rows[0][StringTable.elf(1331070063)].ToString();
            cboItemType.Text = rows[0][StringTable.elf(1331046630)].ToString();

            grdItems.Cell(row, StringTable.elf(1331037340)).Text = rows[0][StringTable.elf(1331037340)].ToString();
            SQLQuery query = new SQLQuery(false);
            query.Execute(StringTable.elf(1331166528) + rows[0][StringTable.elf(1331070063)].ToString());
            txtItemTaxDesc.Text = query.GetString(StringTable.elf(1331101122));
            txtItemTaxRate.Text = query.GetString(StringTable.elf(1331101136));
            grdItems.SetActiveVal(StringTable.elf(1331046509), cboItemCode.Text);
            grdItems.SetActiveVal(StringTable.elf(1331053868), cboItemUnit.Text);
            grdItems.SetActiveVal(StringTable.elf(1331070041), cboItemTax.Text);
            grdItems.SetActiveVal(StringTable.elf(1331047076), dtpItemStart.Text);
        }

    }

    private void cboItemUnit_CustomDropDown(object sender) { // UNIT
        System.Data.DataRow[] rows;
        rows = Units.ShowList(cboItemUnit, null, StringTable.elf(1331131458));
        if (rows != null) {
            cboItemUnit.Text = rows[0][StringTable.elf(1331053999)].ToString();
            txtItemQty.Text = rows[0][StringTable.elf(1331072446)].ToString();
            ApplyUnitMode();
            grdItems.SetActiveVal(StringTable.elf(1331053868), cboItemUnit.Text);

        }
    }

    private void cboItemRevGroup_CustomDropDown(object sender) {
        // Rev Group
        System.Data.DataRow[] rows;
        rows = RevGroups.ShowList(cboItemRevGroup);
    }

    private void cboItemTax_CustomDropDown(object sender) { // Revenue Tax
        System.Data.DataRow[] rows;
        rows = TaxMaster.ShowList(cboItemTax);
        if (rows != null) {
            cboItemTax.Text = rows[0][StringTable.elf(1331070041)].ToString();
            txtItemTaxDesc.Text = rows[0][StringTable.elf(1331101122)].ToString();
            txtItemTaxRate.Text = rows[0][StringTable.elf(1331101136)].ToString();
            grdItems.Cell(grdItems.ActiveCell.Row, StringTable.elf(1331070063)).Text = rows[0][StringTable.elf(1331070063)].ToString();
            grdItems.SetActiveVal(StringTable.elf(1331070041), cboItemTax.Text);
        }
    }

    private void txtItemDesc_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331046498), txtItemDesc.Text);
    }

    private void txtItemQty_TextChanged(object sender, System.EventArgs e) { // textbox from Qty
        grdItems.SetActiveVal(StringTable.elf(1331072446), txtItemQty.DoubleValue.ToString());
        txtItemAmount.Text = CalcItemAmount().ToString();
    }

    private void txtItemPrice_TextChanged(object sender, System.EventArgs e) { // textbox from price
        grdItems.SetActiveVal(StringTable.elf(1331070984), txtItemPrice.DoubleValue.ToString());
        txtItemAmount.Text = CalcItemAmount().ToString();
    }

    private void txtItemRevGroupDesc_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331070070), txtItemRevGroupDesc.Text);
    }

    private void txtItemTaxDesc_TextChanged(object sender, System.EventArgs e) { // Rev. Tax
        grdItems.SetActiveVal(StringTable.elf(1331101122), txtItemTaxDesc.Text);
    }

    private void txtItemTaxRate_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331101136), txtItemTaxRate.DoubleValue.ToString());
        txtItemTaxAmount.Text = (txtItemTaxRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
    }

    private void dtpItemStart_ValueChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331047076), dtpItemStart.Value.ToString());
    }

    private void txtItemChargeRate_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331046579), txtItemChargeRate.DoubleValue.ToString());
        txtItemChargeAmount.Text = (txtItemChargeRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
    }

    private void txtItemChargeAmount_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331043624), txtItemChargeAmount.DoubleValue.ToString());
    }

    private void txtItemExtraRate_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331046595), txtItemExtraRate.DoubleValue.ToString());
        txtItemExtraAmount.Text = (txtItemExtraRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
    }

    private void txtItemAmount_TextChanged(object sender, System.EventArgs e) {
        txtItemTaxAmount.Text = (txtItemTaxRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
        txtItemChargeAmount.Text = (txtItemChargeRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
        txtItemExtraAmount.Text = (txtItemExtraRate.DoubleValue / 100 * txtItemAmount.DoubleValue).ToString();
        grdItems.SetActiveVal(StringTable.elf(1331046515), txtItemAmount.DoubleValue.ToString());
    }

    private void txtItemExtraAmount_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331046614), txtItemExtraAmount.DoubleValue.ToString());
    }

    private void txtItemTaxAmount_TextChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331040574), txtItemTaxAmount.DoubleValue.ToString());
    }

    private void cboItemType_SelectedValueChanged(object sender, System.EventArgs e) {
        grdItems.SetActiveVal(StringTable.elf(1331046630), cboItemType.Text);
    }

    private bool ItemExists(int itemId) {
        if (grdItems.Exists(grdItems.IndexOf(StringTable.elf(1331037340)).ToString(), itemId.ToString(), 0)) {
            Msg.Warning(StringTable.elf(1331166451));
            return true;
        }
        return false;
    }

    private double CalcItemAmount() {
        double amount = 0;
        amount = txtItemPrice.DoubleValue * txtItemQty.DoubleValue;
        return amount;
    }

    private void UpdateTotalTax() {
        if (grdItems.ActiveCell.Row == 0) return;
        txtTotalTax.Text = grdItems.GetTotal(StringTable.elf(1331040574)).ToString();
        UpdateGrandTotal();
    }

    private void UpdateTotalCharge() {
        if (grdItems.ActiveCell.Row == 0) return;
        txtTotalCharge.Text = grdItems.GetTotal(StringTable.elf(1331043624)).ToString();
    }

    private void UpdateTotalExtra() {
        if (grdItems.ActiveCell.Row == 0) return;
        txtTotalExtra.Text = grdItems.GetTotal(StringTable.elf(1331046614)).ToString();
    }

    private void UpdateGrandTotal() {
        double total = 0;
        total = txtTotalAmount.DoubleValue + txtTotalTax.DoubleValue;
        txtGrandTotal.Text = total.ToString();
    }


    private void TerminateContract_Click(object sender, System.EventArgs e) {
        int id = lvContracts.GetSelItemId();
        System.Data.DataRow selRow = lvContracts.GetSelRow();
        if (id < 0) {
            Msg.Warning(StringTable.elf(1331064029));
            return;
        }
        string status = lvContracts.GetRowValue(StringTable.elf(1331047114)).ToString();
        if (status == StringTable.elf(1331074618)) {
            return;
        }
        if (System.Windows.Forms.MessageBox.Show(StringTable.elf(1331167039),
            StringTable.elf(1331052379),
            System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question) ==
            System.Windows.Forms.DialogResult.Yes) {
            if (Convert.ToDateTime(selRow[StringTable.elf(1331047092)].ToString()) > DateTime.Today) {
                Msg.Warning(StringTable.elf(1331167084));
                return;
            }
            SQLQuery query = new SQLQuery(true);
            query.ExecuteNonQuery(StringTable.elf(1331167139) +
            DateTime.Today + StringTable.elf(1331167201) + id);
            lvContracts.UpdateList();
            lvContracts.Refresh();
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.tabMain = new Elegant.Ui.TabControl();
        this.tabDetails = new Elegant.Ui.TabPage();
        this.txtSpareTotal = new teldeVex.VALRARIXTextBox();
        this.txtTotalExtra = new teldeVex.VALRARIXTextBox();
        this.txtTotalCharge = new teldeVex.VALRARIXTextBox();
        this.txtGrandTotal = new teldeVex.VALRARIXTextBox();
        this.txtTotalTax = new teldeVex.VALRARIXTextBox();
        this.lblTotalExtra = new Elegant.Ui.Label();
        this.lblTotalCharge = new Elegant.Ui.Label();
        this.lblGrandTotal = new Elegant.Ui.Label();
        this.lblTotalTax = new Elegant.Ui.Label();
        this.txtTotalAmount = new teldeVex.VALRARIXTextBox();
        this.lblTotalAmount = new Elegant.Ui.Label();
        this.tabItems = new Elegant.Ui.TabControl();
        this.tabItemDetail = new Elegant.Ui.TabPage();
        this.txtItemExtraAmount = new teldeVex.VALRARIXTextBox();
        this.txtItemExtraRate = new teldeVex.VALRARIXTextBox();
        this.cboItemType = new teldeVex.VALRARIXComboBox();
        this.lblItemExtraAmount = new Elegant.Ui.Label();
        this.lblItemExtraRate = new Elegant.Ui.Label();
        this.lblItemType = new Elegant.Ui.Label();
        this.dtpItemStart = new teldeVex.VALRARIXDateTimePicker();
        this.lblItemStart = new Elegant.Ui.Label();
        this.cboItemTax = new teldeVex.VALRARIXCustComboBox();
        this.txtItemTaxRate = new teldeVex.VALRARIXTextBox();
        this.txtItemChargeAmount = new teldeVex.VALRARIXTextBox();
        this.txtItemChargeRate = new teldeVex.VALRARIXTextBox();
        this.txtItemTaxAmount = new teldeVex.VALRARIXTextBox();
        this.txtItemTaxDesc = new teldeVex.VALRARIXTextBox();
        this.lblItemTaxRate = new Elegant.Ui.Label();
        this.lblItemChargeAmount = new Elegant.Ui.Label();
        this.lblItemChargeRate = new Elegant.Ui.Label();
        this.lblItemTaxAmount = new Elegant.Ui.Label();
        this.lblItemTaxDesc = new Elegant.Ui.Label();
        this.lblItemTax = new Elegant.Ui.Label();
        this.cboItemUnit = new teldeVex.VALRARIXCustComboBox();
        this.txtItemAmount = new teldeVex.VALRARIXTextBox();
        this.txtItemPrice = new teldeVex.VALRARIXTextBox();
        this.txtItemQty = new teldeVex.VALRARIXTextBox();
        this.lblItemAmount = new Elegant.Ui.Label();
        this.lblItemPrice = new Elegant.Ui.Label();
        this.lblItemUnit = new Elegant.Ui.Label();
        this.lblItemQty = new Elegant.Ui.Label();
        this.txtItemRevGroupDesc = new teldeVex.VALRARIXTextBox();
        this.txtItemDesc = new teldeVex.VALRARIXTextBox();
        this.cboItemRevGroup = new teldeVex.VALRARIXCustComboBox();
        this.cboItemCode = new teldeVex.VALRARIXCustComboBox();
        this.lblItemRevGroupDesc = new Elegant.Ui.Label();
        this.lblItemDesc = new Elegant.Ui.Label();
        this.lblItemRevGroup = new Elegant.Ui.Label();
        this.lblItemCode = new Elegant.Ui.Label();
        this.tabItemGrid = new Elegant.Ui.TabPage();
        this.grdItems = new garreLix.RSFlexGrid();
        this.btnDeleteRow = new Elegant.Ui.Button();
        this.dtpContractDate = new teldeVex.VALRARIXDateTimePicker();
        this.txtProjectName = new teldeVex.VALRARIXTextBox();
        this.cboRevGroup = new teldeVex.VALRARIXCustComboBox();
        this.cboTax = new teldeVex.VALRARIXCustComboBox();
        this.cboProject = new teldeVex.VALRARIXCustComboBox();
        this.cboPayTerm = new teldeVex.VALRARIXCustComboBox();
        this.lblProjectRef = new teldeVex.VALRARIXLabel();
        this.lblProjectId = new teldeVex.VALRARIXLabel();
        this.lblPayTermId = new teldeVex.VALRARIXLabel();
        this.txtProjectDetail = new teldeVex.VALRARIXTextBox();
        this.txtPayTermDesc = new teldeVex.VALRARIXTextBox();
        this.lblProjectDetail = new Elegant.Ui.Label();
        this.lblProject = new Elegant.Ui.Label();
        this.lblPayTerm = new Elegant.Ui.Label();
        this.lblTaxId = new teldeVex.VALRARIXLabel();
        this.lblRevGroupId = new teldeVex.VALRARIXLabel();
        this.txtRevGroupDesc = new teldeVex.VALRARIXTextBox();
        this.txtTaxDesc = new teldeVex.VALRARIXTextBox();
        this.dtpTerminated = new teldeVex.VALRARIXDateTimePicker();
        this.dtpEndDate = new teldeVex.VALRARIXDateTimePicker();
        this.dtpStartDate = new teldeVex.VALRARIXDateTimePicker();
        this.lblContractType = new Elegant.Ui.Label();
        this.lblTax = new Elegant.Ui.Label();
        this.lblTerminated = new Elegant.Ui.Label();
        this.lblEndDate = new Elegant.Ui.Label();
        this.lblStartDate = new Elegant.Ui.Label();
        this.cboContractType = new teldeVex.VALRARIXComboBox();
        this.lblContractDate = new Elegant.Ui.Label();
        this.lblStatus = new Elegant.Ui.Label();
        this.lblRevGroup = new Elegant.Ui.Label();
        this.txtStatus = new teldeVex.VALRARIXTextBox();
        this.txtDescription = new teldeVex.VALRARIXTextBox();
        this.txtContractNo = new teldeVex.VALRARIXTextBox();
        this.lblDescription = new Elegant.Ui.Label();
        this.lblContractNo = new Elegant.Ui.Label();
        this.tabList = new Elegant.Ui.TabPage();
        this.lvContracts = new garreLix.VALRARIXListView();
        this.tabRemarks = new Elegant.Ui.TabPage();
        this.txtRemarks = new teldeVex.VALRARIXTextBox();
        this.tabDetails.SuspendLayout();
        this.tabItemDetail.SuspendLayout();
        this.tabItemGrid.SuspendLayout();
        this.tabList.SuspendLayout();
        this.tabRemarks.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBar
        // 
        this.pnlBar.Size = new System.Drawing.Size(895, 33);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(8, 41);
        this.tabMain.Name = StringTable.elf(1331062357);
        this.tabMain.SelectedTabPage = this.tabDetails;
        this.tabMain.Size = new System.Drawing.Size(881, 524);
        this.tabMain.TabIndex = 16;
        this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabList,
        this.tabDetails,
        this.tabRemarks});
        // 
        // tabDetails
        // 
        this.tabDetails.ActiveControl = null;
        this.tabDetails.Controls.Add(this.txtSpareTotal);
        this.tabDetails.Controls.Add(this.txtTotalExtra);
        this.tabDetails.Controls.Add(this.txtTotalCharge);
        this.tabDetails.Controls.Add(this.txtGrandTotal);
        this.tabDetails.Controls.Add(this.txtTotalTax);
        this.tabDetails.Controls.Add(this.lblTotalExtra);
        this.tabDetails.Controls.Add(this.lblTotalCharge);
        this.tabDetails.Controls.Add(this.lblGrandTotal);
        this.tabDetails.Controls.Add(this.lblTotalTax);
        this.tabDetails.Controls.Add(this.txtTotalAmount);
        this.tabDetails.Controls.Add(this.lblTotalAmount);
        this.tabDetails.Controls.Add(this.tabItems);
        this.tabDetails.Controls.Add(this.dtpContractDate);
        this.tabDetails.Controls.Add(this.txtProjectName);
        this.tabDetails.Controls.Add(this.cboRevGroup);
        this.tabDetails.Controls.Add(this.cboTax);
        this.tabDetails.Controls.Add(this.cboProject);
        this.tabDetails.Controls.Add(this.cboPayTerm);
        this.tabDetails.Controls.Add(this.lblProjectRef);
        this.tabDetails.Controls.Add(this.lblProjectId);
        this.tabDetails.Controls.Add(this.lblPayTermId);
        this.tabDetails.Controls.Add(this.txtProjectDetail);
        this.tabDetails.Controls.Add(this.txtPayTermDesc);
        this.tabDetails.Controls.Add(this.lblProjectDetail);
        this.tabDetails.Controls.Add(this.lblProject);
        this.tabDetails.Controls.Add(this.lblPayTerm);
        this.tabDetails.Controls.Add(this.lblTaxId);
        this.tabDetails.Controls.Add(this.lblRevGroupId);
        this.tabDetails.Controls.Add(this.txtRevGroupDesc);
        this.tabDetails.Controls.Add(this.txtTaxDesc);
        this.tabDetails.Controls.Add(this.dtpTerminated);
        this.tabDetails.Controls.Add(this.dtpEndDate);
        this.tabDetails.Controls.Add(this.dtpStartDate);
        this.tabDetails.Controls.Add(this.lblContractType);
        this.tabDetails.Controls.Add(this.lblTax);
        this.tabDetails.Controls.Add(this.lblTerminated);
        this.tabDetails.Controls.Add(this.lblEndDate);
        this.tabDetails.Controls.Add(this.lblStartDate);
        this.tabDetails.Controls.Add(this.cboContractType);
        this.tabDetails.Controls.Add(this.lblContractDate);
        this.tabDetails.Controls.Add(this.lblStatus);
        this.tabDetails.Controls.Add(this.lblRevGroup);
        this.tabDetails.Controls.Add(this.txtStatus);
        this.tabDetails.Controls.Add(this.txtDescription);
        this.tabDetails.Controls.Add(this.txtContractNo);
        this.tabDetails.Controls.Add(this.lblDescription);
        this.tabDetails.Controls.Add(this.lblContractNo);
        this.tabDetails.ForeColor = System.Drawing.SystemColors.ControlText;
        this.tabDetails.KeyTip = null;
        this.tabDetails.Name = StringTable.elf(1331062376);
        this.tabDetails.Size = new System.Drawing.Size(879, 502);
        this.tabDetails.TabIndex = 1;
        this.tabDetails.Text = StringTable.elf(1331095589);
        // 
        // txtSpareTotal
        // 
        this.txtSpareTotal.BackColor = System.Drawing.Color.White;
        this.txtSpareTotal.DataType = teldeVex.FieldDataType.Double;
        this.txtSpareTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtSpareTotal.FormatString = string.Empty;
        this.txtSpareTotal.Label = StringTable.elf(1331145280);
        this.txtSpareTotal.Location = new System.Drawing.Point(1206, 583);
        this.txtSpareTotal.Mandatory = false;
        this.txtSpareTotal.Name = StringTable.elf(1331166727);
        this.txtSpareTotal.ReadOnly = true;
        this.txtSpareTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtSpareTotal.Size = new System.Drawing.Size(72, 21);
        this.txtSpareTotal.TabIndex = 21;
        // 
        // txtTotalExtra
        // 
        this.txtTotalExtra.BackColor = System.Drawing.Color.White;
        this.txtTotalExtra.DataType = teldeVex.FieldDataType.Double;
        this.txtTotalExtra.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtTotalExtra.FormatString = string.Empty;
        this.txtTotalExtra.Label = StringTable.elf(1331145280);
        this.txtTotalExtra.Location = new System.Drawing.Point(773, 450);
        this.txtTotalExtra.Mandatory = false;
        this.txtTotalExtra.Name = StringTable.elf(1331166737);
        this.txtTotalExtra.ReadOnly = true;
        this.txtTotalExtra.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTotalExtra.Size = new System.Drawing.Size(100, 21);
        this.txtTotalExtra.TabIndex = 19;
        this.txtTotalExtra.TabStop = false;
        // 
        // txtTotalCharge
        // 
        this.txtTotalCharge.BackColor = System.Drawing.Color.White;
        this.txtTotalCharge.DataType = teldeVex.FieldDataType.Double;
        this.txtTotalCharge.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtTotalCharge.FormatString = string.Empty;
        this.txtTotalCharge.Label = StringTable.elf(1331145280);
        this.txtTotalCharge.Location = new System.Drawing.Point(773, 476);
        this.txtTotalCharge.Mandatory = false;
        this.txtTotalCharge.Name = StringTable.elf(1331166780);
        this.txtTotalCharge.ReadOnly = true;
        this.txtTotalCharge.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTotalCharge.Size = new System.Drawing.Size(100, 21);
        this.txtTotalCharge.TabIndex = 20;
        this.txtTotalCharge.TabStop = false;
        // 
        // txtGrandTotal
        // 
        this.txtGrandTotal.BackColor = System.Drawing.Color.White;
        this.txtGrandTotal.DataType = teldeVex.FieldDataType.Double;
        this.txtGrandTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtGrandTotal.FormatString = string.Empty;
        this.txtGrandTotal.Label = StringTable.elf(1331145280);
        this.txtGrandTotal.Location = new System.Drawing.Point(773, 424);
        this.txtGrandTotal.Mandatory = false;
        this.txtGrandTotal.Name = StringTable.elf(1331145264);
        this.txtGrandTotal.ReadOnly = true;
        this.txtGrandTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtGrandTotal.Size = new System.Drawing.Size(100, 21);
        this.txtGrandTotal.TabIndex = 18;
        this.txtGrandTotal.TabStop = false;
        // 
        // txtTotalTax
        // 
        this.txtTotalTax.BackColor = System.Drawing.Color.White;
        this.txtTotalTax.DataType = teldeVex.FieldDataType.Double;
        this.txtTotalTax.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtTotalTax.FormatString = string.Empty;
        this.txtTotalTax.Label = StringTable.elf(1331145280);
        this.txtTotalTax.Location = new System.Drawing.Point(537, 450);
        this.txtTotalTax.Mandatory = false;
        this.txtTotalTax.Name = StringTable.elf(1331145341);
        this.txtTotalTax.ReadOnly = true;
        this.txtTotalTax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTotalTax.Size = new System.Drawing.Size(100, 21);
        this.txtTotalTax.TabIndex = 17;
        this.txtTotalTax.TabStop = false;
        // 
        // lblTotalExtra
        // 
        this.lblTotalExtra.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lblTotalExtra.Location = new System.Drawing.Point(664, 453);
        this.lblTotalExtra.Name = StringTable.elf(1331114903);
        this.lblTotalExtra.Size = new System.Drawing.Size(107, 15);
        this.lblTotalExtra.TabIndex = 59;
        this.lblTotalExtra.Text = StringTable.elf(1331166788);
        this.lblTotalExtra.UseVisualThemeForForeground = false;
        // 
        // lblTotalCharge
        // 
        this.lblTotalCharge.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lblTotalCharge.Location = new System.Drawing.Point(664, 479);
        this.lblTotalCharge.Name = StringTable.elf(1331114881);
        this.lblTotalCharge.Size = new System.Drawing.Size(107, 15);
        this.lblTotalCharge.TabIndex = 59;
        this.lblTotalCharge.Text = StringTable.elf(1331166502);
        this.lblTotalCharge.UseVisualThemeForForeground = false;
        // 
        // lblGrandTotal
        // 
        this.lblGrandTotal.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lblGrandTotal.Location = new System.Drawing.Point(664, 427);
        this.lblGrandTotal.Name = StringTable.elf(1331145359);
        this.lblGrandTotal.Size = new System.Drawing.Size(107, 15);
        this.lblGrandTotal.TabIndex = 59;
        this.lblGrandTotal.Text = StringTable.elf(1331145406);
        this.lblGrandTotal.UseVisualThemeForForeground = false;
        // 
        // lblTotalTax
        // 
        this.lblTotalTax.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lblTotalTax.Location = new System.Drawing.Point(462, 452);
        this.lblTotalTax.Name = StringTable.elf(1331066606);
        this.lblTotalTax.Size = new System.Drawing.Size(73, 15);
        this.lblTotalTax.TabIndex = 59;
        this.lblTotalTax.Text = StringTable.elf(1331140070);
        this.lblTotalTax.UseVisualThemeForForeground = false;
        // 
        // txtTotalAmount
        // 
        this.txtTotalAmount.BackColor = System.Drawing.Color.White;
        this.txtTotalAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtTotalAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.txtTotalAmount.FormatString = string.Empty;
        this.txtTotalAmount.Label = null;
        this.txtTotalAmount.Location = new System.Drawing.Point(537, 424);
        this.txtTotalAmount.Mandatory = false;
        this.txtTotalAmount.Name = StringTable.elf(1331103821);
        this.txtTotalAmount.ReadOnly = true;
        this.txtTotalAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTotalAmount.Size = new System.Drawing.Size(100, 21);
        this.txtTotalAmount.TabIndex = 16;
        this.txtTotalAmount.TabStop = false;
        // 
        // lblTotalAmount
        // 
        this.lblTotalAmount.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lblTotalAmount.Location = new System.Drawing.Point(462, 427);
        this.lblTotalAmount.Name = StringTable.elf(1331066373);
        this.lblTotalAmount.Size = new System.Drawing.Size(73, 15);
        this.lblTotalAmount.TabIndex = 32;
        this.lblTotalAmount.Text = StringTable.elf(1331113421);
        this.lblTotalAmount.UseVisualThemeForForeground = false;
        // 
        // tabItems
        // 
        this.tabItems.Location = new System.Drawing.Point(10, 170);
        this.tabItems.Name = StringTable.elf(1331166803);
        this.tabItems.SelectedTabPage = this.tabItemDetail;
        this.tabItems.Size = new System.Drawing.Size(863, 246);
        this.tabItems.TabIndex = 15;
        this.tabItems.TabPages.AddRange(new Elegant.Ui.TabPage[] {
        this.tabItemGrid,
        this.tabItemDetail});
        this.tabItems.Text = StringTable.elf(1331038982);
        this.tabItems.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(this.tabItems_SelectedTabPageChanged);
        // 
        // tabItemDetail
        // 
        this.tabItemDetail.ActiveControl = null;
        this.tabItemDetail.Controls.Add(this.txtItemExtraAmount);
        this.tabItemDetail.Controls.Add(this.txtItemExtraRate);
        this.tabItemDetail.Controls.Add(this.cboItemType);
        this.tabItemDetail.Controls.Add(this.lblItemExtraAmount);
        this.tabItemDetail.Controls.Add(this.lblItemExtraRate);
        this.tabItemDetail.Controls.Add(this.lblItemType);
        this.tabItemDetail.Controls.Add(this.dtpItemStart);
        this.tabItemDetail.Controls.Add(this.lblItemStart);
        this.tabItemDetail.Controls.Add(this.cboItemTax);
        this.tabItemDetail.Controls.Add(this.txtItemTaxRate);
        this.tabItemDetail.Controls.Add(this.txtItemChargeAmount);
        this.tabItemDetail.Controls.Add(this.txtItemChargeRate);
        this.tabItemDetail.Controls.Add(this.txtItemTaxAmount);
        this.tabItemDetail.Controls.Add(this.txtItemTaxDesc);
        this.tabItemDetail.Controls.Add(this.lblItemTaxRate);
        this.tabItemDetail.Controls.Add(this.lblItemChargeAmount);
        this.tabItemDetail.Controls.Add(this.lblItemChargeRate);
        this.tabItemDetail.Controls.Add(this.lblItemTaxAmount);
        this.tabItemDetail.Controls.Add(this.lblItemTaxDesc);
        this.tabItemDetail.Controls.Add(this.lblItemTax);
        this.tabItemDetail.Controls.Add(this.cboItemUnit);
        this.tabItemDetail.Controls.Add(this.txtItemAmount);
        this.tabItemDetail.Controls.Add(this.txtItemPrice);
        this.tabItemDetail.Controls.Add(this.txtItemQty);
        this.tabItemDetail.Controls.Add(this.lblItemAmount);
        this.tabItemDetail.Controls.Add(this.lblItemPrice);
        this.tabItemDetail.Controls.Add(this.lblItemUnit);
        this.tabItemDetail.Controls.Add(this.lblItemQty);
        this.tabItemDetail.Controls.Add(this.txtItemRevGroupDesc);
        this.tabItemDetail.Controls.Add(this.txtItemDesc);
        this.tabItemDetail.Controls.Add(this.cboItemRevGroup);
        this.tabItemDetail.Controls.Add(this.cboItemCode);
        this.tabItemDetail.Controls.Add(this.lblItemRevGroupDesc);
        this.tabItemDetail.Controls.Add(this.lblItemDesc);
        this.tabItemDetail.Controls.Add(this.lblItemRevGroup);
        this.tabItemDetail.Controls.Add(this.lblItemCode);
        this.tabItemDetail.KeyTip = null;
        this.tabItemDetail.Name = StringTable.elf(1331103958);
        this.tabItemDetail.Size = new System.Drawing.Size(861, 224);
        this.tabItemDetail.TabIndex = 1;
        this.tabItemDetail.Text = StringTable.elf(1331062393);
        // 
        // txtItemExtraAmount
        // 
        this.txtItemExtraAmount.BackColor = System.Drawing.Color.White;
        this.txtItemExtraAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtItemExtraAmount.FormatString = string.Empty;
        this.txtItemExtraAmount.Label = null;
        this.txtItemExtraAmount.Location = new System.Drawing.Point(374, 191);
        this.txtItemExtraAmount.Mandatory = false;
        this.txtItemExtraAmount.Name = StringTable.elf(1331166841);
        this.txtItemExtraAmount.ReadOnly = true;
        this.txtItemExtraAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemExtraAmount.Size = new System.Drawing.Size(89, 20);
        this.txtItemExtraAmount.TabIndex = 17;
        this.txtItemExtraAmount.TabStop = false;
        this.txtItemExtraAmount.TextChanged += new System.EventHandler(this.txtItemExtraAmount_TextChanged);
        // 
        // txtItemExtraRate
        // 
        this.txtItemExtraRate.BackColor = System.Drawing.Color.White;
        this.txtItemExtraRate.DataType = teldeVex.FieldDataType.Percent;
        this.txtItemExtraRate.FormatString = string.Empty;
        this.txtItemExtraRate.Label = null;
        this.txtItemExtraRate.Location = new System.Drawing.Point(374, 164);
        this.txtItemExtraRate.Mandatory = false;
        this.txtItemExtraRate.Name = StringTable.elf(1331166858);
        this.txtItemExtraRate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemExtraRate.Size = new System.Drawing.Size(73, 20);
        this.txtItemExtraRate.TabIndex = 16;
        this.txtItemExtraRate.TextChanged += new System.EventHandler(this.txtItemExtraRate_TextChanged);
        // 
        // cboItemType
        // 
        this.cboItemType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboItemType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboItemType.BackColor = System.Drawing.Color.White;
        this.cboItemType.DataType = teldeVex.FieldDataType.Text;
        this.cboItemType.FormattingEnabled = true;
        this.cboItemType.Items.AddRange(new object[] 
        {
        StringTable.elf(1331041483),
        StringTable.elf(1331047146),
        StringTable.elf(1331075820)});
        this.cboItemType.Label = null;
        this.cboItemType.Location = new System.Drawing.Point(374, 135);
        this.cboItemType.Mandatory = false;
        this.cboItemType.Name = StringTable.elf(1331166874);
        this.cboItemType.ReadOnly = true;
        this.cboItemType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboItemType.Size = new System.Drawing.Size(100, 22);
        this.cboItemType.TabIndex = 15;
        this.cboItemType.SelectedValueChanged += new System.EventHandler(this.cboItemType_SelectedValueChanged);
        // 
        // lblItemExtraAmount
        // 
        this.lblItemExtraAmount.Location = new System.Drawing.Point(279, 194);
        this.lblItemExtraAmount.Name = StringTable.elf(1331114778);
        this.lblItemExtraAmount.Size = new System.Drawing.Size(75, 14);
        this.lblItemExtraAmount.TabIndex = 36;
        this.lblItemExtraAmount.Text = StringTable.elf(1331047346);
        this.lblItemExtraAmount.UseVisualThemeForForeground = false;
        // 
        // lblItemExtraRate
        // 
        this.lblItemExtraRate.Location = new System.Drawing.Point(279, 167);
        this.lblItemExtraRate.Name = StringTable.elf(1331039104);
        this.lblItemExtraRate.Size = new System.Drawing.Size(53, 14);
        this.lblItemExtraRate.TabIndex = 36;
        this.lblItemExtraRate.Text = StringTable.elf(1331047330);
        this.lblItemExtraRate.UseVisualThemeForForeground = false;
        // 
        // lblItemType
        // 
        this.lblItemType.Location = new System.Drawing.Point(279, 138);
        this.lblItemType.Name = StringTable.elf(1331038730);
        this.lblItemType.Size = new System.Drawing.Size(91, 14);
        this.lblItemType.TabIndex = 36;
        this.lblItemType.Text = StringTable.elf(1331047390);
        this.lblItemType.UseVisualThemeForForeground = false;
        // 
        // dtpItemStart
        // 
        this.dtpItemStart.BackColor = System.Drawing.Color.White;
        this.dtpItemStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpItemStart.Label = null;
        this.dtpItemStart.Location = new System.Drawing.Point(374, 58);
        this.dtpItemStart.Mandatory = false;
        this.dtpItemStart.Name = StringTable.elf(1331166886);
        this.dtpItemStart.ReadOnly = false;
        this.dtpItemStart.Size = new System.Drawing.Size(80, 20);
        this.dtpItemStart.TabIndex = 12;
        this.dtpItemStart.ValueChanged += new System.EventHandler(this.dtpItemStart_ValueChanged);
        // 
        // lblItemStart
        // 
        this.lblItemStart.Location = new System.Drawing.Point(279, 61);
        this.lblItemStart.Name = StringTable.elf(1331065992);
        this.lblItemStart.Size = new System.Drawing.Size(91, 14);
        this.lblItemStart.TabIndex = 34;
        this.lblItemStart.Text = StringTable.elf(1331166474);
        this.lblItemStart.UseVisualThemeForForeground = false;
        // 
        // cboItemTax
        // 
        this.cboItemTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboItemTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboItemTax.BackColor = System.Drawing.Color.White;
        this.cboItemTax.DataType = teldeVex.FieldDataType.Text;
        this.cboItemTax.FormattingEnabled = true;
        this.cboItemTax.Label = null;
        this.cboItemTax.Location = new System.Drawing.Point(92, 163);
        this.cboItemTax.Mandatory = false;
        this.cboItemTax.Name = StringTable.elf(1331139964);
        this.cboItemTax.ReadOnly = false;
        this.cboItemTax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboItemTax.Size = new System.Drawing.Size(83, 22);
        this.cboItemTax.TabIndex = 8;
        this.cboItemTax.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboItemTax_CustomDropDown);
        // 
        // txtItemTaxRate
        // 
        this.txtItemTaxRate.BackColor = System.Drawing.Color.White;
        this.txtItemTaxRate.DataType = teldeVex.FieldDataType.Percent;
        this.txtItemTaxRate.FormatString = string.Empty;
        this.txtItemTaxRate.Label = null;
        this.txtItemTaxRate.Location = new System.Drawing.Point(374, 6);
        this.txtItemTaxRate.Mandatory = false;
        this.txtItemTaxRate.Name = StringTable.elf(1331073251);
        this.txtItemTaxRate.ReadOnly = true;
        this.txtItemTaxRate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemTaxRate.Size = new System.Drawing.Size(73, 20);
        this.txtItemTaxRate.TabIndex = 10;
        this.txtItemTaxRate.TextChanged += new System.EventHandler(this.txtItemTaxRate_TextChanged);
        // 
        // txtItemChargeAmount
        // 
        this.txtItemChargeAmount.BackColor = System.Drawing.Color.White;
        this.txtItemChargeAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtItemChargeAmount.FormatString = string.Empty;
        this.txtItemChargeAmount.Label = null;
        this.txtItemChargeAmount.Location = new System.Drawing.Point(374, 108);
        this.txtItemChargeAmount.Mandatory = false;
        this.txtItemChargeAmount.Name = StringTable.elf(1331166896);
        this.txtItemChargeAmount.ReadOnly = true;
        this.txtItemChargeAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemChargeAmount.Size = new System.Drawing.Size(89, 20);
        this.txtItemChargeAmount.TabIndex = 14;
        this.txtItemChargeAmount.TextChanged += new System.EventHandler(this.txtItemChargeAmount_TextChanged);
        // 
        // txtItemChargeRate
        // 
        this.txtItemChargeRate.BackColor = System.Drawing.Color.White;
        this.txtItemChargeRate.DataType = teldeVex.FieldDataType.Percent;
        this.txtItemChargeRate.FormatString = string.Empty;
        this.txtItemChargeRate.Label = null;
        this.txtItemChargeRate.Location = new System.Drawing.Point(374, 83);
        this.txtItemChargeRate.Mandatory = false;
        this.txtItemChargeRate.Name = StringTable.elf(1331166942);
        this.txtItemChargeRate.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemChargeRate.Size = new System.Drawing.Size(73, 20);
        this.txtItemChargeRate.TabIndex = 13;
        this.txtItemChargeRate.TextChanged += new System.EventHandler(this.txtItemChargeRate_TextChanged);
        // 
        // txtItemTaxAmount
        // 
        this.txtItemTaxAmount.BackColor = System.Drawing.Color.White;
        this.txtItemTaxAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtItemTaxAmount.FormatString = string.Empty;
        this.txtItemTaxAmount.Label = null;
        this.txtItemTaxAmount.Location = new System.Drawing.Point(374, 33);
        this.txtItemTaxAmount.Mandatory = false;
        this.txtItemTaxAmount.Name = StringTable.elf(1331139995);
        this.txtItemTaxAmount.ReadOnly = true;
        this.txtItemTaxAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemTaxAmount.Size = new System.Drawing.Size(89, 20);
        this.txtItemTaxAmount.TabIndex = 11;
        this.txtItemTaxAmount.TabStop = false;
        this.txtItemTaxAmount.TextChanged += new System.EventHandler(this.txtItemTaxAmount_TextChanged);
        // 
        // txtItemTaxDesc
        // 
        this.txtItemTaxDesc.BackColor = System.Drawing.Color.White;
        this.txtItemTaxDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtItemTaxDesc.FormatString = string.Empty;
        this.txtItemTaxDesc.Label = null;
        this.txtItemTaxDesc.Location = new System.Drawing.Point(92, 190);
        this.txtItemTaxDesc.Mandatory = false;
        this.txtItemTaxDesc.Name = StringTable.elf(1331073232);
        this.txtItemTaxDesc.ReadOnly = true;
        this.txtItemTaxDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemTaxDesc.Size = new System.Drawing.Size(116, 20);
        this.txtItemTaxDesc.TabIndex = 9;
        this.txtItemTaxDesc.TabStop = false;
        this.txtItemTaxDesc.TextChanged += new System.EventHandler(this.txtItemTaxDesc_TextChanged);
        // 
        // lblItemTaxRate
        // 
        this.lblItemTaxRate.Location = new System.Drawing.Point(279, 10);
        this.lblItemTaxRate.Name = StringTable.elf(1331140034);
        this.lblItemTaxRate.Size = new System.Drawing.Size(91, 14);
        this.lblItemTaxRate.TabIndex = 30;
        this.lblItemTaxRate.Text = StringTable.elf(1331099586);
        this.lblItemTaxRate.UseVisualThemeForForeground = false;
        // 
        // lblItemChargeAmount
        // 
        this.lblItemChargeAmount.Location = new System.Drawing.Point(279, 112);
        this.lblItemChargeAmount.Name = StringTable.elf(1331038783);
        this.lblItemChargeAmount.Size = new System.Drawing.Size(91, 14);
        this.lblItemChargeAmount.TabIndex = 27;
        this.lblItemChargeAmount.Text = StringTable.elf(1331166502);
        this.lblItemChargeAmount.UseVisualThemeForForeground = false;
        // 
        // lblItemChargeRate
        // 
        this.lblItemChargeRate.Location = new System.Drawing.Point(279, 87);
        this.lblItemChargeRate.Name = StringTable.elf(1331066484);
        this.lblItemChargeRate.Size = new System.Drawing.Size(91, 14);
        this.lblItemChargeRate.TabIndex = 27;
        this.lblItemChargeRate.Text = StringTable.elf(1331166485);
        this.lblItemChargeRate.UseVisualThemeForForeground = false;
        // 
        // lblItemTaxAmount
        // 
        this.lblItemTaxAmount.Location = new System.Drawing.Point(279, 36);
        this.lblItemTaxAmount.Name = StringTable.elf(1331140048);
        this.lblItemTaxAmount.Size = new System.Drawing.Size(91, 14);
        this.lblItemTaxAmount.TabIndex = 27;
        this.lblItemTaxAmount.Text = StringTable.elf(1331140070);
        this.lblItemTaxAmount.UseVisualThemeForForeground = false;
        // 
        // lblItemTaxDesc
        // 
        this.lblItemTaxDesc.Location = new System.Drawing.Point(9, 193);
        this.lblItemTaxDesc.Name = StringTable.elf(1331140081);
        this.lblItemTaxDesc.Size = new System.Drawing.Size(77, 14);
        this.lblItemTaxDesc.TabIndex = 28;
        this.lblItemTaxDesc.Text = StringTable.elf(1331073191);
        this.lblItemTaxDesc.UseVisualThemeForForeground = false;
        // 
        // lblItemTax
        // 
        this.lblItemTax.Location = new System.Drawing.Point(9, 166);
        this.lblItemTax.Name = StringTable.elf(1331139631);
        this.lblItemTax.Size = new System.Drawing.Size(77, 14);
        this.lblItemTax.TabIndex = 29;
        this.lblItemTax.Text = StringTable.elf(1331073174);
        this.lblItemTax.UseVisualThemeForForeground = false;
        // 
        // cboItemUnit
        // 
        this.cboItemUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboItemUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboItemUnit.BackColor = System.Drawing.Color.White;
        this.cboItemUnit.DataType = teldeVex.FieldDataType.Text;
        this.cboItemUnit.FormattingEnabled = true;
        this.cboItemUnit.Label = null;
        this.cboItemUnit.Location = new System.Drawing.Point(92, 58);
        this.cboItemUnit.Mandatory = false;
        this.cboItemUnit.Name = StringTable.elf(1331104608);
        this.cboItemUnit.ReadOnly = true;
        this.cboItemUnit.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboItemUnit.Size = new System.Drawing.Size(65, 22);
        this.cboItemUnit.TabIndex = 2;
        this.cboItemUnit.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboItemUnit_CustomDropDown);
        // 
        // txtItemAmount
        // 
        this.txtItemAmount.BackColor = System.Drawing.Color.White;
        this.txtItemAmount.DataType = teldeVex.FieldDataType.Double;
        this.txtItemAmount.FormatString = string.Empty;
        this.txtItemAmount.Label = null;
        this.txtItemAmount.Location = new System.Drawing.Point(92, 135);
        this.txtItemAmount.Mandatory = false;
        this.txtItemAmount.Name = StringTable.elf(1331104691);
        this.txtItemAmount.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemAmount.Size = new System.Drawing.Size(89, 20);
        this.txtItemAmount.TabIndex = 5;
        this.txtItemAmount.TabStop = false;
        this.txtItemAmount.TextChanged += new System.EventHandler(this.txtItemAmount_TextChanged);
        // 
        // txtItemPrice
        // 
        this.txtItemPrice.BackColor = System.Drawing.Color.White;
        this.txtItemPrice.DataType = teldeVex.FieldDataType.Double;
        this.txtItemPrice.FormatString = string.Empty;
        this.txtItemPrice.Label = null;
        this.txtItemPrice.Location = new System.Drawing.Point(92, 110);
        this.txtItemPrice.Mandatory = false;
        this.txtItemPrice.Name = StringTable.elf(1331140011);
        this.txtItemPrice.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemPrice.Size = new System.Drawing.Size(73, 20);
        this.txtItemPrice.TabIndex = 4;
        this.txtItemPrice.TextChanged += new System.EventHandler(this.txtItemPrice_TextChanged);
        // 
        // txtItemQty
        // 
        this.txtItemQty.BackColor = System.Drawing.Color.White;
        this.txtItemQty.DataType = teldeVex.FieldDataType.Decimal;
        this.txtItemQty.FormatString = string.Empty;
        this.txtItemQty.Label = null;
        this.txtItemQty.Location = new System.Drawing.Point(92, 85);
        this.txtItemQty.Mandatory = false;
        this.txtItemQty.Name = StringTable.elf(1331104760);
        this.txtItemQty.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemQty.Size = new System.Drawing.Size(50, 20);
        this.txtItemQty.TabIndex = 3;
        this.txtItemQty.TextChanged += new System.EventHandler(this.txtItemQty_TextChanged);
        // 
        // lblItemAmount
        // 
        this.lblItemAmount.Location = new System.Drawing.Point(9, 139);
        this.lblItemAmount.Name = StringTable.elf(1331065929);
        this.lblItemAmount.Size = new System.Drawing.Size(77, 14);
        this.lblItemAmount.TabIndex = 24;
        this.lblItemAmount.Text = StringTable.elf(1331113421);
        this.lblItemAmount.UseVisualThemeForForeground = false;
        // 
        // lblItemPrice
        // 
        this.lblItemPrice.Location = new System.Drawing.Point(9, 113);
        this.lblItemPrice.Name = StringTable.elf(1331065883);
        this.lblItemPrice.Size = new System.Drawing.Size(77, 14);
        this.lblItemPrice.TabIndex = 25;
        this.lblItemPrice.Text = StringTable.elf(1331099287);
        this.lblItemPrice.UseVisualThemeForForeground = false;
        // 
        // lblItemUnit
        // 
        this.lblItemUnit.Location = new System.Drawing.Point(9, 62);
        this.lblItemUnit.Name = StringTable.elf(1331104315);
        this.lblItemUnit.Size = new System.Drawing.Size(77, 14);
        this.lblItemUnit.TabIndex = 22;
        this.lblItemUnit.Text = StringTable.elf(1331059535);
        this.lblItemUnit.UseVisualThemeForForeground = false;
        // 
        // lblItemQty
        // 
        this.lblItemQty.Location = new System.Drawing.Point(9, 88);
        this.lblItemQty.Name = StringTable.elf(1331066361);
        this.lblItemQty.Size = new System.Drawing.Size(77, 14);
        this.lblItemQty.TabIndex = 23;
        this.lblItemQty.Text = StringTable.elf(1331089298);
        this.lblItemQty.UseVisualThemeForForeground = false;
        // 
        // txtItemRevGroupDesc
        // 
        this.txtItemRevGroupDesc.BackColor = System.Drawing.Color.White;
        this.txtItemRevGroupDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtItemRevGroupDesc.FormatString = string.Empty;
        this.txtItemRevGroupDesc.Label = null;
        this.txtItemRevGroupDesc.Location = new System.Drawing.Point(622, 89);
        this.txtItemRevGroupDesc.Mandatory = false;
        this.txtItemRevGroupDesc.Name = StringTable.elf(1331166955);
        this.txtItemRevGroupDesc.ReadOnly = true;
        this.txtItemRevGroupDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemRevGroupDesc.Size = new System.Drawing.Size(148, 20);
        this.txtItemRevGroupDesc.TabIndex = 7;
        this.txtItemRevGroupDesc.TabStop = false;
        this.txtItemRevGroupDesc.Visible = false;
        this.txtItemRevGroupDesc.TextChanged += new System.EventHandler(this.txtItemRevGroupDesc_TextChanged);
        // 
        // txtItemDesc
        // 
        this.txtItemDesc.BackColor = System.Drawing.Color.White;
        this.txtItemDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtItemDesc.FormatString = string.Empty;
        this.txtItemDesc.Label = null;
        this.txtItemDesc.Location = new System.Drawing.Point(92, 33);
        this.txtItemDesc.Mandatory = false;
        this.txtItemDesc.Name = StringTable.elf(1331166971);
        this.txtItemDesc.ReadOnly = true;
        this.txtItemDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtItemDesc.Size = new System.Drawing.Size(148, 20);
        this.txtItemDesc.TabIndex = 1;
        this.txtItemDesc.TabStop = false;
        this.txtItemDesc.TextChanged += new System.EventHandler(this.txtItemDesc_TextChanged);
        // 
        // cboItemRevGroup
        // 
        this.cboItemRevGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboItemRevGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboItemRevGroup.BackColor = System.Drawing.Color.White;
        this.cboItemRevGroup.DataType = teldeVex.FieldDataType.Text;
        this.cboItemRevGroup.FormattingEnabled = true;
        this.cboItemRevGroup.Label = null;
        this.cboItemRevGroup.Location = new System.Drawing.Point(622, 62);
        this.cboItemRevGroup.Mandatory = false;
        this.cboItemRevGroup.Name = StringTable.elf(1331165449);
        this.cboItemRevGroup.ReadOnly = true;
        this.cboItemRevGroup.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboItemRevGroup.Size = new System.Drawing.Size(102, 22);
        this.cboItemRevGroup.TabIndex = 6;
        this.cboItemRevGroup.Visible = false;
        this.cboItemRevGroup.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboItemRevGroup_CustomDropDown);
        // 
        // cboItemCode
        // 
        this.cboItemCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboItemCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboItemCode.BackColor = System.Drawing.Color.White;
        this.cboItemCode.DataType = teldeVex.FieldDataType.Text;
        this.cboItemCode.FormattingEnabled = true;
        this.cboItemCode.Label = null;
        this.cboItemCode.Location = new System.Drawing.Point(92, 6);
        this.cboItemCode.Mandatory = false;
        this.cboItemCode.Name = StringTable.elf(1331165470);
        this.cboItemCode.ReadOnly = true;
        this.cboItemCode.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboItemCode.Size = new System.Drawing.Size(100, 22);
        this.cboItemCode.TabIndex = 0;
        this.cboItemCode.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboItemCode_CustomDropDown);
        // 
        // lblItemRevGroupDesc
        // 
        this.lblItemRevGroupDesc.Location = new System.Drawing.Point(539, 92);
        this.lblItemRevGroupDesc.Name = StringTable.elf(1331066470);
        this.lblItemRevGroupDesc.Size = new System.Drawing.Size(77, 14);
        this.lblItemRevGroupDesc.TabIndex = 0;
        this.lblItemRevGroupDesc.Text = StringTable.elf(1331165485);
        this.lblItemRevGroupDesc.UseVisualThemeForForeground = false;
        this.lblItemRevGroupDesc.Visible = false;
        // 
        // lblItemDesc
        // 
        this.lblItemDesc.Location = new System.Drawing.Point(9, 36);
        this.lblItemDesc.Name = StringTable.elf(1331081085);
        this.lblItemDesc.Size = new System.Drawing.Size(77, 14);
        this.lblItemDesc.TabIndex = 0;
        this.lblItemDesc.Text = StringTable.elf(1331075773);
        this.lblItemDesc.UseVisualThemeForForeground = false;
        // 
        // lblItemRevGroup
        // 
        this.lblItemRevGroup.Location = new System.Drawing.Point(539, 66);
        this.lblItemRevGroup.Name = StringTable.elf(1331093989);
        this.lblItemRevGroup.Size = new System.Drawing.Size(77, 14);
        this.lblItemRevGroup.TabIndex = 0;
        this.lblItemRevGroup.Text = StringTable.elf(1331165502);
        this.lblItemRevGroup.UseVisualThemeForForeground = false;
        this.lblItemRevGroup.Visible = false;
        // 
        // lblItemCode
        // 
        this.lblItemCode.Location = new System.Drawing.Point(9, 9);
        this.lblItemCode.Name = StringTable.elf(1331065261);
        this.lblItemCode.Size = new System.Drawing.Size(77, 14);
        this.lblItemCode.TabIndex = 0;
        this.lblItemCode.Text = StringTable.elf(1331097860);
        this.lblItemCode.UseVisualThemeForForeground = false;
        // 
        // tabItemGrid
        // 
        this.tabItemGrid.ActiveControl = null;
        this.tabItemGrid.Controls.Add(this.grdItems);
        this.tabItemGrid.Controls.Add(this.btnDeleteRow);
        this.tabItemGrid.KeyTip = null;
        this.tabItemGrid.Name = StringTable.elf(1331080891);
        this.tabItemGrid.Size = new System.Drawing.Size(861, 224);
        this.tabItemGrid.TabIndex = 0;
        this.tabItemGrid.Text = StringTable.elf(1331103903);
        // 
        // grdItems
        // 
        this.grdItems.AutoAddCheckCols = StringTable.elf(1331047561);
        this.grdItems.AutoAddRow = true;
        this.grdItems.BackColorBkg = System.Drawing.Color.WhiteSmoke;
        this.grdItems.BackColorFixed = System.Drawing.Color.GhostWhite;
        this.grdItems.BackColorFixedSel = System.Drawing.Color.GhostWhite;
        this.grdItems.BackColorSel = System.Drawing.SystemColors.Highlight;
        this.grdItems.Cols = 3;
        this.grdItems.EditDataSource = string.Empty;
        this.grdItems.FixedCols = 1;
        this.grdItems.FixedRows = 1;
        this.grdItems.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.grdItems.ForeignKey = string.Empty;
        this.grdItems.KeyIndex = 0;
        this.grdItems.Location = new System.Drawing.Point(7, 8);
        this.grdItems.MultiSelect = false;
        this.grdItems.Name = StringTable.elf(1331165515);
        this.grdItems.Rows = 3;
        this.grdItems.Size = new System.Drawing.Size(847, 181);
        this.grdItems.TabIndex = 0;
        this.grdItems.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grdItems_CellChange);
        this.grdItems.Click += new FlexCell.Grid.ClickEventHandler(this.grdItems_Click);
        this.grdItems.ComboClick += new FlexCell.Grid.ComboClickEventHandler(this.grdItems_ComboClick);
        this.grdItems.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.grdItems_KeyDown);
        this.grdItems.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdItems_ButtonClick);
        // 
        // btnDeleteRow
        // 
        this.btnDeleteRow.Id = StringTable.elf(1331165520);
        this.btnDeleteRow.Location = new System.Drawing.Point(7, 194);
        this.btnDeleteRow.Name = StringTable.elf(1331088817);
        this.btnDeleteRow.Size = new System.Drawing.Size(75, 25);
        this.btnDeleteRow.TabIndex = 1;
        this.btnDeleteRow.Text = StringTable.elf(1331066143);
        this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
        // 
        // dtpContractDate
        // 
        this.dtpContractDate.BackColor = System.Drawing.Color.White;
        this.dtpContractDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpContractDate.Label = null;
        this.dtpContractDate.Location = new System.Drawing.Point(114, 33);
        this.dtpContractDate.Mandatory = false;
        this.dtpContractDate.Name = StringTable.elf(1331136664);
        this.dtpContractDate.ReadOnly = false;
        this.dtpContractDate.Size = new System.Drawing.Size(76, 20);
        this.dtpContractDate.TabIndex = 1;
        // 
        // txtProjectName
        // 
        this.txtProjectName.BackColor = System.Drawing.Color.White;
        this.txtProjectName.DataType = teldeVex.FieldDataType.Text;
        this.txtProjectName.FormatString = string.Empty;
        this.txtProjectName.Label = null;
        this.txtProjectName.Location = new System.Drawing.Point(636, 7);
        this.txtProjectName.Mandatory = true;
        this.txtProjectName.Name = StringTable.elf(1331037754);
        this.txtProjectName.ReadOnly = true;
        this.txtProjectName.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtProjectName.Size = new System.Drawing.Size(169, 20);
        this.txtProjectName.TabIndex = 7;
        this.txtProjectName.TabStop = false;
        // 
        // cboRevGroup
        // 
        this.cboRevGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboRevGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboRevGroup.BackColor = System.Drawing.Color.White;
        this.cboRevGroup.DataType = teldeVex.FieldDataType.Text;
        this.cboRevGroup.FormattingEnabled = true;
        this.cboRevGroup.Label = StringTable.elf(1331075635);
        this.cboRevGroup.Location = new System.Drawing.Point(540, 144);
        this.cboRevGroup.Mandatory = false;
        this.cboRevGroup.Name = StringTable.elf(1331075679);
        this.cboRevGroup.ReadOnly = false;
        this.cboRevGroup.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboRevGroup.Size = new System.Drawing.Size(93, 22);
        this.cboRevGroup.TabIndex = 9;
        this.cboRevGroup.Visible = false;
        this.cboRevGroup.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboRevGroup_SelectByEnter);
        this.cboRevGroup.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboRevGroup_CustomDropDown);
        // 
        // cboTax
        // 
        this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboTax.BackColor = System.Drawing.Color.White;
        this.cboTax.DataType = teldeVex.FieldDataType.Text;
        this.cboTax.FormattingEnabled = true;
        this.cboTax.Label = StringTable.elf(1331073174);
        this.cboTax.Location = new System.Drawing.Point(538, 61);
        this.cboTax.Mandatory = false;
        this.cboTax.Name = StringTable.elf(1331075791);
        this.cboTax.ReadOnly = false;
        this.cboTax.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboTax.Size = new System.Drawing.Size(93, 22);
        this.cboTax.TabIndex = 9;
        this.cboTax.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboTax_SelectByEnter);
        this.cboTax.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboTax_CustomDropDown);
        // 
        // cboProject
        // 
        this.cboProject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboProject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboProject.BackColor = System.Drawing.Color.White;
        this.cboProject.DataType = teldeVex.FieldDataType.Text;
        this.cboProject.FormattingEnabled = true;
        this.cboProject.Label = StringTable.elf(1331110686);
        this.cboProject.Location = new System.Drawing.Point(538, 7);
        this.cboProject.Mandatory = true;
        this.cboProject.Name = StringTable.elf(1331037898);
        this.cboProject.ReadOnly = false;
        this.cboProject.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboProject.Size = new System.Drawing.Size(93, 22);
        this.cboProject.TabIndex = 6;
        this.cboProject.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboProject_SelectByEnter);
        this.cboProject.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboProject_CustomDropDown);
        // 
        // cboPayTerm
        // 
        this.cboPayTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboPayTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboPayTerm.BackColor = System.Drawing.Color.White;
        this.cboPayTerm.DataType = teldeVex.FieldDataType.Text;
        this.cboPayTerm.FormattingEnabled = true;
        this.cboPayTerm.Label = StringTable.elf(1331110686);
        this.cboPayTerm.Location = new System.Drawing.Point(538, 89);
        this.cboPayTerm.Mandatory = true;
        this.cboPayTerm.Name = StringTable.elf(1331093963);
        this.cboPayTerm.ReadOnly = false;
        this.cboPayTerm.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboPayTerm.Size = new System.Drawing.Size(93, 22);
        this.cboPayTerm.TabIndex = 11;
        this.cboPayTerm.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.cboPayTerm_SelectByEnter);
        this.cboPayTerm.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboPayTerm_CustomDropDown);
        // 
        // lblProjectRef
        // 
        this.lblProjectRef.AutoSize = true;
        this.lblProjectRef.BackColor = System.Drawing.Color.LightGray;
        this.lblProjectRef.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblProjectRef.Location = new System.Drawing.Point(833, 10);
        this.lblProjectRef.Name = StringTable.elf(1331061096);
        this.lblProjectRef.Size = new System.Drawing.Size(40, 14);
        this.lblProjectRef.TabIndex = 30;
        this.lblProjectRef.Text = StringTable.elf(1331061086);
        this.lblProjectRef.Visible = false;
        // 
        // lblProjectId
        // 
        this.lblProjectId.AutoSize = true;
        this.lblProjectId.BackColor = System.Drawing.Color.LightGray;
        this.lblProjectId.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblProjectId.Location = new System.Drawing.Point(825, 58);
        this.lblProjectId.Name = StringTable.elf(1331037764);
        this.lblProjectId.Size = new System.Drawing.Size(40, 14);
        this.lblProjectId.TabIndex = 30;
        this.lblProjectId.Text = StringTable.elf(1331061086);
        this.lblProjectId.Visible = false;
        // 
        // lblPayTermId
        // 
        this.lblPayTermId.AutoSize = true;
        this.lblPayTermId.BackColor = System.Drawing.Color.LightGray;
        this.lblPayTermId.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblPayTermId.Location = new System.Drawing.Point(897, 62);
        this.lblPayTermId.Name = StringTable.elf(1331093916);
        this.lblPayTermId.Size = new System.Drawing.Size(40, 14);
        this.lblPayTermId.TabIndex = 30;
        this.lblPayTermId.Text = StringTable.elf(1331061086);
        this.lblPayTermId.Visible = false;
        // 
        // txtProjectDetail
        // 
        this.txtProjectDetail.BackColor = System.Drawing.Color.White;
        this.txtProjectDetail.DataType = teldeVex.FieldDataType.Text;
        this.txtProjectDetail.FormatString = string.Empty;
        this.txtProjectDetail.Label = null;
        this.txtProjectDetail.Location = new System.Drawing.Point(538, 35);
        this.txtProjectDetail.Mandatory = true;
        this.txtProjectDetail.Name = StringTable.elf(1331037808);
        this.txtProjectDetail.ReadOnly = true;
        this.txtProjectDetail.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtProjectDetail.Size = new System.Drawing.Size(267, 20);
        this.txtProjectDetail.TabIndex = 8;
        this.txtProjectDetail.TabStop = false;
        // 
        // txtPayTermDesc
        // 
        this.txtPayTermDesc.BackColor = System.Drawing.Color.White;
        this.txtPayTermDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtPayTermDesc.FormatString = string.Empty;
        this.txtPayTermDesc.Label = null;
        this.txtPayTermDesc.Location = new System.Drawing.Point(636, 89);
        this.txtPayTermDesc.Mandatory = true;
        this.txtPayTermDesc.Name = StringTable.elf(1331149476);
        this.txtPayTermDesc.ReadOnly = true;
        this.txtPayTermDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtPayTermDesc.Size = new System.Drawing.Size(169, 20);
        this.txtPayTermDesc.TabIndex = 12;
        this.txtPayTermDesc.TabStop = false;
        // 
        // lblProjectDetail
        // 
        this.lblProjectDetail.Location = new System.Drawing.Point(447, 38);
        this.lblProjectDetail.Name = StringTable.elf(1331043179);
        this.lblProjectDetail.Size = new System.Drawing.Size(86, 14);
        this.lblProjectDetail.TabIndex = 27;
        this.lblProjectDetail.Text = StringTable.elf(1331061021);
        this.lblProjectDetail.UseVisualThemeForForeground = false;
        // 
        // lblProject
        // 
        this.lblProject.Location = new System.Drawing.Point(447, 10);
        this.lblProject.Name = StringTable.elf(1331043958);
        this.lblProject.Size = new System.Drawing.Size(86, 14);
        this.lblProject.TabIndex = 27;
        this.lblProject.Text = StringTable.elf(1331088707);
        this.lblProject.UseVisualThemeForForeground = false;
        // 
        // lblPayTerm
        // 
        this.lblPayTerm.Location = new System.Drawing.Point(447, 92);
        this.lblPayTerm.Name = StringTable.elf(1331043984);
        this.lblPayTerm.Size = new System.Drawing.Size(86, 14);
        this.lblPayTerm.TabIndex = 27;
        this.lblPayTerm.Text = StringTable.elf(1331110686);
        this.lblPayTerm.UseVisualThemeForForeground = false;
        // 
        // lblTaxId
        // 
        this.lblTaxId.AutoSize = true;
        this.lblTaxId.BackColor = System.Drawing.Color.LightGray;
        this.lblTaxId.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblTaxId.Location = new System.Drawing.Point(917, 109);
        this.lblTaxId.Name = StringTable.elf(1331075618);
        this.lblTaxId.Size = new System.Drawing.Size(40, 14);
        this.lblTaxId.TabIndex = 26;
        this.lblTaxId.Text = StringTable.elf(1331061086);
        this.lblTaxId.Visible = false;
        // 
        // lblRevGroupId
        // 
        this.lblRevGroupId.AutoSize = true;
        this.lblRevGroupId.BackColor = System.Drawing.Color.LightGray;
        this.lblRevGroupId.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblRevGroupId.Location = new System.Drawing.Point(838, 33);
        this.lblRevGroupId.Name = StringTable.elf(1331075695);
        this.lblRevGroupId.Size = new System.Drawing.Size(40, 14);
        this.lblRevGroupId.TabIndex = 25;
        this.lblRevGroupId.Text = StringTable.elf(1331061086);
        this.lblRevGroupId.Visible = false;
        // 
        // txtRevGroupDesc
        // 
        this.txtRevGroupDesc.BackColor = System.Drawing.Color.White;
        this.txtRevGroupDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtRevGroupDesc.FormatString = string.Empty;
        this.txtRevGroupDesc.Label = null;
        this.txtRevGroupDesc.Location = new System.Drawing.Point(638, 145);
        this.txtRevGroupDesc.Mandatory = false;
        this.txtRevGroupDesc.Name = StringTable.elf(1331075709);
        this.txtRevGroupDesc.ReadOnly = true;
        this.txtRevGroupDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRevGroupDesc.Size = new System.Drawing.Size(169, 20);
        this.txtRevGroupDesc.TabIndex = 10;
        this.txtRevGroupDesc.TabStop = false;
        this.txtRevGroupDesc.Visible = false;
        // 
        // txtTaxDesc
        // 
        this.txtTaxDesc.BackColor = System.Drawing.Color.White;
        this.txtTaxDesc.DataType = teldeVex.FieldDataType.Text;
        this.txtTaxDesc.FormatString = string.Empty;
        this.txtTaxDesc.Label = null;
        this.txtTaxDesc.Location = new System.Drawing.Point(636, 61);
        this.txtTaxDesc.Mandatory = false;
        this.txtTaxDesc.Name = StringTable.elf(1331115462);
        this.txtTaxDesc.ReadOnly = true;
        this.txtTaxDesc.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtTaxDesc.Size = new System.Drawing.Size(169, 20);
        this.txtTaxDesc.TabIndex = 10;
        this.txtTaxDesc.TabStop = false;
        // 
        // dtpTerminated
        // 
        this.dtpTerminated.BackColor = System.Drawing.Color.White;
        this.dtpTerminated.Enabled = false;
        this.dtpTerminated.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpTerminated.Label = null;
        this.dtpTerminated.Location = new System.Drawing.Point(114, 137);
        this.dtpTerminated.Mandatory = false;
        this.dtpTerminated.Name = StringTable.elf(1331165573);
        this.dtpTerminated.ReadOnly = false;
        this.dtpTerminated.Size = new System.Drawing.Size(80, 20);
        this.dtpTerminated.TabIndex = 5;
        // 
        // dtpEndDate
        // 
        this.dtpEndDate.BackColor = System.Drawing.Color.White;
        this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpEndDate.Label = null;
        this.dtpEndDate.Location = new System.Drawing.Point(258, 113);
        this.dtpEndDate.Mandatory = false;
        this.dtpEndDate.Name = StringTable.elf(1331165586);
        this.dtpEndDate.ReadOnly = false;
        this.dtpEndDate.Size = new System.Drawing.Size(80, 20);
        this.dtpEndDate.TabIndex = 4;
        // 
        // dtpStartDate
        // 
        this.dtpStartDate.BackColor = System.Drawing.Color.White;
        this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpStartDate.Label = null;
        this.dtpStartDate.Location = new System.Drawing.Point(114, 112);
        this.dtpStartDate.Mandatory = false;
        this.dtpStartDate.Name = StringTable.elf(1331165629);
        this.dtpStartDate.ReadOnly = false;
        this.dtpStartDate.Size = new System.Drawing.Size(80, 20);
        this.dtpStartDate.TabIndex = 3;
        // 
        // lblContractType
        // 
        this.lblContractType.Location = new System.Drawing.Point(639, 120);
        this.lblContractType.Name = StringTable.elf(1331044050);
        this.lblContractType.Size = new System.Drawing.Size(59, 14);
        this.lblContractType.TabIndex = 20;
        this.lblContractType.Text = StringTable.elf(1331047390);
        this.lblContractType.UseVisualThemeForForeground = false;
        // 
        // lblTax
        // 
        this.lblTax.Location = new System.Drawing.Point(447, 65);
        this.lblTax.Name = StringTable.elf(1331044065);
        this.lblTax.Size = new System.Drawing.Size(86, 14);
        this.lblTax.TabIndex = 19;
        this.lblTax.Text = StringTable.elf(1331073174);
        this.lblTax.UseVisualThemeForForeground = false;
        // 
        // lblTerminated
        // 
        this.lblTerminated.Location = new System.Drawing.Point(10, 140);
        this.lblTerminated.Name = StringTable.elf(1331046780);
        this.lblTerminated.Size = new System.Drawing.Size(92, 14);
        this.lblTerminated.TabIndex = 22;
        this.lblTerminated.Text = StringTable.elf(1331165646);
        this.lblTerminated.UseVisualThemeForForeground = false;
        // 
        // lblEndDate
        // 
        this.lblEndDate.Location = new System.Drawing.Point(206, 115);
        this.lblEndDate.Name = StringTable.elf(1331048086);
        this.lblEndDate.Size = new System.Drawing.Size(46, 14);
        this.lblEndDate.TabIndex = 21;
        this.lblEndDate.Text = StringTable.elf(1331165652);
        this.lblEndDate.UseVisualThemeForForeground = false;
        // 
        // lblStartDate
        // 
        this.lblStartDate.Location = new System.Drawing.Point(10, 115);
        this.lblStartDate.Name = StringTable.elf(1331048005);
        this.lblStartDate.Size = new System.Drawing.Size(92, 14);
        this.lblStartDate.TabIndex = 21;
        this.lblStartDate.Text = StringTable.elf(1331166474);
        this.lblStartDate.UseVisualThemeForForeground = false;
        // 
        // cboContractType
        // 
        this.cboContractType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboContractType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboContractType.BackColor = System.Drawing.Color.White;
        this.cboContractType.DataType = teldeVex.FieldDataType.Text;
        this.cboContractType.FormattingEnabled = true;
        this.cboContractType.Items.AddRange(new object[] {
        StringTable.elf(1331041483),
        StringTable.elf(1331047146),
        StringTable.elf(1331166543)});
        this.cboContractType.Label = StringTable.elf(1331165669);
        this.cboContractType.Location = new System.Drawing.Point(702, 117);
        this.cboContractType.Mandatory = true;
        this.cboContractType.MaxLength = 50;
        this.cboContractType.Name = StringTable.elf(1331075809);
        this.cboContractType.ReadOnly = true;
        this.cboContractType.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.cboContractType.Size = new System.Drawing.Size(103, 22);
        this.cboContractType.TabIndex = 14;
        // 
        // lblContractDate
        // 
        this.lblContractDate.Location = new System.Drawing.Point(10, 35);
        this.lblContractDate.Name = StringTable.elf(1331044045);
        this.lblContractDate.Size = new System.Drawing.Size(101, 14);
        this.lblContractDate.TabIndex = 17;
        this.lblContractDate.Text = StringTable.elf(1331048101);
        this.lblContractDate.UseVisualThemeForForeground = false;
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new System.Drawing.Point(447, 120);
        this.lblStatus.Name = StringTable.elf(1331048033);
        this.lblStatus.Size = new System.Drawing.Size(86, 14);
        this.lblStatus.TabIndex = 17;
        this.lblStatus.Text = StringTable.elf(1331165680);
        this.lblStatus.UseVisualThemeForForeground = false;
        // 
        // lblRevGroup
        // 
        this.lblRevGroup.Location = new System.Drawing.Point(449, 148);
        this.lblRevGroup.Name = StringTable.elf(1331051163);
        this.lblRevGroup.Size = new System.Drawing.Size(86, 14);
        this.lblRevGroup.TabIndex = 16;
        this.lblRevGroup.Text = StringTable.elf(1331075635);
        this.lblRevGroup.UseVisualThemeForForeground = false;
        this.lblRevGroup.Visible = false;
        // 
        // txtStatus
        // 
        this.txtStatus.BackColor = System.Drawing.Color.White;
        this.txtStatus.DataType = teldeVex.FieldDataType.Text;
        this.txtStatus.FormatString = string.Empty;
        this.txtStatus.Label = StringTable.elf(1331048132);
        this.txtStatus.Location = new System.Drawing.Point(538, 117);
        this.txtStatus.Mandatory = true;
        this.txtStatus.MaxLength = 15;
        this.txtStatus.Name = StringTable.elf(1331093900);
        this.txtStatus.ReadOnly = true;
        this.txtStatus.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtStatus.Size = new System.Drawing.Size(93, 20);
        this.txtStatus.TabIndex = 13;
        // 
        // txtDescription
        // 
        this.txtDescription.BackColor = System.Drawing.Color.White;
        this.txtDescription.DataType = teldeVex.FieldDataType.Text;
        this.txtDescription.FormatString = string.Empty;
        this.txtDescription.Label = StringTable.elf(1331165214);
        this.txtDescription.Location = new System.Drawing.Point(114, 57);
        this.txtDescription.Mandatory = true;
        this.txtDescription.MaxLength = 50;
        this.txtDescription.Multiline = true;
        this.txtDescription.Name = StringTable.elf(1331088398);
        this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtDescription.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtDescription.Size = new System.Drawing.Size(282, 50);
        this.txtDescription.TabIndex = 2;
        // 
        // txtContractNo
        // 
        this.txtContractNo.BackColor = System.Drawing.Color.White;
        this.txtContractNo.DataType = teldeVex.FieldDataType.Text;
        this.txtContractNo.FormatString = string.Empty;
        this.txtContractNo.Label = StringTable.elf(1331048132);
        this.txtContractNo.Location = new System.Drawing.Point(114, 7);
        this.txtContractNo.Mandatory = true;
        this.txtContractNo.MaxLength = 15;
        this.txtContractNo.Name = StringTable.elf(1331088422);
        this.txtContractNo.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtContractNo.Size = new System.Drawing.Size(121, 20);
        this.txtContractNo.TabIndex = 0;
        // 
        // lblDescription
        // 
        this.lblDescription.Location = new System.Drawing.Point(10, 60);
        this.lblDescription.Name = StringTable.elf(1331046184);
        this.lblDescription.Size = new System.Drawing.Size(98, 14);
        this.lblDescription.TabIndex = 12;
        this.lblDescription.Text = StringTable.elf(1331165214);
        this.lblDescription.UseVisualThemeForForeground = false;
        // 
        // lblContractNo
        // 
        this.lblContractNo.Location = new System.Drawing.Point(10, 10);
        this.lblContractNo.Name = StringTable.elf(1331051140);
        this.lblContractNo.Size = new System.Drawing.Size(81, 14);
        this.lblContractNo.TabIndex = 13;
        this.lblContractNo.Text = StringTable.elf(1331088893);
        this.lblContractNo.UseVisualThemeForForeground = false;
        // 
        // tabList
        // 
        this.tabList.ActiveControl = null;
        this.tabList.Controls.Add(this.lvContracts);
        this.tabList.KeyTip = null;
        this.tabList.Name = StringTable.elf(1331060803);
        this.tabList.Size = new System.Drawing.Size(879, 502);
        this.tabList.TabIndex = 0;
        this.tabList.Text = StringTable.elf(1331166367);
        // 
        // lvContracts
        // 
        this.lvContracts.BackColor = System.Drawing.Color.Transparent;
        this.lvContracts.ColTypes = null;
        this.lvContracts.Columns = null;
        this.lvContracts.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvContracts.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.lvContracts.Location = new System.Drawing.Point(0, 0);
        this.lvContracts.LocTitles = null;
        this.lvContracts.Name = StringTable.elf(1331060816);
        this.lvContracts.ShowContextMenu = false;
        this.lvContracts.Size = new System.Drawing.Size(879, 502);
        this.lvContracts.TabIndex = 2;
        this.lvContracts.Titles = null;
        // 
        // tabRemarks
        // 
        this.tabRemarks.ActiveControl = null;
        this.tabRemarks.Controls.Add(this.txtRemarks);
        this.tabRemarks.KeyTip = null;
        this.tabRemarks.Name = StringTable.elf(1331060838);
        this.tabRemarks.Size = new System.Drawing.Size(879, 502);
        this.tabRemarks.TabIndex = 2;
        this.tabRemarks.Text = StringTable.elf(1331060855);
        // 
        // txtRemarks
        // 
        this.txtRemarks.BackColor = System.Drawing.Color.White;
        this.txtRemarks.DataType = teldeVex.FieldDataType.Text;
        this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtRemarks.FormatString = string.Empty;
        this.txtRemarks.Label = null;
        this.txtRemarks.Location = new System.Drawing.Point(0, 0);
        this.txtRemarks.Mandatory = false;
        this.txtRemarks.MaxLength = 500;
        this.txtRemarks.Multiline = true;
        this.txtRemarks.Name = StringTable.elf(1331060875);
        this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
        this.txtRemarks.Size = new System.Drawing.Size(879, 502);
        this.txtRemarks.TabIndex = 7;
        // 
        // ProjectContractForm
        // 
        this.ClientSize = new System.Drawing.Size(895, 594);
        this.Controls.Add(this.tabMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331128830);
        this.ShowActionButton = true;
        this.ShowAttachBtn = true;
        this.ShowPrintBtn = true;
        this.Text = StringTable.elf(1331165219);
        this.Load += new System.EventHandler(this.ProjectContractForm_Load);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.Controls.SetChildIndex(this.pnlBar, 0);
        this.tabDetails.ResumeLayout(false);
        this.tabDetails.PerformLayout();
        this.tabItemDetail.ResumeLayout(false);
        this.tabItemDetail.PerformLayout();
        this.tabItemGrid.ResumeLayout(false);
        this.tabList.ResumeLayout(false);
        this.tabRemarks.ResumeLayout(false);
        this.tabRemarks.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
