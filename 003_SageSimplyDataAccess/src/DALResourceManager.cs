using System.Reflection;
using System.Resources;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// This class provides the DataAccess Library access to all embedded resources.
	/// </summary>
    /// <remarks>This static class is really being used as a namespace</remarks>
	public class DALResourceManager
	{
        /// <summary>
        /// Gets an SQL query string from one of the resource text files that are built
        /// in as resources.
        /// </summary>
        /// <param name="fileName">The text file's name.  This comes from the Language
        ///  tab of the file's property page</param>
        /// <param name="stringId">The Question's column number</param>
        /// <returns>The string resource.</returns>
        /// <remarks>The default language of the string table is used.</remarks>
        public static string GetSQLString(string fileName, string stringId)
        {
            // grab the resource manager for this assembly
            string resFile = MiscDll.GetResourceStringPathName(
                Assembly.GetExecutingAssembly(), fileName, stringId);
            // Looks up the base name built by MiscDll in this assembly's embedded resources.
            ResourceManager rm = new ResourceManager(resFile, 
                Assembly.GetExecutingAssembly());

            // GetString returns null for a missing key. The assert reports this, and null is
            // returned if the assert does not throw.
            string sql = rm.GetString( stringId );
            SimplyAssert.IsTrue( sql != null, 
                "SQL String Resource: " + stringId + " Not Found!" );
            return sql;
        }

        // Default constructor.
        public DALResourceManager()
        {
        }
    }
}
