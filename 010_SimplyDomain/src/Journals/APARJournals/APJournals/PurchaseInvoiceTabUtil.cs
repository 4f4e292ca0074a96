/*
 * Provides the purchase invoice journal's tab helper on top of JournalTabUtil; its default setup
 * only flags the journal to use the default tab layout.
 */
using Simply.Domain.Journals.JournalSupport;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.APARJournals.APJournals
{
    public class PurchaseInvoiceTabUtil : JournalTabUtil
    {
        public PurchaseInvoiceTabUtil() : base()
        {
        }

        public PurchaseInvoiceTabUtil(int jourId) : base(jourId)
        {
        }

        public override void InitDefault()
        {
            TabCtrlGroup grp = new TabCtrlGroup();

            UseDefault = true;
        }
    }
}
