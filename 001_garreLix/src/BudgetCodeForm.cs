/*
 * Sets up a budget code maintenance form: the constructor fixes the screen id, a BudgetCode record
 * and the delete tables, and OnLoad configures the list view, then calls New(). AfterNew and
 * AfterValidata both ask garreLix.Document whether the same key is auto-numbered; if so, they
 * fetch an id and sequence number, show the id in fTxtName and store the number on curtab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;
using garreLix;

using teldeVex;
using garlaTecBiz;


	/// <summary>
	/// Form for maintaining budget codes.
	/// </summary>
	public sealed partial class BudgetCodeForm : BaseForm
    {
                public BudgetCodeForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.screenid = 11;
            this.curtab = new BudgetCode();
            DeleteTables = StringTable.elf(1331054571);
        }
        private void OnLoad(object sender, EventArgs e)
        {
            this.listView1.Titles = StringTable.elf(1331054238);
            this.listView1.Columns = StringTable.elf(1331054256);
            this.listView1.ColSeq = StringTable.elf(1331054319);
			// Init takes the same key as DeleteTables, plus a second argument suffixed with
			// UserProfile.compid.
			this.listView1.Init(StringTable.elf(1331054571), StringTable.elf(1331049501) + UserProfile.compid, StringTable.elf(1331047828));
			this.focusctrl = this.fTxtName;
			New();
			tabControl.SelectFirstTab();
        }

        #region BaseForm

        public void AfterNew()
        {
            int seqno = 0;
			if (garreLix.Document.IsAuto(StringTable.elf(1331054221)))
			{
				this.fTxtName.Text = garreLix.Document.NewID(StringTable.elf(1331054221), ref seqno, "", true);
				((BudgetCode)curtab).SetValue(StringTable.elf(1331063847), seqno);
				// Auto-numbered ids are read-only; otherwise the box stays editable and the
				// sequence number is reset to 0.
				this.fTxtName.ReadOnly = true;
			}
			else
			{
				this.fTxtName.ReadOnly = false;
				((BudgetCode)curtab).SetValue(StringTable.elf(1331063847), 0);
			}
        }

        public bool AfterValidata()
        {
            if (iMode == (int)Dmode.AddNew)
            {
				string id = "";
				int seqno = 0;
				// In add mode a fresh id is drawn again here and replaces the displayed one if
				// they differ.
				if (garreLix.Document.IsAuto(StringTable.elf(1331054221)))
				{
					id = garreLix.Document.NewID(StringTable.elf(1331054221), ref seqno, "", true);
					((BudgetCode)curtab).SetValue(StringTable.elf(1331063847), seqno);
					if (this.fTxtName.Text != id)
						this.fTxtName.Text = id;
				}
            }
            // Always returns true; this method only adjusts the id and never rejects.
            return true;
        }


        public void Print()
        {
			ReportPrinter.PrintBudgetCodeReport();
        }
        #endregion
}
