/*
 * Exposes database-server control to remote clients over .NET Remoting. A client calls methods on
 * this MarshalByRefObject and passes a Hashtable of domain, username and password, which
 * AuthenticateTcpChannelClients checks before most operations run. Authenticated requests go to
 * the DatabaseServerInstanceManager from CreateInstance to start, close or query servers, to
 * FilePath.Instance to set file permissions, and to an IniFileReader over the connection-manager
 * ini file for buffer-pool and connection-attempt settings. Overloads that take a share name
 * resolve it to a directory, normalize the relative path, then prefix the directory. A static
 * start-up log and a Windows service lookup for a transaction manager sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.ServiceProcess;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;

namespace Simply.ConnectionManagerService
{
    /// <summary>
    /// The class has no instance fields. Shared state lives in the static log flag and in the
    /// objects reached through DatabaseServerInstanceManager.CreateInstance and FilePath.Instance,
    /// so separate instances or proxies see the same servers and settings.
    /// </summary>
    public class ConnectionManagerService : MarshalByRefObject
    {
        private const int CONNECTION_MANAGER_VERSION = 240;

        /// <summary>
        /// Static and false by default, so nothing is logged until EnableStartupLog(true) runs, and
        /// the setting applies to every instance in the AppDomain.
        /// </summary>
        private static bool s_startupLogEnabled;

        /// <summary>
        /// Turns the start-up log (ConnectionManagerStartup.log beside the service) on or off.
        /// </summary>
        public static void EnableStartupLog(bool enable)
        {
            s_startupLogEnabled = enable;
        }

        /// <summary>
        /// Appends a line to the start-up log while it is enabled.
        /// </summary>
        public static void WriteStartupLog(string text)
        {
            if (!s_startupLogEnabled)
            {
                return;
            }
            try
            {
                // The file sits in the AppDomain base directory, and each line starts with a
                // sortable local timestamp in the form yyyy-MM-ddTHH:mm:ss. Only IO and access
                // errors are swallowed, so a locked or read-only log file cannot stop start-up,
                // while any other exception still propagates.
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectionManagerStartup.log"),
                                   DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionManagerService()
        {
        }


        /// <summary>
        /// Calls the CreateInstance factory on every call, and every server operation below goes
        /// through here. Being public, it can also be called remotely without authentication.
        /// </summary>
        public DatabaseServerInstanceManager GetDatabseServerInstanceManager()
        {
            DatabaseServerInstanceManager mgr = DatabaseServerInstanceManager.CreateInstance();
            return mgr;
        }


        /// <summary>
        /// A method to keep the .NET Remoting service active. Don't wait
        /// around for it to disconnect (default behavior).
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Does no work; a call that returns without a remoting exception shows the remote object
        /// can be reached.
        /// </summary>
        public object Ping()
        {
            return null;
        }

        /// <summary>
        /// Authenticate the clients!
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool AuthenticateTcpChannelClients(ref Hashtable identity)
        {
            // Comparer with an invariant-free English culture (no user overrides) compares strings
            // culture-sensitively and case-sensitively, so "domain" and "Domain" differ. The
            // identity table itself must not be null, or the indexer throws.
            Comparer cc = new Comparer(new CultureInfo("en", false));
            // A missing key reads as null from a Hashtable, so an absent entry is rejected the
            // same way as a wrong value. Checks run domain, then username, then password, and stop
            // at the first mismatch.
            if (identity["domain"] == null ||
                (cc.Compare(identity["domain"], "DatabaseRemoteConnectionSimplyAccountingByExampleCo") != 0))
            {
                return false;
            }

            if (identity["username"] == null ||
                (cc.Compare(identity["username"], "DatabaseConnectionManagerClient") != 0))
            {
                return false;
            }

            if (identity["password"] == null ||
                (cc.Compare(identity["password"], "<password>") != 0))
            {
                return false;
            }

            // Reached only when all three entries equal their fixed strings exactly.
            return true;
        }


        public ConnectionManagerError GetDbServer(ref Hashtable identity, string dbFilePath, ref string dbPortInfo, string dbVersion)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            // Settings are read from the ini file on every start request, so a change written by
            // SetConnectionManagerParameters affects the next server started without a restart.
            int bufferPoolSize = 0;
            int connectionAttempts = 0;
            PollConnectionManagerParameters(ref bufferPoolSize, ref connectionAttempts);

            ConnectionManagerParameters cmParameters = new ConnectionManagerParameters();
            cmParameters.BufferPoolSize = bufferPoolSize;
            cmParameters.ConnectionAttempts = connectionAttempts;

            err = GetDatabseServerInstanceManager().StartServer(dbFilePath, ref dbPortInfo, dbVersion, cmParameters);

            return err;
        }

        public ConnectionManagerError GetDbServer(ref Hashtable identity, string dbShare, string dbFilePath, ref string dbPortInfo, string dbVersion)
        {
            string shareDir = null;
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            // The share lookup's error is kept, but the path is still normalized before the error
            // is checked. A failed lookup returns that error without starting anything.
            err = FilePath.Instance.GetShareDirectory(dbShare, ref shareDir);
            FilePath.Instance.ProcessFilePath(ref dbFilePath);

            if (err == ConnectionManagerError.No_Error)
            {
                int bufferPoolSize = 0;
                int connectionAttempts = 0;
                PollConnectionManagerParameters(ref bufferPoolSize, ref connectionAttempts);

                ConnectionManagerParameters cmParameters = new ConnectionManagerParameters();
                cmParameters.BufferPoolSize = bufferPoolSize;
                cmParameters.ConnectionAttempts = connectionAttempts;

                // Plain string concatenation, so a separator appears only if the share directory
                // or the processed path supplies one. For example, "D:\Data\" + "co\db" gives
                // "D:\Data\co\db", while "D:\Data" + "co\db" gives "D:\Dataco\db".
                err = GetDatabseServerInstanceManager().StartServer(shareDir + dbFilePath, ref dbPortInfo, dbVersion, cmParameters);
            }
            return err;
        }

        /// <summary>
        /// The port string and the bCheckConnections flag are passed to the manager unchanged, and
        /// its error is returned as is.
        /// </summary>
        public ConnectionManagerError CloseDbServer(ref Hashtable identity, string dbPort, bool bCheckConnections)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = GetDatabseServerInstanceManager().CloseServer(dbPort, bCheckConnections);
            return err;
        }

        public ConnectionManagerError CloseDbServerByPath(ref Hashtable identity, string dbPath, bool bCheckConnections)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = GetDatabseServerInstanceManager().CloseServerByPath(dbPath, bCheckConnections);
            return err;
        }

        /// <summary>
        /// Follows the same order as the share overload of GetDbServer: resolve the share,
        /// normalize the path, then close by the combined path only if resolution succeeded.
        /// </summary>
        public ConnectionManagerError CloseDbServerByPath(ref Hashtable identity, string dbShare, string dbPath, bool bCheckConnections)
        {
            string shareDir = null;
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = FilePath.Instance.GetShareDirectory(dbShare, ref shareDir);
            FilePath.Instance.ProcessFilePath(ref dbPath);

            if (err == ConnectionManagerError.No_Error)
            {
                err = GetDatabseServerInstanceManager().CloseServerByPath(shareDir + dbPath, bCheckConnections);
            }
            return err;
        }


        /// <summary>
        /// After authentication this always reports No_Error, because PollNow returns nothing to
        /// check. The actual close happens wherever the manager acts on the poll.
        /// </summary>
        public ConnectionManagerError SignalCloseDbServer(ref Hashtable identity, string dbPort)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            GetDatabseServerInstanceManager().PollNow(dbPort);
            return err;
        }

        public ConnectionManagerError IsServerRunning(ref Hashtable identity, string dbPath, ref bool serverRunning)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            string dbPort = "";
            // Set before authentication so that a rejected caller still receives false in its ref
            // argument.
            serverRunning = false;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            // The manager also reports the server's port through dbPort, but this method discards
            // it and returns only the running flag.
            serverRunning = GetDatabseServerInstanceManager().IsServerRunning(dbPath, ref dbPort);
            return err;
        }

        public ConnectionManagerError IsServerRunning(ref Hashtable identity, string dbShare, string dbPath, ref bool serverRunning)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            string dbPort = "";
            string shareDir = null;
            serverRunning = false;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = FilePath.Instance.GetShareDirectory(dbShare, ref shareDir);
            FilePath.Instance.ProcessFilePath(ref dbPath);

            if (err == ConnectionManagerError.No_Error)
            {
                // Left false when the share cannot be resolved, and the share error is returned
                // instead of No_Error.
                serverRunning = GetDatabseServerInstanceManager().IsServerRunning(shareDir + dbPath, ref dbPort);
            }
            return err;
        }

        /// <summary>
        /// No identity check. Each of the three values comes from a separate CreateInstance call.
        /// </summary>
        public void PollConnectionManagerStatus(ref int activeServers,
                                                ref int activeDBConns,
                                                ref int connMrgPort)
        {
            activeServers = GetDatabseServerInstanceManager().NumServerOn();
            activeDBConns = GetDatabseServerInstanceManager().TotalDBConnections;
            connMrgPort = GetDatabseServerInstanceManager().PortUsed;
        }

        public void PollConnectionManagerParameters(ref int bufferPoolSize, ref int connectionAttempts)
        {
            IniFileReader iniFileReader = GetIniFileReader();
            // The reader takes connection attempts first and buffer pool size second, the reverse
            // of this method's parameter order, so the arguments are swapped here on purpose.
            iniFileReader.ReadConnectionManagerParameters(ref connectionAttempts, ref bufferPoolSize);
        }

        public void SetConnectionManagerParameters(ref Hashtable identity, int bufferPoolSize, int connectionAttempts)
        {
            // A rejected caller gets no signal, because the method returns void and nothing is
            // written.
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return;
            }

            IniFileReader iniFileReader = GetIniFileReader();
            iniFileReader.WriteConnectionManagerParameters(connectionAttempts, bufferPoolSize);
        }

        public static IniFileReader GetIniFileReader()
        {
            // A new reader is built on each call over the ini path held by FilePath.Instance, so
            // no reader state carries over between calls.
            return new IniFileReader(FilePath.Instance.ConnectionManagerIniFile);
        }

        public ConnectionManagerError SetMySQLDBPermissions(ref Hashtable identity, string dbFilePath, string dbFileEx)
        {
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            // SetMySQLDBPermissions returns nothing, so after authentication the result is always
            // No_Error.
            FilePath.Instance.SetMySQLDBPermissions(dbFilePath, dbFileEx);
            return ConnectionManagerError.No_Error;
        }
        public ConnectionManagerError SetMySQLDBPermissions(ref Hashtable identity, string dbShare, string dbFilePath, string dbFileExt)
        {
            string shareDir = null;
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = FilePath.Instance.GetShareDirectory(dbShare, ref shareDir);
            FilePath.Instance.ProcessFilePath(ref dbFilePath);

            if (err == ConnectionManagerError.No_Error)
            {
                // Skipped when the share lookup fails; the lookup's error is then the result.
                FilePath.Instance.SetMySQLDBPermissions(shareDir + dbFilePath, dbFileExt);
            }
            return err;
        }

        public ConnectionManagerError GrantGroupNPermission(ref Hashtable identity, string filename, bool grantRead, bool grantWrite, bool grantExecute, bool grantRecursively)
        {
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            // As with the permission method above, success is reported once authentication passes,
            // because the grant call gives no status.
            FilePath.Instance.GrantGroupNPermission(filename, grantRead, grantWrite, grantExecute, grantRecursively);
            return ConnectionManagerError.No_Error;
        }

        public ConnectionManagerError GrantGroupNPermission(ref Hashtable identity, string sharename, string filename, bool grantRead, bool grantWrite, bool grantExecute, bool grantRecursively)
        {
            string shareDir = null;
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return ConnectionManagerError.Error_ConnectionMgr_Auth;
            }

            err = FilePath.Instance.GetShareDirectory(sharename, ref shareDir);
            FilePath.Instance.ProcessFilePath(ref filename);

            if (err == ConnectionManagerError.No_Error)
            {
                FilePath.Instance.GrantGroupNPermission(shareDir + filename, grantRead, grantWrite, grantExecute, grantRecursively);
            }
            return err;
        }

        /// <summary>
        /// Get assembly versions
        /// </summary>
        /// <returns>assembly version</returns>
        public int GetAssemblyVersion()
        {
            // Returns the compiled-in constant rather than a value read from assembly metadata, so
            // the constant must be changed by hand when the version changes.
            return CONNECTION_MANAGER_VERSION;
        }

        /// <summary>
        /// Get databse list
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetDatabaseList(ref Hashtable identity)
        {
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                // Null marks a failed authentication, which is distinct from an empty dictionary
                // returned by the manager.
                return null;
            }
            return GetDatabseServerInstanceManager().GetDatabaseList();
        }

        public bool StartTransactionManager(ref Hashtable identity, int year, bool cdn)
        {
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return false;
            }

            ServiceController transMngService = GetTransactionManagerService(year, cdn);
            if (transMngService != null)
            {
                // An already running service counts as success without another Start call.
                if (transMngService.Status == ServiceControllerStatus.Running)
                    return true;

                try
                {
                    transMngService.Start();
                    // WaitForStatus without a timeout blocks this remote call until the service
                    // reports Running.
                    transMngService.WaitForStatus(ServiceControllerStatus.Running);
                    return true;
                }
                catch (System.InvalidOperationException)
                {
                }
            }
            // Reached when authentication passes but no matching service exists (always the case
            // on Unix) or Start threw InvalidOperationException.
            return false;
        }

        public string GetTransactionManagerVer(ref Hashtable identity, int year, bool cdn, out bool running)
        {
            running = false;
            if (!AuthenticateTcpChannelClients(ref identity))
            {
                return string.Empty;
            }

            ServiceController transMngService = GetTransactionManagerService(year, cdn);
            if (transMngService != null)
            {
                // The version comes from the executable file, not the service, so the service must
                // be registered and its file must exist before anything is returned.
                string FileName = MySqlInfo.Instance.GetTransactionManagerFileName(year, cdn);

                if (File.Exists(FileName))
                {
                    // running is true only when the file exists and the service runs; every other
                    // path leaves it false.
                    if (transMngService.Status == ServiceControllerStatus.Running)
                        running = true;

                    FileVersionInfo myFileVersionInfo =FileVersionInfo.GetVersionInfo(FileName);
                    // This is the version string from the file's version resource.
                    return myFileVersionInfo.FileVersion;
                }
            }
            return string.Empty;
        }
        public bool IsConnectionManagerOnLinux()
        {
            // True for any runtime that reports its platform as Unix.
            return (Environment.OSVersion.Platform == PlatformID.Unix);
        }
        private ServiceController GetTransactionManagerService(int year, bool cdn)
        {
            ServiceController transMngService = null;
            // Service lookup is skipped on Unix, so callers see null there just as for a service
            // that is not installed.
            if (IsConnectionManagerOnLinux())
            {
                return null;
            }
            ServiceController[] servers = ServiceController.GetServices();
            // For example, year 2012 with cdn true gives the suffix "2012 - CDN", and year 2009
            // with cdn false gives "2009 - US".
            string addend = year.ToString() + " - " + (cdn ? "CDN" : "US");
            string pattern = "Sage Simply Accounting Transaction Manager " + addend;
            string patternF = "Gestionnaire de transactions de Sage Simple Comptable " + addend;
            string patternS = "Administrador de Transacción de Sage Simply Accounting " + addend;
            // Years before 2011 use a shorter name prefix in each of the three languages. The year
            // only changes the prefix here; it is still part of the suffix.
            if (year < 2011)
            {
                pattern = "Simply Accounting Transaction Manager " + addend;
                patternF = "Gestionnaire de transactions de Simple Comptable " + addend;
                patternS = "Administrador de Transacción de Simply Accounting " + addend;
            }
            // Matches ServiceName, not the display name, with exact ordinal comparison against the
            // English, French and Spanish names. The first matching service wins.
            for (int i = 0; i < servers.Length; i++)
            {
                if (servers[i].ServiceName.Equals(pattern) ||
                    servers[i].ServiceName.Equals(patternF) ||
                    servers[i].ServiceName.Equals(patternS))
                {
                    transMngService = servers[i];
                    break;
                }
            }
            return transMngService;
        }

    }
}
