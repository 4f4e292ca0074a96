/*
 * Defines the customer analysis report that ranks the bottom 30 by profit. The name comes from the
 * VerticalRpt language strings, and the options are narrowed after the base creates them.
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
    public class Bottom30ProfitCustAnalReport : CustomerAnalysisReport
    {
        public Bottom30ProfitCustAnalReport()
            : base()
        {
            // The report ID is already set by the base constructor, so only the localized name is
            // assigned here.
            this.Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CUSTANAL_BTM30");
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
             // The cast works because the base always builds a CustProdAnalysisReportOptions. The
             // Init call then switches it to the bottom-30 profit ranking.
             CustProdAnalysisReportOptions custProdRptOptions =(CustProdAnalysisReportOptions) base.CreateReportOptionsModel();
             custProdRptOptions.InitForBottom30ProfitsVerticalReport();
             return custProdRptOptions;   
        }
    }
}
