using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Simply.ConnectionManagerService;
using Simply.ConnectionManagerServiceClient;
using Xunit;

namespace Accounting.Tests.Support
{
    /// <summary>
    /// Starts the connection manager service once for the tests of the collection, with the
    /// README's start command (mono-service), and stops it with SIGTERM at the end, after closing
    /// every database server it still runs. Only one service can run on a machine (fixed IPC name
    /// and port 13531), so it refuses to start when the port is taken.
    /// </summary>
    public sealed class ConnectionManagerServiceFixture : IDisposable
    {
        public const int ServicePort = 13531;
        public const string IpcSocket = "/tmp/localhost:SimplyAccountingDatabaseIPCSeverEnd";
        public const string ServiceUri = "ipc://localhost:SimplyAccountingDatabaseIPCSeverEnd/SimplyAccountingDatabaseConnectionManager";

        private Process m_service;
        private readonly string m_workDir = Path.Combine(Path.GetTempPath(), "accounting-cm-" + Process.GetCurrentProcess().Id);

        /// <summary>The folder holding ConnectionManagerWinService.exe (the test output, not xunit's shadow copy).</summary>
        public string BinDir { get { return Path.GetDirectoryName(new Uri(typeof(Simply.ConnectionManagerServiceHost.ConnManagerServiceHost).Assembly.CodeBase).LocalPath); } }
        public string StartupLog { get { return Path.Combine(BinDir, "ConnectionManagerStartup.log"); } }
        public string ServiceLog { get { return Path.Combine(m_workDir, "service.log"); } }
        public bool IsRunning { get { return m_service != null && !m_service.HasExited; } }

        public ConnectionManagerServiceFixture()
        {
            Start();
        }

        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            if (IsPortOpen(ServicePort))
            {
                throw new InvalidOperationException("port " + ServicePort + " is taken: another connection manager is running");
            }
            Directory.CreateDirectory(m_workDir);
            File.Delete(StartupLog);
            var info = new ProcessStartInfo("/bin/sh",
                "-c \"exec mono-service --no-daemon -l:'" + Path.Combine(m_workDir, "cm.lock") + "' -d:'" + BinDir +
                "' ConnectionManagerWinService.exe > '" + ServiceLog + "' 2>&1\"")
            {
                UseShellExecute = false,
                WorkingDirectory = m_workDir,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_service = Process.Start(info);

            for (int i = 0; Call(null, c => c.Ping()) != ConnectionManagerError.NoError; i++)
            {
                if (m_service.HasExited || i == 100)
                {
                    throw new InvalidOperationException("the service did not start: " + File.ReadAllText(ServiceLog));
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>Sends SIGTERM and waits for the service to end; true when it ended.</summary>
        public bool Stop()
        {
            if (!IsRunning)
            {
                return true;
            }
            CompanyFolder.Run("/bin/sh", "-c \"kill -TERM " + m_service.Id + "\"");
            if (!m_service.WaitForExit(20000))
            {
                m_service.Kill();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs one call through a fresh 005 client, as the program does: register the channels,
        /// start the client on a database path (none for calls that need no path), call, unregister.
        /// </summary>
        public static T Call<T>(string dbPath, Func<ConnectionManagerServiceClient, T> call)
        {
            var client = new ConnectionManagerServiceClient();
            client.RegisterChannels();
            try
            {
                if (dbPath != null)
                {
                    string host = null;
                    client.StartClient(dbPath, ref host);
                }
                return call(client);
            }
            finally
            {
                client.UnregisterChannels();
            }
        }

        public static bool IsPortOpen(int port)
        {
            try
            {
                using (var socket = new TcpClient())
                {
                    socket.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (IsRunning)
            {
                Dictionary<string, string> servers = null;
                Call(null, c => c.GetDatabaseList(out servers));
                foreach (string port in (servers ?? new Dictionary<string, string>()).Keys)
                {
                    Call(null, c => c.CloseDbServer(port, false));
                }
            }
            Stop();
            try
            {
                Directory.Delete(m_workDir, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>Test classes in this collection share one running connection manager service.</summary>
    [CollectionDefinition(Name)]
    public class ConnectionManagerServiceCollection : ICollectionFixture<ConnectionManagerServiceFixture>
    {
        public const string Name = "ConnectionManagerService";
    }
}
