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
            /// <summary>An order, then a quote, of one account line (2, then 3, at 15) for the partner.</summary>
        private static void OrderAndQuote(InvoiceJournal journal, string partner, string orderType, string quoteType)
        {
            journal.SelectTransType(orderType);
            Assert.True(journal.IsOrder);
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/20/2026");
            journal.OrderQuoteNum = "O-7";
            journal.SetLineAccount(journal is SalesJournal ? "4020" : "5300", 1);
            journal.SetOrdered(2, 1);
            journal.SetPrice(15, 1);
            Assert.True(journal.Post());
            journal.SelectTransType(quoteType);
            Assert.True(journal.IsQuote);
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/21/2026");
            journal.OrderQuoteNum = "Q-3";
            journal.SetLineAccount(journal is SalesJournal ? "4020" : "5300", 1);
            journal.SetOrdered(3, 1);
            journal.SetPrice(15, 1);
            Assert.True(journal.Post());
        }

        [Fact]
        public void SalesOrderAndQuoteLeaveTheirRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                OrderAndQuote(sales, "Harbour Cafe", SimplyLanguage.Instance.GetString("Journal", "TXTYPESALORDER"),
                    SimplyLanguage.Instance.GetString("Todolist", "TODOSALQUOTE"));
                books.Sdk.CloseSalesJournal(ref sales);
                // Orders and quotes are kept, not posted: no entry, no customer transaction.
                Assert.Equal(30.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tSalOrdr WHERE sSONum = 'O-7' AND bQuote = 0")));
                Assert.Equal(45.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tSalOrdr WHERE sSONum = 'Q-3' AND bQuote = 1")));
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tSOLine"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void PurchaseOrderAndQuoteLeaveTheirRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                OrderAndQuote(purchases, "Northwind Paper", SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"),
                    SimplyLanguage.Instance.GetString("Todolist", "TODOPURQUOTE"));
                books.Sdk.ClosePurchasesJournal(ref purchases);
                Assert.Equal(30.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tPurOrdr WHERE sPONum = 'O-7' AND bQuote = 0")));
                Assert.Equal(45.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tPurOrdr WHERE sPONum = 'Q-3' AND bQuote = 1")));
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tPOLine"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tVenTr"));
            }
        }
    }
}
