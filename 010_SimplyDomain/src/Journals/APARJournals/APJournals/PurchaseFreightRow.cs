/*
 * A purchases row subtype that only forwards its invoice utility to PurchasesRow.
 */
namespace Simply.Domain.Journals.APARJournals.APJournals
{
    public class PurchaseFreightRow : PurchasesRow
    {
        public PurchaseFreightRow(InvoiceUtil invoiceUtil) : base(invoiceUtil)
        {
        }
    }
}
