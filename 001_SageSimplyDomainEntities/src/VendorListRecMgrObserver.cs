/*
 * Vendor counterpart of the list-manager observers, with one shared instance and its own
 * instantiation event.
 */
namespace Sage.Simply.Domain.Entities
{
    using global::Simply.Domain.Utility;

    public class VendorListRecMgrObserver : ListRecMgrObserver
    {
        public static VendorListRecMgrObserver Instance = new VendorListRecMgrObserver();
    }
}
