using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// A company CreateDBUtil made, opened on its database server with the program's connection.
    /// Dispose closes the company (its lists and settings go with it) and deletes it.
    /// </summary>
    internal sealed class HomeCompany : IDisposable
    {
        private readonly CompanyFolder m_folder;

        public string Host { get; private set; }
        public string Port { get; private set; }
        public string SajPath { get { return m_folder.SajPath; } }

        private HomeCompany(CompanyFolder folder)
        {
            m_folder = folder;
        }

        public static HomeCompany Open()
        {
            HomeCompany company = new HomeCompany(CompanyFolder.Create("HOME"));
            string schema = SchemaDir();
            Assert.True(new CreateDB().CreateDBTables(Path.Combine(schema, "simply.xsd"), Path.Combine(schema, "data dictionary definition.xml"),
                company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
            string port = null;
            string host = null;
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
            Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
            company.Host = host;
            company.Port = port;
            SimplySystem.Instance.SetDALSingletons();
            return company;
        }

        public string SaiPath { get { return m_folder.SaiPath; } }

        /// <summary>Saves a user with its password encrypted the program's way; returns its id.</summary>
        public int AddUser(string name, string password)
        {
            string encrypted = string.Empty;
            PasswordUtil.Encrypt(ref password, ref encrypted);
            User user = new User();
            user.ID = user.LockNextPID();
            user.Username = name;
            user.Password = encrypted;
            user.Save();
            return user.ID;
        }

        /// <summary>
        /// Books being set up: four-digit accounts in the default ranges (names only in transactions),
        /// session date 2026-01-01, no linked accounts yet.
        /// </summary>
        public void AddBooks()
        {
            CompOther.Instance.AcctNumLen = 4;
            CompOther.Instance.Save();
            CompShared.Instance.SessionDate = new DateTime(2026, 1, 1);
            CompShared.Instance.Save();
            AccountRanges.Instance.SetDefaultAcctClassRanges();
            int rangeId = 0;
            foreach (AccountRange range in AccountRanges.Instance.Settings)
            {
                range.Id = ++rangeId;
            }
            AccountRanges.Instance.SaveSetting();
            // The linked accounts: the account line and the department line.
            new LinkedAccountsLine(1, 1).Save();
            new LinkedAccountsLine(1, 2).Save();
        }

        /// <summary>
        /// Saves a postable account with its opening balance; saved as an entity, not through the
        /// ledger, so the account list the program keeps is read again.
        /// </summary>
        public void AddAccount(int number, string name, double openingBalance)
        {
            Account account = new Account();
            account.ID = account.LockNextPID();
            account.AcctNum = new AcctNum(number);
            account.Name = name;
            account.AccountType = AccountType.GroupAccount;
            account.StartBalance = new Money(openingBalance);
            account.CurrentBalance = new Money(openingBalance);
            account.Save();
            AccountListRecMgr.Instance.ReloadRecords();
        }

        /// <summary>
        /// Closes the tests' connection, leaving the company's database server running (as before a
        /// program opens the file), and points the program at that server.
        /// </summary>
        public void CloseConnection()
        {
            SimplySystem.Instance.FireCompanyClosedEvent();
            ConnectionManager.Instance.Disconnect();
            SimplySystem.Instance.MySqlServer = Host;
            SimplySystem.Instance.MySqlPort = Port;
        }

        /// <summary>Drops the company's loaded lists and settings, so the next use reads them from the database.</summary>
        public void ReloadSettings()
        {
            SimplySystem.Instance.FireCompanyClosedEvent();
        }

        public void Dispose()
        {
            try
            {
                SimplySystem.Instance.FireCompanyClosedEvent();
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.ClearSingleton();
            }
            finally
            {
                m_folder.Dispose();
            }
        }

        private static string SchemaDir()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
        }
    }
}
