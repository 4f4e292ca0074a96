/*
 * Supplies the income-statement parts of the multi-period statement builder. Unlike the balance
 * sheet, each period covers only IncomePeriod + 1 months. Depending on PeriodOrder,
 * PeriodsToReport holds either period start dates or period end dates. CreateDataBuilderOptions
 * derives the other end through the options model's helpers, clamped to the report range.
 */
using System;
using System.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPIncomeStatementRptBuilder : MPFinancialStmtReportBuilder
    {
        #region Constructors
        #endregion

        #region Methods
        protected MPIncomeStatementRptOptionsModel MPIncomeStatementOptions
        {
            get { return OptionsModel as MPIncomeStatementRptOptionsModel; }
        }
        /// <summary>
        /// This text is inserted into the base builder's extra-period alert message, so the prompt
        /// names an income period.
        /// </summary>
        protected override string GetPeriodName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Misc", "MISC_MPINCOMEPERIOD");
            }
        }
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            // Uses the standard income statement view builder; no multi-period viewer is
            // substituted here.
            return new IncomeStatementViewBuilder();
        }


        protected override FinancialStateDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new IncomeStatementDataBuilder(reportTypeUtil, numOfBalances);
        }

        protected override FinancialStateDataBuilderOptions CreateDataBuilderOptions(int index, bool buildDepartment, IList selectedDeptIDs)
        {
            MPIncomeStatementRptOptionsModel mpOptions = OptionsModel as MPIncomeStatementRptOptionsModel;

            DateTime? startDate = null;
            DateTime? endDate = null;
            //One of the start or end dates is already inside the options model, 
            //we get the second one from the other one.
            if (mpOptions.PeriodOrder == MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest)
            {
                // In this order FillDatesList stored period start dates, so the end is derived.
                // The other order stored end dates, so the start is derived instead.
                startDate = MPFinancialStmtReportOptions.PeriodsToReport[index];
                endDate = mpOptions.GetEndDateFromStartDate(startDate, true);
            }
            else
            {
                endDate = MPFinancialStmtReportOptions.PeriodsToReport[index];
                startDate = mpOptions.GetStartDateFromEndDate(endDate, true);
            }
            // The fiscal year comes from the period's end date after clamping to EndDate.
            int fiscalYear = Company.Instance.GetFiscalYearFromDate(endDate);
            // Each period is requested as actual figures for its own start-to-end range, not as a
            // cumulative balance.
            return new IncomeStatementDataBuilderOptions(index,
                    fiscalYear,
                    startDate,
                    endDate,
                    buildDepartment,
                    selectedDeptIDs,
                    ISPeriodTypeEnum.Actual,
                    0,
                    0);
        }

        #endregion
    }
}
