/*
 * Modal dialog that collects a check payment. The user picks cash or a bank account as the source,
 * the form fills in that account's balance and next check number, and OK validates the amount
 * before closing with DialogResult.OK. Switching the account type either disables the payee box
 * and binds the configured cash account, or preloads the first row of the banks table. The custom
 * dropdown lets the user pick another account. Callers read the public fields afterwards;
 * AvailableBox is read-only and no handler here fills it, yet OK compares the amount against it.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using garreLix;

public sealed class CheckEntryForm: System.Windows.Forms.Form {
	private Elegant.Ui.Label AccountTypeLabel;
	private Elegant.Ui.Label PayeeLabel;
	private Elegant.Ui.Label CheckNoLabel;
	private Elegant.Ui.Label CheckDateLabel;
	private Elegant.Ui.Label BalanceLabel;
	private Elegant.Ui.Label AmountLabel;
	private Elegant.Ui.Button OkButton;
	private Elegant.Ui.Button CloseButton;
	public teldeVex.VALRARIXTextBox AvailableBox;
	public teldeVex.VALRARIXTextBox BalanceBox;
	public teldeVex.VALRARIXTextBox AmountBox;
	public teldeVex.VALRARIXLabel AccountIdLabel;
	public teldeVex.VALRARIXCustComboBox PayeeBox;
	public teldeVex.VALRARIXTextBox CheckNoBox;
	public teldeVex.VALRARIXDateTimePicker CheckDate;
	public teldeVex.VALRARIXComboBox AccountTypeBox;
	public Elegant.Ui.Label AvailableLabel;
	public teldeVex.VALRARIXLabel NameLabel;
	private System.ComponentModel.IContainer components;
	public CheckEntryForm() {
		// Controls only exist after InitializeComponent, so the currency formats must be set after
		// it.
		InitializeComponent();
		AvailableBox.FormatString = UserProfile.formatcur;
		BalanceBox.FormatString = UserProfile.formatcur;
		AmountBox.FormatString = UserProfile.formatcur;
		UserProfile.SetDateFormat(this);
	}

	private void FormLoad(object p, System.EventArgs x) {
		BackColor = UserProfile.backcolor;
		// Setting index 0 fires AccountTypeChanged, so the form opens in Cash mode with the cash
		// account's balance loaded.
		AccountTypeBox.SelectedIndex = 0;
	}

	private void PayeeDropDown(object p) {
		DataRow[] x = BankAccounts.ShowList(PayeeBox);
		// A null result means nothing was chosen, and the fields are left unchanged; otherwise
		// only the first returned row is used.
		if (x != null) {
			PayeeBox.Text = x[0]["accname"].ToString();
			AccountIdLabel.Text = x[0]["accid"].ToString();
			double y = Account.GetBalance(Convert.ToInt32(x[0]["accid"].ToString()),DateTime.Today);
			BalanceBox.Text = y.ToString();
			CheckNoBox.Text = CheckInfo.NewCheckNo(AccountIdLabel.IntegerValue);
		}
	}

	private void AccountTypeChanged(object p, System.EventArgs x) {
		if (AccountTypeBox.Text == "Cash") {
			double y = Account.GetBalance(QueryCache.CurrentAccountSettings.cashac,DateTime.Today);
			BalanceBox.Text = y.ToString(UserProfile.formatcur);
			PayeeBox.Text = string.Empty;
			PayeeBox.Enabled = false;
			AccountIdLabel.Text = QueryCache.CurrentAccountSettings.cashac.ToString();
		}
		else {
			PayeeBox.Enabled = true;
			// "0" marks "no bank account yet"; OkClick refuses to close while it stays 0 outside
			// Cash mode.
			AccountIdLabel.Text = "0";
			BalanceBox.Text = string.Empty;
			SQLQuery z = new SQLQuery(false);
			z.Execute("select bnk_bankactnme,bnk_glacno from banks ",null);
			// Only the first row of the banks table is used as the default account.
			if (z.Count > 0) {
				PayeeBox.Text = z.GetString("bnk_bankactnme");
				AccountIdLabel.Text = z.GetInt32("bnk_glacno").ToString();
				SQLQuery y = new SQLQuery("select acc_code,acc_name from accountmaster where acc_code = " + AccountIdLabel.Text + " ",false);
				if (y.Count > 0) {
					NameLabel.Text = y.GetString("acc_name");
				}
				double t = Account.GetBalance(z.GetInt32("bnk_glacno"),DateTime.Today);
				BalanceBox.Text = t.ToString(UserProfile.formatcur);
				CheckNoBox.Text = CheckInfo.NewCheckNo(AccountIdLabel.IntegerValue);
			}
		}
	}

	private void CloseClick(object p, System.EventArgs x) {
		Close();
	}

	private void OkClick(object p, System.EventArgs x) {
		if (AmountBox.DoubleValue <= 0){
			Msg.Warning ("You Need To Input Some Amount.");
			return;
		}
		if (AvailableBox.DoubleValue < AmountBox.DoubleValue){
			Msg.Warning ("You Can Not Execute This Action.");
			return;
		}
		if (AccountTypeBox.Text == "Cash" || AccountIdLabel.IntegerValue !=0) {
			Account t =  new Account();
			t.Open(AccountIdLabel.IntegerValue);
			
			// Balance limits apply only when the account has allowneg 0. For example, a balance of
			// 100 and an amount of 150 gives the warning at the second check.
			if (t.allowneg == 0){
				if (BalanceBox.DoubleValue <= 0 ){
					Msg.Warning ("Bank Account Balance Is Not Enough.");
					return;}
				if (BalanceBox.DoubleValue < AmountBox.DoubleValue){
					Msg.Warning ("Bank Account Balance Is Not Enough.");
					return;}
			}
			
		}
		if (AccountIdLabel.IntegerValue == 0 && AccountTypeBox.Text !="Cash"){
			Msg.Warning ("Please select a bank account.");
			return;
		}
		// On a modal form, setting DialogResult closes it and returns OK to the caller.
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	protected override void Dispose(bool p) {
		if (p && components != null)
			components.Dispose();
		base.Dispose(p);
	}

	private void InitializeComponent() {
		AccountTypeLabel = new Elegant.Ui.Label();
		PayeeLabel = new Elegant.Ui.Label();
		CheckNoLabel = new Elegant.Ui.Label();
		CheckDateLabel = new Elegant.Ui.Label();
		AvailableLabel = new Elegant.Ui.Label();
		BalanceLabel = new Elegant.Ui.Label();
		AmountLabel = new Elegant.Ui.Label();
		AccountTypeBox = new teldeVex.VALRARIXComboBox();
		PayeeBox = new teldeVex.VALRARIXCustComboBox();
		CheckNoBox = new teldeVex.VALRARIXTextBox();
		AvailableBox = new teldeVex.VALRARIXTextBox();
		BalanceBox = new teldeVex.VALRARIXTextBox();
		AmountBox = new teldeVex.VALRARIXTextBox();
		CheckDate = new teldeVex.VALRARIXDateTimePicker();
		OkButton = new Elegant.Ui.Button();
		CloseButton = new Elegant.Ui.Button();
		AccountIdLabel = new teldeVex.VALRARIXLabel();
		NameLabel = new teldeVex.VALRARIXLabel();
		SuspendLayout();

		AccountTypeLabel.Location = new System.Drawing.Point(10, 17);
		AccountTypeLabel.Name = StringTable.elf(1331051140);
		AccountTypeLabel.Size = new System.Drawing.Size(88, 14);
		AccountTypeLabel.TabIndex = 0;
		AccountTypeLabel.Text = StringTable.elf(1331149143);
		AccountTypeLabel.UseVisualThemeForBackground = false;
		AccountTypeLabel.UseVisualThemeForForeground = false;

		PayeeLabel.Location = new System.Drawing.Point(10, 44);
		PayeeLabel.Name = StringTable.elf(1331046184);
		PayeeLabel.Size = new System.Drawing.Size(88, 14);
		PayeeLabel.TabIndex = 0;
		PayeeLabel.Text = StringTable.elf(1331065389);
		PayeeLabel.UseVisualThemeForBackground = false;
		PayeeLabel.UseVisualThemeForForeground = false;

		CheckNoLabel.Location = new System.Drawing.Point(10, 70);
		CheckNoLabel.Name = StringTable.elf(1331051163);
		CheckNoLabel.Size = new System.Drawing.Size(88, 14);
		CheckNoLabel.TabIndex = 0;
		CheckNoLabel.Text = StringTable.elf(1331060348);
		CheckNoLabel.UseVisualThemeForBackground = false;
		CheckNoLabel.UseVisualThemeForForeground = false;

		CheckDateLabel.Location = new System.Drawing.Point(10, 96);
		CheckDateLabel.Name = StringTable.elf(1331048033);
		CheckDateLabel.Size = new System.Drawing.Size(88, 14);
		CheckDateLabel.TabIndex = 0;
		CheckDateLabel.Text = StringTable.elf(1331060365);
		CheckDateLabel.UseVisualThemeForBackground = false;
		CheckDateLabel.UseVisualThemeForForeground = false;

		AvailableLabel.Location = new System.Drawing.Point(10, 120);
		AvailableLabel.Name = StringTable.elf(1331141235);
		AvailableLabel.Size = new System.Drawing.Size(88, 14);
		AvailableLabel.TabIndex = 0;
		AvailableLabel.Text = StringTable.elf(1331141251);
		AvailableLabel.UseVisualThemeForBackground = false;
		AvailableLabel.UseVisualThemeForForeground = false;

		BalanceLabel.Location = new System.Drawing.Point(10, 146);
		BalanceLabel.Name = StringTable.elf(1331048086);
		BalanceLabel.Size = new System.Drawing.Size(88, 14);
		BalanceLabel.TabIndex = 0;
		BalanceLabel.Text = StringTable.elf(1331141289);
		BalanceLabel.UseVisualThemeForBackground = false;
		BalanceLabel.UseVisualThemeForForeground = false;

		AmountLabel.Location = new System.Drawing.Point(10, 170);
		AmountLabel.Name = StringTable.elf(1331046780);
		AmountLabel.Size = new System.Drawing.Size(88, 14);
		AmountLabel.TabIndex = 0;
		AmountLabel.Text = StringTable.elf(1331141303);
		AmountLabel.UseVisualThemeForBackground = false;
		AmountLabel.UseVisualThemeForForeground = false;

		AccountTypeBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		AccountTypeBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		AccountTypeBox.BackColor = System.Drawing.Color.White;
		AccountTypeBox.DataType = teldeVex.FieldDataType.String;
		AccountTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		AccountTypeBox.FormattingEnabled = true;
		AccountTypeBox.Items.AddRange(new object[] {
			"Cash",
			StringTable.elf(1331141343)});
		AccountTypeBox.Label = null;
		AccountTypeBox.Location = new System.Drawing.Point(104, 13);
		AccountTypeBox.Mandatory = false;
		AccountTypeBox.Name = StringTable.elf(1331149303);
		AccountTypeBox.ReadOnly = false;
		AccountTypeBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		AccountTypeBox.Size = new System.Drawing.Size(121, 22);
		AccountTypeBox.TabIndex = 0;
		AccountTypeBox.SelectedIndexChanged += new System.EventHandler(AccountTypeChanged);

		PayeeBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		PayeeBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		PayeeBox.BackColor = System.Drawing.Color.White;
		PayeeBox.DataType = teldeVex.FieldDataType.String;
		PayeeBox.FormattingEnabled = true;
		PayeeBox.Label = null;
		PayeeBox.Location = new System.Drawing.Point(104, 40);
		PayeeBox.Mandatory = false;
		PayeeBox.Name = StringTable.elf(1331059127);
		PayeeBox.ReadOnly = true;
		PayeeBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		PayeeBox.Size = new System.Drawing.Size(244, 22);
		PayeeBox.TabIndex = 1;
		PayeeBox.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(PayeeDropDown);

		CheckNoBox.BackColor = System.Drawing.Color.White;
		CheckNoBox.DataType = teldeVex.FieldDataType.String;
		CheckNoBox.FormatString = string.Empty;
		CheckNoBox.Label = null;
		CheckNoBox.Location = new System.Drawing.Point(104, 67);
		CheckNoBox.Mandatory = false;
		CheckNoBox.Name = StringTable.elf(1331058835);
		CheckNoBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		CheckNoBox.Size = new System.Drawing.Size(121, 20);
		CheckNoBox.TabIndex = 2;

		AvailableBox.BackColor = System.Drawing.Color.White;
		AvailableBox.DataType = teldeVex.FieldDataType.Double;
		AvailableBox.FormatString = string.Empty;
		AvailableBox.Label = null;
		AvailableBox.Location = new System.Drawing.Point(104, 117);
		AvailableBox.Mandatory = false;
		AvailableBox.Name = StringTable.elf(1331141328);
		AvailableBox.ReadOnly = true;
		AvailableBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		AvailableBox.Size = new System.Drawing.Size(121, 20);
		AvailableBox.TabIndex = 4;

		BalanceBox.BackColor = System.Drawing.Color.White;
		BalanceBox.DataType = teldeVex.FieldDataType.Double;
		BalanceBox.FormatString = string.Empty;
		BalanceBox.Label = null;
		BalanceBox.Location = new System.Drawing.Point(104, 143);
		BalanceBox.Mandatory = false;
		BalanceBox.Name = StringTable.elf(1331141344);
		BalanceBox.ReadOnly = true;
		BalanceBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		BalanceBox.Size = new System.Drawing.Size(121, 20);
		BalanceBox.TabIndex = 5;

		AmountBox.BackColor = System.Drawing.Color.White;
		AmountBox.DataType = teldeVex.FieldDataType.Double;
		AmountBox.FormatString = string.Empty;
		AmountBox.Label = null;
		AmountBox.Location = new System.Drawing.Point(104, 167);
		AmountBox.Mandatory = false;
		AmountBox.Name = StringTable.elf(1331141360);
		AmountBox.SelectedBackColor = System.Drawing.Color.LightYellow;
		AmountBox.Size = new System.Drawing.Size(121, 20);
		AmountBox.TabIndex = 6;

		CheckDate.BackColor = System.Drawing.Color.White;
		CheckDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		CheckDate.Label = null;
		CheckDate.Location = new System.Drawing.Point(104, 93);
		CheckDate.Mandatory = false;
		CheckDate.Name = StringTable.elf(1331059158);
		CheckDate.ReadOnly = false;
		CheckDate.Size = new System.Drawing.Size(80, 20);
		CheckDate.TabIndex = 3;

		OkButton.Id = StringTable.elf(1331135747);
		OkButton.Location = new System.Drawing.Point(228, 201);
		OkButton.Name = StringTable.elf(1331051355);
		OkButton.Size = new System.Drawing.Size(64, 27);
		OkButton.TabIndex = 7;
		OkButton.Text = StringTable.elf(1331081386);
		OkButton.Click += new System.EventHandler(OkClick);

		CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		CloseButton.Id = StringTable.elf(1331135796);
		CloseButton.Location = new System.Drawing.Point(299, 201);
		CloseButton.Name = StringTable.elf(1331062747);
		CloseButton.Size = new System.Drawing.Size(64, 27);
		CloseButton.TabIndex = 8;
		CloseButton.Text = StringTable.elf(1331062763);
		CloseButton.Click += new System.EventHandler(CloseClick);

		AccountIdLabel.AutoSize = true;
		AccountIdLabel.Location = new System.Drawing.Point(296, 68);
		AccountIdLabel.Name = StringTable.elf(1331059061);
		AccountIdLabel.Size = new System.Drawing.Size(19, 14);
		AccountIdLabel.TabIndex = 7;
		AccountIdLabel.Text = StringTable.elf(1331103849);
		AccountIdLabel.Visible = false;

		NameLabel.AutoSize = true;
		NameLabel.Location = new System.Drawing.Point(318, 123);
		NameLabel.Name = StringTable.elf(1331059038);
		NameLabel.Size = new System.Drawing.Size(25, 14);
		NameLabel.TabIndex = 15;
		NameLabel.Text = StringTable.elf(1331089734);
		NameLabel.Visible = false;

		AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = CloseButton;
		ClientSize = new System.Drawing.Size(372, 235);
		Controls.Add(NameLabel);
		Controls.Add(AccountIdLabel);
		Controls.Add(CloseButton);
		Controls.Add(OkButton);
		Controls.Add(CheckDate);
		Controls.Add(AmountBox);
		Controls.Add(BalanceBox);
		Controls.Add(AvailableBox);
		Controls.Add(CheckNoBox);
		Controls.Add(PayeeBox);
		Controls.Add(AccountTypeBox);
		Controls.Add(AmountLabel);
		Controls.Add(BalanceLabel);
		Controls.Add(AvailableLabel);
		Controls.Add(CheckDateLabel);
		Controls.Add(CheckNoLabel);
		Controls.Add(PayeeLabel);
		Controls.Add(AccountTypeLabel);
		Font = new System.Drawing.Font(StringTable.elf(1331052196), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.elf(1331135849);
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = StringTable.elf(1331135860);
		Load += new System.EventHandler(FormLoad);
		ResumeLayout(false);
		PerformLayout();
	}
}
