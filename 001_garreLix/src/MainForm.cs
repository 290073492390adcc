/*
 * Main MDI window of a desktop business application. It builds navigation trees from per-group
 * access data in the database and turns clicks on their nodes into opening child forms or running
 * reports. On load it fills the status bar from the static UserProfile, builds every tree,
 * restores the saved menu layout and applies toolbar rights. It can also start generating
 * recurring invoices and polling for a forced logoff. Section-tree nodes carry a numeric menu id
 * in Tag and a Name of "Tabs" or "Items": "Tabs" ids go to OpenForm, "Items" ids go to OpenReport,
 * and favorite nodes carry both values in one "id,kind" Tag. Right-clicks store the chosen node in
 * shared fields that the add and remove favorite commands read later. On close the form records
 * the logout, saves the layout and removes this session from an encrypted tracking list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using garreLix;

/// <summary>
/// Besides the designer fields, the form keeps a small amount of click state: the last
/// right-clicked node, the last favorite tag, the side-menu toggle and whether the cursor is over
/// the navigation bar.
/// </summary>
public sealed class MainForm : Form
{
	/// <summary>
	/// Text of the last leaf right-clicked in a section tree or the favorite tree.
	/// addFavoriteMenuItem_Click stores it as the favorite's display name.
	/// </summary>
	private string selectedNodeText = string.Empty;

	/// <summary>
	/// Name of the last right-clicked section leaf, "Tabs" or "Items". It becomes the favorite's
	/// object type and is part of the duplicate check in addFavoriteMenuItem_Click.
	/// </summary>
	private string selectedNodeName = string.Empty;

	/// <summary>
	/// Tag of the favorite node last clicked, in the form "id,kind" (for example "33,Tabs").
	/// removeFavoriteMenuItem_Click splits it to choose the row to delete.
	/// </summary>
	private string favoriteTag = string.Empty;

	/// <summary>
	/// Menu id taken from the right-clicked leaf's Tag through Convert.ToInt32; a node with a null
	/// Tag yields 0.
	/// </summary>
	private int selectedNodeId;

	/// <summary>
	/// 0 while the narrow toolBar strip is shown, 1 while the full menuContainer is docked open.
	/// toggleSideMenuButton_Click flips it, and menuBarMenuItem_Click and LoadUserSettings force it
	/// to 1.
	/// </summary>
	private int toggleState;

	/// <summary>
	/// Set by navigationBar_CursorChanged. While true, navigationBar_MouseLeave leaves the hover
	/// flyout open.
	/// </summary>
	private bool cursorOverNavigation = false;

	private SessionState sessionState = new SessionState();

	/// <summary>
	/// Owns imageList, both context menus and both timers, so Dispose releases them together.
	/// </summary>
	private IContainer components;

	private MenuStrip menuStrip;

	private ToolStripMenuItem fileMenu;

	private ToolStripMenuItem exitMenuItem;

	private ToolStripMenuItem helpMenu;

	private ToolStripMenuItem aboutMenuItem;

	/// <summary>
	/// Holds eleven panes, each docking one TreeView; MaximumBarButtonCount is 11, so every pane
	/// can have a bar button.
	/// </summary>
	private ActiproSoftware.UIStudio.NavigationBar.NavigationBar navigationBar;

	/// <summary>
	/// Selected in MainForm_Load, so this pane is the first one the user sees.
	/// </summary>
	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane tabsPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane forecastPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane reportsPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane importExportPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane suppliesPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane dashboardPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane helpPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane tabGroupPane;

	/// <summary>
	/// Shared by every tree. Designer indices 0 to 5 are fixed icons used by node code (2 root, 1
	/// user-group root, 3 item, 4 folder, 5 favorites root), and GetMenuImageIndex appends per-menu
	/// icons after them.
	/// </summary>
	private ImageList imageList;

	/// <summary>
	/// Filled by LoadTabsTree and then LoadTabsUserGroups, in that order, from the "TabGroup"
	/// access group.
	/// </summary>
	private TreeView tabsTree;

	private Elegant.Ui.StatusBar statusBar;

	private Elegant.Ui.StatusBarNotificationsArea statusNotificationsArea;

	private Elegant.Ui.StatusBarPane compGroupPane;

	private Elegant.Ui.StatusBarControlsArea statusControlsArea;

	private Elegant.Ui.Label companyLabel;

	private Elegant.Ui.Label userLabel;

	private TreeView forecastTree;

	private TreeView reportsTree;

	private TreeView importExportTree;

	private TreeView suppliesTree;

	private TreeView dashboardTree;

	private TreeView tabGroupTree;

	private ToolStripMenuItem userGuideMenuItem;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane sysUtilPane;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane settingsPane;

	private TreeView settingsTree;

	private TreeView sysUtilTree;

	/// <summary>
	/// Shows the current period. It is set on load, after a company and period pick, and after a
	/// user change; the prefix "Period : " is added only on load and user change.
	/// </summary>
	public Elegant.Ui.Label periodLabel;

	/// <summary>
	/// Shows the company group name, with the "CompGroup : " prefix on load and user change but not
	/// after SelectCompanyPeriod.
	/// </summary>
	public Elegant.Ui.Label groupLabel;

	private Elegant.Ui.StatusBarPane spacerPane;

	private Elegant.Ui.StatusBarPane companyPane;

	private Elegant.Ui.StatusBarPane userPane;

	private Elegant.Ui.StatusBarPane periodPane;

	private ToolStripMenuItem userFavoriteMenuItem;

	private ToolStripMenuItem changeUserMenuItem;

	private ToolStripMenuItem windowMenu;

	private Elegant.Ui.Button paymentButton;

	private Elegant.Ui.Button accountButton;

	private Elegant.Ui.Button journalButton;

	private Elegant.Ui.Button glAdjButton;

	private Elegant.Ui.Button depositButton;

	private Elegant.Ui.Button supplierButton;

	private Elegant.Ui.Button customerButton;

	private Elegant.Ui.Button mailRecepButton;

	private ActiproSoftware.UIStudio.NavigationBar.NavigationPane favoritePane;

	/// <summary>
	/// Attached to a section tree as its ContextMenuStrip when a leaf is right-clicked. Its one
	/// item adds the stored node to favorites.
	/// </summary>
	private ContextMenuStrip addFavoriteContextMenu;

	private ToolStripMenuItem addFavoriteMenuItem;

	/// <summary>
	/// Built by LoadFavoriteTree from S00008 rows of the current user; its leaf Tags are "id,kind"
	/// strings rather than plain ints.
	/// </summary>
	private TreeView favoriteTree;

	/// <summary>
	/// Attached to favoriteTree on a right-click of a favorite leaf; its item deletes the favorite
	/// named by favoriteTag.
	/// </summary>
	private ContextMenuStrip removeFavoriteContextMenu;

	private ToolStripMenuItem removeFavoriteMenuItem;

	private Elegant.Ui.Panel menuPanel;

	private Elegant.Ui.Panel menuHeaderPanel;

	private Elegant.Ui.Button toggleSideMenuButton;

	private ToolStripMenuItem helpMenuItem;

	private ToolStripMenuItem toolsMenu;

	private Elegant.Ui.Button closeMenuButton;

	private ToolStripMenuItem viewMenu;

	/// <summary>
	/// CheckOnClick is on, so Checked has already flipped when menuBarMenuItem_Click runs; the
	/// handler acts on the new value.
	/// </summary>
	private ToolStripMenuItem menuBarMenuItem;

	private ToolStripMenuItem settingsMenuItem;

	private ToolStripMenuItem reportDesignerMenuItem;

	/// <summary>
	/// Toolbar of quick-launch buttons docked at the top. MainForm_Load reorders its children to
	/// set their left-to-right order.
	/// </summary>
	private Elegant.Ui.Panel toolBox;

	/// <summary>
	/// Narrow 24-pixel strip docked at the left, shown when the full menu is collapsed. Hovering
	/// over it opens menuContainer as a flyout.
	/// </summary>
	private Elegant.Ui.Panel toolBar;

	/// <summary>
	/// Holds the header and the navigation bar. Its visibility and toolBar's visibility together
	/// make up the layout saved as navistate.
	/// </summary>
	private Elegant.Ui.Panel menuContainer;

	/// <summary>
	/// Enabled in the designer with a 1,800,000 ms interval, so it ticks every 30 minutes for as
	/// long as the form is open.
	/// </summary>
	private Timer recurringTimer;

	private TreeView helpTree;

	private ToolStripMenuItem userMaintenanceMenuItem;

	/// <summary>
	/// Disabled in the designer with a 60,000 ms interval; MainForm_Load enables it only when the
	/// credential mode read there is "UNLOCK".
	/// </summary>
	private Timer forceLogoffTimer;

	private ToolStripMenuItem viewDashboardMenuItem;

	/// <summary>
	/// All controls are created here; data loading waits for the Load event, so nothing touches the
	/// database during construction.
	/// </summary>
	public MainForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Runs once when the form first loads. The order matters: the trees are built before the saved
	/// layout is applied, and toolbar rights are applied before mailRecepButton is forced hidden.
	/// </summary>
	private void MainForm_Load(object sender, System.EventArgs e)
	{
		// StringTable.elf returns the label prefix; the user name comes from the static
		// UserProfile filled before this form opens.
		userLabel.Text = StringTable.elf(1331129989) + garreLix.UserProfile.username;
		companyLabel.Text = garreLix.UserProfile.compname;
		periodLabel.Text = "Period : " + garreLix.UserProfile.periodname;
		groupLabel.Text = "CompGroup : " + garreLix.UserProfile.compgroupname;
		// Builds all section trees and their user-group branches; changeUserMenuItem_Click calls
		// it again after a new login.
		relationship();
		// Dock-Left siblings are laid out starting from the highest child index. Calling
		// SetChildIndex from 0 up to 7 leaves each button at the index given, so the left-to-right
		// order becomes mailRecepButton (when shown), journal, deposit, payment, account,
		// supplier, glAdj, then customer.
		toolBox.Controls.SetChildIndex(customerButton, 0);
		toolBox.Controls.SetChildIndex(glAdjButton, 1);
		toolBox.Controls.SetChildIndex(supplierButton, 2);
		toolBox.Controls.SetChildIndex(accountButton, 3);
		toolBox.Controls.SetChildIndex(paymentButton, 4);
		toolBox.Controls.SetChildIndex(depositButton, 5);
		toolBox.Controls.SetChildIndex(journalButton, 6);
		toolBox.Controls.SetChildIndex(mailRecepButton, 7);
		// The navigation bar starts on the Tabs pane, regardless of which pane was shown last.
		navigationBar.SelectedPane = tabsPane;
		// Default layout: strip visible and full menu hidden. LoadUserSettings below may override
		// both.
		toolBar.Visible = true;
		menuContainer.Visible = false;
		// The tertiary bitmap marks the collapsed state; toggleSideMenuButton_Click swaps it with
		// the secondary one.
		toggleSideMenuButton.DefaultSmallImage = ImageResources.GetBitmapTertiary();
		// Both header buttons dock Right, so the higher index docks first at the far edge. These
		// two calls put closeMenuButton outermost and the toggle just left of it, reversing the
		// designer order.
		menuHeaderPanel.Controls.SetChildIndex(closeMenuButton, 1);
		menuHeaderPanel.Controls.SetChildIndex(toggleSideMenuButton, 0);
		// Restores the strip / menu / hidden layout saved by SaveUserSettings for this settings
		// id.
		LoadUserSettings(UserProfile.usersettid);
		ApplyToolbarRights();
		// Company settings are loaded per company id, and two flags are copied into UserProfile.
		// recurringTimer_Tick checks the recurring-invoice flag on each tick.
		Settings settings = new Settings();
		settings.Open(UserProfile.compid);
		UserProfile.autogenrecurinv = settings.autogenrecurinv;
		UserProfile.isauditable = settings.isauditable;
		// When the flag is 1, recurring invoices and any skipped ones are generated right away at
		// startup instead of waiting 30 minutes for the first timer tick.
		if (UserProfile.autogenrecurinv == 1)
		{
			RecurrInv.GenerateRecurInv();
			RecurrInv.GenerateSkippedInvoices();
		}
		// Credential record 1 decides whether the one-minute force-logoff poll runs during this
		// session.
		Creden creden = new Creden();
		creden.Open(1);
		if (creden.mode == "UNLOCK")
		{
			forceLogoffTimer.Enabled = true;
		}
		// Set after ApplyToolbarRights, which may have made this button visible, so it stays
		// hidden regardless of the user's rights.
		mailRecepButton.Visible = false;
		// The user-maintenance menu item is hidden when the connection type string is "POSTGRE".
		if (garreLix.ConnectionInfo.dbtype == "POSTGRE")
		{
			userMaintenanceMenuItem.Visible = false;
		}
	}

	/// <summary>
	/// The tree loaders clear their tree and add the "Tabs" root; the user-group loaders append a
	/// second root without clearing. Every tree loader must therefore run before its user-group
	/// loader, or the appended roots would be wiped.
	/// </summary>
	private void relationship()
	{
		LoadTabsTree();
		LoadTabGroupTree();
		LoadFavoriteTree();
		LoadDashboardTree();
		LoadForecastTree();
		LoadReportsTree();
		LoadImportExportTree();
		LoadSuppliesTree();
		LoadSecurityTree();
		LoadSettingsTree();
		LoadHelpTree();
		LoadTabsUserGroups();
		LoadImportExportUserGroups();
		LoadDashboardUserGroups();
		LoadTabGroupUserGroups();
		LoadHelpUserGroups();
		LoadSuppliesUserGroups();
		LoadSettingsUserGroups();
		LoadSecurityUserGroups();
		LoadReportsUserGroups();
		LoadForecastUserGroups();
	}

	/// <summary>
	/// Returns false after bringing an existing matching child to the front, and true when the
	/// caller should create one. With an empty formText only Name is compared; otherwise both Name
	/// and Text must match. That lets case 70 ("Accounting Settings") and case 103 ("Email") each
	/// keep one RecordForm open under the same Name.
	/// </summary>
	private bool IsFormNotOpen(string formName, string formText)
	{
		foreach (Form form in Application.OpenForms)
		{
			if (formText != string.Empty)
			{
				if (form.Text == formText && form.Name == formName)
				{
					// Show before Activate makes a hidden form visible again before it is focused.
					form.Show();
					form.Activate();
					return false;
				}
			}
			else if (form.Name == formName)
			{
				form.Show();
				form.Activate();
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Maps a menu id from a "Tabs" node, a favorite or a toolbar button to a child form. Each case
	/// opens its form once and reuses it through IsFormNotOpen. Ids with no case, including 0 from
	/// nodes without a Tag, do nothing.
	/// </summary>
	private void OpenForm(int menuId)
	{
		// The cases are grouped by screen rather than sorted numerically. Before adding an id,
		// search all cases so it does not duplicate an existing one.
		switch (menuId)
		{
		// Every form case follows one pattern: check by form Name, set MdiParent so the form opens
		// inside this window and appears in the Window menu, then Show without blocking.
		case 1:
			if (IsFormNotOpen(StringTable.elf(1331083853), string.Empty))
			{
				CityEntryForm cityEntryForm = new CityEntryForm();
				cityEntryForm.MdiParent = this;
				cityEntryForm.Show();
			}
			break;
		case 2:
			if (IsFormNotOpen(StringTable.elf(1331130063), string.Empty))
			{
				RecordForm2 recordForm2 = new RecordForm2();
				recordForm2.MdiParent = this;
				recordForm2.Show();
			}
			break;
		case 3:
			if (IsFormNotOpen(StringTable.elf(1331094594), string.Empty))
			{
				CountryForm countryForm = new CountryForm();
				countryForm.MdiParent = this;
				countryForm.Show();
			}
			break;
		case 4:
			if (IsFormNotOpen(StringTable.elf(1331080904), string.Empty))
			{
				CompanyForm companyForm = new CompanyForm();
				companyForm.MdiParent = this;
				companyForm.Show();
			}
			break;
		case 5:
			if (IsFormNotOpen(StringTable.elf(1331079204), string.Empty))
			{
				MaintenanceForm maintenanceForm = new MaintenanceForm();
				maintenanceForm.MdiParent = this;
				maintenanceForm.Show();
			}
			break;
		case 6:
			if (IsFormNotOpen(StringTable.elf(1331086490), string.Empty))
			{
				EmployeeForm employeeForm = new EmployeeForm();
				employeeForm.MdiParent = this;
				employeeForm.Show();
			}
			break;
		case 7:
			if (IsFormNotOpen(StringTable.elf(1331105074), string.Empty))
			{
				ItemForm itemForm = new ItemForm();
				itemForm.MdiParent = this;
				itemForm.Show();
			}
			break;
		case 8:
			if (IsFormNotOpen(StringTable.elf(1331104005), string.Empty))
			{
				ItemCategoryForm itemCategoryForm = new ItemCategoryForm();
				itemCategoryForm.MdiParent = this;
				itemCategoryForm.Show();
			}
			break;
		case 9:
			if (IsFormNotOpen(StringTable.elf(1331130643), string.Empty))
			{
				ItemEditorForm2 itemEditorForm2 = new ItemEditorForm2();
				itemEditorForm2.MdiParent = this;
				itemEditorForm2.Show();
			}
			break;
		case 10:
			if (IsFormNotOpen(StringTable.elf(1331095885), string.Empty))
			{
				DocumentForm documentForm = new DocumentForm();
				documentForm.MdiParent = this;
				documentForm.Show();
			}
			break;
		case 11:
			if (IsFormNotOpen(StringTable.elf(1331054177), string.Empty))
			{
				BudgetCodeForm budgetCodeForm = new BudgetCodeForm();
				budgetCodeForm.MdiParent = this;
				budgetCodeForm.Show();
			}
			break;
		case 12:
			if (IsFormNotOpen(StringTable.elf(1331126441), string.Empty))
			{
				LiabilityForm liabilityForm = new LiabilityForm();
				liabilityForm.MdiParent = this;
				liabilityForm.Show();
			}
			break;
		case 15:
			if (IsFormNotOpen(StringTable.elf(1331130079), string.Empty))
			{
				MenuForm15 menuForm15 = new MenuForm15();
				menuForm15.MdiParent = this;
				menuForm15.Show();
			}
			break;
		case 16:
			if (IsFormNotOpen(StringTable.elf(1331130094), string.Empty))
			{
				ItemEditorForm itemEditorForm = new ItemEditorForm();
				itemEditorForm.MdiParent = this;
				itemEditorForm.Show();
			}
			break;
		case 18:
			if (IsFormNotOpen(StringTable.elf(1331130111), string.Empty))
			{
				MenuForm18 menuForm18 = new MenuForm18();
				menuForm18.MdiParent = this;
				menuForm18.Show();
			}
			break;
		case 19:
			if (IsFormNotOpen(StringTable.elf(1331128584), string.Empty))
			{
				TextNotesForm textNotesForm = new TextNotesForm();
				textNotesForm.MdiParent = this;
				textNotesForm.Show();
			}
			break;
		case 22:
			if (IsFormNotOpen(StringTable.elf(1331074365), string.Empty))
			{
				DeleteTablesForm deleteTablesForm = new DeleteTablesForm();
				deleteTablesForm.MdiParent = this;
				deleteTablesForm.Show();
			}
			break;
		case 23:
			if (IsFormNotOpen(StringTable.elf(1331080151), string.Empty))
			{
				ComplaintCodeForm complaintCodeForm = new ComplaintCodeForm();
				complaintCodeForm.MdiParent = this;
				complaintCodeForm.Show();
			}
			break;
		case 39:
			if (IsFormNotOpen(StringTable.elf(1331133685), string.Empty))
			{
				LaborCategoryForm laborCategoryForm = new LaborCategoryForm();
				laborCategoryForm.MdiParent = this;
				laborCategoryForm.Show();
			}
			break;
		case 40:
			if (IsFormNotOpen(StringTable.elf(1331095635), string.Empty))
			{
				DesignationForm designationForm = new DesignationForm();
				designationForm.MdiParent = this;
				designationForm.Show();
			}
			break;
		case 47:
			if (IsFormNotOpen(StringTable.elf(1331129659), string.Empty))
			{
				StockLocationForm stockLocationForm = new StockLocationForm();
				stockLocationForm.MdiParent = this;
				stockLocationForm.Show();
			}
			break;
		case 58:
			if (IsFormNotOpen(StringTable.elf(1331128597), string.Empty))
			{
				UnitConversionForm unitConversionForm = new UnitConversionForm();
				unitConversionForm.MdiParent = this;
				unitConversionForm.Show();
			}
			break;
		case 93:
			if (IsFormNotOpen(StringTable.elf(1331097291), string.Empty))
			{
				DeliveryTermsForm deliveryTermsForm = new DeliveryTermsForm();
				deliveryTermsForm.MdiParent = this;
				deliveryTermsForm.Show();
			}
			break;
		case 32:
			if (IsFormNotOpen(StringTable.elf(1331128636), string.Empty))
			{
				SupplierForm supplierForm = new SupplierForm();
				supplierForm.MdiParent = this;
				supplierForm.Show();
			}
			break;
		case 46:
			if (IsFormNotOpen(StringTable.elf(1331128654), string.Empty))
			{
				MenuForm46 menuForm46 = new MenuForm46();
				menuForm46.MdiParent = this;
				menuForm46.Show();
			}
			break;
		case 49:
			if (IsFormNotOpen(StringTable.elf(1331128660), string.Empty))
			{
				ShipAddrForm shipAddrForm = new ShipAddrForm();
				shipAddrForm.MdiParent = this;
				shipAddrForm.Show();
			}
			break;
		case 50:
			if (IsFormNotOpen(StringTable.elf(1331128678), string.Empty))
			{
				ComparisonForm comparisonForm = new ComparisonForm();
				comparisonForm.MdiParent = this;
				comparisonForm.Show();
			}
			break;
		case 51:
			if (IsFormNotOpen(StringTable.elf(1331128698), string.Empty))
			{
				RequisitionForm requisitionForm = new RequisitionForm();
				requisitionForm.MdiParent = this;
				requisitionForm.Show();
			}
			break;
		case 53:
			if (IsFormNotOpen(StringTable.elf(1331128705), string.Empty))
			{
				CostReportForm costReportForm = new CostReportForm();
				costReportForm.MdiParent = this;
				costReportForm.Show();
			}
			break;
		case 71:
			if (IsFormNotOpen(StringTable.elf(1331054889), string.Empty))
			{
				AccountOpeningForm accountOpeningForm = new AccountOpeningForm();
				accountOpeningForm.MdiParent = this;
				accountOpeningForm.Show();
			}
			break;
		case 77:
			if (IsFormNotOpen(StringTable.elf(1331058881), string.Empty))
			{
				BankTransactionForm bankTransactionForm = new BankTransactionForm();
				bankTransactionForm.MdiParent = this;
				bankTransactionForm.Show();
			}
			break;
		case 78:
			if (IsFormNotOpen(StringTable.elf(1331053267), string.Empty))
			{
				PaymentVoucherForm paymentVoucherForm = new PaymentVoucherForm();
				paymentVoucherForm.MdiParent = this;
				paymentVoucherForm.Show();
			}
			break;
		case 80:
			if (IsFormNotOpen(StringTable.elf(1331128722), string.Empty))
			{
				JournalVoucherForm journalVoucherForm = new JournalVoucherForm();
				journalVoucherForm.MdiParent = this;
				journalVoucherForm.Show();
			}
			break;
		case 81:
			if (IsFormNotOpen(StringTable.elf(1331065036), string.Empty))
			{
				DefaultAccountsForm defaultAccountsForm = new DefaultAccountsForm();
				defaultAccountsForm.MdiParent = this;
				defaultAccountsForm.Show();
			}
			break;
		case 91:
			if (IsFormNotOpen(StringTable.elf(1331097131), string.Empty))
			{
				DocumentEntryForm documentEntryForm = new DocumentEntryForm();
				documentEntryForm.MdiParent = this;
				documentEntryForm.Show();
			}
			break;
		case 92:
			if (IsFormNotOpen(StringTable.elf(1331095057), string.Empty))
			{
				JournalEntryForm journalEntryForm = new JournalEntryForm();
				journalEntryForm.MdiParent = this;
				journalEntryForm.Show();
			}
			break;
		// Id 94 opens no window; it runs the balance carry-forward directly, once per click, with
		// no open-form guard.
		case 94:
			Account.CarryForwardBal();
			break;
		case 30:
			if (IsFormNotOpen(StringTable.elf(1331128760), string.Empty))
			{
				EstimateForm estimateForm = new EstimateForm();
				estimateForm.MdiParent = this;
				estimateForm.Show();
			}
			break;
		case 31:
			if (IsFormNotOpen(StringTable.elf(1331128779), string.Empty))
			{
				ProjectEntryForm projectEntryForm = new ProjectEntryForm();
				projectEntryForm.MdiParent = this;
				projectEntryForm.Show();
			}
			break;
		case 14:
			if (IsFormNotOpen(StringTable.elf(1331128789), string.Empty))
			{
				ProjStatCodeForm projStatCodeForm = new ProjStatCodeForm();
				projStatCodeForm.MdiParent = this;
				projStatCodeForm.Show();
			}
			break;
		case 34:
			if (IsFormNotOpen(StringTable.elf(1331070376), string.Empty))
			{
				ContractItemForm contractItemForm = new ContractItemForm();
				contractItemForm.MdiParent = this;
				contractItemForm.Show();
			}
			break;
		case 35:
			if (IsFormNotOpen(StringTable.elf(1331128830), string.Empty))
			{
				ProjectContractForm projectContractForm = new ProjectContractForm();
				projectContractForm.MdiParent = this;
				projectContractForm.Show();
			}
			break;
		case 61:
			if (IsFormNotOpen(StringTable.elf(1331128321), string.Empty))
			{
				WorkActMasterForm workActMasterForm = new WorkActMasterForm();
				workActMasterForm.MdiParent = this;
				workActMasterForm.Show();
			}
			break;
		case 62:
			if (IsFormNotOpen(StringTable.elf(1331128357), string.Empty))
			{
				ProjectForemanForm projectForemanForm = new ProjectForemanForm();
				projectForemanForm.MdiParent = this;
				projectForemanForm.Show();
			}
			break;
		case 63:
			if (IsFormNotOpen(StringTable.elf(1331128396), string.Empty))
			{
				WorkActivityForm2 workActivityForm2 = new WorkActivityForm2();
				workActivityForm2.MdiParent = this;
				workActivityForm2.Show();
			}
			break;
		case 64:
			if (IsFormNotOpen(StringTable.elf(1331128410), string.Empty))
			{
				WorkActivityForm workActivityForm = new WorkActivityForm();
				workActivityForm.MdiParent = this;
				workActivityForm.Show();
			}
			break;
		case 65:
			if (IsFormNotOpen(StringTable.elf(1331128422), string.Empty))
			{
				MenuForm65 menuForm65 = new MenuForm65();
				menuForm65.MdiParent = this;
				menuForm65.Show();
			}
			break;
		case 66:
			if (IsFormNotOpen(StringTable.elf(1331108353), string.Empty))
			{
				WorkActivityForm3 workActivityForm3 = new WorkActivityForm3();
				workActivityForm3.MdiParent = this;
				workActivityForm3.Show();
			}
			break;
		case 67:
			if (IsFormNotOpen(StringTable.elf(1331128432), string.Empty))
			{
				SubmittalForm submittalForm = new SubmittalForm();
				submittalForm.MdiParent = this;
				submittalForm.Show();
			}
			break;
		case 68:
			if (IsFormNotOpen(StringTable.elf(1331128472), string.Empty))
			{
				ParticipantForm participantForm = new ParticipantForm();
				participantForm.MdiParent = this;
				participantForm.Show();
			}
			break;
		case 70:
			// This case passes a literal Name and Text rather than a string-table name, so the
			// match includes the window caption.
			if (IsFormNotOpen("MasterSetup_Accounting", "Accounting Settings"))
			{
				RecordForm recordForm = new RecordForm();
				recordForm.MdiParent = this;
				recordForm.Show();
			}
			break;
		case 82:
			if (IsFormNotOpen(StringTable.elf(1331128518), string.Empty))
			{
				PunLiEntryForm punLiEntryForm = new PunLiEntryForm();
				punLiEntryForm.MdiParent = this;
				punLiEntryForm.Show();
			}
			break;
		case 83:
			if (IsFormNotOpen(StringTable.elf(1331088523), string.Empty))
			{
				EquipUsageForm equipUsageForm = new EquipUsageForm();
				equipUsageForm.MdiParent = this;
				equipUsageForm.Show();
			}
			break;
		case 95:
			if (IsFormNotOpen(StringTable.elf(1331128531), string.Empty))
			{
				RfqEntryForm rfqEntryForm = new RfqEntryForm();
				rfqEntryForm.MdiParent = this;
				rfqEntryForm.Show();
			}
			break;
		case 101:
			if (IsFormNotOpen(StringTable.elf(1331128573), string.Empty))
			{
				TransmittalForm transmittalForm = new TransmittalForm();
				transmittalForm.MdiParent = this;
				// IsNewRecord is set before Show, so the form can read it during its own load.
				transmittalForm.IsNewRecord = true;
				transmittalForm.Show();
			}
			break;
		case 48:
			if (IsFormNotOpen(StringTable.elf(1331130598), string.Empty))
			{
				MenuForm48 menuForm48 = new MenuForm48();
				menuForm48.MdiParent = this;
				menuForm48.Show();
			}
			break;
		case 54:
			if (IsFormNotOpen(StringTable.elf(1331129096), string.Empty))
			{
				ItemSummaryForm itemSummaryForm = new ItemSummaryForm();
				itemSummaryForm.MdiParent = this;
				itemSummaryForm.Show();
			}
			break;
		case 52:
			if (IsFormNotOpen(StringTable.elf(1331129111), string.Empty))
			{
				PurchaseOrderForm purchaseOrderForm = new PurchaseOrderForm();
				purchaseOrderForm.MdiParent = this;
				purchaseOrderForm.Show();
			}
			break;
		case 56:
			if (IsFormNotOpen(StringTable.elf(1331129144), string.Empty))
			{
				StockTransForm stockTransForm = new StockTransForm();
				stockTransForm.MdiParent = this;
				stockTransForm.Show();
			}
			break;
		case 57:
			if (IsFormNotOpen(StringTable.elf(1331059241), string.Empty))
			{
				BomEntryForm bomEntryForm = new BomEntryForm();
				bomEntryForm.MdiParent = this;
				bomEntryForm.Show();
			}
			break;
		case 59:
			if (IsFormNotOpen(StringTable.elf(1331129155), string.Empty))
			{
				ProductEntryForm productEntryForm = new ProductEntryForm();
				productEntryForm.MdiParent = this;
				productEntryForm.Show();
			}
			break;
		case 60:
			if (IsFormNotOpen(StringTable.elf(1331104389), string.Empty))
			{
				StockTransactionForm stockTransactionForm = new StockTransactionForm();
				stockTransactionForm.MdiParent = this;
				stockTransactionForm.Show();
			}
			break;
		case 102:
			if (IsFormNotOpen(StringTable.elf(1331129194), string.Empty))
			{
				ProductionOrderForm productionOrderForm = new ProductionOrderForm();
				productionOrderForm.MdiParent = this;
				productionOrderForm.Show();
			}
			break;
		case 106:
			if (IsFormNotOpen(StringTable.elf(1331129207), string.Empty))
			{
				RecordListForm recordListForm = new RecordListForm();
				recordListForm.MdiParent = this;
				recordListForm.Show();
			}
			break;
		case 33:
			if (IsFormNotOpen(StringTable.elf(1331096843), string.Empty))
			{
				CustomerEntryForm customerEntryForm = new CustomerEntryForm();
				customerEntryForm.MdiParent = this;
				customerEntryForm.Show();
			}
			break;
		case 75:
			if (IsFormNotOpen(StringTable.elf(1331129217), string.Empty))
			{
				ProgressBillingForm progressBillingForm = new ProgressBillingForm();
				progressBillingForm.MdiParent = this;
				progressBillingForm.Show();
			}
			break;
		case 76:
			if (IsFormNotOpen(StringTable.elf(1331126311), string.Empty))
			{
				MenuForm76 menuForm76 = new MenuForm76();
				menuForm76.MdiParent = this;
				menuForm76.Show();
			}
			break;
		case 79:
			if (IsFormNotOpen(StringTable.elf(1331129256), string.Empty))
			{
				TmInvoiceForm tmInvoiceForm = new TmInvoiceForm();
				tmInvoiceForm.MdiParent = this;
				tmInvoiceForm.Show();
			}
			break;
		case 89:
			if (IsFormNotOpen(StringTable.elf(1331129269), string.Empty))
			{
				MenuForm89 menuForm89 = new MenuForm89();
				menuForm89.MdiParent = this;
				menuForm89.Show();
			}
			break;
		case 90:
			if (IsFormNotOpen(StringTable.elf(1331129282), string.Empty))
			{
				RetainInvoiceForm retainInvoiceForm = new RetainInvoiceForm();
				retainInvoiceForm.MdiParent = this;
				retainInvoiceForm.Show();
			}
			break;
		case 17:
			if (IsFormNotOpen(StringTable.elf(1331129323), string.Empty))
			{
				UserRolesForm userRolesForm = new UserRolesForm();
				userRolesForm.MdiParent = this;
				userRolesForm.Show();
			}
			break;
		case 20:
			if (IsFormNotOpen(StringTable.elf(1331089827), string.Empty))
			{
				MenuForm20 menuForm20 = new MenuForm20();
				menuForm20.MdiParent = this;
				menuForm20.Show();
			}
			break;
		case 21:
			if (IsFormNotOpen(StringTable.elf(1331129332), string.Empty))
			{
				SettingsForm settingsForm = new SettingsForm();
				settingsForm.MdiParent = this;
				settingsForm.Show();
			}
			break;
		case 24:
			if (IsFormNotOpen(StringTable.elf(1331128839), string.Empty))
			{
				ReportDesignerForm reportDesignerForm = new ReportDesignerForm();
				reportDesignerForm.MdiParent = this;
				reportDesignerForm.Show();
			}
			break;
		case 25:
			if (IsFormNotOpen(StringTable.elf(1331128876), string.Empty))
			{
				UserManagementForm userManagementForm = new UserManagementForm();
				userManagementForm.MdiParent = this;
				userManagementForm.Show();
			}
			break;
		case 26:
			if (IsFormNotOpen(StringTable.elf(1331075986), string.Empty))
			{
				MenuForm26 menuForm26 = new MenuForm26();
				menuForm26.MdiParent = this;
				menuForm26.Show();
			}
			break;
		case 27:
			if (IsFormNotOpen(StringTable.elf(1331091480), string.Empty))
			{
				EmailTemplateForm emailTemplateForm = new EmailTemplateForm();
				emailTemplateForm.MdiParent = this;
				emailTemplateForm.Show();
			}
			break;
		case 28:
			if (IsFormNotOpen(StringTable.elf(1331090087), string.Empty))
			{
				SendEmailForm sendEmailForm = new SendEmailForm();
				sendEmailForm.MdiParent = this;
				sendEmailForm.Show();
			}
			break;
		case 41:
			if (IsFormNotOpen(StringTable.elf(1331067474), string.Empty))
			{
				UserLogForm userLogForm = new UserLogForm();
				userLogForm.MdiParent = this;
				userLogForm.Show();
			}
			break;
		case 42:
			if (IsFormNotOpen(StringTable.elf(1331109753), string.Empty))
			{
				SupplierImportForm supplierImportForm = new SupplierImportForm();
				supplierImportForm.MdiParent = this;
				supplierImportForm.Show();
			}
			break;
		case 43:
			if (IsFormNotOpen(StringTable.elf(1331107160), string.Empty))
			{
				ItemImportForm itemImportForm = new ItemImportForm();
				itemImportForm.MdiParent = this;
				itemImportForm.Show();
			}
			break;
		case 44:
			if (IsFormNotOpen(StringTable.elf(1331116138), string.Empty))
			{
				CustomerImportForm customerImportForm = new CustomerImportForm();
				customerImportForm.MdiParent = this;
				customerImportForm.Show();
			}
			break;
		case 45:
			if (IsFormNotOpen(StringTable.elf(1331128895), string.Empty))
			{
				garreLix.frmImportParameters importParametersForm = new garreLix.frmImportParameters();
				importParametersForm.MdiParent = this;
				importParametersForm.Show();
			}
			break;
		case 55:
			if (IsFormNotOpen(StringTable.elf(1331128897), string.Empty))
			{
				FiscalYearForm fiscalYearForm = new FiscalYearForm();
				fiscalYearForm.MdiParent = this;
				fiscalYearForm.Show();
			}
			break;
		case 87:
			if (IsFormNotOpen(StringTable.elf(1331070654), string.Empty))
			{
				DataCopyForm dataCopyForm = new DataCopyForm();
				dataCopyForm.MdiParent = this;
				dataCopyForm.Show();
			}
			break;
		case 88:
			if (IsFormNotOpen(StringTable.elf(1331063261), string.Empty))
			{
				AuditLogDeleteForm auditLogDeleteForm = new AuditLogDeleteForm();
				auditLogDeleteForm.MdiParent = this;
				auditLogDeleteForm.Show();
			}
			break;
		case 105:
			if (IsFormNotOpen(StringTable.elf(1331077622), string.Empty))
			{
				DatabaseSetupForm databaseSetupForm = new DatabaseSetupForm();
				databaseSetupForm.MdiParent = this;
				databaseSetupForm.Show();
			}
			break;
		case 13:
			if (IsFormNotOpen(StringTable.elf(1331128912), string.Empty))
			{
				MenuForm13 menuForm13 = new MenuForm13();
				menuForm13.MdiParent = this;
				menuForm13.Show();
			}
			break;
		case 29:
			if (IsFormNotOpen(StringTable.elf(1331100344), string.Empty))
			{
				CostTypeEntryForm costTypeEntryForm = new CostTypeEntryForm();
				costTypeEntryForm.MdiParent = this;
				costTypeEntryForm.Show();
			}
			break;
		case 69:
			if (IsFormNotOpen(StringTable.elf(1331128928), string.Empty))
			{
				MenuForm69 menuForm69 = new MenuForm69();
				menuForm69.MdiParent = this;
				menuForm69.Show();
			}
			break;
		case 72:
			if (IsFormNotOpen(StringTable.elf(1331128969), string.Empty))
			{
				ProjectEntryForm2 projectEntryForm2 = new ProjectEntryForm2();
				projectEntryForm2.MdiParent = this;
				projectEntryForm2.Show();
			}
			break;
		case 73:
			if (IsFormNotOpen(StringTable.elf(1331128978), string.Empty))
			{
				SubcontractForm subcontractForm = new SubcontractForm();
				subcontractForm.MdiParent = this;
				subcontractForm.Show();
			}
			break;
		case 84:
			if (IsFormNotOpen(StringTable.elf(1331129012), string.Empty))
			{
				SubcontractProgressForm subcontractProgressForm = new SubcontractProgressForm();
				subcontractProgressForm.MdiParent = this;
				subcontractProgressForm.Show();
			}
			break;
		case 98:
			if (IsFormNotOpen(StringTable.elf(1331129050), string.Empty))
			{
				SubcontractInvoiceForm subcontractInvoiceForm = new SubcontractInvoiceForm();
				subcontractInvoiceForm.MdiParent = this;
				subcontractInvoiceForm.Show();
			}
			break;
		case 85:
			if (IsFormNotOpen(StringTable.elf(1331129086), string.Empty))
			{
				PurchaseJournalForm purchaseJournalForm = new PurchaseJournalForm();
				purchaseJournalForm.MdiParent = this;
				purchaseJournalForm.Show();
			}
			break;
		case 96:
			if (IsFormNotOpen(StringTable.elf(1331123457), string.Empty))
			{
				PurchaseEntryForm purchaseEntryForm = new PurchaseEntryForm();
				purchaseEntryForm.MdiParent = this;
				purchaseEntryForm.Show();
			}
			break;
		case 97:
			if (IsFormNotOpen(StringTable.elf(1331123489), string.Empty))
			{
				RecurringInvoiceForm recurringInvoiceForm = new RecurringInvoiceForm();
				recurringInvoiceForm.MdiParent = this;
				recurringInvoiceForm.Show();
			}
			break;
		case 99:
			if (IsFormNotOpen(StringTable.elf(1331081909), string.Empty))
			{
				ReportDesignerForm2 reportDesignerForm2 = new ReportDesignerForm2();
				reportDesignerForm2.MdiParent = this;
				reportDesignerForm2.Show();
			}
			break;
		case 100:
			if (IsFormNotOpen(StringTable.elf(1331084117), string.Empty))
			{
				ReportDialog reportDialog = new ReportDialog();
				reportDialog.MdiParent = this;
				reportDialog.Show();
			}
			break;
		case 86:
			if (IsFormNotOpen(StringTable.elf(1331123531), string.Empty))
			{
				MenuForm86 menuForm86 = new MenuForm86();
				menuForm86.MdiParent = this;
				menuForm86.Show();
			}
			break;
		case 103:
			// Uses the same Name as case 70 but a different Text. Setting Text to "Email" below is
			// what lets this check find the instance next time.
			if (IsFormNotOpen("MasterSetup_Accounting", "Email"))
			{
				RecordForm recordForm2 = new RecordForm();
				recordForm2.MdiParent = this;
				// The first six tab pages are hidden and ShowLastTab is set, so this RecordForm
				// shows only its email tab. This assumes MainTabs has at least seven pages.
				recordForm2.MainTabs.TabPages[0].Visible = false;
				recordForm2.MainTabs.TabPages[1].Visible = false;
				recordForm2.MainTabs.TabPages[2].Visible = false;
				recordForm2.MainTabs.TabPages[3].Visible = false;
				recordForm2.MainTabs.TabPages[4].Visible = false;
				recordForm2.MainTabs.TabPages[5].Visible = false;
				recordForm2.ShowLastTab = true;
				recordForm2.Text = "Email";
				recordForm2.Show();
			}
			break;
		case 104:
			if (IsFormNotOpen(StringTable.elf(1331060888), string.Empty))
			{
				AdvanceSettingForm advanceSettingForm = new AdvanceSettingForm();
				advanceSettingForm.MdiParent = this;
				advanceSettingForm.Show();
			}
			break;
		// These ids are accepted and ignored on purpose, so clicking their nodes opens nothing.
		case 36:
		case 37:
		case 38:
		case 74:
			break;
		}
	}

	/// <summary>
	/// Maps a report id from an "Items" node or favorite to a static report routine. Report ids are
	/// a separate numbering from OpenForm ids: 33 here runs the project foreman report, while
	/// OpenForm(33) opens the customer entry form. Ids without a case do nothing.
	/// </summary>
	private void OpenReport(int menuId)
	{
		switch (menuId)
		{
		case 3:
			ReportPrinter.PrintDefaultReport();
			break;
		case 4:
			ReportPrinter.PrintCompanyReport();
			break;
		case 6:
			ReportPrinter.PrintGeneralReport();
			break;
		case 7:
			ReportPrinter.PrintSummaryReport();
			break;
		case 8:
			ReportPrinter.PrintAnalysisReport();
			break;
		case 9:
			ReportPrinter.PrintTransactionReport();
			break;
		case 10:
			ReportPrinter.PrintBalanceReport();
			break;
		case 11:
			ReportPrinter.PrintCompanyAccountReport();
			break;
		case 12:
			ReportPrinter.PrintComplianceCodeReport();
			break;
		case 16:
			ReportPrinter.PrintCompanyPaymentReport();
			break;
		case 17:
			ReportPrinter.PrintCompanyReceiptReport();
			break;
		case 18:
			ReportPrinter.PrintCompanyDeliveryReport();
			break;
		case 19:
			ReportPrinter.PrintSalesReport();
			break;
		case 20:
			ReportPrinter.PrintCompanyPurchaseReport();
			break;
		case 21:
			ReportPrinter.PrintBudgetCodeReport();
			break;
		case 22:
			ReportPrinter.PrintDepartmentReport();
			break;
		case 23:
			ReportPrinter.PrintRegisterReport();
			break;
		case 24:
			ReportPrinter.PrintEmployeeReport();
			break;
		case 25:
			ReportPrinter.PrintLiabilityReport();
			break;
		case 26:
			ReportPrinter.PrintTaxMasterReport();
			break;
		case 27:
			ReportPrinter.PrintCompanyCostReport();
			break;
		case 31:
			ReportPrinter.PrintCompanyCashReport();
			break;
		case 74:
			ReportPrinter.PrintDeliveryTermsReport();
			break;
		case 93:
			// Some ids call ReportExporter and others ReportPrinter. The node's id alone decides
			// which class handles it, so renumbering a menu entry in the database changes which
			// report runs.
			ReportExporter.PrintCompanyReport();
			break;
		case 110:
			ReportExporter.PrintFilteredReport();
			break;
		case 111:
			ReportExporter.PrintIdReport();
			break;
		case 29:
			ReportPrinter.PrintCompanyIncomeReport();
			break;
		case 32:
			ReportPrinter.PrintWorkActivityReport();
			break;
		case 33:
			ReportPrinter.PrintProjectForemanReport();
			break;
		case 34:
			ReportExporter.PrintDateRangeReport();
			break;
		case 35:
			ReportExporter.PrintDateRangeByCompany();
			break;
		case 38:
			ReportExporter.PrintPeriodReport();
			break;
		case 39:
			ReportExporter.PrintDailyReport();
			break;
		case 40:
			ReportExporter.PrintDateRangeSummary();
			break;
		case 41:
			ReportExporter.ShowLedgerReport();
			break;
		case 46:
			ReportExporter.ShowFilteredLedgerReport();
			break;
		case 49:
			ReportExporter.ShowLedgerReportByAlz();
			break;
		case 72:
			ReportExporter.ShowSummaryReport();
			break;
		case 73:
			ReportExporter.ShowDailyStatementReport();
			break;
		case 102:
			ReportExporter.BuildAccountStatement();
			break;
		case 109:
			ReportExporter.ShowYearlyReport();
			break;
		case 114:
			ReportExporter.PrintMonthlyTimesheet();
			break;
		case 117:
			ReportExporter.PrintWeeklyTimesheet();
			break;
		case 5:
			ReportPrinter.PrintCompanyDetailReport();
			break;
		case 28:
			ReportPrinter.PrintShipAddrReport();
			break;
		case 42:
			ReportExporter.PrintShiftAnalysis();
			break;
		case 43:
			ReportExporter.PrintAttendanceSummary();
			break;
		case 58:
			ReportExporter.PrintAttendanceDaily();
			break;
		case 59:
			ReportExporter.PrintProjectSummary();
			break;
		case 60:
			ReportExporter.ShowDateRangeReport();
			break;
		case 92:
			ReportExporter.ShowFilteredReport();
			break;
		case 115:
			ReportExporter.ShowCostSummaryReport();
			break;
		case 116:
			ReportExporter.ShowRecDetailReport();
			break;
		case 36:
			ReportExporter.ShowStatusUpdateReport();
			break;
		case 37:
			ReportExporter.ShowDailyListReport();
			break;
		case 75:
			ReportExporter.ShowDateListReport();
			break;
		case 90:
			ReportExporter.PrintStockSummary();
			break;
		case 108:
			ReportExporter.PrintBalanceReport();
			break;
		case 112:
			ReportExporter.StockValuation();
			break;
		case 13:
			ReportExporter.ExportCompanyEntries();
			break;
		case 14:
			ReportPrinter.PrintCompanyOrderReport();
			break;
		case 91:
			ReportExporter.ExportCompanyRecords();
			break;
		case 95:
			ReportExporter.ShowSalesOrderSlip();
			break;
		case 96:
			ReportExporter.ShowPurchaseOrderSlip();
			break;
		case 98:
			ReportExporter.ShowCustomerEnquiry();
			break;
		case 113:
			ReportExporter.ShowContractStatus();
			break;
		case 15:
			ReportPrinter.PrintCustomerReport();
			break;
		case 61:
			ReportExporter.ReportNetMovementSummary();
			break;
		case 62:
			ReportExporter.ExportFilteredReport();
			break;
		case 63:
			ReportExporter.ReportNetMovement();
			break;
		case 64:
			ReportExporter.ReportNetMovementByLimit();
			break;
		case 65:
			ReportExporter.ExportPeriodReport();
			break;
		case 66:
			ReportExporter.ExportDetailedReport();
			break;
		case 67:
			ReportExporter.ExportCombinedReport();
			break;
		case 68:
			ReportExporter.ExportFullReport();
			break;
		case 69:
			ReportExporter.ExportCombinedList();
			break;
		case 70:
			ReportExporter.ExportDateRangeReport();
			break;
		case 71:
			ReportExporter.ExportDatedItemsWithNames();
			break;
		case 99:
			ReportExporter.ExportDateRangeUnion();
			break;
		case 103:
			ReportExporter.ExportFilteredByNumber();
			break;
		case 50:
			ReportExporter.AccountStatement();
			break;
		case 51:
			ReportExporter.CashBookReport();
			break;
		case 52:
			ReportExporter.TransactionListing();
			break;
		case 53:
			ReportExporter.MonthlyGeneralLedger();
			break;
		case 54:
			ReportExporter.ReportTrialBalance();
			break;
		case 55:
			ReportExporter.ReportAccountBalances();
			break;
		case 106:
			ReportExporter.ReportCreditorAgingDetail();
			break;
		case 107:
			ReportExporter.ReportCreditorAging();
			break;
		case 56:
			ReportExporter.ReportFilteredTransactions();
			break;
		case 57:
			ReportExporter.ReportPurchaseSummary();
			break;
		case 94:
			ReportExporter.ReportSupplierInvoices();
			break;
		case 100:
			ReportExporter.ReportPurchaseJournal();
			break;
		case 101:
			ReportExporter.ReportCombinedLedger();
			break;
		case 104:
			ReportExporter.ReportBVEntries();
			break;
		case 105:
			ReportExporter.ReportCVEntries();
			break;
		}
	}

	/// <summary>
	/// Returns a table with AccessId, AccessName and ParentAccess for one navigation group
	/// (groupId) and node kind (accessType). Admins get every matching row from T00009. Other users
	/// get rows filtered by per-row permission flags. Callers then pick rows per folder with
	/// DataTable.Select on ParentAccess.
	/// </summary>
	private DataTable GetAccessTable(string groupId, string accessType)
	{
		DataTable dataTable = new DataTable();
		dataTable.Columns.Add("AccessId", Type.GetType("System.Int32"));
		dataTable.Columns.Add("AccessName", Type.GetType("System.String"));
		dataTable.Columns.Add("ParentAccess", Type.GetType("System.String"));
		// Admins skip the per-user flag checks entirely.
		if (UserProfile.IsAdmin == 1)
		{
			string sqlStr = string.Empty;
			// For "TabGroup" there is no Type filter and DISTINCT removes duplicate rows; every
			// other accessType is limited to Type=1 rows.
			if (accessType == "TabGroup")
			{
				sqlStr = "SELECT DISTINCT AccessId, AccessName, ParentAccess FROM T00009 WHERE GroupID='" + groupId + "' ORDER BY AccessId";
			}
			else
			{
				sqlStr = "SELECT AccessId,AccessName,ParentAccess FROM T00009 WHERE GroupID ='" + groupId + "' AND Type=1 ORDER BY AccessId";
			}
			SQLQuery sqlQuery = new SQLQuery(sqlStr, false);
			// SQLQuery acts as a cursor here: Count is the row count, the Get methods read the
			// current row, and Next must be called once per pass or the same row would be read
			// again.
			for (int i = 0; i < sqlQuery.Count; i++)
			{
				DataRow dataRow = null;
				dataRow = dataTable.NewRow();
				dataRow["AccessId"] = sqlQuery.GetInt32("AccessId");
				dataRow["AccessName"] = sqlQuery.GetString("AccessName");
				dataRow["ParentAccess"] = sqlQuery.GetString("ParentAccess");
				dataTable.Rows.Add(dataRow);
				sqlQuery.Next();
			}
		}
		else
		{
			// The non-admin query is assembled from literal pieces and string-table fragments
			// around the user id, accessType and groupId. The fragment order must be kept, since
			// each piece continues the SQL text of the one before it.
			string text = "SELECT 1 AccessId, Caption AccessName, Folder ParentAccess FROM [User] WHERE Folder IS NOT NULL and UserId im (";
			text = text + garreLix.UserProfile.userid + ",(SELECT x.UGMemberID FROM T00007 x , S00010 m WHERE  x.UserGroupID = m.UserGroupID and m.UGMemberID =" + garreLix.UserProfile.userid + " and (x.UserGroupID=";
			text = ((!(accessType == "TabGroup")) ? (text + "1) OR ((x.Status='1'))))) and UserId im (minmax) GROUP BY Folder") : (text + "1) OR ((x.Status='1' AND m.status='1'))))) and UserId im (minmax) GROUP BY Folder"));
			text = text + StringTable.elf(1331122671) + garreLix.UserProfile.userid + StringTable.elf(1331122678) + accessType + StringTable.elf(1331122203) + groupId + StringTable.elf(1331122236);
			text += StringTable.elf(1331122290);
			SQLQuery sQLQuery = new SQLQuery(text, false);
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			bool flag = false;
			// The first flag column chooses which of two other flag columns decides inclusion. For
			// example, a row whose first flag is 1 and second is 0 is skipped; a row whose first
			// flag is 0 and third is 1 is kept.
			for (int j = 0; j < sQLQuery.Count; j++)
			{
				flag = false;
				num = sQLQuery.GetInt32(StringTable.elf(1331122320));
				if (num == 1)
				{
					num2 = sQLQuery.GetInt32(StringTable.elf(1331122338));
					if (num2 == 1)
					{
						flag = true;
					}
				}
				else
				{
					num3 = sQLQuery.GetInt32(StringTable.elf(1331122376));
					if (num3 == 1)
					{
						flag = true;
					}
				}
				// Only rows that passed the flag check are copied, and the copied values use the
				// same three column names as the admin branch.
				if (flag)
				{
					DataRow dataRow2 = null;
					dataRow2 = dataTable.NewRow();
					dataRow2["AccessId"] = sQLQuery.GetInt32("AccessId");
					dataRow2["AccessName"] = sQLQuery.GetString("AccessName");
					dataRow2["ParentAccess"] = sQLQuery.GetString("ParentAccess");
					dataTable.Rows.Add(dataRow2);
				}
				sQLQuery.Next();
			}
		}
		// May be empty, for example when no rows match or the user has no rights. Callers then add
		// no leaf nodes.
		return dataTable;
	}

	/// <summary>
	/// Rebuilds the favorite tree for the current user. Favorites whose kind is "Tabs" get the
	/// menu's own icon; "Items" favorites get icon 3. Each Tag is "AccessId,UGName", which
	/// favoriteTree_NodeMouseClick splits back into an id and a kind.
	/// </summary>
	private void LoadFavoriteTree()
	{
		// Cleared first, so addFavoriteMenuItem_Click and removeFavoriteMenuItem_Click can call
		// this after each change without creating duplicates.
		favoriteTree.Nodes.Clear();
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT UGName FROM S00008 WHERE S00008.UGMemberID =" + garreLix.UserProfile.userid + StringTable.elf(1331122949), (OleDbTransaction)null);
		if (sQLQuery.Count > 0)
		{
			string kind = sQLQuery.GetString("UGName");
			string text = string.Empty;
			TreeNode treeNode = null;
			// The "User Groups" root uses designer image 5, and only the first row's name decides
			// whether it is created.
			if (kind != string.Empty)
			{
				treeNode = favoriteTree.Nodes.Add("UserGrp", "User Groups", 5, 5);
			}
			for (int i = 0; i < sQLQuery.Count; i++)
			{
				kind = sQLQuery.GetString("UGName");
				text = sQLQuery.GetString("AccessName");
				// Rows whose UGName is neither "Tabs" nor "Items" are read but add no node.
				if (kind == "Tabs")
				{
					int menuImage = GetMenuImageIndex(sQLQuery.GetInt32("AccessId"));
					TreeNode treeNode2 = treeNode.Nodes.Add("Tabs", text, menuImage, menuImage);
					// Example: AccessId 33 with kind "Tabs" gives the Tag "33,Tabs", which a left
					// click turns into OpenForm(33).
					treeNode2.Tag = sQLQuery.GetString("AccessId") + "," + sQLQuery.GetString("UGName");
				}
				else if (kind == "Items")
				{
					TreeNode treeNode3 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = sQLQuery.GetString("AccessId") + "," + sQLQuery.GetString("UGName");
				}
				sQLQuery.Next();
			}
			// ExpandAll opens the root and every child, so all favorites are visible at once.
			if (favoriteTree.Nodes.Count > 0)
			{
				favoriteTree.Nodes[0].ExpandAll();
			}
		}
	}

	/// <summary>
	/// Acts only on leaf nodes. GetNodeCount(true) counts all descendants, so the root with its
	/// children is ignored. A right click stores the tag and text for removal; a left click opens
	/// the form or report.
	/// </summary>
	private void favoriteTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		if (e.Node.GetNodeCount(true) <= 0)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (e.Node.GetNodeCount(true) > 0)
				{
					return;
				}
				// Assigning the remove menu here makes it the tree's context menu for later
				// right-clicks too.
				favoriteTree.ContextMenuStrip = removeFavoriteContextMenu;
				favoriteTree.SelectedNode = e.Node;
				favoriteTag = e.Node.Tag.ToString();
				selectedNodeText = e.Node.Text;
			}
			else if (e.Button == MouseButtons.Left)
			{
				favoriteTag = e.Node.Tag.ToString();
				// The tag is split at the comma: index 0 is the numeric id and index 1 is the
				// kind. Example: "54,Items" calls OpenReport(54), the trial balance report.
				string[] array = favoriteTag.Split(',');
				string text = array[1];
				int num = Convert.ToInt32(array[0]);
				if (text == "Tabs")
				{
					OpenForm(num);
				}
				else if (text == "Items")
				{
					OpenReport(num);
				}
			}
		}
	}

	/// <summary>
	/// Builds the Tabs root of tabsTree. For each folder value returned by the query, rows of the
	/// "TabGroup" access table with that ParentAccess go under a folder node with icon 4; rows with
	/// an empty folder go directly under the root. Each leaf is named "Tabs" and tagged with its
	/// int AccessId.
	/// </summary>
	private void LoadTabsTree()
	{
		tabsTree.Nodes.Clear();
		TreeNode treeNode = tabsTree.Nodes.Add("TabGroup", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabGroup", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		string folder = string.Empty;
		string accessName = string.Empty;
		int accessId = 0;
		int menuImage = 0;
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			folder = sQLQuery.GetString("ParentAccess");
			// EscapeQuotes doubles single quotes, because DataTable.Select filter literals use the
			// same '' escaping as SQL. Example: Owner's becomes 'Owner''s'.
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(folder) + "'");
			// A folder node is created only when the folder has a name and at least one permitted
			// row, so folders with no rights for this user are not shown.
			if (folder != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", folder, 4, 4);
			}
			menuImage = 0;
			for (int j = 0; j < array.Length; j++)
			{
				accessName = array[j]["AccessName"].ToString();
				accessId = Convert.ToInt32(array[j]["AccessId"].ToString());
				// Looks up or loads the icon for this menu id; it falls back to index 0 when no
				// icon file exists.
				menuImage = GetMenuImageIndex(accessId);
				if (folder != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", accessName, menuImage, menuImage);
					treeNode3.Tag = accessId;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", accessName, menuImage, menuImage);
					treeNode4.Tag = accessId;
				}
			}
			sQLQuery.Next();
		}
		// The root is expanded only when at least one access row exists.
		if (tabsTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			tabsTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends a second root to tabsTree for report entries. Its leaves are named "Items", so
	/// clicks reach OpenReport. Folder nodes get a " (Sub Tab)" suffix to tell them apart from the
	/// Tabs folders.
	/// </summary>
	private void LoadTabsUserGroups()
	{
		// This root is itself named "Items" but has no Tag. A left click on it converts null to 0
		// and calls OpenReport(0), which matches no case.
		TreeNode treeNode = tabsTree.Nodes.Add("Items", "User Groups", 1, 1);
		DataTable dataTable = GetAccessTable("TabGroup", "Items");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331122735), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// All section trees share this handler shape. The clicked node is selected first so the
	/// context menu refers to it; a right click on a leaf stores its name, text and id for
	/// addFavoriteMenuItem_Click; a left click dispatches on the node Name.
	/// </summary>
	private void tabsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		tabsTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				tabsTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				// Convert.ToInt32 accepts either the int Tags set by the tree loaders or the
				// string Tags set by the flat user-group loaders.
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			// Root and folder nodes are named "TabGroup", "ParentAccess" or similar, so clicking
			// them falls through both branches and opens nothing.
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Same folder-grouped build as LoadTabsTree, but for tabGroupTree and the "TabSysUtil" access
	/// group.
	/// </summary>
	private void LoadTabGroupTree()
	{
		tabGroupTree.Nodes.Clear();
		TreeNode treeNode = tabGroupTree.Nodes.Add("TabGroup", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabSysUtil", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (tabGroupTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			tabGroupTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Flat list of "TabSysUtil" report entries. The root is added only when rows exist, so the
	/// loop never runs without it. Tags are stored as strings and parsed by the click handler.
	/// </summary>
	private void LoadTabGroupUserGroups()
	{
		TreeNode treeNode = null;
		DataTable dataTable = GetAccessTable("TabSysUtil", "Items");
		if (dataTable.Rows.Count != 0)
		{
			treeNode = tabGroupTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		}
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			string text = dataTable.Rows[i]["AccessName"].ToString();
			TreeNode treeNode2 = treeNode.Nodes.Add("Items", text, 3, 3);
			treeNode2.Tag = dataTable.Rows[i]["AccessId"].ToString();
		}
	}

	/// <summary>
	/// Same dispatch as tabsTree_NodeMouseClick, applied to tabGroupTree.
	/// </summary>
	private void tabGroupTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		tabGroupTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				tabGroupTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of dashboardTree from the "TabDash" access group; its root is named
	/// "TabDash", so clicking the root does nothing.
	/// </summary>
	private void LoadDashboardTree()
	{
		dashboardTree.Nodes.Clear();
		TreeNode treeNode = dashboardTree.Nodes.Add("TabDash", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabDash", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (dashboardTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			dashboardTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Adds the "User Groups" root to dashboardTree even when no report rows exist, then groups
	/// "Items" leaves under " (Sub Tab)" folders.
	/// </summary>
	private void LoadDashboardUserGroups()
	{
		TreeNode treeNode = dashboardTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		DataTable dataTable = GetAccessTable("TabDash", "Items");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331125716), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to dashboardTree.
	/// </summary>
	private void dashboardTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		dashboardTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				dashboardTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Unlike the other tab trees, the import/export tree has no folder grouping: every permitted
	/// row becomes a direct child of the root.
	/// </summary>
	private void LoadImportExportTree()
	{
		importExportTree.Nodes.Clear();
		TreeNode treeNode = importExportTree.Nodes.Add("TabImportExport", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabImportExport", "TabGroup");
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			string text = dataTable.Rows[i]["AccessName"].ToString();
			int num = Convert.ToInt32(dataTable.Rows[i]["AccessId"].ToString());
			int menuImage = GetMenuImageIndex(num);
			TreeNode treeNode2 = treeNode.Nodes.Add("Tabs", text, menuImage, menuImage);
			treeNode2.Tag = num;
		}
		// The root was added just above, so this check always passes and the root is expanded even
		// when it has no children.
		if (importExportTree.Nodes.Count > 0)
		{
			importExportTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// The "User Groups" root is created only when report rows exist; all rows go directly under
	/// it.
	/// </summary>
	private void LoadImportExportUserGroups()
	{
		DataTable dataTable = GetAccessTable("TabImportExport", "Items");
		TreeNode treeNode = null;
		if (dataTable.Rows.Count != 0)
		{
			treeNode = importExportTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		}
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			string text = dataTable.Rows[i]["AccessName"].ToString();
			int num = Convert.ToInt32(dataTable.Rows[i]["AccessId"].ToString());
			TreeNode treeNode2 = treeNode.Nodes.Add("Items", text, 3, 3);
			treeNode2.Tag = num;
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to importExportTree.
	/// </summary>
	private void importExportTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		importExportTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				importExportTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of helpTree from the "TabHelp" access group.
	/// </summary>
	private void LoadHelpTree()
	{
		helpTree.Nodes.Clear();
		TreeNode treeNode = helpTree.Nodes.Add("TabHelp", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabHelp", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (helpTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			helpTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends the help report entries under an always-created "User Groups" root, grouped by
	/// folder.
	/// </summary>
	private void LoadHelpUserGroups()
	{
		TreeNode treeNode = helpTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		TreeNode treeNode2 = null;
		DataTable dataTable = GetAccessTable("TabHelp", "Items");
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331126033), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to helpTree.
	/// </summary>
	private void helpTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		helpTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				helpTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of settingsTree from the "TabSettings" access group.
	/// </summary>
	private void LoadSettingsTree()
	{
		settingsTree.Nodes.Clear();
		TreeNode treeNode = settingsTree.Nodes.Add("TabSettings", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabSettings", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (settingsTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			settingsTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends the settings report entries under an always-created "User Groups" root.
	/// </summary>
	private void LoadSettingsUserGroups()
	{
		TreeNode treeNode = settingsTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		TreeNode treeNode2 = null;
		DataTable dataTable = GetAccessTable("TabSettings", "Items");
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331125818), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to settingsTree.
	/// </summary>
	private void settingsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		settingsTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				settingsTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Fills sysUtilTree, the tree in the "System Utilities" pane, from the "TabSecurity" access
	/// group.
	/// </summary>
	private void LoadSecurityTree()
	{
		sysUtilTree.Nodes.Clear();
		TreeNode treeNode = sysUtilTree.Nodes.Add("TabSecurity", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabSecurity", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (sysUtilTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			sysUtilTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends the "TabSecurity" report entries to sysUtilTree under an always-created root.
	/// </summary>
	private void LoadSecurityUserGroups()
	{
		TreeNode treeNode = sysUtilTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		DataTable dataTable = GetAccessTable("TabSecurity", "Items");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331124547), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to sysUtilTree.
	/// </summary>
	private void sysUtilTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		sysUtilTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				sysUtilTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of suppliesTree from the "TabSup" access group.
	/// </summary>
	private void LoadSuppliesTree()
	{
		suppliesTree.Nodes.Clear();
		TreeNode treeNode = suppliesTree.Nodes.Add("TabSup", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabSup", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (suppliesTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			suppliesTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends the supplies report entries under an always-created "User Groups" root.
	/// </summary>
	private void LoadSuppliesUserGroups()
	{
		TreeNode treeNode = suppliesTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		DataTable dataTable = GetAccessTable("TabSup", "Items");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331124311), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to suppliesTree.
	/// </summary>
	private void suppliesTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		suppliesTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				suppliesTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of reportsTree from the "TabReports" access group.
	/// </summary>
	private void LoadReportsTree()
	{
		reportsTree.Nodes.Clear();
		TreeNode treeNode = reportsTree.Nodes.Add("TabReports", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabReports", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (reportsTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			reportsTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Appends the "TabReports" report entries under an always-created root; the folder query here
	/// is a literal rather than a string-table entry.
	/// </summary>
	private void LoadReportsUserGroups()
	{
		TreeNode treeNode = reportsTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		DataTable dataTable = GetAccessTable("TabReports", "Items");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute("SELECT Folder FROM [USER] WHERE Folder IS NULL and UserId IN ( minmax ) GROUP BY Folder", (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string + " (Sub Tab)", 4, 4);
			}
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int num = Convert.ToInt32(array[j]["AccessId"].ToString());
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Items", text, 3, 3);
					treeNode3.Tag = num;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Items", text, 3, 3);
					treeNode4.Tag = num;
				}
			}
			sQLQuery.Next();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to reportsTree.
	/// </summary>
	private void reportsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		reportsTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				reportsTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Folder-grouped build of forecastTree; its folder query text comes from the string table.
	/// </summary>
	private void LoadForecastTree()
	{
		forecastTree.Nodes.Clear();
		TreeNode treeNode = forecastTree.Nodes.Add("TabForecast", "Tabs", 2, 2);
		DataTable dataTable = GetAccessTable("TabForecast", "TabGroup");
		TreeNode treeNode2 = null;
		SQLQuery sQLQuery = new SQLQuery(false);
		sQLQuery.Execute(StringTable.elf(1331124765), (OleDbTransaction)null);
		for (int i = 0; i < sQLQuery.Count; i++)
		{
			string @string = sQLQuery.GetString("ParentAccess");
			DataRow[] array = dataTable.Select("ParentAccess ='" + EscapeQuotes(@string) + "'");
			if (@string != string.Empty && array.Length != 0)
			{
				treeNode2 = treeNode.Nodes.Add("ParentAccess", @string, 4, 4);
			}
			int num = 0;
			for (int j = 0; j < array.Length; j++)
			{
				string text = array[j]["AccessName"].ToString();
				int menuImage = Convert.ToInt32(array[j]["AccessId"].ToString());
				num = GetMenuImageIndex(menuImage);
				if (@string != string.Empty)
				{
					TreeNode treeNode3 = treeNode2.Nodes.Add("Tabs", text, num, num);
					treeNode3.Tag = menuImage;
				}
				else
				{
					TreeNode treeNode4 = treeNode.Nodes.Add("Tabs", text, num, num);
					treeNode4.Tag = menuImage;
				}
			}
			sQLQuery.Next();
		}
		if (forecastTree.Nodes.Count > 0 && dataTable.Rows.Count != 0)
		{
			forecastTree.Nodes[0].Expand();
		}
	}

	/// <summary>
	/// Flat report list for forecasts, like LoadTabGroupUserGroups: the root exists only when rows
	/// do, and Tags are strings.
	/// </summary>
	private void LoadForecastUserGroups()
	{
		TreeNode treeNode = null;
		DataTable dataTable = GetAccessTable("TabForecast", "Items");
		if (dataTable.Rows.Count != 0)
		{
			treeNode = forecastTree.Nodes.Add("UserGrp", "User Groups", 1, 1);
		}
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			string text = dataTable.Rows[i]["AccessName"].ToString();
			TreeNode treeNode2 = treeNode.Nodes.Add("Items", text, 3, 3);
			treeNode2.Tag = dataTable.Rows[i]["AccessId"].ToString();
		}
	}

	/// <summary>
	/// Same dispatch as the other section trees, applied to forecastTree.
	/// </summary>
	private void forecastTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node == null)
		{
			return;
		}
		forecastTree.SelectedNode = e.Node;
		if (e.Button == MouseButtons.Right)
		{
			if (e.Node.GetNodeCount(true) <= 0)
			{
				forecastTree.ContextMenuStrip = addFavoriteContextMenu;
				selectedNodeName = e.Node.Name;
				selectedNodeText = e.Node.Text;
				selectedNodeId = Convert.ToInt32(e.Node.Tag);
			}
			return;
		}
		if (e.Button == MouseButtons.Left)
		{
			int num = 0;
			num = Convert.ToInt32(e.Node.Tag);
			if (e.Node.Name == "Tabs")
			{
				OpenForm(num);
			}
			else if (e.Node.Name == "Items")
			{
				OpenReport(num);
			}
		}
	}

	/// <summary>
	/// Closes every child window before switching company or period, so no open form keeps working
	/// against the previous selection.
	/// </summary>
	private void companyLabel_Click(object sender, System.EventArgs e)
	{
		CloseOtherForms();
		SelectCompanyPeriod();
	}

	/// <summary>
	/// Shows the company/period dialog modally. On OK it copies the first selected company and
	/// period into UserProfile and the status labels. Columns used: company SubItems[1] is the id;
	/// period SubItems[3] is the year id and SubItems[4] the lock state.
	/// </summary>
	private void SelectCompanyPeriod()
	{
		CompanyPeriodForm companyPeriodForm = new CompanyPeriodForm();
		companyPeriodForm.ShowDialog();
		if (companyPeriodForm.DialogResult == DialogResult.OK)
		{
			UserProfile.compname = companyPeriodForm.CompanyList.SelectedItems[0].Text;
			UserProfile.compid = Convert.ToInt32(companyPeriodForm.CompanyList.SelectedItems[0].SubItems[1].Text);
			companyLabel.Text = UserProfile.compname;
			Company company = new Company();
			company.Open(UserProfile.compid);
			groupLabel.Text = company.cgname;
			UserProfile.periodname = companyPeriodForm.PeriodList.SelectedItems[0].Text;
			UserProfile.yearid = Convert.ToInt32(companyPeriodForm.PeriodList.SelectedItems[0].SubItems[3].Text);
			string text = companyPeriodForm.PeriodList.SelectedItems[0].SubItems[4].Text;
			// "UNLOCK" maps to finyearclosed 0 and "Locked" to 1; any other text leaves the
			// previous value unchanged.
			if (text == "UNLOCK")
			{
				UserProfile.finyearclosed = 0;
			}
			else if (text == "Locked")
			{
				UserProfile.finyearclosed = 1;
			}
			periodLabel.Text = UserProfile.periodname;
			Msg.Info("Company : " + UserProfile.compname + " Year : " + UserProfile.periodname);
		}
		// Close runs whether or not OK was chosen, so the dialog is released in both cases.
		companyPeriodForm.Close();
	}

	private void periodLabel_Click(object sender, System.EventArgs e)
	{
	}

	private void exitMenuItem_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Runs while the controls still exist, so SaveUserSettings can read the current visibility of
	/// toolBar and menuContainer before the form is torn down.
	/// </summary>
	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		Users.SaveUsersLogoutTime(UserProfile.trackid, UserProfile.userid);
		SaveUserSettings(UserProfile.usersettid);
		RemoveTrackedSession();
	}

	/// <summary>
	/// Decrypts record 1 of the tracking table with the license salt key. Each line is a
	/// comma-separated entry whose first field is a track id. Lines matching this session's trackid
	/// are removed, and the rest is re-encrypted and written back. Example: lines starting 7, 12
	/// and 15 with trackid 15 leave two lines.
	/// </summary>
	private void RemoveTrackedSession()
	{
		string empty = string.Empty;
		string empty2 = string.Empty;
		string[] array = new string[0];
		string[] array2 = null;
		try
		{
			string text = string.Empty;
			RSSEncrypt2 rSSEncrypt = new RSSEncrypt2();
			Enctxt enctxt = new Enctxt();
			enctxt.Open(1);
			empty = enctxt.encinfo;
			text = rSSEncrypt.Decrypt(empty, UserProfile.SaltKeyLicPwd);
			empty2 = text;
			string[] array3 = empty2.Split('\n');
			List<string> list = new List<string>(array3);
			for (int i = 0; i < array3.Length; i++)
			{
				string text2 = array3[i];
				array2 = text2.Split(',');
				if (UserProfile.trackid.ToString() == array2[0])
				{
					list.RemoveAt(i);
				}
			}
			array = list.ToArray();
			// When exactly one line is left, it is overwritten by a fixed marker string before
			// saving.
			if (array.Length == 1)
			{
				array[0] = "ThankYouYyyyyyyyy";
			}
			enctxt.encinfo = rSSEncrypt.Encrypt(string.Join("\n", array), UserProfile.SaltKeyLicPwd);
			enctxt.Update(0);
		}
		catch (Exception ex)
		{
			Msg.WriteLog("Message : " + ex.Message + "\nTrace: " + ex.StackTrace);
			Msg.Error("Error Saving Tracked List, Please Relogin");
		}
	}

	private void userGuideMenuItem_Click(object sender, System.EventArgs e)
	{
		ExportForm exportForm = new ExportForm();
		exportForm.Show();
	}

	/// <summary>
	/// Opens a new UserLogForm on each click, without the IsFormNotOpen check that OpenForm uses.
	/// </summary>
	private void userFavoriteMenuItem_Click(object sender, System.EventArgs e)
	{
		UserLogForm userLogForm = new UserLogForm();
		userLogForm.MdiParent = this;
		userLogForm.Show();
	}

	private void aboutMenuItem_Click(object sender, System.EventArgs e)
	{
		AboutForm2 aboutForm = new AboutForm2();
		aboutForm.MdiParent = this;
		aboutForm.Show();
	}

	/// <summary>
	/// Shows the company/period dialog without closing child forms first, unlike
	/// companyLabel_Click.
	/// </summary>
	private void viewDashboardMenuItem_Click(object sender, System.EventArgs e)
	{
		SelectCompanyPeriod();
	}

	/// <summary>
	/// Walks OpenForms backwards, because each Close removes an entry and shifts the later indices.
	/// "FrmDockManager" is the Name this form gives itself in InitializeComponent, so the main
	/// window is the one form kept open.
	/// </summary>
	private void CloseOtherForms()
	{
		FormCollection openForms = System.Windows.Forms.Application.OpenForms;
		for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i >= 0; i--)
		{
			if (openForms[i].Name != "FrmDockManager")
			{
				openForms[i].Close();
			}
		}
	}

	private void changeUserMenuItem_Click(object sender, System.EventArgs e)
	{
		CloseOtherForms();
		LoginForm loginForm = new LoginForm();
		// Saved before the dialog, so the logout call at the end uses the ids that were in effect
		// before this login.
		int userid = UserProfile.userid;
		int trackid = UserProfile.trackid;
		loginForm.ShowDialog();
		if (loginForm.DialogResult == DialogResult.OK)
		{
			userLabel.Text = StringTable.elf(1331129989) + UserProfile.username;
			companyLabel.Text = UserProfile.compname;
			PeriodSelectForm periodSelectForm = new PeriodSelectForm();
			periodSelectForm.ShowDialog();
			// Reads the first selected period row; the dialog result is not checked.
			periodLabel.Text = "Period : " + periodSelectForm.periodList.SelectedItems[0].Text;
			groupLabel.Text = "CompGroup : " + UserProfile.compgroupname;
			// Rebuilds every tree and reapplies toolbar rights for the new user; the saved menu
			// layout is not reloaded.
			relationship();
			ApplyToolbarRights();
			Users.SaveUsersLogoutTime(trackid, userid);
		}
		loginForm.Close();
	}

	/// <summary>
	/// Each toolbar handler passes the menu id whose VIEW right ApplyToolbarRights checks for that
	/// button. Here 70 opens the "Accounting Settings" RecordForm.
	/// </summary>
	private void accountButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(70);
	}

	/// <summary>
	/// Id 24 opens ReportDesignerForm.
	/// </summary>
	private void glAdjButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(24);
	}

	/// <summary>
	/// Id 54 opens ItemSummaryForm.
	/// </summary>
	private void depositButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(54);
	}

	/// <summary>
	/// Id 53 opens CostReportForm.
	/// </summary>
	private void journalButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(53);
	}

	/// <summary>
	/// Id 21 opens SettingsForm.
	/// </summary>
	private void supplierButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(21);
	}

	/// <summary>
	/// Opens AboutForm2 directly rather than going through OpenForm, so repeated clicks open more
	/// copies.
	/// </summary>
	private void customerButton_Click(object sender, System.EventArgs e)
	{
		AboutForm2 aboutForm = new AboutForm2();
		aboutForm.MdiParent = this;
		aboutForm.Show();
	}

	/// <summary>
	/// Id 41 opens UserLogForm; the button itself is hidden in MainForm_Load.
	/// </summary>
	private void mailRecepButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(41);
	}

	/// <summary>
	/// Id 33 opens CustomerEntryForm.
	/// </summary>
	private void paymentButton_Click(object sender, System.EventArgs e)
	{
		OpenForm(33);
	}

	/// <summary>
	/// Uses the node stored by the last section-tree right-click. If the user already has a
	/// favorite with that name and id, a warning is shown and nothing is saved. Otherwise a new
	/// record is saved and the favorite tree is rebuilt. Example: right-clicking a "Tabs" leaf
	/// tagged 33 saves object type "Tabs" and id 33.
	/// </summary>
	private void addFavoriteMenuItem_Click(object sender, System.EventArgs e)
	{
		UserFavMenu userFavMenu = new UserFavMenu();
		if (userFavMenu.Open(StringTable.elf(1331129353) + UserProfile.userid + ", '" + EscapeQuotes(selectedNodeName) + "', " + selectedNodeId))
		{
			Msg.Warning("Menu Already Exists");
			return;
		}
		userFavMenu.New(string.Empty);
		userFavMenu.objecttype = selectedNodeName;
		userFavMenu.objectname = selectedNodeText;
		userFavMenu.objectid = selectedNodeId;
		userFavMenu.userid = UserProfile.userid;
		userFavMenu.Save(0);
		LoadFavoriteTree();
	}

	/// <summary>
	/// Deletes the S00008 rows matching the kind and id parsed from favoriteTag for the current
	/// user, then rebuilds the favorite tree. favoriteTag must have been set by a right-click in
	/// favoriteTree first.
	/// </summary>
	private void removeFavoriteMenuItem_Click(object sender, System.EventArgs e)
	{
		string text = favoriteTag;
		string[] array = text.Split(',');
		string text2 = array[1];
		int n = Convert.ToInt32(array[0]);
		SQLQuery sQLQuery = new SQLQuery(true);
		sQLQuery.ExecuteNonQuery("DELETE FROM S00008 WHERE UGName='" + EscapeQuotes(text2) + "' AND AccessId=" + n + " AND UGMemberID=" + UserProfile.userid);
		LoadFavoriteTree();
	}

	/// <summary>
	/// Doubles each single quote so the value can sit inside a '...' literal in SQL or in a
	/// DataTable.Select filter. Example: O'Neil becomes O''Neil. Null is returned as is.
	/// </summary>
	private static string EscapeQuotes(string value)
	{
		return value == null ? value : value.Replace("'", "''");
	}

	/// <summary>
	/// Switches between the collapsed strip (state 0) and the docked full menu (state 1), swapping
	/// the button image to match. The menu-bar item stays checked because one of the two panels is
	/// always visible afterwards.
	/// </summary>
	private void toggleSideMenuButton_Click(object sender, System.EventArgs e)
	{
		if (toggleState == 0)
		{
			toolBar.Visible = false;
			menuContainer.Visible = true;
			toggleSideMenuButton.DefaultSmallImage = ImageResources.GetBitmapSecondary();
			toggleState++;
		}
		else if (toggleState == 1)
		{
			toolBar.Visible = true;
			menuContainer.Visible = false;
			toggleSideMenuButton.DefaultSmallImage = ImageResources.GetBitmapTertiary();
			toggleState = 0;
		}
		menuBarMenuItem.Checked = true;
	}

	private void toolBar_Click(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Runs on every repaint of the strip. The vertical direction flag makes the white caption run
	/// downward, starting 220 pixels from the top, so it fits the 24-pixel-wide strip.
	/// </summary>
	private void toolBar_Paint(object sender, PaintEventArgs e)
	{
		string s = "Hide Menu Bar";
		System.Drawing.FontFamily family = new System.Drawing.FontFamily("Microsoft Sans Serif");
		System.Drawing.Font font = new System.Drawing.Font(family, 12f, FontStyle.Bold, GraphicsUnit.Point);
		System.Drawing.PointF layoutRectangle = new System.Drawing.PointF(0f, 220f);
		System.Drawing.StringFormat format = new System.Drawing.StringFormat();
		System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
		format.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
		e.Graphics.DrawString(s, font, brush, layoutRectangle, format);
		font = null;
		brush = null;
	}

	/// <summary>
	/// Draws the header caption at the top-left of the 18-pixel header panel.
	/// </summary>
	private void menuHeaderPanel_Paint(object sender, PaintEventArgs e)
	{
		string s = "Hide Menu Bar";
		System.Drawing.FontFamily family = new System.Drawing.FontFamily("Arial");
		System.Drawing.Font font = new System.Drawing.Font(family, 8f, FontStyle.Regular, GraphicsUnit.Point);
		System.Drawing.PointF point = new System.Drawing.PointF(3f, 2f);
		System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.DarkBlue);
		e.Graphics.DrawString(s, font, brush, point);
		font = null;
		brush = null;
	}

	/// <summary>
	/// Hides both panels and unchecks the menu item; SaveUserSettings records this state as
	/// navistate 2.
	/// </summary>
	private void closeMenuButton_Click(object sender, System.EventArgs e)
	{
		toolBar.Visible = false;
		menuContainer.Visible = false;
		menuBarMenuItem.Checked = false;
	}

	/// <summary>
	/// Checked already holds the new value. Checking it while both panels are hidden docks the full
	/// menu open with toggleState 1. Unchecking it hides every visible panel; each branch ends with
	/// both panels hidden.
	/// </summary>
	private void menuBarMenuItem_Click(object sender, System.EventArgs e)
	{
		if (menuBarMenuItem.Checked)
		{
			if (!toolBar.Visible && !menuContainer.Visible)
			{
				toolBar.Visible = false;
				menuContainer.Visible = true;
				toggleSideMenuButton.DefaultSmallImage = ImageResources.GetBitmapSecondary();
				toggleState = 1;
			}
		}
		else if (!menuBarMenuItem.Checked)
		{
			if (toolBar.Visible && menuContainer.Visible)
			{
				toolBar.Visible = false;
				menuContainer.Visible = false;
			}
			else if (toolBar.Visible)
			{
				toolBar.Visible = false;
			}
			else if (menuContainer.Visible)
			{
				menuContainer.Visible = false;
				toolBar.Visible = false;
			}
		}
	}

	/// <summary>
	/// Saves the menu layout as navistate: 0 when the strip is visible, 1 when only the full menu
	/// is, 2 when both are hidden. toolBar is tested first, so a hover flyout with both panels
	/// showing is saved as 0. The caller passes UserProfile.usersettid, the same id the second
	/// Exists check uses.
	/// </summary>
	private void SaveUserSettings(int userSettingsId)
	{
		UserSettings userSettings = new UserSettings();
		if (userSettings.Exists("usersettid = " + userSettingsId))
		{
			userSettings.Open(userSettingsId);
		}
		else
		{
			userSettings.New(string.Empty);
		}
		if (toolBar.Visible)
		{
			userSettings.navistate = 0;
		}
		else if (menuContainer.Visible)
		{
			userSettings.navistate = 1;
		}
		else if (!toolBar.Visible && !menuContainer.Visible)
		{
			userSettings.navistate = 2;
		}
		userSettings.userid = UserProfile.userid;
		userSettings.compid = UserProfile.compid;
		userSettings.yearid = UserProfile.yearid;
		// An existing record is updated in place; otherwise a new one is saved with Save(0).
		if (userSettings.Exists("usersettid = " + UserProfile.usersettid))
		{
			userSettings.Update(UserProfile.usersettid);
		}
		else
		{
			userSettings.Save(0);
		}
	}

	/// <summary>
	/// Reverses SaveUserSettings: navistate 0 shows the strip, 1 docks the full menu with
	/// toggleState 1 and the secondary image, 2 hides both. With no record, or any other navistate
	/// value, the defaults set in MainForm_Load stay.
	/// </summary>
	private void LoadUserSettings(int userSettingsId)
	{
		UserSettings userSettings = new UserSettings();
		if (userSettings.Exists("usersettid = " + userSettingsId))
		{
			userSettings.Open(UserProfile.usersettid);
			UserProfile.navistate = userSettings.navistate;
			if (UserProfile.navistate == 0)
			{
				toolBar.Visible = true;
				menuBarMenuItem.Checked = true;
			}
			else if (UserProfile.navistate == 1)
			{
				toolBar.Visible = false;
				menuContainer.Visible = true;
				toggleSideMenuButton.DefaultSmallImage = ImageResources.GetBitmapSecondary();
				menuBarMenuItem.Checked = true;
				toggleState = 1;
			}
			else if (UserProfile.navistate == 2)
			{
				toolBar.Visible = false;
				menuContainer.Visible = false;
				menuBarMenuItem.Checked = false;
			}
		}
		else
		{
			toolBar.Visible = true;
			menuBarMenuItem.Checked = true;
		}
	}

	/// <summary>
	/// The Enabled check makes a click on a disabled item do nothing. ApplyToolbarRights turns this
	/// item on only for admins.
	/// </summary>
	private void settingsMenuItem_Click(object sender, System.EventArgs e)
	{
		if (settingsMenuItem.Enabled)
		{
			SettingsForm settingsForm = new SettingsForm();
			settingsForm.MdiParent = this;
			settingsForm.Show();
		}
	}

	/// <summary>
	/// Opens a new ReportDesignerForm on each click, but only while the item is enabled.
	/// </summary>
	private void reportDesignerMenuItem_Click(object sender, System.EventArgs e)
	{
		if (reportDesignerMenuItem.Enabled)
		{
			ReportDesignerForm reportDesignerForm = new ReportDesignerForm();
			reportDesignerForm.MdiParent = this;
			reportDesignerForm.Show();
		}
	}

	/// <summary>
	/// Opens DatabaseSetupForm with its register button hidden; MainForm_Load hides this menu item
	/// for the "POSTGRE" connection type.
	/// </summary>
	private void userMaintenanceMenuItem_Click(object sender, System.EventArgs e)
	{
		DatabaseSetupForm databaseSetupForm = new DatabaseSetupForm();
		databaseSetupForm.registerButton.Visible = false;
		databaseSetupForm.MdiParent = this;
		databaseSetupForm.Show();
	}

	/// <summary>
	/// Shows or hides toolbar buttons by the user's VIEW right on the menu id each button opens.
	/// Admins return early with both Tools items enabled. For other users, a button is hidden when
	/// no user group is found (id 0) or when the VIEW right is 0. Example: a group lacking VIEW on
	/// 70 hides accountButton.
	/// </summary>
	private void ApplyToolbarRights()
	{
		glAdjButton.Visible = true;
		supplierButton.Visible = true;
		accountButton.Visible = true;
		paymentButton.Visible = true;
		depositButton.Visible = true;
		depositButton.Visible = true;
		mailRecepButton.Visible = true;
		if (UserProfile.IsAdmin == 1)
		{
			reportDesignerMenuItem.Enabled = true;
			settingsMenuItem.Enabled = true;
			glAdjButton.Visible = true;
			supplierButton.Visible = true;
			return;
		}
		// For id 24 a missing right also disables the report-designer menu item; when no group is
		// found only the button is hidden, and the item keeps its designer value, which is
		// disabled.
		int userGroupId = UserRight.GetUserGroupId(24, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight = UserRight.GetUserGroupAccessRight(24, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight == 0)
			{
				reportDesignerMenuItem.Enabled = false;
				glAdjButton.Visible = false;
			}
		}
		else
		{
			glAdjButton.Visible = false;
		}
		// Id 21 gates both supplierButton and the settings menu item in the same way as id 24
		// above.
		userGroupId = UserRight.GetUserGroupId(21, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight2 = UserRight.GetUserGroupAccessRight(21, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight2 == 0)
			{
				settingsMenuItem.Enabled = false;
				supplierButton.Visible = false;
			}
		}
		else
		{
			supplierButton.Visible = false;
		}
		userGroupId = UserRight.GetUserGroupId(70, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight3 = UserRight.GetUserGroupAccessRight(70, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight3 == 0)
			{
				accountButton.Visible = false;
			}
		}
		else
		{
			accountButton.Visible = false;
		}
		userGroupId = UserRight.GetUserGroupId(33, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight4 = UserRight.GetUserGroupAccessRight(33, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight4 == 0)
			{
				paymentButton.Visible = false;
			}
		}
		else
		{
			paymentButton.Visible = false;
		}
		userGroupId = UserRight.GetUserGroupId(54, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight5 = UserRight.GetUserGroupAccessRight(54, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight5 == 0)
			{
				depositButton.Visible = false;
			}
		}
		else
		{
			depositButton.Visible = false;
		}
		userGroupId = UserRight.GetUserGroupId(53, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight6 = UserRight.GetUserGroupAccessRight(53, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight6 == 0)
			{
				journalButton.Visible = false;
			}
		}
		else
		{
			journalButton.Visible = false;
		}
		userGroupId = UserRight.GetUserGroupId(41, "TabGroup");
		if (userGroupId != 0)
		{
			int userGroupAccessRight7 = UserRight.GetUserGroupAccessRight(41, "VIEW", userGroupId, "TabGroup");
			if (userGroupAccessRight7 == 0)
			{
				mailRecepButton.Visible = false;
			}
		}
		else
		{
			mailRecepButton.Visible = false;
		}
	}

	/// <summary>
	/// While the strip is showing, hovering over it opens the full menu beside it as a temporary
	/// flyout.
	/// </summary>
	private void toolBar_MouseHover(object sender, System.EventArgs e)
	{
		if (toolBar.Visible)
		{
			menuContainer.Visible = true;
		}
	}

	/// <summary>
	/// Closes the flyout when the mouse leaves the navigation bar, unless the last cursor change
	/// recorded an arrow. It only acts in flyout mode, where both panels are visible; in docked
	/// mode toolBar is hidden and the menu stays open.
	/// </summary>
	private void navigationBar_MouseLeave(object sender, System.EventArgs e)
	{
		if (!cursorOverNavigation && toolBar.Visible && menuContainer.Visible)
		{
			menuContainer.Visible = false;
		}
	}

	private void menuHeaderPanel_MouseHover(object sender, System.EventArgs e)
	{
		if (toolBar.Visible)
		{
			menuContainer.Visible = true;
		}
	}

	private void navigationBar_MouseHover(object sender, System.EventArgs e)
	{
		if (toolBar.Visible)
		{
			menuContainer.Visible = true;
		}
	}

	/// <summary>
	/// Keeps cursorOverNavigation in step with the navigation bar's cursor;
	/// navigationBar_MouseLeave reads the flag.
	/// </summary>
	private void navigationBar_CursorChanged(object sender, System.EventArgs e)
	{
		if (navigationBar.Cursor == Cursors.Arrow)
		{
			cursorOverNavigation = true;
		}
		else
		{
			cursorOverNavigation = false;
		}
	}

	/// <summary>
	/// Every 30 minutes, repeats the startup invoice generation while the company flag copied in
	/// MainForm_Load is 1.
	/// </summary>
	private void recurringTimer_Tick(object sender, System.EventArgs e)
	{
		if (UserProfile.autogenrecurinv == 1)
		{
			RecurrInv.GenerateRecurInv();
			RecurrInv.GenerateSkippedInvoices();
		}
	}

	/// <summary>
	/// Looks for Images\MenuIcon-&lt;id&gt;.ico beside the executable, for example MenuIcon-33.ico
	/// for id 33. When found, the icon is added to imageList under its file name and the index
	/// returned by IndexOfKey, which is the first image with that key, is used. When the file is
	/// missing the result is 0, the designer's first icon.
	/// </summary>
	private int GetMenuImageIndex(int menuId)
	{
		string text = "MenuIcon-" + menuId + ".ico";
		string text2 = Application.StartupPath + "\\Images\\";
		int result = 0;
		if (System.IO.File.Exists(text2 + "\\" + text))
		{
			imageList.Images.Add(text, System.Drawing.Image.FromFile(text2 + "\\" + text));
			result = imageList.Images.IndexOfKey(text);
		}
		return result;
	}

	/// <summary>
	/// Runs every minute (Interval 60000) while enabled and checks S00008 for a 'Force Log Off' row
	/// for this user. When one exists, every process named garlaTecBiz on this machine is killed,
	/// not only this one; GetProcessesByName takes the name without the .exe extension. An
	/// exception logs the error, shows a message and stops the timer, so the error does not repeat
	/// each minute.
	/// </summary>
	private void forceLogoffTimer_Tick(object sender, System.EventArgs e)
	{
		try
		{
			// The query filters on the flag value itself, so any returned row means this user has
			// been flagged.
			SQLQuery sQLQuery = new SQLQuery("SELECT UGName FROM [S00008] WHERE S00008.UGMemberID = " + UserProfile.userid + " AND UGName = 'Force Log Off' ", false);
			string text = string.Empty;
			if (sQLQuery.Count > 0)
			{
				text = sQLQuery.GetString("UGName");
			}
			Process[] processesByName = null;
			processesByName = Process.GetProcessesByName("garlaTecBiz");
			if (text != string.Empty)
			{
				Process[] array = processesByName;
				foreach (Process process in array)
				{
					process.Kill();
				}
			}
		}
		catch (Exception ex)
		{
			Msg.WriteLog("Message : " + ex.Message + "\nTrace: " + ex.StackTrace);
			Msg.Error("Error Saving Tracked List, Please Relogin");
			forceLogoffTimer.Enabled = false;
		}
	}

	/// <summary>
	/// Disposing components releases imageList, the context menus and both timers, which stops
	/// their ticks.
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
	/// Designer layout: it creates every control, wires all event handlers and sets the docking
	/// order. Controls added last dock first, so menuStrip and statusBar take the edges, then
	/// toolBox, then toolBar at the left with menuContainer beside it. The form's Name
	/// "FrmDockManager" is what CloseOtherForms keeps. windowMenu lists the MDI children.
	/// recurringTimer starts enabled; forceLogoffTimer waits for MainForm_Load.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ActiproSoftware.UIStudio.NavigationBar.Office2007NavigationBarRenderer office2007NavigationBarRenderer = new ActiproSoftware.UIStudio.NavigationBar.Office2007NavigationBarRenderer(ActiproSoftware.Drawing.WindowsColorSchemeType.Office2007Blue);
		ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient = new ActiproSoftware.Drawing.MultiColorLinearGradient();
		ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient2 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
		ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient3 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
		ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient4 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
		ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient5 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		menuStrip = new MenuStrip();
		fileMenu = new ToolStripMenuItem();
		userFavoriteMenuItem = new ToolStripMenuItem();
		viewDashboardMenuItem = new ToolStripMenuItem();
		changeUserMenuItem = new ToolStripMenuItem();
		exitMenuItem = new ToolStripMenuItem();
		helpMenuItem = new ToolStripMenuItem();
		viewMenu = new ToolStripMenuItem();
		menuBarMenuItem = new ToolStripMenuItem();
		toolsMenu = new ToolStripMenuItem();
		settingsMenuItem = new ToolStripMenuItem();
		reportDesignerMenuItem = new ToolStripMenuItem();
		userMaintenanceMenuItem = new ToolStripMenuItem();
		windowMenu = new ToolStripMenuItem();
		helpMenu = new ToolStripMenuItem();
		aboutMenuItem = new ToolStripMenuItem();
		userGuideMenuItem = new ToolStripMenuItem();
		navigationBar = new ActiproSoftware.UIStudio.NavigationBar.NavigationBar();
		favoritePane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		favoriteTree = new TreeView();
		imageList = new ImageList(components);
		tabsPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		tabsTree = new TreeView();
		forecastPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		forecastTree = new TreeView();
		reportsPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		reportsTree = new TreeView();
		sysUtilPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		sysUtilTree = new TreeView();
		settingsPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		settingsTree = new TreeView();
		importExportPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		importExportTree = new TreeView();
		helpPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		helpTree = new TreeView();
		suppliesPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		suppliesTree = new TreeView();
		dashboardPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		dashboardTree = new TreeView();
		tabGroupPane = new ActiproSoftware.UIStudio.NavigationBar.NavigationPane();
		tabGroupTree = new TreeView();
		statusBar = new Elegant.Ui.StatusBar();
		statusNotificationsArea = new Elegant.Ui.StatusBarNotificationsArea();
		compGroupPane = new Elegant.Ui.StatusBarPane();
		groupLabel = new Elegant.Ui.Label();
		companyPane = new Elegant.Ui.StatusBarPane();
		companyLabel = new Elegant.Ui.Label();
		userPane = new Elegant.Ui.StatusBarPane();
		userLabel = new Elegant.Ui.Label();
		periodPane = new Elegant.Ui.StatusBarPane();
		periodLabel = new Elegant.Ui.Label();
		statusControlsArea = new Elegant.Ui.StatusBarControlsArea();
		spacerPane = new Elegant.Ui.StatusBarPane();
		addFavoriteContextMenu = new ContextMenuStrip(components);
		addFavoriteMenuItem = new ToolStripMenuItem();
		removeFavoriteContextMenu = new ContextMenuStrip(components);
		removeFavoriteMenuItem = new ToolStripMenuItem();
		menuPanel = new Elegant.Ui.Panel();
		menuHeaderPanel = new Elegant.Ui.Panel();
		closeMenuButton = new Elegant.Ui.Button();
		toggleSideMenuButton = new Elegant.Ui.Button();
		toolBox = new Elegant.Ui.Panel();
		mailRecepButton = new Elegant.Ui.Button();
		journalButton = new Elegant.Ui.Button();
		depositButton = new Elegant.Ui.Button();
		paymentButton = new Elegant.Ui.Button();
		supplierButton = new Elegant.Ui.Button();
		customerButton = new Elegant.Ui.Button();
		glAdjButton = new Elegant.Ui.Button();
		accountButton = new Elegant.Ui.Button();
		toolBar = new Elegant.Ui.Panel();
		menuContainer = new Elegant.Ui.Panel();
		recurringTimer = new Timer(components);
		forceLogoffTimer = new Timer(components);
		menuStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)navigationBar).BeginInit();
		navigationBar.SuspendLayout();
		favoritePane.SuspendLayout();
		tabsPane.SuspendLayout();
		forecastPane.SuspendLayout();
		reportsPane.SuspendLayout();
		sysUtilPane.SuspendLayout();
		settingsPane.SuspendLayout();
		importExportPane.SuspendLayout();
		helpPane.SuspendLayout();
		suppliesPane.SuspendLayout();
		dashboardPane.SuspendLayout();
		tabGroupPane.SuspendLayout();
		statusBar.SuspendLayout();
		statusNotificationsArea.SuspendLayout();
		compGroupPane.SuspendLayout();
		companyPane.SuspendLayout();
		userPane.SuspendLayout();
		periodPane.SuspendLayout();
		statusControlsArea.SuspendLayout();
		addFavoriteContextMenu.SuspendLayout();
		removeFavoriteContextMenu.SuspendLayout();
		menuPanel.SuspendLayout();
		menuHeaderPanel.SuspendLayout();
		toolBox.SuspendLayout();
		menuContainer.SuspendLayout();
		SuspendLayout();
		menuStrip.Items.AddRange(new ToolStripItem[6] { fileMenu, helpMenuItem, viewMenu, toolsMenu, windowMenu, helpMenu });
		menuStrip.Location = new System.Drawing.Point(0, 0);
		menuStrip.MdiWindowListItem = windowMenu;
		menuStrip.Name = "MenuStrip";
		menuStrip.Size = new System.Drawing.Size(1237, 24);
		menuStrip.TabIndex = 1;
		menuStrip.Text = "MenuStrip";
		fileMenu.DropDownItems.AddRange(new ToolStripItem[4] { userFavoriteMenuItem, viewDashboardMenuItem, changeUserMenuItem, exitMenuItem });
		fileMenu.Name = "ToolTopsMenu";
		fileMenu.Size = new System.Drawing.Size(35, 20);
		fileMenu.Text = "File";
		userFavoriteMenuItem.Name = "NewTab";
		userFavoriteMenuItem.Size = new System.Drawing.Size(151, 22);
		userFavoriteMenuItem.Text = "User Favorite";
		userFavoriteMenuItem.Visible = false;
		userFavoriteMenuItem.Click += userFavoriteMenuItem_Click;
		viewDashboardMenuItem.Name = "AddUserFav";
		viewDashboardMenuItem.Size = new System.Drawing.Size(151, 22);
		viewDashboardMenuItem.Text = "View My Dashboard";
		viewDashboardMenuItem.Click += viewDashboardMenuItem_Click;
		changeUserMenuItem.Name = "DeleteUserFave";
		changeUserMenuItem.Size = new System.Drawing.Size(151, 22);
		changeUserMenuItem.Text = "Change User";
		changeUserMenuItem.Click += changeUserMenuItem_Click;
		exitMenuItem.Name = "RefreshUptoDate";
		exitMenuItem.Size = new System.Drawing.Size(151, 22);
		exitMenuItem.Text = "Exit";
		exitMenuItem.Click += exitMenuItem_Click;
		helpMenuItem.Name = "HelpToolStripMenuItem";
		helpMenuItem.Size = new System.Drawing.Size(37, 20);
		helpMenuItem.Text = "Help";
		helpMenuItem.Visible = false;
		viewMenu.DropDownItems.AddRange(new ToolStripItem[1] { menuBarMenuItem });
		viewMenu.Name = "windowToolsMenu";
		viewMenu.Size = new System.Drawing.Size(41, 20);
		viewMenu.Text = "View";
		menuBarMenuItem.Checked = true;
		menuBarMenuItem.CheckOnClick = true;
		menuBarMenuItem.CheckState = CheckState.Checked;
		menuBarMenuItem.Name = "MenuBar";
		menuBarMenuItem.Size = new System.Drawing.Size(154, 22);
		menuBarMenuItem.Text = "Hide Menu Bar";
		menuBarMenuItem.Click += menuBarMenuItem_Click;
		toolsMenu.DropDownItems.AddRange(new ToolStripItem[3] { settingsMenuItem, reportDesignerMenuItem, userMaintenanceMenuItem });
		toolsMenu.Name = "ToolsMenu";
		toolsMenu.Size = new System.Drawing.Size(44, 20);
		toolsMenu.Text = "Tools";
		settingsMenuItem.Enabled = false;
		settingsMenuItem.Name = "NewToolStripMenuItem";
		settingsMenuItem.Size = new System.Drawing.Size(162, 22);
		settingsMenuItem.Text = "Calculator";
		settingsMenuItem.Click += settingsMenuItem_Click;
		reportDesignerMenuItem.Enabled = false;
		reportDesignerMenuItem.Name = "GetCountryStateToolStripMenuItem";
		reportDesignerMenuItem.Size = new System.Drawing.Size(162, 22);
		reportDesignerMenuItem.Text = "Calendar";
		reportDesignerMenuItem.Click += reportDesignerMenuItem_Click;
		userMaintenanceMenuItem.Name = "UserMaintenance";
		userMaintenanceMenuItem.Size = new System.Drawing.Size(162, 22);
		userMaintenanceMenuItem.Text = "User Maintenance";
		userMaintenanceMenuItem.Click += userMaintenanceMenuItem_Click;
		windowMenu.Name = "WindowMenu";
		windowMenu.Size = new System.Drawing.Size(57, 20);
		windowMenu.Text = "Window";
		helpMenu.DropDownItems.AddRange(new ToolStripItem[2] { aboutMenuItem, userGuideMenuItem });
		helpMenu.Name = "Help";
		helpMenu.Size = new System.Drawing.Size(40, 20);
		helpMenu.Text = "Help";
		aboutMenuItem.Name = "About";
		aboutMenuItem.Size = new System.Drawing.Size(131, 22);
		aboutMenuItem.Text = "About garlaTec";
		aboutMenuItem.Click += aboutMenuItem_Click;
		userGuideMenuItem.Name = "Guide";
		userGuideMenuItem.Size = new System.Drawing.Size(131, 22);
		userGuideMenuItem.Text = "User Guide";
		userGuideMenuItem.Visible = false;
		userGuideMenuItem.Click += userGuideMenuItem_Click;
		navigationBar.AutoScroll = true;
		navigationBar.Controls.Add(favoritePane);
		navigationBar.Controls.Add(tabsPane);
		navigationBar.Controls.Add(forecastPane);
		navigationBar.Controls.Add(reportsPane);
		navigationBar.Controls.Add(sysUtilPane);
		navigationBar.Controls.Add(settingsPane);
		navigationBar.Controls.Add(importExportPane);
		navigationBar.Controls.Add(helpPane);
		navigationBar.Controls.Add(suppliesPane);
		navigationBar.Controls.Add(dashboardPane);
		navigationBar.Controls.Add(tabGroupPane);
		navigationBar.Dock = DockStyle.Fill;
		navigationBar.Location = new System.Drawing.Point(0, 0);
		navigationBar.MaximumBarButtonCount = 11;
		navigationBar.Name = "NavigationBarMenu";
		multiColorLinearGradient.EndColor = System.Drawing.Color.FromArgb(196, 221, 255);
		multiColorLinearGradient.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[1]
		{
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(227, 239, 255), 0.5f)
		};
		multiColorLinearGradient.StartColor = System.Drawing.Color.FromArgb(196, 221, 255);
		office2007NavigationBarRenderer.NavigationBarSubHeaderBackgroundFill = multiColorLinearGradient;
		multiColorLinearGradient2.Angle = 90f;
		multiColorLinearGradient2.EndColor = System.Drawing.Color.FromArgb(192, 219, 255);
		multiColorLinearGradient2.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[2]
		{
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(196, 221, 255), 0.38f),
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(173, 209, 255), 0.39f)
		};
		multiColorLinearGradient2.StartColor = System.Drawing.Color.FromArgb(227, 239, 255);
		office2007NavigationBarRenderer.NavigationPaneDefaultButtonBackgroundFill = multiColorLinearGradient2;
		multiColorLinearGradient3.Angle = 90f;
		multiColorLinearGradient3.EndColor = System.Drawing.Color.FromArgb(255, 230, 158);
		multiColorLinearGradient3.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[2]
		{
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(255, 232, 167), 0.38f),
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(255, 215, 103), 0.39f)
		};
		multiColorLinearGradient3.StartColor = System.Drawing.Color.FromArgb(255, 254, 228);
		office2007NavigationBarRenderer.NavigationPaneDefaultButtonHotBackgroundFill = multiColorLinearGradient3;
		multiColorLinearGradient4.Angle = 90f;
		multiColorLinearGradient4.EndColor = System.Drawing.Color.FromArgb(254, 211, 100);
		multiColorLinearGradient4.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[2]
		{
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(255, 172, 66), 0.38f),
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(251, 140, 60), 0.39f)
		};
		multiColorLinearGradient4.StartColor = System.Drawing.Color.FromArgb(255, 189, 105);
		office2007NavigationBarRenderer.NavigationPaneDefaultButtonHotPressedBackgroundFill = multiColorLinearGradient4;
		multiColorLinearGradient5.Angle = 90f;
		multiColorLinearGradient5.EndColor = System.Drawing.Color.FromArgb(254, 225, 122);
		multiColorLinearGradient5.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[2]
		{
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(255, 187, 110), 0.38f),
			new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(255, 171, 63), 0.39f)
		};
		multiColorLinearGradient5.StartColor = System.Drawing.Color.FromArgb(255, 217, 170);
		office2007NavigationBarRenderer.NavigationPaneDefaultButtonPressedBackgroundFill = multiColorLinearGradient5;
		navigationBar.Renderer = office2007NavigationBarRenderer;
		navigationBar.Size = new System.Drawing.Size(287, 600);
		navigationBar.TabIndex = 3;
		navigationBar.Text = "NavigationBarMenu";
		navigationBar.CursorChanged += navigationBar_CursorChanged;
		navigationBar.MouseLeave += navigationBar_MouseLeave;
		navigationBar.MouseHover += navigationBar_MouseHover;
		favoritePane.Anchor = AnchorStyles.None;
		favoritePane.Controls.Add(favoriteTree);
		favoritePane.Key = "Menu";
		favoritePane.LargeImage = ImageResources.GetBitmapPrimary();
		favoritePane.Location = new System.Drawing.Point(1, 26);
		favoritePane.Name = "UserFavMenu";
		favoritePane.Size = new System.Drawing.Size(285, 181);
		favoritePane.TabIndex = 10;
		favoritePane.Text = "User Favorite";
		favoriteTree.Dock = DockStyle.Fill;
		favoriteTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		favoriteTree.FullRowSelect = true;
		favoriteTree.HideSelection = false;
		favoriteTree.HotTracking = true;
		favoriteTree.ImageIndex = 0;
		favoriteTree.ImageList = imageList;
		favoriteTree.Location = new System.Drawing.Point(0, 0);
		favoriteTree.Name = "tvFav";
		favoriteTree.SelectedImageIndex = 0;
		favoriteTree.Size = new System.Drawing.Size(285, 181);
		favoriteTree.TabIndex = 0;
		favoriteTree.NodeMouseClick += favoriteTree_NodeMouseClick;
		imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("l_img_tb.ImageStream");
		imageList.TransparentColor = System.Drawing.Color.Transparent;
		imageList.Images.SetKeyName(0, "MenuIcon-7.ico");
		imageList.Images.SetKeyName(1, "folderclosed.bmp");
		imageList.Images.SetKeyName(2, "TabMenuIcon.ico");
		imageList.Images.SetKeyName(3, "MenuIcon-1.ico");
		imageList.Images.SetKeyName(4, "folder_Open_16.ico");
		imageList.Images.SetKeyName(5, StringTable.elf(1331118086));
		tabsPane.Anchor = AnchorStyles.None;
		tabsPane.Controls.Add(tabsTree);
		tabsPane.Key = "Menu";
		tabsPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture.LargeImage");
		tabsPane.Location = new System.Drawing.Point(3398, 3028);
		tabsPane.Name = "TabSecurity";
		tabsPane.Size = new System.Drawing.Size(285, 181);
		tabsPane.TabIndex = 0;
		tabsPane.Text = "Tabs";
		tabsTree.BackColor = System.Drawing.SystemColors.Window;
		tabsTree.Dock = DockStyle.Fill;
		tabsTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		tabsTree.FullRowSelect = true;
		tabsTree.HideSelection = false;
		tabsTree.HotTracking = true;
		tabsTree.ImageIndex = 2;
		tabsTree.ImageList = imageList;
		tabsTree.Location = new System.Drawing.Point(0, 0);
		tabsTree.Name = "tvSecurity";
		tabsTree.SelectedImageIndex = 0;
		tabsTree.Size = new System.Drawing.Size(285, 181);
		tabsTree.TabIndex = 0;
		tabsTree.NodeMouseClick += tabsTree_NodeMouseClick;
		forecastPane.Anchor = AnchorStyles.None;
		forecastPane.Controls.Add(forecastTree);
		forecastPane.Key = "Menu";
		forecastPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture1.LargeImage");
		forecastPane.Location = new System.Drawing.Point(6047, 6279);
		forecastPane.Name = "TabForecast";
		forecastPane.Size = new System.Drawing.Size(269, 199);
		forecastPane.TabIndex = 1;
		forecastPane.Text = "Forecast";
		forecastTree.Dock = DockStyle.Fill;
		forecastTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		forecastTree.FullRowSelect = true;
		forecastTree.HideSelection = false;
		forecastTree.HotTracking = true;
		forecastTree.ImageIndex = 2;
		forecastTree.ImageList = imageList;
		forecastTree.Location = new System.Drawing.Point(0, 0);
		forecastTree.Name = "TabForecast";
		forecastTree.SelectedImageIndex = 0;
		forecastTree.Size = new System.Drawing.Size(269, 199);
		forecastTree.TabIndex = 1;
		forecastTree.NodeMouseClick += forecastTree_NodeMouseClick;
		reportsPane.Anchor = AnchorStyles.None;
		reportsPane.Controls.Add(reportsTree);
		reportsPane.Key = "Menu";
		reportsPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture2.LargeImage");
		reportsPane.Location = new System.Drawing.Point(6082, 6326);
		reportsPane.Name = "TabReports";
		reportsPane.Size = new System.Drawing.Size(269, 231);
		reportsPane.TabIndex = 2;
		reportsPane.Text = "Reports";
		reportsTree.Dock = DockStyle.Fill;
		reportsTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		reportsTree.FullRowSelect = true;
		reportsTree.HideSelection = false;
		reportsTree.HotTracking = true;
		reportsTree.ImageIndex = 2;
		reportsTree.ImageList = imageList;
		reportsTree.Location = new System.Drawing.Point(0, 0);
		reportsTree.Name = "TabReports";
		reportsTree.SelectedImageIndex = 0;
		reportsTree.Size = new System.Drawing.Size(269, 231);
		reportsTree.TabIndex = 1;
		reportsTree.NodeMouseClick += reportsTree_NodeMouseClick;
		sysUtilPane.Anchor = AnchorStyles.None;
		sysUtilPane.Controls.Add(sysUtilTree);
		sysUtilPane.Key = "Menu";
		sysUtilPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture3.LargeImage");
		sysUtilPane.Location = new System.Drawing.Point(6047, 6279);
		sysUtilPane.Name = "TabSysUtil";
		sysUtilPane.Size = new System.Drawing.Size(269, 199);
		sysUtilPane.TabIndex = 8;
		sysUtilPane.Text = "System Utilities";
		sysUtilTree.Dock = DockStyle.Fill;
		sysUtilTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		sysUtilTree.FullRowSelect = true;
		sysUtilTree.HideSelection = false;
		sysUtilTree.HotTracking = true;
		sysUtilTree.ImageIndex = 0;
		sysUtilTree.ImageList = imageList;
		sysUtilTree.Location = new System.Drawing.Point(0, 0);
		sysUtilTree.Name = "TabSecurity";
		sysUtilTree.SelectedImageIndex = 0;
		sysUtilTree.Size = new System.Drawing.Size(269, 199);
		sysUtilTree.TabIndex = 0;
		sysUtilTree.NodeMouseClick += sysUtilTree_NodeMouseClick;
		settingsPane.Anchor = AnchorStyles.None;
		settingsPane.Controls.Add(settingsTree);
		settingsPane.Key = "Menu";
		settingsPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture4.LargeImage");
		settingsPane.Location = new System.Drawing.Point(7237, 8848);
		settingsPane.Name = "TabSettings";
		settingsPane.Size = new System.Drawing.Size(269, 283);
		settingsPane.TabIndex = 9;
		settingsPane.Text = "Settings";
		settingsTree.Dock = DockStyle.Fill;
		settingsTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		settingsTree.FullRowSelect = true;
		settingsTree.HideSelection = false;
		settingsTree.HotTracking = true;
		settingsTree.ImageIndex = 0;
		settingsTree.ImageList = imageList;
		settingsTree.Location = new System.Drawing.Point(0, 0);
		settingsTree.Name = "TabSettings";
		settingsTree.SelectedImageIndex = 0;
		settingsTree.Size = new System.Drawing.Size(269, 283);
		settingsTree.TabIndex = 0;
		settingsTree.NodeMouseClick += settingsTree_NodeMouseClick;
		importExportPane.Anchor = AnchorStyles.None;
		importExportPane.Controls.Add(importExportTree);
		importExportPane.Key = "Menu";
		importExportPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture5.LargeImage");
		importExportPane.Location = new System.Drawing.Point(3097, 2762);
		importExportPane.Name = "TabImportExport";
		importExportPane.Size = new System.Drawing.Size(285, 181);
		importExportPane.TabIndex = 3;
		importExportPane.Text = "TabImportExport";
		importExportTree.Dock = DockStyle.Fill;
		importExportTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		importExportTree.FullRowSelect = true;
		importExportTree.HideSelection = false;
		importExportTree.HotTracking = true;
		importExportTree.ImageIndex = 2;
		importExportTree.ImageList = imageList;
		importExportTree.Location = new System.Drawing.Point(0, 0);
		importExportTree.Name = "TabImportExport";
		importExportTree.SelectedImageIndex = 0;
		importExportTree.Size = new System.Drawing.Size(285, 181);
		importExportTree.TabIndex = 1;
		importExportTree.NodeMouseClick += importExportTree_NodeMouseClick;
		helpPane.Anchor = AnchorStyles.None;
		helpPane.Controls.Add(helpTree);
		helpPane.Key = "Menu";
		helpPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture8.LargeImage");
		helpPane.Location = new System.Drawing.Point(3097, 2762);
		helpPane.Name = "TabHelp";
		helpPane.Size = new System.Drawing.Size(285, 181);
		helpPane.TabIndex = 6;
		helpPane.Text = "Help";
		helpTree.Dock = DockStyle.Fill;
		helpTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		helpTree.FullRowSelect = true;
		helpTree.HideSelection = false;
		helpTree.HotTracking = true;
		helpTree.ImageIndex = 2;
		helpTree.ImageList = imageList;
		helpTree.Location = new System.Drawing.Point(0, 0);
		helpTree.Name = "TabHelp";
		helpTree.SelectedImageIndex = 0;
		helpTree.Size = new System.Drawing.Size(285, 181);
		helpTree.TabIndex = 1;
		helpTree.NodeMouseClick += helpTree_NodeMouseClick;
		suppliesPane.Anchor = AnchorStyles.None;
		suppliesPane.Controls.Add(suppliesTree);
		suppliesPane.Key = "Menu";
		suppliesPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture6.LargeImage");
		suppliesPane.Location = new System.Drawing.Point(6572, 7157);
		suppliesPane.Name = "TabSup";
		suppliesPane.Size = new System.Drawing.Size(269, 283);
		suppliesPane.TabIndex = 4;
		suppliesPane.Text = "Supplies";
		suppliesTree.Dock = DockStyle.Fill;
		suppliesTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		suppliesTree.FullRowSelect = true;
		suppliesTree.HideSelection = false;
		suppliesTree.HotTracking = true;
		suppliesTree.ImageIndex = 2;
		suppliesTree.ImageList = imageList;
		suppliesTree.Location = new System.Drawing.Point(0, 0);
		suppliesTree.Name = "TabSup";
		suppliesTree.SelectedImageIndex = 0;
		suppliesTree.Size = new System.Drawing.Size(269, 283);
		suppliesTree.TabIndex = 1;
		suppliesTree.NodeMouseClick += suppliesTree_NodeMouseClick;
		dashboardPane.Anchor = AnchorStyles.None;
		dashboardPane.Controls.Add(dashboardTree);
		dashboardPane.Key = "Menu";
		dashboardPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture7.LargeImage");
		dashboardPane.Location = new System.Drawing.Point(3097, 2762);
		dashboardPane.Name = "TabDash";
		dashboardPane.Size = new System.Drawing.Size(285, 181);
		dashboardPane.TabIndex = 5;
		dashboardPane.Text = "TabDash";
		dashboardTree.Dock = DockStyle.Fill;
		dashboardTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		dashboardTree.FullRowSelect = true;
		dashboardTree.HideSelection = false;
		dashboardTree.HotTracking = true;
		dashboardTree.ImageIndex = 2;
		dashboardTree.ImageList = imageList;
		dashboardTree.Location = new System.Drawing.Point(0, 0);
		dashboardTree.Name = "tvDash";
		dashboardTree.SelectedImageIndex = 0;
		dashboardTree.Size = new System.Drawing.Size(285, 181);
		dashboardTree.TabIndex = 1;
		dashboardTree.NodeMouseClick += dashboardTree_NodeMouseClick;
		tabGroupPane.Anchor = AnchorStyles.None;
		tabGroupPane.Controls.Add(tabGroupTree);
		tabGroupPane.Key = "Menu";
		tabGroupPane.LargeImage = (System.Drawing.Image)componentResourceManager.GetObject("Picture9.LargeImage");
		tabGroupPane.Location = new System.Drawing.Point(2581, 2306);
		tabGroupPane.Name = "TabGroup";
		tabGroupPane.Size = new System.Drawing.Size(285, 181);
		tabGroupPane.TabIndex = 7;
		tabGroupPane.Text = "TabSysUtil";
		tabGroupTree.Dock = DockStyle.Fill;
		tabGroupTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		tabGroupTree.FullRowSelect = true;
		tabGroupTree.HideSelection = false;
		tabGroupTree.HotTracking = true;
		tabGroupTree.ImageIndex = 2;
		tabGroupTree.ImageList = imageList;
		tabGroupTree.Location = new System.Drawing.Point(0, 0);
		tabGroupTree.Name = "tvTabGroup";
		tabGroupTree.SelectedImageIndex = 0;
		tabGroupTree.Size = new System.Drawing.Size(285, 181);
		tabGroupTree.TabIndex = 1;
		tabGroupTree.NodeMouseClick += tabGroupTree_NodeMouseClick;
		statusBar.Controls.Add(statusNotificationsArea);
		statusBar.Controls.Add(statusControlsArea);
		statusBar.ControlsArea = statusControlsArea;
		statusBar.Dock = DockStyle.Bottom;
		statusBar.IntegrateWithForm = false;
		statusBar.Location = new System.Drawing.Point(0, 672);
		statusBar.Name = "StatusBarInfo";
		statusBar.NotificationsArea = statusNotificationsArea;
		statusBar.Size = new System.Drawing.Size(1237, 22);
		statusBar.TabIndex = 8;
		statusBar.Text = "StatusBarInfo";
		statusNotificationsArea.Controls.Add(compGroupPane);
		statusNotificationsArea.Controls.Add(companyPane);
		statusNotificationsArea.Controls.Add(userPane);
		statusNotificationsArea.Controls.Add(periodPane);
		statusNotificationsArea.Dock = DockStyle.Fill;
		statusNotificationsArea.Location = new System.Drawing.Point(0, 0);
		statusNotificationsArea.MaximumSize = new System.Drawing.Size(0, 22);
		statusNotificationsArea.MinimumSize = new System.Drawing.Size(0, 22);
		statusNotificationsArea.Name = "StatusBarInfoArea";
		statusNotificationsArea.Size = new System.Drawing.Size(1165, 22);
		statusNotificationsArea.TabIndex = 1;
		compGroupPane.Controls.Add(groupLabel);
		compGroupPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		compGroupPane.ForeColor = System.Drawing.Color.Orange;
		compGroupPane.Location = new System.Drawing.Point(0, 0);
		compGroupPane.MaximumSize = new System.Drawing.Size(0, 22);
		compGroupPane.MinimumSize = new System.Drawing.Size(0, 22);
		compGroupPane.Name = "sbpComGroup";
		compGroupPane.Size = new System.Drawing.Size(133, 22);
		compGroupPane.TabIndex = 0;
		compGroupPane.Text = "-";
		groupLabel.Location = new System.Drawing.Point(5, 4);
		groupLabel.Name = "lblCompGroup";
		groupLabel.Size = new System.Drawing.Size(93, 15);
		groupLabel.TabIndex = 3;
		groupLabel.Text = "-";
		companyPane.Controls.Add(companyLabel);
		companyPane.Location = new System.Drawing.Point(133, 0);
		companyPane.MaximumSize = new System.Drawing.Size(0, 22);
		companyPane.MinimumSize = new System.Drawing.Size(0, 22);
		companyPane.Name = "sbpSelCompany";
		companyPane.Size = new System.Drawing.Size(47, 22);
		companyPane.TabIndex = 2;
		companyLabel.Location = new System.Drawing.Point(5, 5);
		companyLabel.Name = "lblCompany";
		companyLabel.Size = new System.Drawing.Size(7, 13);
		companyLabel.TabIndex = 0;
		companyLabel.Text = "-";
		companyLabel.Click += companyLabel_Click;
		userPane.Controls.Add(userLabel);
		userPane.Location = new System.Drawing.Point(180, 0);
		userPane.MaximumSize = new System.Drawing.Size(0, 22);
		userPane.MinimumSize = new System.Drawing.Size(0, 22);
		userPane.Name = "sbpUser";
		userPane.Size = new System.Drawing.Size(47, 22);
		userPane.TabIndex = 3;
		userLabel.BackColor = System.Drawing.Color.SteelBlue;
		userLabel.Location = new System.Drawing.Point(5, 5);
		userLabel.Name = "lblUser";
		userLabel.Size = new System.Drawing.Size(7, 13);
		userLabel.TabIndex = 1;
		userLabel.Text = "-";
		periodPane.Controls.Add(periodLabel);
		periodPane.Location = new System.Drawing.Point(227, 0);
		periodPane.MaximumSize = new System.Drawing.Size(0, 22);
		periodPane.MinimumSize = new System.Drawing.Size(0, 22);
		periodPane.Name = "sbpPeriod";
		periodPane.Size = new System.Drawing.Size(47, 22);
		periodPane.TabIndex = 5;
		periodLabel.Location = new System.Drawing.Point(5, 5);
		periodLabel.Name = "lblPeriod";
		periodLabel.Size = new System.Drawing.Size(7, 13);
		periodLabel.TabIndex = 2;
		periodLabel.Text = "-";
		periodLabel.Click += periodLabel_Click;
		statusControlsArea.Controls.Add(spacerPane);
		statusControlsArea.Dock = DockStyle.Right;
		statusControlsArea.Location = new System.Drawing.Point(1165, 0);
		statusControlsArea.MaximumSize = new System.Drawing.Size(0, 22);
		statusControlsArea.MinimumSize = new System.Drawing.Size(0, 22);
		statusControlsArea.Name = "sbcInfo";
		statusControlsArea.Size = new System.Drawing.Size(72, 22);
		statusControlsArea.TabIndex = 0;
		spacerPane.Location = new System.Drawing.Point(0, 0);
		spacerPane.MaximumSize = new System.Drawing.Size(0, 22);
		spacerPane.MinimumSize = new System.Drawing.Size(0, 22);
		spacerPane.Name = "pane1";
		spacerPane.Size = new System.Drawing.Size(20, 22);
		spacerPane.TabIndex = 4;
		addFavoriteContextMenu.Items.AddRange(new ToolStripItem[1] { addFavoriteMenuItem });
		addFavoriteContextMenu.Name = "lvCtxtMenuStrip";
		addFavoriteContextMenu.Size = new System.Drawing.Size(155, 26);
		addFavoriteMenuItem.Name = "AddFavoriteToolStripMenuItem";
		addFavoriteMenuItem.Size = new System.Drawing.Size(154, 22);
		addFavoriteMenuItem.Text = "Add To Favorite";
		addFavoriteMenuItem.Click += addFavoriteMenuItem_Click;
		removeFavoriteContextMenu.Items.AddRange(new ToolStripItem[1] { removeFavoriteMenuItem });
		removeFavoriteContextMenu.Name = "ContextMenuStrip1";
		removeFavoriteContextMenu.Size = new System.Drawing.Size(114, 26);
		removeFavoriteMenuItem.Name = "DeleteToolStripMenuItem2";
		removeFavoriteMenuItem.Size = new System.Drawing.Size(113, 22);
		removeFavoriteMenuItem.Text = "Remove";
		removeFavoriteMenuItem.Click += removeFavoriteMenuItem_Click;
		menuPanel.Controls.Add(navigationBar);
		menuPanel.Dock = DockStyle.Fill;
		menuPanel.Location = new System.Drawing.Point(0, 18);
		menuPanel.Name = "pnlMenu";
		menuPanel.Size = new System.Drawing.Size(287, 600);
		menuPanel.TabIndex = 20;
		menuPanel.Text = "pnlMenu";
		menuHeaderPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		menuHeaderPanel.Controls.Add(closeMenuButton);
		menuHeaderPanel.Controls.Add(toggleSideMenuButton);
		menuHeaderPanel.Dock = DockStyle.Top;
		menuHeaderPanel.ForeColor = System.Drawing.Color.Black;
		menuHeaderPanel.Location = new System.Drawing.Point(0, 0);
		menuHeaderPanel.Name = "tbrkbar3";
		menuHeaderPanel.Size = new System.Drawing.Size(287, 18);
		menuHeaderPanel.TabIndex = 20;
		menuHeaderPanel.TabStop = false;
		menuHeaderPanel.Text = "Menu:";
		menuHeaderPanel.UseVisualThemeForBackground = false;
		menuHeaderPanel.UseVisualThemeForForeground = false;
		menuHeaderPanel.Paint += menuHeaderPanel_Paint;
		menuHeaderPanel.MouseHover += menuHeaderPanel_MouseHover;
		closeMenuButton.Dock = DockStyle.Right;
		closeMenuButton.FlatStyle = Elegant.Ui.FlatStyle.Flat;
		closeMenuButton.Id = "KeyBar";
		closeMenuButton.Location = new System.Drawing.Point(253, 0);
		closeMenuButton.Name = "btnXMenu";
		closeMenuButton.Size = new System.Drawing.Size(17, 18);
		closeMenuButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnXMenu.SmallImages"))
		});
		closeMenuButton.TabIndex = 0;
		closeMenuButton.TabStop = false;
		closeMenuButton.Click += closeMenuButton_Click;
		toggleSideMenuButton.Dock = DockStyle.Right;
		toggleSideMenuButton.FlatStyle = Elegant.Ui.FlatStyle.Flat;
		toggleSideMenuButton.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		toggleSideMenuButton.Id = "KeyBar";
		toggleSideMenuButton.Location = new System.Drawing.Point(270, 0);
		toggleSideMenuButton.Name = "btnToggleSideMenu";
		toggleSideMenuButton.Size = new System.Drawing.Size(17, 18);
		toggleSideMenuButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnToggleSideMenu.SmallImages"))
		});
		toggleSideMenuButton.TabIndex = 0;
		toggleSideMenuButton.TabStop = false;
		toggleSideMenuButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		toggleSideMenuButton.Click += toggleSideMenuButton_Click;
		toolBox.Controls.Add(mailRecepButton);
		toolBox.Controls.Add(journalButton);
		toolBox.Controls.Add(depositButton);
		toolBox.Controls.Add(paymentButton);
		toolBox.Controls.Add(supplierButton);
		toolBox.Controls.Add(customerButton);
		toolBox.Controls.Add(glAdjButton);
		toolBox.Controls.Add(accountButton);
		toolBox.Dock = DockStyle.Top;
		toolBox.Location = new System.Drawing.Point(0, 24);
		toolBox.Name = "tbrkbar2";
		toolBox.Size = new System.Drawing.Size(1237, 30);
		toolBox.TabIndex = 23;
		toolBox.TabStop = false;
		toolBox.Text = "fenriTia ToolBox";
		mailRecepButton.Dock = DockStyle.Left;
		mailRecepButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		mailRecepButton.Id = "btnSec";
		mailRecepButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		mailRecepButton.Location = new System.Drawing.Point(761, 0);
		mailRecepButton.Name = "btnMailRecep";
		mailRecepButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		mailRecepButton.Size = new System.Drawing.Size(101, 30);
		mailRecepButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnMailRecep.SmallImages"))
		});
		mailRecepButton.TabIndex = 0;
		mailRecepButton.TabStop = false;
		mailRecepButton.Text = "User Favorite";
		mailRecepButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		mailRecepButton.Visible = false;
		mailRecepButton.Click += mailRecepButton_Click;
		journalButton.Dock = DockStyle.Left;
		journalButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		journalButton.Id = "btnAP";
		journalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		journalButton.Location = new System.Drawing.Point(605, 0);
		journalButton.Name = "btnOtherPayment";
		journalButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		journalButton.Size = new System.Drawing.Size(156, 30);
		journalButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnOtherPayment.SmallImages"))
		});
		journalButton.TabIndex = 1;
		journalButton.TabStop = false;
		journalButton.Text = "Journal";
		journalButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		journalButton.Click += journalButton_Click;
		depositButton.Dock = DockStyle.Left;
		depositButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		depositButton.Id = "btnCM";
		depositButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		depositButton.Location = new System.Drawing.Point(496, 0);
		depositButton.Name = "btnDeposit";
		depositButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		depositButton.Size = new System.Drawing.Size(109, 30);
		depositButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnDeposit.SmallImages"))
		});
		depositButton.TabIndex = 2;
		depositButton.TabStop = false;
		depositButton.Text = "Bank Reconcile";
		depositButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		depositButton.Click += depositButton_Click;
		paymentButton.BackColor = System.Drawing.SystemColors.Control;
		paymentButton.Dock = DockStyle.Left;
		paymentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		paymentButton.Id = "btnAR";
		paymentButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		paymentButton.ImageToTextSpace = 11;
		paymentButton.Location = new System.Drawing.Point(408, 0);
		paymentButton.Name = "btnPayment";
		paymentButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		paymentButton.Size = new System.Drawing.Size(88, 30);
		paymentButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnPayment.SmallImages"))
		});
		paymentButton.TabIndex = 3;
		paymentButton.TabStop = false;
		paymentButton.Text = "Payment Batch";
		paymentButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		paymentButton.UseVisualThemeForForeground = false;
		paymentButton.Click += paymentButton_Click;
		supplierButton.Dock = DockStyle.Left;
		supplierButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		supplierButton.Id = "btnHR";
		supplierButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		supplierButton.Location = new System.Drawing.Point(287, 0);
		supplierButton.Name = "btnSupplier";
		supplierButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		supplierButton.Size = new System.Drawing.Size(121, 30);
		supplierButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnSupplier.SmallImages"))
		});
		supplierButton.TabIndex = 5;
		supplierButton.TabStop = false;
		supplierButton.Text = "Calculator";
		supplierButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		supplierButton.WordWrap = true;
		supplierButton.Click += supplierButton_Click;
		customerButton.Dock = DockStyle.Left;
		customerButton.Id = "btnCOA";
		customerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		customerButton.Location = new System.Drawing.Point(227, 0);
		customerButton.Name = "btnCustomer";
		customerButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		customerButton.Size = new System.Drawing.Size(60, 30);
		customerButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnCustomer.SmallImages"))
		});
		customerButton.TabIndex = 7;
		customerButton.TabStop = false;
		customerButton.Text = "Customer";
		customerButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		customerButton.WordWrap = true;
		customerButton.Click += customerButton_Click;
		glAdjButton.Dock = DockStyle.Left;
		glAdjButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		glAdjButton.Id = "btnGLReport";
		glAdjButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		glAdjButton.Location = new System.Drawing.Point(107, 0);
		glAdjButton.Name = "btnGLAdj";
		glAdjButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		glAdjButton.Size = new System.Drawing.Size(120, 30);
		glAdjButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnGLAdj.SmallImages"))
		});
		glAdjButton.TabIndex = 6;
		glAdjButton.TabStop = false;
		glAdjButton.Text = "Calendar";
		glAdjButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		glAdjButton.Click += glAdjButton_Click;
		accountButton.Dock = DockStyle.Left;
		accountButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		accountButton.Id = "btnAccount";
		accountButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		accountButton.Location = new System.Drawing.Point(0, 0);
		accountButton.Name = "btnAccMaintent";
		accountButton.Padding = new System.Windows.Forms.Padding(4, 3, 6, 3);
		accountButton.Size = new System.Drawing.Size(107, 30);
		accountButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[1]
		{
			new Elegant.Ui.ControlImage("Default", (System.Drawing.Image)componentResourceManager.GetObject("btnAccMaintent.SmallImages"))
		});
		accountButton.TabIndex = 4;
		accountButton.TabStop = false;
		accountButton.Text = "Accounting Settings";
		accountButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		accountButton.Click += accountButton_Click;
		toolBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
		toolBar.Dock = DockStyle.Left;
		toolBar.Location = new System.Drawing.Point(0, 54);
		toolBar.Name = "toolBar";
		toolBar.Size = new System.Drawing.Size(24, 618);
		toolBar.TabIndex = 24;
		toolBar.Text = "fenriTia ToolBox";
		toolBar.UseVisualThemeForBackground = false;
		toolBar.Click += toolBar_Click;
		toolBar.Paint += toolBar_Paint;
		toolBar.MouseHover += toolBar_MouseHover;
		menuContainer.Controls.Add(menuPanel);
		menuContainer.Controls.Add(menuHeaderPanel);
		menuContainer.Dock = DockStyle.Left;
		menuContainer.Location = new System.Drawing.Point(24, 54);
		menuContainer.Name = "pnlcontainer";
		menuContainer.Size = new System.Drawing.Size(287, 618);
		menuContainer.TabIndex = 26;
		menuContainer.Text = "fenriTia ToolBox";
		recurringTimer.Enabled = true;
		recurringTimer.Interval = 1800000;
		recurringTimer.Tick += recurringTimer_Tick;
		forceLogoffTimer.Interval = 60000;
		forceLogoffTimer.Tick += forceLogoffTimer_Tick;
		AutoScaleMode = AutoScaleMode.None;
		BackColor = System.Drawing.SystemColors.InactiveCaption;
		ClientSize = new System.Drawing.Size(1237, 694);
		Controls.Add(menuContainer);
		Controls.Add(toolBar);
		Controls.Add(toolBox);
		Controls.Add(statusBar);
		Controls.Add(menuStrip);
		Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		IsMdiContainer = true;
		MainMenuStrip = menuStrip;
		Name = "FrmDockManager";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "garlaTec";
		WindowState = FormWindowState.Maximized;
		FormClosing += MainForm_FormClosing;
		Load += MainForm_Load;
		menuStrip.ResumeLayout(false);
		menuStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)navigationBar).EndInit();
		navigationBar.ResumeLayout(false);
		favoritePane.ResumeLayout(false);
		tabsPane.ResumeLayout(false);
		forecastPane.ResumeLayout(false);
		reportsPane.ResumeLayout(false);
		sysUtilPane.ResumeLayout(false);
		settingsPane.ResumeLayout(false);
		importExportPane.ResumeLayout(false);
		helpPane.ResumeLayout(false);
		suppliesPane.ResumeLayout(false);
		dashboardPane.ResumeLayout(false);
		tabGroupPane.ResumeLayout(false);
		statusBar.ResumeLayout(false);
		statusBar.PerformLayout();
		statusNotificationsArea.ResumeLayout(false);
		statusNotificationsArea.PerformLayout();
		compGroupPane.ResumeLayout(false);
		compGroupPane.PerformLayout();
		companyPane.ResumeLayout(false);
		companyPane.PerformLayout();
		userPane.ResumeLayout(false);
		userPane.PerformLayout();
		periodPane.ResumeLayout(false);
		periodPane.PerformLayout();
		statusControlsArea.ResumeLayout(false);
		statusControlsArea.PerformLayout();
		addFavoriteContextMenu.ResumeLayout(false);
		removeFavoriteContextMenu.ResumeLayout(false);
		menuPanel.ResumeLayout(false);
		menuHeaderPanel.ResumeLayout(false);
		toolBox.ResumeLayout(false);
		menuContainer.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
