/*
 * Keeps the connection manager's settings: the database server port range, the manager's own port,
 * max connections, connection attempts and buffer pool size. The constructor seeds them with
 * defaults, ReadInitSettings loads them from the ini file, and WriteInitSettings saves them back.
 * Every read and write goes through IniFile.Instance with the path given to the constructor. The
 * "settings" section holds the configuration, "clients" maps host names to manager ports, and
 * "warnings" holds a note for people who edit the file. Each write method calls CreateIniFile
 * first so that the folder and file exist before anything is written.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using CyveVo.SimplyVerInfo;
namespace Simply.ConnectionManagerService
{
	/// <summary>
	/// -------------- NOTE -------------
	///        Linux, Window Compatible		        
	/// 
	/// Reader class that parse a .ini file for a specific format
	/// </summary>
	public class IniFileReader
	{
		/// <summary>
		/// These defaults serve both as the starting values and as the fallbacks when a key is
		/// missing or a read throws.
		/// </summary>
		public const int DEFAULT_START_PORT = 13540;
		public const int DEFAULT_END_PORT   = 13579;
		public const int DEFAULT_CONNECTION_MANAGER_PORT = 13531;
		public const int DEFAULT_MAX_CONNECTIONS  = 50;
		public const int DEFAULT_CONNECTION_ATTEMPTS = 4;
		public const int DEFAULT_BUFFER_POOL_SIZE    = 56;

		private string m_iniFile;
		private int    m_StartPort;
		private int    m_EndPort;
		private int    m_ConnectionMgrPort;
		private int    m_MaxConnections;
		private int    m_ConnectionAttempts;
		private int    m_BufferPoolSize;

		//section keys
		private string m_sSectionWarning;
		private string m_sSectionKey;
		/// <summary>
		/// Each key in this section is a host name and its value is that host's connection manager
		/// port, plus an optional Default_Port entry.
		/// </summary>
		private string m_sSectionPorts;
		
		//config keys
		private string m_sKeyStartPort;
		private string m_sKeyEndPort;
		private string m_sKeyConnMgr;
		private string m_sKeyMaxConnections;
		private string m_sKeyConnectionAttempts;
		private string m_sKeyBufferPoolSize;

		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath); 

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="filename">name of .ini file</param>
		public IniFileReader( string filename )
		{
			// set to defaults
			m_iniFile = filename;
			m_StartPort = DEFAULT_START_PORT;
			m_EndPort   = DEFAULT_END_PORT;
			m_ConnectionMgrPort = DEFAULT_CONNECTION_MANAGER_PORT;
			m_MaxConnections  = DEFAULT_MAX_CONNECTIONS;
			m_ConnectionAttempts = DEFAULT_CONNECTION_ATTEMPTS;
			m_BufferPoolSize     = DEFAULT_BUFFER_POOL_SIZE;
		
			//section keys
			m_sSectionWarning = "warnings";
			m_sSectionKey     = "settings";
			m_sSectionPorts   = "clients";
		
			//config keys
			m_sKeyStartPort   = "Start Port";
			m_sKeyConnMgr     = "Connection Manager Port";
			m_sKeyEndPort     = "End Port";
			m_sKeyMaxConnections    = "Max Connections";
			m_sKeyConnectionAttempts = "Connection Attempts";
			m_sKeyBufferPoolSize    = "Buffer Pool Size";

		}
		//-------- Properties --------------
		public int DatabaseServerStartPort 
		{
			get
			{
				return m_StartPort;
			}
			set
			{
				// A value outside 1024..65535 becomes 1024; for example 80 is stored as 1024 and
				// 70000 also becomes 1024.
				if( value < 1024 || value > 65535)
				{
					value = 1024;
				}
				m_StartPort = value;
			}
		}

		public int DatabaseServerEndPort 
		{
			get
			{
				return m_EndPort;
			}
			set
			{
				// Here an out-of-range value becomes 65535 instead, so 500 is stored as 65535.
				if( value < 1024 || value > 65535)
				{
					value = 65535;
				}
				m_EndPort = value;
			}
		}

		/// <summary>
		/// Has no setter; only ReadInitSettings or the constructor changes it.
		/// </summary>
		public int ConnectionManagerPort
		{
			get
			{
				return m_ConnectionMgrPort;
			}
		}

		public int MaxConnections
		{
			get
			{
				return m_MaxConnections;
			}
			set
			{
				m_MaxConnections = value;
			}
		}

		public int ConnectionAttempts
		{
			get
			{
				return m_ConnectionAttempts;
			}
			set
			{
				m_ConnectionAttempts = value;
			}
		}

		public int BufferPoolSize
		{
			get
			{
				return m_BufferPoolSize;
			}
			set
			{
				m_BufferPoolSize = value;
			}
		}
		//--------------------------------------------------------
		public void ReadInitSettings() 
		{
			try 
			{
				// When the file is missing, the fields keep whatever values they already hold and
				// are not reset to defaults. Values read from the file go straight into the
				// fields, so the range checks in the port setters do not apply to them.
				if(File.Exists(m_iniFile))
				{
					m_StartPort  = IniReadInt(m_sSectionKey, m_sKeyStartPort, DEFAULT_START_PORT);
					m_EndPort    = IniReadInt(m_sSectionKey, m_sKeyEndPort, DEFAULT_END_PORT);
					m_ConnectionMgrPort = IniReadInt(m_sSectionKey, m_sKeyConnMgr, DEFAULT_CONNECTION_MANAGER_PORT);
					m_MaxConnections    = IniReadInt(m_sSectionKey, m_sKeyMaxConnections, DEFAULT_MAX_CONNECTIONS);
					m_ConnectionAttempts = IniReadInt(m_sSectionKey, m_sKeyConnectionAttempts, DEFAULT_CONNECTION_ATTEMPTS );
					m_BufferPoolSize     = IniReadInt(m_sSectionKey, m_sKeyBufferPoolSize, DEFAULT_BUFFER_POOL_SIZE);
				}
			} 
			catch 
			{
				// Any exception resets all six values, including any that were read successfully
				// before the failure.
				m_StartPort = DEFAULT_START_PORT;
				m_EndPort   = DEFAULT_END_PORT;
				m_ConnectionMgrPort = DEFAULT_CONNECTION_MANAGER_PORT;
				m_MaxConnections    = DEFAULT_MAX_CONNECTIONS;
				m_ConnectionAttempts = DEFAULT_CONNECTION_ATTEMPTS ;
				m_BufferPoolSize     = DEFAULT_BUFFER_POOL_SIZE;
			}
		}

		public void WriteInitSettings()
		{
			
			// make sure this directory exists
			CreateIniFile();
			
			// The note is stored under the key "1" so that it appears in the file for anyone
			// editing the ports by hand.
			IniWriteString(m_sSectionWarning, "1", "  It is strongly suggested to reboot the computer after the ports are changed");

			IniWriteString(m_sSectionKey, m_sKeyStartPort, m_StartPort.ToString() );
			IniWriteString(m_sSectionKey, m_sKeyEndPort, m_EndPort.ToString());
			IniWriteString(m_sSectionKey, m_sKeyConnMgr, m_ConnectionMgrPort.ToString());
			IniWriteString(m_sSectionKey, m_sKeyMaxConnections, m_MaxConnections.ToString());
			IniWriteString(m_sSectionKey, m_sKeyConnectionAttempts, m_ConnectionAttempts.ToString());
			IniWriteString(m_sSectionKey, m_sKeyBufferPoolSize, m_BufferPoolSize.ToString());
		}

		/// <summary>
		/// Falls back through the host's own entry, then clients/Default_Port, then the settings
		/// manager port, then the built-in default, using -1 as the "missing" marker. It returns
		/// true only when the host has its own entry or the file does not exist. For example, if
		/// host "srv1" is absent and Default_Port=14000, port becomes 14000 and the method returns
		/// false. An exception gives the default port and false.
		/// </summary>
		public bool ReadInitMachineMgrPort(string host, ref int port)
		{
			bool bFileOK = true;
			port = DEFAULT_CONNECTION_MANAGER_PORT;
			try 
			{
				if(File.Exists(m_iniFile))
				{
					port = IniReadInt(m_sSectionPorts, host, -1);
					if(port == -1)
					{
						port = IniReadInt(m_sSectionPorts, "Default_Port", -1);
						bFileOK = false;
						if(port == -1)
						{
							port = IniReadInt(m_sSectionKey, m_sKeyConnMgr, -1);
							if(port == -1)
							{
								port = DEFAULT_CONNECTION_MANAGER_PORT;
							}
						}
					}
				}
			}
			catch 
			{
				bFileOK = false;
				port = DEFAULT_CONNECTION_MANAGER_PORT;
			}
			return bFileOK;
		}

		/// <summary>
		/// This writes the per-host entry, which ReadInitMachineMgrPort checks first.
		/// </summary>
		public void WriteInitMachineMgrPort(string host, int port)
		{
			// make sure this directory exists
			CreateIniFile();
			
			IniWriteString(m_sSectionPorts, host, port.ToString());
		
		}
		/// <summary>
		/// Both outputs are set to defaults before the try. If the file is missing they stay at the
		/// defaults. If the second read throws, connectionAttempts keeps the value from the file
		/// while bufferPoolSize stays at its default.
		/// </summary>
		public void ReadConnectionManagerParameters(ref int connectionAttempts, ref int bufferPoolSize)
		{
			connectionAttempts = DEFAULT_CONNECTION_ATTEMPTS;
			bufferPoolSize     = DEFAULT_BUFFER_POOL_SIZE;
			try 
			{
				if(File.Exists(m_iniFile))
				{
					connectionAttempts = IniReadInt(m_sSectionKey, m_sKeyConnectionAttempts, DEFAULT_CONNECTION_ATTEMPTS);
					bufferPoolSize     = IniReadInt(m_sSectionKey, m_sKeyBufferPoolSize, DEFAULT_BUFFER_POOL_SIZE);
				}
			} 
			catch 
			{

			}
		}
		public void WriteConnectionManagerParameters(int connectionAttempts, int bufferPoolSize)
		{
			// make sure this directory exists
			CreateIniFile();
			
			IniWriteString(m_sSectionKey, m_sKeyConnectionAttempts, connectionAttempts.ToString());
			IniWriteString(m_sSectionKey, m_sKeyBufferPoolSize,     bufferPoolSize.ToString());
		}


		/// <summary>
		/// These three wrappers pass this reader's file path to IniFile.Instance, so callers supply
		/// only the section, key and value or default.
		/// </summary>
		public void IniWriteString(string section, string key, string value)
		{
			IniFile.Instance.WriteIniString(section, key, value, m_iniFile);
		}

		public string IniReadString(string section, string key, string def)
		{
			return IniFile.Instance.GetIniString(section, key, def, m_iniFile);
		}

		public int IniReadInt(string section, string key, int def)
		{
			return IniFile.Instance.GetIniInteger(section, key, def, m_iniFile);
		}
		//---------- Private Methods ----------------------
		private void CreateIniFile() 
		{
			// make sure this directory exists
			try 
			{
              // Failures while creating the folder or file are swallowed, and the write that
              // follows still runs.
              string directoryToCheck = Path.GetDirectoryName(m_iniFile);
              if (!Directory.Exists(directoryToCheck)) 
						  {
				  			Directory.CreateDirectory(directoryToCheck);
						  }
              if(!File.Exists(m_iniFile))
						  {
                // File.Create returns an open stream; closing it at once releases the handle so
                // the ini writes that follow can open the file.
                FileStream fs = File.Create( m_iniFile );
                fs.Close();
						  }
            }
			catch (Exception) 
			{
			}
		}
	} // end of class
}
