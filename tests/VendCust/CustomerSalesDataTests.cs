/*
 * Inserts sales records and lines directly, then fills the customer sales data list for January,
 * first for customer 5 and then for all customers. Four records test the filters: a February date,
 * another customer and journal 7 each keep one record out of customer 5's result.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The customer sales report's data: the lines of one customer's sales invoices in a period.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CustomerSalesDataTests
    {
        [Fact]
        public void LinesOfTheCustomersInvoicesInThePeriod()
        {
            VendCustCompany.With(books =>
            {
                // Every record has currency 0, no multi-currency, an exchange rate of 1 and a
                // source of S plus its id.
                Action<int, short, int, DateTime> rec = (id, journal, cust, date) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate) VALUES (?, ?, ?, ?, ?, 0, 0, 1)",
                        id, journal, cust, date, "S" + id);
                // The amount is set equal to the revenue.
                Action<int, short, int, double, double, double> line = (id, n, item, qty, rev, cost) =>
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt) VALUES (?, ?, ?, ?, ?, ?, ?)",
                        id, n, item, qty, rev, cost, rev);
                rec(1, 8, 5, new DateTime(2026, 1, 10));
                line(1, 1, 100, 2, 40, 25);
                line(1, 2, 200, 1, 15, 5);
                rec(2, 8, 5, new DateTime(2026, 2, 10));
                line(2, 1, 100, 3, 60, 30);
                rec(3, 8, 6, new DateTime(2026, 1, 11));
                line(3, 1, 100, 9, 180, 90);
                rec(4, 7, 5, new DateTime(2026, 1, 12));
                line(4, 1, 100, 4, 80, 80);

                var lines = new VCSaleRptITRecDataList();
                // For customer 5 in January, only record 1 qualifies.
                lines.SelectITRecByDatesSumRpt(5, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), MODULES.M_SALES, true, null, null, false);
                Assert.Equal(2, lines.Count);
                // Revenue 40 + 15 = 55 and cost 25 + 5 = 30 come from record 1's two lines.
                Assert.Equal(55, lines.Sum(l => l.MyTransientDHO.dRev), 6);
                Assert.Equal(30, lines.Sum(l => l.MyTransientDHO.dCost), 6);

                lines = new VCSaleRptITRecDataList();
                // With −1 the list takes the January records of journal 8 from both customers,
                // records 1 and 3, while record 4 of journal 7 stays out.
                lines.SelectITRecByDatesSumRpt(-1, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), MODULES.M_SALES, true, null, null, false);
                Assert.Equal(new[] { 1, 3 }, lines.Select(l => l.MyTransientDHO.lId).Distinct().OrderBy(i => i).ToArray());
            });
        }
    }
}
