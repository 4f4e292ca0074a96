/*
 * Builds a FIFO cost report as at a date from lots written straight into tInvLot, and drives the
 * lot collection through a sale's cost and then a refund to an emptied lot. Each test runs inside
 * VendCustCompany.With on a new company. The report test sets the options' defaults first, then
 * sets the item and date in the change step that VendCustCompany.Report runs before it builds.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.FIFOCost;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The FIFO cost report through its options model and builder: the chosen item's cost layers with a quantity left, entered up to a date.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class FifoCostDataTests
    {
        [Fact]
        public void LayersLeftAsAtTheDate()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                // Writes one lot of item 100: dOrigQty takes orig and dQty takes the quantity
                // left, dValue is qty times cost, and the lot's id also serves as its original
                // transaction, its journal number and its source suffix.
                Action<int, int, DateTime, double, double, double> lot = (id, loc, date, qty, cost, orig) =>
                    books.Run("INSERT INTO tInvLot (lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, szSource, bTrfLoc) VALUES (?, 100, ?, ?, ?, ?, ?, ?, 7, ?, ?, ?, 0)",
                        id, loc, orig, qty, qty * cost, cost, date, id, id, "P" + id);
                lot(1, 1, new DateTime(2026, 1, 5), 3, 10, 5);
                lot(2, 1, new DateTime(2026, 1, 20), 4, 12, 4);
                lot(3, 1, new DateTime(2026, 2, 2), 6, 13, 6);
                // Lot 4 is dated before 31 January but has nothing left (value 0), and lot 3 has
                // stock but is entered after the date, so neither should appear.
                lot(4, 1, new DateTime(2026, 1, 6), 0, 11, 2);

                var options = new FIFOCostReportOptionsModel();
                options.InitializeToDoReport();
                var layers = VendCustCompany.Report<FIFOCostRawData>(options, () =>
                {
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.AsAtDate.AsAtDate = new DateTime(2026, 1, 31);
                });
                // Only lots 1 and 2 remain, and sorting the ids keeps the check independent of the
                // report's row order.
                Assert.Equal(new[] { 1, 2 }, layers.Select(l => l.Id).OrderBy(i => i).ToArray());
                // 3 at 10 plus 4 at 12 gives 30 + 48 = 78.
                Assert.Equal(78, layers.Sum(l => l.Value), 6);
                Assert.Equal("MAIN", layers.First().Location);
            });
        }

        [Fact]
        public void ARefundAfterASaleFindsItsUsedUpLot()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                books.Run("INSERT INTO tInvLot (lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, szSource, bTrfLoc) VALUES (1, 100, 1, 3, 0, 0, 10, '2026-01-05', 7, 1, 1, 'P1', 0)");
                books.Run("INSERT INTO tInvLot (lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, szSource, bTrfLoc) VALUES (2, 100, 1, 4, 4, 48, 12, '2026-01-20', 7, 2, 2, 'P2', 0)");
                Assert.False(CompOther.Instance.AllowNegativeInventory);

                // a sale of 1 from lot 2, then the refund of 2 sold earlier from the used-up lot 1
                var lots = new InventLotListCollection();
                // Lot 1 has a quantity of 0, so the expected cost is lot 2's unit cost of 12.
                Assert.Equal(12, lots.GetCost(100, 1, 1, new InventLotList()), 6);
                var refund = new InvLot();
                refund.OrigLotId = 1;
                refund.Qty = 2;
                lots.RefundLotsFromSales(100, 1, refund);
                InvLot usedUp = lots.GetALotList(100, 1).GetALotByID(1);
                Assert.NotNull(usedUp);
                // The emptied lot is still found by its id, and it gets the refunded 2 back.
                Assert.Equal(2, usedUp.Qty, 6);
            });
        }
    }
}
