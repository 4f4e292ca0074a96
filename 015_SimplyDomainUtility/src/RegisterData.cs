namespace Simply.Domain.Utility
{
    /// <summary>
    /// The registration data of the installation (VersionInfo.RegisterDataFileName names its file).
    /// </summary>
    public class RegisterData
    {
    }

    /// <summary>
    /// The registration data of the Pro edition.
    /// </summary>
    public class RegisterDataPro : RegisterData
    {
    }
}
