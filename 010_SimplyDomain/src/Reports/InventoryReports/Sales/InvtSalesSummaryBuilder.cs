/*
 * Builds the summary inventory sales report. The base merges detail rows into summary rows, with
 * IsService added as a grouping key so that services and other items never merge. Consecutive
 * summary rows are then walked in groups to build round-off rows, which are appended after the
 * sums. Groups, sorts, report summaries and repeated-value suppression all depend on
 * ShowLocationInfo and GroupByLocation, and a click on a data row drills into the detailed sales
 * report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Security;
using Simply.Domain.Reports.InventoryReports.Support;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InvtSalesSummaryBuilder : InvtSalesSummaryBuilderBase
    {
        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                InvtSalesReportData data = e.Data as InvtSalesReportData;
                if (data != null)
                {
                    // When grouping by location, group 0 is the Location group, so clicks there
                    // use the base drill-down. Otherwise the item's detail report opens, filtered
                    // to the location only when location info is shown.
                    if (InvtWithLocUnit.GroupByLocation && e.Group == 0)
                        return base.GetDrillDownInfoForArgs(e);
                    else if (InvtWithLocUnit.ShowLocationInfo == true)
                        return new DrillDownToInvtSalesDetail(data.InventID, data.LocationID);
                    else
                        return new DrillDownToInvtSalesDetail(data.InventID);
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        protected override int GetMarginColumnID()
        {
            return 8;
        }

        protected override int GetRevenueColumnID()
        {
            return 5;
        }

        protected override int GetCostColumnID()
        {
            return 6;
        }

        protected override bool SuppressSameValueForColumn(int columnID)
        {
            // This holds only when locations are shown without grouping by them. Rows are then
            // grouped by item key and sorted by Location, so columns 0, 1 and 4 would repeat
            // within an item.
            return (InvtWithLocUnit.ShowLocationInfo == true &&
                InvtWithLocUnit.GroupByLocation == false &&
                (columnID == 0 ||
                columnID == 1 ||
                columnID == 4));
        }

        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();
            // Without location info there is one category group, or none when only the inventory
            // type is selected.
            if (InvtWithLocUnit.ShowLocationInfo == false)
            {
                if (InvtWithLocUnit.IsInventoryOnlyTypeSelected() == false)
                    groups.Add(CreateGroup("SumSalesCategory", "", true));
                return groups;
            }
            if (InvtWithLocUnit.GroupByLocation == true)
            {
                groups.Add(CreateGroup("Location"));
            }
            else
            {
                groups.Add(CreateSubTotalGroup(GetItemKeyField()));
                // Item subtotals get single spacing only when more than one location is selected.
                if (InvtWithLocUnit.LocationCategory.SelectedItemIdList.Count > 1)
                    (groups[groups.Count - 1] as TabularReportGrouping).ReportSpacing = ReportSpacing.Single;
            }
            return groups;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            // A report summary is added only with location info or an inventory-only selection. It
            // is labelled as the grand total with a double line only when grouping by location.
            if (InvtWithLocUnit.ShowLocationInfo == true || InvtWithLocUnit.IsInventoryOnlyTypeSelected() == true)
            {
                descriptor.AddReportSummary(CreateGroupSummary());
                if (InvtWithLocUnit.GroupByLocation == true)
                {
                    descriptor.ReportSummmaries[0].DoubleLineAfter = true;
                    descriptor.ReportSummmaries[0].SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT");
                }
            }
            return descriptor;
        }

        protected override void AddDataSorts(ListData list)
        {
            // The round-off flag is always the first sort key.
            list.Sort.Add(new DataSort(new PropertySort("IsRoundOffLine")));
            if (InvtWithLocUnit.ShowLocationInfo && !InvtWithLocUnit.GroupByLocation)
                list.Sort.Add(new DataSort(new PropertySort("Location")));
            else
                list.Sort.Add(new DataSort(new PropertySort(GetItemKeyField())));
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new InvtSumSaleReportViewer(data, descriptor);
        }

        protected override List<DataGrouping> GetGroupingForCombineData()
        {
            List<DataGrouping> groups = base.GetGroupingForCombineData();
            groups.Add(CreateGroup("IsService"));
            return groups;
        }

        protected override List<object> CombineDetailToSummary(List<object> rawDatas)
        {
            List<object> sums = base.CombineDetailToSummary(rawDatas);
            List<object> roundoffs = new List<object>();
            InvtSalesReportData roundoff = null;
            // Each element must be InvtSalesReportData. The first row of a group seeds the
            // round-off row with its quantity; later rows add their quantity, and their rounded
            // quantity goes into Revenue.
            foreach (InvtSalesReportData data in sums)
            {
                if (GroupChanged(roundoff, data))
                {
                    AddRoundOffLine(roundoffs, roundoff);
                    roundoff = data.CreateRoundOffData(data.Quantity);
                }
                else
                {
                    roundoff.Quantity += data.Quantity;
                    roundoff.Revenue += data.RoundQuantity;
                }
            }
            // The final group is flushed after the loop, since no group change follows it.
            AddRoundOffLine(roundoffs, roundoff);
            sums.AddRange(roundoffs);
            return sums;
        }

        private void AddRoundOffLine(List<object> roundoffs, InvtSalesReportData roundoff)
        {
            if (roundoff != null && roundoff.IsService == false)
            {
                // Example: a Quantity of 12 with accumulated rounded quantities of 11.5 leaves
                // 0.5. Unlike the detail builder there is no unit conversion, and Revenue is
                // zeroed only when the row is kept.
                roundoff.Quantity -= roundoff.Revenue;
                if (roundoff.RoundQuantity != 0)
                {
                    roundoff.Revenue = 0;
                    roundoffs.Add(roundoff);
                }
            }
        }

        private bool GroupChanged(InvtSalesReportData previous, InvtSalesReportData current)
        {
            // Without location info, all rows with the same IsService value form one group. With
            // it, a location change splits groups, and so does an item change unless grouping by
            // location.
            if (previous == null)
                return true;
            if (previous.IsService != current.IsService)
                return true;
            if (InvtWithLocUnit.ShowLocationInfo && previous.Location != current.Location)
                return true;
            if (InvtWithLocUnit.ShowLocationInfo && !InvtWithLocUnit.GroupByLocation && previous.InventID != current.InventID)
                return true;
            return false;
        }
    }
}
