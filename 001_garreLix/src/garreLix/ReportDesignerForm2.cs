/*
 * Hosts a report template editor in which each listed document gets its own report file and a grid
 * of codes stored in the database. Loading the form fills the document list and selects its first
 * entry. That selection loads the document's codes and copies the base template into a
 * per-document, per-company file when none exists, then opens that file in the designer. The
 * shared reportFileName ties saving, resetting and previewing to that same file. Save writes the
 * grid to the database before the designer's save command, and the preview reloads the file from
 * disk with a one-row sample table.
 */
using FastReport;
using FastReport.Data;
using FastReport.Design.StandardDesigner;
using FastReport.Preview;
using FastReport.Utils;
using FlexCell;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garreLix
{
	/// <summary>
	/// Sealed dialog form whose handlers depend on documentListView's selection, so most of them
	/// return early while the list is empty or nothing is selected.
	/// </summary>
	public sealed class ReportDesignerForm2 : Form
	{
		/// <summary>
		/// Set by both watermark handlers before they call OnSaveClick, so their save runs without
		/// the closing info message; no shown code sets it back to false.
		/// </summary>
		private bool watermarkChanged;

		/// <summary>
		/// File name without a directory, built in OnDocumentSelected and joined to the report path
		/// by Save, Reset and ShowPreview; it stays empty until a document has been selected.
		/// </summary>
		private string reportFileName = string.Empty;

		/// <summary>
		/// Read once when the form is built and used only by OnResetClick; the other handlers read
		/// UserProfile.reportpath each time they run.
		/// </summary>
		private string reportPath = garreLix.UserProfile.reportpath;

		private IContainer components;

		private Elegant.Ui.Label documentLabel;

		private RSListView documentListView;

		private RSFlexGrid codeGrid;

		private ColumnHeader nameColumnHeader;

		private ColumnHeader idColumnHeader;

		private Elegant.Ui.Button saveButton;

		private Elegant.Ui.Button resetButton;

		private Elegant.Ui.Button dummyButton;

		private Elegant.Ui.Button addFieldButton;

		private teldeVex.VALRARIXComboBox fieldComboBox;

		private Elegant.Ui.Label codeLabel;

		private Elegant.Ui.TabControl tabControl;

		private Elegant.Ui.TabPage designTabPage;

		private Elegant.Ui.TabPage previewTabPage;

		private PreviewControl previewControl;

		private Elegant.Ui.Button loadWatermarkButton;

		private OpenFileDialog openFileDialog;

		private Elegant.Ui.Button removeWatermarkButton;

		private DesignerControl designerControl;

		public ReportDesignerForm2()
		{
			this.InitializeComponent();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// The grid must have its columns before LoadDocuments selects the first item, because
			// that selection fires OnDocumentSelected, which fills the grid by column key.
			this.BackColor = garreLix.UserProfile.backcolor;
			this.InitGrid();
			this.LoadDocuments();
			this.tabControl.SelectedTabPage = this.designTabPage;
			this.codeGrid.Cell(1, 1).SetFocus();
		}

		/// <summary>
		/// Defines seven columns through two AddColumn overloads: three string or integer columns
		/// and one boolean column by their keys, then three integer text-box columns whose caption
		/// equals their key. Later code finds these columns by key, not by position.
		/// </summary>
		private void InitGrid()
		{
			this.codeGrid.AddColumn(StringTable.elf(1331082692), StringTable.elf(1331047491), RSGColType.String, 150, 15, true, false);
			this.codeGrid.AddColumn(StringTable.elf(1331082706), StringTable.elf(1331047532), RSGColType.String, 150, 15, true, false);
			this.codeGrid.AddColumn(StringTable.elf(1331082745), StringTable.elf(1331047550), RSGColType.Integer, 100, 15, false, false);
			this.codeGrid.AddColumn(StringTable.elf(1331082244), StringTable.elf(1331082267), RSGColType.Boolean, 50, 15, false, false);
			this.codeGrid.AddColumn(StringTable.elf(1331043289), StringTable.elf(1331043289), RSGColType.Integer, 15, false, CellTypeEnum.TextBoxRegEx, MaskEnum.InputAll, 2, AlignmentEnum.GeneralAlign, string.Empty, false);
			this.codeGrid.AddColumn(StringTable.elf(1331082286), StringTable.elf(1331082286), RSGColType.Integer, 15, false, CellTypeEnum.TextBoxRegEx, MaskEnum.InputAll, 2, AlignmentEnum.GeneralAlign, string.Empty, false);
			this.codeGrid.AddColumn(StringTable.elf(1331047436), StringTable.elf(1331047436), RSGColType.Integer, 15, false, CellTypeEnum.TextBoxRegEx, MaskEnum.InputAll, 2, AlignmentEnum.GeneralAlign, string.Empty, false);
			this.codeGrid.InitGrid(new CheckInfo(), string.Empty);
			this.codeGrid.Cell(0, StringTable.elf(1331047491)).WrapText = true;
			this.codeGrid.Cell(0, StringTable.elf(1331047532)).WrapText = true;
			this.codeGrid.Cell(0, StringTable.elf(1331047550)).WrapText = true;
		}

		/// <summary>
		/// Runs one query for the document and company, then refills the grid with one row per
		/// record starting at row 1, below fixed row 0. Each row's first-column value is looked up
		/// with a second query, and a match locks the first three cells so they can't be edited.
		/// </summary>
		private void LoadCodes(int documentId)
		{
			SQLQuery sQLQuery = new SQLQuery(string.Concat(new object[]
			{
			    StringTable.elf(1331082301),
			    documentId,
			    StringTable.elf(1331051814),
			    UserProfile.compid,
			    StringTable.elf(1331082320)
			}), false);
			SQLQuery sQLQuery2 = new SQLQuery(false);
			if (sQLQuery.Count > 0)
			{
				this.codeGrid.New();
				// The rows are the header, one row per record and one extra row. For 3 records
				// this gives 5 rows, with data in rows 1 to 3.
				this.codeGrid.Rows = sQLQuery.Count + 2;
				for (int i = 0; i < sQLQuery.Count; i++)
				{
					this.codeGrid.Cell(i + 1, StringTable.elf(1331047491)).Text = sQLQuery.GetString(StringTable.elf(1331047491));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331047532)).Text = sQLQuery.GetString(StringTable.elf(1331047532));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331047550)).Text = sQLQuery.GetString(StringTable.elf(1331047550));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331082267)).Text = sQLQuery.GetString(StringTable.elf(1331082267));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331043289)).Text = sQLQuery.GetString(StringTable.elf(1331043289));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331082286)).Text = sQLQuery.GetString(StringTable.elf(1331082286));
					this.codeGrid.Cell(i + 1, StringTable.elf(1331047436)).Text = sQLQuery.GetString(StringTable.elf(1331047436));
					// Doubling single quotes keeps a value such as O'Neil from breaking the string
					// literal in the concatenated SQL. sQLQuery2 is reused for every row, and each
					// Execute replaces its previous result.
					sQLQuery2.Execute(StringTable.elf(1331082359) + (sQLQuery.GetString(StringTable.elf(1331047491)) ?? string.Empty).Replace("'", "''") + StringTable.elf(1331082408), null);
					if (sQLQuery2.Count > 0)
					{
						this.codeGrid.Cell(i + 1, StringTable.elf(1331047491)).Locked = true;
						this.codeGrid.Cell(i + 1, StringTable.elf(1331047532)).Locked = true;
						this.codeGrid.Cell(i + 1, StringTable.elf(1331047550)).Locked = true;
						sQLQuery2.Next();
					}
					sQLQuery.Next();
				}
			}
			else
			{
				this.codeGrid.New();
			}
		}

		/// <summary>
		/// Each list item shows the document's name and carries its id as a subitem. The handlers
		/// read that id back from SubItems[1], which sits in a column of zero width.
		/// </summary>
		private void LoadDocuments()
		{
			SQLQuery sQLQuery = new SQLQuery(string.Concat(new object[]
			{
			    StringTable.elf(1331082419),
			    UserProfile.compid,
			    StringTable.elf(1331065799)
			}), false);
			if (sQLQuery.Count > 0)
			{
				for (int i = 0; i < sQLQuery.Count; i++)
				{
					ListViewItem value = new ListViewItem
					{
						Text = sQLQuery.GetString(StringTable.elf(1331049168))
					};
					value.SubItems.Add(sQLQuery.GetString(StringTable.elf(1331049737)));
					this.documentListView.Items.Add(value);
					sQLQuery.Next();
				}
				// Selecting the first item raises SelectedIndexChanged, so the first document's
				// codes and report load without a separate call.
				this.documentListView.Items[0].Selected = true;
			}
		}

		/// <summary>
		/// SelectedIndexChanged also fires when the selection is cleared, so the branch with no
		/// selection empties the grid and closes the designer instead of loading anything.
		/// </summary>
		private void OnDocumentSelected(object sender, EventArgs e)
		{
			if (this.documentListView.Items.Count == 0)
			{
				return;
			}
			if (this.documentListView.SelectedItems.Count == 0)
			{
				this.codeGrid.New();
				this.designerControl.CloseAll();
				this.designerControl.RefreshLayout();
				this.tabControl.SelectedTabPage = this.designTabPage;
			}
			else
			{
				// Convert.ToInt32 throws if the hidden id text isn't numeric.
				int documentId = Convert.ToInt32(this.documentListView.SelectedItems[0].SubItems[1].Text);
				this.LoadCodes(documentId);
				string value = UserProfile.reportpath;
				Report report = new Report();
				string text = StringTable.elf(1331082467) + documentId + StringTable.elf(1331082482) + UserProfile.compid + StringTable.elf(1331083018);
				// Seeds a missing per-document file from the shared template. An existing file is
				// left alone, so earlier edits survive.
				if (!File.Exists(value + StringTable.elf(1331052302) + text))
				{
					File.Copy(value + StringTable.elf(1331083039), value + StringTable.elf(1331052302) + text);
				}
				this.reportFileName = text;
				// The designer receives a fresh Report on every selection, loaded from the
				// per-document file.
				report.Load(value + StringTable.elf(1331052302) + this.reportFileName);
				this.designerControl.Report = report;
				this.designerControl.RefreshLayout();
				this.tabControl.SelectedTabPage = this.designTabPage;
			}
		}

		/// <summary>
		/// Adds a TextObject for the chosen field, with the field name between a fixed prefix and
		/// suffix, to the designer's in-memory report. Nothing is written to disk until Save.
		/// </summary>
		private void OnAddFieldClick(object sender, EventArgs e)
		{
			if (this.documentListView.Items.Count == 0)
			{
				return;
			}
			if (this.documentListView.SelectedItems.Count == 0)
			{
				Msg.Warning(StringTable.elf(1331060381));
				return;
			}
			if (this.fieldComboBox.Text == string.Empty)
			{
				Msg.Warning(StringTable.elf(1331083046));
				return;
			}
			try
			{
				// If the page or a band can't be found, the cast returns null and the later
				// Objects.Add throws. The catch below then shows a warning and writes the message
				// to the log.
				ReportPage reportPage = this.designerControl.Report.FindObject(StringTable.elf(1331083107)) as ReportPage;
				PageHeaderBand pageHeaderBand = reportPage.FindObject(StringTable.elf(1331083127)) as PageHeaderBand;
				DataBand dataBand = reportPage.FindObject(StringTable.elf(1331083137)) as DataBand;
				TextObject obj = new TextObject
				{
					Text = StringTable.elf(1331083157) + this.fieldComboBox.Text + StringTable.elf(1331044766)
				};
				// Each of the eight combo-box items has its own fixed position and size. Text
				// matching none of them leaves the object at its defaults.
				if (this.fieldComboBox.Text == StringTable.elf(1331083181))
				{
					obj.Left = 90f;
					obj.Top = 9f;
					obj.Width = 175f;
					obj.Height = 19f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331065444))
				{
					obj.Left = 90f;
					obj.Top = 31f;
					obj.Width = 175f;
					obj.Height = 19f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083197))
				{
					obj.Left = 475f;
					obj.Top = 9f;
					obj.Width = 120f;
					obj.Height = 15f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083213))
				{
					obj.Left = 475f;
					obj.Top = 27f;
					obj.Width = 120f;
					obj.Height = 15f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083228))
				{
					obj.Left = 76f;
					obj.Top = 3f;
					obj.Width = 300f;
					obj.Height = 19f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331058734))
				{
					obj.Left = 475f;
					obj.Top = 3f;
					obj.Width = 150f;
					obj.Height = 15f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083247))
				{
					obj.Left = 7f;
					obj.Top = 32f;
					obj.Width = 300f;
					obj.Height = 19f;
					obj.ZOrder = 1;
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083253))
				{
					obj.Left = 76f;
					obj.Top = 55f;
					obj.Width = 300f;
					obj.Height = 19f;
					obj.ZOrder = 1;
				}
				// Four items go into the page header band and the other four into the data band.
				// Text that matches neither set creates an object that is never added to a band.
				if (this.fieldComboBox.Text == StringTable.elf(1331083181) || this.fieldComboBox.Text == StringTable.elf(1331065444) || this.fieldComboBox.Text == StringTable.elf(1331083213) || this.fieldComboBox.Text == StringTable.elf(1331083197))
				{
					pageHeaderBand.Objects.Add(obj);
				}
				else if (this.fieldComboBox.Text == StringTable.elf(1331083228) || this.fieldComboBox.Text == StringTable.elf(1331058734) || this.fieldComboBox.Text == StringTable.elf(1331083247) || this.fieldComboBox.Text == StringTable.elf(1331083253))
				{
					dataBand.Objects.Add(obj);
				}
				obj.Font = new Font(new FontFamily(StringTable.elf(1331052196)), 8.25f);
				// Marks the designer as modified so that its own save logic treats the report as
				// changed.
				this.designerControl.SetModified();
				this.designerControl.Refresh();
			}
			catch (Exception value)
			{
				Msg.Warning(StringTable.elf(1331082757));
				Msg.WriteLog(StringTable.elf(1331082789) + value.Message.ToString());
			}
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			if (this.documentListView.Items.Count == 0)
			{
				return;
			}
			if (this.documentListView.SelectedItems.Count == 0)
			{
				Msg.Warning(StringTable.elf(1331060381));
				return;
			}
			int num = 0;
			// Counts rows whose check-column cell holds a positive integer value. More than one
			// such row blocks the save.
			for (int i = 0; i < this.codeGrid.Rows; i++)
			{
				if (this.codeGrid.Cell(i, StringTable.elf(1331082267)).IntegerValue > 0)
				{
					num++;
				}
			}
			if (num > 1)
			{
				Msg.Warning(StringTable.elf(1331082804));
				return;
			}
			string text = string.Empty;
			string text2 = string.Empty;
			// Starts at row 1 to skip the header. The first two columns may each be empty, but if
			// both have text they must be the same length: "AB" and "XYZ" fail, and both cells
			// turn pink.
			for (int j = 1; j < this.codeGrid.Rows; j++)
			{
				text = this.codeGrid.Cell(j, StringTable.elf(1331047491)).Text;
				text2 = this.codeGrid.Cell(j, StringTable.elf(1331047532)).Text;
				if (text != string.Empty && text2 != string.Empty && text.Length != text2.Length)
				{
					this.codeGrid.Cell(j, StringTable.elf(1331047491)).BackColor = Color.Pink;
					this.codeGrid.Cell(j, StringTable.elf(1331047532)).BackColor = Color.Pink;
					Msg.Warning(StringTable.elf(1331082885));
					return;
				}
			}
			int num2 = Convert.ToInt32(this.documentListView.SelectedItems[0].SubItems[1].Text);
			// Writes the company id and the selected document id into their columns on every row,
			// so each saved row belongs to this document and company.
			this.codeGrid.Fill(StringTable.elf(1331043289), UserProfile.compid, 0);
			this.codeGrid.Fill(StringTable.elf(1331082286), num2, 0);
			string reportpath = UserProfile.reportpath;
			// The designer's save command runs only when the grid update succeeds and the
			// per-document file already exists; otherwise the report changes are not saved.
			if (this.codeGrid.Update(0) && File.Exists(reportpath + StringTable.elf(1331052302) + this.reportFileName))
			{
				this.designerControl.cmdSave.Invoke();
			}
			if (!this.watermarkChanged)
			{
				Msg.Info(StringTable.elf(1331082972));
			}
		}

		/// <summary>
		/// After confirmation, overwrites the selected document's file with the template, but only
		/// if that file already exists. It then reloads the file into the designer, which drops any
		/// unsaved edits.
		/// </summary>
		private void OnResetClick(object sender, EventArgs e)
		{
			if (this.documentListView.Items.Count == 0)
			{
				return;
			}
			if (this.documentListView.SelectedItems.Count == 0)
			{
				return;
			}
			if (MessageBox.Show(StringTable.elf(1331083006), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Convert.ToInt32(this.documentListView.SelectedItems[0].SubItems[1].Text);
				if (File.Exists(this.reportPath + StringTable.elf(1331052302) + this.reportFileName))
				{
					File.Copy(this.reportPath + StringTable.elf(1331083039), this.reportPath + StringTable.elf(1331052302) + this.reportFileName, true);
				}
				Report report = new Report();
				report.Load(this.reportPath + StringTable.elf(1331052302) + this.reportFileName);
				this.designerControl.Report = report;
				this.designerControl.RefreshLayout();
			}
		}

		/// <summary>
		/// ShowPreview runs for every tab change but acts only when the preview tab becomes active.
		/// </summary>
		private void OnTabPageChanged(object sender, Elegant.Ui.TabPageChangedEventArgs e)
		{
			this.ShowPreview();
		}

		private void ShowPreview()
		{
			if (this.tabControl.SelectedTabPage == this.previewTabPage)
			{
				if (this.documentListView.Items.Count == 0)
				{
					return;
				}
				if (this.documentListView.SelectedItems.Count == 0)
				{
					Msg.Warning(StringTable.elf(1331060381));
					this.tabControl.SelectedTabPage = this.designTabPage;
					return;
				}
				// Builds a table with one column per combo-box item plus one extra column, and
				// adds a single row that the loop fills with sample values.
				DataTable dataTable = new DataTable();
				for (int i = 0; i < this.fieldComboBox.Items.Count; i++)
				{
					dataTable.Columns.Add(this.fieldComboBox.Items[i].ToString());
				}
				dataTable.Columns.Add(StringTable.elf(1331047916));
				if (dataTable.Rows.Count == 0)
				{
					DataRow value = dataTable.NewRow();
					dataTable.Rows.Add(value);
				}
				foreach (DataColumn dataColumn in dataTable.Columns)
				{
					DataRow dataRow = null;
					// num is the selected document's id. It is used for the query on one column
					// and for matching grid rows on another.
					int num = Convert.ToInt32(this.documentListView.SelectedItems[0].SubItems[1].Text);
					dataRow = dataTable.Rows[0];
					if (dataRow[dataColumn].ToString() == string.Empty)
					{
						if (dataColumn.ToString() == StringTable.elf(1331083228))
						{
							dataRow[dataColumn] = StringTable.elf(1331081508);
						}
						else if (dataColumn.ToString() == StringTable.elf(1331058734))
						{
							dataRow[dataColumn] = StringTable.elf(1331081527);
						}
						else if (dataColumn.ToString() == StringTable.elf(1331083247))
						{
							dataRow[dataColumn] = StringTable.elf(1331081544);
						}
						else if (dataColumn.ToString() == StringTable.elf(1331083181))
						{
							dataRow[dataColumn] = this.documentListView.SelectedItems[0].SubItems[0].Text;
						}
						else if (dataColumn.ToString() == StringTable.elf(1331065444))
						{
							SQLQuery sQLQuery = new SQLQuery(StringTable.elf(1331065750) + UserProfile.compid + StringTable.elf(1331081569) + num, false);
							if (sQLQuery.Count > 0)
							{
								dataRow[dataColumn] = sQLQuery.GetString(StringTable.elf(1331065826));
							}
						}
						else if (dataColumn.ToString() == StringTable.elf(1331083197))
						{
							// Scans every grid row for this document whose check-column text
							// equals the fixed marker. If several rows match, the last one's
							// first-column text is used.
							for (int j = 1; j < this.codeGrid.Rows; j++)
							{
								if (this.codeGrid.Cell(j, StringTable.elf(1331082286)).IntegerValue == num && this.codeGrid.Cell(j, StringTable.elf(1331082267)).Text == StringTable.elf(1331047561))
								{
									dataRow[dataColumn] = this.codeGrid.Cell(j, StringTable.elf(1331047491)).Text;
								}
							}
						}
						else if (dataColumn.ToString() == StringTable.elf(1331083213))
						{
							dataRow[dataColumn] = DateTime.Today.ToShortDateString();
						}
						else if (dataColumn.ToString() == StringTable.elf(1331083253))
						{
							dataRow[dataColumn] = StringTable.elf(1331081587);
						}
						else
						{
							dataRow[dataColumn] = StringTable.elf(1331047561);
						}
					}
				}
				Report report = new Report();
				// Loads the saved file from disk, not the designer's in-memory report, so the
				// preview shows only what was last saved.
				string value2 = UserProfile.reportpath + StringTable.elf(1331052302) + this.reportFileName;
				report.Load(value2);
				report.RegisterData(dataTable, StringTable.elf(1331040579));
				// Text objects whose text equals one of eight fixed keys are replaced with the
				// matching value from the sample row. Objects with any other text keep it and rely
				// on the registered data.
				foreach (Base @base in report.AllObjects)
				{
					if (@base is TextObject)
					{
						TextObject textObject = @base as TextObject;
						string key = textObject.Text;
						if (key == StringTable.elf(1331081630))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083228)].ToString();
						}
						else if (key == StringTable.elf(1331081643))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331065444)].ToString();
						}
						else if (key == StringTable.elf(1331081654))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083181)].ToString();
						}
						else if (key == StringTable.elf(1331081664))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083253)].ToString();
						}
						else if (key == StringTable.elf(1331081682))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083197)].ToString();
						}
						else if (key == StringTable.elf(1331081724))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083213)].ToString();
						}
						else if (key == StringTable.elf(1331081225))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331083247)].ToString();
						}
						else if (key == StringTable.elf(1331081233))
						{
							textObject.Text = dataTable.Rows[0][StringTable.elf(1331058734)].ToString();
						}
					}
				}
				// Setting Preview before Show sends the prepared report to the embedded preview
				// control on the preview tab.
				report.Preview = this.previewControl;
				report.Refresh();
				report.Show();
				this.previewControl.Show();
			}
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			// Tab leaves the grid and moves focus to the field combo box; suppressing the key
			// stops the grid from handling it too.
			if (e.KeyCode == Keys.Tab)
			{
				this.fieldComboBox.Focus();
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// When a cell is left, the third column of that row gets the character count of the row's
		/// first column, so "ABCD" stores "4".
		/// </summary>
		private void OnGridLeaveCell(object sender, FlexCell.Grid.LeaveCellEventArgs e)
		{
			string text = this.codeGrid.Cell(this.codeGrid.ActiveCell.Row, StringTable.elf(1331047491)).Text;
			this.codeGrid.Cell(this.codeGrid.ActiveCell.Row, StringTable.elf(1331047550)).Text = text.Length.ToString();
		}

		/// <summary>
		/// After a picture file is chosen, turns on the page watermark with that image, saves
		/// through OnSaveClick, and refreshes the preview if the preview tab is open.
		/// </summary>
		private void OnLoadWatermarkClick(object sender, EventArgs e)
		{
			this.openFileDialog.FileName = string.Empty;
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ReportPage reportPage = this.designerControl.Report.FindObject(StringTable.elf(1331083107)) as ReportPage;
				reportPage.Watermark.Enabled = true;
				reportPage.Watermark.Image = Image.FromFile(this.openFileDialog.FileName);
				this.watermarkChanged = true;
				this.OnSaveClick(sender, e);
				this.ShowPreview();
			}
		}

		/// <summary>
		/// After confirmation, turns off and disposes the page watermark, then saves and refreshes
		/// the preview in the same way as loading one.
		/// </summary>
		private void OnRemoveWatermarkClick(object sender, EventArgs e)
		{
			if (MessageBox.Show(StringTable.elf(1331081254), StringTable.elf(1331052379), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ReportPage reportPage = this.designerControl.Report.FindObject(StringTable.elf(1331083107)) as ReportPage;
				reportPage.Watermark.Enabled = false;
				reportPage.Watermark.Dispose();
				this.watermarkChanged = true;
				this.OnSaveClick(sender, e);
				this.ShowPreview();
			}
		}

		/// <summary>
		/// Releases the components container, when one exists, before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls and wires their events. The document list's
		/// SelectedIndexChanged leads to OnDocumentSelected, the grid's LeaveCell and KeyDown to
		/// their handlers, and the tab control's page change to OnTabPageChanged. The id column is
		/// given zero width, and dummyButton is sized 0 by 0.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportDesignerForm2));
			this.documentLabel = new Elegant.Ui.Label();
			this.documentListView = new RSListView();
			this.nameColumnHeader = new ColumnHeader();
			this.idColumnHeader = new ColumnHeader();
			this.codeGrid = new RSFlexGrid();
			this.saveButton = new Elegant.Ui.Button();
			this.resetButton = new Elegant.Ui.Button();
			this.dummyButton = new Elegant.Ui.Button();
			this.addFieldButton = new Elegant.Ui.Button();
			this.fieldComboBox = new teldeVex.VALRARIXComboBox();
			this.codeLabel = new Elegant.Ui.Label();
			this.tabControl = new Elegant.Ui.TabControl();
			this.designTabPage = new Elegant.Ui.TabPage();
			this.previewTabPage = new Elegant.Ui.TabPage();
			this.previewControl = new PreviewControl();
			this.loadWatermarkButton = new Elegant.Ui.Button();
			this.openFileDialog = new OpenFileDialog();
			this.removeWatermarkButton = new Elegant.Ui.Button();
			this.designerControl = new DesignerControl();
			this.designTabPage.SuspendLayout();
			this.previewTabPage.SuspendLayout();
			this.designerControl.BeginInit();
			base.SuspendLayout();
			this.documentLabel.Location = new Point(10, 8);
			this.documentLabel.Name = StringTable.elf(1331051140);
			this.documentLabel.Size = new Size(44, 14);
			this.documentLabel.TabIndex = 0;
			this.documentLabel.Text = StringTable.elf(1331081297);
			this.documentLabel.UseVisualThemeForForeground = false;
			this.documentListView.Columns.AddRange(new ColumnHeader[]
			{
				this.nameColumnHeader,
				this.idColumnHeader
			});
			this.documentListView.FullRowSelect = true;
			this.documentListView.GridLines = true;
			this.documentListView.HideSelection = false;
			this.documentListView.Location = new Point(10, 26);
			this.documentListView.Name = StringTable.elf(1331081313);
			this.documentListView.Size = new Size(202, 177);
			this.documentListView.TabIndex = 1;
			this.documentListView.UseCompatibleStateImageBehavior = false;
			this.documentListView.View = View.Details;
			this.documentListView.SelectedIndexChanged += new EventHandler(this.OnDocumentSelected);
			this.nameColumnHeader.Text = StringTable.elf(1331083181);
			this.nameColumnHeader.Width = 193;
			this.idColumnHeader.Text = StringTable.elf(1331049737);
			this.idColumnHeader.Width = 0;
			this.codeGrid.AutoAddCheckCols = StringTable.elf(1331047561);
			this.codeGrid.AutoAddRow = true;
			this.codeGrid.BackColorBkg = Color.WhiteSmoke;
			this.codeGrid.BackColorFixed = Color.GhostWhite;
			this.codeGrid.BackColorFixedSel = Color.GhostWhite;
			this.codeGrid.BackColorSel = SystemColors.Highlight;
			this.codeGrid.Cols = 3;
			this.codeGrid.EditDataSource = string.Empty;
			this.codeGrid.FixedCols = 1;
			this.codeGrid.FixedRows = 1;
			this.codeGrid.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.codeGrid.ForeignKey = string.Empty;
			this.codeGrid.KeyIndex = 0;
			this.codeGrid.Location = new Point(225, 26);
			this.codeGrid.MultiSelect = false;
			this.codeGrid.Name = StringTable.elf(1331038932);
			this.codeGrid.Rows = 3;
			this.codeGrid.Size = new Size(669, 146);
			this.codeGrid.TabIndex = 2;
			this.codeGrid.LeaveCell += new FlexCell.Grid.LeaveCellEventHandler(this.OnGridLeaveCell);
			this.codeGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.OnGridKeyDown);
			this.saveButton.Id = StringTable.elf(1331081329);
			this.saveButton.Location = new Point(513, 179);
			this.saveButton.Name = StringTable.elf(1331051355);
			this.saveButton.Size = new Size(53, 27);
			this.saveButton.TabIndex = 6;
			this.saveButton.Text = StringTable.elf(1331081386);
			this.saveButton.Click += new EventHandler(this.OnSaveClick);
			this.resetButton.Id = StringTable.elf(1331081406);
			this.resetButton.Location = new Point(453, 179);
			this.resetButton.Name = StringTable.elf(1331051090);
			this.resetButton.Size = new Size(53, 27);
			this.resetButton.TabIndex = 5;
			this.resetButton.Text = StringTable.elf(1331051121);
			this.resetButton.Click += new EventHandler(this.OnResetClick);
			this.dummyButton.Id = StringTable.elf(1331081427);
			this.dummyButton.Location = new Point(395, 247);
			this.dummyButton.Name = StringTable.elf(1331081988);
			this.dummyButton.Size = new Size(0, 0);
			this.dummyButton.TabIndex = 3;
			this.dummyButton.Text = StringTable.elf(1331051203);
			this.addFieldButton.Id = StringTable.elf(1331082010);
			this.addFieldButton.Location = new Point(393, 179);
			this.addFieldButton.Name = StringTable.elf(1331082063);
			this.addFieldButton.Size = new Size(53, 27);
			this.addFieldButton.TabIndex = 4;
			this.addFieldButton.Text = StringTable.elf(1331082079);
			this.addFieldButton.Click += new EventHandler(this.OnAddFieldClick);
			this.fieldComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.fieldComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.fieldComboBox.BackColor = Color.White;
			this.fieldComboBox.DataType = teldeVex.FieldDataType.String;
			this.fieldComboBox.FormattingEnabled = true;
			this.fieldComboBox.Items.AddRange(new object[]
			{
				StringTable.elf(1331083228),
				StringTable.elf(1331083247),
				StringTable.elf(1331058734),
				StringTable.elf(1331083181),
				StringTable.elf(1331065444),
				StringTable.elf(1331083197),
				StringTable.elf(1331083213),
				StringTable.elf(1331083253)
			});
			this.fieldComboBox.Label = null;
			this.fieldComboBox.Location = new Point(226, 181);
			this.fieldComboBox.Mandatory = false;
			this.fieldComboBox.Name = StringTable.elf(1331082093);
			this.fieldComboBox.ReadOnly = true;
			this.fieldComboBox.SelectedBackColor = Color.LightYellow;
			this.fieldComboBox.Size = new Size(157, 22);
			this.fieldComboBox.TabIndex = 3;
			this.codeLabel.Location = new Point(225, 8);
			this.codeLabel.Name = StringTable.elf(1331046184);
			this.codeLabel.Size = new Size(71, 14);
			this.codeLabel.TabIndex = 0;
			this.codeLabel.Text = StringTable.elf(1331082110);
			this.codeLabel.UseVisualThemeForForeground = false;
			this.tabControl.Location = new Point(8, 210);
			this.tabControl.Name = StringTable.elf(1331082122);
			this.tabControl.SelectedTabPage = this.designTabPage;
			this.tabControl.Size = new Size(898, 368);
			this.tabControl.TabIndex = 9;
			Elegant.Ui.ListWithEvents<Elegant.Ui.TabPage> tabPages = this.tabControl.TabPages;
			Elegant.Ui.TabPage[] items = new Elegant.Ui.TabPage[]
			{
				this.designTabPage,
				this.previewTabPage
			};
			tabPages.AddRange(items);
			this.tabControl.Text = StringTable.elf(1331038982);
			this.tabControl.SelectedTabPageChanged += new Elegant.Ui.TabPageChangedEventHandler(this.OnTabPageChanged);
			this.designTabPage.ActiveControl = null;
			this.designTabPage.Controls.Add(this.designerControl);
			this.designTabPage.KeyTip = null;
			this.designTabPage.Name = StringTable.elf(1331082129);
			this.designTabPage.Size = new Size(896, 346);
			this.designTabPage.TabIndex = 7;
			this.designTabPage.Text = StringTable.elf(1331082150);
			this.previewTabPage.ActiveControl = null;
			this.previewTabPage.Controls.Add(this.previewControl);
			this.previewTabPage.KeyTip = null;
			this.previewTabPage.Name = StringTable.elf(1331082165);
			this.previewTabPage.Size = new Size(896, 346);
			this.previewTabPage.TabIndex = 8;
			this.previewTabPage.Text = StringTable.elf(1331082181);
			this.previewControl.BackColor = SystemColors.AppWorkspace;
			this.previewControl.Buttons = (PreviewButtons.Print | PreviewButtons.Open | PreviewButtons.Save | PreviewButtons.Email | PreviewButtons.Zoom | PreviewButtons.PageSetup | PreviewButtons.Watermark | PreviewButtons.Navigator);
			this.previewControl.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.previewControl.Location = new Point(5, 5);
			this.previewControl.Name = StringTable.elf(1331082203);
			this.previewControl.Size = new Size(886, 334);
			this.previewControl.TabIndex = 0;
			this.previewControl.UIStyle = UIStyle.Office2007Black;
			this.loadWatermarkButton.DialogResult = DialogResult.Cancel;
			this.loadWatermarkButton.Id = StringTable.elf(1331082217);
			this.loadWatermarkButton.Location = new Point(573, 179);
			this.loadWatermarkButton.Name = StringTable.elf(1331081730);
			this.loadWatermarkButton.Size = new Size(99, 27);
			this.loadWatermarkButton.TabIndex = 7;
			this.loadWatermarkButton.Text = StringTable.elf(1331081775);
			this.loadWatermarkButton.Click += new EventHandler(this.OnLoadWatermarkClick);
			this.openFileDialog.FileName = StringTable.elf(1331051492);
			this.removeWatermarkButton.DialogResult = DialogResult.Cancel;
			this.removeWatermarkButton.Id = StringTable.elf(1331081781);
			this.removeWatermarkButton.Location = new Point(679, 179);
			this.removeWatermarkButton.Name = StringTable.elf(1331081838);
			this.removeWatermarkButton.Size = new Size(108, 27);
			this.removeWatermarkButton.TabIndex = 8;
			this.removeWatermarkButton.Text = StringTable.elf(1331081841);
			this.removeWatermarkButton.Click += new EventHandler(this.OnRemoveWatermarkClick);
			this.designerControl.AskSave = true;
			this.designerControl.LayoutState = resources.GetString(StringTable.elf(1331081881));
			this.designerControl.Location = new Point(7, 5);
			this.designerControl.Name = StringTable.elf(1331081889);
			this.designerControl.ShowMainMenu = false;
			this.designerControl.Size = new Size(883, 334);
			this.designerControl.TabIndex = 0;
			this.designerControl.UIStyle = UIStyle.VistaGlass;
			base.AutoScaleDimensions = new SizeF(6f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(909, 585);
			base.Controls.Add(this.tabControl);
			base.Controls.Add(this.fieldComboBox);
			base.Controls.Add(this.dummyButton);
			base.Controls.Add(this.removeWatermarkButton);
			base.Controls.Add(this.loadWatermarkButton);
			base.Controls.Add(this.addFieldButton);
			base.Controls.Add(this.resetButton);
			base.Controls.Add(this.saveButton);
			base.Controls.Add(this.codeGrid);
			base.Controls.Add(this.documentListView);
			base.Controls.Add(this.codeLabel);
			base.Controls.Add(this.documentLabel);
			this.Font = new Font(StringTable.elf(1331052196), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.elf(1331081909);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.elf(1331081920);
			base.Load += new EventHandler(this.OnFormLoad);
			this.designTabPage.ResumeLayout(false);
			this.previewTabPage.ResumeLayout(false);
			this.designerControl.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
