/*
 * Describes the sales receipts report to the framework. The options constructor passes localized
 * name keys and report type 447, which matches the options model's CreateReportTypeID. The factory
 * methods supply one SalesReceiptsReportColumns set and a new SalesReceiptsReportBuilder.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    public class SalesReceiptsReportInfo : ReportInfoConcrete
    {
        public SalesReceiptsReportInfo()
        {
            // provided because Csla requires it, but never actually used.
        }
        public SalesReceiptsReportInfo(Simply.Framework.Domain.Reports.ReportOptionsModel option)
            : base(option, "NET_ReportType", "SALESRECEIPTSREP", "NET_ReportType", "SALESRECEIPTSREP", 447)
        {
        }
        

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList retval = new BasicList<ReportColumns>();
            retval.Add(new SalesReceiptsReportColumns());
            return retval;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new SalesReceiptsReportBuilder();
        }
    }
}
