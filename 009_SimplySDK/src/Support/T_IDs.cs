using Simply.Domain.LedgersUtil;

namespace SimplySDK.Support
{
    /// <summary>
    /// Vendor or customer ids an APAR journal is given when the name chosen is not an existing
    /// ledger: the one-time entry of the ledger list, or a new name added on the fly.
    /// </summary>
    internal static class T_IDs
    {
        public const int APAR_LEDGER_UNKNOWN = LedgerListModel.ADD_ONE_TIME_ITEM;
        public const int OTHER = LedgerListModel.ADD_ONE_TIME_ITEM_FROM_CONTINUE;
    }

    /// <summary>
    /// The transaction types of an invoice journal (InvoiceModel.TransactionType values).
    /// </summary>
    internal enum APARJournalTypes
    {
        Invoices = Simply.Domain.Journals.APARJournals.InvoiceModel.TRANSINVOICE,
        Orders = Simply.Domain.Journals.APARJournals.InvoiceModel.TRANSORDER,
        Quotes = Simply.Domain.Journals.APARJournals.InvoiceModel.TRANSQUOTE,
    }
}
