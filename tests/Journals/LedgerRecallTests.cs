using Accounting.Tests.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Journals
{
    /// <summary>
    /// Recalling an entry's customer that has since been removed (the sales journal's recall,
    /// as in looking up an invoice to adjust it) is refused with its message.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LedgerRecallTests
    {
        [Fact]
        public void RemovedCustomerIsRefusedWithItsMessage()
        {
            using (var company = new JournalCompany())
            {
                // as InvoiceUtil sets it up for an invoice looked up to be adjusted
                string removed = SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOCUST");
                var recall = new CusomterRecallUtil();
                recall.LedgerNotAvailableString = removed;

                Assert.Null(recall.LedgerAvailableForRecall(42));
                Assert.True(recall.LedgerMissing);
                Assert.EndsWith(": " + removed, Assert.Single(company.Alerts.Messages));
            }
        }
    }
}
