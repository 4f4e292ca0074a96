/*
 * Checks that a company opened multi-user through SdkBooks can post a sales invoice and then
 * adjust it by journal number. The number read right after posting is the one passed to
 * LoadInvoiceForAdjust, and the result is read back over SdkBooks' own ODBC connection.
 */
using System;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using SimplySDK.ReceivableModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class MultiUserTests
    {
        /// <summary>
        /// A program opening the company multi-user posts a sales invoice, then finds it again and
        /// adjusts it (80 to 90): in shared mode the lookup reads the entry's audit stamps.
        /// </summary>
        [Fact]
        public void MultiUserProgramPostsAndAdjustsASalesInvoice()
        {
            // The second argument makes SdkBooks open the SDK multi-user, and Dispose closes the
            // SDK and the company even when an assert fails.
            using (var books = new SdkBooks(SdkCompany.CreateWithBooks(), true))
            {
                // This makes sure the open really set shared mode, so the rest of the test runs on
                // that path.
                Assert.True(SimplySystem.Instance.SharedMode);
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/20/2026");
                sales.InvoiceNumber = "1001";
                sales.SetLineAccount("4020", 1);
                sales.SetLineAmount(80, 1);
                Assert.True(sales.Post());
                // This is the posted invoice's journal number, which the adjustment below uses to
                // find it.
                int number = sales.GetLastJournalNumber();

                Assert.True(sales.LoadInvoiceForAdjust("Harbour Cafe", number, false));
                sales.SetLineAmount(90, 1);
                Assert.True(sales.Post());
                // The sum is 90, not 170, so the adjustment replaced what the customer owes rather
                // than adding to it.
                Assert.Equal(90.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tCusTr t JOIN tCusTrDt d ON d.lCusTrId = t.lId WHERE t.sSource = ?", "1001")));
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }
    }
}
