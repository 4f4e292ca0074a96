/*
 * Extends PasswordModel with shared mode. The constructor copies the profile's SharedMode onto the
 * data file, and the SharedMode property edits it there. Only a successful login writes the value
 * back to the profile.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Start
{
    public class PasswordModelPro : PasswordModel
    {
        public PasswordModelPro(DataFile dataFileToOpen) : base(dataFileToOpen)
        {
            DataFileToOpen.SharedMode = Profile.Instance.SharedMode;
        }

        public bool SharedMode
        {
            get { return DataFileToOpen.SharedMode;}
            set { DataFileToOpen.SharedMode = value;}
        }

        override public bool TryToLogIn(ref bool reachedTryLimit)
        {
            // The base login runs first, so the profile's last user and the try count are already
            // updated here.
            bool canOpenDataFile = base.TryToLogIn(ref reachedTryLimit);
            if (canOpenDataFile)
            {
                Profile.Instance.SharedMode = DataFileToOpen.SharedMode;
            }

            return canOpenDataFile;
        }
    }
}
