/*
 * These tests drive the running connection manager service through the shared collection fixture,
 * using a fresh client for every call made through ConnectionManagerServiceFixture.Call. The
 * helpers GetServer, IsRunning and Servers each make one call, assert NoError and return the ref
 * or out result, so a failing service call fails the test inside the helper. Company folders close
 * their own database server when disposed. The stop test restarts the service in finally so later
 * tests still find it running, and the parameter test restores the original values in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using System.Threading;
using Accounting.Tests.Support;
using Simply.ConnectionManagerService;
using Simply.ConnectionManagerServiceClient;
using Xunit;
using CmService = Simply.ConnectionManagerService.ConnectionManagerService;

namespace Accounting.Tests.Service
{
    /// <summary>The connection manager service's jobs, through the 005 client, against the real service and MariaDB.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ConnectionManagerServiceTests
    {
        /// <summary>
        /// Version passed to every GetConnection call here; it matches the 5.0.38 binary folder
        /// that CompanyFolder builds its data folders with.
        /// </summary>
        private const string DbVersion = "5.0.38";
        private readonly ConnectionManagerServiceFixture m_fixture;

        /// <summary>
        /// xUnit injects the one fixture that all classes of the collection share, so the service
        /// process is not restarted per test.
        /// </summary>
        public ConnectionManagerServiceTests(ConnectionManagerServiceFixture fixture)
        {
            m_fixture = fixture;
        }

        private static string GetServer(string sajPath)
        {
            string port = null;
            // The port comes back as a string. While the server stays up, a second call for the
            // same path returns the same port, which ClientGetsOneDatabaseServerPerCompanyFolder
            // relies on.
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(sajPath, c => c.GetConnection(sajPath, ref port, DbVersion)));
            return port;
        }

        private static bool IsRunning(string sajPath)
        {
            bool running = false;
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(sajPath, c => c.IsServerRunning(sajPath, ref running)));
            return running;
        }

        private static Dictionary<string, string> Servers()
        {
            Dictionary<string, string> servers = null;
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(null, c => c.GetDatabaseList(out servers)));
            return servers;
        }

        [Fact]
        public void ServiceReadsSettingsOpensChannelsAndStopsOnSigterm()
        {
            // Start deletes the startup log before launching, so this line must have been written
            // by the current run.
            Assert.Contains("connMgrPort: " + ConnectionManagerServiceFixture.ServicePort, File.ReadAllText(m_fixture.StartupLog));
            Assert.True(ConnectionManagerServiceFixture.IsPortOpen(ConnectionManagerServiceFixture.ServicePort));
            Assert.True(File.Exists(ConnectionManagerServiceFixture.IpcSocket));
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(null, c => c.CheckServerVersion(240)));

            try
            {
                // Stop sends SIGTERM and returns false only when the service has not ended within
                // 20 seconds. After it, the TCP port and the IPC socket file must both be gone and
                // a ping must fail.
                Assert.True(m_fixture.Stop());
                Assert.False(ConnectionManagerServiceFixture.IsPortOpen(ConnectionManagerServiceFixture.ServicePort));
                Assert.False(File.Exists(ConnectionManagerServiceFixture.IpcSocket));
                Assert.Equal(ConnectionManagerError.DBServiceError, ConnectionManagerServiceFixture.Call(null, c => c.Ping()));
            }
            finally
            {
                // Restarting in finally keeps the service up for the rest of the collection even
                // when an assertion above fails. Start returns at once if the process never ended.
                m_fixture.Start();
            }
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(null, c => c.Ping()));
        }

        [Fact]
        public void ClientGetsOneDatabaseServerPerCompanyFolder()
        {
            using (CompanyFolder company = CompanyFolder.Create("ACME"))
            {
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(company.SajPath, c => c.Ping()));
                string port = GetServer(company.SajPath);
                Assert.InRange(int.Parse(port), 13540, 13579);

                using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
                {
                    connection.Open();
                    // The company server runs on the copied template data folder, so the login
                    // made by the bootstrap opens database "simply".
                    Assert.Equal("simply", new OdbcCommand("SELECT DATABASE()", connection).ExecuteScalar());
                }
                // A second request while the server runs must reuse it rather than start another
                // on a new port.
                Assert.Equal(port, GetServer(company.SajPath));
            }
        }

        [Fact]
        public void ServersAreListedAndClosedByPortByPathAndByThePoll()
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                string port = GetServer(company.SajPath);
                Assert.Equal(company.SajPath + "/", Servers()[port]);
                Assert.True(IsRunning(company.SajPath));
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(null, c => c.CloseDbServer(port, false)));
                Assert.False(IsRunning(company.SajPath));
                Assert.False(ConnectionManagerServiceFixture.IsPortOpen(int.Parse(port)));

                // Starts a server again so that closing by path has one to close; its port is not
                // needed.
                GetServer(company.SajPath);
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(company.SajPath, c => c.CloseDbServerByPath(company.SajPath, true)));
                Assert.False(IsRunning(company.SajPath));

                // An idle server is marked by one poll and closed by the next; signalling runs the poll now.
                port = GetServer(company.SajPath);
                ConnectionManagerServiceFixture.Call(null, c => c.SignalToCloseDbServer(port));
                Thread.Sleep(1000);
                ConnectionManagerServiceFixture.Call(null, c => c.SignalToCloseDbServer(port));
                // The two signal results are not checked. This loop waits at most 60 × 500 ms = 30
                // seconds for the server to stop, and the assertions below run even if it never
                // does.
                for (int i = 0; i < 60 && IsRunning(company.SajPath); i++)
                {
                    Thread.Sleep(500);
                }
                Assert.DoesNotContain(port, Servers().Keys);
                Assert.False(ConnectionManagerServiceFixture.IsPortOpen(int.Parse(port)));
            }
        }

        [Fact]
        public void MissingCompanyFolderGivesFileNotFoundAndStartsNoServer()
        {
            // NewFolder creates an empty folder, so MISSING.SAJ cannot exist.
            string missing = Path.Combine(CompanyFolder.NewFolder(), "MISSING.SAJ");
            int before = Servers().Count;
            string port = null;
            Assert.Equal(ConnectionManagerError.Error_FileNotFound, ConnectionManagerServiceFixture.Call(missing, c => c.GetConnection(missing, ref port, DbVersion)));
            Assert.Null(port);
            // An unchanged count shows the failed request neither started nor listed a server.
            Assert.Equal(before, Servers().Count);
            Assert.False(IsRunning(missing));
        }

        [Fact]
        public void ParametersAndFolderPermissionsAreSetThroughTheService()
        {
            int bufferPool = 0, attempts = 0, newPool = 0, newAttempts = 0;
            // These direct service calls take the same identity table the client builds, so the
            // service accepts them like client calls.
            Hashtable identity = ClientIdentity();
            // The proxy is used only inside Call so that the client's channels are registered.
            // Each lambda returns 0 because Call needs a result.
            Func<CmService> service = () => (CmService)Activator.GetObject(typeof(CmService), ConnectionManagerServiceFixture.ServiceUri);
            // The current values are kept so finally can put them back.
            ConnectionManagerServiceFixture.Call(null, c => { service().PollConnectionManagerParameters(ref bufferPool, ref attempts); return 0; });
            using (CompanyFolder company = CompanyFolder.Create())
            {
                try
                {
                    ConnectionManagerServiceFixture.Call(null, c => { service().SetConnectionManagerParameters(ref identity, bufferPool + 8, attempts + 1); return 0; });
                    ConnectionManagerServiceFixture.Call(null, c => { service().PollConnectionManagerParameters(ref newPool, ref newAttempts); return 0; });
                    Assert.Equal(bufferPool + 8, newPool);
                    Assert.Equal(attempts + 1, newAttempts);
                    using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(GetServer(company.SajPath))))
                    {
                        connection.Open();
                        // The pool parameter is in megabytes. If the poll gave 16, the new server
                        // reports (16 + 8) × 1048576 = 25165824 bytes.
                        Assert.Equal((bufferPool + 8) * 1048576L, Convert.ToInt64(new OdbcCommand("SELECT @@innodb_buffer_pool_size", connection).ExecuteScalar()));
                    }
                }
                finally
                {
                    ConnectionManagerServiceFixture.Call(null, c => { service().SetConnectionManagerParameters(ref identity, bufferPool, attempts); return 0; });
                }
                ConnectionManagerServiceFixture.Call(null, c => c.CloseDbServerByPath(company.SajPath, false));

                // Regrouping to root and setting mode 700 first means the 770 and 660 results
                // below can only come from SetMySQLDBPermissions.
                CompanyFolder.Run("chgrp", "-R root \"" + company.SajPath + "\" \"" + company.SaiPath + "\"");
                CompanyFolder.Run("chmod", "-R 700 \"" + company.SajPath + "\" \"" + company.SaiPath + "\"");
                // The client is started on the .SAJ path. The call must regroup that folder and
                // its contents, and also the .SAI file beside it.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(company.SajPath, c => c.SetMySQLDBPermissions(".SAI")));
                Assert.Equal("770 simplyconnmgr", Stat(company.SajPath));
                Assert.Equal("770 simplyconnmgr", Stat(Path.Combine(company.SajPath, "mysql")));
                Assert.Equal("660 simplyconnmgr", Stat(Path.Combine(company.SajPath, "ibdata1")));
                Assert.Equal("660 simplyconnmgr", Stat(company.SaiPath));

                string host = null;
                // Only the first flag is set here; the .SAI file must then drop to 440.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManagerServiceFixture.Call(null, c => c.GrantGroupNPermission(company.SaiPath, true, false, false, false, ref host)));
                Assert.Equal("440 simplyconnmgr", Stat(company.SaiPath));
            }
        }

        [Fact]
        public void PermissionsAndParametersAreNotChangedForACallerWithoutTheClientsIdentity()
        {
            int bufferPool = 0, attempts = 0, newPool = 0, newAttempts = 0;
            Func<CmService> service = () => (CmService)Activator.GetObject(typeof(CmService), ConnectionManagerServiceFixture.ServiceUri);
            // An empty table stands for a caller lacking the client's identity, so the set call
            // below must leave both values as polled.
            Hashtable identity = new Hashtable();
            ConnectionManagerServiceFixture.Call(null, c => { service().PollConnectionManagerParameters(ref bufferPool, ref attempts); return 0; });
            ConnectionManagerServiceFixture.Call(null, c => { service().SetConnectionManagerParameters(ref identity, bufferPool + 8, attempts + 1); return 0; });
            ConnectionManagerServiceFixture.Call(null, c => { service().PollConnectionManagerParameters(ref newPool, ref newAttempts); return 0; });
            Assert.Equal(bufferPool, newPool);
            Assert.Equal(attempts, newAttempts);
            using (CompanyFolder company = CompanyFolder.Create())
            {
                // Modes and groups are recorded before the refused calls so the assertions can
                // show nothing changed.
                string saj = Stat(company.SajPath), sai = Stat(company.SaiPath);
                Assert.Equal(ConnectionManagerError.Error_ConnectionMgr_Auth, ConnectionManagerServiceFixture.Call(null, c => service().GrantGroupNPermission(ref identity, company.SaiPath, true, true, true, false)));
                Assert.Equal(ConnectionManagerError.Error_ConnectionMgr_Auth, ConnectionManagerServiceFixture.Call(null, c => service().SetMySQLDBPermissions(ref identity, company.SajPath, ".SAI")));
                Assert.Equal(saj, Stat(company.SajPath));
                Assert.Equal(sai, Stat(company.SaiPath));
            }
        }

        /// <summary>The identity the 005 client sends with its calls.</summary>
        private static Hashtable ClientIdentity()
        {
            // CreateIdentity is a non-public instance method reached through reflection. If it is
            // renamed, GetMethod returns null and Invoke throws.
            return (Hashtable)typeof(ConnectionManagerServiceClient).GetMethod("CreateIdentity", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new ConnectionManagerServiceClient(), null);
        }

        private static string Stat(string path)
        {
            // stat prints the octal mode and group name, for example "770 simplyconnmgr", and Trim
            // drops the trailing newline.
            return CompanyFolder.Run("stat", "-c \"%a %G\" \"" + path + "\"").Trim();
        }
    }
}
