/*
 * Makes the AR journal customer chooser build its list from a CustomerListModel whose
 * CustomerRecFilter is created with both flags false.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.APARJournals;

namespace Simply.Domain.Journals.APARJournals
{
    public class CustomerChooseARJourUtil : CustomerChooseUtil
    {
        protected override LedgerListModel CreateLedgerListModel()
        {
            return new CustomerListModel(new CustomerRecFilter(false, false));
        }
    }
}
