namespace Simply.ConnectionManagerServiceHost
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the host program's strings (Properties\Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Simply.ConnectionManagerServiceHost.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string STRING_SERVICENAME
        {
            get { return ResourceManager.GetString("STRING_SERVICENAME", Culture); }
        }

        internal static string STRING_SECURITYGROUP_EVERYONE
        {
            get { return ResourceManager.GetString("STRING_SECURITYGROUP_EVERYONE", Culture); }
        }

        internal static string STRING_SERVICEINSTALLER_DESCRIPTION
        {
            get { return ResourceManager.GetString("STRING_SERVICEINSTALLER_DESCRIPTION", Culture); }
        }

        internal static string STRING_SERVICEINSTALLER_DISPLAYNAME
        {
            get { return ResourceManager.GetString("STRING_SERVICEINSTALLER_DISPLAYNAME", Culture); }
        }

        internal static string STRING_SERVICEINSTALLER_NAME
        {
            get { return ResourceManager.GetString("STRING_SERVICEINSTALLER_NAME", Culture); }
        }
    }
}
