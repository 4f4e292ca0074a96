/*
 * Builds the collapse-groups tree for the income statement under two root nodes, one for revenue
 * accounts and one for expense accounts. AddRootNodes must run first: it replaces AllGroupings and
 * creates each root only when the account list holds at least one account of that kind. The roots
 * keep the order in which each kind first appears in the list. AddToRootNodes then files each
 * account node under the revenue root, or under the expense root for any account that is not
 * revenue.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class IncomeStatementCollapseGroupsModel : FinancialStateCollapseGroupsModel
    {
        #region Constructor

        public IncomeStatementCollapseGroupsModel(ReportOptionsModel options)
            : base(options)
        {
        }

        #endregion

        #region Overriden Properties

        protected override AcctEnterListFilter AcctFilter
        {
            // A new filter object is created on every read.
            get { return new AcctEnterListFilter(192); }
        }

        #endregion

        #region Overidden Methods

        protected override void AddRootNodes(ListItemCollection acctList)
        {
            // Hierarchy, from top to bottom:
            // Revenues
            // Expenses
            AllGroupings = new ListItemCollection();

            bool hasRevenue = false;
            bool hasExpense = false;

            foreach (AccountListRec item in acctList.ListCollection)
            {
                // The flags keep each root to a single node however many accounts match. The
                // revenue and expense roots get the ids -1 and -2 and uppercase labels.
                if (!hasRevenue && AccountRanges.Instance.IsRevenueAcct(item.AcctNum))
                {
                    // Add top node if doesn't exist
                    m_revenueNode = new ListItemNodes(SimplyLanguage.Instance.GetString("Ledger", "ACREV").ToUpper(), -1, AcctCategoryLevel);
                    AllGroupings.AddOneItem(m_revenueNode);
                    hasRevenue = true;
                }

                if (!hasExpense && AccountRanges.Instance.IsExpenseAcct(item.AcctNum))
                {
                    // Add expense node if doesn't exist
                    m_expenseNode = new ListItemNodes(SimplyLanguage.Instance.GetString("Ledger", "ACEXP").ToUpper(), -2, AcctCategoryLevel);
                    AllGroupings.AddOneItem(m_expenseNode);
                    hasExpense = true;
                }
            }
        }

        protected override void AddToRootNodes(AcctNum acctNum, ListItemNodes nodeToAdd)
        {
            bool isRevenue = AccountRanges.Instance.IsRevenueAcct(acctNum);

            if (isRevenue)
            {
                m_revenueNode.ChildItems.AddOneItem(nodeToAdd);
            }
            else
            {
                m_expenseNode.ChildItems.AddOneItem(nodeToAdd);
            }
        }
        #endregion

        #region Variables

        /// <summary>
        /// Assigned only by AddRootNodes; each stays null when the account list held no account of
        /// that kind.
        /// </summary>
        private ListItemNodes m_revenueNode;
        private ListItemNodes m_expenseNode;

        #endregion
    }
}
