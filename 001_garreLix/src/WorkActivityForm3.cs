/*
 * Edits work-log entries: on load it sets up a list view filtered by the user's company and year,
 * fills the work-item combo from a query, and starts a new record. Changing either time picker
 * recomputes the read-only total-time box. AfterNew and AfterValidata assign the document number
 * and sequence, and AfterValidata also rejects a confirm time that is not later than the work
 * time. BeforeDelete blocks deletion when a query finds rows linked to the selected item. An added
 * action button opens a TransmittalForm prefilled from the selected list row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using garreLix;
using garlaTecBiz;
using teldeVex;

public sealed partial class WorkActivityForm3 : BaseForm
{		
	public WorkActivityForm3()
	{
		InitializeComponent();
        // screenid is later passed to the transmittal form as its ref number and to
        // LoadRecipientList.
        screenid = 66;
        curtab = new InspLogEntry();
        EditDataSource = StringTable.Get(1331108001);
        DeleteTables = StringTable.Get(1331108047);
	}

	private void WorkActivityForm3_Load(object sender, EventArgs e)
	{
		listWorkLog.Titles = StringTable.Get(1331108430);
		listWorkLog.Columns = StringTable.Get(1331108548);
		listWorkLog.ColSeq = StringTable.Get(1331103013);
		listWorkLog.Init(StringTable.Get(1331108001),
			StringTable.Get(1331049501) + UserProfile.compid + StringTable.Get(1331049159) + UserProfile.yearid,
			StringTable.Get(1331103068));
		focusctrl = txtDocid;
		// LoadWorkItems fills cboWorkItem before New; AfterNew selects index 0 of that list, which
		// needs at least one entry.
		LoadWorkItems();
		New();
		tabDetails.SelectFirstTab();
		ShowPrintBtn = false;
		ShowActionButton = true;
		Elegant.Ui.Button btnTransmit = AddActionMenu(StringTable.Get(1331103084));
		btnTransmit.Click += new EventHandler(btnTransmit_Click);
	}

	private void cboDevs_CustomDropDown(object sender)
	{
		// The process choice picks the lookup list. The chosen row's name goes to cboDevs and its
		// id to the hidden lblDevsId. Any other process text opens nothing.
		if (cboProcess.Text == StringTable.Get(1331076630))
		{
			DataRow[] rows = Employee.ShowList(cboDevs);
			if (rows != null)
			{
				cboDevs.Text = rows[0][StringTable.Get(1331076647)].ToString();
				lblDevsId.Text = rows[0][StringTable.Get(1331037039)].ToString();
			}
		}
		else if (cboProcess.Text == StringTable.Get(1331077056))
		{
			DataRow[] rows = Supplier.ShowList(cboDevs, StringTable.Get(1331077056), (System.Drawing.Point?)null);
			if (rows != null)
			{
				cboDevs.Text = rows[0][StringTable.Get(1331077100)].ToString();
				lblDevsId.Text = rows[0][StringTable.Get(1331071587)].ToString();
			}
		}
	}

	private void LoadWorkItems()
	{
		SQLQuery query = new SQLQuery(StringTable.Get(1331103102), false);
		if (query.Count > 0)
		{
			// Each pass reads the current row and then advances, adding one ObjStruct per row with
			// only objname set.
			for (int i = 0; i < query.Count; i++)
			{
				ObjStruct item = new ObjStruct();
				item.objname = query.GetString(StringTable.Get(1331103131));
				cboWorkItem.Items.Add(item);
				query.Next();
			}
		}
	}

	/// <summary>
	/// 計算花費總時數
	/// </summary>
	private void dtpWorkTime_ValueChanged(object sender, EventArgs e)
	{
		// Both handlers pass both pickers, so editing either end of the span refreshes the total.
		txtWorkTime.Text = WorkActivity.CalTotalTime(dtpWorkTime.Value, dtpConfirmTime.Value);
	}

	/// <summary>
	/// 計算花費總時數
	/// </summary>
	private void dtpConfirmTime_ValueChanged(object sender, EventArgs e)
	{
		txtWorkTime.Text = WorkActivity.CalTotalTime(dtpWorkTime.Value, dtpConfirmTime.Value);
	}

	private void cboProcess_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The id came from the list tied to the old process, so both the name and the id are
		// cleared.
		lblDevsId.Text = string.Empty;
		cboDevs.Text = string.Empty;
	}

	public void AfterNew()
	{
		int seq = 0;
		// With automatic numbering, the generated id is shown and locked and its sequence is
		// stored. Otherwise the user types the id and the sequence is 0.
		if (Document.IsAuto(StringTable.Get(1331108389)))
		{
			txtDocid.Text = Document.NewID(StringTable.Get(1331108389), ref seq, string.Empty, true);
			curtab.SetValue(StringTable.Get(1331063847), seq);
			txtDocid.ReadOnly = true;
		}
		else
		{
			txtDocid.ReadOnly = false;
			curtab.SetValue(StringTable.Get(1331063847), 0);
		}
		cboProcess.SelectedIndex = 0;
		cboWorkItem.SelectedIndex = 0;
	}

	public bool AfterValidata()
	{
		// Equal times also fail. For example, work 09:00 and confirm 08:30 give a warning, confirm
		// is reset to 09:00, which fires its ValueChanged handler, and the method returns false.
		if (dtpConfirmTime.Value <= dtpWorkTime.Value)
		{
			Msg.Warning(StringTable.Get(1331103144));
			dtpConfirmTime.Value = dtpWorkTime.Value;
			return false;
		}
		// In mode 0 a fresh number is drawn at save time and replaces the shown id if they differ.
		if (iMode == 0)
		{
			string newId = string.Empty;
			int seq = 0;
			if (Document.IsAuto(StringTable.Get(1331108389)))
			{
				newId = Document.NewID(StringTable.Get(1331108389), ref seq, string.Empty, true);
				curtab.SetValue(StringTable.Get(1331063847), seq);
				if (txtDocid.Text != newId)
				{
					txtDocid.Text = newId;
				}
			}
		}
		return true;
	}

	public bool BeforeDelete()
	{
		int itemId = listWorkLog.GetSelItemId();
		string docType = this.Text;
		DataTable table = new DataTable();
		table = SQLQuery.GetTable(StringTable.Get(1331103213) + itemId + StringTable.Get(1331102720)
			+ docType.Replace("'", "''") + StringTable.Get(1331049907), null);
		if (table.Rows.Count > 0)
		{
			Msg.Warning(StringTable.Get(1331102767));
			return false;
		}
		return true;
	}

	private void btnTransmit_Click(object sender, EventArgs e)
	{
		DataRow row = listWorkLog.GetSelRow();
		int itemId = listWorkLog.GetSelItemId();
		// The sequence number is read from the selected row before the selection check below.
		int seqNo = Convert.ToInt32(listWorkLog.GetRowValue(StringTable.Get(1331046918)));
		if (itemId <= 0)
		{
			Msg.Warning(StringTable.Get(1331064029));
			return;
		}
		TransmittalForm frm = new TransmittalForm();
		frm.MdiParent = (Form)this.Parent.Parent;
		frm.IsNewRecord = false;
		frm.SavedDate = Convert.ToDateTime(row[StringTable.Get(1331102842)]);
		frm.SavedLinkedName = row[StringTable.Get(1331102858)].ToString();
		frm.SavedLinkedType = this.Text;
		frm.SavedEntryId = itemId;
		frm.SavedRefNo = screenid;
		frm.SavedSeqNo = seqNo;
		frm.LinkedEntryIdLabel.Text = itemId.ToString();
		frm.LinkedTypeCombo.Text = frm.SavedLinkedType;
		frm.LinkedItemPicker.Text = frm.SavedLinkedName;
		frm.LinkedDatePicker.Value = frm.SavedDate;
		frm.LinkedRefNoLabel.Text = frm.SavedRefNo.ToString();
		frm.LinkedTypeIdLabel.Text = frm.SavedSeqNo.ToString();
		frm.LoadRecipientList(itemId, screenid);
		frm.Show();
	}
}
