/*
 * Sets the departmental income statement's data-building rules. Whether a start balance may be
 * used follows the same test as the regular income statement, applied to this builder's options.
 * The account groups value is fixed.
 */
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptIncomeStatementDataBuilder : DeptFinancialStmtDataBuilder
    {
        #region extended

        public DeptIncomeStatementDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances)
        {
        }

        protected override bool UseStartBalance()
        {
            return IncomeStatementDataBuilder.CanISUseStartBalance(DataBuilderOptions);
        }

        protected override int AccountGroups
        {
            get
            {
                // income stement has account group 192
                return 192;
            }
        }
        #endregion
    }
}
