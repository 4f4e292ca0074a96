/*
 * Registers the daily sales receipts summary as a vertical report. A new sales receipts options
 * model is built on each call. The report is visible only with the CEN module and the sales
 * journal report check.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public class DailySalesReceiptsSummaryReport : VerticalReportItem
    {
        #region Constructor
        public DailySalesReceiptsSummaryReport()
        {
            // The resource section is passed as a string literal rather than an SLBConst member.
            Name = SimplyLanguage.Instance.GetString("NET_ReportType", "VERRPT_DAILYSALERCPTSUM");
            // The id is a numeric literal, not a ReportId member.
            ReportID = 447;
        }
        #endregion

        #region Methods Overriden
        public override ReportOptionsModel CreateReportOptionsModel()
        {
            ReportOptionsModel repModel = new SalesReceiptsOptionsModel();
            return repModel;
        }
        #endregion 

        #region Public Properties
        
        public override bool Visible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.CEN) &&
                    User.Instance.CanReportSalesJournal();
            }
        }

        #endregion
    }
}
