/*
 * Specializes the customer analysis report for the top 20 by revenue. It sets only the name, keeps
 * the report id set by the base constructor, and applies the top-20 revenue setup to the options
 * model the base builds.
 */
using Simply.Domain.Utility;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public class Top20RevenueCustAnalReport : CustomerAnalysisReport
    {
        public Top20RevenueCustAnalReport()
        {
            Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_TOP20_BYREV");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            ReportOptionsModel repModel = base.CreateReportOptionsModel();
            ((repModel as CustProdAnalysisReportOptions)).InitForTop20RevenueVerticalReport();

            return repModel;
        }
    }
}
