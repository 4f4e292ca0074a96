using System;
using System.Threading;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Timers;

namespace Simply.ConnectionManagerService
{
    /// <summary>
    /// Singleton that starts, tracks and closes database server instances. All state is static, and
    /// the Mutex "mut" guards m_DbServers and the port manager across the poll timer threads and
    /// callers.
    /// </summary>
    public sealed class DatabaseServerInstanceManager
	{
		private static DatabaseServerInstanceManager m_DatabaseServerInstMgr = null;
        private static DatabasePortManager m_dbPortMgr;
		private static Dictionary<string, DatabaseServerInst> m_DbServers;

		private static int m_DatabaseServerInstMgrPort;

		private static int m_maxConnections;
		private static int m_currConnections;
        private static int m_totalDBConnections;

		private static object m_SyncLock = new object();
		private static object m_SyncLock_Add_Connection = new object();
		private static object m_SyncLock_Delete_Connection = new object();

        private static System.Timers.Timer m_PollingTimer;

        private static Mutex mut = new Mutex();
        private static string m_dbPortToCompare = null;



		// note: instance constructor is private so that an instance
		// of this object cannot be created outside of this class
		private DatabaseServerInstanceManager()
		{
			m_DbServers = new Dictionary<string, DatabaseServerInst>();
			m_DbServers.Clear();

            //  Default port
			m_DatabaseServerInstMgrPort = IniFileReader.DEFAULT_CONNECTION_MANAGER_PORT;

			m_maxConnections = 0;
			m_currConnections = 0;
            m_totalDBConnections = 0;

            // Create a polling timer running every 30 seconds
            m_PollingTimer = new System.Timers.Timer(30000);
            // Hook up the Elapsed event for the timer.
            m_PollingTimer.Elapsed += new ElapsedEventHandler(OnTimedPoll);
            m_PollingTimer.AutoReset = true;
            m_PollingTimer.Enabled = true;

            // This is the port manager that is used internally for the Database Server Instances
            m_dbPortMgr = new DatabasePortManager(IniFileReader.DEFAULT_START_PORT, IniFileReader.DEFAULT_END_PORT);
		}

		/// <summary>
		/// The lock makes sure only one instance is ever built. The constructor resets every static
		/// field and starts the 30 second poll timer, so it must run exactly once.
		/// </summary>
		public static DatabaseServerInstanceManager CreateInstance()
		{
			lock (m_SyncLock)
			{
				if (m_DatabaseServerInstMgr == null)
				{
					m_DatabaseServerInstMgr = new DatabaseServerInstanceManager();
				}
				return m_DatabaseServerInstMgr;
			}
		}

		public int DatabaseServerInstanceManagerPort
		{
			// write only property for port number
			set
			{
				// max port number
				if (value >= 1024 && value <= 65535)
				{
					m_DatabaseServerInstMgrPort = value;
				}
			}
		}

		public int MaxConnections
		{
			// write only property for max allow connections
			set
			{
				m_maxConnections = value;
			}
		}
			
        public int TotalDBConnections
        {
            // read only property for current total connections
            get
            {
                return m_totalDBConnections;
            }
        }


        // Query Now
        public void PollNow(string dbPort)
        {
            // Save off the port
            m_dbPortToCompare = String.Copy(dbPort);
            // A one-shot 1 ms timer runs OnTimedPoll on a timer thread, so the caller returns
            // without waiting for the poll to finish.
            System.Timers.Timer tmpTimer = new System.Timers.Timer(1);   //  Set to 1 millis
            // Hook up the Elapsed event for the timer.
            tmpTimer.Elapsed += new ElapsedEventHandler(OnTimedPoll);
            tmpTimer.AutoReset = false;
            tmpTimer.Start();

        }
        // The polling
        private void OnTimedPoll(Object source, ElapsedEventArgs e)
        {
            // Set dictionaries
            Dictionary<string, DatabaseServerInst> tmpDBServerList = new Dictionary<string, DatabaseServerInst>();

            int numConnections = 0;
            int total = 0;

            // If there's a dbPort to compare, then get it
            string myDBPort = null;
            // The pending port is taken and cleared by whichever poll runs next, whether it comes
            // from the one-shot timer or the periodic one. Only one pending port can be queued at
            // a time.
            if (m_dbPortToCompare != null)
            {
                myDBPort = String.Copy(m_dbPortToCompare);
                m_dbPortToCompare = null;
            }
            // Copy the database server list over
            tmpDBServerList.Clear();
            // Copies the entries under the mutex because CloseServer removes entries from
            // m_DbServers during the loop below. Removing them while enumerating the live
            // dictionary would make the enumerator throw.
            mut.WaitOne();
            foreach (KeyValuePair<string, DatabaseServerInst> dbInstance in m_DbServers)
            {
                tmpDBServerList.Add(dbInstance.Key, dbInstance.Value);
            }
            mut.ReleaseMutex();

            // Loop through the result looking for Database Servers that need to be closed
            foreach (KeyValuePair<string, DatabaseServerInst> dbInstance in tmpDBServerList)
            {
                if (myDBPort == null || dbInstance.Value.Port == myDBPort)
                {
                    // A Mutex can be re-acquired by the thread that already owns it, so the
                    // WaitOne inside CloseServer does not block here.
                    mut.WaitOne();
                    // The entry is checked again because another thread may have closed this
                    // server after the snapshot was taken.
                    if (IsServerRunning(dbInstance.Key))
                    {
                        numConnections = dbInstance.Value.GetNumUserConnections();
                        total = numConnections + total;
                        // Gives each server a grace poll. The first poll only sets Connected, and
                        // a later poll closes the server if it finds zero user connections. For
                        // example, a server started just before poll 1 is marked on poll 1 and
                        // closed on poll 2 if it is idle, at least 30 s later.
                        if (dbInstance.Value.Connected == false)
                        {
                            dbInstance.Value.Connected = true;
                        }
                        else
                        {
                            if (numConnections == 0)
                            {
                                // Close the db server
                                CloseServer(dbInstance.Key, false);
                            }
                        }
                    }
                    mut.ReleaseMutex();
                }
            }
            // When PollNow limited this poll to one port, the total holds only that port's
            // connection count.
            m_totalDBConnections = total;
        }


        /// <summary>
        /// Looks up a server by database folder. It returns its port key in portnum and does a
        /// case-insensitive compare against the stored Path, which always ends with the separator.
        /// An empty long folder name returns false and leaves portnum unchanged.
        /// </summary>
        public bool IsServerRunning(string dbPath, ref string portnum)
        {
            // Make sure the path is valida nd converted to uniform "\"
            string longFolderName = DatabaseServerInst.ToLongFolderName(dbPath);
            if (longFolderName.Equals(String.Empty))
            {
                return false;
            }

            portnum = null;
            mut.WaitOne();
            foreach (KeyValuePair<string, DatabaseServerInst> dbInstance in m_DbServers)
            {
                if (String.Compare(dbInstance.Value.Path, (longFolderName.EndsWith(FilePath.Instance.FilePathSeparator.ToString()) == true ?
                    longFolderName : (longFolderName + FilePath.Instance.FilePathSeparator)), true) == 0)
                {
                    portnum = String.Copy(dbInstance.Key);
                    mut.ReleaseMutex();
                    return true;
                }
            }
            mut.ReleaseMutex();
            return false;
        }

		private Boolean IsServerRunning(string portnum)
		{
            foreach (KeyValuePair<string, DatabaseServerInst> dbInstance in m_DbServers)
			{
				if (dbInstance.Key == portnum)
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// m_currConnections counts start requests in progress, not user connections. With
		/// MaxConnections left at its default of 0, every request is rejected with
		/// Error_ConnectionMgr_TooMany.
		/// </summary>
		public ConnectionManagerError StartServer(string dbPath, ref string portNumber, string dbVersion,
			ConnectionManagerParameters parameters)
		{
			ConnectionManagerError retVal = ConnectionManagerError.No_Error;

			//  We need to check the counts as well

			lock (m_SyncLock_Add_Connection)
			{
				if (m_currConnections >= m_maxConnections)
				{
					retVal = ConnectionManagerError.Error_ConnectionMgr_TooMany;
				}
				else
				{
					m_currConnections++;
				}
			}
			//  Error?  Return to the caller
			if (retVal == ConnectionManagerError.Error_ConnectionMgr_TooMany)
                return retVal;

            // Start the server. first look for db folder path existance.
            mut.WaitOne();

            //  Is a server is already running with this database?
            if (IsServerRunning(dbPath, ref portNumber) == false)
            {
                // Create an instance
                DatabaseServerInst dbServerInst = new DatabaseServerInst(dbVersion);

                // A start that times out is still registered, so its port is tracked and the
                // server can be closed later.
                retVal = dbServerInst.StartServer(m_dbPortMgr, dbPath, ref portNumber, parameters);
                if (retVal == ConnectionManagerError.No_Error || retVal == ConnectionManagerError.Error_MySQL_Timeout)
                {
                    m_DbServers.Add(portNumber, dbServerInst);
                }
            }

            mut.ReleaseMutex();

			// Releases the start-request slot whatever the start outcome was.
			lock (m_SyncLock_Delete_Connection)
			{
				m_currConnections--;
				if (m_currConnections < 0)
				{
					//  Yeah, it's a bug that this happened...
					m_currConnections = 0;
				}
			}


			return retVal;
        }


		/// <summary>
		/// Removes the entry only when the close succeeds, so a failed close leaves the server
		/// tracked. An unknown port returns No_Error.
		/// </summary>
		public ConnectionManagerError CloseServer(string portNumber, bool bCheckConnections)
		{
            ConnectionManagerError retVal = ConnectionManagerError.No_Error;
            mut.WaitOne();
            // need to check whether the process exists.
            if (IsServerRunning(portNumber) == true)
            {
                DatabaseServerInst myServer;
                if (m_DbServers.TryGetValue(portNumber, out myServer))
                {
                    retVal = myServer.CloseServer(m_dbPortMgr, bCheckConnections);
                    if (retVal == ConnectionManagerError.No_Error)
                    {
                        m_DbServers.Remove(portNumber);
                    }
                }
            }
            mut.ReleaseMutex();

			return retVal;
        }

        
		/// <summary>
		/// Same as CloseServer, but the port is first found from the database folder path.
		/// </summary>
		public ConnectionManagerError CloseServerByPath(string path, bool bCheckConnections)
        {
            ConnectionManagerError retVal = ConnectionManagerError.No_Error;
			string  portNumber = null;

			//  Get the portnum
			mut.WaitOne();
			if (IsServerRunning(path, ref portNumber) == true)
			{
                DatabaseServerInst myServer;
                if (m_DbServers.TryGetValue(portNumber, out myServer))
				{
					retVal = myServer.CloseServer(m_dbPortMgr, bCheckConnections);
					if (retVal == ConnectionManagerError.No_Error)
					{
						m_DbServers.Remove(portNumber);
					}
				}
			}
			mut.ReleaseMutex();
			return retVal;
		}


        /// <summary>
        /// Returns null when no server is registered on that port.
        /// </summary>
        public DatabaseServerInst GetOneDbServer(string portNumber)
        {
            DatabaseServerInst value;
            if (m_DbServers.TryGetValue(portNumber, out value))
            {
                return value;
            }
            return null;
        }


		public void SetDatabaseServerPortRange(int minRange, int maxRange)
		{
            m_dbPortMgr.SetDatabaseServerPortRange(minRange, maxRange);
		}

		public int NumServerOn()
		{
			return m_DbServers.Count;
        }

        /// <summary>
        /// Values outside 1024..65535 are ignored without any error.
        /// </summary>
        public int PortUsed
		{
			get
			{
				return m_DatabaseServerInstMgrPort;
			}
			set
			{
				// Allow only specific range of port numbers
				if (value >= 1024 && value <= 65535)
				{
					m_DatabaseServerInstMgrPort = value;
				}
			}
        }

        private int NumRunningServers()
        {
            // Passes the width of the range. With the defaults 13540..13579, that is 39.
            return MySqlInfo.Instance.GetNumServerRunning(m_dbPortMgr.EndPort - m_dbPortMgr.StartPort);
        }

        // Check whether there is any live database server. this routine is executed
        // right after the parent process is re-started.
        public void CheckServerStatus()
        {
            string dbPath = null;
            string baseDir = null;
            int portNum;
            int numFound = 0;

            bool bAllFound = false;

            mut.WaitOne();
            numFound = NumRunningServers();

            // This indicates nothing is running
            if (numFound == 0)
            {
                bAllFound = true;
            }

            // Check the server. These servers are started by this service program.
            for (portNum = m_dbPortMgr.StartPort; (!bAllFound) && (portNum <= m_dbPortMgr.EndPort); portNum++)
            {
                // Tell us whether there is a live server
                if (m_dbPortMgr.IsPortOccupied(portNum))
                {
                    DatabaseServerInst tmpServer = new DatabaseServerInst();
                    // Check database path using port number
                    if (tmpServer.CheckDatabaseStatus(portNum.ToString(), ref dbPath, ref baseDir))
                    {
                        // Path is stored with a trailing separator so the path lookup in
                        // IsServerRunning matches it.
                        tmpServer.BaseDir = String.Copy(baseDir);
                        if (dbPath.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
                        {
                            tmpServer.Path = String.Copy(dbPath);
                        }
                        else
                        {
                            tmpServer.Path = String.Copy(dbPath + FilePath.Instance.FilePathSeparator);
                        }
                        tmpServer.Port = String.Copy(portNum.ToString());
                        tmpServer.DatabaseName = DatabaseServerInst.GetDatabaseName(dbPath);
                        // Add it to the dictionary
                        m_DbServers.Add(portNum.ToString(), tmpServer);

                        // Add the port to the list of "in use" ports so it won't be used elsewhere
                        m_dbPortMgr.AddUsedPort(portNum.ToString());
                        // Decrement the count on servers found, so we can easily break
                        numFound--;
                        if (numFound == 0)
                        {
                            bAllFound = true;
                        }
                    }
                }
            }
            mut.ReleaseMutex();
        }

        /// <summary>
        /// Closes every tracked server and stops at the first failure. Servers not yet closed stay
        /// in m_DbServers, and the mutex is released on both paths.
        /// </summary>
        public ConnectionManagerError CloseActiveServers()
        {
            ConnectionManagerError retVal = ConnectionManagerError.No_Error;
            Dictionary<string, DatabaseServerInst> m_tmpList = new Dictionary<string, DatabaseServerInst>();

            m_tmpList.Clear();
            mut.WaitOne();
            foreach (KeyValuePair<string, DatabaseServerInst> tmpServer in m_DbServers)
            {
                m_tmpList.Add(tmpServer.Key, tmpServer.Value);
            }

            // Loop through tmpList, closing database servers
            foreach (KeyValuePair<string, DatabaseServerInst> tmpServer in m_tmpList)
            {
                retVal = tmpServer.Value.CloseServer(m_dbPortMgr, false);
                if (retVal == ConnectionManagerError.No_Error)
                {
                    m_DbServers.Remove(tmpServer.Key);
                }
                else
                {
                    mut.ReleaseMutex();
                    return retVal;
                }
            }
            mut.ReleaseMutex();
            return retVal;
        }


        /// <summary>
        /// Returns a copy mapping each port key to its database folder.
        /// </summary>
        public Dictionary<string, string> GetDatabaseList()
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            mut.WaitOne();
            foreach (KeyValuePair<string, DatabaseServerInst> tmpServer in m_DbServers)
            {
                retVal.Add(tmpServer.Key, tmpServer.Value.Path);
            }
            mut.ReleaseMutex();
            return retVal;
        }
    } // end of DatabaseServerInstanceManager class
}
