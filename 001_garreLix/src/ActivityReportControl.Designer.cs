using System;
using System.Drawing;
using garreLix;
using teldeVex;

#pragma warning disable 1591

public sealed partial class ActivityReportControl
{
    private System.ComponentModel.IContainer components = null;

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
      this.dgtActivity = new garreLix.RSFlexGrid();
      this.dgtLabor = new garreLix.RSFlexGrid();
      this.txtLabTotal = new teldeVex.VALRARIXTextBox();
      this.Label2 = new Elegant.Ui.Label();
      this.txtLabTotalCost = new teldeVex.VALRARIXTextBox();
      this.Label3 = new Elegant.Ui.Label();
      this.Button1 = new Elegant.Ui.Button();
      this.Button4 = new Elegant.Ui.Button();
      this.Button2 = new Elegant.Ui.Button();
      this.Button3 = new Elegant.Ui.Button();
      this.SuspendLayout();
      // 
      // dgtActivity
      // 
      this.dgtActivity.AutoAddCheckCols = "";
      this.dgtActivity.AutoAddRow = false;
      this.dgtActivity.BackColorBkg = System.Drawing.Color.WhiteSmoke;
      this.dgtActivity.BackColorFixed = System.Drawing.Color.GhostWhite;
      this.dgtActivity.BackColorFixedSel = System.Drawing.Color.GhostWhite;
      this.dgtActivity.BackColorSel = System.Drawing.SystemColors.Highlight;
      this.dgtActivity.Cols = 3;
      this.dgtActivity.EditDataSource = "";
      this.dgtActivity.FixedCols = 1;
      this.dgtActivity.FixedRows = 1;
      this.dgtActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgtActivity.ForeignKey = "";
      this.dgtActivity.KeyIndex = 0;
      this.dgtActivity.Location = new System.Drawing.Point(0, 0);
      this.dgtActivity.MultiSelect = false;
      this.dgtActivity.Name = "dgtActivity";
      this.dgtActivity.Rows = 3;
      this.dgtActivity.Size = new System.Drawing.Size(788, 194);
      this.dgtActivity.TabIndex = 0;
      // 
      // dgtLabor
      // 
      this.dgtLabor.AutoAddCheckCols = "";
      this.dgtLabor.AutoAddRow = false;
      this.dgtLabor.BackColorBkg = System.Drawing.Color.WhiteSmoke;
      this.dgtLabor.BackColorFixed = System.Drawing.Color.GhostWhite;
      this.dgtLabor.BackColorFixedSel = System.Drawing.Color.GhostWhite;
      this.dgtLabor.BackColorSel = System.Drawing.SystemColors.Highlight;
      this.dgtLabor.Cols = 3;
      this.dgtLabor.EditDataSource = "";
      this.dgtLabor.FixedCols = 1;
      this.dgtLabor.FixedRows = 1;
      this.dgtLabor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgtLabor.ForeignKey = "";
      this.dgtLabor.KeyIndex = 0;
      this.dgtLabor.Location = new System.Drawing.Point(0, 235);
      this.dgtLabor.MultiSelect = false;
      this.dgtLabor.Name = "dgtLabor";
      this.dgtLabor.Rows = 3;
      this.dgtLabor.Size = new System.Drawing.Size(788, 194);
      this.dgtLabor.TabIndex = 1;
      // 
      // txtLabTotal
      // 
      this.txtLabTotal.BackColor = System.Drawing.Color.White;
      this.txtLabTotal.DataType = teldeVex.FieldDataType.NUMERIC1;
      this.txtLabTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.txtLabTotal.FormatString = "";
      this.txtLabTotal.Label = null;
      this.txtLabTotal.Location = new System.Drawing.Point(353, 204);
      this.txtLabTotal.Mandatory = false;
      this.txtLabTotal.Name = "txtLabTotal";
      this.txtLabTotal.ReadOnly = true;
      this.txtLabTotal.SelectedBackColor = System.Drawing.Color.LightYellow;
      this.txtLabTotal.Size = new System.Drawing.Size(90, 20);
      this.txtLabTotal.TabIndex = 2;
      this.txtLabTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Label2
      // 
      this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.Label2.Location = new System.Drawing.Point(320, 207);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(31, 16);
      this.Label2.TabIndex = 3;
      this.Label2.Text = ":";
      this.Label2.UseVisualThemeForForeground = false;
      // 
      // txtLabTotalCost
      // 
      this.txtLabTotalCost.BackColor = System.Drawing.Color.White;
      this.txtLabTotalCost.DataType = teldeVex.FieldDataType.NUMERIC1;
      this.txtLabTotalCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.txtLabTotalCost.FormatString = "";
      this.txtLabTotalCost.Label = null;
      this.txtLabTotalCost.Location = new System.Drawing.Point(195, 439);
      this.txtLabTotalCost.Mandatory = false;
      this.txtLabTotalCost.Name = "txtLabTotalCost";
      this.txtLabTotalCost.ReadOnly = true;
      this.txtLabTotalCost.SelectedBackColor = System.Drawing.Color.LightYellow;
      this.txtLabTotalCost.Size = new System.Drawing.Size(90, 20);
      this.txtLabTotalCost.TabIndex = 2;
      this.txtLabTotalCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Label3
      // 
      this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.Label3.Location = new System.Drawing.Point(158, 441);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(35, 16);
      this.Label3.TabIndex = 3;
      this.Label3.Text = ":";
      this.Label3.UseVisualThemeForForeground = false;
      // 
      // Button1
      // 
      this.Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Button1.Id = "20100418144032614_1098";
      this.Button1.Location = new System.Drawing.Point(60, 439);
      this.Button1.Name = "Button1";
      this.Button1.Size = new System.Drawing.Size(68, 29);
      this.Button1.TabIndex = 5;
      this.Button1.Text = "Refresh";
      this.Button1.Click += new System.EventHandler(this.btnLaborRefresh_Click);
      // 
      // Button4
      // 
      this.Button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Button4.Id = "20100418144032625_4051";
      this.Button4.Location = new System.Drawing.Point(0, 439);
      this.Button4.Name = "Button4";
      this.Button4.Size = new System.Drawing.Size(56, 29);
      this.Button4.TabIndex = 4;
      this.Button4.Text = "To Excel";
      this.Button4.Click += new System.EventHandler(this.btnLaborExcel_Click);
      // 
      // Button2
      // 
      this.Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Button2.Id = "20100418144032625_4066";
      this.Button2.Location = new System.Drawing.Point(1, 199);
      this.Button2.Name = "Button2";
      this.Button2.Size = new System.Drawing.Size(56, 29);
      this.Button2.TabIndex = 4;
      this.Button2.Text = "To Excel";
      this.Button2.Click += new System.EventHandler(this.btnActivityExcel_Click);
      // 
      // Button3
      // 
      this.Button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Button3.Id = "20100418144032625_7034";
      this.Button3.Location = new System.Drawing.Point(61, 199);
      this.Button3.Name = "Button3";
      this.Button3.Size = new System.Drawing.Size(68, 29);
      this.Button3.TabIndex = 5;
      this.Button3.Text = "Refresh";
      this.Button3.Click += new System.EventHandler(this.btnActivityRefresh_Click);
      // 
      // RSG_Equipment
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.Button3);
      this.Controls.Add(this.Button1);
      this.Controls.Add(this.Button2);
      this.Controls.Add(this.Button4);
      this.Controls.Add(this.Label3);
      this.Controls.Add(this.txtLabTotalCost);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.txtLabTotal);
      this.Controls.Add(this.dgtLabor);
      this.Controls.Add(this.dgtActivity);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Name = "RSG_Equipment";
      this.Size = new System.Drawing.Size(790, 478);
      this.Load += new System.EventHandler(this.OnControlLoad);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #region Control Variables

    private RSFlexGrid dgtActivity;
    private RSFlexGrid dgtLabor;
    private VALRARIXTextBox txtLabTotal;
    private Elegant.Ui.Label Label2;
    private VALRARIXTextBox txtLabTotalCost;
    private Elegant.Ui.Label Label3;
    private Elegant.Ui.Button Button1;
    private Elegant.Ui.Button Button4;
    private Elegant.Ui.Button Button2;
    private Elegant.Ui.Button Button3;
    #endregion
}
#pragma warning restore 1591
