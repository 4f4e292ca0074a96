/*
 * Report builder for the departmental trial balance. It supplies only the two factories the base
 * build calls: a DeptTrialBalanceViewBuilder, and a DeptTrialBalanceDataBuilder that receives the
 * report-type helper and the balance count.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceRptBuilder : DeptBalanceTrialRptBuilder
    {

        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new DeptTrialBalanceViewBuilder();
        }

        protected override DeptFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new DeptTrialBalanceDataBuilder(reportTypeUtil, numOfBalances);
        }
    }
}
