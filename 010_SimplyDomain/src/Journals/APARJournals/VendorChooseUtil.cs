/*
 * Makes the AP/AR ledger chooser work with vendor ledgers by supplying a VendorLedgerFactory.
 */
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Journals.APARJournals
{
    public class VendorChooseUtil : APARLedgerChooseUtil
    {
        protected override DomainLedgerFactory CreateLedgerFactory()
        {
            return new VendorLedgerFactory();
        }

        public VendorChooseUtil()
        {
        }
    }
}
