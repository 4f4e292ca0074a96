/*
 * Works out whether each home window menu item is shown and whether it can be clicked, from the
 * current user's included modules and rights, company and version settings, shared mode, the
 * accountant's copy state and which windows are open. Every getter reads these singletons afresh
 * on each call, so a result reflects state at the moment of the read and nothing is cached between
 * calls. Most Enabled properties start from their matching Visible property and add rights or
 * state checks through short-circuit `&&`. Separator properties combine the Visible flags of
 * neighbouring groups so that a separator appears only when there are items on both sides of it.
 * Most report entries forward straight to ReportSecurityUtil, where their rules are kept.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.HomeWindows.Windows
{
	/// <summary>
	/// Extends HomeWindowMenuModel with the standard menu flags and overrides a few of its members.
	/// The class declares no fields, so all its answers come from the queried singletons and from
	/// members it inherits.
	/// </summary>
	public class StandardHomeWindowMenuModel : HomeWindowMenuModel
	{
		/// <summary>
		/// Only chains to the base constructor; there is nothing to set up here because every
		/// property is computed when it is read.
		/// </summary>
		public StandardHomeWindowMenuModel()
			: base()
		{
		}

		#region Overrided properties
		/// <summary>
		/// Reads the VersionFactoryDomain switch on each access. ConsdCompEnabled below uses this
		/// value as its first condition.
		/// </summary>
		public bool ConsdCompVisible
		{
			get { return VersionFactoryDomain.Instance.ConsdCompMenuVisible; }
			// Assigned values are discarded, so a binding that writes here has no effect and the
			// next read recomputes from VersionFactoryDomain; the other empty setters in this
			// class behave the same way.
			set {}
		}

		/// <summary>
		/// Combines the version switch with the inherited enabled rule. Because `&amp;&amp;`
		/// short-circuits, base.ConsdCompEnabled is evaluated only when ConsdCompVisible is true;
		/// when the version hides the item the result is false and the base logic is not consulted
		/// at all.
		/// </summary>
		public override bool ConsdCompEnabled
		{
			get { return ConsdCompVisible && base.ConsdCompEnabled; }
			set {}
		}
		#endregion

		#region FILE MENU PROPERTIES

		/// <summary>
		/// Shown only when the user includes MODULES.MEN; UploadDDEnabled and
		/// FileExpRecordSeperatorVisible are built on it.
		/// </summary>
		public bool UploadDDVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool UploadDDEnabled
		{
			get
			{
				// All five conditions must hold. For example, a user who has MODULES.MEN and all
				// three journal rights, working in an accountant's copy database, still gets false
				// from the last term.
				return UploadDDVisible
					&& User.Instance.CanEditPayrollJournals()
					&& User.Instance.CanReportGeneralJournals()
					&& User.Instance.CanReportPayrollJournals()
					&& !FileVer.Instance.IsAccountantCopyDB;
			}
			set {}
		}

		public bool ImpTransEnabled
		{
			// Import is blocked whenever the system runs in shared mode; there is no per-user
			// rights check on this item.
			get { return !Utility.SimplySystem.Instance.SharedMode;}
			set {}
		}

		public bool ExpRecordEnabled
		{
			// Same shared-mode rule as ImpTransEnabled: export of records is offered only when not
			// in shared mode.
			get { return !Utility.SimplySystem.Instance.SharedMode; }
			set {}
		}

		public bool ImpOSVisible
		{
			// Visibility depends only on whether the user includes bank reconciliation.
			get { return User.Instance.IncludeBankRec(); }
			set {}
		}

		public bool ImpOSEnabled
		{
			get
			{
				// Requires visibility, no shared mode, bank-rec edit rights and a file that is not
				// an accountant's copy, evaluated left to right.
				return ImpOSVisible
					&& !Utility.SimplySystem.Instance.SharedMode
					&& User.Instance.CanEditBankRec() //ImpBankRecEnabled == 1
					&& !FileVer.Instance.IsAccountantCopyDB; //AccountantCpySep == 1
			}
			set {}
		}

		public bool FileExpRecordSeperatorVisible
		{
            // UploadDDVisible needs MODULES.MEN, and EFileMenuItemVisible is already true for
            // MODULES.MEN, so this separator in practice follows EFileMenuItemVisible; the second
            // operand matters only if either rule is changed.
            get { return EFileMenuItemVisible || UploadDDVisible; }
			set { }
		}

		//-EFileVisible
        public override bool EFileMenuItemVisible
		{
			// Overrides the inherited rule: the item shows when the user includes either
			// MODULES.GEN or MODULES.MEN.
			get { return User.Instance.IncludeModule(MODULES.GEN) || User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		//-ExpT4Visible
		public bool ExpT4Visible
		{
			// ExpT4 and ExpRL1 share the same visibility rule, MODULES.MEN inclusion.
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		//-ExpT4Enabled
		public bool ExpT4Enabled
		{
			get
			{
				// Enabled only when visible, not in shared mode and the user may report payroll
				// journals.
				return ExpT4Visible
					&& !Utility.SimplySystem.Instance.SharedMode
					&& User.Instance.CanReportPayrollJournals();
			}
			set { }
		}

		//-ExpRL1Visible
		public bool ExpRL1Visible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		//-ExpRL1Enabled
		public bool ExpRL1Enabled
		{
			get
			{
				// Mirrors ExpT4Enabled exactly; a change to one of them usually needs matching
				// care in the other.
				return ExpRL1Visible
					&& !Utility.SimplySystem.Instance.SharedMode
					&& User.Instance.CanReportPayrollJournals();
			}
			set { }
		}

		//-AccountCopyVisible
		public bool AccountCopyVisible
		{
			// The accountant's copy items are hidden while working inside an accountant's copy
			// database; ExportEntryEnabled further down is the inverse of this flag.
			get { return !FileVer.Instance.IsAccountantCopyDB; }
			set { }
		}
		//-CreateAcctCopyEnabled
		public bool CreateAcctCopyEnabled
		{
			get
			{
				// Creating a copy needs full access in exclusive mode on top of visibility.
				return AccountCopyVisible
					&& User.Instance.IsFullAccessAndExclusive();
			}
			set { }
		}
		//-ImportAcctEntryEnabled
		public bool ImportAcctEntryEnabled
		{
			get
			{
				// Import also requires that an accountant's copy already exists; that check is
				// made last, so SAHomeWindow.AccountantCopyExists is called only after the
				// visibility and access checks pass.
				return AccountCopyVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& SAHomeWindow.AccountantCopyExists();
			}
			set { }
		}
		//-CancelAcctCopyEnabled
		public bool CancelAcctCopyEnabled
		{
			get
			{
				// Uses the same three conditions as ImportAcctEntryEnabled, so both items are
				// enabled or disabled together.
				return AccountCopyVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& SAHomeWindow.AccountantCopyExists();
			}
			set { }
		}

		//-SaveAsEnabled
		public bool SaveAsEnabled
		{
			// Save As follows the shared-mode rule used by the import and export items above.
			get { return !Utility.SimplySystem.Instance.SharedMode; }
			set { }
		}

		public bool SwitchUserVisible
		{
			// Shown according to the version switch only.
			get { return VersionFactoryDomain.Instance.SwitchUserMenuVisible; }
			set { }
		}

		public bool SwitchUserEnabled
		{
			get
			{
				// Visible but disabled inside an accountant's copy database.
				return SwitchUserVisible
					&& !FileVer.Instance.IsAccountantCopyDB;
			}
			set { }
		}
		#endregion

		#region ADVICE PROPERTIES

		/// <summary>
		/// Constant true, so the general advice entry is never hidden.
		/// </summary>
		public bool AdviceGenVisible
		{
			get {return true; }
			set {}
		}		

		public bool AdviceVenVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool AdviceCenVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool AdviceMenVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool AdviceInvVisible
		{
			get { return User.Instance.IncludeModule(MODULES.INVENT); }
			set { }
		}

		public bool AdviceAllVisible
		{
			// Uses non-short-circuit `|`, so every operand is evaluated, and because
			// AdviceGenVisible is constant true the result is true on every read.
			get { return AdviceGenVisible | AdviceVenVisible | AdviceCenVisible
				| AdviceMenVisible | AdviceInvVisible; }
			set { }
		}
		#endregion

		#region CLEAR MENU PROPERTIES

		public bool ClearDDVisible
		{
			// Many Clear items follow one pattern: Visible checks module or feature inclusion, and
			// Enabled adds full access in exclusive mode and no other window open.
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool ClearDDEnabled
		{
			// Clearing data is refused while any window is open, as reported by
			// SAMisc.IsWindowOpen, as well as without exclusive full access.
			get { return ClearDDVisible && User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
			set { }
		}

		public bool ClearPaychequeVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool ClearPaychequeEnabled
		{
			get { return ClearPaychequeVisible && User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
			set { }
		}

		public bool ClearOthPaymentLUVisible
		{
			get
			{
				// Needs MODULES.VEN and the company's invoice lookup option; if invoice lookup is
				// switched off the item hides even for a user with MODULES.VEN.
				return User.Instance.IncludeModule(MODULES.VEN)
					&& CompOther.Instance.EnableInvoiceLookup;
			}
			set { }
		}	

		public bool ClearOthPaymentLUEnabled
		{
			get
			{
				return ClearOthPaymentLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearRemittanceLUVisible
		{
			// Depends only on MODULES.VEN; ClearLUDataVisible counts this item among the lookup
			// entries.
			get { return User.Instance.IncludeModule(MODULES.VEN); }
            set { }
		}

		public bool ClearRemittanceLUEnabled
		{
			get
			{
				return ClearRemittanceLUVisible
				&& User.Instance.IsFullAccessAndExclusive()
				&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearTSLUVisible
		{
			get
			{
				// Needs both MODULES.TIM and the version's time slip menu switch.
				return User.Instance.IncludeModule(MODULES.TIM)
					&& VersionFactoryDomain.Instance.TimeSlipMenuVisible;
    		}
			set { }
		}

		public bool ClearTSLUEnabled
		{
			get
			{
				return ClearTSLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearLUDataVisible
		{
			get
			{
				// The parent lookup entry shows when at least one of its six lookup children is
				// visible, so it never appears as an empty submenu.
				return ClearPurInvLUVisible
					|| ClearSalesInvLUVisible
					|| ClearDSLUVisible
                    || ClearOthPaymentLUVisible
					|| ClearRemittanceLUVisible //ClearVendPayLUVisible
					|| ClearTSLUVisible;
			}
			set { }
		}

		public bool ClearITLUVisible
		{
			get { return User.Instance.IncludeModule(MODULES.INVENT); }
			set { }
		}

		public bool ClearITLUEnabled
		{
			get
			{
				return ClearITLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		//ClearInvLook*
		public bool ClearInvoiceLUVisible
		{
			// Uses `&&`, not `||`: the combined invoice lookup shows only when both the purchase
			// and the sales lookups are visible, that is, MODULES.VEN and MODULES.CEN are both
			// included.
			get { return ClearPurInvLUVisible && ClearSalesInvLUVisible; }
			set { }
		}

		public bool ClearInvoiceLUEnabled
		{
			get
			{
				return ClearInvoiceLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearInvoiceSeperatorVisible
		{
			// Same condition as ClearInvoiceLUVisible, so this separator appears exactly when the
			// combined entry does.
			get { return ClearPurInvLUVisible && ClearSalesInvLUVisible; }
			set { }
		}

		public bool ClearPurInvLUVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool ClearPurInvLUEnabled
		{
			get
			{
				return ClearPurInvLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearSalesInvLUVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool ClearSalesInvLUEnabled
		{
			get
			{
				return ClearSalesInvLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearDSLUVisible
		{
			get
			{
				// Uses the user's deposit slip inclusion rather than a MODULES value.
				return User.Instance.IncludeDepositSlip();
			}
			set { }
		}

		public bool ClearDSLUEnabled
		{
			get
			{
				return ClearDSLUVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearAcctRecVisible
		{
			// ClearAcctRecVisible and ClearAcctRecDataVisible compute the same value,
			// IncludeBankRec.
			get { return User.Instance.IncludeBankRec(); }
			set {}
		}

		public bool ClearAcctRecDataVisible
		{
			get { return User.Instance.IncludeBankRec(); }
			set {}
		}

		public bool ClearAcctRecDataEnabled
		{
			// Unlike most Clear items, this getter and ClearImportedOSEnabled do not test their
			// Visible flag; the bank-rec inclusion check lives only in the Visible properties.
			get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
			set {}
		}

		public bool ClearImportedOSVisible
		{
			get { return User.Instance.IncludeBankRec(); }
			set {}

		}

		public bool ClearImportedOSEnabled
		{
			get
			{
				return User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set {}

		}

		public bool ClearTaxReportVisible
		{
			get
			{
                // Shown when either MODULES.VEN or MODULES.CEN is included.
                return User.Instance.IncludeModule(MODULES.VEN)
                    || User.Instance.IncludeModule(MODULES.CEN);
			}
			set { }
		}

		public bool ClearTaxReportEnabled
		{
			get
			{
				return ClearTaxReportVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearPaidTransVisible
		{
			get
			{
                // Parent entry for the paid vendor and customer items below; it has the same
                // either-module rule as its two children combined.
                return User.Instance.IncludeModule(MODULES.VEN)
                    || User.Instance.IncludeModule(MODULES.CEN);
			}
			set { }	
		}

		public bool ClearPaidVendTransVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
	
		}

		public bool ClearPaidVendTransEnabled
		{
			get
			{
				// Same access and open-window rule as the other Clear items.
				return ClearPaidVendTransVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		public bool ClearPaidCustTransVisible
		{
            get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
			
		}

		public bool ClearPaidCustTransEnabled
		{
			get
			{
				return ClearPaidCustTransVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}
		#endregion

		#region UPDATE MENU

		public bool UpdatePriceListVisible
		{
			// Visibility comes from the version switch only.
			get { return VersionFactoryDomain.Instance.UpdatePriceListVisible; }
			set { }
		}

		public bool UpdatePriceListEnabled
		{
			get
			{
				// Needs version visibility, exclusive full access and no open window.
				return UpdatePriceListVisible
					&& User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen();
			}
			set { }
		}

		//-MergeRecordEnabled
		public bool MergeRecordEnabled
		{
			get
			{
				// Needs exclusive full access and no open window, plus one of two routes: the
				// version allows vendor and customer merging and MODULES.VEN or MODULES.CEN is
				// included, or the accountant edition is active and MODULES.GEN, VEN or CEN is
				// included. For example, an accountant edition user who includes only MODULES.GEN
				// can merge; a non-accountant edition user with only MODULES.GEN cannot.
				return User.Instance.IsFullAccessAndExclusive()
					&& !SAMisc.IsWindowOpen()
					&& ((VersionFactoryDomain.Instance.VendorAndCustomerMergeEnabled
						 && (User.Instance.IncludeModule(MODULES.VEN) || User.Instance.IncludeModule(MODULES.CEN)))
						|| (AccountantEdFactoryDomain.Instance.AccountantEdition && (User.Instance.IncludeModule(MODULES.GEN) || User.Instance.IncludeModule(MODULES.VEN) || User.Instance.IncludeModule(MODULES.CEN))));
			}
			set { }
		}

		public bool UpdateEmpClaimVisible
		{
			// Shown only when the user includes MODULES.MEN.
			get
				{ return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool UpdateEmpClaimEnabled
		{
			get
			{
				// Disabled while any of the three employee windows is open; each SEChildWindow
				// value is cast to int for IsBookOpened. The ledger edit right is checked last.
				return UpdateEmpClaimVisible
                    && !SAHomeWindow.IsBookOpened((int)SEChildWindow.EmployeeWindow)
					&& !SAHomeWindow.IsBookOpened((int)SEChildWindow.EmployeeReimbursementWindow)
					&& !SAHomeWindow.IsBookOpened((int)SEChildWindow.TS_EmployeeWindow)
					&& User.Instance.CanEditEmployeeLedger();
			}
			set { }
		}

		public bool UpdateBudgetAmtVisible
		{
			// Shown when either general ledger or project budgeting is turned on for the company.
			get { return (CompOther.Instance.BudgetGL || CompOther.Instance.BudgetPrj); }
			set {}
		}

		public bool UpdateBudgetAmtEnabled
		{
			get
			{
                // Requires the account window to be closed and at least one of the two edit
                // rights. For example, a user who can edit only the project ledger, with project
                // budgeting on and the account window closed, gets true.
                return UpdateBudgetAmtVisible
                    && !SAHomeWindow.IsBookOpened((int)SEChildWindow.AccountWindow)
					&& (User.Instance.CanEditAccountLedger()
					|| User.Instance.CanEditProjectLedger());
			}
			set { }
		}

		public bool UpdateSeparatorVisible
		{
			// Shows when either item next to it in the Update menu is visible.
			get { return UpdatePriceListVisible || UpdateBudgetAmtVisible; }
			set { }
		}
		#endregion

		#region GRAPH MENU

        public bool UnpaidPurByAgeVisible
		{
			// The unpaid-purchase graphs need MODULES.VEN to show and purchase journal report
			// rights to be enabled.
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool UnpaidPurByAgeEnabled
		{
			get
			{
				// Same shape as UnpaidPurByVendEnabled.
				return UnpaidPurByAgeVisible
					&& User.Instance.CanReportPurchaseJournal();
			}
			set { }
		}

		public bool UnpaidPurByVendVisible
		{
			get
			{
                return User.Instance.IncludeModule(MODULES.VEN);
			}
			set { }
		}

		public bool UnpaidPurByVendEnabled
		{
			get
			{
				return UnpaidPurByVendVisible
					&& User.Instance.CanReportPurchaseJournal();
			}
			set { }
		}

		public bool UnpaidSalsByAgeVisible
		{
			// The unpaid-sales and sales-due graphs need MODULES.CEN and sales journal report
			// rights.
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool UnpaidSalsByAgeEnabled
		{
			get { return UnpaidSalsByAgeVisible && User.Instance.CanReportSalesJournal(); }
			set { }
		}

		public bool UnpaidSalesByCustVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool UnpaidSalesByCustEnabled
		{
			get { return UnpaidSalesByCustVisible && User.Instance.CanReportSalesJournal(); }
			set { }
		}

		public bool SalesSalesDueVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool SalesSalesDueEnabled
		{
			get { return SalesSalesDueVisible && User.Instance.CanReportSalesJournal(); }
			set { }
		}

		public bool SalesDueUnpaidPurVisible
		{
			get
			{
				// This combined graph needs both MODULES.VEN and MODULES.CEN.
				return User.Instance.IncludeModule(MODULES.VEN)
					&& User.Instance.IncludeModule(MODULES.CEN);
			}
			set { }
		}	

		public bool SalesDueUnpaidPurEnabled
		{
			get
			{
                // Because the graph mixes both sides, both purchase and sales journal report
                // rights are required.
                return SalesDueUnpaidPurVisible
                    && User.Instance.CanReportPurchaseJournal()
                    && User.Instance.CanReportSalesJournal();
			}
			set { }
		}
		
		public bool SalesBudgetVisible
		{
			get
			{
                // Budget graphs need MODULES.GEN and general ledger budgeting; project budgeting
                // alone does not show them.
                return User.Instance.IncludeModule(MODULES.GEN)
					&& CompOther.Instance.BudgetGL;
			}
			set { }
		}

		public bool SalesBudgetEnabled
		{
			get
			{
                // Rights are decided by ReportSecurityUtil.
                return SalesBudgetVisible
                    && ReportSecurityUtil.SalesBudgetEnabled;
			}
			set { }
		}

		public bool ExpBudgetVisible
		{
			get
			{
                return User.Instance.IncludeModule(MODULES.GEN)
                    && CompOther.Instance.BudgetGL;
			}
			set { }
		}

		public bool ExpBudgetEnabled
		{
			get
			{
                // Uses the same ReportSecurityUtil.ExpAccountEnabled gate as ExpAccountEnabled, so
                // both entries are enabled or disabled together when visible.
                return ExpBudgetVisible
                    && ReportSecurityUtil.ExpAccountEnabled;
			}
			set { }
		}

		public bool RevAccountVisible
		{
			// The revenue, expense and profit graphs depend only on MODULES.GEN for visibility.
			get { return User.Instance.IncludeModule(MODULES.GEN); }
			set { }
		}

		public bool RevAccountEnabled
		{
			get
			{
				return RevAccountVisible
					&& ReportSecurityUtil.RevAccountEnabled;
			}
			set { }
		}

		public bool ExpAccountVisible
		{
			get
			{
                return User.Instance.IncludeModule(MODULES.GEN);
			}
			set { }
		}

		public bool ExpAccountEnabled
		{
			get
			{
                return ExpAccountVisible
                    && ReportSecurityUtil.ExpAccountEnabled;
			}
			set { }
		}

		public bool ExpProfitVisible
		{
			get
			{
                return User.Instance.IncludeModule(MODULES.GEN);
			}
			set { }
		}

		public bool ExpProfitEnabled
		{
			get
			{
                return ExpProfitVisible
                    && ReportSecurityUtil.ExpProfitEnabled;
			}
			set { }
		}

		public bool RevCompareVisible
		{
			get
			{
                // Also requires last-year fiscal data in CompOther, so a company with MODULES.GEN
                // but no prior year hides this graph.
                return User.Instance.IncludeModule(MODULES.GEN)
					&& CompOther.Instance.HaveLYFiscal;
			}
			set { }
		}

		public bool RevCompareEnabled
		{
			get
			{
                return RevCompareVisible
                    && ReportSecurityUtil.RevCompareEnabled;
			}
			set { }
		}

		public bool GraphVisible
		{
			get
			{
				// The Graph menu shows when any of its twelve entries is visible, so a user who
				// includes none of MODULES.VEN, CEN or GEN does not see an empty menu.
				return UnpaidPurByAgeVisible
					|| UnpaidPurByVendVisible
					|| UnpaidSalsByAgeVisible
					|| UnpaidSalesByCustVisible
					|| SalesSalesDueVisible
					|| SalesDueUnpaidPurVisible
					|| SalesBudgetVisible
					|| ExpBudgetVisible
					|| RevAccountVisible
					|| ExpAccountVisible
					|| ExpProfitVisible
					|| RevCompareVisible;
			}
			set { }
		}

		public bool UnpaidPurSeperatorVisible
		{
			get
			{
				// Each graph separator shows only when something is visible both above and below
				// it. For example, with only MODULES.VEN included the purchase graphs show, but
				// every later entry needs MODULES.CEN or GEN, so the right side is false and no
				// trailing separator appears.
				return (UnpaidPurByAgeVisible || UnpaidPurByVendVisible)
					&& (UnpaidSalsByAgeVisible
						|| UnpaidSalesByCustVisible
						|| SalesSalesDueVisible
						|| SalesDueUnpaidPurVisible
						|| SalesBudgetVisible
						|| ExpBudgetVisible
						|| RevAccountVisible
						|| ExpAccountVisible
						|| ExpProfitVisible
						|| RevCompareVisible);
			}
			set { }
		}

		public bool UnpaidSalesSeperatorVisible
		{
			get
			{
				// Left side is the three MODULES.CEN graphs; right side is every entry that
				// follows them.
				return (UnpaidSalsByAgeVisible
						|| UnpaidSalesByCustVisible
						|| SalesSalesDueVisible)
					&& ( SalesDueUnpaidPurVisible
						|| SalesBudgetVisible
						|| ExpBudgetVisible
						|| RevAccountVisible
						|| ExpAccountVisible
						|| ExpProfitVisible
						|| RevCompareVisible);
			}
			set { }
		}

		public bool SalesDueSeperatorVisible
		{
			get
			{
                // Uses only the single combined graph on the left because it stands alone in its
                // group.
                return SalesDueUnpaidPurVisible
					&& (SalesBudgetVisible
						|| ExpBudgetVisible
						|| RevAccountVisible
						|| ExpAccountVisible
						|| ExpProfitVisible
						|| RevCompareVisible);
			}
			set { }
		}

		public bool BudgetSeperatorVisible
		{
			get
			{
				// The budget group is the left side, the four general graphs the right side.
				return (SalesBudgetVisible || ExpBudgetVisible)
					&& (RevAccountVisible
						|| ExpAccountVisible
						|| ExpProfitVisible
						|| RevCompareVisible);
			}
			set { }
		}

		public bool ExpSeperatorVisible
		{
			get
			{
				// Separates the general graphs from the comparison graph. For example, with
				// MODULES.GEN included but no last-year fiscal data, RevCompareVisible is false
				// and the separator is hidden.
				return (RevAccountVisible
						|| ExpAccountVisible
						|| ExpProfitVisible)
					&& RevCompareVisible;
			}
			set { }
		}
		#endregion

		#region REPORTS PROPERTIES

		#region CUSTOMER LIST MENU

		public bool GroupListVisible
		{
			// From here most report properties return the ReportSecurityUtil value of the same
			// name, so their rules are maintained there.
			get { return ReportSecurityUtil.GroupListVisible; }
			set {}
		}

		public bool EmployeeListVisible
		{
			get { return ReportSecurityUtil.EmployeeListVisible; }
			set {}
		}

		public bool EmployeeListEnabled
		{
			get { return ReportSecurityUtil.EmployeeListEnabled; }
			set {}
		}

		public bool ProjectListVisible
		{
			get { return ReportSecurityUtil.ProjectListVisible; }
			set {}
		}

		public bool ProjectListEnabled
		{
			get { return ReportSecurityUtil.ProjectListEnabled; }
			set {}
		}

		public bool VerticalVisible
		{
			get { return ReportSecurityUtil.VerticalVisible; }
			set {}
		}

		public bool ForecastAnalVisible
		{
			get { return ReportSecurityUtil.ForecastAnalVisible; }
			set {}
		}

		public bool ForecastVisible
		{
			get { return ReportSecurityUtil.ForecastVisible; }
			set {}
		}

		public bool ForecastEnabled
		{
			get { return ReportSecurityUtil.ForecastEnabled; }
			set {}
		}

		public bool AnalysisVisible
		{
			get { return ReportSecurityUtil.AnalysisVisible; }
			set {}
		}

		public bool CustomerAnalysisVisible
		{
			get { return ReportSecurityUtil.CustomerAnalysisVisible; }
			set {}
		}

		public bool CustomerAnalysisEnabled
		{
			get { return ReportSecurityUtil.CustomerAnalysisEnabled; }
			set {}
		}

		public bool ProductAnalysisVisible
		{
			get { return ReportSecurityUtil.ProductAnalysisVisible; }
			set {}
		}

		public bool ProductAnalysisEnabled
		{
			get { return ReportSecurityUtil.ProductAnalysisEnabled; }
			set {}
		}

		public bool SalesSynopsisVisible
		{
			get { return ReportSecurityUtil.SalesSynopsisVisible; }
			set {}
		}

		public bool SalesSynopsisEnabled
		{
				get { return ReportSecurityUtil.SalesSynopsisEnabled; }
			set {}
		}

		public bool SalesReceiptsVisible
		{
			get { return ReportSecurityUtil.SalesReceiptsVisible; }
			set {}
		}

		public bool SalesReceiptsEnabled
		{
			get { return ReportSecurityUtil.SalesReceiptsEnabled; }
			set {}
		}

		public bool StatCashFlowEnabled
		{
			get { return ReportSecurityUtil.StatCashFlowEnabled; }
			set {}
		}

		public bool BudgetEnabled
		{
			get { return ReportSecurityUtil.BudgetEnabled; }
			set {}
		}

		public bool REGLVisible
		{
			get { return ReportSecurityUtil.REGLVisible; }
			set {}
		}

		public bool REGLEnabled
		{
			get { return ReportSecurityUtil.REGLEnabled; }
			set {}
		}

		public bool UREGLVisible
		{
			get { return ReportSecurityUtil.UREGLVisible; }
			set {}
		}

		public bool UREGLEnabled
		{
			get { return ReportSecurityUtil.UREGLEnabled; }
			set {}
		}

		public bool GainLossSeperatorVisible
		{
			// Shows when either gain/loss report is visible.
			get { return REGLVisible || UREGLVisible; }
			set {}
		}
		#endregion

		#region MULTI-CURRENCY MENU
		public bool MPVisible
		{
			// Multi-currency report flags are passed through from ReportSecurityUtil unchanged.
			get { return ReportSecurityUtil.MPVisible; }
			set {}
		}

		public bool MPBSEnabled
		{
			get { return ReportSecurityUtil.MPBSEnabled; }
			set {}
		}

		public bool MPISEnabled
		{
			get { return ReportSecurityUtil.MPISEnabled; }
			set {}
		}

		public bool MPTBEnabled
		{
			get { return ReportSecurityUtil.MPTBEnabled; }
			set {}
		}
		#endregion

		#region DEPARTMENTAL MENU
		public bool DeptReportVisible
		{
			// Departmental report flags are passed through from ReportSecurityUtil.
			get { return ReportSecurityUtil.DeptReportVisible; }
			set {}
		}

		public bool DeptBSEnabled
		{
			get { return ReportSecurityUtil.DeptBSEnabled; }
			set {}
		}

		public bool DeptISEnabled
		{
			get { return ReportSecurityUtil.DeptISEnabled; }
			set {}
		}

		public bool DeptTBEnabled
		{
			get { return ReportSecurityUtil.DeptTBEnabled; }
			set {}
		}

		public bool GMISEnabled
		{
			get { return ReportSecurityUtil.GMISEnabled; }
			set {}
		}
		#endregion

		#region BANKING MENU
		public bool BankingVisible
		{
			// Banking menu flags come from ReportSecurityUtil; BankingVisible also feeds
			// FinancialSeperatorVisible.
			get { return ReportSecurityUtil.BankingVisible; }
			set {}
		}

		public bool BankRecVisible
		{
			get { return ReportSecurityUtil.BankRecVisible; }
			set {}
		}

		public bool DepositSlipVisible
		{
			get { return ReportSecurityUtil.DepositSlipVisible; }
			set {}
		}

		
		public bool BankRecEnabled
		{
			get { return ReportSecurityUtil.BankRecEnabled; }
			set {}
		}

		public bool BankRecTransEnabled
		{
			get { return ReportSecurityUtil.BankRecTransEnabled; }
			set {}
		}

		public bool DSEnabled
		{
			get { return ReportSecurityUtil.DSEnabled; }
			set {}
		}

		public bool BankTransVisible
		{
			get { return ReportSecurityUtil.BankTransVisible; }
			set {}
		}

		public bool BankTransEnabled
		{
			get { return ReportSecurityUtil.BankTransEnabled; }
			set {}
		}

		public bool ImpOnlineTransEnabled
		{
			get { return ReportSecurityUtil.ImpOnlineTransEnabled; }
			set {}
		}

		public bool OnlineStmtEnabled
		{
			get { return ReportSecurityUtil.OnlineStmtEnabled; }
			set {}
		}

		public bool DDLogEnabled
		{
			get { return ReportSecurityUtil.DDLogEnabled; }
			set {}
		}
		#endregion

		#region PAYABLES MENU
		public bool VendorOverdueEnabled
		{
			// Reads VendorAgedOverdueEnabled, whose name differs from this property's.
			get { return ReportSecurityUtil.VendorAgedOverdueEnabled; }
			set {}
		}

		public bool PendingPOVisible
		{
			get { return ReportSecurityUtil.PendingPOVisible; }
			set {}
		}

		public bool PendingPOByVendorVisible
		{
			get { return ReportSecurityUtil.PendingPOByVendorVisible; }
			set {}
		}

		public bool PendingPOByVendorEnabled
		{
			get { return ReportSecurityUtil.PendingPOByVendorEnabled; }
			set {}
		}

		public bool PendingPOByInventVisible
		{
			get { return ReportSecurityUtil.PendingPOByInventVisible; }
			set {}
		}

		public bool PendingPOByInventEnabled
		{
			get { return ReportSecurityUtil.PendingPOByInventEnabled; }
			set {}
		}

		public bool PrintT5018Enabled
		{
			// Depends only on the payment journal report right, with no module or
			// ReportSecurityUtil check.
			get { return User.Instance.CanReportPaymentJournal(); }
			set {}
		}
		#endregion

		#region TAX MENU
		public bool CustOverdueEnabled
		{
			// Reads CustAgedOverdueEnabled, whose name differs from this property's.
			get { return ReportSecurityUtil.CustAgedOverdueEnabled; }
			set {}
		}
		#endregion

		#region RECEIVABLES MENU

		public bool SalesByJobEnabled
		{
			get { return ReportSecurityUtil.SalesByJobEnabled; }
			set {}
		}

		public bool SalesByPersonEnabled
		{
			get { return ReportSecurityUtil.SalesByPersonEnabled; }
			set {}
		}

		public bool PendingSOVisible
		{
			get { return ReportSecurityUtil.PendingSOVisible; }
			set {}
		}

		public bool PendingSOByCustVisible
		{
			get { return ReportSecurityUtil.PendingSOByCustVisible; }
			set {}
		}

		public bool PendingSOByCustEnabled
		{
			get { return ReportSecurityUtil.PendingSOByCustEnabled; }
			set {}
		}

		public bool PendingSOByInventVisible
		{
			get { return ReportSecurityUtil.PendingSOByInventVisible; }
			set {}
		}

		public bool PendingSOByInventEnabled
		{
			get { return ReportSecurityUtil.PendingSOByInventEnabled; }
			set {}
		}
		#endregion

		#region PAYROLL MENU
		public bool PayrollVisible
		{
			// PayrollVisible also gates PrintT4Enabled, PrintRL1Enabled and PrintROEEnabled.
			get { return ReportSecurityUtil.PayrollVisible; }
			set {}
		}

		public bool EmployeeEnabled
		{
			get { return ReportSecurityUtil.EmployeeEnabled; }
			set {}
		}

		public bool DedExpEnabled
		{
			get { return ReportSecurityUtil.DedExpEnabled; }
			set {}
		}

		public bool JobCatEnabled
		{
			get { return ReportSecurityUtil.JobCatEnabled; }
			set {}
		}

		public bool RemittanceEnabled
		{
			get
			{
				return ReportSecurityUtil.RemittanceEnabled;
			}
			set { }
		}

		public bool PIEREnabled
		{
			get { return ReportSecurityUtil.PIEREnabled; }
			set {}
		}

		public bool PrintT4Enabled
		{
			// PrintT4, PrintRL1 and PrintROE share one rule: payroll reports visible and payroll
			// journal report rights.
			get { return PayrollVisible && User.Instance.CanReportPayrollJournals(); }
			set {}
		}

		public bool PrintRL1Enabled
		{
			get { return PayrollVisible && User.Instance.CanReportPayrollJournals(); }
			set {}
		}

		public bool PrintROEEnabled
		{
			get { return PayrollVisible && User.Instance.CanReportPayrollJournals(); }
			set {}
		}
		#endregion

		#region INVENTORY MENU

		public bool InventServVisible
		{
			// Inventory report flags are passed through from ReportSecurityUtil; InventServVisible
			// also feeds FinancialSeperatorVisible.
			get { return ReportSecurityUtil.InventServVisible; }
			set {}
		}

		public bool InventSynEnabled
		{
			get { return ReportSecurityUtil.InventSynEnabled; }
			set {}
		}

		public bool InventFIFOVisible
		{
			get { return ReportSecurityUtil.InventFIFOVisible; }
			set {}
		}

		public bool InventFIFOEnabled
		{
			get { return ReportSecurityUtil.InventFIFOEnabled; }
			set {}
		}

		public bool InventSNumVisible
		{
			get { return ReportSecurityUtil.InventSNumVisible; }
			set {}
		}

		public bool InventSNumEnabled
		{
			get { return ReportSecurityUtil.InventSNumEnabled; }
			set {}
		}

		public bool InventQtyEnabled
		{
			get { return ReportSecurityUtil.InventQtyEnabled; }
			set {}
		}

		public bool InventStatEnabled
		{
			get { return ReportSecurityUtil.InventStatEnabled; }
			set {}
		}

		public bool InventSalesEnabled
		{
			get { return ReportSecurityUtil.InventSalesEnabled; }
			set {}
		}

		public bool InventTransEnabled
		{
			get { return ReportSecurityUtil.InventTransEnabled; }
			set {}
		}

		public bool PriceListEnabled
		{
			get { return ReportSecurityUtil.PriceListEnabled; }
			set {}
		}
		#endregion

		#region PROJECTS MENU
		public bool ProjectVisible
		{
			// Project report flags are passed through from ReportSecurityUtil.
			get { return ReportSecurityUtil.ProjectVisible; }
			set {}
		}

		public bool ProjectEnabled
		{
			get { return ReportSecurityUtil.ProjectEnabled; }
			set {}
		}

		/// <summary>
		/// Get-only, unlike its neighbours, so it cannot be assigned; it reads
		/// ReportSecurityUtil.ProjHoursByEmpVisible.
		/// </summary>
		public bool ProjHoursByEmployeeVisible
		{
			get { return ReportSecurityUtil.ProjHoursByEmpVisible; }
		}

		public bool ProjUnallocVisible
		{
			get { return ReportSecurityUtil.ProjUnallocVisible; }
			set {}
		}

		public bool ProjUnallocEnabled
		{
			get { return ReportSecurityUtil.ProjUnallocEnabled; }
			set {}
		}
		#endregion

		#region TIME & BILLING MENU
		public bool TSBillingVisible
		{
			// Time and billing flags are passed through from ReportSecurityUtil.
			get { return ReportSecurityUtil.TSBillingVisible; }
			set {}
		}

		public bool TSBillingEnabled
		{
			get { return ReportSecurityUtil.TSBillingEnabled; }
			set {}
		}

		public bool TSProjectVisible
		{
			get { return ReportSecurityUtil.TSProjectVisible; }
			set {}
		}

		public bool TSProjAllocEnabled
		{
			get { return ReportSecurityUtil.TSProjAllocEnabled; }
			set {}
		}
		#endregion

		#region LISTINGS MENU
		public bool RecurEntriesVisible
		{
			// Listing entries are passed through from ReportSecurityUtil as Visible and Enabled
			// pairs.
			get { return ReportSecurityUtil.RecurEntriesVisible; }
			set {}
		}

		public bool RecurEntriesEnabled
		{
			get { return ReportSecurityUtil.RecurEntriesEnabled; }
			set {}
		}

		public bool BankRecEntriesVisible
		{
			get { return ReportSecurityUtil.BankRecEntriesVisible; }
			set {}
		}

		public bool BankRecEntriesEnabled
		{
			get { return ReportSecurityUtil.BankRecEntriesEnabled; }
			set {}
		}

		public bool DSEntriesVisible
		{
			get { return ReportSecurityUtil.DSEntriesVisible; }
			set {}
		}

		public bool DSEntriesEnabled
		{
			get { return ReportSecurityUtil.DSEntriesEnabled; }
			set {}
		}

		public bool PayrollEntriesVisible
		{
			get { return ReportSecurityUtil.PayrollEntriesVisible; }
			set {}
		}

		public bool PayrollEntriesEnabled
		{
			get { return ReportSecurityUtil.PayrollEntriesEnabled; }
			set {}
		}

		public bool AssemblyEntriesVisible
		{
			get { return ReportSecurityUtil.AssemblyEntriesVisible; }
			set {}
		}

		public bool AssemblyEntriesEnabled
		{
			get { return ReportSecurityUtil.AssemblyEntriesEnabled; }
			set {}
		}

		public bool InventAdjEntriesVisible
		{
			get { return ReportSecurityUtil.InventAdjEntriesVisible; }
			set {}
		}

		public bool InventAdjEntriesEnabled
		{
			get { return ReportSecurityUtil.InventAdjEntriesEnabled; }
			set {}
		}		
		#endregion

		#region TRANSACTION DETAILS MENU
		public bool TransDetSeperatorVisible
		{
			// TransDetailMenuItemVisible is inherited; the separator shows if either it or the
			// unpaid entries group is visible.
			get { return TransDetailMenuItemVisible || UnpaidEntriesVisible; }
			set {}
		}

		public bool UnpaidEntriesVisible
		{
			get
			{
				// Unpaid entry reports apply only under cash accounting and need MODULES.VEN or
				// MODULES.CEN.
				return CompOther.Instance.IsCashAccounting
					&& (User.Instance.IncludeModule(MODULES.VEN) || User.Instance.IncludeModule(MODULES.CEN));
			}
			set { }
		}

		public bool UnpaidPurchaseVisible
		{
			// Narrows the unpaid group to the purchase side, which needs MODULES.VEN.
			get { return UnpaidEntriesVisible && User.Instance.IncludeModule(MODULES.VEN); }
			set{ }
		}

		public bool UnpaidPurchaseEnabled
		{
			get { return UnpaidPurchaseVisible && User.Instance.CanReportPurchaseJournal(); }
			set{ }
		}

		public bool UnpaidSalesVisible
		{
			// Narrows the unpaid group to the sales side, which needs MODULES.CEN.
			get{ return UnpaidEntriesVisible && User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool UnpaidSalesEnabled
		{
			get { return UnpaidSalesVisible && User.Instance.CanReportSalesJournal(); }
			set { }
		}
		#endregion

		#region PRINTINT BATCHES MENU
		public bool PrintBatchesVisible
		{
			get
			{
				// Get-only; the Print Batches menu shows when any of its eleven batch types is
				// visible.
				return BatchPOVisible
					|| BatchPmtChqVisible
					|| BatchSalesInvVisible
					|| BatchPackSlipVisible
					|| BatchSOVisible
					|| BatchSQVisible
					|| BatchReceiptVisible
					|| BatchPrlChqVisible
					|| BatchPrlPmtChqVisible
					|| BatchDDStubVisible
					|| BatchDSlipVisible;
			}
		}

		public bool BatchPOVisible
		{
			get
			{
				// Each batch type needs the matching journal edit right, the module and the
				// company's batch printing option. Every Batch*Enabled property simply returns its
				// Visible flag.
				return User.Instance.CanEditPurchaseJournal()
					&& User.Instance.IncludeModule(MODULES.VEN)
					&& CompVC.Instance.BatchPurOrders;
			}
		}

		public bool BatchPOEnabled
		{
			get { return BatchPOVisible; }
		}

		public bool BatchPmtChqVisible
		{
			get
			{
				return User.Instance.CanEditPaymentJournal()
					&& User.Instance.IncludeModule(MODULES.VEN)
					&& CompVC.Instance.BatchCheques;
			}
		}

		public bool BatchPmtChqEnabled
		{
			get { return BatchPmtChqVisible; }
		}

		public bool BatchSalesInvVisible
		{
			get
			{
				return User.Instance.CanEditSalesJournal()
					&& User.Instance.IncludeModule(MODULES.CEN)
					&& CompVC.Instance.BatchSalesInvcs;
			}
		}

		public bool BatchSalesInvEnabled
		{
			get { return BatchSalesInvVisible; }
		}

		public bool BatchPackSlipVisible
		{
			get
			{
				// Packing slips also require that the company has not hidden packing slips.
				return User.Instance.CanEditSalesJournal()
					&& User.Instance.IncludeModule(MODULES.CEN)
					&& CompVC.Instance.BatchPSlp
					&& !CompVC.Instance.HidePSlpC;
			}
		}

		public bool BatchPackSlipEnabled
		{
			get { return BatchPackSlipVisible; }
		}

		public bool BatchSOVisible
		{
			get
			{
				return User.Instance.CanEditSalesJournal()
					&& User.Instance.IncludeModule(MODULES.CEN)
					&& CompVC.Instance.BatchSalesOrders;
			}
		}

		public bool BatchSOEnabled
		{
			get { return BatchSOVisible; }
		}

		public bool BatchSQVisible
		{
			get
			{
				return User.Instance.CanEditSalesJournal()
					&& User.Instance.IncludeModule(MODULES.CEN)
					&& CompVC.Instance.BatchSalesQuotes;
			}
		}

		public bool BatchSQEnabled
		{
			get { return BatchSQVisible; }
		}

		public bool BatchReceiptVisible
		{
			get
			{
				return User.Instance.CanEditReceiptsJournal()
					&& User.Instance.IncludeModule(MODULES.CEN)
                    && CompVC.Instance.BatchReceipts;
			}
		}

		public bool BatchReceiptEnabled
		{
			get { return BatchReceiptVisible; }
		}

		public bool BatchPrlChqVisible
		{
			get
			{
				// Payroll cheques reuse the company's BatchCheques option, as do
				// BatchPmtChqVisible, BatchPrlPmtChqVisible and BatchDDStubVisible.
				return User.Instance.CanEditPayrollJournals()
					&& User.Instance.IncludeModule(MODULES.MEN)
					&& CompVC.Instance.BatchCheques;
			}
		}

		public bool BatchPrlChqEnabled
		{
			get { return BatchPrlChqVisible; }
		}

		public bool BatchPrlPmtChqVisible
		{
			get
			{
				// Needs both the payment and payroll edit rights and both MODULES.VEN and
				// MODULES.MEN, on top of BatchCheques.
				return User.Instance.CanEditPaymentJournal()
					&& User.Instance.CanEditPayrollJournals()
					&& User.Instance.IncludeModule(MODULES.VEN)
					&& User.Instance.IncludeModule(MODULES.MEN)
					&& CompVC.Instance.BatchCheques;
			}
		}

		public bool BatchPrlPmtChqEnabled
		{
			get { return BatchPrlPmtChqVisible; }
		}

		public bool BatchDDStubVisible
		{
			get
			{
				return User.Instance.CanEditPayrollJournals()
					&& User.Instance.IncludeModule(MODULES.MEN)
					&& CompVC.Instance.BatchCheques;
			}
		}

		public bool BatchDDStubEnabled
		{
			get { return BatchDDStubVisible; }
		}

		public bool BatchDSlipVisible
		{
            // Depends only on the company's deposit slip batch option, with no user right or
            // module check.
            get { return CompVC.Instance.BatchDepositSlip; }
		}

		public bool BatchDSlipEnabled
		{
			get { return BatchDSlipVisible; }
		}
		#endregion

		#region MAILING LABELS MENU
		public bool MailLabelVisible
		{
			get
			{
				// Mailing labels show when any of MODULES.VEN, CEN or MEN is included.
				return User.Instance.IncludeModule(MODULES.VEN)
					|| User.Instance.IncludeModule(MODULES.CEN)
					|| User.Instance.IncludeModule(MODULES.MEN);
			}
			set { }
		}

		public bool VendLabelVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool VendLabelEnabled
		{
			get
			{
				// Adds the vendor ledger report right to visibility.
				return VendLabelVisible
					&& User.Instance.IncludeModule(MODULES.VEN)
					&& User.Instance.CanReportVendorLedger();
			}
			set { }
		}

		public bool CustLabelVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool CustLabelEnabled
		{
			get
			{
				// Adds the customer ledger report right to visibility.
				return CustLabelVisible
					&& User.Instance.IncludeModule(MODULES.CEN)
					&& User.Instance.CanReportCustomerLedger();
			}
			set { }
		}

		public bool EmpLabelVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool EmpLabelEnabled
		{
			get
			{
				// Adds the employee ledger report right to visibility.
				return EmpLabelVisible
					&& User.Instance.IncludeModule(MODULES.MEN)
					&& User.Instance.CanReportEmployeeLedger();
			}
			set { }
		}
		#endregion

		#region MANAGEMENT MENU
		public bool MgmtReportVisible
		{
			get
			{
                // Management reports show when any of the six listed modules is included.
                return User.Instance.IncludeModule(MODULES.GEN)
					|| User.Instance.IncludeModule(MODULES.VEN)
					|| User.Instance.IncludeModule(MODULES.CEN)
					|| User.Instance.IncludeModule(MODULES.MEN)
					|| User.Instance.IncludeModule(MODULES.INVENT)
					|| User.Instance.IncludeModule(MODULES.JEN);
			}
			set { }
		}

		public bool AllMgmtEnabled
		{
			get
			{
				// When the menu is visible, general journal report rights alone are enough;
				// otherwise at least one included module must be paired with its own ledger report
				// right. For example, a user with only MODULES.INVENT and inventory ledger report
				// rights gets true, while one with MODULES.INVENT but only vendor ledger rights
				// gets false.
				if (MgmtReportVisible)
				{
					if (User.Instance.CanReportGeneralJournals() ||
						(User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportVendorLedger())
					|| (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportCustomerLedger())
					|| (User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanReportEmployeeLedger())
					|| (User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanReportInventoryLedger())
					|| (User.Instance.IncludeModule(MODULES.JEN) && User.Instance.CanReportProjectLedger()))
						return true;
				}
				// Reached when the menu is hidden or no qualifying right was found.
				return false;
			}
			set { }
		}

		public bool GeneralMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.GEN); }
			set { }
		}

		public bool GeneralMgmtEnabled
		{
			// Each management entry pairs a module with its ledger report right; this one uses the
			// account ledger.
			get { return GeneralMgmtVisible && User.Instance.CanReportAccountLedger(); }
			set { }
		}

		public bool PayableMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool PayableMgmtEnabled
		{
			get { return PayableMgmtVisible && User.Instance.CanReportVendorLedger(); }
			set { }
		}

		public bool RecMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool RecMgmtEnabled
		{
			get { return RecMgmtVisible && User.Instance.CanReportCustomerLedger(); }
			set { }
		}

		public bool PayrollMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool PayrollMgmtEnabled
		{
			get { return PayrollMgmtVisible && User.Instance.CanReportEmployeeLedger(); }
			set { }
		}

		public bool InventMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.INVENT); }
			set { }
		}

		public bool InventMgmtEnabled
		{
			get { return InventMgmtVisible && User.Instance.CanReportInventoryLedger(); }
			set { }
		}

		public bool ProjectMgmtVisible
		{
			get { return User.Instance.IncludeModule(MODULES.JEN); }
			set { }
		}

		public bool ProjectMgmtEnabled
		{
			get { return ProjectMgmtVisible && User.Instance.CanReportProjectLedger(); }
			set { }
		}
		#endregion

		#region OTHER PROPERTIES

		public bool MSOfficeVisible
		{
			// Constant true.
			get { return true; }
			set { }
		}

		//-ListSeparatorShow
		public override bool ListSeperatorVisible
		{
			// Get-only override: ListsMenuItemVisible is inherited and is combined with the group
			// list report flag.
			get { return ListsMenuItemVisible || GroupListVisible; }
		}

		public bool VerticalSeperatorVisible
		{
			get { return VerticalVisible; }
			set { }
		}

		public bool ForeAnalSeperatorVisible
		{
			get { return ForecastAnalVisible; }
			set { }
		}

		//-ReportSeperator
		public override bool FinancialSeperatorVisible
		{
			get
			{
				// Calls base.FinancialsMenuItemVisible explicitly, then ORs in the other report
				// group flags; PayablesVisible, ReceivablesVisible and TaxVisible are inherited.
				return base.FinancialsMenuItemVisible
					|| BankingVisible
					|| PayablesVisible
					|| ReceivablesVisible
					|| TaxVisible
					|| PayrollVisible
					|| InventServVisible
					|| ProjectVisible
					|| TSBillingVisible;
			}
		}

		public bool RcEntrySeperator
		{
			// The separators in this stretch each mirror the single group flag that follows them.
			get { return RecurEntriesVisible; }
			set { }
		}

		public bool PrintBatchSeperatorVisible
		{
			get { return PrintBatchesVisible; }
			set { }
		}

		public bool MailLabelSeperatorVisible
		{
			get { return MailLabelVisible; }
			set { }
		}

		public bool MgmtSeperatorVisible
		{
			get { return MgmtReportVisible; }
			set { }
		}

		public bool ExportEntryEnabled
		{
			// True only inside an accountant's copy database, the exact inverse of
			// AccountCopyVisible.
			get { return FileVer.Instance.IsAccountantCopyDB; }
			set { }
		}

		public bool HistoryVisible
		{
			get
			{
				// True when any included module among GEN, VEN, CEN, MEN and INVENT is not yet
				// marked ready. For example, MODULES.GEN ready but MODULES.VEN included and not
				// ready gives true.
				return (User.Instance.IncludeModule(MODULES.GEN) && !Company.Instance.ReadyGEN)
					|| (User.Instance.IncludeModule(MODULES.VEN) && !Company.Instance.ReadyVEN)
					|| (User.Instance.IncludeModule(MODULES.CEN) && !Company.Instance.ReadyCEN)
					|| (User.Instance.IncludeModule(MODULES.MEN) && !Company.Instance.ReadyMEN)
					|| (User.Instance.IncludeModule(MODULES.INVENT) && !Company.Instance.ReadyINV);
			}
			set { }
		}

		//-finishHistoryShow
		public bool FinishHistoryVisible
		{
			// FinishHistoryVisible and EnterHistoryVisible split on ReadyGEN, so at most one of
			// them is true. In the example above, GEN is ready, so Enter History shows and Finish
			// History is hidden.
			get { return HistoryVisible && !Company.Instance.ReadyGEN; }
			set { }
		}

		public bool EnterHistoryVisible
		{
			get { return HistoryVisible && Company.Instance.ReadyGEN; }
			set { }
		}

		public bool FinishHistoryEnabled
		{
			get
			{
				// Finishing history needs no open window and a sysadmin in exclusive mode.
				return FinishHistoryVisible
					&& !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive();
			}
			set { }
		}

		public bool EnterGenHistoryVisible
		{
			get { return User.Instance.IncludeModule(MODULES.GEN); }
			set { }
		}

		public bool EnterGenHistoryEnabled
		{
			get
			{
				// Each Enter*HistoryEnabled item needs its module included, that module not yet
				// ready, no open window, a sysadmin in exclusive mode and the matching ledger edit
				// right.
				return EnterGenHistoryVisible
                    && !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive()
					&& !Company.Instance.ReadyGEN
					&& User.Instance.CanEditAccountLedger();
			}
			set { }
		}

		public bool EnterPayHistoryVisible
		{
			get { return User.Instance.IncludeModule(MODULES.VEN); }
			set { }
		}

		public bool EnterPayHistoryEnabled
		{
			get
			{
				// Same rule for MODULES.VEN using ReadyVEN and the vendor ledger edit right.
				return EnterPayHistoryVisible
					&& !Company.Instance.ReadyVEN
					&& !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive()
					&& User.Instance.CanEditVendorLedger();
			}
			set { }
		}

		public bool EnterRecHistoryVisible
		{
			get { return User.Instance.IncludeModule(MODULES.CEN); }
			set { }
		}

		public bool EnterRecHistoryEnabled
		{
			get
			{
				// Same rule for MODULES.CEN using ReadyCEN and the customer ledger edit right.
				return EnterRecHistoryVisible
					&& !Company.Instance.ReadyCEN
					&& !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive()
					&& User.Instance.CanEditCustomerLedger();
			}
			set { }
		}

		public bool EnterPrlHistoryVisible
		{
			get { return User.Instance.IncludeModule(MODULES.MEN); }
			set { }
		}

		public bool EnterPrlHistoryEnabled
		{
			get
			{
				// Same rule for MODULES.MEN using ReadyMEN and the employee ledger edit right.
				return EnterPrlHistoryVisible
					&& !Company.Instance.ReadyMEN
					&& !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive()
					&& User.Instance.CanEditEmployeeLedger();
			}
			set { }
		}

		public bool EnterInvHistoryVisible
		{
			get { return User.Instance.IncludeModule(MODULES.INVENT); }
			set { }
		}

		public bool EnterInvHistoryEnabled
		{
			get
			{
				// Same rule for MODULES.INVENT using ReadyINV and the inventory ledger edit right.
				return EnterInvHistoryVisible
					&& !Company.Instance.ReadyINV
					&& !SAMisc.IsWindowOpen()
					&& User.Instance.IsSysadminAndExclusive()
					&& User.Instance.CanEditInventoryLedger();
			}
			set { }
		}

		#endregion
		#endregion
	}
}
