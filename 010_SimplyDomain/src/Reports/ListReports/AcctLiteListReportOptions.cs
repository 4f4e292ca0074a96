using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;

namespace Simply.Domain.Reports.ListReports
{
    public class AcctLiteListReportOptions : AcctListReportOptions
    {
        /// <summary>
        /// The additional Hist button is never shown
        /// </summary>
        /// <returns></returns>
        public override bool ShowIncludeHistAccounts => false;

       /// <summary>
       /// For creating default report
       /// </summary>
       /// <returns></returns>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new AcctLiteListReportInfo(this);
        }
     }
}
