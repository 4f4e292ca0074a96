/*
 * Declares an empty purchase order tab helper with no state or behaviour.
 */
using Simply.Domain.Journals.JournalSupport;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.APARJournals.APJournals
{
    public class PurchaseOrderTabUtil
    {
        public PurchaseOrderTabUtil()
        {
        }
    }
}
