/*
 * Backs a dialog where a user picks up to ten home-window shortcuts from a tree of available links
 * and sets their order. The constructor builds that tree into m_items from module, permission and
 * report-visibility checks, then loads the saved slots into m_shortCuts through FillShortcuts. Two
 * parallel short arrays hold, for each row of the list, the item ID and group ID that will be
 * saved. Every add, separator, remove and move method edits the list and both arrays together, so
 * index i in all three refers to the same shortcut. OnOKClicked writes the arrays back to the two
 * user preference objects in the same slot order FillShortcuts reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain;
using Simply.Domain.General;
using Simply.Domain.Setup;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Shortcuts
{
	/// <summary>
	/// Shortcut model.
	/// </summary>
    public class ShortcutsModel : GenericDialogModel
	{
		#region static conts
		/// <summary>
		/// Capacity of both save arrays, and the number of preference slots SaveOptions writes and
		/// FillShortcuts reads. OnAddClicked and OnAddSeparatorClicked test against the literal 10
		/// rather than this constant, so changing the capacity means changing those tests, both
		/// array sizes and the ten named preference fields together.
		/// </summary>
		private const int MAXSHORTCUTS = 10;
		#endregion

		#region instance vars
		// ARRAYS
		private Sage.Simply.Common.ListItemCollection m_items = new ListItemCollection();
		/// <summary>
		/// Index of the selected row in m_shortCuts, or -1 when there is none. It starts at 0, so
		/// right after construction the first loaded shortcut counts as selected. The add,
		/// separator, remove and move methods all read it to decide which row and which array slot
		/// to work on.
		/// </summary>
		private int				m_shortcut;
		/// <summary>
		/// Created in the constructor before the link tree is built, because every Add...Links
		/// method reads its visibility and enabled flags through the ReportSecurityUtil property.
		/// </summary>
		private ReportSecurityUtil  m_rptSecurityUtil;	// for rpt security for available links
		/// <summary>
		/// Item ID for each row, in display order, so index i matches row i of m_shortCuts. Zero
		/// marks an unused slot and -1 a separator. fillShortcutOptions skips a slot whose ID or
		/// group is zero unless the group is MyReports, so a zero written here drops that slot on
		/// the next load.
		/// </summary>
		private short[]			m_saveShortcutID = new short[MAXSHORTCUTS];
		/// <summary>
		/// Group ID for each row, kept in step with m_saveShortcutID by every method that changes
		/// the list. On reload it decides whether fillShortcutOptions looks the ID up in tRptOpts
		/// (the MyReports group) or passes it to GetStringOption.
		/// </summary>
		private short[]			m_saveGroupShortcutID = new short[MAXSHORTCUTS];
		/// <summary>
		/// Rows shown in the shortcut list; each is a ListItemNodes holding display text, item ID
		/// and group ID. Its Count is the number of used slots in both save arrays.
		/// </summary>
		private ListItemCollection	m_shortCuts = new ListItemCollection();
		/// <summary>
		/// The tree node the user last chose. Only a ListItemNodes is kept, because OnAddClicked
		/// needs its GroupID as well as its ID.
		/// </summary>
		private ListItemNodes   m_selectToAdd;

		#endregion
		/// <summary>
		/// Constructor.
		/// </summary>
		public ShortcutsModel():base()
		{
			// Must run before CreateAvailLinksList, whose helpers call report flags through
			// ReportSecurityUtil; the property would return null without this assignment.
			m_rptSecurityUtil = new ReportSecurityUtil();
			// create the list of available links that we can have shortcuts to
			CreateAvailLinksList();
			// Runs after the tree is built. It appends the saved shortcuts to m_shortCuts and
			// fills both save arrays from index 0 upward, so the list starts in saved order.
			FillShortcuts();
		}
		#region Properties
		/// <summary>
		/// Selected item to add.
		/// </summary>
		public IListItem SelectToAdd
		{
			get{ return m_selectToAdd; }
			set
			{
				// Only a real change goes through PrePropertySet and PostPropertySet; assigning
				// the node that is already selected does nothing.
				if(SelectToAdd != value)
				{
					PrePropertySet("SelectToAdd", SelectToAdd, value);

					try
					{
						// A value that is not a ListItemNodes is stored as null, which
						// OnAddClicked treats as nothing selected.
						m_selectToAdd = value as ListItemNodes;
					}
					finally
					{
						// Placed in finally so PostPropertySet still runs if the assignment
						// throws, keeping each PrePropertySet call paired with its PostPropertySet
						// call.
						PostPropertySet("SelectToAdd", value);
					}
				}
			}
		}


		#region List properties
		/// <summary>
		/// Shortcuts.
		/// </summary>
		public ListItemCollection ShortCuts
		{
			// Exposed without a setter; callers change the list only through the add, remove and
			// move methods, which keep the save arrays aligned with it.
			get { return m_shortCuts; }
		}
		#endregion

		/// <summary>
		/// Selected Button
		/// </summary>
        /// <returns>Selected Button</returns>
		public int SelectedShortCut
		{
			get 
			{
				// An empty list forces the stored index to -1, so after the last row is removed,
				// or when no slots were loaded, every reader sees -1 rather than a stale index
				// such as the initial 0.
				if(m_shortCuts.Count == 0)
				    m_shortcut = -1;

				return m_shortcut; 
			}
			set 
			{
				// Unlike SelectToAdd there is no equality test, so every assignment goes through
				// PrePropertySet and PostPropertySet even when the index does not change.
				PrePropertySet("SelectedShortCut", SelectedShortCut, value);

				try
				{
					// Stores the index without checking its range; the callers in this class only
					// assign -1 or a valid row index.
					m_shortcut = value;
				}
				finally
				{
					PostPropertySet("SelectedShortCut", value);
				}
			}
		}

		/// <summary>
		/// Available custom links.
		/// </summary>
		public ListItemCollection AvailLinks
		{
			// Root of the available-links tree filled by CreateAvailLinksList: one node per group,
			// each holding leaf items whose ID is what gets saved when the leaf is added. Group
			// and folder nodes carry ID 0, which OnAddClicked refuses.
			get{return m_items;}
			// Replacing the collection does not rebuild or re-check anything; OnAddClicked reads
			// only SelectToAdd, not this list.
			set{m_items = value;}
		}

		/// <summary>
		/// OK button should allways be visible.
		/// </summary>
		public override bool EnableOKButton
		{
			// Fixed to true, so the dialog can be confirmed with any list, including an empty one;
			// SaveOptions then writes the save arrays exactly as they stand.
			get{return true;}
		}

        /// <summary>
        /// Read-only access to the helper made in the constructor; every report visibility or
        /// enabled check in the Add...Links methods goes through it.
        /// </summary>
        private ReportSecurityUtil ReportSecurityUtil
        {
            get { return m_rptSecurityUtil; }
        }

		#endregion

		#region private methods

		#region AddLinks

		/// <summary>
		/// Adds the payables group when MODULES.VEN is included. The group node has ID 0, so only
		/// its leaves can become shortcuts. Each leaf is added only when the user holds the
		/// matching view or edit right; the settings leaf at the end has no right check, so the
		/// group always has at least one child once the module test passes.
		/// </summary>
		private void AddPayableLinks()
		{
			// Without the module the whole group is left out of the tree, so none of its shortcuts
			// can be added in this dialog.
			if(User.Instance.IncludeModule(MODULES.VEN))
			{
                // The caption comes from TerminologyBridge, the same text AddReportLinks uses for
                // its vendor report node.
                ListItemNodes payables = new ListItemNodes(TerminologyBridge.Create().Shortcuts_APEntryText, 0, (int)ShortcutGroup.Payables);
				// Every leaf carries ShortcutGroup.Payables as its group, which OnAddClicked saves
				// alongside the ID and fillShortcutOptions later checks.
				if(User.Instance.CanViewVendorLedger())
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_VIEW"), (int)SCItems.ViewVendor, (int)ShortcutGroup.Payables));
				// One edit right unlocks create, modify and remove together; view is tested on its
				// own, so a user may see View without the other three.
				if(User.Instance.CanEditVendorLedger())
				{
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_ADD"), (int)SCItems.CreateVendor, (int)ShortcutGroup.Payables));
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_MOD"), (int)SCItems.ModifyVendor, (int)ShortcutGroup.Payables));
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_REM"), (int)SCItems.RemoveVendor, (int)ShortcutGroup.Payables));
				}
				// Quote leaves need both the report-visibility flag and a journal right: create
				// and adjust need edit, find needs view.
				if(ReportSecurityUtil.PurQuoteVisible)
				{
					if(User.Instance.CanEditPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_CRT"), (int)SCItems.CreatePQ, (int)ShortcutGroup.Payables));
					if(User.Instance.CanViewPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_FND"), (int)SCItems.FindPQ, (int)ShortcutGroup.Payables));
					if(User.Instance.CanEditPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_ADJ"), (int)SCItems.AdjustPQ, (int)ShortcutGroup.Payables));
				}
				// Order leaves follow the same pattern as quotes but under their own visibility
				// flag, so either block can be hidden alone.
				if(ReportSecurityUtil.PurOrderVisible)
				{
					if(User.Instance.CanEditPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PO_CRT"), (int)SCItems.CreatePO, (int)ShortcutGroup.Payables));
					if(User.Instance.CanViewPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PO_FND"), (int)SCItems.FindPO, (int)ShortcutGroup.Payables));
					if(User.Instance.CanEditPurchaseJournal())
						payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PO_ADJ"), (int) SCItems.AdjustPO, (int)ShortcutGroup.Payables));
				}
				// Invoice leaves are not gated by a visibility flag, only by the purchase journal
				// rights.
				if(User.Instance.CanEditPurchaseJournal())
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PI_CRT"), (int)SCItems.CreatePI, (int)ShortcutGroup.Payables));
				if(User.Instance.CanViewPurchaseJournal())
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PI_FND"), (int)SCItems.FindPI, (int)ShortcutGroup.Payables));
				if(User.Instance.CanEditPurchaseJournal())
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PI_ADJ"), (int)SCItems.AdjustPI, (int)ShortcutGroup.Payables));
				// Payment, credit card, expense and remove leaves share the single edit right on
				// the payment journal.
				if(User.Instance.CanEditPaymentJournal())
				{
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PI_PAY"), (int)SCItems.CreateManualChk, (int)ShortcutGroup.Payables));
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PCC_BILL"), (int)SCItems.CreatePCC, (int)ShortcutGroup.Payables));
                    payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "PC_EXP"), (int)SCItems.CreatePCE, (int)ShortcutGroup.Payables));
					payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PAY_REM"), (int)SCItems.RemovePayment, (int)ShortcutGroup.Payables));
				}
				// Find needs only view rights and adjust needs edit, so a view-only user gets Find
				// without Adjust.
				if(User.Instance.CanViewPaymentJournal())
                    payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "FND_PAY"), (int)SCItems.FindPayment, (int)ShortcutGroup.Payables));
				if(User.Instance.CanEditPaymentJournal())
                    payables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "ADJ_PAY"), (int)SCItems.AdjustPAY, (int)ShortcutGroup.Payables));
                // Added whenever the module is included, which guarantees the node is not empty
                // when appended below.
                payables.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_VendorSettingsText, (int)SCItems.VENSETTINGS, (int)ShortcutGroup.Payables));

				// Groups are appended in call order, so CreateAvailLinksList decides where this
				// group sits in the tree.
				m_items.AddOneItem(payables);
			}
		}
		/// <summary>
		/// Mirrors AddPayableLinks for MODULES.CEN: ledger view and edit rights first, quote and
		/// order blocks gated by report flags, then invoice and receipt leaves gated by journal
		/// rights.
		/// </summary>
		private void AddReceivableLinks()
		{
			if (User.Instance.IncludeModule(MODULES.CEN))
			{ 
                // The caption comes from TerminologyBridge and is reused for the customer node in
                // AddReportLinks.
                ListItemNodes receivables = new ListItemNodes(TerminologyBridge.Create().Shortcuts_AREntryText, 0, (int)ShortcutGroup.Receivables);
				if (User.Instance.CanViewCustomerLedger())
                    receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "CEN_VIEW"), (int)SCItems.ViewCustomer, (int)ShortcutGroup.Receivables));
				// One edit right on the customer ledger unlocks create, modify and remove
				// together.
				if(User.Instance.CanEditCustomerLedger())
				{
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_ADD"), (int)SCItems.CreateCustomer, (int)ShortcutGroup.Receivables));
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_MOD"), (int)SCItems.ModifyCustomer, (int)ShortcutGroup.Receivables));
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_REM"), (int)SCItems.RemoveCustomer, (int)ShortcutGroup.Receivables));
				}
				// Quote leaves need the SaleQuoteVisible flag plus the sales journal right for
				// each action.
				if(ReportSecurityUtil.SaleQuoteVisible)
				{
					if(User.Instance.CanEditSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_CRT"), (int)SCItems.CreateSQ, (int)ShortcutGroup.Receivables));
					if(User.Instance.CanViewSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_FND"), (int)SCItems.FindSQ, (int)ShortcutGroup.Receivables));
					if(User.Instance.CanEditSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_ADJ"), (int)SCItems.AdjustSQ, (int)ShortcutGroup.Receivables));
				}
				// Order leaves use their own flag, so quotes and orders can be shown or hidden
				// independently.
				if(ReportSecurityUtil.SaleOrderVisible)
				{
					if(User.Instance.CanEditSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SO_CRT"), (int)SCItems.CreateSO, (int)ShortcutGroup.Receivables));
					if(User.Instance.CanViewSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SO_FND"), (int)SCItems.FindSO, (int)ShortcutGroup.Receivables));
					if(User.Instance.CanEditSalesJournal())
						receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SO_ADJ"), (int)SCItems.AdjustSO, (int)ShortcutGroup.Receivables));
				}
				// Invoice leaves depend only on sales journal rights, with no visibility flag.
				if(User.Instance.CanEditSalesJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SI_CRT"), (int)SCItems.CreateSI, (int)ShortcutGroup.Receivables));
				if(User.Instance.CanViewSalesJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SI_FND"), (int)SCItems.FindSI, (int)ShortcutGroup.Receivables));
				if(User.Instance.CanEditSalesJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SI_ADJ"), (int)SCItems.AdjustSI, (int)ShortcutGroup.Receivables));
				// Receipt create and adjust need the edit right, find needs the view right.
				if(User.Instance.CanEditReceiptsJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_RCPT"), (int)SCItems.CreateRCPT, (int)ShortcutGroup.Receivables));
				if(User.Instance.CanViewReceiptsJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","FND_RCPT"), (int)SCItems.FindRCPT, (int)ShortcutGroup.Receivables));
				if(User.Instance.CanEditReceiptsJournal())
					receivables.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_RCPT"), (int)SCItems.AdjustRCPT, (int)ShortcutGroup.Receivables));
                    // Only the line before this one is the body of the preceding if; this settings
                    // leaf is added whenever the customer module is included, regardless of
                    // receipt rights.
                    receivables.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_CustomerSettingsText, (int)SCItems.CUSTOMERSETTINGS, (int)ShortcutGroup.Receivables));
				// Because of that settings leaf the receivables node always has at least one child
				// when it is added.
				m_items.AddOneItem(receivables);
			}
		}
        /// <summary>
        /// Adds the employees group when MODULES.MEN is included; the settings leaf is added
        /// without a right check, so the node always has at least one child.
        /// </summary>
        private void AddEmployeeLinks()
		{
			if(User.Instance.IncludeModule(MODULES.MEN))
			{
				// The caption comes from the net_Shortcuts language table rather than
				// TerminologyBridge.
				ListItemNodes employees = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_EMP"), 0, (int)ShortcutGroup.Employees);
				if(User.Instance.CanViewEmployeeLedger())
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_VIEW"), (int)SCItems.ViewEmployee, (int)ShortcutGroup.Employees));
				// One edit right on the employee ledger unlocks create, modify and remove
				// together.
				if(User.Instance.CanEditEmployeeLedger())
				{
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_ADD"), (int)SCItems.CreateEmployee, (int)ShortcutGroup.Employees));
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_MOD"), (int)SCItems.ModifyEmployee, (int)ShortcutGroup.Employees));
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_REM"), (int)SCItems.RemoveEmployee, (int)ShortcutGroup.Employees));
				}
				// A single payroll journal edit right unlocks cheque create, cheque adjust and the
				// cheque run.
				if(User.Instance.CanEditPayrollJournals())
				{
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_PCHQ"), (int)SCItems.CreatePCHQ, (int)ShortcutGroup.Employees));
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_PCHQ"), (int)SCItems.AdjustPCHQ, (int)ShortcutGroup.Employees));
					employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","PAY_CHQRUN"), (int)SCItems.ChequeRun, (int)ShortcutGroup.Employees));
				}
				// Added for every user once the module is included.
				employees.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_SET"), (int)SCItems.EMPSETTINGS, (int)ShortcutGroup.Employees));
				m_items.AddOneItem(employees);
			}
		}
		/// <summary>
		/// Adds the inventory group when MODULES.INVENT is included; the settings leaf at the end
		/// has no right check, so the node always has at least one child.
		/// </summary>
		private void AddInventoryLinks()
		{
			if(User.Instance.IncludeModule(MODULES.INVENT))
			{
				// The caption uses the RptCenter group key, the same one AddReportLinks uses for
				// its inventory report node.
				ListItemNodes inventory = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAMEGRP_INVENTORY"), 0, (int)ShortcutGroup.Inventory);
				if(User.Instance.CanViewInventoryLedger())
					inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_VIEW"), (int)SCItems.ViewInventory, (int)ShortcutGroup.Inventory));
                // One edit right on the inventory ledger unlocks create, modify and remove
                // together.
                if (User.Instance.CanEditInventoryLedger())
				{
					inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_ADD"), (int)SCItems.CreateInventory, (int)ShortcutGroup.Inventory));
					inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_MOD"), (int)SCItems.ModifyInventory, (int)ShortcutGroup.Inventory));
					inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_REM"), (int)SCItems.RemoveInventory, (int)ShortcutGroup.Inventory));
				}
				// Journal leaves need the inventory journal edit right; inside, bill of materials
				// and transfer also depend on VersionFactoryDomain flags, while item assembly and
				// adjustment do not.
				if(User.Instance.CanEditInventoryJournals())
				{
                    // When this flag is false the bill-of-materials leaf is left out but item
                    // assembly is still offered.
                    if (VersionFactoryDomain.Instance.BOMandItemAssemblyVisible)
                    {
                        inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "BILL_MAT"), (int)SCItems.BillOfMaterialBtn, (int)ShortcutGroup.Inventory));
                    }
                    inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "ITM_ASMBLY"), (int)SCItems.ItemAssemblyBtn, (int)ShortcutGroup.Inventory));
					inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_ADJ"), (int)SCItems.AdjInventory, (int)ShortcutGroup.Inventory));
                    // Transfer appears only when the version flag allows it; the recurring-report
                    // caption for the adjustment report depends on the same flag.
                    if (VersionFactoryDomain.Instance.InventoryTransferVisible)
						inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_TRSF"), (int)SCItems.TransferInventory, (int)ShortcutGroup.Inventory));
				}
				// Added for every user once the module is included.
				inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_SET"), (int)SCItems.INVSETTINGS, (int)ShortcutGroup.Inventory));

				m_items.AddOneItem(inventory);
			}
		}
		/// <summary>
		/// Adds the projects group when MODULES.JEN is included; the settings leaf has no right
		/// check, so the node always has at least one child.
		/// </summary>
		private void AddProjectLinks()
		{
			if(User.Instance.IncludeModule(MODULES.JEN))
			{
				// The same net_Shortcuts caption key is reused for the project report node in
				// AddReportLinks.
				ListItemNodes projects = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_JEN"), 0, (int)ShortcutGroup.Projects);
				if(User.Instance.CanViewProjectLedger())
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_VIEW"), (int)SCItems.ViewJob, (int)ShortcutGroup.Projects));
				// One edit right on the project ledger unlocks create, modify and remove together.
				if(User.Instance.CanEditProjectLedger())
				{
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_ADD"), (int)SCItems.CreateJob, (int)ShortcutGroup.Projects));
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_MOD"), (int)SCItems.ModifyJob, (int)ShortcutGroup.Projects));
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_REM"), (int)SCItems.RemoveJob, (int)ShortcutGroup.Projects));
				}
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_SET"), (int)SCItems.JOBSETTINGS, (int)ShortcutGroup.Projects));
				m_items.AddOneItem(projects);
			}
		}
		/// <summary>
		/// Has no module check: the banking group depends only on rights and is appended only when
		/// at least one leaf was added, so a user with none of these rights sees no banking group.
		/// </summary>
		private void AddBankingLinks()
		{
			ListItemNodes banking = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_ACC"), 0, (int)ShortcutGroup.Banking);
			if(User.Instance.CanViewAccountLedger())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_VIEW"), (int)SCItems.ViewAccount, (int)ShortcutGroup.Banking));
			// One edit right on the account ledger unlocks create, modify and remove together.
			if(User.Instance.CanEditAccountLedger())
			{
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_ADD"), (int)SCItems.CreateAccount, (int)ShortcutGroup.Banking));
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_MOD"), (int)SCItems.ModifyAccount, (int)ShortcutGroup.Banking));
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_REM"), (int)SCItems.RemoveAccount, (int)ShortcutGroup.Banking));
			}
			// Money transfer is tied to the general journal edit right rather than a banking
			// right.
			if(User.Instance.CanEditGeneralJournals())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","TRS_MON"), (int)SCItems.TransferMoney, (int)ShortcutGroup.Banking));
			// Deposit slip create needs the edit right and find needs the view right.
			if(User.Instance.CanEditDepositSlip())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_DS"), (int)SCItems.CreateDS, (int)ShortcutGroup.Banking));
			if(User.Instance.CanViewDepositSlip())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","FND_DS"), (int)SCItems.FindDS, (int)ShortcutGroup.Banking));
			if(User.Instance.CanEditBankRec())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_REC"), (int)SCItems.BankRecon, (int)ShortcutGroup.Banking));
			// Direct deposit import needs three rights at once: payroll journal edit plus report
			// rights on both the general and payroll journals.
			if(User.Instance.CanEditPayrollJournals() && User.Instance.CanReportGeneralJournals() && User.Instance.CanReportPayrollJournals())
				banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","UP_DD"), (int)SCItems.ImportDirectDeposit, (int)ShortcutGroup.Banking));
			if(banking.ChildItems.Count > 0)
				m_items.AddOneItem(banking);
		}
		/// <summary>
		/// Always appended; the first seven leaves carry no right or module checks, so every user
		/// gets this group with at least those children.
		/// </summary>
		private void AddCompanyLinks()
		{
			ListItemNodes company = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_CMP"), 0, (int)ShortcutGroup.Company);
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_DBM"), (int)SCItems.DBMaint, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_BACKUP"), (int)SCItems.Backup, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","SC_RESTORE"), (int)SCItems.Restore, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","VRFY_COMPDATA"), (int)SCItems.VerifyCompData, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CLR_DATA"), (int)SCItems.ClearData, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","IMP_REC"), (int)SCItems.ImportRecords, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EXP_REC"), (int)SCItems.ExportRecords, (int)ShortcutGroup.Company));
			// General journal leaves need both the matching right and IncludeGeneralJournals;
			// create needs edit, find needs view.
			if(User.Instance.CanEditGeneralJournals() && User.Instance.IncludeGeneralJournals())
				company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_GJ"), (int)SCItems.CreateGJ, (int)ShortcutGroup.Company));
			if (User.Instance.CanViewGeneralJournals() && User.Instance.IncludeGeneralJournals())
				company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","FIND_GJ"), (int)SCItems.FindGJ, (int)ShortcutGroup.Company));
			// Creating an accountant's copy is always offered, unlike the import and cancel leaves
			// that follow.
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_AC"), (int)SCItems.CreateAC, (int)ShortcutGroup.Company));
			// Import and cancel appear only when the legacy home window reports that such a copy
			// already exists.
			if (Sage.Simply.InteropToLegacy.SAHomeWindow.AccountantCopyExists())
			{
				company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","IMP_ACCT"), (int)SCItems.ImportAC, (int)ShortcutGroup.Company));
				company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CAN_ACCT"), (int)SCItems.CancelAC, (int)ShortcutGroup.Company));
			}
			// Settings and getting-started leaves close the group for every user.
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CMP_SET"), (int)SCItems.CompanySettings, (int)ShortcutGroup.Company));
			company.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","CMP_GETTINGSTARTED"), (int)SCItems.GetStarted, (int)ShortcutGroup.Company));
			m_items.AddOneItem(company);
		}
		/// <summary>
		/// Needs MODULES.TIM plus at least one of CEN or MEN. The node is appended once those hold
		/// even when the user has neither time-billing right, in which case it has no children.
		/// </summary>
		private void AddTimeBillingLinks()
		{
			if(User.Instance.IncludeModule(MODULES.TIM))
			{
				// Without customers or employees there is nothing to bill or pay from time, so the
				// group is skipped.
				if (User.Instance.IncludeModule(MODULES.CEN) || User.Instance.IncludeModule(MODULES.MEN))
				{
                    ListItemNodes timebilling = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "SC_TIM"), 0, (int)ShortcutGroup.TimeBilling);
					// View rights give the time slips leaf and, further down, the find leaf.
					if (User.Instance.CanViewTimeBillingJournal())
						timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","TIMESLP"), (int)SCItems.TimeSlips, (int)ShortcutGroup.TimeBilling));
					if (User.Instance.CanEditTimeBillingJournal())
					{
						// Invoice-from-time needs the customer module and payroll-from-time needs
						// the employee module; the generic create leaf needs only the edit right.
						if(User.Instance.IncludeModule(MODULES.CEN))
							timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","INV_TIM"), (int)SCItems.CreateInvoiceTime, (int)ShortcutGroup.TimeBilling));
						if(User.Instance.IncludeModule(MODULES.MEN))
							timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_TIM"), (int)SCItems.CreatePayrollTime, (int)ShortcutGroup.TimeBilling));
                        timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "CRT_TIM"), (int)SCItems.CreateTime, (int)ShortcutGroup.TimeBilling));
					}
					if (User.Instance.CanViewTimeBillingJournal())
                        timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "FND_TIM"), (int)SCItems.FindTime, (int)ShortcutGroup.TimeBilling));
					// Adjust needs edit rights, so it lands after find in the tree order.
					if (User.Instance.CanEditTimeBillingJournal())
                        timebilling.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "ADJ_TIM"), (int)SCItems.AdjustTime, (int)ShortcutGroup.TimeBilling));
					
					// Appended without a child count test, unlike the banking group.
					m_items.AddOneItem(timebilling);
				}
			}
		}

		#endregion

		/// <summary>
		/// Builds the user's saved custom reports under a node and attaches it to m_reportNode.
		/// Every leaf uses the tRptOpts row ID (lId) as its item ID and MyReports as its group,
		/// which lets fillShortcutOptions find its name later through getShortCutFromDB. Reports
		/// outside any folder go under an ungrouped node and each folder from tRptGrp becomes a
		/// sub-node; both kinds are added only when they hold at least one report passing the
		/// checks.
		/// </summary>
		private void AddMyReportLinks(ListItemNodes m_reportNode)
		{
			string mySelectCommand;
            // Group nodes and folder nodes carry ID 0, so OnAddClicked will not save them; only
            // report leaves can be added.
            ListItemNodes myReports = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_MYREPORTS"), 0, (int)ShortcutGroup.MyReports);
			string folderName;
			string reportName;
			int reportID;
			int reportType;
			// Counts qualifying reports rather than holding a report type; it is reset and reused
			// for each folder below.
			int tempRptType = 0;
			// Limits both the unfiled reports and the folder list to the current user.
			int userID = User.Instance.ID;

			// lRptGrpId = 0 picks reports not filed in a folder, rows with bLastUsed set are left
			// out, and ORDER BY szName gives the alphabetical order the leaves keep.
			mySelectCommand = "SELECT szName, lId, lRptType FROM tRptOpts where lRptGrpId = 0 and bLastUsed = false and lUserId = " + userID + " ORDER BY szName";
			DataSet ds = GenericDLO.Instance.RunSelectQuery(mySelectCommand, ConnectionManager.Instance.GlobalOperation);
			// The first pass only counts, so the ungrouped node is created only when something
			// will go into it.
			foreach (DataTable dt in ds.Tables)
			{
				foreach (DataRow dr in dt.Rows)
				{
					reportType = (int)dr["lRptType"];
					// A row qualifies only when the legacy home window reports its type visible
					// and enabled and its name is not blank; the same three tests repeat in the
					// second pass and for folder contents, and must stay identical or the count
					// and the added leaves disagree.
					if (Sage.Simply.InteropToLegacy.SAHomeWindow.ReportVisible(reportType) && Sage.Simply.InteropToLegacy.SAHomeWindow.ReportEnabled(reportType) && (string)dr["szName"] != "")
					{
						tempRptType++;
					}
				}
			}
			//if the reports are in the root folder.
			//    'Add this only if we have reports.
			if (tempRptType > 0)
			{
                // Unfiled reports sit under this node, which comes before every named folder
                // because it is added first.
                ListItemNodes myReportsRoot = new ListItemNodes(SimplyLanguage.Instance.GetString("NET_Shortcuts", "REPORT_UNGRP"), 0, (int)ShortcutGroup.MyReports);
				foreach (DataTable dt in ds.Tables)
				{
					foreach (DataRow dr in dt.Rows)
					{
						// Each row is read again in the second pass; the counting pass kept
						// nothing but the total.
						reportName = (string)dr["szName"];
						reportID = (int)dr["lId"];
						reportType = (int)dr["lRptType"];
						if (Sage.Simply.InteropToLegacy.SAHomeWindow.ReportVisible(reportType) && Sage.Simply.InteropToLegacy.SAHomeWindow.ReportEnabled(reportType) && (string)dr["szName"] != "")
						{
							// The item ID is the tRptOpts row ID, not the report type;
							// getShortCutFromDB later looks the name up by this ID.
							myReportsRoot.ChildItems.AddOneItem(new ListItemNodes(reportName, reportID, (int)ShortcutGroup.MyReports));
						}
					}
				}
				myReports.ChildItems.AddOneItem(myReportsRoot);
			}

			// Folders come from tRptGrp for the current user, sorted by name, and become sub-nodes
			// in that order.
			mySelectCommand = "SELECT sName, lId FROM tRptGrp where lUserId = " + userID + " ORDER BY sName";//To get the report groups
			DataSet ds1 = GenericDLO.Instance.RunSelectQuery(mySelectCommand, ConnectionManager.Instance.GlobalOperation);

			foreach (DataTable dt in ds1.Tables)
			{
				foreach (DataRow dr in dt.Rows)
				{
					// The folder name becomes the caption of its node; the node carries ID 0 like
					// the other folder nodes.
					folderName = (string)dr["sName"];
					//'Create a new Node for this group.
                    ListItemNodes myReportGroup = new ListItemNodes(folderName, 0, (int)ShortcutGroup.MyReports);
					// Reset for each folder so the test below counts only this folder's reports.
					tempRptType = 0;

					// Now get the reports in this folder
					reportID = (int)dr["lId"]; //To get the id
					// reportID holds the folder's lId at this point and is reused for each report
					// row below. This query has no user filter; the folder was already limited to
					// the current user.
					mySelectCommand = "SELECT szName, lId, lRptType FROM tRptOpts where " + reportID + " = tRptOpts.lRptGrpId and bLastUsed = false ORDER BY szName";
					DataSet ds2 = GenericDLO.Instance.RunSelectQuery(mySelectCommand, ConnectionManager.Instance.GlobalOperation);
					foreach (DataTable dt1 in ds2.Tables)
					{
						foreach (DataRow dr1 in dt1.Rows)
						{
							// The name, row ID and type are read before the checks, and only the
							// name and ID go into the leaf.
							reportName = (string)dr1["szName"];
							reportID = (int)dr1["lId"];
							reportType = (int)dr1["lRptType"];
							// Same three tests as the unfiled pass; leaves are added and counted
							// together here, so no separate counting pass is needed.
							if (Sage.Simply.InteropToLegacy.SAHomeWindow.ReportVisible(reportType) && Sage.Simply.InteropToLegacy.SAHomeWindow.ReportEnabled(reportType) && (string)dr1["szName"] != "")
							{
								myReportGroup.ChildItems.AddOneItem(new ListItemNodes(reportName, reportID, (int)ShortcutGroup.MyReports));
								tempRptType++;
							}
						}
					}
					//'Add this only if we have reports.
					if (tempRptType > 0)
					{
						// Folders with no qualifying report are dropped; for example a folder
						// whose only report has a hidden type leaves no node.
						myReports.ChildItems.AddOneItem(myReportGroup);
					}
				}
			}

			// Added without a test, so m_reportNode always has at least this child before
			// AddReportLinks appends it to the tree.
			m_reportNode.ChildItems.AddOneItem(myReports);
		}

		/// <summary>
		/// Appends the built-in report sections to m_reportNode and then adds m_reportNode to
		/// m_items, so it must run after AddMyReportLinks. Each leaf's ID is a fixed literal that
		/// OnAddClicked saves as the shortcut ID, and its group is ShortcutGroup.Reports.
		/// GetStringOption maps these literals back to labels when FillShortcuts reloads them, so a
		/// new leaf here needs a matching case there.
		/// </summary>
		private void AddReportLinks(ListItemNodes m_reportNode)
		{
            // Sub-nodes such as this one are filled first and attached to the financials node only
            // if they end up with children.
            ListItemNodes balanceSheets = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_BS"), 0, (int)ShortcutGroup.Reports);

			// One flag brings in both the plain and the comparative balance sheet.
			if (ReportSecurityUtil.BalanceSheetMenuItemEnabled)
			{
				balanceSheets.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BS"), 240, (int)ShortcutGroup.Reports));
				balanceSheets.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BS_COMP"), 416, (int)ShortcutGroup.Reports));
			}
			// Multi-period and departmental balance sheets have their own flags and can appear
			// without the first pair.
			if (ReportSecurityUtil.MPBSEnabled)
                balanceSheets.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_MPBS"), 297, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.DeptBSEnabled)
                balanceSheets.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DEPTBS"), 391, (int)ShortcutGroup.Reports));


            ListItemNodes incomeStatements = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_IS"), 0, (int)ShortcutGroup.Reports);
			// The plain and two-period statements share one flag; the four-period statement needs
			// that flag and ISFourPeriodEnabled.
			if ( ReportSecurityUtil.IncomeStatementMenuItemEnabled )
			{                
				incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_IS"), 241, (int)ShortcutGroup.Reports));
				incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_IS_COMP2"), 417, (int)ShortcutGroup.Reports));
				if (ReportSecurityUtil.ISFourPeriodEnabled)
                	incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_IS_COMP4"), 439, (int)ShortcutGroup.Reports));
			}
			// Multi-period, departmental and grouping statements are tested apart from the menu
			// flag above.
			if (ReportSecurityUtil.MPISEnabled)
                incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_MPIS"), 298, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.DeptISEnabled)
                incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DEPTIS"), 392, (int)ShortcutGroup.Reports));
			// One flag brings in both grouping-listing statements.
			if (ReportSecurityUtil.GMISEnabled)
			{
                incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GMIS"), 319, (int)ShortcutGroup.Reports));
                incomeStatements.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GMIS_COMP"), 418, (int)ShortcutGroup.Reports));
			}


			ListItemNodes trialBalances = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_TB"), 0, (int)ShortcutGroup.Reports);
			// One flag brings in the plain and comparative trial balance; the multi-period,
			// historical and departmental ones each have their own.
			if (ReportSecurityUtil.TrialBalanceMenuItemEnabled)
			{
				trialBalances.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TB"), 242, (int)ShortcutGroup.Reports));
				trialBalances.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TB_COMP"), 420, (int)ShortcutGroup.Reports));
			}
			if (ReportSecurityUtil.MPTBEnabled)
				trialBalances.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_MPTB"), 299, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.HistBalTBVisible)
                trialBalances.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TB_HIST"), 421, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.DeptTBEnabled)
                trialBalances.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DEPTTB"), 393, (int)ShortcutGroup.Reports));


            // Financials can hold both sub-nodes and direct leaves at the same level; the three
            // sub-nodes always come first.
            ListItemNodes financials = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_FINANCIALS"), 0, (int)ShortcutGroup.Reports);
			// Empty sub-nodes are skipped, so a user with only multi-period access sees a one-leaf
			// balance sheet folder.
			if (balanceSheets.ChildItems.Count > 0)
				financials.ChildItems.AddOneItem(balanceSheets);
			if (incomeStatements.ChildItems.Count > 0)
				financials.ChildItems.AddOneItem(incomeStatements);
			if (trialBalances.ChildItems.Count > 0)
				financials.ChildItems.AddOneItem(trialBalances);
			if (ReportSecurityUtil.StatCashFlowEnabled)
                financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_SCF"), 289, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.BudgetEnabled)
                financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BUDGET"), 383, (int)ShortcutGroup.Reports));
			// Several captions in this method come from TerminologyBridge rather than the language
			// table.
			if (ReportSecurityUtil.AllEntriesMenuItemEnabled)
				financials.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleALLText, 227, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.GeneralLedgerMenuItemEnabled)
                financials.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().SC_GeneralLedgerName, 244, (int)ShortcutGroup.Reports));
			// One flag brings in both cash flow projection leaves.
			if (ReportSecurityUtil.CashFlowProjectionMenuItemEnabled)
			{
				financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CF"), 243, (int)ShortcutGroup.Reports));
                financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CF_DET"), 415, (int)ShortcutGroup.Reports));
			}
			if (ReportSecurityUtil.REGLEnabled)
                financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_REGL"), 290, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.UREGLEnabled)
                financials.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UREGL"), 291, (int)ShortcutGroup.Reports));
			// Financials is attached only when something above was added, so a user with no
			// financial report access sees no such folder.
			if (financials.ChildItems.Count > 0)
				 m_reportNode.ChildItems.AddOneItem(financials);

            // Banking reports use their own node separate from the banking group of action links.
            ListItemNodes banking = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_BANKING"), 0, (int)ShortcutGroup.Reports);
			// One flag brings in three account reconciliation leaves.
			if (ReportSecurityUtil.BankRecEnabled)
			{
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ACCTREC"), 318, (int)ShortcutGroup.Reports));
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ACCTREC_DET"), 332, (int)ShortcutGroup.Reports));
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ACCTREC_SUMOUTSTAND"), 414, (int)ShortcutGroup.Reports));
			}
			if (ReportSecurityUtil.BankRecTransEnabled)
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BRD"), 245, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.BankRecEntriesEnabled)
				banking.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleBRJText, 229, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.BankTransEnabled)
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BANKTRANS"), 412, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.ImpOnlineTransEnabled)
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_BSTMT"), 246, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.ChqLogEnabled)
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CHQLOG"), 312, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.DDLogEnabled)
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ELEC_TRANSFER_LOG"), 346, (int)ShortcutGroup.Reports));
			// One flag brings in both deposit slip leaves; the deposit slip entries leaf has its
			// own flag.
			if (ReportSecurityUtil.DSEnabled)
			{
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DS"), 381, (int)ShortcutGroup.Reports));
                banking.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DS_DET"), 382, (int)ShortcutGroup.Reports));
			}
			if (ReportSecurityUtil.DSEntriesEnabled)
				banking.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleDSLIPText, 407, (int)ShortcutGroup.Reports));
			// Attached only when non-empty, like financials.
			if (banking.ChildItems.Count > 0)
				 m_reportNode.ChildItems.AddOneItem(banking);


            // Account reports node, also attached only when non-empty.
            ListItemNodes accounts = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_ACCOUNTS"), 0, (int)ShortcutGroup.Reports);
			if (ReportSecurityUtil.CAListEnabled)
                accounts.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_GEN"), 221, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.AccountListEnabled)
                accounts.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_GEN_FLDS"), 300, (int)ShortcutGroup.Reports));
			if (ReportSecurityUtil.GeneralEntriesEnabled)
				accounts.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleGNJText, 228, (int)ShortcutGroup.Reports));
			if (accounts.ChildItems.Count > 0)
				 m_reportNode.ChildItems.AddOneItem(accounts);


            // Customer reports need the customer module and at least one of three flags. Each flag
            // adds at least one leaf, so the node is never empty and no count test follows.
            if (User.Instance.IncludeModule(MODULES.CEN))
			{
				if (	ReportSecurityUtil.ReportCenterCustomerListVisible 
						|| ReportSecurityUtil.ReportCenterReceivablesVisible 
						|| ReportSecurityUtil.ReceiptsTransactionSCVisible)
				{
                    // The caption is the same TerminologyBridge text used for the receivables
                    // action group.
                    ListItemNodes customers = new ListItemNodes(TerminologyBridge.Create().Shortcuts_AREntryText, 0, (int)ShortcutGroup.Reports);
					if (ReportSecurityUtil.ReportCenterCustomerListVisible)
					{
						customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_CEN"), 223, (int)ShortcutGroup.Reports));
						// The group list appears only alongside the customer list.
						if (ReportSecurityUtil.GroupListVisible)
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GROUP_CEN"), 356, (int)ShortcutGroup.Reports));
					}
					if (ReportSecurityUtil.ReportCenterReceivablesVisible)
					{
						// Receivables visibility alone brings in four aging leaves and the sales
						// journal leaf.
						customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUST"), 252, (int)ShortcutGroup.Reports));
						customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTDET"), 323, (int)ShortcutGroup.Reports));
						customers.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_CustomerAOverSumText, 253, (int)ShortcutGroup.Reports));
						customers.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_CustomerAOverDetText, 325, (int)ShortcutGroup.Reports));
						// Customer sales leaves need a further flag inside the receivables block.
						if (ReportSecurityUtil.CustSalesEnabled)
						{
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTSALESUM"), 326, (int)ShortcutGroup.Reports));
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTSALE"), 254, (int)ShortcutGroup.Reports));
						}
						customers.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleSLJText, 232, (int)ShortcutGroup.Reports));
					}
					// Placed between the two receivables blocks so the receipts leaf shows after
					// the sales journal and before the job and pending order leaves.
					if (ReportSecurityUtil.ReceiptsTransactionSCVisible)
						customers.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitleRCJText, 233, (int)ShortcutGroup.Reports));
					// A second receivables block keeps the sales-by-job and pending order leaves
					// after the receipts leaf.
					if (ReportSecurityUtil.ReportCenterReceivablesVisible)
					{
						if (ReportSecurityUtil.SalesByJobEnabled)
						{
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_SALJOBCATSUM"), 402, (int)ShortcutGroup.Reports));
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_SALJOBCATDET"), 403, (int)ShortcutGroup.Reports));
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_SALESPERSONSUM_SALITM"), 398, (int)ShortcutGroup.Reports));
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_SALESPERSONDET_SALITM"), 399, (int)ShortcutGroup.Reports));
						}
						if (ReportSecurityUtil.PendingSOVisible)
						{
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTOE"), 255, (int)ShortcutGroup.Reports));
							customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTOE_DET"), 343, (int)ShortcutGroup.Reports));
							// The inventory breakdown of pending orders sits inside the
							// PendingSOVisible block, so it needs both flags.
							if (ReportSecurityUtil.PendingSOByInventVisible)
							{
								customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENTSAL"), 368, (int)ShortcutGroup.Reports));
								customers.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENTSAL_DET"), 369, (int)ShortcutGroup.Reports));
							}
						}
					}
					
					m_reportNode.ChildItems.AddOneItem(customers);
				}
			}

			// Vendor reports follow the customer layout, gated by the vendor module and any of
			// three flags, each of which adds at least one leaf.
			if (User.Instance.IncludeModule(MODULES.VEN))
			{
				if (	ReportSecurityUtil.ReportCenterVendorListVisible 
						|| ReportSecurityUtil.ReportCenterPayablesVisible 
						|| ReportSecurityUtil.PaymentsTransactionSCVisible)
				{
                    // The caption matches the payables action group.
                    ListItemNodes vendors = new ListItemNodes(TerminologyBridge.Create().Shortcuts_APEntryText, 0, (int)ShortcutGroup.Reports);
					if (ReportSecurityUtil.ReportCenterVendorListVisible)
					{
						vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_VEN"), 222, (int)ShortcutGroup.Reports));
						// The vendor group list appears only alongside the vendor list.
						if (ReportSecurityUtil.GroupListVisible)
							vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GROUP_VEN"), 355, (int)ShortcutGroup.Reports));
					}
					if (ReportSecurityUtil.ReportCenterPayablesVisible)
					{
						// Payables visibility alone brings in four aging leaves and the purchase
						// journal leaf.
						vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VEND"), 248, (int)ShortcutGroup.Reports));
						vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDDET"), 322, (int)ShortcutGroup.Reports));
						vendors.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_VendorAOverSumText, 249, (int)ShortcutGroup.Reports));
						vendors.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().Shortcuts_VendorAOverDetText, 324, (int)ShortcutGroup.Reports));
						// Vendor purchase leaves need a further flag inside the payables block.
						if (ReportSecurityUtil.VendorPurchaseEnabled)
						{
							vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDPURCHSUM"), 327, (int)ShortcutGroup.Reports));
							vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDPURCH"), 250, (int)ShortcutGroup.Reports));
						}
						vendors.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitlePUJText, 230, (int)ShortcutGroup.Reports));
					}
					// The payment journal leaf depends only on its own flag.
					if (ReportSecurityUtil.PaymentsTransactionSCVisible)
						vendors.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitlePYJText, 231, (int)ShortcutGroup.Reports));
					// Pending purchase orders need payables visibility and PendingPOVisible in one
					// test, the counterpart of the nested test on the customer side.
					if (ReportSecurityUtil.ReportCenterPayablesVisible && ReportSecurityUtil.PendingPOVisible)
					{
						vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDPO"), 251, (int)ShortcutGroup.Reports));
						vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDPO_DET"), 342, (int)ShortcutGroup.Reports));
						// The inventory breakdown of pending purchase orders also needs
						// PendingPOByInventVisible.
						if (ReportSecurityUtil.PendingPOByInventVisible)
						{
							vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENTPUR"), 366, (int)ShortcutGroup.Reports));
							vendors.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENTPUR_DET"), 367, (int)ShortcutGroup.Reports));
						}
					}
					m_reportNode.ChildItems.AddOneItem(vendors);
				}
			}
			// Inventory reports need the inventory module and either the report or the list flag,
			// each of which adds at least one leaf.
			if (User.Instance.IncludeModule(MODULES.INVENT))
			{
				if (ReportSecurityUtil.ReportCenterInventoryReportVisible || ReportSecurityUtil.ReportCenterInventoryListVisible)
				{
                    ListItemNodes inventory = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_INVENTORY"), 0, (int)ShortcutGroup.Reports);
					// The list and its group list come before the inventory reports.
					if (ReportSecurityUtil.ReportCenterInventoryListVisible)
					{
						inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_INV"), 225, (int)ShortcutGroup.Reports));
						if (ReportSecurityUtil.GroupListVisible)
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GROUP_INV"), 358, (int)ShortcutGroup.Reports));
					}
					if (ReportSecurityUtil.ReportCenterInventoryReportVisible)
					{
						inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENT"), 267, (int)ShortcutGroup.Reports));
						// The FIFO cost leaf needs its own flag within the report block.
						if (ReportSecurityUtil.ReportCenterFIFOVisible)
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVFIFOCOST"), 440, (int)ShortcutGroup.Reports));
                        inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVENTQTY"), 354, (int)ShortcutGroup.Reports));
						inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVSTAT"), 268, (int)ShortcutGroup.Reports));
						// Sales and transaction leaves come in summary-then-detail pairs, each
						// pair under its own flag.
						if (ReportSecurityUtil.ReportCenterInventorySalesVisible)
						{
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVSALESUM"), 329, (int)ShortcutGroup.Reports));
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVSALE"), 269, (int)ShortcutGroup.Reports));
						}
						if (ReportSecurityUtil.ReportCenterInventoryTransactionVisible)
						{
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVACTSUM"), 328, (int)ShortcutGroup.Reports));
							inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVACT"), 270, (int)ShortcutGroup.Reports));
						}
                        // Price lists are offered to anyone who passes the report block test.
                        inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PRICELISTS"), 348, (int)ShortcutGroup.Reports));
						if (ReportSecurityUtil.ReportCenterSerialNumbersVisible)
                        	inventory.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVSNUM"), 441, (int)ShortcutGroup.Reports));
                        // The caption depends on BOMandItemAssemblyVisible; GetStringOption's case
                        // for the same ID makes the same test, so the tree and the reloaded list
                        // show the same text.
                        inventory.ChildItems.AddOneItem(new ListItemNodes(VersionFactoryDomain.Instance.BOMandItemAssemblyVisible ? TerminologyBridge.Create().ShortcutBOMText : TerminologyBridge.Create().ReportTitleITMASSEMText, 235, (int)ShortcutGroup.Reports));
                        inventory.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().SCInventAdjReport, 236, (int)ShortcutGroup.Reports));
					}
					// Appended without a count test, since the outer flags guarantee a child.
					m_reportNode.ChildItems.AddOneItem(inventory);
				}
			}
			// Employee reports need the employee module and either the payroll report or employee
			// list flag.
			if (User.Instance.IncludeModule(MODULES.MEN))
			{
				if (ReportSecurityUtil.ReportCenterPayrollReportVisible || ReportSecurityUtil.ReportCenterEmployeeListVisible)
				{
                    ListItemNodes payroll = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_EMPLOYEES"), 0, (int)ShortcutGroup.Reports);
					if (ReportSecurityUtil.ReportCenterEmployeeListVisible)
					{
						// The employee list and its group list come first; the group list needs
						// GroupListVisible as well.
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_MEN"), 224, (int)ShortcutGroup.Reports));
						if (ReportSecurityUtil.GroupListVisible)
							payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GROUP_MEN"), 357, (int)ShortcutGroup.Reports));
					}
					// Payroll report visibility brings in the full set of compensation, deduction,
					// job cost, remittance and payroll journal leaves together.
					if (ReportSecurityUtil.ReportCenterPayrollReportVisible)
					{
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDEMPSUMM"), 259, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDEMPDET"), 333, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDDEDEXPSUM"), 375, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDDEDEXPDET"), 376, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDJOBSUMM"), 394, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDJOBDET"), 395, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_REMITSUM"), 360, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_REMITDET"), 361, (int)ShortcutGroup.Reports));
                        payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PIER"), 446, (int)ShortcutGroup.Reports));
						payroll.ChildItems.AddOneItem(new ListItemNodes(TerminologyBridge.Create().ReportTitlePRJText, 234, (int)ShortcutGroup.Reports));
					}
					// Appended without a count test, since the outer flags guarantee a child.
					m_reportNode.ChildItems.AddOneItem(payroll);
				}
			}
			// The tax node needs the visibility flag, and its two leaves need TaxEnabled; the
			// count test drops the node when only the outer flag holds.
			if (ReportSecurityUtil.ReportCenterTaxReportVisible)
			{
                ListItemNodes tax = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_TAX"), 0, (int)ShortcutGroup.Reports);
				if (ReportSecurityUtil.TaxEnabled)
				{
					tax.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDTAX"), 257, (int)ShortcutGroup.Reports));
					tax.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CDTAX_DET"), 344, (int)ShortcutGroup.Reports));
				}
				if (tax.ChildItems.Count > 0)
					m_reportNode.ChildItems.AddOneItem(tax);
			}
			// Once the project report flag holds, most project leaves are added without further
			// checks, so this node is never empty.
			if (ReportSecurityUtil.ReportCenterProjectReportVisible)
			{
                ListItemNodes projects = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "SC_JEN"), 0, (int)ShortcutGroup.Reports);
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_DISP_JEN"), 226, (int)ShortcutGroup.Reports));
				// Group list needs its own flag, as in the other list sections.
				if (ReportSecurityUtil.GroupListVisible)
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_GROUP_JEN"), 359, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBS"), 271, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSDET"), 330, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSALLOCATION"), 272, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSALLOCATIONDET"), 331, (int)ShortcutGroup.Reports));
				// Hours-by-employee leaves take captions from net_Shortcuts, and GetStringOption
				// reads the same keys.
				if (ReportSecurityUtil.ProjectHrsByEmployeeVisible)
				{
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "PRJ_HRS_EMP_SUM"), 444, (int)ShortcutGroup.Reports));
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "PRJ_HRS_EMP_DET"), 445, (int)ShortcutGroup.Reports));
				}
				// Unallocated project costs need a separate visibility flag.
				if (ReportSecurityUtil.ReportCenterProjectUnallocationReportVisible)
					projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSUNALLOCATE"), 274, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSBGTCOMP"), 273, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSBGTCOMP_DET"), 422, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSBGTPRD"), 409, (int)ShortcutGroup.Reports));
				projects.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_JOBSBGTPRD_DET"), 423, (int)ShortcutGroup.Reports));
				m_reportNode.ChildItems.AddOneItem(projects);
			}
			// Time and billing reports need the visibility flag plus the customer or employee
			// module.
			if (ReportSecurityUtil.ReportCenterTimeAndBillingReportVisible)
			{
				if (User.Instance.IncludeModule(MODULES.CEN) || User.Instance.IncludeModule(MODULES.MEN))
				{
                    // Holds three sub-nodes, each filled with fixed leaves, so none of them is
                    // empty when attached.
                    ListItemNodes timeAndBilling = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_TIMEBILL"), 0, (int)ShortcutGroup.Reports);
					//'Billing
                    ListItemNodes billing = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_BILLING"), 0, (int)ShortcutGroup.Reports);
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMECUST"), 292, (int)ShortcutGroup.Reports));
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMECUST_DET"), 335, (int)ShortcutGroup.Reports));
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEEMP"), 293, (int)ShortcutGroup.Reports));
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEEMP_DET"), 336, (int)ShortcutGroup.Reports));
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEACT"), 294, (int)ShortcutGroup.Reports));
					billing.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEACT_DET"), 337, (int)ShortcutGroup.Reports));
					// Billing, payroll and job site sub-nodes are attached in that order.
					timeAndBilling.ChildItems.AddOneItem(billing);

					//'Payroll
                    ListItemNodes payroll = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_PAYROLL"), 0, (int)ShortcutGroup.Reports);
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMESHT"), 313, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMESHT_DET"), 341, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEEMP_PRL"), 314, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEEMP_PRL_DET"), 338, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEACT_PRL"), 315, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEACT_PRL_DET"), 339, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEINC_PRL"), 316, (int)ShortcutGroup.Reports));
					payroll.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TIMEINC_PRL_DET"), 340, (int)ShortcutGroup.Reports));
					timeAndBilling.ChildItems.AddOneItem(payroll);

					//'Job Site
                    ListItemNodes jobSite = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PARENT_JOBSITE"), 0, (int)ShortcutGroup.Reports);
					jobSite.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TSALLO_EMP_SUM"), 384, (int)ShortcutGroup.Reports));
					jobSite.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TSALLO_EMP_DET"), 385, (int)ShortcutGroup.Reports));
					jobSite.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TSALLO_PRJ_SUM"), 386, (int)ShortcutGroup.Reports));
					jobSite.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_TSALLO_PRJ_DET"), 387, (int)ShortcutGroup.Reports));
					timeAndBilling.ChildItems.AddOneItem(jobSite);
					// Appended once all three sub-nodes are in place.
					m_reportNode.ChildItems.AddOneItem(timeAndBilling);
				}
			}
			// Recurring transaction reports: each module's leaves depend on their own flag, and
			// the node is appended once the outer flag holds.
			if (ReportSecurityUtil.ReportCenterRecurringTransReportVisible)
			{
                ListItemNodes recurring = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_RECURR"), 0, (int)ShortcutGroup.Reports);
				if (ReportSecurityUtil.ReportCenterRTAllVisible)
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_ALL"), 424, (int)ShortcutGroup.Reports));
				// The caption for this leaf comes from the Lingo table, matching GetStringOption's
				// case.
				if (ReportSecurityUtil.ReportCenterRTGeneralReportVisible)
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("Lingo", "TERM_N_GNJ_SHORT"), 425, (int)ShortcutGroup.Reports));
				// The vendor flag brings in purchase invoice, order and quote leaves together.
				if (ReportSecurityUtil.ReportCenterRTVendorReportVisible)
				{
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_PURINV"), 426, (int)ShortcutGroup.Reports));
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "RECUR_PO_SING"), 427, (int)ShortcutGroup.Reports));
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "RECUR_PQ_SING"), 428, (int)ShortcutGroup.Reports));
				}
				if (ReportSecurityUtil.ReportCenterRTPaymentReportVisible)
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "RECUR_PAY_SING"), 429, (int)ShortcutGroup.Reports));
				// The customer flag brings in invoice, order and quote leaves together.
				if (ReportSecurityUtil.ReportCenterRTCustomerReportVisible)
				{
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_CUSINV"), 430, (int)ShortcutGroup.Reports));
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_CUSORD"), 431, (int)ShortcutGroup.Reports));
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_CUSQUO"), 432, (int)ShortcutGroup.Reports));
				}
				if (ReportSecurityUtil.ReportCenterRTPayrollReportVisible)
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_PCHK"), 433, (int)ShortcutGroup.Reports));
				if (ReportSecurityUtil.ReportCenterRTInventoryReportVisible)
				{
                    // The bill-of-materials leaf depends on the same version flag as in
                    // AddInventoryLinks.
                    if (VersionFactoryDomain.Instance.BOMandItemAssemblyVisible)
                    {
                        recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_BOM"), 434, (int)ShortcutGroup.Reports));
                    }
					recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_INVASSM"), 435, (int)ShortcutGroup.Reports));
                    // The caption for this ID depends on InventoryTransferVisible; GetStringOption
                    // makes the same test for the matching case.
                    recurring.ChildItems.AddOneItem(new ListItemNodes(VersionFactoryDomain.Instance.InventoryTransferVisible ? SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_INVADJ"): SimplyLanguage.Instance.GetString("Lingo", "TERM_N_ADJ"), 436, (int)ShortcutGroup.Reports));
				}
				// Also needs the customer or employee module, like the time and billing node.
				if (ReportSecurityUtil.ReportCenterRCTimeBillingeportVisible)
				{
					if (User.Instance.IncludeModule(MODULES.CEN) || User.Instance.IncludeModule(MODULES.MEN))
					{
						recurring.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_TIMESLIPS"), 437, (int)ShortcutGroup.Reports));
					}
				}
				m_reportNode.ChildItems.AddOneItem(recurring);
			}
			// The outer test accepts any of four flags, while the forecast pair itself needs
			// ForecastEnabled.
			if (ReportSecurityUtil.ForecastAnalVisible)
			{
				if (	ReportSecurityUtil.CanViewGeneralReport 
						|| ReportSecurityUtil.CustomerAnalysisEnabled 
						|| ReportSecurityUtil.ProductAnalysisEnabled 
						|| ReportSecurityUtil.SalesSynopsisEnabled)
				{
                    ListItemNodes forecast = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_FORECAST"), 0, (int)ShortcutGroup.Reports);
					if (ReportSecurityUtil.ForecastEnabled)
					{
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_FORECAST"), 379, (int)ShortcutGroup.Reports));
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_FORECAST_DET"), 438, (int)ShortcutGroup.Reports));
					}
					// Customer and product analysis pairs each depend on the flag that also admits
					// the node.
					if (ReportSecurityUtil.CustomerAnalysisEnabled)
					{
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ANALYSIS_CUSTOMER"), 364, (int)ShortcutGroup.Reports));
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ANALYSIS_CUSTOMER_DET"), 365, (int)ShortcutGroup.Reports));
					}
					if (ReportSecurityUtil.ProductAnalysisEnabled)
					{
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ANALYSIS_PRODUCT"), 362, (int)ShortcutGroup.Reports));
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_ANALYSIS_PRODUCT_DET"), 363, (int)ShortcutGroup.Reports));
					}
					// The sales synopsis flag brings in both the synopsis and the receipts leaf.
					if (ReportSecurityUtil.SalesSynopsisEnabled)
					{
						forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUST_SALESSYN"), 380, (int)ShortcutGroup.Reports));
                        forecast.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUST_SALESRCPT"), 447, (int)ShortcutGroup.Reports));
					}
					m_reportNode.ChildItems.AddOneItem(forecast);
				}
			}
			// The unpaid node is admitted by either flag and each flag adds its own leaf, so it is
			// never empty.
			if (ReportSecurityUtil.UnpaidPurchaseJournalVisible || ReportSecurityUtil.UnpaidSalesJournalVisible)
			{
                ListItemNodes unpaid = new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAMEGRP_UNPAID"), 0, (int)ShortcutGroup.Reports);
				if (ReportSecurityUtil.UnpaidPurchaseJournalVisible)
					unpaid.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UNPAID_PUJ"), 238, (int)ShortcutGroup.Reports));
				if (ReportSecurityUtil.UnpaidSalesJournalVisible)
					unpaid.ChildItems.AddOneItem(new ListItemNodes(SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UNPAID_SLJ"), 239, (int)ShortcutGroup.Reports));
				m_reportNode.ChildItems.AddOneItem(unpaid);
			}

			//'Need to do this here because you cannot add an empty node into a tree
			m_items.AddOneItem(m_reportNode);
		}

		private void CreateAvailLinksList()
		{
			// The reports node is created here and passed to both report builders; it reaches
			// m_items only at the end of AddReportLinks.
			ListItemNodes myReports = new ListItemNodes(SimplyLanguage.Instance.GetString("net_Shortcuts", "SC_REPORT"), 0, (int)ShortcutGroup.Reports);
			// Call order fixes the order of the top-level groups in the tree: payables,
			// receivables, inventory, employees, projects, banking, company, time billing, then
			// reports.
			AddPayableLinks();
			AddReceivableLinks();
			AddInventoryLinks();
			AddEmployeeLinks();
			AddProjectLinks();
			AddBankingLinks();
			AddCompanyLinks();
			AddTimeBillingLinks();
			// Must run before AddReportLinks, because that method appends the reports node to
			// m_items as its last step; custom reports therefore come first inside it.
			AddMyReportLinks(myReports);
			AddReportLinks(myReports);
		}

		/// <summary>
		/// Add a shortcut.
		/// </summary>
		public void OnAddClicked()
		{
			// Group and folder nodes have ID 0, so selecting one adds nothing, and nothing is
			// added once ten rows exist. The literal 10 equals MAXSHORTCUTS and keeps the array
			// index below within bounds.
			if(SelectToAdd != null && SelectToAdd.ID != 0 && m_shortCuts.Count < 10)
			{
                // A new node is built from the tree node's text, ID and group rather than
                // inserting the tree node itself. The cast to ListItemNodes yields a node here
                // because the SelectToAdd setter stores only ListItemNodes values.
                m_shortCuts.AddOneItem(new ListItemNodes(SelectToAdd.DisplayString, SelectToAdd.ID, (SelectToAdd as ListItemNodes).GroupID));
                // The new shortcut always goes at the end and becomes selected; with three
                // existing rows it lands at index 3 and both arrays are written at index 3.
                SelectedShortCut = m_shortCuts.Count - 1;
				// Narrowed to short because the preference fields are short; for a custom report
				// this is the tRptOpts row ID.
				m_saveShortcutID[SelectedShortCut] = (short)SelectToAdd.ID;
				m_saveGroupShortcutID[SelectedShortCut] = (short)(SelectToAdd as ListItemNodes).GroupID;
			}
		}
		/// <summary>
		/// Add separator. Need to change based on what is selected
		/// </summary>
		public void OnAddSeparatorClicked()
		{
			// Inserts a separator after the selected row and shifts both arrays to make room. With
			// three rows and row 1 selected, the separator goes to index 2, the loop copies slots
			// 8 to 9 down through 2 to 3, slot 2 becomes -1, and the selection moves to 2.
			if(m_shortCuts.Count < 10)
			{
				// With an empty list SelectedShortCut reads -1, so the separator goes to index 0
				// and the loop below shifts everything from index 1 up.
				m_shortCuts.ListCollection.Insert(SelectedShortCut+1, new ListItemNodes("...", -1, -1));

				// Runs from the top down so each value is copied before it is overwritten; the
				// value in slot 9 is dropped, and the count test above means that slot holds no
				// listed row.
				for(int i = MAXSHORTCUTS-1; i > SelectedShortCut+1; i--)
				{
					m_saveShortcutID[i] = m_saveShortcutID[i-1];
					m_saveGroupShortcutID[i] = m_saveGroupShortcutID[i-1];
				}
				
				//-1 for the sep. ID
				m_saveShortcutID[SelectedShortCut+1] = -1;
				// -1 in both arrays is what SaveOptions stores for this separator slot.
				m_saveGroupShortcutID[SelectedShortCut+1] = -1;
				
				// The selection moves onto the new separator, so a second click places another
				// separator directly below it.
				SelectedShortCut++;
			}
		}
		/// <summary>
		/// Transaction.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			// Hands SaveOptions to the transaction manager, then asks the legacy layer to reload
			// this user's preferences and notifies CompanySetupObserver; both run after
			// DoTransaction returns.
			TransactionManager tm = SimplySystem.Instance.TransactionManager;
			tm.DoTransaction(SaveOptions);
            Sage.Simply.InteropToLegacy.SADataSync.ReloadSNUserPref(Sage.Simply.Domain.Entities.User.Instance.ID, false);
            Setup.CompanySetupObserver.Instance.OnSCModulesChanged();
        }
        /// <summary>
        /// Copies the ten slots into the preference objects: IDs for slots 1 to 6 go to
        /// UserPreference and slots 7 to 10 to UserPreference2, while all ten group IDs go to
        /// UserPreference2. FillShortcuts reads the same fields, so the two must change together.
        /// Returns true in every case.
        /// </summary>
        private bool SaveOptions()
        {
            // Slot numbers are one-based in the field names and zero-based in the arrays, so slot
            // 1 is index 0.
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId1 = m_saveShortcutID[0];
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId2 = m_saveShortcutID[1];
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId3 = m_saveShortcutID[2];
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId4 = m_saveShortcutID[3];
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId5 = m_saveShortcutID[4];
            Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId6 = m_saveShortcutID[5];
            // From slot 7 on, IDs are stored on UserPreference2, the object that also holds every
            // group ID.
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId7 = m_saveShortcutID[6];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId8 = m_saveShortcutID[7];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId9 = m_saveShortcutID[8];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId10 = m_saveShortcutID[9];

            //Save the group codes to the UserPref2 object
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId1 = m_saveGroupShortcutID[0];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId2 = m_saveGroupShortcutID[1];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId3 = m_saveGroupShortcutID[2];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId4 = m_saveGroupShortcutID[3];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId5 = m_saveGroupShortcutID[4];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId6 = m_saveGroupShortcutID[5];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId7 = m_saveGroupShortcutID[6];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId8 = m_saveGroupShortcutID[7];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId9 = m_saveGroupShortcutID[8];
            Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId10 = m_saveGroupShortcutID[9];

            // Both objects are saved, since the ten slots are spread across them.
            Sage.Simply.Domain.Entities.UserPreference.Instance.Save();
            Sage.Simply.Domain.Entities.UserPreference2.Instance.Save();

            return true;
        }
		
		/// <summary>
		/// doing this only to set the shortcut ids to something
		/// </summary>
		public void FillShortcuts()
		{
			// save the Group ID and the Shortcut ID

			short toString; 
			// Reads slots 1 to 10 in order from the same fields SaveOptions writes and hands each
			// pair to fillShortcutOptions. The counter is passed by ref and advances only when a
			// slot is kept, so gaps close up: saved slots 1=A, 2 empty, 3=B load as rows 0=A and
			// 1=B.
			short groupID; 
			int count;
			count = 0; 
			// toString holds the shortcut ID for the slot, not text.
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId1;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId1;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId2;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId2;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId3;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId3;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId4;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId4;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId5;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId5;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference.Instance.ShortcutId6;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId6;
			fillShortcutOptions(ref count, toString, groupID);
			// IDs for slots 7 to 10 are read from UserPreference2, matching where SaveOptions
			// writes them.
			toString = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId7;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId7;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId8;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId8;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId9;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId9;
			fillShortcutOptions(ref count, toString, groupID);
			toString = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutId10;
			groupID = Sage.Simply.Domain.Entities.UserPreference2.Instance.ShortcutGroupId10;
			fillShortcutOptions(ref count, toString, groupID);
			
		}
		
		/// <summary>
		/// Filling shortcut options
		/// </summary>
		/// <param name="counter">Counter</param>
		/// <param name="id">Shortcut ID</param>
		/// <param name="groupId">Group value</param>
		private void fillShortcutOptions(ref int counter, short id, short groupId)
		{
			// Appends one saved slot to the list and to both arrays at index counter, then
			// advances counter; a skipped slot leaves counter unchanged so the next kept slot
			// fills the same index.
			short groupId2, id2;
			string shortcutText;
			id2 = id;
			groupId2 = groupId;
			//store these values in arrays
			if(groupId == (int)ShortcutGroup.MyReports)
			{
				// A custom report slot is kept whatever its ID, and its label comes from tRptOpts
				// by row ID rather than from GetStringOption. When no row has that ID,
				// getShortCutFromDB returns null and the row is added with null text.
				m_saveShortcutID[counter] = id2;
				m_saveGroupShortcutID[counter] = groupId2;
				// tempGroupId is set to the MyReports value, which equals groupId in this branch,
				// so the node's group matches the saved one.
				short tempId;
				int tempGroupId;
                tempGroupId = (int)ShortcutGroup.MyReports;
				tempId = id2;
				shortcutText = getShortCutFromDB(tempId);
				m_shortCuts.AddOneItem(new ListItemNodes(shortcutText, tempId, tempGroupId));
				counter++;
			}
			else if(id2 != 0 && groupId2 !=0 )//The group ID was blank also and cause an Out of memeory bug
			{
				// Other slots need a non-zero ID and group, zero being what RemoveSelectedShortCut
				// writes for a freed slot. The label comes from GetStringOption, and the slot is
				// kept unless that label is an empty string.
				shortcutText = GetStringOption(id2);
				if(shortcutText != "")
				{
					m_saveShortcutID[counter] = id2;
					m_saveGroupShortcutID[counter] = groupId2;
					// The arrays and the list are written at the same counter value, which keeps
					// row i and slot i aligned from the start.
					m_shortCuts.AddOneItem(new ListItemNodes(shortcutText, id2, groupId2));
					counter++;
				}
			}
		}

		/// <summary>
		/// Returns szName of the first tRptOpts row whose lId equals the given ID, or null when the
		/// query returns no rows; the loops return as soon as they reach one row.
		/// </summary>
		public string getShortCutFromDB(short id)
		{
			string mySelectCommand = "SELECT szName FROM tRptOpts where lId = " + id;
			DataSet ds = GenericDLO.Instance.RunSelectQuery(mySelectCommand, ConnectionManager.Instance.GlobalOperation);
			foreach (DataTable dt in ds.Tables)
			{
				foreach (DataRow dr in dt.Rows)
				{
					return (string)dr["szName"];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Same lookup shape as getShortCutFromDB, returning lRptType of the first matching row, or
		/// 0 when none is found.
		/// </summary>
		public int getReportIDFromDB(short id)
		{
			string mySelectCommand = "SELECT lRptType FROM tRptOpts where lId = " + id;
			DataSet ds = GenericDLO.Instance.RunSelectQuery(mySelectCommand, ConnectionManager.Instance.GlobalOperation);
			foreach (DataTable dt in ds.Tables)
			{
				foreach (DataRow dr in dt.Rows)
				{
					return (int)dr["lRptType"];
				}
			}
			return 0;
		}

		/// <summary>
		/// GetStringOption.
		/// </summary>
		public string GetStringOption(short opt)
		{
			// Maps a saved shortcut ID to its display label: SCItems cases give action links and
			// RPTCenterReports cases give built-in reports, using the same language keys or
			// TerminologyBridge texts the tree uses. The short argument is compared against int
			// constants, and any other ID gives null. Because both enums share one switch, no two
			// case values may be equal, or the code will not compile.
			switch (opt)
			{
				case (int)SCItems.NULL: 
					// The same text OnAddSeparatorClicked gives its separator rows.
					return "...";
				case (int)SCItems.ViewVendor: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_VIEW");
				case (int)SCItems.CreateVendor: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_ADD");
				case (int)SCItems.ModifyVendor: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_MOD");
				case (int)SCItems.RemoveVendor: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","VEN_REM");
				case (int)SCItems.CreatePQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_CRT");
				case (int)SCItems.FindPQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_FND");
				case (int)SCItems.AdjustPQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PQ_ADJ");
				case (int)SCItems.CreatePO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PO_CRT");
				case (int)SCItems.AdjustPO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PO_ADJ");
				case (int)SCItems.FindPO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PO_FND");
				case (int)SCItems.CreatePI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PI_CRT");
				case (int)SCItems.FindPI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PI_FND");
				case (int)SCItems.AdjustPI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PI_ADJ");
				case (int)SCItems.CreateManualChk: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PI_PAY");
				case (int)SCItems.CreatePCC: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PCC_BILL");
				case (int)SCItems.CreatePCE:
                    return SimplyLanguage.Instance.GetString("net_Shortcuts", "PC_EXP");
                case (int)SCItems.RemovePayment:
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PAY_REM");
                case (int)SCItems.FindPayment: 
					return  SimplyLanguage.Instance.GetString("net_Shortcuts","FND_PAY");
                case (int)SCItems.AdjustPAY:
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_PAY");
				case (int)SCItems.VENSETTINGS: 
					// Settings captions come from TerminologyBridge, matching AddPayableLinks and
					// AddReceivableLinks.
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_VendorSettingsText;
				case (int)SCItems.ViewCustomer: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_VIEW");
				case (int)SCItems.CreateCustomer: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_ADD");
				case (int)SCItems.ModifyCustomer: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_MOD");
				case (int)SCItems.RemoveCustomer: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CEN_REM");
				case (int)SCItems.CreateSQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_CRT");
				case (int)SCItems.FindSQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_FND");
				case (int)SCItems.AdjustSQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SQ_ADJ");
				case (int)SCItems.CreateSO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SO_CRT");
				case (int)SCItems.AdjustSO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SO_ADJ");
				case (int)SCItems.FindSO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SO_FND");
				case (int)SCItems.CreateSI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SI_CRT");
				case (int)SCItems.FindSI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SI_FND");
				case (int)SCItems.AdjustSI: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SI_ADJ");
				case (int)SCItems.CreateRCPT: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_RCPT");
				case (int)SCItems.FindRCPT: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","FND_RCPT");
				case (int)SCItems.AdjustRCPT: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_RCPT");
				case (int)SCItems.CUSTOMERSETTINGS: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_CustomerSettingsText;
				case (int)SCItems.ViewInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_VIEW");
				case (int)SCItems.CreateInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_ADD");
				case (int)SCItems.ModifyInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_MOD");
				case (int)SCItems.RemoveInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_REM");
				case (int)SCItems.BillOfMaterialBtn: 
					// Returned whatever the version flag, even though AddInventoryLinks offers
					// this leaf only when BOMandItemAssemblyVisible holds.
					return SimplyLanguage.Instance.GetString("net_Shortcuts","BILL_MAT");
				case (int)SCItems.ItemAssemblyBtn: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ITM_ASMBLY");
				case (int)SCItems.AdjInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_ADJ");
				case (int)SCItems.TransferInventory: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_TRSF");
				case (int)SCItems.INVSETTINGS: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_SET");
				case (int)SCItems.ViewEmployee: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_VIEW");
				case (int)SCItems.CreateEmployee: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_ADD");
				case (int)SCItems.ModifyEmployee: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_MOD");
				case (int)SCItems.RemoveEmployee: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_REM");
				case (int)SCItems.CreatePCHQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_PCHQ");
				case (int)SCItems.AdjustPCHQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_PCHQ");
				case (int)SCItems.ChequeRun: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","PAY_CHQRUN");
				case (int)SCItems.EMPSETTINGS: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_SET");
				case (int)SCItems.ViewJob: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_VIEW");
				case (int)SCItems.CreateJob: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_ADD");
				case (int)SCItems.ModifyJob: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_MOD");
				case (int)SCItems.RemoveJob: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_REM");
				case (int)SCItems.JOBSETTINGS: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","JEN_SET");
				case (int)SCItems.ViewAccount: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_VIEW");
				case (int)SCItems.CreateAccount: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_ADD");
				case (int)SCItems.ModifyAccount: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_MOD");
				case (int)SCItems.RemoveAccount: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_REM");
				case (int)SCItems.TransferMoney: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","TRS_MON");
				case (int)SCItems.CreateDS: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_DS");
				case (int)SCItems.FindDS: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","FND_DS");
				case (int)SCItems.BankRecon: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ACC_REC");
				case (int)SCItems.ImportDirectDeposit: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","UP_DD");
				case (int)SCItems.DBMaint: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SC_DBM");
				case (int)SCItems.Backup: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SC_BACKUP");
				case (int)SCItems.Restore: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","SC_RESTORE");
				case (int)SCItems.VerifyCompData: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","VRFY_COMPDATA");
				case (int)SCItems.ClearData: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CLR_DATA");
				case (int)SCItems.ImportRecords: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","IMP_REC");
				case (int)SCItems.ExportRecords: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EXP_REC");
				case (int)SCItems.CreateGJ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_GJ");
				case (int)SCItems.FindGJ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","FIND_GJ");
				case (int)SCItems.CreateAC: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_AC");
				case (int)SCItems.ImportAC: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","IMP_ACCT");
				case (int)SCItems.CancelAC: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CAN_ACCT");
				case (int)SCItems.CompanySettings: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CMP_SET");
				case (int)SCItems.GetStarted: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CMP_GETTINGSTARTED");
				case (int)SCItems.TimeSlips: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","TIMESLP");
				case (int)SCItems.CreateInvoiceTime: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","INV_TIM");
				case (int)SCItems.CreatePayrollTime: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","EMP_TIM");
				case (int)SCItems.CreateTime: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","CRT_TIM");
				case (int)SCItems.FindTime: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","FND_TIM");
				case (int)SCItems.AdjustTime: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","ADJ_TIM");
				case (int)RPTCenterReports.BalanceSheet: 
					// The report cases cover the built-in leaves AddReportLinks creates with
					// literal IDs; each trailing number is the literal that leaf uses.
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BS"); //240
				case (int)RPTCenterReports.BalanceSheetComparative: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BS_COMP"); //416
				case (int)RPTCenterReports.MultiPeriodBalanceSheet: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_MPBS"); //297
				case (int)RPTCenterReports.DepartmentalBalanceSheet: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DEPTBS"); //391
				case (int)RPTCenterReports.IncomeStatementNormal: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_IS"); //241
				case (int)RPTCenterReports.IncomeStatementComparative2Period: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_IS_COMP2"); //417
				case (int)RPTCenterReports.IncomeStatementComparative4Period: 
                    return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_IS_COMP4"); //439
				case (int)RPTCenterReports.MultiPeriodIncomeStatement: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_MPIS"); //298
				case (int)RPTCenterReports.DepartmentalIncomeStatement: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DEPTIS"); //392
				case (int)RPTCenterReports.GroupingListingIncomeStatement: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GMIS"); //319
				case (int)RPTCenterReports.GroupingListingIncomeStatementComparative: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GMIS_COMP"); //418
				case (int)RPTCenterReports.TrialBalanceNormal: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TB"); //242
				case (int)RPTCenterReports.TrialBalanceComparative: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TB_COMP"); //420
				case (int)RPTCenterReports.MultiPeriodTrialBalance: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_MPTB"); //299
				case (int)RPTCenterReports.HistoricalBalanceTrialBalance: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TB_HIST"); //421
				case (int)RPTCenterReports.DepartmentalTrialBalance: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DEPTTB"); //393
				case (int)RPTCenterReports.StatementOfCashFlow: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_SCF"); //289
				case (int)RPTCenterReports.Budget: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BUDGET"); //383
				case (int)RPTCenterReports.ReportTitleALL: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_ALL"); //227
				case (int)RPTCenterReports.GeneralLedger: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GL"); //244
				case (int)RPTCenterReports.CashFlowProjection: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CF"); //243
				case (int)RPTCenterReports.CashFlowDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CF_DET"); //415
				case (int)RPTCenterReports.ReportTitleREGL: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_REGL"); //290
				case (int)RPTCenterReports.ReportTitleUREGL: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_UREGL"); //291
				case (int)RPTCenterReports.AccountsReceivableAgerRpt: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ACCTREC"); //318
				case (int)RPTCenterReports.AccountsReceivableAgerRptWDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ACCTREC_DET"); //332
				case (int)RPTCenterReports.AccountsReceivableAgerRptWInvoice: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ACCTREC_SUMOUTSTAND"); //414
				case (int)RPTCenterReports.BankRecDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BRD"); //245
				case (int)RPTCenterReports.ReportTitleBRJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitleBRJText; //229
				case (int)RPTCenterReports.TransactionsForBankReconciliation: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BANKTRANS"); //412
				case (int)RPTCenterReports.BankStatement: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_BSTMT"); //246
				case (int)RPTCenterReports.ChequeLog: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CHQLOG"); //312
				case (int)RPTCenterReports.ElectronicTransferLog: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ELEC_TRANSFER_LOG"); //346
				case (int)RPTCenterReports.DepositSlip: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DS"); //381
				case (int)RPTCenterReports.DepositSlipWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DS_DET"); //382
				case (int)RPTCenterReports.ReportTitleCustLetter: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitleDSLIPText; //407
				case (int)RPTCenterReports.ChartofAccounts: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_GEN"); //221
				case (int)RPTCenterReports.ListofAccounts: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_GEN_FLDS"); //300
				case (int)RPTCenterReports.ReportTitleGNJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitleGNJText; //228
				case (int)RPTCenterReports.CustomerList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_CEN"); //223
				case (int)RPTCenterReports.GroupList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GROUP_CEN"); //356
				case (int)RPTCenterReports.AccountsReceivable: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUST"); //252
				case (int)RPTCenterReports.AccountsReceivableWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUSTDET"); //323
				case (int)RPTCenterReports.AccountsReceivableSummary: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_CustomerAOverSumText; //253
				case (int)RPTCenterReports.AccountsReceivableSummaryWithDetails: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_CustomerAOverDetText; //325
				case (int)RPTCenterReports.CustomerSalesSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUSTSALESUM"); //326
				case (int)RPTCenterReports.CustomerSales: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUSTSALE"); //254
				case (int)RPTCenterReports.ReportTitleSLJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitleSLJText; //232
				case (int)RPTCenterReports.ReportTitleRCJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitleRCJText; //233
				case (int)RPTCenterReports.SalesByJobTypeSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_SALJOBCATSUM"); //402
				case (int)RPTCenterReports.SalesByJobTypeDetail: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_SALJOBCATDET"); //403
				case (int)RPTCenterReports.SalesBySalesPersonSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_SALESPERSONSUM_SALITM"); //398
				case (int)RPTCenterReports.SalesBySalesPersonDetail: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_SALESPERSONDET_SALITM"); //399
				case (int)RPTCenterReports.CustomerOpenOrders: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUSTOE"); //255
				case (int)RPTCenterReports.CustomerOpenOrdersDetail: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUSTOE_DET"); //343
				case (int)RPTCenterReports.SalesByInventory: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENTSAL"); //368
				case (int)RPTCenterReports.SalesByCategory: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENTSAL_DET"); //369
				case (int)RPTCenterReports.VendorList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_VEN"); //222
				case (int)RPTCenterReports.GroupList2: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GROUP_VEN"); //355
				case (int)RPTCenterReports.AccountsPayable: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VEND"); //248
				case (int)RPTCenterReports.AccountsPayableWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VENDDET"); //322
				case (int)RPTCenterReports.AccountsPayableSummary: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_VendorAOverSumText; //249
				case (int)RPTCenterReports.AccountsPayableSummaryWithDetails: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().Shortcuts_VendorAOverDetText; //324
				case (int)RPTCenterReports.VendorPurchasesSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VENDPURCHSUM"); //327
				case (int)RPTCenterReports.VendorPurchases: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VENDPURCH"); //250
				case (int)RPTCenterReports.ReportTitlePUJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitlePUJText; //230
				case (int)RPTCenterReports.ReportTitlePYJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitlePYJText; //231
				case (int)RPTCenterReports.VendorPurchaseOrders: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VENDPO"); //251
				case (int)RPTCenterReports.VendorsOpenPurchaseOrders: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_VENDPO_DET"); //342
				case (int)RPTCenterReports.PurchasesByInventory: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENTPUR"); //366
				case (int)RPTCenterReports.PurchasesByCategory: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENTPUR_DET"); //367
				case (int)RPTCenterReports.InventoryList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_INV"); //225
				case (int)RPTCenterReports.GroupList3: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GROUP_INV"); //358
				case (int)RPTCenterReports.InventoryReport: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENT"); //267
				case (int)RPTCenterReports.InventoryFIFOCost: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVFIFOCOST"); //440
				case (int)RPTCenterReports.InventoryQty: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVENTQTY"); //354
				case (int)RPTCenterReports.InventoryStatistics: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVSTAT"); //268
				case (int)RPTCenterReports.InventorySalesSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVSALESUM"); //329
				case (int)RPTCenterReports.InventorySales: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVSALE"); //269
				case (int)RPTCenterReports.InventoryTransactionSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVACTSUM"); //328
				case (int)RPTCenterReports.InventoryTransaction: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_INVACT"); //270
				case (int)RPTCenterReports.PriceLists: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_PRICELISTS"); //348
				case (int)RPTCenterReports.ReportTitleSNQ:
					return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_INVSNUM"); //441
				case (int)RPTCenterReports.ReportTitleITMASSEM: 
                    // Makes the same version-flag test as AddReportLinks, so a saved shortcut
                    // keeps the caption it had in the tree.
                    return VersionFactoryDomain.Instance.BOMandItemAssemblyVisible? TerminologyBridge.Create().ShortcutBOMText : TerminologyBridge.Create().ReportTitleITMASSEMText; //235
				case (int)RPTCenterReports.ReportTitleITMADJ: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().SCInventAdjReport; //236
				case (int)RPTCenterReports.EmployeeList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_MEN"); //224
				case (int)RPTCenterReports.GroupList4: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GROUP_MEN"); //357
				case (int)RPTCenterReports.CompensationsSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDEMPSUMM"); //259
				case (int)RPTCenterReports.CompensationsDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDEMPDET"); //333
				case (int)RPTCenterReports.DeductExpenseSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDDEDEXPSUM"); //375
				case (int)RPTCenterReports.DeductExpenseDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDDEDEXPDET"); //376
				case (int)RPTCenterReports.JobCostSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDJOBSUMM"); //394
				case (int)RPTCenterReports.JobCostDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDJOBDET"); //395
				case (int)RPTCenterReports.RemittableSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_REMITSUM"); //360
				case (int)RPTCenterReports.RemittableDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_REMITDET"); //361
                case (int)RPTCenterReports.PayrollInventoryExpense: 
                    return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_PIER"); //446
				case (int)RPTCenterReports.ReportTitlePRJText: 
					return Sage.Simply.Domain.Entities.TerminologyBridge.Create().ReportTitlePRJText; //234
				case (int)RPTCenterReports.TaxSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDTAX"); //257
				case (int)RPTCenterReports.TaxWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CDTAX_DET"); //344
				case (int)RPTCenterReports.JobList: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_DISP_JEN"); //226
				case (int)RPTCenterReports.GroupList5: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_GROUP_JEN"); //359
				case (int)RPTCenterReports.JobCost: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBS"); //271
				case (int)RPTCenterReports.JobCostWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSDET"); //330
				case (int)RPTCenterReports.JobAllocation: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSALLOCATION"); //272
				case (int)RPTCenterReports.JobAllocationWithDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSALLOCATIONDET"); //331
				case (int)RPTCenterReports.ProjectHoursByEmployeeSum: 
					// Uses the net_Shortcuts keys, as AddReportLinks does for these two leaves.
					return SimplyLanguage.Instance.GetString("net_Shortcuts", "PRJ_HRS_EMP_SUM"); //444
				case (int)RPTCenterReports.ProjectHoursByEmployeeDet: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts", "PRJ_HRS_EMP_DET"); //445
				case (int)RPTCenterReports.JobCostUnallocation: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSUNALLOCATE"); //274
				case (int)RPTCenterReports.ProjectsCompletedAnalysis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSBGTCOMP"); //273
				case (int)RPTCenterReports.ProjectsCompletedAnalysisWithDetail: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSBGTCOMP_DET"); //422
				case (int)RPTCenterReports.BudgetOverrun: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSBGTPRD"); //409
				case (int)RPTCenterReports.BudgetOverrunWithPurchaseOrderDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_JOBSBGTPRD_DET"); //423
				case (int)RPTCenterReports.TimeBillingSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMECUST"); //292
				case (int)RPTCenterReports.TimeBillingDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMECUST_DET"); //335
				case (int)RPTCenterReports.TBEmployeeSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEEMP"); //293
				case (int)RPTCenterReports.TBEmployeeDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEEMP_DET"); //336
				case (int)RPTCenterReports.TBActivitiesSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEACT"); //294
				case (int)RPTCenterReports.TBActivitiesDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEACT_DET"); //337
				case (int)RPTCenterReports.TimeSheet: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMESHT"); //313
				case (int)RPTCenterReports.TimeSheetDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMESHT_DET"); //341
				case (int)RPTCenterReports.TSEmployeeSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEEMP_PRL"); //314
				case (int)RPTCenterReports.TSEmployeeDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEEMP_PRL_DET"); //338
				case (int)RPTCenterReports.TSActivitiesSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEACT_PRL"); //315
				case (int)RPTCenterReports.TSActivitiesDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEACT_PRL_DET"); //339
				case (int)RPTCenterReports.TSIncidentSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEINC_PRL"); //316
				case (int)RPTCenterReports.TSIncidentDetailed: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TIMEINC_PRL_DET"); //340
				case (int)RPTCenterReports.TSAllocationEmpSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TSALLO_EMP_SUM"); //384
				case (int)RPTCenterReports.TSAllocationEmpDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TSALLO_EMP_DET"); //385
				case (int)RPTCenterReports.TSAllocationPrjSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TSALLO_PRJ_SUM"); //386
				case (int)RPTCenterReports.TSAllocationPrjDetails: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_TSALLO_PRJ_DET"); //387
				case (int)RPTCenterReports.RecTransAll: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_ALL"); //424
				case (int)RPTCenterReports.RecTransGN: 
					return SimplyLanguage.Instance.GetString("Lingo","TERM_N_GNJ_SHORT"); //425
				case (int)RPTCenterReports.RecTransAP: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_PURINV"); //426
				case (int)RPTCenterReports.RecTransPO: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","RECUR_PO_SING"); //427
				case (int)RPTCenterReports.RecTransPQ: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","RECUR_PQ_SING"); //428
				case (int)RPTCenterReports.RecTransPY: 
					return SimplyLanguage.Instance.GetString("net_Shortcuts","RECUR_PAY_SING"); //429
				case (int)RPTCenterReports.RecTransAR: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_CUSINV"); //430
				case (int)RPTCenterReports.RecTransSO: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_CUSORD"); //431
				case (int)RPTCenterReports.RecTransSQ: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_CUSQUO"); //432
				case (int)RPTCenterReports.RecTransPR: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_PCHK"); //433
				case (int)RPTCenterReports.RecTransIA: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_BOM"); //434
				case (int)RPTCenterReports.RecTransINV: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_INVASSM"); //435
				case (int)RPTCenterReports.RecTransADJ: 
                    // Makes the same InventoryTransferVisible test as the recurring section of
                    // AddReportLinks.
                    return VersionFactoryDomain.Instance.InventoryTransferVisible ? SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_RCENT_INVADJ"): SimplyLanguage.Instance.GetString("Lingo", "TERM_N_ADJ"); //436
				case (int)RPTCenterReports.RecTransBilling: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_RCENT_TIMESLIPS"); //437
				case (int)RPTCenterReports.ForecastAnalysisSummary: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_FORECAST"); //379
				case (int)RPTCenterReports.ForecastAnalysis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_FORECAST_DET"); //438
				case (int)RPTCenterReports.CustomerAnalysis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ANALYSIS_CUSTOMER"); //364
				case (int)RPTCenterReports.CustomerProductAnalysis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ANALYSIS_CUSTOMER_DET"); //365
				case (int)RPTCenterReports.ProductCandAnalysis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ANALYSIS_PRODUCT"); //362
				case (int)RPTCenterReports.ProductCandAnalysisI: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_ANALYSIS_PRODUCT_DET"); //363
				case (int)RPTCenterReports.CustomerSalesSynopsis: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_CUST_SALESSYN"); //380
                case (int)RPTCenterReports.CustomerSalesReceipts:
                    return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUST_SALESRCPT"); //447
				case (int)RPTCenterReports.UnpaidPurchaseJournal: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_UNPAID_PUJ"); //238
				case (int)RPTCenterReports.UnpaidSalesJournal: 
					return SimplyLanguage.Instance.GetString("RptCenter","RPTCENTERNAME_UNPAID_SLJ"); //239
				// IDs with no case give null; fillShortcutOptions does not treat null as empty, so
				// such a slot is still listed.
				default: 
					return null;
			}
		}

		/// <summary>
		/// Cancellation
		/// </summary>
		public override void OnCancelClicked()
		{
		}

		/// <summary>
		/// Remove shortcuts
		/// </summary>
		public void RemoveSelectedShortCut()
		{
			// make sure that we are in a good state
			if(SelectedShortCut == -1)
				return;

			// Closes the gap in both arrays by shifting later slots down one, zeroes the last used
			// slot, then removes the row. With four rows and row 1 selected, slots 2 and 3 move to
			// 1 and 2, slot 3 becomes 0, and row 0 ends up selected.
			int selectedShortCut = SelectedShortCut;
			int countIndex = m_shortCuts.Count-1;
			// Holds whenever SelectedShortCut is not -1, because the getter returns -1 for an
			// empty list.
			if(countIndex >= 0)
			{
				for(int i = selectedShortCut; i < countIndex; i++)
				{
					m_saveShortcutID[i] = m_saveShortcutID[i+1];
					m_saveGroupShortcutID[i] = m_saveGroupShortcutID[i+1];
				}
				// Zero marks the freed slot as empty, so if saved it is skipped by
				// fillShortcutOptions on the next load.
				m_saveShortcutID[countIndex] = 0;
				m_saveGroupShortcutID[countIndex] = 0;

				// Removed after the arrays are shifted; the arrays and the list are aligned again
				// once this returns.
				m_shortCuts.ListCollection.RemoveAt(SelectedShortCut);

				// The selection moves to the row above; removing row 0 keeps row 0 selected if any
				// rows remain, otherwise the selection becomes -1.
				if(selectedShortCut > 0)
                    SelectedShortCut = selectedShortCut - 1;
				else if(m_shortCuts.Count > 0)
                    SelectedShortCut = 0;
				else
                    SelectedShortCut = -1;

			}
		}

		/// <summary>
		/// Move Up a shortcut.
		/// </summary>
		public void MoveUpCurrentShortCut()
		{
            // Nothing to move for the top row or with no selection.
            if (SelectedShortCut == 0 || SelectedShortCut == -1)
				return;

			// Swaps the selected row with the one above in the list and in both arrays, then moves
			// the selection with it. With row 2 selected, the row becomes index 1, slots 1 and 2
			// trade IDs and groups, and SelectedShortCut becomes 1.
			int selectedShortCut = SelectedShortCut;
			short saveShortcutID = m_saveShortcutID[selectedShortCut], saveGroupShortcutID = m_saveGroupShortcutID[selectedShortCut];
			// The node is held locally because it is removed from the list before being inserted
			// again.
			ListItemNodes itemToMove = m_shortCuts.ListCollection[selectedShortCut] as ListItemNodes;

			//    'move the list up
			m_shortCuts.ListCollection.RemoveAt(selectedShortCut);
			// Removing first shifts later rows up, so inserting at selectedShortCut-1 places the
			// item above its old neighbour.
			m_shortCuts.InsertOneItem(selectedShortCut-1, itemToMove);

			//    'swap the options and the folder values
			m_saveShortcutID[selectedShortCut]  = m_saveShortcutID[selectedShortCut-1];
			// The saved values taken before the move complete the swap in the next two lines.
			m_saveGroupShortcutID[selectedShortCut] = m_saveGroupShortcutID[selectedShortCut-1];
			m_saveShortcutID[selectedShortCut-1]  = saveShortcutID;
			m_saveGroupShortcutID[selectedShortCut-1] = saveGroupShortcutID;

			// The selection follows the moved row.
			SelectedShortCut = selectedShortCut-1;
		}

		/// <summary>
		/// Move the item out of the shortcut list box down
		/// </summary>
        public void MoveDownCurrentShortCut()
        {
            // Nothing to move for the bottom row, for a single row, or with no selection.
            if (SelectedShortCut == m_shortCuts.Count - 1 || m_shortCuts.Count == 1 || SelectedShortCut == -1)
                return;

            ListItemNodes itemToMove;
            // The index is copied first because SelectedShortCut changes before the arrays are
            // swapped; the swap below uses only this copy.
            int selectedShortCut = SelectedShortCut;

            short saveShortcutID = m_saveShortcutID[selectedShortCut];
            short saveGroupShortcutID = m_saveGroupShortcutID[selectedShortCut];

            // The node is held locally because it is removed from the list before being inserted
            // again.
            itemToMove = m_shortCuts.ListCollection[SelectedShortCut] as ListItemNodes;

            m_shortCuts.ListCollection.RemoveAt(selectedShortCut);

            // After the removal, index selectedShortCut+1 is just past the old lower neighbour, so
            // the item and that neighbour trade places.
            m_shortCuts.InsertOneItem(selectedShortCut + 1, itemToMove);

            // keep the selection on the item just moved
            SelectedShortCut = selectedShortCut + 1;

            //    'Save the option
            m_saveShortcutID[selectedShortCut] = m_saveShortcutID[selectedShortCut + 1];
            //    'save the folders
            m_saveGroupShortcutID[selectedShortCut] = m_saveGroupShortcutID[selectedShortCut + 1];
            // Completes the swap with the saved values: with row 1 of three selected, slots 1 and
            // 2 trade IDs and groups and the selection ends at 2.
            m_saveShortcutID[selectedShortCut + 1] = saveShortcutID;
            m_saveGroupShortcutID[selectedShortCut + 1] = saveGroupShortcutID;
        }
		#endregion

    }
}
