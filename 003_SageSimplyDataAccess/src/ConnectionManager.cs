using System;
using System.Collections;
using System.Resources;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

using MySql.Data.MySqlClient;
using Simply.ConnectionManagerService;
using Simply.ConnectionManagerServiceClient;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Implements a connection manager providing access to connections to the simply db
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Version string sent to the connection-manager service when GetConnection asks it for a
        /// database server.
        /// </summary>
        public const string MYSQLBINARYVER = "5.0.38";
        /// <summary>
        /// Default key used for the connection to the db. Used mainly by legacy non-Commerce code.
        /// </summary>
        public readonly string DEFAULT_KEY = "Default";

        /// <summary>
        /// Created lazily by Instance and dropped by ClearSingleton; the next Instance call after
        /// clearing builds a fresh manager with no operations.
        /// </summary>
        private static ConnectionManager s_instance;
        /// <summary>
        /// Operation contexts by key; DEFAULT_KEY holds the global context stored by Connect.
        /// Disconnect disposes every value and empties the table.
        /// </summary>
        private Hashtable m_operations =
            Hashtable.Synchronized( new Hashtable() );

        private bool m_shared;

        /// <summary>
        /// Raised by Disconnect after all operation contexts have been disposed and removed.
        /// </summary>
        private SafeDelegate m_disconnectedEventHandler;

        /// <summary>
        /// Constructor. Since we a singleton, the constructor in protected.
        /// </summary>
        protected ConnectionManager()
        {
            m_shared = false;
        }

        #region Accessor Methods for Singleton class

        /// <summary>
        /// Returns the singleton instance of the ConnectionManager.
        /// </summary>
        public static ConnectionManager Instance
        {
            get
                        {
                if( s_instance == null )
                {
                    s_instance = new ConnectionManager();
                }

                return s_instance;
            }
        }
        #endregion

        #region Connection Methods

        /// <summary>
        /// Gets the <see cref="DbOperationContext">DbOperationContext</see>
        /// for the Simply default database.  Not recommended for use with
        /// Commerce.
        /// </summary>
        public DbOperationContext GlobalOperation
        {
            get
            {
                // Null before the first Connect and after Disconnect, because the Hashtable
                // indexer returns null for a missing key instead of throwing.
                return (DbOperationContext) m_operations[DEFAULT_KEY];
            }
        }

        /// <summary>
        /// Gets or sets whether or not we are in shared mode. The only reason we need this.
        /// is because we call status util, which is still dependent on simply.dll
        /// for raising errors etc. If we remove that dependency, we can do away with this
        /// method as well.
        /// </summary>
        public bool IsInSharedMode
        {
            get
            {
                return m_shared;
            }
            set
            {
                m_shared = value;
            }
        }

        /// <summary>
        /// Gets whether or not the global connection is open. 
        /// </summary>
        public bool IsConnectionOpen
        {
            get
            {
                // The null check covers the states before Connect and after Disconnect.
                return GlobalOperation != null && GlobalOperation.IsOpen;
            }
        }

        /// <summary>
        /// Subscribe to this event to be notified if this instance is disconnected from the dablase
        /// </summary>
        public event SimplyEventHandler Disconnected
        {
            add
            {
                m_disconnectedEventHandler =
                    SafeDelegate.CombineUnique( m_disconnectedEventHandler, value );
            }
            remove
            {
                m_disconnectedEventHandler =
                    SafeDelegate.Remove( m_disconnectedEventHandler, value );
            }
        }

        #region Validity of DB

        /// <summary>
        /// Determines if the simply database is of a supported type. In particular determines if
        /// it is a supported 85 beta dbase or if it is a more current dbase, and checks the revision
        /// number for a "current dbase".
        /// </summary>
        /// <param name="is85Beta"></param>
        /// <returns></returns>
        public bool IsValidDatabase( int companyID, ref bool is85Beta )
        {
            bool valid = false;
            try
            {
                // 85 beta data is rejected without checking the file version, so is85Beta tells
                // the caller which of the two reasons made the result false.
                is85Beta = Is85Beta1Or2Data();
                valid = !is85Beta;
                if ( valid )
                {
                    valid = IsFileVerValid( companyID );
                }
            }
            catch ( DatabaseException ex )
            {
                if ( Logger.GlobalLog.IsErrorEnabled
                    && Logger.IsCategoryEnabled( LogCategory.CS_GENERAL ) )
                {
                    Logger.GlobalLog.ErrorFormat( LogCategory.CS_SIMPLY,
                        "Exception caught while validating database in ConnectionManager.IsValidDatabase method: {0}",
                        ex );
                }

                // Only DatabaseException turns into a false result; any other exception reaches
                // the caller.
                return false;
            }
            return valid;
        }
        #endregion

        #region Connect/Disconnect

        /// <summary>
        /// Opens a connection to the database using the connection string as specified.
        /// </summary>
        /// <param name="server">The Server IP</param>
        /// <param name="database">The Database Name</param>
        /// <param name="username">The Username</param>
        /// <param name="password">The Password</param>
        /// <param name="port">The Port</param>
        /// <returns>True if the connection was successful, otherwise an exception is thrown</returns>
        public virtual bool Connect( string server, string database,
            string username, string password, string port )
        {
            try
            {
                MySQLConnectionParameters mySqlParams =
                    new MySQLConnectionParameters( server, database, username, 
                    password, port );

                // The framework singletons are created only on the first connect. Later connects
                // reuse them and only switch the default database.
                if ( DbManager.Instance == null )
                {
                    MySqlDbManager.SetSingletonInstance();
                    SimplyDbParamsHelper.SetSingletonInstance();
                }

                // The default database must be set before GetOperationContext so that the new
                // context points at these parameters.
                DbManager.Instance.SetDefaultDatabase( mySqlParams );
                DbOperationContext dbOperation =
                    DbManager.Instance.GetOperationContext( true );

                // The previous global context is disposed before it is replaced, so reconnecting
                // does not keep the old connection open.
                if ( m_operations.ContainsKey( this.DEFAULT_KEY ) )
                {
                    DbOperationContext oldOp =
                        (DbOperationContext) m_operations[ this.DEFAULT_KEY ];
                    if ( oldOp != null )
                    {
                        oldOp.Dispose();
                    }

                    m_operations[ this.DEFAULT_KEY ] = dbOperation;
                }
                else
                {
                    m_operations.Add( this.DEFAULT_KEY, dbOperation );
                }

            // InitStatus reads through GlobalOperation, so it must run after the new context has
            // been stored under DEFAULT_KEY.
            if ( IsInSharedMode )
            {    
                Support.StatusUtil.Instance.InitStatus();
            }

            // Reset the Nxt PID Lookup
            NxtPidUtil.Instance.ResetNxtPidLookup();

            // Lets MySQL run joins that would exceed max_join_size instead of refusing them. This
            // is a session setting, so it is applied to this connection.
            GenericDLO.Instance.RunNonQuery("SET SQL_BIG_SELECTS=1",dbOperation);

            return true;
        }
            catch ( Exception e )
            {
                if ( Logger.GlobalLog.IsErrorEnabled
                    && Logger.IsCategoryEnabled( LogCategory.CS_GENERAL ) )
                {
                    Logger.GlobalLog.ErrorFormat( LogCategory.CS_SIMPLY,
                        "Exception caught while connecting to database in ConnectionManager.Connect method: {0}",
                        e );
                }

                // The translation may return the same exception, a different one, or null. The
                // same one is rethrown with "throw;" to keep its stack trace, a different one is
                // thrown in its place, and null turns the failure into a false return.
                Exception thrown =
                    DbManager.Instance.TranslateDatabaseException( e );
                if ( object.ReferenceEquals(e, thrown) )
                {                    
                    throw;
                }
                else
                {
                    if ( thrown != null )
                        throw thrown;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Closes the connection to the database
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Null entries are skipped; every other context is disposed before the table is
                // cleared.
                foreach ( DictionaryEntry entry in this.m_operations )
                {
                    if ( entry.Value != null )
                    {
                        DbOperationContext dbOper =
                            (DbOperationContext) entry.Value;
                        dbOper.Dispose();
                    }
                }

                this.m_operations.Clear();

                // Handlers run after the table is cleared, so IsConnectionOpen is already false
                // inside them.
                if ( m_disconnectedEventHandler != null )
                {
                    m_disconnectedEventHandler.InvokeSafe();
                }
            }
            catch ( Exception e )
            {
                if ( Logger.GlobalLog.IsErrorEnabled
                    && Logger.IsCategoryEnabled( LogCategory.CS_GENERAL ) )
                {
                    Logger.GlobalLog.ErrorFormat( LogCategory.CS_SIMPLY,
                        "Exception caught while disposing connections in ConnectionManager.Dispose method: {0}",
                        e );
                }

                // Same translation rule as Connect, except that a null translation swallows the
                // failure.
                Exception thrown =
                    DbManager.Instance.TranslateDatabaseException( e );
                if ( object.ReferenceEquals(e, thrown) )
                {                    
                    throw;
                }
                else
                {
                    if ( thrown != null )
                        throw thrown;
                    else
                        return;
                }
            }
        }

        /// <summary>
        /// This method should be called when the application is closing.
        /// </summary>
        public static void ClearSingleton()
        {
            // Only the reference is dropped. Operation contexts still in the table are not
            // disposed here.
            s_instance = null;
        }

        /// <summary>
        /// Asks the local connection-manager service for the host and port of the database server
        /// for the data at dbPath. On any error both ref outputs are reset to empty, so a caller
        /// never sees a partial result.
        /// </summary>
        public static ConnectionManagerError GetConnection(string dbPath, ref string dbPort, ref string dbHost)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);

            // Channels are registered for this call only and unregistered after the service call.
            connectionManager.RegisterChannels();

            // The service call runs only after StartClient succeeds; otherwise StartClient's error
            // is returned.
            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.GetConnection(folderName, ref dbPort, MYSQLBINARYVER);

            connectionManager.UnregisterChannels();

            if (err != ConnectionManagerError._none)
            {
                dbPort = string.Empty;
                dbHost = string.Empty;
            }

            return err;
        }

        /// <summary>
        /// Unlike GetConnection, this does not clear dbHost on error, so it may hold whatever
        /// StartClient set.
        /// </summary>
        public static ConnectionManagerError CloseConnection(string dbPath, string dbPort, ref string dbHost, bool CheckConnections)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);
            
            connectionManager.RegisterChannels();

            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.CloseDbServer(dbPort, CheckConnections);

            connectionManager.UnregisterChannels();

            return err;
        }

        /// <summary>
        /// Same as CloseConnection, but the server is chosen by the data folder instead of the
        /// port.
        /// </summary>
        public static ConnectionManagerError CloseConnectionByPath(string dbPath, ref string dbHost, bool CheckConnections)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);

            connectionManager.RegisterChannels();

            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.CloseDbServerByPath(folderName, CheckConnections);

            connectionManager.UnregisterChannels();

            return err;
        }

        public static ConnectionManagerError SignalToCloseConnection(string dbPath, string dbPort, ref string dbHost)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);

            connectionManager.RegisterChannels();

            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.SignalToCloseDbServer(dbPort);

            connectionManager.UnregisterChannels();

            return err;
        }

        /// <summary>
        /// The IsServerRunning output is set by the service only when StartClient succeeded, so
        /// read it only when the result is _none.
        /// </summary>
        public static ConnectionManagerError IsServerRunning(string dbPath, ref string dbHost, ref bool IsServerRunning)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);

            connectionManager.RegisterChannels();

            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.IsServerRunning(folderName, ref IsServerRunning);

            connectionManager.UnregisterChannels();

            return err;
        }

        public static ConnectionManagerError PingConnection(string dbPath, ref string dbHost)
        {
            ConnectionManagerError err = ConnectionManagerError._none;

            ConnectionManagerServiceClient connectionManager = new ConnectionManagerServiceClient();
            string folderName = GetDBFolderName(dbPath);

            connectionManager.RegisterChannels();

            err = connectionManager.StartClient(folderName, ref dbHost);
            if (err == ConnectionManagerError._none)
                err = connectionManager.Ping();

            connectionManager.UnregisterChannels();

            return err;
        }

        #endregion

         #endregion

        #region Private Methods
        /// <summary>
        /// determines whether the db at the connection is an 85 Beta I dbase.
        /// </summary>
        /// <returns></returns>
        private bool Is85Beta1Or2Data()
        {
            // The query text comes from the sbl_misc resource. When the table it names is present,
            // the data is treated as 85 beta data.
            string sql = DALResourceManager.GetSQLString( "sbl_misc",
                "SBL_TBUDNAMES" );
            return GenericDLO.Instance.TableExist( sql, GlobalOperation );
        }

        /// <summary>
        /// checks for a valid file version
        /// </summary>
        /// <param name="compId"></param>
        /// <returns></returns>
        private bool IsFileVerValid( int compId )
        {
            EntityDHO dho;
            // True when a file version record keyed by the company ID loads; the loaded record is
            // not examined further.
            return FileVerDLO.Instance.Load(
                out dho, new KeyInfo<int>( compId ), GlobalOperation );
        }

        /// <summary>
        /// Maps a trailing .SAI extension, matched in any case, to .SAJ: "C:\Data\Books.sai"
        /// becomes "C:\Data\Books.SAJ". "x.SAI.bak" and a path that is exactly ".SAI" are returned
        /// unchanged.
        /// </summary>
        private static string GetDBFolderName(string dbPath)
        {
            string folderName = dbPath.Clone() as string;
            int saiIndex = folderName.ToUpper().LastIndexOf(".SAI");

            if (saiIndex > 0 && folderName.Length - 4 == saiIndex)
                folderName = folderName.Remove(saiIndex) + ".SAJ";

            return folderName;
        }
        #endregion
    }
}
