/*
 * Viewer for the forecast detail report: it keeps the GM income statement viewer's behaviour,
 * passing both constructor forms straight to the base, and only reports group collapsing as
 * disabled.
 */
using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportDataViewer : GMIncomeStatementDataViewer
    {
        public ForecastReportDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns) 
            : base(rawData, descriptor, twoBalanceColumns) 
        {
        }
        public ForecastReportDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, ReportOptionsModel options)
            : base(rawData, descriptor, twoBalanceColumns, options)
        {
        }

        /// <summary>
        /// Returning false disables collapsing for this viewer and for
        /// ForecastSummaryReportDataViewer, which derives from it.
        /// </summary>
        public override bool CollapseGroupsEnabled
        {
            get
            {
                return false;
            }
        }
    }
}
