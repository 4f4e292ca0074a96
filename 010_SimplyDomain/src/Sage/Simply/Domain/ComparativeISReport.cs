/*
 * Registers the comparative income statement as a vertical report. Its name and report id are set
 * on construction, and its options come from a new income statement options model. It is visible
 * only when the user includes the GEN module and CanReportIncomeStatement allows it.
 */
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Domain.Entities;


namespace Sage.Simply.Domain
{
    public class ComparativeISReport : VerticalReportItem
    {
        public ComparativeISReport()
        {
            Name = SimplyLanguage.Instance.GetString(SLBConst.VerticalRpt, "VERRPT_COMPINCOMESTAT");
            ReportID = (int)ReportId.ComparativeIS;			
        }

        public override ReportOptionsModel CreateReportOptionsModel()
        {
            // use income statement options as we can directly reuse the options section of 
            // income statement 
            return new IncomeStatementReportOptionsModel();
        }

        public override bool Visible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.GEN) &&
                    VersionFactoryDomainData.Instance.CanReportIncomeStatement();
            }
        }
    }
}
