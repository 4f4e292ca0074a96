using System;
using System.Data.Odbc;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.ConnectionManagerService;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// The company file being opened. Its database server has been found through the connection
    /// manager (SimplySystem.MySqlServer/MySqlPort); OpenAndCheckData connects to the company
    /// database, checks that the data is a supported company database and that the user name and
    /// password are those of one of its users (the password only when CheckPassword is set), and
    /// makes that user the logged-in user (User.Instance, SimplyDALInfo.LoggedInUser).
    /// </summary>
    public class DataFile
    {
        /// <summary>
        /// The key of the company's file version record (tFileVer.lId).
        /// </summary>
        private const int COMPANY_ID = 1;

        private string m_fileName;
        private bool m_sharedMode;
        private bool m_checkPassword = true;

        public DataFile(string fileName, bool sharedMode)
        {
            m_fileName = fileName;
            m_sharedMode = sharedMode;
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        /// <summary>
        /// True to open the file for several users at once, false to open it alone.
        /// </summary>
        public bool SharedMode
        {
            get { return m_sharedMode; }
            set { m_sharedMode = value; }
        }

        /// <summary>
        /// True (the default) to check the password here; false when the caller's own log-on
        /// checks it and tells of a wrong one (the SDK's log-on does).
        /// </summary>
        public bool CheckPassword
        {
            get { return m_checkPassword; }
            set { m_checkPassword = value; }
        }

        /// <summary>
        /// Connects to the company database and checks it and the user's credentials. On any
        /// failure the connection is closed again and false is returned.
        /// </summary>
        public bool OpenAndCheckData(string username, string password)
        {
            string server = SimplySystem.Instance.MySqlServer;
            string port = SimplySystem.Instance.MySqlPort;
            if (string.IsNullOrEmpty(port))
            {
                return false;
            }
            if (SimplyDALInfo.SuperPassword == null)
            {
                SimplyDALInfo.SuperPassword = ServerPassword(port);
            }

            ConnectionManager.Instance.IsInSharedMode = m_sharedMode;
            if (!ConnectionManager.Instance.Connect(server, SimplySystem.Instance.MySqlDatabase,
                SimplyDALInfo.SuperUserName, SimplyDALInfo.SuperPassword, port))
            {
                CloseData(true);
                return false;
            }

            bool is85Beta = false;
            User user = null;
            if (!ConnectionManager.Instance.IsValidDatabase(COMPANY_ID, ref is85Beta)
                || (user = FindUser(username, password, m_checkPassword)) == null
                || !User.Instance.Load(user.ID))
            {
                CloseData(true);
                return false;
            }

            SimplyDALInfo.LoggedInUser = user.Username;
            SimplySystem.Instance.FileName = m_fileName;
            return true;
        }

        /// <summary>
        /// Closes the company database (the company's cached settings and lists hear of it); disconnect
        /// also drops the connection to its server.
        /// </summary>
        public static void CloseData(bool disconnect)
        {
            SimplySystem.Instance.FireCompanyClosedEvent();
            SimplySystem.Instance.FileName = null;
            SimplyDALInfo.LoggedInUser = SimplyDALInfo.SuperUserName;
            if (disconnect)
            {
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.Instance.IsInSharedMode = false;
            }
        }

        /// <summary>
        /// The user of that exact name when the password encrypts to the one stored for that
        /// user (or checkPassword is false); otherwise null.
        /// </summary>
        private static User FindUser(string username, string password, bool checkPassword)
        {
            UserList users = new UserList();
            users.LoadAll();
            foreach (User user in users)
            {
                if (username == user.Username)
                {
                    if (!checkPassword)
                    {
                        return user;
                    }
                    string tryPassword = password ?? string.Empty;
                    string stored = user.Password ?? string.Empty;
                    bool valid = tryPassword.Length == 0;
                    if (stored.Length != 0)
                    {
                        PasswordUtil.ValidPassword(ref tryPassword, ref stored, out valid);
                    }
                    return valid ? user : null;
                }
            }
            return null;
        }

        /// <summary>
        /// The super user's password: the one the connection manager service logs in to the
        /// company's database server with.
        /// </summary>
        private static string ServerPassword(string port)
        {
            OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder(
                MySqlInfo.Instance.GetConnectionString(string.Empty, port));
            object value;
            return builder.TryGetValue("PWD", out value) ? value as string : null;
        }
    }
}
