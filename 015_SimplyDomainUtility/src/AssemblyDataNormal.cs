/*
 * Computes the normal edition's version data from the entry assembly version: an empty registry
 * prefix key, a "Major.Minor" string, and a number built from the major, minor and revision
 * digits.
 */
using System;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AssemblyDataNormal.
    /// </summary>
    internal class AssemblyDataNormal : AssemblyData
    {
        public AssemblyDataNormal()    {    }

        public override string RegistryProductVerPrefixKey { get { return ""; } }

        public override string VersionString { get { return Version.Major.ToString() + "." + Version.Minor.ToString(); } }

        public override short VersionNumber
        {
            get
            {
                // With no entry assembly version the number is 0, which makes MaxVersionNumber
                // 100.
                if (null != this.Version)
                {
                    // Concatenates the digits, e.g. Major 12, Minor 1, Revision 5 gives "1215" = 1215.
                    // Convert.ToInt16 throws OverflowException above 32767.
                    string verStr = Version.Major.ToString() + Version.Minor.ToString() + Version.Revision.ToString();
                    return Convert.ToInt16(verStr);
                }
                else
                    return 0;
            }
        }
    }
}
