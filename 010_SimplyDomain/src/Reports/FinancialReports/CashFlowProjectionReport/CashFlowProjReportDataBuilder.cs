/*
 * Gathers the data for a cash flow projection report on one account: the opening balance as at the
 * report date, nonrecurring receipts and payments, and projected recurring transactions up to the
 * report end date. The constructor hands in the options model and the report builder, and every
 * method shares them. The builder receives progress updates and is polled between stages for a
 * user abort. Recurring data is loaded per journal into one reused header list. Each header
 * becomes a dated entry per occurrence, and each journal's entries are sorted by date and returned
 * as one inner list.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    public class CashFlowProjReportDataBuilder
    {
        #region Protected Members

        /// <summary>
        /// Report options read by every method: the account, the as-at date, the end date and the
        /// overdue and recurring flags.
        /// </summary>
        private CashFlowProjReportOptionsModel m_reportModel;
        /// <summary>
        /// Owning report builder, used only to advance the progress bar and to check whether the
        /// user aborted.
        /// </summary>
        private CashFlowProjReportBuilder m_reportBuilder;

        /// <summary>
        /// Start of the window for nonrecurring transactions. It is the base date when overdue
        /// transactions are included, so older items fall in range, and otherwise the as-at date.
        /// The cast requires the as-at date to have a value.
        /// </summary>
        protected System.DateTime ReportNonRecurTransStartDate
        {
            get 
            { 
                return m_reportModel.OverdueTrans 
                         ? SimplyBaseDate.NEWBDATE 
                         : (System.DateTime) m_reportModel.AsAtDate.AsAtDate; 
            }
        }

        #endregion Protected Members

        #region Constructor

        /// <summary>
        /// Both arguments are stored as given and used later by every data method.
        /// </summary>
        public CashFlowProjReportDataBuilder(CashFlowProjReportOptionsModel rptModel, CashFlowProjReportBuilder rptBuilder)
        {
            m_reportModel = rptModel;
            m_reportBuilder = rptBuilder;
        }

        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// Returns the account's balance as at the report's as-at date. The figure is in the
        /// account's own currency when that differs from the home currency. When the as-at date is
        /// the latest transaction date, the stored current balance already is that balance, so no
        /// journal query runs.
        /// </summary>
        public double GetOpeningBalanceAmount()
        {
            AcctNum AcctNum = new AcctNum(m_reportModel.AcctNum);
            Account account = new Account();
            account.Load(AcctNum);

            if (m_reportModel.AsAtDate.AsAtDate.Equals(CompShared.Instance.DateLatestTrans))
            {
                if (account.Currency.ID != CompOther.Instance.HomeCurrencyID)
                    return account.FrgnCurrentBalance.Amount;
                else
                    return account.CurrentBalance.Amount;
            }
            else
            {
                // Otherwise the balance is rebuilt: the account's journal amounts are summed from
                // the base date through the as-at date and added to the start balance.
                JourEntryBalForwardRptDataList journalEntryByAccountBalForwardData = new JourEntryBalForwardRptDataList();
                JourEntryFiscYrUtilTY JourEntryUtil = new JourEntryFiscYrUtilTY();

                journalEntryByAccountBalForwardData.SumJourEntryAmountsByIdDate(JourEntryUtil.GetJourEntTBName(), JourEntryUtil.GetJourEntAcctTBName(),
                                                                                m_reportModel.AcctNum, SimplyBaseDate.NEWBDATE, m_reportModel.AsAtDate.AsAtDate);

                // The foreign start balance is used for foreign-currency accounts, matching the
                // choice made in the branch above.
                double amt = account.Currency.ID != CompOther.Instance.HomeCurrencyID 
                            ? account.FrgnStartBalance.Amount : account.StartBalance.Amount;

                // The sum is read from the first row of the list, so the query must return at
                // least one row. Example: a start balance of 1,000.00 and journal entries summing
                // to 250.00 give an opening balance of 1,250.00.
                return amt + journalEntryByAccountBalForwardData[0].Amt;
            }
        }

        /// <summary>
        /// Loads the nonrecurring receipts dated from ReportNonRecurTransStartDate through the end
        /// date.
        /// </summary>
        public CashFlowProjRptNonRecurDataList GetReceiptTransReportData()
        {
            CashFlowProjRptNonRecurDataList nonRecurDataList = new CashFlowProjRptNonRecurDataList();
            nonRecurDataList.LoadReceiptTransData(ReportNonRecurTransStartDate, m_reportModel.EndDate, 0);
            return nonRecurDataList;
        }

        /// <summary>
        /// Uses the same window as the receipts, for nonrecurring payments.
        /// </summary>
        public CashFlowProjRptNonRecurDataList GetPaymentTransReportData()
        {
            CashFlowProjRptNonRecurDataList nonRecurDataList = new CashFlowProjRptNonRecurDataList();
            nonRecurDataList.LoadPaymentTransData(ReportNonRecurTransStartDate, m_reportModel.EndDate, 0);
            return nonRecurDataList;
        }

        /// <summary>
        /// Builds one date-sorted list of projected occurrences per recurring journal, in a fixed
        /// order: general, purchase, sale, payment, payroll, inventory adjustment. Each stage ends
        /// by setting the progress bar to a fixed value and checking for an abort. On abort the
        /// lists built so far are returned, so callers can receive fewer than six inner lists. Only
        /// the general journal stage uses the currency argument.
        /// </summary>
        public List<List<CashFlowProjRptData>> GetRecurTransReportData(CurrencyInfo currency)
        {
            SAReport.InitTaxInMemory();
            List<List<CashFlowProjRptData>> overdueData = new List<List<CashFlowProjRptData>>();

            // With overdue transactions included, headers are loaded from the base date instead of
            // the as-at date, matching ReportNonRecurTransStartDate.
            DateTime? startDate = m_reportModel.AsAtDate.AsAtDate;

            if (m_reportModel.OverdueTrans)
            {
                startDate = SimplyBaseDate.NEWBDATE;
            }
            DateTime? endDate = m_reportModel.EndDate;

            // One header list is reused for all six journals. It is cleared before each reload so
            // that headers from the previous journal are not processed again.
            CashFlowProjRptRecurHeaderDataList headerDataList = new CashFlowProjRptRecurHeaderDataList();

            int acctId = m_reportModel.AcctNum.AcctNumAsID;

            headerDataList.LoadGeneralTransHeaderData(startDate, endDate, acctId);
            overdueData.Add(ProcessGeneralTransHeaderData(headerDataList, currency));

            m_reportBuilder.UpdateProgressBar(592);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();
            // The purchase and sale header loads take no account number. For those two, the
            // account enters only through the per-header amount calls.
            headerDataList.LoadPurchaseTransHeaderData(startDate, endDate);
            overdueData.Add(ProcessPurchaseTransHeaderData(headerDataList));

            m_reportBuilder.UpdateProgressBar(634);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();
            headerDataList.LoadSaleTransHeaderData(startDate, endDate);
            overdueData.Add(ProcessSaleTransHeaderData(headerDataList));

            m_reportBuilder.UpdateProgressBar(676);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();
            headerDataList.LoadPaymentTransHeaderData(startDate, endDate, m_reportModel.AcctNum.AcctNumAsID);
            overdueData.Add(ProcessPaymentTransHeaderData(headerDataList));

            m_reportBuilder.UpdateProgressBar(718);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();
            headerDataList.LoadPayrollTransHeaderData(startDate, endDate, m_reportModel.AcctNum.AcctNumAsID);
            overdueData.Add(ProcessPayrollTransHeaderData(headerDataList));

            m_reportBuilder.UpdateProgressBar(760);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();
            headerDataList.LoadInvAdjTransHeaderData(startDate, endDate, m_reportModel.AcctNum.AcctNumAsID);
            overdueData.Add(ProcessInvAdjTransHeaderData(headerDataList));

            m_reportBuilder.UpdateProgressBar(800);

            if (m_reportBuilder.IsUserAborted)
                return overdueData;

            headerDataList.Clear();

            return overdueData;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Sorts in place with the report's date comparer. List.Sort is not stable, so entries with
        /// equal dates may not keep their insertion order.
        /// </summary>
        private void SortListByDate(List<CashFlowProjRptData> rawDataList)
        {
            IComparer<CashFlowProjRptData> dateComparer = new CashFlowProjRptDateComparer<CashFlowProjRptData>();
            rawDataList.Sort(dateComparer);
        }

        #region ProcessHeaderData methods

        /// <summary>
        /// Turns each recurring general journal header into one entry per due date, from its next
        /// due date through the end date. Headers whose total for the account is zero are skipped.
        /// The amount comes from the account, the header, the multi-currency setting, the home
        /// currency and the requested currency.
        /// </summary>
        private List<CashFlowProjRptData> ProcessGeneralTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList, CurrencyInfo currency)
        {
            int acctId = m_reportModel.AcctNum.AcctNumAsID;
            bool useMultiCurr = CompOther.Instance.UseMultiCurr;
            int homeCurrID = CompOther.Instance.HomeCurrencyID;
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;
            foreach (CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                // Moves the bar from 550 toward 592 as headers are processed, using integer
                // division. Example: with 3 headers the values are 564, 578 and 592. An empty list
                // never enters the loop, so a zero count is never used as a divisor.
                m_reportBuilder.UpdateProgressBar((++i) * 42 / totalCount + 550);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                recorData.Amount = CashFlowProjRptDataService.GetRecurGeneralJourTotalAmountByAcctId(acctId, recurDataHdr.HeaderId, useMultiCurr, homeCurrID, currency.ID);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_GENERAL;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = recurDataHdr.NextDueDate;
                    recorData.RptJourType = (int) REPORT_JOURNAL_TYPES.REPORT_JOUR_GENERAL;

                    DateTime? localDate = recorData.Date;
                    // This is a lifted comparison, so a null date or a null end date ends the
                    // loop. Example: if RCNextPeriod steps a monthly header from 15 January and
                    // the end date is 31 March, entries are made for 15 January, 15 February and
                    // 15 March. The step to 15 April then stops the loop.
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        // A clone is made for the next occurrence so that the entry already added
                        // keeps its own date. The last clone, dated past the end date, is dropped.
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        /// <summary>
        /// Uses the same expansion as the general journal, for recurring purchases. The amount call
        /// receives the next due date by reference and may move it, and the entry's first date is
        /// the value after the call.
        /// </summary>
        private List<CashFlowProjRptData> ProcessPurchaseTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList)
        {
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;

            foreach( CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                m_reportBuilder.UpdateProgressBar((++i) * 84 / totalCount + 550 + 42);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                // The cast requires the header to have a next due date.
                DateTime purchaseTransDate = (DateTime)recurDataHdr.NextDueDate;
                recorData.Amount = SAReport.GetRecurPurchaseTransAmount(ref purchaseTransDate, (DateTime) m_reportModel.EndDate, recurDataHdr.HeaderId, m_reportModel.AcctNum.AcctNumAsID, m_reportModel.RecurTrans);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_PURCHASE;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = purchaseTransDate;
                    recorData.RptJourType = (int)REPORT_JOURNAL_TYPES.REPORT_JOUR_PURCHASE;


                    DateTime? localDate = recorData.Date;
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        /// <summary>
        /// Uses the same expansion for recurring sales. The amount call also takes the credit card
        /// sales option and, as with purchases, may move the start date passed by reference.
        /// </summary>
        private List<CashFlowProjRptData> ProcessSaleTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList)
        {
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;

            foreach (CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                m_reportBuilder.UpdateProgressBar((++i) * 126 / totalCount + 550 + 84);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                DateTime saleTransDate = (DateTime)recurDataHdr.NextDueDate;
                recorData.Amount = SAReport.GetRecurSaleTransAmount(ref saleTransDate, (DateTime) m_reportModel.EndDate, recurDataHdr.HeaderId, m_reportModel.AcctNum.AcctNumAsID, 
                                                                        m_reportModel.RecurTrans, m_reportModel.RecurCreditCardSales);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_SALE;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = saleTransDate;
                    recorData.RptJourType = (int) REPORT_JOURNAL_TYPES.REPORT_JOUR_SALE;

                    DateTime? localDate = recorData.Date;
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        /// <summary>
        /// Uses the same expansion for recurring payments. The amount depends only on the header
        /// and the account, and the first date is the header's next due date.
        /// </summary>
        private List<CashFlowProjRptData> ProcessPaymentTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList)
        {
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;
            foreach (CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                m_reportBuilder.UpdateProgressBar((++i) * 168 / totalCount + 550 + 126);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                recorData.Amount = SAReport.GetRecurPaymentTransAmount(recurDataHdr.HeaderId, m_reportModel.AcctNum.AcctNumAsID);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_PAYMENT;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = recurDataHdr.NextDueDate;
                    recorData.RptJourType = (int)REPORT_JOURNAL_TYPES.REPORT_JOUR_PAYMENT;

                    DateTime? localDate = recorData.Date;
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        /// <summary>
        /// Uses the same expansion for recurring payroll. The amount is worked out from the as-at
        /// date and the header, without the account number, and the cast requires the as-at date to
        /// have a value.
        /// </summary>
        private List<CashFlowProjRptData> ProcessPayrollTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList)
        {
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;
            foreach ( CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                m_reportBuilder.UpdateProgressBar((++i) * 210 / totalCount + 550 + 168);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                recorData.Amount = SAReport.GetRecurPayrollTransAmount((DateTime) m_reportModel.AsAtDate.AsAtDate, recurDataHdr.HeaderId);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_PAYROLL;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = recurDataHdr.NextDueDate;
                    recorData.RptJourType = (int)REPORT_JOURNAL_TYPES.REPORT_JOUR_PAYROLL;

                    DateTime? localDate = recorData.Date;
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        /// <summary>
        /// Uses the same expansion for recurring inventory adjustments, with the amount taken from
        /// the header's total for the account.
        /// </summary>
        private List<CashFlowProjRptData> ProcessInvAdjTransHeaderData(CashFlowProjRptRecurHeaderDataList recurHdrDataList)
        {
            int acctId = m_reportModel.AcctNum.AcctNumAsID;
            List<CashFlowProjRptData> generalTransData = new List<CashFlowProjRptData>();
            int i = 0;
            int totalCount = recurHdrDataList.Count;

            foreach (CashFlowProjRptRecurHeaderData recurDataHdr in recurHdrDataList)
            {
                m_reportBuilder.UpdateProgressBar((++i) * 250 / totalCount + 550 + 210);
                CashFlowProjRptData recorData = new CashFlowProjRptData();
                recorData.Amount = CashFlowProjRptDataService.GetRecurInvAdjJourTotalAmountByAcctId(acctId, recurDataHdr.HeaderId);

                if (recorData.Amount != 0.0)
                {
                    recorData.Journal = (int)SA_JOURNALS.JOUR_INVENTORY_ADJUST;
                    recorData.RCHdrId = recurDataHdr.HeaderId;
                    recorData.Description = recurDataHdr.RCName;
                    recorData.Date = recurDataHdr.NextDueDate;
                    recorData.RptJourType = (int)REPORT_JOURNAL_TYPES.REPORT_JOUR_INV_ADJ;

                    DateTime? localDate = recorData.Date;
                    while (localDate <= m_reportModel.EndDate)
                    {
                        generalTransData.Add(recorData);
                        localDate = RcFrequency.Create((RC_FREQUENCY_TYPES)recurDataHdr.Frequency).RCNextPeriod(localDate, true, recurDataHdr.IsEndMonth);
                        recorData = recorData.Clone();
                        recorData.Date = localDate;
                    }
                }
            }

            // sort it by date
            SortListByDate(generalTransData);
            return generalTransData;
        }

        #endregion ProcessHeaderData methods

        /// <summary>
        /// Merges two lists that are each already sorted by date into one sorted list, leaving both
        /// inputs unchanged. On equal dates the entry from the first list is taken first. Example:
        /// first-list dates 1, 3 and second-list dates 2, 3 merge as 1, 2, 3 from the first list,
        /// then 3 from the second.
        /// </summary>
        private List<CashFlowProjRptData> SortListsByDate(List<CashFlowProjRptData> firstList, List<CashFlowProjRptData> secondList)
        {
            List<CashFlowProjRptData> newList = new List<CashFlowProjRptData>();
            int firstListItem = 0;
            int secondListItem = 0;
            int firstListTotalCount = firstList.Count;
            int secondListTotalCount = secondList.Count;
            // These flags say whether each list still has an unread entry. Both start false for
            // empty lists, so two empty lists give an empty result.
            bool bMemberOfFirstList = firstListItem < firstListTotalCount;
            bool bMemberOfSecondList = secondListItem < secondListTotalCount;

            // These placeholders are replaced by real entries before any date comparison that can
            // add them.
            CashFlowProjRptData firstListData = new CashFlowProjRptData();
            CashFlowProjRptData secondListData = new CashFlowProjRptData();

            while (bMemberOfFirstList || bMemberOfSecondList)
            {
                if (bMemberOfFirstList)
                    firstListData = firstList[firstListItem];

                if (bMemberOfSecondList)
                    secondListData = secondList[secondListItem];

                // Takes the first list's entry when the second list is used up or the second
                // list's date is not earlier.
                if (bMemberOfFirstList && (!bMemberOfSecondList || firstListData.Date <= secondListData.Date))
                {
                    newList.Add(firstListData);
                    firstListItem++;
                }
                // && binds tighter than ||, so this takes the second list's entry when the first
                // date is later or the first list is used up. When both dates are set, the two
                // conditions exclude each other for the same pair, so each pass adds exactly one
                // entry.
                if (bMemberOfFirstList && bMemberOfSecondList && firstListData.Date > secondListData.Date || !bMemberOfFirstList)
                {
                    newList.Add(secondListData);
                    secondListItem++;
                }
                // The flags are recomputed after each pass, and the loop ends once both lists are
                // used up.
                bMemberOfFirstList = firstListItem < firstListTotalCount;
                bMemberOfSecondList = secondListItem < secondListTotalCount;
            }

            return newList;
        }

        #endregion Private Methods
    }
}
