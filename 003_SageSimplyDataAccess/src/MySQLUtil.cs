/*
 * Starts, stops and probes a local MySQL server whose programs sit under a third-party folder
 * found from this assembly's location. StartServer launches mysqld-nt.exe with a data directory
 * derived from the given file name. It then polls IsServerRunning once a second until the server
 * answers. ShutDownServer runs mysqladmin and polls until the probe stops answering.
 * IsServerRunning treats any failure to open a connection as the server being down.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess
{
	public class MySQLUtil
	{
		private static String GetSQLBinaryPath()
		{
			return GetThirdPartyPath() + @"\MySQL";
		}

		private static String GetDbEnginePath()
		{
			return GetThirdPartyPath();
		}

		private static String GetThirdPartyPath()
		{
			String Location = Assembly.GetExecutingAssembly().Location;
			// The match ignores case, so C:\Apps\Simply\Bin\x.dll is cut at index 7, giving
			// C:\Apps\Simply\ThirdParty below.
			int FoundPos = Location.ToUpper().IndexOf(@"\SIMPLY");
			String Path = Location.Substring(0, FoundPos);

			Path += @"\Simply\ThirdParty";			

			return Path;
		}

		public static void StartServer(String sdbFile)
		{
			// Skips launching when a server already accepts connections.
			if (IsServerRunning())            
				return;					
            
			String oArgList;			            
			String oDataPath = GetMySQLDataPath(sdbFile);
                        
            oArgList = string.Format("--defaults-file=\"{0}\\dbengine.ini\" --datadir=\"{1}\" --innodb --net_buffer_length=32768 --innodb_buffer_pool_size=56M", GetDbEnginePath(), oDataPath);
			
			Process oProc = new Process();
			oProc.StartInfo = new ProcessStartInfo();				
			
			oProc.StartInfo.CreateNoWindow = true;			
			oProc.StartInfo.Arguments = oArgList;
			oProc.StartInfo.UseShellExecute = true;			
			oProc.StartInfo.FileName = GetSQLBinaryPath() + @"\mysqld-nt.exe";

			oProc.Start();
			int NumTries = 0;
			// Waits up to 30 one-second tries for the new server to accept connections.
			while (IsServerRunning() == false && NumTries < 30)
			{
				++NumTries;				
				Thread.Sleep(1000);				
			}
			if (NumTries >= 30)			
				throw new ApplicationException("Cannot connect to database " + sdbFile);			
		}

		public static void ShutDownServer()
		{			
			Process oProc = new Process();			
			oProc.StartInfo = new ProcessStartInfo();
			oProc.StartInfo.CreateNoWindow = true;

			oProc.StartInfo.Arguments = "shutdown -s -u appdbuser --password=DB_PASSWORD_PLACEHOLDER";
			oProc.StartInfo.FileName = GetSQLBinaryPath() + @"\mysqladmin.exe";

			oProc.Start();			

			int NumTries = 0;
			while (IsServerRunning() == true && NumTries < 20)
			{
				++NumTries;				
				Thread.Sleep(1000);
			}
			if (NumTries >= 20)			
				throw new ApplicationException("Cannot disconnect database ");					
		}

		public static bool IsServerRunning()
		{
			MySqlConnection oConn = new MySqlConnection();
			oConn.ConnectionString = String.Format("server={0};database={1};uid={2};pwd={3}", "localhost", "mysql", "appdbuser", "DB_PASSWORD_PLACEHOLDER");
            

			try
			{                
				oConn.Open();				
			}
			catch 
			{
				// Any error while opening counts as not running; the finally block still closes
				// the connection.
				return false;
			}
			finally
			{
				oConn.Close();
			}

			return true;
		}

		public static string GetMySQLDataPath(string sdbFile)
		{
            // Upper-cases the whole path and swaps every .SAI for .SAJ, so c:\data\co.sai becomes
            // C:\DATA\CO.SAJ.
            return sdbFile.ToUpper().Replace(".SAI", ".SAJ");            
		}
	}
}
