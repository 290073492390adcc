/*
 * A Windows Forms screen for Designation records built on garreLix.BaseForm, with screen id 40 and
 * delete settings that cover the Designation and EPF tables. When the form loads, it configures
 * the lookup list and starts a new record. Unlike the delivery-terms screen, it has no
 * auto-numbering hooks, and Print runs the register report.
 */
using garlaTecBiz;

public sealed class DesignationForm : garreLix.BaseForm
{
    public DesignationForm()
    {
        this.InitializeComponent();
        this.curtab = new garreLix.Designation();
        this.screenid = 40;
        this.DeleteTables = "Designation\u0003EPF";
        this.DeleteDepends = "11;CCCP1\u00032;AND";
        this.DeleteTitles = "Designation\u0003EPF";
    }
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        this.cardsList.Titles = "Code,150,Id,0";
        // The designame column matches the Name of codeTextBox; rename both together.
        this.cardsList.Columns = "designame,desigid";
        // The filter is empty, so the list is not limited to a company, unlike the DelTerms list.
        this.cardsList.Init("Designation", string.Empty, "designame");
        this.focusctrl = this.codeTextBox;
        this.lvItemIndex = 1;
        this.New();
        this.tabControl.SelectFirstTab();
    }
    public void Print()
    {
        ReportPrinter.PrintRegisterReport();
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
        tabControl = new Elegant.Ui.TabControl();
        detailsTab = new Elegant.Ui.TabPage();
        codeTextBox = new teldeVex.VALRARIXTextBox();
        codeLabel = new Elegant.Ui.Label();
        lookupTab = new Elegant.Ui.TabPage();
        cardsList = new garreLix.VALRARIXListView();
        notesTab = new Elegant.Ui.TabPage();
        notesTextBox = new teldeVex.VALRARIXTextBox();
        ((System.Windows.Forms.Control)detailsTab).SuspendLayout();
        ((System.Windows.Forms.Control)lookupTab).SuspendLayout();
        ((System.Windows.Forms.Control)notesTab).SuspendLayout();
        base.SuspendLayout();
        ((System.Windows.Forms.Control)this.pnlBar).Size = new System.Drawing.Size(581, 33);
        ((System.Windows.Forms.Control)tabControl).Location = new System.Drawing.Point(9, 40);
        ((System.Windows.Forms.Control)tabControl).Name = "tabGen";
        tabControl.SelectedTabPage = detailsTab;
        ((System.Windows.Forms.Control)tabControl).Size = new System.Drawing.Size(563, 251);
        ((System.Windows.Forms.Control)tabControl).TabIndex = 16;
        tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { lookupTab, detailsTab, notesTab });
        ((System.Windows.Forms.Control)tabControl).Text = "toolTabControl1";
        detailsTab.ActiveControl = null;
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(codeTextBox);
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(codeLabel);
        ((Elegant.Ui.Control)detailsTab).KeyTip = null;
        ((System.Windows.Forms.Control)detailsTab).Name = "Details";
        ((System.Windows.Forms.Control)detailsTab).Size = new System.Drawing.Size(561, 229);
        ((System.Windows.Forms.Control)detailsTab).TabIndex = 1;
        ((System.Windows.Forms.Control)detailsTab).Text = "Detail";
        codeTextBox.BackColor = System.Drawing.Color.White;
        codeTextBox.DataType = teldeVex.FieldDataType.@string;
        codeTextBox.FormatString = "";
        codeTextBox.Label = "Code";
        ((System.Windows.Forms.Control)codeTextBox).Location = new System.Drawing.Point(78, 18);
        codeTextBox.Mandatory = true;
        ((System.Windows.Forms.Control)codeTextBox).Name = "flddesigname";
        codeTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)codeTextBox).Size = new System.Drawing.Size(188, 20);
        ((System.Windows.Forms.Control)codeTextBox).TabIndex = 0;
        ((System.Windows.Forms.Control)codeLabel).Location = new System.Drawing.Point(10, 20);
        ((System.Windows.Forms.Control)codeLabel).Name = "label7";
        ((System.Windows.Forms.Control)codeLabel).Size = new System.Drawing.Size(56, 14);
        ((System.Windows.Forms.Control)codeLabel).TabIndex = 0;
        ((System.Windows.Forms.Control)codeLabel).Text = "Code";
        ((Elegant.Ui.Control)codeLabel).UseVisualThemeForForeground = false;
        lookupTab.ActiveControl = null;
        ((System.Windows.Forms.Control)lookupTab).Controls.Add(cardsList);
        ((Elegant.Ui.Control)lookupTab).KeyTip = null;
        ((System.Windows.Forms.Control)lookupTab).Name = "Lookup";
        ((System.Windows.Forms.Control)lookupTab).Size = new System.Drawing.Size(561, 229);
        ((System.Windows.Forms.Control)lookupTab).TabIndex = 0;
        ((System.Windows.Forms.Control)lookupTab).Text = "Code";
        ((System.Windows.Forms.Control)cardsList).BackColor = System.Drawing.Color.Transparent;
        cardsList.ColTypes = null;
        cardsList.Columns = null;
        ((System.Windows.Forms.Control)cardsList).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)cardsList).Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((System.Windows.Forms.Control)cardsList).Location = new System.Drawing.Point(0, 0);
        cardsList.LocTitles = null;
        ((System.Windows.Forms.Control)cardsList).Name = "lvBrowse";
        cardsList.ShowContextMenu = false;
        ((System.Windows.Forms.Control)cardsList).Size = new System.Drawing.Size(561, 229);
        ((System.Windows.Forms.Control)cardsList).TabIndex = 1;
        cardsList.Titles = null;
        notesTab.ActiveControl = null;
        ((System.Windows.Forms.Control)notesTab).Controls.Add(notesTextBox);
        ((Elegant.Ui.Control)notesTab).KeyTip = null;
        ((System.Windows.Forms.Control)notesTab).Name = "Notes";
        ((System.Windows.Forms.Control)notesTab).Size = new System.Drawing.Size(561, 229);
        ((System.Windows.Forms.Control)notesTab).TabIndex = 2;
        ((System.Windows.Forms.Control)notesTab).Text = "Notes";
        notesTextBox.BackColor = System.Drawing.Color.White;
        notesTextBox.DataType = teldeVex.FieldDataType.@string;
        ((System.Windows.Forms.Control)notesTextBox).Dock = System.Windows.Forms.DockStyle.Fill;
        notesTextBox.FormatString = "";
        notesTextBox.Label = null;
        ((System.Windows.Forms.Control)notesTextBox).Location = new System.Drawing.Point(0, 0);
        notesTextBox.Mandatory = false;
        notesTextBox.MaxLength = 500;
        notesTextBox.Multiline = true;
        ((System.Windows.Forms.Control)notesTextBox).Name = "ltd500";
        ((System.Windows.Forms.TextBox)notesTextBox).ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        notesTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)notesTextBox).Size = new System.Drawing.Size(561, 229);
        ((System.Windows.Forms.Control)notesTextBox).TabIndex = 6;
        ((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(581, 322);
        base.Controls.Add(tabControl);
        ((System.Windows.Forms.Form)this).MaximizeBox = false;
        ((System.Windows.Forms.Form)this).MinimizeBox = false;
        ((System.Windows.Forms.Control)this).Name = "Designation";
        base.ShowActionButton = true;
        base.ShowAttachBtn = true;
        base.ShowPrintBtn = true;
        ((System.Windows.Forms.Control)this).Text = "Designation";
        ((System.Windows.Forms.Form)this).Load += new System.EventHandler(OnFormLoad);
        ((System.Windows.Forms.Control)this).Controls.SetChildIndex(tabControl, 0);
        ((System.Windows.Forms.Control)this).Controls.SetChildIndex(pnlBar, 0);
        ((System.Windows.Forms.Control)detailsTab).ResumeLayout(false);
        ((System.Windows.Forms.Control)detailsTab).PerformLayout();
        ((System.Windows.Forms.Control)lookupTab).ResumeLayout(false);
        ((System.Windows.Forms.Control)notesTab).ResumeLayout(false);
        ((System.Windows.Forms.Control)notesTab).PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.TabControl tabControl;
    private Elegant.Ui.TabPage lookupTab;
    private Elegant.Ui.TabPage detailsTab;
    private Elegant.Ui.TabPage notesTab;
    private teldeVex.VALRARIXTextBox notesTextBox;
    private garreLix.VALRARIXListView cardsList;
    private teldeVex.VALRARIXTextBox codeTextBox;
    private Elegant.Ui.Label codeLabel;
}
