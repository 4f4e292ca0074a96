/*
 * Creates a company's database from the schema that ships with 003, then checks the result three
 * ways. It lists the tables and starting rows directly over ODBC, opens the company the way the
 * program does, and compares the data services' answers against SQL run on the same server.
 * CreateCompany builds the tables through CreateDBUtil and Open connects the ConnectionManager
 * singleton. Close must follow every Open, because the singleton stays connected across tests
 * until it is disconnected and cleared. Scalar gives each query its own short ODBC connection to
 * the company's port, so checks and setup changes do not depend on the singleton.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.ConnectionManagerService;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.DataServices
{
    /// <summary>
    /// The company database jobs: make the tables (003 CreateDBUtil), open the company (003
    /// ConnectionManager) and read it through 013's data services, on a server the connection
    /// manager service runs.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CompanyDatabaseTests
    {
        /// <summary>The schema and starting rows shipped with 003.</summary>
        private static string SchemaDir
        {
            // Walks up from the test binaries' folder to the first ancestor that holds the 003
            // folder, then goes down to its schema folder.
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // If no ancestor holds it, the walk reaches the root, where GetDirectoryName gives
                // null and Path.Combine then throws.
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        private static string SchemaPath { get { return Path.Combine(SchemaDir, "simply.xsd"); } }

        /// <summary>A new company whose tables CreateDBUtil made.</summary>
        private static CompanyFolder CreateCompany()
        {
            CompanyFolder company = CompanyFolder.Create();
            // Builds the tables in exclusive mode under the test database user from the schema and
            // the data dictionary file, with no parent window.
            bool created = new CreateDB().CreateDBTables(SchemaPath, Path.Combine(SchemaDir, "data dictionary definition.xml"),
                company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero);
            Assert.True(created);
            return company;
        }

        /// <summary>Opens the company through ConnectionManager as the program does; returns the server's port.</summary>
        private static string Open(CompanyFolder company)
        {
            string port = null;
            string host = null;
            // GetConnection has the connection manager service start or locate the company's
            // server and fills in the port and host, which Connect then uses.
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
            Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
            return port;
        }

        private static void Close()
        {
            ConnectionManager.Instance.Disconnect();
            // The singleton is cleared after it disconnects, so the next test's Open builds a new
            // instance for its own company.
            ConnectionManager.ClearSingleton();
        }

        /// <summary>Runs SQL on the company's server over its own connection; values fill the ? marks in order.</summary>
        private static object Scalar(string port, string sql, params object[] values)
        {
            // Parameters are positional: each value is bound to the next ? mark in the order
            // given, because ODBC ignores the name passed to AddWithValue.
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                // Returns the first column of the first row, or null when there are no rows;
                // UPDATE and INSERT statements are run for their effect only.
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void CreateDBTablesMakesEveryTableOfTheSchema()
        {
            using (CompanyFolder company = CreateCompany())
            {
                var schema = new DataSet();
                schema.ReadXmlSchema(SchemaPath);
                string port = null;
                Assert.Equal(ConnectionManagerError.NoError,
                    ConnectionManagerServiceFixture.Call(company.SajPath, c => c.GetConnection(company.SajPath, ref port, ConnectionManager.MYSQLBINARYVER)));

                var tables = new List<string>();
                using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
                using (var command = new OdbcCommand("SHOW TABLES", connection))
                {
                    connection.Open();
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tables.Add(reader.GetString(0));
                        }
                    }
                }
                // The counts must match as well as the names, so the server holds no table that
                // the schema lacks.
                Assert.Equal(schema.Tables.Count, tables.Count);
                foreach (DataTable table in schema.Tables)
                {
                    Assert.Contains(table.TableName, tables);
                }
                // Exactly one file version row is created.
                Assert.Equal(1L, Convert.ToInt64(Scalar(port, "SELECT COUNT(*) FROM tFileVer")));
                // the home currency (record 1, in cents) that the company's settings name, and the company's one row of each
                Assert.Equal("1|2", Convert.ToString(Scalar(port, "SELECT CONCAT_WS('|', c.lId, c.nDecPlace) FROM tCurrncy c JOIN tCompOth o ON o.lHmCurrId = c.lId WHERE c.bHome = 1")));
                // One row each in the company tables that hold the company's settings.
                Assert.Equal("1|1", Convert.ToString(Scalar(port, "SELECT CONCAT_WS('|', (SELECT COUNT(*) FROM tCompany), (SELECT COUNT(*) FROM tCompShr))")));
                // the default inventory location (1, active), and a user's locations numbered after it
                Assert.Equal("1|1|MAIN|2", Convert.ToString(Scalar(port, "SELECT CONCAT_WS('|', l.lId, l.bActive, l.sGrpCode, n.lNextId) FROM tInvLoc l, tNxtPIds n WHERE n.lId = ?",
                    SimplyDALInfo.GetTableID(InvLocationDLO.Instance.TableName))));
            }
        }

        [Fact]
        public void ConnectionManagerOpensTheCompanyAndFindsItValid()
        {
            using (CompanyFolder company = CreateCompany())
            {
                Open(company);
                try
                {
                    Assert.True(ConnectionManager.Instance.IsConnectionOpen);
                    // The flag starts as true so that the assertion below shows IsValidDatabase
                    // cleared it for a newly made company.
                    bool is85Beta = true;
                    Assert.True(ConnectionManager.Instance.IsValidDatabase(1, ref is85Beta));
                    Assert.False(is85Beta);
                    // Asking about 2 instead of 1 fails on the same database.
                    Assert.False(ConnectionManager.Instance.IsValidDatabase(2, ref is85Beta));
                }
                finally
                {
                    Close();
                }
            }
        }

        [Fact]
        public void DataServicesReturnWhatTheirSqlComputes()
        {
            using (CompanyFolder company = CreateCompany())
            {
                string port = Open(company);
                try
                {
                    Assert.Equal(Convert.ToInt32(Scalar(port, "SELECT nDBType FROM tFileVer")), FileVersionDataService.GetDatabaseType());
                    Assert.Equal(Convert.ToInt32(Scalar(port, "SELECT nDataType FROM tFileVer")), FileVersionDataService.GetCountryCode());
                    Assert.Equal(Convert.ToInt32(Scalar(port, "SELECT nVers FROM tFileVer")), FileVersionDataService.GetDatabaseVersion());

                    int accountTableId = SimplyDALInfo.GetTableID(AccountDLO.Instance.TableName);
                    // Setting the account table's next id to 42 directly shows that GetNextPID
                    // reads the stored value itself, without keeping its own count.
                    Scalar(port, "UPDATE tNxtPIds SET lNextId = ? WHERE lId = ?", 42, accountTableId);
                    Assert.Equal(42, AccountDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation));

                    Assert.False(UserLogOnDataService.AnyUserLogRecExclusive());
                    // A logged-on user without the exclusive flag still does not count as
                    // exclusive; only after the flag is set to 1 does the check turn true.
                    Scalar(port, "INSERT INTO tUserLog (lUserId, bExclusive) VALUES (?, ?)", 1, 0);
                    Assert.False(UserLogOnDataService.AnyUserLogRecExclusive());
                    Scalar(port, "UPDATE tUserLog SET bExclusive = ? WHERE lUserId = ?", 1, 1);
                    Assert.True(UserLogOnDataService.AnyUserLogRecExclusive());

                    var logons = new List<LOGININFO>();
                    // The logged-on users are read from the server's process list, so the data
                    // service's own connection shows up under the test database user.
                    Assert.True(UserLogOnDataService.GetLoggedOnUsersFromProcessList(logons));
                    Assert.Contains(logons, l => l.UserName == CompanyFolder.DbUser);
                }
                finally
                {
                    Close();
                }
            }
        }
    }
}
