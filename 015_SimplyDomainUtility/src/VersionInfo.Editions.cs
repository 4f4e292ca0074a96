using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Utility
{
    #region EnterpriseVersionInfo

    /// <summary>
    /// This class contains information that is specific to the Enterprise version of the product.
    /// </summary>
    internal class EnterpriseVersionInfo : VersionInfo
    {
        /// <summary>
        /// The data-file extension and the security-file extension are kept as a pair, and the
        /// setter always updates both together.
        /// </summary>
        private string m_fileExtension;
        private string m_securityFileExt;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public EnterpriseVersionInfo()
            : base()
        {
            // The defaults are the non-consolidated pair, so a new instance reports
            // IsConsolidationData as false.
            m_fileExtension = ".SAI";
            m_securityFileExt = ".SDW";
        }

        /// <summary>
        /// The Registry Key ID for this version/product
        /// </summary>
        /// <see cref="VersionInfo.RegistryProductVerPrefixKey"/>
        public override string RegistryProductVerPrefixKey
        {
            get { return "PROMOREGKEY_ENTPRISE"; }
        }

        /// <summary>
        /// File extensions for data files
        /// </summary>
        /// <see cref="VersionInfo.DataFileExtension"/>
        public override string DataFileExtension
        {
            get { return m_fileExtension; }
            set
            {
                // Input is normalised first, so " .csi " is treated the same as ".CSI"; a null
                // value throws here.
                string temp = value.ToUpper().Trim();
                // Only ".SAI" and ".CSI" are accepted; any other value is ignored silently, and
                // the previous pair stays in place.
                if (".SAI" == temp)
                {
                    m_fileExtension = temp;
                    m_securityFileExt = ".SDW";
                }
                // Selecting ".CSI" switches the security extension to ".CDW", and that is the only
                // way IsConsolidationData becomes true.
                if (".CSI" == temp)
                {
                    m_fileExtension = temp;
                    m_securityFileExt = ".CDW";
                }
            }
        }

        /// <summary>
        /// File extensions for security (wizard) files
        /// </summary>
        /// <see cref="VersionInfo.SecurityFileExt"/>
        public override string SecurityFileExt
        {
            get { return m_securityFileExt; }
        }

        /// <summary>
        /// Whether deposit slips are available
        /// </summary>
        /// <see cref="VersionInfo.HasDepositSlip"/>
        public override bool HasDepositSlip
        {
            // Deposit slips are offered only for non-consolidation data, so setting ".CSI" turns
            // them off.
            get { return !IsConsolidationData(); }
        }

        /// <summary>
        /// String resource for Assembly & JE report with Account Term Status
        /// </summary>
        /// <see cref="VersionInfo.GetAssemblyJEReportAcctTermStatusString"/>
        public override string GetAssemblyJEReportAcctTermStatusString
        {
            get { return "STAT_HWMU_DJTR2"; }
        }

        /// <summary>
        /// The string resource for the Assembly & JE report with NonAccount Term Status
        /// </summary>
        /// <see cref="VersionInfo.GetAssemblyJEReportNonacctTermStatusString"/>
        public override string GetAssemblyJEReportNonacctTermStatusString
        {
            get { return "STAT_HWMU_BOMJE"; }
        }

        /// <summary>
        /// Use this function to determine a consolidation data
        /// </summary>
        /// <returns><see cref="VersionInfo.IsConsolidationData()"/></returns>
        public override bool IsConsolidationData()
        {
            // Consolidation is derived from the security extension rather than stored, so it
            // cannot drift away from DataFileExtension.
            return (".CDW" == SecurityFileExt);
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the splash screen.
        /// <see cref="VersionInfo.SplashScreenBitmapFileName()"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SplashScreenBitmapFileName()
        {
            return CountryInfo.Instance.EnterpriseSplashScreenBitmapFileName();
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the Open Company Data dialog.
        /// <see cref="VersionInfo.SelectDataBitmapFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SelectDataBitmapFileName()
        {
            return CountryInfo.Instance.EnterpriseSelectDataBitmapFileName();
        }

        /// <summary>
        ///Returns the registrations filename requested. <see cref="VersionInfo.RegisterDataFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string RegisterDataFileName()
        {
            return "Simacct%.dat";
        }


        /// <summary>
        /// Returns the resource ID for the displayed string used to represent the file filter 
        /// for Data Files (displayed when opening a data file).
        /// <see cref="VersionInfo.FileFilterStringId"/>
        /// </summary>
        /// <returns>A resource ID for a string</returns>
        public override string FileFilterStringId()
        {
            return "IDS_OPENFILTER_PREMIER";	// read from the same resource
        }

        /// <summary>
        /// Verifies if the database type is OK
        /// <see cref="VersionInfo.IsDBTypeOk"/>
        /// </summary>
        /// <param name="databaseType">The database type</param>
        /// <param name="dispError">If display error message</param>
        /// <returns>Result of IsDBTypeOk</returns>
        public override bool IsDBTypeOk(short databaseType, bool dispError)
        {
            // Checks run in order and each runs only while isOk is still true, so errStr keeps the
            // message from the first check that failed.
            bool isOk = true;
            string errStr = "";
            isOk = NotWebDB(databaseType, ref errStr);
            if (isOk)
            {
                isOk = NotStdPayDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                // In this edition type 8 requires a ".CSI" data file and every other type requires
                // ".SAI"; for example type 8 with ".SAI" fails.
                if (8 == databaseType)
                    isOk = ".CSI" == DataFileExtension;
                if (isOk && 8 != databaseType)
                    isOk = ".SAI" == DataFileExtension;

                // Assigned even when the extension check passes; it is shown only when isOk is
                // false.
                errStr = "ALRTBADDBTYPE_WRONGEXT";
            }

            // When dispError is false the result is still returned, but the user is never told why
            // the check failed.
            if (dispError && !isOk)
            {
                SimplyMessage message = new SimplyMessage(SimplyMessageId.E120, "Alert", errStr);
                SimplySystem.Instance.AlertInstance.StopAlert(message);
            }

            return isOk;
        }

        /// <summary>
        /// Use this method to return a string resource ID for the application name and version
        /// <see cref="VersionInfo.AppNameWithFlavorStringId"/>
        /// </summary>
        /// <returns>A string resource ID</returns>
        protected override string AppNameWithFlavorStringId()
        {
            return "MISCAPPNAME_ENTERPRISE";
        }

    }
    #endregion

    #region PremiumVersionInfo

    /// <summary>
    /// This class contains information that is specific to the Premium version of the product.
    /// </summary>
    internal class PremiumVersionInfo : VersionInfo
    {
        private string m_fileExtension;
        private string m_securityFileExt;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public PremiumVersionInfo()
            : base()
        {
            // Same pairing as the Enterprise edition; only the database type that requires ".CSI"
            // differs, 5 here instead of 8.
            m_fileExtension = ".SAI";
            m_securityFileExt = ".SDW";
        }

        /// <summary>
        /// File extensions for data files
        /// </summary>
        /// <see cref="VersionInfo.DataFileExtension"/>
        public override string DataFileExtension
        {
            get { return m_fileExtension; }
            set
            {
                string temp = value.ToUpper().Trim();
                if (".SAI" == temp)
                {
                    m_fileExtension = temp;
                    m_securityFileExt = ".SDW";
                }
                if (".CSI" == temp)
                {
                    m_fileExtension = temp;
                    m_securityFileExt = ".CDW";
                }
            }
        }

        /// <summary>
        /// File extensions for security (wizard) files
        /// </summary>
        /// <see cref="VersionInfo.SecurityFileExt"/>
        public override string SecurityFileExt
        {
            get { return m_securityFileExt; }
        }

        /// <summary>
        /// Whether deposit slips are available
        /// </summary>
        /// <see cref="VersionInfo.HasDepositSlip"/>
        public override bool HasDepositSlip
        {
            get { return !IsConsolidationData(); }
        }

        /// <summary>
        /// String resource for Assembly & JE report with Account Term Status
        /// </summary>
        /// <see cref="VersionInfo.GetAssemblyJEReportAcctTermStatusString"/>
        public override string GetAssemblyJEReportAcctTermStatusString
        {
            get { return "STAT_HWMU_DJTR2"; }
        }

        /// <summary>
        /// The string resource for the Assembly & JE report with NonAccount Term Status
        /// </summary>
        /// <see cref="VersionInfo.GetAssemblyJEReportNonacctTermStatusString"/>
        public override string GetAssemblyJEReportNonacctTermStatusString
        {
            get { return "STAT_HWMU_BOMJE"; }
        }

        /// <summary>
        /// The Registry Key ID for this version/product
        /// <see cref="VersionInfo.RegistryProductVerPrefixKey"/>
        /// </summary>
        public override string RegistryProductVerPrefixKey
        {
            get { return "PROMOREGKEY_PRE"; }
        }

        /// <summary>
        /// Use this function to determine a consolidation data
        /// </summary>
        /// <returns>See <see cref="VersionInfo.IsConsolidationData()"/></returns>
        public override bool IsConsolidationData()
        {
            return (".CDW" == SecurityFileExt);
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the splash screen.
        /// <see cref="VersionInfo.SplashScreenBitmapFileName()"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SplashScreenBitmapFileName()
        {
            return CountryInfo.Instance.PremierSplashScreenBitmapFileName();
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the Open Company Data dialog.
        /// <see cref="VersionInfo.SelectDataBitmapFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SelectDataBitmapFileName()
        {
            return CountryInfo.Instance.PremierSelectDataBitmapFileName();
        }

        /// <summary>
        /// Returns the registrations filename requested. <see cref="VersionInfo.RegisterDataFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string RegisterDataFileName()
        {
            return "Simacct%.dat";
        }

        /// <summary>
        /// Returns the resource ID for the displayed string used to represent the file filter 
        /// for Data Files (displayed when opening a data file).
        /// <see cref="VersionInfo.FileFilterStringId"/>
        /// </summary>
        /// <returns>A resource ID for a string</returns>
        public override string FileFilterStringId()
        {
            return "IDS_OPENFILTER_PREMIER";
        }

        /// <summary>
        /// Verifies if the database type is OK
        /// <see cref="VersionInfo.IsDBTypeOk"/>
        /// </summary>
        /// <param name="databaseType">The database type</param>
        /// <param name="dispError">If display error message</param>
        /// <returns>Result of IsDBTypeOk</returns>
        public override bool IsDBTypeOk(short databaseType, bool dispError)
        {
            bool isOk = true;
            string errStr = "";
            isOk = NotWebDB(databaseType, ref errStr);
            if (isOk)
            {
                isOk = NotStdPayDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                // Here type 5 is the one that must use ".CSI"; every other type that gets this far
                // must use ".SAI".
                if (5 == databaseType)
                    isOk = ".CSI" == DataFileExtension;
                if (isOk && 5 != databaseType)
                    isOk = ".SAI" == DataFileExtension;

                errStr = "ALRTBADDBTYPE_WRONGEXT";
            }

            if (dispError && !isOk)
            {
                SimplyMessage message = new SimplyMessage(SimplyMessageId.E120, "Alert", errStr);
                SimplySystem.Instance.AlertInstance.StopAlert(message);
            }

            return isOk;
        }

        /// <summary>
        /// Use this method to return a string resource ID for the application name and version
        /// <see cref="VersionInfo.AppNameWithFlavorStringId"/>
        /// </summary>
        /// <returns>A string resource ID</returns>
        protected override string AppNameWithFlavorStringId()
        {
            return "MISCAPPNAME_PREMIER";
        }
    }
    #endregion

    #region ProVersionInfo

    /// <summary>
    /// This class contains information that is specific to the Pro version of the product.
    /// </summary>
    internal class ProVersionInfo : VersionInfo
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public ProVersionInfo()
            : base()
        {
        }

        /// <summary>
        /// String resource for Assembly & JE report with Account Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportAcctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportAcctTermStatusString
        {
            get { return "STAT_HWMU_DJTR2"; }
        }

        /// <summary>
        /// The string resource for the Assembly & JE report with NonAccount Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportNonacctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportNonacctTermStatusString
        {
            get { return "STAT_HWMU_BOMJE"; }
        }

        /// <summary>
        /// The Registry Key ID for this version/product
        /// <see cref="VersionInfo.RegistryProductVerPrefixKey"/>
        /// </summary>
        public override string RegistryProductVerPrefixKey
        {
            get { return "PROMOREGKEY_PRO"; }
        }

        /// <summary>
        /// Creates the registration data object
        /// <see cref="VersionInfo.CreateRegisterData"/>
        /// </summary>
        /// <returns>Result of CreateRegisterData</returns>
        public override RegisterData CreateRegisterData()
        {
            // Pro is the only edition shown that overrides CreateRegisterData, returning its own
            // RegisterDataPro.
            return new RegisterDataPro();	// Special for Pro version
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the splash screen.
        /// <see cref="VersionInfo.SplashScreenBitmapFileName()"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SplashScreenBitmapFileName()
        {
            return CountryInfo.Instance.ProSplashScreenBitmapFileName();
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the Open Company Data dialog.
        /// <see cref="VersionInfo.SelectDataBitmapFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SelectDataBitmapFileName()
        {
            return CountryInfo.Instance.ProSelectDataBitmapFileName();
        }

        /// <summary>
        /// Returns the registrations filename requested. <see cref="VersionInfo.RegisterDataFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string RegisterDataFileName()
        {
            // The registration file name differs from Enterprise and Premium, which both use
            // "Simacct%.dat".
            return "Simacct!.dat";
        }

        /// <summary>
        /// Verifies if the database type is OK
        /// <see cref="VersionInfo.IsDBTypeOk"/>
        /// </summary>
        /// <param name="databaseType">The database type</param>
        /// <param name="dispError">If display error message</param>
        /// <returns>Result of IsDBTypeOk</returns>
        public override bool IsDBTypeOk(short databaseType, bool dispError)
        {
            // Pro has no file-extension rule; it rejects database types through the chain of Not
            // checks, stopping at the first failure, whose message is kept in errStr.
            string errStr = "";
            bool isOk = true;
            isOk = NotWebDB(databaseType, ref errStr);
            if (isOk)
            {
                isOk = NotStdPayDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                isOk = NotPremiumDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                isOk = NotPremiumConDB(databaseType, ref errStr);
            }

            if (dispError && !isOk)
            {
                SimplyMessage message = new SimplyMessage(SimplyMessageId.E120, "Alert", errStr);
                SimplySystem.Instance.AlertInstance.StopAlert(message);
            }

            return isOk;
        }

        /// <summary>
        /// Use this method to return a string resource ID for the application name and version
        /// <see cref="VersionInfo.AppNameWithFlavorStringId"/>
        /// </summary>
        /// <returns>A string resource ID</returns>
        protected override string AppNameWithFlavorStringId()
        {
            return "MISCPROFESSIONAL";
        }
    }
    #endregion

    #region LiteVersionInfo
    /// <summary>
    /// This class contains information that is specific to the Lite version of the product.
    /// </summary>
    internal class LiteVersionInfo : VersionInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public LiteVersionInfo()
            : base()
        {
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the splash screen.
        /// <see cref="VersionInfo.SplashScreenBitmapFileName()"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SplashScreenBitmapFileName()
        {
            // Calling this for the Lite edition always throws, so callers must not ask Lite for a
            // splash image.
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the Open Company Data dialog.
        /// <see cref="VersionInfo.SelectDataBitmapFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SelectDataBitmapFileName()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifies that database type is OK
        /// <see cref="VersionInfo.IsDBTypeOk"/>
        /// </summary>
        /// <param name="databaseType">The database type</param>
        /// <param name="dispError">If display error message</param>
        /// <returns>True if the database type is OK</returns>
        public override bool IsDBTypeOk(short databaseType, bool dispError)
        {
            // Lite accepts every database type and never shows an error, whatever dispError is.
            return true;
        }

        /// <summary>
        /// String resource for Assembly & JE report with Account Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportAcctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportAcctTermStatusString
        {
            get { return "STAT_HWMU_DJTR"; }
        }

        /// <summary>
        /// The string resource for the Assembly & JE report with NonAccount Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportNonacctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportNonacctTermStatusString
        {
            get { return "STAT_HWMU_IAJE"; }
        }

        /// <summary>
        /// The Registry Key ID for this version/product
        /// <see cref="VersionInfo.RegistryProductVerPrefixKey"/>
        /// </summary>
        public override string RegistryProductVerPrefixKey
        {
            get { return "PROMOREGKEY_LITE"; }
        }

        /// <summary>
        /// Use this method to return the resource string representing the product and version
        /// <see cref="VersionInfo.GetYearVersion(int)"/>
        /// </summary>
        /// <param name="version">Version number</param>
        /// <returns>Result of GetYearVersion</returns>
        public override string GetYearVersion(int version)
        {
            // Passes true to MiscDll.GetYearVersion; the other editions shown do not override this
            // method.
            return MiscDll.GetYearVersion(version, true);
        }

        /// <summary>
        /// Use this method to return a string resource ID for the application name and version
        /// <see cref="VersionInfo.AppNameWithFlavorStringId"/>
        /// </summary>
        /// <returns>A string resource ID</returns>
        protected override string AppNameWithFlavorStringId()
        {
            return "MISCAPPNAME_LITE";
        }
    }
    #endregion

    #region BasicVersionInfo

    /// <summary>
    /// This class contains information that is specific to the Basic (Standard) version of the product.
    /// </summary>
    internal class BasicVersionInfo : VersionInfo
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public BasicVersionInfo()
            : base()
        {
        }

        /// <summary>
        /// "Time Slip" selected
        /// <see cref="VersionInfo.HasTimeSlip"/>
        /// </summary>
        public override bool HasTimeSlip
        {
            get { return false; }
        }

        /// <summary>
        /// String resource for Assembly & JE report with Account Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportAcctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportAcctTermStatusString
        {
            get { return "STAT_HWMU_DJTR"; }
        }

        /// <summary>
        /// The string resource for the Assembly & JE report with NonAccount Term Status
        /// <see cref="VersionInfo.GetAssemblyJEReportNonacctTermStatusString"/>
        /// </summary>
        public override string GetAssemblyJEReportNonacctTermStatusString
        {
            get { return "STAT_HWMU_IAJE"; }
        }

        /// <summary>
        /// The Registry Key ID for this version/product
        /// <see cref="VersionInfo.RegistryProductVerPrefixKey"/>
        /// </summary>
        public override string RegistryProductVerPrefixKey
        {
            get { return "PROMOREGKEY_STD"; }
        }

        /// <summary>
        /// Use this function to know if user can open the data file in exclusive mode only
        /// <see cref="VersionInfo.CanOpenInExclusiveOnly"/>
        /// </summary>
        /// <returns>True if open in exclusive mode only</returns>
        public override bool CanOpenInExclusiveOnly
        {
            // The Basic edition reports that data files open in exclusive mode only.
            get { return true; }	// Standard versions
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the splash screen.
        /// <see cref="VersionInfo.SplashScreenBitmapFileName()"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SplashScreenBitmapFileName()
        {
            return CountryInfo.Instance.StandardSplashScreenBitmapFileName();
        }

        /// <summary>
        /// Returns the filename of the bitmap image to be used for the Open Company Data dialog.
        /// <see cref="VersionInfo.SelectDataBitmapFileName"/>
        /// </summary>
        /// <returns>A filename string</returns>
        public override string SelectDataBitmapFileName()
        {
            return CountryInfo.Instance.StandardSelectDataBitmapFileName();
        }

        /// <summary>
        /// Verifies if the database type is OK
        /// <see cref="VersionInfo.IsDBTypeOk"/>
        /// </summary>
        /// <param name="databaseType">The database type</param>
        /// <param name="dispError">If display error message</param>
        /// <returns>Result of IsDBTypeOk</returns>
        public override bool IsDBTypeOk(short databaseType, bool dispError)
        {
            // Basic runs the longest chain of the editions shown, and also rejects Pro database
            // types through NotProDB.
            string errStr = "";
            bool isOk = true;
            isOk = NotWebDB(databaseType, ref errStr);
            if (isOk)
            {
                isOk = NotStdPayDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                isOk = NotProDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                isOk = NotPremiumDB(databaseType, ref errStr);
            }
            if (isOk)
            {
                isOk = NotPremiumConDB(databaseType, ref errStr);
            }

            if (dispError && !isOk)
            {
                SimplyMessage message = new SimplyMessage(SimplyMessageId.E120, "Alert", errStr);
                SimplySystem.Instance.AlertInstance.StopAlert(message);
            }

            return isOk;
        }

        /// <summary>
        /// Use this method to return a string resource ID for the application name and version
        /// <see cref="VersionInfo.AppNameWithFlavorStringId"/>
        /// </summary>
        /// <returns>A string resource ID</returns>
        protected override string AppNameWithFlavorStringId()
        {
            return "MISCAPPNAME_BASIC";
        }
    }
    #endregion
}
