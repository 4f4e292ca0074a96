/*
 * Carries a drill-down from the customer analysis summary to the customer detail report. The
 * constructors pass a customer id and an optional location id to the base, and CreateCustProdDiff
 * supplies a CustAnalysisDiff. InitializeDrillToWithDrillFrom sets the drill-to customer on the
 * target options before the base runs.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class DrillDownToCustAnalysisDetReport : DrillDownToCustProdAnalysisDetReportBase
    {
        #region Constructors

        /// <summary>
        /// The summary builder passes the record's CustId through the parameter named prodId.
        /// </summary>
        public DrillDownToCustAnalysisDetReport(int prodId) : base(prodId) { }
        public DrillDownToCustAnalysisDetReport(int prodId, int locationId) : base(prodId, locationId) { }

        #endregion

        #region Protected Methods

        protected override CustProdAnalysisDiff CreateCustProdDiff()
        {
            return new CustAnalysisDiff();
        }

        #endregion

        #region DrillDown Functions

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // drillTo must be a CustProdAnalysisReportOptions; otherwise the as-cast gives null
            // and the next call throws.
            CustProdAnalysisReportOptions customerReport = drillTo as CustProdAnalysisReportOptions;

            // The customer is set before the base initialization runs.
            customerReport.SetDrillToCust(DrillToID);
            
            base.InitializeDrillToWithDrillFrom(drillTo, drillFrom);
        }

        #endregion
    }
}
