/*
 * Produces the vendor versions of the objects its base factory asks for: a vendor list model,
 * built from either an include-inactive flag or a filter, and the entity-level vendor ledger
 * factory.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public class VendorLedgerFactory : DomainLedgerFactory
    {
        public override LedgerListModel CreateLedgerListModel(bool includeInactive)
        {
            return new VendorListModel(includeInactive);
        }

        public override LedgerListModel CreateLedgerListModel(IListRecFilter filter)
        {
            return new VendorListModel(filter);
        }

        protected override LedgerFactory GetLedgerFactoryInEntity()
        {
            return LedgerFactory.CreateVendorFactory();
        }
    }

}
