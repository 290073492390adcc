/*
 * Edits one project location record (a ProjLocation held in curtab) together with a grid of
 * ProjForemanLoc rows that belong to it. On load the list view is set up, the grid columns are
 * added and a blank record is started. Employees are picked from garreLix.Employee.ShowList,
 * either into the combo box or into a grid row, and the grid refuses an employee id it already
 * holds. The public After* methods keep the grid in step with the record: AfterNew clears it,
 * AfterEdit loads it for curtab.ID, and AfterSave writes its filled rows under that ID.
 */
using System ;
using System.Data ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using FlexCell ;
using Elegant.Ui ;

using teldeVex ;

namespace garreLix
{
	/// <summary>
	/// Maintains project locations and the foremen assigned to them.
	/// </summary>
	public sealed class ProjectForemanForm : BaseForm
	{	 
		private IContainer components;
		  
		/// <summary>
		/// Constructor.
		/// </summary>
		public ProjectForemanForm() 
		{
			InitializeComponent();
			// curtab must be set before any After* call, since AfterEdit and AfterSave key the
			// grid rows on curtab.ID.
			this.curtab = new ProjLocation() ;
			this.screenid = 62 ;
			this.DeleteTables = "219008\u00174485#214044\u00175240" ;
			this.DeleteDepends = "219025\u00174485#214066\u00175220" ;
			this.DeleteTitles = "219109\u00174485#214089\u00175150#217511\u00175263" ;
		}
		 
	
									 
		#region Events
		
		void ProjectForemanForm_Load(object sender, EventArgs e)
		{
			base.ShowActionButton = false ;
			this.listView.Titles = "218480\u00174540#214045\u00175240" ;	 
			this.listView.Columns = "219242\u00174680#219196\u00174484#219197\u00175264#219025\u00174485#219101\u00174490#214044\u00175240" ; 
			this.listView.ColSeq = "218300#218313#218323#218336#218173" ;   
			// The list filter joins a fixed key with the current company id, so the list depends
			// on which company the user profile holds.
			this.listView.Init("214045", "2218955#" + garreLix.UserProfile.compid, "214044\u00175240") ; 
			// Grid columns are added before New() and before focus goes to cell (1,1), so the
			// blank record starts with a grid that has its columns.
			this.InitGridColumns() ;    
			this.focusctrl = this.txtLocationCode ;
			this.New() ; 
			this.tabMain.SelectFirstTab() ;
			this.gridForemen.Cell(1,1).SetFocus() ;
		}

		
		#endregion
		

		#region Line Functions
		
		public void InitGridColumns()   
		{
			// Only the first column gets a width (150); the other three are added with width 0.
			this.gridForemen.AddColumn("219197\u00174484", "219025\u00174485", RSGColType.AutoCompletedString,150,15,false,false);
			this.gridForemen.AddColumn("218185\u00175235","218185\u00175235", RSGColType.Double,0,15,false,false);
			this.gridForemen.AddColumn("217539\u00175264","214044\u00175240", RSGColType.Double,0,15,false,false);
			this.gridForemen.AddColumn("217521\u00174521","214203\u00175258", RSGColType.Double,0,15,false,false);
			
			this.gridForemen.InitGrid(new ProjForemanLoc(), "214044\u00175240") ; 
		}
		
	  
		void cboEmployee_CustomDropDown(object sender)
		{
			// ShowList returns null when nothing is chosen, and only the first returned row is
			// used.
			DataRow[] rows = garreLix.Employee.ShowList(this.cboEmployee, null, "219340\u00174485", "") ;  
			if(rows!=null)
			{
				this.cboEmployee.Text = rows[0]["219101\u00174490"].ToString() ;
				this.lblEmployeeId.Text = rows[0]["218185\u00175235"].ToString() ;
			}
		}
		 
	  
		void gridForemen_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
		{   
			
			if(e.Col == this.gridForemen.IndexOf("219025\u00174485"))
			{
				Point location ;
				DataRow[] rows;
				int empId, i;
				Rectangle bounds = this.gridForemen.Cell(e.Row, e.Col).Bounds;
				location = bounds.Location ; 
				// The cell's top-left corner is passed so the pick list opens at the clicked cell.
				rows = garreLix.Employee.ShowList(this.gridForemen, location, "219340\u00174485", "") ;
				if(rows!=null)
				{
					empId = System.Convert.ToInt32(rows[0]["218185\u00175235"].ToString()) ;
					// Exists looks for the chosen id in the id column; on a match the row is left
					// unchanged.
					if(this.gridForemen.Exists(this.gridForemen.IndexOf("218185\u00175235").ToString(), empId.ToString(),0))
					{
						Msg.Warning("218913\u00175094\u00174782") ;
						return ;
					}
					
					this.gridForemen.Cell(e.Row,"219025\u00174485").Text = rows[0]["219101\u00174490"].ToString() ;
					this.gridForemen.Cell(e.Row,"218185\u00175235").Text = rows[0]["218185\u00175235"].ToString() ;
					
					
					// Each pass adds a row while the last row's name cell is filled. For example,
					// with Rows = 3 and row 2 just filled, Rows becomes 4, and the new empty last
					// row stops any further growth.
					for(i=1; i<this.gridForemen.Rows; i++)
					{
						if(this.gridForemen.Cell(this.gridForemen.Rows-1,"219025\u00174485").Text != string.Empty)
						{
							this.gridForemen.Rows ++ ;
						}	
					}		     
					
					this.gridForemen.Cell(this.gridForemen.ActiveCell.Row+1,1).SetFocus() ;
				}
			}
			
		}

		void btnDeleteRow_Click(object sender, EventArgs e)
		{   
			// Row 0 is the single fixed header row (FixedRows = 1), so it is never passed to
			// DeleteRow.
			if(this.gridForemen.ActiveCell.Row == 0)
			{
				Msg.Warning("217672\u00175184") ;
				return ;
			}
			this.gridForemen.DeleteRow(this.gridForemen.ActiveCell.Row, 0) ;
		}
		
		#endregion
		
		
		#region Events called by Template
		
		public bool AfterValidata()
		{
			// Always true, so no grid check blocks saving.
			return true ;		
		}
		

		public void AfterNew()
		{
			this.gridForemen.New() ; 
			this.gridForemen.Cell(1,1).SetFocus() ;
		}

		
		public void AfterSave()
		{ 
			int Count = 0 ;    
			for(int i=0; i<this.gridForemen.Rows; i++)
			{	
				// A row counts only when it has both a nonzero id and a non-empty name cell.
				if( (this.gridForemen.Cell(i,"218185\u00175235").IntegerValue) != 0 && this.gridForemen.Cell(i, "219025\u00174485").ToString() != string.Empty)
				{
					Count ++ ;
				}
				// Only the last row is dropped, and only when it has neither an id nor a name.
				if(i == this.gridForemen.Rows-1 && this.gridForemen.Cell(i,"218185\u00175235").IntegerValue == 0 && this.gridForemen.Cell(i, "219025\u00174485").Text == string.Empty)
				{
					this.gridForemen.DeleteRow(i,0) ;
				}
			}
			
			// With no counted rows, nothing is filled or written.
			if(Count > 0)
			{
				// Fill puts curtab.ID into the grid's key column of each row before Update writes
				// them under the current user id.
				this.gridForemen.Fill("214044\u00175240", this.curtab.ID, 0) ;
				this.gridForemen.Update(UserProfile.userid);
			}
		}

		
		public void AfterEdit()
		{
			this.gridForemen.Edit(this.curtab.ID, "", "",true) ; 
			this.gridForemen.Cell(1,1).SetFocus() ;
		}

		
		public void Print()
		{
			ReportPrinter.PrintProjectForemanReport() ;
		}
		
		#endregion


		#region Event Handlers

		void gridForemen_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Tab)
			{
				this.txtLocationCode.Focus() ;
				// SuppressKeyPress keeps the grid from handling the Tab itself, so focus moves to
				// the location code field instead.
				e.SuppressKeyPress = true ;
			}
		}
		
		#endregion
		
		
		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing ) 
		{
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				} 
			} 
			base.Dispose( disposing );
		}
		
		void InitializeComponent() 
		{
			this.tabMain = new Elegant.Ui.TabControl();
			this.tabNotes = new Elegant.Ui.TabPage();
			this.txtNotes = new teldeVex.VALRARIXTextBox();
			this.tabList = new Elegant.Ui.TabPage();
			this.listView = new garreLix.VALRARIXListView();
			this.tabDetail = new Elegant.Ui.TabPage();
			this.btnDeleteRow = new Elegant.Ui.Button();
			this.lblEmployeeId = new teldeVex.VALRARIXLabel();
			this.cboEmployee = new teldeVex.VALRARIXCustComboBox();
			this.gridForemen = new garreLix.RSFlexGrid();
			this.lblForemen = new Elegant.Ui.Label();
			this.lblEmployee = new Elegant.Ui.Label();
			this.txtLocationCode = new teldeVex.VALRARIXTextBox();
			this.lblLocationCode = new Elegant.Ui.Label();
			this.tabNotes.SuspendLayout();
			this.tabList.SuspendLayout();
			this.tabDetail.SuspendLayout();
			this.SuspendLayout();
	    
			// 
			// pnlBar
			// 
			this.pnlBar.Size = new Size(586, 33);
			//
			// tabMain
			// 
			this.tabMain.Location = new System.Drawing.Point(6, 41);
			this.tabMain.Name = "fra";
			this.tabMain.SelectedTabPage = this.tabNotes;
			this.tabMain.Size = new System.Drawing.Size(574, 310);
			this.tabMain.TabIndex = 16;
			this.tabMain.TabPages.AddRange(new Elegant.Ui.TabPage[] {this.tabList,this.tabDetail,this.tabNotes});
			this.tabMain.Text = "" ;
			
			// 
			// tabNotes 
			// 
			this.tabNotes.ActiveControl = null;
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.KeyTip = null;
			this.tabNotes.Name = "frf";
			this.tabNotes.Size = new System.Drawing.Size(572, 288);
			this.tabNotes.TabIndex = 2;
			this.tabNotes.Text = "нд╠Я";
			//
			// txtNotes
			//
			this.txtNotes.BackColor = System.Drawing.Color.White;
			this.txtNotes.DataType = teldeVex.FieldDataType.STRING ;
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.FormatString = string.Empty;
			this.txtNotes.Label = null;
			this.txtNotes.Location = new System.Drawing.Point(0, 0);
			this.txtNotes.Mandatory = false;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "fsi";
			this.txtNotes.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.txtNotes.Size = new System.Drawing.Size(572, 288);
			this.txtNotes.TabIndex = 0
			;
			// 
			// tabList
			// 
			this.tabList.ActiveControl = null;
			this.tabList.Controls.Add(this.listView);
			this.tabList.KeyTip = null;
			this.tabList.Name = "frriii";
			this.tabList.Size = new System.Drawing.Size(572, 288);
			this.tabList.TabIndex = 0;
			this.tabList.Text = "219385";
			//
			// listView 
			//
			this.listView.BackColor = System.Drawing.Color.Transparent;
			this.listView.ColTypes = null;
			this.listView.Columns = null;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.LocTitles = null;
			this.listView.Name = "fsd";
			this.listView.ShowContextMenu = false;
			this.listView.Size = new System.Drawing.Size(572, 288);
			this.listView.TabIndex = 0;
			this.listView.Titles = null;
			// 
			// tabDetail
			// 
			this.tabDetail.ActiveControl = null;
			this.tabDetail.Controls.Add(this.btnDeleteRow);
			this.tabDetail.Controls.Add(this.lblEmployeeId);
			this.tabDetail.Controls.Add(this.cboEmployee);
			this.tabDetail.Controls.Add(this.gridForemen);
			this.tabDetail.Controls.Add(this.lblForemen);
			this.tabDetail.Controls.Add(this.lblEmployee);
			this.tabDetail.Controls.Add(this.txtLocationCode);
			this.tabDetail.Controls.Add(this.lblLocationCode);
			this.tabDetail.KeyTip = null;
			this.tabDetail.Name = "fry";
			this.tabDetail.Size = new System.Drawing.Size(572, 288);
			this.tabDetail.TabIndex = 1;
			this.tabDetail.Text = "214590";
			// 
			// btnDeleteRow
			// 
			this.btnDeleteRow.Id = "219415";
			this.btnDeleteRow.Location = new System.Drawing.Point(98, 253);
			this.btnDeleteRow.Name = "fsg";
			this.btnDeleteRow.Size = new System.Drawing.Size(81, 27);
			this.btnDeleteRow.TabIndex = 3;
			this.btnDeleteRow.Text = "217672";
			this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.AutoSize = true;
			this.lblEmployeeId.Location = new System.Drawing.Point(416, 35);
			this.lblEmployeeId.Name = "fsf";
			this.lblEmployeeId.Size = new System.Drawing.Size(35, 14);
			this.lblEmployeeId.TabIndex = 8;
			this.lblEmployeeId.Text = "218031" ; 
			this.lblEmployeeId.Visible = false ;
			
			// 
			// cboEmployee
			// 
			this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboEmployee.BackColor = System.Drawing.Color.White;
			this.cboEmployee.DataType = teldeVex.FieldDataType.STRING ;
			this.cboEmployee.FormattingEnabled = true;
			this.cboEmployee.Label = "214590\u00175567";
			this.cboEmployee.Location = new System.Drawing.Point(98, 32);
			this.cboEmployee.Mandatory = false;
			this.cboEmployee.Name = "fse";
			this.cboEmployee.ReadOnly = true;
			this.cboEmployee.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.cboEmployee.Size = new System.Drawing.Size(151, 22);
			this.cboEmployee.TabIndex = 1;
			this.cboEmployee.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.cboEmployee_CustomDropDown);		
			
			//
			// gridForemen
			// 
			this.gridForemen.AutoAddCheckCols = "218300\u00174813";
			this.gridForemen.AutoAddRow = true;
			this.gridForemen.BackColorBkg = System.Drawing.Color.WhiteSmoke;
			this.gridForemen.BackColorFixed = System.Drawing.Color.GhostWhite;
			this.gridForemen.BackColorFixedSel = System.Drawing.Color.GhostWhite;
			this.gridForemen.BackColorSel = System.Drawing.SystemColors.Highlight;
			this.gridForemen.Cols = 3;
			this.gridForemen.EditDataSource = ""; 
			this.gridForemen.FixedCols = 1;
			this.gridForemen.FixedRows = 1;
			this.gridForemen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridForemen.ForeignKey = "";
			this.gridForemen.KeyIndex = 0;
			this.gridForemen.Location = new System.Drawing.Point(98, 60);
			this.gridForemen.MultiSelect = false;
			this.gridForemen.Name = "222159";
			this.gridForemen.Rows = 3;
			this.gridForemen.Size = new System.Drawing.Size(353, 187);
			this.gridForemen.TabIndex = 2;
			this.gridForemen.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.gridForemen_KeyDown) ; 
			this.gridForemen.ButtonClick+= new FlexCell.Grid.ButtonClickEventHandler (this.gridForemen_ButtonClick) ; 
			
			// 
			// lblForemen
			// 
			this.lblForemen.Location = new System.Drawing.Point(10, 64);
			this.lblForemen.Name = "frc";
			this.lblForemen.Size = new System.Drawing.Size(76, 17);
			this.lblForemen.TabIndex = 4;
			this.lblForemen.Text = "214203\u00175258";
			this.lblForemen.UseVisualThemeForForeground = false;
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(10, 35);
			this.lblEmployee.Name = "fsb";
			this.lblEmployee.Size = new System.Drawing.Size(76, 16);
			this.lblEmployee.TabIndex = 4;
			this.lblEmployee.Text = "214590\u00175567";
			this.lblEmployee.UseVisualThemeForForeground = false;
			// 
			// txtLocationCode
			// 
			this.txtLocationCode.BackColor = System.Drawing.Color.White;
			this.txtLocationCode.DataType = teldeVex.FieldDataType.STRING ; 
			this.txtLocationCode.FormatString = string.Empty;
			this.txtLocationCode.Label = "214352\u00175158";
			this.txtLocationCode.Location = new System.Drawing.Point(98, 8);
			this.txtLocationCode.Mandatory = true;
			this.txtLocationCode.Name = "fry";
			this.txtLocationCode.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.txtLocationCode.Size = new System.Drawing.Size(151, 20);
			this.txtLocationCode.TabIndex = 0;
			// 
			// lblLocationCode
			// 
			this.lblLocationCode.Location = new System.Drawing.Point(10, 10);
			this.lblLocationCode.Name = "fra";
			this.lblLocationCode.Size = new System.Drawing.Size(76, 17);
			this.lblLocationCode.TabIndex = 2;
			this.lblLocationCode.Text = "214352\u00175158";
			this.lblLocationCode.UseVisualThemeForForeground = false;
			//
			// ProjectForemanForm 
			// 
			this.ClientSize = new System.Drawing.Size(586, 379);
			this.Controls.Add(this.tabMain);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "214203";
			this.ShowActionButton = true;
			this.ShowAttachBtn = true;
			this.ShowPrintBtn = true;
			this.Text = "219385";
			this.Load += new System.EventHandler(this.ProjectForemanForm_Load);
			this.Controls.SetChildIndex(this.tabMain, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			
			this.tabNotes.ResumeLayout(false);
			this.tabNotes.PerformLayout();
			this.tabList.ResumeLayout(false);
			this.tabDetail.ResumeLayout(false);
			this.tabDetail.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion	
		private Elegant.Ui.TabControl tabMain;
		private Elegant.Ui.TabPage tabList;
		private Elegant.Ui.TabPage tabDetail;
		private VALRARIXTextBox txtLocationCode;
		private Elegant.Ui.Label lblLocationCode;
		private Elegant.Ui.Label lblForemen;
		private Elegant.Ui.Label lblEmployee;
		private RSFlexGrid gridForemen;
		private Elegant.Ui.TabPage tabNotes;
		private VALRARIXTextBox txtNotes;
		private VALRARIXListView listView;
		private Elegant.Ui.Button btnDeleteRow;
		private VALRARIXCustComboBox cboEmployee;
		private VALRARIXLabel lblEmployeeId;
	}
}
