using System;
using System.Collections;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The inventory statistics report's data: each chosen item's sales statistics summed over the chosen locations.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventoryStatisticsDataTests
    {
        [Fact]
        public void StatisticsSummedOverTheChosenLocations()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                Action<int, DateTime, double, double, int> ext = (loc, lastSold, amount, units, count) =>
                    books.Run("INSERT INTO tInvExt (lInventId, lInvLocId, dtLastSold, dYTDAmtSld, dYTDUntSld, lYTDNumTx, dPrAmtSld, dYTDCOGS) VALUES (100, ?, ?, ?, ?, ?, 0, 0)",
                        loc, lastSold, amount, units, count);
                ext(1, new DateTime(2026, 1, 20), 300, 6, 2);
                ext(2, new DateTime(2026, 1, 25), 150, 3, 1);

                var all = new InvtStatRptDataList();
                all.Load(new ArrayList { 100 }, null, null);
                var anvil = Assert.Single(all);
                Assert.Equal(450, anvil.SumYTDAmtSld, 6);
                Assert.Equal(3L, anvil.SumYTDNumTx);
                Assert.Equal(new DateTime(2026, 1, 25), anvil.MaxLastSold);

                var first = new InvtStatRptDataList();
                first.Load(new ArrayList { 100 }, new ArrayList { 1 }, null);
                Assert.Equal(300, Assert.Single(first).SumYTDAmtSld, 6);
            });
        }
    }
}
