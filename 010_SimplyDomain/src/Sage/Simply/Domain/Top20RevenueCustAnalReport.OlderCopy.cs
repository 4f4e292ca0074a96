/*
 * Defines the customer analysis report that ranks the top 20 by revenue. Its name comes from the
 * VerticalRpt strings, and its options are created by the base and then narrowed.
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
    public class Top20RevenueCustAnalReport : CustomerAnalysisReport
    {
        public Top20RevenueCustAnalReport()
            : base()
        {
            // The report ID comes from the CustomerAnalysisReport constructor, which runs first.
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_TOP20_BYREV");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // The cast works because the base builds a CustProdAnalysisReportOptions. The Init
            // call picks the revenue-based top-20 ranking.
            CustProdAnalysisReportOptions custProdRptOptions = (CustProdAnalysisReportOptions)base.CreateReportOptionsModel();
            custProdRptOptions.InitForTop20RevenueVerticalReport();
            return custProdRptOptions;   
        }
    }
}
