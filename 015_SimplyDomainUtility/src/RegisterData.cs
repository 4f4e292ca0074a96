namespace Simply.Domain.Utility
{
    /// <summary>
    /// The registration data of the installation (VersionInfo.RegisterDataFileName names its file).
    /// </summary>
    public class RegisterData
    {
        /// <summary>Name the installation is registered to.</summary>
        public string CompanyName { get; private set; } = string.Empty;

        /// <summary>Release of the program.</summary>
        public string VerNum { get; private set; } = string.Empty;

        /// <summary>Serial number the installation is registered with.</summary>
        public string Serial { get; private set; } = string.Empty;

        /// <summary>Whether the user has taken the online survey (the installer's record; none here).</summary>
        public static bool NetSurveyTaken { get; private set; }

        /// <summary>
        /// Reads the installation's registration. The registration file is written by the
        /// installer, which is not part of the project, so no registered name or serial is known:
        /// they stay empty. The release is the program's own.
        /// </summary>
        public void ReadSimAcctData()
        {
            VerNum = AssemblyData.CreateAssemlbyData().VersionString;
        }
    }

    /// <summary>
    /// The registration data of the Pro edition.
    /// </summary>
    public class RegisterDataPro : RegisterData
    {
    }
}
