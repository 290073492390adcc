/*
 * A Windows Forms screen that edits delivery-term records on top of garreLix.BaseForm, which
 * receives its table object, screen id and delete settings from the constructor. When the form
 * loads, it sets up the lookup list over the DelTerms table for the current company and then
 * starts a new record. AfterNew and AfterValidata share the auto-numbering rule: when
 * Document.IsAuto reports DelTerms as automatic, NewID supplies the code text and the numeric
 * "iid" value.
 */
using garlaTecBiz;

public sealed class DeliveryTermsForm : garreLix.BaseForm
{
    public DeliveryTermsForm()
    {
        this.InitializeComponent();
        this.curtab = new garreLix.DelTerms();
        this.screenid = 93;
        this.DeleteTables = "DelTerms\u0003DelTermsDtl";
        this.DeleteDepends = "10;PSSING\u00032;AND";
        this.DeleteTitles = "Delivery Terms\u0003Delivery Terms Details";
    }
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        // Titles alternates a heading with a width, and its order matches Columns, so the width-0
        // ID entry belongs to dtid.
        this.cardsList.Titles = "Delivery Terms,100,Description,250,ID,0";
        this.cardsList.Columns = "deltermcode,delterms,dtid";
        this.cardsList.ColSeq = "deltermcode,delterms";
        // The filter string is built from the current company id, so the list shows only that
        // company's rows.
        this.cardsList.Init("DelTerms", "compid=" + garreLix.UserProfile.compid, "deltermcode");
        this.focusctrl = this.termsTextBox;
        this.New();
        this.tabControl.SelectFirstTab();
    }
    public void AfterNew()
    {
        int iid = 0;
        if (garreLix.Document.IsAuto("DelTerms"))
        {
            // NewID returns the code text and writes the numeric id through ref iid. The box is
            // read-only so the generated code stays as issued.
            this.termsTextBox.Text = garreLix.Document.NewID("DelTerms", ref iid, string.Empty, true);
            this.curtab.SetValue("iid", iid);
            this.termsTextBox.ReadOnly = true;
            return;
        }
        this.termsTextBox.ReadOnly = false;
        // With manual codes, iid goes back to 0 so no id from an earlier record is carried over.
        this.curtab.SetValue("iid", 0);
    }
    public bool AfterValidata()
    {
        if (this.iMode == 0)
        {
            string cardid = string.Empty;
            int iid = 0;
            if (garreLix.Document.IsAuto("DelTerms"))
            {
                // A new id is requested again here, and if it differs from the code shown since
                // AfterNew, it replaces that code.
                cardid = garreLix.Document.NewID("DelTerms", ref iid, string.Empty, true);
                this.curtab.SetValue("iid", iid);
                if (this.termsTextBox.Text != cardid)
                {
                    this.termsTextBox.Text = cardid;
                }
            }
        }
        // This always returns true, so this hook never stops validation.
        return true;
    }
    public void Print()
    {
        ReportPrinter.PrintDeliveryTermsReport();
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
        descriptionLabel = new Elegant.Ui.Label();
        termsLabel = new Elegant.Ui.Label();
        descriptionTextBox = new teldeVex.VALRARIXTextBox();
        termsTextBox = new teldeVex.VALRARIXTextBox();
        lookupTab = new Elegant.Ui.TabPage();
        cardsList = new garreLix.VALRARIXListView();
        notesTab = new Elegant.Ui.TabPage();
        notesTextBox = new teldeVex.VALRARIXTextBox();
        ((System.Windows.Forms.Control)detailsTab).SuspendLayout();
        ((System.Windows.Forms.Control)lookupTab).SuspendLayout();
        ((System.Windows.Forms.Control)notesTab).SuspendLayout();
        base.SuspendLayout();
        ((System.Windows.Forms.Control)this.pnlBar).Size = new System.Drawing.Size(470, 33);
        ((System.Windows.Forms.Control)tabControl).Location = new System.Drawing.Point(6, 43);
        ((System.Windows.Forms.Control)tabControl).Name = "tabGen";
        tabControl.SelectedTabPage = detailsTab;
        ((System.Windows.Forms.Control)tabControl).Size = new System.Drawing.Size(457, 269);
        ((System.Windows.Forms.Control)tabControl).TabIndex = 16;
        tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] { lookupTab, detailsTab, notesTab });
        ((System.Windows.Forms.Control)tabControl).Text = "toolTabControl1";
        detailsTab.ActiveControl = null;
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(descriptionLabel);
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(termsLabel);
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(descriptionTextBox);
        ((System.Windows.Forms.Control)detailsTab).Controls.Add(termsTextBox);
        ((Elegant.Ui.Control)detailsTab).KeyTip = null;
        ((System.Windows.Forms.Control)detailsTab).Name = "Details";
        ((System.Windows.Forms.Control)detailsTab).Size = new System.Drawing.Size(455, 247);
        ((System.Windows.Forms.Control)detailsTab).TabIndex = 1;
        ((System.Windows.Forms.Control)detailsTab).Text = "Details";
        ((System.Windows.Forms.Control)descriptionLabel).Location = new System.Drawing.Point(10, 38);
        ((System.Windows.Forms.Control)descriptionLabel).Name = "label3";
        ((System.Windows.Forms.Control)descriptionLabel).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)descriptionLabel).TabIndex = 1;
        ((System.Windows.Forms.Control)descriptionLabel).Text = "Delivery Terms";
        ((Elegant.Ui.Control)descriptionLabel).UseVisualThemeForForeground = false;
        ((System.Windows.Forms.Control)termsLabel).Location = new System.Drawing.Point(10, 10);
        ((System.Windows.Forms.Control)termsLabel).Name = "label7";
        ((System.Windows.Forms.Control)termsLabel).Size = new System.Drawing.Size(100, 14);
        ((System.Windows.Forms.Control)termsLabel).TabIndex = 1;
        ((System.Windows.Forms.Control)termsLabel).Text = "Delivery Terms";
        ((Elegant.Ui.Control)termsLabel).UseVisualThemeForForeground = false;
        descriptionTextBox.BackColor = System.Drawing.Color.White;
        descriptionTextBox.DataType = teldeVex.FieldDataType.@string;
        descriptionTextBox.FormatString = "";
        descriptionTextBox.Label = null;
        ((System.Windows.Forms.Control)descriptionTextBox).Location = new System.Drawing.Point(113, 35);
        descriptionTextBox.Mandatory = true;
        ((System.Windows.Forms.Control)descriptionTextBox).Name = "flddelterms";
        descriptionTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)descriptionTextBox).Size = new System.Drawing.Size(264, 20);
        ((System.Windows.Forms.Control)descriptionTextBox).TabIndex = 1;
        termsTextBox.BackColor = System.Drawing.Color.White;
        termsTextBox.DataType = teldeVex.FieldDataType.@string;
        termsTextBox.FormatString = "";
        termsTextBox.Label = null;
        ((System.Windows.Forms.Control)termsTextBox).Location = new System.Drawing.Point(113, 7);
        termsTextBox.Mandatory = true;
        ((System.Windows.Forms.Control)termsTextBox).Name = "flddeltermcode";
        termsTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)termsTextBox).Size = new System.Drawing.Size(100, 20);
        ((System.Windows.Forms.Control)termsTextBox).TabIndex = 0;
        lookupTab.ActiveControl = null;
        ((System.Windows.Forms.Control)lookupTab).Controls.Add(cardsList);
        ((Elegant.Ui.Control)lookupTab).KeyTip = null;
        ((System.Windows.Forms.Control)lookupTab).Name = "Lookup";
        ((System.Windows.Forms.Control)lookupTab).Size = new System.Drawing.Size(455, 247);
        ((System.Windows.Forms.Control)lookupTab).TabIndex = 0;
        ((System.Windows.Forms.Control)lookupTab).Text = "Lookup";
        ((System.Windows.Forms.Control)cardsList).BackColor = System.Drawing.Color.Transparent;
        cardsList.ColTypes = null;
        cardsList.Columns = null;
        ((System.Windows.Forms.Control)cardsList).Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.Windows.Forms.Control)cardsList).Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ((System.Windows.Forms.Control)cardsList).Location = new System.Drawing.Point(0, 0);
        cardsList.LocTitles = null;
        ((System.Windows.Forms.Control)cardsList).Name = "lvBrowse";
        cardsList.ShowContextMenu = false;
        ((System.Windows.Forms.Control)cardsList).Size = new System.Drawing.Size(455, 247);
        ((System.Windows.Forms.Control)cardsList).TabIndex = 17;
        cardsList.Titles = null;
        notesTab.ActiveControl = null;
        ((System.Windows.Forms.Control)notesTab).Controls.Add(notesTextBox);
        ((Elegant.Ui.Control)notesTab).KeyTip = null;
        ((System.Windows.Forms.Control)notesTab).Name = "Notes";
        ((System.Windows.Forms.Control)notesTab).Size = new System.Drawing.Size(455, 247);
        ((System.Windows.Forms.Control)notesTab).TabIndex = 2;
        ((System.Windows.Forms.Control)notesTab).Text = "Notes";
        notesTextBox.BackColor = System.Drawing.Color.White;
        notesTextBox.DataType = teldeVex.FieldDataType.@string;
        ((System.Windows.Forms.Control)notesTextBox).Dock = System.Windows.Forms.DockStyle.Fill;
        notesTextBox.FormatString = "";
        notesTextBox.Label = null;
        ((System.Windows.Forms.Control)notesTextBox).Location = new System.Drawing.Point(0, 0);
        notesTextBox.Mandatory = false;
        notesTextBox.Multiline = true;
        ((System.Windows.Forms.Control)notesTextBox).Name = "fldnotes";
        notesTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
        ((System.Windows.Forms.Control)notesTextBox).Size = new System.Drawing.Size(455, 247);
        ((System.Windows.Forms.Control)notesTextBox).TabIndex = 17;
        ((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(470, 342);
        base.Controls.Add(tabControl);
        ((System.Windows.Forms.Form)this).MaximizeBox = false;
        ((System.Windows.Forms.Form)this).MinimizeBox = false;
        ((System.Windows.Forms.Control)this).Name = "DelTerms";
        base.ShowActionButton = true;
        base.ShowAttachBtn = true;
        base.ShowPrintBtn = true;
        ((System.Windows.Forms.Control)this).Text = "Delivery Terms";
        ((System.Windows.Forms.Form)this).Load += new System.EventHandler(OnFormLoad);
        ((System.Windows.Forms.Control)this).Controls.SetChildIndex(pnlBar, 0);
        ((System.Windows.Forms.Control)this).Controls.SetChildIndex(tabControl, 0);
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
    private Elegant.Ui.TabPage notesTab;
    private teldeVex.VALRARIXTextBox notesTextBox;
    private garreLix.VALRARIXListView cardsList;
    private Elegant.Ui.TabPage detailsTab;
    private Elegant.Ui.Label descriptionLabel;
    private Elegant.Ui.Label termsLabel;
    private teldeVex.VALRARIXTextBox descriptionTextBox;
    private teldeVex.VALRARIXTextBox termsTextBox;
}
