/*
 * Checks two inventory reports built from options models. The synopsis report sums an item's stock
 * and stock cost over its location rows and takes its price. The quantity report sums stock on
 * hand, on purchase order and on sales order. Each test seeds tInvent, tInvByLn and, for the
 * synopsis, tInvPrc through the company helper, then selects item 100 inside the report callback,
 * so any other item's stock stays out of the single expected row.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Quantity;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The inventory synopsis report through its options model and builder: the chosen item's stock summed over
    /// its locations, with its regular price in the home currency.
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
                // A second item with its own stock at location 1. Only item 100 is selected, so
                // the single row and its sum of 14 show that this item's 7 in stock is not added
                // in.
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (200, 'B-2', 'Bolt', 'Each', 0, 1, 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (100, 1, 10, 50, 2, 3, 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (100, 2, 4, 20, 1, 0, 2)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (200, 1, 7, 7, 0, 0, 0)");
                // Two prices for item 100 in the same currency, under price lists 1 and 2. The
                // expected 9.5 is the list 1 price, not the 8 from list 2.
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 1, 9.5)");
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 2, 8)");

                var options = new InvtSynopRptOptions();
                options.InitializeToDoReport();
                options.IsSummary = false; // today's stock, not as at a date
                var rows = VendCustCompany.Report<InvtSynopRptData>(options, () =>
                {
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                });
                // Sums traced: in stock 10 + 4 = 14 and stock cost 50 + 20 = 70, across locations
                // 1 and 2.
                InvtSynopRptData anvil = Assert.Single(rows);
                Assert.Equal("A-1", anvil.PartCode);
                Assert.Equal(14, anvil.SumInStock, 6);
                Assert.Equal(70, anvil.SumCostStk, 6);
                Assert.Equal(9.5, anvil.Price, 6);
            });
        }

        /// <summary>The inventory quantity report through its options model and builder: each chosen item's stock on hand and on order.</summary>
        [Fact]
        public void QuantityOnHandAndOnOrder()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1)");
                // One statement inserts both location rows. Stock is 10 + 4 = 14, on purchase
                // order 3 + 0 = 3, and on sales order 1 + 2 = 3.
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dQtyOnOrd, dQOnSalOrd) VALUES (100, 1, 10, 50, 2, 3, 1), (100, 2, 4, 20, 1, 0, 2)");

                var options = new InvtQtyRptOptions();
                options.InitializeToDoReport();
                // The quantity options produce rows of the synopsis data type, so the same row
                // class is read back. Unlike the synopsis test, IsSummary is left as
                // InitializeToDoReport set it.
                var rows = VendCustCompany.Report<InvtSynopRptData>(options, () =>
                {
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                });
                InvtSynopRptData anvil = Assert.Single(rows);
                Assert.Equal(14, anvil.SumInStock, 6);
                Assert.Equal(3, anvil.SumQtyOnOrd, 6);
                Assert.Equal(3, anvil.SumQOnSalOrd, 6);
            });
        }
    }
}
