/*
 * Builds the flat row list behind a detailed account reconciliation report. CreateRawData loads
 * the reconciliation summaries for the chosen account and date range and, for each one, calls the
 * Write* methods in a fixed order. Each Write* method adds AcctRecDetailReportRecord rows tagged
 * with SortedBrId, AcctType, SectionType, EntryType and AmtType, and CreateDescriptor nests the
 * rows by those keys into headings with subtotals. BalFwd and RunningBalance are not declared in
 * this class and are shared across calls: every written row adds its signed amount to
 * RunningBalance, so the call order decides each row's running balance. An empty debit or credit
 * group still gets a header-only row so that its heading prints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PropertySort = Sage.Simply.DataViewerFramework.Data.PropertySort;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.Common;
using Simply.Domain.Reports.BankingReports.AcctRecTransReport;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecDetailReportBuilder : AcctRecReportBuilderBase
    {

        /// <summary>
        /// Merges rows that have the same non-empty AddSource (deposit number) and the same Status,
        /// with debits and credits merged separately, then refills the caller's list with all debit
        /// groups first and all credit groups after them. The first row of a group is changed in
        /// place and absorbs the amounts of later matches. For example, debit rows with AddSource
        /// "D1" and 100, 50 and 25 become one row of 175. A row with an empty AddSource never
        /// merges and is kept as it is.
        /// </summary>
        protected void GroupByDSNum(ref AcctRecDetRptDataList brDetList)
        {
            AcctRecDetRptDataList detDebits = new AcctRecDetRptDataList();
            AcctRecDetRptDataList detCredits = new AcctRecDetRptDataList();

            AcctRecDetRptDataList groupedDebits = new AcctRecDetRptDataList();
            AcctRecDetRptDataList groupedCredits = new AcctRecDetRptDataList();

            bool prevFound = false;
            int index = 0;

            foreach (AcctRecDetRptData dt in brDetList)
            {
                // Only a positive Debits value puts a row on the debit side, so a row with zero or
                // negative Debits goes to the credit side.
                if (dt.Debits > 0) detDebits.Add(dt);
                else detCredits.Add(dt);
            }

            foreach (AcctRecDetRptData dtDr in detDebits)
            {
                prevFound = false;

                foreach (AcctRecDetRptData dt in groupedDebits)
                {
                    //AddSource (DS) Number exists for deposits and status is the same
                    //add up debits
                    if (dtDr.AddSource.Length > 0 && dtDr.AddSource == dt.AddSource && dtDr.Status == dt.Status)
                    {
                        // The matched row is removed and inserted again at the same index, so its
                        // position in groupedDebits does not change. The loop breaks at once
                        // afterwards, so the changed list is not enumerated again.
                        index = groupedDebits.IndexOf(dt);
                        dt.Debits += dtDr.Debits;
                        // A JourId of 0 together with the localized grouping comment is what
                        // WriteTransactions later tests to set GroupedDep. Drill-down then treats
                        // the row as a grouped deposit and not as a single journal entry.
                        dt.JourId = 0;
                        dt.Source = dtDr.AddSource;
                        dt.Comment = SimplyLanguage.Instance.GetString("Brec", "BR_RPT_GRPBYDSNUM");

                        //remove and insert
                        groupedDebits.RemoveAt(index);
                        groupedDebits.Insert(index, dt);
                        prevFound = true;
                        break;
                    }
                }

                // A row with no matching group starts its own group, and later rows with the same
                // deposit number and status can merge into it.
                if (!prevFound) groupedDebits.Add(dtDr);
            }

            foreach (AcctRecDetRptData dtDr in detCredits)
            {
                prevFound = false;

                foreach (AcctRecDetRptData dt in groupedCredits)
                {
                    //AddSource (DS) Number exists for deposits and status is the same
                    //add up credits
                    if (dtDr.AddSource.Length > 0 && dtDr.AddSource == dt.AddSource && dtDr.Status == dt.Status)
                    {
                        index = groupedCredits.IndexOf(dt);
                        // This mirrors the debit pass, but only Credits is added. The Debits value
                        // of the absorbed row is dropped.
                        dt.Credits += dtDr.Credits;
                        dt.JourId = 0;
                        dt.Source = dtDr.AddSource;
                        dt.Comment = SimplyLanguage.Instance.GetString("Brec", "BR_RPT_GRPBYDSNUM");

                        //remove and insert
                        groupedCredits.RemoveAt(index);
                        groupedCredits.Insert(index, dt);
                        prevFound = true;
                        break;
                    }
                }

                if (!prevFound) groupedCredits.Add(dtDr);
            }

            // The list instance the caller passed is cleared and refilled here. Any other
            // reference to it sees the grouped contents.
            brDetList.Clear();

            foreach (AcctRecDetRptData dtDr in groupedDebits) brDetList.Add(dtDr);
            foreach (AcctRecDetRptData dtDr in groupedCredits) brDetList.Add(dtDr);
        }

        /// <summary>
        /// Builds a row that stands for no transaction: empty AddSource, the base date and JourId
        /// 0. It carries the current SortedBrId and BrSummComment so that it groups under the
        /// reconciliation being written.
        /// </summary>
        protected AcctRecDetailReportRecord CreateDetailHeaderOnlyLine(AcctRecSumInfoRptData brSumInfoData)
        {
            //dummy header only line
            AcctRecDetRptData brDetail = new AcctRecDetRptData();
            brDetail.AddSource = String.Empty;
            brDetail.JourDate = SimplyBaseDate.BDATE;
            brDetail.JourId = 0;

            AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, brDetail, Acct.Currency.ID);
            newRecord.IsGroupHeaderOnly = true;
            newRecord.SortedBrId = SortedBrId;
            newRecord.BrSummComment = BrSummComment;

            return newRecord;
        }

        /// <summary>
        /// Adds a header-only row with the given group keys and the current BalFwd and
        /// RunningBalance. RunningBalance is not changed, so an empty group's heading shows the
        /// balance carried in.
        /// </summary>
        protected void AddDetailDummyGroupHeaderLine(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, short acctType, short sectionType, short entryType, short amtType)
        {
            AcctRecDetailReportRecord newRecord = CreateDetailHeaderOnlyLine(brSumInfoData);
            newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
            newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
            newRecord.AcctType = acctType;
            newRecord.SectionType = sectionType;
            newRecord.EntryType = entryType;
            newRecord.AmtType = amtType;
            data.Add(newRecord);
        }

        /// <summary>
        /// Writes the rows of brDetList in two passes: first every row with nonzero Debits as
        /// AmtType 0, then every row with nonzero Credits as AmtType 1. If a pass writes nothing, a
        /// header-only row is added for it. Each row's Amount is the net Debits minus Credits,
        /// negated when AcctDrType is false. The amount is added to RunningBalance through
        /// MiscDll.DiscardDecs using the currency's decimal places. For example, Debits 100,
        /// Credits 0 and AcctDrType false give Amount -100, and RunningBalance drops by 100.
        /// </summary>
        protected void WriteTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecDetRptDataList brDetList, bool checkStatus, short acctType, short sectionType, short entryType)
        {
            bool hasDebits = false;
            bool hasCredits = false;
            string depositTranComment = SimplyLanguage.Instance.GetString("Brec", "BR_RPT_GRPBYDSNUM");

            // Grouping runs before both passes, so merged deposit rows are written in place of
            // their parts.
            if (Opts.GroupByDepositNumber) GroupByDSNum(ref brDetList);

            foreach (AcctRecDetRptData dt in brDetList)
            {
                // When the caller asks for it, rows reported by CheckStatusAtPost have both
                // SessStat and Status set to Cleared before the record is built. The record
                // therefore shows the cleared status, and the change stays on the row objects.
                if (checkStatus && CheckStatusAtPost(dt, brSumInfoData.Id))
                {
                    dt.SessStat = (short)TranStatus.Cleared;
                    dt.Status = (short)TranStatus.Cleared;
                }

                if (dt.Debits != 0)
                {
                    AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, dt, Acct.Currency.ID);

                    //show asterik for DT after recon has started / only display when show post reconciliation
                    if (!PostedBeforeReconcilation(dt, brSumInfoData.Id))
                    {
                        // Marks a row posted after reconciliation began. PostReconExists is only
                        // ever set to true in this class, never reset.
                        newRecord.nAsterisk1 = 1;
                        PostReconExists = true;
                    }

                    newRecord.SortedBrId = SortedBrId;
                    newRecord.BrSummComment = BrSummComment;

                    newRecord.Amount = new Money(AcctDrType ? dt.Debits - dt.Credits : (dt.Debits - dt.Credits) * -1, Acct.Currency.ID);
                    newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
                    // The running balance is updated before RunningBal is captured, so each row
                    // shows the balance including its own amount.
                    RunningBalance = MiscDll.DiscardDecs(RunningBalance + newRecord.Amount.Amount, Acct.Currency.DecPlace);
                    newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
                    newRecord.AcctType = acctType;
                    newRecord.SectionType = sectionType;
                    newRecord.EntryType = entryType;
                    newRecord.AmtType = 0;
                    // This is true only when grouping is on and the row carries the two markers
                    // that GroupByDSNum puts on merged rows.
                    newRecord.GroupedDep = (Opts.GroupByDepositNumber && dt.JourId == 0 && depositTranComment == dt.Comment);

                    data.Add(newRecord);
                    hasDebits = true;
                }
            }

            // No debit row was written, so a header-only row keeps the AmtType 0 heading in this
            // group.
            if (!hasDebits)
            {
                AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, acctType, sectionType, entryType, 0);
            }

            // The second pass repeats the status check, because the debit pass only changed rows
            // that had debits or that matched the check.
            foreach (AcctRecDetRptData dt in brDetList)
            {
                if (checkStatus && CheckStatusAtPost(dt, brSumInfoData.Id))
                {
                    dt.SessStat = (short)TranStatus.Cleared;
                    dt.Status = (short)TranStatus.Cleared;
                }

                if (dt.Credits != 0)
                {
                    AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, dt, Acct.Currency.ID);

                    //show asterik for DT after recon has started / only display when show post reconciliation
                    if (!PostedBeforeReconcilation(dt, brSumInfoData.Id))
                    {
                        newRecord.nAsterisk1 = 1;
                        PostReconExists = true;
                    }

                    newRecord.SortedBrId = SortedBrId;
                    newRecord.BrSummComment = BrSummComment;

                    newRecord.Amount = new Money(AcctDrType ? dt.Debits - dt.Credits : (dt.Debits - dt.Credits) * -1, Acct.Currency.ID);
                    newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
                    RunningBalance = MiscDll.DiscardDecs(RunningBalance + newRecord.Amount.Amount, Acct.Currency.DecPlace);
                    newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
                    newRecord.AcctType = acctType;
                    newRecord.SectionType = sectionType;
                    newRecord.EntryType = entryType;
                    // AmtType 1 files credit rows under their own amount heading, after the
                    // debits.
                    newRecord.AmtType = 1;
                    newRecord.GroupedDep = (Opts.GroupByDepositNumber && dt.JourId == 0 && depositTranComment == dt.Comment);

                    data.Add(newRecord);
                    hasCredits = true;
                }
            }

            // No credit row was written, so a header-only row keeps the AmtType 1 heading.
            if (!hasCredits)
            {
                AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, acctType, sectionType, entryType, 1);
            }
        }

        /// <summary>
        /// Section of transactions dated from the base date through the statement end, loaded by
        /// status for this reconciliation. Status is not rechecked, and all group keys are 0.
        /// </summary>
        protected void WriteTransactionsBeforeStmtEnd(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
        {
            AcctRecDetRptDataList brDetList = new AcctRecDetRptDataList();
            brDetList.LoadAccountRecTransByStatus(brSumInfoData.Id, SimplyBaseDate.BDATE, brSumInfoData.StatEnd);
            WriteTransactions(ref data, brSumInfoData, brDetList, false, 0, 0, 0);
        }

        /// <summary>
        /// Writes outstanding transactions for one date window. Before the statement end, the
        /// window runs from the base date through StatEnd. After it, the window runs from the day
        /// after StatEnd through DatePosted, or through StatEnd when DatePosted is null, which
        /// makes the window start after it ends. The section key is 1 for the first case and 2 for
        /// the second. The loader depends on ShowPostReconciliation.
        /// </summary>
        protected void WriteOutstandingTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, bool afterStmtEnd)
        {
            DateTime? minDate = afterStmtEnd ? SimplyBaseDate.IncreaseDays(brSumInfoData.StatEnd, 1) : SimplyBaseDate.BDATE;
            DateTime? maxDate = afterStmtEnd ? (brSumInfoData.DatePosted == null ? brSumInfoData.StatEnd : brSumInfoData.DatePosted) : brSumInfoData.StatEnd;
            AcctRecDetRptDataList brDetList = new AcctRecDetRptDataList();
            short sectionType = afterStmtEnd ? (short)2 : (short)1;

            if (Opts.ShowPostReconciliation)
                brDetList.LoadAccountRecTrOStdAfterPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, minDate, maxDate);
            else
                brDetList.LoadAccountRecTrOStdAtPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, minDate, maxDate, false);

            WriteTransactions(ref data, brSumInfoData, brDetList, true, 0, sectionType, 0);
        }

        /// <summary>
        /// Writes the GL side (AcctType 1) for one window. Before the statement end, the window
        /// runs from the day after LastRC through StatEnd. After it, the same window as the
        /// outstanding section is used. A header-only row with EntryType 1 is always added
        /// afterwards, whether or not any transactions were written.
        /// </summary>
        protected void WriteGLTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, bool afterStmtEnd)
        {
            DateTime? minDate = afterStmtEnd ? SimplyBaseDate.IncreaseDays(brSumInfoData.StatEnd, 1) : SimplyBaseDate.IncreaseDays(brSumInfoData.LastRC, 1);
            DateTime? maxDate = afterStmtEnd ? (brSumInfoData.DatePosted == null ? brSumInfoData.StatEnd : brSumInfoData.DatePosted) : brSumInfoData.StatEnd;
            AcctRecDetRptDataList brDetList = new AcctRecDetRptDataList();
            short sectionType = afterStmtEnd ? (short)2 : (short)0;

            if (Opts.ShowPostReconciliation)
                brDetList.LoadAccountRecTrByAcctAndDate(brSumInfoData.AcctId, brSumInfoData.Id, minDate, maxDate, true);
            else
                brDetList.LoadAccountRecTrAtPost(brSumInfoData.AcctId, brSumInfoData.Id, minDate, maxDate, true);

            WriteTransactions(ref data, brSumInfoData, brDetList, true, 1, sectionType, 0);

            AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, 1, sectionType, 1, 0);
        }

        /// <summary>
        /// Writes journal-entry summary lines of type 0 as debits and type 1 as credits, both with
        /// EntryType 2. A line is written only if Posted is strictly after minDate, at or before
        /// maxDate, and its amount is nonzero. The window is (LastRC, StatEnd] before the statement
        /// end and (StatEnd, DatePosted] after it. Debits use Amt times Sign, and credits use the
        /// negated value. forGL picks AcctType 1 instead of 0.
        /// </summary>
        protected void WriteBankTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumJERptDataList brSumJEList, bool afterStmtEnd, bool forGL)
        {
            DateTime? minDate = afterStmtEnd ? brSumInfoData.StatEnd : brSumInfoData.LastRC;
            DateTime? maxDate = afterStmtEnd ? brSumInfoData.DatePosted : brSumInfoData.StatEnd;
            AcctRecSumJERptDataList brSumJEDebitList = brSumJEList.GetSumJEByType(0);
            AcctRecSumJERptDataList brSumJECreditList = brSumJEList.GetSumJEByType(1);
            short acctType = forGL ? (short)1 : (short)0;
            short sectionType = afterStmtEnd ? (short)2 : (short)0;
            bool hasJEDebits = false;
            bool hasJECredits = false;

            // With no posting date (afterStmtEnd and DatePosted null), no lines are written and
            // only the two header-only rows are added.
            if (maxDate != null)
            {
                foreach (AcctRecSumJERptData dt in brSumJEDebitList)
                {
                    if (SimplyBaseDate.IsGreaterThan(dt.Posted, minDate) && SimplyBaseDate.IsLesserEqualTo(dt.Posted, maxDate) && dt.Amt != 0)
                    {
                        //create entry
                        AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, dt, Acct.Currency.ID);

                        newRecord.SortedBrId = SortedBrId;
                        newRecord.BrSummComment = BrSummComment;

                        newRecord.Amount = new Money(dt.Amt * Sign, Acct.Currency.ID);
                        newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
                        RunningBalance = MiscDll.DiscardDecs(RunningBalance + newRecord.Amount.Amount, Acct.Currency.DecPlace);
                        newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
                        newRecord.AcctType = acctType;
                        newRecord.SectionType = sectionType;
                        newRecord.EntryType = 2;
                        newRecord.AmtType = 0;

                        data.Add(newRecord);
                        hasJEDebits = true;
                    }
                }
            }
            if (!hasJEDebits)
            {
                //Dummy Header
                AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, acctType, sectionType, 2, 0);
            }

            if (maxDate != null)
            {
                foreach (AcctRecSumJERptData dt in brSumJECreditList)
                {
                    if (SimplyBaseDate.IsGreaterThan(dt.Posted, minDate) && SimplyBaseDate.IsLesserEqualTo(dt.Posted, maxDate) && dt.Amt != 0)
                    {
                        //create entry
                        AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, dt, Acct.Currency.ID);

                        newRecord.SortedBrId = SortedBrId;
                        newRecord.BrSummComment = BrSummComment;

                        // Credits take the opposite sign of debits, so a credit of 40 with Sign 1
                        // lowers RunningBalance by 40.
                        newRecord.Amount = new Money(dt.Amt * Sign * -1, Acct.Currency.ID);
                        newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
                        RunningBalance = MiscDll.DiscardDecs(RunningBalance + newRecord.Amount.Amount, Acct.Currency.DecPlace);
                        newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
                        newRecord.AcctType = acctType;
                        newRecord.SectionType = sectionType;
                        newRecord.EntryType = 2;
                        newRecord.AmtType = 1;

                        data.Add(newRecord);
                        hasJECredits = true;
                    }
                }
            }
            if (!hasJECredits)
            {
                //Dummy Header
                AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, acctType, sectionType, 2, 1);
            }
        }

        /// <summary>
        /// Writes type-2 journal-entry summary lines (EntryType 3) with nonzero amounts, always in
        /// SectionType 0. The amount sign follows AcctDrType.
        /// </summary>
        protected void WriteAdjustmentRequired(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumJERptDataList brSumJEList, bool forGL)
        {
            AcctRecSumJERptDataList brSumJEAdjReqList = brSumJEList.GetSumJEByType(2);
            short acctType = forGL ? (short)1 : (short)0;
            bool hasJE = false;

            foreach (AcctRecSumJERptData dt in brSumJEAdjReqList)
            {
                if (dt.Amt != 0)
                {
                    //create entry
                    dt.Name = dt.Comment;
                    AcctRecDetailReportRecord newRecord = new AcctRecDetailReportRecord(brSumInfoData, dt, Acct.Currency.ID);

                    newRecord.SortedBrId = SortedBrId;
                    newRecord.BrSummComment = BrSummComment;

                    newRecord.Amount = new Money(AcctDrType ? dt.Amt : -dt.Amt, Acct.Currency.ID);
                    newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
                    RunningBalance = MiscDll.DiscardDecs(RunningBalance + newRecord.Amount.Amount, Acct.Currency.DecPlace);
                    newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
                    newRecord.AcctType = acctType;
                    newRecord.SectionType = 0;
                    newRecord.EntryType = 3;
                    newRecord.AmtType = 0;

                    data.Add(newRecord);
                    hasJE = true;
                }
            }

            if (!hasJE)
            {
                //Dummy Header
                AddDetailDummyGroupHeaderLine(ref data, brSumInfoData, acctType, 0, 3, 0);
            }
        }

        /// <summary>
        /// Used for summaries whose Version is below 11000. It resets both balances to BalOnPost
        /// and writes one header-only GL row in SectionType 3, marked with nAsterisk3 = 2.
        /// </summary>
        protected void WriteGLOldReport (ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
        {
            BalFwd = RunningBalance = brSumInfoData.BalOnPost;
            AcctRecDetailReportRecord newRecord = CreateDetailHeaderOnlyLine(brSumInfoData);
            newRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
            newRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
            newRecord.AcctType = 1;
            newRecord.SectionType = 3;
            newRecord.EntryType = 0;
            newRecord.AmtType = 0;
            newRecord.nAsterisk3 = 2;
            data.Add(newRecord);
        }



        /// <summary>
        /// Produces the report's raw data. For each summary it loads the summary's journal-entry
        /// lines, sets the per-reconciliation values, assigns the next SortedBrId and writes the
        /// sections in order. The result is wrapped in ListData with the default sort.
        /// </summary>
        protected override RawData CreateRawData()
        {
            AcctRecSumInfoRptDataList brSumInfoList = new AcctRecSumInfoRptDataList();
            AcctRecSumJERptDataList brSumJEList = new AcctRecSumJERptDataList();
            List<object> data = new List<object>();
            int sortedBrId = 0;

            InitBrReportVars();
            brSumInfoList.Load(Opts.AccountDateRange.Account.AcctNumAsID,
                                                    Opts.AccountDateRange.StartDate,
                                                    Opts.AccountDateRange.EndDate,
                                                    Opts.ReportByReconDate,
                                                    false); // status >= OPEN & STMT_END <> ''

            RecCount = brSumInfoList.Count;
            foreach (AcctRecSumInfoRptData brSumInfoData in brSumInfoList)
            {
                CalculateAndUpdateProgress();

                // The same list object is reused for every summary, so it is cleared before each
                // load.
                brSumJEList.Clear();
                brSumJEList.Load(brSumInfoData.Id);
                AcctRecSumJERptDataList brSumJEAdjReqList = brSumJEList.GetSumJEByType(2);

                // Index 0 is read without a check, so each summary is expected to have at least
                // one type-2 journal-entry line.
                InitVarsFromSummInfo(brSumInfoData, brSumJEAdjReqList[0].Comment);

                // Post-increment: the first summary gets 0, the next gets 1, and so on, so each
                // reconciliation forms its own top-level group.
                SortedBrId = sortedBrId++;
                // The bank side starts from the summary's balance forward. Sections 1 to 3 then
                // accumulate onto RunningBalance.
                BalFwd = RunningBalance = brSumInfoData.BalFwd;
                WriteTransactionsBeforeStmtEnd(ref data, brSumInfoData);   //Section 1
                WriteBankTransactions(ref data, brSumInfoData, brSumJEList, false, false); //Section 2
                WriteAdjustmentRequired(ref data, brSumInfoData, brSumJEList, false); //Section 3

                // new section
                if (brSumInfoData.Version >= 11000)
                {
                    // The outstanding section takes the balance left by sections 1 to 3 as its
                    // balance forward.
                    BalFwd = RunningBalance;
                    WriteOutstandingTransactions(ref data, brSumInfoData, false); //Section 4

                    if (ShowReconDateSection)
                    {
                        BalFwd = RunningBalance;
                        WriteOutstandingTransactions(ref data, brSumInfoData, true); //Section 5
                        WriteBankTransactions(ref data, brSumInfoData, brSumJEList, true, false); //Section 6
                    }
                }

                //GL section
                if (brSumInfoData.Version >= 11000)
                {
                    // The GL side does not continue the bank balance. It restarts from the value
                    // that InitBalFwdForGLSection returns.
                    BalFwd = RunningBalance = InitBalFwdForGLSection(brSumInfoData);
                    WriteGLTransactions(ref data, brSumInfoData, false); //Section 7
                    WriteBankTransactions(ref data, brSumInfoData, brSumJEList, false, true); //Section 8
                    WriteAdjustmentRequired(ref data, brSumInfoData, brSumJEList, true); //Section 9

                    if (ShowReconDateSection)
                    {
                        // Write After Statement End
                        BalFwd = RunningBalance;
                        WriteGLTransactions(ref data, brSumInfoData, true); //Section 10
                        WriteBankTransactions(ref data, brSumInfoData, brSumJEList, true, true); //Section 11
                    }
                }
                else
                {
                    // Once any old-version summary is met, ConvertedData stays true for the rest
                    // of the loop.
                    ConvertedData = true;
                    WriteGLOldReport(ref data, brSumInfoData);
                }


            }

            ListData rawData = new ListData(data);
            rawData.Sort = CreateNonColumnSort(-1, false);
            return rawData;
        }

        /// <summary>
        /// Only sortID -1 is handled, and any other value gives an empty sort list. The default
        /// sort orders by AddSource when grouping by deposit number, then by JourDate, JourId and
        /// BrTrId, all ascending.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sort = new List<DataSort>();

            //always add non-column sorts first
            switch (sortID)
            {
                case -1://None or default
                    if (Opts.GroupByDepositNumber) sort.Add(new DataSort(new PropertySort("AddSource"), DataSort.SORT_DIRECTION.ASCENDING));
                    sort.Add(new DataSort(new PropertySort("JourDate"), DataSort.SORT_DIRECTION.ASCENDING));
                    sort.Add(new DataSort(new PropertySort("JourId"), DataSort.SORT_DIRECTION.ASCENDING));
                    sort.Add(new DataSort(new PropertySort("BrTrId"), DataSort.SORT_DIRECTION.ASCENDING));
                    break;
            }

            return sort;
        }

        /// <summary>
        /// Maps a report column ID to a record property. Unknown IDs return null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn newColumn = null;
            CurrencyInfo currencyInfo = new CurrencyInfo();
            // IsForeignAccount fills currencyInfo through its ref parameter. Zero amounts are then
            // formatted with the account's decimal places.
            AccountListRecMgr.Instance.IsForeignAccount(Opts.AccountDateRange.Account, ref currencyInfo);

            string formatZeroString = SimplyFormat.FormatNegFloat(0, currencyInfo.DecPlace, 4u);

            switch (col.ID)
            {
                case 0:   //Source(DS) Num
                    newColumn = ConvertToTextColumn(col, "AddSource");
                    break;
                case 1:   //Date
                    newColumn = ConvertToDateColumn(col, "JourDate");
                    break;
                case 2:   //Ref
                    newColumn = ConvertToTextColumn(col, "JourNum");
                    break;
                case 3:   //Source
                    newColumn = ConvertToTextColumn(col, "Source");
                    break;
                case 4:   //Comment
                    newColumn = ConvertToTextColumn(col, "Comment");
                    break;
                case 5:   //Status
                    newColumn = ConvertToTextColumn(col, "Status");
                    break;
                case 6:   //Amount
                    // Column 6 also creates the balance-forward column. Both columns are stored in
                    // fields that CreateDescriptor passes to its summaries, so those summaries use
                    // whatever column 6 produced most recently.
                    BalFwdCol = ConvertToMoneyColumn(col, "BalFwd", String.Empty);
                    newColumn = SubSectAmtCol = ConvertToMoneyColumn(col, "Amount", formatZeroString);
                    ((MoneyColumn)newColumn).ShowOnlyForeign = false;
                    ((MoneyColumn)newColumn).ShowSymbol = false;
                    ((MoneyColumn)newColumn).ExportZeroString = true;
                    break;
                case 7:   //Asterisk1
                    newColumn = ConvertToTextColumn(col, "Asterisk1");
                    break;
                case 8:
                    // Columns 8 and 10 bind to BlankZeroCol with the same zero format and flags as
                    // the amount column.
                    newColumn = ConvertToMoneyColumn(col, "BlankZeroCol", formatZeroString);
                    ((MoneyColumn)newColumn).ShowOnlyForeign = false;
                    ((MoneyColumn)newColumn).ShowSymbol = false;
                    ((MoneyColumn)newColumn).ExportZeroString = true;
                    break;
                case 9:   //Asterisk2
                    newColumn = ConvertToTextColumn(col, "Asterisk2");
                    break;
                case 10:
                    newColumn = ConvertToMoneyColumn(col, "BlankZeroCol", formatZeroString);
                    ((MoneyColumn)newColumn).ShowOnlyForeign = false;
                    ((MoneyColumn)newColumn).ShowSymbol = false;
                    ((MoneyColumn)newColumn).ExportZeroString = true;
                    break;
                case 11:  //Asterisk3
                    newColumn = ConvertToTextColumn(col, "Asterisk3");
                    break;

            }

            return newColumn;
        }

        //set details indent here
        protected override int DetailIndent
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Nests the rows in five levels, in this order: SortedBrId, AcctType, SectionType,
        /// EntryType and AmtType, with indents 0, 0, 5, 10 and 15. Every key comes from the values
        /// the Write methods set, and the header-only rows make empty key combinations still print
        /// a heading. The SectionType, EntryType and AmtType levels each get a labelled money
        /// summary built on SubSectAmtCol. The SectionType summary also takes BalFwdCol.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = (TabularDescriptor)base.CreateDescriptor();
            List<DataGrouping> grouping = new List<DataGrouping>();

            TabularReportGrouping sortingNonColumnGroup1 = new TabularReportGrouping("SortedBrId", "AcctNameHeading", 0); //Bank table acct name

            sortingNonColumnGroup1.GroupColumns[0].Width = 400; //Bank Acct Name
            sortingNonColumnGroup1.RepeatHorizontal = true;
            sortingNonColumnGroup1.Style = Opts.CreateTextualStyle(RowType.LabelRow);
            grouping.Add(sortingNonColumnGroup1);

            TabularReportGrouping sortingNonColumnGroup2 = new TabularReportGrouping("AcctType", "AcctTypeHeading", 0); //Summary Acct Type

            sortingNonColumnGroup2.GroupColumns[0].Width = 400; //Heading
            sortingNonColumnGroup2.RepeatHorizontal = true;
            sortingNonColumnGroup2.Style = Opts.CreateTextualStyle(RowType.LabelRow);
            grouping.Add(sortingNonColumnGroup2);

            TabularReportGrouping sortingNonColumnGroup3 = new TabularReportGrouping("SectionType", "SectionTypeHeading", 5); //Section Heading

            sortingNonColumnGroup3.GroupColumns[0].Width = 400; //Section Heading
            sortingNonColumnGroup3.RepeatHorizontal = true;
            sortingNonColumnGroup3.Style = Opts.CreateTextualStyle(RowType.LabelRow);

            List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> colSummaries1 = new List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary>();
            // The section total is built from both the amount column and the balance-forward
            // column.
            colSummaries1.Add(new InitializedMoneySummary(10, SubSectAmtCol, BalFwdCol));
            Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary newSummary1 = new ReportSummaryProperty("{0}", colSummaries1, "SectionTypeTotalLabel");
            newSummary1.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            sortingNonColumnGroup3.AddSummary(newSummary1);
            grouping.Add(sortingNonColumnGroup3);

            TabularReportGrouping sortingNonColumnGroup4 = new TabularReportGrouping("EntryType", "EntryTypeHeading", 10); //Entry Heading

            sortingNonColumnGroup4.GroupColumns[0].Width = 400; //Heading
            sortingNonColumnGroup4.RepeatHorizontal = true;
            sortingNonColumnGroup4.Style = Opts.CreateTextualStyle(RowType.DetailRow);

            List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> colSummaries2 = new List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary>();
            colSummaries2.Add(new MoneySummary(10, 8, SubSectAmtCol));
            Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary newSummary2 = new ReportSummaryProperty("{0}", colSummaries2, "EntryTypeTotalLabel");
            newSummary2.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
            sortingNonColumnGroup4.AddSummary(newSummary2);
            grouping.Add(sortingNonColumnGroup4);

            TabularReportGrouping sortingNonColumnGroup5 = new TabularReportGrouping("AmtType", "AmtTypeHeading", 15); //Amount Heading

            sortingNonColumnGroup5.GroupColumns[0].Width = 400; //Heading
            sortingNonColumnGroup5.RepeatHorizontal = true;
            sortingNonColumnGroup5.Style = Opts.CreateTextualStyle(RowType.DetailRow);

            List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> colSummaries3 = new List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary>();
            colSummaries3.Add(new MoneySummary(8, 6, SubSectAmtCol));
            Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary newSummary3 = new ReportSummaryProperty("{0}", colSummaries3, "AmtTypeTotalLabel");
            newSummary3.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
            sortingNonColumnGroup5.AddSummary(newSummary3);
            grouping.Add(sortingNonColumnGroup5);

            descriptor.Groupings = grouping;

            return descriptor;
        }

        /// <summary>
        /// Creates the detail viewer and attaches the report notes to it.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
        {
            AcctRecDetailReportViewer viewer;

            viewer = new AcctRecDetailReportViewer(data, descriptor, Opts);
            if (viewer != null)
                AddReportNotes(viewer, false);

            return viewer;
        }

        /// <summary>
        /// Drill-down is handled only for a clicked detail cell: a real row, no group, and attached
        /// data. Anything else falls back to the base class.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Group == -1 && e.Data != null)
            {
                AcctRecDetailReportRecord newObject = (AcctRecDetailReportRecord)e.Data;
                // Flag bits are removed from the record's transaction type before it is used as a
                // journal type.
                JOURNALTYPES tranType = (JOURNALTYPES)ReportJourEntryUtil.StripJETypeFlags(newObject.TranType);
                int brecId = 0;

                switch (e.Column)
                {
                    case 2: //GL/Bank via Ref column
                        // The Ref column opens the journal-entries report for one entry, on bank
                        // rows of EntryType 0, 2 or 3 that are not grouped deposits and have a
                        // positive JourId. ShowForeign is set when the row's currency is not the
                        // home currency.
                        if (newObject.EntryType == 0 || newObject.EntryType == 2 || newObject.EntryType == 3)
                        {
                            if (!newObject.GroupedDep && newObject.JourId > 0)
                            {
                                return new DrillDownToJourEntriesReports(newObject.ByModule, tranType, newObject.JourId, newObject.JourId, newObject.FiscalYear) { ShowForeign = (newObject.CurrId != CompOther.Instance.HomeCurrencyID) };
                            }
                        }

                        return base.GetDrillDownInfoForArgs(e);

                    case 3: //GL via Reconciliation column
                        // The reconciliation-column drill-down applies only to ungrouped EntryType
                        // 0 rows. For the VEN and CEN modules it returns null.
                        if (newObject.EntryType == 0 && !newObject.GroupedDep)
                        {
                            brecId = newObject.JourId;
                            if (newObject.ByModule == MODULES.VEN || newObject.ByModule == MODULES.CEN)
                                return null;
                            int copySrcBrId = -1;
                            // GetRecordId may replace brecId, which starts as the JourId, with the
                            // record ID to open in the journal.
                            AcctRecTransReportBuilder.GetRecordId(newObject.ByModule, newObject.FiscalYear, newObject.JourId, newObject.Comment, ref brecId);
                            return new DrillDownToJournal(newObject.ByModule, tranType, brecId, newObject.JourDate, newObject.JourId, newObject.Source, 0, copySrcBrId);
                        }
                        return base.GetDrillDownInfoForArgs(e);

                    case 4: //Aged Details for line item
                        // Opens the aged detail report for the row's module, for ungrouped
                        // EntryType 0 rows only. It gives no drill-down when the module has none
                        // or the record ID resolves to 0.
                        if (newObject.EntryType == 0 && !newObject.GroupedDep)
                        {
                            DrillDownInfo detailDrillDown = ModuleDrillDown.Create(newObject.ByModule).GetAgedDetailReportDrillDown();
                            if ((detailDrillDown != null))
                            {
                                // brecId is still 0 here, so a result of 0 means no record was
                                // found.
                                AcctRecTransReportBuilder.GetRecordId(newObject.ByModule, newObject.FiscalYear, newObject.JourId, newObject.Comment, ref brecId);
                                detailDrillDown.DrillToID = brecId;

                                if (brecId == 0)
                                    return null;

                                detailDrillDown.ColumnIDs.Add(4);

                                // Vendor and customer detail reports open as at the transaction
                                // date and show foreign amounts. Employee reports follow the
                                // current-year setting of the report options.
                                if (detailDrillDown is DrillDownVCDetail)
                                {
                                    ((DrillDownVCDetail)detailDrillDown).AsAtDate = newObject.JourDate;
                                    ((DrillDownVCDetail)detailDrillDown).ShowForeign = true;
                                }

                                if (detailDrillDown is DrillDownEmployeeAgedDetail)
                                    ((DrillDownEmployeeAgedDetail)detailDrillDown).IsCurrentYear = ((AcctRecOptionsModel)OptionsModel).AccountDateRange.IsCurrentYear;

                                return detailDrillDown;
                            }
                        }
                        return base.GetDrillDownInfoForArgs(e);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }
    }
}
