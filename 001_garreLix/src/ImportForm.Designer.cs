public partial class ImportForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupBox1 = new Elegant.Ui.GroupBox();
        this.radioButton1 = new Elegant.Ui.RadioButton();
        this.radioButton2 = new Elegant.Ui.RadioButton();
        this.radioButton3 = new Elegant.Ui.RadioButton();
        this.radioButton4 = new Elegant.Ui.RadioButton();
        this.groupBox2 = new Elegant.Ui.GroupBox();
        this.browseButton = new Elegant.Ui.Button();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.button1 = new Elegant.Ui.Button();
        this.label1 = new Elegant.Ui.Label();
        this.label2 = new Elegant.Ui.Label();
        this.txtFileName = new teldeVex.VALRARIXTextBox();
        this.comboBox1 = new teldeVex.VALRARIXComboBox();
        this.button2 = new Elegant.Ui.Button();
        this.button3 = new Elegant.Ui.Button();
        this.groupBox3 = new Elegant.Ui.GroupBox();
        this.radioButton5 = new Elegant.Ui.RadioButton();
        this.radioButton6 = new Elegant.Ui.RadioButton();
        this.radioButton7 = new Elegant.Ui.RadioButton();
        this.radioButton8 = new Elegant.Ui.RadioButton();
        this.groupBox4 = new Elegant.Ui.GroupBox();
        this.button4 = new Elegant.Ui.Button();
        this.button5 = new Elegant.Ui.Button();
        this.listView1 = new teldeVex.TALRIDEXView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.listView2 = new teldeVex.TALRIDEXView();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.label3 = new Elegant.Ui.Label();
        this.groupBox5 = new Elegant.Ui.GroupBox();
        this.okButton = new Elegant.Ui.Button();
        this.titleTextBox = new teldeVex.VALRARIXTextBox();
        this.helpButton = new Elegant.Ui.Button();
        this.categoryComboBox = new teldeVex.VALRARIXComboBox();
        this.dataGrid = new garreLix.RSFlexGrid();
        this.SuspendLayout();
        // groupBox2: the file to import (label1, txtFileName, browseButton).
        this.label1.Location = new System.Drawing.Point(10, 20);
        this.label1.Size = new System.Drawing.Size(60, 14);
        this.label1.Text = "File";
        this.txtFileName.Location = new System.Drawing.Point(75, 17);
        this.txtFileName.Size = new System.Drawing.Size(420, 20);
        this.browseButton.Location = new System.Drawing.Point(500, 15);
        this.browseButton.Size = new System.Drawing.Size(80, 24);
        this.browseButton.Text = "Browse ...";
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        this.openFileDialog.Filter = "Excel files|*.xls;*.xlsx|CSV files|*.csv|All files|*.*";
        this.groupBox2.Location = new System.Drawing.Point(10, 10);
        this.groupBox2.Size = new System.Drawing.Size(600, 50);
        this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtFileName, this.browseButton });
        // groupBox1, groupBox3, groupBox4, groupBox5 and the lists hold the designer's other controls.
        this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4 });
        this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioButton5, this.radioButton6, this.radioButton7, this.radioButton8 });
        this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { this.button4, this.button5, this.listView1, this.listView2 });
        this.listView1.Columns.Add(this.columnHeader1);
        this.listView2.Columns.Add(this.columnHeader2);
        this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.comboBox1, this.label3, this.button1, this.button2, this.button3 });
        this.groupBox1.Visible = this.groupBox3.Visible = this.groupBox4.Visible = this.groupBox5.Visible = false;
        // The sheet read from the file; the derived import forms read it cell by cell.
        this.dataGrid.Location = new System.Drawing.Point(10, 66);
        this.dataGrid.Size = new System.Drawing.Size(600, 300);
        this.titleTextBox.Location = new System.Drawing.Point(10, 374);
        this.titleTextBox.Size = new System.Drawing.Size(200, 20);
        this.titleTextBox.Visible = false;
        this.categoryComboBox.Location = new System.Drawing.Point(220, 374);
        this.categoryComboBox.Visible = false;
        this.helpButton.Location = new System.Drawing.Point(440, 372);
        this.helpButton.Size = new System.Drawing.Size(80, 24);
        this.helpButton.Text = "Help";
        this.okButton.Location = new System.Drawing.Point(530, 372);
        this.okButton.Size = new System.Drawing.Size(80, 24);
        this.okButton.Text = "Import";
        this.ClientSize = new System.Drawing.Size(620, 406);
        this.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupBox2, this.groupBox1, this.groupBox3, this.groupBox4, this.groupBox5, this.dataGrid, this.titleTextBox, this.categoryComboBox, this.helpButton, this.okButton });
        this.Name = "ImportForm";
        this.Text = "Import";
        this.ResumeLayout(false);
    }

    private void browseButton_Click(object sender, System.EventArgs e)
    {
        if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            this.txtFileName.Text = this.openFileDialog.FileName;
    }
}
