/*
 * Builds the data for the departmental trial balance. The factory overrides make the base builder
 * create DeptTrialBalanceRptLine account lines and TrialBalanceRptDeptLine department lines. Once
 * the base balances are built, the finished line list is passed to
 * TrialBalanceDataBuilder.RemoveAccounts.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    [Serializable]
    public class DeptTrialBalanceRptLine : Simply.Domain.Reports.FinancialReports.FinancialStatements.TrialBalanceRptLine
    {
        public override double GetBalance(bool forDebit, int balanceIndex, out bool isInvalid)
        {
            double balance = base.GetBalance(forDebit, balanceIndex, out isInvalid);
            // Lines in account group 100 are never flagged invalid, whatever the base GetBalance
            // decided; the balance itself is returned unchanged.
            if (this.AccountGroup == 100)
                isInvalid = false;

            return balance;
        }
    }

    public class DeptTrialBalanceDataBuilder : DeptBalanceTrialDataBuilder
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeptTrialBalanceDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances) : base(reportTypeUtil, numOfBalances)
        {
        }

        public override void BuildCommonBalances()
        {
            base.BuildCommonBalances();
            // Runs after the base build so that the removal sees the complete list of lines.
            TrialBalanceDataBuilder.RemoveAccounts(this.ReportDataLines);
        }

    #region Factory Methods
        protected override FinancialStateRptLine CreateFinancialStateRptLine()
        {
            return new DeptTrialBalanceRptLine();
        }

        protected override FinancialStateRptDeptLine CreateFinancialStateRptDeptLine()
        {
            return new TrialBalanceRptDeptLine();
        }
    #endregion Factory Methods
    }
}
