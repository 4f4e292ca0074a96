/*
 * Checks vendor and customer reports against rows inserted into the test company. Vendor balances
 * and current-year payments go through SDK list reports, and customer sales and vendor purchases
 * through VCSaleReportOptions and a ReportBuilder. The forecast uses the financial company's
 * entries, and pending orders are shown in detail. Options come either from SDK DoReport and
 * ClickOKWithOptions, or from a default template built and wrapped in ReportViewerSDK. Either way,
 * rows return as string arrays through the shared Rows helper, and checks pick columns by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Fin;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.ListReports;
using SimplySDK.Reports.Support;
using SimplySDK.Reports.VendCustReports.PendOrdersByVCReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>Vendor lists, customer sales and vendor purchases, forecast and pending orders in detail, from posted entries.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class VendorCustomerReportTests
    {
        /// <summary>
        /// The vendor list shows each vendor's balance; the grouped vendor list, with its payments column, adds the
        /// payments of the calendar year, without last year's payment or the overpayment adjustment.
        /// </summary>
        [Fact]
        public void VendorListsShowBalancesAndThisYearsPayments()
        {
            VendCustCompany.With(books =>
            {
                // The current calendar year is set and saved before seeding, so the grouped list's
                // year-to-date payments are measured against it.
                CompOther.Instance.CurrCalYear = 126; // years since 1900
                CompOther.Instance.Save();
                books.Vendor(1, "Anvil Supply");
                books.Vendor(2, "Bolt Works");
                books.VendTrans(10, 1, new DateTime(2025, 12, 1), "P-1", 0);
                // Anvil's balance is 900 − 100 − 250 − 5 = 545, with all four lines counted.
                books.VendLine(100, 10, new DateTime(2025, 12, 1), "P-1", 0, 900);
                books.VendLine(101, 10, new DateTime(2025, 12, 20), "CHQ-1", 1, -100);
                books.VendLine(102, 10, new DateTime(2026, 2, 3), "CHQ-2", 1, -250);
                // The source is the localized overpayment-adjustment string, which is what sets
                // this line apart from the cheque payments it otherwise resembles.
                books.VendLine(103, 10, new DateTime(2026, 2, 4), SimplyLanguage.Instance.GetString("Adjust", "ADJ_OVERPMT"), 1, -5);
                books.VendTrans(11, 2, new DateTime(2026, 1, 7), "P-2", 0);
                books.VendLine(110, 11, new DateTime(2026, 1, 7), "P-2", 0, 40);

                var list = new VendorListReportSDK();
                list.DoReport();
                List<string[]> rows = VendCustCompany.Rows(list.ClickOKWithOptions());
                // Bolt's balance is its single invoice line of 40.
                Assert.Contains("545", rows.Single(r => r.Contains("Anvil Supply")));
                Assert.Contains("40", rows.Single(r => r.Contains("Bolt Works")));

                var grouped = new VendorGroupedListReportSDK();
                ReportColumnsSDK columns = grouped.DoReport().ReportColumns;
                // Custom column settings are switched on before the payments column is added by
                // its localized name.
                columns.CustomReportColumnSettings = true;
                columns.AddColumn(SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENLIST_YTDPAYMENTS"));
                rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                // The columns after the first hold name, balance and payments. Anvil's payments
                // are the current year's 250 only, without the previous year's 100 or the 5
                // adjustment.
                Assert.Equal(new[] { "Anvil Supply", "545", "250" }, rows.Single(r => r.Contains("Anvil Supply")).Skip(1).Take(3).ToArray());
                Assert.Equal(new[] { "Bolt Works", "40", "0" }, rows.Single(r => r.Contains("Bolt Works")).Skip(1).Take(3).ToArray());
            });
        }

        /// <summary>
        /// Customer sales and vendor purchases: the customer's invoice lines of the period with revenue, cost and profit, and
        /// their totals (the December sale left out); the vendor's purchase line with its cost.
        /// </summary>
        [Fact]
        public void CustomerSalesAndVendorPurchasesShowTheInvoiceLinesOfThePeriod()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(5, "Acme");
                books.Vendor(6, "Anvil Supply");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1)");
                // sales invoices (journal 7) and a purchase invoice (journal 10), one item line each
                Action<int, short, int, DateTime, double, double, double> invoice = (id, journal, vc, date, qty, rev, cost) =>
                {
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (?, ?, ?, ?, ?, 0, 0, 1, 0)",
                        id, journal, vc, date, "S" + id);
                    // The line's amount is set equal to its revenue.
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt) VALUES (?, 1, 100, ?, ?, ?, ?)", id, qty, rev, cost, rev);
                };
                invoice(1, 7, 5, new DateTime(2026, 1, 10), 2, 40, 25);
                invoice(2, 7, 5, new DateTime(2026, 2, 10), 3, 60, 30);
                // Customer 5's third sale precedes the date range and must be left out.
                invoice(3, 7, 5, new DateTime(2025, 12, 10), 9, 180, 90);
                // The purchase for vendor 6 carries 4 units costing 32 and no revenue.
                invoice(4, 10, 6, new DateTime(2026, 1, 12), 4, 0, 32);

                var results = new List<List<string[]>>();
                // The same settings run once per diff, customer first and vendor second, so
                // results[0] holds sales and results[1] purchases.
                foreach (VCSaleReportDiff diff in new VCSaleReportDiff[] { new VCSaleReportDiffCust(), new VCSaleReportDiffVend() })
                {
                    var options = new VCSaleReportOptions(diff);
                    options.InitAsDefaultTemplate();
                    options.IsSummary = false;
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 3, 31);
                    // the items chosen one by one (the default chooses them by asset account), their lines included
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.IncludeCatInventory = true;
                    ReportBuilder builder = options.CreateReportBuilder();
                    // BuildReport must return true. The builder is then wrapped in
                    // ReportViewerSDK, so the shared Rows helper reads it like an SDK report.
                    Assert.True(builder.BuildReport(new Report(options), null));
                    results.Add(VendCustCompany.Rows(new ReportViewerSDK(builder)));
                }
                List<string[]> sales = results[0];
                // From the fifth column: quantity, unit, revenue, cost and profit. Profit is 40 −
                // 25 = 15 for S1 and 60 − 30 = 30 for S2.
                Assert.Equal(new[] { "2", "Each", "40", "25", "15" }, sales.Single(r => r.Contains("S1")).Skip(4).Take(5).ToArray());
                Assert.Equal(new[] { "3", "Each", "60", "30", "30" }, sales.Single(r => r.Contains("S2")).Skip(4).Take(5).ToArray());
                Assert.DoesNotContain(sales, r => r.Contains("S3"));
                // The totals row is revenue 40 + 60 = 100, cost 25 + 30 = 55 and profit 15 + 30 =
                // 45, with the excluded sale's 180 and 90 left out.
                Assert.Contains(sales, r => r.Skip(1).Take(3).SequenceEqual(new[] { "100", "55", "45" }));
                string[] purchase = results[1].Single(r => r.Contains("S4"));
                // The first purchase row must hold the vendor's name.
                Assert.Contains("Anvil Supply", results[1].First());
                // Purchase columns from the fifth: quantity 4, unit, unit cost 32 / 4 = 8, and
                // cost 32.
                Assert.Equal(new[] { "4", "Each", "8", "32" }, purchase.Skip(4).Take(4).ToArray());
            });
        }

        /// <summary>The forecast based on the current month: each month ahead repeats January's sales of 1000 and rent of 300.</summary>
        [Fact]
        public void ForecastRepeatsTheBaseMonthsRevenueAndExpense()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                var options = new ForecastReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = false;
                options.BaseForecastOn = ForecastReportOptionsModel.ReportBaseForecastEnum.CurrMonth;
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                // Raw data rows are read by index and kept only when they are
                // FinancialStateRptLine with a nonzero AccountID, so lookups by account number see
                // account lines alone.
                List<FinancialStateRptLine> lines = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => builder.Viewer.RawData.GetData(i)).OfType<FinancialStateRptLine>().Where(l => l.AccountID != 0).ToList();
                // January 2026 to December 2028, one balance a month
                Assert.Equal(Enumerable.Repeat(1000.0, 36), lines.Single(l => l.AccountNum == FinCompany.Sales).Balances);
                Assert.Equal(Enumerable.Repeat(300.0, 36), lines.Single(l => l.AccountNum == FinCompany.Rent).Balances);
                // The chequing account must have no forecast line at all.
                Assert.DoesNotContain(lines, l => l.AccountNum == FinCompany.Chequing);
            }
        }

        /// <summary>Pending orders by customer in detail, through the SDK: the order with each line still to fill and its quantity.</summary>
        [Fact]
        public void PendingOrdersDetailListsTheLinesStillToFill()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                // The order total of 37.5 equals the first two lines' amounts, 10 + 27.5.
                books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dtShipDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES (1, 1, 'SO-1', ?, ?, 37.5, 0, 0, 1, 0)",
                    new DateTime(2026, 1, 3), new DateTime(2026, 1, 10));
                books.Run("INSERT INTO tSOLine (lSOId, nLineNum, lInventId, sPartCode, sDesc, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, dPrice, dAmount, lInvLocId) VALUES " +
                    "(1, 1, 100, 'A-1', 'Anvil', 4, 4, 3, 'Each', 1, 2.5, 10, 0), (1, 2, 200, 'B-2', 'Bolt', 5, 5, 5, 'Each', 1, 5.5, 27.5, 0), (1, 3, 300, 'C-3', 'Chain', 2, 2, 0, 'Each', 1, 1, 2, 0)");

                var report = new PendOrdersByCustReportSDK();
                var options = (PendOrdersByVCReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectDetail());
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                Assert.Contains("37.5", rows.Single(r => r.Contains("SO-1")));
                // From the third column: part code, description, unit and the remaining quantity,
                // which is 3 rather than the 4 ordered.
                Assert.Equal(new[] { "A-1", "Anvil", "Each", "3" }, rows.Single(r => r.Contains("A-1")).Skip(2).Take(4).ToArray());
                Assert.Equal(new[] { "B-2", "Bolt", "Each", "5" }, rows.Single(r => r.Contains("B-2")).Skip(2).Take(4).ToArray());
                Assert.DoesNotContain(rows, r => r.Contains("C-3"));
            });
        }
    }
}
