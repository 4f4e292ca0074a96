/*
 * Base for aged-report drill-downs: each drill builds new VCAgedReportOptions around the diff
 * object returned by the subclass's CreateVCDiff.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Base class for drilldown reports of aged vc reports
    /// </summary>
    [Serializable]
    public abstract class DrillDownVCAgedDetail : DrillDownVCDetail
    {
        /// <summary>
        /// The drillFrom options are not consulted here.
        /// </summary>
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            return new Simply.Domain.Reports.VendCustReports.VCAgedReports.VCAgedReportOptions(this.CreateVCDiff());
        }

    }

}
