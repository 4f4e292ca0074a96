/*
 * Abstract base for vendor and customer sale report builders. It adds nothing to
 * ReportBuilderDrillToReport beyond a protected constructor.
 */
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Domain.Reports.InventoryReports.Sales;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public abstract class VCSaleReportBuilder : ReportBuilderDrillToReport
    {
        protected VCSaleReportBuilder()
			: base()
		{
        }
    }
}
