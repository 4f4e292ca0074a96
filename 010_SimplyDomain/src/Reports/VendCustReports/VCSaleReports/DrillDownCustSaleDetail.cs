/*
 * Carries a customer, date range, item choice and location choice from a source report into a
 * fresh customer sales detail report. The constructors store the values, CreateReportOptions makes
 * new VCSaleReportOptions, and InitializeDrillToWithDrillFrom writes the stored values onto those
 * options.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public class DrillDownCustSaleDetail : DrillDownToInvtDetail
    {
        private int m_custID;
        private DateTime? m_start;
        private DateTime? m_end;
        private int m_invtID;
        private List<int> m_invts;
        private bool m_showLocation;
        private bool m_groupByLocation;
        private List<int> m_locations;
        private short m_reportQuantitiesInUnit;
        private bool m_includeCatInventory;
        private bool m_includeOneTime;

        /// <summary>
        /// The short form uses defaults: no grouping by location, quantity unit 1, and the
        /// inventory category and one-time flags off.
        /// </summary>
        public DrillDownCustSaleDetail(int custID, DateTime? start, DateTime? end, int invtID, List<int> invts, bool showLocation, List<int> locations)
        {
            m_custID = custID;
            m_start = start;
            m_end = end;
            m_invtID = invtID;
            m_invts = invts;
            m_showLocation = showLocation;
            m_locations = locations;
            m_groupByLocation = false;
            m_reportQuantitiesInUnit = 1;
            m_includeCatInventory = false;
            m_includeOneTime = false;
        }

        /// <summary>
        /// Chains to the short constructor for the shared fields, then replaces its defaults with
        /// the given values.
        /// </summary>
        public DrillDownCustSaleDetail(int custID, DateTime? start, DateTime? end, int invtID, List<int> invts, bool showLocation, bool groupByLocation,
                                       List<int> locations, short reportQuantitiesInUnit, bool includeCatInventory, bool includeOneTime)
            : this(custID, start, end, invtID, invts, showLocation, locations)
        {
            m_groupByLocation = groupByLocation;
            m_includeCatInventory = includeCatInventory;
            m_showLocation = showLocation;
            m_reportQuantitiesInUnit = reportQuantitiesInUnit;
            m_includeOneTime = includeOneTime;
        }

        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_CUSTSALEDET"); }
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // drillTo must be VCSaleReportOptions, as CreateReportOptions produces; the report is
            // set to detail mode for exactly the stored customer.
            VCSaleReportOptions ropt = drillTo as VCSaleReportOptions;
            ropt.IsSummary = false;
            ropt.SelectedVendCust.SelectedItemIdList.Clear();
            ropt.SelectedVendCust.SelectedItemIdList.Add(m_custID);

            ropt.InventorySelect.InventoryType = 4;
            ropt.InventorySelect.InventSelect.SelectedItemIdList.Clear();
            // An item id of 0 means "use the stored list", so m_invts must be non-null then,
            // because AddRange throws on a null collection.
            if (m_invtID == 0)
            {
                ropt.InventorySelect.InventSelect.SelectedItemIdList.AddRange(m_invts);
            }
            else
            {
                ropt.InventorySelect.InventSelect.SelectedItemIdList.Add(m_invtID);
            }

            ropt.InvtSelectWithLocUnit.ShowLocationInfo = m_showLocation;
            ropt.InvtSelectWithLocUnit.GroupByLocation = m_groupByLocation;
            // The location selection is replaced only when location info is shown; otherwise, with
            // an item id of 0, the location-unit item selection is rebuilt.
            if (m_showLocation)
            {
                ropt.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList.Clear();
                ropt.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList.AddRange(m_locations);
            }
            else if (m_invtID == 0)
            {
                // Select only the items that are not spread over several locations
                ropt.InvtSelectWithLocUnit.InventSelect.SelectedItemIdList.Clear();
                foreach (InventListRec invtRec in InventListRecMgr.Instance.ListCollection)
                {
                    // An item listed under two locations has a ByLocationList count of 2 and is
                    // left out.
                    if (invtRec.ByLocationList.Count <= 1)
                    {
                        ropt.InvtSelectWithLocUnit.InventSelect.SelectedItemIdList.Add(invtRec.ID);
                    }
                }
            }

            ropt.InvtSelectWithLocUnit.ReportQuantitiesInUnit = m_reportQuantitiesInUnit;
            ropt.IncludeCatFreight = false;
            ropt.IncludeCatNonInv = m_includeOneTime;
            ropt.IncludeCatInventory = m_includeCatInventory;
            ropt.DateRange.StartDate = m_start;
            ropt.DateRange.EndDate = m_end;
        }

        protected override bool DrillFromSummaryReport(ReportOptionsModel drillFrom)
        {
            // Always false, so a drill from this link is never handled as coming from a summary
            // report.
            return false;
        }

        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            // Each drill gets new options built with the customer differences object, which
            // InitializeDrillToWithDrillFrom then fills.
            return new VCSaleReportOptions(new VCSaleReportDiffCust());
        }
    }
}
