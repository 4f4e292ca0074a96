/*
 * Builds the account balances for the forecast report on top of the gross-margin income statement
 * builder. Accounts are first sorted into gross-margin groups. Each set of balances is then built
 * from journal entry totals, with start balances loaded first when CanForecastUseStartBalance
 * allows it for the chosen year and start date. UseCurrentBalance returns false here, so this
 * class's own flow never reaches BuildAcctCurrentBalance. Department balances are added afterwards
 * when the options ask for them.
 */
using System;
using System.Collections.Generic;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportDataBuilder : GMIncomeStatementDataBuilder
    {
        #region constructors ------------------------------------------------------------

        public ForecastReportDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances)
        {
        }
        #endregion

        #region static methods-----------------------------------------------------------

        /// <summary>
        /// Returns true only when the start date is not the first day of the fiscal year and is on
        /// or after a cut-off date. For this year the cut-off is ConversionDate and the excluded
        /// day is FiscalStart. For last year they are CDateLY and FiscalStartLY. If IsThisYear is
        /// set but its test fails, the last-year test is never tried and the result is false.
        /// </summary>
        public static bool CanForecastUseStartBalance(FinancialStateDataBuilderOptions options)
        {
            if (options.IsThisYear)
            {
                if (SimplyBaseDate.IsGreaterEqualTo(options.StartDate, Company.Instance.ConversionDate)
                    && !SimplyBaseDate.IsEqualTo(options.StartDate, Company.Instance.FiscalStart))
                {
                    return true;
                }
            }
            else if (options.IsLastYear && SimplyBaseDate.IsGreaterEqualTo(options.StartDate, Company.Instance.CDateLY) 
                && !SimplyBaseDate.IsEqualTo(options.StartDate, Company.Instance.FiscalStartLY))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region protected methods ---------------------------------------------------------
        protected override void BuildAccountDataHelper(GLAccountRptDataList list)
        {
            // Starts every build with an empty grouping, so accounts from an earlier call are not
            // carried over.
            this.GroupedAccounts = new Dictionary<GMISGroupsEnum, List<GLAccountRptData>>();
            GMISGroupsEnum gmGroup;
            foreach (GLAccountRptData data in list)
            {
                gmGroup = FindGMISGroup(data);
                AddAccountToGroup(gmGroup, data);
            }

            // Called once after the loop, when every account in the list has been placed in its
            // group.
            AddAllGMGroups();
        }
        #endregion

        #region private methods ---------------------------------------------------------
        override protected void BuildOneSetOfBalancesHelper()
        {
            // UseCurrentBalance is false in this class, so the else branch runs each time, and
            // start balances, when allowed, are loaded before the journal entry totals.
            if (UseCurrentBalance())
            {
                this.BuildAcctCurrentBalance();
            }
            else
            {
                if (UseStartBalance())
                {
                    BuildAcctStartBalance();
                }
                //Always because we forecast current year or last year
                BuildAcctJournalEntryTotals();
            }            
            // Department balances are built only after the account balances for the same set.
            if (this.DataBuilderOptions.BuildDepartment)
            {
                BuildOneSetOfDeptBalances();
            }
        }
        override protected Boolean UseStartBalance()
        {
            // Delegates to the static test so the same rule can be checked without a builder
            // instance.
            return CanForecastUseStartBalance(this.DataBuilderOptions);
        }
        override protected void BuildAcctStartBalance()
        {
            FinancialStateAcctAmtList startBalList = ReportTypeUtil.LoadAcctStartBalances();
            AssignAcctAmountsToDataLine(startBalList, false);
        }
        override protected Boolean UseCurrentBalance()
        {
            return false;
        }
        override protected void BuildAcctCurrentBalance()
        {
            FinancialStateAcctAmtList currBalList = ReportTypeUtil.LoadAcctCurrentBalances();
            AssignAcctAmountsToDataLine(currBalList, false);
        }        
        #endregion
    }
}
