/*
 * Imports item records from a grid whose first row holds column headers, creating any item group,
 * item category and equipment records the rows need. The upload button handler calls CheckFields
 * and then UploadItems, which maps each data cell to an item field by its header text alone.
 * Column order is free except that each group or category code must sit directly left of its name.
 * ValidateItemGrid checks those same headers for presence, pairing and duplicates.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using garreLix;

public sealed class ItemImportForm : ImportForm
{
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Label lblNoteTitle;
	private Elegant.Ui.Label lblNote;

	public ItemImportForm()
	{
		InitializeComponent();
		SelectedCategory = StringTable.elf(1331112665);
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
	/// KeyPreview so the form's KeyDown handler sees Escape whichever control has focus.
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
		// categoryComboBox
		// 
		this.categoryComboBox.Size = new System.Drawing.Size(153, 22);
		// 
		// dataGrid
		// 
		this.dataGrid.Location = new System.Drawing.Point(10, 179);
		this.dataGrid.Size = new System.Drawing.Size(786, 288);
		// 
		// lblNoteTitle
		// 
		this.lblNoteTitle.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblNoteTitle.Location = new System.Drawing.Point(11, 159);
		this.lblNoteTitle.Name = StringTable.elf(1331051140);
		this.lblNoteTitle.Size = new System.Drawing.Size(120, 14);
		this.lblNoteTitle.TabIndex = 8;
		this.lblNoteTitle.Text = StringTable.elf(1331116530);
		this.lblNoteTitle.UseVisualThemeForForeground = false;
		// 
		// lblNote
		// 
		this.lblNote.Location = new System.Drawing.Point(135, 159);
		this.lblNote.Name = StringTable.elf(1331051163);
		this.lblNote.Size = new System.Drawing.Size(532, 14);
		this.lblNote.TabIndex = 8;
		this.lblNote.Text = StringTable.elf(1331112685);
		this.lblNote.UseVisualThemeForForeground = false;
		// 
		// ItemImportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		this.ClientSize = new System.Drawing.Size(804, 509);
		this.Controls.Add(this.lblNoteTitle);
		this.Controls.Add(this.lblNote);
		this.KeyPreview = true;
		this.Name = StringTable.elf(1331107160);
		this.Text = StringTable.elf(1331107175);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFormatUploadItem_KeyDown);
		this.Controls.SetChildIndex(this.lblNote, 0);
		this.Controls.SetChildIndex(this.lblNoteTitle, 0);
		this.Controls.SetChildIndex(this.helpButton, 0);
		this.Controls.SetChildIndex(this.dataGrid, 0);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Counts each expected header in row 1, then warns and returns false at the first problem
	/// found: a code not directly followed by its name, no known columns at all, a required column
	/// missing, or any header occurring more than once. Rate and Description may be absent but may
	/// not repeat; the other ten headers must each appear exactly once.
	/// </summary>
	public bool ValidateItemGrid()
	{
		int cccode = 0, ccname = 0, icode = 0, iname = 0, itext = 0; 
		int ccode = 0, cname = 0, uccode = 0, qty = 0, price = 0, rate = 0, udesc = 0;
		for (int i = 1; i < dataGrid.Cols; i++)
		{
			// When the code is in the last column there is no next column and the pairing check is
			// skipped. Example: headers Item Group Code then Qty fail here, while Item Group Code
			// then Item Group Name pass. The category pair below works the same way.
			if (dataGrid.Cell(1, i).Text == "Item Group Code" && ((i + 1 < dataGrid.Cols) && (dataGrid.Cell(1, i + 1).Text != "Item Group Name")))
			{ Msg.Warning("Item Group Code misplace with the Item Group Name please redownload."); return false; }
			if (dataGrid.Cell(1, i).Text == "Item Category Code" && ((i + 1 < dataGrid.Cols) && (dataGrid.Cell(1, i + 1).Text != "Item Category Name")))
			{ Msg.Warning("Item Category Code misplace with the Item Category Name please redownload."); return false; }

			if (dataGrid.Cell(1, i).Text == "Item Category Code")
				cccode++;
			if (dataGrid.Cell(1, i).Text == "Item Category Name")
				ccname++;
			if (dataGrid.Cell(1, i).Text == "A-Item Code")
				icode++;
			if (dataGrid.Cell(1, i).Text == "B-Item Name")
				iname++;
			if (dataGrid.Cell(1, i).Text == "Description")
				itext++;
			if (dataGrid.Cell(1, i).Text == "Item Group Code")
				ccode++;
			if (dataGrid.Cell(1, i).Text == "Item Group Name")
				cname++;
			if (dataGrid.Cell(1, i).Text == "Unit Code")
				uccode++;
			if (dataGrid.Cell(1, i).Text == "Qty")
				qty++;
			if (dataGrid.Cell(1, i).Text == "Price")
				price++;
			if (dataGrid.Cell(1, i).Text == "Rate")
				rate++;
			if (dataGrid.Cell(1, i).Text == "Unit Desc")
				udesc++;
		}

		// This catch-all leaves out the item code, description, qty and unit desc counts, so a
		// grid holding only those headers reaches the single-column checks below.
		if ((cccode == 0) && (ccname == 0) && (iname == 0) && (ccode == 0) &&
				(cname == 0) && (uccode == 0) && (price == 0) && (rate == 0))
		{ Msg.Warning("No columns found, please download the uptodate template!"); return false; }
		// Missing columns are tested in this fixed order and only the first one is reported, with
		// focus moved to cell (1, 1).
		if (icode == 0)
		{ Msg.Warning("Column Item Code WAS not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (iname == 0)
		{ Msg.Warning("Column Item Name was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (ccode == 0)
		{ Msg.Warning("Column Item Group Code was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (cname == 0)
		{ Msg.Warning("Column Item Group Name was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (udesc == 0)
		{ Msg.Warning("Column Conversion Description was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (price == 0)
		{ Msg.Warning("Column Price was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (qty == 0)
		{ Msg.Warning("Column Qty was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (uccode == 0)
		{ Msg.Warning("Column Unit Code was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (cccode == 0)
		{ Msg.Warning("Column Item Category Code was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (ccname == 0)
		{ Msg.Warning("Column Item Category Name was not found, please download the uptodate template!"); dataGrid.Cell(1, 1).SetFocus(); return false; }
		if (icode > 1)
		{ Msg.Warning(StringTable.elf(1331106373)); return false; }
		if (iname > 1)
		{ Msg.Warning(StringTable.elf(1331106420)); return false; }
		if (ccode > 1)
		{ Msg.Warning(StringTable.elf(1331106471)); return false; }
		if (cname > 1)
		{ Msg.Warning(StringTable.elf(1331106540)); return false; }
		if (rate > 1)
		{ Msg.Warning(StringTable.elf(1331109141)); return false; }
		if (uccode > 1)
		{ Msg.Warning(StringTable.elf(1331109188)); return false; }
		if (price > 1)
		{ Msg.Warning(StringTable.elf(1331109239)); return false; }
		if (qty > 1)
		{ Msg.Warning(StringTable.elf(1331109281)); return false; }
		if (udesc > 1)
		{ Msg.Warning(StringTable.elf(1331109356)); return false; }
		if (itext > 1)
		{ Msg.Warning(StringTable.elf(1331108884)); return false; }
		if (cccode > 1)
		{ Msg.Warning(StringTable.elf(1331108935)); return false; }
		if (ccname > 1)
		{ Msg.Warning(StringTable.elf(1331109001)); return false; }
		return true;
	}

	/// <summary>
	/// Doubles single quotes so a value fits inside a quoted SQL literal, for example Joe's becomes
	/// Joe''s; null yields an empty string.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? string.Empty : value.Replace("'", "''");
	}

	/// <summary>
	/// Saves one item per data row and adds each saved row to saved. Only OleDbException is caught:
	/// it is logged, reported, the cursor restored and false returned. On success the wait cursor
	/// stays for the caller to reset.
	/// </summary>
	private bool UploadItems(ref int saved)
	{
		this.Cursor = Cursors.WaitCursor;
		try
		{
			Item tItem = new Item();
			ItemGroup tItmGrp = new ItemGroup();
			ItemCategory tItmCat = new ItemCategory();
			Equipment tEquip = new Equipment();
			
			// Row 1 holds headers; data rows run from 2 to Rows - 2, so the grid's last row is not
			// read.
			for (int i = 2; i < (dataGrid.Rows - 1); i++)
			{
				bool addEquip = false;
				tItem.New(string.Empty);
				tItem.status = StringTable.elf(1331082244);
				tItem.compid = UserProfile.compid;
				for (int j = 1; j < dataGrid.Cols; j++)
				{
					string cellText = dataGrid.Cell(i, j).Text;
					string itemLabel = dataGrid.Cell(1, j).Text;

					string nextItemLabel = string.Empty;
					string nextCellText = string.Empty;
					// Look-ahead values stay empty on the last column, so a code header there
					// matches neither paired branch below.
					if (j != (dataGrid.Cols - 1))
					{
						nextItemLabel = dataGrid.Cell(1, j + 1).Text;
						nextCellText = dataGrid.Cell(i, j + 1).Text;
					}

					if (itemLabel == "A-Item Code")
						tItem.itemcode = GetValue(cellText, 15);
					else if (itemLabel == "B-Item Name")
						tItem.itemname = GetValue(cellText, 50);

					//item group
					else if ((itemLabel == "Item Group Code") && (nextItemLabel == "Item Group Name"))
					{
						// Finds the group by code and name together and creates it under the
						// current company when absent. Example: cells G01 and Tools open with
						// igcode = 'G01' and igname = 'Tools'; igid then takes the ID of whichever
						// record the branch ends with.
						if (!tItmGrp.Open("igcode = '" + EscapeSql(cellText) + "' and igname = '" + EscapeSql(nextCellText) + "' " ))
						{
							tItmGrp.New(string.Empty);
							tItmGrp.igcode = cellText;
							tItmGrp.igname = nextCellText;
							tItmGrp.notes = string.Empty;
							tItmGrp.compid = UserProfile.compid;
							tItmGrp.Save(UserProfile.userid);
						}
						tItem.igcode = GetValue(cellText, 15);
						tItem.igname = GetValue(nextCellText, 50);
						tItem.igid = tItmGrp.ID;
					}
					else if (itemLabel == "Description")
						tItem.itemtext = GetValue(cellText, 250);

					else if (itemLabel == "Unit Code")
						tItem.unitcode = GetValue(cellText, 10);
					else if (itemLabel == "Qty")
					{
						// TryParse leaves dres at 0 when parsing fails, so an empty cell or abc
						// stores 0 while 12.5 stores 12.5; Price and Rate work the same way.
						double dres = 0;
						double.TryParse(cellText, out dres);
						tItem.unitqty = dres;
					}
					else if (itemLabel == "Price")
					{
						double dres = 0;
						double.TryParse(cellText, out dres);
						tItem.unitprice = dres;
					}
					else if (itemLabel == "Rate")
					{
						double dres = 0;
						double.TryParse(cellText, out dres);
						tItem.unitrate = dres;
					}
					else if (itemLabel == "Unit Desc")
						tItem.unitdesc = GetValue(cellText, 100);
					//item category
					else if ((itemLabel == "Item Category Code") && (nextItemLabel == "Item Category Name"))
					{
						if (!tItmCat.Open("iccode = '" + EscapeSql(cellText) + "' and icname = '" + EscapeSql(nextCellText) + "' "))
						{
							tItmCat.New(string.Empty);
							tItmCat.iccode = cellText;
							tItmCat.icname = nextCellText;
							tItmCat.notes = string.Empty;
							tItmCat.compid = UserProfile.compid;
							tItmCat.Save(UserProfile.userid);
						}
						tItem.icid = tItmCat.ID;
						tItem.iccode = GetValue(cellText, 15); ;
						tItem.icname = GetValue(nextCellText, 50);
						// A category code equal to this string-table value makes the row also get
						// an equipment record once the item is saved.
						string catType = GetValue(cellText, 15);
						if (catType == StringTable.elf(1331072017))
						{
							addEquip = true;
						}
					}
				}
				// Rows where CheckSaveDup(false) returns false are skipped without a message and
				// are not counted in saved.
				if(tItem.CheckSaveDup(false))
				{
					tItem.Save(UserProfile.userid);
					saved = saved + 1;
					if (addEquip)
					{
						tEquip.New(string.Empty);
						// The manufacture date is fixed text parsed with the current culture;
						// itemid is tItem.ID as read after the item's Save call.
						tEquip.manufdate = Convert.ToDateTime("1/1/2000");
						tEquip.itemid = tItem.ID;
						tEquip.compid = UserProfile.compid;
						tEquip.Save(0);
					}
				}
			}
		}
		catch (OleDbException ex)
		{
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
		saveSuc = UploadItems(ref saved);
		if (saveSuc)
		{
			Msg.Info("Items information uploaded successfully!");
			titleTextBox.Text = string.Empty;
			categoryComboBox.Text = string.Empty;
			dataGrid.New();
			this.Cursor = Cursors.Default;
		}
		else
			Msg.Warning("Upload of Items information failed!");
	}

	private void frmFormatUploadItem_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			this.Close();
		}
	}
}
