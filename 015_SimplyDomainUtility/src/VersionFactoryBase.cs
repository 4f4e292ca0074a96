/*
 * Holds the sales code and reads the open database's type to determine which edition and licence
 * the program runs as. Database-type tests compare VersionInfo.DATABASETYPE values against
 * CurrentFileVersion, which asks FileVersionDataService while a connection is open. Sales-code
 * tests read the static value last passed to SetSalesCode. VersionInfo and AssemblyData use these
 * tests in their factories, so SetSalesCode and the connection must be in place before their
 * instances are first built.
 */
using System.Windows.Forms;
using System.Resources;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.ResourcePool;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for VersionFactory.
    /// </summary>
    public abstract class VersionFactoryBase : SingletonBase
    {
        #region Private Variable
        // AUTH_CODE for registration keys
        private const int AUTH_UNKNOWN_RELEASE = 0;//corresponds to a value of 27 in the prof key
        private const int AUTH_RETAIL = 10;
        private const int AUTH_UPGRADE2 = 11;
        private const int AUTH_SPECIAL = 12;
        private const int AUTH_DEMO = 15;
        private const int AUTH_EDUCATIONAL = 25;
        private const int AUTH_UPGRADE = 4;
        private const int AUTH_NONSTOCK = 70;
        private const int AUTH_OEM = 7;
        private const int AUTH_OEM2 = 8;
        private const int AUTH_STUDENT = 24;
        private const int AUTH_CONTINUOUS = 18;
        private const int AUTH_OME = 23;
        private const int AUTH_UPSELL = 13;
        private const int AUTH_PROMO = 9;

        // iFileStatus = 0 is corresponding to BasicVersion,
        // iFileStatus =1 is corresponding to ProVersion,
        // iFileStatus =2 is corresponding to AcctanatVersion

        protected const int STDVER = 0;
        protected const int PROVER = 1;

        protected const int PREMIERVER = 4;
        protected const int PREMCON_DB = 5;

        protected const int LITE_DB = 6;

        protected const int ACCTANTVER = 5;

        protected const int LITEVER = 6;
        protected const int ENTRPRVER = 7;
        protected const int ENTERPRCON_DB = 8;
        protected const int CURRVER = 4;

        /// <summary>
        /// Static and shared by every subclass; it stays 0 (AUTH_UNKNOWN_RELEASE) until
        /// SetSalesCode is called, so every sales-code test is false until then.
        /// </summary>
        private static int m_salesCode;
        #endregion
        #region Private Methods
        private static int CurrentFileVersion
        {
            get
            {
                // Without a connection the value is CURRVER (4), which equals
                // DATABASETYPE.PREMIER_DB, so IsPremium is true and the other edition tests are
                // false.
                return ConnectionManager.Instance.IsConnectionOpen ?
                    FileVersionDataService.GetDatabaseType() : CURRVER;
            }
        }
        #endregion

        #region Protected Methods

        protected static bool IsPremium_Consd
        {
            // The enum value is cast to a number before it is compared with the integer database
            // type.
            get { return (short)(int)VersionInfo.DATABASETYPE.PREMCON_DB == CurrentFileVersion; }
        }

        protected static bool IsEnterprise_Consd
        {
            get { return (short)(int)VersionInfo.DATABASETYPE.ENTERPRCON_DB == CurrentFileVersion; }
        }

        protected static bool IsEnterprise
        {
            get { return (short)(int)VersionInfo.DATABASETYPE.ENTERPR_DB == CurrentFileVersion; }
        }

        protected static bool IsPremium
        {
           get { return (short)(int)VersionInfo.DATABASETYPE.PREMIER_DB == CurrentFileVersion; }
        }

        protected static bool IsBasic
        {
            get { return (short)(int)VersionInfo.DATABASETYPE.STD_DB == CurrentFileVersion; }
        }

        protected static bool IsPro
        {
            get { return (short)(int)VersionInfo.DATABASETYPE.PRO_DB == CurrentFileVersion; }
        }

        protected static bool IsTrialVersion
        {
            // Sales codes 15 (demo) and 24 (student) both count as trial, so a student build is
            // also a trial build.
            get { return m_salesCode == AUTH_DEMO || m_salesCode == AUTH_STUDENT; }
        }

        protected static bool IsStudentVersion
        {
            get { return m_salesCode == AUTH_STUDENT; }
        }

        protected static bool IsOMEVersion
        {
            get { return m_salesCode == AUTH_OME; }
        }

        protected static bool IsEducationVersion
        {
            get { return m_salesCode == AUTH_EDUCATIONAL; }
        }

        protected static bool IsPromoVersion
        {
            get { return m_salesCode == AUTH_PROMO; }
        }

        protected static bool IsLite
        {
            get { return (short)(int)VersionInfo.DATABASETYPE.LITE_DB == CurrentFileVersion; }
        }
        /// <summary>
        /// Overwrites the previous code; singletons already built from the old code are not rebuilt
        /// by this call.
        /// </summary>
        public static void SetSalesCode(int salesCode)
        {
            m_salesCode = salesCode;
        }
        #endregion  //  Protected Methods
    }
}
