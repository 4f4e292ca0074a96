/*
 * Abstract factory that lets callers get variant-specific behaviour flags and report objects
 * through one base type. The base class gives default flag values: not consolidated, no support
 * utility, no DB status, F1 help allowed and no secondary setup. Report option models, builders,
 * validation, classic view and two settings are left abstract. ConsdVersionFactoryBridge is the
 * consolidated implementation: it reports IsConsolidatedCompany as true, turns classic view on,
 * and returns a new Consd variant of each report object on every call.
 */
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.ListReports;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.FinancialReports.StatementCashFlowReport;
using Simply.Domain.Journals;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain
{
    /// <summary>
    /// Virtual members give defaults that subclasses may keep, while every abstract member must be
    /// supplied by each concrete subclass.
    /// </summary>
    public abstract class VersionFactoryBridge
    {
        virtual public bool IsConsolidatedCompany
        {
            get { return false; }
        }

        virtual public bool CanShowSupportUtil
        {
            get { return false; }
        }
        
        virtual public bool AllEntriesReportdEnabled
        {
            // Checked against the current User.Instance permissions on every read, so the value
            // can change between calls.
            get { return User.Instance.CanReportGeneralJournals(); }
        }

        virtual public bool UseDoubleClick
        {
            // Reads the user preference on each access instead of caching it.
            get { return UserPreference.Instance.DblClkHW; }
        }

        virtual public bool DBStatusVisible
        {
            get { return false; }
        }

        virtual public bool AllowF1HelpOnHomeWindow
        {
            get { return true; }
        }

        virtual public bool ContainsSecSetup
        {
            get { return false; }
        }

        /// <summary>
        /// Implementations decide the classic view state; the consolidated bridge always turns it
        /// on.
        /// </summary>
        public abstract void SetClassicViewStatus();

        /// <summary>
        /// The Create methods let each subclass choose the concrete type that callers receive
        /// through these base return types.
        /// </summary>
        public abstract ReportValidationUtil CreateReportValidationUtil();

        public abstract TrialBalanceReportOptionsModel CreateTrialBalanceReportOptionsModel();

        public abstract BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModel();

        public abstract IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModel();

        public abstract GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilder();

        public abstract AcctListReportBuilder CreateAcctListReportBuilder();

        public abstract GeneralLedgerReportInfo CreateGeneralLedgerReportInfo(GeneralLedgerOptionsModel options);

        public abstract JourEntriesReportOptions CreateJourEntriesReportOptions(bool unpaid);

        public abstract JourEntriesReportBuilder CreateJourEntriesReportBuilder();

        public abstract StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModel();

        public abstract bool CalcCenLineDiscount();

        public abstract bool CanDisplayHistoricalInMemoryJourEntry { get; }
    }

    /// <summary>
    /// Overrides every virtual flag, but IsConsolidatedCompany is the only one whose value differs
    /// from the base default.
    /// </summary>
    public class ConsdVersionFactoryBridge : VersionFactoryBridge
    {
        public override bool IsConsolidatedCompany
        {
            get { return true; }
        }

        public override bool CanShowSupportUtil
        {
            get { return false; }
        }

        public override bool AllEntriesReportdEnabled
        {
            get { return User.Instance.CanReportGeneralJournals(); }
        }
        
        public override bool UseDoubleClick
        {
            get { return UserPreference.Instance.DblClkHW; }
        }

        public override bool DBStatusVisible
        {
            get { return false; }
        }

        public override bool AllowF1HelpOnHomeWindow
        {
            get { return true; }
        }

        public override bool ContainsSecSetup
        {
            get { return false; }
        }

        public override void SetClassicViewStatus()
        {
            // Always passes true, so classic view is on whenever this bridge is used.
            SAMisc.SetClassicView(true);
        }

        public override ReportValidationUtil CreateReportValidationUtil()
        {
            return new ReportValidationUtilPremium_Consd();
        }

        public override TrialBalanceReportOptionsModel CreateTrialBalanceReportOptionsModel()
        {
            return new TrialBalanceReportOptionsModelConsd();
        }

        public override BalanceSheetReportOptionsModel CreateBalanceSheetReportOptionsModel()
        {
            return new BalanceSheetReportOptionsModelConsd();
        }

        public override IncomeStatementReportOptionsModel CreateIncomeStatementReportOptionsModel()
        {
            return new IncomeStatementReportOptionsModelConsd();
        }

        public override GeneralLedgerReportBuilder CreateGeneralLedgerReportBuilder()
        {
            return new GeneralLedgerReportBuilderConsd();
        }

        public override AcctListReportBuilder CreateAcctListReportBuilder()
        {
            return new AcctListReportBuilderConsd();
        }

        public override GeneralLedgerReportInfo CreateGeneralLedgerReportInfo(GeneralLedgerOptionsModel options)
        {
            // The options model is passed straight to the consolidated report info.
            return new GeneralLedgerReportInfoConsd(options);
        }

        public override JourEntriesReportOptions CreateJourEntriesReportOptions(bool unpaid)
        {
            // The same options type is returned whatever the unpaid argument is.
            return new JourEntriesConsdReportOptions();
        }
        public override JourEntriesReportBuilder CreateJourEntriesReportBuilder()
        {
            return new JourEntriesConsdReportBuilder();
        }

        public override StatementCashFlowReportOptionsBase CreateStatementCashFlowReportOptionsModel()
        {
            return new StatementCashFlowReportOptionsConsd();
        }

        public override bool CalcCenLineDiscount()
        {
            // Always false for the consolidated bridge.
            return false;
        }

        public override bool CanDisplayHistoricalInMemoryJourEntry
        {
            // Always false for the consolidated bridge.
            get { return false; }
        }
    }
}
