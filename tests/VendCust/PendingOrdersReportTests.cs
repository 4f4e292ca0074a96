using System;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The pending orders by customer report, through its options model and builder: one row per open sales order of every customer.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PendingOrdersReportTests
    {
        [Fact]
        public void SummaryListsTheOpenOrdersOfEachCustomer()
        {
            VendCustCompany.WithBooks(books =>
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

                var options = new PendOrdersByVCReportOptions(new PendOrdersByCustReportDiff());
                options.InitAsDefaultTemplate();
                Report report = new Report(options);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(report, null));

                PendOrdersByVCSumRptRecord[] rows = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => (PendOrdersByVCSumRptRecord)builder.Viewer.RawData.GetData(i)).ToArray();
                Assert.Equal(new[] { "SO-1", "SO-2", "SO-3" }, rows.Select(r => r.SONum).OrderBy(n => n).ToArray());
                Assert.Equal(240.5, rows.Sum(r => r.TotalAmt), 6);
            });
        }
    }
}
