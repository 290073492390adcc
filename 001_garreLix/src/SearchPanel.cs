/*
 * A search user control with radio buttons for the straight and SOD methods, text boxes for asset
 * and depreciation figures, an RSFlexGrid for results, and public search and export buttons. It
 * owns a private DataTable that is created after layout.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

public sealed partial class SearchPanel : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.RadioButton rbtnStraight;
    private Elegant.Ui.RadioButton rbtnSOD;
    private Elegant.Ui.Label lbl_DepMethod;
    private teldeVex.VALRARIXTextBox mtxtAssetID;
    private teldeVex.VALRARIXTextBox mtxtDepLife;
    private teldeVex.VALRARIXTextBox mtxtAssetNo;
    private teldeVex.VALRARIXTextBox mtxtAssetName;
    private teldeVex.VALRARIXTextBox mtxtCost;
    private Elegant.Ui.Label lbl_AssetID;
    private Elegant.Ui.Label lblDepLife;
    private Elegant.Ui.Label lblDepMth;
    private Elegant.Ui.Label lbl_AssetName;
    private Elegant.Ui.Label lbl_AssetNo;
    private garreLix.RSFlexGrid gridData;
    /// <summary>
    /// Both buttons are public so the hosting form can attach its own handlers or change their
    /// state.
    /// </summary>
    public Elegant.Ui.Button searchButton;
    public Elegant.Ui.Button exportButton;
    private Elegant.Ui.Label lbl1;
    private teldeVex.VALRARIXTextBox mtxtSalvageValue;
    private teldeVex.VALRARIXTextBox mtxtPurUOM;
    private teldeVex.VALRARIXTextBox txtAddCost;
    private teldeVex.VALRARIXTextBox txtDepRatePerYear;
    /// <summary>
    /// A plain int field with no range check that stays 0 until a caller assigns it.
    /// </summary>
    public int ResultLimit;
    private DataTable   gtDataTable;
    public SearchPanel()
    {
        this.InitializeComponent();
        this.gtDataTable = new DataTable();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
