/*
 * Lists notes in one tab and edits one note in a second tab, with BaseForm supplying the shared
 * record handling. The constructor sets the screen id, the record object and the table to delete
 * from. The Load handler then binds the list to the notes table for the user's company, newest
 * first, and starts a blank record.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Elegant.Ui;
using teldeVex;
using garreLix;
using iDelPiBiz;

namespace garreLix
{
    public sealed class TextNotesForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Elegant.Ui.TabControl tabControl;
        private Elegant.Ui.TabPage listTabPage;
        private VALRARIXListView listView;
        private Elegant.Ui.TabPage detailTabPage;
        private VALRARIXComboBox typeComboBox;
        private Elegant.Ui.Label typeLabel;
        private VALRARIXTextBox titleTextBox;
        private Elegant.Ui.Label captionLabel;
        private Elegant.Ui.Label titleLabel;
        private VALRARIXTextBox notesTextBox;
        private Elegant.Ui.Label notesLabel;

        public TextNotesForm()
        {
            InitializeComponent();
            screenid = 19;
            curtab = new TextNotes();
            DeleteTables = "notes";
        }
         
        void TextNotes_Load(object sender, EventArgs e)
        {
		// Titles, Columns and ColSeq are comma lists matched by position: title shows under Notes,
		// createby under Created By and updateby under Updated By.
		listView.Titles = "Notes,Created By,Updated By";
		listView.Columns = "title,createby,updateby";
		listView.ColSeq = "1,2,3";
		// The where-clause is built from UserProfile.compid, and rows are ordered by modified
		// descending.
		listView.Init("notes",string.Concat("compid = " , UserProfile.compid),"modified desc");		
		focusctrl = titleTextBox;
		lvItemIndex = 2;
		New();
		tabControl.SelectedTabPage = listTabPage;
		typeComboBox.SelectedIndex = 0;
        }

        public void Print()
        {
            ReportPrinter.PrintCompanyPurchaseReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new Elegant.Ui.TabControl();
            this.detailTabPage = new Elegant.Ui.TabPage();
            this.notesTextBox = new VALRARIXTextBox();
            this.typeComboBox = new VALRARIXComboBox();
            this.titleLabel = new Elegant.Ui.Label();
            this.notesLabel = new Elegant.Ui.Label();
            this.typeLabel = new Elegant.Ui.Label();
            this.titleTextBox = new VALRARIXTextBox();
            this.listTabPage = new Elegant.Ui.TabPage();
            this.listView = new VALRARIXListView();
            this.captionLabel = new Elegant.Ui.Label();
            this.detailTabPage.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(578, 33);
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(6, 40);
            this.tabControl.Name = StringTable.elf(1331062357);
            this.tabControl.SelectedTabPage = this.detailTabPage;
            this.tabControl.Size = new System.Drawing.Size(560, 338);
            this.tabControl.TabIndex = 16;
            this.tabControl.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.listTabPage,
            this.detailTabPage});
            this.tabControl.Text = StringTable.elf(1331038982);
            // 
            // detailTabPage
            // 
            this.detailTabPage.ActiveControl = null;
            this.detailTabPage.Controls.Add(this.notesTextBox);
            this.detailTabPage.Controls.Add(this.typeComboBox);
            this.detailTabPage.Controls.Add(this.titleLabel);
            this.detailTabPage.Controls.Add(this.notesLabel);
            this.detailTabPage.Controls.Add(this.typeLabel);
            this.detailTabPage.Controls.Add(this.titleTextBox);
            this.detailTabPage.KeyTip = null;
            this.detailTabPage.Name = StringTable.elf(1331062376);
            this.detailTabPage.Size = new System.Drawing.Size(558, 316);
            this.detailTabPage.TabIndex = 1;
            this.detailTabPage.Text = StringTable.elf(1331062376);
            // 
            // notesTextBox
            // 
            this.notesTextBox.BackColor = System.Drawing.Color.White;
            this.notesTextBox.DataType = FieldDataType.Text;
            this.notesTextBox.FormatString = string.Empty;
            this.notesTextBox.Label = StringTable.elf(1331060855);
            this.notesTextBox.Location = new System.Drawing.Point(71, 66);
            this.notesTextBox.Mandatory = true;
            this.notesTextBox.MaxLength = 500;
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = StringTable.elf(1330946352);
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.notesTextBox.Size = new System.Drawing.Size(468, 235);
            this.notesTextBox.TabIndex = 2;
            // 
            // typeComboBox
            // 
            this.typeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.typeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.typeComboBox.BackColor = System.Drawing.Color.White;
            this.typeComboBox.DataType = FieldDataType.Text;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Items.AddRange(new object[] {
            StringTable.elf(1331062393),
            StringTable.elf(1330946370),
            StringTable.elf(1330946384),
            StringTable.elf(1331076711)});
            this.typeComboBox.Label = StringTable.elf(1331099145);
            this.typeComboBox.Location = new System.Drawing.Point(71, 35);
            this.typeComboBox.Mandatory = true;
            this.typeComboBox.MaxLength = 30;
            this.typeComboBox.Name = StringTable.elf(1330946403);
            this.typeComboBox.ReadOnly = false;
            this.typeComboBox.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.typeComboBox.Size = new System.Drawing.Size(103, 22);
            this.typeComboBox.TabIndex = 1;
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(10, 10);
            this.titleLabel.Name = StringTable.elf(1331051163);
            this.titleLabel.Size = new System.Drawing.Size(54, 14);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.elf(1331099641);
            this.titleLabel.UseVisualThemeForForeground = false;
            // 
            // notesLabel
            // 
            this.notesLabel.BackColor = System.Drawing.Color.Transparent;
            this.notesLabel.Location = new System.Drawing.Point(10, 69);
            this.notesLabel.Name = StringTable.elf(1331048033);
            this.notesLabel.Size = new System.Drawing.Size(52, 14);
            this.notesLabel.TabIndex = 0;
            this.notesLabel.Text = StringTable.elf(1330953733);
            this.notesLabel.UseVisualThemeForForeground = false;
            // 
            // typeLabel
            // 
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            this.typeLabel.Location = new System.Drawing.Point(10, 39);
            this.typeLabel.Name = StringTable.elf(1331046184);
            this.typeLabel.Size = new System.Drawing.Size(50, 14);
            this.typeLabel.TabIndex = 0;
            this.typeLabel.Text = StringTable.elf(1331099145);
            this.typeLabel.UseVisualThemeForForeground = false;
            // 
            // titleTextBox
            // 
            this.titleTextBox.BackColor = System.Drawing.Color.White;
            this.titleTextBox.DataType = FieldDataType.Text;
            this.titleTextBox.FormatString = string.Empty;
            this.titleTextBox.Label = StringTable.elf(1331099641);
            this.titleTextBox.Location = new System.Drawing.Point(71, 8);
            this.titleTextBox.Mandatory = true;
            this.titleTextBox.MaxLength = 50;
            this.titleTextBox.Name = StringTable.elf(1330946445);
            this.titleTextBox.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.titleTextBox.Size = new System.Drawing.Size(298, 20);
            this.titleTextBox.TabIndex = 0;
            // 
            // listTabPage
            // 
            this.listTabPage.ActiveControl = null;
            this.listTabPage.Controls.Add(this.listView);
            this.listTabPage.KeyTip = null;
            this.listTabPage.Name = StringTable.elf(1331060803);
            this.listTabPage.Size = new System.Drawing.Size(558, 316);
            this.listTabPage.TabIndex = 0;
            this.listTabPage.Text = StringTable.elf(1331060803);
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.Transparent;
            this.listView.ColTypes = null;
            this.listView.Columns = null;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.LocTitles = null;
            this.listView.Name = StringTable.elf(1331060816);
            this.listView.ShowContextMenu = false;
            this.listView.Size = new System.Drawing.Size(558, 316);
            this.listView.TabIndex = 0;
            this.listView.Titles = null;
            // 
            // captionLabel
            // 
            this.captionLabel.BackColor = System.Drawing.Color.Transparent;
            this.captionLabel.Location = new System.Drawing.Point(10, 10);
            this.captionLabel.Name = StringTable.elf(1331051140);
            this.captionLabel.Size = new System.Drawing.Size(54, 13);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = StringTable.elf(1331099641);
            // 
            // TextNotesForm
            // 
            this.ClientSize = new System.Drawing.Size(578, 411);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331128584);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = StringTable.elf(1330953733);
            this.Load += new System.EventHandler(this.TextNotes_Load);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.detailTabPage.ResumeLayout(false);
            this.detailTabPage.PerformLayout();
            this.listTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
