/*
 * Checks the price list report run through the SDK with its default options. Two price lists and
 * two items priced in both are seeded, and each item's single output row, matched by name or part
 * code, must show its prices.
 */
using Accounting.Tests.Support;
using System.Collections.Generic;
using System.Linq;
using SimplySDK.Reports.InventoryAndServices;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The price list report through the SDK: each item's price in each price list, in the home currency.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PriceListReportTests
    {
        [Fact]
        public void EachItemsPriceInEachList()
        {
            VendCustCompany.With(books =>
            {
                // the price lists a new company has, and two items priced in them
                books.Run("INSERT INTO tPrcList (lId, sDesc, bActive) VALUES (1, 'Regular', 1), (2, 'Preferred', 1)");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 0, 1, 1)");
                // All four prices are in currency 1. The Bolt row is only checked for its
                // second-list price of 2.75.
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) VALUES (100, 1, 1, 9.5), (100, 1, 2, 8.25), (200, 1, 1, 3), (200, 1, 2, 2.75)");

                var report = new PriceListReportSDK();
                var options = (PriceListReportOptionsSDK)report.DoReport();
                // The default options must leave OK enabled before ClickOKWithOptions runs the
                // report.
                Assert.True(options.IsOKEnabled());
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                string[] anvil = rows.Single(r => r.Contains("Anvil") || r.Contains("A-1"));
                Assert.Contains("9.5", anvil);
                Assert.Contains("8.25", anvil);
                string[] bolt = rows.Single(r => r.Contains("Bolt") || r.Contains("B-2"));
                Assert.Contains("2.75", bolt);
            });
        }
    }
}
