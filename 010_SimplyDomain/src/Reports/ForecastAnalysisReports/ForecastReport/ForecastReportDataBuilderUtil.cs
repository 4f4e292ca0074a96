/*
 * Loads the account data for the forecast report. It inherits the financial statement data loading
 * and changes only one step: accounts in the given number ranges are fetched through LoadForecast.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportDataBuilderUtil : FinancialStateDataBuilderUtil
    {
        #region constructors ------------------------------------------------------------
        public ForecastReportDataBuilderUtil()
        {
        }
        #endregion

        #region protected methods ---------------------------------------------------------
        protected override void LoadAccountDataHelper(int[] startAcctNums, int[] endAcctNums)
        {
            this.AccountDataList.LoadForecast(startAcctNums, endAcctNums);
        }
        #endregion
    }
}
