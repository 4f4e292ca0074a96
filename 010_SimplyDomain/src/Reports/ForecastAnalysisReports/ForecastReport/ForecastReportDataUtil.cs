using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
	public class ForecastReportDataUtil
	{
        #region Private Classes

        /// <summary>
        /// A util class to sort by account num
        /// </summary>
        /// <typeparam name="T">Class that we are sorting against. Base type is T. we then cast to FinancialStateRptLine</typeparam>
        private class SortByAccountNum<T> : IComparer<T>
        {
            public int Compare(T x, T y)
            {
                // Both arguments are read as FinancialStateRptLine. The comparer is only used on
                // lists of that type.
                FinancialStateRptLine first = (x) as FinancialStateRptLine;
                FinancialStateRptLine second = (y) as FinancialStateRptLine;

                // The comparer compares the numbers instead of returning first minus second.
                // Subtraction could overflow for numbers far apart, for example int.MaxValue -
                // (-1), and give the wrong sign.
                if (first.AccountNum < second.AccountNum)
                {
                    return -1;
                }
                if (first.AccountNum > second.AccountNum)
                {
                    return 1;
                }
                return 0;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Figure out what GMIS group does this FinancialStateRptLine belongs to.
        /// </summary>
        /// <param name="data">FinancialStateRptLine</param>
        /// <returns>GMIS Group Enum</returns>
        public static GMISGroupsEnum FindGMISGroup(FinancialStateRptLine data)
        {
            AcctNum thisAcctNum = new AcctNum(data.AccountNum);
            bool isRevenueAct = AccountRanges.Instance.IsRevenueAcct(thisAcctNum);
            bool isExpenceAcct = AccountRanges.Instance.IsExpenseAcct(thisAcctNum);
            // UNKNOWN_BUFFER is the result when the account number is in neither range.
            GMISGroupsEnum acctGroup = GMISGroupsEnum.UNKNOWN_BUFFER;

            // The revenue range is checked before the expense range. An account number in both
            // ranges is handled as revenue only.
            if (isRevenueAct)
            {
                // Account classes not listed here leave the group as UNKNOWN_BUFFER, even for an
                // account number inside the revenue range.
                switch (data.AcctClass)
                {
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOperatingRevenue:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOperatingRevenue_Invisible:
                        acctGroup = GMISGroupsEnum.GM_REVENUE;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassFarmRevenue:
                        acctGroup = GMISGroupsEnum.GM_FARM_REV;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOtherRevenue:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOtherRevenue_Invisible:
                        acctGroup = GMISGroupsEnum.GM_OTH_REV;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassGain:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassGain_Invisible:
                        acctGroup = GMISGroupsEnum.GM_GAINS;
                        break;
                    default:
                        break;
                }
            }else if (isExpenceAcct)
            {
                // As with revenue, an expense-range account whose class is not listed stays
                // UNKNOWN_BUFFER.
                switch (data.AcctClass)
                {
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassCostOfGoodsSold:
                        acctGroup = GMISGroupsEnum.GM_GOODS_SOLD;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOperatingExpense:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOperatingExpense_Invisible:
                        acctGroup = GMISGroupsEnum.GM_EXPENSES;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassGeneralAndAdminExpense:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassGeneralAndAdminExpense_Invisible:
                    // The invisible farm-expense class is grouped with general and admin expenses,
                    // not with a farm group of its own.
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassFarmExpense_Invisible:
                        acctGroup = GMISGroupsEnum.GM_GEN_ADMIN;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassPayroll:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassPayroll_Invisible:
                        acctGroup = GMISGroupsEnum.GM_PAYROLL;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOtherExpense:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassOtherExpense_Invisible:
                    // The invisible income-tax class falls under other expenses.
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassIncomeTax_Invisible:
                        acctGroup = GMISGroupsEnum.GM_OTH_EXP;
                        break;
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassLoss:
                    case (short)Sage.Simply.Domain.DataTypes.AccountClass.AccountClassLoss_Invisible:
                        acctGroup = GMISGroupsEnum.GM_LOSS;
                        break;
                    default:
                        break;
                }
            }

            return acctGroup;
        }
        
        /// <summary>
        /// Takes in a list of FinancialStateRptLine and sort them into groups based on GROUPS
        /// Everything with GM_REVENUE will be besides everything with GM_REVENUE
        /// </summary>
        /// <param name="listToSort">List of FinancialStateRptLine</param>
        /// <param name="skipHeaders">Do we want to skip the Headers? Set to true if you want to skip
        ///                             else false</param>
        /// <returns>List of FinancialStateRptLine sorted by Groups</returns>
        public static List<FinancialStateRptLine> SortFinancialStateRptLineByGroups(List<FinancialStateRptLine> listToSort, bool skipHeaders)
        {
            // The dictionary is built with the UNKNOWN_BUFFER key included, even when skipHeaders
            // is true. The filter below keeps unknown lines out in that case, and the loop at the
            // end never reads that bucket.
            Dictionary<GMISGroupsEnum, List<FinancialStateRptLine>> sortedDictionary = CreateSortedGroup(false);
            

            // First organize them into their own groups
            foreach (FinancialStateRptLine acct in listToSort)
            {
                GMISGroupsEnum currentAcctGroup = FindGMISGroup(acct);

                // Only add the group if we don't skip headers
                // or we're not on a header row
                if (!skipHeaders ||
                    currentAcctGroup != GMISGroupsEnum.UNKNOWN_BUFFER)
                {
                    List<FinancialStateRptLine> listToAdd = null;
                    // A line goes into a bucket only if its group is a key of the dictionary. A
                    // group value outside the created range is dropped from the result.
                    if (sortedDictionary.TryGetValue(currentAcctGroup, out listToAdd))
                    {
                        listToAdd.Add(acct);
                    }
                }
                
            }

            // Sort each individual group
            List<FinancialStateRptLine> allAccountList = new List<FinancialStateRptLine>();
            // This loop sets the order of the whole output. Groups come out in enum order, from
            // the first value up to GM_LOSS. So the loop only works if every group value between
            // its start value and GM_LOSS is contiguous, with GM_LOSS last. When skipHeaders is
            // false, the UNKNOWN_BUFFER lines (headers and unmatched accounts) come first.
            for (GMISGroupsEnum groupId = skipHeaders ? GMISGroupsEnum.GM_REVENUE : GMISGroupsEnum.UNKNOWN_BUFFER; groupId <= GMISGroupsEnum.GM_LOSS; groupId++)
            {
                List<FinancialStateRptLine> thisGroupList = null;
                if (sortedDictionary.TryGetValue(groupId, out thisGroupList))
                {
                    // List.Sort is not a stable sort. Two lines in the same group with the same
                    // account number may come out in either order.
                    thisGroupList.Sort(new SortByAccountNum<FinancialStateRptLine>());
                    allAccountList.AddRange(thisGroupList);
                }
            }

            return allAccountList;
        }

        /// <summary>
        /// Creates Sorted dictionary based on the groups
        /// </summary>
        /// <returns>Sorted Dictionary with all the groups as keys and value as generic list</returns>
        public static Dictionary<GMISGroupsEnum, List<FinancialStateRptLine>> CreateSortedGroup(bool skipUnknownGroup)
        {
            Dictionary<GMISGroupsEnum, List<FinancialStateRptLine>> retDictionary = new Dictionary<GMISGroupsEnum, List<FinancialStateRptLine>>();

            // When skipUnknownGroup is true the UNKNOWN_BUFFER key is left out. Every group from
            // GM_REVENUE through GM_LOSS gets its own new, empty list.
            for (GMISGroupsEnum groupId = skipUnknownGroup ? GMISGroupsEnum.GM_REVENUE : GMISGroupsEnum.UNKNOWN_BUFFER; groupId <= GMISGroupsEnum.GM_LOSS; groupId++)
            {
                List<FinancialStateRptLine> thisGroupList = new List<FinancialStateRptLine>();
                // Each key gets a separate list instance, so adding to one group never changes
                // another.
                retDictionary.Add(groupId, thisGroupList);
            }

            return retDictionary;
        }

        /// <summary>
        /// Using the GMISGroup enum type, get back the Account Type used in the GB_VACCT
        /// </summary>
        /// <param name="acctGroup">GMIS Group Enum</param>
        /// <returns>String of Account Type as used in the Database</returns>
        public static string GetAcctTypeByAcctGroup(GMISGroupsEnum acctGroup)
        {
            string retType = string.Empty;

            switch (acctGroup)
            {
                case GMISGroupsEnum.UNKNOWN_BUFFER:
                    retType = string.Empty;
                    break;
                case GMISGroupsEnum.GM_GOODS_SOLD:
                case GMISGroupsEnum.GM_REVENUE:
                case GMISGroupsEnum.GM_FARM_REV:
                case GMISGroupsEnum.GM_EXPENSES:
                case GMISGroupsEnum.GM_GEN_ADMIN:
                case GMISGroupsEnum.GM_OTH_REV:
                case GMISGroupsEnum.GM_GAINS:
                case GMISGroupsEnum.GM_OTH_EXP:
                case GMISGroupsEnum.GM_LOSS:
                    // Every group except payroll maps to the group-account type.
                    retType = Sage.Simply.Domain.DataTypes.AccountType.GroupAccount.CovertBackToString();
                    break;
                case GMISGroupsEnum.GM_PAYROLL:
                    // Payroll maps to the sub-account type instead of the group-account type.
                    retType = Sage.Simply.Domain.DataTypes.AccountType.SubAccount.CovertBackToString();
                    break;
                default:
                    // A value outside the known groups gives an empty type, the same as
                    // UNKNOWN_BUFFER.
                    retType = string.Empty;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Get the Acct Group according to the GMISGroup. the returning integer value
        /// SHOULD match what's used in the DB: Operating revenue(0), Cost of sales(1),
        /// Operating expenses(2), Other revenue(3), Other expenses(4).
        /// </summary>
        /// <param name="groupEnum">GMISGroup Enum</param>
        /// <returns>Integer value of the acct group that was in the DB</returns>
        /// <remarks>
        /// When we print the GroupAccount types, we only print acct group name
        /// and leave the group columns empty. For all group account types we 
        /// need to use the corresponding acct group
        /// </remarks>
        public static int GetAcctGroupByGMISGroupsEnum(GMISGroupsEnum groupEnum)
        {
            // The result is -1 for UNKNOWN_BUFFER and for any group not listed. A caller can tell
            // this apart from the real income classes.
            int retAcctGroup = -1;

            switch (groupEnum)
            {
                case GMISGroupsEnum.UNKNOWN_BUFFER:
                    retAcctGroup = -1;
                    break;
                // Revenue and farm revenue share the operating-revenue class. Two of the groups
                // therefore map to one value.
                case GMISGroupsEnum.GM_REVENUE:
                case GMISGroupsEnum.GM_FARM_REV:
                    retAcctGroup = (int)Sage.Simply.Domain.Entities.AccountIncomeClass.Operating_revenue;
                    break;
                case GMISGroupsEnum.GM_GOODS_SOLD:
                    retAcctGroup = (int)Sage.Simply.Domain.Entities.AccountIncomeClass.Cost_of_sales;
                    break;
                case GMISGroupsEnum.GM_EXPENSES:
                // Payroll and general and admin both fold into operating expenses.
                case GMISGroupsEnum.GM_PAYROLL:
                case GMISGroupsEnum.GM_GEN_ADMIN:
                    retAcctGroup = (int)Sage.Simply.Domain.Entities.AccountIncomeClass.Operating_expenses;
                    break;
                case GMISGroupsEnum.GM_OTH_REV:
                case GMISGroupsEnum.GM_GAINS:
                    retAcctGroup = (int)Sage.Simply.Domain.Entities.AccountIncomeClass.Other_revenue;
                    break;
                case GMISGroupsEnum.GM_OTH_EXP:
                case GMISGroupsEnum.GM_LOSS:
                    retAcctGroup = (int)Sage.Simply.Domain.Entities.AccountIncomeClass.Other_expenses;
                    break;
                default:
                    break;
            }

            return retAcctGroup;
        }

        /// <summary>
        /// Get the Display name (in localized string) of the group acct.
        /// </summary>
        /// <param name="acctGroup">Group Account enum</param>
        /// <returns>Display name of the group account</returns>
        public static string GetAcctGroupNameByAcctGroup(GMISGroupsEnum acctGroup)
        {
            string retString = string.Empty;

            switch (acctGroup)
            {
                case GMISGroupsEnum.UNKNOWN_BUFFER:
                    retString = string.Empty;
                    break;
                case GMISGroupsEnum.GM_REVENUE:
                case GMISGroupsEnum.GM_FARM_REV:
                    // Revenue and farm revenue share one group caption, in line with their shared
                    // income class above.
                    retString = SimplyLanguage.Instance.GetString("Income", "GMOPERREV");
                    break;
                case GMISGroupsEnum.GM_GOODS_SOLD:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMCOSTGOOD");
                    break;
                case GMISGroupsEnum.GM_EXPENSES:
                // The three operating-expense groups print under one group caption.
                case GMISGroupsEnum.GM_PAYROLL:
                case GMISGroupsEnum.GM_GEN_ADMIN:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMOPEREXP");
                    break;
                case GMISGroupsEnum.GM_OTH_REV:
                case GMISGroupsEnum.GM_GAINS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMNONOPERREV");
                    break;
                case GMISGroupsEnum.GM_OTH_EXP:
                case GMISGroupsEnum.GM_LOSS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMNONOPEREXP");
                    break;
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// Get the Display name (in localized string) of the account name based on GMISGroup
        /// </summary>
        /// <param name="acctGroup">GMIS group enum</param>
        /// <returns>Display name in localized string</returns>
        public static string GetAcctNameByAcctGroup(GMISGroupsEnum acctGroup)
        {
            string retString = string.Empty;

            switch (acctGroup)
            {
                case GMISGroupsEnum.UNKNOWN_BUFFER:
                    retString = string.Empty;
                    break;
                // Unlike the group caption, each group here has its own account-name string. These
                // names tell apart lines that share an account group.
                case GMISGroupsEnum.GM_REVENUE:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMREV");
                    break;
                case GMISGroupsEnum.GM_FARM_REV:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMFARMREV");
                    break;
                case GMISGroupsEnum.GM_GOODS_SOLD:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMCOSTGOOD");
                    break;
                case GMISGroupsEnum.GM_EXPENSES:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMEXP");
                    break;
                case GMISGroupsEnum.GM_PAYROLL:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMPAYROLL");
                    break;
                case GMISGroupsEnum.GM_GEN_ADMIN:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMGENADMIN");
                    break;
                case GMISGroupsEnum.GM_OTH_REV:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMOTHREV");
                    break;
                case GMISGroupsEnum.GM_GAINS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMGAINS");
                    break;
                case GMISGroupsEnum.GM_OTH_EXP:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMOTHEXP");
                    break;
                case GMISGroupsEnum.GM_LOSS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMLOSS");
                    break;
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// Get the Display name (in localized string) for row that has the total amount of the group
        /// we're currently reporting on
        /// </summary>
        /// <param name="acctGroup">GMISGroupEnum</param>
        /// <returns>Display name in Localized string</returns>
        public static string GetTotalAcctNameByAcctGroup(GMISGroupsEnum acctGroup)
        {
            string retString = string.Empty;

            switch (acctGroup)
            {
                // UNKNOWN_BUFFER has no total row caption, so it gives an empty string.
                case GMISGroupsEnum.UNKNOWN_BUFFER:
                    retString = string.Empty;
                    break;
                case GMISGroupsEnum.GM_REVENUE:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTREV");
                    break;
                case GMISGroupsEnum.GM_FARM_REV:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTFARMREV");
                    break;
                case GMISGroupsEnum.GM_GOODS_SOLD:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTCOSTGOOD");
                    break;
                case GMISGroupsEnum.GM_EXPENSES:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTEXP");
                    break;
                case GMISGroupsEnum.GM_PAYROLL:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTPAYROLL");
                    break;
                case GMISGroupsEnum.GM_GEN_ADMIN:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTGENADMIN");
                    break;
                case GMISGroupsEnum.GM_OTH_REV:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTOTHREV");
                    break;
                case GMISGroupsEnum.GM_GAINS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTGAIN");
                    break;
                case GMISGroupsEnum.GM_OTH_EXP:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTOTHEXP");
                    break;
                case GMISGroupsEnum.GM_LOSS:
                    retString = SimplyLanguage.Instance.GetString("Income", "GMTOTLOSS");
                    break;
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// Create a Financial State Rpt Line without account id, number and class.
        /// The last parameter determines how many balances are to be create within the FinancialRptLine
        /// </summary>
        /// <param name="numBalances">Number of balances within the FinancialStateRptLine</param>
        /// <returns>a valid FinancialStateRptLine with all values inited to default</returns>
        public static FinancialStateRptLine CreateFinanicalStateRptLine(int acctGroup,
                                                                                    string acctGroupName,
                                                                                    string acctType,
                                                                                    string acctName,
                                                                                    int numBalances)
        {
            // The line gets account id 0, account number 0 and class 0. It is a group or total
            // row, not a real account.
            return CreateFinanicalStateRptLine(acctGroup, acctGroupName, acctType, acctName, 0, 0, 0, numBalances);
        }

        /// <summary>
        /// Create a Financial State Rpt Line with the given account values, in the home currency.
        /// The last parameter determines how many balances are to be create within the FinancialRptLine.
        /// </summary>
        /// <param name="numBalances">Number of balances within the FinancialStateRptLine</param>
        /// <returns>a valid FinancialStateRptLine with all values inited to default</returns>
        public static FinancialStateRptLine CreateFinanicalStateRptLine(int acctGroup,
                                                                        string acctGroupName,
                                                                        string acctType,
                                                                        string acctName,
                                                                        int acctId,
                                                                        int acctNum,
                                                                        short acctClass,
                                                                        int numBalances)
        {
            // The currency is always the home currency, whatever accounts feed into the line.
            FinancialStateRptLine retline = new FinancialStateRptLine()
                                     {
                                         AccountGroup = acctGroup,
                                         AccountGroupName = acctGroupName,
                                         AccountType = acctType,
                                         AccountName = acctName,
                                         AccountID = acctId,
                                         AccountNum = acctNum,
                                         AcctClass = acctClass,
                                         CurrencyID = CompOther.Instance.HomeCurrencyID,
                                         Balances = CreateBalanceList(numBalances)
                                     };

            return retline;
        }
        
        /// <summary>
        /// Creates a balance list with the specified amount of cells both for balance
        /// and for departmental division
        /// </summary>
        /// <param name="total">Total elements the array has</param>
        /// <returns>A List with the specified amount of cells</returns>
        public static List<double> CreateBalanceList(int total)
        {
            // A total of zero or less gives an empty list. The loop body never runs.
            List<double> ret = new List<double>();
            for (int ii = 0; ii < total; ii++)
            {
                // Every slot starts at zero, so callers can add amounts without checking for
                // missing values.
                ret.Add(0);
            }
            return ret;
        }

        /// <summary>
        /// Creates a new FinancialStateRptDeptLine for each line of the template list,
        /// copying the DepartmentName and DepartmentID and creating as many balances
        /// as the template line has, all set to zero.
        /// </summary>
        /// <param name="templateDeptList">The Base Department List that contains all the DEPT IDs and Names</param>
        /// <returns>A list of FinancialStateRptDeptLine</returns>
        public static List<FinancialStateRptDeptLine> CreateFinancialStateRptDeptLines(List<FinancialStateRptDeptLine> templateDeptList)
        {
            List<FinancialStateRptDeptLine> retlines = new List<FinancialStateRptDeptLine>();

            // A null template gives an empty list, not an exception.
            if (templateDeptList == null)
                return retlines;

            FinancialStateRptDeptLine rptDeptLine;
           
            foreach (FinancialStateRptDeptLine templateDept in templateDeptList)
            {
                // Each line is a new object, so changing a returned line leaves the template
                // unchanged.
                rptDeptLine = new FinancialStateRptDeptLine();
                //Create the FinancialStateRptDeptLine
                rptDeptLine.DeptID = templateDept.DeptID;
                rptDeptLine.DeptName = templateDept.DeptName;
                
                rptDeptLine.Balances = new List<double>();                

                // Only the count of template balances is used, not their values. Every new balance
                // is zero, and the new line has as many slots as its template.
                foreach (double dEleem in templateDept.Balances)
                {
                    
                    rptDeptLine.Balances.Add(0);
                }

               // The output keeps the order of the template list, one line per template line.
               retlines.Add(rptDeptLine);
            
            }
            
            //Return the list of FinancialStateRptDeptLines
            return retlines;
        }        

        /// <summary>
        /// A helper function to find matches for LIST.FIND
        /// 
        /// Will find the current match by the AcctId
        /// </summary>
        /// <param name="acctId">Searching criteria for LIST.FIND</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptLine> FinancialStateRptLineByAcctId(int acctId)
        {
            // The predicate captures acctId when it is created. Each call to this method gives an
            // independent match condition.
            return delegate(FinancialStateRptLine data) { return data.AccountID == acctId; };
        }

        /// <summary>
        /// A helper function to find matches for LIST.FIND
        /// 
        /// Will find the current match by the GroupId
        /// </summary>
        /// <param name="groupId">Searching criteria for LIST.FIND</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptLine> FinancialStateRptLineByAcctGroup(int groupId)
        {
            // This matches on the stored integer account group. Several GMIS groups share one
            // value, for example revenue and farm revenue.
            return delegate(FinancialStateRptLine data) { return data.AccountGroup == groupId; };
        }

        /// <summary>
        /// A helper function to find matches for LIST.FIND
        /// 
        /// Will find the current match by the GroupId, AcctType (H, D, G, S)
        /// </summary>
        /// <param name="acctGroup">Searching criteria for LIST.FIND</param>
        /// <param name="acctType">Searching criteria for LIST.FIND</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptLine> FinancialStateRptLineByAcctGroupAndType(int acctGroup, string acctType)
        {
            // string.Equals here is ordinal and case-sensitive. Two null types are equal, so a
            // null acctType matches lines with no type.
            return delegate(FinancialStateRptLine data) { return data.AccountGroup == acctGroup
                                                                && string.Equals(data.AccountType, acctType); };
        }

        /// <summary>
        /// A helper function to find matches for LIST.FIND
        /// 
        /// Will find the current match by the AcctGroup, AcctName (Revenue, Farm Revenue, Expenses, etc)
        /// </summary>
        /// <param name="acctGroup">Searching criteria for LIST.FIND</param>
        /// <param name="acctName">Searching criteria for LIST.FIND</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptLine> FinancialStateRptLineByAcctGroupAndName(int acctGroup, string acctName)
        {
            // The name compare is exact and ordinal. A localized name must be passed in the same
            // form it was stored.
            return delegate(FinancialStateRptLine data) { return data.AccountGroup == acctGroup
                                                                && string.Equals(data.AccountName, acctName); };
        }

        /// <summary>
        /// A helper function to find matches for LIST.FIND
        /// 
        /// Will find the current match by the AcctGroup, excluding the given account types
        /// </summary>
        /// <param name="acctGroup">Searching criteria for LIST.FIND</param>
        /// <param name="acctTypeListToExclude">Account types that do not match</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptLine> FinancialStateRptLineByGMISGroupsEnum(GMISGroupsEnum acctGroup, List<string> acctTypeListToExclude)
        {
            // The group is worked out again from the account number and class for each line. A
            // line whose stored AccountGroup disagrees is still judged by its computed group.
            return delegate(FinancialStateRptLine data) 
            { 
                // First figure out which FinancialStateRptLine belongs to this group
                GMISGroupsEnum findGroup = FindGMISGroup(data);

                // If it's not the same group we're passing in, don't bother
                // doing anything!
                if (findGroup != acctGroup)
                {
                    return false;
                }

                bool bExist = false;

                // Next loop through acctType list, see if this account type in this group
                // shows up! 
                foreach (string acctType in acctTypeListToExclude)
                {
                    // The match is ordinal and case-sensitive, so a type in another case is not
                    // excluded.
                    if (string.Equals(data.AccountType, acctType))
                    {
                        // It does show up
                        bExist = true;
                    }
                }

                // true means the line is in the group and its type is in none of the excluded
                // types.
                return !bExist;

            };
        }

        /// <summary>
        /// A helper function to find matches with LIST.FIND
        /// Will find the current match by checking the DepartmentID which is from the 
        /// Department.AccountBalanceByDepartment. 
        /// </summary>        
        /// <param name="deptId">Search Criteria</param>
        /// <returns>The Predicate required by the LIST.FIND</returns>
        public static Predicate<FinancialStateRptDeptLine> FinancialStateRptDeptLineByDeptId(int deptId)
        {
            // This matches on the department id only. The first line with that id is the one
            // List.Find returns.
            return delegate(FinancialStateRptDeptLine data) { return data.DeptID == deptId; };
        }
        #endregion 
    }
}
