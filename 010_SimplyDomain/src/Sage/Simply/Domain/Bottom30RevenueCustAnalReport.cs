/*
 * Defines the customer analysis report that ranks the bottom 30 by revenue. Its name is localized
 * from VerticalRpt, and its options come from the base and are then narrowed.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public class Bottom30RevenueCustAnalReport : CustomerAnalysisReport
    {
        public Bottom30RevenueCustAnalReport()
            : base()
        {
            // The report ID comes from the base constructor, so this variant differs only in name
            // and options setup.
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_BTM30_BYREV");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // The cast works because the base returns a CustProdAnalysisReportOptions.
            // InitForBottom30RevenueVerticalReport then picks the revenue-based bottom-30 ranking.
            CustProdAnalysisReportOptions custProdRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            custProdRptOptions.InitForBottom30RevenueVerticalReport();
            return custProdRptOptions;   
        }
    }
}
