/*
 * Base for overdue-report drill-downs: each drill builds new VCOverdueReportOptions around the
 * diff object returned by the subclass's CreateVCDiff.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Base drilldown report class for VC overdue reports
    /// </summary>
    [Serializable]
    public abstract class DrillDownVCOverdueDetail : DrillDownVCDetail
    {
        /// <summary>
        /// drillFrom is ignored; only the subclass's diff decides the variant.
        /// </summary>
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            return new Simply.Domain.Reports.VendCustReports.VCOverdueReports.VCOverdueReportOptions(this.CreateVCDiff());
        }
    }
}
