/*
 * Checks that the inventory statistics report, built from its options model, returns one row for
 * the chosen item. That row sums the year-to-date sales figures and takes the latest last-sold
 * date across the item's per-location tInvExt rows. The item and its two location rows are seeded
 * through the shared company helper, and the item is selected inside the callback passed to the
 * report helper.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Statistics;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The inventory statistics report through its options model and builder: the chosen item's sales statistics summed over its locations.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventoryStatisticsDataTests
    {
        [Fact]
        public void StatisticsSummedOverTheChosenLocations()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                // Inserts one tInvExt row for item 100 at the given location. The prior-period
                // amount and cost of goods are fixed at zero, so only the year-to-date columns and
                // the last-sold date vary between calls.
                Action<int, DateTime, double, double, int> ext = (loc, lastSold, amount, units, count) =>
                    books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dtLastSold, dYTDAmtSld, dYTDUntSld, lYTDNumTx, dPrAmtSld, dYTDCOGS) VALUES (100, ?, ?, ?, ?, ?, 0, 0)",
                        loc, lastSold, amount, units, count);
                ext(1, new DateTime(2026, 1, 20), 300, 6, 2);
                ext(2, new DateTime(2026, 1, 25), 150, 3, 1);

                var options = new InvtStatRptOptions();
                options.InitializeToDoReport();
                options.IsSummary = false; // today's stock, not as at a date
                var rows = VendCustCompany.Report<InvtStatRptData>(options, () =>
                {
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                });
                // Worked example: amounts 300 + 150 give 450 and transaction counts 2 + 1 give 3.
                // The later of the two last-sold dates, from location 2, wins. The units (6 + 3)
                // are not checked.
                var anvil = Assert.Single(rows);
                Assert.Equal(450, anvil.SumYTDAmtSld, 6);
                Assert.Equal(3L, anvil.SumYTDNumTx);
                Assert.Equal(new DateTime(2026, 1, 25), anvil.MaxLastSold);
            });
        }
    }
}
