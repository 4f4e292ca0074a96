/*
 * Builds the report lines for a statement of cash flows on top of the balance sheet builder. Each
 * ledger account is sorted into operating, investing and financing sections by matching its group
 * and class against three fixed tables, and hidden lines are added for revenue, expense and
 * cash-equivalent accounts. Balances come from optional start balances plus journal entry amounts
 * for the period, and each entry is routed to a line by its credit or debit direction. AR, AP and
 * bank amounts can be revalued at current rates, with the gains summed in three fields. After the
 * base builds balances, the totals for net income, cash and amortization and four line caches are
 * filled. These become added net income, amortization and gain/loss lines; the caches and totals
 * start empty with the instance and this class only adds to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    /// <summary>
    /// Replaces the balance sheet's grouping with the three activity tables below, and replaces
    /// current balances with start balances plus period journal entry totals.
    /// </summary>
    public class StatementCashFlowDataBuilder: BalanceSheetDataBuilder
    {
        #region Constructors

        /// <summary>
        /// Hands the report-type helper to the balance sheet builder. No field of this class is set
        /// here, so the three gain totals start at zero and the four caches start empty.
        /// </summary>
        public StatementCashFlowDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil) :
            base(reportTypeUtil, 1)
        {
        }

        #endregion

        #region Property

        /// <summary>
        /// Running total of exchange gain on the linked receivable account, built by
        /// RecordRevalueExchGainLoss. The gain is added as given (revalued minus booked), so a
        /// positive value means the revalued amount was larger.
        /// </summary>
        public double ARExchGain
        {
           get { return m_ARExchGain; }
        }
        /// <summary>
        /// Running total for the linked payable account. RecordRevalueExchGainLoss subtracts the
        /// gain here, so the sign is flipped: booked 100 and revalued 90 give a gain of -10, which
        /// adds 10 to this total.
        /// </summary>
        public double APExchGain
        {
            get { return m_APExchGain; }
        }
        /// <summary>
        /// Running total for bank and cash class accounts. The gain is added for debit-type
        /// accounts and subtracted for the others, so the total follows each account's natural
        /// sign.
        /// </summary>
        public double BankExchGain
        {
            get { return m_bankExchGain; }
        }
        #endregion
        #region Public Method

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="dataBuilderOptions"></param>
        public override void Initialize(FinancialStateDataBuilderOptions dataBuilderOptions, IProgress progressManager)
        {
            // The options must be the cash flow options type; any other type makes the as-cast
            // yield null and the property read throws. The flag is stored before the base call
            // because BuildAcctStartBalance, RevalueAcctStartCurrentBalance and
            // BuildAcctJournalEntryTotals all read it.
            m_getCashBegin = (dataBuilderOptions as StatementCashFlowDataBuilderOptions).GetCashBegin;
            base.Initialize(dataBuilderOptions, progressManager);
        }
        /// <summary>
        /// Do not have the current balance, only have the start balance and the net change 
        /// </summary>
        /// <returns></returns>
        protected override bool UseCurrentBalance()
        {
            // The ledger's closing balance is never asked for. The closing figure is built instead
            // by adding the journal entry totals of the period onto the balance slot in
            // BuildAcctJournalEntryTotals.
            return false;
        }
        protected override bool UseStartBalance()
        {
            // Start balances are requested from the base, but BuildAcctStartBalance below still
            // skips loading them unless an option needs them.
            return true;
        }
        protected override void BuildAcctStartBalance()
        {
            // Start balances are loaded only when the cash-at-beginning option is on or currencies
            // are being revalued. With both off, the lines get nothing from this step and hold
            // only period movements.
            if (!m_getCashBegin && !RevalueCurrencies)
            {
                return;
            }
            base.BuildAcctStartBalance(); 
        }
        /// <summary>
        /// Get ArAp accounts and revalue the balance 
        /// </summary>
        /// <param name="amounts"></param>
        /// <param name="startBalance"></param>
        protected override void RevalueAcctStartCurrentBalance(FinancialStateAcctAmtList amounts, bool startBalance)
        {
            // For each start amount that has a report line, this computes a revalued figure. AR
            // and AP go through RevalueARAPCurrentBalance, and bank accounts use foreign amount
            // times the rate for the account's bank currency. The loop then either keeps only the
            // difference or records it as a gain and keeps the revalued figure, depending on the
            // cash-begin option.
            FinancialStateRptLine rptLine;
            IAcctNum accountnum;            
            double exchanged;

            foreach (FinancialStateAcctAmt item in amounts)
            {
                // Amounts for accounts with no report line are left untouched and take no part in
                // revaluation.
                rptLine = FindReportLine(item.ID);
                if (rptLine != null)
                {
                    // The account number is read from the found report line rather than the amount
                    // item, so the AR/AP checks below use the line's number.
                    accountnum = new AcctNum(rptLine.AccountNum);
                    exchanged = item.Amount;
                    // limit to only AR, AP and bank accounts
                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(accountnum))
                    {
                        exchanged = RevalueARAPCurrentBalance(accountnum, 0, item.Amount, startBalance);
                    }
                    else if (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(accountnum))
                    {
                        exchanged = RevalueARAPCurrentBalance(accountnum, 0, item.Amount, startBalance);
                    }

                    else if (BankCurrencies.ContainsKey(item.ID))
                    {
                        // bank account
                        exchanged = item.ForeignAmount * ExchRates[BankCurrencies[item.ID]];
                    }
                    else
                    {
                        // Any other account is not revalued. In difference mode it is zeroed, so
                        // only exchange differences of AR, AP and bank accounts survive as start
                        // amounts. In cash-begin mode it keeps its start balance.
                        if (!m_getCashBegin)
                            item.Amount = 0;
                        continue;
                    }
                    // only need the diff of the amt , not the balances
                    if (!m_getCashBegin)
                    {
                        // the total ignore the unreal exch gains 
                        item.Amount = exchanged - item.Amount;
                    
                    }
                    else 
                    {
                        // Cash-begin mode: the difference is booked as a gain and the amount
                        // becomes the revalued figure. For example, AR booked at 1,000 and
                        // revalued to 1,050 adds 50 to ARExchGain and leaves 1,050. In difference
                        // mode the same case leaves just 50 and records no gain.
                        RecordRevalueExchGainLoss(accountnum, exchanged - item.Amount, rptLine.AcctClass);
                        item.Amount = exchanged;                    
                    }

                }
            }

        }

        #endregion

        #region Procted Methods

        protected override void BuildAccountDataHelper(GLAccountRptDataList list)
        {
            // Recreated on every build, so hidden lines gathered by an earlier build are not added
            // again by AddTotalCalcAcctListToDataLines.
            m_totalCalcAcct = new List<StatementCashFlowRptLine>();
            // Each activity object carries its own class table and its own account-by-class
            // dictionary, and they are filled independently.
            CFOperatingActivity oaActivity = new CFOperatingActivity();
            CFInvestingActivity iaActivity = new CFInvestingActivity();
            CFFinancingActivity faActivity = new CFFinancingActivity();

            foreach (GLAccountRptData glData in list)
            {
                // Every account is offered to all three sections. The Income/Other and
                // Expense/Other1 classes appear in both the operating and investing tables, so
                // such accounts get a line in each section.
                oaActivity.IncludeAndAddToDict(glData);
                iaActivity.IncludeAndAddToDict(glData);
                faActivity.IncludeAndAddToDict(glData);
                // Also collects the hidden revenue, expense and cash-equivalent lines for this
                // account into m_totalCalcAcct.
                BuildTotalCalcAcctList(glData);
            }
            // The call order fixes the section order in ReportDataLines: operating lines first,
            // then investing, then financing. The calculated lines come last. FindReportLine(ID,
            // amount) returns the earliest match, so this order decides which line gets an entry
            // when an account has several lines.
            AddOneActivityToDataLines(oaActivity);
            AddOneActivityToDataLines(iaActivity);
            AddOneActivityToDataLines(faActivity);

            //Add net inc, amort and other calculated accts
            AddTotalCalcAcctListToDataLines();
        }

        protected override void BuildOneSetOfBalancesHelper()
        {
            // The base fills the balances first; the loop below only reads them, so it must run
            // after this call.
            base.BuildOneSetOfBalancesHelper();

            foreach (StatementCashFlowRptLine rptLine in ReportDataLines)
            {
                // Only nonzero balances add to net income and ending cash. The ordering checks
                // below run regardless of balance.
                if (rptLine.Balance != 0)
                {
                    if (rptLine.RptLineType == StatementCashFlowRptLine.LineType.NetRevenue)
                    {
                        // Revenue lines add their RawBalance and expense lines subtract theirs.
                        // For example, revenue 5,000 and expense 3,000 give netIncome 2,000.
                        // Hidden lines qualify because AddTotalCalcAcctListToDataLines gives them
                        // these types.
                        netIncome += rptLine.RawBalance;
                    }
                    if (rptLine.RptLineType == StatementCashFlowRptLine.LineType.NetExpense)
                    {
                        netIncome -= rptLine.RawBalance;
                    }
                    if (rptLine.RptLineType == StatementCashFlowRptLine.LineType.CashEquiv)
                    {
                        // Cash-equivalent lines add Balance for debit-type accounts and subtract
                        // it for the others, summing into cashEnd.
                        IAcctNum acctNum = new AcctNum(rptLine.AccountNum);
                        if (AccountRanges.Instance.IsDebitType(acctNum))
                            cashEnd += rptLine.Balance;
                        else
                            cashEnd -= rptLine.Balance;
                    }
                }  
                
                // Operating lines with ordering 1 come from the first operating table entry, the
                // Expense group with FixedAsset class under the amortization heading. Their title
                // line is excluded, and the sum later becomes the negated amortization line.
                // Hidden lines have group -1 and never match.
                if (rptLine.AccountGroup ==(int)StatementCashFlowDataBuilder.BodySection.OperatingActivity  
                        && rptLine.AcctOrdering == 1
                        && rptLine.RptLineType != StatementCashFlowRptLine.LineType.SubsectionTitle)
                {
                    amortTotal += rptLine.Balance;
                }

                // Orders 5 to 8 are the operating entries for other expense, other income,
                // extraordinary expense and extraordinary income. Their nonzero account lines are
                // cached here and copied with negated balances into the investing section by
                // AddCalcOpActTotal.
                if (rptLine.AccountGroup == (int)StatementCashFlowDataBuilder.BodySection.OperatingActivity)
                {

                    // Goes to lossCache, which becomes the bracketed loss subsection at ordering
                    // 17.
                    if (rptLine.AcctOrdering == 5 //Other expense total
                        && rptLine.RptLineType != StatementCashFlowRptLine.LineType.SubsectionTitle
                        && rptLine.Balance != 0)
                    {
                        lossCache.Add(rptLine);
                    }

                    // Goes to gainCache, which becomes the gain subsection at ordering 16.
                    if (rptLine.AcctOrdering == 6 //Other income total
                        && rptLine.RptLineType != StatementCashFlowRptLine.LineType.SubsectionTitle
                        && rptLine.Balance != 0)
                    {
                        gainCache.Add(rptLine);
                    }
                    // Goes to extraLossCache, which becomes the bracketed subsection at ordering
                    // 19.
                    if (rptLine.AcctOrdering == 7 //Extraordinary Expense 
                        && rptLine.RptLineType != StatementCashFlowRptLine.LineType.SubsectionTitle
                        && rptLine.Balance != 0)
                    {
                        extraLossCache.Add(rptLine);
                    }

                    // Goes to extraGainCache, which becomes the subsection at ordering 18.
                    if (rptLine.AcctOrdering == 8 //Extraordinary income 
                        && rptLine.RptLineType != StatementCashFlowRptLine.LineType.SubsectionTitle
                        && rptLine.Balance != 0)
                    {
                        extraGainCache.Add(rptLine);
                    }

                }
            }
        }
        /// <summary>
        /// Add depreciation expense, gain/loss, and cash total, sub category for operating activity. 
        /// </summary>
        /// <param name="dataBuilderOptions"></param>
        public override void BuildSingleSetOfBalances(FinancialStateDataBuilderOptions dataBuilderOptions, IProgress progressManager)
        {
            // The base computes all balances, which runs BuildOneSetOfBalancesHelper and fills the
            // totals and caches that AddDepreGainLossCashTotal reads at the end.
            base.BuildSingleSetOfBalances(dataBuilderOptions, progressManager);

            // pluggin the note after balances have been caculated
            string acctString;
            int index;
            foreach (StatementCashFlowRptLine rptLine in ReportDataLines)
            {
                // AcctNote is set only in AddOneActivityToDataLines when notes are shown and the
                // account displays notes, so only such lines are tagged.
                if (rptLine.AcctNote != "")
                {                    
                    AccountNotes.Add(new FinancialStateAccountNote(rptLine.AccountID, rptLine.AccountName, rptLine.AcctNote));
                    acctString = SimplyLanguage.Instance.GetString("Ledger", "ACCTNOTE");
                    // AccountNotes.Count is read after the Add, so the first tagged line gets
                    // number 1, the second 2, and so on, in ReportDataLines order.
                    index = AccountNotes.Count;
                    // Format argument 0 is not used by the pattern, so this appends " (label n)"
                    // to the existing name. For example, the third noted line named Cash becomes
                    // "Cash (label 3)", where label is the localized ACCTNOTE string.
                    rptLine.AccountName += string.Format(" ({1} {2})", rptLine.AccountName, acctString, index);
                }
            }
            // Runs after the note loop, so the calculated lines added here never get note numbers.
            AddDepreGainLossCashTotal();           
        }
       
        protected override void BuildBalancesRemoveAccounts(List<FinancialStateRptLine> lines)
        {
            // An empty list returns early; both passes would do nothing anyway.
            if (lines.Count == 0)
                return;
            //first pass, check for all 0 balances and remove line
            for (int i = 0; i < lines.Count; i++)
            {
                StatementCashFlowRptLine line = lines[i] as StatementCashFlowRptLine;
                // First pass removes zero-balance lines of the regular, net revenue, net expense
                // and cash-equivalent types. It also removes any non-regular line whose
                // AccountGroup is -1, which covers every hidden calculated line from
                // BuildTotalCalcAcctList whatever its balance. Title and hard-coded lines have a
                // section group and survive.
                if ((line.Balances[0] == 0 && (line.RptLineType == StatementCashFlowRptLine.LineType.Regular
                    || line.RptLineType == StatementCashFlowRptLine.LineType.NetExpense 
                    || line.RptLineType == StatementCashFlowRptLine.LineType.NetRevenue
                    || line.RptLineType == StatementCashFlowRptLine.LineType.CashEquiv))
                    || (line.RptLineType != StatementCashFlowRptLine.LineType.Regular && line.AccountGroup == -1))
                {
                    // RemoveAt shifts later lines down one place. i-- makes the loop's i++ land on
                    // the same index, so the line that moved into it is still checked.
                    lines.RemoveAt(i--);
                }
            }

            // second pass, check for empty subsection titles
            for (int i = 0; i < lines.Count; i++)
            {
                StatementCashFlowRptLine line = lines[i] as StatementCashFlowRptLine;
                // Second pass removes subsection titles that head nothing: a title that is now
                // last, or one followed by another line with AccountID -1.
                if (line.RptLineType == StatementCashFlowRptLine.LineType.SubsectionTitle)
                {
                    if (i == lines.Count - 1) //subsectiontitle was the last line
                    {
                        lines.RemoveAt(i--);
                    }
                    else
                    {
                        StatementCashFlowRptLine nextLine = lines[i + 1] as StatementCashFlowRptLine;
                        // Activity headers and calculated lines built with AccountID -1 also count
                        // here, so a title just before the next section header is removed. Because
                        // i-- rechecks the shifted slot, a run of empty titles is removed one
                        // after another.
                        if (nextLine.AccountID == -1) //AccountID will be -1 if the next line is a new subsection title
                        {
                            lines.RemoveAt(i--);
                        }
                    }
                }
            }
        }
        protected override FinancialStateRptLine CreateFinancialStateRptLine()
        {
            // The base creates lines through this hook, so every line is a
            // StatementCashFlowRptLine. The as-casts throughout this class rely on that.
            return new StatementCashFlowRptLine();
        }
        #endregion
                 
        #region Private Methods
        protected override void RecordRevalueExchGainLoss(IAcctNum acctNum, double gainLoss, short acctClass)
        {
            // Bank and cash class accounts are tested before the linked AR and AP accounts, so an
            // account that matches both is counted only as bank. A credit-type bank account with
            // gainLoss 20 lowers m_bankExchGain by 20.
            if (AccountRanges.Instance.IsAcctBankCashClass(acctNum, acctClass))
            {
                if (AccountRanges.Instance.IsDebitType(acctNum))
                {
                    m_bankExchGain += gainLoss;
                }
                else
                {
                    // remember the gainLoss has sign already
                    m_bankExchGain -= gainLoss;
                }
            }
            // debit type
            else if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(acctNum))
            {
                // AR takes the gain unchanged.
                m_ARExchGain += gainLoss;
            }
            else if (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(acctNum))
            {
                // AP takes the gain with the sign flipped.
                m_APExchGain -= gainLoss;
            }
        }
        /// <summary>
        /// Calculate the total for the accounts, the account is referring to AR and AP statement accounts on the job
        /// </summary>
        protected override void BuildAcctJournalEntryTotals()
        {
            
            // Loads the entries between the option dates, using the this-year or last-year loader.
            StatementCashFlowJEAcctAmtList jeAmts= LoadAcctJournalEntryDetails();
            
            if (RevalueCurrencies)
            {   
                // Revaluation replaces AR, AP and bank amounts with their current-rate value and
                // records the gains before the amounts are posted.
                RevalueAcctJournalEntryDetails(jeAmts);
            }
            
            // Period amounts are added onto the balance slot, on top of any start balance loaded
            // earlier.
            AssignJEAcctAmountsToDataLine(jeAmts, true);

            // In difference mode with revaluation, entries from the base date up to the day before
            // the start date are loaded as well. Each amount is turned into its exchange
            // difference only, and these are added to the same balances. Earlier entries therefore
            // contribute only their change in value at the current rates.
            if (!m_getCashBegin && RevalueCurrencies) //only need to check with diff option chosen        
            {
                // The shared option dates are saved because the loader reads them from
                // DataBuilderOptions. They are changed for the earlier load and must be restored
                // for every later step.
                DateTime? startDate = DataBuilderOptions.StartDate;
                DateTime? endDate = DataBuilderOptions.EndDate;
                // The earlier window starts at the system base date, so it covers all entries
                // before the report period.
                DataBuilderOptions.StartDate = SimplyBaseDate.NEWBDATE;
                // Set Datarbuilder date to the day before startDate-1
                DataBuilderOptions.EndDate = SimplyBaseDate.DecreaseDays(startDate, 1);
                StatementCashFlowJEAcctAmtList previousdayJEAmts = LoadAcctJournalEntryDetails();
                RevalueAcctJournalEntryTotalsForExchGainLoss(previousdayJEAmts);                
                AssignJEAcctAmountsToDataLine(previousdayJEAmts, true);
                // Restores the saved dates once the earlier amounts have been posted.
                DataBuilderOptions.StartDate = startDate;
                DataBuilderOptions.EndDate = endDate;
            }
        }

        /// <summary>
        /// Returns the earliest line for the account whose subsection side accepts the amount. A
        /// line under Both takes anything. A line under CrOnly takes an amount only when
        /// BalanceIncrease returns false for the account and amount, and a line under DrOnly only
        /// when it returns true. Otherwise the search continues to the account's next line.
        /// </summary>
        protected FinancialStateRptLine FindReportLine(int ID, double amount)
        {
            IAcctNum acctnum;
            foreach (StatementCashFlowRptLine rpt in ReportDataLines)
            {
                if (rpt.AccountID == ID)
                {
                    acctnum = new AcctNum(rpt.AccountNum);
                    // In the investing table, the Asset/FixedAsset class has a CrOnly entry at
                    // order 1 and a DrOnly entry at order 2, so one account gets two lines. An
                    // amount for which BalanceIncrease returns true passes the first line and
                    // lands on the second.
                    switch (rpt.SubSectCrDrType)
                    {
                        case CrDrType.Both:
                            {
                                return rpt;
                            }
                        case CrDrType.CrOnly:
                            {
                                if (!AccountRanges.Instance.BalanceIncrease(acctnum, amount))
                                    return rpt;

                                break;
                            }
                        case CrDrType.DrOnly:
                            {
                                if (AccountRanges.Instance.BalanceIncrease(acctnum, amount))
                                    return rpt;
                                break;
                            }
                    }
                }
            }
            // Null when the account has no line or no line on the matching side. Every caller then
            // skips the amount.
            return null;

        }
        /// <summary>
        /// Left empty on purpose, so the base adds nothing. Notes are attached in
        /// AddOneActivityToDataLines and numbered in BuildSingleSetOfBalances instead.
        /// </summary>
        protected override void AddNotesToAcctLine(FinancialStateRptLine line, GLAccountRptData data) 
        {
           
        }
        private StatementCashFlowJEAcctAmtList LoadAcctJournalEntryDetails()
        {
            // Consolidated companies use the consolidated loaders; the date range passed is the
            // same.
            bool isConsdCompany = VersionFactoryDomain.Instance.IsConsolidatedCompany;          
            //For starters we only have unposted currencies, if/when we add posted transactions (which could have a different currency for each journal entry line), do we have to change the way the SP works?

            StatementCashFlowJEAcctAmtList jeAmts = new StatementCashFlowJEAcctAmtList();
            // Only this year and last year load anything. For any other year both branches are
            // skipped and the list comes back empty.
            if (DataBuilderOptions.IsThisYear)
            {
                if (isConsdCompany)
                    jeAmts.LoadConsdJournalEntryDetailsTY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                else
                    jeAmts.LoadJournalEntryDetailsTY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }
            else if (DataBuilderOptions.IsLastYear)
            {
                if (isConsdCompany)
                    jeAmts.LoadConsdJournalEntryDetailsLY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                else
                    jeAmts.LoadJournalEntryDetailsLY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }

            // Checked after loading, so for a historical year the assertion sees the condition
            // fail while the returned list is empty.
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get journal entry details for Historical year. The statement of cash flow report only reports This year and last year.");
            return jeAmts;
        }

        private void AssignJEAcctAmountsToDataLine(StatementCashFlowJEAcctAmtList amounts, bool toAccumulate)
        {
            // i counts the items from 1 so that the progress call receives a 1-based position
            // against the item count.
            FinancialStateRptLine currLine = null;
            int i = 1;
            foreach (StatementCashFlowJEAcctAmt item in amounts)
            {
                // An abort stops the loop at once, so only the amounts before that point have been
                // posted to the lines.
                if (IsAborted)
                    break;
                else
                    CalculateAndUpdateProgress(i, amounts.Count);
                i++;
         
                // Zero amounts are skipped before the lookup; they would change nothing and have
                // no side for FindReportLine to test.
                if (item.Amount != 0)
                {                    
                    currLine = FindReportLine(item.ID, item.Amount);
                    if (currLine != null)
                    {                        
                        // Both calls in this class pass true, so amounts are added; false would
                        // overwrite the slot with the last amount found for the line.
                        if (toAccumulate)
                            currLine.Balances[DataBuilderOptions.CurrentBalanceIndex] += item.Amount;
                        else
                            currLine.Balances[DataBuilderOptions.CurrentBalanceIndex] = item.Amount;
                    }
                }
            }
        }

        /// <summary>
        /// Revalues the period entries in place. For AR, AP and bank lines it computes foreign
        /// amount times the rate for the entry's currency, records the difference as a gain and
        /// keeps the revalued amount. For example, foreign 100 at rate 1.3 with a booked 125 gives
        /// 130, a gain of 5, and the item becomes 130.
        /// </summary>
        private void RevalueAcctJournalEntryDetails(StatementCashFlowJEAcctAmtList amounts)
        {
            FinancialStateRptLine rptLine;
            IAcctNum acctnum;
            double exchanged;
            foreach (StatementCashFlowJEAcctAmt item in amounts)
            {
                // Looked up with the amount, so the entry is tested on the same line that
                // AssignJEAcctAmountsToDataLine will post it to.
                rptLine = FindReportLine(item.ID, item.Amount);
                if (rptLine != null)
                {
                    acctnum = new AcctNum(rptLine.AccountNum);
                    exchanged = 0;
                    // limit to only AR, AP and bank accounts
                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(acctnum) ||
                        LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(acctnum) ||
                        BankCurrencies.ContainsKey(item.ID))
                    {
                        // When the entry's currency has no rate, the amount is kept. The recorded
                        // gain is then 0 and the item is unchanged.
                        if (ExchRates.ContainsKey(item.CurrncyId))
                            exchanged = item.ForeignAmount * ExchRates[item.CurrncyId];
                        else
                            exchanged = item.Amount;  // Exp: unposted data with NULL currency id                        
                        RecordRevalueExchGainLoss(acctnum, exchanged - item.Amount, rptLine.AcctClass);
                        item.Amount = exchanged;
                    }

                   
                }
            }
        }
        /// <summary>
        /// similar to the Revalue of startbalance and currentbalance, but only get the diff 
        /// while the amt is used for current balance and start balance is 0 , 
        /// remember to add the diff to start balance 
        /// </summary>
        /// <param name="amounts"></param>
        private void RevalueAcctJournalEntryTotalsForExchGainLoss(StatementCashFlowJEAcctAmtList amounts)
        {
            // Like RevalueAcctJournalEntryDetails, but each AR, AP or bank amount is replaced by
            // only its exchange difference, and every other amount is set to 0. No gain is
            // recorded here. Foreign 100 at rate 1.3 booked at 125 leaves 5, which the caller then
            // adds to the line balance.
            FinancialStateRptLine rptLine;
            IAcctNum acctnum;
            double exchanged;
            foreach (StatementCashFlowJEAcctAmt item in amounts)
            {
                // Unlike RevalueAcctJournalEntryDetails, this uses the lookup without an amount,
                // so the side rules of FindReportLine(ID, amount) do not apply to this check.
                rptLine = FindReportLine(item.ID);
                if (rptLine != null)
                {
                    acctnum = new AcctNum(rptLine.AccountNum);
                    exchanged = 0;
                    // limit to only AR, AP and bank accounts
                    if (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(acctnum) ||
                        LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(acctnum) ||
                        BankCurrencies.ContainsKey(item.ID))
                    {
                        if (ExchRates.ContainsKey(item.CurrncyId))
                            exchanged = item.ForeignAmount * ExchRates[item.CurrncyId];
                        else
                            exchanged = item.Amount; // Exp: unposted data with NULL currency id     
                    }
                    else
                    {
                        item.Amount = 0;
                        continue;
                    }
                    // An entry whose currency has no rate ends up as 0 here, since the exchanged
                    // value equals the amount.
                    item.Amount = exchanged - item.Amount;


                }
            }
        }
        /// <summary>
        /// Only one cache for calculated account is in the class. Each cache  will be checked for each activity.
        /// </summary>
        /// <param name="cfActivity"></param>
        private void AddOneActivityToDataLines(CFActivityBase cfActivity)
        {
            // Starts empty, so the first class with accounts always gets a title line unless its
            // title string is empty too.
            string prevSubsection = "";

            //Add a header for the activity section
            StatementCashFlowRptLine rptLine = new StatementCashFlowRptLine();
            // The activity header has AccountID -1, which marks it as a line with no account. The
            // second removal pass relies on this.
            InitializeBalances(rptLine);
            rptLine.AccountGroup = cfActivity.SectionId;
            rptLine.AccountGroupName = cfActivity.ActivityHeader;
            rptLine.RptLineType = StatementCashFlowRptLine.LineType.HardcodedTitle;
            rptLine.IsGroupHeaderOnly = true;
            rptLine.AccountID = -1;
            ReportDataLines.Add(rptLine);

            List<GLAccountRptData> acctClassGroupList;
            string currSubSectTitle;
            bool showNegativeBalance;
            // The loop follows the table's order, not the dictionary's, so line order matches the
            // Order values. Classes that gathered no accounts produce no lines and do not update
            // prevSubsection.
            foreach (CFAcctClass cfAcctClass in cfActivity.AcctClassList)
            {   
                if (cfActivity.AcctByClassDict.TryGetValue(cfAcctClass, out acctClassGroupList))
                {
                    currSubSectTitle = "";
                    showNegativeBalance = false;
                    // A title line is added only when the string differs from the last class that
                    // had accounts. Operating orders 9 to 14 share one title and 15 to 23 share
                    // another, so each run appears under a single title.
                    currSubSectTitle = cfAcctClass.SubSectionString;
                    showNegativeBalance = cfAcctClass.ShowAsNegative;

                    //Add a sub section title
                    if (prevSubsection != currSubSectTitle)
                    {
                        rptLine = new StatementCashFlowRptLine();
                        InitializeBalances(rptLine);
                        rptLine.RptLineType = StatementCashFlowRptLine.LineType.SubsectionTitle;
                        rptLine.Indent = false;
                        rptLine.AccountName = currSubSectTitle;
                        rptLine.AccountGroup = cfActivity.SectionId;
                        rptLine.AccountGroupName = cfActivity.ActivityHeader;
                        // The title carries the class order, like its accounts.
                        // BuildOneSetOfBalancesHelper excludes title lines by their type, not by
                        // their order.
                        rptLine.AcctOrdering = cfAcctClass.Order;
                        rptLine.AccountID = -1;
                        ReportDataLines.Add(rptLine);
                    }
                   
                    //Add all accts for this class
                    foreach (GLAccountRptData rptData in acctClassGroupList)
                    {
                        // The base builds the account line and this class overrides its fields for
                        // the section. Because of CreateFinancialStateRptLine, the cast yields a
                        // StatementCashFlowRptLine.
                        rptLine = ConstructReportAcctLine(rptData) as StatementCashFlowRptLine;
                        if (DataBuilderOptions.ShowNotes && rptData.DispNotes)
                            rptLine.AcctNote = rptData.AcctNotes;
                        rptLine.AccountGroup = cfActivity.SectionId;
                        rptLine.AccountGroupName = cfActivity.ActivityHeader;
                        // Copies the class's side rule onto the line. FindReportLine(ID, amount)
                        // reads it when posting entries.
                        rptLine.SubSectCrDrType = cfAcctClass.AcctCrDrType;
                        rptLine.AcctOrdering = cfAcctClass.Order;
                        // Taken from the class entry, so every account under one class shares the
                        // same display of negative numbers.
                        rptLine.ShowAsNegativeBalance = showNegativeBalance;
                        rptLine.Indent = true;
                        ReportDataLines.Add(rptLine);
                    }
                    prevSubsection = currSubSectTitle;
                }
            }
        }
        private void AddTotalCalcAcctListToDataLines()
        {
            StatementCashFlowRptLine rptLine;
            bool found;
            // If the lookup finds an existing line for the account, only its type is changed, so
            // it keeps its section group and stays visible, while its balance now counts toward
            // net income or cash. Otherwise the hidden line with group -1 is added, and the
            // removal pass later drops it.
            foreach (StatementCashFlowRptLine calAcct in m_totalCalcAcct)
            {
                rptLine = FindReportLine(calAcct.AccountID) as StatementCashFlowRptLine;
                found = (rptLine != null);
                if (found)
                {
                    //Use the existing report line and only change its type
                    rptLine.RptLineType = calAcct.RptLineType;
                }
                else
                {
                    //did not find the report line, add it now
                    rptLine = calAcct;
                    ReportDataLines.Add(rptLine);
                }
            }
        }

        private void BuildTotalCalcAcctList(GLAccountRptData data)
        {
            // Revenue, expense and cash-equivalent checks all use the account number's range. The
            // cash-equivalent check also uses the account type and class.
            AcctNum acctNum = new AcctNum(data.AcctNum);
            bool revenueAcct = AccountRanges.Instance.IsRevenueAcct(acctNum);
            bool expenseAcct = AccountRanges.Instance.IsExpenseAcct(acctNum);
            // A cash equivalent is an asset, liability or equity account that is of bank or cash
            // type, or an asset account whose class is Inventory or OtherCurrentAsset.
            bool cashEquiv = AccountRanges.Instance.IsAssOrLiaOrEquAcct(acctNum) &&
                (AccountRanges.Instance.IsAcctBankCashType(acctNum, data.AccountType, data.AcctClass) ||
                    (AccountRanges.Instance.IsAssetAcct(acctNum)  && (data.AcctClass == (short)AccountsClasses.Names.Inventory || data.AcctClass == (short)AccountsClasses.Names.OtherCurrentAsset)) 
                );

            if (revenueAcct || expenseAcct || cashEquiv)
            {
                // Only sub or group accounts are taken; accounts of any other type return without
                // a line.
                if (data.AccountType.IsSubAccount() || data.AccountType.IsGroupAccount()) //skip the summary accts
                {
                    StatementCashFlowRptLine rptLine = ConstructReportAcctLine(data) as StatementCashFlowRptLine;
                    rptLine.AccountGroup = -1; //exclude them from display in regular qtys
                    // The checks run in order, so if more than one flag is true the last one wins,
                    // and CashEquiv takes precedence over the other two.
                    if (revenueAcct)
                        rptLine.RptLineType = StatementCashFlowRptLine.LineType.NetRevenue;
                    if (expenseAcct)
                        rptLine.RptLineType = StatementCashFlowRptLine.LineType.NetExpense;
                    if (cashEquiv)
                        rptLine.RptLineType = StatementCashFlowRptLine.LineType.CashEquiv;
                    m_totalCalcAcct.Add(rptLine);
                }
            }
        }



       

        //Add in Lines for amortization, gain/loss & cash
        private void AddDepreGainLossCashTotal()
        {
            //Next, add calculated totals for amort, gains/losses and cash
            AddCalcOpActTotal();
        }
        /// <summary>
        /// Appends the calculated lines after all account lines. Net income always comes first,
        /// then amortization and the four cached gain and loss groups. Each group is added only if
        /// it is nonzero or non-empty.
        /// </summary>
        private void AddCalcOpActTotal()
        {
            StatementCashFlowRptLine nRptLine;


            //First, add net income
            nRptLine = new StatementCashFlowRptLine();
            // InitializeBalances prepares the balance slots before Balance is assigned.
            InitializeBalances(nRptLine);
            // HardCodedRegular is not among the zero-balance types removed by
            // BuildBalancesRemoveAccounts, and the line's group is operating rather than -1, so a
            // zero net income still gets a line.
            nRptLine.RptLineType = StatementCashFlowRptLine.LineType.HardCodedRegular;
            nRptLine.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_NETINC");
            nRptLine.Balance = netIncome;
            nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.OperatingActivity;
            nRptLine.AccountGroupName = new CFOperatingActivity().ActivityHeader;
            // Ordering 0 places net income before operating order 1.
            nRptLine.AcctOrdering = 0;
            nRptLine.AccountID = -1;
            ReportDataLines.Add(nRptLine);

            //Second, add amort
            //Add extra depreciation calculated by the builder
            if (amortTotal != 0)
            {
                // The amortization total is negated and placed in the investing section at
                // ordering 11, which the investing table leaves unused between orders 10 and 12.
                // An amortTotal of 1,200 gives a line of -1,200.
                nRptLine = new StatementCashFlowRptLine();                
                InitializeBalances(nRptLine);
                nRptLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
                nRptLine.AccountName = SimplyLanguage.Instance.GetString("ScfRep", "SCF_AMORTDEP");
                nRptLine.Balance = -amortTotal;
                nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                nRptLine.AcctOrdering = 11;
                nRptLine.AccountID = -1;
                ReportDataLines.Add(nRptLine);
            }
            //Add calculated gain/loss accts
            if (gainCache.Count > 0)
            {
                // Title for the copied other-income lines at investing ordering 16, labelled with
                // the Income group's OtherIncome class string.
                nRptLine = new StatementCashFlowRptLine();
                InitializeBalances(nRptLine);
                nRptLine.RptLineType = StatementCashFlowRptLine.LineType.SubsectionTitle;
                nRptLine.Indent = false;
                nRptLine.AccountName = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Income).GetClassString((short)AccountsClasses.Names.OtherIncome);
                nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                nRptLine.AcctOrdering = 16;
                nRptLine.AccountID = -1;
                ReportDataLines.Add(nRptLine);

                foreach (StatementCashFlowRptLine gRptLine in gainCache)
                {
                    nRptLine = new StatementCashFlowRptLine();
                    InitializeBalances(nRptLine);
                    nRptLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
                    nRptLine.Indent = true;
                    nRptLine.AccountName = gRptLine.AccountName;
                    // Each copy keeps the account's ID and number but takes the negated balance. A
                    // cached balance of 300 becomes -300.
                    nRptLine.Balance = gRptLine.Balance * -1; //gains will be negative (will be changed when displayed)
                    nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                    nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                    nRptLine.AcctOrdering = 16;
                    nRptLine.AccountID = gRptLine.AccountID;
                    nRptLine.AccountNum = gRptLine.AccountNum;
                    ReportDataLines.Add(nRptLine);
                }
            }
            if (lossCache.Count > 0)
            {
                // Loss title at investing ordering 17, with the Expense group's OtherExpense1
                // label wrapped in the bracket pattern.
                nRptLine = new StatementCashFlowRptLine();
                InitializeBalances(nRptLine);
                nRptLine.RptLineType = StatementCashFlowRptLine.LineType.SubsectionTitle;
                nRptLine.Indent = false;
                nRptLine.AccountName = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Expense).GetClassString((short)AccountsClasses.Names.OtherExpense1));
                nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                nRptLine.AcctOrdering = 17;
                nRptLine.AccountID = -1;
                nRptLine.AccountNum = -1; 
                ReportDataLines.Add(nRptLine);

                foreach (StatementCashFlowRptLine lRptLine in lossCache)
                {
                    // The copies are new line objects, so the original operating lines stay in
                    // place with their own balances.
                    nRptLine = new StatementCashFlowRptLine();
                    InitializeBalances(nRptLine);
                    nRptLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
                    nRptLine.Indent = true;
                    nRptLine.AccountName = lRptLine.AccountName;
                    nRptLine.Balance = lRptLine.Balance * -1; //losses will be negative (will be changed when displayed)
                    nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                    nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                    nRptLine.AcctOrdering = 17;
                    nRptLine.AccountID = lRptLine.AccountID;
                    nRptLine.AccountNum = lRptLine.AccountNum;
                    ReportDataLines.Add(nRptLine);
                }
            }
            if (extraGainCache.Count > 0)
            {
                // Title for the extraordinary income lines at investing ordering 18, the same
                // order as the investing table's Income/Other entry.
                nRptLine = new StatementCashFlowRptLine();
                InitializeBalances(nRptLine);
                nRptLine.RptLineType = StatementCashFlowRptLine.LineType.SubsectionTitle;
                nRptLine.Indent = false;
                nRptLine.AccountName = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Income).GetClassString((short)AccountsClasses.Names.Other);
                nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                nRptLine.AcctOrdering = 18;
                nRptLine.AccountID = -1;
                ReportDataLines.Add(nRptLine);

                foreach (StatementCashFlowRptLine gRptLine in extraGainCache)
                {
                    nRptLine = new StatementCashFlowRptLine();
                    InitializeBalances(nRptLine);
                    nRptLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
                    nRptLine.Indent = true;
                    nRptLine.AccountName = gRptLine.AccountName;
                    nRptLine.Balance = gRptLine.Balance * -1; //gains will be negative (will be changed when displayed)
                    nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                    nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                    nRptLine.AcctOrdering = 18;
                    nRptLine.AccountID = gRptLine.AccountID;
                    nRptLine.AccountNum = gRptLine.AccountNum;
                    ReportDataLines.Add(nRptLine);
                }
            }
            if (extraLossCache.Count > 0)
            {
                // Title for the extraordinary expense lines at investing ordering 19, the same
                // order as the investing table's Expense/Other1 entry, with its label in brackets.
                nRptLine = new StatementCashFlowRptLine();
                InitializeBalances(nRptLine);
                nRptLine.RptLineType = StatementCashFlowRptLine.LineType.SubsectionTitle;
                nRptLine.Indent = false;
                nRptLine.AccountName = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Expense).GetClassString((short)AccountsClasses.Names.Other1));
                nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                nRptLine.AcctOrdering = 19;
                nRptLine.AccountID = -1;
                nRptLine.AccountNum = 0;
                ReportDataLines.Add(nRptLine);

                foreach (StatementCashFlowRptLine lRptLine in extraLossCache)
                {
                    // As with the other caches, the copy's balance is the cached balance times -1.
                    nRptLine = new StatementCashFlowRptLine();
                    InitializeBalances(nRptLine);
                    nRptLine.RptLineType = StatementCashFlowRptLine.LineType.Regular;
                    nRptLine.Indent = true;
                    nRptLine.AccountName = lRptLine.AccountName;
                    nRptLine.Balance = lRptLine.Balance * -1; //losses will be negative (will be changed when displayed)
                    nRptLine.AccountGroup = (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity;
                    nRptLine.AccountGroupName = new CFInvestingActivity().ActivityHeader;
                    nRptLine.AcctOrdering = 19;
                    nRptLine.AccountID = lRptLine.AccountID;
                    nRptLine.AccountNum = lRptLine.AccountNum;
                    ReportDataLines.Add(nRptLine);
                }
            }
            
          
        }
        #endregion

        #region Private Definitions

        /// <summary>
        /// The first three values are the SectionId of the three activity classes and the
        /// AccountGroup of their lines. Hidden lines use -1, which lies outside this range.
        /// </summary>
        public enum BodySection
        {
            OperatingActivity = 0,
            InvestingActivity = 1,
            FinancingActivity = 2,
            UnrealExchGainInCash = 3, //calculated later
            CashBeginning = 4, //calculated later
        }

        /// <summary>
        /// Side rule for a subsection. Both accepts any amount, CrOnly accepts amounts for which
        /// BalanceIncrease returns false, and DrOnly accepts those for which it returns true.
        /// </summary>
        public enum CrDrType { Both = 0, CrOnly = 1, DrOnly = 2 }
        /// <summary>
        /// One table entry: which group and class it matches, the side rule, the display order, the
        /// title and the bracket display setting. It is used as a dictionary key, so the default
        /// struct equality compares every field.
        /// </summary>
        public struct CFAcctClass
        {
            //did NOT make them properties because we will access all members anyway
            public AccountGroup.SimplyAcctGroup Group;
            public short AcctClass;
            public int Order;
            public string SubSectionString;
            public bool ShowAsNegative; //Show negative numbers as brackets
            public CrDrType AcctCrDrType;

            /// <summary>
            /// The parameter order differs from the field order; the side rule comes third, before
            /// order and title.
            /// </summary>
            public CFAcctClass(AccountGroup.SimplyAcctGroup group, short acctClass, CrDrType acctCrDrType, int order, string subSectionString, bool showAsNegative)
            {
                Group = group;
                AcctClass = acctClass;
                AcctCrDrType = acctCrDrType;
                Order = order;
                SubSectionString = subSectionString;
                ShowAsNegative = showAsNegative;
            }
        }

        /// <summary>
        /// For each activity, we need to loop through all the accts, get the total for each acct and total for each acct class, plus one additional total for the entire class.
        /// To group accts by their class, we need a dict of a list
        ///     For each accountGroup, we filter out accts of that group.
        ///     For each acctClass, we filter out accts of that class.
        /// Then for each class there will be a list of accts.
        /// 
        /// In the Dict, key = acctclass (accountgroup & class number), value = list of accts filtered by this key
        /// To get money adjustments, we need to cache calculated acct for each activity (summary to a single acct)
        /// </summary>
        public abstract class CFActivityBase
        {
            /// <summary>
            /// Filled by each subclass constructor. The order of this list is the order in which
            /// lines are emitted.
            /// </summary>
            protected List<CFAcctClass> m_acctClassList;
            /// <summary>
            /// Gathers the accounts for each matched entry. Entries that match no account never get
            /// a key.
            /// </summary>
            protected Dictionary<CFAcctClass, List<GLAccountRptData>> m_acctByClassDict;
            /// <summary>
            /// Localized section heading, set by the subclass constructor and copied onto every
            /// line of the section.
            /// </summary>
            protected string m_activityHeader;
            /// <summary>
            /// Section number stored on every line of the section as AccountGroup.
            /// </summary>
            public abstract int SectionId
            {
                get;
            }
            /// <summary>
            /// Only the dictionary is created here; the class list and header stay null until the
            /// subclass constructor sets them.
            /// </summary>
            public CFActivityBase()
            {
                m_acctByClassDict = new Dictionary<CFAcctClass, List<GLAccountRptData>>();
            }
            public List<CFAcctClass> AcctClassList
            {
                get { return m_acctClassList; }
            }
            public Dictionary<CFAcctClass, List<GLAccountRptData>> AcctByClassDict
            {
                get { return m_acctByClassDict; }
            }
            public string ActivityHeader
            {
                get { return m_activityHeader; }
            }
            /// <summary>
            /// Adds the account to every entry whose group and class both match, not just the
            /// first. A CrOnly/DrOnly pair shares group and class, so an account in such a pair is
            /// listed under both entries and gets two lines.
            /// </summary>
            public void IncludeAndAddToDict(GLAccountRptData rptData)
            {
                AcctNum accountNum = new AcctNum(rptData.AcctNum);
                AccountGroup accountGroup = AccountRanges.Instance.GetAccountGroup(accountNum);

                foreach (CFAcctClass cfAcctClass in m_acctClassList)
                {
                    // Group is compared through IsSameGroup on the account's range group, while
                    // class is compared to the class stored on the data.
                    if (accountGroup.IsSameGroup(cfAcctClass.Group) && cfAcctClass.AcctClass == rptData.AcctClass)
                    {
                        // The list is created on the first match, so keys exist only for entries
                        // that have accounts.
                        if (!m_acctByClassDict.ContainsKey(cfAcctClass))
                        {
                            m_acctByClassDict.Add(cfAcctClass, new List<GLAccountRptData>());
                        }
                        m_acctByClassDict[cfAcctClass].Add(rptData);
                    }
                }
            }
        }
        /// <summary>
        /// Every entry here uses Both, so all journal entries for an operating account land on its
        /// single line whatever their direction.
        /// </summary>
        public class CFOperatingActivity : CFActivityBase
        {
            public CFOperatingActivity()
            {                
                // The titles are built from localized fragments joined with class labels of the
                // named groups; the class constants are used as they stand.
                string amortHeader = SimplyLanguage.Instance.GetString("ScfRep", "SCF_AMORTHEAD");
                string incdecCurlia = SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCDEC") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_OF")
                    + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.AccountsPayable);
                string incdecOtherCurLia = SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCDEC") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_OF")
                    + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.OtherExpense1);
                string decincOfReceivable = SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECINC") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_OF")
                    + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.AccountsReceivable);
                string otherExpense = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Expense).GetClassString((short)AccountsClasses.Names.OtherExpense1);
                string otherIncome = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Income).GetClassString((short)AccountsClasses.Names.OtherIncome));
                string extraordinaryExpense = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Expense).GetClassString((short)AccountsClasses.Names.Other1);
                string extraordinaryIncome = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Income).GetClassString((short)AccountsClasses.Names.Other));
                string incdecInIncomeClass = SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECINC") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_OACLASS");
                string incdecInLiaClass = SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCDEC") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_OLCLASS");

                // Section heading for operating lines, taken from the language resources.
                m_activityHeader = SimplyLanguage.Instance.GetString("ScfRep", "SCF_OA");
                m_acctClassList = new List<CFAcctClass>();
                //AcctCrDrType in the list will decide the side of the account that will be included in the balances
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Expense, (short)AccountsClasses.Names.FixedAsset, CrDrType.Both, 1, amortHeader, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.AccountsPayable, CrDrType.Both, 2, incdecCurlia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherExpense1, CrDrType.Both, 3, incdecOtherCurLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.AccountsReceivable, CrDrType.Both, 4, decincOfReceivable, true));
                // Orders 5 through 8 are the entries whose lines BuildOneSetOfBalancesHelper
                // caches for the investing gain and loss groups.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Expense, (short)AccountsClasses.Names.OtherExpense1, CrDrType.Both, 5, otherExpense, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Income, (short)AccountsClasses.Names.OtherIncome, CrDrType.Both, 6, otherIncome, true));                
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Expense, (short)AccountsClasses.Names.Other1, CrDrType.Both, 7, extraordinaryExpense, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Income, (short)AccountsClasses.Names.Other, CrDrType.Both, 8, extraordinaryIncome, true));
                // Orders 9 to 14 all use incdecInIncomeClass, so consecutive classes with accounts
                // share one title line.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.Expense, CrDrType.Both, 9, incdecInIncomeClass, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.COGS, CrDrType.Both, 10, incdecInIncomeClass, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherExpense, CrDrType.Both, 11, incdecInIncomeClass, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherIncome1, CrDrType.Both, 12, incdecInIncomeClass, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherLiablity, CrDrType.Both, 13, incdecInIncomeClass, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherIncome, CrDrType.Both, 14, incdecInIncomeClass, true));
                // Orders 15 to 23 all use incdecInLiaClass and do not show negatives in brackets,
                // unlike the asset entries above.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Expense, CrDrType.Both, 15, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.COGS, CrDrType.Both, 16, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherExpense, CrDrType.Both, 17, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherCurrentAsset, CrDrType.Both, 18, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.FixedAsset, CrDrType.Both, 19, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.AccountsReceivable, CrDrType.Both, 20, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherIncome, CrDrType.Both, 21, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherLiablity, CrDrType.Both, 22, incdecInLiaClass, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.LongTermLiab, CrDrType.Both, 23, incdecInLiaClass, false));
            }

            /// <summary>
            /// Operating lines get AccountGroup 0, which the helper checks for amortization and the
            /// caches.
            /// </summary>
            public override int SectionId
            {
                get { return (int)StatementCashFlowDataBuilder.BodySection.OperatingActivity; } //0
            }
        }
        /// <summary>
        /// Mostly pairs each asset class into a CrOnly entry for decreases and a DrOnly entry for
        /// increases. Each account gets two lines, and each journal entry lands on one of them by
        /// direction.
        /// </summary>
        protected class CFInvestingActivity : CFActivityBase
        {
            public CFInvestingActivity()
            {
                //Part of the sub-section title
                string decIn = SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECREASE") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string incIn = SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCREASE") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string decInBrackets = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECREASE")) + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string incInBrackets = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCREASE")) + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");

                m_activityHeader = SimplyLanguage.Instance.GetString("ScfRep", "SCF_IA");
                string decAsset = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.FixedAsset);
                string incAsset = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.FixedAsset);
                string decCurAsset = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.Other);
                string incCurAsset = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.Other);

                string decLTAsset = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.LongTermLiab);
                string incLTAsset = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.LongTermLiab);
                string decInv = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.Investment);
                string incInv = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.Investment);
                string decnonPostingJob = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.NonPostingJob);
                string incnonPostingJob = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.NonPostingJob);

                string decOthExpense = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.OtherExpense1);
                string incOthExpense = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.OtherExpense1);
                string decOtherAsset = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.OtherAsset);
                string incOtherAsset = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Asset).GetClassString((short)AccountsClasses.Names.OtherAsset);

                string incOtherIncomeLine = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Income).GetClassString((short)AccountsClasses.Names.Other);
                string decOtherIncomeLine = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"), AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Expense).GetClassString((short)AccountsClasses.Names.Other1));

                m_acctClassList = new List<CFAcctClass>();
                // The CrOnly line takes the amounts that do not raise the fixed asset balance, and
                // the DrOnly line takes those that do.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.FixedAsset, CrDrType.CrOnly, 1, decAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.FixedAsset, CrDrType.DrOnly, 2, incAsset, true));              
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.Other, CrDrType.CrOnly, 3, decCurAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.Other, CrDrType.DrOnly, 4, incCurAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.LongTermLiab, CrDrType.CrOnly, 5, decLTAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.LongTermLiab, CrDrType.DrOnly, 6, incLTAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.Investment, CrDrType.CrOnly, 7, decInv, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.Investment, CrDrType.DrOnly, 8, incInv, true));

                // Here DrOnly comes first and is paired with the bracketed decrease title, and
                // CrOnly with the unbracketed increase title.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.NonPostingJob, CrDrType.DrOnly, 9, decnonPostingJob, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.NonPostingJob, CrDrType.CrOnly, 10, incnonPostingJob, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherExpense1, CrDrType.CrOnly, 12, decOthExpense, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherExpense1, CrDrType.DrOnly, 13, incOthExpense, true));

                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherAsset, CrDrType.CrOnly, 14, decOtherAsset, true));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Asset, (short)AccountsClasses.Names.OtherAsset, CrDrType.DrOnly, 15, incOtherAsset, true));


                // These two use Both and share their orders, 18 and 19, with the calculated
                // extraordinary groups added by AddCalcOpActTotal.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Income, (short)AccountsClasses.Names.Other, CrDrType.Both, 18, incOtherIncomeLine, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Expense, (short)AccountsClasses.Names.Other1, CrDrType.Both, 19, decOtherIncomeLine, false));

            }
            /// <summary>
            /// Investing lines get AccountGroup 1, as do the calculated amortization and gain/loss
            /// lines.
            /// </summary>
            public override int SectionId
            {
                get { return (int)StatementCashFlowDataBuilder.BodySection.InvestingActivity; } //1
            }
        }
        /// <summary>
        /// Pairs liability and equity classes into side-restricted entries, all shown without
        /// bracket display. CrOnly comes first except for the equity OtherExpense and
        /// OtherCurrentAsset classes, where DrOnly comes first.
        /// </summary>
        protected class CFFinancingActivity : CFActivityBase
        {
            public CFFinancingActivity()
            {
                //Part of the sub-section title
                string decIn = SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECREASE") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string incIn = SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCREASE") + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string decInBrackets = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    SimplyLanguage.Instance.GetString("ScfRep", "SCF_DECREASE")) + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");
                string incInBrackets = String.Format(SimplyLanguage.Instance.GetString("ScfRep", "SCF_BRACKETS"),
                    SimplyLanguage.Instance.GetString("ScfRep", "SCF_INCREASE")) + SimplyLanguage.Instance.GetString("ScfRep", "SCF_IN");

                // Section heading for financing lines, taken from the language resources.
                m_activityHeader = SimplyLanguage.Instance.GetString("ScfRep", "SCF_FA");
                string incCurLia = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Inventory);
                string decCurLia = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Inventory);
                string incAP = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Other);
                string decAP = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Other);
                string incOtherLia = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.OtherIncome1);
                string decOtherLia = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.OtherIncome1);
                string incLongTermLia = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.NonPostingJob);
                string decLongTermLia = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.NonPostingJob);
                string incLoanPay = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Investment);
                string decLoanPay = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Investment);
                string incCustOb = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Other1);
                string decCustOb = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.Other1);
                string incOtherCurLia = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.OtherAsset);
                string decOtherCurLia = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.Liability).GetClassString((short)AccountsClasses.Names.OtherAsset);

                string incEquity = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.Expense);
                string decEquity = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.Expense);
                string incRetainedEarning = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.Inventory);
                string decRetainedEarning = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.Inventory);
                string incCur = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.COGS);
                string decCur = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.COGS);
                string incHalf = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherExpense);
                string decHalf = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherExpense);
                string incdrawing = incInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherCurrentAsset);
                string decdrawing = decIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherCurrentAsset);
                string incContrib = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherIncome1);
                string decContrib = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherIncome1);
                string incOtherEquity = incIn + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherLiablity);
                string decOtherEquity = decInBrackets + AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.CapitalEquity).GetClassString((short)AccountsClasses.Names.OtherLiablity);


                // For the liability classes, CrOnly takes the increase title and DrOnly the
                // bracketed decrease title.
                m_acctClassList = new List<CFAcctClass>();
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Inventory, CrDrType.CrOnly, 1, incCurLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Inventory, CrDrType.DrOnly, 2, decCurLia, false));              
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Other, CrDrType.CrOnly, 3, incAP, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Other, CrDrType.DrOnly, 4, decAP, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherIncome1, CrDrType.CrOnly, 5, incOtherLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherIncome1, CrDrType.DrOnly, 6, decOtherLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.NonPostingJob, CrDrType.CrOnly, 7, incLongTermLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.NonPostingJob, CrDrType.DrOnly, 8, decLongTermLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Investment, CrDrType.CrOnly, 9, incLoanPay, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Investment, CrDrType.DrOnly, 10, decLoanPay, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Other1, CrDrType.CrOnly, 11, incCustOb, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.Other1, CrDrType.DrOnly, 12, decCustOb, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherAsset, CrDrType.CrOnly, 13, incOtherCurLia, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.Liability, (short)AccountsClasses.Names.OtherAsset, CrDrType.DrOnly, 14, decOtherCurLia, false));


                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.Expense, CrDrType.CrOnly, 15, incEquity, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.Expense, CrDrType.DrOnly, 16, decEquity, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.Inventory, CrDrType.CrOnly, 17, incRetainedEarning, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.Inventory, CrDrType.DrOnly, 18, decRetainedEarning, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.COGS, CrDrType.CrOnly, 19, incCur, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.COGS, CrDrType.DrOnly, 20, decCur, false));
                // For these two equity classes the pairing is reversed: DrOnly has the bracketed
                // increase title and CrOnly the plain decrease title.
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherExpense, CrDrType.DrOnly, 21, incHalf, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherExpense, CrDrType.CrOnly, 22, decHalf, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherCurrentAsset, CrDrType.DrOnly, 23, incdrawing, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherCurrentAsset, CrDrType.CrOnly, 24, decdrawing, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherIncome1, CrDrType.CrOnly, 25, incContrib, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherIncome1, CrDrType.DrOnly, 26, decContrib, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherLiablity, CrDrType.CrOnly, 27, incOtherEquity, false));
                m_acctClassList.Add(new CFAcctClass(AccountGroup.SimplyAcctGroup.CapitalEquity, (short)AccountsClasses.Names.OtherLiablity, CrDrType.DrOnly, 28, decOtherEquity, false));
            }
            /// <summary>
            /// Financing lines get AccountGroup 2.
            /// </summary>
            public override int SectionId
            {
                get { return (int)StatementCashFlowDataBuilder.BodySection.FinancingActivity; } //2
            }
        }
       
        #endregion

        #region Private Properties
        /// <summary>
        /// Nonzero operating lines at order 6, filled in BuildOneSetOfBalancesHelper and read in
        /// AddCalcOpActTotal.
        /// </summary>
        private List<StatementCashFlowRptLine> gainCache = new List<StatementCashFlowRptLine>();
        /// <summary>
        /// Hidden revenue, expense and cash-equivalent lines, reset at the start of
        /// BuildAccountDataHelper.
        /// </summary>
        private List<StatementCashFlowRptLine> m_totalCalcAcct;
        /// <summary>
        /// Cash-at-beginning option from Initialize. When false, revaluation keeps only exchange
        /// differences and other start amounts are zeroed.
        /// </summary>
        private bool m_getCashBegin;
        private double m_ARExchGain;
        private double m_APExchGain;
        private double m_bankExchGain;

        /// <summary>
        /// Nonzero operating lines at order 5, turned into the bracketed loss group at investing
        /// ordering 17.
        /// </summary>
        private List<StatementCashFlowRptLine> lossCache = new List<StatementCashFlowRptLine>();
        /// <summary>
        /// Nonzero operating lines at order 8 and order 7; they become investing groups at
        /// orderings 18 and 19.
        /// </summary>
        private List<StatementCashFlowRptLine> extraGainCache = new List<StatementCashFlowRptLine>();
        private List<StatementCashFlowRptLine> extraLossCache = new List<StatementCashFlowRptLine>();
        /// <summary>
        /// Revenue raw balances minus expense raw balances, shown on the net income line.
        /// </summary>
        private double netIncome;
        /// <summary>
        /// Signed sum of the cash-equivalent line balances, built in BuildOneSetOfBalancesHelper.
        /// </summary>
        private double cashEnd;
        /// <summary>
        /// Sum of the operating order 1 balances; a nonzero total is shown negated as the
        /// amortization line.
        /// </summary>
        private double amortTotal;
        #endregion
    }
}
