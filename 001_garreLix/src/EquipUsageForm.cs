/*
 * Drives an entry form for equipment usage documents. The header holds a document number, a usage
 * date and a chain of equipment, contract and department pickers, and a grid holds the detail
 * rows. Load sets up the list tab, starts a new record and builds the grid columns. Grid button
 * clicks open item and employee pickers and write the chosen values into visible and hidden
 * columns, refusing a pair of hidden ids that is already in the grid. The After* hooks keep the
 * grid in step with the header record in curtab: they clear it on new, load it on edit, validate
 * it and number the document before save, and write it with the header ID after save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FlexCell;
using garreLix;
using teldeVex;
using FastReport;

public sealed partial class EquipUsageForm : BaseForm
{
    protected override void Dispose(bool p)
    {
        // The designer's container is disposed only on an explicit dispose (p true), not from a
        // finalizer.
        if (p && this.components != null) { this.components.Dispose(); }
        base.Dispose(p);
    }

    public EquipUsageForm()
    {
        this.InitializeComponent();
        // curtab holds the header record; AfterEdit and AfterSave read its ID to tie the detail
        // rows to it.
        this.curtab = new EquipUsage();
        this.screenid = 83;
        this.EditDataSource = StringTable.GetResource(1331088666);
        this.DeleteTables = StringTable.GetResource(1331088673);
    }

    #region << Control Events >>
    private void EquipUsageForm_Load(object p, EventArgs x)
    {
        this.lvList.Titles = StringTable.GetResource(1331088573);
        this.lvList.Columns = StringTable.GetResource(1331089210);
        // The filter argument appends the current company id to a resource string. The last key is
        // the same one later passed to InitGrid and Fill.
        this.lvList.Init(StringTable.GetResource(1331088666), StringTable.GetResource(1331049501) + UserProfile.compid, StringTable.GetResource(1331039641));

        this.focusctrl = this.txtDocNo;
        // New runs before InitDetailGrid, so the header is reset before the grid columns exist.
        this.New();
        this.tabMain.SelectFirstTab();

        this.InitDetailGrid();
        // Hides the print button at run time even though the designer sets ShowPrintBtn to true.
        this.ShowPrintBtn = false;
        // Row 1 exists because the designer gives the grid three rows, one of them fixed.
        this.grdDetail.Cell(1, 1).SetFocus();
    }

    private void InitDetailGrid()
    {
        // The visible columns take a key, a caption, a type, a width and a length. Judging by
        // their use in the handlers below, the two boolean flags look like editable and mandatory,
        // and only the second column sets the last one.
        this.grdDetail.AddColumn(StringTable.GetResource(1331097860), StringTable.GetResource(1331089284), RSGColType.String, 80, 15, true, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331075257), StringTable.GetResource(1331089305), RSGColType.NString, 180, 50, true, true);
        this.grdDetail.AddColumn(StringTable.GetResource(1331089298), StringTable.GetResource(1331053878), RSGColType.Int, 60, 15, true, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331059535), StringTable.GetResource(1331053999), RSGColType.ComboBox, 60, 15, true, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331089318), StringTable.GetResource(1331089328), RSGColType.String, 100, 50, true, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331089347), StringTable.GetResource(1331089362), RSGColType.Decimal, 90, 15, true, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331060855), StringTable.GetResource(1331057585), RSGColType.String, 100, 500, false, false);
        // The four columns added with width 0 stay hidden and carry ids. The first two of them
        // form the pair that the duplicate checks in grdDetail_ButtonClick compare.
        this.grdDetail.AddColumn(StringTable.GetResource(1331089378), StringTable.GetResource(1331089378), 0, 15, false, CellTypeEnum.Text, MaskEnum.Regular, 2, AlignmentEnum.MiddleRight, string.Empty, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331053922), StringTable.GetResource(1331053922), 0, 15, false, CellTypeEnum.Text, MaskEnum.Regular, 2, AlignmentEnum.MiddleRight, string.Empty, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331039641), StringTable.GetResource(1331039641), 0, 15, false, CellTypeEnum.Text, MaskEnum.Regular, 2, AlignmentEnum.MiddleRight, string.Empty, false);
        this.grdDetail.AddColumn(StringTable.GetResource(1331039671), StringTable.GetResource(1331039671), 0, 15, false, CellTypeEnum.Text, MaskEnum.Regular, 2, AlignmentEnum.MiddleRight, string.Empty, false);

        // InitGrid binds the columns to an EquipUsageDetail row object, keyed by the same resource
        // key used by Fill and lvList.Init.
        this.grdDetail.InitGrid(new EquipUsageDetail(), StringTable.GetResource(1331039641));

        // These five fixed choices fill the combo column added above; picking an item can also set
        // that column directly.
        this.grdDetail.ComboBox(StringTable.GetResource(1331053999)).Items.Add(StringTable.GetResource(1331088911));
        this.grdDetail.ComboBox(StringTable.GetResource(1331053999)).Items.Add(StringTable.GetResource(1331088925));
        this.grdDetail.ComboBox(StringTable.GetResource(1331053999)).Items.Add(StringTable.GetResource(1331088919));
        this.grdDetail.ComboBox(StringTable.GetResource(1331053999)).Items.Add(StringTable.GetResource(1331088936));
        this.grdDetail.ComboBox(StringTable.GetResource(1331053999)).Items.Add(StringTable.GetResource(1331088959));


    }

    private void grdDetail_ButtonClick(object p, Grid.ButtonClickEventArgs x)
    {
        // Row 0 is the fixed header row, so clicks there are ignored.
        if (x.Row == 0)
        {
            return;
        }
        if (x.Col == this.grdDetail.IndexOf(StringTable.GetResource(1331089284)))
        {
            Point point = this.grdDetail.Cell(x.Row, x.Col).Bounds.Location;
            // The picker opens at the clicked cell and returns null on cancel; only the first
            // returned row is used.
            System.Data.DataRow[] array = Item.ShowList(this.grdDetail, new Point?(point), 0, StringTable.GetResource(1331072017), string.Empty);
            if (array != null)
            {
                int inventoryID = Convert.ToInt32(array[0][StringTable.GetResource(1331053922)].ToString());
                // If the row already shows this same item, nothing changes and no duplicate
                // warning is raised.
                if (this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089284)).Text != string.Empty && this.grdDetail.Cell(x.Row, StringTable.GetResource(1331053922)).Text == inventoryID.ToString())
                {
                    return;
                }
                var chkPeriod = 0;
                // This reads the second hidden column, which the employee picker below fills with
                // the employee id.
                chkPeriod = this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089378)).IntegerValue;

                int indexItem = this.grdDetail.IndexOf(StringTable.GetResource(1331053922));
                // The check joins both hidden column indexes and both values with the same
                // separator. For example, item 12 and employee 7 become "12" + sep + "7", and the
                // pair is refused if any row already holds it.
                var checkStr = indexItem + StringTable.GetResource(1331063599) + this.grdDetail.IndexOf(StringTable.GetResource(1331089378));
                var checkValue = inventoryID + StringTable.GetResource(1331063599) + chkPeriod;
                if (this.grdDetail.Exists(checkStr, checkValue, 0))
                {
                    Msg.Warning(StringTable.GetResource(1331053687));
                    return;
                }

                // The item's own id goes into the hidden column only after the duplicate check has
                // passed.
                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089284)).Text = array[0][StringTable.GetResource(1331046509)].ToString();
                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089305)).Text = array[0][StringTable.GetResource(1331053855)].ToString();

                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331053999)).Text = array[0][StringTable.GetResource(1331053999)].ToString();
                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331053922)).Text = array[0][StringTable.GetResource(1331053922)].ToString();
            }
        }
        if (x.Col == this.grdDetail.IndexOf(StringTable.GetResource(1331089328)))
        {
            Point point2 = this.grdDetail.Cell(x.Row, x.Col).Bounds.Location;
            System.Data.DataRow[] array2 = Employee.ShowList(this.grdDetail, new Point?(point2), string.Empty, StringTable.GetResource(1331088947));
            if (array2 != null)
            {
                Int32 chkPeriod = 0;
                Int32 eid = 0;
                // Despite its name, chkPeriod here holds the row's item id from the hidden column.
                // The check is therefore the same item-and-employee pair test as above.
                chkPeriod = this.grdDetail.Cell(x.Row, StringTable.GetResource(1331053922)).IntegerValue;
                eid = Convert.ToInt32(array2[0][StringTable.GetResource(1331037039)].ToString());

                int indexItem = this.grdDetail.IndexOf(StringTable.GetResource(1331053922));
                var checkStr = indexItem + StringTable.GetResource(1331063599) + this.grdDetail.IndexOf(StringTable.GetResource(1331089378));
                var checkValue = chkPeriod + StringTable.GetResource(1331063599) + eid;
                if (this.grdDetail.Exists(checkStr, checkValue, 0))
                {
                    Msg.Warning(StringTable.GetResource(1331053687));
                    return;
                }
                // The employee id goes into the hidden column that the item check reads, so both
                // pickers guard the same combination.
                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089328)).Text = array2[0][StringTable.GetResource(1331076647)].ToString();
                this.grdDetail.Cell(x.Row, StringTable.GetResource(1331089378)).Text = array2[0][StringTable.GetResource(1331037039)].ToString();
            }
        }
    }

    private void btnInsert_Click(object p, EventArgs x)
    {
        // This inserts one row at the active cell's row, moving the rows below it down.
        this.grdDetail.InsertRow(this.grdDetail.ActiveCell.Row, 1);
    }
    #endregion

    #region << Override functions >>
    public void AfterEdit()
    {
        // Loads the detail rows belonging to the header record being edited.
        this.grdDetail.Edit(this.curtab.ID, string.Empty, string.Empty, true);
        this.grdDetail.Cell(1, 1).SetFocus();
    }

    public void AfterNew()
    {
        this.grdDetail.New();
        this.grdDetail.Cell(1, 1).SetFocus();
        // With auto numbering the number is generated and locked, and its numeric part is stored
        // on curtab. Otherwise the user types the number and the stored value is reset to 0.
        if (Document.IsAuto(StringTable.GetResource(1331088535)))
        {
            int autonum = 0;
            this.txtDocNo.Text = Document.NewID(StringTable.GetResource(1331088535), ref autonum, string.Empty);
            this.curtab.SetValue(StringTable.GetResource(1331063847), autonum);
            this.txtDocNo.ReadOnly = true;
            return;
        }
        this.txtDocNo.ReadOnly = false;
        this.curtab.SetValue(StringTable.GetResource(1331063847), 0);
    }

    public bool AfterValidata()
    {
        // The grid is validated first, so header numbering is skipped when the detail rows fail
        // validation.
        if (!this.grdDetail.Validata(true))
        {
            return false;
        }
        // In iMode 0 with auto numbering, a new number is drawn again just before saving. The
        // shown number is replaced if another save took the one given in AfterNew.
        if (this.iMode == 0 && Document.IsAuto(StringTable.GetResource(1331088535)))
        {
            int autoNum = 0;
            var sid = Document.NewID(StringTable.GetResource(1331088535), ref autoNum, string.Empty);
            this.curtab.SetValue(StringTable.GetResource(1331063847), autoNum);
            if (this.txtDocNo.Text != sid)
            {
                this.txtDocNo.Text = sid;
            }
        }
        return true;
    }

    public void AfterSave()
    {
        // Fill runs before Update so the rows carry the saved header ID when they are written with
        // the user id.
        this.grdDetail.Fill(StringTable.GetResource(1331039641), this.curtab.ID, 0);
        this.grdDetail.Update(UserProfile.userid);
    }
    #endregion

    #region << Local function >>

    //Show list hợp đồng
    private void cboContract_CustomDropDown(object p)
    {
        // The contract list depends on lblRefID, so nothing opens until it holds a value.
        if (this.lblRefID.Text == string.Empty)
        {
            Msg.Warning(StringTable.GetResource(1331088986));
            return;
        }
        var contract = garreLix.ProjContract.ShowList(this.cboContract, this.lblRefID.IntegerValue, StringTable.GetResource(1331074593));

        if (contract != null)
        {
            this.cboContract.Text = contract[0][StringTable.GetResource(1331047048)].ToString();
            this.lblContractID.Text = contract[0][StringTable.GetResource(1331047419)].ToString();
            this.txtContractName.Text = contract[0][StringTable.GetResource(1331089042)].ToString();
        }
    }

    //Show list Bộ phận thi công
    private void cboDept_CustomDropDown(object p)
    {
        // The department list is limited to the chosen contract, so a contract has to be picked
        // first, either here or through cboEquip.
        if (this.lblContractID.Text == string.Empty)
        {
            Msg.Warning(StringTable.GetResource(1331089087));
            return;
        }
        var contractItem = garreLix.ProjContractItem.ShowList(this.cboDept, null, this.lblContractID.IntegerValue, string.Empty);

        if (contractItem != null)
        {
            this.cboDept.Text = contractItem[0][StringTable.GetResource(1331046509)].ToString();
            this.txtDeptName.Text = contractItem[0][StringTable.GetResource(1331046498)].ToString();
            this.lblDeptID.Text = contractItem[0][StringTable.GetResource(1331046934)].ToString();
        }
    }

    //Item Selected List hợp đồng
    private void cboEquip_CustomDropDown(object p)
    {
        // Contract and department values depend on the equipment choice, so they are cleared
        // before they are looked up again.
        this.txtContractName.Text = string.Empty;
        this.cboContract.Text = string.Empty;
        this.lblContractID.Text = string.Empty;
        this.cboDept.Text = string.Empty;
        this.txtDeptName.Text = string.Empty;
        this.lblDeptID.Text = string.Empty;

        // The query text joins lblRefID, the company id and the year id onto resource strings.
        string s = StringTable.GetResource(1331089143) + this.lblRefID.IntegerValue +
                   StringTable.GetResource(1331087649) + garreLix.UserProfile.compid +
                   StringTable.GetResource(1331049159) + garreLix.UserProfile.yearid;

        garreLix.SQLQuery tap = new garreLix.SQLQuery(s, false);

        // When the query returns no row, the contract fields stay empty and the user must pick a
        // contract by hand.
        if (tap.Count > 0)
        {
            this.cboContract.Text = tap.GetString(StringTable.GetResource(1331047048));
            this.txtContractName.Text = tap.GetString(StringTable.GetResource(1331089042));
            this.lblContractID.Text = tap.GetString(StringTable.GetResource(1331047419));
            // The contract box's color is reset after it is filled automatically.
            this.cboContract.ResetColor();
        }
    }

    //Button Tab Event
    private void grdDetail_KeyDown(object p, KeyEventArgs x)
    {
        if (x.KeyCode == Keys.Tab)
        {
            this.txtDocNo.Focus();
            // Suppressing the key stops the grid from also handling Tab after focus has moved to
            // the document number.
            x.SuppressKeyPress = true;
        }
    }
    #endregion
}
