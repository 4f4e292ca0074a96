/*
 * Works out, each time a property is read, whether a report menu item or report-center entry
 * should be shown (the Visible properties) or usable (the Enabled properties). Each getter
 * combines up to three sources: the current user's module inclusion and report or edit rights on
 * User.Instance, edition feature checks on VersionFactoryDomain and VersionFactoryDomainData, and
 * company settings on CompVC, CompOther, CompPayroll and Company. The class holds no state and
 * caches nothing, so every read goes back to those singletons and follows any change in them
 * straight away. Many Enabled properties are built on a Visible property of the same group, so a
 * false parent forces its children to false. Where a setter exists, it discards the assigned
 * value.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Declares no fields, so any two instances read the same singletons and give the same answers
    /// at the same moment. Callers can create one wherever needed without sharing it.
    /// </summary>
    public class ReportSecurityUtil
    {
        /// <summary>
        /// Nothing to set up, because every property reads the singletons when it is read.
        /// </summary>
        public ReportSecurityUtil()
        {

        }

        /// <summary>
        /// Only checks module inclusion and no report right. A user who includes GEN but lacks
        /// general journal report rights gets true here and false from FinancialMenuItemEnabled.
        /// </summary>
        public bool FinancialsMenuItemVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN);
            }
            // The assigned value is dropped. Setting this to false and reading it back still
            // returns the computed value, so hiding an item has to happen in the singletons, not
            // here.
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Short-circuit evaluation means CanReportGeneralJournals is only called when GEN is
        /// included. SCAccountGJEntriesReportVisible below uses the identical expression, so a
        /// change to one leaves the other unchanged.
        /// </summary>
        public bool FinancialsReportCenterVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportGeneralJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool SCAccountGJEntriesReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportGeneralJournals();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Same GEN gate as the two properties above, but it checks the account ledger right
        /// instead of the general journal right, so it can be true while they are false.
        /// </summary>
        public bool SCAccountReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportAccountLedger();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Checks rights alone with no module test. If the module test is wanted,
        /// FinancialsMenuItemVisible has to be combined with this by the caller.
        /// </summary>
        public bool FinancialMenuItemEnabled
        {
            get
            {
                return User.Instance.CanReportGeneralJournals();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// This and the next four properties ask only the edition object and never consult User. A
        /// user without GEN still gets true when the edition allows the report.
        /// </summary>
        public bool GeneralLedgerMenuItemEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportGeneralLedger();
            }
            set
            {
                // ignored
            }
        }

        public bool BalanceSheetMenuItemEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportBalanceSheet();
            }
            set
            {
                // ignored
            }
        }

        public bool IncomeStatementMenuItemEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportIncomeStatement();
            }
            set
            {
                // ignored
            }
        }
        public bool TrialBalanceMenuItemEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportTrialBalance();
            }
            set
            {
                // ignored
            }
        }
        
        public bool CashFlowProjectionMenuItemEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportCashFlowProjection();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// True if any one of six modules is included. For example, a user who includes only JEN
        /// gets true here but false from TransDetailMenuItemVisible, whose list leaves JEN out.
        /// </summary>
        public bool ListsMenuItemVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) ||
                        User.Instance.IncludeModule(MODULES.VEN) ||
                        User.Instance.IncludeModule(MODULES.CEN) ||
                        User.Instance.IncludeModule(MODULES.MEN) ||
                        User.Instance.IncludeModule(MODULES.INVENT) ||
                        User.Instance.IncludeModule(MODULES.JEN);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// The same OR chain as ListsMenuItemVisible without JEN. The entry-level *EntriesVisible
        /// properties and AllEntriesMenuItemEnabled build on it.
        /// </summary>
        public bool TransDetailMenuItemVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) ||
                        User.Instance.IncludeModule(MODULES.VEN) ||
                        User.Instance.IncludeModule(MODULES.CEN) ||
                        User.Instance.IncludeModule(MODULES.MEN) ||
                        User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// The edition check runs only after one of the five modules has been found, because of the
        /// &amp;&amp; short-circuit.
        /// </summary>
        public bool AllEntriesMenuItemEnabled
        {
            get
            {
                return TransDetailMenuItemVisible && VersionFactoryDomainData.Instance.CanReportAllEntries();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// GEN is not in the module list, so a user who includes only GEN gets false even when the
        /// edition's GroupedListMenuVisible is true. The edition flag is tested first, and the
        /// module calls are skipped when it is false.
        /// </summary>
        public bool GroupListVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.GroupedListMenuVisible && 
                                    (User.Instance.IncludeModule(MODULES.VEN) ||
                                     User.Instance.IncludeModule(MODULES.CEN) || 
                                     User.Instance.IncludeModule(MODULES.MEN) || 
                                     User.Instance.IncludeModule(MODULES.INVENT) ||
                                     User.Instance.IncludeModule(MODULES.JEN));
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Starts the Visible/Enabled pairing used by the list properties: Visible is a single
        /// module test, and Enabled adds a report check on top. Here the check comes from the
        /// edition, not from the user.
        /// </summary>
        public bool CAListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }

        public bool CAListEnabled
        {
            get
            {
                return CAListVisible && VersionFactoryDomainData.Instance.CanReportChartOfAccounts();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Same GEN gate as CAListVisible, but paired with its own edition check in
        /// AccountListEnabled, so the two lists can be enabled independently.
        /// </summary>
        public bool AccountListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }

        public bool AccountListEnabled
        {
            get
            {                
                return AccountListVisible && VersionFactoryDomainData.Instance.CanReportAccountList();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// VEN inclusion alone. VendorListEnabled narrows it with the user's vendor ledger right
        /// rather than an edition check.
        /// </summary>
        public bool VendorListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.VEN);
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs both VEN and the vendor ledger right. ReportCenterVendorListVisible checks only
        /// the right, so the two can disagree for a user with the right but without VEN.
        /// </summary>
        public bool VendorListEnabled
        {
            get
            {                
                return VendorListVisible && User.Instance.CanReportVendorLedger();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Follows the vendor pattern with CEN and the customer ledger right. EmployeeList,
        /// InventList and ProjectList below repeat it with MEN, INVENT and JEN and their own ledger
        /// rights.
        /// </summary>
        public bool CustomerListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.CEN);
            }

            set
            {
                // ignored
            }
        }
        public bool CustomerListEnabled
        {
            get
            {                
                return CustomerListVisible && User.Instance.CanReportCustomerLedger();
            }
            set
            {
                // ignored
            }
        }
        public bool EmployeeListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.MEN);
            }
            set
            {
                // ignored
            }
        }
        public bool EmployeeListEnabled
        {
            get
            {                
                return EmployeeListVisible && User.Instance.CanReportEmployeeLedger();
            }
            set
            {
                // ignored
            }
        }
        public bool InventListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }
        public bool InventListEnabled
        {
            get
            {                
                return InventListVisible && User.Instance.CanReportInventoryLedger();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Uses JEN, the module that TransDetailMenuItemVisible leaves out, so project lists can
        /// appear even when the transaction detail menu does not.
        /// </summary>
        public bool ProjectListVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.JEN);
            }
            set
            {
                // ignored
            }
        }
        public bool ProjectListEnabled
        {
            get
            {                
                return ProjectListVisible && User.Instance.CanReportProjectLedger();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Reads only the edition's VerticalMenuVisible flag. VerticalReportVisible returns the
        /// same flag but has no setter.
        /// </summary>
        public bool VerticalVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.VerticalMenuVisible;
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// CEN inclusion. The customer report Enabled properties, sales order and quote visibility,
        /// and CustStmtEnabled all sit on top of it.
        /// </summary>
        public bool ReceivablesVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Checks the receipts journal right with no CEN test. Compare
        /// PaymentsTransactionSCVisible, which also requires VEN.
        /// </summary>
        public bool ReceiptsTransactionSCVisible
        {
            get
            {
                return User.Instance.CanReportReceiptsJournal();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Sales journal right only, independent of ReceivablesVisible.
        /// </summary>
        public bool ReportCenterReceivablesVisible
        {
            get
            {
                return User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// CustSalesEnabled, SalesByJobEnabled, SalesByPersonEnabled and CustStmtEnabled use the
        /// same expression. Each has its own copy, so editing one rule does not carry over to the
        /// others.
        /// </summary>
        public bool CustAgedOverdueEnabled
        {
            get
            {
                return ReceivablesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool CustSalesEnabled
        {
            get
            {
                return ReceivablesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool SalesByJobEnabled
        {
            get
            {
                return ReceivablesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool SalesByPersonEnabled
        {
            get
            {
                return ReceivablesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Needs three things: CEN included, sales orders not hidden in the company settings, and
        /// the sales journal right. Because the operands short-circuit left to right,
        /// HideSalesOrder is read only when CEN is included.
        /// </summary>
        public bool PendingSOVisible
        {
            get
            {
                return ReceivablesVisible && !CompVC.Instance.HideSalesOrder && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Returns PendingSOVisible exactly, so it changes whenever that rule changes.
        /// </summary>
        public bool PendingSOByCustVisible
        {
            get
            {
                return PendingSOVisible;
            }
            set
            {
                // ignored                
            }
        }
        /// <summary>
        /// PendingSOVisible already requires CanReportSalesJournal, so while that right does not
        /// change between the two calls, this gives the same value as PendingSOVisible.
        /// </summary>
        public bool PendingSOByCustEnabled
        {
            get
            {
                return PendingSOByCustVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Adds the edition's PendingSOByInventItemMenuVisible flag to PendingSOVisible. The
        /// enabled form then repeats the sales journal check already inside it.
        /// </summary>
        public bool PendingSOByInventVisible
        {
            get
            {
                return  PendingSOVisible && VersionFactoryDomain.Instance.PendingSOByInventItemMenuVisible;
            }
            set
            {
                // ignored
            }
        }
        public bool PendingSOByInventEnabled
        {
            get
            {
                return PendingSOByInventVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// VEN inclusion. The vendor report Enabled properties and the purchase quote and order
        /// visibility build on it.
        /// </summary>
        public bool PayablesVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.VEN);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Requires VEN as well as the payment journal right, unlike ReceiptsTransactionSCVisible,
        /// which checks the right alone.
        /// </summary>
        public bool PaymentsTransactionSCVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPaymentJournal();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// This and the two report-center list properties below check a single user right and no
        /// module.
        /// </summary>
        public bool ReportCenterPayablesVisible
        {
            get
            {
                return User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterVendorListVisible
        {
            get
            {
                return User.Instance.CanReportVendorLedger();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterCustomerListVisible
        {
            get
            {
                return User.Instance.CanReportCustomerLedger();
            }
            set
            {

            }
        }
        /// <summary>
        /// VendorOverdueEnabled and VendorPurchaseEnabled repeat this expression exactly.
        /// </summary>
        public bool VendorAgedOverdueEnabled
        {
            get
            {
                return PayablesVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool VendorOverdueEnabled
        {
            get
            {
                return PayablesVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool VendorPurchaseEnabled
        {
            get
            {
                return PayablesVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Unlike PendingSOVisible, this has no module term. For example, a user without VEN, with
        /// the purchase journal right and with purchase orders not hidden, gets true here, while
        /// PurOrderVisible gives false.
        /// </summary>
        public bool PendingPOVisible
        {
            get
            {
                return !CompVC.Instance.HidePurchaseOrder && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// An alias for PendingPOVisible. PendingPOByVendorEnabled then repeats the purchase
        /// journal right already tested inside it.
        /// </summary>
        public bool PendingPOByVendorVisible
        {
            get
            {
                return PendingPOVisible;                
            }
            set
            {
                // ignored
            }
        }
        public bool PendingPOByVendorEnabled
        {
            get
            {
                return PendingPOByVendorVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Adds the edition's PendingPOByInventItemMenuVisible flag to PendingPOVisible.
        /// </summary>
        public bool PendingPOByInventVisible
        {
            get
            {
                return  PendingPOVisible && VersionFactoryDomain.Instance.PendingPOByInventItemMenuVisible;                
            }
            set
            {
                // ignored
            }
        }
        public bool PendingPOByInventEnabled
        {
            get
            {
                return PendingPOByInventVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Has no setter, so assigning it does not compile, unlike VerticalVisible, which reads the
        /// same flag.
        /// </summary>
        public bool VerticalReportVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.VerticalMenuVisible;
            }
        }
        /// <summary>
        /// Root of the forecast and analysis group: the edition flag plus any of GEN, CEN or
        /// INVENT. For example, a user with only INVENT gets true here, false from ForecastVisible
        /// and true from AnalysisVisible and ProductAnalysisVisible.
        /// </summary>
        public bool ForecastAnalVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.ForecastAnalVisible && (User.Instance.IncludeModule(MODULES.GEN) ||
                            User.Instance.IncludeModule(MODULES.CEN) || User.Instance.IncludeModule(MODULES.INVENT));
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Narrows ForecastAnalVisible to GEN. ForecastEnabled and CanViewGeneralReport both sit on
        /// top of it.
        /// </summary>
        public bool ForecastVisible
        {
            get
            {
                return ForecastAnalVisible && User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }
        public bool ForecastEnabled
        {
            get
            {
                return ForecastVisible && VersionFactoryDomainData.Instance.CanReportForecast();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Narrows the root to INVENT or CEN, so a GEN-only user with the edition flag set gets
        /// true from ForecastAnalVisible but false here.
        /// </summary>
        public bool AnalysisVisible
        {
            get
            {
                return ForecastAnalVisible && (User.Instance.IncludeModule(MODULES.INVENT) ||
            User.Instance.IncludeModule(MODULES.CEN));
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// SalesSynopsisVisible and SalesReceiptsVisible repeat this expression. Each pairs with a
        /// different edition check in its Enabled form.
        /// </summary>
        public bool CustomerAnalysisVisible
        {
            get
            {
                return AnalysisVisible && User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Tied to ForecastVisible rather than to FinancialsReportCenterVisible, so it is false
        /// whenever the edition's ForecastAnalVisible flag is off, even for a user with GEN and
        /// general journal rights.
        /// </summary>
        public bool CanViewGeneralReport
        {
            get
            {
                return ForecastVisible && User.Instance.CanReportGeneralJournals();                
            }
            set
            {
                // ignored
            }
        }

        public bool CustomerAnalysisEnabled
        {
            get
            {
                return CustomerAnalysisVisible && VersionFactoryDomainData.Instance.CanReportCustomerAnalysis();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs AnalysisVisible and INVENT. With a CEN-only user, AnalysisVisible is true but this
        /// is false.
        /// </summary>
        public bool ProductAnalysisVisible
        {
            get
            {
                return AnalysisVisible && User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }
        public bool ProductAnalysisEnabled
        {
            get
            {
                return ProductAnalysisVisible && VersionFactoryDomainData.Instance.CanReportProductAnalysis();
            }
            set
            {
                // ignored
            }
        }
        public bool SalesSynopsisVisible
        {
            get
            {
                return AnalysisVisible && User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }
        public bool SalesSynopsisEnabled
        {
            get
            {
                return SalesSynopsisVisible && VersionFactoryDomainData.Instance.CanReportSalesSynopsis();
            }
            set
            {
                // ignored
            }
        }
        public bool SalesReceiptsVisible
        {
            get
            {
                return AnalysisVisible && User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }
        public bool SalesReceiptsEnabled
        {
            get
            {
                return SalesReceiptsVisible && VersionFactoryDomainData.Instance.CanReportSalesReceipts();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Asks only the edition and makes no module or right test.
        /// </summary>
        public bool StatCashFlowEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportStatementOfCashFlows();
            }
            set
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Independent of BudgetVisible: this reads the edition, while BudgetVisible reads the
        /// company budget settings, so the two can disagree.
        /// </summary>
        public bool BudgetEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportBudget();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Driven only by the company's UseMultiCurr setting. UREGLVisible reads the same setting,
        /// and the two Enabled forms add different edition checks.
        /// </summary>
        public bool REGLVisible
        {
            get
            {
                return CompOther.Instance.UseMultiCurr;
            }
            set
            {
                // ignored
            }
        }
        public bool REGLEnabled
        {
            get
            {
                return REGLVisible && VersionFactoryDomainData.Instance.CanReportREGL();
            }
            set
            {
                // ignored
            }
        }
        public bool UREGLVisible
        {
            get
            {
                return CompOther.Instance.UseMultiCurr;
            }
            set
            {
                // ignored
            }
        }
        public bool UREGLEnabled
        {
            get
            {
                return UREGLVisible && VersionFactoryDomainData.Instance.CanReportUREGL();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// The edition's MultiPeriodMenuVisible flag gates MPBSEnabled, MPISEnabled and
        /// MPTBEnabled, and each of those adds its own edition check.
        /// </summary>
        public bool MPVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.MultiPeriodMenuVisible;
            }
            set
            {
                // ignored
            }
        }
        public bool MPBSEnabled
        {
            get
            {
                return MPVisible && VersionFactoryDomainData.Instance.CanReportMPBS();
            }
            set
            {
                // ignored
            }
        }
        public bool MPISEnabled
        {
            get
            {
                return MPVisible && VersionFactoryDomainData.Instance.CanReportMPIS();
            }
            set
            {
                // ignored
            }
        }
        public bool MPTBEnabled
        {
            get
            {
                return MPVisible && VersionFactoryDomainData.Instance.CanReportMPTB();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Needs both the edition's department menu flag and the company's UseDepartments setting.
        /// The three Dept*Enabled properties below build on it.
        /// </summary>
        public bool DeptReportVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.DepartmentMenuVisible && CompOther.Instance.UseDepartments;
            }
            set
            {
                // ignored
            }

        }
        /// <summary>
        /// A single AND across six module-and-right pairs, so one missing item makes the whole
        /// thing false. For example, a user with every right but without INVENT gets false, and
        /// evaluation stops at the first false operand.
        /// </summary>
        public bool AllJournalReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportGeneralJournals() &&
                       User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPurchaseJournal() &&
                       User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPaymentJournal() &&
                       User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportSalesJournal() &&
                       User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportReceiptsJournal() &&
                       User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool DeptBSEnabled
        {
            get
            {
                return DeptReportVisible && VersionFactoryDomainData.Instance.CanReportDeptBS();
            }
            set
            {
                // ignored
            }
        }
        public bool DeptISEnabled
        {
            get
            {
                return DeptReportVisible && VersionFactoryDomainData.Instance.CanReportDeptIS();
            }
            set
            {
                // ignored
            }
        }
        public bool DeptTBEnabled
        {
            get
            {
                return DeptReportVisible && VersionFactoryDomainData.Instance.CanReportDeptTB();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Has no setter. True only while Company.Instance.ReadyGEN is false and the edition allows
        /// the report, with no module test, unlike TBHistVisible.
        /// </summary>
        public bool HistBalTBVisible
        {
            get
            {
                return !Company.Instance.ReadyGEN && VersionFactoryDomainData.Instance.CanReportHistBalTB();
            }
        }
        /// <summary>
        /// Edition check only.
        /// </summary>
        public bool GMISEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportGMIS();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// GEN inclusion. It is the parent of BankTransVisible, while the other banking properties
        /// do not consult it.
        /// </summary>
        public bool BankingVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// The bank reconciliation right alone, with no module and no edition check.
        /// </summary>
        public bool BankRecVisible
        {
            get
            {
                return User.Instance.CanReportBankRec();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Admin and full-access users get true before the edition is asked, because of the ||
        /// short-circuit. Any other user depends entirely on the edition's
        /// CanReportAccountReconciliation.
        /// </summary>
        public bool BankRecEnabled
        {
            get
            {
                return User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportAccountReconciliation();
            }
            set
            {
                // ignored
            }
        }
        public bool BankRecTransEnabled
        {
            get
            {
                return User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportBankRecTransReport();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Deposit slip right only. DSEnabled below uses the admin or full-access bypass around an
        /// edition check instead.
        /// </summary>
        public bool DepositSlipVisible
        {
            get
            {
                return User.Instance.CanReportDepositSlip();
            }
            set
            {
                // ignored
            }
        }
        public bool DSEnabled
        {
            get
            {
                return User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportDepositSlip();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Needs GEN inclusion and the edition's BankAccountTransReportVisible flag, with no user
        /// right.
        /// </summary>
        public bool BankTransVisible
        {
            get
            {
                return BankingVisible && VersionFactoryDomain.Instance.BankAccountTransReportVisible;
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// The admin or full-access bypass here only skips the edition check. An admin still gets
        /// false when BankTransVisible is false.
        /// </summary>
        public bool BankTransEnabled
        {
            get
            {
                return BankTransVisible &&
                    (User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportBankAccountTransaction());
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// The same admin, full-access or edition pattern as BankRecEnabled, with no visibility
        /// parent. OnlineStmtEnabled below follows it too.
        /// </summary>
        public bool ImpOnlineTransEnabled
        {
            get
            {
                return User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportImportedOnlineTransaction();
            }
            set
            {
                // ignored
            }
        }
        public bool OnlineStmtEnabled
        {
            get
            {
                return User.Instance.IsAdmin || User.Instance.IsFullAccess || VersionFactoryDomainData.Instance.CanReportOnlineAccountStatements();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Edition check only, with no admin bypass, unlike the banking properties above.
        /// DDLogEnabled follows the same form.
        /// </summary>
        public bool ChqLogEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportChequeLog();
            }
            set
            {
                // ignored
            }
        }
        public bool DDLogEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportDirectDepositLog();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// True when either company budget setting is on, so turning on project budgets alone is
        /// enough.
        /// </summary>
        public bool BudgetVisible
        {
            get
            {
                return CompOther.Instance.BudgetGL || CompOther.Instance.BudgetPrj;
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// ReportCenterInventorySalesVisible and ReportCenterInventoryTransactionVisible below use
        /// this same inventory journal right test.
        /// </summary>
        public bool ReportCenterInventoryReportVisible
        {
            get
            {
                return User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterInventoryListVisible
        {
            get
            {
                return User.Instance.CanReportInventoryLedger();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Combines the edition's FIFO menu flag with the company's InvFIFO setting and makes no
        /// user test. InventFIFOVisible adds INVENT inclusion on top of the same pair.
        /// </summary>
        public bool ReportCenterFIFOVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.InventoryFIFOMenuVisible && CompOther.Instance.InvFIFO;
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Needs only the serial number edition flag and InvSNum. Unlike InventSNumVisible, it does
        /// not also need the FIFO conditions.
        /// </summary>
        public bool ReportCenterSerialNumbersVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.InventorySerialNumbersMenuVisible && CompOther.Instance.InvSNum;
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterInventorySalesVisible
        {
            get
            {
                return User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterInventoryTransactionVisible
        {
            get
            {
                return User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterPayrollReportVisible
        {
            get
            {
                return User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }

        public bool ReportCenterEmployeeListVisible
        {
            get
            {
                return User.Instance.CanReportEmployeeLedger();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Reads the same edition check as TaxEnabled, so the two always match.
        /// </summary>
        public bool ReportCenterTaxReportVisible
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportTax();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs JEN and the project ledger right, the same pair that ProjectEnabled reaches
        /// through ProjectVisible.
        /// </summary>
        public bool ReportCenterProjectReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.JEN) && User.Instance.CanReportProjectLedger();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Needs the payroll project distribution method to equal ProjAllocMethod.Emp, and the
        /// edition's ProjectHrsByEmployeeReportVisible flag. ProjHoursByEmpVisible uses a different
        /// edition flag and also requires JEN.
        /// </summary>
        public bool ProjectHrsByEmployeeVisible
        {
            get
            {
                return CompPayroll.Instance.ProjDistMethod == ProjAllocMethod.Emp && VersionFactoryDomain.Instance.ProjectHrsByEmployeeReportVisible;
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Edition flag only. ProjUnallocVisible adds JEN to the same flag.
        /// </summary>
        public bool ReportCenterProjectUnallocationReportVisible
        {
            get
            {
                return VersionFactoryDomain.Instance.ProjectUnallocatedAmountsMenuVisible;
            }
            set
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Requires TIM, the edition's time and billing flag and the time billing journal right.
        /// TSBillingEnabled reaches the same three conditions through TSBillingVisible.
        /// </summary>
        public bool ReportCenterTimeAndBillingReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.TIM) && VersionFactoryDomain.Instance.TimeAndBillingMenuVisible && User.Instance.CanReportTimeBillingJournal();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// JEN inclusion alone, with no right or edition check.
        /// </summary>
        public bool ReportCenterTBProjectReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.JEN) ;
            }
            set
            {
                // ignored
            }
        }
        
        /// <summary>
        /// True when at least one journal type has its module plus both report and edit rights, so
        /// it holds for a single journal where the combined item from HasSeveralRecurringJournals does
        /// not. The time-slip term also requires the TS module, unlike RecurEntriesEnabled, which
        /// checks rights without modules.
        /// </summary>
        public bool ReportCenterRecurringTransReportVisible
        {
            // Evaluation stops at the first group that holds, so the order of the groups affects
            // only which calls are made, not the result. For example, a user whose only qualifying
            // group is VEN with payment report and edit rights gets true here, while
            // HasSeveralRecurringJournals counts 1 and returns false.
            get
            {
                return ((User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportGeneralJournals() && User.Instance.CanEditGeneralJournals()) ||
                    (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportSalesJournal() && User.Instance.CanEditSalesJournal()) ||
                    (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportReceiptsJournal() && User.Instance.CanEditReceiptsJournal()) ||
                    (User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPurchaseJournal() && User.Instance.CanEditPurchaseJournal()) ||
                    (User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPaymentJournal() && User.Instance.CanEditPaymentJournal()) ||
                    (User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanReportInventoryJournals() && User.Instance.CanEditInventoryJournals()) ||
                    (User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanReportPayrollJournals() && User.Instance.CanEditPayrollJournals()) ||
                    (User.Instance.IncludeModule(MODULES.TIM) && User.Instance.CanReportTimeBillingJournal() && User.Instance.CanEditTimeBillingJournal()));
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// The combined item appears only when two or more journal groups qualify. One qualifying
        /// journal shows only its own recurring item.
        /// </summary>
        public bool ReportCenterRTAllVisible
        {
            get
            {
                return HasSeveralRecurringJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Tests the same eight module-and-rights groups as
        /// ReportCenterRecurringTransReportVisible, but it counts them instead of stopping at the
        /// first match. Every group is checked on each call, so each User call can run on every
        /// read.
        /// </summary>
        private bool HasSeveralRecurringJournals()
        {
            // Ends between 0 and 8, one increment for each group that passes.
            int journalCount = 0;

            if(User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanReportGeneralJournals() && User.Instance.CanEditGeneralJournals())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPurchaseJournal() && User.Instance.CanEditPurchaseJournal())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPaymentJournal() && User.Instance.CanEditPaymentJournal())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportSalesJournal() && User.Instance.CanEditSalesJournal())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportReceiptsJournal() && User.Instance.CanEditReceiptsJournal())
            {
                journalCount++;
            }

            if (User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanReportPayrollJournals() && User.Instance.CanEditPayrollJournals())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanReportInventoryJournals() && User.Instance.CanEditInventoryJournals())
            {
                journalCount++;
            }
            if (User.Instance.IncludeModule(MODULES.TIM) && User.Instance.CanReportTimeBillingJournal() && User.Instance.CanEditTimeBillingJournal())
            {
                journalCount++;
            }

            // Strictly greater than one. For example, GEN and CEN sales qualifying gives a count
            // of 2 and true, while GEN alone gives 1 and false.
            if(journalCount > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the report check from VersionFactoryDomainData.CanReportRTGeneral rather than
        /// User.CanReportGeneralJournals. It can therefore differ from the GEN group counted in
        /// HasSeveralRecurringJournals.
        /// </summary>
        public bool ReportCenterRTGeneralReportVisible
        {
            get
            {
               return User.Instance.IncludeModule(MODULES.GEN) && VersionFactoryDomainData.Instance.CanReportRTGeneral() && User.Instance.CanEditGeneralJournals();
            }
            set
            {
 
                // ignored
            }
        }
        /// <summary>
        /// Each per-journal recurring property below pairs one module with the report and edit
        /// rights of its journal, matching one group of the recurring count.
        /// </summary>
        public bool ReportCenterRTVendorReportVisible
        {
            get
            {
               return User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPurchaseJournal() && User.Instance.CanEditPurchaseJournal();
            }
                
            set
            {
                // ignored
            }
        }
        public bool ReportCenterRTPaymentReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPaymentJournal() && User.Instance.CanEditPaymentJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool ReportCenterRTCustomerReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportSalesJournal() && User.Instance.CanEditSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool ReportCenterRTInventoryReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanReportInventoryJournals() && User.Instance.CanEditInventoryJournals();                    
            }
            set
            {
                // ignored
            }
        }
        public bool ReportCenterRTPayrollReportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanReportPayrollJournals() && User.Instance.CanEditPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Shares the TS rule used for time slips in ReportCenterRecurringTransReportVisible and
        /// HasSeveralRecurringJournals.
        /// </summary>
        public bool ReportCenterRCTimeBillingeportVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.TIM) && User.Instance.CanReportTimeBillingJournal() && User.Instance.CanEditTimeBillingJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs VEN and purchase quotes not being hidden in CompVC. SaleQuoteVisible,
        /// PurOrderVisible and SaleOrderVisible repeat this form with their own parent and hide
        /// flag.
        /// </summary>
        public bool PurQuoteVisible
        {
            get
            {
                return PayablesVisible && !CompVC.Instance.HidePurchaseQuote;               
            }
            set
            {
                // ignored
            }
        }
        public bool SaleQuoteVisible
        {
            get
            {
                return ReceivablesVisible && !CompVC.Instance.HideSalesQuote;
            }
            set
            {
                // ignored
            }
        }
        public bool PurOrderVisible
        {
            get
            {
                return PayablesVisible && !CompVC.Instance.HidePurchaseOrder;
            }
            set
            {
                // ignored
            }
        }
        public bool SaleOrderVisible
        {
            get
            {
                return ReceivablesVisible && !CompVC.Instance.HideSalesOrder;
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// MEN inclusion. The five payroll Enabled properties below each add the same payroll
        /// journal right check.
        /// </summary>
        public bool PayrollVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.MEN);
            }
            set
            {
                // ignored
            }
        }
        public bool EmployeeEnabled
        {
            get
            {
                return PayrollVisible && User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool DedExpEnabled
        {
            get
            {
                return PayrollVisible &&  User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool JobCatEnabled
        {
            get
            {
                return PayrollVisible && User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool RemittanceEnabled
        {
            get
            {
                return PayrollVisible && User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool PIEREnabled
        {
            get
            {
                return PayrollVisible && User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// GEN is one of the OR terms in TransDetailMenuItemVisible, so this reduces to GEN
        /// inclusion alone. The VEN, CEN, MEN and INVENT entry properties below reduce the same way
        /// to their own module.
        /// </summary>
        public bool GeneralEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Uses CanReportGeneralJournal, singular, from the edition rather than the user's general
        /// journal right.
        /// </summary>
        public bool GeneralEntriesEnabled
        {
            get
            {
                return GeneralEntriesVisible && VersionFactoryDomainData.Instance.CanReportGeneralJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// IncludeBankRec is not one of TransDetailMenuItemVisible's terms, so both conditions
        /// really apply here. The same holds for DSEntriesVisible with IncludeDepositSlip.
        /// </summary>
        public bool BankRecEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeBankRec();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Paired with an edition check on the reconciliation journal, not with the user's bank
        /// reconciliation right.
        /// </summary>
        public bool BankRecEntriesEnabled
        {
            get
            {
                return BankRecEntriesVisible && VersionFactoryDomainData.Instance.CanReportAccountReconciliationJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool DSEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeDepositSlip();
            }
            set
            {
                // ignored
            }
        }
        public bool DSEntriesEnabled
        {
            get
            {
                return DSEntriesVisible && VersionFactoryDomainData.Instance.CanReportDepositSlipTransaction();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// PurchaseEntries and PaymentEntries share the same Visible rule and differ only in the
        /// journal right checked by their Enabled forms.
        /// </summary>
        public bool PurchaseEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.VEN);
            }
            set
            {
                // ignored
            }
        }
        public bool PurchaseEntriesEnabled
        {
            get
            {                
                return PurchaseEntriesVisible && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool PaymentEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.VEN);
            }
            set
            {
                // ignored
            }
        }
        public bool PaymentEntriesEnabled
        {
            get
            {                
                return PaymentEntriesVisible && User.Instance.CanReportPaymentJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// SalesEntries and ReceiptEntries share the CEN rule in the same way, with sales and
        /// receipts journal rights checked respectively.
        /// </summary>
        public bool SalesEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }
        public bool SalesEntriesEnabled
        {
            get
            {                
                return SalesEntriesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool ReceiptEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.CEN);
            }
            set
            {
                // ignored
            }
        }
        public bool ReceiptEntriesEnabled
        {
            get
            {                
                return ReceiptEntriesVisible && User.Instance.CanReportReceiptsJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool PayrollEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.MEN);
            }
            set
            {
                // ignored
            }
        }
        public bool PayrollEntriesEnabled
        {
            get
            {                
                return PayrollEntriesVisible && User.Instance.CanReportPayrollJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// AssemblyEntries and InventAdjEntries share both the INVENT rule and the inventory
        /// journal right, so their Enabled values always match.
        /// </summary>
        public bool AssemblyEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }
        public bool AssemblyEntriesEnabled
        {
            get
            {                
                return AssemblyEntriesVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool InventAdjEntriesVisible
        {
            get
            {
                return TransDetailMenuItemVisible && User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }
        public bool InventAdjEntriesEnabled
        {
            get
            {                
                return InventAdjEntriesVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// Reads only the company HaveLYFiscal setting.
        /// </summary>
        public bool ISFourPeriodEnabled
        {
            get
            {
                return CompOther.Instance.HaveLYFiscal;
            }
            set
            {
                // ignored
            }
        }

        /// <summary>
        /// INVENT inclusion. Most inventory Enabled properties below add the inventory journal
        /// right directly on top of it.
        /// </summary>
        public bool InventServVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.INVENT);
            }
            set
            {
                // ignored
            }
        }
        public bool InventSynEnabled
        {
            get
            {                
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// INVENT plus both FIFO conditions that ReportCenterFIFOVisible uses.
        /// </summary>
        public bool InventFIFOVisible
        {
            get
            {
                return InventServVisible && VersionFactoryDomain.Instance.InventoryFIFOMenuVisible && CompOther.Instance.InvFIFO;
            }
            set
            {
                // ignored
            }
        }
        public bool InventFIFOEnabled
        {
            get
            {             
                return InventFIFOVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Built on InventFIFOVisible, so it is false whenever InvFIFO or the FIFO edition flag is
        /// off, even with serial numbers turned on. ReportCenterSerialNumbersVisible has no such
        /// dependency.
        /// </summary>
        public bool InventSNumVisible
        {
            get
            {
                return InventFIFOVisible && VersionFactoryDomain.Instance.InventorySerialNumbersMenuVisible && CompOther.Instance.InvSNum;
            }
            set
            {
                // ignored
            }
        }
        public bool InventSNumEnabled
        {
            get
            {                
                return InventSNumVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool InventQtyEnabled
        {
            get
            {                
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool InventStatEnabled
        {
            get
            {                
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool InventSalesEnabled
        {
            get
            {
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool InventTransEnabled
        {
            get
            {
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        public bool PriceListEnabled
        {
            get
            {
                return InventServVisible && User.Instance.CanReportInventoryJournals();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// JEN inclusion. It is the parent of ProjectEnabled, ProjHoursByEmpVisible and
        /// ProjUnallocVisible.
        /// </summary>
        public bool ProjectVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.JEN);
            }
            set
            {
                // ignored
            }
        }
        public bool ProjectEnabled
        {
            get
            {
                return ProjectVisible && User.Instance.CanReportProjectLedger();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Has no setter. It differs from ProjectHrsByEmployeeVisible in requiring JEN and in
        /// reading ProjectHoursByEmployeeMenuVisible instead of ProjectHrsByEmployeeReportVisible.
        /// </summary>
        public bool ProjHoursByEmpVisible
        {
            get
            {
                return ProjectVisible && VersionFactoryDomain.Instance.ProjectHoursByEmployeeMenuVisible && CompPayroll.Instance.ProjDistMethod == ProjAllocMethod.Emp;
            }
        }
        public bool ProjHoursByEmpEnabled
        {
            get
            {
                return ProjHoursByEmpVisible && User.Instance.CanReportProjectLedger();
            }
            set
            {
                // ignored
            }
        }
        public bool ProjUnallocVisible
        {
            get
            {
                return ProjectVisible && VersionFactoryDomain.Instance.ProjectUnallocatedAmountsMenuVisible;
            }
            set
            {
                // ignored
            }
        }
        public bool ProjUnallocEnabled
        {
            get
            {
                return ProjUnallocVisible && User.Instance.CanReportProjectLedger();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs TIM and the edition's time and billing menu flag. TSProjectVisible returns this
        /// value unchanged.
        /// </summary>
        public bool TSBillingVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.TIM) && VersionFactoryDomain.Instance.TimeAndBillingMenuVisible; 
            }
            set
            {
                // ignored
            }
        }
        public bool TSBillingEnabled
        {
            get
            {
                return TSBillingVisible && User.Instance.CanReportTimeBillingJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool TSProjectVisible
        {
            get
            {
                return TSBillingVisible; 
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Time billing journal right alone, not gated by TSBillingVisible. It can be true while
        /// the time and billing items are hidden.
        /// </summary>
        public bool TSProjAllocEnabled
        {
            get
            {
                return User.Instance.CanReportTimeBillingJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Includes TIM but not JEN, unlike ListsMenuItemVisible, which includes JEN but not TIM.
        /// </summary>
        public bool RecurEntriesVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) || 
                            User.Instance.IncludeModule(MODULES.VEN) || 
                            User.Instance.IncludeModule(MODULES.CEN) || 
                            User.Instance.IncludeModule(MODULES.MEN) ||
                            User.Instance.IncludeModule(MODULES.INVENT) ||
                            User.Instance.IncludeModule(MODULES.TIM);
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// True as soon as one report-and-edit pair holds. For example, a user with sales report
        /// and edit rights but without CEN gets true here while ReportCenterRTCustomerReportVisible
        /// is false.
        /// </summary>
        public bool RecurEntriesEnabled
        {
            get
            {
                return (User.Instance.CanReportGeneralJournals() && User.Instance.CanEditGeneralJournals()) ||
                    (User.Instance.CanReportPurchaseJournal() && User.Instance.CanEditPurchaseJournal()) ||
                    (User.Instance.CanReportPaymentJournal() && User.Instance.CanEditPaymentJournal()) ||
                    (User.Instance.CanReportSalesJournal() && User.Instance.CanEditSalesJournal()) ||
                    (User.Instance.CanReportPayrollJournals() && User.Instance.CanEditPayrollJournals())||
                    (User.Instance.CanReportInventoryJournals() && User.Instance.CanEditInventoryJournals()) ||
                    (User.Instance.CanReportTimeBillingJournal() && User.Instance.CanEditTimeBillingJournal());
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Needs GEN and ReadyGEN being false. HistBalTBVisible asks the edition instead of
        /// checking the module.
        /// </summary>
        public bool TBHistVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) && !Company.Instance.ReadyGEN;
            }
            set
            {
                // ignored
            }
        }
        public bool CustStmtEnabled
        {
            get
            {
                return ReceivablesVisible && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// TaxVisible checks GEN and TaxEnabled checks the edition, and neither depends on the
        /// other.
        /// </summary>
        public bool TaxVisible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN);
            }
            set
            {
                // ignored
            }
        }
        public bool TaxEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.CanReportTax();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// Requires cash accounting in the company settings and either VEN or CEN. The two
        /// journal-specific properties below narrow it to one module and add that journal's report
        /// right.
        /// </summary>
        public bool UnpaidEntriesVisible
        {
            get
            {
                return CompOther.Instance.IsCashAccounting && 
                    (User.Instance.IncludeModule(MODULES.VEN) || User.Instance.IncludeModule(MODULES.CEN));
            }
            set
            {
                // ignored
            }
        }
        public bool UnpaidPurchaseJournalVisible
        {
            get
            {
                return CompOther.Instance.IsCashAccounting && User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanReportPurchaseJournal();
            }
            set
            {
                // ignored
            }
        }
        public bool UnpaidSalesJournalVisible
        {
            get
            {
                return CompOther.Instance.IsCashAccounting && User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanReportSalesJournal();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// This and the four properties after it each pass through one VersionFactoryDomainData
        /// check of the same name, with no user or company test.
        /// </summary>
        public bool SalesBudgetEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.SalesBudgetEnabled();
            }
            set
            {
                // ignored
            }
        }
        public bool ExpBudgetEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.ExpBudgetEnabled();
            }
            set
            {
                // ignored
            }
        }
        public bool RevAccountEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.RevAccountEnabled();
            }
            set
            {
                // ignored
            }
        }
        public bool ExpAccountEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.ExpAccountEnabled();
            }
            set
            {
                // ignored
            }
        }
        public bool ExpProfitEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.ExpProfitEnabled();
            }
            set
            {
                // ignored
            }
        }
        /// <summary>
        /// The last pass-through. It reads the edition check on every access, as the others do.
        /// </summary>
        public bool RevCompareEnabled
        {
            get
            {
                return VersionFactoryDomainData.Instance.RevCompareEnabled();
            }
            set
            {
                // ignored
            }
        }
    }
}
