/*
 * Builds the rows of the bank reconciliation summary report. For each reconciliation loaded for
 * the chosen account and date range, it appends a bank block and then a general ledger block, made
 * of debit/credit, income/expense and adjustment rows. Records below version 11000 get a single
 * old-style ledger header row instead of the ledger block. All Write methods share the inherited
 * BalFwd, RunningBalance, SortedBrId and BrSummComment state, so CreateRawData sets these before
 * each group of calls, and each call continues the RunningBalance left by the one before. The
 * descriptor then nests groupings by reconciliation, account type, section and entry type, with
 * money totals per section and per entry.
 */
using System;
using System.Collections.Generic;

using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
	/// <summary>
	/// Rows are AcctRecSummaryReportRecord objects held in a plain list and arranged by the
	/// descriptor's groupings, not by custom column sorts.
	/// </summary>
	public class AcctRecSummaryReportBuilder : AcctRecReportBuilderBase
	{
		#region Protected Methods

		/// <summary>
		/// Turns the first item of brSumList into exactly two rows, a debit row (AmtType 0) then a
		/// credit row (AmtType 1), tagged with the given account, section and entry types, and
		/// advances RunningBalance by each row's signed amount.
		/// </summary>
		protected void WriteTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumRptDataList brSumList, short acctType, short sectionType, short entryType)
		{
			// With an empty list the default record is used, so both rows are still written; only
			// the first item is ever read.
			AcctRecSumRptData transRecord = new AcctRecSumRptData();
			if(brSumList.Count > 0)
			{
				transRecord = brSumList[0];
			}
			// Sets the shared PostReconExists flag once either side has post-reconciliation
			// entries; nothing here clears it.
			if(transRecord.DrPostRec || transRecord.CrPostRec)
				PostReconExists = true;

            AcctRecSummaryReportRecord debitRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			debitRecord.SortedBrId = SortedBrId;
			debitRecord.BrSummComment = BrSummComment;
			// Debits stay positive for a debit-type account and are negated otherwise, and credits
			// get the opposite sign. Example: a debit-type account with Debits 100, Credits 40 and
			// RunningBalance 500 gives a debit row of 100 (balance 600) and a credit row of -40
			// (balance 560).
			debitRecord.Amount = new Money(this.AcctDrType? transRecord.Debits : -transRecord.Debits, Acct.Currency.ID);
			debitRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			// The balance is trimmed to the currency's decimal places after every addition, so
			// later rows build on the same rounded figure that is shown.
			RunningBalance = MiscDll.DiscardDecs(RunningBalance + debitRecord.Amount.Amount, Acct.Currency.DecPlace);
			debitRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			debitRecord.AcctType = acctType;
			debitRecord.SectionType = sectionType;
			debitRecord.EntryType = entryType;
			debitRecord.AmtType = 0;
			// Marks the debit row when the loaded record flags post-reconciliation debits; the
			// credit row below does the same from CrPostRec.
			debitRecord.nAsterisk1 = transRecord.DrPostRec ? (short)1 : (short)0;
			data.Add(debitRecord);

			AcctRecSummaryReportRecord creditRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			creditRecord.SortedBrId = SortedBrId;
			creditRecord.BrSummComment = BrSummComment;
			creditRecord.Amount = new Money(this.AcctDrType ? -transRecord.Credits : transRecord.Credits, Acct.Currency.ID);
			creditRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			RunningBalance = MiscDll.DiscardDecs(RunningBalance + creditRecord.Amount.Amount, Acct.Currency.DecPlace);
			creditRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			creditRecord.AcctType = acctType;
			creditRecord.SectionType = sectionType;
			creditRecord.EntryType = entryType;
			creditRecord.AmtType = 1;
			creditRecord.nAsterisk1 = transRecord.CrPostRec ? (short)1 : (short)0;
			data.Add(creditRecord);
		}

		/// <summary>
		/// First bank block: transactions loaded by status from the base date through the statement
		/// end, written as account type 0, section 0, entry 0.
		/// </summary>
		protected void WriteTransactionsBeforeStmtEnd(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
		{
            AcctRecSumRptDataList brSumList = new AcctRecSumRptDataList();
			brSumList.LoadAccountRecTransByStatus(brSumInfoData.Id, SimplyBaseDate.BDATE, brSumInfoData.StatEnd);
			this.WriteTransactions(ref data, brSumInfoData, brSumList, 0, 0, 0);
		}

		protected void WriteOutstandingTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, bool afterStmtEnd)
		{
			// Before the statement end the window runs from the base date to StatEnd; after it,
			// from the day after StatEnd to DatePosted, or to StatEnd when DatePosted is null.
			DateTime? fromDate = afterStmtEnd ? SimplyBaseDate.IncreaseDays(brSumInfoData.StatEnd, 1) : SimplyBaseDate.BDATE;
			DateTime? toDate = afterStmtEnd ? brSumInfoData.DatePosted ?? brSumInfoData.StatEnd : brSumInfoData.StatEnd;
            AcctRecSumRptDataList brSumList = new AcctRecSumRptDataList();
			// Section 1 holds outstanding items up to the statement end and section 2 holds those
			// after it.
			short sectionType = afterStmtEnd ? (short)2 : (short)1;
			// ShowPostReconciliation picks which loader fills the list; both get the same account,
			// reconciliation id, posting flag and window.
			if(Opts.ShowPostReconciliation)
			{
				brSumList.LoadAccountRecTrOStdAfterPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, fromDate, toDate);
			}
			else
			{
				brSumList.LoadAccountRecTrOStdAtPost(brSumInfoData.AcctId, brSumInfoData.Id, brSumInfoData.Posted, fromDate, toDate, false);
			}
			this.WriteTransactions(ref data, brSumInfoData, brSumList, 0, sectionType, 0);
		}

		/// <summary>
		/// Ledger counterpart of the bank blocks: loads ledger transactions for the window, writes
		/// them as account type 1, entry 0, then appends a zero-amount entry-1 row for the same
		/// section.
		/// </summary>
		protected void WriteGLTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, bool afterStmtEnd)
		{
			// The before-statement window starts the day after LastRC instead of at the base date,
			// so it covers only dates after LastRC up to StatEnd.
			DateTime? fromDate = afterStmtEnd ? SimplyBaseDate.IncreaseDays(brSumInfoData.StatEnd, 1) : SimplyBaseDate.IncreaseDays(brSumInfoData.LastRC, 1);
			DateTime? toDate = afterStmtEnd ? brSumInfoData.DatePosted ?? brSumInfoData.StatEnd : brSumInfoData.StatEnd;
			AcctRecSumRptDataList brSumList = new AcctRecSumRptDataList();
			// Unlike the bank side, the before-statement ledger rows stay in section 0, not
			// section 1.
			short sectionType = afterStmtEnd ? (short)2 : (short)0;
			if(Opts.ShowPostReconciliation)
			{
				brSumList.LoadAccountRecTrByAcctAndDate(brSumInfoData.AcctId, brSumInfoData.Id, fromDate, toDate, true);
			}
			else
			{
				brSumList.LoadAccountRecTrAtPost(brSumInfoData.AcctId, brSumInfoData.Id, fromDate, toDate, true);
			}
			this.WriteTransactions(ref data, brSumInfoData, brSumList, 1, sectionType, 0);

			// This row has a zero amount and copies RunningBalance without changing it, so it adds
			// an entry-type 1 group to the section without altering the totals.
			AcctRecSummaryReportRecord glHeaderRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			glHeaderRecord.SortedBrId = SortedBrId;
			glHeaderRecord.BrSummComment = BrSummComment;
			glHeaderRecord.Amount = new Money(0.0d, Acct.Currency.ID);
			glHeaderRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			glHeaderRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			glHeaderRecord.AcctType = 1;
			glHeaderRecord.SectionType = sectionType;
			glHeaderRecord.EntryType = 1;
			glHeaderRecord.AmtType = 0;
			data.Add(glHeaderRecord);
		}

		/// <summary>
		/// Writes two entry-type 2 rows: income (AmtType 0) from type-0 journal entries and expense
		/// (AmtType 1) from type-1 entries. Each is the rounded sum of non-zero amounts posted
		/// inside the window, and both are added to RunningBalance. forGL only switches the account
		/// type between bank (0) and ledger (1).
		/// </summary>
		protected void WriteBankTransactions(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumJERptDataList brSumJEList, bool afterStmtEnd, bool forGL)
		{
			// fromDate is exclusive and toDate inclusive in the filters below, so the windows are
			// (LastRC, StatEnd] before the statement end and (StatEnd, DatePosted] after it.
			DateTime? fromDate = afterStmtEnd ? brSumInfoData.StatEnd : brSumInfoData.LastRC;
			DateTime? toDate = afterStmtEnd ? brSumInfoData.DatePosted : brSumInfoData.StatEnd;
			AcctRecSumJERptDataList bankDepositList = brSumJEList.GetSumJEByType(0);
			AcctRecSumJERptDataList bankIOList = brSumJEList.GetSumJEByType(1);

			short acctType = forGL ? (short)1 : (short)0;
			short sectionType = afterStmtEnd ? (short)2 : (short)0;

			double amount = 0.0d;

			AcctRecSummaryReportRecord bankIncomeRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			bankIncomeRecord.SortedBrId = SortedBrId;
			bankIncomeRecord.BrSummComment = BrSummComment;
			bankIncomeRecord.AcctType = acctType;
			bankIncomeRecord.SectionType = sectionType;
			bankIncomeRecord.EntryType = 2;
			bankIncomeRecord.AmtType = 0;
			// When toDate is null, for example after the statement end with no DatePosted, the
			// loop is skipped and the row is written with a zero sum.
			if(toDate != null)
			{
                foreach(AcctRecSumJERptData item in bankDepositList)
				{
					if(SimplyBaseDate.IsGreaterThan(item.Posted, fromDate) && SimplyBaseDate.IsLesserEqualTo(item.Posted, toDate) && item.Amt != 0)
					{
						amount = MiscDll.DiscardDecs(amount + item.Amt, Acct.Currency.DecPlace);
					}
				}
			}
			// Income uses the inherited Sign as is, and the expense row below uses it negated.
			// With Sign 1, deposits of 30 and charges of 5 move RunningBalance by +30 and then by
			// -5.
			bankIncomeRecord.Amount = new Money(amount * Sign, Acct.Currency.ID);
			bankIncomeRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			RunningBalance = MiscDll.DiscardDecs(RunningBalance + bankIncomeRecord.Amount.Amount, Acct.Currency.DecPlace);
			bankIncomeRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			data.Add(bankIncomeRecord);

			AcctRecSummaryReportRecord bankExpenseRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			bankExpenseRecord.SortedBrId = SortedBrId;
			bankExpenseRecord.BrSummComment = BrSummComment;
			bankExpenseRecord.AcctType = acctType;
			bankExpenseRecord.SectionType = sectionType;
			bankExpenseRecord.EntryType = 2;
			bankExpenseRecord.AmtType = 1;
			// The accumulator is shared with the income loop, so it must be reset before the
			// expenses are summed.
			amount = 0.0d;
			if(toDate != null)
			{
				foreach(AcctRecSumJERptData item in bankIOList)
				{
					if(SimplyBaseDate.IsGreaterThan(item.Posted, fromDate) && SimplyBaseDate.IsLesserEqualTo(item.Posted, toDate) && item.Amt != 0)
					{
						amount = MiscDll.DiscardDecs(amount + item.Amt, Acct.Currency.DecPlace);
					}
				}
			}
			bankExpenseRecord.Amount = new Money(amount * this.Sign*(-1), Acct.Currency.ID);
			bankExpenseRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			RunningBalance = MiscDll.DiscardDecs(RunningBalance + bankExpenseRecord.Amount.Amount, Acct.Currency.DecPlace);
			bankExpenseRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			data.Add(bankExpenseRecord);
		}

		/// <summary>
		/// Sums every non-zero type-2 journal entry into one entry-type 3 row in section 0, with no
		/// date filter. It uses the same debit-type sign rule as WriteTransactions and adds the
		/// result to RunningBalance.
		/// </summary>
		protected void WriteAdjustmentRequired(ref List<object> data, AcctRecSumInfoRptData brSumInfoData, AcctRecSumJERptDataList brSumJEList, bool forGL)
		{
			AcctRecSumJERptDataList reversingJEList = brSumJEList.GetSumJEByType(2);

			AcctRecSummaryReportRecord adjustmentRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			
			short acctType = forGL ? (short)1 : (short)0;
			double amount = 0.0d;
			
			adjustmentRecord.SortedBrId = SortedBrId;
			adjustmentRecord.BrSummComment = BrSummComment;
			adjustmentRecord.AcctType = acctType;
			adjustmentRecord.SectionType = 0;
			adjustmentRecord.EntryType = 3;
			adjustmentRecord.AmtType = 0;
			foreach(AcctRecSumJERptData item in reversingJEList)
			{
				if(item.Amt != 0)
				{
					amount = MiscDll.DiscardDecs(amount + (this.AcctDrType ? item.Amt : -item.Amt), Acct.Currency.DecPlace);
				}
			}
			adjustmentRecord.Amount = new Money(amount, Acct.Currency.ID);
			adjustmentRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			RunningBalance = MiscDll.DiscardDecs(RunningBalance + adjustmentRecord.Amount.Amount, Acct.Currency.DecPlace);
			adjustmentRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			data.Add(adjustmentRecord);
		}

		/// <summary>
		/// Used for reconciliations below version 11000. Instead of ledger detail it writes one
		/// header-only row in section 3 and restarts both balances at BalOnPost.
		/// </summary>
		protected void WriteGLOldReport(ref List<object> data, AcctRecSumInfoRptData brSumInfoData)
		{
			AcctRecSummaryReportRecord reportRecord = new AcctRecSummaryReportRecord(brSumInfoData, Acct.Currency.ID);
			BalFwd = RunningBalance = brSumInfoData.BalOnPost;
			reportRecord.SortedBrId = SortedBrId;
			reportRecord.BrSummComment = BrSummComment;
			reportRecord.IsGroupHeaderOnly = true;
			reportRecord.BalFwd = new Money(BalFwd, Acct.Currency.ID);
			reportRecord.RunningBal = new Money(RunningBalance, Acct.Currency.ID);
			reportRecord.AcctType = 1;
			reportRecord.SectionType = 3;
			reportRecord.EntryType = 0;
			reportRecord.EntryType = 0;
			reportRecord.nAsterisk2 = 2;
			data.Add(reportRecord);
		}

		#endregion

		/// <summary>
		/// Builds every report row in one pass over the reconciliations. For each reconciliation
		/// the order is fixed: bank transactions, bank income/expense, adjustment, outstanding
		/// items, then the ledger block. The order matters because each Write call continues the
		/// RunningBalance left by the previous one.
		/// </summary>
		protected override RawData CreateRawData()
		{
			AcctRecSumInfoRptDataList brSumInfoList = new AcctRecSumInfoRptDataList();
			AcctRecSumJERptDataList brSumJEList = new AcctRecSumJERptDataList();
			List<object> data = new List<object>();
			int sortedBrId = 0;

			// Initialize class variables that will later be used to store special info for each data row
			this.InitBrReportVars();

			// Load the Reconciliation info for the supplied account
			// Each transaction is later extracted from the items in this list
			brSumInfoList.Load(Opts.AccountDateRange.Account.AcctNumAsID,
							Opts.AccountDateRange.StartDate,
							Opts.AccountDateRange.EndDate,
							Opts.ReportByReconDate, false);

			// Stores the reconciliation count in the inherited RecCount before the loop that
			// updates progress once per item.
			RecCount = brSumInfoList.Count;

			foreach(AcctRecSumInfoRptData brSumInfoData in brSumInfoList)
			{
				CalculateAndUpdateProgress();

				// Journal entries for the current reconciliation
				brSumJEList.Clear();
				brSumJEList.Load(brSumInfoData.Id);

				// Journal entries holding the comment for this reconciliation
				AcctRecSumJERptDataList preferencesList = brSumJEList.GetSumJEByType(2);

				// Only the first type-2 entry's comment is passed on; the same type-2 entries
				// later feed WriteAdjustmentRequired.
				InitVarsFromSummInfo(brSumInfoData, preferencesList[0].Comment);

				// Each reconciliation gets the next sequential SortedBrId, starting at 0. This is
				// the key of the outermost grouping, so rows from different reconciliations never
				// share a group.
				SortedBrId = sortedBrId++;
				// Both balances start at the reconciliation's balance forward before the bank
				// block is written.
				BalFwd = RunningBalance = brSumInfoData.BalFwd;

				// Reconciliation transactions
				WriteTransactionsBeforeStmtEnd(ref data, brSumInfoData);
				WriteBankTransactions(ref data, brSumInfoData, brSumJEList, false, false);
				WriteAdjustmentRequired(ref data, brSumInfoData, brSumJEList, false);

				// Reconciliations below version 11000 get only the three bank blocks above plus
				// the old-style ledger header.
				if(brSumInfoData.Version >= 11000)
				{
					// Moving BalFwd up to the current RunningBalance makes the next section's rows
					// carry the balance reached so far, which the section summary reads through
					// BalFwdCol.
					BalFwd = RunningBalance;
					WriteOutstandingTransactions(ref data, brSumInfoData, false);
					if(ShowReconDateSection)
					{
						BalFwd = RunningBalance;
						WriteOutstandingTransactions(ref data, brSumInfoData, true);
						WriteBankTransactions(ref data, brSumInfoData, brSumJEList, true, false);
					}
				}

				// General Ledger transactions
				if(brSumInfoData.Version >= 11000)
				{
					// The ledger block restarts from its own opening balance, taken from
					// InitBalFwdForGLSection, instead of continuing the bank running balance.
					BalFwd = RunningBalance = InitBalFwdForGLSection(brSumInfoData);
					WriteGLTransactions(ref data, brSumInfoData, false);
					WriteBankTransactions(ref data, brSumInfoData, brSumJEList, false, true);
					WriteAdjustmentRequired(ref data, brSumInfoData, brSumJEList, true);
					if(ShowReconDateSection)
					{
						BalFwd = RunningBalance;
						WriteGLTransactions(ref data, brSumInfoData, true);
						WriteBankTransactions(ref data, brSumInfoData, brSumJEList, true, true);
					}
				}
				else
				{
					// ConvertedData is set when any reconciliation below version 11000 is met, and
					// it stays set for the rest of the loop.
					ConvertedData = true;
					WriteGLOldReport(ref data, brSumInfoData);
				}
			}

			// Convert from List<object> into TabularData
			ListData listData = new ListData(data);
			// Sort ID -1 gives the fixed ascending AmtType sort, so debit or income rows (0) come
			// before credit or expense rows (1).
			listData.Sort = this.CreateNonColumnSort(-1, false);
			return listData;
		}

        /// <summary>
        /// Only -1 produces a sort; any other ID returns an empty list.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sorts = new List<DataSort>(1);

            // Do not allow custom col sorts for this report
            if (sortID == -1)
            {
                sorts.Add(new DataSort(new PropertySort("AmtType"), DataSort.SORT_DIRECTION.ASCENDING));
            }
            return sorts;
        }

		/// <summary>
		/// Maps column IDs 0 to 4 to the record properties Description, Amount, Asterisk1,
		/// BlankZeroCol and Asterisk2; any other ID returns null.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn tableColumn = null;

			// Get Currency format for alternate columns if applicable
			CurrencyInfo currInfo = new CurrencyInfo();
			// currInfo is filled for the report's account, and only its decimal places are used,
			// to build the number format shared by both money columns.
			AccountListRecMgr.Instance.IsForeignAccount(Opts.AccountDateRange.Account, ref currInfo);
			string currencyFormat = SimplyFormat.FormatNegFloat(0.0d, currInfo.DecPlace, 4u);

			switch (col.ID)
			{
				case 0:
					tableColumn = ConvertToTextColumn(col, "Description");
					break;

				case 1:
					// Storing each Money column that uses the initial balance as an argument so that it 
					// can be initally set when processing a second pass
					BalFwdCol = ConvertToMoneyColumn(col, "BalFwd", string.Empty);

					// CreateDescriptor reads SubSectAmtCol and BalFwdCol for its section and entry
					// summaries, and they are set only in this case.
					tableColumn = SubSectAmtCol = ConvertToMoneyColumn(col, "Amount", currencyFormat);
					((MoneyColumn)tableColumn).ShowOnlyForeign = false;
					((MoneyColumn)tableColumn).ShowSymbol = false;
					((MoneyColumn)tableColumn).ExportZeroString = true;
					break;

				case 2:
					tableColumn = ConvertToTextColumn(col, "Asterisk1");
					break;

				case 3:
					tableColumn = ConvertToMoneyColumn(col, "BlankZeroCol", currencyFormat);
					((MoneyColumn)tableColumn).ShowOnlyForeign = false;
					((MoneyColumn)tableColumn).ShowSymbol = false;
					((MoneyColumn)tableColumn).ExportZeroString = true;
					break;

				case 4:
					tableColumn = ConvertToTextColumn(col, "Asterisk2");
					break;

			}
			return tableColumn;
		}

		protected override int DetailIndent
		{
			get { return 20; }
		}

		/// <summary>
		/// Adds four nested groupings to the base descriptor: reconciliation (SortedBrId), account
		/// type, section type and entry type. Each heading is 400 wide and repeats horizontally.
		/// </summary>
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

			// Account grouping
			List<DataGrouping> groupings = new List<DataGrouping>();
			TabularReportGrouping accountGrouping = new TabularReportGrouping("SortedBrId", "AcctNameHeading", 0);
			accountGrouping.GroupColumns[0].Width = 400;
			accountGrouping.RepeatHorizontal = true;
			accountGrouping.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			groupings.Add(accountGrouping);

			// Type grouping
			TabularReportGrouping typeGrouping = new TabularReportGrouping("AcctType", "AcctTypeHeading", 0);
			typeGrouping.GroupColumns[0].Width = 400;
			typeGrouping.RepeatHorizontal = true;
			typeGrouping.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			groupings.Add(typeGrouping);

			// Section grouping
			TabularReportGrouping sectionGrouping = new TabularReportGrouping("SectionType", "SectionTypeHeading", 5);
			sectionGrouping.GroupColumns[0].Width = 400;
			sectionGrouping.RepeatHorizontal = true;
			sectionGrouping.Style = Opts.CreateTextualStyle(RowType.DetailRow);

			// Section summary
			List<ColSummary> summaryColumns = new List<ColSummary>();
			// The section total combines the amount column with the balance forward column, so
			// each section total starts from the BalFwd its rows carry.
			summaryColumns.Add(new InitializedMoneySummary(3, SubSectAmtCol, BalFwdCol));
			ReportSummary summary = new ReportSummaryProperty("{0}", summaryColumns, "SectionTypeTotalLabel");
			summary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			sectionGrouping.AddSummary(summary);
			groupings.Add(sectionGrouping);

			// Entry grouping
			TabularReportGrouping entryGrouping = new TabularReportGrouping("EntryType", "EntryTypeHeading", 10);
			entryGrouping.GroupColumns[0].Width = 400;
			entryGrouping.RepeatHorizontal = true;
			entryGrouping.Style = Opts.CreateTextualStyle(RowType.DetailRow);

			// Entry summary
			List<ColSummary> summaryColumns2 = new List<ColSummary>();
			// Entry totals sum only the amount column, with no starting balance.
			summaryColumns2.Add(new MoneySummary(3, 1, SubSectAmtCol));
			ReportSummary summary2 = new ReportSummaryProperty("{0}", summaryColumns2, "EntryTypeTotalLabel");
			summary2.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			entryGrouping.AddSummary(summary2);
			groupings.Add(entryGrouping);

			descriptor.Groupings = groupings;

			return descriptor;
		}

		/// <summary>
		/// Creates the summary-specific viewer and attaches the report notes to it.
		/// </summary>
		protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			AcctRecSummaryReportViewer viewer = new AcctRecSummaryReportViewer(data, descriptor, Opts);
			if(viewer != null)
				AddReportNotes(viewer, true);
			return viewer;
		}
	}
}
