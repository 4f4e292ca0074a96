/*
 * Describes the imported online transactions report to the framework. Its base constructor gets
 * resource names and report type id 246, and its factories return the single column set, the sort
 * filter and the builder.
 */
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.BankingReports.ImpOnlineTransReport
{
    public class ImpOnlineTransReportInfo : ReportInfoConcrete
    {
        public ImpOnlineTransReportInfo() : base() { }

        public ImpOnlineTransReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "STMTDWLDDET_FILE", "ofx", "OFXSDDETTITLE", 246)
        {
        }

        #region public methods
        public override IBasicList CreateReportColumnsColl()
        {
            BasicList<ReportColumns> columnsColl = new BasicList<ReportColumns>();
            columnsColl.Add(new OnlineBankingReportColumns());
            return columnsColl;
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter sortModels = new ImpOnlineTransReportSortFilter();
            return sortModels;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new ImpOnlineTransReportBuilder();
        }
        #endregion
    }
}
