/*
 * Edition-specific behaviour for the open company file, reached through a lazily built singleton
 * whose subclass is picked from the database type. Defaults here cover file extensions, register
 * data, registry and resource string ids, and year-version text. Each subclass must supply the
 * bitmaps, the database-type check and several report and registry strings. The Not...DB helpers
 * let a subclass reject one database type at a time and report the alert id to show, and a company
 * close clears the cached instance.
 */
using  Sage.Simply.Common;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for VersionInfo.
    /// </summary>
    public abstract class VersionInfo : Simply.Domain.Utility.VersionFactoryBase
    {
        /// <summary>
        /// Compared by numeric value with the database type read from the file; the consolidated,
        /// web and standard-payroll types have no subclass of their own in CreateVersionInfo.
        /// </summary>
        public enum DATABASETYPE
        {
            STD_DB        = 0,  // same as pro, but no pro features enabled
            PRO_DB        = 1,  // same as prem, but no prem features enabled
            WEB_DB        = 2,  // restricted access for web
            PAYSTD_DB     = 3,  // payroll standard, same as step-up pro database, but no pro features enabled
            PREMIER_DB    = 4,
            PREMCON_DB    = 5,
            LITE_DB       = 6,
            ENTERPR_DB    = 7,
            ENTERPRCON_DB = 8,
        };

        #region Static Private Methods

        private static VersionInfo CreateVersionInfo()
        {
            // The tests run in this order; a type that matches none of them, such as 5
            // (PREMCON_DB), 8, 2, 3 or 0, gets BasicVersionInfo.
            if (IsEnterprise)
                return new EnterpriseVersionInfo();
            else if (IsPremium)
                return new PremiumVersionInfo();
            else if (IsPro)
                return new ProVersionInfo();
            else if (IsLite)
                return new LiteVersionInfo();
            else
                return new BasicVersionInfo();
        }

        #endregion  //  Static Private Methods
        #region Constructor

        protected VersionInfo() {} //  Enforce use of factory to get instance

        #endregion  //  Constructor
        #region Protected Methods

        /// <summary>
        /// Returns false and sets msgId only when the type is WEB_DB (2); for other types msgId is
        /// left as the caller passed it. The other Not...DB helpers follow the same rule for their
        /// own type and are not virtual.
        /// </summary>
        protected virtual bool NotWebDB(short databaseType, ref string msgId)
        {
            if ((short)(int)DATABASETYPE.WEB_DB == databaseType)
            {
                msgId = "ALRTBADWEBDBTYPE";
                return false;
            }
            return true;
        }


        protected bool NotStdPayDB(short databaseType, ref string msgId)
        {
            if ((short)(int)DATABASETYPE.PAYSTD_DB == databaseType)
            {
                msgId = "ALRTBADSADBTYPE";
                return false;
            }
            return true;
        }

        protected bool NotPremiumDB(short databaseType, ref string msgId)
        {
            if ((short)(int)DATABASETYPE.PREMIER_DB == databaseType)
            {
                msgId = "ALRTBADDBTYPE_PREMINSTD";
                return false;
            }
            return true;
        }

        protected bool NotProDB(short databaseType, ref string msgId)
        {
            if ((short)(int)DATABASETYPE.PRO_DB == databaseType)
            {
                msgId = "ALRTBADDBTYPE";
                return false;
            }
            return true;
        }

        protected bool NotPremiumConDB(short databaseType, ref string msgId)
        {
            if ((short)(int)DATABASETYPE.PREMCON_DB == databaseType)
            {
                msgId = "ALRTBADDBTYPE_PREMCONINPRO";
                return false;
            }
            return true;
        }

        #endregion  //  Protected Methods
        #region Factory Pattern Support

        private static VersionInfo m_instance = null;

        public static VersionInfo Instance
        {
            // Created on the first read after start-up or after a company close, so the edition
            // reflects the database type at that moment.
            get { if (m_instance == null)  m_instance = CreateVersionInfo();
                  return m_instance;                                        }
        }

        protected override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        #endregion  //  Factory Pattern Support
        #region Virtual Properties

        public virtual bool HasDepositSlip { get { return true; } }
        public virtual bool HasTimeSlip    { get {return true;} }

        public virtual string DataFileExtension { get {return ".SAI";}  set { } }
        public virtual string SecurityFileExt { get {return ".SDW";} }

        /// <summary>
        /// Static, so it is the same for every edition.
        /// </summary>
        public static string OldCompExtension { get { return ".ASC"; } }

        public virtual bool CanOpenInExclusiveOnly { get { return false; } }
        #endregion  //  Virtual Properties
        #region Virtual Methods

        public virtual RegisterData CreateRegisterData() { return new RegisterData(); }

        public virtual bool IsConsolidationData() { return false; }
        
        #endregion  //  Virtual Methods
        #region Methods

        public string VersionRegistryKey()
        {
            // Resolved from the Misc resources on each call rather than cached.
            return SimplyLanguage.Instance.GetString("Misc", "MISCSIMPLYVERKEY");
        }

        public virtual string RegisterDataFileName()
        {
            return "Simacct$.dat";
        }

        public virtual string FileFilterStringId()
        {
            return "IDS_OPENFILTER";
        }

        public virtual string ApplicationNameStringId(bool showFavor)
        {
            // false gives the plain "APPNAME" id; true asks the subclass for its edition-specific
            // id.
            if (!showFavor)
                return "APPNAME";
            else
                return AppNameWithFlavorStringId();
        }

        /// <summary>
        /// The application name with its edition, as the file dialogs title it.
        /// </summary>
        public string ApplicationString()
        {
            return SimplyLanguage.Instance.GetString("misc", ApplicationNameStringId(true));
        }

        public virtual string GetYearVersion(int version)
        {
            // Passes false as the second argument; subclasses can override this method to change
            // the year text.
            return MiscDll.GetYearVersion(version, false);
        }

        public string GetSecurityFileName(string dataFile)
        {
            // Uses SecurityFileExt, so a subclass that overrides the extension also changes this
            // name.
            return FileManager.MakeFileName(dataFile, SecurityFileExt);
        }

        #endregion  //  Methods
        #region Abstracts

        public abstract string SplashScreenBitmapFileName();
        public abstract string SelectDataBitmapFileName();
        public abstract bool IsDBTypeOk(short databaseType, bool dispError);
        public abstract string GetAssemblyJEReportAcctTermStatusString { get; }
        public abstract string GetAssemblyJEReportNonacctTermStatusString { get; }

        public abstract string RegistryProductVerPrefixKey { get; }

        protected abstract string AppNameWithFlavorStringId();

        #endregion  //  Abstracts
    }
}
