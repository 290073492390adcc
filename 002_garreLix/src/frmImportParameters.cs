/*
 * Edits import templates, each a header row in imptmpheader plus rows in imptmpcolumns that list
 * which columns of a source table are mapped. Choosing a file type fills talridexView2 with that
 * table's columns in ordinalposition order. The arrow buttons and double-clicks move rows between
 * talridexView2 and talridexView3, the mapped list. The public After methods reset, load, check
 * and store the form, and AfterSave and AfterEdit both reach the header through curtab.ID. The
 * delimiter is stored as one of four fixed words, which AfterSave writes and AfterEdit matches
 * back to a radio button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using teldeVex;

namespace garreLix
{
    public class frmImportParameters : BaseForm
    {
		/// <summary>
		/// Container the three TALRIDEXView lists are created with; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabControl1;
        private Elegant.Ui.TabPage tabPage2;
        private Elegant.Ui.TabPage tabPage3;
        /// <summary>
        /// Browse list on tabPage2 showing saved template headers.
        /// </summary>
        private VALRARIXListView valrarixListView;
        private TALRIDEXView talridexView1;
        private Elegant.Ui.GroupBox groupBox1;
        private Elegant.Ui.RadioButton rdoTab;
        private Elegant.Ui.RadioButton rdoComma;
        private Elegant.Ui.RadioButton rdoExcel;
        private Elegant.Ui.RadioButton rdoSemicolon;
        /// <summary>
        /// Columns of the chosen table not yet mapped; each row carries the name as Text and the
        /// remarks as sub-item 1.
        /// </summary>
        private TALRIDEXView talridexView2;
        private ColumnHeader colColname;
        private ColumnHeader ColFieldname;
        /// <summary>
        /// Mapped columns; AfterSave writes them out in list order, with Text as columnname and
        /// sub-item 1 as fieldname.
        /// </summary>
        private TALRIDEXView talridexView3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Elegant.Ui.Button btnDown;
        private Elegant.Ui.Button btnSort;
        private Elegant.Ui.Button btnWhere;
        private Elegant.Ui.Button btnSelect;
        /// <summary>
        /// Its text is put straight into the column query as a table name; the designer fills it
        /// with customer, product and supplier.
        /// </summary>
        private VALRARIXComboBox cboFileType;
        private VALRARIXTextBox txtName;
        private Elegant.Ui.Label label2;
        private Elegant.Ui.Label label1;
        private Elegant.Ui.GroupBox groupBox3;
        private Elegant.Ui.GroupBox groupBox2;

        public frmImportParameters()
        {
            InitializeComponent();
			
			// curtab is the header record whose ID AfterSave and AfterEdit use to open the
			// template.
			curtab = new ImpTmpHeader(); screenid = 45;
			DeleteTables = "imptmpheader";
        }
		
		private void frmImportParameters_Load(object sender, EventArgs e)
        {
        	// The two titles pair with the two columns, so the browse list shows name and remarks
        	// of each imptmpheader row.
        	valrarixListView.Titles = "Name,150,Remarks,250";
        	valrarixListView.Columns = "name,remarks";
        	valrarixListView.Init("imptmpheader", string.Empty, "templateid");
        	
        	focusctrl = txtName;
        	New();
        	tabControl1.SelectFirstTab();
        	ShowPrintBtn = false; ShowAttachBtn = false;
        }
		
		/// <summary>
		/// Moves the first selected row from talridexView2 to the end of talridexView3, keeping its Remarks
		/// sub-item. It then reselects the first row of each list so the buttons can be pressed
		/// again without clicking.
		/// </summary>
		private void btnSelect_Click()
        {
        	if (talridexView2.SelectedItems.Count == 0)
            {
                Msg.Warning("No item selected.");
                return;
            }
            
            ListViewItem item = new ListViewItem();
            item.Text = talridexView2.SelectedItems[0].Text;
            item.SubItems.Add(talridexView2.SelectedItems[0].SubItems[1].Text);
            talridexView3.Items.Add(item);
            talridexView2.SelectedItems[0].Remove();
            
            if (talridexView2.Items.Count != 0)
                talridexView2.Items[0].Selected = true;
            if (talridexView3.Items.Count != 0)
                talridexView3.Items[0].Selected = true;
        }

        /// <summary>
        /// The reverse move, from talridexView3 to talridexView2. The row is appended, so the table's
        /// ordinal order is not restored.
        /// </summary>
        private void btnWhere_Click()
        {
        	if (talridexView3.SelectedItems.Count == 0)
            {
                Msg.Warning("No item selected.");
                return;
            }
            
            ListViewItem item = new ListViewItem();
            item.Text = talridexView3.SelectedItems[0].Text;
            item.SubItems.Add(talridexView3.SelectedItems[0].SubItems[1].Text);
            talridexView2.Items.Add(item);
            talridexView3.SelectedItems[0].Remove();
            
            if (talridexView3.Items.Count != 0)
                talridexView3.Items[0].Selected = true;
            if (talridexView2.Items.Count != 0)
                talridexView2.Items[0].Selected = true;
        }
		
		/// <summary>
		/// Wired to btnSelect ("&lt;-") in the designer. It moves the selected table field from
		/// talridexView2 into the mapped list talridexView3.
		/// </summary>
		private void btnWhere_Click(object sender, EventArgs e)
        {
			btnSelect_Click();
		}

        /// <summary>
        /// Wired to btnSort ("-&gt;"). It moves the selected mapping from talridexView3 back to
        /// talridexView2.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            btnWhere_Click();
        }
		
		/// <summary>
		/// Double-clicking a field in talridexView2 maps it, the same as "&lt;-".
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
        {
        	btnSelect_Click();
		}

        /// <summary>
        /// Double-clicking a mapping in talridexView3 unmaps it, the same as "-&gt;".
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            btnWhere_Click();
        }
		
		private void CboFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
        	// Index -1 occurs when AfterNew clears the combo, and the event then does nothing.
        	if (cboFileType.SelectedIndex == -1) return;
        	SQLQuery g = new SQLQuery(false);
            g.Execute("select name,remarks from " + cboFileType.Text + " order by ordinalposition", null);
            
            // When iMode is 1 the query still runs, but the lists are left as they are, so
            // mappings already shown stay.
            if (iMode == 1) return;
                
            talridexView2.Items.Clear();
            // g.Next advances the cursor after each read, so list row i comes from result row i.
            for (int i = 0; i < g.Count; i++)
            {
                talridexView2.Items.Add(g.GetString("name"));
                talridexView2.Items[i].SubItems.Add(g.GetString("Remarks"));
                g.Next();
            }
            
            if (talridexView2.Items.Count != 0)
                talridexView2.Items[0].Selected = true;
        	
            // Existing mappings are cleared because they named columns of the previously chosen
            // table.
            talridexView3.Items.Clear();
        }
        
        public bool AfterValidata()
        {
        	// A template needs at least one mapped column; on failure focus goes to the available
        	// list so one can be mapped.
        	if (talridexView3.Items.Count == 0)
            {
                Msg.Warning("No table columns are set");
                talridexView2.Focus();
                return false;
            }
            
            return true;
        }
        
        public void AfterNew()
        {
        	// If the index actually changes, this raises SelectedIndexChanged, which returns at
        	// once for -1.
        	cboFileType.SelectedIndex = -1;
        	talridexView3.Items.Clear();
            talridexView2.Items.Clear();
            rdoComma.Checked = true;
        }
        
        public void AfterSave()
        {
        	ImpTmpHeader obj = new ImpTmpHeader();
        	ImpTmpColumns det = new ImpTmpColumns();

            string ss = string.Empty;
            // These four words must match the strings AfterEdit compares against; if no button is
            // checked, an empty delimiter is stored.
            if (rdoComma.Checked) ss = "Comma";
            else if (rdoSemicolon.Checked) ss = "Semicolon";
            else if (rdoTab.Checked) ss = "TAB";
            else if (rdoExcel.Checked) ss = "Excel";

            // The header is opened again by curtab.ID, and only its delimeter is changed before
            // Update(0).
            obj.Open(curtab.ID);
            obj.delimeter = ss;
            obj.Update(0);
            
            // In mode 1 all existing column rows are deleted and then re-inserted. The saved rows
            // always mirror talridexView3 exactly, in list order.
            if (iMode == 1) det.Delete("templateid = " + obj.ID);

            // Each row's position in talridexView3 becomes its save order.
            for (int i = 0; i < talridexView3.Items.Count; i++)
            {
            	// det.New starts a fresh record on each pass, so each mapped row becomes its own
            	// imptmpcolumns row saved with UserProfile.userid.
            	det.New(string.Empty);
            	det.templateid = obj.ID;
                det.columnname = talridexView3.Items[i].Text;
                det.fieldname = talridexView3.Items[i].SubItems[1].Text;
                det.Save(UserProfile.userid);
            }
            
            Msg.Info("Data saved.");
        }
        
        public void AfterEdit()
        {
        	ImpTmpHeader obj = new ImpTmpHeader(); 
        	obj.Open(curtab.ID);
        	string ss = obj.delimeter;
        	
        	// An empty or unrecognised delimiter leaves the radio buttons as they were.
        	if (ss != string.Empty)
            {
                if (ss == "Comma")
                    rdoComma.Checked = true;
                else if (ss == "Semicolon")
                    rdoSemicolon.Checked = true;
                else if (ss == "TAB")
                    rdoTab.Checked = true;
                else if (ss == "Excel")
                    rdoExcel.Checked = true;
            }

            string sql;
            // The aliases give the rows the same name and remarks shape as table columns; rows
            // come back ordered by columnname read as an integer.
            sql = "select columnname as name,fieldname as remarks,templateid from imptmpcolumns where templateid = " + curtab.ID + " order by cast(columnname as int)";

            DataTable tb, tb1 = null;
            tb = SQLQuery.GetTable(sql, null);

            // With no mapped rows the method returns before touching either list.
            if (tb.Rows.Count == 0)
                return;

            talridexView3.Items.Clear();
            talridexView2.Items.Clear();
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                talridexView3.Items.Add(tb.Rows[i]["name"].ToString());
                talridexView3.Items[i].SubItems.Add(tb.Rows[i]["Remarks"].ToString());
            }

            // The available list is the table named by the header's importfiletype, minus every
            // column already mapped to this template; tb.Rows[0]["templateid"] equals curtab.ID
            // because of the first query's filter.
            sql = "select name,remarks from " + obj.importfiletype + " where name not in ( select columnname from imptmpcolumns " +
                "where templateid = " + tb.Rows[0]["templateid"] + ") order by ordinalposition";
            tb1 = SQLQuery.GetTable(sql, null);

            if (tb1.Rows.Count != 0)
            {
                talridexView2.Items.Clear();
                for (int i = 0; i < tb1.Rows.Count; i++)
                {
                    talridexView2.Items.Add(tb1.Rows[i]["name"].ToString());
                    talridexView2.Items[i].SubItems.Add(tb1.Rows[i]["Remarks"].ToString());
                }
            }

            if (talridexView2.Items.Count != 0)
                talridexView2.Items[0].Selected = true;
        }

        /// <summary>
        /// Wired only to btnWhere, which the designer hides. It inserts the selected text at i - 1,
        /// removes the original (now at i + 1) and selects i - 1. Example: A,B,C with C selected (i
        /// = 2) becomes A,C,B,C, then A,C,B with index 1 selected.
        /// </summary>
        private void MoveUp_Click(object sender, EventArgs e)
        {
            if (talridexView3.SelectedItems.Count == 0)
                return;
            if (talridexView3.SelectedItems[0].Text == string.Empty)
                return;

            int i = talridexView3.SelectedItems[0].Index;

            if (i != 0)
            {
                talridexView3.Items.Insert(i - 1, talridexView3.SelectedItems[0].Text);
                talridexView3.SelectedItems[0].Remove();
                talridexView3.Items[i - 1].Selected = true;
            }
        }

        /// <summary>
        /// Wired only to btnDown, which the designer hides. Example with A,B,C and A selected (i =
        /// 0): ss = B; removing B gives A,C; inserting A at 1 gives A,A,C; removing the selected
        /// first A gives A,C; inserting B at 0 gives B,A,C; index 1 (A) is then selected.
        /// </summary>
        private void MoveDown_Click(object sender, EventArgs e)
        {
            if (talridexView3.SelectedItems.Count == 0)
                return;
            if (talridexView3.SelectedItems[0].Text == string.Empty)
                return;

            int i = talridexView3.SelectedItems[0].Index;
            if (talridexView3.Items.Count != 0)
            {
                string ss = string.Empty;
                ss = talridexView3.Items[i + 1].Text;

                if (ss != string.Empty)
                {
                    if (i != talridexView3.Items.Count - 1)
                        talridexView3.Items[i + 1].Remove();

                    talridexView3.Items.Insert(i + 1, talridexView3.SelectedItems[0].Text);
                    talridexView3.SelectedItems[0].Remove();
                    talridexView3.Items.Insert(i, ss);
                    talridexView3.Items[i + 1].Selected = true;
                }
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            // components is only created by InitializeComponent, so the null check covers a form
            // whose setup did not complete.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Designer

		/// <summary>
		/// Handler names cross their controls: btnSelect ("&lt;-") calls btnWhere_Click, btnSort
		/// ("-&gt;") calls btnSort_Click, and the double-clicks on talridexView2 and talridexView3
		/// call btnDown_Click and btnSelect_Click. The Remarks columns have width 0, so sub-item 1
		/// is carried but not shown. tabPage2 holds the browse list and tabPage3 the editor, and
		/// Load's SelectFirstTab overrides SelectedTabPage.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new Elegant.Ui.TabControl();
            this.tabPage3 = new Elegant.Ui.TabPage();
            this.btnDown = new Elegant.Ui.Button();
            this.groupBox2 = new Elegant.Ui.GroupBox();
            this.talridexView3 = new teldeVex.TALRIDEXView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnWhere = new Elegant.Ui.Button();
            this.groupBox1 = new Elegant.Ui.GroupBox();
            this.talridexView2 = new teldeVex.TALRIDEXView(this.components);
            this.colColname = new System.Windows.Forms.ColumnHeader();
            this.ColFieldname = new System.Windows.Forms.ColumnHeader();
            this.btnSort = new Elegant.Ui.Button();
            this.btnSelect = new Elegant.Ui.Button();
            this.groupBox3 = new Elegant.Ui.GroupBox();
            this.rdoTab = new Elegant.Ui.RadioButton();
            this.rdoComma = new Elegant.Ui.RadioButton();
            this.rdoSemicolon = new Elegant.Ui.RadioButton();
            this.rdoExcel = new Elegant.Ui.RadioButton();
            this.cboFileType = new teldeVex.VALRARIXComboBox();
            this.txtName = new teldeVex.VALRARIXTextBox();
            this.label2 = new Elegant.Ui.Label();
            this.label1 = new Elegant.Ui.Label();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.valrarixListView = new VALRARIXListView();
            this.talridexView1 = new teldeVex.TALRIDEXView(this.components);
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.valrarixListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(590, 33);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(6, 40);
            this.tabControl1.Name = "tabGen";
            this.tabControl1.SelectedTabPage = this.tabPage3;
            this.tabControl1.Size = new System.Drawing.Size(578, 485);
            this.tabControl1.TabIndex = 16;
            this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage2,
            this.tabPage3});
            this.tabControl1.Text = "List";
            // 
            // tabPage3
            // 
            this.tabPage3.ActiveControl = null;
            this.tabPage3.Controls.Add(this.btnDown);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.btnWhere);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.btnSort);
            this.tabPage3.Controls.Add(this.btnSelect);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.cboFileType);
            this.tabPage3.Controls.Add(this.txtName);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.KeyTip = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(576, 463);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "tabPage3";
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Id = "btndown";
            this.btnDown.Location = new System.Drawing.Point(588, 171);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(39, 30);
            this.btnDown.TabIndex = 4;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.talridexView3);
            this.groupBox2.Id = "group5";
            this.groupBox2.Location = new System.Drawing.Point(323, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(243, 384);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.Text = "Column name in File";
            // 
            // talridexView3
            // 
            this.talridexView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.talridexView3.FullRowSelect = true;
            this.talridexView3.GridLines = true;
            this.talridexView3.HideSelection = false;
            this.talridexView3.Location = new System.Drawing.Point(8, 17);
            this.talridexView3.MultiSelect = false;
            this.talridexView3.Name = "talridexView3";
            this.talridexView3.Size = new System.Drawing.Size(226, 358);
            this.talridexView3.TabIndex = 0;
            this.talridexView3.UseCompatibleStateImageBehavior = false;
            this.talridexView3.View = System.Windows.Forms.View.Details;
            this.talridexView3.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column name in File";
            this.columnHeader1.Width = 201;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Remarks";
            this.columnHeader2.Width = 0;
            // 
            // btnWhere
            // 
            this.btnWhere.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWhere.Id = "btnwhere";
            this.btnWhere.Location = new System.Drawing.Point(588, 137);
            this.btnWhere.Name = "btnWhere";
            this.btnWhere.Size = new System.Drawing.Size(39, 30);
            this.btnWhere.TabIndex = 4;
            this.btnWhere.Visible = false;
            this.btnWhere.Click += new System.EventHandler(this.MoveUp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.talridexView2);
            this.groupBox1.Id = "group2";
            this.groupBox1.Location = new System.Drawing.Point(10, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 384);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Table Columns";
            // 
            // talridexView2
            // 
            this.talridexView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colColname,
            this.ColFieldname});
            this.talridexView2.FullRowSelect = true;
            this.talridexView2.GridLines = true;
            this.talridexView2.HideSelection = false;
            this.talridexView2.Location = new System.Drawing.Point(8, 17);
            this.talridexView2.MultiSelect = false;
            this.talridexView2.Name = "talridexView2";
            this.talridexView2.Size = new System.Drawing.Size(226, 358);
            this.talridexView2.TabIndex = 0;
            this.talridexView2.UseCompatibleStateImageBehavior = false;
            this.talridexView2.View = System.Windows.Forms.View.Details;
            this.talridexView2.DoubleClick += new System.EventHandler(this.btnDown_Click);
            // 
            // colColname
            // 
            this.colColname.Text = "Name";
            this.colColname.Width = 204;
            // 
            // ColFieldname
            // 
            this.ColFieldname.Text = "Remarks";
            this.ColFieldname.Width = 0;
            // 
            // btnSort
            // 
            this.btnSort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSort.Id = "btnupdoc";
            this.btnSort.Location = new System.Drawing.Point(269, 248);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(34, 25);
            this.btnSort.TabIndex = 5;
            this.btnSort.Text = "->";
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Id = "btndoc";
            this.btnSelect.Location = new System.Drawing.Point(269, 217);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(34, 25);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "<-";
            this.btnSelect.Click += new System.EventHandler(this.btnWhere_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoTab);
            this.groupBox3.Controls.Add(this.rdoComma);
            this.groupBox3.Controls.Add(this.rdoSemicolon);
            this.groupBox3.Controls.Add(this.rdoExcel);
            this.groupBox3.Id = "butstack";
            this.groupBox3.Location = new System.Drawing.Point(258, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(303, 51);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "File Type";
            // 
            // rdoTab
            // 
            this.rdoTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoTab.Id = "radio4";
            this.rdoTab.Location = new System.Drawing.Point(87, 23);
            this.rdoTab.Name = "rdoTab";
            this.rdoTab.RadioGroupName = "importtype";
            this.rdoTab.Size = new System.Drawing.Size(47, 13);
            this.rdoTab.TabIndex = 1;
            this.rdoTab.Text = "TAB";
            this.rdoTab.UseVisualThemeForForeground = false;
            // 
            // rdoComma
            // 
            this.rdoComma.Checked = true;
            this.rdoComma.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoComma.Id = "radio1";
            this.rdoComma.Location = new System.Drawing.Point(10, 22);
            this.rdoComma.Name = "rdoComma";
            this.rdoComma.RadioGroupName = "importtype";
            this.rdoComma.Size = new System.Drawing.Size(67, 13);
            this.rdoComma.TabIndex = 0;
            this.rdoComma.Text = "Comma";
            this.rdoComma.UseVisualThemeForForeground = false;
            // 
            // rdoSemicolon
            // 
            this.rdoSemicolon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSemicolon.Id = "radio3";
            this.rdoSemicolon.Location = new System.Drawing.Point(150, 23);
            this.rdoSemicolon.Name = "rdoSemicolon";
            this.rdoSemicolon.RadioGroupName = "importtype";
            this.rdoSemicolon.Size = new System.Drawing.Size(76, 13);
            this.rdoSemicolon.TabIndex = 2;
            this.rdoSemicolon.Text = "Semicolon";
            this.rdoSemicolon.UseVisualThemeForForeground = false;
            // 
            // rdoExcel
            // 
            this.rdoExcel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoExcel.Id = "radio2";
            this.rdoExcel.Location = new System.Drawing.Point(236, 23);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.RadioGroupName = "importtype";
            this.rdoExcel.Size = new System.Drawing.Size(58, 13);
            this.rdoExcel.TabIndex = 3;
            this.rdoExcel.Text = "Excel";
            this.rdoExcel.UseVisualThemeForForeground = false;
            // 
            // cboFileType
            // 
            this.cboFileType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboFileType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFileType.BackColor = System.Drawing.Color.White;
            this.cboFileType.DataType = teldeVex.FieldDataType.CharData;
            this.cboFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileType.FormattingEnabled = true;
            this.cboFileType.Items.AddRange(new object[] {
            "customer",
            "product",
            "supplier"});
            this.cboFileType.Label = "File Type";
            this.cboFileType.Location = new System.Drawing.Point(98, 35);
            this.cboFileType.Mandatory = true;
            this.cboFileType.Name = "cboFileType";
            this.cboFileType.ReadOnly = false;
            this.cboFileType.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.cboFileType.Size = new System.Drawing.Size(153, 22);
            this.cboFileType.TabIndex = 1;
            this.cboFileType.SelectedIndexChanged += new System.EventHandler(this.CboFileType_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.DataType = teldeVex.FieldDataType.CharData;
            this.txtName.FormatString = string.Empty;
            this.txtName.Label = " Name";
            this.txtName.Location = new System.Drawing.Point(98, 9);
            this.txtName.Mandatory = true;
            this.txtName.Name = "txtName";
            this.txtName.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.txtName.Size = new System.Drawing.Size(153, 20);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = " Name";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "File Type";
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.valrarixListView);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(576, 463);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            // 
            // valrarixListView
            // 
            this.valrarixListView.BackColor = System.Drawing.Color.Transparent;
            this.valrarixListView.ColTypes = null;
            this.valrarixListView.Columns = null;
            this.valrarixListView.Controls.Add(this.talridexView1);
            this.valrarixListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valrarixListView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixListView.Location = new System.Drawing.Point(0, 0);
            this.valrarixListView.LocTitles = null;
            this.valrarixListView.Name = "lvBrowse";
            this.valrarixListView.ShowContextMenu = false;
            this.valrarixListView.Size = new System.Drawing.Size(576, 463);
            this.valrarixListView.TabIndex = 4;
            this.valrarixListView.Titles = null;
            // 
            // talridexView1
            // 
            this.talridexView1.BackColor = System.Drawing.Color.GhostWhite;
            this.talridexView1.FullRowSelect = true;
            this.talridexView1.GridLines = true;
            this.talridexView1.HideSelection = false;
            this.talridexView1.Location = new System.Drawing.Point(0, 51);
            this.talridexView1.Name = "talridexView1";
            this.talridexView1.Size = new System.Drawing.Size(554, 220);
            this.talridexView1.TabIndex = 1;
            this.talridexView1.Tag = "#EEF2F8";
            this.talridexView1.UseCompatibleStateImageBehavior = false;
            this.talridexView1.View = System.Windows.Forms.View.Details;
            this.talridexView1.VirtualMode = true;
            // 
            // ImportParameters
            // 
            this.ClientSize = new System.Drawing.Size(590, 553);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportParameters";
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "ImportParameters";
            this.Load += new System.EventHandler(this.frmImportParameters_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.valrarixListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
