/*
 * Ties the plain vendor list report to type id 222 and to a VendorListReportInfo built from these
 * options.
 */
using Simply.Domain.Reports.ListReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class VendorListReportOptions : ListReportOptions
    {
        protected override int CreateReportTypeID()
        {
            return 222;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new VendorListReportInfo(this);
        }

       

    }
}
