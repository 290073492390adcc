/*
 * Shows a dialog where the user picks a reporting period and, depending on which field panels are
 * made visible, lookup values such as an item, account, customer or employee. Each lookup combo
 * opens a pick list, then copies the chosen row's display text into the combo and its key into a
 * hidden label beside it. The Load handler sizes the form around whichever panels are visible. On
 * OK, mandatory fields are checked, the start and end dates are recomputed from the period index,
 * and the results are left in public fields for the caller to read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class DateRangeFilterForm : Form
{
	/// <summary>
	/// The start and end dates are filled only when OK passes validation; until then they hold
	/// default(DateTime).
	/// </summary>
	public DateTime SelectedStartDate;
	public DateTime SelectedEndDate;
	/// <summary>
	/// The constructor creates this table, and AddItemSelection is the only code here that writes
	/// to it.
	/// </summary>
	public Hashtable Selections;
	/// <summary>
	/// Holds the period text, or "start to end" in the user's date format for a custom range.
	/// </summary>
	public string SelectedPeriod;
	public DateRangeFilterForm()
	{
		this.InitializeComponent();
		this.Selections = new Hashtable();
	}
	
	/// <summary>
	/// ShowFieldGroups has to run before the form loads, because the layout below measures only the
	/// panels that are visible at that point.
	/// </summary>
	private void DateRangeFilterForm_Load(object p, EventArgs x)
	{
		this.BackColor = garreLix.UserProfile.backcolor;
		// Choosing index 0 ("Today") raises PeriodCombo_SelectedIndexChanged, so the pickers start
		// out filled and disabled.
		this.PeriodCombo.SelectedIndex = 0;
		if (this.ObjectPanel.Visible==true) {
			this.LoadObjects();
		}
		// The flow panel grows and shrinks with its visible children, so its height gives the
		// space the chosen panels need. For example, with a height of 62 and a Top of 7, both
		// buttons go to 89 and the form height becomes 62 + 27 + 60 = 149.
		this.fieldsFlowPanel.Refresh();
		int @as = this.fieldsFlowPanel.Height;
		this.okButton.Top = this.fieldsFlowPanel.Top + @as + 20;
		this.closeButton.Top = this.fieldsFlowPanel.Top + @as + 20;
		this.Height = @as + this.okButton.Height + 60;
	}
	
	private void LoadObjects()
	{
		// Walks the cached config query from its first row for Count rows, adding one object entry
		// per row. Calling it twice would add every object again.
		QueryCache.ConfigQuery.First();
		for (int p2 = 0; p2 < QueryCache.ConfigQuery.Count; p2++) {
			garreLix.ObjStruct p = default(garreLix.ObjStruct);
			p.objname = QueryCache.ConfigQuery.GetString("objname");
			p.objid = QueryCache.ConfigQuery.GetInt32("objid");
			QueryCache.ConfigQuery.Next();
			this.ObjectCombo.Items.Add(p);
		}
	}

	/// <summary>
	/// Gives immediate feedback in the pickers as the user changes the period; OK recomputes the
	/// final dates with SetPeriodDates.
	/// </summary>
	private void PeriodCombo_SelectedIndexChanged(object p, EventArgs x)
	{
		DateTime @as;
		switch (this.PeriodCombo.Text) {
			case "Custom Date":
				if (this.PeriodCombo.Text=="Custom Date") {
					this.StartDatePicker.Enabled = true;
					this.EndDatePicker.Enabled = true;
				}
				break;
			case "Today":
				this.StartDatePicker.Value = DateTime.Today;
				this.EndDatePicker.Value = DateTime.Today;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			case "Yesterday":
			{
				TimeSpan t = new TimeSpan(1, 0, 0, 0);
				@as = DateTime.Today;
				@as = @as.Subtract(t);
				this.StartDatePicker.Value = @as;
				this.EndDatePicker.Value = @as;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			}
			case "Last 7 Days":
			{
				// Subtracting 6 days instead of 7 makes the range seven days long when today is
				// counted.
				TimeSpan t = new TimeSpan(6, 0, 0, 0);
				@as = DateTime.Today;
				@as = @as.Subtract(t);
				this.StartDatePicker.Value = @as;
				this.EndDatePicker.Value = DateTime.Today;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			}
			case "This Month":
			{
				DateTime value = DateTime.Today;
				// Runs from day 1 to the last day of the current month, for example the 1st to the
				// 30th in a 30-day month.
				@as = new DateTime(value.Year, value.Month, 1);
				DateTime dateTime = new DateTime(@as.Year, @as.Month, DateTime.DaysInMonth(@as.Year, @as.Month));
				this.StartDatePicker.Value = @as;
				this.EndDatePicker.Value = dateTime;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			}
			case "Last Month":
			{
				DateTime value2 = DateTime.Today;
				// AddMonths(-1) steps back across the year boundary, so in January this gives
				// December of the previous year.
				DateTime value3 = value2.AddMonths(-1);
				@as = new DateTime(value3.Year, value3.Month, 1);
				DateTime dateTime = new DateTime(@as.Year, @as.Month, DateTime.DaysInMonth(@as.Year, @as.Month));
				this.StartDatePicker.Value = @as;
				this.EndDatePicker.Value = dateTime;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			}
			case "Last 12 Months":
			{
				DateTime value4 = DateTime.Today.AddMonths(-12);
				@as = new DateTime(value4.Year, value4.Month, value4.Day);
				DateTime dateTime = new DateTime(@as.Year, @as.Month, DateTime.DaysInMonth(@as.Year, @as.Month));
				this.StartDatePicker.Value = @as;
				this.EndDatePicker.Value = DateTime.Today;
				this.StartDatePicker.Enabled = false;
				this.EndDatePicker.Enabled = false;
				break;
			}
		}
	}
	
	/// <summary>
	/// p is the PeriodCombo item index: 0 Today, 1 Yesterday, 2 Last 7 Days, 3 This Month, 4 Last
	/// Month, 5 Last 12 Months, 6 Custom Date. Both pickers are disabled first, and only case 6
	/// enables them again. An index with no case, such as -1, leaves their values unchanged and
	/// disabled.
	/// </summary>
	public void SetPeriodDates(int p, ref teldeVex.VALRARIXDateTimePicker x, ref teldeVex.VALRARIXDateTimePicker @as)
	{
		DateTime value = DateTime.Today;
		x.Enabled = false;
		@as.Enabled = false;
		switch (p) {
			case 0:
				x.Value = value;
				@as.Value = value;
				break;
			case 1:
				x.Value = value.AddDays(-1.0);
				@as.Value = value.AddDays(-1.0);
				break;
			case 2:
				x.Value = value.AddDays(-6.0);
				@as.Value = value;
				break;
			case 3:
				x.Value = new DateTime(value.Year, value.Month, 1);
				// Here "This Month" ends today, not on the month's last day as in the combo
				// handler, and OK uses this value.
				@as.Value = value;
				break;
			case 4:
			{
				if (value.Month == 1) {
					x.Value = new DateTime(value.Year - 1, 12, 1);
				} else {
					x.Value = new DateTime(value.Year, value.Month - 1, 1);
				}
				// The first day of the current month minus one day is the last day of the previous
				// month, whatever its length.
				DateTime value2 = new DateTime(value.Year, value.Month, 1);
				value2 = value2.AddDays(-1.0);
				@as.Value = value2;
				break;
			}
			case 5:
				@as.Value = value;
				x.Value = value.AddMonths(-12);
				break;
			// OK passes the form's own pickers, so this keeps the dates the user typed.
			case 6:
				x.Value = this.StartDatePicker.Value;
				@as.Value = this.EndDatePicker.Value;
				x.Enabled = true;
				@as.Enabled = true;
				break;
		}
	}
	
	/// <summary>
	/// The ShowList helpers used by these handlers return null when nothing is chosen, and only the
	/// first returned row is read.
	/// </summary>
	private void ShowItemList(object p)
	{
		DataRow[] array = garreLix.Item.ShowList(this.ItemCombo, null, 0, string.Empty, string.Empty);
		if (array != null) {
			this.ItemCombo.Text = array[0]["itemname"].ToString();
			this.ItemDescriptionLabel.Text = array[0]["itemtext"].ToString();
			this.ItemCodeLabel.Text = array[0]["itemid"].ToString();
		}
	}
	
	private void ShowCategoryList(object p)
	{
		DataRow[] array = garreLix.ItemCategory.ShowList(this.CategoryCombo, null, string.Empty);
		if (array != null) {
			this.CategoryCombo.Text = array[0]["icname"].ToString();
			this.CategoryNameLabel.Text = array[0]["icid"].ToString();
		}
	}
	
	private void ShowGroupList(object p)
	{
		DataRow[] array = garreLix.ItemGroup.ShowList(this.GroupCombo);
		if (array != null) {
			this.GroupCombo.Text = array[0]["igname"].ToString();
			this.GroupNameLabel.Text = array[0]["igid"].ToString();
			this.GroupCodeLabel.Text = array[0]["igcode"].ToString();
		}
	}
	
	private void ShowProjectList(object p)
	{
		DataRow[] array = garreLix.Projects.ShowList(this.ProjectCombo, null);
		if (array != null) {
			this.ProjectCombo.Text = array[0]["projname"].ToString();
			this.ProjectNameTextBox.Text = array[0]["projcode"].ToString();
			this.ProjectIdLabel.Text = array[0]["projectid"].ToString();
		}
	}
	
	private void ShowStockLocationList(object p)
	{
		DataRow[] array = garreLix.StockLocation.ShowList(this.StockLocationCombo, null);
		if (array != null) {
			this.StockLocationCombo.Text = array[0]["Loccode"].ToString();
			this.StockLocationNameLabel.Text = array[0]["LocID"].ToString();
		}
	}
	
	/// <summary>
	/// Fires when Enter is pressed in the project combo. It looks up the typed project number
	/// within the user's company, doubling single quotes in the text. With no match, the fields are
	/// left as they are.
	/// </summary>
	private void LoadProjectByNumber()
	{
		garreLix.SQLQuery sQLQuery = new garreLix.SQLQuery("select projectno,projname,projectid from Projects where projectno = '" + this.ProjectCombo.Text.Replace("'", "''") + "' and companyid = " + garreLix.UserProfile.compid, true);
		if (sQLQuery.Read()) {
			this.ProjectCombo.Text = sQLQuery.GetString("projname");
			this.ProjectNameTextBox.Text = sQLQuery.GetString("projectno");
			this.ProjectIdLabel.Text = sQLQuery.GetInt32("projectid").ToString();
		}
	}
	
	private void ShowBomList(object p)
	{
		DataRow[] array = garreLix.BomHeader.ShowList(this.BomCombo, 0);
		if (array != null) {
			this.BomCombo.Text = array[0]["BOMno"].ToString();
			this.BomCodeLabel.Text = array[0]["bomid"].ToString();
		}
	}
	
	private void ShowProductionItemList(object p)
	{
		// This is the same item list as ShowItemList, narrowed by the "PRODUCTION ITEM" argument.
		DataRow[] array = garreLix.Item.ShowList(this.ItemFilterCombo, null, 0, "PRODUCTION ITEM", string.Empty);
		if (array != null) {
			this.ItemFilterCombo.Text = array[0]["itemname"].ToString();
			this.ItemFilterNameLabel.Text = array[0]["itemid"].ToString();
		}
	}
	
	private void ShowBankAccountList(object p)
	{
		DataRow[] array = garreLix.BankAccounts.ShowList(this.BankAccountCombo);
		if (array != null) {
			this.BankAccountCombo.Text = array[0]["AccName"].ToString();
			this.BankAccountIdLabel.Text = array[0]["accid"].ToString();
			// The bank list row supplies no account code, so the account is opened by its id to
			// read acccode.
			garreLix.Account account = new garreLix.Account();
			((garreLix.BaseTable)account).Open(Convert.ToInt32(array[0]["accid"]));
			this.BankAccountCodeLabel.Text = account.acccode;
		}
	}
	
	private void ShowAccountList(object p)
	{
		DataRow[] array = garreLix.Account.ShowList(this.AccountCombo, null, string.Empty);
		if (array != null) {
			this.AccountCombo.Text = array[0]["AccName"].ToString();
			this.AccountIdLabel.Text = array[0]["Accountid"].ToString();
			garreLix.Account account = new garreLix.Account();
			((garreLix.BaseTable)account).Open(Convert.ToInt32(array[0]["Accountid"]));
			this.AccountCodeLabel.Text = account.acccode;
		}
	}
	
	private void ShowSupplierList(object p)
	{
		// The list call depends on this label's text: when it reads "Cash", the other ShowList
		// overload is called with "Cash".
		if (this.SupplierLabel.Text != "Cash") {
			DataRow[] array = garreLix.Supplier.ShowList(this.SupplierCombo, null, string.Empty, 0);
			if (array != null) {
				this.SupplierCombo.Text = array[0]["Name"].ToString();
				this.SupplierNameLabel.Text = array[0]["SupplierID"].ToString();
			}
		} else {
			DataRow[] array2 = garreLix.Supplier.ShowList(this.SupplierCombo, "Cash", null);
			if (array2 != null) {
				this.SupplierCombo.Text = array2[0]["Name"].ToString();
				this.SupplierNameLabel.Text = array2[0]["SupplierID"].ToString();
			}
		}
	}
	
	private void ShowCustomerList(object p)
	{
		DataRow[] array = garreLix.Customer.ShowList(this.CustomerCombo);
		if (array != null) {
			this.CustomerCombo.Text = array[0]["custname"].ToString();
			this.CustomerNameLabel.Text = array[0]["custid"].ToString();
		}
	}
	
	private void ShowContactGroupList(object p)
	{
		DataRow[] array = garreLix.ContactGroup.ShowList(this.ContactGroupCombo);
		if (array != null) {
			this.ContactGroupCombo.Text = array[0]["cgname"].ToString();
			this.ContactGroupCodeLabel.Text = array[0]["cgid"].ToString();
		}
	}
	
	private void ShowSubcontractList(object p)
	{
		DataRow[] array = garreLix.SubcontractEntry.ShowList(this.SubcontractCombo, 0, null, 0);
		if (array != null) {
			this.SubcontractCombo.Text = array[0]["SubcNO"].ToString();
			this.SubcontractCodeLabel.Text = array[0]["SubcID"].ToString();
		}
	}
	
	private void ShowDesignationList(object p)
	{
		DataRow[] array = garreLix.Designation.ShowList(this.DesignationCombo);
		if (array != null) {
			this.DesignationCombo.Text = array[0]["designame"].ToString();
			this.DesignationIdLabel.Text = array[0]["DesigID"].ToString();
		}
	}
	
	private void ShowEmployeeList(object p)
	{
		DataRow[] array = garreLix.Employee.ShowList(this.EmployeeCombo);
		if (array != null) {
			this.EmployeeCombo.Text = array[0]["empname"].ToString();
			this.EmployeeNameLabel.Text = array[0]["empid"].ToString();
		}
	}
	
	private void AddItemSelection()
	{
		// Adds an entry only when an item key is present. Hashtable.Add throws if "KeyStr" already
		// exists, so a second call without clearing Selections fails.
		if (!(this.ItemCodeLabel.IntegerValue == 0)) {
			KeyedValue keyedValue = default(KeyedValue);
			keyedValue.Label = "itemid";
			keyedValue.Value = this.ItemCodeLabel.Text;
			keyedValue.Description = "Int32";
			this.Selections.Add("KeyStr", keyedValue);
		}
	}

	/// <summary>
	/// p is a comma-separated list of keys, and each key matches a control named "panel" plus that
	/// key anywhere in the form's tree. The first key with no match ends the loop, so any keys
	/// after it are not shown.
	/// </summary>
	public void ShowFieldGroups(string p)
	{
		char[] separator = new char[]
		{
			','
		};
		Control[] array;
		foreach (string key in p.Split(separator)) {
			array = this.Controls.Find("panel" + key, true);
			if (array == null) {
				break;
			}
			if (array.Length == 0) {
				break;
			}
			array[0].Visible = true;
		}
	}
	
	/// <summary>
	/// Only custom lookup combos with Mandatory set are checked, and hidden panels are walked as
	/// well. A direct child that is empty returns false at once. Nested containers go through
	/// CountMissingMandatory, which warns at most once per container, so several warnings can
	/// appear before this returns false.
	/// </summary>
	public bool ValidateMandatoryFields(Control p)
	{
		int count = 0;
		foreach (Control control in p.Controls) {
			if (control is teldeVex.VALRARIXCustComboBox) {
				teldeVex.VALRARIXCustComboBox valraRixCustComboBox = (teldeVex.VALRARIXCustComboBox)control;
				if (valraRixCustComboBox.Mandatory) {
					if (valraRixCustComboBox.Text.Trim() == string.Empty) {
						garreLix.Msg.Warning("Kindly Enter Data for: " + valraRixCustComboBox.Label);
						count = checked(count + 1);
						return false;
					}
				}
			} else if (control.HasChildren) {
				this.CountMissingMandatory(control, ref count);
			}
		}
		if (count > 0) {
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Recurses through child containers and adds one to x for each container whose first empty
	/// mandatory combo it finds. It stops scanning that container there, but the caller's loop goes
	/// on.
	/// </summary>
	public void CountMissingMandatory(Control p, ref int x)
	{
		foreach (Control control in p.Controls) {
			if (control is teldeVex.VALRARIXCustComboBox) {
				teldeVex.VALRARIXCustComboBox valraRixCustComboBox = (teldeVex.VALRARIXCustComboBox)control;
				if (valraRixCustComboBox.Mandatory) {
					if (valraRixCustComboBox.Text.Trim() == string.Empty) {
						garreLix.Msg.Warning("Kindly Enter Data for: " + valraRixCustComboBox.Label);
						x = checked(x + 1);
						return;
					}
				}
				continue;
			}
			if (control.HasChildren) {
				this.CountMissingMandatory(control, ref x);
			}
		}
	}
	
	private void OkButton_Click(object p, EventArgs x)
	{
		if (this.ValidateMandatoryFields(this.fieldsFlowPanel)) {
			// Recomputing the dates here makes the chosen index, not whatever the pickers last
			// showed, decide the returned range.
			this.SetPeriodDates(this.PeriodCombo.SelectedIndex, ref this.StartDatePicker, ref this.EndDatePicker);
			if (this.PeriodCombo.Text == "Custom Date") {
				this.SelectedPeriod = ((DateTime)this.StartDatePicker.Value).ToString(garreLix.UserProfile.datefmt) + " to " + ((DateTime)this.EndDatePicker.Value).ToString(garreLix.UserProfile.datefmt);
			} else {
				this.SelectedPeriod = this.PeriodCombo.Text;
			}
			this.SelectedStartDate = (DateTime)this.StartDatePicker.Value;
			this.SelectedEndDate = (DateTime)this.EndDatePicker.Value;
			// Setting DialogResult closes a modal dialog with OK. Validation failures leave the
			// form open.
			base.DialogResult = DialogResult.OK;
		}
	}
	
	private void CloseButton_Click(object p, EventArgs x)
	{
		// closeButton also carries DialogResult.Cancel and is the form's CancelButton, so Escape
		// closes the form the same way.
		base.Close();
	}
}
