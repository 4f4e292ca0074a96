/*
 * Plugs the customer ledger factory into the shared AP/AR choose logic, so customer records and
 * list records are used.
 */
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Journals.APARJournals {
    public class CustomerChooseUtil : APARLedgerChooseUtil {

            protected override DomainLedgerFactory CreateLedgerFactory () {
                    return new CustomerLedgerFactory ();
            }
    }
}
