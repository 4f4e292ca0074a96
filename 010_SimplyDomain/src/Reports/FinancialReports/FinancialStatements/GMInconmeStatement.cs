/*
 * Builds the income-statement viewer that shows gross margin and income from operations rows
 * between account groups. The builder takes the grand total and the first grouping summary from
 * the descriptor. It creates the two extra summaries from the grand total's column summaries and
 * text style, then chains their totals so gross margin feeds income from operations, which feeds
 * the grand total. The viewer receives both summaries through setters and scans every raw line to
 * learn whether any cost-of-goods-sold group exists. As each account-group summary row is added,
 * it appends gross margin after the cost-of-goods-sold group (or after revenue when there is none)
 * and income from operations after the operating-expense group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class GMIncomeStatementViewBuilder : FinancialStateViewBuilderBase
    {
        protected override string GrandSummaryLabel
        {
            get { return (Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Income", "NETINCOME")); }
        }

        /// <summary>
        /// Expects ReportSummmaries[0] to be a FinancialReportSummary whose SummaryTotalToUse is
        /// already set, and Groupings[0] to carry at least one IFinancialReportSummary; with a
        /// wrong type an as-cast yields null and the next member access throws
        /// NullReferenceException.
        /// </summary>
        public override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor, bool useTwoColumnsForBalance)
        {
            FinancialReportSummary theGrandTotal = descriptor.ReportSummmaries[0] as FinancialReportSummary;
            List<ColSummary> summaires = theGrandTotal.Summaries;
            TextualStyle summaryTextStyle = theGrandTotal.SummaryTextStyle;

            ReportDataGrouping rootGrouping = descriptor.Groupings[0] as TabularReportGrouping;
            // Both new summary totals are registered on this first summary of the root grouping
            // through AccumulateOn.
            IFinancialReportSummary theKeyAccessTotal = rootGrouping.Summaries[0] as IFinancialReportSummary; 

            // Must add for Gross Margin
            string summaryLabel1 = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Income", "GMGROSSMARGIN");
            // Each extra summary is built from the same column-summary list and text style as the
            // grand total.
            FinancialReportSummary grossMargin = CreateReportSummary(summaryLabel1, summaires, summaryTextStyle);
            grossMargin.SummaryTotalToUse = new GrossMarginSummaryTotal();
            grossMargin.SummaryTotalToUse.AccumulateOn(theKeyAccessTotal);

            // Must add for Income from Operations
            string summaryLabel2 = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Income", "GMINCFROMOP");
            FinancialReportSummary incomeFromOperations = CreateReportSummary(summaryLabel2, summaires, summaryTextStyle);
            incomeFromOperations.SummaryTotalToUse = new IncomeFromOperationsSummaryTotal();
            incomeFromOperations.SummaryTotalToUse.AccumulateOn(theKeyAccessTotal);
            // Makes income from operations depend on gross margin, and the next step makes the
            // grand total depend on income from operations, giving the chain gross margin, then
            // income from operations, then net income.
            incomeFromOperations.SummaryTotalToUse.DependsOn(grossMargin.SummaryTotalToUse);

            theGrandTotal.SummaryTotalToUse.DependsOn(incomeFromOperations.SummaryTotalToUse);

            // The viewer reads these two summaries from its fields when it adds group summary
            // rows, so they are assigned right after construction and before the viewer is
            // returned.
            GMIncomeStatementDataViewer dataViewer = CreateDataViewerInstance(data, descriptor, useTwoColumnsForBalance, ReportOptions);
            dataViewer.GrossMarginSummary = grossMargin;
            dataViewer.IncomeFromOperationsSummary = incomeFromOperations;
            return dataViewer;
        }

        /// <summary>
        /// Every extra summary row gets a blank row before it and single lines both before and
        /// after it.
        /// </summary>
        protected FinancialReportSummary CreateReportSummary(string label, List<ColSummary> columnSummaries, TextualStyle style)
        {
            var summary = new FinancialReportSummary(label, columnSummaries);
            summary.BlankRowBefore = true;
            summary.SingleLineAfter = true;
            summary.SingleLineBefore = true;
            summary.SummaryTextStyle = style;
            return summary;
        }

        /// <summary>
        /// Provides GrossMarginNetIncomeSummaryTotal as the summary total this builder hands to the
        /// base class.
        /// </summary>
        protected override FinancialSummaryTotal GetReportSummaryTotal()
        {
            return new GrossMarginNetIncomeSummaryTotal();
        }

        protected virtual GMIncomeStatementDataViewer CreateDataViewerInstance(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, Simply.Framework.Domain.Reports.ReportOptionsModel options)
        {
            GMIncomeStatementDataViewer viewer = new GMIncomeStatementDataViewer(rawData, descriptor, twoBalanceColumns, options);
            return viewer;
        }
    }

    public class GMIncomeStatementDataViewer : FinancialStateDataViewer
    {
        #region Instance Attributes

        /// <summary>
        /// Set by CreateBodyRowInfos and read by AddAccountGroupSummaryRowInfo to choose which
        /// group the gross margin row follows.
        /// </summary>
        private bool m_hasCOGS;

        private Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary m_grossMarginSummary;
        private Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary m_incomeFromOperationsSummary;
        #endregion

        #region Constructor
        public GMIncomeStatementDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns)
            : base(rawData, descriptor, twoBalanceColumns)
        {
            m_hasCOGS = false;
        }

        public GMIncomeStatementDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, Simply.Framework.Domain.Reports.ReportOptionsModel options)
            : base(rawData, descriptor, twoBalanceColumns, options)
        {
            m_hasCOGS = false;
        } 
        #endregion

        private bool HasCOGS
        {
            get { return m_hasCOGS; }
            set { m_hasCOGS = value; }
        }

        public Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary GrossMarginSummary
        {
            set { m_grossMarginSummary = value; }
        }

        public Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary IncomeFromOperationsSummary
        {
            set { m_incomeFromOperationsSummary = value; }
        }

        /// <summary>
        /// Resets and recomputes HasCOGS over all raw lines before delegating to the base, so the
        /// flag is complete when base row building runs. Each line must be a FinancialStateRptLine,
        /// or the as-cast yields null and reading AccountGroup throws.
        /// </summary>
        protected override void CreateBodyRowInfos()
        {
            HasCOGS = false;

            for (int i = 0; i < RawData.Count(); i++)
            {
                FinancialStateRptLine rptData = RawData.GetData(i) as FinancialStateRptLine;
                int acctGroup = rptData.AccountGroup;
                if (acctGroup == (int)AccountRanges.GlAcctGroupEnum.COGS)
                {
                    HasCOGS = true;
                }
            }
            base.CreateBodyRowInfos();
        }

        /// <summary>
        /// The base summary row is added first, so the extra row lands after the group's own
        /// subtotal. The group is identified by the account group of its first raw line, at
        /// startDataId.
        /// </summary>
        protected override void AddAccountGroupSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {

            base.AddAccountGroupSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);

            FinancialStateRptLine rptData = RawData.GetData(startDataId) as FinancialStateRptLine;
            int acctGroup = rptData.AccountGroup;

            // Example: with revenue and operating-expense lines but no COGS lines, gross margin
            // follows the revenue group. Once any COGS line exists, the revenue group gets no
            // gross margin row and it follows COGS instead.
            int grossMarginID = HasCOGS ? (int)AccountRanges.GlAcctGroupEnum.COGS : (int)AccountRanges.GlAcctGroupEnum.RENVs;

            if (acctGroup == grossMarginID)
            {
                AddSingleSummary(m_grossMarginSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            }
            else if (acctGroup == (int)AccountRanges.GlAcctGroupEnum.OPEs)
            {
                AddSingleSummary(m_incomeFromOperationsSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }
    }
}
