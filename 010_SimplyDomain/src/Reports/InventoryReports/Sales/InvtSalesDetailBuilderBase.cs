/*
 * Shared setup for detailed inventory sales builders: the descriptor's groupings come from
 * CreateGroups, rows sort by ITRecID then LineNum, and detail rows are indented 5. Subclasses name
 * the item group's display property, which also serves as its sort property unless a subclass
 * overrides that.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public abstract class InvtSalesDetailBuilderBase : InvtSalesReportBuilderBase
    {
        protected override int DetailIndent
        {
            get
            {
                return 5;
            }
        }

        protected abstract string GetItemGroupPropertyName();

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Relies on the base descriptor being a TabularDescriptor.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            descriptor.Groupings = CreateGroups();
            return descriptor;
        }

        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            ListData data = new ListData(rawDatas);
            InvtSalesReportData tmpData = new InvtSalesReportData();
            data.Sort.Add(new DataSort(new PropertySort("ITRecID")));
            data.Sort.Add(new DataSort(new PropertySort("LineNum")));
            return data;
        }

        protected virtual string GetItemGroupSortProperty()
        {
            return GetItemGroupPropertyName();
        }

        protected virtual List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>(1);
            groups.Add(CreateGroup(GetItemGroupSortProperty(), GetItemGroupPropertyName(), true));
            if (InvtWithLocUnit.ShowLocationInfo)
            {
                TabularReportGrouping group = CreateGroup("Location");
                // Location goes before the item group when GroupByLocation is set, giving Location
                // then Item, and after it otherwise, giving Item then Location.
                groups.Insert(InvtWithLocUnit.GroupByLocation ? 0 : 1, group);
            }
            (groups[0] as TabularReportGrouping).ReportSpacing = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportSpacing.Double;
            if (groups.Count > 1)
            {
                (groups[1] as TabularReportGrouping).ReportSpacing = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportSpacing.None;
                (groups[0] as TabularReportGrouping).Summaries[0].SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT");
                (groups[0] as TabularReportGrouping).Summaries[0].DoubleLineAfter = true;
                (groups[0] as TabularReportGrouping).Summaries[0].SuppressForSingleItem = true;
            }
            return groups;
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new InvtDetSaleReportViewer(data, descriptor);
        }
    }
}
