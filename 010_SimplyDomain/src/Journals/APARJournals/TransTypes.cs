/*
 * Defines a short-backed TRANSTYPE enum with values 0 to 2, an interface with a settable Money
 * ExpenseAmount, and one with a read-only IBasicList of journal lines.
 */
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.APARJournals
{
    public enum TRANSTYPE : short
    {
        INVOICETYPE = 0,
        ORDERTYPE = 1,
        QUOTETYPE = 2,
    }

    public interface IAPInvoiceRow
    {
        Money ExpenseAmount
        {
            get;
            set;
        }
    }

    public interface IInvoiceData
    {
        IBasicList JournalLines
        {
            get;
        }
    }
}
