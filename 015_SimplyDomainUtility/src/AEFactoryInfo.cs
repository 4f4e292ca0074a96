/*
 * Supplies the registry product-version prefix key through a lazily built singleton whose concrete
 * class is chosen from AEFactoryBase.IsAccountantEdition when the instance is created. The
 * accountant variant returns a fixed key, while the regular one forwards to VersionInfo.Instance.
 * Closing the company clears the cached instance through the inherited hook, so the next Instance
 * access reads the flag again.
 */
using Sage.Simply.Common;


namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AEFactoryInfo.
    /// </summary>
    public abstract class AEFactoryInfo : AEFactoryBase
    {
        private class AccountantVersion : AEFactoryInfo
        {
            public override string RegistryProductVerPrefixKey { get { return "PROMOREGKEY_ACCT"; } }
        }

        private class RegularVersion : AEFactoryInfo
        {
            public override string RegistryProductVerPrefixKey { get { return VersionInfo.Instance.RegistryProductVerPrefixKey; } }
        }

        #region Static Private Methods

        /// <summary>
        /// The flag is read only here, so changing IsAccountantEdition after Instance has been read
        /// has no effect until the instance is purged.
        /// </summary>
        private static AEFactoryInfo CreateVersion()
        {
            if (AEFactoryBase.IsAccountantEdition)
                return new AccountantVersion();
            return new RegularVersion();
        }

        #endregion  //  Static Private Methods
        #region Factory Pattern Support

        protected AEFactoryInfo() {} //  Enforce use of factory to get instance

        private static AEFactoryInfo m_instance = null;

        public static AEFactoryInfo Instance
        {
            get { if (m_instance == null)  m_instance = CreateVersion();
                  return m_instance;                                      }
        }

        public override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        #endregion  //  Factory Pattern Support
        #region Abstracts

        public abstract string RegistryProductVerPrefixKey { get; }

        #endregion  //  Abstracts
    }
}
