/*
 * Imports supplier records from a grid whose first row holds column headers, creating any payment
 * term a row names that does not yet exist. The upload button handler calls CheckFields and then
 * UploadSuppliers, which maps each data cell to a supplier field by header text, so columns may
 * appear in any order and unknown headers are ignored. ValidateSupplierGrid checks the headers for
 * required columns and duplicates.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using garreLix;

public sealed class SupplierImportForm : ImportForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Label lblNoteTitle;
	private Elegant.Ui.Label lblNote;

	public SupplierImportForm()
	{
		InitializeComponent();
		SelectedCategory = StringTable.elf(1331069840);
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
	/// Besides layout, this routes the inherited helpButton's Click to btnUpload_Click and sets
	/// KeyPreview so Escape reaches the form's KeyDown handler from any control.
	/// </summary>
	private void InitializeComponent()
	{
		this.lblNoteTitle = new Elegant.Ui.Label();
		this.lblNote = new Elegant.Ui.Label();
		this.SuspendLayout();
		// 
		// titleTextBox
		// 
		this.titleTextBox.ReadOnly = true;
		// 
		// helpButton
		// 
		this.helpButton.Click += new System.EventHandler(this.btnUpload_Click);
		// 
		// dataGrid
		// 
		this.dataGrid.Location = new System.Drawing.Point(7, 182);
		this.dataGrid.Size = new System.Drawing.Size(786, 284);
		// 
		// lblNoteTitle
		// 
		this.lblNoteTitle.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblNoteTitle.Location = new System.Drawing.Point(7, 161);
		this.lblNoteTitle.Name = StringTable.elf(1331051140);
		this.lblNoteTitle.Size = new System.Drawing.Size(120, 14);
		this.lblNoteTitle.TabIndex = 12;
		this.lblNoteTitle.Text = StringTable.elf(1331116530);
		this.lblNoteTitle.UseVisualThemeForForeground = false;
		// 
		// lblNote
		// 
		this.lblNote.Location = new System.Drawing.Point(129, 161);
		this.lblNote.Name = StringTable.elf(1331051163);
		this.lblNote.Size = new System.Drawing.Size(459, 14);
		this.lblNote.TabIndex = 11;
		this.lblNote.Text = StringTable.elf(1331109656);
		this.lblNote.UseVisualThemeForForeground = false;
		// 
		// SupplierImportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.ClientSize = new System.Drawing.Size(804, 509);
		this.Controls.Add(this.lblNoteTitle);
		this.Controls.Add(this.lblNote);
		this.KeyPreview = true;
		this.Name = StringTable.elf(1331109753);
		this.Text = StringTable.elf(1331109765);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFormatUploadSupplier_KeyDown);
		this.Controls.SetChildIndex(this.helpButton, 0);
		this.Controls.SetChildIndex(this.dataGrid, 0);
		this.Controls.SetChildIndex(this.lblNote, 0);
		this.Controls.SetChildIndex(this.lblNoteTitle, 0);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Counts each expected header in row 1 and fails with a warning at the first problem: all five
	/// core columns absent, one of six required columns missing, or any counted header appearing
	/// twice. Apart from those six, counted headers are optional but may not repeat; TaxNo, Payment
	/// Terms and Notes are not counted at all.
	/// </summary>
	public bool ValidateSupplierGrid()
	{
		int suppcode = 0, suppname = 0, displayname = 0, suptype = 0, offadress = 0, billaddress = 0, offcity = 0,
					billcity = 0, offzip = 0, billzip = 0, offstate = 0, billstate = 0, offcountry = 0, billcountry = 0, offphone = 0,
					billphone = 0, email = 0, billemail = 0, offfax = 0, billfax  = 0, 
					status = 0;
		for (int i = 1; i < dataGrid.Cols; i++)
		{
			if (dataGrid.Cell(1, i).Text == "Supplier Code")
				suppcode++;
			if (dataGrid.Cell(1, i).Text == "Supplier Name")
				suppname++;
			if (dataGrid.Cell(1, i).Text == "Display Name")
				displayname++;
			if (dataGrid.Cell(1, i).Text == "Supplier Type")
				suptype++;
			if (dataGrid.Cell(1, i).Text == "Offc. Address")
				offadress++;
			if (dataGrid.Cell(1, i).Text == "Bill Address")
				billaddress++;
			if (dataGrid.Cell(1, i).Text == "Offc. City")
				offcity++;
			if (dataGrid.Cell(1, i).Text == "Bill City")
				billcity++;
			if (dataGrid.Cell(1, i).Text == "Offc. Zipcode")
				offzip++;
			// Unlike the other headers, this one is compared with a string-table value, while
			// UploadSuppliers matches the literal Bill Zipcode header.
			if (dataGrid.Cell(1, i).Text == StringTable.elf(1331116833))
				billzip++;
			if (dataGrid.Cell(1, i).Text == "Offc. State")
				offstate++;
			if (dataGrid.Cell(1, i).Text == "Bill State")
				billstate++;
			if (dataGrid.Cell(1, i).Text == "Offc. Country")
				offcountry++;
			if (dataGrid.Cell(1, i).Text == "Bill Country")
				billcountry++;
			if (dataGrid.Cell(1, i).Text == "Offc. Phone")
				offphone++;
			if (dataGrid.Cell(1, i).Text == "Bill Phone")
				billphone++;
			if (dataGrid.Cell(1, i).Text == "Offc. E-Mail")
				email++;
			if (dataGrid.Cell(1, i).Text == "Bill E-Mail")
				billemail++;
			if (dataGrid.Cell(1, i).Text == "Offc. Fax")
				offfax++;
			if (dataGrid.Cell(1, i).Text == "Bill Fax")
				billfax++;
			if (dataGrid.Cell(1, i).Text == "Status")
				status++;
		}

		// The catch-all fires only when code, name, office address, city and zipcode are all
		// absent; any one present moves on to the single-column checks.
		if ((suppcode == 0) && (suppname == 0) && (offadress == 0) &&
				(offcity == 0) && (offzip == 0))
			{ Msg.Warning("No columns found, please download the uptodate template!"); return false; }
		// Required columns are checked in this order and only the first missing one is reported,
		// with focus moved to cell (1, 1).
		if (suppname == 0)
			{ Msg.Warning("Column Supplier Name was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (suppcode == 0)
			{ Msg.Warning("Column Supplier Code WAS not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (offadress == 0)
			{ Msg.Warning("Column Office Address was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (offcity == 0)
			{ Msg.Warning("Column Office City was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (offzip == 0)
			{ Msg.Warning("Column Office Zipcode was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (offstate == 0)
			{ Msg.Warning("Column Office State was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		// Duplicate checks run only once every required column is known to be present.
		if (suppname > 1)
			{ Msg.Warning(StringTable.elf(1331107840)); return false; }
		if (suppcode > 1)
			{ Msg.Warning(StringTable.elf(1331107919)); return false; }
		if (suptype > 1)
			{ Msg.Warning(StringTable.elf(1331107962)); return false; }
		if (displayname > 1)
			{ Msg.Warning(StringTable.elf(1331111751)); return false; }
		if (status > 1)
			{ Msg.Warning(StringTable.elf(1331111795)); return false; }
		if (offadress > 1)
			{ Msg.Warning(StringTable.elf(1331111841)); return false; }
		if (offcity > 1)
			{ Msg.Warning(StringTable.elf(1331111919)); return false; }
		if (offcountry > 1)
			{ Msg.Warning(StringTable.elf(1331111448)); return false; }
		if (email > 1)
			{ Msg.Warning(StringTable.elf(1331111494)); return false; }
		if (offfax > 1)
			{ Msg.Warning(StringTable.elf(1331111538)); return false; }
		if (offphone > 1)
			{ Msg.Warning(StringTable.elf(1331111612)); return false; }
		if (offstate > 1)
			{ Msg.Warning(StringTable.elf(1331111656)); return false; }
		if (offzip > 1)
			{ Msg.Warning(StringTable.elf(1331110164)); return false; }
		if (billaddress > 1)
			{ Msg.Warning(StringTable.elf(1331110237)); return false; }
		if (billcity > 1)
			{ Msg.Warning(StringTable.elf(1331110282)); return false; }
		if (billcountry > 1)
			{ Msg.Warning(StringTable.elf(1331110326)); return false; }
		if (billemail > 1)
			{ Msg.Warning(StringTable.elf(1331110399)); return false; }
		if (billfax > 1)
			{ Msg.Warning(StringTable.elf(1331109930)); return false; }
		if (billphone > 1)
			{ Msg.Warning(StringTable.elf(1331109975)); return false; }
		if (billstate > 1)
			{ Msg.Warning(StringTable.elf(1331110018)); return false; }
		if (billzip > 1)
			{ Msg.Warning(StringTable.elf(1331110089)); return false; }
		return true;
	}

	/// <summary>
	/// Doubles single quotes for use inside a quoted SQL literal, so Joe's becomes Joe''s; null
	/// becomes an empty string.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? string.Empty : value.Replace("'", "''");
	}

	/// <summary>
	/// Saves one supplier per data row and adds each saved row to saved. Only OleDbException is
	/// caught, which logs the error, shows a message, restores the cursor and returns false; on
	/// success the wait cursor remains for the caller to reset.
	/// </summary>
	private bool UploadSuppliers(ref int saved)
	{
		this.Cursor = Cursors.WaitCursor;
		try
		{
			// Both instances are reused for every row rather than created per row.
			Supplier tSupp = new Supplier();
			Payterm tTerm = new Payterm();
			// Row 1 holds headers; data rows run from 2 to Rows - 1, including the grid's last
			// row.
			for (int i = 2; i < (dataGrid.Rows); i++)
			{
				tSupp.New(string.Empty);
				// This default status is replaced when the grid has a Status column, since that
				// column is read later for the same row.
				tSupp.status = StringTable.elf(1331082244);
				tSupp.compid = UserProfile.compid;
				for (int j = 1; j < dataGrid.Cols; j++)
				{
					string cellText = dataGrid.Cell(i, j).Text;
					string itemLabel = dataGrid.Cell(1, j).Text;

					if (itemLabel == "Supplier Code")
						tSupp.suppcode = GetValue(cellText, 15);
					else if (itemLabel == "Supplier Name")
						tSupp.suppname = GetValue(cellText, 50);
					else if (itemLabel == "Display Name")
						tSupp.displayname = GetValue(cellText, 30);
					else if (itemLabel == "Supplier Type")
						tSupp.supptype = GetValue(cellText, 20);
					else if (itemLabel == "Offc. Address")
						tSupp.offaddr = GetValue(cellText, 150);
					else if (itemLabel == "Bill Address")
						tSupp.billaddr = GetValue(cellText, 150);
					else if (itemLabel == "Offc. City")
						tSupp.offcity = GetValue(cellText, 40);
					else if (itemLabel == "Bill City")
						tSupp.billcity = GetValue(cellText, 40);
					else if (itemLabel == "Offc. Zipcode")
						tSupp.offzipcode = GetValue(cellText, 10);
					else if (itemLabel == "Bill Zipcode")
						tSupp.billzipcode = GetValue(cellText, 10);
					else if (itemLabel == "Offc. State")
						tSupp.offstate = GetValue(cellText, 40);
					else if (itemLabel == "Bill State")
						tSupp.billstate = GetValue(cellText, 40);
					else if (itemLabel == "Offc. Country")
						tSupp.offcountry = GetValue(cellText, 40);
					else if (itemLabel == "Bill Country")
						tSupp.billcountry = GetValue(cellText, 40);
					else if (itemLabel == "Offc. Phone")
						tSupp.offphone = GetValue(cellText, 40);
					else if (itemLabel == "Bill Phone")
						tSupp.billphone = GetValue(cellText, 40);
					else if (itemLabel == "Offc. E-Mail")
						tSupp.offemail = GetValue(cellText, 80);
					else if (itemLabel == "Bill E-Mail")
						tSupp.billemail = GetValue(cellText, 80);
					else if (itemLabel == "Offc. Fax")
						tSupp.offfax = GetValue(cellText, 40);
					else if (itemLabel == "Bill Fax")
						tSupp.billfax = GetValue(cellText, 40);
					else if (itemLabel == "TaxNo")
						tSupp.taxno = GetValue(cellText, 40);

					else if (itemLabel == "Payment Terms")
					{
						// Looks the term up by description alone and, when absent, saves a new one
						// for the current company with an empty code and zero discount and due
						// values. Example: a cell Net 30 opens with paytermdesc = 'Net 30'; the
						// supplier then takes that term's ID and description.
						if (!tTerm.Open("paytermdesc = '" + EscapeSql(cellText) + "' "))
						{
							tTerm.New(string.Empty);
							tTerm.paytermdesc = cellText;
							tTerm.paytermcode = string.Empty;
							tTerm.discpercent = 0;
							tTerm.discperiod = 0;
							tTerm.discperiodtype = string.Empty;
							tTerm.dueperiod = 0;
							tTerm.dueperiodtype = string.Empty;
							tTerm.compid = UserProfile.compid;
							tTerm.notes = string.Empty;
							tTerm.Save(UserProfile.userid);
						}
						tSupp.paytermid = tTerm.ID;
						tSupp.payterm = tTerm.paytermdesc;
					}
					else if (itemLabel == "Notes")
						tSupp.notes = GetValue(cellText, 500);
					
					else if (itemLabel == "Status")
						tSupp.status = GetValue(cellText, 10);
				}
				// compid is assigned again after all of the row's columns are read, just before
				// the duplicate check.
				tSupp.compid = UserProfile.compid;
				// Rows where CheckSaveDup(false) returns false are skipped without a message and
				// are not counted in saved.
				if(tSupp.CheckSaveDup(false))
				{
					tSupp.Save(UserProfile.userid);
					saved = saved + 1;
				}
				
			}
		}
		catch (OleDbException ex)
		{
			// Exception types other than OleDbException pass out of the method without this
			// logging or cursor reset.
			Msg.WriteLog("Error: " + ex.Message.ToString() + "\r\n" + ex.StackTrace.ToString());
			Msg.Error("File is open, pls. close then try again!");
			this.Cursor = Cursors.Default;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing when CheckFields fails; after a successful upload it clears the title, category
	/// and grid and restores the cursor.
	/// </summary>
	private void btnUpload_Click(object sender, EventArgs e)
	{
		if (!CheckFields())
			return;
		bool saveSuc = false;
		int saved = 0;
		saveSuc = UploadSuppliers(ref saved);
		if (saveSuc)
		{
			Msg.Info("Supplier uploaded successfully!");
			titleTextBox.Text = string.Empty;
			categoryComboBox.Text = string.Empty;
			dataGrid.New();
			this.Cursor = Cursors.Default;
		}
		else
			Msg.Warning("Upload of suppliers failed!");

	}

	/// <summary>
	/// Escape closes the form.
	/// </summary>
	private void frmFormatUploadSupplier_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			this.Close();
		}
	}
}
