/*
 * Exposes one shared VendorListGridViewObserver through Instance, creating it on first access and
 * returning that same object afterwards. All of its other behavior comes from LedgerObserver.
 */
namespace Sage.Simply.Domain.Entities
{
    public class VendorListGridViewObserver : LedgerObserver
    {
        #region Singleton Implementation

        private static VendorListGridViewObserver m_observer;
        public static VendorListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new VendorListGridViewObserver();
                }

                return m_observer;
            }
        }

        #endregion
    }
}
