/*
 * Imports estimates from a grid whose row 1 holds column headers and whose later rows each
 * describe one estimate line. The import button runs CheckFields and then ImportRows. ImportRows
 * walks each data row, dispatches every cell by its header, and finds or creates the referenced
 * employee, customer, phase and cost type records. It then saves an estimate, an estimate phase
 * and an estimate cost type, linked by the ids each save produces. ValidateColumns checks headers
 * and cell values against the same header names ImportRows reads, and Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using garreLix;

public sealed class EstimateImportForm : ImportForm
{
	private IContainer components;

	public EstimateImportForm()
	{
		InitializeComponent();
		SelectedCategory = "Import_Estimate";
	}

	/// <summary>
	/// Warns and returns false at the first problem. Every required header must appear at least
	/// once. Open Date must sit directly before Close Date, and Est Name directly before Est Code.
	/// Bid Amount and Unit Qty cells must hold numbers.
	/// </summary>
	private bool ValidateColumns()
	{
		int estNoCount = 0;
		int jobDescCount = 0;
		int customerCount = 0;
		int openDateCount = 0;
		int closeDateCount = 0;
		int addressCount = 0;
		int estCodeCount = 0;
		int phaseCodeCount = 0;
		int phaseDescCount = 0;
		int costTypeCount = 0;
		int bidAmountCount = 0;
		// Column 0 is fixed, so headers are read from column 1. Each counter only needs to be
		// above zero, so a header repeated in several columns passes.
		for (int i = 1; i < dataGrid.Cols; i++)
		{
			if (dataGrid.Cell(1, i).Text == "Open Date" && dataGrid.Cell(1, i + 1).Text != "Close Date")
			{
				Msg.Warning("Open Date and Close Date MUST be next to each other.");
				return false;
			}
			if (dataGrid.Cell(1, i).Text == "Est Name" && dataGrid.Cell(1, i + 1).Text != "Est Code")
			{
				Msg.Warning("Est Name and Est Code MUST be next to each other.");
				return false;
			}
			if (dataGrid.Cell(1, i).Text == "Est #")
			{
				estNoCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Job Dsc")
			{
				jobDescCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Customer")
			{
				customerCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Open Date")
			{
				openDateCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Close Date")
			{
				closeDateCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Address")
			{
				addressCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Est Code")
			{
				estCodeCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Ph Code")
			{
				phaseCodeCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Ph Desc")
			{
				phaseDescCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Cos Type Code")
			{
				costTypeCount++;
			}
			if (dataGrid.Cell(1, i).Text == "Bid Amount")
			{
				bidAmountCount++;
			}
		}
		// The checks run in this order and only the first missing header is reported, with focus
		// put on the first header cell.
		if (estNoCount == 0)
		{
			Msg.Warning("You MUST enter an Est # colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (jobDescCount == 0)
		{
			Msg.Warning("You MUST enter an Job Dsc colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (customerCount == 0)
		{
			Msg.Warning("You MUST enter an Customer colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (openDateCount == 0)
		{
			Msg.Warning("You MUST enter an Open Date colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (closeDateCount == 0)
		{
			Msg.Warning("You MUST enter an Close Date colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (addressCount == 0)
		{
			Msg.Warning("You MUST enter an Address colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		// Only Est Code is counted. An Est Name without Est Code directly to its right was already
		// refused in the loop above.
		if (estCodeCount == 0)
		{
			Msg.Warning("You MUST enter an Est Name / Est Code colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (phaseCodeCount == 0)
		{
			Msg.Warning("You MUST enter an Phase Code colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (phaseDescCount == 0)
		{
			Msg.Warning("You MUST enter an Phase Desc colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (costTypeCount == 0)
		{
			Msg.Warning("You MUST enter an Cost Type Code colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		if (bidAmountCount == 0)
		{
			Msg.Warning("You MUST enter an Bid Amt colum.");
			dataGrid.Cell(1, 1).SetFocus();
			return false;
		}
		// Data rows run from row 2 up to, but not including, the last grid row, which is the same
		// range ImportRows imports.
		for (int j = 2; j < dataGrid.Rows - 1; j++)
		{
			for (int k = 1; k < dataGrid.Cols; k++)
			{
				string value = dataGrid.Cell(j, k).Text;
				string nextValue = string.Empty;
				if (k != dataGrid.Cols - 1)
				{
					nextValue = dataGrid.Cell(j, k + 1).Text;
				}
				// The date pair is handled once, at the Open Date column. Both cells must be
				// filled and both must parse as en-US dates, and Close Date may equal Open Date
				// but not precede it.
				if (dataGrid.Cell(1, k).Text == "Open Date" && dataGrid.Cell(1, k + 1).Text == "Close Date")
				{
					if (value == string.Empty || nextValue == string.Empty)
					{
						Msg.Warning("You MUST either enter an Open and Close Date or remove the columns.");
						return false;
					}
					DateTime openDate;
					DateTime closeDate;
					if (DateTime.TryParse(value, new CultureInfo("en-US"), DateTimeStyles.None, out openDate) && DateTime.TryParse(nextValue, new CultureInfo("en-US"), DateTimeStyles.None, out closeDate))
					{
						openDate = Convert.ToDateTime(dataGrid.Cell(j, k).Text, new CultureInfo("en-US"));
						closeDate = Convert.ToDateTime(dataGrid.Cell(j, k + 1).Text, new CultureInfo("en-US"));
						if (closeDate < openDate)
						{
							Msg.Warning("Close Date MUST be later than Open Date.");
							dataGrid.Cell(j, k + 1).SetFocus();
							return false;
						}
						// Skips the numeric check for this column. The Close Date column visited
						// next matches neither test.
						continue;
					}
					Msg.Warning("Your Open and/or Close Date are invalid values.");
					dataGrid.Cell(j, k).SetFocus();
					return false;
				}
				// ImportRows converts these cells to numbers, so a blank or non-numeric one is
				// refused here.
				double number;
				if ((dataGrid.Cell(1, k).Text == "Bid Amount" || dataGrid.Cell(1, k).Text == "Unit Qty") && !double.TryParse(GetValue(value, 10), out number))
				{
					Msg.Warning("Your Bid Amount and/or Unit Qty are invalid values.");
					dataGrid.Cell(j, k).SetFocus();
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// The import runs only when CheckFields returns true. On success, title, category and grid are
	/// cleared for the next import.
	/// </summary>
	private void ImportButton_Click(object sender, EventArgs e)
	{
		if (!CheckFields())
		{
			return;
		}
		bool result = false;
		int importedCount = 0;
		// importedCount is filled by ImportRows, but the message shown depends only on the
		// returned bool.
		result = ImportRows(ref importedCount);
		if (result)
		{
			Msg.Info("Import Successful!");
			titleTextBox.Text = string.Empty;
			categoryComboBox.Text = string.Empty;
			dataGrid.New();
		}
		else
		{
			Msg.Warning("Import Failed!");
		}
	}

	/// <summary>
	/// Doubles single quotes so cell text can sit inside quoted SQL literals. Null stays null.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}

	private bool ImportRows(ref int importedCount)
	{
		base.Cursor = Cursors.WaitCursor;
		try
		{
			// These objects live for the whole import. The lookup objects (employee, customer,
			// phases, costType, phaseCostTypes) are not reset between rows; each use opens or
			// re-creates them.
			Estimates estimates = new Estimates();
			EstimatePhases estimatePhases = new EstimatePhases();
			Phases phases = new Phases();
			CostType costType = new CostType();
			EstimateCostTypes estimateCostTypes = new EstimateCostTypes();
			PhaseCostTypes phaseCostTypes = new PhaseCostTypes();
			Employee employee = new Employee();
			Customer customer = new Customer();
			int phaseId = 0;
			int costTypeId = 0;
			for (int i = 2; i < dataGrid.Rows - 1; i++)
			{
				// Every row starts from fresh estimate, phase and cost-type records with blank
				// fields and zero ids. A column absent from the grid therefore leaves a default
				// rather than the previous row's value.
				phaseId = 0;
				costTypeId = 0;
				estimates.New();
				estimatePhases.New();
				estimateCostTypes.New();
				estimates.jobdesc = string.Empty;
				estimates.estid = 0;
				estimates.estimator = string.Empty;
				estimates.custname = string.Empty;
				estimates.custid = 0;
				estimates.address = string.Empty;
				estimates.city = string.Empty;
				estimates.siteaddr = string.Empty;
				estimates.compid = UserProfile.compid;
				estimates.yearid = UserProfile.yearid;
				estimates.bidamt = 0.0;
				estimatePhases.phasecode = string.Empty;
				estimatePhases.phasedesc = string.Empty;
				estimatePhases.phaseid = 0;
				estimateCostTypes.ctid = 0;
				estimateCostTypes.ctcode = string.Empty;
				estimateCostTypes.ctcatname = string.Empty;
				estimateCostTypes.ctdesc = string.Empty;
				estimateCostTypes.phaseid = 0;
				// Headers are matched in if/else order, so each cell feeds at most one branch. Est
				// Code, Ph Desc and Cos Type Code have no branch of their own; they are read as
				// neighbours of Est Name and Ph Code.
				for (int j = 1; j < dataGrid.Cols; j++)
				{
					string cellText = dataGrid.Cell(i, j).Text;
					string header = dataGrid.Cell(1, j).Text;
					string nextHeader = string.Empty;
					string nextCellText = string.Empty;
					// The last column has no right neighbour, so no neighbour is read for it.
					if (j != dataGrid.Cols - 1)
					{
						nextHeader = dataGrid.Cell(1, j + 1).Text;
						nextCellText = dataGrid.Cell(i, j + 1).Text;
					}
					if (header == "Open Date")
					{
						// Convert.ToDateTime throws FormatException on text that does not parse,
						// and the handler below catches only OleDbException.
						estimates.bidopendate = Convert.ToDateTime(GetValue(cellText, 50), new CultureInfo("en-US"));
					}
					else if (header == "Close Date")
					{
						estimates.bidclosedate = Convert.ToDateTime(GetValue(cellText, 50), new CultureInfo("en-US"));
					}
					else if (header == "Federal")
					{
						estimates.workloc = GetValue(cellText, 40);
					}
					else if (header == "Job Dsc")
					{
						estimates.jobdesc = GetValue(cellText, 250);
					}
					else if (header == "Estimator")
					{
						// Looks up the employee by exact name and creates one with an empty code
						// when none matches. Either way employee.ID becomes the estimate's estid.
						if (!employee.Open("SELECT * FROM Employee WHERE (empname = '" + EscapeSql(cellText) + "')"))
						{
							employee.New();
							employee.empcode = string.Empty;
							employee.empname = cellText;
							employee.compid = UserProfile.compid;
							employee.Save(UserProfile.userid);
						}
						estimates.estid = employee.ID;
						estimates.estimator = GetValue(cellText, 50);
					}
					else if (header == "Customer")
					{
						// The customer is found or created by name in the same way, and its ID
						// becomes custid.
						if (!customer.Open("SELECT * FROM customer WHERE (custname = '" + EscapeSql(cellText) + "')"))
						{
							customer.New();
							customer.custname = cellText;
							customer.compid = UserProfile.compid;
							customer.Save(UserProfile.userid);
						}
						estimates.custid = customer.ID;
						estimates.custname = GetValue(cellText, 50);
					}
					else if (header == "Address")
					{
						estimates.address = GetValue(cellText, 150);
					}
					else if (header == "City")
					{
						estimates.city = GetValue(cellText, 40);
					}
					else if (header == "Site Addr")
					{
						estimates.siteaddr = GetValue(cellText, 150);
					}
					else if (header == "Est Name" && nextHeader == "Est Code")
					{
						// Est Name supplies the phase description and the Est Code to its right
						// supplies the phase code. Example: Est Name Framing with Est Code F10
						// looks for phasecode F10 and phasedesc Framing, and the match or the new
						// row sets phaseId.
						if (!phases.Open("SELECT * FROM Phases WHERE (phasecode = '" + EscapeSql(nextCellText) + "') AND (phasedesc = '" + EscapeSql(cellText) + "')"))
						{
							phases.New();
							phases.phasecode = nextCellText;
							phases.phasedesc = cellText;
							phases.compid = UserProfile.compid;
							phases.Save(UserProfile.userid);
							phaseId = phases.ID;
						}
						else
						{
							phaseId = phases.ID;
						}
						estimatePhases.phasecode = GetValue(nextCellText, 15);
						estimatePhases.phaseid = phaseId;
						estimatePhases.phasedesc = GetValue(cellText, 150);
					}
					else if (header == "Ph Code" && nextHeader == "Ph Desc" && dataGrid.Cell(1, j + 2).Text == "Cos Type Code")
					{
						// Reads three adjacent columns, taking Ph Code as ctcode, Ph Desc as
						// ctdesc and Cos Type Code as ctcatname. It finds or creates the CostType
						// that matches all three.
						if (!costType.Open("SELECT * FROM CostType WHERE (ctcode = '" + EscapeSql(cellText) + "') AND (ctdesc ='" + EscapeSql(nextCellText) + "') AND (ctcatname='" + EscapeSql(dataGrid.Cell(i, j + 2).Text) + "')"))
						{
							costType.New();
							costType.ctcode = cellText;
							costType.ctdesc = nextCellText;
							costType.ctcatname = dataGrid.Cell(i, j + 2).Text;
							costType.compid = UserProfile.compid;
							costType.Save(UserProfile.userid);
							costTypeId = costType.ID;
						}
						else
						{
							costTypeId = costType.ID;
						}
						// phaseId comes from the Est Name / Est Code columns handled earlier in the
						// same row. Those columns must therefore come before Ph Code, or the link is
						// made with phase id zero.
						if (!phaseCostTypes.Open("SELECT * FROM phasecosttypes WHERE (phaseid = " + phaseId + ") AND (ctid = " + costTypeId + ")"))
						{
							// Reached only when no link exists for this phaseId and costTypeId, so
							// rows repeating the same pair share one link.
							phaseCostTypes.New();
							phaseCostTypes.phaseid = phaseId;
							phaseCostTypes.ctid = costTypeId;
							phaseCostTypes.compid = UserProfile.compid;
							phaseCostTypes.Save(UserProfile.userid);
						}
						estimateCostTypes.ctcode = GetValue(cellText, 15);
						estimateCostTypes.ctdesc = GetValue(nextCellText, 150);
						estimateCostTypes.ctcatname = GetValue(dataGrid.Cell(i, j + 2).Text, 50);
						estimateCostTypes.phaseid = phaseId;
						estimateCostTypes.compid = UserProfile.compid;
						estimateCostTypes.ctid = costTypeId;
					}
					else if (header == "Unit Qty")
					{
						estimateCostTypes.unitqty = Convert.ToDouble(GetValue(cellText, 10));
					}
					else if (header == "Unit")
					{
						estimateCostTypes.unitcode = GetValue(cellText, 10);
					}
					else if (header == "Bid Amount")
					{
						// One Bid Amount cell sets both the estimate's bid amount and this cost
						// type's total cost.
						estimates.bidamt = Convert.ToDouble(GetValue(cellText, 10));
						estimateCostTypes.totalcost = Convert.ToDouble(GetValue(cellText, 10));
					}
				}
				estimates.compid = UserProfile.compid;
				estimates.yearid = UserProfile.yearid;
				// A row is saved only if all three CheckSaveDup calls return true; otherwise it is
				// not counted. Employees, customers, phases and cost types created above for that
				// row are already saved either way.
				if (estimates.CheckSaveDup() && estimatePhases.CheckSaveDup() && estimateCostTypes.CheckSaveDup())
				{
					// The order matters. The estimate's ID becomes the phase's estimateid, and the
					// phase's ID becomes the cost type's epid, so each record must be saved before
					// the next one reads its ID.
					estimates.Save(UserProfile.userid);
					estimatePhases.compid = UserProfile.compid;
					estimatePhases.estimateid = estimates.ID;
					estimatePhases.Save(UserProfile.userid);
					estimateCostTypes.epid = estimatePhases.ID;
					estimateCostTypes.Save(UserProfile.userid);
					SQLQuery totalQuery = new SQLQuery(true);
					// Sums totalcost over the cost types with this phaseId under this estimate
					// phase, then reopens the phase and writes the sum. Example: a phase with one
					// cost type of 1500 gets a totalcost of 1500.
					totalQuery.Execute("SELECT SUM(totalcost) AS totalcost FROM EstimateCostTypes WHERE (phaseid = " + phaseId + ") AND epid = " + estimatePhases.ID);
					if (totalQuery.Read())
					{
						estimatePhases.Open(estimatePhases.ID);
						estimatePhases.totalcost = totalQuery.GetDouble("totalcost");
						estimatePhases.Update(UserProfile.userid);
					}
					importedCount++;
				}
			}
		}
		catch (OleDbException ex)
		{
			// An OleDbException ends the import: the error is logged, a message is shown, the
			// cursor is reset and false is returned.
			Msg.WriteLog("Error: " + ex.Message.ToString() + "\nTrace: " + ex.StackTrace.ToString());
			Msg.Error("Problems during Import.");
			base.Cursor = Cursors.Default;
			return false;
		}
		return true;
	}

	private void EstimateImportForm_KeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview, set in InitializeComponent, lets the form see Escape before the focused
		// control does.
		if (e.KeyCode == Keys.Escape)
		{
			Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// helpButton and categoryComboBox come from ImportForm; the import handler is attached to
	/// helpButton's click here.
	/// </summary>
	private void InitializeComponent()
	{
		SuspendLayout();
		helpButton.Click += ImportButton_Click;
		categoryComboBox.Size = new System.Drawing.Size(153, 22);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		base.ClientSize = new System.Drawing.Size(804, 509);
		KeyPreview = true;
		Name = "frmImportEstimates";
		Text = "Import Estimate (Multi-Line)";
		KeyDown += EstimateImportForm_KeyDown;
		ResumeLayout(false);
	}
}
