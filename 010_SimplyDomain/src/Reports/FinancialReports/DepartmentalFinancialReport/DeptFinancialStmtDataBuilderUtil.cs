using System;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptFinancialStmtDataBuilderUtil : FinancialStateDataBuilderUtil
    {
        #region Constructor

        public DeptFinancialStmtDataBuilderUtil()
        {
        }
        #endregion

        #region Methods

        protected DeptFinancialStmtDataBuilderOptions DeptDataBuilderOptions
        {
            get { return DataBuilderOptions as DeptFinancialStmtDataBuilderOptions; }
        }

        /// <summary>
        /// Loads the start balances for accounts of the given ThisYear/LastYear and period.
        /// </summary>
        /// <returns></returns>
        protected override FinancialStateAcctAmtList LoadAcctStartBalancesTYLY()
        {
            // A department id of 0 loads the normal, non-department balances; -1 loads all
            // departments; any other value loads that single department.
            if (DeptDataBuilderOptions.CurrentDeptId == 0)
                return base.LoadAcctStartBalancesTYLY();

            FinancialStateAcctAmtList acctAmtList = new FinancialStateAcctAmtList();

            if (DeptDataBuilderOptions.CurrentDeptId == -1)
            {
                // When neither this year nor last year is set, an empty list is returned.
                if (DeptDataBuilderOptions.IsThisYear)
                    acctAmtList.LoadStartBalanceAllDeptTY();
                else if (DeptDataBuilderOptions.IsLastYear)
                    acctAmtList.LoadStartBalanceAllDeptLY();
            }
            else
            {
                if (DeptDataBuilderOptions.IsThisYear)
                    acctAmtList.LoadStartBalanceByDeptTY(DeptDataBuilderOptions.CurrentDeptId);
                else if (DeptDataBuilderOptions.IsLastYear)
                    acctAmtList.LoadStartBalanceByDeptLY(DeptDataBuilderOptions.CurrentDeptId);
            }
            return acctAmtList;
        }

        /// <summary>
        /// Loads the start balances for accounts of the given history year and period.
        /// </summary>
        /// <returns></returns>
        protected override FinancialStateAcctAmtList LoadAcctStartBalancesHist()
        {
            // Departmental History is not supported and thus FS Dept History is not supported.
            throw new ApplicationException("No History for Departmental Reports!");
        }

        /// <summary>
        /// Load the sum of the journal entry details for the given year and period.
        /// </summary>
        /// <returns></returns>
        protected override FinancialStateAcctAmtList LoadAcctJournalEntryTotalsTYLY()
        {
            // The same department id rules apply as for start balances.
            if (DeptDataBuilderOptions.CurrentDeptId == 0)
                return base.LoadAcctJournalEntryTotalsTYLY();

            FinancialStateAcctAmtList acctAmtList = new FinancialStateAcctAmtList();
            if (DeptDataBuilderOptions.CurrentDeptId == -1)
            {
                if (DeptDataBuilderOptions.IsThisYear)
                    acctAmtList.LoadJournalEntryTotalsAllDeptTY(DeptDataBuilderOptions.StartDate, DeptDataBuilderOptions.EndDate);
                else if (DeptDataBuilderOptions.IsLastYear)
                    acctAmtList.LoadJournalEntryTotalsAllDeptLY(DeptDataBuilderOptions.StartDate, DeptDataBuilderOptions.EndDate);
            }
            else
            {
                if (DeptDataBuilderOptions.IsThisYear)
                    acctAmtList.LoadJournalEntryTotalsByDeptTY(DeptDataBuilderOptions.CurrentDeptId, 
                        DeptDataBuilderOptions.StartDate, DeptDataBuilderOptions.EndDate);
                else if (DeptDataBuilderOptions.IsLastYear)
                    acctAmtList.LoadJournalEntryTotalsByDeptLY(DeptDataBuilderOptions.CurrentDeptId,
                       DeptDataBuilderOptions.StartDate, DeptDataBuilderOptions.EndDate);
            }
            return acctAmtList;
        }

        /// <summary>
        /// Load the sum of the journal entry details for the given history year and period.
        /// </summary>
        /// <returns></returns>
        protected override FinancialStateAcctAmtList LoadAcctJournalEntryTotalsHist()
        {
            throw new ApplicationException("No History for Departmental Reports!");
        }
        #endregion
    }
}
