using System;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// Sales and purchase invoices through the SDK, with the rows each leaves.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InvoiceJournalTests
    {
        /// <summary>One line on an account: 2 at 50.</summary>
        private static void Fill(InvoiceJournal journal, string partner, string number, string account)
        {
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/20/2026");
            journal.InvoiceNumber = number;
            journal.SetDescription("Consulting", 1);
            journal.SetQuantity(2, 1);
            journal.SetPrice(50, 1);
            journal.SetLineAccount(account, 1);
        }

        [Fact]
        public void SalesInvoiceLeavesItsRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Fill(sales, "Harbour Cafe", "1001", "4020");
                Assert.Equal(100.0, sales.GetTotalAmount());
                Assert.True(sales.Post());
                // The customer owes the invoice; the entry debits receivables and credits sales
                // (amounts stored as they move each account's own balance).
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tCusTr t JOIN tCusTrDt d ON d.lCusTrId = t.lId WHERE t.sSource = ?", "1001")));
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 12000000)));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 40200000)));
                Assert.Equal(2.0, Convert.ToDouble(books.Scalar("SELECT l.dQty FROM tITRec r JOIN tITRLine l ON l.lITRecId = r.lId WHERE r.sSource1 = ?", "1001")));
                // The item transaction carries the sales invoice number the lookups and reports read.
                Assert.Equal((int)IT_JOURTYPES.IT_JT_SALESINV, Convert.ToInt32(books.Scalar("SELECT nJournal FROM tITRec WHERE sSource1 = ?", "1001")));

                books.Sdk.CloseSalesJournal(ref sales);
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void PurchaseInvoiceLeavesItsRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Fill(purchases, "Northwind Paper", "P-77", "5300");
                Assert.True(purchases.Post());
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tVenTr t JOIN tVenTrDt d ON d.lVenTrId = t.lId WHERE t.sSource = ?", "P-77")));
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 53000000)));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 22000000)));

                books.Sdk.ClosePurchasesJournal(ref purchases);
            }
        }
    }
}
