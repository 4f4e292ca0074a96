/*
 * Builds the detailed inventory sales report. As each raw sales line is processed, a pending
 * round-off row accumulates quantities for the current item, and also per location when location
 * info is shown. When the group changes, and once more before sorting, the pending row is finished
 * and appended if its rounded quantity is nonzero. IsRoundOffLine becomes the first sort key, and
 * the drill-down depends on the clicked column and group level.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InvtSalesDetailBuilder : InvtSalesDetailBuilderBase
    {
        /// <summary>
        /// First raw line of the current group; GroupChanged compares against it, and the unit
        /// conversion helper is built from it.
        /// </summary>
        private Sage.Simply.Domain.Entities.InvtSalesRawData m_previous;
        /// <summary>
        /// Pending round-off row for the current group, or null before the first line; Revenue is
        /// used to accumulate rounded quantities.
        /// </summary>
        private InvtSalesReportData m_roundoff;

        protected override RawData CreateRawData()
        {
            m_previous = null;
            m_roundoff = null;
            return base.CreateRawData();
        }
        
        protected override int GetMarginColumnID()
        {
            return 9;
        }

        protected override int GetRevenueColumnID()
        {
            return 6;
        }

        protected override int GetCostColumnID()
        {
            return 7;
        }

        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                InvtSalesReportData data = e.Data as InvtSalesReportData;
                // Round-off rows have no single transaction behind them, so they get the base
                // drill-down.
                if (data.IsRoundOffLine == true)
                    return base.GetDrillDownInfoForArgs(e);
                if (e.Group == -1 && e.Column != -1)
                {
                    // Column 2 opens the sales journal entry, and column 1 opens the customer's
                    // aged detail as at the line's date. Any other column opens the sales journal
                    // entries report, which shows foreign amounts when the line's currency differs
                    // from the home currency.
                    switch (e.Column)
                    {
                        case 2:
                            return new Simply.Domain.Reports.Support.DrillDownToSalesJournal(data.ITRecID);
                        case 1:
                            return new Simply.Domain.Reports.Support.DrillDownCustomerAgedDetail(data.VendCustID) { AsAtDate = data.Date};
                        default:
                            Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports dd =
                                new Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports(Sage.Simply.Common.SIMPLY_BOOK_ID.SALES,
                                data.JourNumInteger, data.Date);
                            dd.ShowForeign = data.CurrencyID != Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID;
                            return dd;
                    }
                }

                // A click on the item group goes to the inventory item. That group is index 1 when
                // grouping by location and index 0 otherwise, which matches the order CreateGroups
                // builds; with no location info, any group qualifies.
                if (e.Group != -1 && (InvtWithLocUnit.ShowLocationInfo == false ||
                    (InvtWithLocUnit.GroupByLocation == true && e.Group == 1) ||
                    (InvtWithLocUnit.GroupByLocation == false && e.Group == 0)
                    ))
                    return new Simply.Domain.Reports.Support.DrillDownToInventory(data.InventID);
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        protected override string GetItemGroupPropertyName()
        {
            return "ItemHeaderString";
        }

        protected override string GetItemGroupSortProperty()
        {
            return "InventHeader";
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new InvtDetSaleReportViewer(data, descriptor);
        }

        protected override object ProcessInvtSalesRptData(Sage.Simply.Domain.Entities.InvtSalesRawData data, List<object> datas)
        {
            InvtSalesReportData returnData = base.ProcessInvtSalesRptData(data) as InvtSalesReportData;
            // A new group first flushes the previous group's round-off row, then seeds a new one
            // from this line's quantity. Otherwise the line's quantity and rounded quantity are
            // added in. m_roundoff is non-null here because the first line always counts as a
            // group change.
            if (GroupChanged(m_previous, data))
            {
                AddRoundOffLine(datas);
                m_roundoff = returnData.CreateRoundOffData(data.Qty);
                m_previous = data;
            }
            else
            {
                m_roundoff.Quantity += data.Qty;
                m_roundoff.Revenue += returnData.RoundQuantity;
            }
            return returnData;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();
            TabularReportGrouping itemGrouping = (groups[InvtWithLocUnit.GroupByLocation ? 1 : 0]) as TabularReportGrouping;
            // InvWhichKey 2 groups items by ItemNo; any other value groups them by
            // ItemDescription.
            itemGrouping.Property = Sage.Simply.Domain.Entities.CompOther.Instance.InvWhichKey == 2 ? "ItemNo" : "ItemDescription";
            return groups;
        }
        
        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            // The last group never sees a group change, so its round-off row is flushed here.
            AddRoundOffLine(rawDatas);
            ListData data = base.ProcessRawListData(rawDatas);
            data.Sort.Insert(0, new DataSort(new PropertySort("IsRoundOffLine")));
            return data;
        }

        private bool GroupChanged(Sage.Simply.Domain.Entities.InvtSalesRawData previous, Sage.Simply.Domain.Entities.InvtSalesRawData current)
        {
            if (previous == null)
                return true;
            if (previous.InventID != current.InventID)
                return true;
            if (InvtWithLocUnit.ShowLocationInfo && previous.LocationID != current.LocationID)
                return true;
            return false;
        }

        private void AddRoundOffLine(List<object> datas)
        {
            if (m_roundoff != null && m_roundoff.IsService == false)
            {
                // Example: a converted quantity of 10 and accumulated rounded quantities of 9.99
                // leave 0.01 in Quantity. Revenue is then zeroed, and the row is added only if
                // RoundQuantity is nonzero. Services never get a round-off row.
                Simply.Domain.Support.UnitConversionHelperBase helper = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(m_previous, InvtWithLocUnit.ReportQuantitiesInUnit);
                m_roundoff.Quantity = helper.ConvertFromStockQuantity(m_roundoff.InventID, m_roundoff.Quantity);
                m_roundoff.Quantity -= m_roundoff.Revenue;
                m_roundoff.Revenue = 0;
                if (m_roundoff.RoundQuantity != 0)
                {
                    m_roundoff.VCName = SimplyLanguage.Instance.GetString("Invact", "INVACTROUNDING");
                    datas.Add(m_roundoff);
                }
            }
        }

    }
}
