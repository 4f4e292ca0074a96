/*
 * Turns the detail sales rows into one summary row per item, or per item and location when
 * location is shown, and sets up the report groupings and subtotals. ProcessRawListData merges the
 * rows with CombineDataHelper and then lets the derived builder add its sorts. CreateDescriptor
 * installs the groupings returned by CreateGroups.
 */
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public abstract class InvtSalesSummaryBuilderBase : InvtSalesReportBuilderBase
    {
        protected abstract void AddDataSorts(ListData list);
        protected abstract List<DataGrouping> CreateGroups();

        protected override int DetailIndent
        {
            get
            {
                // Detail rows are indented by 5 only when the report groups by location.
                if( InvtWithLocUnit.GroupByLocation )
                    return 5;

                return 0;
            }
        }

		protected virtual List<DataGrouping> GetGroupingForCombineData()
		{
			List<DataGrouping> groups = new List<DataGrouping>();

			// Rows that share InventID, and also Location when it is shown, merge into one, so
			// each item at each location yields a single row.
			groups.Add(new DataGrouping("InventID"));

			if (InvtWithLocUnit.ShowLocationInfo)
				groups.Add(new DataGrouping("Location"));

			return groups;
		}


        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            ListData finalTable = new ListData( CombineDetailToSummary( rawDatas ) );

            AddDataSorts(finalTable);

            return finalTable;
        }

        protected virtual List<object> CombineDetailToSummary(List<object> rawDatas)
        {
			List<DataGrouping> groups = GetGroupingForCombineData();
            return CombineData( rawDatas, groups, CombineDataHelper, true);
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor tab = base.CreateDescriptor() as TabularDescriptor;

            tab.Groupings = CreateGroups();

            return tab;
        }

        protected string GetItemKeyField()
        {
            // A setting of 2 keys items by number; any other value keys them by description.
            if (CompOther.Instance.InvWhichKey != 2)
                return "ItemDescription";

            return "ItemNo";
        }

        protected TabularReportGrouping CreateSubTotalGroup( string property )
        {
            TabularReportGrouping ret = new TabularReportGrouping( property, "", 0 );

            ret.Style = OptionsModel.CreateTextualStyle( RowType.TotalRow );
			ret.RepeatHorizontal = true;
            ret.ReportSpacing = ReportSpacing.Tight;
            ret.AddSummary( CreateGroupSummary() );
            ret.Summaries[0 ].SummaryText = SimplyLanguage.Instance.GetString( "TimeRep", "TBR_SUBTOT" );
            ret.Summaries[0].BlankRowBefore = false;
            ret.Summaries[0].BlankRowAfter = true;
            ret.Summaries[0].SummaryTextStyle = OptionsModel.CreateTextualStyle( RowType.TotalRow );
            // The subtotal is followed by a blank row and is left out when a group holds a single
            // item.
            ret.Summaries[0].SuppressForSingleItem = true;

            return ret;
        }

		/// <summary>
		/// Adds addFrom's counts and amounts into addTo in place, and every other field keeps
		/// addTo's value. Rows with NumTrans 1 and quantities 3 and 2 merge into NumTrans 2 and
		/// quantity 5. Profit is summed rather than recomputed from the merged revenue and cost.
		/// </summary>
		protected virtual void CombineDataHelper( object addTo, object addFrom )
        {
            InvtSalesReportData dataFrom = addFrom as InvtSalesReportData;
            InvtSalesReportData dataTo = addTo as InvtSalesReportData;

            dataTo.NumTrans += dataFrom.NumTrans;
            dataTo.Quantity += dataFrom.Quantity;
            dataTo.Revenue += dataFrom.Revenue;
            dataTo.COGS += dataFrom.COGS;
            dataTo.Profit += dataFrom.Profit;
        }
	}
}
