/*
 * Trial edition data that keeps the normal version number but reports its own registry prefix key
 * and only the major version, so major 12 shows as "12.0".
 */
using System;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AssemblyDataTrial.
    /// </summary>
    internal class AssemblyDataTrial : AssemblyDataNormal
    {
        public AssemblyDataTrial()    {    }

        public override string RegistryProductVerPrefixKey { get { return "PROMOREGKEY_TRIAL"; } }

        public override string VersionString { get { return Version.Major.ToString() + ".0"; } }
    }
}
