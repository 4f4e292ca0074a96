/*
 * Writes customers, items, stock and inventory journal records straight into the company tables.
 * It then builds the customer analysis summary for two chosen items over January and checks each
 * customer's revenue. The rec and line helpers insert a journal header and one line with quantity
 * 1 and an amount equal to revenue. Four records test the filters: two January invoices count,
 * while one dated March and one of another journal type do not.
 */
using System;
using System.Collections;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The customer analysis report, through its options model and builder: each customer's revenue from the chosen items in a period.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CustomerAnalysisDataTests
    {
        [Fact]
        public void InvoiceLinesOfTheChosenCustomersInThePeriod()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(5, "Acme");
                books.Customer(6, "Bolt");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 0, 1, 1)");
                // Each item gets a stock row at location 1, the location every record and line
                // uses.
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 1, 5, 50), (200, 1, 5, 20)");
                // Records 1 to 3 use this journal type, and record 4 uses the next value.
                short invoice = (short)IT_JOURTYPES.CUSTOMERINVOICE;
                Action<int, short, int, DateTime> rec = (id, journal, cust, date) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (?, ?, ?, ?, ?, 0, 0, 1, 1)",
                        id, journal, cust, date, "S" + id);
                Action<int, short, int, double> line = (id, n, item, rev) =>
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt, lInvLocId) VALUES (?, ?, ?, 1, ?, 0, ?, 1)",
                        id, n, item, rev, rev);
                rec(1, invoice, 5, new DateTime(2026, 1, 10));
                line(1, 1, 100, 40);
                line(1, 2, 200, 15);
                rec(2, invoice, 6, new DateTime(2026, 1, 12));
                line(2, 1, 100, 70);
                // Dated March, outside the range, so its 99 is not counted.
                rec(3, invoice, 5, new DateTime(2026, 3, 1));
                line(3, 1, 100, 99);
                // A different journal type, so its 11 is not counted.
                rec(4, (short)(invoice + 1), 5, new DateTime(2026, 1, 14));
                line(4, 1, 100, 11);

                // the customer analysis summary of items 100 and 200 in January: customer 5 bought 40 + 15, customer 6 bought 70
                var options = new CustProdAnalysisReportOptions(new CustAnalysisDiff());
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<CustAnalysisRptRecord>(options, () =>
                {
                    // The item selection and the dates are passed to the helper in the callback.
                    options.CustProdMultiSelect.CopyOverSelectedIDs(new BasicList<int> { 100, 200 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                // Customer 5 gets 40 + 15 = 55 from record 1. The March 99 and the other journal's
                // 11 are left out.
                Assert.Equal(55, rows.Where(r => r.CustId == 5).Sum(r => r.Revenue), 6);
                Assert.Equal(70, rows.Where(r => r.CustId == 6).Sum(r => r.Revenue), 6);
            });
        }
    }
}
