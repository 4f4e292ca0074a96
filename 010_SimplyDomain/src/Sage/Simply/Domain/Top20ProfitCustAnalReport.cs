/*
 * Specializes the customer analysis report for the top 20 by profit. It sets only the name, keeps
 * the report id set by the base constructor, and applies the top-20 profit setup to the options
 * model the base builds.
 */
using Simply.Domain.Utility;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public class Top20ProfitCustAnalReport : CustomerAnalysisReport
    {
        public Top20ProfitCustAnalReport()
        {
            Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_TOP20");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            ReportOptionsModel repModel = base.CreateReportOptionsModel();
            ((repModel as CustProdAnalysisReportOptions)).InitForTop20ProfitsVerticalReport();

            return repModel;
        }
    }
}
