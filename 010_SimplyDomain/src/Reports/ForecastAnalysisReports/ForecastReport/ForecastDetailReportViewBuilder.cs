/*
 * Plugs the forecast detail viewer into the GM income statement view pipeline: the inherited
 * builder calls CreateDataViewerInstance, which here returns a ForecastReportDataViewer built from
 * the same raw data, descriptor, column flag and options.
 */
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;


namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastDetailReportViewBuilder : GMIncomeStatementViewBuilder
    {
        protected override GMIncomeStatementDataViewer CreateDataViewerInstance(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, Framework.Domain.Reports.ReportOptionsModel options)
        {
            ForecastReportDataViewer viewer = new ForecastReportDataViewer(rawData, descriptor, twoBalanceColumns, options);
            return viewer;
        }
    }
}
