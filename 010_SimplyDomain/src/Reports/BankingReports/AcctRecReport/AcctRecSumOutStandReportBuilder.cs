/*
 * Builds the data and layout for a bank reconciliation report that lists balances and outstanding
 * debit and credit transactions for each reconciliation of one account in the chosen date range.
 * CreateRawData drives the work: it finds the previous reconciliation period, then takes each
 * reconciliation through the blocks the code labels A (before start), B (during the statement), C
 * (after statement end) and D (other outstanding), and each Write method appends records to one
 * shared list. Those methods share the inherited RunningBalance, BalFwd and PostReconExists, so
 * each block depends on the balance left by the calls before it. The records are then sorted by
 * JourDate and JourId and grouped by reconciliation, section type and entry type with money
 * subtotals. Rows in the outstanding-transactions section can be drilled into.
 */
namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    using System;
    using System.Collections.Generic;
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess.Support;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain.DataSummary;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Reports.BankingReports.AcctRecTransReport;
    using Simply.Domain.Reports.JourEntriesReports;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;

    /// <summary>
    /// Builder used to create our AcctRecSumOutStand report.
    /// </summary>
    public class AcctRecSumOutStandReportBuilder : AcctRecReportBuilderBase
    {
        /// <summary>
        /// Start of the previous reconciliation period: the day after that reconciliation's LastRC,
        /// or BDATE when none was found. It is copied into PrevStatStart of every record written,
        /// and CreateRawData checks it together with m_prevDateEnd to decide whether block A runs.
        /// </summary>
        private DateTime? m_prevDateStart;
        /// <summary>
        /// End (StatEnd) of the previous reconciliation period, or BDATE when none was found; it
        /// moves forward after each reconciliation is written.
        /// </summary>
        private DateTime? m_prevDateEnd;
        /// <summary>
        /// Set when block A finds a nonzero difference for a reconciliation, which makes
        /// CreateReportDataViewerInstance append the discrepancy note. CreateRawData resets it at
        /// the start of each call.
        /// </summary>
        private bool m_bIsDiscrepancy;

        /// <summary>
        /// Writes Section Header record if the reconciliation does not contain any outstanding audit transactions.
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// </summary>
        /// <returns></returns>
        protected AcctRecSumOutStandReportRecord CreateSumOutHeaderOnlyLine(AcctRecSumInfoRptData brSumInfoData)
        {
            // The placeholder detail has no source, BDATE as its date and JourId 0, so the row
            // sorts by those values and stands for a section-level line rather than a journal
            // entry.
            AcctRecDetRptData recDetRpt = new AcctRecDetRptData();
            recDetRpt.AddSource = string.Empty;
            recDetRpt.JourDate = SimplyBaseDate.BDATE;
            // Because JourId is 0, GetDrillDownInfoForArgs never builds a journal-entry drill-down
            // for this row, since that requires JourId above 0.
            recDetRpt.JourId = 0;

            // IsGroupHeaderOnly marks the row as header-only. The grouping and comment fields copy
            // the builder's current state, so they carry whatever CreateRawData set for the
            // reconciliation being written.
            return new AcctRecSumOutStandReportRecord(brSumInfoData, recDetRpt, this.Acct.Currency.ID) 
            {
                IsGroupHeaderOnly = true,
                SortedBrId = this.SortedBrId,
                PrevStatStart = this.m_prevDateStart,
                PrevStatEnd = this.m_prevDateEnd,
                BrSummComment = this.BrSummComment
            };
        }

        /// <summary>
        /// Adds Dummy Section Header record if the reconciliation does not contain any outstanding audit transactions.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// <param name="entryType">the entry type for this header</param>
        protected void AddSumOutDummyGroupHeaderLine(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, short entryType)
        {
            // Used when a debit or credit pass over outstanding transactions finds nothing, so the
            // section still gets a heading for that entry type. The row shows the current BalFwd
            // and RunningBalance and does not change them.
            AcctRecSumOutStandReportRecord groupHeaderOnly = this.CreateSumOutHeaderOnlyLine(brSumInfoData);
            groupHeaderOnly.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
            groupHeaderOnly.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);

            // Always placed in the outstanding-transactions section; only the entry type varies
            // between calls.
            groupHeaderOnly.SectionType = (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS;
            groupHeaderOnly.EntryType = entryType;

            data.Add(groupHeaderOnly);
        }

        /// <summary>
        /// Writes a section header record that show a type of balance from departure ac given brSumInfo.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// <param name="sectType">section tyoe</param>
        /// <param name="balance">the balance amount</param>
        protected void WriteSectionLineWithBalance(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, short sectType, double balance)
        {
            // Writes one standalone balance line. Unlike WriteSummaryTransactions it leaves
            // this.RunningBalance untouched, and it shows the passed balance as the amount, the
            // forward balance and the running balance alike.
            AcctRecSumOutStandReportRecord sumOutGroupHeaderLine = this.CreateSumOutHeaderOnlyLine(brSumInfoData);

            // Last-reconciliation and difference lines set the second asterisk marker to 2, unlike
            // the 1 that WriteSummaryTransactions uses for post-reconciliation totals.
            if (sectType == (short)AccRecSumSectionTypes.T_LASTREC || sectType == (short)AccRecSumSectionTypes.T_DIFFERENCE)
            {
                sumOutGroupHeaderLine.nAsterisk2 = 2;
            }
            sumOutGroupHeaderLine.Amount = new Money(balance, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.BalFwd = new Money(balance, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.RunningBal = new Money(balance, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.SectionType = sectType;
            // The entry type is fixed as debit, so every balance line falls under the debit entry
            // grouping of its section.
            sumOutGroupHeaderLine.EntryType = (short)AccRecEntryTypes.T_DEBIT;

            data.Add(sumOutGroupHeaderLine);
        }

        /// <summary>
        ///  Writes a section of summarized transactions using the given summary list.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// <param name="brSumList">bank reconciliation summary list data</param>
        /// <param name="sectType">section tyoe</param>
        protected void WriteSummaryTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumRptDataList brSumList, short sectType)
        {            
            // Only the first element of brSumList is read; any further elements are ignored.
            AcctRecSumRptData transSummary;
            
            if (brSumList.Count > 0)
            {
                transSummary = brSumList[0];
            }
            else
            {
                // With no summary row, zero totals and cleared flags are used, so the section
                // still gets a debit line and a credit line of 0.
                transSummary = new AcctRecSumRptData();
                transSummary.Debits = 0;
                transSummary.Credits = 0;
                transSummary.DrPostRec = false;
                transSummary.CrPostRec = false;
            }

            // Post-reconciliation debits or credits set PostReconExists, except in the
            // before-start section (T_NO_TRANSACTIONS), which never sets it here.
            if (transSummary.DrPostRec || transSummary.CrPostRec)
            {
                if (sectType != (short)AccRecSumSectionTypes.T_NO_TRANSACTIONS)
                {
                    this.PostReconExists = true;
                }
            }

            // debit section
            this.RunningBalance = MiscDll.DiscardDecs(this.RunningBalance + (transSummary.Debits * this.Sign), this.Acct.Currency.DecPlace);
            // RunningBalance has just been advanced by Debits times Sign. For example, with Sign
            // 1, a balance of 1000 and debits of 200, the debit line shows amount 200 and running
            // balance 1200.
            AcctRecSumOutStandReportRecord sumOutGroupHeaderLine = this.CreateSumOutHeaderOnlyLine(brSumInfoData);
            if (transSummary.DrPostRec)
            {
                // A second asterisk of 1 marks debit totals that include entries posted after the
                // reconciliation.
                sumOutGroupHeaderLine.nAsterisk2 = 1;
            }
            sumOutGroupHeaderLine.Amount = new Money(transSummary.Debits * this.Sign, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.SectionType = sectType;
            sumOutGroupHeaderLine.EntryType = (short)AccRecEntryTypes.T_DEBIT;

            data.Add(sumOutGroupHeaderLine);

            // credit section
            this.RunningBalance = MiscDll.DiscardDecs(this.RunningBalance + (transSummary.Credits * this.Sign * -1), this.Acct.Currency.DecPlace);
            // Credits move the balance the other way: continuing the example, credits of 50 give
            // amount -50 and running balance 1150. With Sign -1 both directions flip.
            AcctRecSumOutStandReportRecord sumOutGroupLineCr = this.CreateSumOutHeaderOnlyLine(brSumInfoData);
            if (transSummary.CrPostRec)
            {
                sumOutGroupLineCr.nAsterisk2 = 1;
            }
            // The amount is the same signed value that was just added to RunningBalance, so the
            // row's amount and running balance agree.
            sumOutGroupLineCr.Amount = new Money(transSummary.Credits * this.Sign * -1, this.Acct.Currency.ID);
            sumOutGroupLineCr.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
            sumOutGroupLineCr.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
            sumOutGroupLineCr.SectionType = sectType;
            sumOutGroupLineCr.EntryType = (short)AccRecEntryTypes.T_CREDIT;

            data.Add(sumOutGroupLineCr);
        }

        /// <summary>
        /// Writes the outstanding before start section.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// <param name="bookBalBeforeStart">bookkeeping balance before start date</param>
        /// <param name="discrepancyAmt">amount of discrepancy</param>
        protected void WriteOutstandingTransactionsBeforeStart(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, double bookBalBeforeStart, ref double discrepancyAmt)
        {
            // Loads the summary of transactions outstanding from BDATE up to the reconciliation's
            // LastRC, with the final flag true, for the block before the report start.
            AcctRecSumRptDataList list = new AcctRecSumRptDataList();
            list.LoadAccountRecTrOStdAtPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, SimplyBaseDate.BDATE, brSumInfoData.LastRC, true);
            // Reset first so the result does not depend on the caller's value. Below it first
            // holds the net of post-reconciliation entries and is then turned into the final
            // difference.
            discrepancyAmt = 0.0;
            if (list.Count > 0)
            {
                AcctRecSumRptData transSummary = list[0];

                // The detail rows are loaded only when the summary reports post-reconciliation
                // debits or credits; otherwise the net stays 0.
                if (transSummary.DrPostRec || transSummary.CrPostRec)
                {
                    AcctRecDetRptDataList detBRList = new AcctRecDetRptDataList();
                    double debits = 0;
                    double credits = 0;

                    // Uses the same account, reconciliation, posted flag, date range and flag as
                    // the summary load, so these are the entries behind that summary.
                    detBRList.LoadAccountRecTrOStdAtPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, SimplyBaseDate.BDATE, brSumInfoData.LastRC, true);

                    foreach (AcctRecDetRptData detBR in detBRList)
                    {
                        // Only entries not posted before this reconciliation are summed. An entry
                        // counts as a debit when Debits is nonzero and otherwise as a credit,
                        // never as both.
                        if (!this.PostedBeforeReconcilation(detBR, brSumInfoData.Id))
                        {
                            if (detBR.Debits != 0)
                            {
                                debits = MiscDll.DiscardDecs(debits + detBR.Debits, this.Acct.Currency.DecPlace);
                            }
                            else if (detBR.Credits != 0)
                            {
                                credits = MiscDll.DiscardDecs(credits + detBR.Credits, this.Acct.Currency.DecPlace);
                            }
                        }
                    }

                    // The post-reconciliation amounts are subtracted from the summary's debit and
                    // credit totals.
                    transSummary.Debits = MiscDll.DiscardDecs(transSummary.Debits - debits, this.Acct.Currency.DecPlace);
                    transSummary.Credits = MiscDll.DiscardDecs(transSummary.Credits - credits, this.Acct.Currency.DecPlace);
                    // Net of the post-reconciliation entries; for example, debits of 300 and
                    // credits of 100 give 200.
                    discrepancyAmt = MiscDll.DiscardDecs(debits - credits, this.Acct.Currency.DecPlace);
                }
            }

            // Written as T_NO_TRANSACTIONS, so WriteSummaryTransactions adds the debit and credit
            // totals to RunningBalance without setting PostReconExists.
            this.WriteSummaryTransactions(ref data, brSumInfoData, list, (short)AccRecSumSectionTypes.T_NO_TRANSACTIONS);
            // The final difference is the book balance before start, minus the running balance
            // just reached, minus the post-reconciliation net. For example, a book balance of
            // 5000, a running balance of 4700 and a net of 200 give 100, which CreateRawData then
            // writes as a difference line.
            discrepancyAmt = MiscDll.DiscardDecs(bookBalBeforeStart - this.RunningBalance - discrepancyAmt, this.Acct.Currency.DecPlace);
        }

        /// <summary>
        /// Writes the outstanding at end of statement section.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        protected void WriteOutstandingTransactionsAtStmtEnd(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
        {
            // Covers outstanding transactions from BDATE through the statement end. The option
            // chooses between the after-post and at-post loaders, and the at-post loader is called
            // with its final flag false.
            AcctRecSumRptDataList list = new AcctRecSumRptDataList();
            
            if (this.Opts.ShowPostReconciliation)
            {
                list.LoadAccountRecTrOStdAfterPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    SimplyBaseDate.BDATE,
                    brSumInfoData.StatEnd);
            }
            else
            {
                list.LoadAccountRecTrOStdAtPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    SimplyBaseDate.BDATE,
                    brSumInfoData.StatEnd,
                    false);
            }

            // Written as T_DURING_TRANSACTIONS, so post-reconciliation flags in this summary set
            // PostReconExists.
            WriteSummaryTransactions(ref data, brSumInfoData, list, (short)AccRecSumSectionTypes.T_DURING_TRANSACTIONS);
        }

        /// <summary>
        /// Writes the outstanding after end of statement section.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        protected void WriteOutstandingTransactionsAfterStmtEnd(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
        {
            // The range starts the day after the statement end and runs to the posting date,
            // covering the transactions between the two.
            DateTime? postDateStart = SimplyBaseDate.IncreaseDays(brSumInfoData.StatEnd, 1);
            AcctRecSumRptDataList list = new AcctRecSumRptDataList();

            if (Opts.ShowPostReconciliation)
            {
                list.LoadAccountRecTrOStdAfterPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    postDateStart,
                    brSumInfoData.DatePosted);
            }
            else
            {
                list.LoadAccountRecTrOStdAtPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    postDateStart,
                    brSumInfoData.DatePosted,
                    false);
            }

            // Written as T_PERIOD_TRANSACTIONS and added on top of the RunningBalance left by the
            // earlier sections.
            WriteSummaryTransactions(ref data, brSumInfoData, list, (short)AccRecSumSectionTypes.T_PERIOD_TRANSACTIONS);
        }

        /// <summary>
        /// Writes the bank transactions before the start of the statement section.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        /// <param name="brSumJEList">Journal entries of interim accounts, such as bank service charges,
        /// interest, foreign exchange recalculations or balancing amounts for bank reconciliation</param>
        protected void WriteBankTransactionsBeforeStmtEnd(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumJERptDataList brSumJEList)
        {
            // Splits the reconciliation's journal-entry summaries into debit items and credit
            // items by entry type.
            AcctRecSumJERptDataList debitsList = brSumJEList.GetSumJEByType((short)AccRecEntryTypes.T_DEBIT);
            AcctRecSumJERptDataList creditsList = brSumJEList.GetSumJEByType((short)AccRecEntryTypes.T_CREDIT);

            double actTotalDr = 0;
            double actTotalCr = 0;

            foreach (AcctRecSumJERptData item in debitsList)
            {
                // Counts only nonzero items posted after the last reconciliation date and on or
                // before the statement end.
                if (SimplyBaseDate.IsGreaterThan(item.Posted, brSumInfoData.LastRC) &&
                    SimplyBaseDate.IsLesserEqualTo(item.Posted, brSumInfoData.StatEnd) &&
                    item.Amt != 0)
                {
                    actTotalDr = MiscDll.DiscardDecs(actTotalDr + item.Amt, this.Acct.Currency.DecPlace);
                }
            }

            // The debit total moves the running balance by Sign, as in WriteSummaryTransactions.
            // The debit line is written before credits are summed, so its running balance does not
            // include them.
            this.RunningBalance = MiscDll.DiscardDecs(this.RunningBalance + (actTotalDr * this.Sign), this.Acct.Currency.DecPlace);
            AcctRecSumOutStandReportRecord sumOutGroupHeaderLine = this.CreateSumOutHeaderOnlyLine(brSumInfoData);
            sumOutGroupHeaderLine.Amount = new Money(actTotalDr * this.Sign, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
            sumOutGroupHeaderLine.SectionType = (short)AccRecSumSectionTypes.T_BANK_TRANSACTIONS;
            sumOutGroupHeaderLine.EntryType = (short)AccRecEntryTypes.T_DEBIT;

            data.Add(sumOutGroupHeaderLine);

            // Uses the same date window and zero filter as the debit pass.
            foreach (AcctRecSumJERptData item in creditsList)
            {
                if (SimplyBaseDate.IsGreaterThan(item.Posted, brSumInfoData.LastRC) &&
                    SimplyBaseDate.IsLesserEqualTo(item.Posted, brSumInfoData.StatEnd) &&
                    item.Amt != 0)
                {
                    actTotalCr = MiscDll.DiscardDecs(actTotalCr + item.Amt, this.Acct.Currency.DecPlace);
                }
            }

            // Credits move the balance against Sign; for example, with Sign 1, a balance of 900
            // and credits of 40, the line shows -40 and leaves 860.
            this.RunningBalance = MiscDll.DiscardDecs(this.RunningBalance + (actTotalCr * this.Sign * -1), this.Acct.Currency.DecPlace);
            AcctRecSumOutStandReportRecord sumOutGroupLineCr = this.CreateSumOutHeaderOnlyLine(brSumInfoData);
            sumOutGroupLineCr.Amount = new Money(actTotalCr * this.Sign * -1, this.Acct.Currency.ID);
            sumOutGroupLineCr.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
            sumOutGroupLineCr.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
            sumOutGroupLineCr.SectionType = (short)AccRecSumSectionTypes.T_BANK_TRANSACTIONS;
            sumOutGroupLineCr.EntryType = (short)AccRecEntryTypes.T_CREDIT;

            data.Add(sumOutGroupLineCr);
        }

        /// <summary>
        /// Writes the outstanding transactions section.
        /// </summary>
        /// <param name="data">the list of object that will contain all the sections</param>
        /// <param name="brSumInfoData">bank reconciliation summary info data</param>
        protected void WriteOutstandingTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
        {
            // For a posted reconciliation reported by reconciliation date, the range ends at the
            // posting date; otherwise it ends at the statement end.
            DateTime? postDateEnd = this.Opts.ReportByReconDate && brSumInfoData.Posted ? brSumInfoData.DatePosted : brSumInfoData.StatEnd;
            bool debitsFound = false;
            bool creditsFound = false;

            AcctRecDetRptDataList list = new AcctRecDetRptDataList();
            if (this.Opts.ShowPostReconciliation)
            {
                list.LoadAccountRecTrOStdAfterPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    SimplyBaseDate.BDATE,
                    postDateEnd);
            }
            else
            {
                list.LoadAccountRecTrOStdAtPost(
                    brSumInfoData.AcctId,
                    brSumInfoData.Id,
                    brSumInfoData.Posted,
                    SimplyBaseDate.BDATE,
                    postDateEnd,
                    false);
            }

            // The first pass writes items with nonzero Debits under the debit entry type; a second
            // pass over the same list handles the credits.
            foreach (AcctRecDetRptData item in list)
            {
                if (item.Debits != 0)
                {
                    AcctRecSumOutStandReportRecord sumOutGroupLine = new AcctRecSumOutStandReportRecord(brSumInfoData, item, this.Acct.Currency.ID);
                    // Items not posted before this reconciliation get the first asterisk and set
                    // PostReconExists.
                    if (!this.PostedBeforeReconcilation(item, brSumInfoData.Id))
                    {
                        sumOutGroupLine.nAsterisk1 = 1;
                        this.PostReconExists = true;
                    }

                    sumOutGroupLine.SortedBrId = this.SortedBrId;
                    sumOutGroupLine.PrevStatStart = this.m_prevDateStart;
                    sumOutGroupLine.PrevStatEnd = this.m_prevDateEnd;
                    sumOutGroupLine.BrSummComment = this.BrSummComment;

                    // The amount is the item's Debits minus Credits, negated when the account is
                    // not debit-type. For example, Debits 120 and Credits 0 give 120 for a
                    // debit-type account and -120 otherwise.
                    sumOutGroupLine.Amount = new Money(this.AcctDrType ? item.Debits - item.Credits : (item.Debits - item.Credits) * -1, this.Acct.Currency.ID);
                    sumOutGroupLine.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);
                    // Each row's running balance is the previous RunningBalance plus this row's
                    // amount, so running totals follow the loader's order, not the later JourDate
                    // and JourId sort.
                    this.RunningBalance = MiscDll.DiscardDecs(this.RunningBalance + sumOutGroupLine.Amount.Amount, this.Acct.Currency.DecPlace);
                    sumOutGroupLine.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
                    sumOutGroupLine.SectionType = (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS;
                    sumOutGroupLine.EntryType = (short)AccRecEntryTypes.T_DEBIT;

                    data.Add(sumOutGroupLine);

                    debitsFound = true;
                }
            }

            // With no debit items, a header-only row keeps the debit heading present in the
            // section.
            if (!debitsFound)
            {
               this.AddSumOutDummyGroupHeaderLine(ref data, brSumInfoData, (short)AccRecEntryTypes.T_DEBIT);
            }

            // Second pass over the same list, this time taking items with nonzero Credits.
            foreach (AcctRecDetRptData item in list)
            {
                if (item.Credits != 0)
                {
                    AcctRecSumOutStandReportRecord sumOutGroupLine = new AcctRecSumOutStandReportRecord(brSumInfoData, item, this.Acct.Currency.ID);
                    if (!this.PostedBeforeReconcilation(item, brSumInfoData.Id))
                    {
                        sumOutGroupLine.nAsterisk1 = 1;
                        this.PostReconExists = true;
                    }

                    sumOutGroupLine.SortedBrId = this.SortedBrId;
                    sumOutGroupLine.PrevStatStart = this.m_prevDateStart;
                    sumOutGroupLine.PrevStatEnd = this.m_prevDateEnd;
                    sumOutGroupLine.BrSummComment = this.BrSummComment;

                    // Uses the same net formula as the debit pass: Debits 0 and Credits 75 give
                    // -75 for a debit-type account and 75 otherwise.
                    sumOutGroupLine.Amount = new Money(
                        this.AcctDrType ? item.Debits - item.Credits : (item.Debits - item.Credits) * -1, 
                        this.Acct.Currency.ID);
                    sumOutGroupLine.BalFwd = new Money(this.BalFwd, this.Acct.Currency.ID);

                    this.RunningBalance = MiscDll.DiscardDecs(
                        this.RunningBalance + sumOutGroupLine.Amount.Amount, this.Acct.Currency.DecPlace);
                    sumOutGroupLine.RunningBal = new Money(this.RunningBalance, this.Acct.Currency.ID);
                    sumOutGroupLine.SectionType = (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS;
                    sumOutGroupLine.EntryType = (short)AccRecEntryTypes.T_CREDIT;

                    data.Add(sumOutGroupLine);

                    creditsFound = true;
                }
            }

            // With no credit items, a header-only row keeps the credit heading present.
            if (!creditsFound)
            {
                this.AddSumOutDummyGroupHeaderLine(ref data, brSumInfoData, (short)AccRecEntryTypes.T_CREDIT);
            }
        }

        /// <summary>
        /// Creates the RawData for our report.
        /// </summary>
        /// <returns></returns>
        protected override RawData CreateRawData()
        {
            // infoDataList is loaded twice: first to find the reconciliation just before the
            // report start, then for the reconciliations inside the date range.
            AcctRecSumInfoRptDataList infoDataList = new AcctRecSumInfoRptDataList();
            AcctRecSumJERptDataList sumJEList = new AcctRecSumJERptDataList();
            List<object> list = new List<object>();
            int iSortedBrId = 0;
            double brSectionBalFwd;
            double brSectionPostBalFwd;

            this.InitBrReportVars();
            this.m_bIsDiscrepancy = false;
            // The first load's range ends the day before the report start, with the final flag
            // true; its first row is taken as the previous reconciliation.
            infoDataList.Load(this.Opts.AccountDateRange.Account.AcctNumAsID, SimplyBaseDate.BDATE, SimplyBaseDate.DecreaseDays(this.Opts.AccountDateRange.StartDate, 1), this.Opts.ReportByReconDate, true);
            if (infoDataList.Count > 0)
            {
                AcctRecSumInfoRptData recContainingStartDate = infoDataList[0];
                // The previous period runs from the day after its LastRC through its StatEnd.
                this.m_prevDateStart = SimplyBaseDate.IncreaseDays(recContainingStartDate.LastRC, 1);
                this.m_prevDateEnd = recContainingStartDate.StatEnd;
            }
            else
            {
                // BDATE in both fields marks that no previous reconciliation was found, which
                // later lets block A run.
                this.m_prevDateStart = SimplyBaseDate.BDATE;
                this.m_prevDateEnd = SimplyBaseDate.BDATE;
            }
            infoDataList.Clear();

            // Same account and reconciliation-date option as the first load, now over the report's
            // start and end dates with the final flag false.
            infoDataList.Load(this.Opts.AccountDateRange.Account.AcctNumAsID, this.Opts.AccountDateRange.StartDate, this.Opts.AccountDateRange.EndDate, this.Opts.ReportByReconDate, false);
            // RecCount holds the number of reconciliations to report; it is set before the loop,
            // which calls CalculateAndUpdateProgress once per reconciliation.
            this.RecCount = infoDataList.Count;
            double bookBalance;
            double jeBalance;

            foreach (AcctRecSumInfoRptData infoData in infoDataList)
            {
                // Both balances restart at 0 for each reconciliation before block B sets them.
                bookBalance = 0;
                jeBalance = 0;
                this.CalculateAndUpdateProgress();
                sumJEList.Clear();
                // This reconciliation's journal-entry summaries supply both the comment below and
                // the bank transactions in block B.
                sumJEList.Load(infoData.Id);
                AcctRecSumJERptDataList cmmntsSumJEList = sumJEList.GetSumJEByType((short)AccRecEntryTypes.T_CENTER);

                // The comment is taken from the first entry of type T_CENTER.
                this.InitVarsFromSummInfo(infoData, cmmntsSumJEList[0].Comment);
                // Each reconciliation gets the next number counting up from 0, and the outermost
                // grouping in CreateDescriptor splits the report on it.
                this.SortedBrId = iSortedBrId++;

                // Block A runs only while both previous dates hold BDATE; after each pass of the
                // loop they take that reconciliation's period.
                if (m_prevDateStart == SimplyBaseDate.BDATE &&
                    m_prevDateEnd == SimplyBaseDate.BDATE)
                {
                    // Receives the difference computed by WriteOutstandingTransactionsBeforeStart.
                    brSectionPostBalFwd = 0;

                    // get A. book balance
                    brSectionBalFwd = this.InitBalFwdForGLSection(infoData);

                    // BalFwd and RunningBalance both start from the reconciliation's own forward
                    // balance before the before-start summary is added.
                    this.BalFwd = this.RunningBalance = infoData.BalFwd;
                    this.WriteOutstandingTransactionsBeforeStart(ref list, infoData, brSectionBalFwd, ref brSectionPostBalFwd);

                    // The book balance from InitBalFwdForGLSection is shown as its own line after
                    // the before-start summary lines.
                    this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_AS_AT_DATE, brSectionBalFwd);

                    // A nonzero difference adds a difference line and flags the report for the
                    // discrepancy note.
                    if (brSectionPostBalFwd != 0)
                    {
                        this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_DIFFERENCE, brSectionPostBalFwd);
                        this.m_bIsDiscrepancy = true;
                    }
                }

                // B. during
                if (infoData.Version >= 11000)
                {
                    // For Version at or above 11000, block B starts from the reconciliation's
                    // EndBal and adds the transactions outstanding at the statement end; the
                    // result becomes jeBalance.
                    this.BalFwd = this.RunningBalance = infoData.EndBal;
                    this.WriteOutstandingTransactionsAtStmtEnd(ref list, infoData);

                    jeBalance = this.RunningBalance;

                    // For a posted reconciliation, the book side is the ledger balance at the
                    // statement end, shown as its own line.
                    if (infoData.Posted)
                    {
                        bookBalance = this.GetBalanceAtDateFromJE(Acct, infoData.StatEnd);
                        this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_AS_AT_MOS, bookBalance);
                    }
                    else
                    {
                        // For an unposted reconciliation, the ledger balance at the statement end
                        // is the starting point, and adding the bank journal entries between
                        // LastRC and StatEnd gives bookBalance.
                        this.BalFwd = this.RunningBalance = this.GetBalanceAtDateFromJE(Acct, infoData.StatEnd);
                        this.WriteBankTransactionsBeforeStmtEnd(ref list, infoData, sumJEList);

                        bookBalance = this.RunningBalance;
                    }
                }
                else
                {
                    // For lower versions, the end balance is used as it stands and shown as the
                    // statement-end line.
                    jeBalance = infoData.EndBal;
                    this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_AS_AT_STMT_END, jeBalance);

                    if (!infoData.Posted)
                    {
                        // An unposted reconciliation of this kind sets ConvertedData and takes the
                        // book side from BalOnPost, shown as a last-reconciliation line.
                        this.ConvertedData = true;
                        bookBalance = infoData.BalOnPost;
                        this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_LASTREC, bookBalance);
                    }
                }

                // End of B
                double discrepancy = MiscDll.DiscardDecs(jeBalance - bookBalance, this.Acct.Currency.DecPlace);
                // The discrepancy is jeBalance minus bookBalance; for example, 1250 and 1200 give
                // a line of 50, and a result of 0 writes nothing.
                if (discrepancy != 0)
                {
                    this.WriteSectionLineWithBalance(ref list, infoData, (short)AccRecSumSectionTypes.T_DURING_DISCREPANCY, discrepancy);
                }

                // C. after
                if (this.ShowReconDateSection)
                {
                    // Block C's forward balance is jeBalance. RunningBalance is not reset here, so
                    // the period totals continue from wherever block B left it.
                    this.BalFwd = jeBalance;
                    this.WriteOutstandingTransactionsAfterStmtEnd(ref list, infoData);
                    // Closes block C with the ledger balance at the posting date.
                    this.WriteSectionLineWithBalance(
                        ref list, 
                        infoData, 
                        (short)AccRecSumSectionTypes.T_PERIOD_CHECKS_DEPS, 
                        this.GetBalanceAtDateFromJE(Acct, infoData.DatePosted));
                }

                // D. other outstanding
                this.WriteOutstandingTransactions(ref list, infoData);

                // The period just written becomes the previous period stamped on the next
                // reconciliation's records.
                this.m_prevDateStart = SimplyBaseDate.IncreaseDays(infoData.LastRC, 1);
                this.m_prevDateEnd = infoData.StatEnd;
            }

            // All reconciliations share one list, which sort ID -1 orders by JourDate and then
            // JourId.
            ListData rawData = new ListData(list);
            rawData.Sort = this.CreateNonColumnSort(-1, false);
            return rawData;
        }

        /// <summary>
        /// Creates the non- column sort for our report.
        /// </summary>
        /// <param name="sortID">sortID</param>
        /// <param name="descending">b Descending?</param>
        /// <returns></returns>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sorts = new List<DataSort>();

            // Only sort ID -1 adds sorts; any other value returns an empty list.
            if (sortID == -1)
            {
                // Sort by Date.
                sorts.Add(new DataSort(new PropertySort("JourDate"), DataSort.SORT_DIRECTION.ASCENDING));

                // Sort by ID.
                sorts.Add(new DataSort(new PropertySort("JourId"), DataSort.SORT_DIRECTION.ASCENDING));
            }

            return sorts;
        }

        /// <summary>
        /// Creates the column for ID.
        /// </summary>
        /// <param name="col">col</param>
        /// <returns></returns>
        protected override TableColumn CreateColumnForID(Simply.Domain.Data.SimplyReportColumn col)
        {
            TableColumn column = null;

            // IsForeignAccount fills acctCurrency through its ref argument, which supplies the
            // decimal places for the zero amount text.
            CurrencyInfo acctCurrency = new CurrencyInfo();
            AccountListRecMgr.Instance.IsForeignAccount(this.Opts.AccountDateRange.Account, ref acctCurrency);
            // Zero is formatted with the account currency's decimal places and passed to both
            // money columns.
            string zeroAmountInRepAmtFormat = SimplyFormat.FormatNegFloat(0, acctCurrency.DecPlace, 4);

            // Column IDs with no case, such as 5 and 6, leave the result null.
            switch (col.ID)
            {
                case 0:
                    column = base.ConvertToTextColumn(col, "AddSource");
                    break;

                case 1:
                    column = base.ConvertToDateColumn(col, "JourDate");
                    break;

                case 2:
                    column = this.ConvertToTextColumn(col, "JourNum");
                    break;

                case 3:
                    column = this.ConvertToTextColumn(col, "Source");
                    break;

                case 4:
                    column = this.ConvertToTextColumn(col, "Comment");
                    break;

                case 7:
                    // The Amount column is also stored in SubSectAmtCol. The subtotals in
                    // CreateDescriptor receive that field's value when they are built, so it must
                    // already be set by then.
                    column = this.SubSectAmtCol = this.ConvertToMoneyColumn(col, "Amount", zeroAmountInRepAmtFormat);
                    (column as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowOnlyForeign = false;
                    (column as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowSymbol = false;
                    (column as Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn).ExportZeroString = true;
                    break;

                case 8:
                    column = this.ConvertToTextColumn(col, "Asterisk1");
                    break;
                
                case 9:
                    // BlankZeroCol gets the same money settings as Amount: no symbol, not
                    // foreign-only, and zero exported as a string.
                    column = this.ConvertToMoneyColumn(col, "BlankZeroCol", zeroAmountInRepAmtFormat);
                    (column as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowOnlyForeign = false;
                    (column as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowSymbol = false;
                    (column as Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn).ExportZeroString = true;
                    break;

                case 10:
                    column = this.ConvertToTextColumn(col, "Asterisk2");
                    break;
            }

            return column;
        }

        /// <summary>
        /// Gets the detail indent.
        /// </summary>
        /// <value></value>
        protected override int DetailIndent
        {
            // Detail rows of this report use a fixed indent of 15.
            get { return 15; }
        }

        /// <summary>
        /// Creates the descriptor for our report.
        /// </summary>
        /// <returns></returns>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            // The base descriptor is used as a TabularDescriptor, and the groupings built below
            // replace its Groupings list.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            List<DataGrouping> groupings = new List<DataGrouping>();

            // The outer grouping has one group per reconciliation, keyed on SortedBrId and headed
            // by AcctNameHeading.
            TabularReportGrouping adrGrouping = new TabularReportGrouping("SortedBrId", "AcctNameHeading", 0);
            adrGrouping.GroupColumns[0].Width = 400;
            adrGrouping.RepeatHorizontal = true;
            adrGrouping.Style = this.Opts.CreateTextualStyle(RowType.LabelRow);
            groupings.Add(adrGrouping);

            // The second level has one group per section type, with a money subtotal built on
            // SubSectAmtCol and a double line after it.
            TabularReportGrouping sectGrouping = new TabularReportGrouping("SectionType", "SectionTypeHeading", 5);
            sectGrouping.GroupColumns[0].Width = 400;
            sectGrouping.RepeatHorizontal = true;
            sectGrouping.Style = this.Opts.CreateTextualStyle(RowType.LabelRow);
            List<ColSummary> sectSummList = new List<ColSummary>();
            sectSummList.Add(new Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneySummary(9, this.SubSectAmtCol));
            ReportSummary sectSummary = new ReportSummaryProperty("{0}", sectSummList, "SectionTypeTotalLabel");
            sectSummary.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.LabelRow);
            (sectSummary as ReportSummaryProperty).DoubleLineAfter = true;
            sectGrouping.AddSummary(sectSummary);
            groupings.Add(sectGrouping);

            // The innermost level has one group per debit or credit entry type, with its own
            // subtotal. Header-only rows keep these groups present when a section has no items.
            TabularReportGrouping entryGrouping = new TabularReportGrouping("EntryType", "EntryTypeHeading", 10);
            entryGrouping.GroupColumns[0].Width = 400;
            entryGrouping.RepeatHorizontal = true;
            entryGrouping.Style = this.Opts.CreateTextualStyle(RowType.LabelRow);
            List<ColSummary> entrySummList = new List<ColSummary>();
            entrySummList.Add(new Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneySummary(9, 7, this.SubSectAmtCol));
            ReportSummary entrySummary = new ReportSummaryProperty("{0}", entrySummList, "EntryTypeTotalLabel");
            entrySummary.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.LabelRow);
            entryGrouping.AddSummary(entrySummary);
            groupings.Add(entryGrouping);

            // The three levels nest in the order they were added: reconciliation, then section
            // type, then entry type.
            descriptor.Groupings = groupings;

            return descriptor;
        }

        /// <summary>
        /// Creates the ReportDataViewer instance for our report.
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="descriptor">descriptor</param>
        /// <returns></returns>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            AcctRecSumOutStandReportViewer viewer = new AcctRecSumOutStandReportViewer(data, descriptor, this.Opts);

            if (viewer != null)
            {
                this.AddReportNotes(viewer, true);
            }

            // When any reconciliation had a before-start difference, a blank row and the localized
            // discrepancy message are appended after the report notes.
            if (this.m_bIsDiscrepancy)
            {
                viewer.AddReportRow(string.Empty);

                string discStr = SimplyLanguage.Instance.GetString("Brec", "BR_CLEARDISCREP");
                viewer.AddReportRow(discStr, this.Opts.CreateTextualStyle(RowType.LabelRow));
            }

            return viewer;
        }

        /// <summary>
        /// Gets the drill-down info for args.
        /// </summary>
        /// <param name="e">e</param>
        /// <returns></returns>
        protected override Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            // Only detail rows are handled here: a real row index, no group and attached data.
            // Anything else goes to the base class.
            if (e.Row != -1 && e.Group == -1 && e.Data != null)
            {
                AcctRecSumOutStandReportRecord record = e.Data as AcctRecSumOutStandReportRecord;
                // The record's transaction type, with its flags stripped, gives the journal type
                // used by both journal drill-downs.
                JOURNALTYPES journalType = (JOURNALTYPES)ReportJourEntryUtil.StripJETypeFlags(record.TranType);

                int comScotID = 0;
                switch (e.Column)
                {
                    case AccRecColumnTypes.JGENID:

                        // Only outstanding-transaction rows with a journal id above 0 drill to the
                        // journal entries report for that single entry. Header rows have JourId 0
                        // and go to the base class.
                        if (record.SectionType == (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS 
                            && record.JourId > 0)
                        {
                            return new DrillDownToJourEntriesReports(
                                record.ByModule, 
                                journalType, 
                                record.JourId, 
                                record.JourId, 
                                record.FiscalYear)
                            {
                                ShowForeign = !(record.CurrId == CompOther.Instance.HomeCurrencyID)
                            };
                        }
                        else
                        {
                            return base.GetDrillDownInfoForArgs(e);
                        }

                    case AccRecColumnTypes.SOURCE:

                        if (record.SectionType == (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS)
                        {
                            // The lookup for the source drill starts from the journal id, while
                            // the comment drill below starts from 0.
                            comScotID = record.JourId;

                            // Records from the MYBUS and GEN modules get no source drill-down.
                            if (record.ByModule == MODULES.MYBUS || record.ByModule == MODULES.GEN)
                            {
                                return null;
                            }
                            int jOID = -1;
                            // GetRecordId receives comScotID by ref, and the value it leaves is
                            // the id passed to DrillDownToJournal.
                            AcctRecTransReportBuilder.GetRecordId(
                                record.ByModule,
                                record.FiscalYear,
                                record.JourId,
                                record.Comment,
                                ref comScotID);

                            // Opens the journal marked as not voided, with -1 as the last id.
                            return new DrillDownToJournal(
                                record.ByModule, 
                                journalType, 
                                comScotID, 
                                record.JourDate, 
                                record.JourId, 
                                record.Source, 
                                (int)JEVOIDSTATUS.T_JENOTVOIDED, 
                                jOID);
                        }
                        else
                        {
                            return base.GetDrillDownInfoForArgs(e);
                        }

                    case AccRecColumnTypes.COMMENT:
                        
                        if (record.SectionType == (short)AccRecSumSectionTypes.T_OUTSTANDING_TRANS)
                        {
                            // Each module supplies its own aged-detail drill-down. A null result
                            // falls through to the base class call after this block.
                            Framework.Domain.Reports.DrillDownInfo ddInfo = ModuleDrillDown.Create(record.ByModule).GetAgedDetailReportDrillDown();

                            if (ddInfo != null)
                            {
                                AcctRecTransReportBuilder.GetRecordId(
                                        record.ByModule,
                                        record.FiscalYear,
                                        record.JourId,
                                        record.Comment,
                                        ref comScotID);

                                // DrillToID is set before the zero test, but if the lookup leaves
                                // 0 the method returns null, so no drill-down is offered.
                                ddInfo.DrillToID = comScotID;
                                if (comScotID == 0)
                                {
                                    return null;
                                }
                                ddInfo.ColumnIDs.Add(AccRecColumnTypes.COMMENT);

                                // A DrillDownVCDetail is shown as at the record's journal date
                                // with foreign amounts; an employee aged detail follows the
                                // report's current-year setting.
                                if (ddInfo is DrillDownVCDetail)
                                {
                                    (ddInfo as DrillDownVCDetail).AsAtDate = record.JourDate;
                                    (ddInfo as DrillDownVCDetail).ShowForeign = true;
                                }

                                if (ddInfo is DrillDownEmployeeAgedDetail)
                                {
                                    (ddInfo as DrillDownEmployeeAgedDetail).IsCurrentYear = (this.OptionsModel as AcctRecOptionsModel).AccountDateRange.IsCurrentYear;
                                }
                            
                                return ddInfo;
                            }
                        }
                        else
                        {
                            return base.GetDrillDownInfoForArgs(e);
                        }

                        // Reached only when the module supplies no aged-detail drill-down.
                        return base.GetDrillDownInfoForArgs(e);

                    default:
                        return base.GetDrillDownInfoForArgs(e);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        ///  Gets a general ledger account balance from the journal entries for a given account and date. 
        /// </summary>
        /// <param name="account">The general ledger account.</param>
        /// <param name="date">The entry date record.</param>
        /// <returns>The account balance.</returns>
        private double GetBalanceAtDateFromJE(Account account, DateTime? date)
        {
            // validBalance becomes false when no branch can compute a balance for the date. The
            // method then returns 0, which callers cannot tell apart from a real zero balance.
            bool validBalance = true;
            double retValue = 0;
            double acctTotHCAfterPd = 0;
            double acctTotForAfterPd = 0;

            // date must have a value, because Value on an empty nullable throws. The day after the
            // date is used so that the day before a fiscal start maps to that year's opening
            // balance.
            DateTime? nextDay = date.Value.AddDays(1);

            // A date whose next day is on or after the current fiscal start uses this year's
            // balances and tables.
            if (SimplyBaseDate.IsGreaterEqualTo(nextDay, Company.Instance.FiscalStart))
            {
                // current JE table
                if (account.Used)
                {
                    // report start date is next day of current fiscal year start date
                    if (SimplyBaseDate.IsEqualTo(nextDay, Company.Instance.FiscalStart))
                    {
                        // The date is the last day before the fiscal start, so the balance is
                        // simply the account's opening balance for the year.
                        acctTotHCAfterPd = account.StartBalance.Amount;
                        acctTotForAfterPd = account.FrgnStartBalance.Amount;
                    }
                    else if (SimplyBaseDate.IsGreaterEqualTo(date, Company.Instance.FiscalStart))
                    {
                        // Otherwise, the journal-entry amounts from fiscal start through the date
                        // are summed from this year's tables and added to the opening balance,
                        // separately in home and foreign currency.
                        JourEntryBalForwardRptDataList balList = new JourEntryBalForwardRptDataList();
                        JourEntryFiscYrUtilTY jeFUtilTY = new JourEntryFiscYrUtilTY();
                        balList.SumJourEntryAmountsByIdDate(jeFUtilTY.GetJourEntTBName(), jeFUtilTY.GetJourEntAcctTBName(), account.AcctNum, Company.Instance.FiscalStart, date);
                        acctTotHCAfterPd = balList[0].Amt + account.StartBalance.Amount;
                        acctTotForAfterPd = balList[0].AmtFor + account.FrgnStartBalance.Amount;
                    }
                    else
                    {
                        validBalance = false;
                    }
                }
                else
                {
                    // An unused account has no entries, so its opening balance stands.
                    acctTotHCAfterPd = account.StartBalance.Amount;
                    acctTotForAfterPd = account.FrgnStartBalance.Amount;
                }
            }
            else if (SimplyBaseDate.IsGreaterEqualTo(nextDay, Company.Instance.FiscalStartLY))
            {
                // LY JE table
                if (account.UsedLY)
                {
                    // report start date is next day of last year's fiscal year start date
                    if (SimplyBaseDate.IsEqualTo(nextDay, Company.Instance.FiscalStartLY))
                    {
                        // Same logic as the current-year branch, measured against last year's
                        // fiscal start, opening balances and tables.
                        acctTotHCAfterPd = account.StartBalanceLY.Amount;
                        acctTotForAfterPd = account.FrgnStartBalanceLY.Amount;
                    }
                    else if (SimplyBaseDate.IsGreaterEqualTo(date, Company.Instance.FiscalStartLY))
                    {
                        // if required date is after last year's fiscal year start date,
                        // calculate balance using LY journal entry table
                        JourEntryBalForwardRptDataList balList = new JourEntryBalForwardRptDataList();
                        JourEntryFiscYrUtilLY jeFUtilLY = new JourEntryFiscYrUtilLY();
                        balList.SumJourEntryAmountsByIdDate(jeFUtilLY.GetJourEntTBName(), jeFUtilLY.GetJourEntAcctTBName(), account.AcctNum, Company.Instance.FiscalStartLY, date);
                        // Adds last year's summed entries up to the date to last year's opening
                        // balances, in both currencies.
                        acctTotHCAfterPd = balList[0].Amt + account.StartBalanceLY.Amount;
                        acctTotForAfterPd = balList[0].AmtFor + account.FrgnStartBalanceLY.Amount;
                    }
                    else
                    {
                        validBalance = false;
                    }
                }       
                else
                {
                    // there was no LY transaction
                    if (CompOther.Instance.HaveLYCalendar)
                    {
                        // get balance from last year account map
                        acctTotHCAfterPd = account.StartBalanceLY.Amount;
                        // With no last-year entries, the last-year opening balance is used when a
                        // last-year calendar exists; otherwise the current opening balance is
                        // used.
                        acctTotForAfterPd = account.FrgnStartBalanceLY.Amount;
                    }
                    else
                    {
                        // there is no LY account balance in record
                        acctTotHCAfterPd = account.StartBalance.Amount;
                        acctTotForAfterPd = account.FrgnStartBalance.Amount;
                    }
                }
            }
            else
            {
                // A date whose next day falls before last year's fiscal start gets no balance.
                validBalance = false;
            }

            // A home-currency account returns the home total; any other account returns the
            // foreign total.
            if (validBalance)
            {
                // return account balance according to account currency
                if (account.Currency.ID == CompOther.Instance.HomeCurrencyID)
                {
                    retValue = acctTotHCAfterPd;
                }
                else
                {
                    retValue = acctTotForAfterPd;
                }
            }

            return retValue;
        }
    }
}
