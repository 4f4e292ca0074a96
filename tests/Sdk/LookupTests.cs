using System;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.APARJournals.APJournals;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>Finding posted entries and orders, the raw SQL utility and journal numbers.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LookupTests
    {
        [Fact]
        public void PostedInvoiceAndOrderAreFoundAgain()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/20/2026");
                sales.InvoiceNumber = "1001";
                sales.SetLineAccount("4020", 1);
                sales.SetLineAmount(80, 1);
                Assert.True(sales.Post());
                int number = sales.GetLastJournalNumber();
                Assert.Equal(Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt")), number);

                // An order, chosen by its type's name, is kept as an order, not posted as an invoice.
                sales.SelectTransType("Sales Orders");
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.OrderQuoteNum = "O-7";
                sales.SetLineAccount("4020", 1);
                sales.SetOrdered(2, 1);
                sales.SetPrice(15, 1);
                Assert.True(sales.Post());
                Assert.Equal(30.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tSalOrdr WHERE sSONum = 'O-7'")));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCusTr"));

                var lookup = new OrderQuoteLookup(sales);
                int index = lookup.GetIndexByOrderNumber("O-7");
                Assert.True(index >= 0);
                lookup.LoadOrderQuoteByIndex(index);
                Assert.Equal("O-7", sales.OrderQuoteNum);
                Assert.Equal(30.0, sales.GetLineAmount(1));

                sales.SelectTransType("Sales Invoices");
                Assert.True(sales.LoadInvoiceForLookup("Harbour Cafe", "1001"));
                Assert.True(sales.IsInLookup);
                Assert.Equal(80.0, sales.GetLineAmount(1));

                // Found again by its journal number and adjusted (80 to 90): the entry is reversed, the new one posted.
                Assert.True(sales.LoadInvoiceForAdjust("Harbour Cafe", number, false));
                sales.SetLineAmount(90, 1);
                Assert.True(sales.Post());
                Assert.Equal(number + 2, sales.GetLastJournalNumber());
                Assert.Equal(90.0, Convert.ToDouble(books.Scalar("SELECT SUM(dAmount) FROM tJEntAct WHERE lAcctId = ?", 40200000)));
                // The customer's transaction now owes the adjusted amount.
                Assert.Equal(90.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tCusTr t JOIN tCusTrDt d ON d.lCusTrId = t.lId WHERE t.sSource = ?", "1001")));
                // A number no entry has is refused; the company stays open.
                SimplyErrorMessageException notFound = Assert.Throws<SimplyErrorMessageException>(
                    () => sales.LoadInvoiceForLookup("Harbour Cafe", number + 5, false));
                Assert.Equal(SimplyMessageId.InvTrackSeachFailed, notFound.MessageId);
                Assert.True(Sage.Simply.DataAccess.ConnectionManager.Instance.IsConnectionOpen);
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        [Fact]
        public void PurchaseInvoiceIsLookedUpOnItsVendor()
        {
            using (var books = new SdkBooks())
            {
                // a vendor only: no customer has its id
                var vendors = books.Sdk.OpenVendorLedger();
                vendors.InitializeNew();
                vendors.Name = "Northwind Paper";
                vendors.Save();
                books.Sdk.CloseVendorLedger(ref vendors);
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
                purchases.SetJournalDate("03/20/2026");
                purchases.InvoiceNumber = "P-77";
                purchases.SetLineAccount("5300", 1);
                purchases.SetLineAmount(80, 1);
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);

                // The purchase window's lookup button (the SDK's purchases journal has no lookup):
                // the invoice comes back on its vendor, with no alert that the vendor is gone.
                var model = new PurchasesModel();
                model.InvoiceNumber = "P-77";
                Assert.True(model.QuickLookup());
                Assert.Equal("Northwind Paper", model.APARLedgerName);
                Assert.Equal(80.0, model.TotalAmount.Amount);

                // Adjusted (80 to 95) and posted: the vendor's transaction now owes the new amount.
                Assert.True(model.APARInvoiceUtil.AdjustFromLookup());
                ((PurchasesRow)model.JournalLines[0]).SetupNewAmount(95);
                Assert.True(model.PostJournal(new GridValidEventArgs()));
                Assert.Equal(95.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tVenTr t JOIN tVenTrDt d ON d.lVenTrId = t.lId WHERE t.sSource = ?", "P-77")));
            }
        }

        [Fact]
        public void LastJournalNumberAndInvoiceSearch()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Assert.Equal(0, sales.GetLastJournalNumber());
                // An entry saved takes the next number (as a posted one does); last year's are numbered apart.
                var entry = new JournalEntryTY();
                entry.JourDate = new DateTime(2026, 3, 20);
                entry.Source = "1001";
                entry.Save();
                Assert.Equal(entry.ID, sales.GetLastJournalNumber());
                Assert.Equal(entry.ID, Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt")));
                Assert.Equal(0, sales.GetLastJournalNumber(true));

                // The search behind an invoice lookup: an invoice never posted is not found.
                SimplyErrorMessageException notFound = Assert.Throws<SimplyErrorMessageException>(
                    () => sales.LoadInvoiceForLookup("Harbour Cafe", "1001"));
                Assert.Equal(SimplyMessageId.InvTrackSeachFailed, notFound.MessageId);
                Assert.False(sales.IsInLookup);

                // Two invoices posted with that number (their records written here as posting
                // leaves them): the search finds both and the lookup refuses to choose.
                object customer = books.Scalar("SELECT lId FROM tCustomr WHERE sName = ?", "Harbour Cafe");
                for (int id = 1; id <= 2; id++)
                {
                    books.Scalar("INSERT INTO tITRec (lId, nJournal, dtJournal, sSource1, lVenCusId, lJourId, dInvAmt, bLUCleared, bReversal, bReversed) VALUES (?, 7, ?, '1001', ?, ?, 80, 0, 0, 0)",
                        id, new DateTime(2026, 3, 20), customer, id);
                }
                Assert.Throws<SimplyNoAccessException>(() => sales.LoadInvoiceForLookup("Harbour Cafe", "1001"));
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        [Fact]
        public void OrderLookupListsOrdersAndQuotes()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                // An order and a quote (their rows written here as the sales journal records them).
                object customer = books.Scalar("SELECT lId FROM tCustomr WHERE sName = ?", "Harbour Cafe");
                books.Scalar("INSERT INTO tSalOrdr (lId, lCusId, sSONum, bQuote, dtSODate, dTotal, bCleared) VALUES (1, ?, 'O-7', 0, ?, 30, 0), (2, ?, 'Q-3', 1, ?, 45, 0)",
                    customer, new DateTime(2026, 3, 20), customer, new DateTime(2026, 3, 21));
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                var lookup = new OrderQuoteLookup(sales);
                lookup.ShowOrders(true);
                lookup.ShowQuotes(true);
                Assert.Equal("Harbour Cafe", lookup.GetLookupLineByIndex(lookup.GetIndexByOrderNumber("O-7")).LedgerName);
                Assert.True(lookup.GetIndexByOrderNumber("q-3") >= 0);

                lookup.ShowQuotes(false);
                Assert.True(lookup.GetIndexByOrderNumber("O-7") >= 0);
                Assert.Equal(-1, lookup.GetIndexByOrderNumber("Q-3"));
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        [Fact]
        public void InvoiceLookupRecordIsClonedWithItsTaxTotals()
        {
            var record = new InvoiceLookup();
            record.TaxTotals.Add(new ITLUToT(7, 1));
            InvoiceLookup copy = Assert.IsType<InvoiceLookup>(record.Clone());
            Assert.NotSame(record.TaxTotals, copy.TaxTotals);
            Assert.Equal(7, Assert.Single(copy.TaxTotals).ITRecId);
        }

        [Fact]
        public void DatabaseUtilityRunsQueriesOnTheOpenCompany()
        {
            using (var books = new SdkBooks())
            {
                var db = new SDKDatabaseUtility();
                Assert.Equal(SdkCompany.Accounts.Length, db.RunSelectQuery("SELECT lId, sName FROM tAccount ORDER BY lId"));
                Assert.Equal("Chequing", db.GetStringFromLastSelectQuery(0, 1));
                Assert.Equal(10600000, db.GetIntFromLastSelectQuery(0, 0));
                // A NULL cell (no account below 0) reads as the type's default.
                Assert.Equal(1, db.RunSelectQuery("SELECT MAX(lId) FROM tAccount WHERE lId < 0"));
                Assert.Equal(0, db.GetIntFromLastSelectQuery(0, 0));
                Assert.Equal(1, db.RunNonQuery("UPDATE tAccount SET sName = 'Bank' WHERE lId = 10600000"));
                Assert.Equal("Bank", db.RunScalerQuery("SELECT sName FROM tAccount WHERE lId = 10600000"));
            }
        }
    }
}
