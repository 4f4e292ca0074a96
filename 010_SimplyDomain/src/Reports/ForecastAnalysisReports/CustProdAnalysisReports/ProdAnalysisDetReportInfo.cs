/*
 * Configures the detailed product analysis report on the shared base: its builder and column
 * types, the AnalysisRpt/PRODUCTANALYSISDET pair, report type 363, the AR book and location column
 * id 15.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class ProdAnalysisDetReportInfo : CustProdAnalysisReportInfoBase<ProdAnalysisDetReportBuilder, ProdAnalysisDetReportColumns>
    {
        public ProdAnalysisDetReportInfo(ReportOptionsModel option)
            : base(option, "AnalysisRpt", "PRODUCTANALYSISDET",
            "AnalysisRpt", "PRODUCTANALYSISDET",
            363, SIMPLY_BOOK_ID.AR)
        { }

        protected override int LocationColId
        {
            get { return 15; }
        }
    }
}
