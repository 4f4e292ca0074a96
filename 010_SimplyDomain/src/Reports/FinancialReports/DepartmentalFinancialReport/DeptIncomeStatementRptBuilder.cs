/*
 * Builds the departmental income statement by pairing the regular income statement view with the
 * departmental income statement data builder. The data builder options and the drill-down dates
 * both come from the options model's DateRange, so drilled detail covers the same period as the
 * report.
 */
using System;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptIncomeStatementRptBuilder : DeptFinancialStmtReportBuilder
    {
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new IncomeStatementViewBuilder();
        }

        protected override DeptFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new DeptIncomeStatementDataBuilder(reportTypeUtil, numOfBalances);
        }

        protected override DeptFinancialStmtDataBuilderOptions CreateDataBuilderOptions()
        {
            // OptionsModel must be a DeptIncomeStatementRptOptionsModel; otherwise options is null
            // and the next line throws.
            DeptIncomeStatementRptOptionsModel options = OptionsModel as DeptIncomeStatementRptOptionsModel;
            DateTime? startDate = options.DateRange.StartDate;
            DateTime? endDate = options.DateRange.EndDate;
            int fiscalYear = options.DateRange.FiscalYear;
            return new DeptFinancialStmtDataBuilderOptions(0, fiscalYear, startDate, endDate);
        }

        /// <summary>
        /// Every column gets the same dates, because the column argument is not used, and the
        /// method always returns true.
        /// </summary>
        protected override bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out int fiscalYear)
        {
            DeptIncomeStatementRptOptionsModel options = OptionsModel as DeptIncomeStatementRptOptionsModel;
            startDate = options.DateRange.StartDate;
            endDate = options.DateRange.EndDate;
            fiscalYear = options.DateRange.FiscalYear;
            return true;
        }
    }
}
