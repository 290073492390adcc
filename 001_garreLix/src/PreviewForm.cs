using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// MDI child that hosts a report preview. Callers set MdiParent and Text, hand Preview to the
/// report, show the report into it and then show the form.
/// </summary>
public sealed class PreviewForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private FastReport.Preview.PreviewControl previewControl;

	public PreviewForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The preview control, docked to fill the form.
	/// </summary>
	public FastReport.Preview.PreviewControl Preview
	{
		get { return previewControl; }
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
		this.previewControl = new FastReport.Preview.PreviewControl();
		this.SuspendLayout();
		// 
		// previewControl
		// 
		this.previewControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
		this.previewControl.Dock = DockStyle.Fill;
		this.previewControl.Location = new System.Drawing.Point(0, 0);
		this.previewControl.Name = "previewControl";
		this.previewControl.Size = new System.Drawing.Size(784, 561);
		this.previewControl.TabIndex = 0;
		// 
		// PreviewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(784, 561);
		this.Controls.Add(this.previewControl);
		this.Name = "PreviewForm";
		this.Text = "Preview";
		this.ResumeLayout(false);
	}
}
