/*
 * Builds the statement of cash flows report. CreateRawData runs two balance builds: one over the
 * report's date range for the activity lines, and one flagged GetCashBegin from a base date
 * through the end date for cash. It then appends synthetic lines (an adjustments title,
 * revaluation gain lines and beginning cash) and sorts everything into a list. CreateDescriptor
 * groups rows by AccountGroup, gives each group a sum and adds a final ending-cash sum. Every sum
 * reads the balance column that CreateColumnForID remembers. Drill-down opens the general ledger
 * report only for real account lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Sage.Simply.DataTypes;
using PropertySort = Sage.Simply.DataViewerFramework.Data.PropertySort;

using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    public class StatementCashFlowReportBuilder : ReportBuilderDrillToReport
    {
        #region member variables

        /// <summary>
        /// Filled only when ShowNotes is on; AddReportNote prints notes only when this is non-null.
        /// </summary>
        private List<FinancialStateAccountNote> m_accountNotes = null;
        /// <summary>
        /// Set when column ID 1 is created and reused by every SumSummary; while it is null the
        /// summaries have no column object.
        /// </summary>
        private DoubleColumn m_balanceCol = null;
        #endregion

        #region private properties

        private StatementCashFlowReportOptionsBase Options
        {
            get { return OptionsModel as StatementCashFlowReportOptionsBase; }
        }
        private List<FinancialStateAccountNote> AccountNotes
        {
            get { return m_accountNotes; }
            set { m_accountNotes = value; }
        }

        /// <summary>
        /// Handed to the viewer as the final body section; it depends on RevalueCurrencies because
        /// the revaluation lines are added to the data only in that case.
        /// </summary>
        private StatementCashFlowDataBuilder.BodySection LastSection
        {
            get
            {
                if (Options.RevalueCurrencies)
                { return StatementCashFlowDataBuilder.BodySection.UnrealExchGainInCash; }
                else
                { return StatementCashFlowDataBuilder.BodySection.FinancingActivity; }
            }
        }
        #endregion

        #region Public methods

        //
        // Create report logic
        //
        protected override string BuildReportTitle()
        {
            // The options base class returns an empty suffix, so only subclasses change the title.
            return base.BuildReportTitle() + Options.ReportTitleRevalue;
        }

        protected override RawData CreateRawData()
        {
            // Accumulates the Balance of every line from the first build, not only operating
            // lines; beginCash is later derived from it.
            double netIncome = 0.0;
            double beginCash = 0.0;
            // This is the Actual Cash Ending balance
            double endingCash = 0.0;
            FinancialStateDataBuilderUtil financeUtil = new FinancialStateDataBuilderUtil();
            StatementCashFlowDataBuilder builder = new StatementCashFlowDataBuilder(financeUtil);
            // Period build: balance index 0, departments off with an empty department list, and
            // GetCashBegin false.
            StatementCashFlowDataBuilderOptions da = new StatementCashFlowDataBuilderOptions(0,
                Options.DateRange.FiscalYear,
                Options.DateRange.StartDate,
                Options.DateRange.EndDate,
                false,
                new List<int>(),
                Options.RevalueCurrencies,
                Options.ExchangeRates,
                false);
            // Copied so the builder gathers account notes during the build.
            da.ShowNotes = Options.ShowNotes;

            // Fills builder.ReportDataLines; the synthetic lines below are appended to this same
            // list.
            builder.BuildSingleSetOfBalances(da, base.ProgressManager);

            // Need to store the account notes
            if (Options.ShowNotes)
            { AccountNotes = builder.AccountNotes; }

            // Should the additional adjustments be performed?
            bool performAdjustments = false;

            // Calculate Net Income
            foreach (StatementCashFlowRptLine netIncometPart in builder.ReportDataLines)
            {
                // Adjustments are wanted only if group 0 holds at least one real account line,
                // meaning one that is not a hardcoded title, not AccountID -1 and not header-only.
                if (netIncometPart.AccountGroup == 0 && netIncometPart.RptLineType != StatementCashFlowRptLine.LineType.HardcodedTitle
                    && netIncometPart.AccountID != -1 && !netIncometPart.IsGroupHeaderOnly)
                { performAdjustments = true; }

                // Balance flips sign for lines with ShowAsNegativeBalance, so the sum uses the
                // displayed signs.
                netIncome += netIncometPart.Balance;
            }

            if (performAdjustments)
            {
                // Adjustment
                StatementCashFlowRptLine adjustment = new StatementCashFlowRptLine();
                // Balance reads and writes Balances[0], so the list needs one element before
                // anything touches Balance.
                adjustment.Balances = new List<double>(1);
                adjustment.Balances.Add(0.0);
                adjustment.RptLineType = StatementCashFlowRptLine.LineType.HardcodedTitle;
                adjustment.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_ADJ");
                adjustment.AccountGroup = 0;
                adjustment.AccountGroupName = new StatementCashFlowDataBuilder.CFOperatingActivity().ActivityHeader;
                // AcctOrdering 1 is its primary sort key; AccountID -1 keeps it from counting as
                // an account line and from drilling down, which needs AccountID > 0.
                adjustment.AcctOrdering = 1;
                adjustment.AccountID = -1;

                builder.ReportDataLines.Add(adjustment);
            }



            // The second build runs from the base date through the report end date; .Value throws
            // if the end date is null.
            DateTime? startDate = SimplyBaseDate.NEWBDATE;
            DateTime? endDate = Options.DateRange.EndDate.Value;

            StatementCashFlowDataBuilder beginBuilder = new StatementCashFlowDataBuilder(financeUtil);
            StatementCashFlowDataBuilderOptions cc = new StatementCashFlowDataBuilderOptions(0,
                Options.DateRange.FiscalYear,
                startDate,
                endDate,
                false,
                new List<int>(),
                Options.RevalueCurrencies,
                Options.ExchangeRates,
                true);
            // No progress manager is passed, so this build reports no progress.
            beginBuilder.BuildSingleSetOfBalances(cc, null);

            if (Options.RevalueCurrencies)
            {
                StatementCashFlowRptLine revalueGainAdjustmentLine = new StatementCashFlowRptLine();
                revalueGainAdjustmentLine.Balances = new List<double>(1);
                revalueGainAdjustmentLine.Balances.Add(0.0);
                revalueGainAdjustmentLine.RptLineType = StatementCashFlowRptLine.LineType.HardcodedTitle;
                revalueGainAdjustmentLine.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_UREGL");
                // Combines the AR and AP exchange gains computed by the second build, not the
                // first.
                revalueGainAdjustmentLine.Balance = beginBuilder.ARExchGain + beginBuilder.APExchGain;
                revalueGainAdjustmentLine.AccountGroup = 0;
                revalueGainAdjustmentLine.AccountGroupName = new StatementCashFlowDataBuilder.CFOperatingActivity().ActivityHeader;
                // Sort key 24 puts this line after ordering values 0 through 23 within the sorted
                // list.
                revalueGainAdjustmentLine.AcctOrdering = 24;
                revalueGainAdjustmentLine.AccountID = 0;

                builder.ReportDataLines.Add(revalueGainAdjustmentLine);

                StatementCashFlowRptLine beginRepAdjustmentLine = new StatementCashFlowRptLine();
                beginRepAdjustmentLine.Balances = new List<double>(1);
                beginRepAdjustmentLine.Balances.Add(0.0);
                beginRepAdjustmentLine.RptLineType = StatementCashFlowRptLine.LineType.HardcodedTitle;
                beginRepAdjustmentLine.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_UREGLCASH");
                // The bank exchange gain goes into the cash group rather than operating
                // activities.
                beginRepAdjustmentLine.Balance = beginBuilder.BankExchGain;
                beginRepAdjustmentLine.AccountGroup = 3;  // This has to match the group number of CFCash
                beginRepAdjustmentLine.AccountGroupName = "You should not able to see this line";
                beginRepAdjustmentLine.AcctOrdering = 1;
                beginRepAdjustmentLine.AccountID = 0;

                builder.ReportDataLines.Add(beginRepAdjustmentLine);
            }

            // Calculation of beginning and ending cash balances
            foreach (StatementCashFlowRptLine cashLine in beginBuilder.ReportDataLines)
            { endingCash += cashLine.Balance; }

            // Example: ending cash 5000 and a period total of 1200 give a beginning cash of 3800.
            // The adjustment and revaluation lines were appended after netIncome was summed, so
            // they are not part of it.
            beginCash = endingCash - netIncome;

            // Beginning-cash row: group 4, ordering 0 and no indent. Group 4 is excluded from
            // drill-down.
            StatementCashFlowRptLine lastAdjustmentLine = new StatementCashFlowRptLine();
            lastAdjustmentLine.Balances = new List<double>(1);
            lastAdjustmentLine.Balances.Add(0.0);
            lastAdjustmentLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
            lastAdjustmentLine.Indent = false;
            lastAdjustmentLine.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_CASHBEG");
            lastAdjustmentLine.Balance = beginCash;
            lastAdjustmentLine.AccountGroup = 4;
            lastAdjustmentLine.AccountGroupName = "you should not see this line";
            lastAdjustmentLine.AcctOrdering = 0;
            lastAdjustmentLine.AccountID = -1;

            builder.ReportDataLines.Add(lastAdjustmentLine);

            // Reset the order of the lines
            ListData data = new ListData(builder.ReportDataLines);
            // Final row order: AcctOrdering, then AccountNum, then line type as an int, so
            // hardcoded titles (0) come before regular lines when the first two keys tie.
            data.Sort.Add(new DataSort(new PropertySort("AcctOrdering")));
            data.Sort.Add(new DataSort(new PropertySort("AccountNum")));
            data.Sort.Add(new DataSort(new PropertySort("RptLineTypeInt")));
            // Cleared once the data is built; the constructor initialised it from the
            // multi-currency setting.
            Options.DoExchRateUpdate = false;

            return data;
        }
        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Assumes the base descriptor is tabular; otherwise the next line dereferences null.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

            descriptor.Groupings = new List<DataGrouping>();
            descriptor.Groupings.AddRange(CreateGroups());

            // The grand summary sums the balance column over all rows and is labelled as ending
            // cash. With SuppressForSingleItem false it still appears when only one row exists.
            ReportSummary summary = new ReportSummary(CreateSummaryCols());
            summary.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
            summary.SummaryText = SimplyLanguage.Instance.GetString("ScfRep", "SCF_CASHEND");
            summary.BlankRowBefore = true;
            summary.SingleLineBefore = true;
            summary.DoubleLineAfter = true;
            summary.BlankRowAfter = true;
            summary.SuppressForSingleItem = false;

            descriptor.AddReportSummary(summary);
            return descriptor;
        }
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn cell = null;

            switch (col.ID)
            {
                case 0:
                    // ID 0 shows the name and ID 1 shows the balance as "0.00"; any other ID
                    // returns null.
                    cell = ConvertToTextColumn(col, "AccountName");
                    break;
                case 1:
                    cell = m_balanceCol = ConvertToDoubleColumn(col, "Balance", "0.00");
                    break;
            }

            return cell;
        }
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The viewer also receives the increase-in-cash summary and the last body section,
            // which it uses alongside the group sums.
            StatementCashFlowReportViewer viewer = new StatementCashFlowReportViewer(data, descriptor, CreateIncreseCashSummary(), LastSection);
            return viewer;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Only detail cells qualify: no group, with a valid row, a valid column and row data.
            if (e.Group == -1 && e.Row != -1 && e.Data != null && e.Column != -1)
            {
                StatementCashFlowRptLine line = e.Data as StatementCashFlowRptLine;

                // Beginning cash (group 4) and the synthetic lines (AccountID -1 or 0) never drill
                // down.
                if (line.AccountGroup != 4
                    && line.AccountID > 0)
                {
                    DateTime? startDate = (this.OptionsModel as StatementCashFlowReportOptionsBase).DateRange.StartDate;
                    DateTime? endDate = (this.OptionsModel as StatementCashFlowReportOptionsBase).DateRange.EndDate;
                    int fiscalYear = (this.OptionsModel as StatementCashFlowReportOptionsBase).DateRange.FiscalYear;
                    // The ledger report uses the same dates and fiscal year as this report.
                    return new DrillDownToGLReport(line.AccountID, startDate, endDate, fiscalYear);
                }
            }

            return null;
        }

        protected override void  AddReportFooter(ReportDataViewer viewer)
        {
            // The exchange-rate footer needs multi-currency, revaluation and a subclass that turns
            // AddRevalueFooter on, since the base class returns false.
            if (Options.CanRevalueCurrencies && Options.RevalueCurrencies && Options.AddRevalueFooter)
            { BalanceSheetReportBuilderPro.AddExchRateDescs(viewer, Options); }

            base.AddReportFooter(viewer);
        }

        protected override void AddReportNote()
        {
            // Null unless notes were collected during CreateRawData.
            if (AccountNotes != null)
            { FinancialStateViewBuilderBase.AddReportAccountNote(AccountNotes, CreateTextualStyle(RowType.DetailRow), Viewer); }
        }
        #endregion

        #region private methods

        private ReportSummary CreateIncreseCashSummary()
        {
            // The same single balance-sum column as the other summaries, labelled as the cash
            // difference.
            ReportSummary retval = new ReportSummary(SimplyLanguage.Instance.GetString("ScfRep", "SCF_CASHDIFF"), CreateSummaryCols());

            retval.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            retval.BlankRowBefore = true;
            retval.SingleLineAfter = true;

            return retval;
        }

        private List<ColSummary> CreateSummaryCols()
        {
            List<ColSummary> retval = new List<ColSummary>();
            // Column index 1 matches the balance column ID from CreateColumnForID.
            retval.Add(new SumSummary(1, m_balanceCol));

            return retval;
        }

        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            // Rows are grouped by AccountGroup and headed by AccountGroupName; each group closes
            // with its own balance sum between single lines.
            TabularReportGrouping accountTypeGroup = new TabularReportGrouping("AccountGroup", "AccountGroupName", 0);
            accountTypeGroup.Style = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
            StatementCFReportSummary accountTypeSummary = new StatementCFReportSummary(CreateSummaryCols());
            accountTypeSummary.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
            accountTypeSummary.SingleLineBefore = true;
            accountTypeSummary.SingleLineAfter = true;
            accountTypeGroup.Summaries.Add(accountTypeSummary);
            groups.Add(accountTypeGroup);

            return groups;
        }
        #endregion
    }
}
