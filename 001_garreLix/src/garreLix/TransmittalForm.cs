/*
 * Runs a transmittal record screen on top of BaseForm, with a list tab, a detail tab and a notes
 * tab. The detail tab links the transmittal to an entry of one of four linked types, fills a
 * recipient grid from a contact group and lists the linked entry's attachments. Hidden labels are
 * the shared state between methods: LinkedEntryIdLabel and LinkedRefNoLabel key LoadRecipientList,
 * and the template labels feed SendTransmittalEmail. IsNewRecord and the Saved* fields, set by
 * ShowLinkedItem, decide whether AfterNew blanks the linked fields or restores them. AfterValidata
 * can email the recipients before saving, and AfterSave then writes the grid rows against
 * curtab.ID.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using FlexCell;
using System.Net.Mail;
using System.IO;
using System.Diagnostics;

namespace garreLix
{
	public sealed class TransmittalForm : BaseForm
	{
        /// <summary>
        /// Filled by ShowLinkedItem and copied back into the hidden labels by AfterNew when
        /// IsNewRecord is false.
        /// </summary>
        public int SavedEntryId;
        public int SavedRefNo;
        public int SavedSeqNo;

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabPage1;
        private Elegant.Ui.TabPage tabList;
        private VALRARIXListView lstMain;
        private Elegant.Ui.TabPage tabPage2;
        private Elegant.Ui.TabPage tabNotes;
        private teldeVex.VALRARIXTextBox txtRefNumber;
        private Elegant.Ui.Label lblRefNumber;
        private teldeVex.VALRARIXDateTimePicker dtDate;
        private Elegant.Ui.Label lblDate;
        private Elegant.Ui.Label lblLinkedDate;
        private Elegant.Ui.Label lblLinkedItem;
        private Elegant.Ui.Label lblLinkedType;
        private teldeVex.VALRARIXComboBox cmbSendType;
        private Elegant.Ui.Label lblSendType;
        private Elegant.Ui.Label lblAttachment;
        private Elegant.Ui.Label lblGroup;
        private teldeVex.VALRARIXLabel txtgrpid;
        private RSFlexGrid grdGroup;
        private Elegant.Ui.Label lblRecipients;
        private teldeVex.VALRARIXTextBox txtRemarks;
        private Elegant.Ui.Label lblRemarks;
        private Elegant.Ui.Button btnDelete;
        private teldeVex.VALRARIXTextBox txtNotes;
        /// <summary>
        /// Hidden label whose IntegerValue is the first key passed to LoadRecipientList.
        /// </summary>
        public teldeVex.VALRARIXLabel LinkedEntryIdLabel;
        public teldeVex.VALRARIXDateTimePicker LinkedDatePicker;
        /// <summary>
        /// Hidden label whose IntegerValue is the second key passed to LoadRecipientList;
        /// cmbAddto_selectedchanged sets it from the linked type's lookup row.
        /// </summary>
        public teldeVex.VALRARIXLabel LinkedRefNoLabel;
        private teldeVex.TALRIDEXView grdAttachment;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colFileAlias;
        private teldeVex.VALRARIXCustComboBox cmbGroup1;
        private teldeVex.VALRARIXComboBox cmbxmittaltype;
        private Elegant.Ui.Label lblCC;
        public teldeVex.VALRARIXLabel ObjectIdLabel;
        private System.Windows.Forms.ColumnHeader colRecordId;
        public teldeVex.VALRARIXComboBox LinkedTypeCombo;
        public teldeVex.VALRARIXCustComboBox LinkedItemPicker;
        private teldeVex.VALRARIXLabel lblSubject;
        private teldeVex.VALRARIXLabel lblEmailUser;
        private teldeVex.VALRARIXLabel lblMsgBody;
        private teldeVex.VALRARIXLabel lblEmailSettingId;
        public teldeVex.VALRARIXLabel LinkedTypeIdLabel;

		/// <summary>
		/// Sets the record object, screen id and edit/delete table names after the controls exist;
		/// screenid 101 is also the second key ShowLinkedItem passes to LoadRecipientList.
		/// </summary>
		public TransmittalForm()
		{			
			//
			// Required for Windows Form Designer support.
			//
            InitializeComponent();
			curtab = new Transmittal();
			screenid = 101;
			EditDataSource ="tbltransmittal" ;
			DeleteTables  ="tcontacts";
		}		

		public string SavedLinkedType = string.Empty ;
		public string SavedLinkedName =string.Empty;
		public DateTime SavedDate = DateTime.Today ;
		/// <summary>
		/// When false, Load opens the detail tab and AfterNew restores the Saved* linkage instead
		/// of resetting it.
		/// </summary>
		public bool IsNewRecord = true;
		/// <summary>
		/// Used only by SendTransmittalEmail.
		/// </summary>
		private EmailSender mail = new EmailSender();


		private void TransmittalForm_Load(object sender, System.EventArgs e)
		{
			lstMain.Titles = Msg.LISTTRANSM;
			lstMain.Columns = Msg.TEXTTRANSM;
			lstMain.ColSeq = Msg.SEQTRANSM;
            // The list shows only rows whose company id and year id match the current UserProfile,
            // and the filter is built by string concatenation.
            lstMain.Init(Msg.TABTRANSM, Msg.WHERE + Msg.FIELDCOMPID + "=" + UserProfile.compid +
                Msg.AND + Msg.FIELDYEARID + "=" + UserProfile.yearid, StringTable.elf(1330944558));

			focusctrl  = txtRefNumber ;
            // The recipient grid gets its columns and InitGrid setup here, before New() runs
            // below.
            LoadGridColumns();
            // Empty unless ShowLinkedItem ran before the form loaded.
            LinkedItemPicker.Text = SavedLinkedName;
			load_xmittaltype() ;
			New();
			// New records open on the list tab; a form opened for a linked item opens straight on
			// the detail tab.
			if (IsNewRecord)
				tabPage1.SelectFirstTab();
			else if (!IsNewRecord)
				tabPage1.SelectedTabPage = tabPage2 ;
			base.ShowPrintBtn = false;

			base.ShowActionButton = true;
			// Adds an email action whose click goes to actionMenu1_Click.
			Elegant.Ui.Button actionMenu1 = base.AddActionMenu(Msg.EMAIL);
			actionMenu1.Click += new System.EventHandler(this.actionMenu1_Click);							
		}

		/// <summary>
		/// Builds four visible columns (description, email, phone, fax) and four zero-width int
		/// columns. The hidden columns carry group id, object id, the key field and company id
		/// through the grid, so grdGroup_ButtonClick and LoadDefaultContactGroup can store ids that
		/// the user never sees. InitGrid takes the same StringTable key column that lstMain.Init
		/// and AfterSave's Fill use.
		/// </summary>
		public void LoadGridColumns()
		{
            // A button column: clicking a description cell raises ButtonClick, which opens the
            // contact picker.
            grdGroup.AddColumn(Msg.DESCRIPTION, Msg.FIELDDESCRIPTION, RSGColType.pkRSGcoltypebutton, 155, 15, true);
            grdGroup.AddColumn(StringTable.elf(1331092624), Msg.FIELDEMAIL1, RSGColType.pkRSGcoltypestring, 100, 15, true);
            grdGroup.AddColumn(Msg.PHONE, Msg.FIELDPHONE, RSGColType.pkRSGcoltypestring, 80, 15, true);
            grdGroup.AddColumn(Msg.FAX,Msg.FIELDFAX,RSGColType.pkRSGcoltypestring,80,15,false);
            grdGroup.AddColumn(Msg.TABCONTACTGRP, Msg.TABCONTACTGRP, RSGColType.pkRSGcoltypeint, 0, 15);
            grdGroup.AddColumn(Msg.FIELDOBJID, Msg.FIELDOBJID, RSGColType.pkRSGcoltypeint, 0, 15);
            grdGroup.AddColumn(StringTable.elf(1330944558), StringTable.elf(1330944558), RSGColType.pkRSGcoltypeint, 0, 15);
            grdGroup.AddColumn(Msg.FIELDCOMPID, Msg.FIELDCOMPID, RSGColType.pkRSGcoltypeint, 0, 15);
            grdGroup.InitGrid(new TransmittalContact(), StringTable.elf(1330944558));
		}

		/// <summary>
		/// Needs a contact group name in cmbGroup1 first. For the description column, it pops the
		/// contact list at the clicked cell's position, filtered by that group. It then copies the
		/// first returned row into the clicked row, hidden id columns included. A null result
		/// leaves the row unchanged.
		/// </summary>
		private void grdGroup_ButtonClick(object sender, FlexCell.Grid.ButtonClickEventArgs e)
		{
			if (cmbGroup1.Text == string.Empty)
			{
				Msg.Warning(StringTable.elf(1330944634));
				return;
			}
			if (e.Col == grdGroup.IndexOf(Msg.FIELDDESCRIPTION))
			{
				Rectangle bounds = grdGroup.Cell(e.Row, e.Col).Bounds;
				Point location = bounds.Location;
				string group = cmbGroup1.Text;
				DataRow[] result = Contacts.ShowList(grdGroup, location, group);
				if (result != null)
				{
					grdGroup.Cell(e.Row, Msg.FIELDDESCRIPTION).Text = result[0][Msg.FIELDDESCRIPTION].ToString();
					grdGroup.Cell(e.Row, Msg.FIELDEMAIL1).Text = result[0][Msg.FIELDEMAIL1].ToString();
					grdGroup.Cell(e.Row, Msg.FIELDPHONE).Text = result[0][Msg.FIELDPHONE].ToString();
					grdGroup.Cell(e.Row, Msg.FIELDFAX).Text = result[0][Msg.FIELDFAX].ToString();
					grdGroup.Cell(e.Row, Msg.FIELDOBJID).Text = result[0][Msg.FIELDOBJID].ToString();
					grdGroup.Cell(e.Row, Msg.TABCONTACTGRP).Text = result[0][Msg.TABCONTACTGRP].ToString();
				}
			}
		}

		/// <summary>
		/// Adds one ObjStruct per query row (name from the text field, id from the order field),
		/// advancing with Next. With zero rows the combo stays empty.
		/// </summary>
		public void load_xmittaltype()
		{
			ObjStruct procobj;
			procobj = new ObjStruct();
			garreLix.SQLQuery sqlOpt = new SQLQuery (false);
			sqlOpt.Execute(Msg.SELECTSQLPGVALUE2,null);
			for (int i = 0 ; i < sqlOpt.Count ;i++)
			{
				procobj.objname = sqlOpt.GetString(Msg.FIELDTEXT);
				procobj.objid = sqlOpt.GetInt32(Msg.FIELDORDERID);
				cmbxmittaltype.Items.Add(procobj);
				sqlOpt.Next();
			}
		}
		private void xmittaltype_selected(object sender, EventArgs e)
		{
			// SelectedIndex becomes -1 when sendtype_changed clears the combo, so that case must
			// not cast an item.
			if (cmbxmittaltype.SelectedIndex == -1)
				return;

			ObjStruct proc = ((ObjStruct)cmbxmittaltype.Items[cmbxmittaltype.SelectedIndex]);
			cmbxmittaltype.Text = proc.objname;
			ObjectIdLabel.Text = proc.objid.ToString();
		}

		/// <summary>
		/// Only the email send type (Msg.EMAIL1, the first item) enables the transmittal type. Any
		/// other type disables it and clears its selection and ObjectIdLabel; clearing the
		/// selection refires xmittaltype_selected, which returns early on -1.
		/// </summary>
		private void sendtype_changed(object sender, EventArgs e)
		{
			if (cmbSendType.Text == Msg.EMAIL1)
			{
				lblCC.Enabled = true;
				cmbxmittaltype.Enabled = true;
			}
			else
			{
				lblCC.Enabled = false;
				cmbxmittaltype.Enabled = false;
				cmbxmittaltype.SelectedIndex = -1;
				ObjectIdLabel.Text = String.Empty;
				
			}
		}

		#region AddTo From Contact Group
		/// <summary>
		/// Proceeds only when the template's sendtype is 1 and its cgid is not zero. It reads the
		/// group's name and id into cmbGroup1 and txtgrpid, then loads that group's contacts into
		/// the grid in record-number order.
		/// </summary>
		private void LoadDefaultContactGroup()
		{
			EmailTemplates template = new EmailTemplates();
			template.Open(StringTable.elf(1330944739));
			int sendType = template.sendtype;
			int groupId = 0;
			if (sendType == 1)
			{
				groupId = template.cgid;
				if (groupId == 0)
					return;

				SQLQuery qGroup = new SQLQuery(false);
				qGroup.Execute(StringTable.elf(1330939139) + groupId + Msg.ANDCOMPID + UserProfile.compid + StringTable.elf(1330939208), null);
				cmbGroup1.Text = qGroup.GetString(StringTable.elf(1331037498));
				txtgrpid.Text = qGroup.GetString(Msg.FIELDOBJID);

				SQLQuery qScr = new SQLQuery(false);
				qScr.Execute(Msg.SELECTSQLTCONTGRP1 + groupId + Msg.ANDCOMPID + UserProfile.compid + Msg.ORDERBYRECNO, null);
				if (qScr.Count > 0)
				{
					// Row 0 is the fixed header, so 3 contacts give Rows = 4 and the loop fills
					// rows 1 to 3. The line after the loop raises Rows to 5, leaving one blank row
					// at the end for typing.
					grdGroup.Rows = qScr.Count + 1;
					for (int iScrrows = 1 ; iScrrows < grdGroup.Rows ; iScrrows++)
					{
						grdGroup.Cell(iScrrows,Msg.FIELDDESCRIPTION).Text = qScr.GetString(Msg.FIELDDESCRIPTION);
						grdGroup.Cell(iScrrows,Msg.FIELDEMAIL1).Text = qScr.GetString(Msg.FIELDEMAIL1);
						grdGroup.Cell(iScrrows,Msg.FIELDPHONE).Text = qScr.GetString(Msg.FIELDPHONE);
						grdGroup.Cell(iScrrows,Msg.FIELDFAX).Text = qScr.GetString(Msg.FIELDFAX);
						grdGroup.Cell(iScrrows,Msg.FIELDOBJID).Text = qScr.GetInt32(Msg.FIELDOBJID).ToString();
						grdGroup.Cell(iScrrows,Msg.TABCONTACTGRP).Text = qScr.GetInt32(Msg.TABCONTACTGRP).ToString();
						qScr.Next();
					}
					grdGroup.Rows = grdGroup.Rows + 1;
				}
			}
		}

		/// <summary>
		/// CustomDropDown handler for cmbGroup1. When the picker returns null, txtgrpid keeps its
		/// previous id, so the query below reloads the previous group's contacts. A group with no
		/// contacts resets the grid with New().
		/// </summary>
		private void list_contactgroup(object sender) 
		{
            DataRow[] result = ContactGroup.ShowList(cmbGroup1);
            if (result != null)
            {
                cmbGroup1.Text = result[0][StringTable.elf(1331037498)].ToString();
                txtgrpid.Text = result[0][Msg.FIELDOBJID].ToString();
            }
            SQLQuery qScr = new SQLQuery(false);
            qScr.Execute(Msg.SELECTSQLTCONTGRP1 + txtgrpid.IntegerValue + Msg.ANDCOMPID + UserProfile.compid + Msg.ORDERBYRECNO, null);
			if (qScr.Count > 0)
			{
				grdGroup.Rows = qScr.Count + 1;
				for (int iScrrows = 1 ; iScrrows < grdGroup.Rows ; iScrrows++)
				{
					grdGroup.Cell(iScrrows,Msg.FIELDDESCRIPTION).Text = qScr.GetString(Msg.FIELDDESCRIPTION);
					grdGroup.Cell(iScrrows,Msg.FIELDEMAIL1).Text = qScr.GetString(Msg.FIELDEMAIL1);
					grdGroup.Cell(iScrrows,Msg.FIELDPHONE).Text = qScr.GetString(Msg.FIELDPHONE);
					grdGroup.Cell(iScrrows,Msg.FIELDFAX).Text = qScr.GetString(Msg.FIELDFAX);
					grdGroup.Cell(iScrrows,Msg.FIELDOBJID).Text = qScr.GetInt32(Msg.FIELDOBJID).ToString();
					grdGroup.Cell(iScrrows,Msg.TABCONTACTGRP).Text = qScr.GetInt32(Msg.TABCONTACTGRP).ToString();
					qScr.Next();
				}
                grdGroup.Rows = grdGroup.Rows + 1;
                return;
			}
			grdGroup.New();
		}
		private void de1_click(object sender, EventArgs e)
		{
            // Removes the row holding the active cell; the user id is passed along to the grid.
            grdGroup.DeleteRow(grdGroup.ActiveCell.Row, UserProfile.userid);
		}

		#endregion

		#region AfterValidate
		/// <summary>
		/// Grid validation runs first and a failure stops everything. With the email send type, a
		/// Yes answer sends the email now, and a failed send (no template email user, or an
		/// SmtpException) returns false. A No answer skips the email but still continues.
		/// </summary>
		public bool AfterValidata()
		{
            if (!grdGroup.Validata(true))
            {
                return false;
            }
			else if (cmbSendType.Text == Msg.EMAIL1 && MessageBox.Show(Msg.NOTIFICATIONMESSAGE, Msg.CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!SendTransmittalEmail())
                    return false;
            }

			// When iMode is 0 and numbering is automatic, a fresh reference and line number are
			// taken here. The line number goes into curtab, and the text box is overwritten when
			// it differs from the number shown by AfterNew.
			if ( iMode == 0)
			{
                string slogtag = String.Empty;
                int iln = 0;
                if (Document.IsAuto(Msg.DGCTRANSMITTAL))
                {
                    slogtag = Document.NewID(Msg.DGCTRANSMITTAL, ref iln, String.Empty, true);
                    curtab.SetValue(Msg.FIELDLNTRANSM, iln);
                    if (txtRefNumber.Text != slogtag)
                        txtRefNumber.Text = slogtag;
                }
			}
			return true;
		}

		/// <summary>
		/// Fill keys the grid rows to curtab.ID before Update writes them with the user id, so it
		/// relies on the transmittal already having its ID.
		/// </summary>
		public void AfterSave()
		{
            grdGroup.Fill(StringTable.elf(1330944558), curtab.ID, 0);
            grdGroup.Update(UserProfile.userid);
		}
        #endregion

		/// <summary>
		/// Loads the grid rows for curtab.ID and reloads the attachment list from the hidden
		/// labels. It then sets ObjectIdLabel to the ID of a template opened by a StringTable key,
		/// replacing whatever xmittaltype_selected had stored.
		/// </summary>
		public void AfterEdit()
		{
			grdGroup.Cell(1,1).SetFocus();
			grdGroup.Edit(curtab.ID, string.Empty, string.Empty, true);
			LoadRecipientList(LinkedEntryIdLabel.IntegerValue, LinkedRefNoLabel.IntegerValue);
			EmailTemplates template = new EmailTemplates();
			template.Open(StringTable.elf(1330944713));
			ObjectIdLabel.Text = template.ID.ToString();
		}

		#region AfterNew
		/// <summary>
		/// With automatic numbering, the reference comes from Document.NewID and is locked;
		/// otherwise it is editable and the line number is 0. Selecting send type 0 (email) fires
		/// sendtype_changed, which enables the transmittal type.
		/// </summary>
		public void AfterNew()
		{
			int iln=0;
            if (Document.IsAuto(Msg.DGCTRANSMITTAL))
			{
                txtRefNumber.Text = Document.NewID(Msg.DGCTRANSMITTAL, ref iln, String.Empty, true);
				curtab.SetValue(Msg.FIELDLNTRANSM,iln);
                txtRefNumber.ReadOnly = true;
			}
			else
			{
                txtRefNumber.ReadOnly = false;
                curtab.SetValue(Msg.FIELDLNTRANSM, 0);
			}
			grdGroup.New();
			grdGroup.Cell(1,1).SetFocus();
			cmbSendType.SelectedIndex = 0;
			grdAttachment.Items.Clear() ;
			if ( IsNewRecord )
			{
				// Changing the combo index fires cmbAddto_selectedchanged, which blanks the
				// picker, entry id, date and attachments. The assignments that follow must
				// therefore come after it, or their values would be wiped.
				LinkedTypeCombo.SelectedIndex = 0;
				LinkedItemPicker.Text = string.Empty;
				LinkedDatePicker.Value = DateTime.Today;
				LinkedEntryIdLabel.Text = Msg.DEFAULT0;
				LinkedRefNoLabel.Text = Msg.DEFAULT1;
				LinkedTypeIdLabel.Text = Msg.DEFAULT0;
			}
			else if ( !IsNewRecord)
			{
				LinkedTypeCombo.Text = SavedLinkedType;
				LinkedItemPicker.Text = SavedLinkedName;
				LinkedDatePicker.Value = SavedDate ;
				LinkedEntryIdLabel.Text = SavedEntryId.ToString();
				LinkedRefNoLabel.Text = SavedRefNo.ToString();
				LinkedTypeIdLabel.Text = SavedSeqNo.ToString();
				LoadRecipientList( LinkedEntryIdLabel.IntegerValue , LinkedRefNoLabel.IntegerValue ) ; 
			}
		}
        #endregion

		/// <summary>
		/// Looks up the chosen linked type; when a row exists, its count field becomes
		/// LinkedRefNoLabel, otherwise the old value stays. It then blanks the linked item fields
		/// and the attachment list, because they belonged to the previous type.
		/// </summary>
		private void cmbAddto_selectedchanged(object sender, EventArgs e)
		{
			SQLQuery sqlA = new SQLQuery (false) ;
            sqlA.Execute(Msg.SELECTEMAILLISTS + LinkedTypeCombo.SelectedItem + Msg.WHEREORDERID, null);
			if (sqlA.Count>0)
			{
				LinkedRefNoLabel.Text = sqlA.GetInt32(Msg.FIELDPGCOUNT).ToString();
			}
			LinkedItemPicker.Text = string.Empty;
			LinkedEntryIdLabel.Text = string.Empty;
			LinkedDatePicker.Value = DateTime.Today;
			grdAttachment.Items.Clear();
		}
		/// <summary>
		/// Dropdown handler for LinkedItemPicker; new records must choose a linked type first,
		/// while other records go straight to selection.
		/// </summary>
		private void go_click(object sender)
		{
			if ( IsNewRecord)
			{
				if (LinkedTypeCombo.Text == string.Empty)
				{
					Msg.Warning(Msg.ADDINCLUDE);
					return ; 
				}
				selection();
			}
			else if (!IsNewRecord)
			{
				selection() ;
			}
		}

		/// <summary>
		/// Picks the list form matching the linked type text and copies the first returned row into
		/// the linked fields. The entry id column differs per type: for example, an RFI entry uses
		/// FIELDLNRFIENTRY. The attachments are then reloaded. An unmatched type or a null result
		/// changes nothing.
		/// </summary>
		private void selection()
		{
			if(LinkedTypeCombo.Text == Msg.TEXTRFIENTRY)
			{
				DataRow[] result = RFIEntry.ShowList(LinkedItemPicker);
				if (result != null)
				{
					LinkedItemPicker.Text = result[0][Msg.FIELDOBJNAME].ToString();
					LinkedDatePicker.Text = result[0][Msg.FIELDOBJDATE].ToString();
					LinkedEntryIdLabel.Text = result[0][Msg.FIELDLNRFIENTRY].ToString();
					LinkedTypeIdLabel.Text = result[0][StringTable.elf(1331046918)].ToString();
					LoadRecipientList(LinkedEntryIdLabel.IntegerValue,LinkedRefNoLabel.IntegerValue);
				}
				return;
			}
			else if(LinkedTypeCombo.Text == Msg.TEXTSUBMITTALENTRY)
			{
				DataRow[] resu = SubmittalEntry.ShowList(LinkedItemPicker);
				if (resu != null)
				{
					LinkedItemPicker.Text = resu[0][Msg.FIELDTEXTSUBT].ToString();
					LinkedDatePicker.Text = resu[0][Msg.FIELDSUBDTE].ToString();
					LinkedEntryIdLabel.Text = resu[0][Msg.FIELDLNSUBT].ToString();
					LinkedTypeIdLabel.Text = resu[0][StringTable.elf(1331046918)].ToString();
					LoadRecipientList(LinkedEntryIdLabel.IntegerValue,LinkedRefNoLabel.IntegerValue);
				}
				return;
			}
			else if(LinkedTypeCombo.Text == Msg.TEXTINSPLOG)
			{
				DataRow[] resu = InspLogEntry.ShowList(LinkedItemPicker);
				if (resu != null)
				{
					LinkedItemPicker.Text = resu[0][Msg.FIELDTEXTSUBT].ToString();
					LinkedDatePicker.Text = resu[0][Msg.FIELDSUBDTE].ToString();
					LinkedEntryIdLabel.Text = resu[0][StringTable.elf(1331103068)].ToString();
					LinkedTypeIdLabel.Text = resu[0][StringTable.elf(1331046918)].ToString();
					LoadRecipientList(LinkedEntryIdLabel.IntegerValue,LinkedRefNoLabel.IntegerValue);
				}
				return;
			}
			else if(LinkedTypeCombo.Text == Msg.TEXTMEETINGMINUTES)
			{
				DataRow[] resu = MomEntry.ShowList(LinkedItemPicker);
				if (resu != null)
				{
					LinkedItemPicker.Text = resu[0][Msg.FIELDTEXTSUBT].ToString();
					LinkedDatePicker.Text = resu[0][Msg.FIELDSUBDTE].ToString();
					LinkedEntryIdLabel.Text = resu[0][StringTable.elf(1331148358)].ToString();
					LinkedTypeIdLabel.Text = resu[0][StringTable.elf(1331046918)].ToString();
					LoadRecipientList(LinkedEntryIdLabel.IntegerValue,LinkedRefNoLabel.IntegerValue);
				}
			}
		}

		/// <summary>
		/// Clears and refills grdAttachment for the given entry id, second key and current company.
		/// Each item is description text, then file alias (subitem 1), then record id (subitem 2),
		/// matching the three columns. The double-click handler and SendTransmittalEmail read those
		/// subitem positions.
		/// </summary>
		public void  LoadRecipientList(int input, int input2)
		{
			ListViewItem it;
			SQLQuery lists = new SQLQuery (false);
            lists.Execute(Msg.SELECTFILNAMRVSNBY + input + Msg.ANDTABREF + input2 + Msg.ANDCOMPID + UserProfile.compid + StringTable.elf(1330908330), null);
			grdAttachment.Items.Clear();
			for (int i=0 ; i < lists.Count;i++)
			{
				it = new ListViewItem();
				it.Text = lists.GetString(StringTable.elf(1330908365));
				it.SubItems.Add(lists.GetString(Msg.FIELDFILEALIAS));
				it.SubItems.Add(lists.GetInt32( Msg.FIELDRECORDID).ToString());
				grdAttachment.Items.Add(it);
				lists.Next();
			}

		}

		private void grdAttachment_DoubleClick(object sender, EventArgs e)
		{
			int recordId = 0;
			// The record id comes from the zero-width third column.
			recordId = Convert.ToInt32(grdAttachment.SelectedItems[0].SubItems[2].Text);
			SQLQuery sqlFile = new SQLQuery(true);
			sqlFile.Execute(StringTable.elf(1330908397) + recordId, null);
			sqlFile.Read();
			byte[] content = sqlFile.GetBytes(StringTable.elf(1330908972));
			string fileName = sqlFile.GetString(Msg.FIELDFILEALIAS);
			if (content != null)
			{
				string tempFile = Path.GetTempPath() + fileName;
				// FileMode.CreateNew throws if the file exists, so any earlier copy with the same
				// alias is deleted first.
				if (File.Exists(tempFile))
					File.Delete(tempFile);
				FileStream fs = new FileStream(tempFile, FileMode.CreateNew);
				fs.Write(content, 0, content.Length);
				fs.Close();
				Process.Start(tempFile);
				return;
			}
			// When the stored content is null, the file is opened from the user's document folder
			// instead of a temp copy.
			Process.Start(UserProfile.documentpath + StringTable.elf(1331052302) + fileName);
		}

		/// <summary>
		/// Loads template 2 into the hidden labels and gives up with a warning when it has no email
		/// user. Only an SmtpException is caught; it is logged, shown and turned into false, while
		/// other exceptions propagate.
		/// </summary>
		public bool SendTransmittalEmail()
		{
			string recipients = string.Empty;
			string attachments = string.Empty;
			EmailTemplates template = new EmailTemplates();
			template.Open(2);
			lblSubject.Text = template.subject;
			lblMsgBody.Text = template.msgbody;
			lblEmailUser.Text = template.emailuser;
			lblEmailSettingId.Text = template.esid.ToString();
			if (lblEmailUser.Text == string.Empty)
			{
				Msg.Warning(StringTable.elf(1331089910));
				return false;
			}
			try
			{
				for (int row = 1; row < grdGroup.Rows; row++)
				{
					if (grdGroup.Cell(row, Msg.FIELDEMAIL1).Text != string.Empty)
					{
						recipients += grdGroup.Cell(row, Msg.FIELDEMAIL1).Text;
						// The last contact row is Rows - 2, because AutoAddRow keeps a blank row
						// at the end. With Rows = 4 and emails x and y on rows 1 and 2, row 1
						// gives "x," and row 2 gives "x,y".
						if (row != grdGroup.Rows - 2)
							recipients = recipients + ',';
					}
				}
				string[] toList = recipients.Split(new char[] { ',' });
				for (int i = 0; i < grdAttachment.Items.Count; i++)
				{
					attachments += grdAttachment.Items[i].SubItems[1].Text;
					if (i != grdAttachment.Items.Count - 1)
						attachments = attachments + ',';
				}
				// Aliases a.pdf and b.doc give "a.pdf,b.doc" and then two names. With no
				// attachments, Split returns one empty string.
				string[] files = attachments.Split(new char[] { ',' });
				mail.SendEmail(lblEmailSettingId.IntegerValue, lblEmailUser.Text, toList, lblSubject.Text, lblMsgBody.Text, files, SavedRefNo, LinkedEntryIdLabel.IntegerValue);
			}
			catch (SmtpException ex)
			{
				Msg.WriteLog(StringTable.elf(1331046008) + ex.Message + StringTable.elf(1331046031) + ex.StackTrace);
				Msg.Warning(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the arguments for AfterNew and shows them in the linked fields. Index 3 selects
		/// Msg.TEXTMEETINGMINUTES; linkedType is kept only in SavedLinkedType. The index change
		/// fires cmbAddto_selectedchanged, which blanks the picker and entry id, which is why they
		/// are set again afterwards. Attachments are keyed by entryId and screenid rather than
		/// refNo.
		/// </summary>
		public void ShowLinkedItem(int entryId, string linkedType, string linkedName, DateTime date, int refNo, int seqNo)
		{
			SavedDate = date;
			SavedLinkedName = linkedName;
			SavedLinkedType = linkedType;
			SavedEntryId = entryId;
			SavedRefNo = refNo;
			SavedSeqNo = seqNo;
			LinkedEntryIdLabel.Text = SavedEntryId.ToString();
			LinkedTypeCombo.SelectedIndex = 3;
			LinkedItemPicker.Text = SavedLinkedName;
			LinkedDatePicker.Value = SavedDate;
			LinkedRefNoLabel.Text = SavedRefNo.ToString();
			LinkedTypeIdLabel.Text = seqNo.ToString();
			LoadRecipientList(entryId, screenid);
		}

        /// <summary>
        /// KeyDown handler of the recipient grid: Tab jumps to the reference box, and
        /// SuppressKeyPress stops the grid from also handling the key.
        /// </summary>
        private void keyctrl(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                txtRefNumber.Focus();
                e.SuppressKeyPress = true;
            }
        }

		/// <summary>
		/// Requires a list row with a positive id and iMode equal to 1. It calls New() afterwards
		/// whether or not the email was sent.
		/// </summary>
		private void actionMenu1_Click(object sender, EventArgs e)
		{
			int selId = 0;
			selId = lstMain.GetSelItemId();
			if (selId <= 0)
			{
				Msg.Warning(StringTable.elf(1331064029));
				return;
			}
			if (iMode != 1)
			{
				Msg.Warning(StringTable.elf(1330935136));
				return;
			}
			SendTransmittalEmail();
			New();
		}

		/// <summary>
		/// Releases the designer container before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires their events. The hidden labels created here
		/// hold the ids and template text that the code passes between methods. cmbxmittaltype and
		/// lblCC start invisible, so sendtype_changed only toggles their Enabled state.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabPage1 = new Elegant.Ui.TabControl();
			this.tabPage2 = new Elegant.Ui.TabPage();
			this.LinkedTypeIdLabel = new teldeVex.VALRARIXLabel();
			this.LinkedItemPicker = new teldeVex.VALRARIXCustComboBox();
			this.LinkedTypeCombo = new teldeVex.VALRARIXComboBox();
			this.cmbGroup1 = new teldeVex.VALRARIXCustComboBox();
			this.grdAttachment = new teldeVex.TALRIDEXView(this.components);
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colFileAlias = new System.Windows.Forms.ColumnHeader();
			this.colRecordId = new System.Windows.Forms.ColumnHeader();
			this.btnDelete = new Elegant.Ui.Button();
			this.grdGroup = new RSFlexGrid();
			this.LinkedEntryIdLabel = new teldeVex.VALRARIXLabel();
			this.ObjectIdLabel = new teldeVex.VALRARIXLabel();
			this.LinkedRefNoLabel = new teldeVex.VALRARIXLabel();
			this.lblMsgBody = new teldeVex.VALRARIXLabel();
			this.lblSubject = new teldeVex.VALRARIXLabel();
			this.lblEmailSettingId = new teldeVex.VALRARIXLabel();
			this.lblEmailUser = new teldeVex.VALRARIXLabel();
			this.txtgrpid = new teldeVex.VALRARIXLabel();
			this.cmbxmittaltype = new teldeVex.VALRARIXComboBox();
			this.cmbSendType = new teldeVex.VALRARIXComboBox();
			this.LinkedDatePicker = new teldeVex.VALRARIXDateTimePicker();
			this.dtDate = new teldeVex.VALRARIXDateTimePicker();
			this.lblDate = new Elegant.Ui.Label();
			this.txtRemarks = new teldeVex.VALRARIXTextBox();
			this.txtRefNumber = new teldeVex.VALRARIXTextBox();
			this.lblLinkedDate = new Elegant.Ui.Label();
			this.lblLinkedItem = new Elegant.Ui.Label();
			this.lblAttachment = new Elegant.Ui.Label();
			this.lblRecipients = new Elegant.Ui.Label();
			this.lblCC = new Elegant.Ui.Label();
			this.lblGroup = new Elegant.Ui.Label();
			this.lblSendType = new Elegant.Ui.Label();
			this.lblRemarks = new Elegant.Ui.Label();
			this.lblLinkedType = new Elegant.Ui.Label();
			this.lblRefNumber = new Elegant.Ui.Label();
			this.tabList = new Elegant.Ui.TabPage();
			this.lstMain = new VALRARIXListView();
			this.tabNotes = new Elegant.Ui.TabPage();
			this.txtNotes = new teldeVex.VALRARIXTextBox();
			this.tabPage2.SuspendLayout();
			this.tabList.SuspendLayout();
			this.tabNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBar
			// 
			this.pnlBar.Size = new System.Drawing.Size(938, 33);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(6, 42);
			this.tabPage1.Name = StringTable.elf(1331062357);
			this.tabPage1.SelectedTabPage = this.tabPage2;
			this.tabPage1.Size = new System.Drawing.Size(924, 510);
			this.tabPage1.TabIndex = 16;
			this.tabPage1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
				this.tabList,
				this.tabPage2,
				this.tabNotes});
			this.tabPage1.Text = StringTable.elf(1331038982);
			// 
			// tabPage2
			// 
			this.tabPage2.ActiveControl = null;
			this.tabPage2.Controls.Add(this.LinkedTypeIdLabel);
			this.tabPage2.Controls.Add(this.LinkedItemPicker);
			this.tabPage2.Controls.Add(this.LinkedTypeCombo);
			this.tabPage2.Controls.Add(this.cmbGroup1);
			this.tabPage2.Controls.Add(this.grdAttachment);
			this.tabPage2.Controls.Add(this.btnDelete);
			this.tabPage2.Controls.Add(this.grdGroup);
			this.tabPage2.Controls.Add(this.LinkedEntryIdLabel);
			this.tabPage2.Controls.Add(this.ObjectIdLabel);
			this.tabPage2.Controls.Add(this.LinkedRefNoLabel);
			this.tabPage2.Controls.Add(this.lblMsgBody);
			this.tabPage2.Controls.Add(this.lblSubject);
			this.tabPage2.Controls.Add(this.lblEmailSettingId);
			this.tabPage2.Controls.Add(this.lblEmailUser);
			this.tabPage2.Controls.Add(this.txtgrpid);
			this.tabPage2.Controls.Add(this.cmbxmittaltype);
			this.tabPage2.Controls.Add(this.cmbSendType);
			this.tabPage2.Controls.Add(this.LinkedDatePicker);
			this.tabPage2.Controls.Add(this.dtDate);
			this.tabPage2.Controls.Add(this.lblDate);
			this.tabPage2.Controls.Add(this.txtRemarks);
			this.tabPage2.Controls.Add(this.txtRefNumber);
			this.tabPage2.Controls.Add(this.lblLinkedDate);
			this.tabPage2.Controls.Add(this.lblLinkedItem);
			this.tabPage2.Controls.Add(this.lblAttachment);
			this.tabPage2.Controls.Add(this.lblRecipients);
			this.tabPage2.Controls.Add(this.lblCC);
			this.tabPage2.Controls.Add(this.lblGroup);
			this.tabPage2.Controls.Add(this.lblSendType);
			this.tabPage2.Controls.Add(this.lblRemarks);
			this.tabPage2.Controls.Add(this.lblLinkedType);
			this.tabPage2.Controls.Add(this.lblRefNumber);
			this.tabPage2.KeyTip = null;
			this.tabPage2.Name = StringTable.elf(1331062376);
			this.tabPage2.Size = new System.Drawing.Size(922, 488);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = StringTable.elf(1331062393);
			// 
			// LinkedTypeIdLabel
			// 
			this.LinkedTypeIdLabel.AutoSize = true;
			this.LinkedTypeIdLabel.Location = new System.Drawing.Point(312, 140);
			this.LinkedTypeIdLabel.Name = StringTable.elf(1331037764);
			this.LinkedTypeIdLabel.Size = new System.Drawing.Size(48, 14);
			this.LinkedTypeIdLabel.TabIndex = 12;
			this.LinkedTypeIdLabel.Text = StringTable.elf(1331046918);
			this.LinkedTypeIdLabel.Visible = false;
			// 
			// LinkedItemPicker
			// 
			this.LinkedItemPicker.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.LinkedItemPicker.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.LinkedItemPicker.BackColor = System.Drawing.Color.White;
			this.LinkedItemPicker.DataType = teldeVex.FieldDataType.String;
			this.LinkedItemPicker.FormattingEnabled = true;
			this.LinkedItemPicker.Label = StringTable.elf(1330939083);
			this.LinkedItemPicker.Location = new System.Drawing.Point(101, 113);
			this.LinkedItemPicker.Mandatory = true;
			this.LinkedItemPicker.Name = StringTable.elf(1330939093);
			this.LinkedItemPicker.ReadOnly = true;
			this.LinkedItemPicker.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.LinkedItemPicker.Size = new System.Drawing.Size(121, 22);
			this.LinkedItemPicker.TabIndex = 4;
			this.LinkedItemPicker.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.go_click);
			// 
			// LinkedTypeCombo
			// 
			this.LinkedTypeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.LinkedTypeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.LinkedTypeCombo.BackColor = System.Drawing.Color.White;
			this.LinkedTypeCombo.DataType = teldeVex.FieldDataType.String;
			this.LinkedTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LinkedTypeCombo.FormattingEnabled = true;
			this.LinkedTypeCombo.Items.AddRange(new object[] {
				Msg.TEXTRFIENTRY,
				Msg.TEXTINSPLOG,
				Msg.TEXTSUBMITTALENTRY,
				Msg.TEXTMEETINGMINUTES});
			this.LinkedTypeCombo.Label = StringTable.elf(1330939114);
			this.LinkedTypeCombo.Location = new System.Drawing.Point(101, 86);
			this.LinkedTypeCombo.Mandatory = false;
			this.LinkedTypeCombo.Name = StringTable.elf(1330939126);
			this.LinkedTypeCombo.ReadOnly = false;
			this.LinkedTypeCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.LinkedTypeCombo.Size = new System.Drawing.Size(121, 22);
			this.LinkedTypeCombo.TabIndex = 3;
			this.LinkedTypeCombo.SelectedIndexChanged += new System.EventHandler(this.cmbAddto_selectedchanged);
			// 
			// cmbGroup1
			// 
			this.cmbGroup1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cmbGroup1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGroup1.BackColor = System.Drawing.Color.White;
			this.cmbGroup1.DataType = teldeVex.FieldDataType.String;
			this.cmbGroup1.FormattingEnabled = true;
			this.cmbGroup1.Label = StringTable.elf(1331092641);
			this.cmbGroup1.Location = new System.Drawing.Point(551, 9);
			this.cmbGroup1.Mandatory = true;
			this.cmbGroup1.Name = StringTable.elf(1331080621);
			this.cmbGroup1.ReadOnly = true;
			this.cmbGroup1.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.cmbGroup1.Size = new System.Drawing.Size(109, 22);
			this.cmbGroup1.TabIndex = 8;
			this.cmbGroup1.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.list_contactgroup);
			// 
			// grdAttachment
			// 
			this.grdAttachment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colDescription,
				this.colFileAlias,
				this.colRecordId});
			this.grdAttachment.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdAttachment.FullRowSelect = true;
			this.grdAttachment.GridLines = true;
			this.grdAttachment.Location = new System.Drawing.Point(101, 271);
			this.grdAttachment.Name = StringTable.elf(1330905945);
			this.grdAttachment.Size = new System.Drawing.Size(343, 179);
			this.grdAttachment.TabIndex = 7;
			this.grdAttachment.UseCompatibleStateImageBehavior = false;
			this.grdAttachment.View = System.Windows.Forms.View.Details;
			this.grdAttachment.DoubleClick += new System.EventHandler(this.grdAttachment_DoubleClick);
			// 
			// colDescription
			// 
			this.colDescription.Text = StringTable.elf(1330905962);
			this.colDescription.Width = 150;
			// 
			// colFileAlias
			// 
			this.colFileAlias.Text = StringTable.elf(1330905968);
			this.colFileAlias.Width = 150;
			// 
			// colRecordId
			// 
			this.colRecordId.Text = StringTable.elf(1331074208);
			this.colRecordId.Width = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.Id = StringTable.elf(1330939649);
			this.btnDelete.Location = new System.Drawing.Point(461, 455);
			this.btnDelete.Name = StringTable.elf(1331051453);
			this.btnDelete.Size = new System.Drawing.Size(75, 27);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = StringTable.elf(1331066143);
			this.btnDelete.Click += new System.EventHandler(this.de1_click);
			// 
			// grdGroup
			// 
			this.grdGroup.AutoAddCheckCols = StringTable.elf(1331047561);
			this.grdGroup.AutoAddRow = true;
			this.grdGroup.BackColorBkg = System.Drawing.Color.WhiteSmoke;
			this.grdGroup.BackColorFixed = System.Drawing.Color.GhostWhite;
			this.grdGroup.BackColorFixedSel = System.Drawing.Color.GhostWhite;
			this.grdGroup.BackColorSel = System.Drawing.SystemColors.Highlight;
			this.grdGroup.Cols = 3;
			this.grdGroup.EditDataSource = string.Empty;
			this.grdGroup.FixedCols = 1;
			this.grdGroup.FixedRows = 1;
			this.grdGroup.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdGroup.ForeignKey = string.Empty;
			this.grdGroup.KeyIndex = 0;
			this.grdGroup.Location = new System.Drawing.Point(461, 55);
			this.grdGroup.MultiSelect = false;
			this.grdGroup.Name = StringTable.elf(1330939706);
			this.grdGroup.Rows = 3;
			this.grdGroup.Size = new System.Drawing.Size(450, 395);
			this.grdGroup.TabIndex = 9;
			this.grdGroup.KeyDown += new FlexCell.Grid.KeyDownEventHandler(this.keyctrl);
			this.grdGroup.ButtonClick += new FlexCell.Grid.ButtonClickEventHandler(this.grdGroup_ButtonClick);
			// 
			// LinkedEntryIdLabel
			// 
			this.LinkedEntryIdLabel.AutoSize = true;
			this.LinkedEntryIdLabel.BackColor = System.Drawing.Color.Silver;
			this.LinkedEntryIdLabel.Location = new System.Drawing.Point(315, 27);
			this.LinkedEntryIdLabel.Name = StringTable.elf(1330939717);
			this.LinkedEntryIdLabel.Size = new System.Drawing.Size(19, 14);
			this.LinkedEntryIdLabel.TabIndex = 7;
			this.LinkedEntryIdLabel.Text = StringTable.elf(1331103849);
			this.LinkedEntryIdLabel.Visible = false;
			// 
			// ObjectIdLabel
			// 
			this.ObjectIdLabel.AutoSize = true;
			this.ObjectIdLabel.BackColor = System.Drawing.Color.Silver;
			this.ObjectIdLabel.Location = new System.Drawing.Point(309, 47);
			this.ObjectIdLabel.Name = StringTable.elf(1330939738);
			this.ObjectIdLabel.Size = new System.Drawing.Size(31, 14);
			this.ObjectIdLabel.TabIndex = 7;
			this.ObjectIdLabel.Text = StringTable.elf(1331059017);
			this.ObjectIdLabel.Visible = false;
			// 
			// LinkedRefNoLabel
			// 
			this.LinkedRefNoLabel.AutoSize = true;
			this.LinkedRefNoLabel.BackColor = System.Drawing.Color.Silver;
			this.LinkedRefNoLabel.Location = new System.Drawing.Point(278, 27);
			this.LinkedRefNoLabel.Name = StringTable.elf(1330939750);
			this.LinkedRefNoLabel.Size = new System.Drawing.Size(31, 14);
			this.LinkedRefNoLabel.TabIndex = 7;
			this.LinkedRefNoLabel.Text = StringTable.elf(1331059017);
			this.LinkedRefNoLabel.Visible = false;
			// 
			// lblMsgBody
			// 
			this.lblMsgBody.AutoSize = true;
			this.lblMsgBody.BackColor = System.Drawing.Color.Silver;
			this.lblMsgBody.Location = new System.Drawing.Point(340, 66);
			this.lblMsgBody.Name = StringTable.elf(1331090363);
			this.lblMsgBody.Size = new System.Drawing.Size(25, 14);
			this.lblMsgBody.TabIndex = 7;
			this.lblMsgBody.Text = StringTable.elf(1331089734);
			this.lblMsgBody.Visible = false;
			// 
			// lblSubject
			// 
			this.lblSubject.AutoSize = true;
			this.lblSubject.BackColor = System.Drawing.Color.Silver;
			this.lblSubject.Location = new System.Drawing.Point(309, 66);
			this.lblSubject.Name = StringTable.elf(1331090333);
			this.lblSubject.Size = new System.Drawing.Size(25, 14);
			this.lblSubject.TabIndex = 7;
			this.lblSubject.Text = StringTable.elf(1331089734);
			this.lblSubject.Visible = false;
			// 
			// lblEmailSettingId
			// 
			this.lblEmailSettingId.AutoSize = true;
			this.lblEmailSettingId.BackColor = System.Drawing.Color.Silver;
			this.lblEmailSettingId.Location = new System.Drawing.Point(278, 90);
			this.lblEmailSettingId.Name = StringTable.elf(1331090034);
			this.lblEmailSettingId.Size = new System.Drawing.Size(25, 14);
			this.lblEmailSettingId.TabIndex = 7;
			this.lblEmailSettingId.Text = StringTable.elf(1331089734);
			this.lblEmailSettingId.Visible = false;
			// 
			// lblEmailUser
			// 
			this.lblEmailUser.AutoSize = true;
			this.lblEmailUser.BackColor = System.Drawing.Color.Silver;
			this.lblEmailUser.Location = new System.Drawing.Point(278, 65);
			this.lblEmailUser.Name = StringTable.elf(1331090297);
			this.lblEmailUser.Size = new System.Drawing.Size(25, 14);
			this.lblEmailUser.TabIndex = 7;
			this.lblEmailUser.Text = StringTable.elf(1331089734);
			this.lblEmailUser.Visible = false;
			// 
			// txtgrpid
			// 
			this.txtgrpid.AutoSize = true;
			this.txtgrpid.BackColor = System.Drawing.Color.Silver;
			this.txtgrpid.Location = new System.Drawing.Point(278, 47);
			this.txtgrpid.Name = StringTable.elf(1331080637);
			this.txtgrpid.Size = new System.Drawing.Size(25, 14);
			this.txtgrpid.TabIndex = 7;
			this.txtgrpid.Text = StringTable.elf(1331089734);
			this.txtgrpid.Visible = false;
			// 
			// cmbxmittaltype
			// 
			this.cmbxmittaltype.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cmbxmittaltype.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbxmittaltype.BackColor = System.Drawing.Color.White;
			this.cmbxmittaltype.DataType = teldeVex.FieldDataType.String;
			this.cmbxmittaltype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxmittaltype.FormattingEnabled = true;
			this.cmbxmittaltype.Label = StringTable.elf(1330939760);
			this.cmbxmittaltype.Location = new System.Drawing.Point(101, 455);
			this.cmbxmittaltype.Mandatory = false;
			this.cmbxmittaltype.Name = StringTable.elf(1331046357);
			this.cmbxmittaltype.ReadOnly = false;
			this.cmbxmittaltype.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.cmbxmittaltype.Size = new System.Drawing.Size(121, 22);
			this.cmbxmittaltype.TabIndex = 55;
			this.cmbxmittaltype.Visible = false;
			this.cmbxmittaltype.SelectedIndexChanged += new System.EventHandler(this.xmittaltype_selected);
			// 
			// cmbSendType
			// 
			this.cmbSendType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cmbSendType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSendType.BackColor = System.Drawing.Color.White;
			this.cmbSendType.DataType = teldeVex.FieldDataType.String;
			this.cmbSendType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSendType.FormattingEnabled = true;
			this.cmbSendType.Items.AddRange(new object[] {
				Msg.EMAIL1,
				StringTable.elf(1331093655),
				StringTable.elf(1330939801)});
			this.cmbSendType.Label = StringTable.elf(1330939760);
			this.cmbSendType.Location = new System.Drawing.Point(101, 59);
			this.cmbSendType.Mandatory = true;
			this.cmbSendType.Name = StringTable.elf(1330939823);
			this.cmbSendType.ReadOnly = false;
			this.cmbSendType.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.cmbSendType.Size = new System.Drawing.Size(80, 22);
			this.cmbSendType.TabIndex = 2;
			this.cmbSendType.SelectedIndexChanged += new System.EventHandler(this.sendtype_changed);
			// 
			// LinkedDatePicker
			// 
			this.LinkedDatePicker.BackColor = System.Drawing.Color.White;
			this.LinkedDatePicker.Enabled = false;
			this.LinkedDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.LinkedDatePicker.Label = null;
			this.LinkedDatePicker.Location = new System.Drawing.Point(101, 140);
			this.LinkedDatePicker.Mandatory = false;
			this.LinkedDatePicker.Name = StringTable.elf(1330939835);
			this.LinkedDatePicker.ReadOnly = true;
			this.LinkedDatePicker.Size = new System.Drawing.Size(80, 20);
			this.LinkedDatePicker.TabIndex = 5;
			// 
			// dtDate
			// 
			this.dtDate.BackColor = System.Drawing.Color.White;
			this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDate.Label = null;
			this.dtDate.Location = new System.Drawing.Point(101, 34);
			this.dtDate.Mandatory = false;
			this.dtDate.Name = StringTable.elf(1331088479);
			this.dtDate.ReadOnly = false;
			this.dtDate.Size = new System.Drawing.Size(80, 20);
			this.dtDate.TabIndex = 1;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(9, 38);
			this.lblDate.Name = StringTable.elf(1331046184);
			this.lblDate.Size = new System.Drawing.Size(89, 14);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = StringTable.elf(1331061033);
			this.lblDate.UseVisualThemeForForeground = false;
			// 
			// txtRemarks
			// 
			this.txtRemarks.BackColor = System.Drawing.Color.White;
			this.txtRemarks.DataType = teldeVex.FieldDataType.String;
			this.txtRemarks.FormatString = string.Empty;
			this.txtRemarks.Label = null;
			this.txtRemarks.Location = new System.Drawing.Point(101, 165);
			this.txtRemarks.Mandatory = false;
			this.txtRemarks.Multiline = true;
			this.txtRemarks.Name = StringTable.elf(1330939850);
			this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemarks.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.txtRemarks.Size = new System.Drawing.Size(343, 101);
			this.txtRemarks.TabIndex = 6;
			// 
			// txtRefNumber
			// 
			this.txtRefNumber.BackColor = System.Drawing.Color.White;
			this.txtRefNumber.DataType = teldeVex.FieldDataType.String;
			this.txtRefNumber.FormatString = string.Empty;
			this.txtRefNumber.Label = null;
			this.txtRefNumber.Location = new System.Drawing.Point(101, 9);
			this.txtRefNumber.Mandatory = false;
			this.txtRefNumber.Name = StringTable.elf(1331088488);
			this.txtRefNumber.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.txtRefNumber.Size = new System.Drawing.Size(100, 20);
			this.txtRefNumber.TabIndex = 0;
			// 
			// lblLinkedDate
			// 
			this.lblLinkedDate.Location = new System.Drawing.Point(9, 143);
			this.lblLinkedDate.Name = StringTable.elf(1331048005);
			this.lblLinkedDate.Size = new System.Drawing.Size(89, 14);
			this.lblLinkedDate.TabIndex = 0;
			this.lblLinkedDate.Text = StringTable.elf(1330939857);
			this.lblLinkedDate.UseVisualThemeForForeground = false;
			// 
			// lblLinkedItem
			// 
			this.lblLinkedItem.Location = new System.Drawing.Point(9, 116);
			this.lblLinkedItem.Name = StringTable.elf(1331048033);
			this.lblLinkedItem.Size = new System.Drawing.Size(89, 14);
			this.lblLinkedItem.TabIndex = 0;
			this.lblLinkedItem.Text = StringTable.elf(1330939083);
			this.lblLinkedItem.UseVisualThemeForForeground = false;
			// 
			// lblAttachment
			// 
			this.lblAttachment.Location = new System.Drawing.Point(9, 275);
			this.lblAttachment.Name = StringTable.elf(1331046780);
			this.lblAttachment.Size = new System.Drawing.Size(89, 14);
			this.lblAttachment.TabIndex = 0;
			this.lblAttachment.Text = StringTable.elf(1330905984);
			this.lblAttachment.UseVisualThemeForForeground = false;
			// 
			// lblRecipients
			// 
			this.lblRecipients.Location = new System.Drawing.Point(461, 35);
			this.lblRecipients.Name = StringTable.elf(1331044050);
			this.lblRecipients.Size = new System.Drawing.Size(44, 14);
			this.lblRecipients.TabIndex = 0;
			this.lblRecipients.Text = StringTable.elf(1330939901);
			this.lblRecipients.UseVisualThemeForForeground = false;
			// 
			// lblCC
			// 
			this.lblCC.Location = new System.Drawing.Point(9, 459);
			this.lblCC.Name = StringTable.elf(1331043984);
			this.lblCC.Size = new System.Drawing.Size(89, 14);
			this.lblCC.TabIndex = 0;
			this.lblCC.Text = StringTable.elf(1330939890);
			this.lblCC.UseVisualThemeForForeground = false;
			this.lblCC.Visible = false;
			// 
			// lblGroup
			// 
			this.lblGroup.Location = new System.Drawing.Point(461, 12);
			this.lblGroup.Name = StringTable.elf(1331044065);
			this.lblGroup.Size = new System.Drawing.Size(87, 14);
			this.lblGroup.TabIndex = 0;
			this.lblGroup.Text = StringTable.elf(1331092641);
			this.lblGroup.UseVisualThemeForForeground = false;
			// 
			// lblSendType
			// 
			this.lblSendType.Location = new System.Drawing.Point(9, 62);
			this.lblSendType.Name = StringTable.elf(1331048086);
			this.lblSendType.Size = new System.Drawing.Size(89, 14);
			this.lblSendType.TabIndex = 0;
			this.lblSendType.Text = StringTable.elf(1330939760);
			this.lblSendType.UseVisualThemeForForeground = false;
			// 
			// lblRemarks
			// 
			this.lblRemarks.Location = new System.Drawing.Point(9, 169);
			this.lblRemarks.Name = StringTable.elf(1331044045);
			this.lblRemarks.Size = new System.Drawing.Size(89, 14);
			this.lblRemarks.TabIndex = 0;
			this.lblRemarks.Text = StringTable.elf(1331060855);
			this.lblRemarks.UseVisualThemeForForeground = false;
			// 
			// lblLinkedType
			// 
			this.lblLinkedType.Location = new System.Drawing.Point(9, 89);
			this.lblLinkedType.Name = StringTable.elf(1331051163);
			this.lblLinkedType.Size = new System.Drawing.Size(89, 14);
			this.lblLinkedType.TabIndex = 0;
			this.lblLinkedType.Text = StringTable.elf(1330939114);
			this.lblLinkedType.UseVisualThemeForForeground = false;
			// 
			// lblRefNumber
			// 
			this.lblRefNumber.Location = new System.Drawing.Point(9, 12);
			this.lblRefNumber.Name = StringTable.elf(1331051140);
			this.lblRefNumber.Size = new System.Drawing.Size(89, 14);
			this.lblRefNumber.TabIndex = 0;
			this.lblRefNumber.Text = StringTable.elf(1331061048);
			this.lblRefNumber.UseVisualThemeForForeground = false;
			// 
			// tabList
			// 
			this.tabList.ActiveControl = null;
			this.tabList.Controls.Add(this.lstMain);
			this.tabList.KeyTip = null;
			this.tabList.Name = StringTable.elf(1331060803);
			this.tabList.Size = new System.Drawing.Size(922, 488);
			this.tabList.TabIndex = 0;
			this.tabList.Text = StringTable.elf(1330939416);
			// 
			// lstMain
			// 
			this.lstMain.BackColor = System.Drawing.Color.Transparent;
			this.lstMain.ColTypes = null;
			this.lstMain.Columns = null;
			this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMain.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstMain.Location = new System.Drawing.Point(0, 0);
			this.lstMain.LocTitles = null;
			this.lstMain.Name = StringTable.elf(1331060816);
			this.lstMain.ShowContextMenu = false;
			this.lstMain.Size = new System.Drawing.Size(922, 488);
			this.lstMain.TabIndex = 0;
			this.lstMain.Titles = null;
			// 
			// tabNotes
			// 
			this.tabNotes.ActiveControl = null;
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.KeyTip = null;
			this.tabNotes.Name = StringTable.elf(1331060838);
			this.tabNotes.Size = new System.Drawing.Size(922, 488);
			this.tabNotes.TabIndex = 2;
			this.tabNotes.Text = StringTable.elf(1331060855);
			// 
			// txtNotes
			// 
			this.txtNotes.BackColor = System.Drawing.Color.White;
			this.txtNotes.DataType = teldeVex.FieldDataType.String;
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.FormatString = string.Empty;
			this.txtNotes.Label = null;
			this.txtNotes.Location = new System.Drawing.Point(0, 0);
			this.txtNotes.Mandatory = false;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = StringTable.elf(1331060875);
			this.txtNotes.SelectedBackColor = System.Drawing.Color.LightYellow;
			this.txtNotes.Size = new System.Drawing.Size(922, 488);
			this.txtNotes.TabIndex = 0;
			// 
			// TransmittalForm
			// 
			this.ClientSize = new System.Drawing.Size(938, 582);
			this.Controls.Add(this.tabPage1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.elf(1331128573);
			this.ShowActionButton = true;
			this.ShowAttachBtn = true;
			this.ShowPrintBtn = true;
			this.Text = Msg.DGCTRANSMITTAL;
			this.Load += new System.EventHandler(this.TransmittalForm_Load);
			this.Controls.SetChildIndex(this.tabPage1, 0);
			this.Controls.SetChildIndex(this.pnlBar, 0);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabList.ResumeLayout(false);
			this.tabNotes.ResumeLayout(false);
			this.tabNotes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
