/*
 * Checks the inventory synopsis and statistics reports as at a date against rows written straight
 * into the item, stock, history and journal tables of a new company. The stored stock and
 * year-to-date figures describe today, and the history clear date is set so that each expected
 * value traces to the clear amounts plus the item journal lines dated up to the as-at date. Each
 * report is built by VendCustCompany.Report after InitializeToDoReport, with the item, date, unit
 * and location choices applied in its change step.
 */
using System;
using System.Linq;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Statistics;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using Accounting.Tests.Support;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The inventory synopsis and statistics in their default form, as at a date: the stock at the last history clear plus
    /// the item's movements up to the date, and the sales of the year up to the date; a later sale is left out.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventoryAsAtTests
    {
        [Fact]
        public void SynopsisAndStatisticsAsAtADateBeforeALaterSale()
        {
            VendCustCompany.With(books =>
            {
                // Sets and saves the last history clear date, 31 December 2025, and the tInvExt
                // at-clear columns below stand for that date.
                Company.Instance.ITLstClr = new DateTime(2025, 12, 31);
                Company.Instance.Save();
                books.Customer(5, "Acme");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1)");
                // today: 4 worth 40 (4 worth 40 at the clear, 3 bought for 30, 1 sold at cost 10, 2 sold at cost 20)
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 1, 4, 40)");
                // The year-to-date columns hold both sales: 25 + 40 = 65 for 3 units in 2
                // transactions, at a cost of 10 + 20 = 30. The as-at figures expected below
                // therefore differ from these totals.
                books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dQtyAtClr, dValAtClr, dYTDAmtSld, dYTDUntSld, lYTDNumTx, dYTDCOGS, dPrAmtSld) VALUES (100, 1, 4, 40, 65, 3, 2, 30, 0)");
                // Posts one item journal entry to customer 5 at location 1. It writes a tITRec
                // header whose id doubles as its journal id, and a single tITRLine for item 100
                // that uses the amount as both amount and revenue.
                Action<int, IT_JOURTYPES, DateTime, double, double, double> post = (id, journal, date, qty, amount, cost) =>
                {
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, lJourId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (?, ?, 5, ?, ?, 'S', 1, 0, 1, 1)",
                        id, (short)journal, id, date);
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dAmt, dRev, dCost, lInvLocId) VALUES (?, 1, 100, ?, ?, ?, ?, 1)",
                        id, qty, amount, amount, cost);
                };
                post(1, IT_JOURTYPES.PURCHASE, new DateTime(2026, 1, 5), 3, 30, 30);
                post(2, IT_JOURTYPES.SALES, new DateTime(2026, 1, 20), 1, 25, 10);
                // The sale of 15 February falls after the as-at date and is left out of every
                // expected figure below.
                post(3, IT_JOURTYPES.SALES, new DateTime(2026, 2, 15), 2, 40, 20);
                var asAt = new DateTime(2026, 1, 31);

                var synopsis = new InvtSynopRptOptions();
                synopsis.InitializeToDoReport();
                // Assert.Single requires exactly one row for the one item at the one location.
                var stock = Assert.Single(VendCustCompany.Report<InvtSynopAsAtRptData>(synopsis, () =>
                {
                    synopsis.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    synopsis.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    synopsis.RptOnAsAt.ReportAsAtDate.AsAtDate = asAt;
                }));
                // 4 at the clear plus 3 bought less 1 sold gives 6, and 40 + 30 − 10 gives 60.
                Assert.Equal(6, stock.QtyAtClr, 6);
                Assert.Equal(60, stock.ValAtClr, 6);

                var statistics = new InvtStatRptOptions();
                statistics.InitializeToDoReport();
                var sales = Assert.Single(VendCustCompany.Report<InvtStatRptData>(statistics, () =>
                {
                    statistics.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    statistics.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    statistics.RptOnAsAt.ReportAsAtDate.AsAtDate = asAt;
                }));
                // Only the 20 January sale counts: 25 of sales, 1 unit, 1 transaction and a cost
                // of 10.
                Assert.Equal(25, sales.SumYTDAmtSld, 6);
                Assert.Equal(1, sales.SumYTDUntSld, 6);
                Assert.Equal(1L, sales.SumYTDNumTx);
                Assert.Equal(10, sales.SumYTDCOGS, 6);

                // grouped by location: each location's stock at the clear and its own movements (none at the second)
                books.Run("INSERT INTO tInvLoc (lId, sGrpCode, sGrpDesc, bActive) VALUES (2, 'EAST', 'East', 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 2, 3, 36)");
                books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dQtyAtClr, dValAtClr) VALUES (100, 2, 3, 36)");
                CompOther.Instance.UseInvLocations = true;
                CompOther.Instance.Save();
                // A new options model is made and initialized after the location setting is saved,
                // and the location choices are then applied in the change step.
                synopsis = new InvtSynopRptOptions();
                synopsis.InitializeToDoReport();
                var byLocation = VendCustCompany.Report<InvtSynopAsAtRptData>(synopsis, () =>
                {
                    synopsis.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    synopsis.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    synopsis.RptOnAsAt.ReportAsAtDate.AsAtDate = asAt;
                    synopsis.InvtSelectWithLocUnit.ShowLocationInfo = true;
                    synopsis.InvtSelectWithLocUnit.GroupByLocation = true;
                    synopsis.InvtSelectWithLocUnit.LocationCategory.CopyOverSelectedIDs(new BasicList<int> { 1, 2 });
                });
                // There is one row per location. Location 1 keeps its 6 from the movements, and
                // location 2, with no journal lines, shows just its 36 at the clear.
                Assert.Equal(2, byLocation.Count);
                Assert.Equal(6, byLocation.Single(r => r.InvLocId == 1).QtyAtClr, 6);
                Assert.Equal(36, byLocation.Single(r => r.InvLocId == 2).ValAtClr, 6);
            });
        }

        /// <summary>Quantities in selling units (boxes of 12): an item with no movement up to the date is converted like one with a purchase.</summary>
        [Fact]
        public void SynopsisAsAtInSellingUnitsConvertsAnItemWithoutMovements()
        {
            VendCustCompany.With(books =>
            {
                Company.Instance.ITLstClr = new DateTime(2025, 12, 31);
                Company.Instance.Save();
                books.Customer(5, "Acme");
                foreach (int id in new[] { 100, 200 })
                {
                    // Two identical items with 12 stock units to a selling unit (dSellRel), each
                    // holding 24 at the clear.
                    books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (?, ?, 'Anvil', 'Each', 'Box', 'Each', 0, 12, 1)", id, "A-" + id);
                    books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (?, 1, 24, 240)", id);
                    books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dQtyAtClr, dValAtClr) VALUES (?, 1, 24, 240)", id);
                }
                books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, lJourId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (1, ?, 5, 1, ?, 'S', 1, 0, 1, 1)",
                    (short)IT_JOURTYPES.PURCHASE, new DateTime(2026, 1, 5));
                // Only item 100 gets a purchase, 12 units on 5 January.
                books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dAmt, dRev, dCost, lInvLocId) VALUES (1, 1, 100, 12, 120, 120, 120, 1)");

                var synopsis = new InvtSynopRptOptions();
                synopsis.InitializeToDoReport();
                var rows = VendCustCompany.Report<InvtSynopAsAtRptData>(synopsis, () =>
                {
                    synopsis.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    synopsis.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100, 200 });
                    synopsis.RptOnAsAt.ReportAsAtDate.AsAtDate = new DateTime(2026, 1, 31);
                    // iuSales asks for quantities in the selling unit, Box.
                    synopsis.InvtSelectWithLocUnit.ReportQuantitiesInUnit = (short)InvUnit.iuSales;
                });
                // Item 100 gives (24 + 12) / 12 = 3 boxes, and item 200, with no movement, gives
                // 24 / 12 = 2 boxes.
                Assert.Equal(3, rows.Single(r => r.InventId == 100).QtyAtClr, 6);
                Assert.Equal(2, rows.Single(r => r.InventId == 200).QtyAtClr, 6);
            });
        }
    }
}
