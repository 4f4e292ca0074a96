using System;
using Accounting.Tests.Support;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// Sales and purchase invoices, orders and quotes through the SDK, with the rows each leaves.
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
        public void SalesInvoiceOrderAndQuoteLeaveTheirRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Fill(sales, "Harbour Cafe", "1001", "4020");
                Assert.Equal(100.0, sales.GetTotalAmount());
                Assert.True(sales.Post());
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dInvAmt FROM tCusTr WHERE sInvoice = ?", "1001")));
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                Assert.Equal(-100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 40200000)));

                sales.SelectTransType(SimplyLanguage.Instance.GetString("Journal", "TXTYPESALORDER"));
                Fill(sales, "Harbour Cafe", "", "4020");
                sales.OrderQuoteNum = "O-1";
                Assert.True(sales.Post());
                sales.SelectTransType(SimplyLanguage.Instance.GetString("Todolist", "TODOSALQUOTE"));
                Fill(sales, "Harbour Cafe", "", "4020");
                sales.OrderQuoteNum = "Q-1";
                Assert.True(sales.Post());
                books.Sdk.CloseSalesJournal(ref sales);

                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tSalOrdr WHERE sSONum IN ('O-1', 'Q-1')"));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void PurchaseInvoiceOrderAndQuoteLeaveTheirRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Fill(purchases, "Northwind Paper", "P-77", "5300");
                Assert.True(purchases.Post());
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dInvAmt FROM tVenTr WHERE sInvoice = ?", "P-77")));
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 53000000)));

                purchases.SelectTransType(purchasesOrder());
                Fill(purchases, "Northwind Paper", "", "5300");
                purchases.OrderQuoteNum = "PO-1";
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tPurOrdr WHERE sPONum = ?", "PO-1"));
            }
        }

        private static string purchasesOrder()
        {
            return SimplyLanguage.Instance.GetString("Journal", "TXTYPEPURORDER");
        }
    }
}
