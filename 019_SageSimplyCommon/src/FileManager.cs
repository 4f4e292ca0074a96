using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;


namespace Sage.Simply.Common
{
    /// <summary>
    /// FileManager this class encapsulates file management methods.
    /// </summary>
    public class FileManager
    {
        public const short MAX_PATH = 256;
        //for current version
        const string CURRAPPDATAFOLDER = "\\Simply";

        public FileManager()
        {
        }

        /// <summary>
        /// Checks to see if a file exists.
        /// </summary>
        /// <param name="filePath">The full path and name of filename to look for..  May be relative to the main dll path.</param>
        /// <returns>True if the file exists, otherwise returns false.</returns>
        public static bool IsFileExists(string filePath)
        {
            // An empty path returns false. A null path throws.
            if (0 == filePath.Length)
                return false;

            filePath = GetFullFilePath(filePath);
            
            // Any well-formed absolute URI counts as existing without checking it.
            if ( System.Uri.IsWellFormedUriString(filePath,System.UriKind.Absolute ) )
                return true;
            
            return File.Exists(filePath);
        }

        /// <summary>
        /// Opens a file an any program that is associated with it.
        /// </summary>
        /// <param name="filePath">The path and filename of file to edit. May be relative to the main dll path.</param>
        /// <param name="block">If set to true the call won't return until the program(s) that are associated with the filename open the file.</param>
        /// <returns>-1 if a failure occurs, otherwise returns the application's exit code.</returns>
        public static int OpenFile(string filePath, bool block)
        {
            if (0 == filePath.Length)
                return -1;

            filePath = GetFullFilePath(filePath);
            
            Process fileOpener = new Process();
            fileOpener.StartInfo = new ProcessStartInfo();
            fileOpener.StartInfo.UseShellExecute = true;
            fileOpener.StartInfo.FileName = filePath;

            try
            {
                // Start can return false when the shell reuses a running process, and then -1 is
                // returned.
                if (fileOpener.Start())
                {
                    if (block)
                    {
                        fileOpener.WaitForExit();
                        // ExitCode is only valid after WaitForExit, so the non-blocking path
                        // returns 0 instead.
                        return fileOpener.ExitCode;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception)
            {
                // swallow exceptions (HTML creation failures, etc).
            }

            return -1;
        }

        /// <summary>
        /// The equivalent to Simply original's HLPgetSimplyIniDir().
        /// Gets access to the folder path used to store the settings file in,
        /// i.e. the "Simply" folder under the user's local application data folder.
        /// Because Simply no longer writes to the main "winsim" folder, potential security errors
        /// will happen when users start to use Simply #15 or above.
        /// The main usage so far is to be able to access the settings file. Thus the returned path doesn't
        /// end with a "\" for convenience.
        /// </summary>
        /// <param name="folderPath">Full path of the application data folder."</param>
        public static bool GetSimplyIniFolder(ref string folderPath)
        {
            //Simply used to check if C:\Program Files\winsim\Simply existed and create it. Why?
            //Because with Windows Vista/7, Simply won't be able to write anything to that folder.

            //NOTE: Vista/7 security virtualizes application data writes anyway:
            // I.e: A write  to "C:\win64\Simply\Settings\current\Simply.ini" 
            // is really written to "C:\Users\YourLogin\AppData\Local\VirtualStore\win64\Simply\Settings\current\Simply.ini".

            return GetSpecialFolder(ref folderPath, Environment.SpecialFolder.LocalApplicationData);
        }

        /// <summary>
        /// The equivalent to Simply original's PJC_FileManager::getUsersMyDocsFolder().
        /// </summary>
        /// <param name="folderPath">Full path of "Documents\" with "\" at the end as a preparation to the filename.</param>
        public static bool GetUsersMyDocsFolder(ref string folderPath)
        {
            if (!GetSpecialFolder(ref folderPath, Environment.SpecialFolder.Personal))
                return false;

            // A trailing backslash is added so callers can append a file name directly.
            folderPath = folderPath + "\\";

            return true;
        }

        /// <summary>
        /// Gets the folder path off of the full filename+path string.
        /// I.e: turns "C:\Program Files\winsim\winsim14.exe" into "C:\Program Files\winsim\"
        /// </summary>
        /// <param name="fullPath">The full file path we need.</param>
        /// <returns></returns>
        public static string GetFolderPathFromFullPath(string fullPath)
        {
            int pos = GetIndexOfFileNameBegin(fullPath);
            // A position of 0, as in "\file", is treated as no folder, so the input is returned as
            // is.
            if (pos <= 0)
                return fullPath;

            return fullPath.Substring(0, pos + 1); //include the "\"
        }

        /// <summary>
        /// Gets the file name off of the full filename+path string.
        /// I.e: turns "C:\Program Files\winsim\winsim14.exe" into "winsim14.exe"
        /// </summary>
        /// <param name="fullPath">The full file path we need the file name from.</param>
        /// <returns></returns>
        public static string GetFileNameFromFullPah(string fullPath)
        {
            int indexOfFileName = GetIndexOfFileNameBegin(fullPath);
            // A name with no separator (backslash, colon or the platform's own) is returned whole.
            if (indexOfFileName < 0)
                return fullPath;

            indexOfFileName++; //exclude the "\"
            int length = fullPath.Length - indexOfFileName;

            return fullPath.Substring(indexOfFileName, length);
        }

        /// <summary>
        /// Gets the extensiton from the file name (without the ".").
        /// A name without a "." of up to 4 characters is returned as is.
        /// </summary>
        /// <param name="fileName">The file name to check the extension from.</param>
        /// <returns></returns>
        public static string GetFileExtensionFromFileName(string fileName)
        {
            int indexOfExt = fileName.LastIndexOf('.');
            if (indexOfExt < 0)
            {
                // A name without a dot and no longer than four characters is taken as a bare
                // extension. Longer names give an empty string.
                if (fileName.Length <= 4)
                    return fileName;
                else
                    return string.Empty;
            }
            indexOfExt++;

            int length = fileName.Length - indexOfExt;
            return fileName.Substring(indexOfExt, length);
        }

        public static string GetSimplyApplicationFolderPath()
        {
            // This path comes from the entry assembly, while GetFullFilePath uses the executing
            // assembly, so the two can differ.
            return GetFolderPathFromFullPath( Assembly.GetEntryAssembly().Location );
        }

        public static void BuildPathName(ref string fullPath, string fileName)
        {
            fullPath = GetSimplyApplicationFolderPath();
            fullPath = fullPath + fileName;
        }

        public static bool IsFileNameHasThisExt(string fileName, string fileExt)
        {
            return fileName.ToUpper().EndsWith(fileExt.ToUpper());
        }

        public static string MakeFileName(string compName, string ext)
        {
            int lastIndex= compName.LastIndexOf('.') ;
            // A dot at position 0, as in ".ini", is not treated as an extension, so ext is
            // appended.
            if( lastIndex > 0 )
            {
                string baseName = compName.Remove( lastIndex, compName.Length - lastIndex );
                baseName += ext;
                return baseName;
            }
            else
                return compName + ext;
        }

        /// <summary>
        /// Original Sagent's HLPgetSimplyIniDir() equivalent.
        /// </summary>
        private static bool GetSpecialFolder(ref string folderPath, Environment.SpecialFolder folderType)
        {
            // "\Simply" is always appended, even for the Documents folder.
            folderPath = Environment.GetFolderPath(folderType) + CURRAPPDATAFOLDER;

            if (Directory.Exists(folderPath))
                return true;

            // CreateDirectory throws on failure rather than returning null, so false is never
            // reached through it.
            if (null != Directory.CreateDirectory(folderPath))
                return true;

            return false;
        }

        /// <summary>
        /// Helper method.
        /// </summary>
        /// <param name="fullPath">The full path and file name of the file.</param>
        /// <returns></returns>
        private static int GetIndexOfFileNameBegin(string fullPath)
        {
            int backslashIndex = fullPath.LastIndexOf('\\');
            int colonIndex = fullPath.LastIndexOf(':');
            // A drive colon also counts as a separator, so in "C:file" the name begins after the
            // colon; so does the platform's own separator ('/' on Linux).
            return Math.Max(Math.Max(backslashIndex, colonIndex), fullPath.LastIndexOf(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Makes a relative file path absolute, based on the folder of the executing assembly.
        /// Rooted paths and absolute URIs are returned unchanged.
        /// </summary>
        /// <param name="filePath">The original file path.</param>
		/// <returns>The full file path.</returns>
		private static string GetFullFilePath(string filePath)
        {
            if( Path.IsPathRooted(filePath) || Uri.IsWellFormedUriString(filePath, UriKind.Absolute))
                return filePath;

            // A leading separator is added so the folder and the relative path join with exactly
            // one backslash.
            if( filePath[0] != Path.DirectorySeparatorChar)
            {
                filePath = Path.DirectorySeparatorChar + filePath;
            }
            
            filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + filePath ;

            return filePath;
        }
    } // FileManager
}
