/*
 * Base for the domain-side ledger factories. A subclass supplies the entity-layer LedgerFactory
 * through GetLedgerFactoryInEntity, and the public methods fetch it again on each call and hand
 * the work to it. A subclass also builds the list models.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public abstract class DomainLedgerFactory
    {
        public abstract LedgerListModel CreateLedgerListModel(bool includeInactive);

        public abstract LedgerListModel CreateLedgerListModel(IListRecFilter filter);

        public ListRecMgr GetListRecManager()
        {
            return GetLedgerFactoryInEntity().ListRecManager;
        }

        protected abstract LedgerFactory GetLedgerFactoryInEntity();

        public ListRec CreateListRec()
        {
            return GetLedgerFactoryInEntity().CreateListRec();
        }

        public Ledger CreateLedger()
        {
            return GetLedgerFactoryInEntity().CreateLedgerRecord();
        }
    }
}
