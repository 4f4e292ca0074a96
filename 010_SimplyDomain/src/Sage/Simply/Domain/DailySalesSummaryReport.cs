/*
 * Registers the daily sales summary as a vertical report, backed by a sales synopsis options model
 * built fresh on each call. Unlike the receipts summary, visibility also needs the inventory
 * journal check on top of the CEN module and the sales journal check.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport;
using Simply.Framework.Domain.Reports;

namespace Sage.Simply.Domain
{
    public class DailySalesSummaryReport : VerticalReportItem
    {
        #region Constructor
        public DailySalesSummaryReport()
        {
            Name = SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_DAILYSALESUM");
            // The id is a numeric literal, not a ReportId member.
            ReportID = 380;
        }
        #endregion

        #region Methods Overriden
        public override ReportOptionsModel CreateReportOptionsModel()
        {
            ReportOptionsModel repModel = new SalesSynopsisOptionsModel();
            return repModel;
        }
        #endregion 

        #region Public Properties

        public override bool Visible
        {
            get
            {
                return User.Instance.IncludeModule(MODULES.CEN) &&
                    User.Instance.CanReportSalesJournal() &&
                    User.Instance.CanReportInventoryJournals();
            }
        }

        #endregion
    }
}
