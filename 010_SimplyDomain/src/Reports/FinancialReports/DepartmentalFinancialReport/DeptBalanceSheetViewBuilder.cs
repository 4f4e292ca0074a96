/*
 * Builds the departmental balance sheet's data viewer by splitting the financial summary into the
 * usual summary and a separate grand summary row. The grand summary takes over the summary total.
 * It also marks one column for double underlining in the ColumnsToDoubleUnderline list, which
 * DeptBalanceTrialTotalTableRowInfo reads from a DeptBalanceTrialReportSummary.
 */
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetViewBuilder : BalanceSheetViewBuilder
    {
        protected override string GrandSummaryLabel
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Balance", "ADJDEPTTOT");
            }
        }

        #region extended

        #region create viewer
        public override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor, bool useTwoColumnsForBalance)
        {
            // The first summary must be a FinancialReportSummary; otherwise summary is null and
            // the next line throws.
            FinancialReportSummary summary = descriptor.ReportSummmaries[0] as FinancialReportSummary;
            // The label passed in comes from the base class's GrandSummaryLabel, not this class's
            // override.
            DeptBalanceTrialReportSummary fst = new DeptBalanceTrialReportSummary(base.GrandSummaryLabel, summary.Summaries);
            fst.BlankRowBefore = true;
            fst.SingleLineAfter = true;
            fst.SingleLineBefore = true;
            fst.SummaryTextStyle = summary.SummaryTextStyle;
            fst.SummaryTotalToUse = summary.SummaryTotalToUse;
            fst.ColumnsToDoubleUnderline = new List<int>();
            fst.ColumnsToDoubleUnderline.Add(summary.Summaries[0].ColumnID); 
            // Clearing the total after the copy leaves fst as the only one of the two summaries
            // that holds it.
            summary.SummaryTotalToUse = null;
            DeptBalanceSheetDataViewer dataViewer = new DeptBalanceSheetDataViewer(data, descriptor, useTwoColumnsForBalance, summary,  fst);
            return dataViewer;
        }
        #endregion
        #endregion
    }
}
