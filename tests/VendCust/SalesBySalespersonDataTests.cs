using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The sales-by-salesperson reports' data: the sales invoices one salesperson sold in a period,
    /// without purchases, other salespeople's sales, or a reversed invoice and its reversing entry.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class SalesBySalespersonDataTests
    {
        [Fact]
        public void InvoicesOfTheSalespersonInThePeriod()
        {
            VendCustCompany.With(books =>
            {
                Action<int, short, int, DateTime, double, int, int> rec = (id, journal, soldBy, date, freight, reversed, reversal) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lSoldBy, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, dFreight, bReversed, bReversal) VALUES (?, ?, ?, 1, ?, ?, 0, 0, 1, ?, ?, ?)",
                        id, journal, soldBy, date, "S" + id, freight, reversed, reversal);
                rec(1, 8, 7, new DateTime(2026, 1, 5), 15, 0, 0);
                rec(2, 8, 7, new DateTime(2026, 1, 31), 0, 0, 0);
                rec(3, 8, 7, new DateTime(2026, 2, 1), 0, 0, 0);
                rec(4, 8, 9, new DateTime(2026, 1, 6), 0, 0, 0);
                rec(5, 7, 7, new DateTime(2026, 1, 7), 0, 0, 0);
                rec(6, 8, 7, new DateTime(2026, 1, 8), 0, 1, 0);
                rec(7, 8, 7, new DateTime(2026, 1, 9), 0, 0, 1);

                var january = new ITRecRptDataList();
                january.Load(7, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
                Assert.Equal(new[] { 1, 2 }, january.Select(r => r.ID).ToArray());
                Assert.Equal(15, january.Sum(r => r.Freight), 6);
                Assert.Equal("S1", january.First().Source1);

                var fromFebruary = new ITRecRptDataList();
                fromFebruary.Load(7, new DateTime(2026, 2, 1), null);
                Assert.Equal(3, Assert.Single(fromFebruary).ID);
            });
        }
    }
}
