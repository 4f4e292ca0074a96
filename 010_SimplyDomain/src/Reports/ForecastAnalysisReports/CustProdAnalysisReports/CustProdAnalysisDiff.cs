/*
 * Abstract set of hooks that each customer or product analysis variant fills in. Each variant
 * supplies a report type ID and an options title, builds summary and detail ReportInfo from the
 * given options, and creates a ledger selection category. It also returns several label strings
 * and states whether inventory-related controls can be disabled. The class holds no state, so its
 * members can be called in any order.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public abstract class CustProdAnalysisDiff
    {
        public abstract int GetReportTypeID();
        public abstract string GetReportOptionsTitle();
        public abstract ReportInfo CreateSummaryReportInfo(CustProdAnalysisReportOptions option);
        public abstract ReportInfo CreateDetailReportInfo(CustProdAnalysisReportOptions option);
        /// <summary>
        /// The check box ID is passed through to the variant unchanged.
        /// </summary>
        public abstract LedgerSelectCategory CreateSelectCategory(Framework.Domain.Reports.ReportOptionsModel opt, int inactiveCheckBoxID);

        public abstract string GetRankByROILabel();
        public abstract string GetCustItemLabel();
        public abstract string GetSelectTypeLabel();
        public abstract string GetOnLedgerListLabel();
        public abstract string GetOneTimeLabel();

        public abstract bool CanDisableInventRelatedControl();
    }
}
