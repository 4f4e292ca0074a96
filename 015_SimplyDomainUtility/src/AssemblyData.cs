/*
 * Derives version figures from the entry assembly's version and picks a variant by sales code.
 * CreateAssemlbyData chooses student, trial or normal data, and each variant supplies
 * VersionNumber and VersionString. MaxVersionNumber and IsVerNumOK build on VersionNumber to
 * reject numbers that reach the next hundred.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Sage.Simply.Common;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AssemblyData.
    /// </summary>
    public abstract class AssemblyData : VersionFactoryBase
    {
        public short MaxVersionNumber
        {
            get
            {
                // Integer division rounds up to the next multiple of 100 strictly above
                // VersionNumber: 1215 gives (1315/100)*100 = 1300, and 1200 also gives 1300.
                return (short)( ((VersionNumber + 100)/100) * 100 ); //  Not sure what this is supposed to accomplish
            }
        }

        public bool IsVerNumOK(short thisVer, bool dispError)
        {
            // Example: with a maximum of 1300, 1299 passes and 1300 fails; the alert is shown only
            // when dispError is true.
            bool wasOk = (thisVer < MaxVersionNumber);

            if (!wasOk && dispError)
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E119, "Error", "VERTOOLATE"));
            return wasOk;
        }

        public abstract string RegistryProductVerPrefixKey { get; }

        public abstract string VersionString { get; }
        public abstract short VersionNumber { get; }

        public static AssemblyData CreateAssemlbyData()
        {
            // Student is tested first because IsTrialVersion is also true for the student sales
            // code.
            if (VersionFactoryBase.IsStudentVersion)
                return new AssemblyDataStudent();
            else if (VersionFactoryBase.IsTrialVersion)
                return new AssemblyDataTrial();
            else
                return new AssemblyDataNormal();
        }

        protected virtual Version Version
        {
            get
            {
                // There may be no entry assembly, in which case this property returns null instead
                // of a version.
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    AssemblyName assemblyName = Assembly.GetEntryAssembly().GetName();
                    return assemblyName.Version;
                }
                return null;
            }
        }

        protected AssemblyData() { }

        protected override void PurgeSingletonOnCompanyClosed() { }
    }

}
