using System;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The parts of the sales synopsis (discounts, taxes, deposits) and of the sales receipts report (credit cards, prepaid
    /// orders and prepayments) that InventoryReportTests leaves out, on a company holding those entries.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class SynopsisPartsTests
    {
        /// <summary>A receipt header (tRcptHdr): how it was paid (0 cash, 1 cheque, 2 credit card) and the card's name.</summary>
        private static void Receipt(VendCustCompany books, int chq, short paidBy, string card)
        {
            books.Run("INSERT INTO tRcptHdr (lChqId, lVenCusId, dtDate, sSource, nPdType, sCrdName, lCurrId, dExchRate) VALUES (?, 5, ?, ?, ?, ?, 0, 1)",
                chq, new DateTime(2026, 1, 15), "R" + chq, paidBy, card);
        }

        /// <summary>A receipt line (type 1) or a deposit (type 4) of the customer, paid through the receipt header.</summary>
        private static void Paid(VendCustCompany books, int id, short type, int chq, double amount)
        {
            books.Run("INSERT INTO tCusTrDt (lId, lCusTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, dExchRate, lChqId, bReversed) VALUES (?, 10, ?, ?, ?, ?, ?, 1, ?, 0)",
                id, new DateTime(2026, 1, 15), amount, amount, "R" + chq, type, chq);
        }

        /// <summary>A sale (tITRec, journal 7) to customer 5, or a one-time customer (0): amount, discount and how it was paid.</summary>
        private static void Sale(VendCustCompany books, int id, int customer, double amount, double discount, int paidNow, int byCash, int byCard, int chq)
        {
            books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, lJourId, dtJournal, dInvAmt, dDiscAmt, bCashTrans, bPdByCash, bPdbyCC, lChqId, lCurIdUsed, dExchRate) VALUES (?, 7, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 1)",
                id, customer, id, new DateTime(2026, 1, 12), amount, discount, paidNow, byCash, byCard, chq);
        }

        /// <summary>A prepaid sales order, paid by the given type (1 cash, 2 cheque, 3 credit card).</summary>
        private static void PrepaidOrder(VendCustCompany books, int id, double total, short paidBy, string card)
        {
            books.Run("INSERT INTO tSalOrdr (lId, lCusId, sSONum, dtSODate, dTotal, bQuote, bPrePaid, nPdType, sCrdName, lCurrncyId, dExchRate) VALUES (?, 5, ?, ?, ?, 0, 1, ?, ?, 0, 1)",
                id, "SO-" + id, new DateTime(2026, 1, 14), total, paidBy, card);
        }

        [Fact]
        public void DiscountsTaxesDepositsCardsAndPrepayments()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(5, "Acme");
                books.CustTrans(10, 5, new DateTime(2026, 1, 10), "S1", 0, 30);
                // an early-payment discount on the customer's invoice, and a one-time customer's sale with a discount
                books.CustLine(100, 10, new DateTime(2026, 1, 20), "CHQ-1", 2, -3);
                Sale(books, 1, 0, 50, 2, 1, 1, 0, 0);
                // sales tax of one authority on two sales journals; a purchase's tax and February's stay out
                books.Run("INSERT INTO tTaxAuth (lId, sName, sNameF) VALUES (1, 'GST', 'TPS')");
                Action<int, short, int, int, double, DateTime> tax = (id, module, rec, jour, amount, date) =>
                    books.Run("INSERT INTO tTaxDtl (lId, lTaxAuth, lRecId, nModule, dtDate, dTax, lJourId) VALUES (?, 1, ?, ?, ?, ?, ?)", id, rec, module, date, amount, jour);
                tax(1, 2, 5, 1, 4, new DateTime(2026, 1, 12));
                tax(2, 2, 0, 2, 1.5, new DateTime(2026, 1, 13));
                tax(3, 1, 7, 3, 8, new DateTime(2026, 1, 13));
                tax(4, 2, 5, 4, 9, new DateTime(2026, 2, 3));
                // a cash receipt of 30, a deposit of 20 by cheque, a credit card receipt of 12
                Receipt(books, 50, 0, "");
                Paid(books, 101, 1, 50, -30);
                Receipt(books, 51, 1, "");
                Paid(books, 102, 4, 51, -20);
                Receipt(books, 52, 2, "Visa");
                Paid(books, 103, 1, 52, -12);
                // a credit card sale paid by Visa; orders prepaid in cash and by Amex
                Receipt(books, 53, 2, "Visa");
                Sale(books, 2, 5, 80, 0, 1, 0, 1, 53);
                PrepaidOrder(books, 1, 25, 1, "");
                PrepaidOrder(books, 2, 40, 3, "Amex");

                // a sale billed later: 30 of non-inventory lines, still to be paid by the customer
                Sale(books, 3, 5, 30, 0, 0, 0, 0, 0);
                books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev) VALUES (3, 1, 0, 1, 30)");

                var synopsis = new SalesSynopsisOptionsModel();
                synopsis.InitializeToDoReport();
                synopsis.DateRange.StartDate = new DateTime(2026, 1, 1);
                synopsis.DateRange.EndDate = new DateTime(2026, 1, 31);
                ReportBuilder builder = synopsis.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(synopsis), null));
                var rows = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i)).OfType<SalesSynopsisReportRecord>().ToList();
                var discounts = rows.Single(r => r.Desc == "Discounts");
                Assert.Equal(-5, discounts.Amt, 6);
                Assert.Equal(2, discounts.NumTran);
                var gst = rows.Single(r => r.Desc == "GST");
                Assert.Equal(5.5, gst.Amt, 6);
                Assert.Equal(2, gst.NumTran);
                Assert.Equal(20, rows.Single(r => r.Desc == "Deposits").Amt, 6);
                Assert.Equal(42, rows.Single(r => r.Desc == "Receipts").Amt, 6);
                // the sale billed later is taken off again: the total is what the sales and receipts brought in
                Assert.Equal(-30, rows.Single(r => r.Desc == "Less Amount to Be Paid by Customer").Amt, 6);
                Assert.Contains("62.5", VendCustCompany.Rows(new ReportViewerSDK(builder)).Single(r => r.Contains("Total Sales and Receipts")));

                var receipts = new SalesReceiptsOptionsModel();
                receipts.InitializeToDoReport();
                var paid = VendCustCompany.Report<SalesReceiptsReportRecord>(receipts, () =>
                {
                    receipts.DateRange.StartDate = new DateTime(2026, 1, 1);
                    receipts.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                // the groups in the report's order: cash, cheque, then one group per card by name
                Func<int, short, double> amount = (group, type) => paid.Where(r => r.GroupId == group && r.Type == type).Sum(r => r.Amt);
                Assert.Equal(new[] { "Amex", "Visa" }, new[] { 3, 4 }.Select(g => paid.First(r => r.GroupId == g).GroupName).ToArray());
                // cash: the one-time sale, the cash receipt and the order prepaid in cash; cheque: the deposit
                Assert.Equal(50, amount(1, SalesReceiptsReportRecord.SALES), 6);
                Assert.Equal(-55, amount(1, SalesReceiptsReportRecord.RECEIPTS), 6);
                Assert.Equal(-20, amount(2, SalesReceiptsReportRecord.RECEIPTS), 6);
                // Amex's prepaid order, Visa's sale and receipt
                Assert.Equal(0, amount(3, SalesReceiptsReportRecord.SALES), 6);
                Assert.Equal(-40, amount(3, SalesReceiptsReportRecord.RECEIPTS), 6);
                Assert.Equal(80, amount(4, SalesReceiptsReportRecord.SALES), 6);
                Assert.Equal(-12, amount(4, SalesReceiptsReportRecord.RECEIPTS), 6);
            });
        }
    }
}
