/*
 * Builds an inventory report with one row per item, or per item and location. CreateRawData loads
 * the rows, converts quantity and price into the chosen unit, works out a per-unit cost, can
 * attach per-location sub-rows, and sorts by the inventory key field. CreateColumnForID maps
 * column IDs to data properties and keeps the price, cost, quantity, value and margin columns in
 * fields, so CreateColumns can link margin to price and cost and CreateMainSummary can total
 * value. CreateDescriptor adds location grouping and a grand total, and AddReportRows can append
 * lines comparing inventory value with asset account balances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.InventoryReports.Support;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.General;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    /// <summary>
    /// Report Builder for the Inventory Status Report
    /// </summary>
    public class InvtSynopRptBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// These column fields are set only by CreateColumnForID for their matching IDs and stay
        /// null when that ID is never built; CreateColumns and CreateMainSummary read them
        /// afterwards.
        /// </summary>
        private DoubleColumn m_valueCol;
        private DoubleColumn m_costCol;
        private DoubleColumn m_qtyCol;
        private MarginColumn m_margCol;
        private DoubleColumn m_priceCol;

        /// <summary>
        /// Amount to indent detail rows
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                // Indent depends on the location and unit choices, because location sub-rows
                // change how deep detail rows sit.
                return InventoryHelper.DetailIndentBasedOnInvtSelect(InvtSelectWithLocUnit);
            }
        }

        /// <summary>
        /// Returns the Options Model as InventoryStatusReportOptionsModel.
        /// </summary>
        protected InvtSynopRptOptions SynopOptions
        {
            // The as cast gives null when the options model is of another type; only
            // BuildReportTitle checks for that, and the other members dereference it directly.
            get { return OptionsModel as InvtSynopRptOptions; }
        }

        /// <summary>
        /// Gets the inventory select.
        /// </summary>
        /// <value>The inventory select.</value>
        protected virtual InvtSelectFromWithLocUnit InvtSelectWithLocUnit
        {
            get { return SynopOptions.InvtSelectWithLocUnit; }
        }

        /// <summary>
        /// Builds the name of the report title.
        /// </summary>
        /// <returns></returns>
        protected override string BuildReportTitle()
        {
            if(SynopOptions != null) {
                // Title is built from the INVSYNOP resource key plus either the latest transaction
                // or session date, or the chosen as-at date.
                return SynopOptions.BuildSynopStatReportTitle("INVSYNOP");
            }
            return base.BuildReportTitle();
        }

        /// <summary>
        /// Gets the type of the report to drill down to
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Drill-down is offered only for a real detail row: a row index is set, data is
            // attached and no group index is given.
            if(e.Row != -1 && e.Data != null && e.Group == -1) {
                InvtSynopRptDataBase data = e.Data as InvtSynopRptDataBase;
                if(data != null) {
                    DrillDownToInvtTransDetail drillDown = new DrillDownToInvtTransDetail(data.InventId);
                    // Transactions are shown from the company's ITLstClr date up to the report's
                    // as-at date.
                    drillDown.StartDate = Company.Instance.ITLstClr;
                    drillDown.EndDate = GetDrillDownEndData();
                    // A location is passed on only when location info is on the report, so the
                    // target report is not narrowed to one location otherwise.
                    if(InvtSelectWithLocUnit.ShowLocationInfo) {
                        drillDown.LocationID = data.InvLocId;
                    }
                    return drillDown;
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Gets the drill down end data.
        /// </summary>
        /// <returns></returns>
        protected virtual DateTime? GetDrillDownEndData()
        {
            // Virtual so a derived builder can choose another end date; the value is nullable and
            // passed through unchanged.
            return SynopOptions.RptOnAsAt.ReportAsAtDate.AsAtDate;
        }

        /// <summary>
        /// Creates the raw data.
        /// </summary>
        /// <returns></returns>
        protected override RawData CreateRawData()
        {
            UpdateProgress(10);
            Dictionary<int, List<InvtSynopRptDataBase>> locLookup = null;
            // EnableOKButton is false when the inventory selection fails InventoryHelper.EnableOk,
            // and then an empty list is returned instead of loading data.
            if(!OptionsModel.EnableOKButton) {
                return new ListData(new List<object>());
            }

            if(SynopOptions != null) {
                // Column 7 is the margin column, and both its header texts are replaced with the
                // company's current margin-percent string.
                SynopOptions.ChangeColumnHeaderName(7,
                    CompOther.Instance.GetMarginPercentString(),
                    CompOther.Instance.GetMarginPercentString());
            }

            IInvtSynopRptDataList dataList = CreateDataList();
            // When grouping by location, every loaded row is one item at one location, so no
            // sub-row lookup is needed and locLookup stays null.
            if(InvtSelectWithLocUnit.ShowLocationInfo && InvtSelectWithLocUnit.GroupByLocation) {
                dataList.LoadWithLocations(InvtSelectWithLocUnit.InventoryList, InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList, OptionsModel.ReportSortFilter.GetFilterCriteria(), false);
            } else {
                // Without grouping, one row per item is loaded, filtered by the selected locations
                // only when location info is shown.
                IBasicList locationFilter = null;
                if(InvtSelectWithLocUnit.ShowLocationInfo) {
                    locationFilter = InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList;
                }
                dataList.Load(InvtSelectWithLocUnit.InventoryList, locationFilter, OptionsModel.ReportSortFilter.GetFilterCriteria(), CompOther.Instance.HomeCurrencyID);
                if(InvtSelectWithLocUnit.ShowLocationInfo) {
                    // A second, unfiltered load with locations gives the per-location rows. They
                    // are bucketed by InventId so ProcessInvtSynopRptData can attach them under
                    // their item.
                    IInvtSynopRptDataList locData = CreateDataList();
                    locData.LoadWithLocations(InvtSelectWithLocUnit.InventoryList, InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList, null, true);
                    locLookup = new Dictionary<int, List<InvtSynopRptDataBase>>();
                    foreach(InvtSynopRptDataBase loc in locData) {
                        if(!locLookup.ContainsKey(loc.InventId)) {
                            locLookup.Add(loc.InventId, new List<InvtSynopRptDataBase>());
                        }
                        locLookup[loc.InventId].Add(loc);
                    }
                }
            }

            List<object> dataObjects = new List<object>();

            int count = 0;
            foreach(object dataObj in dataList) {
                // Multiplying before dividing keeps integer precision: item 5 of 20 gives 5 * 1000
                // / 20 = 250. An empty list never enters the loop, so Count is never a zero
                // divisor here.
                UpdateProgress(++count * 1000 / dataList.Count);
                dataObjects.Add(ProcessInvtSynopRptData(dataObj, locLookup));
            }

            ListData rawData = new ListData(dataObjects);
            rawData.Sort.Add(new DataSort(new PropertySort(InventoryHelper.GetInventoryKeyField())));
            
            return rawData;
        }


        /// <summary>
        /// Create an IInvtSynopRptDataList
        /// </summary>
        /// <returns></returns>
        protected virtual IInvtSynopRptDataList CreateDataList()
        {
            // Virtual factory; in location mode it is called twice, so it must hand back a
            // separate list each time.
            return new InvtSynopRptDataList();
        }

        /// <summary>
        /// Creates the report data viewer instance.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="descriptor">The descriptor.</param>
        /// <returns></returns>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The helper starts with the current viewer and is pointed at the new viewer once that
            // is created.
            Support.InventorySynopBuilderHelper helper = new Support.InventorySynopBuilderHelper(this.Viewer as TabularReportViewer);
            TabularReportViewer viewer = InventoryHelper.CreateViewerBasedOnInvtSelect(InvtSelectWithLocUnit, data,
                descriptor, helper);
            helper.Viewer = viewer;
            return viewer;
        }

        /// <summary>
        /// Sets the inventory synop report values.
        /// </summary>
        /// <param name="objData">The obj data.</param>
        /// <param name="compareLocation">if set to <c>true</c> [compare location].</param>
        protected virtual void SetInvtSynopRptValues(InvtSynopRptDataBase objData, bool compareLocation)
        {
            InvtSynopRptData data = objData as InvtSynopRptData;
            // The helper converts from stock units into the unit picked in ReportQuantitiesInUnit.
            UnitConversionHelperBase convHelper = InventUnitsSupport.CreateToUnitHelper(data, SynopOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);

            data.StockUnit = convHelper.GetUnitName();

            // Quantity and selling price are converted, but the total stock cost SumCostStk is
            // left as is, since it is a total value.
            data.SumInStock = convHelper.ConvertFromStockQuantity(data.InventId, data.SumInStock);
            data.Price = convHelper.ConvertFromSellPrice(data.InventId, data.Price);
            double computedHCost = 0;
            // Per-unit cost divides total cost by the converted quantity, e.g. 150 / 30 = 5, so it
            // is in the reporting unit. With zero stock the last cost is used, which also avoids
            // dividing by zero.
            if(data.SumInStock == 0) {
                computedHCost = data.SumLastCost;
            } else {
                computedHCost = data.SumCostStk / data.SumInStock;
            }
            data.SumHCostStk = computedHCost;
        }

        /// <summary>
        /// Called to create a collection of TableColumns that will be used when building the report.
        /// </summary>
        /// <returns>A list of Table Columns.</returns>
        protected override List<TableColumn> CreateColumns()
        {
            // The margin column is linked only after the base class has built every column,
            // because it needs the price and cost column objects.
            List<TableColumn> columns = base.CreateColumns();
            if(m_margCol != null) {
                m_margCol.SetTwoColumns(m_priceCol, m_costCol);
            }
            return columns;
        }

        /// <summary>
        /// Creates the report column for id.
        /// </summary>
        /// <param name="col">The col.</param>
        /// <returns></returns>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            // IDs 0 and 1 are left to the base class; any ID not listed returns null.
            if(col.ID == 0 || col.ID == 1) {
                return base.CreateColumnForID(col);
            }
            switch(col.ID) {
            case 2:
                return ConvertToTextColumn(col, "StockUnit");
            case 8: //Group Code
                return ConvertToTextColumn(col, "GroupCode");
            case 3:
                m_priceCol = ConvertToDoubleColumn(col, "Price");
                return m_priceCol;
            case 5:
                m_costCol = ConvertToDoubleColumn(col, CostProperty());
                // Cost shows up to four decimals with TrailingZeros set to 2; quantity below also
                // uses four decimals but TrailingZeros 0.
                m_costCol.DecFormat.NumDecs = 4;
                m_costCol.DecFormat.TrailingZeros = 2;
                return m_costCol;
            case 4:
                m_qtyCol = ConvertToDoubleColumn(col, QtyProperty());
                m_qtyCol.DecFormat.NumDecs = 4;
                m_qtyCol.DecFormat.TrailingZeros = 0;
                return m_qtyCol;
            case 6:
                m_valueCol = ConvertToDoubleColumn(col, ValueProperty());
                return m_valueCol;
            case 7:
                // The margin column gets no data properties. Its values come from the price and
                // cost columns linked in CreateColumns.
                m_margCol = new MarginColumn(col.ID, col.Header, CalcColWidthInPts(col), null, null);
                AddAdditionalHeaderInfo(col, m_margCol);
                // Margin uses the home currency decimal format.
                m_margCol.DecFormat = CreateHomeCurrencyDecFormat(m_margCol.DecFormat, "");
                return m_margCol;
            }
            return null;
        }

        /// <summary>
        /// Costs the property.
        /// </summary>
        /// <returns></returns>
        protected virtual string CostProperty()
        {
            // Cost, value and quantity property names are virtual so a derived builder can bind
            // the same column IDs to other properties.
            return "SumHCostStk";
        }

        /// <summary>
        /// Values the property.
        /// </summary>
        /// <returns></returns>
        protected virtual string ValueProperty()
        {
            return "SumCostStk";
        }

        /// <summary>
        /// Qties the property.
        /// </summary>
        /// <returns></returns>
        protected virtual string QtyProperty()
        {
            return "SumInStock";
        }


        #region Creating descriptor information

        /// <summary>
        /// Creates the descriptor.
        /// </summary>
        /// <returns></returns>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            // Grouping by location needs both flags, the same test CreateRawData uses to choose
            // LoadWithLocations.
            if(InvtSelectWithLocUnit.ShowLocationInfo && InvtSelectWithLocUnit.GroupByLocation) {
                descriptor.Groupings = CreateByLocationGroup();
            }

            // The grand total of the value column gets a single line before it and a double line
            // after.
            ReportSummary sum = CreateMainSummary();
            if(sum != null) {
                sum.DoubleLineAfter = true;
                sum.SingleLineBefore = true;
                descriptor.AddReportSummary(sum);
            }

            return descriptor;
        }
        #endregion

        /// <summary>
        /// Called to add rows after the main body of the report.
        /// </summary>
        protected override void AddReportRows()
        {
            // Runs only when EnableHistDiffs allows it (company not ReadyINV) and the user ticked
            // the option.
            if(SynopOptions.EnableHistDiffs && SynopOptions.IncludeHistDiffs) {
                Viewer.AddReportRow("");
                int count = 0;
                InvAssetAndCostStkList accts = new InvAssetAndCostStkList();
                accts.Load();
                foreach(InvAssetAndCostStk acc in accts) {
                    // Difference is the stock cost total minus Ytc for the asset account, with
                    // decimals past the home currency precision dropped.
                    double dif = MiscDll.DiscardDecs(acc.SumOfdCostStk - acc.Ytc, Currencies.Instance.GetHomeCurrencyDec());
                    // Under cash accounting, the unpaid share of each cash journal amount is
                    // subtracted. PerPaid is scaled by 1e9, so 250000000 gives 0.25 paid, and an
                    // amount of 100 adds 75 to the sum.
                    if(CompOther.Instance.IsCashAccounting) {
                        CashJourAcctAssestsList cashList = new CashJourAcctAssestsList();
                        int startAccount = AccountRanges.Instance.AssetAccountRange.StartAcctNum.AcctNumAsID;
                        int endAccount = AccountRanges.Instance.AssetAccountRange.EndAcctNum.AcctNumAsID;
                        cashList.Load(startAccount, endAccount, acc.AcNAsset);
                        double sum =0;
                        foreach (CashJourAcctAssests cashJournal in cashList) {
                            double per = cashJournal.PerPaid /1000000000d;
                            sum += MiscDll.DiscardDecs(cashJournal.Amount*(1 - per),Currencies.Instance.GetHomeCurrencyDec());
                        }
                        dif -= MiscDll.DiscardDecs(sum,Currencies.Instance.GetHomeCurrencyDec());
                    }
                    // Only non-zero differences produce a line; a positive difference uses the
                    // SUEXCEEDS wording and a negative one uses SUISLESS.
                    if(dif != 0) {
                        string str = SimplyLanguage.Instance.GetString("Misc", "MISCHISTNOTBALINV");
                        string value = SimplyFormat.FormatFloat(dif, 2, 12);
                        string res = "";
                        Account accout = new Account(new AcctNum(acc.AcNAsset));
                        accout.Name = acc.Name;
                        string acSec = accout.GetAcctNumAndDesc(true);
                        if(dif > 0) {
                            res = SimplyLanguage.Instance.GetString("Setup", "SUEXCEEDS");
                        } else {
                            res = SimplyLanguage.Instance.GetString("Setup", "SUISLESS");
                        }

                        // The message template gets the account number and description, the
                        // comparison word and the amount formatted to 2 decimals in width 12.
                        string finalStr = string.Format(str, acSec, res, value);
                        Viewer.AddReportRow(finalStr);
                        count++;
                    }

                }
                // If no account differed, one balanced message is written instead.
                if(count == 0) {
                    string str = SimplyLanguage.Instance.GetString("Misc",
                        "MISCHISTBAL");
                    Viewer.AddReportRow(string.Format(str, SimplyLanguage.Instance.GetString("Compwind", "COMPINVL")));
                }
            }
        }

        /// <summary>
        /// Creates the main summary.
        /// </summary>
        /// <returns></returns>
        protected virtual ReportSummary CreateMainSummary()
        {
            // Sums column 6 through m_valueCol, so the value column must already be created. Each
            // call returns a new summary with a blank row before it.
            ReportSummary rptSumm = new ReportSummary(new List<ColSummary> { 
                    new SumSummary(6, m_valueCol) });
            rptSumm.BlankRowBefore = true;
            return rptSumm;
        }

        /// <summary>
        /// Processes the inv trans report data.
        /// </summary>
        /// <param name="objData">The obj data.</param>
        /// <returns></returns>
        private object ProcessInvtSynopRptData(object objData, Dictionary<int, List<InvtSynopRptDataBase>> locLookup)
        {
            InvtSynopRptDataBase data = objData as InvtSynopRptDataBase;

            bool compareLocation = InvtSelectWithLocUnit.ShowLocationInfo &&
                InvtSelectWithLocUnit.GroupByLocation;

            SetInvtSynopRptValues(data, compareLocation);

            // locLookup is non-null only in the ungrouped location mode.
            if(locLookup != null && locLookup.Count > 0) {
                // An item with no location rows gets an empty list, and the item itself is then
                // added as its only entry.
                data.SubDetailItems = new List<InvtSynopRptDataBase>();
                if(locLookup.ContainsKey(data.InventId)) {
                    data.SubDetailItems = locLookup[data.InventId];
                }
                // Each location row belongs to one InventId, so it is unit-converted once, here.
                foreach(InvtSynopRptDataBase loc in data.SubDetailItems) {
                    SetInvtSynopRptValues(loc, true);
                }
                // With exactly one location row the item row is not added, since it would repeat
                // that row. Otherwise the item row is appended after its locations. This changes
                // the list stored in locLookup.
                if(data.SubDetailItems.Count != 1) {
                    data.SubDetailItems.Add(data);
                }
            }
            return data;
        }

        private List<DataGrouping> CreateByLocationGroup()
        {
            List<DataGrouping> groupings = new List<DataGrouping>(1);
            // Groups on the GroupCode property, the same property shown by column 8.
            TabularReportGrouping locGrp = new TabularReportGrouping("GroupCode");
            locGrp.Style = OptionsModel.CreateTextualStyle(RowType.DetailRow);
            locGrp.RepeatHorizontal = true;
            // Each location group gets its own value subtotal through a fresh summary instance.
            ReportSummary sum = CreateMainSummary();
            if(sum != null) {
                locGrp.AddSummary(CreateMainSummary());
            }
            locGrp.ReportSpacing = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportSpacing.Narrow4;
            groupings.Add(locGrp);
            return groupings;
        }
    }
}
