/*
 * Windows form for entering subcontract invoices. It has a list tab of existing invoices, an entry
 * tab where a supplier and a sub-order are picked and amounts typed, and a multiline notes tab.
 * The amount boxes are chained through TextChanged handlers: boxes 6 and 5 add up to box 12, box
 * 12 times the percent in box 11 gives box 10, and box 12 less box 10 gives box 9. AfterSave posts
 * those amounts as SubConAccount lines through the two UpdJournal overloads and DelJournal. Action
 * menu items, added per the user's group permissions, move jrstatus between Pending, validated and
 * Close, create payment vouchers and email the supplier.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace garreLix
{
	/// <summary>
	/// Builds on BaseForm and uses its curtab, EditDataSource, DeleteTables, screenid, iMode,
	/// focusctrl and action-menu members; the record being edited is held in curtab.
	/// </summary>
	public sealed class SubcontractInvoiceForm : BaseForm
	{
        /// <summary>
        /// Holds the designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.TabControl tabControl1;
        private Elegant.Ui.TabPage tabPage1;
        /// <summary>
        /// Supplier picker. It is read-only and mandatory, so a value comes only through the list
        /// that displayItemSuplList opens from its custom drop-down.
        /// </summary>
        private teldeVex.VALRARIXCustComboBox customComboBox1;
        private teldeVex.VALRARIXDateTimePicker dateTimePicker1;
        /// <summary>
        /// Document number; AfterNew and AfterValidata fill it and lock it when numbering is
        /// automatic.
        /// </summary>
        private teldeVex.VALRARIXTextBox textBox1;
        private Elegant.Ui.TabPage tabPage2;
        /// <summary>
        /// Invoice list on the first tab; the action handlers act on its selected row id.
        /// </summary>
        private VALRARIXListView listViewBase1;
        private Elegant.Ui.TabPage tabPage3;
        /// <summary>
        /// Its custom drop-down runs displayDefaultItem, which clears the supplier, sub-order and
        /// amount fields.
        /// </summary>
        public DropDownComboBox refCombo;
        private teldeVex.VALRARIXTextBox valrarixTextBox3;
        /// <summary>
        /// Sub-order picker, read-only, filled by displayItemSuborderList; it is cleared whenever
        /// the supplier changes.
        /// </summary>
        private teldeVex.VALRARIXCustComboBox valrarixCustComboBox1;
        /// <summary>
        /// Takes pdate from the chosen sub-order row; AfterEdit can disable it.
        /// </summary>
        private teldeVex.VALRARIXDateTimePicker valrarixDateTimePicker1;
        private teldeVex.VALRARIXTextBox valrarixTextBox4;
        private Elegant.Ui.Label label1;
        private Elegant.Ui.Label label2;
        private Elegant.Ui.Label label3;
        private Elegant.Ui.Label label4;
        private Elegant.Ui.Label label5;
        private Elegant.Ui.Label label6;
        private Elegant.Ui.Label label7;
        private Elegant.Ui.Label label8;
        private Elegant.Ui.Label label9;
        private Elegant.Ui.Label label10;
        private Elegant.Ui.Label label11;
        /// <summary>
        /// Set to the current time by displayDefaultItem; nothing else in this form writes it.
        /// </summary>
        private teldeVex.VALRARIXDateTimePicker valrarixDateTimePicker2;
        /// <summary>
        /// Amount debited to subcontax by UpdJournal; each change recomputes box 12.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox5;
        /// <summary>
        /// Amount debited to subconac by UpdJournal; each change recomputes box 12.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox6;
        private Elegant.Ui.Label label12;
        private Elegant.Ui.Label label13;
        private Elegant.Ui.Label label14;
        private Elegant.Ui.Label label15;
        private Elegant.Ui.Label label16;
        private Elegant.Ui.Label label17;
        /// <summary>
        /// Shows "Pending" after AfterNew and is never editable.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox7;
        private teldeVex.VALRARIXTextBox valrarixTextBox8;
        /// <summary>
        /// Net amount, box 12 less box 10; read-only, so it changes only through CalcNet or
        /// displayItemSuborderList.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox9;
        /// <summary>
        /// Retention amount, credited to subconretainac; read-only and recomputed from boxes 12 and
        /// 11.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox10;
        /// <summary>
        /// Retention percent; CalcRetention rejects values above 30.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox11;
        /// <summary>
        /// Total of boxes 6 and 5; read-only, and a change to it recomputes both retention and net.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox12;
        /// <summary>
        /// Multiline text box that fills the third tab.
        /// </summary>
        private teldeVex.VALRARIXTextBox valrarixTextBox13;
        /// <summary>
        /// Hidden; holds the scid of the chosen sub-order and is cleared together with the
        /// sub-order combo.
        /// </summary>
        private teldeVex.VALRARIXLabel valrarixLabel1;
        /// <summary>
        /// Hidden; when its IntegerValue is above zero, both pickers restrict their lists to that
        /// entry.
        /// </summary>
        public teldeVex.VALRARIXLabel entryIdLabel;
        /// <summary>
        /// Hidden; holds the chosen supplier id, which the sub-order list requires and UpdJournal
        /// reads to find the supplier's account.
        /// </summary>
        public teldeVex.VALRARIXLabel supplierIdLabel;
        /// <summary>
        /// Hidden; receives a copy of the net amount when a sub-order with a positive amount is
        /// picked.
        /// </summary>
        private teldeVex.VALRARIXLabel valrarixLabel4;
		
		/// <summary>
		/// InitializeComponent must run first because the later settings and the Load handler use
		/// the controls it creates.
		/// </summary>
		public SubcontractInvoiceForm()
		{
        ////##gui_parm_start          
           
			InitializeComponent();
			
			//构造参数
		    curtab = new SubContractInvoice();                  //主表
			EditDataSource = "SubContractInvoice";              //编辑数据源  
			DeleteTables = "SubContractInvoice";                //删除表名号
			
			screenid = 98;                                      //进程ID号

        ////##gui_parm_end			
		}
        
        /// <summary>
        /// Wired to Load. It sets up the list, starts a blank record, then builds the action menu.
        /// The list shows only the current company and year, hides jrstatus 'X' and puts the newest
        /// jrdate first.
        /// </summary>
        private void SubContractInvoice_Load(object sender, System.EventArgs e)
        {
            listViewBase1.Titles = "\xDA5F";
            listViewBase1.Columns = "jrstatus,jrno,jrdate,accname,jramount,accbalance,paystatus,otamount,duedate,ddocuno";
            // One flag per entry in Columns, in the same order; ten flags for ten columns.
            listViewBase1.ColSeq = "0,0,0,1,0,0,0,0,0,1";
            listViewBase1.Init("SubContractInvoice", "compid=" + UserProfile.compid + " and yearid=" + UserProfile.yearid, "jrstatus <> 'X' ORDER BY jrdate DESC");
            
            this.focusctrl = this.textBox1;
            
            // New runs before SetUserPermission, so the blank entry record exists before any
            // action item is added.
            this.New();
            SetUserPermission();
            tabControl1.SelectFirstTab();
            
            // InitializeComponent turns the print button on; it is turned off again here after
            // loading.
            base.ShowPrintBtn = false;
        }

        /// <summary>
        /// Works out five flags and adds one action-menu item for each flag that is set. Admins get
        /// all five. A user whose group id for this screen is 0 gets none. Otherwise a flag is set
        /// only when GetUserGroupPermission returns exactly 1 for PRINT, CLOSE, CHANGE, OPEN or
        /// DELETE. The items are added in that order.
        /// </summary>
        private void SetUserPermission()
        {   
            
            bool mP = false;
            bool mC = false;
            bool mV = false; // Change
            bool mO = false; // Open
            bool mD = false; // Delete
            
            if (UserProfile.IsAdmin == 1)
            {
                mP = true;
                mC = true;
                mV = true;
                mO = true;
                mD = true;
                
            }
            else
            {         
                int mUserGroupid = 0;
                int mgp = 0; // print
                int mgc = 0; // Close
                int mgn = 0; // Change
                int mgo = 0; // Open
                int mgd = 0; // Delete

                mUserGroupid = UserPermission.GetUserGroupid(this.screenid);
                if (mUserGroupid == 0)
                {
                    mP = false;
                    mC = false;
                    mV = false;
                    mO = false;
                    mD = false;
                }
                else
                {
                    mgp = UserPermission.GetUserGroupPermission(this.screenid, "PRINT", mUserGroupid);
                    if (mgp == 1)
                    {
                        mP = true;
                    }
                    else
                    {
                        mP = false;
                    }
                    // Close
                    mgc = UserPermission.GetUserGroupPermission(this.screenid, "CLOSE", mUserGroupid);
                    if (mgc == 1)
                    {
                        mC = true;
                    }   
                    else
                    {
                        mC = false;
                    }                 
                
                    // Change
                    mgn = UserPermission.GetUserGroupPermission(this.screenid, "CHANGE", mUserGroupid);
                    if (mgn == 1)
                    {
                        mV = true;
                    }
                    else
                    {
                        mV = false;
                    }
                    // Open
                    mgo = UserPermission.GetUserGroupPermission(this.screenid, "OPEN", mUserGroupid);
                    if (mgo == 1)
                    {
                        mO = true;
                    }
                    else
                    {
                        mO = false;
                    }
                    // Delete
                    mgd = UserPermission.GetUserGroupPermission(this.screenid, "DELETE", mUserGroupid);
                    if (mgd == 1)
                    {
                        mD = true;
                    }
                    else
                    {
                        mD = false;
                    } 
                }                              
            }             
            
            // PRINT adds the item that moves Pending or Close to validated.
            if (mP)
            {
                this.ShowActionButton = true;
                Elegant.Ui.Button changestatus = this.AddActionMenu(StringTable.elf(1330919528));
                changestatus.Click += new EventHandler(changeStatusToolStripMenuItem1_Click);
            }
            // Whenever any flag is set, ShowActionButton ends up true; the !mP tests only skip a
            // repeat assignment.
            if (mC)
            {
                if (!mP)
                {
                   this.ShowActionButton = true;                         
                }
                Elegant.Ui.Button closejob = this.AddActionMenu("Close Job");
                closejob.Click += new EventHandler(closeJobToolStripMenuItem_Click);                
            }
            // CHANGE adds GenVoucher, which pays a validated invoice through voucherItemByProject.
            if (mV)
            {
                if (!mP)
                {
                    this.ShowActionButton = true;                           
                }
                Elegant.Ui.Button generatevocuher = this.AddActionMenu("GenVoucher");
                generatevocuher.Click += new EventHandler(changeStatusToolStripMenuItem_Click);                
            }
            // OPEN adds the report item; DELETE below adds Confirm Voucher, which emails the
            // supplier.
            if (mO)
            {
                if (!mP)
                {
                    this.ShowActionButton = true;  
                }
                Elegant.Ui.Button report = this.AddActionMenu(StringTable.elf(1331084855));
                report.Click += new EventHandler(reportToolStripMenuItem_Click);                
            }
            if (mD)
            {
                if (!mP)
                {
                    this.ShowActionButton = true;  
                }
                Elegant.Ui.Button closevoucher = this.AddActionMenu("Confirm Voucher");
                closevoucher.Click += new EventHandler(closeVoucherToolStripMenuItem_Click);                
            }
            
        }
        /// <summary>
        /// Custom drop-down handler of the supplier combo. With no entry id it lists all suppliers;
        /// with one, it lists that entry's suppliers. A null result, such as a cancelled list,
        /// leaves every field unchanged.
        /// </summary>
        private void displayItemSuplList(object sender)
        {
            DataRow[] res = null;
            if (entryIdLabel.IntegerValue <= 0)
            {
                res = Supplier.ShowList(this.customComboBox1, StringTable.elf(1331077056), null);
            }
            else
            {
                res = SubcontractEntry.ShowList(this.customComboBox1, entryIdLabel.IntegerValue, 0, StringTable.elf(1331074593), StringTable.elf(1331077056));
            }
            if (res != null)
            {
                // Only the first returned row is used.
                this.customComboBox1.Text = res[0]["accname"].ToString();                
                this.supplierIdLabel.Text = res[0]["suplid"].ToString();
                // Clearing the sub-order and its hidden scid keeps a sub-order of the previous
                // supplier from staying with the new one.
                this.valrarixCustComboBox1.Text = string.Empty;        // reset suborder on change of supplier
                this.valrarixLabel1.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Custom drop-down handler of the sub-order combo. It needs a supplier id above zero and
        /// passes the entry id, or 0 when there is none, to the list.
        /// </summary>
        private void displayItemSuborderList(object sender)
        {
            if (this.supplierIdLabel.IntegerValue <= 0)
            {
                garreLix.Msg.Warning("Please select Supplier first.");  
                return;
            }
            DataRow[] res = null;
            if (entryIdLabel.IntegerValue <= 0)
            {                
                 res = garreLix.SubcontractEntry.ShowList(valrarixCustComboBox1, this.supplierIdLabel.IntegerValue, null, 0);
            }
            else
            {
                 res = garreLix.SubcontractEntry.ShowList(valrarixCustComboBox1, this.supplierIdLabel.IntegerValue, null, entryIdLabel.IntegerValue);
            }
            
            if (res != null)
            {
                this.valrarixCustComboBox1.Text = res[0]["pono"].ToString();
                this.valrarixLabel1.Text = res[0]["scid"].ToString();
                this.valrarixDateTimePicker1.Text = res[0]["pdate"].ToString();
                // Each assignment here that changes a box's text fires that box's handler chain,
                // so later lines overwrite what the chain computed. Box 12 is set after boxes 6
                // and 5 have recomputed it, and box 10 after box 11 has recomputed it. The row's
                // amount and balance therefore stand, and CalcRetention may warn and clear box 11
                // if otamount exceeds 30.
                this.valrarixTextBox6.Text = res[0]["payableamt"].ToString();
                this.valrarixTextBox5.Text = res[0]["balanceatt"].ToString();
                this.valrarixTextBox12.Text = res[0]["amount"].ToString();
                this.valrarixTextBox11.Text = res[0]["otamount"].ToString();
                this.valrarixTextBox10.Text = res[0]["balance"].ToString();
                 
                // Net is worked out again from the row values; for example, amount 1000 and
                // balance 50 give 950.
                this.valrarixTextBox9.Text = (this.valrarixTextBox12.DoubleValue - this.valrarixTextBox10.DoubleValue).ToString();
                if (this.valrarixTextBox12.DoubleValue > 0)
                {
                    this.valrarixLabel4.Text = this.valrarixTextBox9.DoubleValue.ToString();
                }           
                this.valrarixTextBox6.ReadOnly = false;
                this.valrarixTextBox5.ReadOnly = false;
                // After a sub-order is picked, its percent cannot be edited; AfterNew makes it
                // editable again.
                this.valrarixTextBox11.ReadOnly = true;
            }
        }
 
        /// <summary>
        /// Runs from the refCombo drop-down. It resets box 3's colour only when refCombo has text,
        /// then blanks the supplier, sub-order and amounts and sets both dates to now. Blanking
        /// boxes 6, 5, 11 and 10 also fires the calculation chain along the way.
        /// </summary>
        private void displayDefaultItem(object sender)
        {
            if(this.refCombo.Text != string.Empty)
            {
                this.valrarixTextBox3.ResetColor();
            }
            
            this.supplierIdLabel.Text = string.Empty;
            this.customComboBox1.Text = string.Empty;
            this.valrarixCustComboBox1.Text = string.Empty;
            this.valrarixDateTimePicker1.Text = System.DateTime.Now.ToString();
            this.valrarixTextBox6.Text = string.Empty;
            this.valrarixTextBox5.Text = string.Empty;
            this.valrarixTextBox12.Text = string.Empty;
            this.valrarixDateTimePicker2.Text = System.DateTime.Now.ToString();
            this.valrarixTextBox11.Text = string.Empty;
            this.valrarixTextBox10.Text = string.Empty;
            this.valrarixTextBox9.Text = string.Empty;            
        }
        
        /// <summary>
        /// Prepares a new record. With automatic numbering it draws the next number, stores the
        /// returned auto key in ddocuid and locks the number box. Otherwise the number is typed by
        /// hand and ddocuid is 0. It also re-enables the fields that AfterEdit may have disabled.
        /// </summary>
        public void AfterNew()
        {
            int mautokeyvalue = 0;
            if (Document.IsAuto("SubContractInvoice"))
            {                
                this.textBox1.Text = Document.NewID("SubContractInvoice", ref mautokeyvalue, string.Empty, true);
                curtab.SetValue("ddocuid", mautokeyvalue);
                this.textBox1.ReadOnly = true;                
            }
            else
            {   
                this.textBox1.ReadOnly = false;
                curtab.SetValue("ddocuid", 0);
            }
            this.valrarixTextBox7.Text = "Pending";
            this.valrarixTextBox8.Text = "Pending";
            this.refCombo.Enabled = true;
            this.customComboBox1.Enabled = true;
            this.valrarixCustComboBox1.Enabled = true;
            this.valrarixDateTimePicker1.Enabled = true;
            this.valrarixTextBox6.ReadOnly = false;
            this.valrarixTextBox5.ReadOnly = false;
            this.valrarixTextBox11.ReadOnly = false;
        }
        
        /// <summary>
        /// UpdJournal keys every posted line on curtab.ID, which is why posting is done here, after
        /// the record is saved.
        /// </summary>
        public void AfterSave()
        {
            UpdJournal();
        }
        
        /// <summary>
        /// Runs only when iMode is 0 and numbering is automatic. It draws another number, stores
        /// its key in ddocuid and replaces the number box text if it differs, so the number drawn
        /// in AfterNew does not stand. It always returns true, so it never blocks validation.
        /// </summary>
        public bool AfterValidata()
        {
            if (this.iMode == 0)           
            {
                string mdocno = string.Empty;
               
                int mautokeyvalue = 0;
                            
                if (Document.IsAuto("SubContractInvoice"))
                {
                    mdocno = Document.NewID("SubContractInvoice", ref mautokeyvalue, string.Empty, true);
                    curtab.SetValue("ddocuid", mautokeyvalue);
                    if (this.textBox1.Text != mdocno)
                    {
                        this.textBox1.Text = mdocno;                    
                    }
                }
            }        
            return true;
        }
        
        /// <summary>
        /// Locks supplier, sub-order and date once the selected list row shows paystatus Fully Paid,
        /// or status validated with paystatus Pending. The test reads the list row, not the opened record.
        /// </summary>
        public void AfterEdit() 
        {
             // The row is taken from the list, so the checks below use the list's column values.
             DataRow mdr = listViewBase1.GetSelRow();
          
             if (mdr["paystatus"].ToString() == "Fully Paid" || (mdr["paystatus"].ToString() == "Pending" && mdr["jrstatus"].ToString() == "validated"))
             {
                 this.refCombo.Enabled = false;     // cannot update supplier once created
                 this.customComboBox1.Enabled = false;
                 this.valrarixCustComboBox1.Enabled = false;
                 this.valrarixDateTimePicker1.Enabled = false;
             }
        }
       
        
        /// <summary>
        /// Allows a delete only if nothing refers to the selected invoice: SubConAccount lines with
        /// that entryid, or subcontractinvoice rows whose typeno is that id. When both exist, the
        /// message ends with "Journal,Adjustment,". An id of zero or less is let through without
        /// any checks.
        /// </summary>
        public bool BeforeDelete() 
        {
             int mid = listViewBase1.GetSelItemId();
             int cnt = 0;             
            
            string result = string.Empty;
             
             if (mid > 0)
             {            
                 garreLix.SQLQuery q1 = new garreLix.SQLQuery("select entryid from SubConAccount where entryid=" + mid + "", false);
                 if (q1.Count > 0)
                 {
                     cnt += 1;
                     result += "Journal,";
                 }
                 garreLix.SQLQuery q2 = new garreLix.SQLQuery("select entryid from subcontractinvoice where typeno=" + mid + "", false);
                 if (q2.Count > 0)
                 {
                     cnt += 1;
                     result += "Adjustment,";
                 } 
             }
             
             if (cnt > 0)
             {
                 garreLix.Msg.Warning("Cannot delete Subcontract Invoice due to reference of " + result);
                 return false;
             }
             
             return true;
        }
        
        /// <summary>
        /// Writes one SubConAccount line for the pair of curtab.ID and account lvalue, so each
        /// invoice has at most one line per account made here. An account id of 0 means the account
        /// is not set, and the line is skipped. Name and code are copied from the Account record.
        /// </summary>
        private void UpdJournal(int lvalue, double ldebit, double lcredit)
        {   
            if (lvalue == 0)
            {
                    return;
            }
            
            garreLix.SubConAccount mcashdet = new garreLix.SubConAccount();      // Create a new Subcontract Account 
            garreLix.Account mac = new garreLix.Account();
            bool bNew = false;
            
            if (!mcashdet.Exists("entryid=" + curtab.ID + " and accid=" + lvalue + ""))
            {
                mcashdet.New();
                bNew = true;             
            }
            else
            {
                mcashdet.Open("entryid=" + curtab.ID + " and accid=" + lvalue + ""); 
            }
            
            mac.Open(lvalue);
            mcashdet.entryid = curtab.ID;
            mcashdet.accid = lvalue;
            mcashdet.accname = mac.accname;
            mcashdet.acccode = mac.acccode;
                        
            mcashdet.dbamt = ldebit;                
            mcashdet.cramt = lcredit;
            
            
            // A new line is saved and an existing one is updated in place, so posting again after
            // an edit replaces the amounts instead of adding lines.
            if (bNew)
            {               
                mcashdet.Save();
            }
            else
            {
                mcashdet.Update();            
            }
        }
        
        /// <summary>
        /// Removes the line for the current invoice and the given account. It does nothing in iMode
        /// 0 or for account 0.
        /// </summary>
        private void DelJournal(int lvalue)
        {
            if (this.iMode == 0)
            {
                return;
            }

            if (lvalue == 0)
            {
                return;
            }	

            SubConAccount mdetail = new SubConAccount();            

            mdetail.Delete("entryid=" + curtab.ID + " and accid=" + lvalue + "");
        }
        
        /// <summary>
        /// Posts the saved invoice as SubConAccount lines. Box 6 debits subconac, box 5 debits
        /// subcontaxac, box 10 is credited to subconretainac, and the total in box 12 less that
        /// retention is credited to the supplier's account. An amount of zero or less removes that
        /// line instead. Example: 6 =
        /// 1000 and 5 = 60 post debits of 1000 and 60 and a supplier credit of 1060.
        /// </summary>
        private void UpdJournal()
        {
            // The supplier is opened by the hidden id label; its accid receives the credit in the
            // last step.
            garreLix.Supplier msupp = new garreLix.Supplier();
            msupp.Open(supplierIdLabel.IntegerValue);
                       
            if (this.valrarixTextBox6.DoubleValue > 0)
            {
                UpdJournal(QueryCache.CurrentAccountSettings.subconac, this.valrarixTextBox6.DoubleValue, 0);
            }
            else 
            {
                DelJournal(QueryCache.CurrentAccountSettings.subconac);
            }
            
            if (this.valrarixTextBox5.DoubleValue > 0)
            {
                UpdJournal(QueryCache.CurrentAccountSettings.subcontaxac, this.valrarixTextBox5.DoubleValue, 0);
            }
            else 
            {
                DelJournal(QueryCache.CurrentAccountSettings.subcontaxac);
            }
            
            if (this.valrarixTextBox10.DoubleValue > 0)
            {
                UpdJournal(QueryCache.CurrentAccountSettings.subconretainac, 0, this.valrarixTextBox10.DoubleValue);
            }
            else 
            {
                DelJournal(QueryCache.CurrentAccountSettings.subconretainac);
            }
            
            if (this.valrarixTextBox12.DoubleValue > 0)
            {
                // Credit is the total less retention. Example: boxes 6 = 1000 and 5 = 60 with 5
                // percent give box 12 = 1060 and box 10 = 53. The result is debits of 1000 and 60
                // and credits of 53 and 1007, both sides totalling 1060.
                UpdJournal(msupp.accid, 0, this.valrarixTextBox12.DoubleValue - this.valrarixTextBox10.DoubleValue);
            }
            else 
            {
                DelJournal(msupp.accid);
            }
            
        }
        
        /// <summary>
        /// GenVoucher handler. The invoice is reopened from storage, and only a validated one goes
        /// on to voucherItemByProject; any other status gets a warning.
        /// </summary>
        private void changeStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int mid = listViewBase1.GetSelItemId();
            
            if (mid <= 0)
            {
                garreLix.Msg.Warning("Select record to change Status.");
                return;
            }
            
            SubContractInvoice msubcont = new SubContractInvoice();
            msubcont.Open(mid);
            
            if (msubcont.jrstatus == "validated") 
            {               
                voucherItemByProject(mid);
                return;
            }
            garreLix.Msg.Warning("Subcontract Invoice has not been approved.");
        }
        
        /// <summary>
        /// Status handler: Pending and Close both become validated, and the list is refreshed. A
        /// validated invoice is refused with a warning. Any other status is left as it is without a
        /// message.
        /// </summary>
        private void changeStatusToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int mid = listViewBase1.GetSelItemId();
            
            if (mid <= 0)
            {
                garreLix.Msg.Warning("Select record to change Status.");
                return;
            }
            
            SubContractInvoice msubcont = new SubContractInvoice();            
            msubcont.Open(mid);
                
            if (msubcont.jrstatus == "Pending") 
            {
                msubcont.jrstatus = "validated";
                msubcont.Update(garreLix.UserProfile.userid);
                this.listViewBase1.UpdateList(); 
                listViewBase1.Refresh();
                return;
            }
            if (msubcont.jrstatus == "validated")
            {
                 garreLix.Msg.Warning("Subcontract Invoice request has been validated, and not allowing changed of Status.");
                 return;
            }
            if (msubcont.jrstatus =="Close")
            {   
                msubcont.jrstatus = "validated";
                msubcont.Update(garreLix.UserProfile.userid);
                this.listViewBase1.UpdateList(); 
                listViewBase1.Refresh();
            }  
        }
        
        /// <summary>
        /// Confirm Voucher handler. It refuses an invoice whose list row shows Pending. It takes
        /// the group text from the refno of the bank voucher header whose detail refers to this
        /// invoice. It then loads the invoice's voucher rows, except those with status 'X', with
        /// the supplier's emailuser, and emails the first row.
        /// </summary>
        private void closeVoucherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int mid = listViewBase1.GetSelItemId();
            
            if (mid <= 0)
            {
                garreLix.Msg.Warning("Select record to change Status.");
                return;
            }
            
            string mjvaccname = ((object)listViewBase1.GetRowValue("jrstatus")).ToString();
            
            if (mjvaccname == "Pending")
            {
                garreLix.Msg.Warning("Invoice status is currently Pending...Please confirm Session date before proceed.");
                return;
            }
            garreLix.BVHeader msopo = new garreLix.BVHeader();
            garreLix.BVDetail mdsopo = new garreLix.BVDetail();
            
            int meid = 0;
            string mrefno = string.Empty;
            
            // The detail is found by refid equal to the invoice id; its entryid leads to the
            // header.
            mdsopo.Open("refid=" + mid + "" );
            meid = mdsopo.entryid;
            
            msopo.Open(meid);
            mrefno = msopo.refno;
            
            DataTable mdt = new DataTable();
            
            mdt = SQLQuery.GetTable(@"select SubContractInvoice.jrstatus, voucher.jrdate,voucher.jrno, voucher.jramount,SubContractInvoice.suppid,sp.emailuser as Email               
                                        from SubContractInvoice (nolock),voucher (nolock) , supplier (nolock) sp where voucher.entryid=SubContractInvoice.entryid and sp.suplid = SubContractInvoice.suppid and voucher.yearid=SubContractInvoice.yearid and voucher.compid=SubContractInvoice.compid and SubContractInvoice.entryid=" + mid + " and (voucher.status is null or voucher.status <> 'X')", null);
            if (mdt.Rows.Count == 0)
            {
                garreLix.Msg.Warning("No voucher found for this invoice.");
                return;
            }
            // The two extra columns are filled on row 0 only, before the table goes to
            // EmailSender.PreProcessData to build the message body.
            mdt.Columns.Add("HTMLDefaultGroup", System.Type.GetType("System.String"));
            mdt.Columns.Add("HTMLDefaultEmail", System.Type.GetType("System.String"));
            mdt.Rows[0]["HTMLDefaultEmail"] = "DefaultEmail";
            mdt.Rows[0]["HTMLDefaultGroup"] = mrefno;
            string detail1 = garreLix.EmailSender.PreProcessData(mdt);
            
            SQLQuery q = new SQLQuery(false);
            // The supplier's lasttransdate is set before the template is opened, so it is updated
            // even if no email goes out.
            q.Execute(@"update supplier set lasttransdate = getdate() where supplier.suplid = " + Convert.ToInt32(mdt.Rows[0]["suppid"].ToString()), null);
            
            garreLix.EmailTemplates ts = new garreLix.EmailTemplates();
            garreLix.EmailSender es = new garreLix.EmailSender();
           
            // Sending depends on the template with this fixed key opening; if it does not open,
            // nothing is sent and no message is shown.
            if (ts.Open("FID000007"))
            {
                int esid = ts.esid;                  
                string from = ts.emailuser;                
                string[] to;                
                string subject = ts.subject;
                
                string email = mdt.Rows[0]["Email"].ToString();
               
                if (mdt.Rows.Count > 0)
                {
                    string[] mto1 = {email};                   
                    to = mto1;       
                    
                    // An empty supplier emailuser gives the warning instead of a send.
                    if (email != string.Empty)
                    {                    
                        es.SendEmail(esid, from, to, subject, detail1, null, 0, 0);
                        return;
                    }
                    garreLix.Msg.Warning("Sorry, no email records retrieved."); 
                }
            }
        }
        
        /// <summary>
        /// Close Job handler. Pending becomes Close directly. A validated invoice is refused when
        /// it is Fully Paid or its dueamt is below payableamt, for example 400 due on 1000 payable.
        /// A validated invoice with paystatus Pending becomes Close, and the list is refreshed. An
        /// already closed one gets a warning.
        /// </summary>
        private void closeJobToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int mid = listViewBase1.GetSelItemId();

            if (mid <= 0)
            {
                garreLix.Msg.Warning("Select record to change Status.");
                return;
            }

            SubContractInvoice msconc = new SubContractInvoice();
            msconc.Open(mid);            
              
            if (msconc.jrstatus == "Pending")
            {
                msconc.jrstatus = "Close";
                msconc.Update(UserProfile.userid);
                return;
            }

            if (msconc.jrstatus == "validated") 
            {
                if (msconc.paystatus == "Fully Paid" || msconc.dueamt < msconc.payableamt) 
                {
                    Msg.Warning("Invoice has not been approved, closing process is no allow until approved.");
                    return;
                }    
            }
            
            if (msconc.jrstatus == "validated" && msconc.paystatus == "Pending")
            {   
                msconc.jrstatus = "Close";
                msconc.Update(UserProfile.userid);
                this.listViewBase1.UpdateList(); 
                listViewBase1.Refresh();
                return;
            }
            if (msconc.jrstatus == "Close")
            {   
                Msg.Warning("Subcontraction Invoice had been Closed already.");
            }
        }
        
        /// <summary>
        /// Opens the report dialog modally, in subcontract mode.
        /// </summary>
        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportDialog mreport = new ReportDialog();
            mreport.IsSubContract = true;
            mreport.ShowDialog();
        }
        
        /// <summary>
        /// Pays an invoice. The current due comes from PurchaseJournal.GetDue for the supplier's
        /// account and shows in CheckEntryForm. On OK, one of the two account types creates a CV
        /// voucher; any other creates a BV voucher with the cheque details. Each voucher gets two
        /// detail lines of the entered amount: a credit to the paying account and a debit to the
        /// supplier's account that refers back to the invoice.
        /// </summary>
        private void voucherItemByProject(int mid)
        {
            SubContractInvoice msubcon = new SubContractInvoice();
            msubcon.Open(mid);
            
            garreLix.Supplier msupp = new garreLix.Supplier();
            msupp.Open(msubcon.suppid);
            
            string mreftype = "SubContractInvoice";
            double mdueamt = garreLix.PurchaseJournal.GetDue(mid, msupp.accid, mreftype);
            
            CheckEntryForm mcheck = new CheckEntryForm();
            mcheck.AvailableBox.Text = mdueamt.ToString(garreLix.UserProfile.formatcur);

            if (mcheck.ShowDialog() == DialogResult.OK)
            {
                garreLix.Account mac = new garreLix.Account();
                
                if (mcheck.AccountTypeBox.Text == StringTable.elf(1331150280))
                {
                    garreLix.CVHeader mcvh = new garreLix.CVHeader();
                    garreLix.CVDetail mcvd = new garreLix.CVDetail();
                    int meid = 0;
                    mcvh.New();
                    mcvh.jrno = garreLix.Document.NewID("pymtcvs1", ref meid, "voucherno", true);
                    mcvh.jrdate = System.DateTime.Today;
                    mcvh.jramount = mcheck.AmountBox.DoubleValue;
                    mcvh.jrtype = "SubContractInvoice";
                    mcvh.accid = mcheck.AccountIdLabel.IntegerValue;
                    mcvh.compid = garreLix.UserProfile.compid;
                    mcvh.yearid = garreLix.UserProfile.yearid;
                    mcvh.ddocuid = meid;
                    mcvh.Save(0);
                    
                    mcvd.New();
                    mcvd.entryid = mcvh.ID;
                    // The CV credit line always goes to the cash account from the account
                    // settings, whatever account the dialog returned.
                    mcvd.accid = QueryCache.CurrentAccountSettings.cashac;
                    mac.Open(QueryCache.CurrentAccountSettings.cashac);
                    mcvd.accname = mac.accname;
                    mcvd.cramt = mcheck.AmountBox.DoubleValue;
                    mcvd.dbamt = 0;
                    mcvd.reftype = "";
                    mcvd.acctype = "Other";
                    mcvd.acccode = mac.acccode;
                    mcvd.Save();
                    
                    mcvd.New();
                    mcvd.entryid = mcvh.ID;
                    mcvd.refid = mid;
                    mcvd.refno = msubcon.invno;
                    mcvd.refdate = msubcon.invdate;
                    garreLix.Supplier mcvsupp = new garreLix.Supplier();
                    mcvsupp.Open(msubcon.suppid);
                    mcvd.accid = mcvsupp.accid;
                    mac.Open(mcvsupp.accid);
                    mcvd.accname = mac.accname;
                    mcvd.dbamt = mcheck.AmountBox.DoubleValue;
                    mcvd.cramt = 0;
                    mcvd.reftype = "SubContractInvoice";
                    mcvd.acctype = "Supplier";
                    mcvd.acccode = mac.acccode;
                    mcvd.Save();
                }
                else
                {
                    garreLix.BVHeader mbvh = new garreLix.BVHeader();
                    garreLix.BVDetail mbvd = new garreLix.BVDetail();
                    int meid = 0;
                    mbvh.New();
                    mbvh.jrno = garreLix.Document.NewID(StringTable.elf(1331057511), ref meid, string.Empty, true);
                    mbvh.accid = mcheck.AccountIdLabel.IntegerValue;
                    mbvh.jrdate = System.DateTime.Today;
                    mbvh.accname = mcheck.PayeeBox.Text;
                    mbvh.refno = mcheck.CheckNoBox.Text;
                    mbvh.refdate = mcheck.CheckDate.Value;
                    mbvh.jramount = mcheck.AmountBox.DoubleValue;
                    mbvh.jrtype = "SubContractInvoice";
                    mbvh.compid = garreLix.UserProfile.compid;
                    mbvh.yearid = garreLix.UserProfile.yearid;
                    mbvh.checkinfoid = mcheck.NameLabel.IntegerValue;
                    mbvh.ddocuid = meid;
                    mbvh.Save(0);
                    
                    mbvd.New();
                    mbvd.entryid = mbvh.ID;
                    mac.Open(mcheck.AccountIdLabel.IntegerValue);
                    mbvd.accid = mcheck.AccountIdLabel.IntegerValue;
                    mbvd.accname = mcheck.PayeeBox.Text;
                    mbvd.cramt = mcheck.AmountBox.DoubleValue;
                    mbvd.dbamt = 0;
                    mbvd.reftype = "";
                    mbvd.acctype = "Other";
                    mbvd.acccode = mac.acccode;
                    mbvd.Save();
                    
                    mbvd.New();
                    mbvd.entryid = mbvh.ID;
                    mbvd.refid = mid;
                    mbvd.refno = msubcon.invno;
                    mbvd.refdate = msubcon.invdate;
                    garreLix.Supplier mbvsupp = new garreLix.Supplier();
                    mbvsupp.Open(msubcon.suppid);
                    mbvd.accid = mbvsupp.accid;
                    mac.Open(mbvsupp.accid);
                    mbvd.accname = mac.accname;
                    mbvd.dbamt = mcheck.AmountBox.DoubleValue;
                    mbvd.cramt = 0;
                    mbvd.reftype = "SubContractInvoice";
                    mbvd.acctype = "Supplier";
                    mbvd.acccode = mac.acccode;
                    mbvd.Save();
                }
                
                // Due is read again after posting. 0 gives Fully Paid. A value not above the
                // earlier due gives Partial Paid; for example, due 1000, paid 400, and 600
                // returned. A higher value gives Pending. Each time dueamt is set to the new due.
                double mamtpaid = garreLix.PurchaseJournal.GetDue(mid, msupp.accid, mreftype);
                
                if (mamtpaid == 0) 
                {
                    msubcon.paystatus = "Fully Paid";
                    msubcon.dueamt = 0.00;
                }
                else if (mamtpaid <= mdueamt) 
                {
                    msubcon.paystatus = "Partial Paid";
                    msubcon.dueamt = mamtpaid;
                }                    
                else if (mamtpaid > 0) 
                {   
                    msubcon.paystatus = "Pending";
                    msubcon.dueamt = mamtpaid;
                }
                
                msubcon.Update(garreLix.UserProfile.userid);
                this.listViewBase1.UpdateList(); 
                listViewBase1.Refresh();                        
                garreLix.Msg.Info("Voucher generated Successfully.");
            }
            // The dialog is closed whether or not OK was pressed.
            mcheck.Close();
        }
        
        /// <summary>
        /// A new total recomputes retention, whose change to box 10 triggers CalcNet again, and
        /// then the net.
        /// </summary>
        private void valrarixTextBox12_TextChanged(object sender, EventArgs e)
        {
            CalcRetention();
            CalcNet();
        }
        
        /// <summary>
        /// Changing the percent updates box 10, and box 10's own handler then updates the net.
        /// </summary>
        private void valrarixTextBox11_TextChanged(object sender, EventArgs e)
        {
            CalcRetention();
        }
        
        /// <summary>
        /// Boxes 6 and 5 both feed CalcTotal. Box 12's handler then carries the change on, so
        /// typing 1000 in box 6 with box 5 at 60 and 5 percent yields 1060, 53 and 1007.
        /// </summary>
        private void valrarixTextBox6_TextChanged(object sender, EventArgs e)
        {
            CalcTotal();
        }
        
        private void valrarixTextBox5_TextChanged(object sender, EventArgs e)
        {
            CalcTotal();
        }
        
        private void valrarixTextBox10_TextChanged(object sender, EventArgs e)
        {
            CalcNet();
        }
        
        /// <summary>
        /// Retention is total times percent over 100, formatted with the user's currency format. A
        /// percent above 30 warns and clears box 11; that clear fires this method again with 0,
        /// which sets box 10 to zero. Exactly 30 is accepted.
        /// </summary>
        private void CalcRetention()
        {
            double mpercent = 0.00;
            if (this.valrarixTextBox11.DoubleValue > 30)
            {
                garreLix.Msg.Warning(StringTable.elf(1330951399));
                this.valrarixTextBox11.Text = string.Empty;
                return;
            }
            double mamount = this.valrarixTextBox12.DoubleValue;
            mpercent = this.valrarixTextBox11.DoubleValue;
            this.valrarixTextBox10.Text = (mamount * mpercent / 100).ToString(garreLix.UserProfile.formatcur);
        }
        
        /// <summary>
        /// Box 12 is always overwritten with the sum of boxes 6 and 5, so any value written into it
        /// directly stays only until one of them changes.
        /// </summary>
        private void CalcTotal()
        {
            this.valrarixTextBox12.Text = (this.valrarixTextBox6.DoubleValue + this.valrarixTextBox5.DoubleValue).ToString(garreLix.UserProfile.formatcur);
        }
        
        private void CalcNet()
        {
            this.valrarixTextBox9.Text = (this.valrarixTextBox12.DoubleValue - this.valrarixTextBox10.DoubleValue).ToString(garreLix.UserProfile.formatcur);
        }
        
        /// <summary>
        /// Disposes the designer components before the base form's own disposal.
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
        /// Designer layout. The tabs are added in the order list, entry, notes, with the entry tab
        /// selected at first. The drop-down handlers are attached to the three combos, and
        /// TextChanged handlers to boxes 6, 5, 11, 12 and 10. Boxes 12, 10 and 9 are read-only and
        /// have no tab stop, so only the calculations change them. The id and scid labels are
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new Elegant.Ui.TabControl();
            this.tabPage1 = new Elegant.Ui.TabPage();
            this.valrarixLabel4 = new teldeVex.VALRARIXLabel();
            this.supplierIdLabel = new teldeVex.VALRARIXLabel();
            this.entryIdLabel = new teldeVex.VALRARIXLabel();
            this.valrarixLabel1 = new teldeVex.VALRARIXLabel();
            this.label12 = new Elegant.Ui.Label();
            this.label13 = new Elegant.Ui.Label();
            this.label14 = new Elegant.Ui.Label();
            this.label15 = new Elegant.Ui.Label();
            this.label16 = new Elegant.Ui.Label();
            this.label17 = new Elegant.Ui.Label();
            this.label1 = new Elegant.Ui.Label();
            this.label2 = new Elegant.Ui.Label();
            this.label3 = new Elegant.Ui.Label();
            this.label4 = new Elegant.Ui.Label();
            this.label5 = new Elegant.Ui.Label();
            this.label6 = new Elegant.Ui.Label();
            this.label7 = new Elegant.Ui.Label();
            this.label8 = new Elegant.Ui.Label();
            this.label9 = new Elegant.Ui.Label();
            this.label10 = new Elegant.Ui.Label();
            this.label11 = new Elegant.Ui.Label();
            this.refCombo = new DropDownComboBox(this.components);
            this.valrarixCustComboBox1 = new teldeVex.VALRARIXCustComboBox();
            this.customComboBox1 = new teldeVex.VALRARIXCustComboBox();
            this.valrarixDateTimePicker2 = new teldeVex.VALRARIXDateTimePicker();
            this.valrarixDateTimePicker1 = new teldeVex.VALRARIXDateTimePicker();
            this.dateTimePicker1 = new teldeVex.VALRARIXDateTimePicker();
            this.valrarixTextBox7 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox8 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox9 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox10 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox11 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox12 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox5 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox6 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox4 = new teldeVex.VALRARIXTextBox();
            this.valrarixTextBox3 = new teldeVex.VALRARIXTextBox();
            this.textBox1 = new teldeVex.VALRARIXTextBox();
            this.tabPage2 = new Elegant.Ui.TabPage();
            this.listViewBase1 = new VALRARIXListView();
            this.tabPage3 = new Elegant.Ui.TabPage();
            this.valrarixTextBox13 = new teldeVex.VALRARIXTextBox();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBar
            // 
            this.pnlBar.Size = new System.Drawing.Size(845, 33);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(7, 42);
            this.tabControl1.Name = StringTable.elf(1331062357);
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.Size = new System.Drawing.Size(829, 344);
            this.tabControl1.TabIndex = 16;
            this.tabControl1.TabPages.AddRange(new Elegant.Ui.TabPage[] {
            this.tabPage2,
            this.tabPage1,
            this.tabPage3});
            this.tabControl1.Text = StringTable.elf(1331038982);
            // 
            // tabPage1
            // 
            this.tabPage1.ActiveControl = null;
            this.tabPage1.Controls.Add(this.valrarixLabel4);
            this.tabPage1.Controls.Add(this.supplierIdLabel);
            this.tabPage1.Controls.Add(this.entryIdLabel);
            this.tabPage1.Controls.Add(this.valrarixLabel1);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.refCombo);
            this.tabPage1.Controls.Add(this.valrarixCustComboBox1);
            this.tabPage1.Controls.Add(this.customComboBox1);
            this.tabPage1.Controls.Add(this.valrarixDateTimePicker2);
            this.tabPage1.Controls.Add(this.valrarixDateTimePicker1);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.valrarixTextBox7);
            this.tabPage1.Controls.Add(this.valrarixTextBox8);
            this.tabPage1.Controls.Add(this.valrarixTextBox9);
            this.tabPage1.Controls.Add(this.valrarixTextBox10);
            this.tabPage1.Controls.Add(this.valrarixTextBox11);
            this.tabPage1.Controls.Add(this.valrarixTextBox12);
            this.tabPage1.Controls.Add(this.valrarixTextBox5);
            this.tabPage1.Controls.Add(this.valrarixTextBox6);
            this.tabPage1.Controls.Add(this.valrarixTextBox4);
            this.tabPage1.Controls.Add(this.valrarixTextBox3);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.KeyTip = null;
            this.tabPage1.Name = StringTable.elf(1331062376);
            this.tabPage1.Size = new System.Drawing.Size(827, 322);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = StringTable.elf(1331062393);
            // 
            // valrarixLabel4
            // 
            this.valrarixLabel4.AutoSize = true;
            this.valrarixLabel4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.valrarixLabel4.Location = new System.Drawing.Point(331, 221);
            this.valrarixLabel4.Name = StringTable.elf(1331141328);
            this.valrarixLabel4.Size = new System.Drawing.Size(25, 14);
            this.valrarixLabel4.TabIndex = 27;
            this.valrarixLabel4.Text = StringTable.elf(1331089734);
            this.valrarixLabel4.Visible = false;
            // 
            // supplierIdLabel
            // 
            this.supplierIdLabel.AutoSize = true;
            this.supplierIdLabel.Location = new System.Drawing.Point(330, 118);
            this.supplierIdLabel.Name = StringTable.elf(1331103480);
            this.supplierIdLabel.Size = new System.Drawing.Size(40, 14);
            this.supplierIdLabel.TabIndex = 26;
            this.supplierIdLabel.Text = StringTable.elf(1331061086);
            this.supplierIdLabel.Visible = false;
            // 
            // entryIdLabel
            // 
            this.entryIdLabel.AutoSize = true;
            this.entryIdLabel.Location = new System.Drawing.Point(265, 68);
            this.entryIdLabel.Name = StringTable.elf(1331037764);
            this.entryIdLabel.Size = new System.Drawing.Size(43, 14);
            this.entryIdLabel.TabIndex = 25;
            this.entryIdLabel.Text = StringTable.elf(1330951960);
            this.entryIdLabel.Visible = false;
            // 
            // valrarixLabel1
            // 
            this.valrarixLabel1.AutoSize = true;
            this.valrarixLabel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.valrarixLabel1.Location = new System.Drawing.Point(265, 199);
            this.valrarixLabel1.Name = StringTable.elf(1330921459);
            this.valrarixLabel1.Size = new System.Drawing.Size(31, 14);
            this.valrarixLabel1.TabIndex = 24;
            this.valrarixLabel1.Text = StringTable.elf(1331059017);
            this.valrarixLabel1.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(380, 134);
            this.label12.Name = StringTable.elf(1331065992);
            this.label12.Size = new System.Drawing.Size(108, 14);
            this.label12.TabIndex = 4;
            this.label12.Text = StringTable.elf(1330921010);
            this.label12.UseVisualThemeForForeground = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(380, 111);
            this.label13.Name = StringTable.elf(1331081085);
            this.label13.Size = new System.Drawing.Size(108, 14);
            this.label13.TabIndex = 4;
            this.label13.Text = StringTable.elf(1330920999);
            this.label13.UseVisualThemeForForeground = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(380, 85);
            this.label14.Name = StringTable.elf(1331065261);
            this.label14.Size = new System.Drawing.Size(108, 14);
            this.label14.TabIndex = 4;
            this.label14.Text = StringTable.elf(1330921049);
            this.label14.UseVisualThemeForForeground = false;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(380, 61);
            this.label15.Name = StringTable.elf(1331066373);
            this.label15.Size = new System.Drawing.Size(108, 14);
            this.label15.TabIndex = 4;
            this.label15.Text = StringTable.elf(1331166502);
            this.label15.UseVisualThemeForForeground = false;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(380, 36);
            this.label16.Name = StringTable.elf(1331043179);
            this.label16.Size = new System.Drawing.Size(108, 14);
            this.label16.TabIndex = 4;
            this.label16.Text = StringTable.elf(1331166485);
            this.label16.UseVisualThemeForForeground = false;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(380, 10);
            this.label17.Name = StringTable.elf(1331043958);
            this.label17.Size = new System.Drawing.Size(108, 14);
            this.label17.TabIndex = 4;
            this.label17.Text = StringTable.elf(1331145406);
            this.label17.UseVisualThemeForForeground = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 266);
            this.label1.Name = StringTable.elf(1331043984);
            this.label1.Size = new System.Drawing.Size(103, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = StringTable.elf(1331140070);
            this.label1.UseVisualThemeForForeground = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 241);
            this.label2.Name = StringTable.elf(1331044045);
            this.label2.Size = new System.Drawing.Size(103, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = StringTable.elf(1331113421);
            this.label2.UseVisualThemeForForeground = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 85);
            this.label3.Name = StringTable.elf(1331044050);
            this.label3.Size = new System.Drawing.Size(103, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = StringTable.elf(1331061700);
            this.label3.UseVisualThemeForForeground = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 59);
            this.label4.Name = StringTable.elf(1331044065);
            this.label4.Size = new System.Drawing.Size(103, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = StringTable.elf(1331061670);
            this.label4.UseVisualThemeForForeground = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(11, 216);
            this.label5.Name = StringTable.elf(1331046780);
            this.label5.Size = new System.Drawing.Size(103, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = StringTable.elf(1331048101);
            this.label5.UseVisualThemeForForeground = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(11, 190);
            this.label6.Name = StringTable.elf(1331048086);
            this.label6.Size = new System.Drawing.Size(103, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = StringTable.elf(1331088893);
            this.label6.UseVisualThemeForForeground = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(11, 163);
            this.label7.Name = StringTable.elf(1331048005);
            this.label7.Size = new System.Drawing.Size(103, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = StringTable.elf(1330923151);
            this.label7.UseVisualThemeForForeground = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(11, 137);
            this.label8.Name = StringTable.elf(1331048033);
            this.label8.Size = new System.Drawing.Size(103, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = StringTable.elf(1331088434);
            this.label8.UseVisualThemeForForeground = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(11, 111);
            this.label9.Name = StringTable.elf(1331051163);
            this.label9.Size = new System.Drawing.Size(103, 14);
            this.label9.TabIndex = 4;
            this.label9.Text = StringTable.elf(1331088707);
            this.label9.UseVisualThemeForForeground = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(11, 35);
            this.label10.Name = StringTable.elf(1331046184);
            this.label10.Size = new System.Drawing.Size(103, 14);
            this.label10.TabIndex = 4;
            this.label10.Text = StringTable.elf(1331058773);
            this.label10.UseVisualThemeForForeground = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(11, 10);
            this.label11.Name = StringTable.elf(1331051140);
            this.label11.Size = new System.Drawing.Size(103, 14);
            this.label11.TabIndex = 4;
            this.label11.Text = StringTable.elf(1331058817);
            this.label11.UseVisualThemeForForeground = false;
            // 
            // refCombo
            // 
            this.refCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.refCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.refCombo.BackColor = System.Drawing.Color.White;
            this.refCombo.DataType = teldeVex.FieldDataType.String;
            this.refCombo.FormattingEnabled = true;
            this.refCombo.Label = null;
            this.refCombo.Location = new System.Drawing.Point(118, 107);
            this.refCombo.Mandatory = false;
            this.refCombo.Name = StringTable.elf(1331037898);
            this.refCombo.ReadOnly = false;
            this.refCombo.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.refCombo.Size = new System.Drawing.Size(121, 22);
            this.refCombo.TabIndex = 4;
            this.refCombo.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.displayDefaultItem);
            // 
            // valrarixCustComboBox1
            // 
            this.valrarixCustComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.valrarixCustComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.valrarixCustComboBox1.BackColor = System.Drawing.Color.White;
            this.valrarixCustComboBox1.DataType = teldeVex.FieldDataType.String;
            this.valrarixCustComboBox1.FormattingEnabled = true;
            this.valrarixCustComboBox1.Label = null;
            this.valrarixCustComboBox1.Location = new System.Drawing.Point(118, 186);
            this.valrarixCustComboBox1.Mandatory = false;
            this.valrarixCustComboBox1.Name = StringTable.elf(1331088422);
            this.valrarixCustComboBox1.ReadOnly = true;
            this.valrarixCustComboBox1.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixCustComboBox1.Size = new System.Drawing.Size(121, 22);
            this.valrarixCustComboBox1.TabIndex = 7;
            this.valrarixCustComboBox1.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.displayItemSuborderList);
            // 
            // customComboBox1
            // 
            this.customComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.customComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.customComboBox1.BackColor = System.Drawing.Color.White;
            this.customComboBox1.DataType = teldeVex.FieldDataType.String;
            this.customComboBox1.FormattingEnabled = true;
            this.customComboBox1.Label = null;
            this.customComboBox1.Location = new System.Drawing.Point(118, 159);
            this.customComboBox1.Mandatory = true;
            this.customComboBox1.Name = StringTable.elf(1331101960);
            this.customComboBox1.ReadOnly = true;
            this.customComboBox1.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.customComboBox1.Size = new System.Drawing.Size(198, 22);
            this.customComboBox1.TabIndex = 6;
            this.customComboBox1.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.displayItemSuplList);
            // 
            // valrarixDateTimePicker2
            // 
            this.valrarixDateTimePicker2.BackColor = System.Drawing.Color.White;
            this.valrarixDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.valrarixDateTimePicker2.Label = null;
            this.valrarixDateTimePicker2.Location = new System.Drawing.Point(118, 82);
            this.valrarixDateTimePicker2.Mandatory = false;
            this.valrarixDateTimePicker2.Name = StringTable.elf(1330921175);
            this.valrarixDateTimePicker2.ReadOnly = false;
            this.valrarixDateTimePicker2.Size = new System.Drawing.Size(80, 20);
            this.valrarixDateTimePicker2.TabIndex = 3;
            // 
            // valrarixDateTimePicker1
            // 
            this.valrarixDateTimePicker1.BackColor = System.Drawing.Color.White;
            this.valrarixDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.valrarixDateTimePicker1.Label = null;
            this.valrarixDateTimePicker1.Location = new System.Drawing.Point(118, 213);
            this.valrarixDateTimePicker1.Mandatory = false;
            this.valrarixDateTimePicker1.Name = StringTable.elf(1331136664);
            this.valrarixDateTimePicker1.ReadOnly = false;
            this.valrarixDateTimePicker1.Size = new System.Drawing.Size(80, 20);
            this.valrarixDateTimePicker1.TabIndex = 8;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.BackColor = System.Drawing.Color.White;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Label = null;
            this.dateTimePicker1.Location = new System.Drawing.Point(118, 32);
            this.dateTimePicker1.Mandatory = false;
            this.dateTimePicker1.Name = StringTable.elf(1331059169);
            this.dateTimePicker1.ReadOnly = false;
            this.dateTimePicker1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // valrarixTextBox7
            // 
            this.valrarixTextBox7.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox7.DataType = teldeVex.FieldDataType.String;
            this.valrarixTextBox7.FormatString = "";
            this.valrarixTextBox7.Label = null;
            this.valrarixTextBox7.Location = new System.Drawing.Point(491, 131);
            this.valrarixTextBox7.Mandatory = false;
            this.valrarixTextBox7.Name = StringTable.elf(1330909499);
            this.valrarixTextBox7.ReadOnly = true;
            this.valrarixTextBox7.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox7.Size = new System.Drawing.Size(121, 20);
            this.valrarixTextBox7.TabIndex = 16;
            this.valrarixTextBox7.TabStop = false;
            // 
            // valrarixTextBox8
            // 
            this.valrarixTextBox8.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox8.DataType = teldeVex.FieldDataType.String;
            this.valrarixTextBox8.FormatString = "";
            this.valrarixTextBox8.Label = null;
            this.valrarixTextBox8.Location = new System.Drawing.Point(491, 107);
            this.valrarixTextBox8.Mandatory = false;
            this.valrarixTextBox8.Name = StringTable.elf(1330921128);
            this.valrarixTextBox8.ReadOnly = true;
            this.valrarixTextBox8.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox8.Size = new System.Drawing.Size(121, 20);
            this.valrarixTextBox8.TabIndex = 15;
            this.valrarixTextBox8.TabStop = false;
            // 
            // valrarixTextBox9
            // 
            this.valrarixTextBox9.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox9.DataType = teldeVex.FieldDataType.Double;
            this.valrarixTextBox9.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixTextBox9.FormatString = "";
            this.valrarixTextBox9.Label = null;
            this.valrarixTextBox9.Location = new System.Drawing.Point(491, 82);
            this.valrarixTextBox9.Mandatory = true;
            this.valrarixTextBox9.Name = StringTable.elf(1330921146);
            this.valrarixTextBox9.ReadOnly = true;
            this.valrarixTextBox9.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox9.Size = new System.Drawing.Size(121, 21);
            this.valrarixTextBox9.TabIndex = 14;
            this.valrarixTextBox9.TabStop = false;
            // 
            // valrarixTextBox10
            // 
            this.valrarixTextBox10.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox10.DataType = teldeVex.FieldDataType.Double;
            this.valrarixTextBox10.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixTextBox10.FormatString = "";
            this.valrarixTextBox10.Label = null;
            this.valrarixTextBox10.Location = new System.Drawing.Point(491, 57);
            this.valrarixTextBox10.Mandatory = false;
            this.valrarixTextBox10.Name = StringTable.elf(1330951973);
            this.valrarixTextBox10.ReadOnly = true;
            this.valrarixTextBox10.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox10.Size = new System.Drawing.Size(121, 21);
            this.valrarixTextBox10.TabIndex = 13;
            this.valrarixTextBox10.TabStop = false;
            this.valrarixTextBox10.TextChanged += new System.EventHandler(this.valrarixTextBox10_TextChanged);
            // 
            // valrarixTextBox11
            // 
            this.valrarixTextBox11.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox11.DataType = teldeVex.FieldDataType.Percent;
            this.valrarixTextBox11.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixTextBox11.FormatString = "";
            this.valrarixTextBox11.Label = null;
            this.valrarixTextBox11.Location = new System.Drawing.Point(491, 32);
            this.valrarixTextBox11.Mandatory = false;
            this.valrarixTextBox11.Name = StringTable.elf(1331156781);
            this.valrarixTextBox11.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox11.Size = new System.Drawing.Size(121, 21);
            this.valrarixTextBox11.TabIndex = 12;
            this.valrarixTextBox11.TextChanged += new System.EventHandler(this.valrarixTextBox11_TextChanged);
            // 
            // valrarixTextBox12
            // 
            this.valrarixTextBox12.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox12.DataType = teldeVex.FieldDataType.Double;
            this.valrarixTextBox12.Font = new System.Drawing.Font(StringTable.elf(1331052196), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valrarixTextBox12.FormatString = "";
            this.valrarixTextBox12.Label = null;
            this.valrarixTextBox12.Location = new System.Drawing.Point(491, 7);
            this.valrarixTextBox12.Mandatory = true;
            this.valrarixTextBox12.Name = StringTable.elf(1331145264);
            this.valrarixTextBox12.ReadOnly = true;
            this.valrarixTextBox12.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox12.Size = new System.Drawing.Size(121, 21);
            this.valrarixTextBox12.TabIndex = 11;
            this.valrarixTextBox12.TabStop = false;
            this.valrarixTextBox12.TextChanged += new System.EventHandler(this.valrarixTextBox12_TextChanged);
            // 
            // valrarixTextBox5
            // 
            this.valrarixTextBox5.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox5.DataType = teldeVex.FieldDataType.Double;
            this.valrarixTextBox5.FormatString = "";
            this.valrarixTextBox5.Label = null;
            this.valrarixTextBox5.Location = new System.Drawing.Point(118, 263);
            this.valrarixTextBox5.Mandatory = false;
            this.valrarixTextBox5.Name = StringTable.elf(1331156374);
            this.valrarixTextBox5.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox5.Size = new System.Drawing.Size(121, 20);
            this.valrarixTextBox5.TabIndex = 10;
            this.valrarixTextBox5.TextChanged += new System.EventHandler(this.valrarixTextBox5_TextChanged);
            // 
            // valrarixTextBox6
            // 
            this.valrarixTextBox6.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox6.DataType = teldeVex.FieldDataType.Double;
            this.valrarixTextBox6.FormatString = "";
            this.valrarixTextBox6.Label = null;
            this.valrarixTextBox6.Location = new System.Drawing.Point(118, 238);
            this.valrarixTextBox6.Mandatory = false;
            this.valrarixTextBox6.Name = StringTable.elf(1330951989);
            this.valrarixTextBox6.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox6.Size = new System.Drawing.Size(121, 20);
            this.valrarixTextBox6.TabIndex = 9;
            this.valrarixTextBox6.TextChanged += new System.EventHandler(this.valrarixTextBox6_TextChanged);
            // 
            // valrarixTextBox4
            // 
            this.valrarixTextBox4.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox4.DataType = teldeVex.FieldDataType.String;
            this.valrarixTextBox4.FormatString = "";
            this.valrarixTextBox4.Label = null;
            this.valrarixTextBox4.Location = new System.Drawing.Point(118, 57);
            this.valrarixTextBox4.Mandatory = true;
            this.valrarixTextBox4.Name = StringTable.elf(1330921158);
            this.valrarixTextBox4.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox4.Size = new System.Drawing.Size(121, 20);
            this.valrarixTextBox4.TabIndex = 2;
            // 
            // valrarixTextBox3
            // 
            this.valrarixTextBox3.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox3.DataType = teldeVex.FieldDataType.String;
            this.valrarixTextBox3.FormatString = "";
            this.valrarixTextBox3.Label = null;
            this.valrarixTextBox3.Location = new System.Drawing.Point(118, 134);
            this.valrarixTextBox3.Mandatory = false;
            this.valrarixTextBox3.Name = StringTable.elf(1331037754);
            this.valrarixTextBox3.ReadOnly = true;
            this.valrarixTextBox3.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox3.Size = new System.Drawing.Size(198, 20);
            this.valrarixTextBox3.TabIndex = 5;
            this.valrarixTextBox3.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.DataType = teldeVex.FieldDataType.String;
            this.textBox1.FormatString = "";
            this.textBox1.Label = null;
            this.textBox1.Location = new System.Drawing.Point(118, 7);
            this.textBox1.Mandatory = true;
            this.textBox1.Name = StringTable.elf(1331058867);
            this.textBox1.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.ActiveControl = null;
            this.tabPage2.Controls.Add(this.listViewBase1);
            this.tabPage2.KeyTip = null;
            this.tabPage2.Name = StringTable.elf(1331060803);
            this.tabPage2.Size = new System.Drawing.Size(827, 322);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = StringTable.elf(1331060803);
            // 
            // listViewBase1
            // 
            this.listViewBase1.BackColor = System.Drawing.Color.Transparent;
            this.listViewBase1.ColTypes = null;
            this.listViewBase1.Columns = null;
            this.listViewBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBase1.Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewBase1.Location = new System.Drawing.Point(0, 0);
            this.listViewBase1.LocTitles = null;
            this.listViewBase1.Name = StringTable.elf(1331060816);
            this.listViewBase1.ShowContextMenu = false;
            this.listViewBase1.Size = new System.Drawing.Size(827, 322);
            this.listViewBase1.TabIndex = 0;
            this.listViewBase1.Titles = null;
            // 
            // tabPage3
            // 
            this.tabPage3.ActiveControl = null;
            this.tabPage3.Controls.Add(this.valrarixTextBox13);
            this.tabPage3.KeyTip = null;
            this.tabPage3.Name = StringTable.elf(1331060838);
            this.tabPage3.Size = new System.Drawing.Size(827, 322);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = StringTable.elf(1331060855);
            // 
            // valrarixTextBox13
            // 
            this.valrarixTextBox13.BackColor = System.Drawing.Color.White;
            this.valrarixTextBox13.DataType = teldeVex.FieldDataType.String;
            this.valrarixTextBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valrarixTextBox13.FormatString = "";
            this.valrarixTextBox13.Label = null;
            this.valrarixTextBox13.Location = new System.Drawing.Point(0, 0);
            this.valrarixTextBox13.Mandatory = false;
            this.valrarixTextBox13.Multiline = true;
            this.valrarixTextBox13.Name = StringTable.elf(1331060875);
            this.valrarixTextBox13.SelectedBackColor = System.Drawing.Color.LightYellow;
            this.valrarixTextBox13.Size = new System.Drawing.Size(827, 322);
            this.valrarixTextBox13.TabIndex = 17;
            // 
            // SubcontractInvoiceForm
            // 
            this.ClientSize = new System.Drawing.Size(845, 418);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.elf(1331129050);
            this.ShowActionButton = true;
            this.ShowAttachBtn = true;
            this.ShowPrintBtn = true;
            this.Text = "SubContractInvoice";
            this.Load += new System.EventHandler(this.SubContractInvoice_Load);
            this.Controls.SetChildIndex(this.pnlBar, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
