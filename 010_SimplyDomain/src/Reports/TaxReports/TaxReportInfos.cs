/*
 * Ties each tax report's builder type and column type together through the generic base, passing
 * string keys and a numeric ID to the base. Each report also creates its matching sort filter:
 * summary pairs with TaxSummaryReportSortFilter, and detail pairs with TaxDetailReportSortFilter.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.TaxReports
{
    public class TaxSummaryReportInfo : ReportInfoConcreteGeneric<TaxSumaryReportBuilder, TaxSummaryReportColumns>
    {
        public TaxSummaryReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "TAXSUMMARY_FILE", "Tax", "TAXSUMMARY", 257)
        { }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new TaxSummaryReportSortFilter();
        }
    }

    public class TaxDetailReportInfo : ReportInfoConcreteGeneric<TaxDetailReportBuilder, TaxDetailReportColumns>
    {
        public TaxDetailReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "TAXDETAIL_FILE", "Tax", "TAXREPORT", 344)
        { }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new TaxDetailReportSortFilter();
        }
    }
}
