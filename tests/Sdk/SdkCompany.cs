using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.CreateDBUtil;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// A company file made the program's way: the tables and starting rows from the schema through
    /// CreateDBUtil, then users saved through the User entity with passwords encrypted by
    /// PasswordUtil. Dispose closes its database server and deletes it.
    /// </summary>
    internal sealed class SdkCompany : IDisposable
    {
        private readonly CompanyFolder m_folder;

        private SdkCompany(CompanyFolder folder)
        {
            m_folder = folder;
        }

        /// <summary>The company file (NAME.SAI) a program opens.</summary>
        public string FilePath { get { return m_folder.SaiPath; } }

        public static SdkCompany Create()
        {
            var company = new SdkCompany(CompanyFolder.Create("SDK"));
            string schema = Path.Combine(SourceRoot(), "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            bool created = new CreateDBUtil().CreateDBTables(Path.Combine(schema, "simply.xsd"),
                Path.Combine(schema, "data dictionary definition.xml"), company.m_folder.SajPath, 0, string.Empty,
                CompanyFolder.DbUser, CompanyFolder.DbPassword, string.Empty, IntPtr.Zero);
            if (!created)
            {
                company.Dispose();
                throw new InvalidOperationException("CreateDBTables failed");
            }
            return company;
        }

        /// <summary>
        /// Saves a user; thirdParty is the third-party right (0: none), payables the access to the
        /// vendor ledger (bit 1 view, bit 2 change).
        /// </summary>
        public void AddUser(string name, string password, short thirdParty, short payables = 0)
        {
            string port = string.Empty, host = string.Empty;
            if (ConnectionManager.GetConnection(FilePath, ref port, ref host) != ConnectionManagerError.NoError)
            {
                throw new InvalidOperationException("no database server for " + FilePath);
            }
            try
            {
                ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port);
                SimplySystem.Instance.SetDALSingletons();
                string encrypted = string.Empty;
                PasswordUtil.Encrypt(ref password, ref encrypted);
                User user = new User();
                user.ID = user.LockNextPID();
                user.Username = name;
                user.Password = encrypted;
                user.ThirdParty = thirdParty;
                user.PAAccess = payables;
                user.Save();
            }
            finally
            {
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.SignalToCloseConnection(FilePath, port, ref host);
            }
        }

        public void Dispose()
        {
            m_folder.Dispose();
        }

        /// <summary>The repository root (the folder holding the numbered parts).</summary>
        private static string SourceRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            if (dir == null)
            {
                throw new DirectoryNotFoundException("003_SageSimplyDataAccess not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
            return dir;
        }
    }
}
