/*
 * Supplies the departmental balance sheet's own view builder and data builder, and inherits every
 * other report-building step from the departmental trial balance builder; each factory call
 * returns a new instance.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;


namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetRptBuilder : DeptBalanceTrialRptBuilder
    {
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new DeptBalanceSheetViewBuilder();
        }

        protected override DeptFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new DeptBalanceSheetDataBuilder(reportTypeUtil, numOfBalances);
        }
    }
}
