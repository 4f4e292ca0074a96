using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
	/// <summary>
	/// Intuit OfficeQ Error Codes
	/// </summary>
	public enum OfficeQErrorCode
	{
		/// <summary>
		/// Unknown error;
		/// </summary>
		QBERROR_UNKNOWN_ERROR = -1,

		/// <summary>
		/// User aborted
		/// </summary>
		QBERROR_USER_ABORT = -2,

		/// <summary>
		/// Math error
		/// </summary>
		QBERROR_INTERNAL_MATH_ERROR = -4,

		/// <summary>
		/// Access violation
		/// </summary>
		QBERROR_INTERNAL_ACCESS_VIOLATION = -5,

		/// <summary>
		/// Dll program logic error
		/// </summary>
		QBERROR_DLL_PROGRAM_LOGIC = -8,

		/// <summary>
		/// Out of stack error
		/// </summary>
		QBERROR_STACK_OVERFLOW = -10,

		/// <summary>
		/// Out of memory
		/// </summary>
		QBERROR_OUT_OF_MEMORY = -11,

		/// <summary>
		/// Operating system error
		/// </summary>
		QBERROR_OPERATING_SYSTEM_GENERIC = -16,

		/// <summary>
		/// Illegal file type
		/// </summary>
		QBERROR_FILE_TYPE_ILLEGAL = -26,

		/// <summary>
		/// File doesn't exist
		/// </summary>
		QBERROR_FILE_DOESNT_EXIST = -30,

		/// <summary>
		/// File can't be opened
		/// </summary>
		QBERROR_FILE_CANT_BE_OPENED = -35,

		/// <summary>
		/// File can't be read
		/// </summary>
		QBERROR_FILE_CANT_BE_READ = -45,

		/// <summary>
		/// Generic file error
		/// </summary>
		QBERROR_FILE_GENERIC = -48,

		/// <summary>
		/// Wrong QB version
		/// </summary>
		QBERROR_FILE_WRONG_QBVERSION = -55,

		/// <summary>
		/// Rebuild file
		/// </summary>
		QBERROR_FILE_REBUILD_FILE = -68,

		/// <summary>
		/// The transaction line original key is too long
		/// </summary>
		QBERROR_TRANLINE_ORIGKEY_TOO_LARGE = -70,

		/// <summary>
		/// Invalid date parameter
		/// </summary>
		QBERROR_INVALID_DATE_ARG = -74,

		/// <summary>
		/// Critical tag
		/// </summary>
		QBERROR_CRITICAL_TAG = -80,

		/// <summary>
		/// File can not be read
		/// </summary>
		QBERROR_FILE_NOT_READ = -102,

		/// <summary>
		/// Bad index
		/// </summary>
		QBERROR_RECORD_BAD_INDEX = -105,

		/// <summary>
		/// Bad key
		/// </summary>
		QBERROR_RECORD_BAD_KEY = -115,

		/// <summary>
		/// Invalid XMl
		/// </summary>
		InvalidXML = -512,

		/// <summary>
		/// No access
		/// </summary>
		NoAccess = -513,

		/// <summary>
		/// Unexpected
		/// </summary>
		Unexpected = -514,

		/// <summary>
		/// Could not open company
		/// </summary>
		CouldNotOpenCompany = -515,

		/// <summary>
		/// Unsupported version
		/// </summary>
		UnsupportedVersion = -516,

		/// <summary>
		/// Missing components
		/// </summary>
		MissingComponents = -517,

		/// <summary>
		/// Unknown version
		/// </summary>
		UnknownVersion = -518,

		/// <summary>
		/// Incomplete install
		/// </summary>
		IncompleteInstall = -519,

		/// <summary>
		/// Could not start
		/// </summary>
		CouldNotStart = -520,

		/// <summary>
		/// Incompatible company
		/// </summary>
		IncompatibleCompany = -521,

		/// <summary>
		/// Non matching company
		/// </summary>
		NonMatchingCompany = -522,

		/// <summary>
		/// Name unavailable
		/// </summary>
		NameUnavailable = -523,

		/// <summary>
		/// Begin session needed
		/// </summary>
		BeginSessionNeeded = -524,

		/// <summary>
		/// Invalid ticket 
		/// </summary>
		InvalidTicket = -525,

		/// <summary>
		/// Insufficient memory
		/// </summary>
		InsufficientMemory = -526,

		/// <summary>
		/// Open connection needed
		/// </summary>
		OpenConnectionNeeded = -527,

		/// <summary>
		/// Incompatible open mode
		/// </summary>
		IncompatibleOpenMode = -528,

		/// <summary>
		/// End session needed
		/// </summary>
		EndSessionNeeded = -529,

		/// <summary>
		/// Close connection needed
		/// </summary>
		CloseConnectionNeeded = -530,

		/// <summary>
		/// Invalid OnError attribute
		/// </summary>
		InvalidOnErrorAttribute = -531,

		/// <summary>
		/// Modal dialog already showing
		/// </summary>
		ModalDialogShowing = -532,

		/// <summary>
		/// App name required
		/// </summary>
		AppNameNeeded = -533,

		/// <summary>
		/// Company file path required
		/// </summary>
		CompanyFilePathNeeded = -534,

		/// <summary>
		/// Company file path required 2
		/// </summary>
		CompanyFilePathNeeded2 = -535,

		/// <summary>
		/// Access permission error
		/// </summary>
		AccessPermissionRequired = -536,

		/// <summary>
		/// Invalid certificate
		/// </summary>
		InvalidCertificate = -537,

		/// <summary>
		/// No access permission
		/// </summary>
		NoAccessPermission = -538,

		/// <summary>
		/// Data lock unavailable
		/// </summary>
		DataLockUnavailable = -539,

		/// <summary>
		/// QuickBooks internal error
		/// </summary>
		QBInternalError = -540,

		/// <summary>
		/// No automatic login
		/// </summary>
		NoAutomaticLogin = -541,

		/// <summary>
		/// Expired certificate
		/// </summary>
		ExpiredCertificate = -542,

		/// <summary>
		/// Unsupported version QB basic
		/// </summary>
		UnsupportedVersion_QBBasic = -543,

		/// <summary>
		/// Access denied
		/// </summary>
		AccessDenied = -544,

		/// <summary>
		/// QB message code
		/// </summary>
		QBMessageCode = -545,

		/// <summary>
		/// Single user required
		/// </summary>
		SingleUserRequired = -546,

		/// <summary>
		/// Unknown QBXML version
		/// </summary>
		UnknownQBXMLVersion = -547,

		/// <summary>
		/// Incomplete initialization
		/// </summary>
		IncompleteInitialization = -548,

		/// <summary>
		/// Invalid parameter
		/// </summary>
		InvalidParameter = -549,

		/// <summary>
		/// Script disallowed
		/// </summary>
		ScriptDisallowed = -550,

		/// <summary>
		/// Registration required
		/// </summary>
		RegistrationRequired = -551,

		/// <summary>
		/// Unsupported QBXML version
		/// </summary>
		UnsupportedQBXMLVersion = -552,

		/// <summary>
		/// Incompatible API
		/// </summary>
		IncompatibleAPI = -553,

		/// <summary>
		/// Remote call disallowed
		/// </summary>
		RemoteCallDisallowed = -554,

		/// <summary>
		/// Unsupported interface
		/// </summary>
		UnsupportedInterface = -555,

		/// <summary>
		/// Revoked certificate
		/// </summary>
		RevokedCertificate = -556,

		/// <summary>
		/// Incomplete company open
		/// </summary>
		IncompleteCompanyOpen = -557,

		/// <summary>
		/// External to session required
		/// </summary>
		ExternalToSessionRequired = -558,

		/// <summary>
		/// Connection not found
		/// </summary>
		ConnectionNotFound = -559,

		/// <summary>
		/// Automatic login unavailable
		/// </summary>
		AutomaticLoginUnavailable = -560,

		/// <summary>
		/// Record type disabled
		/// </summary>
		QBWARNING_RECORDTYPE_DISABLED = -1025,

		/// <summary>
		/// Virtual memory low
		/// </summary>
		QBWARNING_VIRTUAL_MEMORY_LOW = -1050,

		/// <summary>
		/// Non-critical tag
		/// </summary>
		QBWARNING_NONCRITICAL_TAG = -1100,

		/// <summary>
		/// Extra fields
		/// </summary>
		QBWARNING_RECORD_EXTRA_FIELDS = -1300
	}
}
