/*
 * Sorts general ledger account rows into fixed income statement groups and then emits report lines
 * group by group. BuildAccountDataHelper sets up m_groupedAccounts, routes each row through
 * FindGMISGroup, and holds sub-accounts in a buffer until the subtotal that closes them.
 * AddAllGMGroups then reads the dictionary in a fixed order, from revenue through losses, and
 * writes header, account and total lines to ReportDataLines. The dictionary is filled on every
 * build before AddAllGMGroups reads it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class GMIncomeStatementDataBuilder : IncomeStatementDataBuilder
    {
        #region Enum
        /// <summary>
        /// These sections are written as int values to AccountGroup on every line: OperatingRevenue
        /// is 0 and NonOperatingExpense is 4.
        /// </summary>
        public enum GMISSectionsEnum
        {
            OperatingRevenue,
            CostOfGoodsSold,
            OperatingExpense,
            NonOperatingRevenue,
            NonOperatingExpense
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Each group key maps to its accounts in input order. A key exists only after an account
        /// has been added to that group.
        /// </summary>
        private Dictionary<GMISGroupsEnum, List<GLAccountRptData>> m_groupedAccounts;
        #endregion

        #region Consturctors
        public GMIncomeStatementDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances) :
            base(reportTypeUtil, numOfBalances)
        {
        }
        #endregion

        #region Properties
        protected Dictionary<GMISGroupsEnum, List<GLAccountRptData>> GroupedAccounts
        {
            get { return m_groupedAccounts; }
            set { m_groupedAccounts = value; }
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// The dictionary is replaced at the start of each build, so groups from an earlier run are
        /// not carried over. Sub-accounts still in the buffer when the list ends are not added to
        /// any group.
        /// </summary>
        protected override void BuildAccountDataHelper(GLAccountRptDataList list)
        {
            m_groupedAccounts = new Dictionary<GMISGroupsEnum, List<GLAccountRptData>>();

            AccountType curType;
            List<GLAccountRptData> tempSubAccts = new List<GLAccountRptData>();
            List<GMISGroupsEnum> tempSubAcctGroups = new List<GMISGroupsEnum>();
            GMISGroupsEnum curGroup;
            bool continueGroup;

            // For each account data
            foreach (GLAccountRptData data in list)
            {
                curType = data.AccountType;
                curGroup = FindGMISGroup(data);
                // A row with no group of its own is skipped, unless it is a subtotal and
                // sub-accounts are buffered.
                if (curGroup == GMISGroupsEnum.UNKNOWN_BUFFER)
                {
                    // If subtotal and temp contains data ( the subtotal belongs to GMMajor group,
                    //    so it filters the temp buffer to use the group
                    if (curType.IsSubTotal() && tempSubAccts.Count > 0)
                    {
                        // The subtotal takes the group of the first buffered sub-account. For
                        // example, if the first buffered row maps to GM_PAYROLL, the subtotal is
                        // also placed in GM_PAYROLL.
                        curGroup = FindGMISGroup(tempSubAccts[0]);
                    }
                    if (curGroup == GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        continue;
                    }
                }
                    
                // Sub-accounts wait in two parallel lists, one for the rows and one for their
                // groups, until a subtotal decides where they go.
                if (curType.IsSubAccount()) // sub account
                {
                    tempSubAccts.Add(data);
                    tempSubAcctGroups.Add(curGroup);
                }
                else if ( curType.IsSubTotal() ) // Subtotal
                {
                    // The check expects at least one buffered sub-account and lists of equal
                    // length, and both are asserted.
                    continueGroup = ReOrganizeSubgroups(tempSubAccts, tempSubAcctGroups);

                    // When groups match, the whole buffer goes into the subtotal's group;
                    // otherwise each sub-account goes into its own group.
                    if (continueGroup)
                    {
                        AddAccountsToGroup(curGroup, tempSubAccts);
                    }
                    else
                    {
                        for (int i = 0; i < tempSubAccts.Count; i++)
                        {
                            AddAccountToGroup(tempSubAcctGroups[i], tempSubAccts[i]);
                        }
                    }
                    // The buffer is emptied before the next row is read, so each subtotal only
                    // handles the sub-accounts that come right before it.
                    tempSubAccts.Clear();
                    tempSubAcctGroups.Clear();

                    // When the sub-accounts were split across groups, they have become group
                    // accounts and their subtotal is dropped.
                    if (continueGroup)
                    {
                        AddAccountToGroup(curGroup, data);
                    }
                }
                else // not sub account or subtotal
                {
                    AddAccountToGroup(curGroup, data);
                }
            }

            // Runs only after every row is placed, because it reads the final contents of each
            // group.
            AddAllGMGroups();
        }

        /// <summary>
        /// Writes groups in a fixed order: revenue, farm revenue, cost of goods sold, expenses,
        /// payroll, general and administrative, other revenue, gains, other expense, loss. A group
        /// that is missing or empty adds no lines. Groups in the same section share the section
        /// header string.
        /// </summary>
        protected void AddAllGMGroups()
        {
            string sectionStr = SimplyLanguage.Instance.GetString("Income", "GMOPERREV");
            #region Revenue
            // Add Revenue
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_REVENUE) &&
                m_groupedAccounts[GMISGroupsEnum.GM_REVENUE].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.OperatingRevenue, sectionStr,
                   SimplyLanguage.Instance.GetString("Income", "GMREV"),
                   SimplyLanguage.Instance.GetString("Income", "GMTOTREV"),
                   m_groupedAccounts[GMISGroupsEnum.GM_REVENUE]);
            }

            // Add Farm Revenue
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_FARM_REV) &&
                m_groupedAccounts[GMISGroupsEnum.GM_FARM_REV].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.OperatingRevenue, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMFARMREV"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTFARMREV"),
                    m_groupedAccounts[GMISGroupsEnum.GM_FARM_REV]);
            }

            #endregion

            #region COGS
            // Add cogs section
            string cogsGroupStr = SimplyLanguage.Instance.GetString("Income", "GMCOSTGOOD");
            // Cost of goods sold uses one string as both its section and its group header.
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_GOODS_SOLD) &&
                m_groupedAccounts[GMISGroupsEnum.GM_GOODS_SOLD].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.CostOfGoodsSold, cogsGroupStr,
                    cogsGroupStr,
                    SimplyLanguage.Instance.GetString("Income", "GMTOTCOSTGOOD"),
                    m_groupedAccounts[GMISGroupsEnum.GM_GOODS_SOLD]);
            }
            #endregion

            sectionStr = SimplyLanguage.Instance.GetString("Income", "GMOPEREXP");
            #region OpExpense
            // Add All Expenses
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_EXPENSES) &&
                m_groupedAccounts[GMISGroupsEnum.GM_EXPENSES].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.OperatingExpense, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMEXP"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTEXP"),
                    m_groupedAccounts[GMISGroupsEnum.GM_EXPENSES]);
            }

            // Add Payroll Expense
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_PAYROLL) &&
                m_groupedAccounts[GMISGroupsEnum.GM_PAYROLL].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.OperatingExpense, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMPAYROLL"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTPAYROLL"),
                    m_groupedAccounts[GMISGroupsEnum.GM_PAYROLL]);
            }

            // Add Gen and Admin Expense
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_GEN_ADMIN) &&
                m_groupedAccounts[GMISGroupsEnum.GM_GEN_ADMIN].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.OperatingExpense, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMGENADMIN"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTGENADMIN"),
                    m_groupedAccounts[GMISGroupsEnum.GM_GEN_ADMIN]);
            }

            #endregion

            sectionStr = SimplyLanguage.Instance.GetString("Income", "GMNONOPERREV");
            #region Non Operating Rev
            // Add Non Operational Rev
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_OTH_REV) &&
                m_groupedAccounts[GMISGroupsEnum.GM_OTH_REV].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.NonOperatingRevenue, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMOTHREV"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTOTHREV"),
                    m_groupedAccounts[GMISGroupsEnum.GM_OTH_REV]);
            }

            // Add Gains
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_GAINS) &&
                m_groupedAccounts[GMISGroupsEnum.GM_GAINS].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.NonOperatingRevenue, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMGAINS"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTGAIN"),
                    m_groupedAccounts[GMISGroupsEnum.GM_GAINS]);
            }

            #endregion

            sectionStr = SimplyLanguage.Instance.GetString("Income", "GMNONOPEREXP");
            #region NonOperating Expense
            // Add Other Expense
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_OTH_EXP) &&
                m_groupedAccounts[GMISGroupsEnum.GM_OTH_EXP].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.NonOperatingExpense, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMOTHEXP"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTOTHEXP"),
                    m_groupedAccounts[GMISGroupsEnum.GM_OTH_EXP]);
            }

            // Add Loss
            if (m_groupedAccounts.ContainsKey(GMISGroupsEnum.GM_LOSS) &&
                m_groupedAccounts[GMISGroupsEnum.GM_LOSS].Count > 0)
            {
                AddOneGMGroup(GMISSectionsEnum.NonOperatingExpense, sectionStr,
                    SimplyLanguage.Instance.GetString("Income", "GMLOSS"),
                    SimplyLanguage.Instance.GetString("Income", "GMTOTLOSS"),
                    m_groupedAccounts[GMISGroupsEnum.GM_LOSS]);
            }
            #endregion

        }

        /// <summary>
        /// Creates the group's list the first time an account is added, so callers never need to
        /// check for the key.
        /// </summary>
        protected void AddAccountToGroup(GMISGroupsEnum group, GLAccountRptData data)
        {
            if (!m_groupedAccounts.ContainsKey(group))
            {
                m_groupedAccounts.Add(group, new List<GLAccountRptData>());
            }
            m_groupedAccounts[group].Add(data);
        }

        /// <summary>
        /// Revenue ranges are checked before expense ranges, and the account class is then read by
        /// a different table for each. For example, class 23 gives GM_GAINS for a revenue account
        /// and GM_PAYROLL for an expense account. Any class not listed, or an account in neither
        /// range, gives UNKNOWN_BUFFER.
        /// </summary>
        protected GMISGroupsEnum FindGMISGroup(GLAccountRptData data)
        {
            bool isRevAcct = AccountRanges.Instance.IsRevenueAcct(data.AcctNum);
            bool isExpAcct = AccountRanges.Instance.IsExpenseAcct(data.AcctNum);

            GMISGroupsEnum group = GMISGroupsEnum.UNKNOWN_BUFFER;
            if (isRevAcct)
            {
                switch (data.AcctClass)
                {
                    case 0:
                    case 20:
                        group = GMISGroupsEnum.GM_REVENUE;
                        break;
                    case 22: // Farm Rev
                        group = GMISGroupsEnum.GM_FARM_REV;
                        break;
                    case 1:
                    case 21:
                        group = GMISGroupsEnum.GM_OTH_REV;
                        break;
                    case 23:
                    case 24:
                        group = GMISGroupsEnum.GM_GAINS;
                        break;
                    default:
                        break;
                }
            }
            else if (isExpAcct)
            {
                // Class 1 is the only expense class that goes to cost of goods sold.
                switch (data.AcctClass)
                {
                    case 1:
                        group = GMISGroupsEnum.GM_GOODS_SOLD;
                        break;
                    case 0:
                    case 20:
                        group = GMISGroupsEnum.GM_EXPENSES;
                        break;
                    case 3:
                    case 21:
                    case 22:
                        group = GMISGroupsEnum.GM_GEN_ADMIN;
                        break;
                    case 2:
                    case 23:
                        group = GMISGroupsEnum.GM_PAYROLL;
                        break;
                    case 24:
                    case 25:
                    case 26:
                        group = GMISGroupsEnum.GM_OTH_EXP;
                        break;
                    case 27:
                    case 28:
                        group = GMISGroupsEnum.GM_LOSS;
                        break;
                    default:
                        break;
                }
            }

            return group;
        }

        /// <summary>
        /// Adds header, account and total lines for one group, in that order.
        /// </summary>
        private void AddOneGMGroup(GMISSectionsEnum sectionsEnum, string sectionHeader, string groupHeader, 
            string groupTotal, List<GLAccountRptData> dataList)
        {            
            FinancialStateRptLine newLine = null;
            // Cost of goods sold adds no header or total line of its own, only its account lines.
            if (sectionsEnum != GMISSectionsEnum.CostOfGoodsSold)
            {
                newLine = ConstructAcctGroupHeaderTotalLine(sectionsEnum, sectionHeader, 
                    groupHeader, AccountType.GroupHeader);
                ReportDataLines.Add(newLine);
            }
            foreach (GLAccountRptData data in dataList)
            {
                newLine = ConstructReportAcctLine(data);
                // Each account line is tagged with its section and the section header, the same
                // values the header and total lines use.
                newLine.AccountGroup = (int)sectionsEnum;
                newLine.AccountGroupName = sectionHeader;
                ReportDataLines.Add(newLine);
            }
            if (sectionsEnum != GMISSectionsEnum.CostOfGoodsSold)
            {
                newLine = ConstructAcctGroupHeaderTotalLine(sectionsEnum, sectionHeader,
                    groupTotal, AccountType.GroupTotal);
                ReportDataLines.Add(newLine);
            }
        }

        /// <summary>
        /// Header and total lines are made-up lines with account ID, number and class set to 0.
        /// They use the home currency, and their balances are set by InitializeBalances.
        /// </summary>
        private FinancialStateRptLine ConstructAcctGroupHeaderTotalLine(GMISSectionsEnum sectionsEnum,
            string sectionStr, string groupStr, AccountType accountType)
        {
            FinancialStateRptLine line = CreateFinancialStateRptLine();

            line.AccountID = 0;
            line.AccountNum = 0;
            line.AccountName = groupStr;
            line.AccountType = accountType.CovertBackToString();
            line.AccountGroup = (int)sectionsEnum;
            line.AccountGroupName = sectionStr;
            line.CurrencyID = CompOther.Instance.HomeCurrencyID;
            line.AcctClass = 0;

            // Initialize Balances
            InitializeBalances(line);

            return line;
        }

        /// <summary>
        /// Appends the whole buffer in order, creating the group's list if this is its first use.
        /// </summary>
        private void AddAccountsToGroup(GMISGroupsEnum group, List<GLAccountRptData> tempSubAccts)
        {
            if (!m_groupedAccounts.ContainsKey(group))
            {
                m_groupedAccounts.Add(group, new List<GLAccountRptData>());
            }
            m_groupedAccounts[group].AddRange(tempSubAccts);
        }

        /// <summary>
        /// Checks whether all buffered sub-accounts belong to the same group.
        /// If they do not, the sub-accounts are turned into group accounts
        /// and the subtotal that closes them is not to be kept.
        /// </summary>
        /// <param name="tempSubAccts">The buffered sub-accounts.</param>
        /// <param name="tempSubAcctGroups">The group of each buffered sub-account.</param>
        /// <returns>True if all sub-accounts share one group.</returns>
        private bool ReOrganizeSubgroups(List<GLAccountRptData> tempSubAccts, List<GMISGroupsEnum> tempSubAcctGroups)
        {
            SimplyAssert.IsTrue(tempSubAccts.Count == tempSubAcctGroups.Count, "Count not equal!");
            SimplyAssert.IsTrue(tempSubAccts.Count >= 1, "List is empty!");
            bool allSameGroup = true;

            // Every group is compared with the first one, so one mismatch anywhere is enough to
            // make the result false.
            GMISGroupsEnum firstGroup = tempSubAcctGroups[0];
            for (int i = 1; i < tempSubAcctGroups.Count; i++)
            {
                if (tempSubAcctGroups[i] != firstGroup)
                {
                    allSameGroup = false;
                }
            }

            // The type is changed on the buffered rows themselves, and those same rows are then
            // added to their groups.
            if (!allSameGroup) // Change subaccount type to GroupAccount instead of subaccount
            {
                for (int i = 0; i < tempSubAccts.Count; i++)
                {
                    tempSubAccts[i].AccountType = AccountType.GroupAccount;
                }
            }

            return allSameGroup;
        }

        #endregion
        
    }
}
