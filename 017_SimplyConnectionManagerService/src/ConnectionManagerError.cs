namespace  Simply.ConnectionManagerService
{
	/// <summary>
	/// Numeric values may be passed between client and server, so existing numbers should not be
	/// reordered.
	/// </summary>
	public enum ConnectionManagerError
	{
		No_Error = 0,					// no error happen so far
		Error_FileNotFound = 1,
		Error_FileNotFound_LostShare = 2,
		Error_ConnectionMgr_None= 3,			// cannot reach Connection Manager (server not running)
		Error_ConnectionMgr_Init = 4,			// connection manager was shutdown or initialized
		Error_ConnectionMgr_Auth = 5,			// connection manager got an error cannot authenticate client
		Error_ConnectionMgr_TooMany = 6,			// too many connection to connection manager (not used)
		Error_ConnectionMgr_NoPorts = 7,		// No ports are available (too many clients for the server)
		Error_MySQL_Init = 8,					// cannot create a mysql backend server
		Error_MySQL_Mem = 9,					// unable to allocate memory (not used, out of mem exception)
		Error_MySQL_NotRunning = 10,				// probably server was shutdown
		Error_MySQL_Timeout = 11,				// no response from mysql server for 10 seconds
		Error_MySQL_Close = 12,				// mysql server shutdown either because of our end or normal close
		Error_ConnectionMgr_Ver = 13,			// client trying to connect to server that does not have the same version
		Error_FileReadOnly = 14,				// cannot write to locals file
		DBServiceError = 15,					// client side: the connection manager service refused the call
		NetworkError = 16,						// client side: the remoting channel failed
		InvalidPath = 17,						// client side: the database path cannot be resolved
		NoError = No_Error,
		_none = No_Error,
		cmOK = No_Error,
		VersionMismatch = Error_ConnectionMgr_Ver,
		// The names the conversion's new-company step (010 QBConversion SimplyAdapter) uses for the same errors.
		NO_ERROR = No_Error,
		FILE_NOT_FOUND_ERROR = Error_FileNotFound,
		FOLDER_NOT_FOUND_ERROR = Error_FileNotFound_LostShare,
		NOT_RUNNING_ERROR = Error_ConnectionMgr_None,
		INIT_CLIENT_ERROR = Error_ConnectionMgr_Init,
		AUTHENTICATION_ERROR = Error_ConnectionMgr_Auth,
		SERVER_OVER_LIMIT_ERROR = Error_ConnectionMgr_TooMany,
		NO_AVAILABLE_PORT_ERROR = Error_ConnectionMgr_NoPorts,
		MYSQL_SERVER_INTERNAL_ERROR = Error_MySQL_Init,
		MYSQL_SERVER_MEMORY_ERROR = Error_MySQL_Mem,
		MYSQL_SERVER_NOT_RUNNING_ERROR = Error_MySQL_NotRunning,
		MYSQL_SERVER_TIMEOUT_ERROR = Error_MySQL_Timeout,
		MYSQL_OFFLINE_DATABASE_ERROR = Error_MySQL_Close,
	}
} 
