/*
 * Lists ship-address records from com_shipaddr and fills city details in for the user. The
 * constructor binds the form to a ShipAddr object, a screen id and the delete metadata. Load then
 * sets up the list tab, starts a new record and selects the first tab. A city can be chosen from
 * the drop-down or typed and confirmed with Enter. Both paths copy the same city columns into four
 * text boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using teldeVex;
using garreLix;

public sealed partial class ShipAddrForm : BaseForm
{
    public ShipAddrForm()
    {
        InitializeComponent();

        #region Control Atribute
        this.curtab = new ShipAddr();
        this.screenid = 49;
        this.DeleteTables = StoredDef.DEL_SHIPADR_TABLES;
        this.DeleteDepends = StoredDef.DEL_SHIPADR_DEPENDS;
        this.DeleteTitles = StoredDef.DEL_SHIPADR_TITLES;
        #endregion
    }

    private void ShipAddr_Load(object sender, EventArgs e)
    {
        this.listview.Titles = StoredDef.LIST_SHIPADR_TITLES;
        this.listview.Columns = StoredDef.LIST_SHIPADR_COLUMNS;
        this.listview.ColSeq = StoredDef.LIST_SHIPADR_SEQ;
        // The condition is the LIST_SHIPADR_COND prefix with UserProfile.compid appended, so only
        // the current company's rows are listed.
        this.listview.Init("com_shipaddr", StoredDef.LIST_SHIPADR_COND + UserProfile.compid, StoredDef.LIST_SHIPADR_CONS);
        
        focusctrl = this.txtContact;
        New();
        tpgTab.SelectFirstTab();

    }

    public void Print()
    {
        ReportPrinter.PrintShipAddrReport();
    }

    #region 界面事件绑定
    // 城市选择
    private void txtCity_CustomDropDown(object sender)
    {
        DataRow[] rows = City.ShowList(this.txtCity);
        // A null result leaves every field unchanged; otherwise only rows[0] is read.
        if (rows != null)
        {
            this.txtCity.Text = rows[0][StoredDef.COMN_CITY_CITYNM].ToString();
            this.txtAddr3.Text = rows[0][StoredDef.COMN_CITY_AREACD].ToString();
            this.txtCptyNm.Text = rows[0][StoredDef.COMN_CITY_POST].ToString();
            this.txtOddress.Text = rows[0][StoredDef.COMN_CITY_CITYCD].ToString();
            // The area-code column fills both txtAddr3 and txtPostCd.
            this.txtPostCd.Text = rows[0][StoredDef.COMN_CITY_AREACD].ToString();
            this.txtAddr3.ResetColor();
            this.txtCptyNm.ResetColor();
            this.txtOddress.ResetColor();
            this.txtPostCd.ResetColor();
        }
    }
    private void txtCity_SelectByEnter()
    {
        // Empty text skips the lookup entirely.
        if (this.txtCity.Text != string.Empty)
        {
            // Single quotes are doubled, so a name like O'Hare stays one SQL literal; city_nm must
            // match exactly.
            DataRow row = SQLQuery.GetRow("select * from com_city where city_nm = '" + this.txtCity.Text.Replace("'", "''") + "'", null);
            if (row != null)
            {
                this.txtCity.Text = row[StoredDef.COMN_CITY_CITYNM].ToString();
                this.txtAddr3.Text = row[StoredDef.COMN_CITY_AREACD].ToString();
                this.txtCptyNm.Text = row[StoredDef.COMN_CITY_POST].ToString();
                this.txtOddress.Text = row[StoredDef.COMN_CITY_CITYCD].ToString();
                this.txtPostCd.Text = row[StoredDef.COMN_CITY_AREACD].ToString();
                this.txtAddr3.ResetColor();
                this.txtCptyNm.ResetColor();
                this.txtOddress.ResetColor();
                this.txtPostCd.ResetColor();
            }
            else
            {
                // With no match, the city box is cleared but the other four keep their earlier
                // values.
                Msg.Warning("此城市不存在，请检查输入的字符是否正确");
                this.txtCity.Text = string.Empty;
            }
        }
    }
    #endregion
}
