/*
 * Column set for the multi-period income statement, whose period headers show a date range instead
 * of a single month. Each header's start and end are derived the same way
 * MPIncomeStatementRptBuilder derives them for the data, so the headers match the balances below
 * them.
 */
using System;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPIncomeStatementReportColumns : MPFinancialStmtReportColumns
    {
        public MPIncomeStatementReportColumns()
            : base()
        {
        }

        protected override string GetDateString(MPFinancialStmtReportOptions options, int periodIndex)
        {
            // Expects the options to be an MPIncomeStatementRptOptionsModel, since IncomePeriod
            // and the range helpers are defined there.
            MPIncomeStatementRptOptionsModel incomeOptions = options as MPIncomeStatementRptOptionsModel;

            DateTime? startDate = null;
            DateTime? endDate = null;
            //One of the start or end dates is already inside the options model, 
            //we get the second one from the other one.
            if (incomeOptions.PeriodOrder == MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest)
            {
                startDate = incomeOptions.PeriodsToReport[periodIndex];
                // With checkRange true the derived date is clamped to EndDate, or to StartDate in
                // the other branch, so a truncated period shows its shortened range.
                endDate = incomeOptions.GetEndDateFromStartDate(startDate, true);
            }
            else
            {
                endDate = incomeOptions.PeriodsToReport[periodIndex];
                startDate = incomeOptions.GetStartDateFromEndDate(endDate, true);
            }
            DateFormat format = new DateFormatReport();
            return string.Format("{0} {1} {2}", format.FormatDate(new DateTime?(startDate.Value)), SimplyLanguage.Instance.GetString("Misc", "MISCTO"), format.FormatDate(new DateTime?(endDate.Value)));
        }

        /// <summary>
        /// Clone builds this subtype so that copies keep the range-style headers.
        /// </summary>
        public override object Clone()
        {
            MPIncomeStatementReportColumns clone = new MPIncomeStatementReportColumns();
            CopyTo(clone);
            return clone;
        }
    }
}
