using System;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
    /// <summary>
    /// Util for data builder for consolidated financial statements 
    /// </summary>
    public class ConsdFinancialStmtDataBuilderUtil : FinancialStateDataBuilderUtil
    {
        #region Constructor
        public ConsdFinancialStmtDataBuilderUtil()
        {
        }
        #endregion

        #region Private Method

        /// <summary>
        /// get Consolidated DataBuilder options
        /// </summary>
        protected
        ConsdFinancialStmtDataBuilderOptions ConsdDataBuilderOptions
        {
            // Null when the options are not the consolidated type, and every use below would then
            // fail.
            get { return DataBuilderOptions as ConsdFinancialStmtDataBuilderOptions; }
        }

        #endregion
        #region Protected Methods
        /// <summary>
        /// Get start balances this year for the current company
        /// </summary>
        /// <returns></returns>
        protected override 
        FinancialStateAcctAmtList LoadAcctStartBalancesTYLY()
        {
            // Consolidated reports support this year only, even though the base method also
            // accepts last year.
            SimplyAssert.IsTrue(ConsdDataBuilderOptions.IsThisYear, "No Last Year or History for Consolidated Reports!");

            FinancialStateAcctAmtList startList;

            if (ConsdDataBuilderOptions.CurrentCompId == 1)
            {
                // consolidated company
                startList = base.LoadAcctStartBalancesTYLY();
            }
            else
            {
                startList = new FinancialStateAcctAmtList();

                // 0 means all sub-companies combined, 2 the parent alone, and any other value one
                // sub-company.
                if (ConsdDataBuilderOptions.CurrentCompId == 0)
                {
                    // combined balance of all Sub Companies
                    startList.LoadStartBalanceAllSubTY();            
                }
                else if (ConsdDataBuilderOptions.CurrentCompId == 2)
                {
                    //Still need the parent company's own data, non-consolidated
                    startList.LoadStartBalanceParentTY(ConsdDataBuilderOptions.CurrentCompId);                                           
                }
                else
                {
                    // the specified sub-company balances
                    startList.LoadStartBalanceSubTY(ConsdDataBuilderOptions.CurrentCompId);
                }
            }

            return startList;
        }

        override protected
        FinancialStateAcctAmtList LoadAcctStartBalancesHist()
        {
            // Consolidated reports have no historical year; the base dispatcher reaches this only
            // if the options ask for one.
            throw new System.ApplicationException("No History for Consolidated Reports!");
        }

        /// <summary>
        /// Get journal entry totals this year or last year
        /// </summary>
        /// <returns></returns>
        override protected
        FinancialStateAcctAmtList LoadAcctJournalEntryTotalsTYLY()
        {
            SimplyAssert.IsTrue(ConsdDataBuilderOptions.IsThisYear, "No Last Year or History for Consolidated Reports!");

            FinancialStateAcctAmtList totalsList;

            if (ConsdDataBuilderOptions.CurrentCompId == 1)
            {
                // consolidated company
                totalsList = base.LoadAcctJournalEntryTotalsTYLY();
            }
            else
            {
                totalsList = new FinancialStateAcctAmtList();

                // Unlike start balances, id 2 has no branch of its own and is loaded through the
                // per-company totals call.
                if (ConsdDataBuilderOptions.CurrentCompId == 0)
                {
                    // combined balance of all Sub Companies 
                    totalsList.LoadJournalEntryTotalsAllSubTY(ConsdDataBuilderOptions.StartDate, ConsdDataBuilderOptions.EndDate);
                }
                else
                {
                    // the specified company balances
                    totalsList.LoadJournalEntryTotalsSubTY(ConsdDataBuilderOptions.CurrentCompId,
                                                           ConsdDataBuilderOptions.StartDate,
                                                           ConsdDataBuilderOptions.EndDate);
                }
            }

            return totalsList;
        }

        /// <summary>
        /// Get journal entry totals for historical fiscal year
        /// </summary>
        /// <returns></returns>
        override protected
        FinancialStateAcctAmtList LoadAcctJournalEntryTotalsHist()
        {
            throw new System.ApplicationException("No History for Consolidated Reports!");
        }

        #endregion
    }
}
