using System.Collections.Generic;
using System.Linq;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    /// <summary>
    /// drill down handler base to Inventory Analysis
    /// </summary>
    public abstract class DrillDownToInvtDetail : DrillDownToDetail
    {
        //add more info to the InvtSelect with location info
        int m_locationID;

        /// <summary>
        /// Leaves DrillToID and LocationID unset; a LocationID of 0 means no single location, so
        /// the drill-from location selection is carried over instead.
        /// </summary>
        public DrillDownToInvtDetail() { }

        public DrillDownToInvtDetail(int recordID)
        {
            DrillToID = recordID;
        }

        /// <summary>
        /// Used when the drill-down row belongs to one location; that location then replaces the
        /// location selection on the detail report.
        /// </summary>
        public DrillDownToInvtDetail(int recordID, int locationID)
            : this(recordID)
        {
            m_locationID = locationID;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        public int LocationID
        {
            get { return m_locationID; }
            set { m_locationID = value; }
        }

        /// <summary>
        /// if the drilldown from is Summary Stock/Invt Turn report then the option model is different, we need to change the model for summary/detail
        /// </summary>
        /// <param name="drillFrom"></param>
        /// <returns></returns>
        public override ReportOptionsModel GetReportOptions(ReportOptionsModel drillFrom)
        {
            // A summary report uses a different options model from the detail report, so a new
            // model is built, filled from the source and pointed at the drill-down options id.
            // Otherwise the base class handles it.
            if (DrillFromSummaryReport(drillFrom))
            {
                ReportOptionsModel drillToOptionsModel = CreateReportOptions(drillFrom);
                //copy over all the report option values
                drillToOptionsModel.CopyFromAnotherModel(drillFrom);

                //need to change the report options id to the drill down
                drillToOptionsModel.ReportOptions.ReportOptionsID = drillToOptionsModel.FindDrilldownRptOptID();
                return drillToOptionsModel;
            }
            return base.GetReportOptions(drillFrom);
        }

        protected abstract bool DrillFromSummaryReport(ReportOptionsModel drillFrom);

        /// <summary>
        /// Always switches the target to detail mode and limits it to the single drilled item.
        /// Location settings are copied first and then narrowed, so the order of these steps
        /// matters.
        /// </summary>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            IInvtSelectFrom drillToModel = drillTo as IInvtSelectFrom;
            (drillToModel as OptionsModelSummaryDetail).IsSummary = false;
            CopyOverFromInventorySelect(drillTo, drillFrom);

            // The inventory type follows the item: 3 for a service item, 2 otherwise, so the
            // detail report does not filter the item out.
            InventListRec ivlist = InventListRecMgr.Instance.GetRecById(DrillToID) as InventListRec;
            if (ivlist.Service)
            {
                drillToModel.InventorySelect.InventoryType = 3;
            }
            else
            {
                drillToModel.InventorySelect.InventoryType = 2;
            }
            // The list is cleared first, so the detail report shows exactly one item whatever the
            // source selection was.
            drillToModel.InventorySelect.InventoryList.Clear();
            drillToModel.InventorySelect.InventoryList.Add(DrillToID);

            InvtSelectFromWithLocation locationInvtSelect = drillToModel.InventorySelect as InvtSelectFromWithLocation;
            // A specific location replaces the copied location list only when location info is
            // shown. With LocationID 0 the list copied from the source stays.
            if (locationInvtSelect != null && locationInvtSelect.ShowLocationInfo && LocationID != 0)
            {
                locationInvtSelect.LocationCategory.SelectedItemIdList.Clear();
                locationInvtSelect.LocationCategory.SelectedItemIdList.Add(LocationID);
            }

            //if the drill from is CustProdAnalysisReportOptions then we need to modify show locationinfo and location group

            CustProdAnalysisReportOptions drillFromModel = drillFrom as CustProdAnalysisReportOptions;
            // For a customer/product analysis source, the location flags come from that model, and
            // with no specific location the whole source location list is carried over.
            if (drillFromModel != null)
            {
                locationInvtSelect.ShowLocationInfo = drillFromModel.ShowLocationInfo;
                locationInvtSelect.GroupByLocation = drillFromModel.GroupByLocation;
                if (drillFromModel.ShowLocationInfo && LocationID == 0)
                {
                    locationInvtSelect.LocationCategory.SelectedItemIdList.Clear();
                    foreach (int locId in drillFromModel.SelectedLocationList)
                    {
                        locationInvtSelect.LocationCategory.SelectedItemIdList.Add(locId);
                    }
                }
            }
        }

        /// <summary>
        /// InvtSelectWithLocUnit
        /// if the base report has InvtSelectWithLocUnit then we need to copy that over
        /// </summary>
        /// <param name="drillTo"></param>
        /// <param name="drillFrom"></param>
        public void CopyOverFromInventorySelect(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // Returns without changes when the source has no location selection; then the target
            // keeps its own location defaults.
            IInvtSelectFromWithLocation drillFromModel = drillFrom as IInvtSelectFromWithLocation;
            if (drillFromModel == null)
            {
                return;
            }

            IInvtSelectFromWithLocUnit drillToModel = drillTo as IInvtSelectFromWithLocUnit;
            (drillToModel.InventorySelect as InvtSelectFromWithLocation).ShowLocationInfo = (drillFromModel.InventorySelect as InvtSelectFromWithLocation).ShowLocationInfo;
            (drillToModel.InventorySelect as InvtSelectFromWithLocation).GroupByLocation = (drillFromModel.InventorySelect as InvtSelectFromWithLocation).GroupByLocation;

            //we need to carry over the location info in case we drilldown from, for example a stock/invt turn summary report
            if (LocationID == 0 && (drillToModel.InventorySelect as InvtSelectFromWithLocation).ShowLocationInfo)
            {
                (drillToModel.InventorySelect as InvtSelectFromWithLocation).LocationCategory.SelectedItemIdList.Clear();
                (drillToModel.InventorySelect as InvtSelectFromWithLocation).LocationCategory.SelectedItemIdList.AddRange(
                    (drillFromModel.InventorySelect as InvtSelectFromWithLocation).LocationCategory.SelectedItemIdList);
            }

            // Unit settings are copied only when the source also has a unit selection; location
            // settings above are copied either way.
            IInvtSelectFromWithLocUnit drillFromSelect = drillFrom as IInvtSelectFromWithLocUnit;
            if (drillFromSelect == null)
            {
                return;
            }
            (drillToModel.InventorySelect as InvtSelectFromWithLocUnit).ReportQuantitiesInUnit = (drillFromSelect.InventorySelect as InvtSelectFromWithLocUnit).ReportQuantitiesInUnit;
        }
    }
}
