using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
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

        /// <summary>The company's names and terminology rows (tCompNam, tCompTrm), one per language.</summary>
        public void AddNamesAndTerminology()
        {
            foreach (short language in new short[] { (short)SimplyLanguage.LANGUAGE.ENGLISH, (short)SimplyLanguage.LANGUAGE.SPANISH, (short)SimplyLanguage.LANGUAGE.FRENCH })
            {
                new CompName(1, language).Save();
                new CompTerm(1, language).Save();
            }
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
