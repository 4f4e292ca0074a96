using System.Collections;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The inventory synopsis/quantity reports' data: each chosen item's stock summed over the chosen
    /// locations, with its regular price in the home currency.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventorySynopsisDataTests
    {
        [Fact]
        public void StockSummedOverTheChosenLocations()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (200, 'B-2', 'Bolt', 'Each', 0, 1, 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (100, 1, 10, 50, 2, 3, 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (100, 2, 4, 20, 1, 0, 2)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (200, 1, 7, 7, 0, 0, 0)");
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 1, 9.5)");
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 2, 8)");

                var all = new InvtSynopRptDataList();
                all.Load(new ArrayList { 100 }, null, null, 1);
                InvtSynopRptData anvil = Assert.Single(all);
                Assert.Equal("A-1", anvil.PartCode);
                Assert.Equal(14, anvil.SumInStock, 6);
                Assert.Equal(70, anvil.SumCostStk, 6);
                Assert.Equal(2L, anvil.SumCount);
                Assert.Equal(9.5, anvil.Price, 6);

                var firstLocation = new InvtSynopRptDataList();
                firstLocation.Load(new ArrayList { 100, 200 }, new ArrayList { 1 }, null, 1);
                Assert.Equal(new[] { 10.0, 7.0 }, firstLocation.OrderBy(r => r.InventId).Select(r => r.SumInStock).ToArray());
            });
        }
    }
}
