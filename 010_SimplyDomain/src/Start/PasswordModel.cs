/*
 * Holds login state for opening a data file. The credentials are stored on the shared
 * User.Instance, and the constructor pre-fills the username from the profile's last user.
 * TryToLogIn hands them to DataFile.OpenAndCheckData. On success it records or clears the
 * remembered user in the profile. On failure it shows a bad-password alert, clears the password
 * and counts the attempt, and the caller reads reachedTryLimit to stop after MAXNUMOFTRIES
 * failures.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Start
{
    public class PasswordModel : GenericModel
    {
        protected DataFile DataFileToOpen
        {
            get { return m_dataFileToOpen; }
        }

        public const int MAXNUMOFTRIES = 3;

		private DataFile m_dataFileToOpen;
        /// <summary>
        /// Username and Password read and write this same User.Instance object, so other code that
        /// uses it sees the entered credentials.
        /// </summary>
        private User m_user = User.Instance;
        private int m_tryCount;
        private bool m_useSameUserNextTime;

 		public PasswordModel(DataFile dataFileToOpen)
		{
            m_dataFileToOpen = dataFileToOpen;
            m_tryCount = 0;
            string username = Profile.Instance.LastUser;
            // Remembering the user starts out on only when the profile holds a non-blank last
            // user; otherwise the field keeps its default false.
            if (username != null && 0 < username.Trim().Length)
            {
                m_useSameUserNextTime = true;
            }
            m_user.Username = username;
		}

        public int TryCount
        {
            get { return m_tryCount;}
            set {m_tryCount = value;}
        }

        public string Username
        {
            get { return m_user.Username;}
            set {m_user.Username = value;}
        }

        public string Password
        {
            get { return m_user.Password;}
            set {m_user.Password = value;}
        }

        public bool UseSameUserNextTime
        {
            get {return m_useSameUserNextTime;}
            set {m_useSameUserNextTime = value;}
        }

        virtual public bool TryToLogIn(ref bool reachedTryLimit)
        {
            // Success and failure both depend only on this call; the profile is touched only when
            // it succeeds.
            bool canOpenDataFile = m_dataFileToOpen.OpenAndCheckData(Username, Password);
            if (canOpenDataFile)
            {
                if (UseSameUserNextTime)
                {
                    Profile.Instance.LastUser = Username;
                }
                else
                {
                    Profile.Instance.LastUser = "";
                }
            }

            if (!canOpenDataFile)
            {
                SimplyString message = new SimplyString("Alert", "ALRTBADPASSWORD");
                SimplyString title = new SimplyString("wintitle", "TITLE_STDWARNING");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MsgError_ShowMessage, message, title));
                
                // Only the password is cleared on failure, so the username stays for the next try.
                Password = "";
                TryCount++;
            }

            // Computed on every call, success included. Example: starting from 0, the third
            // failure makes TryCount 3, and 3 >= 3 sets the flag.
            reachedTryLimit = TryCount >= MAXNUMOFTRIES;
            return canOpenDataFile;
        }
    }
}
