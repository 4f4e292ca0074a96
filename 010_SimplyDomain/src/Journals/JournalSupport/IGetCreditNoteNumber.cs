/*
 * Returns a credit note number from a default number, venCenId, the credit amount and the invoice
 * model.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.APARJournals;

namespace Simply.Domain.Journals.JournalSupport
{
    public interface IGetCreditNoteNumber
    {
        string GetNumber(string defaultNumber, int venCenId, Money creditNoteAmount, InvoiceModel invoiceModel);
    }
}
