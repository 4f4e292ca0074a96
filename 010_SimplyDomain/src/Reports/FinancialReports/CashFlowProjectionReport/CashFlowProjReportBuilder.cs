/*
 * Builds the rows of a cash flow projection report for the bank account chosen in the report
 * options, and the closing summary figures for it. GetReportData drives the sequence: opening
 * balance row, receipts and payments from the data builder when the account is the default receipt
 * or payment bank for its currency, then recurring transactions if enabled. The lists are merged
 * by date, given a running balance and an end balance row, and the last row of each date is marked
 * through BalanceSpecial. GetBalanceAmounts and CreateLast3BalanceRows read those marked balances
 * to produce net change, lowest and highest balance rows. Progress is reported on a 0 to 900
 * scale, and each abort check returns the list built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;
using Simply.Domain.CompanySettings;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// Abstract base for the cash flow projection report and chart builders; concrete subclasses
    /// call GetReportData and the last-three-rows helpers, while the drill-down behaviour comes
    /// from ReportBuilderDrillToReport.
    /// </summary>
    public abstract class CashFlowProjReportBuilder : Simply.Domain.Reports.Support.ReportBuilderDrillToReport
    {
        #region > Member Methods <

        /// <summary>
        /// Updates the progress bar.
        /// </summary>
        /// <param name="progress">The progress value.</param>
        public void UpdateProgressBar(int progress)
        {
            // Public wrapper around the protected UpdateProgress, so code outside this class
            // hierarchy can move the progress bar on the same 0 to 900 scale used by
            // GetReportData.
            this.UpdateProgress(progress);
        }

        /// <summary>
        /// Allow external users to check if user has triggered Abort on Progress Dlg
        /// </summary>
        public bool IsUserAborted
        {
            get
            {
                return this.IsAborted;
            }
        }

        protected CashFlowProjReportOptionsModel Options
        {
            get
            {
                // The as cast yields null when OptionsModel is another type, and every member
                // below that reads Options would then throw a NullReferenceException.
                return this.OptionsModel as CashFlowProjReportOptionsModel;
            }
        }

        protected DateTime ReportNonRecurTransStartDate
        {
            get
            {
                // With overdue transactions on, the lower date bound drops to the base date, so
                // invoices already past due before the as-at date stay in the report; otherwise
                // only items dated on or after the as-at date are kept.
                if (Options.OverdueTrans)
                    return SimplyBaseDate.NEWBDATE;
                else
                    return Options.AsAtDate.AsAtDate.Value;
            }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The viewer is given the same options object, so its display matches the settings
            // used to build the data.
            CashFlowProjReportViewer viewer = new CashFlowProjReportViewer(data, descriptor, this.Options);
            return viewer;
        }

        protected List<CashFlowProjRptData> GetReportData()
        {
            List<CashFlowProjRptData> rptData = new List<CashFlowProjRptData>();

            //Set progress to 0
            this.UpdateProgress(0);

            // The data builder receives this builder, giving it access to the options and to
            // progress and abort state while it queries.
            CashFlowProjReportDataBuilder dataService = new CashFlowProjReportDataBuilder(this.Options, this);

            //Get Opening Balance (_total on cusven_pay & cusven_rec)
            CashFlowProjRptData openBalData = new CashFlowProjRptData();
            // The opening balance row is built first but is only inserted into the list by
            // CombineRptListsByDateTransType, where it is placed at index 0.
            openBalData.FillOpenBalanceData(dataService.GetOpeningBalanceAmount(), Options.AsAtDate.AsAtDate);

            //Cannot "Return Empty Report" yet because it is determined by content of the Report List
            if (this.IsAborted)
                return rptData;

            //Set progress to 50
            this.UpdateProgress(50);

            //Get Currency of selected Account from Options
            CurrencyInfo currency = new CurrencyInfo();
            // currency is passed by ref and its ID is used from here on as the account's currency;
            // the bool result of IsForeignAccount is ignored.
            Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.IsForeignAccount(Options.AcctNum, ref currency);

            //Get all Foreign Currencies with Receipt and Payment Default Accts
            List<int> frgnCurrReceiptList = new List<int>();
            List<int> frgnCurrPaymentList = new List<int>();

            // Collects every non-home currency that has a foreign bank set up for receipts (AR) or
            // payments (AP); IncludeEntryBasedonCurrency uses these lists to keep such
            // transactions off the home-currency report.
            foreach (CurrencyInfo info in Currencies.Instance.CurrencyInfoList)
            {
                if (info.ID != CompOther.Instance.HomeCurrencyID)
                {
                    if (BankDataService.AnyForeignBankByModCurrencyId((short)ModuleId.AR, info.ID))
                    {
                        frgnCurrReceiptList.Add(info.ID);
                    }
                    if (BankDataService.AnyForeignBankByModCurrencyId((short)ModuleId.AP, info.ID))
                    {
                        frgnCurrPaymentList.Add(info.ID);
                    }
                }
            }

            //Get Receipt Transactions (if chosen)
            List<CashFlowProjRptData> receiptRptList = new List<CashFlowProjRptData>();
            // Receipts are only projected when the selected account is the default receipt bank
            // account for its currency; otherwise receiptRptList stays empty and adds nothing to
            // the merge.
            IAcctNum defAcct = LinkedAccountsUtil.GetDefaultBankAccountId((short)ModuleId.AR, currency.ID);
            if (Options.AcctNum.AcctNumAsID == defAcct.AcctNumAsID)
            {
                CashFlowProjRptNonRecurDataList receiptTransRawList = dataService.GetReceiptTransReportData();
                receiptRptList = ProcessReceiptTransReportData(receiptTransRawList, currency, frgnCurrReceiptList);
                this.SortListByDate(receiptRptList);
            }

            //Cannot "Return Empty Report" yet because it is determined by content of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 300
            this.UpdateProgress(300);

            //Get Payment Transactions (if chosen)
            List<CashFlowProjRptData> paymentRptList = new List<CashFlowProjRptData>();
            // defAcct is reused for the payments side, and the same rule applies with the default
            // payment bank account.
            defAcct = LinkedAccountsUtil.GetDefaultBankAccountId((short)ModuleId.AP, currency.ID);
            if (Options.AcctNum.AcctNumAsID == defAcct.AcctNumAsID)
            {
                CashFlowProjRptNonRecurDataList paymentTransRawList = dataService.GetPaymentTransReportData();
                paymentRptList = ProcessPaymentTransReportData(paymentTransRawList, currency, frgnCurrPaymentList);
                this.SortListByDate(paymentRptList); 
            }

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 550
            this.UpdateProgress(550);

            //Get Recurring Transactions (if chosen)
            List<CashFlowProjRptData> recurTransRptList = new List<CashFlowProjRptData>(0);

            // Recurring transactions need both the version feature and the user's option; when
            // either is off, the empty list makes the later merge a no-op for this source.
            if (VersionFactoryDomain.Instance.HasCashFlowProjReportRecurTrans() && Options.RecurTrans)
            {
                List<List<CashFlowProjRptData>> recurRawList = new List<List<CashFlowProjRptData>>();
                recurRawList = dataService.GetRecurTransReportData(currency);
                recurTransRptList = this.SortRecurTransList(recurRawList);
            }

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 800
            this.UpdateProgress(800);

            // From here on the list always starts with the opening balance row, which
            // CalculateBalanceForList and SetBalanceSpecial both depend on.
            rptData = this.CombineRptListsByDateTransType(openBalData, receiptRptList, paymentRptList, recurTransRptList);

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 850
            this.UpdateProgress(850);

            //Calculate Balance for each row
            this.CalculateBalanceForList(rptData);

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 870
            this.UpdateProgress(870);

            //Finally, add Last (End Balance) Record
            CashFlowProjRptData endBalData = new CashFlowProjRptData();
            //Use the last balance (save for the last row's, which is, obviously, empty)
            endBalData.FillEndBalanceRow(rptData[rptData.Count - 1].Balance, Options.EndDate);

            // rptData holds at least the opening row at this point, so Count - 1 is a valid index
            // for the balance carried into the end row.
            rptData.Add(endBalData);

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 

            //Set progress to 880
            this.UpdateProgress(880);

            // Must run after balances are computed and the end row is added, because
            // SetBalanceSpecial stops at the end row and copies the last regular balance into it.
            this.SetBalanceSpecial(rptData);

            //Cannot "Return Empty Report" yet because it is determined by contents of the Report List
            if (this.IsAborted)
                return rptData; 
            //Set progress to 900
            this.UpdateProgress(900);

            // Progress stops at 900 here; the rest of the scale is left to the caller.
            return rptData;
        }

        /// <summary>
        /// A footer is added only for foreign-currency accounts; the localized statement text is a
        /// format string that receives the currency description.
        /// </summary>
        protected override void AddReportNote()
        {
            CurrencyInfo currency = GetAccountCurrency();

            if (!currency.IsHome)
            {
                string statement = SimplyLanguage.Instance.GetString("Statemen", "STMTFORAMT");
                statement = string.Format(statement, currency.Description);
                this.Viewer.AddReportFooter(statement, CreateTextualStyle(RowType.DetailRow));
            }
        }
        
        #region Last Three Rows
        /// <summary>
        /// Expects a list with the opening row first and the end balance row last, with
        /// BalanceSpecial already set by SetBalanceSpecial. Each summary row is dated 15 days after
        /// EndDate and tagged with its RptJourType. The second and third rows are clones, so they
        /// inherit IsLast3Rows from the net change row. Example: opening 1000 and end balance 1500
        /// give a net change row of 500.
        /// </summary>
        protected List<CashFlowProjRptData> CreateLast3BalanceRows(List<CashFlowProjRptData> rptList)
        {
            //rptList is a sorted list of CashFlowProjRptData, by Date and Transaction Type
            List<CashFlowProjRptData> last3RptList = new List<CashFlowProjRptData>(3);
            double netChange = 0, lowBalance = 0, highBalance = 0;
            this.GetBalanceAmounts(rptList, out netChange, out lowBalance, out highBalance);

            //Get Net Change Row: BalanceChange + Strings
            CashFlowProjRptData B3RchangeRow = new CashFlowProjRptData();
            B3RchangeRow.IsLast3Rows = true;
            B3RchangeRow.Balance = netChange;
            B3RchangeRow.Description = SimplyLanguage.Instance.GetString("Cashflow", "CF_CHANGE");
            B3RchangeRow.Date = Options.EndDate.Value.AddDays(15);
            B3RchangeRow.RptJourType = (int)RptJourType.NetChange;

            last3RptList.Add(B3RchangeRow);

            //Get B3-Lowest Balance Row: BalanceLow + Strings
            CashFlowProjRptData B3LbalRow = B3RchangeRow.Clone();
            B3LbalRow.Balance = lowBalance;
            B3LbalRow.Description = SimplyLanguage.Instance.GetString("Cashflow", "CF_LOWBAL");
            B3LbalRow.Date = Options.EndDate.Value.AddDays(15);
            B3LbalRow.RptJourType = (int)RptJourType.LowestBalance;

            last3RptList.Add(B3LbalRow);

            //Get B3-Highest Balance Row: BalanceHigh + Strings
            CashFlowProjRptData B3HbalRow = B3LbalRow.Clone();
            B3HbalRow.Balance = highBalance;
            B3HbalRow.Description = SimplyLanguage.Instance.GetString("Cashflow", "CF_HIGHBAL");
            B3HbalRow.Date = Options.EndDate.Value.AddDays(15);
            B3HbalRow.RptJourType = (int)RptJourType.HighestBalance;

            last3RptList.Add(B3HbalRow);

            return last3RptList;
        }

        //Gets BalanceChange, the lowest, and the highest Balances, for the Report/Chart
        protected void GetBalanceAmounts(List<CashFlowProjRptData> rptList, out double netChange, 
                                            out double lowBalance, out double highBalance)
        {
            // Net change is simply last minus first balance. Low and high start at the opening
            // balance and are compared only against the final row of each date, because a date's
            // earlier rows hold intermediate balances.
            double openBal = rptList[0].Balance;
            double endBal = rptList[rptList.Count - 1].Balance;

            netChange = endBal - openBal;

            double tempLow = openBal;
            double tempHigh = openBal;
            DateTime lastDate = SimplyBaseDate.NEWBDATE;
            CashFlowProjRptData lastEntry = rptList[0];

            foreach (CashFlowProjRptData data in rptList)
            {
                if (!data.IsOpenBalanceRow)
                {
                    if (data.IsEndBalanceRow)
                    {
                        // At the end row, the final date's last entry is compared before stopping,
                        // since that date never triggers the new-date branch below.
                        if (tempLow > lastEntry.BalanceSpecial)
                            tempLow = lastEntry.BalanceSpecial;
                        if (tempHigh < lastEntry.BalanceSpecial)
                            tempHigh = lastEntry.BalanceSpecial;
                        break;
                    }

                    // Same date as the previous row: only the tracked entry moves forward, so it
                    // always points to the last row of the current date.
                    if (lastDate == data.Date)
                    {
                        lastEntry = data;
                    }
                    else if ((data.RptJourType != (short)RptJourType.OverdueAP &&
                              data.RptJourType != (short)RptJourType.OverdueAR) ||
                             data.Amount != 0)
                    {
                        // A new date closes the previous date, whose last entry is compared now.
                        // Overdue AR or AP rows with a zero amount never start a new date and do
                        // not become the tracked entry. Example: opening 1000, D1 rows at 1100 and
                        // 800, D2 row at 850, then the end row; 1100 is skipped as intraday,
                        // giving low 800 and high 1000.
                        if (tempLow > lastEntry.BalanceSpecial)
                            tempLow = lastEntry.BalanceSpecial;
                        if (tempHigh < lastEntry.BalanceSpecial)
                            tempHigh = lastEntry.BalanceSpecial;
                        
                        lastDate = (DateTime)data.Date;
                        lastEntry = data;
                    }
                }
            }

            lowBalance = tempLow;
            highBalance = tempHigh;
        }
        #endregion

        #region Supporting Methods
        /// <summary>
        /// Only these six transaction types are projected; any other type in the raw data is
        /// skipped by both the receipt and payment processing.
        /// </summary>
        protected bool IsTransTypeToHandle(int transType)
        {
            switch (transType)
            {
                case (int)TransactionType.SIMPLE_INV:
                case (int)TransactionType.PROD_INV:
                case (int)TransactionType.SVC_INV:
                case (int)TransactionType.APPOINT:
                case (int)TransactionType.PRINTSHOP_CUST_INV:
                case (int)TransactionType.PRINTSHOP_VEN_INV:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a discount only when the row's projected date is on or after the as-at date, so
        /// callers must set newData.Date first. The percentage applies to the pre-tax amount when
        /// DiscBeforeTax is true, otherwise to the full amount. Example: PreTaxAmt 200 with DiscPer
        /// 2 and discount before tax gives 4.
        /// </summary>
        protected double GetDefaultInvoiceDiscount(CashFlowProjRptNonRecurData rawData, CashFlowProjRptData newData)
        {
            double discAmt = 0.0;

            if (newData.Date >= Options.AsAtDate.AsAtDate)
            {
                if (rawData.DiscBeforeTax == true)
                {
                    discAmt = (rawData.PreTaxAmt * (double)rawData.DiscPer) / 100;
                }
                else
                {
                    discAmt = (rawData.Amount * (double)rawData.DiscPer) / 100;
                }
            }

            return discAmt;
        }

        /// <summary>
        /// Same currency lookup as in GetReportData, used where only the account's currency is
        /// needed, such as the report footer.
        /// </summary>
        protected CurrencyInfo GetAccountCurrency()
        {
            CurrencyInfo currency = new CurrencyInfo();
            Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.IsForeignAccount(Options.AcctNum, ref currency);

            return currency;
        }

        private void SortListByDate(List<CashFlowProjRptData> rawDataList)
        {
            //Sort rawDataModel for Receipts or Payments (depending on Account Selected)
            IComparer<CashFlowProjRptData> comparer = new CashFlowProjRptDateComparer<CashFlowProjRptData>();
            // List.Sort is not a stable sort, so rows sharing a date may not keep their original
            // order.
            rawDataList.Sort(comparer);
        }

        /// <summary>
        /// Standard two-way merge of lists already sorted by date; each loop pass adds exactly one
        /// row, and ties take the row from the first list. Example: first [1, 3] and second [2, 3]
        /// give 1, 2, 3 from first, then 3 from second. The merge is only date-ordered if both
        /// inputs are.
        /// </summary>
        private List<CashFlowProjRptData> SortListsByDate(List<CashFlowProjRptData> firstList, List<CashFlowProjRptData> secondList)
        {
            List<CashFlowProjRptData> sortedList = new List<CashFlowProjRptData>();

            int index1 = 0;
            int index2 = 0;

            int count1 = firstList.Count;
            int count2 = secondList.Count;

            bool hasNextFirst = (index1 < count1);
            bool hasNextSecond = (index2 < count2);

            CashFlowProjRptData first = new CashFlowProjRptData();
            CashFlowProjRptData second = new CashFlowProjRptData();

            // walk through both lists
            while (hasNextFirst || hasNextSecond)
            {
                if (hasNextFirst)
                    first = firstList[index1];
                if (hasNextSecond)
                    second = secondList[index2];

                if ((hasNextFirst && !hasNextSecond) ||
                    (hasNextFirst && hasNextSecond && first.Date <= second.Date))
                {
                    sortedList.Add(first);
                    index1             = index1 + 1;
                }

                if (!hasNextFirst && hasNextSecond ||
                     (hasNextFirst && hasNextSecond && first.Date > second.Date))
                {
                    sortedList.Add(second);
                    index2             = index2 + 1;
                }

                hasNextFirst = (index1 < count1);
                hasNextSecond = (index2 < count2);
            }

            return sortedList;
        }

        private bool IncludeEntryBasedonCurrency(CashFlowProjRptNonRecurData rawData, CurrencyInfo currency, List<int> frgnCurrWithDefAccts)
        {
            // Without multi-currency every transaction is in home currency, so nothing is
            // filtered.
            if (!Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr)
                return true;

            //Exclude foreign-currency Trans on the Home-currency page when their currency has its own default account
            if ((rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID) &&
                                               frgnCurrWithDefAccts.Contains(rawData.CurrId))
                return false;

            //Include for when: 1) Account/Page currency is the Home currency, or
            //                  2) Account/Page currency == CurrencyId being compared
            return ((currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID) || (rawData.CurrId == currency.ID));
        }

        //AR Transactions
        private List<CashFlowProjRptData> ProcessReceiptTransReportData(CashFlowProjRptNonRecurDataList rawDataList, CurrencyInfo currency, List<int> frgnCurrWithDefAccts)
        {
            // Turns raw receipt rows into report rows, grouping rows of the same transaction
            // (TrId) and customer into one entry whose amount accumulates. Invoice types open a
            // new entry with a projected date and optional early-pay discount. Later rows of the
            // same transaction are added to the found entry's amount. Appointment and print shop
            // types start an entry without date filtering. Rows whose grouped amount ends at zero
            // are dropped at the end.
            List<CashFlowProjRptData> rptList = new List<CashFlowProjRptData>();
            bool useMultiCurr = CompOther.Instance.UseMultiCurr;

            int nProgCounter = 0;
            int Progress = rawDataList.Count;

            foreach (CashFlowProjRptNonRecurData rawData in rawDataList)
            {
                // Maps the loop onto 50 to 300 with integer division. Example: with 4 rows the
                // values are 112, 175, 237 and 300. An empty list skips the loop, so Count is
                // never used as a divisor.
                this.UpdateProgress((++nProgCounter * 250 / Progress) + 50);

                if (IsAborted)
                    break;

                if (IsTransTypeToHandle(rawData.TransType) && IncludeEntryBasedonCurrency(rawData, currency, frgnCurrWithDefAccts))
                {
                    CashFlowProjRptData newData = null;

                    if (rawData.TransType == (int)TransactionType.SIMPLE_INV ||
                        rawData.TransType == (int)TransactionType.PROD_INV || 
                        rawData.TransType == (int)TransactionType.SVC_INV)
                    {
                        //Only first entry of transaction - First Entry gives discount date, due date
                        newData = new CashFlowProjRptData();
                        //Xtra Note: discounts, etc. - because they were
                        //           prepopulated from the DataAccess layer - based on trdt's Date of Invoice
                        newData.FillReceiptData(rawData);

                        DateTime? rptDate = newData.Date;
                        bool useDiscDate = false;

                        // The discount date is used only if sale discounts are enabled, the
                        // invoice has discount days, and the date falls between the as-at and end
                        // dates. Example: invoice Jan 1, DiscDay 10, NetDay 30, as-at Jan 5 gives
                        // Jan 11 with the discount; with as-at Jan 15 it falls back to the due
                        // date Jan 31.
                        if ((Options.SaleDiscounts) && (rawData.DiscDay > 0))
                        {
                            rptDate = rawData.Date.Value.AddDays(rawData.DiscDay);
                            if (rptDate >= Options.AsAtDate.AsAtDate && rptDate <= Options.EndDate)
                                useDiscDate = true;
                        }

                        if (!useDiscDate)
                            rptDate = rawData.Date.Value.AddDays(rawData.NetDay);

                        //Non-Recurring Trans: Ignore if if date < StartDate or > EndDate
                        if (!((rptDate >= ReportNonRecurTransStartDate) && (rptDate <= Options.EndDate))) 
                            continue;

                        // Out-of-range invoices were skipped by continue above, so they never
                        // reach the grouping step and leave no entry for later rows of the same
                        // transaction.
                        newData.Date = rptDate;

                        if (useDiscDate)
                        {
                            newData.Amount -= this.GetDefaultInvoiceDiscount(rawData, newData);
                        }

                        // Foreign-currency transactions shown on the home-currency account are
                        // converted with the transaction's exchange rate; on a foreign account
                        // amounts stay in that currency.
                        if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                        {
                            newData.Amount *= rawData.ExchRate;
                        }
                    }

                    // List.Find returns the first entry with this TrId, or null. When a match
                    // exists, any newData built above is discarded, and a match for a different
                    // customer ignores this raw row.
                    CashFlowProjRptData foundData = rptList.Find(CashFlowProjRptDataByTrId(rawData.TrId));
                    if (foundData != null)
                    {
                        if (foundData.VenCusId == rawData.VenCusId)
                        {
                            double amountPaid = rawData.Amount;
                            if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                            {
                                amountPaid *= rawData.ExchRate;
                            }

                            //Beware of declaring a local instance of foundData (because it will be a reference to foundData)
                            foundData.Amount += amountPaid;

                            // The description, detail id and projected date are refreshed only
                            // while the grouped amount is non-zero at two decimals and only for
                            // entries whose IsInvoiceReady is false, such as those created in the
                            // else branch below.
                            if (MiscDll.DiscardDecs(foundData.Amount, 2) != 0 && !foundData.IsInvoiceReady)
                            {
                                foundData.Description = foundData.GetPaymentDescription(rawData.TransType, rawData.Source, rawData.VenCusId);
                                foundData.TrDtId = rawData.TrDtId;

                                //Assess if There is an Early Pay Discount for Receipts
                                DateTime? rptDate = foundData.Date;
                                bool useDiscDate = false;

                                if ((Options.SaleDiscounts) && (rawData.DiscDay > 0))
                                {
                                    rptDate = rawData.Date.Value.AddDays(rawData.DiscDay);
                                    if (rptDate >= Options.AsAtDate.AsAtDate && rptDate <= Options.EndDate)
                                        useDiscDate = true;
                                }

                                if (!useDiscDate)
                                    rptDate = rawData.Date.Value.AddDays(rawData.NetDay);

                                // If the recomputed date is outside the report range, the entry
                                // keeps its previous date rather than being removed.
                                if ((rptDate >= ReportNonRecurTransStartDate) && (rptDate <= Options.EndDate))
                                    foundData.Date = rptDate;
                            }
                        }
                    }
                    else
                    {
                        // newData is non-null only for invoice types that passed the date filter;
                        // other handled types are built here without a date check.
                        if (newData != null)
                            rptList.Add(newData);
                        else
                        {
                            newData = new CashFlowProjRptData();
                            newData.FillReceiptData(rawData);

                            if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                            {
                                newData.Amount *= rawData.ExchRate;
                            }

                            newData.IsInvoiceReady = false;

                            rptList.Add(newData);
                        }
                    }
                }
            }

            //Remove rows who had grouped all Trans due to "Same Tr, same Name and Same Date"
            this.RemoveZeroAmountRptData(rptList);

            return rptList;
        }

        //AP Transactions
        private List<CashFlowProjRptData> ProcessPaymentTransReportData(CashFlowProjRptNonRecurDataList rawDataList, CurrencyInfo currency, List<int> frgnCurrWithDefAccts)
        {
            // Mirrors ProcessReceiptTransReportData for payments, using the purchase discount
            // option and the 300 to 550 progress span.
            List<CashFlowProjRptData> rptList = new List<CashFlowProjRptData>();
            bool useMultiCurr = CompOther.Instance.UseMultiCurr;
            int nProgCounter = 0;
            int Progress = rawDataList.Count;

            foreach (CashFlowProjRptNonRecurData rawData in rawDataList)
            {
                // Same mapping as receipts, offset to 300, so the payment phase spans 300 to 550.
                this.UpdateProgress((++nProgCounter * 250 / Progress) + 300);

                if (IsAborted)
                    break;

                if (IsTransTypeToHandle(rawData.TransType) && IncludeEntryBasedonCurrency(rawData, currency, frgnCurrWithDefAccts))
                {
                    CashFlowProjRptData newData = null;

                    if (rawData.TransType == (int)TransactionType.SIMPLE_INV ||
                        rawData.TransType == (int)TransactionType.PROD_INV ||
                        rawData.TransType == (int)TransactionType.SVC_INV)
                    {
                        //Only first entry of transaction - First Entry gives discount date, due date
                        newData = new CashFlowProjRptData();
                        //Xtra Note: discounts, etc. - because they were
                        //           prepopulated from the DataAccess layer - based on trdt's Date of Invoice
                        newData.FillPaymentData(rawData);

                        DateTime? rptDate = newData.Date;
                        bool useDiscDate = false;

                        if ((Options.PurchaseDiscounts) && (rawData.DiscDay > 0))
                        {
                            rptDate = rawData.Date.Value.AddDays(rawData.DiscDay);
                            if (rptDate >= Options.AsAtDate.AsAtDate && rptDate <= Options.EndDate)
                                useDiscDate = true;
                        }

                        if (!useDiscDate)
                            rptDate = rawData.Date.Value.AddDays(rawData.NetDay);

                        //Non-Recurring Trans: Ignore if if date < StartDate or > EndDate
                        if (!((rptDate >= ReportNonRecurTransStartDate) && (rptDate <= Options.EndDate)))
                            continue;
                        
                        newData.Date = rptDate;

                        if (useDiscDate)
                        {
                            newData.Amount -= this.GetDefaultInvoiceDiscount(rawData, newData);
                        }
                        
                        if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                        {
                            newData.Amount *= rawData.ExchRate;
                        }
                    }

                    CashFlowProjRptData foundData = rptList.Find(CashFlowProjRptDataByTrId(rawData.TrId));
                    if (foundData != null)
                    {
                        if (foundData.VenCusId == rawData.VenCusId)
                        {
                            double amountPaid = rawData.Amount;
                            if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                            {
                                amountPaid *= rawData.ExchRate;
                            }

                            //Beware of declaring a local instance of foundData (because it will be a reference to foundData)
                            foundData.Amount += amountPaid;

                            if (MiscDll.DiscardDecs(foundData.Amount, 2) != 0 && !foundData.IsInvoiceReady)
                            {
                                foundData.Description = foundData.GetPaymentDescription(rawData.TransType, rawData.Source, rawData.VenCusId);
                                foundData.TrDtId = rawData.TrDtId;

                                //Assess if There is an Early Pay Discount for Payments
                                DateTime? rptDate = foundData.Date;
                                bool useDiscDate = false;

                                if ((Options.PurchaseDiscounts) && (rawData.DiscDay > 0))
                                {
                                    rptDate = rawData.Date.Value.AddDays(rawData.DiscDay);
                                    if (rptDate >= Options.AsAtDate.AsAtDate && rptDate <= Options.EndDate)
                                        useDiscDate = true;
                                }

                                if (!useDiscDate)
                                    rptDate = rawData.Date.Value.AddDays(rawData.NetDay);

                                if ((rptDate >= ReportNonRecurTransStartDate) && (rptDate <= Options.EndDate))
                                    foundData.Date = rptDate;
                            }
                        }
                    }
                    else
                    {
                        if (newData != null)
                            rptList.Add(newData);
                        else
                        {
                            newData = new CashFlowProjRptData();
                            newData.FillPaymentData(rawData);

                            if ((useMultiCurr) && (rawData.IsForCurr == true) && (currency.ID == Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID))
                            {
                                // Unlike the receipt path, this conversion is cut to the home
                                // currency's decimal count through MiscDll.DiscardDecs.
                                newData.Amount = MiscDll.DiscardDecs((newData.Amount * rawData.ExchRate), Currencies.Instance.GetHomeCurrencyDec());
                            }

                            newData.IsInvoiceReady = false;

                            rptList.Add(newData);
                        }
                    }
                }
            }

            //Convert all amounts to negative numbers
            foreach (CashFlowProjRptData data in rptList)
            {
                // Payments are negated so the running balance in CalculateBalanceForList subtracts
                // them; this must happen before later merging and balancing.
                data.Amount *= -1;
            }

            //Remove rows who had AP Payments applied to AR Invs
            this.RemoveZeroAmountRptData(rptList);

            return rptList;
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift rows not yet checked. A row is dropped when
        /// MiscDll.DiscardDecs of its amount at two decimals equals zero.
        /// </summary>
        private void RemoveZeroAmountRptData(List<CashFlowProjRptData> list)
        {
            for (int index = list.Count - 1; index >= 0; index-- )
            {
                if (MiscDll.DiscardDecs(list[index].Amount, 2) == 0)
                    list.RemoveAt(index);
            }
        }

        /// <summary>
        /// The first non-empty inner list is copied, and each later list is merged into the running
        /// result by date. The result is date-ordered only if each inner list already is.
        /// </summary>
        private List<CashFlowProjRptData> SortRecurTransList(List<List<CashFlowProjRptData>> recurLists)
        {
            //Sort rptList for Receipts or Payments (depending on Account Selected)
            List<CashFlowProjRptData> recurTransRptList = new List<CashFlowProjRptData>();

            foreach (List<CashFlowProjRptData> rptList in recurLists)
            {
                if (recurTransRptList.Count <= 0)
                {
                    recurTransRptList = new List<CashFlowProjRptData>(rptList); //Copies all trans from rptList -> recurTransRptList
                }
                else
                {
                    recurTransRptList = this.SortListsByDate(recurTransRptList, rptList);
                }
            }
            return recurTransRptList;
        }

        /// <summary>
        /// Receipts win ties with payments, and receipts and payments together come before
        /// recurring rows on the same date. The opening row goes first regardless of its date.
        /// </summary>
        private List<CashFlowProjRptData> CombineRptListsByDateTransType(CashFlowProjRptData openBalData,
                                                                            List<CashFlowProjRptData> receiptRptList,
                                                                            List<CashFlowProjRptData> paymentRptList,
                                                                            List<CashFlowProjRptData> recurTransRptList)
        {
            //Merge in the SortedRcpts and Payments, by date
            List<CashFlowProjRptData> sortedAP_ARList = this.SortListsByDate(receiptRptList, paymentRptList);

            //Add the Recurring Trans, sorted by Date.
            List<CashFlowProjRptData> finalSortedList = this.SortListsByDate(sortedAP_ARList, recurTransRptList);

            //Insert at position 0 the Opening Balance Row
            finalSortedList.Insert(0, openBalData);

            return finalSortedList;
        }

        /// <summary>
        /// Sets BalanceSpecial = Balance on the last row of each date and on the opening row; other
        /// rows are left untouched. The opening row must come first, since it is the only place
        /// dataSameDate is first set. Example: opening 1000, D1 rows at 1100 and 800, D2 row at
        /// 850, then the end row: the 800 and 850 rows are marked, and the end row gets 850.
        /// </summary>
        private void SetBalanceSpecial(List<CashFlowProjRptData> dataList)
        {
            if (dataList.Count <= 0)
                return;

            //Get top entry (which is the open balance entry
            CashFlowProjRptData dataSameDate = null;

            foreach (CashFlowProjRptData data in dataList)
            {
                if (data.IsOpenBalanceRow)
                {
                    data.BalanceSpecial = data.Balance;
                    dataSameDate = data;
                }
                else if (data.IsEndBalanceRow)
                {//Last Record "Last/End Balance"
                    dataSameDate.BalanceSpecial = dataSameDate.Balance;
                    // The end row takes the last regular row's balance as both Balance and
                    // BalanceSpecial, then the loop stops, so rows after it are never visited.
                    data.Balance = data.BalanceSpecial = dataSameDate.Balance;
                    break;
                }
                else if (data.Date == dataSameDate.Date)
                {//Still on the Same Date?
                    //Just asign to last data record
                    dataSameDate = data;
                }
                else
                {//New Date, re-assign BalanceSpecial to border decision
                    dataSameDate.BalanceSpecial = dataSameDate.Balance;
                    dataSameDate = data;
                }
            }
        }

        /// <summary>
        /// Running total: each non-opening row adds its amount to the previous row's balance.
        /// Example: opening 1000, then +200 and -300 give 1200 and 900. Index 0 must be the opening
        /// row, or reading index - 1 fails.
        /// </summary>
        private void CalculateBalanceForList(List<CashFlowProjRptData> list)
        {
            int Count = list.Count;
 
            for (int index = 0; index < Count; ++index)
            {
                CashFlowProjRptData data = list[index];
   
                if (!data.IsOpenBalanceRow)
                {
                    double prevBalance = list[index - 1].Balance;
                    data.Balance = data.Amount + prevBalance;
                }
            }
        }
        #endregion

        //Predicate Methods
        private static Predicate<CashFlowProjRptData> CashFlowProjRptDataByTrId(int TrId)
        {
            // The anonymous delegate captures TrId, so each predicate matches only report rows of
            // that one transaction when passed to List.Find.
            return delegate(CashFlowProjRptData data) { return data.TrId == TrId; };
        }
        #endregion
    }
}
