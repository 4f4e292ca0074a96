using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The pending orders by customer report's data: each customer, and a customer's open sales orders.</summary>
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
                Action<int, int, string, DateTime, double, int> order = (id, cust, num, date, total, quote) =>
                    books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dtShipDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES (?, ?, ?, ?, ?, ?, ?, 0, 1, 0)",
                        id, cust, num, date, date.AddDays(7), total, quote);
                order(1, 1, "SO-1", new DateTime(2026, 1, 3), 120, 0);
                order(2, 1, "SO-2", new DateTime(2026, 1, 9), 80.5, 0);
                order(3, 1, "Q-1", new DateTime(2026, 1, 10), 999, 1);
                order(4, 2, "SO-3", new DateTime(2026, 1, 4), 40, 0);

                var customers = new VendCustRptDataList();
                customers.SelectCustomer();
                Assert.Equal(new[] { "Acme", "Bolt" }, customers.Select(c => c.Name).ToArray());

                var orders = new PendOrdersByVCRptDataList();
                orders.LoadCust(1, null, null);
                Assert.Equal(new[] { "SO-1", "SO-2" }, orders.Select(o => o.SONum).OrderBy(n => n).ToArray());
                Assert.Equal(200.5, orders.Sum(o => o.Total), 6);
                Assert.Equal(new DateTime(2026, 1, 10), orders.Single(o => o.SONum == "SO-1").ShipDate);
            });
        }
    }
}
