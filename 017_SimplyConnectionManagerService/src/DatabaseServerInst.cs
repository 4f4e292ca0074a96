/*
 * Manages one MySQL server process that serves one database folder on one port. StartServer checks
 * the folder, takes a port from DatabasePortManager, launches mysqld and polls over ODBC until the
 * server answers or the attempt budget runs out; it reserves the port on success or on timeout.
 * CloseServer and GetNumUserConnections run mysqladmin against the stored port and path, and
 * CloseServer returns the port to the manager. CheckDatabaseStatus instead attaches to a server
 * already running on a port. Port and path stay null until a start succeeds or times out.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.ComponentModel;

namespace Simply.ConnectionManagerService
{
    public class DatabaseServerInst
    {
        // TCP port for this database instance
        private string m_port;
        // path to the database file
        private string m_path;
        // database name
        private string m_dbName;

        /// <summary>
        /// Handle to the mysqld process that was launched or adopted; it stays null until
        /// StartServer or CheckDatabaseStatus sets it.
        /// </summary>
        private Process m_MySqlProcess;
        private string m_basedir;
        private bool m_connected;   // connecting status, not used any more.
        public string Port
        {
            get
            {
                return m_port;
            }
            set
            {
                // string.Copy throws on null, so these setters cannot be used to clear a field;
                // CloseServer clears the fields directly instead.
                m_port = string.Copy(value);
            }
        }
        public string Path
        {
            get
            {
                return m_path;
            }
            set
            {
                m_path = string.Copy(value);
            }
        }

        public string DatabaseName
        {
            get
            {
                return m_dbName;
            }
            set
            {
                m_dbName = string.Copy(value);
            }
        }

        public bool Connected
        {
            get
            {
                return m_connected;
            }
            set
            {
                m_connected = value;
            }
        }

        public string BaseDir
        {
            get
            {
                return m_basedir;
            }
            set
            {
                m_basedir = string.Copy(value);
            }
        }

        public DatabaseServerInst()
        {
            m_port = null;
            m_path = null;
            m_dbName = null;

            m_MySqlProcess = null;
            m_basedir = null;
            m_connected = false;
        }
        /// <summary>
        /// Takes the binary base directory for dbVersion from MySqlInfo. With the parameterless
        /// constructor BaseDir stays null, and the executable paths are then built from the command
        /// name alone.
        /// </summary>
        public DatabaseServerInst(string dbVersion)
        {
            m_port = null;
            m_path = null;
            m_dbName = null;

            m_MySqlProcess = null;
            m_basedir = MySqlInfo.Instance.GetDefaultMySqlBinaryBaseDir(dbVersion);
            m_connected = false;
        }
        /// <summary>
        /// Starting MySQL database server, creating MySQL process with given data file path and port number.
        /// Each database instance runs independently in one MySQL process.
        /// </summary>
        /// <param name="dbPortMgr"></param>
        /// <param name="path">the database file path</param>
        /// <param name="portnum">the port the MySQL server binds on</param>
        /// <returns></returns>
        public ConnectionManagerError StartServer(DatabasePortManager dbPortMgr, string path, ref string portnum, ConnectionManagerParameters parameters)
        {
            int mSecondsForTimeout = 0;
            string fullpath = string.Empty;
            string arguments = null;
            string strPortnum;
            bool serverInited = false;
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            
            // Make sure db file not open by user manually.

            fullpath = ToLongFolderName(path);

            // ToLongFolderName returns an empty string when no folder matches, which is reported
            // as file not found before any port is taken.
            if (fullpath.Equals(string.Empty))
            {
                return ConnectionManagerError.Error_FileNotFound;
            }

            // A folder whose database files cannot be opened for writing is rejected as read-only.
            if (!VerifyAccessRights(fullpath))
            {
                return ConnectionManagerError.Error_FileReadOnly;
            }
            // With a backslash separator, a folder C:\Data\Company.DB\ gives the name Company; see
            // GetDatabaseName.
            m_dbName = GetDatabaseName(fullpath);

            // The port is only found here, not reserved. It is added to the manager's used list at
            // the end, and only on success or timeout.
            strPortnum = dbPortMgr.GetOneAvaliablePort();
            if (strPortnum != null)
            {
                try
                {
                    m_MySqlProcess = new Process();
                    // The arguments are built from the long folder name, the chosen port and the
                    // tuning parameters. The executable path is BaseDir joined to the command name
                    // with no separator added.
                    arguments =  MySqlInfo.Instance.GetStartServerArgs(BaseDir, fullpath, strPortnum, parameters);

                    m_MySqlProcess.StartInfo.FileName = BaseDir + MySqlInfo.Instance.MySqldCommand;
                    m_MySqlProcess.StartInfo.Arguments = arguments;
                    m_MySqlProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    
                    if (m_MySqlProcess.Start())
                    {
                        // Polls up to ConnectionAttempts + 1 times with waits of 0.5, 2, 5, 8 and
                        // 15 seconds, then 30 seconds each. With ConnectionAttempts 3 there are
                        // four checks, after 0.5, 2.5, 7.5 and 15.5 seconds of total waiting.
                        while (mSecondsForTimeout <= parameters.ConnectionAttempts)
                        {
                            switch (mSecondsForTimeout)
                            {
                                case 0: Thread.Sleep(500);
                                    break;
                                case 1: Thread.Sleep(2000);
                                    break;
                                case 2: Thread.Sleep(5000);
                                    break;
                                case 3: Thread.Sleep(8000);
                                    break;
                                case 4: Thread.Sleep(15000);
                                    break;
                                default:
                                    Thread.Sleep(30000);
                                    break;
                            }

                            mSecondsForTimeout++;
                            // Once mysqld has exited the ODBC probe is skipped, but the loop still
                            // sleeps through the remaining attempts.
                            if (m_MySqlProcess != null && !m_MySqlProcess.HasExited)
                            {
                                if (CanConnectDatabase(strPortnum))
                                {
                                    serverInited = true;
                                    break;
                                }
                            }
                        }
                        if (serverInited)
                        {
                            // The stored path always ends with exactly one separator, so
                            // C:\Data\Company.DB becomes C:\Data\Company.DB\ when the separator is
                            // a backslash.
                            if (fullpath.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
                            {
                                m_path = fullpath;
                            }
                            else
                            {
                                m_path = fullpath + FilePath.Instance.FilePathSeparator;
                            }
                            m_port = strPortnum;
                        }
                        else
                        {
                            // An exited process means mysqld failed to start. A process that is
                            // still running but never answered is treated as a timeout and keeps
                            // its path and port, so it can still be shut down later.
                            if (m_MySqlProcess == null || m_MySqlProcess.HasExited)
                            {
                                err = ConnectionManagerError.Error_MySQL_NotRunning;
                            }
                            else
                            {
                                err = ConnectionManagerError.Error_MySQL_Timeout;
                                if (fullpath.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
                                {
                                    m_path = fullpath;
                                }
                                else
                                {
                                    m_path = fullpath + FilePath.Instance.FilePathSeparator;
                                }
                                m_port = strPortnum;
                            }
                        }
                    }
                    else
                    {
                        err = ConnectionManagerError.Error_MySQL_Init;
                    }
                }
                catch (System.ComponentModel.Win32Exception error)
                {
                    // These native error codes are reported as a memory error; every other code is
                    // reported as an init failure.
                    if (error.NativeErrorCode == 8 || error.NativeErrorCode == 14 || error.NativeErrorCode == 1130)
                    {
                        err = ConnectionManagerError.Error_MySQL_Mem;
                    }
                    else
                    {
                        // i.e. 2 - System cannot find the file specified. 
                        //      5 - The file cannot be accessed by the system.
                        //      193 - %1 is not a valid Win32 application.
                        //      740 - The requested operation requires elevation.
                        err = ConnectionManagerError.Error_MySQL_Init;
                    }
                }
                catch (System.ObjectDisposedException)
                {
                    err = ConnectionManagerError.Error_MySQL_Init;
                }

                catch (System.InvalidOperationException)
                {
                    // An init failure reserves no port, because only success and timeout reach the
                    // reservation below.
                    err = ConnectionManagerError.Error_MySQL_Init;
                }
            }
            else // No Port available!
            {
                err = ConnectionManagerError.Error_ConnectionMgr_NoPorts;
            }

            // Timeout is handled like success here: the port is returned to the caller and
            // reserved, because the process still holds it.
            if (err == ConnectionManagerError.No_Error ||
                err == ConnectionManagerError.Error_MySQL_Timeout)
            {
                portnum = string.Copy(strPortnum);
                // Notify the ConnectionMgr that port has been used!
                if (strPortnum != null)
                {
                    dbPortMgr.AddUsedPort(strPortnum);
                }
            }

            return err;
        }
        /// <summary>
        /// This function archieve closing MySQL database server gracefully.
        /// Make the database server process end
        /// </summary>
        /// <param name="dbPortMgr">the port manager that holds the ports in use</param>
        /// <param name="bCheckConnections">indicate close Database server with no connection check. </param>
        /// <returns></returns>
        public ConnectionManagerError CloseServer(DatabasePortManager dbPortMgr, bool bCheckConnections)
        {
            ConnectionManagerError err = ConnectionManagerError.No_Error;
            // The admin process is built before the state check, from the current port and path,
            // and it is started only when both are set.
            Process MySqlAdminProcess = CreateMySQLAdminProcess("shutdown");
            // An instance with no port or path is treated as already closed and returns No_Error.
            if ((m_port != null) && (m_path != null))
            {
                // Try to close database server only when no connection.
                if (!bCheckConnections || GetNumUserConnections() == 0)
                {
                    // Reached only when connections are not checked or none remain. A busy server
                    // is left running and No_Error is returned.
                    if (MySqlAdminProcess != null)
                    {
                        try
                        {
                            MySqlAdminProcess.Start();
                            // The code waits for mysqladmin shutdown to finish first, then gives
                            // mysqld up to 30 seconds to exit before killing it.
                            MySqlAdminProcess.WaitForExit();
                            MySqlAdminProcess.Close();
                            
                            if (m_MySqlProcess != null)
                            {
                                m_MySqlProcess.WaitForExit(30000);
                                if (!m_MySqlProcess.HasExited)
                                {
                                    m_MySqlProcess.Kill();
                                }
                                m_MySqlProcess.Close();
                            }

                            // The port is released, and port and path cleared, only after the
                            // process has gone. On an exception they stay set and the port stays
                            // reserved.
                            if (m_port != null)
                            {
                                dbPortMgr.ReleasePort(m_port);
                            }

                            m_port = null;
                            m_path = null;
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                            err = ConnectionManagerError.Error_MySQL_Close;
                        }
                        catch (System.NotSupportedException)
                        {
                            err = ConnectionManagerError.Error_MySQL_Close;
                        }
                        catch (System.InvalidOperationException)
                        {
                            err = ConnectionManagerError.Error_MySQL_Close;
                        }
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// Get the number of user connections to the database server. If no user connection,
        /// database server may be shut down safely.
        /// </summary>
        /// <returns></returns>
        public int GetNumUserConnections()
        {
            int numConnection = 0;
            int indNumConnection;
            string mysqlOutput = null;
            // Runs mysqladmin status and parses the Threads count from its output. If mysqladmin
            // cannot be started, it falls back to the mysqld thread count minus 12.
            Process MySqlAdminProcess = CreateMySQLAdminProcess("status");
            if (MySqlAdminProcess != null && m_port != null && m_path != null)
            {
                try
                {
                    MySqlAdminProcess.Start();
                    mysqlOutput = MySqlAdminProcess.StandardOutput.ReadToEnd();
                    MySqlAdminProcess.WaitForExit();
                    MySqlAdminProcess.Close();

                    indNumConnection = mysqlOutput.IndexOf("Threads:", 0);
                    if (indNumConnection != -1)
                    {
                        // Skips the 8 characters of "Threads:". For output like "Threads: 3
                        // Questions: 20" the text in between is " 3  ", which parses to 3 and
                        // becomes 2 after removing the status call's own connection.
                        indNumConnection = indNumConnection + 8;
                        numConnection = Convert.ToInt32(mysqlOutput.Substring(indNumConnection, mysqlOutput.IndexOf("Questions:") - indNumConnection));
                        //The connection should not include itself executing mysqladmin process.
                        numConnection--;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // failed to start mysqladmin process to check connection.
                    if (m_MySqlProcess != null)
                    {
                        // poll mysql thread. One thread is main thread, so the main thread is included.
                        numConnection = m_MySqlProcess.Threads.Count - 12;
                    }
                    else
                    {
                        // Without a process handle any positive value works, and it stops a
                        // checked CloseServer from shutting the server down.
                        numConnection = 2;  // some number larger than 0.
                    }
                }
            }

            // in some exception cases, the basic thread is not killed yet, 
            if (numConnection < 0)
            {
                // A negative result from either path, such as a thread count below 12, is clamped
                // to 0, which lets a checked close go ahead.
                return 0;
            }

            return numConnection;
        }

        /// <summary>
        /// Create mysql administration process object to execute whether shutdown the database server (gracefully) or check user connections
        /// </summary>
        /// <returns>Process object to execute mysqladmin commands: shutdown or status.</returns>
        private Process CreateMySQLAdminProcess(string command)
        {
            string mysqlAdminArgs = null;
            Process MySqlAdminProcess = null;
            // Only "status" and "shutdown" build a process. Any other command returns null, which
            // the callers treat as nothing to run.
            if ((command == "status") || (command == "shutdown"))
            {
                MySqlAdminProcess = new Process();

                // process to shutdown the Database server.
                mysqlAdminArgs = MySqlInfo.Instance.GetMySqlAdminProcessArgs(m_path, m_port, command);

                // Uses the same plain BaseDir prefix as the mysqld path in StartServer.
                MySqlAdminProcess.StartInfo.FileName = BaseDir + MySqlInfo.Instance.MySqlAdminCommand;
                MySqlAdminProcess.StartInfo.Arguments = mysqlAdminArgs;
                MySqlAdminProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Shell execution must be off for standard output to be redirected;
                // GetNumUserConnections reads the status output from StandardOutput.
                MySqlAdminProcess.StartInfo.UseShellExecute = false;
                MySqlAdminProcess.StartInfo.RedirectStandardOutput = true;
            }
            return MySqlAdminProcess;
        }

        /// <summary>
        /// Opens and closes a single ODBC connection built from the current m_path and the given
        /// port. Only an OdbcException means failure; any other exception propagates.
        /// </summary>
        public bool CanConnectDatabase(string portnum)
        {
            bool connected = true;
            try
            {
                string connectionstring = MySqlInfo.Instance.GetConnectionString(m_path, portnum);
                using (OdbcConnection testconnection = new OdbcConnection(connectionstring))
                {
                    testconnection.Open();
                }
            }
            catch (OdbcException)
            {
                connected = false;
            }
            return connected;
        }

        /// <summary>
        /// Get the database path.
        /// </summary>
        /// <param name="portnum">the port the MySQL server listening on</param>
        /// <returns></returns>
        public bool CheckDatabaseStatus(string portnum, ref string datapath, ref string basedir)
        {
            // Attaches to a server already listening on portnum. The server must report a datadir
            // and then a basedir, and these overwrite the ref arguments; only then is it treated
            // as running.
            bool dbRunning = false;
            bool valid = false;
            OdbcCommand command = new OdbcCommand();
            string pid = null;

            try
            {
                // The connection string is built from the datapath passed in, which the server's
                // reported datadir then replaces.
                string connectionstring = MySqlInfo.Instance.GetConnectionString(datapath, portnum);
                using (OdbcConnection testconnection = new OdbcConnection(connectionstring))
                {
                    valid = false;
                    command.Connection = testconnection;
                    testconnection.Open();

                    command.CommandText = "SHOW VARIABLES LIKE 'datadir'";
                    OdbcDataReader reader = command.ExecuteReader();
                    // If several rows come back, the last one wins. No rows leaves datapath
                    // unchanged and skips the basedir query.
                    while (reader.Read())
                    {
                        valid = true;
                        datapath = string.Copy(reader.GetString(1));
                    }
                    reader.Close();

                    if (valid)
                    {
                        command.CommandText = "SHOW VARIABLES LIKE 'basedir'";
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            dbRunning = true;
                            basedir = string.Copy(reader.GetString(1));
                        }
                    }
                    reader.Close();
                }
            }
            catch (OdbcException)
            {
                dbRunning = false;
            }
            // The pid file name is joined directly to the reported datadir with no separator
            // added.
            if (dbRunning)
            {
                // poll the database name from the path by split the path with '/'
                GetDatabaseName(datapath);

                GetProcessId(datapath + "process.pid", ref pid);
                if (pid != null)
                {
                    try
                    {
                        // An unparsable pid or a process that no longer exists is ignored, and
                        // m_MySqlProcess keeps its previous value.
                        m_MySqlProcess = Process.GetProcessById(Convert.ToInt32(pid));
                    }
                    catch
                    {
                    }
                }
            }

            return dbRunning;
        }

        public static string GetDatabaseName(string path)
        {
            // Splits on both the path separator and '.', drops empty pieces and takes the
            // second-to-last piece. With a backslash separator, C:\Data\Company.DB\ gives C:,
            // Data, Company and DB, so the name is Company. Fewer than two pieces makes the index
            // negative.
            char[] charseparat1 = { FilePath.Instance.FilePathSeparator, '.' };
            string[] result = path.Split(charseparat1, StringSplitOptions.RemoveEmptyEntries);
            return result[result.Length - 2];
        }

        /// <summary>
        /// convert 8.3 dos file name to long filename without use unmanaged code.
        /// </summary>
        /// <param name="path"></param>
        public static string ToLongFolderName(string path)
        {
            string longName = string.Empty;
            try
            {
                string file = path;
                // A trailing separator is removed so that GetFileName returns the folder's own
                // name instead of an empty string.
                if (path.Length > 0)
                {
                    if (path.EndsWith(FilePath.Instance.FilePathSeparator.ToString()))
                    {
                        file = path.Remove(path.Length - 1, 1);
                    }
                }
                // Searching the parent with the last name as the pattern returns the match spelled
                // as the file system stores it. No match gives an empty string, and any exception,
                // such as a missing parent, returns a copy of the input.
                string[] matchingFolders = Directory.GetDirectories(System.IO.Path.GetDirectoryName(file), System.IO.Path.GetFileName(file));
                if (matchingFolders != null && matchingFolders.Length > 0)
                {
                    longName = matchingFolders[0];
                }
            }
            catch (Exception)
            {
                longName = (string)path.Clone();
            }
            return longName;
        }

        private static void GetProcessId(string filepath, ref string pid)
        {
            string line = null;
            try
            {
                using (StreamReader processfile = new StreamReader(filepath))
                {
                    // Reads to the end and keeps only the last line. A missing or unreadable file
                    // sets pid to null, and an empty file leaves pid as it was.
                    while ((line = processfile.ReadLine()) != null)
                    {
                        pid = string.Copy(line);
                    }
                }
            }
            catch (Exception)
            {
                pid = null;
            }
        }

        private static bool VerifyAccessRights(string path)
        {
            // A path that is not an existing directory passes without any checks.
            if (Directory.Exists(path))
            {
                // Adds a separator only when the path lacks one, so the file names join correctly.
                string pathseparator = (path.EndsWith(FilePath.Instance.FilePathSeparator.ToString())) ? string.Empty : FilePath.Instance.FilePathSeparator.ToString();
                // Testing file "ib_logfile0", "ib_logfile1", "ibdata1" is open for write.
                if (!TestFileOpenForWrite(path + pathseparator + "ib_logfile0"))
                {
                    return false;
                }
                
                if (!TestFileOpenForWrite(path + pathseparator + "ib_logfile1"))
                {
                    return false;
                }
                
                if (!TestFileOpenForWrite(path + pathseparator + "ibdata1"))
                {
                    return false;
                }

                // Testing file in subfolder "mysql" and "simply" is accessible (e.g. not read only).
                string[] mysqlsearchpatterns = new string[] { "*.myd", "*.myi", "*.frm" };
                // Every matching file in the mysql and simply subfolders must open for writing.
                // The first failure rejects the whole folder.
                if (!TestSimplyFolderOpenForWrite(path, "mysql", mysqlsearchpatterns))
                {
                    return false;
                }

                string[] simplysearchpatterns = new string[] { "*.opt", "*.frm"};
                if (!TestSimplyFolderOpenForWrite(path, "simply", simplysearchpatterns))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool TestSimplyFolderOpenForWrite(string path, string subfolder, string[] searchpatterns)
        {
            string pathseparator = (path.EndsWith(FilePath.Instance.FilePathSeparator.ToString())) ? string.Empty : FilePath.Instance.FilePathSeparator.ToString();
            // A missing subfolder passes. Only an access-denied listing fails; other listing
            // errors just skip that pattern.
            if (Directory.Exists(path + pathseparator + subfolder))
            {
                foreach (string searchpattern in searchpatterns)
                {
                    string[] mysqlfiles = null;
                    try
                    {
                        mysqlfiles = Directory.GetFiles(path + pathseparator + subfolder, searchpattern);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return false;
                    }
                    catch (Exception)
                    {
                    }
                    if (mysqlfiles != null && mysqlfiles.Length > 0)
                    {
                        foreach (string file in mysqlfiles)
                        {
                            if (!TestFileOpenForWrite(file))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private static bool TestFileOpenForWrite(string file)
        {
            FileStream fs = null;
            bool result = true;
            try
            {
                // Missing files pass, and only UnauthorizedAccessException counts as not writable;
                // other errors, such as a file held open elsewhere, are ignored and also pass. The
                // stream is closed at once, so no handle stays open.
                if (File.Exists(file))
                {
                    fs = File.OpenWrite(file);
                }
            }
            catch (UnauthorizedAccessException)
            {
                result = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return result;
        }
    }
}
