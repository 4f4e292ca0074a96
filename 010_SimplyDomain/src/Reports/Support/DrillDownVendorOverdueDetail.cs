/*
 * Vendor counterpart of the customer overdue drill-down: it supplies a new
 * VCOverdueReportDiffVend, which the base class wraps in fresh VCOverdueReportOptions for the
 * detail report.
 */
#region Using Directives
using System;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
#endregion

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// drill down to vendor overdue detail
    /// </summary>
    [Serializable]
    public class DrillDownVendorOverdueDetail : DrillDownVCOverdueDetail
    {        
        protected override VCAgedOverdueReportDiff CreateVCDiff()
        {
            return new VCOverdueReportDiffVend();
        }
    }
}
