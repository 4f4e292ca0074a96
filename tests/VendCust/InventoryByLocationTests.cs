/*
 * Checks the inventory synopsis (today's stock) and the statistics report with location info,
 * using two items spread over two locations with inventory locations switched on. One pass groups
 * by location and filters on the quantity field. Another pass leaves grouping off and expects the
 * item's row to carry per-location sub-rows ending in a total, and the statistics report repeats
 * that pattern for year-to-date sales. Each pass starts from a new options object set up with
 * InitializeToDoReport, and the selection is set in the callback given to VendCustCompany.Report.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Statistics;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The inventory synopsis (today's stock) and statistics with location info shown: grouped by location, filtered by a
    /// field chosen by its name, and item totals with each location's figures under them.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventoryByLocationTests
    {
        [Fact]
        public void SynopsisAndStatisticsPerLocation()
        {
            VendCustCompany.With(books =>
            {
                // Anvil: 10 worth 50 at MAIN, 4 worth 20 at EAST; Bolt: 7 worth 7 at MAIN only
                books.Run("INSERT INTO tInvLoc (lId, sGrpCode, sGrpDesc, bActive) VALUES (2, 'EAST', 'East', 1)");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 'Each', 0, 1, 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 1, 10, 50), (100, 2, 4, 20), (200, 1, 7, 7)");
                // Anvil has prices on price lists 1 and 2. The report must show 9.5, the list 1
                // price, and Bolt shows its only price, 2.
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 1, 9.5), (100, 1, 2, 8), (200, 1, 1, 2)");
                // Only Anvil has year-to-date sales: 300 over two transactions at location 1 and
                // 150 over one at location 2.
                books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dtLastSold, dYTDAmtSld, dYTDUntSld, lYTDNumTx) VALUES (100, 1, '2026-01-20', 300, 6, 2), (100, 2, '2026-01-25', 150, 3, 1)");
                // Location info and grouping below rely on inventory locations being on and saved.
                CompOther.Instance.UseInvLocations = true;
                CompOther.Instance.Save();

                // grouped by location, only the rows with more than 5 in stock: every item at every location is a row
                var synopsis = new InvtSynopRptOptions();
                synopsis.InitializeToDoReport();
                // Detail mode, so the grouped report yields one row per item and location.
                synopsis.IsSummary = false;
                var rows = VendCustCompany.Report<InvtSynopRptData>(synopsis, () =>
                {
                    synopsis.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    synopsis.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100, 200 });
                    synopsis.InvtSelectWithLocUnit.ShowLocationInfo = true;
                    synopsis.InvtSelectWithLocUnit.GroupByLocation = true;
                    synopsis.InvtSelectWithLocUnit.LocationCategory.CopyOverSelectedIDs(new BasicList<int> { 1, 2 });
                    synopsis.FilterModel.UserDefined = true;
                    var filter = synopsis.FilterModel.Filters[0];
                    // The field is looked up by its display name among the available fields.
                    // Single throws unless exactly one field is named Quantity.
                    filter.Field = synopsis.ReportSortFilter.AvailableFields.Cast<SortFilterField>().Single(f => f.DisplayString == "Quantity").ID;
                    filter.Criteria = (int)FilterMatchingCriteria.GreaterThan;
                    filter.Text = "5";
                });
                // A quantity above 5 keeps Anvil at MAIN (10) and Bolt at MAIN (7) and drops Anvil
                // at EAST (4).
                Assert.Equal(new[] { "A-1 MAIN 10 50 9.5", "B-2 MAIN 7 7 2" },
                    rows.Select(r => string.Format("{0} {1} {2} {3} {4}", r.PartCode, r.GroupCode, r.SumInStock, r.SumCostStk, r.Price)).ToArray());

                // not grouped: the item total, with each location holding stock under it
                synopsis = new InvtSynopRptOptions();
                synopsis.InitializeToDoReport();
                synopsis.IsSummary = false;
                // Assert.Single requires the ungrouped report to yield one top-level row for the
                // one selected item.
                var anvil = Assert.Single(VendCustCompany.Report<InvtSynopRptData>(synopsis, () =>
                {
                    synopsis.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    synopsis.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    synopsis.InvtSelectWithLocUnit.ShowLocationInfo = true;
                    synopsis.InvtSelectWithLocUnit.LocationCategory.CopyOverSelectedIDs(new BasicList<int> { 1, 2 });
                }));
                // 14 is Anvil's stock over both locations, 10 + 4.
                Assert.Equal(14, anvil.SumInStock, 6);
                // The sub-rows list EAST before MAIN and end with a row whose group code is empty,
                // holding the totals 14 and 50 + 20 = 70.
                Assert.Equal(new[] { "EAST 4 20", "MAIN 10 50", " 14 70" },
                    anvil.SubDetailItems.Cast<InvtSynopRptData>().Select(r => string.Format("{0} {1} {2}", r.GroupCode, r.SumInStock, r.SumCostStk)).ToArray());

                // statistics, not grouped: the item's sales of the year with each location's under them
                var statistics = new InvtStatRptOptions();
                statistics.InitializeToDoReport();
                statistics.IsSummary = false;
                var sales = Assert.Single(VendCustCompany.Report<InvtStatRptData>(statistics, () =>
                {
                    statistics.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    statistics.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    statistics.InvtSelectWithLocUnit.ShowLocationInfo = true;
                    statistics.InvtSelectWithLocUnit.LocationCategory.CopyOverSelectedIDs(new BasicList<int> { 1, 2 });
                }));
                // 450 is 300 + 150, and the last sub-row totals the transactions as 2 + 1 = 3.
                Assert.Equal(450, sales.SumYTDAmtSld, 6);
                Assert.Equal(new[] { "EAST 150 1", "MAIN 300 2", " 450 3" },
                    sales.SubDetailItems.Cast<InvtStatRptData>().Select(r => string.Format("{0} {1} {2}", r.GroupCode, r.SumYTDAmtSld, r.SumYTDNumTx)).ToArray());
            });
        }
    }
}
