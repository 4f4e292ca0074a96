/*
 * Configures the summary product analysis report on the shared base with its builder and column
 * types, the AnalysisRpt/PRODUCTANALYSISSUM pair, report type 362, the AR book and location column
 * id 17.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class ProdAnalysisSummReportInfo : CustProdAnalysisReportInfoBase<ProdAnalysisSummReportBuilder, ProdAnalysisSummReportColumns>
    {
        public ProdAnalysisSummReportInfo(ReportOptionsModel option)
            : base(option, "AnalysisRpt", "PRODUCTANALYSISSUM",
            "AnalysisRpt", "PRODUCTANALYSISSUM",
            362, SIMPLY_BOOK_ID.AR)
        { }

        protected override int LocationColId
        {
            get { return 17; }
        }
    }
}
