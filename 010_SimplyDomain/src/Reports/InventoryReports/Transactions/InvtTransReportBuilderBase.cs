/*
 * Builds the row list for the inventory transaction reports and describes how they are grouped.
 * CreateRawData loads transaction rows for the selected items and turns each into an
 * InvtTransReportData, then filters them. In balance or summary mode it keeps one balance entry
 * per item, or per item and location when grouping by location. That entry absorbs rows dated
 * before the range start and seeds the running quantity and value of the rows that are shown.
 * Subclasses supply the journal-type labels, the per-column location totals and a final
 * ProcessRawListData pass, and balance-forward rows for items without rows are appended after that
 * pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataAccess.EntityFilters;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    /// <summary>
    /// Every method here reads its settings through TransOptions, so OptionsModel must be an
    /// InvtTransactionsOptionsModel for this builder to work.
    /// </summary>
    public abstract class InvtTransReportBuilderBase : InvtSalesTransBuilderBase
    {
        protected InvtTransactionsOptionsModel TransOptions
        {
            get
            {
                return OptionsModel as InvtTransactionsOptionsModel;
            }
        }

        /// <summary>
        /// Location group codes for the selected location IDs, built on first read and then cached;
        /// nothing here resets it, so this instance keeps the codes from its first read.
        /// </summary>
        private List<string> m_locations;
        protected List<string> LocationCodes
        {
            get
            {
                if (m_locations == null)
                {
                    m_locations = new List<string>();
                    foreach (int ID in TransOptions.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList)
                    {
                        m_locations.Add(Locations.Instance.GetInvLocInfoById(ID).GrpCode);
                    }
                }
                return m_locations;
            }
        }
        protected override int DetailIndent
        {
            get
            {
                return 5;
            }
        }
        protected abstract string PurchaseString { get; }
        protected abstract string SalesString { get; }
        protected abstract string TransferString { get; }
        protected abstract string AdjustString { get; }
        protected abstract string AssembleString { get; }

        /// <summary>
        /// ProcessRawListData receives the filtered rows, with each group's balance entry placed
        /// after that group's detail rows, and returns the list the viewer shows. HasLocationTotal
        /// picks which summary columns get a location total in CreateGroups.
        /// </summary>
        protected abstract ListData ProcessRawListData(List<object> rawDatas);
        protected abstract bool HasLocationTotal(int columnID);
        protected abstract string GetPurchaseString();
        protected abstract string GetSalesString();
        protected abstract string GetTransferString();
        protected abstract string GetAdjustString();
        protected abstract string GetAssembleString();

        /// <summary>
        /// Single pass over the loaded rows, which arrive grouped by item (and by location when
        /// grouping). A group closes when the next one starts or when the loop ends, so its running
        /// totals are always filled before its balance entry is appended.
        /// </summary>
        protected override RawData CreateRawData()
        {
            // With no items selected, an empty list is returned and nothing is loaded.
            if (TransOptions.InvtSelectWithLocUnit.InventoryList.Count == 0)
                return new ListData();

            UpdateProgress(10);
            DateTime? qStartDate = TransOptions.DateRange.StartDate;
            // With IncludeBalance the query starts at Company.Instance.ITLstClr instead of the
            // range start; the earlier rows are folded into each balance entry by
            // ProcessInvtTransRptData and kept out of the detail rows.
            if (TransOptions.IncludeBalance)
                qStartDate = Company.Instance.ITLstClr;

            InvtTransRawDataList list = new InvtTransRawDataList();
            list.Load(TransOptions.InvtSelectWithLocUnit.InventoryList, TransOptions.InvtSelectWithLocUnit.GroupByLocation,
                TransOptions.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList, qStartDate, TransOptions.DateRange.EndDate, GetJourTypesList());

            List<object> datas = new List<object>();
            int idx = 0;
            InvtTransReportData balance = null;
            InvtTransReportData beginForBalance = null;
            // Locations met in the current group; cleared at each new group.
            Dictionary<int, string> locationMap = new Dictionary<int, string>();
            // Set when a group opens, so that the next row that passes the filter is recorded as
            // the group's first detail row.
            bool firstLoop = false;
            // Item and location pairs that produced a group, with location -1 unless locations are
            // shown and grouped; AddBalanceForwardLines skips these pairs.
            List<KeyValuePair<int, int>> usedData = new List<KeyValuePair<int, int>>();
            foreach (InvtTransRawData rawData in list)
            {
                // Progress runs on a 0 to 1000 scale: with 200 rows, the 50th row reports 50 *
                // 1000 / 200 = 250.
                UpdateProgress((++idx * 1000) / list.Count);
                // A new group starts. The previous group's running totals are filled in and its
                // balance entry is appended after its detail rows before a new balance entry
                // replaces it.
                if (AddBalanceDataEntry(rawData, balance))
                {
                    firstLoop = true;
                    if (balance != null)
                    {
                        CalculateBalanceForDetailLines(balance, beginForBalance, datas);
                        beginForBalance = null;
                        AddBalanceEntries(datas, balance, locationMap);
                    }
                    locationMap.Clear();
                    balance = CreateBalanceEntry(rawData);

                    int inventID = rawData.InventID;
                    int locationID = -1;
                    if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && TransOptions.InvtSelectWithLocUnit.GroupByLocation)
                        locationID = rawData.LocationID;
                    KeyValuePair<int, int> datPair = new KeyValuePair<int, int>(inventID, locationID);
                    if (!usedData.Contains(datPair))
                        usedData.Add(datPair);
                 }
                InvtTransReportData rptData = ProcessInvtTransRptData(rawData, balance, datas, locationMap);
                // Rows that fail the filter still went through ProcessInvtTransRptData, so rows
                // before the range start still count toward the balance.
                if (IncludeThisDataEntry(rptData))
                {
                    if (firstLoop)
                    {
                        // CalculateBalanceForDetailLines starts its walk at this row.
                        beginForBalance = rptData;
                        firstLoop = false;
                    }
                    datas.Add(rptData);
                }
            }
            // Closes the last group, which no later row triggered.
            if (balance != null)
            {
                CalculateBalanceForDetailLines(balance, beginForBalance, datas);
                AddBalanceEntries(datas, balance, locationMap);
            }
            ListData lData = ProcessRawListData(datas);
            // Balance-forward rows are added to the processed list, so ProcessRawListData never
            // sees them.
            AddBalanceForwardLines(lData.ActualData, usedData);
            return lData;
        }

        /// <summary>
        /// With IncludeBalance, adds a balance entry for every selected item and location pair that
        /// produced no group, so items without loaded rows still show their opening position. Pairs
        /// use -1 as the location unless locations are shown and grouped, which matches how
        /// CreateRawData fills usedData.
        /// </summary>
        private void AddBalanceForwardLines(List<object> rawDatas, IList<KeyValuePair<int, int>> usedData)
        {
            if (TransOptions.IncludeBalance)
            {
                InventList list = new InventList();
                list.Load(new ByIDListFilter(TransOptions.InvtSelectWithLocUnit.InventoryList));
                foreach (Invent invent in list)
                {
                    IList locs = new List<int>(1);
                    locs.Add(-1);
                    if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && TransOptions.InvtSelectWithLocUnit.GroupByLocation)
                        locs = TransOptions.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList;
                    foreach (int locID in locs)
                    {
                        KeyValuePair<int, int> data = new KeyValuePair<int, int>(invent.ID, locID);
                        if (!usedData.Contains(data))
                        {
                            InvtTransRawData rawData = new InvtTransRawData();
                            rawData.InventID = data.Key;
                            rawData.PartCode = invent.PartCode;
                            rawData.Name = invent.Name;
                            rawData.NameF = invent.NameF;
                            rawData.StockUnit = invent.StockUnit;
                            rawData.SellUnit = invent.SellUnit;
                            rawData.BuyUnit = invent.BuyUnit;
                            rawData.StockUntF = invent.StockUntF;
                            rawData.SellUnitF = invent.SellUnitF;
                            rawData.BuyUnitF = invent.BuyUnitF;
                            // -1 means no location split, so the location fields keep whatever a
                            // new raw row starts with.
                            if (data.Value != -1)
                            {
                                rawData.LocationID = data.Value;
                                rawData.Location = Locations.Instance.GetInvLocInfoById(data.Value).GrpCode;
                            }

                            InvtTransReportData balance = CreateBalanceEntry(rawData);
                            rawDatas.Add(balance);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends what GetACopy returns for the balance entry, unless IncludeBalanceEntry rejects
        /// it; the base class accepts every entry.
        /// </summary>
        private void AddBalanceEntries(List<object> datas, InvtTransReportData balance, Dictionary<int, string> locations)
        {
        {
            if (IncludeBalanceEntry(balance))
                datas.Add(balance.GetACopy());
        }
        }

        /// <summary>
        /// Decides whether rawData opens a new balance group, and only does so in balance or
        /// summary mode. It returns true for the first row, for a change of item, or for a change
        /// of location code when grouping by location. Example: rows for item 7 at A, item 7 at A
        /// and item 7 at B give true, false, true with grouping on, and true, false, false with
        /// grouping off.
        /// </summary>
        private bool AddBalanceDataEntry(InvtTransRawData rawData, InvtTransReportData balance)
        {
        {
            if (!TransOptions.IncludeBalance && !TransOptions.IsSummary)
                return false;

            return (balance == null || rawData.InventID != balance.InventID || ((TransOptions.InvtSelectWithLocUnit.GroupByLocation == true) && (rawData.Location != balance.Location)));
        }
        }

        /// <summary>
        /// Turns each detail row's quantity and amount into running totals that start from the
        /// balance entry's totals (the opening values plus the rows before the range start). It
        /// runs before the balance entry is appended, so the walk from begin to the end of the list
        /// covers only this group. Example: a balance of 10 units with rows of +5 and -3 gives 15
        /// and 12. Service rows keep their own quantity, and the value goes through DiscardDecs
        /// with the home currency's decimal count.
        /// </summary>
        private void CalculateBalanceForDetailLines(InvtTransReportData balance, InvtTransReportData begin, List<object> datas)
        {
        {
            // Summary mode has no detail running totals, and a group with no included row has
            // nothing to walk.
            if (TransOptions.IsSummary || begin == null)
                return;

            double qoh = balance.QuantityOnHand;
            double val = balance.Balance;
            for (int i = datas.IndexOf(begin); i < datas.Count; i++)
            {
                InvtTransReportData cur = datas[i] as InvtTransReportData;
                if (!cur.Service)
                    qoh = cur.QuantityOnHand = qoh + cur.QuantityOnHand;
                val = cur.Balance = MiscDll.DiscardDecs(val + cur.Amount, Currencies.Instance.GetHomeCurrencyDec());
            }
        }
        }

        /// <summary>
        /// Builds the report row for one raw row. locations collects each location met on or after
        /// the range start.
        /// </summary>
        protected virtual InvtTransReportData ProcessInvtTransRptData(InvtTransRawData data,
            InvtTransReportData balance,
            List<object> datas, Dictionary<int, string> locations)
        {
        {
            InvtTransReportData rptData = new InvtTransReportData();
            rptData.CopyOverBasicData(data);
            rptData.Location = data.Location;
            rptData.LocationID = data.LocationID;
            rptData.IsVariance = data.IsVarLine;
            rptData.Service = data.Service;

            rptData.JournalTypeString = GetJournalTypeString(data.JournalType, data.IsTrfLoc);
            UnitConversionHelperBase unitHelper = InventUnitsSupport.CreateToUnitHelper(data,
                TransOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);
            rptData.Unit = unitHelper.GetUnitName();
            // Qty is converted in place on the raw row, from stock units to the chosen report
            // unit, before ITRecUtil.ParseITLineInOutData receives the row.
            data.Qty = unitHelper.ConvertFromStockQuantity(data.InventID, data.Qty);
            ITRecUtil.ParseITLineInOutData(data, rptData);

            if (!locations.ContainsKey(data.LocationID) && data.JournalDate >= TransOptions.DateRange.StartDate)
                locations.Add(data.LocationID, data.Location);

            // Rows before the range start, which the wider IncludeBalance query brings in, add
            // their quantity (except for services) and amount to the open balance entry;
            // IncludeThisDataEntry then leaves them out of the detail rows.
            if (balance != null && rptData.Date < TransOptions.DateRange.StartDate)
            {
                if (!rptData.Service)
                    balance.QuantityOnHand += rptData.QuantityOnHand;
                balance.Balance = MiscDll.DiscardDecs(balance.Balance + rptData.Amount,
                    Currencies.Instance.GetHomeCurrencyDec());
            }

            return rptData;
        }
        }

        /// <summary>
        /// Adjustment journals hold both adjustments and location transfers, which isTrfLoc tells
        /// apart; journal types not listed get an empty label.
        /// </summary>
        protected virtual string GetJournalTypeString(short journalType, bool isTrfLoc)
        {
            switch ((IT_JOURTYPES)journalType)
            {
                case IT_JOURTYPES.PurchaseInvoiceJournal:
                    return PurchaseString;
                case IT_JOURTYPES.SalesInvoiceJournal:
                    return SalesString;
                case IT_JOURTYPES.IT_ADJ_JOURNAL:
                    if (isTrfLoc)
                        return TransferString;
                    return AdjustString;
                case IT_JOURTYPES.IT_ASSMBL_JOURNAL:
                    return AssembleString;
                default:
                    return "";
            }
        }

        protected abstract class InvtTransReportViewerBase : SimplyTabularReportViewer
        {
            public InvtTransReportViewerBase(RawData rawData, DataViewerDescriptor descriptor)
                : base(rawData, descriptor)
            {
            }

            protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
            {
                return new InvtTransRowInfo(rawDataIdx, this);
            }
            public abstract bool QuantityOnHandLine(int columnID);
            public abstract bool IsRoundOffNotShowColumn(int columnID);
            protected class InvtTransRowInfo : TableRowInfo
            {
                public InvtTransRowInfo(int origRowIdx, TabularReportViewer viewer)
                    : base(origRowIdx, viewer)
                {
                }

                /// <summary>
                /// A service row shows "--" in any column the subclass marks as a quantity-on-hand
                /// column, and a round-off row shows an empty text in the columns the subclass
                /// lists. All other cells use the base rendering.
                /// </summary>
                protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
                {
                    InvtTransReportData rptData = data.GetData(OrigRowIdx) as InvtTransReportData;
                    if (rptData.Service && (Viewer as InvtTransReportViewerBase).QuantityOnHandLine(col.ID))
                        return base.CreateTextCell("--", x, y, col.Width, displayInfo, col.ID);
                    if (rptData.IsRoundOffLine && (Viewer as InvtTransReportViewerBase).IsRoundOffNotShowColumn(col.ID))
                        return base.CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
                    return base.CreateCellForColumn(data, col, x, y, displayInfo);
                }
            }
        }

        protected InvtTransReportBuilderBase()
        {
        }

        /// <summary>
        /// Journal types passed to the loader. Variance rows come from adjustment journals, so
        /// either IncludeAdjust or IncludeVariance requests that type, and IncludeThisDataEntry
        /// later separates the two. IncludeAll is added for balance or summary mode.
        /// </summary>
        private List<IT_JOURTYPES> GetJourTypesList()
        {
            List<IT_JOURTYPES> jourTypes = new List<IT_JOURTYPES>();

            if (TransOptions.IncludePurchase)
                jourTypes.Add(IT_JOURTYPES.PurchaseInvoiceJournal);
            if (TransOptions.IncludeSales)
                jourTypes.Add(IT_JOURTYPES.SalesInvoiceJournal);
            if (TransOptions.IncludeAssembly)
                jourTypes.Add(IT_JOURTYPES.IT_ASSMBL_JOURNAL);
            if (TransOptions.IncludeAdjust || TransOptions.IncludeVariance)
                jourTypes.Add(IT_JOURTYPES.IT_ADJ_JOURNAL);
            if (TransOptions.IncludeBalance || TransOptions.IsSummary)
                jourTypes.Add(IT_JOURTYPES.IncludeAll);
            return jourTypes;
        }
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;
            tabularDescriptor.Groupings = CreateGroups();
            return (tabularDescriptor);
        }

        /// <summary>
        /// When locations are shown and grouped, the location grouping is added first, so it sits
        /// outside the item grouping. Its grand total covers only the summary columns that
        /// HasLocationTotal accepts, and it is suppressed for a single item.
        /// </summary>
        protected virtual List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();
            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && TransOptions.InvtSelectWithLocUnit.GroupByLocation)
            {
                TabularReportGrouping locationGroup = new TabularReportGrouping("Location");
                locationGroup.Style = OptionsModel.CreateTextualStyle(RowType.DetailRow);
                locationGroup.RepeatHorizontal = true;
                
                List<ColSummary> totals = new List<ColSummary>();
                foreach (ColSummary colSum in GetSummaryList())
                {
                    if (HasLocationTotal(colSum.ColumnID))
                        totals.Add(colSum);
                }
                ReportSummary locationTotal = new ReportSummary(totals);
                locationTotal.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT");
                locationTotal.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
                locationTotal.BlankRowBefore = true;
                locationTotal.DoubleLineAfter = true;
                locationTotal.SuppressForSingleItem = true;

                locationGroup.AddSummary(locationTotal);

                groups.Add(locationGroup);
            }
            groups.Add(CreateGroup("InventHeader", "ItemHeaderString", true));
            (groups[groups.Count - 1] as TabularReportGrouping).Summaries[0].SuppressForSingleItem = true;
            return (groups);
        }

        /// <summary>
        /// Each test excludes rows, in this order: a zero ITRecID; rows before the range start when
        /// IncludeBalance is set (they are already in the balance); variance rows unless requested;
        /// non-variance adjustments unless requested; and, when locations are shown, rows whose
        /// location code is not in LocationCodes.
        /// </summary>
        protected virtual bool IncludeThisDataEntry(InvtTransReportData rptData)
        {
            if (rptData.ITRecID == 0)
                return false;

            if (TransOptions.IncludeBalance && rptData.Date < TransOptions.DateRange.StartDate)
                return false;

            if (!TransOptions.IncludeVariance && rptData.IsVariance)
                return false;

            if (!TransOptions.IncludeAdjust && !rptData.IsVariance &&
                ((IT_JOURTYPES)rptData.JournalType) == IT_JOURTYPES.IT_ADJ_JOURNAL)
                return false;

            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && !LocationCodes.Contains(rptData.Location))
                return false;
            return true;
        }
        protected virtual bool IncludeBalanceEntry(InvtTransReportData balance)
        {
            return true;
        }
        /// <summary>
        /// True at a new item, or at a new location ID when locations are shown and grouped; a null
        /// previous row always counts as a change.
        /// </summary>
        protected bool GroupChanged(InvtTransReportData previous, InvtTransReportData current)
        {
            if (previous == null)
                return true;

            if (previous.InventID != current.InventID)
                return true;

            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && TransOptions.InvtSelectWithLocUnit.GroupByLocation &&
                previous.LocationID != current.LocationID)
                return true;
            return false;
        }
        /// <summary>
        /// Turns roundOff into a correction row: QuantityIn minus QuantityOnHand and QuantityOut
        /// minus Balance, each through DiscardDecs with 4. The row is added only if either result
        /// is non-zero. For example, QuantityIn 12, QuantityOnHand 12, QuantityOut 30 and Balance
        /// 30 give two zeros, so no row is added. Null and service entries add nothing.
        /// </summary>
        protected void AddRoundOffLine(List<object> datas, InvtTransReportData roundOff)
        {
            if (roundOff != null && !roundOff.Service)
            {
                roundOff.QuantityIn = MiscDll.DiscardDecs(roundOff.QuantityIn - roundOff.QuantityOnHand, 4);
                roundOff.QuantityOut = MiscDll.DiscardDecs(roundOff.QuantityOut - roundOff.Balance, 4);
                if (!(roundOff.QuantityIn == 0 && roundOff.QuantityOut == 0))
                    datas.Add(roundOff);
            }
        }

        /// <summary>
        /// Opening entry for a group, holding the raw row's quantity and value at clear. The
        /// quantity is converted to the report unit and is zero for services. Date is
        /// DateTime.MinValue, which is earlier than any range start.
        /// </summary>
        private InvtTransReportData CreateBalanceEntry(InvtTransRawData rawData)
        {
            InvtTransReportData balance = new InvtTransReportData();
            balance.InventID = rawData.InventID;
            balance.ItemNo = rawData.PartCode;
            balance.ItemDescription = rawData.NameInCurrentLang;
            UnitConversionHelperBase unitHelper = InventUnitsSupport.CreateToUnitHelper(rawData,
                TransOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);
            balance.Unit = unitHelper.GetUnitName();
            balance.QuantityOnHand = (rawData.Service ? 0 :
                unitHelper.ConvertFromStockQuantity(rawData.InventID, rawData.QtyAtClear));
            balance.Balance = rawData.ValAtClear;
            balance.Date = DateTime.MinValue;
            balance.Service = rawData.Service;
            
            // Location fields are set only when grouping by location, because AddBalanceDataEntry
            // compares the location code only in that case.
            if (TransOptions.InvtSelectWithLocUnit.GroupByLocation)
            {
                balance.Location = rawData.Location;
                balance.LocationID = rawData.LocationID;
            }

            return (balance);
        }
    }
}
