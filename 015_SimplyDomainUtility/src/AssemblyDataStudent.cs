/*
 * Student edition data, identical to trial data (including the major-only version string) except
 * for its own registry prefix key.
 */
namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AssemblyDataStudent.
    /// </summary>
    internal class AssemblyDataStudent : AssemblyDataTrial
    {
        public AssemblyDataStudent()    {    }

        public override string RegistryProductVerPrefixKey { get { return "PROMOREGKEY_STUDENT"; } }
    }
}
