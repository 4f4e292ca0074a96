/*
 * Builds the customer sale detail report on top of the vendor sale detail builder. It swaps in the
 * customer column IDs and the customer aged detail drill-down. It also trims the group summary so
 * that, unless the inventory selection is inventory-only, only the revenue column is totalled per
 * group.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Sales;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    /// <summary>
    /// Class that builds the customer sale detail reports
    /// </summary>
    public class CustSaleDetReportBuilder : VendSaleDetReportBuilder
    {
        protected override int GetMarginColumnID()
        {
            return CustSaleDetReportColumns.Margin;
        }

        protected override int GetRevenueColumnID()
        {
            return CustSaleDetReportColumns.Revenue;
        }

        protected override int GetCostColumnID()
        {
            return CustSaleDetReportColumns.COGS;
        }

        protected override bool IsSourceColumn(int columnID)
        {
            return columnID == CustSaleDetReportColumns.Source;
        }

        protected override DrillDownInfo CreateDrillDownToAged(int VCID)
        {
            return new DrillDownCustomerAgedDetail(VCID);
        }

        /// <summary>
        /// Starts from the base group summary. When the selection is not inventory-only, it
        /// replaces the summary list with at most the one revenue summary. If the base list has no
        /// revenue entry, the group ends up with an empty summary list.
        /// </summary>
        protected override ReportSummary CreateGroupSummary()
        {
            ReportSummary summary = base.CreateGroupSummary();

            VCSaleReportOptions option = OptionsModel as VCSaleReportOptions;
            
            //Is only applicable to Inventory option.
            if (option.InvtSelectWithLocUnit.IsInventoryOnlyTypeSelected() == true)
                return summary;

            // The capacity is one because the loop keeps the first revenue match and stops at once
            // with break.
            List<ColSummary> newSummaryList = new List<ColSummary>(1);

            foreach (ColSummary sum in base.GetSummaryList())
            {
                if (sum.ColumnID == CustSaleDetReportColumns.Revenue)
                {
                    newSummaryList.Add(sum);
                    break;
                }
            }
            summary.Summaries = newSummaryList;
            return summary;
        }
    }
}
