/*
 * Supplies the product-analysis version of the behaviour that CustProdAnalysisReportOptions
 * delegates to its CustProdAnalysisDiff. That behaviour covers the report type, the localized
 * title and labels, which summary and detail report infos to build, and which ledger picker to
 * show. Here the multi-select picks customers, and the product comes from the options' drill-down
 * list.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class ProdAnalysisDiff : CustProdAnalysisDiff
    {
        /// <summary>
        /// Matches the type id of ProdAnalysisSummReportInfo; the detail info uses 363.
        /// </summary>
        public override int GetReportTypeID()
        {
            return 362;
        }

        public override string GetReportOptionsTitle()
        {
            return SimplyLanguage.Instance.GetString(
                        "AnalysisRpt", "PRODUCTANALYSISREP");
        }

        public override ReportInfo CreateSummaryReportInfo(CustProdAnalysisReportOptions option)
        {
            return new ProdAnalysisSummReportInfo(option);
        }

        public override ReportInfo CreateDetailReportInfo(CustProdAnalysisReportOptions option)
        {
            return new ProdAnalysisDetReportInfo(option);
        }

        /// <summary>
        /// Returns a customer picker, so the on-ledger and one-time choices refer to customers in
        /// this variant.
        /// </summary>
        public override LedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new CustomerCategory(opt, inactiveCheckBoxID);
        }

        public override string GetRankByROILabel()
        {
           return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_PRODUCTROIOPTION");
        }

        public override string GetCustItemLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_ITEMS");
        }

        /// <summary>
        /// Unlike the customer variant, the template string is returned as is, with no formatting.
        /// </summary>
        public override string GetSelectTypeLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_PRODANALYSISDLG_SALESITEMS_TEMPLATE");
        }

        public override string GetOnLedgerListLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_ONCUSTLIST");
        }

        public override string GetOneTimeLabel()
        {
            return SimplyLanguage.Instance.GetString(
              "NET_AnalysisRpt", "FROMT_CUSTANALYSISDLG_ONETIMECUST");
        }

        /// <summary>
        /// False leaves one-time items and location info independent and keeps the ROI control
        /// always enabled.
        /// </summary>
        public override bool CanDisableInventRelatedControl()
        {
            return false;
        }
    }
}
