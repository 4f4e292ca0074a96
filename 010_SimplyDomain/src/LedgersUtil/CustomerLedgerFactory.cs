using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// Customer Ledger Factory
    /// </summary>
    public class CustomerLedgerFactory : DomainLedgerFactory
    {
        /// <summary>
        /// Create LedgerListModelclass object for customers based upon the given list rec filter.
        /// </summary>
        /// <param name="includeInactive">indicated whether include inactive customers</param>
        public override LedgerListModel CreateLedgerListModel(bool includeInactive)
        {
            // Builds the customer list model, with or without inactive customers.
            return new CustomerListModel(includeInactive);
        }

        /// <summary>
        /// Builds the customer list model from a list record filter.
        /// </summary>
        public override LedgerListModel CreateLedgerListModel(IListRecFilter filter)
        {
            return new CustomerListModel(filter);
        }

        /// <summary>
        /// get ledger factory
        /// </summary>
        /// <returns></returns>
        protected override LedgerFactory GetLedgerFactoryInEntity()
        {
            // Returns the customer ledger factory from the entity layer.
            return LedgerFactory.CreateCustomerFactory();
        }

    }
}
