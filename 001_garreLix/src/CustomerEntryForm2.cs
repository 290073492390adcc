/*
 * Builds a data-entry dialog at run time from a field table and saves its values as a new customer
 * record. BuildFields makes one label and textbox per table row and names each textbox
 * "idRefControl" plus the row's parameter name. ErpCheckField, Reset and Customer.AssignValues all
 * find the controls by that prefix. Mode must be set before BuildFields, because it filters the
 * erpquickmaster query and selects the save branch. Saving validates the visible fields, stores
 * the new record's ID in CustomerId, clears the fields and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using garreLix;
using teldeVex;

public sealed class CustomerEntryForm2 : Form
{
    /// <summary>
    /// Filters the erpquickmaster query and selects the save case; only "LED" saves anything.
    /// </summary>
    public string Mode = string.Empty;
    private System.ComponentModel.IContainer components = null;
    private Elegant.Ui.Panel panel1;
    /// <summary>
    /// Passed by ref to Document.NewID when the name is auto-coded.
    /// </summary>
    private int mdid;
    /// <summary>
    /// Set after a successful "LED" save; it keeps its default of 0 when the form closes otherwise.
    /// </summary>
    public int CustomerId;
    /// <summary>
    /// The field table from BuildFields, kept so validation and reset can find the generated
    /// controls.
    /// </summary>
    private string[,] ary;

    public CustomerEntryForm2()
    {
        InitializeComponent();
    }




    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panel1 = new Elegant.Ui.Panel();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(721, 253);
        this.panel1.TabIndex = 0;
        this.panel1.Text = "panel1";
        // 
        // ErpQuickAdd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(721, 253);
        this.Controls.Add(this.panel1);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ErpQuickAdd";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "ErpQuickAdd";
        this.Load += new System.EventHandler(this.ErpQuickAdd_Load);
        this.ResumeLayout(false);

    }

    private void ErpQuickAdd_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Each row of str holds the parameter name, label text, textbox width and textbox height. Rows
    /// 0 to 6 go in the left column and later rows in the right, each 27 pixels apart. For example,
    /// row 8 lands at x 370 and y 13 + (8 - 7) * 27 = 40. The textbox x comes from the label's
    /// width, which is read before AutoSize applies, so it is the Label default of 100.
    /// </summary>
    public void BuildFields(string[,] str)
    {

        int posX = 7;

        ary = str;

        SQLQuery sq = new SQLQuery(false);

        sq.Execute("select * from erpquickmaster where fortable='" + (Mode ?? string.Empty).Replace("'", "''") + "' and compid=" + UserProfile.compid + " order by id desc", null);


        // Removes any earlier controls, so BuildFields can be called again for a new table.
        this.panel1.Controls.Clear();

        int i = 0;
        int cc = 1;

        while (i < str.GetLength(0))
        {
            Label lbl = new Label();
            teldeVex.VALRARIXTextBox tb = new teldeVex.VALRARIXTextBox();

            if (!(str[i, 0] == "@compid" || str[i, 0] == "@contactid"))
            {
                if (cc <= 7)
                {
                    lbl.Location = new Point(posX, 13 + (i * 27));
                    tb.Location = new Point(lbl.Width, 10 + (i * 27));
                }
                else
                {
                    lbl.Location = new Point(370, 13 + ((i - 7) * 27));
                    tb.Location = new Point(lbl.Width + 350, 10 + ((i - 7) * 27));
                }

                lbl.Text = str[i, 1];
                lbl.AutoSize = true;
                lbl.BackColor = Color.Transparent;

                tb.Name = "idRefControl" + str[i, 0];

                tb.Width = Convert.ToInt32(str[i, 2]);

                // Heights above 20 make a multiline box of that height; others keep the
                // single-line default.
                if (Convert.ToInt32(str[i, 3]) > 20)
                {
                    tb.Multiline = true;
                    tb.Height = Convert.ToInt32(str[i, 3]);
                }

                // When auto-coding is on, the name field is hidden and filled with the next code
                // from Document.NewID, so it passes validation without input.
                if (sq.GetString("pykcustomerautocode") == "1" && str[i, 0] == "@name")
                {
                    lbl.Visible = false;
                    tb.Visible = false;
                    tb.Name = "idRefControl" + str[i, 0];

                    tb.Text = Document.NewID("pykcustomerkrcode", ref mdid, string.Empty,true);
                }

                this.panel1.Controls.Add(lbl);
                this.panel1.Controls.Add(tb);
            }
            else if (str[i, 0] == "@compid" || str[i,0] =="@contactid")
            {
                lbl.Visible = false;
                tb.Visible = false;

                tb.Name = "idRefControl" + str[i, 0];

                if (str[i, 0] == "@compid")
                {
                    tb.Text = UserProfile.compid.ToString();
                }

                else if (str[i, 0] == "@contactid")
                {

                    tb.Text = sq.GetString("@contactid");
                }

                this.panel1.Controls.Add(lbl);
                this.panel1.Controls.Add(tb);
            }


            i++;
            cc++;

        }

        Button button1 = new Button();
        button1.Name = "idButtonOk";
        button1.Click += new EventHandler(this.ErpSaveClick);
        button1.Width = 55;
        button1.Height = 27;
        // The buttons sit at a fixed y of 205 whatever the number of rows.
        button1.Location = new Point(7, 195 + 10);
        button1.Text = "Save";
        this.panel1.Controls.Add(button1);

        Button button2 = new Button();
        button2.Name = "idButtonReset";
        button2.Click += new EventHandler(this.Reset);
        button2.Location = new Point(72, 195 + 10);
        button2.Text = "Reset";
        button2.Width = 70;
        button2.Height = 27;
        this.panel1.Controls.Add(button2);

    }

    private void ErpSaveClick()
    {
        if (!ErpCheckField())
        {
            return;
        }

        string refstr = Mode;
        Customer c;

        switch (refstr)
        {

            case "LED":
                c = new Customer();
                c.New(string.Empty);

                c.AssignValues(this, "idRefControl", -1, -1);
                c.Save(0);
                CustomerId = c.ID;

                break;
        }

        Reset();

        Close();

    }

    /// <summary>
    /// Checks every row before returning, so all empty visible fields are marked pink together;
    /// hidden id fields are skipped.
    /// </summary>
    private bool ErpCheckField()
    {

        Control[] m = null;

        bool er = false;

        for (int i = 0; i < ary.GetLength(0); i++)
        {
            // A recursive search is needed because the textboxes live inside panel1, not directly
            // on the form.
            m = this.Controls.Find("idRefControl" + ary[i, 0], true);

            if (m.Length > 0)
            {
                VALRARIXTextBox tb = (VALRARIXTextBox)m[0];

                if (!(ary[i, 0] == "@compid" || ary[i, 0] == "@contactid"))
                {

                    if (tb.Text.Trim() == string.Empty)
                    {
                        tb.BackColor = Color.Pink;
                        er = true;
                    }
                }
            }
        }

        if (er)
            return false;

        return true;
    }

    /// <summary>
    /// Clears every generated textbox, hidden ones included.
    /// </summary>
    private void Reset()
    {
        Control[] c = null;

        for (int i = 0; i < ary.GetLength(0); i++)
        {
            c = this.Controls.Find("idRefControl" + ary[i, 0], true);

            if (c.Length > 0)
            {
                VALRARIXTextBox tb = (VALRARIXTextBox)c[0];

                tb.Text = string.Empty;
            }
        }
    }

    private void ErpSaveClick(object sender, EventArgs e)
    {
        ErpSaveClick();
    }

    private void Reset(object sender, EventArgs e)
    {
        Reset();
    }

}
