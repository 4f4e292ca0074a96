/*
 * Lets a client find, start, query and close the database server behind a database path through a
 * remote connection manager service, reached over .NET Remoting by TCP for network paths and by
 * IPC for local ones. StartClient classifies the path first, and for network paths resolves the
 * host, share and relative database name into instance fields. GetConnectionManagerService then
 * uses that state to build a proxy to the right endpoint, and the other methods pass a fixed
 * identity table plus the stored path parts to the remote service. Channels must be registered
 * before any remote call and unregistered afterwards. GetConnectionInfo and GrantGroupNPermission
 * wrap that whole sequence; the other public methods expect the caller to have done the
 * registration and the StartClient call already.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Ipc;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Simply.ConnectionManagerService;

namespace Simply.ConnectionManagerServiceClient
{
    using ConnectionManagerService = Simply.ConnectionManagerService.ConnectionManagerService;

	[ClassInterface(ClassInterfaceType.None)]

    public class ConnectionManagerServiceClient : IConnectionManagerServiceClient
    {
        #region Declaration

        /// <summary>
        /// Version reported by GetAssemblyVersion; CheckServerVersion() compares against the 210
        /// constant below, not this one.
        /// </summary>
        const int CONNECTION_MANAGER_VERSION = 240;

        //211 consists of changes that are not in the installed version, but they are unknown,
        //so when checking compatibility with sai we need to make an exceptional version number
        //which is 210.  This is not very difficult because in 210 the compatibility test is
        //disabled, this way the condition api version <= server version is sastified
        const int CONNECTION_MANAGER_VERSION_210 = 210;

        /// <summary>
        /// Info level passed to WNetGetUniversalName so it fills a UNIVERSAL_NAME_INFO with a UNC
        /// path.
        /// </summary>
        const uint UNIVERSAL_NAME_INFO_LEVEL = 0x00000001;
        /// <summary>
        /// Alternative info level for WNetGetUniversalName; GetUniversalFilePath only passes
        /// UNIVERSAL_NAME_INFO_LEVEL.
        /// </summary>
        const uint REMOTE_NAME_INFO_LEVEL = 0x00000002;

        /// <summary>
        /// Win32 result codes from WNetGetUniversalName; StartClient maps four of them to
        /// InvalidPath.
        /// </summary>
        const uint NO_ERROR = 0;
        const uint ERROR_MORE_DATA  = 234;//(ERROR_MORE_DATA)
        const uint ERROR_NOT_CONNECTED = 2250; //(ERROR_NOT_CONNECTED) T044421
        const uint ERROR_NO_NETWORK = 1222; //(ERROR_NO_NETWORK)
        const uint ERROR_BAD_DEVICE = 1200; //(ERROR_BAD_DEVICE)

        const string MYSQLBINARYVER = "5.0.38"; //Remember to do the same change on connectionmanagerservice.cs
        const uint ERROR_NOT_SUPPORTED = 50;
        
        /// <summary>
        /// Host named in the last successful SetHostIPAddress call, compared case-insensitively to
        /// decide whether the port must be read again. Static, so the cache is shared by all
        /// instances.
        /// </summary>
        static private string m_hostName = "localhost";
		/// <summary>
		/// Connection manager port read from the ini file for m_hostName; -1 means not read yet or
		/// not found, and GetConnectionManagerService then uses the default port.
		/// </summary>
		static private int m_hostConnectionMgrPort = -1;
        /// <summary>
        /// Database path sent to the service: the part after host and share for UNC paths, or the
        /// full local path for local drives. Null when a UNC path names only the share.
        /// </summary>
        private string m_dbName = null;
        /// <summary>
        /// Literal IP address used in the TCP URI; IPv6 addresses are stored wrapped in brackets so
        /// the port can follow a colon.
        /// </summary>
        private string m_hostAddress = "localhost";
        /// <summary>
        /// Set by SetHostIPAddress; true when the host changed or no port is cached, so the ini
        /// file must be read again.
        /// </summary>
        private bool m_bReadConnMgrPort = true;
        /// <summary>
        /// Second segment of a UNC path, sent to the service along with m_dbName for network
        /// connections.
        /// </summary>
        private string m_shareName = null;

        /// <summary>
        /// Channels created by RegisterChannels and removed by UnregisterChannels; they stay null
        /// until the first registration.
        /// </summary>
        private TcpChannel m_TcpChannel = null;
        private IpcChannel m_IpcChannel = null;

        /// <summary>
        /// Chosen by StartClient: true sends calls over TCP with share and relative path, false
        /// over IPC with the full local path.
        /// </summary>
        private bool m_bNetworkConnection = false;

        /// <summary>
        /// Marshalled output of WNetGetUniversalName at the universal name level; the string is
        /// converted from the native pointer the API writes.
        /// </summary>
        [ComVisible(false)]
        [StructLayoutAttribute(LayoutKind.Sequential, CharSet=CharSet.Auto)]
        public struct UNIVERSAL_NAME_INFO {   
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpUniversalName; 
        }

        // Declare a managed prototype for the unmanaged function.
        [DllImport("mpr.dll", CharSet=CharSet.Auto)]
        public static extern uint WNetGetUniversalName(
            string lpLocalPath,
            uint dwInfoLevel, 
            ref UNIVERSAL_NAME_INFO lpBuffer,
            ref uint lpBufferSize);

        // Declare a managed prototype for the unmanaged function.
        [DllImport("mpr.dll", CharSet=CharSet.Auto)]
        public static extern uint WNetGetUniversalName(
            string lpLocalPath,
            uint dwInfoLevel, 
            IntPtr lpBuffer,
            ref uint lpBufferSize);

        /// <summary>
        /// Shell folder lookup; GetConnectionManagerService calls it with a buffer and folder id
        /// and leaves its return value unchecked.
        /// </summary>
        [DllImport("shell32")]
        private static extern long SHGetFolderPath(
            IntPtr hwndOwnder,
            int nFolder,
            IntPtr hToken,
            uint dwFlags,
            StringBuilder pszPath);

        #endregion

        #region Constructors

        /// <summary>
        /// Does nothing; all state comes from field initializers and later StartClient calls.
        /// </summary>
        public ConnectionManagerServiceClient()
        {
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Full sequence for one lookup: register channels, classify the path with StartClient, ask
        /// the service for a database server and port, and unregister. hostNam receives the
        /// resolved host name, or "localhost" for local drives.
        /// </summary>
        public ConnectionManagerError GetConnectionInfo(string dbPath,
                                                        ref string hostNam,
                                                        ref string port)
        {
            // Pre-fill the default port so the out value is a number string even if a step returns
            // early.
            port = Convert.ToString(IniFileReader.DEFAULT_START_PORT);
            ConnectionManagerError result = ConnectionManagerError.NoError;

            // Channels must exist before any Activator proxy can be used; the finally below
            // removes them even if a call throws.
            RegisterChannels();
            try
            {
                result = StartClient(dbPath, ref hostNam);

                if (result == ConnectionManagerError.NoError)
                {
                    result = GetConnection(dbPath, ref port, MYSQLBINARYVER);
                }
            }
            finally
            {
                UnregisterChannels();
            }

            // On any failure the port set by the service is replaced with the default again, so
            // callers never see a partial value.
            if (result != ConnectionManagerError.NoError)
            {
                port = Convert.ToString(IniFileReader.DEFAULT_START_PORT);
            }

            return result;
        }

        /// <summary>
        /// Turns a mapped drive path such as Z:\data into its UNC form and then splits it via
        /// MapUNCFilePath. Returns a Win32 code: NO_ERROR on success, ERROR_BAD_DEVICE when the UNC
        /// path cannot be split or its host cannot be resolved, or the API's own error.
        /// </summary>
        uint GetUniversalFilePath(string dbPath, ref string hostNam)
        {
            LogEngine.Instance.WriteLine("Mapping Universal File Path");
            UNIVERSAL_NAME_INFO lpBuffer = new UNIVERSAL_NAME_INFO();
            // The first call passes only the struct's size, which is usually too small because the
            // API writes the string data after the struct. It then reports ERROR_MORE_DATA and
            // sets lpBufferSize to the size it needs.
            uint lpBufferSize=(uint)Marshal.SizeOf(lpBuffer);

            uint result = 
                WNetGetUniversalName(dbPath,
                                     UNIVERSAL_NAME_INFO_LEVEL,
                                     ref lpBuffer,
                                     ref lpBufferSize);

            if (ERROR_MORE_DATA == result)
            {
                // Second attempt uses an unmanaged buffer of the requested size, so the struct and
                // its trailing string fit in one block.
                IntPtr p= Marshal.AllocHGlobal((int)lpBufferSize);

                try
                {
                    result = WNetGetUniversalName(dbPath,
                                                  UNIVERSAL_NAME_INFO_LEVEL,
                                                  p,
                                                  ref lpBufferSize);

                    if (result == NO_ERROR)
                    {
                        // Copy the struct out while the buffer is still allocated; the string
                        // pointer inside points into this same block.
                        lpBuffer=(UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(p,
                                                                             typeof(UNIVERSAL_NAME_INFO));
                    }
                }
                finally
                {
                    // Freed in finally so the block is released even if PtrToStructure throws.
                    Marshal.FreeHGlobal(p);	
                }
            }

            // Reached with NO_ERROR from either the first or the second call. Any other code is
            // returned unchanged, and StartClient filters it.
            if (result == NO_ERROR)
            {
                if (!MapUNCFilePath(lpBuffer.lpUniversalName,
                                    ref hostNam))
                {
                    result = ERROR_BAD_DEVICE;
                }
            }

            return result;
        }

        /// <summary>
        /// Splits a UNC path into host, share and remaining path, stores the share and path in
        /// fields, and resolves the host. Example: \\srv\share\a\b gives hostNam srv, m_shareName
        /// share, m_dbName a\b; \\srv\share gives m_dbName null.
        /// </summary>
        bool MapUNCFilePath(string dbUNCPath, ref string hostNam)
        {
            const string pathSeparator = "\\";
            char[] pathSeparatorArr = pathSeparator.ToCharArray();
            
            // m_dbName briefly holds the whole UNC path; every branch below overwrites it.
            m_dbName = string.Copy(dbUNCPath);
            // RemoveEmptyEntries drops the empty pieces produced by the leading double backslash,
            // so words[0] is the host.
            string[] words = m_dbName.Split(pathSeparatorArr, 
                                            StringSplitOptions.RemoveEmptyEntries);

            // hostNam is set before validation, so the caller gets the host even when false is
            // returned.
            hostNam = string.Copy(words[0]);

            LogEngine.Instance.WriteLine("Mapping UNC File Path");
            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("UNC Path: " + dbUNCPath);
            LogEngine.Instance.WriteLine("Host Name: " + hostNam);
            LogEngine.Instance.Unindent();

            //Spliting the file path must yield at least two words - host name and
            //shared folder name
            if (words.Length < 2)
            {
                // A path with only a host has no share, so both path fields are cleared.
                m_shareName = null;
                m_dbName = null;

                // The host is still resolved here, updating the cached address and port-read flag,
                // but the result is ignored and false is returned anyway.
                SetHostIPAddress(ref words[0]);

                //Cannot locate path on the host
                return false;
            }

            m_shareName = string.Copy(words[1]);
            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Shared Folder Name: " + m_shareName);
            LogEngine.Instance.Unindent();

            if(words.Length > 2)
            {
                // Rejoins every segment after the share with backslashes; for words [srv, share,
                // a, b] this starts at index 2 and joins 2 items into a\b.
                m_dbName = string.Join(pathSeparator, words, 2, words.Length - 2);
            }
            else
                m_dbName = null;

            // A host that DNS cannot resolve fails the mapping even though the path parts are
            // already stored.
            if(!SetHostIPAddress(ref words[0]))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the DriveType of the drive holding dbPath by matching its root against the roots
        /// of the local drives. A UNC root such as \\srv\share does not match any local drive, so
        /// it keeps the Network default. A mapped drive letter matches a drive that reports Network
        /// itself.
        /// </summary>
        public DriveType GetDriverType(ref string dbPath)
        {
            LogEngine.Instance.WriteLine("Getting Driver Type");
            DriveType result = DriveType.Network;
            //Get the root directory of the physical route
            DirectoryInfo info = new DirectoryInfo(dbPath);

            //Get all driver types
            DriveInfo[] driveInfo = DriveInfo.GetDrives();

            //Compare paths and get coresponding driver type
            foreach (DriveInfo di in driveInfo)
            {
                // Case-insensitive match, so c:\ and C:\ are the same root.
                if (string.Compare(di.RootDirectory.FullName,
                                   info.Root.FullName,
                                   true) == 0)
                {
                    result = di.DriveType;
                    break;
                }
            }

            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Driver Type: " + System.Enum.GetName(typeof(DriveType),
                                                                            result));
            LogEngine.Instance.Unindent();

            return result;
        }

        /// <summary>
        /// Resolves hostName via DNS, stores a literal address for the TCP URI, and decides whether
        /// the connection manager port must be read again. Returns false only when DNS throws
        /// SocketException; cached state is not touched then.
        /// </summary>
        private bool SetHostIPAddress(ref string hostName)
        {
            LogEngine.Instance.WriteLine("Getting Host IP Address");
            IPAddress[] ipAddresses = null;

            try
            {

                ipAddresses = Dns.GetHostAddresses(hostName);
            }
            catch (SocketException)
            {
                return false;
            }


            // Port is re-read when the host differs from the cached one or no port is cached.
            // Example: with the cache at srv and port 5000, a call for SRV skips the read; a call
            // for other reads again.
            if (string.Compare(m_hostName,
                               hostName,
                               true) != 0
                || m_hostConnectionMgrPort == -1)
            {
                m_bReadConnMgrPort = true;
            }
            else
            {
                m_bReadConnMgrPort = false;
            }

            // The new host is cached even if the port is not read yet, so the next comparison is
            // against this host.
            m_hostName = string.Copy(hostName);

            //IP V4 preffered
            IPAddress ipAddress = ipAddresses[0];
            // Takes the first IPv4 address; if there is none, the first address of any family
            // stays selected.
            foreach(IPAddress ip in ipAddresses)
            {
                if(ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                { 
                    ipAddress = ip;
                    break;
                }
            }

            if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                //Encode IP V6 Address
                m_hostAddress = string.Copy("[" + ipAddress.ToString() + "]");
            }
            else
            {
                m_hostAddress = string.Copy(ipAddress.ToString());
            }

            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Host Name: " + hostName);
            LogEngine.Instance.WriteLine("Host IP Address: " + m_hostAddress);
            LogEngine.Instance.Unindent();

            return true;
        }

        /// <summary>
        /// Classifies dbPath and sets m_bNetworkConnection, m_shareName, m_dbName and the host
        /// fields that later remote calls use. hostNam returns the resolved server host, or
        /// "localhost" for local drives. Must run before GetConnectionManagerService, since the
        /// endpoint choice depends on the state it sets.
        /// </summary>
        public ConnectionManagerError StartClient(string dbPath, ref string hostNam)
        {
            ConnectionManagerError result = ConnectionManagerError.NoError;
            DriveType driveType = GetDriverType(ref dbPath);

            LogEngine.Instance.WriteLine("Starting Connection Manager Client");
            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Database Path: " + dbPath);
            LogEngine.Instance.WriteLine("Driver Type: " + Enum.GetName(typeof(DriveType),
                                                                        driveType));
            LogEngine.Instance.Unindent();

            // Default for local paths; the network branches overwrite it through MapUNCFilePath.
            hostNam = "localhost";

            switch (driveType)
            {
                // Paths whose root has no usable drive are rejected before any network work.
                case DriveType.Unknown:
                case DriveType.NoRootDirectory:
                    return ConnectionManagerError.InvalidPath;

                case DriveType.Network: // UNC or Mapped Drive
                    // Two leading backslashes mark a UNC path, which is split directly; any other
                    // network path is taken as a mapped drive letter and converted first.
                    if (dbPath[0] == '\\' && dbPath[1] == '\\') // UNC path
                    {
                        if (!MapUNCFilePath(dbPath,
                                            ref hostNam))
                        {
                            return ConnectionManagerError.InvalidPath;
                        }
                    }
                    else // mapped drive case
                    {
                        uint err = GetUniversalFilePath(dbPath,
                                                        ref hostNam);

                        // Only these four codes reject the path; NO_ERROR and any other code fall
                        // through, and the path is then treated as a network connection.
                        switch (err)
                        {
                            case ERROR_MORE_DATA:
                            case ERROR_BAD_DEVICE:
                            case ERROR_NO_NETWORK:
                            case ERROR_NOT_CONNECTED:
                                return ConnectionManagerError.InvalidPath;
                        }
                    }

                    // Set only after a network path has been mapped, so a rejected path leaves the
                    // previous connection mode in place.
                    m_bNetworkConnection = true;
                    break;

                default:
                    m_bNetworkConnection = false;
                    // Local drives and removable, fixed or CD-ROM drives all take this branch; the
                    // service gets the full path over IPC and the share is left as it was.
                    m_dbName = string.Copy(dbPath);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds a proxy to the connection manager service: TCP to m_hostAddress for network
        /// connections, IPC to the local endpoint otherwise. Activator.GetObject only creates a
        /// proxy without contacting the service, so connection failures show up at the first remote
        /// call, where callers catch them. Returns NetworkError if creating the proxy throws.
        /// </summary>
        private ConnectionManagerError GetConnectionManagerService(out ConnectionManagerService ConnMgrServ)
        {
            StringBuilder pszPath = new StringBuilder(255);
            IniFileReader iniReader;

            // Used for TCP unless an ini-file port has been cached for the current host.
            int connManagerPort = IniFileReader.DEFAULT_CONNECTION_MANAGER_PORT;

			
			ConnMgrServ = null;

            LogEngine.Instance.WriteLine("Get Connection Manager Service");
            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Service on Network: " + m_bNetworkConnection.ToString());
            LogEngine.Instance.Unindent();

            try
            {
                if (m_bNetworkConnection)
                {
                    SHGetFolderPath(new IntPtr(0),
                                    32814,
                                    new IntPtr(0),
                                    0,
                                    pszPath);

                    // The ini file path comes from FilePath.Instance, not from the folder lookup
                    // above.
                    iniReader = new IniFileReader(FilePath.Instance.ConnectionManagerIniFile);
                    
                    // Reads the port only when SetHostIPAddress asked for it. The value lands in
                    // the static cache, so later calls for the same host skip the file.
                    if (m_bReadConnMgrPort)
                    {
						iniReader.ReadInitMachineMgrPort(m_hostName,
                                                            ref m_hostConnectionMgrPort);
                    }

                    // A port still at -1 after the read means none was found for this host, and
                    // the default stays.
                    if (m_hostConnectionMgrPort != -1)
                    {
                        connManagerPort = m_hostConnectionMgrPort;
                    }

                    LogEngine.Instance.Indent();
                    LogEngine.Instance.WriteLine("Host Address: " + m_hostAddress);
                    LogEngine.Instance.WriteLine("Port: " + connManagerPort.ToString());
                    LogEngine.Instance.Unindent();

                    ConnMgrServ = (ConnectionManagerService)Activator.GetObject(
                                                                typeof(ConnectionManagerService),
                                                                "tcp://" + m_hostAddress 
                                                                         + ":" 
                                                                         + connManagerPort.ToString() 
                                                                         + "/SimplyAccountingDatabaseConnectionManager");
                }
                else
                {
                    // Local connections always use the fixed IPC port name, with no host or port
                    // lookup.
                    ConnMgrServ = (ConnectionManagerService)Activator.GetObject(
                                                                typeof(ConnectionManagerService),
                                                                "ipc://localhost:SimplyAccountingDatabaseIPCSeverEnd/SimplyAccountingDatabaseConnectionManager");
                }
                
            }
            catch (ArgumentNullException e)
            {
                // Each proxy-creation failure is logged and reported as NetworkError instead of
                // being thrown.
                LogEngine.Instance.WriteException(e);
                return ConnectionManagerError.NetworkError;
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                LogEngine.Instance.WriteException(e);
                return ConnectionManagerError.NetworkError;
            }
            catch (MemberAccessException e)
            {
                LogEngine.Instance.WriteException(e);
                return ConnectionManagerError.NetworkError;
            }

            // A NoError result does not mean the service is reachable; only a remote call proves
            // that.
            return ConnectionManagerError.NoError;
        }

        /// <summary>
        /// Asks the service for a database server for the path set by StartClient and returns its
        /// port in dbPort. The dbPath argument itself is not sent; network calls use share and
        /// relative path, local ones use m_dbName.
        /// </summary>
        public ConnectionManagerError GetConnection(string dbPath,
                                                    ref string dbPort,
                                                    string dbVersion)
        {
            LogEngine.Instance.WriteLine("Get Database Connection");
            ConnectionManagerError result = ConnectionManagerError.NoError;
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            // Proxy creation failures end the call with that error before any remote work.
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                // The two remote overloads differ only in whether the share name is sent ahead of
                // the path.
                if (m_bNetworkConnection)
                {
                    result = ConnMgrServ.GetDbServer(ref identity,
                                                     m_shareName,
                                                     m_dbName,
                                                     ref dbPort,
                                                     dbVersion);
                }
                else
                {
                    result = ConnMgrServ.GetDbServer(ref identity,
                                                     m_dbName,
                                                     ref dbPort,
                                                     dbVersion);
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                // Socket error 10061 is reported as a service error; any other socket error counts
                // as a network error.
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Closes the server on dbPort and waits for the service's result.
        /// </summary>
        public ConnectionManagerError CloseDbServer(string dbPort, 
                                                    bool CheckConnections)
        {
            return CloseDbServer(dbPort, null, CheckConnections, true);
        }

        /// <summary>
        /// Closes the server found by path and waits; the path actually sent depends on the
        /// connection mode set by StartClient.
        /// </summary>
        public ConnectionManagerError CloseDbServerByPath(string dbPath, 
                                                            bool CheckConnections)
        {
            return CloseDbServer(null, dbPath, CheckConnections, true);
        }

        /// <summary>
        /// Asks the service to close the server on dbPort without waiting for a result, and always
        /// with the connection check enabled.
        /// </summary>
        public ConnectionManagerError SignalToCloseDbServer(string dbPort)
        {
            return CloseDbServer(dbPort, null, true, false);
        }

        /// <summary>
        /// Shared close logic: a non-null dbPort takes priority over dbPath; if both are null,
        /// nothing is sent and NoError is returned.
        /// </summary>
        private ConnectionManagerError CloseDbServer(string dbPort, 
                                                    string dbPath,
                                                    bool CheckConnections,
                                                    bool WaitForClose)
        {
            LogEngine.Instance.WriteLine("Closing Database Server");
            ConnectionManagerError result = ConnectionManagerError.NoError;
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                if (dbPort != null)
                {
                    if (WaitForClose)
                    {
                        result = ConnMgrServ.CloseDbServer(ref identity,
                                                            dbPort,
                                                           CheckConnections);
                    }
                    else
                    {
                        // Signal variant returns nothing, so the result stays NoError unless the
                        // call throws.
                        ConnMgrServ.SignalCloseDbServer(ref identity,
                                                        dbPort);
                    }
                }
                else if (dbPath != null)
                {
                    // Closing by path is only done when WaitForClose is true; the public wrappers
                    // always pass true for the path case.
                    if (WaitForClose)
                    {
                        // For network connections the stored share and relative path are sent
                        // instead of the dbPath argument.
                        if (m_bNetworkConnection)
                        {

                            result = ConnMgrServ.CloseDbServerByPath(ref identity,
                                                                     m_shareName,
                                                                     m_dbName,
                                                                     CheckConnections);
                        }
                        else
                        {
                            result = ConnMgrServ.CloseDbServerByPath(ref identity,
                                                                     dbPath,
                                                                     CheckConnections);
                        }
                    }
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Asks the service whether a database server is running for the path, returning the flag
        /// in serverRunning. Network connections send the stored share and relative path; local
        /// ones send dbPath as given.
        /// </summary>
        public ConnectionManagerError IsServerRunning(string dbPath, 
                                                      ref bool serverRunning)
        {
            LogEngine.Instance.WriteLine("Checking if Connection Manager Service is Running");
            ConnectionManagerError result = ConnectionManagerError.NoError;
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                if (m_bNetworkConnection)
                {
                    result = ConnMgrServ.IsServerRunning(ref identity,
                                                         m_shareName,
                                                         m_dbName,
                                                         ref serverRunning);
                }
                else
                {
                    result = ConnMgrServ.IsServerRunning(ref identity,
                                                         dbPath,
                                                         ref serverRunning);
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks that the service answers at all; a proxy alone does not prove this, so the remote
        /// Ping call is what can fail.
        /// </summary>
        public ConnectionManagerError Ping()
        {
            LogEngine.Instance.WriteLine("Pinging Connection Manager Service");
            ConnectionManagerError result = ConnectionManagerError.NoError;

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                ConnMgrServ.Ping();
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                LogEngine.Instance.WriteException(e);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Registers a TCP and an IPC client channel for Remoting. Registering a second channel
        /// with a name already in use throws RemotingException, so each loop retries with a new
        /// name.
        /// </summary>
        public void RegisterChannels()
        {
            LogEngine.Instance.WriteLine("Registering Connection Manager Channels");
            //Create Tcp channel
            m_TcpChannel = new TcpChannel();
            // Loops until registration succeeds; each failure makes a new channel named tcp plus a
            // random number from 0 to 9998.
            while(true)
            {
                try
                {
                    ChannelServices.RegisterChannel(m_TcpChannel, false);
                }
                catch(System.Runtime.Remoting.RemotingException)
                {
                    IDictionary prop = new Hashtable();
                    prop["name"] = "tcp" + new Random().Next(9999).ToString();
                    m_TcpChannel = new TcpChannel(prop, null, null);
                    continue;
                }
                break;
            }

            //Create ipc channel
            m_IpcChannel = new IpcChannel();
            // Same retry scheme for the IPC channel, with names from ipc0 to ipc9998.
            while(true)
            {
                try
                {
                    ChannelServices.RegisterChannel(m_IpcChannel, false);
                }
                catch(System.Runtime.Remoting.RemotingException)
                {
                    IDictionary prop = new Hashtable();
                    prop["name"] = "ipc" + new Random().Next(9999).ToString();
                    m_IpcChannel = new IpcChannel(prop, null, null);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Removes both channels registered by either RegisterChannels overload. Each removal has
        /// its own try, so a failure on the TCP channel still lets the IPC channel be removed, and
        /// errors for channels that are not registered are ignored.
        /// </summary>
        public void UnregisterChannels()
        {
            LogEngine.Instance.WriteLine("Unregistering Connection Manager Channels");
            //Release channels to reset counter
		    try
		    {
			    if (m_TcpChannel != null)
				    ChannelServices.UnregisterChannel(m_TcpChannel);
		    }
		    catch (System.Runtime.Remoting.RemotingException)
		    {
		    }

		    try
		    {
			    if (m_IpcChannel != null)
				    ChannelServices.UnregisterChannel(m_IpcChannel);
		    }
		    catch (System.Runtime.Remoting.RemotingException)
		    {
		    }
        }

        /// <summary>
        /// Asks the service to set permissions on the database files with the given extension,
        /// using the path parts from StartClient.
        /// </summary>
        public ConnectionManagerError SetMySQLDBPermissions(string dbFileExt)
        {
            ConnectionManagerError result = ConnectionManagerError.NoError;
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                if (m_bNetworkConnection)
                {
                    result = ConnMgrServ.SetMySQLDBPermissions(ref identity,
                                                                m_shareName,
                                                                m_dbName,
                                                                dbFileExt);
                }
                else
                {
                    result = ConnMgrServ.SetMySQLDBPermissions(ref identity,
                                                                m_dbName,
                                                                dbFileExt);
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Full sequence like GetConnectionInfo: register channels, classify filepath, get the
        /// proxy, and ask the service to grant the permissions. Returns the hostname through the
        /// ref argument.
        /// </summary>
        public ConnectionManagerError GrantGroupNPermission(string filepath, 
                                                            bool grantRead,
                                                            bool grantWrite, 
                                                            bool grantExecute,
                                                            bool grantRecursively,
                                                            ref string hostname)
        {
            ConnectionManagerError result = ConnectionManagerError.NoError;
            // Built before channel registration; it is a local table that needs no channel.
            Hashtable identity = CreateIdentity();

            RegisterChannels();
            try
            {
                result = StartClient(filepath, ref hostname);

                if (result != ConnectionManagerError.NoError)
                {
                    // Early returns inside try still run the finally, so channels are unregistered
                    // on every path.
                    return result;
                }

                ConnectionManagerService ConnMgrServ;
                result = GetConnectionManagerService(out ConnMgrServ);

                    if (result != ConnectionManagerError.NoError)
                    {
                        return result;
                    }

                // Network connections send share and relative path; local ones send m_dbName,
                // which StartClient set to the full path.
                if (m_bNetworkConnection)
                {
                    result = ConnMgrServ.GrantGroupNPermission(ref identity,
                                                               m_shareName,
                                                               m_dbName,
                                                               grantRead,
                                                               grantWrite,
                                                               grantExecute,
                                                               grantRecursively);
                }
                else
                {
                    result = ConnMgrServ.GrantGroupNPermission(ref identity,
                                                               m_dbName,
                                                               grantRead,
                                                               grantWrite,
                                                               grantExecute,
                                                               grantRecursively);
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }
            finally
            {
                UnregisterChannels();
            }

            return result;
        }

        /// <summary>
        /// Uses the lower constant so servers at 210 or later pass the check.
        /// </summary>
        public ConnectionManagerError CheckServerVersion()
        {
            return CheckServerVersion(CONNECTION_MANAGER_VERSION_210);
        }

        /// <summary>
        /// Fails with VersionMismatch when the client version is greater than the server's.
        /// Example: client 210 with server 240 passes; client 240 with server 230 fails.
        /// </summary>
        public ConnectionManagerError CheckServerVersion(int version)
        {
            LogEngine.Instance.WriteLine("Checking Connection Manager Versions");
            LogEngine.Instance.Indent();
            LogEngine.Instance.WriteLine("Client Version: " + version);
            LogEngine.Instance.Unindent();

            ConnectionManagerError result = ConnectionManagerError.NoError;

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                Int32 serverVersion = ConnMgrServ.GetAssemblyVersion();
                LogEngine.Instance.Indent();
                LogEngine.Instance.WriteLine("Server Version: " + serverVersion);
                LogEngine.Instance.Unindent();

                if (version > serverVersion)
                {
                    return ConnectionManagerError.VersionMismatch;
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                // A server that cannot answer the version call over Remoting is treated as
                // incompatible, not as a service error.
                result = ConnectionManagerError.VersionMismatch;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }
            catch (Exception exc)
            {
                // Any other exception also counts as a mismatch, so this method does not throw for
                // remote failures.
                LogEngine.Instance.WriteException(exc);
                result = ConnectionManagerError.VersionMismatch;
            }

            return result;
        }

        /// <summary>
        /// Returns the client constant, not the server version.
        /// </summary>
        public int GetAssemblyVersion()
        {
            return CONNECTION_MANAGER_VERSION;
        }

        /// <summary>
        /// Builds the fixed credential table sent by ref with each remote call that takes an
        /// identity; a new table is made per call so changes the service makes to one do not carry
        /// over.
        /// </summary>
        private Hashtable CreateIdentity()
        {
            Hashtable result = new Hashtable();
            result["domain"] = "DatabaseRemoteConnectionSimplyAccountingByExampleCo";
            result["username"] = "DatabaseConnectionManagerClient";
            result["password"] = "<password>";

            return result;
        }

        #endregion

        #region Posting Manager Support

        /// <summary>
        /// Get posting manager port number which has been allocated for specific year and program version.
        /// The management will start a new instance as need.
        /// </summary>
        /// <param name="dbPath">[in] Database folder path</param>
        /// <param name="dbPort">[out] Database service port number</param>
        /// <param name="dbVersion">[in] Binary database version</param>
        /// <param name="startPostingManagerVer">[in] Posting manager binary version</param>
        /// <param name="cdn">[in] Canadian legislation mode</param>
        /// <returns>Connection manager error code</returns>
        public ConnectionManagerError GetConnection(string dbPath,
                                                    ref string dbPort,
                                                    string dbVersion,
                                                    int startPostingManagerVer,
                                                    bool cdn)
        {
            // Gets the database port first; the transaction manager starts only if that succeeded.
            ConnectionManagerError result = GetConnection(dbPath,
                                                          ref dbPort,
                                                          dbVersion);
            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            // Zero or negative versions skip the start; StartTransactionManager's result is
            // ignored here.
            if (startPostingManagerVer > 0)
            {
                StartTransactionManager(startPostingManagerVer, cdn);
            }

            return result;
        }

        /// <summary>
        /// Start a posting manager instance for specific year
        /// </summary>
        /// <param name="year">[in] Year</param>
        /// <param name="cdn">[in] Canadian legislation mode</param>
        /// <returns>true: Connection manager supports posting manager</returns>
        public bool StartTransactionManager(int year, bool cdn)
        {
            // Exceptions from the remote calls below are not caught here and reach the caller.
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            if (GetConnectionManagerService(out ConnMgrServ) != ConnectionManagerError.NoError)
            {
                return false;
            }

            // Servers below version 220 are treated as lacking this feature; the && short-circuits
            // so StartTransactionManager is never called on them or for a year of zero or less.
            return ConnMgrServ.GetAssemblyVersion() >= 220 &&
                   (year > 0 && ConnMgrServ.StartTransactionManager(ref identity, year, cdn));
        }

        /// <summary>
        /// Get posting manager version
        /// </summary>
        /// <param name="year">[in] Year</param>
        /// <param name="cdn">[in] Canadian legislation mode</param>
        /// <param name="running">[out] Is manager running</param>
        /// <returns>Version number. Empty means no posting manager</returns>
        public string GetTransactionManagerVer(int year, bool cdn, out bool running)
        {
            // Set first so the out value is false on every early return.
            running = false;
            Hashtable identity = CreateIdentity();

            ConnectionManagerService ConnMgrServ;
            if (GetConnectionManagerService(out ConnMgrServ) != ConnectionManagerError.NoError)
            {
                return string.Empty;
            }

            // Same 220 gate as StartTransactionManager; an empty string means no transaction
            // manager was queried.
            if (ConnMgrServ.GetAssemblyVersion() >= 220 &&
                year > 0)
            {
                return ConnMgrServ.GetTransactionManagerVer(ref identity, year, cdn, out running);
            }

            return string.Empty;
        }

        /// <summary>
        /// Get database information, database path and port number
        /// </summary>
        /// <param name="databaseList">[out] Database list</param>
        /// <returns>Connection manager error code</returns>
        public ConnectionManagerError GetDatabaseList(out Dictionary<string, string> databaseList)
        {
            LogEngine.Instance.WriteLine("Getting Connection Manager Database List");
            Hashtable identity = CreateIdentity();
            ConnectionManagerError result = ConnectionManagerError.NoError;
            // Starts empty, so callers get an empty dictionary when the proxy fails or the server
            // is older than 220.
            databaseList = new Dictionary<string, string>();

            ConnectionManagerService ConnMgrServ;
            result = GetConnectionManagerService(out ConnMgrServ);

            if (result != ConnectionManagerError.NoError)
            {
                return result;
            }

            try
            {
                // Older servers leave the list empty and still return NoError.
                if (ConnMgrServ.GetAssemblyVersion() >= 220)
                {
                    databaseList = ConnMgrServ.GetDatabaseList(ref identity);
                }
            }
            catch (System.Runtime.Remoting.RemotingException ex)
            {
                LogEngine.Instance.WriteException(ex);
                result = ConnectionManagerError.DBServiceError;
            }
            catch (SocketException e)
            {
                LogEngine.Instance.WriteException(e);
                if (e.ErrorCode == 10061)
                {
                    result = ConnectionManagerError.DBServiceError;
                }
                else
                {
                    result = ConnectionManagerError.NetworkError;
                }
            }

            return result;
        }

        /// <summary>
        /// Create channels for test tools
        /// </summary>
        /// <param name="tcpName">tcp channel name</param>
        /// <param name="icpName">icp channel nam</param>
        public void RegisterChannels(string tcpName, string icpName)
        {
            // Registers channels with caller-chosen names. Null or the default names tcp and ipc
            // are replaced with fixed names so the default names stay free.
            LogEngine.Instance.WriteLine("Registering Connection Manager Channels");
            try
            {
                //Create Tcp channel
                IDictionary prop = new Hashtable();
                if (tcpName == null || 
                    tcpName.Equals("tcp"))
                {
                    prop["name"] = "MyTcpChannel";
                }
                else
                {
                    prop["name"] = tcpName;
                }
                m_TcpChannel = new TcpChannel(prop, null, null);
                ChannelServices.RegisterChannel(m_TcpChannel, false);

                //Create ipc channel
                prop = new Hashtable();
                if (icpName == null || 
                    icpName.Equals("ipc"))
                {
                    prop["name"] = "MyIpcChannel";
                }
                else
                {
                    prop["name"] = icpName;
                }
                m_IpcChannel = new IpcChannel(prop, null, null);
                ChannelServices.RegisterChannel(m_IpcChannel, false);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                // On a name clash both channels are removed and the random-name retry overload
                // takes over; channels created here but not registered are simply replaced.
                UnregisterChannels();
                RegisterChannels();
            }
        }

        /// <summary>
        /// Check wheather connection manager is run by Linux and mysqld process.
        /// </summary>
        /// <returns></returns>
        public bool IsConnectionManagerOnLinux()
        {
            // Proxy failure reads as not on Linux, not as an error.
            ConnectionManagerService ConnMgrServ;
            if (GetConnectionManagerService(out ConnMgrServ) != ConnectionManagerError.NoError)
            {
                return false;
            }

            // Servers below version 220 are never asked; remote exceptions are not caught and
            // reach the caller.
            return ConnMgrServ.GetAssemblyVersion() >= 220 &&
                   ConnMgrServ.IsConnectionManagerOnLinux();
        }

        #endregion

    }
}
