/*
 * Ties the sales synopsis options to their resource keys and to report type 380. It supplies one
 * column set, SalesSynopsisReportColumns, and a new SalesSynopsisReportBuilder on each request.
 */
using Simply.Framework.Domain.Reports;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport
{
    public class SalesSynopsisReportInfo : ReportInfoConcrete
    {
        public SalesSynopsisReportInfo() { }

        public SalesSynopsisReportInfo(ReportOptionsModel option) : base(option, "SalesSynopsis", "SALESSYNOPSISREP", "SalesSynopsis", "SALESSYNOPSISREP", 380) { }

        public override IBasicList CreateReportColumnsColl()
        {
            // A collection holding exactly one column set.
            IBasicList reportColumnsCollection = new BasicList<ReportColumns>();
            reportColumnsCollection.Add(new SalesSynopsisReportColumns());

            return reportColumnsCollection;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new SalesSynopsisReportBuilder();
        }
    }
}
