/*
 * Chooses a drill-down helper for a ledger module. Vendor, customer, inventory, employee and
 * deposit slip modules get their own helper, and every other module gets AccountDrillDown. The
 * base helper offers no aged detail drill and maps every journal type to the ledger book.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.Support
{
    public abstract class ModuleDrillDown
    {
        public static ModuleDrillDown Create(MODULES module)
        {
            switch (module)
            {
                case MODULES.VEN:
                    return new VendorDrillDown();
                case MODULES.CEN:
                    return new CustomerDrillDown();
                case MODULES.INVENT:
                    return new InventoryDrillDown();
                case MODULES.MEN:
                    return new EmployeeDrillDown();
                case MODULES.DSLIP:
                    return new DepositSlipDrillDown();
                default:
                    return new AccountDrillDown();
            }
        }
        /// <summary>
        /// Returning null tells callers such as the transaction report that this module has no aged
        /// detail report to open.
        /// </summary>
        public virtual DrillDownToReport GetAgedDetailReportDrillDown()
        {
            return null;
        }

        /// <summary>
        /// Ignores jourType and always returns the ledger book.
        /// </summary>
        public virtual SIMPLY_BOOK_ID GetBookId(JOURNALTYPES jourType)
        {
            return SIMPLY_BOOK_ID.LEDGER;
        }

    }
}
