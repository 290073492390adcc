/// <summary>
/// Edits a list of conversion rows in a grid. Each row has two code columns, each paired with a
/// combo column, plus a fifth column with explicit cell settings. On load the form takes its colour
/// and position from UserProfile. It then defines the columns, fills both combos from the shared
/// global query's id/name pairs, and reads the stored rows. The columns must exist first, because
/// the later steps address cells and combos by column key. Saving runs the grid's own validation,
/// then per-row completeness, duplicate and same-side checks, before deleting, writing and
/// reloading the rows. The Delete Row button removes the active row, and Tab inside the grid jumps
/// to Save.
/// </summary>
public sealed class UnitConversionForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	private garreLix.RSFlexGrid grid;

	private Elegant.Ui.Button saveButton;

	private Elegant.Ui.Button cancelButton;

	private Elegant.Ui.Button deleteRowButton;

	public UnitConversionForm()
	{
		this.InitializeComponent();
	}

	private void UnitConversionForm_Load(object sender, System.EventArgs e)
	{
		base.BackColor = garreLix.UserProfile.backcolor;
		System.Drawing.Point location = garreLix.UserProfile.AlignForm(this, false);
		this.Location = location;
		this.InitGridColumns();
		this.LoadComboItems();
		this.LoadData();
		this.grid.Cell(1, 1).SetFocus();
	}

	private void InitGridColumns()
	{
		this.grid.AddColumn(StringTable.elf(1331089298), StringTable.elf(1330941726), garreLix.RSGColType.Code, 90, 10, true, false);
		this.grid.AddColumn(StringTable.elf(1331059535), StringTable.elf(1330941743), garreLix.RSGColType.ComboBox, 90, 10, true, false);
		this.grid.AddColumn(StringTable.elf(1331089298), StringTable.elf(1331054554), garreLix.RSGColType.Code, 90, 10, true, false);
		this.grid.AddColumn(StringTable.elf(1331059535), StringTable.elf(1330941759), garreLix.RSGColType.ComboBox, 90, 10, true, false);
		this.grid.AddColumn(StringTable.elf(1330941775), StringTable.elf(1330941775), 0, 10, false, (FlexCell.CellTypeEnum)6, default(FlexCell.MaskEnum), 2, (FlexCell.AlignmentEnum)12, string.Empty, false);
		this.grid.InitGrid(new garreLix.UnitConversion(), string.Empty);
	}

	private void LoadData()
	{
		garreLix.SQLQuery query = new garreLix.SQLQuery(StringTable.elf(1330941760), false);
		// Row 0 is the fixed header and one blank row is added for entry. For example, 3 records
		// give 5 rows: header, rows 1 to 3, and an empty row 4.
		this.grid.Rows = query.Count + 2;
		for (int row = 1; row <= query.Count; row++)
		{
			this.grid.Cell(row, StringTable.elf(1330941726)).Text = query.GetString(StringTable.elf(1330941726));
			this.grid.Cell(row, StringTable.elf(1330941743)).Text = query.GetString(StringTable.elf(1330941743));
			this.grid.Cell(row, StringTable.elf(1331054554)).Text = query.GetString(StringTable.elf(1331054554));
			this.grid.Cell(row, StringTable.elf(1330941759)).Text = query.GetString(StringTable.elf(1330941759));
			this.grid.Cell(row, StringTable.elf(1330941775)).Text = query.GetString(StringTable.elf(1330941775));
			query.Next();
		}
	}

	private void LoadComboItems()
	{
		// The global query is shared, so it is rewound first to read all Count records from the
		// start.
		QueryCache.GlobalQuery.First();
		for (int i = 0; i < QueryCache.GlobalQuery.Count; i++)
		{
			garreLix.ObjStruct objStruct = default(garreLix.ObjStruct);
			objStruct.objid = QueryCache.GlobalQuery.GetInt32(StringTable.elf(1331053976));
			objStruct.objname = QueryCache.GlobalQuery.GetString(StringTable.elf(1331053999));
			// The same item is added to both combo columns, so both sides offer identical choices.
			this.grid.ComboBox(StringTable.elf(1330941743)).Items.Add(objStruct);
			this.grid.ComboBox(StringTable.elf(1330941759)).Items.Add(objStruct);
			QueryCache.GlobalQuery.Next();
		}
	}

	private void SaveButton_Click(object sender, System.EventArgs e)
	{
		// If the grid's own validation fails, the method returns here with no message of its own.
		if (!this.grid.Validata(true))
		{
			return;
		}
		int num = 0;
		// Starts at 1 to skip the header. Rows whose four key cells are all empty, such as the
		// trailing blank row, are ignored.
		for (int i = 1; i < this.grid.Rows; i++)
		{
			bool reorgStatus = true;
			if (this.grid.Cell(i, StringTable.elf(1330941726)).Text != string.Empty || this.grid.Cell(i, StringTable.elf(1330941743)).Text != string.Empty || this.grid.Cell(i, StringTable.elf(1331054554)).Text != string.Empty || this.grid.Cell(i, StringTable.elf(1330941759)).Text != string.Empty)
			{
				if (!this.grid.IsValidRow(i, reorgStatus, false))
				{
					num++;
				}
			}
		}
		// One warning covers every invalid row. For example, two incomplete rows give num = 2 and
		// stop the save.
		if (num > 0)
		{
			garreLix.Msg.Warning(StringTable.elf(1331131522));
			return;
		}
		this.grid.DeleteSaveGridRecord();
		for (int j = 1; j < this.grid.Rows; j++)
		{
			if (!(this.grid.Cell(j, StringTable.elf(1330941726)).Text == string.Empty) || !(this.grid.Cell(j, StringTable.elf(1331054554)).Text == string.Empty) || !(this.grid.Cell(j, StringTable.elf(1330941743)).Text == string.Empty) || !(this.grid.Cell(j, StringTable.elf(1330941759)).Text == string.Empty))
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				string text4 = string.Empty;
				text2 = this.grid.Cell(j, StringTable.elf(1330941726)).Text;
				text = this.grid.Cell(j, StringTable.elf(1330941743)).Text;
				text4 = this.grid.Cell(j, StringTable.elf(1331054554)).Text;
				text3 = this.grid.Cell(j, StringTable.elf(1330941759)).Text;
				// Row j is compared only with later rows, so each pair is checked once. If rows 2
				// and 5 match, focus moves to row 5.
				for (int k = j + 1; k < this.grid.Rows; k++)
				{
					if (this.grid.Cell(k, StringTable.elf(1330941726)).Text == text2 && this.grid.Cell(k, StringTable.elf(1330941743)).Text == text && this.grid.Cell(k, StringTable.elf(1331054554)).Text == text4 && this.grid.Cell(k, StringTable.elf(1330941759)).Text == text3)
					{
						garreLix.Msg.Warning(StringTable.elf(1330941811));
						this.grid.Cell(k, 0).SetFocus();
						return;
					}
				}
				// A row whose two sides are fully identical is tested before the narrower checks
				// below, so it gets its own message.
				if (this.grid.Cell(j, StringTable.elf(1330941726)).Text == this.grid.Cell(j, StringTable.elf(1331054554)).Text && this.grid.Cell(j, StringTable.elf(1330941743)).Text == this.grid.Cell(j, StringTable.elf(1330941759)).Text)
				{
					garreLix.Msg.Warning(StringTable.elf(1330941875));
					return;
				}
				// Together with the next check, a row passes only when both the codes and the
				// combo values differ. For example, codes A and A with objects X and Y fail at the
				// code check.
				if (this.grid.Cell(j, StringTable.elf(1330941743)).Text == this.grid.Cell(j, StringTable.elf(1330941759)).Text)
				{
					garreLix.Msg.Warning(StringTable.elf(1330941951));
					return;
				}
				if (this.grid.Cell(j, StringTable.elf(1330941726)).Text == this.grid.Cell(j, StringTable.elf(1331054554)).Text)
				{
					garreLix.Msg.Warning(StringTable.elf(1330941461));
					return;
				}
			}
		}
		// After writing, the grid is reloaded so it shows the stored rows.
		this.grid.Update(0);
		garreLix.Msg.Info(StringTable.elf(1330941495));
		this.LoadData();
	}

	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void DeleteRowButton_Click(object sender, System.EventArgs e)
	{
		// Row 0 is the fixed header and must not be deleted.
		if (this.grid.ActiveCell.Row == 0)
		{
			garreLix.Msg.Warning(StringTable.elf(1331053317));
			return;
		}
		this.grid.DeleteRow(this.grid.ActiveCell.Row, 0);
	}

	private void Grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Tab)
		{
			this.saveButton.Focus();
			// Focus moves to Save, and suppressing the key press keeps the grid from also handling
			// the Tab.
			e.SuppressKeyPress = true;
		}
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
		this.saveButton = new Elegant.Ui.Button();
		this.cancelButton = new Elegant.Ui.Button();
		this.grid = new garreLix.RSFlexGrid();
		this.deleteRowButton = new Elegant.Ui.Button();
		base.SuspendLayout();
		this.saveButton.Id = StringTable.elf(1330941545);
		this.saveButton.Location = new System.Drawing.Point(317, 280);
		this.saveButton.Name = StringTable.elf(1331051355);
		this.saveButton.Size = new System.Drawing.Size(54, 27);
		this.saveButton.TabIndex = 2;
		this.saveButton.Text = StringTable.elf(1331078853);
		this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Id = StringTable.elf(1330941570);
		this.cancelButton.Location = new System.Drawing.Point(381, 280);
		this.cancelButton.Name = StringTable.elf(1331064944);
		this.cancelButton.Size = new System.Drawing.Size(57, 27);
		this.cancelButton.TabIndex = 3;
		this.cancelButton.Text = StringTable.elf(1331064961);
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		this.grid.AutoAddCheckCols = StringTable.elf(1331149070);
		this.grid.AutoAddRow = true;
		this.grid.BackColorBkg = System.Drawing.Color.WhiteSmoke;
		this.grid.BackColorFixed = System.Drawing.Color.GhostWhite;
		this.grid.BackColorFixedSel = System.Drawing.Color.GhostWhite;
		this.grid.BackColorSel = System.Drawing.SystemColors.Highlight;
		this.grid.Cols = 3;
		this.grid.EditDataSource = string.Empty;
		this.grid.FixedCols = 1;
		this.grid.FixedRows = 1;
		this.grid.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.grid.ForeignKey = string.Empty;
		this.grid.KeyIndex = 0;
		this.grid.Location = new System.Drawing.Point(8, 8);
		this.grid.MultiSelect = false;
		this.grid.Name = StringTable.elf(1330941623);
		this.grid.Rows = 3;
		this.grid.Size = new System.Drawing.Size(430, 267);
		this.grid.TabIndex = 0;
		this.grid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.Grid_KeyDown);
		this.deleteRowButton.Id = StringTable.elf(1330941636);
		this.deleteRowButton.Location = new System.Drawing.Point(8, 280);
		this.deleteRowButton.Name = StringTable.elf(1331075552);
		this.deleteRowButton.Size = new System.Drawing.Size(79, 27);
		this.deleteRowButton.TabIndex = 1;
		this.deleteRowButton.Text = StringTable.elf(1331066143);
		this.deleteRowButton.Click += new System.EventHandler(this.DeleteRowButton_Click);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(445, 312);
		base.Controls.Add(this.deleteRowButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.saveButton);
		base.Controls.Add(this.grid);
		this.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.elf(1331128597);
		base.ShowIcon = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.elf(1330941689);
		base.Load += new System.EventHandler(this.UnitConversionForm_Load);
		base.ResumeLayout(false);
	}
}
