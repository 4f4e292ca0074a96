/*
 * Rebuilds the list of vendor reports offered to the user, adding each report item only when its
 * security flag in ReportSecurityUtil allows it. The list is cleared first and items are appended
 * in a fixed order, so the shown order follows the order of the checks below.
 */
using Sage.Simply.Common;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
    public class VendorReportDataModel : ReportDataModel
    {
        #region Constructors
        public VendorReportDataModel()
        {
        }
        #endregion Constructors

        #region ReportDataModel Members
        public override void UpdateAvailableReportList()
        {
            // Clearing first makes each call rebuild the list rather than append to it, so
            // repeated calls never add an item twice.
            AvailableReports.ListCollection.Clear();
            if (ReportSecurityUtil.VendorListEnabled)
            {
                AvailableReports.AddOneItem(new ReportItem(222));
                // This item needs both flags: when the vendor list is disabled it is skipped even
                // if group lists are visible.
                if (ReportSecurityUtil.GroupListVisible)
                    AvailableReports.AddOneItem(new ReportItem(355));
            }
            if (ReportSecurityUtil.VendorAgedOverdueEnabled)
            {
                AvailableReports.AddOneItem(new ReportItem(248));
                AvailableReports.AddOneItem(new ReportItem(322));
                AvailableReports.AddOneItem(new ReportItem(249));
                AvailableReports.AddOneItem(new ReportItem(324));
            }
            if (ReportSecurityUtil.VendorPurchaseEnabled)
            {
                AvailableReports.AddOneItem(new ReportItem(327));
                AvailableReports.AddOneItem(new ReportItem(250));
            }
            if (ReportSecurityUtil.PurchaseEntriesEnabled)
                AvailableReports.AddOneItem(new ReportItem(230));
            if (ReportSecurityUtil.PaymentEntriesEnabled)
                AvailableReports.AddOneItem(new ReportItem(231));
            // Each flag controls its own items independently of the others; if every flag is off
            // the list ends up empty.
            if (ReportSecurityUtil.PendingPOByVendorEnabled)
            {
                AvailableReports.AddOneItem(new ReportItem(251));
                AvailableReports.AddOneItem(new ReportItem(342));
            }
            if (ReportSecurityUtil.PendingPOByInventEnabled)
            {
                AvailableReports.AddOneItem(new ReportItem(366));
                AvailableReports.AddOneItem(new ReportItem(367));
            }
        }
        #endregion ReportDataModel Members
    }
}
