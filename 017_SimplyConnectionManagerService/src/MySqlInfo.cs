/*
 * Supplies the platform-specific details for starting, addressing and counting the per-database
 * MySQL server processes. Instance picks the Linux or Windows subclass on first access from
 * Environment.OSVersion.Platform and then reuses it. Each server is identified by its port, and
 * that port also names its socket or pipe as "SimplyMySql" plus the port. The start arguments,
 * connection string and mysqladmin arguments therefore all agree when they are given the same
 * port.
 */
using System;
namespace Simply.ConnectionManagerService
{
		/// <summary>
		/// db Info for mysql
		/// </summary>
		public abstract class MySqlInfo
		{
			//-------------------------
			private const string DEFAULT_MYSQLDINARYVER = "5.0.38";
			// static variables
			private static MySqlInfo m_mySqlInfo;

			// properties
			public abstract string MySqldProcessName //--lib 
			{  get;	}

			/// <summary>
			/// These are relative paths, under the binary base directory from
			/// GetDefaultMySqlBinaryBaseDir.
			/// </summary>
			public abstract string MySqldCommand //---lib 
			{	get; }

			public abstract string MySqlAdminCommand //----lib 
			{	get;	}

		// methods 
			public abstract string GetDefaultMySqlBinaryBaseDir(string dbVersion);//---lib

			public abstract string GetTransactionManagerFileName (int year, bool cdn); //---lib

			public abstract string GetConnectionString(string dataPath,string portNum); //----lib

			public abstract string GetMySqlAdminProcessArgs(string dataPath,string port, string command);//-----lib
		

			/// <summary>
			/// basedir and the data path are joined with file names here, so each subclass defines
			/// its own rule for trailing separators.
			/// </summary>
			public abstract string GetStartServerArgs(string basedir, string path, string port, ConnectionManagerParameters parameters); //----lib

			/// <summary>
			/// defNumServer is the value returned when the count cannot be taken.
			/// </summary>
			public abstract int GetNumServerRunning(int defNumServer); //-----lib

		//--------------------------------
		protected MySqlInfo()
		{
			// Runs before Instance stores the new object, so the cache ends up holding the newly
			// built instance.
			m_mySqlInfo = null;
		}

		public static MySqlInfo Instance
		{
			get
			{
				if (m_mySqlInfo == null)
				{			
					if (Environment.OSVersion.Platform == PlatformID.Unix)
						m_mySqlInfo = new LinuxMySqlInfo();
					else
						m_mySqlInfo = new WinsMySqlInfo();
				}
				return m_mySqlInfo;
			}
		}
		private class WinsMySqlInfo: MySqlInfo
		{
			// properties
			public override string MySqldProcessName
			{
				get
				{
					return "mysqld-nt"; 
				}

			}
			
			public override string MySqldCommand
			{
				get
				{
					return "mysql\\mysqld-nt.exe";
				}
			}

			public override string MySqlAdminCommand
			{
				get
				{
					return "mysql\\mysqladmin.exe";
				}
			}

			public WinsMySqlInfo()
			{

			}
			public override string GetDefaultMySqlBinaryBaseDir(string dbVersion)
			{
				// For example, with dbVersion "5.0.38" this gives "<Program
				// Files>\Winsim\ConnectionManager\MySqlBinary\5.0.38\", ending with a separator.
				return GetProgramFileDirectory() + @"\Winsim\ConnectionManager\MySqlBinary\" + dbVersion + @"\";
			}

			public override string GetTransactionManagerFileName(int year, bool cdn)
			{
				// For example, year 5 with cdn false gives "...\Winsim\TransactionManager5 -
				// US\CyveVo.TransactionManager.exe".
				return GetProgramFileDirectory() + @"\Winsim\TransactionManager" + year.ToString() + " - " + (cdn?"CDN":"US") + @"\CyveVo.TransactionManager.exe";
			}

			public override string GetConnectionString(string dataPath,string portNum)
			{
				// dataPath is not used here. The port appears both as Port and inside the socket
				// name, so it matches a server started with the same port.
				return "DRIVER={MySQL ODBC 3.51 Driver};SERVER=;DATABASE=simply;UID=winsim;PWD=YOUR_DB_PASSWORD;Port=" + portNum + ";Socket=SimplyMySql" + portNum + ";OPTION=3";
			}

			public override string GetMySqlAdminProcessArgs( string dataPath, string port, string command) 
			{
				return " --user=winsim --password=YOUR_DB_PASSWORD --port=" + port + " --socket=\"SimplyMySql" + port + "\" " + command;
			}

			public override string GetStartServerArgs(string basedir, string path, string port, ConnectionManagerParameters parameters)
			{
				// basedir must already end with a separator because "dbengine.ini" is appended
				// directly. path must not end with one because "\\process.pid" and
				// "\\errorlog.txt" add their own. Named pipes are enabled with the same name that
				// GetConnectionString uses.
				return " --defaults-file=\"" + basedir + "dbengine.ini\" --datadir=\""  
					+ path + "\" --pid-file=\"" + path + "\\process.pid\" --log-error=\""
					+ path + "\\errorlog.txt\" --port=" + port + " --enable-named-pipe --socket=\"SimplyMySql" + port + "\" --innodb_buffer_pool_size=" + parameters.BufferPoolSizeString;
			}

		    public override int GetNumServerRunning(int defNumServer)
		    {
			    try
			    {
                  // This counts every process on the machine with this name, not only servers
                  // started by this code. If the call throws, defNumServer is returned.
                  return System.Diagnostics.Process.GetProcessesByName(MySqldProcessName).Length;
			    }
			    catch
			    {
				   
			    }
			    return defNumServer;
		    }

		    private string GetProgramFileDirectory()
		    {
			    object path = null;
			    // On major version 6, "ProgramFilesDir (x86)" is tried first, and if that value is
			    // absent the method falls back to "ProgramFilesDir". If the registry key itself is
			    // missing, the fixed path below is used.
			    bool bWow = ( 6 == System.Environment.OSVersion.Version.Major );
			    Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
			    Microsoft.Win32.RegistryKey pathKey = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");

			    if ( pathKey != null )
			    {
				    if ( bWow )
				    {
					    path = pathKey.GetValue("ProgramFilesDir (x86)");
					    if ( path == null )
					    {
						    bWow = false;
					    }
				    } 

				    if ( !bWow )
				    {
					    path = pathKey.GetValue("ProgramFilesDir");
				    }
				    pathKey.Close();
			    }

			    if ( path != null )
			    {
				    return (string) path;
			    }
			    else
			    {
				    return @"C:\Program Files";
			    }
		    }
		} // end of WinMySql
		//-----------------------------------------------------------
		//-----------------------------------------------------------
		//-----------------------------------------------------------
		//-----------------------------------------------------------
		private class LinuxMySqlInfo: MySqlInfo
		{
			/// <summary>
			/// The Linux socket files live here, so the connection string, the admin arguments and
			/// the start arguments all put this folder before the socket name.
			/// </summary>
			private const string TEMP_FOLDER = @"/tmp/";
			private const string MYSQLBINARY_DEFFOLDER = @"/usr/local/bin/winsim/ConnectionManager/MySqlBinary/";

			private string TempFolder
			{
				get{return TEMP_FOLDER;}
			}
			public override string MySqldProcessName
			{
				get
				{
					return "mysqld"; 
				}

			}
			
			public override string MySqldCommand
			{
				get
				{
					return "mysql/mysqld";
				}
			}

			public override string MySqlAdminCommand
			{
				get
				{
					return "mysql/mysqladmin";
				}
			}

			public LinuxMySqlInfo()
			{

			}
			//-----------------------------------
			public override string GetDefaultMySqlBinaryBaseDir(string dbVersion)
			{
				return MYSQLBINARY_DEFFOLDER + dbVersion + "/";
			}

			public override string GetTransactionManagerFileName(int year, bool cdn)
			{
				// There is no transaction manager path on Linux, so callers get an empty string.
				return string.Empty;
			}

			public override string GetConnectionString(string dataPath,string port)
			{
				return "DRIVER={MySQL ODBC 3.51 Driver};SERVER=;DATABASE=simply;UID=winsim;PWD=YOUR_DB_PASSWORD;Port=" + port + ";Socket=" + TempFolder + "SimplyMySql" + port + @";OPTION=3";
			}

			public override string GetMySqlAdminProcessArgs( string dataPath, string port, string command) 
			{
				return " --user=winsim --password=YOUR_DB_PASSWORD --port=" + port + " --socket=\"" + TempFolder + "SimplyMySql" + port + "\" " + command;
			}

			public override string GetStartServerArgs(string basedir, string dataPath, string port, ConnectionManagerParameters parameters)
			{
				// A separator is appended only when it is missing, so "/data/co1" and "/data/co1/"
				// both give "/data/co1/process.pid".
				if(!basedir.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
				{
					basedir += FilePath.Instance.FilePathSeparator;
				}

				if(!dataPath.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
				{
					dataPath += FilePath.Instance.FilePathSeparator;
				}
									

				// Unlike Windows, this also passes --basedir and runs the server as simplyconnmgr,
				// the same name the Linux file-path code gives as group owner of database files.
				// No named pipe is enabled.
				string connectString = " --defaults-file=\"" + basedir + "dbengine.conf\" --basedir=" + basedir + " --datadir=\""  + dataPath + 
									  "\" --pid-file=\"" + dataPath + "process.pid\" --log-error=\"" + dataPath + "errorlog.txt\" --port=" + port + 
									  " --socket=\"" + TempFolder + "SimplyMySql" + port + "\" --innodb_buffer_pool_size=" + parameters.BufferPoolSizeString + 
									  " --user=simplyconnmgr";
			
				return  connectString;
			}

			public override int GetNumServerRunning(int defNumServer)
			{
				// No processes are counted on Linux; the caller's default is returned unchanged.
				return defNumServer;
			}
		} // end of linux class
	}// end of MySqlInfo
}
