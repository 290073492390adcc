/*
 * Exports database tables to text files in the user's document folder, one button per export. Each
 * export runs a query through garreLix.SQLQuery.GetTable, builds one string from fixed fragments
 * taken from StringTable.elf with row column values between them, then writes it in one call to a
 * file under UserProfile.documentpath. The detail export runs a second query for each row of its
 * first query and writes one file per row. InitializeComponent builds the controls and wires the
 * button Click events to these exports.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

public sealed class ExportForm : Form
{
    private System.ComponentModel.IContainer components;
    private Elegant.Ui.Button listButton;
    private Elegant.Ui.Button secondButton;
    private Elegant.Ui.Button thirdButton;
    private Elegant.Ui.Button detailButton;
    private Elegant.Ui.CheckBox optionCheckBox;
    private Elegant.Ui.Button closeButton;

    public ExportForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The background color is read from the shared UserProfile on each Load, so it follows the
    /// profile rather than a fixed designer value.
    /// </summary>
    private void ExportForm_Load(object p, EventArgs x)
    {
        this.BackColor = garreLix.UserProfile.backcolor;
    }
    private void ExportList()
    {
        // The whole body is built in memory as one string and written only after the loop, so
        // nothing reaches the file until every row has been read.
        DataTable dt = garreLix.SQLQuery.GetTable(StringTable.elf(1330933590));        StreamWriter sw = new StreamWriter(garreLix.UserProfile.documentpath + StringTable.elf(1330933680));
        string bod = StringTable.elf(1330933727);
        bod = bod + StringTable.elf(1330933736);
        bod = bod + StringTable.elf(1330933251);
        // An empty table still produces a file holding only the opening fragments and the closing
        // fragment.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            bod = bod + StringTable.elf(1330933358);
            bod = bod + StringTable.elf(1330933347) + dt.Rows[i][StringTable.elf(1330933364)] + StringTable.elf(1330933376);
            bod = bod + dt.Rows[i][StringTable.elf(1330933392)] + StringTable.elf(1330933437) + dt.Rows[i][StringTable.elf(1330933453)];
            bod = bod + StringTable.elf(1330933376) + dt.Rows[i][StringTable.elf(1330933468)] + StringTable.elf(1330933487);
        }
        bod = bod + StringTable.elf(1330933502);
        sw.WriteLine(bod);
        sw.Close();
    }

    private void ExportDetails()
    {
        // Starts from the same query key as ExportList, then runs one more query per returned row.
        DataTable dt = garreLix.SQLQuery.GetTable(StringTable.elf(1330933590));        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Single quotes in the row value are doubled before it is spliced into the query text,
            // so O'Neil becomes O''Neil and the quoted literal stays closed. The file name uses
            // the value unchanged, and the writer replaces any existing file, so two rows with
            // equal values leave only the later row's file.
            DataTable isourceDt = garreLix.SQLQuery.GetTable(StringTable.elf(1330931972) + Convert.ToString(dt.Rows[i][StringTable.elf(1330932143)]).Replace("'", "''") + StringTable.elf(1331049907));        StreamWriter sw = new StreamWriter(garreLix.UserProfile.documentpath + dt.Rows[i][StringTable.elf(1330932143)] + StringTable.elf(1330932158));
            string bod = StringTable.elf(1330933727);
            bod = bod + StringTable.elf(1330932146);
            bod = bod + StringTable.elf(1330932197);
            // Each inner row writes six columns, with the same separator fragment between them
            // that the other exports use.
            for (int j = 0; j < isourceDt.Rows.Count; j++)
            {
                bod = bod + StringTable.elf(1330931831);
                bod = bod + StringTable.elf(1330931848) + isourceDt.Rows[j][StringTable.elf(1330931869)] + StringTable.elf(1330933437);
                bod = bod + isourceDt.Rows[j][StringTable.elf(1330931884)] + StringTable.elf(1330933437) + isourceDt.Rows[j][StringTable.elf(1330931902)];
                bod = bod + StringTable.elf(1330933437) + isourceDt.Rows[j][StringTable.elf(1330931918)] + StringTable.elf(1330933437);
                bod = bod + isourceDt.Rows[j][StringTable.elf(1330931927)] + StringTable.elf(1330933437) + isourceDt.Rows[j][StringTable.elf(1330931937)];
                bod = bod + StringTable.elf(1330932486);
            }
            bod = bod + StringTable.elf(1330932497);
            sw.WriteLine(bod);
            sw.Close();
        }
    }

    private void ExportSecondList()
    {               
        // Same pattern as ExportList, but with three columns per row and its own query and file
        // name.
        DataTable dt = garreLix.SQLQuery.GetTable(StringTable.elf(1330932532));        StreamWriter sw = new StreamWriter(garreLix.UserProfile.documentpath + StringTable.elf(1330932594));
        string bod = StringTable.elf(1330932638);
        bod = bod + StringTable.elf(1330932677);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            bod = bod + StringTable.elf(1330931831);
            bod = bod + StringTable.elf(1330931848) + dt.Rows[i][StringTable.elf(1330932227)] + StringTable.elf(1330933437);
            bod = bod + dt.Rows[i][StringTable.elf(1330931869)] + StringTable.elf(1330933437) + dt.Rows[i][StringTable.elf(1330932271)];
            bod = bod + StringTable.elf(1330932486);
        }
        bod = bod + StringTable.elf(1330932497);
        sw.WriteLine(bod);
        sw.Close();
    }

    private void ExportThirdList()
    {
        // Two columns per row; otherwise it follows ExportSecondList.
        DataTable dt = garreLix.SQLQuery.GetTable(StringTable.elf(1330932286));        StreamWriter sw = new StreamWriter(garreLix.UserProfile.documentpath + StringTable.elf(1330932348));
        string bod = StringTable.elf(1330932359);
        bod = bod + StringTable.elf(1330932429);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            bod = bod + StringTable.elf(1330931831);
            bod = bod + StringTable.elf(1330931848) + dt.Rows[i][StringTable.elf(1331089305)] + StringTable.elf(1330933437);
            bod = bod + dt.Rows[i][StringTable.elf(1330932455)] + StringTable.elf(1330932486);
        }
        bod = bod + StringTable.elf(1330932497);
        sw.WriteLine(bod);
        sw.Close();
    }

    
    /// <summary>
    /// The export runs inside the Click handler, so the form stays unresponsive until the file has
    /// been written.
    /// </summary>
    private void listButton_Click(object p, EventArgs x)
    {
        ExportList();
    }

   
    private void detailButton_Click(object p, EventArgs x)
    {
        ExportDetails();
    }


    private void closeButton_Click(object p, EventArgs x)
    {
        Close();
    }        

    private void secondButton_Click(object p, EventArgs x)
    {
        ExportSecondList();
    }

    private void thirdButton_Click(object p, EventArgs x)
    {
        ExportThirdList();
    }               

    /// <summary>
    /// Disposes the designer container only on explicit disposal, and not during finalization.
    /// </summary>
    protected override void Dispose(bool p)
    {
        if (p && components != null)
        {
            components.Dispose();
        }
        base.Dispose(p);
    }

    private void InitializeComponent()
    {
        listButton = new Elegant.Ui.Button();
        secondButton = new Elegant.Ui.Button();
        thirdButton = new Elegant.Ui.Button();
        detailButton = new Elegant.Ui.Button();
        optionCheckBox = new Elegant.Ui.CheckBox();
        closeButton = new Elegant.Ui.Button();
        this.SuspendLayout();
        listButton.Id = StringTable.elf(1330932471);
        listButton.Location = new System.Drawing.Point(9, 9);
        listButton.Name = StringTable.elf(1330926888);
        listButton.Size = new System.Drawing.Size(67, 27);
        listButton.TabIndex = 0;
        listButton.Text = StringTable.elf(1331118348);
        listButton.Click += new EventHandler(listButton_Click);
        secondButton.Id = StringTable.elf(1330926901);
        secondButton.Location = new System.Drawing.Point(83, 9);
        secondButton.Name = StringTable.elf(1330926958);
        secondButton.Size = new System.Drawing.Size(66, 27);
        secondButton.TabIndex = 1;
        secondButton.Text = StringTable.elf(1330926971);
        secondButton.Click += new EventHandler(secondButton_Click);
        thirdButton.Id = StringTable.elf(1330926986);
        thirdButton.Location = new System.Drawing.Point(156, 9);
        thirdButton.Name = StringTable.elf(1330927039);
        thirdButton.Size = new System.Drawing.Size(117, 27);
        thirdButton.TabIndex = 2;
        thirdButton.Text = StringTable.elf(1330927048);
        thirdButton.Click += new EventHandler(thirdButton_Click);
        detailButton.Id = StringTable.elf(1330927084);
        detailButton.Location = new System.Drawing.Point(280, 9);
        detailButton.Name = StringTable.elf(1330926593);
        detailButton.Size = new System.Drawing.Size(113, 27);
        detailButton.TabIndex = 3;
        detailButton.Text = StringTable.elf(1330926610);
        detailButton.Click += new EventHandler(detailButton_Click);
        optionCheckBox.Id = StringTable.elf(1330926644);
        optionCheckBox.Location = new System.Drawing.Point(9, 62);
        optionCheckBox.Name = StringTable.elf(1330926697);
        optionCheckBox.Size = new System.Drawing.Size(173, 23);
        optionCheckBox.TabIndex = 1;
        optionCheckBox.Text = StringTable.elf(1330926713);
        closeButton.Id = StringTable.elf(1330926744);
        closeButton.Location = new System.Drawing.Point(318, 99);
        closeButton.Name = StringTable.elf(1331064944);
        closeButton.Size = new System.Drawing.Size(75, 27);
        closeButton.TabIndex = 4;
        closeButton.Text = StringTable.elf(1331064961);
        closeButton.Click += new EventHandler(closeButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(404, 133);
        this.Controls.Add(closeButton);
        this.Controls.Add(optionCheckBox);
        this.Controls.Add(detailButton);
        this.Controls.Add(thirdButton);
        this.Controls.Add(secondButton);
        this.Controls.Add(listButton);
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = StringTable.elf(1330926797);
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.elf(1330926808);
        Load += new EventHandler(ExportForm_Load);
        this.ResumeLayout(false);
    }
}
