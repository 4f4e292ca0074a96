using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain
{
	/// <summary>
	/// Profile class wraps all the functionality required to get font, query, etc
	/// from the Simply.ini.  It ensures only one instance of Profile is used,
	/// and it will copy over old Simply.ini types so the user does not have to
	/// re-enter all of that information.
	/// </summary>
	public class Profile
	{
		#region Deprecated Simply.ini files
		private const string SIMPLYINI8085 = @"\simply.ini";
		private const string SIMPLYINI90 = @"\simply90.ini";
		private const string SIMPLYINI100 = @"\simply100.ini";
		private const string SIMPLYINI110 = @"\simply110.ini";
		private const string SIMPLYINI120 = @"\simply120.ini";
		private const string SIMPLYINI130 = @"\simply130.ini";
		private const string SIMPLYINI140 = @"\simply140.ini";
		private const string SIMPLYINI150 = @"\simply150.ini";
		#endregion

		#region Consts
		private const string CURRSIMPLYINI = @"\simply160.ini";
		public const int PASSWORDLENGTH = 7;
		public const int USERNAMELENGTH = 14;
		#endregion
		#region member vars
		private string m_profFile;
		#endregion

		#region Interop constructs /methods
		/// <summary>
		/// Invoke represnts the WIN32 GetPrivateProfileInt funciton. Gets and int
		/// </summary>
		[DllImport( "kernel32.dll", EntryPoint = "GetPrivateProfileInt" )]
		static extern uint Win32GetPrivateProfileInt( string lpAppName, string lpKeyName, int nDefault, string lpFileName );

		/// <summary>
		/// Invoke represnts the WIN32 GetPrivateProfileString funciton. Gets a string
		/// </summary>
		[DllImport( "kernel32.dll", EntryPoint = "GetPrivateProfileString" )]
		static extern uint Win32GetPrivateProfileString( string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString,
			uint nSize, string lpFileName );

		/// <summary>
		/// Invoke represnts the WIN32 WritePrivateProfileString funciton. Sets a string
		/// </summary>
		[DllImport( "kernel32.dll", EntryPoint = "WritePrivateProfileString" )]
		static extern bool Win32WritePrivateProfileString( string lpAppName, string lpKeyName, string lpString, string lpFileName );

		// The Windows profile calls are not on Linux; there the .ini file is read and written here,
		// in the same format ([section] lines, then key=value lines; names compared without case).
		private static bool IsWindows
		{
			get { return System.Environment.OSVersion.Platform == System.PlatformID.Win32NT; }
		}

		static uint GetPrivateProfileInt( string lpAppName, string lpKeyName, int nDefault, string lpFileName )
		{
			if( IsWindows )
				return Win32GetPrivateProfileInt( lpAppName, lpKeyName, nDefault, lpFileName );
			string value = ReadProfileValue( lpAppName, lpKeyName, lpFileName );
			int digits = 0;
			while( value != null && digits < value.Length && char.IsDigit( value[digits] ) )
				digits++;
			return digits == 0 ? (uint)nDefault : uint.Parse( value.Substring( 0, digits ) );
		}

		static uint GetPrivateProfileString( string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString,
			uint nSize, string lpFileName )
		{
			if( IsWindows )
				return Win32GetPrivateProfileString( lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName );
			string value = ReadProfileValue( lpAppName, lpKeyName, lpFileName ) ?? lpDefault ?? string.Empty;
			if( value.Length > nSize - 1 )
				value = value.Substring( 0, (int)nSize - 1 );
			lpReturnedString.Length = 0;
			lpReturnedString.Append( value );
			return (uint)value.Length;
		}

		static bool WritePrivateProfileString( string lpAppName, string lpKeyName, string lpString, string lpFileName )
		{
			if( IsWindows )
				return Win32WritePrivateProfileString( lpAppName, lpKeyName, lpString, lpFileName );
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(
				File.Exists( lpFileName ) ? File.ReadAllLines( lpFileName ) : new string[0] );
			int section = FindProfileSection( lines, lpAppName );
			if( section < 0 )
			{
				lines.Add( "[" + lpAppName + "]" );
				section = lines.Count - 1;
			}
			int end = section + 1;
			while( end < lines.Count && !lines[end].TrimStart().StartsWith( "[" ) )
				end++;
			int key = FindProfileKey( lines, section, end, lpKeyName );
			if( key >= 0 )
				lines[key] = lpKeyName + "=" + lpString;
			else
				lines.Insert( end, lpKeyName + "=" + lpString );
			File.WriteAllLines( lpFileName, lines.ToArray() );
			return true;
		}

		private static string ReadProfileValue( string section, string keyName, string fileName )
		{
			if( !File.Exists( fileName ) )
				return null;
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>( File.ReadAllLines( fileName ) );
			int start = FindProfileSection( lines, section );
			if( start < 0 )
				return null;
			int end = start + 1;
			while( end < lines.Count && !lines[end].TrimStart().StartsWith( "[" ) )
				end++;
			int key = FindProfileKey( lines, start, end, keyName );
			return key < 0 ? null : lines[key].Substring( lines[key].IndexOf( '=' ) + 1 ).Trim();
		}

		private static int FindProfileSection( System.Collections.Generic.List<string> lines, string section )
		{
			for( int i = 0; i < lines.Count; i++ )
			{
				if( string.Compare( lines[i].Trim(), "[" + section + "]", System.StringComparison.OrdinalIgnoreCase ) == 0 )
					return i;
			}
			return -1;
		}

		private static int FindProfileKey( System.Collections.Generic.List<string> lines, int section, int end, string keyName )
		{
			for( int i = section + 1; i < end; i++ )
			{
				int equals = lines[i].IndexOf( '=' );
				if( equals > 0 && string.Compare( lines[i].Substring( 0, equals ).Trim(), keyName, System.StringComparison.OrdinalIgnoreCase ) == 0 )
					return i;
			}
			return -1;
		}
		#endregion 

		#region Create/Init
		private Profile()
		{
			string oldVersionINI = "";
			bool currProfExists, existingProfileDoesntMatchCurr;

			// Both flags start from whether the current INI exists; the second keeps that answer
			// while the first is reused for the older-file search.
			currProfExists = existingProfileDoesntMatchCurr = ExistingProfFile( CURRSIMPLYINI, out m_profFile );

			if( !currProfExists )
			{
				// Older names are searched newest first, down to the original name.
				currProfExists = ExistingProfFile( SIMPLYINI150, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI140, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI130, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI120, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI110, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI100, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI90, out oldVersionINI );
			}

			if( !currProfExists )
			{
				currProfExists = ExistingProfFile( SIMPLYINI8085, out oldVersionINI );
			}

			// Copying happens only when the current INI is missing and an older one was found, so
			// existing current settings are never overwritten.
			if( !existingProfileDoesntMatchCurr )
			{
				if( currProfExists )
				{
					//create a new file and copy over the old info -- so user doesn't have to re-setup
					File.Copy( oldVersionINI, m_profFile );
				}
			}

			// With no current or older INI, an empty file is created so later profile reads and
			// writes have a target.
			if( !existingProfileDoesntMatchCurr && !currProfExists )
			{
				//create a new file and copy over the old info -- so user doesn't have to re-setup
				FileStream file = File.Create( m_profFile );
				file.Close();
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the single instance of the Simply profile file.
		/// </summary>
		public static Profile Instance
		{
			get
			{
				// The single instance is built by the static initializer at type load, so the file
				// lookup and copy run once per process.
				return profile;
			}
		}

		/// <summary>
		/// Gets the full path to the .ini file in use. i.e. "D:\Program Files\Simply\Simply.ini"
		/// </summary>
		public string ProfFilePath
		{
			get { return m_profFile; }
		}

		/// <summary>
		/// Gets or sets whether or not to show SelectData on startup (saved in Simply.ini).
		/// </summary>
		public bool ShowSelectData
		{
			// Stored inverted: 0 or a missing key means show, and the setter writes 0 for true and
			// 1 for false.
			get { return ( GetPrivateProfileInt( MiscKey(), "SelectData", 0, m_profFile ) == 0 ); }
			set { WritePrivateProfileString( MiscKey(), "SelectData", ( value ? "0" : "1" ), m_profFile ); }
		}

		/// <summary>
		/// Gets or sets the list of the five last companies opened, in three strings.
		/// </summary>
		public string LastFiveCompanies
		{
			get
			{
				StringBuilder ret = new StringBuilder( 2048 );
				GetPrivateProfileString( MiscKey(), "Companies Files", "", ret, 2048, m_profFile );
				return ret.ToString();
			}
			set
			{
				WritePrivateProfileString( MiscKey(), "Companies Files", value, m_profFile );
			}
		}

		/// <summary>
		/// Gets or sets a last file format.
		/// </summary>
		public string ExportDirFormat
		{
			get
			{
				StringBuilder ret = new StringBuilder( 200 );
				GetPrivateProfileString( ExportKey(), "State", "", ret, 200, m_profFile );
				return ret.ToString();
			}
			set
			{
				WritePrivateProfileString( ExportKey(), "State", value, m_profFile );
			}
		}


		/// <summary>
		/// Gets or sets whether or not the SelectData window is start up in shared data mode.
		/// </summary>
		public bool SharedMode
		{
			// Same inverted scheme as ShowSelectData; a missing key reads as shared mode.
			get { return ( GetPrivateProfileInt( MiscKey(), "UserMode", 0, m_profFile ) == 0 ); }
			set { WritePrivateProfileString( MiscKey(), "UserMode", ( value ? "0" : "1" ), m_profFile ); }
		}

		/// <summary>
		/// Gets or sets the last User to log into Simply, that used the SelectData window.
		/// </summary>
		public string LastUser
		{
			get
			{
				// The key name comes from the language resources, so a different resource string
				// reads a different INI entry.
				string user = SimplyLanguage.Instance.GetString( "misc", "MISCPROFLASTUSER" );
				// The buffer holds USERNAMELENGTH characters including the terminator, so a longer
				// stored name comes back cut short.
				StringBuilder ret = new StringBuilder( USERNAMELENGTH );
				GetPrivateProfileString( MiscKey(), user, "", ret, USERNAMELENGTH, m_profFile );
				return ret.ToString();
			}
			set
			{
				string user = SimplyLanguage.Instance.GetString( "misc", "MISCPROFLASTUSER" );
				WritePrivateProfileString( MiscKey(), user, value, m_profFile );
			}
		}

		/// <summary>
		/// Gets or sets whether or not to show data from a local source, eg Desktop or My Documents.
		/// </summary>
		public int ShowSelectDataTypeDefault
		{
			get { return (int)GetPrivateProfileInt( MiscKey(), "Data", 0, m_profFile ); }
			set { WritePrivateProfileString( MiscKey(), "Data", value.ToString(), m_profFile ); }
		}

		/// <summary>
		/// Gets or sets the last data .mdb/.gnucash file opened.
		/// </summary>
		public string DataFileLastOpened
		{
			get { return GetDataFileFromProfFile( m_profFile ); }
			set { WritePrivateProfileString( MiscKey(), "Data File", value, m_profFile ); }
		}

		/// <summary>
		/// Gets or sets the temporary file where we store the received ofx file.
		/// </summary>
		public string OfxTempFile
		{
			get { return this.OnlineAcctStmtReportFilePath(); }
			set { WritePrivateProfileString( MiscKey(), "Statement Download Temp File", value, m_profFile ); }
		}


		#endregion

		#region Functions
		/// <summary>
		/// Get the path and file of the last .mdb/.gnucash company that was opened.
		/// If none are available, then returns the .mdb/.gnucash that was shipped with Simply.
		/// If that's not availabe then returns "".
		/// </summary>
		/// <param name="dataPath"></param>
		/// <param name="dataName"></param>
		public static void GetDataFiles( ref string dataPath, ref string dataName )
		{
			string dataPathName = Instance.DataFileLastOpened;
			// A stored path is split into folder and file name; the folder result is assumed to
			// end in a backslash, which is removed.
			if( dataPathName.Length > 0 )
			{
				dataPath = FileManager.GetFolderPathFromFullPath( dataPathName );
				dataPath = dataPath.Remove( dataPath.Length - 1, 1 ); //remove trailing back slash
				dataName = FileManager.GetFileNameFromFullPah( dataPathName );
			}
			else
			{
				// With no stored path, the filter's first pattern (the text between its first and
				// second '|', e.g. *.SAI) is used for both path and name.
				dataPathName = SimplyLanguage.Instance.GetString( "Misc", VersionInfo.Instance.FileFilterStringId() );
				char[] charArray = dataPathName.ToCharArray();
				int index = 0;
				for( ; index < dataPathName.Length; index ++ )
				{
					if( '|' == charArray[index] )
					{
						++index;
						break;
					}
				}
				StringBuilder toSet = new StringBuilder();
				// Without a second '|' the rest of the text is taken; without any, nothing.
				toSet.Append( charArray, index, ( dataPathName + "|" ).IndexOf( '|', index ) - index );
				dataPath = dataName = toSet.ToString();
			}
		}

		/// <summary>
		/// Gets the data file from profFile
		/// </summary>
		/// <returns></returns>
		public string GetDataFileFromLocalProf()
		{
			// Reads the INI beside the entry executable, not the user profile file; "" when there
			// is no entry assembly.
			if( LocalProfFile().Length > 0 )
			{
				return GetDataFileFromProfFile( LocalProfFile() );
			}
			else
				return "";
		}

		/// <summary>
		/// Returns the statement download path stored in the profile.
		/// </summary>
		/// <returns>the stored path, or "" if none is set</returns>
		public string MatchTranReportFilePath( bool fromWeb )
		{
			StringBuilder ret = new StringBuilder( 256 );
			// Web and non-web downloads are kept under separate keys in the misc section.
			string caption = fromWeb ? "Web Statement Download": "Statement Download";
			GetPrivateProfileString( MiscKey(), caption, "", ret, 256, m_profFile );

			return ret.ToString();
		}

		/// <summary>
		/// Returns the statement download temp file path stored in the profile.
		/// </summary>
		/// <returns>the stored path, or "" if none is set</returns>
		public string OnlineAcctStmtReportFilePath()
		{
			StringBuilder ret = new StringBuilder( 256 );
			string caption = "Statement Download Temp File";
			GetPrivateProfileString( MiscKey(), caption, "", ret, 256, m_profFile );

			return ret.ToString();
		}


		/// <summary>
		/// If the passed in FileName exists, set profFile to it's path and return true.
		/// If the file doesn't exist, returns false.
		/// </summary>
		/// <param name="FileName"> I.E. "\simply.ini"</param>
		/// <returns></returns>
		private bool ExistingProfFile( string FileName, out string ProfFile )
		{
			string iniFolder = "";
			FileManager.GetSimplyIniFolder( ref iniFolder );
			// FileName already starts with a backslash, so plain concatenation forms the path.
			ProfFile = iniFolder + FileName;
			return File.Exists( ProfFile );
		}

		/// <summary>
		/// Get the Key string used to store misc(miscellaneous) settings (like ShowSelectData, SharedMode, LastUser...) in simply.ini
		/// </summary>
		/// <returns></returns>
		private string MiscKey()
		{
			return ProfKeyStart() + ",Odds&Ends";
		}

		/// <summary>
		/// Get the Key string used to store export settings (Like export last folder, ...) in simply.ini
		/// </summary>
		/// <returns></returns>
		private string ExportKey()
		{
			return ProfKeyStart() + ",Export";
		}

		/// <summary>
		/// Get the initial part of the Key string.<br></br>
		/// Typically: 
		/// SIMPLYTaiwan in Taiwan <br></br>
		/// TAXPROFDESTAIWAN in Taiwan
		/// </summary>
		/// <returns></returns>
		private string ProfKeyStart()
		{
			// Sections are named from the app name plus country, upper-cased, so each app and
			// country keeps its own settings in the same file.
			return ( SimplySystem.Instance.AppName + CountryInfo.Instance.CountryNameForProfKey() ).ToUpper();
		}

		/// <summary>
		/// LocalProffile is the path and filename for the local .ini file, named
		/// after the entry executable and placed beside it.
		/// IExample is " d:\Program Files\Simply\Simply.ini"
		/// Returns "" when there is no entry assembly.
		/// </summary>
		/// <returns></returns>
		private string LocalProfFile()
		{
			if( System.Reflection.Assembly.GetEntryAssembly() != null )
			{
				string path = System.Reflection.Assembly.GetEntryAssembly().Location.ToUpper();
				// Both the path and the extension are upper-cased first so ".EXE" matches
				// regardless of original case.
				path = path.Replace(".EXE", ".INI");
				return path;
			}
			else
				return "";
		}
		/// <summary>
		/// Get the name of the last data (mdb/gnucash) file that was used
		/// </summary>
		/// <param name="profFile"></param>
		/// <returns></returns>
		private string GetDataFileFromProfFile( string profFile )
		{
			StringBuilder ret = new StringBuilder( 256 );
			GetPrivateProfileString( MiscKey(), "Data File", "", ret, 256, profFile );

			return ret.ToString();
		}

		#endregion

		#region instance
		/// <summary>
		/// Declared last but still initialized before Instance can be read, as static field
		/// initializers run before first use of the type.
		/// </summary>
		private static Profile profile = new Profile();
		#endregion
	}
}
