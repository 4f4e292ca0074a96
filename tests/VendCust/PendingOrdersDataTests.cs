/*
 * Checks pending sales orders by customer through the SDK, and the by-item data list loaded
 * directly. The customer tests seed customers and tSalOrdr rows, plus tSOLine rows where lines
 * matter. They pick summary or detail and customers in the options returned by DoReport, then
 * search the rendered rows for order numbers and amounts. The item test seeds orders, a quote and
 * lines, calls LoadSal with item and location filters and an as-at date, and reads the typed
 * entries it loads.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using System.Collections.Generic;
using SimplySDK.Reports.VendCustReports.PendOrdersByVCReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The pending orders by customer report through the SDK: each customer's open sales orders, quotes left out.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PendingOrdersDataTests
    {
        [Fact]
        public void CustomersAndTheirSalesOrders()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.Customer(2, "Bolt");
                // Adds one sales order with its ship date a week after the order date, currency 0,
                // exchange rate 1 and location 0. The last argument is 1 for a quote and 0 for an
                // order.
                Action<int, int, string, DateTime, double, int> order = (id, cust, num, date, total, quote) =>
                    books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dtShipDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES (?, ?, ?, ?, ?, ?, ?, 0, 1, 0)",
                        id, cust, num, date, date.AddDays(7), total, quote);
                order(1, 1, "SO-1", new DateTime(2026, 1, 3), 120, 0);
                order(2, 1, "SO-2", new DateTime(2026, 1, 9), 80.5, 0);
                // A quote for Acme with a large total. Neither its number nor its 999 may reach
                // the report.
                order(3, 1, "Q-1", new DateTime(2026, 1, 10), 999, 1);
                order(4, 2, "SO-3", new DateTime(2026, 1, 4), 40, 0);

                // every customer through the SDK: each customer's open orders (not the quote) and their total
                var report = new PendOrdersByCustReportSDK();
                var options = (PendOrdersByVCReportOptionsSDK)report.DoReport();
                // The summary view is picked, and the default selection after DoReport is checked
                // to cover every customer before the report runs.
                Assert.True(options.SelectSummary());
                Assert.True(options.AreAllCustomersSelected());
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                Assert.Contains("120", rows.Single(r => r.Contains("SO-1")));
                Assert.Contains("80.5", rows.Single(r => r.Contains("SO-2")));
                // Acme's total is 120 + 80.5 = 200.5, with the quote's 999 left out. Bolt's 40 is
                // looked up on its own order's row.
                Assert.Contains(rows, r => r.Contains("200.5"));
                Assert.Contains("40", rows.Single(r => r.Contains("SO-3")));
                Assert.DoesNotContain(rows, r => r.Contains("Q-1"));
            });
        }

        /// <summary>One chosen customer: the summary and the detail list only that customer's orders.</summary>
        [Fact]
        public void OnlyTheChosenCustomersOrders()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.Customer(2, "Bolt");
                books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dtShipDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES " +
                    "(1, 1, 'SO-1', '2026-01-03', '2026-01-03', 60, 0, 0, 1, 0), (2, 2, 'SO-2', '2026-01-04', '2026-01-04', 75, 0, 0, 1, 0)");
                books.Run("INSERT INTO tSOLine (lSOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, dPrice, dAmount, lInvLocId) VALUES " +
                    "(1, 1, 100, 'A-1', 4, 4, 4, 'Each', 1, 15, 60, 0), (2, 1, 200, 'B-2', 5, 5, 5, 'Each', 1, 15, 75, 0)");
                // The same customer filter is checked in both summary and detail. Each pass builds
                // a new report and options, so one pass's settings do not carry into the next.
                foreach (bool summary in new[] { true, false })
                {
                    var report = new PendOrdersByCustReportSDK();
                    var options = (PendOrdersByVCReportOptionsSDK)report.DoReport();
                    Assert.True(summary ? options.SelectSummary() : options.SelectDetail());
                    Assert.True(options.SelectCustomerByName("Bolt"));
                    List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                    Assert.Contains("75", rows.Single(r => r.Contains("SO-2")));
                    // Both the other customer's order number and its name must be absent, not just
                    // its amount.
                    Assert.DoesNotContain(rows, r => r.Contains("SO-1") || r.Contains("Acme"));
                }
            });
        }
    }
}

namespace Accounting.Tests.VendCust
{
    using System;
    using System.Linq;
    using Accounting.Tests.Support;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Domain.Entities.Reports;
    using Xunit;

    /// <summary>The pending orders by item report's data: the sales order lines of the chosen items still to fill, up to the as-at date.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PendingOrdersByItemDataTests
    {
        [Fact]
        public void OpenLinesOfTheChosenItems()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                // Every order goes to customer 1 with the ship date equal to the order date and a
                // zero total. The last argument marks a quote.
                Action<int, string, DateTime, int> order = (id, num, date, quote) =>
                    books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dtShipDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES (?, 1, ?, ?, ?, 0, ?, 0, 1, 0)",
                        id, num, date, date, quote);
                // Each line's part code is P followed by the item id. Quantity, ordered and
                // remaining are all set to the remaining value passed in.
                Action<int, short, int, double, double, int> line = (so, n, item, remaining, price, loc) =>
                    books.Run("INSERT INTO tSOLine (lSOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, dPrice, lInvLocId) VALUES (?, ?, ?, ?, ?, ?, ?, 'Each', 1, ?, ?)",
                        so, n, item, "P" + item, remaining, remaining, remaining, price, loc);
                order(1, "SO-1", new DateTime(2026, 1, 3), 0);
                line(1, 1, 100, 4, 2.5, 1);
                // Item 200's line has nothing remaining, so it is expected to drop out even though
                // the item is selected.
                line(1, 2, 200, 0, 9, 1);
                line(1, 3, 300, 6, 1, 2);
                // A second order for item 100, dated after the as-at date used below, so it is
                // expected to be left out.
                order(2, "SO-2", new DateTime(2026, 2, 3), 0);
                line(2, 1, 100, 5, 2.5, 1);
                // A quote for item 100, dated before the as-at date, so only its quote flag can
                // keep it out.
                order(3, "Q-1", new DateTime(2026, 1, 4), 1);
                line(3, 1, 100, 7, 2.5, 1);

                var items = new BasicList<int> { 100, 200 };
                var lines = new PendOrdersByInvItemRptDataList();
                // Items 100 and 200, no location filter, and an as-at date between SO-1 and SO-2.
                // Of the lines for these items, only SO-1's first line survives: item 200's line
                // has 0 remaining, SO-2 is too late, and Q-1 is a quote. That line carries its 4
                // remaining and the customer's name.
                lines.LoadSal(items, null, new DateTime(2026, 1, 31), null, null);
                var only = Assert.Single(lines);
                Assert.Equal("SO-1", only.SoNum);
                Assert.Equal(4, only.Remaining, 6);
                Assert.Equal("Acme", only.Name);

                lines = new PendOrdersByInvItemRptDataList();
                // Item 100's lines are at location 1 and item 300's only line is at location 2.
                // Filtering on location 2 therefore leaves just the item 300 line.
                lines.LoadSal(new BasicList<int> { 100, 300 }, new BasicList<int> { 2 }, new DateTime(2026, 1, 31), null, null);
                Assert.Equal(300, Assert.Single(lines).InventId);
            });
        }
    }
}
