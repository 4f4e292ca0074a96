using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.ServiceProcess;
using System.Diagnostics;
namespace Simply.ConnectionManagerService
{
	public abstract class FilePath
	{
		private static FilePath m_osFilePath;
		public abstract string ConnectionManagerIniFile { get; }
		public abstract void ProcessFilePath(ref string filePath);
        public abstract ConnectionManagerError GetShareDirectory(string dbShare, ref string localPath);
		public abstract string GetIpcSecurityGroupName(string defaultToUse);
        public abstract IDictionary GetTcpChannelConfigProperties(string channelName, int channelPort);

		protected FilePath()
		{
			m_osFilePath = null;
		}

		public virtual char FilePathSeparator
		{
			get
			{
				return Path.DirectorySeparatorChar;
			}
		}

		public static FilePath Instance  
		{
			get
			{
				if(m_osFilePath == null)
				{
					if(Environment.OSVersion.Platform == PlatformID.Unix)
					{
						m_osFilePath = new LinuxFilePath();
					}
					else
					{
						m_osFilePath = new WinsFilePath();
					}
				}
				return m_osFilePath;
			}
		}

		//-- Need virtual because only needed by Linux box.  Only threat them like this because we have 
		//   to grant Connection Manager permission
		public virtual void SetMySQLDBPermissions(string dbFilePath, string dbFileExt)
		{
		}
	
		public virtual void GrantGroupNPermission(string filepath, bool grantRead, bool grantWrite, bool grantExecute, bool grantRecursively)
		{
		}
		//-------------------------------------------
		private class WinsFilePath: FilePath
		{
			#region API_SPECIFIC_STRUCT_ENUM_CONST
			private enum SID_NAME_USE : int
			{
			    SidTypeUser = 1,
			    SidTypeGroup,
			    SidTypeDomain,
			    SidTypeAlias,
			    SidTypeWellKnownGroup,
			    SidTypeDeletedAccount,
			    SidTypeInvalid,
			    SidTypeUnknown,
			    SidTypeComputer
			} ;

			private const int NO_LOOKUP_ERROR = 0;
			private const int ERROR_INSUFFICIENT_BUFFER = 122;
			private const string CONNMGR_INI_FILE = "ConnectionManager.ini";

			private const int CSIDL_COMMON_DOCUMENTS = 0x002e;
			private const int CSIDL_FLAG_CREATE = 0x8000;

			[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
			private static extern bool LookupAccountSid(string lpSystemName, [MarshalAs(UnmanagedType.LPArray)] byte[] Sid, StringBuilder lpName, ref uint cchName, StringBuilder ReferencedDomainName, ref uint cchReferencedDomainName, out SID_NAME_USE peUse);

			[DllImport("shell32")]
			private static extern long SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);
			//---------------------------------------
			#endregion

			public WinsFilePath()
			{

			}

			public override string ConnectionManagerIniFile
			{
				get
				{
					StringBuilder sb = new StringBuilder(255);

					// CSIDL_FLAG_CREATE makes the shell create the shared documents folder if it
					// does not exist yet. The call's result is not checked, so a failure yields a
					// path starting with the backslash.
					SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, sb);
					return sb.ToString() + @"\Brightledger Group\ConnectionManager\" + CONNMGR_INI_FILE;
				}
			}

			//This method replaces forward slash with correct directory separator char
			public override void ProcessFilePath(ref string filePath)
			{
				filePath = filePath.Replace( '/', FilePathSeparator);
			}

			public override ConnectionManagerError GetShareDirectory(string dbShare, ref string localPath)
			{
				return ShareDirectory(dbShare, ref localPath);
			}
		
			public override string GetIpcSecurityGroupName(string defaultToUse)
			{
				string  groupName = "";
				//since this is a "local machine" or "well knwon SID " use it to lookup group name (SecurityGroup)
				byte[] everyone_sid =
					{ 1, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0 }; 

				if(GetSecurityGroupName(everyone_sid, ref groupName))
				{
					return groupName;
				}

				return defaultToUse;
			}

            public override IDictionary GetTcpChannelConfigProperties(string channelName, int channelPort)
            {
                IDictionary prop = new Hashtable();
                prop["name"] = channelName;
                prop["port"] = channelPort;

                return prop;
            }


			#region Private methods
			private ConnectionManagerError ShareDirectory(string dbShare, ref string localPath)
			{
				// The current control set is tried first; the LastKnownGood set is only a
				// fallback.
				if(SearchRegistry(@"SYSTEM\CurrentControlSet\Services\lanmanserver\Shares", dbShare, ref localPath) == ConnectionManagerError.No_Error)
				{
					return ConnectionManagerError.No_Error;		// found the share try to close it
				}

				//will check the LastKnown good system if the CurrentControlSet is not found 
				Microsoft.Win32.RegistryKey selKey;
				object value = null;
				selKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\Select");
				if(selKey != null)
				{
					value = selKey.GetValue("LastKnownGood");
					selKey.Close();
				}
		
				if(value == null)
				{
					return ConnectionManagerError.Error_FileNotFound_LostShare;
				}
				// last know good is stored in registry as a number
				int iLastKnownGood = (int) value;

				// Only single digits fit the "ControlSet00n" name, e.g. 2 gives ControlSet002.
				if( iLastKnownGood >=10)
				{
					return ConnectionManagerError.Error_FileNotFound_LostShare;
				}

				return SearchRegistry(@"SYSTEM\ControlSet00" + iLastKnownGood.ToString() + @"\Services\lanmanserver\Shares", dbShare, ref localPath);
			}


			private ConnectionManagerError SearchRegistry(string regKeyString, string dbShare, ref string localPath)
			{

				Microsoft.Win32.RegistryKey regKey;
				bool foundPathKey = false;
				object value = null;
				string[] varInfo;
				char[] chSeparator;
				char[] chSeparator1 = new char[] {'='};
				chSeparator = chSeparator1;
				localPath = null;

				regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regKeyString);
				if(regKey != null)
				{
					value = regKey.GetValue(dbShare);
					regKey.Close();
				}
		
				if(value == null)
				{
					return ConnectionManagerError.Error_FileNotFound_LostShare;
				}

				// go through the string looking for variable
				foreach (string regString in (string[]) value)
				{
					//split the string
					varInfo = regString.Split(chSeparator,2);

					// check for var for path
					if(string.Compare(varInfo[0],"Path",true) ==0)
					{
						foundPathKey = true;
						// found the variable set the value
						localPath = string.Copy(varInfo[1]);
						break;
					}
				}

				// A trailing backslash is added so callers can append file names directly.
				if(localPath != null && !localPath.EndsWith(@"\"))
				{
					localPath = localPath + @"\";				
				}

				if(foundPathKey && localPath != null)
				{
				    return ConnectionManagerError.No_Error;
				}

				
				return ConnectionManagerError.Error_FileNotFound_LostShare;
			}

			private bool GetSecurityGroupName(byte[] Sid, ref string groupName)
			{
				// The first call uses empty buffers; on ERROR_INSUFFICIENT_BUFFER the returned
				// sizes are used to grow them and the lookup runs again once.
				StringBuilder name = new StringBuilder();
				uint cchName = (uint)name.Capacity;
				StringBuilder referencedDomainName = new StringBuilder();
				uint cchReferencedDomainName = (uint)referencedDomainName.Capacity;
				SID_NAME_USE sidUse;

				int err = NO_LOOKUP_ERROR;
    
				if (!LookupAccountSid(null, Sid, name, ref cchName, referencedDomainName, ref cchReferencedDomainName, out sidUse)) 
				{
					err = Marshal.GetLastWin32Error();
					if (err == ERROR_INSUFFICIENT_BUFFER) 
					{
						name.EnsureCapacity((int)cchName);
						referencedDomainName.EnsureCapacity((int)cchReferencedDomainName);
						err = NO_LOOKUP_ERROR;

						if (!LookupAccountSid(null, Sid, name, ref cchName, referencedDomainName, ref cchReferencedDomainName, out sidUse)) 
						{
							err = Marshal.GetLastWin32Error();
						}
					}
				}

				if(err == NO_LOOKUP_ERROR)
				{
					groupName = string.Copy(name.ToString());
					return true;
				}
				return false;
			}
			#endregion
		} // end of win's file path class

		//-----------------------------------------------------------
		private class LinuxFilePath : FilePath
		{
			private const string CONNMGR_CONF_DIRECTORY = "/usr/local/etc/Brightledger Group/ConnectionManager/";
			private const string CONNMGR_CONF_FILE = "ConnectionManager.conf";

			private const string SECTION_LINUXFILESHARING = "linux file share";	//section name
		    private const string KEY_CONFIG			= "config file";
			private const string KEY_CONFIG_DEF		= "/etc/samba/smb.conf";
		    private const string KEY_SHAREPATH		= "path";

			private const string IPC_AUTHORIZEDGROUP = "nobody";
			private const string CONNECTION_MGR_USERGROUP = "simplyconnmgr";
			

			public LinuxFilePath() : base()
			{

			}

			public override string ConnectionManagerIniFile
			{
				get
				{
									
					return CONNMGR_CONF_DIRECTORY + CONNMGR_CONF_FILE;
				}
			}
		
			//This method replaces backslash with correct directory separator char
			// used when after reading a file name from a file. path name string from ini, conf, might
			// be in windows format. Call this function to convert separator to what it is in os system
			public override void ProcessFilePath(ref string filePath)
			{
				filePath = filePath.Replace( '\\', FilePathSeparator);
			}

			public override ConnectionManagerError GetShareDirectory(string dbShare, ref string localPath)
			{
				// The share config path defaults to the Samba file; the share's section name is
				// the dbShare name and its "path" key gives the folder.
				string confDest = IniFile.Instance.GetIniString(SECTION_LINUXFILESHARING, KEY_CONFIG, KEY_CONFIG_DEF, ConnectionManagerIniFile);

				//if conf file is not there return error
				if(confDest != null)
				{
					confDest = confDest.Trim();
					if(confDest.Length>0)
					{
						localPath = IniFile.Instance.GetIniString(dbShare, KEY_SHAREPATH, "", confDest);
						localPath = localPath.Trim();

						if(localPath.Length>0) 
						{
							//need path for windows file sharing finishes with \ need to do the same in Linux
							if(!localPath.EndsWith(FilePathSeparator.ToString()))
							{
								localPath += FilePathSeparator;
							}

							return ConnectionManagerError.No_Error;
						}
					}
				}

				return ConnectionManagerError.Error_FileNotFound_LostShare;
			}
		
			/// <summary>
			/// Always "nobody"; the default passed in is ignored on Linux.
			/// </summary>
			public override string GetIpcSecurityGroupName(string defaultToUse)
			{
				return IPC_AUTHORIZEDGROUP;
			}

            public override IDictionary GetTcpChannelConfigProperties(string channelName, int channelPort)
            {
                IDictionary prop = new Hashtable();
                prop["name"] = channelName;
                prop["port"] = channelPort;

                //-- for linux, need to add machineName so that channel will use it
                //-- not doing this, linux binding to 127.0.0.1 instead of all zero
                prop["machineName"] = System.Net.Dns.GetHostName();

                return prop;

            }


			public override void SetMySQLDBPermissions(string dbFilePath, string dbFileExt)
			{
				//
				// set the group ownership of database directory (and its files) to be simplyconnmgr
				//

				ChangeGroupOwnership( dbFilePath, CONNECTION_MGR_USERGROUP, true);
				// Recursive rw for user and group, no execute, giving 660; the next step restores
				// 770 on the directory itself so it stays traversable.
				ChangeFileModeBits(dbFilePath, true, true, false, true);

				//
				// change the permission on db directory itself to drwxrwx---
				//
				ChangeFileModeBits( dbFilePath, true, true, true, false);


				//
				// change the permission on the db directories themselves ( data[n] directories ) to drwxrwx--- and others
				// to ---------; do not change the permissions of data[n] and any files inside data[n]
				//			
				string[] array = Directory.GetDirectories( dbFilePath );
			
				foreach ( string directory in array )
				{
					ChangeFileModeBits( directory, true, true, true, false );
				}

				//
				// change the permission of  ibdata4096m_6.2.2.8.simply.ibd owner= file's real user ID; group=connection 
				// pool user rw-rw----
				//
				int pos = dbFilePath.LastIndexOf(@".");
				if(pos>-1)
				{
					string iwFile = dbFilePath.Substring(0, pos);
					iwFile += dbFileExt;
					if(File.Exists(iwFile))
					{
						ChangeGroupOwnership(iwFile, CONNECTION_MGR_USERGROUP, false);
						ChangeFileModeBits(iwFile, true, true, false, false);
					}
				}
			}

			//----------------------------------------------
			public override void GrantGroupNPermission(string filepath, bool grantRead, bool grantWrite, bool grantExecute, bool grantRecursively)
			{
				if( File.Exists(filepath) || Directory.Exists(filepath))
				{
					ChangeGroupOwnership(filepath, CONNECTION_MGR_USERGROUP, grantRecursively);
					ChangeFileModeBits(filepath, grantRead, grantWrite, grantExecute, grantRecursively);
				}
			}

			//----- Private Method ---------------------

			private void ChangeGroupOwnership( string filePath, string group, bool bRecursive )
			{
				// make sure the file or folder exists (in case it is call elsewhere other than dbengine setting)
				bool exists = File.Exists(filePath);
				if(!exists)
				{
					exists = Directory.Exists(filePath);
				}
	
				if(exists)
				{
					Process process = new Process();
					process.EnableRaisingEvents = false;

					string firstArg = "";

					if ( bRecursive )
					{
						firstArg = "-R";
					} 

					// Quotes inside the path are escaped so a path with spaces or quotes stays one
					// argument.
					process.StartInfo.Arguments = firstArg + " " + group + " \"" + filePath.Replace("\"", "\\\"") + "\"";
					process.StartInfo.FileName  = "chgrp";
	
					process.Start();
					// Waiting keeps chgrp finished before chmod runs on the same files.
					process.WaitForExit();
				}
			}
	
			private void ChangeFileModeBits( string filePath , bool grantRead, bool grantWrite, bool grantExecute, bool bRecursive )
			{
				// make sure the file or folder exists (in case it is call elsewhere other than dbengine setting)
				bool exists = File.Exists(filePath);
				if(!exists)
				{
					exists = Directory.Exists(filePath);
				}
	
				if(exists)
				{
					Process process = new Process();
					string firstArg = "";

					process.EnableRaisingEvents = false;

					if ( bRecursive )
					{
						firstArg = "-R";
					}

					int modeBits = 0;
					if(grantRead)
					{ 
						modeBits+= 4;  //-- for GROUP: read permission
					}
					if(grantWrite)
					{
						modeBits+= 2;  //-- for GROUP: write permission
					}
					if(grantExecute)
					{
						modeBits+= 1; //-- for GROUP: x permission
					}
					
					// The same digit goes to owner and group and others get 0, e.g. read+write
					// gives 660 and all three give 770.
					string bits = modeBits.ToString() + modeBits.ToString() + "0"; //for user and group
					process.StartInfo.Arguments = firstArg + " " + bits  + " \"" + filePath.Replace("\"", "\\\"") + "\"";
					process.StartInfo.FileName = "chmod";
		
					process.Start();
					process.WaitForExit();
				}
			}
		} // end of linux 
	}
}
