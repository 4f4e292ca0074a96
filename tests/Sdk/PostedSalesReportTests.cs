/*
 * Builds a company through the SDK, posts a purchase and sales through its journals, writes a
 * customer receipt straight into the tables, and then checks that several sales reports show each
 * posted amount once. Sell is the shared step that posts one invoice of item B1 to Harbour Cafe,
 * either on account or paid at once. The first test depends on the order of its steps: the
 * accounts, the item and its stock must exist before the sales, and the receipt must point at the
 * first invoice's transaction. The second test posts two service items on one invoice and checks
 * the product analysis summary.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.InventoryModule;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using Xunit;
using Sage.Simply.DataTypes;
using Simply.Domain;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;

namespace Accounting.Tests.Sdk
{
    /// <summary>The sales reports read what the SDK's sales journal posts.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PostedSalesReportTests
    {
        /// <summary>A sales invoice of the item B1 at 12 to Harbour Cafe on 3/21, on account (paidBy null) or paid at once.</summary>
        private static void Sell(SdkBooks books, string number, double qty, string paidBy)
        {
            // Each call opens its own journal and closes it by ref after posting, so the invoices
            // post one at a time.
            SalesJournal sales = books.Sdk.OpenSalesJournal();
            // A result that is not positive means the customer was not selected, and the invoice
            // would have nobody to bill.
            Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
            // Only an invoice paid at once selects a payment type, and the test requires that
            // selection to return 2.
            if (paidBy != null)
                Assert.Equal(2, sales.SelectPaidByType(paidBy));
            sales.SetJournalDate("03/21/2026");
            sales.InvoiceNumber = number;
            // The cheque number is set only on a paid invoice and is built from the invoice
            // number, for example C-1002.
            if (paidBy != null)
                sales.ChequeNumber = "C-" + number;
            sales.SetItemNumber("B1", 1);
            sales.SetQuantity(qty, 1);
            sales.SetPrice(12, 1);
            // Post returning false fails the test here, before any report assertion runs.
            Assert.True(sales.Post());
            books.Sdk.CloseSalesJournal(ref sales);
        }

        [Fact]
        public void ReportsShowThePostedSalesOnce()
        {
            // The books are disposed when the block ends, whichever assertion fails.
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                books.AddPartners();
                // The clerk may also take payments (the receipts right the recipe's user lacks).
                books.Scalar("UPDATE tUser SET nRJAccess = 3");
                // The user entity is loaded again after the direct update, so this process reads
                // the changed access.
                Assert.True(Sage.Simply.Domain.Entities.User.Instance.Load());
                AccountLedger accounts = books.Sdk.OpenAccountLedger();
                // Inventory 1520 and Cost of Goods Sold 5100 are created here because item B1
                // names them as its asset and expense accounts.
                foreach (var account in new[] { Tuple.Create(1520, "Inventory"), Tuple.Create(5100, "Cost of Goods Sold") })
                {
                    Assert.True(accounts.InitializeNew());
                    accounts.Number = account.Item1;
                    accounts.Name = account.Item2;
                    Assert.True(accounts.Save());
                }
                books.Sdk.CloseAccountLedger(ref accounts);
                // The ledger calls above set only number and name, so these direct updates give
                // three account rows the inventory, revenue and expense classes.
                books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACINV, 15200000);
                books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACREV, 40200000);
                books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACEXP, 51000000);
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                Assert.True(items.InitializeNew());
                items.Number = "B1";
                items.Name = "Paper box";
                items.AssetAccount = "1520";
                items.RevenueAccount = "4020";
                items.ExpenseAccount = "5100";
                Assert.True(items.Save());
                books.Sdk.CloseInventoryLedger(ref items);
                // Buying 10 of B1 at 5 before the sales provides stock to sell and a unit cost of
                // 5. That cost gives the costs of 20, 10 and 30 checked below.
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
                purchases.SetJournalDate("03/20/2026");
                purchases.InvoiceNumber = "P-9";
                purchases.SetItemNumber("B1", 1);
                purchases.SetQuantity(10, 1);
                purchases.SetPrice(5, 1);
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);

                // on account: 4 at 12; paid at once by cheque: 2 at 12
                Sell(books, "1001", 4, null);
                Sell(books, "1002", 2, SimplyLanguage.Instance.GetString("Journal", "PDTYPECHEQUE_CDN"));
                // A receipt of 20 on invoice 1001 by cheque, as the receipts journal (not in the SDK) writes it.
                books.Scalar("INSERT INTO tRcptHdr (lChqId, lVenCusId, lPmtType, dtDate, sSource, sChqNum, nPdType, nJournal, lCurrId, lBankAcct, dAmount) VALUES (2, 1, 1, ?, 'R-1', 'R-1', 1, ?, 1, 10600000, 20)",
                    new DateTime(2026, 3, 25), (int)SIMPLY_BOOK_ID.RECEIPTS_JOURNAL);
                // The receipt's detail line of −20 points at customer transaction 1, which is
                // invoice 1001, and at cheque row 2 inserted above. That leaves 48 − 20 = 28 open.
                books.Scalar("INSERT INTO tCusTrDt (lId, lCusTrId, dtDate, dAmount, sSource, nTranType, lChqId, lBnkAcctId) VALUES (10, 1, ?, -20, 'R-1', 1, 2, 10600000)", new DateTime(2026, 3, 25));
                // The purchase, both invoices and the receipt all fall between 3/20 and 3/25,
                // inside this March range.
                DateTime start = new DateTime(2026, 3, 1), end = new DateTime(2026, 3, 31);

                // Sales synopsis: the item sold 6 for 72; the receipt of 20 (not the payment of the invoice paid at once);
                // less the 48 still to be paid on account: 44 taken in.
                var synopsis = new SalesSynopsisOptionsModel();
                synopsis.InitializeToDoReport();
                synopsis.DateRange.StartDate = start;
                synopsis.DateRange.EndDate = end;
                ReportBuilder builder = synopsis.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(synopsis), null));
                // RawData is read by index and only synopsis records are kept, so rows of any
                // other type are dropped before the sums.
                var rows = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i)).OfType<SalesSynopsisReportRecord>().ToList();
                var box = rows.Single(r => r.ItemNo == "B1");
                // 4 + 2 = 6 units at 12 give 72 over two invoices.
                Assert.Equal(72, box.Amt, 6);
                Assert.Equal(6, box.Qty, 6);
                Assert.Equal(2, box.NumTran);
                var receiptsRow = rows.Single(r => r.Desc == "Receipts");
                Assert.Equal(20, receiptsRow.Amt, 6);
                Assert.Equal(1, receiptsRow.NumTran);
                Assert.Equal(-48, rows.Single(r => r.Desc == "Less Amount to Be Paid by Customer").Amt, 6);
                // The rows total 72 + 20 − 48 = 44, the amount taken in during the period.
                Assert.Equal(44, rows.Sum(r => r.Amt), 6);

                // Sales receipts: cheque sales 24 and the receipt of 20; 48 billed later.
                var receipts = new SalesReceiptsOptionsModel();
                receipts.InitializeToDoReport();
                var paid = Accounting.Tests.VendCust.VendCustCompany.Report<SalesReceiptsReportRecord>(receipts, () =>
                {
                    receipts.DateRange.StartDate = start;
                    receipts.DateRange.EndDate = end;
                });
                // Single fails unless exactly one row has the group and type, so a posting counted
                // twice shows up as an error.
                Func<string, short, SalesReceiptsReportRecord> paidRow = (group, type) => paid.Single(r => r.GroupName == group && r.Type == type);
                Assert.Equal(24, paidRow("Cheque", SalesReceiptsReportRecord.SALES).Amt, 6);
                // The receipt shows as −20 in the Cheque group, while the invoice paid by cheque
                // counts among the sales at +24.
                Assert.Equal(-20, paidRow("Cheque", SalesReceiptsReportRecord.RECEIPTS).Amt, 6);
                Assert.Equal(1, paidRow("Cheque", SalesReceiptsReportRecord.RECEIPTS).NumTran);
                // Invoice 1001's 48 falls under Pay Later.
                Assert.Equal(48, paidRow("Pay Later", SalesReceiptsReportRecord.SALES).Amt, 6);

                // Inventory sales: 6 sold for 72, costing 30.
                var itemSales = new InventorySalesOptionModel();
                itemSales.InitializeToDoReport();
                var sold = Accounting.Tests.VendCust.VendCustCompany.Report<InvtSalesReportData>(itemSales, () =>
                {
                    itemSales.DateRange.StartDate = start;
                    itemSales.DateRange.EndDate = end;
                });
                Assert.Equal(6, sold.Sum(r => r.Quantity), 6);
                Assert.Equal(72, sold.Sum(r => r.Revenue), 6);
                // Profit is revenue less cost: 72 − 6 × 5 = 42.
                Assert.Equal(42, sold.Sum(r => r.Profit), 6);

                // Customer sales in detail: the lines of invoices 1001 and 1002.
                var custSales = new VCSaleReportOptions(new VCSaleReportDiffCust());
                custSales.InitAsDefaultTemplate();
                custSales.IsSummary = false;
                custSales.DateRange.StartDate = start;
                custSales.DateRange.EndDate = end;
                // The selection is limited to inventory items, and B1 is one.
                custSales.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                custSales.IncludeCatInventory = true;
                builder = custSales.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(custSales), null));
                var lines = Accounting.Tests.VendCust.VendCustCompany.Rows(new ReportViewerSDK(builder));
                // Columns five to nine of invoice 1001's line read quantity 4, the unit, revenue
                // 48, cost 4 × 5 = 20 and profit 28.
                Assert.Equal(new[] { "4", "Each", "48", "20", "28" }, lines.Single(r => r.Contains("1001")).Skip(5).Take(5).ToArray());
                Assert.Equal(new[] { "2", "Each", "24", "10", "14" }, lines.Single(r => r.Contains("1002")).Skip(5).Take(5).ToArray());
                // One row holds the totals 72, 30 and 42 in columns one to three.
                Assert.Contains(lines, r => r.Skip(1).Take(3).SequenceEqual(new[] { "72", "30", "42" }));

                // Customer aged detail as at 3/31: each posted line once, 28 open on invoice 1001, invoice 1002 paid.
                var aged = new VCAgedReportOptions(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
                aged.InitializeToDoReport();
                var ages = Accounting.Tests.VendCust.VendCustCompany.Report<VCAgedOverdueDetRptRecord>(aged, () =>
                {
                    aged.IsSummary = false;
                    aged.ReportDate.AsAtDate = end;
                });
                // A count of four rows means no posted line is listed twice.
                Assert.Equal(4, ages.Count);
                // 48 − 20 = 28 of transaction 1 is current as at 3/31.
                Assert.Equal(28, ages.Where(r => r.TrlId == 1).Sum(r => r.CurrentAmt), 6);
                // Transaction 2 nets 24 − 24 = 0 because invoice 1002 was paid when it was posted.
                Assert.Equal(0, ages.Where(r => r.TrlId == 2).Sum(r => r.TotalAmt), 6);
            }
        }

        /// <summary>The product analysis summary, not drilled down to chosen items, lists every item sold.</summary>
        [Fact]
        public void ProductAnalysisSummaryListsTheItemsSold()
        {
            // This test uses the default company, without the sales tax setup of the first test.
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                foreach (string number in new[] { "S100", "B200" })
                {
                    Assert.True(items.InitializeNew());
                    items.Number = number;
                    items.Name = "Service " + number;
                    // S100 and B200 are service items, and they are sold with no purchase to stock
                    // them first.
                    items.IsServiceType = true;
                    items.RevenueAccount = "4020";
                    Assert.True(items.Save());
                }
                books.Sdk.CloseInventoryLedger(ref items);
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/21/2026");
                sales.InvoiceNumber = "1001";
                sales.SetItemNumber("S100", 1);
                sales.SetQuantity(6, 1);
                sales.SetPrice(10, 1);
                sales.SetItemNumber("B200", 2);
                sales.SetQuantity(3, 2);
                sales.SetPrice(20, 2);
                Assert.True(sales.Post());
                books.Sdk.CloseSalesJournal(ref sales);

                // No items are selected on the options. This is the case under test: the summary
                // must still list both items.
                var options = new CustProdAnalysisReportOptions(new ProdAnalysisDiff());
                options.InitializeToDoReport();
                var rows = Accounting.Tests.VendCust.VendCustCompany.Report<ProdAnalysisRptRecord>(options, () =>
                {
                    options.DateRange.StartDate = new DateTime(2026, 3, 1);
                    options.DateRange.EndDate = new DateTime(2026, 3, 31);
                });
                // Quantities are summed over rows, so the check holds whether an item appears on
                // one row or on several.
                Assert.Equal(6, rows.Where(r => r.ItemNo == "S100").Sum(r => r.Qty), 6);
                Assert.Equal(3, rows.Where(r => r.ItemNo == "B200").Sum(r => r.Qty), 6);
            }
        }
    }
}
