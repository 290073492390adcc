/*
 * Shows a contract's claim records in two grids with totals, and merges them into one table for a
 * report preview. The Load handler adds columns to both grids and both print tables. After that,
 * LoadPayments runs two queries, one per record kind, into the top grid and appends the second
 * kind after the first, while LoadContractLines fills the bottom grid. Each grid row is mirrored
 * into a print table, tpc_dt for the top grid and tpb_dt for the bottom, and btOK_Click joins
 * those tables for ReportExporter. LoadPayments empties both print tables, so it has to run before
 * LoadContractLines.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class PaymentsControl : UserControl
{
  private IContainer components;
  private garreLix.RSFlexGrid gridBC;
  private garreLix.RSFlexGrid gridPC;
  private Elegant.Ui.Label label1;
  private Elegant.Ui.Label label2;
  private Elegant.Ui.Button btOK;
  private Elegant.Ui.Button btClose;
  private VALRARIXTextBox txtVal1;
  private Elegant.Ui.Label label3;
  private VALRARIXTextBox txtVal2;
  private Elegant.Ui.Label label4;
  private VALRARIXTextBox txtVal3;
  private VALRARIXTextBox txtVal4;
  /// <summary>
  /// Contract that btClose_Click reloads; LoadPayments and LoadContractLines take their id as an
  /// argument instead of reading this field.
  /// </summary>
  public int contractId;

    // Used to load temp datasets for printing
    private DataTable tpc_dt = null;
    /// <summary>
    /// Mirrors gridPC rows and has only the first eight of tpc_dt's ten columns.
    /// </summary>
    private DataTable tpb_dt = null;

    // Set when the first grid is loaded from the first query.
    private bool blnFirst = true;
    /// <summary>
    /// Kind passed to the latest load_progress call; load_progress and dt_display get the kind as
    /// an argument rather than reading this field.
    /// </summary>
    private string whichclm = string.Empty;

    // Stays true until a row has been put into the first grid.
    private bool blnNone = true;

	public PaymentsControl()
	{
	    // This call is required by the Windows.Forms Designer.
	    InitializeComponent();

	    // The tables get their columns only in the Load handler, so no rows can be filled into
	    // them before the control has loaded.
	    tpc_dt = new DataTable();
	    tpb_dt = new DataTable();
	}

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      if( components != null )
      {
        components.Dispose();
      }
    }
    base.Dispose( disposing );
  }

	#region Windows Form Designer generated code
	/// <summary>
	/// Places gridBC at the top under the "Progress Claims" label with totals txtVal1 and txtVal2
	/// below it, and gridPC under "Borrower Claims" with totals txtVal3 and txtVal4 beside the
	/// buttons; all four total boxes are read-only decimal fields.
	/// </summary>
	private void InitializeComponent()
	{
		label1 = new Elegant.Ui.Label();
		label2 = new Elegant.Ui.Label();
		btOK = new Elegant.Ui.Button();
		btClose = new Elegant.Ui.Button();
		gridPC = new garreLix.RSFlexGrid();
		gridBC = new garreLix.RSFlexGrid();
		txtVal1 = new teldeVex.VALRARIXTextBox();
		label3 = new Elegant.Ui.Label();
		txtVal2 = new teldeVex.VALRARIXTextBox();
		label4 = new Elegant.Ui.Label();
		txtVal3 = new teldeVex.VALRARIXTextBox();
		txtVal4 = new teldeVex.VALRARIXTextBox();
		base.SuspendLayout();
		label1.Location = new Point(4, 4);
		label1.Name = "label1";
		label1.Size = new Size(104, 14);
		label1.TabIndex = 2;
		label1.Text = "Progress Claims";
		label1.UseVisualThemeForForeground = false;
		label2.Location = new Point(4, 236);
		label2.Name = "label2";
		label2.Size = new Size(104, 14);
		label2.TabIndex = 2;
		label2.Text = "Borrower Claims";
		label2.UseVisualThemeForForeground = false;
		btOK.Id = "1";
		btOK.Location = new Point(2, 431);
		btOK.Name = "btOK";
		btOK.Size = new Size(57, 27);
		btOK.TabIndex = 4;
		btOK.Text = "&Select";
		btOK.Click += new EventHandler(btOK_Click);
		btClose.Id = "1";
		btClose.Location = new Point(64, 431);
		btClose.Name = "btClose";
		btClose.Size = new Size(70, 27);
		btClose.TabIndex = 3;
		btClose.Text = "&Close";
		btClose.Click += new EventHandler(btClose_Click);
		gridPC.AutoAddCheckCols = string.Empty;
		gridPC.AutoAddRow = false;
		gridPC.BackColorBkg = Color.WhiteSmoke;
		gridPC.BackColorFixed = Color.GhostWhite;
		gridPC.BackColorFixedSel = Color.GhostWhite;
		gridPC.BackColorSel = SystemColors.Highlight;
		gridPC.Cols = 3;
		gridPC.EditDataSource = string.Empty;
		gridPC.FixedCols = 1;
		gridPC.FixedRows = 1;
		gridPC.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		gridPC.ForeignKey = string.Empty;
		gridPC.KeyIndex = 0;
		gridPC.Location = new Point(2, 256);
		gridPC.MultiSelect = false;
		gridPC.Name = "gridPC";
		gridPC.Rows = 3;
		gridPC.Size = new Size(793, 164);
		gridPC.TabIndex = 1;
		gridBC.AutoAddCheckCols = string.Empty;
		gridBC.AutoAddRow = false;
		gridBC.BackColorBkg = Color.WhiteSmoke;
		gridBC.BackColorFixed = Color.GhostWhite;
		gridBC.BackColorFixedSel = Color.GhostWhite;
		gridBC.BackColorSel = SystemColors.Highlight;
		gridBC.Cols = 3;
		gridBC.EditDataSource = string.Empty;
		gridBC.FixedCols = 1;
		gridBC.FixedRows = 1;
		gridBC.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		gridBC.ForeignKey = string.Empty;
		gridBC.KeyIndex = 0;
		gridBC.Location = new Point(2, 22);
		gridBC.MultiSelect = false;
		gridBC.Name = "gridBC";
		gridBC.Rows = 3;
		gridBC.Size = new Size(793, 198);
		gridBC.TabIndex = 0;
		txtVal1.BackColor = Color.White;
		txtVal1.DataType = FieldDataType.Decimal;
		txtVal1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		txtVal1.FormatString = string.Empty;
		txtVal1.Label = null;
		txtVal1.Location = new Point(390, 225);
		txtVal1.Mandatory = false;
		txtVal1.Name = "txtVal1";
		txtVal1.ReadOnly = true;
		txtVal1.SelectedBackColor = Color.LightYellow;
		txtVal1.Size = new Size(95, 20);
		txtVal1.TabIndex = 25;
		txtVal1.TextAlign = HorizontalAlignment.Right;
		label3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		label3.Location = new Point(346, 228);
		label3.Name = "label3";
		label3.Size = new Size(39, 14);
		label3.TabIndex = 24;
		label3.Text = "Total :";
		label3.UseVisualThemeForForeground = false;
		txtVal2.BackColor = Color.White;
		txtVal2.DataType = FieldDataType.Decimal;
		txtVal2.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		txtVal2.FormatString = string.Empty;
		txtVal2.Label = null;
		txtVal2.Location = new Point(558, 225);
		txtVal2.Mandatory = false;
		txtVal2.Name = "txtVal2";
		txtVal2.ReadOnly = true;
		txtVal2.SelectedBackColor = Color.LightYellow;
		txtVal2.Size = new Size(95, 20);
		txtVal2.TabIndex = 27;
		txtVal2.TextAlign = HorizontalAlignment.Right;
		label4.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		label4.Location = new Point(246, 431);
		label4.Name = "label4";
		label4.Size = new Size(34, 14);
		label4.TabIndex = 24;
		label4.Text = "Total :";
		label4.UseVisualThemeForForeground = false;
		txtVal3.BackColor = Color.White;
		txtVal3.DataType = FieldDataType.Decimal;
		txtVal3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		txtVal3.FormatString = string.Empty;
		txtVal3.Label = null;
		txtVal3.Location = new Point(288, 428);
		txtVal3.Mandatory = false;
		txtVal3.Name = "txtVal3";
		txtVal3.ReadOnly = true;
		txtVal3.SelectedBackColor = Color.LightYellow;
		txtVal3.Size = new Size(125, 20);
		txtVal3.TabIndex = 25;
		txtVal3.TextAlign = HorizontalAlignment.Right;
		txtVal4.BackColor = Color.White;
		txtVal4.DataType = FieldDataType.Decimal;
		txtVal4.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		txtVal4.FormatString = string.Empty;
		txtVal4.Label = null;
		txtVal4.Location = new Point(493, 428);
		txtVal4.Mandatory = false;
		txtVal4.Name = "txtVal4";
		txtVal4.ReadOnly = true;
		txtVal4.SelectedBackColor = Color.LightYellow;
		txtVal4.Size = new Size(95, 20);
		txtVal4.TabIndex = 27;
		txtVal4.TextAlign = HorizontalAlignment.Right;
		base.AutoScaleDimensions = new SizeF(6f, 14f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(txtVal4);
		base.Controls.Add(txtVal2);
		base.Controls.Add(txtVal3);
		base.Controls.Add(label4);
		base.Controls.Add(txtVal1);
		base.Controls.Add(label3);
		base.Controls.Add(btOK);
		base.Controls.Add(btClose);
		base.Controls.Add(label2);
		base.Controls.Add(label1);
		base.Controls.Add(gridPC);
		base.Controls.Add(gridBC);
		base.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.Name = "progClaim";
		base.Size = new Size(796, 468);
		base.Load += new EventHandler(PaymentsControl_Load);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
	#endregion

    private void PaymentsControl_Load(object sender, EventArgs e)
    {
        // Skipped in the designer. Columns must be added here before any load, because the fill
        // code looks up grid cells and DataRow fields by these column names.
        if (!DesignMode)
        {
            init_tpc();
            init_tpb();
            init_gridBC();
            init_gridPC();
        }
    }

    //Init the first grid
    private void init_gridBC()
    {
        // The second argument of AddColumn is the key that Cell(row, key) and GetTotal use later.
        // The fifth and seventh columns are the amount columns that LoadPayments totals.
        gridBC.AddColumn(StringTable.elf(1331047390), StringTable.elf(1331046630), RSGColType.Info, 100, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1331136621), StringTable.elf(1331061680), RSGColType.Info, 100, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1331061700), StringTable.elf(1331061713), RSGColType.Date, 80, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1331136570), StringTable.elf(1330921269), RSGColType.Date, 80, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1330958148), StringTable.elf(1331046575), RSGColType.Amount, 100, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1331048113), StringTable.elf(1331047114), RSGColType.Info, 70, 15, false, true);
        gridBC.AddColumn(StringTable.elf(1331042617), StringTable.elf(1331044300), RSGColType.Amount, 100, 15, false, true);

        //Init the grid data source
        gridBC.InitGrid(new ProjContract(), string.Empty);
    }

    // Init the table that holds the rows of the first grid for printing
    private void init_tpc()
    {
        // Ten columns. The first holds the fixed section text each row gets in dt_display, the
        // next seven match gridBC's keys, and the last two carry query fields that the grid does
        // not show.
        tpc_dt.Columns.Add(StringTable.elf(1331063915), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1331046630), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1331061680), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1331061713), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1330921269), Type.GetType(StringTable.elf(1331056653)));
        tpc_dt.Columns.Add(StringTable.elf(1331046575), Type.GetType(StringTable.elf(1331046531)));
        tpc_dt.Columns.Add(StringTable.elf(1331047114), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1331044300), Type.GetType(StringTable.elf(1331046531)));
        tpc_dt.Columns.Add(StringTable.elf(1331047169), Type.GetType(StringTable.elf(1331051611)));
        tpc_dt.Columns.Add(StringTable.elf(1331047190), Type.GetType(StringTable.elf(1331051611)));
    }

    // Init the table that holds the rows of the second grid for printing
    private void init_tpb()
    {
        // Same first eight columns as tpc_dt, in the same order and with the same types.
        tpb_dt.Columns.Add(StringTable.elf(1331063915), Type.GetType(StringTable.elf(1331051611)));
        tpb_dt.Columns.Add(StringTable.elf(1331046630), Type.GetType(StringTable.elf(1331051611)));
        tpb_dt.Columns.Add(StringTable.elf(1331061680), Type.GetType(StringTable.elf(1331051611)));
        tpb_dt.Columns.Add(StringTable.elf(1331061713), Type.GetType(StringTable.elf(1331051611)));
        tpb_dt.Columns.Add(StringTable.elf(1330921269), Type.GetType(StringTable.elf(1331056653)));
        tpb_dt.Columns.Add(StringTable.elf(1331046575), Type.GetType(StringTable.elf(1331046531)));
        tpb_dt.Columns.Add(StringTable.elf(1331047114), Type.GetType(StringTable.elf(1331051611)));
        tpb_dt.Columns.Add(StringTable.elf(1331044300), Type.GetType(StringTable.elf(1331046531)));
    }

    // Load both kinds of records into the first grid and show their totals.
    public void LoadPayments(int contract_id)
    {
        // Zero or negative ids leave the grid, totals and print tables as they were.
        if (contract_id <= 0) return;

        // Reset so that an empty first query clears the grid and totals left from an earlier
        // contract.
        blnNone = true;

        //Clear temp datasets
        tpc_dt.Rows.Clear();
        // tpb_dt is emptied here too, though only LoadContractLines refills it.
        tpb_dt.Rows.Clear();

        // blnFirst must be true for the first call so dt_display resizes the grid to that query's
        // rows, and false for the second call so its rows are appended.
        blnFirst = true;
        whichclm = StringTable.elf(1331047146);
        load_progress(contract_id, whichclm);

        blnFirst = false;
        whichclm = StringTable.elf(1331041483);
        load_progress(contract_id, whichclm);

        // Totals are summed from the grid after both loads, so they cover both kinds.
        double t1 = gridBC.GetTotal(StringTable.elf(1331046575));
        double t2 = gridBC.GetTotal(StringTable.elf(1331044300));

        txtVal1.Text = t1.ToString(UserProfile.formatcur);
        txtVal2.Text = t2.ToString(UserProfile.formatcur);
    }

  // To load the records of one kind from db into gridBC.
  // The argument x tells which kind to load.
 private void load_progress(int p, string x)
 {
        string sqlcmd = string.Empty;
        DataTable dt = null;

    // An empty kind clears the grid, totals and tpc_dt without querying.
    if (x != string.Empty)
    {
        if (x == StringTable.elf(1331041483))
        {
            // Each query is built by concatenating the contract id and UserProfile.compid between
            // text pieces; each kind has its own first and last piece and shares the middle one.
            sqlcmd = StringTable.elf(1330958188) + p + StringTable.elf(1331049146)
                            + UserProfile.compid + StringTable.elf(1330958306);
        }
        else if (x == StringTable.elf(1331047146))
        {
            sqlcmd = StringTable.elf(1330957834) + p + StringTable.elf(1331049146)
                            + UserProfile.compid + StringTable.elf(1331041431);
        }

        dt = SQLQuery.GetTable(sqlcmd, null);

      // When rows come back they are shown and the call ends, so the clearing below runs only for
      // an empty result.
      if (dt.Rows.Count != 0)
      	{
      	  //Pass the dt to display
          dt_display(dt, x);
          return;
        }

      // An empty result clears only while no row has been added yet, so an empty second query
      // leaves the first query's rows in place.
      if (blnNone)
          {
            gridBC.New();
            txtVal1.Text = string.Empty;
            txtVal2.Text = string.Empty;
            tpc_dt.Rows.Clear();
          }
	}
    else
    {
        gridBC.New();
        txtVal1.Text = string.Empty;
        txtVal2.Text = string.Empty;
        tpc_dt.Rows.Clear();
    }
 }

// Display the values after querying the data from database
 private void dt_display(System.Data.DataTable r, string x)
 {
               // i is the first grid row this call writes to; row 0 is the fixed header row.
               int	i=0;

                // First init the grid row. Blnfirst to indicate if this is the first time
                // the grid is loaded. If it is, set the grid rows and start at row 1
                if (blnFirst)
                {
                    // First load: the grid is sized to the header plus the result rows, and
                    // earlier content is discarded.
                    gridBC.Rows = r.Rows.Count + 1;
                    i = 1;
                } 
                else
                {
                    //Check how many rows currently are in the grid..
                    i = gridBC.Rows;

                    //If the grid is currently empty, start at row 1
                    if (i == 2)
                    {
                        // With two rows and no kind text in row 1, the grid holds no data row. The
                        // grid is then resized and written from row 1, and tpc_dt is emptied to
                        // match.
                        if (gridBC.Cell(1, StringTable.elf(1331046630)).Text == string.Empty)
                        {
                            gridBC.Rows = r.Rows.Count + 1;
                            i = 1;

                            //Empty the dataset, so we can use the dataset again
                            tpc_dt.Rows.Clear();
                        } 
                        else
                        {
                            // Row 1 holds data, so rows are appended and writing starts at the old
                            // row count, which is the first new row.
                            gridBC.Rows += r.Rows.Count;
                        }
                    } 
                    else
                    {
                        // For example, a first query of 3 rows leaves 4 grid rows; a second query
                        // of 2 rows then starts at i = 4 and grows the grid to 6, filling rows 4
                        // and 5.
                        gridBC.Rows += r.Rows.Count;
                    }
                }

    //Load data into grid
    double	t = 0;
    int id = 0;

    for (int p=0;p<r.Rows.Count;p++)
    {
        // Each result row becomes one grid row and one tpc_dt row, so tpc_dt stays in grid order.
        System.Data.DataRow dr = tpc_dt.NewRow();

        // Send the data into the grid
        gridBC.Cell(i, StringTable.elf(1331046630)).Text = x;
        gridBC.Cell(i, StringTable.elf(1331061680)).Text = r.Rows[p][StringTable.elf(1331061680)].ToString();
        gridBC.Cell(i, StringTable.elf(1331061713)).Text = r.Rows[p][StringTable.elf(1331061713)].ToString();
        gridBC.Cell(i, StringTable.elf(1330921269)).Text = r.Rows[p][StringTable.elf(1330921269)].ToString();
        gridBC.Cell(i, StringTable.elf(1331047114)).Text = r.Rows[p][StringTable.elf(1331047114)].ToString();

        //Fetch the balance of the record.
        id = System.Convert.ToInt32(r.Rows[p][StringTable.elf(1331061322)].ToString());

        // The balance is not read from the query. The row's id field is parsed with
        // Convert.ToInt32, which throws on non-integer text, and passed to the Payments method for
        // this kind.
        if (x == StringTable.elf(1331041483))
        {
            t = Payments.GetTMInvBal(id);
        }
        else if (x == StringTable.elf(1331047146))
        {
            t = Payments.GetProgInvBal(id);
        }

        // The balance is written with plain ToString, not with the currency format used for the
        // totals.
        gridBC.Cell(i, StringTable.elf(1331044300)).Text = t.ToString();
        gridBC.Cell(i, StringTable.elf(1331046575)).Text = r.Rows[p][StringTable.elf(1331046575)].ToString();

          // Rows of both kinds get the same section text in the first column; the kind itself goes
          // in the second column.
          dr[StringTable.elf(1331063915)] = "Progress Claims";
          dr[StringTable.elf(1331046630)] = x;
          dr[StringTable.elf(1331061680)] = r.Rows[p][StringTable.elf(1331061680)].ToString();
          dr[StringTable.elf(1331061713)] = r.Rows[p][StringTable.elf(1331061713)].ToString();
          dr[StringTable.elf(1330921269)] = r.Rows[p][StringTable.elf(1330921269)].ToString();
          dr[StringTable.elf(1331047114)] = r.Rows[p][StringTable.elf(1331047114)].ToString();
          dr[StringTable.elf(1331044300)] = t.ToString();
          dr[StringTable.elf(1331046575)] = r.Rows[p][StringTable.elf(1331046575)].ToString();
          dr[StringTable.elf(1331047169)] = r.Rows[p][StringTable.elf(1331047169)].ToString();
          dr[StringTable.elf(1331047190)] = r.Rows[p][StringTable.elf(1331047190)].ToString();

          tpc_dt.Rows.Add(dr);

        // A row is in the grid now.
        blnNone = false;
		i++;
	 }
 }

    //Init the second grid
    private void init_gridPC()
    {
        // Six columns. The fourth, keyed differently from gridBC's amount column, and the sixth
        // are the ones totalled into txtVal3 and txtVal4.
        gridPC.AddColumn(StringTable.elf(1331136621), StringTable.elf(1331061680), RSGColType.Info, 100, 15, false, true);
        gridPC.AddColumn(StringTable.elf(1331061700), StringTable.elf(1331061713), RSGColType.Date, 80, 15, false, true);
        gridPC.AddColumn(StringTable.elf(1331136570), StringTable.elf(1330921269), RSGColType.Date, 80, 15, false, true);
        gridPC.AddColumn(StringTable.elf(1331061735), StringTable.elf(1330951532), RSGColType.Amount, 130, 15, false, true);
        gridPC.AddColumn(StringTable.elf(1331048113), StringTable.elf(1331047114), RSGColType.Info, 70, 15, false, true);
        gridPC.AddColumn(StringTable.elf(1331042617), StringTable.elf(1331044300), RSGColType.Amount, 100, 15, false, true);

        //Init the grid data source
        gridPC.InitGrid(new ProjContract(), string.Empty);
    }

  //Load the contract lines into the 2nd grid
    public void LoadContractLines(int contract_id)
    {
        // Zero or negative ids leave gridPC, its totals and tpb_dt unchanged.
        if (contract_id <= 0) return;

        SQLQuery q = new SQLQuery(false);

        string sqlcmd = StringTable.elf(1330957972) + contract_id.ToString() + StringTable.elf(1331049146)
                        + UserProfile.compid + StringTable.elf(1330958017);

        // q exposes one current row at a time: GetString reads that row and q.Next() moves on, so
        // the loop calls Next once per row.
        q.Execute(sqlcmd, null);

        if (q.Count > 0)
        {
            // Sized to the header plus one row per result; data goes to row p + 1.
            gridPC.Rows = q.Count + 1;

            // Load grid
            for (int p = 0; p < q.Count; p++)
            {
                // tpb_dt is not cleared here, so each call adds rows after those it already holds;
                // LoadPayments is what empties it.
                DataRow dr = tpb_dt.NewRow();

                gridPC.Cell(p + 1, StringTable.elf(1331061680)).Text = q.GetString(StringTable.elf(1331043832));
                gridPC.Cell(p + 1, StringTable.elf(1331061713)).Text = q.GetString(StringTable.elf(1331060446));
                // The query field shown in gridPC's fourth column is stored in the same print
                // column as gridBC's first totalled amount.
                gridPC.Cell(p + 1, StringTable.elf(1330951532)).Text = q.GetString(StringTable.elf(1331149906));
                gridPC.Cell(p + 1, StringTable.elf(1331047114)).Text = q.GetString(StringTable.elf(1331047114));
                gridPC.Cell(p + 1, StringTable.elf(1331044300)).Text = q.GetString(StringTable.elf(1331044300));
                gridPC.Cell(p + 1, StringTable.elf(1330921269)).Text = q.GetString(StringTable.elf(1330921269));

                // The second print column is never set for these rows, so it stays DBNull.
                dr[StringTable.elf(1331063915)] = "Borrower Claims";
                dr[StringTable.elf(1331061680)] = q.GetString(StringTable.elf(1331043832));
                dr[StringTable.elf(1331061713)] = q.GetString(StringTable.elf(1331060446));
                dr[StringTable.elf(1331047114)] = q.GetString(StringTable.elf(1331047114));
                dr[StringTable.elf(1331044300)] = q.GetString(StringTable.elf(1331044300));
                dr[StringTable.elf(1331046575)] = q.GetString(StringTable.elf(1331149906));
                dr[StringTable.elf(1330921269)] = q.GetString(StringTable.elf(1330921269));

                tpb_dt.Rows.Add(dr);

                q.Next();
            }

            // Totals come from the grid after the loop and are formatted with
            // UserProfile.formatcur.
            txtVal3.Text = gridPC.GetTotal(StringTable.elf(1330951532)).ToString(UserProfile.formatcur);
            txtVal4.Text = gridPC.GetTotal(StringTable.elf(1331044300)).ToString(UserProfile.formatcur);
            return;
        }

        // With no rows, the grid is reset and both totals show a formatted zero.
        gridPC.New();
        double zero = 0d;
        txtVal3.Text = zero.ToString(UserProfile.formatcur);
        txtVal4.Text = zero.ToString(UserProfile.formatcur);
    }

    private void btClose_Click(object p, EventArgs x)
    {
        // Reloads both grids for contractId. LoadPayments must run first because it empties
        // tpb_dt, which LoadContractLines then refills.
        LoadPayments(contractId);
        LoadContractLines(contractId);
    }

    private void btOK_Click(object p, EventArgs x)
    {
        DataTable dt = null;

        dt = new DataTable();

        // Same ten names as tpc_dt, but the fourth column is given the type used for the fifth, so
        // values copied into it are converted to that type when assigned.
        dt.Columns.Add(StringTable.elf(1331063915), Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331046630), Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331061680), Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331061713), Type.GetType(StringTable.elf(1331056653)));
        dt.Columns.Add(StringTable.elf(1330921269), Type.GetType(StringTable.elf(1331056653)));
        dt.Columns.Add(StringTable.elf(1331046575), Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331047114), Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331044300), Type.GetType(StringTable.elf(1331046531)));
        dt.Columns.Add(StringTable.elf(1331047169), Type.GetType(StringTable.elf(1331051611)));
        dt.Columns.Add(StringTable.elf(1331047190), Type.GetType(StringTable.elf(1331051611)));

        // Top-grid rows come first in the report, then bottom-grid rows, each in grid order.
        if (tpc_dt.Rows.Count > 0)
        {
            for (int i = 0; i < tpc_dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr[StringTable.elf(1331063915)] = tpc_dt.Rows[i][StringTable.elf(1331063915)];
                dr[StringTable.elf(1331046630)] = tpc_dt.Rows[i][StringTable.elf(1331046630)];
                dr[StringTable.elf(1331061680)] = tpc_dt.Rows[i][StringTable.elf(1331061680)];
                dr[StringTable.elf(1331061713)] = tpc_dt.Rows[i][StringTable.elf(1331061713)];
                dr[StringTable.elf(1330921269)] = tpc_dt.Rows[i][StringTable.elf(1330921269)];
                dr[StringTable.elf(1331047114)] = tpc_dt.Rows[i][StringTable.elf(1331047114)];
                dr[StringTable.elf(1331044300)] = tpc_dt.Rows[i][StringTable.elf(1331044300)];
                dr[StringTable.elf(1331046575)] = tpc_dt.Rows[i][StringTable.elf(1331046575)];
                dr[StringTable.elf(1331047169)] = tpc_dt.Rows[i][StringTable.elf(1331047169)];
                dr[StringTable.elf(1331047190)] = tpc_dt.Rows[i][StringTable.elf(1331047190)];

                dt.Rows.Add(dr);
            }
        }

        if (tpb_dt.Rows.Count > 0)
        {
            for (int j = 0; j < tpb_dt.Rows.Count; j++)
            {
                // tpb_dt has no last two columns, and its second column is never filled, so those
                // fields stay DBNull for these rows.
                System.Data.DataRow dr = dt.NewRow();
                dr[StringTable.elf(1331063915)] = tpb_dt.Rows[j][StringTable.elf(1331063915)];
                dr[StringTable.elf(1331046630)] = tpb_dt.Rows[j][StringTable.elf(1331046630)];
                dr[StringTable.elf(1331061680)] = tpb_dt.Rows[j][StringTable.elf(1331061680)];
                dr[StringTable.elf(1331061713)] = tpb_dt.Rows[j][StringTable.elf(1331061713)];
                dr[StringTable.elf(1330921269)] = tpb_dt.Rows[j][StringTable.elf(1330921269)];
                dr[StringTable.elf(1331047114)] = tpb_dt.Rows[j][StringTable.elf(1331047114)];
                dr[StringTable.elf(1331044300)] = tpb_dt.Rows[j][StringTable.elf(1331044300)];
                dr[StringTable.elf(1331046575)] = tpb_dt.Rows[j][StringTable.elf(1331046575)];

                dt.Rows.Add(dr);
            }
        }

        // The preview gets the merged table, fixed report settings and one parameter whose value
        // is the company name.
        if (dt.Rows.Count > 0)
        {
            ReportExporter.PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1330958056),
                new string[] { StringTable.elf(1331040629) },
                new string[] { UserProfile.compname },
                StringTable.elf(1330958064));
            return;
        }

        // Reached when both print tables are empty, for example before any load or after every
        // query came back empty.
        Msg.Warning("Please select at least 1 record for printing.");
    }
}
