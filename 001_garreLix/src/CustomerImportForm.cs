/*
 * Imports customer records from the spreadsheet grid inherited from ImportForm into the database.
 * Row 1 of the grid holds header texts, and each one is compared against StringTable.elf values to
 * decide which customer field a column feeds; the rows after it are data. ValidateColumns checks
 * those headers for missing required columns and repeated columns. btnimport_Click runs
 * CheckFields and then ImportFromCell, which fills one Customer per row, finds or creates a
 * Payterm by its description, and saves the rows that pass CheckSaveDup. After a successful import
 * the form clears the title, grid and category so another sheet can be loaded.
 */
using FlexCell;
using garreLix;
using System;
using System.Data.OleDb;
using System.Windows.Forms;

/// <summary>
/// Reuses the base import layout (title box, category combo, grid, help button) and adds two labels
/// above the grid.
/// </summary>
public sealed class CustomerImportForm : ImportForm
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Label label1;
    private Elegant.Ui.Label label2;

    public CustomerImportForm()
    {
        this.InitializeComponent();
        // Sets the base class's SelectedCategory to a StringTable.elf value after
        // InitializeComponent has built the controls.
        SelectedCategory = StringTable.elf(1331094267);
    }

    /// <summary>
    /// Walks the data rows, builds and saves customers, and adds one to storesave for each saved
    /// row. Returns false only when an OleDbException is caught and true otherwise; other
    /// exceptions are not caught here.
    /// </summary>
    private bool ImportFromCell(ref int storesave)
    {
        // The cursor is reset inside this method only on the OleDbException path; on success
        // btnimport_Click restores it.
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // One Customer and one Payterm object are reused for every row; New and Clear reset
            // the customer at the start of each row.
            garreLix.Customer table = new garreLix.Customer();
            Payterm payterm = new Payterm();
            // Row 1 is the header row, so data starts at row 2, and the bound Rows - 1 leaves out
            // the last grid row. With Rows = 6, rows 2, 3 and 4 are imported.
            for (int i = 2; i < (base.dataGrid.Rows - 1); i++)
            {
                table.New("");
                table.Clear();
                // Default status and company are set before the columns are read; a status column,
                // if present, overwrites this default.
                table.status = StringTable.elf(1331082244);
                table.compid = UserProfile.compid;
                // Column 0 is skipped. Each column's header text in row 1 picks the field its cell
                // feeds, and a header that matches none of the branches is ignored.
                for (int j = 1; j < base.dataGrid.Cols; j++)
                {
                    string text = base.dataGrid.Cell(i, j).Text;
                    string str2 = base.dataGrid.Cell(1, j).Text;
                    if (str2 == StringTable.elf(1331094181))
                    {
                        // The second argument to GetValue is a per-field length, for example 15
                        // here and 500 for notes; every text field below follows the same pattern.
                        table.custcode = GetValue(text, 15);
                    }
                    else if (str2 == StringTable.elf(1331061021))
                    {
                        table.custname = GetValue(text, 50);
                    }
                    else if (str2 == StringTable.elf(1331094193))
                    {
                        table.displayname = GetValue(text, 30);
                    }
                    else if (str2 == StringTable.elf(1331093614))
                    {
                        table.offaddr = GetValue(text, 150);
                    }
                    else if (str2 == StringTable.elf(1331094429))
                    {
                        table.billaddr = GetValue(text, 150);
                    }
                    else if (str2 == StringTable.elf(1331116191))
                    {
                        table.offcity = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116820))
                    {
                        table.billcity = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116201))
                    {
                        table.offzipcode = GetValue(text, 10);
                    }
                    else if (str2 == StringTable.elf(1331110129))
                    {
                        table.billzipcode = GetValue(text, 10);
                    }
                    else if (str2 == StringTable.elf(1331116215))
                    {
                        table.offstate = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116878))
                    {
                        table.billstate = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116224))
                    {
                        table.offcountry = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116890))
                    {
                        table.billcountry = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116811))
                    {
                        table.offphone = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116896))
                    {
                        table.billphone = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116271))
                    {
                        table.offemail = GetValue(text, 80);
                    }
                    else if (str2 == StringTable.elf(1331116940))
                    {
                        table.billemail = GetValue(text, 80);
                    }
                    else if (str2 == StringTable.elf(1331116280))
                    {
                        table.offfax = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331116952))
                    {
                        table.billfax = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331093974))
                    {
                        table.taxno = GetValue(text, 40);
                    }
                    else if (str2 == StringTable.elf(1331060855))
                    {
                        table.notes = GetValue(text, 500);
                    }
                    else if (str2 == StringTable.elf(1331110686))
                    {
                        // Looks up a payment term by the cell text, with a null cell treated as
                        // empty and each single quote doubled so it cannot end the quoted literal
                        // built around it: O'Neil becomes O''Neil.
                        if (!payterm.Open(StringTable.elf(1331110698) + (text ?? string.Empty).Replace("'", "''") + StringTable.elf(1331049907)))
                        {
                            // When no term matches, a new one is created with the raw cell text as
                            // its description. It gets zero discount and due periods and an empty
                            // code, types and notes, and is saved under the current user. Its ID
                            // and description are then linked to the customer.
                            payterm.New("");
                            payterm.paytermdesc = text;
                            payterm.paytermcode = string.Empty;
                            payterm.discpercent = 0.0;
                            payterm.discperiod = 0;
                            payterm.discperiodtype = string.Empty;
                            payterm.dueperiod = 0;
                            payterm.dueperiodtype = string.Empty;
                            payterm.compid = UserProfile.compid;
                            payterm.notes = string.Empty;
                            payterm.Save(UserProfile.userid);
                            table.paytermid = payterm.ID;
                            table.payterm = payterm.paytermdesc;
                        }
                        else
                        {
                            // A term found by Open sets the customer's term fields on this
                            // row.
                            table.paytermid = payterm.ID;
                            table.payterm = payterm.paytermdesc;
                        }
                    }
                    else if (str2 == StringTable.elf(1331048113))
                    {
                        // A status column replaces the default that was set before the column
                        // loop.
                        table.status = GetValue(text, 10);
                    }
                }
                // CheckSaveDup(false) gates the save; a row it rejects is skipped without a
                // message and is not counted in storesave.
                table.compid = UserProfile.compid;
                if (table.CheckSaveDup(false))
                {
                    table.Save(UserProfile.userid);
                    storesave++;
                }
            }
        }
        catch (OleDbException exception)
        {
            // Logs the message and stack trace, shows an error, and stops the import at the
            // failing row.
            Msg.WriteLog(StringTable.elf(1331046008) + exception.Message.ToString() + StringTable.elf(1331046031) + exception.StackTrace.ToString());
            Msg.Error(StringTable.elf(1331110714));
            this.Cursor = Cursors.Default;
            return false;
        }
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Adjusts inherited controls and adds two labels. The inherited helpButton's Click is wired to
    /// btnimport_Click, and KeyPreview lets the form-level KeyDown see Escape.
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new Elegant.Ui.Label();
        this.label2 = new Elegant.Ui.Label();
        base.SuspendLayout();
        base.titleTextBox.ReadOnly = true;
        base.helpButton.Click += new EventHandler(this.btnimport_Click);
        base.categoryComboBox.Size = new System.Drawing.Size(0x99, 0x16);
        base.dataGrid.Location = new System.Drawing.Point(7, 0xb2);
        base.dataGrid.Size = new System.Drawing.Size(0x312, 0x120);
        this.label1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label1.Location = new System.Drawing.Point(7, 0x9d);
        this.label1.Name = StringTable.elf(1331051140);
        this.label1.Size = new System.Drawing.Size(120, 14);
        this.label1.TabIndex = 10;
        this.label1.Text = StringTable.elf(1331116530);
        this.label1.UseVisualThemeForForeground = false;
        this.label2.Location = new System.Drawing.Point(0x7f, 0x9d);
        this.label2.Name = StringTable.elf(1331051163);
        this.label2.Size = new System.Drawing.Size(0x1c7, 14);
        this.label2.TabIndex = 9;
        this.label2.Text = StringTable.elf(1331116055);
        this.label2.UseVisualThemeForForeground = false;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
        base.ClientSize = new System.Drawing.Size(804, 509);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.label2);
        base.KeyPreview = true;
        base.Name = StringTable.elf(1331116138);
        this.Text = StringTable.elf(1331116150);
        base.KeyDown += new KeyEventHandler(this.CustomerImportForm_KeyDown);
        base.Controls.SetChildIndex(base.helpButton, 0);
        base.Controls.SetChildIndex(base.dataGrid, 0);
        base.Controls.SetChildIndex(this.label2, 0);
        base.Controls.SetChildIndex(this.label1, 0);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Counts how many header cells in row 1 match each known column text. It then checks the
    /// required columns first and the repeated columns second; the first failed check shows a
    /// warning and returns false.
    /// </summary>
    public bool ValidateColumns()
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        int num5 = 0;
        int num6 = 0;
        int num7 = 0;
        int num8 = 0;
        int num9 = 0;
        int num10 = 0;
        int num11 = 0;
        int num12 = 0;
        int num13 = 0;
        int num14 = 0;
        int num15 = 0;
        int num16 = 0;
        int num17 = 0;
        int num18 = 0;
        int num19 = 0;
        int num20 = 0;
        int num21 = 0;
        int num22 = 0;
        int num23 = 0;
        int num24 = 0;
        for (int i = 1; i < base.dataGrid.Cols; i++)
        {
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331094181))
            {
                num2++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331061021))
            {
                num++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331094193))
            {
                num3++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331093614))
            {
                num5++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116191))
            {
                num6++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116201))
            {
                num8++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116215))
            {
                num9++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116224))
            {
                num10++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116271))
            {
                num11++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116280))
            {
                num12++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116811))
            {
                num13++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331094429))
            {
                num4++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331048113))
            {
                num7++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116820))
            {
                num14++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116833))
            {
                num15++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116878))
            {
                num16++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116890))
            {
                num17++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116896))
            {
                num18++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116940))
            {
                num19++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116952))
            {
                num20++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331116970))
            {
                num21++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331095408))
            {
                num22++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331093974))
            {
                num23++;
            }
            if (base.dataGrid.Cell(1, i).Text == StringTable.elf(1331060855))
            {
                num24++;
            }
        }
        // These four counters match the headers that ImportFromCell maps to custname, offaddr,
        // offcity and offzipcode. If all four are missing, a single combined warning is shown
        // instead of one for each column.
        if ((num == 0) && (num5 == 0) && (num6 == 0) && (num8 == 0))
        {
            Msg.Warning(StringTable.elf(1331116984));
            return false;
        }
        // The header that feeds custcode is required. Each missing required column is reported on
        // its own, and focus moves to the first header cell.
        if (num2 == 0)
        {
            Msg.Warning(StringTable.elf(1331116644));
            base.dataGrid.Cell(1, 1).SetFocus();
            return false;
        }
        if (num == 0)
        {
            Msg.Warning(StringTable.elf(1331116773));
            base.dataGrid.Cell(1, 1).SetFocus();
            return false;
        }
        if (num5 == 0)
        {
            Msg.Warning(StringTable.elf(1331111274));
            base.dataGrid.Cell(1, 1).SetFocus();
            return false;
        }
        if (num6 == 0)
        {
            Msg.Warning(StringTable.elf(1331111402));
            base.dataGrid.Cell(1, 1).SetFocus();
            return false;
        }
        if (num8 == 0)
        {
            Msg.Warning(StringTable.elf(1331111017));
            base.dataGrid.Cell(1, 1).SetFocus();
            return false;
        }
        // Repeat checks run only after all required columns are present. A header in two columns
        // would let the later column overwrite the earlier one in ImportFromCell, so a second copy
        // of any of these headers is rejected.
        if (num2 > 1)
        {
            Msg.Warning(StringTable.elf(1331111149));
            return false;
        }
        if (num > 1)
        {
            Msg.Warning(StringTable.elf(1331111704));
            return false;
        }
        if (num3 > 1)
        {
            Msg.Warning(StringTable.elf(1331111751));
            return false;
        }
        if (num7 > 1)
        {
            Msg.Warning(StringTable.elf(1331111795));
            return false;
        }
        if (num5 > 1)
        {
            Msg.Warning(StringTable.elf(1331111841));
            return false;
        }
        if (num6 > 1)
        {
            Msg.Warning(StringTable.elf(1331111919));
            return false;
        }
        if (num10 > 1)
        {
            Msg.Warning(StringTable.elf(1331111448));
            return false;
        }
        if (num11 > 1)
        {
            Msg.Warning(StringTable.elf(1331111494));
            return false;
        }
        if (num12 > 1)
        {
            Msg.Warning(StringTable.elf(1331111538));
            return false;
        }
        if (num13 > 1)
        {
            Msg.Warning(StringTable.elf(1331111612));
            return false;
        }
        if (num9 > 1)
        {
            Msg.Warning(StringTable.elf(1331111656));
            return false;
        }
        if (num8 > 1)
        {
            Msg.Warning(StringTable.elf(1331110164));
            return false;
        }
        if (num4 > 1)
        {
            Msg.Warning(StringTable.elf(1331110237));
            return false;
        }
        if (num14 > 1)
        {
            Msg.Warning(StringTable.elf(1331110282));
            return false;
        }
        if (num17 > 1)
        {
            Msg.Warning(StringTable.elf(1331110326));
            return false;
        }
        if (num19 > 1)
        {
            Msg.Warning(StringTable.elf(1331110399));
            return false;
        }
        if (num20 > 1)
        {
            Msg.Warning(StringTable.elf(1331109930));
            return false;
        }
        if (num18 > 1)
        {
            Msg.Warning(StringTable.elf(1331109975));
            return false;
        }
        if (num16 > 1)
        {
            Msg.Warning(StringTable.elf(1331110018));
            return false;
        }
        if (num15 > 1)
        {
            Msg.Warning(StringTable.elf(1331110089));
            return false;
        }
        return true;
    }

    private void btnimport_Click(object sender, EventArgs e)
    {
        // The import runs only when CheckFields returns true.
        if (CheckFields())
        {
            bool flag = false;
            int storesave = 0;
            flag = this.ImportFromCell(ref storesave);
            if (flag)
            {
                // On success the form is reset for another import: the title is cleared, the grid
                // is replaced through New, the category goes back to the first entry, and the
                // cursor is restored.
                Msg.Info(StringTable.elf(1331110796));
                base.titleTextBox.Text = string.Empty;
                base.dataGrid.New();
                base.categoryComboBox.SelectedIndex = 0;
                this.Cursor = Cursors.Default;
            }
            else
            {
                // On failure the grid and title are left as they are, so the same sheet stays on
                // screen.
                Msg.Warning(StringTable.elf(1331110816));
            }
        }
    }

    private void CustomerImportForm_KeyDown(object sender, KeyEventArgs e)
    {
        // Escape closes the form even when a child control has focus, because KeyPreview is set in
        // InitializeComponent.
        if (e.KeyCode == Keys.Escape)
        {
            base.Close();
        }
    }
}
