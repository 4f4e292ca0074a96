/*
 * Builds the data and layout shared by customer/product analysis reports: inventory values per
 * item and location, one report row per customer sales transaction, linked margin and ROI columns,
 * and ranking groups that subclasses refine. CreateRawData first reads inventory records and
 * replays inventory transactions to get each item-location's value at the report's start and end
 * dates. It then turns each sales transaction into a row, calling subclass hooks to filter, fill
 * and merge rows. Group totals are copied into the ForRank fields of every row, and only the
 * leading groups, or a percentage per location, are kept. Column creation fills the shared summary
 * list that the report summary, location group and ranking totals all read.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Support;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
	/// <summary>
	/// Subclasses supply the column IDs, the base grouping, the row type and the filter, prefill,
	/// merge and no-transaction hooks; this base drives the order in which they are called.
	/// </summary>
	public abstract class CustProdAnalysisReportBuilderBase : ReportBuilderDrillToReport
	{
        /// <summary>
        /// Indent step in points for each nested group level; DetailIndent and
        /// GetCurrentGroupIndent multiply it by the current group count.
        /// </summary>
        protected const int INDENT = 10;

        /// <summary>
        /// Keyed first by inventory ID, then by location ID. The entry [0][0] is a placeholder for
        /// non-inventory lines, added by ReadInvRecords after the real items.
        /// </summary>
        private Dictionary<int, Dictionary<int, CustProdAnalRptInventRecord>> m_inventRecords;
        private CustProdAnalysisCustomerRptDataList m_customerRecords;

        private CustProdAnalysisInventRptDataList m_inventRptDataList;

        private int m_numItemsWithNoTrans;
        private List<ColSummary> m_summaryList;

        /// <summary>
        /// Number of groups that have claimed an indent so far; CreateGroups resets it to 0 and
        /// GetCurrentGroupIndent increments it.
        /// </summary>
        private int m_groupIndentIndex;

        /// <summary>
        /// Count of ranked groups kept by CutOffRawDataList when rows are not grouped by location.
        /// </summary>
        protected abstract int NumOfItemsToShow { get; }
        /// <summary>
        /// These IDs are compared with column IDs to find the margin, ROI, revenue, profit,
        /// quantity, average inventory value and COGS columns and their summaries.
        /// </summary>
        protected abstract int MarginColId { get; }
        protected abstract int ROIColId { get; }
        protected abstract int RevenueColId { get; }
        protected abstract int ProfitColId { get; }
        protected abstract int QuantityColId { get; }
        protected abstract int AvgInventValueColId { get; }
        protected abstract int COGSColId { get; }

        protected CustProdAnalysisReportOptions CustProdOptions
        {
            // Uses an 'as' cast, so this is null when the report's options model is some other
            // type.
            get { return (Report.OptionsModel as CustProdAnalysisReportOptions); }
        }

        protected override int DetailIndent
        {
            // With one location group created through GetCurrentGroupIndent, the index is 1 and
            // detail rows indent 10 points.
            get { return m_groupIndentIndex * INDENT; }
        }

        protected Dictionary<int, Dictionary<int, CustProdAnalRptInventRecord>> InventRecords
        {
            get { return m_inventRecords; }
        }

        protected CustProdAnalysisCustomerRptDataList CustomerRecords
        {
            get { return m_customerRecords; }
        }

        protected CustProdAnalysisInventRptDataList InventRptDataList
        {
            get { return m_inventRptDataList; }
        }

        protected int NumItemsWithNoTrans
        {
            get { return m_numItemsWithNoTrans; }
            set { m_numItemsWithNoTrans = value; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, TabularDescriptor descriptor)
        {
            return new CustProdAnalysisReportViewer(data, descriptor);
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // The base descriptor is assumed to be tabular; groupings are set before the summary
            // is added.
            TabularDescriptor des = base.CreateDescriptor() as TabularDescriptor;
            des.Groupings = CreateGroups();

            // GetSummaryList holds the summaries that CreateColumnForID registers, so this grand
            // total covers the margin, ROI and average inventory value columns that have
            // HasSummary set.
            ReportSummary theReportSummary = new ReportSummary(GetSummaryList());
            theReportSummary.DoubleLineAfter = true;

            des.AddReportSummary(theReportSummary);

            return des;
        }

        protected override Sage.Simply.DataViewerFramework.Data.RawData CreateRawData()
        {
            // Filled with one row per accepted sales transaction, then merged and ranked before it
            // is wrapped in ListData.
            var tableData = new List<object>();

            // Must run before the transaction loop, because LookupInventRecord reads the
            // dictionary this fills.
            ReadInvRecords();

            m_customerRecords = new CustProdAnalysisCustomerRptDataList();
            m_customerRecords.Load(CustProdOptions.SelectedCustList);

            // A placeholder customer with ID 0 is appended so that transactions with customer ID 0
            // still find a record in LookupCustomer and show under the one-time ledger record
            // name.
            CustProdAnalysisCustomerRptData noCustCustomer = new CustProdAnalysisCustomerRptData();
            noCustCustomer.Id = 0;
            noCustCustomer.Name = new CustomerListRec().GetOneTimeLedgerRecName();
            m_customerRecords.Add(noCustCustomer);

            CustProdAnalysisTransRptDataList transDataList = new CustProdAnalysisTransRptDataList();
            transDataList.LoadCustTrans(CustProdOptions.SelectedInventList,
                                        CustProdOptions.SelectedLocationList,
                                        CustProdOptions.SelectedCustList,
                                        CustProdOptions.DateRange.StartDate,
                                        CustProdOptions.DateRange.EndDate);

            // Progress passed here is i * 500 / count, so with 4 transactions it is 125, 250, 375,
            // 500. The loop body runs only when count is above zero, so the division never sees
            // zero.
            int i = 0;
            int count = transDataList.Count;
            int to = 500, last = 1000;
            foreach (CustProdAnalysisTransRptData transData in transDataList)
            {
                this.UpdateProgress(((++i) * (last - to)) / count);

                // A row is created before the filters below, so rows for transactions that are
                // skipped are simply discarded.
                var row = CreateRptRecord();

                // Found by InvLocId1, while the location fields further down are filled only when
                // InvLocId is above zero. Null means the item, or its location, is not among the
                // loaded records.
                CustProdAnalRptInventRecord inventRecord = LookupInventRecord(transData.InventId,
                                                                              transData.InvLocId1);
                if (inventRecord == null)
                    continue;

                // When ledger rows show location details, transactions for service items are left
                // out entirely.
                if (CustProdOptions.IncludeOnLedgerList
                    && CustProdOptions.ShowLocationInfo && inventRecord.Service)
                    continue;

                // A true result from the subclass filter drops the transaction.
                if (ApplyCustInventTransactionFilter(transData))
                    continue;

                var customerRecord = LookupCustomer(transData.VenCusId);
                if (customerRecord == null)
                    continue;

                row.CustId = transData.VenCusId;
                row.CustName = customerRecord.Name;

                PreFillCustInventQty(transData);

                // Variance lines keep the row's default COGS and, below, their revenue is never
                // currency-converted.
                if (!transData.VarLine)
                    row.COGS = transData.Cost;
                // Non-inventory lines (ID 0) keep the raw quantity; stocked items are converted
                // from stock units to the selling unit used in transactions.
                if (transData.InventId <= 0)
                {
                    row.Qty = transData.Qty;
                }
                else
                {
                    UnitConversionHelperBase stockToDefaultSellingUnitsHelper =
                        InventUnitsSupport.CreateToUnitHelper(inventRecord,
                                                              ItemUnitOperation.TransactionSelling);

                    row.Qty = stockToDefaultSellingUnitsHelper.ConvertFromStockQuantity(inventRecord.InventId,
                                                                                        transData.Qty);
                }

                // Conversion applies only when the company uses multiple currencies, the line used
                // one, and that currency is not the home currency.
                bool isMCur = (CompOther.Instance.UseMultiCurr &&
                                    transData.UseMCurr && transData.CurrIdUsed != CompOther.Instance.HomeCurrencyID);

                // Revenue becomes Rev times ExchRate, truncated to the transaction currency's
                // decimals. For example, 100 at rate 1.3 gives 130.
                if (isMCur && !transData.VarLine)
                    row.Revenue = MiscDll.DiscardDecs(transData.Rev * transData.ExchRate,
                        Sage.Simply.Domain.Entities.Currencies.Instance.GetCurrencyDec(transData.CurrIdUsed));
                else
                    row.Revenue = transData.Rev;

                // Average inventory value is the midpoint of the start and finish values,
                // truncated to home-currency decimals. For example, a start of 100 and a finish of
                // 151 gives 125.5.
                if (transData.InvLocId > 0)
                {
                    row.AvgInventValue = MiscDll.DiscardDecs((inventRecord.StartAmt + inventRecord.FinishAmt) / 2, Currencies.Instance.GetHomeCurrencyDec());

                    row.InventId = inventRecord.InventId;
                    row.LocId = inventRecord.InventLocId;
                    row.LocationName = Locations.Instance.GetInvLocInfoById(inventRecord.InventLocId).GrpCode;

                    row.ItemNo = inventRecord.PartCode;
                    row.ItemDescription = inventRecord.Name;
                    row.SellUnit = inventRecord.SellUnitInCurrentLang;
                }

                FillAdditionalFieldsAndUDF(row, customerRecord, inventRecord);

                tableData.Add(row);
            }

            // Merging runs before ranking, because RankingRawData groups and totals the merged
            // rows.
            tableData = CombineDataWithGroup(tableData);
            tableData = RankingRawData(tableData);
            ListData listData = new ListData(tableData);

            // Final display order sorts by the row's own rank field, then by the subclass base
            // grouping.
            TabularReportGrouping rankGroup = CreateDetailRankGroup();
            TabularReportGrouping rptBaseGroup = CreateRptBaseGroup();
            listData.Sort.Add(new DataSort(new PropertySort(rankGroup.Property), rankGroup.Direction));
            listData.Sort.Add(new DataSort(new PropertySort(rptBaseGroup.Property), rptBaseGroup.Direction));

            return listData;
        }

        /// <summary>
        /// The grouping that defines one ranked entry; it is used for sorting, group detection and
        /// the final order.
        /// </summary>
        protected abstract TabularReportGrouping CreateRptBaseGroup();
        protected abstract void AddNoTransRecords(List<object> data);
        protected abstract List<object> CombineDataWithGroup(List<object> rawData);
        protected abstract ProdAnalysisRptRecord CreateRptRecord();
        protected abstract void FillAdditionalFieldsAndUDF(ProdAnalysisRptRecord rptlineRecord, CustProdAnalysisCustomerRptData customerRecord, CustProdAnalRptInventRecord inventoryRecord);
        protected abstract bool ApplyCustInventTransactionFilter(CustProdAnalysisTransRptData record);
        protected abstract void PreFillCustInventQty(CustProdAnalysisTransRptData record);

        /// <summary>
        /// Margin and ROI columns are linked to their source columns after the base class has built
        /// all columns.
        /// </summary>
        protected override List<TableColumn> CreateColumns()
        {
            List<TableColumn> cols = base.CreateColumns();

            SetupMarginAndROICols(cols);

            return cols;
        }

        /// <summary>
        /// The margin, ROI and average inventory value columns get special types and summaries, and
        /// each of these is registered in GetSummaryList when HasSummary is set. Any other ID goes
        /// to the base class.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn newColumn = null;
            if (col.ID == MarginColId)
            {
                newColumn = new MarginColumn(col.ID, col.Header, CalcColWidthInPts(col), null, null);
                AddAdditionalHeaderInfo(col, newColumn);
                (newColumn as MarginColumn).DecFormat = CreateHomeCurrencyDecFormat((newColumn as MarginColumn).DecFormat, "-");

                if (((col as DoubleColumnInfo)).HasSummary)
                {
                    // Each call adds another entry to the shared list, so the list grows every
                    // time columns are created.
                    GetSummaryList().Add(new CalculatedSummary(col.ID, newColumn as CalculatedColumn));
                }
            }
            else if (col.ID == ROIColId)
            {
                // ROI is shown with 4 decimals, and zero is shown as a dash.
                newColumn = ConvertToPercentColumn(col, null, null);
                (newColumn as PercentColumn).DecFormat.NumDecs = 4;
                (newColumn as PercentColumn).DecFormat.ZeroString = "-";

                if (((col as DoubleColumnInfo)).HasSummary)
                {
                    GetSummaryList().Add(new CalculatedSummary(col.ID, newColumn as CalculatedColumn));
                }
            }
            else if (col.ID == AvgInventValueColId)
            {
                newColumn = ConvertToDoubleColumn(col, "AvgInventValue", "-");

                if (((col as DoubleColumnInfo)).HasSummary)
                {
                    // Average inventory value cannot be a plain sum, because many rows share one
                    // item and location; AvgInventValSummary counts each pair once.
                    AvgInventValSummary summary = new AvgInventValSummary(col.ID, newColumn as DoubleColumn);
                    GetSummaryList().Add(summary);
                }

            }
            else
                newColumn = base.CreateColumnForID(col);

            return newColumn;
        }

        /// <summary>
        /// A sum that adds an average inventory value once per inventory ID and location ID pair.
        /// For example, two rows for item 5 at location 1 worth 100 each plus one row at location 2
        /// worth 40 total 140, not 240.
        /// </summary>
        private class AvgInventValSummary : SumSummary
        {
            /// <summary>
            /// Inventory ID mapped to the location IDs already added in the current accumulation.
            /// </summary>
            private Dictionary<int, List<int>> m_inventLocIDs;

            public AvgInventValSummary(int colID, Sage.Simply.DataViewerFramework.Domain.DataSummary.ISummaryValue summaryValue) : base(colID, summaryValue)
            {
                // Set to -1 for this summary's column underline.
                this.ColumnUnderlineID = -1;
                m_inventLocIDs = new Dictionary<int, List<int>>();
            }

            public override void PreAccumulate()
            {
                base.PreAccumulate();
                // Clears the seen pairs so each new accumulation pass, such as one group in
                // AddGroupSummaryTotal, starts fresh.
                m_inventLocIDs.Clear();
            }

            public override void Accumulate(object obj)
            {
                // Summary rows that carry an InventValueBreakdown contribute every item and
                // location in it. Without one, the row's own item and location are used.
                CustAnalysisSummRptRecord summRec = obj as CustAnalysisSummRptRecord;
                if(summRec != null)
                {
                    if(summRec.InventValueBreakdown != null)
                    {
                        foreach(KeyValuePair<int, Dictionary<int, double>> item in summRec.InventValueBreakdown)
                        {
                            int inventId = item.Key;
                            foreach(KeyValuePair<int, double> valItem in item.Value)
                            {
                                int locId = valItem.Key;
                                double valueToAdd = valItem.Value;
                                CheckAccumulate(inventId, locId, valueToAdd);
                            }
                        }
                    }
                    else
                    {
                        CheckAccumulate(summRec.InventId, summRec.LocId, summRec.AvgInventValue);
                    }
                }
                else
                {
                    // Objects that are neither record type add nothing.
                    ProdAnalysisRptRecord rptRec = obj as ProdAnalysisRptRecord;
                    if (rptRec != null)
                    {
                        CheckAccumulate(rptRec.InventId, rptRec.LocId, rptRec.AvgInventValue);
                    }
                }
            }

            /// <summary>
            /// The first value seen for a pair is kept, and any later value for the same pair is
            /// ignored, even if it differs.
            /// </summary>
            private void CheckAccumulate(int inventId, int locId, double valueToAdd)
            {
                if (m_inventLocIDs.ContainsKey(inventId) && m_inventLocIDs[inventId].Contains(locId))
                {
                    return;
                }

                if (!m_inventLocIDs.ContainsKey(inventId))
                {
                    m_inventLocIDs.Add(inventId, new List<int>());
                }

                m_inventLocIDs[inventId].Add(locId);
                Total += valueToAdd;
            }

            public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
            {
                // No spreadsheet formula is produced for this total; it depends on which pairs
                // were already seen, not on a row range.
                return null;
            }
        }

        /// <summary>
        /// Created lazily and shared by the grand total, the location group summary and the ranking
        /// totals; it is never cleared here.
        /// </summary>
        protected override List<ColSummary> GetSummaryList()
        {
            if (m_summaryList == null)
                m_summaryList = new List<ColSummary>();
            return m_summaryList;
        }

        /// <summary>
        /// Sets SuppressSameValue on every column from the subclass rule. Margin is linked to
        /// revenue and COGS, and ROI to profit and average inventory value. A link is made only
        /// when all three of its columns are present with the expected types.
        /// </summary>
        protected void SetupMarginAndROICols(List<TableColumn> cols)
        {
            MarginColumn marginCol = null;
            PercentColumn roiCol = null;
            ISummaryValue revCol = null;
            ISummaryValue costCol = null;
            ISummaryValue profitCol = null;
            ISummaryValue inventValueCol = null;

            foreach (TableColumn col in cols)
            {
                if (SuppressSameValueForColumn(col.ID))
                    col.SuppressSameValue = true;
                else
                    col.SuppressSameValue = false;

                if (col.ID == MarginColId)
                    marginCol = col as MarginColumn;
                if (col.ID == ROIColId)
                    roiCol = col as PercentColumn;

                if (col.ID == RevenueColId)
                    revCol = col as ISummaryValue;
                if (col.ID == ProfitColId)
                    profitCol = col as ISummaryValue;
                if (col.ID == AvgInventValueColId)
                    inventValueCol = col as ISummaryValue;
                
                if (col.ID == COGSColId)
                    costCol = col as ISummaryValue;
            }

            if (marginCol != null && revCol != null && costCol != null)
            {
                marginCol.SetTwoColumns(revCol, costCol);
            }
            if (roiCol != null && profitCol != null && inventValueCol != null)
            {
                roiCol.SetTwoColumns(profitCol, inventValueCol);
            }
        }

        protected abstract bool SuppressSameValueForColumn(int columnId);

        /// <summary>
        /// Merges addFrom into addTo. The counter grows by one per merge, quantity is summed, and
        /// revenue and COGS are summed after each side is truncated to home-currency decimals.
        /// </summary>
        protected virtual void CombineDataHelper(object addTo, object addFrom)
        {
            ProdAnalysisRptRecord addToRec = addTo as ProdAnalysisRptRecord;
            ProdAnalysisRptRecord addFromRec = addFrom as ProdAnalysisRptRecord;
            
            addToRec.NoTrans += 1;

            addToRec.Qty += addFromRec.Qty;

            double cost = MiscDll.DiscardDecs(addToRec.Revenue, Currencies.Instance.GetHomeCurrencyDec()) + MiscDll.DiscardDecs(addFromRec.Revenue, Currencies.Instance.GetHomeCurrencyDec());
            addToRec.Revenue = cost;

            double paidCost = MiscDll.DiscardDecs(addToRec.COGS, Currencies.Instance.GetHomeCurrencyDec()) + MiscDll.DiscardDecs(addFromRec.COGS, Currencies.Instance.GetHomeCurrencyDec());
            addToRec.COGS = paidCost;

            // Because && binds before ||, average inventory value is added when the item number
            // changes, or, when ledger location info is shown, when the item number or the
            // location name changes. The comparison is only with the last merged record, so only
            // consecutive repeats are skipped.
            if ((CustProdOptions.IncludeOnLedgerList == false || CustProdOptions.ShowLocationInfo == false) 
                && addToRec.ItemNo != addFromRec.ItemNo ||
                (CustProdOptions.IncludeOnLedgerList == true && CustProdOptions.ShowLocationInfo == true)
                && (addToRec.ItemNo != addFromRec.ItemNo || addToRec.LocationName != addFromRec.LocationName))
            {
                double v1 = MiscDll.DiscardDecs(addToRec.AvgInventValue, Currencies.Instance.GetHomeCurrencyDec());
                double v2 = MiscDll.DiscardDecs(addFromRec.AvgInventValue, Currencies.Instance.GetHomeCurrencyDec());

                addToRec.AvgInventValue = v1 + v2;
            }

            // addTo takes on addFrom's item and location, so the next merge compares against this
            // one.
            addToRec.ItemNo = addFromRec.ItemNo;
            addToRec.LocId = addFromRec.LocId;
        }

        /// <summary>
        /// Returns an empty list unless ledger rows are included and grouping by location is on.
        /// When it is built, the location group claims the next indent level.
        /// </summary>
        protected List<DataGrouping> CreateLocationGroup()
        {
            List<DataGrouping> groupList = new List<DataGrouping>(1);
            if (CustProdOptions.IncludeOnLedgerList == true && CustProdOptions.GroupByLocation == true)
            {
                TabularReportGrouping tabLocGroup = new TabularReportGrouping("LocId", "LocationName", 0);
                tabLocGroup.Style = CustProdOptions.CreateTextualStyle(RowType.TotalRow);
                tabLocGroup.Indent = GetCurrentGroupIndent();

                ReportSummary repLocSummary = new ReportSummary(GetSummaryList());
                // A location with a single row shows no separate total.
                repLocSummary.SuppressForSingleItem = true;
                tabLocGroup.AddSummary(repLocSummary);

                groupList.Add(tabLocGroup);
            }
            return groupList;
        }

        protected int GetCurrentGroupIndent()
        {
            // Returns the indent for the current level, then moves to the next one. The first call
            // gives 0 and leaves DetailIndent at 10.
            return (m_groupIndentIndex++)*INDENT;
        }

        /// <summary>
        /// Ranks on the row's own value, such as Revenue. Show-top sorts descending, so the largest
        /// values come first.
        /// </summary>
        protected TabularReportGrouping CreateDetailRankGroup()
        {
            TabularReportGrouping rankGroup = null;
            switch (CustProdOptions.RankBy)
            {
            case CustProdAnalysisReportOptions.RptRankBy.Revenue:
                rankGroup = new TabularReportGrouping("Revenue", "", 0);
                break;
            case CustProdAnalysisReportOptions.RptRankBy.Quantity:
                rankGroup = new TabularReportGrouping("Qty", "", 0);
                break;
            case CustProdAnalysisReportOptions.RptRankBy.Profit:
                rankGroup = new TabularReportGrouping("Profit", "", 0);
                break;
            case CustProdAnalysisReportOptions.RptRankBy.ROI:
                rankGroup = new TabularReportGrouping("ROI", "", 0);
                break;
            default:
                break;
            }

            if (CustProdOptions.ShowTop)
            {
                rankGroup.Direction = DataSort.SORT_DIRECTION.DESCENDING;
            }
            else
            {
                rankGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            }

            return rankGroup;
        }

        /// <summary>
        /// Like CreateDetailRankGroup, but it sorts on the ForRank fields, which hold group totals
        /// written by AddGroupSummaryTotal, so whole groups rank together.
        /// </summary>
        private TabularReportGrouping CreateRankGroup()
        {
            TabularReportGrouping rankGroup = null;
            switch (CustProdOptions.RankBy)
            {
                case CustProdAnalysisReportOptions.RptRankBy.Revenue:
                    rankGroup = new TabularReportGrouping("RevForRank", "", 0);
                    break;
                case CustProdAnalysisReportOptions.RptRankBy.Quantity:
                    rankGroup = new TabularReportGrouping("QtyForRank", "", 0);
                    break;
                case CustProdAnalysisReportOptions.RptRankBy.Profit:
                    rankGroup = new TabularReportGrouping("ProfitForRank", "", 0);                    
                    break;
                case CustProdAnalysisReportOptions.RptRankBy.ROI:
                    rankGroup = new TabularReportGrouping("ROIForRank", "", 0);
                    break;
                default:
                    break;
            }
            
            if (CustProdOptions.ShowTop)
            {
                rankGroup.Direction = DataSort.SORT_DIRECTION.DESCENDING;
            }
            else
            {
                rankGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            }

            return rankGroup;
        }

        protected virtual List<DataGrouping> CreateGroups()
        {
            // Resetting here keeps the indents from growing when the descriptor is built again.
            m_groupIndentIndex = 0;
            List<DataGrouping> grps = CreateLocationGroup();

            TabularReportGrouping rankGroup = CreateRankGroup();
            rankGroup.ReportSpacing = ReportSpacing.Skip1Lines;

            // The rank group is nested after any location group and leaves one blank line after
            // it.
            grps.Add(rankGroup);

            return grps;
        }

        /// <summary>
        /// Walks rows in list order and totals each run of consecutive rows that ChangingGroups
        /// treats as one group. Rows of a group must be adjacent. The last run is totalled after
        /// the loop, and an empty list gives a count of 0, so nothing is accumulated.
        /// </summary>
        private void AddGroupSummaryTotalInRanking(List<object> dataList, List<DataGrouping> rankGroups)
        {
            object last = null;
            int startSumId = 0;
            int count = 0;
            int dataId = 0;

            foreach (object data in dataList)
            {
                if (ChangingGroups(rankGroups, data, last))
                {
                    if (last != null)
                    {
                        AddGroupSummaryTotal(dataList, startSumId, count);
                    }
                    startSumId = dataId;
                    count = 0;
                }
                last = data;
                count++;
                dataId++;
            }
            AddGroupSummaryTotal(dataList, startSumId, count);
        }

        /// <summary>
        /// Builds the columns first, because AddGroupSummaryTotal reads the summaries that
        /// CreateColumnForID adds to GetSummaryList. Rows without transactions are added before the
        /// totals so they are ranked too.
        /// </summary>
        private List<object> RankingRawData(List<object> oldData)
        {
            CreateColumns();
            AddNoTransRecords(oldData);

            TabularReportGrouping rptBaseGroup = CreateRptBaseGroup();
            TabularReportGrouping locGroup = new TabularReportGrouping("LocId", "", 0);

            ListData rawData = new ListData(oldData);
            // When grouping by location, the sort and the group boundaries use location first and
            // then the base grouping.
            if (CustProdOptions.GroupByLocation)
            {
                rawData.Sort.Add(new DataSort(new PropertySort(locGroup.Property)));
            }
            rawData.Sort.Add(new DataSort(new PropertySort(rptBaseGroup.Property)));
            rawData.ApplySortFilter();

            List<DataGrouping> groups = new List<DataGrouping>(2);
            if (CustProdOptions.GroupByLocation)
            {
                groups.Add(locGroup);
            }
            groups.Add(rptBaseGroup);

            AddGroupSummaryTotalInRanking(oldData, groups);

            List<object> truncData = CutOffRawDataList(oldData);
            
            return truncData;
        }

        /// <summary>
        /// Sorts by group total and then by base grouping. It keeps either a percentage per
        /// location or the first NumOfItemsToShow groups, counted in the order oldData is walked.
        /// </summary>
        private List<object> CutOffRawDataList(List<object> oldData)
        {
            List<object> newData = new List<object>();

            ListData rawData = new ListData(oldData);

            TabularReportGrouping rptBaseGroup = CreateRptBaseGroup();
            TabularReportGrouping rankGroup = CreateRankGroup();
            rawData.Sort.Add(new DataSort(new PropertySort(rankGroup.Property), rankGroup.Direction));
            rawData.Sort.Add(new DataSort(new PropertySort(rptBaseGroup.Property), rptBaseGroup.Direction));
            rawData.ApplySortFilter();

            List<DataGrouping> groups = new List<DataGrouping>(2);
            groups.Add(rankGroup);
            groups.Add(rptBaseGroup);

            int count = 0;
            object last = null;
            int startDataId = 0;
            int nextCount = 0;
            int dataId = 0;
            if (CustProdOptions.GroupByLocation)
            {
                newData = PrepareCutOffDataForGpByLocation(oldData);
            }
            else
            {
                foreach (object data in oldData)
                {
                    // count grows at the start of each group after the first. With
                    // NumOfItemsToShow 2, the start of the third group makes count 2 and stops the
                    // loop, while startDataId and nextCount still describe the second group.
                    if (ChangingGroups(groups, data, last))
                    {
                        if (last != null)
                        {
                            // Here, we meet a new group now.
                            if (++count >= NumOfItemsToShow)
                            {
                                break;
                            }
                        }
                        startDataId = dataId;
                        nextCount = 0;
                    }
                    last = data;

                    nextCount++;
                    dataId++;
                }

                // Copies everything up to the end of the last kept group. If the loop ended
                // without a break, all rows are kept.
                for (int i = 0; i < startDataId + nextCount; i++)
                {
                    newData.Add(oldData[i]);
                }
            }

            return newData;
        }

        /// <summary>
        /// Buckets rows by LocId and keeps the first ceiling(count * ByPercent / 100) rows of each
        /// bucket, in list order. For example, 7 rows at 30 percent keep ceiling(2.1) = 3 rows.
        /// Each element must be a ProdAnalysisRptRecord, or the foreach cast throws.
        /// </summary>
        private List<object> PrepareCutOffDataForGpByLocation(List<object> oldDataList)
        {
            List<object> rankData = new List<object>();
            
            Dictionary<int, List<ProdAnalysisRptRecord>> groupByLocAndSortItem = new Dictionary<int, List<ProdAnalysisRptRecord>>();

            foreach(ProdAnalysisRptRecord record in oldDataList)
            {
                if (!groupByLocAndSortItem.ContainsKey(record.LocId))
                {
                    groupByLocAndSortItem.Add(record.LocId, new List<ProdAnalysisRptRecord>());
                }

                groupByLocAndSortItem[record.LocId].Add(record);
            }

            foreach (KeyValuePair<int, List<ProdAnalysisRptRecord>> kvp in groupByLocAndSortItem)
            {
                int itemCount = (int)Math.Ceiling(((double)kvp.Value.Count) * ((double)CustProdOptions.ByPercent) / 100.0);
                for (int i = 0; i < itemCount; i++)
                {
                    rankData.Add(kvp.Value[i]);
                }
            }

            return rankData;
        }

        /// <summary>
        /// Accumulates every summary over rows startDataId through startDataId + count - 1. It then
        /// writes the same group results into every row's ForRank fields, so rows of one group sort
        /// together. For example, a summing revenue column over rows of 10, 20 and 30 gives each
        /// row a RevForRank of 60.
        /// </summary>
        private void AddGroupSummaryTotal(List<object> oldData, int startDataId, int count)
        {
            ReportSummary rs = new ReportSummary(GetSummaryList());

            foreach (ColSummary sum in rs.Summaries)
            {
                sum.PreAccumulate();
            }

            for (int i = startDataId; i < (startDataId + count); i++)
            {
                object obj = oldData[i];
                foreach (ColSummary sum in rs.Summaries)
                {
                    sum.Accumulate(obj);
                }
            }

            for (int i = startDataId; i < (startDataId + count); i++)
            {
                // Rows must be ProdAnalysisRptRecord. Summaries for other columns are skipped.
                ProdAnalysisRptRecord theRptRecord = oldData[i] as ProdAnalysisRptRecord;
                foreach (ColSummary sum in rs.Summaries)
                {
                    if (sum.ColumnID == RevenueColId)
                    {
                        theRptRecord.RevForRank = sum.PostAccumulate(rs.Summaries);
                        continue;
                    }
                    if (sum.ColumnID == QuantityColId)
                    {
                        theRptRecord.QtyForRank = sum.PostAccumulate(rs.Summaries);
                        continue;
                    }
                    if (sum.ColumnID == ProfitColId)
                    {
                        theRptRecord.ProfitForRank = sum.PostAccumulate(rs.Summaries);
                        continue;
                    }
                    if (sum.ColumnID == ROIColId)
                    {
                        theRptRecord.ROIForRank = sum.PostAccumulate(rs.Summaries);
                        continue;
                    }
                }
            }
        }

        private void ReadInvRecords()
        {
            //  Read inventory data from Inventory table
            m_inventRecords = new Dictionary<int, Dictionary<int, CustProdAnalRptInventRecord>>();
            // StartAmt and FinishAmt both begin at the item's value at the last inventory clear,
            // or 0 for services. Transactions since that clear are then replayed on top of them.
            m_inventRptDataList = new CustProdAnalysisInventRptDataList();
            m_inventRptDataList.Load(CustProdOptions.SelectedInventList, CustProdOptions.SelectedLocationList);

            // Progress here is i * 200 / count, so it climbs to 200 over the inventory rows. A
            // later stage spans 300, and the sales pass spans 500.
            int count = m_inventRptDataList.Count, i = 0;
            int from = 0, to = 200;
            foreach(CustProdAnalysisInventRptData inventRptData in m_inventRptDataList)
            {
                this.UpdateProgress(((++i)*(to - from))/count);
                AddInventToInventRecords(inventRptData);
            }

            //  Read inventory data from Ledger table
            //  Add non-inventory item into the items
            CustProdAnalRptInventRecord nonInventItem = new CustProdAnalRptInventRecord();
            // Non-inventory lines map to ID 0 at location 0. LookupInventRecord clones this record
            // for each such line.
            nonInventItem.InventId = 0;
            nonInventItem.InventLocId = 0;
            nonInventItem.Name = SimplyLanguage.Instance.GetString("Custsale", "CSNONINV");
            m_inventRecords.Add(0, new Dictionary<int, CustProdAnalRptInventRecord>());
            m_inventRecords[0].Add(0, nonInventItem);

            // Replay starts at the last clear date and ends at the report's end date, so FinishAmt
            // reaches the end-date value.
            DateTime? startDate = Company.Instance.ITLstClr;
            DateTime? endDate = CustProdOptions.DateRange.EndDate;

            CustProdAnalysisTransRptDataList inventTransList = new CustProdAnalysisTransRptDataList();
            inventTransList.LoadInventTrans(CustProdOptions.SelectedInventList,
                                            CustProdOptions.SelectedLocationList,
                                            startDate,
                                            endDate);

            count = inventTransList.Count;
            i = 0;
            from = 200; to = 500;

            foreach(CustProdAnalysisTransRptData inventTransactions in inventTransList)
            {
                this.UpdateProgress(((++i) * (to - from)) / count);
                AccumulateTransToInventRecords(inventTransactions);
            }
        }


        private void AddInventToInventRecords(CustProdAnalysisInventRptData inventRptData)
        {
            // Names and units follow the current language: English fields when English is used,
            // the F variants otherwise.
            CustProdAnalRptInventRecord theRecord = new CustProdAnalRptInventRecord();
            theRecord.InventId = inventRptData.Id;
            theRecord.InventLocId = inventRptData.InvLocId;
            theRecord.Name = SimplyLanguage.Instance.UseEnglish() ? inventRptData.Name : inventRptData.NameF;
            theRecord.PartCode = inventRptData.PartCode;
            theRecord.StartAmt = inventRptData.Service ? 0 : inventRptData.ValAtClr;
            theRecord.FinishAmt = inventRptData.Service ? 0 : inventRptData.ValAtClr;
            theRecord.SellUnitInCurrentLang = SimplyLanguage.Instance.UseEnglish() ? inventRptData.SellUnit : inventRptData.SellUnitF;
            theRecord.BuyUnitInCurrentLang = SimplyLanguage.Instance.UseEnglish() ? inventRptData.BuyUnit : inventRptData.BuyUnitF;
            theRecord.StockUnitInCurrentLang = SimplyLanguage.Instance.UseEnglish() ? inventRptData.StockUnit : inventRptData.StockUntF;
            theRecord.SellRel = inventRptData.SellRel;
            theRecord.BuyRel = inventRptData.BuyRel;
            theRecord.SellAsStk = inventRptData.SellAsStk;
            theRecord.BuyAsStk = inventRptData.BuyAsStk;
            theRecord.SellToStk = inventRptData.SellToStk;
            theRecord.BuyToStk = inventRptData.BuyToStk;
            theRecord.UDF1 = inventRptData.UsrDfnd1;
            theRecord.UDF2 = inventRptData.UsrDfnd2;
            theRecord.UDF3 = inventRptData.UsrDfnd3;
            theRecord.UDF4 = inventRptData.UsrDfnd4;
            theRecord.UDF5 = inventRptData.UsrDfnd5;
            theRecord.Service = inventRptData.Service;

            int inventId = theRecord.InventId;
            int locationId = theRecord.InventLocId;

            // Each inventory ID and location pair must be unique, because Dictionary.Add throws on
            // a repeated location under the same item.
            if (!m_inventRecords.ContainsKey(inventId))
            {
                m_inventRecords.Add(inventId, new Dictionary<int, CustProdAnalRptInventRecord>());
            }

            m_inventRecords[inventId].Add(locationId, theRecord);
        }

        /// <summary>
        /// Applies one inventory transaction to its item-location record and returns false when
        /// that pair was not loaded. The return value is not read by ReadInvRecords.
        /// </summary>
        private bool AccumulateTransToInventRecords(CustProdAnalysisTransRptData transRptData)
        {
            int inventId = transRptData.InventId;
            int invLocId = transRptData.InvLocId;

            if (!m_inventRecords.ContainsKey(inventId) || !m_inventRecords[inventId].ContainsKey(invLocId))
                return false;

            // There are two kinds of amounts
            // One is based on Forget-me-Date, and the other is based on now.
            bool isMCur = CompOther.Instance.UseMultiCurr && transRptData.UseMCurr &&
                            transRptData.CurrIdUsed != CompOther.Instance.HomeCurrencyID;
            // Transactions dated before the report start move both StartAmt and FinishAmt; later
            // ones move only FinishAmt.
            bool forgetMe = (transRptData.JournalDate < CustProdOptions.DateRange.StartDate);

            double amount = transRptData.Amt;
            double cost = transRptData.Cost;

            if (isMCur)
                amount = MiscDll.DiscardDecs(amount * transRptData.ExchRate,
                                             Currencies.Instance.GetCurrencyDec(transRptData.CurrIdUsed));

            bool takeStockOut = ITRecUtil.IsITLineTakeStockOut((IT_JOURTYPES)transRptData.Journal,
                                                                transRptData.TransferIn);
            // revert the sign when take stock out
            if (takeStockOut)
            {
                // Stock-out lines reduce the value. For example, a clear value of 1000, a purchase
                // of 200 before the start and a sale costing 300 in range give a StartAmt of 1200
                // and a FinishAmt of 900.
                amount *= -1;
                cost   *= -1;
            }

            // Service items are valued by the transaction amount; stocked items use cost.
            double result = transRptData.Service ? amount : cost;

            CustProdAnalRptInventRecord record = m_inventRecords[inventId][invLocId];
            record.FinishAmt = MiscDll.DiscardDecs(record.FinishAmt + result, Currencies.Instance.GetHomeCurrencyDec());
            if (forgetMe)
            {
                record.StartAmt = MiscDll.DiscardDecs(record.StartAmt + result, Currencies.Instance.GetHomeCurrencyDec());
            }

            return true;
        }

        /// <summary>
        /// This function is to look up invent record by ID.
        /// </summary>
        /// <param name="inventId"> ID of Inventory </param>
        /// <returns> The inventory record id m_inventRecord </returns>
        private CustProdAnalRptInventRecord LookupInventRecord(int inventId, int invLocId)
        {
            // The shared non-inventory record is marked as used, but a clone is returned carrying
            // the transaction's location, so the stored record is not changed.
            if (inventId == 0)
            {
                m_inventRecords[inventId][0].InTransaction = true;
                CustProdAnalRptInventRecord record = m_inventRecords[inventId][0].Clone() as CustProdAnalRptInventRecord;
                record.InventLocId = invLocId;
                return record;
            }

            // Null when the item is unknown, or a nonzero location is not loaded for it. A real
            // item with location 0 also returns null.
            if (!m_inventRecords.ContainsKey(inventId) || ((invLocId != 0) && (!m_inventRecords[inventId].ContainsKey(invLocId))))
            {
                return null;
            }

            if (invLocId == 0)
                return null;

            // When locations are shown on ledger rows and the company uses inventory locations,
            // the stored per-location record itself is returned.
            if (CustProdOptions.IncludeOnLedgerList        // Transaction is enable
                && CustProdOptions.ShowLocationInfo        // Location Info is enable
                && CompOther.Instance.UseInvLocations     // Company Other Settings is enable
                )
            {
                m_inventRecords[inventId][invLocId].InTransaction = true;
                return m_inventRecords[inventId][invLocId];
            }

            // Otherwise every location of the item is marked as used and merged into a clone of
            // the first one found, with truncated start and finish values added. For example,
            // starts of 100 and 50 and finishes of 80 and 40 give 150 and 120. The clone keeps the
            // first location's ID.
            CustProdAnalRptInventRecord returnInventRecord = null;
            short dec = Currencies.Instance.GetHomeCurrencyDec();
            foreach (KeyValuePair<int, CustProdAnalRptInventRecord> kvp in m_inventRecords[inventId])
            {
                kvp.Value.InTransaction = true;
                if (returnInventRecord == null)
                {
                    returnInventRecord = kvp.Value.Clone() as CustProdAnalRptInventRecord;
                }
                else
                {
                    double curStartAmt = MiscDll.DiscardDecs(kvp.Value.StartAmt, dec);
                    double curFinishAmt = MiscDll.DiscardDecs(kvp.Value.FinishAmt, dec);
                    returnInventRecord.StartAmt  = MiscDll.DiscardDecs(returnInventRecord.StartAmt, dec) + curStartAmt;
                    returnInventRecord.FinishAmt = MiscDll.DiscardDecs(returnInventRecord.FinishAmt, dec) + curFinishAmt;
                }
            }

            return returnInventRecord;
        }

        /// <summary>
        /// This function is to look up customer by ID.
        /// </summary>
        /// <param name="custId"> ID of Customer </param>
        /// <returns> The matching customer record, or null </returns>
        private CustProdAnalysisCustomerRptData LookupCustomer(int custId)
        {
            // Linear search that returns the first record with a matching ID and marks it as used.
            // ID 0 finds the one-time placeholder added in CreateRawData.
            foreach (CustProdAnalysisCustomerRptData theRecord in m_customerRecords)
            {
                if (theRecord.Id == custId)
                {
                    theRecord.InTransaction = true;
                    return theRecord;
                }
            }

            return null;
        }
    }
}
