/*
 * Creates the departmental trial balance viewer. It takes the first report summary from the
 * descriptor and builds a second DeptBalanceTrialReportSummary over the same summary items. The
 * first summary goes to the viewer as the adjusted summary and the new one as the unadjusted
 * summary.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceViewBuilder : TrialBalanceViewBuilder
    {
        public override ReportDataViewer CreateReportDataViewerInstance(RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor, bool useTwoColumnsForBalance)
        {
            // The as-cast gives null unless ReportSummmaries[0] is a FinancialReportSummary, and
            // the next line then reads its Summaries.
            FinancialStatements.FinancialReportSummary summary = descriptor.ReportSummmaries[0] as FinancialStatements.FinancialReportSummary;
            DeptBalanceTrialReportSummary grandSummary = new DeptBalanceTrialReportSummary(GrandSummaryLabel, summary.Summaries);
            grandSummary.BlankRowBefore = true;
            grandSummary.SingleLineAfter = true;
            grandSummary.SingleLineBefore = true;
            grandSummary.SummaryTextStyle = summary.SummaryTextStyle;
            List<int> columnsToDoubleUnderline = new List<int>();
            // The columns of the first two summary items get double underlines, so Summaries needs
            // at least two items. DeptTrialBalanceDataViewer also strips these columns from the
            // adjustment rows and the grand total.
            columnsToDoubleUnderline.Add(summary.Summaries[0].ColumnID);
            columnsToDoubleUnderline.Add(summary.Summaries[1].ColumnID);
            grandSummary.ColumnsToDoubleUnderline = columnsToDoubleUnderline;

            DeptTrialBalanceDataViewer viewer = new DeptTrialBalanceDataViewer(data, descriptor, useTwoColumnsForBalance, summary, grandSummary);
            return viewer;
        }
    }
}
