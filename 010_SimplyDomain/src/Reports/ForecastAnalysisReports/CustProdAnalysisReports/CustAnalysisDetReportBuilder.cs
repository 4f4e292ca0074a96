/*
 * Builds the customer analysis detail report on top of the customer summary builder: the column
 * ids below index into CustAnalysisRptRecord, CreateGroups stacks a customer title group with a
 * total, a ranking group and a per-item subtotal group onto the base groups, and
 * CombineDataWithGroup merges raw rows by location, customer base key, item and sometimes location
 * id. CreateGroups stores the position of the customer title group in m_custTitleGroupIndex.
 * GetDrillDownInfoForArgs reads that index to tell a customer-line click from a product-line
 * click, so CreateGroups must run before any drill-down is resolved.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisDetReportBuilder : CustAnalysisSummReportBuilder
    {
        // index for CustAnalysisRptRecord
        protected override int MarginColId
        {
            // Each column id here is one less than the matching id in
            // ProdAnalysisSummReportBuilder (margin 8 against 9, revenue 5 against 6), because
            // these ids index the CustAnalysisRptRecord layout rather than ProdAnalysisRptRecord.
            get { return 8; }
        }

        protected override int ROIColId
        {
            get { return 10; }
        }

        protected override int RevenueColId
        {
            get { return 5; }
        }

        protected override int ProfitColId
        {
            get { return 7; }
        }

        protected override int QuantityColId
        {
            get { return 3; }
        }

        protected override int AvgInventValueColId
        {
            get { return 9; }
        }

        protected override int COGSColId
        {
            get { return 6; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, TabularDescriptor descriptor)
        {
            // The detail viewer is used in place of the summary viewer the base class would
            // create, with the same raw data and descriptor.
            CustProdAnalysisDetailReportViewer viewer = new CustProdAnalysisDetailReportViewer(data, descriptor);
            return viewer;
        }

        protected override ProdAnalysisRptRecord CreateRptRecord()
        {
            return new CustAnalysisRptRecord();
        }

        protected override bool SuppressSameValueForColumn(int columnId)
        {
            // Show the product lines, supress the customer lines due to rollup
            return columnId >= 11;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            // The three groups below are appended after whatever the base returns, so their
            // positions depend on the base group count.
            List<DataGrouping> groups = base.CreateGroups();

            TabularReportGrouping detailRankingGrp = CreateRptBaseGroup();
            detailRankingGrp.Style = CustProdOptions.CreateTextualStyle(RowType.DetailRow);        // Need this to make ReportViewer use style of the group instead of default
            detailRankingGrp.Indent = GetCurrentGroupIndent();
            ReportSummary totalSummary = new ReportSummary(GetSummaryList());
            // With SuppressForSingleItem off, the customer total is printed even when the customer
            // has a single product line.
            totalSummary.SuppressForSingleItem = false;
            detailRankingGrp.AddSummary(totalSummary);
            groups.Add(detailRankingGrp);
            // Stores the list position of the customer title group for drill-down matching; for
            // example, if the base returns two groups, this group sits at index 2.
            m_custTitleGroupIndex = groups.Count - 1;

            TabularReportGrouping rankingGrp = CreateDetailRankGroup();
            rankingGrp.ReportSpacing = ReportSpacing.GroupBottom;
            groups.Add(rankingGrp);

            // The item-number level gives each product its own subtotal under the customer,
            // labelled with the localized subtotal text.
            TabularReportGrouping prodRankingGrp = new TabularReportGrouping("ItemNo", "", 0);
            ReportSummary summary = new ReportSummary(GetSummaryList());
            summary.SuppressForSingleItem = true;       // Supress the summary if it shows only the product line
            summary.BlankRowAfter = true;
            summary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_SUBTOT");
            prodRankingGrp.AddSummary(summary);
            prodRankingGrp.ReportSpacing = ReportSpacing.GroupBottom;
            groups.Add(prodRankingGrp);

            return groups;
        }

        protected override List<object> CombineDataWithGroup(List<object> rawData)
        {
            // The grouping keys decide which raw rows CombineDataHelper merges into one line:
            // location groups first, then the customer base key, then item number.
            List<DataGrouping> groups = CreateLocationGroup();

            TabularReportGrouping custRankingGrp = CreateRptBaseGroup();
            groups.Add(custRankingGrp);

            TabularReportGrouping prodRankingGrp = new TabularReportGrouping("ItemNo", "", 0);
            groups.Add(prodRankingGrp);

            // The location id becomes a key only when location info is shown on the ledger without
            // grouping by location, so each location keeps its own line under the item.
            if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
            {
                TabularReportGrouping locationGrp = new TabularReportGrouping("LocId", "");
                groups.Add(locationGrp);
            }

            return CombineData(rawData, groups, new CombineDataDelegate(CombineDataHelper), true);
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            int invtID = 0;
            bool includeCatNonInv = CustProdOptions.IncludeOnLedgerList;
            List<int> invtInv = null;
            List<int> drillLocationIds = null;

            // Only plain detail rows (group -1) and rows of the customer title group produce a
            // drill-down; clicks on any other group fall through and return null.
            if (e.Group == -1 || e.Group == m_custTitleGroupIndex)      // To detail?
            {
                if ((e.Row != -1) && (e.Data != null))
                {
                    ProdAnalysisRptRecord record = e.Data as ProdAnalysisRptRecord;
                    if (e.Group == m_custTitleGroupIndex)       // Drill from a full customer line
                    {
                        if (record.InventId == 0)       // Drill from the customer title line
                        {
                            includeCatNonInv = true;            // To ensure including non-inventory data
                        }

                        // Here we need to drill to all the invnetory item which had sale to the current customer
                        invtInv = new List<int>();
                        // Collects the distinct item ids from InventRptDataList; the Contains
                        // check drops repeats, so ids 4, 7, 4 give the list [4, 7].
                        foreach (CustProdAnalysisInventRptData data in InventRptDataList)
                        {
                            if (!invtInv.Contains(data.Id))
                            {
                                invtInv.Add(data.Id);
                            }
                        }
                    }
                    else        // Drilled from a product detail line
                    {
                        // A line with no item and a NoTrans value of 0 is the sales totals line,
                        // which has nothing to drill into.
                        if ((record.InventId == 0) && (record.NoTrans == 0))        // Sales totals line
                        {
                            return null;            // No need to drill
                        }
                        else if (record.InventId == 0)          // Non-Inventory, or "Not in a transaction" lines
                        {
                            includeCatNonInv = true;            // To ensure including non-inventory data

                            // we need to drill back to all the items the customer has bought
                            invtInv = new List<int>();
                            foreach (CustProdAnalysisInventRptData data in InventRptDataList)
                            {
                                if (!invtInv.Contains(data.Id))
                                {
                                    invtInv.Add(data.Id);
                                }
                            }
                        }
                        else                                    // Product detail line
                        {
                            invtID = record.InventId;
                        }
                    }

                    // Backorder includes the information from the location grouping line
                    if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo ||
                        e.Group == m_custTitleGroupIndex)        // No location propery being displayed. or drilled from customer title line
                    {
                        drillLocationIds = new List<int>();
                        foreach (int locID in CustProdOptions.LocationSelect.SelectedItemIdList)
                        {
                            drillLocationIds.Add(locID);
                        }
                    }
                    else
                    {
                        drillLocationIds = new List<int>(1);
                        drillLocationIds.Add(record.LocId);               // Drill to this location id
                    }
                    // invtID stays 0 unless a single product line was clicked, and
                    // DrillDownCustSaleDetail then selects the invtInv list in place of one item;
                    // quantities are always requested in the inventory unit.
                    return new DrillDownCustSaleDetail(record.CustId, CustProdOptions.DateRange.StartDate, 
                                                       CustProdOptions.DateRange.EndDate, invtID, invtInv,
                                                       CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo,
                                                       CustProdOptions.IncludeOnLedgerList && CustProdOptions.GroupByLocation, drillLocationIds,
                                                       (short)ReportQuantitiesInUnit.InventoryUnit, includeCatNonInv, 
                                                       CustProdOptions.IncludeOneTime);
                }
            }
            return null;
        }

        protected override void AddInventValueBreakdown(object addTo, object addFrom)
        {
            // Do the customer detail report doesn't have the breakdown
        }

        /// <summary>
        /// Stays -1 until CreateGroups stores the title group position.
        /// </summary>
        private int m_custTitleGroupIndex = -1;
    }
}
