using System;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.PayProj
{
    /// <summary>
    /// A company CreateDBUtil made, opened as the program opens it (connection manager, data layer
    /// singletons), its fiscal year 2025; rows are posted into it over a connection of their own.
    /// </summary>
    internal static class PayProjCompany
    {
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        /// <summary>Runs body against the open company; body gets a way to post rows (SQL, values for its ? marks).</summary>
        public static void With(Action<Action<string, object[]>> body)
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    // the company's first entitlement (English), payroll and T4 settings
                    Run(port, "UPDATE tCompNam SET sEnttlADef = ? WHERE lCompId = 1 AND nLanguage = 0", new object[] { "Vacation" });
                    Run(port, "UPDATE tCompPy1 SET dUICDef = 1.4 WHERE lCompId = 1", new object[0]);
                    // the chart's account ranges (assets, liabilities, equity, revenue, expense)
                    Run(port, "INSERT INTO tActRang (lId, nAcctClass, lStartAcct, lEndAcct) VALUES (1, 1, 10000000, 19990000), (2, 2, 20000000, 29990000), " +
                        "(3, 3, 30000000, 39990000), (4, 4, 40000000, 49990000), (5, 5, 50000000, 59990000)", new object[0]);
                    SimplySystem.Instance.SetDALSingletons();
                    Company.Instance.FiscalStart = new DateTime(2025, 1, 1);
                    Company.Instance.FiscalEnd = new DateTime(2025, 12, 31);
                    Company.Instance.Save();
                    CompShared.Instance.SessionDate = new DateTime(2025, 12, 31);
                    CompShared.Instance.Save();
                    CompOther.Instance.CurrCalYear = 125; // years since 1900
                    CompOther.Instance.Save();
                    // the user who runs the reports, logged on
                    User user = new User();
                    user.ID = user.LockNextPID();
                    user.Username = "sysadmin";
                    user.Save();
                    Assert.True(User.Instance.Load(user.ID));
                    body((sql, values) => Run(port, sql, values));
                }
                finally
                {
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        /// <summary>
        /// The company's payroll incomes (IDs 1-28) and deductions (IDs 1-29), as a company holds
        /// them all: the named ones get their names, the others none.
        /// </summary>
        public static void PayrollSettings(Action<string, object[]> post, params string[] named)
        {
            var names = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string entry in named)
            {
                string[] parts = entry.Split('=');
                names[parts[0]] = parts[1];
            }
            for (int id = 1; id <= 29; id++)
            {
                string name;
                if (id <= 28)
                {
                    post("INSERT INTO tCompPy5 (lCompId, lId, sName, nType) VALUES (1, ?, ?, 0)",
                        new object[] { id, names.TryGetValue("I" + id, out name) ? name : "" });
                }
                post("INSERT INTO tCompPy6 (lCompId, lId, sName) VALUES (1, ?, ?)",
                    new object[] { id, names.TryGetValue("D" + id, out name) ? name : "" });
            }
        }

        private static void Run(string port, string sql, object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}

namespace Accounting.Tests.PayProj
{
    using System;
    using Sage.Simply.Domain.Entities;

    /// <summary>The company of PayProjCompany with its ledger lists (employees, ...) read from the database, as the program's start-up sets them.</summary>
    internal static class PayProjCompanyLists
    {
        public static void WithLists(Action<Action<string, object[]>> body)
        {
            PayProjCompany.With(post =>
            {
                ListRecMgr.SetLoadFromDatabaseFlag(true);
                try
                {
                    body(post);
                }
                finally
                {
                    ListRecMgr.SetLoadFromDatabaseFlag(false);
                }
            });
        }
    }
}
