/*
 * Supplies the customer-analysis version of the behaviour that CustProdAnalysisReportOptions
 * delegates to its CustProdAnalysisDiff. That behaviour covers the report type, the localized
 * title and labels, which summary and detail report infos to build, and which ledger picker to
 * show. In this variant the multi-select picks inventory items, and the options take the customer
 * list from a drill-down selection.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisDiff : CustProdAnalysisDiff
    {
        /// <summary>
        /// Matches the type id of CustAnalysisSummReportInfo; the detail info uses 365.
        /// </summary>
        public override int GetReportTypeID()
        {
            return 364;
        }

        public override string GetReportOptionsTitle()
        {
            return SimplyLanguage.Instance.GetString(
                        "AnalysisRpt", "CUSTANALYSISREP");
        }

        public override ReportInfo CreateSummaryReportInfo(CustProdAnalysisReportOptions option)
        {
            return new CustAnalysisSummReportInfo(option);
        }

        public override ReportInfo CreateDetailReportInfo(CustProdAnalysisReportOptions option)
        {
            return new CustAnalysisDetReportInfo(option);
        }

        /// <summary>
        /// Returns an inventory picker rather than a customer picker; ProdAnalysisDiff does the
        /// reverse.
        /// </summary>
        public override LedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new InventoryCategory(opt, inactiveCheckBoxID);
        }

        public override string GetRankByROILabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_CUSTOMERROIOPTION");
        }

        public override string GetCustItemLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "AnalysisRpt", "CUSTANAL_CUSTOMER");
        }

        /// <summary>
        /// The template string carries a format placeholder that is filled with the separately
        /// localized sales-items text.
        /// </summary>
        public override string GetSelectTypeLabel()
        {
            var template = SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_SALESITEMS_TEMPLATE");
            var salesItems = SimplyLanguage.Instance.GetString(
                "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_SALESITEMS");
            string result = string.Format(template, salesItems);
            return result;
        }

        public override string GetOnLedgerListLabel()
        {
            return SimplyLanguage.Instance.GetString(
             "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_INVSERVITEMS");
        }

        public override string GetOneTimeLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_OTHERITEMS");
        }
        
        /// <summary>
        /// True makes the options keep one-time items and location info mutually exclusive, and
        /// makes the ROI control follow the on-ledger checkbox.
        /// </summary>
        public override bool CanDisableInventRelatedControl()
        {
            return true;
        }
    }
}
