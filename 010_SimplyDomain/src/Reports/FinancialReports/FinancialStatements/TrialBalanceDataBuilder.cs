/*
 * Builds trial balance report data on top of the financial statement builder and can add foreign
 * currency detail. When ShowForeign is on, Initialize scans the report lines for the linked
 * receivable and payable accounts and for bank or cash accounts. It then gives each receivable or
 * payable line one sub-line per currency setting, with department copies when departments are
 * built. For each balance set, BuildOneSetOfBalancesHelper fills those sub-lines from stored
 * current balances, or from start balances plus journal entry totals, and then sets the home
 * currency sub-line to what is left of the account balance. BuildCommonBalances splits department
 * remainders and drops every line that is neither a group nor a sub account, and the two line
 * classes carry the foreign data and the debit/credit lookup.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common.Interfaces;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Keeps, across the Initialize and balance-building calls, which report lines get foreign
    /// treatment: bank accounts through BankAccountIds, and the receivable and payable lines
    /// through their IDs.
    /// </summary>
    public class TrialBalanceDataBuilder : FinancialStateDataBuilder
    {
        #region variables
        // If the data contains Foreign Bank Accounts:
        // -- m_bankAccountIds is never null and it contains all Bank Accts IDs
        // Otherwise,
        // -- m_bankAccountIds is null.
        private List<int> m_bankAccountIds;
         // Holds accounutId of AR account.
        // If company does not use linked AR/AP, m_arAccountId has
        // Account.NullAccountId.
        private int m_arAccountId;
        // Holds accounutId of AP account.
        // If company does not use linked AR/AP, m_apAccountId has
        // Account.NullAccountId.
        private int m_apAccountId;
        #endregion

        #region constructor
        public TrialBalanceDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil,
            int numOfBalances)
            :base(reportTypeUtil, numOfBalances)
        {
        }
        #endregion

        #region varibles and properties
        /// <summary>
        /// Always false, so this builder never asks for zero-balance accounts to be suppressed,
        /// whatever the options say.
        /// </summary>
        protected override bool CanSuppressZeroBalanceAccts
        {
            get { return false; }
        }

        protected bool IsHistorical
        {
            // The `as` cast needs DataBuilderOptions to be a TrialBalanceDataBuilderOptions; any
            // other options type yields null here and the property read throws.
            get { return (DataBuilderOptions as TrialBalanceDataBuilderOptions).IsHistorical; }
        }

        protected bool ShowForeign
        {
            // Gates every foreign step in this class, and several of them dereference
            // BankAccountIds or the foreign lists, which are only created when this is true.
            get { return (DataBuilderOptions as TrialBalanceDataBuilderOptions).ShowForeign; }
        }

        /// <summary>
        /// Null unless Initialize ran with ShowForeign on, so any caller outside a ShowForeign
        /// branch must not dereference it.
        /// </summary>
        protected List<int> BankAccountIds
        {
            get { return m_bankAccountIds; }
            set { m_bankAccountIds = value; }
        }

        // Holds accounutId of AR account.
        // If company does not use linked AR/AP, m_arAccountId has
        // Account.NullAccountId.
        protected int ARAccountId
        {
            get { return m_arAccountId; }
            set { m_arAccountId = value; }
        }

        // Holds accounutId of AP account.
        // If company does not use linked AR/AP, m_apAccountId has
        // Account.NullAccountId.
        protected int APAccountId
        {
            get { return m_apAccountId; }
            set { m_apAccountId = value; }
        }
        #endregion

        #region protected
        /// <summary>
        /// Verify whether it is supposed to build transactions of Foreign AP.
        /// In order to build transactions of Foreign AP,
        ///  - Linked AP/AR account is on; and,
        ///  - Foreign AP has activated (i.e. It exists in the data file)
        /// Subclasses can override the method to do its own verification.
        /// </summary>
        protected virtual bool CanBuildForeignBalancesAP
        {
            // Returns the company's ReadyVEN flag unchanged; Initialize checks it only after a
            // line's account number matches the linked payable account.
            get { return Company.Instance.ReadyVEN; }
        }

        /// <summary>
        /// Verify whether it is supposed to build transactions of Foreign AR.
        /// In order to build transactions of Foreign AP,
        ///  - Linked AP/AR account is on; and,
        ///  - Foreign AR has activated (i.e. It exists in the data file)
        /// Subclasses can override the method to do its own verification.
        /// </summary>
        protected virtual bool CanBuildForeignBalancesAR
        {
            // Returns the company's ReadyCEN flag unchanged; Initialize checks it only after a
            // line's account number matches the linked receivable account.
            get { return Company.Instance.ReadyCEN; }
        }
        #endregion

        #region overrides
        public override void Initialize(FinancialStateDataBuilderOptions dataBuilderOptions, IProgress progressManager)
        {
            // The base setup runs first, because the scan below reads ReportDataLines and
            // DataBuilderOptions as base.Initialize leaves them.
            base.Initialize(dataBuilderOptions, progressManager);
            if (ShowForeign)
            {
                BankAccountIds = new List<int>();
                // -1 is the "not found" marker that GetARAccountLine and GetAPAccountLine test; it
                // stays -1 when no line matches or the Ready flag is off.
                ARAccountId = -1;
                APAccountId = -1;

                IAcctNum acctNum;
                AccountType accountType;
                // The else-if chain gives each line at most one role, checked in the order
                // receivable, payable, bank. If a line matches the receivable number but
                // CanBuildForeignBalancesAR is false, it still goes on to the payable and bank
                // tests. If several lines match, the last one wins.
                foreach (FinancialStateRptLine line in ReportDataLines)
                {
                    acctNum = new AcctNum(line.AccountNum);
                    accountType = new AccountType(line.AccountType);
                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(acctNum)
                        && CanBuildForeignBalancesAR)
                    {
                        ARAccountId = line.AccountID;
                    }
                    else if (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(acctNum)
                        && CanBuildForeignBalancesAP)
                    {
                        APAccountId = line.AccountID;
                    }
                    else if (AccountRanges.Instance.IsAcctBankCashType(acctNum, accountType, line.AcctClass))
                    {
                        BankAccountIds.Add(line.AccountID);
                    }
                }

                // This runs after the scan because it needs the final AR and AP IDs. It copies the
                // Departments those lines have at this point.
                BuildForeignData();
            }
        }

        public override void BuildCommonBalances()
        {
            // The base call builds the home balances first. The department split below reads them,
            // and it must run before RemoveAccounts so that every line in ReportDataLines is still
            // present.
            base.BuildCommonBalances();

            if (ShowForeign && DataBuilderOptions.BuildDepartment)
            {
                CalcNotAssignedToDeptForeignBalances();
            }

            // Runs whether or not ShowForeign is on, so the finished report keeps only group and
            // sub account lines.
            RemoveAccounts(ReportDataLines);
        }

        // Therer are cases where Account Range is overlapping with Group Account Range... 
        // For such accounts, their account type has conficts. This hack should be removed when 
        // these overlaps are removed.
        public static void RemoveAccounts(List<FinancialStateRptLine> lines)
        {
            // The loop below would also do nothing on an empty list; a null list is not guarded
            // and throws at this check.
            if (lines.Count == 0)
            {
                return;
            }

            FinancialStateRptLine line;
            for (int indx = 0; indx < lines.Count; indx++)
            {
                line = lines[indx];

                AccountType accountType = new AccountType(line.AccountType);

                if (!accountType.IsGroupAccount() && !accountType.IsSubAccount())
                {
                    // Stepping indx back after RemoveAt makes the loop re-check the slot the next
                    // element moved into. For example, types [group, other, other, sub] end as
                    // [group, sub].
                    lines.RemoveAt(indx--);
                }
            }
        }

        protected override bool UseCurrentBalance()
        {
            // Historical reports never take current balances, which sends
            // BuildOneSetOfBalancesHelper down the start balance branch for foreign data.
            if (IsHistorical)
            {
                return false;
            }

            return base.UseCurrentBalance();
        }



        protected override void BuildOneSetOfBalancesHelper()
        {
            // The base call fills the account's home balance for the current balance index. The
            // foreign steps below then work on that same index,
            // DataBuilderOptions.CurrentBalanceIndex.
            base.BuildOneSetOfBalancesHelper();

            if (ShowForeign)
            {
                // The current branch overwrites the sub-line balances with stored totals. The
                // other branch first writes the start balances and then adds journal totals to
                // them with +=, so the start step must come first.
                if (!IsAborted && UseCurrentBalance())
                {
                    BuildForeignBalances(false);
                }
                else
                {
                    if (!IsAborted && UseStartBalance())
                    {
                        BuildForeignBalances(true);
                    }

                    // For historical reports BuildForeignJournalEntryTotals returns at once, so
                    // foreign figures come only from start balances.
                    if (!IsAborted)
                    {
                        BuildForeignJournalEntryTotals();
                    }
                }

                // This has to run last, because the home currency sub-line is the account balance
                // minus the foreign sub-line totals that the steps above just produced.
                if (!IsAborted)
                {
                    CalculateHomeBalances();
                }
            }
        }

        protected override void AddNotesToAcctLine(FinancialStateRptLine line, GLAccountRptData data)
        {
            AccountType accountType = new AccountType(line.AccountType);

            // Matches RemoveAccounts: lines of other account types are dropped later anyway, so
            // they get no notes.
            if (accountType.IsGroupAccount() || accountType.IsSubAccount())
            {
                base.AddNotesToAcctLine(line, data);
            }
        }

        protected override void BuildAcctJournalEntryTotals()
        {
            // Historical reports skip account-level journal entry totals. Together with
            // UseCurrentBalance returning false, history gets no journal activity added here.
            if (IsHistorical)
            {
                return;
            }

            base.BuildAcctJournalEntryTotals();
        }

        protected override void BuildDeptJournalEntryTotals()
        {
            // Same historical rule as BuildAcctJournalEntryTotals, applied at department level.
            if (IsHistorical)
            {
                return;
            }

            base.BuildDeptJournalEntryTotals();
        }

        protected override void AssignAcctAmountsToDataLine(FinancialStateAcctAmtList amounts, bool toAccumulate)
        {
            // Home amounts are written by the base call. This override only adds foreign amounts
            // for bank accounts, each in its line's own currency.
            base.AssignAcctAmountsToDataLine(amounts, toAccumulate);
            if (!ShowForeign)
            {
                return;
            }

            TrialBalanceRptLine acctLine = null;
            foreach (FinancialStateAcctAmt item in amounts)
            {
                if (IsAborted)
                    break;

                // Only IDs gathered in Initialize as bank or cash accounts get foreign amounts.
                // Receivable and payable foreign data goes through ForeignLines instead.
                if (BankAccountIds.Contains(item.ID))
                {
                    acctLine = FindReportLine(item.ID) as TrialBalanceRptLine;
                    if (acctLine != null)
                    {
                        // With toAccumulate set, repeated items add up, so a foreign amount of 50
                        // arriving twice gives 100. Without it, each item replaces the slot, and
                        // the last item for an account wins.
                        if (toAccumulate)
                        {
                            acctLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] +=
                                new Money(item.ForeignAmount, acctLine.CurrencyID);
                        }
                        else
                        {
                            acctLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] =
                                new Money(item.ForeignAmount, acctLine.CurrencyID);
                        }
                    }
                }
            }
        }

        protected override void AssignDeptAmountsToDataLine(FinancialStateDeptAmtList amounts, bool toAccumulate)
        {
            base.AssignDeptAmountsToDataLine(amounts, toAccumulate);

            if (!ShowForeign)
            {
                return;
            }

            TrialBalanceRptDeptLine deptLine = null;
            foreach (FinancialStateDeptAmt item in amounts)
            {
                if (IsAborted)
                    break;

                if (BankAccountIds.Contains(item.AcctID))
                {
                    // Amounts for departments that are not selected are directed to the department
                    // line found with ID -1. Several unselected departments only add up there when
                    // toAccumulate is true.
                    if (!DataBuilderOptions.SelectedDeptIDs.Contains(item.DeptID))
                    {
                        deptLine = FindReportDeptLine(item.AcctID, -1) as TrialBalanceRptDeptLine;
                    }
                    else
                    {
                        deptLine = FindReportDeptLine(item.AcctID, item.DeptID) as TrialBalanceRptDeptLine;
                    }

                    if (deptLine != null)
                    {
                        if (toAccumulate)
                        {
                            deptLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] +=
                                new Money(item.ForeignAmount, deptLine.CurrencyID);
                        }
                        else
                        {
                            deptLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] =
                                new Money(item.ForeignAmount, deptLine.CurrencyID);
                        }
                    }
                }
            }
        }

        protected override FinancialStateRptLine CreateFinancialStateRptLine()
        {
            // The base builder creates lines through this factory, which is what lets the `as
            // TrialBalanceRptLine` casts in this class succeed.
            return new TrialBalanceRptLine();
        }

        protected override FinancialStateRptDeptLine CreateFinancialStateRptDeptLine()
        {
            // Same factory role for department lines, which the TrialBalanceRptDeptLine casts rely
            // on.
            return new TrialBalanceRptDeptLine();
        }

        protected override FinancialStateRptLine ConstructReportAcctLine(GLAccountRptData data)
        {
            TrialBalanceRptLine line = base.ConstructReportAcctLine(data) as TrialBalanceRptLine;
            // Gives every account line its zeroed foreign balance list before any balance set is
            // built, so index writes at CurrentBalanceIndex stay in range.
            InitializeForeignBalances(line);
            return line;
        }

        protected override FinancialStateRptDeptLine ConstructReportDeptLine(FinancialStateRptLine parentLine,
            int deptID, string deptName)
        {
            TrialBalanceRptDeptLine line = base.ConstructReportDeptLine(parentLine, deptID, deptName) as TrialBalanceRptDeptLine;
            // The currency is copied from the parent first, because InitializeForeignBalances
            // creates its zero Money values in the line's CurrencyID.
            line.CurrencyID = parentLine.CurrencyID;
            InitializeForeignBalances(line);
            return line;
        }

        protected void InitializeForeignBalances(FinancialStateRptLine line)
        {
            if (ShowForeign)
            {
                // If ShowForeign is on and the line is not a TrialBalanceRptLine, the cast gives
                // null and the next line throws.
                TrialBalanceRptLine TBLine = line as TrialBalanceRptLine;
                TBLine.ForeignBalances =
                    new List<Money>(NumOfBalances);
                // One zero Money per balance set, so NumOfBalances = 2 gives [0, 0] in the line's
                // currency.
                for (int indx = 0; indx < NumOfBalances; indx++)
                {
                    TBLine.ForeignBalances.Add(new Money(0, TBLine.CurrencyID));
                }
            }

        }

        protected void InitializeForeignBalances(FinancialStateRptDeptLine line)
        {
            if (ShowForeign)
            {
                // Department-line version of the same setup; it relies on ConstructReportDeptLine
                // having already set CurrencyID.
                TrialBalanceRptDeptLine TBLine = line as TrialBalanceRptDeptLine;
                TBLine.ForeignBalances =
                    new List<Money>(NumOfBalances);
                for (int indx = 0; indx < NumOfBalances; indx++)
                {
                    TBLine.ForeignBalances.Add(new Money(0, TBLine.CurrencyID));
                }
            }
        }
        #endregion

        #region privates
        private TrialBalanceRptLine GetARAccountLine()
        {
            // -1 means Initialize found no usable receivable line. Even with a real ID,
            // FindReportLine can still give null, and callers check for that.
            if (ARAccountId == -1)
            {
                return null;
            }
            return FindReportLine(ARAccountId) as TrialBalanceRptLine;
        }

        private TrialBalanceRptLine GetAPAccountLine()
        {
            // Same rule as GetARAccountLine, for the payable line.
            if (APAccountId == -1)
            {
                return null;
            }
            return FindReportLine(APAccountId) as TrialBalanceRptLine;
        }

        private void BuildForeignData()
        {
            // Every dispatcher here handles the receivable line before the payable line and skips
            // whichever is missing.
            TrialBalanceRptLine accountLine = GetARAccountLine();
            if (accountLine != null)
            {
                BuildForeignData(accountLine);
            }
            accountLine = GetAPAccountLine();
            if (accountLine != null)
            {
                BuildForeignData(accountLine);
            }

        }

        private void BuildForeignData(TrialBalanceRptLine accountLine)
        {
            // With no currency settings, ForeignLines stays null, and every later foreign step
            // returns early for this account.
            if (Currencies.Instance.Settings.Count > 0)
            {
                accountLine.ForeignLines = new List<TrialBalanceForeignLine>();
                TrialBalanceForeignLine foreignLine;

                // One sub-line per currency setting. If the home currency is among them, its
                // sub-line is filled by CalculateHomeBalances rather than by the loaders.
                foreach (CurrencyInfo item in Currencies.Instance.Settings)
                {
                    foreignLine = new TrialBalanceForeignLine();
                    foreignLine.CurrencyID = item.ID;
                    foreignLine.Description = item.Description;
                    foreignLine.Balances = new List<double>(NumOfBalances);
                    foreignLine.ForeignBalances = new List<Money>(NumOfBalances);
                    for (int indx = 0; indx < NumOfBalances; indx++)
                    {
                        foreignLine.Balances.Add(0);
                        foreignLine.ForeignBalances.Add(new Money(0, foreignLine.CurrencyID));
                    }
                    accountLine.ForeignLines.Add(foreignLine);
                    if (DataBuilderOptions.BuildDepartment)
                    {
                        // Department copies are made here, at Initialize time, from the
                        // departments the account line already has.
                        BuildForeignDepartmentData(accountLine, foreignLine);
                    }
                }
            }
        }

        private void BuildForeignDepartmentData(FinancialStateRptLine accountLine, TrialBalanceForeignLine foreignLine)
        {
            if (accountLine.Departments != null && accountLine.Departments.Count > 0)
            {
                // The copies keep the order of accountLine.Departments, so index 0 matches the
                // account's first department. CalcNotAssignedToDeptForeignBalances uses index 0 as
                // the remainder bucket.
                foreignLine.Departments = 
                    new List<TrialBalanceForeignDeptLine>(accountLine.Departments.Count);
                TrialBalanceForeignDeptLine foreignDeptLine;

                foreach (FinancialStateRptDeptLine dept in accountLine.Departments)
                {
                    foreignDeptLine = new TrialBalanceForeignDeptLine();
                    foreignDeptLine.DeptID = dept.DeptID;
                    foreignDeptLine.DeptName = dept.DeptName;
                    foreignDeptLine.Balances = new List<double>(NumOfBalances);
                    foreignDeptLine.ForeignBalances = new List<Money>(NumOfBalances);
                    for (int indx = 0; indx < NumOfBalances; indx++)
                    {
                        foreignDeptLine.Balances.Add(0);
                        foreignDeptLine.ForeignBalances.Add(new Money(0, foreignLine.CurrencyID));
                    }
                    foreignLine.Departments.Add(foreignDeptLine);
                }
            }
        }

        private void BuildForeignBalances(bool useStartBalance)
        {
            TrialBalanceRptLine accountLine = GetARAccountLine();
            if (accountLine != null)
            {
                BuildForeignBalances(accountLine, useStartBalance);
            }

            accountLine = GetAPAccountLine();
            if (accountLine != null)
            {
                BuildForeignBalances(accountLine, useStartBalance);
            }
        }

        private void BuildForeignBalances(TrialBalanceRptLine accountLine, bool useStartBalance)
        {  
            if (accountLine.ForeignLines == null || accountLine.ForeignLines.Count == 0)
            {
                return;
            }

            IAcctNum acctNum = new AcctNum(accountLine.AccountNum);
            
            // All foreign balance records are loaded on each call, once for the receivable line
            // and once for the payable line, and then filtered by account number.
            AcctFrgnBalanceList frgnBalanceList = new AcctFrgnBalanceList();
            frgnBalanceList.LoadAll();
            foreach(AcctFrgnBalance frgnBalance in frgnBalanceList)
            {
                if (frgnBalance.AcctNum.EqualsNumAsID(acctNum))
                {
                    foreach(TrialBalanceForeignLine foreignLine in accountLine.ForeignLines)
                    {
                        // Home currency sub-lines are skipped here because CalculateHomeBalances
                        // gives them their value as a remainder.
                        if (frgnBalance.Currency.ID == foreignLine.CurrencyID
                            && foreignLine.CurrencyID != Currencies.Instance.GetHomeCurrency().ID)
                        {
                            // A record with DeptId 0 holds the account-level figure for that
                            // currency. These assignments overwrite the slot rather than add to
                            // it.
                            if (frgnBalance.DeptId == 0)
                            {
                                foreignLine.Balances[DataBuilderOptions.CurrentBalanceIndex] = 
                                    GetHomeBalance(frgnBalance, useStartBalance);
                                foreignLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] =
                                    GetForeignBalance(frgnBalance, useStartBalance);
                            }

                            // Each record is also copied to every department copy whose DeptID
                            // equals the record's DeptId.
                            if (DataBuilderOptions.BuildDepartment && foreignLine.Departments != null)
                            {
                                foreach(TrialBalanceForeignDeptLine deptLine in foreignLine.Departments)
                                {
                                    if (deptLine.DeptID == frgnBalance.DeptId)
                                    {
                                        deptLine.Balances[DataBuilderOptions.CurrentBalanceIndex] =
                                            GetHomeBalance(frgnBalance, useStartBalance);
                                        deptLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] =
                                            GetForeignBalance(frgnBalance, useStartBalance);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

		private double GetHomeBalance(AcctFrgnBalance frgnBalance, bool useStartBalance)
        {
            // Picks the home-currency field by start versus current and this year versus last
            // year. For example, a start balance for this year gives StartBalHome.Amount.
            if (useStartBalance && DataBuilderOptions.IsThisYear)
            {
                return frgnBalance.StartBalHome.Amount;
            }

            else if (useStartBalance && DataBuilderOptions.IsLastYear)
            {
                return frgnBalance.FTSBHmLY;
            }

            else if (DataBuilderOptions.IsThisYear)
            {
                return frgnBalance.CurrentBalHome.Amount;
            }

            else if (DataBuilderOptions.IsLastYear)
            {
                return frgnBalance.CurrentBalHomeLY.Amount;
            }

            // When neither year flag is set, the result is 0.
            return 0;
        }

        private Money GetForeignBalance(AcctFrgnBalance frgnBalance, bool useStartBalance)
        {
            // Same four-way choice as GetHomeBalance, but it returns source-currency Money values.
            if (useStartBalance && DataBuilderOptions.IsThisYear)
            {
                return frgnBalance.StartBalSrc;
            }
            else if (useStartBalance && DataBuilderOptions.IsLastYear)
            {
                return frgnBalance.StartBalSrcLY;
            }
            else if (DataBuilderOptions.IsThisYear)
            {
                return frgnBalance.CurrentBalSrc;
            }
            else if (DataBuilderOptions.IsLastYear)
            {
                return frgnBalance.CurrentBalSrcLY;
            }

            // Fallback is a zero in the record's own currency, so adding it later to the
            // sub-line's Money keeps one currency.
            return new Money(0, frgnBalance.Currency.ID);
        }

        private void BuildForeignJournalEntryTotals()
        {
            // Repeats the historical check inside the private path, so history never gets foreign
            // journal totals even when called from BuildOneSetOfBalancesHelper.
            if (IsHistorical)
            {
                return;
            }

            TrialBalanceRptLine accountLine = GetARAccountLine();
            if (accountLine != null)
            {
                BuildForeignJournalEntryTotals(accountLine);
            }

            accountLine = GetAPAccountLine();
            if (accountLine != null)
            {
                BuildForeignJournalEntryTotals(accountLine);
            }
        }

        private void BuildForeignJournalEntryTotals(TrialBalanceRptLine accountLine)
        {
            if (accountLine.ForeignLines == null || accountLine.ForeignLines.Count == 0)
            {
                return;
            }

            FinancialStateAcctAmtWithCurrencyList foreignAmounts = new FinancialStateAcctAmtWithCurrencyList();
            // Any setting other than this year loads last year's entries; GetHomeBalance would
            // instead return 0 when neither flag is set.
            if (DataBuilderOptions.IsThisYear)
            {
                foreignAmounts.LoadJournalEntryAmountsTY(accountLine.AccountID,
                    DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }
            else
            {
                foreignAmounts.LoadJournalEntryAmountsLY(accountLine.AccountID,
                    DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }

            foreach (FinancialStateAcctAmtWithCurrency amount in foreignAmounts)
            {
                foreach (TrialBalanceForeignLine foreignLine in accountLine.ForeignLines)
                {
                    if (amount.CurrncyId == foreignLine.CurrencyID
                        && foreignLine.CurrencyID != Currencies.Instance.GetHomeCurrency().ID)
                    {
                        // Adds onto whatever the start step left in the slot. For example, a start
                        // of 100 plus entries of 20 and -5 gives 115.
                        foreignLine.Balances[DataBuilderOptions.CurrentBalanceIndex] +=
                            amount.Amount;
                        foreignLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] +=
                            new Money(amount.AmountFor, foreignLine.CurrencyID);
                    }
                }
            }

            if(DataBuilderOptions.BuildDepartment)
            {
                // Department totals are loaded separately, after the account totals, with one
                // query per currency and department.
                BuildDeptForeignJournalEntryTotals(accountLine);
            }
        }

        private void BuildDeptForeignJournalEntryTotals(TrialBalanceRptLine accountLine)
        {
            if (accountLine.ForeignLines == null || accountLine.ForeignLines.Count == 0)
            {
                return;
            }

            foreach (TrialBalanceForeignLine foreignLine in accountLine.ForeignLines)
            {
                if (foreignLine.Departments == null || foreignLine.Departments.Count == 0)
                {
                    continue;
                }

                foreach (TrialBalanceForeignDeptLine foreignDeptLine in foreignLine.Departments)
                {
                    // A new query runs for each pair of currency sub-line and department. For
                    // example, 3 currencies and 4 departments make 12 loads, and each load keeps
                    // only amounts in the current sub-line's currency.
                    FinancialStateAcctDeptAmtWithCurrencyList foreignAmounts = 
                        new FinancialStateAcctDeptAmtWithCurrencyList();
                    if (DataBuilderOptions.IsThisYear)
                    {
                        foreignAmounts.LoadJournalEntryAmountsTY(accountLine.AccountID, foreignDeptLine.DeptID,
                             DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                    }
                    else
                    {
                        foreignAmounts.LoadJournalEntryAmountsLY(accountLine.AccountID, foreignDeptLine.DeptID,
                             DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                    }

                    foreach (FinancialStateAcctDeptAmtWithCurrency amount in foreignAmounts)
                    {
                        if (amount.CurrncyId == foreignLine.CurrencyID
                            && foreignLine.CurrencyID != Currencies.Instance.GetHomeCurrency().ID)
                        {
                            foreignDeptLine.Balances[DataBuilderOptions.CurrentBalanceIndex] +=
                                amount.Amount;
                            foreignDeptLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] +=
                                new Money(amount.AmountFor, foreignLine.CurrencyID);
                        }
                    }
                }
            }
        }

        private void CalculateHomeBalances()
        {
            TrialBalanceRptLine accountLine = GetARAccountLine();
            if (accountLine != null)
            {
                CalculateHomeBalances(accountLine);
            }

            accountLine = GetAPAccountLine();
            if (accountLine != null)
            {
                CalculateHomeBalances(accountLine);
            }
        }

        private void CalculateHomeBalances(TrialBalanceRptLine accountLine)
        {
            if (accountLine.ForeignLines == null || accountLine.ForeignLines.Count == 0)
            {
                return;
            }

            // The foreign sub-lines' home-equivalent balances are summed, both for the whole
            // account and per department ID across all non-home currencies.
            double foreignHomeBalanceSum = 0;
            Dictionary<int, double> foreignHomeBalanceDeptSums = new Dictionary<int,double>(); 
            TrialBalanceForeignLine homeForeignLine = null;
            foreach (TrialBalanceForeignLine foreignLine in accountLine.ForeignLines)
            {
                if(foreignLine.CurrencyID != Currencies.Instance.GetHomeCurrency().ID)
                {
                    foreignHomeBalanceSum += foreignLine.Balances[DataBuilderOptions.CurrentBalanceIndex];
                    if (DataBuilderOptions.BuildDepartment && foreignLine.Departments != null)
                    {
                        foreach(TrialBalanceForeignDeptLine foreignDeptLine in foreignLine.Departments)
                        {
                            if (foreignHomeBalanceDeptSums.ContainsKey(foreignDeptLine.DeptID))
                            {
                                foreignHomeBalanceDeptSums[foreignDeptLine.DeptID] +=
                                    foreignDeptLine.Balances[DataBuilderOptions.CurrentBalanceIndex];
                            }
                            else
                            {
                                foreignHomeBalanceDeptSums.Add(foreignDeptLine.DeptID,
                                    foreignDeptLine.Balances[DataBuilderOptions.CurrentBalanceIndex]);
                            }
                        }
                    }
                }
                else
                {
                    homeForeignLine = foreignLine;
                }
            }

            if(homeForeignLine != null)
            {
                // The home sub-line is the account balance minus the foreign parts. For example,
                // 1000 minus a USD part of 300 and a EUR part of 200 gives 500. If no home
                // sub-line exists, nothing is written.
                homeForeignLine.Balances[DataBuilderOptions.CurrentBalanceIndex] = 
                    accountLine.Balances[DataBuilderOptions.CurrentBalanceIndex] - foreignHomeBalanceSum;
                // A home sub-line has no separate source amount, so its foreign balance is set to
                // a zero Money.
                homeForeignLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] = new Money(0);

                if (DataBuilderOptions.BuildDepartment && homeForeignLine.Departments != null)
                {
                    double accountBalanceSum;
                    FinancialStateRptDeptLine accountDeptLine;
                    double foreignBalanceSum;
                    foreach (TrialBalanceForeignDeptLine homeForeignDeptLine in homeForeignLine.Departments)
                    {
                        accountBalanceSum = 0;
                        // A department with no account department line counts as 0, which leaves a
                        // negative remainder whenever foreign parts exist for it.
                        accountDeptLine = FindReportDeptLine(accountLine.AccountID, homeForeignDeptLine.DeptID);
                        if (accountDeptLine != null)
                        {
                            accountBalanceSum = accountDeptLine.Balances[DataBuilderOptions.CurrentBalanceIndex];    
                        }
                        foreignBalanceSum = 0;
                        if (foreignHomeBalanceDeptSums.ContainsKey(homeForeignDeptLine.DeptID))
                        {
                            foreignBalanceSum = foreignHomeBalanceDeptSums[homeForeignDeptLine.DeptID];
                        }
                        homeForeignDeptLine.Balances[DataBuilderOptions.CurrentBalanceIndex] =
                            accountBalanceSum - foreignBalanceSum;

                        homeForeignDeptLine.ForeignBalances[DataBuilderOptions.CurrentBalanceIndex] = new Money(0);
                    }
                }
            }
        }

        // called only when Show Foreill is on
        private void CalcNotAssignedToDeptForeignBalances()
        {
            List<Money> parentSums;

            // The explicit loop type casts every entry of ReportDataLines to TrialBalanceRptLine.
            // Lines with no department list are passed over.
            foreach(TrialBalanceRptLine line in ReportDataLines)
            {
                if (line.Departments == null) // Departments must be on!
                {
                    continue;
                }

                if (line.ForeignLines != null)
                {
                    CalcNotAssignedToDeptForeignBalances(line);
                }

                // For bank accounts, department index 0 is treated as the unassigned bucket. It
                // gets the line's foreign total minus the sum of all other departments.
                if(BankAccountIds.Contains(line.AccountID))
                {
                    parentSums = new List<Money>(NumOfBalances);
                    for(int indx = 0; indx < NumOfBalances; indx++)
                    {
                        parentSums.Add(new Money(0, line.CurrencyID));
                    }
                    int deptIndx = 0;
                    foreach(TrialBalanceRptDeptLine deptLine in line.Departments)
                    {
                        // Skipping index 0 keeps the bucket's own earlier value out of the sum it
                        // is about to replace.
                        if( deptIndx != 0)
                        {
                            for(int indx = 0; indx < NumOfBalances;indx++)
                            {
                                parentSums[indx] += deptLine.ForeignBalances[indx];
                            }
                        }
                        deptIndx++;
                    }
                    
                    for(int indx = 0; indx < NumOfBalances; indx++)
                    {
                        TrialBalanceRptDeptLine deptLine = line.Departments[0] as TrialBalanceRptDeptLine;
                        // For example, a line total of 500 with other departments summing to 350
                        // gives department 0 a value of 150. This overwrites whatever
                        // AssignDeptAmountsToDataLine put there.
                        deptLine.ForeignBalances[indx] = line.ForeignBalances[indx] - parentSums[indx];
                    }
                }
            }
        }
            
        private void CalcNotAssignedToDeptForeignBalances(TrialBalanceRptLine line)
        {

            double[] homeParentSums;
            List<Money> foreignParentSums;

            // Applies the same index-0 remainder rule to each currency sub-line's department
            // copies, for home and source amounts together.
            foreach( TrialBalanceForeignLine foreignLine in line.ForeignLines)
            {
                if (foreignLine.Departments == null)
                {
                    continue;
                }

                homeParentSums = new double[NumOfBalances];
                foreignParentSums = new List<Money>(NumOfBalances);
                for(int indx = 0; indx < NumOfBalances; indx++)
                {
                    foreignParentSums.Add(new Money(0, foreignLine.CurrencyID));
                }
                int deptIndx = 0;
                foreach (TrialBalanceForeignDeptLine dept in foreignLine.Departments)
                {
                    if (deptIndx != 0)
                    {
                        for (int indx = 0; indx < NumOfBalances; indx++)
                        {
                            homeParentSums[indx] += dept.Balances[indx];
                            foreignParentSums[indx] += dept.ForeignBalances[indx];
                        }
                    }
                    deptIndx++;
                }

                for (int indx = 0; indx < NumOfBalances; indx++)
                {
                    TrialBalanceForeignDeptLine dept = foreignLine.Departments[0];
                    // The home currency sub-line also goes through this step, so its department 0
                    // gets its remainder from the values CalculateHomeBalances wrote.
                    dept.Balances[indx] = foreignLine.Balances[indx] - homeParentSums[indx];
                    dept.ForeignBalances[indx] = foreignLine.ForeignBalances[indx] - foreignParentSums[indx];
                }
            }
        }
        #endregion
    }

    [Serializable()]
    public class TrialBalanceRptLine : FinancialStateRptLine
    {
        #region variables
        List<Money> m_foreignBalances;
        List<TrialBalanceForeignLine> m_foreignLines;
        #endregion

        #region properties
        public List<Money> ForeignBalances
        {
            get { return m_foreignBalances; }
            set { m_foreignBalances = value; }
        }

        public List<TrialBalanceForeignLine> ForeignLines
        {
            get { return m_foreignLines; }
            set { m_foreignLines = value; }
        }
        #endregion

        #region publics
        /// <summary>
        /// Calculate debit or credit balance, taking foreign debit/credit 
        /// during calculation of trial balance.
        /// 
        /// If any home or foreign debit[credit] balances are under home or foreign credit[debit] 
        /// currency exists, this method retuns balance with invalid flag set.
        /// </summary>
        /// <param name="forDebit">true, if we need debit balance. false, if we need credit</param>
        /// <param name="balanceIndex"></param>
        /// <param name="isInvalid">true, if there is any debit for credit and vice versa.</param>
        /// <returns></returns>
        public virtual double GetBalance(bool forDebit, int balanceIndex, out bool isInvalid)
        {
            double balance = 0;
            // A plain line is sign-checked whole. A line with foreign sub-lines is summed per
            // currency, and that path takes precedence over departments at this level. Otherwise
            // the departments are summed. Each part on the other side adds 0 and sets isInvalid.
            if(Departments == null && ForeignLines == null)
            {
                balance = GetDebitOrCreditBalance(forDebit, Balances[balanceIndex], out isInvalid);
            }
            else if (ForeignLines != null)
            {
                isInvalid = false;
                bool partInvalid;
                for (int indx = 0; indx < ForeignLines.Count; indx++)
                {
                    // For example, asking for debit with one part at 100 on the debit side and one
                    // on the credit side returns 100 and sets isInvalid to true.
                    balance += GetForeignBalance(forDebit, indx, balanceIndex, out partInvalid);
                    isInvalid = isInvalid || partInvalid;
                }
            }
            else
            {
                isInvalid = false;
                bool partInvalid;
                for (int indx = 0; indx < Departments.Count; indx++)
                {
                    balance += GetDepartmentBalance(forDebit, indx, balanceIndex, out partInvalid);
                    isInvalid = isInvalid || partInvalid;
                }
            }
            return balance;
        }

        public double GetDepartmentBalance(bool forDebit, int deptIndex, int balanceIndex, out bool isInvalid)
        {
            double balance = Departments[deptIndex].Balances[balanceIndex];
            return GetDebitOrCreditBalance(forDebit, balance, out isInvalid);
        }

        public double GetForeignBalance(bool forDebit, int foreignIndex, int balanceIndex, out bool isInvalid)
        {
            double balance = 0;
            // A currency sub-line without department copies is checked whole; otherwise each
            // department copy is checked and summed.
            if (ForeignLines[foreignIndex].Departments == null)
            {
                balance = GetDebitOrCreditBalance(forDebit, ForeignLines[foreignIndex].Balances[balanceIndex], out isInvalid);
            }
            else
            {
                isInvalid = false;
                bool partInvalid;
                for (int indx = 0; indx < ForeignLines[foreignIndex].Departments.Count; indx++)
                {
                    balance += GetForeignDeptBalance(forDebit, foreignIndex, indx, balanceIndex, out partInvalid);
                    isInvalid = isInvalid || partInvalid;
                }            
            }
            return balance;
        }

        public double GetForeignDeptBalance(bool forDebit, int foreignIndex, int deptIndex, int balanceIndex, out bool isInvalid)
        {
            // Department version of the check, with no nested split below it.
            double balance = ForeignLines[foreignIndex].Departments[deptIndex].Balances[balanceIndex];
            return GetDebitOrCreditBalance(forDebit, balance, out isInvalid);
        }

        #endregion

        #region privates
        private double GetDebitOrCreditBalance(bool forDebit, double value, out bool isInvalid)
        {
            // Returns the magnitude when the value falls on the requested side, so a debit request
            // for a matching value of -100 returns 100.
            if (IsDebitOrCreditBalance(forDebit, value))
            {
                isInvalid = false;
                return Math.Abs(value);
            }

            isInvalid = true;
            return 0;
        }

        private bool IsDebitOrCreditBalance(bool forDebit, double value)
        {
            // AccountRanges decides the side from this line's account number and the value, and
            // the result is compared with the side that was asked for.
            bool isDebitBalance = AccountRanges.Instance.IsDebitBalance(
                new AcctNum(AccountNum), value);
            return forDebit == isDebitBalance;
        }
        #endregion
    }

    [Serializable()]
    public class TrialBalanceRptDeptLine : FinancialStateRptDeptLine
    {
        #region variables
        List<Money> m_foreignBalances;
        int m_currencyID;
        #endregion

        #region properties
        public List<Money> ForeignBalances
        {
            get { return m_foreignBalances; }
            set { m_foreignBalances = value; }
        }

        public int CurrencyID
        {
            get { return m_currencyID; }
            set { m_currencyID = value; }
        }
        #endregion
    }
}
