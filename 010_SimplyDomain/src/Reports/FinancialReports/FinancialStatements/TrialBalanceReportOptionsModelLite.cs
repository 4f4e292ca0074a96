/*
 * Lite trial balance options without history. The historic opening balance name reads the same
 * resource string as the parent, and the constructor relies on the implicit base call.
 */
using System.Text;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    #region define options

    public class TrialBalanceReportOptionsModelLite : TrialBalanceReportOptionsModel
    {
        public TrialBalanceReportOptionsModelLite()
        {
        }

        #region Report Customization

        public override string HistoricOpeningBalanceName
        {
            get { return SimplyLanguage.Instance.GetString("Balance", "BALREP4"); }
        }

        protected override bool HasHistory
        {
            get { return false; }
        }

        #endregion Report Customization
    }
    #endregion
}
