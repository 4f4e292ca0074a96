using System.IO;
using System.Drawing;
using System.Reflection;
using System.Globalization; // For retrieving the CurrentCulture
using System.Resources;

using Sage.Simply.Common;

namespace Simply.ResourcePool
{
	/// <summary>
	/// This class provides methods for retrieving strings, bitmaps, icons and cursors from the embedded resources.
	/// </summary>
	public class ResourceUtil
	{
		private static CultureInfo m_cultureInfo;
		public static CultureInfo CultureInfo
		{
			get { return m_cultureInfo; }
			set { m_cultureInfo = value; }
		}

		/// <summary>
		/// Return the string with string ID stringId in the .resx file if filename fileName.
		/// Use English culture (en) unless a culture has been set.
		/// </summary>
		/// <param name="fileName">The filename without extension.</param>
		/// <param name="stringId">The string ID in the resource file.</param>
		/// <returns></returns>
		public static string GetString( string fileName, string stringId )
		{
			// The English default is stored in the shared static field, so later calls and the
			// CultureInfo getter see it as set.
			if ( m_cultureInfo == null )
			{
				m_cultureInfo = new CultureInfo( "en" );
			}
			return( GetString( fileName, stringId, m_cultureInfo ) );
		}

		/// <summary>
		/// Return the string with string ID stringId in the .resx file if filename fileName.
		/// </summary>
		/// <param name="fileName">The filename without extension.</param>
		/// <param name="stringId">The string ID in the resource file.</param>
		/// <param name="culture">The CultureInfo to use (e.g., new CultureInfo("en-US)). Supported cultures can be found at 
		/// "http://www.gotdotnet.com/quickstart/howto/doc/globalization/cultureinfoclassname.aspx".</param>
		/// <returns></returns>
		public static string GetString( string fileName, string stringId, CultureInfo culture )
		{
			string resourceStringPathName =
				MiscDll.GetResourceStringPathName( Assembly.GetExecutingAssembly(), fileName, stringId );

			// A new ResourceManager is created on every call, so repeated lookups pay the
			// construction cost each time.
			ResourceManager res 
				= new System.Resources.ResourceManager( resourceStringPathName, Assembly.GetExecutingAssembly() );

			// If culture has no satellite entry, ResourceManager falls back to the neutral
			// resources; a missing stringId returns null.
			return res.GetString( stringId, culture );
		}

		/// <summary>
		/// Get the bitmap specified by the fileName. The bitmap must exist in the folder called Images.
		/// </summary>
		/// <param name="bitmapFileName">The bitmap file name.</param>
		/// <returns></returns>
		public static Bitmap GetBitmapByFileName( string bitmapFileName )
		{
			// Get the full bitmap file name with path.
			string fileNameWithPath = MiscDll.GetProjectPath( GetExecutingAssembly() ) + ".Images." + bitmapFileName;

			// GetManifestResourceStream returns null when no resource has this exact name;
			// resource names are case-sensitive, so bitmapFileName must match the embedded file
			// name including case and extension.
			System.IO.Stream stream = GetExecutingAssembly().GetManifestResourceStream( fileNameWithPath );
			
			// GDI+ requires the stream to remain open for the lifetime of the Bitmap, so the
			// stream is deliberately not disposed here.
			return( new Bitmap( stream ) );
		}

		public static Icon GetIconByFileName( string iconFileName )
		{
			// Get the full icon file name with path.
			string fileNameWithPath = MiscDll.GetProjectPath( GetExecutingAssembly() ) + ".Icons." + iconFileName;

			System.IO.Stream stream = GetExecutingAssembly().GetManifestResourceStream( fileNameWithPath );
			
			// If the name is not found the stream is null and the Icon constructor throws instead
			// of returning null.
			return( new Icon( stream ) );
		}

		/// <summary>
		/// Get the cursor defined by the fileName. The file must exist in the Cursors folder.
		/// </summary>
		/// <param name="cursorFileName"></param>
		/// <returns></returns>
		public static Stream GetCursorStreamByFileName( string cursorFileName )
		{
			// Get the full cursor file name with path.
			string fileNameWithPath = MiscDll.GetProjectPath( GetExecutingAssembly() ) + ".Cursors." + cursorFileName;

			// The stream is returned unread and still open; the caller owns it and must dispose
			// it, and a wrong name yields null rather than an exception.
			System.IO.Stream stream = GetExecutingAssembly().GetManifestResourceStream( fileNameWithPath );

			return( stream );
		}

		/// <summary>
		/// Return the executing assembly for this class.
		/// </summary>
		/// <returns></returns>
		private static System.Reflection.Assembly GetExecutingAssembly()
		{
			return( Assembly.GetExecutingAssembly() );
		}
	}
}
