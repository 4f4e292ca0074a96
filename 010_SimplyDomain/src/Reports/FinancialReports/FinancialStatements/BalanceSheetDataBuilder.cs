/*
 * Builds balance sheet data lines and, when currency revaluation is on, restates foreign-currency
 * amounts at the supplied exchange rates. Initialize reads the rates and the revaluation flag from
 * BalanceSheetDataBuilderOptions and maps the bank/cash accounts whose currency has a rate. Each
 * Build* override then loads amounts, revalues accounts receivable, accounts payable and those
 * mapped bank accounts in place, and assigns the amounts to lines. Account-level revaluations add
 * their differences to a per-balance gain/loss total, which BuildOneSetOfBalancesHelper appends as
 * a synthetic equity line. BuildCommonBalances also removes every line outside the asset,
 * liability and equity groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Data builder for balance sheet report, contains logic shared by the company report and subsidiary report
    /// </summary>
    public class BalanceSheetDataBuilder : FinancialStateDataBuilder
    {
        /// <summary>
        /// Set from the options in Initialize; every revaluation path and the BankCurrencies map
        /// depend on it.
        /// </summary>
        private bool m_revalueCurrencies;
        /// <summary>
        /// Maps a currency ID to its exchange rate; an amount in a currency with no entry keeps its
        /// home value.
        /// </summary>
        private Dictionary<int, double> m_exchRates;
        /// <summary>
        /// Holds one running exchange gain/loss per balance set, indexed by
        /// DataBuilderOptions.CurrentBalanceIndex; the constructor pre-fills numOfBalances zeros so
        /// each index is valid from the start.
        /// </summary>
        private List<double> m_exchGainLossList;
        /// <summary>
        /// Maps an account ID to its currency ID for bank/cash accounts whose currency has a rate;
        /// it is null unless revaluation is on.
        /// </summary>
        private Dictionary<Int32, Int32> m_bankCurrencies;

        public BalanceSheetDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances)
        {
            m_exchGainLossList = new List<double>(numOfBalances);
            for (int i = 0; i < numOfBalances; i++)
                m_exchGainLossList.Add(0);
        }

        protected bool RevalueCurrencies
        {
            get { return m_revalueCurrencies; }
        }

        protected Dictionary<int, double> ExchRates
        {
            get { return m_exchRates; }
        }

        protected List<double> ExchGainLossList
        {
            get { return m_exchGainLossList; }
        }

        protected double ExchGainLoss
        {
            get
            {
                // Reads and writes only the slot for the balance set being built;
                // CurrentBalanceIndex must be below numOfBalances or the list indexer throws.
                return m_exchGainLossList[DataBuilderOptions.CurrentBalanceIndex];
            }
            set
            {
                m_exchGainLossList[DataBuilderOptions.CurrentBalanceIndex] = value;
            }
        }

        protected Dictionary<Int32, Int32> BankCurrencies
        {
            get { return m_bankCurrencies; }
            set { m_bankCurrencies = value; }
        }

        public override void Initialize(FinancialStateDataBuilderOptions dataBuilderOptions,
                                        Sage.Simply.Common.Interfaces.IProgress progressManager)
        {
            base.Initialize(dataBuilderOptions, progressManager);
            // The options must be a BalanceSheetDataBuilderOptions; any other type yields null
            // here and the next line throws.
            BalanceSheetDataBuilderOptions options = dataBuilderOptions as BalanceSheetDataBuilderOptions;
            m_exchRates = options.ExchRates;
            m_revalueCurrencies = options.RevalueCurrencies;
            // Clears only the slot for the current balance index; the other slots keep their
            // values.
            ExchGainLoss = 0;

            if (RevalueCurrencies)
            {
                BankCurrencies = new Dictionary<Int32, Int32>();
                FinancialStateRptLine line;
                IAcctNum iacctNum;
                AccountType iAcType;
                for (int i = 0; i < ReportDataLines.Count; i++)
                {
                    line = ReportDataLines[i];

                    // Convert the Account Number and Type from the DB to the objects that our AccountRanges object uses
                    iacctNum = new AcctNum(line.AccountNum);
                    iAcType = new AccountType(line.AccountType);

                    // Only bank/cash accounts whose currency appears in ExchRates are mapped, so
                    // the other bank accounts are never revalued; Dictionary.Add throws if one
                    // AccountID appears on two lines.
                    if (AccountRanges.Instance.IsAcctBankCashType(iacctNum, iAcType, line.AcctClass))
                    {
                        if (ExchRates.ContainsKey(line.CurrencyID))
                        {
                            BankCurrencies.Add(line.AccountID, line.CurrencyID);
                        }
                    }
                }
            }
        }

        public override void BuildCommonBalances()
        {
            base.BuildCommonBalances();
            BuildBalancesRemoveAccounts(ReportDataLines);
        }

        protected virtual void BuildBalancesRemoveAccounts(List<FinancialStateRptLine> lines)
        {
            RemoveAccounts( lines );
        }

        /// <summary>
        /// Public and static, so it can filter any line list without a builder instance.
        /// </summary>
        public static void RemoveAccounts(List<FinancialStateRptLine> lines)
        {
            // Remove all lines that are not Asset, Liability, or Equity
            if (lines.Count == 0)
                return;

            FinancialStateRptLine line;

            for (int i = 0; i < lines.Count; i++)
            {
                line = lines[i];

                if( line.AccountGroup != AccountGroup.qASSET && 
                    line.AccountGroup != AccountGroup.qLIAB && 
                    line.AccountGroup != AccountGroup.qEQUITY )
                {
                    // Decrementing i after RemoveAt makes the loop revisit the index that the next
                    // line shifted into: for groups [asset, revenue, expense, liability], i=1
                    // removes revenue, the loop comes back to 1 and removes expense, leaving
                    // [asset, liability].
                    lines.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Debit-type accounts add the change to the current gain/loss slot and credit-type
        /// accounts subtract it: a debit-type bank account revalued from 120 to 130 adds 10, and a
        /// credit-type account rising by 10 subtracts 10.
        /// </summary>
        protected virtual void RecordRevalueExchGainLoss(IAcctNum acctNum, double gainLoss, short AcctClass)
        {
            if (AccountRanges.Instance.IsDebitType(acctNum))
                ExchGainLoss += gainLoss;
            else
                ExchGainLoss -= gainLoss;

            //Fix for Case 107423: Reports & Forms display BSP Balance Sheet discrepancy if display in thousands display is selected
            ExchGainLoss = new Money(ExchGainLoss).Amount;
        }

        /// <summary>
        /// After the base builds one balance set, appends a synthetic line whose balances are
        /// ExchGainLossList, with ID and number -1, typed as a group header in the equity group and
        /// set to the home currency.
        /// </summary>
        protected override void BuildOneSetOfBalancesHelper()
        {
            base.BuildOneSetOfBalancesHelper();

            if (RevalueCurrencies)
            {
                FinancialStateRptLine line = this.CreateFinancialStateRptLine();
                line.AccountID = -1;
                line.AccountNum = -1;
                line.AccountName = SimplyLanguage.Instance.GetString("Balance", "BALUNREAL");
                line.AccountType = AccountType.GroupHeader.CovertBackToString();
                AccountGroup accountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupEquity);
                line.AccountGroup = accountGroup.GetAcctClassFlag();
                line.AccountGroupName = accountGroup.ToString().ToUpper();
                line.CurrencyID = Currencies.Instance.GetHomeCurrency().ID;
                line.AcctClass = 0;

                line.Balances = ExchGainLossList;

                ReportDataLines.Add(line);
            }
        }

        /// <summary>
        /// Every Build* override follows the same order: load the amounts, revalue them in place
        /// when revaluation is on, then assign them to lines, so the lines receive the revalued
        /// figures.
        /// </summary>
        protected override void BuildAcctCurrentBalance()
        {
            FinancialStateAcctAmtList amounts = ReportTypeUtil.LoadAcctCurrentBalances();
            if (RevalueCurrencies)
            {
                RevalueAcctStartCurrentBalance(amounts, false);
            }
            AssignAcctAmountsToDataLine(amounts, false);
        }

        protected override void BuildDeptCurrentBalance()
        {
            FinancialStateDeptAmtList amounts = ReportTypeUtil.LoadDeptCurrentBalances();
            if (RevalueCurrencies)
            {
                RevalueDeptStartCurrentBalance(amounts,false);
            }
            AssignDeptAmountsToDataLine(amounts, false);
        }

        protected override void BuildAcctStartBalance()
        {
            FinancialStateAcctAmtList amounts = ReportTypeUtil.LoadAcctStartBalances();
            if (RevalueCurrencies)
            {
                RevalueAcctStartCurrentBalance(amounts, true);
            }
            AssignAcctAmountsToDataLine(amounts, false);
        }

        protected override void BuildDeptStartBalance()
        {
            FinancialStateDeptAmtList amounts = ReportTypeUtil.LoadDeptStartBalances();
            if (RevalueCurrencies)
            {
                RevalueDeptStartCurrentBalance(amounts, true);
            }
            AssignDeptAmountsToDataLine(amounts, false);
        }

        protected override void BuildAcctJournalEntryTotals()
        {
            FinancialStateAcctAmtList amounts = ReportTypeUtil.LoadAcctJournalEntryTotals();
            if (RevalueCurrencies)
            {
                RevalueAcctJournalEntryTotals(amounts);
            }
            // Journal entry totals pass true to the assign helpers, while the start and current
            // balances pass false.
            AssignAcctAmountsToDataLine(amounts, true);
        }

        protected override void BuildDeptJournalEntryTotals()
        {
            FinancialStateDeptAmtList amounts = ReportTypeUtil.LoadDeptJournalEntryTotals();
            if (RevalueCurrencies)
            {
                RevalueDeptJournalEntryTotals(amounts);
            }
            AssignDeptAmountsToDataLine(amounts, true);
        }

        protected override void AddNotesToAcctLine(FinancialStateRptLine line, GLAccountRptData data)
        {
            // Notes are attached only to lines in the three balance sheet groups; other lines get
            // none.
            if( line.AccountGroup ==  AccountGroup.qASSET || 
                line.AccountGroup ==  AccountGroup.qLIAB || 
                line.AccountGroup == AccountGroup.qEQUITY )
            {
                base.AddNotesToAcctLine(line, data);
            }
        }

        /// <summary>
        /// Starts from the booked home amount and, for each foreign balance of the same account and
        /// department whose currency has a rate, subtracts the gap between its stored home value
        /// and its source value at that rate. Example: stored home 500 and source 400 at rate 1.3
        /// give 520, so the amount rises by 20. Balances without a rate stay as booked, and nothing
        /// changes when the period is neither this year nor last year.
        /// </summary>
        protected double RevalueARAPCurrentBalance(IAcctNum acctNum, Int32 deptId, double amount, bool startBalance)
        {
            AcctFrgnBalanceList balList = new AcctFrgnBalanceList();
            // Loads every foreign balance on each call; the loop keeps only the entries that match
            // the account, the department and a rated currency.
            balList.LoadAll();

            foreach (AcctFrgnBalance bal in balList)
            {
                if (bal.AcctNum.EqualsNumAsID(acctNum) && bal.DeptId == deptId && this.ExchRates.ContainsKey(bal.Currency.ID))
                {
                    if (startBalance)
                    {
                        if (DataBuilderOptions.IsThisYear)
                            amount -= (bal.StartBalHome.Amount - bal.StartBalSrc.Amount * this.ExchRates[bal.Currency.ID]);
                        else if (DataBuilderOptions.IsLastYear)
                            amount -= (bal.FTSBHmLY - bal.StartBalSrcLY.Amount * this.ExchRates[bal.Currency.ID]);
                    }
                    else
                    {
                        if (DataBuilderOptions.IsThisYear)
                            amount -= (bal.CurrentBalHome.Amount - bal.CurrentBalSrc.Amount * this.ExchRates[bal.Currency.ID]);
                        else if (DataBuilderOptions.IsLastYear)
                            amount -= (bal.CurrentBalHomeLY.Amount - bal.CurrentBalSrcLY.Amount * this.ExchRates[bal.Currency.ID]);
                    }
                }
            }

            return amount;
        }

        /// <summary>
        /// Replaces each found line's amount with its revalued home amount. AR and AP go through
        /// RevalueARAPCurrentBalance with department 0, mapped bank accounts become foreign amount
        /// times rate (100 at 1.3 gives 130), and any other account is skipped unchanged. Amounts
        /// with no matching report line are skipped as well.
        /// </summary>
        protected virtual void RevalueAcctStartCurrentBalance(FinancialStateAcctAmtList amounts, bool startBalance)
        {
            FinancialStateRptLine line;
            IAcctNum iAcctNum;
            double revalAmt;

            foreach (FinancialStateAcctAmt amt in amounts)
            {
                line = this.FindReportLine(amt.ID);
                if (line != null)
                {
                    iAcctNum = new AcctNum(line.AccountNum);
                    revalAmt = amt.Amount;

                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(iAcctNum))
                        revalAmt = this.RevalueARAPCurrentBalance(iAcctNum, 0, amt.Amount, startBalance);
                    else if (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(iAcctNum))
                        revalAmt = this.RevalueARAPCurrentBalance(iAcctNum, 0, amt.Amount, startBalance);
                    else if (this.BankCurrencies.ContainsKey(amt.ID))
                    {
                        // If not AR,AP or BankCash, then skip this amount
                        revalAmt = amt.ForeignAmount * this.ExchRates[BankCurrencies[amt.ID]];
                    }
                    else
                        continue;

                    // The difference is recorded before amt.Amount is overwritten, because after
                    // the overwrite it would be zero.
                    RecordRevalueExchGainLoss(iAcctNum, (revalAmt - amt.Amount), line.AcctClass);

                    amt.Amount = revalAmt;
                }
            }
        }

        /// <summary>
        /// Department-level counterpart of RevalueAcctStartCurrentBalance that passes each amount's
        /// department to the AR/AP revaluation; it expects a report line to exist for every
        /// amount's account.
        /// </summary>
        private void RevalueDeptStartCurrentBalance(FinancialStateDeptAmtList amounts, bool startBalance)
        {
            FinancialStateRptLine line;
            IAcctNum iAcctNum;
            double revalAmt;

            foreach (FinancialStateDeptAmt amt in amounts)
            {
                line = this.FindReportLine(amt.AcctID);
                iAcctNum = new AcctNum(line.AccountNum);
                revalAmt = amt.Amount;

                if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(iAcctNum))
                    revalAmt = this.RevalueARAPCurrentBalance(iAcctNum, amt.DeptID, amt.Amount, startBalance);
                else if (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(iAcctNum))
                    revalAmt = this.RevalueARAPCurrentBalance(iAcctNum, amt.DeptID, amt.Amount, startBalance);
                else if (this.BankCurrencies.ContainsKey(amt.AcctID))
                {
                    // If not AR,AP or BankCash, then skip this amount
                    revalAmt = amt.ForeignAmount * this.ExchRates[BankCurrencies[amt.AcctID]];
                }
                else
                    continue;

                // Note - We do not record the exchange gain/loss here as the Consolidated Balance Sheet overall total does not balance for accounts with Multiple Departments
                // In these cases Assets do not equal Liabilities plus Equity columns.

                amt.Amount = revalAmt;
            }
        }

        /// <summary>
        /// For AR, AP and mapped bank accounts, drops the loaded total and rebuilds it from the
        /// account's journal entries in the report period. Entries in a rated currency count as
        /// foreign amount times rate, and the others count at their home amount. Example: 50
        /// foreign at 1.2 plus a home entry of 30 gives 90; against a loaded 85, that records a
        /// gain/loss of 5.
        /// </summary>
        protected virtual void RevalueAcctJournalEntryTotals(FinancialStateAcctAmtList amounts)
        {
            FinancialStateRptLine line;
            IAcctNum iAcctNum;
            double revalAmt;
            FinancialStateAcctAmtWithCurrencyList frgnAmtList;

            foreach (FinancialStateAcctAmt amt in amounts)
            {
                line = this.FindReportLine(amt.ID);
                if (line != null)
                {
                    iAcctNum = new AcctNum(line.AccountNum);
                    // Starts at zero because the total is rebuilt entry by entry rather than
                    // adjusted.
                    revalAmt = 0;

                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(iAcctNum) ||
                        LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(iAcctNum) ||
                        this.BankCurrencies.ContainsKey(amt.ID))
                    {
                        frgnAmtList = new FinancialStateAcctAmtWithCurrencyList();

                        // Any period that is not this year loads last year's entries.
                        if (DataBuilderOptions.IsThisYear)
                            frgnAmtList.LoadJournalEntryAmountsTY(amt.ID, DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                        else
                            frgnAmtList.LoadJournalEntryAmountsLY(amt.ID, DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                        
                        foreach (FinancialStateAcctAmtWithCurrency frgnAmt in frgnAmtList)
                        {
                            if (this.ExchRates.ContainsKey(frgnAmt.CurrncyId))
                                revalAmt += (frgnAmt.AmountFor * this.ExchRates[frgnAmt.CurrncyId]); // Convert Foreign Journal Entry to home
                            else
                                revalAmt += frgnAmt.Amount; // Don't have a rate for the Account, it is a Home Amount
                        }

                        RecordRevalueExchGainLoss(iAcctNum, (revalAmt - amt.Amount), line.AcctClass);
                        amt.Amount = revalAmt;
                    }
                }
            }
        }

        /// <summary>
        /// Department-level counterpart of RevalueAcctJournalEntryTotals that loads entries by both
        /// account and department; it rewrites the amounts without recording any gain/loss.
        /// </summary>
        private void RevalueDeptJournalEntryTotals(FinancialStateDeptAmtList amounts)
        {
            double revalAmt;
            FinancialStateRptLine line;
            IAcctNum iAcctNum;
            FinancialStateAcctDeptAmtWithCurrencyList frgnAmtList;

            foreach (FinancialStateDeptAmt amt in amounts)
            {
                revalAmt = 0;
                line = this.FindReportLine(amt.AcctID);
                iAcctNum = new AcctNum(line.AccountNum);

                if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(iAcctNum) ||
                    LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(iAcctNum) ||
                    this.BankCurrencies.ContainsKey(amt.AcctID))
                {
                    frgnAmtList = new FinancialStateAcctDeptAmtWithCurrencyList();

                    if (DataBuilderOptions.IsThisYear)
                        frgnAmtList.LoadJournalEntryAmountsTY(amt.AcctID, amt.DeptID, DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                    else
                        frgnAmtList.LoadJournalEntryAmountsLY(amt.AcctID, amt.DeptID, DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);

                    foreach (FinancialStateAcctDeptAmtWithCurrency frgnAmt in frgnAmtList)
                    {
                        if (this.ExchRates.ContainsKey(frgnAmt.CurrncyId))
                            revalAmt += (frgnAmt.AmountFor * this.ExchRates[frgnAmt.CurrncyId]); // Convert Foreign Journal Entry to home
                        else
                            revalAmt += frgnAmt.Amount; // Don't have a rate for the Account, it is a Home Amount
                    }

                    amt.Amount = revalAmt;
                }
            }
        }
    }
}
