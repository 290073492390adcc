/*
 * A Windows Forms window pairs a category tree of reports with an embedded FastReport designer. On
 * load, the tree is filled from two database queries, and each report node's Tag keeps the
 * report's integer ID. Clicking a report node reads its record by that ID and loads the matching
 * file into the designer. The buttons save the open report, copy a report file into the system
 * folder and open it, create a new report from a template file plus database records, or delete a
 * non-system report's file and record. Escape closes the window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using System.Drawing;
using FastReport;
using FastReport.Utils;
using garreLix;

public sealed class ReportDesignerForm : Form {
	private System.ComponentModel.IContainer components;
	private Elegant.Ui.Panel ButtonPanel;
	protected Elegant.Ui.Button SaveButton;
	protected Elegant.Ui.Button NewReportButton;
	protected Elegant.Ui.Button DeleteButton;
	protected Elegant.Ui.Button ReportToolButton;
	protected Elegant.Ui.Button CopyButton;
	public System.Windows.Forms.TreeView ReportTree;
	private System.Windows.Forms.Panel TreePanel;
	private System.Windows.Forms.Panel DesignerPanel;
	private FastReport.Design.StandardDesigner.DesignerControl ReportDesigner;
	/// <summary>
	/// Set when a report node is opened or a new report is saved; the new-report path uses it as
	/// the object ID of the user right it creates.
	/// </summary>
	private int currentReportId;

	public ReportDesignerForm()
	{
		InitializeComponent();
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
	/// The tree panel docks left and holds the Save/Copy panel and the tree, while the designer
	/// fills the rest. The New, Delete and tool buttons sit inside the designer control and start
	/// hidden. Layout is suspended first and resumed last, so sizing runs once.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerForm));
		ButtonPanel = new Elegant.Ui.Panel();
		SaveButton = new Elegant.Ui.Button();
		CopyButton = new Elegant.Ui.Button();
		NewReportButton = new Elegant.Ui.Button();
		DeleteButton = new Elegant.Ui.Button();
		ReportToolButton = new Elegant.Ui.Button();
		ReportTree = new System.Windows.Forms.TreeView();
		TreePanel = new System.Windows.Forms.Panel();
		DesignerPanel = new System.Windows.Forms.Panel();
		ReportDesigner = new FastReport.Design.StandardDesigner.DesignerControl();
		((System.Windows.Forms.Control)ButtonPanel).SuspendLayout();
		TreePanel.SuspendLayout();
		DesignerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) this.ReportDesigner).BeginInit();
		((System.Windows.Forms.Control)this.ReportDesigner).SuspendLayout();
		SuspendLayout();
		((System.Windows.Forms.Control)ButtonPanel).Controls.Add((System.Windows.Forms.Control)SaveButton);
		((System.Windows.Forms.Control)ButtonPanel).Controls.Add((System.Windows.Forms.Control)CopyButton);
		((System.Windows.Forms.Control)ButtonPanel).Location = new System.Drawing.Point(5, 6);
		((System.Windows.Forms.Control)ButtonPanel).Name = StringTable.Get(1330909365);
		((System.Windows.Forms.Control)ButtonPanel).Size = new System.Drawing.Size(209, 40);
		((System.Windows.Forms.Control)ButtonPanel).TabIndex = 0;
		((System.Windows.Forms.Control)ButtonPanel).Text = StringTable.Get(1331083455);
		((Elegant.Ui.Control)SaveButton).Id = StringTable.Get(1330909386);
		((Elegant.Ui.ButtonBase)SaveButton).ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		((System.Windows.Forms.Control)SaveButton).Location = new System.Drawing.Point(5, 6);
		((System.Windows.Forms.Control)SaveButton).Name = StringTable.Get(1331051355);
		((Elegant.Ui.Control)SaveButton).Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		((Elegant.Ui.Control)SaveButton).ScreenTip.Caption = StringTable.Get(1331078853);
		((Elegant.Ui.Control)SaveButton).ScreenTip.Text = StringTable.Get(1330909439);
		((System.Windows.Forms.Control)SaveButton).Size = new System.Drawing.Size(66, 31);
		ListWithEvents<ControlImage> saveImages = ((Elegant.Ui.Control)SaveButton).SmallImages.Images;
		ControlImage[] saveImageArray = new ControlImage[1];
		saveImageArray[0] = new ControlImage(StringTable.Get(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.Get(1330909975)));
		saveImages.AddRange(saveImageArray);
		((System.Windows.Forms.Control)SaveButton).TabIndex = 1;
		((System.Windows.Forms.Control)SaveButton).TabStop = false;
		((System.Windows.Forms.Control)SaveButton).Tag = (object)StringTable.Get(1330910006);
		((System.Windows.Forms.Control)SaveButton).Text = StringTable.Get(1331078853);
		((Elegant.Ui.ButtonBase)SaveButton).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		((System.Windows.Forms.Control)SaveButton).Click += new System.EventHandler(SaveButton_Click);
		((Elegant.Ui.Control)CopyButton).Id = StringTable.Get(1330910020);
		((Elegant.Ui.ButtonBase)CopyButton).ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		((System.Windows.Forms.Control)CopyButton).Location = new System.Drawing.Point(79, 6);
		((System.Windows.Forms.Control)CopyButton).Name = StringTable.Get(1331051090);
		((Elegant.Ui.Control)CopyButton).Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		((Elegant.Ui.Control)CopyButton).ScreenTip.Caption = StringTable.Get(1331080758);
		((Elegant.Ui.Control)CopyButton).ScreenTip.Text = StringTable.Get(1330910073);
		((System.Windows.Forms.Control)CopyButton).Size = new System.Drawing.Size(69, 31);
		ListWithEvents<ControlImage> copyImages = ((Elegant.Ui.Control)CopyButton).SmallImages.Images;
		ControlImage[] copyImageArray = new ControlImage[1];
		copyImageArray[0] = new ControlImage(StringTable.Get(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.Get(1330910098)));
		copyImages.AddRange(copyImageArray);
		((System.Windows.Forms.Control)CopyButton).TabIndex = 2;
		((System.Windows.Forms.Control)CopyButton).TabStop = false;
		((System.Windows.Forms.Control)CopyButton).Tag = (object)StringTable.Get(1330910156);
		((System.Windows.Forms.Control)CopyButton).Text = StringTable.Get(1331080758);
		((Elegant.Ui.ButtonBase)CopyButton).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		((System.Windows.Forms.Control)CopyButton).Click += new System.EventHandler(CopyButton_Click);
		((Elegant.Ui.Control)NewReportButton).Id = StringTable.Get(1330910146);
		((System.Windows.Forms.Control)NewReportButton).Location = new System.Drawing.Point(96, 6);
		((System.Windows.Forms.Control)NewReportButton).Name = StringTable.Get(1331075131);
		((Elegant.Ui.Control)NewReportButton).ScreenTip.Caption = StringTable.Get(1331076834);
		((Elegant.Ui.Control)NewReportButton).ScreenTip.Text = StringTable.Get(1330910199);
		((System.Windows.Forms.Control)NewReportButton).Size = new System.Drawing.Size(35, 31);
		ListWithEvents<ControlImage> newImages = ((Elegant.Ui.Control)NewReportButton).SmallImages.Images;
		ControlImage[] newImageArray = new ControlImage[1];
		newImageArray[0] = new ControlImage(StringTable.Get(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.Get(1330909718)));
		newImages.AddRange(newImageArray);
		((System.Windows.Forms.Control)NewReportButton).TabIndex = 0;
		((System.Windows.Forms.Control)NewReportButton).Tag = (object)StringTable.Get(1330910006);
		((Elegant.Ui.ButtonBase)NewReportButton).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		((System.Windows.Forms.Control)NewReportButton).Visible = false;
		((System.Windows.Forms.Control)NewReportButton).Click += new System.EventHandler(NewReportButton_Click);
		((Elegant.Ui.Control)DeleteButton).Id = StringTable.Get(1330909750);
		((System.Windows.Forms.Control)DeleteButton).Location = new System.Drawing.Point(56, 6);
		((System.Windows.Forms.Control)DeleteButton).Name = StringTable.Get(1330909803);
		((Elegant.Ui.Control)DeleteButton).ScreenTip.Caption = StringTable.Get(1330909812);
		((Elegant.Ui.Control)DeleteButton).ScreenTip.Text = StringTable.Get(1330909851);
		((System.Windows.Forms.Control)DeleteButton).Size = new System.Drawing.Size(35, 31);
		ListWithEvents<ControlImage> deleteImages = ((Elegant.Ui.Control)DeleteButton).SmallImages.Images;
		ControlImage[] deleteImageArray = new ControlImage[1];
		deleteImageArray[0] = new ControlImage(StringTable.Get(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.Get(1330909900)));
		deleteImages.AddRange(deleteImageArray);
		((System.Windows.Forms.Control)DeleteButton).TabIndex = 3;
		((System.Windows.Forms.Control)DeleteButton).Tag = (object)StringTable.Get(1330909930);
		((Elegant.Ui.ButtonBase)DeleteButton).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		((System.Windows.Forms.Control)DeleteButton).Visible = false;
		((System.Windows.Forms.Control)DeleteButton).Click += new System.EventHandler(DeleteButton_Click);
		((Elegant.Ui.Control)ReportToolButton).Id = StringTable.Get(1330909944);
		((System.Windows.Forms.Control)ReportToolButton).Location = new System.Drawing.Point(16, 6);
		((System.Windows.Forms.Control)ReportToolButton).Name = StringTable.Get(1330912557);
		((Elegant.Ui.Control)ReportToolButton).ScreenTip.Caption = StringTable.Get(1330912572);
		((Elegant.Ui.Control)ReportToolButton).ScreenTip.Text = StringTable.Get(1330912583);
		((System.Windows.Forms.Control)ReportToolButton).Size = new System.Drawing.Size(35, 31);
		ListWithEvents<ControlImage> toolImages = ((Elegant.Ui.Control)ReportToolButton).SmallImages.Images;
		ControlImage[] toolImageArray = new ControlImage[1];
		toolImageArray[0] = new ControlImage(StringTable.Get(1331121943), (System.Drawing.Image)resources.GetObject(StringTable.Get(1330912659)));
		toolImages.AddRange(toolImageArray);
		((System.Windows.Forms.Control)ReportToolButton).TabIndex = 3;
		((System.Windows.Forms.Control)ReportToolButton).Tag = (object)StringTable.Get(1330909930);
		((Elegant.Ui.ButtonBase)ReportToolButton).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		((System.Windows.Forms.Control)ReportToolButton).Visible = false;
		ReportTree.Cursor = System.Windows.Forms.Cursors.Hand;
		ReportTree.FullRowSelect = true;
		ReportTree.HideSelection = false;
		ReportTree.HotTracking = true;
		ReportTree.Location = new System.Drawing.Point(7, 49);
		ReportTree.Name = StringTable.Get(1330912719);
		ReportTree.Size = new System.Drawing.Size(207, 527);
		ReportTree.TabIndex = 5;
		ReportTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(ReportTree_NodeMouseClick);
		TreePanel.Controls.Add((System.Windows.Forms.Control)ReportTree);
		TreePanel.Controls.Add((System.Windows.Forms.Control)ButtonPanel);
		TreePanel.Dock = System.Windows.Forms.DockStyle.Left;
		TreePanel.Location = new System.Drawing.Point(0, 0);
		TreePanel.Name = StringTable.Get(1331083455);
		TreePanel.Size = new System.Drawing.Size(220, 584);
		TreePanel.TabIndex = 6;
		DesignerPanel.Controls.Add((System.Windows.Forms.Control)ReportDesigner);
		DesignerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		DesignerPanel.Location = new System.Drawing.Point(220, 0);
		DesignerPanel.Name = StringTable.Get(1330912735);
		DesignerPanel.Size = new System.Drawing.Size(851, 584);
		DesignerPanel.TabIndex = 7;
		((FastReport.Design.Designer) this.ReportDesigner).AskSave = true;
		((System.Windows.Forms.Control)ReportDesigner).Controls.Add((System.Windows.Forms.Control)NewReportButton);
		((System.Windows.Forms.Control)ReportDesigner).Controls.Add((System.Windows.Forms.Control)ReportToolButton);
		((System.Windows.Forms.Control)ReportDesigner).Controls.Add((System.Windows.Forms.Control)DeleteButton);
		((System.Windows.Forms.Control)ReportDesigner).Dock = System.Windows.Forms.DockStyle.Fill;
		((FastReport.Design.Designer) this.ReportDesigner).LayoutState = resources.GetString(StringTable.Get(1331081881));
		((System.Windows.Forms.Control)ReportDesigner).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)ReportDesigner).Name = StringTable.Get(1331081889);
		ReportDesigner.ShowMainMenu = false;
		((System.Windows.Forms.Control)ReportDesigner).Size = new System.Drawing.Size(851, 584);
		((System.Windows.Forms.Control)ReportDesigner).TabIndex = 0;
		((FastReport.Design.Designer) this.ReportDesigner).UIStyle = UIStyle.VistaGlass;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(1071, 584);
		Controls.Add((System.Windows.Forms.Control)DesignerPanel);
		Controls.Add((System.Windows.Forms.Control)TreePanel);
		Font = new System.Drawing.Font(StringTable.Get(1331052196), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(1331120950));
		KeyPreview = true;
		Name = StringTable.Get(1331128839);
		ShowIcon = false;
		StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		Text = StringTable.Get(1330912722);
		Load += new System.EventHandler(ReportDesignerForm_Load);
		KeyDown += new System.Windows.Forms.KeyEventHandler(ReportDesignerForm_KeyDown);
		((System.Windows.Forms.Control)ButtonPanel).ResumeLayout(false);
		TreePanel.ResumeLayout(false);
		DesignerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) ReportDesigner).EndInit();
		((System.Windows.Forms.Control)ReportDesigner).ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Users whose IsAdmin is not 1 return early, so the designer's main menu stays hidden as set
	/// in InitializeComponent.
	/// </summary>
	private void ReportDesignerForm_Load(object sender, System.EventArgs e)
	{
		BackColor = garreLix.UserProfile.backcolor;
		LoadReportTree();
		if (garreLix.UserProfile.IsAdmin != 1)
		{
			return;
		}
		garreLix.Settings settings = new garreLix.Settings();
		settings.Open(1);
		// A showrepmenu of 1 shows the designer's main menu; any other value hides it.
		if (settings.showrepmenu == 1)
		{
			ReportDesigner.ShowMainMenu = true;
		}
		else
		{
			ReportDesigner.ShowMainMenu = false;
		}
	}

	/// <summary>
	/// A category query drives the outer loop, and one reused SQLQuery runs a report query per
	/// category; both advance with Next rather than Read. Each report becomes a child node whose
	/// Tag holds its ID, which the click, copy and delete handlers read back.
	/// </summary>
	private void LoadReportTree()
	{
		string categorySql = StringTable.Get(1330912762);
		garreLix.SQLQuery categories = new garreLix.SQLQuery(categorySql, false);
		ReportTree.Nodes.Add(StringTable.Get(1331122713));
		// Clearing drops every node from an earlier call, so calling this again after a create or
		// delete rebuilds the tree instead of appending.
		ReportTree.Nodes.Clear();
		garreLix.SQLQuery reportQuery = new garreLix.SQLQuery(false);
		for (int i = 0; i < categories.Count; i++)
		{
			string text = categories.GetString(StringTable.Get(1330915432));
			TreeNode treeNode = new TreeNode(text);
			// Single quotes are doubled to keep the name inside the SQL literal, so a category A'B
			// is sent as A''B.
			reportQuery.Execute(StringTable.Get(1330912312) + (text ?? string.Empty).Replace("'", "''") + StringTable.Get(1330912412), null);
			for (int j = 0; j < reportQuery.Count; j++)
			{
				string reportName = reportQuery.GetString(StringTable.Get(1331123380));
				TreeNode reportNode = treeNode.Nodes.Add(reportName);
				reportNode.Tag = reportQuery.GetInt32(StringTable.Get(1331123367));
				reportQuery.Next();
			}
			// A category with no reports is still added, as a childless node.
			ReportTree.Nodes.Add(treeNode);
			categories.Next();
			ReportTree.ExpandAll();
		}
	}

	/// <summary>
	/// Nodes with children are categories and are ignored. An empty category is also childless; its
	/// null Tag converts to ID 0.
	/// </summary>
	private void ReportTree_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		if (e.Node.GetNodeCount(includeSubTrees: true) > 0)
		{
			return;
		}
		Report report = new Report();
		currentReportId = Convert.ToInt32(e.Node.Tag);
		string reportpath = garreLix.UserProfile.reportpath;
		garreLix.SQLQuery reportQuery = new garreLix.SQLQuery(true);
		reportQuery.Execute(StringTable.Get(1330912448) + currentReportId, null);
		reportQuery.Read();
		string fileName = reportQuery.GetString(StringTable.Get(1330913028));
		int isSystem = reportQuery.GetInt32(StringTable.Get(1330913045));
		// isSystem 1 loads from the system folder and 0 from the user-report folder. Any other
		// value leaves the new Report empty, and that empty report still replaces the designer's.
		switch (isSystem)
		{
		case 1:
			report.Load(reportpath + StringTable.Get(1331052302) + fileName);
			break;
		case 0: {
			string text = string.Empty;
			text = garreLix.UserProfile.reportpath;
			text += StringTable.Get(1330913066);
			report.Load(text + fileName);
			break;
		}
		}
		ReportDesigner.Report = report;
		ReportDesigner.RefreshLayout();
	}

	/// <summary>
	/// Saving needs a selected report node, but it saves whatever report the designer currently
	/// holds; the file is not re-read from the node.
	/// </summary>
	private void SaveButton_Click(object sender, System.EventArgs e)
	{
		TreeNode selectedNode = ReportTree.SelectedNode;
		if (selectedNode == null)
		{
			garreLix.Msg.Warning(StringTable.Get(1330913078));
			return;
		}
		if (selectedNode.GetNodeCount(includeSubTrees: true) > 0)
		{
			return;
		}
		ReportDesigner.cmdSave.Invoke();
		garreLix.Msg.Info(StringTable.Get(1330913125));
	}

	private void CopyButton_Click(object sender, System.EventArgs e)
	{
		TreeNode selectedNode = ReportTree.SelectedNode;
		if (selectedNode == null)
		{
			garreLix.Msg.Warning(StringTable.Get(1330913155));
			return;
		}
		if (selectedNode.GetNodeCount(includeSubTrees: true) > 0)
		{
			return;
		}
		// Only after a Yes does the file lookup run. If the source file is missing, nothing
		// happens and the designer is left as it was.
		if (MessageBox.Show(StringTable.Get(1330913201), StringTable.Get(1331067078), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			Report report = new Report();
			garreLix.SQLQuery reportQuery = new garreLix.SQLQuery(true);
			string reportpath = garreLix.UserProfile.reportpath;
			// This query uses the report ID stored in the selected node's Tag.
			reportQuery.Execute(StringTable.Get(1330913254) + Convert.ToInt32(selectedNode.Tag), null);
			reportQuery.Read();
			string fileName = reportQuery.GetString(StringTable.Get(1330913028));
			if (System.IO.File.Exists(reportpath + StringTable.Get(1330912787) + fileName))
			{
				// The destination is the folder the click handler uses for isSystem 1, and
				// overwrite replaces any file already there with the same name.
				System.IO.File.Copy(reportpath + StringTable.Get(1330912787) + fileName, reportpath + StringTable.Get(1331052302) + fileName, overwrite: true);
				report.Load(reportpath + StringTable.Get(1331052302) + fileName);
				ReportDesigner.Report = report;
				ReportDesigner.RefreshLayout();
			}
		}
	}

	private void NewReportButton_Click(object sender, System.EventArgs e)
	{
		int num = 0;
		// User ID 1 skips the rights query and counts as allowed. Other users need a rights row
		// with a nonzero value; a missing row or a zero value shows the warning.
		if (garreLix.UserProfile.userid != 1)
		{
			string cSQLText = StringTable.Get(1330912803) + garreLix.UserProfile.userid;
			garreLix.SQLQuery rightsQuery = new garreLix.SQLQuery(cSQLText, true);
			if (rightsQuery.Read())
			{
				num = rightsQuery.GetInt32(StringTable.Get(1331067200));
			}
			else
			{
				garreLix.Msg.Warning(StringTable.Get(1330912909));
				return;
			}
		}
		else
		{
			num = 1;
		}
		bool flag = false;
		string text = string.Empty;
		// This is the same user-report folder the click handler uses for isSystem 0, which matches
		// the issystem value stored below.
		text = garreLix.UserProfile.reportpath + StringTable.Get(1330913066);
		if (num != 0)
		{
			ItemSelectionDialog dialog = new ItemSelectionDialog();
			ReportDesigner.CloseAll();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				Report report = new Report();
				string reportpath = garreLix.UserProfile.reportpath;
				// The file name is the code box text plus a fixed suffix. If the file exists,
				// answering No focuses the code box and creates nothing, and the dialog is then
				// closed.
				if (System.IO.File.Exists(text + dialog.CodeBox.Text + StringTable.Get(1331083018)))
				{
					if (MessageBox.Show(StringTable.Get(1330912950), StringTable.Get(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						flag = true;
					}
					else
					{
						dialog.CodeBox.Focus();
					}
				}
				else
				{
					flag = true;
				}
				if (flag)
				{
					// The new file starts as a copy of a template under the report path.
					System.IO.File.Copy(reportpath + StringTable.Get(1330913008), text + dialog.CodeBox.Text + StringTable.Get(1331083018), overwrite: true);
					report.Load(text + dialog.CodeBox.Text + StringTable.Get(1331083018));
					ReportDesigner.Report = report;
					ReportDesigner.RefreshLayout();
					Reports reports = new Reports();
					reports.New(string.Empty);
					reports.reportname = dialog.NameBox.Text;
					reports.filename = dialog.CodeBox.Text + StringTable.Get(1331083018);
					reports.modulename = dialog.CategoryBox.Text;
					reports.compid = garreLix.UserProfile.compid;
					reports.issystem = 0;
					reports.createdby = garreLix.UserProfile.userid;
					reports.parameter = dialog.SelectedValues;
					reports.datasourcename = dialog.TargetBox.Text;
					reports.datasourcetype = dialog.SourceBox.Text;
					reports.hastemp = 1;
					reports.Save(garreLix.UserProfile.userid);
					// The record is re-read by its report name to learn the ID assigned on save.
					reports.Open(StringTable.Get(1330911491) + (reports.reportname ?? string.Empty).Replace("'", "''") + StringTable.Get(1331049907));
					currentReportId = reports.ID;
					// User 1 gets no right row; other users get view access to the report they
					// just created.
					if (garreLix.UserProfile.userid != 1)
					{
						UserRight userRight = new UserRight();
						userRight.New(string.Empty);
						userRight.objectid = currentReportId;
						userRight.objectname = reports.reportname;
						userRight.objecttype = StringTable.Get(1331123051);
						userRight.compid = garreLix.UserProfile.compid;
						userRight.viewaccess = 1;
						userRight.Save(garreLix.UserProfile.userid);
					}
					LoadReportTree();
				}
				dialog.Close();
			}
		}
		else
		{
			garreLix.Msg.Warning(StringTable.Get(1330912909));
		}
	}

	/// <summary>
	/// Only report nodes can be deleted, checked here by direct child count. System reports
	/// (isSystem 1) are refused and the designer is closed.
	/// </summary>
	private void DeleteButton_Click(object sender, System.EventArgs e)
	{
		if (ReportTree.SelectedNode == null)
		{
			return;
		}
		if (ReportTree.SelectedNode.Nodes.Count > 0)
		{
			return;
		}
		garreLix.SQLQuery reportQuery = new garreLix.SQLQuery(true);
		int num = Convert.ToInt32(ReportTree.SelectedNode.Tag);
		reportQuery.Execute(StringTable.Get(1330912448) + num, null);
		reportQuery.Read();
		int isSystem = reportQuery.GetInt32(StringTable.Get(1330913045));
		switch (isSystem)
		{
		case 1:
			garreLix.Msg.Warning(StringTable.Get(1330911532));
			ReportDesigner.CloseAll();
			break;
		case 0:
			if (MessageBox.Show(StringTable.Get(1330911560), StringTable.Get(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				string cPATHORLINK = reportQuery.GetString(StringTable.Get(1330913028));
				string text = string.Empty;
				text = garreLix.UserProfile.reportpath + StringTable.Get(1330913066);
				// The file is deleted before the database record. The node is then removed and the
				// tree is rebuilt from the database.
				System.IO.File.Delete(text + cPATHORLINK);
				Reports reports = new Reports();
				reports.Delete(num, garreLix.UserProfile.userid);
				ReportTree.SelectedNode.Remove();
				ReportDesigner.CloseAll();
				LoadReportTree();
			}
			break;
		}
	}

	/// <summary>
	/// KeyPreview, set in InitializeComponent, lets the form see Escape before the focused child
	/// control does.
	/// </summary>
	private void ReportDesignerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Escape)
		{
			Close();
		}
	}
}
