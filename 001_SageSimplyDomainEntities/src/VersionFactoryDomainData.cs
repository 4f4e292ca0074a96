/*
 * Chooses, once per company, the edition behaviour the domain entities see. CreateVersionFactory
 * reads the edition flags inherited from VersionFactoryBase and builds one of four nested classes:
 * Basic, Pro, Premium or Enterprise, each deriving from the one before. Some are built with a
 * VersionFactoryBridge. Callers use the static Instance, which caches that object until
 * PurgeSingletonOnCompanyClosed clears it. Virtual members supply journal names, report
 * permissions, feature switches and entity factories. Several factories hand off to the bridge
 * when one is present, and each edition overrides only what differs for it.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Singleton class to Access functionality dependent on SimplyPlatForm, Dept and InvCat
	/// </summary>
	public abstract class VersionFactoryDomainData : VersionFactoryBase
	{
		/// <summary>
		/// Null unless the bridge constructor was used. VersionHelper exposes it, and the Create
		/// methods and availability checks consult it before their own defaults.
		/// </summary>
		private VersionFactoryBridge m_versionBridge;
		private static VersionFactoryDomainData m_instance;

		/// <summary>
		/// Lazy: the first access after start-up or after a purge runs CreateVersionFactory, so the
		/// edition reflects the flags at that moment.
		/// </summary>
		public static VersionFactoryDomainData Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = CreateVersionFactory();
				}
				return m_instance;
			}
		}
	
        protected override void PurgeSingletonOnCompanyClosed()
		{
			// Clearing the cache makes the next Instance access build a new factory. Without it, a
			// new company would keep the previous company's edition object and bridge.
			m_instance = null;
		}

		protected VersionFactoryDomainData()
		{
		}

        protected VersionFactoryDomainData(VersionFactoryBridge versionBridge)
		{
			m_versionBridge = versionBridge;
		}

		#region VersionOverrids

		#region Factory/Cache methods

		/// <summary>
		/// Every object CreateVersionFactory returns derives from Basic, which overrides both
		/// journal names. These _LITE defaults are therefore not what Instance callers get.
		/// </summary>
		public virtual string SalesJournalName
		{
			get{ return SimplyLanguage.Instance.GetString("Lingo","TERM_N_SLJ_LITE"); }
		}

		public virtual string PurchaseJournalName
		{
			get{ return SimplyLanguage.Instance.GetString("Lingo","TERM_N_PUJ_LITE");  }
		}

		public virtual bool CheckInternalActivityItem
		{
			get{return false;}
		}

		#endregion
		
		#region Reports
		
		/// <summary>
		/// Base permissions map each report onto one coarse right of the current User. These rights
		/// are bank rec, general journals, sales journal, inventory journals, account ledger or
		/// deposit slip. Enterprise replaces most of them with per-report checks.
		/// </summary>
		public virtual bool CanReportBankRecTransReport()
		{
			return User.Instance.CanReportBankRec();
		}

		public virtual bool CanReportBalanceSheet()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
        public virtual bool CanReportIncomeStatement()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportTrialBalance()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportCashFlowProjection()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportStatementOfCashFlows()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportGeneralLedger()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportBudget()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportREGL()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportUREGL()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportMPBS()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportMPIS()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportMPTB()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportDeptBS()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportDeptIS()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportDeptTB()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportHistBalTB()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportGMIS()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportForecast()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}

        /// <summary>
        /// Enterprise overrides none of these four checks: customer analysis, product analysis,
        /// sales synopsis and sales receipts. They keep these User checks in every edition.
        /// </summary>
        public virtual bool CanReportCustomerAnalysis()
		{
			return 	User.Instance.CanReportSalesJournal();
		}
		public virtual bool CanReportProductAnalysis()
		{
			return 	User.Instance.CanReportInventoryJournals();
		}
		public virtual bool CanReportSalesSynopsis()
		{
			return 	User.Instance.CanReportSalesJournal();
		}
		public virtual bool CanReportSalesReceipts()
		{
			return 	User.Instance.CanReportSalesJournal();
		}
		public virtual bool CanReportTax()
		{
			return 	User.Instance.CanReportSalesJournal();
		}
		public virtual bool CanReportAllEntries()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportChartOfAccounts()
		{
			return 	User.Instance.CanReportAccountLedger();
		}
		public virtual bool CanReportAccountList()
		{
			return 	User.Instance.CanReportAccountLedger();
		}
		public virtual bool CanReportGeneralJournal()
		{
			return 	User.Instance.CanReportGeneralJournals();
		}
		public virtual bool CanReportAccountReconciliation()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportDepositSlip()
		{
			return 	User.Instance.CanReportDepositSlip();
		}
		public virtual bool CanReportBankAccountTransaction()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportImportedOnlineTransaction()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportOnlineAccountStatements()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportChequeLog()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportDirectDepositLog()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportAccountReconciliationJournal()
		{
			return 	User.Instance.CanReportBankRec();
		}
		public virtual bool CanReportDepositSlipTransaction()
		{
			return 	User.Instance.CanReportDepositSlip();
		}
		public virtual bool CanReportRTGeneral()
		{
			return User.Instance.CanReportGeneralJournals();
		}
		
		
		/// <summary>
		/// The budget and comparison switches reuse the general journal right here. Enterprise
		/// routes them to CanAccessAllGJReports instead.
		/// </summary>
		public virtual bool SalesBudgetEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		public virtual bool ExpBudgetEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		public virtual bool RevAccountEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		public virtual bool ExpAccountEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		public virtual bool ExpProfitEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		public virtual bool RevCompareEnabled()
		{
			return User.Instance.CanReportGeneralJournals();
		}

		#endregion
		
		#region Domain	
        
		/// <summary>
		/// Ignores the bridge. Premium and Enterprise return AccountRangesPremium, with its own
		/// number mapping.
		/// </summary>
		public virtual AccountRanges CreateAccountRanges()
		{
            return new AccountRanges();
		}

		public virtual AccountListRec CreateAccountListRec()
		{
			// The same pattern runs through all the Create methods below. A bridge, when present,
			// builds the object; otherwise the default type is built here.
			if (VersionHelper != null)
			{
				return VersionHelper.CreateAccountListRec();
			}
            return new AcctListRec();
		}

		public virtual IListRectList CreateAccountListRecList()
		{
			if (VersionHelper != null)
			{
				return VersionHelper.CreateAccountListRecList();
			}
            return new AcctListRecList();
		}

		public virtual AccountUtil CreateAccountUtil()
		{
			if (VersionHelper != null)
			{
				return VersionHelper.CreateAccountUtil();
			}
			return new AccountUtil();
		}

        public virtual Sage.Simply.DataTypes.IAcctNum CreateAccountNum()
		{
			return new AcctNum();
        }

        /// <summary>
        /// deptID is ignored at this level. Pro and later editions build a department-aware number
        /// when the company has departments.
        /// </summary>
        public virtual Sage.Simply.DataTypes.IAcctNum CreateAccountNum(int numAsID, int deptID)
        {
            return new AcctNum(numAsID);
        }

        /// <summary>
        /// Non-virtual shortcut that passes department 0 through the virtual overload, so edition
        /// overrides still take effect.
        /// </summary>
        public Sage.Simply.DataTypes.IAcctNum CreateAccountNum(int numAsID)
        {
            return CreateAccountNum(numAsID, 0);
        }

		/// <summary>
		/// These internal-service and discount switches are off by default; Pro and later editions
		/// change them.
		/// </summary>
		public virtual bool HasInternalServiceFeature()
		{
			return false;
		}

		public virtual bool AllowInternalCustomer()
		{
			return false;
		}

		public virtual bool CalcCenLineDiscount()
		{
			return false;
		}

		public virtual DateUtil CreateDateUtil()
		{
			if (VersionHelper != null)
			{
				return VersionHelper.CreateDateUtil();
			}
			return new DateUtil();
		}
		#endregion
		#endregion

        #region Overrides-internal calls made by domain entities

		internal VersionFactoryBridge VersionHelper
		{
			get{ return m_versionBridge; }
		}

		/// <summary>
		/// Does nothing below Enterprise, which loads per-report rights here.
		/// </summary>
		internal virtual void LoadUserRptAccessRights( int userId ){}

		/// <summary>
		/// Below Enterprise, deposit slip and bank rec access follow the general journal flag
		/// alone; the first argument is not read.
		/// </summary>
		internal virtual bool HasAccessToDepositSlip(bool DSAccess, bool GJAccess)
		{
			return GJAccess;
		}

		internal virtual bool HasAccessToBankRec(bool BRAccess, bool GJAccess)
		{
			return GJAccess;
		}

        internal virtual bool HasAccessToGeneralJournal(bool GJAccess)
		{
			return GJAccess;
		}

		internal virtual bool HasAccessToGeneralLedger(bool GLAccess)
		{
			return GLAccess;
		}

		/// <summary>
		/// A bridge's answer wins when present. Otherwise the edition decides: Pro and later say
		/// yes, Basic says no.
		/// </summary>
		internal bool DeptAvailable()
		{
			if (VersionHelper != null)
			{
				return VersionHelper.DeptAvailable();
			}
			return DeptAvailableInternal();
		}
		
		internal virtual bool DeptAvailableInternal()
		{
			return false;
		}

		/// <summary>
		/// Same pattern as DeptAvailable. Without a bridge, InvCatAvailableInternal is true only
		/// from Premium upward.
		/// </summary>
		internal bool InvCatAvailable()
		{
			if (VersionHelper != null)
			{
				return VersionHelper.InvCatAvailable();
			}
            return InvCatAvailableInternal();
		}
		
		internal virtual bool InvCatAvailableInternal()
		{
			return false;
		}

		/// <summary>
		/// The base group factories already build the Pro group variants. Pro's overrides make the
		/// same calls, so every edition gets these groups.
		/// </summary>
		internal virtual AssetAcctGroup CreateAssetAcctGroup()
		{
            return AssetAcctGroupPro.CreateAccountGroup();
        }

		internal virtual LiabilityAcctGroup CreateLiabilityAcctGroup()
		{
            return LiabilityAcctGroupPro.CreateAccountGroup();
        }

		internal virtual EquityAcctGroup CreateEquityAcctGroup()
		{
            return EquityAcctGroupPro.CreateAccountGroup();
        }

		internal virtual RevenueAcctGroup CreateRevenueAcctGroup()
		{
            return RevenueAcctGroupPro.CreateAccountGroup();
        }

		internal virtual ExpenseAcctGroup CreateExpenseAcctGroup()
		{
            return ExpenseAcctGroupPro.CreateAccountGroup();
        }
		
		#endregion
	
		#region IsOverride

		/// <summary>
		/// The checks run in order and the first true flag wins: Enterprise before Premium before
		/// Pro. Only the consolidated Enterprise and Premium cases get a ConsdVersionFactoryBridge.
		/// When no flag matches, Basic is built.
		/// </summary>
		private static VersionFactoryDomainData CreateVersionFactory()
		{
			if(IsEnterprise_Consd)
            {
				return new VersionFactoryDomainDataEnterprise(new ConsdVersionFactoryBridge());
			}
			if(IsEnterprise)
            {
				return new VersionFactoryDomainDataEnterprise();
			}
			if (IsPremium_Consd)
			{
				return new VersionFactoryDomainDataPremium(new ConsdVersionFactoryBridge());
			}
			if(IsPremium)
			{
				return new VersionFactoryDomainDataPremium();
			}
			if(IsPro)
			{
				return new VersionFactoryDomainDataPro();
			}
			return new VersionFactoryDomainDataBasic();
		}

		#endregion

        #region Basic

		/// <summary>
		/// Lowest edition and base of every other edition class. It supplies the journal names
		/// without the _LITE suffix.
		/// </summary>
		private class VersionFactoryDomainDataBasic : VersionFactoryDomainData
		{
			public VersionFactoryDomainDataBasic()
			{}
			public VersionFactoryDomainDataBasic(VersionFactoryBridge versionBridge) : base(versionBridge)
			{}

		#region VersionOverrids

		#region Factory/Cache methods

		public override string SalesJournalName
		{
			get{
				// Inherited unchanged by Pro, Premium and Enterprise, so this key is used in every
				// edition.
				return SimplyLanguage.Instance.GetString("Lingo","TERM_N_SLJ");
			}
		}

		public override string PurchaseJournalName
		{
			get{
				return SimplyLanguage.Instance.GetString("Lingo","TERM_N_PUJ");
			}
		}

		#endregion
		#endregion

		#region Domain
			/// <summary>
			/// Keeps departments unavailable for Basic unless a bridge says otherwise.
			/// </summary>
			internal override bool DeptAvailableInternal()
			{
				return false;
			}
		#endregion
		}
		#endregion
        #region Pro

		/// <summary>
		/// Pro edition: internal activity item checks, department-aware account numbers, internal
		/// service features and line discount calculation.
		/// </summary>
		private class VersionFactoryDomainDataPro : VersionFactoryDomainDataBasic
		{
            public VersionFactoryDomainDataPro()
			{}

			public VersionFactoryDomainDataPro(VersionFactoryBridge versionBridge) : base(versionBridge)
			{}

            #region Factory/Cache methods

			public override bool CheckInternalActivityItem
			{
				get
				{
					return true;
				}
			}

			#endregion

			#region Reports

			public override Sage.Simply.DataTypes.IAcctNum CreateAccountNum()
			{
				// HasDepartments is read on every call. The number type follows the current
				// company setting: AcctNumDeptID when departments are on, the plain base number
				// otherwise.
				if (CompOther.Instance.HasDepartments)
				{
					return new AcctNumDeptID();
				}
				return base.CreateAccountNum();
			}

			public override Sage.Simply.DataTypes.IAcctNum CreateAccountNum(int numAsID, int deptID)
			{
				if (CompOther.Instance.HasDepartments)
				{
					return new AcctNumDeptID(numAsID, deptID);
				}
				return base.CreateAccountNum(numAsID, deptID);
			}

			#endregion

			#region Domain
			
			public override bool HasInternalServiceFeature()
			{
				return true;
			}

			public override bool AllowInternalCustomer()
			{
				return true;
			}

			/// <summary>
			/// A bridge decides when present; otherwise the CDiscLine value of CompVC is returned.
			/// The nested class can read the outer private field directly.
			/// </summary>
			public override bool CalcCenLineDiscount()
			{
				if (m_versionBridge != null)
				{
					return m_versionBridge.CalcCenLineDiscount();
				}
				return CompVC.Instance.CDiscLine;
			}

			internal override AssetAcctGroup CreateAssetAcctGroup()
			{
				return AssetAcctGroupPro.CreateAccountGroup();
			}

			internal override bool DeptAvailableInternal()
			{
				return true;
			}

			internal override LiabilityAcctGroup	CreateLiabilityAcctGroup()
			{
				return LiabilityAcctGroupPro.CreateAccountGroup();
			}

			internal override EquityAcctGroup CreateEquityAcctGroup()
			{
				return EquityAcctGroupPro.CreateAccountGroup();
			}

			internal override RevenueAcctGroup CreateRevenueAcctGroup()
			{
				return RevenueAcctGroupPro.CreateAccountGroup();
			}

			internal override ExpenseAcctGroup CreateExpenseAcctGroup()
			{
				return ExpenseAcctGroupPro.CreateAccountGroup();
			}

			#endregion
		}
        #endregion
        #region Premium

		/// <summary>
		/// Premium edition: adds inventory categories and the premium account-range mapping.
		/// </summary>
		private class VersionFactoryDomainDataPremium : VersionFactoryDomainDataPro
		{
			public VersionFactoryDomainDataPremium()
			{}

			public VersionFactoryDomainDataPremium(VersionFactoryBridge versionBridge) : base(versionBridge)
			{}

			#region Reports

			/// <summary>
			/// Turns on inventory categories when no bridge overrides DeptAvailable-style checks
			/// via InvCatAvailable.
			/// </summary>
			internal override bool InvCatAvailableInternal()
			{
				return true;
			}

			#endregion

			#region Domain

			/// <summary>
			/// Callers of CreateAccountRanges in Premium and Enterprise get the subclass whose
			/// GetNewAcctNumForNewRanges shifts numbers into the configured ranges.
			/// </summary>
			public override AccountRanges CreateAccountRanges()
			{
				return new AccountRangesPremium();
			}
			#endregion
		}
		#endregion
		#region Enterprise

		/// <summary>
		/// Enterprise edition: report permissions come from UserRptAccessRights, per report,
		/// instead of coarse User rights. The journal and ledger access checks depend on the
		/// consolidated flag.
		/// </summary>
		private class VersionFactoryDomainDataEnterprise : VersionFactoryDomainDataPremium
		{
			public VersionFactoryDomainDataEnterprise()
			{}

			public VersionFactoryDomainDataEnterprise(VersionFactoryBridge versionBridge) : base(versionBridge)
			{}

		#region Domain
			/// <summary>
			/// Loads the user's per-report rights into the UserRptAccessRights singleton. The
			/// CanReport overrides below query that same singleton.
			/// </summary>
			internal override void LoadUserRptAccessRights( int userId )
			{
				UserRptAccessRights.Instance.LoadCurrentUserRptAccessRights(userId);
			}

			/// <summary>
			/// With the consolidated flag the general journal flag decides, as in lower editions.
			/// Otherwise the deposit slip flag decides.
			/// </summary>
			internal override bool HasAccessToDepositSlip(bool DSAccess, bool GJAccess)
			{
				if (IsEnterprise_Consd)
				{
					return GJAccess;
				}
				return DSAccess;
			}

			internal override bool HasAccessToBankRec(bool BRAccess, bool GJAccess)
			{
				if (IsEnterprise_Consd)
				{
					return GJAccess;
				}
				return BRAccess;
			}

			internal override bool HasAccessToGeneralJournal(bool GJAccess)
			{
				if (IsEnterprise_Consd)
				{
					return GJAccess;
				}
				// Outside consolidated mode the GJAccess argument is ignored. Access goes through
				// Instance, which resolves to the per-report CanReportGeneralJournal below when
				// this object is the cached instance.
				return VersionFactoryDomainData.Instance.CanReportGeneralJournal();
			}

			internal override bool HasAccessToGeneralLedger(bool GLAccess)
			{
				if (IsEnterprise_Consd)
				{
					return GLAccess;
				}
				// Same routing as the general journal check, using the general ledger report
				// override.
				return VersionFactoryDomainData.Instance.CanReportGeneralLedger();
			}

			#endregion
		#region VersionOverrids
			#region Reports
		
			/// <summary>
			/// Each override passes one fixed number to CanAccessReport rather than reading a
			/// coarse User right.
			/// </summary>
			public override bool CanReportBankRecTransReport()
			{
				return UserRptAccessRights.Instance.CanAccessReport(245);
			}

			public override bool CanReportBalanceSheet()
			{
				return UserRptAccessRights.Instance.CanAccessReport(240);
			}
			public override bool CanReportIncomeStatement()
			{
				return UserRptAccessRights.Instance.CanAccessReport(241);
			}
			public override bool CanReportTrialBalance()
			{
				return UserRptAccessRights.Instance.CanAccessReport(242);
			}
			public override bool CanReportCashFlowProjection()
			{
				return UserRptAccessRights.Instance.CanAccessReport(243);
			}

			public override bool CanReportStatementOfCashFlows()
			{
				return UserRptAccessRights.Instance.CanAccessReport(289);
			}

			public override bool CanReportGeneralLedger()
			{
				return UserRptAccessRights.Instance.CanAccessReport(244);
			}

			public override bool CanReportBudget()
			{
				return UserRptAccessRights.Instance.CanAccessReport(383);
			}
			public override bool CanReportREGL()
			{
				return UserRptAccessRights.Instance.CanAccessReport(290);
			}
			public override bool CanReportUREGL()
			{
				return UserRptAccessRights.Instance.CanAccessReport(291);
			}
			public override bool CanReportMPBS()
			{
				return UserRptAccessRights.Instance.CanAccessReport(297);
			}
			public override bool CanReportMPIS()
			{
				return UserRptAccessRights.Instance.CanAccessReport(298);
			}
			public override bool CanReportMPTB()
			{
				return UserRptAccessRights.Instance.CanAccessReport(299);
			}
			public override bool CanReportDeptBS()
			{
				return UserRptAccessRights.Instance.CanAccessReport(391);
			}
			public override bool CanReportDeptIS()
			{
				return UserRptAccessRights.Instance.CanAccessReport(392);
			}
			public override bool CanReportDeptTB()
			{
				return UserRptAccessRights.Instance.CanAccessReport(393);
			}
			public override bool CanReportHistBalTB()
			{
				return UserRptAccessRights.Instance.CanAccessReport(242);
			}
			public override bool CanReportGMIS()
			{
				return UserRptAccessRights.Instance.CanAccessReport(319);
			}
			public override bool CanReportForecast()
			{
				return UserRptAccessRights.Instance.CanAccessReport(379);
			}
			public override bool CanReportTax()
			{
				return UserRptAccessRights.Instance.CanAccessReport(257);
			}
			public override bool CanReportAllEntries()
			{
				return UserRptAccessRights.Instance.CanAccessReport(227);
			}
			public override bool CanReportChartOfAccounts()
			{
				return UserRptAccessRights.Instance.CanAccessReport(221);
			}
			public override bool CanReportAccountList()
			{
				return UserRptAccessRights.Instance.CanAccessReport(300);
			}
			public override bool CanReportGeneralJournal()
			{
				return UserRptAccessRights.Instance.CanAccessReport(228);
			}
			public override bool CanReportAccountReconciliation()
			{
				return UserRptAccessRights.Instance.CanAccessReport(318);
			}
			public override bool CanReportDepositSlip()
			{
				return UserRptAccessRights.Instance.CanAccessReport(381);
			}
			public override bool CanReportBankAccountTransaction()
			{
				return UserRptAccessRights.Instance.CanAccessReport(412);
			}
			public override bool CanReportImportedOnlineTransaction()
			{
				return UserRptAccessRights.Instance.CanAccessReport(246);
			}
			public override bool CanReportOnlineAccountStatements()
			{
				return UserRptAccessRights.Instance.CanAccessReport(247);
			}
			public override bool CanReportChequeLog()
			{
				return UserRptAccessRights.Instance.CanAccessReport(312);
			}
			public override bool CanReportDirectDepositLog()
			{
				return UserRptAccessRights.Instance.CanAccessReport(346);
			}
			public override bool CanReportAccountReconciliationJournal()
			{
				return UserRptAccessRights.Instance.CanAccessReport(229);
			}
			public override bool CanReportDepositSlipTransaction()
			{
				return UserRptAccessRights.Instance.CanAccessReport(407);
			}
			/// <summary>
			/// The RT general report and the budget and comparison switches below all require
			/// CanAccessAllGJReports rather than a single report number.
			/// </summary>
			public override bool CanReportRTGeneral()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool SalesBudgetEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool ExpBudgetEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool RevAccountEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool ExpAccountEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool ExpProfitEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			public override bool RevCompareEnabled()
			{
				return UserRptAccessRights.Instance.CanAccessAllGJReports();
			}
			#endregion
		#endregion
	}
		#endregion
	} // End of class VersionFactoryDomainData 
}
