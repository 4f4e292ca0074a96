/*
 * Checks the sales-by-salesperson data two ways. First, ITRecRptDataList is loaded directly for
 * one salesperson and a date range. Second, the summary report is built from its options model and
 * its rows are read as property lookups. Records go straight into tITRec, and in the second test
 * also into tITRLine, so the expected IDs, counts and revenues follow from the inserted data
 * alone.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.VendCustReports.EmpSalesReports;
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
                // Inserts a record for customer 1 in the home currency, with source S plus its id.
                // The journal, salesperson, date, freight and the reversed and reversal flags vary
                // per call.
                Action<int, short, int, DateTime, double, int, int> rec = (id, journal, soldBy, date, freight, reversed, reversal) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lSoldBy, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, dFreight, bReversed, bReversal) VALUES (?, ?, ?, 1, ?, ?, 0, 0, 1, ?, ?, ?)",
                        id, journal, soldBy, date, "S" + id, freight, reversed, reversal);
                // Only records 1 and 2 are journal 8 and salesperson 7 inside the first range.
                // Record 3 is a day past it, 4 belongs to salesperson 9, 5 is in journal 7, 6 is
                // flagged reversed and 7 is flagged a reversal.
                rec(1, 8, 7, new DateTime(2026, 1, 5), 15, 0, 0);
                rec(2, 8, 7, new DateTime(2026, 1, 31), 0, 0, 0);
                rec(3, 8, 7, new DateTime(2026, 2, 1), 0, 0, 0);
                rec(4, 8, 9, new DateTime(2026, 1, 6), 0, 0, 0);
                rec(5, 7, 7, new DateTime(2026, 1, 7), 0, 0, 0);
                rec(6, 8, 7, new DateTime(2026, 1, 8), 0, 1, 0);
                rec(7, 8, 7, new DateTime(2026, 1, 9), 0, 0, 1);

                var january = new ITRecRptDataList();
                january.Load(7, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
                // The expected IDs 1, 2 also fix the list's order. Their freight sums to 15 + 0 =
                // 15.
                Assert.Equal(new[] { 1, 2 }, january.Select(r => r.ID).ToArray());
                Assert.Equal(15, january.Sum(r => r.Freight), 6);
                Assert.Equal("S1", january.First().Source1);

                var fromFebruary = new ITRecRptDataList();
                // With a null end date, record 3, the only one for salesperson 7 dated from this
                // start on, is the single result.
                fromFebruary.Load(7, new DateTime(2026, 2, 1), null);
                Assert.Equal(3, Assert.Single(fromFebruary).ID);
            });
        }

        /// <summary>
        /// Sales by salesperson, summary by customer: Adams sold Acme two invoices in March (the first with two lines), so
        /// Acme's line counts 2 transactions.
        /// </summary>
        [Fact]
        public void CustomerSummaryCountsTheSalespersonsTransactions()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.Run("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1)", "Adams, Al");
                foreach (int id in new[] { 1, 2 })
                {
                    // Two invoices from salesperson 1 to customer 1 on consecutive days, each with
                    // one line of revenue 100.
                    books.Run("INSERT INTO tITRec (lId, nJournal, lSoldBy, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, dFreight, bReversed, bReversal) VALUES (?, 8, 1, 1, ?, ?, 0, 0, 1, 0, 0, 0)",
                        id, new DateTime(2026, 3, 10 + id), "S" + id);
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dRev) VALUES (?, 1, 0, 100)", id);
                }
                // A second line on the first invoice adds 50, so revenue totals 100 + 50 + 100 =
                // 250. Transactions count 2, one per invoice rather than one per line.
                books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dRev) VALUES (1, 2, 0, 50)");

                var options = new EmpSalesBySalespersonReportOptions();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<IPropValLookup>(options, () =>
                {
                    options.IsSummary = true;
                    options.GroupBySalesItem = false;
                    // The salesperson list is cleared before adding 1, so only that salesperson's
                    // sales are selected.
                    options.SelectSalespersonCategory.SelectedItemIdList.Clear();
                    options.SelectSalespersonCategory.SelectedItemIdList.Add(1);
                });

                IPropValLookup acme = Assert.Single(rows);
                Assert.Equal(2.0, acme.GetPropertyValue("NumTrans"));
                Assert.Equal(250.0, acme.GetPropertyValue("RevInHomeCurr"));
            });
        }
    }
}
