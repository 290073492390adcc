public sealed partial class SearchPanel
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.rbtnStraight = new Elegant.Ui.RadioButton();
        this.rbtnSOD = new Elegant.Ui.RadioButton();
        this.lbl_DepMethod = new Elegant.Ui.Label();
        this.mtxtAssetID = new teldeVex.VALRARIXTextBox();
        this.mtxtDepLife = new teldeVex.VALRARIXTextBox();
        this.mtxtAssetNo = new teldeVex.VALRARIXTextBox();
        this.mtxtAssetName = new teldeVex.VALRARIXTextBox();
        this.mtxtCost = new teldeVex.VALRARIXTextBox();
        this.lbl_AssetID = new Elegant.Ui.Label();
        this.lblDepLife = new Elegant.Ui.Label();
        this.lblDepMth = new Elegant.Ui.Label();
        this.lbl_AssetName = new Elegant.Ui.Label();
        this.lbl_AssetNo = new Elegant.Ui.Label();
        this.gridData = new garreLix.RSFlexGrid();
        this.searchButton = new Elegant.Ui.Button();
        this.exportButton = new Elegant.Ui.Button();
        this.lbl1 = new Elegant.Ui.Label();
        this.mtxtSalvageValue = new teldeVex.VALRARIXTextBox();
        this.mtxtPurUOM = new teldeVex.VALRARIXTextBox();
        this.txtAddCost = new teldeVex.VALRARIXTextBox();
        this.txtDepRatePerYear = new teldeVex.VALRARIXTextBox();
        this.SuspendLayout();
        // Labels and boxes stand in rows down the control, the grid fills the rest.
        int top = 8;
        foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.rbtnStraight, this.rbtnSOD, this.lbl_DepMethod, this.mtxtAssetID, this.mtxtDepLife, this.mtxtAssetNo, this.mtxtAssetName, this.mtxtCost, this.lbl_AssetID, this.lblDepLife, this.lblDepMth, this.lbl_AssetName, this.lbl_AssetNo, this.searchButton, this.exportButton, this.lbl1, this.mtxtSalvageValue, this.mtxtPurUOM, this.txtAddCost, this.txtDepRatePerYear })
        {
            c.Location = new System.Drawing.Point(c is Elegant.Ui.Label ? 8 : 120, top);
            c.Size = new System.Drawing.Size(c is Elegant.Ui.Label ? 110 : 200, 20);
            if (!(c is Elegant.Ui.Label))
                top += 24;
            this.Controls.Add(c);
        }
        this.gridData.Location = new System.Drawing.Point(8, top);
        this.gridData.Size = new System.Drawing.Size(600, 240);
        this.Controls.Add(this.gridData);
        this.Name = "SearchPanel";
        this.Size = new System.Drawing.Size(620, top + 260);
        this.ResumeLayout(false);
    }
}
