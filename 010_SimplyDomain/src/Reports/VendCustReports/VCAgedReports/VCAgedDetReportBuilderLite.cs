/*
 * Builds the detailed aged report of vendor or customer transactions as at the report date.
 * CreateRawData fetches the parties, keeps those IncludeVendCustData accepts, and loads each
 * party's transactions between a cutoff from GetPaidInvoiceDate and the as-at date.
 * BuildRowsForRawData turns those transactions into records with one aging bucket each, and
 * CreateNonColumnSort, CreateGroups and the summary methods then shape the viewer.
 * CreateColumnForID stores the amount columns in fields, and CreateSummaryCols reads them, so
 * columns must exist before summaries are built. m_asteriskInv is reset in InitBeforeBuild, set
 * while rows are built and read in AddReportNote.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// Detailed aged report builder whose rows are individual transaction lines grouped under each
    /// party, with the amount placed in one of the current or three age columns.
    /// </summary>
    public class VCAgedDetReportBuilderLite : VCAgedReportBuilder
    {
        #region private members

        /// <summary>
        /// Incremented in BuildRowsForRawData the first time a party yields a line dated on or
        /// before the as-at date, so each included party adds at most one per call.
        /// </summary>
        private int m_numOfVCIncluded;
        /// <summary>
        /// True once any zero-amount header row has been added for the current build; AddReportNote
        /// then adds the invoice-not-included note.
        /// </summary>
        private bool m_asteriskInv;
        /// <summary>
        /// Cached language strings for transaction type labels; CreateRawData clears them each
        /// build and GetTransTypeString loads all of them together on the first lookup.
        /// </summary>
        private string m_VENCENMISCBILL;
        private string m_VENCENREMITTANCE;
        private string m_VENCENDISCOUNT;
        private string m_VENCENPAYMENT;
        private string m_VENCENAPPLIED;
        private string m_VCAgedOverduePrepaid;

        #endregion

        public VCAgedDetReportBuilderLite(VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        {
        }

        /// <summary>
        /// Gives detail rows 30 with department grouping and 20 without, which keeps them 10 deeper
        /// than the party group indent set in CreateGroups (20 or 10).
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                if (opts.GroupByDepartments)
                {
                    return 30;
                }
                else
                {
                    return 20;
                }
            }
        }

        /// <summary>
        /// Sets up one grand total row of plain column sums, plus the home-currency summary rows,
        /// and hands both to the detailed viewer.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // Passing -1 makes CreateSummaryCols return plain SumSummary objects rather than
            // per-currency sums.
            ReportSummary grandTotalSum = new ReportSummary(CreateSummaryCols(-1));
            grandTotalSum.SummaryText = TotalRowLabel;
            grandTotalSum.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            grandTotalSum.SingleLineBefore = true;
            grandTotalSum.BlankRowBefore = true;
            grandTotalSum.DoubleLineAfter = false;
            List<ReportSummary> reportSummaryInsts = new List<ReportSummary>();
            reportSummaryInsts.Add(grandTotalSum);
            List<ReportSummary> homeBasedSummInsts = CreateHomeCurrSummary(TotalRowLabel);
            // Only the first home-currency summary row gets the separating line, and the code
            // expects that list to hold at least one summary.
            homeBasedSummInsts[0].SingleLineBefore = true;
            SimplyTabularReportViewer helper = new VCAgedDetReportDataViewer(data, descriptor, reportSummaryInsts, homeBasedSummInsts);
            return helper;
        }

        protected override RawData CreateRawData()
        {
            // Clearing these makes GetTransTypeString reload every label on its first call in this
            // build.
            m_VENCENMISCBILL = null;
            m_VENCENREMITTANCE = null;
            m_VENCENDISCOUNT = null;
            m_VENCENPAYMENT = null;
            m_VENCENAPPLIED = null;
            m_VCAgedOverduePrepaid = null;

            VCAgedReportOptions opts = OptionsModel as VCAgedReportOptions;
            VCAgedRptDetFactory vcFactory = opts.VCDiff.VendCustRptDetFactory as VCAgedRptDetFactory;

            List<object> reportData = new List<object>();
            // RecCount is set to the number of parties before the loop, which calls
            // CalculateAndUpdateProgress once per party.
            IBasicList allVendCustData = GetVendCustRptDatas();
            RecCount = allVendCustData.Count;
            foreach (VendCustRptData curData in allVendCustData)
            {
                CalculateAndUpdateProgress();
                if (IncludeVendCustData(curData))
                {
                    //get the date which if the date the date is after it need to be included
                    DateTime? paidInvoiceDate = GetPaidInvoiceDate(opts.ReportDate.AsAtDate, opts.NumOfDays);
                    IBasicList allVCTranRptDetails = vcFactory.SelectVCAgedTrans(curData.ID, opts.ReportDate.AsAtDate, paidInvoiceDate);//get all the transactions
                    // Each party starts with isFirstDataLine true, so rows are built independently
                    // per party and appended in party order.
                    reportData.AddRange(BuildRowsForRawData(curData, allVCTranRptDetails, true));
                }
            }

            ListData listData = new ListData(reportData);
            // The sort ID argument has no effect here; the fixed five-key order is always applied.
            listData.Sort = CreateNonColumnSort(-1, false);
            return listData;
        }

        /// <summary>
        /// Returns the same ordering whatever the arguments. TransDateOrder holds the
        /// transaction-level date, and TrlId keeps all lines of one transaction together.
        /// TransTypeOrder, the line date and the line ID then order lines inside a transaction.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sortFields = new List<DataSort>(1);
            short temp = sortID;
            sortFields.Add(new DataSort(new PropertySort("TransDateOrder")));
            sortFields.Add(new DataSort(new PropertySort("TrlId")));
            sortFields.Add(new DataSort(new PropertySort("TransTypeOrder")));
            sortFields.Add(new DataSort(new PropertySort("TrDtTransDate")));
            sortFields.Add(new DataSort(new PropertySort("TrDtlId")));
            return sortFields;
        }

        /// <summary>
        /// Maps each report column ID to a record property. The five amount columns are also stored
        /// in fields for the summary builders. Every column is made unsortable because row order
        /// comes only from CreateNonColumnSort.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn dataCol = null;
            switch (col.ID)
            {
                case 2:
                    dataCol = ConvertToTextColumn(col, "TransTypeStr");
                    break;
                case 1:
                    dataCol = ConvertToDateColumn(col, "TransDate");
                    break;
                case 0:
                    dataCol = ConvertToTextColumn(col, "Source");
                    break;
                case 9:
                    dataCol = ConvertToTextColumn(col, "Terms");
                    break;
                case 3:
                    dataCol = ConvertToTextColumn(col, "CurrencyCode");
                    break;
                case 4:
                    // The stored column is what SumSummary, SumByCurrency and SumByUnpaidDeposit
                    // total, so this method must run before any summary columns are built.
                    dataCol = m_totalCol = ConvertToCurrencyColumn(col, "TotalAmt", "-", opts.ShowForeign);
                    break;
                case 5:
                    dataCol = m_currentCol = ConvertToCurrencyColumn(col, "CurrentAmt", "-", opts.ShowForeign);
                    break;
                case 6:
                    dataCol = m_age1Col = ConvertToCurrencyColumn(col, "Age1Amt", "-", opts.ShowForeign);
                    break;
                case 7:
                    dataCol = m_age2Col = ConvertToCurrencyColumn(col, "Age2Amt", "-", opts.ShowForeign);
                    break;
                case 8:
                    dataCol = m_age3Col = ConvertToCurrencyColumn(col, "Age3Amt", "-", opts.ShowForeign);
                    break;

            }
            dataCol.Sortable = false;
            return dataCol;
        }


        /// <summary>
        /// Appends the party-name group and an optional TotalDue group after the base groups, in
        /// the order of the saved sort criteria. For example, criteria IDs [2, 1] give [base...,
        /// TotalDue, VCName] and [1, 2] give [base..., VCName, TotalDue]. With no criteria the
        /// result is [base..., VCName]. GetDrillDownInfoForArgs relies on this exact order.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();

            bool wasSortVCName = false;

            TabularReportGrouping vcGroup = new TabularReportGrouping("VCName", "VCName", 0);
            vcGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            vcGroup.Style = opts.CreateTextualStyle(RowType.TotalRow);

            /* For this report indent is different as the DetailIndent(= 30) for department:VC and &
            * DetailIndent - 10(= 20) for department ALL/no grouping:VC
            * */
            if (opts.GroupByDepartments) //set in the base class.
            {
                vcGroup.Indent = 20;
            }
            else
            {
                vcGroup.Indent = 10;
            }

            //find if there is previous sorting information. if not add the vc group to the front.
            //note that [F] group is added in the position that it was saved before this.
            IBasicList critList = opts.ReportSortFilter.GetSortCriteria();
            // Criterion ID 1 places the party group and takes its direction. Criterion ID 2 adds a
            // TotalDue grouping with an empty label at that point.
            foreach (SortCriteria sortCrit in critList)
            {
                if (sortCrit.ID == 1)
                {
                    vcGroup.Direction = (sortCrit.Descending == true) ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
                    wasSortVCName = true;

                    groups.Add(vcGroup);
                }
                if (sortCrit.ID == 2)
                {
                    TabularReportGrouping fGroup = new TabularReportGrouping("TotalDue", "", 0);
                    fGroup.Direction = (sortCrit.Descending == true) ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;

                    groups.Add(fGroup);
                }
            }

            // With no ID 1 criterion, the party group goes last, in the default ascending
            // direction.
            if (!wasSortVCName)
            {
                groups.Add(vcGroup);
            }
            return groups;
        }

        /// <summary>
        /// Walks one party's transaction lines in the order the factory returned them and emits
        /// records for lines dated on or before the as-at date. Invoice, misc, prepayment and
        /// remittance lines act as headers whose date ages the lines that follow. If a line of
        /// another type is included before its header has been shown, a zero-amount copy of the
        /// header is emitted first and marked with an asterisk.
        /// </summary>
        protected List<object> BuildRowsForRawData(VendCustRptData data, IBasicList transColl, bool isFirstDataLine)
        {
            List<object> details = new List<object>();
            VCAgedReportOptions opts = OptionsModel as VCAgedReportOptions;
            int trlGroup = 0;
            
            int homeCurrency = Currencies.Instance.GetHomeCurrency().ID;
            int curCurrency = opts.ShowForeign ? data.CurrencyId : homeCurrency;

            bool includeHeader = false;
            bool includeDetail;
            // True once the header row for the current transaction has been emitted, whether as a
            // real header line or as a zero-amount copy.
            bool includeDetailPreparedByDate = false; //if receipt = YES, then need to check this for providing the transaction date.

            // Holds a copy of the line that represents the current transaction's header; later
            // lines of the same transaction read its type, date and source.
            VCTranRptData lastRemittanceData = null;

            // Date used to age every emitted row; it starts at the base date and moves to each
            // included header's line date.
            DateTime? lastDetailDate = SimplyBaseDate.NEWBDATE;
            int lastCusTrlId = 0;

            foreach (VCTranRptData curData in transColl)
            {
                // An abort ends the loop and returns the rows built so far.
                if (IsAborted) break;
                // Reversal lines are skipped before either switch, so they change no tracking
                // state.
                if (curData.CusTrDt_nTranType == (short)TRANTYPES.TRANREVERSAL) continue;

                // Header types take over the current transaction ID directly. Any other line with
                // a new transaction ID has no header line ahead of it, so the flag is cleared and
                // that line itself becomes the header source.
                switch (curData.CusTrDt_nTranType)
                {
                    case (short)TRANTYPES.TRANINVOICE:
                    case (short)TRANTYPES.TRANPREPAYMENT:
                    case (short)TRANTYPES.TRANREMITTANCE:
                        lastCusTrlId = curData.CusTr_lId;
                        break;
                    default:
                        if (curData.CusTr_lId != lastCusTrlId)
                        {
                            //update the last Detail transaction as there was no new detail transaction.
                            lastCusTrlId = curData.CusTr_lId;
                            includeDetailPreparedByDate = false;
                            lastRemittanceData = curData.Clone() as VCTranRptData;
                        }
                        break;
                }

                switch (curData.CusTrDt_nTranType)
                {
                    case (short)TRANTYPES.TRANINVOICE:
                    case (short)TRANTYPES.TRANMISC:
                    case (short)TRANTYPES.TRANPREPAYMENT:
                    case (short)TRANTYPES.TRANREMITTANCE:
                        {
                            // A header line within the as-at date is shown, and its date becomes
                            // the aging date for the lines after it.
                            if (SimplyBaseDate.IsLesserEqualTo(curData.CusTrDt_dtDate, opts.ReportDate.AsAtDate))
                            {
                                if (!includeHeader)
                                {
                                    if (isFirstDataLine)
                                    {
                                        isFirstDataLine = false;
                                    }
                                    m_numOfVCIncluded++;
                                    includeHeader = true;
                                }
                                includeDetailPreparedByDate = includeHeader = includeDetail = true;

                                lastDetailDate = curData.CusTrDt_dtDate;
                                trlGroup++;
                            }
                            else
                            {
                                // A header dated after the as-at date is not shown; the next
                                // included line of this transaction will emit a zero-amount copy
                                // of it instead.
                                includeDetailPreparedByDate = includeDetail = false;
                            }
                            // The header copy is kept even when it is excluded, because the copy
                            // built at the next step needs its fields.
                            lastRemittanceData = curData.Clone() as VCTranRptData;
                            break;
                        }
                    default:
                        {
                            if (SimplyBaseDate.IsLesserEqualTo(curData.CusTrDt_dtDate, opts.ReportDate.AsAtDate))
                            {
                                // Example: a transaction whose first line is a payment dated
                                // within the as-at date. The first switch made that payment the
                                // header source and cleared the flag, so this branch first adds a
                                // zero-amount row built from its transaction-level fields, then
                                // the payment row.
                                if (!includeDetailPreparedByDate)
                                {
                                    if (!includeHeader)
                                    {
                                        if (isFirstDataLine)
                                        {
                                            isFirstDataLine = false;
                                        }
                                        m_numOfVCIncluded++;
                                        includeHeader = true;
                                    }
                                    includeDetailPreparedByDate = m_asteriskInv = true;
                                    trlGroup++;
                                    // The copy uses the transaction-level type, date and source
                                    // (CusTr_ fields) and passes setAmtsToZero as true, so its
                                    // amounts never add to the totals.
                                    VCAgedOverdueDetRptRecord record = BuildVCDetRptData(opts, data,
                                        lastRemittanceData, lastRemittanceData.CusTr_nTranType,
                                        lastRemittanceData.CusTr_dtDate, lastRemittanceData.CusTr_sSource, false, lastDetailDate, true);
                                    record.AsteriskInv = true;
                                    // Overrides the value BuildVCDetRptData computed, so this copy
                                    // gets false for the TransTypeOrder sort key.
                                    record.TransTypeOrder = false;
                                    details.Add(record);

                                    // Following lines of this transaction are aged from the header
                                    // line's own date.
                                    lastDetailDate = lastRemittanceData.CusTrDt_dtDate;

                                }
                                includeDetail = true;
                                trlGroup++;
                            }
                            else
                            {
                                includeDetail = false;
                            }
                            break;
                        }
                }
                if (includeDetail)
                {
                    // A payment under a prepayment header is labelled with the applied text rather
                    // than the payment text.
                    bool isPaymentForDeposit = ((lastRemittanceData.CusTrDt_nTranType == (short)TRANTYPES.TRANPREPAYMENT)
                        && (curData.CusTrDt_nTranType == (short)TRANTYPES.TRANPAYMENT));
                    VCAgedOverdueDetRptRecord record = BuildVCDetRptData(opts, data,
                        curData, curData.CusTrDt_nTranType, curData.CusTrDt_dtDate, curData.CusTrDt_sSource, isPaymentForDeposit, lastDetailDate, false);
                    details.Add(record);
                }
            }

            return details;
        }

        /// <summary>
        /// Builds sums for column IDs 4 to 8 over the stored amount columns. A currency ID of -1
        /// gives plain totals, and any other ID gives totals limited to that currency.
        /// </summary>
        protected override List<ColSummary> CreateSummaryCols(int currencyID)
        {
            List<ColSummary> colSums = new List<ColSummary>();
            if (currencyID == -1)
            {
                colSums.Add(new SumSummary(4, m_totalCol));
                colSums.Add(new SumSummary(5, m_currentCol));
                colSums.Add(new SumSummary(6, m_age1Col));
                colSums.Add(new SumSummary(7, m_age2Col));
                colSums.Add(new SumSummary(8, m_age3Col));
            }
            else
            {
                colSums.Add(new Simply.Framework.Domain.Reports.CustomSummaries.SumByCurrency(4, m_totalCol, currencyID));
                colSums.Add(new Simply.Framework.Domain.Reports.CustomSummaries.SumByCurrency(5, m_currentCol, currencyID));
                colSums.Add(new Simply.Framework.Domain.Reports.CustomSummaries.SumByCurrency(6, m_age1Col, currencyID));
                colSums.Add(new Simply.Framework.Domain.Reports.CustomSummaries.SumByCurrency(7, m_age2Col, currencyID));
                colSums.Add(new Simply.Framework.Domain.Reports.CustomSummaries.SumByCurrency(8, m_age3Col, currencyID));
            }

            return colSums;
        }

        /// <summary>
        /// Same five columns, but each sum is limited by the deposit flag and the currency ID
        /// passed to SumByUnpaidDeposit.
        /// </summary>
        protected List<ColSummary> CreateUnpaidDepositSummaryCols(bool isDeposit, int currencyID)
        {
            List<ColSummary> colSums = new List<ColSummary>();
            colSums.Add(new SumByUnpaidDeposit(4, m_totalCol, isDeposit, currencyID));
            colSums.Add(new SumByUnpaidDeposit(5, m_currentCol, isDeposit, currencyID));
            colSums.Add(new SumByUnpaidDeposit(6, m_age1Col, isDeposit, currencyID));
            colSums.Add(new SumByUnpaidDeposit(7, m_age2Col, isDeposit, currencyID));
            colSums.Add(new SumByUnpaidDeposit(8, m_age3Col, isDeposit, currencyID));
            return colSums;
        }

        /// <summary>
        /// Works out which group index is the party header. It is 0 by default, plus 2 when
        /// departments are grouped, plus 1 for each TotalDue group before it. This must match the group order
        /// built in CreateGroups.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Ends up holding the index of the party-name group. Example: with department grouping
            // and criteria IDs [2, 1], it becomes 2 + 1 = 3.
            int totalDueGroupIndex = 0;
            
            if (opts.GroupByDepartments)
            {
                totalDueGroupIndex += 2;
            }

            IBasicList critList = opts.ReportSortFilter.GetSortCriteria();
            foreach (SortCriteria sortCrit in critList)
            {
                if (sortCrit.ID == 1)
                {
                    // TotalDue groups placed after the party group do not shift its index. With no
                    // ID 1 criterion, every ID 2 counts, which matches the party group being
                    // appended last.
                    break;
                }
                if (sortCrit.ID == 2)
                {
                    totalDueGroupIndex += 1;
                }
            }

            bool isVCGroupHeader = e.Group == totalDueGroupIndex;
            VCAgedOverdueDetRptRecord record = e.Data as VCAgedOverdueDetRptRecord;

            // A party header row that carries data drills down to that party.
            if (isVCGroupHeader && e.Row != -1 && e.Data != null)
            {
                return opts.VCMultiSelect.CreateDrillDownInfo(record.VCId);
            }
            // Other group rows, party rows without data or a row index, and rows without data get
            // no drill-down.
            if ((isVCGroupHeader) || (e.Group != -1) || (e.Row == -1) || (e.Data == null))
            {
                return null;
            }
            else
            {
                // Only these five transaction types can drill into a journal.
                if (record.TransType != VYDTYPE.INVOICE &&
                    record.TransType != VYDTYPE.MISCELLANEOUS &&
                    record.TransType != VYDTYPE.REMITTANCE &&
                    record.TransType != VYDTYPE.PAYMENT &&
                    record.TransType != VYDTYPE.PREPAYMENT)
                {
                    return null;
                }
                // Payments and prepayments open the receipts journal, and the other allowed types
                // open CD.
                JOURNALTYPES journalFileType = (JOURNALTYPES)(record.TransType == VYDTYPE.PAYMENT ||
                    record.TransType == VYDTYPE.PREPAYMENT? JOURNALTYPES.RECEIPTS : JOURNALTYPES.CD);
                if (record.TransType == VYDTYPE.REMITTANCE)
                {
                    // Remittances pass 0 as the bank account.
                    return new DrillDownToJournal(opts.VCDiff.GetModuleID, journalFileType,
                        record.VCId, record.TransDate,0, record.Source, 0,(int)record.TransType);
                }
                 
                //for DrillDown to Cash Held Deposits or Prepaid Orders
                if (record.TransType == VYDTYPE.PREPAYMENT)
                {
                    string status = "";

                    // An order-linked prepayment opens the order journal with the status filled in
                    // by isOrderCleared, and opens nothing once the order is cleared.
                    if (record.OrdId > 0)
                    {
                        //do not DrillDown if the order has been cleared
                        if (!opts.VCDiff.isOrderCleared(record.OrdId, ref status))
                        {
                            return new DrillDownToOrderJournal(opts.VCDiff.OrderBookId, status);
                        }
                        else return null;
                    }
                    else
                    {
                        // A deposit without an order looks up its source through the cheque ID,
                        // because the record's own source is not used here.
                        string source = opts.VCDiff.GetChequeSource(record.ChqId);
                        return new DrillDownToJournal(opts.VCDiff.GetModuleID, journalFileType, record.VCId, record.TransDate,0,  source,0,(int)record.TransType);
                    }
                }//for invoice, credit note, epay, charge
                else
                {
                    // Invoice, misc and payment records pass their bank account ID into the
                    // journal drill-down.
                    return new DrillDownToJournal(opts.VCDiff.GetModuleID, journalFileType,
                        record.VCId, record.TransDate,0, record.Source, record.BnkAcctId,(int)record.TransType);
                }

            }
        }
        /// <summary>
        /// Adds the asterisk note only when a zero-amount header copy was emitted in this build,
        /// then the base notes; nothing is added without a viewer.
        /// </summary>
        protected override void AddReportNote()
        {
            if (Viewer != null)
            {
                TextualStyle textDataStyle = CreateTextualStyle(RowType.FooterRow);
                if (m_asteriskInv)
                {
                    Viewer.AddReportNote(opts.VCDiff.InvoiceNotIncludedLabel, textDataStyle);
                }
                base.AddReportNote();
            }

        }

        #region private methods
        /// <summary>
        /// Parties come from the factory filtered by the as-at date and the saved sort and filter
        /// criteria, so their order follows those criteria.
        /// </summary>
        protected override IBasicList GetVendCustRptDatas()
        {
            VCOverdueReportOptions opts = OptionsModel as VCOverdueReportOptions;
            VCAgedRptDetFactory vcFactory = opts.VCDiff.VendCustRptDetFactory as VCAgedRptDetFactory;
            return vcFactory.SelectVendCust(opts.ReportDate.AsAtDate, opts.ReportSortFilter.GetSortCriteria(),
                opts.ReportSortFilter.GetFilterCriteria());
        }

        protected override bool InitBeforeBuild()
        {
            // Reset on every build so the note reflects only the current rows.
            m_asteriskInv = false;
            return base.InitBeforeBuild();
        }


        /// <summary>
        /// Fills one of two language templates. With a nonzero discount day count, TERMS_NET
        /// receives the discount percent, the discount days and the net days in that order.
        /// Otherwise TERMS_NET2 receives only the net days. The percent is formatted with the home
        /// currency's decimal places.
        /// </summary>
        private string BuildTermString(VCTranRptData trans)
        {
            short NEWBASEDECPLACE = Currencies.Instance.GetHomeCurrency().DecPlace;
            string sDiscount = SimplyFormat.FormatNegFloat(trans.DiscPer, NEWBASEDECPLACE, 2);
            int discountDays = trans.DiscDay;
            string sDiscountDays = discountDays.ToString();
            string sNetDays = trans.NetDay.ToString();

            string lsTerms;
            if (discountDays != 0)
            {
                lsTerms = SimplyLanguage.Instance.GetString("Terms", "TERMS_NET");
                lsTerms = string.Format(lsTerms, sDiscount, sDiscountDays, sNetDays);
            }
            else
            {
                lsTerms = SimplyLanguage.Instance.GetString("Terms", "TERMS_NET2");
                lsTerms = string.Format(lsTerms, sNetDays);
            }
            return lsTerms;
        }


        /// <summary>
        /// Copies identifiers and party fields into a new record, labels it, and places one amount
        /// into the aging bucket picked from invoiceAgeDate. When setAmtsToZero is true, that
        /// amount is 0.
        /// </summary>
        private VCAgedOverdueDetRptRecord BuildVCDetRptData(VCAgedReportOptions opts, VendCustRptData data, VCTranRptData trans,
            int transType, DateTime? transDate, string transSource, bool isPaymentForDeposit, DateTime? invoiceAgeDate, bool setAmtsToZero)
        {
            VCAgedOverdueDetRptRecord item = new VCAgedOverdueDetRptRecord(opts.ShowForeign);
            item.TrlId = trans.CusTr_lId;
            item.TrDtlId = trans.CusTrDt_lId;
            item.TrDtTransDate = trans.CusTrDt_dtDate;
            item.VCId = data.ID;
            item.VCName = data.Name;
            item.DepartmentId = data.DepartmentID;
            item.OrdId = trans.OrdId;
            item.ChqId = trans.ChqId;
            item.TotalDue = data.TotalDue;
            item.BnkAcctId = trans.BnkAcctId;
            
            // Misc and remittance rows show the transaction reference as their source; other types
            // use the source passed in.
            string source = (transType == (short)TRANTYPES.TRANMISC || transType == (short)TRANTYPES.TRANREMITTANCE? trans.Ref: transSource);
            item.Source = source;
            item.TransDate = transDate;
            // Uses the transaction-level date, so every line of a transaction shares the first
            // sort key.
            item.TransDateOrder = trans.CusTr_dtDate;

            string transactionString = GetTransTypeString(opts, trans, transType, transDate, isPaymentForDeposit);
            item.TransTypeStr = transactionString;
            item.TransType = (VYDTYPE)transType;
            item.CurrencyID = data.CurrencyId;
            /* For orders and deposits separation, we've updated the TrDtlog using New class, which resulted in non-zero gid. 
             * For example, if it was deposit, we added new  deposit transaction line to TrDtlog and linked the new deposit line's GID to 
             * existing deposit line using DepTrdGID. 
             * Also, if it was an order, we added new order transaction line to TrDtlog and linked the new order line's GID to
             * existing order line using OrdsTrDtGID and we nulled out chequeGID of original line. 
             * So, consequently the original order/deposit lines would show fiirst and draw lines for the two sub-sections. 
             * To, fix that we wrote new logics in TransHistoryRptempNew.cs with FixDepositTrDtPair and FixOrderTrDtPair.
             * Addtionally, tried to use the ordering for TrDtlog.GIDs, so that we can sort items with "TrDtl.GID Asc, TrDtDt.TransDate asc,TrDtDt.GID" 
             * sort criterias. That's why we've the below mentioned TransTypeOrder property in the class with the Sort Orders that 
             * was decided for the drawn lines by the development team for the two separate sub-sections: Orders and Deposits.
             * */
            item.TransTypeOrder = (trans.CusTr_nTranType != trans.CusTrDt_nTranType);




            // Bucket 1 goes to current, 2 to 4 to the three age columns, and any other value falls
            // into the last age column.
            int agingPos = GetAgeIndex(invoiceAgeDate, opts.ReportDate.AsAtDate, opts.VCDiff.AgePeriods);

            // Amounts switch to the home currency when multiple currencies are in use, the line is
            // in a foreign currency and foreign amounts are not shown.
            bool showDetailsForForeign = CompOther.Instance.UseMultiCurr && trans.CurrncyId != Currencies.Instance.GetHomeCurrency().ID;
            double theValue = 0; //set ot 0 for duplicate lines
            if (setAmtsToZero)
            {
                theValue = 0;
            }
            else
                if (showDetailsForForeign && !opts.ShowForeign)
            {
                theValue = trans.AmtHm;
            }
            else
            {
                theValue = trans.Amount;
            }


            // TotalAmt always equals the single bucket amount, so each row's buckets add up to its
            // total.
            item.TotalAmt = theValue;
            switch (agingPos)
            {
                case 1:
                    item.CurrentAmt = theValue;
                    break;
                case 2:
                    item.Age1Amt = theValue;
                    break;
                case 3:
                    item.Age2Amt = theValue;
                    break;
                case 4:
                default:
                    item.Age3Amt = theValue;
                    break;
            }
            item.ShowForeign = opts.ShowForeign;
            // Set from the transaction-level type, so every line of a prepayment transaction, its
            // payments included, is marked as a deposit.
            item.IsDeposit = trans.CusTr_nTranType == (short)TRANTYPES.TRANPREPAYMENT;


            // Terms appear only on invoice lines with nonzero net days and only when the option is
            // on.
            if ((opts.IncludeTerms) && (trans.NetDay != 0) && (transType == (short)TRANTYPES.TRANINVOICE))
            {
                item.Terms = BuildTermString(trans);
            }
            else
            {
                item.Terms = "";
            }

            return item;
        }

        /// <summary>
        /// Returns the label for a line type; types not listed return an empty string. Invoice,
        /// misc and remittance labels get an asterisk when the date passed in is after the as-at
        /// date.
        /// </summary>
        private string GetTransTypeString(VCAgedReportOptions opts, VCTranRptData trans, int transType,
            DateTime? transDate, bool isPaymentForDeposit)
        {
            // The check on the first field stands for all six, since they are always loaded
            // together.
            if (m_VENCENMISCBILL == null)
            {
                m_VENCENMISCBILL = SimplyLanguage.Instance.GetString("Vencenag", "VENCENMISCBILL");
                m_VENCENREMITTANCE = SimplyLanguage.Instance.GetString("Vencenag", "VENCENREMITTANCE");
                m_VENCENDISCOUNT = SimplyLanguage.Instance.GetString("Vencenag", "VENCENDISCOUNT");
                m_VENCENPAYMENT = SimplyLanguage.Instance.GetString("Vencenag", "VENCENPAYMENT");
                m_VENCENAPPLIED = SimplyLanguage.Instance.GetString("Vencenag", "VENCENAPPLIED");
                m_VCAgedOverduePrepaid = SimplyLanguage.Instance.GetString("Vencenag", opts.VCDiff.VCAgedOverduePrepaidResId);
            }
            string tranTypeString = "";
            switch (transType)
            {
                case (short)TRANTYPES.TRANINVOICE:
                {
                    tranTypeString = opts.VCDiff.InvoiceType;
                    if ((SimplyBaseDate.IsGreaterThan(transDate, opts.ReportDate.AsAtDate)))
                    {
                        tranTypeString += "*";
                    }
                    break;
                }
                case (short)TRANTYPES.TRANMISC:
                {
                    tranTypeString = m_VENCENMISCBILL;
                    if ((SimplyBaseDate.IsGreaterThan(transDate, opts.ReportDate.AsAtDate)))
                    {
                        tranTypeString += "*";
                    }
                    break;
                }
                case (short)TRANTYPES.TRANREMITTANCE:
                {
                    tranTypeString = m_VENCENREMITTANCE;
                    if ((SimplyBaseDate.IsGreaterThan(transDate, opts.ReportDate.AsAtDate)))
                    {
                        tranTypeString += "*";
                    }
                    break;
                }
                case (short)TRANTYPES.TRANDISCOUNT:
                {
                    tranTypeString = m_VENCENDISCOUNT;
                    break;
                }
                case (short)TRANTYPES.TRANPAYMENT:
                {
                    if (!isPaymentForDeposit)
                    {
                        tranTypeString = m_VENCENPAYMENT;
                    }
                    else
                    {
                        tranTypeString = m_VENCENAPPLIED;
                    }
                    break;
                }
                case (short)TRANTYPES.TRANPREPAYMENT:
                {
                    // Prepayments tied to an order use the prepaid-order label; others use the
                    // deposit label.
                    if (trans.OrdId > 0)
                    {
                        tranTypeString = m_VCAgedOverduePrepaid;
                    }
                    else
                    {
                        tranTypeString = opts.VCDiff.PrepaymentDeposit;
                    }
                    break;
                }
            }
            return tranTypeString;
        }

        /// <summary>
        /// Gives the lower date bound for the transaction query. 999 gives the base date, 0 gives
        /// the day after the as-at date, and 1 gives the as-at date itself. Any other value N gives
        /// the as-at date minus N days; for example 30 gives 30 days before it. AsAtDate must have
        /// a value for the 0 branch and for values other than 999 and 1.
        /// </summary>
        private DateTime? GetPaidInvoiceDate(DateTime? AsAtDate, int numOfDays)
        {
            DateTime? paidInvoiceDate;
            if (numOfDays == 999)
            {
                paidInvoiceDate = SimplyBaseDate.NEWBDATE;
            }
            else if (numOfDays == 0)
            {
                paidInvoiceDate = AsAtDate.Value.AddDays(1);
            }
            else if (numOfDays == 1)
            {
                paidInvoiceDate = AsAtDate;
            }
            else
            {
                paidInvoiceDate = AsAtDate.Value.AddDays(-numOfDays);
            }
            return paidInvoiceDate;
        }

        #endregion

    }
}
