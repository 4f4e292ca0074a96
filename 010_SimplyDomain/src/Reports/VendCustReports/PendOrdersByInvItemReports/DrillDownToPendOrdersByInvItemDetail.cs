/*
 * Drills from the pending-orders-by-inventory-item report to its detail form for one item and,
 * optionally, one location. When the parent options are of the same type, display settings and the
 * as-at date are copied, and the selection is narrowed to the stored item. Otherwise the new
 * options are reset to the default template. The new options are constructed with the parent's
 * VCDiff.
 */
#region Using Directives
using System;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
#endregion

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    /// <summary>
    /// DrillDownToPendOrdersByInvItemDetail
    /// </summary>
    [Serializable]
    public class DrillDownToPendOrdersByInvItemDetail : DrillDownToDetail
    {
        #region Private Members
        private int m_inventoryId;
        /// <summary>
        /// A value of zero or below means no single location was chosen.
        /// </summary>
        private int m_locationId;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inventoryId"></param>
        /// <param name="locationId"></param>
        public DrillDownToPendOrdersByInvItemDetail(int inventoryId, int locationId)
        {
            m_inventoryId = inventoryId;
            m_locationId = locationId;
        }
        #endregion

        #region Register drilldown report option
        /// <summary>
        /// Overridden
        /// </summary>
        /// <param name="drillTo"></param>
        /// <param name="drillFrom"></param>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo,
            ReportOptionsModel drillFrom)
        {
            PendOrdersByInvItemReportOptions subReportOption = drillTo as PendOrdersByInvItemReportOptions;
            subReportOption.IsSummary = false;

            if (drillFrom is PendOrdersByInvItemReportOptions)
            {
                PendOrdersByInvItemReportOptions mainReportOption = drillFrom as PendOrdersByInvItemReportOptions;

                subReportOption.InvtSelectWithLocation.ItemCategory.IncludeInactive =
                    mainReportOption.InvtSelectWithLocation.ItemCategory.IncludeInactive;

                subReportOption.ShowForeign = mainReportOption.ShowForeign;

                subReportOption.InvtSelectWithLocation.ShowLocationInfo =
                    mainReportOption.InvtSelectWithLocation.ShowLocationInfo;

                subReportOption.InvtSelectWithLocation.InventoryType =
                    mainReportOption.InvtSelectWithLocation.InventoryType;

                subReportOption.GroupByLocationRdBtn = mainReportOption.GroupByLocationRdBtn;

                subReportOption.ReportDate.AsAtDate = mainReportOption.ReportDate.AsAtDate;

                // Clearing first leaves exactly the one stored item selected.
                subReportOption.InvtSelectWithLocation.InventoryList.Clear();
                subReportOption.InvtSelectWithLocation.InventoryList.Add(m_inventoryId);

                subReportOption.InvtSelectWithLocation.LocationCategory.SelectedItemIdList.Clear();

                // ShowLocationInfo was copied from the parent just above, so this order matters.
                // Example: location 7 selects only 7; location 0 with location info shown copies
                // the parent's selection, say {3, 5}; location 0 without it leaves the list empty.
                if (m_locationId > 0)
                {
                    subReportOption.InvtSelectWithLocation.LocationCategory.SelectedItemIdList.Add(m_locationId);
                }
                else if (subReportOption.InvtSelectWithLocation.ShowLocationInfo)
                {
                    subReportOption.InvtSelectWithLocation.LocationCategory.SelectedItemIdList.AddRange(
                        mainReportOption.InvtSelectWithLocation.LocationCategory.SelectedItemIdList);
                }
            }
            else
            {
                // The stored item and location are not applied on this path.
                subReportOption.InitAsDefaultTemplate();
            }
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <param name="drillFrom"></param>
        /// <returns></returns>
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            // drillFrom must be PendOrdersByInvItemReportOptions; any other type makes the cast
            // null, and reading VCDiff then throws.
            return new PendOrdersByInvItemReportOptions((drillFrom as PendOrdersByInvItemReportOptions).VCDiff);
        }
        #endregion
    }
}
