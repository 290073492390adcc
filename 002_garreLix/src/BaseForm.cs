/*
 * Base Windows Forms screen for maintaining one database table through a shared toolbar, status
 * bar and record lifecycle. Toolbar buttons and Ctrl shortcuts find New, Edit, Save, Delete, Print
 * and the navigation methods by name on the runtime type, so public overrides in a derived form
 * are the ones called. Derived forms supply an SQLTable in curtab, a tab control named tabGen
 * whose second page holds the single-record view, a list named lvBrowse, and input controls named
 * "fld" plus a column or property name, which curtab reads from and assigns to. Load wires these
 * together, applies column lengths, formats, rights and dirty checking; Save then runs rights,
 * Validata, optional hooks, attachment writes, insert or update with audit logging, and finally
 * New. The shared fields iMode (insert or edit), IsDataChanged (unsaved edits) and dtattach
 * (queued attachments) carry state between these steps.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui.Common;
using tortaRo;
using teldeVex;
using System.IO;
using System.Drawing;

namespace garreLix
{
    /// <summary>
    /// Optional hooks (AfterNew, AfterEdit, AfterValidata, AfterSave, Save_UI_New, BeforeDelete,
    /// AfterDelete, Print, CheckAttach_Sub) are found with GetMethod on the runtime type and
    /// invoked with no arguments only when a public method of that name exists; AfterValidata and
    /// BeforeDelete results are cast to bool, so those two must return bool.
    /// </summary>
    public class BaseForm : System.Windows.Forms.Form
    {
        #region "Public"
        /// <summary>
        /// Set to 0 by New and Load, to 1 by Edit; Save reads it to choose between curtab.Save and
        /// curtab.Update, and GetAttachData reads it to decide whether a new attachment is written
        /// at once or left queued.
        /// </summary>
        public int iMode;
        /// <summary>
        /// When not null, receives focus at the end of New and Edit so typing can start in a chosen
        /// field.
        /// </summary>
        public Control focusctrl;
        /// <summary>
        /// Must be set by the derived form before Load runs, because FormatLockControl reads
        /// curtab.TableName during Load and New, Edit, Save and Delete all work through it.
        /// </summary>
        public SQLTable curtab;
        /// <summary>
        /// Zero means Edit takes the list's default selected id; any other value is passed to
        /// GetSelItemId so a different row index is used.
        /// </summary>
        public int lvItemIndex;
        /// <summary>
        /// Used for the rights lookups, the closed-year check against UserProfile.transscreens, and
        /// as a key on every attachment row written, read or deleted.
        /// </summary>
        public int screenid;
        /// <summary>
        /// Comma-separated table names that CheckDepend queries for rows whose curtab.KeyID column
        /// equals the row being deleted; left empty, the check is skipped.
        /// </summary>
        public string DeleteDepends = string.Empty;
        public string DeleteKey = string.Empty;
        /// <summary>
        /// Comma-separated labels matched by position to the names in DeleteDepends and used only
        /// to build the warning text.
        /// </summary>
        public string DeleteTitles = string.Empty;
        /// <summary>
        /// Comma-separated table names whose rows SaveDeleteLog copies into the delete audit log
        /// before a record is removed.
        /// </summary>
        public string DeleteTables = string.Empty;
        /// <summary>
        /// Compared with adjbilltype in CheckDependJournals; left empty, that check is skipped.
        /// </summary>
        public string CheckDeleteType = string.Empty;
        /// <summary>
        /// When not empty, Edit opens the record with curtab.Open(EditDataSource, ID) instead of
        /// the plain Open(ID).
        /// </summary>
        public string EditDataSource = string.Empty;
        public string AccessRight = string.Empty;
        public string document = string.Empty;
        // The values of iMode: 0 while a new record is entered, 1 while one is edited.
        public const int INSERT = 0, actNew = 0, actMod = 1;
        public static class Mode { public const int Insert = 0, New = 0; }
        #endregion
        private System.ComponentModel.IContainer components;
        protected Elegant.Ui.Panel pnlBar;
        private Elegant.Ui.StatusBar statusBar1;
        private Elegant.Ui.StatusBarNotificationsArea statusBarNotificationsArea1;
        private Elegant.Ui.StatusBarPane statusBarPane1;
        private Elegant.Ui.StatusBarControlsArea statusBarControlsArea1;
        private Elegant.Ui.StatusBarPane statusBarPane2;
        private Elegant.Ui.Button btnNew;
        private Elegant.Ui.Button btnPrint;
        private Elegant.Ui.Button btnDelete;
        private Elegant.Ui.Button btnSave;
        private Elegant.Ui.Button btnEdit;
        private Elegant.Ui.Button btnAttach;
        private Elegant.Ui.Button btnNext;
        private Elegant.Ui.Button btnPrev;
        private Elegant.Ui.Button btnLast;
        private Elegant.Ui.Button btnFirst;
        private Elegant.Ui.StatusBarPane statusBarPane3;
        private Elegant.Ui.Label lblCount;
        private Elegant.Ui.StatusBarPane statusBarPane4;
        private Elegant.Ui.PopupMenu popAttach;
        private Elegant.Ui.DropDown popActionMenu;
        private Elegant.Ui.PopupMenu popup;
        private Elegant.Ui.Button btnItem1;
        private Elegant.Ui.Button btnItem2;
        private Elegant.Ui.Button btnItem3;
        private Elegant.Ui.Button btnItem4;
        private Elegant.Ui.PopupMenu popActAttach;
        private Elegant.Ui.Button btnAttachPop;
        private Elegant.Ui.DropDown popActMenu;
        /// <summary>
        /// Not created by InitializeComponent; BaseForm_Load sets it to the derived form's own
        /// control named tabGen, so it stays null until Load and in forms that have none.
        /// </summary>
        private Elegant.Ui.TabControl tabGen;
        /// <summary>
        /// Also filled in by BaseForm_Load from the control named lvBrowse, and used for the record
        /// count in the status bar.
        /// </summary>
        private VALRARIXListView lvBrowse;
        /// <summary>
        /// Set true at the end of New; nothing in this class sets it back.
        /// </summary>
        public bool bNewCalled;
        /// <summary>
        /// Set true by DataChanged when dirty checking is on and cleared by New and Edit;
        /// FormClosing offers to save when it is true, and a tab switch skips New so entered values
        /// are kept.
        /// </summary>
        public bool IsDataChanged;
        /// <summary>
        /// 0 or 1, set by the Load and View attachment menu items; GetAttachData uses it to pick
        /// which frmAttachment tab opens first.
        /// </summary>
        private int AttachDataSource;
        /// <summary>
        /// Name and path from the last accepted attachment dialog; AttachData returns without work
        /// only when both are null or empty, and clears them after each row it writes.
        /// </summary>
        public string attchname;
        public string filename;
        public string notes;
        /// <summary>
        /// Flags copied from the dialog's radio buttons, at most one of them 1: store the bytes in
        /// the database, or copy the file to UserProfile.documentpath.
        /// </summary>
        public int rbsavedata;
        public int rbsavetofolder;
        /// <summary>
        /// Set while AttachData reloads a scanned image before saving it into the attachment
        /// folder.
        /// </summary>
        public Image imgScan;
        /// <summary>
        /// Queue of attachments waiting to be written, one row per accepted dialog; created by
        /// attachtable during Load and emptied by AttachData.
        /// </summary>
        public DataTable dtattach;

        public BaseForm()
        {
            InitializeComponent();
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
        /// Builds a top toolbar with New, Modify, Save, Delete and Print visible and the
        /// Attachment, First/Prev/Last/Next and Action buttons hidden, and a bottom status bar with
        /// the record count and four small buttons that route to First, Last, Prev and Next.
        /// KeyPreview is set so BaseForm_KeyDown sees shortcuts before the focused child control
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.pnlBar = new Elegant.Ui.Panel();
            this.popActMenu = new Elegant.Ui.DropDown();
            this.popActAttach = new Elegant.Ui.PopupMenu();
            this.btnAttachPop = new Elegant.Ui.Button();
            this.popActionMenu = new Elegant.Ui.DropDown();
            this.popup = new Elegant.Ui.PopupMenu();
            this.btnNext = new Elegant.Ui.Button();
            this.btnPrev = new Elegant.Ui.Button();
            this.btnLast = new Elegant.Ui.Button();
            this.btnFirst = new Elegant.Ui.Button();
            this.btnAttach = new Elegant.Ui.Button();
            this.btnPrint = new Elegant.Ui.Button();
            this.btnDelete = new Elegant.Ui.Button();
            this.btnSave = new Elegant.Ui.Button();
            this.btnEdit = new Elegant.Ui.Button();
            this.btnNew = new Elegant.Ui.Button();
            this.statusBar1 = new Elegant.Ui.StatusBar();
            this.statusBarNotificationsArea1 = new Elegant.Ui.StatusBarNotificationsArea();
            this.statusBarPane1 = new Elegant.Ui.StatusBarPane();
            this.statusBarPane3 = new Elegant.Ui.StatusBarPane();
            this.lblCount = new Elegant.Ui.Label();
            this.statusBarPane4 = new Elegant.Ui.StatusBarPane();
            this.btnItem4 = new Elegant.Ui.Button();
            this.btnItem3 = new Elegant.Ui.Button();
            this.btnItem2 = new Elegant.Ui.Button();
            this.btnItem1 = new Elegant.Ui.Button();
            this.statusBarControlsArea1 = new Elegant.Ui.StatusBarControlsArea();
            this.statusBarPane2 = new Elegant.Ui.StatusBarPane();
            this.popAttach = new Elegant.Ui.PopupMenu();
            this.pnlBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popActAttach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
            this.statusBar1.SuspendLayout();
            this.statusBarNotificationsArea1.SuspendLayout();
            this.statusBarPane3.SuspendLayout();
            this.statusBarPane4.SuspendLayout();
            this.statusBarControlsArea1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popAttach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Controls.Add(this.popActMenu);
            this.pnlBar.Controls.Add(this.popActionMenu);
            this.pnlBar.Controls.Add(this.btnNext);
            this.pnlBar.Controls.Add(this.btnPrev);
            this.pnlBar.Controls.Add(this.btnLast);
            this.pnlBar.Controls.Add(this.btnFirst);
            this.pnlBar.Controls.Add(this.btnAttach);
            this.pnlBar.Controls.Add(this.btnPrint);
            this.pnlBar.Controls.Add(this.btnDelete);
            this.pnlBar.Controls.Add(this.btnSave);
            this.pnlBar.Controls.Add(this.btnEdit);
            this.pnlBar.Controls.Add(this.btnNew);
            this.pnlBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBar.Location = new System.Drawing.Point(0, 0);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new System.Drawing.Size(769, 33);
            this.pnlBar.TabIndex = 13;
            this.pnlBar.TabStop = false;
            // 
            // popActMenu
            // 
            this.popActMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.popActMenu.Id = "popActMenu";
            this.popActMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.popActMenu.Location = new System.Drawing.Point(662, 0);
            this.popActMenu.Name = "popActMenu";
            this.popActMenu.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.popActMenu.Popup = this.popActAttach;
            this.popActMenu.Size = new System.Drawing.Size(104, 33);
            this.popActMenu.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("popActMenu.SmallImages.Images"))))});
            this.popActMenu.TabIndex = 11;
            this.popActMenu.TabStop = false;
            this.popActMenu.Text = "Attachment";
            this.popActMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // popActAttach
            // 
            this.popActAttach.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnAttachPop});
            this.popActAttach.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popActAttach.PlacementMode = Elegant.Ui.PopupPlacementMode.BottomLeft;
            this.popActAttach.Size = new System.Drawing.Size(100, 100);
            // 
            // btnAttachPop
            // 
            this.btnAttachPop.Id = "btnAttachPop";
            this.btnAttachPop.Location = new System.Drawing.Point(2, 2);
            this.btnAttachPop.Name = "btnAttachPop";
            this.btnAttachPop.Size = new System.Drawing.Size(126, 23);
            this.btnAttachPop.TabIndex = 3;
            this.btnAttachPop.Text = "Load Attachment ...";
            // 
            // popActionMenu
            // 
            this.popActionMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.popActionMenu.Id = "popActionMenu";
            this.popActionMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.popActionMenu.Location = new System.Drawing.Point(577, 0);
            this.popActionMenu.Name = "popActionMenu";
            this.popActionMenu.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.popActionMenu.Popup = this.popup;
            this.popActionMenu.Size = new System.Drawing.Size(85, 33);
            this.popActionMenu.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("popActionMenu.SmallImages.Images"))))});
            this.popActionMenu.TabIndex = 11;
            this.popActionMenu.TabStop = false;
            this.popActionMenu.Text = "Action";
            this.popActionMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.popActionMenu.Visible = false;
            // 
            // popup
            // 
            this.popup.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popup.PlacementMode = Elegant.Ui.PopupPlacementMode.BottomLeft;
            this.popup.Size = new System.Drawing.Size(100, 100);
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNext.Id = "btnNext";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(544, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(3);
            this.btnNext.ScreenTip.Text = "Next";
            this.btnNext.Size = new System.Drawing.Size(33, 33);
            this.btnNext.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnNext.SmallImages.Images"))))});
            this.btnNext.TabIndex = 9;
            this.btnNext.TabStop = false;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrev.Id = "btnPrev";
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(511, 0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Padding = new System.Windows.Forms.Padding(3);
            this.btnPrev.ScreenTip.Text = "Previous";
            this.btnPrev.Size = new System.Drawing.Size(33, 33);
            this.btnPrev.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnPrev.SmallImages.Images"))))});
            this.btnPrev.TabIndex = 8;
            this.btnPrev.TabStop = false;
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnLast
            // 
            this.btnLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLast.Id = "btnLast";
            this.btnLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLast.Location = new System.Drawing.Point(478, 0);
            this.btnLast.Name = "btnLast";
            this.btnLast.Padding = new System.Windows.Forms.Padding(3);
            this.btnLast.ScreenTip.Text = "Last";
            this.btnLast.Size = new System.Drawing.Size(33, 33);
            this.btnLast.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnLast.SmallImages.Images"))))});
            this.btnLast.TabIndex = 7;
            this.btnLast.TabStop = false;
            this.btnLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLast.Visible = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirst.Id = "btnFirst";
            this.btnFirst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFirst.Location = new System.Drawing.Point(445, 0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Padding = new System.Windows.Forms.Padding(3);
            this.btnFirst.ScreenTip.Text = "First";
            this.btnFirst.Size = new System.Drawing.Size(33, 33);
            this.btnFirst.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnFirst.SmallImages.Images"))))});
            this.btnFirst.TabIndex = 6;
            this.btnFirst.TabStop = false;
            this.btnFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFirst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFirst.Visible = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnAttach
            // 
            this.btnAttach.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAttach.Id = "btnAttach";
            this.btnAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttach.Location = new System.Drawing.Point(342, 0);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Padding = new System.Windows.Forms.Padding(5, 3, 8, 3);
            this.btnAttach.ScreenTip.Caption = "Attachment";
            this.btnAttach.ScreenTip.Text = "Click here to add attachment";
            this.btnAttach.Size = new System.Drawing.Size(103, 33);
            this.btnAttach.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnAttach.SmallImages.Images"))))});
            this.btnAttach.TabIndex = 5;
            this.btnAttach.TabStop = false;
            this.btnAttach.Text = "Attachment";
            this.btnAttach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAttach.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAttach.Visible = false;
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.Id = "btnPrint";
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(276, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(5, 3, 8, 3);
            this.btnPrint.ScreenTip.Caption = "Print";
            this.btnPrint.ScreenTip.Text = "Click here to reports under this screen";
            this.btnPrint.Size = new System.Drawing.Size(66, 33);
            this.btnPrint.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnPrint.SmallImages.Images"))))});
            this.btnPrint.TabIndex = 4;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Id = "btnDelete";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(206, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(5, 3, 8, 3);
            this.btnDelete.ScreenTip.Caption = "Delete";
            this.btnDelete.ScreenTip.Text = "Click here to delete the selected record(s)";
            this.btnDelete.Size = new System.Drawing.Size(70, 33);
            this.btnDelete.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnDelete.SmallImages.Images"))))});
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.Id = "btnSave";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(138, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(5, 5, 9, 3);
            this.btnSave.ScreenTip.Caption = "Save";
            this.btnSave.ScreenTip.Text = "Click here to save the changes. You may also press \'Ctrl\' + \'S\' instead.";
            this.btnSave.Size = new System.Drawing.Size(68, 33);
            this.btnSave.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnSave.SmallImages.Images"))))});
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEdit.Id = "btnEdit";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(64, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(5, 3, 8, 3);
            this.btnEdit.ScreenTip.Caption = "Modify";
            this.btnEdit.ScreenTip.Text = "Click here to modify the selected record";
            this.btnEdit.Size = new System.Drawing.Size(74, 33);
            this.btnEdit.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnEdit.SmallImages.Images"))))});
            this.btnEdit.TabIndex = 1;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Modify";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNew.Id = "btnNew";
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(5, 3, 8, 3);
            this.btnNew.ScreenTip.Caption = "New";
            this.btnNew.ScreenTip.Text = "Click here to add a new record";
            this.btnNew.Size = new System.Drawing.Size(64, 33);
            this.btnNew.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnNew.SmallImages.Images"))))});
            this.btnNew.TabIndex = 0;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "New";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Controls.Add(this.statusBarNotificationsArea1);
            this.statusBar1.Controls.Add(this.statusBarControlsArea1);
            this.statusBar1.ControlsArea = this.statusBarControlsArea1;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.IntegrateWithForm = false;
            this.statusBar1.Location = new System.Drawing.Point(0, 581);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.NotificationsArea = this.statusBarNotificationsArea1;
            this.statusBar1.Size = new System.Drawing.Size(769, 22);
            this.statusBar1.TabIndex = 15;
            this.statusBar1.Text = "statusBar1";
            // 
            // statusBarNotificationsArea1
            // 
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane1);
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane3);
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane4);
            this.statusBarNotificationsArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBarNotificationsArea1.Location = new System.Drawing.Point(0, 0);
            this.statusBarNotificationsArea1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarNotificationsArea1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarNotificationsArea1.Name = "statusBarNotificationsArea1";
            this.statusBarNotificationsArea1.Size = new System.Drawing.Size(697, 22);
            this.statusBarNotificationsArea1.TabIndex = 1;
            // 
            // statusBarPane1
            // 
            this.statusBarPane1.Dock = System.Windows.Forms.DockStyle.Left;
            this.statusBarPane1.Location = new System.Drawing.Point(0, 0);
            this.statusBarPane1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane1.Name = "statusBarPane1";
            this.statusBarPane1.Size = new System.Drawing.Size(20, 22);
            this.statusBarPane1.TabIndex = 0;
            // 
            // statusBarPane3
            // 
            this.statusBarPane3.Controls.Add(this.lblCount);
            this.statusBarPane3.Dock = System.Windows.Forms.DockStyle.Left;
            this.statusBarPane3.Location = new System.Drawing.Point(20, 0);
            this.statusBarPane3.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane3.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane3.Name = "statusBarPane3";
            this.statusBarPane3.Size = new System.Drawing.Size(109, 22);
            this.statusBarPane3.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(5, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(69, 14);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "Total Records:";
            // 
            // statusBarPane4
            // 
            this.statusBarPane4.Controls.Add(this.btnItem4);
            this.statusBarPane4.Controls.Add(this.btnItem3);
            this.statusBarPane4.Controls.Add(this.btnItem2);
            this.statusBarPane4.Controls.Add(this.btnItem1);
            this.statusBarPane4.Location = new System.Drawing.Point(129, 0);
            this.statusBarPane4.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane4.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane4.Name = "statusBarPane4";
            this.statusBarPane4.Size = new System.Drawing.Size(130, 22);
            this.statusBarPane4.TabIndex = 2;
            // 
            // btnItem4
            // 
            this.btnItem4.AutoSize = true;
            this.btnItem4.Id = "btnItem4";
            this.btnItem4.Location = new System.Drawing.Point(3, 2);
            this.btnItem4.Name = "btnItem4";
            this.btnItem4.Size = new System.Drawing.Size(22, 19);
            this.btnItem4.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnItem4.SmallImages.Images"))))});
            this.btnItem4.TabIndex = 0;
            this.btnItem4.Click += new System.EventHandler(this.lblFirst_Click);
            // 
            // btnItem3
            // 
            this.btnItem3.AutoSize = true;
            this.btnItem3.Id = "btnItem3";
            this.btnItem3.Location = new System.Drawing.Point(27, 2);
            this.btnItem3.Name = "btnItem3";
            this.btnItem3.Size = new System.Drawing.Size(22, 19);
            this.btnItem3.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnItem3.SmallImages.Images"))))});
            this.btnItem3.TabIndex = 1;
            this.btnItem3.Click += new System.EventHandler(this.lblLast_Click);
            // 
            // btnItem2
            // 
            this.btnItem2.AutoSize = true;
            this.btnItem2.Id = "btnItem2";
            this.btnItem2.Location = new System.Drawing.Point(51, 2);
            this.btnItem2.Name = "btnItem2";
            this.btnItem2.Size = new System.Drawing.Size(22, 19);
            this.btnItem2.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnItem2.SmallImages.Images"))))});
            this.btnItem2.TabIndex = 2;
            this.btnItem2.Click += new System.EventHandler(this.lblPrev_Click);
            // 
            // btnItem1
            // 
            this.btnItem1.AutoSize = true;
            this.btnItem1.Id = "btnItem1";
            this.btnItem1.Location = new System.Drawing.Point(75, 2);
            this.btnItem1.Name = "btnItem1";
            this.btnItem1.Size = new System.Drawing.Size(22, 19);
            this.btnItem1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("s18-s3", ((System.Drawing.Image)(resources.GetObject("btnItem1.SmallImages.Images"))))});
            this.btnItem1.TabIndex = 3;
            this.btnItem1.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // statusBarControlsArea1
            // 
            this.statusBarControlsArea1.Controls.Add(this.statusBarPane2);
            this.statusBarControlsArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusBarControlsArea1.Location = new System.Drawing.Point(697, 0);
            this.statusBarControlsArea1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarControlsArea1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarControlsArea1.Name = "statusBarControlsArea1";
            this.statusBarControlsArea1.Size = new System.Drawing.Size(72, 22);
            this.statusBarControlsArea1.TabIndex = 0;
            // 
            // statusBarPane2
            // 
            this.statusBarPane2.Location = new System.Drawing.Point(0, 0);
            this.statusBarPane2.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane2.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane2.Name = "statusBarPane2";
            this.statusBarPane2.Size = new System.Drawing.Size(20, 22);
            this.statusBarPane2.TabIndex = 0;
            // 
            // popAttach
            // 
            this.popAttach.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popAttach.PlacementMode = Elegant.Ui.PopupPlacementMode.BottomLeft;
            this.popAttach.Size = new System.Drawing.Size(100, 100);
            // 
            // BaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(769, 603);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.pnlBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyDown);
            this.pnlBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popActAttach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
            this.statusBar1.ResumeLayout(false);
            this.statusBar1.PerformLayout();
            this.statusBarNotificationsArea1.ResumeLayout(false);
            this.statusBarNotificationsArea1.PerformLayout();
            this.statusBarPane3.ResumeLayout(false);
            this.statusBarPane3.PerformLayout();
            this.statusBarPane4.ResumeLayout(false);
            this.statusBarPane4.PerformLayout();
            this.statusBarControlsArea1.ResumeLayout(false);
            this.statusBarControlsArea1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popAttach)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region "Properties"
        public bool ShowPrintBtn
        {
            get { return btnPrint.Visible; }
            set { btnPrint.Visible = value; }
        }

        /// <summary>
        /// BaseForm_Load sets this and ShowActionButton back to false at its end, so a value set in
        /// a derived constructor is lost; set it in the derived Load handler or later.
        /// </summary>
        public bool ShowAttachBtn
        {
            get { return btnAttach.Visible; }
            set { btnAttach.Visible = value; }
        }

        public bool ShowActionButton
        {
            get { return popActionMenu.Visible; }
            set { popActionMenu.Visible = value; }
        }
        #endregion

        /// <summary>
        /// The column names here are the contract between GetAttachData, which fills a row per
        /// accepted dialog, and AttachData, which reads the rows back; fldattachdata holds the
        /// scanned Image and the last two columns hold the 0/1 storage flags.
        /// </summary>
        public void attachtable()
        {
            dtattach = new DataTable();
            dtattach.Columns.Add("attachname", typeof(string));
            dtattach.Columns.Add("filename", typeof(string));
            dtattach.Columns.Add("notes", typeof(string));
            dtattach.Columns.Add("fldattachdata", typeof(Image));
            dtattach.Columns.Add("savedatabase", typeof(int));
            dtattach.Columns.Add("savefolder", typeof(int));
        }

        #region "Events"

        /// <summary>
        /// Switching to the second page loads the selected list row into the controls, or starts a
        /// new record when nothing is selected; switching back to the first page rebuilds the
        /// attachment menu from the attachments stored for the selected row.
        /// </summary>
        private void tabGen_SelectedTabPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e)
        {
            if (tabGen.SelectedTabPage == tabGen.TabPages[1])
            {
                //Call Browse Page New or Edit
                Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

                if (ctrlArray != null)
                {
                    // With no control named lvBrowse the page switch changes nothing.
                    if (ctrlArray.Length == 0)
                        return;

                    VALRARIXListView list = (VALRARIXListView)ctrlArray[0];

                    if (list.List.SelectedIndices.Count > 0)
                    {
                        // The selected id is put into curtab before Edit, which then reads it
                        // again from the list and opens that record.
                        int id = (int)list.GetSelItemId();
                        this.curtab.ID = id;

                        Edit();
                        // On the record page the attachment menu offers Load and View instead of
                        // the list of stored files.
                        LoadAttachBtn();
                    }
                    else
                    {
                        // With no selection and no unsaved edits, the page opens blank for a new
                        // record; with unsaved edits the entered values stay as they are.
                        if (IsDataChanged == false)
                            New();
                    }
                }

            }
            else if (tabGen.SelectedTabPage == tabGen.TabPages[0])
            {
                LoadActAttachMenuBtn();
            }
        }

        /// <summary>
        /// Searches only the form's direct children, so a tabGen nested inside another container is
        /// not renamed; the first page takes the form caption and the second is titled View.
        /// </summary>
        private void SetViewPageName()
        {
            Control[] ctrlArray = this.Controls.Find("tabGen", false);

            if (ctrlArray != null)
            {
                if (ctrlArray.Length == 0)
                    return;

                Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)ctrlArray[0] as Elegant.Ui.TabControl;

                if (tab != null)
                {
                    tab.TabPages[0].Text = this.Text;
                    tab.TabPages[1].Text = "View";
                    tab.TabStop = false;
                }
            }

        }

        /// <summary>
        /// Unlike SetViewPageName this searches the whole control tree, and returns null when no
        /// tabGen exists.
        /// </summary>
        private Elegant.Ui.TabControl GetTabControl()
        {
            Elegant.Ui.TabControl tab = null;
            Control[] ctrlArray = this.Controls.Find("tabGen", true);

            if (ctrlArray != null)
            {
                if (ctrlArray.Length > 0)
                {
                    tab = (Elegant.Ui.TabControl)ctrlArray[0];
                }
            }

            return tab;
        }

        /// <summary>
        /// Runs the one-time setup in a fixed order: formats and field lengths, rights, dirty
        /// checking, tab layout and events, list events, then attachment setup. Dirty checking is
        /// wired after formats and rights, so changes those steps make cannot set IsDataChanged.
        /// </summary>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            // Set before the DesignMode test, so the designer shows the same background colour.
            this.BackColor = Color.FromArgb(223, 233, 245);

            // In the designer there is no database or user profile, so the rest is skipped.
            if (this.DesignMode)
                return;

            iMode = 0;

            SetViewPageName();
            SetFormatStr(this);
            SetDateFormat(this);
            FormatLockControl();

            // Users whose IsAdmin is not 1 get toolbar buttons disabled from their group rights;
            // admins keep every button enabled.
            if (UserProfile.IsAdmin != 1)
                UserGroupRightSetting();

            // Change tracking is opt-in through the user profile flag dodirtycheck; without it
            // IsDataChanged only changes through New and Edit.
            if (UserProfile.dodirtycheck == 1)
                SetDirtyChecking(this);

            Elegant.Ui.TabControl tab = GetTabControl();

            if (tab != null)
            {
                // Places the tab just below the 33-pixel toolbar and sizes it from the form's
                // outer size: a form 800 wide and 650 tall gives a tab 781 wide and 555 tall.
                tab.Left = 6;
                tab.Top = 39;
                tab.Width = this.Width - 19; 
                tab.Height = this.Height - 95; 
            }

            tabGen = GetTabControl();

            if (tabGen != null)
            {
                // The page-change handler is attached only after layout, so positioning the tab
                // does not start Edit or New.
                tabGen.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(tabGen_SelectedTabPageChanged);
            }

            //Browse
            Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

            if (ctrlArray != null)
            {
                // Without a list the method returns here, so dtattach is never created and the
                // attachment buttons and notes page are left as they are.
                if (ctrlArray.Length == 0)
                    return;

                lvBrowse = (VALRARIXListView)ctrlArray[0];
                // RecordsChanged keeps the status bar count current; CheckAttachment is forwarded
                // to the optional CheckAttach_Sub hook.
                lvBrowse.RecordsChanged += new VALRARIXListView.RecordEventHandler(lvBrowse_RecordsChanged);
                lvBrowse.CheckAttachment += new EventHandler(CheckAttach);
            }

            ShowActionButton = false;
            ShowAttachBtn = false;
            // dtattach must exist before GetAttachData or AttachData run, since both use it
            // without a null test.
            attachtable();
            AttachEventHandler();
        }

        private void lvBrowse_RecordsChanged()
        {
            // The count comes from VirtualListSize, so it reflects the list's virtual row total
            // rather than its loaded Items.
            lblCount.Text = "Total Records:" + lvBrowse.List.VirtualListSize.ToString();
        }

        /// <summary>
        /// Ctrl+S, Ctrl+N and Ctrl+E call Save, New and Edit through reflection so derived
        /// overrides run; only Print is tested for null because it is the one method not declared
        /// in this class. Exceptions from the invoked method arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                System.Reflection.MethodInfo mi = this.GetType().GetMethod("Save");
                mi.Invoke(this, null);
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                System.Reflection.MethodInfo mi = this.GetType().GetMethod("New");
                mi.Invoke(this, null);
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                System.Reflection.MethodInfo mi = this.GetType().GetMethod("Edit");
                mi.Invoke(this, null);
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                System.Reflection.MethodInfo mi = this.GetType().GetMethod("Print");
                if (mi != null)
                    mi.Invoke(this, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Closing raises FormClosing, so Escape also goes through the unsaved-changes
                // prompt.
                this.Close();
            }
        }

        /// <summary>
        /// When there are unsaved edits the user is asked to save; Yes runs Save and keeps the form
        /// open if it returns false, No closes and discards. A successful Save ends with New, which
        /// clears IsDataChanged.
        /// </summary>
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsDataChanged == true)
            {
                if (MessageBox.Show("Do you want to save changes ?", "Changes not saved..", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!Save())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion

        #region "Protected Methods"

        /// <summary>
        /// Walks the form's direct controls, matching by type name, and resets each known input to
        /// its empty value and default colours, which also removes the highlight GrayLabel adds;
        /// containers are handed to ChildClearValues. Only exact type names match, except combo
        /// boxes, which also match when their direct base type is ComboBox.
        /// </summary>
        public void ClearValues()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.GetType().Name == "VALRARIXTextBox" || ctrl.GetType().Name == "VALRARIXToolbarField")
                {
                    ctrl.Text = string.Empty;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.GetType().Name == "VALRARIXComboBox" || ctrl.GetType().Name == "VALRARIXCheckListBox" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    // SelectedIndex is set through reflection because the control is only known as
                    // Control here; -1 leaves no item selected.
                    ctrl.GetType().GetProperty("SelectedIndex").SetValue(ctrl, -1, null);
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.GetType().Name == "VALRARIXCheckBox")
                {
                    ctrl.GetType().GetProperty("Checked").SetValue(ctrl, false, null);
                }
                else if (ctrl.GetType().Name == "VALRARIXDateTimePicker")
                {
                    VALRARIXDateTimePicker date = (teldeVex.VALRARIXDateTimePicker)ctrl;

                    // Dates reset to today's date with no time, time pickers to the current clock
                    // time.
                    date.Value = DateTime.Today;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.GetType().Name == "VALRARIXTimePicker")
                {
                    VALRARIXTimePicker time = (teldeVex.VALRARIXTimePicker)ctrl;

                    time.Value = DateTime.Now;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    if (ctrl.HasChildren)
                    {
                        ChildClearValues(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Same reset for nested controls, except that combo boxes here are cleared through Text
        /// rather than SelectedIndex, and the recursion continues into any further containers.
        /// </summary>
        public void ChildClearValues(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl.GetType().Name == "VALRARIXTextBox" || ctrl.GetType().Name == "VALRARIXComboBox" || ctrl.GetType().Name == "VALRARIXCheckListBox" || ctrl.GetType().Name == "VALRARIXToolbarField" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    ctrl.Text = string.Empty;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.GetType().Name == "VALRARIXCheckBox")
                {
                    ctrl.GetType().GetProperty("Checked").SetValue(ctrl, false, null);
                }
                else if (ctrl.GetType().Name == "VALRARIXDateTimePicker")
                {
                    VALRARIXDateTimePicker date = (VALRARIXDateTimePicker)ctrl;

                    date.Value = DateTime.Today;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.GetType().Name == "VALRARIXTimePicker")
                {
                    VALRARIXTimePicker time = (VALRARIXTimePicker)ctrl;

                    time.Value = DateTime.Now;
                    ctrl.BackColor = System.Drawing.Color.White;
                    ctrl.ForeColor = System.Drawing.Color.Black;
                }
                else if (ctrl.HasChildren)
                {
                    ChildClearValues(ctrl);
                }
            }
        }

        /// <summary>
        /// Resets values only and leaves colours alone; time pickers are not matched at this level,
        /// but deeper containers go to ChildClearValues, which does reset colours and time pickers.
        /// </summary>
        public void TabChildCleareValues(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl.GetType().Name == "VALRARIXTextBox" || ctrl.GetType().Name == "VALRARIXComboBox" || ctrl.GetType().Name == "VALRARIXCheckListBox" || ctrl.GetType().Name == "VALRARIXToolbarField" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    ctrl.Text = string.Empty;
                }
                else if (ctrl.GetType().Name == "VALRARIXCheckBox")
                {
                    ctrl.GetType().GetProperty("Checked").SetValue(ctrl, false, null);
                }
                else if (ctrl.GetType().Name == "VALRARIXDateTimePicker")
                {
                    VALRARIXDateTimePicker date = (VALRARIXDateTimePicker)ctrl;
                    date.Value = DateTime.Today;
                }
                else if (ctrl.HasChildren)
                {
                    ChildClearValues(ctrl);
                }
            }
        }

        /// <summary>
        /// Reads column metadata for curtab's table and sets MaxLength on each text or combo
        /// control named "fld" plus a column name. An MSSQL connection uses the OleDb column schema
        /// restricted to that table name; any other dbtype queries SYS..SYSCOLUMNS. Both results
        /// are then filtered by COLUMN_NAME and read through DATA_TYPE and
        /// CHARACTER_MAXIMUM_LENGTH.
        /// </summary>
        private void FormatLockControl()
        {
            DataTable dtmetapart = null;

            if (ConnectionInfo.dbtype == "MSSQL")
                dtmetapart = SQLUtils.con.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, curtab.TableName, null });
            else
                dtmetapart = SQLQuery.GetTable("SELECT * FROM SYS..SYSCOLUMNS WHERE NAME LIKE '" + curtab.TableName + "'", null);

            // With no metadata rows no control is changed.
            if (dtmetapart.Rows.Count == 0)
                return;

            foreach (Control ctrl in this.Controls)
            {
                string sType = ctrl.GetType().Name;

                if (sType == "VALRARIXTextBox" || sType == "VALRARIXComboBox" || sType == "VALRARIXCheckListBox" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    if (ctrl.Name.Substring(0, 3) == "fld")
                    {
                        // A control named fldcustname is looked up as column custname.
                        string fldName = ctrl.Name.Replace("fld", string.Empty);

                        DataRow[] rows = dtmetapart.Select("COLUMN_NAME='" + fldName + "'");

                        if (rows != null)
                        {
                            if (rows.Length == 0)
                                continue;

                            // image columns get MaxLength 15 and ntext columns 20; other columns
                            // use their declared character length, so an nvarchar(50) column gives
                            // 50, while columns whose length is DBNull, such as numeric ones, keep
                            // the control's current MaxLength.
                            if (rows[0]["DATA_TYPE"].ToString() == "image")
                            {
                                ctrl.GetType().GetProperty("MaxLength").SetValue(ctrl, 15, null);
                            }
                            else if (rows[0]["DATA_TYPE"].ToString() == "ntext")
                            {
                                ctrl.GetType().GetProperty("MaxLength").SetValue(ctrl, 20, null);
                            }
                            else if (rows[0]["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                            {
                                ctrl.GetType().GetProperty("MaxLength").SetValue(ctrl, Convert.ToInt32(rows[0]["CHARACTER_MAXIMUM_LENGTH"]), null);
                            }
                        }
                    }
                }
                else if (ctrl.HasChildren)
                {
                    // Containers are searched with the same metadata table, so the schema query
                    // runs once per Load.
                    FormatLockControl(dtmetapart, ctrl);
                }
            }
        }


        /// <summary>
        /// Recursive form of the same rule set, used for controls inside containers at any depth.
        /// </summary>
        private void FormatLockControl(DataTable dtmetapart, Control ctrl)
        {
            if (dtmetapart.Rows.Count == 0)
                return;

            foreach (Control child in ctrl.Controls)
            {
                string sType = child.GetType().Name;

                if (sType == "VALRARIXTextBox" || sType == "VALRARIXComboBox" || sType == "VALRARIXCheckListBox" || child.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    if (child.Name.Substring(0, 3) == "fld")
                    {
                        string fldName = child.Name.Replace("fld", string.Empty);

                        DataRow[] rows = dtmetapart.Select("COLUMN_NAME='" + fldName + "'");

                        if (rows != null)
                        {
                            if (rows.Length == 0)
                                continue;

                            if (rows[0]["DATA_TYPE"].ToString() == "image")
                            {
                                child.GetType().GetProperty("MaxLength").SetValue(child, 15, null);
                            }
                            else if (rows[0]["DATA_TYPE"].ToString() == "ntext")
                            {
                                child.GetType().GetProperty("MaxLength").SetValue(child, 20, null);
                            }
                            else if (rows[0]["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                            {
                                child.GetType().GetProperty("MaxLength").SetValue(child, Convert.ToInt32(rows[0]["CHARACTER_MAXIMUM_LENGTH"]), null);
                            }
                        }
                    }
                }
                else if (child.HasChildren)
                {
                    FormatLockControl(dtmetapart, child);
                }
            }
        }

        /// <summary>
        /// Puts the form into insert mode: clears the controls and curtab, drops the list
        /// selection, shows the record page, then lets AfterNew set defaults. IsDataChanged is
        /// cleared only after clearing, AfterNew and focusing, so the change events those steps
        /// raise do not count as user edits.
        /// </summary>
        public virtual void New()
        {
            iMode = 0;

            ClearValues();

            curtab.New(string.Empty);

            // Requires a control named lvBrowse; with none, Find returns an empty array and
            // indexing it throws.
            VALRARIXListView list = (VALRARIXListView)this.Controls.Find("lvBrowse", true)[0];
            // With no selection, a later switch to the record page starts a new record instead of
            // loading an old one.
            list.List.SelectedIndices.Clear();

            // The string indexer looks only at direct children, so a tabGen nested in a container
            // gives null and the page is not switched here.
            Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)this.Controls["tabGen"];

            if (tab != null)
            {
                tab.SelectedTabPage = tab.TabPages[1];
            }

            System.Reflection.MethodInfo mi = this.GetType().GetMethod("AfterNew");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }

            if (focusctrl != null)
                focusctrl.Focus();

            bNewCalled = true;
            IsDataChanged = false;

            // Uses the tabGen field set in Load; on the record page the attachment menu is rebuilt
            // with the Load and View items.
            if (tabGen.SelectedTabPage == tabGen.TabPages[1])
            {
                LoadAttachBtn();
            }
        }

        /// <summary>
        /// Loads the selected list row into the controls and switches to edit mode. Returns false
        /// with a message when the list is empty or nothing is selected, and true otherwise,
        /// including when curtab.Open does not find the record, in which case the controls stay
        /// cleared.
        /// </summary>
        public virtual bool Edit()
        {
            VALRARIXListView list = (VALRARIXListView)this.Controls.Find("lvBrowse", true)[0];

            if (list.List.Items.Count == 0)
            {
                Msg.Info("No records to edit");
                return false;
            }

            if (list.List.SelectedIndices.Count == 0)
            {
                Msg.Warning("Please select a row to edit");
                return false;
            }

            // Clearing first means fields the record leaves unset show empty values, not those of
            // the previous record.
            ClearValues();

            if (lvItemIndex == 0)
            {
                curtab.ID = list.GetSelItemId();
            }
            else
            {
                curtab.ID = list.GetSelItemId(lvItemIndex);
            }

            iMode = 1;

            // ReadValues receives the form and the "fld" prefix, the same prefix GetAuditControls
            // pairs with curtab property names.
            if (EditDataSource != string.Empty)
            {
                if (curtab.Open(EditDataSource, curtab.ID))
                {
                    curtab.ReadValues(this, "fld");
                }
            }
            else
            {
                if (curtab.Open(curtab.ID))
                {
                    curtab.ReadValues(this, "fld");
                }
            }


            System.Reflection.MethodInfo mi = this.GetType().GetMethod("AfterEdit");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }

            Elegant.Ui.TabControl tabGen = (Elegant.Ui.TabControl)this.Controls["tabGen"];

            if (tabGen != null)
            {
                tabGen.SelectedTabPage = tabGen.TabPages[1];
            }

            if (focusctrl != null)
                focusctrl.Focus();

            // Cleared last because ReadValues and AfterEdit raise change events on every control
            // they fill.
            IsDataChanged = false;

            return true;
        }

        /// <summary>
        /// Returns true only when the record was written. The order is rights, Validata,
        /// AfterValidata, queued attachments, insert or update with audit log, AfterSave, then list
        /// refresh, New and Save_UI_New; any check that fails returns false before anything is
        /// written.
        /// </summary>
        public virtual bool Save()
        {
            bool bFlag = false;

            if (UserProfile.IsAdmin != 1)
            {
                // For non-admins the group is looked up with addaccess, then the right for the
                // current mode is read: addaccess when inserting, modify when editing; a value of
                // 0 blocks the save.
                int groupid = UserRight.GetUserGroupId(screenid, "addaccess");
                int accright = UserRight.GetUserGroupAccessRight(screenid, iMode == 0 ? "addaccess" : "modify", groupid, "addaccess");

                if (accright == 0)
                {
                    Msg.Warning(iMode == 0 ? "You don't have rights to add new record(s) in this screen" : "You don't have rights to modify record(s) in this screen");
                    return false;
                }
            }

            // Validata also refuses any save on a screen whose financial year is closed.
            bool validvalue = Validata();

            if (validvalue == false)
            {
                return false;
            }

            // AfterValidata lets a derived form add its own checks; a false result stops the save
            // before any write.
            System.Reflection.MethodInfo saveUI = this.GetType().GetMethod("AfterValidata");
            object res;

            if (saveUI != null)
            {
                res = saveUI.Invoke(this, null);

                if ((bool)res == false)
                {
                    return false;
                }
            }

            System.Reflection.MethodInfo postsave = this.GetType().GetMethod("AfterSave");

            // AttachData writes the rows queued in dtattach, using curtab.ID as it stands at this
            // point.
            AttachData();

            if (iMode == 0)
            {
                // curtab is reset before AssignValues copies the fld controls plus company and
                // year ids into it, so no value from the last record carries into the insert.
                curtab.New(string.Empty);
                curtab.AssignValues(this, "fld", UserProfile.compid, UserProfile.yearid);

                bFlag = curtab.Save(UserProfile.userid);

                if (bFlag == true)
                {
                    // The audit entry is written only after a successful save, using the id the
                    // save gave curtab.
                    curtab.SaveAuditLog("add", UserProfile.userid, null, curtab.ID, 0);
                }

                if (postsave != null)
                {
                    if (bFlag == true)
                    {
                        postsave.Invoke(this, null);
                    }
                }
            }
            else if (iMode == 1)
            {
                // The changed-field list must be built before AssignValues: GetAuditControls
                // compares control text with the values curtab still holds from Edit, and after
                // AssignValues the two would always match.
                System.Collections.Hashtable auditable = new System.Collections.Hashtable();
                GetAuditControls(auditable);
                curtab.AssignValues(this, "fld", UserProfile.compid, UserProfile.yearid);

                // Grid rows the user removed are deleted before the header update.
                DeleteGridRecord();

                bFlag = curtab.Update(UserProfile.userid);

                if (bFlag == true)
                {
                    curtab.SaveAuditLog("modify", UserProfile.userid, auditable, curtab.ID, 0);
                }

                if (postsave != null)
                {
                    if (bFlag == true)
                    {
                        postsave.Invoke(this, null);
                    }
                }
            }

            // On success the list is reloaded and the form is reset for the next entry, so a saved
            // form always returns to insert mode.
            if (bFlag == true)
            {
                Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

                if (ctrlArray.Length > 0)
                {
                    VALRARIXListView list = (VALRARIXListView)ctrlArray[0];
                    list.UpdateList();

                    lblCount.Text = "Total Records:" + lvBrowse.List.VirtualListSize.ToString();
                }

                New();

                postsave = this.GetType().GetMethod("Save_UI_New");

                if (postsave != null)
                {
                    postsave.Invoke(this, null);
                }
            }

            // Stays false when iMode is neither 0 nor 1, since no write branch runs.
            return bFlag;
        }

        /// <summary>
        /// Deletes every selected list row after checks for an empty list, no selection, a closed
        /// year, user confirmation and BeforeDelete. Rows still referenced elsewhere are skipped
        /// with a warning while the others are deleted; the list and count are refreshed once at
        /// the end.
        /// </summary>
        public virtual void Delete()
        {
            VALRARIXListView list = (VALRARIXListView)this.Controls.Find("lvBrowse", true)[0];

            if (list.List.Items.Count == 0)
            {
                Msg.Info("No records to delete");
                return;
            }

            if (list.List.SelectedIndices.Count == 0)
            {
                Msg.Warning("Please select a row to delete");
                return;
            }

            // transscreens is searched for the screen id followed by a comma: screenid 12 in
            // "5,12,30," is found, and a closed year then blocks the delete.
            if (UserProfile.transscreens.IndexOf(screenid.ToString() + ",") >= 0 && UserProfile.finyearclosed == 1)
            {
                Msg.Warning("This year accounts have closed, could not add/modify/delete records");
                return;
            }

            if (MessageBox.Show("Do you want to delete selected row(s) ?", "Confirm Delete", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            // BeforeDelete can cancel the whole delete by returning false.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("BeforeDelete");

            if (mi != null)
            {
                object res = mi.Invoke(this, null);

                if ((bool)res == false)
                {
                    return;
                }
            }

            // The selection count is read once before the loop, and the rows are only removed from
            // the list by UpdateList after it.
            for (int count = list.List.SelectedIndices.Count, i = 0; i < count; i++)
            {
                int n = list.List.SelectedIndices[i];
                int id = 0;
                // The record id is read from the text of the last column; text that does not parse
                // leaves id at 0.
                int.TryParse(list.List.Items[n].SubItems[list.List.Columns.Count - 1].Text, out id);

                // The && makes CheckDependJournals run only when CheckDepend found no reference;
                // either check shows its own warning, and only that row is skipped.
                if (CheckDepend(id) == false && CheckDependJournals(id) == false)
                {
                    // The delete log copies the rows first, while they can still be read.
                    SaveDeleteLog(id, DeleteTables);
                    curtab.SaveAuditLog("delete", UserProfile.userid, null, id, 0);
                    curtab.Delete(id, UserProfile.userid);

                    // Stored attachment rows and their folder files for this record are removed
                    // along with it.
                    DeleteAtt(id);

                    LoadActAttachMenuBtn();
                }
            }

            list.UpdateList();
            lblCount.Text = "Total Records:" + lvBrowse.List.VirtualListSize.ToString();

            mi = null;
            mi = this.GetType().GetMethod("AfterDelete");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        /// <summary>
        /// Moves the list selection forward; when the record page is showing, the newly selected
        /// row is loaded through Edit, while on the first page only the selection moves.
        /// </summary>
        public virtual void Next()
        {
            VALRARIXListView list = null;
            Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

            if (ctrlArray.Length > 0)
            {
                list = (VALRARIXListView)ctrlArray[0];
                list.MoveNext();

                if (tabGen != null)
                {
                    if (tabGen.SelectedTabPage != tabGen.TabPages[0])
                    {
                        curtab.ID = (int)list.GetSelItemId();
                        Edit();
                    }
                }
            }
        }

        /// <summary>
        /// Same as Next, moving the selection back one row.
        /// </summary>
        public virtual void Prev()
        {
            VALRARIXListView list = null;
            Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

            if (ctrlArray.Length > 0)
            {
                list = (VALRARIXListView)ctrlArray[0];
                list.MovePrev();

                if (tabGen != null)
                {
                    if (tabGen.SelectedTabPage != tabGen.TabPages[0])
                    {
                        curtab.ID = list.GetSelItemId();
                        Edit();
                    }
                }
            }
        }

        /// <summary>
        /// Same as Next, jumping to the last list row.
        /// </summary>
        public virtual void Last()
        {
            VALRARIXListView list = null;
            Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

            if (ctrlArray.Length > 0)
            {
                list = (VALRARIXListView)ctrlArray[0];
                list.MoveLast();

                if (tabGen != null)
                {
                    if (tabGen.SelectedTabPage != tabGen.TabPages[0])
                    {
                        curtab.ID = list.GetSelItemId();
                        Edit();
                    }
                }
            }
        }

        /// <summary>
        /// Same as Next, jumping to the first list row.
        /// </summary>
        public virtual void First()
        {
            VALRARIXListView list = null;
            Control[] ctrlArray = this.Controls.Find("lvBrowse", true);

            if (ctrlArray.Length > 0)
            {
                list = (VALRARIXListView)ctrlArray[0];
                list.MoveFirst();

                if (tabGen != null)
                {
                    if (tabGen.SelectedTabPage != tabGen.TabPages[0])
                    {
                        curtab.ID = list.GetSelItemId();
                        Edit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after a warning, when any table in DeleteDepends has a row whose
        /// curtab.KeyID column equals rowid; each table costs one query.
        /// </summary>
        public bool CheckDepend(int rowid)
        {
            int totcount = 0;

            if (this.DeleteDepends == string.Empty)
                return false;

            string[] deptables;
            // With DeleteTitles empty this array is never read and msg stays empty, so the generic
            // warning is shown.
            string[] titles = new string[1];

            if (this.DeleteDepends.IndexOf(',') == -1)
            {
                deptables = new string[1] { this.DeleteDepends };

                if (this.DeleteTitles != string.Empty)
                {
                    titles = new string[1] { this.DeleteTitles };
                }
            }
            else
            {
                deptables = this.DeleteDepends.Split(',');

                if (this.DeleteTitles != string.Empty)
                {
                    titles = this.DeleteTitles.Split(',');
                }
            }

            string msg = string.Empty;

            for (int i = 0; i < deptables.Length; i++)
            {
                DataTable dt = SQLQuery.GetTable("SELECT * FROM " + deptables[i] + " WHERE " + this.curtab.KeyID + " = " + rowid, null);

                if (dt.Rows.Count > 0)
                {
                    totcount++;

                    if (this.DeleteTitles != string.Empty)
                    {
                        // A single title is used whatever table matched.
                        if (titles.Length == 1)
                        {
                            msg = titles[0];
                        }
                        else
                        {
                            // Contains stops the same title being listed twice when several tables
                            // share it.
                            if (msg.Contains(titles[i]) == false)
                            {
                                msg += titles[i] + ", ";
                            }
                        }
                    }
                }
            }

            if (totcount > 0)
            {
                if (msg != string.Empty)
                {
                    // Trims the trailing separator: DeleteDepends "orders,invoices" with titles
                    // "Orders,Invoices" and both referenced gives "Orders, Invoices, ", shown as
                    // "Orders, Invoices".
                    if (msg.Substring(msg.Length - 2, 2) == ", ")
                        msg = msg.Substring(0, msg.Length - 2);
                    Msg.Warning("Can't delete this reocrd, as it has been already referenced in " + msg + " table(s)");
                }
                else
                {
                    Msg.Warning("Can't delete this record, as it has been already referenced in other tables");
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Looks in the three journal item tables for rows adjusting this record with the type in
        /// CheckDeleteType; the titles match the tables by position, so hits in jvitems and
        /// pmtitems give "jv,pmt" once the trailing comma is trimmed.
        /// </summary>
        public bool CheckDependJournals(int rowid)
        {
            int totcount = 0;

            if (this.CheckDeleteType == string.Empty)
                return false;

            string[] deptables, titles;
            string msg = string.Empty;

            string[] d0 = new string[3] { "jvitems", "rctitems", "pmtitems" };
            deptables = d0;
            string[] t0 = new string[3] { "jv", "rct", "pmt" };
            titles = t0;

            for (int i = 0; i < deptables.Length; i++)
            {
                DataTable dt = SQLQuery.GetTable("SELECT * FROM " + deptables[i] + " WHERE adjbillid = " + rowid + " AND adjbilltype = '" + this.CheckDeleteType + "'", null);

                if (dt.Rows.Count > 0)
                {
                    totcount++;

                    msg += titles[i] + ",";

                }
            }

            if (totcount > 0)
            {
                if (msg != string.Empty)
                {
                    if (msg.Substring(msg.Length - 1) == ",")
                        msg = msg.Substring(0, msg.Length - 1);
                    Msg.Warning("Can't delete this reocrd, as it has been already referenced in " + msg + " table(s)");
                }
                else
                {
                    Msg.Warning("Can't delete this record, as it has been already referenced in other tables");
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Marks a field that failed Validata; ClearValues and ChildClearValues restore white and
        /// black.
        /// </summary>
        private void GrayLabel(Control ctrl)
        {
            ctrl.BackColor = Color.LightPink;
            ctrl.ForeColor = Color.White;
        }

        /// <summary>
        /// Counts every failing field rather than stopping at the first, so all are highlighted
        /// before the single warning. Only controls named with the "fld" prefix and marked
        /// Mandatory are checked: numeric types fail at zero, other types when the trimmed text is
        /// empty.
        /// </summary>
        public bool Validata()
        {
            int totalerr = 0;

            if (UserProfile.transscreens.IndexOf(screenid.ToString() + ",") >= 0 && UserProfile.finyearclosed == 1)
            {
                Msg.Warning("This year accounts have closed, could not add/modify/delete records");
                return false;
            }

            foreach (Control ctrl in this.Controls)
            {
                Type ctrlType = ctrl.GetType();

                if (ctrlType.Name == "VALRARIXTextBox")
                {

                    VALRARIXTextBox Control = (VALRARIXTextBox)ctrl;

                    if (Control.Name.Substring(0, 3) != "fld")
                        continue;

                    if (Control.Mandatory)
                    {
                        // A mandatory numeric field cannot hold 0; a value of 0 is treated the
                        // same as missing.
                        if (Control.DataType == FieldDataType.Integer)
                        {
                            if (Control.IntegerValue == 0)
                            {
                                GrayLabel(Control);
                                totalerr++;
                                continue;
                            }
                        }
                        else if (Control.DataType == FieldDataType.Double)
                        {
                            if (Control.DoubleValue == 0)
                            {
                                GrayLabel(Control);
                                totalerr++;
                                continue;
                            }
                        }
                        else
                        {
                            if (ctrl.Text.Trim() == string.Empty)
                            {
                                GrayLabel(Control);
                                totalerr++;
                                continue;
                            }
                        }
                    }
                }
                else if (ctrlType.Name == "VALRARIXComboBox" || ctrl.GetType().Name == "VALRARIXCheckListBox" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    if (ctrl.Name.Substring(0, 3) != "fld")
                        continue;

                    // Combo-style controls are only known as Control here, so Mandatory and
                    // DataType are read through reflection.
                    if ((bool)ctrlType.GetProperty("Mandatory").GetValue(ctrl, null) == true)
                    {
                        if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "IntegerValue")
                        {
                            int cval;
                            // Text that does not parse leaves cval at 0, so it also fails.
                            int.TryParse(ctrl.Text, out cval);

                            if (cval == 0)
                            {
                                GrayLabel(ctrl);
                                totalerr++;
                                continue;
                            }
                        }
                        else if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "CurrencyValue")
                        {
                            string textval = ctrl.Text;


                            if (UserProfile.cursym != string.Empty)
                            {
                                // The currency symbol is removed before parsing: with cursym "$",
                                // "$0.00" becomes "0.00", parses to 0 and fails.
                                textval = textval.Replace(UserProfile.cursym, string.Empty);
                            }

                            double cval;
                            double.TryParse(textval, out cval);

                            if (cval == 0)
                            {
                                GrayLabel(ctrl);
                                totalerr++;
                                continue;
                            }
                        }
                        else
                        {
                            if (ctrl.Text.Trim() == string.Empty)
                            {
                                GrayLabel(ctrl);
                                totalerr++;
                                continue;
                            }
                        }
                    }
                }
                else if (ctrl.HasChildren)
                {
                    // Nested controls are checked with the same counter passed by reference.
                    Validata(ctrl, ref totalerr);
                }
            }

            if (totalerr > 0)
            {
                Msg.Warning("Please fill all mandatory fields marked in gray color");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Recursive form of the same checks for controls inside containers, adding failures to the
        /// caller's count.
        /// </summary>
        private void Validata(Control parent, ref int errorcount)
        {
            foreach (Control ctrl in parent.Controls)
            {
                Type ctrlType = ctrl.GetType();

                if (ctrlType.Name == "VALRARIXTextBox")
                {

                    VALRARIXTextBox Control = (VALRARIXTextBox)ctrl;

                    if (Control.Name.Substring(0, 3) != "fld")
                        continue;

                    if (Control.Mandatory)
                    {
                        if (Control.DataType == FieldDataType.Integer)
                        {
                            if (Control.IntegerValue == 0)
                            {
                                GrayLabel(Control);
                                errorcount++;
                                continue;
                            }
                        }
                        else if (Control.DataType == FieldDataType.Double)
                        {
                            if (Control.DoubleValue == 0)
                            {
                                GrayLabel(Control);
                                errorcount++;
                                continue;
                            }
                        }
                        else
                        {
                            if (ctrl.Text.Trim() == string.Empty)
                            {
                                GrayLabel(Control);
                                errorcount++;
                                continue;
                            }
                        }
                    }
                }
                else if (ctrlType.Name == "VALRARIXComboBox" || ctrl.GetType().Name == "VALRARIXCheckListBox" || ctrl.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    if (ctrl.Name.Substring(0, 3) != "fld")
                        continue;

                    if ((bool)ctrlType.GetProperty("Mandatory").GetValue(ctrl, null) == true)
                    {
                        if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "IntegerValue")
                        {
                            int cval;
                            int.TryParse(ctrl.Text, out cval);

                            if (cval == 0)
                            {
                                GrayLabel(ctrl);
                                errorcount++;
                                continue;
                            }
                        }
                        else if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "CurrencyValue")
                        {
                            string textval = ctrl.Text;


                            if (UserProfile.cursym != string.Empty)
                            {
                                textval = textval.Replace(UserProfile.cursym, string.Empty);
                            }

                            double cval;
                            double.TryParse(textval, out cval);

                            if (cval == 0)
                            {
                                GrayLabel(ctrl);
                                errorcount++;
                                continue;
                            }
                        }
                        else
                        {
                            if (ctrl.Text.Trim() == string.Empty)
                            {
                                GrayLabel(ctrl);
                                errorcount++;
                                continue;
                            }
                        }
                    }
                }
                else if (ctrl.HasChildren)
                {
                    Validata(ctrl, ref errorcount);
                }
            }
        }

        private void UserRightSetting()
        {
            if (UserProfile.userid == 1)
                return;

            UserRight usrright = new UserRight();
            usrright.Open("userid = " + UserProfile.userid + " AND screenid = " + screenid + " AND groupid = 0");

            if (usrright.addaccess == 0)
            {
                btnNew.Enabled = false;
            }

            if (usrright.modify == 0)
            {
                btnEdit.Enabled = false;
            }

            if (usrright.deleteaccess == 0)
            {
                btnDelete.Enabled = false;
            }

            if (usrright.printaccess == 0)
            {
                btnPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the user's own rights row (groupid 0) for the add right; only applies in insert
        /// mode and for users other than id 1, and returns true in every other case.
        /// </summary>
        public bool UserCanAdd()
        {
            if (UserProfile.userid != 1 && iMode == 0)
            {
                UserRight usrright = new UserRight();
                usrright.Open("userid = " + UserProfile.userid + " AND screenid = " + screenid + " AND groupid = 0");

                if (usrright.addaccess == 0)
                {
                    Msg.Warning("You don't have rights to add new record(s) in this screen");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The rights string holds five flags in the order add, modify, delete, print, attachment;
        /// "1,1,0,1,0" disables Delete and the attachment menu. With no rights row the string is
        /// empty, so no button is disabled.
        /// </summary>
        private void UserGroupRightSetting()
        {
            string rights = GetGroupRights();
            string[] flags = rights.Split(',');

            if (rights.Length > 0)
            {
                if (flags[0] == "0")
                {
                    btnNew.Enabled = false;
                }

                if (flags[1] == "0")
                {
                    btnEdit.Enabled = false;
                }

                if (flags[2] == "0")
                {
                    btnDelete.Enabled = false;
                }

                if (flags[3] == "0")
                {
                    btnPrint.Enabled = false;
                }

                if (flags[4] == "0")
                {
                    popActMenu.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only the first usergroupright row found for the group and screen is read; every non-zero
        /// value becomes "1".
        /// </summary>
        private string GetGroupRights()
        {
            string rights = string.Empty;
            int groupid = 0;

            groupid = UserRight.GetUserGroupId(screenid, "addaccess");

            string sql = "SELECT * FROM usergroupright WHERE groupid = " + groupid + " AND screenid = " + screenid.ToString();
            SQLQuery qry = new SQLQuery(sql, false);

            if (qry.Count > 0)
            {
                if (qry.GetInt32("addaccess") == 0)
                    rights = "0,";
                else
                    rights = "1,";

                if (qry.GetInt32("modify") == 0)
                    rights += "0,";
                else
                    rights += "1,";

                if (qry.GetInt32("deleteaccess") == 0)
                    rights += "0,";
                else
                    rights += "1,";

                if (qry.GetInt32("printaccess") == 0)
                    rights += "0,";
                else
                    rights += "1,";

                if (qry.GetInt32("attachaccess") == 0)
                    rights += "0";
                else
                    rights += "1";
            }

            return rights;
        }

        /// <summary>
        /// Sets the text of the first control with that name anywhere on the form; an unknown name
        /// is ignored.
        /// </summary>
        public void SetControlVal(string ctrlname, string val)
        {
            Control[] cntArray = this.Controls.Find(ctrlname, true);

            if (cntArray.Length > 0)
            {
                cntArray[0].Text = val;
            }
        }

        /// <summary>
        /// Applies the profile currency format to every currency text box, searching containers
        /// recursively.
        /// </summary>
        public void SetFormatStr(System.Windows.Forms.Control ctrl)
        {
            foreach (Control Child in ctrl.Controls)
            {
                Type objtype = Child.GetType();

                if (objtype.Name == "VALRARIXTextBox")
                {
                    if (objtype.GetProperty("DataType").GetValue(Child, null).ToString() == "CurrencyValue")
                    {
                        objtype.GetProperty("FormatValue").SetValue(Child, UserProfile.formatcur, null);
                    }
                }
                else if (Child.HasChildren)
                {
                    SetFormatStr(Child);
                }
            }
        }


        /// <summary>
        /// Builds the format as the given symbol followed by formatcur2; text boxes whose Tag is
        /// "3" keep their format.
        /// </summary>
        public void SetFormatStr(System.Windows.Forms.Control ctrl, string cursymbol)
        {
            string formatstr = cursymbol + UserProfile.formatcur2;

            foreach (Control Child in ctrl.Controls)
            {
                Type objtype = Child.GetType();

                if (objtype.Name == "VALRARIXTextBox" && Convert.ToString(Child.Tag) != "3")
                {
                    if (objtype.GetProperty("DataType").GetValue(Child, null).ToString() == "CurrencyValue")
                    {
                        objtype.GetProperty("FormatValue").SetValue(Child, formatstr, null);
                        // Assigning Text to itself runs the control's Text setter again after
                        // FormatValue changed.
                        Child.Text = Child.Text;
                    }
                }
                else if (Child.HasChildren)
                {
                    SetFormatStr(Child, cursymbol);
                }
            }
        }

        /// <summary>
        /// Switches every date and time picker to a custom format taken from the user profile,
        /// searching containers recursively.
        /// </summary>
        public void SetDateFormat(System.Windows.Forms.Control ctrl)
        {
            foreach (Control Child in ctrl.Controls)
            {
                Type objtype = Child.GetType();

                if (objtype.Name == "VALRARIXDateTimePicker")
                {
                    objtype.GetProperty("Format").SetValue(Child, DateTimePickerFormat.Custom, null);
                    objtype.GetProperty("CustomFormat").SetValue(Child, UserProfile.datefmt, null);
                }
                else if (objtype.Name == "VALRARIXTimePicker")
                {
                    objtype.GetProperty("Format").SetValue(Child, DateTimePickerFormat.Custom, null);
                    objtype.GetProperty("CustomFormat").SetValue(Child, UserProfile.timefmt, null);
                }
                else if (Child.HasChildren)
                {
                    SetDateFormat(Child);
                }
            }
        }

        /// <summary>
        /// Each toolbar handler resolves its method by name on the runtime type, so a derived
        /// override is the one that runs.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("New");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Edit");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Save");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        /// <summary>
        /// Print is not declared in this class, so the button does nothing unless the derived form
        /// declares a public Print method.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Print");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Delete");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("GetAttachData");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("First");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Last");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Prev");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("Next");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adds an entry to auditable for each writable curtab property whose "fld" control shows a
        /// value different from the one curtab holds, keyed by field name; images are skipped. Does
        /// nothing when auditing is off.
        /// </summary>
        public void GetAuditControls(System.Collections.Hashtable auditable)
        {
            if (UserProfile.isauditable == 0)
                return;

            string part = "fld";
            System.Reflection.PropertyInfo[] propctrl = curtab.GetType().GetProperties();
            Auditfield auditvalues = new Auditfield();

            foreach (System.Reflection.PropertyInfo prop in propctrl)
            {
                if (prop.CanWrite == true)
                {
                    Control[] ctrlArray = this.Controls.Find(part + prop.Name, true);

                    if (ctrlArray.Length > 0)
                    {
                        Control ctrl = ctrlArray[0];


                        if (prop.PropertyType.ToString() == "System.Drawing.Image")
                        {
                            continue;
                        }

                        auditvalues.fieldname = ctrl.Name.Replace(part, string.Empty);

                        // The field type decides how values are compared: DateTime properties by
                        // date, toolbar fields and time pickers as text, check boxes as integers,
                        // and other controls by their own DataType.
                        if (prop.PropertyType.ToString() == "System.DateTime")
                        {
                            auditvalues.fieldtype = "datetime";
                        }
                        else if (ctrl.GetType().Name == "VALRARIXToolbarField")
                        {
                            auditvalues.fieldtype = "TextValue";
                        }
                        else if (ctrl.GetType().Name == "VALRARIXCheckBox")
                        {
                            auditvalues.fieldtype = "IntegerValue";
                        }
                        else if (ctrl.GetType().Name == "VALRARIXTimePicker")
                        {
                            auditvalues.fieldtype = "TextValue";
                        }
                        else
                        {
                            auditvalues.fieldtype = ctrl.GetType().GetProperty("DataType").GetValue(ctrl, null).ToString();
                        }

                        // Despite the names, oldvalue holds the control's text, which is the
                        // edited value, and newvalue holds the value curtab loaded.
                        var oldvalue = ctrl.Text;
                        var newvalue = prop.GetValue(curtab, null);
                        double dobj = 0, nobj = 0;
                        bool chkflag = false;

                        if (auditvalues.fieldtype == "IntegerValue" || auditvalues.fieldtype == "CurrencyValue" || auditvalues.fieldtype == "DoubleValue")
                        {
                            string newtextvalue = string.Empty;
                            newtextvalue = oldvalue.ToString();

                            // Only a leading one-character currency symbol is removed: with cursym
                            // "$", "$15.50" compared with a stored 15.5 is not a change.
                            if (newtextvalue != string.Empty && newtextvalue.Substring(0, 1) == UserProfile.cursym)
                            {
                                newtextvalue = newtextvalue.Substring(1);
                            }

                            oldvalue = newtextvalue;

                            // Unparsable text on either side counts as 0.
                            double.TryParse(oldvalue.ToString(), out nobj);
                            double.TryParse(newvalue.ToString(), out dobj);

                            if (dobj != nobj)
                            {
                                chkflag = true;
                            }

                        }
                        else if (auditvalues.fieldtype == "TextValue")
                        {
                            if (oldvalue.ToString() != newvalue.ToString())
                            {
                                chkflag = true;
                            }
                        }
                        else if (auditvalues.fieldtype == "datetime")
                        {
                            DateTime date1 = new DateTime();
                            DateTime date2 = new DateTime();

                            DateTime.TryParse(newvalue.ToString(), out date1);
                            DateTime.TryParse(oldvalue.ToString(), out date2);

                            // Only whole-day differences count: 10:00 and 18:00 on the same day
                            // give 0 days and no entry.
                            if (date1.Subtract(date2).Days != 0)
                            {
                                chkflag = true;
                            }
                        }

                        if (chkflag == true)
                        {
                            // The swap puts the edited text into newvalue and the loaded value
                            // into oldvalue.
                            auditvalues.newvalue = oldvalue;
                            auditvalues.oldvalue = newvalue;

                            auditable.Add(auditvalues.fieldname, auditvalues);
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Carried in the Tag of each attachment menu button so OpenFile_Click can open it without
        /// another query; ToString returns the file name.
        /// </summary>
        public struct ObjAttachData
        {
            public int attachid;
            public string filename;
            public byte[] attachdata;

            public override string ToString()
            {
                return filename;
            }

        }


        /// <summary>
        /// Writes one AuditLogDelete row per column per row of each table in deltables whose KeyID
        /// column equals id. For DeleteTables "orders,orderitems" and id 7, orders rows are logged
        /// with recordid set to their first column, and orderitems rows also get hrecordid 7.
        /// </summary>
        public virtual void SaveDeleteLog(int id, string deltables)
        {

            if (UserProfile.isauditable == 0)
                return;

            string deltable = deltables;
            string[] depclass = deltable.Split(',');
            string keyfield = this.curtab.KeyID;
            int recordid = 0;
            int icount = 0;

            foreach (string classname in depclass)
            {
                icount++;

                DataTable dt = SQLQuery.GetTable("SELECT * FROM " + classname + " WHERE " + keyfield + " = " + id, null);
                foreach (DataRow rw in dt.Rows)
                {
                    foreach (DataColumn col in dt.Columns)
                    {
                        AuditLogDelete log = new AuditLogDelete();
                        log.New(string.Empty);
                        

                        // The first column comes first in the loop, so recordid is set before the
                        // other columns of the same row are logged.
                        if(dt.Columns.IndexOf(col) == 0)
                            recordid = Convert.ToInt32(rw[col]);

                        if (icount > 1)
                            log.hrecordid = id;
                        
                        log.recordid = recordid;
                        log.tablename = classname;
                        log.columnname = col.ToString();
                        log.value = rw[col];
                        log.userid = UserProfile.userid;
                        log.logdate = DateTime.Now;

                        log.Save(0);
                    }
                }

                dt.Clear();
                dt.Columns.Clear();
            }
        }

        /// <summary>
        /// The four status bar buttons share the toolbar navigation handlers.
        /// </summary>
        private void lblFirst_Click(object sender, EventArgs e)
        {
            btnFirst_Click(sender, e);
        }

        private void lblLast_Click(object sender, EventArgs e)
        {
            btnLast_Click(sender, e);
        }

        private void lblPrev_Click(object sender, EventArgs e)
        {
            btnPrev_Click(sender, e);
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            btnNext_Click(sender, e);
        }

        /// <summary>
        /// Opens the attachment dialog for the selected record, refusing while the first tab page
        /// is showing. An accepted dialog adds a row to dtattach; in edit mode the row is written
        /// at once, in insert mode it waits for Save.
        /// </summary>
        public void GetAttachData()
        {
            VALRARIXListView list = (VALRARIXListView)this.Controls.Find("lvBrowse", true)[0];
            frmAttachment f = new frmAttachment();
            f.atscreenid = this.screenid;
            f.recid = (int)list.GetSelItemId();

            if (AttachDataSource == 0)
            {
                f.tabGen.SelectedTabPage = f.tabGen.TabPages[0];
            }
            else if (AttachDataSource == 1)
            {
                f.tabGen.SelectedTabPage = f.tabGen.TabPages[1];
            }

            Control[] ctrlArray = this.Controls.Find("tabGen", true);

            // The string indexer looks only at direct children of the form.
            Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)this.Controls[ctrlArray[0].Name];

            if (tab.SelectedTabPage == tab.TabPages[0])
            {
                Msg.Warning("Please go to action menu and click add new to add a record and then add attachment to it");
                return;
            }

            DialogResult resp = f.ShowDialog();

            if (resp == System.Windows.Forms.DialogResult.OK)
            {
                attchname = f.fldattachname.Text;
                filename = f.fldfilename.Text;
                rbsavedata = 0;
                rbsavetofolder = 0;

                if (f.rbsavedata.Checked == true)
                {
                    rbsavedata = 1;
                }
                else if (f.rbsavefolder.Checked == true)
                {
                    rbsavetofolder = 1;
                }

                DataRow dtrow = null;

                dtrow = dtattach.NewRow();

                dtrow["attachname"] = attchname;
                dtrow["filename"] = filename;
                dtrow["notes"] = f.fldnotes.Text;
                dtrow["fldattachdata"] = f.imgScan;
                dtrow["savedatabase"] = rbsavedata;
                dtrow["savefolder"] = rbsavetofolder;

                dtattach.Rows.Add(dtrow);

                // In edit mode the record id is already known, so the row can be written now.
                if (iMode != 0)
                    AttachData();
                Msg.Info("Attachment added successfully");
            }

            f.Close();
        }

        /// <summary>
        /// The nested ifs return only when both attchname and filename are null or empty. Each
        /// queued row becomes an Attachment for curtab.ID, stored either as bytes in the database
        /// or as a copy in UserProfile.documentpath; the queue is emptied at the end.
        /// </summary>
        public void AttachData()
        {
            if (attchname == string.Empty || attchname == null)
                if (filename == string.Empty || filename == null)
                    return;

            foreach (DataRow dr in dtattach.Rows)
            {
                Attachment attach = new Attachment();
                attach.New(string.Empty);
                attach.recid = curtab.ID;
                attach.screenid = screenid;
                attach.tablename = curtab.TableName.ToString();
                attach.compid = UserProfile.compid;
                attach.attachname = dr["attachname"].ToString();
                attach.notes = dr["notes"].ToString();

                if (Convert.ToInt32(dr["savedatabase"]) == 1)
                {
                    // A row whose attachment name equals its file name is treated as a scanned
                    // image: its Image is saved as BMP bytes instead of reading a file from disk.
                    if (dr["attachname"].ToString() == dr["filename"].ToString())
                    {
                        if (dr["fldattachdata"] != null)
                        {
                            Bitmap bm = new Bitmap((Image)dr["fldattachdata"]);
                            var stream = new MemoryStream();
                            bm.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                            var Bytes = stream.ToArray();

                            attach.attachdata = Bytes;
                        }
                    }
                    else
                    {
                        // The whole file is read into memory in one call.
                        System.IO.FileStream fs = new System.IO.FileStream(dr["filename"].ToString(), System.IO.FileMode.Open);
                        Byte[] imgbyte = new Byte[fs.Length];
                        fs.Read(imgbyte, 0, (int)fs.Length);
                        fs.Close();
                        attach.attachdata = imgbyte;
                    }

                    attach.filename = Path.GetFileName(dr["filename"].ToString());
                }
                else if (Convert.ToInt32(dr["savefolder"]) == 1)
                {
                    var srcfile = string.Empty;
                    var path = UserProfile.documentpath;
                    var filetype = Path.GetExtension(dr["filename"].ToString());

                    // Folder copies are renamed from attachment name, screen id and record id:
                    // name invoice, screenid 12, recid 40 and file a.pdf give invoice_12_40.pdf.
                    var gfilename = attach.attachname + "_" + attach.screenid + "_" + attach.recid + filetype;

                    if (dr["attachname"].ToString() == dr["filename"].ToString())
                    {
                        if (dr["fldattachdata"] != null)
                        {
                            var imageBytes = (byte[])new ImageConverter().ConvertTo(dr["fldattachdata"], typeof(byte[]));

                            using (var ms = new MemoryStream(imageBytes))
                            {
                                imgScan = Image.FromStream(ms);
                                imgScan.Save(path + @"\" + gfilename);
                            }
                        }
                    }
                    else
                    {
                        if (Directory.Exists(path))
                        {
                            srcfile = path + @"\" + gfilename;
                            if (File.Exists(srcfile))
                            {
                                File.Delete(srcfile);
                            }

                            // Any earlier copy with the same generated name is replaced.
                            File.Copy(dr["filename"].ToString(), srcfile, true);
                        }
                        else
                        {
                            Msg.Info("The path for attachment files is not found");
                            // A missing folder stops the loop, so this row and any later ones stay
                            // in dtattach.
                            return;
                        }
                    }

                    attach.filename = gfilename;
                }

                attach.Save(UserProfile.userid);

                this.attchname = string.Empty;
                this.filename = string.Empty;
            }

            dtattach.Rows.Clear();
        }

        /// <summary>
        /// Adds an item to the Action menu and returns it so the caller can attach a Click handler;
        /// the menu itself stays hidden until ShowActionButton is set to true.
        /// </summary>
        public Elegant.Ui.Button AddActionMenu(string Title)
        {
            Elegant.Ui.Button mBtn = new Elegant.Ui.Button();
            mBtn.Text = Title;

            popup.Items.Add(mBtn);

            return mBtn;
        }

        /// <summary>
        /// The Load item opens the dialog on its first tab, the View item on its second.
        /// </summary>
        private void btnActLoadAtt_Click(object sender, EventArgs e)
        {
            this.AttachDataSource = 0;
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("GetAttachData");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        private void btnActViewAtt_Click(object sender, EventArgs e)
        {
            this.AttachDataSource = 1;
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("GetAttachData");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        /// <summary>
        /// Rebuilds the attachment menu from the stored attachments of the selected list row,
        /// ordered by name. A record with none, or an id of -1, shows a single View Attachment item
        /// with no handler; any other id leaves the menu as it was.
        /// </summary>
        public void LoadActAttachMenuBtn()
        {
            VALRARIXListView list = (VALRARIXListView)this.Controls.Find("lvBrowse", true)[0];
            // The dialog is only used here to carry screenid into the query and is never shown.
            frmAttachment f = new frmAttachment();
            f.atscreenid = this.screenid;
            int id = (int)list.GetSelItemId();
            int k;

            if (id > 0)
            {
                SQLQuery qry = new SQLQuery(false);
                qry.Execute("SELECT attach.attachid, attach.attachname, attach.filename, attach.attachdata FROM attachment AS attach WHERE attach.screenid = " + f.atscreenid + " AND compid = " + UserProfile.compid.ToString() + " AND attach.recid = " + id.ToString() + " ORDER BY attachname", null);

                if (qry.Count == 0)
                {
                    popActAttach.Items.Clear();
                    Elegant.Ui.Button lbl = new Elegant.Ui.Button();
                    lbl.Text = "View Attachment";
                    popActAttach.Items.Add(lbl);
                }
                else
                {
                    popActAttach.Items.Clear();
                }

                for (k = 0; k < qry.Count; k++)
                {
                    ObjAttachData objattdata = new ObjAttachData();

                    string attachname;

                    attachname = qry.GetString("attachname");
                    Elegant.Ui.Button mBtn = new Elegant.Ui.Button();
                    mBtn.Text = attachname;
                    objattdata.attachid = qry.GetInt32("attachid");
                    objattdata.filename = qry.GetString("filename");
                    objattdata.attachdata = qry.GetBytes("attachdata");
                    mBtn.Tag = objattdata;
                    mBtn.Click += new EventHandler(OpenFile_Click);
                    popActAttach.Items.Add(mBtn);
                    // GetString, GetInt32 and GetBytes read the current row, so Next must advance
                    // before the following pass.
                    qry.Next();
                }

            }
            else if (id == -1)
            {
                popActAttach.Items.Clear();
                Elegant.Ui.Button lbl = new Elegant.Ui.Button();
                lbl.Text = "View Attachment";
                popActAttach.Items.Add(lbl);
            }
        }

        /// <summary>
        /// Menu for the record page: Load and View items followed by a separator.
        /// </summary>
        private void LoadAttachBtn()
        {

            popActAttach.Items.Clear();
            Elegant.Ui.Button mBtn = new Elegant.Ui.Button();
            mBtn.Text = "Load Attachment ...";
            popActAttach.Items.Add(mBtn);
            mBtn.Click += new EventHandler(btnActLoadAtt_Click);

            Elegant.Ui.Button LbtnView = new Elegant.Ui.Button();
            LbtnView.Text = "View Attachment ...";
            popActAttach.Items.Add(LbtnView);
            LbtnView.Click += new EventHandler(btnActViewAtt_Click);

            Elegant.Ui.Separator msep = new Elegant.Ui.Separator();
            popActAttach.Items.Add(msep);
        }

        /// <summary>
        /// Attachments stored as bytes are written to the temp folder under their bare file name
        /// and opened with the program registered for that file type; folder attachments are opened
        /// from UserProfile.documentpath. A stored filename "C:\docs\report.pdf" opens as
        /// report.pdf in the temp folder.
        /// </summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            ObjAttachData objatt = (ObjAttachData)ctrl.Tag;
            string tempdir = Path.GetTempPath() + Path.GetFileName(objatt.filename);

            if (objatt.attachdata != null)
            {
                // Deleting first lets CreateNew succeed when an earlier copy exists.
                if (File.Exists(tempdir))
                {
                    File.Delete(tempdir);
                }

                System.IO.FileStream fs = new System.IO.FileStream(tempdir, System.IO.FileMode.CreateNew);
                fs.Write(objatt.attachdata, 0, objatt.attachdata.Length);
                fs.Close();

                System.Diagnostics.Process.Start(tempdir);

            }
            else
            {
                System.Diagnostics.Process.Start(UserProfile.documentpath + @"\" + Path.GetFileName(objatt.filename));
            }
        }

        /// <summary>
        /// Forwards the list's CheckAttachment event to the optional CheckAttach_Sub hook.
        /// </summary>
        public void CheckAttach(object sender, EventArgs e)
        {
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("CheckAttach_Sub");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
        }

        /// <summary>
        /// Removes the folder copies of attachments stored without bytes, then deletes every
        /// attachment row for the record, screen and company.
        /// </summary>
        private void DeleteAtt(int id)
        {
            SQLQuery qry = new SQLQuery(false);
            qry.Execute("SELECT * FROM attachment WHERE recid = " + id + " AND screenid = " + screenid + " AND compid = " + UserProfile.compid, null);

            if (qry.Count > 0)
            {
                string tempdir = string.Empty;

                for (int k = 0; k < qry.Count; k++)
                {
                    if (qry.GetBytes("attachdata") == null)
                    {
                        tempdir = UserProfile.documentpath + @"\" + Path.GetFileName(qry.GetString("filename"));
                    }

                    if (File.Exists(tempdir))
                    {
                        File.Delete(tempdir);
                    }

                    qry.Next();
                }
            }

            SQLQuery qry2 = new SQLQuery(true);

            qry2.ExecuteNonQuery("DELETE FROM attachment WHERE recid = " + id + " AND screenid = " + screenid + " AND compid = " + UserProfile.compid);
        }

        #endregion

        /// <summary>
        /// Marks unsaved edits only when the new value differs from the cleared default: non-zero
        /// numbers, non-empty text, a date other than today or a combo index other than 0. This
        /// handler never sets the flag back to false, so returning a field to its default keeps it
        /// set; typing 0 into an integer box does not set it.
        /// </summary>
        public void DataChanged(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            Type ctrlType = ctrl.GetType();

            if (ctrlType.Name == "VALRARIXTextBox")
            {
                if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "CurrencyValue")
                {
                    double val;
                    double.TryParse(ctrl.Text, out val);

                    if (val != 0)
                    {
                        IsDataChanged = true;
                    }
                }
                else if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "IntegerValue")
                {
                    int val;
                    int.TryParse(ctrl.Text, out val);

                    if (val != 0)
                    {
                        IsDataChanged = true;
                    }
                }
                else if (ctrlType.GetProperty("DataType").GetValue(ctrl, null).ToString() == "TextValue")
                {
                    if (ctrl.Text.Length > 0)
                    {
                        IsDataChanged = true;
                    }
                }
            }
            else if (ctrlType.Name == "VALRARIXDateTimePicker")
            {
                VALRARIXDateTimePicker obj = (VALRARIXDateTimePicker)ctrl;

                if (obj.Value != DateTime.Today)
                {
                    IsDataChanged = true;
                }
            }
            else if (ctrlType.Name == "VALRARIXComboBox")
            {
                VALRARIXComboBox obj = (VALRARIXComboBox)ctrl;

                // Index -1, set by ClearValues, also counts as a change; New and Edit clear the
                // flag after they call ClearValues.
                if (obj.SelectedIndex != 0)
                {
                    IsDataChanged = true;
                }
            }
            else if (ctrl.Text.Length > 0)
            {
                IsDataChanged = true;
            }
        }

        /// <summary>
        /// Subscribes DataChanged to the change event of every known input control at any depth. A
        /// control with children is treated as a container and recursed into, even when it is one
        /// of the input types.
        /// </summary>
        public void SetDirtyChecking(System.Windows.Forms.Control ctrl)
        {
            foreach (Control child in ctrl.Controls)
            {
                if (child.HasChildren)
                {
                    SetDirtyChecking(child);
                }
                else if (child.GetType().Name == "VALRARIXTextBox" || child.GetType().Name == "VALRARIXComboBox" || child.GetType().Name == "VALRARIXCheckListBox" || child.GetType().BaseType.ToString() == "System.Windows.Forms.ComboBox")
                {
                    child.TextChanged += new EventHandler(this.DataChanged);
                }
                else if (child.GetType().Name == "VALRARIXCheckBox")
                {
                    Elegant.Ui.CheckBox obj = (Elegant.Ui.CheckBox)child;
                    obj.CheckedChanged += new EventHandler(this.DataChanged);
                }
                else if (child.GetType().Name == "VALRARIXDateTimePicker")
                {
                    VALRARIXDateTimePicker obj = (VALRARIXDateTimePicker)child;
                    obj.ValueChanged += new EventHandler(this.DataChanged);
                }
                else if (child.GetType().Name == "VALRARIXTimePicker")
                {
                    VALRARIXTimePicker obj = (VALRARIXTimePicker)child;
                    obj.ValueChanged += new EventHandler(this.DataChanged);
                }
            }
        }

        /// <summary>
        /// Before an update, each RSFlexGrid placed directly on the record page, or on the first
        /// page of a tab control nested there, that has a non-empty deletekeyid deletes its pending
        /// rows through DeleteSaveGridRecord.
        /// </summary>
        private void DeleteGridRecord()
        {
            Control[] ctrlArray = this.Controls.Find("tabGen", true);

            Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)this.Controls[ctrlArray[0].Name];

            if (tab != null)
            {
                foreach (Control child in tab.TabPages[1].Controls)
                {
                    if (child.GetType().ToString() == "Elegant.Ui.TabControl")
                    {
                        Elegant.Ui.TabControl ctrl = (Elegant.Ui.TabControl)tab.TabPages[1].Controls[child.Name];

                        if (ctrl != null)
                        {
                            foreach (Control cont in ctrl.TabPages[0].Controls)
                            {
                                if (cont.GetType().ToString() == "garreLix.RSFlexGrid")
                                {
                                    RSFlexGrid grid = (RSFlexGrid)ctrl.TabPages[0].Controls[cont.Name];

                                    if (grid.deletekeyid != string.Empty)
                                    {
                                        grid.DeleteSaveGridRecord();
                                    }

                                }
                            }
                        }
                    }
                    else if (child.GetType().ToString() == "garreLix.RSFlexGrid")
                    {
                        RSFlexGrid grid = (RSFlexGrid)tab.TabPages[1].Controls[child.Name];

                        if (grid.deletekeyid != string.Empty)
                        {
                            grid.DeleteSaveGridRecord();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a tab with more than two pages, a TextNotes control named lvTextNotes that fills the
        /// last page is undocked, shrunk and given a View button below it; the size comes from the
        /// third page, which is the last one when there are exactly three.
        /// </summary>
        private void AttachEventHandler()
        {

            Control[] ctrlArray = this.Controls.Find("tabGen", true);

            Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)this.Controls[ctrlArray[0].Name];

            if (tab != null)
            {
                if (tab.TabPages.Count > 2)
                {
                    foreach (Control child in tab.TabPages[tab.TabPages.Count - 1].Controls)
                    {
                        if (child.GetType().ToString() == "tortaRo.TextNotes" && child.Name == "lvTextNotes" && child.Dock == System.Windows.Forms.DockStyle.Fill)
                        {
                            child.Dock = System.Windows.Forms.DockStyle.None;
                            child.Width = tab.TabPages[2].Width - 15;
                            child.Height = tab.TabPages[2].Height - 40;
                            child.Location = new System.Drawing.Point(7, 7);
                            child.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);

                            Button btn = new Button();
                            btn.Text = "View";
                            // The button sits 2 pixels below the notes: a page 400 high gives
                            // notes 360 high starting at 7, ending at 367, and the button at 369.
                            btn.Location = new System.Drawing.Point(7, child.Height + 9);
                            btn.Width = 100;
                            btn.Height = 27;
                            btn.Click += new EventHandler(btn_Click);

                            tab.TabPages[tab.TabPages.Count - 1].Controls.Add(btn);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the TextNotes pick list beside the button; the notes of the first chosen row are
        /// copied into every TextNotes control on the last page, and nothing happens when the list
        /// returns null.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button oButton = sender as Button;

            DataRow[] dr = TextNotes.ShowList(oButton, oButton.Location);

            if (dr != null)
            {
                Control[] ctrlArray = this.Controls.Find("tabGen", true);

                Elegant.Ui.TabControl tab = (Elegant.Ui.TabControl)this.Controls[ctrlArray[0].Name];

                if (tab != null)
                {
                    foreach (Control child in tab.TabPages[tab.TabPages.Count - 1].Controls)
                    {
                        if (child.GetType().ToString() == "tortaRo.TextNotes")
                        {
                            child.Text = dr[0]["notes"].ToString();
                        }
                    }
                }
            }

        }

    }
}
