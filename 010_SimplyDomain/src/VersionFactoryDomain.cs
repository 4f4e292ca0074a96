/*
 * Picks one edition-specific factory and hands out, from that object, report option models, report
 * builders, ledger models, version-difference objects, display strings and feature flags.
 * CreateVersionFactory chooses one of five private nested subclasses from the edition flags. Those
 * subclasses form a chain Lite → Basic → Pro → Premium → Enterprise, where each inherits the
 * previous edition's answers and overrides some of them. Many public members first check
 * m_versionBridge: when a bridge was supplied, which happens only for the consolidated Premium and
 * Enterprise cases, the bridge answers; otherwise a protected ...Internal virtual answers.
 * Instance is built on first read and cached until PurgeSingletonOnCompanyClosed clears it.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.FinancialReports.StatementCashFlowReport;
using Simply.Domain.Reports.FinancialReports.UREGL;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport;
using Simply.Domain.Reports.RecurrTransReport;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Sage.Simply.InteropToLegacy;

using Simply.Domain.Journals;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Journals.APARJournals.APJournals;
using Simply.Domain.Journals.APARJournals.ARJournals;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.LearnSystem.Common;
using Simply.Domain.Utility;

namespace Simply.Domain
{
    /// <summary>
    /// Abstract root whose virtual members give the narrowest answers, mostly false or a Lite type,
    /// which the nested editions then widen. The abstract members have no default, so every
    /// concrete edition must supply them.
    /// </summary>
    public abstract class VersionFactoryDomain : VersionFactoryBase
    {
        #region private
        /// <summary>
        /// Null for every edition built with the parameterless constructor. When the protected
        /// constructor sets it, the bridge takes over the answers of every member that tests it.
        /// Nested editions read it directly as well, for example in CalcCenLineDiscount,
        /// DBStatusVisible and the Enterprise SetupUserString.
        /// </summary>
        private VersionFactoryBridge m_versionBridge;

        /// <summary>
        /// Cached factory. It is null until Instance is first read, and null again after
        /// PurgeSingletonOnCompanyClosed runs.
        /// </summary>
        private static VersionFactoryDomain m_instance;

        /// <summary>
        /// Help topic ids returned by SetupUserHelpId. Which one applies depends on whether the
        /// user is an admin and, in Enterprise, on whether a bridge is present.
        /// </summary>
        private const int SetupPasswordHelpId = 3555;
        private const int SetupUsersHelpId = 3550;
        private const int SetupUserRoleHelpId = 3552;
        #endregion

        /// <summary>
        /// Creates the factory on first read and returns that same object on later reads. After
        /// PurgeSingletonOnCompanyClosed resets the field, the next read runs CreateVersionFactory
        /// again and re-reads the edition flags.
        /// </summary>
        public static VersionFactoryDomain Instance => m_instance ?? (m_instance = CreateVersionFactory());

        /// <summary>
        /// Overrides the base hook. Dropping the cached instance means the next company opened gets
        /// a newly chosen factory instead of the one built for the company just closed.
        /// </summary>
        protected override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        /// <summary>
        /// Used by editions built without a bridge. m_versionBridge stays null, so every
        /// bridge-aware member falls back to its Internal virtual or its local value.
        /// </summary>
        protected VersionFactoryDomain()
        {
        }

        /// <summary>
        /// Used for the consolidated variants. A non-null bridge redirects the bridge-aware members
        /// to it; passing null behaves like the parameterless constructor.
        /// </summary>
        protected VersionFactoryDomain(VersionFactoryBridge versionBridge)
        {
            m_versionBridge = versionBridge;
        }

        /// <summary>
        /// Default AR invoice row account number, built from a fixed value. Basic and above replace
        /// it with a number created by VersionFactoryDomainData.
        /// </summary>
        public virtual IAcctNum CreateARInvoiceRowAccountNum()
        {
            return new AcctNum(42000000);
        }

        /// <summary>
        /// AP counterpart of the method above. It also uses a fixed value here and is replaced from
        /// Basic on.
        /// </summary>
        public virtual IAcctNum CreateAPInvoiceRowAccountNum()
        {
            return new AcctNum(52000000);
        }

        /// <summary>
        /// Returns 0 for every input at this level, so the supplied id is discarded. Basic and
        /// above return inventId unchanged; for example, GetInventIdToSet(17) gives 0 in Lite and
        /// 17 in Basic.
        /// </summary>
        public virtual int GetInventIdToSet(int inventId)
        {
            return 0;
        }

        /// <summary>
        /// Only Enterprise returns a different type, SharedNumEnterprice.
        /// </summary>
        public virtual SharedNumVersionDiff CreateSharedNumVersionDiff()
        {
            return new SharedNumVersionDiff();
        }

        /// <summary>
        /// With a bridge, the bridge applies the status. Otherwise the edition's
        /// SetClassicViewStatusInternal runs: Lite always forces classic view, and Basic and above
        /// set it from the user's start preference.
        /// </summary>
        public void SetClassicViewStatus()
        {
            if (m_versionBridge != null)
            {
                m_versionBridge.SetClassicViewStatus();
            }
            else
            {
                SetClassicViewStatusInternal();
            }
        }

        /// <summary>
        /// Each edition supplies how classic view is applied. This is reached only when no bridge
        /// exists.
        /// </summary>
        protected abstract void SetClassicViewStatusInternal();

        /// <summary>
        /// Bridge-first creator; the report creators below follow the same two-step pattern.
        /// Without a bridge, Lite, Basic, Pro and Premium each return their own validation utility,
        /// and Enterprise inherits Premium's.
        /// </summary>
        public ReportValidationUtil CreateReportValidationUtil()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateReportValidationUtil();
            }

            return CreateReportValidationUtilInternal();
        }

        /// <summary>
        /// Without a bridge, Lite returns the Lite options model. Basic returns the plain
        /// TrialBalanceReportOptionsModel, and Pro and later editions keep it because they do not
        /// override this creator.
        /// </summary>
        public TrialBalanceReportOptionsModel CreateTrialBalanceReportOptionsModel()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateTrialBalanceReportOptionsModel();
            }

            return CreateTrialBalanceReportOptionsModelInternal();
        }

        /// <summary>
        /// Results without a bridge: Lite gives the Lite model, Basic the Basic model, Pro the Pro
        /// model, and Premium and Enterprise the Premium model.
        /// </summary>
        public BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModel()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateBalanceSheetReportOptionsModel();
            }

            return CreateBalanceSheetReportOptionsModelInternal();
        }

        /// <summary>
        /// Results without a bridge: Lite gives the Lite model, Basic the Basic model, Pro the
        /// plain IncomeStatementReportOptionsModel, Premium its own model and Enterprise its own
        /// model.
        /// </summary>
        public IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModel()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateIncomeStatementReportOptionsModel();
            }

            return CreateIncomeStatementReportOptionsModelInternal();
        }

        /// <summary>
        /// Without a bridge, Lite gets the Lite builder from the base default, Basic the plain
        /// builder, and Pro and later the Pro builder.
        /// </summary>
        public GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilder()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateGeneralLedgerReportBuilder();
            }

            return CreateGeneralLedgerReportBuilderInternal();
        }

        /// <summary>
        /// There is no edition-specific variant: without a bridge, every edition gets a plain
        /// AcctListReportBuilder. Only the bridge can substitute another builder.
        /// </summary>
        public AcctListReportBuilder CreateAcctListReportBuilder()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateAcctListReportBuilder();
            }

            return new AcctListReportBuilder();
        }

        /// <summary>
        /// This member is non-virtual, so editions cannot vary it. The options are handed unchanged
        /// to either the bridge or the constructor.
        /// </summary>
        public GeneralLedgerReportInfo CreateGeneralLedgerReportInfo(GeneralLedgerOptionsModel options)
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateGeneralLedgerReportInfo(options);
            }

            return new GeneralLedgerReportInfo(options);
        }

        /// <summary>
        /// The unpaid flag passes unchanged to whichever creator answers. Without a bridge, Pro and
        /// above wrap it in JourEntriesProPremReportOptions, and lower editions use the plain type.
        /// </summary>
        public JourEntriesReportOptions CreateJourEntriesReportOptions(bool unpaid)
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateJourEntriesReportOptions(unpaid);
            }

            return CreateJourEntriesReportOptionsInternal(unpaid);
        }

        /// <summary>
        /// Like the account list builder, this has no edition variant; only a bridge changes the
        /// result.
        /// </summary>
        public JourEntriesReportBuilder CreateJourEntriesReportBuilder()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateJourEntriesReportBuilder();
            }

            return new JourEntriesReportBuilder();
        }

        /// <summary>
        /// Results without a bridge: Lite and Basic get the Basic options, Pro the Pro options, and
        /// Premium and Enterprise the Prem options.
        /// </summary>
        public StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModel()
        {
            if (m_versionBridge != null)
            {
                return m_versionBridge.CreateStatementCashFlowReportOptionsModel();
            }

            return CreateStatementCashFlowReportOptionsModelInternal();
        }

        /// <summary>
        /// Not bridge-aware. Lite returns the Lite options, Basic the full
        /// InMemJourEntriesReportOptions, and Pro and later editions the ProPrem type.
        /// </summary>
        public virtual InMemJourEntriesReportOptions CreateJourEntriesInMemReportOptions()
        {
            return new InMemJourEntriesReportOptionsLite();
        }

        /// <summary>
        /// The protected Internal creators below are the non-bridge halves of the public creators
        /// above. Overriding one changes what callers receive only when m_versionBridge is null.
        /// </summary>
        protected virtual ReportValidationUtil CreateReportValidationUtilInternal()
        {
            return new ReportValidationUtilLite();
        }

        protected virtual IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal()
        {
            return new IncomeStatementReportOptionsModel();
        }

        /// <summary>
        /// Premium and Enterprise return the Premium variant; lower editions return the plain
        /// model.
        /// </summary>
        public virtual GMIncomeStatementReportOptionsModel CreateGMIncomeStatementReportOptionsModel()
        {
            return new GMIncomeStatementReportOptionsModel();
        }

        /// <summary>
        /// Only Pro and later editions change the info type. The options object goes straight to
        /// the constructor in every case.
        /// </summary>
        public virtual TrialBalanceReportInfo CreateTrialBalanceReportInfo(TrialBalanceReportOptionsModel options)
        {
            return new TrialBalanceReportInfo(options);
        }

        protected virtual TrialBalanceReportOptionsModel CreateTrialBalanceReportOptionsModelInternal()
        {
            return new TrialBalanceReportOptionsModelLite();
        }

        /// <summary>
        /// Lite gets the plain info, Basic BalanceSheetReportInfoBasic, and Pro and later editions
        /// BalanceSheetReportInfoPro.
        /// </summary>
        public virtual BalanceSheetReportInfo CreateBalanceSheetReportInfo(BalanceSheetReportOptionsModel options)
        {
            return new BalanceSheetReportInfo(options);
        }

        protected virtual BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModelInternal()
        {
            return new BalanceSheetReportOptionsModelLite();
        }

        protected virtual StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModelInternal()
        {
            return new StatementCashFlowReportOptionsBasic();
        }

        /// <summary>
        /// Premium and Enterprise return ProjectActualBudgetReportOptionsPremium; lower editions
        /// return the plain options.
        /// </summary>
        public virtual ProjectActualBudgetReportOptions CreateProjectActualBudgetReportOptionsModel()
        {
            return new ProjectActualBudgetReportOptions();
        }

        /// <summary>
        /// Lite returns the Lite ledger model, Basic the plain model, and Pro and later editions
        /// the Pro model.
        /// </summary>
        public virtual Ledgers.AccountLedgerModel CreateAccountLedgerModel()
        {
            return new Ledgers.AccountLedgerModel();
        }

        /// <summary>
        /// Builds the account list for the given filter and sorts it by display string before
        /// returning it. Pro overrides this: when the company has departments it returns a
        /// department-aware list, and otherwise it defers here.
        /// </summary>
        public virtual LedgersUtil.AccountListModel CreateAccountListModel(LedgersUtil.IListRecFilter filter)
        {
            var accounts = new LedgersUtil.AccountListModel(filter);
            if (CompOther.Instance.AcctInTrn == false)
            {
                accounts.SortByDisplayString();
            }
            accounts.SortByDisplayString();
            return accounts;
        }

        /// <summary>
        /// Lite gives the Lite model, Basic and Pro the Basic model, and Premium and Enterprise the
        /// Pre model.
        /// </summary>
        public virtual Ledgers.InventLedger.InventoryLedgerModel CreateInventoryLedgerModel()
        {
            return new Ledgers.InventLedger.InventoryLedgerModel();
        }

        /// <summary>
        /// Pro and later editions return PasswordModelPro for the same data file.
        /// </summary>
        public virtual Start.PasswordModel CreatePasswordModel(DataFile dataFile)
        {
            return new Start.PasswordModel(dataFile);
        }

        protected virtual GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilderInternal()
        {
            return new GeneralLedgerReportBuilderLite();
        }

        /// <summary>
        /// Returns null below Pro, so callers must test the result before using it. Pro and later
        /// editions return an RcBillOfMaterials.
        /// </summary>
        public virtual RcJournal CreateRcBillOfMaterials()
        {
            return null;
        }

        protected virtual JourEntriesReportOptions CreateJourEntriesReportOptionsInternal(bool unpaid)
        {
            return new JourEntriesReportOptions(unpaid);
        }

        /// <summary>
        /// Lite returns the Lite columns. Basic and above return JourEntriesReportColumns, which
        /// the declared return type requires to derive from JourEntriesReportColumnsLite.
        /// </summary>
        public virtual JourEntriesReportColumnsLite CreateJourEntriesReportColumns()
        {
            return new JourEntriesReportColumnsLite();
        }

        /// <summary>
        /// Lite gets the Lite diff types for vendors and customers; Basic and above get the plain
        /// VCAgedReportDiffVend and VCAgedReportDiffCust.
        /// </summary>
        public virtual VCAgedReportDiffVend CreateVCAgedReportDiffVend()
        {
            return new VCAgedReportDiffVendLite();
        }

        public virtual VCAgedReportDiffCust CreateVCAgedReportDiffCust()
        {
            return new VCAgedReportDiffCustLite();
        }

        /// <summary>
        /// The diff is passed through unchanged. Basic and above return VCAgedDetReportBuilder,
        /// which the signature requires to derive from the Lite builder.
        /// </summary>
        public virtual VCAgedDetReportBuilderLite CreateVCAgedDetReportBuilder(VCAgedOverdueReportDiff VCDiff)
        {
            return new VCAgedDetReportBuilderLite(VCDiff);
        }

        /// <summary>
        /// Every feature flag in this group answers false at this level. Basic turns on account
        /// numbers, user-defined fields, additional journal info, remittance and recurring
        /// transactions in the cash-flow projection, and Pro adds ship-to in reports.
        /// </summary>
        public virtual bool HasAcctNumFeature()
        {
            return false;
        }

        public virtual bool IncludeUserDefinedInReports()
        {
            return false;
        }

        public virtual bool IncludeShipToInReports()
        {
            return false;
        }

        public virtual bool HasJourAdditionalInfoFeature()
        {
            return false;
        }

        public virtual bool HasRemittanceFeature()
        {
            return false;
        }

        public virtual bool HasCashFlowProjReportRecurTrans()
        {
            return false;
        }

        /// <summary>
        /// includeInactive is forwarded to the filter. Basic and above use the full
        /// CashFlowProjectionAcctRecFilter.
        /// </summary>
        public virtual LedgersUtil.AcctListRecFilter CreateCashFlowProjectionAcctFilter(bool includeInactive)
        {
            return new CashFlowProjectionAcctRecFilterLite(includeInactive);
        }

        /// <summary>
        /// The sale report options and the vendor and customer detail infos share one pattern: Lite
        /// types here, full types from Basic on, with the argument always forwarded unchanged.
        /// </summary>
        public virtual VCSaleReportOptions CreateVCSaleReportOptions(VCSaleReportDiff vcDiff)
        {
            return new VCSaleReportOptionsLite(vcDiff);
        }

        public virtual VendorSaleReportInfoDetail CreateVendSaleReportInfoDetail(VCSaleReportOptions option)
        {
            return new VendorSaleReportInfoDetailLite(option);
        }

        public virtual CustomerSaleReportInfoDetail CreateCustSaleReportInfoDetail(VCSaleReportOptions option)
        {
            return new CustomerSaleReportInfoDetailLite(option);
        }

        /// <summary>
        /// Menu and UI strings are looked up by section and key. Pro and above switch the assembly
        /// strings to their own keys, and Premium blanks the adjustment string.
        /// </summary>
        public virtual string InventoryAssemblyString()
        {
            return SimplyLanguage.Instance.GetString("CompWind", "COMPTRAJ");
        }

        public virtual string InventoryAssemblyReportMenuString()
        {
            return SimplyLanguage.Instance.GetString("NET_Homewindow", "REPORT_DISP_TRJ");
        }

        /// <summary>
        /// Empty below Pro, so any UI built from it gets no text there. Pro returns its own string.
        /// </summary>
        public virtual string InventoryAssemblyUIString()
        {
            return string.Empty;
        }

        public virtual string InventoryAdjustmentUIString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVADJUSTMENTS_BASICPRO");
        }


        /// <summary>
        /// The text from GetDBVersionName is used as a composite format string. When showYear is
        /// set, its first placeholder is filled with the year version derived from the database
        /// version; string.Format leaves text without a placeholder unchanged. When showYear is
        /// false, the raw text is returned and any placeholder stays in it.
        /// </summary>
        public string GetDBFullName(bool showYear)
        {
            var dbName = GetDBVersionName();
            if (showYear)
            {
                var dbVersion = FileVersionDataService.GetDatabaseVersion();
                dbName = string.Format(dbName, VersionInfo.Instance.GetYearVersion(dbVersion));
            }

            return dbName;
        }

        /// <summary>
        /// Lite gets the Lite customer list info; Basic and above get the full
        /// CustomerListReportInfo.
        /// </summary>
        public virtual CustomerListReportInfo CreateCustomerListReportInfo(Framework.Domain.Reports.ReportOptionsModel model)
        {
            return new CustomerListLiteReportInfo(model);
        }

        #region Abstract Version flags

        /// <summary>
        /// Every edition must answer the members in this region. Lite answers this one by throwing,
        /// so Lite callers must not request it.
        /// </summary>
        public abstract UREGLReportOptionsModel CreateUREGLReportOptionsModel();

        public abstract string GetDBVersionName();

        /// <summary>
        /// Returns the start date that lookups begin from. The adjusting flag matters only in Lite;
        /// Basic ignores it.
        /// </summary>
        public abstract DateTime? GetLookupStartDates(bool adjusting);

        public abstract string GetUpgradeCompMenuStatusString { get; }
        /// <summary>
        /// Values per edition are Lite 6, Basic 0, Pro 1, Premium 4 and Enterprise 7. The number
        /// therefore does not grow along the inheritance chain, and ordering comparisons would not
        /// follow the editions.
        /// </summary>
        public abstract int GetSimplyAppVersion { get; }
        public abstract string AccountLedgerName { get; }
        protected abstract bool AllowF1HelpOnHomeWindowInternal { get; }
        #endregion

        /// <summary>
        /// Report flags: Basic and above show after-year-end data, item descriptions and project
        /// allocations in journal entry reports, and Pro adds the project detail feature.
        /// </summary>
        public virtual bool ShowAfterYearEndInReports()
        {
            return false;
        }

        public virtual bool HasItemDescription()
        {
            return false;
        }

        public virtual bool ShowProjAllocInJourEntriesReports()
        {
            return false;
        }

        public virtual bool ShowProjectDetailFeature()
        {
            return false;
        }

        /// <summary>
        /// Rejects dates before the current fiscal start: it shows a stop alert and returns false.
        /// Comparison on DateTime? is lifted, so a null journalDate compares false and is accepted.
        /// Basic overrides this to also allow dates in the previous fiscal year.
        /// </summary>
        public virtual bool IsValidJournalDate(DateTime? journalDate)
        {
            if (journalDate < Company.Instance.FiscalStart)
            {
                SimplyMessage invalidFiscalMessage = new SimplyMessage(SimplyMessageId.ErrorMessageAlert, SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOPREV"), 8940);
                SimplySystem.Instance.AlertInstance.StopAlert(invalidFiscalMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Version-difference objects: this level returns Lite types and Basic returns the full
        /// types. Premium replaces SalesVersionDiff again; APAR stays at ARARLiteVersion only in
        /// Lite.
        /// </summary>
        public virtual SalesVersionDiff CreateSalesVersionDiff()
        {
            return new SalesVersionDiffLite();
        }

        public virtual PurchaseVersionDiff CreatePurchaseVersionDiff()
        {
            return new PurchaseVersionDiffLite();
        }

        public virtual APARVersionDiff CreateAPARVersionDiff()
        {
            return new ARARLiteVersion();
        }

        /// <summary>
        /// False below Pro. Pro and above ask the bridge or read the company's line-discount
        /// setting.
        /// </summary>
        public virtual bool CalcCenLineDiscount()
        {
            return false;
        }

        /// <summary>
        /// Pro and above allow this unless a bridge reports otherwise.
        /// </summary>
        public virtual bool CanDisplayHistoricalInMemoryJourEntry => false;

        /// <summary>
        /// Controls whether DBFileName keeps the last four characters of the file name. Lite strips
        /// them; Basic and above keep them.
        /// </summary>
        protected abstract bool IncludeDBFileExt { get; }

        /// <summary>
        /// Application name placed before the file name in HomeWindowDBNameTitle.
        /// </summary>
        protected abstract string HWTitleApplicationName { get; }

        /// <summary>
        /// Basic, Premium and Enterprise each return their own journal menu diff. Pro inherits
        /// Basic's.
        /// </summary>
        public virtual JournalMenuVersionDiff GetJournalMenuVersionDiff()
        {
            return new JournalMenuVersionDiff();
        }

        public virtual LearnWebUtilParameters CreateLearnWebUtilParameters()
        {
            return new LearnWebUtilParametersBasic();
        }

        /// <summary>
        /// Only Lite can show the banner, and only when IsPromoVersion is true. Basic resets this
        /// to false for itself and every higher edition.
        /// </summary>
        public virtual bool ShowPromoBanner()
        {
            return false;
        }

        /// <summary>
        /// Order matters. Each consolidated check comes before its plain counterpart, and higher
        /// editions are tested first, so when several flags hold, the first match in this order
        /// wins. Only the two consolidated variants get a ConsdVersionFactoryBridge. When no flag
        /// holds, the Basic factory is returned, not Lite.
        /// </summary>
        private static VersionFactoryDomain CreateVersionFactory()
        {
            if (IsEnterprise_Consd)
            {
                return new VersionFactoryDomainEnterprise(new ConsdVersionFactoryBridge());
            }

            if (IsEnterprise)
            {
                return new VersionFactoryDomainEnterprise();
            }

            if (IsPremium_Consd)
            {
                return new VersionFactoryDomainPremium(new ConsdVersionFactoryBridge());
            }

            if (IsPremium)
            {
                return new VersionFactoryDomainPremium();
            }

            if (IsPro)
            {
                return new VersionFactoryDomainPro();
            }

            if (IsLite)
            {
                return new VersionFactoryDomainLite();
            }

            return new VersionFactoryDomainBasic();
        }

        /// <summary>
        /// Basic and above use a different advice key.
        /// </summary>
        public virtual string PaysLateAdviceMessage => SimplyLanguage.Instance.GetString("Advice", "TRA_CUST_PAYS_LATE_LITE");

        /// <summary>
        /// Basic and above turn this on unless the user preference NoTriggerAdvice is set.
        /// </summary>
        public virtual bool AdviceInventAdjToNegative => false;

        /// <summary>
        /// False whenever no bridge exists; otherwise whatever the bridge reports.
        /// </summary>
        public bool IsConsolidatedCompany => m_versionBridge != null && m_versionBridge.IsConsolidatedCompany;

        /// <summary>
        /// True without a bridge; with a bridge, the bridge decides.
        /// </summary>
        public bool CanShowSupportUtil => m_versionBridge == null || m_versionBridge.CanShowSupportUtil;

        /// <summary>
        /// Without a bridge, this follows the user's permission to report general journals.
        /// </summary>
        public bool AllEntriesReportdEnabled
        {
            get
            {
                if (m_versionBridge != null)
                {
                    return m_versionBridge.AllEntriesReportdEnabled;
                }

                return User.Instance.CanReportGeneralJournals();
            }
        }

        /// <summary>
        /// With a bridge, the bridge decides. Otherwise the base returns the DblClkHW preference,
        /// and Basic and above return false outside classic view.
        /// </summary>
        public bool UseDoubleClick
        {
            get
            {
                if (m_versionBridge != null)
                {
                    return m_versionBridge.UseDoubleClick;
                }

                return UseDoubleClickInternal;
            }
        }

        protected virtual bool UseDoubleClickInternal => UserPreference.Instance.DblClkHW;

        /// <summary>
        /// Basic and above show the status unless a bridge decides otherwise, and only when not
        /// starting in classic view.
        /// </summary>
        public virtual bool DBStatusVisible => false;

        public bool AllowF1HelpOnHomeWindow
        {
            get
            {
                if (m_versionBridge != null)
                {
                    return m_versionBridge.IsConsolidatedCompany;
                }

                return AllowF1HelpOnHomeWindowInternal;
            }
        }

        /// <summary>
        /// All of these start false. Pro enables ShowInternal, switch user, multi-location (when
        /// the company uses inventory locations), BOM and assembly, transfers, price lists,
        /// multi-period, departments, time and billing, project hours and bank account reports.
        /// Premium adds categories, consolidated company, forecast, vertical and grouped list
        /// menus, pending PO and SO by item, FIFO, time slips and unallocated project amounts.
        /// Enterprise adds serial numbers.
        /// </summary>
        public virtual bool ShowInternal => false;

        public virtual bool ShowCatgegories => false;

        public virtual bool ShowSalesPerson => false;

        public virtual bool UseMultiLocation => false;

        public virtual bool ConsdCompMenuVisible => false;

        /// <summary>
        /// True for every edition except Enterprise.
        /// </summary>
        public virtual bool UpgradeCompMenuEnabled => true;

        /// <summary>
        /// Only Enterprise allows it.
        /// </summary>
        public virtual bool CanChangePostedAccountNumber => false;

        /// <summary>
        /// With a bridge, the bridge decides. Otherwise Lite returns false, and Basic and above
        /// return true.
        /// </summary>
        public virtual bool ContainsSecSetup
        {
            get
            {
                if (m_versionBridge != null)
                {
                    return m_versionBridge.ContainsSecSetup;
                }

                return ContainsSecSetupInternal;
            }
        }

        public virtual bool SwitchUserMenuVisible => false;

        public virtual bool BOMandItemAssemblyVisible => false;

        public virtual bool InventoryTransferVisible => false;

        public virtual bool UpdatePriceListVisible => false;

        public virtual bool ForecastAnalVisible => false;

        public virtual bool VerticalMenuVisible => false;

        public virtual bool GroupedListMenuVisible => false;

        /// <summary>
        /// Basic and above enable merging; ShowSalesPerson below follows the same split.
        /// </summary>
        public virtual bool VendorAndCustomerMergeEnabled => false;

        public virtual bool MultiPeriodMenuVisible => false;

        public virtual bool DepartmentMenuVisible => false;

        public virtual bool TimeAndBillingMenuVisible => false;

        public virtual bool ProjectHrsByEmployeeReportVisible => false;

        public virtual bool BankAccountTransReportVisible => false;

        public virtual bool PendingPOByInventItemMenuVisible => false;

        public virtual bool PendingSOByInventItemMenuVisible => false;

        public virtual bool InventoryFIFOMenuVisible => false;

        public virtual bool InventorySerialNumbersMenuVisible => false;

        public virtual bool ProjectHoursByEmployeeMenuVisible => false;

        public virtual bool ProjectUnallocatedAmountsMenuVisible => false;

        public virtual bool TimeSlipMenuVisible => false;

        public virtual bool AccountantsEditionMenuVisible => false;

        /// <summary>
        /// Resource key for the setup-users command. Basic and above return SETUP_USERS for admins,
        /// and Enterprise returns SETUP_USERROLE for admins when no bridge is present.
        /// </summary>
        public virtual string SetupUserString => "SETUP_PASS";

        /// <summary>
        /// Admins get the users topic and everyone else the password topic. Enterprise changes the
        /// admin topic to user roles unless a bridge is present.
        /// </summary>
        public virtual int SetupUserHelpId => User.Instance.IsAdmin ? SetupUsersHelpId : SetupPasswordHelpId;

        public virtual string SetupWizAddUserString => "SETUP_ADDUSERS";

        public virtual bool UserNameStatusVisible => false;

        public virtual bool LogonModeStatusVisible => false;

        /// <summary>
        /// Example: for the file C:\data\books.dat, with IncludeDBFileExt true the title ends in "
        /// - BOOKS.DAT", and with it false it ends in " - BOOKS".
        /// </summary>
        public string HomeWindowDBNameTitle => HWTitleApplicationName + " - " + DBFileName.ToUpper();

        /// <summary>
        /// True when the user has at least one module whose ledger or journal report they may run.
        /// Each clause pairs a module check with that module's report permissions, and Basic adds a
        /// payroll clause.
        /// </summary>
        public virtual bool EnableReportToolbarIcon
        {
            get
            {
                var user = User.Instance;
                return (user.IncludeModule(MODULES.GEN)
                        && (user.CanReportAccountLedger() || user.CanReportGeneralJournals()))
                    || (user.IncludeModule(MODULES.VEN)
                        && (user.CanReportVendorLedger() || user.CanReportPurchaseJournal() || user.CanReportPaymentJournal()))
                    || (user.IncludeModule(MODULES.CEN)
                        && (user.CanReportCustomerLedger() || user.CanReportSalesJournal() || user.CanReportReceiptsJournal()))
                    || (user.IncludeModule(MODULES.INVENT)
                        && (user.CanReportInventoryLedger() || user.CanReportPaymentJournal()))
                    || (user.IncludeModule(MODULES.JEN)
                        && user.CanReportProjectLedger());
            }
        }

        /// <summary>
        /// Fixed at 5; no edition overrides it.
        /// </summary>
        public virtual int GetAccountantAppVersion => 5;

        /// <summary>
        /// Chooses the learning centre page by interface language. Lite has its own pair of files,
        /// and Basic restores these.
        /// </summary>
        public virtual string LearningCentreFile
        {
            get
            {
                if (!SimplyLanguage.Instance.UseFrench())
                {
                    return "Learn.html";
                }

                return "LearnFr.html";
            }
        }

        public virtual bool HasSalesJournalShipDate => true;

        public virtual bool HideSalesPerson => false;

        public virtual bool ValidateItem => false;

        public virtual bool EmployeeModuleAvailable => true;

        public virtual bool ProjectLedgerAvailable => true;

        protected virtual bool ContainsSecSetupInternal => true;

        /// <summary>
        /// Derives the bare file name from the full path. Example: "C:\data\books.dat" has length
        /// 17 and its last backslash at index 7. Without the extension, nameEnd is 13 and
        /// Substring(8, 5) gives "books"; with the extension, nameEnd is 17 and the result is
        /// "books.dat".
        /// </summary>
        private string DBFileName
        {
            get
            {
                string fileName = SAMisc.GetFileName();
                // Without the extension, the last four characters are dropped. This assumes a dot
                // and a three-character extension.
                int nameEnd = IncludeDBFileExt ? fileName.Length : fileName.Length - 4;
                int lastSeparator = fileName.LastIndexOf('\\');
                // Guards the Substring. When the cut point is at or before the last backslash, the
                // result is empty instead of an exception. For example, a two-character name with
                // no backslash gives nameEnd -2 and lastSeparator -1, so the result is empty.
                if (nameEnd > lastSeparator)
                {
                    fileName = fileName.Substring(lastSeparator + 1, nameEnd - lastSeparator - 1);
                }
                else
                {
                    fileName = string.Empty;
                }

                return fileName;
            }
        }

        #region Domain specific
        /// <summary>
        /// Lowest edition and root of the concrete chain. Every higher edition derives from it, so
        /// any answer it gives that is not re-overridden above carries upward.
        /// </summary>
        private class VersionFactoryDomainLite : VersionFactoryDomain
        {
            public VersionFactoryDomainLite()
            {
            }

            public VersionFactoryDomainLite(VersionFactoryBridge versionBridge)
                : base(versionBridge)
            {
            }

            /// <summary>
            /// Lite always uses the classic home window, whatever the user preference says.
            /// </summary>
            protected override void SetClassicViewStatusInternal()
            {
                SAMisc.SetClassicView(true);
            }

            public override string GetDBVersionName()
            {
                return SimplyLanguage.Instance.GetString("Misc", "MISC_APP_FULLNAME_LITE2");
            }

            public override bool HasItemDescription() => false;

            protected override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal()
            {
                return new IncomeStatementReportOptionsModelLite();
            }

            public override InMemJourEntriesReportOptions CreateJourEntriesInMemReportOptions()
            {
                return new InMemJourEntriesReportOptionsLite();
            }

            /// <summary>
            /// Throws on every call, so callers must not request this report in this edition.
            /// </summary>
            public override UREGLReportOptionsModel CreateUREGLReportOptionsModel()
            {
                throw new Exception("Unrealized Exchange Gain/Loss Report is not available in Lite");
            }

            /// <summary>
            /// Only non-adjusting lookups reach back to last year's fiscal start, and only when the
            /// company has a last-year fiscal period. Adjusting lookups always start at the current
            /// fiscal start.
            /// </summary>
            public override DateTime? GetLookupStartDates(bool adjusting)
            {
                if (!adjusting && CompOther.Instance.HaveLYFiscal)
                {
                    return Company.Instance.FiscalStartLY;
                }

                return Company.Instance.FiscalStart;
            }

            public override int GetSimplyAppVersion => 6;

            public override LearnWebUtilParameters CreateLearnWebUtilParameters()
            {
                return new LearnWebUtilParametersLite();
            }

            /// <summary>
            /// The only edition where the banner can appear.
            /// </summary>
            public override bool ShowPromoBanner()
            {
                return IsPromoVersion;
            }

            public override Ledgers.AccountLedgerModel CreateAccountLedgerModel()
            {
				return new Ledgers.AccountLedgerModelLite();
			}

            public override Ledgers.InventLedger.InventoryLedgerModel CreateInventoryLedgerModel()
            {
                return new Ledgers.InventLedger.InventoryLedgerModelLite();
            }

            /// <summary>
            /// Formats the status string with a fixed argument.
            /// </summary>
            public override string GetUpgradeCompMenuStatusString => string.Format(SimplyLanguage.Instance.GetString("Status", "STAT_HWMU_UPGRADE_ENTREPRENEUR"), "2008");

            /// <summary>
            /// Lite's own pair of learning centre pages, chosen by the French setting.
            /// </summary>
            public override string LearningCentreFile
            {
                get
                {
                    if (!SimplyLanguage.Instance.UseFrench())
                    {
                        return "Learn_Entr.html";
                    }

                    return "Learn_EntrFr.html";
                }
            }

            protected override bool AllowF1HelpOnHomeWindowInternal => true;


            public override bool HasSalesJournalShipDate => false;

            public override bool HideSalesPerson => true;

            public override string AccountLedgerName => SimplyLanguage.Instance.GetString("Lingo", "TERM_N_GL_LITE");

            public override bool EmployeeModuleAvailable => false;

            public override bool ProjectLedgerAvailable => false;

            /// <summary>
            /// Lite titles drop the file extension.
            /// </summary>
            protected override bool IncludeDBFileExt => false;

            protected override string HWTitleApplicationName => AccountantEdFactoryDomain.Instance.ApplicationName(true, true);

            /// <summary>
            /// Lite hides security setup; Basic turns it back on.
            /// </summary>
            protected override bool ContainsSecSetupInternal => false;
        }

        /// <summary>
        /// Derives from Lite, so every member it does not override keeps Lite's answer. That is why
        /// it re-overrides several Lite choices, such as the promo banner, learning file, security
        /// setup, item description and F1 help, restoring fuller behaviour for itself and every
        /// higher edition.
        /// </summary>
        private class VersionFactoryDomainBasic : VersionFactoryDomainLite
        {
            public VersionFactoryDomainBasic()
            {
            }

            public VersionFactoryDomainBasic(VersionFactoryBridge versionBridge)
                : base(versionBridge)
            {
            }

            /// <summary>
            /// From Basic on, account numbers come from the data-layer factory instead of fixed
            /// values.
            /// </summary>
            public override IAcctNum CreateARInvoiceRowAccountNum()
            {
                return VersionFactoryDomainData.Instance.CreateAccountNum();
            }

            public override IAcctNum CreateAPInvoiceRowAccountNum()
            {
                return VersionFactoryDomainData.Instance.CreateAccountNum();
            }

            public override int GetInventIdToSet(int inventId)
            {
                return inventId;
            }

            public override UREGLReportOptionsModel CreateUREGLReportOptionsModel()
            {
                return new UREGLReportOptionsModelBasic();
            }

            public override CustomerListReportInfo CreateCustomerListReportInfo(Framework.Domain.Reports.ReportOptionsModel model)
            {
                return new CustomerListReportInfo(model);
            }

            public override BalanceSheetReportInfo CreateBalanceSheetReportInfo(BalanceSheetReportOptionsModel options)
            {
                return new BalanceSheetReportInfoBasic(options);
            }

            public override VCAgedReportDiffVend CreateVCAgedReportDiffVend()
            {
                return new VCAgedReportDiffVend();
            }

            public override VCAgedReportDiffCust CreateVCAgedReportDiffCust()
            {
                return new VCAgedReportDiffCust();
            }

            public override VCAgedDetReportBuilderLite CreateVCAgedDetReportBuilder(VCAgedOverdueReportDiff VCDiff)
            {
                return new VCAgedDetReportBuilder(VCDiff);
            }

            public override bool HasAcctNumFeature()
            {
                return true;
            }

            public override bool IncludeUserDefinedInReports()
            {
                return true;
            }

            public override bool HasJourAdditionalInfoFeature()
            {
                return true;
            }

            public override bool HasRemittanceFeature()
            {
                return true;
            }

            public override bool HasCashFlowProjReportRecurTrans()
            {
                return true;
            }

            public override LedgersUtil.AcctListRecFilter CreateCashFlowProjectionAcctFilter(bool includeInactive)
            {
                return new CashFlowProjectionAcctRecFilter(includeInactive);
            }

            public override VCSaleReportOptions CreateVCSaleReportOptions(VCSaleReportDiff vcDiff)
            {
                return new VCSaleReportOptions(vcDiff);
            }

            public override VendorSaleReportInfoDetail CreateVendSaleReportInfoDetail(VCSaleReportOptions option)
            {
                return new VendorSaleReportInfoDetail(option);
            }

            public override CustomerSaleReportInfoDetail CreateCustSaleReportInfoDetail(VCSaleReportOptions option)
            {
                return new CustomerSaleReportInfoDetail(option);
            }

            public override JourEntriesReportColumnsLite CreateJourEntriesReportColumns()
            {
                return new JourEntriesReportColumns();
            }

            public override string GetDBVersionName()
            {
                return SimplyLanguage.Instance.GetString("Misc", "MISC_APP_FULLNAME_BASIC");
            }

            public override bool ShowAfterYearEndInReports()
            {
                return true;
            }

            public override bool HasItemDescription() => true;

            public override bool ShowProjAllocInJourEntriesReports()
            {
                return true;
            }

            /// <summary>
            /// Allows journal dates back to the start of last fiscal year. Earlier dates raise a
            /// stop alert with a different message and return false, and a null date passes as it
            /// does in the base.
            /// </summary>
            public override bool IsValidJournalDate(DateTime? journalDate)
            {
                if (journalDate < Company.Instance.FiscalStartLY)
                {
                    SimplyMessage invalidFiscalMessage = new SimplyMessage(SimplyMessageId.ErrorMessageAlert, SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOBEFOREPREV"), 8940);
                    SimplySystem.Instance.AlertInstance.StopAlert(invalidFiscalMessage);
                    return false;
                }

                return true;
            }

            public override SalesVersionDiff CreateSalesVersionDiff()
            {
                return new SalesVersionDiff();
            }

            public override PurchaseVersionDiff CreatePurchaseVersionDiff()
            {
                return new PurchaseVersionDiff();
            }

            public override APARVersionDiff CreateAPARVersionDiff()
            {
                return new APARVersionDiff();
            }

            public override InMemJourEntriesReportOptions CreateJourEntriesInMemReportOptions()
            {
                return new InMemJourEntriesReportOptions();
            }

            /// <summary>
            /// Unlike Lite, this ignores adjusting: every lookup starts at last year's fiscal start
            /// when one exists.
            /// </summary>
            public override DateTime? GetLookupStartDates(bool adjusting)
            {
                if (CompOther.Instance.HaveLYFiscal)
                {
                    return Company.Instance.FiscalStartLY;
                }
                else
                {
                    return Company.Instance.FiscalStart;
                }
            }

            public override JournalMenuVersionDiff GetJournalMenuVersionDiff() => new BasicJournalMenuVersionDiff();

            public override LearnWebUtilParameters CreateLearnWebUtilParameters()
            {
                return new LearnWebUtilParametersBasic();
            }

            public override bool ShowPromoBanner()
            {
                return false;
            }

            public override Ledgers.AccountLedgerModel CreateAccountLedgerModel()
            {
				return new Ledgers.AccountLedgerModel();
			}

            public override Ledgers.InventLedger.InventoryLedgerModel CreateInventoryLedgerModel()
            {
                return new Ledgers.InventLedger.InventoryLedgerModelBasic();
            }

            protected override GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilderInternal()
            {
                return new GeneralLedgerReportBuilder();
            }

            protected override bool ContainsSecSetupInternal => true;
			
			/// <summary>
			/// Applies the classic-view preference. When the user starts in classic view, the home
			/// window's book, module and mode are then each set to -1.
			/// </summary>
			protected override void SetClassicViewStatusInternal()
            {
                SAMisc.SetClassicView(UserPreference2.Instance.StartClassicHW);

                if (UserPreference2.Instance.StartClassicHW == true)
                {
                    SAHomeWindow.SetBookId(-1);
                    SAHomeWindow.SetModuleId(-1);
                    SAHomeWindow.SetMode(-1);
                }
            }

            protected override ReportValidationUtil CreateReportValidationUtilInternal()
            {
                return new ReportValidationUtilBasic();
            }

            protected override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal()
            {
                return new IncomeStatementReportOptionsModelBasic();
            }

            protected override TrialBalanceReportOptionsModel CreateTrialBalanceReportOptionsModelInternal()
            {
                return new TrialBalanceReportOptionsModel();
            }

            protected override BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModelInternal()
            {
                return new BalanceSheetReportOptionsModelBasic();
            }

            /// <summary>
            /// With a bridge, the bridge decides; otherwise the status is shown only when not
            /// starting in classic view.
            /// </summary>
            public override bool DBStatusVisible
            {
                get
                {
                    if (m_versionBridge != null)
                    {
                        return m_versionBridge.DBStatusVisible;
                    }

                    return !UserPreference2.Instance.StartClassicHW;
                }
            }

            public override string PaysLateAdviceMessage => SimplyLanguage.Instance.GetString("Advice", "TRA_CUST_PAYS_LATE");

            public override bool AdviceInventAdjToNegative => !UserPreference.Instance.NoTriggerAdvice;

            public override string GetUpgradeCompMenuStatusString => SimplyLanguage.Instance.GetString("Status", "STAT_HWMU_UPGRADE_STD");

            public override bool VendorAndCustomerMergeEnabled => true;

            public override bool ShowSalesPerson => true;

            /// <summary>
            /// Double-click applies only in classic view. Outside it this returns false whatever
            /// DblClkHW says.
            /// </summary>
            protected override bool UseDoubleClickInternal
            {
                get
                {
                    if (!SAMisc.IsClassicView())
                    {
                        return false;
                    }

                    return UserPreference.Instance.DblClkHW;
                }
            }

            /// <summary>
            /// Admins get the users key and others the password key. Enterprise replaces this with
            /// its own three-way choice.
            /// </summary>
            public override string SetupUserString
            {
                get
                {
                    if (!User.Instance.IsAdmin)
                    {
                        return "SETUP_PASS";
                    }

                    return "SETUP_USERS";
                }
            }

            public override bool UserNameStatusVisible => true;

            /// <summary>
            /// Extends the base test with payroll: the employee module plus permission for the
            /// employee ledger or payroll journals.
            /// </summary>
            public override bool EnableReportToolbarIcon
            {
                get
                {
                    return base.EnableReportToolbarIcon ||
                            (User.Instance.IncludeModule(MODULES.MEN)
                            && (User.Instance.CanReportEmployeeLedger() || User.Instance.CanReportPayrollJournals()));
                }
            }

            public override string LearningCentreFile
            {
                get
                {
                    if (!SimplyLanguage.Instance.UseFrench())
                    {
                        return "Learn.html";
                    }

                    return "LearnFr.html";
                }
            }

            public override int GetSimplyAppVersion => 0;

            public override bool HasSalesJournalShipDate => true;

            public override bool HideSalesPerson => false;

            /// <summary>
            /// F1 on the home window follows the start-in-classic-view preference.
            /// </summary>
            protected override bool AllowF1HelpOnHomeWindowInternal => UserPreference2.Instance.StartClassicHW;

            /// <summary>
            /// Item validation follows the ShwInvLst preference.
            /// </summary>
            public override bool ValidateItem => UserPreference.Instance.ShwInvLst;

            /// <summary>
            /// Picks the accounting or non-accounting term key according to the AcctTerms
            /// preference.
            /// </summary>
            public override string AccountLedgerName => SimplyLanguage.Instance.GetString("Lingo", UserPreference.Instance.AcctTerms ? "TERM_A_GL" : "TERM_N_GL");

            public override bool EmployeeModuleAvailable => true;

            public override bool ProjectLedgerAvailable => true;

            /// <summary>
            /// Basic and above keep the extension in the home window title.
            /// </summary>
            protected override bool IncludeDBFileExt => true;

            protected override string HWTitleApplicationName => AccountantEdFactoryDomain.Instance.ApplicationName(true, true);
        }

        /// <summary>
        /// Adds Pro report models, department-aware account lists, bill of materials and most Pro
        /// menu flags on top of Basic.
        /// </summary>
        private class VersionFactoryDomainPro : VersionFactoryDomainBasic
        {
            public VersionFactoryDomainPro() { }
            public VersionFactoryDomainPro(VersionFactoryBridge versionBridge) : base(versionBridge) { }

            public override UREGLReportOptionsModel CreateUREGLReportOptionsModel() => new UREGLReportOptionsModelPro();

            protected override ReportValidationUtil CreateReportValidationUtilInternal() => new ReportValidationUtilPro();

            public override bool IncludeShipToInReports() => true;
            protected override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal() => new IncomeStatementReportOptionsModel();

            public override TrialBalanceReportInfo CreateTrialBalanceReportInfo(TrialBalanceReportOptionsModel options) => new TrialBalanceReportInfoPro(options);

            public override BalanceSheetReportInfo CreateBalanceSheetReportInfo(BalanceSheetReportOptionsModel options) => new BalanceSheetReportInfoPro(options);

            protected override BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModelInternal() => new BalanceSheetReportOptionsModelPro();

            public override Start.PasswordModel CreatePasswordModel(DataFile dataFile) => new Start.PasswordModelPro(dataFile);

            public override Ledgers.AccountLedgerModel CreateAccountLedgerModel() => new Ledgers.AccountLedgerModelPro();

            /// <summary>
            /// When the company has departments, returns a department-aware list, sorted by display
            /// string only when AcctInTrn is false. Without departments, it falls back to the base
            /// list.
            /// </summary>
            public override LedgersUtil.AccountListModel CreateAccountListModel(LedgersUtil.IListRecFilter filter)
            {
                if (CompOther.Instance.HasDepartments)
                {
                    var deptAccounts = new LedgersUtil.AccountDeptsListModel(filter);
                    if (CompOther.Instance.AcctInTrn == false)
                    {
                        deptAccounts.SortByDisplayString();
                    }
                    return deptAccounts;
                }

                return base.CreateAccountListModel(filter);
            }

            protected override GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilderInternal()
            {
                return new GeneralLedgerReportBuilderPro();
            }

            public override RcJournal CreateRcBillOfMaterials() => new RcBillOfMaterials();
            public override InMemJourEntriesReportOptions CreateJourEntriesInMemReportOptions() => new JourEntriesInMemReportOptionProPrem();
            protected override JourEntriesReportOptions CreateJourEntriesReportOptionsInternal(bool unpaid) => new JourEntriesProPremReportOptions(unpaid);

            protected override StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModelInternal() => new StatementCashFlowReportOptionsPro();

            public override string InventoryAssemblyString() => SimplyLanguage.Instance.GetString("CompWind", "COMPTRAJ2");

            public override string InventoryAssemblyReportMenuString() => SimplyLanguage.Instance.GetString("NET_Homewindow", "REPORT_BOMIA");

            public override string GetDBVersionName() => SimplyLanguage.Instance.GetString("Misc", "MISC_APP_FULLNAME_PRO");

            public override string InventoryAssemblyUIString() => SimplyLanguage.Instance.GetString("Invact", "INVACTBOMTSF");

            public override bool ShowAfterYearEndInReports() => true;

            public override bool ShowProjectDetailFeature() => true;

            /// <summary>
            /// With a bridge, the bridge decides; otherwise this reads the company's CDiscLine
            /// setting.
            /// </summary>
            public override bool CalcCenLineDiscount()
            {
                if (m_versionBridge != null)
                {
                    return m_versionBridge.CalcCenLineDiscount();
                }
                else
                {
                    return CompVC.Instance.CDiscLine;
                }
            }

            /// <summary>
            /// True when no bridge exists.
            /// </summary>
            public override bool CanDisplayHistoricalInMemoryJourEntry => m_versionBridge == null || m_versionBridge.CanDisplayHistoricalInMemoryJourEntry;

            public override string GetUpgradeCompMenuStatusString => SimplyLanguage.Instance.GetString("Status", "STAT_HWMU_UPGRADE_PRO");
            public override bool ShowInternal => true;

            public override bool SwitchUserMenuVisible => true;

            /// <summary>
            /// Follows the company's inventory location setting rather than a fixed value.
            /// </summary>
            public override bool UseMultiLocation => CompOther.Instance.UseInvLocations;

            public override bool BOMandItemAssemblyVisible => true;

            public override bool InventoryTransferVisible => true;

            public override bool UpdatePriceListVisible => true;

            public override bool MultiPeriodMenuVisible => true;

            public override bool DepartmentMenuVisible => true;

            public override bool LogonModeStatusVisible => true;

            public override bool ProjectHoursByEmployeeMenuVisible => true;

            public override bool TimeAndBillingMenuVisible => true;

            public override bool ProjectHrsByEmployeeReportVisible => true;

            public override bool BankAccountTransReportVisible => true;

            public override int GetSimplyAppVersion => 1;
        }

        /// <summary>
        /// Adds Premium report models, the Premium journal menu and the Premium-only menu flags on
        /// top of Pro.
        /// </summary>
        private class VersionFactoryDomainPremium : VersionFactoryDomainPro
        {
            public VersionFactoryDomainPremium() { }
            public VersionFactoryDomainPremium(VersionFactoryBridge versionBridge) : base(versionBridge) { }
            public override bool ShowCatgegories => true;
            /// <summary>
            /// Returns an empty string, so there is no upgrade status text from Premium on.
            /// </summary>
            public override string GetUpgradeCompMenuStatusString => string.Empty;
            public override bool ConsdCompMenuVisible => true;

            public override bool ForecastAnalVisible => true;

            public override bool VerticalMenuVisible => true;

            public override bool GroupedListMenuVisible => true;

            public override bool PendingPOByInventItemMenuVisible => true;

            public override bool PendingSOByInventItemMenuVisible => true;

            public override bool InventoryFIFOMenuVisible => true;
            public override bool TimeSlipMenuVisible => true;

            public override bool ProjectUnallocatedAmountsMenuVisible => true;

            public override string GetDBVersionName() => SimplyLanguage.Instance.GetString("Misc", "MISC_APP_FULLNAME_PREMIER");

            public override int GetSimplyAppVersion => 4;
            protected override ReportValidationUtil CreateReportValidationUtilInternal() => new ReportValidationUtilPremium();

            protected override BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModelInternal() => new BalanceSheetReportOptionsModelPremium();

            protected override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal() => new IncomeStatementReportOptionsModelPremium();
            public override GMIncomeStatementReportOptionsModel CreateGMIncomeStatementReportOptionsModel() => new GMIncomeStatementReportOptionsModelPremium();
            public override ProjectActualBudgetReportOptions CreateProjectActualBudgetReportOptionsModel() => new ProjectActualBudgetReportOptionsPremium();
            /// <summary>
            /// Premium and Enterprise get an empty adjustment UI string.
            /// </summary>
            public override string InventoryAdjustmentUIString() => string.Empty;
            protected override StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModelInternal() => new StatementCashFlowReportOptionsPrem();
            public override bool ShowAfterYearEndInReports() => true;
            public override SalesVersionDiff CreateSalesVersionDiff() => new SalesVersionDiffPremium();

            public override JournalMenuVersionDiff GetJournalMenuVersionDiff() => new PremiumJournalMenuVersionDiff();

            public override LearnWebUtilParameters CreateLearnWebUtilParameters() => new LearnWebUtilParametersPremium();

            public override Ledgers.InventLedger.InventoryLedgerModel CreateInventoryLedgerModel() => new Ledgers.InventLedger.InventoryLedgerModelPre();
        }

        /// <summary>
        /// Highest edition, built with or without a consolidation bridge. It adds serial numbers,
        /// user roles and posted-account renumbering, and disables the upgrade menu.
        /// </summary>
        private class VersionFactoryDomainEnterprise : VersionFactoryDomainPremium
        {
            public VersionFactoryDomainEnterprise() { }
            public VersionFactoryDomainEnterprise(VersionFactoryBridge versionBridge) : base(versionBridge) { }

            public override SharedNumVersionDiff CreateSharedNumVersionDiff() => new SharedNumEnterprice();

            public override string GetDBVersionName() => SimplyLanguage.Instance.GetString("Misc", "MISC_APP_FULLNAME_ENTERPRISE");
            public override bool ShowAfterYearEndInReports() => true;

            protected override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModelInternal() => new IncomeStatementReportOptionsModelEnterprise();
            public override JournalMenuVersionDiff GetJournalMenuVersionDiff() => new EnterpriseJournalMenuVersionDiff();
            public override string GetUpgradeCompMenuStatusString => string.Empty;
            public override bool InventorySerialNumbersMenuVisible => true;
            /// <summary>
            /// Nested conditional: non-admins get SETUP_PASS. Admins get SETUP_USERS when a bridge
            /// is present and SETUP_USERROLE when none is.
            /// </summary>
            public override string SetupUserString => User.Instance.IsAdmin ? m_versionBridge != null ? "SETUP_USERS" : "SETUP_USERROLE" : "SETUP_PASS";
            /// <summary>
            /// Same three-way choice as SetupUserString, mapped to the password, users and
            /// user-role help ids.
            /// </summary>
            public override int SetupUserHelpId => User.Instance.IsAdmin ? m_versionBridge != null ? SetupUsersHelpId : SetupUserRoleHelpId : SetupPasswordHelpId;
            public override string SetupWizAddUserString => "SETUP_ADDUSERROLES";
            /// <summary>
            /// Enterprise is the only edition with the upgrade menu disabled.
            /// </summary>
            public override bool UpgradeCompMenuEnabled => false;
            public override bool CanChangePostedAccountNumber => true;
            public override int GetSimplyAppVersion => 7;
            public override LearnWebUtilParameters CreateLearnWebUtilParameters() => new LearnWebUtilParametersEnterprise();
        }
        #endregion

        #region company names (vendcust)
        /// <summary>The company's user-defined names (ledger titles), as the grouped list reports read them.</summary>
        public virtual CompNames CompNames
        {
            // Returns the shared CompNames instance; no edition overrides it.
            get { return CompNames.Instance; }
        }
        #endregion
    }
}
