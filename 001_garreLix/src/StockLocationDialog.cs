/*
 * Dialog that collects a code, date, stock location and requested quantity, then checks the
 * request against the stock still free before closing with OK. The location is chosen through a
 * custom drop-down that fills the combo text and a hidden name label.
 */
using garreLix;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class StockLocationDialog : Form
{
    public StockLocationDialog()
    {
        InitializeComponent();
    }

    // Display the form
    private void StockLocationDialog_Load(object sender, EventArgs e)
    {
        this.BackColor = garreLix.UserProfile.backcolor;
    }

    // Pick a stock location from the list
    private void comboLocation_CustomDropDown(object sender)
    {
        // Only the first returned row is used, and a null result leaves the previous selection
        // unchanged.
        DataRow[] rows = StockLocation.ShowList(comboLocation, null);
        if (rows != null)
        {
            comboLocation.Text = rows[0][StringTable.elf(1331099596)].ToString();
            locationNameLabel.Text = rows[0][StringTable.elf(1331099576)].ToString();
        }
    }

    // Validations to save
    private void btn_Ok_Click(object sender, EventArgs e)
    {
        if (textCode.Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1330914431));
            return;
        }
        if (comboLocation.Text == string.Empty)
        {
            Msg.Warning(StringTable.elf(1331131353));
            return;
        }
        // The free quantity is the total minus the reserved amount. For example, a total of 10
        // with 4 reserved leaves 6, so a request of 7 is rejected.
        if (textReserved.DoubleValue == 0d)
        {
            if (textRequested.DoubleValue > textTotal.DoubleValue)
            {
                Msg.Warning(StringTable.elf(1330914452));
                return;
            }
        }
        else if (textRequested.DoubleValue > textTotal.DoubleValue - textReserved.DoubleValue)
        {
            Msg.Warning(StringTable.elf(1330914452));
            return;
        }
        // Setting DialogResult closes the modal dialog, while each failed check returns early and
        // keeps it open.
        this.DialogResult = DialogResult.OK;
    }

    // Close
    private void cmd_Cancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }
}
