/*
 * Supplies the forecast summary viewer to the GM income statement view pipeline:
 * CreateDataViewerInstance returns a ForecastSummaryReportDataViewer given the options, so it can
 * read the department setting that decides whether COGS rows are hidden.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using System.Windows.Forms;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastSummaryReportViewBuilder : GMIncomeStatementViewBuilder
    {
        protected override GMIncomeStatementDataViewer CreateDataViewerInstance(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, Framework.Domain.Reports.ReportOptionsModel options)
        {
            ForecastSummaryReportDataViewer viewer = new ForecastSummaryReportDataViewer(rawData, descriptor, twoBalanceColumns, options);
            return viewer;
        }
    }
}
